/*
 * Dialog for adding or editing a ground material. On load it fills the parameter grid from the
 * stored base record for _curKey, or from a new default record when the key is 0. The OK and Apply
 * buttons route through DoGroundMaterialSP. Help requests are forwarded to the main form's online
 * help.
 */
using System;
using System.Windows.Forms;

using MIDAS.CDS.PlaneDraw;

namespace CymeVio
{
    public partial class GroundMaterialSP : GTS2D_adp.SFormBase
    {
        /// <summary>
        /// Zero means there is no existing record; any other value is looked up in
        /// GroundMaterialSP_Load.
        /// </summary>
        private uint _curKey;

        public GroundMaterialSP()
        {
            this.InitializeComponent();
            // Runs after InitializeComponent so the localized captions replace the designer's
            // fixed texts.
            ApplyLanguage();
        }

        protected override void ApplyLanguage()
        {
            this.grpCommonParam.Text = GTS2D_adp.TM._LS("IDS_SWX_COMM_PARAMETER_GENERAL");
            this.grpGeneral.Text = GTS2D_adp.TM._LS("IDS_GENERAL");
            this.lblColor.Text = GTS2D_adp.TM._LS("IDS_COLOR");
            this.lblName.Text = GTS2D_adp.TM._LS("IDS_NAME");
            this.btnOk.Text = GTS2D_adp.TM._LS("IDS_OK");
            this.btnClose.Text = GTS2D_adp.TM._LS("IDS_CLOSE");
            this.btnApply.Text = GTS2D_adp.TM._LS("IDS_APPLY");
            this.Text = GTS2D_adp.TM._LS("IDS_CMD_GROUNDMATERIAL_ADD_MODIFY");
        }
        private bool DoGroundMaterialSP()
        {
            return true;
        }
        private void GroundMaterialSP_Load(object sender, EventArgs e)
        {
            gdbAdapter.T_GMAT_BASE_CS gmBaseCS = new gdbAdapter.T_GMAT_BASE_CS();

            if (_curKey != 0)
            {
                GTS2D_adp.DBAdapter dbAdapter = GTS2D_adp.DBAdapter.GetDocPoint();
                // A missing connection or a failed lookup returns before Initialize is called,
                // leaving the grid unfilled.
                if (false == dbAdapter.isConnectDB()) return;
                if (false == dbAdapter.attrAdapter.GetGmatBase(_curKey, gmBaseCS)) return;
            }
            this.egdCommonParam.Initialize(gmBaseCS);
        }
        private void btnOk_Click(object sender, EventArgs e)
        {
            // The dialog closes with OK only when DoGroundMaterialSP returns true; Apply calls it
            // without closing.
            if (true == DoGroundMaterialSP())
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
        private void btnApply_Click(object sender, EventArgs e)
        {
            DoGroundMaterialSP();
        }
        private void OnHelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            GTS2D_adp.DBAdapter dbAdapter = GTS2D_adp.DBAdapter.GetDocPoint();
            if (false == dbAdapter.isConnectDB()) return;
            GTS2D_adp.FormMainBase formMain = dbAdapter.CtrlManager.FormMain;
            if (null == formMain) return;
            formMain.ExecuteOnlineHelp(sender, hlpevent);
        }        
    }
}
