/*
 * Builds one multi-point constraint record from the dialog and hands it to the mesh adapter's
 * AddMPC. On load, InitCtrls fills the mesh-set and property lists, and Data2Dlg copies the record
 * into the controls. Clicks on the method and freedom radios go through ChangeMethod and
 * ChangeSproType, which show, hide or enable the matching controls and reset the node pick
 * buttons. Dlg2Data reads the controls back into the same record, calls AddMPC and clears the
 * picks only on success. Apply ignores that result, while OK closes only when it is true.
 */
namespace CymeVio
{
    using gdbAdapter;
    using GTS2D_adp;
    using CymeVio.Properties;
    using MLib;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Dialog that adds one multi-point constraint per Apply or OK, built from the picked nodes and
    /// the chosen freedoms. It either ties one primary node to several secondaries, or ties
    /// coincident nodes found within a tolerance.
    /// </summary>
    public class CreateFlipMPCForm : SFormBase
    {
        private IContainer components = null;
        /// <summary>
        /// A single record is shared by Data2Dlg and Dlg2Data. It starts with the T_MPC_CS defaults
        /// that Data2Dlg shows on load, and each Dlg2Data call writes every field it sets in both
        /// branches before AddMPC.
        /// </summary>
        private T_MPC_CS _data = new T_MPC_CS();
        private Button btnAttribute;
        private Button btnApply;
        private Button btnClose;
        /// <summary>
        /// Its role follows the method: it holds the single primary node in separated mode and
        /// every picked node in coincident mode.
        /// </summary>
        private SelectButton btnSelectNode1;
        /// <summary>
        /// It is read only in separated mode, where it holds the list of secondary nodes;
        /// ChangeMethod hides it otherwise.
        /// </summary>
        private SelectButton btnSelectNode2;
        private Button btnMeshSet;
        private Button btnReset;
        private Button btnOK;
        private ComboAttr cmbAttr;
        private MeshSetComboBox cmbMeshSet;
        private CheckBox chkDX;
        private CheckBox chkDZ;
        private CheckBox chkP;
        private CheckBox chkRY;
        private EditAttr edtAttr;
        /// <summary>
        /// Its value is a length in the model's unit system, and Dlg2Data reads it only in
        /// coincident mode.
        /// </summary>
        private UnitText edtTolerance;
        private GroupBox grpDOF;
        private GroupBox grpMethod;
        private GroupBox grpMeshSet;
        private GroupBox grpSelect;
        private Label lblSproName;
        private Label lblTolerance;
        private TextBox txtMPCName;
        private RadioButton rdoUser;
        private RadioButton rdoSpro;
        private RadioButton rdoDuplicate;
        private RadioButton rdoDivide;

        public CreateFlipMPCForm()
        {
            // InitializeComponent must come first because ApplyLanguage writes into the controls
            // it creates; in the other order those fields would still be null.
            this.InitializeComponent();
            this.ApplyLanguage();
        }

        protected override void ApplyLanguage()
        {
            this.grpMeshSet.Text = TM._LS("IDS_MESH_SET");
            this.grpMethod.Text = TM._LS("IDS_FLIP_CREATEMPC_METHOD");
            this.rdoDivide.Text = TM._LS("IDS_FLIP_CREATEMPC_SEPNODE");
            this.rdoDuplicate.Text = TM._LS("IDS_FLIP_CREATEMPC_DUPNODE");
            this.grpSelect.Text = TM._LS("IDS_CMD_NODE_SELECT");
            // ChangeMethod later sets OrgText on both select buttons from the same string keys,
            // choosing by method.
            this.btnSelectNode1.Text = TM._LS("IDS_CMD_CREATLINK_SEL_PRIMARY_NODE");
            this.btnSelectNode2.Text = TM._LS("IDS_CMD_CREATLINK_SEL_SLAVE_NODE");
            this.lblTolerance.Text = TM._LS("IDS_TOLERANCE");
            this.grpDOF.Text = TM._LS("IDS_FLIP_CREATEMPC_FREE");
            this.rdoUser.Text = TM._LS("IDS_FLIP_CREATEMPC_USER");
            this.lblSproName.Text = TM._LS("IDS_FLIP_CREATEMPC_SPRO");
            this.rdoSpro.Text = TM._LS("IDS_SPRO");
            this.btnApply.Text = TM._LS("IDS_APPLY");
            this.btnClose.Text = TM._LS("IDS_CLOSE");
            this.btnOK.Text = TM._LS("IDS_OK");
            base.Text = TM._LS("IDS_FLIP_CREATEMPC_NAME");
        }

