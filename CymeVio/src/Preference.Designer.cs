namespace CymeVio
{
    partial class Preference
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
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

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnApply = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSetDefault = new System.Windows.Forms.Button();
            this.btnDefaultAll = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpGeneralInformation = new System.Windows.Forms.TabPage();
            this.tpDataTolerances = new System.Windows.Forms.TabPage();
            this.tpReportFormats = new System.Windows.Forms.TabPage();
            this.tpAnalOpt = new System.Windows.Forms.TabPage();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApply.Location = new System.Drawing.Point(515, 346);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 5;
            this.btnApply.Text = "적용";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(353, 346);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(434, 346);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSetDefault
            // 
            this.btnSetDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSetDefault.Location = new System.Drawing.Point(252, 346);
            this.btnSetDefault.Name = "btnSetDefault";
            this.btnSetDefault.Size = new System.Drawing.Size(95, 23);
            this.btnSetDefault.TabIndex = 2;
            this.btnSetDefault.Text = "초기화";
            this.btnSetDefault.UseVisualStyleBackColor = true;
            this.btnSetDefault.Click += new System.EventHandler(this.btnSetDefault_Click);
            // 
            // btnDefaultAll
            // 
            this.btnDefaultAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDefaultAll.Location = new System.Drawing.Point(151, 346);
            this.btnDefaultAll.Name = "btnDefaultAll";
            this.btnDefaultAll.Size = new System.Drawing.Size(95, 23);
            this.btnDefaultAll.TabIndex = 1;
            this.btnDefaultAll.Text = "전체 초기화";
            this.btnDefaultAll.UseVisualStyleBackColor = true;
            this.btnDefaultAll.Click += new System.EventHandler(this.btnDefaultAll_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tpGeneralInformation);
            this.tabControl1.Controls.Add(this.tpDataTolerances);
            this.tabControl1.Controls.Add(this.tpReportFormats);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(578, 328);
            this.tabControl1.TabIndex = 0;
            // 
            // tpGeneralInformation
            // 
            this.tpGeneralInformation.BackColor = System.Drawing.SystemColors.Control;
            this.tpGeneralInformation.Location = new System.Drawing.Point(4, 21);
            this.tpGeneralInformation.Name = "tpGeneralInformation";
            this.tpGeneralInformation.Padding = new System.Windows.Forms.Padding(3);
            this.tpGeneralInformation.Size = new System.Drawing.Size(570, 303);
            this.tpGeneralInformation.TabIndex = 0;
            this.tpGeneralInformation.Text = "일반정보";
            // 
            // tpDataTolerances
            // 
            this.tpDataTolerances.BackColor = System.Drawing.SystemColors.Control;
            this.tpDataTolerances.Location = new System.Drawing.Point(4, 21);
            this.tpDataTolerances.Name = "tpDataTolerances";
            this.tpDataTolerances.Padding = new System.Windows.Forms.Padding(3);
            this.tpDataTolerances.Size = new System.Drawing.Size(570, 303);
            this.tpDataTolerances.TabIndex = 1;
            this.tpDataTolerances.Text = "데이터 오차";
            // 
            // tpReportFormats
            // 
            this.tpReportFormats.BackColor = System.Drawing.SystemColors.Control;
            this.tpReportFormats.Location = new System.Drawing.Point(4, 21);
            this.tpReportFormats.Name = "tpReportFormats";
            this.tpReportFormats.Padding = new System.Windows.Forms.Padding(3);
            this.tpReportFormats.Size = new System.Drawing.Size(570, 303);
            this.tpReportFormats.TabIndex = 2;
            this.tpReportFormats.Text = "보고서 형식";
            // 
            // tpAnalOpt
            // 
            this.tpAnalOpt.BackColor = System.Drawing.SystemColors.Control;
            this.tpAnalOpt.Location = new System.Drawing.Point(4, 21);
            this.tpAnalOpt.Name = "tpAnalOpt";
            this.tpAnalOpt.Padding = new System.Windows.Forms.Padding(3);
            this.tpAnalOpt.Size = new System.Drawing.Size(570, 303);
            this.tpAnalOpt.TabIndex = 2;
            this.tpAnalOpt.Text = "해석옵션";
            // 
            // Preference
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.KeyPreview = true;
            this.ClientSize = new System.Drawing.Size(602, 381);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnDefaultAll);
            this.Controls.Add(this.btnSetDefault);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnApply);
            this.MinimumSize = new System.Drawing.Size(500, 32);
            this.Name = "Preference";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "환경설정";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnSetDefault;
        private System.Windows.Forms.Button btnDefaultAll;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpGeneralInformation;
        private System.Windows.Forms.TabPage tpDataTolerances;
        private System.Windows.Forms.TabPage tpReportFormats;
        private System.Windows.Forms.TabPage tpAnalOpt;

        private PreferenceDataTolerances _dataTolerances;
        private PreferenceGeneralInfo _generalInfo;
        private PreferenceReportFormats _reportFormats;
        private PreferenceAnalOpt _analOpt;
    }
}
