namespace CymeVio {
	partial class AnalysisSetDalbetec {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing ) {
			if( disposing && ( components != null ) ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.lstAset = new System.Windows.Forms.ListView();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnModify = new System.Windows.Forms.Button();
			this.btnAdd = new System.Windows.Forms.Button();
			this.cmbStcAcas = new GTS2D_adp.AcasComboBox( this.components );
			this.grpAnalCase = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblName = new System.Windows.Forms.Label();
			this.cmbDynAcas = new GTS2D_adp.AcasComboBox( this.components );
			this.grpAnalCase1 = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.chkRestart1 = new System.Windows.Forms.CheckBox();
			this.cmbDynAcas1 = new GTS2D_adp.AcasComboBox( this.components );
			this.grpAnalCase2 = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.chkRestart2 = new System.Windows.Forms.CheckBox();
			this.cmbDynAcas2 = new GTS2D_adp.AcasComboBox( this.components );
			this.grpAnalCase3 = new System.Windows.Forms.GroupBox();
			this.label4 = new System.Windows.Forms.Label();
			this.chkRestart3 = new System.Windows.Forms.CheckBox();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnAnaysis = new System.Windows.Forms.Button();
			this.btnExport = new System.Windows.Forms.Button();
			this.picGuide = new System.Windows.Forms.PictureBox();
			this.chkShowCMD = new System.Windows.Forms.CheckBox();
			this.grpAnalCase.SuspendLayout();
			this.grpAnalCase1.SuspendLayout();
			this.grpAnalCase2.SuspendLayout();
			this.grpAnalCase3.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this.picGuide ) ).BeginInit();
			this.SuspendLayout();
			// 
			// lstAset
			// 
			this.lstAset.CheckBoxes = true;
			this.lstAset.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader3,
			this.columnHeader1,
			this.columnHeader2} );
			this.lstAset.FullRowSelect = true;
			this.lstAset.GridLines = true;
			this.lstAset.HideSelection = false;
			this.lstAset.Location = new System.Drawing.Point( 13, 13 );
			this.lstAset.Name = "lstAset";
			this.lstAset.Size = new System.Drawing.Size( 255, 180 );
			this.lstAset.TabIndex = 0;
			this.lstAset.UseCompatibleStateImageBehavior = false;
			this.lstAset.View = System.Windows.Forms.View.Details;
			this.lstAset.SelectedIndexChanged += new System.EventHandler( this.OnSelectedIndexChangedLstAset );
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "";
			this.columnHeader3.Width = 24;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "이름";
			this.columnHeader1.Width = 100;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "해석종류";
			this.columnHeader2.Width = 120;
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point( 433, 488 );
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size( 74, 23 );
			this.btnDelete.TabIndex = 10;
			this.btnDelete.Text = "삭제";
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new System.EventHandler( this.OnClickedBtnDelete );
			// 
			// btnModify
			// 
			this.btnModify.Location = new System.Drawing.Point( 353, 488 );
			this.btnModify.Name = "btnModify";
			this.btnModify.Size = new System.Drawing.Size( 74, 23 );
			this.btnModify.TabIndex = 9;
			this.btnModify.Text = "수정";
			this.btnModify.UseVisualStyleBackColor = true;
			this.btnModify.Click += new System.EventHandler( this.OnClickedBtnModify );
			// 
			// btnAdd
			// 
			this.btnAdd.Location = new System.Drawing.Point( 273, 488 );
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size( 74, 23 );
			this.btnAdd.TabIndex = 8;
			this.btnAdd.Text = "추가";
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new System.EventHandler( this.OnClickedBtnAdd );
			// 
			// cmbStcAcas
			// 
			this.cmbStcAcas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbStcAcas.FormattingEnabled = true;
			this.cmbStcAcas.IsMeasuring = true;
			this.cmbStcAcas.Location = new System.Drawing.Point( 153, 20 );
			this.cmbStcAcas.Name = "cmbStcAcas";
			this.cmbStcAcas.Size = new System.Drawing.Size( 154, 20 );
			this.cmbStcAcas.TabIndex = 3;
			this.grpAnalCase.Controls.Add( this.cmbStcAcas );
			this.grpAnalCase.Controls.Add( this.label1 );
			// grpAnalCase
			this.grpAnalCase.Location = new System.Drawing.Point( 274, 53 );
			this.grpAnalCase.Name = "grpAnalCase";
			this.grpAnalCase.Size = new System.Drawing.Size( 313, 52 );
			this.grpAnalCase.TabIndex = 4;
			this.grpAnalCase.TabStop = false;
			this.grpAnalCase.Text = "시작 해석케이스";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point( 14, 25 );
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size( 53, 12 );
			this.label1.TabIndex = 0;
			this.label1.Text = "정적해석";
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point( 325, 13 );
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size( 262, 21 );
			this.txtName.TabIndex = 2;
			// 
			// lblName
			// 
			this.lblName.AutoSize = true;
			this.lblName.Location = new System.Drawing.Point( 274, 17 );
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size( 29, 12 );
			this.lblName.TabIndex = 1;
			this.lblName.Text = "이름";
			// 
			// cmbDynAcas
			// 
			this.cmbDynAcas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDynAcas.FormattingEnabled = true;
			this.cmbDynAcas.IsMeasuring = true;
			this.cmbDynAcas.Location = new System.Drawing.Point( 153, 20 );
			this.cmbDynAcas.Name = "cmbDynAcas";
			this.cmbDynAcas.Size = new System.Drawing.Size( 154, 20 );
			this.cmbDynAcas.TabIndex = 4;
			this.cmbDynAcas.SelectedIndexChanged += new System.EventHandler(this.cmbDynAcas_SelectedIndexChanged);
			this.grpAnalCase1.Controls.Add( this.cmbDynAcas );
			this.grpAnalCase1.Controls.Add( this.label2 );
			this.grpAnalCase1.Controls.Add( this.chkRestart1 );
			// grpAnalCase1
			this.grpAnalCase1.Location = new System.Drawing.Point( 274, 118 );
			this.grpAnalCase1.Name = "grpAnalCase1";
			this.grpAnalCase1.Size = new System.Drawing.Size( 313, 52 );
			this.grpAnalCase1.TabIndex = 5;
			this.grpAnalCase1.TabStop = false;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point( 14, 28 );
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size( 53, 12 );
			this.label2.TabIndex = 1;
			this.label2.Text = "동적해석";
			// 
			// chkRestart1
			// 
			this.chkRestart1.AutoSize = true;
			this.chkRestart1.Location = new System.Drawing.Point( 9, 0 );
			this.chkRestart1.Name = "chkRestart1";
			this.chkRestart1.Size = new System.Drawing.Size( 134, 16 );
			this.chkRestart1.TabIndex = 0;
			this.chkRestart1.Text = "재시작 해석케이스 1";
			this.chkRestart1.UseVisualStyleBackColor = true;
			this.chkRestart1.Click += new System.EventHandler( this.OnClickedChkRestart1 );
			// 
			// cmbDynAcas1
			// 
			this.cmbDynAcas1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDynAcas1.FormattingEnabled = true;
			this.cmbDynAcas1.IsMeasuring = true;
			this.cmbDynAcas1.Location = new System.Drawing.Point( 153, 20 );
			this.cmbDynAcas1.Name = "cmbDynAcas1";
			this.cmbDynAcas1.Size = new System.Drawing.Size( 154, 20 );
			this.cmbDynAcas1.TabIndex = 6;
			this.grpAnalCase2.Controls.Add( this.cmbDynAcas1 );
			this.grpAnalCase2.Controls.Add( this.label3 );
			this.grpAnalCase2.Controls.Add( this.chkRestart2 );
			// grpAnalCase2
			this.grpAnalCase2.Location = new System.Drawing.Point( 276, 184 );
			this.grpAnalCase2.Name = "grpAnalCase2";
			this.grpAnalCase2.Size = new System.Drawing.Size( 313, 52 );
			this.grpAnalCase2.TabIndex = 6;
			this.grpAnalCase2.TabStop = false;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point( 12, 29 );
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size( 53, 12 );
			this.label3.TabIndex = 2;
			this.label3.Text = "동적해석";
			// 
			// chkRestart2
			// 
			this.chkRestart2.AutoSize = true;
			this.chkRestart2.Location = new System.Drawing.Point( 9, 1 );
			this.chkRestart2.Name = "chkRestart2";
			this.chkRestart2.Size = new System.Drawing.Size( 134, 16 );
			this.chkRestart2.TabIndex = 0;
			this.chkRestart2.Text = "재시작 해석케이스 2";
			this.chkRestart2.UseVisualStyleBackColor = true;
			this.chkRestart2.Click += new System.EventHandler( this.OnClickedChkRestart2 );
			// 
			// cmbDynAcas2
			// 
			this.cmbDynAcas2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDynAcas2.FormattingEnabled = true;
			this.cmbDynAcas2.IsMeasuring = true;
			this.cmbDynAcas2.Location = new System.Drawing.Point( 153, 20 );
			this.cmbDynAcas2.Name = "cmbDynAcas2";
			this.cmbDynAcas2.Size = new System.Drawing.Size( 154, 20 );
			this.cmbDynAcas2.TabIndex = 6;
			this.grpAnalCase3.Controls.Add( this.cmbDynAcas2 );
			this.grpAnalCase3.Controls.Add( this.label4 );
			this.grpAnalCase3.Controls.Add( this.chkRestart3 );
			// grpAnalCase3
			this.grpAnalCase3.Location = new System.Drawing.Point( 277, 249 );
			this.grpAnalCase3.Name = "grpAnalCase3";
			this.grpAnalCase3.Size = new System.Drawing.Size( 313, 52 );
			this.grpAnalCase3.TabIndex = 7;
			this.grpAnalCase3.TabStop = false;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point( 11, 28 );
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size( 53, 12 );
			this.label4.TabIndex = 3;
			this.label4.Text = "동적해석";
			// 
			// chkRestart3
			// 
			this.chkRestart3.AutoSize = true;
			this.chkRestart3.Location = new System.Drawing.Point( 9, 1 );
			this.chkRestart3.Name = "chkRestart3";
			this.chkRestart3.Size = new System.Drawing.Size( 134, 16 );
			this.chkRestart3.TabIndex = 0;
            this.chkRestart3.Text = "재시작 해석케이스 3";
			this.chkRestart3.UseVisualStyleBackColor = true;
			this.chkRestart3.Click += new System.EventHandler( this.OnClickedChkRestart3 );
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point( 513, 488 );
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size( 74, 23 );
			this.btnClose.TabIndex = 13;
			this.btnClose.Text = "닫기";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler( this.OnClickedBtnClose );
			// 
			// btnAnaysis
			// 
			this.btnAnaysis.Image = global::CymeVio.Properties.Resources.Analysis_16;
			this.btnAnaysis.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnAnaysis.Location = new System.Drawing.Point( 13, 487 );
			this.btnAnaysis.Name = "btnAnaysis";
			this.btnAnaysis.Size = new System.Drawing.Size( 128, 23 );
			this.btnAnaysis.TabIndex = 11;
			this.btnAnaysis.Text = "해석실행";
			this.btnAnaysis.UseVisualStyleBackColor = true;
			this.btnAnaysis.Click += new System.EventHandler( this.OnClickedBtnAnalysis );
			// 
			// btnExport
			// 
			this.btnExport.Image = global::CymeVio.Properties.Resources.save_16;
			this.btnExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnExport.Location = new System.Drawing.Point( 147, 487 );
			this.btnExport.Name = "btnExport";
			this.btnExport.Size = new System.Drawing.Size( 120, 23 );
			this.btnExport.TabIndex = 12;
			this.btnExport.Text = "파일출력";
			this.btnExport.UseVisualStyleBackColor = true;
			this.btnExport.Click += new System.EventHandler( this.OnClickedBtnExport );
			// 
			// picGuide
			// 
			this.picGuide.BackColor = System.Drawing.Color.White;
			this.picGuide.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picGuide.Image = global::CymeVio.Properties.Resources.aset_guide1;
			this.picGuide.Location = new System.Drawing.Point( 13, 198 );
			this.picGuide.Name = "picGuide";
			this.picGuide.Size = new System.Drawing.Size( 255, 281 );
			this.picGuide.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picGuide.TabIndex = 12;
			this.picGuide.TabStop = false;
			// 
			// chkShowCMD
			// 
			this.chkShowCMD.AutoSize = true;
			this.chkShowCMD.Location = new System.Drawing.Point( 287, 311 );
			this.chkShowCMD.Name = "chkShowCMD";
			this.chkShowCMD.Size = new System.Drawing.Size( 116, 16 );
			this.chkShowCMD.TabIndex = 14;
			this.chkShowCMD.Text = "해석 도스창 보기";
			this.chkShowCMD.UseVisualStyleBackColor = true;
			// 
			// AnalysisSetDalbetec
			// 
			this.AcceptButton = this.btnAdd;
			this.AutoScaleDimensions = new System.Drawing.SizeF( 7F, 12F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 602, 521 );
			this.Controls.Add( this.chkShowCMD );
			this.Controls.Add( this.btnExport );
			this.Controls.Add( this.btnAnaysis );
			this.Controls.Add( this.picGuide );
			this.Controls.Add( this.btnClose );
			this.Controls.Add( this.grpAnalCase3 );
			this.Controls.Add( this.grpAnalCase2 );
			this.Controls.Add( this.grpAnalCase1 );
			this.Controls.Add( this.lblName );
			this.Controls.Add( this.txtName );
			this.Controls.Add( this.grpAnalCase );
			this.Controls.Add( this.btnAdd );
			this.Controls.Add( this.btnModify );
			this.Controls.Add( this.btnDelete );
			this.Controls.Add( this.lstAset );
			this.Name = "AnalysisSetDalbetec";
			this.Text = "해석세트 정의 및 실행";
			this.Load += new System.EventHandler( this.OnLoadForm );
			this.grpAnalCase.ResumeLayout( false );
			this.grpAnalCase.PerformLayout();
			this.grpAnalCase1.ResumeLayout( false );
			this.grpAnalCase1.PerformLayout();
			this.grpAnalCase2.ResumeLayout( false );
			this.grpAnalCase2.PerformLayout();
			this.grpAnalCase3.ResumeLayout( false );
			this.grpAnalCase3.PerformLayout();
			( (System.ComponentModel.ISupportInitialize)( this.picGuide ) ).EndInit();
			this.ResumeLayout( false );
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.ListView lstAset;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnModify;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.GroupBox grpAnalCase;
		private System.Windows.Forms.GroupBox grpAnalCase1;
		private System.Windows.Forms.GroupBox grpAnalCase2;
		private System.Windows.Forms.GroupBox grpAnalCase3;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnAnaysis;
		private System.Windows.Forms.CheckBox chkRestart1;
		private System.Windows.Forms.CheckBox chkRestart2;
		private System.Windows.Forms.CheckBox chkRestart3;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.Button btnExport;
		private System.Windows.Forms.PictureBox picGuide;
		private GTS2D_adp.AcasComboBox cmbStcAcas;
		private System.Windows.Forms.Label label1;
		private GTS2D_adp.AcasComboBox cmbDynAcas;
		private System.Windows.Forms.Label label2;
		private GTS2D_adp.AcasComboBox cmbDynAcas1;
		private System.Windows.Forms.Label label3;
		private GTS2D_adp.AcasComboBox cmbDynAcas2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.CheckBox chkShowCMD;
	}
}
