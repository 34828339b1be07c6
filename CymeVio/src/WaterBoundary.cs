/*
 * Dialog that creates a water-level boundary from picked edges and a boundary set name. On load it
 * fills the controls and then runs Data2Dlg. OK calls Dlg2Data, which checks that at least one
 * curve is selected and a set name is present, then adds the boundary through the database
 * adapter. OK and Cancel both clear the picked curves before closing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    //@@ 수위경계 입력 Dialog
    public partial class WaterBoundary : SFormBase
    {
        public WaterBoundary()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the localized strings replace the designer texts
            // on controls that already exist.
            ApplyLanguage();
        }

        protected override void ApplyLanguage()
        {
            lblBndrSet.Text = TM._LS("IDS_BOUNDARY_SET");
            btnOK.Text = TM._LS("IDS_OK");
            btnCancel.Text = TM._LS("IDS_CANCEL");
            btnSelectCurvs.Text = TM._LS("IDS_CMD_SELECT_CURVE");
            this.Text = TM._LS("IDS_CMD_WATERBOUND");
        }

        public override void InitCtrls()
        {
            cmbBndrSet.Initialize();
        }

        public override bool Dlg2Data()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB())
                return false;

            // The selection is checked before the boundary set, so an empty selection is reported
            // first.
            List<uint> aKeys = btnSelectCurvs.GetSelectedKeyList();
            if (aKeys.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_OBJ"), DBAdapter.GetProductName());
                return false;
            }

            // Checks the combo text, and that text rather than a key is what identifies the set in
            // AddWbnd.
            if (this.cmbBndrSet.Text == "")
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_BNDR"), DBAdapter.GetProductName());
                return false;
            }

            //.. Water Level Boundary Add
            T_WBND_CS wbndCS    = new T_WBND_CS();
            wbndCS.aCurvK = aKeys;
            if (db.bndrAdapter.AddWbnd(wbndCS, this.cmbBndrSet.Text))
            {
                // The selection is cleared only on success; on failure it stays so the user can
                // retry.
                db.SelectControl.DeselectAll(this);
                return true;
                
            }
            else
                return false;
        }

        private void InitHandler()
        {

        }

        private void Reset()
        {
            // Clears the picked edges before reloading the controls and data, so the dialog
            // returns to its load state.
            btnSelectCurvs.DeselectSelectedKeys();
            
            InitCtrls();
            Data2Dlg();
        }

        private void OnLoadForm(object sender, EventArgs e)
        {
            InitCtrls();
            Data2Dlg();
        }

        private void btnOK_Clicked(object sender, EventArgs e)
        {
            // On failure Dlg2Data has already shown a message or returned false, and the dialog
            // stays open.
            if (Dlg2Data())
            {
                btnSelectCurvs.DeselectSelectedKeys();
                this.DialogResult = DialogResult.OK;
                this.Close();
                 
            }
        }

        private void btnCancel_Clicked(object sender, EventArgs e)
        {
            List<uint> aKeys = btnSelectCurvs.GetSelectedKeyList();
            if (aKeys.Count > 0)
            {
                btnSelectCurvs.DeselectSelectedKeys();
            }

            this.DialogResult = DialogResult.Cancel;
            this.Close();       
        }

        private void btnBndrSet_Click(object sender, EventArgs e)
        {
            BoundarySet frmDlg = new BoundarySet();
            frmDlg.SetInitPos(MLib.MFormBaseInitPos.CENTER, 0, 0, false);
            frmDlg.ShowDialog(this);
            // A form shown with ShowDialog is not disposed when closed, so it is disposed here.
            frmDlg.Dispose();
        }

        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB())
                return;

            // Help is passed to the main form and does nothing when there is no main form.
            FormMainBase main = db.CtrlManager.FormMain;
            if (main != null)
                main.ExecuteOnlineHelp(sender, hlpevent);
        }
    }
}
