namespace CymeVio
{
    partial class SLFKPropertyForm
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
            this.grpList = new System.Windows.Forms.GroupBox();
            this.lstAttr = new System.Windows.Forms.ListView();
            this.colID = new System.Windows.Forms.ColumnHeader();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.grpGeneral = new System.Windows.Forms.GroupBox();
            this.unitSpacing = new GTS2D_adp.UnitLable(this.components);
            this.txtSpacing = new GTS2D_adp.UnitText(this.components);
            this.laSpacing = new System.Windows.Forms.Label();
            this.lblStandard = new System.Windows.Forms.Label();
            this.cmbStandard = new System.Windows.Forms.ComboBox();
            this.lblType = new System.Windows.Forms.Label();
            this.cmbType = new MLib.MComboBoxStrNData(this.components);
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblID = new System.Windows.Forms.Label();
            this.txtID = new GTS2D_adp.UnitText(this.components);
            this.tabStiffness = new System.Windows.Forms.TabControl();
            this.tabPageSection = new System.Windows.Forms.TabPage();
            this.lblStiffCalcError = new System.Windows.Forms.Label();
            this.tabPageMaterial = new System.Windows.Forms.TabPage();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnModify = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.panelSize = new System.Windows.Forms.Panel();
            this.btnReset = new System.Windows.Forms.Button();
            this.grpList.SuspendLayout();
            this.grpGeneral.SuspendLayout();
            this.tabStiffness.SuspendLayout();
            this.tabPageSection.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpList
            // 
            this.grpList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.grpList.Controls.Add(this.lstAttr);
            this.grpList.Location = new System.Drawing.Point(13, 13);
            this.grpList.Name = "grpList";
            this.grpList.Size = new System.Drawing.Size(173, 582);
            this.grpList.TabIndex = 0;
            this.grpList.TabStop = false;
            this.grpList.Text = "데이터";
            // 
            // lstAttr
            // 
            this.lstAttr.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colID,
            this.colName});
            this.lstAttr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstAttr.FullRowSelect = true;
            this.lstAttr.GridLines = true;
            this.lstAttr.HideSelection = false;
            this.lstAttr.Location = new System.Drawing.Point(3, 17);
            this.lstAttr.Name = "lstAttr";
            this.lstAttr.ShowItemToolTips = true;
            this.lstAttr.Size = new System.Drawing.Size(167, 562);
            this.lstAttr.TabIndex = 0;
            this.lstAttr.UseCompatibleStateImageBehavior = false;
            this.lstAttr.View = System.Windows.Forms.View.Details;
            this.lstAttr.Click += new System.EventHandler(this.lstAttr_Click);
            // 
            // colID
            // 
            this.colID.Text = "ID";
            this.colID.Width = 36;
            // 
            // colName
            // 
            this.colName.Text = "이름";
            this.colName.Width = 102;
            // 
            // grpGeneral
            // 
            this.grpGeneral.Controls.Add(this.unitSpacing);
            this.grpGeneral.Controls.Add(this.txtSpacing);
            this.grpGeneral.Controls.Add(this.laSpacing);
            this.grpGeneral.Controls.Add(this.lblStandard);
            this.grpGeneral.Controls.Add(this.cmbStandard);
            this.grpGeneral.Controls.Add(this.lblType);
            this.grpGeneral.Controls.Add(this.cmbType);
            this.grpGeneral.Controls.Add(this.lblName);
            this.grpGeneral.Controls.Add(this.txtName);
            this.grpGeneral.Controls.Add(this.lblID);
            this.grpGeneral.Controls.Add(this.txtID);
            this.grpGeneral.Location = new System.Drawing.Point(193, 13);
            this.grpGeneral.Name = "grpGeneral";
            this.grpGeneral.Size = new System.Drawing.Size(348, 127);
            this.grpGeneral.TabIndex = 1;
            this.grpGeneral.TabStop = false;
            this.grpGeneral.Text = "일반";
            // 
            // unitSpacing
            // 
            this.unitSpacing.AutoSize = true;
            this.unitSpacing.Location = new System.Drawing.Point(295, 103);
            this.unitSpacing.Name = "unitSpacing";
            this.unitSpacing.Size = new System.Drawing.Size(27, 12);
            this.unitSpacing.TabIndex = 10;
            this.unitSpacing.Text = "mm";
            this.unitSpacing.UnitType = gdbAdapter.D_UNITSYS._LENGTH;
            // 
            // txtSpacing
            // 
            this.txtSpacing.Location = new System.Drawing.Point(152, 98);
            this.txtSpacing.Name = "txtSpacing";
            this.txtSpacing.Size = new System.Drawing.Size(129, 21);
            this.txtSpacing.TabIndex = 9;
            this.txtSpacing.Text = "0";
            this.txtSpacing.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSpacing.TransValue = true;
            this.txtSpacing.UnitType = gdbAdapter.D_UNITSYS._LENGTH;
            this.txtSpacing.UnitValue = 0D;
            this.txtSpacing.valueTypeDouble = true;
            this.txtSpacing.TextChanged += new System.EventHandler(this.txtSpacing_TextChanged);
            // 
            // laSpacing
            // 
            this.laSpacing.AutoSize = true;
            this.laSpacing.Location = new System.Drawing.Point(10, 103);
            this.laSpacing.Name = "laSpacing";
            this.laSpacing.Size = new System.Drawing.Size(97, 12);
            this.laSpacing.TabIndex = 8;
            this.laSpacing.Text = "말뚝 종방향 간격";
            // 
            // lblStandard
            // 
            this.lblStandard.AutoSize = true;
            this.lblStandard.Location = new System.Drawing.Point(10, 76);
            this.lblStandard.Name = "lblStandard";
            this.lblStandard.Size = new System.Drawing.Size(69, 12);
            this.lblStandard.TabIndex = 6;
            this.lblStandard.Text = "개량체 형상";
            // 
            // cmbStandard
            // 
            this.cmbStandard.DropDownHeight = 200;
            this.cmbStandard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStandard.FormattingEnabled = true;
            this.cmbStandard.IntegralHeight = false;
            this.cmbStandard.Location = new System.Drawing.Point(152, 72);
            this.cmbStandard.Name = "cmbStandard";
            this.cmbStandard.Size = new System.Drawing.Size(170, 20);
            this.cmbStandard.TabIndex = 7;
            this.cmbStandard.SelectedIndexChanged += new System.EventHandler(this.cmbStandard_SelectedIndexChanged);
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(10, 49);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(53, 12);
            this.lblType.TabIndex = 4;
            this.lblType.Text = "대책공법";
            // 
            // cmbType
            // 
            this.cmbType.DisplayMember = "strValue";
            this.cmbType.DropDownHeight = 200;
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.DropDownWidth = 120;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.IntegralHeight = false;
            this.cmbType.IsMeasuring = true;
            this.cmbType.Location = new System.Drawing.Point(152, 45);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(170, 20);
            this.cmbType.TabIndex = 5;
            this.cmbType.ValueMember = "Key";
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(150, 22);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(29, 12);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "이름";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(207, 18);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(115, 21);
            this.txtName.TabIndex = 3;
            // 
            // lblID
            // 
            this.lblID.AutoSize = true;
            this.lblID.Location = new System.Drawing.Point(10, 22);
            this.lblID.Name = "lblID";
            this.lblID.Size = new System.Drawing.Size(16, 12);
            this.lblID.TabIndex = 0;
            this.lblID.Text = "ID";
            // 
            // txtID
            // 
            this.txtID.Location = new System.Drawing.Point(31, 18);
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(41, 21);
            this.txtID.TabIndex = 1;
            this.txtID.TransValue = true;
            this.txtID.UnitType = gdbAdapter.D_UNITSYS._LENGTH;
            this.txtID.UnitValue = 0D;
            this.txtID.valueTypeDouble = true;
            // 
            // tabStiffness
            // 
            this.tabStiffness.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tabStiffness.Controls.Add(this.tabPageSection);
            this.tabStiffness.Controls.Add(this.tabPageMaterial);
            this.tabStiffness.Location = new System.Drawing.Point(548, 16);
            this.tabStiffness.Name = "tabStiffness";
            this.tabStiffness.SelectedIndex = 0;
            this.tabStiffness.Size = new System.Drawing.Size(310, 579);
            this.tabStiffness.TabIndex = 3;
            // 
            // tabPageSection
            // 
            this.tabPageSection.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageSection.Controls.Add(this.lblStiffCalcError);
            this.tabPageSection.Location = new System.Drawing.Point(4, 22);
            this.tabPageSection.Name = "tabPageSection";
            this.tabPageSection.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSection.Size = new System.Drawing.Size(302, 561);
            this.tabPageSection.TabIndex = 0;
            this.tabPageSection.Text = "단면정보";
            // 
            // lblStiffCalcError
            // 
            this.lblStiffCalcError.AutoSize = true;
            this.lblStiffCalcError.ForeColor = System.Drawing.Color.Red;
            this.lblStiffCalcError.Location = new System.Drawing.Point(6, 511);
            this.lblStiffCalcError.Name = "lblStiffCalcError";
            this.lblStiffCalcError.Size = new System.Drawing.Size(173, 12);
            this.lblStiffCalcError.TabIndex = 0;
            this.lblStiffCalcError.Text = "강성계산이 올바르지 않습니다.";
            // 
            // tabPageMaterial
            // 
            this.tabPageMaterial.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageMaterial.Location = new System.Drawing.Point(4, 22);
            this.tabPageMaterial.Name = "tabPageMaterial";
            this.tabPageMaterial.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMaterial.Size = new System.Drawing.Size(302, 553);
            this.tabPageMaterial.TabIndex = 1;
            this.tabPageMaterial.Text = "재질정보";
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(547, 605);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 5;
            this.btnAdd.Text = "추가";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnModify
            // 
            this.btnModify.Location = new System.Drawing.Point(625, 605);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(75, 23);
            this.btnModify.TabIndex = 6;
            this.btnModify.Text = "수정";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(703, 605);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 7;
            this.btnDelete.Text = "삭제";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(781, 605);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panelSize
            // 
            this.panelSize.Location = new System.Drawing.Point(192, 142);
            this.panelSize.Name = "panelSize";
            this.panelSize.Size = new System.Drawing.Size(350, 453);
            this.panelSize.TabIndex = 2;
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(13, 605);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(75, 23);
            this.btnReset.TabIndex = 4;
            this.btnReset.Text = "초기화";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // SLFKPropertyForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(873, 635);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.panelSize);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.tabStiffness);
            this.Controls.Add(this.grpGeneral);
            this.Controls.Add(this.grpList);
            this.Name = "SLFKPropertyForm";
            this.Text = "구조부재특성 정의";
            this.Load += new System.EventHandler(this.SLFKPropertyForm_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.grpList.ResumeLayout(false);
            this.grpGeneral.ResumeLayout(false);
            this.grpGeneral.PerformLayout();
            this.tabStiffness.ResumeLayout(false);
            this.tabPageSection.ResumeLayout(false);
            this.tabPageSection.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpList;
        private System.Windows.Forms.ListView lstAttr;
        private System.Windows.Forms.ColumnHeader colID;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.GroupBox grpGeneral;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblID;
        private GTS2D_adp.UnitText txtID;
        private MLib.MComboBoxStrNData cmbType;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.Label lblStandard;
        private System.Windows.Forms.ComboBox cmbStandard;
        private System.Windows.Forms.Label laSpacing;
        private System.Windows.Forms.TabControl tabStiffness;
        private System.Windows.Forms.TabPage tabPageSection;
        private System.Windows.Forms.TabPage tabPageMaterial;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel panelSize;
        private GTS2D_adp.UnitText txtSpacing;
        private GTS2D_adp.UnitLable unitSpacing;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Label lblStiffCalcError;
    }
}
