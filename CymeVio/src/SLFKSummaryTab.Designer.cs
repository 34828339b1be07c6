namespace CymeVio
{
	partial class SLFKSummaryTab
	{
		/// <summary> 
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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

		#region 구성 요소 디자이너에서 생성한 코드

		/// <summary> 
		/// 디자이너 지원에 필요한 메서드입니다. 
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
		/// </summary>
		private void InitializeComponent()
		{
            this.laWarn = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // laWarn
            // 
            this.laWarn.AutoSize = true;
            this.laWarn.Location = new System.Drawing.Point(3, 34);
            this.laWarn.Name = "laWarn";
            this.laWarn.Size = new System.Drawing.Size(680, 12);
            this.laWarn.TabIndex = 25;
            this.laWarn.Text = "주의) 근입길이 Fs는 ’근입 길이 - 필요 근입 길이’ 인 길이량입니다. 따라서, 근입길이가 부족한 경우는 (-)값으로 출력" +
                "됩니다.";
            // 
            // SLFKSummaryTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.laWarn);
            this.Name = "SLFKSummaryTab";
            this.Size = new System.Drawing.Size(566, 375);
            this.Load += new System.EventHandler(this.SLFKSummaryTable_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        private System.Windows.Forms.Label laWarn;
	}
}