        public override void InitCtrls()
        {
            // InitCtrls runs on load, on Reset and after the property dialog, so each step here is
            // repeated on every such call.
            this.cmbMeshSet.Initialize();
            // The number box and the combo are linked both ways, so that either one can pick the
            // property.
            this.edtAttr.SetCombo(this.cmbAttr);
            this.cmbAttr.SetEdit(this.edtAttr);
            List<D_SPRO_TYPE> types = new List<D_SPRO_TYPE> {
                D_SPRO_TYPE.SPRO_TYPE_NODE_CS
            };
            // Only node coordinate-system properties are offered for the constraint.
            this.cmbAttr.ChangeSproType(types);
            // Setting the length unit type makes the tolerance box show and return its value as a
            // length.
            this.edtTolerance.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);
        }

        public override void Data2Dlg()
        {
            // If nMethod is neither 0 nor 1, both radios end up unchecked; ChangeMethod tests only
            // rdoDivide, so it then sets up coincident mode.
            this.rdoDivide.Checked = this._data.nMethod == 0;
            this.rdoDuplicate.Checked = this._data.nMethod == 1;
            this.edtTolerance.SetValue(this._data.dTolerance);
            // If nSproMethod is neither 0 nor 1, both radios end up unchecked. ChangeSproType then
            // disables both groups, and Dlg2Data would treat the entry as a saved property.
            this.rdoUser.Checked = this._data.nSproMethod == 0;
            this.rdoSpro.Checked = this._data.nSproMethod == 1;
            this.chkDX.Checked = this._data.bDX;
            this.chkDZ.Checked = this._data.bDZ;
            this.chkRY.Checked = this._data.bRY;
            this.chkP.Checked = this._data.bP;
            // ChangeMethod and ChangeSproType read the radio buttons, so they must run after the
            // radios are set above.
            this.ChangeMethod();
            this.ChangeSproType();
        }

