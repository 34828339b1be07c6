namespace CymeVio
{
    partial class GroundMaterialLiqca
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
            this.grpCommonParam = new System.Windows.Forms.GroupBox();
            this.txtID = new System.Windows.Forms.TextBox();
            this.lblModelType = new System.Windows.Forms.Label();
            this.grpAttributeList = new System.Windows.Forms.GroupBox();
            this.lstAttr = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.btnDelete = new System.Windows.Forms.Button();
            this.lblID = new System.Windows.Forms.Label();
            this.btnModify = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnColorPick = new MLib.MColorButton();
            this.grpGeneral = new System.Windows.Forms.GroupBox();
            this.cmbModelType = new MLib.MComboBoxStrNData(this.components);
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.grpCommonParam2 = new System.Windows.Forms.GroupBox();
            this.btnParam = new System.Windows.Forms.Button();
            this.lblParam = new System.Windows.Forms.Label();
            this.chkModSand = new System.Windows.Forms.CheckBox();
            this.grpAttributeList.SuspendLayout();
            this.grpGeneral.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpCommonParam
            // 
            this.grpCommonParam.Location = new System.Drawing.Point(174, 95);
            this.grpCommonParam.Name = "grpCommonParam";
            this.grpCommonParam.Size = new System.Drawing.Size(438, 479);
            this.grpCommonParam.TabIndex = 11;
            this.grpCommonParam.TabStop = false;
            this.grpCommonParam.Text = "일반 파라미터";
            // 
            // txtID
            // 
            this.txtID.Location = new System.Drawing.Point(29, 17);
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(50, 21);
            this.txtID.TabIndex = 2;
            this.txtID.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblModelType
            // 
            this.lblModelType.Location = new System.Drawing.Point(6, 46);
            this.lblModelType.Name = "lblModelType";
            this.lblModelType.Size = new System.Drawing.Size(71, 21);
            this.lblModelType.TabIndex = 0;
            this.lblModelType.Text = "모델종류";
            this.lblModelType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpAttributeList
            // 
            this.grpAttributeList.Controls.Add(this.lstAttr);
            this.grpAttributeList.Location = new System.Drawing.Point(11, 12);
            this.grpAttributeList.Name = "grpAttributeList";
            this.grpAttributeList.Size = new System.Drawing.Size(157, 562);
            this.grpAttributeList.TabIndex = 12;
            this.grpAttributeList.TabStop = false;
            this.grpAttributeList.Text = "데이터";
            // 
            // lstAttr
            // 
            this.lstAttr.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lstAttr.FullRowSelect = true;
            this.lstAttr.GridLines = true;
            this.lstAttr.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstAttr.HideSelection = false;
            this.lstAttr.Location = new System.Drawing.Point(6, 20);
            this.lstAttr.MultiSelect = false;
            this.lstAttr.Name = "lstAttr";
            this.lstAttr.ShowItemToolTips = true;
            this.lstAttr.Size = new System.Drawing.Size(145, 536);
            this.lstAttr.TabIndex = 0;
            this.lstAttr.UseCompatibleStateImageBehavior = false;
            this.lstAttr.View = System.Windows.Forms.View.Details;
            this.lstAttr.SelectedIndexChanged += new System.EventHandler(this.ListSelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "ID";
            this.columnHeader1.Width = 30;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "이름";
            this.columnHeader2.Width = 90;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(911, 585);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(70, 23);
            this.btnDelete.TabIndex = 16;
            this.btnDelete.Text = "삭제";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.BtnClickDelete);
            // 
            // lblID
            // 
            this.lblID.Location = new System.Drawing.Point(8, 18);
            this.lblID.Name = "lblID";
            this.lblID.Size = new System.Drawing.Size(19, 21);
            this.lblID.TabIndex = 1;
            this.lblID.Text = "ID";
            this.lblID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnModify
            // 
            this.btnModify.Location = new System.Drawing.Point(835, 585);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(70, 23);
            this.btnModify.TabIndex = 15;
            this.btnModify.Text = "수정";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.BtnClickModify);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(759, 585);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(70, 23);
            this.btnAdd.TabIndex = 14;
            this.btnAdd.Text = "추가";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.BtnClickAdd);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(987, 585);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(70, 23);
            this.btnClose.TabIndex = 17;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(11, 585);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(70, 23);
            this.btnClear.TabIndex = 13;
            this.btnClear.Text = "초기화";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnColorPick
            // 
            this.btnColorPick.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.btnColorPick.Location = new System.Drawing.Point(252, 17);
            this.btnColorPick.Name = "btnColorPick";
            this.btnColorPick.Size = new System.Drawing.Size(42, 21);
            this.btnColorPick.TabIndex = 5;
            // 
            // grpGeneral
            // 
            this.grpGeneral.Controls.Add(this.cmbModelType);
            this.grpGeneral.Controls.Add(this.txtID);
            this.grpGeneral.Controls.Add(this.lblModelType);
            this.grpGeneral.Controls.Add(this.lblID);
            this.grpGeneral.Controls.Add(this.txtName);
            this.grpGeneral.Controls.Add(this.btnColorPick);
            this.grpGeneral.Controls.Add(this.lblName);
            this.grpGeneral.Location = new System.Drawing.Point(174, 12);
            this.grpGeneral.Name = "grpGeneral";
            this.grpGeneral.Size = new System.Drawing.Size(438, 77);
            this.grpGeneral.TabIndex = 10;
            this.grpGeneral.TabStop = false;
            this.grpGeneral.Text = "일반";
            // 
            // cmbModelType
            // 
            this.cmbModelType.FormattingEnabled = true;
            this.cmbModelType.IsMeasuring = true;
            this.cmbModelType.Location = new System.Drawing.Point(78, 45);
            this.cmbModelType.Name = "cmbModelType";
            this.cmbModelType.Size = new System.Drawing.Size(169, 20);
            this.cmbModelType.TabIndex = 6;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(130, 17);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(117, 21);
            this.txtName.TabIndex = 4;
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(96, 17);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(39, 21);
            this.lblName.TabIndex = 3;
            this.lblName.Text = "이름";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpCommonParam2
            // 
            this.grpCommonParam2.Location = new System.Drawing.Point(620, 96);
            this.grpCommonParam2.Name = "grpCommonParam2";
            this.grpCommonParam2.Size = new System.Drawing.Size(438, 400);
            this.grpCommonParam2.TabIndex = 18;
            this.grpCommonParam2.TabStop = false;
            this.grpCommonParam2.Text = "추가 파라미터";
            // 
            // btnParam
            // 
            this.btnParam.Location = new System.Drawing.Point(837, 505);
            this.btnParam.Name = "btnParam";
            this.btnParam.Size = new System.Drawing.Size(113, 23);
            this.btnParam.TabIndex = 19;
            this.btnParam.Text = "...";
            this.btnParam.UseVisualStyleBackColor = true;
            this.btnParam.Click += new System.EventHandler(this.btnParam_Click);
            // 
            // lblParam
            // 
            this.lblParam.AutoSize = true;
            this.lblParam.Location = new System.Drawing.Point(623, 509);
            this.lblParam.Name = "lblParam";
            this.lblParam.Size = new System.Drawing.Size(81, 12);
            this.lblParam.TabIndex = 20;
            this.lblParam.Text = "추가 파라미터";
            // 
            // chkModSand
            // 
            this.chkModSand.AutoSize = true;
            this.chkModSand.Location = new System.Drawing.Point(621, 508);
            this.chkModSand.Name = "chkModSand";
            this.chkModSand.Size = new System.Drawing.Size(60, 16);
            this.chkModSand.TabIndex = 21;
            this.chkModSand.Text = "개량토";
            this.chkModSand.UseVisualStyleBackColor = true;
            this.chkModSand.CheckedChanged += new System.EventHandler(this.chkModSand_CheckedChanged);
            // 
            // GroundMaterialLiqca
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1065, 617);
            this.Controls.Add(this.chkModSand);
            this.Controls.Add(this.lblParam);
            this.Controls.Add(this.btnParam);
            this.Controls.Add(this.grpCommonParam2);
            this.Controls.Add(this.grpCommonParam);
            this.Controls.Add(this.grpAttributeList);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.grpGeneral);
            this.Name = "GroundMaterialLiqca";
            this.Text = "지반물성 정의";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.grpAttributeList.ResumeLayout(false);
            this.grpGeneral.ResumeLayout(false);
            this.grpGeneral.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grpCommonParam;
        private System.Windows.Forms.TextBox txtID;
        private System.Windows.Forms.Label lblModelType;
        private System.Windows.Forms.GroupBox grpAttributeList;
        private System.Windows.Forms.ListView lstAttr;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Label lblID;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnClear;
        private MLib.MColorButton btnColorPick;
        private System.Windows.Forms.GroupBox grpGeneral;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblName;
        private GroundMaterialLiqcaDBGrid GridCtrl;
        private GroundMaterialLiqcaDBGridEx GridCtrlEx;
        private MLib.MComboBoxStrNData cmbModelType;
        private System.Windows.Forms.GroupBox grpCommonParam2;
        private System.Windows.Forms.Button btnParam;
        private System.Windows.Forms.Label lblParam;
        private System.Windows.Forms.CheckBox chkModSand;
    }
}
