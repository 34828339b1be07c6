/*
 * Builds a preferences dialog whose four pages all work on one shared preference object loaded
 * from the open project's database. Each page edits its own group of that object (General, Data,
 * Report, AnalOpt). Reset buttons reinitialise groups and reload pages. Apply and OK first copy
 * page values back through each page's Apply. Every save sends the whole object through
 * SetPreference. Without a database connection the pages are never built and every button except
 * Close does nothing.
 */
using GTS2D_adp;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CymeVio
{
    public partial class Preference : SFormBase
    {
        /// <summary>
        /// The same instance is handed to every page and filled in place by GetPreference, so pages
        /// and handlers all see one set of values.
        /// </summary>
        private gdbAdapter.T_PREFERENCE_CS _data = new gdbAdapter.T_PREFERENCE_CS();
        public Preference()
        {
            InitializeComponent();
            // Captions are set before the pages exist. They are still set when InitializeControls
            // returns early.
            ApplyLanguage();
            InitializeControls();
        }
        private void InitializeControls()
        {
            DBAdapter DBAdapter = DBAdapter.GetDocPoint();
            // With no open project the sub-pages are never created, so every handler that touches
            // them checks the connection first.
            if (!DBAdapter.isConnectDB())
                return;

            DBAdapter.mainAdapter.GetPreference(_data);

            _dataTolerances = new PreferenceDataTolerances(_data);
            _generalInfo = new PreferenceGeneralInfo(_data);
            _reportFormats = new PreferenceReportFormats(_data);
            _analOpt = new PreferenceAnalOpt(_data);

            _dataTolerances.Dock = DockStyle.Fill;
            _generalInfo.Dock = DockStyle.Fill;
            _reportFormats.Dock = DockStyle.Fill;
            _analOpt.Dock = DockStyle.Fill;

            tpDataTolerances.Controls.Add(_dataTolerances);
            tpGeneralInformation.Controls.Add(_generalInfo);
            tpReportFormats.Controls.Add(_reportFormats);
            tpAnalOpt.Controls.Add(_analOpt);

            // The report page is still built and bound to _data, and OK still calls its Apply, but
            // it is taken off the tab strip. Add appends the solver page last, so the visible
            // order is general, tolerances, solver.
            tabControl1.TabPages.Remove(tpReportFormats);
            tabControl1.Controls.Add(tpAnalOpt);
        }
        protected override void ApplyLanguage()
        {
            btnApply.Text           = TM._LS("IDS_APPLY");
            btnOK.Text              = TM._LS("IDS_OK");
            btnClose.Text           = TM._LS("IDS_CLOSE");
            btnSetDefault.Text      = TM._LS("IDS_RESET");
            btnDefaultAll.Text      = TM._LS("IDS_CMD_PREFERENCE_RESET_ALL");

            tpGeneralInformation.Text = TM._LS("IDS_CMD_PREFERENCE_GENERAL_INFO");
            tpDataTolerances.Text   = TM._LS("IDS_CMD_PREFERENCE_DATA_TOL");
            tpReportFormats.Text    = TM._LS("IDS_CMD_PREFERENCE_REPORT_FORM");
            // The solver tab's caption is a fixed literal, not a localized string.
            tpAnalOpt.Text          = "FLIP Solver";

            Text = TM._LS("IDS_CMD_PREFERENCE");
        }

        private void btnDefaultAll_Click(object sender, EventArgs e)
        {
            DBAdapter DBAdapter = DBAdapter.GetDocPoint();
            if (!DBAdapter.isConnectDB())
                return;

            // This resets every group in the shared object, so each page is reloaded from it
            // before saving. Tolerances are held in internal units; the page shows them in the
            // project's length unit.
            _data.Initialize();
            // Every page is reloaded, including the hidden report page, so the views match the
            // defaults just saved.
            _generalInfo.InitializeData(_data.General);
            _dataTolerances.InitializeData(_data.Data);
            _reportFormats.InitializeData(_data.Report);
            _analOpt.InitializeData(_data.AnalOpt);

            DBAdapter.mainAdapter.SetPreference(_data, true);
        }

        /// <summary>
        /// Only the selected tab's group is reset, but the save writes the whole object. Other
        /// groups go out as _data currently holds them.
        /// </summary>
        private void btnSetDefault_Click(object sender, EventArgs e)
        {
            DBAdapter DBAdapter = DBAdapter.GetDocPoint();
            if (!DBAdapter.isConnectDB())
                return;

            if (tabControl1.SelectedTab == tpGeneralInformation)
            {
                _data.General.Initialize();
                _generalInfo.InitializeData(_data.General);
            }
            else if (tabControl1.SelectedTab == tpDataTolerances)
            {
                _data.Data.Initialize();
                // Defaults are held in internal units, as stored; the page's InitializeData shows
                // them in the project's current length unit.
                _dataTolerances.InitializeData(_data.Data);
            }
            else if (tabControl1.SelectedTab == tpReportFormats)
            {
                _data.Report.Initialize();
                _reportFormats.InitializeData(_data.Report);
            }
            else if (tabControl1.SelectedTab == tpAnalOpt)
            {
                _data.AnalOpt.Initialize();
                _analOpt.InitializeData(_data.AnalOpt);
            }

            DBAdapter.mainAdapter.SetPreference(_data, true);
        }

        /// <summary>
        /// Pages are applied in a fixed order, tolerances first. The first one to return false
        /// stops the handler, so nothing is saved and the dialog stays open. Groups already applied
        /// before it remain changed in _data.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            DBAdapter DBAdapter = DBAdapter.GetDocPoint();
            if (!DBAdapter.isConnectDB())
                return;
            if (!_dataTolerances.Apply(ref _data))
                return;
            if (!_generalInfo.Apply(ref _data))
                return;
            if (!_reportFormats.Apply(ref _data))
                return;
            if (!_analOpt.Apply(ref _data))
                return;

            // Values are saved only once all four Apply calls have succeeded.
            DBAdapter.mainAdapter.SetPreference(_data, true);

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// The designer gives this button DialogResult.Cancel. Earlier Apply or reset saves stay
        /// stored, and unapplied page edits are dropped.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            DBAdapter DBAdapter = DBAdapter.GetDocPoint();
            if (!DBAdapter.isConnectDB())
                return;
            // Only the selected tab's page writes into _data. If no branch matches, the unchanged
            // object is still saved.
            if (tabControl1.SelectedTab == tpGeneralInformation)
            {
                if (!_generalInfo.Apply(ref _data))
                    return;
            }
            else if (tabControl1.SelectedTab == tpDataTolerances)
            {
                if (!_dataTolerances.Apply(ref _data))
                    return;
            }
            else if (tabControl1.SelectedTab == tpReportFormats)
            {
                if (!_reportFormats.Apply(ref _data))
                    return;
            }
            else if (tabControl1.SelectedTab == tpAnalOpt)
            {
                if (!_analOpt.Apply(ref _data))
                    return;
            }

            DBAdapter.mainAdapter.SetPreference(_data, true);
        }

        /// <summary>
        /// KeyPreview lets the form receive F1 first. Help is passed to the main form only when a
        /// project is connected and that form exists. Otherwise the request is ignored.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter _DB = DBAdapter.GetDocPoint();
            if (_DB.isConnectDB())
            {
                FormMainBase _formMain = _DB.CtrlManager.FormMain;
                if (_formMain != null)
                    _formMain.ExecuteOnlineHelp(sender, hlpevent);
            }
        }
    }
}
