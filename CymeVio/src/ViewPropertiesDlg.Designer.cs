namespace CymeVio
{
	partial class ViewPropertiesDlg
	{
		private System.ComponentModel.IContainer components;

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
			this.components = new System.ComponentModel.Container();
			this.panelAll = new System.Windows.Forms.Panel();
			this.panelPropList = new System.Windows.Forms.Panel();
			this.panelChangedPropShow = new System.Windows.Forms.Panel();
			this.grpChangedPropShow = new System.Windows.Forms.GroupBox();
			this.cmbStag = new MLib.MComboBoxStrNData(this.components);
			this.cmbAnal = new MLib.MComboBoxStrNData(this.components);
			this.lblStag = new System.Windows.Forms.Label();
			this.lblAnal = new System.Windows.Forms.Label();
			this.chkChangedPropShow = new System.Windows.Forms.CheckBox();
			this.btnShow = new System.Windows.Forms.Button();
			this.panelGeom = new System.Windows.Forms.Panel();
			this.rdoLayr = new System.Windows.Forms.RadioButton();
			this.rdoElem = new System.Windows.Forms.RadioButton();
			this.panelProperties = new System.Windows.Forms.Panel();
			this.rdoDpra = new System.Windows.Forms.RadioButton();
			this.rdoSpra = new System.Windows.Forms.RadioButton();
			this.rdoGmaa = new System.Windows.Forms.RadioButton();
			this.btnViewPropSetting = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.panelAll.SuspendLayout();
			this.panelChangedPropShow.SuspendLayout();
			this.grpChangedPropShow.SuspendLayout();
			this.panelGeom.SuspendLayout();
			this.panelProperties.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelAll
			// 
			this.panelAll.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panelAll.Controls.Add(this.panelPropList);
			this.panelAll.Controls.Add(this.panelChangedPropShow);
			this.panelAll.Controls.Add(this.btnShow);
			this.panelAll.Controls.Add(this.panelGeom);
			this.panelAll.Controls.Add(this.panelProperties);
			this.panelAll.Location = new System.Drawing.Point(12, 12);
			this.panelAll.Name = "panelAll";
			this.panelAll.Size = new System.Drawing.Size(361, 471);
			this.panelAll.TabIndex = 0;
			// 
			// panelPropList
			// 
			this.panelPropList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelPropList.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelPropList.Location = new System.Drawing.Point(0, 160);
			this.panelPropList.Name = "panelPropList";
			this.panelPropList.Size = new System.Drawing.Size(361, 311);
			this.panelPropList.TabIndex = 3;
			// 
			// panelChangedPropShow
			// 
			this.panelChangedPropShow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panelChangedPropShow.Controls.Add(this.grpChangedPropShow);
			this.panelChangedPropShow.Location = new System.Drawing.Point(0, 76);
			this.panelChangedPropShow.Name = "panelChangedPropShow";
			this.panelChangedPropShow.Size = new System.Drawing.Size(362, 78);
			this.panelChangedPropShow.TabIndex = 3;
			// 
			// grpChangedPropShow
			// 
			this.grpChangedPropShow.Controls.Add(this.cmbStag);
			this.grpChangedPropShow.Controls.Add(this.cmbAnal);
			this.grpChangedPropShow.Controls.Add(this.lblStag);
			this.grpChangedPropShow.Controls.Add(this.lblAnal);
			this.grpChangedPropShow.Controls.Add(this.chkChangedPropShow);
			this.grpChangedPropShow.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpChangedPropShow.Location = new System.Drawing.Point(0, 0);
			this.grpChangedPropShow.Name = "grpChangedPropShow";
			this.grpChangedPropShow.Size = new System.Drawing.Size(362, 78);
			this.grpChangedPropShow.TabIndex = 0;
			this.grpChangedPropShow.TabStop = false;
			// 
			// cmbStag
			// 
			this.cmbStag.DisplayMember = "strValue";
			this.cmbStag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbStag.Enabled = false;
			this.cmbStag.FormattingEnabled = true;
			this.cmbStag.IsMeasuring = true;
			this.cmbStag.Location = new System.Drawing.Point(160, 47);
			this.cmbStag.Name = "cmbStag";
			this.cmbStag.Size = new System.Drawing.Size(185, 20);
			this.cmbStag.TabIndex = 4;
			this.cmbStag.ValueMember = "Key";
			// 
			// cmbAnal
			// 
			this.cmbAnal.DisplayMember = "strValue";
			this.cmbAnal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAnal.Enabled = false;
			this.cmbAnal.FormattingEnabled = true;
			this.cmbAnal.IsMeasuring = true;
			this.cmbAnal.Location = new System.Drawing.Point(160, 21);
			this.cmbAnal.Name = "cmbAnal";
			this.cmbAnal.Size = new System.Drawing.Size(185, 20);
			this.cmbAnal.TabIndex = 2;
			this.cmbAnal.ValueMember = "Key";
			// 
			// lblStag
			// 
			this.lblStag.AutoSize = true;
			this.lblStag.Enabled = false;
			this.lblStag.Location = new System.Drawing.Point(11, 51);
			this.lblStag.Name = "lblStag";
			this.lblStag.Size = new System.Drawing.Size(53, 12);
			this.lblStag.TabIndex = 3;
			this.lblStag.Text = "시공단계";
			// 
			// lblAnal
			// 
			this.lblAnal.AutoSize = true;
			this.lblAnal.Enabled = false;
			this.lblAnal.Location = new System.Drawing.Point(11, 25);
			this.lblAnal.Name = "lblAnal";
			this.lblAnal.Size = new System.Drawing.Size(65, 12);
			this.lblAnal.TabIndex = 1;
			this.lblAnal.Text = "해석케이스";
			// 
			// chkChangedPropShow
			// 
			this.chkChangedPropShow.AutoSize = true;
			this.chkChangedPropShow.Location = new System.Drawing.Point(7, 1);
			this.chkChangedPropShow.Name = "chkChangedPropShow";
			this.chkChangedPropShow.Size = new System.Drawing.Size(112, 16);
			this.chkChangedPropShow.TabIndex = 0;
			this.chkChangedPropShow.Text = "변경된 특성보기";
			this.chkChangedPropShow.UseVisualStyleBackColor = true;
			// 
			// btnShow
			// 
			this.btnShow.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnShow.Location = new System.Drawing.Point(275, 7);
			this.btnShow.Name = "btnShow";
			this.btnShow.Size = new System.Drawing.Size(70, 58);
			this.btnShow.TabIndex = 2;
			this.btnShow.Text = "보기";
			this.btnShow.UseVisualStyleBackColor = true;
			// 
			// panelGeom
			// 
			this.panelGeom.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelGeom.Controls.Add(this.rdoLayr);
			this.panelGeom.Controls.Add(this.rdoElem);
			this.panelGeom.Location = new System.Drawing.Point(168, 1);
			this.panelGeom.Name = "panelGeom";
			this.panelGeom.Size = new System.Drawing.Size(99, 70);
			this.panelGeom.TabIndex = 1;
			// 
			// rdoLayr
			// 
			this.rdoLayr.AutoSize = true;
			this.rdoLayr.Location = new System.Drawing.Point(7, 25);
			this.rdoLayr.Name = "rdoLayr";
			this.rdoLayr.Size = new System.Drawing.Size(59, 16);
			this.rdoLayr.TabIndex = 1;
			this.rdoLayr.TabStop = true;
			this.rdoLayr.Text = "레이어";
			this.rdoLayr.UseVisualStyleBackColor = true;
			// 
			// rdoElem
			// 
			this.rdoElem.AutoSize = true;
			this.rdoElem.Checked = true;
			this.rdoElem.Location = new System.Drawing.Point(7, 4);
			this.rdoElem.Name = "rdoElem";
			this.rdoElem.Size = new System.Drawing.Size(47, 16);
			this.rdoElem.TabIndex = 0;
			this.rdoElem.TabStop = true;
			this.rdoElem.Text = "요소";
			this.rdoElem.UseVisualStyleBackColor = true;
			// 
			// panelProperties
			// 
			this.panelProperties.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelProperties.Controls.Add(this.rdoDpra);
			this.panelProperties.Controls.Add(this.rdoSpra);
			this.panelProperties.Controls.Add(this.rdoGmaa);
			this.panelProperties.Location = new System.Drawing.Point(0, 1);
			this.panelProperties.Name = "panelProperties";
			this.panelProperties.Size = new System.Drawing.Size(162, 70);
			this.panelProperties.TabIndex = 0;
			// 
			// rdoDpra
			// 
			this.rdoDpra.AutoSize = true;
			this.rdoDpra.Location = new System.Drawing.Point(7, 46);
			this.rdoDpra.Name = "rdoDpra";
			this.rdoDpra.Size = new System.Drawing.Size(83, 16);
			this.rdoDpra.TabIndex = 2;
			this.rdoDpra.Text = "배수재특성";
			this.rdoDpra.UseVisualStyleBackColor = true;
			// 
			// rdoSpra
			// 
			this.rdoSpra.AutoSize = true;
			this.rdoSpra.Location = new System.Drawing.Point(7, 25);
			this.rdoSpra.Name = "rdoSpra";
			this.rdoSpra.Size = new System.Drawing.Size(71, 16);
			this.rdoSpra.TabIndex = 1;
			this.rdoSpra.Text = "구조특성";
			this.rdoSpra.UseVisualStyleBackColor = true;
			// 
			// rdoGmaa
			// 
			this.rdoGmaa.AutoSize = true;
			this.rdoGmaa.Checked = true;
			this.rdoGmaa.Location = new System.Drawing.Point(7, 4);
			this.rdoGmaa.Name = "rdoGmaa";
			this.rdoGmaa.Size = new System.Drawing.Size(71, 16);
			this.rdoGmaa.TabIndex = 0;
			this.rdoGmaa.TabStop = true;
			this.rdoGmaa.Text = "지반물성";
			this.rdoGmaa.UseVisualStyleBackColor = true;
			// 
			// btnViewPropSetting
			// 
			this.btnViewPropSetting.Location = new System.Drawing.Point(12, 489);
			this.btnViewPropSetting.Name = "btnViewPropSetting";
			this.btnViewPropSetting.Size = new System.Drawing.Size(41, 23);
			this.btnViewPropSetting.TabIndex = 0;
			this.btnViewPropSetting.Text = "...";
			this.btnViewPropSetting.UseVisualStyleBackColor = true;
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(299, 489);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "닫기";
			this.btnClose.UseVisualStyleBackColor = true;
			// 
			// ViewPropertiesDlg
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(386, 517);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnViewPropSetting);
			this.Controls.Add(this.panelAll);
			this.Name = "ViewPropertiesDlg";
			this.Text = "특성보기";
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
			this.panelAll.ResumeLayout(false);
			this.panelChangedPropShow.ResumeLayout(false);
			this.grpChangedPropShow.ResumeLayout(false);
			this.grpChangedPropShow.PerformLayout();
			this.panelGeom.ResumeLayout(false);
			this.panelGeom.PerformLayout();
			this.panelProperties.ResumeLayout(false);
			this.panelProperties.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		private System.Windows.Forms.Panel panelAll;
		private System.Windows.Forms.Panel panelGeom;
		private System.Windows.Forms.RadioButton rdoLayr;
		private System.Windows.Forms.RadioButton rdoElem;
		private System.Windows.Forms.Panel panelProperties;
		private System.Windows.Forms.RadioButton rdoDpra;
		private System.Windows.Forms.RadioButton rdoSpra;
		private System.Windows.Forms.RadioButton rdoGmaa;
		private System.Windows.Forms.Panel panelChangedPropShow;
		private System.Windows.Forms.GroupBox grpChangedPropShow;
		private System.Windows.Forms.Button btnShow;
		private System.Windows.Forms.Label lblAnal;
		private System.Windows.Forms.CheckBox chkChangedPropShow;
		private System.Windows.Forms.Label lblStag;
		private System.Windows.Forms.Panel panelPropList;
		private System.Windows.Forms.Button btnViewPropSetting;
		private System.Windows.Forms.Button btnClose;
		private MLib.MComboBoxStrNData cmbStag;
		private MLib.MComboBoxStrNData cmbAnal;
	}
}
