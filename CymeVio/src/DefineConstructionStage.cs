/*
 * Provides a dialog for defining construction stages. A tree lists the stages, with each sub-stage
 * nested under its master, and a data panel edits the selected stage. On load, InitCtrls sets up
 * the controls for the project's module type, InitTreeData builds the tree from the stage adapter,
 * and Data2Dlg fills the panel from the shared buffer _stagD. Selecting a node runs
 * AfterSelectEnableCtrl and then Data2Dlg; Add and Modify copy the panel into _stagD through
 * Dlg2Data and then write it through the adapter. None of these handlers rebuilds the tree itself;
 * notifyUpdate does that when the database reports a change.
 */
using MLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using gdbAdapter;

using Syncfusion.Windows.Forms.Tools;

using GTS2D_adp;


namespace CymeVio
{
    /// <summary>
    /// Implements DBUpdateConnector so that, once connected through NotifyCtrl, the form receives
    /// notifyUpdate calls after database buffer changes.
    /// </summary>
    public class DefineConstructionStage : SFormBase, DBUpdateConnector
    {
        #region 멤버 변수
        private System.ComponentModel.IContainer components;
        private MLib.MTreeView trvStage;
        private Button btnActiveData;
        private Button btnBatchNew;
        private Button btnDelete;
        private Button btnUP;
        private Button btnDown;
        private GroupBox grpStageData;
        private Label lblName;
        private GroupBox grpLoadStep;
        private Label lblStepNum;
        private CheckBox chkLoadStep;
        private MComboBoxStrNData cmbType;
        private Label lblType;
        private TextBox txtName;
        private GroupBox grpStageWaterLevel;
        private CheckBox chkStageWaterLevel;
        private RadioButton rdoAll;
        private RadioButton rdoLast;
        private Label lblSaveStep;
        private UnitLable untWaterLevel;
        private UnitText txtWaterLevel;
        private Button btnModify;
        private CheckBox chkUndrained;
        private CheckBox chkClearDisp;
        private Button btnLDF;
        private CheckBox chkLDF;
        private Button btnClose;
        private NumericUpDown txtStepNum;
        private WlfcComboBox cmbWaterLevel;
        private Button btnAdd;
        private Button btnSub;
        private PaftComboBox cmbPaft;
        private Label lblPaft;
        /// <summary>
        /// Records the node under the cursor and the drop position (above, below or on) during a
        /// drag; DragDrop reads both before it clears them.
        /// </summary>
        private TreeViewAdvDragHighlightTracker treeViewDragHighlightTracker;
        /// <summary>
        /// Set to the tree's selected node on each DragOver and cleared when a drop completes.
        /// </summary>
        private TreeNodeAdv currentSourceNode;
        #endregion

