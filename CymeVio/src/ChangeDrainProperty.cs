/*
 * Lets the user choose surfaces, a boundary set name and a drain property, then writes that choice
 * to the connected document through the boundary adapter. The constructor builds the controls and
 * applies localized text, and the form's Load event then runs InitCtrls to tie the drain property
 * combo and edit box together. OK and Apply both go through Dlg2Data, which validates input before
 * calling ReplaceChdp. OK closes only on success, while Apply keeps the dialog open and clears the
 * document selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GTS2D_adp;



namespace CymeVio
{
    public partial class ChangeDrainProperty : SFormBase
    {
        public ChangeDrainProperty()
        {
            InitializeComponent();
            ApplyLanguage();
        }

        protected override void ApplyLanguage()
        {
            // 배수재 특성
            grpDrainProp.Text = TM._LS("IDS_CMD_CHNGDRPO_DPRO");
            // 면 선택
            grpSelectSurf.Text = TM._LS("IDS_CMD_SELECT_SURFACE_GRP");
            btnSelectSurface.Text = TM._LS("IDS_CMD_SELECT_SURFACE");
            btnApply.Text = TM._LS("IDS_APPLY");
            btnCancel.Text = TM._LS("IDS_CLOSE");
            btnOK.Text = TM._LS("IDS_OK");
            // 경 계 세 트
            lblBndrSet.Text = TM._LS("IDS_BOUNDARY_SET");
            // 배수재특성 변경정의
            Text = TM._LS("IDS_CMD_CHNGDRPO");
        }

        public override void InitCtrls()
        {
            cmbBndrSet.Initialize();
            // Fills the combo with drain property attributes, and then the edit box and combo are
            // linked both ways.
            cmbDrainProp.ChangeAttrType(ATTRTYPE.ATTRDRAINPROP);
            editDrainProp.SetCombo(cmbDrainProp);
            cmbDrainProp.SetEdit(editDrainProp);
        }

        // dialog -> data
        public override bool Dlg2Data()
        {
            // With no connected database this returns false without any message, so OK and Apply
            // silently do nothing.
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB())
            {
                return false;
            }

            List<uint> surfaces = btnSelectSurface.GetSelectedKeyList();
            // An empty surface list is rejected with a message before the boundary set is checked.
            if (surfaces.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_OBJ"), DBAdapter.GetProductName());
                return false;
            }

            // The combo uses DropDown style, so a typed name is accepted as long as it is not the
            // empty string.
            if (cmbBndrSet.Text == "")
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_BNDR"), DBAdapter.GetProductName());
                return false;
            }

            string Bndr = cmbBndrSet.Text;
            uint drainProp = (uint)cmbDrainProp.GetCurSelKey();

            // A false result leaves the dialog open, because btnOK_Click closes it only when
            // Dlg2Data succeeds.
            if (!db.bndrAdapter.ReplaceChdp(surfaces, Bndr, drainProp, false))
            {
                return false;
            }
            return true;
        }

        
        private void OnLoadForm(object sender, EventArgs e)
        {
            InitCtrls();
            cmbBndrSet.Initialize();
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            btnSelectSurface.DeselectSelectedKeys();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (Dlg2Data())
            {
                DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            if (Dlg2Data())
            {
                // Clearing the selection after a successful apply lets the user pick new surfaces
                // for the next change.
                DBAdapter.GetDocPoint().SelectControl.DeselectAll(null);
            }
        }

        private void btnBndrSet_Click(object sender, EventArgs e)
        {
            BoundarySet frm = new BoundarySet();
            frm.SetInitPos(MLib.MFormBaseInitPos.CENTER_SCREEN);
            frm.ShowDialog(this);
            // Forms shown with ShowDialog are not disposed on close, so the form is disposed here
            // after it returns.
            frm.Dispose();
        }

        private void btnDrainProp_Click(object sender, EventArgs e)
        {
            Model.Attributes.Drain_Property.DrainPropertyForm frm = new Model.Attributes.Drain_Property.DrainPropertyForm();
            frm.SetInitPos(MLib.MFormBaseInitPos.CENTER_SCREEN);
            frm.ShowDialog(this);
            frm.Dispose();
        }

        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            // Help is forwarded only when a database is connected and the main form exists;
            // otherwise the request is ignored.
            if (db.isConnectDB())
            {
                FormMainBase frmMain = db.CtrlManager.FormMain;
                if (frmMain != null)
                {
                    frmMain.ExecuteOnlineHelp(sender, hlpevent);
                }
            }
        }

    }
}
