namespace CymeVio
{
    partial class ResultFileImport
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lstResultFile = new System.Windows.Forms.ListView();
            this.colTitle = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colFileName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colPathName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colUnitForce = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colUnitLength = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colUnitTime = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.grpResultFile = new System.Windows.Forms.GroupBox();
            this.cmbAddFlip = new System.Windows.Forms.ComboBox();
            this.btnAddFlip = new System.Windows.Forms.Button();
            this.btnUnitSetting = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.grpResultFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstResultFile
            // 
            this.lstResultFile.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstResultFile.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colTitle,
            this.colFileName,
            this.colPathName,
            this.colUnitForce,
            this.colUnitLength,
            this.colUnitTime});
            this.lstResultFile.FullRowSelect = true;
            this.lstResultFile.HideSelection = false;
            this.lstResultFile.Location = new System.Drawing.Point(6, 20);
            this.lstResultFile.Name = "lstResultFile";
            this.lstResultFile.ShowItemToolTips = true;
            this.lstResultFile.Size = new System.Drawing.Size(581, 217);
            this.lstResultFile.TabIndex = 0;
            this.lstResultFile.UseCompatibleStateImageBehavior = false;
            this.lstResultFile.View = System.Windows.Forms.View.Details;
            this.lstResultFile.SelectedIndexChanged += new System.EventHandler(this.lstResultFile_SelectedIndexChanged);
            this.lstResultFile.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstResultFile_KeyDown);
            // 
            // colTitle
            // 
            this.colTitle.Text = "Title";
            this.colTitle.Width = 98;
            // 
            // colFileName
            // 
            this.colFileName.Text = "File Name";
            this.colFileName.Width = 134;
            // 
            // colPathName
            // 
            this.colPathName.Text = "Path Name";
            this.colPathName.Width = 161;
            // 
            // colUnitForce
            // 
            this.colUnitForce.Text = "Force";
            // 
            // colUnitLength
            // 
            this.colUnitLength.Text = "Length";
            // 
            // colUnitTime
            // 
            this.colUnitTime.Text = "Time";
            // 
            // grpResultFile
            // 
            this.grpResultFile.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpResultFile.Controls.Add(this.cmbAddFlip);
            this.grpResultFile.Controls.Add(this.btnAddFlip);
            this.grpResultFile.Controls.Add(this.btnUnitSetting);
            this.grpResultFile.Controls.Add(this.btnDown);
            this.grpResultFile.Controls.Add(this.btnUp);
            this.grpResultFile.Controls.Add(this.btnDelete);
            this.grpResultFile.Controls.Add(this.btnAdd);
            this.grpResultFile.Controls.Add(this.lstResultFile);
            this.grpResultFile.Location = new System.Drawing.Point(12, 12);
            this.grpResultFile.Name = "grpResultFile";
            this.grpResultFile.Size = new System.Drawing.Size(720, 243);
            this.grpResultFile.TabIndex = 1;
            this.grpResultFile.TabStop = false;
            this.grpResultFile.Text = "결과파일";
            // 
            // cmbAddFlip
            // 
            this.cmbAddFlip.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAddFlip.FormattingEnabled = true;
            this.cmbAddFlip.Items.AddRange(new object[] {
            "v725 FLIP",
            "v730 FLIP"});
            this.cmbAddFlip.Location = new System.Drawing.Point(593, 20);
            this.cmbAddFlip.Name = "cmbAddFlip";
            this.cmbAddFlip.Size = new System.Drawing.Size(121, 20);
            this.cmbAddFlip.TabIndex = 16;
            // 
            // btnAddFlip
            // 
            this.btnAddFlip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddFlip.Location = new System.Drawing.Point(593, 74);
            this.btnAddFlip.Name = "btnAddFlip";
            this.btnAddFlip.Size = new System.Drawing.Size(121, 23);
            this.btnAddFlip.TabIndex = 15;
            this.btnAddFlip.Text = "FLIP 결과추가";
            this.btnAddFlip.UseVisualStyleBackColor = true;
            this.btnAddFlip.Click += new System.EventHandler(this.btnAddFlip_Click);
            // 
            // btnUnitSetting
            // 
            this.btnUnitSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUnitSetting.Location = new System.Drawing.Point(593, 132);
            this.btnUnitSetting.Name = "btnUnitSetting";
            this.btnUnitSetting.Size = new System.Drawing.Size(121, 23);
            this.btnUnitSetting.TabIndex = 14;
            this.btnUnitSetting.Text = "단위계 설정";
            this.btnUnitSetting.UseVisualStyleBackColor = true;
            this.btnUnitSetting.Click += new System.EventHandler(this.btnUnitSetting_Click);
            // 
            // btnDown
            // 
            this.btnDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDown.Location = new System.Drawing.Point(593, 214);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(121, 23);
            this.btnDown.TabIndex = 13;
            this.btnDown.Text = "아래로";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUp.Location = new System.Drawing.Point(593, 185);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(121, 23);
            this.btnUp.TabIndex = 12;
            this.btnUp.Text = "위로";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.Location = new System.Drawing.Point(593, 103);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(121, 23);
            this.btnDelete.TabIndex = 11;
            this.btnDelete.Text = "삭제";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.Location = new System.Drawing.Point(593, 46);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(121, 23);
            this.btnAdd.TabIndex = 10;
            this.btnAdd.Text = "추가";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(657, 261);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 9;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(576, 261);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // ResultFileImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(744, 296);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpResultFile);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MinimumSize = new System.Drawing.Size(330, 330);
            this.Name = "ResultFileImport";
            this.Text = "결과파일 가져오기";
            this.Load += new System.EventHandler(this.ResultFileImport_Load);
            this.grpResultFile.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView lstResultFile;
        private System.Windows.Forms.GroupBox grpResultFile;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.ColumnHeader colTitle;
        private System.Windows.Forms.ColumnHeader colFileName;
        private System.Windows.Forms.ColumnHeader colPathName;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.ColumnHeader colUnitForce;
        private System.Windows.Forms.ColumnHeader colUnitLength;
        private System.Windows.Forms.ColumnHeader colUnitTime;
        private System.Windows.Forms.Button btnUnitSetting;
        private System.Windows.Forms.Button btnAddFlip;
        private System.Windows.Forms.ComboBox cmbAddFlip;
    }
}
