namespace CymeVio
{
    partial class SeeElementDetailForm
    {
        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SeeElementDetailForm));
            this.btnClose = new System.Windows.Forms.Button();
            this.grpElementInfo = new System.Windows.Forms.GroupBox();
            this.chk2DInfo = new System.Windows.Forms.CheckBox();
            this.chk1DInfo = new System.Windows.Forms.CheckBox();
            this.btnSelectElement = new GTS2D_adp.SelectButton();
            this.btnReset = new System.Windows.Forms.Button();
            this.pnlDraw = new System.Windows.Forms.Panel();
            this.grpSelectElement = new System.Windows.Forms.GroupBox();
            this.lblElementType = new System.Windows.Forms.Label();
            this.cmbElementType = new MLib.MComboBoxStrNData(this.components);
            this.chkDirection = new System.Windows.Forms.CheckBox();
            this.grpElementInfo.SuspendLayout();
            this.grpSelectElement.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(190, 337);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(55, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Clicked);
            // 
            // grpElementInfo
            // 
            this.grpElementInfo.Controls.Add(this.chk2DInfo);
            this.grpElementInfo.Controls.Add(this.chkDirection);
            this.grpElementInfo.Controls.Add(this.chk1DInfo);
            this.grpElementInfo.Location = new System.Drawing.Point(12, 90);
            this.grpElementInfo.Name = "grpElementInfo";
            this.grpElementInfo.Size = new System.Drawing.Size(233, 45);
            this.grpElementInfo.TabIndex = 9;
            this.grpElementInfo.TabStop = false;
            this.grpElementInfo.Text = "상세 정보";
            // 
            // chk2DInfo
            // 
            this.chk2DInfo.AutoSize = true;
            this.chk2DInfo.Location = new System.Drawing.Point(8, 20);
            this.chk2DInfo.Name = "chk2DInfo";
            this.chk2DInfo.Size = new System.Drawing.Size(66, 16);
            this.chk2DInfo.TabIndex = 0;
            this.chk2DInfo.Text = "2D 정보";
            this.chk2DInfo.UseVisualStyleBackColor = true;
            this.chk2DInfo.CheckedChanged += new System.EventHandler(this.chk2DInfo_CheckChanged);
            // 
            // chk1DInfo
            // 
            this.chk1DInfo.AutoSize = true;
            this.chk1DInfo.Location = new System.Drawing.Point(76, 20);
            this.chk1DInfo.Name = "chk1DInfo";
            this.chk1DInfo.Size = new System.Drawing.Size(66, 16);
            this.chk1DInfo.TabIndex = 0;
            this.chk1DInfo.Text = "1D 정보";
            this.chk1DInfo.UseVisualStyleBackColor = true;
            this.chk1DInfo.CheckedChanged += new System.EventHandler(this.chk1DInfo_CheckChanged);
            // 
            // btnSelectElement
            // 
            this.btnSelectElement.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSelectElement.Checked = true;
            this.btnSelectElement.GroupControl = null;
            this.btnSelectElement.GroupMode = true;
            this.btnSelectElement.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectElement.Image")));
            this.btnSelectElement.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectElement.InActiveForm = true;
            this.btnSelectElement.Location = new System.Drawing.Point(6, 42);
            this.btnSelectElement.MultiSelectionMode = false;
            this.btnSelectElement.Name = "btnSelectElement";
            this.btnSelectElement.OrgText = "";
            this.btnSelectElement.SelectMode = true;
            this.btnSelectElement.SelectType = GTS2D_adp.SelectType.Element;
            this.btnSelectElement.Size = new System.Drawing.Size(221, 22);
            this.btnSelectElement.TabIndex = 11;
            this.btnSelectElement.TabStop = true;
            this.btnSelectElement.Text = "IDS_ADP_SELECBTN_SELC_NAME_";
            this.btnSelectElement.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnReset
            // 
            this.btnReset.Image = global::CymeVio.Properties.Resources.reset_16;
            this.btnReset.Location = new System.Drawing.Point(12, 337);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(25, 23);
            this.btnReset.TabIndex = 14;
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Clicked);
            // 
            // pnlDraw
            // 
            this.pnlDraw.BackColor = System.Drawing.Color.White;
            this.pnlDraw.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlDraw.Location = new System.Drawing.Point(12, 141);
            this.pnlDraw.Name = "pnlDraw";
            this.pnlDraw.Size = new System.Drawing.Size(230, 190);
            this.pnlDraw.TabIndex = 12;
            this.pnlDraw.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.pnlDraw_Wheelled);
            // 
            // grpSelectElement
            // 
            this.grpSelectElement.Controls.Add(this.lblElementType);
            this.grpSelectElement.Controls.Add(this.cmbElementType);
            this.grpSelectElement.Controls.Add(this.btnSelectElement);
            this.grpSelectElement.Location = new System.Drawing.Point(12, 12);
            this.grpSelectElement.Name = "grpSelectElement";
            this.grpSelectElement.Size = new System.Drawing.Size(233, 72);
            this.grpSelectElement.TabIndex = 15;
            this.grpSelectElement.TabStop = false;
            this.grpSelectElement.Text = "요소 선택";
            // 
            // lblElementType
            // 
            this.lblElementType.AutoSize = true;
            this.lblElementType.Location = new System.Drawing.Point(6, 19);
            this.lblElementType.Name = "lblElementType";
            this.lblElementType.Size = new System.Drawing.Size(29, 12);
            this.lblElementType.TabIndex = 13;
            this.lblElementType.Text = "종류";
            // 
            // cmbElementType
            // 
            this.cmbElementType.DisplayMember = "strValue";
            this.cmbElementType.DropDownHeight = 200;
            this.cmbElementType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbElementType.FormattingEnabled = true;
            this.cmbElementType.IntegralHeight = false;
            this.cmbElementType.IsMeasuring = true;
            this.cmbElementType.Location = new System.Drawing.Point(41, 16);
            this.cmbElementType.Name = "cmbElementType";
            this.cmbElementType.Size = new System.Drawing.Size(186, 20);
            this.cmbElementType.TabIndex = 12;
            this.cmbElementType.ValueMember = "Key";
            this.cmbElementType.SelectedIndexChanged += new System.EventHandler(this.cmbElementType_SelectedIndexChanged);
            // 
            // chkDirection
            // 
            this.chkDirection.AutoSize = true;
            this.chkDirection.Location = new System.Drawing.Point(150, 20);
            this.chkDirection.Name = "chkDirection";
            this.chkDirection.Size = new System.Drawing.Size(72, 16);
            this.chkDirection.TabIndex = 0;
            this.chkDirection.Text = "구성방향";
            this.chkDirection.UseVisualStyleBackColor = true;
            this.chkDirection.CheckedChanged += new System.EventHandler(this.chkDirection_CheckChanged);
            // 
            // SeeElementDetailForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(255, 366);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.pnlDraw);
            this.Controls.Add(this.grpElementInfo);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.grpSelectElement);
            this.Name = "SeeElementDetail";
            this.Text = "요소 상세보기";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosingForm);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.grpElementInfo.ResumeLayout(false);
            this.grpElementInfo.PerformLayout();
            this.grpSelectElement.ResumeLayout(false);
            this.grpSelectElement.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private GTS2D_adp.SelectButton btnSelectElement;
        private System.Windows.Forms.GroupBox grpElementInfo;
        private System.Windows.Forms.CheckBox chk2DInfo;
        private System.Windows.Forms.CheckBox chk1DInfo;
        private System.Windows.Forms.Panel pnlDraw;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.GroupBox grpSelectElement;
        private MLib.MComboBoxStrNData cmbElementType;
        private System.Windows.Forms.Label lblElementType;
        private System.Windows.Forms.CheckBox chkDirection;
    }
}