        public override bool Dlg2Data()
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();
            // Without a connected database, this returns false before _data is touched. OK then
            // leaves the dialog open.
            if (!adapter.isConnectDB())
            {
                return false;
            }
            this._data.strMeshName = this.cmbMeshSet.Text;
            // 0 means primary plus secondaries and 1 means coincident nodes. Data2Dlg reads the
            // same codes back, so both places must change together.
            this._data.nMethod = this.rdoDivide.Checked ? ((uint) 0) : ((uint) 1);
            if (this.rdoDivide.Checked)
            {
                // ChangeMethod puts this button in single-selection mode for separated mode, so at
                // most one key comes back as the primary.
                this.btnSelectNode1.GetSelectedKey(out this._data.masterNodeK);
                this._data.aNodeK = this.btnSelectNode2.GetSelectedKeyList();
                // The tolerance box is hidden in this mode, so a fixed small value is stored
                // instead of whatever the hidden box holds.
                this._data.dTolerance = 1e-005;
            }
            else
            {
                // There is no primary node here. All picked nodes come from the first button,
                // because the second button is hidden in this mode.
                this._data.masterNodeK = 0;
                this._data.aNodeK = this.btnSelectNode1.GetSelectedKeyList();
                this._data.dTolerance = this.edtTolerance.GetValue();
            }
            // This uses the same 0 and 1 coding that Data2Dlg reads back.
            this._data.nSproMethod = this.rdoUser.Checked ? ((uint) 0) : ((uint) 1);
            if (this.rdoUser.Checked)
            {
                this._data.strMPCName = this.txtMPCName.Text;
                this._data.bDX = this.chkDX.Checked;
                this._data.bDZ = this.chkDZ.Checked;
                this._data.bRY = this.chkRY.Checked;
                this._data.bP = this.chkP.Checked;
                this._data.SproK = 0;
            }
            else
            {
                // When a saved property is used, the name and the freedom flags are cleared, so
                // the freedoms are carried only by SproK. Hand entry sets SproK to 0 instead.
                this._data.strMPCName = string.Empty;
                this._data.bDX = this._data.bDZ = this._data.bRY = this._data.bP = false;
                // The combo and the number box are linked, so this key is the property chosen
                // through either of them.
                this._data.SproK = this.cmbAttr.GetCurSelKey();
            }
            // On failure, _data already holds the new values and the picks stay in place; OK then
            // keeps the dialog open.
            if (!adapter.meshAdapter.AddMPC(this._data))
            {
                return false;
            }
            // Picks are cleared only after AddMPC succeeds, so a failed add keeps them for another
            // try. Checking the first button again makes the next pick go to it.
            this.btnSelectNode1.DeselectSelectedKeys();
            this.btnSelectNode2.DeselectSelectedKeys();
            this.btnSelectNode1.Checked = true;
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void ChangeMethod()
        {
            // The picked keys mean different things in the two modes, so they are cleared before
            // the buttons are reconfigured.
            this.btnSelectNode1.DeselectSelectedKeys();
            this.btnSelectNode2.DeselectSelectedKeys();
            if (this.rdoDivide.Checked)
            {
                // In separated mode, the first button is labelled for the primary node and the
                // second for the secondaries.
                this.btnSelectNode1.OrgText = TM._LS("IDS_CMD_CREATLINK_SEL_PRIMARY_NODE");
                // The primary is a single node. Only the secondary list allows several.
                this.btnSelectNode1.MultiSelectionMode = false;
                // Switching modes puts picking back on the first button.
                this.btnSelectNode1.Checked = true;
                this.btnSelectNode2.Show();
                this.btnSelectNode2.OrgText = TM._LS("IDS_CMD_CREATLINK_SEL_SLAVE_NODE");
                this.btnSelectNode2.MultiSelectionMode = true;
                // The tolerance controls are hidden because Dlg2Data stores a fixed tolerance in
                // this mode.
                this.lblTolerance.Hide();
                this.edtTolerance.Hide();
            }
            else
            {
                // In coincident mode, the first button collects every node, so it switches to
                // multi-selection.
                this.btnSelectNode1.OrgText = TM._LS("IDS_CMD_NODE_SELECT");
                this.btnSelectNode1.MultiSelectionMode = true;
                this.btnSelectNode1.Checked = true;
                // The second button's keys were cleared above, and Dlg2Data does not read it in
                // this mode.
                this.btnSelectNode2.Hide();
                this.lblTolerance.Show();
                this.edtTolerance.Show();
            }
        }

        /// <summary>
        /// Hand entry and saved-property entry are mutually exclusive, and only the active group
        /// stays enabled.
        /// </summary>
        private void ChangeSproType()
        {
            this.lblSproName.Enabled = this.rdoUser.Checked;
            this.txtMPCName.Enabled = this.rdoUser.Checked;
            this.chkDX.Enabled = this.rdoUser.Checked;
            this.chkDZ.Enabled = this.rdoUser.Checked;
            this.chkRY.Enabled = this.rdoUser.Checked;
            this.chkP.Enabled = this.rdoUser.Checked;
            // These three follow rdoSpro.Checked rather than the inverse of rdoUser. If neither
            // radio is checked, both groups end up disabled.
            this.edtAttr.Enabled = this.rdoSpro.Checked;
            this.cmbAttr.Enabled = this.rdoSpro.Checked;
            this.btnAttribute.Enabled = this.rdoSpro.Checked;
        }

