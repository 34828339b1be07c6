namespace CymeVio
{
    partial class AnalCtrlSStcPage
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox ChkSensitivity;
        private System.Windows.Forms.CheckBox ChkProbability;
        private System.Windows.Forms.GroupBox grpProbability;
        private System.Windows.Forms.Label lblSamplingMethod;
        private System.Windows.Forms.Label lblSampleNum;
        private MLib.MComboBoxStrNData cmbSamplingMethod;
        private System.Windows.Forms.CheckBox ChkUseSpartial;
        private GTS2D_adp.UnitText txtSampleNum;
        private System.Windows.Forms.GroupBox grpUseSpartial;
        private System.Windows.Forms.RadioButton rdoEachSlice;
        private System.Windows.Forms.RadioButton rdoSamplingDist;
        private GTS2D_adp.UnitText txtSamplingDist;
        private GTS2D_adp.UnitLable untSamplingDist;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ChkSensitivity = new System.Windows.Forms.CheckBox();
            this.ChkProbability = new System.Windows.Forms.CheckBox();
            this.grpProbability = new System.Windows.Forms.GroupBox();
            this.ChkUseSpartial = new System.Windows.Forms.CheckBox();
            this.txtSampleNum = new GTS2D_adp.UnitText(this.components);
            this.lblSampleNum = new System.Windows.Forms.Label();
            this.cmbSamplingMethod = new MLib.MComboBoxStrNData(this.components);
            this.lblSamplingMethod = new System.Windows.Forms.Label();
            this.grpUseSpartial = new System.Windows.Forms.GroupBox();
            this.untSamplingDist = new GTS2D_adp.UnitLable(this.components);
            this.txtSamplingDist = new GTS2D_adp.UnitText(this.components);
            this.rdoSamplingDist = new System.Windows.Forms.RadioButton();
            this.rdoEachSlice = new System.Windows.Forms.RadioButton();
            this.grpProbability.SuspendLayout();
            this.grpUseSpartial.SuspendLayout();
            this.SuspendLayout();
            // 
            // ChkSensitivity
            // 
            this.ChkSensitivity.AutoSize = true;
            this.ChkSensitivity.Location = new System.Drawing.Point(14, 12);
            this.ChkSensitivity.Name = "ChkSensitivity";
            this.ChkSensitivity.Size = new System.Drawing.Size(81, 16);
            this.ChkSensitivity.TabIndex = 10;
            this.ChkSensitivity.Text = "Sensitivity";
            this.ChkSensitivity.UseVisualStyleBackColor = true;
            // 
            // ChkProbability
            // 
            this.ChkProbability.AutoSize = true;
            this.ChkProbability.Location = new System.Drawing.Point(14, 41);
            this.ChkProbability.Name = "ChkProbability";
            this.ChkProbability.Size = new System.Drawing.Size(83, 16);
            this.ChkProbability.TabIndex = 11;
            this.ChkProbability.Text = "Probability";
            this.ChkProbability.UseVisualStyleBackColor = true;
            this.ChkProbability.CheckedChanged += new System.EventHandler(this.ChkProbability_Click);
            // 
            // grpProbability
            // 
            this.grpProbability.Controls.Add(this.ChkUseSpartial);
            this.grpProbability.Controls.Add(this.txtSampleNum);
            this.grpProbability.Controls.Add(this.lblSampleNum);
            this.grpProbability.Controls.Add(this.cmbSamplingMethod);
            this.grpProbability.Controls.Add(this.lblSamplingMethod);
            this.grpProbability.Controls.Add(this.grpUseSpartial);
            this.grpProbability.Location = new System.Drawing.Point(8, 43);
            this.grpProbability.Name = "grpProbability";
            this.grpProbability.Size = new System.Drawing.Size(364, 191);
            this.grpProbability.TabIndex = 22;
            this.grpProbability.TabStop = false;
            // 
            // ChkUseSpartial
            // 
            this.ChkUseSpartial.AutoSize = true;
            this.ChkUseSpartial.Location = new System.Drawing.Point(17, 95);
            this.ChkUseSpartial.Name = "ChkUseSpartial";
            this.ChkUseSpartial.Size = new System.Drawing.Size(149, 16);
            this.ChkUseSpartial.TabIndex = 23;
            this.ChkUseSpartial.Text = "User Spartial Variation";
            this.ChkUseSpartial.UseVisualStyleBackColor = true;
            this.ChkUseSpartial.CheckedChanged += new System.EventHandler(this.ChkUseSpartial_Click);
            // 
            // txtSampleNum
            // 
            this.txtSampleNum.Location = new System.Drawing.Point(153, 57);
            this.txtSampleNum.Name = "txtSampleNum";
            this.txtSampleNum.Size = new System.Drawing.Size(87, 21);
            this.txtSampleNum.TabIndex = 26;
            this.txtSampleNum.Text = "2000";
            this.txtSampleNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSampleNum.TransValue = false;
            this.txtSampleNum.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.txtSampleNum.UnitValue = 2000D;
            this.txtSampleNum.valueTypeDouble = true;
            // 
            // lblSampleNum
            // 
            this.lblSampleNum.AutoSize = true;
            this.lblSampleNum.Location = new System.Drawing.Point(20, 60);
            this.lblSampleNum.Name = "lblSampleNum";
            this.lblSampleNum.Size = new System.Drawing.Size(111, 12);
            this.lblSampleNum.TabIndex = 25;
            this.lblSampleNum.Text = "Number of Sample";
            // 
            // cmbSamplingMethod
            // 
            this.cmbSamplingMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSamplingMethod.FormattingEnabled = true;
            this.cmbSamplingMethod.IsMeasuring = true;
            this.cmbSamplingMethod.Items.AddRange(new object[] {
            "마지막 스텝",
            "전체 스텝"});
            this.cmbSamplingMethod.Location = new System.Drawing.Point(153, 24);
            this.cmbSamplingMethod.Name = "cmbSamplingMethod";
            this.cmbSamplingMethod.Size = new System.Drawing.Size(181, 20);
            this.cmbSamplingMethod.TabIndex = 24;
            // 
            // lblSamplingMethod
            // 
            this.lblSamplingMethod.AutoSize = true;
            this.lblSamplingMethod.Location = new System.Drawing.Point(20, 32);
            this.lblSamplingMethod.Name = "lblSamplingMethod";
            this.lblSamplingMethod.Size = new System.Drawing.Size(104, 12);
            this.lblSamplingMethod.TabIndex = 23;
            this.lblSamplingMethod.Text = "Sampling Method";
            // 
            // grpUseSpartial
            // 
            this.grpUseSpartial.Controls.Add(this.untSamplingDist);
            this.grpUseSpartial.Controls.Add(this.txtSamplingDist);
            this.grpUseSpartial.Controls.Add(this.rdoSamplingDist);
            this.grpUseSpartial.Controls.Add(this.rdoEachSlice);
            this.grpUseSpartial.Location = new System.Drawing.Point(12, 96);
            this.grpUseSpartial.Name = "grpUseSpartial";
            this.grpUseSpartial.Size = new System.Drawing.Size(340, 81);
            this.grpUseSpartial.TabIndex = 23;
            this.grpUseSpartial.TabStop = false;
            // 
            // untSamplingDist
            // 
            this.untSamplingDist.AutoSize = true;
            this.untSamplingDist.Location = new System.Drawing.Point(291, 52);
            this.untSamplingDist.Name = "untSamplingDist";
            this.untSamplingDist.Size = new System.Drawing.Size(16, 12);
            this.untSamplingDist.TabIndex = 28;
            this.untSamplingDist.Text = "m";
            this.untSamplingDist.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.untSamplingDist.UnitType = gdbAdapter.D_UNITSYS._NONE;
            // 
            // txtSamplingDist
            // 
            this.txtSamplingDist.Location = new System.Drawing.Point(189, 48);
            this.txtSamplingDist.Name = "txtSamplingDist";
            this.txtSamplingDist.Size = new System.Drawing.Size(89, 21);
            this.txtSamplingDist.TabIndex = 27;
            this.txtSamplingDist.Text = "0";
            this.txtSamplingDist.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSamplingDist.TransValue = false;
            this.txtSamplingDist.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.txtSamplingDist.UnitValue = 0D;
            this.txtSamplingDist.valueTypeDouble = true;
            // 
            // rdoSamplingDist
            // 
            this.rdoSamplingDist.AutoSize = true;
            this.rdoSamplingDist.Location = new System.Drawing.Point(10, 50);
            this.rdoSamplingDist.Name = "rdoSamplingDist";
            this.rdoSamplingDist.Size = new System.Drawing.Size(155, 16);
            this.rdoSamplingDist.TabIndex = 23;
            this.rdoSamplingDist.Text = "Use Sampling Distance";
            this.rdoSamplingDist.UseVisualStyleBackColor = true;
            this.rdoSamplingDist.Enter += new System.EventHandler(this.rdoSamplingDist_Click);
            // 
            // rdoEachSlice
            // 
            this.rdoEachSlice.AutoSize = true;
            this.rdoEachSlice.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rdoEachSlice.Checked = true;
            this.rdoEachSlice.Location = new System.Drawing.Point(10, 23);
            this.rdoEachSlice.Name = "rdoEachSlice";
            this.rdoEachSlice.Size = new System.Drawing.Size(131, 16);
            this.rdoEachSlice.TabIndex = 23;
            this.rdoEachSlice.TabStop = true;
            this.rdoEachSlice.Text = "Sample Each Slice";
            this.rdoEachSlice.UseVisualStyleBackColor = true;
            this.rdoEachSlice.Enter += new System.EventHandler(this.rdoEachSlice_Click);
            // 
            // AnalCtrlSStcPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ChkProbability);
            this.Controls.Add(this.ChkSensitivity);
            this.Controls.Add(this.grpProbability);
            this.Name = "AnalCtrlSStcPage";
            this.Size = new System.Drawing.Size(380, 565);
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.grpProbability.ResumeLayout(false);
            this.grpProbability.PerformLayout();
            this.grpUseSpartial.ResumeLayout(false);
            this.grpUseSpartial.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    
    }
}
