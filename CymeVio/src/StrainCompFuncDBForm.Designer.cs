namespace CymeVio
{
    public partial class StrainCompFuncDBForm
    {
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpReduction = new System.Windows.Forms.GroupBox();
            this.lblReductionPIDesc = new System.Windows.Forms.Label();
            this.lblReductionPI = new System.Windows.Forms.Label();
            this.edtReductionPI = new GTS2D_adp.UnitText(this.components);
            this.cmbReduction = new MLib.MComboBoxStrNData(this.components);
            this.grpDamping = new System.Windows.Forms.GroupBox();
            this.lblDampingDRDesc = new System.Windows.Forms.Label();
            this.lblDampingDR = new System.Windows.Forms.Label();
            this.edtDampingDR = new GTS2D_adp.UnitText(this.components);
            this.lblDampingPIDesc = new System.Windows.Forms.Label();
            this.cmbDamping = new MLib.MComboBoxStrNData(this.components);
            this.lblDampingPI = new System.Windows.Forms.Label();
            this.edtDampingPI = new GTS2D_adp.UnitText(this.components);
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.grpReduction.SuspendLayout();
            this.grpDamping.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpReduction
            // 
            this.grpReduction.Controls.Add(this.lblReductionPIDesc);
            this.grpReduction.Controls.Add(this.lblReductionPI);
            this.grpReduction.Controls.Add(this.edtReductionPI);
            this.grpReduction.Controls.Add(this.cmbReduction);
            this.grpReduction.Location = new System.Drawing.Point(13, 13);
            this.grpReduction.Name = "grpReduction";
            this.grpReduction.Size = new System.Drawing.Size(266, 99);
            this.grpReduction.TabIndex = 0;
            this.grpReduction.TabStop = false;
            this.grpReduction.Text = "감소계수곡선";
            // 
            // lblReductionPIDesc
            // 
            this.lblReductionPIDesc.AutoSize = true;
            this.lblReductionPIDesc.Location = new System.Drawing.Point(163, 71);
            this.lblReductionPIDesc.Name = "lblReductionPIDesc";
            this.lblReductionPIDesc.Size = new System.Drawing.Size(94, 12);
            this.lblReductionPIDesc.TabIndex = 3;
            this.lblReductionPIDesc.Text = "( 0 ≤ PI ≤ 200 )";
            // 
            // lblReductionPI
            // 
            this.lblReductionPI.AutoSize = true;
            this.lblReductionPI.Location = new System.Drawing.Point(6, 50);
            this.lblReductionPI.Name = "lblReductionPI";
            this.lblReductionPI.Size = new System.Drawing.Size(53, 12);
            this.lblReductionPI.TabIndex = 1;
            this.lblReductionPI.Text = "소성지수";
            // 
            // edtReductionPI
            // 
            this.edtReductionPI.Location = new System.Drawing.Point(154, 47);
            this.edtReductionPI.Name = "edtReductionPI";
            this.edtReductionPI.Size = new System.Drawing.Size(104, 21);
            this.edtReductionPI.TabIndex = 2;
            this.edtReductionPI.Text = "0";
            this.edtReductionPI.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtReductionPI.TransValue = false;
            this.edtReductionPI.UnitType = 0;
            this.edtReductionPI.UnitValue = 0;
            this.edtReductionPI.valueTypeDouble = true;
            // 
            // cmbReduction
            // 
            this.cmbReduction.DisplayMember = "strValue";
            this.cmbReduction.DropDownHeight = 400;
            this.cmbReduction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReduction.FormattingEnabled = true;
            this.cmbReduction.IntegralHeight = false;
            this.cmbReduction.IsMeasuring = true;
            this.cmbReduction.Location = new System.Drawing.Point(6, 21);
            this.cmbReduction.Name = "cmbReduction";
            this.cmbReduction.Size = new System.Drawing.Size(252, 20);
            this.cmbReduction.TabIndex = 0;
            this.cmbReduction.ValueMember = "Key";
            this.cmbReduction.SelectedIndexChanged += new System.EventHandler(this.OnSelchangedCmbReduction);
            // 
            // grpDamping
            // 
            this.grpDamping.Controls.Add(this.lblDampingDRDesc);
            this.grpDamping.Controls.Add(this.lblDampingDR);
            this.grpDamping.Controls.Add(this.edtDampingDR);
            this.grpDamping.Controls.Add(this.lblDampingPIDesc);
            this.grpDamping.Controls.Add(this.cmbDamping);
            this.grpDamping.Controls.Add(this.lblDampingPI);
            this.grpDamping.Controls.Add(this.edtDampingPI);
            this.grpDamping.Location = new System.Drawing.Point(12, 118);
            this.grpDamping.Name = "grpDamping";
            this.grpDamping.Size = new System.Drawing.Size(267, 144);
            this.grpDamping.TabIndex = 1;
            this.grpDamping.TabStop = false;
            this.grpDamping.Text = "감쇠곡선";
            // 
            // lblDampingDRDesc
            // 
            this.lblDampingDRDesc.AutoSize = true;
            this.lblDampingDRDesc.Location = new System.Drawing.Point(153, 117);
            this.lblDampingDRDesc.Name = "lblDampingDRDesc";
            this.lblDampingDRDesc.Size = new System.Drawing.Size(113, 12);
            this.lblDampingDRDesc.TabIndex = 6;
            this.lblDampingDRDesc.Text = "( 0.01 ≤ DR ≤ 1.0 )";
            // 
            // lblDampingDR
            // 
            this.lblDampingDR.AutoSize = true;
            this.lblDampingDR.Location = new System.Drawing.Point(7, 96);
            this.lblDampingDR.Name = "lblDampingDR";
            this.lblDampingDR.Size = new System.Drawing.Size(41, 12);
            this.lblDampingDR.TabIndex = 4;
            this.lblDampingDR.Text = "감쇠비";
            // 
            // edtDampingDR
            // 
            this.edtDampingDR.Location = new System.Drawing.Point(155, 93);
            this.edtDampingDR.Name = "edtDampingDR";
            this.edtDampingDR.Size = new System.Drawing.Size(104, 21);
            this.edtDampingDR.TabIndex = 5;
            this.edtDampingDR.Text = "0";
            this.edtDampingDR.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtDampingDR.TransValue = false;
            this.edtDampingDR.UnitType = 0;
            this.edtDampingDR.UnitValue = 0;
            this.edtDampingDR.valueTypeDouble = true;
            // 
            // lblDampingPIDesc
            // 
            this.lblDampingPIDesc.AutoSize = true;
            this.lblDampingPIDesc.Location = new System.Drawing.Point(164, 70);
            this.lblDampingPIDesc.Name = "lblDampingPIDesc";
            this.lblDampingPIDesc.Size = new System.Drawing.Size(94, 12);
            this.lblDampingPIDesc.TabIndex = 3;
            this.lblDampingPIDesc.Text = "( 0 ≤ PI ≤ 200 )";
            // 
            // cmbDamping
            // 
            this.cmbDamping.DisplayMember = "strValue";
            this.cmbDamping.DropDownHeight = 400;
            this.cmbDamping.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDamping.FormattingEnabled = true;
            this.cmbDamping.IntegralHeight = false;
            this.cmbDamping.IsMeasuring = true;
            this.cmbDamping.Location = new System.Drawing.Point(7, 20);
            this.cmbDamping.Name = "cmbDamping";
            this.cmbDamping.Size = new System.Drawing.Size(252, 20);
            this.cmbDamping.TabIndex = 0;
            this.cmbDamping.ValueMember = "Key";
            this.cmbDamping.SelectedIndexChanged += new System.EventHandler(this.OnSelchangedCmbDamping);
            // 
            // lblDampingPI
            // 
            this.lblDampingPI.AutoSize = true;
            this.lblDampingPI.Location = new System.Drawing.Point(7, 49);
            this.lblDampingPI.Name = "lblDampingPI";
            this.lblDampingPI.Size = new System.Drawing.Size(53, 12);
            this.lblDampingPI.TabIndex = 1;
            this.lblDampingPI.Text = "소성지수";
            // 
            // edtDampingPI
            // 
            this.edtDampingPI.Location = new System.Drawing.Point(155, 46);
            this.edtDampingPI.Name = "edtDampingPI";
            this.edtDampingPI.Size = new System.Drawing.Size(104, 21);
            this.edtDampingPI.TabIndex = 2;
            this.edtDampingPI.Text = "0";
            this.edtDampingPI.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtDampingPI.TransValue = false;
            this.edtDampingPI.UnitType = 0;
            this.edtDampingPI.UnitValue = 0;
            this.edtDampingPI.valueTypeDouble = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(203, 269);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "취소";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.OnClickedBtnCancel);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(122, 269);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.OnClickedBtnOK);
            // 
            // StrainCompFuncDBForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(292, 300);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.grpDamping);
            this.Controls.Add(this.grpReduction);
            this.Name = "StrainCompFuncDBForm";
            this.Text = "동적물성 데이터베이스";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.grpReduction.ResumeLayout(false);
            this.grpReduction.PerformLayout();
            this.grpDamping.ResumeLayout(false);
            this.grpDamping.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox grpReduction;
        private MLib.MComboBoxStrNData cmbReduction;
        private System.Windows.Forms.GroupBox grpDamping;
        private GTS2D_adp.UnitText edtReductionPI;
        private System.Windows.Forms.Label lblReductionPI;
        private System.Windows.Forms.Label lblReductionPIDesc;
        private System.Windows.Forms.Label lblDampingDRDesc;
        private System.Windows.Forms.Label lblDampingDR;
        private GTS2D_adp.UnitText edtDampingDR;
        private System.Windows.Forms.Label lblDampingPIDesc;
        private MLib.MComboBoxStrNData cmbDamping;
        private System.Windows.Forms.Label lblDampingPI;
        private GTS2D_adp.UnitText edtDampingPI;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
    }
}
