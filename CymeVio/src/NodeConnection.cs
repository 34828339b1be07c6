/*
 * Runs a node connection dialog in which the user picks a split or coincident method, and OK or
 * Apply passes control to the matching page's Dlg2Data. The split page gathers retained elements
 * and split nodes from two selection buttons, plus a rigid link property key and mesh set name
 * when Rigid Link is chosen. It sends them in one option object to the mesh adapter's split-node
 * call. Both pages are created only in the dialog's load handler, so the radio and button handlers
 * rely on load having run first. The split page reapplies its captions through the language
 * observer it attaches while its window handle exists.
 */
using GTS2D_adp;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CymeVio
{
    /// <summary>
    /// Split-node page hosted in the NodeConnection panel; implementing ObserverLanguage lets TM
    /// call LangUpdate on it to re-read its captions.
    /// </summary>
    public class NodeSplitPage : UserControl, ObserverLanguage
    {
        #region Windows Form Designer generated code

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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private GroupBox grpType;
        private RadioButton rdoNone;
        private SelectButton btnSelElem;
        private RadioButton rdoRigid;
        private SelectButton btnSelNode;
        private GroupBox grpAttribute;
        private ComboAttr cmbAttr;
        private EditAttr edtAttr;
        private Button btnAttr;
        private GroupBox grpMeshSet;
        private Button btnMeshSet;
        private MeshSetComboBox cmbMeshSet;
        private GroupBox grpSelect;

        /// <summary> 
        /// Designer 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NodeSplitPage));
            this.components = new System.ComponentModel.Container();
            this.grpType = new System.Windows.Forms.GroupBox();
            this.rdoRigid = new System.Windows.Forms.RadioButton();
            this.rdoNone = new System.Windows.Forms.RadioButton();
            this.grpAttribute = new System.Windows.Forms.GroupBox();
            this.cmbAttr = new GTS2D_adp.ComboAttr(this.components);
            this.edtAttr = new GTS2D_adp.EditAttr();
            this.btnAttr = new System.Windows.Forms.Button();
            this.btnSelNode = new GTS2D_adp.SelectButton();
            this.btnSelElem = new GTS2D_adp.SelectButton();
            this.grpMeshSet = new System.Windows.Forms.GroupBox();
            this.btnMeshSet = new System.Windows.Forms.Button();
            this.cmbMeshSet = new GTS2D_adp.MeshSetComboBox(this.components);
            this.grpSelect = new System.Windows.Forms.GroupBox();
            this.grpType.SuspendLayout();
            this.grpAttribute.SuspendLayout();
            this.grpMeshSet.SuspendLayout();
            this.grpSelect.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpType
            // 
            this.grpType.Controls.Add(this.rdoRigid);
            this.grpType.Controls.Add(this.rdoNone);
            this.grpType.Location = new System.Drawing.Point(0, 89);
            this.grpType.Name = "grpType";
            this.grpType.Size = new System.Drawing.Size(295, 66);
            this.grpType.TabIndex = 0;
            this.grpType.TabStop = false;
            this.grpType.Text = "연결타입";
            // 
            // rdoRigid
            // 
            this.rdoRigid.AutoSize = true;
            this.rdoRigid.Location = new System.Drawing.Point(7, 42);
            this.rdoRigid.Name = "rdoRigid";
            this.rdoRigid.Size = new System.Drawing.Size(78, 16);
            this.rdoRigid.TabIndex = 1;
            this.rdoRigid.Text = "Rigid Link";
            this.rdoRigid.UseVisualStyleBackColor = true;
            this.rdoRigid.Click += new System.EventHandler(this.rdoType_Click);
            // 
            // rdoNone
            // 
            this.rdoNone.AutoSize = true;
            this.rdoNone.Checked = true;
            this.rdoNone.Location = new System.Drawing.Point(7, 20);
            this.rdoNone.Name = "rdoNone";
            this.rdoNone.Size = new System.Drawing.Size(147, 16);
            this.rdoNone.TabIndex = 0;
            this.rdoNone.TabStop = true;
            this.rdoNone.Text = "None (Disconnection)";
            this.rdoNone.UseVisualStyleBackColor = true;
            this.rdoNone.Click += new System.EventHandler(this.rdoType_Click);
            // 
            // grpAttribute
            // 
            this.grpAttribute.Controls.Add(this.cmbAttr);
            this.grpAttribute.Controls.Add(this.edtAttr);
            this.grpAttribute.Controls.Add(this.btnAttr);
            this.grpAttribute.Location = new System.Drawing.Point(0, 161);
            this.grpAttribute.Name = "grpAttribute";
            this.grpAttribute.Size = new System.Drawing.Size(295, 46);
            this.grpAttribute.TabIndex = 3;
            this.grpAttribute.TabStop = false;
            this.grpAttribute.Text = "구조특성";
            // 
            // cmbAttr
            // 
            this.cmbAttr.DisplayMember = "strValue";
            this.cmbAttr.DropDownHeight = 200;
            this.cmbAttr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAttr.FormattingEnabled = true;
            this.cmbAttr.IntegralHeight = false;
            this.cmbAttr.Location = new System.Drawing.Point(53, 17);
            this.cmbAttr.Name = "cmbAttr";
            this.cmbAttr.Size = new System.Drawing.Size(207, 20);
            this.cmbAttr.TabIndex = 6;
            this.cmbAttr.ValueMember = "Key";
            // 
            // edtAttr
            // 
            this.edtAttr.Location = new System.Drawing.Point(7, 17);
            this.edtAttr.Multiline = true;
            this.edtAttr.Name = "edtAttr";
            this.edtAttr.Size = new System.Drawing.Size(40, 20);
            this.edtAttr.TabIndex = 3;
            this.edtAttr.Text = "0";
            this.edtAttr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnAttr
            // 
            this.btnAttr.Image = global::CymeVio.Properties.Resources.Attribute_16;
            this.btnAttr.Location = new System.Drawing.Point(266, 15);
            this.btnAttr.Name = "btnAttr";
            this.btnAttr.Size = new System.Drawing.Size(23, 23);
            this.btnAttr.TabIndex = 5;
            this.btnAttr.UseVisualStyleBackColor = true;
            this.btnAttr.Click += new System.EventHandler(this.BtnAttr_Click);
            // 
            // btnSelNode
            // 
            this.btnSelNode.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSelNode.Checked = true;
            this.btnSelNode.GroupControl = null;
            this.btnSelNode.GroupMode = true;
            this.btnSelNode.Image = ((System.Drawing.Image)(resources.GetObject("btnSelNode.Image")));
            this.btnSelNode.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelNode.InActiveForm = true;
            this.btnSelNode.Location = new System.Drawing.Point(6, 51);
            this.btnSelNode.MultiSelectionMode = true;
            this.btnSelNode.Name = "btnSelNode";
            this.btnSelNode.OrgText = "";
            this.btnSelNode.SelectMode = true;
            this.btnSelNode.SelectType = GTS2D_adp.SelectType.STNODE;
            this.btnSelNode.Size = new System.Drawing.Size(283, 26);
            this.btnSelNode.TabIndex = 1;
            this.btnSelNode.TabStop = true;
            this.btnSelNode.Text = "IDS_ADP_SELECBTN_SELC_NAME_";
            this.btnSelNode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelNode.UseVisualStyleBackColor = true;
            // 
            // btnSelElem
            // 
            this.btnSelElem.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSelElem.Checked = true;
            this.btnSelElem.GroupControl = null;
            this.btnSelElem.GroupMode = true;
            this.btnSelElem.Image = ((System.Drawing.Image)(resources.GetObject("btnSelElem.Image")));
            this.btnSelElem.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelElem.InActiveForm = true;
            this.btnSelElem.Location = new System.Drawing.Point(6, 19);
            this.btnSelElem.MultiSelectionMode = true;
            this.btnSelElem.Name = "btnSelElem";
            this.btnSelElem.OrgText = "";
            this.btnSelElem.SelectMode = true;
            this.btnSelElem.SelectType = GTS2D_adp.SelectType.STNODE;
            this.btnSelElem.Size = new System.Drawing.Size(283, 26);
            this.btnSelElem.TabIndex = 0;
            this.btnSelElem.TabStop = true;
            this.btnSelElem.Text = "IDS_ADP_SELECBTN_SELC_NAME_";
            this.btnSelElem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelElem.UseVisualStyleBackColor = true;
            // 
            // grpMeshSet
            // 
            this.grpMeshSet.Controls.Add(this.btnMeshSet);
            this.grpMeshSet.Controls.Add(this.cmbMeshSet);
            this.grpMeshSet.Location = new System.Drawing.Point(0, 213);
            this.grpMeshSet.Name = "grpMeshSet";
            this.grpMeshSet.Size = new System.Drawing.Size(295, 46);
            this.grpMeshSet.TabIndex = 7;
            this.grpMeshSet.TabStop = false;
            this.grpMeshSet.Text = "요소망세트";
            // 
            // btnMeshSet
            // 
            this.btnMeshSet.Image = global::CymeVio.Properties.Resources.mesh_16;
            this.btnMeshSet.Location = new System.Drawing.Point(266, 17);
            this.btnMeshSet.Name = "btnMeshSet";
            this.btnMeshSet.Size = new System.Drawing.Size(23, 23);
            this.btnMeshSet.TabIndex = 1;
            this.btnMeshSet.UseVisualStyleBackColor = true;
            this.btnMeshSet.Click += new System.EventHandler(this.BtnMeshSet_Click);
            // 
            // cmbMeshSet
            // 
            this.cmbMeshSet.DisplayMember = "strValue";
            this.cmbMeshSet.DropDownHeight = 200;
            this.cmbMeshSet.FormattingEnabled = true;
            this.cmbMeshSet.IntegralHeight = false;
            this.cmbMeshSet.Location = new System.Drawing.Point(7, 18);
            this.cmbMeshSet.Name = "cmbMeshSet";
            this.cmbMeshSet.Size = new System.Drawing.Size(253, 20);
            this.cmbMeshSet.TabIndex = 0;
            this.cmbMeshSet.ValueMember = "Key";
            // 
            // grpSelect
            // 
            this.grpSelect.Controls.Add(this.btnSelNode);
            this.grpSelect.Controls.Add(this.btnSelElem);
            this.grpSelect.Location = new System.Drawing.Point(0, 0);
            this.grpSelect.Name = "grpSelect";
            this.grpSelect.Size = new System.Drawing.Size(295, 83);
            this.grpSelect.TabIndex = 8;
            this.grpSelect.TabStop = false;
            this.grpSelect.Text = "객체선택";
            // 
            // NodeSplitPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grpSelect);
            this.Controls.Add(this.grpMeshSet);
            this.Controls.Add(this.grpAttribute);
            this.Controls.Add(this.grpType);
            this.Name = "NodeSplitPage";
            this.Size = new System.Drawing.Size(295, 264);
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.grpType.ResumeLayout(false);
            this.grpType.PerformLayout();
            this.grpAttribute.ResumeLayout(false);
            this.grpAttribute.PerformLayout();
            this.grpMeshSet.ResumeLayout(false);
            this.grpSelect.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Only BtnAttr_Click reads this field, and it stays null until the constructor assigns it.
        /// </summary>
        private Form _parentForm = null;

        /// <summary>
        /// The parent form is kept so the property command opens centred on it.
        /// </summary>
        public NodeSplitPage(Form parentForm)
        {
            InitializeComponent();
            // ApplyLanguage must follow InitializeComponent because it writes to the controls the
            // designer code creates, and those are null before it runs.
            ApplyLanguage();

            _parentForm = parentForm;

            // The names come from the current document at construction time; UpdateCmbMeshset
            // clears the list first, so calling it again gives no duplicate names.
            UpdateCmbMeshset();
            // Preselect the first mesh set name so a rigid link gets a set without a user choice;
            // with no mesh sets the text is left as it is.
            if (cmbMeshSet.Items.Count > 0)
            {
                cmbMeshSet.Text = cmbMeshSet.Items[0].ToString();
            }
        }



        /// <summary>
        /// The select buttons get their captions through OrgText rather than Text; LangUpdate calls
        /// this method again, so a language change refreshes every caption set here.
        /// </summary>
        private void ApplyLanguage()
        {
            grpMeshSet.Text = TM._LS("IDS_MESH_SET");
            btnSelElem.OrgText = TM._LS("IDS_CMD_NODECON_RETAIN_ELEM_SEL");
            btnSelNode.OrgText = TM._LS("IDS_CMD_NODECON_SPLIT_NODE_SEL");
            grpSelect.Text = TM._LS("IDS_CMD_GRP_OBJECT");
            grpAttribute.Text = TM._LS("IDS_SPRO");
            grpType.Text = TM._LS("IDS_CMD_NODECON_TYPE");
            rdoNone.Text = TM._LS("IDS_CMD_NODECON_NONE");
            rdoRigid.Text = TM._LS("IDS_CMD_RIGID_LINK");
        }

        /// <summary>
        /// Clears both selections. Only the element button's checked state changes, so a hidden
        /// page can be disarmed with false.
        /// </summary>
        public void Reset(bool bCheckedSelBtn)
        {
            btnSelElem.DeselectSelectedKeys();
            btnSelNode.DeselectSelectedKeys();
            btnSelElem.Checked = bCheckedSelBtn;
        }

        /// <summary>
        /// Lists mesh set names in the order GetMeshKeyList returns the keys, reading only the
        /// first iCount keys; with a count of zero the combo is left empty.
        /// </summary>
        private void UpdateCmbMeshset()
        {
            cmbMeshSet.Items.Clear();

            DBAdapter dba = DBAdapter.GetDocPoint();

            uint[] akMesh;
            int iCount = dba.meshAdapter.GetMeshKeyList(out akMesh);
            for (int iMesh = 0; iMesh < iCount; iMesh++)
            {
                // A new object is filled by GetMesh for each key, and only its name goes into the
                // combo, so the combo holds names and not keys.
                gdbAdapter.T_MESH_CS tMesh = new gdbAdapter.T_MESH_CS();
                dba.meshAdapter.GetMesh(akMesh[iMesh], tMesh);

                cmbMeshSet.Items.Add(tMesh.strName);
            }
        }


        #region UI Cotrol Event Function
        /// <summary>
        /// Language updates are attached for the lifetime of the window handle and detached when it
        /// is destroyed.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            TM.INSTANCE.LangAttach(this);

            base.OnHandleCreated(e);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            TM.INSTANCE.LangDetach(this);

            base.OnHandleDestroyed(e);
        }

        private void OnLoadForm(object sender, EventArgs e)
        {
            // The designer sets this button to node selection; this load handler replaces it with
            // element selection (beams included), so retained elements are picked here.
            btnSelElem.SelectType = SelectType.STELEM;
            btnSelNode.SelectType = SelectType.STNODE;

            btnSelElem.Checked = true;
            // Both groups start disabled to match the default "None" choice; rdoType_Click enables
            // them only while Rigid Link is checked.
            grpAttribute.Enabled = false;
            grpMeshSet.Enabled = false;
            cmbMeshSet.Initialize();

            // The edit box and the combo receive references to each other, so the two calls are
            // made as a pair.
            edtAttr.SetCombo(cmbAttr);
            cmbAttr.SetEdit(edtAttr);

            List<gdbAdapter.D_SPRO_TYPE> SproTypes = new List<gdbAdapter.D_SPRO_TYPE>();
            SproTypes.Add(gdbAdapter.D_SPRO_TYPE.DST_RLINKGENL_PROPERTY_ATTRIBUTE);
            // The property list is limited to rigid link general properties, the same type
            // BtnAttr_Click opens the property command with.
            cmbAttr.ChangeSproType(SproTypes);
        }

        /// <summary>
        /// Returns false without a connected document or with an empty element or node selection.
        /// The property key and mesh set name are filled only for rigid links. On success,
        /// selections are cleared and element picking is re-armed, so Apply leaves the page ready
        /// for the next split.
        /// </summary>
        public bool Dlg2Data()
        {
            DBAdapter dba = DBAdapter.GetDocPoint();
            
            // No message is shown on this path, unlike the empty-selection check below.
            if (dba.isConnectDB() == false)
            {
                return false;
            }

            gdbAdapter.T_ELEMCON_OPT tElemCon = new gdbAdapter.T_ELEMCON_OPT();
            tElemCon.aElemK = btnSelElem.GetSelectedKeyList();
            tElemCon.aNodeK = btnSelNode.GetSelectedKeyList();
            // Both lists must be non-empty: for example, 3 elements and 0 nodes shows the
            // select-object message, and nothing is sent to the adapter.
            if (tElemCon.aNodeK.Count == 0||tElemCon.aElemK.Count==0)
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_OBJ"), DBAdapter.GetProductName()); // 선택된 객체가 없습니다.
                return false;
            }
            // bGenRLink is always set; with None checked, SproK and strMset keep the values of a
            // freshly created T_ELEMCON_OPT.
            tElemCon.bGenRLink = rdoRigid.Checked;
            if (rdoRigid.Checked)
            {
                // The key comes from cmbAttr, which OnLoadForm limits to rigid link general
                // properties.
                tElemCon.SproK = cmbAttr.GetCurSelKey();
                // The combo's text is sent as the mesh set name, not a key.
                tElemCon.strMset = cmbMeshSet.Text;
            }
           
            // If this call returns false, both selections are kept so the user can change them and
            // try again.
            if (dba.meshAdapter.ExecuteSplitNode(tElemCon))
            {
                Reset(true);
                return true;
            }
            return false;
        }

        private void BtnAttr_Click(object sender, EventArgs e)
        {
            // Opens the structural property command for the same property type that cmbAttr lists,
            // placed at the centre of _parentForm.
            CommandHandler.OnPrivateCommand
                (
                _parentForm,
                "STRUCTURALPROPERTY",
                MLib.MFormBaseInitPos.CENTER,
                null,
                gdbAdapter.D_SPRO_TYPE.DST_RLINKGENL_PROPERTY_ATTRIBUTE
                );
        }

        /// <summary>
        /// The mesh set dialog is shown modally with this page as its owner and is disposed after
        /// ShowDialog returns.
        /// </summary>
        private void BtnMeshSet_Click(object sender, EventArgs e)
        {
            MeshSet dlg = new MeshSet();
            dlg.SetInitPos(MLib.MFormBaseInitPos.CENTER);
            dlg.ShowDialog(this);
            dlg.Dispose();
        }

        /// <summary>
        /// Both type radios share this handler; testing rdoNone alone is enough because it is
        /// either checked or Rigid Link is.
        /// </summary>
        private void rdoType_Click(object sender, EventArgs e)
        {
            grpAttribute.Enabled = !rdoNone.Checked;
            grpMeshSet.Enabled = !rdoNone.Checked;
        }
        #endregion UI Cotrol Event Function

        /// <summary>
        /// This is an explicit interface implementation, so it can be reached only through an
        /// ObserverLanguage reference.
        /// </summary>
        void ObserverLanguage.LangUpdate()
        {
            ApplyLanguage();
        }
    }

    /// <summary>
    /// Dialog hosting the two method pages; it overrides SFormBase's InitCtrls, Dlg2Data and
    /// ApplyLanguage and uses Data2Dlg from the base.
    /// </summary>
    public class NodeConnection : SFormBase
    {
        /// <summary>
        /// Both pages belong to pnlNode's Controls once InitCtrls adds them.
        /// </summary>
        private NodeCoincidentPage _coincidentPage = null;
        private NodeSplitPage _splitPage = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private IContainer components = null;

        private Panel pnlNode;
        private Button btnReset;
        private Button btnApply;
        private Button btnClose;
        private Button btnOK;
        private GroupBox grpMethod;
        private RadioButton rdoCoincident;
        private RadioButton rdoSplit;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlNode = new System.Windows.Forms.Panel();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.grpMethod = new System.Windows.Forms.GroupBox();
            this.rdoCoincident = new System.Windows.Forms.RadioButton();
            this.rdoSplit = new System.Windows.Forms.RadioButton();
            this.grpMethod.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlNode
            // 
            this.pnlNode.Location = new System.Drawing.Point(12, 62);
            this.pnlNode.Name = "pnlNode";
            this.pnlNode.Size = new System.Drawing.Size(295, 264);
            this.pnlNode.TabIndex = 1;
            // 
            // btnReset
            // 
            this.btnReset.Image = global::CymeVio.Properties.Resources.reset_16;
            this.btnReset.Location = new System.Drawing.Point(12, 330);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(25, 23);
            this.btnReset.TabIndex = 2;
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(252, 330);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(55, 23);
            this.btnApply.TabIndex = 5;
            this.btnApply.Text = "적용";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(191, 330);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(55, 23);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(130, 330);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(55, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // grpMethod
            // 
            this.grpMethod.Controls.Add(this.rdoCoincident);
            this.grpMethod.Controls.Add(this.rdoSplit);
            this.grpMethod.Location = new System.Drawing.Point(12, 12);
            this.grpMethod.Name = "grpMethod";
            this.grpMethod.Size = new System.Drawing.Size(295, 44);
            this.grpMethod.TabIndex = 0;
            this.grpMethod.TabStop = false;
            this.grpMethod.Text = "Connection Method";
            // 
            // rdoCoincident
            // 
            this.rdoCoincident.AutoSize = true;
            this.rdoCoincident.Location = new System.Drawing.Point(118, 20);
            this.rdoCoincident.Name = "rdoCoincident";
            this.rdoCoincident.Size = new System.Drawing.Size(83, 16);
            this.rdoCoincident.TabIndex = 1;
            this.rdoCoincident.Text = "Coincident";
            this.rdoCoincident.UseVisualStyleBackColor = true;
            this.rdoCoincident.Click += new System.EventHandler(this.rdoMethod_Click);
            // 
            // rdoSplit
            // 
            this.rdoSplit.AutoSize = true;
            this.rdoSplit.Checked = true;
            this.rdoSplit.Location = new System.Drawing.Point(6, 20);
            this.rdoSplit.Name = "rdoSplit";
            this.rdoSplit.Size = new System.Drawing.Size(47, 16);
            this.rdoSplit.TabIndex = 0;
            this.rdoSplit.TabStop = true;
            this.rdoSplit.Text = "Split";
            this.rdoSplit.UseVisualStyleBackColor = true;
            this.rdoSplit.Click += new System.EventHandler(this.rdoMethod_Click);
            // 
            // NodeConnection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(319, 365);
            this.Controls.Add(this.grpMethod);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.pnlNode);
            this.Name = "NodeConnection";
            this.Text = "절점 연결";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.grpMethod.ResumeLayout(false);
            this.grpMethod.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion


        public NodeConnection()
        {
            InitializeComponent();

            // Called after InitializeComponent so that the method radios, group box and buttons
            // already exist when their captions are set.
            ApplyLanguage();
        }

        protected override void ApplyLanguage()
        {
            this.Text = TM._LS("IDS_CMD_NODECON");                    // 절점 연결
            rdoSplit.Text = TM._LS("IDS_CMD_EDGESEED_DIV");           // 분할
            rdoCoincident.Text = TM._LS("IDS_CMD_NODECON_COINCIDENT");
            grpMethod.Text = TM._LS("IDS_CMD_NODECON_METHOD");        // 연결방법
            btnOK.Text = TM._LS("IDS_OK");                            // "확인"
            btnClose.Text = TM._LS("IDS_CLOSE");                      // "닫기"
            btnApply.Text = TM._LS("IDS_APPLY");                      // "적용"
        }

        #region InitControl
        /// <summary>
        /// Runs from the load handler, so both pages are null until the form loads and the radio
        /// handlers depend on that order. Both pages share one panel; the split page is added first
        /// and so sits in front.
        /// </summary>
        public override void InitCtrls()
        {
            pnlNode.SuspendLayout();
            this.SuspendLayout();

            // The split page reads the document's mesh sets in its constructor, so a document must
            // be reachable when this form loads.
            _splitPage = new NodeSplitPage(this);
            _coincidentPage = new NodeCoincidentPage(this);

 
            // The split page is sized 295x264 in its own designer code, the same size as pnlNode,
            // so at its default location it fills the panel.
            pnlNode.Controls.Add(_splitPage);
            pnlNode.Controls.Add(_coincidentPage);

            pnlNode.ResumeLayout(false);
            pnlNode.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

            // Setting Checked raises CheckedChanged but not Click, so rdoMethod_Click does not run
            // here.
            rdoSplit.Checked = true;
        }
        #endregion

        #region Method
        /// <summary>
        /// Returns false if neither method is checked.
        /// </summary>
        public override bool Dlg2Data()
        {
            // Only the checked method's page validates and applies its data; selections on the
            // other page are ignored.
            if (rdoSplit.Checked == true)
            {
                return _splitPage.Dlg2Data();
            }
            else if (rdoCoincident.Checked == true)
            {
                return _coincidentPage.Dlg2Data();
            }

            return false;
        }
        #endregion

        #region UI Control Event
        private void OnLoadForm(object sender, EventArgs e)
        {
            InitCtrls();

            // InitCtrls must run before Data2Dlg, because both page fields are null until
            // InitCtrls creates them.
            this.Data2Dlg();
        }

        /// <summary>
        /// The shown page is re-armed and the hidden one is reset with false, so only the visible
        /// page keeps an active selection button.
        /// </summary>
        private void rdoMethod_Click(object sender, EventArgs e)
        {
            // Both pages occupy the same panel, so each branch shows one page and hides the other.
            if (rdoSplit.Checked == true)
            {
                _splitPage.Show();
                _splitPage.Reset(true);                
                _coincidentPage.Hide();
                _coincidentPage.Reset(false);               
            }
            else if (rdoCoincident.Checked == true)
            {
                _coincidentPage.Show();
                _coincidentPage.Reset(true);                
                _splitPage.Hide();
                _splitPage.Reset(false);                
            }
        }

        private void BtnMeshSet_Click(object sender, EventArgs e)
        {
            MeshSet dlg = new MeshSet();
            dlg.SetInitPos(MLib.MFormBaseInitPos.CENTER);
            dlg.ShowDialog(this);
            dlg.Dispose();
        }


        /// <summary>
        /// The dialog closes only when the data was applied; on failure it stays open with the
        /// user's input.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (Dlg2Data())
            {
                DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Apply keeps the dialog open whatever the result.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            Dlg2Data();
        }

        /// <summary>
        /// Re-arms element picking on the visible page only and leaves the hidden page's state
        /// unchanged.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            if (rdoSplit.Checked == true)
            {
                _splitPage.Reset(true);
            }
            else if (rdoCoincident.Checked == true)
            {
                _coincidentPage.Reset(true);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // The designer code also gives btnClose a Cancel DialogResult; calling Close here
            // closes the form whether it was shown modally or not.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Help opens only with a connected document whose main form is a FormMainBase.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter dba = DBAdapter.GetDocPoint();
            if (dba.isConnectDB() == true)
            {
                FormMainBase fmb = dba.CtrlManager.FormMain;

                if (null != fmb)
                {
                    fmb.ExecuteOnlineHelp(sender, hlpevent);
                }
            }
        }
        #endregion  
    }
}
