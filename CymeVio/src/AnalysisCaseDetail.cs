/*
 * Edits one analysis case in a dialog: its name, its analysis type, its analysis-control records
 * and the sets it activates. OnLoadForm runs InitCtrls, which hooks the drag events, reads the
 * project module and fills the type combo. It then runs Data2Dlg, which loads an existing case
 * when CurKey is nonzero and builds both trees. Users drag sets between the left tree of all sets
 * and the right activated tree, and _aTreeNode carries the dragged nodes between handlers. OK and
 * Apply run the boundary check, then Dlg2Data collects the activated keys and adds or modifies the
 * case.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using MLib;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    /// <summary>
    /// Form for adding or editing one analysis case. It keeps the case record, three base control
    /// records and a set of lazily created type-specific control records in fields, so they survive
    /// combo changes and trips through the AnalysisControl sub-dialog until Dlg2Data hands them to
    /// the stage adapter.
    /// </summary>
    public class AnalysisCaseDetail : SFormBase
    {
        /// <summary>
        /// Zero means a new case is being created; any other value is the database key of the case
        /// being edited. InitCtrls enables Apply only for zero, Data2Dlg loads data only for
        /// nonzero, and Dlg2Data picks AddAcas for zero and ModifyAcas otherwise.
        /// </summary>
        private uint _nCurKey = 0;
        /// <summary>
        /// Must be set before the form loads, because OnLoadForm calls InitCtrls and Data2Dlg,
        /// which both read it.
        /// </summary>
        public uint CurKey
        {
            set { _nCurKey = value; }
            get { return _nCurKey; }
        }

        /// <summary>
        /// Node kinds stored in each tree node via SetInfo. The values start at 1 and run in a
        /// fixed order: _ST_ values 1 to 15 belong to the left tree and _AC_ values 16 to 30 to the
        /// activated tree. The drag-over handlers split the two trees by comparing against
        /// _ST_THLSET (15) and _AC_LAYERSET_ROOT (16). MakeNodes gets a child kind as its root plus
        /// one, or plus two for the plsf child. Reordering or inserting members breaks both rules.
        /// </summary>
        private enum MTreeACItemType : int
        {
            _ST_LAYERSET_ROOT = 1,
            _ST_LAYERSET,
            _ST_MESHSET_ROOT,
            _ST_MESHSET,
            _ST_FDNI_ROOT,
            _ST_FDNI_PILE,
            _ST_FDNI_PLSF,
            _ST_BNDRSET_ROOT,
            _ST_BNDRSET,
            _ST_LOADSET_ROOT,
            _ST_LOADSET,
            _ST_RSLSET_ROOT,
            _ST_RSLSET,
            _ST_THLSET_ROOT,
            _ST_THLSET,
            _AC_LAYERSET_ROOT,
            _AC_LAYERSET,
            _AC_MESHSET_ROOT,
            _AC_MESHSET,
            _AC_FDNI_ROOT,
            _AC_FDNI_PILE,
            _AC_FDNI_PLSF,
            _AC_BNDRSET_ROOT,
            _AC_BNDRSET,
            _AC_LOADSET_ROOT,
            _AC_LOADSET,
            _AC_RSLSET_ROOT,
            _AC_RSLSET,
            _AC_THLSET_ROOT,
            _AC_THLSET
        }

        /// <summary>
        /// Positions in each tree's LeftImageList. They must match the order in which
        /// InitTreeImagelist adds the icons. ActiveSetNode also passes the literal positions 0, 2,
        /// 3, 4, 5 and 6, which equal _Layer, _Mesh, _Bndr, _Load, _RSLSet and _THLset.
        /// </summary>
        private enum TreeIcon : int
        {
            _Layer = 0,
            _Fndi = 1,
            _Mesh = 2,
            _Bndr = 3,
            _Load = 4,
            _RSLSet = 5,
            _THLset = 6,
            _Pile = 7,
            _Plsf = 8
        }

        /// <summary>
        /// Nodes picked up by the latest ItemDrag from either tree. Every DragOver and DragDrop
        /// handler reads this field instead of e.Data. It starts as an empty array so those
        /// handlers return early before any drag has happened, and it is not cleared after a drop.
        /// </summary>
        private TreeNodeAdv[] _aTreeNode = new TreeNodeAdv[0];

        /// <summary>
        /// The case record. Data2Dlg fills it from the database and Dlg2Data rebuilds it from the
        /// controls. Between the two, its active-key lists are what InitializeTree uses to fill the
        /// activated tree, including on every analysis-type change.
        /// </summary>
        private T_ACAS_CS _acasData = new T_ACAS_CS();
        public T_ACAS_CS AcasData
        {
            get { return _acasData; }
            set { _acasData = value; }
        }

        /// <summary>
        /// Scratch records that GetDataName and ActiveSetNode reuse to read one set at a time. Only
        /// strName is used, and each lookup overwrites the previous contents.
        /// </summary>
        private T_LAYR_CS _layrD = new T_LAYR_CS();
        private T_MESH_CS _meshD = new T_MESH_CS();
        private T_FDNI_CS _fdniD = new T_FDNI_CS();
        private T_BSET_CS _bsetD = new T_BSET_CS();
        private T_LSET_CS _lsetD = new T_LSET_CS();
        private T_SPLC_CS _splcD = new T_SPLC_CS();
        private T_THLC_CS _thlcD = new T_THLC_CS();

        /// <summary>
        /// Base control records. Data2Dlg creates all three before touching the database.
        /// CreateActlData creates only the first two, so Dlg2Data depends on Data2Dlg having run
        /// first for _baseActl3.
        /// </summary>
        private T_ACTL_BASE_CS _baseActl1 = null;
        private T_ACTL_BASE_CS _baseActl2 = null;
        private T_ACTL_BASE_CS _baseActl3 = null;
        /// <summary>
        /// Type-specific control records. CreateActlData, Data2Dlg and btnAnalCtrl_Click create one
        /// only when it is still null. After that it is kept across analysis-type changes, so
        /// values edited in AnalysisControl stay until they are saved. _pllnActlD and _plsfActlD
        /// share one type but are kept apart by whether the type is PLLN2.
        /// </summary>
        private T_ACTL_NONL_CS _nonlActlD = null;
        private T_ACTL_CONS_CS _consActlD = null;
        private T_ACTL_SSGF_CS _sepgSTActlD = null;
        private T_ACTL_TGRF_CS _sepgTRActlD = null;
        private T_ACTL_SSRM_CS _ssrmActlD = null;
        private T_ACTL_SSAM_CS _ssamActlD = null;
        private T_ACTL_SLEM_CS _slemActlD = null;
        private T_ACTL_CSOL_CS _csolActlD = null;
        private T_ACTL_CN1D_CS _cn1dActlD = null;
        private T_ACTL_EIGV_CS _eigvActlD = null;
        private T_ACTL_DNRS_CS _dnrsActlD = null;
        private T_ACTL_EQLN_CS _eqlnActlD = null;
        private T_ACTL_MSMX_CS _msmxActlD = null;
        private T_ACTL_PLPY_CS _plpyActlD = null;
        private T_ACTL_PLPY_CS _pllnActlD = null;
        private T_ACTL_PLPY_CS _plsfActlD = null;
        private T_ACTL_SNEW_CS _snewActlD = null;
        private T_ACTL_SOPT_CS _soptActlD = null;
        private T_ACTL_SSTC_CS _sstcActlD = null;
        /// <summary>
        /// Set in InitCtrls from GetCurProjModule. MIDP hides the load, spectrum and time-history
        /// groups, and FIAN changes the default combo selection. If InitCtrls returns early, this
        /// keeps the enum's default value.
        /// </summary>
        private D_PGM_MODULE_TYPE _curModuleType;
        private uint _subModuleType = 0;
        /// <summary>
        /// True while code sets the combo itself, so cmbAnalCase_SelectedIndexChanged skips the
        /// tree rebuild and the control-default reset.
        /// </summary>
        private bool _IsInitCombo = false;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// ApplyLanguage must follow InitializeComponent because it writes to the controls that
        /// InitializeComponent creates.
        /// </summary>
        public AnalysisCaseDetail()
        {
            InitializeComponent();
            ApplyLanguage();
        }

        /// <summary>
        /// Replaces the designer captions with localized strings from TM._LS. UpdateTreeState later
        /// overwrites btnAllMesh's caption to match the analysis type.
        /// </summary>
        protected override void ApplyLanguage()
        {
            lblName.Text = TM._LS("IDS_NAME");
            lblAnalCase.Text = TM._LS("IDS_CMD_ANAL_METHOD");

            lblAnalCtrl.Text = TM._LS("IDS_CMD_ANALCASEDETAIL_ANAL_CTRL");
            grpAnalModel.Text = TM._LS("IDS_CMD_ANALCASEDETAIL_ANAL_MODEL");
            btnAllBset.Text = TM._LS("IDS_CMD_ANALCASEDETAIL_ALL_BOUNDARY_SET");
            btnAllLset.Text = TM._LS("IDS_CMD_ANALCASEDETAIL_ALL_LOAD_SET");
            btnAllMesh.Text = TM._LS("IDS_CMD_ANALCASEDETAIL_ALL_MESH_SET");
            lblActivated.Text = TM._LS("IDS_CMD_ANALCASEDETAIL_ACTIVATED");
            lblSetTree.Text = TM._LS("IDS_CMD_ANALCASEDETAIL_SET_TREE");


            btnOK.Text = TM._LS("IDS_OK");
            btnClose.Text = TM._LS("IDS_CLOSE");
            btnApply.Text = TM._LS("IDS_APPLY");
            chkSolve.Text = TM._LS("IDS_CMD_ANALCASEDETAIL_SOLVE");

            this.Text = TM._LS("IDS_CMD_ANALCASEDETAIL");
        }

        /// <summary>
        /// Called from OnLoadForm before Data2Dlg. It wires the drag events, loads the icons, reads
        /// the module type and then fills the combo, which relies on that module type.
        /// </summary>
        public override void InitCtrls()
        {
            // Apply is enabled only while a new case is being created, when CurKey is zero.
            btnApply.Enabled = (this.CurKey == 0) ? true : false;

            // A drop onto the left tree removes activated entries, and SetTree_DragOver allows
            // only activated nodes to be dropped there.
            this.trvSetTree.ItemDrag += new ItemDragEventHandler(SetTree_ItemDrag);
            this.trvSetTree.QueryContinueDrag += new QueryContinueDragEventHandler(SetTree_QueryContinueDrag);
            this.trvSetTree.DragOver += new DragEventHandler(SetTree_DragOver);
            this.trvSetTree.DragDrop += new DragEventHandler(SetTree_DragDrop);

            this.trvSetTree.EnsureVisibleSelectedNode = false;

            // A drop onto the activated tree adds sets, and Active_DragOver allows only left-tree
            // nodes to be dropped there.
            this.trvActivated.ItemDrag += new ItemDragEventHandler(Active_ItemDrag);
            this.trvActivated.QueryContinueDrag += new QueryContinueDragEventHandler(Active_QueryContinueDrag);
            this.trvActivated.DragOver += new DragEventHandler(Active_DragOver);
            this.trvActivated.DragDrop += new DragEventHandler(Active_DragDrop);

            this.trvActivated.EnsureVisibleSelectedNode = false;

            // Runs once per load because InitTreeImagelist appends icons. A second call would add
            // a duplicate set after position 8.
            InitTreeImagelist();

            // Form-level handlers so that dropping an activated node on the dialog background also
            // removes it, in the same way as a drop on the left tree.
            this.DragOver += new DragEventHandler(this.Dialog_DragOver);
            this.DragDrop += new DragEventHandler(Dialog_DragDrop);

            // Without a connection the module type and the combo stay unset, and the trees later
            // stay empty.
            DBAdapter adp = DBAdapter.GetDocPoint();
            if (adp.isConnectDB() != true)
                return;

            uint nRsltModuleId = 0;
            uint nRsltSubModuleId = 0;
            if (adp.mainAdapter.GetCurProjModule(ref nRsltModuleId, ref nRsltSubModuleId) == false)
                return;

            // The module id arrives as a number and is cast to the enum. InitializeCaseCmb and the
            // tree builders read the stored value.
            _curModuleType = (D_PGM_MODULE_TYPE)nRsltModuleId;
            _subModuleType = nRsltSubModuleId;

            // Must come after _curModuleType is set, since the FIAN default selection depends on
            // it.
            InitializeCaseCmb();
        }

        /// <summary>
        /// Loads the case into the controls. For a nonzero CurKey it reads the case, selects its
        /// type in the combo, reads the base records and then the type-specific records chosen by
        /// the first base record's control type. It then builds the trees and sets the enabled
        /// states.
        /// </summary>
        public override void Data2Dlg()
        {
            AcasData.Initialize();

            // Created before the connection check so that the base records exist even if the
            // database is down. Dlg2Data and btnAnalCtrl_Click read them without a null check on
            // the first.
            if (_baseActl1 == null)
                _baseActl1 = new T_ACTL_BASE_CS();
            if (_baseActl2 == null)
                _baseActl2 = new T_ACTL_BASE_CS();
            if (_baseActl3 == null)
                _baseActl3 = new T_ACTL_BASE_CS();

            // With no connection the method returns before the name, the trees and the check state
            // are set.
            DBAdapter adp = DBAdapter.GetDocPoint();
            if (adp.isConnectDB() != true)
                return;

            if (CurKey != 0)
            {
                adp.stagAdapter.GetAcas(CurKey, AcasData);

                // Guarding the selection keeps the change handler from rebuilding the trees and
                // resetting control defaults. InitializeTree runs below anyway, once the case's
                // active keys are loaded.
                this._IsInitCombo = true;
                cmbAnalCase.SetCurrentSelByKey((uint)AcasData.nAnalysisType);
                this._IsInitCombo = false;

                // Fills the three base records. The first record's nActlType decides which records
                // CreateActlData allocates and which Get call fills them. Because the base records
                // already exist here, CreateActlData leaves their values alone.
                adp.stagAdapter.GetActlBase(CurKey, _baseActl1, _baseActl2, _baseActl3);
                CreateActlData(_baseActl1.nActlType);

                // Each branch reads the same group of records that the matching AddAcas and
                // ModifyAcas call writes. SSGF and TGRF share one call that fills both the ST and
                // TR records.
                switch ((D_ACTL_TYPE)_baseActl1.nActlType)
                {
                    case D_ACTL_TYPE.NONL:
                        adp.stagAdapter.GetActlNonl(CurKey, _nonlActlD);
                        break;
                    case D_ACTL_TYPE.CONS:
                        adp.stagAdapter.GetActlCons(CurKey, _consActlD);
                        break;
                    case D_ACTL_TYPE.SSGF:
                    case D_ACTL_TYPE.TGRF:
                        adp.stagAdapter.GetActlSepg(CurKey, _sepgSTActlD, _sepgTRActlD);
                        break;
                    case D_ACTL_TYPE.SSRM:
                        adp.stagAdapter.GetActlSsrm(CurKey, _ssrmActlD, _consActlD);
                        break;
                    case D_ACTL_TYPE.SSAM:
                        adp.stagAdapter.GetActlSsam(CurKey, _ssamActlD, _consActlD);
                        break;
                    case D_ACTL_TYPE.SLEM:
                        adp.stagAdapter.GetActlSlem(CurKey, _slemActlD, _soptActlD, _sstcActlD);
                        break;
                    case D_ACTL_TYPE.SNEW:
                        adp.stagAdapter.GetActlSnew(CurKey, _snewActlD);
                        break;
                    case D_ACTL_TYPE.CSOL:
                        adp.stagAdapter.GetActlCsol(CurKey, _csolActlD);
                        break;
                    case D_ACTL_TYPE.CN1D:
                        adp.stagAdapter.GetActlCn1d(CurKey, _cn1dActlD);
                        break;
                    case D_ACTL_TYPE.EIGV:
                        adp.stagAdapter.GetActlEigv(CurKey, _eigvActlD, _dnrsActlD);
                        break;
                    case D_ACTL_TYPE.EQLN:
                        adp.stagAdapter.GetActlEqln(CurKey, _eqlnActlD, _msmxActlD);
                        break;
                    case D_ACTL_TYPE.PLPY:
                        adp.stagAdapter.GetActlPlpy(CurKey, _plpyActlD);
                        break;
                    case D_ACTL_TYPE.PLLN:
                        // PLLN serves two records of the same type. The PLLN2 analysis type uses
                        // _plsfActlD and any other type uses _pllnActlD, matching the choice made
                        // in CreateActlData.
                        if (AcasData.nAnalysisType == (int)D_ANAL_TYPE.PLLN2)
                        {
                            adp.stagAdapter.GetActlPlpy(CurKey, _plsfActlD);
                        }
                        else
                        {
                            adp.stagAdapter.GetActlPlpy(CurKey, _pllnActlD);
                        }
                        break;
                    default:
                        break;
                }
            }

            txtName.Text = AcasData.strName;

            // Has to follow the combo selection and GetAcas, because it reads the selected type
            // and AcasData's active-key lists.
            InitializeTree();

            // These use AcasData.nAnalysisType. For a new case that is whatever Initialize left,
            // so OnLoadForm later calls UpdateTreeState again with the combo's actual key.
            UpdateTreeState((uint)AcasData.nAnalysisType);
            UpdateCheckState((uint)AcasData.nAnalysisType);

            this.chkSolve.Checked = AcasData.bSolveEachLset;

            // The checkbox is enabled only for the LINE type. In that case the analysis-control
            // button is available only while per-load-set solving is off, the same rule as
            // chkSolve_CheckedChanged.
            if (chkSolve.Enabled)
            {
                this.lblAnalCtrl.Enabled = this.btnAnalCtrl.Enabled = !chkSolve.Checked;
            }
        }

        /// <summary>
        /// Writes the dialog back to the database. It returns false when there is no connection,
        /// when the selected type has no control-type mapping (after a message), or when the
        /// adapter call fails or the control type matches no branch. Otherwise it returns the
        /// adapter's result.
        /// </summary>
        public override bool Dlg2Data()
        {
            MTreeNode activeNode;
            DBAdapter adp = DBAdapter.GetDocPoint();

            if (adp.isConnectDB() != true)
                return false;

            // The name, type and active-key lists below are filled from the controls. The Add
            // calls append to the lists.
            AcasData.Initialize();

            AcasData.strName = txtName.Text;
            AcasData.nAnalysisType = (int)cmbAnalCase.GetCurSelKey();

            uint nActlType = 0;
            uint nActlType2 = 0;
            uint nActlType3 = 0;

            // Maps the analysis type to up to three control types. If there is no mapping, nothing
            // is saved.
            if (adp.stagAdapter.Convert2ActlTypeByAcasType(AcasData.nAnalysisType, ref nActlType, ref nActlType2, ref nActlType3) == false)
            {

                // For PSD the message depends on the stage count: one message when there are no
                // stages at all, another when the stages are of the wrong kind.
                if (AcasData.nAnalysisType == (int)D_ANAL_TYPE.PSD)
                {
                    if (adp.stagAdapter.GetStagCount() < 1)
                        MessageBox.Show(TM._LS("IDS_CMD_ANALCASEDETAIL_ERR_STEP_NONE"),
                            DBAdapter.GetProductName());
                    else
                        MessageBox.Show(TM._LS("IDS_CMD_ANALCASEDETAIL_ERR_STEP_TYPE"),
                            DBAdapter.GetProductName());
                }
                else
                    MessageBox.Show(TM._LS("IDS_CMD_ANALCASEDETAIL_ERR_CASE_TYPE"),
                        DBAdapter.GetProductName());

                return false;
            }

            // The checkbox only counts for LINE, the only type UpdateCheckState enables it for.
            // Every other type saves false.
            if (chkSolve.Enabled)
            {
                AcasData.bSolveEachLset = this.chkSolve.Checked ? true : false;
            }
            else
            {
                AcasData.bSolveEachLset = false;
            }

            // PSD saves no sets, which matches UpdateTreeState disabling both trees for PSD.
            if (AcasData.nAnalysisType != (int)D_ANAL_TYPE.PSD)
            {
                // FindNode2 with key 0 finds a group root, since MakeNodes tags each root with its
                // kind and key 0. A group that InitializeTree did not build for this type returns
                // null, so its list stays empty. A mesh-based type, for example, saves no layer
                // keys.
                activeNode = this.trvActivated.FindNode2((uint)MTreeACItemType._AC_LAYERSET_ROOT, 0);
                if (activeNode != null)
                {
                    foreach (MTreeNode iItem in activeNode.Nodes)
                    {
                        AcasData.aActiveLayrK.Add(iItem.NKey);
                    }
                }

                activeNode = this.trvActivated.FindNode2((uint)MTreeACItemType._AC_FDNI_ROOT, 0);
                if (activeNode != null)
                {
                    foreach (MTreeNode iItem in activeNode.Nodes)
                    {
                        AcasData.aActiveFdniK.Add(iItem.NKey);
                    }
                }

                activeNode = this.trvActivated.FindNode2((uint)MTreeACItemType._AC_MESHSET_ROOT, 0);
                if (activeNode != null)
                {
                    foreach (MTreeNode iItem in activeNode.Nodes)
                    {
                        AcasData.aActiveMeshK.Add(iItem.NKey);
                    }
                }

                activeNode = this.trvActivated.FindNode2((uint)MTreeACItemType._AC_BNDRSET_ROOT, 0);
                if (activeNode != null)
                {
                    foreach (MTreeNode iItem in activeNode.Nodes)
                    {
                        AcasData.aActiveBsetK.Add(iItem.NKey);
                    }
                }

                // MIDP leaves out the load, spectrum and time-history groups, as InitializeTree
                // does.
                if (_curModuleType != D_PGM_MODULE_TYPE.MIDP)
                {
                    activeNode = this.trvActivated.FindNode2((uint)MTreeACItemType._AC_LOADSET_ROOT, 0);
                    if (activeNode != null)
                    {
                        foreach (MTreeNode iItem in activeNode.Nodes)
                        {
                            AcasData.aActiveLsetK.Add(iItem.NKey);
                        }
                    }

                    activeNode = this.trvActivated.FindNode2((uint)MTreeACItemType._AC_RSLSET_ROOT, 0);
                    if (activeNode != null)
                    {
                        foreach (MTreeNode iItem in activeNode.Nodes)
                        {
                            AcasData.aActiveSplcK.Add(iItem.NKey);
                        }
                    }

                    activeNode = this.trvActivated.FindNode2((uint)MTreeACItemType._AC_THLSET_ROOT, 0);
                    if (activeNode != null)
                    {
                        foreach (MTreeNode iItem in activeNode.Nodes)
                        {
                            AcasData.aActiveThlcK.Add(iItem.NKey);
                        }
                    }
                }
            }

            // Stays false when the control type matches none of the cases below.
            bool bRslt = false;

            // All three base types are overwritten with the current mapping. CreateActlData then
            // ensures the records for that type exist, so records never opened in AnalysisControl
            // are saved in the state in which they were loaded or constructed.
            _baseActl1.nActlType = nActlType;
            _baseActl2.nActlType = nActlType2;
            _baseActl3.nActlType = nActlType3;
            CreateActlData(_baseActl1.nActlType);

            // The argument groups follow CreateActlData. Types with one record pass one base
            // record, paired types pass two, and SLEM passes three.
            if (CurKey == 0)
            {
                switch ((D_ACTL_TYPE)nActlType)
                {
                    case D_ACTL_TYPE.NONL:
                        bRslt = adp.stagAdapter.AddAcas(this.AcasData, _baseActl1, _nonlActlD);
                        break;
                    case D_ACTL_TYPE.CONS:
                        bRslt = adp.stagAdapter.AddAcas(this.AcasData, _baseActl1, _consActlD);
                        break;
                    case D_ACTL_TYPE.SSGF:
                    case D_ACTL_TYPE.TGRF:
                        bRslt = adp.stagAdapter.AddAcas(this.AcasData, _baseActl1, _baseActl2, _sepgSTActlD, _sepgTRActlD);
                        break;
                    case D_ACTL_TYPE.SSRM:
                        bRslt = adp.stagAdapter.AddAcas(this.AcasData, _baseActl1, _baseActl2, _ssrmActlD, _consActlD);
                        break;
                    case D_ACTL_TYPE.SSAM:
                        bRslt = adp.stagAdapter.AddAcas(this.AcasData, _baseActl1, _baseActl2, _ssamActlD, _consActlD);
                        break;
                    case D_ACTL_TYPE.SLEM:
                        bRslt = adp.stagAdapter.AddAcas(this.AcasData, _baseActl1, _baseActl2, _baseActl3, _slemActlD, _soptActlD, _sstcActlD);
                        break;
                    case D_ACTL_TYPE.SNEW:
                        bRslt = adp.stagAdapter.AddAcas(this.AcasData, _baseActl1, _snewActlD);
                        break;
                    case D_ACTL_TYPE.CSOL:
                        bRslt = adp.stagAdapter.AddAcas(this.AcasData, _baseActl1, _csolActlD);
                        break;
                    case D_ACTL_TYPE.CN1D:
                        bRslt = adp.stagAdapter.AddAcas(this.AcasData, _baseActl1, _cn1dActlD);
                        break;
                    case D_ACTL_TYPE.EIGV:
                        bRslt = adp.stagAdapter.AddAcas(this.AcasData, _baseActl1, _baseActl2, _eigvActlD, _dnrsActlD);
                        break;
                    case D_ACTL_TYPE.EQLN:
                        bRslt = adp.stagAdapter.AddAcas(this.AcasData, _baseActl1, _baseActl2, _eqlnActlD, _msmxActlD);
                        break;
                    case D_ACTL_TYPE.PLPY:
                        bRslt = adp.stagAdapter.AddAcas(this.AcasData, _baseActl1, _plpyActlD);
                        break;
                    case D_ACTL_TYPE.PLLN:
                        if (AcasData.nAnalysisType == (int)D_ANAL_TYPE.PLLN2)
                        {
                            bRslt = adp.stagAdapter.AddAcas(this.AcasData, _baseActl1, _plsfActlD);
                        }
                        else
                        {
                            bRslt = adp.stagAdapter.AddAcas(this.AcasData, _baseActl1, _pllnActlD);
                        }
                        break;
                    default:
                        break;
                }
            }
            else
            {
                switch ((D_ACTL_TYPE)nActlType)
                {
                    case D_ACTL_TYPE.NONL:
                        bRslt = adp.stagAdapter.ModifyAcas(CurKey, this.AcasData, _baseActl1, _nonlActlD);
                        break;
                    case D_ACTL_TYPE.CONS:
                        bRslt = adp.stagAdapter.ModifyAcas(CurKey, this.AcasData, _baseActl1, _consActlD);
                        break;
                    case D_ACTL_TYPE.SSGF:
                    case D_ACTL_TYPE.TGRF:
                        bRslt = adp.stagAdapter.ModifyAcas(CurKey, this.AcasData, _baseActl1, _baseActl2, _sepgSTActlD, _sepgTRActlD);
                        break;
                    case D_ACTL_TYPE.SSRM:
                        bRslt = adp.stagAdapter.ModifyAcas(CurKey, this.AcasData, _baseActl1, _baseActl2, _ssrmActlD, _consActlD);
                        break;
                    case D_ACTL_TYPE.SSAM:
                        bRslt = adp.stagAdapter.ModifyAcas(CurKey, this.AcasData, _baseActl1, _baseActl2, _ssamActlD, _consActlD);
                        break;
                    case D_ACTL_TYPE.SLEM:
                        bRslt = adp.stagAdapter.ModifyAcas(CurKey, this.AcasData, _baseActl1, _baseActl2, _baseActl3, _slemActlD, _soptActlD, _sstcActlD);
                        break;
                    case D_ACTL_TYPE.SNEW:
                        bRslt = adp.stagAdapter.ModifyAcas(CurKey, this.AcasData, _baseActl1, _snewActlD);
                        break;
                    case D_ACTL_TYPE.CSOL:
                        bRslt = adp.stagAdapter.ModifyAcas(CurKey, this.AcasData, _baseActl1, _csolActlD);
                        break;
                    case D_ACTL_TYPE.CN1D:
                        bRslt = adp.stagAdapter.ModifyAcas(CurKey, this.AcasData, _baseActl1, _cn1dActlD);
                        break;
                    case D_ACTL_TYPE.EIGV:
                        bRslt = adp.stagAdapter.ModifyAcas(CurKey, this.AcasData, _baseActl1, _baseActl2, _eigvActlD, _dnrsActlD);
                        break;
                    case D_ACTL_TYPE.EQLN:
                        bRslt = adp.stagAdapter.ModifyAcas(CurKey, this.AcasData, _baseActl1, _baseActl2, _eqlnActlD, _msmxActlD);
                        break;
                    case D_ACTL_TYPE.PLPY:
                        bRslt = adp.stagAdapter.ModifyAcas(CurKey, this.AcasData, _baseActl1, _plpyActlD);
                        break;
                    case D_ACTL_TYPE.PLLN:
                        if (AcasData.nAnalysisType == (int)D_ANAL_TYPE.PLLN2)
                        {
                            bRslt = adp.stagAdapter.ModifyAcas(CurKey, this.AcasData, _baseActl1, _plsfActlD);
                        }
                        else
                        {
                            bRslt = adp.stagAdapter.ModifyAcas(CurKey, this.AcasData, _baseActl1, _pllnActlD);
                        }
                        break;
                    default:
                        break;
                }
            }

            return bRslt;
        }

        #region Combobox Setting

        /// <summary>
        /// Fills the combo with the analysis types the stage adapter lists for the current module.
        /// Each item's key is the type value and its text comes from GetAcasType. The flag keeps
        /// the selection events raised here from reaching the change handler.
        /// </summary>
        private void InitializeCaseCmb()
        {
            _IsInitCombo = true;

            this.cmbAnalCase.ResetItem();

            DBAdapter adp = DBAdapter.GetDocPoint();
            if (adp.isConnectDB() != true)
                return;

            int[] anTypeList;

            adp.stagAdapter.GetAnalTypeListByModule(out anTypeList);

            foreach (int iItem in anTypeList)
            {
                this.cmbAnalCase.AddItem((uint)iItem, CStagAdapter.GetAcasType(iItem));
            }

            // For FIAN the first DYNS entry is preselected, and index 0 is used if no DYNS entry
            // is found. For example, if DYNS is the third type listed, nSelIdx becomes 2. Other
            // modules always start at index 0.
            if (_curModuleType == D_PGM_MODULE_TYPE.FIAN)
            {
                int nSelIdx = 0;

                for (int i = 0; i < anTypeList.Length; i++)
                {
                    if ((int)anTypeList.GetValue(i) == (int)D_ANAL_TYPE.DYNS)
                    {
                        nSelIdx = i;
                        break;
                    }
                }

                this.cmbAnalCase.SelectedIndex = nSelIdx;
            }
            else
            {
                this.cmbAnalCase.SelectedIndex = 0;
            }

            _IsInitCombo = false;
        }

        #endregion Combobox Setting

        #region MTreeView Setting

        /// <summary>
        /// Both trees get the same nine icons in the same order, because node icons are chosen by
        /// their position here, and those positions are the TreeIcon values.
        /// </summary>
        private void InitTreeImagelist()
        {
            if (this.trvSetTree.LeftImageList == null)
            {
                this.trvSetTree.LeftImageList = new ImageList();
            }

            this.trvSetTree.LeftImageList.Images.Add(CymeVio.Properties.Resources.layer_16);
            this.trvSetTree.LeftImageList.Images.Add(CymeVio.Properties.Resources.fdni_16);
            this.trvSetTree.LeftImageList.Images.Add(CymeVio.Properties.Resources.mesh_16);
            this.trvSetTree.LeftImageList.Images.Add(CymeVio.Properties.Resources.Support_16);
            this.trvSetTree.LeftImageList.Images.Add(CymeVio.Properties.Resources.NodalLoad_16);
            this.trvSetTree.LeftImageList.Images.Add(CymeVio.Properties.Resources.RS_16);
            this.trvSetTree.LeftImageList.Images.Add(CymeVio.Properties.Resources.TH_16);
            this.trvSetTree.LeftImageList.Images.Add(CymeVio.Properties.Resources.pile_16);
            this.trvSetTree.LeftImageList.Images.Add(CymeVio.Properties.Resources.plsf_16);

            if (this.trvActivated.LeftImageList == null)
            {
                this.trvActivated.LeftImageList = new ImageList();
            }

            this.trvActivated.LeftImageList.Images.Add(CymeVio.Properties.Resources.layer_16);
            this.trvActivated.LeftImageList.Images.Add(CymeVio.Properties.Resources.fdni_16);
            this.trvActivated.LeftImageList.Images.Add(CymeVio.Properties.Resources.mesh_16);
            this.trvActivated.LeftImageList.Images.Add(CymeVio.Properties.Resources.Support_16);
            this.trvActivated.LeftImageList.Images.Add(CymeVio.Properties.Resources.NodalLoad_16);
            this.trvActivated.LeftImageList.Images.Add(CymeVio.Properties.Resources.RS_16);
            this.trvActivated.LeftImageList.Images.Add(CymeVio.Properties.Resources.TH_16);
            this.trvActivated.LeftImageList.Images.Add(CymeVio.Properties.Resources.pile_16);
            this.trvActivated.LeftImageList.Images.Add(CymeVio.Properties.Resources.plsf_16);
        }

        /// <summary>
        /// Rebuilds both trees for the type selected in the combo. The left tree lists every
        /// matching set from the database, and the activated tree shows the same groups filled from
        /// AcasData's active-key lists. Any drag changes that were not saved are lost on each
        /// rebuild.
        /// </summary>
        private void InitializeTree()
        {
            trvSetTree.DeleteAll();
            trvActivated.DeleteAll();

            // Read before the connection check. With no connection, both trees stay cleared.
            D_ANAL_TYPE eAnalType = (D_ANAL_TYPE)this.cmbAnalCase.GetCurSelKey();

            DBAdapter adp = DBAdapter.GetDocPoint();
            if (adp.isConnectDB() != true)
                return;

            uint[] aKeys;
            MTreeNode setRoot = null;

            int nThlcAnalType;

            // The first group depends on the type. DYNS, ISO and EQLN use layer sets, VAXIAL and
            // VLATERAL use pile foundations, PLLN2 uses plsf foundations, and every other type
            // uses mesh sets.
            switch (eAnalType)
            {
                case D_ANAL_TYPE.DYNS:
                case D_ANAL_TYPE.ISO:
                case D_ANAL_TYPE.EQLN:
                    GetKeyList(MTreeACItemType._ST_LAYERSET_ROOT, 0, out aKeys);
                    MakeNodes(ref trvSetTree, ref setRoot, aKeys, 0,
                        MTreeACItemType._ST_LAYERSET_ROOT, TM._LS("IDS_LAYER_SET"), (int)TreeIcon._Layer);
                    break;
                default:
                    if (
                        eAnalType == D_ANAL_TYPE.VAXIAL ||
                        eAnalType == D_ANAL_TYPE.VLATERAL)
                    {
                        GetKeyList(MTreeACItemType._ST_FDNI_ROOT, 0, out aKeys);
                        MakeNodes(ref trvSetTree, ref setRoot, aKeys, 0,
                            MTreeACItemType._ST_FDNI_ROOT, TM._LS("IDS_FOUNDATION_SET"),
                            (int)TreeIcon._Fndi, (int)TreeIcon._Pile);
                    }
                    else if (eAnalType == D_ANAL_TYPE.PLLN2)
                    {
                        GetKeyList(MTreeACItemType._ST_FDNI_ROOT, 0, out aKeys);
                        MakeNodes(ref trvSetTree, ref setRoot, aKeys, 0,
                            MTreeACItemType._ST_FDNI_ROOT, TM._LS("IDS_FOUNDATION_SET"),
                            (int)TreeIcon._Fndi, (int)TreeIcon._Plsf);
                    }
                    else
                    {
                        GetKeyList(MTreeACItemType._ST_MESHSET_ROOT, 0, out aKeys);
                        MakeNodes(ref trvSetTree, ref setRoot, aKeys, 0,
                            MTreeACItemType._ST_MESHSET_ROOT, TM._LS("IDS_MESH_SET"), (int)TreeIcon._Mesh);
                    }
                    break;
            }

            // The boundary group is added for every type once the database is connected.
            GetKeyList(MTreeACItemType._ST_BNDRSET_ROOT, 0, out aKeys);
            MakeNodes(ref trvSetTree, ref setRoot, aKeys, 0,
                MTreeACItemType._ST_BNDRSET_ROOT, TM._LS("IDS_BOUNDARY_SET"), (int)TreeIcon._Bndr);

            // Outside MIDP, load sets appear unless the type is RSPCT, DYNL or WAVE. RSPCT adds
            // response-spectrum loads instead, and DYNL or WAVE add time-history loads.
            if (_curModuleType != D_PGM_MODULE_TYPE.MIDP)
            {
                if (eAnalType != D_ANAL_TYPE.RSPCT &&
                    eAnalType != D_ANAL_TYPE.DYNL &&
                    eAnalType != D_ANAL_TYPE.WAVE)
                {
                    GetKeyList(MTreeACItemType._ST_LOADSET_ROOT, 0, out aKeys);
                    MakeNodes(ref trvSetTree, ref setRoot, aKeys, 0,
                        MTreeACItemType._ST_LOADSET_ROOT, TM._LS("IDS_LOAD_SET"), (int)TreeIcon._Load);
                }

                if (eAnalType == D_ANAL_TYPE.RSPCT)
                {
                    GetKeyList(MTreeACItemType._ST_RSLSET_ROOT, 0, out aKeys);
                    MakeNodes(ref trvSetTree, ref setRoot, aKeys, 0,
                        MTreeACItemType._ST_RSLSET_ROOT, TM._LS("IDS_RESPONSE_SPECTRUM_LOAD"), (int)TreeIcon._RSLSet);
                }
                else if (eAnalType == D_ANAL_TYPE.DYNL || eAnalType == D_ANAL_TYPE.WAVE)
                {
                    // Chooses the time-history filter: DYNL lists DYNL load cases and WAVE lists
                    // WAVE load cases. GetKeyList passes it on to the adapter.
                    nThlcAnalType = (int)D_ANLD_LC_TYPE.DYNL;
                    if (eAnalType != D_ANAL_TYPE.DYNL)
                        nThlcAnalType = (int)D_ANLD_LC_TYPE.WAVE;
                    GetKeyList(MTreeACItemType._ST_THLSET_ROOT, nThlcAnalType, out aKeys);
                    MakeNodes(ref trvSetTree, ref setRoot, aKeys, nThlcAnalType,
                        MTreeACItemType._ST_THLSET_ROOT, TM._LS("IDS_TIME_HISTORY_LOAD"), (int)TreeIcon._THLset);
                }
            }


            // Mirrors the group choice above. The children come from the saved active keys, and
            // GetDataName drops any key whose record cannot be read or whose foundation type does
            // not fit the selected analysis type.
            MTreeNode actRoot = null;
            switch (eAnalType)
            {
                case D_ANAL_TYPE.DYNS:
                case D_ANAL_TYPE.ISO:
                case D_ANAL_TYPE.EQLN:
                    MakeNodes(ref trvActivated, ref actRoot, AcasData.aActiveLayrK.ToArray(), 0,
                        MTreeACItemType._AC_LAYERSET_ROOT, TM._LS("IDS_LAYER_SET"), (int)TreeIcon._Layer);
                    break;
                default:
                    if (eAnalType == D_ANAL_TYPE.VAXIAL ||
                        eAnalType == D_ANAL_TYPE.VLATERAL)
                    {
                        MakeNodes(ref trvActivated, ref actRoot, AcasData.aActiveFdniK.ToArray(), 0,
                            MTreeACItemType._AC_FDNI_ROOT, TM._LS("IDS_FOUNDATION_SET"),
                            (int)TreeIcon._Fndi, (int)TreeIcon._Pile);
                    }
                    else if (eAnalType == D_ANAL_TYPE.PLLN2)
                    {
                        MakeNodes(ref trvActivated, ref actRoot, AcasData.aActiveFdniK.ToArray(), 0,
                            MTreeACItemType._AC_FDNI_ROOT, TM._LS("IDS_FOUNDATION_SET"),
                            (int)TreeIcon._Fndi, (int)TreeIcon._Plsf);
                    }
                    else
                    {
                        MakeNodes(ref trvActivated, ref actRoot, AcasData.aActiveMeshK.ToArray(), 0,
                            MTreeACItemType._AC_MESHSET_ROOT, TM._LS("IDS_MESH_SET"), (int)TreeIcon._Mesh);
                    }
                    break;
            }

            MakeNodes(ref trvActivated, ref actRoot, AcasData.aActiveBsetK.ToArray(), 0,
                MTreeACItemType._AC_BNDRSET_ROOT, TM._LS("IDS_BOUNDARY_SET"), (int)TreeIcon._Bndr);

            if (_curModuleType != D_PGM_MODULE_TYPE.MIDP)
            {
                if (eAnalType != D_ANAL_TYPE.RSPCT &&
                    eAnalType != D_ANAL_TYPE.DYNL &&
                    eAnalType != D_ANAL_TYPE.WAVE)
                {
                    MakeNodes(ref trvActivated, ref actRoot, AcasData.aActiveLsetK.ToArray(), 0,
                        MTreeACItemType._AC_LOADSET_ROOT, TM._LS("IDS_LOAD_SET"), (int)TreeIcon._Load);
                }

                if (eAnalType == D_ANAL_TYPE.RSPCT)
                {
                    MakeNodes(ref trvActivated, ref actRoot, AcasData.aActiveSplcK.ToArray(), 0,
                        MTreeACItemType._AC_RSLSET_ROOT, TM._LS("IDS_RESPONSE_SPECTRUM_LOAD"), (int)TreeIcon._RSLSet);
                }
                else if (eAnalType == D_ANAL_TYPE.DYNL || eAnalType == D_ANAL_TYPE.WAVE)
                {
                    MakeNodes(ref trvActivated, ref actRoot, AcasData.aActiveThlcK.ToArray(), 0,
                        MTreeACItemType._AC_THLSET_ROOT, TM._LS("IDS_TIME_HISTORY_LOAD"), (int)TreeIcon._THLset);
                }
            }
        }

        /// <summary>
        /// Uses the same icon for the root and its children.
        /// </summary>
        private void MakeNodes(ref MTreeView thisTree, ref MTreeNode RootNode,
            uint[] aKeys, int nThlcAnalType, MTreeACItemType nRootType, string strRootName, int nIconIdx)
        {
            MakeNodes(ref thisTree, ref RootNode, aKeys, nThlcAnalType, nRootType, strRootName, nIconIdx, nIconIdx);
        }

        /// <summary>
        /// Adds a group root tagged with nRootType and key 0, then one child for each key that
        /// GetDataName can name. A root is added even when it has no children, so later drops and
        /// FindNode2 lookups can still find it. With no connection nothing is added at all.
        /// </summary>
        private void MakeNodes(ref MTreeView thisTree, ref MTreeNode RootNode,
            uint[] aKeys, int nThlcAnalType, MTreeACItemType nRootType, string strRootName, int nIconIdx, int nChildIdx)
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (adapter.isConnectDB() != true)
                return;

            MTreeNode item = null;
            RootNode = thisTree.GetDefaultNode(strRootName, true, false, nIconIdx);
            RootNode.SetInfo((uint)nRootType, 0);

            // The child kind is the root kind plus one. Under PLLN2, foundation roots use plus
            // two: _ST_FDNI_ROOT (5) gives _ST_FDNI_PLSF (7) instead of _ST_FDNI_PILE (6), and
            // _AC_FDNI_ROOT (20) gives 22 instead of 21.
            uint nRtnChildType = (uint)nRootType + 1;
            if (nRootType == MTreeACItemType._ST_FDNI_ROOT || nRootType == MTreeACItemType._AC_FDNI_ROOT)
            {
                if (this.cmbAnalCase.GetCurSelKey() == (uint)D_ANAL_TYPE.PLLN2)
                    nRtnChildType++;
            }
            string strItemName;

            foreach (uint iKey in aKeys)
            {
                strItemName = "";

                if (GetDataName(nRootType, iKey, ref strItemName) == true)
                {
                    item = thisTree.GetDefaultNode(strItemName, false, false, nChildIdx);
                    item.SetInfo(nRtnChildType, iKey);
                    RootNode.Nodes.Add(item);
                }
            }

            thisTree.Nodes.Add(RootNode);
        }

        /// <summary>
        /// Looks up one set by key through the adapter that matches the node kind, and for either
        /// tree and for root or child kinds alike, copies its name. It returns false when there is
        /// no connection, when the lookup fails, when the kind is unknown, or when the foundation
        /// filter below rejects the record.
        /// </summary>
        private bool GetDataName(MTreeACItemType dataType, uint nKey, ref string strDataName)
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();

            if (adapter.isConnectDB() != true)
                return false;

            switch (dataType)
            {
                case MTreeACItemType._ST_LAYERSET_ROOT:
                case MTreeACItemType._ST_LAYERSET:
                case MTreeACItemType._AC_LAYERSET_ROOT:
                case MTreeACItemType._AC_LAYERSET:
                    {
                        if (adapter.geomAdapter.GetLayr(nKey, _layrD) == false)
                            return false;

                        strDataName = _layrD.strName;
                    }
                    break;
                case MTreeACItemType._ST_MESHSET_ROOT:
                case MTreeACItemType._ST_MESHSET:
                case MTreeACItemType._AC_MESHSET_ROOT:
                case MTreeACItemType._AC_MESHSET:
                    {
                        if (adapter.meshAdapter.GetMesh(nKey, _meshD) == false)
                            return false;

                        strDataName = _meshD.strName;
                    }
                    break;

                case MTreeACItemType._ST_FDNI_ROOT:
                case MTreeACItemType._ST_FDNI_PILE:
                case MTreeACItemType._ST_FDNI_PLSF:
                case MTreeACItemType._AC_FDNI_ROOT:
                case MTreeACItemType._AC_FDNI_PILE:
                case MTreeACItemType._AC_FDNI_PLSF:
                    {
                        if (adapter.fdnAdapter.GetFdni(nKey, _fdniD) == false)
                            return false;

                        D_ANAL_TYPE eAnalType = (D_ANAL_TYPE)this.cmbAnalCase.GetCurSelKey();

                        // PLLN2 accepts only PLSF foundations and every other type rejects them,
                        // so a saved foundation key that does not match the current type
                        // disappears from the tree.
                        if (eAnalType == D_ANAL_TYPE.PLLN2 && _fdniD.nType != (uint)FDNI_TYPE.PLSF)
                            return false;
                        if (eAnalType != D_ANAL_TYPE.PLLN2 && _fdniD.nType == (uint)FDNI_TYPE.PLSF)
                            return false;

                        strDataName = _fdniD.strName;
                    }
                    break;
                case MTreeACItemType._ST_BNDRSET_ROOT:
                case MTreeACItemType._ST_BNDRSET:
                case MTreeACItemType._AC_BNDRSET_ROOT:
                case MTreeACItemType._AC_BNDRSET:
                    {
                        if (adapter.bndrAdapter.GetBset(nKey, _bsetD) == false)
                            return false;

                        strDataName = _bsetD.strName;
                    }
                    break;
                case MTreeACItemType._ST_LOADSET_ROOT:
                case MTreeACItemType._ST_LOADSET:
                case MTreeACItemType._AC_LOADSET_ROOT:
                case MTreeACItemType._AC_LOADSET:
                    {
                        if (adapter.loadAdapter.GetLset(nKey, _lsetD) == false)
                            return false;

                        strDataName = _lsetD.strName;
                    }
                    break;
                case MTreeACItemType._ST_RSLSET_ROOT:
                case MTreeACItemType._ST_RSLSET:
                case MTreeACItemType._AC_RSLSET_ROOT:
                case MTreeACItemType._AC_RSLSET:
                    {
                        if (adapter.dynaAdapter.GetSplc(nKey, _splcD) == false)
                            return false;

                        strDataName = _splcD.strName;
                    }
                    break;
                case MTreeACItemType._ST_THLSET_ROOT:
                case MTreeACItemType._ST_THLSET:
                case MTreeACItemType._AC_THLSET_ROOT:
                case MTreeACItemType._AC_THLSET:
                    {
                        if (adapter.dynaAdapter.GetThlc(nKey, _thlcD) == false)
                            return false;

                        strDataName = _thlcD.strName;
                    }
                    break;
                default:
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the number of keys and fills aKeys with every database key of the group's kind.
        /// With no connection, or for an unknown kind, it returns an empty array and 0.
        /// </summary>
        private int GetKeyList(MTreeACItemType dataType, int nThlcAnalType, out uint[] aKeys)
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (adapter.isConnectDB() != true)
            {
                aKeys = new uint[0];
                return aKeys.Count();
            }

            D_ANAL_TYPE eAnalType;

            switch (dataType)
            {
                case MTreeACItemType._ST_LAYERSET_ROOT:
                case MTreeACItemType._ST_LAYERSET:
                case MTreeACItemType._AC_LAYERSET_ROOT:
                case MTreeACItemType._AC_LAYERSET:
                    return adapter.geomAdapter.GetLayrKeyList(out aKeys);
                case MTreeACItemType._ST_MESHSET_ROOT:
                case MTreeACItemType._ST_MESHSET:
                case MTreeACItemType._AC_MESHSET_ROOT:
                case MTreeACItemType._AC_MESHSET:
                    return adapter.meshAdapter.GetMeshKeyList(out aKeys);
                case MTreeACItemType._ST_FDNI_ROOT:
                case MTreeACItemType._ST_FDNI_PILE:
                case MTreeACItemType._ST_FDNI_PLSF:
                case MTreeACItemType._AC_FDNI_ROOT:
                case MTreeACItemType._AC_FDNI_PILE:
                case MTreeACItemType._AC_FDNI_PLSF:
                    // The foundation list depends on the combo: PLSF foundations for PLLN2 and
                    // pile foundations for any other type.
                    eAnalType = (D_ANAL_TYPE)this.cmbAnalCase.GetCurSelKey();
                    if (eAnalType == D_ANAL_TYPE.PLLN2)
                        return adapter.fdnAdapter.GetFdniKeyListByFdniType((int)FDNI_TYPE.PLSF, out aKeys);
                    else
                        return adapter.fdnAdapter.GetFdniKeyListOnlyPile(out aKeys);
                case MTreeACItemType._ST_BNDRSET_ROOT:
                case MTreeACItemType._ST_BNDRSET:
                case MTreeACItemType._AC_BNDRSET_ROOT:
                case MTreeACItemType._AC_BNDRSET:
                    return adapter.bndrAdapter.GetBsetKeyList(out aKeys);
                case MTreeACItemType._ST_LOADSET_ROOT:
                case MTreeACItemType._ST_LOADSET:
                case MTreeACItemType._AC_LOADSET_ROOT:
                case MTreeACItemType._AC_LOADSET:
                    return adapter.loadAdapter.GetLsetKeyList(out aKeys);
                case MTreeACItemType._ST_RSLSET_ROOT:
                case MTreeACItemType._ST_RSLSET:
                case MTreeACItemType._AC_RSLSET_ROOT:
                case MTreeACItemType._AC_RSLSET:
                    return adapter.dynaAdapter.GetSplcKeyList(out aKeys);
                case MTreeACItemType._ST_THLSET_ROOT:
                case MTreeACItemType._ST_THLSET:
                case MTreeACItemType._AC_THLSET_ROOT:
                case MTreeACItemType._AC_THLSET:
                    // Only time-history load cases of nThlcAnalType are listed. InitializeTree
                    // passes DYNL or WAVE here.
                    return adapter.dynaAdapter.GetThlcKeyListByAnalType(nThlcAnalType, out aKeys);
                default:
                    aKeys = new uint[0];
                    return aKeys.Count();
            }
        }

        /// <summary>
        /// Ensures that the first two base records and the type-specific records for nActlType
        /// exist. A newly created base record gets the defaults for nActlType, while an existing
        /// one is left untouched. _baseActl3 is not created here. The method returns true in every
        /// case.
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

            switch ((D_ACTL_TYPE)nActlType)
            {
                case D_ACTL_TYPE.NONL:
                    if (_nonlActlD == null) _nonlActlD = new T_ACTL_NONL_CS();
                    break;
                case D_ACTL_TYPE.CONS:
                    if (_consActlD == null) _consActlD = new T_ACTL_CONS_CS();
                    break;
                case D_ACTL_TYPE.SSGF:
                case D_ACTL_TYPE.TGRF:
                    if (_sepgSTActlD == null) _sepgSTActlD = new T_ACTL_SSGF_CS();
                    if (_sepgTRActlD == null) _sepgTRActlD = new T_ACTL_TGRF_CS();
                    break;
                case D_ACTL_TYPE.SSRM:
                    if (_ssrmActlD == null) _ssrmActlD = new T_ACTL_SSRM_CS();
                    if (_consActlD == null) _consActlD = new T_ACTL_CONS_CS();
                    break;
                case D_ACTL_TYPE.SSAM:
                    if (_ssamActlD == null) _ssamActlD = new T_ACTL_SSAM_CS();
                    if (_consActlD == null) _consActlD = new T_ACTL_CONS_CS();
                    break;
                case D_ACTL_TYPE.SLEM:
                    if (_slemActlD == null) _slemActlD = new T_ACTL_SLEM_CS();
                    if (_soptActlD == null) _soptActlD = new T_ACTL_SOPT_CS();
                    if (_sstcActlD == null) _sstcActlD = new T_ACTL_SSTC_CS();
                    break;
                case D_ACTL_TYPE.SNEW:
                    if (_snewActlD == null) _snewActlD = new T_ACTL_SNEW_CS();
                    break;
                case D_ACTL_TYPE.CSOL:
                    if (_csolActlD == null) _csolActlD = new T_ACTL_CSOL_CS();
                    break;
                case D_ACTL_TYPE.CN1D:
                    if (_cn1dActlD == null) _cn1dActlD = new T_ACTL_CN1D_CS();
                    break;
                case D_ACTL_TYPE.EIGV:
                    if (_eigvActlD == null) _eigvActlD = new T_ACTL_EIGV_CS();
                    if (_dnrsActlD == null) _dnrsActlD = new T_ACTL_DNRS_CS();
                    break;
                case D_ACTL_TYPE.EQLN:
                    if (_eqlnActlD == null) _eqlnActlD = new T_ACTL_EQLN_CS();
                    if (_msmxActlD == null) _msmxActlD = new T_ACTL_MSMX_CS();
                    break;
                case D_ACTL_TYPE.PLPY:
                    if (_plpyActlD == null) _plpyActlD = new T_ACTL_PLPY_CS();
                    break;
                case D_ACTL_TYPE.PLLN:
                    // The PLLN choice reads the combo, so the combo must already hold the case's
                    // type. Data2Dlg sets it before calling this method, and Dlg2Data reads its
                    // type from the combo.
                    D_ANAL_TYPE eAnalType = (D_ANAL_TYPE)this.cmbAnalCase.GetCurSelKey();
                    if (eAnalType == D_ANAL_TYPE.PLLN2)
                    {
                        if (_plsfActlD == null) _plsfActlD = new T_ACTL_PLPY_CS();
                    }
                    else
                    {
                        if (_pllnActlD == null) _pllnActlD = new T_ACTL_PLPY_CS();
                    }
                    break;
                default:
                    break;
            }

            return true;
        }
        #endregion MTreeView Setting

        /// <summary>
        /// For PSD, the whole model group, both trees and the add-all buttons are disabled. The
        /// load-set button is also disabled for MIDP. The mesh button's caption and state then
        /// follow the type: layer sets for DYNS, ISO and EQLN, a disabled foundation button for
        /// VAXIAL, VLATERAL and PLLN2, and mesh sets otherwise.
        /// </summary>
        private void UpdateTreeState(uint nAnalysisType)
        {
            this.grpAnalModel.Enabled = this.lblSetTree.Enabled = this.lblActivated.Enabled =
            this.trvSetTree.Enabled = this.trvActivated.Enabled = this.btnAllMesh.Enabled = 
            this.btnAllBset.Enabled =
                (nAnalysisType != (uint)D_ANAL_TYPE.PSD) ? true : false;

            this.btnAllLset.Enabled = (_curModuleType != D_PGM_MODULE_TYPE.MIDP &&
                    nAnalysisType != (uint)D_ANAL_TYPE.PSD) ? true : false;

            // For LINE the module is read again. Only BELO changes the mesh button, making it a
            // disabled foundation button. For other modules under LINE, the caption it already had
            // is kept.
            if (nAnalysisType == (uint)D_ANAL_TYPE.LINE)
            {
                DBAdapter adapter = DBAdapter.GetDocPoint();
                uint nModuleType = 0, nSubModuleType = 0;
                adapter.mainAdapter.GetCurProjModule(ref nModuleType, ref nSubModuleType);

                if (nModuleType == (uint)D_PGM_MODULE_TYPE.BELO)
                {
                    this.btnAllMesh.Text = TM._LS("IDS_CMD_ANALCASEDETAIL_ALL_FOUNDATION");
                    this.btnAllMesh.Enabled = false;
                }
            }
            else
            {
                switch ((D_ANAL_TYPE)nAnalysisType)
                {
                    case D_ANAL_TYPE.DYNS:
                    case D_ANAL_TYPE.ISO:
                    case D_ANAL_TYPE.EQLN:
                        this.btnAllMesh.Text = TM._LS("IDS_CMD_ANALCASEDETAIL_ALL_LAYER_SET");
                        this.btnAllMesh.Enabled = true;
                        break;
                    case D_ANAL_TYPE.VAXIAL:
                    case D_ANAL_TYPE.VLATERAL:
                    case D_ANAL_TYPE.PLLN2:
                        this.btnAllMesh.Text = TM._LS("IDS_CMD_ANALCASEDETAIL_ALL_FOUNDATION");
                        this.btnAllMesh.Enabled = false;
                        break;
                    default:
                        this.btnAllMesh.Text = TM._LS("IDS_CMD_ANALCASEDETAIL_ALL_MESH_SET");
                        this.btnAllMesh.Enabled = true;
                        break;
                }
            }
        }

        /// <summary>
        /// LINE enables the per-load-set checkbox and the analysis-control button. Every other type
        /// unchecks and disables the checkbox and keeps the control button enabled, except PLLN2,
        /// which disables it.
        /// </summary>
        private void UpdateCheckState(uint nAnalysisType)
        {
            if (nAnalysisType == (uint)D_ANAL_TYPE.LINE)
            {
                this.chkSolve.Enabled = true;
                this.lblAnalCtrl.Enabled = this.btnAnalCtrl.Enabled = true;
            }
            else
            {
                this.chkSolve.Checked = this.chkSolve.Enabled = false;
                this.lblAnalCtrl.Enabled = this.btnAnalCtrl.Enabled =
                    (nAnalysisType == (uint)D_ANAL_TYPE.PLLN2) ? false : true;
            }
        }

        /// <summary>
        /// Only HADA projects are checked. The element sizes GetBeunElemSizeFromBset reports for
        /// each active boundary set are added up, and any total above zero is refused unless the
        /// type is WAVE. For example, sizes 0 and 3 total 3, which shows the message and returns
        /// false. A failed module query also returns false.
        /// </summary>
        private bool ConfirmationBsetByModule()
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();
            uint nModuleType = 0, nSubModuleType = 0;
            if (adapter.mainAdapter.GetCurProjModule(ref nModuleType, ref nSubModuleType) == false)
                return false;

            switch ((D_PGM_MODULE_TYPE)nModuleType)
            {
                case D_PGM_MODULE_TYPE.HADA:
                    {
                        int nElemSize = 0;
                        uint nAnalType = this.cmbAnalCase.GetCurSelKey();

                        MTreeNode activeNodeBset = this.trvActivated.FindNode2((uint)MTreeACItemType._AC_BNDRSET_ROOT, 0);

                        if (activeNodeBset != null)
                        {
                            foreach (MTreeNode iItem in activeNodeBset.Nodes)
                            {
                                nElemSize += adapter.bndrAdapter.GetBeunElemSizeFromBset(iItem.NKey);
                            }

                            // The message is formatted with the combo's display text. OK and Apply
                            // stop on false, while OnLoadForm, ActiveSetNode and Active_DragDrop
                            // call this only for the warning and ignore the result.
                            if (nAnalType != (uint)D_ANAL_TYPE.WAVE && nElemSize > 0)
                            {
                                string strMsg = string.Format(TM._LS("IDS_CMD_ANAL_BEUN_ERROR"),
                                    this.cmbAnalCase.GetCurSelStr());
                                MessageBox.Show(strMsg, DBAdapter.GetProductName());

                                return false;
                            }
                        }
                    }
                    break;
                default:
                    break;
            }

            return true;
        }

        #region DragDrop

        /// <summary>
        /// Copies a dragged node into the activated group rooted at pType, with a new kind and icon
        /// but the same text and key. Nothing happens if that group is not shown for the current
        /// type or already holds the key, so dropping the same set twice keeps one entry.
        /// </summary>
        private void AddNode(MTreeNode AddNode, MTreeView tree, MTreeACItemType pType, MTreeACItemType AddType, TreeIcon AddIconType)
        {
            MTreeNode parentNode = null;
            MTreeNode childNode = null;
            int nCnt, i, nIcon;

            parentNode = tree.FindNode2((uint)pType, 0);
            if (parentNode == null)
                return;

            nCnt = parentNode.Nodes.Count;
            for (i = 0; i < nCnt; i++)
            {
                if (((MTreeNode)parentNode.Nodes[i]).NKey == AddNode.NKey)
                    return;
            }

            nIcon = (int)AddIconType;
            childNode = tree.GetDefaultNode(AddNode.Text, false, false, nIcon);
            childNode.SetInfo((uint)AddType, AddNode.NKey);
            parentNode.Nodes.Add(childNode);
        }

        /// <summary>
        /// Replaces an activated group with every matching record in the database. nSetType 0 is
        /// the main model group (layer, foundation or mesh, by analysis type), 1 is boundary sets,
        /// and 2 is load sets plus spectrum or time-history loads. Records that cannot be read are
        /// skipped.
        /// </summary>
        private void ActiveSetNode(int nSetType)
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (adapter.isConnectDB() != true)
                return;

            D_ANAL_TYPE eAnalType = (D_ANAL_TYPE)this.cmbAnalCase.GetCurSelKey();

            uint[] aKeys;
            int nCnt;
            MTreeNode activeNode;
            MTreeNode childNode;

            switch (nSetType)
            {
                case 0:
                    switch (eAnalType)
                    {
                        case D_ANAL_TYPE.DYNS:
                        case D_ANAL_TYPE.ISO:
                        case D_ANAL_TYPE.EQLN:
                            nCnt = adapter.geomAdapter.GetLayrKeyList(out aKeys);

                            // For groups 0 and 1, an empty database list returns before the group
                            // is cleared, so the current entries stay.
                            if (nCnt < 1)
                                return;

                            activeNode = this.trvActivated.FindNode2((uint)MTreeACItemType._AC_LAYERSET_ROOT, 0);
                            if (activeNode == null)
                                return;
                           
                            activeNode.Nodes.Clear();
                            foreach (uint iKey in aKeys)
                            {
                                if (adapter.geomAdapter.GetLayr(iKey, _layrD) == false)
                                    continue;

                                childNode = this.trvActivated.GetDefaultNode(_layrD.strName, false, false, 0);
                                childNode.SetInfo((uint)MTreeACItemType._AC_LAYERSET, iKey);
                                activeNode.Nodes.Add(childNode);
                            }
                            break;
                        case D_ANAL_TYPE.VAXIAL:
                        case D_ANAL_TYPE.VLATERAL:
                        case D_ANAL_TYPE.PLLN2:
                            uint nActType = 0;

                            // The foundation list and the child kind follow PLLN2 as in
                            // GetKeyList, and the icon is picked from the child kind.
                            if (eAnalType == D_ANAL_TYPE.PLLN2)
                            {
                                nCnt = adapter.fdnAdapter.GetFdniKeyListByFdniType((int)FDNI_TYPE.PLSF, out aKeys);

                                if (nCnt < 1)
                                    return;

                                nActType = (uint)MTreeACItemType._AC_FDNI_PLSF;
                            }
                            else
                            {
                                nCnt = adapter.fdnAdapter.GetFdniKeyListOnlyPile(out aKeys);

                                if (nCnt < 1)
                                    return;

                                nActType = (uint)MTreeACItemType._AC_FDNI_PILE;
                            }

                            activeNode = this.trvActivated.FindNode2((uint)MTreeACItemType._AC_FDNI_ROOT, 0);
                            if (activeNode == null)
                                return;

                            activeNode.Nodes.Clear();
                            foreach (uint iKey in aKeys)
                            {
                                if (adapter.fdnAdapter.GetFdni(iKey, _fdniD) == false)
                                    continue;

                                childNode = this.trvActivated.GetDefaultNode(_fdniD.strName, false, false,
                                    (nActType == (uint)MTreeACItemType._AC_FDNI_PLSF) ? (int)TreeIcon._Plsf : (int)TreeIcon._Pile);
                                childNode.SetInfo(nActType, iKey);
                                activeNode.Nodes.Add(childNode);
                            }
                            break;
                        default:
                            nCnt = adapter.meshAdapter.GetMeshKeyList(out aKeys);

                            if (nCnt < 1)
                                return;

                            activeNode = this.trvActivated.FindNode2((uint)MTreeACItemType._AC_MESHSET_ROOT, 0);
                            if (activeNode == null)
                                return;

                            activeNode.Nodes.Clear();
                            foreach (uint iKey in aKeys)
                            {
                                if (adapter.meshAdapter.GetMesh(iKey, _meshD) == false)
                                    continue;

                                childNode = this.trvActivated.GetDefaultNode(_meshD.strName, false, false, 2);
                                childNode.SetInfo((uint)MTreeACItemType._AC_MESHSET, iKey);
                                activeNode.Nodes.Add(childNode);
                            }
                            break;
                    }
                    break;
                case 1:
                    nCnt = adapter.bndrAdapter.GetBsetKeyList(out aKeys);

                    if (nCnt < 1)
                        return;

                    activeNode = this.trvActivated.FindNode2((uint)MTreeACItemType._AC_BNDRSET_ROOT, 0);
                    if (activeNode == null)
                        return;

                    activeNode.Nodes.Clear();
                    foreach (uint iKey in aKeys)
                    {
                        if (adapter.bndrAdapter.GetBset(iKey, _bsetD) == false)
                            continue;

                        childNode = this.trvActivated.GetDefaultNode(_bsetD.strName, false, false, 3);
                        childNode.SetInfo((uint)MTreeACItemType._AC_BNDRSET, iKey);
                        activeNode.Nodes.Add(childNode);
                    }
                    // Shown only as a warning after all boundary sets are added. The sets stay in
                    // the tree even if the check fails.
                    ConfirmationBsetByModule();
                    break;
                case 2:
                    MTreeNode loadRootNode = null;
                    MTreeNode splcRootNode = null;
                    MTreeNode thlcRootNode = null;

                    // Group 2 clears each root it finds before refilling it, so an empty database
                    // list leaves that group empty. The load root exists only for types other than
                    // RSPCT, DYNL and WAVE, so for those types this part does nothing.
                    if (_curModuleType != D_PGM_MODULE_TYPE.MIDP)
                    {
                        loadRootNode = this.trvActivated.FindNode2((uint)MTreeACItemType._AC_LOADSET_ROOT, 0);

                        if (loadRootNode != null)
                        {
                            loadRootNode.Nodes.Clear();

                            if (adapter.loadAdapter.GetLsetKeyList(out aKeys) > 0)
                            {
                                foreach (uint iKey in aKeys)
                                {
                                    if (adapter.loadAdapter.GetLset(iKey, _lsetD) == false)
                                        continue;

                                    childNode = this.trvActivated.GetDefaultNode(_lsetD.strName, false, false, 4);
                                    childNode.SetInfo((uint)MTreeACItemType._AC_LOADSET, iKey);
                                    loadRootNode.Nodes.Add(childNode);
                                }
                            }
                        }
                    }

                    if (_curModuleType != D_PGM_MODULE_TYPE.MIDP && eAnalType == D_ANAL_TYPE.RSPCT)
                    {
                        splcRootNode = this.trvActivated.FindNode2((uint)MTreeACItemType._AC_RSLSET_ROOT, 0);

                        if (splcRootNode != null)
                        {
                            splcRootNode.Nodes.Clear();

                            if (adapter.dynaAdapter.GetSplcKeyList(out aKeys) > 0)
                            {
                                foreach (uint iKey in aKeys)
                                {
                                    if (adapter.dynaAdapter.GetSplc(iKey, _splcD) == false)
                                        continue;

                                    childNode = this.trvActivated.GetDefaultNode(_splcD.strName, false, false, 5);
                                    childNode.SetInfo((uint)MTreeACItemType._AC_RSLSET, iKey);
                                    splcRootNode.Nodes.Add(childNode);
                                }
                            }
                        }
                    }
                    else if (_curModuleType != D_PGM_MODULE_TYPE.MIDP &&
                            (eAnalType == D_ANAL_TYPE.DYNL || eAnalType == D_ANAL_TYPE.WAVE))
                    {
                        thlcRootNode = this.trvActivated.FindNode2((uint)MTreeACItemType._AC_THLSET_ROOT, 0);
                        if (thlcRootNode != null)
                        {
                            thlcRootNode.Nodes.Clear();
                            int nThlcCnt = 0;

                            // Uses the same DYNL or WAVE filter that InitializeTree used for the
                            // left tree.
                            if (eAnalType == D_ANAL_TYPE.DYNL)
                                nThlcCnt = adapter.dynaAdapter.GetThlcKeyListByAnalType(((int)D_ANLD_LC_TYPE.DYNL), out aKeys);
                            else
                                nThlcCnt = adapter.dynaAdapter.GetThlcKeyListByAnalType(((int)D_ANLD_LC_TYPE.WAVE), out aKeys);

                            if (nThlcCnt > 0 )
                            {
                                foreach (uint iKey in aKeys)
                                {
                                    if (adapter.dynaAdapter.GetThlc(iKey, _thlcD) == false)
                                        continue;

                                    childNode = this.trvActivated.GetDefaultNode(_thlcD.strName, false, false, 6);
                                    childNode.SetInfo((uint)MTreeACItemType._AC_THLSET, iKey);
                                    thlcRootNode.Nodes.Add(childNode);
                                }
                            }
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Clears the children but keeps the root, so later drops can still find it.
        /// </summary>
        private void RemoveSetNode(MTreeView tree, MTreeACItemType pType)
        {
            MTreeNode rootNode = null;
            rootNode = tree.FindNode2((uint)pType, 0);
            if (rootNode == null)
                return;
            rootNode.Nodes.Clear();
        }

        /// <summary>
        /// Removes the first child with the matching key. It returns right after RemoveAt, so the
        /// loop never runs on the stale count.
        /// </summary>
        private void RemoveNode(MTreeView tree, MTreeACItemType pType, uint key)
        {
            MTreeNode parentNode = null;
            int nCnt, i;

            parentNode = tree.FindNode2((uint)pType, 0);
            if (parentNode == null)
                return;

            nCnt = parentNode.Nodes.Count;
            for (i = 0; i < nCnt; i++)
            {
                if (((MTreeNode)parentNode.Nodes[i]).NKey == key)
                {
                    parentNode.Nodes.RemoveAt(i); return;
                }
            }
        }

        /// <summary>
        /// e.Item is taken as the array of selected nodes, since both trees allow multiple
        /// selections. If it is not such an array, nothing is dragged. The array itself is the drag
        /// data, but the drop handlers read it from _aTreeNode.
        /// </summary>
        private void SetTree_ItemDrag(object sender, ItemDragEventArgs e)
        {
            MTreeView   sorceTree = sender as MTreeView;
            TreeNodeAdv[] nodes = e.Item as TreeNodeAdv[];

            if (nodes == null)
                return;

            _aTreeNode = nodes;

            sorceTree.DoDragDrop(_aTreeNode, DragDropEffects.Move);
        }

        /// <summary>
        /// Pressing Escape cancels the drag. Otherwise the drag continues under the default action.
        /// </summary>
        private void SetTree_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            if (e.EscapePressed)
            {
                e.Action = DragAction.Cancel;
            }

        }

        /// <summary>
        /// A drop on the left tree removes activated entries. An activated root clears its whole
        /// group, and an activated child is removed by key. Left-tree nodes fall to the default
        /// case and change nothing.
        /// </summary>
        public void SetTree_DragDrop(object sender, DragEventArgs e)
        {
            if (_aTreeNode == null)
                return;

            if (_aTreeNode.Length < 1)
                    return;

            uint nKey = 0;
            MTreeACItemType nType = 0;
            MTreeNode nodeData;
        	
            foreach (TreeNodeAdv iI in _aTreeNode)
            {
                nodeData = (MTreeNode)iI;
                nType = (MTreeACItemType)nodeData.NEnumType;
                nKey = nodeData.NKey;

                switch (nType)
                {
                    case MTreeACItemType._AC_LAYERSET_ROOT:
                        RemoveSetNode(this.trvActivated, MTreeACItemType._AC_LAYERSET_ROOT);
                        break;
                    case MTreeACItemType._AC_LAYERSET:
                        RemoveNode(this.trvActivated, MTreeACItemType._AC_LAYERSET_ROOT, nKey);
                        break;
                    case MTreeACItemType._AC_FDNI_ROOT:
                        RemoveSetNode(this.trvActivated, MTreeACItemType._AC_FDNI_ROOT);
                        break;
                    case MTreeACItemType._AC_FDNI_PILE:
                    case MTreeACItemType._AC_FDNI_PLSF:
                        RemoveNode(this.trvActivated, MTreeACItemType._AC_FDNI_ROOT, nKey);
                        break;
                    case MTreeACItemType._AC_MESHSET_ROOT:
                        RemoveSetNode(this.trvActivated, MTreeACItemType._AC_MESHSET_ROOT);
                        break;
                    case MTreeACItemType._AC_MESHSET:
                        RemoveNode(this.trvActivated, MTreeACItemType._AC_MESHSET_ROOT, nKey);
                        break;
                    case MTreeACItemType._AC_BNDRSET_ROOT:
                        RemoveSetNode(this.trvActivated, MTreeACItemType._AC_BNDRSET_ROOT);
                        break;
                    case MTreeACItemType._AC_BNDRSET:
                        RemoveNode(this.trvActivated, MTreeACItemType._AC_BNDRSET_ROOT, nKey);
                        break;
                    case MTreeACItemType._AC_LOADSET_ROOT:
                        RemoveSetNode(this.trvActivated, MTreeACItemType._AC_LOADSET_ROOT);
                        break;
                    case MTreeACItemType._AC_LOADSET:
                        RemoveNode(this.trvActivated, MTreeACItemType._AC_LOADSET_ROOT, nKey);
                        break;
                    case MTreeACItemType._AC_RSLSET_ROOT:
                        RemoveSetNode(this.trvActivated, MTreeACItemType._AC_RSLSET_ROOT);
                        break;
                    case MTreeACItemType._AC_RSLSET:
                        RemoveNode(this.trvActivated, MTreeACItemType._AC_RSLSET_ROOT, nKey);
                        break;
                    case MTreeACItemType._AC_THLSET_ROOT:
                        RemoveSetNode(this.trvActivated, MTreeACItemType._AC_THLSET_ROOT);
                        break;
                    case MTreeACItemType._AC_THLSET:
                        RemoveNode(this.trvActivated, MTreeACItemType._AC_THLSET_ROOT, nKey);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Only the first dragged node is checked. Values above _ST_THLSET (15) are activated nodes
        /// and may be dropped here, while left-tree nodes get None, so a drag from the left tree
        /// cannot drop onto that same tree.
        /// </summary>
        private void SetTree_DragOver(object sender, DragEventArgs e)
        {
            if (_aTreeNode == null || _aTreeNode.Length < 1)
                return;

            if (_aTreeNode[0] == null)
                return;

            MTreeNode nodeData = (MTreeNode)_aTreeNode[0];

            if (nodeData.NEnumType > (uint)MTreeACItemType._ST_THLSET)
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Same as SetTree_ItemDrag but for the activated tree. Its nodes become the ones the left
        /// tree and the dialog background accept.
        /// </summary>
        private void Active_ItemDrag(object sender, ItemDragEventArgs e)
        {
            MTreeView   sorceTree = sender as MTreeView;
            TreeNodeAdv[] nodes = e.Item as TreeNodeAdv[];

            if (nodes == null)
                return;

            _aTreeNode = nodes;

            sorceTree.DoDragDrop(_aTreeNode, DragDropEffects.Move);
        }

        /// <summary>
        /// Pressing Escape cancels a drag that started in the activated tree.
        /// </summary>
        private void Active_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            if (e.EscapePressed)
            {
                e.Action = DragAction.Cancel;
            }
        }

        /// <summary>
        /// A drop on the activated tree adds sets. Group roots call ActiveSetNode, which adds every
        /// record, and single children call AddNode. The spectrum and time-history roots use group
        /// 2, which also refills load sets when that root is shown.
        /// </summary>
        public void Active_DragDrop(object sender, DragEventArgs e)
        {
            if (_aTreeNode == null)
                return;

            if (_aTreeNode.Length < 1)
                return;

            MTreeACItemType nType = 0;
            MTreeNode nodeData;

            foreach (TreeNodeAdv iI in _aTreeNode)
            {
                nodeData = (MTreeNode)iI;
                nType = (MTreeACItemType)nodeData.NEnumType;

                switch (nType)
                {
                    case MTreeACItemType._ST_LAYERSET_ROOT:
                        this.ActiveSetNode(0);
                        break;
                    case MTreeACItemType._ST_LAYERSET:
                        AddNode(nodeData, this.trvActivated, MTreeACItemType._AC_LAYERSET_ROOT,
                            MTreeACItemType._AC_LAYERSET, TreeIcon._Layer);
                        break;
                    case MTreeACItemType._ST_FDNI_ROOT:
                        // Only one foundation can be active, so the whole group is taken only
                        // when it holds a single foundation.
                        if (nodeData.Nodes.Count == 1)
                            this.ActiveSetNode(0);
                        break;
                    // A foundation replaces the whole activated foundation group and ends the
                    // method. Dragged nodes after it are skipped, and so is the boundary check.
                    case MTreeACItemType._ST_FDNI_PILE:
                        RemoveSetNode(this.trvActivated, MTreeACItemType._AC_FDNI_ROOT);
                        AddNode(nodeData, this.trvActivated, MTreeACItemType._AC_FDNI_ROOT,
                            MTreeACItemType._AC_FDNI_PILE, TreeIcon._Pile);
                        return;
                    case MTreeACItemType._ST_FDNI_PLSF:
                        RemoveSetNode(this.trvActivated, MTreeACItemType._AC_FDNI_ROOT);
                        AddNode(nodeData, this.trvActivated, MTreeACItemType._AC_FDNI_ROOT,
                            MTreeACItemType._AC_FDNI_PLSF, TreeIcon._Plsf);
                        return;
                    case MTreeACItemType._ST_MESHSET_ROOT:
                        this.ActiveSetNode(0);
                        break;
                    case MTreeACItemType._ST_MESHSET:
                        AddNode(nodeData, this.trvActivated, MTreeACItemType._AC_MESHSET_ROOT,
                            MTreeACItemType._AC_MESHSET, TreeIcon._Mesh);
                        break;
                    case MTreeACItemType._ST_BNDRSET_ROOT:
                        this.ActiveSetNode(1);
                        break;
                    case MTreeACItemType._ST_BNDRSET:
                        AddNode(nodeData, this.trvActivated, MTreeACItemType._AC_BNDRSET_ROOT,
                            MTreeACItemType._AC_BNDRSET, TreeIcon._Bndr);
                        break;
                    case MTreeACItemType._ST_LOADSET_ROOT:
                        this.ActiveSetNode(2);
                        break;
                    case MTreeACItemType._ST_LOADSET:
                        AddNode(nodeData, this.trvActivated, MTreeACItemType._AC_LOADSET_ROOT,
                            MTreeACItemType._AC_LOADSET, TreeIcon._Load);
                        break;
                    case MTreeACItemType._ST_RSLSET_ROOT:
                        this.ActiveSetNode(2);
                        break;
                    case MTreeACItemType._ST_RSLSET:
                        AddNode(nodeData, this.trvActivated, MTreeACItemType._AC_RSLSET_ROOT,
                            MTreeACItemType._AC_RSLSET, TreeIcon._RSLSet);
                        break;
                    case MTreeACItemType._ST_THLSET_ROOT:
                        this.ActiveSetNode(2);
                        break;
                    case MTreeACItemType._ST_THLSET:
                        AddNode(nodeData, this.trvActivated, MTreeACItemType._AC_THLSET_ROOT,
                            MTreeACItemType._AC_THLSET, TreeIcon._THLset);
                        break;
                    default:
                        break;
                }
                
                // Runs after each dragged node as a warning only, so a drop of several nodes in a
                // HADA project can show the message more than once.
                this.ConfirmationBsetByModule();
            }
        }

        /// <summary>
        /// Only left-tree nodes, with kinds below _AC_LAYERSET_ROOT (16), may be dropped on the
        /// activated tree. The first dragged node decides for the whole selection.
        /// </summary>
        private void Active_DragOver(object sender, DragEventArgs e)
        {
            if (_aTreeNode == null || _aTreeNode.Length < 1)
                return;

            if (_aTreeNode[0] == null)
                return;

            MTreeNode nodeData = (MTreeNode)_aTreeNode[0];

            if (nodeData.NEnumType < (uint)MTreeACItemType._AC_LAYERSET_ROOT)
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Same removal rules as SetTree_DragDrop, so dragging an activated entry onto the form
        /// background removes it as well.
        /// </summary>
        public void Dialog_DragDrop(object sender, DragEventArgs e)
        {
            if (_aTreeNode == null)
                return;

            if (_aTreeNode.Length < 1)
                    return;

            uint nKey = 0;
            MTreeACItemType nType = 0;
            MTreeNode nodeData;
        	
            foreach (TreeNodeAdv iI in _aTreeNode)
            {
                nodeData = (MTreeNode)iI;
                nType = (MTreeACItemType)nodeData.NEnumType;
                nKey = nodeData.NKey;

                switch (nType)
                {
                    case MTreeACItemType._AC_LAYERSET_ROOT:
                        RemoveSetNode(this.trvActivated, MTreeACItemType._AC_LAYERSET_ROOT);
                        break;
                    case MTreeACItemType._AC_LAYERSET:
                        RemoveNode(this.trvActivated, MTreeACItemType._AC_LAYERSET_ROOT, nKey);
                        break;
                    case MTreeACItemType._AC_FDNI_ROOT:
                        RemoveSetNode(this.trvActivated, MTreeACItemType._AC_FDNI_ROOT);
                        break;
                    case MTreeACItemType._AC_FDNI_PILE:
                    case MTreeACItemType._AC_FDNI_PLSF:
                        RemoveNode(this.trvActivated, MTreeACItemType._AC_FDNI_ROOT, nKey);
                        break;
                    case MTreeACItemType._AC_MESHSET_ROOT:
                        RemoveSetNode(this.trvActivated, MTreeACItemType._AC_MESHSET_ROOT);
                        break;
                    case MTreeACItemType._AC_MESHSET:
                        RemoveNode(this.trvActivated, MTreeACItemType._AC_MESHSET_ROOT, nKey);
                        break;
                    case MTreeACItemType._AC_BNDRSET_ROOT:
                        RemoveSetNode(this.trvActivated, MTreeACItemType._AC_BNDRSET_ROOT);
                        break;
                    case MTreeACItemType._AC_BNDRSET:
                        RemoveNode(this.trvActivated, MTreeACItemType._AC_BNDRSET_ROOT, nKey);
                        break;
                    case MTreeACItemType._AC_LOADSET_ROOT:
                        RemoveSetNode(this.trvActivated, MTreeACItemType._AC_LOADSET_ROOT);
                        break;
                    case MTreeACItemType._AC_LOADSET:
                        RemoveNode(this.trvActivated, MTreeACItemType._AC_LOADSET_ROOT, nKey);
                        break;
                    case MTreeACItemType._AC_RSLSET_ROOT:
                        RemoveSetNode(this.trvActivated, MTreeACItemType._AC_RSLSET_ROOT);
                        break;
                    case MTreeACItemType._AC_RSLSET:
                        RemoveNode(this.trvActivated, MTreeACItemType._AC_RSLSET_ROOT, nKey);
                        break;
                    case MTreeACItemType._AC_THLSET_ROOT:
                        RemoveSetNode(this.trvActivated, MTreeACItemType._AC_THLSET_ROOT);
                        break;
                    case MTreeACItemType._AC_THLSET:
                        RemoveNode(this.trvActivated, MTreeACItemType._AC_THLSET_ROOT, nKey);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Same rule as SetTree_DragOver: only activated nodes, with kinds above 15, can be dropped
        /// on the form.
        /// </summary>
        private void Dialog_DragOver(object sender, DragEventArgs e)
        {
            if (_aTreeNode == null || _aTreeNode.Length < 1)
                return;

            if (_aTreeNode[0] == null)
                return;

            MTreeNode nodeData = (MTreeNode)_aTreeNode[0];

            if (nodeData.NEnumType > (uint)MTreeACItemType._ST_THLSET)
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        #endregion DragDrop

        #region Events

        /// <summary>
        /// Order matters. InitCtrls sets the module type and fills the combo, and Data2Dlg selects
        /// the case's type and builds the trees.
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e)
        {
            InitCtrls();
            Data2Dlg();

            // Warns about boundary sets that are not allowed for the loaded case. The result is
            // ignored, so the dialog still opens.
            ConfirmationBsetByModule();

            // Reapplies the button states with the combo's actual selection. For a new case this
            // is the default set in InitializeCaseCmb, not the AcasData type used inside Data2Dlg.
            D_ANAL_TYPE eAnalType = (D_ANAL_TYPE)this.cmbAnalCase.GetCurSelKey();
            UpdateTreeState((uint)eAnalType);
        }

        /// <summary>
        /// The dialog closes with OK only after the boundary check and the save both succeed.
        /// Otherwise it stays open, and Dlg2Data has already shown any mapping error.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!ConfirmationBsetByModule())
                return;

            if (!Dlg2Data())
                return;
            else
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Also wired as btnClose's click handler. Any changes not applied are discarded.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Saves without closing and ignores the save result. Apply is the form's AcceptButton, so
        /// Enter triggers it too.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            if (!ConfirmationBsetByModule())
                return;

            Dlg2Data();
        }

        /// <summary>
        /// After a type change, resets the first two base records to the defaults of the newly
        /// mapped control types when their stored type differs. Types with no mapping and base
        /// records not yet created are left alone. _baseActl3 is handled in btnAnalCtrl_Click.
        /// </summary>
        private void GetDefaultActl(uint nAnalysisType)
        {
            DBAdapter adp = DBAdapter.GetDocPoint();
            if (adp.isConnectDB() != true)
                return;

            uint nActlType1 = 0;
            uint nActlType2 = 0;
            uint nActlType3 = 0;

            if (adp.stagAdapter.Convert2ActlTypeByAcasType((int)nAnalysisType,
                    ref nActlType1, ref nActlType2, ref nActlType3) == true)
            {
                if (this._baseActl1 != null && this._baseActl1.nActlType != nActlType1)
                    this._baseActl1.GetDefault(nActlType1);

                if (this._baseActl2 != null && this._baseActl2.nActlType != nActlType2)
                    this._baseActl2.GetDefault(nActlType2);
            }
        }

        /// <summary>
        /// Opens AnalysisControl for the selected type. It first resets any base record whose type
        /// no longer matches the mapping, then passes the base records and the type-specific
        /// records, creating any that are still null. Edited values are copied back only when the
        /// dialog returns OK.
        /// </summary>
        private void btnAnalCtrl_Click(object sender, EventArgs e)
        {
            DBAdapter adp = DBAdapter.GetDocPoint();
            if (adp.isConnectDB() != true)
                return;

            int nAnalysisType = (int)this.cmbAnalCase.GetCurSelKey();
            uint nActlType1 = 0;
            uint nActlType2 = 0;
            uint nActlType3 = 0;

            if (adp.stagAdapter.Convert2ActlTypeByAcasType(nAnalysisType,
                    ref nActlType1, ref nActlType2, ref nActlType3) == false)
            {
                // Same PSD messages as Dlg2Data, with the test inverted: a positive stage count
                // means the stages are of the wrong kind.
                if (nAnalysisType == (int)D_ANAL_TYPE.PSD)
                {
                    if (adp.stagAdapter.GetStagCount() > 0)
                        MessageBox.Show(TM._LS("IDS_CMD_ANALCASEDETAIL_ERR_STEP_TYPE"),
                            DBAdapter.GetProductName());
                    else
                        MessageBox.Show(TM._LS("IDS_CMD_ANALCASEDETAIL_ERR_STEP_NONE"),
                            DBAdapter.GetProductName());
                }
                else
                    MessageBox.Show(TM._LS("IDS_CMD_ANALCASEDETAIL_ERR_CASE_TYPE"),
                            DBAdapter.GetProductName());

                return;
            }

            // Base records keep their user-edited values while the mapped type is unchanged. Only
            // a type mismatch reloads the defaults.
            if (this._baseActl1 != null && this._baseActl1.nActlType != nActlType1)
                this._baseActl1.GetDefault(nActlType1);

            if (this._baseActl2 != null && this._baseActl2.nActlType != nActlType2)
                this._baseActl2.GetDefault(nActlType2);

            if (this._baseActl3 != null && this._baseActl3.nActlType != nActlType3)
                this._baseActl3.GetDefault(nActlType3);

            AnalysisControl dlg = new AnalysisControl();
            dlg.SetInitPos(MLib.MFormBaseInitPos.CENTER, 0, 0);

            dlg.SetActlBase(nAnalysisType, _baseActl1, _baseActl2, _baseActl3);

            switch ((D_ACTL_TYPE)nActlType1)
            {
                case D_ACTL_TYPE.NONL:
                    if (_nonlActlD == null) _nonlActlD = new T_ACTL_NONL_CS();
                    dlg.SetActlNONL(_nonlActlD);
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        dlg.GetActlNONL(ref _nonlActlD);
                    }
                    break;
                case D_ACTL_TYPE.CONS:
                    if (_consActlD == null) _consActlD = new T_ACTL_CONS_CS();
                    dlg.SetActlCONS(_consActlD);
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        dlg.GetActlCONS(ref _consActlD);
                    }
                    break;
                case D_ACTL_TYPE.SSGF:
                case D_ACTL_TYPE.TGRF:
                    if (_sepgSTActlD == null) _sepgSTActlD = new T_ACTL_SSGF_CS();
                    if (_sepgTRActlD == null) _sepgTRActlD = new T_ACTL_TGRF_CS();
                    dlg.SetActlSEPG(_sepgSTActlD, _sepgTRActlD);
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        dlg.GetActlSEPG(ref _sepgSTActlD, ref _sepgTRActlD);
                    }
                    break;
                case D_ACTL_TYPE.SSRM:
                    if (_ssrmActlD == null) _ssrmActlD = new T_ACTL_SSRM_CS();
                    if (_consActlD == null) _consActlD = new T_ACTL_CONS_CS();
                    dlg.SetActlSSRM(_ssrmActlD, _consActlD);
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        dlg.GetActlSSRM(ref _ssrmActlD, ref _consActlD);
                    }
                    break;
                case D_ACTL_TYPE.SSAM:
                    if (_ssamActlD == null) _ssamActlD = new T_ACTL_SSAM_CS();
                    if (_consActlD == null) _consActlD = new T_ACTL_CONS_CS();
                    dlg.SetActlSSAM(_ssamActlD, _consActlD);
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        dlg.GetActlSSAM(ref _ssamActlD, ref _consActlD);
                    }
                    break;
                case D_ACTL_TYPE.SLEM:
                    if (_slemActlD == null) _slemActlD = new T_ACTL_SLEM_CS();
                    if (_soptActlD == null) _soptActlD = new T_ACTL_SOPT_CS();
                    if (_sstcActlD == null) _sstcActlD = new T_ACTL_SSTC_CS();
                    dlg.SetActlSLEM(_slemActlD, _soptActlD, _sstcActlD);
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        dlg.GetActlSLEM(ref _slemActlD, ref _soptActlD, ref _sstcActlD);
                    }
                    break;
                case D_ACTL_TYPE.SNEW:
                    if (_snewActlD == null) _snewActlD = new T_ACTL_SNEW_CS();
                    dlg.SetActlSNEW(_snewActlD);
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        dlg.GetActlSNEW(ref _snewActlD);
                    }
                    break;
                case D_ACTL_TYPE.CSOL:
                    if (_csolActlD == null) _csolActlD = new T_ACTL_CSOL_CS();
                    dlg.SetActlCSOL(_csolActlD);
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        dlg.GetActlCSOL(ref _csolActlD);
                    }
                    break;
                case D_ACTL_TYPE.CN1D:
                    if (_cn1dActlD == null) _cn1dActlD = new T_ACTL_CN1D_CS();
                    dlg.SetActlCN1D(_cn1dActlD);
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        dlg.GetActlCN1D(ref _cn1dActlD);
                    }
                    break;
                case D_ACTL_TYPE.EIGV:
                    if (_eigvActlD == null) _eigvActlD = new T_ACTL_EIGV_CS();
                    if (_dnrsActlD == null) _dnrsActlD = new T_ACTL_DNRS_CS();
                    dlg.SetActlEIGV(_eigvActlD, _dnrsActlD);
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        dlg.GetActlEIGV(ref _eigvActlD, ref _dnrsActlD);
                    }
                    break;
                case D_ACTL_TYPE.EQLN:
                    if (_eqlnActlD == null) _eqlnActlD = new T_ACTL_EQLN_CS();
                    if (_msmxActlD == null) _msmxActlD = new T_ACTL_MSMX_CS();
                    dlg.SetActlEQLN(_eqlnActlD, _msmxActlD);
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        dlg.GetActlEQLN(ref _eqlnActlD, ref _msmxActlD);
                    }
                    break;
                case D_ACTL_TYPE.PLPY:
                    if (_plpyActlD == null) _plpyActlD = new T_ACTL_PLPY_CS();
                    dlg.SetActlPLPY(_plpyActlD);
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        dlg.GetActlPLPY(ref _plpyActlD);
                    }
                    break;
                // As in Data2Dlg, PLLN2 edits _plsfActlD and any other type edits _pllnActlD, even
                // though both use the same PLLN pages.
                case D_ACTL_TYPE.PLLN:
                    if (nAnalysisType == (int)D_ANAL_TYPE.PLLN2)
                    {
                        if (_plsfActlD == null) _plsfActlD = new T_ACTL_PLPY_CS();
                        dlg.SetActlPLLN(_plsfActlD);
                        if (dlg.ShowDialog(this) == DialogResult.OK)
                        {
                            dlg.GetActlPLLN(ref _plsfActlD);
                        }
                    }
                    else
                    {
                        if (_pllnActlD == null) _pllnActlD = new T_ACTL_PLPY_CS();
                        dlg.SetActlPLLN(_pllnActlD);
                        if (dlg.ShowDialog(this) == DialogResult.OK)
                        {
                            dlg.GetActlPLLN(ref _pllnActlD);
                        }
                    }
                    break;
                default:
                    break;
            }
            // Disposed on every path, including when no type branch matched and the dialog never
            // opened.
            dlg.Dispose();
        }

        /// <summary>
        /// Fills the activated model group (layer, foundation or mesh by type) with every record.
        /// </summary>
        private void btnAllMesh_Clicked(object sender, EventArgs e)
        {
            ActiveSetNode(0);
        }

        /// <summary>
        /// Fills the activated boundary group with every set and then shows the boundary warning if
        /// needed.
        /// </summary>
        private void btnAllBset_Clicked(object sender, EventArgs e)
        {
            ActiveSetNode(1);
        }

        /// <summary>
        /// Fills load sets and, by type, the spectrum or time-history group.
        /// </summary>
        private void btnAllLset_Clicked(object sender, EventArgs e)
        {
            ActiveSetNode(2);
        }

        /// <summary>
        /// Runs on user changes only. It rebuilds the trees from AcasData's saved keys, discarding
        /// unsaved drag changes, then resets the control defaults and the enabled states for the
        /// new type.
        /// </summary>
        private void cmbAnalCase_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_IsInitCombo == true)
                return;

            InitializeTree();

            uint nAnalysisType = this.cmbAnalCase.GetCurSelKey();

            GetDefaultActl(nAnalysisType);
            UpdateTreeState(nAnalysisType);
            UpdateCheckState(nAnalysisType);
        }
        

        /// <summary>
        /// Wired to the checkbox's Click event in the designer. The analysis-control button is
        /// available only while per-load-set solving is off.
        /// </summary>
        private void chkSolve_CheckedChanged(object sender, EventArgs e)
        {
            this.lblAnalCtrl.Enabled = this.btnAnalCtrl.Enabled = !(this.chkSolve.Checked);
        }

        /// <summary>
        /// Forwards the help request to the main form, and does nothing when there is no connection
        /// or no main form.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter _docPoint = DBAdapter.GetDocPoint();

            if (_docPoint.isConnectDB() == false)
                return;

            FormMainBase tMainFrm = _docPoint.CtrlManager.FormMain;

            if (tMainFrm != null)
            {
                tMainFrm.ExecuteOnlineHelp(sender, hlpevent);
            }
        }
        #endregion Events

        /// <summary>
        /// Disposes the designer container when disposing, then the base form.
        /// </summary>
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
            components = new System.ComponentModel.Container();
            Syncfusion.Windows.Forms.Tools.TreeNodeAdvStyleInfo treeNodeAdvStyleInfo1 = new Syncfusion.Windows.Forms.Tools.TreeNodeAdvStyleInfo();
            Syncfusion.Windows.Forms.Tools.TreeNodeAdvStyleInfo treeNodeAdvStyleInfo2 = new Syncfusion.Windows.Forms.Tools.TreeNodeAdvStyleInfo();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.cmbAnalCase = new MLib.MComboBoxStrNData(this.components);
            this.lblAnalCase = new System.Windows.Forms.Label();
            this.lblAnalCtrl = new System.Windows.Forms.Label();
            this.grpAnalModel = new System.Windows.Forms.GroupBox();
            this.btnAllBset = new System.Windows.Forms.Button();
            this.btnAllLset = new System.Windows.Forms.Button();
            this.btnAllMesh = new System.Windows.Forms.Button();
            this.lblActivated = new System.Windows.Forms.Label();
            this.lblSetTree = new System.Windows.Forms.Label();
            this.trvActivated = new MLib.MTreeView();
            this.trvSetTree = new MLib.MTreeView();
            this.btnAnalCtrl = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.chkSolve = new System.Windows.Forms.CheckBox();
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
            this.cmbAnalCase.Location = new System.Drawing.Point(121, 39);
            this.cmbAnalCase.Name = "cmbAnalCase";
            this.cmbAnalCase.Size = new System.Drawing.Size(251, 20);
            this.cmbAnalCase.TabIndex = 3;
            this.cmbAnalCase.ValueMember = "Key";
            this.cmbAnalCase.SelectedIndexChanged += new System.EventHandler(this.cmbAnalCase_SelectedIndexChanged);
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
            this.grpAnalModel.Controls.Add(this.btnAllBset);
            this.grpAnalModel.Controls.Add(this.btnAllLset);
            this.grpAnalModel.Controls.Add(this.btnAllMesh);
            this.grpAnalModel.Controls.Add(this.lblActivated);
            this.grpAnalModel.Controls.Add(this.lblSetTree);
            this.grpAnalModel.Controls.Add(this.trvActivated);
            this.grpAnalModel.Controls.Add(this.trvSetTree);
            this.grpAnalModel.Location = new System.Drawing.Point(13, 93);
            this.grpAnalModel.Name = "grpAnalModel";
            this.grpAnalModel.Size = new System.Drawing.Size(532, 415);
            this.grpAnalModel.TabIndex = 7;
            this.grpAnalModel.TabStop = false;
            this.grpAnalModel.Text = "해석모델정의";
            // 
            // btnAllBset
            // 
            this.btnAllBset.Location = new System.Drawing.Point(171, 20);
            this.btnAllBset.Name = "btnAllBset";
            this.btnAllBset.Size = new System.Drawing.Size(160, 23);
            this.btnAllBset.TabIndex = 1;
            this.btnAllBset.Text = "모든 경계세트 사용";
            this.btnAllBset.UseVisualStyleBackColor = true;
            this.btnAllBset.Click += new System.EventHandler(this.btnAllBset_Clicked);
            // 
            // btnAllLset
            // 
            this.btnAllLset.Location = new System.Drawing.Point(337, 20);
            this.btnAllLset.Name = "btnAllLset";
            this.btnAllLset.Size = new System.Drawing.Size(185, 23);
            this.btnAllLset.TabIndex = 2;
            this.btnAllLset.Text = "모든 하중세트 사용";
            this.btnAllLset.UseVisualStyleBackColor = true;
            this.btnAllLset.Click += new System.EventHandler(this.btnAllLset_Clicked);
            // 
            // btnAllMesh
            // 
            this.btnAllMesh.Location = new System.Drawing.Point(8, 20);
            this.btnAllMesh.Name = "btnAllMesh";
            this.btnAllMesh.Size = new System.Drawing.Size(157, 23);
            this.btnAllMesh.TabIndex = 0;
            this.btnAllMesh.Text = "모든 요소망세트 사용";
            this.btnAllMesh.UseVisualStyleBackColor = true;
            this.btnAllMesh.Click += new System.EventHandler(this.btnAllMesh_Clicked);
            // 
            // lblActivated
            // 
            this.lblActivated.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblActivated.Location = new System.Drawing.Point(266, 48);
            this.lblActivated.Name = "lblActivated";
            this.lblActivated.Size = new System.Drawing.Size(256, 21);
            this.lblActivated.TabIndex = 5;
            this.lblActivated.Text = "해석에 사용할 데이터";
            this.lblActivated.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSetTree
            // 
            this.lblSetTree.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSetTree.Location = new System.Drawing.Point(8, 48);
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
            this.trvActivated.HelpTextControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.trvActivated.HelpTextControl.Location = new System.Drawing.Point(0, 0);
            this.trvActivated.HelpTextControl.Name = "helpText";
            this.trvActivated.HelpTextControl.Size = new System.Drawing.Size(55, 14);
            this.trvActivated.HelpTextControl.TabIndex = 0;
            this.trvActivated.HelpTextControl.Text = "help text";
            this.trvActivated.HideSelection = false;
            this.trvActivated.Location = new System.Drawing.Point(266, 72);
            this.trvActivated.Name = "trvActivated";
            this.trvActivated.SelectionMode = Syncfusion.Windows.Forms.Tools.TreeSelectionMode.MultiSelect;
            this.trvActivated.Size = new System.Drawing.Size(256, 337);
            this.trvActivated.TabIndex = 6;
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
            this.trvSetTree.HelpTextControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.trvSetTree.HelpTextControl.Location = new System.Drawing.Point(0, 0);
            this.trvSetTree.HelpTextControl.Name = "helpText";
            this.trvSetTree.HelpTextControl.Size = new System.Drawing.Size(55, 14);
            this.trvSetTree.HelpTextControl.TabIndex = 0;
            this.trvSetTree.HelpTextControl.Text = "help text";
            this.trvSetTree.HideSelection = false;
            this.trvSetTree.Location = new System.Drawing.Point(8, 72);
            this.trvSetTree.Name = "trvSetTree";
            this.trvSetTree.SelectionMode = Syncfusion.Windows.Forms.Tools.TreeSelectionMode.MultiSelect;
            this.trvSetTree.Size = new System.Drawing.Size(256, 337);
            this.trvSetTree.TabIndex = 4;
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
            this.btnAnalCtrl.Click += new System.EventHandler(this.btnAnalCtrl_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(309, 514);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(389, 514);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(470, 514);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 9;
            this.btnApply.Text = "적용";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // chkSolve
            // 
            this.chkSolve.AutoSize = true;
            this.chkSolve.Location = new System.Drawing.Point(121, 65);
            this.chkSolve.Name = "chkSolve";
            this.chkSolve.Size = new System.Drawing.Size(272, 16);
            this.chkSolve.TabIndex = 4;
            this.chkSolve.Text = "해석에 사용할 모델에서 각 하중세트별로 해석";
            this.chkSolve.UseVisualStyleBackColor = true;
            this.chkSolve.Click += new System.EventHandler(this.chkSolve_CheckedChanged);
            // 
            // AnalysisCaseDetail
            // 
            this.AcceptButton = this.btnApply;
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(560, 543);
            this.Controls.Add(this.chkSolve);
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
            this.Name = "AnalysisCaseDetail";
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

        private Label lblName;
        private TextBox txtName;
        /// <summary>
        /// Items are keyed by analysis-type value. GetCurSelKey is what every type decision in this
        /// form reads.
        /// </summary>
        private MComboBoxStrNData cmbAnalCase;
        private Label lblAnalCase;
        private Label lblAnalCtrl;
        private GroupBox grpAnalModel;
        private Button btnAnalCtrl;
        /// <summary>
        /// Holds the _AC_ node kinds: the sets the case will use.
        /// </summary>
        private MTreeView trvActivated;
        /// <summary>
        /// Holds the _ST_ node kinds: every set of the shown groups from the database.
        /// </summary>
        private MTreeView trvSetTree;
        private Label lblActivated;
        private Label lblSetTree;
        private Button btnOK;
        private Button btnClose;
        private Button btnApply;
        private CheckBox chkSolve;
        private Button btnAllBset;
        private Button btnAllLset;
        private Button btnAllMesh;
    }
}
