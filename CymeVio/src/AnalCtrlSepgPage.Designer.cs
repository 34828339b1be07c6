namespace CymeVio
{
    partial class AnalCtrlSepgPage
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpConvergence = new System.Windows.Forms.GroupBox();
            this.txtConvTol = new GTS2D_adp.UnitText(this.components);
            this.txtConvMaxNum = new System.Windows.Forms.NumericUpDown();
            this.lblConvTol = new System.Windows.Forms.Label();
            this.lblConvMaxNum = new System.Windows.Forms.Label();
            this.grpPotential = new System.Windows.Forms.GroupBox();
            this.txtRepeat = new System.Windows.Forms.NumericUpDown();
            this.lblRepeat = new System.Windows.Forms.Label();
            this.rdoRepeat = new System.Windows.Forms.RadioButton();
            this.untElevInc = new GTS2D_adp.UnitLable(this.components);
            this.txtElevInc = new GTS2D_adp.UnitText(this.components);
            this.untPresInc = new GTS2D_adp.UnitLable(this.components);
            this.txtPresInc = new GTS2D_adp.UnitText(this.components);
            this.rdoElevation = new System.Windows.Forms.RadioButton();
            this.lblElevInc = new System.Windows.Forms.Label();
            this.rdoPressure = new System.Windows.Forms.RadioButton();
            this.lblPresInc = new System.Windows.Forms.Label();
            this.btnTimeStep = new System.Windows.Forms.Button();
            this.grpLimitMaxMinusPrs = new System.Windows.Forms.GroupBox();
            this.lblLimitMaxMinusPrs = new System.Windows.Forms.Label();
            this.untLimitMaxMinusPrs = new GTS2D_adp.UnitLable(this.components);
            this.edtLimitMaxMinusPrs = new GTS2D_adp.UnitText(this.components);
            this.chkLimitMaxMinusPrs = new System.Windows.Forms.CheckBox();
            this.grpConvergence.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtConvMaxNum)).BeginInit();
            this.grpPotential.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRepeat)).BeginInit();
            this.grpLimitMaxMinusPrs.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpConvergence
            // 
            this.grpConvergence.Controls.Add(this.txtConvTol);
            this.grpConvergence.Controls.Add(this.txtConvMaxNum);
            this.grpConvergence.Controls.Add(this.lblConvTol);
            this.grpConvergence.Controls.Add(this.lblConvMaxNum);
            this.grpConvergence.Location = new System.Drawing.Point(13, 12);
            this.grpConvergence.Name = "grpConvergence";
            this.grpConvergence.Size = new System.Drawing.Size(355, 77);
            this.grpConvergence.TabIndex = 0;
            this.grpConvergence.TabStop = false;
            this.grpConvergence.Text = "수렴기준";
            // 
            // txtConvTol
            // 
            this.txtConvTol.Location = new System.Drawing.Point(263, 47);
            this.txtConvTol.Name = "txtConvTol";
            this.txtConvTol.Size = new System.Drawing.Size(86, 21);
            this.txtConvTol.TabIndex = 3;
            this.txtConvTol.Text = "1";
            this.txtConvTol.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtConvTol.TransValue = false;
            this.txtConvTol.UnitType = 0;
            this.txtConvTol.UnitValue = 1D;
            this.txtConvTol.valueTypeDouble = true;
            // 
            // txtConvMaxNum
            // 
            this.txtConvMaxNum.Location = new System.Drawing.Point(263, 20);
            this.txtConvMaxNum.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.txtConvMaxNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtConvMaxNum.Name = "txtConvMaxNum";
            this.txtConvMaxNum.Size = new System.Drawing.Size(86, 21);
            this.txtConvMaxNum.TabIndex = 1;
            this.txtConvMaxNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtConvMaxNum.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // lblConvTol
            // 
            this.lblConvTol.AutoSize = true;
            this.lblConvTol.Location = new System.Drawing.Point(7, 51);
            this.lblConvTol.Name = "lblConvTol";
            this.lblConvTol.Size = new System.Drawing.Size(53, 12);
            this.lblConvTol.TabIndex = 2;
            this.lblConvTol.Text = "수렴오차";
            this.lblConvTol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblConvMaxNum
            // 
            this.lblConvMaxNum.AutoSize = true;
            this.lblConvMaxNum.Location = new System.Drawing.Point(7, 26);
            this.lblConvMaxNum.Name = "lblConvMaxNum";
            this.lblConvMaxNum.Size = new System.Drawing.Size(81, 12);
            this.lblConvMaxNum.TabIndex = 0;
            this.lblConvMaxNum.Text = "최대 시도횟수";
            this.lblConvMaxNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpPotential
            // 
            this.grpPotential.Controls.Add(this.txtRepeat);
            this.grpPotential.Controls.Add(this.lblRepeat);
            this.grpPotential.Controls.Add(this.rdoRepeat);
            this.grpPotential.Controls.Add(this.untElevInc);
            this.grpPotential.Controls.Add(this.txtElevInc);
            this.grpPotential.Controls.Add(this.untPresInc);
            this.grpPotential.Controls.Add(this.txtPresInc);
            this.grpPotential.Controls.Add(this.rdoElevation);
            this.grpPotential.Controls.Add(this.lblElevInc);
            this.grpPotential.Controls.Add(this.rdoPressure);
            this.grpPotential.Controls.Add(this.lblPresInc);
            this.grpPotential.Location = new System.Drawing.Point(13, 95);
            this.grpPotential.Name = "grpPotential";
            this.grpPotential.Size = new System.Drawing.Size(355, 181);
            this.grpPotential.TabIndex = 1;
            this.grpPotential.TabStop = false;
            this.grpPotential.Text = "잠재 침투면";
            // 
            // txtRepeat
            // 
            this.txtRepeat.Location = new System.Drawing.Point(192, 46);
            this.txtRepeat.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.txtRepeat.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtRepeat.Name = "txtRepeat";
            this.txtRepeat.Size = new System.Drawing.Size(77, 21);
            this.txtRepeat.TabIndex = 2;
            this.txtRepeat.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRepeat.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // lblRepeat
            // 
            this.lblRepeat.Location = new System.Drawing.Point(23, 44);
            this.lblRepeat.Name = "lblRepeat";
            this.lblRepeat.Size = new System.Drawing.Size(153, 21);
            this.lblRepeat.TabIndex = 1;
            this.lblRepeat.Text = "최대 반복횟수";
            this.lblRepeat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rdoRepeat
            // 
            this.rdoRepeat.Checked = true;
            this.rdoRepeat.Location = new System.Drawing.Point(6, 20);
            this.rdoRepeat.Name = "rdoRepeat";
            this.rdoRepeat.Size = new System.Drawing.Size(263, 21);
            this.rdoRepeat.TabIndex = 0;
            this.rdoRepeat.TabStop = true;
            this.rdoRepeat.Text = "최대 압력에 의한 재조사";
            this.rdoRepeat.UseVisualStyleBackColor = true;
            this.rdoRepeat.CheckedChanged += new System.EventHandler(this.OnChangeSeepageFaceRdo);
            // 
            // untElevInc
            // 
            this.untElevInc.AutoSize = true;
            this.untElevInc.Location = new System.Drawing.Point(278, 145);
            this.untElevInc.Name = "untElevInc";
            this.untElevInc.Size = new System.Drawing.Size(27, 12);
            this.untElevInc.TabIndex = 10;
            this.untElevInc.Text = "mm";
            this.untElevInc.UnitType = 0;
            // 
            // txtElevInc
            // 
            this.txtElevInc.Location = new System.Drawing.Point(192, 140);
            this.txtElevInc.Name = "txtElevInc";
            this.txtElevInc.Size = new System.Drawing.Size(81, 21);
            this.txtElevInc.TabIndex = 9;
            this.txtElevInc.Text = "0";
            this.txtElevInc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtElevInc.TransValue = false;
            this.txtElevInc.UnitType = 0;
            this.txtElevInc.UnitValue = 0D;
            this.txtElevInc.valueTypeDouble = true;
            // 
            // untPresInc
            // 
            this.untPresInc.AutoSize = true;
            this.untPresInc.Location = new System.Drawing.Point(278, 97);
            this.untPresInc.Name = "untPresInc";
            this.untPresInc.Size = new System.Drawing.Size(65, 12);
            this.untPresInc.TabIndex = 6;
            this.untPresInc.Text = "tonf/mm^2";
            this.untPresInc.UnitType = 0;
            // 
            // txtPresInc
            // 
            this.txtPresInc.Location = new System.Drawing.Point(192, 92);
            this.txtPresInc.Name = "txtPresInc";
            this.txtPresInc.Size = new System.Drawing.Size(81, 21);
            this.txtPresInc.TabIndex = 5;
            this.txtPresInc.Text = "0";
            this.txtPresInc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPresInc.TransValue = false;
            this.txtPresInc.UnitType = 0;
            this.txtPresInc.UnitValue = 0D;
            this.txtPresInc.valueTypeDouble = true;
            // 
            // rdoElevation
            // 
            this.rdoElevation.Location = new System.Drawing.Point(6, 116);
            this.rdoElevation.Name = "rdoElevation";
            this.rdoElevation.Size = new System.Drawing.Size(263, 21);
            this.rdoElevation.TabIndex = 7;
            this.rdoElevation.Text = "최소 높이에 의한 재조사";
            this.rdoElevation.UseVisualStyleBackColor = true;
            this.rdoElevation.CheckedChanged += new System.EventHandler(this.OnChangeSeepageFaceRdo);
            // 
            // lblElevInc
            // 
            this.lblElevInc.Location = new System.Drawing.Point(22, 140);
            this.lblElevInc.Name = "lblElevInc";
            this.lblElevInc.Size = new System.Drawing.Size(153, 21);
            this.lblElevInc.TabIndex = 8;
            this.lblElevInc.Text = "높이증가";
            this.lblElevInc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rdoPressure
            // 
            this.rdoPressure.Location = new System.Drawing.Point(6, 68);
            this.rdoPressure.Name = "rdoPressure";
            this.rdoPressure.Size = new System.Drawing.Size(263, 21);
            this.rdoPressure.TabIndex = 3;
            this.rdoPressure.Text = "최대 압력에 의한 재조사";
            this.rdoPressure.UseVisualStyleBackColor = true;
            this.rdoPressure.CheckedChanged += new System.EventHandler(this.OnChangeSeepageFaceRdo);
            // 
            // lblPresInc
            // 
            this.lblPresInc.Location = new System.Drawing.Point(22, 92);
            this.lblPresInc.Name = "lblPresInc";
            this.lblPresInc.Size = new System.Drawing.Size(153, 21);
            this.lblPresInc.TabIndex = 4;
            this.lblPresInc.Text = "압력증가";
            this.lblPresInc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnTimeStep
            // 
            this.btnTimeStep.Location = new System.Drawing.Point(13, 354);
            this.btnTimeStep.Name = "btnTimeStep";
            this.btnTimeStep.Size = new System.Drawing.Size(147, 23);
            this.btnTimeStep.TabIndex = 3;
            this.btnTimeStep.Text = "시간스텝 ...";
            this.btnTimeStep.UseVisualStyleBackColor = true;
            this.btnTimeStep.Click += new System.EventHandler(this.OnTimeStepClicked);
            // 
            // grpLimitMaxMinusPrs
            // 
            this.grpLimitMaxMinusPrs.Controls.Add(this.lblLimitMaxMinusPrs);
            this.grpLimitMaxMinusPrs.Controls.Add(this.untLimitMaxMinusPrs);
            this.grpLimitMaxMinusPrs.Controls.Add(this.edtLimitMaxMinusPrs);
            this.grpLimitMaxMinusPrs.Controls.Add(this.chkLimitMaxMinusPrs);
            this.grpLimitMaxMinusPrs.Location = new System.Drawing.Point(13, 283);
            this.grpLimitMaxMinusPrs.Name = "grpLimitMaxMinusPrs";
            this.grpLimitMaxMinusPrs.Size = new System.Drawing.Size(355, 65);
            this.grpLimitMaxMinusPrs.TabIndex = 2;
            this.grpLimitMaxMinusPrs.TabStop = false;
            // 
            // lblLimitMaxMinusPrs
            // 
            this.lblLimitMaxMinusPrs.AutoSize = true;
            this.lblLimitMaxMinusPrs.Location = new System.Drawing.Point(9, 27);
            this.lblLimitMaxMinusPrs.Name = "lblLimitMaxMinusPrs";
            this.lblLimitMaxMinusPrs.Size = new System.Drawing.Size(109, 12);
            this.lblLimitMaxMinusPrs.TabIndex = 1;
            this.lblLimitMaxMinusPrs.Text = "최대 음의 간극수압";
            // 
            // untLimitMaxMinusPrs
            // 
            this.untLimitMaxMinusPrs.AutoSize = true;
            this.untLimitMaxMinusPrs.Location = new System.Drawing.Point(279, 29);
            this.untLimitMaxMinusPrs.Name = "untLimitMaxMinusPrs";
            this.untLimitMaxMinusPrs.Size = new System.Drawing.Size(65, 12);
            this.untLimitMaxMinusPrs.TabIndex = 3;
            this.untLimitMaxMinusPrs.Text = "tonf/mm^2";
            this.untLimitMaxMinusPrs.UnitType = 0;
            // 
            // edtLimitMaxMinusPrs
            // 
            this.edtLimitMaxMinusPrs.Location = new System.Drawing.Point(193, 24);
            this.edtLimitMaxMinusPrs.Name = "edtLimitMaxMinusPrs";
            this.edtLimitMaxMinusPrs.Size = new System.Drawing.Size(81, 21);
            this.edtLimitMaxMinusPrs.TabIndex = 2;
            this.edtLimitMaxMinusPrs.Text = "0";
            this.edtLimitMaxMinusPrs.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtLimitMaxMinusPrs.TransValue = true;
            this.edtLimitMaxMinusPrs.UnitType = 0;
            this.edtLimitMaxMinusPrs.UnitValue = 0D;
            this.edtLimitMaxMinusPrs.valueTypeDouble = true;
            // 
            // chkLimitMaxMinusPrs
            // 
            this.chkLimitMaxMinusPrs.AutoSize = true;
            this.chkLimitMaxMinusPrs.Location = new System.Drawing.Point(9, -1);
            this.chkLimitMaxMinusPrs.Name = "chkLimitMaxMinusPrs";
            this.chkLimitMaxMinusPrs.Size = new System.Drawing.Size(196, 16);
            this.chkLimitMaxMinusPrs.TabIndex = 0;
            this.chkLimitMaxMinusPrs.Text = "최대 음의 간극수압에 대한 제한";
            this.chkLimitMaxMinusPrs.UseVisualStyleBackColor = true;
            this.chkLimitMaxMinusPrs.Click += new System.EventHandler(this.OnClickedChkLimitMaxMinusPrs);
            // 
            // AnalCtrlSepgPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grpLimitMaxMinusPrs);
            this.Controls.Add(this.btnTimeStep);
            this.Controls.Add(this.grpPotential);
            this.Controls.Add(this.grpConvergence);
            this.Name = "AnalCtrlSepgPage";
            this.Size = new System.Drawing.Size(380, 565);
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.grpConvergence.ResumeLayout(false);
            this.grpConvergence.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtConvMaxNum)).EndInit();
            this.grpPotential.ResumeLayout(false);
            this.grpPotential.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRepeat)).EndInit();
            this.grpLimitMaxMinusPrs.ResumeLayout(false);
            this.grpLimitMaxMinusPrs.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpConvergence;
        private System.Windows.Forms.NumericUpDown txtConvMaxNum;
        private System.Windows.Forms.Label lblConvTol;
        private System.Windows.Forms.Label lblConvMaxNum;
        private System.Windows.Forms.GroupBox grpPotential;
        private GTS2D_adp.UnitLable untElevInc;
        private GTS2D_adp.UnitText txtElevInc;
        private GTS2D_adp.UnitLable untPresInc;
        private GTS2D_adp.UnitText txtPresInc;
        private System.Windows.Forms.RadioButton rdoElevation;
        private System.Windows.Forms.Label lblElevInc;
        private System.Windows.Forms.RadioButton rdoPressure;
        private System.Windows.Forms.Label lblPresInc;
        private System.Windows.Forms.Button btnTimeStep;
        private GTS2D_adp.UnitText txtConvTol;
        private System.Windows.Forms.GroupBox grpLimitMaxMinusPrs;
        private GTS2D_adp.UnitLable untLimitMaxMinusPrs;
        private GTS2D_adp.UnitText edtLimitMaxMinusPrs;
        private System.Windows.Forms.CheckBox chkLimitMaxMinusPrs;
        private System.Windows.Forms.Label lblLimitMaxMinusPrs;
        private System.Windows.Forms.NumericUpDown txtRepeat;
        private System.Windows.Forms.Label lblRepeat;
        private System.Windows.Forms.RadioButton rdoRepeat;
    }
}
