/*
 * Collects the user's choices, fills one shared option record and hands the selected keys to one
 * of five mesh-adapter calls picked by the method combo's index. The constructor localizes the
 * texts and wires the EnabledChanged handler, and Load calls InitCtrls. A method change sets what
 * the selection button picks and which check boxes are enabled. OK and Apply both go through
 * Dlg2Data, and the option record outlives each apply and is swapped with the wizard dialog's
 * copy.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GTS2D_adp;
using MLib;

namespace CymeVio {
    public partial class CreateInterface : SFormBase {
        /// <summary>
        /// Shared by Dlg2Data and the wizard dialog; Dlg2Data writes only some of its fields, so
        /// whatever the wizard set stays in place for later applies and survives Reset.
        /// </summary>
        gdbAdapter.T_INTERFACE_OPT _IntfOpt = new gdbAdapter.T_INTERFACE_OPT();
        public CreateInterface() {
            InitializeComponent();
            ApplyLanguage();
            // Runs after InitializeComponent because it hooks an event on chkMeshSet, which must
            // already exist.
            InitHandler();
        }

        protected override void  ApplyLanguage() {
 	        this.grpMethod.Text = TM._LS("IDS_METHOD");
            // Clearing replaces the designer's fixed items; the five entries must keep this order,
            // since UpdateSelectButtonState and Dlg2Data switch on indices 0 to 4.
            this.cmbMethod.Items.Clear();
            this.cmbMethod.Items.AddRange(new object[] {
                TM._LS("IDS_CMD_CREATINTF_MESH_SET"),
                TM._LS("IDS_CMD_CREATINTF_PLANE_ELEM"),
                TM._LS("IDS_CMD_CREATINTF_NODE"),
                TM._LS("IDS_CMD_CREATINTF_TRUSS_BEAM"),
                TM._LS("IDS_CMD_CREATINTF_CREAT_MESH_SET")});
            this.grpAttribute.Text = TM._LS("IDS_SPRO");
            this.btnDefineWizardData.Text = TM._LS("IDS_CMD_CREATINTF_WIZ_DEFINE");
            this.rdoManualInput.Text = TM._LS("IDS_CMD_CREATINTF_MAN_INPUT");
            this.rdoAttributeWizard.Text = TM._LS("IDS_CMD_CREATINTF_ATTR_WIZ");
            this.grpMeshSet.Text = TM._LS("IDS_MESH_SET");
            this.chkGenerate.Text = TM._LS("IDS_CMD_CREATINTF_GENERATE");
            this.chkEndLink.Text = TM._LS("IDS_CMD_CREATINTF_ENDLINK");
            this.chkMeshSet.Text = TM._LS("IDS_CMD_CREATINTF_ADDITIONAL");
            this.btnOK.Text = TM._LS("IDS_OK");
            this.btnClose.Text = TM._LS("IDS_CLOSE");
            this.btnApply.Text = TM._LS("IDS_APPLY");
            this.Text = TM._LS("IDS_CMD_CREATINTF");
        }

        /// <summary>
        /// Called on Load and by Reset. It links the attribute edit box and combo to each other and
        /// limits the combo to link-type properties. The manual attribute controls are hidden
        /// because wizard mode is the default.
        /// </summary>
        public override void InitCtrls() {
            btnDefineWizardData.Show();
            edtAttr.SetCombo(cmbAttr);
            cmbAttr.SetEdit(edtAttr);
            List<gdbAdapter.D_SPRO_TYPE> spro_type = new List<gdbAdapter.D_SPRO_TYPE>();
            spro_type.Clear();
            spro_type.Add(gdbAdapter.D_SPRO_TYPE.D_SPRO_LINK);
            cmbAttr.ChangeSproType(spro_type);
            this.cmbMeshSet.Initialize();
            this.cmbMeshSet.AllowConnectView = false;
            (this.edtAttr as Control).Hide();
            (this.cmbAttr as Control).Hide();
            this.btnAttr.Hide();
            cmbMethod.SelectedIndex = 0;
            // Setting SelectedIndex raises SelectedIndexChanged only when the index changes, so on
            // a Reset where it is already 0, this explicit call still restores the record-set
            // select type.
            UpdateSelectButtonState();
            chkGenerate.Checked = true;
            chkEndLink.Checked = false;
            chkMeshSet.Enabled = cmbMethod.SelectedIndex == 3;
            rdoAttributeWizard.Checked = true;
        }

        /// <summary>
        /// Returns false without writing anything when there is no DB connection or nothing is
        /// selected. Otherwise it fills _IntfOpt and returns the adapter's result.
        /// </summary>
        public override bool Dlg2Data() {
            DBAdapter docD = DBAdapter.GetDocPoint();
            if (!docD.isConnectDB()) {
                return false;
            }

            int nIntfMethod = cmbMethod.SelectedIndex;
            // set1 stays empty; methods 0 and 1 call the same adapter method with the selection in
            // opposite positions, second list for 0 and first list for 1.
            List<uint> set1 = new List<uint>();
            List<uint> set2 = btnSelectObjects.GetSelectedKeyList();
            // Record-set selection (methods 0 and 4) shows the mesh-selection message, while all
            // other methods show the element message.
            if (this.btnSelectObjects.SelectType == GTS2D_adp.SelectType.EDS_SOT_RecordSet) {
                if (set2.Count < 1) {
                    MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_MESH"), DBAdapter.GetProductName());
                    return false;
                }
            }
            else {
                if (set2.Count < 1) {
                    MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_ELEM"), DBAdapter.GetProductName());
                    return false;
                }
            }

            // 0 means wizard and 1 means manual; SproK is only overwritten in manual mode, so
            // wizard mode keeps the previous key.
            this._IntfOpt.nAttrOpt = this.rdoAttributeWizard.Checked ? 0 : 1;
            if (this._IntfOpt.nAttrOpt == 1) {
                this._IntfOpt.SproK = this.edtAttr.GetKey();
            }
            this._IntfOpt.strMeshSetName = this.cmbMeshSet.Text;
            this._IntfOpt.bGenerateLink = this.chkGenerate.Checked;
            this._IntfOpt.bEndLink = this.chkEndLink.Checked;
            // True only for method 3, the only method that enables the box.
            this._IntfOpt.bRegisterSeparately = chkMeshSet.Enabled && this.chkMeshSet.Checked;

            bool bRet = false;

            // An index outside 0..4, such as -1, leaves bRet false.
            switch (nIntfMethod) {
                case 0: bRet = docD.meshAdapter.Add1DElemInterface_FromElemBoundary(set1, set2, this._IntfOpt); break;
                case 1: bRet = docD.meshAdapter.Add1DElemInterface_FromElemBoundary(set2, set1, this._IntfOpt); break;
                case 2: bRet = docD.meshAdapter.Add1DElemInterface_FromNode(set2, this._IntfOpt); break;
                case 3: bRet = docD.meshAdapter.Add1DElemInterface_FromBeamTruss(set2, this._IntfOpt); break;
                case 4: bRet = docD.meshAdapter.Add1DElemInterface_FromMeshSet(set2, this._IntfOpt); break;
            }
            // Deselection happens only on success, so a failed attempt keeps the picks for a
            // retry.
            if (bRet) {
                docD.SelectControl.DeselectAll(this);
            }

            return bRet;
        }
        private void InitHandler()
        {
            chkMeshSet.EnabledChanged += new System.EventHandler(chkMeshSet_EnabledChanged);
        }
        string GetNewMeshName() {
            DBAdapter docD = DBAdapter.GetDocPoint();
            if (null == docD) {
                return "";
            }
            return docD.meshAdapter.GetNewMeshSet();
        }
        /// <summary>
        /// Clears picked keys first, then restores control defaults; _IntfOpt is not touched.
        /// </summary>
        void Reset() {
            this.btnSelectObjects.DeselectSelectedKeys();
            InitCtrls();
        }
        private void CreateInterface_Load(object sender, EventArgs e) {
            InitCtrls();
        }
        private void cmbMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateSelectButtonState();
            // End-link enablement depends on the method as well as on the generate box, so it is
            // recomputed here.
            OnCheckedGenLink(sender, e);
        }
        /// <summary>
        /// Maps method index to select type: 0 and 4 record sets, 1 plane elements, 2 nodes, 3 1D
        /// elements.
        /// </summary>
        private void UpdateSelectButtonState()
        {
            int m = this.cmbMethod.SelectedIndex;

            switch (m)
            {
                case 0:
                    this.btnSelectObjects.SelectType = GTS2D_adp.SelectType.EDS_SOT_RecordSet;
                    break;
                case 1:
                    this.btnSelectObjects.SelectType = GTS2D_adp.SelectType.EDS_SOT_PlaneElem;
                    break;
                case 2:
                    this.btnSelectObjects.SelectType = GTS2D_adp.SelectType.EDS_SOT_Nodal;
                    break;
                case 3:
                    this.btnSelectObjects.SelectType = GTS2D_adp.SelectType.EDS_SOT_1DElem;
                    break;
                case 4:
                    this.btnSelectObjects.SelectType = GTS2D_adp.SelectType.EDS_SOT_RecordSet;
                    break;
            }
            // Disabling raises EnabledChanged, whose handler unchecks the box, so leaving method 3
            // drops a stale tick.
            this.chkMeshSet.Enabled = m == 3;
        }

        private void btnReset_Click(object sender, EventArgs e) {
            Reset();
        }

        /// <summary>
        /// The dialog stays open when Dlg2Data fails, so the user can correct the input.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e) {
            if (Dlg2Data()) {
                DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Keeps the dialog open and clears the picks on success, ready for the next batch.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e) {
            if (Dlg2Data()) {    //data to database
                this.btnSelectObjects.DeselectSelectedKeys();
            }
        }

        private void btnDefineWizardData_Click(object sender, EventArgs e) {
            AttribureWizardData dlgWiz = new AttribureWizardData();
            dlgWiz.SetInitPos(MFormBaseInitPos.TOP, 0, 0);
            // The wizard starts from the current options, and they are read back only on OK, so
            // Cancel leaves _IntfOpt unchanged.
            dlgWiz.IntfOpt = this._IntfOpt;
            if (dlgWiz.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) {
                this._IntfOpt = dlgWiz.IntfOpt;
            }
            // ShowDialog forms are not disposed on close, so this is done explicitly.
            dlgWiz.Dispose();
        }

        private void btnAttribute_Click(object sender, EventArgs e)
        {
            // Opens the structural-property command limited to the link type, the same type the
            // attribute combo lists.
            CommandHandler.OnPrivateCommand(this, "STRUCTURALPROPERTY", MFormBaseInitPos.TOP, null, gdbAdapter.D_SPRO_TYPE.D_SPRO_LINK);
           
        }

        private void btnSelectElement_Click(object sender, EventArgs e)
        {
            this.btnSelectObjects.DeselectSelectedKeys();
        }

        private void chkMeshSet_EnabledChanged(object sender, EventArgs e)
        {
            if (!chkMeshSet.Enabled)
            {
                chkMeshSet.Checked = false;
            }
        }

        /// <summary>
        /// Both radios share this handler, and it fires on checking and unchecking alike; the
        /// sender, not its Checked state, decides which controls show.
        /// </summary>
        private void rdoAttribute_CheckedChanged(object sender, EventArgs e)
        {
            if (sender == this.rdoAttributeWizard) {
                this.btnDefineWizardData.Show();
                (this.edtAttr as Control).Hide();
                (this.cmbAttr as Control).Hide();
                this.btnAttr.Hide();
            }
            else {
                this.btnDefineWizardData.Hide();
                (this.edtAttr as Control).Show();
                (this.cmbAttr as Control).Show();
                this.btnAttr.Show();
            }
        }
        private void OnClickBtnMeshSet(object sender, EventArgs e)
        {
            // Mesh sets are managed in a separate modal dialog, and its result is not read here.
            MeshSet dlg = new MeshSet();
            dlg.SetInitPos(MFormBaseInitPos.TOP, 0, 0);
            dlg.ShowDialog(this);
            dlg.Dispose();
        }
        private void OnCheckedGenLink(object sender, EventArgs e)
        {
            // Example: method 3 with generate ticked enables end links, while method 0 or an
            // unticked generate box disables them.
            this.chkEndLink.Enabled = this.chkGenerate.Checked && 
                                     (this.cmbMethod.SelectedIndex == 2 || this.cmbMethod.SelectedIndex == 3);
        }

        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter docA = DBAdapter.GetDocPoint();
            // Help is forwarded only when a DB is connected and the main form exists, otherwise
            // the request is ignored.
            if (docA.isConnectDB())
            {
                FormMainBase formMain = docA.CtrlManager.FormMain;
                if (null != formMain)
                {
                    formMain.ExecuteOnlineHelp(sender, hlpevent);
                }
            }
        }

    }
}
