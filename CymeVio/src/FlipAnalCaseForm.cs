/*
 * Lets the user add or edit one analysis case: its name, its analysis method, the data and output
 * sets it uses, and its analysis/output control data. On load, OnLoadForm calls InitCtrls to fill
 * the method combo and the tree icons, then Data2Dlg to read the case and its control data through
 * DBAdapter into _acasD and _sctlD and build both trees. The source tree lists every set in the DB
 * and the target tree lists the case's active sets. Dragging between them, or the "all" buttons,
 * changes only the target tree. Dlg2Data then reads the target tree's child keys back into _acasD
 * and writes the case with AddAcas or ModifyAcas. The drag handlers share _aTreeNode, and the
 * _isInitCombo and _isChangedSctl flags decide when a method change rebuilds the trees or resets
 * control data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using MLib;
using GTS2D_adp;

namespace CymeVio
{
    /// <summary>
    /// Dialog that adds or edits one analysis case. SelKey 0 means a new case; any other value is
    /// the key of the case being edited.
    /// </summary>
    public class FlipAnalCaseForm : SFormBase
    {
        /// <summary>
        /// The order of these values matters. Every _ST_ value is below _AC_ANAL_ROOT and every
        /// _AC_ value is at or above it, which the drag checks use to tell the trees apart. Each
        /// set type also follows its root directly, so MakeNodes gets the child type as root + 1.
        /// </summary>
        private enum MTreeACItemType
        {
            /// <summary>
            /// Numbering starts at 1, so source values run from 1 to 14 (_ST_ELEMSET) and
            /// _AC_ANAL_ROOT is 15, the boundary that the drag checks compare against.
            /// </summary>
            _ST_ANAL_ROOT = 1,
            _ST_MESHSET_ROOT,
            _ST_MESHSET,
            _ST_BNDRSET_ROOT,
            _ST_BNDRSET,
            _ST_LOADSET_ROOT,
            _ST_LOADSET,
            _ST_THLSET_ROOT,
            _ST_THLSET,
            /// <summary>
            /// The two top-level roots, this one and _ST_ANAL_ROOT, are built by MakeRootNode and
            /// never passed to MakeNodes, so the root + 1 rule does not apply to them.
            /// </summary>
            _ST_OUT_ROOT,
            _ST_NODESET_ROOT,
            _ST_NODESET,
            _ST_ELEMSET_ROOT,
            _ST_ELEMSET,
            /// <summary>
            /// Each _AC_ member is its _ST_ counterpart plus 14, for example _AC_MESHSET_ROOT 16
            /// and _ST_MESHSET_ROOT 2. Inserting a member above this line moves the boundary the
            /// drag checks rely on.
            /// </summary>
            _AC_ANAL_ROOT,
            _AC_MESHSET_ROOT,
            _AC_MESHSET,
            _AC_BNDRSET_ROOT,
            _AC_BNDRSET,
            _AC_LOADSET_ROOT,
            _AC_LOADSET,
            _AC_THLSET_ROOT,
            _AC_THLSET,
            _AC_OUT_ROOT,
            _AC_NODESET_ROOT,
            _AC_NODESET,
            _AC_ELEMSET_ROOT,
            _AC_ELEMSET,
        }
        /// <summary>
        /// These values are indexes into the image lists, so they must follow the order in which
        /// InitTreeImagelist adds the images.
        /// </summary>
        private enum TreeIcon
        {
            /// <summary>
            /// Index 0 is Analysis_16, the first image added. AddNode also falls back to this index
            /// when the added type matches none of its cases.
            /// </summary>
            _ANAL = 0,
            _OUT,
            _MSET,
            _BSET,
            _LSET,
            _TSET,
            _NSET,
            _ESET,
        }

        /// <summary>
        /// Disposed in Dispose. cmbAnalType is created with this container.
        /// </summary>
        private IContainer components;
        private TextBox txtName;
        private Label lblName;
        /// <summary>
        /// Each item's key is an analysis-type value and its text is that type's display name, as
        /// filled by InitializeCaseCmb. Code reads and selects items by key, not by index.
        /// </summary>
        private MComboBoxStrNData cmbAnalType;
        private Label lblAnalType;
        private GroupBox grpAnalModel;
        private Label lblTgtSet;
        private Label lblSrcSet;
        /// <summary>
        /// Lists every set in the DB. As a drop target it accepts only nodes dragged out of
        /// treeTgtSet, and a drop there removes them from the case.
        /// </summary>
        private MTreeView treeSrcSet;
        /// <summary>
        /// Holds the case's active sets. Dlg2Data reads the saved key lists from this tree's
        /// branches, so it is the only place set choices live until a save.
        /// </summary>
        private MTreeView treeTgtSet;
        private Button btnAllEset;
        private Button btnAllNset;
        private Button btnAllLset;
        private Button btnAllBset;
        private Button btnAllMset;
        private Button btnApply;
        private Button btnCancel;
        private Button btnOK;
        /// <summary>
        /// Opens the analysis/output control dialog. UpdateTreeState turns it off for TSA cases.
        /// </summary>
        private Button btnAOCtrl;

        /// <summary>
        /// The caller sets this before the form loads. InitCtrls, Data2Dlg and Dlg2Data all branch
        /// on whether it is 0.
        /// </summary>
        public uint SelKey
        {
            get { return _selKey; }
            set { _selKey = value; }
        }
        /// <summary>
        /// Defaults to 0, so a form whose key is never set opens as a new case.
        /// </summary>
        private uint _selKey;
        /// <summary>
        /// Nodes being dragged. The trees and the form share this field, so a drop handler sees
        /// whatever the last ItemDrag stored.
        /// </summary>
        private TreeNodeAdv[] _aTreeNode = new TreeNodeAdv[0];

        // 각 정보를 임시로 담아 둘 변수 (Node정보 바꾸는 용도)
        private gdbAdapter.T_MESH_CS _meshD = new gdbAdapter.T_MESH_CS();
        /// <summary>
        /// Like _meshD, each scratch record is reused for every lookup in GetDataName and
        /// ActiveSetNode, so it holds only the last key read, and only its name is used.
        /// </summary>
        private gdbAdapter.T_BSET_CS _bsetD = new gdbAdapter.T_BSET_CS();
        private gdbAdapter.T_LSET_CS _lsetD = new gdbAdapter.T_LSET_CS();
        private gdbAdapter.T_FTGA_CS _ftgaD = new gdbAdapter.T_FTGA_CS();
        private gdbAdapter.T_NOUT_CS _noutD = new gdbAdapter.T_NOUT_CS();
        private gdbAdapter.T_EOUT_CS _eoutD = new gdbAdapter.T_EOUT_CS();

        /// <summary>
        /// Base control records. Data2Dlg creates them only once, with the dynamic-analysis
        /// defaults, and on edit they are filled from the case. Only _baseActl1 is passed on save.
        /// </summary>
        gdbAdapter.T_ACTL_BASE_CS _baseActl1;
        /// <summary>
        /// Filled by GetActlBase on edit along with _baseActl1. Dlg2Data sets its control type but
        /// does not pass it to AddAcas or ModifyAcas.
        /// </summary>
        gdbAdapter.T_ACTL_BASE_CS _baseActl2;
        gdbAdapter.T_ACTL_BASE_CS _baseActl3;
        /// <summary>
        /// While true, the analysis-method combo's change handler returns at once, so filling or
        /// selecting the combo in code does not rebuild the trees.
        /// </summary>
        bool _isInitCombo;      // 콤보 초기화를 위해
        /// <summary>
        /// The case record. Data2Dlg loads it, InitializeTree shows its active key lists in the
        /// target tree, and Dlg2Data rebuilds it from the controls. After a save, a later rebuild
        /// shows the lists just saved.
        /// </summary>
        private gdbAdapter.T_ACAS_CS _acasD = new gdbAdapter.T_ACAS_CS();
        /// <summary>
        /// The combined analysis and output control data. It is built from the flip analysis
        /// control and output control records on load, replaced by the control dialog on OK, and
        /// split back into those two records by Dlg2Data.
        /// </summary>
        private gdbAdapter.T_SCTL_CS _sctlD = new gdbAdapter.T_SCTL_CS();
        /// <summary>
        /// True when the analysis/output control data came from an existing case or was edited in
        /// its dialog. While it is true, changing the analysis method keeps that data and does not
        /// load the method defaults.
        /// </summary>
        bool _isChangedSctl;        // Modal에서 Sctl을 알 방법이 없어서, 임시로 체크, Sctl을 편집하면 Import 안하도록

        /// <summary>
        /// Designer setup comes first so that the labels and buttons exist before ApplyLanguage
        /// overwrites their designer texts.
        /// </summary>
        public FlipAnalCaseForm()
        {
            InitializeComponent();
            ApplyLanguage();
        }

        /// <summary>
        /// Every text is looked up by ID through TM._LS, so the form shows the current language
        /// rather than the designer's default strings.
        /// </summary>
        protected override void ApplyLanguage()
        {
            lblName.Text = TM._LS("IDS_NAME");
            lblAnalType.Text = TM._LS("IDS_CMD_ANAL_METHOD");
            grpAnalModel.Text = TM._LS("IDS_CMD_ANALCASEDETAIL_ANAL_MODEL");
            btnAllEset.Text = TM._LS("IDS_CMD_ANALCASEDETAIL_ALL_EOUT_SET");
            btnAllNset.Text = TM._LS("IDS_CMD_ANALCASEDETAIL_ALL_NOUT_SET");
            btnAllLset.Text = TM._LS("IDS_CMD_ANALCASEDETAIL_ALL_LOAD_SET");
            btnAllBset.Text = TM._LS("IDS_CMD_ANALCASEDETAIL_ALL_BOUNDARY_SET");
            btnAllMset.Text = TM._LS("IDS_CMD_ANALCASEDETAIL_ALL_MESH_SET");
            lblTgtSet.Text = TM._LS("IDS_CMD_ANAL_DATA_SET");
            lblSrcSet.Text = TM._LS("IDS_CMD_INPUT_DATA_SET");
            btnApply.Text = TM._LS("IDS_APPLY");
            btnCancel.Text = TM._LS("IDS_CLOSE");
            btnOK.Text = TM._LS("IDS_OK");
            btnAOCtrl.Text = TM._LS("IDS_CMD_STCL_DATA");
            Text = TM._LS("IDS_CMD_ANALCASEDETAIL");
        }

        /// <summary>
        /// Called from OnLoadForm before Data2Dlg. The combo must be filled before Data2Dlg selects
        /// the stored method by key.
        /// </summary>
        public override void InitCtrls()
        {
            // Apply is offered only when adding a new case.
            btnApply.Enabled = (SelKey == 0) ? true : false;

            InitializeCaseCmb();
            // Eight images are appended to each tree in TreeIcon order, so the icon indexes that
            // node builders pass line up with them.
            InitTreeImagelist();
        }

        public override void Data2Dlg()
        {
            // Starts from empty case and control data. With SelKey 0 these stay as the new-case
            // defaults.
            _acasD.Initialize();
            _sctlD.Initialize();
            // The null checks keep these records across repeated Data2Dlg calls. On an edit,
            // GetActlBase fills them after these defaults are set.
            if (_baseActl1 == null)
            {
                _baseActl1 = new gdbAdapter.T_ACTL_BASE_CS();
                _baseActl1.GetDefault((uint)gdbAdapter.D_ANAL_TYPE.ANAL_DYNA);
            }
            if (_baseActl2 == null)
            {
                _baseActl2 = new gdbAdapter.T_ACTL_BASE_CS();
                _baseActl2.GetDefault((uint)gdbAdapter.D_ANAL_TYPE.ANAL_DYNA);
            }
            if (_baseActl3 == null)
            {
                _baseActl3 = new gdbAdapter.T_ACTL_BASE_CS();
                _baseActl3.GetDefault((uint)gdbAdapter.D_ANAL_TYPE.ANAL_DYNA);
            }
            // 데이터 처리를 위해 한번만 DB Adapter를 Call 한다.
            DBAdapter db = DBAdapter.GetDocPoint();
            // Without a connection the method returns after the defaults are set, before the combo
            // is selected, the name is set or the trees are built.
            if (!(db.isConnectDB()))
                return;

            if (SelKey > 0)
            {
                // Fills _acasD with the stored name, analysis type and active key lists that
                // InitializeTree later shows in the target tree.
                db.stagAdapter.GetAcas(SelKey, _acasD);
                db.stagAdapter.GetActlBase(SelKey, _baseActl1, _baseActl2, _baseActl3);
                // The flip control data is stored as two records. Both are read here and merged
                // into _sctlD, and Dlg2Data splits _sctlD back the same way with Convert2AOctl.
                gdbAdapter.T_ACTL_FLIP_CS actlFlip = new gdbAdapter.T_ACTL_FLIP_CS();
                gdbAdapter.T_OCTL_CS octl = new gdbAdapter.T_OCTL_CS();
                db.stagAdapter.GetActlFlip(SelKey, actlFlip);
                db.stagAdapter.GetOctlFlip(SelKey, octl);
                _sctlD.Convert2Sctl(actlFlip, octl);
                // The loaded case already has its own control data, so later changes of the
                // analysis method must not overwrite it with defaults.
                _isChangedSctl = true;
            }

            // Selecting the stored method in code would fire the change handler and rebuild the
            // trees before the name and tree are set, so the guard is raised around it.
            _isInitCombo = true;
            // The combo must already hold the module's types from InitializeCaseCmb, or no item
            // with this key can be selected.
            cmbAnalType.SetCurrentSelByKey((uint)_acasD.nAnalysisType);     // Init 시에 KeyEvent가 발생하면 곤란
            _isInitCombo = false;
            // A new case gets step defaults for its initial method: nonlinear uses a 0.1 increment
            // without Rayleigh, dynamic uses 0.01 with Rayleigh. Other methods keep the
            // initialized values.
            if (SelKey == 0)
            {
                switch ((gdbAdapter.D_ANAL_TYPE)_acasD.nAnalysisType)
                {
                    case gdbAdapter.D_ANAL_TYPE.ANAL_NLNA:
                        _sctlD.Actl.dIncTime = 0.1;
                        _sctlD.Actl.bRayleigh = false;
                        _sctlD.Actl.bIAABB = true;
                        break;
                    case gdbAdapter.D_ANAL_TYPE.ANAL_DYNA:
                        _sctlD.Actl.dIncTime = 0.01;
                        _sctlD.Actl.bRayleigh = true;
                        _sctlD.Actl.bIAABB = false;
                        break;
                }
                // Cleared so that, on a new case, picking another method in the combo loads that
                // method's step defaults in OnSelectedIndexChangedCmbAnalType.
                _isChangedSctl = false;
            }

            txtName.Text = _acasD.strName;
            // InitializeTree reads the combo's current key to decide whether the ground-motion
            // branch is built. That is why it runs after the selection above.
            InitializeTree();
            // Uses the stored type to enable or disable the set area and the control-data button
            // for the initial state.
            UpdateTreeState((uint)_acasD.nAnalysisType);
        }

        public override bool Dlg2Data()
        {
            // Returns false without a connection. OnClickedBtnOK then keeps the dialog open.
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!(db.isConnectDB()))
                return false;

            // The record is rebuilt from the controls on every save, so the active key lists never
            // gather duplicates from earlier Apply clicks.
            _acasD.Initialize();
            _acasD.strName = txtName.Text;
            // The type comes from the combo, so a method picked after loading is the one saved.
            _acasD.nAnalysisType = (int)cmbAnalType.GetCurSelKey();
            // Always saved as false. This form has no control for it.
            _acasD.bSolveEachLset = false;

            // Filled by Convert2ActlTypeByAcasType with the control types that fit the chosen case
            // type. Only actl1 and actl2 are used below.
            uint actl1 = 0, actl2 = 0, actl3 = 0;
            // When the chosen case type has no matching control types, nothing is saved. For LNA
            // the message tells whether no step exists at all or the step type does not fit.
            if (!(db.stagAdapter.Convert2ActlTypeByAcasType(_acasD.nAnalysisType, ref actl1, ref actl2, ref actl3)))
            {
                // Only LNA gets a step-specific message. Every other type that does not map to
                // control types gets the general case-type message.
                if (_acasD.nAnalysisType == (int)gdbAdapter.D_ANAL_TYPE.ANAL_LNA)
                {
                    if (db.stagAdapter.GetStagCount() < 1)
                        MessageBox.Show(TM._LS("IDS_CMD_ANALCASEDETAIL_ERR_STEP_NONE"), DBAdapter.GetProductName());
                    else
                        MessageBox.Show(TM._LS("IDS_CMD_ANALCASEDETAIL_ERR_STEP_TYPE"), DBAdapter.GetProductName());
                }
                    
                else
                    MessageBox.Show(TM._LS("IDS_CMD_ANALCASEDETAIL_ERR_CASE_TYPE"), DBAdapter.GetProductName());
                // Nothing has been written yet at this point, so a refused type leaves the DB
                // unchanged.
                return false;
            }
            // LNA 해석이 아닐경우
            if (_acasD.nAnalysisType != (int)gdbAdapter.D_ANAL_TYPE.ANAL_LNA)
            {
                // Keys are read from the target tree's children, in their order of display. A
                // missing root simply adds nothing for that kind.
                MTreeNode node = treeTgtSet.FindNode2((uint)MTreeACItemType._AC_MESHSET_ROOT, 0);
                if (node != null)
                    foreach (MTreeNode child in node.Nodes)
                        _acasD.aActiveMeshK.Add(child.NKey);
                node = treeTgtSet.FindNode2((uint)MTreeACItemType._AC_BNDRSET_ROOT, 0);
                if (node != null)
                    foreach (MTreeNode child in node.Nodes)
                        _acasD.aActiveBsetK.Add(child.NKey);
                node = treeTgtSet.FindNode2((uint)MTreeACItemType._AC_LOADSET_ROOT, 0);
                if (node != null)
                    foreach (MTreeNode child in node.Nodes)
                        _acasD.aActiveLsetK.Add(child.NKey);
                // The target tree has a ground-motion root only for dynamic cases. For other
                // methods FindNode2 finds no root and aActiveThlcK is saved empty.
                node = treeTgtSet.FindNode2((uint)MTreeACItemType._AC_THLSET_ROOT, 0);
                if (node != null)
                    foreach (MTreeNode child in node.Nodes)
                        _acasD.aActiveThlcK.Add(child.NKey);
                node = treeTgtSet.FindNode2((uint)MTreeACItemType._AC_NODESET_ROOT, 0);
                if (node != null)
                    foreach (MTreeNode child in node.Nodes)
                        _acasD.aActiveNoutK.Add(child.NKey);
                node = treeTgtSet.FindNode2((uint)MTreeACItemType._AC_ELEMSET_ROOT, 0);
                if (node != null)
                    foreach (MTreeNode child in node.Nodes)
                        _acasD.aActiveEoutK.Add(child.NKey);
            }

            // 상세 타입 지정
            _baseActl1.nActlType = actl1;
            // _baseActl2 gets its type, but only _baseActl1 is passed on to the DB call below.
            _baseActl2.nActlType = actl2;
            // FLIP 만은 SCTL 을 사용해야 DB 를 사용하지 않습니다
            gdbAdapter.T_ACTL_FLIP_CS iData = new gdbAdapter.T_ACTL_FLIP_CS();
            gdbAdapter.T_OCTL_CS oData = new gdbAdapter.T_OCTL_CS();

            // Fresh records are filled from _sctlD on every save, so nothing from a previous save
            // carries over into them.
            _sctlD.Convert2AOctl(iData, oData);

            // 데이터 수정 및 추가
            if (SelKey == 0)
                return db.stagAdapter.AddAcas( _acasD, _baseActl1, iData, oData );
            else
                return db.stagAdapter.ModifyAcas(SelKey, _acasD, _baseActl1, iData, oData );
        }

        /// <summary>
        /// Rebuilds the combo's item list from the types that the current module allows.
        /// </summary>
        private void InitializeCaseCmb()
        {
            // The guard is left true if the DB is not connected, which keeps change events
            // suppressed.
            _isInitCombo = true;
            // Clears earlier items so that a repeated call does not list types twice.
            cmbAnalType.ResetItem();
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!(db.isConnectDB()))
                return;
            int[] List;
            // Only the analysis types allowed for the current module are listed. The key is the
            // type value and the text is its display name.
            db.stagAdapter.GetAnalTypeListByModule(out List);
            // GetAcasType turns the numeric type into its display text. The numeric value stays as
            // the item key that SetCurrentSelByKey and GetCurSelKey use.
            foreach (int a in List)
                cmbAnalType.AddItem((uint)a, gdbAdapter.CStagAdapter.GetAcasType(a));
            // Lowered only after every item is added, so any change event fired while the list is
            // built returns at once.
            _isInitCombo = false;
        }

        private void InitTreeImagelist()
        {
            // MTreeView (Source)
            if (treeSrcSet.LeftImageList == null)
                treeSrcSet.LeftImageList = new ImageList();
            // The order here must follow TreeIcon: analysis, output, mesh, boundary, load, ground
            // motion, node output, element output.
            treeSrcSet.LeftImageList.Images.Add(Properties.Resources.Analysis_16);
            treeSrcSet.LeftImageList.Images.Add(Properties.Resources.outset_16);
            treeSrcSet.LeftImageList.Images.Add(Properties.Resources.mesh_16);
            treeSrcSet.LeftImageList.Images.Add(Properties.Resources.Support_16);
            treeSrcSet.LeftImageList.Images.Add(Properties.Resources.NodalLoad_16);
            treeSrcSet.LeftImageList.Images.Add(Properties.Resources.TH_16);
            treeSrcSet.LeftImageList.Images.Add(Properties.Resources.node_16);
            treeSrcSet.LeftImageList.Images.Add(Properties.Resources.element_16);
            // MTreeView (Target)
            if (treeTgtSet.LeftImageList == null)
                treeTgtSet.LeftImageList = new ImageList();
            // The target tree gets the same list in the same order, because both trees build nodes
            // with the same TreeIcon indexes.
            treeTgtSet.LeftImageList.Images.Add(Properties.Resources.Analysis_16);
            treeTgtSet.LeftImageList.Images.Add(Properties.Resources.outset_16);
            treeTgtSet.LeftImageList.Images.Add(Properties.Resources.mesh_16);
            treeTgtSet.LeftImageList.Images.Add(Properties.Resources.Support_16);
            treeTgtSet.LeftImageList.Images.Add(Properties.Resources.NodalLoad_16);
            treeTgtSet.LeftImageList.Images.Add(Properties.Resources.TH_16);
            treeTgtSet.LeftImageList.Images.Add(Properties.Resources.node_16);
            treeTgtSet.LeftImageList.Images.Add(Properties.Resources.element_16);
        }

        /// <summary>
        /// Rebuilds both trees. The source tree lists every set in the DB. The target tree lists
        /// the sets already active in the case record, not those the user has dragged in so far, so
        /// a rebuild discards unsaved tree edits.
        /// </summary>
        protected void InitializeTree()
        {
            // Both trees are emptied before the rebuild, so no node from an earlier build remains.
            treeSrcSet.DeleteAll();
            treeTgtSet.DeleteAll();

            // The combo's current method, not the stored one, decides whether either tree gets a
            // ground-motion branch.
            gdbAdapter.D_ANAL_TYPE analType = (gdbAdapter.D_ANAL_TYPE)(int)cmbAnalType.GetCurSelKey();
            uint[] keyList;

            // ------------------------------------------- 해석 데이터
            MTreeNode parentAnal = MakeRootNode(ref treeSrcSet, MTreeACItemType._ST_ANAL_ROOT, TM._LS("IDS_ANAL_DATA"), (int)TreeIcon._ANAL);

            // Get KeyList by Type and Create Node - MeshSet
            GetKeyList(MTreeACItemType._ST_MESHSET_ROOT, out keyList);
            // GetKeyList fills keyList with every mesh set key in the DB. MakeNodes turns each
            // readable key into a child under a new mesh-set branch.
            MakeNodes(ref treeSrcSet, ref parentAnal, keyList, MTreeACItemType._ST_MESHSET_ROOT, TM._LS("IDS_MESH_SET"), (int)TreeIcon._MSET);
            // Get KeyList by Type and Create Node - BndrSet
            GetKeyList(MTreeACItemType._ST_BNDRSET_ROOT, out keyList);
            MakeNodes(ref treeSrcSet, ref parentAnal, keyList, MTreeACItemType._ST_BNDRSET_ROOT, TM._LS("IDS_BOUNDARY_SET"), (int)TreeIcon._BSET);
            // Get KeyList by Type and Create Node - LoadSet
            GetKeyList(MTreeACItemType._ST_LOADSET_ROOT, out keyList);
            MakeNodes(ref treeSrcSet, ref parentAnal, keyList, MTreeACItemType._ST_LOADSET_ROOT, TM._LS("IDS_LOAD_SET"), (int)TreeIcon._LSET);
            // Get KeyList by Type and Create Node - ThlSet
            if (analType == gdbAdapter.D_ANAL_TYPE.ANAL_DYNA)
            {
                // Only dynamic cases list ground-motion sets. For other methods no ground-motion
                // branch exists in either tree, so drops and "all" actions for it find no root.
                GetKeyList(MTreeACItemType._ST_THLSET_ROOT, out keyList);
                MakeNodes(ref treeSrcSet, ref parentAnal, keyList, MTreeACItemType._ST_THLSET_ROOT, TM._LS("IDS_DYNA_GROUNDACCEL"), (int)TreeIcon._TSET);
            }
            // The root is added to the tree only after its branches are filled.
            treeSrcSet.Nodes.Add(parentAnal);

            // -------------------------------------------- 출력 데이터
            MTreeNode parentOut = MakeRootNode(ref treeSrcSet, MTreeACItemType._ST_OUT_ROOT, TM._LS("IDS_OUTPUT_DATA"), (int)TreeIcon._OUT);
            // Get KeyList by Type and Create Node - NodeOut
            GetKeyList(MTreeACItemType._ST_NODESET_ROOT, out keyList);
            MakeNodes(ref treeSrcSet, ref parentOut, keyList, MTreeACItemType._ST_NODESET_ROOT, TM._LS("IDS_NODE_OUTSET"), (int)TreeIcon._NSET);
            // Get KeyList by Type and Create Node - ElemOut
            GetKeyList(MTreeACItemType._ST_ELEMSET_ROOT, out keyList);
            MakeNodes(ref treeSrcSet, ref parentOut, keyList, MTreeACItemType._ST_ELEMSET_ROOT, TM._LS("IDS_ELEM_OUTSET"), (int)TreeIcon._ESET);
            // The output root is added after the analysis root, so it is shown second.
            treeSrcSet.Nodes.Add(parentOut);

            // -------------------------------------------- 해석 데이터
            MTreeNode ParentAnalActives = MakeRootNode(ref treeTgtSet, MTreeACItemType._AC_ANAL_ROOT, TM._LS("IDS_ANAL_DATA"), (int)TreeIcon._ANAL);

            // Create Node - MeshSet
            MakeNodes(ref treeTgtSet, ref ParentAnalActives, _acasD.aActiveMeshK.ToArray(), MTreeACItemType._AC_MESHSET_ROOT, TM._LS("IDS_MESH_SET"), (int)TreeIcon._MSET);
            // Create Node - BndrSet
            MakeNodes(ref treeTgtSet, ref ParentAnalActives, _acasD.aActiveBsetK.ToArray(), MTreeACItemType._AC_BNDRSET_ROOT, TM._LS("IDS_BOUNDARY_SET"), (int)TreeIcon._BSET);
            // Create Node - LoadSet
            MakeNodes(ref treeTgtSet, ref ParentAnalActives, _acasD.aActiveLsetK.ToArray(), MTreeACItemType._AC_LOADSET_ROOT, TM._LS("IDS_LOAD_SET"), (int)TreeIcon._LSET);
            // Create Node - ThlSet
            if (analType == gdbAdapter.D_ANAL_TYPE.ANAL_DYNA)
            {
                // For non-dynamic methods the case's ground-motion keys are not shown, and
                // Dlg2Data then saves that list empty.
                MakeNodes(ref treeTgtSet, ref ParentAnalActives, _acasD.aActiveThlcK.ToArray(), MTreeACItemType._AC_THLSET_ROOT, TM._LS("IDS_DYNA_GROUNDACCEL"), (int)TreeIcon._TSET);
            }
            // Target roots are added in the same order as the source roots, so the two trees line
            // up.
            treeTgtSet.Nodes.Add(ParentAnalActives);

            // -------------------------------------------- 출력 데이터
            MTreeNode parentOutActives = MakeRootNode(ref treeTgtSet, MTreeACItemType._AC_OUT_ROOT, TM._LS("IDS_OUTPUT_DATA"), (int)TreeIcon._OUT);
            // Create Node - NodeOut
            MakeNodes(ref treeTgtSet, ref parentOutActives, _acasD.aActiveNoutK.ToArray(), MTreeACItemType._AC_NODESET_ROOT, TM._LS("IDS_NODE_OUTSET"), (int)TreeIcon._NSET);
            // Create Node - ElemOut
            MakeNodes(ref treeTgtSet, ref parentOutActives, _acasD.aActiveEoutK.ToArray(), MTreeACItemType._AC_ELEMSET_ROOT, TM._LS("IDS_ELEM_OUTSET"), (int)TreeIcon._ESET);
            // After this point the target tree has its branch roots, which FindNode2 looks up by
            // type with key 0.
            treeTgtSet.Nodes.Add(parentOutActives);
        }

        /// <summary>
        /// Builds a top-level root tagged with its type and key 0. It is not added to the tree, so
        /// the caller adds it after its branches are built.
        /// </summary>
        private MTreeNode MakeRootNode(ref MTreeView thisTree, MTreeACItemType nRootType, string strRootName, int nIconIdx)
        {
            // Roots pass true as the second argument where leaf nodes built elsewhere pass false.
            MTreeNode rootNode = thisTree.GetDefaultNode(strRootName, true, false, nIconIdx);
            // Key 0 marks a root or branch. FindNode2(type, 0) relies on this to find it again.
            rootNode.SetInfo((uint)nRootType, 0);
            return rootNode;
        }

        /// <summary>
        /// Adds a branch of type nRootType under RootNode with one child per key. Keys whose name
        /// cannot be read are left out, and an empty key list still gives an empty branch.
        /// </summary>
        private void MakeNodes(ref MTreeView thisTree, ref MTreeNode RootNode, uint[] aKeys, MTreeACItemType nRootType, string strRootName, int nIconIdx)
        {
            // The branch node is built with the same flags as a top-level root, but it is tagged
            // with the branch type.
            MTreeNode parent = thisTree.GetDefaultNode(strRootName, true, false, nIconIdx);
            // Branch nodes carry key 0, which lets AddNode, ActiveSetNode, RemoveSetNode and
            // Dlg2Data find them with FindNode2(type, 0).
            parent.SetInfo((uint)nRootType, 0);

            string name;
            MTreeNode node = null;
            foreach (uint key in aKeys)
            {
                // Reset for each key so that one key's name cannot appear under another.
                name = string.Empty;
                // The DB is asked for each key's name one at a time. A key whose record cannot be
                // read is left out of the tree, and so also out of the next save from the target
                // tree.
                if (GetDataName(nRootType, key, ref name))
                {
                    node = thisTree.GetDefaultNode(name, false, false, nIconIdx);
                    // Child type is root type + 1. For example _AC_MESHSET_ROOT + 1 = _AC_MESHSET.
                    // This depends on the order of MTreeACItemType.
                    node.SetInfo((uint)nRootType + 1, key);
                    // Children keep the order of aKeys, which is the order Dlg2Data later reads
                    // them back in.
                    parent.Nodes.Add(node);
                }
            }
            // The branch is always added, even when it is empty, so later drops and "all" actions
            // can find it.
            RootNode.Nodes.Add(parent);
        }

        /// <summary>
        /// Returns false when the DB is not connected, when the key is not found, or when the type
        /// is unknown. Ground-motion names come straight from the lookup.
        /// </summary>
        private bool GetDataName(MTreeACItemType dataType, uint nKey, ref string strDataName)
        {
            // Each call fetches the adapter again. Without a connection every name lookup fails
            // and MakeNodes adds no children.
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!(db.isConnectDB()))
                return false;
            // Root and child types of one kind share a case, so callers may pass either. MakeNodes
            // passes the branch root type.
            switch (dataType)
            {
                case MTreeACItemType._ST_MESHSET_ROOT:
                case MTreeACItemType._ST_MESHSET:
                case MTreeACItemType._AC_MESHSET_ROOT:
                case MTreeACItemType._AC_MESHSET:
                    // GetMesh fills the shared _meshD record. Only its name is copied out.
                    if (!(db.meshAdapter.GetMesh(nKey, _meshD)))
                        return false;
                    strDataName = _meshD.strName;
                    break;
                case MTreeACItemType._ST_BNDRSET_ROOT:
                case MTreeACItemType._ST_BNDRSET:
                case MTreeACItemType._AC_BNDRSET_ROOT:
                case MTreeACItemType._AC_BNDRSET:
                    if (!(db.bndrAdapter.GetBset(nKey, _bsetD)))
                        return false;
                    strDataName = _bsetD.strName;
                    break;
                case MTreeACItemType._ST_LOADSET_ROOT:
                case MTreeACItemType._ST_LOADSET:
                case MTreeACItemType._AC_LOADSET_ROOT:
                case MTreeACItemType._AC_LOADSET:
                    if (!(db.loadAdapter.GetLset(nKey, _lsetD)))
                        return false;
                    strDataName = _lsetD.strName;
                    break;
                case MTreeACItemType._ST_THLSET_ROOT:
                case MTreeACItemType._ST_THLSET:
                case MTreeACItemType._AC_THLSET_ROOT:
                case MTreeACItemType._AC_THLSET:
                    // The ground-motion lookup writes the name directly into strDataName rather
                    // than into _ftgaD.
                    if (!(db.dynaAdapter.GetFtga(nKey, ref strDataName, _ftgaD)))
                        return false;
                    break;
                case MTreeACItemType._ST_NODESET_ROOT:
                case MTreeACItemType._ST_NODESET:
                case MTreeACItemType._AC_NODESET_ROOT:
                case MTreeACItemType._AC_NODESET:
                    if (!(db.stagAdapter.GetNout(nKey, _noutD)))
                        return false;
                    strDataName = _noutD.strName;
                    break;
                case MTreeACItemType._ST_ELEMSET_ROOT:
                case MTreeACItemType._ST_ELEMSET:
                case MTreeACItemType._AC_ELEMSET_ROOT:
                case MTreeACItemType._AC_ELEMSET:
                    if (!(db.stagAdapter.GetEout(nKey, _eoutD)))
                        return false;
                    strDataName = _eoutD.strName;
                    break;
                default:
                    // Top-level roots and output roots have no name lookup and land here.
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the key count. It gives an empty array and 0 when there is no DB connection or
        /// the type is unknown.
        /// </summary>
        private int GetKeyList(MTreeACItemType dataType, out uint[] aKeys)
        {
            // The connection is checked before the type, so a disconnected DB always gives an
            // empty array.
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!(db.isConnectDB()))
            {
                aKeys = new uint[0];
                // Count of a new empty array, so this returns 0.
                return aKeys.Count();
            }
            switch (dataType)
            {
                // Mesh, BndrSet, LoadSet 등의 정보
                case MTreeACItemType._ST_MESHSET_ROOT:
                case MTreeACItemType._ST_MESHSET:
                case MTreeACItemType._AC_MESHSET_ROOT:
                case MTreeACItemType._AC_MESHSET:
                    // The adapter's return value is passed through as the count. InitializeTree
                    // ignores it and uses only the keys.
                    return db.meshAdapter.GetMeshKeyList(out aKeys);
                case MTreeACItemType._ST_BNDRSET_ROOT:
                case MTreeACItemType._ST_BNDRSET:
                case MTreeACItemType._AC_BNDRSET_ROOT:
                case MTreeACItemType._AC_BNDRSET:
                    return db.bndrAdapter.GetBsetKeyList(out aKeys);
                case MTreeACItemType._ST_LOADSET_ROOT:
                case MTreeACItemType._ST_LOADSET:
                case MTreeACItemType._AC_LOADSET_ROOT:
                case MTreeACItemType._AC_LOADSET:
                    return db.loadAdapter.GetLsetKeyList(out aKeys);
                case MTreeACItemType._ST_THLSET_ROOT:
                case MTreeACItemType._ST_THLSET:
                case MTreeACItemType._AC_THLSET_ROOT:
                case MTreeACItemType._AC_THLSET:
                    return db.dynaAdapter.GetFtgaKeyList(out aKeys);
                // NodeOut, ElementOut
                case MTreeACItemType._ST_NODESET_ROOT:
                case MTreeACItemType._ST_NODESET:
                case MTreeACItemType._AC_NODESET_ROOT:
                case MTreeACItemType._AC_NODESET:
                    return db.stagAdapter.GetNoutKeyList(out aKeys);
                case MTreeACItemType._ST_ELEMSET_ROOT:
                case MTreeACItemType._ST_ELEMSET:
                case MTreeACItemType._AC_ELEMSET_ROOT:
                case MTreeACItemType._AC_ELEMSET:
                    return db.stagAdapter.GetEoutKeyList(out aKeys);
                default:
                    aKeys = new uint[0];
                    return aKeys.Count();
            }
        }

        /// <summary>
        /// Set selection and the control-data button are turned off for TSA cases.
        /// </summary>
        private void UpdateTreeState( uint nAnalysisType)
        {
            // Define Case Signature TSA 일경우 No function
            bool bEnable = ((gdbAdapter.D_ANAL_TYPE)nAnalysisType != gdbAdapter.D_ANAL_TYPE.ANAL_TSA) ? true : false;
            // Disabling the group box also disables both trees and the five "all" buttons inside
            // it.
            grpAnalModel.Enabled = bEnable;
            // For TSA the control data cannot be opened, but _sctlD is still converted and saved
            // by Dlg2Data.
            btnAOCtrl.Enabled = bEnable;
        }

        /// <summary>
        /// Copies a dragged source node under the given target root. A key that is already present
        /// is ignored, and the ground-motion branch takes at most one entry.
        /// </summary>
        private void AddNode(MTreeNode AddNode, MTreeView tree, MTreeACItemType pType, MTreeACItemType AddType)
        {
            // The branch root is found by type with key 0. When that branch was not built, for
            // example ground motion outside dynamic cases, the drop adds nothing.
            MTreeNode root = tree.FindNode2((uint)pType, 0);
            if (root == null)
                return;
            // 이미 등록된 Item을 추가는 불가능
            for (int i = 0; i < root.Nodes.Count; i++)
                if (((MTreeNode)root.Nodes[i]).NKey == AddNode.NKey)
                    return;
            // Stays 0 (the analysis icon) when AddType matches none of the cases below.
            int iIcon = 0;
            if ( AddType == MTreeACItemType._AC_MESHSET)
                iIcon = (int)TreeIcon._MSET;
            else if (AddType == MTreeACItemType._AC_BNDRSET)
                iIcon = (int)TreeIcon._BSET;
            else if (AddType == MTreeACItemType._AC_LOADSET)
                iIcon = (int)TreeIcon._LSET;
            else if (AddType == MTreeACItemType._AC_THLSET)
            {
                // TH의 경우 하나만 추가가 가능
                if (root.Nodes.Count >= 1) return;
                // The one-entry check for ground motion runs after the duplicate-key check, so
                // dropping the same set twice is also ignored.
                iIcon = (int)TreeIcon._TSET;
            }
            else if (AddType == MTreeACItemType._AC_NODESET)
                iIcon = (int)TreeIcon._NSET;
            else if (AddType == MTreeACItemType._AC_ELEMSET)
                iIcon = (int)TreeIcon._ESET;

            // The text is copied from the dragged node rather than read again from the DB.
            MTreeNode newChild = tree.GetDefaultNode(AddNode.Text, false, false, iIcon);
            // The copy is tagged with the _AC_ type, so the drag checks treat it as a target node
            // and it can be dragged back out to remove it.
            newChild.SetInfo((uint)AddType, AddNode.NKey);
            root.Nodes.Add(newChild);
        }

        /// <summary>
        /// Replaces one target branch with every set of that kind in the DB: 0 mesh, 1 boundary, 2
        /// load, 3 node output, 4 element output, 5 ground motion. For most kinds an empty DB
        /// leaves the branch as it was. For load and ground motion the branch is cleared first, so
        /// an empty DB empties it.
        /// </summary>
        private void ActiveSetNode(int nSetType)
        {
            // Without a connection no branch is touched.
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!(db.isConnectDB()))
                return;

            uint[] keyList;
            int nCount;

            // 0:MESH, 1:BNDR, 2:LOAD, 3:NOUT, 4:EOUT, 5:THL
            if ( nSetType == 0 )        // 요소망
            {
                // The count is checked before the branch is cleared, which is why an empty mesh
                // list leaves the branch as it was.
                nCount = db.meshAdapter.GetMeshKeyList(out keyList);
                if (nCount < 1) return;

                MTreeNode RootNode = treeTgtSet.FindNode2((uint)MTreeACItemType._AC_MESHSET_ROOT, 0);
                if (RootNode == null)
                    return;
                MTreeNode child = null;
                // Clearing first means the branch ends up holding exactly the readable DB sets, in
                // key-list order. Any picks made by hand are replaced.
                RootNode.Nodes.Clear();
                foreach (uint key in keyList)
                {
                    // A key whose record cannot be read is skipped, so the branch can hold fewer
                    // entries than nCount.
                    if (db.meshAdapter.GetMesh(key, _meshD))
                    {
                        child = treeTgtSet.GetDefaultNode(_meshD.strName, false, false, (int)TreeIcon._MSET);
                        child.SetInfo((uint)MTreeACItemType._AC_MESHSET, key);
                        RootNode.Nodes.Add(child);
                    }
                }
            }
            else if ( nSetType == 1 )   // 경계
            {
                nCount = db.bndrAdapter.GetBsetKeyList(out keyList);
                if (nCount < 1) return;

                MTreeNode RootNode = treeTgtSet.FindNode2((uint)MTreeACItemType._AC_BNDRSET_ROOT, 0);
                if (RootNode == null)
                    return;
                MTreeNode child = null;
                RootNode.Nodes.Clear();
                foreach (uint key in keyList)
                {
                    if (db.bndrAdapter.GetBset(key, _bsetD))
                    {
                        child = treeTgtSet.GetDefaultNode(_bsetD.strName, false, false, (int)TreeIcon._BSET);
                        child.SetInfo((uint)MTreeACItemType._AC_BNDRSET, key);
                        RootNode.Nodes.Add(child);
                    }
                }
            }
            else if ( nSetType == 2 )   // 하중
            {
                MTreeNode child = null;
                MTreeNode RootNode = treeTgtSet.FindNode2((uint)MTreeACItemType._AC_LOADSET_ROOT, 0);
                if (RootNode == null)
                    return;
                // Here the branch is cleared before the count is known, so with no load sets in
                // the DB the branch ends up empty.
                RootNode.Nodes.Clear();
                nCount = db.loadAdapter.GetLsetKeyList(out keyList);
                if (nCount < 1)
                    return;
                foreach( uint key in keyList)
                {
                    if (db.loadAdapter.GetLset(key, _lsetD))
                    {
                        child = treeTgtSet.GetDefaultNode(_lsetD.strName, false, false, (int)TreeIcon._LSET);
                        child.SetInfo((uint)MTreeACItemType._AC_LOADSET, key);
                        RootNode.Nodes.Add(child);
                    }
                }
                // Returns straight away. Each branch of this if/else chain ends the method either
                // way.
                return;
            }
            else if (nSetType == 3)     // 출력 절점
            {
                nCount = db.stagAdapter.GetNoutKeyList(out keyList);
                if (nCount < 1) return;

                MTreeNode RootNode = treeTgtSet.FindNode2((uint)MTreeACItemType._AC_NODESET_ROOT, 0);
                if (RootNode == null)
                    return;
                MTreeNode child = null;
                RootNode.Nodes.Clear();
                foreach (uint key in keyList)
                {
                    if (db.stagAdapter.GetNout(key, _noutD))
                    {
                        child = treeTgtSet.GetDefaultNode(_noutD.strName, false, false, (int)TreeIcon._NSET);
                        child.SetInfo((uint)MTreeACItemType._AC_NODESET, key);
                        RootNode.Nodes.Add(child);
                    }
                }
            }
            else if (nSetType == 4)     // 출력 요소
            {
                nCount = db.stagAdapter.GetEoutKeyList(out keyList);
                if (nCount < 1) return;

                MTreeNode RootNode = treeTgtSet.FindNode2((uint)MTreeACItemType._AC_ELEMSET_ROOT, 0);
                if (RootNode == null)
                    return;
                MTreeNode child = null;
                RootNode.Nodes.Clear();
                foreach (uint key in keyList)
                {
                    if (db.stagAdapter.GetEout(key, _eoutD))
                    {
                        child = treeTgtSet.GetDefaultNode(_eoutD.strName, false, false, (int)TreeIcon._ESET);
                        child.SetInfo((uint)MTreeACItemType._AC_ELEMSET, key);
                        RootNode.Nodes.Add(child);
                    }
                }
            }
            else if (nSetType == 5)     // 지반가속도
            {
                MTreeNode child = null;
                MTreeNode RootNode = treeTgtSet.FindNode2((uint)MTreeACItemType._AC_THLSET_ROOT, 0);
                if (RootNode == null)
                    return;
                // Like the load branch, this one is cleared before the DB is asked for keys.
                RootNode.Nodes.Clear();
                uint[] keys;
                string strName = string.Empty;
                // A separate array and name variable are used here because GetFtga writes the name
                // through a ref argument.
                int nscount = db.dynaAdapter.GetFtgaKeyList(out keys);
                if (nscount < 1)
                    return;
                foreach (uint key in keys)
                {
                    // Only the first ground-motion set that can be read is kept, matching the
                    // one-entry limit in AddNode.
                    if (RootNode.Nodes.Count >= 1) break;

                    if (db.dynaAdapter.GetFtga(key, ref strName, _ftgaD))
                    {
                        child = treeTgtSet.GetDefaultNode(strName, false, false, (int)TreeIcon._TSET);
                        child.SetInfo((uint)MTreeACItemType._AC_THLSET, key);
                        RootNode.Nodes.Add(child);
                    }
                }
                // If keys exist but none can be read, the branch is left empty.
                return;
            }

        }

        /// <summary>
        /// Empties one branch but keeps its root, so later drops still find it.
        /// </summary>
        private void RemoveSetNode(MTreeView tree, MTreeACItemType pType)
        {
            // Used for root drops and for the analysis and output roots. Individual sets go
            // through RemoveNode.
            MTreeNode root = tree.FindNode2((uint)pType, 0);
            if (root == null)
                return;
            root.Nodes.Clear();
        }

        /// <summary>
        /// Removes the first child with the key. Keys are unique within a branch because AddNode
        /// rejects duplicates.
        /// </summary>
        private void RemoveNode(MTreeView tree, MTreeACItemType pType, uint key)
        {
            // When the branch does not exist, for example ground motion in a non-dynamic case,
            // nothing happens.
            MTreeNode root = tree.FindNode2((uint)pType, 0);
            if (root == null)
                return;
            for (int iNode = 0; iNode < root.Nodes.Count; iNode++)
            {
                if (((MTreeNode)root.Nodes[iNode]).NKey == key)
                {
                    // Returns after the first match, so removing during the loop does not skip an
                    // index.
                    root.Nodes.RemoveAt(iNode);
                    return;
                }
            }
        }

        // Event Start -----
        private void OnLoadForm(object sender, EventArgs e)
        {
            // Combo items and image lists must exist before Data2Dlg selects the type and builds
            // the trees.
            InitCtrls();
            // Data2Dlg then loads the case, or defaults when SelKey is 0, and builds both trees.
            Data2Dlg();
        }

        private void OnSelectedIndexChangedCmbAnalType(object sender, EventArgs e)
        {
            // Raised while InitializeCaseCmb fills the combo and while Data2Dlg selects the stored
            // method in code.
            if (_isInitCombo)       // 콤보 초기화시에 이벤트 발생하면 곤란
                return;
            // Changing the method rebuilds the trees from the case record, so drag edits not yet
            // saved are lost.
            InitializeTree();
            // Read after the rebuild. InitializeTree reads the same combo key itself.
            uint analType = cmbAnalType.GetCurSelKey();
            UpdateTreeState(analType);
            // Method defaults apply only when the control data was neither loaded nor edited.
            if (!_isChangedSctl)
            {
                // For methods other than nonlinear and dynamic, the step values are left as they
                // were.
                switch ((gdbAdapter.D_ANAL_TYPE)analType)
                {
                    case gdbAdapter.D_ANAL_TYPE.ANAL_NLNA:
                        _sctlD.Actl.dIncTime = 0.1;
                        _sctlD.Actl.bRayleigh = false;
                        _sctlD.Actl.bIAABB = true;
                        break;
                    case gdbAdapter.D_ANAL_TYPE.ANAL_DYNA:
                        _sctlD.Actl.dIncTime = 0.01;
                        _sctlD.Actl.bRayleigh = true;
                        _sctlD.Actl.bIAABB = false;
                        break;
                }
            }
        }
        private void OnClickedBtnAOCtrl(object sender, EventArgs e)
        {
            // The control dialog gets this form's SCTL data. On OK the returned data replaces it
            // and is marked as edited, so later method changes keep it.
            FlipSctlForm sctlForm = new FlipSctlForm();
            sctlForm.IsStageSctl = false;           // 해석스텝에서 사용하는 파일
            sctlForm.SctlData = this._sctlD;        // Data2Dlg에서 생성된 데이터를 Copy
            // The control dialog opens centred.
            sctlForm.SetInitPos(MFormBaseInitPos.CENTER, 0, 0, false);
            if (sctlForm.ShowDialog(this) == DialogResult.OK)
            {
                // The reference returned by the dialog replaces _sctlD. Dlg2Data converts it on
                // the next save.
                _sctlD = sctlForm.SctlData;
                _isChangedSctl = true;
            }
            // Disposed only after SctlData has been read back.
            sctlForm.Dispose();
        }

        private void OnClickedBtnAllMset(object sender, EventArgs e)
        {
            // Code 0 is mesh sets. Each "all" button passes the code that ActiveSetNode maps to
            // its branch.
            ActiveSetNode(0);
        }
        private void OnClickedBtnAllBset(object sender, EventArgs e)
        {
            // Code 1 is boundary sets.
            ActiveSetNode(1);
        }
        private void OnClickedBtnAllLset(object sender, EventArgs e)
        {
            ActiveSetNode(2);
            // The load-set button also fills the ground-motion branch.
            ActiveSetNode(5);
        }
        private void OnClickedBtnAllNset(object sender, EventArgs e)
        {
            // Code 3 is node output sets.
            ActiveSetNode(3);
        }
        private void OnClickedBtnAllEset(object sender, EventArgs e)
        {
            // Code 4 is element output sets.
            ActiveSetNode(4);
        }

        // 해당 Tree의 복사를 방지
        private void OnItemDragSrcSet(object sender, ItemDragEventArgs e)
        {
            // Get the tree.
            MTreeView thisTree = sender as MTreeView;
            // Get the drag node.
            TreeNodeAdv[] drgNode = e.Item as TreeNodeAdv[];
            // e.Item is expected to be an array of nodes. For anything else no drag starts and
            // _aTreeNode keeps its last value.
            if (drgNode == null) return;
            // Stored so that the DragOver and DragDrop handlers of both trees and of the form can
            // see which nodes are moving.
            _aTreeNode = drgNode;
            // Begins the DoDragDrop operation.
            thisTree.DoDragDrop(this._aTreeNode, DragDropEffects.Move);
        }
        /// <summary>
        /// Escape cancels the drag, so no drop handler runs.
        /// </summary>
        private void OnQueryContinueDragSrcSet(object sender, QueryContinueDragEventArgs e)
        {
            // Checks if wanted to cancel the drag & drop.
            if (e.EscapePressed)
            {
                e.Action = DragAction.Cancel;
            }
        }
        private void OnDragOverSrcSet(object sender, DragEventArgs e)
        {
            // Both checks look only at the first dragged node. With multi-select at the same
            // level, all dragged nodes share one level.
            if (_aTreeNode == null) return;
            // An empty selection or a null first node leaves e.Effect unchanged.
            if (_aTreeNode.Length < 1 || _aTreeNode[0] == null) return;
            // Nodes from the target tree have type values at or above _AC_ANAL_ROOT, so only a
            // drag that started in the target tree may drop here, which removes sets from the
            // case.
            if (((MTreeNode)_aTreeNode[0]).NEnumType >= (uint)MTreeACItemType._AC_ANAL_ROOT)
                e.Effect = DragDropEffects.Move;
            else
                e.Effect = DragDropEffects.None;
        }
        /// <summary>
        /// Dropping on the source tree removes the dragged nodes from the target tree. Every case
        /// acts on treeTgtSet, not on the tree dropped on.
        /// </summary>
        private void OnDragDropSrcSet(object sender, DragEventArgs e)
        {
            if (_aTreeNode == null) return;
            if (_aTreeNode.Length < 1) return;
            uint key = 0;
            MTreeACItemType parentItem = 0;
            MTreeNode node;
            foreach (TreeNodeAdv AdvNode in _aTreeNode)
            {
                node = (MTreeNode)AdvNode;
                // Source-tree types never reach this switch, because OnDragOverSrcSet refuses
                // them. Any type without a case is ignored.
                parentItem = (MTreeACItemType)(int)node.NEnumType;
                // Used only by the single-set cases. Root nodes carry key 0.
                key = node.NKey;

                switch (parentItem)
                {
                    // The analysis root clears its four analysis branches. The output branches
                    // stay untouched.
                    case MTreeACItemType._AC_ANAL_ROOT:
                        RemoveSetNode(treeTgtSet, MTreeACItemType._AC_MESHSET_ROOT);
                        RemoveSetNode(treeTgtSet, MTreeACItemType._AC_BNDRSET_ROOT);
                        RemoveSetNode(treeTgtSet, MTreeACItemType._AC_LOADSET_ROOT);
                        RemoveSetNode(treeTgtSet, MTreeACItemType._AC_THLSET_ROOT);
                        break;
                    case MTreeACItemType._AC_MESHSET_ROOT:
                        RemoveSetNode(treeTgtSet, MTreeACItemType._AC_MESHSET_ROOT);
                        break;
                    case MTreeACItemType._AC_MESHSET:
                        RemoveNode(treeTgtSet, MTreeACItemType._AC_MESHSET_ROOT, key);
                        break;
                    case MTreeACItemType._AC_BNDRSET_ROOT:
                        RemoveSetNode(treeTgtSet, MTreeACItemType._AC_BNDRSET_ROOT);
                        break;
                    case MTreeACItemType._AC_BNDRSET:
                        RemoveNode(treeTgtSet, MTreeACItemType._AC_BNDRSET_ROOT, key);
                        break;
                    case MTreeACItemType._AC_LOADSET_ROOT:
                        RemoveSetNode(treeTgtSet, MTreeACItemType._AC_LOADSET_ROOT);
                        break;
                    case MTreeACItemType._AC_LOADSET:
                        RemoveNode(treeTgtSet, MTreeACItemType._AC_LOADSET_ROOT, key);
                        break;
                    case MTreeACItemType._AC_THLSET_ROOT:
                        RemoveSetNode(treeTgtSet, MTreeACItemType._AC_THLSET_ROOT);
                        break;
                    case MTreeACItemType._AC_THLSET:
                        RemoveNode(treeTgtSet, MTreeACItemType._AC_THLSET_ROOT, key);
                        break;
                    case MTreeACItemType._AC_OUT_ROOT:
                        RemoveSetNode(treeTgtSet, MTreeACItemType._AC_NODESET_ROOT);
                        RemoveSetNode(treeTgtSet, MTreeACItemType._AC_ELEMSET_ROOT);
                        break;
                    case MTreeACItemType._AC_NODESET_ROOT:
                        RemoveSetNode(treeTgtSet, MTreeACItemType._AC_NODESET_ROOT);
                        break;
                    case MTreeACItemType._AC_NODESET:
                        RemoveNode(treeTgtSet, MTreeACItemType._AC_NODESET_ROOT, key);
                        break;
                    case MTreeACItemType._AC_ELEMSET_ROOT:
                        RemoveSetNode(treeTgtSet, MTreeACItemType._AC_ELEMSET_ROOT);
                        break;
                    case MTreeACItemType._AC_ELEMSET:
                        RemoveNode(treeTgtSet, MTreeACItemType._AC_ELEMSET_ROOT, key);
                        break;
                }
            }
        }

        // Source와 대상 Tree를 분리한 상황
        private void OnItemDragTgtSet(object sender, ItemDragEventArgs e)
        {
            // Get the tree.
            MTreeView thisTree = sender as MTreeView;
            // Get the drag node.
            TreeNodeAdv[] drgNode = e.Item as TreeNodeAdv[];
            if (drgNode == null) return;
            // Overwrites any nodes stored by an earlier drag in either tree.
            _aTreeNode = drgNode;
            // Begins the DoDragDrop operation.
            thisTree.DoDragDrop(this._aTreeNode, DragDropEffects.Move);
        }
        private void OnQueryContinueDragTgtSet(object sender, QueryContinueDragEventArgs e)
        {
            // Checks if wanted to cancel the drag & drop.
            if (e.EscapePressed)
            {
                // Cancelling here also means no drop handler runs.
                e.Action = DragAction.Cancel;
            }
        }
        private void OnDragOverTgtSet(object sender, DragEventArgs e)
        {
            if (_aTreeNode == null) return;
            // Checks the first node only. With same-level multi-select, every dragged node is of
            // the same kind.
            if (_aTreeNode.Length < 1 || _aTreeNode[0] == null) return;
            // Only source-tree nodes, whose type values are below _AC_ANAL_ROOT, may be dropped on
            // the target tree. Target nodes dragged back onto it get no effect.
            if (((MTreeNode)_aTreeNode[0]).NEnumType < (uint)MTreeACItemType._AC_ANAL_ROOT)
                e.Effect = DragDropEffects.Move;
            else
                e.Effect = DragDropEffects.None;
        }
        /// <summary>
        /// Dropping source nodes on the target tree adds them. Roots bring in every set of their
        /// kind through ActiveSetNode, while single sets are copied one by one through AddNode.
        /// </summary>
        private void OnDragDropTgtSet(object sender, DragEventArgs e)
        {
            if (_aTreeNode == null) return;
            if (_aTreeNode.Length < 1) return;
            MTreeACItemType parentItem = 0;
            MTreeNode node;
            foreach (TreeNodeAdv AdvNode in _aTreeNode)
            {
                node = (MTreeNode)AdvNode;
                // Target-tree types never arrive here, because OnDragOverTgtSet refuses them.
                parentItem = (MTreeACItemType)(int)node.NEnumType;

                switch (parentItem)
                {
                    case MTreeACItemType._ST_ANAL_ROOT:
                        ActiveSetNode(0);
                        ActiveSetNode(1);
                        ActiveSetNode(2);
                        // Dropping the analysis root fills every analysis branch, ground motion
                        // included. For non-dynamic cases that branch has no root, so that part is
                        // skipped.
                        ActiveSetNode(5);   // TSET 부분
                        break;
                    // A branch root fills only its own branch. Dropping a single set adds to what
                    // is already there.
                    case MTreeACItemType._ST_MESHSET_ROOT:
                        ActiveSetNode(0);
                        break;
                    case MTreeACItemType._ST_MESHSET:
                        // Each selected set is added on its own, so in a multi-selection the
                        // duplicates are skipped while the rest are still added.
                        AddNode(node, treeTgtSet, MTreeACItemType._AC_MESHSET_ROOT, MTreeACItemType._AC_MESHSET);
                        break;
                    case MTreeACItemType._ST_BNDRSET_ROOT:
                        ActiveSetNode(1);
                        break;
                    case MTreeACItemType._ST_BNDRSET:
                        AddNode(node, treeTgtSet, MTreeACItemType._AC_BNDRSET_ROOT, MTreeACItemType._AC_BNDRSET);
                        break;
                    case MTreeACItemType._ST_LOADSET_ROOT:
                        ActiveSetNode(2);
                        break;
                    case MTreeACItemType._ST_LOADSET:
                        AddNode(node, treeTgtSet, MTreeACItemType._AC_LOADSET_ROOT, MTreeACItemType._AC_LOADSET);
                        break;
                    case MTreeACItemType._ST_THLSET_ROOT:
                        // Fills at most one ground-motion set, the same as dragging a single set.
                        ActiveSetNode(5);
                        break;
                    case MTreeACItemType._ST_THLSET:
                        AddNode(node, treeTgtSet, MTreeACItemType._AC_THLSET_ROOT, MTreeACItemType._AC_THLSET);
                        break;
                    case MTreeACItemType._ST_OUT_ROOT:
                        // The output root fills both node and element output branches.
                        ActiveSetNode(3);
                        ActiveSetNode(4);
                        break;
                    case MTreeACItemType._ST_NODESET_ROOT:
                        ActiveSetNode(3);
                        break;
                    case MTreeACItemType._ST_NODESET:
                        AddNode(node, treeTgtSet, MTreeACItemType._AC_NODESET_ROOT, MTreeACItemType._AC_NODESET);
                        break;
                    case MTreeACItemType._ST_ELEMSET_ROOT:
                        ActiveSetNode(4);
                        break;
                    case MTreeACItemType._ST_ELEMSET:
                        AddNode(node, treeTgtSet, MTreeACItemType._AC_ELEMSET_ROOT, MTreeACItemType._AC_ELEMSET);
                        break;
                }
            }
        }

        /// <summary>
        /// Handles target-tree nodes dropped anywhere on the form outside the two trees. Its switch
        /// matches the one in OnDragDropSrcSet, so both drop spots remove in the same way.
        /// </summary>
        private void OnDragDrop(object sender, DragEventArgs e)
        {

            // Nothing is removed when no drag has stored nodes yet.
            if (_aTreeNode == null) return;
            if (_aTreeNode.Length < 1) return;
            uint key = 0;
            MTreeACItemType parentItem = 0;
            MTreeNode node;
            foreach (TreeNodeAdv AdvNode in _aTreeNode)
            {
                node = (MTreeNode)AdvNode;
                parentItem = (MTreeACItemType)(int)node.NEnumType;
                key = node.NKey;

                switch (parentItem)
                {
                    // Removing the analysis root leaves the output branches in place, as in
                    // OnDragDropSrcSet.
                    case MTreeACItemType._AC_ANAL_ROOT:
                        RemoveSetNode(treeTgtSet, MTreeACItemType._AC_MESHSET_ROOT);
                        RemoveSetNode(treeTgtSet, MTreeACItemType._AC_BNDRSET_ROOT);
                        RemoveSetNode(treeTgtSet, MTreeACItemType._AC_LOADSET_ROOT);
                        RemoveSetNode(treeTgtSet, MTreeACItemType._AC_THLSET_ROOT);
                        break;
                    case MTreeACItemType._AC_MESHSET_ROOT:
                        RemoveSetNode(treeTgtSet, MTreeACItemType._AC_MESHSET_ROOT);
                        break;
                    case MTreeACItemType._AC_MESHSET:
                        RemoveNode(treeTgtSet, MTreeACItemType._AC_MESHSET_ROOT, key);
                        break;
                    case MTreeACItemType._AC_BNDRSET_ROOT:
                        RemoveSetNode(treeTgtSet, MTreeACItemType._AC_BNDRSET_ROOT);
                        break;
                    case MTreeACItemType._AC_BNDRSET:
                        RemoveNode(treeTgtSet, MTreeACItemType._AC_BNDRSET_ROOT, key);
                        break;
                    case MTreeACItemType._AC_LOADSET_ROOT:
                        RemoveSetNode(treeTgtSet, MTreeACItemType._AC_LOADSET_ROOT);
                        break;
                    case MTreeACItemType._AC_LOADSET:
                        RemoveNode(treeTgtSet, MTreeACItemType._AC_LOADSET_ROOT, key);
                        break;
                    case MTreeACItemType._AC_THLSET_ROOT:
                        RemoveSetNode(treeTgtSet, MTreeACItemType._AC_THLSET_ROOT);
                        break;
                    case MTreeACItemType._AC_THLSET:
                        RemoveNode(treeTgtSet, MTreeACItemType._AC_THLSET_ROOT, key);
                        break;
                    case MTreeACItemType._AC_OUT_ROOT:
                        RemoveSetNode(treeTgtSet, MTreeACItemType._AC_NODESET_ROOT);
                        RemoveSetNode(treeTgtSet, MTreeACItemType._AC_ELEMSET_ROOT);
                        break;
                    case MTreeACItemType._AC_NODESET_ROOT:
                        RemoveSetNode(treeTgtSet, MTreeACItemType._AC_NODESET_ROOT);
                        break;
                    case MTreeACItemType._AC_NODESET:
                        RemoveNode(treeTgtSet, MTreeACItemType._AC_NODESET_ROOT, key);
                        break;
                    case MTreeACItemType._AC_ELEMSET_ROOT:
                        RemoveSetNode(treeTgtSet, MTreeACItemType._AC_ELEMSET_ROOT);
                        break;
                    case MTreeACItemType._AC_ELEMSET:
                        RemoveNode(treeTgtSet, MTreeACItemType._AC_ELEMSET_ROOT, key);
                        break;
                }
            }
        }

        /// <summary>
        /// Without this, dropping a target node on the form's empty area would show no drop effect
        /// and remove nothing.
        /// </summary>
        private void OnDragOver(object sender, DragEventArgs e)
        {
            if (_aTreeNode == null) return;
            if (_aTreeNode.Length < 1 || _aTreeNode[0] == null) return;
            // The form itself also accepts target-tree nodes, so dropping them anywhere outside
            // the target tree removes them as well.
            if (((MTreeNode)_aTreeNode[0]).NEnumType >= (uint)MTreeACItemType._AC_ANAL_ROOT)
                e.Effect = DragDropEffects.Move;
            else
                e.Effect = DragDropEffects.None;
        }

        private void OnClickedBtnOK(object sender, EventArgs e)
        {
            // The dialog stays open when the save fails, for example on an unfitting method or a
            // lost connection.
            if (!(Dlg2Data()))
                return;
            // The result is set only after a successful save, so a caller that sees OK can rely on
            // the case having been written.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        private void OnClickedBtnCancel(object sender, EventArgs e)
        {
            // Nothing is written here. Unsaved tree edits and control-data changes are dropped,
            // but cases already saved with Apply remain.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        /// <summary>
        /// Enter also triggers this button, because the form's AcceptButton is btnApply.
        /// </summary>
        private void OnClickedBtnApply(object sender, EventArgs e)
        {
            // The save result is ignored here. The form stays open for the next entry.
            Dlg2Data();
            // Focusing and selecting the name lets the user type the next case's name straight
            // away.
            txtName.Focus();
            txtName.SelectAll();
        }
        // Event End -----

        protected override void Dispose(bool disposing)
        {
            // Only managed parts are released, and only when called with disposing true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The Korean default texts set here are replaced by ApplyLanguage. Both
        /// trees allow drops and same-level multi-select, and the form is wired to OnDragOver and
        /// OnDragDrop so it can accept target-tree nodes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            TreeNodeAdvStyleInfo srcStyleInfo = new TreeNodeAdvStyleInfo();
            TreeNodeAdvStyleInfo tgtStyleInfo = new TreeNodeAdvStyleInfo();
            this.txtName = new TextBox();
            this.lblName = new Label();
            this.cmbAnalType = new MComboBoxStrNData(this.components);
            this.lblAnalType = new Label();
            this.grpAnalModel = new GroupBox();
            this.btnAllEset = new Button();
            this.btnAllNset = new Button();
            this.btnAllLset = new Button();
            this.btnAllBset = new Button();
            this.btnAllMset = new Button();
            this.lblTgtSet = new Label();
            this.lblSrcSet = new Label();
            this.treeSrcSet = new MTreeView();
            this.treeTgtSet = new MTreeView();
            this.btnApply = new Button();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.btnAOCtrl = new Button();
            this.grpAnalModel.SuspendLayout();
            ((ISupportInitialize)(this.treeSrcSet)).BeginInit();
            ((ISupportInitialize)(this.treeTgtSet)).BeginInit();
            this.SuspendLayout();
            // 
            // txtName
            // 
            this.txtName.Location = new Point(81, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(302, 21);
            this.txtName.TabIndex = 1;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new Point(13, 17);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(29, 12);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "이름";
            // 
            // cmbAnalType
            // 
            this.cmbAnalType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbAnalType.FormattingEnabled = true;
            this.cmbAnalType.IsMeasuring = true;
            this.cmbAnalType.Location = new Point(81, 39);
            this.cmbAnalType.Name = "cmbAnalType";
            this.cmbAnalType.Size = new Size(302, 20);
            this.cmbAnalType.TabIndex = 3;
            this.cmbAnalType.SelectedIndexChanged += new EventHandler(this.OnSelectedIndexChangedCmbAnalType);
            // 
            // lblAnalType
            // 
            this.lblAnalType.AutoSize = true;
            this.lblAnalType.Location = new Point(13, 43);
            this.lblAnalType.Name = "lblAnalType";
            this.lblAnalType.Size = new Size(53, 12);
            this.lblAnalType.TabIndex = 2;
            this.lblAnalType.Text = "해석방법";
            // 
            // grpAnalModel
            // 
            this.grpAnalModel.Controls.Add(this.btnAllEset);
            this.grpAnalModel.Controls.Add(this.btnAllNset);
            this.grpAnalModel.Controls.Add(this.btnAllLset);
            this.grpAnalModel.Controls.Add(this.btnAllBset);
            this.grpAnalModel.Controls.Add(this.btnAllMset);
            this.grpAnalModel.Controls.Add(this.lblTgtSet);
            this.grpAnalModel.Controls.Add(this.lblSrcSet);
            this.grpAnalModel.Controls.Add(this.treeSrcSet);
            this.grpAnalModel.Controls.Add(this.treeTgtSet);
            this.grpAnalModel.Location = new Point(12, 68);
            this.grpAnalModel.Name = "grpAnalModel";
            this.grpAnalModel.Size = new Size(564, 428);
            this.grpAnalModel.TabIndex = 5;
            this.grpAnalModel.TabStop = false;
            this.grpAnalModel.Text = "해석모델 정의";
            // 
            // btnAllEset
            // 
            this.btnAllEset.Location = new Point(377, 49);
            this.btnAllEset.Name = "btnAllEset";
            this.btnAllEset.Size = new Size(180, 23);
            this.btnAllEset.TabIndex = 4;
            this.btnAllEset.Text = "모든 출력요소세트 사용";
            this.btnAllEset.UseVisualStyleBackColor = true;
            this.btnAllEset.Click += new EventHandler(this.OnClickedBtnAllEset);
            // 
            // btnAllNset
            // 
            this.btnAllNset.Location = new Point(191, 49);
            this.btnAllNset.Name = "btnAllNset";
            this.btnAllNset.Size = new Size(180, 23);
            this.btnAllNset.TabIndex = 3;
            this.btnAllNset.Text = "모든 출력절점세트 사용";
            this.btnAllNset.UseVisualStyleBackColor = true;
            this.btnAllNset.Click += new EventHandler(this.OnClickedBtnAllNset);
            // 
            // btnAllLset
            // 
            this.btnAllLset.Location = new Point(377, 20);
            this.btnAllLset.Name = "btnAllLset";
            this.btnAllLset.Size = new Size(180, 23);
            this.btnAllLset.TabIndex = 2;
            this.btnAllLset.Text = "모든 하중세트 사용";
            this.btnAllLset.UseVisualStyleBackColor = true;
            this.btnAllLset.Click += new EventHandler(this.OnClickedBtnAllLset);
            // 
            // btnAllBset
            // 
            this.btnAllBset.Location = new Point(191, 20);
            this.btnAllBset.Name = "btnAllBset";
            this.btnAllBset.Size = new Size(180, 23);
            this.btnAllBset.TabIndex = 1;
            this.btnAllBset.Text = "모든 경계세트 사용";
            this.btnAllBset.UseVisualStyleBackColor = true;
            this.btnAllBset.Click += new EventHandler(this.OnClickedBtnAllBset);
            // 
            // btnAllMset
            // 
            this.btnAllMset.Location = new Point(6, 20);
            this.btnAllMset.Name = "btnAllMset";
            this.btnAllMset.Size = new Size(180, 23);
            this.btnAllMset.TabIndex = 0;
            this.btnAllMset.Text = "모든 요소망세트 사용";
            this.btnAllMset.UseVisualStyleBackColor = true;
            this.btnAllMset.Click += new EventHandler(this.OnClickedBtnAllMset);
            // 
            // lblTgtSet
            // 
            this.lblTgtSet.BorderStyle = BorderStyle.Fixed3D;
            this.lblTgtSet.Location = new Point(285, 78);
            this.lblTgtSet.Name = "lblTgtSet";
            this.lblTgtSet.Size = new Size(272, 23);
            this.lblTgtSet.TabIndex = 7;
            this.lblTgtSet.Text = "해석에 사용할 데이터세트";
            this.lblTgtSet.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblSrcSet
            // 
            this.lblSrcSet.BorderStyle = BorderStyle.Fixed3D;
            this.lblSrcSet.Location = new Point(7, 78);
            this.lblSrcSet.Name = "lblSrcSet";
            this.lblSrcSet.Size = new Size(272, 23);
            this.lblSrcSet.TabIndex = 5;
            this.lblSrcSet.Text = "입력된 모든 데이터세트";
            this.lblSrcSet.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // treeSrcSet
            // 
            this.treeSrcSet.AllowDrop = true;
            this.treeSrcSet.BackColor = Color.FromArgb(233, 254, 255);
            srcStyleInfo.EnsureDefaultOptionedChild = true;
            this.treeSrcSet.BaseStylePairs.AddRange(new StyleNamePair[] {
                new StyleNamePair("Standard", srcStyleInfo)});
            this.treeSrcSet.HelpTextControl.BorderStyle = BorderStyle.FixedSingle;
            this.treeSrcSet.HelpTextControl.Location = new Point(0, 0);
            this.treeSrcSet.HelpTextControl.Name = "helpText";
            this.treeSrcSet.HelpTextControl.Size = new Size(55, 14);
            this.treeSrcSet.HelpTextControl.TabIndex = 0;
            this.treeSrcSet.HelpTextControl.Text = "help text";
            this.treeSrcSet.HideSelection = false;
            this.treeSrcSet.Location = new Point(7, 104);
            this.treeSrcSet.Name = "treeSrcSet";
            this.treeSrcSet.SelectionMode = TreeSelectionMode.MultiSelectSameLevel;
            this.treeSrcSet.Size = new Size(272, 315);
            this.treeSrcSet.TabIndex = 6;
            this.treeSrcSet.Text = "mTreeView2";
            this.treeSrcSet.ToolTipControl.BackColor = SystemColors.Info;
            this.treeSrcSet.ToolTipControl.BorderStyle = BorderStyle.FixedSingle;
            this.treeSrcSet.ToolTipControl.Location = new Point(0, 0);
            this.treeSrcSet.ToolTipControl.Name = "toolTip";
            this.treeSrcSet.ToolTipControl.Size = new Size(45, 14);
            this.treeSrcSet.ToolTipControl.TabIndex = 1;
            this.treeSrcSet.ToolTipControl.Text = "toolTip";
            this.treeSrcSet.ItemDrag += new ItemDragEventHandler(this.OnItemDragSrcSet);
            this.treeSrcSet.DragOver += new DragEventHandler(this.OnDragOverSrcSet);
            this.treeSrcSet.DragDrop += new DragEventHandler(this.OnDragDropSrcSet);
            this.treeSrcSet.QueryContinueDrag += new QueryContinueDragEventHandler(this.OnQueryContinueDragSrcSet);
            // 
            // treeTgtSet
            // 
            this.treeTgtSet.AllowDrop = true;
            this.treeTgtSet.BackColor = Color.FromArgb(233, 255, 234);
            tgtStyleInfo.EnsureDefaultOptionedChild = true;
            this.treeTgtSet.BaseStylePairs.AddRange(new StyleNamePair[] {
                new StyleNamePair("Standard", tgtStyleInfo)});
            this.treeTgtSet.FullRowSelect = true;
            this.treeTgtSet.HelpTextControl.BorderStyle = BorderStyle.FixedSingle;
            this.treeTgtSet.HelpTextControl.Location = new Point(0, 0);
            this.treeTgtSet.HelpTextControl.Name = "helpText";
            this.treeTgtSet.HelpTextControl.Size = new Size(55, 14);
            this.treeTgtSet.HelpTextControl.TabIndex = 0;
            this.treeTgtSet.HelpTextControl.Text = "help text";
            this.treeTgtSet.HideSelection = false;
            this.treeTgtSet.Location = new Point(285, 104);
            this.treeTgtSet.Name = "treeTgtSet";
            this.treeTgtSet.SelectionMode = TreeSelectionMode.MultiSelectSameLevel;
            this.treeTgtSet.Size = new Size(272, 315);
            this.treeTgtSet.TabIndex = 8;
            this.treeTgtSet.Text = "mTreeView3";
            this.treeTgtSet.ToolTipControl.BackColor = SystemColors.Info;
            this.treeTgtSet.ToolTipControl.BorderStyle = BorderStyle.FixedSingle;
            this.treeTgtSet.ToolTipControl.Location = new Point(0, 0);
            this.treeTgtSet.ToolTipControl.Name = "toolTip";
            this.treeTgtSet.ToolTipControl.Size = new Size(45, 14);
            this.treeTgtSet.ToolTipControl.TabIndex = 1;
            this.treeTgtSet.ToolTipControl.Text = "toolTip";
            this.treeTgtSet.ItemDrag += new ItemDragEventHandler(this.OnItemDragTgtSet);
            this.treeTgtSet.DragOver += new DragEventHandler(this.OnDragOverTgtSet);
            this.treeTgtSet.DragDrop += new DragEventHandler(this.OnDragDropTgtSet);
            this.treeTgtSet.QueryContinueDrag += new QueryContinueDragEventHandler(this.OnQueryContinueDragTgtSet);
            // 
            // btnApply
            // 
            this.btnApply.Location = new Point(500, 502);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new Size(75, 23);
            this.btnApply.TabIndex = 8;
            this.btnApply.Text = "적용";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new EventHandler(this.OnClickedBtnApply);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(419, 502);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "닫기";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.OnClickedBtnCancel);
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(338, 502);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.OnClickedBtnOK);
            // 
            // btnAOCtrl
            // 
            this.btnAOCtrl.Location = new Point(389, 37);
            this.btnAOCtrl.Name = "btnAOCtrl";
            this.btnAOCtrl.Size = new Size(187, 23);
            this.btnAOCtrl.TabIndex = 4;
            this.btnAOCtrl.Text = "해석/출력제어 데이터 ...";
            this.btnAOCtrl.UseVisualStyleBackColor = true;
            this.btnAOCtrl.Click += new EventHandler(this.OnClickedBtnAOCtrl);
            // 
            // FlipAnalCaseForm
            // 
            this.AcceptButton = this.btnApply;
            this.AllowDrop = true;
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(588, 534);
            this.Controls.Add(this.btnAOCtrl);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.grpAnalModel);
            this.Controls.Add(this.lblAnalType);
            this.Controls.Add(this.cmbAnalType);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Name = "FlipAnalCaseForm";
            this.Text = "해석케이스의 추가/수정";
            this.Load += new EventHandler(this.OnLoadForm);
            this.DragDrop += new DragEventHandler(this.OnDragDrop);
            this.DragOver += new DragEventHandler(this.OnDragOver);
            this.grpAnalModel.ResumeLayout(false);
            ((ISupportInitialize)(this.treeSrcSet)).EndInit();
            ((ISupportInitialize)(this.treeTgtSet)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
