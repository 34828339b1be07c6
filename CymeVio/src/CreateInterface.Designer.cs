namespace CymeVio {
    partial class CreateInterface {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateInterface));
            this.grpMethod = new System.Windows.Forms.GroupBox();
            this.cmbMethod = new System.Windows.Forms.ComboBox();
            this.grpAttribute = new System.Windows.Forms.GroupBox();
            this.btnAttr = new System.Windows.Forms.Button();
            this.cmbAttr = new GTS2D_adp.ComboAttr(this.components);
            this.edtAttr = new GTS2D_adp.EditAttr();
            this.btnSelectObjects = new GTS2D_adp.SelectButton();
            this.cmbMeshSet = new GTS2D_adp.MeshSetComboBox(this.components);
            this.btnDefineWizardData = new System.Windows.Forms.Button();
            this.rdoManualInput = new System.Windows.Forms.RadioButton();
            this.rdoAttributeWizard = new System.Windows.Forms.RadioButton();
            this.grpMeshSet = new System.Windows.Forms.GroupBox();
            this.btnMeshSet = new System.Windows.Forms.Button();
            this.chkGenerate = new System.Windows.Forms.CheckBox();
            this.chkMeshSet = new System.Windows.Forms.CheckBox();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.chkEndLink = new System.Windows.Forms.CheckBox();
            this.grpMethod.SuspendLayout();
            this.grpAttribute.SuspendLayout();
            this.grpMeshSet.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpMethod
            // 
            this.grpMethod.Controls.Add(this.cmbMethod);
            this.grpMethod.Location = new System.Drawing.Point(13, 12);
            this.grpMethod.Name = "grpMethod";
            this.grpMethod.Size = new System.Drawing.Size(267, 49);
            this.grpMethod.TabIndex = 0;
            this.grpMethod.TabStop = false;
            this.grpMethod.Text = "방법";
            // 
            // cmbMethod
            // 
            this.cmbMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMethod.FormattingEnabled = true;
            this.cmbMethod.Items.AddRange(new object[] {
            "요소경계로 생성(요소망)",
            "요소경계로 생성(2D 요소)",
            "절점선택으로 생성",
            "트러스/보요소로 생성",
            "요소망세트(T/X-교차타입)로 생성"});
            this.cmbMethod.Location = new System.Drawing.Point(7, 21);
            this.cmbMethod.Name = "cmbMethod";
            this.cmbMethod.Size = new System.Drawing.Size(254, 20);
            this.cmbMethod.TabIndex = 0;
            this.cmbMethod.SelectedIndexChanged += new System.EventHandler(this.cmbMethod_SelectedIndexChanged);
            // 
            // grpAttribute
            // 
            this.grpAttribute.Controls.Add(this.btnAttr);
            this.grpAttribute.Controls.Add(this.cmbAttr);
            this.grpAttribute.Controls.Add(this.edtAttr);
            this.grpAttribute.Controls.Add(this.btnDefineWizardData);
            this.grpAttribute.Controls.Add(this.rdoManualInput);
            this.grpAttribute.Controls.Add(this.rdoAttributeWizard);
            this.grpAttribute.Location = new System.Drawing.Point(12, 97);
            this.grpAttribute.Name = "grpAttribute";
            this.grpAttribute.Size = new System.Drawing.Size(268, 76);
            this.grpAttribute.TabIndex = 2;
            this.grpAttribute.TabStop = false;
            this.grpAttribute.Text = "구조특성";
            // 
            // btnAttr
            // 
            this.btnAttr.Image = global::CymeVio.Properties.Resources.Attribute_16;
            this.btnAttr.Location = new System.Drawing.Point(238, 43);
            this.btnAttr.Name = "btnAttr";
            this.btnAttr.Size = new System.Drawing.Size(23, 23);
            this.btnAttr.TabIndex = 5;
            this.btnAttr.UseVisualStyleBackColor = true;
            this.btnAttr.Click += new System.EventHandler(this.btnAttribute_Click);
            // 
            // cmbAttr
            // 
            this.cmbAttr.DisplayMember = "strValue";
            this.cmbAttr.DropDownHeight = 200;
            this.cmbAttr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAttr.FormattingEnabled = true;
            this.cmbAttr.IntegralHeight = false;
            this.cmbAttr.Location = new System.Drawing.Point(51, 44);
            this.cmbAttr.Name = "cmbAttr";
            this.cmbAttr.Size = new System.Drawing.Size(180, 20);
            this.cmbAttr.TabIndex = 4;
            this.cmbAttr.ValueMember = "Key";
            // 
            // edtAttr
            // 
            this.edtAttr.Location = new System.Drawing.Point(8, 44);
            this.edtAttr.Multiline = true;
            this.edtAttr.Name = "edtAttr";
            this.edtAttr.Size = new System.Drawing.Size(40, 20);
            this.edtAttr.TabIndex = 3;
            this.edtAttr.Text = "0";
            this.edtAttr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnDefineWizardData
            // 
            this.btnDefineWizardData.Location = new System.Drawing.Point(8, 43);
            this.btnDefineWizardData.Name = "btnDefineWizardData";
            this.btnDefineWizardData.Size = new System.Drawing.Size(254, 23);
            this.btnDefineWizardData.TabIndex = 2;
            this.btnDefineWizardData.Text = "위저드 정의";
            this.btnDefineWizardData.UseVisualStyleBackColor = true;
            this.btnDefineWizardData.Click += new System.EventHandler(this.btnDefineWizardData_Click);
            // 
            // rdoManualInput
            // 
            this.rdoManualInput.AutoSize = true;
            this.rdoManualInput.Location = new System.Drawing.Point(135, 21);
            this.rdoManualInput.Name = "rdoManualInput";
            this.rdoManualInput.Size = new System.Drawing.Size(71, 16);
            this.rdoManualInput.TabIndex = 1;
            this.rdoManualInput.Text = "속성정의";
            this.rdoManualInput.UseVisualStyleBackColor = true;
            this.rdoManualInput.CheckedChanged += new System.EventHandler(this.rdoAttribute_CheckedChanged);
            // 
            // rdoAttributeWizard
            // 
            this.rdoAttributeWizard.AutoSize = true;
            this.rdoAttributeWizard.Checked = true;
            this.rdoAttributeWizard.Location = new System.Drawing.Point(8, 21);
            this.rdoAttributeWizard.Name = "rdoAttributeWizard";
            this.rdoAttributeWizard.Size = new System.Drawing.Size(87, 16);
            this.rdoAttributeWizard.TabIndex = 0;
            this.rdoAttributeWizard.TabStop = true;
            this.rdoAttributeWizard.Text = "속성 위저드";
            this.rdoAttributeWizard.UseVisualStyleBackColor = true;
            this.rdoAttributeWizard.CheckedChanged += new System.EventHandler(this.rdoAttribute_CheckedChanged);
            // 
            // grpMeshSet
            // 
            this.grpMeshSet.Controls.Add(this.cmbMeshSet);
            this.grpMeshSet.Controls.Add(this.btnMeshSet);
            this.grpMeshSet.Controls.Add(this.chkEndLink);
            this.grpMeshSet.Controls.Add(this.chkGenerate);
            this.grpMeshSet.Controls.Add(this.chkMeshSet);
            this.grpMeshSet.Location = new System.Drawing.Point(13, 179);
            this.grpMeshSet.Name = "grpMeshSet";
            this.grpMeshSet.Size = new System.Drawing.Size(267, 132);
            this.grpMeshSet.TabIndex = 3;
            this.grpMeshSet.TabStop = false;
            this.grpMeshSet.Text = "요소망세트";
            // 
            // btnMeshSet
            // 
            this.btnMeshSet.Image = global::CymeVio.Properties.Resources.mesh_16;
            this.btnMeshSet.Location = new System.Drawing.Point(237, 21);
            this.btnMeshSet.Name = "btnMeshSet";
            this.btnMeshSet.Size = new System.Drawing.Size(23, 23);
            this.btnMeshSet.TabIndex = 1;
            this.btnMeshSet.UseVisualStyleBackColor = true;
            this.btnMeshSet.Click += new System.EventHandler(this.OnClickBtnMeshSet);
            // 
            // chkGenerate
            // 
            this.chkGenerate.Checked = true;
            this.chkGenerate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGenerate.Location = new System.Drawing.Point(7, 48);
            this.chkGenerate.Name = "chkGenerate";
            this.chkGenerate.Size = new System.Drawing.Size(253, 23);
            this.chkGenerate.TabIndex = 2;
            this.chkGenerate.Text = "강체링크요소 자동생성";
            this.chkGenerate.UseVisualStyleBackColor = true;
            this.chkGenerate.Click += new System.EventHandler(this.OnCheckedGenLink);
            // 
            // chkMeshSet
            // 
            this.chkMeshSet.Location = new System.Drawing.Point(6, 106);
            this.chkMeshSet.Name = "chkMeshSet";
            this.chkMeshSet.Size = new System.Drawing.Size(253, 23);
            this.chkMeshSet.TabIndex = 3;
            this.chkMeshSet.Text = "경계면요소의 요소망세트 별도추가";
            this.chkMeshSet.UseVisualStyleBackColor = true;
            // 
            // btnReset
            // 
            this.btnReset.Image = global::CymeVio.Properties.Resources.reset_16;
            this.btnReset.Location = new System.Drawing.Point(13, 326);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(25, 23);
            this.btnReset.TabIndex = 4;
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(103, 327);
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
            this.btnClose.Location = new System.Drawing.Point(164, 327);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(55, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(225, 327);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(55, 23);
            this.btnApply.TabIndex = 7;
            this.btnApply.Text = "적용";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // chkEndLink
            // 
            this.chkEndLink.Location = new System.Drawing.Point(6, 77);
            this.chkEndLink.Name = "chkEndLink";
            this.chkEndLink.Size = new System.Drawing.Size(253, 23);
            this.chkEndLink.TabIndex = 2;
            this.chkEndLink.Text = "끝단링크 생성";
            this.chkEndLink.UseVisualStyleBackColor = true;
            // 
            // btnSelectObjects
            // 
            this.btnSelectObjects.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSelectObjects.Checked = true;
            this.btnSelectObjects.GroupControl = null;
            this.btnSelectObjects.GroupMode = true;
            this.btnSelectObjects.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectObjects.Image")));
            this.btnSelectObjects.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectObjects.InActiveForm = true;
            this.btnSelectObjects.Location = new System.Drawing.Point(12, 67);
            this.btnSelectObjects.MultiSelectionMode = true;
            this.btnSelectObjects.Name = "btnSelectObjects";
            this.btnSelectObjects.OrgText = "";
            this.btnSelectObjects.SelectMode = true;
            this.btnSelectObjects.SelectType = GTS2D_adp.SelectType.EDS_SOT_ALL;
            this.btnSelectObjects.Size = new System.Drawing.Size(268, 23);
            this.btnSelectObjects.TabIndex = 1;
            this.btnSelectObjects.TabStop = true;
            this.btnSelectObjects.Text = "Select Shape(s)";
            this.btnSelectObjects.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelectObjects.UseVisualStyleBackColor = true;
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
            // CreateInterface
            // 
            this.AcceptButton = this.btnApply;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(292, 362);
            this.Controls.Add(this.btnSelectObjects);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.grpMeshSet);
            this.Controls.Add(this.grpAttribute);
            this.Controls.Add(this.grpMethod);
            this.Name = "CreateInterface";
            this.Text = "경계면요소 생성";
            this.Load += new System.EventHandler(this.CreateInterface_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.grpMethod.ResumeLayout(false);
            this.grpAttribute.ResumeLayout(false);
            this.grpAttribute.PerformLayout();
            this.grpMeshSet.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpMethod;
        private System.Windows.Forms.ComboBox cmbMethod;
        private System.Windows.Forms.GroupBox grpAttribute;
        private System.Windows.Forms.Button btnDefineWizardData;
        private System.Windows.Forms.RadioButton rdoManualInput;
        private System.Windows.Forms.RadioButton rdoAttributeWizard;
        private System.Windows.Forms.GroupBox grpMeshSet;
        private System.Windows.Forms.CheckBox chkMeshSet;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnAttr;
        private System.Windows.Forms.CheckBox chkGenerate;
        private GTS2D_adp.ComboAttr cmbAttr;
        private GTS2D_adp.EditAttr edtAttr;
        private GTS2D_adp.SelectButton btnSelectObjects;
        private System.Windows.Forms.Button btnMeshSet;
        private GTS2D_adp.MeshSetComboBox cmbMeshSet;
        private System.Windows.Forms.CheckBox chkEndLink;
    }
}
