/*
 * Dialog for defining construction stages. It shows a stage list and three set trees: the mesh,
 * boundary, load, node-output and element-output sets in the database, the sets the selected stage
 * adds, and the sets it removes. Data2Dlg reads a stage through the stage adapter into _stgmD and
 * _sctlD and rebuilds the trees. Drag and drop moves nodes between the trees, and Dlg2Data reads
 * them back into _stgmD before Add or Modify stores it. Per-mesh settings wait in _dicStgmMesh
 * until Dlg2Data merges them. While simulation is checked, mesh visibility follows the staged
 * state; otherwise the snapshot from InitCtrls is put back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using MLib;
using gdbAdapter;
using GTS2D_adp;
using CymeVio.Properties;

namespace CymeVio
{
    /// <summary>
    /// Registers with NotifyCtrl while its window handle exists and, through notifyUpdate, rebuilds
    /// the stage list after stage commands. Every tree node is an MTreeNode tagged with a type
    /// (NEnumType) and a database key (NKey). Stage nodes use type 0 and set-tree nodes use
    /// MTreeACItemType values. Lookups go through FindNode2(type, key), and set-type roots carry
    /// key 0.
    /// </summary>
    public class FlipStageForm : SFormBase, DBUpdateConnector
    {
        /// <summary>
        /// Image indices for nodes created by AddNode. The values equal those of TreeIcon one for
        /// one, so either enum addresses the same images that InitTreeImagelist registers.
        /// </summary>
        private enum StagTreeIcon
        {
            _ANAL,
            _OUT,
            _MSET,
            _BSET,
            _LSET,
            _NSET,
            _ESET,
        }

        /// <summary>
        /// Index 0 is the analysis image and 1 the output image. treeDelSet registers only indices
        /// 0 to 4 (through _LSET), which covers every icon its nodes can use.
        /// </summary>
        private enum TreeIcon
        { // 실제 ImageList에 등록된 순서에 따라야 한다.
            _ANAL,
            _OUT,
            _MSET,
            _BSET,
            _LSET,
            _NSET,
            _ESET,
        }

        /// <summary>
        /// Node type tags. Values 1–12 mark nodes of treeSrcSet, 13–24 treeTgtSet and 25–31
        /// treeDelSet. The DragOver handlers accept or refuse a drop by comparing with these
        /// bounds, so each group must stay contiguous. Inside a group each _ROOT value is directly
        /// followed by its item value, for example _AC_MESHSET_ROOT 14 and _AC_MESHSET 15.
        /// MakeNodes relies on this when it tags children with root + 1. The delete group has no
        /// output-set values.
        /// </summary>
        private enum MTreeACItemType
        {
            _ST_ANAL_ROOT = 1,
            _ST_MESHSET_ROOT = 2,
            _ST_MESHSET = 3,
            _ST_BNDRSET_ROOT = 4,
            _ST_BNDRSET = 5,
            _ST_LOADSET_ROOT = 6,
            _ST_LOADSET = 7,
            _ST_OUT_ROOT = 8,
            _ST_NODESET_ROOT = 9,
            _ST_NODESET = 10,
            _ST_ELEMSET_ROOT = 11,
            _ST_ELEMSET = 12,
            _AC_ANAL_ROOT = 13,
            _AC_MESHSET_ROOT = 14,
            _AC_MESHSET = 15,
            _AC_BNDRSET_ROOT = 16,
            _AC_BNDRSET = 17,
            _AC_LOADSET_ROOT = 18,
            _AC_LOADSET = 19,
            _AC_OUT_ROOT = 20,
            _AC_NODESET_ROOT = 21,
            _AC_NODESET = 22,
            _AC_ELEMSET_ROOT = 23,
            _AC_ELEMSET = 24,
            _DC_ANAL_ROOT = 25,
            _DC_MESHSET_ROOT = 26,
            _DC_MESHSET = 27,
            _DC_BNDRSET_ROOT = 28,
            _DC_BNDRSET = 29,
            _DC_LOADSET_ROOT = 30,
            _DC_LOADSET = 31,
        }

        /// <summary>
        /// Key of the stage being edited; 0 means none. Data2Dlg treats keys 1..SelKey as the stage
        /// and its predecessors, and OnClickedBtnModify writes to this key. InitializeStagTreeData
        /// replaces 0 with the first stage key when stages exist.
        /// </summary>
        public uint SelKey { get; set; }
        /// <summary>
        /// Nodes of the drag in progress, stored by whichever tree's ItemDrag handler started it.
        /// Every DragOver and DragDrop handler reads this field instead of the drag data object,
        /// and the field keeps its value after the drop.
        /// </summary>
        private TreeNodeAdv[] _aTreeNode = new TreeNodeAdv[0];

        /// <summary>
        /// Scratch records reused by GetDataName, ActiveSetNode and DeactiveSetNode to look up a
        /// set's name. Each read overwrites the previous contents, so only strName is taken,
        /// straight after the read.
        /// </summary>
        private T_MESH_CS _meshD = new T_MESH_CS();
        private T_BSET_CS _bsetD = new T_BSET_CS();
        private T_LSET_CS _lsetD = new T_LSET_CS();
        private T_THLC_CS _thlcD = new T_THLC_CS();
        private T_NOUT_CS _noutD = new T_NOUT_CS();
        private T_EOUT_CS _eoutD = new T_EOUT_CS();

        /// <summary>
        /// Stage being edited: _stagD carries the name, _stgmD the added and removed set keys plus
        /// per-mesh records, and _sctlD the control data. Dlg2Data rebuilds the first two from the
        /// dialog but leaves _sctlD as Data2Dlg or the control dialog last set it.
        /// </summary>
        private T_STAG_D_CS _stagD = new T_STAG_D_CS();
        private T_STGM_D_CS _stgmD = new T_STGM_D_CS();
        private T_SCTL_CS _sctlD = new T_SCTL_CS();
        /// <summary>
        /// Per-mesh records by mesh key for the edited stage. Data2Dlg fills it from _stgmD and
        /// OnClickedBtnMeshDefine updates it. Dlg2Data takes each add-tree mesh's record from here,
        /// or a fresh one when none exists, so settings survive while nodes are dragged in and out.
        /// </summary>
        private Dictionary<uint, T_STGM_MESH_CS> _dicStgmMesh = new Dictionary<uint, T_STGM_MESH_CS>();

        /// <summary>
        /// Visibility to apply per mesh key during simulation. ResetCheckData first sets every
        /// database mesh to false, then callers mark staged meshes true or false before pushing all
        /// entries to the view.
        /// </summary>
        private Dictionary<uint, bool> _dicCurStageMesh = new Dictionary<uint, bool>();
        /// <summary>
        /// Label visibility of each mesh when the form initialised; RestoreCheckInfo uses it to
        /// undo simulation changes.
        /// </summary>
        private Dictionary<uint, bool> _dicOriginMesh = new Dictionary<uint, bool>();

        /// <summary>
        /// While true, OnAfterSelectStag returns at once, so clearing, refilling and reselecting
        /// treeStag does not reload the dialog.
        /// </summary>
        private bool _isStageUpdate = false; // UpdateStageAdd호출에 따른 OnAfterSelectStag 호출과 연동
        /// <summary>
        /// While true, OnAfterSelectTgtSet ignores selection changes, so building or dropping into
        /// treeTgtSet does not load mesh settings into the control group.
        /// </summary>
        private bool _isTgtSetUpdate = false; // OnAfterSelectTgtSet 호출과 연동

        /// <summary>
        /// Builds the controls, then replaces their designer captions with localized text.
        /// </summary>
        public FlipStageForm()
        {
            InitializeComponent();
            ApplyLanguage();
        }

        /// <summary>
        /// Every caption comes from TM._LS by resource ID, so the designer text only shows when
        /// that lookup returns it unchanged.
        /// </summary>
        protected override void ApplyLanguage()
        {
            lblName.Text = TM._LS("IDS_NAME");

            lblSrcSet.Text = TM._LS("IDS_CMD_INPUT_DATA_SET");
            lblTgtSet.Text = TM._LS("IDS_CURSTAGE_ADD_DATA_SET");

            btnAdd.Text = TM._LS("IDS_ADD");
            btnModify.Text = TM._LS("IDS_SWX_APPLYMODIFY");
            chkSimulation.Text = TM._LS("IDS_CMD_STAGACTV_SIMULATE");

            grpMeshCtrl.Text = TM._LS("IDS_ATTRCTRL_MESHSET");
            btnMeshDefine.Text = TM._LS("IDS_DEFINE");
            lblMeshRefStep.Text = TM._LS("IDS_REFBASE_DISPSTEP");
            chkMeshDensity.Text = TM._LS("IDS_DENSITY");
            chkMeshStiff.Text = TM._LS("IDS_SWX_COMM_STIFFNESS");

            btnClose.Text = TM._LS("IDS_CLOSE");
            btnAOControl.Text = TM._LS("IDS_CMD_STCL_DATA");
            btnCopy.Text = TM._LS("IDS_COPY_");

            lblDelSet.Text = TM._LS("IDS_CMD_DEL_STAGE_SET");

            this.Text = TM._LS("IDS_CMD_DEFSTAG");
        }

        /// <summary>
        /// Called from OnLoadForm before Data2Dlg. The mesh control defaults are set before the
        /// connection check, so they hold even without a database.
        /// </summary>
        public override void InitCtrls()
        {
            chkMeshStiff.Checked = true;
            chkMeshDensity.Checked = true;
            chkMeshIAABB.Checked = true;
            chkMeshKill.Checked = false;
            txtMeshRefStep.Text = "0";

            var db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB())
                return;

            uint[] keyAry;
            // Snapshot of each mesh's label visibility, taken before any simulation change so
            // RestoreCheckInfo can restore it. Dictionary.Add throws on a key already present, so
            // this block runs once per form.
            db.meshAdapter.GetMeshKeyList(out keyAry);
            bool isVisiable;
            foreach (var meshK in keyAry)
            {
                isVisiable = db.mainAdapter.GetLabelInfo(D_LABELINFO._MESH, meshK, (uint)D_CMD.MESH_CMD, D_LABELKIND._IMG);
                _dicOriginMesh.Add(meshK, isVisiable);
            }

            // The mesh group stays disabled until a mesh root or mesh node is selected in
            // treeTgtSet (OnAfterSelectTgtSet).
            grpMeshCtrl.Enabled = false;

            InitTreeImagelist();
            // Fills treeStag and settles SelKey, which Data2Dlg needs next.
            InitializeStagTreeData();
        }

        /// <summary>
        /// Loads stage SelKey into the dialog. It resets the stage records, reads the stage and its
        /// predecessors, rebuilds the set trees and, in simulation mode, updates mesh visibility.
        /// </summary>
        public override void Data2Dlg()
        {
            grpMeshCtrl.Enabled = false;

            _stagD.Initialize();
            _stgmD.Initialize();
            _sctlD.Initialize();

            List<uint> preMeshKList = new List<uint>();
            var earlierStag = new T_STGM_D_CS();
            // Keys 1..SelKey are walked in order. With SelKey 3, stages 1 and 2 add their active
            // meshes to preMeshKList, and stage 3 fills _stagD, _stgmD and _dicStgmMesh. _sctlD is
            // passed on every read, but n == SelKey is the last iteration, so the selected stage's
            // read comes last.
            if (SelKey > 0)
            {
                var db = DBAdapter.GetDocPoint();
                // Without a connection the method returns before the name box and trees are
                // rebuilt, so they keep their previous content.
                if (!db.isConnectDB())
                    return;

                // Cleared so that the Add calls below start from an empty map; Add would throw on
                // a key left over from a previous stage.
                _dicStgmMesh.Clear();

                for (uint n = 1; n <= SelKey; n++)
                {
                    if (n == SelKey)
                    {
                        db.stagAdapter.GetStag(n, _stagD);
                        db.stagAdapter.GetStag4Flip(n, _stgmD, _sctlD); // 일부 Set 정보 읽기
                        foreach (var meshD in _stgmD.aActiveMeshD)
                        {
                            _dicStgmMesh.Add(meshD.MeshK, meshD);
                        }
                    }
                    else
                    {
                        // earlierStag is reused for every earlier stage, so it must be cleared before each
                        // read.
                        earlierStag.Initialize();
                        db.stagAdapter.GetStag4Flip(n, earlierStag, _sctlD); // 일부 Set 정보 읽기
                        foreach (var meshD in earlierStag.aActiveMeshD)
                        {
                            // A mesh active in several earlier stages is listed more than once.
                            // InitializeMesh writes through the dictionary indexer, so duplicates
                            // collapse to one entry.
                            preMeshKList.Add(meshD.MeshK);
                        }
                    }
                }
            }
            else
            { // 최초 단계의 Cycle 타임을 0.1초로 설정
                _sctlD.Actl.dIncTime = 0.1;
                // With no stage selected, these starting control values are what Add stores for a
                // new stage unless the control dialog changes them.
                _sctlD.Actl.bRayleigh = false;
            }

            txtName.Text = _stagD.strName;

            // Rebuilds all three set trees from _stgmD.
            InitializeTree();

            // Visibility is updated only in simulation mode. When SelKey is 0, preMeshKList is
            // empty and only the edited stage's own lists count.
            if (chkSimulation.Checked)
                InitializeMesh(preMeshKList);
        }

        /// <summary>
        /// Rebuilds _stagD and _stgmD from the name box and the children of each set-type root in
        /// treeTgtSet and treeDelSet. Returns false only when there is no database connection. A
        /// root that FindNode2 cannot find contributes nothing.
        /// </summary>
        public override bool Dlg2Data()
        {
            var db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB())
                return false;

            _stagD.Initialize();
            _stagD.strName = txtName.Text;

            _stgmD.Initialize();
            var tmpNode = treeTgtSet.FindNode2((uint)MTreeACItemType._AC_MESHSET_ROOT, 0);
            if (tmpNode != null)
            {
                T_STGM_MESH_CS meshD;
                foreach (MTreeNode nd in tmpNode.Nodes)
                {
                    // A mesh without a record from the mesh control group gets a new record that
                    // carries only its key; its other fields keep the record type's own initial
                    // values.
                    if (!_dicStgmMesh.TryGetValue(nd.NKey, out meshD))
                    {
                        meshD = new T_STGM_MESH_CS();
                        meshD.MeshK = nd.NKey;
                    }
                    _stgmD.aActiveMeshD.Add(meshD);
                }
            }
            tmpNode = treeTgtSet.FindNode2((uint)MTreeACItemType._AC_BNDRSET_ROOT, 0);
            if (tmpNode != null)
            {
                foreach (MTreeNode nd in tmpNode.Nodes)
                {
                    _stgmD.aActiveBsetK.Add(nd.NKey);
                }
            }
            tmpNode = treeTgtSet.FindNode2((uint)MTreeACItemType._AC_LOADSET_ROOT, 0);
            if (tmpNode != null)
            {
                foreach (MTreeNode nd in tmpNode.Nodes)
                {
                    _stgmD.aActiveLsetK.Add(nd.NKey);
                }
            }
            tmpNode = treeTgtSet.FindNode2((uint)MTreeACItemType._AC_NODESET_ROOT, 0);
            if (tmpNode != null)
            {
                foreach (MTreeNode nd in tmpNode.Nodes)
                {
                    _stgmD.aActiveNoutK.Add(nd.NKey);
                }
            }
            tmpNode = treeTgtSet.FindNode2((uint)MTreeACItemType._AC_ELEMSET_ROOT, 0);
            if (tmpNode != null)
            {
                foreach (MTreeNode nd in tmpNode.Nodes)
                {
                    _stgmD.aActiveEoutK.Add(nd.NKey);
                }
            }
            
            // Delete-tree meshes go to aOptionMeshK, the list that InitializeMesh and
            // UpdateCurStageCheckInfo hide during simulation.
            tmpNode = treeDelSet.FindNode2((uint)MTreeACItemType._DC_MESHSET_ROOT, 0);
            if (tmpNode != null)
            {
                foreach (MTreeNode nd in tmpNode.Nodes)
                {
                    _stgmD.aOptionMeshK.Add(nd.NKey);
                }
            }
            // Boundary and load sets in the delete tree become the stage's deactivation lists.
            // Output sets have no counterpart here.
            tmpNode = treeDelSet.FindNode2((uint)MTreeACItemType._DC_BNDRSET_ROOT, 0);
            if (tmpNode != null)
            {
                foreach (MTreeNode nd in tmpNode.Nodes)
                {
                    _stgmD.aDeactiveBsetK.Add(nd.NKey);
                }
            }
            tmpNode = treeDelSet.FindNode2((uint)MTreeACItemType._DC_LOADSET_ROOT, 0);
            if (tmpNode != null)
            {
                foreach (MTreeNode nd in tmpNode.Nodes)
                {
                    _stgmD.aDeactiveLsetK.Add(nd.NKey);
                }
            }
            return true;
        }

        #region Database의 변경 사항에 대한 Notification
        /// <summary>
        /// Callback through NotifyCtrl. Only the after-buffer hint is handled; every other hint
        /// returns without action.
        /// </summary>
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            if (lHint != D_UPDATE._BUFFER_AFTER)
                return;

            this.UpdateBuffer();
        }

        /// <summary>
        /// Rebuilds treeStag once if any pending command is a stage add, modify or delete, however
        /// many such commands there are. The cast to DBAdapter gives access to the buffer fields;
        /// when it fails, nothing happens.
        /// </summary>
        private void UpdateBuffer()
        {
            var docPoint = DBAdapter.GetDocPoint() as DBAdapter;
            if (docPoint == null)
                return;

            // An empty buffer leaves nothing to scan.
            if (docPoint.NCurrentBufferSize < 1)
                return;

            bool isStageUpdate = false;
            for (int i = 0; i < docPoint.UpdateCommand.Count; i++)
            {
                // UpdateCommand and UpdateKey are parallel lists, and only the command decides
                // whether a rebuild is needed.
                int command = docPoint.UpdateCommand[i];
                int key = docPoint.UpdateKey[i];

                if (command == D_CMD.STAG_ADD || command == D_CMD.STAG_MFD || command == D_CMD.STAG_DEL)
                    isStageUpdate = true;
            }

            if (isStageUpdate)
                UpdateStageAdd();
        }
        #endregion

        /// <summary>
        /// Rebuilds treeStag from the current stage key list and reselects the previously selected
        /// stage by type and key. _isStageUpdate is held true so that clearing and reselecting do
        /// not reload the dialog. If that stage is gone, FindNode2 yields null and nothing is
        /// selected.
        /// </summary>
        private void UpdateStageAdd()
        {
            _isStageUpdate = true;

            var curNode = treeStag.SelectedNode as MTreeNode;

            var docPoint = DBAdapter.GetDocPoint();
            docPoint.isConnectDB();
            treeStag.Nodes.Clear();

            uint[] aKeys;
            int keyCount = docPoint.stagAdapter.GetStagKeyList(out aKeys);

            // A local record is used so _stagD, which holds the edited stage's name, is not
            // overwritten by the names being listed.
            var stag = new T_STAG_D_CS();
            MTreeNode rootNode;
            foreach (uint key in aKeys)
            {
                docPoint.stagAdapter.GetStag(key, stag);
                rootNode = MakeRootNode(ref treeStag, key, 0, stag.strName, 0);
                treeStag.Nodes.Add(rootNode);
            }

            MTreeNode newNode = null;
            if (curNode != null)
                newNode = treeStag.FindNode2(curNode.NEnumType, curNode.NKey);
            if (newNode != null)
                treeStag.SelectedNode = newNode;
            _isStageUpdate = false;
        }

        /// <summary>
        /// Computes the visible meshes for the loaded stage and pushes them in one flush. The order
        /// matters: everything is hidden first, then the stage's own and earlier stages' active
        /// meshes are shown, and the stage's delete list is applied last so it wins. Example: mesh
        /// 5, active in stage 1 and deleted in stage 3, ends false with SelKey 3.
        /// </summary>
        private void InitializeMesh(List<uint> preMeshKList)
        {
            var docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB())
                return;

            ResetCheckData(false);

            for (int n = 0; n < _stgmD.aActiveMeshD.Count; n++)
                _dicCurStageMesh[_stgmD.aActiveMeshD[n].MeshK] = true;
            foreach (var meshK in preMeshKList)
                _dicCurStageMesh[meshK] = true;

            for (int n = 0; n < _stgmD.aOptionMeshK.Count; n++)
                _dicCurStageMesh[_stgmD.aOptionMeshK[n]] = false;

            // Every mesh key gets an explicit value, so meshes outside all lists are hidden rather
            // than left as they were. One FlushShowHideEntity follows all the calls.
            foreach (var meshK in _dicCurStageMesh.Keys)
                docPoint.mainAdapter.SetVisibleMesh(meshK, _dicCurStageMesh[meshK], false);
            docPoint.mainAdapter.FlushShowHideEntity();
        }

        /// <summary>
        /// Fills treeStag with one node per stage (type 0, stage key), each using the single stage
        /// image at index 0. It then selects SelKey, or the first stage when SelKey is 0.
        /// </summary>
        private void InitializeStagTreeData()
        {
            if (treeStag.LeftImageList == null)
                treeStag.LeftImageList = new ImageList();
            treeStag.LeftImageList.Images.Clear();
            treeStag.LeftImageList.Images.Add(Resources.ConstructionStage_16);

            treeStag.DeleteAll();

            var docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB())
                return;

            uint[] aKeys;
            int keyCount = docPoint.stagAdapter.GetStagKeyList(out aKeys);
            if (keyCount > 0)
            {
                MTreeNode rootNode;
                foreach (uint key in aKeys)
                {
                    docPoint.stagAdapter.GetStagSeqID(key); // 호출 순서 의존적으로 처리. (DB Header에서 ID 번호를 읽어내기 위해서)
                    // _stagD is used here only to obtain each name; Data2Dlg re-initialises it
                    // afterwards.
                    docPoint.stagAdapter.GetStag(key, _stagD);
                    rootNode = MakeRootNode(ref treeStag, key, 0, _stagD.strName, 0);
                    treeStag.Nodes.Add(rootNode);
                }

                // aKeys[0] is the first stage in list order. With no stages, SelKey stays 0 and
                // nothing is selected.
                if (SelKey == 0u)
                    SelKey = aKeys[0];
            }

            MTreeNode tmpNode;
            if (SelKey > 0)
            {
                // Setting SelectedNode can raise AfterSelect. Because _isStageUpdate is false
                // here, OnAfterSelectStag then runs Data2Dlg for that stage.
                tmpNode = treeStag.FindNode2(0, SelKey);
                treeStag.SelectedNode = tmpNode;
            }
        }

        // 입력데이터 Node Icon
        private void InitTreeImagelist()
        {
            // Images are appended in TreeIcon order without clearing the lists. This runs once,
            // from InitCtrls.
            if (treeSrcSet.LeftImageList == null)
                treeSrcSet.LeftImageList = new ImageList();
            treeSrcSet.LeftImageList.Images.Add(Resources.Analysis_16);
            treeSrcSet.LeftImageList.Images.Add(Resources.outset_16);
            treeSrcSet.LeftImageList.Images.Add(Resources.mesh_16);
            treeSrcSet.LeftImageList.Images.Add(Resources.Support_16);
            treeSrcSet.LeftImageList.Images.Add(Resources.NodalLoad_16);
            treeSrcSet.LeftImageList.Images.Add(Resources.node_16);
            treeSrcSet.LeftImageList.Images.Add(Resources.element_16);

            if (treeTgtSet.LeftImageList == null)
                treeTgtSet.LeftImageList = new ImageList();
            treeTgtSet.LeftImageList.Images.Add(Resources.Analysis_16);
            treeTgtSet.LeftImageList.Images.Add(Resources.outset_16);
            treeTgtSet.LeftImageList.Images.Add(Resources.mesh_16);
            treeTgtSet.LeftImageList.Images.Add(Resources.Support_16);
            treeTgtSet.LeftImageList.Images.Add(Resources.NodalLoad_16);
            treeTgtSet.LeftImageList.Images.Add(Resources.node_16);
            treeTgtSet.LeftImageList.Images.Add(Resources.element_16);

            if (treeDelSet.LeftImageList == null)
                treeDelSet.LeftImageList = new ImageList();
            // treeDelSet gets only the first five images, up to the load icon. That is enough for
            // its analysis root and its mesh, boundary and load nodes.
            treeDelSet.LeftImageList.Images.Add(Resources.Analysis_16);
            treeDelSet.LeftImageList.Images.Add(Resources.outset_16);
            treeDelSet.LeftImageList.Images.Add(Resources.mesh_16);
            treeDelSet.LeftImageList.Images.Add(Resources.Support_16);
            treeDelSet.LeftImageList.Images.Add(Resources.NodalLoad_16);
        }

        /// <summary>
        /// Rebuilds the three set trees. treeSrcSet lists every set key in the database, treeTgtSet
        /// shows _stgmD's active lists, and treeDelSet its removal lists. UpdateDataTreeInfo reads
        /// treeTgtSet.Nodes[0].Nodes[0] as the mesh root, so the analysis root must be added first
        /// and its mesh root first beneath it.
        /// </summary>
        protected void InitializeTree()
        {
            treeSrcSet.DeleteAll();
            treeTgtSet.DeleteAll();
            treeDelSet.DeleteAll();

            uint[] aKeys;

            #region 해석데이터, 축력데이터
            // Source tree: an analysis root holding mesh, boundary and load roots, then an output
            // root holding node and element output roots. Each set-type root holds one child per
            // readable set.
            var rootNode = MakeRootNode(ref treeSrcSet, 0, MTreeACItemType._ST_ANAL_ROOT, TM._LS("IDS_ANAL_DATA"), (int)TreeIcon._ANAL);
            GetKeyList(MTreeACItemType._ST_MESHSET_ROOT, out aKeys);
            MakeNodes(ref treeSrcSet, ref rootNode, aKeys, MTreeACItemType._ST_MESHSET_ROOT, TM._LS("IDS_MESH_SET"), (int)TreeIcon._MSET);
            GetKeyList(MTreeACItemType._ST_BNDRSET_ROOT, out aKeys);
            MakeNodes(ref treeSrcSet, ref rootNode, aKeys, MTreeACItemType._ST_BNDRSET_ROOT, TM._LS("IDS_BOUNDARY_SET"), (int)TreeIcon._BSET);
            GetKeyList(MTreeACItemType._ST_LOADSET_ROOT, out aKeys);
            MakeNodes(ref treeSrcSet, ref rootNode, aKeys, MTreeACItemType._ST_LOADSET_ROOT, TM._LS("IDS_LOAD_SET"), (int)TreeIcon._LSET);
            treeSrcSet.Nodes.Add(rootNode);

            var outRootNode = MakeRootNode(ref treeSrcSet, 0, MTreeACItemType._ST_OUT_ROOT, TM._LS("IDS_OUTPUT_DATA"), (int)TreeIcon._OUT);
            GetKeyList(MTreeACItemType._ST_NODESET_ROOT, out aKeys);
            MakeNodes(ref treeSrcSet, ref outRootNode, aKeys, MTreeACItemType._ST_NODESET_ROOT, TM._LS("IDS_NODE_OUTSET"), (int)TreeIcon._NSET);
            GetKeyList(MTreeACItemType._ST_ELEMSET_ROOT, out aKeys);
            MakeNodes(ref treeSrcSet, ref outRootNode, aKeys, MTreeACItemType._ST_ELEMSET_ROOT, TM._LS("IDS_ELEM_OUTSET"), (int)TreeIcon._ESET);
            treeSrcSet.Nodes.Add(outRootNode);
            #endregion

            // Holding the flag during treeTgtSet construction keeps OnAfterSelectTgtSet from
            // reacting to nodes being added.
            _isTgtSetUpdate = true;
            #region 추가
            rootNode = MakeRootNode(ref treeTgtSet, 0, MTreeACItemType._AC_ANAL_ROOT, TM._LS("IDS_ANAL_DATA"), (int)TreeIcon._ANAL);

            // Mesh records are reduced to their keys for the tree; the records themselves are kept
            // in _dicStgmMesh.
            var msetKAry2 = new List<uint>();
            foreach (var meshD in _stgmD.aActiveMeshD)
            {
                msetKAry2.Add(meshD.MeshK);
            }
            MakeNodes(ref treeTgtSet, ref rootNode, msetKAry2.ToArray(), MTreeACItemType._AC_MESHSET_ROOT, TM._LS("IDS_MESH_SET"), (int)TreeIcon._MSET);
            MakeNodes(ref treeTgtSet, ref rootNode, _stgmD.aActiveBsetK.ToArray(), MTreeACItemType._AC_BNDRSET_ROOT, TM._LS("IDS_BOUNDARY_SET"), (int)TreeIcon._BSET);
            MakeNodes(ref treeTgtSet, ref rootNode, _stgmD.aActiveLsetK.ToArray(), MTreeACItemType._AC_LOADSET_ROOT, TM._LS("IDS_LOAD_SET"), (int)TreeIcon._LSET);
            treeTgtSet.Nodes.Add(rootNode);

            rootNode = MakeRootNode(ref treeTgtSet, 0, MTreeACItemType._AC_OUT_ROOT, TM._LS("IDS_OUTPUT_DATA"), (int)TreeIcon._OUT);
            MakeNodes(ref treeTgtSet, ref rootNode, _stgmD.aActiveNoutK.ToArray(), MTreeACItemType._AC_NODESET_ROOT, TM._LS("IDS_NODE_OUTSET"), (int)TreeIcon._NSET);
            MakeNodes(ref treeTgtSet, ref rootNode, _stgmD.aActiveEoutK.ToArray(), MTreeACItemType._AC_ELEMSET_ROOT, TM._LS("IDS_ELEM_OUTSET"), (int)TreeIcon._ESET);
            treeTgtSet.Nodes.Add(rootNode);
            _isTgtSetUpdate = false;
            #endregion

            #region 삭제
            // treeDelSet has only an analysis root, so output sets cannot be marked for removal.
            rootNode = MakeRootNode(ref treeDelSet, 0, MTreeACItemType._DC_ANAL_ROOT, TM._LS("IDS_ANAL_DATA"), (int)TreeIcon._ANAL);
            
            var msetKAry3 = new List<uint>();
            foreach (var meshK in _stgmD.aOptionMeshK)
            {
                msetKAry3.Add(meshK);
            }
            MakeNodes(ref treeDelSet, ref rootNode, msetKAry3.ToArray(), MTreeACItemType._DC_MESHSET_ROOT, TM._LS("IDS_MESH_SET_MPC"), (int)TreeIcon._MSET);
            MakeNodes(ref treeDelSet, ref rootNode, _stgmD.aDeactiveBsetK.ToArray(), MTreeACItemType._DC_BNDRSET_ROOT, TM._LS("IDS_BOUNDARY_SET"), (int)TreeIcon._BSET);
            MakeNodes(ref treeDelSet, ref rootNode, _stgmD.aDeactiveLsetK.ToArray(), MTreeACItemType._DC_LOADSET_ROOT, TM._LS("IDS_LOAD_SET"), (int)TreeIcon._LSET);
            treeDelSet.Nodes.Add(rootNode);
            #endregion
        }

        /// <summary>
        /// Clears the form for entering a new stage. The trees are rebuilt from empty stage data,
        /// so treeTgtSet and treeDelSet keep only empty set roots while treeSrcSet lists
        /// everything. Visibility first returns to the snapshot and then, in simulation mode, is
        /// recomputed up to SelKey.
        /// </summary>
        private void Reset()
        {
            _stagD.Initialize();
            _stgmD.Initialize();

            InitializeTree();

            RestoreCheckInfo();
            UpdateCurStageCheckInfo();

            chkMeshStiff.Checked = true;
            chkMeshDensity.Checked = true;
            chkMeshIAABB.Checked = true;
            chkMeshKill.Checked = false;
            txtMeshRefStep.Text = "0";
            // The suffix comes from txtMeshRefStep, which was just set to "0", so the name is the
            // localized stage word followed by 0.
            txtName.Text = string.Format("{0} {1}", TM._LS("IDS_STAGE"), txtMeshRefStep.Text);

            // Focusing and selecting the text lets the user type the next name over it directly.
            txtName.Focus();
            txtName.SelectAll();
        }

        /// <summary>
        /// Creates an unattached node tagged with nRootType and key; the caller adds it to a tree
        /// or parent. Stage nodes pass type 0.
        /// </summary>
        private MTreeNode MakeRootNode(ref MTreeView thisTree, uint key, MTreeACItemType nRootType, string strRootName, int nIconIdx)
        {
            var rootNode = thisTree.GetDefaultNode(strRootName, true, false, nIconIdx);
            rootNode.SetInfo((uint)nRootType, key);
            return rootNode;
        }

        /// <summary>
        /// Appends a set-type root (type nRootType, key 0) under RootNode, with one child per key.
        /// Keys whose name cannot be read are skipped, so there may be fewer children than keys.
        /// The root is added even when empty, because later FindNode2(type, 0) lookups need it.
        /// </summary>
        private void MakeNodes(ref MTreeView thisTree, ref MTreeNode RootNode, uint[] aKeys, MTreeACItemType nRootType, string strRootName, int nIconIdx)
        {
            var rootNode = thisTree.GetDefaultNode(strRootName, true, false, nIconIdx);
            rootNode.SetInfo((uint)nRootType, 0);

            MTreeNode tmpNode = null;
            string strDataName;
            foreach (var key in aKeys)
            {
                strDataName = string.Empty;
                if (GetDataName(nRootType, key, ref strDataName))
                {
                    tmpNode = thisTree.GetDefaultNode(strDataName, false, false, nIconIdx);
                    // root + 1 relies on each item type directly following its root, so
                    // _ST_BNDRSET_ROOT 4 gives _ST_BNDRSET 5.
                    tmpNode.SetInfo((uint)nRootType + 1, key);
                    rootNode.Nodes.Add(tmpNode);
                }
            }

            RootNode.Nodes.Add(rootNode);
        }

        /// <summary>
        /// Finds a set's name by mapping the node type, root or item, to the adapter for that set
        /// kind and reading into the shared scratch record. Returns false when disconnected, when
        /// the read fails, or for types with no set kind, such as analysis and output roots;
        /// strDataName is then left as passed.
        /// </summary>
        private bool GetDataName(MTreeACItemType dataType, uint nKey, ref string strDataName)
        {
            var docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB())
                return false;

            switch (dataType)
            {
                case MTreeACItemType._ST_MESHSET_ROOT:
                case MTreeACItemType._ST_MESHSET:
                case MTreeACItemType._AC_MESHSET_ROOT:
                case MTreeACItemType._AC_MESHSET:
                case MTreeACItemType._DC_MESHSET_ROOT:
                case MTreeACItemType._DC_MESHSET:
                    if (!docPoint.meshAdapter.GetMesh(nKey, _meshD))
                        return false;
                    strDataName = _meshD.strName;
                    break;
                case MTreeACItemType._ST_BNDRSET_ROOT:
                case MTreeACItemType._ST_BNDRSET:
                case MTreeACItemType._AC_BNDRSET_ROOT:
                case MTreeACItemType._AC_BNDRSET:
                case MTreeACItemType._DC_BNDRSET_ROOT:
                case MTreeACItemType._DC_BNDRSET:
                    if (!docPoint.bndrAdapter.GetBset(nKey, _bsetD))
                        return false;
                    strDataName = _bsetD.strName;
                    break;
                case MTreeACItemType._ST_LOADSET_ROOT:
                case MTreeACItemType._ST_LOADSET:
                case MTreeACItemType._AC_LOADSET_ROOT:
                case MTreeACItemType._AC_LOADSET:
                case MTreeACItemType._DC_LOADSET_ROOT:
                case MTreeACItemType._DC_LOADSET:
                    if (!docPoint.loadAdapter.GetLset(nKey, _lsetD))
                        return false;
                    strDataName = _lsetD.strName;
                    break;
                // Node and element output sets exist only in the source and add trees, so no _DC_
                // types appear in these two groups.
                case MTreeACItemType._ST_NODESET_ROOT:
                case MTreeACItemType._ST_NODESET:
                case MTreeACItemType._AC_NODESET_ROOT:
                case MTreeACItemType._AC_NODESET:
                    if (!docPoint.stagAdapter.GetNout(nKey, _noutD))
                        return false;
                    strDataName = _noutD.strName;
                    break;
                case MTreeACItemType._ST_ELEMSET_ROOT:
                case MTreeACItemType._ST_ELEMSET:
                case MTreeACItemType._AC_ELEMSET_ROOT:
                case MTreeACItemType._AC_ELEMSET:
                    if (!docPoint.stagAdapter.GetEout(nKey, _eoutD))
                        return false;
                    strDataName = _eoutD.strName;
                    break;
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Uses the same type-to-adapter mapping as GetDataName and returns the adapter's key count
        /// and array. When disconnected or for unmapped types, aKeys is an empty array and the
        /// result is 0, so callers can iterate without a null check.
        /// </summary>
        private int GetKeyList(MTreeACItemType dataType, out uint[] aKeys)
        {
            var docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB())
            {
                aKeys = new uint[0];
                return aKeys.Count();
            }

            switch (dataType)
            {
                case MTreeACItemType._ST_MESHSET_ROOT:
                case MTreeACItemType._ST_MESHSET:
                case MTreeACItemType._AC_MESHSET_ROOT:
                case MTreeACItemType._AC_MESHSET:
                case MTreeACItemType._DC_MESHSET_ROOT:
                case MTreeACItemType._DC_MESHSET:
                    return docPoint.meshAdapter.GetMeshKeyList(out aKeys);
                case MTreeACItemType._ST_BNDRSET_ROOT:
                case MTreeACItemType._ST_BNDRSET:
                case MTreeACItemType._AC_BNDRSET_ROOT:
                case MTreeACItemType._AC_BNDRSET:
                case MTreeACItemType._DC_BNDRSET_ROOT:
                case MTreeACItemType._DC_BNDRSET:
                    return docPoint.bndrAdapter.GetBsetKeyList(out aKeys);
                case MTreeACItemType._ST_LOADSET_ROOT:
                case MTreeACItemType._ST_LOADSET:
                case MTreeACItemType._AC_LOADSET_ROOT:
                case MTreeACItemType._AC_LOADSET:
                case MTreeACItemType._DC_LOADSET_ROOT:
                case MTreeACItemType._DC_LOADSET:
                    return docPoint.loadAdapter.GetLsetKeyList(out aKeys);
                case MTreeACItemType._ST_NODESET_ROOT:
                case MTreeACItemType._ST_NODESET:
                case MTreeACItemType._AC_NODESET_ROOT:
                case MTreeACItemType._AC_NODESET:
                    return docPoint.stagAdapter.GetNoutKeyList(out aKeys);
                case MTreeACItemType._ST_ELEMSET_ROOT:
                case MTreeACItemType._ST_ELEMSET:
                case MTreeACItemType._AC_ELEMSET_ROOT:
                case MTreeACItemType._AC_ELEMSET:
                    return docPoint.stagAdapter.GetEoutKeyList(out aKeys);
                default:
                    aKeys = new uint[0];
                    return aKeys.Count();
            }
        }

        /// <summary>
        /// Copies AddNode's text and key into a new node of type AddType under the pType root of
        /// tree. Nothing happens when that root is missing or already has a child with the same
        /// key, so repeated drops do not duplicate a set. Example: dropping source mesh 7 on
        /// treeTgtSet adds (_AC_MESHSET, 7) under _AC_MESHSET_ROOT unless key 7 is already there.
        /// </summary>
        private void AddNode(MTreeNode AddNode, MTreeView tree, MTreeACItemType pType, MTreeACItemType AddType)
        {
            var pNode = tree.FindNode2((uint)pType, 0);
            if (pNode == null)
                return;

            for (int n = 0; n < pNode.Nodes.Count; n++)
            {
                if ((pNode.Nodes[n] as MTreeNode).NKey == AddNode.NKey)
                    return;
            }

            // Types not listed keep the analysis image.
            int nIconIdx = (int)StagTreeIcon._ANAL;
            if (AddType == MTreeACItemType._AC_MESHSET)
                nIconIdx = (int)StagTreeIcon._MSET;
            else if (AddType == MTreeACItemType._AC_BNDRSET)
                nIconIdx = (int)StagTreeIcon._BSET;
            else if (AddType == MTreeACItemType._AC_LOADSET)
                nIconIdx = (int)StagTreeIcon._LSET;
            else if (AddType == MTreeACItemType._AC_NODESET)
                nIconIdx = (int)StagTreeIcon._NSET;
            else if (AddType == MTreeACItemType._AC_ELEMSET)
                nIconIdx = (int)StagTreeIcon._ESET;
            else if (AddType == MTreeACItemType._DC_MESHSET)
                nIconIdx = (int)StagTreeIcon._MSET;
            else if (AddType == MTreeACItemType._DC_BNDRSET)
                nIconIdx = (int)StagTreeIcon._BSET;
            else if (AddType == MTreeACItemType._DC_LOADSET)
                nIconIdx = (int)StagTreeIcon._LSET;

            var newNode = tree.GetDefaultNode(AddNode.Text, false, false, nIconIdx);
            newNode.SetInfo((uint)AddType, AddNode.NKey);
            pNode.Nodes.Add(newNode);
        }

        /// <summary>
        /// Replaces the children of one add-tree root with every readable set of a kind: 0 mesh, 1
        /// boundary, 2 load, 3 node output, 4 element output. For kinds 0–2 the matching delete
        /// root is then emptied, so a set never sits in both trees. Kinds 0, 1, 3 and 4 return
        /// untouched when the database has no such sets or the root is missing. Kind 2 still clears
        /// its delete root.
        /// </summary>
        private void ActiveSetNode(int nSetType)
        {
            var docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB())
                return;

            if (nSetType == 0)
            {
                uint[] aKeys;
                int nKeyCount = docPoint.meshAdapter.GetMeshKeyList(out aKeys);
                if (nKeyCount < 1)
                    return;

                var AddNode = treeTgtSet.FindNode2((uint)MTreeACItemType._AC_MESHSET_ROOT, 0);
                if (AddNode == null)
                    return;

                MTreeNode newNode = null;
                AddNode.Nodes.Clear();
                foreach (var key in aKeys)
                {
                    // A set whose record cannot be read is left out of the tree.
                    if (docPoint.meshAdapter.GetMesh(key, _meshD))
                    {
                        newNode = treeTgtSet.GetDefaultNode(_meshD.strName, false, false, (int)TreeIcon._MSET);
                        newNode.SetInfo((uint)MTreeACItemType._AC_MESHSET, key);

                        AddNode.Nodes.Add(newNode);
                    }
                }

                RemoveSetNode(treeDelSet, MTreeACItemType._DC_MESHSET_ROOT);
            }
            else if (nSetType == 1)
            {
                uint[] aKeys;
                int nKeyCount = docPoint.bndrAdapter.GetBsetKeyList(out aKeys);
                if (nKeyCount < 1)
                    return;

                var AddNode = treeTgtSet.FindNode2((uint)MTreeACItemType._AC_BNDRSET_ROOT, 0);
                if (AddNode == null)
                    return;

                MTreeNode newNode = null;
                AddNode.Nodes.Clear();
                foreach (var key in aKeys)
                {
                    if (docPoint.bndrAdapter.GetBset(key, _bsetD))
                    {
                        newNode = treeTgtSet.GetDefaultNode(_bsetD.strName, false, false, (int)TreeIcon._BSET);
                        newNode.SetInfo((uint)MTreeACItemType._AC_BNDRSET, key);

                        AddNode.Nodes.Add(newNode);
                    }
                }

                RemoveSetNode(treeDelSet, MTreeACItemType._DC_BNDRSET_ROOT);
            }
            else if (nSetType == 2)
            {
                // Unlike the other kinds, load sets clear the add root even when the database has
                // none, and the delete root is cleared whether or not the add root exists.
                MTreeNode newNode = null;
                var AddNode = treeTgtSet.FindNode2((uint)MTreeACItemType._AC_LOADSET_ROOT, 0);
                if (AddNode != null)
                {
                    AddNode.Nodes.Clear();
                    uint[] aKeys;
                    if (docPoint.loadAdapter.GetLsetKeyList(out aKeys) > 0)
                    {
                        foreach (var key in aKeys)
                        {
                            if (docPoint.loadAdapter.GetLset(key, _lsetD))
                            {
                                newNode = treeTgtSet.GetDefaultNode(_lsetD.strName, false, false, (int)TreeIcon._LSET);
                                newNode.SetInfo((uint)MTreeACItemType._AC_LOADSET, key);

                                AddNode.Nodes.Add(newNode);
                            }
                        }
                    }
                }

                RemoveSetNode(treeDelSet, MTreeACItemType._DC_LOADSET_ROOT);
            }
            else if (nSetType == 3)
            {
                uint[] aKeys;
                int nKeyCount = docPoint.stagAdapter.GetNoutKeyList(out aKeys);
                if (nKeyCount < 1)
                    return;

                var AddNode = treeTgtSet.FindNode2((uint)MTreeACItemType._AC_NODESET_ROOT, 0);
                if (AddNode == null)
                    return;

                MTreeNode newNode = null;
                AddNode.Nodes.Clear();
                foreach (var key in aKeys)
                {
                    if (docPoint.stagAdapter.GetNout(key, _noutD))
                    {
                        newNode = treeTgtSet.GetDefaultNode(_noutD.strName, false, false, (int)TreeIcon._NSET);
                        newNode.SetInfo((uint)MTreeACItemType._AC_NODESET, key);

                        AddNode.Nodes.Add(newNode);
                    }
                }
            }
            else if (nSetType == 4)
            {
                uint[] aKeys;
                int nKeyCount = docPoint.stagAdapter.GetEoutKeyList(out aKeys);
                if (nKeyCount < 1)
                    return;

                var AddNode = treeTgtSet.FindNode2((uint)MTreeACItemType._AC_ELEMSET_ROOT, 0);
                if (AddNode == null)
                    return;

                MTreeNode newNode = null;
                AddNode.Nodes.Clear();
                foreach (var key in aKeys)
                {
                    if (docPoint.stagAdapter.GetEout(key, _eoutD))
                    {
                        newNode = treeTgtSet.GetDefaultNode(_eoutD.strName, false, false, (int)TreeIcon._ESET);
                        newNode.SetInfo((uint)MTreeACItemType._AC_ELEMSET, key);

                        AddNode.Nodes.Add(newNode);
                    }
                }
            }
        }

        /// <summary>
        /// Empties a set-type root found by type and key 0 but keeps the root itself, so later
        /// lookups still find it.
        /// </summary>
        private void RemoveSetNode(MTreeView tree, MTreeACItemType pType)
        {
            var pNode = tree.FindNode2((uint)pType, 0);
            if (pNode == null)
                return;

            pNode.Nodes.Clear();
        }

        /// <summary>
        /// Removes the first child with the given key. AddNode refuses duplicate keys under a root,
        /// so the first is the only one.
        /// </summary>
        private void RemoveNode(MTreeView tree, MTreeACItemType pType, uint key)
        {
            var pNode = tree.FindNode2((uint)pType, 0);
            if (pNode == null)
                return;

            for (int n = 0; n < pNode.Nodes.Count; n++)
            {
                if ((pNode.Nodes[n] as MTreeNode).NKey == key)
                {
                    pNode.Nodes.RemoveAt(n);
                    return;
                }
            }
        }

        /// <summary>
        /// Rebuilds _dicCurStageMesh with every mesh key in the database set to false, the starting
        /// point of each visibility calculation. Keys of meshes no longer in the database drop out
        /// of the map.
        /// </summary>
        private void ResetCheckData(bool bCheck)
        {
            var docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB())
                return;

            _dicCurStageMesh.Clear();

            uint[] aKeys;
            docPoint.meshAdapter.GetMeshKeyList(out aKeys);
            foreach (uint meshK in aKeys)
            {
                _dicCurStageMesh.Add(meshK, false);
            }
        }

        /// <summary>
        /// Recomputes visibility as the combined effect of all stages up to SelKey, in stage-list
        /// order. Each stage shows its active meshes and then hides its delete list, so a later
        /// stage overrides an earlier one. Example: keys [1,2,3] with SelKey 2 apply stages 1 and 2
        /// and stop. If SelKey is not in the list, every stage is applied.
        /// </summary>
        private void UpdateCurStageCheckInfo()
        {
            if (!chkSimulation.Checked)
                return;

            ResetCheckData(false);

            var docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB())
                return;

            var preStage = new T_STAG_D_CS();
            if (!docPoint.stagAdapter.GetStag(SelKey, preStage))
            {
                preStage.Initialize();
            }

            uint[] keyAry;
            docPoint.stagAdapter.GetStagKeyList(out keyAry);
            var stgm = new T_STGM_D_CS();
            foreach (var key in keyAry)
            {
                // After a failed read the record is re-initialised, so the previous stage's lists
                // are not applied a second time.
                if (!docPoint.stagAdapter.GetStgm(key, stgm))
                    stgm.Initialize();

                for (var n = 0; n < stgm.aActiveMeshD.Count; n++)
                    _dicCurStageMesh[stgm.aActiveMeshD[n].MeshK] = true;
                foreach (var meshK in stgm.aOptionMeshK)
                    _dicCurStageMesh[meshK] = false;

                // The break comes after the stage is applied, so SelKey itself is included.
                if (SelKey == key)
                    break;
            }

            foreach (var meshK in _dicCurStageMesh.Keys)
                docPoint.mainAdapter.SetVisibleMesh(meshK, _dicCurStageMesh[meshK], false);
            docPoint.mainAdapter.FlushShowHideEntity();
        }

        /// <summary>
        /// In simulation mode, shows (bActived true) or hides the dropped meshes directly. A mesh
        /// root from any tree switches all meshes at once, and a mesh item switches only its key.
        /// Other types, including analysis roots, change nothing. The flush runs only when at least
        /// one call was made.
        /// </summary>
        public void UpdateCurNodeCheckData(ref TreeNodeAdv[] curNodes, bool bActived)
        {
            if (!chkSimulation.Checked)
                return;

            var docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB())
                return;

            bool bUpdate = false;
            uint key = 0;
            MTreeNode node;
            foreach (TreeNodeAdv nodeAdv in curNodes)
            {
                node = nodeAdv as MTreeNode;
                key = node.NKey;
                switch ((MTreeACItemType)node.NEnumType)
                {
                    case MTreeACItemType._ST_MESHSET_ROOT:
                    case MTreeACItemType._AC_MESHSET_ROOT:
                    case MTreeACItemType._DC_MESHSET_ROOT:
                        docPoint.mainAdapter.SetVisibleMeshAll(bActived, false);
                        bUpdate = true;
                        // continue skips the per-key call below, since every mesh was just
                        // switched.
                        continue;
                    case MTreeACItemType._ST_MESHSET:
                    case MTreeACItemType._AC_MESHSET:
                    case MTreeACItemType._DC_MESHSET:
                        break;
                    default:
                        continue;
                }
                docPoint.mainAdapter.SetVisibleMesh(key, bActived, false);
                bUpdate = true;
            }
            if (bUpdate)
                docPoint.mainAdapter.FlushShowHideEntity();
        }

        /// <summary>
        /// After nodes are dragged back to treeSrcSet, makes the visible meshes exactly those left
        /// under treeTgtSet's mesh root. That root is reached by position, Nodes[0].Nodes[0], which
        /// InitializeTree's build order provides. Runs only in simulation mode.
        /// </summary>
        private void UpdateDataTreeInfo(ref TreeNodeAdv[] curNodes)
        {
            if (!chkSimulation.Checked)
                return;

            var docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB())
                return;

            ResetCheckData(false);
            var rootNodes = treeTgtSet.Nodes[0].Nodes[0].Nodes;
            foreach (MTreeNode node in rootNodes)
            {
                _dicCurStageMesh[node.NKey] = true;
            }

            foreach (var meshK in _dicCurStageMesh.Keys)
                docPoint.mainAdapter.SetVisibleMesh(meshK, _dicCurStageMesh[meshK], false);
            docPoint.mainAdapter.FlushShowHideEntity();
        }

        /// <summary>
        /// Puts back the visibility captured in InitCtrls: one batch call for meshes that were
        /// visible, one for hidden ones, then one flush. Meshes created after InitCtrls are not in
        /// the snapshot and keep their current state.
        /// </summary>
        public void RestoreCheckInfo()
        {
            var docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB())
                return;

            List<uint> visiableMesh = new List<uint>();
            List<uint> invisiableMesh = new List<uint>();
            
            foreach (var meshK in _dicOriginMesh.Keys)
            {
                if (_dicOriginMesh[meshK])
                    visiableMesh.Add(meshK);
                else
                    invisiableMesh.Add(meshK);
            }
            docPoint.mainAdapter.SetVisibleMesh(visiableMesh, true, false);
            docPoint.mainAdapter.SetVisibleMesh(invisiableMesh, false, false);
            docPoint.mainAdapter.FlushShowHideEntity();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Connecting here and disconnecting in OnHandleDestroyed ties notifyUpdate callbacks
            // to the lifetime of the window handle.
            NotifyCtrl.connect(this);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            NotifyCtrl.disconnect(this);
        }

        #region 시공단계 TreeView
        /// <summary>
        /// InitCtrls must run first, because it takes the visibility snapshot and fills treeStag,
        /// settling the SelKey that Data2Dlg then loads.
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e)
        {
            InitCtrls();
            Data2Dlg();
        }

        /// <summary>
        /// Opens the batch stage dialog modally and disposes of it. This handler refreshes nothing
        /// itself; any change to treeStag comes through notifyUpdate.
        /// </summary>
        private void OnClickedBtnBatchNew(object sender, EventArgs e)
        {
            var dlg = new AddStage();
            dlg.SetInitPos(MFormBaseInitPos.CENTER_SCREEN, 0, 0);
            dlg.ShowDialog(this);
            dlg.Dispose();
        }

        /// <summary>
        /// Moves the selected stages up in the database order. The focused node's key and every
        /// selected key are saved before the move and looked up again afterwards with FindNode2(0,
        /// key). The selection is therefore restored whether or not treeStag was rebuilt during the
        /// call.
        /// </summary>
        private void OnClickedBtnMoveUp(object sender, EventArgs e)
        {
            var treeNodeCol = new List<MTreeNode>();
            int nSelectCount = treeStag.GetSelectNodeList(ref treeNodeCol);
            if (nSelectCount < 1)
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_STAG"), DBAdapter.GetProductName());
                return;
            }

            uint[] keyAry = new uint[nSelectCount];
            for (int n = 0; n < treeNodeCol.Count; n++)
            {
                keyAry[n] = treeNodeCol[n].NKey;
            }

            var docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB())
                return;

            uint lastKey = (treeStag.SelectedNode as MTreeNode).NKey;
            var selNodes = new List<uint>();
            foreach (MTreeNode node in treeStag.SelectedNodes)
            {
                selNodes.Add(node.NKey);
            }

            if (docPoint.stagAdapter.MoveUpStag(keyAry))
            {
                treeStag.SelectedNode = treeStag.FindNode2(0, lastKey);
                treeStag.SelectedNodes.Clear();
                foreach (uint key in selNodes)
                {
                    treeStag.SelectedNodes.Add(treeStag.FindNode2(0, key));
                }
            }
        }

        /// <summary>
        /// Same flow as OnClickedBtnMoveUp, but calls MoveDownStag.
        /// </summary>
        private void OnClickedBtnMoveDown(object sender, EventArgs e)
        {
            var treeNodeCol = new List<MTreeNode>();
            int nSelectCount = treeStag.GetSelectNodeList(ref treeNodeCol);
            if (nSelectCount < 1)
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_STAG"), DBAdapter.GetProductName());
                return;
            }

            uint[] keyAry = new uint[nSelectCount];
            for (int n = 0; n < treeNodeCol.Count; n++)
            {
                keyAry[n] = treeNodeCol[n].NKey;
            }

            var docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB())
                return;

            uint lastKey = (treeStag.SelectedNode as MTreeNode).NKey;
            var selNodes = new List<uint>();
            foreach (MTreeNode node in treeStag.SelectedNodes)
            {
                selNodes.Add(node.NKey);
            }

            if (docPoint.stagAdapter.MoveDownStag(keyAry))
            {
                treeStag.SelectedNode = treeStag.FindNode2(0, lastKey);
                treeStag.SelectedNodes.Clear();
                foreach (uint key in selNodes)
                {
                    treeStag.SelectedNodes.Add(treeStag.FindNode2(0, key));
                }
            }
        }

        /// <summary>
        /// Switches the edited stage: stores the node's key in SelKey, resets the mesh control
        /// group to its defaults, and reloads everything through Data2Dlg. Skipped while
        /// UpdateStageAdd rebuilds the tree.
        /// </summary>
        private void OnAfterSelectStag(object sender, EventArgs e)
        {
            if (_isStageUpdate)
                return;

            var selNode = treeStag.SelectedNode as MTreeNode;
            if (selNode == null)
                return;
            SelKey = selNode.NKey;

            chkMeshStiff.Checked = true;
            chkMeshDensity.Checked = true;
            chkMeshIAABB.Checked = true;
            chkMeshKill.Checked = false;
            txtMeshRefStep.Text = "0";

            Data2Dlg();
        }
        #endregion

        #region 추가, 수정, 삭제
        /// <summary>
        /// Collects the dialog into _stagD and _stgmD and stores a new stage with the current
        /// _sctlD. On success, Reset clears the form for the next stage. Nothing happens when
        /// Dlg2Data fails, which it does only without a connection.
        /// </summary>
        private void OnClickedBtnAdd(object sender, EventArgs e)
        {
            if (!Dlg2Data())
                return;

            var docPoint = DBAdapter.GetDocPoint();
            docPoint.isConnectDB();
            if (docPoint.stagAdapter.AddStag4Flip(_stagD.strName, _stgmD, _sctlD))
            {
                Reset();
            }
        }

        /// <summary>
        /// Overwrites stage SelKey with the dialog contents. On success only the name box is
        /// refocused, and the trees keep showing what was saved.
        /// </summary>
        private void OnClickedBtnModify(object sender, EventArgs e)
        {
            if (!Dlg2Data())
                return;

            var docPoint = DBAdapter.GetDocPoint();
            docPoint.isConnectDB();
            if (docPoint.stagAdapter.ModifyStag4Flip(SelKey, _stagD.strName, _stgmD, _sctlD))
            {
                txtName.Focus();
                txtName.SelectAll();
            }
        }

        /// <summary>
        /// Deletes every selected stage. treeStag is not changed here; UpdateBuffer rebuilds it
        /// when a STAG_DEL command arrives through notifyUpdate.
        /// </summary>
        private void OnClickedBtnDelete(object sender, EventArgs e)
        {
            var selNodeCol = new List<MTreeNode>();
            int nSelectCount = treeStag.GetSelectNodeList(ref selNodeCol);
            if (nSelectCount < 1)
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_STAG"), DBAdapter.GetProductName());
                return;
            }

            var docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB())
                return;

            uint[] nSelKAry = new uint[nSelectCount];
            for (int n = 0; n < selNodeCol.Count; n++)
                nSelKAry[n] = selNodeCol[n].NKey;

            docPoint.stagAdapter.DelStag(nSelKAry);
        }
        #endregion

        /// <summary>
        /// Edits the control data in a modal dialog. The field is reassigned from the dialog's
        /// SctlData only on OK, and it reaches the database only when Add or Modify runs.
        /// </summary>
        private void OnClickedBtnAOControl(object sender, EventArgs e)
        {
            var dlg = new FlipSctlForm();
            dlg.IsStageSctl = true;
            dlg.SctlData = this._sctlD;
            dlg.SetInitPos(MFormBaseInitPos.CENTER_SCREEN, 0, 0);
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                this._sctlD = dlg.SctlData;
            }
            dlg.Dispose();
        }

        /// <summary>
        /// Saves the mesh group's settings into _dicStgmMesh for the mesh or meshes selected in
        /// treeTgtSet; they reach the database only through Dlg2Data on Add or Modify. A selected
        /// mesh item, or a mesh root without children, is used itself. A mesh root with children
        /// applies the settings to each child mesh.
        /// </summary>
        private void OnClickedBtnMeshDefine(object sender, EventArgs e)
        {
            var meshNode = treeTgtSet.SelectedNode as MTreeNode;
            if (meshNode == null || (meshNode.NEnumType != (uint)MTreeACItemType._AC_MESHSET_ROOT && meshNode.NEnumType != (uint)MTreeACItemType._AC_MESHSET))
            {
                MessageBox.Show(TM._LS("IDS_NOT_EXIST_SELECTED_MESHSET"), DBAdapter.GetProductName());
                return;
            }

            TreeNodeAdvCollection nodes = new TreeNodeAdvCollection();
            nodes.Clear();
            if (meshNode.Nodes.Count < 1)
            {
                nodes.Add(meshNode);
            }
            else
            {
                foreach (MTreeNode node in meshNode.Nodes)
                {
                    if (node.NEnumType == (uint)MTreeACItemType._AC_MESHSET_ROOT)
                        nodes.AddRange(meshNode.Nodes);
                    else if (node.NEnumType == (uint)MTreeACItemType._AC_MESHSET)
                        nodes.Add(node);
                }
            }

            T_STGM_MESH_CS meshD;
            bool bDicKeyValue;
            foreach (MTreeNode node in nodes)
            {
                bDicKeyValue = _dicStgmMesh.TryGetValue(node.NKey, out meshD);
                if (!bDicKeyValue)
                    meshD = new T_STGM_MESH_CS();

                meshD.MeshK = node.NKey;
                meshD.bStiff = this.chkMeshStiff.Checked;
                meshD.bDensity = this.chkMeshDensity.Checked;
                meshD.bIAABB = this.chkMeshIAABB.Checked;
                meshD.bKill = this.chkMeshKill.Checked;

                // The reference step must parse as an unsigned integer, so "-1" or "abc" shows a
                // message and stops. Meshes handled earlier in this loop keep their new records.
                if (!uint.TryParse(this.txtMeshRefStep.Text, out meshD.nRefStep))
                {
                    MessageBox.Show(TM._LS("참조기준 변위스텝 ≥ 0", "IDS_REFBASE_DISPSTEP_ME_0"), DBAdapter.GetProductName());
                    return;
                }

                // The indexer replaces an existing record, and Add stores a new one.
                if (bDicKeyValue)
                    this._dicStgmMesh[meshD.MeshK] = meshD;
                else
                    this._dicStgmMesh.Add(meshD.MeshK, meshD);
            }
        }

        /// <summary>
        /// Checking applies the staged visibility up to SelKey; unchecking restores the InitCtrls
        /// snapshot.
        /// </summary>
        private void OnClickedChkSimulation(object sender, EventArgs e)
        {
            if (chkSimulation.Checked)
                UpdateCurStageCheckInfo();
            else
                RestoreCheckInfo();
        }

        #region 입력데이터 treeView
        /// <summary>
        /// Records the dragged source nodes in _aTreeNode and starts a move drag; the drop handlers
        /// read the field, not the drag data.
        /// </summary>
        private void OnItemDragSrcSet(object sender, ItemDragEventArgs e)
        {
            var tree = sender as MTreeView;
            var treeNodesAdv = e.Item as TreeNodeAdv[];
            if (treeNodesAdv == null)
                return;

            _aTreeNode = treeNodesAdv;
            if (tree != null)
                tree.DoDragDrop(_aTreeNode, DragDropEffects.Move);
        }

        private void OnQueryContinueDragSrcSet(object sender, QueryContinueDragEventArgs e)
        {
            // Escape ends the drag without a drop.
            if (e.EscapePressed)
                e.Action = DragAction.Cancel;
        }

        /// <summary>
        /// A drop onto treeSrcSet means removal, so only add and delete nodes (types above 12) are
        /// accepted. The first dragged node's type decides for the whole selection. With no dragged
        /// nodes recorded, e.Effect is not set.
        /// </summary>
        private void OnDragOverSrcSet(object sender, DragEventArgs e)
        {
            if (_aTreeNode == null || _aTreeNode.Length < 1)
                return;
            if (_aTreeNode[0] == null)
                return;

            if ((_aTreeNode[0] as MTreeNode).NEnumType > (uint)MTreeACItemType._ST_ELEMSET)
                e.Effect = DragDropEffects.Move;
            else
                e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Removes each dropped node from its own tree. An item removes that key, a set-type root
        /// is emptied, and an analysis or output root empties the set-type roots beneath it.
        /// Visibility is then recomputed from what remains in treeTgtSet.
        /// </summary>
        private void OnDragDropSrcSet(object sender, DragEventArgs e)
        {
            if (_aTreeNode == null)
                return;
            if (_aTreeNode.Length < 1)
                return;

            uint key = 0;
            var nEnumType = MTreeACItemType._ST_ANAL_ROOT;
            foreach (var item in _aTreeNode)
            {
                var node = item as MTreeNode;
                nEnumType = (MTreeACItemType)node.NEnumType;
                key = node.NKey;

                switch (nEnumType)
                {
                    case MTreeACItemType._AC_ANAL_ROOT:
                        RemoveSetNode(treeTgtSet, MTreeACItemType._AC_MESHSET_ROOT);
                        RemoveSetNode(treeTgtSet, MTreeACItemType._AC_BNDRSET_ROOT);
                        RemoveSetNode(treeTgtSet, MTreeACItemType._AC_LOADSET_ROOT);
                        break;
                    case MTreeACItemType._DC_ANAL_ROOT:
                        RemoveSetNode(treeDelSet, MTreeACItemType._DC_MESHSET_ROOT);
                        RemoveSetNode(treeDelSet, MTreeACItemType._DC_BNDRSET_ROOT);
                        RemoveSetNode(treeDelSet, MTreeACItemType._DC_LOADSET_ROOT);
                        break;
                    case MTreeACItemType._AC_MESHSET_ROOT:
                        RemoveSetNode(treeTgtSet, MTreeACItemType._AC_MESHSET_ROOT);
                        break;
                    case MTreeACItemType._DC_MESHSET_ROOT:
                        RemoveSetNode(treeDelSet, MTreeACItemType._DC_MESHSET_ROOT);
                        break;
                    case MTreeACItemType._AC_MESHSET:
                        RemoveNode(treeTgtSet, MTreeACItemType._AC_MESHSET_ROOT, key);
                        break;
                    case MTreeACItemType._DC_MESHSET:
                        RemoveNode(treeDelSet, MTreeACItemType._DC_MESHSET_ROOT, key);
                        break;
                    case MTreeACItemType._AC_BNDRSET_ROOT:
                        RemoveSetNode(treeTgtSet, MTreeACItemType._AC_BNDRSET_ROOT);
                        break;
                    case MTreeACItemType._DC_BNDRSET_ROOT:
                        RemoveSetNode(treeDelSet, MTreeACItemType._DC_BNDRSET_ROOT);
                        break;
                    case MTreeACItemType._AC_BNDRSET:
                        RemoveNode(treeTgtSet, MTreeACItemType._AC_BNDRSET_ROOT, key);
                        break;
                    case MTreeACItemType._DC_BNDRSET:
                        RemoveNode(treeDelSet, MTreeACItemType._DC_BNDRSET_ROOT, key);
                        break;
                    case MTreeACItemType._AC_LOADSET_ROOT:
                        RemoveSetNode(treeTgtSet, MTreeACItemType._AC_LOADSET_ROOT);
                        break;
                    case MTreeACItemType._DC_LOADSET_ROOT:
                        RemoveSetNode(treeDelSet, MTreeACItemType._DC_LOADSET_ROOT);
                        break;
                    case MTreeACItemType._AC_LOADSET:
                        RemoveNode(treeTgtSet, MTreeACItemType._AC_LOADSET_ROOT, key);
                        break;
                    case MTreeACItemType._DC_LOADSET:
                        RemoveNode(treeDelSet, MTreeACItemType._DC_LOADSET_ROOT, key);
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

            UpdateDataTreeInfo(ref _aTreeNode);
        }
        #endregion

        #region 현 단계 treeView(추가)
        /// <summary>
        /// Same as OnItemDragSrcSet, for nodes of treeTgtSet.
        /// </summary>
        private void OnItemDragTgtSet(object sender, ItemDragEventArgs e)
        {
            var tree = sender as MTreeView;
            var treeNodesAdv = e.Item as TreeNodeAdv[];
            if (treeNodesAdv == null)
                return;

            _aTreeNode = treeNodesAdv;
            if (tree != null)
                tree.DoDragDrop(_aTreeNode, DragDropEffects.Move);
        }

        private void OnQueryContinueDragTgtSet(object sender, QueryContinueDragEventArgs e)
        {
            if (e.EscapePressed)
                e.Action = DragAction.Cancel;
        }

        /// <summary>
        /// Accepts every type outside the add range 13–24, meaning source and delete nodes, so add
        /// nodes cannot be dropped on their own tree.
        /// </summary>
        private void OnDragOverTgtSet(object sender, DragEventArgs e)
        {
            if (_aTreeNode == null || _aTreeNode.Length < 1)
                return;
            if (_aTreeNode[0] == null)
                return;

            if ((_aTreeNode[0] as MTreeNode).NEnumType < (uint)MTreeACItemType._AC_ANAL_ROOT || (_aTreeNode[0] as MTreeNode).NEnumType > (uint)MTreeACItemType._AC_ELEMSET)
                e.Effect = DragDropEffects.Move;
            else
                e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Adds the dropped sets to the current stage. A root copies all sets of its kind or kinds
        /// through ActiveSetNode. A single set goes in through AddNode and, for mesh, boundary and
        /// load sets, is removed from treeDelSet so it is not both added and removed. The dropped
        /// meshes are then shown.
        /// </summary>
        private void OnDragDropTgtSet(object sender, DragEventArgs e)
        {
            if (_aTreeNode == null)
                return;
            if (_aTreeNode.Length < 1)
                return;

            // Keeps OnAfterSelectTgtSet quiet while nodes are added and removed.
            _isTgtSetUpdate = true;

            uint key = 0;
            var nEnumType = MTreeACItemType._ST_ANAL_ROOT;
            foreach (var item in _aTreeNode)
            {
                var node = item as MTreeNode;
                nEnumType = (MTreeACItemType)node.NEnumType;
                key = node.NKey;

                switch (nEnumType)
                {
                    case MTreeACItemType._ST_ANAL_ROOT:
                    case MTreeACItemType._DC_ANAL_ROOT:
                        ActiveSetNode(0);
                        ActiveSetNode(1);
                        ActiveSetNode(2);
                        break;
                    case MTreeACItemType._ST_MESHSET_ROOT:
                    case MTreeACItemType._DC_MESHSET_ROOT:
                        ActiveSetNode(0);
                        break;
                    case MTreeACItemType._ST_MESHSET:
                    case MTreeACItemType._DC_MESHSET:
                        AddNode(node, treeTgtSet, MTreeACItemType._AC_MESHSET_ROOT, MTreeACItemType._AC_MESHSET);
                        RemoveNode(treeDelSet, MTreeACItemType._DC_MESHSET_ROOT, key);
                        break;
                    case MTreeACItemType._ST_BNDRSET_ROOT:
                    case MTreeACItemType._DC_BNDRSET_ROOT:
                        ActiveSetNode(1);
                        break;
                    case MTreeACItemType._ST_BNDRSET:
                    case MTreeACItemType._DC_BNDRSET:
                        AddNode(node, treeTgtSet, MTreeACItemType._AC_BNDRSET_ROOT, MTreeACItemType._AC_BNDRSET);
                        RemoveNode(treeDelSet, MTreeACItemType._DC_BNDRSET_ROOT, key);
                        break;
                    case MTreeACItemType._ST_LOADSET_ROOT:
                    case MTreeACItemType._DC_LOADSET_ROOT:
                        ActiveSetNode(2);
                        break;
                    case MTreeACItemType._ST_LOADSET:
                    case MTreeACItemType._DC_LOADSET:
                        AddNode(node, treeTgtSet, MTreeACItemType._AC_LOADSET_ROOT, MTreeACItemType._AC_LOADSET);
                        RemoveNode(treeDelSet, MTreeACItemType._DC_LOADSET_ROOT, key);
                        break;
                    case MTreeACItemType._ST_OUT_ROOT:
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

            _isTgtSetUpdate = false;
            // The dropped nodes carry source or delete types here; UpdateCurNodeCheckData accepts
            // mesh types from every tree.
            UpdateCurNodeCheckData(ref _aTreeNode, true);
        }

        /// <summary>
        /// Enables the mesh group only for a mesh root or mesh node. It shows that mesh's stored
        /// settings, or the defaults (stiffness, density and IAABB on, kill off, step 0) when none
        /// were defined. For a mesh root, the first child's settings are shown; an empty root
        /// leaves the controls unchanged.
        /// </summary>
        private void OnAfterSelectTgtSet(object sender, EventArgs e)
        {
            if (_isTgtSetUpdate)
                return;

            var node = treeTgtSet.SelectedNode as MTreeNode;
            if (node == null)
                return;

            if ((node.NEnumType != (uint)MTreeACItemType._AC_MESHSET_ROOT && node.NEnumType != (uint)MTreeACItemType._AC_MESHSET))
            {
                grpMeshCtrl.Enabled = false;
                return;
            }
            grpMeshCtrl.Enabled = true;

            MTreeNode meshNode = node;
            if (node.NEnumType == (uint)MTreeACItemType._AC_MESHSET_ROOT)
            {
                if (node.Nodes.Count < 1)
                    return;
                meshNode = node.Nodes[0] as MTreeNode;
            }

            if (meshNode == null)
                return;

            T_STGM_MESH_CS stgmD;
            if (_dicStgmMesh.TryGetValue(meshNode.NKey, out stgmD))
            {
                chkMeshStiff.Checked = stgmD.bStiff;
                chkMeshDensity.Checked = stgmD.bDensity;
                chkMeshIAABB.Checked = stgmD.bIAABB;
                chkMeshKill.Checked = stgmD.bKill;
                txtMeshRefStep.Text = stgmD.nRefStep.ToString();
            }
            else
            {
                chkMeshStiff.Checked = true;
                chkMeshDensity.Checked = true;
                chkMeshIAABB.Checked = true;
                chkMeshKill.Checked = false;
                txtMeshRefStep.Text = "0";
            }
        }

        /// <summary>
        /// Dropping add or delete nodes on the form outside the trees removes them. Node types map
        /// as in OnDragDropSrcSet, except that visibility is not recomputed afterwards.
        /// </summary>
        private void OnDragDrop(object sender, DragEventArgs e)
        {
            if (_aTreeNode == null)
                return;
            if (_aTreeNode.Length < 1)
                return;

            uint key = 0;
            var nEnumType = MTreeACItemType._ST_ANAL_ROOT;
            foreach (var item in _aTreeNode)
            {
                var node = item as MTreeNode;
                nEnumType = (MTreeACItemType)node.NEnumType;
                key = node.NKey;

                switch (nEnumType)
                {
                    case MTreeACItemType._AC_ANAL_ROOT:
                        RemoveSetNode(treeTgtSet, MTreeACItemType._AC_MESHSET_ROOT);
                        RemoveSetNode(treeTgtSet, MTreeACItemType._AC_BNDRSET_ROOT);
                        RemoveSetNode(treeTgtSet, MTreeACItemType._AC_LOADSET_ROOT);
                        break;
                    case MTreeACItemType._DC_ANAL_ROOT:
                        RemoveSetNode(treeDelSet, MTreeACItemType._DC_MESHSET_ROOT);
                        RemoveSetNode(treeDelSet, MTreeACItemType._DC_BNDRSET_ROOT);
                        RemoveSetNode(treeDelSet, MTreeACItemType._DC_LOADSET_ROOT);
                        break;
                    case MTreeACItemType._AC_MESHSET_ROOT:
                        RemoveSetNode(treeTgtSet, MTreeACItemType._AC_MESHSET_ROOT);
                        break;
                    case MTreeACItemType._DC_MESHSET_ROOT:
                        RemoveSetNode(treeDelSet, MTreeACItemType._DC_MESHSET_ROOT);
                        break;
                    case MTreeACItemType._AC_MESHSET:
                        RemoveNode(treeTgtSet, MTreeACItemType._AC_MESHSET_ROOT, key);
                        break;
                    case MTreeACItemType._DC_MESHSET:
                        RemoveNode(treeDelSet, MTreeACItemType._DC_MESHSET_ROOT, key);
                        break;
                    case MTreeACItemType._AC_BNDRSET_ROOT:
                        RemoveSetNode(treeTgtSet, MTreeACItemType._AC_BNDRSET_ROOT);
                        break;
                    case MTreeACItemType._DC_BNDRSET_ROOT:
                        RemoveSetNode(treeDelSet, MTreeACItemType._DC_BNDRSET_ROOT);
                        break;
                    case MTreeACItemType._AC_BNDRSET:
                        RemoveNode(treeTgtSet, MTreeACItemType._AC_BNDRSET_ROOT, key);
                        break;
                    case MTreeACItemType._DC_BNDRSET:
                        RemoveNode(treeDelSet, MTreeACItemType._DC_BNDRSET_ROOT, key);
                        break;
                    case MTreeACItemType._AC_LOADSET_ROOT:
                        RemoveSetNode(treeTgtSet, MTreeACItemType._AC_LOADSET_ROOT);
                        break;
                    case MTreeACItemType._DC_LOADSET_ROOT:
                        RemoveSetNode(treeDelSet, MTreeACItemType._DC_LOADSET_ROOT);
                        break;
                    case MTreeACItemType._AC_LOADSET:
                        RemoveNode(treeTgtSet, MTreeACItemType._AC_LOADSET_ROOT, key);
                        break;
                    case MTreeACItemType._DC_LOADSET:
                        RemoveNode(treeDelSet, MTreeACItemType._DC_LOADSET_ROOT, key);
                        break;
                    case MTreeACItemType._ST_OUT_ROOT:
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
        /// The form accepts only nodes from the add and delete trees (types 13 and above).
        /// </summary>
        private void OnDragOver(object sender, DragEventArgs e)
        {
            if (_aTreeNode == null || _aTreeNode.Length < 1)
                return;
            if (_aTreeNode[0] == null)
                return;

            if ((_aTreeNode[0] as MTreeNode).NEnumType >= (uint)MTreeACItemType._AC_ANAL_ROOT)
                e.Effect = DragDropEffects.Move;
            else
                e.Effect = DragDropEffects.None;
        }
        #endregion

        /// <summary>
        /// FormClosed then restores the original visibility through RestoreCheckInfo.
        /// </summary>
        private void OnClickedBtnClose(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Opens the copy dialog for the control data of stage SelKey.
        /// </summary>
        private void OnClickedBtnSctlCopy(object sender, EventArgs e)
        {
            var dlg = new FlipSctlCopyForm();
            dlg.SelKey = this.SelKey;
            dlg.SetInitPos(MFormBaseInitPos.CENTER_SCREEN, 0, 0);
            dlg.ShowDialog(this);
            dlg.Dispose();
        }

        private void OnClickedBtnReset(object sender, EventArgs e)
        {
            Reset();
        }

        /// <summary>
        /// Runs on every close, so the main view returns to the visibility captured at start.
        /// </summary>
        private void OnFormClosed(object sender, FormClosedEventArgs e)
        {
            RestoreCheckInfo();
        }

        #region 현 단계 treeView(삭제)
        /// <summary>
        /// Mirror of ActiveSetNode for removal. It fills one delete root with every readable set of
        /// kind 0 mesh, 1 boundary or 2 load, then empties the matching add root. Other values do
        /// nothing. Kinds 0 and 1 return untouched when there are no sets or the root is missing.
        /// </summary>
        private void DeactiveSetNode(int nSetType)
        {
            var docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB())
                return;

            if (nSetType == 0)
            {
                uint[] aKeys;
                int nKeyCount = docPoint.meshAdapter.GetMeshKeyList(out aKeys);
                if (nKeyCount < 1)
                    return;

                var AddNode = treeDelSet.FindNode2((uint)MTreeACItemType._DC_MESHSET_ROOT, 0);
                if (AddNode == null)
                    return;

                MTreeNode newNode = null;
                AddNode.Nodes.Clear();
                foreach (var key in aKeys)
                {
                    if (docPoint.meshAdapter.GetMesh(key, _meshD))
                    {
                        newNode = treeDelSet.GetDefaultNode(_meshD.strName, false, false, (int)TreeIcon._MSET);
                        newNode.SetInfo((uint)MTreeACItemType._DC_MESHSET, key);

                        AddNode.Nodes.Add(newNode);
                    }
                }

                RemoveSetNode(treeTgtSet, MTreeACItemType._AC_MESHSET_ROOT);
            }
            else if (nSetType == 1)
            {
                uint[] aKeys;
                int nKeyCount = docPoint.bndrAdapter.GetBsetKeyList(out aKeys);
                if (nKeyCount < 1)
                    return;

                var AddNode = treeDelSet.FindNode2((uint)MTreeACItemType._DC_BNDRSET_ROOT, 0);
                if (AddNode == null)
                    return;

                MTreeNode newNode = null;
                AddNode.Nodes.Clear();
                foreach (var key in aKeys)
                {
                    if (docPoint.bndrAdapter.GetBset(key, _bsetD))
                    {
                        newNode = treeDelSet.GetDefaultNode(_bsetD.strName, false, false, (int)TreeIcon._BSET);
                        newNode.SetInfo((uint)MTreeACItemType._DC_BNDRSET, key);

                        AddNode.Nodes.Add(newNode);
                    }
                }

                RemoveSetNode(treeTgtSet, MTreeACItemType._AC_BNDRSET_ROOT);
            }
            else if (nSetType == 2)
            {
                MTreeNode newNode = null;
                var AddNode = treeDelSet.FindNode2((uint)MTreeACItemType._DC_LOADSET_ROOT, 0);
                if (AddNode != null)
                {
                    AddNode.Nodes.Clear();
                    uint[] aKeys;
                    if (docPoint.loadAdapter.GetLsetKeyList(out aKeys) > 0)
                    {
                        foreach (var key in aKeys)
                        {
                            if (docPoint.loadAdapter.GetLset(key, _lsetD))
                            {
                                newNode = treeDelSet.GetDefaultNode(_lsetD.strName, false, false, (int)TreeIcon._LSET);
                                newNode.SetInfo((uint)MTreeACItemType._DC_LOADSET, key);

                                AddNode.Nodes.Add(newNode);
                            }
                        }
                    }
                }

                RemoveSetNode(treeTgtSet, MTreeACItemType._AC_LOADSET_ROOT);
            }
        }

        /// <summary>
        /// Marks the dropped sets for removal. A root moves every set of its kind into treeDelSet
        /// through DeactiveSetNode. A single set is added with AddNode and taken out of treeTgtSet.
        /// Output-set nodes have no case and change nothing.
        /// </summary>
        private void OnDragDropDelSet(object sender, DragEventArgs e)
        {
            if (_aTreeNode == null)
                return;
            if (_aTreeNode.Length < 1)
                return;

            uint key = 0;
            var nEnumType = MTreeACItemType._ST_ANAL_ROOT;
            foreach (var item in _aTreeNode)
            {
                var node = item as MTreeNode;
                nEnumType = (MTreeACItemType)node.NEnumType;
                key = node.NKey;

                switch (nEnumType)
                {
                    case MTreeACItemType._ST_ANAL_ROOT:
                    case MTreeACItemType._AC_ANAL_ROOT:
                        DeactiveSetNode(0);
                        DeactiveSetNode(1);
                        DeactiveSetNode(2);
                        break;
                    case MTreeACItemType._ST_MESHSET_ROOT:
                    case MTreeACItemType._AC_MESHSET_ROOT:
                        DeactiveSetNode(0);
                        break;
                    case MTreeACItemType._ST_MESHSET:
                    case MTreeACItemType._AC_MESHSET:
                        AddNode(node, treeDelSet, MTreeACItemType._DC_MESHSET_ROOT, MTreeACItemType._DC_MESHSET);
                        RemoveNode(treeTgtSet, MTreeACItemType._AC_MESHSET_ROOT, key);
                        break;
                    case MTreeACItemType._ST_BNDRSET_ROOT:
                    case MTreeACItemType._AC_BNDRSET_ROOT:
                        DeactiveSetNode(1);
                        break;
                    case MTreeACItemType._ST_BNDRSET:
                    case MTreeACItemType._AC_BNDRSET:
                        AddNode(node, treeDelSet, MTreeACItemType._DC_BNDRSET_ROOT, MTreeACItemType._DC_BNDRSET);
                        RemoveNode(treeTgtSet, MTreeACItemType._AC_BNDRSET_ROOT, key);
                        break;
                    case MTreeACItemType._ST_LOADSET_ROOT:
                    case MTreeACItemType._AC_LOADSET_ROOT:
                        DeactiveSetNode(2);
                        break;
                    case MTreeACItemType._ST_LOADSET:
                    case MTreeACItemType._AC_LOADSET:
                        AddNode(node, treeDelSet, MTreeACItemType._DC_LOADSET_ROOT, MTreeACItemType._DC_LOADSET);
                        RemoveNode(treeTgtSet, MTreeACItemType._AC_LOADSET_ROOT, key);
                        break;
                }
            }

            // Passing false hides the dropped meshes, since they were moved to the
            // delete tree.
            UpdateCurNodeCheckData(ref _aTreeNode, false);
        }

        /// <summary>
        /// Accepts source and add nodes (types below 25) and refuses the delete tree's own nodes.
        /// </summary>
        private void OnDragOverDelSet(object sender, DragEventArgs e)
        {
            if (_aTreeNode == null || _aTreeNode.Length < 1)
                return;
            if (_aTreeNode[0] == null)
                return;

            if ((_aTreeNode[0] as MTreeNode).NEnumType < (uint)MTreeACItemType._DC_ANAL_ROOT)
                e.Effect = DragDropEffects.Move;
            else
                e.Effect = DragDropEffects.None;
        }

        private void OnQueryContinueDragDelSet(object sender, QueryContinueDragEventArgs e)
        {
            if (e.EscapePressed)
                e.Action = DragAction.Cancel;
        }

        /// <summary>
        /// Same as OnItemDragSrcSet, for nodes of treeDelSet.
        /// </summary>
        private void OnItemDragDelSet(object sender, ItemDragEventArgs e)
        {
            var tree = sender as MTreeView;
            var treeNodesAdv = e.Item as TreeNodeAdv[];
            if (treeNodesAdv == null)
                return;

            _aTreeNode = treeNodesAdv;
            if (tree != null)
                tree.DoDragDrop(_aTreeNode, DragDropEffects.Move);
        }
        #endregion

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;
        private MTreeView treeStag;
        private MTreeView treeSrcSet;
        private MTreeView treeTgtSet;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblSrcSet;
        private System.Windows.Forms.Label lblTgtSet;
        private System.Windows.Forms.Button btnBatchNew;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnMoveDown;
        private System.Windows.Forms.Button btnMoveUp;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.CheckBox chkSimulation;
        private System.Windows.Forms.GroupBox grpMeshCtrl;
        private System.Windows.Forms.CheckBox chkMeshIAABB;
        private System.Windows.Forms.CheckBox chkMeshDensity;
        private System.Windows.Forms.CheckBox chkMeshStiff;
        private System.Windows.Forms.Button btnMeshDefine;
        private System.Windows.Forms.Label lblMeshRefStep;
        private System.Windows.Forms.TextBox txtMeshRefStep;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnAOControl;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.Button btnReset;
        private MTreeView treeDelSet;
        private System.Windows.Forms.Label lblDelSet;
        private System.Windows.Forms.CheckBox chkMeshKill;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides layout, this wires every handler. treeStag has only AfterSelect and no drag
        /// handlers. Each set tree has ItemDrag, DragOver, DragDrop and QueryContinueDrag, and
        /// treeTgtSet also has AfterSelect. The form handles DragDrop and DragOver for drops
        /// outside the trees, plus Load and FormClosed, and btnAdd is its accept button.
        /// </summary>
        private void InitializeComponent()
        {
            Syncfusion.Windows.Forms.Tools.TreeNodeAdvStyleInfo treeNodeAdvStyleInfo1 = new Syncfusion.Windows.Forms.Tools.TreeNodeAdvStyleInfo();
            Syncfusion.Windows.Forms.Tools.TreeNodeAdvStyleInfo treeNodeAdvStyleInfo2 = new Syncfusion.Windows.Forms.Tools.TreeNodeAdvStyleInfo();
            Syncfusion.Windows.Forms.Tools.TreeNodeAdvStyleInfo treeNodeAdvStyleInfo3 = new Syncfusion.Windows.Forms.Tools.TreeNodeAdvStyleInfo();
            Syncfusion.Windows.Forms.Tools.TreeNodeAdvStyleInfo treeNodeAdvStyleInfo4 = new Syncfusion.Windows.Forms.Tools.TreeNodeAdvStyleInfo();
            this.treeStag = new MLib.MTreeView();
            this.treeSrcSet = new MLib.MTreeView();
            this.treeTgtSet = new MLib.MTreeView();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblSrcSet = new System.Windows.Forms.Label();
            this.lblTgtSet = new System.Windows.Forms.Label();
            this.btnBatchNew = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnMoveDown = new System.Windows.Forms.Button();
            this.btnMoveUp = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnModify = new System.Windows.Forms.Button();
            this.chkSimulation = new System.Windows.Forms.CheckBox();
            this.grpMeshCtrl = new System.Windows.Forms.GroupBox();
            this.btnMeshDefine = new System.Windows.Forms.Button();
            this.lblMeshRefStep = new System.Windows.Forms.Label();
            this.txtMeshRefStep = new System.Windows.Forms.TextBox();
            this.chkMeshKill = new System.Windows.Forms.CheckBox();
            this.chkMeshIAABB = new System.Windows.Forms.CheckBox();
            this.chkMeshDensity = new System.Windows.Forms.CheckBox();
            this.chkMeshStiff = new System.Windows.Forms.CheckBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnAOControl = new System.Windows.Forms.Button();
            this.btnCopy = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.treeDelSet = new MLib.MTreeView();
            this.lblDelSet = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.treeStag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeSrcSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeTgtSet)).BeginInit();
            this.grpMeshCtrl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeDelSet)).BeginInit();
            this.SuspendLayout();
            // 
            // treeStag
            // 
            this.treeStag.AllowDrop = true;
            treeNodeAdvStyleInfo1.EnsureDefaultOptionedChild = true;
            this.treeStag.BaseStylePairs.AddRange(new Syncfusion.Windows.Forms.Tools.StyleNamePair[] {
            new Syncfusion.Windows.Forms.Tools.StyleNamePair("Standard", treeNodeAdvStyleInfo1)});
            this.treeStag.FullRowSelect = true;
            this.treeStag.HelpTextControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeStag.HelpTextControl.Location = new System.Drawing.Point(0, 0);
            this.treeStag.HelpTextControl.Name = "helpText";
            this.treeStag.HelpTextControl.Size = new System.Drawing.Size(55, 14);
            this.treeStag.HelpTextControl.TabIndex = 0;
            this.treeStag.HelpTextControl.Text = "help text";
            this.treeStag.HideSelection = false;
            this.treeStag.Location = new System.Drawing.Point(13, 12);
            this.treeStag.Name = "treeStag";
            this.treeStag.Size = new System.Drawing.Size(191, 369);
            this.treeStag.TabIndex = 0;
            this.treeStag.Text = "mTreeView1";
            this.treeStag.ToolTipControl.BackColor = System.Drawing.SystemColors.Info;
            this.treeStag.ToolTipControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeStag.ToolTipControl.Location = new System.Drawing.Point(0, 0);
            this.treeStag.ToolTipControl.Name = "toolTip";
            this.treeStag.ToolTipControl.Size = new System.Drawing.Size(45, 14);
            this.treeStag.ToolTipControl.TabIndex = 1;
            this.treeStag.ToolTipControl.Text = "toolTip";
            this.treeStag.AfterSelect += new System.EventHandler(this.OnAfterSelectStag);
            // 
            // treeSrcSet
            // 
            this.treeSrcSet.AllowDrop = true;
            this.treeSrcSet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(254)))), ((int)(((byte)(255)))));
            treeNodeAdvStyleInfo2.EnsureDefaultOptionedChild = true;
            this.treeSrcSet.BaseStylePairs.AddRange(new Syncfusion.Windows.Forms.Tools.StyleNamePair[] {
            new Syncfusion.Windows.Forms.Tools.StyleNamePair("Standard", treeNodeAdvStyleInfo2)});
            this.treeSrcSet.FullRowSelect = true;
            this.treeSrcSet.HelpTextControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeSrcSet.HelpTextControl.Location = new System.Drawing.Point(0, 0);
            this.treeSrcSet.HelpTextControl.Name = "helpText";
            this.treeSrcSet.HelpTextControl.Size = new System.Drawing.Size(55, 14);
            this.treeSrcSet.HelpTextControl.TabIndex = 0;
            this.treeSrcSet.HelpTextControl.Text = "help text";
            this.treeSrcSet.HideSelection = false;
            this.treeSrcSet.Location = new System.Drawing.Point(210, 66);
            this.treeSrcSet.Name = "treeSrcSet";
            this.treeSrcSet.SelectionMode = Syncfusion.Windows.Forms.Tools.TreeSelectionMode.MultiSelectSameLevel;
            this.treeSrcSet.Size = new System.Drawing.Size(242, 315);
            this.treeSrcSet.TabIndex = 8;
            this.treeSrcSet.Text = "mTreeView2";
            this.treeSrcSet.ToolTipControl.BackColor = System.Drawing.SystemColors.Info;
            this.treeSrcSet.ToolTipControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeSrcSet.ToolTipControl.Location = new System.Drawing.Point(0, 0);
            this.treeSrcSet.ToolTipControl.Name = "toolTip";
            this.treeSrcSet.ToolTipControl.Size = new System.Drawing.Size(45, 14);
            this.treeSrcSet.ToolTipControl.TabIndex = 1;
            this.treeSrcSet.ToolTipControl.Text = "toolTip";
            this.treeSrcSet.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.OnItemDragSrcSet);
            this.treeSrcSet.DragOver += new System.Windows.Forms.DragEventHandler(this.OnDragOverSrcSet);
            this.treeSrcSet.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnDragDropSrcSet);
            this.treeSrcSet.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.OnQueryContinueDragSrcSet);
            // 
            // treeTgtSet
            // 
            this.treeTgtSet.AllowDrop = true;
            this.treeTgtSet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(255)))), ((int)(((byte)(234)))));
            treeNodeAdvStyleInfo3.EnsureDefaultOptionedChild = true;
            this.treeTgtSet.BaseStylePairs.AddRange(new Syncfusion.Windows.Forms.Tools.StyleNamePair[] {
            new Syncfusion.Windows.Forms.Tools.StyleNamePair("Standard", treeNodeAdvStyleInfo3)});
            this.treeTgtSet.FullRowSelect = true;
            this.treeTgtSet.HelpTextControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeTgtSet.HelpTextControl.Location = new System.Drawing.Point(0, 0);
            this.treeTgtSet.HelpTextControl.Name = "helpText";
            this.treeTgtSet.HelpTextControl.Size = new System.Drawing.Size(55, 14);
            this.treeTgtSet.HelpTextControl.TabIndex = 0;
            this.treeTgtSet.HelpTextControl.Text = "help text";
            this.treeTgtSet.HideSelection = false;
            this.treeTgtSet.Location = new System.Drawing.Point(457, 66);
            this.treeTgtSet.Name = "treeTgtSet";
            this.treeTgtSet.SelectionMode = Syncfusion.Windows.Forms.Tools.TreeSelectionMode.MultiSelectSameLevel;
            this.treeTgtSet.Size = new System.Drawing.Size(242, 235);
            this.treeTgtSet.TabIndex = 10;
            this.treeTgtSet.Text = "mTreeView3";
            this.treeTgtSet.ToolTipControl.BackColor = System.Drawing.SystemColors.Info;
            this.treeTgtSet.ToolTipControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeTgtSet.ToolTipControl.Location = new System.Drawing.Point(0, 0);
            this.treeTgtSet.ToolTipControl.Name = "toolTip";
            this.treeTgtSet.ToolTipControl.Size = new System.Drawing.Size(45, 14);
            this.treeTgtSet.ToolTipControl.TabIndex = 1;
            this.treeTgtSet.ToolTipControl.Text = "toolTip";
            this.treeTgtSet.AfterSelect += new System.EventHandler(this.OnAfterSelectTgtSet);
            this.treeTgtSet.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.OnItemDragTgtSet);
            this.treeTgtSet.DragOver += new System.Windows.Forms.DragEventHandler(this.OnDragOverTgtSet);
            this.treeTgtSet.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnDragDropTgtSet);
            this.treeTgtSet.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.OnQueryContinueDragTgtSet);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(211, 18);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(29, 12);
            this.lblName.TabIndex = 5;
            this.lblName.Text = "이름";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(265, 13);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(187, 21);
            this.txtName.TabIndex = 6;
            // 
            // lblSrcSet
            // 
            this.lblSrcSet.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSrcSet.Location = new System.Drawing.Point(210, 40);
            this.lblSrcSet.Name = "lblSrcSet";
            this.lblSrcSet.Size = new System.Drawing.Size(242, 23);
            this.lblSrcSet.TabIndex = 7;
            this.lblSrcSet.Text = "입력된 모든 데이터세트";
            this.lblSrcSet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTgtSet
            // 
            this.lblTgtSet.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTgtSet.Location = new System.Drawing.Point(457, 40);
            this.lblTgtSet.Name = "lblTgtSet";
            this.lblTgtSet.Size = new System.Drawing.Size(242, 23);
            this.lblTgtSet.TabIndex = 9;
            this.lblTgtSet.Text = "현 단계에 추가할 데이터세트";
            this.lblTgtSet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnBatchNew
            // 
            this.btnBatchNew.Image = global::CymeVio.Properties.Resources.create_16;
            this.btnBatchNew.Location = new System.Drawing.Point(46, 387);
            this.btnBatchNew.Name = "btnBatchNew";
            this.btnBatchNew.Size = new System.Drawing.Size(30, 23);
            this.btnBatchNew.TabIndex = 1;
            this.btnBatchNew.UseVisualStyleBackColor = true;
            this.btnBatchNew.Click += new System.EventHandler(this.OnClickedBtnBatchNew);
            // 
            // btnDelete
            // 
            this.btnDelete.Image = global::CymeVio.Properties.Resources.deletesg_16;
            this.btnDelete.Location = new System.Drawing.Point(79, 387);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(30, 23);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.OnClickedBtnDelete);
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.Image = global::CymeVio.Properties.Resources.down_16;
            this.btnMoveDown.Location = new System.Drawing.Point(174, 387);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Size = new System.Drawing.Size(30, 23);
            this.btnMoveDown.TabIndex = 4;
            this.btnMoveDown.UseVisualStyleBackColor = true;
            this.btnMoveDown.Click += new System.EventHandler(this.OnClickedBtnMoveDown);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.Image = global::CymeVio.Properties.Resources.up_16;
            this.btnMoveUp.Location = new System.Drawing.Point(141, 387);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Size = new System.Drawing.Size(30, 23);
            this.btnMoveUp.TabIndex = 3;
            this.btnMoveUp.UseVisualStyleBackColor = true;
            this.btnMoveUp.Click += new System.EventHandler(this.OnClickedBtnMoveUp);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(210, 387);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 14;
            this.btnAdd.Text = "추가";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.OnClickedBtnAdd);
            // 
            // btnModify
            // 
            this.btnModify.Location = new System.Drawing.Point(290, 387);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(162, 23);
            this.btnModify.TabIndex = 15;
            this.btnModify.Text = "수정";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.OnClickedBtnModify);
            // 
            // chkSimulation
            // 
            this.chkSimulation.AutoSize = true;
            this.chkSimulation.Location = new System.Drawing.Point(458, 390);
            this.chkSimulation.Name = "chkSimulation";
            this.chkSimulation.Size = new System.Drawing.Size(112, 16);
            this.chkSimulation.TabIndex = 17;
            this.chkSimulation.Text = "시공단계별 모사";
            this.chkSimulation.UseVisualStyleBackColor = true;
            this.chkSimulation.Click += new System.EventHandler(this.OnClickedChkSimulation);
            // 
            // grpMeshCtrl
            // 
            this.grpMeshCtrl.Controls.Add(this.btnMeshDefine);
            this.grpMeshCtrl.Controls.Add(this.lblMeshRefStep);
            this.grpMeshCtrl.Controls.Add(this.txtMeshRefStep);
            this.grpMeshCtrl.Controls.Add(this.chkMeshKill);
            this.grpMeshCtrl.Controls.Add(this.chkMeshIAABB);
            this.grpMeshCtrl.Controls.Add(this.chkMeshDensity);
            this.grpMeshCtrl.Controls.Add(this.chkMeshStiff);
            this.grpMeshCtrl.Location = new System.Drawing.Point(457, 307);
            this.grpMeshCtrl.Name = "grpMeshCtrl";
            this.grpMeshCtrl.Size = new System.Drawing.Size(242, 74);
            this.grpMeshCtrl.TabIndex = 11;
            this.grpMeshCtrl.TabStop = false;
            this.grpMeshCtrl.Text = "요소망세트의 특성제어";
            // 
            // btnMeshDefine
            // 
            this.btnMeshDefine.Location = new System.Drawing.Point(187, 43);
            this.btnMeshDefine.Name = "btnMeshDefine";
            this.btnMeshDefine.Size = new System.Drawing.Size(48, 23);
            this.btnMeshDefine.TabIndex = 5;
            this.btnMeshDefine.Text = "설정";
            this.btnMeshDefine.UseVisualStyleBackColor = true;
            this.btnMeshDefine.Click += new System.EventHandler(this.OnClickedBtnMeshDefine);
            // 
            // lblMeshRefStep
            // 
            this.lblMeshRefStep.AutoSize = true;
            this.lblMeshRefStep.Location = new System.Drawing.Point(7, 48);
            this.lblMeshRefStep.Name = "lblMeshRefStep";
            this.lblMeshRefStep.Size = new System.Drawing.Size(105, 12);
            this.lblMeshRefStep.TabIndex = 3;
            this.lblMeshRefStep.Text = "참조기준 변위스텝";
            // 
            // txtMeshRefStep
            // 
            this.txtMeshRefStep.Location = new System.Drawing.Point(134, 44);
            this.txtMeshRefStep.Name = "txtMeshRefStep";
            this.txtMeshRefStep.Size = new System.Drawing.Size(48, 21);
            this.txtMeshRefStep.TabIndex = 4;
            this.txtMeshRefStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chkMeshKill
            // 
            this.chkMeshKill.AutoSize = true;
            this.chkMeshKill.Location = new System.Drawing.Point(198, 21);
            this.chkMeshKill.Name = "chkMeshKill";
            this.chkMeshKill.Size = new System.Drawing.Size(39, 16);
            this.chkMeshKill.TabIndex = 2;
            this.chkMeshKill.Text = "kill";
            this.chkMeshKill.UseVisualStyleBackColor = true;
            // 
            // chkMeshIAABB
            // 
            this.chkMeshIAABB.AutoSize = true;
            this.chkMeshIAABB.Location = new System.Drawing.Point(127, 21);
            this.chkMeshIAABB.Name = "chkMeshIAABB";
            this.chkMeshIAABB.Size = new System.Drawing.Size(59, 16);
            this.chkMeshIAABB.TabIndex = 2;
            this.chkMeshIAABB.Text = "IAABB";
            this.chkMeshIAABB.UseVisualStyleBackColor = true;
            // 
            // chkMeshDensity
            // 
            this.chkMeshDensity.AutoSize = true;
            this.chkMeshDensity.Location = new System.Drawing.Point(66, 21);
            this.chkMeshDensity.Name = "chkMeshDensity";
            this.chkMeshDensity.Size = new System.Drawing.Size(48, 16);
            this.chkMeshDensity.TabIndex = 1;
            this.chkMeshDensity.Text = "밀도";
            this.chkMeshDensity.UseVisualStyleBackColor = true;
            // 
            // chkMeshStiff
            // 
            this.chkMeshStiff.AutoSize = true;
            this.chkMeshStiff.Location = new System.Drawing.Point(7, 21);
            this.chkMeshStiff.Name = "chkMeshStiff";
            this.chkMeshStiff.Size = new System.Drawing.Size(48, 16);
            this.chkMeshStiff.TabIndex = 0;
            this.chkMeshStiff.Text = "강성";
            this.chkMeshStiff.UseVisualStyleBackColor = true;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(871, 387);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 18;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.OnClickedBtnClose);
            // 
            // btnAOControl
            // 
            this.btnAOControl.Location = new System.Drawing.Point(705, 307);
            this.btnAOControl.Name = "btnAOControl";
            this.btnAOControl.Size = new System.Drawing.Size(242, 23);
            this.btnAOControl.TabIndex = 12;
            this.btnAOControl.Text = "해석/출력제어 데이터 ...";
            this.btnAOControl.UseVisualStyleBackColor = true;
            this.btnAOControl.Click += new System.EventHandler(this.OnClickedBtnAOControl);
            // 
            // btnCopy
            // 
            this.btnCopy.Location = new System.Drawing.Point(705, 334);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(242, 23);
            this.btnCopy.TabIndex = 13;
            this.btnCopy.Text = "복사 ...";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.OnClickedBtnSctlCopy);
            // 
            // btnReset
            // 
            this.btnReset.Image = global::CymeVio.Properties.Resources.reset_16;
            this.btnReset.Location = new System.Drawing.Point(13, 387);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(30, 23);
            this.btnReset.TabIndex = 16;
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.OnClickedBtnReset);
            // 
            // treeDelSet
            // 
            this.treeDelSet.AllowDrop = true;
            this.treeDelSet.BackColor = System.Drawing.Color.LemonChiffon;
            treeNodeAdvStyleInfo4.EnsureDefaultOptionedChild = true;
            this.treeDelSet.BaseStylePairs.AddRange(new Syncfusion.Windows.Forms.Tools.StyleNamePair[] {
            new Syncfusion.Windows.Forms.Tools.StyleNamePair("Standard", treeNodeAdvStyleInfo4)});
            this.treeDelSet.FullRowSelect = true;
            this.treeDelSet.HelpTextControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeDelSet.HelpTextControl.Location = new System.Drawing.Point(0, 0);
            this.treeDelSet.HelpTextControl.Name = "helpText";
            this.treeDelSet.HelpTextControl.Size = new System.Drawing.Size(55, 14);
            this.treeDelSet.HelpTextControl.TabIndex = 0;
            this.treeDelSet.HelpTextControl.Text = "help text";
            this.treeDelSet.HideSelection = false;
            this.treeDelSet.Location = new System.Drawing.Point(704, 66);
            this.treeDelSet.Name = "treeDelSet";
            this.treeDelSet.SelectionMode = Syncfusion.Windows.Forms.Tools.TreeSelectionMode.MultiSelectSameLevel;
            this.treeDelSet.Size = new System.Drawing.Size(242, 235);
            this.treeDelSet.TabIndex = 10;
            this.treeDelSet.Text = "mTreeView3";
            this.treeDelSet.ToolTipControl.BackColor = System.Drawing.SystemColors.Info;
            this.treeDelSet.ToolTipControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeDelSet.ToolTipControl.Location = new System.Drawing.Point(0, 0);
            this.treeDelSet.ToolTipControl.Name = "toolTip";
            this.treeDelSet.ToolTipControl.Size = new System.Drawing.Size(45, 14);
            this.treeDelSet.ToolTipControl.TabIndex = 1;
            this.treeDelSet.ToolTipControl.Text = "toolTip";
            this.treeDelSet.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.OnItemDragDelSet);
            this.treeDelSet.DragOver += new System.Windows.Forms.DragEventHandler(this.OnDragOverDelSet);
            this.treeDelSet.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnDragDropDelSet);
            this.treeDelSet.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.OnQueryContinueDragDelSet);
            // 
            // lblDelSet
            // 
            this.lblDelSet.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDelSet.Location = new System.Drawing.Point(704, 40);
            this.lblDelSet.Name = "lblDelSet";
            this.lblDelSet.Size = new System.Drawing.Size(242, 23);
            this.lblDelSet.TabIndex = 9;
            this.lblDelSet.Text = "현 단계에 삭제할 데이터세트";
            this.lblDelSet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FlipStageForm
            // 
            this.AcceptButton = this.btnAdd;
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(959, 420);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.btnAOControl);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.grpMeshCtrl);
            this.Controls.Add(this.chkSimulation);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnMoveUp);
            this.Controls.Add(this.btnMoveDown);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnBatchNew);
            this.Controls.Add(this.lblDelSet);
            this.Controls.Add(this.lblTgtSet);
            this.Controls.Add(this.lblSrcSet);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.treeDelSet);
            this.Controls.Add(this.treeTgtSet);
            this.Controls.Add(this.treeSrcSet);
            this.Controls.Add(this.treeStag);
            this.Name = "FlipStageForm";
            this.Text = "시공단계 정의";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnDragDrop);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnFormClosed);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.OnDragOver);
            ((System.ComponentModel.ISupportInitialize)(this.treeStag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeSrcSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeTgtSet)).EndInit();
            this.grpMeshCtrl.ResumeLayout(false);
            this.grpMeshCtrl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeDelSet)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
