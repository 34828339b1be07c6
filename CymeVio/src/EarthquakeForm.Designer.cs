namespace CymeVio
{
	partial class EarthquakeForm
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

		#region Windows Form 디자이너에서 생성한 코드

		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다. 
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.cmbEarthquake = new MLib.MComboBoxStrNData(this.components);
			this.edtAmpiltude = new GTS2D_adp.UnitText(this.components);
			this.edtScale = new GTS2D_adp.UnitText(this.components);
			this.lblAmpiltude = new System.Windows.Forms.Label();
			this.lblScale = new System.Windows.Forms.Label();
			this.txtDesc = new System.Windows.Forms.TextBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnImport = new System.Windows.Forms.Button();
			this.rdoEarthquake = new System.Windows.Forms.RadioButton();
			this.rdoImport = new System.Windows.Forms.RadioButton();
			this.SuspendLayout();
			// 
			// cmbEarthquake
			// 
			this.cmbEarthquake.DisplayMember = "strValue";
			this.cmbEarthquake.DropDownHeight = 400;
			this.cmbEarthquake.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbEarthquake.FormattingEnabled = true;
			this.cmbEarthquake.IntegralHeight = false;
			this.cmbEarthquake.IsMeasuring = true;
			this.cmbEarthquake.Location = new System.Drawing.Point(118, 12);
			this.cmbEarthquake.Name = "cmbEarthquake";
			this.cmbEarthquake.Size = new System.Drawing.Size(226, 20);
			this.cmbEarthquake.TabIndex = 1;
			this.cmbEarthquake.ValueMember = "Key";
			this.cmbEarthquake.SelectedIndexChanged += new System.EventHandler(this.OnSelchangeEarthquake);
			// 
			// edtAmpiltude
			// 
			this.edtAmpiltude.Location = new System.Drawing.Point(118, 64);
			this.edtAmpiltude.Name = "edtAmpiltude";
			this.edtAmpiltude.Size = new System.Drawing.Size(103, 21);
			this.edtAmpiltude.TabIndex = 3;
			this.edtAmpiltude.Text = "1";
			this.edtAmpiltude.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.edtAmpiltude.TransValue = false;
			this.edtAmpiltude.UnitType = gdbAdapter.D_UNITSYS._NONE;
			this.edtAmpiltude.UnitValue = 1;
			this.edtAmpiltude.valueTypeDouble = true;
			// 
			// edtScale
			// 
			this.edtScale.Location = new System.Drawing.Point(118, 88);
			this.edtScale.Name = "edtScale";
			this.edtScale.Size = new System.Drawing.Size(103, 21);
			this.edtScale.TabIndex = 5;
			this.edtScale.Text = "1";
			this.edtScale.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.edtScale.TransValue = false;
			this.edtScale.UnitType = gdbAdapter.D_UNITSYS._NONE;
			this.edtScale.UnitValue = 1;
			this.edtScale.valueTypeDouble = true;
			// 
			// lblAmpiltude
			// 
			this.lblAmpiltude.AutoSize = true;
			this.lblAmpiltude.Location = new System.Drawing.Point(12, 68);
			this.lblAmpiltude.Name = "lblAmpiltude";
			this.lblAmpiltude.Size = new System.Drawing.Size(65, 12);
			this.lblAmpiltude.TabIndex = 2;
			this.lblAmpiltude.Text = "진폭스케일";
			// 
			// lblScale
			// 
			this.lblScale.AutoSize = true;
			this.lblScale.Location = new System.Drawing.Point(12, 92);
			this.lblScale.Name = "lblScale";
			this.lblScale.Size = new System.Drawing.Size(65, 12);
			this.lblScale.TabIndex = 4;
			this.lblScale.Text = "시간스케일";
			// 
			// txtDesc
			// 
			this.txtDesc.Location = new System.Drawing.Point(12, 115);
			this.txtDesc.Multiline = true;
			this.txtDesc.Name = "txtDesc";
			this.txtDesc.ReadOnly = true;
			this.txtDesc.Size = new System.Drawing.Size(330, 88);
			this.txtDesc.TabIndex = 6;
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(269, 209);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 9;
			this.btnCancel.Text = "취소";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.OnClickBtnCancel);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(188, 209);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 8;
			this.btnOK.Text = "확인";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.OnClickBtnOK);
			// 
			// btnImport
			// 
			this.btnImport.Location = new System.Drawing.Point(118, 37);
			this.btnImport.Name = "btnImport";
			this.btnImport.Size = new System.Drawing.Size(103, 23);
			this.btnImport.TabIndex = 7;
			this.btnImport.Text = "불러오기 ...";
			this.btnImport.UseVisualStyleBackColor = true;
			this.btnImport.Click += new System.EventHandler(this.OnClickBtnImport);
			// 
			// rdoEarthquake
			// 
			this.rdoEarthquake.AutoSize = true;
			this.rdoEarthquake.Checked = true;
			this.rdoEarthquake.Location = new System.Drawing.Point(12, 14);
			this.rdoEarthquake.Name = "rdoEarthquake";
			this.rdoEarthquake.Size = new System.Drawing.Size(59, 16);
			this.rdoEarthquake.TabIndex = 10;
			this.rdoEarthquake.TabStop = true;
			this.rdoEarthquake.Text = "지진파";
			this.rdoEarthquake.UseVisualStyleBackColor = true;
			this.rdoEarthquake.CheckedChanged += new System.EventHandler(this.OnChangeMethod);
			// 
			// rdoImport
			// 
			this.rdoImport.AutoSize = true;
			this.rdoImport.Location = new System.Drawing.Point(12, 40);
			this.rdoImport.Name = "rdoImport";
			this.rdoImport.Size = new System.Drawing.Size(83, 16);
			this.rdoImport.TabIndex = 11;
			this.rdoImport.Text = "사용자정의";
			this.rdoImport.UseVisualStyleBackColor = true;
			this.rdoImport.CheckedChanged += new System.EventHandler(this.OnChangeMethod);
			// 
			// EarthquakeForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(354, 241);
			this.Controls.Add(this.rdoImport);
			this.Controls.Add(this.rdoEarthquake);
			this.Controls.Add(this.btnImport);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.txtDesc);
			this.Controls.Add(this.lblScale);
			this.Controls.Add(this.lblAmpiltude);
			this.Controls.Add(this.edtScale);
			this.Controls.Add(this.edtAmpiltude);
			this.Controls.Add(this.cmbEarthquake);
			this.Name = "EarthquakeForm";
			this.Text = "지진가속도 생성";
			this.Load += new System.EventHandler(this.OnLoadForm);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private MLib.MComboBoxStrNData cmbEarthquake;
		private GTS2D_adp.UnitText edtAmpiltude;
		private GTS2D_adp.UnitText edtScale;
		private System.Windows.Forms.Label lblAmpiltude;
		private System.Windows.Forms.Label lblScale;
		private System.Windows.Forms.TextBox txtDesc;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnImport;
		private System.Windows.Forms.RadioButton rdoEarthquake;
		private System.Windows.Forms.RadioButton rdoImport;
	}
}
