/*
 * Dialog that deletes the mesh elements picked with the selection button. Dlg2Data does the work:
 * it needs a connected document, stops with a message when nothing is selected, and passes the key
 * array to the mesh adapter. It clears the global selection only when the deletion succeeds. OK
 * closes the dialog after a successful delete, Apply keeps it open and empties the button's keys,
 * and Reset or Load re-initialise the controls.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using GTS2D_adp;

namespace CymeVio
{
    public partial class DeleteElement : SFormBase
    {
        public DeleteElement()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the designer texts are replaced by localized
            // strings.
            ApplyLanguage();
        }

        protected override void ApplyLanguage()
        {
            btnOK.Text = TM._LS("IDS_OK");
            btnClose.Text = TM._LS("IDS_CLOSE");
            btnApply.Text = TM._LS("IDS_APPLY");
            btnSelectElements.Text = TM._LS("IDS_CMD_SELECT_ELEMENT");
        }

        public override bool Dlg2Data()
        {
            DBAdapter DB = DBAdapter.GetDocPoint();
            // Returns false without a message when no document is connected, so OK and Apply then
            // do nothing.
            if (!DB.isConnectDB()) return false;
            
            uint[] nElemList = btnSelectElements.GetSelectedKeyList().ToArray();
            int iNum = nElemList.Count();

            if (iNum < 1)
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_ELEM"), DBAdapter.GetProductName());
                return false;
            }

            // The selection is cleared only on success, so a failed delete leaves the picked
            // elements selected for another try.
            if (DB.meshAdapter.DelElem(nElemList))
            {
                DB.SelectControl.DeselectAll(this);
                return true;
            }
            return false;
        }

        private void Reset()
        {
            btnSelectElements.DeselectSelectedKeys();
            this.InitCtrls();
        }

        private void DeleteElement_Load(object sender, EventArgs e)
        {
            this.InitCtrls();
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            Reset();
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
            // Emptying the button's keys after a successful apply lets the next pick start from
            // nothing while the dialog stays open.
            if (Dlg2Data())
                btnSelectElements.DeselectSelectedKeys();
        }

        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter DB = DBAdapter.GetDocPoint();
            if (!DB.isConnectDB()) return;

            FormMainBase frmMain = DB.CtrlManager.FormMain;
            if (frmMain != null) frmMain.ExecuteOnlineHelp(sender, hlpevent);
        }
    }
}
