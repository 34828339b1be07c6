/*
 * Shows the solver page on its own. The constructor reads the preferences into _data when a model
 * is connected, otherwise keeping defaults, and hands them to the page. On OK the page writes its
 * values into _data, and the whole record is stored back.
 */
using System;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    /// <summary>The analysis option dialog (ANALYSISOPTION): the solver page of the preferences on its own.</summary>
    public class PreferenceAnalOptForm : SFormBase
    {
        /// <summary>
        /// Holds the whole preference record, so the fields this page does not touch go back
        /// unchanged.
        /// </summary>
        private T_PREFERENCE_CS _data = new T_PREFERENCE_CS();
        private PreferenceAnalOpt _page;

        public PreferenceAnalOptForm()
        {
            DlgLayout l = new DlgLayout(this, 420);
            DBAdapter db = DBAdapter.GetDocPoint();
            if (db.isConnectDB()) db.mainAdapter.GetPreference(_data);
            _page = l.Full(new PreferenceAnalOpt(_data), 160);
            l.Buttons(this, "IDS_OK", "IDS_CANCEL");
            HelpRequested += DlgLayout.Help;
            ApplyLanguage();
        }

        protected override void ApplyLanguage() { Text = TM._LS("IDS_CMD_ANALYSIS_OPTION"); }

        public override bool Dlg2Data()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            // Nothing is stored when the page rejects its input.
            if (!db.isConnectDB() || !_page.Apply(ref _data)) return false;
            db.mainAdapter.SetPreference(_data, true);
            return true;
        }
    }
}
