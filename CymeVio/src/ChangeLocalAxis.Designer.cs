namespace CymeVio
{
    partial class ChangeLocalAxis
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChangeLocalAxis));
            this.grpOption = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSelectBaseElement = new GTS2D_adp.SelectButton();
            this.ulbBetaAngle = new System.Windows.Forms.Label();
            this.rdoAlignLocal = new System.Windows.Forms.RadioButton();
            this.rdoBetaAngle = new System.Windows.Forms.RadioButton();
            this.rdoReverseNormal = new System.Windows.Forms.RadioButton();
            this.btnReset = new System.Windows.Forms.Button();
            this.rdoAutoAlign = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnSelectElements = new GTS2D_adp.SelectButton();
            ////////////// 1d 2d 선택 ///////////////////////////
            this.rdo1D = new System.Windows.Forms.RadioButton();
            this.rdo2D = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.grpOption.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpOption
            // 
            this.grpOption.Controls.Add(this.panel1);
            this.grpOption.Controls.Add(this.ulbBetaAngle);
            this.grpOption.Controls.Add(this.rdoAlignLocal);
            this.grpOption.Controls.Add(this.rdoBetaAngle);
            this.grpOption.Controls.Add(this.rdoReverseNormal);
            this.grpOption.Controls.Add(this.rdoAutoAlign);            
            this.grpOption.Location = new System.Drawing.Point(13, 75);
            this.grpOption.Name = "grpOption";
            this.grpOption.Size = new System.Drawing.Size(268, 150);
            this.grpOption.TabIndex = 1;
            this.grpOption.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnSelectBaseElement);
            this.panel1.Location = new System.Drawing.Point(12, 83);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(249, 30);
            this.panel1.TabIndex = 3;
            // 
            // btnSelectBaseElement
            // 
            this.btnSelectBaseElement.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSelectBaseElement.Checked = true;
            this.btnSelectBaseElement.GroupControl = null;
            this.btnSelectBaseElement.GroupMode = true;
            this.btnSelectBaseElement.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectBaseElement.Image")));
            this.btnSelectBaseElement.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectBaseElement.InActiveForm = true;
            this.btnSelectBaseElement.Location = new System.Drawing.Point(17, 4);
            this.btnSelectBaseElement.MultiSelectionMode = false;
            this.btnSelectBaseElement.Name = "btnSelectBaseElement";
            this.btnSelectBaseElement.OrgText = "참조 요소 선택";
            this.btnSelectBaseElement.SelectMode = true;
            this.btnSelectBaseElement.SelectType = GTS2D_adp.SelectType.ELEMENT1D;
            this.btnSelectBaseElement.Size = new System.Drawing.Size(229, 23);
            this.btnSelectBaseElement.TabIndex = 0;
            this.btnSelectBaseElement.TabStop = true;
            this.btnSelectBaseElement.Text = "참조 요소 선택";
            this.btnSelectBaseElement.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelectBaseElement.UseVisualStyleBackColor = true;
            // 
            // ulbBetaAngle
            // 
            this.ulbBetaAngle.AutoSize = true;
            this.ulbBetaAngle.Location = new System.Drawing.Point(217, 125);
            this.ulbBetaAngle.Name = "ulbBetaAngle";
            this.ulbBetaAngle.Size = new System.Drawing.Size(39, 12);
            this.ulbBetaAngle.TabIndex = 5;
            this.ulbBetaAngle.Text = "[Deg]";
            this.ulbBetaAngle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rdoAlignLocal
            // 
            this.rdoAlignLocal.AutoSize = true;
            this.rdoAlignLocal.Location = new System.Drawing.Point(12, 66);
            this.rdoAlignLocal.Name = "rdoAlignLocal";
            this.rdoAlignLocal.Size = new System.Drawing.Size(111, 16);
            this.rdoAlignLocal.TabIndex = 1;
            this.rdoAlignLocal.Text = "요소좌표계 정렬";
            this.rdoAlignLocal.UseVisualStyleBackColor = true;
            this.rdoAlignLocal.CheckedChanged += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // rdoBetaAngle
            // 
            this.rdoBetaAngle.AutoSize = true;
            this.rdoBetaAngle.Location = new System.Drawing.Point(12, 123);
            this.rdoBetaAngle.Name = "rdoBetaAngle";
            this.rdoBetaAngle.Size = new System.Drawing.Size(76, 16);
            this.rdoBetaAngle.TabIndex = 2;
            this.rdoBetaAngle.Text = "Beta 각도";
            this.rdoBetaAngle.UseVisualStyleBackColor = true;
            this.rdoBetaAngle.CheckedChanged += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // rdoReverseNormal
            // 
            this.rdoReverseNormal.AutoSize = true;
            this.rdoReverseNormal.Checked = false;
            this.rdoReverseNormal.Location = new System.Drawing.Point(12, 42);
            this.rdoReverseNormal.Name = "rdoReverseNormal";
            this.rdoReverseNormal.Size = new System.Drawing.Size(111, 16);
            this.rdoReverseNormal.TabIndex = 0;
            this.rdoReverseNormal.TabStop = true;
            this.rdoReverseNormal.Text = "요소방향 뒤집기";
            this.rdoReverseNormal.UseVisualStyleBackColor = true;
            this.rdoReverseNormal.CheckedChanged += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // btnReset
            // 
            this.btnReset.Image = ((System.Drawing.Image)(CymeVio.Properties.Resources.reset_16));
            this.btnReset.Location = new System.Drawing.Point(13, 237);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(25, 23);
            this.btnReset.TabIndex = 2;
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(103, 237);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(55, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(164, 237);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(55, 23);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(225, 237);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(55, 23);
            this.btnApply.TabIndex = 5;
            this.btnApply.Text = "적용";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnSelectElements
            // 
            this.btnSelectElements.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSelectElements.Checked = true;
            this.btnSelectElements.GroupControl = null;
            this.btnSelectElements.GroupMode = true;
            this.btnSelectElements.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectElements.Image")));
            this.btnSelectElements.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectElements.InActiveForm = true;
            this.btnSelectElements.Location = new System.Drawing.Point(13, 12);
            this.btnSelectElements.MultiSelectionMode = true;
            this.btnSelectElements.Name = "btnSelectElements";
            this.btnSelectElements.OrgText = "";
            this.btnSelectElements.SelectMode = true;
            this.btnSelectElements.SelectType = GTS2D_adp.SelectType.ELEMENT1D;
            this.btnSelectElements.Size = new System.Drawing.Size(267, 23);
            this.btnSelectElements.TabIndex = 0;
            this.btnSelectElements.TabStop = true;
            this.btnSelectElements.Text = "IDS_ADP_SELECBTN_SELC_NAME_";
            this.btnSelectElements.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelectElements.UseVisualStyleBackColor = true;
            // 
            // rdo1D
            // 
            this.rdo1D.AutoSize = true;
            this.rdo1D.Checked = true;
            this.rdo1D.Location = new System.Drawing.Point(12, 16);
            this.rdo1D.Name = "rdo1D";
            this.rdo1D.Size = new System.Drawing.Size(65, 16);
            this.rdo1D.TabIndex = 0;
            this.rdo1D.TabStop = true;
            this.rdo1D.Text = "1D 요소";
            this.rdo1D.UseVisualStyleBackColor = true;
            this.rdo1D.CheckedChanged += new System.EventHandler(this.rdo_CheckedChanged_1D2D);
            // 
            // rdo2D
            // 
            this.rdo2D.AutoSize = true;
            this.rdo2D.Location = new System.Drawing.Point(124, 16);
            this.rdo2D.Name = "rdo2D";
            this.rdo2D.Size = new System.Drawing.Size(65, 16);
            this.rdo2D.TabIndex = 1;
            this.rdo2D.Text = "2D 요소";
            this.rdo2D.UseVisualStyleBackColor = true;
            this.rdo2D.CheckedChanged += new System.EventHandler(this.rdo_CheckedChanged_1D2D);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdo1D);
            this.groupBox1.Controls.Add(this.rdo2D);
            this.groupBox1.Location = new System.Drawing.Point(13, 37);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(267, 40);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            // 
            // rdoAutoAlign
            // 
            this.rdoAutoAlign.AutoSize = true;
            this.rdoAutoAlign.Checked = true;
            this.rdoAutoAlign.Location = new System.Drawing.Point(12, 18);
            this.rdoAutoAlign.Name = "rdoAutoAlign";
            this.rdoAutoAlign.Size = new System.Drawing.Size(139, 16);
            this.rdoAutoAlign.TabIndex = 6;
            this.rdoAutoAlign.Text = "연결된 요소 자동정렬";
            this.rdoAutoAlign.UseVisualStyleBackColor = true;
            this.rdoAutoAlign.CheckedChanged += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // ChangeLocalAxis
            // 
            this.AcceptButton = this.btnApply;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(292, 272);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnSelectElements);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.grpOption);
            this.Name = "ChangeLocalAxis";
            this.Text = "요소좌표계 변경";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.grpOption.ResumeLayout(false);
            this.grpOption.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.GroupBox grpOption;
        private System.Windows.Forms.RadioButton rdoBetaAngle;
        private System.Windows.Forms.RadioButton rdoAlignLocal;
        private System.Windows.Forms.RadioButton rdoReverseNormal;
        private System.Windows.Forms.Label ulbBetaAngle;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnApply;
        private MLib.MComboBox cmbBetaAngle;
        private GTS2D_adp.SelectButton btnSelectElements;
        private System.Windows.Forms.Panel panel1;
        private GTS2D_adp.SelectButton btnSelectBaseElement;
        private System.Windows.Forms.RadioButton rdo1D;
        private System.Windows.Forms.RadioButton rdo2D;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdoAutoAlign;

    }
}