        /// <summary>
        /// Lays out the controls and wires their events. Radio clicks are tied to ChangeMethod and
        /// ChangeSproType here, and ApplyLanguage overwrites most of the texts set here once the
        /// constructor has called this method.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CymeVio.CreateFlipMPCForm));
            this.grpMeshSet = new System.Windows.Forms.GroupBox();
            this.btnMeshSet = new System.Windows.Forms.Button();
            this.cmbMeshSet = new GTS2D_adp.MeshSetComboBox(this.components);
            this.grpMethod = new System.Windows.Forms.GroupBox();
            this.rdoDuplicate = new System.Windows.Forms.RadioButton();
            this.rdoDivide = new System.Windows.Forms.RadioButton();
            this.grpSelect = new System.Windows.Forms.GroupBox();
            this.lblTolerance = new System.Windows.Forms.Label();
            this.btnSelectNode1 = new GTS2D_adp.SelectButton();
            this.edtTolerance = new GTS2D_adp.UnitText();
            this.btnSelectNode2 = new GTS2D_adp.SelectButton();
            this.grpDOF = new System.Windows.Forms.GroupBox();
            this.cmbAttr = new GTS2D_adp.ComboAttr(this.components);
            this.edtAttr = new GTS2D_adp.EditAttr();
            this.rdoSpro = new System.Windows.Forms.RadioButton();
            this.btnAttribute = new System.Windows.Forms.Button();
            this.chkRY = new System.Windows.Forms.CheckBox();
            this.chkDZ = new System.Windows.Forms.CheckBox();
            this.chkDX = new System.Windows.Forms.CheckBox();
            this.lblSproName = new System.Windows.Forms.Label();
            this.txtMPCName = new System.Windows.Forms.TextBox();
            this.rdoUser = new System.Windows.Forms.RadioButton();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.chkP = new System.Windows.Forms.CheckBox();
            this.grpMeshSet.SuspendLayout();
            this.grpMethod.SuspendLayout();
            this.grpSelect.SuspendLayout();
            this.grpDOF.SuspendLayout();
            base.SuspendLayout();
            this.grpMeshSet.Controls.Add(this.btnMeshSet);
            this.grpMeshSet.Controls.Add(this.cmbMeshSet);
            this.grpMeshSet.Location = new System.Drawing.Point(12, 12);
            this.grpMeshSet.Name = "grpMeshSet";
            this.grpMeshSet.Size = new System.Drawing.Size(268, 48);
            this.grpMeshSet.TabIndex = 0;
            this.grpMeshSet.TabStop = false;
            this.grpMeshSet.Text = "요소망세트";
            this.btnMeshSet.Image = CymeVio.Properties.Resources.mesh_16;
            this.btnMeshSet.Location = new System.Drawing.Point(0xef, 0x13);
            this.btnMeshSet.Name = "btnMeshSet";
            this.btnMeshSet.Size = new System.Drawing.Size(0x17, 0x17);
            this.btnMeshSet.TabIndex = 1;
            this.btnMeshSet.UseVisualStyleBackColor = true;
            this.btnMeshSet.Click += new System.EventHandler(this.OnClickedBtnMeshSet);
            this.cmbMeshSet.DisplayMember = "strValue";
            this.cmbMeshSet.DropDownHeight = 200;
            this.cmbMeshSet.FormattingEnabled = true;
            this.cmbMeshSet.IntegralHeight = false;
            this.cmbMeshSet.IsMeasuring = true;
            this.cmbMeshSet.Location = new System.Drawing.Point(6, 20);
            this.cmbMeshSet.Name = "cmbMeshSet";
            this.cmbMeshSet.Size = new System.Drawing.Size(0xe3, 20);
            this.cmbMeshSet.TabIndex = 0;
            this.cmbMeshSet.ValueMember = "Key";
            this.grpMethod.Controls.Add(this.rdoDuplicate);
            this.grpMethod.Controls.Add(this.rdoDivide);
            this.grpMethod.Location = new System.Drawing.Point(12, 0x43);
            this.grpMethod.Name = "grpMethod";
            this.grpMethod.Size = new System.Drawing.Size(0x10c, 0x2e);
            this.grpMethod.TabIndex = 1;
            this.grpMethod.TabStop = false;
            this.grpMethod.Text = "생성방법";
            this.rdoDuplicate.AutoSize = true;
            this.rdoDuplicate.Location = new System.Drawing.Point(0x87, 0x15);
            this.rdoDuplicate.Name = "rdoDuplicate";
            this.rdoDuplicate.Size = new System.Drawing.Size(0x57, 0x10);
            this.rdoDuplicate.TabIndex = 1;
            this.rdoDuplicate.Text = "중접된 절점";
            this.rdoDuplicate.UseVisualStyleBackColor = true;
            this.rdoDuplicate.Click += new System.EventHandler(this.OnClickedRdoMethod);
            this.rdoDivide.AutoSize = true;
            this.rdoDivide.Checked = true;
            this.rdoDivide.Location = new System.Drawing.Point(7, 0x15);
            this.rdoDivide.Name = "rdoDivide";
            this.rdoDivide.Size = new System.Drawing.Size(0x57, 0x10);
            this.rdoDivide.TabIndex = 0;
            this.rdoDivide.TabStop = true;
            this.rdoDivide.Text = "분리된 절점";
            this.rdoDivide.UseVisualStyleBackColor = true;
            this.rdoDivide.Click += new System.EventHandler(this.OnClickedRdoMethod);
            this.grpSelect.Controls.Add(this.lblTolerance);
            this.grpSelect.Controls.Add(this.btnSelectNode1);
            this.grpSelect.Controls.Add(this.edtTolerance);
            this.grpSelect.Controls.Add(this.btnSelectNode2);
            this.grpSelect.Location = new System.Drawing.Point(12, 0x77);
            this.grpSelect.Name = "grpSelect";
            this.grpSelect.Size = new System.Drawing.Size(0x10c, 0x52);
            this.grpSelect.TabIndex = 2;
            this.grpSelect.TabStop = false;
            this.grpSelect.Text = "절점선택";
            this.lblTolerance.AutoSize = true;
            this.lblTolerance.Location = new System.Drawing.Point(7, 0x37);
            this.lblTolerance.Name = "lblTolerance";
            this.lblTolerance.Size = new System.Drawing.Size(0x1d, 12);
            this.lblTolerance.TabIndex = 2;
            this.lblTolerance.Text = "공차";
            this.btnSelectNode1.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSelectNode1.Checked = true;
            this.btnSelectNode1.GroupControl = null;
            this.btnSelectNode1.GroupMode = true;
            this.btnSelectNode1.Image = (Image) resources.GetObject("btnSelectNode1.Image");
            this.btnSelectNode1.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnSelectNode1.InActiveForm = true;
            this.btnSelectNode1.Location = new System.Drawing.Point(6, 20);
            this.btnSelectNode1.MultiSelectionMode = false;
            this.btnSelectNode1.Name = "btnSelectNode1";
            this.btnSelectNode1.OrgText = "";
            this.btnSelectNode1.SelectMode = true;
            this.btnSelectNode1.SelectType = SelectType.Node;
            this.btnSelectNode1.Size = new System.Drawing.Size(0xfe, 0x17);
            this.btnSelectNode1.TabIndex = 0;
            this.btnSelectNode1.TabStop = true;
            this.btnSelectNode1.Text = "IDS_ADP_SELECBTN_SELC_NAME_";
            this.btnSelectNode1.TextAlign = ContentAlignment.MiddleCenter;
            this.btnSelectNode1.UseVisualStyleBackColor = true;
            this.edtTolerance.Location = new System.Drawing.Point(0x4c, 0x33);
            this.edtTolerance.Name = "edtTolerance";
            this.edtTolerance.Size = new System.Drawing.Size(100, 0x15);
            this.edtTolerance.TabIndex = 3;
            this.btnSelectNode2.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSelectNode2.Checked = true;
            this.btnSelectNode2.GroupControl = null;
            this.btnSelectNode2.GroupMode = true;
            this.btnSelectNode2.Image = (Image) resources.GetObject("btnSelectNode2.Image");
            this.btnSelectNode2.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnSelectNode2.InActiveForm = true;
            this.btnSelectNode2.Location = new System.Drawing.Point(6, 0x31);
            this.btnSelectNode2.MultiSelectionMode = false;
            this.btnSelectNode2.Name = "btnSelectNode2";
            this.btnSelectNode2.OrgText = "";
            this.btnSelectNode2.SelectMode = true;
            this.btnSelectNode2.SelectType = SelectType.Node;
            this.btnSelectNode2.Size = new System.Drawing.Size(0xfe, 0x17);
            this.btnSelectNode2.TabIndex = 1;
            this.btnSelectNode2.TabStop = true;
            this.btnSelectNode2.Text = "IDS_ADP_SELECBTN_SELC_NAME_";
            this.btnSelectNode2.TextAlign = ContentAlignment.MiddleCenter;
            this.btnSelectNode2.UseVisualStyleBackColor = true;
            this.grpDOF.Controls.Add(this.chkP);
            this.grpDOF.Controls.Add(this.cmbAttr);
            this.grpDOF.Controls.Add(this.edtAttr);
            this.grpDOF.Controls.Add(this.rdoSpro);
            this.grpDOF.Controls.Add(this.btnAttribute);
            this.grpDOF.Controls.Add(this.chkRY);
            this.grpDOF.Controls.Add(this.chkDZ);
            this.grpDOF.Controls.Add(this.chkDX);
            this.grpDOF.Controls.Add(this.lblSproName);
            this.grpDOF.Controls.Add(this.txtMPCName);
            this.grpDOF.Controls.Add(this.rdoUser);
            this.grpDOF.Location = new System.Drawing.Point(13, 0xd0);
            this.grpDOF.Name = "grpDOF";
            this.grpDOF.Size = new System.Drawing.Size(0x10b, 0x8f);
            this.grpDOF.TabIndex = 3;
            this.grpDOF.TabStop = false;
            this.grpDOF.Text = "자유도 구속";
            this.cmbAttr.DisplayMember = "strValue";
            this.cmbAttr.DropDownHeight = 200;
            this.cmbAttr.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbAttr.FormattingEnabled = true;
            this.cmbAttr.IntegralHeight = false;
            this.cmbAttr.IsMeasuring = true;
            this.cmbAttr.Location = new System.Drawing.Point(70, 0x73);
            this.cmbAttr.Name = "cmbAttr";
            this.cmbAttr.Size = new System.Drawing.Size(0xa2, 20);
            this.cmbAttr.TabIndex = 8;
            this.cmbAttr.ValueMember = "Key";
            this.edtAttr.Location = new System.Drawing.Point(0x18, 0x73);
            this.edtAttr.Multiline = true;
            this.edtAttr.Name = "edtAttr";
            this.edtAttr.Size = new System.Drawing.Size(40, 20);
            this.edtAttr.TabIndex = 7;
            this.edtAttr.Text = "0";
            this.edtAttr.TextAlign = HorizontalAlignment.Right;
            this.rdoSpro.AutoSize = true;
            this.rdoSpro.Location = new System.Drawing.Point(8, 0x5e);
            this.rdoSpro.Name = "rdoSpro";
            this.rdoSpro.Size = new System.Drawing.Size(0x47, 0x10);
            this.rdoSpro.TabIndex = 1;
            this.rdoSpro.Text = "구조특성";
            this.rdoSpro.UseVisualStyleBackColor = true;
            this.rdoSpro.Click += new System.EventHandler(this.OnClickedRdoDOF);
            this.btnAttribute.Image = CymeVio.Properties.Resources.Attribute_16;
            this.btnAttribute.Location = new System.Drawing.Point(0xee, 0x71);
            this.btnAttribute.Name = "btnAttribute";
            this.btnAttribute.Size = new System.Drawing.Size(0x17, 0x17);
            this.btnAttribute.TabIndex = 9;
            this.btnAttribute.UseVisualStyleBackColor = true;
            this.btnAttribute.Click += new System.EventHandler(this.OnClickedBtnSpro);
            this.chkRY.AutoSize = true;
            this.chkRY.Location = new System.Drawing.Point(0x94, 0x44);
            this.chkRY.Name = "chkRY";
            this.chkRY.Size = new System.Drawing.Size(40, 0x10);
            this.chkRY.TabIndex = 6;
            this.chkRY.Text = "RY";
            this.chkRY.UseVisualStyleBackColor = true;
            this.chkDZ.AutoSize = true;
            this.chkDZ.Location = new System.Drawing.Point(0x56, 0x44);
            this.chkDZ.Name = "chkDZ";
            this.chkDZ.Size = new System.Drawing.Size(40, 0x10);
            this.chkDZ.TabIndex = 5;
            this.chkDZ.Text = "DZ";
            this.chkDZ.UseVisualStyleBackColor = true;
            this.chkDX.AutoSize = true;
            this.chkDX.Location = new System.Drawing.Point(0x18, 0x44);
            this.chkDX.Name = "chkDX";
            this.chkDX.Size = new System.Drawing.Size(40, 0x10);
            this.chkDX.TabIndex = 4;
            this.chkDX.Text = "DX";
            this.chkDX.UseVisualStyleBackColor = true;
            this.chkP.AutoSize = true;
            this.chkP.Location = new System.Drawing.Point(210, 0x44);
            this.chkP.Name = "chkP";
            this.chkP.Size = new System.Drawing.Size(0x20, 0x10);
            this.chkP.TabIndex = 10;
            this.chkP.Text = "P";
            this.chkP.UseVisualStyleBackColor = true;
            this.lblSproName.AutoSize = true;
            this.lblSproName.Location = new System.Drawing.Point(0x18, 0x2d);
            this.lblSproName.Name = "lblSproName";
            this.lblSproName.Size = new System.Drawing.Size(0x51, 12);
            this.lblSproName.TabIndex = 2;
            this.lblSproName.Text = "구조특성 이름";
            this.txtMPCName.Location = new System.Drawing.Point(120, 40);
            this.txtMPCName.Name = "txtMPCName";
            this.txtMPCName.Size = new System.Drawing.Size(0x8b, 0x15);
            this.txtMPCName.TabIndex = 3;
            this.rdoUser.AutoSize = true;
            this.rdoUser.Checked = true;
            this.rdoUser.Location = new System.Drawing.Point(8, 0x15);
            this.rdoUser.Name = "rdoUser";
            this.rdoUser.Size = new System.Drawing.Size(0x47, 0x10);
            this.rdoUser.TabIndex = 0;
            this.rdoUser.TabStop = true;
            this.rdoUser.Text = "직접입력";
            this.rdoUser.UseVisualStyleBackColor = true;
            this.rdoUser.Click += new System.EventHandler(this.OnClickedRdoDOF);
            this.btnReset.Image = CymeVio.Properties.Resources.reset_16;
            this.btnReset.Location = new System.Drawing.Point(12, 0x165);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(0x19, 0x17);
            this.btnReset.TabIndex = 6;
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.OnClickedBtnReset);
            this.btnApply.Location = new System.Drawing.Point(0xe1, 0x165);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(0x37, 0x17);
            this.btnApply.TabIndex = 4;
            this.btnApply.Text = "적용";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.OnClickedBtnApply);
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(0xa3, 0x165);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(0x37, 0x17);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.OnClickedBtnClose);
            this.btnOK.Location = new System.Drawing.Point(0x66, 0x165);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(0x37, 0x17);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.OnClickedBtnOK);
            base.AcceptButton = this.btnApply;
            base.AutoScaleDimensions = new SizeF(7f, 12f);
            base.AutoScaleMode = AutoScaleMode.None;
            base.ClientSize = new Size(0x126, 390);
            base.Controls.Add(this.btnReset);
            base.Controls.Add(this.btnApply);
            base.Controls.Add(this.btnClose);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.grpDOF);
            base.Controls.Add(this.grpSelect);
            base.Controls.Add(this.grpMethod);
            base.Controls.Add(this.grpMeshSet);
            base.Name = "CreateFlipMPCForm";
            this.Text = "MPC 생성";
            base.Load += new System.EventHandler(this.OnLoadForm);
            base.HelpRequested += new HelpEventHandler(this.OnHelpRequested);
            this.grpMeshSet.ResumeLayout(false);
            this.grpMethod.ResumeLayout(false);
            this.grpMethod.PerformLayout();
            this.grpSelect.ResumeLayout(false);
            this.grpSelect.PerformLayout();
            this.grpDOF.ResumeLayout(false);
            this.grpDOF.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// The result is ignored, so the dialog stays open after Apply, whether or not the add
        /// succeeded.
        /// </summary>
        private void OnClickedBtnApply(object sender, EventArgs e)
        {
            this.Dlg2Data();
        }

        private void OnClickedBtnClose(object sender, EventArgs e)
        {
            // This sets the same result the designer gives btnClose, and Close ends the dialog.
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }

        private void OnClickedBtnMeshSet(object sender, EventArgs e)
        {
            MeshSet meshSet = new MeshSet();
            // The mesh-set dialog is centred and shown modally, so this handler waits until it
            // closes.
            meshSet.SetInitPos(MFormBaseInitPos.CENTER, 0, 0, false);
            meshSet.ShowDialog(this);
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            meshSet.Dispose();
        }

        /// <summary>
        /// The dialog closes only when the constraint was actually added.
        /// </summary>
        private void OnClickedBtnOK(object sender, EventArgs e)
        {
            if (this.Dlg2Data())
            {
                base.DialogResult = DialogResult.OK;
                base.Close();
            }
        }

        /// <summary>
        /// This clears picks and reloads the lists. It does not restore the radio or check values.
        /// </summary>
        private void OnClickedBtnReset(object sender, EventArgs e)
        {
            this.btnSelectNode1.DeselectSelectedKeys();
            this.btnSelectNode2.DeselectSelectedKeys();
            this.InitCtrls();
        }

        private void OnClickedBtnSpro(object sender, EventArgs e)
        {
            // The property dialog may add or change properties, so the lists are reloaded
            // afterwards.
            CommandHandler.OnPrivateCommand(this, "STRUCTURALPROPERTY", MFormBaseInitPos.CENTER, null, D_SPRO_TYPE.SPRO_TYPE_NODE_CS);
            this.InitCtrls();
        }

        private void OnClickedRdoDOF(object sender, EventArgs e)
        {
            this.ChangeSproType();
        }

        private void OnClickedRdoMethod(object sender, EventArgs e)
        {
            // Click fires even when the radio that is already checked is clicked again, so
            // clicking it again still clears both buttons' picks.
            this.ChangeMethod();
        }

        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();
            // Help is shown only with a connected database and an existing main form; otherwise
            // the request does nothing here.
            if (adapter.isConnectDB())
            {
                FormMainBase formMain = adapter.CtrlManager.FormMain;
                if (formMain != null)
                {
                    formMain.ExecuteOnlineHelp(sender, hlpevent);
                }
            }
        }

        /// <summary>
        /// The lists must be loaded before Data2Dlg sets the controls.
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e)
        {
            this.InitCtrls();
            this.Data2Dlg();
        }
    }
}