        #region MFormBase에서 overriding되는 메서드
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The unit controls and combo boxes are created with this.components as their
            // container, so disposing it releases them as well.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        /// <summary>
        /// Designer layout; ApplyLanguage replaces the Korean captions set here. The step count box
        /// accepts 1 to 10000, "last step" is the default save mode, and Enter triggers Modify
        /// because btnModify is the AcceptButton.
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
            this.cmbType = new MLib.MComboBoxStrNData(this.components);
            this.lblPaft = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUP = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnBatchNew = new System.Windows.Forms.Button();
            this.btnSub = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.trvStage)).BeginInit();
            this.grpStageData.SuspendLayout();
            this.grpStageWaterLevel.SuspendLayout();
            this.grpLoadStep.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtStepNum)).BeginInit();
            this.SuspendLayout();
            // 
            // trvStage
            // 
            this.trvStage.AllowDrop = true;
            treeNodeAdvStyleInfo1.EnsureDefaultOptionedChild = true;
            this.trvStage.BaseStylePairs.AddRange(new Syncfusion.Windows.Forms.Tools.StyleNamePair[] {
            new Syncfusion.Windows.Forms.Tools.StyleNamePair("Standard", treeNodeAdvStyleInfo1)});
            this.trvStage.FullRowSelect = true;
            // 
            // 
            // 
            this.trvStage.HelpTextControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.trvStage.HelpTextControl.Location = new System.Drawing.Point(0, 0);
            this.trvStage.HelpTextControl.Name = "helpText";
            this.trvStage.HelpTextControl.Size = new System.Drawing.Size(55, 14);
            this.trvStage.HelpTextControl.TabIndex = 0;
            this.trvStage.HelpTextControl.Text = "help text";
            this.trvStage.Location = new System.Drawing.Point(12, 12);
            this.trvStage.Name = "trvStage";
            this.trvStage.SelectionMode = Syncfusion.Windows.Forms.Tools.TreeSelectionMode.MultiSelectAll;
            this.trvStage.Size = new System.Drawing.Size(252, 362);
            this.trvStage.TabIndex = 0;
            // 
            // 
            // 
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
            this.btnActiveData.Location = new System.Drawing.Point(12, 380);
            this.btnActiveData.Name = "btnActiveData";
            this.btnActiveData.Size = new System.Drawing.Size(253, 23);
            this.btnActiveData.TabIndex = 8;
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
            this.grpStageData.Controls.Add(this.cmbType);
            this.grpStageData.Controls.Add(this.lblPaft);
            this.grpStageData.Controls.Add(this.lblType);
            this.grpStageData.Controls.Add(this.txtName);
            this.grpStageData.Controls.Add(this.lblName);
            this.grpStageData.Location = new System.Drawing.Point(306, 13);
            this.grpStageData.Name = "grpStageData";
            this.grpStageData.Size = new System.Drawing.Size(283, 361);
            this.grpStageData.TabIndex = 6;
            this.grpStageData.TabStop = false;
            this.grpStageData.Text = "시공단계 데이터";
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(7, 326);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(85, 23);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "추가";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // chkStageWaterLevel
            // 
            this.chkStageWaterLevel.Location = new System.Drawing.Point(15, 191);
            this.chkStageWaterLevel.Name = "chkStageWaterLevel";
            this.chkStageWaterLevel.Size = new System.Drawing.Size(95, 21);
            this.chkStageWaterLevel.TabIndex = 13;
            this.chkStageWaterLevel.Text = "수위선";
            this.chkStageWaterLevel.UseVisualStyleBackColor = true;
            this.chkStageWaterLevel.CheckedChanged += new System.EventHandler(this.chkStageWaterLevel_CheckedChanged);
            // 
            // chkLoadStep
            // 
            this.chkLoadStep.Location = new System.Drawing.Point(15, 102);
            this.chkLoadStep.Name = "chkLoadStep";
            this.chkLoadStep.Size = new System.Drawing.Size(82, 21);
            this.chkLoadStep.TabIndex = 10;
            this.chkLoadStep.Text = "하중스텝";
            this.chkLoadStep.UseVisualStyleBackColor = true;
            this.chkLoadStep.CheckedChanged += new System.EventHandler(this.chkLoadStep_CheckedChanged);
            // 
            // btnModify
            // 
            this.btnModify.Location = new System.Drawing.Point(98, 326);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(177, 23);
            this.btnModify.TabIndex = 2;
            this.btnModify.Text = "수정";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // chkUndrained
            // 
            this.chkUndrained.AutoSize = true;
            this.chkUndrained.Location = new System.Drawing.Point(9, 304);
            this.chkUndrained.Name = "chkUndrained";
            this.chkUndrained.Size = new System.Drawing.Size(88, 16);
            this.chkUndrained.TabIndex = 0;
            this.chkUndrained.Text = "비배수 조건";
            this.chkUndrained.UseVisualStyleBackColor = true;
            // 
            // chkClearDisp
            // 
            this.chkClearDisp.AutoSize = true;
            this.chkClearDisp.Location = new System.Drawing.Point(9, 281);
            this.chkClearDisp.Name = "chkClearDisp";
            this.chkClearDisp.Size = new System.Drawing.Size(88, 16);
            this.chkClearDisp.TabIndex = 16;
            this.chkClearDisp.Text = "변위 초기화";
            this.chkClearDisp.UseVisualStyleBackColor = true;
            // 
            // btnLDF
            // 
            this.btnLDF.Enabled = false;
            this.btnLDF.Location = new System.Drawing.Point(28, 252);
            this.btnLDF.Name = "btnLDF";
            this.btnLDF.Size = new System.Drawing.Size(113, 23);
            this.btnLDF.TabIndex = 15;
            this.btnLDF.Text = "하중분담율 ...";
            this.btnLDF.UseVisualStyleBackColor = true;
            this.btnLDF.Click += new System.EventHandler(this.btnLDF_Click);
            // 
            // chkLDF
            // 
            this.chkLDF.Location = new System.Drawing.Point(10, 252);
            this.chkLDF.Name = "chkLDF";
            this.chkLDF.Size = new System.Drawing.Size(16, 23);
            this.chkLDF.TabIndex = 14;
            this.chkLDF.UseVisualStyleBackColor = true;
            this.chkLDF.Click += new System.EventHandler(this.chkLDF_Clicked);
            // 
            // grpStageWaterLevel
            // 
            this.grpStageWaterLevel.Controls.Add(this.untWaterLevel);
            this.grpStageWaterLevel.Controls.Add(this.txtWaterLevel);
            this.grpStageWaterLevel.Location = new System.Drawing.Point(9, 195);
            this.grpStageWaterLevel.Name = "grpStageWaterLevel";
            this.grpStageWaterLevel.Size = new System.Drawing.Size(266, 51);
            this.grpStageWaterLevel.TabIndex = 12;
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
            this.txtWaterLevel.UnitValue = 0;
            this.txtWaterLevel.valueTypeDouble = true;
            // 
            // grpLoadStep
            // 
            this.grpLoadStep.Controls.Add(this.txtStepNum);
            this.grpLoadStep.Controls.Add(this.rdoAll);
            this.grpLoadStep.Controls.Add(this.rdoLast);
            this.grpLoadStep.Controls.Add(this.lblSaveStep);
            this.grpLoadStep.Controls.Add(this.lblStepNum);
            this.grpLoadStep.Location = new System.Drawing.Point(9, 106);
            this.grpLoadStep.Name = "grpLoadStep";
            this.grpLoadStep.Size = new System.Drawing.Size(266, 79);
            this.grpLoadStep.TabIndex = 9;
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
            this.rdoAll.Location = new System.Drawing.Point(181, 51);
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
            this.rdoLast.Location = new System.Drawing.Point(87, 51);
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
            this.lblSaveStep.Location = new System.Drawing.Point(4, 53);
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
            // lblPaft
            // 
            this.lblPaft.AutoSize = true;
            this.lblPaft.Location = new System.Drawing.Point(7, 79);
            this.lblPaft.Name = "lblPaft";
            this.lblPaft.Size = new System.Drawing.Size(79, 12);
            this.lblPaft.TabIndex = 4;
            this.lblPaft.Text = "Partial Factor";
            this.lblPaft.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.txtName.Location = new System.Drawing.Point(97, 21);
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
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(462, 380);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(127, 23);
            this.btnClose.TabIndex = 9;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnDown
            // 
            this.btnDown.Image = global::CymeVio.Properties.Resources.down_16;
            this.btnDown.Location = new System.Drawing.Point(270, 155);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(30, 30);
            this.btnDown.TabIndex = 5;
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUP
            // 
            this.btnUP.Image = global::CymeVio.Properties.Resources.up_16;
            this.btnUP.Location = new System.Drawing.Point(270, 119);
            this.btnUP.Name = "btnUP";
            this.btnUP.Size = new System.Drawing.Size(30, 30);
            this.btnUP.TabIndex = 4;
            this.btnUP.UseVisualStyleBackColor = true;
            this.btnUP.Click += new System.EventHandler(this.btnUP_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Image = global::CymeVio.Properties.Resources.deletesg_16;
            this.btnDelete.Location = new System.Drawing.Point(270, 83);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(30, 30);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnBatchNew
            // 
            this.btnBatchNew.Image = global::CymeVio.Properties.Resources.create_16;
            this.btnBatchNew.Location = new System.Drawing.Point(270, 11);
            this.btnBatchNew.Name = "btnBatchNew";
            this.btnBatchNew.Size = new System.Drawing.Size(30, 30);
            this.btnBatchNew.TabIndex = 1;
            this.btnBatchNew.UseVisualStyleBackColor = true;
            this.btnBatchNew.Click += new System.EventHandler(this.btnBatchNew_Click);
            // 
            // btnSub
            // 
            this.btnSub.Image = global::CymeVio.Properties.Resources.AddSub_Case_16;
            this.btnSub.Location = new System.Drawing.Point(270, 47);
            this.btnSub.Name = "btnSub";
            this.btnSub.Size = new System.Drawing.Size(30, 30);
            this.btnSub.TabIndex = 2;
            this.btnSub.UseVisualStyleBackColor = true;
            this.btnSub.Click += new System.EventHandler(this.btnSub_Click);
            // 
            // DefineConstructionStage
            // 
            this.AcceptButton = this.btnModify;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(602, 414);
            this.Controls.Add(this.btnSub);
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
            this.ResumeLayout(false);

        }
        #endregion


        #region 프로퍼티
        /// <summary>
        /// Key of the stage shown in the panel. A value of 0 means no stage, and Data2Dlg then
        /// loads default values instead of reading the database.
        /// </summary>
        public uint SelectedKey
        {
            get { return _selectedKey; }
            set { _selectedKey = value; }
        }


        public T_STAG_D_CS StageData
        {
            get { return _stagD; }
            set { _stagD = value; }
        }
        #endregion

        #region 프로퍼티 맴버 변수
        /// <summary>
        /// Document-wide database adapter, fetched once when the form is constructed.
        /// </summary>
        private DBAdapter _DB = DBAdapter.GetDocPoint();
        /// <summary>
        /// Working copy of one stage. Data2Dlg reads it and Dlg2Data writes it, and the type combo
        /// writes nType into it at once so that control rules follow an unsaved type choice.
        /// </summary>
        private T_STAG_D_CS _stagD = new T_STAG_D_CS();
        /// <summary>
        /// Decides in Data2Dlg whether the active-data button is enabled.
        /// </summary>
        private bool _IsParentMainForm = false;
        private uint _selectedKey = 0;
        /// <summary>
        /// Key of the first stage in the stored order. It is compared with SelectedKey to set
        /// _IsFirstStage, which is one of the conditions that enable the partial factor combo.
        /// </summary>
        private uint _firstStagKey = 0;
        /// <summary>
        /// Filled by GetCurProjModule in InitCtrls and stays 0 until then; sub-stage and
        /// partial-factor rules branch on it.
        /// </summary>
        private uint _moduleType = 0;
        private bool _IsFirstStage = false;
        /// <summary>
        /// True only while OnLoadForm runs InitCtrls and InitTreeData.
        /// </summary>
        private bool _IsInit = false;
        /// <summary>
        /// Maps a master stage key to its sub-stage key, so each master holds at most one entry.
        /// AfterSelectEnableCtrl keeps this true by disabling sub-stage creation for a master that
        /// already has a sub-stage.
        /// </summary>
        private Dictionary<uint, uint> _dicSubStagKey = new Dictionary<uint, uint>();

        #endregion

        #region 생성자
        public DefineConstructionStage(bool IsParentMainForm)
        {
            _IsParentMainForm = IsParentMainForm;
            // InitializeComponent must run first, because InitCustomCtrl adds its combos to
            // grpStageData and relies on this.components.
            InitializeComponent();
            // ApplyLanguage runs last so that localized captions overwrite the designer text.
            InitCustomCtrl();

            // 화면 Text 출력용
            this.ApplyLanguage();
        }

        /// <summary>
        /// Empties the master-to-sub-stage map when the object is finalized.
        /// </summary>
        ~DefineConstructionStage()
        {
            // 해제
            this._dicSubStagKey.Clear();
        }


        /// <summary>
        /// Builds the partial factor and water level combos in code, registering both with
        /// this.components so that Dispose frees them. Both place their items' "strValue" on
        /// display and use "Key" as the value.
        /// </summary>
        private void InitCustomCtrl()
        {
            //
            // cmbPaft
            //
            this.cmbPaft = new GTS2D_adp.PaftComboBox(this.components);
            // Layout is suspended while the combo is added and positioned, then resumed with
            // PerformLayout.
            this.grpStageData.SuspendLayout();
            this.SuspendLayout();

            this.grpStageData.Controls.Add(this.cmbPaft);
            this.cmbPaft.DisplayMember = "strValue";
            this.cmbPaft.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPaft.FormattingEnabled = true;
            this.cmbPaft.Location = new System.Drawing.Point(97, 74);
            this.cmbPaft.Name = "cmbPaft";
            this.cmbPaft.Size = new System.Drawing.Size(171, 20);
            this.cmbPaft.TabIndex = 5;

            this.cmbPaft.ValueMember = "Key";

            this.grpStageData.ResumeLayout(false);
            this.grpStageData.PerformLayout();
            //
            // cmbWaterLevel
            //
            this.cmbWaterLevel = new GTS2D_adp.WlfcComboBox(this.components);
            this.grpStageWaterLevel.SuspendLayout();
            this.grpStageWaterLevel.Controls.Add(this.cmbWaterLevel);
            this.cmbWaterLevel.DisplayMember = "strValue";
            this.cmbWaterLevel.ValueMember = "Key";
            this.cmbWaterLevel.DisplayMember = "strValue";
            this.cmbWaterLevel.FormattingEnabled = true;
            this.cmbWaterLevel.Location = new System.Drawing.Point(96, 20);
            this.cmbWaterLevel.Name = "cmbWaterLevel";
            this.cmbWaterLevel.Size = new System.Drawing.Size(128, 20);
            this.cmbWaterLevel.TabIndex = 2;
            this.cmbWaterLevel.ValueMember = "Key";
            // Only the water level combo is wired to a selection handler here; the partial factor
            // combo has none.
            this.cmbWaterLevel.SelectedIndexChanged += new System.EventHandler(this.cmbWaterLevel_SelectedIndexChanged);

            this.grpStageWaterLevel.ResumeLayout(false);
            this.grpStageWaterLevel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region 인터페이스 구현
        /// <summary>
        /// Every caption comes from TM._LS by resource key. The two buttons that open further
        /// dialogs get " ..." appended.
        /// </summary>
        protected override void ApplyLanguage()
        {
            this.btnActiveData.Text = TM._LS("IDS_CMD_DEFSTAG_ACTIVE_DATA") + " ...";
            this.grpStageData.Text = TM._LS("IDS_CMD_DEFSTAG_STAGE_DATA");
            this.btnAdd.Text = TM._LS("IDS_ADD");
            this.chkStageWaterLevel.Text = TM._LS("IDS_CMD_WATER_LEVEL");
            this.chkLoadStep.Text = TM._LS("IDS_CMD_LOAD_STEP");
            this.btnModify.Text = TM._LS("IDS_MODIFY");
            this.chkUndrained.Text = TM._LS("IDS_CMD_DEFSTAG_UNDRAINED");
            this.btnLDF.Text = TM._LS("IDS_CMD_DEFSTAG_LDF") + " ...";
            this.rdoAll.Text = TM._LS("IDS_CMD_DEFSTAG_ALL_STEP");
            this.rdoLast.Text = TM._LS("IDS_CMD_DEFSTAG_LAST_STEP");
            this.lblSaveStep.Text = TM._LS("IDS_CMD_DEFSTAG_SAVE_STEP");
            this.lblStepNum.Text = TM._LS("IDS_CMD_STEP_COUNT");
            this.lblType.Text = TM._LS("IDS_CMD_ANAL_TYPE");
            this.lblName.Text = TM._LS("IDS_NAME");
            this.btnClose.Text = TM._LS("IDS_CLOSE");
            this.Text = TM._LS("IDS_CMD_DEFSTAG");
            this.chkClearDisp.Text = TM._LS("IDS_CMD_DEFSTAG_CLEAR_DISP");
            this.lblPaft.Text = TM._LS("IDS_PARTIAL_FACTOR");
        }


        /// <summary>
        /// Reads the module type, configures module-specific checkboxes, fills the type combo, sets
        /// tree images and drag handlers, resets the buffer and initializes the combos. If the
        /// module cannot be read, the method returns early and leaves all of these steps undone.
        /// </summary>
        public override void InitCtrls()
        {
            _DB.isConnectDB();
            uint rootKey = 0;

            if (_DB.mainAdapter.GetCurProjModule(ref _moduleType, ref rootKey) == false)
                return;

            // Local Date Fitering (초기안정화계산인 경우만 적용됨)
            #region 초기안정화계산인 경우만 적용됨
            if (_moduleType == (uint)(D_PROJ_MODULE._INIT_STRESS))
            {
                // Local Data Filtering 불필요
                this.chkLDF.Enabled = this.btnLDF.Enabled = false;
                // The initial-stress module has no use for local data filtering, clearing
                // displacements or undrained conditions, so these are disabled.
                this.chkClearDisp.Enabled = this.chkUndrained.Enabled = false;
            }
            else if (_moduleType == (uint)(D_PROJ_MODULE._TRANSIENT_SEEPAGE))
            {
                // 부정류 해석인 경우 비배수 조건 체크박스 비활성화
                this.chkUndrained.Checked = false;
                this.chkUndrained.Enabled = false;
            }
            #endregion


            {
                //? 모듈 타입에 따라 설정.
                cmbType.ResetItem();
                // Only the stage types the adapter lists for the current module are offered, each
                // labelled with CStagAdapter.GetStagType. The first listed type becomes the
                // default selection.
                uint[] keys;
                _DB.stagAdapter.GetStagTypeListByModule(out keys);
                string Name = string.Empty;

                foreach (uint key in keys)
                {
                    Name = CStagAdapter.GetStagType((int)key);
                    cmbType.AddItem(key, Name);
                }
                cmbType.SetCurrentSelByKey(keys[0]);
            }
            {
                //? Tree의 항목 이미지 리스트를 설정
                if (trvStage.LeftImageList == null)
                    this.trvStage.LeftImageList = new System.Windows.Forms.ImageList();
                // Image order matters: SetNode passes index 0, so every stage and sub-stage node
                // shows the construction-stage icon.
                this.trvStage.LeftImageList.Images.Clear();
                this.trvStage.LeftImageList.Images.Add(CymeVio.Properties.Resources.ConstructionStage_16);
                this.trvStage.LeftImageList.Images.Add(CymeVio.Properties.Resources.Geometry_16);
                this.trvStage.LeftImageList.Images.Add(CymeVio.Properties.Resources.Boundary_16);
                this.trvStage.LeftImageList.Images.Add(CymeVio.Properties.Resources.Load_16);

                // The tracker needs the tree instance, and the drag handlers are attached here
                // rather than in the designer, so drag and drop works only after InitCtrls gets
                // past the module check.
                this.treeViewDragHighlightTracker = new TreeViewAdvDragHighlightTracker(this.trvStage);

                this.trvStage.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.trvStage_ItemDrag);
                // drag/drop speical.
                this.trvStage.DragLeave += new System.EventHandler(trvStage_DragLeave);

                this.trvStage.DragOver += new DragEventHandler(trvStage_DragOver);

                this.trvStage.DragDrop += new System.Windows.Forms.DragEventHandler(this.trvStage_DragDrop);
                this.trvStage.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(trvStage_QueryContinueDrag);
            }

            // Resets the buffer before the unit fields and combos are initialized, so the final
            // SetCtrlStatus applies its rules to a default stage.
            _stagD.Initialize();
            untWaterLevel.SetUnitType(D_UNITSYS._LENGTH);
            txtWaterLevel.SetUnitType(D_UNITSYS._LENGTH);
            cmbWaterLevel.Initialize();
            cmbPaft.Initialize();
            {
                //? ToolTip 설정 
                ToolTip cltToolTip = new ToolTip();
                cltToolTip.ShowAlways = true;
                cltToolTip.SetToolTip(btnBatchNew, TM._LS("IDS_ADD"));
                cltToolTip.SetToolTip(btnSub, TM._LS("IDS_SUBCASE_ADD"));
                cltToolTip.SetToolTip(btnDelete, TM._LS("IDS_DEL"));
                cltToolTip.SetToolTip(btnUP, TM._LS("IDS_UP"));
                cltToolTip.SetToolTip(btnDown, TM._LS("IDS_DOWN"));

                SetCtrlStatus();
            }
        }

        /// <summary>
        /// 선택된 시공단계 수에 따라 활성화할 컨트롤 설정
        /// </summary>
        /// <param name="aSelectedKey"></param>
        private void AfterSelectEnableCtrl(ref List<uint> aSelectedKey)
        {
            // Runs only when exactly one node is selected; zero or several selections just disable
            // the sub-stage button. For a single selection it loads that stage into _stagD and
            // works out whether a sub-stage may be created. Example: with stages A and B both of
            // the load-condition type and C a sub-stage of A, selecting A disables the button
            // because C names A as its master, while selecting B enables it.
            if (aSelectedKey.Count > 1 || aSelectedKey.Count == 0)
            {
                this.btnSub.Enabled = false;
                return;
            }
            SelectedKey = aSelectedKey[0];
            // 최근생성된 시공단계를 기준으로 Substage 작업하고자 할 경우
            SetFirstStagKey();

            // In any module other than ground or steady seepage, the method returns after this
            // load and leaves the sub-stage button as it was.
            if (_DB.stagAdapter.GetStag(this.SelectedKey, this._stagD) == false)
                return;

            if (_moduleType != (uint)(D_PROJ_MODULE._GROUND) && _moduleType != (uint)(D_PROJ_MODULE._STEADY_SEEPAGE))
            {
                return;
            }

            bool bStagable = true;

            if (_stagD.bSubStage)
            {
                // 선택된 시공단계가 서브 시공단계인 경우
                bStagable = false;
            }
            else if (_moduleType == (uint)(D_PROJ_MODULE._STEADY_SEEPAGE) && _stagD.nType == (uint)(D_STAG_TYPE._LOAD_COND))
            {
                // 정상류 해석인 경우 하중조건 단계(LOAD COND)에 대해서는 Sub stage 생성 불가
                bStagable = false;
            }
            else if (_stagD.nType != (uint)D_STAG_TYPE._MAINTENANCE &&
                _stagD.nType != (uint)D_STAG_TYPE._INPUT_DATA &&
                _stagD.nType != (uint)D_STAG_TYPE._LOAD_COND)
            {
                // 시공단계 Type별 Substage 생성 불가능한 Type인 경우
                bStagable = false;
            }
            else
            {
                // 현재 작업하는 시공단계를 제외하고 서브 스테이지 외 다른 시공단계의 타입을 체크한다
                uint[] keys = null;
                // The cross-check runs only when more than one stage is stored; a lone stage that
                // passes the type tests stays eligible. Every other stage must read back
                // successfully, must share the selected stage's type, and must not already be a
                // sub-stage of it.
                if (_DB.stagAdapter.GetStagKeyList(out keys) > 1)
                {
                    T_STAG_D_CS stagD = new T_STAG_D_CS();
                    for (int i = 0; i < keys.Length; i++)
                    {
                        if (this.SelectedKey != keys[i])
                        {
                            if (_DB.stagAdapter.GetStag(keys[i], stagD) == false)
                            {
                                bStagable = false;
                                break;
                            }
                            if (_stagD.nType != stagD.nType)
                            {
                                bStagable = false;
                                break;
                            }
                            if (stagD.bSubStage && stagD.masterStagK == this.SelectedKey)
                            {
                                bStagable = false;
                                break;
                            }
                        }
                    }
                }
            }
            // The partial factor rule is only re-evaluated on this path; every early return above
            // skips it.
            this.btnSub.Enabled = bStagable;

            SetEnableCtrl_PartialFactor();
        }
        #endregion

        /// <summary>
        /// Enables the partial factor label and combo only when three conditions hold. First, the
        /// type qualifies: a ground module with a load-condition stage, or a steady-seepage module
        /// with an input-data or maintenance stage. Second, no other stage has a different type.
        /// Third, the stage is a sub-stage, is the first stage, or the tree is empty. The final
        /// expression groups as (!qualifies || otherTypeFound) ? false : area, so a qualifying
        /// stage with no conflicting stage follows the third condition.
        /// </summary>
        private void SetEnableCtrl_PartialFactor()
        {
            bool IsSetOfConsolidationAndStaticAnalysisEnable = false;
            if (_moduleType == (uint)(D_PROJ_MODULE._GROUND))
            {
                // 지반 해석인 경우
                if (_stagD.nType == (uint)(D_STAG_TYPE._LOAD_COND))
                {
                    IsSetOfConsolidationAndStaticAnalysisEnable = true;
                }
            }
            else if (_moduleType == (uint)(D_PROJ_MODULE._STEADY_SEEPAGE))
            {
                // 정상류 해석인 경우
                if (_stagD.nType == (uint)(D_STAG_TYPE._INPUT_DATA) ||
                    _stagD.nType == (uint)(D_STAG_TYPE._MAINTENANCE))
                {
                    IsSetOfConsolidationAndStaticAnalysisEnable = true;
                }
            }

            // 현재 정의하는 시공단계를 제외하고 다른 타입의 시공단계가 있는지 확인한다
            bool isStagSet = false;

            uint[] keys = null;
            if (_DB.stagAdapter.GetStagKeyList(out keys) > 1)
            {
                T_STAG_D_CS stagD = new T_STAG_D_CS();
                foreach (uint key in keys)
                {
                    // Other stages are told apart by name rather than key, so a stage that shares
                    // _stagD's name is skipped even when its key differs.
                    if (_DB.stagAdapter.GetStag(key, stagD)
                        && stagD.strName != _stagD.strName
                        && stagD.nType != _stagD.nType)
                    {
                        isStagSet = true;
                        break;
                    }
                }
            }

            // 처음 생성된 시공단계
            bool IsFaetEnableArea = _stagD.bSubStage || _IsFirstStage || this.trvStage.Nodes.Count == 0;

            this.lblPaft.Enabled = this.cmbPaft.Enabled =
                !IsSetOfConsolidationAndStaticAnalysisEnable || isStagSet ? false : IsFaetEnableArea;
        }

        #region Dlg2Data, Data2Dlg

        /// <summary>
        /// Copies the panel into _stagD without validating it and always returns true. PaftK is
        /// assigned again unconditionally further down, so its final value is always the combo's
        /// current key.
        /// </summary>
        public override bool Dlg2Data()
        {
            this._stagD.strName = this.txtName.Text;
            this._stagD.nType = this.cmbType.GetCurSelKey();
            if (this.lblPaft.Enabled)
            {
                _stagD.PaftK = cmbPaft.GetCurSelKey();
            }
            switch ((D_STAG_TYPE)this._stagD.nType)
            {
                // These types are stored as a single step: load steps off, save mode 0 and one
                // step.
                case D_STAG_TYPE._INIT_STRESS:
                case D_STAG_TYPE._INPUT_DATA:
                case D_STAG_TYPE._CASE_HISTORY:
                case D_STAG_TYPE._CONSOLIDATION:
                case D_STAG_TYPE._MAINTENANCE:
                case D_STAG_TYPE._SEEPAGE:
                case D_STAG_TYPE._STATIC_ANAL_CASE:
                case D_STAG_TYPE._INITIAL:
                    this._stagD.bLoadStep = false;
                    this._stagD.nSaveStep = 0;
                    this._stagD.nNumStep = 1;
                    break;
                default:
                    this._stagD.bLoadStep = chkLoadStep.Checked;
                    // Save mode 0 means last step only and 1 means all steps. For example, a
                    // load-condition stage with 5 steps and "all steps" chosen stores nSaveStep 1
                    // and nNumStep 5.
                    this._stagD.nSaveStep = this.rdoLast.Checked ? 0 : 1;
                    this._stagD.nNumStep = (int)txtStepNum.Value;
                    break;
            }
            this._stagD.bStagWL = this.chkStageWaterLevel.Checked;
            this._stagD.dStagWL = this.txtWaterLevel.GetValue();
            this._stagD.WlfcK = this.cmbWaterLevel.GetCurFuncKey();
            // When a water level function is selected, the fixed level is stored as 0, so a typed
            // value is discarded.
            if (this._stagD.WlfcK != 0)
            {
                this._stagD.dStagWL = 0;
            }
            this._stagD.bClearDisp = this.chkClearDisp.Checked;
            this._stagD.bUndrained = this.chkUndrained.Checked;
            this._stagD.bLDF = this.chkLDF.Checked;
            this._stagD.PaftK = this.cmbPaft.GetCurSelKey();

            return true;
        }

        public override void Data2Dlg()
        {

            // 부모 Form이 MDI Form인 경우만 출력
            this.btnActiveData.Enabled = _IsParentMainForm;
            // A SelectedKey of 0 loads defaults, and _IsFirstStage is then true only if
            // _firstStagKey is also 0.
            if (this.SelectedKey > 0)
                _DB.stagAdapter.GetStag(this.SelectedKey, _stagD);
            else
                _stagD.Initialize();

            _IsFirstStage = (_firstStagKey == SelectedKey);

            // An unnamed stage gets a generated name: the localized stage label followed by the
            // stored count plus one, such as label + " 4" when three stages exist.
            txtName.Text = _stagD.strName != string.Empty ? _stagD.strName : string.Format("{0} {1}", TM._LS("IDS_STAGE"), GetNewStageCount());
            this.cmbPaft.SetCurrentSelByKey(_stagD.PaftK);
            this.cmbType.SetCurrentSelByKey(this._stagD.nType);
            if (this._stagD.nSaveStep == 0)
                rdoLast.Checked = true;
            else
                rdoAll.Checked = true;
            this.chkLoadStep.Checked = _stagD.bLoadStep;
            // Stored step counts below 1 (for example 0 from defaults) are shown as 1, which is
            // the box's minimum.
            this.txtStepNum.Value = this._stagD.nNumStep < 1 ? 1 : this._stagD.nNumStep;
            this.chkStageWaterLevel.Checked = this._stagD.bStagWL;
            this.txtWaterLevel.SetValue(_stagD.dStagWL);
            this.cmbWaterLevel.SetCurSelByKey(this._stagD.WlfcK);
            this.chkClearDisp.Checked = this._stagD.bClearDisp;
            this.chkUndrained.Checked = this._stagD.bUndrained;
            // The LDF checkbox and its button both follow the stored flag, so the button is usable
            // only for a stage that already uses LDF.
            this.chkLDF.Checked = this.btnLDF.Enabled = this._stagD.bLDF;
            SetCtrlStatus();
        }

        /// <summary>
        /// 시공단계 Type에 따라 컨트롤 활성/비활성화 설정
        /// </summary>
        private void SetCtrlStatus()
        {
            // Starts from a fully enabled baseline and then applies restrictions for the
            // load-condition type, water level, maintenance stages and sub-stages, in that order,
            // so later rules win. The load-step controls are hidden unless the type is load
            // condition.
            this.cmbType.Enabled = this.lblType.Enabled = true;
            this.chkLoadStep.Hide();
            this.grpLoadStep.Hide();
            if (_stagD.nType == (int)D_STAG_TYPE._LOAD_COND)
            {
                this.chkLoadStep.Show();
                this.grpLoadStep.Show();
                this.chkLoadStep.Enabled = true;
                this.grpLoadStep.Enabled = this.chkLoadStep.Checked;
            }
            // The water level value field is editable only when the water level box is checked and
            // the combo's first entry is selected; choosing another entry disables the typed
            // value.
            bool bWLEnable = this.chkStageWaterLevel.Checked;
            this.chkStageWaterLevel.Enabled = true;
            this.grpStageWaterLevel.Enabled = bWLEnable;
            this.cmbWaterLevel.Enabled = bWLEnable;
            this.txtWaterLevel.Enabled = this.untWaterLevel.Enabled = bWLEnable && cmbWaterLevel.SelectedIndex == 0;
            this.chkLDF.Enabled = true;
            this.btnLDF.Enabled = this.chkLDF.Checked;
            this.chkClearDisp.Enabled = true;

            // Maintenance stages cannot use LDF or clear displacements.
            if (this._stagD.nType == (uint)(D_STAG_TYPE._MAINTENANCE))
            {
                this.chkLDF.Enabled = false;
                this.btnLDF.Enabled = false;
                this.chkClearDisp.Enabled = false;
            }
            this.chkUndrained.Enabled = true;
            this.btnAdd.Enabled = true;

            // 시공단계가 Substage인 경우
            if (_stagD.bSubStage)
            {
                // Substage의 경우 일부 정보가 Master stage와 동일해야 함으로
                // Type 과 하중스텝에 관련된 정보는 수정불가하도록 처리한다
                this.cmbType.Enabled = this.lblType.Enabled = false;
                // A sub-stage is a copy of its master, so every field tied to the master stays
                // locked. The Add button is disabled as well.
                this.chkLoadStep.Enabled = this.grpLoadStep.Enabled = false;
                this.chkStageWaterLevel.Enabled = this.grpStageWaterLevel.Enabled = false;
                this.chkLDF.Enabled = this.btnLDF.Enabled = false;
                this.chkClearDisp.Enabled = this.chkUndrained.Enabled = false;
                this.btnAdd.Enabled = false;
            }
            // Partial factor rules are applied last, so they see the type already written into
            // _stagD.
            SetEnableCtrl_PartialFactor();
        }

        private void InitTreeData()
        {
            // Clears the tree and the map, then rebuilds them from the stored key order. Master
            // stages become top-level nodes in the first pass, and sub-stages are attached in a
            // second pass once every master node exists.
            trvStage.DeleteAll();
            _dicSubStagKey.Clear();
            uint[] keys;
            if (_DB.stagAdapter.GetStagKeyList(out keys) > 0)
            {
                // The first key in the stored order defines the first stage used by the partial
                // factor rule.
                _firstStagKey = keys[0];
                T_STAG_D_CS st = new T_STAG_D_CS();
                foreach (uint key in keys)
                {
                    _DB.stagAdapter.GetStagSeqID(key);
                    _DB.stagAdapter.GetStag(key, st);
                    if (st.bSubStage)
                    {
                        _dicSubStagKey.Add(st.masterStagK, key);
                    }
                    else
                    {
                        MTreeNode node = SetNode(MTreeDSItemType.MT_IT_DS_STAGE, key, st.strName, true, false, 0);
                        trvStage.Nodes.Add(node);
                    }
                }
                // When nothing is selected yet, the first stored stage becomes the selection and
                // is flagged as first.
                if (this.SelectedKey == 0)
                {
                    this.SelectedKey = keys[0];
                    _IsFirstStage = true;
                }
                MTreeNode FindNode;
                foreach (KeyValuePair<uint, uint> item in _dicSubStagKey)
                {
                    FindNode = trvStage.FindNode2(0, item.Key);
                    if (FindNode != null)
                    {
                        _DB.stagAdapter.GetStag(item.Value, st);
                        FindNode.Nodes.Add(
                            SetNode(MTreeDSItemType.MT_IT_DS_SUB_STAGE, item.Value, st.strName, false, false, 0)
                            );
                    }
                }
            }
            MTreeNode tempFindNode;
            // Selection is restored only by searching top-level nodes with type 0.
            if (this.SelectedKey > 0)
            {
                tempFindNode = trvStage.FindNode2(0, SelectedKey);
                trvStage.SelectedNode = tempFindNode;
            }
        }
        /// <summary>
        /// 선택 가능한 객체에 대한 기본값 소유 Node를 생성
        /// </summary>
        /// <param name="Name">객체의 이름</param>
        /// <param name="Check">초기 설정 체크여부</param>
        /// <returns></returns>
        public MTreeNode SetNode(MTreeDSItemType nType, uint key, string Name, bool extend, bool Check, int nIndex)
        {
            // Tags the node with its type and stage key. FindNode2 later locates nodes by exactly
            // this pair, so the type given here decides which searches can find the node.
            MTreeNode node = trvStage.GetDefaultNode(Name, extend, Check, nIndex);
            node.SetInfo((uint)nType, key);
            return node;
        }
        /// <summary>
        /// 시공단계 추가,삭제 등에 대한 변경사항 갱신
        /// </summary>
        private void UpdateStageAdd()
        {
            // Rebuilds the tree in a single pass and attaches each sub-stage to a master already
            // added; unlike InitTreeData it keeps the existing map entries. It restores the prior
            // selection by type and key. notifyUpdate calls InitTreeData right after this, which
            // rebuilds the tree once more.
            MTreeNode selectedNode = (MTreeNode)this.trvStage.SelectedNode;

            this.trvStage.Nodes.Clear();
            uint[] keys = null;
            if (_DB.stagAdapter.GetStagKeyList(out keys) > 0)
            {
                _firstStagKey = keys[0];
            }
            T_STAG_D_CS st = new T_STAG_D_CS();
            MTreeNode otherNode;
            foreach (uint key in keys)
            {
                _DB.stagAdapter.GetStag(key, st);
                if (st.bSubStage)
                {
                    otherNode = this.trvStage.FindNode2(0, st.masterStagK);
                    if (otherNode != null)
                    {
                        otherNode.Nodes.Add(
                            SetNode(MTreeDSItemType.MT_IT_DS_SUB_STAGE, key, st.strName, false, false, 0)
                            );
                        // A master that already has an entry keeps its first recorded sub-stage.
                        if (!_dicSubStagKey.ContainsKey(st.masterStagK))
                            _dicSubStagKey.Add(st.masterStagK, key);
                    }
                }
                else
                {
                    MTreeNode node = SetNode(MTreeDSItemType.MT_IT_DS_STAGE, key, st.strName, true, false, 0);
                    this.trvStage.Nodes.Add(node);
                }
            }
            MTreeNode findedNode = null;
            if (selectedNode != null)
            {
                findedNode = this.trvStage.FindNode2(selectedNode.NEnumType, selectedNode.NKey);
            }
            if (findedNode != null)
            {
                this.trvStage.SelectedNode = findedNode;
            }
        }

        /// <summary>
        /// 초기 스텝명 입력 및 포커스 이동
        /// </summary>
        private void Reset()
        {
            // Prepares the panel for the next new stage after a successful add, selecting the
            // generated name so typing replaces it.
            txtName.Text = string.Format("{0} {1}", TM._LS("IDS_STAGE"), GetNewStageCount());
            txtName.Focus();
            txtName.SelectAll();
            SetCtrlStatus();
        }

        /// <summary>
        /// 다음에 만들어질 스텝 개수
        /// </summary>
        /// <returns></returns>
        private int GetNewStageCount()
        {
            // For example, with four stored stages the next stage is numbered 5.
            return _DB.stagAdapter.GetStagCount() + 1;
        }
        #endregion

        #region 트리

        private void trvStage_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
        {
            MTreeView tree = sender as MTreeView;
            TreeNodeAdv[] nodeArr = e.Item as TreeNodeAdv[];
            if (nodeArr == null)
                return;
            // Only the first dragged node is carried, as MTreeNode data, which is the type that
            // DragOver and DragDrop check for.
            MTreeNode node = (MTreeNode)nodeArr[0];

            tree.DoDragDrop(node, DragDropEffects.Move);
        }

        private void trvStage_DragLeave(object sender, EventArgs e)
        {
            treeViewDragHighlightTracker.ClearHighlightNode();
        }

        private void trvStage_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            bool bDropAble = true;
            MTreeNode tarNode = null;
            MTreeView trvSrc = sender as MTreeView;
            // Drag coordinates arrive in screen space; the tree needs client coordinates to find
            // the node and compute the drop position.
            Point p = trvSrc.PointToClient(new Point(e.X, e.Y));
            currentSourceNode = null;
            // Any payload that is not an MTreeNode is refused. For a tree node, CanDrop decides,
            // and it accepts every pair.
            if (e.Data.GetDataPresent(typeof(MTreeNode)))
            {
                tarNode = (MTreeNode)trvSrc.GetNodeAtPoint(p);

                MTreeNode srcNode = (MTreeNode)trvStage.SelectedNode;
                currentSourceNode = srcNode;
                bDropAble = CanDrop(srcNode, tarNode);
            }
            else
                bDropAble = false;
            if (bDropAble)
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
            // The highlight is updated even when the drop is refused, so the tracker always holds
            // the latest target and position.
            treeViewDragHighlightTracker.SetHighlightNode(tarNode, p);
        }

        private bool CanDrop(TreeNodeAdv sourceNode, TreeNodeAdv destinationNode)
        {
            // Accepts every source and target pair, including a node dropped onto itself or onto
            // its own sub-stage.
            return true;
        }

        private void trvStage_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            TreeViewAdv tempTreeView = sender as TreeViewAdv;
            MTreeNode srcNode = (MTreeNode)e.Data.GetData(typeof(MTreeNode));
            // Target and position must be read from the tracker before ClearHighlightNode resets
            // them.
            MTreeNode tarNode = (MTreeNode)treeViewDragHighlightTracker.HighlightNode;
            TreeViewDropPositions dragDropPosition = treeViewDragHighlightTracker.DropPosition;
            treeViewDragHighlightTracker.ClearHighlightNode();
            currentSourceNode = null;

            if (tarNode != null)
            {
                switch (dragDropPosition)
                {
                    case TreeViewDropPositions.AboveNode:
                        srcNode.Move(tarNode, NodePositions.Previous);
                        break;
                    case TreeViewDropPositions.BelowNode:
                        srcNode.Move(tarNode, NodePositions.Next);
                        break;
                    // Dropping onto a node only nests it in the tree; the database branch below
                    // skips OnNode, so the stored order does not change.
                    case TreeViewDropPositions.OnNode:
                        srcNode.Move((tarNode).Nodes);
                        (tarNode).Expand();
                        break;
                    default:
                        break;
                }
                // Above or below another stage, the stored stage order follows: the dragged stage,
                // with its sub-stage, steps up or down until it sits just above the target stage or
                // just below the target's sub-stage.
                if (dragDropPosition != TreeViewDropPositions.OnNode && _DB.isConnectDB())
                {
                    // The end key is the last key of the block that moves together: the sub-stage
                    // if one exists, otherwise the stage itself. For example, master 7 with
                    // sub-stage 9 gives srcEndKey 9 and aKeys {7, 9}.
                    uint srcEndKey = _dicSubStagKey.ContainsKey(srcNode.NKey) ? _dicSubStagKey[srcNode.NKey] : srcNode.NKey;
                    uint tarEndKey = _dicSubStagKey.ContainsKey(tarNode.NKey) ? _dicSubStagKey[tarNode.NKey] : tarNode.NKey;
                    uint[] aKeys = srcEndKey == srcNode.NKey ? new uint[] { srcNode.NKey } : new uint[] { srcNode.NKey, srcEndKey };
                    if (dragDropPosition == TreeViewDropPositions.AboveNode)
                    {
                        // Each loop stops once its sequence condition holds or the adapter refuses
                        // a move, so a failed move cannot spin forever. The first loop lifts the
                        // block while the source sits after the target; the second pushes it down
                        // if the block's end lies before the slot just above the target.
                        while (_DB.stagAdapter.GetStagSeqID(srcNode.NKey) > _DB.stagAdapter.GetStagSeqID(tarNode.NKey) && _DB.stagAdapter.MoveUpStag(aKeys)) { }
                        while (_DB.stagAdapter.GetStagSeqID(srcEndKey) < _DB.stagAdapter.GetStagSeqID(tarNode.NKey) - 1 && _DB.stagAdapter.MoveDownStag(aKeys)) { }
                    }
                    else
                    {
                        // Below a target, the block is brought to the position right after the
                        // target's end key, which is its sub-stage if it has one.
                        while (_DB.stagAdapter.GetStagSeqID(srcNode.NKey) > _DB.stagAdapter.GetStagSeqID(tarEndKey) + 1 && _DB.stagAdapter.MoveUpStag(aKeys)) { }
                        while (_DB.stagAdapter.GetStagSeqID(srcNode.NKey) < _DB.stagAdapter.GetStagSeqID(tarEndKey) && _DB.stagAdapter.MoveDownStag(aKeys)) { }
                    }
                }
            }
            // A stored move rebuilds the tree, so the dragged stage is selected again by its key.
            tempTreeView.SelectedNode = trvStage.FindNode2(srcNode.NEnumType, srcNode.NKey);
        }

        void trvStage_QueryContinueDrag(object sender, System.Windows.Forms.QueryContinueDragEventArgs e)
        {
            // Pressing Escape during a drag cancels it.
            if (e.EscapePressed)
                e.Action = DragAction.Cancel;
        }

        #endregion

        #region notifyUpdate
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            bool bInsertHistory = false;
            // Only buffer-after notifications with a non-empty buffer are handled; all other hints
            // return immediately.
            if (lHint != D_UPDATE._BUFFER_AFTER) return;
            int nSize = _DB.NCurrentBufferSize;
            if (nSize < 1) return;
            // Any stage add, modify or delete in the command list triggers the
            // selection-preserving rebuild.
            for (int i = 0; i < _DB.UpdateCommand.Count; i++)
            {
                int iCmd = _DB.UpdateCommand[i];
                if (iCmd == D_CMD.STAG_ADD)
                {
                    bInsertHistory = true;
                }
                else if (iCmd == D_CMD.STAG_MFD)
                {
                    bInsertHistory = true;
                }
                else if (iCmd == D_CMD.STAG_DEL)
                {
                    bInsertHistory = true;
                }
            }
            if (bInsertHistory)
            {
                UpdateStageAdd();
            }

            // Runs after the guards even when no stage command was found, so any buffered command
            // rebuilds the tree.
            InitTreeData();
        }
        #endregion

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Notifications are received only while the window handle exists; the form disconnects
            // when the handle is destroyed.
            NotifyCtrl.connect(this);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            NotifyCtrl.disconnect(this);
        }

        private void OnLoadForm(object sender, EventArgs e)
        {
            // Order matters: InitCtrls reads the module type that the rules depend on,
            // InitTreeData may pick the first stage as SelectedKey, and Data2Dlg then shows that
            // stage.
            _IsInit = true;
            InitCtrls();
            InitTreeData();
            _IsInit = false;
            Data2Dlg();
        }

        /// <summary>
        /// 해석타입 변경시 컨트롤 활성화/비활성화
        /// </summary>
        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Writes the new type into the buffer at once so SetCtrlStatus shows or hides
            // type-dependent controls before anything is saved.
            _stagD.nType = cmbType.GetCurSelKey();
            SetCtrlStatus();
        }

        /// <summary>
        /// 수위선 정보 활성화/비활성화
        /// </summary>
        private void cmbWaterLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The fixed water level value is editable only for the combo's first entry.
            this.txtWaterLevel.Enabled = this.untWaterLevel.Enabled = (cmbWaterLevel.SelectedIndex == 0);
        }

        /// <summary>
        /// 하중분담율 정의 활성화/비활성화
        /// </summary>
        private void chkLDF_Clicked(object sender, EventArgs e)
        {
            // Checking the box opens the LDF dialog at once, and aLDF changes only on OK;
            // cancelling leaves the box checked. Unchecking keeps aLDF, but Dlg2Data will store
            // bLDF as false.
            this.btnLDF.Enabled = this.chkLDF.Checked;
            if (this.chkLDF.Checked)
            {
                LoadDistributionFactor dlgLDF = new LoadDistributionFactor();
                dlgLDF.LDF = this._stagD.aLDF;
                dlgLDF.SetInitPos(MFormBaseInitPos.CENTER);
                if (dlgLDF.ShowDialog(this) == DialogResult.OK)
                    this._stagD.aLDF = dlgLDF.LDF;
                dlgLDF.Dispose();
            }
        }

        /// <summary>
        /// 하중스텝 사용 체크박스 상태에 따라 하중스텝 그룹박스 활성화/비활성화
        /// </summary>
        private void chkLoadStep_CheckedChanged(object sender, EventArgs e)
        {
            // The step settings are usable only while load steps are switched on.
            grpLoadStep.Enabled = chkLoadStep.Checked;
        }

        /// <summary>
        /// 수위선 사용 체크박스 상태에 따라 수위선 그룹박스 활성화/비활성화
        /// </summary>
        private void chkStageWaterLevel_CheckedChanged(object sender, EventArgs e)
        {
            // For a sub-stage the water level group stays disabled whatever the checkbox shows.
            if (this._stagD.bSubStage)
            {
                this.grpStageWaterLevel.Enabled = false;
                return;
            }
            bool bWLEnable = chkStageWaterLevel.Checked;
            grpStageWaterLevel.Enabled = bWLEnable;
            cmbWaterLevel.Enabled = bWLEnable;
            //수위선을 사용 선택했을때, 마지막 선택된 상태에 따라 수위선 값을 입력 할 수 있게 처리
            txtWaterLevel.Enabled = untWaterLevel.Enabled = bWLEnable && cmbWaterLevel.SelectedIndex == 0;
        }


        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Adds a new stage from the panel; the tree is not touched here.
            if (!Dlg2Data())
                return;
            // The partial factor key is cleared unless the tree is empty or the data is a
            // sub-stage, the same places where the partial factor box is enabled.
            if (this.trvStage.Nodes.Count != 0
                &&
                this._stagD.bSubStage == false)
            {
                this._stagD.PaftK = 0;
            }
            // The panel is reset for the next stage only when the adapter accepts the add.
            if (_DB.stagAdapter.AddStag(this._stagD))
            {
                // 데이터 추가 후 초기화 할 Control 설정
                Reset();
            }
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
            if (!Dlg2Data())
                return;
            // Overwrites the stage stored under SelectedKey with the panel contents.
            if (_DB.stagAdapter.ModifyStag(SelectedKey, this._stagD))
            {
                txtName.Focus();
                txtName.SelectAll();
            }
        }

        private int GetSelectedNodeKey(out uint[] arr, bool bConsiderChild)
        {
            arr = null;
            List<MTreeNode> selN = new List<MTreeNode>();
            // Shows a message and returns 0 when nothing is selected; otherwise it returns the
            // number of distinct keys written to arr.
            if (trvStage.GetSelectNodeList(ref selN) < 1)
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_STAG"), DBAdapter.GetProductName());
                return 0;
            }
            HashSet<uint> uniqueArr = new HashSet<uint>();
            foreach (MTreeNode temp in trvStage.SelectedNodes)
            {
                uniqueArr.Add(temp.NKey);
                // With bConsiderChild, each selected master also brings its sub-stage, so moves
                // carry the pair. The HashSet drops duplicates when both are selected; for
                // example, master 7 with sub-stage 9 yields {7, 9} and a count of 2.
                if (bConsiderChild
                    && temp.NEnumType == 0
                    && _dicSubStagKey.ContainsKey(temp.NKey))
                {
                    uniqueArr.Add(_dicSubStagKey[temp.NKey]);
                }
            }
            arr = uniqueArr.ToArray();
            // A sub-stage selected on its own is rejected with 0, so it cannot be moved apart from
            // its master.
            if (bConsiderChild && arr.Length == 1 && _dicSubStagKey.ContainsValue(arr[0]))
            {
                return 0;
            }
            return arr.Length;
        }

        private void SetFirstStagKey()
        {
            uint[] keys;
            // Re-reads the first stored key, because reordering can change which stage is first.
            // _IsFirstStage stays false while no stage is selected.
            if (_DB.stagAdapter.GetStagKeyList(out keys) == 0)
            {
                _firstStagKey = 0;

            }
            else
            {
                _firstStagKey = keys[0];
            }
            _IsFirstStage = (SelectedKey != 0) && (_firstStagKey == SelectedKey);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            uint[] arr;
            // Deletes only the selected keys, with no sub-stage expansion.
            if (GetSelectedNodeKey(out arr, false) == 0)
                return;

            // view update using DB adapter
           if( _DB.stagAdapter.DelStag(arr))
           {
               // After a successful delete, map entries keyed by a deleted master are removed.
               foreach (uint item in arr)
               {
                   if (_dicSubStagKey.ContainsKey(item))
                       _dicSubStagKey.Remove(item);
               }
           }
            // The buffer still holds the deleted stage's data; only its type is reset from the
            // combo before the rules are reapplied.
            _stagD.nType = this.cmbType.GetCurSelKey();
            SetCtrlStatus();

        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closes with Cancel; nothing is saved from the panel.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnLDF_Click(object sender, EventArgs e)
        {
            LoadDistributionFactor dlgLDF = new LoadDistributionFactor();
            dlgLDF.LDF = this._stagD.aLDF;
            dlgLDF.SetInitPos(MFormBaseInitPos.CENTER);
            // Accepting LDF values also checks the LDF box, so Dlg2Data will store the stage as
            // using LDF.
            if (dlgLDF.ShowDialog(this) == DialogResult.OK)
            {
                this._stagD.aLDF = dlgLDF.LDF;
                if (!this.chkLDF.Checked)
                    this.chkLDF.Checked = true;
            }
            dlgLDF.Dispose();
        }

         
        private void btnBatchNew_Click(object sender, EventArgs e)
        {
            // Opens the batch-add dialog modally at the centre and disposes it after it closes.
            AddStage dlgAddStage = new AddStage();
            dlgAddStage.SetInitPos(MFormBaseInitPos.CENTER);
            dlgAddStage.ShowDialog(this);
            dlgAddStage.Dispose();
        }

        private void btnUP_Click(object sender, EventArgs e)
        {
            uint[] arr;
            if (GetSelectedNodeKey(out arr, true) == 0)
                return;
            // After a successful move, the moved stages are reselected: a top-level node is tried
            // first with type 0, then a sub-stage with type 1.
            if(_DB.stagAdapter.MoveUpStag(arr))
            {
                this.trvStage.SelectedNodes.Clear();
                // arr의 Sub Stage 또는 Stage를 재선택한다
                MTreeNode node;
                foreach (uint item in arr)
                {
                    node = trvStage.FindNode2(0, item);
                    if (node == null)
                        node = trvStage.FindNode2(1, item);
                    trvStage.SelectedNodes.Add(node);
                }
                // Moving can change which stage comes first, so the first-stage flag is refreshed.
                SetFirstStagKey();
            }
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            uint[] arr;
            if (GetSelectedNodeKey(out arr, true) == 0)
                return;
            if (arr.Length == 1 && _dicSubStagKey.ContainsValue(arr[0]))
                return;
            // Applies the same reselection and first-stage refresh as moving up.
            if(_DB.stagAdapter.MoveDownStag(arr))
            {
                this.trvStage.SelectedNodes.Clear();
                MTreeNode node;
                foreach (uint item in arr)
                {
                    node = trvStage.FindNode2(0, item);
                    if (node == null)
                        node = trvStage.FindNode2(1, item);
                    trvStage.SelectedNodes.Add(node);
                }
                SetFirstStagKey();
            }
        }

        private void btnActiveData_Click(object sender, EventArgs e)
        {
            // Opens the stage model command, passing the type key currently chosen in the combo.
            CommandHandler.OnPrivateCommand(this, "STAGEMODEL", MFormBaseInitPos.CENTER, null, cmbType.GetCurSelKey());
        }

        private void trvStage_AfterSelect(object sender, EventArgs e)
        {
            List<MTreeNode> aList = new List<MTreeNode>();
            if (trvStage.GetSelectNodeList(ref aList) == 0)
                return;

            List<uint> aSelectedKey = new List<uint>();
            foreach (MTreeNode temp in aList)
            {
                aSelectedKey.Add(temp.NKey);
            }
            // AfterSelectEnableCtrl updates SelectedKey only for a single selection, so with
            // several nodes selected Data2Dlg keeps showing the previous stage.
            AfterSelectEnableCtrl(ref aSelectedKey);
            Data2Dlg();
        }

        private void btnSub_Click(object sender, EventArgs e)
        {
            T_STAG_D_CS seled = new T_STAG_D_CS();
            T_STAG_D_CS subed = new T_STAG_D_CS();
            List<MTreeNode> selN = new List<MTreeNode>();
            if (trvStage.GetSelectNodeList(ref selN) == 0)
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_STAG"), DBAdapter.GetProductName());
                return;
            }
            // Each selected master stage gets a sub-stage copied from it, which is why the
            // sub-stage's locked fields match the master. Selected sub-stages are skipped.
            for (int i = 0; i < selN.Count; i++)
            {
                if (_DB.stagAdapter.GetStag(selN[i].NKey, seled) 
                    && seled.bSubStage == false)
                {
                    subed = seled;
                    // For example, a master named "Stage 2" produces a sub-stage named "Stage
                    // 2_1".
                    subed.strName = seled.strName + "_1";
                    subed.bSubStage = true;
                    subed.masterStagK = selN[i].NKey;
                    _DB.stagAdapter.AddSubStag(subed);
                }
            }

            // Clears the selection afterwards; the new nodes appear only when the tree is rebuilt.
            this.trvStage.SelectedNodes.Clear();
        }

        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Help is forwarded to the main form only when the database is connected and a main
            // form exists.
            if(_DB.isConnectDB())
            {
                FormMainBase mainform = _DB.CtrlManager.FormMain;
                if (mainform != null)
                {
                    mainform.ExecuteOnlineHelp(sender, hlpevent);
                }
            }
        }

    }
}
