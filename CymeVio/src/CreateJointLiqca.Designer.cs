namespace CymeVio
{
    partial class CreateJointLiqca
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateJointLiqca));
            this.grpMethod = new System.Windows.Forms.GroupBox();
            this.cmbMethod = new System.Windows.Forms.ComboBox();
            this.grpAttribute = new System.Windows.Forms.GroupBox();
            this.edtAttr = new GTS2D_adp.EditAttr();
            this.btnAttr = new System.Windows.Forms.Button();
            this.grpMeshSet = new System.Windows.Forms.GroupBox();
            this.btnMeshSet = new System.Windows.Forms.Button();
            this.chkAutoMPC = new System.Windows.Forms.CheckBox();
            this.chkMeshSet = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnSelectObjects = new GTS2D_adp.SelectButton();
            this.btnReset = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioNo = new System.Windows.Forms.RadioButton();
            this.radioRight = new System.Windows.Forms.RadioButton();
            this.radioLeft = new System.Windows.Forms.RadioButton();
            this.grpInstall = new System.Windows.Forms.GroupBox();
            this.rdoRight = new System.Windows.Forms.RadioButton();
            this.rdoLeft = new System.Windows.Forms.RadioButton();
            this.rdoBoth = new System.Windows.Forms.RadioButton();
            this.radioBoth = new System.Windows.Forms.RadioButton();
            this.cmbMeshSet = new GTS2D_adp.MeshSetComboBox(this.components);
            this.cmbAttr = new GTS2D_adp.ComboAttr(this.components);
            this.grpMethod.SuspendLayout();
            this.grpAttribute.SuspendLayout();
            this.grpMeshSet.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.grpInstall.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpMethod
            // 
            this.grpMethod.Controls.Add(this.cmbMethod);
            this.grpMethod.Location = new System.Drawing.Point(13, 12);
            this.grpMethod.Name = "grpMethod";
            this.grpMethod.Size = new System.Drawing.Size(289, 49);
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
            "보요소로 생성",
            "요소망세트(T/X-교차타입)로 생성"});
            this.cmbMethod.Location = new System.Drawing.Point(14, 20);
            this.cmbMethod.Name = "cmbMethod";
            this.cmbMethod.Size = new System.Drawing.Size(261, 20);
            this.cmbMethod.TabIndex = 0;
            this.cmbMethod.SelectedIndexChanged += new System.EventHandler(this.cmbMethod_SelectedIndexChanged);
            // 
            // grpAttribute
            // 
            this.grpAttribute.Controls.Add(this.cmbAttr);
            this.grpAttribute.Controls.Add(this.edtAttr);
            this.grpAttribute.Controls.Add(this.btnAttr);
            this.grpAttribute.Location = new System.Drawing.Point(12, 97);
            this.grpAttribute.Name = "grpAttribute";
            this.grpAttribute.Size = new System.Drawing.Size(290, 55);
            this.grpAttribute.TabIndex = 2;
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
            this.cmbAttr.Location = new System.Drawing.Point(54, 20);
            this.cmbAttr.Name = "cmbAttr";
            this.cmbAttr.Size = new System.Drawing.Size(178, 20);
            this.cmbAttr.TabIndex = 4;
            this.cmbAttr.ValueMember = "Key";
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
            this.grpMeshSet.Controls.Add(this.btnMeshSet);
            this.grpMeshSet.Controls.Add(this.cmbMeshSet);
            this.grpMeshSet.Controls.Add(this.chkAutoMPC);
            this.grpMeshSet.Controls.Add(this.chkMeshSet);
            this.grpMeshSet.Location = new System.Drawing.Point(13, 321);
            this.grpMeshSet.Name = "grpMeshSet";
            this.grpMeshSet.Size = new System.Drawing.Size(289, 105);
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
            // chkAutoMPC
            // 
            this.chkAutoMPC.Checked = true;
            this.chkAutoMPC.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAutoMPC.Location = new System.Drawing.Point(7, 48);
            this.chkAutoMPC.Name = "chkAutoMPC";
            this.chkAutoMPC.Size = new System.Drawing.Size(253, 23);
            this.chkAutoMPC.TabIndex = 2;
            this.chkAutoMPC.Text = "MPC 자동생성";
            this.chkAutoMPC.UseVisualStyleBackColor = true;
            // 
            // chkMeshSet
            // 
            this.chkMeshSet.Location = new System.Drawing.Point(7, 77);
            this.chkMeshSet.Name = "chkMeshSet";
            this.chkMeshSet.Size = new System.Drawing.Size(253, 23);
            this.chkMeshSet.TabIndex = 3;
            this.chkMeshSet.Text = "조인트요소의 요소망세트 별도추가";
            this.chkMeshSet.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(124, 435);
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
            this.btnClose.Location = new System.Drawing.Point(185, 435);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(55, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(246, 435);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(55, 23);
            this.btnApply.TabIndex = 7;
            this.btnApply.Text = "적용";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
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
            this.btnSelectObjects.SelectType = GTS2D_adp.SelectType.GEOMETRY;
            this.btnSelectObjects.Size = new System.Drawing.Size(290, 23);
            this.btnSelectObjects.TabIndex = 1;
            this.btnSelectObjects.TabStop = true;
            this.btnSelectObjects.Text = "IDS_ADP_SELECBTN_SELC_NAME_";
            this.btnSelectObjects.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelectObjects.UseVisualStyleBackColor = true;
            // 
            // btnReset
            // 
            this.btnReset.Image = global::CymeVio.Properties.Resources.reset_16;
            this.btnReset.Location = new System.Drawing.Point(14, 434);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(25, 23);
            this.btnReset.TabIndex = 4;
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioBoth);
            this.groupBox1.Controls.Add(this.radioNo);
            this.groupBox1.Controls.Add(this.radioRight);
            this.groupBox1.Controls.Add(this.radioLeft);
            this.groupBox1.Location = new System.Drawing.Point(14, 227);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(289, 81);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "수압을 참조하는 요소";
            // 
            // radioNo
            // 
            this.radioNo.AutoSize = true;
            this.radioNo.Location = new System.Drawing.Point(11, 49);
            this.radioNo.Name = "radioNo";
            this.radioNo.Size = new System.Drawing.Size(71, 16);
            this.radioNo.TabIndex = 2;
            this.radioNo.TabStop = true;
            this.radioNo.Text = "고려안함";
            this.radioNo.UseVisualStyleBackColor = true;
            // 
            // radioRight
            // 
            this.radioRight.AutoSize = true;
            this.radioRight.Location = new System.Drawing.Point(137, 25);
            this.radioRight.Name = "radioRight";
            this.radioRight.Size = new System.Drawing.Size(145, 16);
            this.radioRight.TabIndex = 1;
            this.radioRight.TabStop = true;
            this.radioRight.Text = "조인트의 오른쪽(아래)";
            this.radioRight.UseVisualStyleBackColor = true;
            // 
            // radioLeft
            // 
            this.radioLeft.AutoSize = true;
            this.radioLeft.Checked = true;
            this.radioLeft.Location = new System.Drawing.Point(11, 25);
            this.radioLeft.Name = "radioLeft";
            this.radioLeft.Size = new System.Drawing.Size(121, 16);
            this.radioLeft.TabIndex = 0;
            this.radioLeft.TabStop = true;
            this.radioLeft.Text = "조인트의 왼쪽(위)";
            this.radioLeft.UseVisualStyleBackColor = true;
            // 
            // grpInstall
            // 
            this.grpInstall.Controls.Add(this.rdoRight);
            this.grpInstall.Controls.Add(this.rdoLeft);
            this.grpInstall.Controls.Add(this.rdoBoth);
            this.grpInstall.Location = new System.Drawing.Point(13, 160);
            this.grpInstall.Name = "grpInstall";
            this.grpInstall.Size = new System.Drawing.Size(289, 56);
            this.grpInstall.TabIndex = 9;
            this.grpInstall.TabStop = false;
            this.grpInstall.Text = "조인트 설치 방향";
            // 
            // rdoRight
            // 
            this.rdoRight.AutoSize = true;
            this.rdoRight.Location = new System.Drawing.Point(204, 25);
            this.rdoRight.Name = "rdoRight";
            this.rdoRight.Size = new System.Drawing.Size(59, 16);
            this.rdoRight.TabIndex = 2;
            this.rdoRight.TabStop = true;
            this.rdoRight.Text = "오른쪽";
            this.rdoRight.UseVisualStyleBackColor = true;
            this.rdoRight.CheckedChanged += new System.EventHandler(this.OnChangeDirect);
            // 
            // rdoLeft
            // 
            this.rdoLeft.AutoSize = true;
            this.rdoLeft.Location = new System.Drawing.Point(111, 25);
            this.rdoLeft.Name = "rdoLeft";
            this.rdoLeft.Size = new System.Drawing.Size(47, 16);
            this.rdoLeft.TabIndex = 1;
            this.rdoLeft.TabStop = true;
            this.rdoLeft.Text = "왼쪽";
            this.rdoLeft.UseVisualStyleBackColor = true;
            this.rdoLeft.CheckedChanged += new System.EventHandler(this.OnChangeDirect);
            // 
            // rdoBoth
            // 
            this.rdoBoth.AutoSize = true;
            this.rdoBoth.Checked = true;
            this.rdoBoth.Location = new System.Drawing.Point(11, 25);
            this.rdoBoth.Name = "rdoBoth";
            this.rdoBoth.Size = new System.Drawing.Size(47, 16);
            this.rdoBoth.TabIndex = 0;
            this.rdoBoth.TabStop = true;
            this.rdoBoth.Text = "양쪽";
            this.rdoBoth.UseVisualStyleBackColor = true;
            this.rdoBoth.CheckedChanged += new System.EventHandler(this.OnChangeDirect);
            // 
            // radioBoth
            // 
            this.radioBoth.AutoSize = true;
            this.radioBoth.Location = new System.Drawing.Point(137, 49);
            this.radioBoth.Name = "radioBoth";
            this.radioBoth.Size = new System.Drawing.Size(71, 16);
            this.radioBoth.TabIndex = 3;
            this.radioBoth.TabStop = true;
            this.radioBoth.Text = "양쪽고려";
            this.radioBoth.UseVisualStyleBackColor = true;
            // 
            // CreateJointLiqca
            // 
            this.AcceptButton = this.btnApply;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(314, 478);
            this.Controls.Add(this.grpInstall);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnSelectObjects);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.grpMeshSet);
            this.Controls.Add(this.grpAttribute);
            this.Controls.Add(this.grpMethod);
            this.Name = "CreateJointLiqca";
            this.Text = "조인트요소 생성";
            this.Load += new System.EventHandler(this.CreateJoint_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.grpMethod.ResumeLayout(false);
            this.grpAttribute.ResumeLayout(false);
            this.grpAttribute.PerformLayout();
            this.grpMeshSet.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grpInstall.ResumeLayout(false);
            this.grpInstall.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox grpMethod;
        private System.Windows.Forms.ComboBox cmbMethod;
        private System.Windows.Forms.GroupBox grpAttribute;
        private System.Windows.Forms.GroupBox grpMeshSet;
        private System.Windows.Forms.CheckBox chkMeshSet;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnAttr;
        private System.Windows.Forms.CheckBox chkAutoMPC;
        private GTS2D_adp.ComboAttr cmbAttr;
        private GTS2D_adp.EditAttr edtAttr;
        private GTS2D_adp.SelectButton btnSelectObjects;
        private System.Windows.Forms.Button btnMeshSet;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioRight;
        private System.Windows.Forms.RadioButton radioLeft;
        private System.Windows.Forms.GroupBox grpInstall;
        private System.Windows.Forms.RadioButton rdoBoth;
        private System.Windows.Forms.RadioButton rdoRight;
        private System.Windows.Forms.RadioButton rdoLeft;
        private System.Windows.Forms.RadioButton radioNo;
        private System.Windows.Forms.RadioButton radioBoth;
        private GTS2D_adp.MeshSetComboBox cmbMeshSet;
    }
}
