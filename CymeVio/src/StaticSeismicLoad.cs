/*
 * Dialog that edits one static seismic record, an X and a Z factor tied to a load set, read from
 * and written to the document database through the load adapter. On load, the combo and unit boxes
 * are set up while _initData is raised, so selection events are ignored, and then Data2Dlg fills
 * the controls from the record SelKey names, or from defaults when SelKey is 0. Picking another
 * load set looks up that set's record and reloads the controls. OK calls Dlg2Data, which modifies
 * the existing record or adds a new one, and closes the dialog only when that call succeeds.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MLib;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    public partial class StaticSeismicLoad : SFormBase
    {
        /// <summary>
        /// Key of the record being edited; 0 means no record, so Data2Dlg shows defaults and
        /// Dlg2Data adds a record instead of modifying one.
        /// </summary>
        private uint _selKey = 0;
        public uint SelKey { get { return _selKey; } set { _selKey = value ; } }
        private bool _initData = false;

        public StaticSeismicLoad()
        {
            InitializeComponent();
            ApplyLanguage();
        }
        

        protected override void ApplyLanguage()
        {
            lblLoadSet.Text = TM._LS("IDS_LOAD_SET");

            grpFactor.Text = TM._LS("IDS_CMD_SEISLOAD_FACTOR");
            btnClose.Text = TM._LS("IDS_CANCEL");
            btnOK.Text = TM._LS("IDS_OK");

            this.Text = TM._LS("IDS_CMD_SEISLOAD");
        }

        public override void Data2Dlg()
        {
            if (SelKey > 0)
            {
                var adapter = DBAdapter.GetDocPoint();
                // With no database connection the controls are left untouched.
                if (adapter.isConnectDB() == false) return;
                if (adapter.loadAdapter.GetSeis(SelKey, _data) == false)
                {
                    // A failed lookup drops the key to 0, so the defaults below are shown and a
                    // later OK adds a record rather than modifying a missing one.
                    SelKey = 0;
                }
            }
            if (SelKey == 0)
            {
                _data.Initialize();
            }

            txtX.SetValue(_data.dX);
            txtZ.SetValue(_data.dZ);

            cmbLoadSet.SetCurrentSelByKey(_data.LsetK);
        }

        public override bool Dlg2Data()
        {
            var adapter = DBAdapter.GetDocPoint();
            if (adapter.isConnectDB() == false) return false;

            _data.Initialize();

            _data.dX = txtX.GetValue();
            _data.dZ = txtZ.GetValue();

            _data.LsetK = cmbLoadSet.GetCurSelKey();
            bool result = false;
            // A record key alone is not enough: without a selected load set the save falls through
            // to AddSeis, which is also given the combo text.
            if (SelKey > 0 && _data.LsetK > 0)
            {
                result = adapter.loadAdapter.ModifySeis(SelKey, _data);
            }
            else
            {
                result = adapter.loadAdapter.AddSeis(_data, cmbLoadSet.Text);
            }

            return result;
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            _data.Initialize();
            // With SelKey above 0, Data2Dlg re-reads the stored record, so Reset restores the
            // saved values; only when SelKey is 0 does it show the initialized defaults.
            Data2Dlg();
        }

        private void btnLoadSet_Click(object sender, EventArgs e)
        {
            var fm = new LoadSet();
            fm.SetInitPos(MFormBaseInitPos.CENTER);
            fm.ShowDialog(this);
            fm.Dispose();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (Dlg2Data())
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void StaticSeismicLoad_Load(object sender, EventArgs e)
        {
            _initData = true;

            cmbLoadSet.Initialize();
            txtX.SetUnitType(D_UNITSYS._NONE);
            txtZ.SetUnitType(D_UNITSYS._NONE);
            txtX.SetValue(1);

            Data2Dlg();
            _initData = false;
            // Opened without a record key: the record of the load set the combo shows.
            if (SelKey == 0) OnCmbLoadSetSelectedChangeIndex(cmbLoadSet, EventArgs.Empty);
        }

        protected void OnCmbLoadSetSelectedChangeIndex(object sender, EventArgs e)
        {
            // Selection changes made while the load handler sets up the combo and calls Data2Dlg
            // must not start a lookup.
            if(_initData) return;

            var adapter = DBAdapter.GetDocPoint();
            if (adapter.isConnectDB() == false) return;

            uint key = cmbLoadSet.GetCurSelKey();
            var keyList = new List<uint>();
            adapter.loadAdapter.GetKeyByLsetSeis(key, keyList);
            // Only the first record for the load set is used; with none found, SelKey drops to 0 and OK adds one.
            SelKey = keyList.Count > 0 ? keyList[0] : 0;

            Data2Dlg();
        }

        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            var adapter = DBAdapter.GetDocPoint();
            if (adapter.isConnectDB() == false) return;
            var fmMain = adapter.CtrlManager.FormMain;
            if (fmMain != null) fmMain.ExecuteOnlineHelp(sender, hlpevent);
        }
    }
}
