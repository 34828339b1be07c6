namespace CymeVio
{
	partial class MatchSeed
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MatchSeed));
			this.grpSourceCurve = new System.Windows.Forms.GroupBox();
			this.btnSelectSourceCurve = new GTS2D_adp.SelectButton();
			this.grpTargetCurv = new System.Windows.Forms.GroupBox();
			this.btnSelectTargetCurves = new GTS2D_adp.SelectButton();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnReset = new System.Windows.Forms.Button();
			this.chkWithNode = new System.Windows.Forms.CheckBox();
			this.grpSourceCurve.SuspendLayout();
			this.grpTargetCurv.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpSourceCurve
			// 
			this.grpSourceCurve.Controls.Add(this.btnSelectSourceCurve);
			this.grpSourceCurve.Location = new System.Drawing.Point(16, 13);
			this.grpSourceCurve.Name = "grpSourceCurve";
			this.grpSourceCurve.Size = new System.Drawing.Size(267, 50);
			this.grpSourceCurve.TabIndex = 0;
			this.grpSourceCurve.TabStop = false;
			this.grpSourceCurve.Text = "원본 선";
			// 
			// btnSelectSourceCurve
			// 
			this.btnSelectSourceCurve.Appearance = System.Windows.Forms.Appearance.Button;
			this.btnSelectSourceCurve.Checked = true;
			this.btnSelectSourceCurve.GroupControl = null;
			this.btnSelectSourceCurve.GroupMode = true;
			this.btnSelectSourceCurve.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectSourceCurve.Image")));
			this.btnSelectSourceCurve.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSelectSourceCurve.InActiveForm = true;
			this.btnSelectSourceCurve.Location = new System.Drawing.Point(6, 20);
			this.btnSelectSourceCurve.MultiSelectionMode = false;
			this.btnSelectSourceCurve.Name = "btnSelectSourceCurve";
			this.btnSelectSourceCurve.OrgText = "원본 선 선택";
			this.btnSelectSourceCurve.SelectMode = true;
			this.btnSelectSourceCurve.SelectType = GTS2D_adp.SelectType.Curve;
			this.btnSelectSourceCurve.Size = new System.Drawing.Size(255, 23);
			this.btnSelectSourceCurve.TabIndex = 0;
			this.btnSelectSourceCurve.TabStop = true;
			this.btnSelectSourceCurve.Text = "원본 선 선택";
			this.btnSelectSourceCurve.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnSelectSourceCurve.UseVisualStyleBackColor = true;
			this.btnSelectSourceCurve.SelectedKeyListChanged += new GTS2D_adp.SelectButton.SelectedKeyListChangedEventHandler(this.btnSelectSourceCurve_SelectedKeyListChanged);
			// 
			// grpTargetCurv
			// 
			this.grpTargetCurv.Controls.Add(this.btnSelectTargetCurves);
			this.grpTargetCurv.Location = new System.Drawing.Point(17, 95);
			this.grpTargetCurv.Name = "grpTargetCurv";
			this.grpTargetCurv.Size = new System.Drawing.Size(267, 50);
			this.grpTargetCurv.TabIndex = 1;
			this.grpTargetCurv.TabStop = false;
			this.grpTargetCurv.Text = "대상 선 선택";
			// 
			// btnSelectTargetCurves
			// 
			this.btnSelectTargetCurves.Appearance = System.Windows.Forms.Appearance.Button;
			this.btnSelectTargetCurves.Checked = true;
			this.btnSelectTargetCurves.GroupControl = null;
			this.btnSelectTargetCurves.GroupMode = true;
			this.btnSelectTargetCurves.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectTargetCurves.Image")));
			this.btnSelectTargetCurves.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSelectTargetCurves.InActiveForm = true;
			this.btnSelectTargetCurves.Location = new System.Drawing.Point(6, 20);
			this.btnSelectTargetCurves.MultiSelectionMode = true;
			this.btnSelectTargetCurves.Name = "btnSelectTargetCurves";
			this.btnSelectTargetCurves.OrgText = "대상 선 선택";
			this.btnSelectTargetCurves.SelectMode = true;
			this.btnSelectTargetCurves.SelectType = GTS2D_adp.SelectType.Curve;
			this.btnSelectTargetCurves.Size = new System.Drawing.Size(255, 23);
			this.btnSelectTargetCurves.TabIndex = 1;
			this.btnSelectTargetCurves.TabStop = true;
			this.btnSelectTargetCurves.Text = "대상 선 선택";
			this.btnSelectTargetCurves.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnSelectTargetCurves.UseVisualStyleBackColor = true;
			// 
			// btnApply
			// 
			this.btnApply.Location = new System.Drawing.Point(230, 158);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(55, 23);
			this.btnApply.TabIndex = 4;
			this.btnApply.Text = "적용";
			this.btnApply.UseVisualStyleBackColor = true;
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(169, 158);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(55, 23);
			this.btnClose.TabIndex = 3;
			this.btnClose.Text = "닫기";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(108, 158);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(55, 23);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "확인";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnReset
			// 
			this.btnReset.Image = global::CymeVio.Properties.Resources.reset_16;
			this.btnReset.Location = new System.Drawing.Point(17, 158);
			this.btnReset.Name = "btnReset";
			this.btnReset.Size = new System.Drawing.Size(25, 23);
			this.btnReset.TabIndex = 5;
			this.btnReset.UseVisualStyleBackColor = true;
			this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
			// 
			// chkWithNode
			// 
			this.chkWithNode.AutoSize = true;
			this.chkWithNode.Location = new System.Drawing.Point(25, 71);
			this.chkWithNode.Name = "chkWithNode";
			this.chkWithNode.Size = new System.Drawing.Size(176, 16);
			this.chkWithNode.TabIndex = 6;
			this.chkWithNode.Text = "원본 선 위의 절점 정보 사용";
			this.chkWithNode.UseVisualStyleBackColor = true;
			// 
			// MatchSeed
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(300, 193);
			this.Controls.Add(this.chkWithNode);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnReset);
			this.Controls.Add(this.grpTargetCurv);
			this.Controls.Add(this.grpSourceCurve);
			this.Name = "MatchSeed";
			this.Text = "시드정보 일치";
			this.Load += new System.EventHandler(this.OnLoadForm);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
			this.grpSourceCurve.ResumeLayout(false);
			this.grpTargetCurv.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.GroupBox grpSourceCurve;
		private GTS2D_adp.SelectButton btnSelectSourceCurve;
		private System.Windows.Forms.GroupBox grpTargetCurv;
		private GTS2D_adp.SelectButton btnSelectTargetCurves;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnReset;
		private System.Windows.Forms.CheckBox chkWithNode;
	}
}
