namespace CymeVio
{
    partial class AnalCtrlDnrsPage
    {
        /// <summary> 
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grpType;
        private System.Windows.Forms.RadioButton rdoABS;
        private System.Windows.Forms.RadioButton rdoCQC;
        private System.Windows.Forms.RadioButton rdoSRSS;
        
        /// <summary> 
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 구성요소 디자이너에서 생성한 코드

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpType = new System.Windows.Forms.GroupBox();
            this.rdoABS = new System.Windows.Forms.RadioButton();
            this.rdoCQC = new System.Windows.Forms.RadioButton();
            this.rdoSRSS = new System.Windows.Forms.RadioButton();
            this.grpType.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpType
            // 
            this.grpType.Controls.Add(this.rdoABS);
            this.grpType.Controls.Add(this.rdoCQC);
            this.grpType.Controls.Add(this.rdoSRSS);
            this.grpType.Location = new System.Drawing.Point(13, 12);
            this.grpType.Name = "grpType";
            this.grpType.Size = new System.Drawing.Size(355, 49);
            this.grpType.TabIndex = 0;
            this.grpType.TabStop = false;
            this.grpType.Text = "모드 조합 방법";
            // 
            // rdoABS
            // 
            this.rdoABS.AutoSize = true;
            this.rdoABS.Location = new System.Drawing.Point(252, 22);
            this.rdoABS.Name = "rdoABS";
            this.rdoABS.Size = new System.Drawing.Size(47, 16);
            this.rdoABS.TabIndex = 2;
            this.rdoABS.Text = "ABS";
            this.rdoABS.UseVisualStyleBackColor = true;
            // 
            // rdoCQC
            // 
            this.rdoCQC.AutoSize = true;
            this.rdoCQC.Checked = true;
            this.rdoCQC.Location = new System.Drawing.Point(142, 22);
            this.rdoCQC.Name = "rdoCQC";
            this.rdoCQC.Size = new System.Drawing.Size(50, 16);
            this.rdoCQC.TabIndex = 1;
            this.rdoCQC.TabStop = true;
            this.rdoCQC.Text = "CQC";
            this.rdoCQC.UseVisualStyleBackColor = true;
            // 
            // rdoSRSS
            // 
            this.rdoSRSS.AutoSize = true;
            this.rdoSRSS.Location = new System.Drawing.Point(27, 22);
            this.rdoSRSS.Name = "rdoSRSS";
            this.rdoSRSS.Size = new System.Drawing.Size(55, 16);
            this.rdoSRSS.TabIndex = 0;
            this.rdoSRSS.Text = "SRSS";
            this.rdoSRSS.UseVisualStyleBackColor = true;
            // 
            // AnalCtrlDnrsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grpType);
            this.Name = "AnalCtrlDnrsPage";
            this.Size = new System.Drawing.Size(380, 565);
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.grpType.ResumeLayout(false);
            this.grpType.PerformLayout();
            this.ResumeLayout(false);
        }


        #endregion

    }
}
