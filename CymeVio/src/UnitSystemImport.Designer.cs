namespace CymeVio
{
    partial class UnitSystemImport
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.grpForceUnit = new System.Windows.Forms.GroupBox();
            this.rdoForceKips = new System.Windows.Forms.RadioButton();
            this.rdoForceLbf = new System.Windows.Forms.RadioButton();
            this.rdoForceKgf = new System.Windows.Forms.RadioButton();
            this.rdoForceTonf = new System.Windows.Forms.RadioButton();
            this.rdoForceN = new System.Windows.Forms.RadioButton();
            this.rdoForceKN = new System.Windows.Forms.RadioButton();
            this.grpLengthUnit = new System.Windows.Forms.GroupBox();
            this.rdoLengthInch = new System.Windows.Forms.RadioButton();
            this.rdoLengthM = new System.Windows.Forms.RadioButton();
            this.rdoLengthFt = new System.Windows.Forms.RadioButton();
            this.rdoLengthCm = new System.Windows.Forms.RadioButton();
            this.rdoLengthMm = new System.Windows.Forms.RadioButton();
            this.grpTimeUnit = new System.Windows.Forms.GroupBox();
            this.rdoTimeSec = new System.Windows.Forms.RadioButton();
            this.rdoTimeDay = new System.Windows.Forms.RadioButton();
            this.rdoTimeMin = new System.Windows.Forms.RadioButton();
            this.rdoTimeHour = new System.Windows.Forms.RadioButton();
            this.btnSetCurrent = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSetDefault = new System.Windows.Forms.Button();
            this.btnApplyAll = new System.Windows.Forms.Button();
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtTitleName = new System.Windows.Forms.TextBox();
            this.grpForceUnit.SuspendLayout();
            this.grpLengthUnit.SuspendLayout();
            this.grpTimeUnit.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpForceUnit
            // 
            this.grpForceUnit.Controls.Add(this.rdoForceKips);
            this.grpForceUnit.Controls.Add(this.rdoForceLbf);
            this.grpForceUnit.Controls.Add(this.rdoForceKgf);
            this.grpForceUnit.Controls.Add(this.rdoForceTonf);
            this.grpForceUnit.Controls.Add(this.rdoForceN);
            this.grpForceUnit.Controls.Add(this.rdoForceKN);
            this.grpForceUnit.Location = new System.Drawing.Point(13, 32);
            this.grpForceUnit.Name = "grpForceUnit";
            this.grpForceUnit.Size = new System.Drawing.Size(94, 236);
            this.grpForceUnit.TabIndex = 0;
            this.grpForceUnit.TabStop = false;
            this.grpForceUnit.Text = "힘의 단위 [F]";
            // 
            // rdoForceKips
            // 
            this.rdoForceKips.AutoSize = true;
            this.rdoForceKips.Location = new System.Drawing.Point(6, 201);
            this.rdoForceKips.Name = "rdoForceKips";
            this.rdoForceKips.Size = new System.Drawing.Size(46, 16);
            this.rdoForceKips.TabIndex = 5;
            this.rdoForceKips.Text = "kips";
            this.rdoForceKips.UseVisualStyleBackColor = true;
            // 
            // rdoForceLbf
            // 
            this.rdoForceLbf.AutoSize = true;
            this.rdoForceLbf.Location = new System.Drawing.Point(7, 165);
            this.rdoForceLbf.Name = "rdoForceLbf";
            this.rdoForceLbf.Size = new System.Drawing.Size(36, 16);
            this.rdoForceLbf.TabIndex = 4;
            this.rdoForceLbf.Text = "lbf";
            this.rdoForceLbf.UseVisualStyleBackColor = true;
            // 
            // rdoForceKgf
            // 
            this.rdoForceKgf.AutoSize = true;
            this.rdoForceKgf.Checked = true;
            this.rdoForceKgf.Location = new System.Drawing.Point(6, 21);
            this.rdoForceKgf.Name = "rdoForceKgf";
            this.rdoForceKgf.Size = new System.Drawing.Size(39, 16);
            this.rdoForceKgf.TabIndex = 0;
            this.rdoForceKgf.TabStop = true;
            this.rdoForceKgf.Text = "kgf";
            this.rdoForceKgf.UseVisualStyleBackColor = true;
            // 
            // rdoForceTonf
            // 
            this.rdoForceTonf.AutoSize = true;
            this.rdoForceTonf.Location = new System.Drawing.Point(6, 57);
            this.rdoForceTonf.Name = "rdoForceTonf";
            this.rdoForceTonf.Size = new System.Drawing.Size(43, 16);
            this.rdoForceTonf.TabIndex = 1;
            this.rdoForceTonf.Text = "tonf";
            this.rdoForceTonf.UseVisualStyleBackColor = true;
            // 
            // rdoForceN
            // 
            this.rdoForceN.AutoSize = true;
            this.rdoForceN.Location = new System.Drawing.Point(7, 93);
            this.rdoForceN.Name = "rdoForceN";
            this.rdoForceN.Size = new System.Drawing.Size(32, 16);
            this.rdoForceN.TabIndex = 2;
            this.rdoForceN.Text = "N";
            this.rdoForceN.UseVisualStyleBackColor = true;
            // 
            // rdoForceKN
            // 
            this.rdoForceKN.AutoSize = true;
            this.rdoForceKN.Location = new System.Drawing.Point(7, 129);
            this.rdoForceKN.Name = "rdoForceKN";
            this.rdoForceKN.Size = new System.Drawing.Size(38, 16);
            this.rdoForceKN.TabIndex = 3;
            this.rdoForceKN.Text = "kN";
            this.rdoForceKN.UseVisualStyleBackColor = true;
            // 
            // grpLengthUnit
            // 
            this.grpLengthUnit.Controls.Add(this.rdoLengthInch);
            this.grpLengthUnit.Controls.Add(this.rdoLengthM);
            this.grpLengthUnit.Controls.Add(this.rdoLengthFt);
            this.grpLengthUnit.Controls.Add(this.rdoLengthCm);
            this.grpLengthUnit.Controls.Add(this.rdoLengthMm);
            this.grpLengthUnit.Location = new System.Drawing.Point(113, 32);
            this.grpLengthUnit.Name = "grpLengthUnit";
            this.grpLengthUnit.Size = new System.Drawing.Size(94, 236);
            this.grpLengthUnit.TabIndex = 1;
            this.grpLengthUnit.TabStop = false;
            this.grpLengthUnit.Text = "길이 단위 [L]";
            // 
            // rdoLengthInch
            // 
            this.rdoLengthInch.AutoSize = true;
            this.rdoLengthInch.Location = new System.Drawing.Point(6, 165);
            this.rdoLengthInch.Name = "rdoLengthInch";
            this.rdoLengthInch.Size = new System.Drawing.Size(47, 16);
            this.rdoLengthInch.TabIndex = 4;
            this.rdoLengthInch.Text = "inch";
            this.rdoLengthInch.UseVisualStyleBackColor = true;
            // 
            // rdoLengthM
            // 
            this.rdoLengthM.AutoSize = true;
            this.rdoLengthM.Checked = true;
            this.rdoLengthM.Location = new System.Drawing.Point(6, 21);
            this.rdoLengthM.Name = "rdoLengthM";
            this.rdoLengthM.Size = new System.Drawing.Size(34, 16);
            this.rdoLengthM.TabIndex = 0;
            this.rdoLengthM.TabStop = true;
            this.rdoLengthM.Text = "m";
            this.rdoLengthM.UseVisualStyleBackColor = true;
            // 
            // rdoLengthFt
            // 
            this.rdoLengthFt.AutoSize = true;
            this.rdoLengthFt.Location = new System.Drawing.Point(6, 129);
            this.rdoLengthFt.Name = "rdoLengthFt";
            this.rdoLengthFt.Size = new System.Drawing.Size(29, 16);
            this.rdoLengthFt.TabIndex = 3;
            this.rdoLengthFt.Text = "ft";
            this.rdoLengthFt.UseVisualStyleBackColor = true;
            // 
            // rdoLengthCm
            // 
            this.rdoLengthCm.AutoSize = true;
            this.rdoLengthCm.Location = new System.Drawing.Point(6, 57);
            this.rdoLengthCm.Name = "rdoLengthCm";
            this.rdoLengthCm.Size = new System.Drawing.Size(41, 16);
            this.rdoLengthCm.TabIndex = 1;
            this.rdoLengthCm.Text = "cm";
            this.rdoLengthCm.UseVisualStyleBackColor = true;
            // 
            // rdoLengthMm
            // 
            this.rdoLengthMm.AutoSize = true;
            this.rdoLengthMm.Location = new System.Drawing.Point(6, 93);
            this.rdoLengthMm.Name = "rdoLengthMm";
            this.rdoLengthMm.Size = new System.Drawing.Size(45, 16);
            this.rdoLengthMm.TabIndex = 2;
            this.rdoLengthMm.Text = "mm";
            this.rdoLengthMm.UseVisualStyleBackColor = true;
            // 
            // grpTimeUnit
            // 
            this.grpTimeUnit.Controls.Add(this.rdoTimeSec);
            this.grpTimeUnit.Controls.Add(this.rdoTimeDay);
            this.grpTimeUnit.Controls.Add(this.rdoTimeMin);
            this.grpTimeUnit.Controls.Add(this.rdoTimeHour);
            this.grpTimeUnit.Location = new System.Drawing.Point(213, 32);
            this.grpTimeUnit.Name = "grpTimeUnit";
            this.grpTimeUnit.Size = new System.Drawing.Size(95, 236);
            this.grpTimeUnit.TabIndex = 2;
            this.grpTimeUnit.TabStop = false;
            this.grpTimeUnit.Text = "시간 단위 [T]";
            // 
            // rdoTimeSec
            // 
            this.rdoTimeSec.AutoSize = true;
            this.rdoTimeSec.Checked = true;
            this.rdoTimeSec.Location = new System.Drawing.Point(6, 21);
            this.rdoTimeSec.Name = "rdoTimeSec";
            this.rdoTimeSec.Size = new System.Drawing.Size(44, 16);
            this.rdoTimeSec.TabIndex = 0;
            this.rdoTimeSec.TabStop = true;
            this.rdoTimeSec.Text = "sec";
            this.rdoTimeSec.UseVisualStyleBackColor = true;
            // 
            // rdoTimeDay
            // 
            this.rdoTimeDay.AutoSize = true;
            this.rdoTimeDay.Location = new System.Drawing.Point(6, 129);
            this.rdoTimeDay.Name = "rdoTimeDay";
            this.rdoTimeDay.Size = new System.Drawing.Size(44, 16);
            this.rdoTimeDay.TabIndex = 3;
            this.rdoTimeDay.Text = "day";
            this.rdoTimeDay.UseVisualStyleBackColor = true;
            // 
            // rdoTimeMin
            // 
            this.rdoTimeMin.AutoSize = true;
            this.rdoTimeMin.Location = new System.Drawing.Point(6, 57);
            this.rdoTimeMin.Name = "rdoTimeMin";
            this.rdoTimeMin.Size = new System.Drawing.Size(44, 16);
            this.rdoTimeMin.TabIndex = 1;
            this.rdoTimeMin.Text = "min";
            this.rdoTimeMin.UseVisualStyleBackColor = true;
            // 
            // rdoTimeHour
            // 
            this.rdoTimeHour.AutoSize = true;
            this.rdoTimeHour.Location = new System.Drawing.Point(6, 93);
            this.rdoTimeHour.Name = "rdoTimeHour";
            this.rdoTimeHour.Size = new System.Drawing.Size(48, 16);
            this.rdoTimeHour.TabIndex = 2;
            this.rdoTimeHour.Text = "hour";
            this.rdoTimeHour.UseVisualStyleBackColor = true;
            // 
            // btnSetCurrent
            // 
            this.btnSetCurrent.Location = new System.Drawing.Point(13, 275);
            this.btnSetCurrent.Name = "btnSetCurrent";
            this.btnSetCurrent.Size = new System.Drawing.Size(94, 23);
            this.btnSetCurrent.TabIndex = 3;
            this.btnSetCurrent.Text = "현재 단위계";
            this.btnSetCurrent.UseVisualStyleBackColor = true;
            this.btnSetCurrent.Click += new System.EventHandler(this.btnSetCurrent_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(152, 304);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 4;
            this.btnApply.Text = "적용";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(233, 304);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "취소";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSetDefault
            // 
            this.btnSetDefault.Location = new System.Drawing.Point(12, 304);
            this.btnSetDefault.Name = "btnSetDefault";
            this.btnSetDefault.Size = new System.Drawing.Size(94, 23);
            this.btnSetDefault.TabIndex = 6;
            this.btnSetDefault.Text = "기본 단위계";
            this.btnSetDefault.UseVisualStyleBackColor = true;
            this.btnSetDefault.Click += new System.EventHandler(this.btnSetDefault_Click);
            // 
            // btnApplyAll
            // 
            this.btnApplyAll.Location = new System.Drawing.Point(233, 275);
            this.btnApplyAll.Name = "btnApplyAll";
            this.btnApplyAll.Size = new System.Drawing.Size(75, 23);
            this.btnApplyAll.TabIndex = 7;
            this.btnApplyAll.Text = "모두 적용";
            this.btnApplyAll.UseVisualStyleBackColor = true;
            this.btnApplyAll.Click += new System.EventHandler(this.btnApplyAll_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(12, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(37, 12);
            this.lblTitle.TabIndex = 8;
            this.lblTitle.Text = "Title :";
            // 
            // txtTitleName
            // 
            this.txtTitleName.BackColor = System.Drawing.SystemColors.Control;
            this.txtTitleName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTitleName.Location = new System.Drawing.Point(89, 12);
            this.txtTitleName.Name = "txtTitleName";
            this.txtTitleName.ReadOnly = true;
            this.txtTitleName.Size = new System.Drawing.Size(227, 14);
            this.txtTitleName.TabIndex = 10;
            this.txtTitleName.Text = "Untitle";
            this.txtTitleName.WordWrap = false;
            // 
            // UnitSystemImport
            // 
            this.AcceptButton = this.btnApply;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(320, 339);
            this.Controls.Add(this.txtTitleName);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnApplyAll);
            this.Controls.Add(this.btnSetDefault);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnSetCurrent);
            this.Controls.Add(this.grpTimeUnit);
            this.Controls.Add(this.grpLengthUnit);
            this.Controls.Add(this.grpForceUnit);
            this.Name = "UnitSystemImport";
            this.Text = "단위계 설정";
            this.Load += new System.EventHandler(this.UnitSystem_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.grpForceUnit.ResumeLayout(false);
            this.grpForceUnit.PerformLayout();
            this.grpLengthUnit.ResumeLayout(false);
            this.grpLengthUnit.PerformLayout();
            this.grpTimeUnit.ResumeLayout(false);
            this.grpTimeUnit.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.GroupBox grpForceUnit;
        private System.Windows.Forms.GroupBox grpLengthUnit;
        private System.Windows.Forms.GroupBox grpTimeUnit;
        private System.Windows.Forms.RadioButton rdoForceKips;
        private System.Windows.Forms.RadioButton rdoForceLbf;
        private System.Windows.Forms.RadioButton rdoForceKgf;
        private System.Windows.Forms.RadioButton rdoForceTonf;
        private System.Windows.Forms.RadioButton rdoForceN;
        private System.Windows.Forms.RadioButton rdoLengthInch;
        private System.Windows.Forms.RadioButton rdoLengthM;
        private System.Windows.Forms.RadioButton rdoLengthFt;
        private System.Windows.Forms.RadioButton rdoLengthCm;
        private System.Windows.Forms.RadioButton rdoLengthMm;
        private System.Windows.Forms.RadioButton rdoTimeSec;
        private System.Windows.Forms.RadioButton rdoTimeDay;
        private System.Windows.Forms.RadioButton rdoTimeMin;
        private System.Windows.Forms.RadioButton rdoTimeHour;
        private System.Windows.Forms.Button btnSetCurrent;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.RadioButton rdoForceKN;
        private System.Windows.Forms.Button btnSetDefault;
        private System.Windows.Forms.Button btnApplyAll;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TextBox txtTitleName;
    }
}
