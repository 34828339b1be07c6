/*
 * Creates spring or damper elements between mesh nodes through the current document's mesh
 * adapter. The element-type radios set two things: the one structural-property type the property
 * combo is filtered to, and the type code sent with each creation call. The method radios choose
 * between two pick modes: separate nodes, where two single-select pickers each take one node, and
 * coincident nodes, where one multi-select picker takes a group of nodes and a tolerance is used.
 * InitCtrls sets the defaults on Load and on Reset. OK and Apply both go through Dlg2Data, and
 * after a successful Apply the dialog stays open for the next element.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using MLib;
using MAF.UI.Forms;
using GTS2D_adp;
using CymeVio.Properties;
using gdbAdapter;

namespace CymeVio
{
    /// <summary>
    /// Overrides the SFormBase members InitCtrls, Dlg2Data and ApplyLanguage; the designer section
    /// near the end builds every control these members read or change.
    /// </summary>
    public class CreateSpringDamper : SFormBase
    {
        /// <summary>
        /// Holds the one structural-property type the property combo is filtered by; refilled on
        /// each element-type change.
        /// </summary>
        List<D_SPRO_TYPE> _sproType;

        /// <summary>
        /// ApplyLanguage runs after InitializeComponent so the localized strings replace the
        /// designer's fixed Korean captions. Control defaults are set later, when the Load handler
        /// calls InitCtrls.
        /// </summary>
        public CreateSpringDamper()
        {
            InitializeComponent();
            ApplyLanguage();
        }
        /// <summary>
        /// Builds the property and mesh-set combos with the same settings InitializeComponent
        /// applies, and adds them to their group boxes. It also replaces the components container
        /// that InitializeComponent created.
        /// </summary>
        private void CmbBatch()
        {
            components = new System.ComponentModel.Container();
            cmbAttr = new ComboAttr(components);
            cmbMeshSet = new MeshSetComboBox(components);

            grpAttribute.Controls.Add(cmbAttr);
            cmbAttr.DisplayMember = "strValue";
            cmbAttr.DropDownHeight = 200;
            cmbAttr.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbAttr.FormattingEnabled = true;
            cmbAttr.IntegralHeight = false;
            cmbAttr.Location = new System.Drawing.Point(54, 20);
            cmbAttr.Name = "cmbAttr";
            cmbAttr.Size = new System.Drawing.Size(178, 20);
            cmbAttr.TabIndex = 4;
            cmbAttr.ValueMember = "Key";

            grpMeshSet.Controls.Add(cmbMeshSet);
            cmbMeshSet.DisplayMember = "strValue";
            cmbMeshSet.DropDownHeight = 200;
            cmbMeshSet.FormattingEnabled = true;
            cmbMeshSet.IntegralHeight = false;
            cmbMeshSet.Location = new System.Drawing.Point(7, 22);
            cmbMeshSet.Name = "cmbMeshSet";
            cmbMeshSet.Size = new System.Drawing.Size(223, 20);
            cmbMeshSet.TabIndex = 0;
            cmbMeshSet.ValueMember = "Key";
        }

        /// <summary>
        /// The node picker captions are not set here; ChangeMethod assigns their OrgText according
        /// to the checked method radio.
        /// </summary>
        protected override void ApplyLanguage()
        {
            grpElemType.Text = TM._LS("IDS_CMD_CREATELEM_TYPE");
            rdoLinearSpring.Text = TM._LS("IDS_ELEMENT_LINEAR_SPRING");
            rdoNonlinearSpring.Text = TM._LS("IDS_ELEMENT_NONLINEAR_SPRING");
            rdoDamper.Text = TM._LS("IDS_ELEMENT_DAMPER");
            grpAttribute.Text = TM._LS("IDS_SPRO");

            btnApply.Text = TM._LS("IDS_APPLY");
            btnClose.Text = TM._LS("IDS_CLOSE");
            btnOK.Text = TM._LS("IDS_OK");

            grpMeshSet.Text = TM._LS("IDS_MESH_SET");
            grpSelect.Text = TM._LS("IDS_CMD_NODE_SELECT");

            grpMethod.Text = TM._LS("IDS_FLIP_CREATEMPC_METHOD");
            rdoDivide.Text = TM._LS("IDS_FLIP_CREATEMPC_SEPNODE");
            rdoDuplicate.Text = TM._LS("IDS_FLIP_CREATEMPC_DUPNODE");
            lblTolerance.Text = TM._LS("IDS_TOLERANCE");

            this.Text = TM._LS("IDS_CMD_CREATE_SPRINGDAMPER");
        }

        #region override Functions
        /// <summary>
        /// Runs on Load and again from Reset. The element type is forced to linear spring before
        /// ChangeElemType so the property combo filter matches, and the tolerance is reset to 1e-5
        /// each time.
        /// </summary>
        public override void InitCtrls()
        {
            // Links the key edit box and the property combo to each other. Dlg2Data then reads the
            // property key from edtAttr, not from the combo.
            edtAttr.SetCombo(cmbAttr);
            cmbAttr.SetEdit(edtAttr);

            _sproType = new List<D_SPRO_TYPE>();

            cmbMeshSet.Initialize();
            cmbMeshSet.AllowConnectView = false;

            // Setting Checked in code does not raise the Click event these radios are wired to, so
            // ChangeElemType is called directly below instead of through
            // rdoSpringDamper_CheckedChanged.
            rdoLinearSpring.Checked = true;

            // ChangeElemType must run after _sproType is created above, since it clears and fills
            // that list.
            ChangeElemType();
            // The method radios are not reset here, so after Reset the picker layout follows
            // whichever method the user last checked.
            ChangeMethod();

            edtTolerance.SetUnitType(0);
            edtTolerance.SetValue(1e-5);
        }

        /// <summary>
        /// Shared by OK and Apply. Returns false without writing when no database is connected,
        /// when a node pick is missing, or when the adapter reports failure; OK closes the dialog
        /// only on true.
        /// </summary>
        public override bool Dlg2Data()        //'OK' or 'Apply' Events will occur.
        {
            DBAdapter db =  DBAdapter.GetDocPoint();
            if (!db.isConnectDB())
                return false;

            uint attrK = edtAttr.GetKey();
            // The mesh set is passed to the adapter by the combo's text, not by a key.
            string meshSetName = cmbMeshSet.Text;
            List<uint> elemID = new List<uint>();
            bool bReturn = false;

            // Stays 0 if no element-type radio is checked; InitCtrls checks the linear spring, so
            // one of the three is normally set.
            uint sproType = 0;
            // The enum is cast to uint because both adapter calls take the type as an unsigned
            // code; for example, a checked damper radio sends (uint)D_SPRO_TYPE.DAMPER_LINEAR.
            if (rdoLinearSpring.Checked)
                sproType = (uint)D_SPRO_TYPE.SPRING_LINEAR;
            else if (rdoNonlinearSpring.Checked)
                sproType = (uint)D_SPRO_TYPE.SPRING_NONLINEAR;
            else if (rdoDamper.Checked)
                sproType = (uint)D_SPRO_TYPE.DAMPER_LINEAR;

            if (rdoDivide.Checked)
            {
                uint nd1, nd2;
                // Either pick failing aborts before anything is written, so a half-selected pair
                // never reaches the database and the dialog stays open on OK.
                if (!btnSelectNode1.GetSelectedKey(out nd1))
                    return false;
                if (!btnSelectNode2.GetSelectedKey(out nd2))
                    return false;

                bReturn = db.meshAdapter.Add1DElemSpringDamper_From2Node(nd1, nd2, attrK, meshSetName, sproType, elemID);

            }
            else
            {
                List<uint> lstNode = btnSelectNode1.GetSelectedKeyList();
                // The list is sorted ascending before it is passed on, so the adapter receives
                // node keys in key order regardless of pick order.
                lstNode.Sort();

                // This is the only place the tolerance value is read; in the two-node branch the
                // tolerance box is hidden and ignored.
                bReturn = db.meshAdapter.Add1DElemSpringDamper_FromNodes(lstNode, edtTolerance.GetValue(),attrK, meshSetName, sproType, elemID);
            }

            // On success the viewport selection is cleared and node 1 is re-armed, so the next
            // Apply starts a new pick instead of reusing the old nodes.
            if (bReturn)
            {
                db.SelectControl.DeselectAll(this);
                btnSelectNode1.Checked = true;
            }

            return bReturn;
        }
        #endregion

        /// <summary>
        /// Runs on each click of either method radio and once from InitCtrls. It changes only the
        /// pickers and the tolerance controls and leaves the element type and the property
        /// untouched.
        /// </summary>
        private void ChangeMethod()
        {
            // Clearing both pickers first means switching between the two-node and coincident-node
            // methods never carries a selection across; node 1 switches between single and
            // multi-select here.
            btnSelectNode1.DeselectSelectedKeys();
            btnSelectNode2.DeselectSelectedKeys();

            if (rdoDivide.Checked)
            {
                btnSelectNode1.OrgText = TM._LS("IDS_CMD_CREATLINK_SEL_NODE1");
                btnSelectNode1.MultiSelectionMode = false;
                btnSelectNode1.Checked = true;

                btnSelectNode2.Show();
                btnSelectNode2.OrgText = TM._LS("IDS_CMD_CREATLINK_SEL_NODE2");
                btnSelectNode2.MultiSelectionMode = false;

                lblTolerance.Hide();
                edtTolerance.Hide();
            }
            else
            {
                btnSelectNode1.OrgText = TM._LS("IDS_CMD_NODE_SELECT");
                btnSelectNode1.MultiSelectionMode = true;
                btnSelectNode1.Checked = true;

                // Only node 1 stays visible in the coincident-node method, and it collects the
                // whole group; Dlg2Data reads only its key list in that branch.
                btnSelectNode2.Hide();

                lblTolerance.Show();
                edtTolerance.Show();
            }
        }

        /// <summary>
        /// Returns an empty string when there is no document, otherwise the name the mesh adapter
        /// proposes for a new mesh set.
        /// </summary>
        string GetNewMeshName()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (db == null)
                return "";
            return db.meshAdapter.GetNewMeshSet();
        }
        /// <summary>
        /// Clears both pickers before InitCtrls, which rebuilds the property filter and restores
        /// the default type and tolerance.
        /// </summary>
        private void Reset()
        {
            btnSelectNode1.DeselectSelectedKeys();
            btnSelectNode2.DeselectSelectedKeys();
            InitCtrls();
        }

        /// <summary>
        /// Controls are initialized on Load rather than in the constructor, so InitCtrls runs each
        /// time the form is loaded for display.
        /// </summary>
        private void CreateSpringDamper_Load(object sender, EventArgs e)
        {
            InitCtrls();
        }
        private void OnClickedRdoMethod(object sender, EventArgs e)
        {
            ChangeMethod();
        }

        /// <summary>
        /// Rebuilds the single-entry type filter for the property combo from the checked radio, and
        /// clears both node pickers so a type change restarts selection. The list is cleared first
        /// so it never holds more than one type.
        /// </summary>
        private void ChangeElemType()
        {
            btnSelectNode1.DeselectSelectedKeys();
            btnSelectNode2.DeselectSelectedKeys();
            _sproType.Clear();

            if (rdoLinearSpring.Checked)
            {
                _sproType.Add(D_SPRO_TYPE.SPRING_LINEAR);
                cmbAttr.ChangeSproType(_sproType);
            }
            else if (rdoNonlinearSpring.Checked)
            {
                _sproType.Add(D_SPRO_TYPE.SPRING_NONLINEAR);
                cmbAttr.ChangeSproType(_sproType);
            }
            else if (rdoDamper.Checked)
            {
                _sproType.Add(D_SPRO_TYPE.DAMPER_LINEAR);
                cmbAttr.ChangeSproType(_sproType);
            }
        }

        /// <summary>
        /// Despite its name, this handler is attached to the Click event of all three type radios
        /// in InitializeComponent, not to CheckedChanged, so it runs once per user click.
        /// </summary>
        private void rdoSpringDamper_CheckedChanged(object sender, EventArgs e)
        {
            ChangeElemType();
        }

        /// <summary>
        /// DialogResult is set before Close so a caller using ShowDialog receives OK. When Dlg2Data
        /// returns false, the dialog stays open so the picks can be corrected.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (Dlg2Data())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Wired to btnClose; nothing is written to the database on this path.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            Reset();
        }

        /// <summary>
        /// Apply is also the form's AcceptButton, so pressing Enter follows this path too.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            if (Dlg2Data())
            {
                // After Apply succeeds the dialog stays open with both pickers cleared, ready for
                // another element.
                btnSelectNode1.DeselectSelectedKeys();
                btnSelectNode2.DeselectSelectedKeys();
            }
        }

        private void btnAttribute_Click(object sender, EventArgs e)
        {
            // Defaults to the linear spring so the property command always receives a type,
            // matching the radio InitCtrls checks.
            D_SPRO_TYPE sproType = D_SPRO_TYPE.SPRING_LINEAR;
            if (rdoLinearSpring.Checked)
                sproType = D_SPRO_TYPE.SPRING_LINEAR;
            else if (rdoNonlinearSpring.Checked)
                sproType = D_SPRO_TYPE.SPRING_NONLINEAR;
            else if (rdoDamper.Checked)
                sproType = D_SPRO_TYPE.DAMPER_LINEAR;

            // The checked type is passed as the last argument, so the property command receives
            // the same type the combo is filtered to.
            CommandHandler.OnPrivateCommand(this, "STRUCTURALPROPERTY", MFormBaseInitPos.CENTER_SCREEN, null, sproType);
        }

        private void OnClickBtnMeshSet(object sender, EventArgs e)
        {
            // The mesh-set dialog is disposed explicitly because a form shown with ShowDialog is
            // not disposed automatically when it closes.
            MeshSet dlgMeshSet = new MeshSet();
            dlgMeshSet.SetInitPos(MFormBaseInitPos.CENTER_SCREEN, 0, 0, false);
            dlgMeshSet.ShowDialog(this);
            dlgMeshSet.Dispose();
        }

        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            // Help is forwarded only while a database is connected and a main form exists.
            if (db.isConnectDB())
            {
                FormMainBase formMain = db.CtrlManager.FormMain;
                if (formMain != null)
                    formMain.ExecuteOnlineHelp(sender, hlpevent);
            }
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here; the form's child controls are
            // released by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateSpringDamper));
            this.cmbAttr = new GTS2D_adp.ComboAttr(this.components);
            this.cmbMeshSet = new GTS2D_adp.MeshSetComboBox(this.components);
            this.grpElemType = new System.Windows.Forms.GroupBox();
            this.rdoDamper = new System.Windows.Forms.RadioButton();
            this.rdoNonlinearSpring = new System.Windows.Forms.RadioButton();
            this.rdoLinearSpring = new System.Windows.Forms.RadioButton();
            this.grpAttribute = new System.Windows.Forms.GroupBox();
            this.edtAttr = new GTS2D_adp.EditAttr();
            this.btnAttribute = new System.Windows.Forms.Button();
            this.btnSelectNode2 = new GTS2D_adp.SelectButton();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnSelectNode1 = new GTS2D_adp.SelectButton();
            this.grpMeshSet = new System.Windows.Forms.GroupBox();
            this.btnMeshSet = new System.Windows.Forms.Button();
            this.grpSelect = new System.Windows.Forms.GroupBox();
            this.grpMethod = new System.Windows.Forms.GroupBox();
            this.rdoDuplicate = new System.Windows.Forms.RadioButton();
            this.rdoDivide = new System.Windows.Forms.RadioButton();
            this.lblTolerance = new System.Windows.Forms.Label();
            this.edtTolerance = new GTS2D_adp.UnitText();
            this.grpElemType.SuspendLayout();
            this.grpAttribute.SuspendLayout();
            this.grpMeshSet.SuspendLayout();
            this.grpSelect.SuspendLayout();
            this.grpMethod.SuspendLayout();
            this.SuspendLayout();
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
            // cmbMeshSet
            // 
            this.cmbMeshSet.DisplayMember = "strValue";
            this.cmbMeshSet.DropDownHeight = 200;
            this.cmbMeshSet.FormattingEnabled = true;
            this.cmbMeshSet.IntegralHeight = false;
            this.cmbMeshSet.Location = new System.Drawing.Point(7, 22);
            this.cmbMeshSet.Name = "cmbMeshSet";
            this.cmbMeshSet.Size = new System.Drawing.Size(223, 20);
            this.cmbMeshSet.TabIndex = 0;
            this.cmbMeshSet.ValueMember = "Key";
            // 
            // grpElemType
            // 
            this.grpElemType.Controls.Add(this.rdoDamper);
            this.grpElemType.Controls.Add(this.rdoNonlinearSpring);
            this.grpElemType.Controls.Add(this.rdoLinearSpring);
            this.grpElemType.Location = new System.Drawing.Point(12, 66);
            this.grpElemType.Name = "grpElemType";
            this.grpElemType.Size = new System.Drawing.Size(268, 42);
            this.grpElemType.TabIndex = 1;
            this.grpElemType.TabStop = false;
            this.grpElemType.Text = "요소타입";
            // 
            // rdoDamper
            // 
            this.rdoDamper.AutoSize = true;
            this.rdoDamper.Location = new System.Drawing.Point(209, 19);
            this.rdoDamper.Name = "rdoDamper";
            this.rdoDamper.Size = new System.Drawing.Size(47, 16);
            this.rdoDamper.TabIndex = 1;
            this.rdoDamper.TabStop = true;
            this.rdoDamper.Text = "댐퍼";
            this.rdoDamper.UseVisualStyleBackColor = true;
            this.rdoDamper.Click += new System.EventHandler(this.rdoSpringDamper_CheckedChanged);
            // 
            // rdoNonlinearSpring
            // 
            this.rdoNonlinearSpring.AutoSize = true;
            this.rdoNonlinearSpring.Location = new System.Drawing.Point(106, 19);
            this.rdoNonlinearSpring.Name = "rdoNonlinearSpring";
            this.rdoNonlinearSpring.Size = new System.Drawing.Size(99, 16);
            this.rdoNonlinearSpring.TabIndex = 1;
            this.rdoNonlinearSpring.TabStop = true;
            this.rdoNonlinearSpring.Text = "비선형 스프링";
            this.rdoNonlinearSpring.UseVisualStyleBackColor = true;
            this.rdoNonlinearSpring.Click += new System.EventHandler(this.rdoSpringDamper_CheckedChanged);
            // 
            // rdoLinearSpring
            // 
            this.rdoLinearSpring.AutoSize = true;
            this.rdoLinearSpring.Checked = true;
            this.rdoLinearSpring.Location = new System.Drawing.Point(13, 19);
            this.rdoLinearSpring.Name = "rdoLinearSpring";
            this.rdoLinearSpring.Size = new System.Drawing.Size(87, 16);
            this.rdoLinearSpring.TabIndex = 0;
            this.rdoLinearSpring.TabStop = true;
            this.rdoLinearSpring.Text = "선형 스프링";
            this.rdoLinearSpring.UseVisualStyleBackColor = true;
            this.rdoLinearSpring.Click += new System.EventHandler(this.rdoSpringDamper_CheckedChanged);
            // 
            // grpAttribute
            // 
            this.grpAttribute.Controls.Add(this.edtAttr);
            this.grpAttribute.Controls.Add(this.btnAttribute);
            this.grpAttribute.Controls.Add(this.cmbAttr);
            this.grpAttribute.Location = new System.Drawing.Point(12, 114);
            this.grpAttribute.Name = "grpAttribute";
            this.grpAttribute.Size = new System.Drawing.Size(268, 48);
            this.grpAttribute.TabIndex = 2;
            this.grpAttribute.TabStop = false;
            this.grpAttribute.Text = "구조특성";
            // 
            // edtAttr
            // 
            this.edtAttr.Location = new System.Drawing.Point(6, 20);
            this.edtAttr.Multiline = true;
            this.edtAttr.Name = "edtAttr";
            this.edtAttr.Size = new System.Drawing.Size(40, 20);
            this.edtAttr.TabIndex = 0;
            this.edtAttr.Text = "0";
            this.edtAttr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnAttribute
            // 
            this.btnAttribute.Image = global::CymeVio.Properties.Resources.Attribute_16;
            this.btnAttribute.Location = new System.Drawing.Point(237, 19);
            this.btnAttribute.Name = "btnAttribute";
            this.btnAttribute.Size = new System.Drawing.Size(23, 23);
            this.btnAttribute.TabIndex = 2;
            this.btnAttribute.UseVisualStyleBackColor = true;
            this.btnAttribute.Click += new System.EventHandler(this.btnAttribute_Click);
            // 
            // btnSelectNode2
            // 
            this.btnSelectNode2.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSelectNode2.Checked = true;
            this.btnSelectNode2.GroupControl = null;
            this.btnSelectNode2.GroupMode = true;
            this.btnSelectNode2.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectNode2.Image")));
            this.btnSelectNode2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectNode2.InActiveForm = true;
            this.btnSelectNode2.Location = new System.Drawing.Point(6, 49);
            this.btnSelectNode2.MultiSelectionMode = false;
            this.btnSelectNode2.Name = "btnSelectNode2";
            this.btnSelectNode2.OrgText = "";
            this.btnSelectNode2.SelectMode = true;
            this.btnSelectNode2.SelectType = GTS2D_adp.SelectType.SNODE;
            this.btnSelectNode2.Size = new System.Drawing.Size(254, 23);
            this.btnSelectNode2.TabIndex = 1;
            this.btnSelectNode2.TabStop = true;
            this.btnSelectNode2.Text = "IDS_ADP_SELECBTN_SELC_NAME_";
            this.btnSelectNode2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelectNode2.UseVisualStyleBackColor = true;
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(225, 313);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(55, 23);
            this.btnApply.TabIndex = 7;
            this.btnApply.Text = "적용";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(163, 313);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(55, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(102, 313);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(55, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnReset
            // 
            this.btnReset.Image = global::CymeVio.Properties.Resources.reset_16;
            this.btnReset.Location = new System.Drawing.Point(12, 313);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(25, 23);
            this.btnReset.TabIndex = 4;
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnSelectNode1
            // 
            this.btnSelectNode1.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSelectNode1.Checked = true;
            this.btnSelectNode1.GroupControl = null;
            this.btnSelectNode1.GroupMode = true;
            this.btnSelectNode1.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectNode1.Image")));
            this.btnSelectNode1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectNode1.InActiveForm = true;
            this.btnSelectNode1.Location = new System.Drawing.Point(6, 20);
            this.btnSelectNode1.MultiSelectionMode = false;
            this.btnSelectNode1.Name = "btnSelectNode1";
            this.btnSelectNode1.OrgText = "";
            this.btnSelectNode1.SelectMode = true;
            this.btnSelectNode1.SelectType = GTS2D_adp.SelectType.SNODE;
            this.btnSelectNode1.Size = new System.Drawing.Size(254, 23);
            this.btnSelectNode1.TabIndex = 0;
            this.btnSelectNode1.TabStop = true;
            this.btnSelectNode1.Text = "IDS_ADP_SELECBTN_SELC_NAME_";
            this.btnSelectNode1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelectNode1.UseVisualStyleBackColor = true;
            // 
            // grpMeshSet
            // 
            this.grpMeshSet.Controls.Add(this.btnMeshSet);
            this.grpMeshSet.Controls.Add(this.cmbMeshSet);
            this.grpMeshSet.Location = new System.Drawing.Point(12, 12);
            this.grpMeshSet.Name = "grpMeshSet";
            this.grpMeshSet.Size = new System.Drawing.Size(268, 48);
            this.grpMeshSet.TabIndex = 0;
            this.grpMeshSet.TabStop = false;
            this.grpMeshSet.Text = "요소망세트";
            // 
            // btnMeshSet
            // 
            this.btnMeshSet.Image = global::CymeVio.Properties.Resources.mesh_16;
            this.btnMeshSet.Location = new System.Drawing.Point(239, 19);
            this.btnMeshSet.Name = "btnMeshSet";
            this.btnMeshSet.Size = new System.Drawing.Size(23, 23);
            this.btnMeshSet.TabIndex = 1;
            this.btnMeshSet.UseVisualStyleBackColor = true;
            this.btnMeshSet.Click += new System.EventHandler(this.OnClickBtnMeshSet);
            // 
            // grpSelect
            // 
            this.grpSelect.Controls.Add(this.edtTolerance);
            this.grpSelect.Controls.Add(this.lblTolerance);
            this.grpSelect.Controls.Add(this.btnSelectNode1);
            this.grpSelect.Controls.Add(this.btnSelectNode2);
            this.grpSelect.Location = new System.Drawing.Point(12, 225);
            this.grpSelect.Name = "grpSelect";
            this.grpSelect.Size = new System.Drawing.Size(268, 82);
            this.grpSelect.TabIndex = 3;
            this.grpSelect.TabStop = false;
            this.grpSelect.Text = "절점선택";
            // 
            // grpMethod
            // 
            this.grpMethod.Controls.Add(this.rdoDuplicate);
            this.grpMethod.Controls.Add(this.rdoDivide);
            this.grpMethod.Location = new System.Drawing.Point(12, 170);
            this.grpMethod.Name = "grpMethod";
            this.grpMethod.Size = new System.Drawing.Size(268, 46);
            this.grpMethod.TabIndex = 8;
            this.grpMethod.TabStop = false;
            this.grpMethod.Text = "생성방법";
            // 
            // rdoDuplicate
            // 
            this.rdoDuplicate.AutoSize = true;
            this.rdoDuplicate.Location = new System.Drawing.Point(135, 21);
            this.rdoDuplicate.Name = "rdoDuplicate";
            this.rdoDuplicate.Size = new System.Drawing.Size(87, 16);
            this.rdoDuplicate.TabIndex = 1;
            this.rdoDuplicate.Text = "중접된 절점";
            this.rdoDuplicate.UseVisualStyleBackColor = true;
            this.rdoDuplicate.Click += new System.EventHandler(this.OnClickedRdoMethod);
            // 
            // rdoDivide
            // 
            this.rdoDivide.AutoSize = true;
            this.rdoDivide.Checked = true;
            this.rdoDivide.Location = new System.Drawing.Point(7, 21);
            this.rdoDivide.Name = "rdoDivide";
            this.rdoDivide.Size = new System.Drawing.Size(87, 16);
            this.rdoDivide.TabIndex = 0;
            this.rdoDivide.TabStop = true;
            this.rdoDivide.Text = "분리된 절점";
            this.rdoDivide.UseVisualStyleBackColor = true;
            this.rdoDivide.Click += new System.EventHandler(this.OnClickedRdoMethod);
            // 
            // lblTolerance
            // 
            this.lblTolerance.AutoSize = true;
            this.lblTolerance.Location = new System.Drawing.Point(17, 54);
            this.lblTolerance.Name = "lblTolerance";
            this.lblTolerance.Size = new System.Drawing.Size(29, 12);
            this.lblTolerance.TabIndex = 9;
            this.lblTolerance.Text = "공차";
            // 
            // edtTolerance
            // 
            this.edtTolerance.Location = new System.Drawing.Point(70, 49);
            this.edtTolerance.Name = "edtTolerance";
            this.edtTolerance.Size = new System.Drawing.Size(100, 21);
            this.edtTolerance.TabIndex = 10;
            // 
            // CreateSpringDamper
            // 
            this.AcceptButton = this.btnApply;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(292, 342);
            this.Controls.Add(this.grpMethod);
            this.Controls.Add(this.grpSelect);
            this.Controls.Add(this.grpMeshSet);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.grpAttribute);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpElemType);
            this.Name = "CreateSpringDamper";
            this.Text = "스프링/댐퍼요소 생성";
            this.Load += new System.EventHandler(this.CreateSpringDamper_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(OnHelpRequested);
            this.grpElemType.ResumeLayout(false);
            this.grpElemType.PerformLayout();
            this.grpAttribute.ResumeLayout(false);
            this.grpAttribute.PerformLayout();
            this.grpMeshSet.ResumeLayout(false);
            this.grpSelect.ResumeLayout(false);
            this.grpSelect.PerformLayout();
            this.grpMethod.ResumeLayout(false);
            this.grpMethod.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grpElemType;
        private System.Windows.Forms.RadioButton rdoNonlinearSpring;
        private System.Windows.Forms.RadioButton rdoLinearSpring;
        private System.Windows.Forms.GroupBox grpAttribute;
        private System.Windows.Forms.Button btnAttribute;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnReset;
        /// <summary>
        /// The property combo; ChangeElemType filters its list to the single type held in
        /// _sproType.
        /// </summary>
        private ComboAttr cmbAttr;
        /// <summary>
        /// The property key box; Dlg2Data takes attrK from here.
        /// </summary>
        private EditAttr edtAttr;
        /// <summary>
        /// Single-select in the two-node method and multi-select in the coincident-node method;
        /// ChangeMethod switches between the two.
        /// </summary>
        private SelectButton btnSelectNode1;
        /// <summary>
        /// Shown and read only in the two-node method; in the coincident-node method it is hidden
        /// and its keys are cleared.
        /// </summary>
        private SelectButton btnSelectNode2;
        private System.Windows.Forms.GroupBox grpMeshSet;
        private System.Windows.Forms.Button btnMeshSet;
        /// <summary>
        /// Its Text, not its selected key, names the mesh set that Dlg2Data passes to the adapter.
        /// </summary>
        private MeshSetComboBox cmbMeshSet;
        private System.Windows.Forms.GroupBox grpSelect;
        private System.Windows.Forms.RadioButton rdoDamper;
        private System.Windows.Forms.GroupBox grpMethod;
        private System.Windows.Forms.RadioButton rdoDuplicate;
        private System.Windows.Forms.RadioButton rdoDivide;
        /// <summary>
        /// Read only by the coincident-node branch of Dlg2Data and shown only while that method is
        /// checked.
        /// </summary>
        private UnitText edtTolerance;
        private System.Windows.Forms.Label lblTolerance;

        #endregion
    }
}
