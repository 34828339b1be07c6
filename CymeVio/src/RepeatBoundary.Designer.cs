namespace CymeVio
{
	partial class RepeatBoundary
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form 디자이너에서 생성한 코드

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RepeatBoundary));
			this.cmbBndrSet = new GTS2D_adp.BndrSetComboBox(this.components);
			this.btnMeshSetSelect = new GTS2D_adp.SelectButton();
			this.grpMeshSet = new System.Windows.Forms.GroupBox();
			this.chkAllMeshSet = new System.Windows.Forms.CheckBox();
			this.btnBndrSet = new System.Windows.Forms.Button();
			this.grpFreeGround = new System.Windows.Forms.GroupBox();
			this.lblDia = new System.Windows.Forms.Label();
			this.unitTxtDia = new GTS2D_adp.UnitText(this.components);
			this.lblFGWidthAppendix = new System.Windows.Forms.Label();
			this.lblFGWidth = new System.Windows.Forms.Label();
			this.chkCheckFreeGround = new System.Windows.Forms.CheckBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnReset = new System.Windows.Forms.Button();
			this.lblBndrSet = new System.Windows.Forms.Label();
			this.grpMeshSet.SuspendLayout();
			this.grpFreeGround.SuspendLayout();
			this.SuspendLayout();
			// 
			// cmbBndrSet
			// 
			this.cmbBndrSet.DisplayMember = "strValue";
			this.cmbBndrSet.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.cmbBndrSet.ForeColor = System.Drawing.Color.DodgerBlue;
			this.cmbBndrSet.FormattingEnabled = true;
			this.cmbBndrSet.IsMeasuring = true;
			this.cmbBndrSet.ItemHeight = 12;
			this.cmbBndrSet.Location = new System.Drawing.Point(99, 12);
			this.cmbBndrSet.Name = "cmbBndrSet";
			this.cmbBndrSet.NewItemColor = System.Drawing.Color.DodgerBlue;
			this.cmbBndrSet.Size = new System.Drawing.Size(147, 18);
			this.cmbBndrSet.TabIndex = 0;
			this.cmbBndrSet.ValueMember = "Key";
			// 
			// btnMeshSetSelect
			// 
			this.btnMeshSetSelect.Appearance = System.Windows.Forms.Appearance.Button;
			this.btnMeshSetSelect.Checked = true;
			this.btnMeshSetSelect.Enabled = false;
			this.btnMeshSetSelect.GroupControl = null;
			this.btnMeshSetSelect.GroupMode = true;
			this.btnMeshSetSelect.Image = ((System.Drawing.Image)(resources.GetObject("btnMeshSetSelect.Image")));
			this.btnMeshSetSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnMeshSetSelect.InActiveForm = true;
			this.btnMeshSetSelect.Location = new System.Drawing.Point(6, 44);
			this.btnMeshSetSelect.MultiSelectionMode = true;
			this.btnMeshSetSelect.Name = "btnMeshSetSelect";
			this.btnMeshSetSelect.OrgText = "";
			this.btnMeshSetSelect.SelectMode = true;
			this.btnMeshSetSelect.SelectType = GTS2D_adp.SelectType.Mesh;
			this.btnMeshSetSelect.Size = new System.Drawing.Size(251, 22);
			this.btnMeshSetSelect.TabIndex = 1;
			this.btnMeshSetSelect.TabStop = true;
			this.btnMeshSetSelect.Text = "IDS_ADP_SELECBTN_SELC_NAME_";
			this.btnMeshSetSelect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnMeshSetSelect.UseVisualStyleBackColor = true;
			// 
			// grpMeshSet
			// 
			this.grpMeshSet.Controls.Add(this.chkAllMeshSet);
			this.grpMeshSet.Controls.Add(this.btnMeshSetSelect);
			this.grpMeshSet.Location = new System.Drawing.Point(15, 44);
			this.grpMeshSet.Name = "grpMeshSet";
			this.grpMeshSet.Size = new System.Drawing.Size(263, 72);
			this.grpMeshSet.TabIndex = 2;
			this.grpMeshSet.TabStop = false;
			this.grpMeshSet.Text = "요소망세트 선택";
			// 
			// chkAllMeshSet
			// 
			this.chkAllMeshSet.AutoSize = true;
			this.chkAllMeshSet.Checked = true;
			this.chkAllMeshSet.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkAllMeshSet.Location = new System.Drawing.Point(6, 22);
			this.chkAllMeshSet.Name = "chkAllMeshSet";
			this.chkAllMeshSet.Size = new System.Drawing.Size(140, 16);
			this.chkAllMeshSet.TabIndex = 2;
			this.chkAllMeshSet.Text = "모든 요소망세트 고려";
			this.chkAllMeshSet.UseVisualStyleBackColor = true;
			// 
			// btnBndrSet
			// 
			this.btnBndrSet.Image = global::CymeVio.Properties.Resources.Support_16;
			this.btnBndrSet.Location = new System.Drawing.Point(252, 10);
			this.btnBndrSet.Name = "btnBndrSet";
			this.btnBndrSet.Size = new System.Drawing.Size(26, 23);
			this.btnBndrSet.TabIndex = 3;
			this.btnBndrSet.UseVisualStyleBackColor = true;
			// 
			// grpFreeGround
			// 
			this.grpFreeGround.Controls.Add(this.lblDia);
			this.grpFreeGround.Controls.Add(this.unitTxtDia);
			this.grpFreeGround.Controls.Add(this.lblFGWidthAppendix);
			this.grpFreeGround.Controls.Add(this.lblFGWidth);
			this.grpFreeGround.Controls.Add(this.chkCheckFreeGround);
			this.grpFreeGround.Location = new System.Drawing.Point(15, 130);
			this.grpFreeGround.Name = "grpFreeGround";
			this.grpFreeGround.Size = new System.Drawing.Size(263, 79);
			this.grpFreeGround.TabIndex = 4;
			this.grpFreeGround.TabStop = false;
			// 
			// lblDia
			// 
			this.lblDia.AutoSize = true;
			this.lblDia.Location = new System.Drawing.Point(223, 30);
			this.lblDia.Name = "lblDia";
			this.lblDia.Size = new System.Drawing.Size(17, 12);
			this.lblDia.TabIndex = 4;
			this.lblDia.Text = "배";
			this.lblDia.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// unitTxtDia
			// 
			this.unitTxtDia.Location = new System.Drawing.Point(150, 27);
			this.unitTxtDia.Name = "unitTxtDia";
			this.unitTxtDia.Size = new System.Drawing.Size(67, 21);
			this.unitTxtDia.TabIndex = 3;
			this.unitTxtDia.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.unitTxtDia.TransValue = true;
			this.unitTxtDia.UnitType = 0;
			this.unitTxtDia.UnitValue = 0D;
			this.unitTxtDia.valueTypeDouble = true;
			// 
			// lblFGWidthAppendix
			// 
			this.lblFGWidthAppendix.AutoSize = true;
			this.lblFGWidthAppendix.Location = new System.Drawing.Point(15, 50);
			this.lblFGWidthAppendix.Name = "lblFGWidthAppendix";
			this.lblFGWidthAppendix.Size = new System.Drawing.Size(83, 12);
			this.lblFGWidthAppendix.TabIndex = 2;
			this.lblFGWidthAppendix.Text = "(모델 폭 대비)";
			// 
			// lblFGWidth
			// 
			this.lblFGWidth.AutoSize = true;
			this.lblFGWidth.Location = new System.Drawing.Point(15, 30);
			this.lblFGWidth.Name = "lblFGWidth";
			this.lblFGWidth.Size = new System.Drawing.Size(81, 12);
			this.lblFGWidth.TabIndex = 1;
			this.lblFGWidth.Text = "자유지반부 폭";
			// 
			// chkCheckFreeGround
			// 
			this.chkCheckFreeGround.AutoSize = true;
			this.chkCheckFreeGround.Checked = true;
			this.chkCheckFreeGround.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkCheckFreeGround.Location = new System.Drawing.Point(6, 0);
			this.chkCheckFreeGround.Name = "chkCheckFreeGround";
			this.chkCheckFreeGround.Size = new System.Drawing.Size(128, 16);
			this.chkCheckFreeGround.TabIndex = 0;
			this.chkCheckFreeGround.Text = "의사 자유지반 고려";
			this.chkCheckFreeGround.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(207, 220);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(71, 23);
			this.btnCancel.TabIndex = 9;
			this.btnCancel.Text = "취소";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(130, 220);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(71, 23);
			this.btnOK.TabIndex = 8;
			this.btnOK.Text = "확인";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// btnReset
			// 
			this.btnReset.Image = global::CymeVio.Properties.Resources.reset_16;
			this.btnReset.Location = new System.Drawing.Point(15, 220);
			this.btnReset.Name = "btnReset";
			this.btnReset.Size = new System.Drawing.Size(25, 23);
			this.btnReset.TabIndex = 7;
			this.btnReset.UseVisualStyleBackColor = true;
			// 
			// lblBndrSet
			// 
			this.lblBndrSet.Location = new System.Drawing.Point(13, 11);
			this.lblBndrSet.Name = "lblBndrSet";
			this.lblBndrSet.Size = new System.Drawing.Size(80, 20);
			this.lblBndrSet.TabIndex = 10;
			this.lblBndrSet.Text = "경계세트";
			this.lblBndrSet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// RepeatBoundary
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(292, 255);
			this.Controls.Add(this.lblBndrSet);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnReset);
			this.Controls.Add(this.grpFreeGround);
			this.Controls.Add(this.btnBndrSet);
			this.Controls.Add(this.grpMeshSet);
			this.Controls.Add(this.cmbBndrSet);
			this.Name = "RepeatBoundary";
			this.Text = "RepeatBoundary";
			this.grpMeshSet.ResumeLayout(false);
			this.grpMeshSet.PerformLayout();
			this.grpFreeGround.ResumeLayout(false);
			this.grpFreeGround.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private GTS2D_adp.BndrSetComboBox cmbBndrSet;
		private GTS2D_adp.SelectButton btnMeshSetSelect;
		private System.Windows.Forms.GroupBox grpMeshSet;
		private System.Windows.Forms.Button btnBndrSet;
		private System.Windows.Forms.CheckBox chkAllMeshSet;
		private System.Windows.Forms.GroupBox grpFreeGround;
		private System.Windows.Forms.Label lblFGWidthAppendix;
		private System.Windows.Forms.Label lblFGWidth;
		private System.Windows.Forms.CheckBox chkCheckFreeGround;
		private GTS2D_adp.UnitText unitTxtDia;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnReset;
		private System.Windows.Forms.Label lblBndrSet;
		private System.Windows.Forms.Label lblDia;
	}
}
