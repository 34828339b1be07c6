/*
 * Lets the user list, create, edit, delete and reorder construction stages kept by the stage
 * adapter of the shared DBAdapter document. On load, InitCtrls fills the analysis type combo for
 * the current module and wires the tree. InitilizeTreeData then adds one node per stored stage and
 * selects one, and Data2Dlg copies that stage into the controls. Selecting a node sets SelectedKey
 * and calls Data2Dlg again. Add and Modify call Dlg2Data to copy the controls back into the shared
 * _stagD record before writing it. The tree is rebuilt from notifyUpdate, which NotifyCtrl calls
 * while the window handle exists, when the update buffer reports a stage add, modify or delete.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using gdbAdapter;
using MLib;
using GTS2D_adp;

namespace CymeVio
{
    public partial class DefineConstructionStageNoFac : SFormBase, DBUpdateConnector
    {
        /// <summary>
        /// Created once in InitCtrls. DragOver feeds it the node under the cursor, and DragDrop
        /// reads the highlighted node and drop position back from it.
        /// </summary>
        TreeViewAdvDragHighlightTracker treeViewDragHighlightTracker;

        /// <summary>
        /// Set only by the constructor. Data2Dlg uses it to enable btnActiveData, which sends the
        /// stage model command.
        /// </summary>
        bool _IsParentMainForm;
        /// <summary>
        /// Key of the stage being edited. 0 means none, and Data2Dlg then shows a freshly
        /// initialized record. btnModify writes to this key.
        /// </summary>
        uint _selectedKey;
        public uint SelectedKey
        {
            get { return _selectedKey; }
            set { _selectedKey = value; }
        }
        /// <summary>
        /// Returns the same object as _stagD, so btnUserDefineStep reads the time steps from the
        /// record the dialog is editing.
        /// </summary>
        public T_STAG_D_CS StageData
        {
            get { return _stagD; }
            set { _stagD = value; }
        }
        /// <summary>
        /// Working record shared by both directions. Data2Dlg fills it from the database and
        /// Dlg2Data fills it from the controls. The LDF and time step dialogs write their arrays
        /// into it directly, so those edits are kept until the next Data2Dlg reloads the record.
        /// </summary>
        T_STAG_D_CS _stagD = new T_STAG_D_CS();

        /// <summary>
        /// InitializeComponent must run first, because InitCustomCtrl adds cmbWaterLevel into
        /// grpStageWaterLevel and InitHandler hooks the designer's radio buttons. Setup that needs
        /// the database waits until OnLoadForm.
        /// </summary>
        public DefineConstructionStageNoFac(bool IsParentMainForm)
        {
            _IsParentMainForm = IsParentMainForm;

            InitializeComponent();
            InitCustomCtrl();
            InitHandler();
            ApplyLanguage();
        }
        /// <summary>
        /// Detaches the radio Click handlers that InitHandler attached.
        /// </summary>
        ~DefineConstructionStageNoFac()
        {
            FreeHandler();
        }

        #region - Member Ctrl & Func ================================
        /// <summary>
        /// cmbWaterLevel is built here instead of in the designer. It is created with the form's
        /// components container, so Dispose releases it with the other components. It sits at x
        /// 105, to the right of the elevation box and its unit label, and its SelectedIndexChanged
        /// handler turns the typed elevation on and off.
        /// </summary>
        private void InitCustomCtrl()
        {
            cmbWaterLevel = new WlfcComboBox(components);

            grpStageWaterLevel.SuspendLayout();
            this.SuspendLayout();

            // cmbWaterLevel
            this.grpStageWaterLevel.Controls.Add(this.cmbWaterLevel);
            this.cmbWaterLevel.DisplayMember = "strValue";

            this.cmbWaterLevel.ValueMember = "Key";
            this.cmbWaterLevel.DisplayMember = "strValue";
            this.cmbWaterLevel.FormattingEnabled = true;
            this.cmbWaterLevel.Location = new System.Drawing.Point(105, 20);
            this.cmbWaterLevel.Name = "cmbWaterLevel";
            this.cmbWaterLevel.Size = new System.Drawing.Size(128, 20);
            this.cmbWaterLevel.TabIndex = 2;
            this.cmbWaterLevel.ValueMember = "Key";
            this.cmbWaterLevel.SelectedIndexChanged += new System.EventHandler(this.cmbWaterLevel_SelectedIndexChanged);

            this.grpStageWaterLevel.ResumeLayout(false);
            this.grpStageWaterLevel.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Replaces the designer's fixed texts with strings looked up by resource id through
        /// TM._LS. Buttons that open another dialog get " ..." appended.
        /// </summary>
        protected override void ApplyLanguage()
        {
            btnActiveData.Text = TM._LS("IDS_CMD_DEFSTAG_ACTIVE_DATA") + " ...";
            grpStageData.Text = TM._LS("IDS_CMD_DEFSTAG_STAGE_DATA");
            btnAdd.Text = TM._LS("IDS_ADD");
            chkStageWaterLevel.Text = TM._LS("IDS_CMD_WATER_LEVEL");
            chkLoadStep.Text = TM._LS("IDS_CMD_LOAD_STEP");
            btnModify.Text = TM._LS("IDS_MODIFY");
            chkUndrained.Text = TM._LS("IDS_CMD_DEFSTAG_UNDRAINED");
            btnLDF.Text = TM._LS("IDS_CMD_DEFSTAG_LDF") + " ...";
            rdoAll.Text = TM._LS("IDS_CMD_DEFSTAG_ALL_STEP");
            rdoLast.Text = TM._LS("IDS_CMD_DEFSTAG_LAST_STEP");
            lblSaveStep.Text = TM._LS("IDS_CMD_DEFSTAG_SAVE_STEP");
            lblStepNum.Text = TM._LS("IDS_CMD_STEP_COUNT");
            btnUserDefineStep.Text = TM._LS("IDS_TIMESTEP") + " ...";
            lblType.Text = TM._LS("IDS_CMD_ANAL_TYPE");
            lblName.Text = TM._LS("IDS_NAME");
            grpTimeStep.Text = TM._LS("IDS_TIMESTEP");
            grpLeavDay.Text = TM._LS("IDS_CMD_DEFSTAG_LEAVE_DAY");
            lblCosday.Text = TM._LS("IDS_CMD_DEFSTAG_CONS_DAY");
            rdoLeavDay.Text = TM._LS("IDS_POST_LEAVE_DAY");
            rdoComp.Text = TM._LS("IDS_CN1DDEGREE");
            btnClose.Text = TM._LS("IDS_CLOSE");
            this.Text = TM._LS("IDS_CMD_DEFSTAG");

            DBAdapter.GetNationCode();
            chkClearDisp.Text = TM._LS("IDS_CMD_DEFSTAG_CLEAR_DISP");
        }

        /// <summary>
        /// Module checks run first because UpdateByCombo, called below, re-enables some of these
        /// controls only outside the seepage module. If GetCurProjModule fails, the method returns
        /// before the combo, tree images, drag handlers and unit types are set up.
        /// </summary>
        public override void InitCtrls()
        {
            DBAdapter doc = DBAdapter.GetDocPoint();
            doc.isConnectDB();
            uint nowModule = 0;	// 모듈 코드 : GEO / FEM / CONS / TEST
            uint nowModuleDtlCode = 0;
            if (!doc.mainAdapter.GetCurProjModule(ref nowModule, ref nowModuleDtlCode))
                return;

            // The seepage module turns off load distribution factors, displacement clearing and the
            // undrained option. The consolidation module only forces the undrained option off.
            if (nowModule == (uint)D_PGM_MODULE_TYPE._SEEPAGE)
            {
                this.chkLDF.Enabled = this.btnLDF.Enabled = false;
                this.chkClearDisp.Enabled = this.chkUndrained.Enabled = false;
            }
            else if (nowModule == (uint)D_PGM_MODULE_TYPE._CONSOLIDATION)
            {
                this.chkUndrained.Checked = false;
                this.chkUndrained.Enabled = false;
            }

            // Each item's key is the stage type code and its text comes from
            // CStagAdapter.GetStagType. Dlg2Data and UpdateByCombo both switch on that key.
            cmbType.ResetItem();

            uint[] anStagType;
            doc.stagAdapter.GetStagTypeListByModule(out anStagType);
            string strType = string.Empty;
            foreach (int nStagType in anStagType)
            {
                strType = CStagAdapter.GetStagType(nStagType);
                cmbType.AddItem((uint)nStagType, strType);
            }

            // Assumes the module yields at least one stage type; an empty array makes the index
            // throw. UpdateByCombo is called directly so that control visibility matches the
            // selected type straight away.
            cmbType.SetCurrentSelByKey(anStagType[0]);
            UpdateByCombo();

            // Define Tree image
            if (trvStage.LeftImageList == null)
                trvStage.LeftImageList = new ImageList();
            // Image order sets the indexes: 0 stage, 1 geometry, 2 boundary, 3 load. SetNode
            // builds stage nodes with index 0.
            trvStage.LeftImageList.Images.Clear();
            trvStage.LeftImageList.Images.Add(CymeVio.Properties.Resources.ConstructionStage_16);
            trvStage.LeftImageList.Images.Add(CymeVio.Properties.Resources.Geometry_16);
            trvStage.LeftImageList.Images.Add(CymeVio.Properties.Resources.Boundary_16);
            trvStage.LeftImageList.Images.Add(CymeVio.Properties.Resources.Load_16);

            // Kept across calls so one tracker stays bound to trvStage.
            if (treeViewDragHighlightTracker == null)
                treeViewDragHighlightTracker = new TreeViewAdvDragHighlightTracker(trvStage);

            // Define Drag & Drop Event Handler
            trvStage.ItemDrag += new ItemDragEventHandler(trvStage_ItemDrag);
            trvStage.DragLeave += new EventHandler(trvStage_DragLeave);
            trvStage.DragOver += new DragEventHandler(trvStage_DragOver);
            trvStage.DragDrop += new DragEventHandler(trvStage_DragDrop);
            trvStage.QueryContinueDrag += new QueryContinueDragEventHandler(trvStage_QueryContinueDrag);

            // The record is reset before the unit types are set. The water level uses the length
            // unit, and the construction and leave days use no unit.
            _stagD.Initialize();
            untWaterLevel.SetUnitType(D_UNITSYS._LENGTH);
            txtWaterLevel.SetUnitType(D_UNITSYS._LENGTH);
            txtCousDay.SetUnitType(D_UNITSYS._NONE);
            txtLeavDay.SetUnitType(D_UNITSYS._NONE);
            txtComp.SetValueType(true);
            cmbWaterLevel.Initialize();

        }

        /// <summary>
        /// Copies the controls into _stagD and always returns true. For the types listed here the
        /// load step fields are fixed to no load step, save last step (0) and one step, whatever
        /// the hidden controls hold.
        /// </summary>
        public override bool Dlg2Data()
        {
            _stagD.strName = txtName.Text;
            _stagD.nType = cmbType.GetCurSelKey();

            switch ((D_STAG_TYPE)_stagD.nType)
            {
                case D_STAG_TYPE._INITIAL:
                case D_STAG_TYPE._ALLOW_LOAD:
                case D_STAG_TYPE._SOLVER_TEST:
                case D_STAG_TYPE._CONS_TEST:
                case D_STAG_TYPE._CONS_GEO_INPUT:
                case D_STAG_TYPE._ALLOW_LOAD_TEST:
                case D_STAG_TYPE._TEST:
                case D_STAG_TYPE._CONS_SOIL_MODEL:
                    _stagD.bLoadStep = false;
                    _stagD.nSaveStep = 0;
                    _stagD.nNumStep = 1;
                    break;
                default:
                    _stagD.bLoadStep = chkLoadStep.Checked;
                    // 0 saves the last step and 1 saves all steps, matching the radio choice
                    // Data2Dlg restores.
                    _stagD.nSaveStep = rdoLast.Checked ? 0 : 1;
                    // The NumericUpDown range is 1 to 10000, so the stored count stays in that
                    // range.
                    _stagD.nNumStep = (int)txtStepNum.Value;
                    break;
            }

            _stagD.bStagWL = chkStageWaterLevel.Checked;
            _stagD.dStagWL = txtWaterLevel.GetValue();

            _stagD.WlfcK = cmbWaterLevel.GetCurSelKey();
            // A nonzero WlfcK means the level comes from the selected combo entry, so the typed
            // elevation is stored as 0. The first entry (user defined, key 0) is the only choice
            // that keeps the value from txtWaterLevel.
            if (_stagD.WlfcK != 0) _stagD.dStagWL = 0;

            _stagD.bClearDisp = chkClearDisp.Checked;
            _stagD.bUndrained = chkUndrained.Checked;
            _stagD.bLDF = chkLDF.Checked;
            _stagD.dConsDay = txtCousDay.GetValue();
            // 0 means the leave period is given in days and 1 means a consolidation degree. Both
            // values are stored whichever radio is chosen.
            _stagD.nLeavStd = rdoLeavDay.Checked ? 0 : 1;
            _stagD.dLeavDay = txtLeavDay.GetValue();
            _stagD.dLeavPer = txtComp.GetValue();

            return true;
        }
        /// <summary>
        /// Loads the stage for SelectedKey, or a fresh record when the key is 0, and shows it. If
        /// the database is not connected it returns before touching any control.
        /// </summary>
        public override void Data2Dlg()
        {

            btnActiveData.Enabled = _IsParentMainForm;

            if (SelectedKey > 0)
            {
                DBAdapter doc = DBAdapter.GetDocPoint();
                if (!doc.isConnectDB())
                    return;
                doc.stagAdapter.GetStag(SelectedKey, _stagD);
            }
            else
            {
                _stagD.Initialize();
            }

            txtName.Text = _stagD.strName;
            // Changing the selection can raise SelectedIndexChanged, and UpdateByCombo then sets
            // enable states for the type before the check boxes below are restored.
            cmbType.SetCurrentSelByKey(_stagD.nType);
            if (_stagD.nSaveStep == 0)
                rdoLast.Checked = true;
            else
                rdoAll.Checked = true;

            // The check box and its group are set together, so the group matches even when
            // CheckedChanged does not fire because the value is unchanged.
            chkLoadStep.Checked = grpLoadStep.Enabled = _stagD.bLoadStep;
            // A stored count below 1, such as 0, is shown as 1. Assigning a value below the
            // control's Minimum of 1 would throw.
            txtStepNum.Value = (decimal)(_stagD.nNumStep < 1 ? 1 : _stagD.nNumStep);

            txtCousDay.SetValue(_stagD.dConsDay);
            // If nLeavStd is neither 0 nor 1, both radios are cleared, and UpdateUIRdoLeavComp
            // then disables both inputs.
            rdoLeavDay.Checked = (_stagD.nLeavStd == 0) ? true : false;
            rdoComp.Checked = (_stagD.nLeavStd == 1) ? true : false;
            txtLeavDay.SetValue(_stagD.dLeavDay);
            txtComp.SetValue(_stagD.dLeavPer);
            chkStageWaterLevel.Checked = grpStageWaterLevel.Enabled = _stagD.bStagWL;
            txtWaterLevel.SetValue(_stagD.dStagWL);
            // WlfcK is the key of the chosen water level, so the entry is found by its key.
            cmbWaterLevel.SetCurrentSelByKey(_stagD.WlfcK);
            chkClearDisp.Checked = _stagD.bClearDisp;
            chkUndrained.Checked = _stagD.bUndrained;
            // The load distribution button is enabled only when the stored flag is set.
            chkLDF.Checked = btnLDF.Enabled = _stagD.bLDF;

            // Setting Checked in code does not raise the radios' Click handlers, so the enable
            // state of the inputs is refreshed here.
            UpdateUIRdoLeavComp();
        }
        /// <summary>
        /// Click is used instead of CheckedChanged, so only user clicks run rdoLeavComp_Click.
        /// Data2Dlg refreshes the state itself.
        /// </summary>
        void InitHandler()
        {   // 방치시간 기준 이벤트 핸들러
            rdoLeavDay.Click += new EventHandler(rdoLeavComp_Click);
            rdoComp.Click += new EventHandler(rdoLeavComp_Click);
        }
        void FreeHandler()
        {   // 방치시간 기준 이벤트 핸들러
            rdoLeavDay.Click -= new EventHandler(rdoLeavComp_Click);
            rdoComp.Click -= new EventHandler(rdoLeavComp_Click);
        }
        /// <summary>
        /// Clears the tree and adds one top-level node per stage key, in the order GetStagKeyList
        /// returns. If no stage was chosen yet, the first key becomes SelectedKey. Selecting its
        /// node raises AfterSelect, which loads it with Data2Dlg. When the database is not
        /// connected the tree is left empty.
        /// </summary>
        void InitilizeTreeData()
        {
            trvStage.DeleteAll();

            DBAdapter doc = DBAdapter.GetDocPoint();
            if (!doc.isConnectDB())
                return;
            uint[] anKeys;
            int nSize = doc.stagAdapter.GetStagKeyList(out anKeys);
            if (nSize > 0)
            {
                // One record is reused for every key; only its name is read for the node text.
                T_STAG_D_CS stagD = new T_STAG_D_CS();
                foreach (uint nKey in anKeys)
                {
                    doc.stagAdapter.GetStagSeqID(nKey);
                    doc.stagAdapter.GetStag(nKey, stagD);
                    trvStage.Nodes.Add(SetNode(MTreeDSItemType.MT_IT_DS_STAGE, nKey, stagD.strName, true, false, 0));

                }
                if (SelectedKey == 0)
                    SelectedKey = anKeys[0];
            }

            if (SelectedKey > 0)
            {
                MTreeNode Node = trvStage.FindNode2(0, SelectedKey);
                trvStage.SelectedNode = Node;
            }
        }
        /// <summary>
        /// Creates a default node with the given text, expand flag, check state and image index,
        /// and stores the item type and key through SetInfo. Other code reads the key back as NKey.
        /// </summary>
        public MTreeNode SetNode(MTreeDSItemType nType, uint key, string Name, bool extend, bool Check, int nIndex)
        {
            MTreeNode node = trvStage.GetDefaultNode(Name, extend, Check, nIndex);
            node.SetInfo((uint)nType, key);
            return node;
        }
        /// <summary>
        /// Shows, hides, enables or disables the stage data controls for the selected stage type,
        /// then syncs the water level group. It returns without changes if the current module
        /// cannot be read.
        /// </summary>
        void UpdateByCombo()
        {
            DBAdapter doc = DBAdapter.GetDocPoint();
            doc.isConnectDB();
            uint nowModule = 0;	// 모듈 코드 : GEO / FEM / CONS / TEST
            uint nowModuleDtlCode = 0;	// 모듈 코드 : GEO / FEM / CONS ModuleDtl
            if (!doc.mainAdapter.GetCurProjModule(ref nowModule, ref nowModuleDtlCode))
                return;

            switch ((D_STAG_TYPE)cmbType.GetCurSelKey())
            {
                case D_STAG_TYPE._SOLVER_TEST:
                case D_STAG_TYPE._CONS_TEST:
                    btnUserDefineStep.Visible = false;
                    chkLoadStep.Hide();
                    grpLoadStep.Hide();
                    grpTimeStep.Hide();
                    chkStageWaterLevel.Enabled = true;
                    chkLDF.Enabled = true;
                    btnLDF.Enabled = true;
                    chkClearDisp.Enabled = true;
                    chkUndrained.Enabled = true;
                    break;
                case D_STAG_TYPE._CONS_GEO_INPUT:
                case D_STAG_TYPE._CONS_SOIL_MODEL:
                    btnUserDefineStep.Visible = false;
                    chkLoadStep.Hide();
                    grpLoadStep.Hide();
                    grpTimeStep.Hide();
                    chkStageWaterLevel.Enabled = true;
                    chkLDF.Enabled = false;
                    btnLDF.Enabled = false;
                    chkClearDisp.Enabled = false;
                    chkUndrained.Enabled = true;
                    break;
                // chkUndrained is left as it was for this type.
                case D_STAG_TYPE._ALLOW_LOAD_TEST:
                    btnUserDefineStep.Visible = true;
                    chkLoadStep.Hide();
                    grpLoadStep.Hide();
                    grpTimeStep.Hide();

                    chkStageWaterLevel.Enabled = true;
                    chkLDF.Enabled = true;
                    btnLDF.Enabled = true;
                    chkClearDisp.Enabled = true;
                    break;
                // Only this type shows the construction and leave time group. Water level, load
                // distribution and displacement clearing are disabled here, and chkUndrained is
                // left as it was.
                case D_STAG_TYPE._TEST:
                    btnUserDefineStep.Visible = false;
                    chkLoadStep.Hide();
                    grpLoadStep.Hide();
                    grpTimeStep.Show();
                    chkStageWaterLevel.Enabled = false;
                    chkLDF.Enabled = false;
                    btnLDF.Enabled = false;
                    chkClearDisp.Enabled = false;
                    break;
                case D_STAG_TYPE._INITIAL:
                    {
                        btnUserDefineStep.Visible = false;
                        chkLoadStep.Hide();
                        grpLoadStep.Hide();
                        grpTimeStep.Hide();
                        chkStageWaterLevel.Enabled = false;
                        // Under the seepage module these controls are left as InitCtrls disabled them, so
                        // choosing this type cannot re-enable them.
                        if (nowModule != (uint)D_PGM_MODULE_TYPE._SEEPAGE)
                        {
                            chkLDF.Enabled = btnLDF.Enabled = true;
                            chkClearDisp.Enabled = chkUndrained.Enabled = true;
                        }
                    }
                    break;
                // Both checks skip the seepage module, so the controls InitCtrls disabled stay
                // disabled.
                case D_STAG_TYPE._ALLOW_LOAD:
                    {
                        btnUserDefineStep.Visible = true;
                        chkLoadStep.Hide();
                        grpLoadStep.Hide();
                        grpTimeStep.Hide();

                        chkStageWaterLevel.Enabled = false;
                        if (nowModule != (uint)D_PGM_MODULE_TYPE._SEEPAGE)
                            chkLDF.Enabled = btnLDF.Enabled = true;
                        if (nowModule != (uint)D_PGM_MODULE_TYPE._SEEPAGE)
                            chkClearDisp.Enabled = chkUndrained.Enabled = true;
                    }
                    break;
                // Unlike the INITIAL and ALLOW_LOAD branches, this branch enables every option
                // without checking the module.
                default:
                    btnUserDefineStep.Visible = false;
                    chkLoadStep.Show();
                    grpLoadStep.Show();
                    grpTimeStep.Hide();
                    chkStageWaterLevel.Enabled = true;
                    chkLDF.Enabled = true;
                    btnLDF.Enabled = true;
                    chkClearDisp.Enabled = true;
                    chkUndrained.Enabled = true;
                    break;
            }

            // Example: for the _TEST type chkStageWaterLevel is disabled, so the group is disabled
            // even if the box is checked.
            grpStageWaterLevel.Enabled = chkStageWaterLevel.Enabled && chkStageWaterLevel.Checked;
        }
        /// <summary>
        /// Rebuilds the tree from the stored key list. Afterwards it reselects the node with the
        /// previous selection's type and key, if that stage still exists. _IsUpdateTree makes
        /// AfterSelect ignore the selection changes made during the rebuild, so Data2Dlg is not
        /// rerun and the fields keep what the user typed.
        /// </summary>
        void UpdateStageAdd()
        {
            _IsUpdateTree = true;
            MTreeNode oldSelectedNode = (MTreeNode)trvStage.SelectedNode;
            DBAdapter doc = DBAdapter.GetDocPoint();
            doc.isConnectDB();
            trvStage.Nodes.Clear();
            uint[] anKeys = null;
            doc.stagAdapter.GetStagKeyList(out anKeys);
            T_STAG_D_CS stagD = new T_STAG_D_CS();

            foreach (uint nKey in anKeys)
            {
                doc.stagAdapter.GetStag(nKey, stagD);
                trvStage.Nodes.Add(SetNode(MTreeDSItemType.MT_IT_DS_STAGE, nKey, stagD.strName, false, false, 0));
            }

            MTreeNode nodeRemember = null;
            if (oldSelectedNode != null)
            {
                nodeRemember = trvStage.FindNode2(oldSelectedNode.NEnumType, oldSelectedNode.NKey);
            }
            if (nodeRemember != null)
            {
                trvStage.SelectedNode = nodeRemember;
            }

            _IsUpdateTree = false;
        }

        /// <summary>
        /// Suggests the next default name and selects it for overtyping. With 3 stored stages it
        /// becomes the IDS_STAGE text followed by 4.
        /// </summary>
        private void Reset()
        {
            txtName.Text = string.Format("{0} {1}", TM._LS("IDS_STAGE"), GetNewStageCount());
            txtName.Focus();
            txtName.SelectAll();
        }
        /// <summary>
        /// Returns 1 when the database is not connected, so the suggested name still has a number.
        /// </summary>
        private int GetNewStageCount()
        {
            DBAdapter doc = DBAdapter.GetDocPoint();
            if (!doc.isConnectDB())
                return 1;
            return doc.stagAdapter.GetStagCount() + 1;
        }
        /// <summary>
        /// Only the input that belongs to the checked radio is editable, together with its unit
        /// label.
        /// </summary>
        private void UpdateUIRdoLeavComp()
        {
            txtLeavDay.Enabled = untLeavDay.Enabled = rdoLeavDay.Checked;
            txtComp.Enabled = untComp.Enabled = rdoComp.Checked;
        }
        #endregion

        #region - Member Variables ==================================
        /// <summary>
        /// True while UpdateStageAdd rebuilds the tree. trvStage_AfterSelect checks it.
        /// </summary>
        bool _IsUpdateTree = false;
        /// <summary>
        /// Set in DragOver and cleared in DragDrop.
        /// </summary>
        TreeNodeAdv currentSourceNode;
        #endregion

        #region - Tree View Drag & Drop Functions ===================
        /// <summary>
        /// Multi-selection can put several nodes in the drag data, but only the first is dragged.
        /// </summary>
        private void trvStage_ItemDrag(object sender, ItemDragEventArgs e)
        {
            MTreeView tv = sender as MTreeView;
            TreeNodeAdv[] nodes = e.Item as TreeNodeAdv[];

            if (nodes == null)
                return;

            MTreeNode selectedNode = (MTreeNode)nodes[0];

            tv.DoDragDrop(selectedNode, DragDropEffects.Move);
        }
        private void trvStage_DragLeave(object sender, EventArgs e)
        {
            treeViewDragHighlightTracker.ClearHighlightNode();
        }
        /// <summary>
        /// The source is the tree's SelectedNode rather than the dragged data. The effect is Move
        /// whenever the data holds an MTreeNode. The highlight is updated on every pass, even when
        /// the drop is refused.
        /// </summary>
        private void trvStage_DragOver(object sender, DragEventArgs e)
        {
            bool bCanDrop = true;

            MTreeNode destinationNode = null;
            MTreeView tv = sender as MTreeView;

            Point p = tv.PointToClient(new Point(e.X, e.Y));

            currentSourceNode = null;

            if (e.Data.GetDataPresent(typeof(MTreeNode)))
            {
                destinationNode = (MTreeNode)tv.GetNodeAtPoint(p);
                MTreeNode sourceNode = (MTreeNode)trvStage.SelectedNode;
                currentSourceNode = sourceNode;

                bCanDrop = CanDrop(sourceNode, destinationNode);
            }
            else
            {
                bCanDrop = false;
            }

            // check The copy effect or move effect is allowed or not
            if (bCanDrop)
                e.Effect = System.Windows.Forms.DragDropEffects.Move;
            else
                e.Effect = System.Windows.Forms.DragDropEffects.None;

            treeViewDragHighlightTracker.SetHighlightNode(destinationNode, p);
        }
        private bool CanDrop(TreeNodeAdv sourceNode, TreeNodeAdv destinationNode)
        {

            return true;
        }
        /// <summary>
        /// The target and drop position are read from the tracker before its highlight is cleared.
        /// Above puts the node before the target, below puts it after, and on makes it a child and
        /// expands the target.
        /// </summary>
        private void trvStage_DragDrop(object sender, DragEventArgs e)
        {
            TreeViewAdv tv = sender as TreeViewAdv;
            MTreeNode sourceNode = (MTreeNode)e.Data.GetData(typeof(MTreeNode));
            MTreeNode destinationNode = (MTreeNode)treeViewDragHighlightTracker.HighlightNode;
            TreeViewDropPositions dropPosition = treeViewDragHighlightTracker.DropPosition;
            treeViewDragHighlightTracker.ClearHighlightNode();
            currentSourceNode = null;

            if (destinationNode != null)
            {
                switch (dropPosition)
                {
                    case TreeViewDropPositions.AboveNode:
                        sourceNode.Move(destinationNode, NodePositions.Previous);
                        break;
                    case TreeViewDropPositions.BelowNode:
                        sourceNode.Move(destinationNode, NodePositions.Next);
                        break;
                    case TreeViewDropPositions.OnNode:
                        sourceNode.Move(destinationNode.Nodes);
                        destinationNode.Expand();
                        break;
                }
                // Above or below another stage, the stored stage order follows: the dragged stage
                // steps up or down until it sits just above or just below the target stage.
                DBAdapter gDoc = DBAdapter.GetDocPoint();
                if (dropPosition != TreeViewDropPositions.OnNode && gDoc.isConnectDB())
                {
                    uint[] aKeys = new uint[] { sourceNode.NKey };
                    // Each loop re-reads both sequence ids and stops when the move call returns
                    // false. If each move shifts a stage by one place: source 5 dropped above
                    // target 2 moves up while greater than 2, so it reaches 2 and pushes the
                    // target to 3. Dropped below, it moves up while greater than 3 and ends at 3.
                    int nBelow = (dropPosition == TreeViewDropPositions.BelowNode) ? 1 : 0;
                    while (gDoc.stagAdapter.GetStagSeqID(sourceNode.NKey) > gDoc.stagAdapter.GetStagSeqID(destinationNode.NKey) + nBelow
                        && gDoc.stagAdapter.MoveUpStag(aKeys)) { }
                    // Downward example with one place per move: source 1 dropped below target 4
                    // moves down while less than 4. The target shifts to 3, and the source stops
                    // at 4, just below it.
                    while (gDoc.stagAdapter.GetStagSeqID(sourceNode.NKey) < gDoc.stagAdapter.GetStagSeqID(destinationNode.NKey) + nBelow - 1
                        && gDoc.stagAdapter.MoveDownStag(aKeys)) { }
                }
            }
            // A stored move rebuilds the tree, so the dragged stage is selected again by its key.
            tv.SelectedNode = trvStage.FindNode2(0, sourceNode.NKey);
        }
        /// <summary>
        /// Pressing Escape during a drag cancels it.
        /// </summary>
        private void trvStage_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            if (e.EscapePressed)
            {
                e.Action = DragAction.Cancel;
            }
        }

        #endregion

        #region - Event Handler Functions ============================

        /// <summary>
        /// Acts only on _BUFFER_AFTER notifications with a non-empty buffer. UpdateCommand and
        /// UpdateKey are read by the same index, so UpdateKey must be at least as long. Any stage
        /// add, modify or delete command in the buffer causes a single tree rebuild through
        /// UpdateStageAdd.
        /// </summary>
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            bool IsStageUpdate = false;

            if (lHint != D_UPDATE._BUFFER_AFTER)
                return;

            DBAdapter doc = DBAdapter.GetDocPoint();
            int bufferSize = doc.NCurrentBufferSize;
            if (bufferSize < 1)
                return;

            int cmdCountI = bufferSize;
            int cmdCountR = doc.UpdateCommand.Count;
            int keyCountI = bufferSize;
            int keyCountR = doc.UpdateKey.Count;
            int keyCountR2 = doc.UpdateKey.Count;
            int cmdCountR2 = doc.UpdateCommand.Count;
            bool IsStagUpdate = false;

            for (int i = 0; i < doc.UpdateCommand.Count; i++)
            {
                int nCmd = doc.UpdateCommand[i];
                uint nKey = (uint)doc.UpdateKey[i];

                if (nCmd == D_CMD.STAG_ADD) IsStageUpdate = true;
                else if (nCmd == D_CMD.STAG_MFD) IsStageUpdate = true;
                else if (nCmd == D_CMD.STAG_DEL) IsStageUpdate = true;
            }

            if (IsStageUpdate) UpdateStageAdd();

            if (IsStagUpdate)
            {
                InitilizeTreeData();
            }
        }

        /// <summary>
        /// The form is registered for update notifications only while its window handle exists.
        /// OnHandleDestroyed removes it.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            NotifyCtrl.connect(this);
        }
        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            NotifyCtrl.disconnect(this);
        }

        /// <summary>
        /// The client area becomes 563 by 418, and the time step group moves from its designer
        /// position to (260, 83). InitCtrls runs before the tree is filled, because selecting a
        /// node reloads it into the type combo. Data2Dlg is then called directly, which still fills
        /// the controls when no stage exists.
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e)
        {
            ClientSize = new Size(563, 418);
            grpTimeStep.Location = new System.Drawing.Point(260, 83);
            InitCtrls();
            InitilizeTreeData();
            Data2Dlg();
        }
        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateByCombo();
        }
        /// <summary>
        /// The first entry is the only one that keeps the typed elevation, matching Dlg2Data, which
        /// stores the typed value only for key 0.
        /// </summary>
        private void cmbWaterLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbWaterLevel.SelectedIndex == 0)
            {
                txtWaterLevel.Enabled = untWaterLevel.Enabled = true;
            }
            else
            {
                txtWaterLevel.Enabled = untWaterLevel.Enabled = false;
            }
        }
        /// <summary>
        /// Runs on Click rather than on a Checked change, so setting Checked in code does not open
        /// the dialog. Unchecking only disables the button and keeps aLDF. Checking opens the
        /// editor on the current factors and stores them only on OK.
        /// </summary>
        private void chkLDF_Clicked(object sender, EventArgs e)
        {
            btnLDF.Enabled = chkLDF.Checked;
            if (chkLDF.Checked)
            {
                LoadDistributionFactor frmLDF = new LoadDistributionFactor();
                frmLDF.LDF = _stagD.aLDF;
                frmLDF.SetInitPos(MFormBaseInitPos.CENTER_SCREEN, 0, 0, false);
                if (frmLDF.ShowDialog(this) == DialogResult.OK)
                {
                    _stagD.aLDF = frmLDF.LDF;
                }
                frmLDF.Dispose();
            }
        }
        private void chkLoadStep_CheckedChanged(object sender, EventArgs e)
        {
            grpLoadStep.Enabled = chkLoadStep.Checked;
        }
        private void chkStageWaterLevel_CheckedChanged(object sender, EventArgs e)
        {
            grpStageWaterLevel.Enabled = chkStageWaterLevel.Checked;
        }
        /// <summary>
        /// After a successful add, the name is reset to the next default. The tree is not rebuilt
        /// here; notifyUpdate rebuilds it when the buffer reports a stage command.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (!Dlg2Data()) return;
            DBAdapter gDoc = DBAdapter.GetDocPoint();
            gDoc.isConnectDB();
            if (gDoc.stagAdapter.AddStag(_stagD))
            {
                Reset();
            }
        }
        /// <summary>
        /// Writes the record to SelectedKey, the stage last loaded by AfterSelect.
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            if (!Dlg2Data()) return;
            DBAdapter gDoc = DBAdapter.GetDocPoint();
            gDoc.isConnectDB();
            if (gDoc.stagAdapter.ModifyStag(SelectedKey, _stagD))
            {
                txtName.Focus();
                txtName.SelectAll();
            }
        }
        /// <summary>
        /// Collects the keys of every selected node and deletes them in one call, with no
        /// confirmation. Stops with a message when nothing is selected.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            List<MTreeNode> Nodes = new List<MTreeNode>();
            int nSelected = trvStage.GetSelectNodeList(ref Nodes);
            if (nSelected < 1)
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_STAG"), DBAdapter.GetProductName());
                return;
            }

            DBAdapter gDoc = DBAdapter.GetDocPoint();
            if (!gDoc.isConnectDB())
                return;
            uint[] aKeys = new uint[nSelected];
            for (int i = 0; i < Nodes.Count; i++) aKeys[i] = Nodes[i].NKey;

            gDoc.stagAdapter.DelStag(aKeys);
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }
        /// <summary>
        /// Checking chkLDF here does not raise its Click handler, so the dialog does not open a
        /// second time.
        /// </summary>
        private void btnLDF_Click(object sender, EventArgs e)
        {
            LoadDistributionFactor frmLDF = new LoadDistributionFactor();
            frmLDF.LDF = _stagD.aLDF;
            frmLDF.SetInitPos(MFormBaseInitPos.CENTER_SCREEN, 0, 0, false);

            if (frmLDF.ShowDialog(this) == DialogResult.OK)
            {
                _stagD.aLDF = frmLDF.LDF;
                if (chkLDF.Checked == false)
                    chkLDF.Checked = true;
            }
            frmLDF.Dispose();
        }
        /// <summary>
        /// Works only for the two types that show this button. Existing steps are passed in when
        /// there are any, and OK writes the result back into _stagD.aTimeStep.
        /// </summary>
        private void btnUserDefineStep_Click(object sender, EventArgs e)
        {
            D_STAG_TYPE nCmbStagType = (D_STAG_TYPE)cmbType.GetCurSelKey();

            if (nCmbStagType == D_STAG_TYPE._ALLOW_LOAD_TEST ||
                nCmbStagType == D_STAG_TYPE._ALLOW_LOAD)
            {
                TimeStep frmTimeStep = new TimeStep(nCmbStagType);
                frmTimeStep.SetInitPos(MFormBaseInitPos.CENTER_SCREEN, 0, 0, false);

                if (0 < StageData.aTimeStep.Count)
                {
                    frmTimeStep.SetStagStepData(ref StageData.aTimeStep);
                }

                if (frmTimeStep.ShowDialog(this) == DialogResult.OK)
                {
                    frmTimeStep.GetStagStepData(ref _stagD.aTimeStep);
                }
                frmTimeStep.Dispose();
            }
        }
        /// <summary>
        /// Opens the batch stage dialog; this form does not refresh anything itself when it closes.
        /// </summary>
        private void btnBatchNew_Click(object sender, EventArgs e)
        {
            AddStage Dialog = new AddStage();
            Dialog.SetInitPos(MFormBaseInitPos.CENTER_SCREEN, 0, 0, false);
            Dialog.ShowDialog(this);
            Dialog.Dispose();
        }
        /// <summary>
        /// The focused key and all selected keys are saved before the move, because a rebuild makes
        /// new nodes. The selection is then restored by looking the keys up again. SelectedNodes is
        /// cast to ArrayList so that nodes can be added to it.
        /// </summary>
        private void btnUP_Click(object sender, EventArgs e)
        {
            List<MTreeNode> Nodes = new List<MTreeNode>();
            int nSelected = trvStage.GetSelectNodeList(ref Nodes);
            if (nSelected < 1)
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_STAG"), DBAdapter.GetProductName());
                return;
            }

            uint[] aKeys = new uint[nSelected];
            for (int i = 0; i < Nodes.Count; i++) aKeys[i] = Nodes[i].NKey;

            DBAdapter gDoc = DBAdapter.GetDocPoint();
            if (!gDoc.isConnectDB()) return;

            uint oldKey = ((MTreeNode)trvStage.SelectedNode).NKey;
            List<uint> oldKeys = new List<uint>();
            foreach (MTreeNode node in trvStage.SelectedNodes)
            {
                oldKeys.Add(node.NKey);
            }

            if (gDoc.stagAdapter.MoveUpStag(aKeys))
            {
                trvStage.SelectedNode = trvStage.FindNode2(0, oldKey);
                trvStage.SelectedNodes.Clear();
                foreach (uint key in oldKeys)
                {
                    ((ArrayList)trvStage.SelectedNodes).Add(trvStage.FindNode2(0, key));
                }
            }
        }
        /// <summary>
        /// Same as btnUP_Click, but each selected stage moves one place later.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            List<MTreeNode> Nodes = new List<MTreeNode>();
            int nSelected = trvStage.GetSelectNodeList(ref Nodes);
            if (nSelected < 1)
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_STAG"), DBAdapter.GetProductName());
                return;
            }

            uint[] aKeys = new uint[nSelected];
            for (int i = 0; i < Nodes.Count; i++) aKeys[i] = Nodes[i].NKey;

            DBAdapter gDoc = DBAdapter.GetDocPoint();
            if (!gDoc.isConnectDB()) return;

            uint oldKey = ((MTreeNode)trvStage.SelectedNode).NKey;
            List<uint> oldKeys = new List<uint>();
            foreach (MTreeNode node in trvStage.SelectedNodes)
            {
                oldKeys.Add(node.NKey);
            }

            if (gDoc.stagAdapter.MoveDownStag(aKeys))
            {
                trvStage.SelectedNode = trvStage.FindNode2(0, oldKey);
                trvStage.SelectedNodes.Clear();
                foreach (uint key in oldKeys)
                {
                    ((ArrayList)trvStage.SelectedNodes).Add(trvStage.FindNode2(0, key));
                }
            }
        }
        /// <summary>
        /// Passes the selected analysis type key along with the stage model command.
        /// </summary>
        private void btnActiveData_Click(object sender, EventArgs e)
        {
            // Send event request to main
            CommandHandler.OnPrivateCommand(this, "STAGEMODEL", MFormBaseInitPos.CENTER_SCREEN, null, cmbType.GetCurSelKey());
        }
        /// <summary>
        /// Ignores selection changes made while the tree is rebuilt, and ignores a null selection.
        /// Otherwise it loads the chosen stage into the controls.
        /// </summary>
        private void trvStage_AfterSelect(object sender, EventArgs e)
        {
            if (_IsUpdateTree)
                return;

            MTreeNode node = (MTreeNode)trvStage.SelectedNode;
            if (node == null) return;

            SelectedKey = node.NKey;

            Data2Dlg();
        }
        private void rdoLeavComp_Click(object sender, EventArgs e)
        {
            UpdateUIRdoLeavComp();
        }

        /// <summary>
        /// OHelp 이벤트를 받아 DB Adapter에 전달
        /// </summary> 
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Forwards the help request to the main form's online help only when the database is
            // connected and a main form exists.
            DBAdapter gDoc = DBAdapter.GetDocPoint();
            if (gDoc.isConnectDB())
            {
                FormMainBase pMainForm = gDoc.CtrlManager.FormMain;
                if (pMainForm != null)
                {
                    pMainForm.ExecuteOnlineHelp(sender, hlpevent);
                }
            }
        }
        #endregion
    }
}
