namespace CymeVio
{
    partial class RenumberNode
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RenumberNode));
            this.lblFirst = new System.Windows.Forms.Label();
            this.cmbFirst = new System.Windows.Forms.ComboBox();
            this.cmbSecond = new System.Windows.Forms.ComboBox();
            this.lblSecond = new System.Windows.Forms.Label();
            this.grpTarget = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rdoSelect = new System.Windows.Forms.RadioButton();
            this.rdowhich = new System.Windows.Forms.RadioButton();
            this.btnSelectElements = new GTS2D_adp.SelectButton();
            this.chkElements = new System.Windows.Forms.CheckBox();
            this.chkNodes = new System.Windows.Forms.CheckBox();
            this.txtElements = new System.Windows.Forms.TextBox();
            this.txtNodes = new System.Windows.Forms.TextBox();
            this.lblNewstartingID = new System.Windows.Forms.Label();
            this.grpOrder = new System.Windows.Forms.GroupBox();
            this.rdoDescending = new System.Windows.Forms.RadioButton();
            this.rdoAscending = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.grpReference = new System.Windows.Forms.GroupBox();
            this.grpTarget.SuspendLayout();
            this.panel1.SuspendLayout();
            this.grpOrder.SuspendLayout();
            this.grpReference.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFirst
            // 
            this.lblFirst.Location = new System.Drawing.Point(11, 17);
            this.lblFirst.Name = "lblFirst";
            this.lblFirst.Size = new System.Drawing.Size(33, 21);
            this.lblFirst.TabIndex = 0;
            this.lblFirst.Text = "1st";
            this.lblFirst.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbFirst
            // 
            this.cmbFirst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFirst.FormattingEnabled = true;
            this.cmbFirst.Items.AddRange(new object[] {
            "+X",
            "-X",
            "+Z",
            "-Z"});
            this.cmbFirst.Location = new System.Drawing.Point(44, 17);
            this.cmbFirst.Name = "cmbFirst";
            this.cmbFirst.Size = new System.Drawing.Size(76, 20);
            this.cmbFirst.TabIndex = 1;
            this.cmbFirst.SelectedIndexChanged += new System.EventHandler(this.cmbFirst_SelectedIndexChanged);
            // 
            // cmbSecond
            // 
            this.cmbSecond.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSecond.FormattingEnabled = true;
            this.cmbSecond.Items.AddRange(new object[] {
            "+Z",
            "-Z"});
            this.cmbSecond.Location = new System.Drawing.Point(176, 17);
            this.cmbSecond.Name = "cmbSecond";
            this.cmbSecond.Size = new System.Drawing.Size(76, 20);
            this.cmbSecond.TabIndex = 3;
            // 
            // lblSecond
            // 
            this.lblSecond.Location = new System.Drawing.Point(140, 17);
            this.lblSecond.Name = "lblSecond";
            this.lblSecond.Size = new System.Drawing.Size(33, 21);
            this.lblSecond.TabIndex = 2;
            this.lblSecond.Text = "2nd";
            this.lblSecond.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpTarget
            // 
            this.grpTarget.Controls.Add(this.panel1);
            this.grpTarget.Controls.Add(this.btnSelectElements);
            this.grpTarget.Controls.Add(this.chkElements);
            this.grpTarget.Controls.Add(this.chkNodes);
            this.grpTarget.Controls.Add(this.txtElements);
            this.grpTarget.Controls.Add(this.txtNodes);
            this.grpTarget.Controls.Add(this.lblNewstartingID);
            this.grpTarget.Controls.Add(this.grpOrder);
            this.grpTarget.Location = new System.Drawing.Point(12, 63);
            this.grpTarget.Name = "grpTarget";
            this.grpTarget.Size = new System.Drawing.Size(265, 214);
            this.grpTarget.TabIndex = 1;
            this.grpTarget.TabStop = false;
            this.grpTarget.Text = "순서";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rdoSelect);
            this.panel1.Controls.Add(this.rdowhich);
            this.panel1.Location = new System.Drawing.Point(1, 150);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(257, 29);
            this.panel1.TabIndex = 6;
            // 
            // rdoSelect
            // 
            this.rdoSelect.AutoSize = true;
            this.rdoSelect.Checked = true;
            this.rdoSelect.Location = new System.Drawing.Point(136, 7);
            this.rdoSelect.Name = "rdoSelect";
            this.rdoSelect.Size = new System.Drawing.Size(71, 16);
            this.rdoSelect.TabIndex = 1;
            this.rdoSelect.TabStop = true;
            this.rdoSelect.Text = "요소선택";
            this.rdoSelect.UseVisualStyleBackColor = true;
            this.rdoSelect.Click += new System.EventHandler(this.OnClickedRdoMethod);
            // 
            // rdowhich
            // 
            this.rdowhich.AutoSize = true;
            this.rdowhich.Location = new System.Drawing.Point(6, 7);
            this.rdowhich.Name = "rdowhich";
            this.rdowhich.Size = new System.Drawing.Size(75, 16);
            this.rdowhich.TabIndex = 0;
            this.rdowhich.Text = "전체 모델";
            this.rdowhich.UseVisualStyleBackColor = true;
            this.rdowhich.Click += new System.EventHandler(this.OnClickedRdoMethod);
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
            this.btnSelectElements.Location = new System.Drawing.Point(6, 182);
            this.btnSelectElements.MultiSelectionMode = true;
            this.btnSelectElements.Name = "btnSelectElements";
            this.btnSelectElements.OrgText = "";
            this.btnSelectElements.SelectMode = true;
            this.btnSelectElements.SelectType = GTS2D_adp.SelectType.Element;
            this.btnSelectElements.Size = new System.Drawing.Size(252, 23);
            this.btnSelectElements.TabIndex = 7;
            this.btnSelectElements.TabStop = true;
            this.btnSelectElements.Text = "IDS_ADP_SELECBTN_SELC_NAME_";
            this.btnSelectElements.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelectElements.UseVisualStyleBackColor = true;
            // 
            // chkElements
            // 
            this.chkElements.AutoSize = true;
            this.chkElements.Checked = true;
            this.chkElements.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkElements.Location = new System.Drawing.Point(7, 125);
            this.chkElements.Name = "chkElements";
            this.chkElements.Size = new System.Drawing.Size(48, 16);
            this.chkElements.TabIndex = 4;
            this.chkElements.Text = "요소";
            this.chkElements.UseVisualStyleBackColor = true;
            this.chkElements.Click += new System.EventHandler(this.OnClickedChkElement);
            // 
            // chkNodes
            // 
            this.chkNodes.AutoSize = true;
            this.chkNodes.Checked = true;
            this.chkNodes.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkNodes.Location = new System.Drawing.Point(7, 98);
            this.chkNodes.Name = "chkNodes";
            this.chkNodes.Size = new System.Drawing.Size(48, 16);
            this.chkNodes.TabIndex = 2;
            this.chkNodes.Text = "절점";
            this.chkNodes.UseVisualStyleBackColor = true;
            this.chkNodes.Click += new System.EventHandler(this.OnClickedChkBNode);
            // 
            // txtElements
            // 
            this.txtElements.Location = new System.Drawing.Point(101, 122);
            this.txtElements.Name = "txtElements";
            this.txtElements.Size = new System.Drawing.Size(157, 21);
            this.txtElements.TabIndex = 5;
            this.txtElements.Text = "1";
            this.txtElements.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtNodes
            // 
            this.txtNodes.Location = new System.Drawing.Point(101, 96);
            this.txtNodes.Name = "txtNodes";
            this.txtNodes.Size = new System.Drawing.Size(157, 21);
            this.txtNodes.TabIndex = 3;
            this.txtNodes.Text = "1";
            this.txtNodes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblNewstartingID
            // 
            this.lblNewstartingID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblNewstartingID.Location = new System.Drawing.Point(101, 72);
            this.lblNewstartingID.Name = "lblNewstartingID";
            this.lblNewstartingID.Size = new System.Drawing.Size(157, 20);
            this.lblNewstartingID.TabIndex = 1;
            this.lblNewstartingID.Text = "새 시작번호";
            this.lblNewstartingID.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grpOrder
            // 
            this.grpOrder.Controls.Add(this.rdoDescending);
            this.grpOrder.Controls.Add(this.rdoAscending);
            this.grpOrder.Location = new System.Drawing.Point(7, 13);
            this.grpOrder.Name = "grpOrder";
            this.grpOrder.Size = new System.Drawing.Size(252, 51);
            this.grpOrder.TabIndex = 0;
            this.grpOrder.TabStop = false;
            // 
            // rdoDescending
            // 
            this.rdoDescending.Location = new System.Drawing.Point(135, 19);
            this.rdoDescending.Name = "rdoDescending";
            this.rdoDescending.Size = new System.Drawing.Size(104, 24);
            this.rdoDescending.TabIndex = 1;
            this.rdoDescending.Text = "내림차순";
            this.rdoDescending.UseVisualStyleBackColor = true;
            // 
            // rdoAscending
            // 
            this.rdoAscending.Checked = true;
            this.rdoAscending.Location = new System.Drawing.Point(11, 19);
            this.rdoAscending.Name = "rdoAscending";
            this.rdoAscending.Size = new System.Drawing.Size(104, 24);
            this.rdoAscending.TabIndex = 0;
            this.rdoAscending.TabStop = true;
            this.rdoAscending.Text = "오름차순";
            this.rdoAscending.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(161, 283);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(55, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(222, 283);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(55, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "취소";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // grpReference
            // 
            this.grpReference.Controls.Add(this.lblFirst);
            this.grpReference.Controls.Add(this.cmbFirst);
            this.grpReference.Controls.Add(this.lblSecond);
            this.grpReference.Controls.Add(this.cmbSecond);
            this.grpReference.Location = new System.Drawing.Point(12, 12);
            this.grpReference.Name = "grpReference";
            this.grpReference.Size = new System.Drawing.Size(265, 45);
            this.grpReference.TabIndex = 0;
            this.grpReference.TabStop = false;
            this.grpReference.Text = "기준 좌표계";
            // 
            // RenumberNode
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(292, 315);
            this.Controls.Add(this.grpReference);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpTarget);
            this.Name = "RenumberNode";
            this.Text = "번호 재정렬";
            this.Load += new System.EventHandler(this.RenumberNode_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.grpTarget.ResumeLayout(false);
            this.grpTarget.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.grpOrder.ResumeLayout(false);
            this.grpReference.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblFirst;
        private System.Windows.Forms.ComboBox cmbFirst;
        private System.Windows.Forms.ComboBox cmbSecond;
        private System.Windows.Forms.Label lblSecond;
        private System.Windows.Forms.GroupBox grpTarget;
        private System.Windows.Forms.CheckBox chkElements;
        private System.Windows.Forms.CheckBox chkNodes;
        private System.Windows.Forms.TextBox txtElements;
        private System.Windows.Forms.TextBox txtNodes;
        private System.Windows.Forms.Label lblNewstartingID;
        private System.Windows.Forms.GroupBox grpOrder;
        private System.Windows.Forms.RadioButton rdoDescending;
        private System.Windows.Forms.RadioButton rdoAscending;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.GroupBox grpReference;
        private GTS2D_adp.SelectButton btnSelectElements;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rdoSelect;
        private System.Windows.Forms.RadioButton rdowhich;
    }
}
