/*
 * Collects the picked keys, a structural property key, a mesh set name and an MPC flag, and hands
 * them to the mesh adapter to create pile-ground spring elements. Controls are filled on Load
 * through InitCtrls. The creation-method combo decides whether the picked keys are beam elements
 * or nodes, and which adapter call Dlg2Data makes. OK and Apply both run Dlg2Data, which refills
 * the shared _PGSprOpt before each call. Reset and the property and mesh set buttons act only on
 * the dialog's controls or open other commands.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GTS2D_adp;
using MLib;

namespace CymeVio {
    /// <summary>
    /// Dialog that creates pile-ground spring elements from the selected keys, using the chosen
    /// property, mesh set name and MPC flag.
    /// </summary>
    public class CreatePileGroundSpring : SFormBase {
        /// <summary>
        /// Owns the combo boxes that are built with it (cmbAttr and cmbMeshSet), so Dispose
        /// releases them with the form.
        /// </summary>
        private IContainer components;
        private GroupBox grpSelect;
        private GroupBox grpAttr;
        private GroupBox grpMeshSet;
        private Button btnReset;
        private Button btnOK;
        private Button btnClose;
        private Button btnApply;
        private Button btnAttr;
        private CheckBox chkAutoMPC;
        private ComboAttr cmbAttr;
        private EditAttr edtAttr;
        private SelectButton btnSelect;
        private Button btnMeshSet;
        private MeshSetComboBox cmbMeshSet;
        private Label lblMeshSet;
        private GroupBox grpCreateMethod;
        private ComboBox cmbCreateMethod;

        /// <summary>
        /// Reused across Apply clicks; each Dlg2Data call overwrites all three option fields before
        /// use.
        /// </summary>
        gdbAdapter.T_PGSPR_OPT _PGSprOpt = new gdbAdapter.T_PGSPR_OPT();

        /// <summary>
        /// Captions and method items are localized here, before the form is shown; data-dependent
        /// controls are filled later by InitCtrls on Load.
        /// </summary>
        public CreatePileGroundSpring() {
            InitializeComponent();

            ApplyLanguage();
            InitHandler();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Enter runs Apply, not OK, because btnApply is the AcceptButton, and Close also carries a
        /// Cancel DialogResult. The select button starts with the ELEM type until
        /// UpdateSelectButtonState sets the beam or node type.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreatePileGroundSpring));
            this.grpSelect = new System.Windows.Forms.GroupBox();
            this.btnSelect = new GTS2D_adp.SelectButton();
            this.grpAttr = new System.Windows.Forms.GroupBox();
            this.cmbAttr = new GTS2D_adp.ComboAttr(this.components);
            this.edtAttr = new GTS2D_adp.EditAttr();
            this.btnAttr = new System.Windows.Forms.Button();
            this.grpMeshSet = new System.Windows.Forms.GroupBox();
            this.lblMeshSet = new System.Windows.Forms.Label();
            this.btnMeshSet = new System.Windows.Forms.Button();
            this.cmbMeshSet = new GTS2D_adp.MeshSetComboBox(this.components);
            this.chkAutoMPC = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.grpCreateMethod = new System.Windows.Forms.GroupBox();
            this.cmbCreateMethod = new System.Windows.Forms.ComboBox();
            this.grpSelect.SuspendLayout();
            this.grpAttr.SuspendLayout();
            this.grpMeshSet.SuspendLayout();
            this.grpCreateMethod.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpSelect
            // 
            this.grpSelect.Controls.Add(this.btnSelect);
            this.grpSelect.Location = new System.Drawing.Point(13, 74);
            this.grpSelect.Name = "grpSelect";
            this.grpSelect.Size = new System.Drawing.Size(267, 49);
            this.grpSelect.TabIndex = 0;
            this.grpSelect.TabStop = false;
            this.grpSelect.Text = "보요소 선택";
            // 
            // btnSelect
            // 
            this.btnSelect.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSelect.Checked = true;
            this.btnSelect.GroupControl = null;
            this.btnSelect.GroupMode = true;
            this.btnSelect.Image = ((System.Drawing.Image)(resources.GetObject("btnSelect.Image")));
            this.btnSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelect.InActiveForm = true;
            this.btnSelect.Location = new System.Drawing.Point(3, 17);
            this.btnSelect.MultiSelectionMode = true;
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.OrgText = "";
            this.btnSelect.SelectMode = true;
            this.btnSelect.SelectType = GTS2D_adp.SelectType.ELEM;
            this.btnSelect.Size = new System.Drawing.Size(257, 22);
            this.btnSelect.TabIndex = 1;
            this.btnSelect.TabStop = true;
            this.btnSelect.Text = "IDS_ADP_SELECBTN_SELC_NAME_";
            this.btnSelect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelect.UseVisualStyleBackColor = true;
            // 
            // grpAttr
            // 
            this.grpAttr.Controls.Add(this.edtAttr);
            this.grpAttr.Controls.Add(this.cmbAttr);
            this.grpAttr.Controls.Add(this.btnAttr);
            this.grpAttr.Location = new System.Drawing.Point(12, 131);
            this.grpAttr.Name = "grpAttr";
            this.grpAttr.Size = new System.Drawing.Size(268, 55);
            this.grpAttr.TabIndex = 2;
            this.grpAttr.TabStop = false;
            this.grpAttr.Text = "구조특성";
            // 
            // edtAttr
            // 
            this.edtAttr.Location = new System.Drawing.Point(8, 20);
            this.edtAttr.Multiline = true;
            this.edtAttr.Name = "edtAttr";
            this.edtAttr.Size = new System.Drawing.Size(40, 20);
            this.edtAttr.TabIndex = 3;
            this.edtAttr.Text = "0";
            this.edtAttr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cmbAttr
            // 
            this.cmbAttr.DisplayMember = "strValue";
            this.cmbAttr.DropDownHeight = 200;
            this.cmbAttr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAttr.FormattingEnabled = true;
            this.cmbAttr.IntegralHeight = false;
            this.cmbAttr.Location = new System.Drawing.Point(54, 20);
            this.cmbAttr.Name = "cmbAttr";
            this.cmbAttr.Size = new System.Drawing.Size(178, 20);
            this.cmbAttr.TabIndex = 4;
            this.cmbAttr.ValueMember = "Key";
            // 
            // btnAttr
            // 
            this.btnAttr.Image = global::CymeVio.Properties.Resources.Attribute_16;
            this.btnAttr.Location = new System.Drawing.Point(238, 20);
            this.btnAttr.Name = "btnAttr";
            this.btnAttr.Size = new System.Drawing.Size(23, 23);
            this.btnAttr.TabIndex = 5;
            this.btnAttr.UseVisualStyleBackColor = true;
            this.btnAttr.Click += new System.EventHandler(this.btnAttribute_Click);
            // 
            // grpMeshSet
            // 
            this.grpMeshSet.Controls.Add(this.lblMeshSet);
            this.grpMeshSet.Controls.Add(this.cmbMeshSet);
            this.grpMeshSet.Controls.Add(this.btnMeshSet);
            this.grpMeshSet.Controls.Add(this.chkAutoMPC);
            this.grpMeshSet.Location = new System.Drawing.Point(13, 197);
            this.grpMeshSet.Name = "grpMeshSet";
            this.grpMeshSet.Size = new System.Drawing.Size(267, 91);
            this.grpMeshSet.TabIndex = 3;
            this.grpMeshSet.TabStop = false;
            this.grpMeshSet.Text = "요소망세트";
            // 
            // lblMeshSet
            // 
            this.lblMeshSet.AutoSize = true;
            this.lblMeshSet.Location = new System.Drawing.Point(9, 21);
            this.lblMeshSet.Name = "lblMeshSet";
            this.lblMeshSet.Size = new System.Drawing.Size(215, 12);
            this.lblMeshSet.TabIndex = 3;
            this.lblMeshSet.Text = "말뚝-지반 상호작용 스프링 요소망세트";
            // 
            // cmbMeshSet
            // 
            this.cmbMeshSet.DisplayMember = "strValue";
            this.cmbMeshSet.DropDownHeight = 200;
            this.cmbMeshSet.FormattingEnabled = true;
            this.cmbMeshSet.IntegralHeight = false;
            this.cmbMeshSet.Location = new System.Drawing.Point(7, 38);
            this.cmbMeshSet.Name = "cmbMeshSet";
            this.cmbMeshSet.Size = new System.Drawing.Size(223, 20);
            this.cmbMeshSet.TabIndex = 0;
            this.cmbMeshSet.ValueMember = "Key";
            // 
            // btnMeshSet
            // 
            this.btnMeshSet.Image = global::CymeVio.Properties.Resources.mesh_16;
            this.btnMeshSet.Location = new System.Drawing.Point(237, 38);
            this.btnMeshSet.Name = "btnMeshSet";
            this.btnMeshSet.Size = new System.Drawing.Size(23, 23);
            this.btnMeshSet.TabIndex = 1;
            this.btnMeshSet.UseVisualStyleBackColor = true;
            this.btnMeshSet.Click += new System.EventHandler(this.OnClickBtnMeshSet);
            // 
            // chkAutoMPC
            // 
            this.chkAutoMPC.Checked = true;
            this.chkAutoMPC.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAutoMPC.Location = new System.Drawing.Point(7, 63);
            this.chkAutoMPC.Name = "chkAutoMPC";
            this.chkAutoMPC.Size = new System.Drawing.Size(253, 23);
            this.chkAutoMPC.TabIndex = 2;
            this.chkAutoMPC.Text = "MPC 자동생성";
            this.chkAutoMPC.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(103, 300);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(55, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(164, 300);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(55, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(225, 300);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(55, 23);
            this.btnApply.TabIndex = 7;
            this.btnApply.Text = "적용";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnReset
            // 
            this.btnReset.Image = global::CymeVio.Properties.Resources.reset_16;
            this.btnReset.Location = new System.Drawing.Point(13, 299);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(25, 23);
            this.btnReset.TabIndex = 4;
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // grpCreateMethod
            // 
            this.grpCreateMethod.Controls.Add(this.cmbCreateMethod);
            this.grpCreateMethod.Location = new System.Drawing.Point(12, 13);
            this.grpCreateMethod.Name = "grpCreateMethod";
            this.grpCreateMethod.Size = new System.Drawing.Size(268, 53);
            this.grpCreateMethod.TabIndex = 8;
            this.grpCreateMethod.TabStop = false;
            this.grpCreateMethod.Text = "생성 방법";
            // 
            // cmbCreateMethod
            // 
            this.cmbCreateMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCreateMethod.FormattingEnabled = true;
            this.cmbCreateMethod.Items.AddRange(new object[] {
                "보요소로 생성",
                "보요소와 연결된 절점으로 생성"});
            this.cmbCreateMethod.Location = new System.Drawing.Point(6, 21);
            this.cmbCreateMethod.Name = "cmbCreateMethod";
            this.cmbCreateMethod.Size = new System.Drawing.Size(255, 20);
            this.cmbCreateMethod.TabIndex = 0;
            this.cmbCreateMethod.SelectedIndexChanged += new System.EventHandler(this.cmbMethod_SelectedIndexChanged);
            // 
            // CreatePileGroundSpring
            // 
            this.AcceptButton = this.btnApply;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(292, 333);
            this.Controls.Add(this.grpCreateMethod);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.grpMeshSet);
            this.Controls.Add(this.grpAttr);
            this.Controls.Add(this.grpSelect);
            this.Name = "CreatePileGroundSpring";
            this.Text = "말뚝-지반 상호작용 스프링요소 자동생성";
            this.Load += new System.EventHandler(this.CreatePileGroundSpring_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.grpSelect.ResumeLayout(false);
            this.grpAttr.ResumeLayout(false);
            this.grpAttr.PerformLayout();
            this.grpMeshSet.ResumeLayout(false);
            this.grpMeshSet.PerformLayout();
            this.grpCreateMethod.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        protected override void ApplyLanguage() {
            grpSelect.Text = TM._LS("IDS_CMD_SELECT_BEAM_ELEM");
            grpCreateMethod.Text = TM._LS("IDS_FLIP_CREATEMPC_METHOD");
            grpAttr.Text = TM._LS("IDS_SPRO");
            grpMeshSet.Text = TM._LS("IDS_MESH_SET");
            lblMeshSet.Text = TM._LS("IDS_CMD_PGSTR_MESHSET");
            chkAutoMPC.Text = TM._LS("IDS_CMD_AUTO_CREATE_MPC");
            btnOK.Text = TM._LS("IDS_OK");
            btnClose.Text = TM._LS("IDS_CLOSE");
            btnApply.Text = TM._LS("IDS_APPLY");

            // Items are rebuilt here, replacing the designer items; their order must match the
            // index cases in Dlg2Data and UpdateSelectButtonState (0 = from beams, 1 = from
            // nodes).
            cmbCreateMethod.Items.Clear();
            // Clearing the items resets SelectedIndex to -1, so no method is chosen until
            // InitCtrls sets index 0 on Load.
            cmbCreateMethod.Items.AddRange(new object[] { 
                TM._LS("IDS_CMD_CREATE_JOINT_BEAM") ,
                TM._LS("IDS_CMB_SELECT_NODE_CONNECTED_BEAM") });

            this.Text = TM._LS("IDS_CMD_AUTO_CREATE_PGSPR");
        }

        /// <summary>
        /// Runs on Load and again from Reset, so every reset also re-initializes the mesh set combo
        /// and the property list.
        /// </summary>
        public override void InitCtrls() {
            // The edit box and combo are linked both ways so that typing a key and picking from
            // the list stay in sync.
            edtAttr.SetCombo(cmbAttr);
            cmbAttr.SetEdit(edtAttr);

            List<gdbAdapter.D_SPRO_TYPE> lstResult = new List<gdbAdapter.D_SPRO_TYPE>();
            lstResult.Clear();
            // Only the _GEN property type is offered, matching the type the property command
            // button opens with.
            lstResult.Add(gdbAdapter.D_SPRO_TYPE._GEN);
            this.cmbAttr.ChangeSproType(lstResult);

            cmbMeshSet.Initialize();
            cmbMeshSet.AllowConnectView = false;


            // Setting the index fires SelectedIndexChanged, so the explicit call after it only
            // repeats the same update; it keeps the selection type right even if the index was
            // already 0.
            cmbCreateMethod.SelectedIndex = 0;
            UpdateSelectButtonState();

            // MPC is turned back on whatever the user chose before, so a reset always restores the
            // default.
            chkAutoMPC.Checked = true;
        }

        /// <summary>
        /// Returns false without touching the model when no database is connected; on success the
        /// document selection is cleared.
        /// </summary>
        public override bool Dlg2Data() {
            // The document adapter is read anew on each call, so the dialog works against
            // whichever document is current when OK or Apply is pressed.
            DBAdapter DBDoc = DBAdapter.GetDocPoint();

            if (!DBDoc.isConnectDB())
                return false;

            // The keys are beam element keys or node keys depending on the method, because
            // UpdateSelectButtonState switches the selection type.
            List<uint> SelectedK = this.btnSelect.GetSelectedKeyList();

            // The key comes from the edit box, which InitCtrls links to cmbAttr, so a typed key
            // and a picked entry give the same value.
            _PGSprOpt.SproK = this.edtAttr.GetKey();
            // The combo's text is sent as the mesh set name, so a name typed by the user, not only
            // a listed one, is passed through.
            _PGSprOpt.strMeshSetName = this.cmbMeshSet.Text;
            _PGSprOpt.bGenerateMPC = chkAutoMPC.Checked;

            bool bResult = false;
            // For example, index 1 sends node keys to Add1DElemPGSpring_FromNode.
            int idxMethod = this.cmbCreateMethod.SelectedIndex;
            // Any index other than 0 or 1 leaves bResult false and creates nothing.
            switch (idxMethod) {
                case 0:
                    bResult = DBDoc.meshAdapter.Add1DElemPGSpring_FromBeam(SelectedK, _PGSprOpt);
                    break;
                case 1:
                    bResult = DBDoc.meshAdapter.Add1DElemPGSpring_FromNode(SelectedK, _PGSprOpt);
                    break;
            }

            if (bResult) {
                // The selection is cleared only on success, so after a failed attempt the user can
                // retry with the same picks.
                DBDoc.SelectControl.DeselectAll(this);
            }

            return bResult;
        }

        void InitHandler() {

        }

        /// <summary>
        /// Returns an empty string when there is no document; otherwise the adapter supplies the
        /// name.
        /// </summary>
        string GetNewMeshName() {
            DBAdapter DBDoc = GTS2D_adp.DBAdapter.GetDocPoint();
            if (DBDoc == null)
                return "";

            return DBDoc.meshAdapter.GetNewMeshSet();
        }

        /// <summary>
        /// Clears the picked keys first, then restores every control to its initial state,
        /// including method 0 and MPC on.
        /// </summary>
        void Reset() {
            // Keys are cleared before InitCtrls, which then sets method 0 and, through it, the
            // beam selection type.
            this.btnSelect.DeselectSelectedKeys();
            InitCtrls();
        }

        /// <summary>
        /// Controls are filled only once the form loads, after the constructor has localized the
        /// captions.
        /// </summary>
        void CreatePileGroundSpring_Load(object sender, EventArgs e) {
            InitCtrls();
        }

        private void cmbMethod_SelectedIndexChanged(object sender, EventArgs e) {
            UpdateSelectButtonState();
        }

        /// <summary>
        /// Keeps the group caption and selection type consistent with the chosen creation method.
        /// </summary>
        void UpdateSelectButtonState() {
            // An index of -1, as after the items are rebuilt, matches no case and leaves the
            // caption and selection type unchanged.
            int idxMethod = this.cmbCreateMethod.SelectedIndex;
            switch (idxMethod) {
                case 0:
                    grpSelect.Text = TM._LS("IDS_CMD_SELECT_BEAM_ELEM");
                    this.btnSelect.SelectType = SelectType.BEAMELEM;
                    break;
                case 1:
                    grpSelect.Text = TM._LS("IDS_CMB_SELECT_NODE_CONNECTED_BEAM");
                    this.btnSelect.SelectType = SelectType.NODE;
                    break;
            }
        }

        private void btnReset_Click(object sender, EventArgs e) {
            Reset();
        }

        /// <summary>
        /// The dialog closes only if Dlg2Data succeeds; on failure it stays open with every input
        /// intact.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e) {
            if (Dlg2Data()) {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Also reached through btnClose's preset Cancel DialogResult, so both paths end with
        /// Cancel.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Unlike OK, Apply keeps the dialog open and clears only the picked keys so another batch
        /// can be selected.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e) {
            if (Dlg2Data()) {
                this.btnSelect.DeselectSelectedKeys();
            }
        }

        /// <summary>
        /// Opens the structural property command for the _GEN type, the only type InitCtrls lists
        /// in cmbAttr, with this form passed as the caller.
        /// </summary>
        private void btnAttribute_Click(object sender, EventArgs e) {
            CommandHandler.OnPrivateCommand(
                this,
                "STRUCTURALPROPERTY",
                MFormBaseInitPos.None,
                null,
                gdbAdapter.D_SPRO_TYPE._GEN);
        }

        private void btnSelectElement_Click(object sender, EventArgs e) {
            this.btnSelect.DeselectSelectedKeys();
        }

        /// <summary>
        /// The mesh set dialog is modal and is disposed right after it closes, whatever result it
        /// returns.
        /// </summary>
        private void OnClickBtnMeshSet(object sender, EventArgs e) {
            MeshSet dlg = new MeshSet();
            dlg.SetInitPos(MFormBaseInitPos.None, 0, 0, false);
            dlg.ShowDialog(this);
            dlg.Dispose();
        }

        /// <summary>
        /// Help is passed to the main form only when a database is connected and a main form
        /// exists; otherwise the request does nothing.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent) {
            DBAdapter DBDoc = DBAdapter.GetDocPoint();
            if (DBDoc.isConnectDB()) {
                FormMainBase fm = DBDoc.CtrlManager.FormMain;
                if (fm != null) {
                    fm.ExecuteOnlineHelp(sender, hlpevent);
                }
            }
        }
    }
}
