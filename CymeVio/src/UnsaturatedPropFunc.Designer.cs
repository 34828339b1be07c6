namespace CymeVio
{
	partial class UnsaturatedPropFunc
	{
		/// Required designer variable.
		private System.ComponentModel.IContainer components;

		/// Clean up any resources being used.
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region Windows Form Designer generated code
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.grpFuncName = new System.Windows.Forms.GroupBox();
			this.cmbFuncName = new System.Windows.Forms.ComboBox();
			this.grpScaleFactor = new System.Windows.Forms.GroupBox();
			this.txtScaleFactor = new GTS2D_adp.UnitText(this.components);
			this.grpGraphOptionP = new System.Windows.Forms.GroupBox();
			this.chkGrpOptPX = new System.Windows.Forms.CheckBox();
			this.chkGrpOptPY = new System.Windows.Forms.CheckBox();
			this.grpGraphOptionW = new System.Windows.Forms.GroupBox();
			this.chkGrpOptWX = new System.Windows.Forms.CheckBox();
			this.chkGrpOptWY = new System.Windows.Forms.CheckBox();
			this.grpFuncType = new System.Windows.Forms.GroupBox();
			this.cmbFuncType = new System.Windows.Forms.ComboBox();
			this.funcPanel = new System.Windows.Forms.Panel();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnExcel = new System.Windows.Forms.Button();
			this.grpFuncName.SuspendLayout();
			this.grpScaleFactor.SuspendLayout();
			this.grpGraphOptionP.SuspendLayout();
			this.grpGraphOptionW.SuspendLayout();
			this.grpFuncType.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpFuncName
			// 
			this.grpFuncName.Controls.Add(this.cmbFuncName);
			this.grpFuncName.Location = new System.Drawing.Point(13, 13);
			this.grpFuncName.Name = "grpFuncName";
			this.grpFuncName.Size = new System.Drawing.Size(225, 46);
			this.grpFuncName.TabIndex = 0;
			this.grpFuncName.TabStop = false;
			this.grpFuncName.Text = "함수이름";
			// 
			// cmbFuncName
			// 
			this.cmbFuncName.FormattingEnabled = true;
			this.cmbFuncName.Items.AddRange(new object[] {
            "불포화특성"});
			this.cmbFuncName.Location = new System.Drawing.Point(6, 20);
			this.cmbFuncName.Name = "cmbFuncName";
			this.cmbFuncName.Size = new System.Drawing.Size(216, 20);
			this.cmbFuncName.TabIndex = 0;
			// 
			// grpScaleFactor
			// 
			this.grpScaleFactor.Controls.Add(this.txtScaleFactor);
			this.grpScaleFactor.Location = new System.Drawing.Point(466, 13);
			this.grpScaleFactor.Name = "grpScaleFactor";
			this.grpScaleFactor.Size = new System.Drawing.Size(98, 46);
			this.grpScaleFactor.TabIndex = 2;
			this.grpScaleFactor.TabStop = false;
			this.grpScaleFactor.Text = "스케일팩터";
			// 
			// txtScaleFactor
			// 
			this.txtScaleFactor.Location = new System.Drawing.Point(7, 19);
			this.txtScaleFactor.Name = "txtScaleFactor";
			this.txtScaleFactor.Size = new System.Drawing.Size(85, 21);
			this.txtScaleFactor.TabIndex = 0;
			this.txtScaleFactor.Text = "1";
			this.txtScaleFactor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtScaleFactor.TransValue = false;
			this.txtScaleFactor.UnitType = 0;
			this.txtScaleFactor.UnitValue = 1D;
			this.txtScaleFactor.valueTypeDouble = true;
			// 
			// grpGraphOptionP
			// 
			this.grpGraphOptionP.Controls.Add(this.chkGrpOptPX);
			this.grpGraphOptionP.Controls.Add(this.chkGrpOptPY);
			this.grpGraphOptionP.Location = new System.Drawing.Point(570, 13);
			this.grpGraphOptionP.Name = "grpGraphOptionP";
			this.grpGraphOptionP.Size = new System.Drawing.Size(190, 46);
			this.grpGraphOptionP.TabIndex = 3;
			this.grpGraphOptionP.TabStop = false;
			this.grpGraphOptionP.Text = "투수 그래프옵션";
			// 
			// chkGrpOptPX
			// 
			this.chkGrpOptPX.Location = new System.Drawing.Point(6, 19);
			this.chkGrpOptPX.Name = "chkGrpOptPX";
			this.chkGrpOptPX.Size = new System.Drawing.Size(83, 21);
			this.chkGrpOptPX.TabIndex = 0;
			this.chkGrpOptPX.Text = "X축 로그";
			this.chkGrpOptPX.UseVisualStyleBackColor = true;
			// 
			// chkGrpOptPY
			// 
			this.chkGrpOptPY.Location = new System.Drawing.Point(95, 19);
			this.chkGrpOptPY.Name = "chkGrpOptPY";
			this.chkGrpOptPY.Size = new System.Drawing.Size(83, 21);
			this.chkGrpOptPY.TabIndex = 1;
			this.chkGrpOptPY.Text = "Y축 로그";
			this.chkGrpOptPY.UseVisualStyleBackColor = true;
			// 
			// grpGraphOptionW
			// 
			this.grpGraphOptionW.Controls.Add(this.chkGrpOptWX);
			this.grpGraphOptionW.Controls.Add(this.chkGrpOptWY);
			this.grpGraphOptionW.Location = new System.Drawing.Point(766, 13);
			this.grpGraphOptionW.Name = "grpGraphOptionW";
			this.grpGraphOptionW.Size = new System.Drawing.Size(190, 46);
			this.grpGraphOptionW.TabIndex = 4;
			this.grpGraphOptionW.TabStop = false;
			this.grpGraphOptionW.Text = "함수비 그래프옵션";
			// 
			// chkGrpOptWX
			// 
			this.chkGrpOptWX.Location = new System.Drawing.Point(6, 19);
			this.chkGrpOptWX.Name = "chkGrpOptWX";
			this.chkGrpOptWX.Size = new System.Drawing.Size(82, 21);
			this.chkGrpOptWX.TabIndex = 0;
			this.chkGrpOptWX.Text = "X축 로그";
			this.chkGrpOptWX.UseVisualStyleBackColor = true;
			// 
			// chkGrpOptWY
			// 
			this.chkGrpOptWY.Location = new System.Drawing.Point(95, 19);
			this.chkGrpOptWY.Name = "chkGrpOptWY";
			this.chkGrpOptWY.Size = new System.Drawing.Size(90, 21);
			this.chkGrpOptWY.TabIndex = 1;
			this.chkGrpOptWY.Text = "Y축 로그";
			this.chkGrpOptWY.UseVisualStyleBackColor = true;
			// 
			// grpFuncType
			// 
			this.grpFuncType.Controls.Add(this.cmbFuncType);
			this.grpFuncType.Location = new System.Drawing.Point(244, 13);
			this.grpFuncType.Name = "grpFuncType";
			this.grpFuncType.Size = new System.Drawing.Size(216, 46);
			this.grpFuncType.TabIndex = 1;
			this.grpFuncType.TabStop = false;
			this.grpFuncType.Text = "함수종류";
			// 
			// cmbFuncType
			// 
			this.cmbFuncType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFuncType.DropDownWidth = 260;
			this.cmbFuncType.Font = new System.Drawing.Font("굴림", 9F);
			this.cmbFuncType.FormattingEnabled = true;
			this.cmbFuncType.Items.AddRange(new object[] {
            "투수함수/함수비함수",
            "압력수두-체적함수율-투수계수비",
            "압력수두-포화도-투수계수비"});
			this.cmbFuncType.Location = new System.Drawing.Point(6, 20);
			this.cmbFuncType.Name = "cmbFuncType";
			this.cmbFuncType.Size = new System.Drawing.Size(204, 20);
			this.cmbFuncType.TabIndex = 0;
			// 
			// funcPanel
			// 
			this.funcPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.funcPanel.Location = new System.Drawing.Point(12, 65);
			this.funcPanel.Name = "funcPanel";
			this.funcPanel.Size = new System.Drawing.Size(951, 510);
			this.funcPanel.TabIndex = 5;
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(723, 588);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 6;
			this.btnOk.Text = "확인";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(804, 588);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 7;
			this.btnClose.Text = "닫기";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnApply
			// 
			this.btnApply.Location = new System.Drawing.Point(885, 588);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(75, 23);
			this.btnApply.TabIndex = 8;
			this.btnApply.Text = "적용";
			this.btnApply.UseVisualStyleBackColor = true;
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// btnExcel
			// 
			this.btnExcel.Location = new System.Drawing.Point(12, 588);
			this.btnExcel.Name = "btnExcel";
			this.btnExcel.Size = new System.Drawing.Size(123, 23);
			this.btnExcel.TabIndex = 9;
			this.btnExcel.Text = "엑셀 내보내기";
			this.btnExcel.UseVisualStyleBackColor = true;
			this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
			// 
			// UnsaturatedPropFunc
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(970, 623);
			this.Controls.Add(this.btnExcel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.funcPanel);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.grpFuncType);
			this.Controls.Add(this.grpGraphOptionW);
			this.Controls.Add(this.grpGraphOptionP);
			this.Controls.Add(this.grpScaleFactor);
			this.Controls.Add(this.grpFuncName);
			this.Name = "UnsaturatedPropFunc";
			this.Text = "불포화 특성함수 추가/수정";
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
			this.grpFuncName.ResumeLayout(false);
			this.grpScaleFactor.ResumeLayout(false);
			this.grpScaleFactor.PerformLayout();
			this.grpGraphOptionP.ResumeLayout(false);
			this.grpGraphOptionW.ResumeLayout(false);
			this.grpFuncType.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private System.Windows.Forms.GroupBox grpFuncName;
		private System.Windows.Forms.ComboBox cmbFuncName;
		private System.Windows.Forms.GroupBox grpScaleFactor;
		private System.Windows.Forms.GroupBox grpGraphOptionP;
		private System.Windows.Forms.CheckBox chkGrpOptPY;
		private System.Windows.Forms.GroupBox grpGraphOptionW;
		private System.Windows.Forms.CheckBox chkGrpOptWY;
		private GTS2D_adp.UnitText txtScaleFactor;
		private System.Windows.Forms.GroupBox grpFuncType;
		private System.Windows.Forms.Panel funcPanel;
		private System.Windows.Forms.ComboBox cmbFuncType;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.CheckBox chkGrpOptPX;
		private System.Windows.Forms.CheckBox chkGrpOptWX;
		private System.Windows.Forms.Button btnExcel;
	}
}
