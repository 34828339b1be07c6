namespace CymeVio {
    partial class GridMesh {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 폼 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GridMesh));
            this.grpMeshSize = new System.Windows.Forms.GroupBox();
            this.rdoDivision = new System.Windows.Forms.RadioButton();
            this.rdoElementSize = new System.Windows.Forms.RadioButton();
            this.btnPreview = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.chkAllowTrapezoid = new System.Windows.Forms.CheckBox();
            this.grpAttribute = new System.Windows.Forms.GroupBox();
            this.btnAttribute = new System.Windows.Forms.Button();
            this.grpMeshSet = new System.Windows.Forms.GroupBox();
            this.chkAddNewMeshset = new System.Windows.Forms.CheckBox();
            this.cmbMeshSet = new System.Windows.Forms.ComboBox();
            this.frmObject = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rdoSurface = new System.Windows.Forms.RadioButton();
            this.rdoArea = new System.Windows.Forms.RadioButton();
            this.chkGenerate = new System.Windows.Forms.CheckBox();
            this.chkUseAssigned = new System.Windows.Forms.CheckBox();
            this.grpMeshSize.SuspendLayout();
            this.grpAttribute.SuspendLayout();
            this.grpMeshSet.SuspendLayout();
            this.frmObject.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpMeshSize
            // 
            this.grpMeshSize.Controls.Add(this.rdoDivision);
            this.grpMeshSize.Controls.Add(this.rdoElementSize);
            this.grpMeshSize.Location = new System.Drawing.Point(12, 127);
            this.grpMeshSize.Name = "grpMeshSize";
            this.grpMeshSize.Size = new System.Drawing.Size(267, 75);
            this.grpMeshSize.TabIndex = 1;
            this.grpMeshSize.TabStop = false;
            this.grpMeshSize.Text = "요소망 크기";
            // 
            // rdoDivision
            // 
            this.rdoDivision.AutoSize = true;
            this.rdoDivision.Location = new System.Drawing.Point(131, 21);
            this.rdoDivision.Name = "rdoDivision";
            this.rdoDivision.Size = new System.Drawing.Size(71, 16);
            this.rdoDivision.TabIndex = 1;
            this.rdoDivision.Text = "분할개수";
            this.rdoDivision.UseVisualStyleBackColor = true;
            this.rdoDivision.CheckedChanged += new System.EventHandler(this.rdoMSize_CheckedChanged);
            // 
            // rdoElementSize
            // 
            this.rdoElementSize.AutoSize = true;
            this.rdoElementSize.Location = new System.Drawing.Point(10, 21);
            this.rdoElementSize.Name = "rdoElementSize";
            this.rdoElementSize.Size = new System.Drawing.Size(71, 16);
            this.rdoElementSize.TabIndex = 0;
            this.rdoElementSize.Text = "요소크기";
            this.rdoElementSize.UseVisualStyleBackColor = true;
            this.rdoElementSize.CheckedChanged += new System.EventHandler(this.rdoMSize_CheckedChanged);
            // 
            // btnPreview
            // 
            this.btnPreview.Image = global::CymeVio.Properties.Resources.preview_16;
            this.btnPreview.Location = new System.Drawing.Point(7, 424);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(25, 23);
            this.btnPreview.TabIndex = 5;
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(103, 424);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(55, 23);
            this.btnOk.TabIndex = 6;
            this.btnOk.Text = "확인";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(164, 424);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(55, 23);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(225, 424);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(55, 23);
            this.btnApply.TabIndex = 8;
            this.btnApply.Text = "적용";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // chkAllowTrapezoid
            // 
            this.chkAllowTrapezoid.AutoSize = true;
            this.chkAllowTrapezoid.Checked = true;
            this.chkAllowTrapezoid.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAllowTrapezoid.Location = new System.Drawing.Point(12, 349);
            this.chkAllowTrapezoid.Name = "chkAllowTrapezoid";
            this.chkAllowTrapezoid.Size = new System.Drawing.Size(128, 16);
            this.chkAllowTrapezoid.TabIndex = 4;
            this.chkAllowTrapezoid.Text = "사다리꼴 형상 허용";
            this.chkAllowTrapezoid.UseVisualStyleBackColor = true;
            // 
            // grpAttribute
            // 
            this.grpAttribute.Controls.Add(this.btnAttribute);
            this.grpAttribute.Location = new System.Drawing.Point(12, 208);
            this.grpAttribute.Name = "grpAttribute";
            this.grpAttribute.Size = new System.Drawing.Size(267, 50);
            this.grpAttribute.TabIndex = 2;
            this.grpAttribute.TabStop = false;
            this.grpAttribute.Text = "지반물성";
            // 
            // btnAttribute
            // 
            this.btnAttribute.Image = global::CymeVio.Properties.Resources.Attribute_16;
            this.btnAttribute.Location = new System.Drawing.Point(237, 19);
            this.btnAttribute.Name = "btnAttribute";
            this.btnAttribute.Size = new System.Drawing.Size(25, 23);
            this.btnAttribute.TabIndex = 2;
            this.btnAttribute.UseVisualStyleBackColor = true;
            this.btnAttribute.Click += new System.EventHandler(this.btnAttribute_Click);
            // 
            // grpMeshSet
            // 
            this.grpMeshSet.Controls.Add(this.chkAddNewMeshset);
            this.grpMeshSet.Controls.Add(this.cmbMeshSet);
            this.grpMeshSet.Location = new System.Drawing.Point(12, 264);
            this.grpMeshSet.Name = "grpMeshSet";
            this.grpMeshSet.Size = new System.Drawing.Size(267, 79);
            this.grpMeshSet.TabIndex = 3;
            this.grpMeshSet.TabStop = false;
            this.grpMeshSet.Text = "요소망세트";
            // 
            // chkAddNewMeshset
            // 
            this.chkAddNewMeshset.Location = new System.Drawing.Point(7, 45);
            this.chkAddNewMeshset.Name = "chkAddNewMeshset";
            this.chkAddNewMeshset.Size = new System.Drawing.Size(233, 32);
            this.chkAddNewMeshset.TabIndex = 6;
            this.chkAddNewMeshset.Text = "같은 이름 존재시 새로운 요소망 생성";
            this.chkAddNewMeshset.UseVisualStyleBackColor = true;
            // 
            // cmbMeshSet
            // 
            this.cmbMeshSet.Location = new System.Drawing.Point(7, 20);
            this.cmbMeshSet.Name = "cmbMeshSet";
            this.cmbMeshSet.Size = new System.Drawing.Size(254, 20);
            this.cmbMeshSet.TabIndex = 0;
            this.cmbMeshSet.DropDown += new System.EventHandler(this.cmbMeshSet_DropDown);
            // 
            // frmObject
            // 
            this.frmObject.Controls.Add(this.panel1);
            this.frmObject.Location = new System.Drawing.Point(12, 12);
            this.frmObject.Name = "frmObject";
            this.frmObject.Size = new System.Drawing.Size(268, 109);
            this.frmObject.TabIndex = 0;
            this.frmObject.TabStop = false;
            this.frmObject.Text = "객체선택";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rdoSurface);
            this.panel1.Controls.Add(this.rdoArea);
            this.panel1.Location = new System.Drawing.Point(7, 13);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(254, 28);
            this.panel1.TabIndex = 0;
            // 
            // rdoSurface
            // 
            this.rdoSurface.AutoSize = true;
            this.rdoSurface.Checked = true;
            this.rdoSurface.Location = new System.Drawing.Point(24, 6);
            this.rdoSurface.Name = "rdoSurface";
            this.rdoSurface.Size = new System.Drawing.Size(35, 16);
            this.rdoSurface.TabIndex = 0;
            this.rdoSurface.TabStop = true;
            this.rdoSurface.Text = "면";
            this.rdoSurface.UseVisualStyleBackColor = true;
            this.rdoSurface.Click += new System.EventHandler(this.OnClickedBtnSurface);
            // 
            // rdoArea
            // 
            this.rdoArea.AutoSize = true;
            this.rdoArea.Location = new System.Drawing.Point(124, 6);
            this.rdoArea.Name = "rdoArea";
            this.rdoArea.Size = new System.Drawing.Size(115, 16);
            this.rdoArea.TabIndex = 1;
            this.rdoArea.Text = "선으로 닫힌 영역";
            this.rdoArea.UseVisualStyleBackColor = true;
            this.rdoArea.Click += new System.EventHandler(this.OnClickedBtnArea);
            // 
            // chkGenerate
            // 
            this.chkGenerate.AutoSize = true;
            this.chkGenerate.Location = new System.Drawing.Point(12, 372);
            this.chkGenerate.Name = "chkGenerate";
            this.chkGenerate.Size = new System.Drawing.Size(104, 16);
            this.chkGenerate.TabIndex = 4;
            this.chkGenerate.Text = "고차 요소 생성";
            this.chkGenerate.UseVisualStyleBackColor = true;
            // 
            // chkUseAssigned
            // 
            this.chkUseAssigned.AutoSize = true;
            this.chkUseAssigned.Checked = true;
            this.chkUseAssigned.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUseAssigned.Location = new System.Drawing.Point(12, 395);
            this.chkUseAssigned.Name = "chkUseAssigned";
            this.chkUseAssigned.Size = new System.Drawing.Size(116, 16);
            this.chkUseAssigned.TabIndex = 4;
            this.chkUseAssigned.Text = "할당된 재질 사용";
            this.chkUseAssigned.UseVisualStyleBackColor = true;
            // 
            // GridMesh
            // 
            this.AcceptButton = this.btnApply;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(292, 459);
            this.Controls.Add(this.grpMeshSet);
            this.Controls.Add(this.grpAttribute);
            this.Controls.Add(this.chkUseAssigned);
            this.Controls.Add(this.chkGenerate);
            this.Controls.Add(this.chkAllowTrapezoid);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.grpMeshSize);
            this.Controls.Add(this.frmObject);
            this.Name = "GridMesh";
            this.Text = "직교 요소망";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.grpMeshSize.ResumeLayout(false);
            this.grpMeshSize.PerformLayout();
            this.grpAttribute.ResumeLayout(false);
            this.grpAttribute.PerformLayout();
            this.grpMeshSet.ResumeLayout(false);
            this.frmObject.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grpMeshSize;
        private System.Windows.Forms.RadioButton rdoDivision;
        private System.Windows.Forms.RadioButton rdoElementSize;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.CheckBox chkAllowTrapezoid;
        private System.Windows.Forms.GroupBox grpAttribute;
        private System.Windows.Forms.Button btnAttribute;
        private System.Windows.Forms.GroupBox grpMeshSet;
        private System.Windows.Forms.ComboBox cmbMeshSet;
        private System.Windows.Forms.GroupBox frmObject;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rdoSurface;
        private System.Windows.Forms.RadioButton rdoArea;
        private GTS2D_adp.UnitLable ulbElementSize;
        private GTS2D_adp.UnitText txtElementSize;
        private GTS2D_adp.ComboAttr cmbAttr;
        private GTS2D_adp.EditAttr edtAttr;
        private GTS2D_adp.SelectButton btnSelectCornerPoints;
        private GTS2D_adp.SelectButton btnSelectObjects;
        private System.Windows.Forms.CheckBox chkAddNewMeshset;
        private System.Windows.Forms.CheckBox chkGenerate;
        private System.Windows.Forms.CheckBox chkUseAssigned;
    }
}
