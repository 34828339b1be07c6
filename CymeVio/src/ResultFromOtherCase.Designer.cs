namespace CymeVio
{
    public partial class ResultFromOtherCase
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent() {
            this.lstResultFile = new System.Windows.Forms.ListView();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.chType = new System.Windows.Forms.ColumnHeader();
            this.btnOpen = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnDynamic = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lstResultFile
            // 
            this.lstResultFile.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chName,
            this.chType});
            this.lstResultFile.FullRowSelect = true;
            this.lstResultFile.HideSelection = false;
            this.lstResultFile.Location = new System.Drawing.Point(13, 13);
            this.lstResultFile.Name = "lstResultFile";
            this.lstResultFile.ShowItemToolTips = true;
            this.lstResultFile.Size = new System.Drawing.Size(320, 200);
            this.lstResultFile.TabIndex = 0;
            this.lstResultFile.UseCompatibleStateImageBehavior = false;
            this.lstResultFile.View = System.Windows.Forms.View.Details;
            this.lstResultFile.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChangedList);
            this.lstResultFile.DoubleClick += new System.EventHandler(this.btnModify_Click);
            // 
            // chName
            // 
            this.chName.Text = "이름";
            this.chName.Width = 195;
            // 
            // chType
            // 
            this.chType.Text = "해석종류";
            this.chType.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.chType.Width = 120;
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new System.Drawing.Point(341, 13);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(121, 23);
            this.btnOpen.TabIndex = 1;
            this.btnOpen.Text = "모델파일 열기...";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(341, 42);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(121, 23);
            this.btnImport.TabIndex = 2;
            this.btnImport.Text = "결과 불러오기";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(341, 189);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(121, 23);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnDynamic
            // 
            this.btnDynamic.Location = new System.Drawing.Point(341, 71);
            this.btnDynamic.Name = "btnDynamic";
            this.btnDynamic.Size = new System.Drawing.Size(121, 23);
            this.btnDynamic.TabIndex = 6;
            this.btnDynamic.Text = "지진하중 설정";
            this.btnDynamic.UseVisualStyleBackColor = true;
            this.btnDynamic.Click += new System.EventHandler(this.btnDynamic_Click);
            // 
            // ResultFromOtherCase
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(471, 224);
            this.Controls.Add(this.btnDynamic);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.lstResultFile);
            this.Name = "ResultFromOtherCase";
            this.Text = "해석 결과 연동";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView lstResultFile;
        private System.Windows.Forms.ColumnHeader chName;
        private System.Windows.Forms.ColumnHeader chType;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnDynamic;
    }
}
