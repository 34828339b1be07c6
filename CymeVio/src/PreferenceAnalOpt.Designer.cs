namespace CymeVio
{
    partial class PreferenceAnalOpt
    {
        /// <summary> 
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpWaterPressure = new System.Windows.Forms.GroupBox();
            this.rdoNotConsider = new System.Windows.Forms.RadioButton();
            this.rdoOuter = new System.Windows.Forms.RadioButton();
            this.rdoInner = new System.Windows.Forms.RadioButton();
            this.chkPlstrnForce = new System.Windows.Forms.CheckBox();
            this.txtFLIPDirectory = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnFLIPDirectory = new System.Windows.Forms.Button();
            this.grpFLIPDirectory = new System.Windows.Forms.GroupBox();
            this.grpGmatDirectory = new System.Windows.Forms.GroupBox();
            this.btnGmatDirectory = new System.Windows.Forms.Button();
            this.lblGmat = new System.Windows.Forms.Label();
            this.txtGmatDirectory = new System.Windows.Forms.TextBox();
            this.chkSolver64bit = new System.Windows.Forms.CheckBox();
            this.grpWaterPressure.SuspendLayout();
            this.grpFLIPDirectory.SuspendLayout();
            this.grpGmatDirectory.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpWaterPressure
            // 
            this.grpWaterPressure.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpWaterPressure.Controls.Add(this.rdoNotConsider);
            this.grpWaterPressure.Controls.Add(this.rdoOuter);
            this.grpWaterPressure.Controls.Add(this.rdoInner);
            this.grpWaterPressure.Location = new System.Drawing.Point(3, 3);
            this.grpWaterPressure.Name = "grpWaterPressure";
            this.grpWaterPressure.Size = new System.Drawing.Size(552, 49);
            this.grpWaterPressure.TabIndex = 1;
            this.grpWaterPressure.TabStop = false;
            this.grpWaterPressure.Text = "자동수압 고려";
            // 
            // rdoNotConsider
            // 
            this.rdoNotConsider.AutoSize = true;
            this.rdoNotConsider.Location = new System.Drawing.Point(373, 20);
            this.rdoNotConsider.Name = "rdoNotConsider";
            this.rdoNotConsider.Size = new System.Drawing.Size(99, 16);
            this.rdoNotConsider.TabIndex = 2;
            this.rdoNotConsider.Text = "고려하지 않음";
            this.rdoNotConsider.UseVisualStyleBackColor = true;
            // 
            // rdoOuter
            // 
            this.rdoOuter.AutoSize = true;
            this.rdoOuter.Location = new System.Drawing.Point(186, 21);
            this.rdoOuter.Name = "rdoOuter";
            this.rdoOuter.Size = new System.Drawing.Size(99, 16);
            this.rdoOuter.TabIndex = 1;
            this.rdoOuter.Text = "모델 외부방향";
            this.rdoOuter.UseVisualStyleBackColor = true;
            // 
            // rdoInner
            // 
            this.rdoInner.AutoSize = true;
            this.rdoInner.Checked = true;
            this.rdoInner.Location = new System.Drawing.Point(7, 21);
            this.rdoInner.Name = "rdoInner";
            this.rdoInner.Size = new System.Drawing.Size(99, 16);
            this.rdoInner.TabIndex = 0;
            this.rdoInner.TabStop = true;
            this.rdoInner.Text = "모델 내부방향";
            this.rdoInner.UseVisualStyleBackColor = true;
            // 
            // chkPlstrnForce
            // 
            this.chkPlstrnForce.AutoSize = true;
            this.chkPlstrnForce.Location = new System.Drawing.Point(4, 59);
            this.chkPlstrnForce.Name = "chkPlstrnForce";
            this.chkPlstrnForce.Size = new System.Drawing.Size(128, 16);
            this.chkPlstrnForce.TabIndex = 2;
            this.chkPlstrnForce.Text = "지반요소 내력 출력";
            this.chkPlstrnForce.UseVisualStyleBackColor = true;
            // 
            // txtFLIPDirectory
            // 
            this.txtFLIPDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFLIPDirectory.Location = new System.Drawing.Point(167, 18);
            this.txtFLIPDirectory.Name = "txtFLIPDirectory";
            this.txtFLIPDirectory.Size = new System.Drawing.Size(349, 21);
            this.txtFLIPDirectory.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(7, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(154, 21);
            this.label4.TabIndex = 6;
            this.label4.Text = "FLIP Solver 경로";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnFLIPDirectory
            // 
            this.btnFLIPDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFLIPDirectory.Image = global::CymeVio.Properties.Resources.open_16;
            this.btnFLIPDirectory.Location = new System.Drawing.Point(522, 17);
            this.btnFLIPDirectory.Name = "btnFLIPDirectory";
            this.btnFLIPDirectory.Size = new System.Drawing.Size(23, 23);
            this.btnFLIPDirectory.TabIndex = 5;
            this.btnFLIPDirectory.UseVisualStyleBackColor = true;
            this.btnFLIPDirectory.Click += new System.EventHandler(this.btnWorkingDirectory_Click);
            // 
            // grpFLIPDirectory
            // 
            this.grpFLIPDirectory.Controls.Add(this.btnFLIPDirectory);
            this.grpFLIPDirectory.Controls.Add(this.label4);
            this.grpFLIPDirectory.Controls.Add(this.txtFLIPDirectory);
            this.grpFLIPDirectory.Location = new System.Drawing.Point(4, 81);
            this.grpFLIPDirectory.Name = "grpFLIPDirectory";
            this.grpFLIPDirectory.Size = new System.Drawing.Size(551, 48);
            this.grpFLIPDirectory.TabIndex = 7;
            this.grpFLIPDirectory.TabStop = false;
            // 
            // grpGmatDirectory
            // 
            this.grpGmatDirectory.Controls.Add(this.btnGmatDirectory);
            this.grpGmatDirectory.Controls.Add(this.lblGmat);
            this.grpGmatDirectory.Controls.Add(this.txtGmatDirectory);
            this.grpGmatDirectory.Location = new System.Drawing.Point(4, 130);
            this.grpGmatDirectory.Name = "grpGmatDirectory";
            this.grpGmatDirectory.Size = new System.Drawing.Size(551, 48);
            this.grpGmatDirectory.TabIndex = 8;
            this.grpGmatDirectory.TabStop = false;
            // 
            // btnGmatDirectory
            // 
            this.btnGmatDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGmatDirectory.Image = global::CymeVio.Properties.Resources.open_16;
            this.btnGmatDirectory.Location = new System.Drawing.Point(522, 17);
            this.btnGmatDirectory.Name = "btnGmatDirectory";
            this.btnGmatDirectory.Size = new System.Drawing.Size(23, 23);
            this.btnGmatDirectory.TabIndex = 5;
            this.btnGmatDirectory.UseVisualStyleBackColor = true;
            this.btnGmatDirectory.Click += new System.EventHandler(this.btnGmatDirectory_Click);
            // 
            // lblGmat
            // 
            this.lblGmat.Location = new System.Drawing.Point(7, 19);
            this.lblGmat.Name = "lblGmat";
            this.lblGmat.Size = new System.Drawing.Size(154, 21);
            this.lblGmat.TabIndex = 6;
            this.lblGmat.Text = "지반재료 실험 경로";
            this.lblGmat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtGmatDirectory
            // 
            this.txtGmatDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGmatDirectory.Location = new System.Drawing.Point(167, 18);
            this.txtGmatDirectory.Name = "txtGmatDirectory";
            this.txtGmatDirectory.Size = new System.Drawing.Size(349, 21);
            this.txtGmatDirectory.TabIndex = 4;
            // 
            // chkSolver64bit
            // 
            this.chkSolver64bit.AutoSize = true;
            this.chkSolver64bit.Location = new System.Drawing.Point(4, 184);
            this.chkSolver64bit.Name = "chkSolver64bit";
            this.chkSolver64bit.Size = new System.Drawing.Size(129, 16);
            this.chkSolver64bit.TabIndex = 9;
            this.chkSolver64bit.Text = "Flip 64bit 솔버 이용";
            this.chkSolver64bit.UseVisualStyleBackColor = true;
            // 
            // PreferenceAnalOpt
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.chkSolver64bit);
            this.Controls.Add(this.grpGmatDirectory);
            this.Controls.Add(this.chkPlstrnForce);
            this.Controls.Add(this.grpWaterPressure);
            this.Controls.Add(this.grpFLIPDirectory);
            this.Name = "PreferenceAnalOpt";
            this.Size = new System.Drawing.Size(562, 303);
            this.grpWaterPressure.ResumeLayout(false);
            this.grpWaterPressure.PerformLayout();
            this.grpFLIPDirectory.ResumeLayout(false);
            this.grpFLIPDirectory.PerformLayout();
            this.grpGmatDirectory.ResumeLayout(false);
            this.grpGmatDirectory.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grpWaterPressure;
        private System.Windows.Forms.RadioButton rdoNotConsider;
        private System.Windows.Forms.RadioButton rdoOuter;
        private System.Windows.Forms.RadioButton rdoInner;
        private System.Windows.Forms.CheckBox chkPlstrnForce;
        private System.Windows.Forms.TextBox txtFLIPDirectory;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnFLIPDirectory;
        private System.Windows.Forms.GroupBox grpFLIPDirectory;
        private System.Windows.Forms.GroupBox grpGmatDirectory;
        private System.Windows.Forms.Button btnGmatDirectory;
        private System.Windows.Forms.Label lblGmat;
        private System.Windows.Forms.TextBox txtGmatDirectory;
        private System.Windows.Forms.CheckBox chkSolver64bit;
    }
}
