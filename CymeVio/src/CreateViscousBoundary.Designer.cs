namespace CymeVio
{
    partial class CreateViscousBoundary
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateViscousBoundary));
            this.cmbBaseVBoundMeshSet = new GTS2D_adp.MeshSetComboBox(this.components);
            this.cmbSideVBoundMeshSet = new GTS2D_adp.MeshSetComboBox(this.components);
            this.cmbFStructMeshSet = new GTS2D_adp.MeshSetComboBox(this.components);
            this.grpVBound = new System.Windows.Forms.GroupBox();
            this.rdoVBound = new System.Windows.Forms.RadioButton();
            this.grpSideVBound = new System.Windows.Forms.GroupBox();
            this.chkSideVBound = new System.Windows.Forms.CheckBox();
            this.lblVpInc = new System.Windows.Forms.Label();
            this.edtVpInc = new System.Windows.Forms.TextBox();
            this.grpBaseVBound = new System.Windows.Forms.GroupBox();
            this.chkBaseVBound = new System.Windows.Forms.CheckBox();
            this.lblVp = new System.Windows.Forms.Label();
            this.edtVp = new GTS2D_adp.UnitText(this.components);
            this.untVp = new GTS2D_adp.UnitLable(this.components);
            this.lblVs = new System.Windows.Forms.Label();
            this.edtVs = new GTS2D_adp.UnitText(this.components);
            this.untVs = new GTS2D_adp.UnitLable(this.components);
            this.lblMDens = new System.Windows.Forms.Label();
            this.edtMDens = new GTS2D_adp.UnitText(this.components);
            this.untMDens = new GTS2D_adp.UnitLable(this.components);
            this.lblWidth = new System.Windows.Forms.Label();
            this.edtWidth = new GTS2D_adp.UnitText(this.components);
            this.untWidth = new GTS2D_adp.UnitLable(this.components);
            this.rdoFStruct = new System.Windows.Forms.RadioButton();
            this.grpFStruct = new System.Windows.Forms.GroupBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSelectMeshSet = new GTS2D_adp.SelectButton();
            this.btnApply = new System.Windows.Forms.Button();
            this.grpVBound.SuspendLayout();
            this.grpSideVBound.SuspendLayout();
            this.grpBaseVBound.SuspendLayout();
            this.grpFStruct.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpVBound
            // 
            this.grpVBound.Controls.Add(this.rdoVBound);
            this.grpVBound.Controls.Add(this.grpSideVBound);
            this.grpVBound.Controls.Add(this.grpBaseVBound);
            this.grpVBound.Location = new System.Drawing.Point(11, 43);
            this.grpVBound.Name = "grpVBound";
            this.grpVBound.Size = new System.Drawing.Size(278, 297);
            this.grpVBound.TabIndex = 0;
            this.grpVBound.TabStop = false;
            // 
            // rdoVBound
            // 
            this.rdoVBound.AutoSize = true;
            this.rdoVBound.Checked = true;
            this.rdoVBound.Location = new System.Drawing.Point(6, 0);
            this.rdoVBound.Name = "rdoVBound";
            this.rdoVBound.Size = new System.Drawing.Size(71, 16);
            this.rdoVBound.TabIndex = 1;
            this.rdoVBound.TabStop = true;
            this.rdoVBound.Text = "점성경계";
            this.rdoVBound.UseVisualStyleBackColor = true;
            this.rdoVBound.Click += new System.EventHandler(this.rdo_Check);
            this.rdoVBound.CheckedChanged += new System.EventHandler(this.rdoVBound_CheckedChanged);
            // 
            // grpSideVBound
            // 
            this.grpSideVBound.Controls.Add(this.chkSideVBound);
            this.grpSideVBound.Controls.Add(this.cmbSideVBoundMeshSet);
            this.grpSideVBound.Controls.Add(this.lblVpInc);
            this.grpSideVBound.Controls.Add(this.edtVpInc);
            this.grpSideVBound.Location = new System.Drawing.Point(8, 21);
            this.grpSideVBound.Name = "grpSideVBound";
            this.grpSideVBound.Size = new System.Drawing.Size(261, 75);
            this.grpSideVBound.TabIndex = 1;
            this.grpSideVBound.TabStop = false;
            // 
            // cmbSideVBoundMeshSet
            // 
            this.cmbSideVBoundMeshSet.DisplayMember = "strValue";
            this.cmbSideVBoundMeshSet.DropDownHeight = 200;
            this.cmbSideVBoundMeshSet.FormattingEnabled = true;
            this.cmbSideVBoundMeshSet.IntegralHeight = false;
            this.cmbSideVBoundMeshSet.Location = new System.Drawing.Point(7, 23);
            this.cmbSideVBoundMeshSet.Name = "cmbSideVBoundMeshSet";
            this.cmbSideVBoundMeshSet.Size = new System.Drawing.Size(244, 20);
            this.cmbSideVBoundMeshSet.TabIndex = 2;
            this.cmbSideVBoundMeshSet.ValueMember = "Key";
            this.cmbSideVBoundMeshSet.Text = "측면 점성경계 요소망세트";
            // 
            // chkSideVBound
            // 
            this.chkSideVBound.AutoSize = true;
            this.chkSideVBound.Location = new System.Drawing.Point(6, 0);
            this.chkSideVBound.Name = "chkSideVBound";
            this.chkSideVBound.Size = new System.Drawing.Size(124, 16);
            this.chkSideVBound.TabIndex = 0;
            this.chkSideVBound.Text = "측면 점성경계요소";
            this.chkSideVBound.UseVisualStyleBackColor = true;
            this.chkSideVBound.Click += new System.EventHandler(this.chkSideVBound_Click);
            // 
            // lblVpInc
            // 
            this.lblVpInc.AutoSize = true;
            this.lblVpInc.Location = new System.Drawing.Point(7, 54);
            this.lblVpInc.Name = "lblVpInc";
            this.lblVpInc.Size = new System.Drawing.Size(130, 12);
            this.lblVpInc.TabIndex = 0;
            this.lblVpInc.Text = "P파 속도(Vp) 증감계수";
            // 
            // edtVpInc
            // 
            this.edtVpInc.Location = new System.Drawing.Point(164, 50);
            this.edtVpInc.Name = "edtVpInc";
            this.edtVpInc.Size = new System.Drawing.Size(87, 21);
            this.edtVpInc.TabIndex = 2;
            this.edtVpInc.Text = "0.0";
            this.edtVpInc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // grpBaseVBound
            // 
            this.grpBaseVBound.Controls.Add(this.chkBaseVBound);
            this.grpBaseVBound.Controls.Add(this.cmbBaseVBoundMeshSet);
            this.grpBaseVBound.Controls.Add(this.lblVp);
            this.grpBaseVBound.Controls.Add(this.edtVp);
            this.grpBaseVBound.Controls.Add(this.untVp);
            this.grpBaseVBound.Controls.Add(this.lblVs);
            this.grpBaseVBound.Controls.Add(this.edtVs);
            this.grpBaseVBound.Controls.Add(this.untVs);
            this.grpBaseVBound.Controls.Add(this.lblMDens);
            this.grpBaseVBound.Controls.Add(this.edtMDens);
            this.grpBaseVBound.Controls.Add(this.untMDens);
            this.grpBaseVBound.Controls.Add(this.lblWidth);
            this.grpBaseVBound.Controls.Add(this.edtWidth);
            this.grpBaseVBound.Controls.Add(this.untWidth);
            this.grpBaseVBound.Location = new System.Drawing.Point(8, 127);
            this.grpBaseVBound.Name = "grpBaseVBound";
            this.grpBaseVBound.Size = new System.Drawing.Size(261, 160);
            this.grpBaseVBound.TabIndex = 1;
            this.grpBaseVBound.TabStop = false;
            // 
            // cmbBaseVBoundMeshSet
            // 
            this.cmbBaseVBoundMeshSet.DisplayMember = "strValue";
            this.cmbBaseVBoundMeshSet.DropDownHeight = 200;
            this.cmbBaseVBoundMeshSet.FormattingEnabled = true;
            this.cmbBaseVBoundMeshSet.IntegralHeight = false;
            this.cmbBaseVBoundMeshSet.Location = new System.Drawing.Point(7, 23);
            this.cmbBaseVBoundMeshSet.Name = "cmbBaseVBoundMeshSet";
            this.cmbBaseVBoundMeshSet.Size = new System.Drawing.Size(244, 20);
            this.cmbBaseVBoundMeshSet.TabIndex = 3;
            this.cmbBaseVBoundMeshSet.ValueMember = "Key";
            this.cmbBaseVBoundMeshSet.Text = "저면 점성경계 요소망세트";
            // 
            // chkBaseVBound
            // 
            this.chkBaseVBound.AutoSize = true;
            this.chkBaseVBound.Location = new System.Drawing.Point(6, 0);
            this.chkBaseVBound.Name = "chkBaseVBound";
            this.chkBaseVBound.Size = new System.Drawing.Size(124, 16);
            this.chkBaseVBound.TabIndex = 0;
            this.chkBaseVBound.Text = "저면 점성경계요소";
            this.chkBaseVBound.UseVisualStyleBackColor = true;
            this.chkBaseVBound.Click += new System.EventHandler(this.chkBaseVBound_Click);
            // 
            // lblVp
            // 
            this.lblVp.AutoSize = true;
            this.lblVp.Location = new System.Drawing.Point(7, 54);
            this.lblVp.Name = "lblVp";
            this.lblVp.Size = new System.Drawing.Size(78, 12);
            this.lblVp.TabIndex = 0;
            this.lblVp.Text = "P파 속도(Vp)";
            // 
            // edtVp
            // 
            this.edtVp.Location = new System.Drawing.Point(103, 49);
            this.edtVp.Name = "edtVp";
            this.edtVp.Size = new System.Drawing.Size(84, 21);
            this.edtVp.TabIndex = 4;
            this.edtVp.Text = "0.0";
            this.edtVp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtVp.TransValue = false;
            this.edtVp.UnitType = 0;
            this.edtVp.UnitValue = 0D;
            this.edtVp.valueTypeDouble = true;
            // 
            // untVp
            // 
            this.untVp.AutoSize = true;
            this.untVp.Location = new System.Drawing.Point(190, 54);
            this.untVp.Name = "untVp";
            this.untVp.Size = new System.Drawing.Size(54, 12);
            this.untVp.TabIndex = 0;
            this.untVp.Text = "mm/sec";
            this.untVp.UnitType = 0;
            // 
            // lblVs
            // 
            this.lblVs.AutoSize = true;
            this.lblVs.Location = new System.Drawing.Point(7, 81);
            this.lblVs.Name = "lblVs";
            this.lblVs.Size = new System.Drawing.Size(78, 12);
            this.lblVs.TabIndex = 0;
            this.lblVs.Text = "S파 속도(Vs)";
            // 
            // edtVs
            // 
            this.edtVs.Location = new System.Drawing.Point(103, 76);
            this.edtVs.Name = "edtVs";
            this.edtVs.Size = new System.Drawing.Size(84, 21);
            this.edtVs.TabIndex = 5;
            this.edtVs.Text = "0.0";
            this.edtVs.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtVs.TransValue = false;
            this.edtVs.UnitType = 0;
            this.edtVs.UnitValue = 0D;
            this.edtVs.valueTypeDouble = true;
            // 
            // untVs
            // 
            this.untVs.AutoSize = true;
            this.untVs.Location = new System.Drawing.Point(190, 81);
            this.untVs.Name = "untVs";
            this.untVs.Size = new System.Drawing.Size(54, 12);
            this.untVs.TabIndex = 0;
            this.untVs.Text = "mm/sec";
            this.untVs.UnitType = 0;
            // 
            // lblMDens
            // 
            this.lblMDens.AutoSize = true;
            this.lblMDens.Location = new System.Drawing.Point(7, 108);
            this.lblMDens.Name = "lblMDens";
            this.lblMDens.Size = new System.Drawing.Size(75, 12);
            this.lblMDens.TabIndex = 0;
            this.lblMDens.Text = "질량밀도 (ρ)";
            // 
            // edtMDens
            // 
            this.edtMDens.Location = new System.Drawing.Point(103, 103);
            this.edtMDens.Name = "edtMDens";
            this.edtMDens.Size = new System.Drawing.Size(84, 21);
            this.edtMDens.TabIndex = 6;
            this.edtMDens.Text = "0.0";
            this.edtMDens.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtMDens.TransValue = false;
            this.edtMDens.UnitType = 0;
            this.edtMDens.UnitValue = 0D;
            this.edtMDens.valueTypeDouble = true;
            // 
            // untMDens
            // 
            this.untMDens.AutoSize = true;
            this.untMDens.Location = new System.Drawing.Point(190, 108);
            this.untMDens.Name = "untMDens";
            this.untMDens.Size = new System.Drawing.Size(54, 12);
            this.untMDens.TabIndex = 0;
            this.untMDens.Text = "mm/sec";
            this.untMDens.UnitType = 0;
            // 
            // lblWidth
            // 
            this.lblWidth.AutoSize = true;
            this.lblWidth.Location = new System.Drawing.Point(7, 135);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(69, 12);
            this.lblWidth.TabIndex = 0;
            this.lblWidth.Text = "깊이방향 폭";
            // 
            // edtWidth
            // 
            this.edtWidth.Location = new System.Drawing.Point(103, 130);
            this.edtWidth.Name = "edtWidth";
            this.edtWidth.Size = new System.Drawing.Size(84, 21);
            this.edtWidth.TabIndex = 12;
            this.edtWidth.Text = "0.0";
            this.edtWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtWidth.TransValue = false;
            this.edtWidth.UnitType = 7;
            this.edtWidth.UnitValue = 0D;
            this.edtWidth.valueTypeDouble = true;
            // 
            // untWidth
            // 
            this.untWidth.AutoSize = true;
            this.untWidth.Location = new System.Drawing.Point(190, 135);
            this.untWidth.Name = "untWidth";
            this.untWidth.Size = new System.Drawing.Size(54, 12);
            this.untWidth.TabIndex = 0;
            this.untWidth.Text = "mm/sec";
            this.untWidth.UnitType = 0;
            // 
            // rdoFStruct
            // 
            this.rdoFStruct.AutoSize = true;
            this.rdoFStruct.Location = new System.Drawing.Point(6, 0);
            this.rdoFStruct.Name = "rdoFStruct";
            this.rdoFStruct.Size = new System.Drawing.Size(117, 16);
            this.rdoFStruct.TabIndex = 0;
            this.rdoFStruct.TabStop = true;
            this.rdoFStruct.Text = "유체-구조 연성면";
            this.rdoFStruct.UseVisualStyleBackColor = true;
            this.rdoFStruct.Click += new System.EventHandler(this.rdo_Check);
            this.rdoFStruct.CheckedChanged += new System.EventHandler(this.rdoFStruct_CheckedChanged);
            // 
            // grpFStruct
            // 
            this.grpFStruct.Controls.Add(this.rdoFStruct);
            this.grpFStruct.Controls.Add(this.cmbFStructMeshSet);
            this.grpFStruct.Location = new System.Drawing.Point(11, 346);
            this.grpFStruct.Name = "grpFStruct";
            this.grpFStruct.Size = new System.Drawing.Size(277, 54);
            this.grpFStruct.TabIndex = 0;
            this.grpFStruct.TabStop = false;
            // 
            // cmbFStructMeshSet
            // 
            this.cmbFStructMeshSet.DisplayMember = "strValue";
            this.cmbFStructMeshSet.DropDownHeight = 200;
            this.cmbFStructMeshSet.FormattingEnabled = true;
            this.cmbFStructMeshSet.IntegralHeight = false;
            this.cmbFStructMeshSet.Location = new System.Drawing.Point(17, 24);
            this.cmbFStructMeshSet.Name = "cmbFStructMeshSet";
            this.cmbFStructMeshSet.Size = new System.Drawing.Size(244, 20);
            this.cmbFStructMeshSet.TabIndex = 8;
            this.cmbFStructMeshSet.ValueMember = "Key";
            this.cmbFStructMeshSet.Text = "유체-구조 연성면 요소망세트";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(122, 409);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(53, 25);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(181, 409);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(53, 25);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "취소";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSelectMeshSet
            // 
            this.btnSelectMeshSet.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSelectMeshSet.Checked = true;
            this.btnSelectMeshSet.GroupControl = null;
            this.btnSelectMeshSet.GroupMode = true;
            this.btnSelectMeshSet.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectMeshSet.Image")));
            this.btnSelectMeshSet.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectMeshSet.InActiveForm = true;
            this.btnSelectMeshSet.Location = new System.Drawing.Point(11, 12);
            this.btnSelectMeshSet.MultiSelectionMode = true;
            this.btnSelectMeshSet.Name = "btnSelectMeshSet";
            this.btnSelectMeshSet.OrgText = "";
            this.btnSelectMeshSet.SelectMode = true;
            this.btnSelectMeshSet.SelectType = GTS2D_adp.SelectType.MULTIMESH;
            this.btnSelectMeshSet.Size = new System.Drawing.Size(278, 25);
            this.btnSelectMeshSet.TabIndex = 0;
            this.btnSelectMeshSet.TabStop = true;
            this.btnSelectMeshSet.Text = "IDS_ADP_SELECBTN_SELC_NAME_";
            this.btnSelectMeshSet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelectMeshSet.UseVisualStyleBackColor = true;
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(240, 409);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(53, 25);
            this.btnApply.TabIndex = 11;
            this.btnApply.Text = "적용";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // CreateViscousBoundary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(305, 447);
            this.Controls.Add(this.btnSelectMeshSet);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpFStruct);
            this.Controls.Add(this.grpVBound);
            this.Name = "CreateViscousBoundary";
            this.Text = "경계면요소 자동생성";
            this.Load += new System.EventHandler(this.CreateViscousBoundary_Load);
            this.grpVBound.ResumeLayout(false);
            this.grpVBound.PerformLayout();
            this.grpSideVBound.ResumeLayout(false);
            this.grpSideVBound.PerformLayout();
            this.grpBaseVBound.ResumeLayout(false);
            this.grpBaseVBound.PerformLayout();
            this.grpFStruct.ResumeLayout(false);
            this.grpFStruct.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox grpVBound;
        private System.Windows.Forms.RadioButton rdoVBound;
        private System.Windows.Forms.GroupBox grpSideVBound;
        private System.Windows.Forms.CheckBox chkSideVBound;
        private GTS2D_adp.MeshSetComboBox cmbSideVBoundMeshSet;
        private System.Windows.Forms.Label lblVpInc;
        private System.Windows.Forms.TextBox edtVpInc;
        private System.Windows.Forms.GroupBox grpBaseVBound;
        private GTS2D_adp.UnitText edtVp;
        private System.Windows.Forms.Label lblVp;
        private GTS2D_adp.MeshSetComboBox cmbBaseVBoundMeshSet;
        private System.Windows.Forms.CheckBox chkBaseVBound;
        private GTS2D_adp.UnitLable untVp;
        private GTS2D_adp.UnitLable untVs;
        private GTS2D_adp.UnitText edtVs;
        private System.Windows.Forms.Label lblVs;
        private GTS2D_adp.UnitLable untMDens;
        private GTS2D_adp.UnitText edtMDens;
        private System.Windows.Forms.Label lblMDens;
        private GTS2D_adp.UnitLable untWidth;
        private GTS2D_adp.UnitText edtWidth;
        private System.Windows.Forms.Label lblWidth;
        private GTS2D_adp.MeshSetComboBox cmbFStructMeshSet;
        private System.Windows.Forms.RadioButton rdoFStruct;
        private System.Windows.Forms.GroupBox grpFStruct;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private GTS2D_adp.SelectButton btnSelectMeshSet;
        private System.Windows.Forms.Button btnApply;
    }
}
