/*
 * This dialog gathers options for creating joint elements and hands them to the mesh adapter of
 * the current document. The selected index (0–4) of the method combo drives the rest of the form.
 * It sets the kind of object the select button picks, whether the direction radios and the
 * separate mesh-set checkbox are enabled, and which adapter call Dlg2Data makes. InitCtrls runs on
 * Load and on Reset. Dlg2Data checks the DB connection and the selection, fills the shared
 * _JointOpt field and calls the adapter. OK closes the dialog only on success, while Apply keeps
 * it open and clears the picked keys.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GTS2D_adp;
using MLib;
using CymeVio.Properties;
using gdbAdapter;

namespace CymeVio
{
    /// <summary>
    /// Form built on SFormBase; it overrides ApplyLanguage, InitCtrls and Dlg2Data, and the
    /// constructor and Load handler call them.
    /// </summary>
    public class CreateJointFlip : GTS2D_adp.SFormBase
    {
        #region Private
        /// <summary>
        /// 해석조건 variable
        /// </summary>
        List<D_SPRO_TYPE> _sproType;

        /// <summary>
        /// 조인트 옵션
        /// </summary>
        T_JOINT_OPT _JointOpt = new T_JOINT_OPT();

        #region Language

        /// <summary>
        /// Replaces the designer's fixed texts with localized strings from TM._LS. The method items
        /// are cleared and re-added, so their order must stay in step with the index cases in
        /// UpdateSelectButtonState and Dlg2Data. Clearing the items leaves no selection until
        /// InitCtrls sets index 0 on Load.
        /// </summary>
        protected override void ApplyLanguage()
        {
            grpMethod.Text = TM._LS("IDS_METHOD");
            cmbMethod.Items.Clear();
            this.cmbMethod.Items.AddRange(new object[] { 
                TM._LS("IDS_CMD_CREATE_JOINT_MESH_SET"), TM._LS("IDS_CMD_CREATE_JOINT_PLANE_ELEM"), 
                TM._LS("IDS_CMD_CREATE_JOINT_NODE"), TM._LS("IDS_CMD_CREATE_JOINT_BEAM"), 
                TM._LS("IDS_CMD_CREATE_JOINT_CREAT_MESH_SET") });

            grpAttribute.Text = TM._LS("IDS_SPRO");
            grpMeshSet.Text = TM._LS("IDS_MESH_SET");
            chkAutoMPC.Text = TM._LS("IDS_CMD_AUTO_CREATE_MPC");
            chkMeshSet.Text = TM._LS("IDS_CMD_CREATE_JOINT_ADDITIONAL");

            btnOK.Text = TM._LS("IDS_OK");
            btnClose.Text = TM._LS("IDS_CLOSE");
            btnApply.Text = TM._LS("IDS_APPLY");
            this.Text = TM._LS("IDS_CMD_CREATE_JOINT");

            grpDirect.Text = TM._LS("IDS_CMD_JOINT_DIRECT");
            rdoBoth.Text = TM._LS("IDS_CMD_JOINT_DIRECT_BOTH");
            rdoLeft.Text = TM._LS("IDS_CMD_JOINT_DIRECT_LEFT");
            rdoRight.Text = TM._LS("IDS_CMD_JOINT_DIRECT_RIGHT");
        }
        #endregion Language

        #region Control
        /// <summary>
        /// Control 초기화
        /// </summary>
        public override void InitCtrls()
        {
            // The attribute key edit box and the attribute combo are each handed the other, so the
            // two controls are bound together.
            edtAttr.SetCombo(cmbAttr);
            cmbAttr.SetEdit(edtAttr);

            // The property list is limited to the single joint type before it is passed to the
            // attribute combo.
            _sproType = new List<D_SPRO_TYPE>();

            cmbMeshSet.Initialize();
            cmbMeshSet.AllowConnectView = false;
 
            _sproType.Clear();
            _sproType.Add(D_SPRO_TYPE.SPRO_JOINT);
            cmbAttr.ChangeSproType(_sproType);

            // Setting index 0 raises SelectedIndexChanged only when the index actually changes.
            // The explicit calls after it keep the controls right when the index was already 0, as
            // on Reset with method 0 selected.
            cmbMethod.SelectedIndex = 0;
            UpdateSelectButtonState();
            SetDlgDirect(cmbMethod.SelectedIndex);
            // Auto MPC is turned back on each time InitCtrls runs, including on Reset.
            chkAutoMPC.Checked = true;
            // The index was just set to 0 here, so this yields false; chkMeshSet_EnabledChanged
            // then unchecks the box if it had been enabled.
            chkMeshSet.Enabled = (cmbMethod.SelectedIndex == 3);    // 보요소로 생성 일때만
        }

        #endregion Control

        #region Dialog 2 Data
        /// <summary>
        /// Dialog data를 할당하여 해당객체 갱신 
        /// 명령실행함수: 생성,수정,삭제...
        /// </summary>
        /// <returns>명령 사용가능성</returns>
        public override bool Dlg2Data()
        {
            DBAdapter dba = DBAdapter.GetDocPoint();

            // DB에 연결되었는가?
            if (!dba.isConnectDB())
            {
                return false;
            }

            // An index of -1 reaches the default case below, so nothing is created and false is
            // returned.
            int nMethod = cmbMethod.SelectedIndex;

            List<uint> listKeys = btnSelectObjects.GetSelectedKeyList();
            // Both branches test the same empty selection and differ only in the message. Methods
            // 0 and 4 pick meshes, while the other methods use the element message, node selection
            // included.
            if (btnSelectObjects.SelectType == SelectType.FEMMESH)
            {
                if (listKeys.Count < 1)
                {
                    MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_MESH"), DBAdapter.GetProductName());
                    return false;
                }
            }
            else if (listKeys.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_ELEM"), DBAdapter.GetProductName());
                return false;
            }
            // _JointOpt is a field reused across Apply presses, so every option is rewritten here
            // on each call.
            _JointOpt.SproK = edtAttr.GetKey();
            _JointOpt.strMeshSetName = cmbMeshSet.Text;
            _JointOpt.bGenerateMPC = chkAutoMPC.Checked;
            // Separate registration only takes effect when the box is both enabled (beam method)
            // and checked.
            _JointOpt.bRegisterSeparately = chkMeshSet.Enabled && chkMeshSet.Checked;

            // The direction radios are disabled for methods other than 3, but a disabled radio
            // keeps its Checked state. nInstall is therefore filled for every method, from
            // whichever radio was last checked; the designer makes Both the default.
            if (rdoBoth.Checked)
            {
                _JointOpt.nInstall = (uint)E_JOINT_DIR.Both;
            }
            else if (rdoLeft.Checked)
            {
                _JointOpt.nInstall = (uint)E_JOINT_DIR.LeftSide;
            }
            else if (rdoRight.Checked)
            {
                _JointOpt.nInstall = (uint)E_JOINT_DIR.RightSide;
            }
            else
            {
                // 기본 Both
                _JointOpt.nInstall = (uint)E_JOINT_DIR.Both;
            }

            List<uint> listNewKeys = new List<uint>();
            bool bResult = false;

            // Each method index maps to one adapter call, and bResult stays false when no case
            // runs.
            switch (nMethod)
            {
                case 0:     // 요소 경계로 생성 → 
                    bResult = dba.meshAdapter.Add1DElemJoint_FromElemBoundary(listNewKeys, listKeys, _JointOpt);
                    break;
                case 1:     // 요소 경계로 생성 → FACE                    
                    bResult = dba.meshAdapter.Add1DElemJoint_FromElemBoundary(listKeys, listNewKeys, _JointOpt);
                    break;
                case 2:     // 노드 선택으로 생성 →
                    bResult = dba.meshAdapter.Add1DElemJoint_FromNode(listKeys, _JointOpt);
                    break;
                case 3:     // 보 요소로 생성 →
                    bResult = dba.meshAdapter.Add1DElemJoint_FromBeam(listKeys, _JointOpt);
                    break;
                case 4:     //T/X - Cross Type 요소망세트 생성
                    bResult = dba.meshAdapter.Add1DElemJoint_FromMeshSet(listKeys, _JointOpt);
                    break;
                default:
                    break;
            }

            if (bResult)
            {
                // On success the whole view selection is dropped, not just this dialog's picked
                // keys.
                dba.SelectControl.DeselectAll(this);
            }
            return bResult;
        }
        #endregion
        #endregion Private

        #region Constructor/Destructor

        /// <summary>
        /// InitializeComponent must run before ApplyLanguage so the controls exist to receive their
        /// text. InitCtrls is left to the Load event.
        /// </summary>
        public CreateJointFlip()
        {
            InitializeComponent();
            ApplyLanguage();
            InitHandler();
        }

        /// <summary>
        /// CreateJoint 이벤트 핸들러와 초기화 함수
        /// </summary> 
        void InitHandler()
        {
            // This handler is wired in code rather than in InitializeComponent.
            chkMeshSet.EnabledChanged += new System.EventHandler(chkMeshSet_EnabledChanged);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Constructor/Destructor

        #region Mesh
        /// <summary>
        /// Returns an empty string when there is no document; otherwise it asks the mesh adapter
        /// for a new mesh set name.
        /// </summary>
        string GetNewMeshName()
        {
            DBAdapter dba = DBAdapter.GetDocPoint();
            if (null == dba)
            {
                return "";
            }

            return dba.meshAdapter.GetNewMeshSet();
        }
        #endregion Mesh

        #region Reset
        /// <summary>
        /// Reset execute
        /// </summary>
        void Reset()
        {
            // Clears the picked keys before InitCtrls puts the method back to 0 and re-checks auto
            // MPC.
            btnSelectObjects.DeselectSelectedKeys();
            InitCtrls();
        }

        #endregion Reset

        #region Event

        private void CreateJoint_Load(Object sender, EventArgs e)
        {
            InitCtrls();
        }

        /// <summary>
        /// Method 선택이 변경되었을 때가 발생하는 이벤트 핸들러
        /// </summary>
        /// <param name="sender">Event를 발생시킨 control</param>
        /// <param name="e">Event에 통신되는 data</param>
        void cmbMethod_SelectedIndexChanged(Object sender, EventArgs e)
        {
            UpdateSelectButtonState();
        }

        #region UpdateSelectButtonState
        /// <summary>
        /// Method 선택에 의해 Select button의 형태를 결정
        /// </summary>
        private void UpdateSelectButtonState()
        {
            // Methods 0 and 4 pick meshes, 1 picks elements, 2 picks nodes and 3 picks 1D
            // elements. Index -1 leaves the select type unchanged.
            int nMethod = cmbMethod.SelectedIndex;
            switch (nMethod)
            {
                case 0: btnSelectObjects.SelectType = SelectType.FEMMESH;
                    break;
                case 1: btnSelectObjects.SelectType = SelectType.FEMELEM;
                    break;
                case 2:
                    btnSelectObjects.SelectType = SelectType.FEMNODE;
                    break;
                case 3:
                    btnSelectObjects.SelectType = SelectType.FEM1DELEM;
                    break;
                case 4:
                    btnSelectObjects.SelectType = SelectType.FEMMESH;
                    break;
                default:
                    break;
            }

            // Only the beam method allows adding the joint elements to their own mesh set.
            chkMeshSet.Enabled = (nMethod == 3);
            // 방향성 Group 처리 보요소로 생성 → TRUSS, BEAM
            SetDlgDirect(nMethod);
        }
        /// <summary>
        /// Enables the three direction radios only for the beam method (index 3); all other indices
        /// disable them.
        /// </summary>
        private void SetDlgDirect(int nIndex)
        {
            // 보요소는 방향이 있다.
            if (nIndex == 3)
            {
                rdoBoth.Enabled = true; rdoLeft.Enabled = true; rdoRight.Enabled = true;
                return;
            }
            // 아니면 모두 NONE
            rdoBoth.Enabled = false; rdoLeft.Enabled = false; rdoRight.Enabled = false;
            return;
        }
        #endregion UpdateSelectButtonState

        /// <summary>
        /// reset button 선택시 발생하는 이벤트 핸들러
        /// - Reset 수행
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            Reset();
        }

        /// <summary>
        /// OK button 선택시 발생하는 이벤트 핸들러
        /// - Dlg2Data수행
        /// - 대화상자 종료
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // A failed Dlg2Data leaves the dialog open with its inputs intact.
            if (Dlg2Data())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// cancel button 선택시 발생하는 이벤트 핸들러
        /// - 대화상자 종료
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // btnClose also has DialogResult Cancel set in the designer.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #region btnApply_Click
        /// <summary>
        /// Apply button 선택시 발생하는 이벤트 핸들러
        /// - Dlg2Data수행
        /// - 선택요소 해제
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            // Apply is also the AcceptButton, so Enter runs this path. Clearing the picked keys
            // means the next Apply needs a fresh selection.
            if (Dlg2Data())
            {
                // 선택요소 해제
                btnSelectObjects.DeselectSelectedKeys();
            }
        }
        #endregion btnApply_Click

        /// <summary>
        /// 구조 specific 버튼 클릭시 발생하는 이벤트 핸들러
        /// </summary>
        private void btnAttribute_Click(object sender, EventArgs e)
        {
            // Opens the structural property command limited to the joint type, placed at the
            // cursor.
            CommandHandler.OnPrivateCommand(this, "STRUCTURALPROPERTY", MFormBaseInitPos.CURSOR, null, D_SPRO_TYPE.SPRO_JOINT);
        }

        /// <summary>
        /// select 버튼 클릭시 발생하는 이벤트 핸들러
        /// </summary>
        private void btnSelectElement_Click(object sender, EventArgs e)
        {
            // 선택요소 해제
            btnSelectObjects.DeselectSelectedKeys();
        }

        /// <summary>
        /// Unchecking on disable stops a check from surviving a switch away from method 3 and
        /// showing again when the box is re-enabled.
        /// </summary>
        private void chkMeshSet_EnabledChanged(object sender, EventArgs e)
        {
            if (!chkMeshSet.Enabled)
            {
                chkMeshSet.Checked = false;
            }
        }

        #endregion Event

        // 요소망세트 버튼 클릭
        void OnClickBtnMeshSet(Object sender, EventArgs e)
        {
            // The mesh set dialog is modal, and it is disposed once ShowDialog returns.
            MeshSet dlg = new MeshSet();
            dlg.SetInitPos(MFormBaseInitPos.CURSOR, 0, 0, false);
            dlg.ShowDialog(this);
            dlg.Dispose();
        }

        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Help is forwarded only when a DB is connected and a main form exists.
            DBAdapter dba = DBAdapter.GetDocPoint();

            if (dba.isConnectDB())
            {
                FormMainBase fmb = dba.CtrlManager.FormMain;
                if (null != fmb)
                {
                    fmb.ExecuteOnlineHelp(sender, hlpevent);
                }
            }
        }

        #region Windows Form Designer generated code

        private IContainer components;
        private GroupBox grpMethod;
        private ComboBox cmbMethod;
        private GroupBox grpAttribute;
        private GroupBox grpMeshSet;
        private CheckBox chkMeshSet;
        private Button btnReset;
        private Button btnOK;
        private Button btnClose;
        private Button btnApply;
        private Button btnAttr;
        private CheckBox chkAutoMPC;
        private ComboAttr cmbAttr;
        private EditAttr edtAttr;
        private SelectButton btnSelectObjects;
        private Button btnMeshSet;
        private GroupBox grpDirect;
        private RadioButton rdoRight;
        private RadioButton rdoLeft;
        private RadioButton rdoBoth;
        private MeshSetComboBox cmbMeshSet;

        /// <summary>
        /// The Korean texts set here are replaced by ApplyLanguage. btnSelectObjects starts as
        /// GEOMETRY until UpdateSelectButtonState sets a FEM type.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CreateJointFlip));
            this.grpMethod = new GroupBox();
            this.cmbMethod = new ComboBox();
            this.grpAttribute = new GroupBox();
            this.cmbMeshSet = new MeshSetComboBox(this.components);
            this.cmbAttr = new ComboAttr(this.components);
            this.edtAttr = new EditAttr();
            this.btnAttr = new Button();
            this.grpMeshSet = new GroupBox();
            this.btnMeshSet = new Button();
            this.chkAutoMPC = new CheckBox();
            this.chkMeshSet = new CheckBox();
            this.btnOK = new Button();
            this.btnClose = new Button();
            this.btnApply = new Button();
            this.btnSelectObjects = new SelectButton();
            this.btnReset = new Button();
            this.grpDirect = new GroupBox();
            this.rdoBoth = new RadioButton();
            this.rdoLeft = new RadioButton();
            this.rdoRight = new RadioButton();
            this.grpMethod.SuspendLayout();
            this.grpAttribute.SuspendLayout();
            this.grpMeshSet.SuspendLayout();
            this.grpDirect.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpMethod
            // 
            this.grpMethod.Controls.Add(this.cmbMethod);
            this.grpMethod.Location = new Point(13, 12);
            this.grpMethod.Name = "grpMethod";
            this.grpMethod.Size = new Size(267, 49);
            this.grpMethod.TabIndex = 0;
            this.grpMethod.TabStop = false;
            this.grpMethod.Text = "방법";
            // 
            // cmbMethod
            // 
            this.cmbMethod.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbMethod.FormattingEnabled = true;
            this.cmbMethod.Items.AddRange(new object[] {
                "요소경계로 생성(요소망)",
                "요소경계로 생성(2D 요소)",
                "절점선택으로 생성",
                "보요소로 생성",
                "요소망세트(T/X-교차타입)로 생성"});
            this.cmbMethod.Location = new Point(7, 21);
            this.cmbMethod.Name = "cmbMethod";
            this.cmbMethod.Size = new Size(254, 20);
            this.cmbMethod.TabIndex = 0;
            this.cmbMethod.SelectedIndexChanged += new System.EventHandler(this.cmbMethod_SelectedIndexChanged);
            // 
            // grpAttribute
            // 
            this.grpAttribute.Controls.Add(this.cmbAttr);
            this.grpAttribute.Controls.Add(this.edtAttr);
            this.grpAttribute.Controls.Add(this.btnAttr);
            this.grpAttribute.Location = new Point(12, 97);
            this.grpAttribute.Name = "grpAttribute";
            this.grpAttribute.Size = new Size(268, 55);
            this.grpAttribute.TabIndex = 2;
            this.grpAttribute.TabStop = false;
            this.grpAttribute.Text = "구조특성";
            // 
            // cmbAttr
            // 
            this.cmbAttr.DisplayMember = "strValue";
            this.cmbAttr.DropDownHeight = 200;
            this.cmbAttr.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbAttr.FormattingEnabled = true;
            this.cmbAttr.IntegralHeight = false;
            this.cmbAttr.Location = new Point(54, 20);
            this.cmbAttr.Name = "cmbAttr";
            this.cmbAttr.Size = new Size(178, 20);
            this.cmbAttr.TabIndex = 4;
            this.cmbAttr.ValueMember = "Key";
            // 
            // edtAttr
            // 
            this.edtAttr.Location = new Point(8, 20);
            this.edtAttr.Multiline = true;
            this.edtAttr.Name = "edtAttr";
            this.edtAttr.Size = new Size(40, 20);
            this.edtAttr.TabIndex = 3;
            this.edtAttr.Text = "0";
            this.edtAttr.TextAlign = HorizontalAlignment.Right;
            // 
            // btnAttr
            // 
            this.btnAttr.Image = Resources.Attribute_16;
            this.btnAttr.Location = new Point(238, 20);
            this.btnAttr.Name = "btnAttr";
            this.btnAttr.Size = new Size(23, 23);
            this.btnAttr.TabIndex = 5;
            this.btnAttr.UseVisualStyleBackColor = true;
            this.btnAttr.Click += new System.EventHandler(this.btnAttribute_Click);
            // 
            // grpMeshSet
            // 
            this.grpMeshSet.Controls.Add(this.btnMeshSet);
            this.grpMeshSet.Controls.Add(this.cmbMeshSet);
            this.grpMeshSet.Controls.Add(this.chkAutoMPC);
            this.grpMeshSet.Controls.Add(this.chkMeshSet);
            this.grpMeshSet.Location = new Point(13, 228);
            this.grpMeshSet.Name = "grpMeshSet";
            this.grpMeshSet.Size = new Size(267, 105);
            this.grpMeshSet.TabIndex = 3;
            this.grpMeshSet.TabStop = false;
            this.grpMeshSet.Text = "요소망세트";
            // 
            // btnMeshSet
            // 
            this.btnMeshSet.Image = Resources.mesh_16;
            this.btnMeshSet.Location = new Point(237, 21);
            this.btnMeshSet.Name = "btnMeshSet";
            this.btnMeshSet.Size = new Size(23, 23);
            this.btnMeshSet.TabIndex = 1;
            this.btnMeshSet.UseVisualStyleBackColor = true;
            this.btnMeshSet.Click += new System.EventHandler(this.OnClickBtnMeshSet);
            // 
            // cmbMeshSet
            // 
            this.cmbMeshSet.DisplayMember = "strValue";
            this.cmbMeshSet.DropDownHeight = 200;
            this.cmbMeshSet.FormattingEnabled = true;
            this.cmbMeshSet.IntegralHeight = false;
            this.cmbMeshSet.Location = new Point(7, 22);
            this.cmbMeshSet.Name = "cmbMeshSet";
            this.cmbMeshSet.Size = new Size(223, 20);
            this.cmbMeshSet.TabIndex = 0;
            this.cmbMeshSet.ValueMember = "Key";
            // 
            // chkAutoMPC
            // 
            this.chkAutoMPC.Checked = true;
            this.chkAutoMPC.CheckState = CheckState.Checked;
            this.chkAutoMPC.Location = new Point(7, 48);
            this.chkAutoMPC.Name = "chkAutoMPC";
            this.chkAutoMPC.Size = new Size(253, 23);
            this.chkAutoMPC.TabIndex = 2;
            this.chkAutoMPC.Text = "MPC 자동생성";
            this.chkAutoMPC.UseVisualStyleBackColor = true;
            // 
            // chkMeshSet
            // 
            this.chkMeshSet.Location = new Point(7, 77);
            this.chkMeshSet.Name = "chkMeshSet";
            this.chkMeshSet.Size = new Size(253, 23);
            this.chkMeshSet.TabIndex = 3;
            this.chkMeshSet.Text = "조인트요소의 요소망세트 별도추가";
            this.chkMeshSet.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(103, 344);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(55, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(164, 344);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(55, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new Point(225, 344);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new Size(55, 23);
            this.btnApply.TabIndex = 7;
            this.btnApply.Text = "적용";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnSelectObjects
            // 
            this.btnSelectObjects.Appearance = Appearance.Button;
            this.btnSelectObjects.Checked = true;
            this.btnSelectObjects.GroupControl = null;
            this.btnSelectObjects.GroupMode = true;
            this.btnSelectObjects.Image = ((Image)(resources.GetObject("btnSelectObjects.Image")));
            this.btnSelectObjects.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnSelectObjects.InActiveForm = true;
            this.btnSelectObjects.Location = new Point(12, 67);
            this.btnSelectObjects.MultiSelectionMode = true;
            this.btnSelectObjects.Name = "btnSelectObjects";
            this.btnSelectObjects.OrgText = "";
            this.btnSelectObjects.SelectMode = true;
            this.btnSelectObjects.SelectType = SelectType.GEOMETRY;
            this.btnSelectObjects.Size = new Size(268, 23);
            this.btnSelectObjects.TabIndex = 1;
            this.btnSelectObjects.TabStop = true;
            this.btnSelectObjects.Text = "IDS_ADP_SELECBTN_SELC_NAME_";
            this.btnSelectObjects.TextAlign = ContentAlignment.MiddleCenter;
            this.btnSelectObjects.UseVisualStyleBackColor = true;
            // 
            // btnReset
            // 
            this.btnReset.Image = Resources.reset_16;
            this.btnReset.Location = new Point(13, 343);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new Size(25, 23);
            this.btnReset.TabIndex = 4;
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // grpDirect
            // 
            this.grpDirect.Controls.Add(this.rdoRight);
            this.grpDirect.Controls.Add(this.rdoLeft);
            this.grpDirect.Controls.Add(this.rdoBoth);
            this.grpDirect.Location = new Point(12, 161);
            this.grpDirect.Name = "grpDirect";
            this.grpDirect.Size = new Size(267, 57);
            this.grpDirect.TabIndex = 8;
            this.grpDirect.TabStop = false;
            this.grpDirect.Text = "설치 방향";
            // 
            // rdoBoth
            // 
            this.rdoBoth.AutoSize = true;
            this.rdoBoth.Checked = true;
            this.rdoBoth.Location = new Point(17, 25);
            this.rdoBoth.Name = "rdoBoth";
            this.rdoBoth.Size = new Size(47, 16);
            this.rdoBoth.TabIndex = 0;
            this.rdoBoth.TabStop = true;
            this.rdoBoth.Text = "양쪽";
            this.rdoBoth.UseVisualStyleBackColor = true;
            // 
            // rdoLeft
            // 
            this.rdoLeft.AutoSize = true;
            this.rdoLeft.Location = new Point(108, 25);
            this.rdoLeft.Name = "rdoLeft";
            this.rdoLeft.Size = new Size(47, 16);
            this.rdoLeft.TabIndex = 1;
            this.rdoLeft.TabStop = true;
            this.rdoLeft.Text = "왼쪽";
            this.rdoLeft.UseVisualStyleBackColor = true;
            // 
            // rdoRight
            // 
            this.rdoRight.AutoSize = true;
            this.rdoRight.Location = new Point(195, 25);
            this.rdoRight.Name = "rdoRight";
            this.rdoRight.Size = new Size(59, 16);
            this.rdoRight.TabIndex = 2;
            this.rdoRight.TabStop = true;
            this.rdoRight.Text = "오른쪽";
            this.rdoRight.UseVisualStyleBackColor = true;
            // 
            // CreateJointFlip
            // 
            this.AcceptButton = this.btnApply;
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(292, 380);
            this.Controls.Add(this.grpDirect);
            this.Controls.Add(this.btnSelectObjects);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.grpMeshSet);
            this.Controls.Add(this.grpAttribute);
            this.Controls.Add(this.grpMethod);
            this.Name = "CreateJointFlip";
            this.Text = "조인트요소 생성";
            this.Load += new System.EventHandler(this.CreateJoint_Load);
            this.HelpRequested += new HelpEventHandler(this.OnHelpRequested);
            this.grpMethod.ResumeLayout(false);
            this.grpAttribute.ResumeLayout(false);
            this.grpAttribute.PerformLayout();
            this.grpMeshSet.ResumeLayout(false);
            this.grpDirect.ResumeLayout(false);
            this.grpDirect.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
