/*
 * Runs a dialog that adds or edits one analysis case: the user names it, picks an analysis type,
 * and drags prevention, load and boundary sets from the left tree of all sets into the right tree
 * of sets used by the case. The Load event calls InitCtrls, which wires the drag handlers, fills
 * the image lists and fills the type combo, and then Data2Dlg, which reads the case and its
 * control data by CurKey and builds both trees. A combo change rebuilds the trees from AcasData
 * with the sets filtered to the new type, and matches the control objects to that type. Dlg2Data
 * reads the child keys of the activated tree back into AcasData, validates them, and adds or
 * modifies the case through the stage adapter. The _bSaveActl flag links these steps: loading or
 * confirming control data sets it, prevention and boundary changes clear it, and while it is false
 * a save resets the control data to defaults.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using GTS2D_adp;
using gdbAdapter;
using MLib;
using Syncfusion.Windows.Forms.Tools;

namespace CymeVio
{
    /// <summary>
    /// Between loads and saves, the activated tree's nodes are the only record of which sets the
    /// user has chosen. AcasData and the control objects are refilled from the dialog each time
    /// Dlg2Data runs.
    /// </summary>
    public class SoliAnalysisCase : SFormBase
    {
        /// <summary>
        /// Node types stored in each tree node. The _ST_ values belong to the tree of all sets and
        /// the _AC_ values to the activated tree; the drag-over checks compare these numbers, so
        /// the order matters.
        /// </summary>
        private enum MTreeSACItemType
        {
            /// <summary>
            /// Numbering starts at 1, so _ST_BNDR is 6, _AC_PREV_ROOT is 7 and _AC_BNDR is 12. The
            /// two DragOver handlers use these as their bounds.
            /// </summary>
            _ST_PREV_ROOT = 1,
            _ST_PREV,
            _ST_LOAD_ROOT,
            _ST_LOAD,
            _ST_BNDR_ROOT,
            _ST_BNDR,
            _AC_PREV_ROOT,
            _AC_PREV,
            _AC_LOAD_ROOT,
            _AC_LOAD,
            _AC_BNDR_ROOT,
            _AC_BNDR
        };

        /// <summary>
        /// Indexes into the tree image lists; they must match the order in which InitTreeImagelist
        /// adds the images.
        /// </summary>
        private enum STreeIcon
        {
            _Prev = 0,
            _Load,
            _Bndr
        };
        /// <summary>
        /// Designer container; it is passed to the cmbAnalCase constructor and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private MLib.MComboBoxStrNData cmbAnalCase;
        private System.Windows.Forms.Label lblAnalCase;
        private System.Windows.Forms.Label lblAnalCtrl;
        private System.Windows.Forms.GroupBox grpAnalModel;
        private System.Windows.Forms.Button btnAnalCtrl;
        private MLib.MTreeView trvActivated;
        private MLib.MTreeView trvSetTree;
        private System.Windows.Forms.Label lblActivated;
        private System.Windows.Forms.Label lblSetTree;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnAllLset;
        private System.Windows.Forms.Button btnAllPrev;


        #region Buttons

        /// <summary>
        /// Disposes the designer container only on an explicit Dispose, not during finalization,
        /// and then lets the base form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates, lays out and wires the controls. Both trees allow drops and use MultiSameParent
        /// selection, so one drag can carry several sibling nodes; this is why the drag handlers
        /// treat e.Item as an array. The Korean texts set here are replaced by ApplyLanguage in the
        /// constructor. Apply is the AcceptButton, and Close carries DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Syncfusion.Windows.Forms.Tools.TreeNodeAdvStyleInfo treeNodeAdvStyleInfo1 = new Syncfusion.Windows.Forms.Tools.TreeNodeAdvStyleInfo();
            Syncfusion.Windows.Forms.Tools.TreeNodeAdvStyleInfo treeNodeAdvStyleInfo2 = new Syncfusion.Windows.Forms.Tools.TreeNodeAdvStyleInfo();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.cmbAnalCase = new MLib.MComboBoxStrNData(this.components);
            this.lblAnalCase = new System.Windows.Forms.Label();
            this.lblAnalCtrl = new System.Windows.Forms.Label();
            this.grpAnalModel = new System.Windows.Forms.GroupBox();
            this.btnAllLset = new System.Windows.Forms.Button();
            this.btnAllPrev = new System.Windows.Forms.Button();
            this.lblActivated = new System.Windows.Forms.Label();
            this.lblSetTree = new System.Windows.Forms.Label();
            this.trvActivated = new MLib.MTreeView();
            this.trvSetTree = new MLib.MTreeView();
            this.btnAnalCtrl = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.grpAnalModel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trvActivated)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trvSetTree)).BeginInit();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(13, 16);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(29, 12);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "이름";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(121, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(424, 21);
            this.txtName.TabIndex = 1;
            // 
            // cmbAnalCase
            // 
            this.cmbAnalCase.DisplayMember = "strValue";
            this.cmbAnalCase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAnalCase.FormattingEnabled = true;
            this.cmbAnalCase.IsMeasuring = true;
            this.cmbAnalCase.Items.AddRange(new object[] {
            "SOLIFLUK2009"});
            this.cmbAnalCase.Location = new System.Drawing.Point(121, 39);
            this.cmbAnalCase.Name = "cmbAnalCase";
            this.cmbAnalCase.Size = new System.Drawing.Size(251, 20);
            this.cmbAnalCase.TabIndex = 3;
            this.cmbAnalCase.ValueMember = "Key";
            this.cmbAnalCase.SelectedIndexChanged += new System.EventHandler(cmbAnalCase_SelectedIndexChanged);

            // 
            // lblAnalCase
            // 
            this.lblAnalCase.AutoSize = true;
            this.lblAnalCase.Location = new System.Drawing.Point(13, 43);
            this.lblAnalCase.Name = "lblAnalCase";
            this.lblAnalCase.Size = new System.Drawing.Size(53, 12);
            this.lblAnalCase.TabIndex = 2;
            this.lblAnalCase.Text = "해석방법";
            this.lblAnalCase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAnalCtrl
            // 
            this.lblAnalCtrl.AutoSize = true;
            this.lblAnalCtrl.Location = new System.Drawing.Point(387, 44);
            this.lblAnalCtrl.Name = "lblAnalCtrl";
            this.lblAnalCtrl.Size = new System.Drawing.Size(93, 12);
            this.lblAnalCtrl.TabIndex = 5;
            this.lblAnalCtrl.Text = "해석제어 데이터";
            this.lblAnalCtrl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpAnalModel
            // 
            this.grpAnalModel.Controls.Add(this.btnAllLset);
            this.grpAnalModel.Controls.Add(this.btnAllPrev);
            this.grpAnalModel.Controls.Add(this.lblActivated);
            this.grpAnalModel.Controls.Add(this.lblSetTree);
            this.grpAnalModel.Controls.Add(this.trvActivated);
            this.grpAnalModel.Controls.Add(this.trvSetTree);
            this.grpAnalModel.Location = new System.Drawing.Point(13, 71);
            this.grpAnalModel.Name = "grpAnalModel";
            this.grpAnalModel.Size = new System.Drawing.Size(532, 390);
            this.grpAnalModel.TabIndex = 7;
            this.grpAnalModel.TabStop = false;
            this.grpAnalModel.Text = "해석모델정의";
            // 
            // btnAllLset
            // 
            this.btnAllLset.Location = new System.Drawing.Point(266, 20);
            this.btnAllLset.Name = "btnAllLset";
            this.btnAllLset.Size = new System.Drawing.Size(256, 23);
            this.btnAllLset.TabIndex = 8;
            this.btnAllLset.Text = "모든 하중세트 사용";
            this.btnAllLset.UseVisualStyleBackColor = true;
            this.btnAllLset.Click += new System.EventHandler(btnAllLset_Click);
            // 
            // btnAllPrev
            // 
            this.btnAllPrev.Location = new System.Drawing.Point(8, 20);
            this.btnAllPrev.Name = "btnAllPrev";
            this.btnAllPrev.Size = new System.Drawing.Size(256, 23);
            this.btnAllPrev.TabIndex = 7;
            this.btnAllPrev.Text = "모든 대책공세트 사용";
            this.btnAllPrev.UseVisualStyleBackColor = true;
            this.btnAllPrev.Click += new System.EventHandler(btnAllPrev_Click);
            // 
            // lblActivated
            // 
            this.lblActivated.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblActivated.Location = new System.Drawing.Point(266, 50);
            this.lblActivated.Name = "lblActivated";
            this.lblActivated.Size = new System.Drawing.Size(256, 21);
            this.lblActivated.TabIndex = 5;
            this.lblActivated.Text = "해석에 사용할 데이터";
            this.lblActivated.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSetTree
            // 
            this.lblSetTree.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSetTree.Location = new System.Drawing.Point(8, 50);
            this.lblSetTree.Name = "lblSetTree";
            this.lblSetTree.Size = new System.Drawing.Size(256, 21);
            this.lblSetTree.TabIndex = 3;
            this.lblSetTree.Text = "입력된 모든 데이터";
            this.lblSetTree.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // trvActivated
            // 
            this.trvActivated.AllowDrop = true;
            this.trvActivated.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(255)))), ((int)(((byte)(234)))));
            treeNodeAdvStyleInfo1.EnsureDefaultOptionedChild = true;
            this.trvActivated.BaseStylePairs.AddRange(new Syncfusion.Windows.Forms.Tools.StyleNamePair[] {
            new Syncfusion.Windows.Forms.Tools.StyleNamePair("Standard", treeNodeAdvStyleInfo1)});
            this.trvActivated.FullRowSelect = true;
            // 
            // 
            // 
            this.trvActivated.HelpTextControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.trvActivated.HelpTextControl.Location = new System.Drawing.Point(0, 0);
            this.trvActivated.HelpTextControl.Name = "helpText";
            this.trvActivated.HelpTextControl.Size = new System.Drawing.Size(55, 14);
            this.trvActivated.HelpTextControl.TabIndex = 0;
            this.trvActivated.HelpTextControl.Text = "help text";
            this.trvActivated.HideSelection = false;
            this.trvActivated.Location = new System.Drawing.Point(266, 74);
            this.trvActivated.Name = "trvActivated";
            this.trvActivated.SelectionMode = Syncfusion.Windows.Forms.Tools.TreeSelectionMode.MultiSameParent;
            this.trvActivated.Size = new System.Drawing.Size(256, 310);
            this.trvActivated.TabIndex = 6;
            // 
            // 
            // 
            this.trvActivated.ToolTipControl.BackColor = System.Drawing.SystemColors.Info;
            this.trvActivated.ToolTipControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.trvActivated.ToolTipControl.Location = new System.Drawing.Point(0, 0);
            this.trvActivated.ToolTipControl.Name = "toolTip";
            this.trvActivated.ToolTipControl.Size = new System.Drawing.Size(45, 14);
            this.trvActivated.ToolTipControl.TabIndex = 1;
            this.trvActivated.ToolTipControl.Text = "toolTip";
            // 
            // trvSetTree
            // 
            this.trvSetTree.AllowDrop = true;
            this.trvSetTree.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(254)))), ((int)(((byte)(255)))));
            treeNodeAdvStyleInfo2.EnsureDefaultOptionedChild = true;
            this.trvSetTree.BaseStylePairs.AddRange(new Syncfusion.Windows.Forms.Tools.StyleNamePair[] {
            new Syncfusion.Windows.Forms.Tools.StyleNamePair("Standard", treeNodeAdvStyleInfo2)});
            this.trvSetTree.FullRowSelect = true;
            // 
            // 
            // 
            this.trvSetTree.HelpTextControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.trvSetTree.HelpTextControl.Location = new System.Drawing.Point(0, 0);
            this.trvSetTree.HelpTextControl.Name = "helpText";
            this.trvSetTree.HelpTextControl.Size = new System.Drawing.Size(55, 14);
            this.trvSetTree.HelpTextControl.TabIndex = 0;
            this.trvSetTree.HelpTextControl.Text = "help text";
            this.trvSetTree.HideSelection = false;
            this.trvSetTree.Location = new System.Drawing.Point(8, 74);
            this.trvSetTree.Name = "trvSetTree";
            this.trvSetTree.SelectionMode = Syncfusion.Windows.Forms.Tools.TreeSelectionMode.MultiSameParent;
            this.trvSetTree.Size = new System.Drawing.Size(256, 310);
            this.trvSetTree.TabIndex = 4;
            // 
            // 
            // 
            this.trvSetTree.ToolTipControl.BackColor = System.Drawing.SystemColors.Info;
            this.trvSetTree.ToolTipControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.trvSetTree.ToolTipControl.Location = new System.Drawing.Point(0, 0);
            this.trvSetTree.ToolTipControl.Name = "toolTip";
            this.trvSetTree.ToolTipControl.Size = new System.Drawing.Size(45, 14);
            this.trvSetTree.ToolTipControl.TabIndex = 1;
            this.trvSetTree.ToolTipControl.Text = "toolTip";
            // 
            // btnAnalCtrl
            // 
            this.btnAnalCtrl.Image = global::CymeVio.Properties.Resources.Geometry_16;
            this.btnAnalCtrl.Location = new System.Drawing.Point(520, 39);
            this.btnAnalCtrl.Name = "btnAnalCtrl";
            this.btnAnalCtrl.Size = new System.Drawing.Size(25, 23);
            this.btnAnalCtrl.TabIndex = 6;
            this.btnAnalCtrl.UseVisualStyleBackColor = true;
            this.btnAnalCtrl.Click += new System.EventHandler(btnAnalCtrl_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(312, 467);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(btnOK_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(392, 467);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(473, 467);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 9;
            this.btnApply.Text = "적용";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(btnApply_Click);
            // 
            // SoliAnalysisCase
            // 
            this.AcceptButton = this.btnApply;
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(560, 502);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnAnalCtrl);
            this.Controls.Add(this.grpAnalModel);
            this.Controls.Add(this.lblAnalCtrl);
            this.Controls.Add(this.lblAnalCase);
            this.Controls.Add(this.cmbAnalCase);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Name = "SoliAnalysisCase";
            this.Text = "해석케이스의 추가/수정";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.grpAnalModel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trvActivated)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trvSetTree)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Propperty
        /// <summary>
        /// Key of the case being edited, where 0 means a new case. It must be set before the form
        /// is shown, because InitCtrls and Data2Dlg read it during Load.
        /// </summary>
        public uint CurKey { get { return _nCurKey; } set { _nCurKey = value; } }
        /// <summary>
        /// Data2Dlg calls Initialize on this record before it loads anything, so whatever a caller
        /// assigns here before showing the form is cleared at Load.
        /// </summary>
        public gdbAdapter.T_ACAS_CS AcasData { get { return _acasData; } set { _acasData = value; } }
        #endregion

        private uint _nCurKey;
        /// <summary>
        /// While this is true, cmbAnalCase_SelectedIndexChanged returns at once. It is set around
        /// each selection change the code makes itself.
        /// </summary>
        private bool _IsInitCombo;
        /// <summary>
        /// Base control record whose nActlType follows the selected analysis type; AddAcas and
        /// ModifyAcas save it together with the type-specific object.
        /// </summary>
        private T_ACTL_BASE_CS _baseActl1;
        /// <summary>
        /// Kept in step with the first subtype that Convert2ActlTypeByAcasType returns, and reset
        /// to defaults when that subtype changes.
        /// </summary>
        private T_ACTL_BASE_CS _baseActl2;
        private T_ACTL_BASE_CS _baseActl3;
        /// <summary>
        /// SLFK control data; it is created on demand by CreateActlData or btnAnalCtrl_Click and
        /// stays null until one of them runs for that type.
        /// </summary>
        private T_ACTL_SLFK_CS _slfkActlD;
        /// <summary>
        /// SLFD control data, created on demand in the same way as the SLFK object.
        /// </summary>
        private T_ACTL_SLFD_CS _slfdActlD;
        /// <summary>
        /// Set once by SetCurModule in the constructor. It chooses the label texts, enables or
        /// disables the two use-all buttons, and decides whether Dlg2Data collects boundary sets.
        /// </summary>
        private D_PGM_MODULE_TYPE _curModuleType;
        /// <summary>
        /// True means the control data in memory is kept as it is when saved; false makes Dlg2Data
        /// reset it to defaults for the type. It starts false for a new case.
        /// </summary>
        private bool _bSaveActl;
        private uint _subModuleType;

        private gdbAdapter.T_ACAS_CS _acasData = new gdbAdapter.T_ACAS_CS();
        /// <summary>
        /// Holds the nodes being dragged between the two trees; it is set in ItemDrag and read by
        /// DragOver and DragDrop.
        /// </summary>
        private TreeNodeAdv[] _aTreeNode = new TreeNodeAdv[0];
        /// <summary>
        /// Scratch records shared by GetDataName, CheckAnalType_Prev, CheckAnalType_Lset and
        /// ActiveSetNode. Each read overwrites them, so their contents hold only until the next
        /// read.
        /// </summary>
        private T_PREV_CS _prevD = new T_PREV_CS();
        private T_LSET_CS _lsetD = new T_LSET_CS();
        private T_BSET_CS _bsetD = new T_BSET_CS();

        /// <summary>
        /// SetCurModule must run before ApplyLanguage, because ApplyLanguage picks texts by
        /// _curModuleType. The case itself is read later, on Load.
        /// </summary>
        public SoliAnalysisCase()
        {
            InitializeComponent();
            SetCurModule();
            ApplyLanguage();
        }

        /// <summary>
        /// When there is no connection or the module query fails, the two fields keep their current
        /// values, which are the type defaults when the constructor calls this.
        /// </summary>
        private void SetCurModule()
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB()) return;

            uint nCurModule = 0;
            uint nSubModule = 0;
            if (!docPoint.mainAdapter.GetCurProjModule(ref nCurModule, ref nSubModule)) return;
            _curModuleType = (D_PGM_MODULE_TYPE)nCurModule;
            _subModuleType = nSubModule;
        }

        /// <summary>
        /// The texts shared by all modules are set first. The five texts that differ come from the
        /// IDS_CMD_ keys for _MPG_MGT2D and from the design keys for every other module.
        /// </summary>
        protected override void ApplyLanguage()
        {
            lblName.Text = TM._LS("IDS_NAME");
            lblSetTree.Text = TM._LS("IDS_CMD_ANALCASEDETAIL_SET_TREE");
            btnOK.Text = TM._LS("IDS_OK");
            btnClose.Text = TM._LS("IDS_CLOSE");
            btnApply.Text = TM._LS("IDS_APPLY");
            btnAllPrev.Text = TM._LS("IDS_CMD_ANALCASEDETAIL_ALL_PREV_SET");
            btnAllLset.Text = TM._LS("IDS_CMD_ANALCASEDETAIL_ALL_LOAD_SET");

            if (_curModuleType == D_PGM_MODULE_TYPE._MPG_MGT2D)
            {
                lblActivated.Text = TM._LS("IDS_CMD_ANALCASEDETAIL_ACTIVATED");
                grpAnalModel.Text = TM._LS("IDS_CMD_ANALCASEDETAIL_ANAL_MODEL");
                lblAnalCase.Text = TM._LS("IDS_CMD_ANAL_METHOD");
                lblAnalCtrl.Text = TM._LS("IDS_CMD_ANALCASEDETAIL_ANAL_CTRL");
                Text = TM._LS("IDS_CMD_ANALCASE_CASE_DEFINE");
            }
            else
            {
                lblActivated.Text = TM._LS("IDS_ACAS_DGN_USE_DATA");
                grpAnalModel.Text = TM._LS("IDS_ACAS_DGN_MODEL_DEFINE");
                lblAnalCase.Text = TM._LS("IDS_SOLI_PREVENTION_TYPE");
                lblAnalCtrl.Text = TM._LS("IDS_ACTL_DGN_DATA");
                Text = TM._LS("IDS_ACAS_DGN_DEFINE");
            }
        }

        /// <summary>
        /// Attaches the event handlers and adds images, so it must run once per form instance;
        /// OnLoadForm is its caller. A second call would attach every drag handler twice and add
        /// three more images to each list.
        /// </summary>
        public override void InitCtrls()
        {
            // Apply is enabled only when a new case is being added (CurKey 0). Editing an existing
            // case goes through OK only.
            btnApply.Enabled = CurKey == 0 ? true : false;

            // The "use all" buttons work only in the _MPG_MGT2D module.
            bool bEnabled = _curModuleType != D_PGM_MODULE_TYPE._MPG_MGT2D ? false : true;
            btnAllLset.Enabled = bEnabled;
            btnAllPrev.Enabled = bEnabled;

            // Setting
            trvSetTree.ItemDrag += SetTree_ItemDrag;
            trvSetTree.QueryContinueDrag += SetTree_QueryContinueDrag;
            trvSetTree.DragOver += SetTree_DragOver;
            trvSetTree.DragDrop += SetTree_DragDrop;
            trvSetTree.EnsureVisibleSelectedNode = false;

            // Activated
            trvActivated.ItemDrag += Active_ItemDrag;
            trvActivated.QueryContinueDrag += Active_QueryContinueDrag;
            trvActivated.DragOver += Active_DragOver;
            trvActivated.DragDrop += Active_DragDrop;
            trvActivated.EnsureVisibleSelectedNode = false;

            // Both calls must come before Data2Dlg: the trees refer to images by STreeIcon index,
            // and Data2Dlg selects a combo item by key, which needs the list to be filled.
            InitTreeImagelist();
            InitializeCaseCmb();
        }

        /// <summary>
        /// Loads the stored case when CurKey is not zero. Otherwise it shows a fresh initialized
        /// case. _IsInitCombo keeps the combo change handler from rebuilding the tree before the
        /// data is ready.
        /// </summary>
        public override void Data2Dlg()
        {
            AcasData.Initialize();
            // After these lines all three base objects exist, so GetActlBase below has targets to
            // fill and CreateActlData's null checks for the first two do nothing.
            if (_baseActl1 == null) _baseActl1 = new T_ACTL_BASE_CS();
            if (_baseActl2 == null) _baseActl2 = new T_ACTL_BASE_CS();
            if (_baseActl3 == null) _baseActl3 = new T_ACTL_BASE_CS();

            if (CurKey != 0)
            {
                DBAdapter docPoint = DBAdapter.GetDocPoint();
                // With no connection the dialog is left with the designer's empty name box and the
                // empty trees, and _bSaveActl stays false.
                if (!docPoint.isConnectDB()) return;

                // GetAcas fills AcasData, including the active key lists that InitializeTree shows
                // in the activated tree further down.
                docPoint.stagAdapter.GetAcas(CurKey, AcasData);
                docPoint.stagAdapter.GetActlBase(CurKey, _baseActl1, _baseActl2, _baseActl3);

                // This suppresses cmbAnalCase_SelectedIndexChanged. Without it the tree would be
                // rebuilt and GetDefaultActl would overwrite the control data that was just
                // loaded.
                _IsInitCombo = true;
                cmbAnalCase.SetCurrentSelByKey((uint)AcasData.nAnalysisType);
                _IsInitCombo = false;

                // CreateActlData allocates the type-specific object only if it is still null,
                // which gives the matching Get call below a target. For any other control type no
                // type-specific data is read.
                CreateActlData(_baseActl1.nActlType);
                switch ((D_ACTL_TYPE)_baseActl1.nActlType)
                {
                    case D_ACTL_TYPE.ACTL_SLFK: docPoint.stagAdapter.GetActlSlfk(CurKey, _slfkActlD); break;
                    case D_ACTL_TYPE.ACTL_SLFD: docPoint.stagAdapter.GetActlSlfd(CurKey, _slfdActlD); break;
                }
                // Control data read from the database counts as saved, so Dlg2Data keeps it unless
                // a set change clears this flag later.
                _bSaveActl = true;
            }
            else
            {
                _IsInitCombo = true;
                cmbAnalCase.SetCurrentSelByKey((uint)AcasData.nAnalysisType);
                _IsInitCombo = false;
            }

            txtName.Text = AcasData.strName;

            // InitializeTree reads both the combo selection and AcasData's active lists, so it
            // must follow the selection and the load above.
            InitializeTree();
            UpdateCheckState((uint)AcasData.nAnalysisType);
        }

        /// <summary>
        /// Collects the dialog state into AcasData and validates it. When bTransaction is true it
        /// also adds the case (CurKey 0) or modifies it. It returns false on validation failure, on
        /// an unknown control type, or when there is no DB connection.
        /// </summary>
        public bool Dlg2Data(bool bTransaction)
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB()) return false;

            // Each call starts from an initialized record and refills it from the controls, so the
            // case loaded in Data2Dlg is not merged with what the dialog shows now.
            AcasData.Initialize();

            AcasData.strName = txtName.Text;
            // The combo item's key is the analysis type number that InitializeCaseCmb stored, so
            // this gives back the numeric type.
            AcasData.nAnalysisType = (int)cmbAnalCase.GetCurSelKey();

            uint nActlType = 0;
            uint nActlSubType1 = 0;
            uint nActlSubType2 = 0;
            // The analysis type must map to a control type; every later step depends on nActlType.
            if (!docPoint.stagAdapter.Convert2ActlTypeByAcasType(AcasData.nAnalysisType, ref nActlType, ref nActlSubType1, ref nActlSubType2))
            {
                ShowMsgBox(TM._LS("IDS_CMD_ANALCASEDETAIL_ERR_CASE_TYPE"));
                return false;
            }

            // Only the children of each activated root are collected, in tree order. Roots carry
            // key 0, which is how FindNode2(type, 0) finds them, and they are never added as keys.
            MTreeNode node = trvActivated.FindNode2((uint)MTreeSACItemType._AC_PREV_ROOT, 0);
            if (node != null)
            {
                foreach (MTreeNode child in node.Nodes)
                    AcasData.aActivePrevK.Add(child.NKey);
            }

            node = trvActivated.FindNode2((uint)MTreeSACItemType._AC_LOAD_ROOT, 0);
            if (node != null)
            {
                foreach (MTreeNode child in node.Nodes)
                    AcasData.aActiveLsetK.Add(child.NKey);
            }

            // Boundary sets are collected only in the _MPG_MGT2D module; in other modules
            // aActiveBsetK stays empty after Initialize.
            if (_curModuleType == D_PGM_MODULE_TYPE._MPG_MGT2D)
            {
                node = trvActivated.FindNode2((uint)MTreeSACItemType._AC_BNDR_ROOT, 0);
                if (node != null)
                {
                    foreach (MTreeNode child in node.Nodes)
                        AcasData.aActiveBsetK.Add(child.NKey);
                }
            }

            // The control type is written into _baseActl1 before the checks, and CreateActlData
            // below uses it.
            _baseActl1.nActlType = nActlType;
            // For the SLFK control type (22) exactly one boundary set must be active, and it must
            // resolve to at least one SBND. With exactly one SBND, the active prevention sets must
            // also fit that SBND.
            if (nActlType == (uint)D_ACTL_TYPE._SLFK)
            {
                if (AcasData.aActiveBsetK.Count < 1)
                {
                    ShowMsgBox(TM._LS("IDS_CMD_ERR_SELECT_BNDR_SBND"));
                    return false;
                }

                if (AcasData.aActiveBsetK.Count > 1)
                {
                    ShowMsgBox(TM._LS("IDS_SOLI_ANAL_SBND_CNT_ERR"));
                    return false;
                }

                // Worked case: one active boundary set that yields SBNDs {s} passes both count
                // checks and must then satisfy CheckPrevInSbnd for s.
                List<uint> aSbndK = new List<uint>();
                docPoint.bndrAdapter.GetKeyByBsetSbnd(AcasData.aActiveBsetK[0], aSbndK);
                if (aSbndK.Count == 0)
                {
                    ShowMsgBox(TM._LS("IDS_CMD_ERR_SELECT_BNDR_SBND"));
                    return false;
                }
                else if (aSbndK.Count == 1)
                {
                    if (!docPoint.bndrAdapter.CheckPrevInSbnd(aSbndK[0], AcasData.aActivePrevK))
                    {
                        ShowMsgBox(TM._LS("IDS_SOLI_ACAS_PREV_SBND_ERR"));
                        return false;
                    }
                }

                // This runs for every SLFK case that gets this far, whatever the SBND count. With
                // two or more SBNDs it is the only check on the prevention sets.
                if (!docPoint.bndrAdapter.CheckPrevs(AcasData.aActivePrevK))
                {
                    ShowMsgBox(TM._LS("IDS_SOLI_ACAS_PREV_ERR"));
                    return false;
                }
            }

            // Makes sure the type-specific object exists before it is initialized below or passed
            // to AddAcas or ModifyAcas.
            CreateActlData(_baseActl1.nActlType);
            // When the set selection changed after the control data was loaded or edited, the
            // control data is reset to defaults for the new type.
            if (!_bSaveActl)
            {
                _baseActl1.Initialize();
                _baseActl1.nActlType = nActlType;

                switch ((D_ACTL_TYPE)nActlType)
                {
                    case D_ACTL_TYPE.ACTL_SLFK: _slfkActlD.Initialize(); break;
                    case D_ACTL_TYPE.ACTL_SLFD: _slfdActlD.Initialize(); break;
                }
            }

            // With bTransaction false the data is only validated and gathered. btnAnalCtrl_Click
            // uses this to fill AcasData before it opens the control dialog.
            if (!bTransaction) return true;

            // With CurKey 0 the case is added; otherwise the record with key CurKey is modified.
            // The adapter's result is returned, so btnOK_Click closes only when the save
            // succeeded.
            if (CurKey == 0)
            {
                switch ((D_ACTL_TYPE)nActlType)
                {
                    case D_ACTL_TYPE.ACTL_SLFK: return docPoint.stagAdapter.AddAcas(AcasData, _baseActl1, _slfkActlD);
                    case D_ACTL_TYPE.ACTL_SLFD: return docPoint.stagAdapter.AddAcas(AcasData, _baseActl1, _slfdActlD);
                }
            }
            else
            {
                switch ((D_ACTL_TYPE)nActlType)
                {
                    case D_ACTL_TYPE.ACTL_SLFK: return docPoint.stagAdapter.ModifyAcas(CurKey, AcasData, _baseActl1, _slfkActlD);
                    case D_ACTL_TYPE.ACTL_SLFD: return docPoint.stagAdapter.ModifyAcas(CurKey, AcasData, _baseActl1, _slfdActlD);
                }
            }
            // This is reached for control types other than ACTL_SLFK and ACTL_SLFD, and in that
            // case nothing is saved.
            return false;
        }

        private void InitializeCaseCmb()
        {
            // The flag stays true until the list is filled and index 0 is selected, so the
            // selection handler does not fire for every added item. The early return on no
            // connection leaves it true.
            _IsInitCombo = true;
            cmbAnalCase.ResetItem();

            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB()) return;

            int[] aAnalType = null;
            // Each returned type is listed under its display name from GetAcasType and keeps its
            // number as the item key.
            docPoint.stagAdapter.GetAnalTypeListByModule(out aAnalType);

            foreach (int nAnalType in aAnalType)
                cmbAnalCase.AddItem((uint)nAnalType, CStagAdapter.GetAcasType(nAnalType));
            // Index 0 is selected while the flag is still set, so no tree is built here. Data2Dlg
            // then selects the case's stored type by key.
            cmbAnalCase.SelectedIndex = 0;

            _IsInitCombo = false;
        }

        /// <summary>
        /// Both trees get the same three images, so a given STreeIcon index shows the same picture
        /// in either tree.
        /// </summary>
        private void InitTreeImagelist()
        {
            //Setting Tree
            if (trvSetTree.LeftImageList == null)
                trvSetTree.LeftImageList = new ImageList();

            // The images are added in STreeIcon order, so index 0 is _Prev, 1 is _Load and 2 is
            // _Bndr.
            trvSetTree.LeftImageList.Images.Add(global::CymeVio.Properties.Resources.layer_16);		//_Prev 
            trvSetTree.LeftImageList.Images.Add(global::CymeVio.Properties.Resources.NodalLoad_16);	//_Load
            trvSetTree.LeftImageList.Images.Add(global::CymeVio.Properties.Resources.Support_16);		//_Bndr

            //Activated Tree
            if (trvActivated.LeftImageList == null)
                trvActivated.LeftImageList = new ImageList();

            trvActivated.LeftImageList.Images.Add(global::CymeVio.Properties.Resources.layer_16);		//_Prev 
            trvActivated.LeftImageList.Images.Add(global::CymeVio.Properties.Resources.NodalLoad_16);	//_Load
            trvActivated.LeftImageList.Images.Add(global::CymeVio.Properties.Resources.Support_16);		//_Bndr
        }

        /// <summary>
        /// Filters aKeys in place to the prevention or load sets that fit analType. THCL_STRESS and
        /// boundary types leave the array unchanged, and an empty result resizes it to length 0.
        /// </summary>
        private void GetKeyByType(D_ANAL_TYPE analType, MTreeSACItemType dataType, ref uint[] aKeys)
        {
            // THCL_STRESS keeps every key, which agrees with the Check methods: both accept every
            // set for that type.
            if (analType == D_ANAL_TYPE.THCL_STRESS) return;
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB()) return;

            List<uint> aChkKey = new List<uint>();
            // Prevention keys are tested by prevention type and load keys by the type of their
            // first SLOD, which takes one or more record reads per key.
            if (dataType == MTreeSACItemType._ST_PREV_ROOT || dataType == MTreeSACItemType._AC_PREV_ROOT)
            {
                foreach (uint nKey in aKeys)
                {
                    if (CheckAnalType_Prev(analType, nKey))
                        aChkKey.Add(nKey);
                }
            }
            else if (dataType == MTreeSACItemType._ST_LOAD_ROOT || dataType == MTreeSACItemType._AC_LOAD_ROOT)
            {
                foreach (uint nKey in aKeys)
                {
                    if (CheckAnalType_Lset(analType, nKey))
                        aChkKey.Add(nKey);
                }
            }
            else if (dataType == MTreeSACItemType._ST_BNDR_ROOT || dataType == MTreeSACItemType._ST_BNDR)
            {
                // 경계조건은 제어하지 않는다.
                return;
            }

            // Example: for keys {4, 7, 9} where only 7 fits, aKeys ends up as {7}. Array.Resize
            // creates a new array and stores it in the ref, so the caller's variable now points to
            // the filtered copy.
            int nCount = aChkKey.Count;
            Array.Resize(ref aKeys, nCount);
            for (int i = 0; i < nCount; i++)
                aKeys[i] = aChkKey[i];
            aChkKey.Clear();
        }

        /// <summary>
        /// Rebuilds both trees for the selected analysis type. Active prevention and load keys that
        /// no longer fit that type are dropped from the display. Boundary roots appear only for
        /// THCL_STRESS.
        /// </summary>
        private void InitializeTree()
        {
            // Both trees are rebuilt from the database and AcasData, not from their current nodes.
            // Any activation the user made since the last load or save is therefore dropped.
            trvSetTree.DeleteAll();
            trvActivated.DeleteAll();

            D_ANAL_TYPE analType = (D_ANAL_TYPE)cmbAnalCase.GetCurSelKey();

            DBAdapter docPoint = DBAdapter.GetDocPoint();
            // The connection check comes after the deletes, so with no connection both trees are
            // left empty.
            if (!docPoint.isConnectDB()) return;

            MTreeNode RootNode = null;
            uint[] aKey;

            // The set tree lists every set of each kind that fits the type, whether or not it is
            // active.
            GetKeyList(MTreeSACItemType._ST_PREV_ROOT, 0, out aKey);
            GetKeyByType(analType, MTreeSACItemType._ST_PREV_ROOT, ref aKey);
            MakeNodes(ref trvSetTree, ref RootNode, aKey, 0, MTreeSACItemType._ST_PREV_ROOT, TM._LS("IDS_SOLI_PREVENTION_NAME"), (int)STreeIcon._Prev);

            GetKeyList(MTreeSACItemType._ST_LOAD_ROOT, 0, out aKey);
            GetKeyByType(analType, MTreeSACItemType._ST_LOAD_ROOT, ref aKey);
            MakeNodes(ref trvSetTree, ref RootNode, aKey, 0, MTreeSACItemType._ST_LOAD_ROOT, TM._LS("IDS_LOAD_SET"), (int)STreeIcon._Load);

            if (analType == D_ANAL_TYPE.THCL_STRESS)
            {
                GetKeyList(MTreeSACItemType._ST_BNDR_ROOT, 0, out aKey);
                MakeNodes(ref trvSetTree, ref RootNode, aKey, 0, MTreeSACItemType._ST_BNDR_ROOT, TM._LS("IDS_BOUNDARY_SET"), (int)STreeIcon._Bndr);
            }

            MTreeNode RootNode2 = null;
            // Active keys go through the same filter. A stored key that no longer fits is hidden,
            // and because Dlg2Data reads from the tree, it is also left out of the next save.
            uint[] aActiveKey = AcasData.aActivePrevK.ToArray();
            GetKeyByType(analType, MTreeSACItemType._AC_PREV_ROOT, ref aActiveKey);
            MakeNodes(ref trvActivated, ref RootNode2, aActiveKey, 0, MTreeSACItemType._AC_PREV_ROOT, TM._LS("IDS_SOLI_PREVENTION_NAME"), (int)STreeIcon._Prev);

            uint[] aActiveLSKey = AcasData.aActiveLsetK.ToArray();
            GetKeyByType(analType, MTreeSACItemType._AC_LOAD_ROOT, ref aActiveLSKey);
            MakeNodes(ref trvActivated, ref RootNode2, aActiveLSKey, 0, MTreeSACItemType._AC_LOAD_ROOT, TM._LS("IDS_LOAD_SET"), (int)STreeIcon._Load);

            if (analType == D_ANAL_TYPE.THCL_STRESS)
            {
                // Boundary keys are shown without filtering. For other types this root is absent,
                // so Dlg2Data finds no _AC_BNDR_ROOT and saves no boundary sets.
                MakeNodes(ref trvActivated, ref RootNode2, AcasData.aActiveBsetK.ToArray(), 0, MTreeSACItemType._AC_BNDR_ROOT, TM._LS("IDS_BOUNDARY_SET"), (int)STreeIcon._Bndr);
            }
        }


        /// <summary>
        /// Overload that uses the same image for the root and for its children.
        /// </summary>
        private void MakeNodes(ref MTreeView thisTree, ref MTreeNode RootNode, uint[] aKeys, int nThlcAnalType, MTreeSACItemType nRootType, string strRootName, int nIconIdx)
        {
            MakeNodes(ref thisTree, ref RootNode, aKeys, nThlcAnalType, nRootType, strRootName, nIconIdx, nIconIdx);
        }
        /// <summary>
        /// Creates a new root on each call and hands it back through RootNode. Callers reuse one
        /// variable for several roots, so after the calls it holds only the last root.
        /// </summary>
        private void MakeNodes(ref MTreeView thisTree, ref MTreeNode RootNode, uint[] aKeys, int nThlcAnalType, MTreeSACItemType nRootType, string strRootName, int nIconIdx, int nChildIdx)
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB()) return;

            MTreeNode ChildNode = null;

            // Roots are created with the first flag true and children with false. The root gets
            // key 0, and FindNode2(type, 0) depends on that to find it later.
            RootNode = thisTree.GetDefaultNode(strRootName, true, false, nIconIdx);
            RootNode.SetInfo((uint)nRootType, 0);

            // Child nodes take the type one past their root, for example _AC_LOAD_ROOT (9) gives
            // children _AC_LOAD (10); the enum order must keep each leaf type directly after its
            // root.
            uint nType = (uint)nRootType + 1;
            foreach (uint nKey in aKeys)
            {
                string strName = string.Empty;
                // Keys whose record cannot be read are skipped, so a deleted set does not show up
                // as a node.
                if (GetDataName(nRootType, nKey, ref strName))
                {
                    ChildNode = thisTree.GetDefaultNode(strName, false, false, nChildIdx);
                    ChildNode.SetInfo(nType, nKey);
                    RootNode.Nodes.Add(ChildNode);
                }
            }

            // The root is added even when it has no children, so every root kind that is shown can
            // still receive drops and AddNode can find it.
            thisTree.Nodes.Add(RootNode);
        }
        /// <summary>
        /// Fills strDataName from the prevention, load or boundary record. Both root and leaf types
        /// are accepted, and it returns false when the record is missing.
        /// </summary>
        private bool GetDataName(MTreeSACItemType dataType, uint nKey, ref string strDataName)
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB()) return false;

            switch (dataType)
            {
                case MTreeSACItemType._ST_PREV_ROOT:
                case MTreeSACItemType._ST_PREV:
                case MTreeSACItemType._AC_PREV_ROOT:
                case MTreeSACItemType._AC_PREV:
                    {
                        // The read overwrites the shared _prevD; the name is copied out right
                        // away.
                        if (!docPoint.attrAdapter.GetPrev(nKey, _prevD)) return false;
                        strDataName = _prevD.strPrevSet;
                    }
                    break;

                case MTreeSACItemType._ST_LOAD_ROOT:
                case MTreeSACItemType._ST_LOAD:
                case MTreeSACItemType._AC_LOAD_ROOT:
                case MTreeSACItemType._AC_LOAD:
                    {
                        if (!docPoint.loadAdapter.GetLset(nKey, _lsetD)) return false;
                        strDataName = _lsetD.strName;
                    }
                    break;

                case MTreeSACItemType._ST_BNDR_ROOT:
                case MTreeSACItemType._ST_BNDR:
                case MTreeSACItemType._AC_BNDR_ROOT:
                case MTreeSACItemType._AC_BNDR:
                    {
                        if (!docPoint.bndrAdapter.GetBset(nKey, _bsetD)) return false;
                        strDataName = _bsetD.strName;
                    }
                    break;

                // Any other value returns false, and MakeNodes then skips that key.
                default: return false;
            }
            return true;
        }
        /// <summary>
        /// Returns the adapter's key count and always assigns aKeys: it is an empty array when
        /// there is no connection or the type is unknown. Root and leaf types of one kind give the
        /// same list; for example _ST_LOAD and _AC_LOAD_ROOT both return every load set key.
        /// </summary>
        private int GetKeyList(MTreeSACItemType dataType, int nThlcAnalType, out uint[] aKeys)
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB())
            {
                aKeys = new uint[0];
                return aKeys.Count();
            }

            switch (dataType)
            {
                case MTreeSACItemType._ST_PREV_ROOT:
                case MTreeSACItemType._ST_PREV:
                case MTreeSACItemType._AC_PREV_ROOT:
                case MTreeSACItemType._AC_PREV:
                    return docPoint.attrAdapter.GetPrevKeyList(out aKeys);

                case MTreeSACItemType._ST_LOAD_ROOT:
                case MTreeSACItemType._ST_LOAD:
                case MTreeSACItemType._AC_LOAD_ROOT:
                case MTreeSACItemType._AC_LOAD:
                    return docPoint.loadAdapter.GetLsetKeyList(out aKeys);

                case MTreeSACItemType._ST_BNDR_ROOT:
                case MTreeSACItemType._ST_BNDR:
                case MTreeSACItemType._AC_BNDR_ROOT:
                case MTreeSACItemType._AC_BNDR:
                    return docPoint.bndrAdapter.GetBsetKeyList(out aKeys);

                default:
                    aKeys = new uint[0];
                    return aKeys.Count();
            }
        }
        /// <summary>
        /// Creates any control objects that are still null, using defaults for nActlType. Objects
        /// that already exist are left untouched.
        /// </summary>
        private bool CreateActlData(uint nActlType)
        {
            if (_baseActl1 == null)
            {
                _baseActl1 = new T_ACTL_BASE_CS();
                _baseActl1.GetDefault(nActlType);
            }

            if (_baseActl2 == null)
            {
                _baseActl2 = new T_ACTL_BASE_CS();
                _baseActl2.GetDefault(nActlType);
            }

            // Only the object for the requested type is created. The object for the other type may
            // stay null; the switches elsewhere touch it only for its own type.
            switch ((D_ACTL_TYPE)nActlType)
            {
                case D_ACTL_TYPE.ACTL_SLFK: if (_slfkActlD == null) _slfkActlD = new T_ACTL_SLFK_CS(); break;
                case D_ACTL_TYPE.ACTL_SLFD: if (_slfdActlD == null) _slfdActlD = new T_ACTL_SLFD_CS(); break;
            }

            return true;
        }

        private void UpdateTreeState(uint nAnalysisType)
        {
        }

        private void UpdateCheckState(uint nAnalysisType)
        {
        }

        /// <summary>
        /// Copies the dragged node's text and key into a new node under the root of type pType, and
        /// the source node stays in the set tree. Nothing is added when that root is absent, as
        /// with boundary roots for types other than THCL_STRESS.
        /// </summary>
        private void AddNode(MTreeNode AddNode, MTreeView tree, MTreeSACItemType pType, MTreeSACItemType AddType, STreeIcon AddIconType)
        {
            MTreeNode pTypeNode = tree.FindNode2((uint)pType, 0);
            if (pTypeNode == null) return;

            // A set that is already active is not added again, so the activated tree never holds
            // duplicate keys under one root.
            for (int i = 0; i < pTypeNode.Nodes.Count; i++)
            {
                if (((MTreeNode)pTypeNode.Nodes[i]).NKey == AddNode.NKey) return;
            }

            int nIconIdx = (int)AddIconType;
            MTreeNode Node = tree.GetDefaultNode(AddNode.Text, false, false, nIconIdx);
            Node.SetInfo((uint)AddType, AddNode.NKey);
            pTypeNode.Nodes.Add(Node);
        }
        /// <summary>
        /// Prevention sets fit an analysis type by iPrevType: THCL_CL needs _PREV, THCL_IPF needs
        /// _CANAL, THCL_PUMPING needs _PUMP_WELL, and every other type accepts all sets. As a side
        /// effect _prevD holds the record read last, and ActiveSetNode uses that for the node name.
        /// </summary>
        private bool CheckAnalType_Prev(D_ANAL_TYPE analType, uint key)
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB()) return false;

            // A key whose record cannot be read never fits, whatever the type.
            if (!docPoint.attrAdapter.GetPrev(key, _prevD)) return false;

            if (analType == D_ANAL_TYPE.THCL_STRESS) return true;
            // Example: a set whose iPrevType is _CANAL fits THCL_IPF and THCL_STRESS, fails
            // THCL_CL and THCL_PUMPING, and fits any type not tested here.
            if (analType == D_ANAL_TYPE.THCL_CL && _prevD.iPrevType != (int)D_PREV_TYPE._PREV) return false;
            if (analType == D_ANAL_TYPE.THCL_IPF && _prevD.iPrevType != (int)D_PREV_TYPE._CANAL) return false;
            if (analType == D_ANAL_TYPE.THCL_PUMPING && _prevD.iPrevType != (int)D_PREV_TYPE._PUMP_WELL) return false;

            return true;
        }
        /// <summary>
        /// A load set is judged only by the type of its first SLOD; a set with no SLOD fails unless
        /// the type is THCL_STRESS. As a side effect _lsetD holds the set read last.
        /// </summary>
        private bool CheckAnalType_Lset(D_ANAL_TYPE analType, uint key)
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB()) return false;

            if (!docPoint.loadAdapter.GetLset(key, _lsetD)) return false;
            if (analType == D_ANAL_TYPE.THCL_STRESS) return true;

            List<uint> aSLODK = new List<uint>();
            // Example: if the SLODs come back as [_SLCS, _SLAD], the set fits THCL_IPF but not
            // THCL_CL, because only the first entry is examined.
            docPoint.loadAdapter.GetKeyByLsetSlod(key, aSLODK);
            if (aSLODK.Count == 0) return false;

            T_SLOD_CS slod = new T_SLOD_CS();
            if (!docPoint.loadAdapter.GetSlod(aSLODK[0], slod)) return false;
            if (analType == D_ANAL_TYPE.THCL_CL && slod.nType != (int)D_SLOD_TYPE._SLAD) return false;
            if (analType == D_ANAL_TYPE.THCL_IPF && slod.nType != (int)D_SLOD_TYPE._SLCS) return false;
            if (analType == D_ANAL_TYPE.THCL_PUMPING && slod.nType != (int)D_SLOD_TYPE._SLPW) return false;
            return true;
        }

        /// <summary>
        /// nSetType 0, 1 and 2 stand for prevention, load and boundary. The matching active root is
        /// replaced with every fitting set. For load the list is cleared even when no sets exist;
        /// the other two return first.
        /// </summary>
        private void ActiveSetNode(int nSetType)
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB()) return;

            D_ANAL_TYPE analType = (D_ANAL_TYPE)cmbAnalCase.GetCurSelKey();
            if (nSetType == 0)
            {
                uint[] aKeys;
                int nCount = docPoint.attrAdapter.GetPrevKeyList(out aKeys);
                if (nCount < 1) return;

                MTreeNode node = trvActivated.FindNode2((uint)MTreeSACItemType._AC_PREV_ROOT, 0);
                if (node == null) return;

                MTreeNode chkNode = null;
                // The root's children are replaced as a whole, so sets picked one by one earlier
                // are not doubled, and any that no longer fit disappear. Each node is named from
                // _prevD, which CheckAnalType_Prev has just filled for the same key.
                node.Nodes.Clear();
                foreach (uint nKey in aKeys)
                {
                    if (CheckAnalType_Prev(analType, nKey))
                    {
                        chkNode = trvActivated.GetDefaultNode(_prevD.strPrevSet, false, false, (int)STreeIcon._Prev);
                        chkNode.SetInfo((uint)MTreeSACItemType._AC_PREV, nKey);
                        node.Nodes.Add(chkNode);
                    }
                }
            }
            else if (nSetType == 1)
            {
                uint[] aKeys;
                MTreeNode chkNode = null;
                MTreeNode node = trvActivated.FindNode2((uint)MTreeSACItemType._AC_LOAD_ROOT, 0);
                if (node == null) return;

                node.Nodes.Clear();

                int nCount = docPoint.loadAdapter.GetLsetKeyList(out aKeys);
                if (nCount < 1) return;

                foreach (uint nKey in aKeys)
                {
                    if (CheckAnalType_Lset(analType, nKey))
                    {
                        // _lsetD was filled by CheckAnalType_Lset for this key, so it holds this
                        // set's name.
                        chkNode = trvActivated.GetDefaultNode(_lsetD.strName, false, false, (int)STreeIcon._Load);
                        chkNode.SetInfo((uint)MTreeSACItemType._AC_LOAD, nKey);
                        node.Nodes.Add(chkNode);
                    }
                }
            }
            else if (nSetType == 2)
            {
                uint[] aKeys;
                int nCount = docPoint.bndrAdapter.GetBsetKeyList(out aKeys);
                if (nCount < 1) return;

                MTreeNode node = trvActivated.FindNode2((uint)MTreeSACItemType._AC_BNDR_ROOT, 0);
                if (node == null) return;

                MTreeNode chkNode = null;
                node.Nodes.Clear();
                // Boundary sets are not filtered by analysis type: every set whose record can be
                // read is activated.
                foreach (uint nKey in aKeys)
                {
                    if (docPoint.bndrAdapter.GetBset(nKey, _bsetD))
                    {
                        chkNode = trvActivated.GetDefaultNode(_bsetD.strName, false, false, (int)STreeIcon._Bndr);
                        chkNode.SetInfo((uint)MTreeSACItemType._AC_BNDR, nKey);
                        node.Nodes.Add(chkNode);
                    }
                }
            }
        }
        /// <summary>
        /// Clears the children but keeps the root, so the root stays a drop target and Dlg2Data
        /// still finds it, with an empty list.
        /// </summary>
        private void RemoveSetNode(MTreeView tree, MTreeSACItemType pType)
        {
            MTreeNode pTypeNode = tree.FindNode2((uint)pType, 0);
            if (pTypeNode == null) return;

            pTypeNode.Nodes.Clear();
        }
        /// <summary>
        /// Removes the first child with that key and then stops, since RemoveAt shifts the indexes
        /// of the following children.
        /// </summary>
        private void RemoveNode(MTreeView tree, MTreeSACItemType pType, uint key)
        {
            MTreeNode pTypeNode = tree.FindNode2((uint)pType, 0);
            if (pTypeNode == null) return;

            for (int i = 0; i < pTypeNode.Nodes.Count; i++)
            {
                if (((MTreeNode)pTypeNode.Nodes[i]).NKey == key)
                {
                    pTypeNode.Nodes.RemoveAt(i);
                    break;
                }
            }
        }

        /// <summary>
        /// The dragged nodes are kept in _aTreeNode rather than read from the drag data, so both
        /// trees' DragOver and DragDrop handlers act on whatever the most recent ItemDrag in either
        /// tree stored. If e.Item is not a node array, no drag starts and the field keeps the
        /// previous nodes.
        /// </summary>
        private void SetTree_ItemDrag(object sender, ItemDragEventArgs e)
        {
            MTreeView tree = sender as MTreeView;
            TreeNodeAdv[] TNode = e.Item as TreeNodeAdv[];
            if (TNode == null) return;
            _aTreeNode = TNode;

            // DoDragDrop returns only when the drag ends, so the target tree's DragOver and
            // DragDrop handlers run while this call is waiting.
            tree.DoDragDrop(_aTreeNode, DragDropEffects.Move);
        }
        /// <summary>
        /// Escape cancels the drag; everything else follows the default drag behavior.
        /// </summary>
        private void SetTree_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            if (e.EscapePressed) e.Action = DragAction.Cancel;
        }
        /// <summary>
        /// Only the _AC_ kinds change anything here, so dropping set-tree nodes onto the set tree
        /// removes nothing even when DragOver has allowed it.
        /// </summary>
        public void SetTree_DragDrop(object sender, DragEventArgs e)
        {
            if (_aTreeNode == null) return;
            if (_aTreeNode.Length < 1) return;

            uint nKey = 0;
            MTreeSACItemType type = 0;

            foreach (MTreeNode node in _aTreeNode)
            {
                // Dropping activated nodes back onto the set tree removes them from the activated
                // tree. Removing prevention or boundary sets clears _bSaveActl so that the control
                // data is reset on save, while removing load sets keeps it.
                type = (MTreeSACItemType)node.NEnumType;
                nKey = node.NKey;

                // Example: dragging the _AC_PREV root (7) clears all its children but keeps the
                // root; dragging two _AC_LOAD leaves (10) removes just those two keys and leaves
                // _bSaveActl unchanged.
                switch (type)
                {
                    case MTreeSACItemType._AC_PREV_ROOT: RemoveSetNode(trvActivated, MTreeSACItemType._AC_PREV_ROOT); _bSaveActl = false; break;
                    case MTreeSACItemType._AC_PREV: RemoveNode(trvActivated, MTreeSACItemType._AC_PREV_ROOT, nKey); _bSaveActl = false; break;
                    case MTreeSACItemType._AC_LOAD_ROOT: RemoveSetNode(trvActivated, MTreeSACItemType._AC_LOAD_ROOT); break;
                    case MTreeSACItemType._AC_LOAD: RemoveNode(trvActivated, MTreeSACItemType._AC_LOAD_ROOT, nKey); break;
                    case MTreeSACItemType._AC_BNDR_ROOT: RemoveSetNode(trvActivated, MTreeSACItemType._AC_BNDR_ROOT); _bSaveActl = false; break;
                    case MTreeSACItemType._AC_BNDR: RemoveNode(trvActivated, MTreeSACItemType._AC_BNDR_ROOT, nKey); _bSaveActl = false; break;
                    // A node type that has no removal rule is skipped, and the rest of the dragged
                    // nodes are still handled.
                    default: continue;
                }
            }
        }
        /// <summary>
        /// Only the first node is tested. With MultiSameParent selection all the dragged nodes
        /// share its parent, so they come from the same tree.
        /// </summary>
        private void SetTree_DragOver(object sender, DragEventArgs e)
        {
            if (_aTreeNode == null) return;
            if (_aTreeNode.Length < 1) return;

            // A null first entry leaves e.Effect as it is. With the enum numbering, _AC_LOAD (10)
            // is above _ST_BNDR (6) and gets Move, while _ST_LOAD_ROOT (3) gets None.
            if (_aTreeNode[0] == null) return;
            // The set tree accepts only nodes whose type is past _ST_BNDR, which are the
            // activated-tree kinds (_AC_PREV_ROOT and above), so a drag inside the set tree itself
            // shows no drop effect.
            if (((MTreeNode)_aTreeNode[0]).NEnumType > (uint)MTreeSACItemType._ST_BNDR)
                e.Effect = DragDropEffects.Move;
            else
                e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Same steps as SetTree_ItemDrag; the one field serves drags in both directions.
        /// </summary>
        private void Active_ItemDrag(object sender, ItemDragEventArgs e)
        {
            MTreeView tree = sender as MTreeView;
            TreeNodeAdv[] TNode = e.Item as TreeNodeAdv[];
            if (TNode == null) return;
            _aTreeNode = TNode;

            tree.DoDragDrop(_aTreeNode, DragDropEffects.Move);
        }
        private void Active_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            if (e.EscapePressed) e.Action = DragAction.Cancel;
        }
        public void Active_DragDrop(object sender, DragEventArgs e)
        {
            if (_aTreeNode == null) return;
            if (_aTreeNode.Length < 1) return;

            MTreeSACItemType type = 0;

            // Each dragged node is handled in turn, so dropping several leaves adds each of them;
            // AddNode skips any key already active.
            foreach (MTreeNode node in _aTreeNode)
            {
                type = (MTreeSACItemType)node.NEnumType;
                // Dropping a root node activates every matching set of that kind, and dropping a
                // leaf adds only that set. Prevention and boundary changes invalidate saved
                // control data, while load changes do not.
                switch (type)
                {
                    case MTreeSACItemType._ST_PREV_ROOT: ActiveSetNode(0); _bSaveActl = false; break;
                    case MTreeSACItemType._ST_PREV: AddNode(node, trvActivated, MTreeSACItemType._AC_PREV_ROOT, MTreeSACItemType._AC_PREV, STreeIcon._Prev); _bSaveActl = false; break;
                    case MTreeSACItemType._ST_LOAD_ROOT: ActiveSetNode(1); break;
                    case MTreeSACItemType._ST_LOAD: AddNode(node, trvActivated, MTreeSACItemType._AC_LOAD_ROOT, MTreeSACItemType._AC_LOAD, STreeIcon._Load); break;
                    case MTreeSACItemType._ST_BNDR_ROOT: ActiveSetNode(2); _bSaveActl = false; break;
                    case MTreeSACItemType._ST_BNDR:
                        AddNode(node, trvActivated, MTreeSACItemType._AC_BNDR_ROOT, MTreeSACItemType._AC_BNDR, STreeIcon._Bndr);
                        _bSaveActl = false;
                        break;
                    default: continue;
                }
            }
        }
        private void Active_DragOver(object sender, DragEventArgs e)
        {
            if (_aTreeNode == null) return;
            if (_aTreeNode.Length < 1) return;

            // Example: _ST_BNDR (6) is below _AC_PREV_ROOT (7) and gets Move, while _AC_PREV (8)
            // gets None.
            if (_aTreeNode[0] == null) return;
            // The activated tree accepts only the set-tree kinds (_ST_PREV_ROOT to _ST_BNDR), so
            // reordering inside the activated tree is refused; this depends on the enum keeping
            // all _ST_ values below all _AC_ values.
            if (((MTreeNode)_aTreeNode[0]).NEnumType < (uint)MTreeSACItemType._AC_PREV_ROOT)
                e.Effect = DragDropEffects.Move;
            else
                e.Effect = DragDropEffects.None;
        }

        #region Button CLick Event
        /// <summary>
        /// The order matters. Running Data2Dlg first would select a key in an empty combo and build
        /// trees whose icons refer to empty image lists.
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e)
        {
            InitCtrls();
            Data2Dlg();
        }
        /// <summary>
        /// Replaces the active prevention list with all fitting sets. Unlike dropping the
        /// prevention root, it leaves _bSaveActl as it is.
        /// </summary>
        private void btnAllPrev_Click(object sender, EventArgs e)
        {
            ActiveSetNode(0);
        }
        /// <summary>
        /// Replaces the active load list with every load set that fits the current type.
        /// </summary>
        private void btnAllLset_Click(object sender, EventArgs e)
        {
            ActiveSetNode(1);
        }
        /// <summary>
        /// Closes only when the save succeeded; otherwise the dialog stays open with the user's
        /// input.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!Dlg2Data(true)) return;
            DialogResult = DialogResult.OK;
            Close();
        }
        /// <summary>
        /// Closes without saving the current state; anything already saved through Apply stays
        /// saved.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
        private void btnApply_Click(object sender, EventArgs e)
        {
            // The result is ignored; a validation failure has already shown its own message.
            Dlg2Data(true);
        }

        /// <summary>
        /// Runs on a combo change after the trees have been rebuilt, and matches the control
        /// objects to the new type.
        /// </summary>
        private void GetDefaultActl(uint nAnalysisType)
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB()) return;

            uint nActlType = 0;
            uint nActlSubType1 = 0;
            uint nActlSubType2 = 0;
            if (docPoint.stagAdapter.Convert2ActlTypeByAcasType((int)nAnalysisType, ref nActlType, ref nActlSubType1, ref nActlSubType2))
            {
                // A control object is reset to defaults only when its type differs, so edits for
                // the same type survive a combo change. Each check compares the object's own
                // type.
                if (_baseActl1 != null && _baseActl1.nActlType != nActlType) _baseActl1.GetDefault(nActlType);
                if (_baseActl2 != null && _baseActl2.nActlType != nActlSubType1) _baseActl2.GetDefault(nActlSubType1);
            }

            // The SLFK data is reset on every combo change, whatever the type, while _slfdActlD is
            // not touched here.
            if (_slfkActlD != null) _slfkActlD.Initialize();
        }
        /// <summary>
        /// Opens the control-data editor for the selected type. SLFK first gathers and validates
        /// the dialog's sets through Dlg2Data(false); SLFD needs only the current design data.
        /// Confirming with OK sets _bSaveActl, so the edits survive the next save.
        /// </summary>
        private void btnAnalCtrl_Click(object sender, EventArgs e)
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB()) return;

            int nAnalType = (int)cmbAnalCase.GetCurSelKey();
            uint nActlType = 0;
            uint nActlSubType1 = 0;
            uint nActlSubType2 = 0;

            if (!docPoint.stagAdapter.Convert2ActlTypeByAcasType(nAnalType, ref nActlType, ref nActlSubType1, ref nActlSubType2))
            {
                ShowMsgBox(TM._LS("IDS_CMD_ANALCASEDETAIL_ERR_CASE_TYPE"));
                return;
            }

            // The same type-based reset as GetDefaultActl, so opening the editor after a type
            // change starts from the new type's defaults.
            if (_baseActl1 != null && _baseActl1.nActlType != nActlType) _baseActl1.GetDefault(nActlType);
            if (_baseActl2 != null && _baseActl2.nActlType != nActlSubType1) _baseActl2.GetDefault(nActlSubType1);
            switch ((D_ACTL_TYPE)nActlType)
            {
                case D_ACTL_TYPE.ACTL_SLFK:
                    {
                        if (_slfkActlD == null) _slfkActlD = new T_ACTL_SLFK_CS();
                        // The control dialog for ACTL_SLFK opens only when validation passes and
                        // the first active boundary set holds exactly one SBND; in any other case
                        // nothing happens.
                        if (!Dlg2Data(false)) return;
                        // If _bSaveActl was false, Dlg2Data(false) has already reset _baseActl1
                        // and _slfkActlD to defaults, so the editor opens on defaults.
                        if (AcasData.aActiveBsetK.Count > 0)
                        {
                            List<uint> aSbndK = new List<uint>();
                            docPoint.bndrAdapter.GetKeyByBsetSbnd(AcasData.aActiveBsetK[0], aSbndK);
                            if (aSbndK.Count == 1)
                            {
                                SoliAnalControl dlg = new SoliAnalControl();
                                dlg.SetInitPos(MFormBaseInitPos.CENTER, 0, 0);
                                dlg.SetActlSLFK(AcasData.aActivePrevK, aSbndK[0], _baseActl1, _slfkActlD);
                                if (dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                                {
                                    // The objects come back through ref, so the dialog can replace
                                    // _baseActl1 and _slfkActlD with other instances.
                                    dlg.GetActlSLFK(ref _baseActl1, ref _slfkActlD);
                                    _bSaveActl = true;
                                }
                                // A form shown with ShowDialog is not disposed when it closes, so
                                // it is disposed here on both the OK and the cancel path.
                                dlg.Dispose();
                            }
                        }
                    }
                    break;

                case D_ACTL_TYPE.ACTL_SLFD:
                    {
                        if (_slfdActlD == null) _slfdActlD = new T_ACTL_SLFD_CS();

                        SoliAnalControl_Dgn dlg = new SoliAnalControl_Dgn();
                        dlg.SetInitPos(MFormBaseInitPos.CENTER, 0, 0);
                        // The design dialog is told the case is consolidation only for THCL_IPF.
                        dlg.IsConsolidation = nAnalType == (int)D_ANAL_TYPE.THCL_IPF ? true : false;
                        dlg.SLFD = _slfdActlD;

                        if (dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                        {
                            // The data is taken back from dlg.SLFD, which can be the instance
                            // passed in or a new one.
                            _slfdActlD = dlg.SLFD;
                            _bSaveActl = true;
                        }
                        dlg.Dispose();
                    }
                    break;
            }

        }

        private void cmbAnalCase_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 해석타입 콤보박스가 Combo에 Data가 추가되면서 SelectedIndex가 변경될 때 발생하는 경우를 방지하기 위해서 구문을 추가함,
            if (_IsInitCombo) return;

            // The trees are rebuilt from AcasData, so sets dragged in since the last load or save
            // are lost on a type change.
            InitializeTree();
            uint nSelIdx = cmbAnalCase.GetCurSelKey();
            GetDefaultActl(nSelIdx);
            UpdateCheckState(nSelIdx);
        }

        /// <summary>
        /// Passes F1 help to the main form's online help. Nothing happens when there is no
        /// connection or no main form.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB()) return;

            FormMainBase mainFrm = docPoint.CtrlManager.FormMain;
            if (mainFrm == null) return;
            mainFrm.ExecuteOnlineHelp(sender, hlpevent);
        }
        #endregion
    }
}
