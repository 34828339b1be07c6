/*
 * A user control that edits, for one stage at a time, which layers or meshes, boundary sets and
 * load sets the stage turns on or off, and previews the result on screen. Choosing a stage in
 * cmbStage rebuilds three trees: every item in the model, the items the stage activates, and the
 * items it deactivates. Dragging nodes between those trees edits the stage, and SaveTreeData
 * writes the activated and deactivated trees back through _DB.stagAdapter. While IsSimultated is
 * on, UpdateCurStageCheckInfo replays every stage up to the selected one, overlays the unsaved
 * tree edits, and pushes the resulting visibility and label check states to _DB.mainAdapter.
 * RestoreCheckInfo writes back the state captured by InitCtrl when the parent form closes or
 * simulation is switched off, so InitCtrl has to run, on Load, before any of this.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms.Grid;
using MLib;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    /// <summary>
    /// Implements ObserverLanguage so that TM can call LangUpdate to re-translate the captions; the
    /// control registers itself in OnHandleCreated and unregisters in OnHandleDestroyed.
    /// </summary>
    public class StageModel : UserControl, ObserverLanguage
    {
        #region MemberData

        /// <summary>
        /// Designer container for components created with it, such as cmbStage; Dispose releases
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Stage selector. Its ValueMember is "Key", and GetCurSelKey supplies the stage key that
        /// InitializeTree, the replay methods and the selection handler use to read the stage from
        /// the database.
        /// </summary>
        private GTS2D_adp.StageComboBox cmbStage;
        private System.Windows.Forms.Label lblStage;
        private System.Windows.Forms.Label lblData;
        private System.Windows.Forms.Label lblActivated;
        private System.Windows.Forms.Label lblDeactivated;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnDown;
        /// <summary>
        /// Lists every layer or mesh, boundary set and load set in the model under typed root
        /// nodes; dropping nodes onto it removes them from the activated or deactivated tree.
        /// </summary>
        private MLib.MTreeView trvData;
        /// <summary>
        /// Holds the _AC_* typed nodes of the selected stage; SaveTreeData turns its children into
        /// the stage's active key lists.
        /// </summary>
        private MLib.MTreeView trvActivated;
        /// <summary>
        /// Holds the _DA_* typed nodes of the selected stage; SaveTreeData turns its children into
        /// the stage's deactive key lists.
        /// </summary>
        private MLib.MTreeView trvDeactivated;

        /// <summary>
        /// Owning dialog, which supplies SortIndex, IsModifiedData, DataApply, ApplyDialog and
        /// FormClosed. It is only set by the two-argument constructor, so every member that reads
        /// it needs that constructor.
        /// </summary>
        private StageActiveData _parentForm;

        /// <summary>
        /// Shared database adapter; all reads and writes of stages, layers, meshes, sets and labels
        /// go through its sub-adapters.
        /// </summary>
        private DBAdapter _DB = DBAdapter.GetDocPoint();

        /// <summary>
        /// The nodes of the drag in progress, stored by whichever ItemDrag handler started it and
        /// read by every DragOver and DragDrop handler, including those of the other trees. It
        /// keeps the last array after the drag ends.
        /// </summary>
        private TreeNodeAdv[] _aTreeNode = new TreeNodeAdv[] { };

        /// <summary>
        /// Index of the stage the trees were built for; -1 until the first selection. SaveTreeData
        /// writes to this index, and the selection handler rebuilds only when the new index differs
        /// from it.
        /// </summary>
        private int _oldSelectedIndex = -1;
        /// <summary>
        /// Working index for the up and down buttons; the selection handler resets it to the
        /// combo's SelectedIndex.
        /// </summary>
        private int _newSelectedIndex = -1;

        /// <summary>
        /// Stage contents buffer. InitializeTree loads it for display, and SaveTreeData clears and
        /// refills it from the trees before saving.
        /// </summary>
        private T_STGM_D_CS _stgmD = new T_STGM_D_CS();
        /// <summary>
        /// Stage record of the current selection. Its nType decides layer or mesh mode through
        /// IsLayr, PaftK is the partial factor key sent to mainAdapter, and bSubStage drives
        /// EnableSubStageCtrl.
        /// </summary>
        private T_STAG_D_CS _stagD = new T_STAG_D_CS();

        /// <summary>
        /// Layer visibility per layer key as it was when InitCtrl ran, with the mesh dictionary
        /// below doing the same for meshes; RestoreCheckInfo writes both back.
        /// </summary>
        private Dictionary<uint, bool> _dicOriginLayr = new Dictionary<uint, bool>();
        private Dictionary<uint, bool> _dicOriginMesh = new Dictionary<uint, bool>();

        /// <summary>
        /// Visibility per layer key computed for the selected stage by ResetCheckData and
        /// UpdateCurStageCheckInfo_Layr, with the mesh dictionary doing the same for meshes;
        /// UpdateDataTreeInfo replays entries from both.
        /// </summary>
        private Dictionary<uint, bool> _dicCurStageLayr = new Dictionary<uint, bool>();
        private Dictionary<uint, bool> _dicCurStageMesh = new Dictionary<uint, bool>();

        /// <summary>
        /// Label info per load set key as registered in InitCtrl; RestoreCheckInfo writes these
        /// entries back unchanged.
        /// </summary>
        private Dictionary<uint, List<T_LABELINFO_CS>> _dicOrgLset = new Dictionary<uint, List<T_LABELINFO_CS>>();
        /// <summary>
        /// Label info per load set key registered by ResetCheckData; UpdateCurStageCheckInfo and
        /// UpdateDataTreeInfo set each entry's bCheck from _lstAccumLsetK.
        /// </summary>
        private Dictionary<uint, List<T_LABELINFO_CS>> _dicCurLset = new Dictionary<uint, List<T_LABELINFO_CS>>();
        /// <summary>
        /// Load set keys counted as active for the selected stage. UpdateCurStageCheckInfo rebuilds
        /// this list, and the drag handlers add or remove keys as nodes move.
        /// </summary>
        private List<uint> _lstAccumLsetK = new List<uint>();

        /// <summary>
        /// Boundary set counterparts of the three load set members above: original labels, labels
        /// for the current stage, and the accumulated active keys.
        /// </summary>
        private Dictionary<uint, List<T_LABELINFO_CS>> _dicOrgBset = new Dictionary<uint, List<T_LABELINFO_CS>>();
        private Dictionary<uint, List<T_LABELINFO_CS>> _dicCurBset = new Dictionary<uint, List<T_LABELINFO_CS>>();
        private List<uint> _lstAccumBsetK = new List<uint>();

        /// <summary>
        /// Registers load and boundary set label info into the dictionaries passed by reference,
        /// with the bool argument as the initial check state.
        /// </summary>
        private LabelSetCtrl _labelCtrl = new LabelSetCtrl();

        /// <summary>
        /// Backing field of IsSimultated. Active_ItemDrag reads it directly, which bypasses the
        /// property setter.
        /// </summary>
        private bool _IsSimulated;
        /// <summary>
        /// Module type of the current project, read in InitCtrl; when it is DGN_GSA_STATIC, every
        /// load set tree, list and save step is skipped.
        /// </summary>
        private D_PGM_MODULE_TYPE _curModuleType;
        private uint _subModuleType;

        #endregion;
        #region ConstructDestruct

        /// <summary>
        /// Standard designer dispose; it releases the designer container before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion;
        #region DesignerCode

        /// <summary>
        /// Designer layout for the stage combo, the three labelled trees and the apply and up/down
        /// buttons. The label and button captions set here are replaced by ApplyLanguage right
        /// after this runs. Only the button clicks and Load are wired here; the combo, drag and
        /// drop handlers are attached later in InitCtrl.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(StageModel));
            TreeNodeAdvStyleInfo treeNodeAdvStyleInfo1 = new TreeNodeAdvStyleInfo();
            TreeNodeAdvStyleInfo treeNodeAdvStyleInfo2 = new TreeNodeAdvStyleInfo();
            TreeNodeAdvStyleInfo treeNodeAdvStyleInfo3 = new TreeNodeAdvStyleInfo();
            this.cmbStage = new GTS2D_adp.StageComboBox(this.components);
            this.lblStage = new System.Windows.Forms.Label();
            this.lblData = new System.Windows.Forms.Label();
            this.lblActivated = new System.Windows.Forms.Label();
            this.lblDeactivated = new System.Windows.Forms.Label();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.trvData = new MLib.MTreeView();
            this.trvActivated = new MLib.MTreeView();
            this.trvDeactivated = new MLib.MTreeView();
            ((System.ComponentModel.ISupportInitialize)(this.trvData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trvActivated)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trvDeactivated)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbStage
            // 
            this.cmbStage.DisplayMember = "strValue";
            this.cmbStage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStage.FormattingEnabled = true;
            this.cmbStage.Location = new System.Drawing.Point(50, 1);
            this.cmbStage.Name = "cmbStage";
            this.cmbStage.Size = new System.Drawing.Size(195, 20);
            this.cmbStage.TabIndex = 0;
            this.cmbStage.ValueMember = "Key";
            // 
            // lblStage
            // 
            this.lblStage.Location = new System.Drawing.Point(-1, 0);
            this.lblStage.Name = "lblStage";
            this.lblStage.Size = new System.Drawing.Size(38, 23);
            this.lblStage.TabIndex = 1;
            this.lblStage.Text = "단계";
            this.lblStage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblData
            // 
            this.lblData.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblData.Location = new System.Drawing.Point(3, 27);
            this.lblData.Name = "lblData";
            this.lblData.Size = new System.Drawing.Size(268, 20);
            this.lblData.TabIndex = 2;
            this.lblData.Text = "입력된 모든 데이터";
            this.lblData.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblActivated
            // 
            this.lblActivated.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblActivated.Location = new System.Drawing.Point(277, 27);
            this.lblActivated.Name = "lblActivated";
            this.lblActivated.Size = new System.Drawing.Size(265, 20);
            this.lblActivated.TabIndex = 3;
            this.lblActivated.Text = "현 단계에 추가할 데이터";
            this.lblActivated.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDeactivated
            // 
            this.lblDeactivated.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDeactivated.Location = new System.Drawing.Point(550, 27);
            this.lblDeactivated.Name = "lblDeactivated";
            this.lblDeactivated.Size = new System.Drawing.Size(266, 20);
            this.lblDeactivated.TabIndex = 4;
            this.lblDeactivated.Text = "현 단계에 삭제할 데이터";
            this.lblDeactivated.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(277, 1);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(124, 20);
            this.btnApply.TabIndex = 8;
            this.btnApply.Text = "적용";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnDown
            // 
            this.btnDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDown.Image = global::CymeVio.Properties.Resources.tri_down;
            this.btnDown.Location = new System.Drawing.Point(248, 11);
            this.btnDown.Margin = new System.Windows.Forms.Padding(0);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(23, 10);
            this.btnDown.TabIndex = 13;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUp.Image = global::CymeVio.Properties.Resources.tri_up;
            this.btnUp.Location = new System.Drawing.Point(248, 1);
            this.btnUp.Margin = new System.Windows.Forms.Padding(0);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(23, 10);
            this.btnUp.TabIndex = 13;
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // trvData
            // 
            this.trvData.AllowDrop = true;
            this.trvData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.trvData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(254)))), ((int)(((byte)(255)))));
            treeNodeAdvStyleInfo1.EnsureDefaultOptionedChild = true;
            this.trvData.BaseStylePairs.AddRange(new Syncfusion.Windows.Forms.Tools.StyleNamePair[] {
            new Syncfusion.Windows.Forms.Tools.StyleNamePair("Standard", treeNodeAdvStyleInfo1)});
            //
            // 
            this.trvData.HelpTextControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.trvData.HelpTextControl.Location = new System.Drawing.Point(0, 0);
            this.trvData.HelpTextControl.Name = "helpText";
            this.trvData.HelpTextControl.Size = new System.Drawing.Size(55, 14);
            this.trvData.HelpTextControl.TabIndex = 0;
            this.trvData.HelpTextControl.Text = "help text";
            this.trvData.Location = new System.Drawing.Point(3, 50);
            this.trvData.Name = "trvData";
            this.trvData.Size = new System.Drawing.Size(267, 340);
            this.trvData.TabIndex = 9;
            // 
            // 
            // 
            this.trvData.ToolTipControl.BackColor = System.Drawing.SystemColors.Info;
            this.trvData.ToolTipControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.trvData.ToolTipControl.Location = new System.Drawing.Point(0, 0);
            this.trvData.ToolTipControl.Name = "toolTip";
            this.trvData.ToolTipControl.Size = new System.Drawing.Size(45, 14);
            this.trvData.ToolTipControl.TabIndex = 1;
            this.trvData.ToolTipControl.Text = "toolTip";
            // 
            // trvActivated
            // 
            this.trvActivated.AllowDrop = true;
            this.trvActivated.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.trvActivated.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(255)))), ((int)(((byte)(234)))));
            treeNodeAdvStyleInfo2.EnsureDefaultOptionedChild = true;
            this.trvActivated.BaseStylePairs.AddRange(new Syncfusion.Windows.Forms.Tools.StyleNamePair[] {
            new Syncfusion.Windows.Forms.Tools.StyleNamePair("Standard", treeNodeAdvStyleInfo2)});
            //
            // 
            this.trvActivated.HelpTextControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.trvActivated.HelpTextControl.Location = new System.Drawing.Point(0, 0);
            this.trvActivated.HelpTextControl.Name = "helpText";
            this.trvActivated.HelpTextControl.Size = new System.Drawing.Size(55, 14);
            this.trvActivated.HelpTextControl.TabIndex = 0;
            this.trvActivated.HelpTextControl.Text = "help text";
            this.trvActivated.Location = new System.Drawing.Point(276, 50);
            this.trvActivated.Name = "trvActivated";
            this.trvActivated.Size = new System.Drawing.Size(266, 340);
            this.trvActivated.TabIndex = 10;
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
            // trvDeactivated
            // 
            this.trvDeactivated.AllowDrop = true;
            this.trvDeactivated.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.trvDeactivated.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(254)))), ((int)(((byte)(233)))));
            treeNodeAdvStyleInfo3.EnsureDefaultOptionedChild = true;
            this.trvDeactivated.BaseStylePairs.AddRange(new Syncfusion.Windows.Forms.Tools.StyleNamePair[] {
            new Syncfusion.Windows.Forms.Tools.StyleNamePair("Standard", treeNodeAdvStyleInfo3)});
            //
            // 
            this.trvDeactivated.HelpTextControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.trvDeactivated.HelpTextControl.Location = new System.Drawing.Point(0, 0);
            this.trvDeactivated.HelpTextControl.Name = "helpText";
            this.trvDeactivated.HelpTextControl.Size = new System.Drawing.Size(55, 14);
            this.trvDeactivated.HelpTextControl.TabIndex = 0;
            this.trvDeactivated.HelpTextControl.Text = "help text";
            this.trvDeactivated.Location = new System.Drawing.Point(549, 50);
            this.trvDeactivated.Name = "trvDeactivated";
            this.trvDeactivated.Size = new System.Drawing.Size(267, 340);
            this.trvDeactivated.TabIndex = 11;
            // 
            // 
            // 
            this.trvDeactivated.ToolTipControl.BackColor = System.Drawing.SystemColors.Info;
            this.trvDeactivated.ToolTipControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.trvDeactivated.ToolTipControl.Location = new System.Drawing.Point(0, 0);
            this.trvDeactivated.ToolTipControl.Name = "toolTip";
            this.trvDeactivated.ToolTipControl.Size = new System.Drawing.Size(45, 14);
            this.trvDeactivated.ToolTipControl.TabIndex = 1;
            this.trvDeactivated.ToolTipControl.Text = "toolTip";
            // 
            // StageModel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.Controls.Add(this.trvDeactivated);
            this.Controls.Add(this.trvActivated);
            this.Controls.Add(this.trvData);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.lblDeactivated);
            this.Controls.Add(this.lblActivated);
            this.Controls.Add(this.lblData);
            this.Controls.Add(this.lblStage);
            this.Controls.Add(this.cmbStage);
            this.Name = "StageModel";
            this.Size = new System.Drawing.Size(820, 397);
            this.Load += new System.EventHandler(this.OnLoadForm);
            ((System.ComponentModel.ISupportInitialize)(this.trvData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trvActivated)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trvDeactivated)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion;
        #region UserDefinedFunctions

        /// <summary>
        /// Turning simulation on recomputes and shows the selected stage's cumulative state.
        /// Turning it off restores the visibility and labels captured in InitCtrl. The replay and
        /// tree-refresh methods return at once while this is false.
        /// </summary>
        public bool IsSimultated
        {
            set
            {
                _IsSimulated = value;
                if (_IsSimulated)
                {
                    UpdateCurStageCheckInfo();
                }
                else
                {
                    RestoreCheckInfo();
                }
            }
            get { return _IsSimulated; }
        }

        /// <summary>
        /// Designer-friendly constructor. It leaves _parentForm null and does not hook FormClosed,
        /// so members that touch the parent form cannot run on an instance built this way.
        /// </summary>
        public StageModel()
        {
            InitializeComponent();
            ApplyLanguage();
        }

        /// <summary>
        /// Runtime constructor. Adding itself to the container ties its disposal to the
        /// container's, and _parentForm is assigned before InitHandler because InitHandler
        /// subscribes to the parent's FormClosed event.
        /// </summary>
        public StageModel(System.ComponentModel.IContainer container, StageActiveData stageActiveData)
        {
            _parentForm = stageActiveData;

            container.Add(this);

            InitializeComponent();
            ApplyLanguage();
            InitHandler();
        }

        /// <summary>
        /// 현재 언어 설정하기.
        /// </summary>
        public void ApplyLanguage()
        {
            // [ 컨트롤 ]
            this.lblStage.Text = TM._LS("IDS_STEP");
            // The same text keys are applied again on every LangUpdate, so a language change
            // relabels the control in place.
            this.lblData.Text = TM._LS("IDS_CMD_STAGACTV_ALL_DATA");
            this.lblActivated.Text = TM._LS("IDS_CMD_STAGACTV_ADD_DATA");
            this.lblDeactivated.Text = TM._LS("IDS_CMD_STAGACTV_DEL_DATA");
            this.btnApply.Text = TM._LS("IDS_APPLY");
        }

        /// <summary>
        /// Sets the partial factor key back to 0, replacing the stage's PaftK that the selection
        /// handler and UpdateCurStageCheckInfo send to mainAdapter.
        /// </summary>
        public void ResetPartialFactor()
        {
            _DB.mainAdapter.SetPartialFactorKey(0);
        }
        #region ObserverLanguage

        /// <summary>
        /// Called by TM on a language change while the control is attached; it just re-applies the
        /// captions.
        /// </summary>
        void ObserverLanguage.LangUpdate()
        {
            ApplyLanguage();
        }
        #endregion

        #region UserDefinedFunctions-Init
        /// <summary>
        /// Closing the parent form restores the visibility and labels captured in InitCtrl, so the
        /// stage preview does not outlive the dialog.
        /// </summary>
        private void InitHandler()
        {
            _parentForm.FormClosed += _parentForm_FormClosed;
        }

        /// <summary>
        /// Runs once from OnLoadForm. It wires the combo and drag/drop events, then reads the
        /// project module type and records the original layer and mesh visibility and set labels.
        /// If the database is not connected or the module query fails, it returns after the wiring,
        /// so the module type keeps its default and the original dictionaries stay empty.
        /// </summary>
        private void InitCtrl()
        {
            // Subscribing after Initialize keeps the selection handler from running for any
            // selection change made while the combo is being filled.
            this.cmbStage.Initialize();
            this.cmbStage.SelectedIndexChanged += cmbStage_SelectedIndexChanged;

            // trvData
            this.trvData.ItemDrag += Data_ItemDrag;
            this.trvData.QueryContinueDrag += Data_QueryContinueDrag;
            this.trvData.DragOver += Data_DragOver;
            this.trvData.DragDrop += Data_DragDrop;
            // Multi-select within one level means each drag carries an array of sibling nodes,
            // which the drop handlers loop over one by one.
            this.trvData.SelectionMode = TreeSelectionMode.MultiSelectSameLevel;

            // trvActivated
            this.trvActivated.ItemDrag += Active_ItemDrag;
            this.trvActivated.QueryContinueDrag += Active_QueryContinueDrag;
            this.trvActivated.DragOver += Active_DragOver;
            this.trvActivated.DragDrop += Active_DragDrop;
            this.trvActivated.SelectionMode = TreeSelectionMode.MultiSelectSameLevel;

            // trvDeactivated
            this.trvDeactivated.ItemDrag += Deactive_ItemDrag;
            this.trvDeactivated.QueryContinueDrag += Deactive_QueryContinueDrag;
            this.trvDeactivated.DragOver += Deactive_DragOver;
            this.trvDeactivated.DragDrop += Deactive_DragDrop;
            this.trvDeactivated.SelectionMode = TreeSelectionMode.MultiSelectSameLevel;

            // Main Dialog
            this.DragOver += Dialog_DragOver;
            this.DragDrop += Dialog_DragDrop;

            // Without a connection, nothing is captured for RestoreCheckInfo to write back later.
            if (!_DB.isConnectDB())
            {
                return;
            }

            // Current Project Module Type
            uint mType = 0;
            uint subMType = 0;
            // The module type decides whether load sets appear at all; a failed query leaves it at
            // its default and skips the capture below.
            if (!_DB.mainAdapter.GetCurProjModule(ref mType, ref subMType))
            {
                return;
            }
            _curModuleType = (D_PGM_MODULE_TYPE)mType;
            _subModuleType = subMType;

            // register all labelset for current state
            _labelCtrl.RegisterLsetLabel(ref _dicOrgLset, true);
            _labelCtrl.RegisterBsetLabel(ref _dicOrgBset, true);

            uint[] lstKey = null;
            // layer
            bool bOn = false;
            // The current visibility of each layer is read as its image label flag and kept per
            // key; the mesh loop below does the same with the mesh command.
            _DB.geomAdapter.GetLayrKeyList(out lstKey);
            foreach (uint key in lstKey)
            {
                bOn = _DB.mainAdapter.GetLabelInfo(D_LABELINFO._LAYR, key, (uint)D_CMD.LAYR_CMD, D_LABELKIND._IMG);
                _dicOriginLayr.Add(key, bOn);
            }

            // mesh
            _DB.meshAdapter.GetMeshKeyList(out lstKey);
            foreach (uint key in lstKey)
            {
                bOn = _DB.mainAdapter.GetLabelInfo(D_LABELINFO._MESH, key, (uint)D_CMD.MESH_CMD, D_LABELKIND._IMG);
                _dicOriginMesh.Add(key, bOn);
            }
        }
        #endregion

        #region UserDefinedFunctions-BuildTree
        /// <summary>
        /// Reads the keys under each activated and deactivated root and saves them as the stage
        /// content. Layers, meshes and boundary sets are always gathered; load sets only when the
        /// module is not DGN_GSA_STATIC. Returns false when there are no stages, otherwise the
        /// result of ReplaceStgm.
        /// </summary>
        public bool SaveTreeData()
        {
            // The save goes to the stage the trees were built for (_oldSelectedIndex), not to the
            // combo's current selection. This lets a save that runs after the combo has moved
            // still write the edited stage. Before any selection (-1) it falls back to the first
            // item; with no stage defined there is nothing to save.
            if (this.cmbStage.Items.Count == 0) return false;
            int nStage = (_oldSelectedIndex == -1) ? 0 : _oldSelectedIndex;
            string strName = this.cmbStage.GetItemText(this.cmbStage.Items[nStage]);
            // The stage key is looked up by the display text of the combo item at nStage.
            uint key = _DB.stagAdapter.GetStagKey(strName);

            // The buffer still holds what InitializeTree loaded, so it is cleared first; otherwise
            // the keys collected below would be appended to the old lists.
            _stgmD.Initialize();

            // layer
            MTreeNode[] aCurNode = null;
            MTreeNode[] aCurNode2 = null;

            // mesh
            MTreeNode[] aCurMeshNode = null;
            MTreeNode[] aCurMeshNode2 = null;

            // bset
            MTreeNode[] aCurBsetNode = null;
            MTreeNode[] aCurBsetNode2 = null;

            // lset
            MTreeNode[] aCurLsetNode = null;
            MTreeNode[] aCurLsetNode2 = null;

            // Each root is found by its type value with key 0, the same pair InitializeTree gave
            // it, and its children are copied into an array.
            MTreeNode tNode = trvActivated.FindNode2((uint)MTreeStageItemType._AC_LAYERSET_ROOT, 0);
            trvActivated.GetSubNodes(tNode, ref aCurNode);
            tNode = trvActivated.FindNode2((uint)MTreeStageItemType._AC_MESHSET_ROOT, 0);
            trvActivated.GetSubNodes(tNode, ref aCurMeshNode);

            tNode = trvActivated.FindNode2((uint)MTreeStageItemType._AC_BNDRSET_ROOT, 0);
            trvActivated.GetSubNodes(tNode, ref aCurBsetNode);
            if (_curModuleType != D_PGM_MODULE_TYPE.DGN_GSA_STATIC)
            {
                // Lset은 static 이 아닐때만....
                tNode = trvActivated.FindNode2((uint)MTreeStageItemType._AC_LOADSET_ROOT, 0);
                trvActivated.GetSubNodes(tNode, ref aCurLsetNode);
            }

            tNode = trvDeactivated.FindNode2((uint)MTreeStageItemType._DA_LAYERSET_ROOT, 0);
            trvActivated.GetSubNodes(tNode, ref aCurNode2);
            tNode = trvDeactivated.FindNode2((uint)MTreeStageItemType._DA_MESHSET_ROOT, 0);
            trvActivated.GetSubNodes(tNode, ref aCurMeshNode2);

            tNode = trvDeactivated.FindNode2((uint)MTreeStageItemType._DA_BNDRSET_ROOT, 0);
            trvActivated.GetSubNodes(tNode, ref aCurBsetNode2);
            if (_curModuleType != D_PGM_MODULE_TYPE.DGN_GSA_STATIC)
            {
                tNode = trvDeactivated.FindNode2((uint)MTreeStageItemType._DA_LOADSET_ROOT, 0);
                trvActivated.GetSubNodes(tNode, ref aCurLsetNode2);
            }

            // A null array is skipped, so a missing root or a root without children saves an empty
            // list for that category.
            if (aCurNode != null)
            {
                foreach (MTreeNode mTreeNode in aCurNode)
                {
                    _stgmD.aActiveLayrK.Add(mTreeNode.NKey);
                }
            }

            if (aCurNode2 != null)
            {
                foreach (MTreeNode mTreeNode in aCurNode2)
                {
                    _stgmD.aDeactiveLayrK.Add(mTreeNode.NKey);
                }
            }

            if (aCurMeshNode != null)
            {
                // Only MeshK is filled on the new mesh entries; any other field of T_STGM_MESH_CS
                // keeps its default value.
                foreach (MTreeNode mTreeNode in aCurMeshNode)
                {
                    // scale factor는 여기서 저장하지 않는다. data->apply에서....
                    T_STGM_MESH_CS item = new T_STGM_MESH_CS();
                    item.MeshK = mTreeNode.NKey;
                    _stgmD.aActiveMeshD.Add(item);
                }
            }

            if (aCurMeshNode2 != null)
            {
                foreach (MTreeNode mTreeNode in aCurMeshNode2)
                {
                    _stgmD.aDeactiveMeshK.Add(mTreeNode.NKey);
                }
            }

            // bset
            if (aCurBsetNode != null)
            {
                foreach (MTreeNode item in aCurBsetNode)
                {
                    _stgmD.aActiveBsetK.Add(item.NKey);
                }
            }

            if (aCurBsetNode2 != null)
            {
                foreach (MTreeNode item in aCurBsetNode2)
                {
                    _stgmD.aDeactiveBsetK.Add(item.NKey);
                }
            }

            // lset
            if (_curModuleType != D_PGM_MODULE_TYPE.DGN_GSA_STATIC)
            {
                if (aCurLsetNode != null)
                {
                    foreach (MTreeNode item in aCurLsetNode)
                    {
                        // scale factor는 여기서 저장하지 않는다. data->apply에서....
                        _stgmD.aActiveLsetK.Add(item.NKey);
                    }
                }

                if (aCurLsetNode2 != null)
                {
                    foreach (MTreeNode item in aCurLsetNode2)
                    {
                        // scale factor는 여기서 저장하지 않는다. data->apply에서....
                        _stgmD.aDeactiveLsetK.Add(item.NKey);
                    }
                }
            }

            // The parent's current sort order is stored with the stage contents.
            _stgmD.nSort = _parentForm.SortIndex;

            // ReplaceStgm receives the whole buffer, so every category of this stage is
            // overwritten with the trees' contents.
            return _DB.stagAdapter.ReplaceStgm(key, _stgmD);
        }

        /// <summary>
        /// Shows or hides the layers or meshes behind the dropped nodes right away: true for a drop
        /// on the activated tree, false for the deactivated one. A root node affects every layer or
        /// mesh, and a child node affects only its own key. Each visibility call passes false and
        /// the display is flushed once at the end, only if any layer or mesh node was handled.
        /// Boundary and load set nodes are ignored here.
        /// </summary>
        public void UpdateCurNodeCheckData(ref TreeNodeAdv[] curNodes, bool bActived)
        {
            if (!IsSimultated)
            {
                return;
            }

            bool bFlushShowHide = false;
            uint curKey = 0;
            MTreeStageItemType curType = (MTreeStageItemType)0;
            MTreeNode tNode;

            foreach (TreeNodeAdv treeNode in curNodes)
            {
                tNode = (MTreeNode)treeNode;
                curType = (MTreeStageItemType)tNode.NEnumType;
                curKey = tNode.NKey;
                switch (curType)
                {
                    case MTreeStageItemType._D_LAYERSET_ROOT:
                    case MTreeStageItemType._AC_LAYERSET_ROOT:
                    case MTreeStageItemType._DA_LAYERSET_ROOT:
                        _DB.mainAdapter.SetVisibleLayrAll(bActived, false);
                        bFlushShowHide = true;
                        break;
                    case MTreeStageItemType._D_LAYERSET:
                    case MTreeStageItemType._AC_LAYERSET:
                    case MTreeStageItemType._DA_LAYERSET:
                        _DB.mainAdapter.SetVisibleLayr(curKey, bActived, false);
                        bFlushShowHide = true;
                        break;
                    case MTreeStageItemType._D_MESHSET_ROOT:
                    case MTreeStageItemType._AC_MESHSET_ROOT:
                    case MTreeStageItemType._DA_MESHSET_ROOT:
                        _DB.mainAdapter.SetVisibleMeshAll(bActived, false);
                        bFlushShowHide = true;
                        break;
                    case MTreeStageItemType._D_MESHSET:
                    case MTreeStageItemType._AC_MESHSET:
                    case MTreeStageItemType._DA_MESHSET:
                        _DB.mainAdapter.SetVisibleMesh(curKey, bActived, false);
                        bFlushShowHide = true;
                        break;
                }
            }

            if (bFlushShowHide)
            {
                _DB.mainAdapter.FlushShowHideEntity();
            }
        }

        /// <summary>
        /// Rebuilds the current-stage layer and mesh dictionaries with every key set to bCheck, and
        /// re-registers the set labels with the same check state. UpdateCurStageCheckInfo calls it
        /// with false so that everything starts off before the stages are replayed.
        /// </summary>
        public void ResetCheckData(bool bCheck)
        {
            _dicCurStageLayr.Clear();
            _dicCurStageMesh.Clear();
            uint[] lstKey = null;
            _DB.geomAdapter.GetLayrKeyList(out lstKey);
            foreach (uint key in lstKey)
            {
                _dicCurStageLayr.Add(key, bCheck);
            }
            _DB.meshAdapter.GetMeshKeyList(out lstKey);
            foreach (uint key in lstKey)
            {
                _dicCurStageMesh.Add(key, bCheck);
            }

            _labelCtrl.RegisterLsetLabel(ref _dicCurLset, bCheck); // check to uncheck
            _labelCtrl.RegisterBsetLabel(ref _dicCurBset, bCheck); // check to uncheck
        }

        /// <summary>
        /// Computes layer visibility for the selected stage. Every stage's active and deactive
        /// layers are replayed in the order GetStagKeyList returns them, stopping after the
        /// selected stage, so later stages overwrite earlier ones. The unsaved activated and
        /// deactivated trees are then applied on top, and the result is pushed to mainAdapter. For
        /// example, with S1 activating layer 10 and S2 deactivating 10 and activating 12, selecting
        /// S2 gives 10 off and 12 on, and dragging 10 into the activated tree turns it back on.
        /// </summary>
        private void UpdateCurStageCheckInfo_Layr(ref uint[] aStagKeys)
        {
            uint curStageK = cmbStage.GetCurSelKey();

            T_STGM_D_CS stgmD;
            foreach (uint stagK in aStagKeys)
            {
                stgmD = new T_STGM_D_CS();

                // A stage without stored contents is treated as empty, so it changes nothing in
                // the replay.
                if (!_DB.stagAdapter.GetStgm(stagK, stgmD))
                {
                    stgmD.Initialize();
                }

                foreach (uint layrK in stgmD.aActiveLayrK)
                {
                    _dicCurStageLayr[layrK] = true;
                }

                foreach (uint layrK in stgmD.aDeactiveLayrK)
                {
                    _dicCurStageLayr[layrK] = false;
                }

                // current stage
                if (curStageK == stagK)
                {
                    // Stages after the selected one are never read. If the selected key is not in
                    // the list, every stage is replayed.
                    break;
                }
            }

            // layer
            uint rootNodeK = (uint)MTreeStageItemType._AC_LAYERSET_ROOT;
            // The tree contents take precedence over the stored record, so unsaved drag edits show
            // up in the preview before they are saved.
            MTreeNode tRootNode = trvActivated.FindNode2(rootNodeK, 0);
            if (tRootNode != null)
            {
                foreach (MTreeNode node in tRootNode.Nodes)
                {
                    _dicCurStageLayr[node.NKey] = true;
                }

                // deactivated
                rootNodeK = (uint)MTreeStageItemType._DA_LAYERSET_ROOT;
                tRootNode = trvDeactivated.FindNode2(rootNodeK, 0);
                foreach (MTreeNode node in tRootNode.Nodes)
                {
                    _dicCurStageLayr[node.NKey] = false;
                }
            }

            // Every layer key gets a visibility call, including those no stage mentions, which
            // stay at the false set by ResetCheckData.
            foreach (uint key in _dicCurStageLayr.Keys)
            {
                _DB.mainAdapter.SetVisibleLayr(key, _dicCurStageLayr[key], false);
            }

            // flush display
            _DB.mainAdapter.FlushShowHideEntity();

            // modified data
            if (!_parentForm.IsModifiedData)
            {
                return;
            }

            foreach (uint stagK in aStagKeys)
            {
                if (curStageK == stagK)
                {
                    stgmD = new T_STGM_D_CS();

                    if (!_DB.stagAdapter.GetStgm(stagK, stgmD))
                    {
                        stgmD.Initialize();
                    }

                    foreach (uint layrK in stgmD.aActiveLayrK)
                    {
                        _dicCurStageLayr[layrK] = true;
                    }

                    foreach (uint layrK in stgmD.aDeactiveLayrK)
                    {
                        _dicCurStageLayr[layrK] = false;
                    }
                }
            }
        }

        /// <summary>
        /// Mesh counterpart of UpdateCurStageCheckInfo_Layr with the same steps: replay stored
        /// stages up to the selected one, overlay the trees, push visibility, flush, and re-read
        /// the selected stage's record when there are unsaved edits. Active meshes come from
        /// aActiveMeshD entries rather than a key list.
        /// </summary>
        private void UpdateCurStageCheckInfo_Mesh(ref uint[] aStagKeys)
        {
            uint curStageK = cmbStage.GetCurSelKey();

            T_STGM_D_CS stgmD;
            foreach (uint stagK in aStagKeys)
            {
                stgmD = new T_STGM_D_CS();

                if (!_DB.stagAdapter.GetStgm(stagK, stgmD))
                {
                    stgmD.Initialize();
                }

                // Each activated mesh entry contributes only its MeshK to the visibility map.
                for (int i = 0; i < stgmD.aActiveMeshD.Count; i++)
                {
                    _dicCurStageMesh[stgmD.aActiveMeshD[i].MeshK] = true;
                }

                foreach (uint meshK in stgmD.aDeactiveMeshK)
                {
                    _dicCurStageMesh[meshK] = false;
                }

                // current stage
                if (curStageK == stagK)
                {
                    break;
                }
            }

            // mesh
            uint rootNodeK = (uint)MTreeStageItemType._AC_MESHSET_ROOT;
            MTreeNode tRootNode = trvActivated.FindNode2(rootNodeK, 0);
            if (tRootNode != null)
            {
                foreach (MTreeNode node in tRootNode.Nodes)
                {
                    _dicCurStageMesh[node.NKey] = true;
                }

                // deactivated
                rootNodeK = (uint)MTreeStageItemType._DA_MESHSET_ROOT;
                tRootNode = trvDeactivated.FindNode2(rootNodeK, 0);
                // Deactivated tree entries are applied last, so a mesh present in both trees ends
                // up hidden.
                foreach (MTreeNode node in tRootNode.Nodes)
                {
                    _dicCurStageMesh[node.NKey] = false;
                }
            }

            foreach (uint key in _dicCurStageMesh.Keys)
            {
                _DB.mainAdapter.SetVisibleMesh(key, _dicCurStageMesh[key], false);
            }

            // flush display
            _DB.mainAdapter.FlushShowHideEntity();

            // modified data
            if (!_parentForm.IsModifiedData)
            {
                return;
            }

            foreach (uint stagK in aStagKeys)
            {
                if (curStageK == stagK)
                {
                    stgmD = new T_STGM_D_CS();

                    if (!_DB.stagAdapter.GetStgm(stagK, stgmD))
                    {
                        stgmD.Initialize();
                    }

                    for (int i = 0; i < stgmD.aActiveMeshD.Count; i++)
                    {
                        _dicCurStageMesh[stgmD.aActiveMeshD[i].MeshK] = true;
                    }

                    foreach (uint meshK in stgmD.aDeactiveMeshK)
                    {
                        _dicCurStageMesh[meshK] = false;
                    }
                }
            }
        }

        /// <summary>
        /// Stages with the solid, truss or load design purpose work on layers; every other purpose
        /// works on meshes. The answer picks the trees, images and replay method used throughout
        /// the control.
        /// </summary>
        private bool IsLayr(ref T_STAG_D_CS StagD)
        {
            return ((StagD.nType == (uint)D_STAG_PURPOSE._SOLID_DESIGN) ||
                (StagD.nType == (uint)D_STAG_PURPOSE._TRUSS_DESIGN) ||
                (StagD.nType == (uint)D_STAG_PURPOSE._LOAD_DESIGN));
        }

        /// <summary>
        /// Recomputes and shows the selected stage's cumulative state while simulating. It resets
        /// all checks to off, replays layer or mesh visibility through the matching helper,
        /// rebuilds the accumulated load and boundary set keys, then sets each set's labels to
        /// whether its key is in those lists.
        /// </summary>
        public void UpdateCurStageCheckInfo()
        {
            if (!IsSimultated)
            {
                return;
            }

            ResetCheckData(false);

            uint[] aKeys = null;
            // The same key list and order serve the layer or mesh replay and the set accumulation
            // below.
            _DB.stagAdapter.GetStagKeyList(out aKeys);

            // set layer or mesh
            if (IsLayr(ref _stagD))
            {
                UpdateCurStageCheckInfo_Layr(ref aKeys);
            }
            else
            {
                UpdateCurStageCheckInfo_Mesh(ref aKeys);
            }

            // common: bset or lset
            uint curStageK = cmbStage.GetCurSelKey();

            // The accumulated lists are rebuilt from scratch here, which discards any keys the
            // drag handlers added or removed since the last replay.
            _lstAccumLsetK.Clear();
            _lstAccumBsetK.Clear();
            T_STGM_D_CS stgmD;
            foreach (uint stagK in aKeys)
            {
                stgmD = new T_STGM_D_CS();
                if (!_DB.stagAdapter.GetStgm(stagK, stgmD))
                {
                    stgmD.Initialize();
                }

                // lset
                foreach (uint lsetK in stgmD.aActiveLsetK)
                {
                    _lstAccumLsetK.Add(lsetK);
                }

                // Except also removes duplicates. Example: after stage 1 activates {4, 7} the list
                // is {4, 7}; stage 2 activating {7, 9} and deactivating {4} gives {4, 7, 7, 9} and
                // then {7, 9}.
                _lstAccumLsetK = _lstAccumLsetK.Except(stgmD.aDeactiveLsetK).ToList();

                // bset
                foreach (uint bsetK in stgmD.aActiveBsetK)
                {
                    _lstAccumBsetK.Add(bsetK);
                }

                _lstAccumBsetK = _lstAccumBsetK.Except(stgmD.aDeactiveBsetK).ToList();

                // current stage
                if (curStageK == stagK)
                {
                    break;
                }
            }

            // LSET
            foreach (KeyValuePair<uint, List<T_LABELINFO_CS>> item in _dicCurLset)
            {
                // A load set counts as active when some stage up to the selected one activated it
                // and no later stage in that range deactivated it; all of its labels receive that
                // check state.
                bool bCheck = _lstAccumLsetK.Contains(item.Key);

                for (int i = 0; i < item.Value.Count; i++)
                {
                    item.Value[i].bCheck = bCheck;
                    _DB.mainAdapter.SetLabelInfo(item.Value[i]);
                }
            }

            // BSET
            foreach (KeyValuePair<uint, List<T_LABELINFO_CS>> item in _dicCurBset)
            {
                bool bCheck = _lstAccumBsetK.Contains(item.Key);

                bool bOffMarker = false;
                for (int i = 0; i < item.Value.Count; i++)
                {
                    // CHMT labels are skipped in this loop; the set's marker is switched instead
                    // by SetChmtMarkerByBset with the same check state.
                    if (item.Value[i].nCmd == D_CMD.CHMT_CMD)
                    {
                        bOffMarker = true;
                        continue;
                    }

                    item.Value[i].bCheck = bCheck;
                    _DB.mainAdapter.SetLabelInfo(item.Value[i]);
                }

                if (bOffMarker)
                {
                    SetChmtMarkerByBset(item.Key, bCheck);
                }
            }

            // The database and display update runs only when at least one set label was
            // registered.
            if (_dicCurLset.Count > 0 || _dicCurBset.Count > 0)
            {
                // The selected stage's partial factor key is applied before UpdateLabelDataAll
                // writes the label data.
                _DB.mainAdapter.SetPartialFactorKey(_stagD.PaftK);

                // db update: lset all
                _DB.mainAdapter.UpdateLabelDataAll(true);

                // screen update: lset all -> 이렇게 하나의 함수로 flush all을 request하면 무거운 단점이 있다. 별로임.
                _DB.mainAdapter.FlushShowHideEntity();
            }
        }

        /// <summary>
        /// Builds a single CHMT label for the given boundary set with the BSET category and the
        /// requested on/off state, then sends it to mainAdapter.
        /// </summary>
        private void SetChmtMarkerByBset(uint bsetK, bool bOn)
        {
            T_LABELINFO_CS tLabel = new T_LABELINFO_CS();
            tLabel.Set(D_LABEL._CHMT, D_CMD.CHMT_CMD, bsetK, bOn, false);
            tLabel.SetCategory(D_LABELINFO._BSET);
            _DB.mainAdapter.SetLabelInfo(tLabel);
        }

        /// <summary>
        /// Redraws the items behind nodes just removed by a drop on the all-data tree. Layer and
        /// mesh nodes are set from the values last computed in _dicCurStageLayr and
        /// _dicCurStageMesh, and set nodes re-apply labels from the accumulated lists. The
        /// dictionary lookups expect every dropped key to have been loaded by ResetCheckData.
        /// </summary>
        private void UpdateDataTreeInfo(ref TreeNodeAdv[] curNodes)
        {
            if (!IsSimultated)
            {
                return;
            }

            bool bFlushShowHide = false;
            uint curKey = 0;
            MTreeStageItemType curType = (MTreeStageItemType)0;
            MTreeNode tNode;

            foreach (TreeNodeAdv treeNode in curNodes)
            {
                tNode = (MTreeNode)treeNode;
                curType = (MTreeStageItemType)tNode.NEnumType;
                curKey = tNode.NKey;
                switch (curType)
                {
                    case MTreeStageItemType._AC_LAYERSET_ROOT:
                    case MTreeStageItemType._DA_LAYERSET_ROOT:
                        // A dropped root re-applies the stored value of every layer, not only the
                        // keys that were in the tree.
                        foreach (uint key in _dicCurStageLayr.Keys)
                        {
                            _DB.mainAdapter.SetVisibleLayr(key, _dicCurStageLayr[key], false);
                        }
                        bFlushShowHide = true;
                        break;
                    case MTreeStageItemType._AC_LAYERSET:
                    case MTreeStageItemType._DA_LAYERSET:
                        _DB.mainAdapter.SetVisibleLayr(curKey, _dicCurStageLayr[curKey], false);
                        bFlushShowHide = true;
                        break;
                    case MTreeStageItemType._AC_MESHSET_ROOT:
                    case MTreeStageItemType._DA_MESHSET_ROOT:
                        foreach (uint key in _dicCurStageMesh.Keys)
                        {
                            _DB.mainAdapter.SetVisibleMesh(key, _dicCurStageMesh[key], false);
                        }
                        bFlushShowHide = true;
                        break;
                    case MTreeStageItemType._AC_MESHSET:
                    case MTreeStageItemType._DA_MESHSET:
                        _DB.mainAdapter.SetVisibleMesh(curKey, _dicCurStageMesh[curKey], false);
                        bFlushShowHide = true;
                        break;
                    // Any load set node rebuilds the labels of all load sets from _lstAccumLsetK,
                    // which Data_DragDrop has just adjusted, and writes them to the database.
                    case MTreeStageItemType._AC_LOADSET_ROOT:
                    case MTreeStageItemType._AC_LOADSET:
                    case MTreeStageItemType._DA_LOADSET_ROOT:
                    case MTreeStageItemType._DA_LOADSET:
                        foreach (KeyValuePair<uint, List<T_LABELINFO_CS>> item in _dicCurLset)
                        {
                            bool bCheck = _lstAccumLsetK.Contains(item.Key);

                            for (int i = 0; i < item.Value.Count; i++)
                            {
                                item.Value[i].bCheck = bCheck;
                                _DB.mainAdapter.SetLabelInfo(item.Value[i]);
                            }
                        }

                        // db add
                        _DB.mainAdapter.UpdateLabelDataAll(true);
                        // Setting the flag false means a flush happens only if a layer or mesh
                        // node follows the last set node in the dropped array.
                        bFlushShowHide = false;
                        break;
                    case MTreeStageItemType._AC_BNDRSET_ROOT:
                    case MTreeStageItemType._AC_BNDRSET:
                    case MTreeStageItemType._DA_BNDRSET_ROOT:
                    case MTreeStageItemType._DA_BNDRSET:
                        // BSET
                        foreach (KeyValuePair<uint, List<T_LABELINFO_CS>> item in _dicCurBset)
                        {
                            bool bCheck = _lstAccumBsetK.Contains(item.Key);

                            bool bOffMarker = false;
                            for (int i = 0; i < item.Value.Count; i++)
                            {
                                if (item.Value[i].nCmd == D_CMD.CHMT_CMD)
                                {
                                    bOffMarker = true;
                                    continue;
                                }

                                item.Value[i].bCheck = bCheck;
                                _DB.mainAdapter.SetLabelInfo(item.Value[i]);
                            }

                            if (bOffMarker)
                            {
                                SetChmtMarkerByBset(item.Key, bCheck);
                            }
                        }

                        // db add
                        _DB.mainAdapter.UpdateLabelDataAll(true);
                        bFlushShowHide = false;
                        break;
                }
            }

            if (bFlushShowHide)
            {
                _DB.mainAdapter.FlushShowHideEntity();
            }
        }

        /// <summary>
        /// This writes back the visibility captured in InitCtrl and the original label info. Both
        /// layers and meshes are restored.
        /// </summary>
        public void RestoreCheckInfo()
        {
            // Keys are split into on and off lists so that each kind needs only two batched
            // visibility calls.
            List<uint> onKeys; List<uint> offKeys;

            // layer and mesh
            if (_dicOriginLayr.Count > 0)
            {
                onKeys = new List<uint>();
                offKeys = new List<uint>();
                foreach (uint key in _dicOriginLayr.Keys)
                {
                    if (_dicOriginLayr[key])
                    {
                        onKeys.Add(key);
                    }
                    else
                    {
                        offKeys.Add(key);
                    }
                }

                // An empty origin dictionary skips this block, which is the case when InitCtrl
                // returned before capturing.
                _DB.mainAdapter.SetVisibleLayr(onKeys, true, false);
                _DB.mainAdapter.SetVisibleLayr(offKeys, false, false);
            }
            if (_dicOriginMesh.Count > 0)
            {
                onKeys = new List<uint>();
                offKeys = new List<uint>();
                foreach (uint key in _dicOriginMesh.Keys)
                {
                    if (_dicOriginMesh[key])
                    {
                        onKeys.Add(key);
                    }
                    else
                    {
                        offKeys.Add(key);
                    }
                }

                _DB.mainAdapter.SetVisibleMesh(onKeys, true, false);
                _DB.mainAdapter.SetVisibleMesh(offKeys, false, false);
            }

            // flush display
            _DB.mainAdapter.FlushShowHideEntity();

            // LSET
            foreach (KeyValuePair<uint, List<T_LABELINFO_CS>> item in _dicOrgLset)
            {
                // The label objects captured at load are sent back as they are, restoring their
                // original check state.
                for (int i = 0; i < item.Value.Count; i++)
                {
                    _DB.mainAdapter.SetLabelInfo(item.Value[i]);
                }
            }

            // BSET
            foreach (KeyValuePair<uint, List<T_LABELINFO_CS>> item in _dicOrgBset)
            {
                // Boundary sets that have a CHMT label get their marker forced off after their
                // labels are restored.
                bool bExistChmtMarker = false;
                for (int i = 0; i < item.Value.Count; i++)
                {
                    if(item.Value[i].nCmd == D_CMD.CHMT_CMD)
                    {
                        bExistChmtMarker = true;
                    }
                    _DB.mainAdapter.SetLabelInfo(item.Value[i]);
                }

                if (bExistChmtMarker)
                {
                    SetChmtMarkerByBset(item.Key, false);
                }
            }

            // UpdateLabelDataAll runs only when there were original set labels to restore.
            if (_dicOrgLset.Count > 0 || _dicOrgBset.Count > 0)
            {
                // db restore
                _DB.mainAdapter.UpdateLabelDataAll(true);
            }
        }

        /// <summary>
        /// Rebuilds all three trees for the stage selected in cmbStage. Each tree gets a layer or
        /// mesh root, a boundary root and, outside the static module, a load root; every root has
        /// key 0 and a type that the drop handlers and SaveTreeData look up. All-data roots list
        /// every key in the model, and activated or deactivated roots list the stage's stored keys.
        /// Keys whose record cannot be read are skipped.
        /// </summary>
        public void InitializeTree()
        {
            this.trvData.DeleteAll();
            this.trvActivated.DeleteAll();
            this.trvDeactivated.DeleteAll();

            uint key = this.cmbStage.GetCurSelKey();
            // If the stage record cannot be read, the trees stay empty and _stagD keeps whatever
            // it held before.
            if (!_DB.stagAdapter.GetStag(key, _stagD))
            {
                return;
            }

            // A stage with no stored contents shows empty activated and deactivated roots.
            if (!_DB.stagAdapter.GetStgm(key, _stgmD))
            {
                _stgmD.Initialize();
            }

            // leftimagelist
            bool isLayr = IsLayr(ref _stagD);   // layer or mesh
            // Image index 0 shows a layer or mesh icon depending on the stage purpose.
            Bitmap layrOrMeshBmp = isLayr ? Properties.Resources.layer_16 : Properties.Resources.mesh_16;

            // data
            if (this.trvData.LeftImageList == null)
            {
                this.trvData.LeftImageList = new ImageList();
            }

            // Each list is cleared and refilled so that indexes 0, 1 and 2 always mean
            // layer-or-mesh, boundary and load; GetDefaultNode's last argument and AddNode depend
            // on this order.
            this.trvData.LeftImageList.Images.Clear();
            this.trvData.LeftImageList.Images.Add(layrOrMeshBmp);
            this.trvData.LeftImageList.Images.Add(Properties.Resources.Support_16);
            this.trvData.LeftImageList.Images.Add(Properties.Resources.NodalLoad_16);

            // activated
            if (this.trvActivated.LeftImageList == null)
            {
                this.trvActivated.LeftImageList = new ImageList();
            }

            this.trvActivated.LeftImageList.Images.Clear();
            this.trvActivated.LeftImageList.Images.Add(layrOrMeshBmp);
            this.trvActivated.LeftImageList.Images.Add(Properties.Resources.Support_16);
            this.trvActivated.LeftImageList.Images.Add(Properties.Resources.NodalLoad_16);

            // deactivated
            if (this.trvDeactivated.LeftImageList == null)
            {
                this.trvDeactivated.LeftImageList = new ImageList();
            }

            this.trvDeactivated.LeftImageList.Images.Clear();
            this.trvDeactivated.LeftImageList.Images.Add(layrOrMeshBmp);
            this.trvDeactivated.LeftImageList.Images.Add(Properties.Resources.Support_16);
            this.trvDeactivated.LeftImageList.Images.Add(Properties.Resources.NodalLoad_16);

            // 0. All data tree
            MTreeNode rootNode = null;
            MTreeNode cNode = null;

            uint[] aKeys;
            if (isLayr)
            {
                // layer
                rootNode = this.trvData.GetDefaultNode(TM._LS("IDS_LAYER_SET"), true, false, 0);
                rootNode.SetInfo((uint)MTreeStageItemType._D_LAYERSET_ROOT, 0);

                // GetLayrKeyList returns the count and the keys; a count of zero leaves the root
                // without children.
                int iCnt = _DB.geomAdapter.GetLayrKeyList(out aKeys);
                if (iCnt > 0)
                {
                    T_LAYR_CS layrD = new T_LAYR_CS();
                    foreach (uint layrKey in aKeys)
                    {
                        if (_DB.geomAdapter.GetLayr(layrKey, layrD))
                        {
                            cNode = this.trvData.GetDefaultNode(layrD.strName, false, false, 0);
                            cNode.SetInfo((uint)MTreeStageItemType._D_LAYERSET, layrKey);
                            rootNode.Nodes.Add(cNode);
                        }
                    }
                }

                this.trvData.Nodes.Add(rootNode);
            }
            else
            {
                // mesh
                rootNode = this.trvData.GetDefaultNode(TM._LS("IDS_MESH_SET"), true, false, 0);
                rootNode.SetInfo((uint)MTreeStageItemType._D_MESHSET_ROOT, 0);

                int iCnt = _DB.meshAdapter.GetMeshKeyList(out aKeys);
                if (iCnt > 0)
                {
                    T_MESH_CS meshD = new T_MESH_CS();
                    foreach (uint meshKey in aKeys)
                    {
                        if (_DB.meshAdapter.GetMesh(meshKey, meshD))
                        {
                            cNode = this.trvData.GetDefaultNode(meshD.strName, false, false, 0);
                            cNode.SetInfo((uint)MTreeStageItemType._D_MESHSET, meshKey);
                            rootNode.Nodes.Add(cNode);
                        }
                    }
                }

                this.trvData.Nodes.Add(rootNode);
            }

            // boundary
            rootNode = this.trvData.GetDefaultNode(TM._LS("IDS_BOUNDARY_SET"), true, false, 1);
            // Boundary sets are always shown, whatever the stage purpose or module type.
            rootNode.SetInfo((uint)MTreeStageItemType._D_BNDRSET_ROOT, 0);

            int iCnt2 = _DB.bndrAdapter.GetBsetKeyList(out aKeys);
            if (iCnt2 > 0)
            {
                T_BSET_CS bsetD = new T_BSET_CS();
                foreach (uint bsetKey in aKeys)
                {
                    if (_DB.bndrAdapter.GetBset(bsetKey, bsetD))
                    {
                        cNode = this.trvData.GetDefaultNode(bsetD.strName, false, false, 1);
                        cNode.SetInfo((uint)MTreeStageItemType._D_BNDRSET, bsetKey);
                        rootNode.Nodes.Add(cNode);
                    }
                }
            }

            this.trvData.Nodes.Add(rootNode);

            // load
            if (_curModuleType != D_PGM_MODULE_TYPE.DGN_GSA_STATIC)
            {
                // The load set root is only built outside DGN_GSA_STATIC, matching SaveTreeData,
                // which only reads it then.
                rootNode = this.trvData.GetDefaultNode(TM._LS("IDS_LOAD_SET"), true, false, 2);
                rootNode.SetInfo((uint)MTreeStageItemType._D_LOADSET_ROOT, 0);

                int iCnt3 = _DB.loadAdapter.GetLsetKeyList(out aKeys);
                if (iCnt3 > 0)
                {
                    T_LSET_CS lsetD = new T_LSET_CS();
                    foreach (uint lsetKey in aKeys)
                    {
                        if (_DB.loadAdapter.GetLset(lsetKey, lsetD))
                        {
                            cNode = this.trvData.GetDefaultNode(lsetD.strName, false, false, 2);
                            cNode.SetInfo((uint)MTreeStageItemType._D_LOADSET, lsetKey);
                            rootNode.Nodes.Add(cNode);
                        }
                    }
                }

                this.trvData.Nodes.Add(rootNode);
            }

            // 1. Activated data tree
            MTreeNode curRootNode = null;
            MTreeNode curCNode;
            if (isLayr)
            {
                // layer
                curRootNode = this.trvData.GetDefaultNode(TM._LS("IDS_LAYER_SET"), true, false, 0);
                // Nodes for the activated and deactivated trees are also created through
                // trvData.GetDefaultNode and then added to those trees; only the type set by
                // SetInfo tells them apart.
                curRootNode.SetInfo((uint)MTreeStageItemType._AC_LAYERSET_ROOT, 0);
                if (_stgmD.aActiveLayrK.Count > 0)
                {
                    T_LAYR_CS layrD = new T_LAYR_CS();
                    foreach (uint layrKey in _stgmD.aActiveLayrK)
                    {
                        if (_DB.geomAdapter.GetLayr(layrKey, layrD))
                        {
                            curCNode = this.trvData.GetDefaultNode(layrD.strName, false, false, 0);
                            curCNode.SetInfo((uint)MTreeStageItemType._AC_LAYERSET, layrKey);
                            curRootNode.Nodes.Add(curCNode);
                        }
                    }
                }

                this.trvActivated.Nodes.Add(curRootNode);
            }
            else
            {
                // mesh
                curRootNode = this.trvData.GetDefaultNode(TM._LS("IDS_MESH_SET"), true, false, 0);
                curRootNode.SetInfo((uint)MTreeStageItemType._AC_MESHSET_ROOT, 0);
                if (_stgmD.aActiveMeshD.Count > 0)
                {
                    T_MESH_CS meshD = new T_MESH_CS();
                    for (int i = 0; i < _stgmD.aActiveMeshD.Count; i++)
                    {
                        // Activated meshes come from aActiveMeshD entries, while deactivated
                        // meshes come from a plain key list.
                        uint meshKey = _stgmD.aActiveMeshD[i].MeshK;
                        if (_DB.meshAdapter.GetMesh(meshKey, meshD))
                        {
                            curCNode = this.trvData.GetDefaultNode(meshD.strName, false, false, 0);
                            curCNode.SetInfo((uint)MTreeStageItemType._AC_MESHSET, meshKey);
                            curRootNode.Nodes.Add(curCNode);
                        }
                    }
                }

                this.trvActivated.Nodes.Add(curRootNode);
            }

            curRootNode = this.trvData.GetDefaultNode(TM._LS("IDS_BOUNDARY_SET"), true, false, 1);
            curRootNode.SetInfo((uint)MTreeStageItemType._AC_BNDRSET_ROOT, 0);

            if (_stgmD.aActiveBsetK.Count > 0)
            {
                T_BSET_CS bsetD = new T_BSET_CS();
                foreach (uint bsetKey in _stgmD.aActiveBsetK)
                {
                    if (_DB.bndrAdapter.GetBset(bsetKey, bsetD))
                    {
                        curCNode = this.trvData.GetDefaultNode(bsetD.strName, false, false, 1);
                        curCNode.SetInfo((uint)MTreeStageItemType._AC_BNDRSET, bsetKey);
                        curRootNode.Nodes.Add(curCNode);
                    }
                }
            }

            this.trvActivated.Nodes.Add(curRootNode);

            if (_curModuleType != D_PGM_MODULE_TYPE.DGN_GSA_STATIC)
            {
                curRootNode = this.trvData.GetDefaultNode(TM._LS("IDS_LOAD_SET"), true, false, 2);
                curRootNode.SetInfo((uint)MTreeStageItemType._AC_LOADSET_ROOT, 0);

                T_LSET_CS lsetD = new T_LSET_CS();
                if (_stgmD.aActiveLsetK.Count > 0)
                {
                    foreach (uint lsetKey in _stgmD.aActiveLsetK)
                    {
                        if (_DB.loadAdapter.GetLset(lsetKey, lsetD))
                        {
                            curCNode = this.trvData.GetDefaultNode(lsetD.strName, false, false, 2);
                            curCNode.SetInfo((uint)MTreeStageItemType._AC_LOADSET, lsetKey);
                            curRootNode.Nodes.Add(curCNode);
                        }
                    }
                }

                this.trvActivated.Nodes.Add(curRootNode);
            }

            // 2. Deactivated data tree
            MTreeNode deRootNode = null;
            MTreeNode deCNode = null;
            if (isLayr)
            {
                // layer
                deRootNode = this.trvData.GetDefaultNode(TM._LS("IDS_LAYER_SET"), true, false, 0);
                // Deactivated roots use the _DA_* types, which the drag handlers use to tell which
                // tree a node belongs to.
                deRootNode.SetInfo((uint)MTreeStageItemType._DA_LAYERSET_ROOT, 0);

                if (_stgmD.aDeactiveLayrK.Count > 0)
                {
                    T_LAYR_CS layrD = new T_LAYR_CS();
                    foreach (uint layrKey in _stgmD.aDeactiveLayrK)
                    {
                        if (_DB.geomAdapter.GetLayr(layrKey, layrD))
                        {
                            deCNode = this.trvData.GetDefaultNode(layrD.strName, false, false, 0);
                            deCNode.SetInfo((uint)MTreeStageItemType._DA_LAYERSET, layrKey);
                            deRootNode.Nodes.Add(deCNode);
                        }
                    }
                }

                this.trvDeactivated.Nodes.Add(deRootNode);
            }
            else
            {
                // mesh
                deRootNode = this.trvData.GetDefaultNode(TM._LS("IDS_MESH_SET"), true, false, 0);
                deRootNode.SetInfo((uint)MTreeStageItemType._DA_MESHSET_ROOT, 0);

                if (_stgmD.aDeactiveMeshK.Count > 0)
                {
                    T_MESH_CS meshD = new T_MESH_CS();
                    foreach (uint meshKey in _stgmD.aDeactiveMeshK)
                    {
                        if (_DB.meshAdapter.GetMesh(meshKey, meshD))
                        {
                            deCNode = this.trvData.GetDefaultNode(meshD.strName, false, false, 0);
                            deCNode.SetInfo((uint)MTreeStageItemType._DA_MESHSET, meshKey);
                            deRootNode.Nodes.Add(deCNode);
                        }
                    }
                }

                this.trvDeactivated.Nodes.Add(deRootNode);
            }

            deRootNode = this.trvData.GetDefaultNode(TM._LS("IDS_BOUNDARY_SET"), true, false, 1);
            deRootNode.SetInfo((uint)MTreeStageItemType._DA_BNDRSET_ROOT, 0);

            if (_stgmD.aDeactiveBsetK.Count > 0)
            {
                T_BSET_CS bsetD = new T_BSET_CS();
                foreach (uint bsetKey in _stgmD.aDeactiveBsetK)
                {
                    if (_DB.bndrAdapter.GetBset(bsetKey, bsetD))
                    {
                        deCNode = this.trvData.GetDefaultNode(bsetD.strName, false, false, 1);
                        deCNode.SetInfo((uint)MTreeStageItemType._DA_BNDRSET, bsetKey);
                        deRootNode.Nodes.Add(deCNode);
                    }
                }
            }

            this.trvDeactivated.Nodes.Add(deRootNode);

            if (_curModuleType != D_PGM_MODULE_TYPE.DGN_GSA_STATIC)
            {
                deRootNode = this.trvData.GetDefaultNode(TM._LS("IDS_LOAD_SET"), true, false, 2);
                deRootNode.SetInfo((uint)MTreeStageItemType._DA_LOADSET_ROOT, 0);

                if (_stgmD.aDeactiveLsetK.Count > 0)
                {
                    T_LSET_CS lsetD = new T_LSET_CS();
                    foreach (uint lsetKey in _stgmD.aDeactiveLsetK)
                    {
                        if (_DB.loadAdapter.GetLset(lsetKey, lsetD))
                        {
                            deCNode = this.trvData.GetDefaultNode(lsetD.strName, false, false, 2);
                            deCNode.SetInfo((uint)MTreeStageItemType._DA_LOADSET, lsetKey);
                            deRootNode.Nodes.Add(deCNode);
                        }
                    }
                }

                this.trvDeactivated.Nodes.Add(deRootNode);
            }

            // 정렬.
            ResetTreeByOrder();
        }

        /// <summary>
        /// Reorders the children of every root in all three trees by the parent's SortIndex.
        /// Painting is suspended during the reorder with BeginUpdate and resumed with EndUpdate.
        /// </summary>
        public void ResetTreeByOrder()
        {
            int iOrder = _parentForm.SortIndex;

            this.trvDeactivated.BeginUpdate();
            this.trvActivated.BeginUpdate();
            this.trvData.BeginUpdate();
            foreach (MTreeNode dataNode in this.trvData.Nodes)
            {
                ResetTreeByOrder_Data(iOrder, dataNode);
            }
            foreach (MTreeNode dataNode in this.trvActivated.Nodes)
            {
                ResetTreeByOrder_Data(iOrder, dataNode);
            }
            foreach (MTreeNode dataNode in this.trvDeactivated.Nodes)
            {
                ResetTreeByOrder_Data(iOrder, dataNode);
            }
            this.trvDeactivated.EndUpdate();
            this.trvActivated.EndUpdate();
            this.trvData.EndUpdate();
        }

        /// <summary>
        /// With order 0, children are sorted by their text; with any other value, by NKey in
        /// ascending order. Only the direct children of the given node are reordered, which covers
        /// the one-level trees this control builds.
        /// </summary>
        private void ResetTreeByOrder_Data(int iOrder, MTreeNode node)
        {
            if (iOrder == 0)    // name
            {
                Dictionary<string, MTreeNode> dicTree = new Dictionary<string, MTreeNode>();
                foreach (MTreeNode item in node.Nodes)
                {
                    // Sibling texts must be unique here, since Dictionary.Add throws on a repeated
                    // key.
                    dicTree.Add(item.Text, item);
                }

                List<string> keys = dicTree.Keys.ToList();
                // List<string>.Sort uses the default culture-aware string comparison.
                keys.Sort();
                node.Nodes.Clear();

                foreach (string key in keys)
                {
                    node.Nodes.Add(dicTree[key]);
                }

                dicTree.Clear();
            }
            else   // creation
            {
                Dictionary<uint, MTreeNode> dicTree = new Dictionary<uint, MTreeNode>();
                foreach (MTreeNode item in node.Nodes)
                {
                    // Keys are assumed unique under one root; AddNode refuses to add a key that is
                    // already present.
                    dicTree.Add(item.NKey, item);
                }

                List<uint> keys = dicTree.Keys.ToList();
                keys.Sort();
                node.Nodes.Clear();

                foreach (uint key in keys)
                {
                    node.Nodes.Add(dicTree[key]);
                }
                dicTree.Clear();
            }
        }

        /// <summary>
        /// Copies AddNode's text and key into a new node of type AddType under the root of type
        /// pType in the given tree. It does nothing if the root is missing or a child with the same
        /// key already exists, which stops the same key from appearing twice. The icon index is 1
        /// for boundary sets, 2 for load sets and 0 otherwise.
        /// </summary>
        private void AddNode(MTreeNode AddNode,  MTreeView tree, MTreeStageItemType pType, MTreeStageItemType AddType)
        {
            MTreeNode rootNode = tree.FindNode2((uint)pType, 0);
            if (rootNode == null)
            {
                return;
            }

            for (int i = 0; i < rootNode.Nodes.Count; i++)
            {
                if (((MTreeNode)rootNode.Nodes[i]).NKey == AddNode.NKey)
                {
                    return;
                }
            }

            int iImageIndex = 0;
            if (AddType == MTreeStageItemType._AC_BNDRSET || 
                AddType == MTreeStageItemType._DA_BNDRSET)
            {
                iImageIndex = 1;
            }
            if (AddType == MTreeStageItemType._AC_LOADSET ||
                AddType == MTreeStageItemType._DA_LOADSET)
            {
                iImageIndex = 2;
            }
            MTreeNode cNode = tree.GetDefaultNode(AddNode.Text, false, false, iImageIndex);
            cNode.SetInfo((uint)AddType, AddNode.NKey);
            rootNode.Nodes.Add(cNode);
        }

        /// <summary>
        /// Moves a whole category into the activated tree: the activated root is refilled with
        /// every key the model has, and the matching deactivated root is emptied. 0 means layers or
        /// meshes, depending on the stage purpose; 1 means boundary sets; 2 means load sets outside
        /// the static module. If there are no keys or no root, it returns without changing either
        /// tree.
        /// </summary>
        private void ActiveSetNode(int nSetType)
        {
            // Layer
            if (nSetType == 0)
            {
                uint[] aKeys;
                if (IsLayr(ref _stagD))
                {
                    // layer
                    int iCnt2 = _DB.geomAdapter.GetLayrKeyList(out aKeys);
                    if (iCnt2 < 1)
                    {
                        return;
                    }

                    MTreeNode rootNode = trvActivated.FindNode2((uint)MTreeStageItemType._AC_LAYERSET_ROOT, 0);
                    if (rootNode == null)
                    {
                        return;
                    }

                    MTreeNode cNode = null;
                    // The root is cleared before refilling, so keys that were already active are
                    // not duplicated.
                    rootNode.Nodes.Clear();
                    T_LAYR_CS layrD = new T_LAYR_CS();
                    foreach (uint layrKey in aKeys)
                    {
                        if (_DB.geomAdapter.GetLayr(layrKey, layrD))
                        {
                            cNode = trvActivated.GetDefaultNode(layrD.strName, false, false, 0);
                            cNode.SetInfo((uint)MTreeStageItemType._AC_LAYERSET, layrKey);
                            rootNode.Nodes.Add(cNode);
                        }
                    }

                    RemoveSetNode(trvDeactivated, MTreeStageItemType._DA_LAYERSET_ROOT);
                }
                else
                {
                    // mesh
                    int iCnt2 = _DB.meshAdapter.GetMeshKeyList(out aKeys);
                    if (iCnt2 < 1)
                    {
                        return;
                    }

                    MTreeNode rootNode = trvActivated.FindNode2((uint)MTreeStageItemType._AC_MESHSET_ROOT, 0);
                    if (rootNode == null)
                    {
                        return;
                    }

                    MTreeNode cNode = null;
                    rootNode.Nodes.Clear();
                    T_MESH_CS meshD = new T_MESH_CS();
                    foreach (uint meshKey in aKeys)
                    {
                        if (_DB.meshAdapter.GetMesh(meshKey, meshD))
                        {
                            cNode = trvActivated.GetDefaultNode(meshD.strName, false, false, 0);
                            cNode.SetInfo((uint)MTreeStageItemType._AC_MESHSET, meshKey);
                            rootNode.Nodes.Add(cNode);
                        }
                    }

                    RemoveSetNode(trvDeactivated, MTreeStageItemType._DA_MESHSET_ROOT);
                }
            }
            // BSET
            else if (nSetType == 1)
            {
                uint[] aKeys;
                int iCnt2 = _DB.bndrAdapter.GetBsetKeyList(out aKeys);
                if (iCnt2 < 1)
                {
                    return;
                }

                MTreeNode rootNode = trvActivated.FindNode2((uint)MTreeStageItemType._AC_BNDRSET_ROOT, 0);
                if (rootNode == null)
                {
                    return;
                }

                MTreeNode cNode = null;
                rootNode.Nodes.Clear();
                T_BSET_CS bsetD = new T_BSET_CS();
                foreach (uint bsetKey in aKeys)
                {
                    if (_DB.bndrAdapter.GetBset(bsetKey, bsetD))
                    {
                        cNode = trvActivated.GetDefaultNode(bsetD.strName, false, false, 1);
                        cNode.SetInfo((uint)MTreeStageItemType._AC_BNDRSET, bsetKey);
                        rootNode.Nodes.Add(cNode);
                    }
                }

                // With every boundary set now active, the accumulated list becomes the full key
                // list.
                _lstAccumBsetK.Clear();
                _lstAccumBsetK.AddRange(aKeys);

                RemoveSetNode(trvDeactivated, MTreeStageItemType._DA_BNDRSET_ROOT);
            }
            // LSET
            else if (_curModuleType != D_PGM_MODULE_TYPE.DGN_GSA_STATIC &&
                nSetType == 2)
            {
                // For any other nSetType value, or for 2 in the static module, the method does
                // nothing.
                uint[] aKeys;
                int iCnt2 = _DB.loadAdapter.GetLsetKeyList(out aKeys);
                if (iCnt2 < 1)
                {
                    return;
                }

                MTreeNode rootNode = trvActivated.FindNode2((uint)MTreeStageItemType._AC_LOADSET_ROOT, 0);
                if (rootNode == null)
                {
                    return;
                }

                MTreeNode cNode = null;
                rootNode.Nodes.Clear();
                T_LSET_CS lsetD = new T_LSET_CS();
                foreach (uint lsetKey in aKeys)
                {
                    if (_DB.loadAdapter.GetLset(lsetKey, lsetD))
                    {
                        cNode = trvActivated.GetDefaultNode(lsetD.strName, false, false, 2);
                        cNode.SetInfo((uint)MTreeStageItemType._AC_LOADSET, lsetKey);
                        rootNode.Nodes.Add(cNode);
                    }
                }

                _lstAccumLsetK.Clear();
                _lstAccumLsetK.AddRange(aKeys);

                RemoveSetNode(trvDeactivated, MTreeStageItemType._DA_LOADSET_ROOT);
            }
        }

        /// <summary>
        /// Mirror of ActiveSetNode: refills the deactivated root with every key of the category and
        /// empties the activated root. The accumulated set lists are not touched here;
        /// Deactive_DragDrop clears them itself.
        /// </summary>
        private void DeactiveSetNode(int nSetType)
        {
            // Layer
            if (nSetType == 0)
            {
                uint[] aKeys;
                if (IsLayr(ref _stagD))
                {
                    // layer
                    int iCnt2 = _DB.geomAdapter.GetLayrKeyList(out aKeys);
                    if (iCnt2 < 1)
                    {
                        return;
                    }

                    MTreeNode rootNode = trvDeactivated.FindNode2((uint)MTreeStageItemType._DA_LAYERSET_ROOT, 0);
                    if (rootNode == null)
                    {
                        return;
                    }

                    MTreeNode cNode = null;
                    rootNode.Nodes.Clear();
                    T_LAYR_CS layrD = new T_LAYR_CS();
                    foreach (uint layrKey in aKeys)
                    {
                        if (_DB.geomAdapter.GetLayr(layrKey, layrD))
                        {
                            cNode = trvDeactivated.GetDefaultNode(layrD.strName, false, false, 0);
                            cNode.SetInfo((uint)MTreeStageItemType._DA_LAYERSET, layrKey);
                            rootNode.Nodes.Add(cNode);
                        }
                    }

                    RemoveSetNode(trvActivated, MTreeStageItemType._AC_LAYERSET_ROOT);
                }
                else
                {
                    // mesh
                    int iCnt2 = _DB.meshAdapter.GetMeshKeyList(out aKeys);
                    if (iCnt2 < 1)
                    {
                        return;
                    }

                    MTreeNode rootNode = trvDeactivated.FindNode2((uint)MTreeStageItemType._DA_MESHSET_ROOT, 0);
                    if (rootNode == null)
                    {
                        return;
                    }

                    MTreeNode cNode = null;
                    rootNode.Nodes.Clear();
                    T_MESH_CS meshD = new T_MESH_CS();
                    foreach (uint meshKey in aKeys)
                    {
                        if (_DB.meshAdapter.GetMesh(meshKey, meshD))
                        {
                            cNode = trvDeactivated.GetDefaultNode(meshD.strName, false, false, 0);
                            cNode.SetInfo((uint)MTreeStageItemType._DA_MESHSET, meshKey);
                            rootNode.Nodes.Add(cNode);
                        }
                    }

                    RemoveSetNode(trvActivated, MTreeStageItemType._AC_MESHSET_ROOT);
                }
            }
            // BSET
            else if (nSetType == 1)
            {
                uint[] aKeys;
                int iCnt2 = _DB.bndrAdapter.GetBsetKeyList(out aKeys);
                if (iCnt2 < 1)
                {
                    return;
                }

                MTreeNode rootNode = trvDeactivated.FindNode2((uint)MTreeStageItemType._DA_BNDRSET_ROOT, 0);
                if (rootNode == null)
                {
                    return;
                }

                MTreeNode cNode = null;
                rootNode.Nodes.Clear();
                T_BSET_CS bsetD = new T_BSET_CS();
                foreach (uint bsetKey in aKeys)
                {
                    if (_DB.bndrAdapter.GetBset(bsetKey, bsetD))
                    {
                        cNode = trvDeactivated.GetDefaultNode(bsetD.strName, false, false, 1);
                        cNode.SetInfo((uint)MTreeStageItemType._DA_BNDRSET, bsetKey);
                        rootNode.Nodes.Add(cNode);
                    }
                }

                // The boundary branch leaves _lstAccumBsetK alone; the caller clears it after this
                // returns.
                RemoveSetNode(trvActivated, MTreeStageItemType._AC_BNDRSET_ROOT);
            }
            // LSET
            else if (_curModuleType != D_PGM_MODULE_TYPE.DGN_GSA_STATIC &&
                nSetType == 2)
            {
                uint[] aKeys;
                int iCnt2 = _DB.loadAdapter.GetLsetKeyList(out aKeys);
                if (iCnt2 < 1)
                {
                    return;
                }

                MTreeNode rootNode = trvDeactivated.FindNode2((uint)MTreeStageItemType._DA_LOADSET_ROOT, 0);
                if (rootNode == null)
                {
                    return;
                }

                MTreeNode cNode = null;
                rootNode.Nodes.Clear();
                T_LSET_CS lsetD = new T_LSET_CS();
                foreach (uint lsetKey in aKeys)
                {
                    if (_DB.loadAdapter.GetLset(lsetKey, lsetD))
                    {
                        cNode = trvDeactivated.GetDefaultNode(lsetD.strName, false, false, 2);
                        cNode.SetInfo((uint)MTreeStageItemType._DA_LOADSET, lsetKey);
                        rootNode.Nodes.Add(cNode);
                    }
                }

                RemoveSetNode(trvActivated, MTreeStageItemType._AC_LOADSET_ROOT);
            }
        }

        /// <summary>
        /// Empties the children of the root of the given type; a missing root is ignored.
        /// </summary>
        private void RemoveSetNode(MTreeView tree, MTreeStageItemType pType)
        {
            MTreeNode rootNode = tree.FindNode2((uint)pType, 0);
            if (rootNode == null)
            {
                return;
            }

            rootNode.Nodes.Clear();
        }

        /// <summary>
        /// Removes the first child whose NKey matches. AddNode keeps keys unique, so at most one
        /// child can match; a missing root or key is ignored.
        /// </summary>
        private void RemoveNode(MTreeView tree, MTreeStageItemType pType, uint key)
        {
            MTreeNode rootNode = tree.FindNode2((uint)pType, 0);
            if (rootNode == null)
            {
                return;
            }

            for (int i = 0; i < rootNode.Nodes.Count; i++)
            {
                if (((MTreeNode)rootNode.Nodes[i]).NKey == key)
                {
                    rootNode.Nodes.RemoveAt(i);
                    return;
                }
            }
        }
        #endregion
        #endregion;

        #region Events

        /// <summary>
        /// Registration is tied to the window handle, so a control without a live handle never
        /// receives LangUpdate.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            TM.INSTANCE.LangAttach(this);
            base.OnHandleCreated(e);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            TM.INSTANCE.LangDetach(this);
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// InitCtrl must run before UpdateCurStageCheckInfo, because the replay depends on the
        /// module type and the origin data it captures.
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e)
        {
            InitCtrl();

            UpdateCurStageCheckInfo();
        }

        void _parentForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            RestoreCheckInfo();
        }

        /// <summary>
        /// The modified flag is cleared before DataApply runs. The stage preview is then recomputed
        /// whether or not anything was applied.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            if (_parentForm.IsModifiedData)
            {
                _parentForm.IsModifiedData = false;

                _parentForm.DataApply(false);
            }

            UpdateCurStageCheckInfo();
        }

        /// <summary>
        /// Steps the selection back by one, stopping at 0. Example: at index 0 it becomes -1 and is
        /// clamped to 0, so the same stage is reselected.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            if (cmbStage.Items.Count == 0)
            {
                return;
            }

            _newSelectedIndex--;
            if (_newSelectedIndex < 0)
            {
                _newSelectedIndex = 0;
            }
            
            this.cmbStage.SelectedIndex = _newSelectedIndex;

            // If the combo already raised SelectedIndexChanged on the assignment above, this
            // second call finds the index unchanged and only re-applies the partial factor key and
            // the enabled state.
            cmbStage_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Steps the selection forward by one. An unselected combo (-1) is treated as index 0, so
        /// the first press selects index 1. Example: with 4 stages, index 3 becomes 4, which is out
        /// of range, so it falls back to _oldSelectedIndex.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            if (cmbStage.Items.Count == 0)
            {
                return;
            }

            if (_newSelectedIndex < 0)
            {
                _newSelectedIndex = 0;
            }

            _newSelectedIndex++;
            if (_newSelectedIndex >= cmbStage.Items.Count )
            {
                _newSelectedIndex = _oldSelectedIndex;
            }

            this.cmbStage.SelectedIndex = _newSelectedIndex;

            cmbStage_SelectedIndexChanged(sender, e);
        }

        private void cmbStage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbStage.Items.Count == 0)
            {
                return;
            }

            // 이전단계
            _newSelectedIndex = this.cmbStage.SelectedIndex;

            // The stage record is loaded before the index check, so _stagD and the partial factor
            // key follow the selection even when no rebuild happens.
            uint key = this.cmbStage.GetCurSelKey();
            if (!_DB.stagAdapter.GetStag(key, _stagD))
            {
                return;
            }

            _DB.mainAdapter.SetPartialFactorKey(_stagD.PaftK);
            
            // A rebuild happens on the first selection or when the index really changed; selecting
            // the same stage again does not discard tree edits.
            if (_oldSelectedIndex == -1 ||
                _newSelectedIndex != _oldSelectedIndex)
            {
                // Pending edits are applied while the trees and _oldSelectedIndex still describe
                // the stage being left, before InitializeTree clears the trees.
                if (_parentForm.IsModifiedData)
                {
                    _parentForm.ApplyDialog(false);
                }

                // From here on, saves target the new stage.
                _oldSelectedIndex = _newSelectedIndex;
                
                InitializeTree();
                UpdateCurStageCheckInfo();
            }

            // Runs after every successful stage read, whether or not the trees were rebuilt.
            EnableSubStageCtrl();
        }

        /// <summary>
        /// A sub-stage cannot be edited here: the labels, the three trees and the apply button are
        /// disabled, while the stage combo and the up/down buttons stay usable.
        /// </summary>
        private void EnableSubStageCtrl()
        {
            bool bEnable = !_stagD.bSubStage;

            lblData.Enabled = trvData.Enabled = bEnable;
            lblActivated.Enabled = trvActivated.Enabled = bEnable;
            lblDeactivated.Enabled = trvDeactivated.Enabled = bEnable;
            btnApply.Enabled = bEnable;
        }

        /// <summary>
        /// Makes every load set in the model count as active, replacing the accumulated list with
        /// the full key list.
        /// </summary>
        private void AddAllInAccumLsetKeys()
        {
            _lstAccumLsetK.Clear();

            uint[] aKeys = null;
            _DB.loadAdapter.GetLsetKeyList(out aKeys);
            for (int i = 0; i < aKeys.Length; i++)
            {
                _lstAccumLsetK.Add(aKeys[i]);
            }
        }

        /// <summary>
        /// Removes only the first occurrence of the key; the callers keep the list free of
        /// duplicates through Distinct or Except.
        /// </summary>
        private void DeleteInAccumLsetKeys(uint key)
        {
            int iPoint = -1;
            for (int i = 0; i < _lstAccumLsetK.Count; i++)
            {
                if (_lstAccumLsetK[i] == key)
                {
                    iPoint = i;
                    break;
                }
            }

            if (iPoint >= 0)
            {
                _lstAccumLsetK.RemoveAt(iPoint);
            }
        }

        /// <summary>
        /// Boundary set counterpart of AddAllInAccumLsetKeys.
        /// </summary>
        private void AddAllInAccumBsetKeys()
        {
            _lstAccumBsetK.Clear();

            uint[] aKeys = null;
            _DB.bndrAdapter.GetBsetKeyList(out aKeys);
            for (int i = 0; i < aKeys.Length; i++)
            {
                _lstAccumBsetK.Add(aKeys[i]);
            }
        }

        /// <summary>
        /// Boundary set counterpart of DeleteInAccumLsetKeys.
        /// </summary>
        private void DeleteInAccumBsetKeys(uint key)
        {
            int iPoint = -1;
            for (int i = 0; i < _lstAccumBsetK.Count; i++)
            {
                if (_lstAccumBsetK[i] == key)
                {
                    iPoint = i;
                    break;
                }
            }

            if (iPoint >= 0)
            {
                _lstAccumBsetK.RemoveAt(iPoint);
            }
        }

        #region Data
        /// <summary>
        /// Starts a drag from the all-data tree. Nothing can be dragged while no stage exists, and
        /// the dragged node array is kept in _aTreeNode for whichever tree receives the drop.
        /// </summary>
        private void Data_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (cmbStage.Items.Count < 1)
            {
                return;
            }

            MTreeView tree = (MTreeView)sender;
            TreeNodeAdv[] dragNodes = e.Item as TreeNodeAdv[];
            if (dragNodes == null)
            {
                return;
            }

            _aTreeNode = dragNodes;

            // DoDragDrop blocks until the drop finishes or is cancelled, so the target's DragDrop
            // handler runs before this call returns.
            tree.DoDragDrop(_aTreeNode, DragDropEffects.Move);
        }

        /// <summary>
        /// Pressing Escape cancels the drag; the same rule is used for all three trees.
        /// </summary>
        private void Data_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            if (e.EscapePressed)
            {
                e.Action = DragAction.Cancel;
            }
        }

        /// <summary>
        /// A drop onto the all-data tree takes the dragged nodes out of the activated or
        /// deactivated tree and adjusts the accumulated set lists to match. Nodes from the all-data
        /// tree itself have no case and are ignored. The modified flag is set before the checks, so
        /// even an empty drop marks the data as changed.
        /// </summary>
        public void Data_DragDrop(object sender, DragEventArgs e)
        {
            _parentForm.IsModifiedData = true;

            if (_aTreeNode == null)
            {
                return;
            }

            if (_aTreeNode.Length < 1)
            {
                return;
            }

            uint curKey = 0;
            MTreeStageItemType curType = (MTreeStageItemType)0;
            MTreeNode tNode;
            foreach (TreeNodeAdv treeNode in _aTreeNode)
            {
                tNode = (MTreeNode)treeNode;
                curType = (MTreeStageItemType)tNode.NEnumType;
                curKey = tNode.NKey;
                switch (curType)
                {
                    case MTreeStageItemType._AC_LAYERSET_ROOT:
                        RemoveSetNode(trvActivated, MTreeStageItemType._AC_LAYERSET_ROOT);
                        break;
                    case MTreeStageItemType._DA_LAYERSET_ROOT:
                        RemoveSetNode(trvDeactivated, MTreeStageItemType._DA_LAYERSET_ROOT);
                        break;
                    case MTreeStageItemType._AC_LAYERSET:
                        RemoveNode(trvActivated, MTreeStageItemType._AC_LAYERSET_ROOT, curKey);
                        break;
                    case MTreeStageItemType._DA_LAYERSET:
                        RemoveNode(trvDeactivated, MTreeStageItemType._DA_LAYERSET_ROOT, curKey);
                        break;

                    case MTreeStageItemType._AC_MESHSET_ROOT:
                        RemoveSetNode(trvActivated, MTreeStageItemType._AC_MESHSET_ROOT);
                        break;
                    case MTreeStageItemType._DA_MESHSET_ROOT:
                        RemoveSetNode(trvDeactivated, MTreeStageItemType._DA_MESHSET_ROOT);
                        break;
                    case MTreeStageItemType._AC_MESHSET:
                        RemoveNode(trvActivated, MTreeStageItemType._AC_MESHSET_ROOT, curKey);
                        break;
                    case MTreeStageItemType._DA_MESHSET:
                        RemoveNode(trvDeactivated, MTreeStageItemType._DA_MESHSET_ROOT, curKey);
                        break;

                    // Clearing the activated boundary root leaves no boundary set counted as
                    // active.
                    case MTreeStageItemType._AC_BNDRSET_ROOT:
                        RemoveSetNode(trvActivated, MTreeStageItemType._AC_BNDRSET_ROOT);
                        _lstAccumBsetK.Clear();
                        break;
                    // Emptying the deactivated boundary root means no boundary set is excluded any
                    // more, so every boundary key counts as active again.
                    case MTreeStageItemType._DA_BNDRSET_ROOT:
                        RemoveSetNode(trvDeactivated, MTreeStageItemType._DA_BNDRSET_ROOT);
                        AddAllInAccumBsetKeys();
                        break;
                    // Removing one activated boundary set also removes it from the accumulated
                    // list.
                    case MTreeStageItemType._AC_BNDRSET:
                        RemoveNode(trvActivated, MTreeStageItemType._AC_BNDRSET_ROOT, curKey);
                        DeleteInAccumBsetKeys(curKey);
                        break;
                    case MTreeStageItemType._DA_BNDRSET:
                        RemoveNode(trvDeactivated, MTreeStageItemType._DA_BNDRSET_ROOT, curKey);
                        _lstAccumBsetK.Add(curKey);
                        // Distinct keeps the re-added key from appearing twice when it was already
                        // counted as active.
                        _lstAccumBsetK = _lstAccumBsetK.Distinct().ToList();
                        break;

                    case MTreeStageItemType._AC_LOADSET_ROOT:
                        RemoveSetNode(trvActivated, MTreeStageItemType._AC_LOADSET_ROOT);
                        _lstAccumLsetK.Clear();
                        break;
                    case MTreeStageItemType._DA_LOADSET_ROOT:
                        RemoveSetNode(trvDeactivated, MTreeStageItemType._DA_LOADSET_ROOT);
                        AddAllInAccumLsetKeys();
                        break;
                    case MTreeStageItemType._AC_LOADSET:
                        RemoveNode(trvActivated, MTreeStageItemType._AC_LOADSET_ROOT, curKey);
                        DeleteInAccumLsetKeys(curKey);
                        break;
                    case MTreeStageItemType._DA_LOADSET:
                        RemoveNode(trvDeactivated, MTreeStageItemType._DA_LOADSET_ROOT, curKey);
                        _lstAccumLsetK.Add(curKey);
                        _lstAccumLsetK = _lstAccumLsetK.Distinct().ToList();
                        break;
                }
            }

            // 차> 현재
            UpdateDataTreeInfo(ref _aTreeNode);

            // 정렬.
            if (_parentForm.SortIndex == 0)
            {
                // Only name order is re-applied after the drop; with the key order the remaining
                // nodes are already in place.
                ResetTreeByOrder();
            }
        }

        /// <summary>
        /// The drop effect is decided by the first dragged node alone: Move when its NEnumType is
        /// greater than 8, None otherwise. The other selected nodes are not checked, and the drop
        /// handler ignores types it has no case for.
        /// </summary>
        private void Data_DragOver(object sender, DragEventArgs e)
        {
            if (_aTreeNode == null || _aTreeNode.Length < 1)
            {
                return;
            }

            if (_aTreeNode[0] == null)
            {
                return;
            }

            if (((MTreeNode)_aTreeNode[0]).NEnumType > 8)
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }
        #endregion

        #region Activated data
        /// <summary>
        /// Starts a drag from the activated tree. After DoDragDrop returns, the drop has already
        /// been handled, so the preview is recomputed from the stored stages and the edited trees
        /// when simulating.
        /// </summary>
        private void Active_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (cmbStage.Items.Count < 1)
            {
                return;
            }

            MTreeView tree = (MTreeView)sender;
            TreeNodeAdv[] dragNodes = e.Item as TreeNodeAdv[];
            if (dragNodes == null)
            {
                return;
            }

            _aTreeNode = dragNodes;
            
            tree.DoDragDrop(_aTreeNode, DragDropEffects.Move);

            // The backing field is read directly, so this refresh does not go through the
            // IsSimultated setter.
            if (_IsSimulated)
            {
                UpdateCurStageCheckInfo();
            }
        }

        private void Active_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            if (e.EscapePressed)
            {
                e.Action = DragAction.Cancel;
            }
        }

        /// <summary>
        /// A drop onto the activated tree moves nodes from the all-data or deactivated tree into
        /// the activated one. A root node activates its whole category through ActiveSetNode, and a
        /// child node is added under the activated root and removed from the deactivated one.
        /// Afterwards the trees are re-sorted when sorting by name, and the dropped items are shown
        /// through UpdateCurNodeCheckData.
        /// </summary>
        public void Active_DragDrop(object sender, DragEventArgs e)
        {
            _parentForm.IsModifiedData = true;

            if (_aTreeNode == null)
            {
                return;
            }

            if (_aTreeNode.Length < 1)
            {
                return;
            }

            uint curKey = 0;
            MTreeStageItemType curType = (MTreeStageItemType)0;
            MTreeNode tNode;
            foreach (TreeNodeAdv treeNode in _aTreeNode)
            {
                tNode = (MTreeNode)treeNode;
                curType = (MTreeStageItemType)tNode.NEnumType;
                curKey = tNode.NKey;
                switch (curType)
                {
                    case MTreeStageItemType._D_LAYERSET_ROOT:
                    case MTreeStageItemType._DA_LAYERSET_ROOT:
                        // Layer and mesh roots both pass 0; ActiveSetNode chooses layers or meshes
                        // from the stage purpose, not from the dropped node.
                        ActiveSetNode(0);                        
                        break;
                    case MTreeStageItemType._D_LAYERSET:
                    case MTreeStageItemType._DA_LAYERSET:
                        AddNode(tNode, trvActivated, MTreeStageItemType._AC_LAYERSET_ROOT, MTreeStageItemType._AC_LAYERSET);
                        RemoveNode(trvDeactivated, MTreeStageItemType._DA_LAYERSET_ROOT, curKey);
                        break;

                    case MTreeStageItemType._D_MESHSET_ROOT:
                    case MTreeStageItemType._DA_MESHSET_ROOT:
                        ActiveSetNode(0);
                        break;
                    case MTreeStageItemType._D_MESHSET:
                    case MTreeStageItemType._DA_MESHSET:
                        AddNode(tNode, trvActivated, MTreeStageItemType._AC_MESHSET_ROOT, MTreeStageItemType._AC_MESHSET);
                        RemoveNode(trvDeactivated, MTreeStageItemType._DA_MESHSET_ROOT, curKey);
                        break;

                    case MTreeStageItemType._D_BNDRSET_ROOT:
                    case MTreeStageItemType._DA_BNDRSET_ROOT:
                        ActiveSetNode(1);
                        break;
                    case MTreeStageItemType._D_BNDRSET:
                    case MTreeStageItemType._DA_BNDRSET:
                        AddNode(tNode, trvActivated, MTreeStageItemType._AC_BNDRSET_ROOT, MTreeStageItemType._AC_BNDRSET);
                        RemoveNode(trvDeactivated, MTreeStageItemType._DA_BNDRSET_ROOT, curKey);
                        break;

                    case MTreeStageItemType._D_LOADSET_ROOT:
                    case MTreeStageItemType._DA_LOADSET_ROOT:
                        ActiveSetNode(2);
                        // This refills the accumulated load set keys even when ActiveSetNode
                        // returned early because there were no load sets, no root, or the module
                        // is static.
                        AddAllInAccumLsetKeys();
                        break;
                    case MTreeStageItemType._D_LOADSET:
                    case MTreeStageItemType._DA_LOADSET:
                        AddNode(tNode, trvActivated, MTreeStageItemType._AC_LOADSET_ROOT, MTreeStageItemType._AC_LOADSET);
                        RemoveNode(trvDeactivated, MTreeStageItemType._DA_LOADSET_ROOT, curKey);
                        // A newly activated load set is counted at once, and Distinct stops a
                        // second drop of the same set from adding it twice.
                        _lstAccumLsetK.Add(curKey);
                        _lstAccumLsetK = _lstAccumLsetK.Distinct().ToList();

                        break;
                }
            }

            // 정렬.
            if (_parentForm.SortIndex == 0)
            {
                ResetTreeByOrder();
            }

            // 선택된 항목들을 지도에 적용한다.
            // display
            UpdateCurNodeCheckData(ref _aTreeNode, true);
        }

        /// <summary>
        /// Move is allowed when the first dragged node's NEnumType is below 9 or above 16, and
        /// refused in between; as elsewhere, only the first node is checked.
        /// </summary>
        private void Active_DragOver(object sender, DragEventArgs e)
        {
            if (_aTreeNode == null || _aTreeNode.Length < 1)
            {
                return;
            }

            if (_aTreeNode[0] == null)
            {
                return;
            }

            if (((MTreeNode)_aTreeNode[0]).NEnumType < 9 ||
                ((MTreeNode)_aTreeNode[0]).NEnumType > 16 )
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }
        #endregion

        #region Deactivated data
        /// <summary>
        /// Starts a drag from the deactivated tree. Unlike Active_ItemDrag, it does not recompute
        /// the preview after the drop.
        /// </summary>
        private void Deactive_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (cmbStage.Items.Count < 1)
            {
                return;
            }

            MTreeView tree = (MTreeView)sender;
            TreeNodeAdv[] dragNodes = e.Item as TreeNodeAdv[];
            if (dragNodes == null)
            {
                return;
            }

            _aTreeNode = dragNodes;

            tree.DoDragDrop(_aTreeNode, DragDropEffects.Move);
        }

        private void Deactive_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            if (e.EscapePressed)
            {
                e.Action = DragAction.Cancel;
            }
        }

        /// <summary>
        /// A drop onto the deactivated tree moves nodes from the all-data or activated tree into
        /// the deactivated one and drops them from the accumulated set lists. Afterwards the
        /// dropped layers or meshes are hidden at once through UpdateCurNodeCheckData, and the
        /// trees are re-sorted when sorting by name.
        /// </summary>
        public void Deactive_DragDrop(object sender, DragEventArgs e)
        {
            _parentForm.IsModifiedData = true;

            if (_aTreeNode == null)
            {
                return;
            }

            if (_aTreeNode.Length < 1)
            {
                return;
            }

            uint curKey = 0;
            MTreeStageItemType curType = (MTreeStageItemType)0;
            MTreeNode tNode;
            foreach (TreeNodeAdv treeNode in _aTreeNode)
            {
                tNode = (MTreeNode)treeNode;
                curType = (MTreeStageItemType)tNode.NEnumType;
                curKey = tNode.NKey;
                switch (curType)
                {
                    case MTreeStageItemType._D_LAYERSET_ROOT:
                    case MTreeStageItemType._AC_LAYERSET_ROOT:
                        // Layer and mesh roots both pass 0, and DeactiveSetNode decides between
                        // layers and meshes from _stagD.
                        DeactiveSetNode(0);
                        break;
                    case MTreeStageItemType._D_LAYERSET:
                    case MTreeStageItemType._AC_LAYERSET:
                        AddNode(tNode, trvDeactivated, MTreeStageItemType._DA_LAYERSET_ROOT, MTreeStageItemType._DA_LAYERSET);
                        RemoveNode(trvActivated, MTreeStageItemType._AC_LAYERSET_ROOT, curKey);
                        break;

                    case MTreeStageItemType._D_MESHSET_ROOT:
                    case MTreeStageItemType._AC_MESHSET_ROOT:
                        DeactiveSetNode(0);
                        break;
                    case MTreeStageItemType._D_MESHSET:
                    case MTreeStageItemType._AC_MESHSET:
                        AddNode(tNode, trvDeactivated, MTreeStageItemType._DA_MESHSET_ROOT, MTreeStageItemType._DA_MESHSET);
                        RemoveNode(trvActivated, MTreeStageItemType._AC_MESHSET_ROOT, curKey);
                        break;

                    case MTreeStageItemType._D_BNDRSET_ROOT:
                    case MTreeStageItemType._AC_BNDRSET_ROOT:
                        DeactiveSetNode(1);
                        // With every boundary set deactivated, none stays in the accumulated list.
                        _lstAccumBsetK.Clear();
                        break;
                    case MTreeStageItemType._D_BNDRSET:
                    case MTreeStageItemType._AC_BNDRSET:
                        AddNode(tNode, trvDeactivated, MTreeStageItemType._DA_BNDRSET_ROOT, MTreeStageItemType._DA_BNDRSET);
                        RemoveNode(trvActivated, MTreeStageItemType._AC_BNDRSET_ROOT, curKey);
                        // A single deactivated boundary set is removed from the accumulated list
                        // so that the next label refresh turns it off.
                        DeleteInAccumBsetKeys(curKey);
                        break;

                    case MTreeStageItemType._D_LOADSET_ROOT:
                    case MTreeStageItemType._AC_LOADSET_ROOT:
                        // Deactivating the load set category empties the accumulated load keys as
                        // well.
                        DeactiveSetNode(2);
                        _lstAccumLsetK.Clear();
                        break;
                    case MTreeStageItemType._D_LOADSET:
                    case MTreeStageItemType._AC_LOADSET:
                        AddNode(tNode, trvDeactivated, MTreeStageItemType._DA_LOADSET_ROOT, MTreeStageItemType._DA_LOADSET);
                        RemoveNode(trvActivated, MTreeStageItemType._AC_LOADSET_ROOT, curKey);
                        DeleteInAccumLsetKeys(curKey);
                        break;
                }
            }

            // 선택된 항목들을 지도에서 지운다.
            // display
            UpdateCurNodeCheckData(ref _aTreeNode, false);

            // 정렬
            if (_parentForm.SortIndex == 0)
            {
                ResetTreeByOrder();
            }
        }

        /// <summary>
        /// Move is allowed only when the first dragged node's NEnumType is below 17.
        /// </summary>
        private void Deactive_DragOver(object sender, DragEventArgs e)
        {
            if (_aTreeNode == null || _aTreeNode.Length < 1)
            {
                return;
            }

            if (_aTreeNode[0] == null)
            {
                return;
            }

            if (((MTreeNode)_aTreeNode[0]).NEnumType < 17)
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }
        #endregion

        #region Dialog, variable
        /// <summary>
        /// A drop on the control's own surface removes the dragged nodes from the activated or
        /// deactivated tree, using the same cases as Data_DragDrop. Unlike Data_DragDrop, it does
        /// not set the modified flag, touch the accumulated set lists, refresh the display or
        /// re-sort.
        /// </summary>
        public void Dialog_DragDrop(object sender, DragEventArgs e)
        {
            if (_aTreeNode == null)
            {
                return;
            }

            if (_aTreeNode.Length < 1)
            {
                return;
            }

            uint curKey = 0;
            MTreeStageItemType curType = (MTreeStageItemType)0;
            MTreeNode tNode;
            foreach (TreeNodeAdv treeNode in _aTreeNode)
            {
                tNode = (MTreeNode)treeNode;
                curType = (MTreeStageItemType)tNode.NEnumType;
                curKey = tNode.NKey;
                switch (curType)
                {
                    case MTreeStageItemType._AC_LAYERSET_ROOT:
                        RemoveSetNode(trvActivated, MTreeStageItemType._AC_LAYERSET_ROOT);
                        break;
                    case MTreeStageItemType._DA_LAYERSET_ROOT:
                        RemoveSetNode(trvDeactivated, MTreeStageItemType._DA_LAYERSET_ROOT);
                        break;
                    case MTreeStageItemType._AC_LAYERSET:
                        RemoveNode(trvActivated, MTreeStageItemType._AC_LAYERSET_ROOT, curKey);
                        break;
                    case MTreeStageItemType._DA_LAYERSET:
                        RemoveNode(trvDeactivated, MTreeStageItemType._DA_LAYERSET_ROOT, curKey);
                        break;

                    case MTreeStageItemType._AC_MESHSET_ROOT:
                        RemoveSetNode(trvActivated, MTreeStageItemType._AC_MESHSET_ROOT);
                        break;
                    case MTreeStageItemType._DA_MESHSET_ROOT:
                        RemoveSetNode(trvDeactivated, MTreeStageItemType._DA_MESHSET_ROOT);
                        break;
                    case MTreeStageItemType._AC_MESHSET:
                        RemoveNode(trvActivated, MTreeStageItemType._AC_MESHSET_ROOT, curKey);
                        break;
                    case MTreeStageItemType._DA_MESHSET:
                        RemoveNode(trvDeactivated, MTreeStageItemType._DA_MESHSET_ROOT, curKey);
                        break;

                    case MTreeStageItemType._AC_BNDRSET_ROOT:
                        RemoveSetNode(trvActivated, MTreeStageItemType._AC_BNDRSET_ROOT);
                        break;
                    case MTreeStageItemType._DA_BNDRSET_ROOT:
                        RemoveSetNode(trvDeactivated, MTreeStageItemType._DA_BNDRSET_ROOT);
                        break;
                    case MTreeStageItemType._AC_BNDRSET:
                        RemoveNode(trvActivated, MTreeStageItemType._AC_BNDRSET_ROOT, curKey);
                        break;
                    case MTreeStageItemType._DA_BNDRSET:
                        RemoveNode(trvDeactivated, MTreeStageItemType._DA_BNDRSET_ROOT, curKey);
                        break;

                    case MTreeStageItemType._AC_LOADSET_ROOT:
                        RemoveSetNode(trvActivated, MTreeStageItemType._AC_LOADSET_ROOT);
                        break;
                    case MTreeStageItemType._DA_LOADSET_ROOT:
                        RemoveSetNode(trvDeactivated, MTreeStageItemType._DA_LOADSET_ROOT);
                        break;
                    case MTreeStageItemType._AC_LOADSET:
                        RemoveNode(trvActivated, MTreeStageItemType._AC_LOADSET_ROOT, curKey);
                        break;
                    case MTreeStageItemType._DA_LOADSET:
                        RemoveNode(trvDeactivated, MTreeStageItemType._DA_LOADSET_ROOT, curKey);
                        break;
                }
            }
        }

        /// <summary>
        /// Same rule as Data_DragOver: Move only when the first dragged node's NEnumType is above
        /// 8.
        /// </summary>
        private void Dialog_DragOver(object sender, DragEventArgs e)
        {
            if (_aTreeNode == null || _aTreeNode.Length < 1)
            {
                return;
            }

            if (_aTreeNode[0] == null)
            {
                return;
            }

            if (((MTreeNode)_aTreeNode[0]).NEnumType > 8)
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }
        #endregion

        #endregion

    }
}
