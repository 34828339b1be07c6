namespace CymeVio
{
	partial class StructuralPropertyStifPage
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
            this.rdoSize1 = new System.Windows.Forms.RadioButton();
            this.rdoSize2 = new System.Windows.Forms.RadioButton();
            this.panelGrid = new System.Windows.Forms.Panel();
            this.lblCalcWarning = new System.Windows.Forms.Label();
            this.btnStiffness = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // rdoSize1
            // 
            this.rdoSize1.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoSize1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rdoSize1.Image = global::CymeVio.Properties.Resources.UnselectGray_16;
            this.rdoSize1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.rdoSize1.Location = new System.Drawing.Point(5, 9);
            this.rdoSize1.Name = "rdoSize1";
            this.rdoSize1.Size = new System.Drawing.Size(75, 25);
            this.rdoSize1.TabIndex = 0;
            this.rdoSize1.TabStop = true;
            this.rdoSize1.Text = "단면-1";
            this.rdoSize1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rdoSize1.UseVisualStyleBackColor = true;
            this.rdoSize1.CheckedChanged += new System.EventHandler(this.rdoSize1_CheckedChanged);
            // 
            // rdoSize2
            // 
            this.rdoSize2.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoSize2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rdoSize2.Image = global::CymeVio.Properties.Resources.UnselectGray_16;
            this.rdoSize2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.rdoSize2.Location = new System.Drawing.Point(86, 9);
            this.rdoSize2.Name = "rdoSize2";
            this.rdoSize2.Size = new System.Drawing.Size(75, 25);
            this.rdoSize2.TabIndex = 1;
            this.rdoSize2.TabStop = true;
            this.rdoSize2.Text = "단면-2";
            this.rdoSize2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rdoSize2.UseVisualStyleBackColor = true;
            this.rdoSize2.CheckedChanged += new System.EventHandler(this.rdoSize2_CheckedChanged);
            // 
            // panelGrid
            // 
            this.panelGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelGrid.Location = new System.Drawing.Point(5, 40);
            this.panelGrid.Name = "panelGrid";
            this.panelGrid.Size = new System.Drawing.Size(286, 418);
            this.panelGrid.TabIndex = 2;
            // 
            // lblCalcWarning
            // 
            this.lblCalcWarning.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblCalcWarning.ForeColor = System.Drawing.Color.Red;
            this.lblCalcWarning.Location = new System.Drawing.Point(0, 461);
            this.lblCalcWarning.Name = "lblCalcWarning";
            this.lblCalcWarning.Size = new System.Drawing.Size(294, 28);
            this.lblCalcWarning.TabIndex = 3;
            this.lblCalcWarning.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnStiffness
            // 
            this.btnStiffness.Enabled = false;
            this.btnStiffness.Location = new System.Drawing.Point(196, 9);
            this.btnStiffness.Name = "btnStiffness";
            this.btnStiffness.Size = new System.Drawing.Size(94, 25);
            this.btnStiffness.TabIndex = 4;
            this.btnStiffness.Text = "강성계산";
            this.btnStiffness.UseVisualStyleBackColor = true;
            this.btnStiffness.Click += new System.EventHandler(this.btnStiffness_Click);
            // 
            // StructuralPropertyStifPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnStiffness);
            this.Controls.Add(this.lblCalcWarning);
            this.Controls.Add(this.panelGrid);
            this.Controls.Add(this.rdoSize2);
            this.Controls.Add(this.rdoSize1);
            this.Name = "StructuralPropertyStifPage";
            this.Size = new System.Drawing.Size(294, 489);
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.ResumeLayout(false);

		}
		#endregion

		private System.Windows.Forms.RadioButton rdoSize1;
		private System.Windows.Forms.RadioButton rdoSize2;
		private SectionPropGrid propGrid;
		private System.Windows.Forms.Panel panelGrid;
		private System.Windows.Forms.Label lblCalcWarning;
		private System.Windows.Forms.Button btnStiffness;
	}
}
