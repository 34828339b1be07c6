/*
 * Edits the options for a protrude mesh: element shape (triangle or quad), a node-merge flag and a
 * merge tolerance. A caller may pass options in through SetOpt. On load the controls are filled
 * from them, and on OK Dlg2Data writes the controls back so the caller can read MeshOpt. Cancel
 * closes without writing back.
 */
using System;
using System.Windows.Forms;

using GTS2D_adp;

namespace CymeVio {
    //< DEFINITION Of MESH ADVOPT >
    public partial class ProtrudeMeshOption : SFormBase
    {
        //< MEMBER FUNCTION >
        public T_PROTRUDE_OPT MeshOpt
        {
            get { return _meshOpt; }
        }

        //< MEMBER VARIABLE >
        private T_PROTRUDE_OPT _meshOpt = new T_PROTRUDE_OPT();

        //< CONSTRUCTION >
        public ProtrudeMeshOption()
        {
            InitializeComponent();

            // Runs after InitializeComponent so localized strings replace the designer's fixed
            // captions.
            ApplyLanguage();
        }

        //< MEMBER FUNCTION >
        protected override void ApplyLanguage()
        {
            btnOK.Text = TM._LS("IDS_OK");
            btnClose.Text = TM._LS("IDS_CANCEL");
            grpElemType.Text = TM._LS("IDS_CMD_PRST_ELEMENT_TYPE");
            rdoTri.Text = TM._LS("IDS_TRI");
            rdoQuad.Text = TM._LS("IDS_QUAD");
            chkMergeNode.Text = TM._LS("IDS_CMD_MERGENODE");
            txtMergeTor.Text = TM._LS("IDS_TOLERANCE");

            Text = TM._LS("IDS_CMD_ADVOPT");
        }

        public void SetOpt(T_PROTRUDE_OPT opt)
        {
            // Call before the form loads, because OnLoadForm reads the options only then.
            _meshOpt = opt;
        }

        private void OnLoadForm(object sender, EventArgs e)
        {
            // Sets a quad default that the lines below then overwrite from the stored options.
            InitCtrls();

            // 0 means triangle and any other value means quad, matching the 0 or 1 that Dlg2Data
            // writes.
            if (_meshOpt._nMethod == 0)
                this.rdoTri.Checked = true;
            else
                this.rdoQuad.Checked = true;

            this.chkMergeNode.Checked = _meshOpt._bNodeMerge;

            this.edtMergeTor.Text = String.Format("{0}", _meshOpt._dMergeTor);
        }

        public override void InitCtrls()
        {
            this.rdoQuad.Checked = true;
        }

        //< CALL BACK FUNCTION >
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!this.Dlg2Data()) return;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        public override bool Dlg2Data()
        {
            int nMethod = 0;
            if (rdoQuad.Checked)
                nMethod = 1;

            _meshOpt._nMethod = nMethod;
            _meshOpt._bNodeMerge = this.chkMergeNode.Checked;

            double dMergeTor;
            // Method and merge flag are already written at this point. On text such as "abc" they
            // stay changed, _dMergeTor keeps its old value, and the dialog stays open.
            if (!Double.TryParse(this.edtMergeTor.Text, out dMergeTor))
                return false;
            _meshOpt._dMergeTor = dMergeTor;

            return true;
        }

        //< HELP CALL BACK FUNCTION >
        private void OnHelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            DBAdapter DB = DBAdapter.GetDocPoint();
            // Help is forwarded only when a database is connected and a main form exists;
            // otherwise the request is ignored.
            if (DB.isConnectDB()) {
                FormMainBase mainForm = DB.CtrlManager.FormMain;

                if (mainForm != null)
                    mainForm.ExecuteOnlineHelp(sender, hlpevent);
            }
        }
    }
}
