namespace CymeVio
{
    partial class AttribureWizardData
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if ( disposing && components != null ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpProperties = new System.Windows.Forms.GroupBox();
            this.txtDilatancyAngle = new GTS2D_adp.UnitText(this.components);
            this.chkConsiderElement = new System.Windows.Forms.CheckBox();
            this.ulbDilatancyAngle = new GTS2D_adp.UnitLable(this.components);
            this.chkDilatancyAngle = new System.Windows.Forms.CheckBox();
            this.txtStrengthReduction = new System.Windows.Forms.TextBox();
            this.lblStrengthReduction = new System.Windows.Forms.Label();
            this.txtVitualThickness = new System.Windows.Forms.TextBox();
            this.lblVitualThickness = new System.Windows.Forms.Label();
            this.grpTensionCutoff = new System.Windows.Forms.GroupBox();
            this.txtTensileStrength = new GTS2D_adp.UnitText(this.components);
            this.grpModel2Model = new System.Windows.Forms.GroupBox();
            this.txtReduceShear = new GTS2D_adp.UnitText(this.components);
            this.ulbReduceShear = new GTS2D_adp.UnitLable(this.components);
            this.rdoConstantShear = new System.Windows.Forms.RadioButton();
            this.lblReduceShear = new System.Windows.Forms.Label();
            this.rdoBrittle = new System.Windows.Forms.RadioButton();
            this.ulbTensileStrength = new GTS2D_adp.UnitLable(this.components);
            this.lblTensileStrength = new System.Windows.Forms.Label();
            this.chkTensionCutoff = new System.Windows.Forms.CheckBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.grpProperties.SuspendLayout();
            this.grpTensionCutoff.SuspendLayout();
            this.grpModel2Model.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpProperties
            // 
            this.grpProperties.Controls.Add(this.txtDilatancyAngle);
            this.grpProperties.Controls.Add(this.chkConsiderElement);
            this.grpProperties.Controls.Add(this.ulbDilatancyAngle);
            this.grpProperties.Controls.Add(this.chkDilatancyAngle);
            this.grpProperties.Controls.Add(this.txtStrengthReduction);
            this.grpProperties.Controls.Add(this.lblStrengthReduction);
            this.grpProperties.Controls.Add(this.txtVitualThickness);
            this.grpProperties.Controls.Add(this.lblVitualThickness);
            this.grpProperties.Location = new System.Drawing.Point(13, 13);
            this.grpProperties.Name = "grpProperties";
            this.grpProperties.Size = new System.Drawing.Size(334, 125);
            this.grpProperties.TabIndex = 0;
            this.grpProperties.TabStop = false;
            this.grpProperties.Text = "속성";
            // 
            // txtDilatancyAngle
            // 
            this.txtDilatancyAngle.Location = new System.Drawing.Point(160, 71);
            this.txtDilatancyAngle.Name = "txtDilatancyAngle";
            this.txtDilatancyAngle.Size = new System.Drawing.Size(91, 21);
            this.txtDilatancyAngle.TabIndex = 5;
            this.txtDilatancyAngle.Text = "0";
            this.txtDilatancyAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDilatancyAngle.TransValue = true;
            this.txtDilatancyAngle.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.txtDilatancyAngle.UnitValue = 0;
            this.txtDilatancyAngle.valueTypeDouble = true;
            // 
            // chkConsiderElement
            // 
            this.chkConsiderElement.AutoSize = true;
            this.chkConsiderElement.Location = new System.Drawing.Point(12, 100);
            this.chkConsiderElement.Name = "chkConsiderElement";
            this.chkConsiderElement.Size = new System.Drawing.Size(100, 16);
            this.chkConsiderElement.TabIndex = 7;
            this.chkConsiderElement.Text = "요소크기 고려";
            this.chkConsiderElement.UseVisualStyleBackColor = true;
            // 
            // ulbDilatancyAngle
            // 
            this.ulbDilatancyAngle.Location = new System.Drawing.Point(254, 71);
            this.ulbDilatancyAngle.Name = "ulbDilatancyAngle";
            this.ulbDilatancyAngle.Size = new System.Drawing.Size(55, 21);
            this.ulbDilatancyAngle.TabIndex = 6;
            this.ulbDilatancyAngle.Text = "[deg]";
            this.ulbDilatancyAngle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ulbDilatancyAngle.UnitType = gdbAdapter.D_UNITSYS._NONE;
            // 
            // chkDilatancyAngle
            // 
            this.chkDilatancyAngle.AutoSize = true;
            this.chkDilatancyAngle.Location = new System.Drawing.Point(12, 73);
            this.chkDilatancyAngle.Name = "chkDilatancyAngle";
            this.chkDilatancyAngle.Size = new System.Drawing.Size(60, 16);
            this.chkDilatancyAngle.TabIndex = 4;
            this.chkDilatancyAngle.Text = "팽창각";
            this.chkDilatancyAngle.UseVisualStyleBackColor = true;
            this.chkDilatancyAngle.Click += new System.EventHandler(this.chkDilatancyAngle_CheckedChanged);
            // 
            // txtStrengthReduction
            // 
            this.txtStrengthReduction.Location = new System.Drawing.Point(160, 44);
            this.txtStrengthReduction.Name = "txtStrengthReduction";
            this.txtStrengthReduction.Size = new System.Drawing.Size(91, 21);
            this.txtStrengthReduction.TabIndex = 3;
            this.txtStrengthReduction.Text = "0";
            this.txtStrengthReduction.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblStrengthReduction
            // 
            this.lblStrengthReduction.AutoSize = true;
            this.lblStrengthReduction.Location = new System.Drawing.Point(12, 48);
            this.lblStrengthReduction.Name = "lblStrengthReduction";
            this.lblStrengthReduction.Size = new System.Drawing.Size(103, 12);
            this.lblStrengthReduction.TabIndex = 2;
            this.lblStrengthReduction.Text = "강도감소 계수 (R)";
            this.lblStrengthReduction.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtVitualThickness
            // 
            this.txtVitualThickness.Location = new System.Drawing.Point(160, 17);
            this.txtVitualThickness.Name = "txtVitualThickness";
            this.txtVitualThickness.Size = new System.Drawing.Size(91, 21);
            this.txtVitualThickness.TabIndex = 1;
            this.txtVitualThickness.Text = "0";
            this.txtVitualThickness.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblVitualThickness
            // 
            this.lblVitualThickness.AutoSize = true;
            this.lblVitualThickness.Location = new System.Drawing.Point(12, 21);
            this.lblVitualThickness.Name = "lblVitualThickness";
            this.lblVitualThickness.Size = new System.Drawing.Size(104, 12);
            this.lblVitualThickness.TabIndex = 0;
            this.lblVitualThickness.Text = "가상두께 계수 (tv)";
            this.lblVitualThickness.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpTensionCutoff
            // 
            this.grpTensionCutoff.Controls.Add(this.txtTensileStrength);
            this.grpTensionCutoff.Controls.Add(this.grpModel2Model);
            this.grpTensionCutoff.Controls.Add(this.ulbTensileStrength);
            this.grpTensionCutoff.Controls.Add(this.lblTensileStrength);
            this.grpTensionCutoff.Controls.Add(this.chkTensionCutoff);
            this.grpTensionCutoff.Location = new System.Drawing.Point(13, 145);
            this.grpTensionCutoff.Name = "grpTensionCutoff";
            this.grpTensionCutoff.Size = new System.Drawing.Size(334, 154);
            this.grpTensionCutoff.TabIndex = 1;
            this.grpTensionCutoff.TabStop = false;
            // 
            // txtTensileStrength
            // 
            this.txtTensileStrength.Location = new System.Drawing.Point(160, 22);
            this.txtTensileStrength.Name = "txtTensileStrength";
            this.txtTensileStrength.Size = new System.Drawing.Size(91, 21);
            this.txtTensileStrength.TabIndex = 2;
            this.txtTensileStrength.Text = "0";
            this.txtTensileStrength.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTensileStrength.TransValue = true;
            this.txtTensileStrength.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.txtTensileStrength.UnitValue = 0;
            this.txtTensileStrength.valueTypeDouble = true;
            // 
            // grpModel2Model
            // 
            this.grpModel2Model.Controls.Add(this.txtReduceShear);
            this.grpModel2Model.Controls.Add(this.ulbReduceShear);
            this.grpModel2Model.Controls.Add(this.rdoConstantShear);
            this.grpModel2Model.Controls.Add(this.lblReduceShear);
            this.grpModel2Model.Controls.Add(this.rdoBrittle);
            this.grpModel2Model.Enabled = false;
            this.grpModel2Model.Location = new System.Drawing.Point(8, 49);
            this.grpModel2Model.Name = "grpModel2Model";
            this.grpModel2Model.Size = new System.Drawing.Size(320, 99);
            this.grpModel2Model.TabIndex = 4;
            this.grpModel2Model.TabStop = false;
            this.grpModel2Model.Text = "모드II-모델";
            // 
            // txtReduceShear
            // 
            this.txtReduceShear.Location = new System.Drawing.Point(152, 69);
            this.txtReduceShear.Name = "txtReduceShear";
            this.txtReduceShear.Size = new System.Drawing.Size(91, 21);
            this.txtReduceShear.TabIndex = 3;
            this.txtReduceShear.Text = "0";
            this.txtReduceShear.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtReduceShear.TransValue = true;
            this.txtReduceShear.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.txtReduceShear.UnitValue = 0;
            this.txtReduceShear.valueTypeDouble = true;
            // 
            // ulbReduceShear
            // 
            this.ulbReduceShear.Location = new System.Drawing.Point(246, 69);
            this.ulbReduceShear.Name = "ulbReduceShear";
            this.ulbReduceShear.Size = new System.Drawing.Size(71, 21);
            this.ulbReduceShear.TabIndex = 4;
            this.ulbReduceShear.Text = "tonf/mm^3";
            this.ulbReduceShear.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ulbReduceShear.UnitType = gdbAdapter.D_UNITSYS._NONE;
            // 
            // rdoConstantShear
            // 
            this.rdoConstantShear.AutoSize = true;
            this.rdoConstantShear.Location = new System.Drawing.Point(8, 48);
            this.rdoConstantShear.Name = "rdoConstantShear";
            this.rdoConstantShear.Size = new System.Drawing.Size(99, 16);
            this.rdoConstantShear.TabIndex = 1;
            this.rdoConstantShear.Text = "일정 전단유지";
            this.rdoConstantShear.UseVisualStyleBackColor = true;
            // 
            // lblReduceShear
            // 
            this.lblReduceShear.AutoSize = true;
            this.lblReduceShear.Location = new System.Drawing.Point(8, 73);
            this.lblReduceShear.Name = "lblReduceShear";
            this.lblReduceShear.Size = new System.Drawing.Size(77, 12);
            this.lblReduceShear.TabIndex = 2;
            this.lblReduceShear.Text = "감쇠전단강성";
            this.lblReduceShear.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rdoBrittle
            // 
            this.rdoBrittle.AutoSize = true;
            this.rdoBrittle.Checked = true;
            this.rdoBrittle.Location = new System.Drawing.Point(8, 24);
            this.rdoBrittle.Name = "rdoBrittle";
            this.rdoBrittle.Size = new System.Drawing.Size(47, 16);
            this.rdoBrittle.TabIndex = 0;
            this.rdoBrittle.TabStop = true;
            this.rdoBrittle.Text = "취성";
            this.rdoBrittle.UseVisualStyleBackColor = true;
            // 
            // ulbTensileStrength
            // 
            this.ulbTensileStrength.Enabled = false;
            this.ulbTensileStrength.Location = new System.Drawing.Point(254, 22);
            this.ulbTensileStrength.Name = "ulbTensileStrength";
            this.ulbTensileStrength.Size = new System.Drawing.Size(71, 21);
            this.ulbTensileStrength.TabIndex = 3;
            this.ulbTensileStrength.Text = "tonf/mm^3";
            this.ulbTensileStrength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ulbTensileStrength.UnitType = gdbAdapter.D_UNITSYS._NONE;
            // 
            // lblTensileStrength
            // 
            this.lblTensileStrength.AutoSize = true;
            this.lblTensileStrength.Enabled = false;
            this.lblTensileStrength.Location = new System.Drawing.Point(12, 25);
            this.lblTensileStrength.Name = "lblTensileStrength";
            this.lblTensileStrength.Size = new System.Drawing.Size(53, 12);
            this.lblTensileStrength.TabIndex = 1;
            this.lblTensileStrength.Text = "인장강도";
            this.lblTensileStrength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkTensionCutoff
            // 
            this.chkTensionCutoff.AutoSize = true;
            this.chkTensionCutoff.Location = new System.Drawing.Point(8, 0);
            this.chkTensionCutoff.Name = "chkTensionCutoff";
            this.chkTensionCutoff.Size = new System.Drawing.Size(76, 16);
            this.chkTensionCutoff.TabIndex = 0;
            this.chkTensionCutoff.Text = "인장 절삭";
            this.chkTensionCutoff.UseVisualStyleBackColor = true;
            this.chkTensionCutoff.Click += new System.EventHandler(this.chkTensionCutoff_CheckedChanged);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(191, 305);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "확인";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(273, 305);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "취소";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // AttribureWizardData
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(360, 339);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.grpTensionCutoff);
            this.Controls.Add(this.grpProperties);
            this.Name = "AttribureWizardData";
            this.Text = "경계면요소 특성 위저드";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.grpProperties.ResumeLayout(false);
            this.grpProperties.PerformLayout();
            this.grpTensionCutoff.ResumeLayout(false);
            this.grpTensionCutoff.PerformLayout();
            this.grpModel2Model.ResumeLayout(false);
            this.grpModel2Model.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpProperties;
        private System.Windows.Forms.TextBox txtVitualThickness;
        private System.Windows.Forms.Label lblVitualThickness;
        private System.Windows.Forms.CheckBox chkConsiderElement;
        private GTS2D_adp.UnitLable ulbDilatancyAngle;
        private System.Windows.Forms.CheckBox chkDilatancyAngle;
        private System.Windows.Forms.TextBox txtStrengthReduction;
        private System.Windows.Forms.Label lblStrengthReduction;
        private System.Windows.Forms.GroupBox grpTensionCutoff;
        private GTS2D_adp.UnitLable ulbTensileStrength;
        private System.Windows.Forms.Label lblTensileStrength;
        private System.Windows.Forms.CheckBox chkTensionCutoff;
        private System.Windows.Forms.GroupBox grpModel2Model;
        private GTS2D_adp.UnitLable ulbReduceShear;
        private System.Windows.Forms.RadioButton rdoConstantShear;
        private System.Windows.Forms.Label lblReduceShear;
        private System.Windows.Forms.RadioButton rdoBrittle;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnClose;
        private GTS2D_adp.UnitText txtDilatancyAngle;
        private GTS2D_adp.UnitText txtTensileStrength;
        private GTS2D_adp.UnitText txtReduceShear;
    }
}
