namespace CymeVio
{
    partial class DefineConstructionStageNoFac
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
            this.components = new System.ComponentModel.Container();
            Syncfusion.Windows.Forms.Tools.TreeNodeAdvStyleInfo treeNodeAdvStyleInfo1 = new Syncfusion.Windows.Forms.Tools.TreeNodeAdvStyleInfo();
            this.trvStage = new MLib.MTreeView();
            this.btnActiveData = new System.Windows.Forms.Button();
            this.grpStageData = new System.Windows.Forms.GroupBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.chkStageWaterLevel = new System.Windows.Forms.CheckBox();
            this.chkLoadStep = new System.Windows.Forms.CheckBox();
            this.btnModify = new System.Windows.Forms.Button();
            this.chkUndrained = new System.Windows.Forms.CheckBox();
            this.chkClearDisp = new System.Windows.Forms.CheckBox();
            this.btnLDF = new System.Windows.Forms.Button();
            this.chkLDF = new System.Windows.Forms.CheckBox();
            this.grpStageWaterLevel = new System.Windows.Forms.GroupBox();
            this.untWaterLevel = new GTS2D_adp.UnitLable(this.components);
            this.txtWaterLevel = new GTS2D_adp.UnitText(this.components);
            this.grpLoadStep = new System.Windows.Forms.GroupBox();
            this.txtStepNum = new System.Windows.Forms.NumericUpDown();
            this.rdoAll = new System.Windows.Forms.RadioButton();
            this.rdoLast = new System.Windows.Forms.RadioButton();
            this.lblSaveStep = new System.Windows.Forms.Label();
            this.lblStepNum = new System.Windows.Forms.Label();
            this.btnUserDefineStep = new System.Windows.Forms.Button();
            this.cmbType = new MLib.MComboBoxStrNData(this.components);
            this.lblType = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.grpTimeStep = new System.Windows.Forms.GroupBox();
            this.grpLeavDay = new System.Windows.Forms.GroupBox();
            this.rdoComp = new System.Windows.Forms.RadioButton();
            this.rdoLeavDay = new System.Windows.Forms.RadioButton();
            this.untComp = new System.Windows.Forms.Label();
            this.txtLeavDay = new GTS2D_adp.UnitText(this.components);
            this.untLeavDay = new System.Windows.Forms.Label();
            this.txtComp = new GTS2D_adp.UnitText(this.components);
            this.untCousDay = new System.Windows.Forms.Label();
            this.txtCousDay = new GTS2D_adp.UnitText(this.components);
            this.lblCosday = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUP = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnBatchNew = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.trvStage)).BeginInit();
            this.grpStageData.SuspendLayout();
            this.grpStageWaterLevel.SuspendLayout();
            this.grpLoadStep.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtStepNum)).BeginInit();
            this.grpTimeStep.SuspendLayout();
            this.grpLeavDay.SuspendLayout();
            this.SuspendLayout();
            // 
            // trvStage
            // 
            this.trvStage.AllowDrop = true;
            treeNodeAdvStyleInfo1.EnsureDefaultOptionedChild = true;
            this.trvStage.BaseStylePairs.AddRange(new Syncfusion.Windows.Forms.Tools.StyleNamePair[] {
            new Syncfusion.Windows.Forms.Tools.StyleNamePair("Standard", treeNodeAdvStyleInfo1)});
            this.trvStage.FullRowSelect = true;
            this.trvStage.HelpTextControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.trvStage.HelpTextControl.Location = new System.Drawing.Point(0, 0);
            this.trvStage.HelpTextControl.Name = "helpText";
            this.trvStage.HelpTextControl.Size = new System.Drawing.Size(55, 14);
            this.trvStage.HelpTextControl.TabIndex = 0;
            this.trvStage.HelpTextControl.Text = "help text";
            this.trvStage.Location = new System.Drawing.Point(12, 12);
            this.trvStage.Name = "trvStage";
            this.trvStage.SelectionMode = Syncfusion.Windows.Forms.Tools.TreeSelectionMode.MultiSelectAll;
            this.trvStage.Size = new System.Drawing.Size(200, 371);
            this.trvStage.TabIndex = 0;
            this.trvStage.ToolTipControl.BackColor = System.Drawing.SystemColors.Info;
            this.trvStage.ToolTipControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.trvStage.ToolTipControl.Location = new System.Drawing.Point(0, 0);
            this.trvStage.ToolTipControl.Name = "toolTip";
            this.trvStage.ToolTipControl.Size = new System.Drawing.Size(45, 14);
            this.trvStage.ToolTipControl.TabIndex = 1;
            this.trvStage.ToolTipControl.Text = "toolTip";
            this.trvStage.AfterSelect += new System.EventHandler(this.trvStage_AfterSelect);
            // 
            // btnActiveData
            // 
            this.btnActiveData.Location = new System.Drawing.Point(11, 389);
            this.btnActiveData.Name = "btnActiveData";
            this.btnActiveData.Size = new System.Drawing.Size(199, 23);
            this.btnActiveData.TabIndex = 6;
            this.btnActiveData.Text = "시공단계 해석모델 정의 ...";
            this.btnActiveData.UseVisualStyleBackColor = true;
            this.btnActiveData.Click += new System.EventHandler(this.btnActiveData_Click);
            // 
            // grpStageData
            // 
            this.grpStageData.Controls.Add(this.btnAdd);
            this.grpStageData.Controls.Add(this.chkStageWaterLevel);
            this.grpStageData.Controls.Add(this.chkLoadStep);
            this.grpStageData.Controls.Add(this.btnModify);
            this.grpStageData.Controls.Add(this.chkUndrained);
            this.grpStageData.Controls.Add(this.chkClearDisp);
            this.grpStageData.Controls.Add(this.btnLDF);
            this.grpStageData.Controls.Add(this.chkLDF);
            this.grpStageData.Controls.Add(this.grpStageWaterLevel);
            this.grpStageData.Controls.Add(this.grpLoadStep);
            this.grpStageData.Controls.Add(this.btnUserDefineStep);
            this.grpStageData.Controls.Add(this.cmbType);
            this.grpStageData.Controls.Add(this.lblType);
            this.grpStageData.Controls.Add(this.txtName);
            this.grpStageData.Controls.Add(this.lblName);
            this.grpStageData.Location = new System.Drawing.Point(256, 13);
            this.grpStageData.Name = "grpStageData";
            this.grpStageData.Size = new System.Drawing.Size(283, 370);
            this.grpStageData.TabIndex = 5;
            this.grpStageData.TabStop = false;
            this.grpStageData.Text = "시공단계 데이터";
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(7, 334);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(85, 23);
            this.btnAdd.TabIndex = 13;
            this.btnAdd.Text = "추가";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // chkStageWaterLevel
            // 
            this.chkStageWaterLevel.Location = new System.Drawing.Point(15, 190);
            this.chkStageWaterLevel.Name = "chkStageWaterLevel";
            this.chkStageWaterLevel.Size = new System.Drawing.Size(95, 21);
            this.chkStageWaterLevel.TabIndex = 8;
            this.chkStageWaterLevel.Text = "수위선";
            this.chkStageWaterLevel.UseVisualStyleBackColor = true;
            this.chkStageWaterLevel.CheckedChanged += new System.EventHandler(this.chkStageWaterLevel_CheckedChanged);
            // 
            // chkLoadStep
            // 
            this.chkLoadStep.Location = new System.Drawing.Point(15, 103);
            this.chkLoadStep.Name = "chkLoadStep";
            this.chkLoadStep.Size = new System.Drawing.Size(82, 21);
            this.chkLoadStep.TabIndex = 6;
            this.chkLoadStep.Text = "하중스텝";
            this.chkLoadStep.UseVisualStyleBackColor = true;
            this.chkLoadStep.CheckedChanged += new System.EventHandler(this.chkLoadStep_CheckedChanged);
            // 
            // btnModify
            // 
            this.btnModify.Location = new System.Drawing.Point(98, 334);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(177, 23);
            this.btnModify.TabIndex = 14;
            this.btnModify.Text = "수정";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // chkUndrained
            // 
            this.chkUndrained.AutoSize = true;
            this.chkUndrained.Location = new System.Drawing.Point(9, 310);
            this.chkUndrained.Name = "chkUndrained";
            this.chkUndrained.Size = new System.Drawing.Size(88, 16);
            this.chkUndrained.TabIndex = 12;
            this.chkUndrained.Text = "비배수 조건";
            this.chkUndrained.UseVisualStyleBackColor = true;
            // 
            // chkClearDisp
            // 
            this.chkClearDisp.AutoSize = true;
            this.chkClearDisp.Location = new System.Drawing.Point(9, 284);
            this.chkClearDisp.Name = "chkClearDisp";
            this.chkClearDisp.Size = new System.Drawing.Size(88, 16);
            this.chkClearDisp.TabIndex = 11;
            this.chkClearDisp.Text = "변위 초기화";
            this.chkClearDisp.UseVisualStyleBackColor = true;
            // 
            // btnLDF
            // 
            this.btnLDF.Enabled = false;
            this.btnLDF.Location = new System.Drawing.Point(27, 253);
            this.btnLDF.Name = "btnLDF";
            this.btnLDF.Size = new System.Drawing.Size(113, 23);
            this.btnLDF.TabIndex = 10;
            this.btnLDF.Text = "하중분담율 ...";
            this.btnLDF.UseVisualStyleBackColor = true;
            this.btnLDF.Click += new System.EventHandler(this.btnLDF_Click);
            // 
            // chkLDF
            // 
            this.chkLDF.Location = new System.Drawing.Point(9, 253);
            this.chkLDF.Name = "chkLDF";
            this.chkLDF.Size = new System.Drawing.Size(16, 23);
            this.chkLDF.TabIndex = 9;
            this.chkLDF.UseVisualStyleBackColor = true;
            this.chkLDF.Click += new System.EventHandler(this.chkLDF_Clicked);
            // 
            // grpStageWaterLevel
            // 
            this.grpStageWaterLevel.Controls.Add(this.untWaterLevel);
            this.grpStageWaterLevel.Controls.Add(this.txtWaterLevel);
            this.grpStageWaterLevel.Location = new System.Drawing.Point(9, 194);
            this.grpStageWaterLevel.Name = "grpStageWaterLevel";
            this.grpStageWaterLevel.Size = new System.Drawing.Size(266, 51);
            this.grpStageWaterLevel.TabIndex = 7;
            this.grpStageWaterLevel.TabStop = false;
            // 
            // untWaterLevel
            // 
            this.untWaterLevel.AutoSize = true;
            this.untWaterLevel.Location = new System.Drawing.Point(63, 23);
            this.untWaterLevel.Name = "untWaterLevel";
            this.untWaterLevel.Size = new System.Drawing.Size(27, 12);
            this.untWaterLevel.TabIndex = 1;
            this.untWaterLevel.Text = "mm";
            this.untWaterLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.untWaterLevel.UnitType = gdbAdapter.D_UNITSYS._LENGTH;
            // 
            // txtWaterLevel
            // 
            this.txtWaterLevel.Location = new System.Drawing.Point(6, 20);
            this.txtWaterLevel.Name = "txtWaterLevel";
            this.txtWaterLevel.Size = new System.Drawing.Size(52, 21);
            this.txtWaterLevel.TabIndex = 0;
            this.txtWaterLevel.Text = "0";
            this.txtWaterLevel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtWaterLevel.TransValue = true;
            this.txtWaterLevel.UnitType = gdbAdapter.D_UNITSYS._LENGTH;
            this.txtWaterLevel.UnitValue = 0D;
            this.txtWaterLevel.valueTypeDouble = true;
            // 
            // grpLoadStep
            // 
            this.grpLoadStep.Controls.Add(this.txtStepNum);
            this.grpLoadStep.Controls.Add(this.rdoAll);
            this.grpLoadStep.Controls.Add(this.rdoLast);
            this.grpLoadStep.Controls.Add(this.lblSaveStep);
            this.grpLoadStep.Controls.Add(this.lblStepNum);
            this.grpLoadStep.Location = new System.Drawing.Point(9, 107);
            this.grpLoadStep.Name = "grpLoadStep";
            this.grpLoadStep.Size = new System.Drawing.Size(266, 75);
            this.grpLoadStep.TabIndex = 5;
            this.grpLoadStep.TabStop = false;
            // 
            // txtStepNum
            // 
            this.txtStepNum.Location = new System.Drawing.Point(87, 20);
            this.txtStepNum.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.txtStepNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtStepNum.Name = "txtStepNum";
            this.txtStepNum.Size = new System.Drawing.Size(169, 21);
            this.txtStepNum.TabIndex = 1;
            this.txtStepNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtStepNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // rdoAll
            // 
            this.rdoAll.AutoSize = true;
            this.rdoAll.Location = new System.Drawing.Point(181, 48);
            this.rdoAll.Name = "rdoAll";
            this.rdoAll.Size = new System.Drawing.Size(75, 16);
            this.rdoAll.TabIndex = 4;
            this.rdoAll.Text = "모든 스텝";
            this.rdoAll.UseVisualStyleBackColor = true;
            // 
            // rdoLast
            // 
            this.rdoLast.AutoSize = true;
            this.rdoLast.Checked = true;
            this.rdoLast.Location = new System.Drawing.Point(87, 48);
            this.rdoLast.Name = "rdoLast";
            this.rdoLast.Size = new System.Drawing.Size(83, 16);
            this.rdoLast.TabIndex = 3;
            this.rdoLast.TabStop = true;
            this.rdoLast.Text = "마지막스텝";
            this.rdoLast.UseVisualStyleBackColor = true;
            // 
            // lblSaveStep
            // 
            this.lblSaveStep.AutoSize = true;
            this.lblSaveStep.Location = new System.Drawing.Point(4, 48);
            this.lblSaveStep.Name = "lblSaveStep";
            this.lblSaveStep.Size = new System.Drawing.Size(53, 12);
            this.lblSaveStep.TabIndex = 2;
            this.lblSaveStep.Text = "스텝저장";
            this.lblSaveStep.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblStepNum
            // 
            this.lblStepNum.AutoSize = true;
            this.lblStepNum.Location = new System.Drawing.Point(4, 24);
            this.lblStepNum.Name = "lblStepNum";
            this.lblStepNum.Size = new System.Drawing.Size(53, 12);
            this.lblStepNum.TabIndex = 0;
            this.lblStepNum.Text = "스텝개수";
            this.lblStepNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnUserDefineStep
            // 
            this.btnUserDefineStep.Location = new System.Drawing.Point(96, 75);
            this.btnUserDefineStep.Name = "btnUserDefineStep";
            this.btnUserDefineStep.Size = new System.Drawing.Size(171, 23);
            this.btnUserDefineStep.TabIndex = 4;
            this.btnUserDefineStep.Text = "시간스텝 ...";
            this.btnUserDefineStep.UseVisualStyleBackColor = true;
            this.btnUserDefineStep.Click += new System.EventHandler(this.btnUserDefineStep_Click);
            // 
            // cmbType
            // 
            this.cmbType.DisplayMember = "strValue";
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.IsMeasuring = true;
            this.cmbType.Location = new System.Drawing.Point(97, 48);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(170, 20);
            this.cmbType.TabIndex = 3;
            this.cmbType.ValueMember = "Key";
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(7, 53);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(53, 12);
            this.lblType.TabIndex = 2;
            this.lblType.Text = "해석타입";
            this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(96, 21);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(171, 21);
            this.txtName.TabIndex = 1;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(7, 25);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(29, 12);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "이름";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpTimeStep
            // 
            this.grpTimeStep.Controls.Add(this.grpLeavDay);
            this.grpTimeStep.Controls.Add(this.untCousDay);
            this.grpTimeStep.Controls.Add(this.txtCousDay);
            this.grpTimeStep.Controls.Add(this.lblCosday);
            this.grpTimeStep.Location = new System.Drawing.Point(262, 421);
            this.grpTimeStep.Name = "grpTimeStep";
            this.grpTimeStep.Size = new System.Drawing.Size(274, 115);
            this.grpTimeStep.TabIndex = 17;
            this.grpTimeStep.TabStop = false;
            this.grpTimeStep.Text = "시간스텝";
            // 
            // grpLeavDay
            // 
            this.grpLeavDay.Controls.Add(this.rdoComp);
            this.grpLeavDay.Controls.Add(this.rdoLeavDay);
            this.grpLeavDay.Controls.Add(this.untComp);
            this.grpLeavDay.Controls.Add(this.txtLeavDay);
            this.grpLeavDay.Controls.Add(this.untLeavDay);
            this.grpLeavDay.Controls.Add(this.txtComp);
            this.grpLeavDay.Location = new System.Drawing.Point(6, 43);
            this.grpLeavDay.Name = "grpLeavDay";
            this.grpLeavDay.Size = new System.Drawing.Size(260, 64);
            this.grpLeavDay.TabIndex = 6;
            this.grpLeavDay.TabStop = false;
            this.grpLeavDay.Text = "방치기간";
            // 
            // rdoComp
            // 
            this.rdoComp.AutoSize = true;
            this.rdoComp.Location = new System.Drawing.Point(6, 41);
            this.rdoComp.Name = "rdoComp";
            this.rdoComp.Size = new System.Drawing.Size(59, 16);
            this.rdoComp.TabIndex = 10;
            this.rdoComp.TabStop = true;
            this.rdoComp.Text = "압밀도";
            this.rdoComp.UseVisualStyleBackColor = true;
            // 
            // rdoLeavDay
            // 
            this.rdoLeavDay.AutoSize = true;
            this.rdoLeavDay.Location = new System.Drawing.Point(6, 16);
            this.rdoLeavDay.Name = "rdoLeavDay";
            this.rdoLeavDay.Size = new System.Drawing.Size(59, 16);
            this.rdoLeavDay.TabIndex = 9;
            this.rdoLeavDay.TabStop = true;
            this.rdoLeavDay.Text = "방치일";
            this.rdoLeavDay.UseVisualStyleBackColor = true;
            // 
            // untComp
            // 
            this.untComp.AutoSize = true;
            this.untComp.Location = new System.Drawing.Point(220, 43);
            this.untComp.Name = "untComp";
            this.untComp.Size = new System.Drawing.Size(15, 12);
            this.untComp.TabIndex = 8;
            this.untComp.Text = "%";
            // 
            // txtLeavDay
            // 
            this.txtLeavDay.Location = new System.Drawing.Point(159, 14);
            this.txtLeavDay.Name = "txtLeavDay";
            this.txtLeavDay.Size = new System.Drawing.Size(59, 21);
            this.txtLeavDay.TabIndex = 4;
            this.txtLeavDay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLeavDay.TransValue = false;
            this.txtLeavDay.UnitType = gdbAdapter.D_UNITSYS._LENGTH;
            this.txtLeavDay.UnitValue = 0D;
            this.txtLeavDay.valueTypeDouble = false;
            // 
            // untLeavDay
            // 
            this.untLeavDay.AutoSize = true;
            this.untLeavDay.Location = new System.Drawing.Point(220, 18);
            this.untLeavDay.Name = "untLeavDay";
            this.untLeavDay.Size = new System.Drawing.Size(33, 12);
            this.untLeavDay.TabIndex = 6;
            this.untLeavDay.Text = "days";
            // 
            // txtComp
            // 
            this.txtComp.Location = new System.Drawing.Point(159, 39);
            this.txtComp.Name = "txtComp";
            this.txtComp.Size = new System.Drawing.Size(59, 21);
            this.txtComp.TabIndex = 7;
            this.txtComp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtComp.TransValue = false;
            this.txtComp.UnitType = gdbAdapter.D_UNITSYS._LENGTH;
            this.txtComp.UnitValue = 0D;
            this.txtComp.valueTypeDouble = false;
            // 
            // untCousDay
            // 
            this.untCousDay.AutoSize = true;
            this.untCousDay.Location = new System.Drawing.Point(226, 21);
            this.untCousDay.Name = "untCousDay";
            this.untCousDay.Size = new System.Drawing.Size(33, 12);
            this.untCousDay.TabIndex = 5;
            this.untCousDay.Text = "days";
            // 
            // txtCousDay
            // 
            this.txtCousDay.Location = new System.Drawing.Point(165, 17);
            this.txtCousDay.Name = "txtCousDay";
            this.txtCousDay.Size = new System.Drawing.Size(59, 21);
            this.txtCousDay.TabIndex = 3;
            this.txtCousDay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCousDay.TransValue = false;
            this.txtCousDay.UnitType = gdbAdapter.D_UNITSYS._LENGTH;
            this.txtCousDay.UnitValue = 0D;
            this.txtCousDay.valueTypeDouble = false;
            // 
            // lblCosday
            // 
            this.lblCosday.Location = new System.Drawing.Point(6, 17);
            this.lblCosday.Name = "lblCosday";
            this.lblCosday.Size = new System.Drawing.Size(152, 21);
            this.lblCosday.TabIndex = 0;
            this.lblCosday.Text = "시공기간";
            this.lblCosday.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(412, 389);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(127, 23);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnDown
            // 
            this.btnDown.Image = global::CymeVio.Properties.Resources.down_16;
            this.btnDown.Location = new System.Drawing.Point(220, 121);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(30, 30);
            this.btnDown.TabIndex = 4;
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUP
            // 
            this.btnUP.Image = global::CymeVio.Properties.Resources.up_16;
            this.btnUP.Location = new System.Drawing.Point(220, 85);
            this.btnUP.Name = "btnUP";
            this.btnUP.Size = new System.Drawing.Size(30, 30);
            this.btnUP.TabIndex = 3;
            this.btnUP.UseVisualStyleBackColor = true;
            this.btnUP.Click += new System.EventHandler(this.btnUP_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Image = global::CymeVio.Properties.Resources.deletesg_16;
            this.btnDelete.Location = new System.Drawing.Point(220, 49);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(30, 30);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnBatchNew
            // 
            this.btnBatchNew.Image = global::CymeVio.Properties.Resources.create_16;
            this.btnBatchNew.Location = new System.Drawing.Point(219, 13);
            this.btnBatchNew.Name = "btnBatchNew";
            this.btnBatchNew.Size = new System.Drawing.Size(30, 30);
            this.btnBatchNew.TabIndex = 1;
            this.btnBatchNew.UseVisualStyleBackColor = true;
            this.btnBatchNew.Click += new System.EventHandler(this.btnBatchNew_Click);
            // 
            // DefineConstructionStageNoFac
            // 
            this.AcceptButton = this.btnModify;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(551, 539);
            this.Controls.Add(this.grpTimeStep);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.grpStageData);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnUP);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnBatchNew);
            this.Controls.Add(this.btnActiveData);
            this.Controls.Add(this.trvStage);
            this.Name = "DefineConstructionStage";
            this.Text = "시공단계 정의";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.trvStage)).EndInit();
            this.grpStageData.ResumeLayout(false);
            this.grpStageData.PerformLayout();
            this.grpStageWaterLevel.ResumeLayout(false);
            this.grpStageWaterLevel.PerformLayout();
            this.grpLoadStep.ResumeLayout(false);
            this.grpLoadStep.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtStepNum)).EndInit();
            this.grpTimeStep.ResumeLayout(false);
            this.grpTimeStep.PerformLayout();
            this.grpLeavDay.ResumeLayout(false);
            this.grpLeavDay.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private MLib.MTreeView trvStage;
        private System.Windows.Forms.Button btnActiveData;
        private System.Windows.Forms.Button btnBatchNew;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnUP;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.GroupBox grpStageData;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.GroupBox grpLoadStep;
        private System.Windows.Forms.Label lblStepNum;
        private System.Windows.Forms.CheckBox chkLoadStep;
        private System.Windows.Forms.Button btnUserDefineStep;
        private MLib.MComboBoxStrNData cmbType;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.GroupBox grpStageWaterLevel;
        private System.Windows.Forms.CheckBox chkStageWaterLevel;
        private System.Windows.Forms.RadioButton rdoAll;
        private System.Windows.Forms.RadioButton rdoLast;
        private System.Windows.Forms.Label lblSaveStep;
        private GTS2D_adp.UnitLable untWaterLevel;
        private GTS2D_adp.UnitText txtWaterLevel;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.CheckBox chkUndrained;
        private System.Windows.Forms.CheckBox chkClearDisp;
        private System.Windows.Forms.Button btnLDF;
        private System.Windows.Forms.CheckBox chkLDF;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.NumericUpDown txtStepNum;
        private GTS2D_adp.WlfcComboBox cmbWaterLevel;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.GroupBox grpTimeStep;
        private System.Windows.Forms.Label lblCosday;
        private System.Windows.Forms.Label untLeavDay;
        private System.Windows.Forms.Label untCousDay;
        private GTS2D_adp.UnitText txtLeavDay;
        private GTS2D_adp.UnitText txtCousDay;
        private System.Windows.Forms.Label untComp;
        private GTS2D_adp.UnitText txtComp;
        private System.Windows.Forms.GroupBox grpLeavDay;
        private System.Windows.Forms.RadioButton rdoLeavDay;
        private System.Windows.Forms.RadioButton rdoComp;
    }
}
