/*
 * A Windows Forms page that gathers picked nodes, a tolerance, a link-type structural property and
 * a mesh-set name, and hands them to the mesh adapter to create links between coincident nodes.
 * The constructor builds the controls, applies localized captions and fills the mesh-set combo
 * from the document database. The Load handler then links the property edit box and combo, limits
 * the combo to link properties, and sets the node-selection and tolerance defaults. Dlg2Data runs
 * the command and, on success, calls Reset. While the window handle exists, the language observer
 * reapplies the captions.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using GTS2D_adp;
using gdbAdapter;
using MLib;
using CymeVio.Properties;

namespace CymeVio
{
    public class NodeCoincidentPage : UserControl, ObserverLanguage
    {
        /// <summary>
        /// Owner form for the structural-property command that BtnAttr_Click opens.
        /// </summary>
        private readonly Form _parentForm;

        private System.ComponentModel.IContainer components;
        private SelectButton btnSelect;
        private GroupBox grpAttribute;
        private ComboAttr cmbAttr;
        private EditAttr edtAttr;
        private Button btnAttr;
        private Label lblType;
        private Label lblTolerance;
        private UnitText txtTolerance;
        private GroupBox grpMeshSet;
        private Button btnMeshSet;
        private MeshSetComboBox cmbMeshSet;
        private GroupBox grpSelect;

        public NodeCoincidentPage(Form parentForm)
        {
            InitializeComponent(); 

            // Captions need the controls created by InitializeComponent.
            ApplyLanguage();

            _parentForm = parentForm;
            UpdateCmbMeshset();

            // With no mesh sets, the text stays as it is and that value is passed as the mesh-set
            // name.
            if (cmbMeshSet.Items.Count > 0)
            {
                cmbMeshSet.Text = cmbMeshSet.Items[0].ToString();
            }
        }
        private void ApplyLanguage()
        {
            grpSelect.Text = TM._LS("IDS_CMD_GRP_OBJECT");
            lblTolerance.Text = TM._LS("IDS_TOLERANCE");
            grpMeshSet.Text = TM._LS("IDS_MESH_SET");

            btnSelect.Text = TM._LS("IDS_CMD_NODECON_LINK_SEL");
            lblType.Text = TM._LS("IDS_CMD_NODECON_RLINK");
            grpAttribute.Text = TM._LS("IDS_SPRO");
        }


        /// <summary>
        /// Returns true only when the coincident-link command ran and succeeded; a missing database
        /// connection fails with no message.
        /// </summary>
        public bool Dlg2Data()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB())
            {
                return false;
            }

            // Options record for the link command: bGenRLink is always set, and the other fields
            // are copied from the controls below.
            T_ELEMCON_OPT p = new T_ELEMCON_OPT();


            p.bGenRLink = true;

            p.aNodeK = btnSelect.GetSelectedKeyList();
            // Running with no nodes picked is refused with a message before any command is built.
            if (p.aNodeK.Count == 0)
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_OBJ"), DBAdapter.GetProductName());
                return false;
            }

            p.dTolerance = txtTolerance.GetValue();
            // Whatever key the combo holds at this moment; OnLoadForm limited the combo to LINK
            // properties.
            p.SproK = cmbAttr.GetCurSelKey();
            // Text is used rather than a selected key, so a typed name is passed unchanged.
            p.strMset = cmbMeshSet.Text;

            if (db.meshAdapter.ExecuteCoincidentLink(p))
            {
                // Inputs are cleared only after the link command succeeds, so a failed run keeps
                // the selection and tolerance for another try.
                Reset(true);
                return true;
            }

            return false;
        }

        /// <summary>
        /// bCheckedSelBtn chooses whether node picking stays active afterwards; Dlg2Data passes
        /// true.
        /// </summary>
        public void Reset(bool bCheckedSelBtn)
        {
            btnSelect.DeselectSelectedKeys();
            // Keep this default equal to the one set in OnLoadForm.
            txtTolerance.SetValue(1.0E-05);
            btnSelect.Checked = bCheckedSelBtn;
        }

        private void UpdateCmbMeshset()
        {
            // Clearing first keeps repeated calls from adding duplicate names.
            cmbMeshSet.Items.Clear();

            DBAdapter db = DBAdapter.GetDocPoint();

            uint[] iMeshKeys;
            int count = db.meshAdapter.GetMeshKeyList(out iMeshKeys);

            // Bounded by the returned count, not the array length.
            for (int i = 0; i < count; ++i)
            {
                T_MESH_CS es = new T_MESH_CS();
                // GetMesh fills es in place, and only its name is kept for the list.
                db.meshAdapter.GetMesh(iMeshKeys[i], es);
                cmbMeshSet.Items.Add(es.strName);
            }
        }

        protected override void OnHandleCreated(System.EventArgs e) //오버라이드
        {
            // Registered only while a window handle exists, and detached again in
            // OnHandleDestroyed, so language changes reach only live pages and call LangUpdate to
            // reapply the captions.
            TM.INSTANCE.LangAttach(this);
            base.OnHandleCreated(e);
        }

        protected override void OnHandleDestroyed(System.EventArgs e) //오버라이드
        {
            TM.INSTANCE.LangDetach(this);
            base.OnHandleDestroyed(e);
        }

        private void OnLoadForm(object sender, EventArgs e)
        {
            cmbMeshSet.Initialize();

            // Edit box and combo are linked both ways so either one can drive the selected link
            // property.
            edtAttr.SetCombo(cmbAttr);
            cmbAttr.SetEdit(edtAttr);

            List<D_SPRO_TYPE> aType = new List<D_SPRO_TYPE>();
            aType.Add(D_SPRO_TYPE.LINK);
            // Uses the same D_SPRO_TYPE.LINK filter that BtnAttr_Click passes to the property
            // editor, so properties made there fit this combo.
            cmbAttr.ChangeSproType(aType);

            btnSelect.SelectType = SelectType.NODE;
            btnSelect.Checked = true;

            txtTolerance.SetUnitType(D_UNITSYS._LENGTH);
            txtTolerance.TransValue = false;
            txtTolerance.SetValue(1.0E-05);
        }

        private void BtnAttr_Click(object sender, EventArgs e)
        {
            // Opens the structural-property command centred over _parentForm and limited to LINK
            // properties.
            CommandHandler.OnPrivateCommand(_parentForm, "STRUCTURALPROPERTY", MFormBaseInitPos.CENTER, null, D_SPRO_TYPE.LINK);
        }

        private void BtnMeshSet_Click(object sender, EventArgs e)
        {
            // Modal dialog, disposed by using; this handler does not refill the mesh-set combo
            // afterwards.
            using (MeshSet mdlg = new MeshSet())
            {
                mdlg.SetInitPos(MFormBaseInitPos.CENTER, 0, 0, false);
                mdlg.ShowDialog(this);
            }
        }

        /// <summary>
        /// Explicit interface implementation, so it is reached only through ObserverLanguage, which
        /// is the reference registered in OnHandleCreated.
        /// </summary>
        void ObserverLanguage.LangUpdate()
        {
            ApplyLanguage();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer captions and the tolerance text are placeholders: ApplyLanguage replaces the
        /// captions in the constructor, and OnLoadForm resets the tolerance and sets TransValue to
        /// false.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NodeCoincidentPage));
            this.components = new System.ComponentModel.Container();
            this.btnSelect = new SelectButton();
            this.grpAttribute = new GroupBox();
            this.cmbAttr = new ComboAttr(this.components);
            this.edtAttr = new EditAttr();
            this.btnAttr = new Button();
            this.lblType = new Label();
            this.lblTolerance = new Label();
            this.txtTolerance = new UnitText(this.components);
            this.grpMeshSet = new GroupBox();
            this.btnMeshSet = new Button();
            this.cmbMeshSet = new MeshSetComboBox(this.components);
            this.grpSelect = new GroupBox();
            this.grpAttribute.SuspendLayout();
            this.grpMeshSet.SuspendLayout();
            this.grpSelect.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSelect
            // 
            this.btnSelect.Appearance = Appearance.Button;
            this.btnSelect.Checked = true;
            this.btnSelect.GroupControl = null;
            this.btnSelect.GroupMode = true;
            this.btnSelect.Image = (System.Drawing.Image)resources.GetObject("btnSelect.Image");
            this.btnSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelect.InActiveForm = true;
            this.btnSelect.Location = new System.Drawing.Point(6, 19);
            this.btnSelect.MultiSelectionMode = true;
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.OrgText = "";
            this.btnSelect.SelectMode = true;
            this.btnSelect.SelectType = SelectType.NODE;
            this.btnSelect.Size = new System.Drawing.Size(283, 26);
            this.btnSelect.TabIndex = 0;
            this.btnSelect.TabStop = true;
            this.btnSelect.Text = "IDS_ADP_SELECBTN_SELC_NAME_";
            this.btnSelect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelect.UseVisualStyleBackColor = true;
            // 
            // grpAttribute
            // 
            this.grpAttribute.Controls.Add(this.cmbAttr);
            this.grpAttribute.Controls.Add(this.edtAttr);
            this.grpAttribute.Controls.Add(this.btnAttr);
            this.grpAttribute.Location = new System.Drawing.Point(0, 111);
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
            this.cmbAttr.DropDownStyle = ComboBoxStyle.DropDownList;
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
            this.edtAttr.TextAlign = HorizontalAlignment.Right;
            // 
            // btnAttr
            // 
            this.btnAttr.Image = Resources.Attribute_16;
            this.btnAttr.Location = new System.Drawing.Point(266, 15);
            this.btnAttr.Name = "btnAttr";
            this.btnAttr.Size = new System.Drawing.Size(23, 23);
            this.btnAttr.TabIndex = 5;
            this.btnAttr.UseVisualStyleBackColor = true;
            this.btnAttr.Click += new System.EventHandler(this.BtnAttr_Click);
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(-2, 89);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(113, 12);
            this.lblType.TabIndex = 4;
            this.lblType.Text = "연결타입 : 강체링크";
            // 
            // lblTolerance
            // 
            this.lblTolerance.AutoSize = true;
            this.lblTolerance.Location = new System.Drawing.Point(5, 56);
            this.lblTolerance.Name = "lblTolerance";
            this.lblTolerance.Size = new System.Drawing.Size(62, 12);
            this.lblTolerance.TabIndex = 5;
            this.lblTolerance.Text = "Tolerance";
            // 
            // txtTolerance
            // 
            this.txtTolerance.Location = new System.Drawing.Point(112, 51);
            this.txtTolerance.Name = "txtTolerance";
            this.txtTolerance.Size = new System.Drawing.Size(177, 21);
            this.txtTolerance.TabIndex = 2;
            this.txtTolerance.Text = "1e-005";
            this.txtTolerance.TextAlign = HorizontalAlignment.Right;
            this.txtTolerance.TransValue = true;
            this.txtTolerance.UnitType = 0;
            this.txtTolerance.UnitValue = 0D;
            this.txtTolerance.valueTypeDouble = true;
            // 
            // grpMeshSet
            // 
            this.grpMeshSet.Controls.Add(this.btnMeshSet);
            this.grpMeshSet.Controls.Add(this.cmbMeshSet);
            this.grpMeshSet.Location = new System.Drawing.Point(0, 163);
            this.grpMeshSet.Name = "grpMeshSet";
            this.grpMeshSet.Size = new System.Drawing.Size(295, 46);
            this.grpMeshSet.TabIndex = 6;
            this.grpMeshSet.TabStop = false;
            this.grpMeshSet.Text = "요소망세트";
            // 
            // btnMeshSet
            // 
            this.btnMeshSet.Image = Resources.mesh_16;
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
            this.grpSelect.Controls.Add(this.btnSelect);
            this.grpSelect.Controls.Add(this.lblTolerance);
            this.grpSelect.Controls.Add(this.txtTolerance);
            this.grpSelect.Location = new System.Drawing.Point(0, 0);
            this.grpSelect.Name = "grpSelect";
            this.grpSelect.Size = new System.Drawing.Size(295, 81);
            this.grpSelect.TabIndex = 7;
            this.grpSelect.TabStop = false;
            this.grpSelect.Text = "객체선택";
            // 
            // NodeCoincidentPage
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.grpSelect);
            this.Controls.Add(this.grpMeshSet);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.grpAttribute);
            this.Name = "NodeCoincidentPage";
            this.Size = new System.Drawing.Size(295, 264);
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.grpAttribute.ResumeLayout(false);
            this.grpAttribute.PerformLayout();
            this.grpMeshSet.ResumeLayout(false);
            this.grpSelect.ResumeLayout(false);
            this.grpSelect.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
