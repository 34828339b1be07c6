using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

using MLib;

using GTS2D_adp;
using gdbAdapter;

namespace CymeVio {
    /// <summary>
    /// 시공단계를 모사하는 클래스
    /// </summary>
    public partial class SimulateConstructionStage : SFormBase {
        #region private Member
        /// <summary>
        /// 단계 모사 간격의 초기값
        /// </summary>
        private double _curRunningTime = 1;

        /// <summary>
        /// 단계 모사를 진행하는 타이머
        /// </summary>
        private Timer _runTimer = new Timer ();


        /// <summary>
        /// 원본의 layerofMesh On Off 정보
        /// </summary>
        private Dictionary<uint, bool> _dicOriginLayr = new Dictionary<uint, bool> ();

        /// <summary>
        /// 원본의 Mesh 정보
        /// </summary>
        private Dictionary<uint, bool> _dicOriginMesh = new Dictionary<uint, bool> ();


        /// <summary>
        /// 단계별 layerofmesh
        /// </summary>
        private Dictionary<uint, bool> _dicCurStageLayr = new Dictionary<uint, bool> ();

        /// <summary>
        /// 단계별 mesh 활성/비활성 정보
        /// </summary>
        private Dictionary<uint, bool> _dicCurStageMesh = new Dictionary<uint, bool> ();


        /// <summary>
        /// 원본 lset 라벨 정보
        /// </summary>
        private Dictionary<uint, List<T_LABELINFO_CS>> _dicOrgLset = new Dictionary<uint, List<T_LABELINFO_CS>> ();

        /// <summary>
        /// 현재 단계 lset 라벨 정보
        /// </summary>
        private Dictionary<uint, List<T_LABELINFO_CS>> _dicCurLset = new Dictionary<uint, List<T_LABELINFO_CS>> ();

        /// <summary>
        /// 단계 누적 lset 정보
        /// </summary>
        private List<uint> _lstAccumLsetK = new List<uint> ();

        /// <summary>
        /// 원본 bset 라벨 정보
        /// </summary>
        private Dictionary<uint, List<T_LABELINFO_CS>> _dicOrgBset = new Dictionary<uint, List<T_LABELINFO_CS>> ();

        /// <summary>
        /// 현재 단계 bset 라벨 정보
        /// </summary>
        private Dictionary<uint, List<T_LABELINFO_CS>> _dicCurBset = new Dictionary<uint, List<T_LABELINFO_CS>> ();

        /// <summary>
        /// 단계 누적 Bset 정보
        /// </summary>
        private List<uint> _lstAccumBsetK = new List<uint> ();

        /// <summary>
        /// 해석에 대한 단계 정보들
        /// </summary>
        private uint[] _aStagKs;

        /// <summary>
        /// 현재 단계에 대한 시퀀스 정보
        /// </summary>
        private int _nCurStage;

        /// <summary>
        /// 초기화 컨트롤 확인 변수
        /// </summary>
        private bool _InitCtrl;

        /// <summary>
        /// Reads load-set and boundary-set label states into the dictionaries passed by reference.
        /// </summary>
        private LabelSetCtrl _labelCtrl = new LabelSetCtrl ();

        #endregion

        #region 생성자
        /// <summary>
        /// constructor
        /// </summary>
        public SimulateConstructionStage () {
            InitializeComponent ();

            ApplyLanguage ();
            InitHandler ();
        }
        #endregion

        #region 오버라이드
        /// <summary>
        /// virtual function for apply language
        /// </summary>
        protected override void ApplyLanguage () {
            btnStop.Text = TM._LS ("IDS_CMD_SIMULSTAG_STOP");
            lblAppendix.Text = TM._LS ("IDS_CMD_SIMULSTAG_APPENDIX");
            lblRunningTime.Text = TM._LS ("IDS_CMD_SIMULSTAG_TERM") + " :";
            btnStart.Text = TM._LS ("IDS_CMD_SIMULSTAG_START");
            rdoTotalSimulate.Text = TM._LS ("IDS_CMD_SIMULSTAG_ALL_STAGE");
            rdoSelectStage.Text = TM._LS ("IDS_CMD_SIMULSTAG_EACH_STAGE");

            btnClose.Text = TM._LS ("IDS_CLOSE");
            lblTime.Text = TM._LS ("IDS_CMD_SIMULSTAG_ONE_SECOND");

            Text = TM._LS ("IDS_CMD_SIMULSTAG");
        }
        #endregion

        #region 핸들러 초기화
        /// <summary>
        /// 핸들러 초기화
        /// </summary>
        private void InitHandler () {
            FormClosed += new FormClosedEventHandler (OnFormClosed);
            _runTimer.Tick += new System.EventHandler (_runTimer_Tick);
            cmbStage.SelectedIndexChanged += new System.EventHandler (cmbStage_SelectedIndexChanged);
            btnStop.Click += new System.EventHandler (btnStop_Click);
            trbRunningTime.Scroll += new System.EventHandler (trbRunningTime_Scroll);
        }
        #endregion

        #region 단계 Combobox 초기화
        private void InitializeStageCmb () {
            // Suppresses the selection-changed handler while items are added and index 0 is set,
            // since the original display state has not been captured yet.
            _InitCtrl = true;
            cmbStage.ResetItem ();

            DBAdapter adp = DBAdapter.GetDocPoint ();
            if (!adp.isConnectDB ()) return;

            if (adp.stagAdapter.GetStagKeyList (out _aStagKs) > 0) {
                foreach (uint stagK in _aStagKs) {
                    T_STAG_D_CS stagC = new T_STAG_D_CS ();
                    if (adp.stagAdapter.GetStag (stagK, stagC)) {
                        cmbStage.AddItem (stagK, stagC.strName);
                    }
                }
                // Runs only when at least one stage key exists; with none, no item is selected and
                // later lookups use whatever GetCurSelKey returns for an empty list.
                cmbStage.SelectedIndex = 0;
            }
            _InitCtrl = false;
        }
        #endregion

        #region 원본의 체크 데이터 초기화
        /// <summary>
        /// 원본의 체크 데이터 초기화
        /// </summary>
        private void InitOriginCheckData () {
            DBAdapter adp = DBAdapter.GetDocPoint ();
            if (!adp.isConnectDB ()) return;

            uint[] aEntityKs = null;

            bool bVisable = false;//레이어오브메쉬의 가시성

            //layer of mesh의 비활성/활성의 정보를 초기화한다.
            adp.geomAdapter.GetLayrKeyList (out aEntityKs);
            foreach (uint layrK in aEntityKs) {
                bVisable = adp.mainAdapter.GetLabelInfo (D_LABELINFO._LAYR,
                                                        layrK,
                                                        (uint)D_CMD.LAYR_CMD,
                                                        D_LABELKIND._IMG);
                _dicOriginLayr.Add (layrK, bVisable);
            }

            adp.meshAdapter.GetMeshKeyList (out aEntityKs);
            foreach (uint meshK in aEntityKs) {
                bVisable = adp.mainAdapter.GetLabelInfo (D_LABELINFO._MESH,
                                                        meshK,
                                                        (uint)D_CMD.MESH_CMD,
                                                        D_LABELKIND._IMG);

                _dicOriginMesh.Add (meshK, bVisable);
            }

            //라벨 정보를 얻어온다.
            _labelCtrl.RegisterLsetLabel (ref _dicOrgLset, true); //하중 셋에 대한 라벨정보를 얻어온다.
            _labelCtrl.RegisterBsetLabel (ref _dicOrgBset, true); //경계조건셋에 대한 라벨정보를 얻어온다.
        }
        #endregion

        #region 단계모사에 대한 시작/중단 처리
        /// <summary>
        /// 단계 모사에 대한 시작 처리
        /// </summary>
        private void SimulateStart () {
            // The interval is read once at start, so the trackbar is locked while running to keep
            // what it shows matching the actual interval.
            trbRunningTime.Enabled = false;//진행할때는 비활성화한다.
            _nCurStage = 0;//단계 카운트 초기화

            // Interval is in milliseconds, so 0.3 s becomes 300 and 10 s becomes 10000; the
            // trackbar cannot produce less than 0.1 s, so the interval is never zero.
            _runTimer.Interval = (int)(_curRunningTime * 1000);//단계모사 간격만큼 설정
            _runTimer.Start ();
        }

        /// <summary>
        /// 단계 모사에 대한 중단 처리
        /// </summary>
        private void SimulateStop () {
            _runTimer.Stop ();
            trbRunningTime.Enabled = true;

            _nCurStage = 0;//단계 카운트 초기화
        }
        #endregion

        #region 체크할 데이터 초기화
        /// <summary>
        /// 체크할 데이터 초기화
        /// </summary>
        public void ResetCheckData (bool bCheck) {
            DBAdapter adp = DBAdapter.GetDocPoint ();
            if (!adp.isConnectDB ()) return;

            _dicCurStageLayr.Clear ();
            _dicCurStageMesh.Clear ();

            uint[] aEntityKs = null;

            adp.geomAdapter.GetLayrKeyList (out aEntityKs);
            foreach (uint layrK in aEntityKs) _dicCurStageLayr.Add (layrK, false);

            adp.meshAdapter.GetMeshKeyList (out aEntityKs);
            foreach (uint meshK in aEntityKs) _dicCurStageMesh.Add (meshK, false);


            //초기화시에 모든 라벨 출력을 제거한다.
            //OnOff가 true이면 모든 라벨 출력을 On시키고 false면 아니면 prev sate로 되돌린다

            _labelCtrl.RegisterLsetLabel (ref _dicCurLset, bCheck); //하중 셋에 대한 라벨정보를 얻어온다.
            _labelCtrl.RegisterBsetLabel (ref _dicCurBset, bCheck); //경계조건셋에 대한 라벨정보를 얻어온다.
        }
        #endregion

        #region 현재 단계에 대한 체크 정보 업데이트
        /// <summary>
        /// Shows the display for one stage: layers or meshes, load-set and boundary-set labels as
        /// they stand after every stage up to it.
        /// </summary>
        public void UpdateCurStageCheckInfo (uint curStagK) {
            //전 단계 정보를 초기화한다.
            ResetCheckData (false);

            DBAdapter adp = DBAdapter.GetDocPoint ();
            if (!adp.isConnectDB ()) return;

            bool bLayr = false;//현재단계가 layr Of Mesh이면

            T_STAG_D_CS stagC = new T_STAG_D_CS ();
            // When the stage cannot be read the record is reset to defaults, so its type decides
            // layer versus mesh mode from whatever Initialize leaves.
            if (!adp.stagAdapter.GetStag (curStagK, stagC)) stagC.Initialize ();

            // Model, check and elastic stages toggle layer-of-mesh visibility; every other stage
            // type toggles individual meshes, and only that one family is pushed to the view.
            bLayr = stagC.nType == (int)D_STAG._MODEL ||
                stagC.nType == (int)D_STAG._CHCK ||
                stagC.nType == (int)D_STAG._ELASTIC;


            // The partial factor follows the shown stage; closing the form sets it back to 0.
            adp.mainAdapter.SetPartialFactorKey (stagC.PaftK);//현재 단계의 파셜팩터를 설정한다.

            uint[] aEntityKs = null;
            adp.stagAdapter.GetStagKeyList (out aEntityKs);

            _lstAccumLsetK.Clear ();
            _lstAccumBsetK.Clear ();

            T_STGM_D_CS stgmC = null;
            foreach (uint sK in aEntityKs) {
                stgmC = new T_STGM_D_CS ();
                if (!adp.stagAdapter.GetStgm (sK, stgmC)) stgmC.Initialize ();

                //현재단계가 layr of mesh이면 layr of mesh 정보 업데이트
                if (bLayr) {
                    // Indexer assignment adds a key that was not seeded by ResetCheckData instead
                    // of throwing, so stage data naming an unlisted layer still takes effect.
                    foreach (uint layrK in stgmC.aActiveLayrK) _dicCurStageLayr[layrK] = true;
                    foreach (uint layrK in stgmC.aDeactiveLayrK) _dicCurStageLayr[layrK] = false;
                }
                else {//아니면 mesh 정보 업데이트
                    for (int j = 0; j < stgmC.aActiveMeshD.Count; j++) _dicCurStageMesh[stgmC.aActiveMeshD[j].MeshK] = true;
                    foreach (uint mshK in stgmC.aDeactiveMeshK) _dicCurStageMesh[mshK] = false;
                }

                //lset,bset도 마찬가지.
                foreach (uint lsetK in stgmC.aActiveLsetK) _lstAccumLsetK.Add (lsetK);
                // Except also drops duplicates, so a set activated again in a later stage is held
                // once; a set deactivated in a stage is removed even if it was added earlier in
                // the same stage.
                _lstAccumLsetK = _lstAccumLsetK.Except (stgmC.aDeactiveLsetK).ToList ();

                foreach (uint bsetK in stgmC.aActiveBsetK) _lstAccumBsetK.Add (bsetK);
                _lstAccumBsetK = _lstAccumBsetK.Except (stgmC.aDeactiveBsetK).ToList ();

                // Stage records are walked in key-list order and accumulated up to and including
                // the requested stage, so the display shows the cumulative state at that stage,
                // not just its own changes.
                if (curStagK == sK) break;
            }

            //단계 정보에서 gui 가시성 변경
            if (bLayr) { foreach (uint layrK in _dicCurStageLayr.Keys) adp.mainAdapter.SetVisibleLayr (layrK, _dicCurStageLayr[layrK], false); }
            else { foreach (uint meshK in _dicCurStageMesh.Keys) adp.mainAdapter.SetVisibleMesh (meshK, _dicCurStageMesh[meshK], false); }

            // Visibility is set without redraw per entity above (last argument false) and flushed
            // once here, avoiding a redraw for each layer or mesh.
            if (_dicCurStageLayr.Keys.Count > 0 || _dicCurStageMesh.Keys.Count > 0)
                adp.mainAdapter.FlushShowHideEntity ();

            //라벨 정보에서 가시성 변경
            bool bCheck = false;
            foreach (KeyValuePair<uint, List<T_LABELINFO_CS>> item in _dicCurLset) {
                bCheck = _lstAccumLsetK.Contains (item.Key);
                for (int i = 0; i < item.Value.Count; i++) {
                    item.Value[i].bCheck = bCheck;
                    adp.mainAdapter.SetLabelInfo (item.Value[i]);
                }
            }

            bool bChildCheck = false;
            bool bExistChmt = false;
            foreach (KeyValuePair<uint, List<T_LABELINFO_CS>> item in _dicCurBset) {
                bChildCheck = _lstAccumBsetK.Contains (item.Key);
                bExistChmt = false;
                for (int i = 0; i < item.Value.Count; i++) {
                    // Inequality markers are not toggled per label; they are switched once per
                    // boundary set through SetChmtMarkerByBset after the loop.
                    if (item.Value[i].nCmd == D_CMD.CHMT_CMD) {//부등호 마커 처리는 파워 체크시 같이 처리한다.
                        bExistChmt = true;
                        continue;
                    }

                    item.Value[i].bCheck = bChildCheck;
                    adp.mainAdapter.SetLabelInfo (item.Value[i]);
                }
                if (bExistChmt) SetChmtMarkerByBset (item.Key, bChildCheck);
            }

            if (_dicCurLset.Count > 0 || _dicCurBset.Count > 0) {
                adp.mainAdapter.UpdateLabelDataAll (true);
            }
        }

        /// <summary>
        /// Switches the inequality markers of one boundary set through a single label entry instead
        /// of the per-label list.
        /// </summary>
        private void SetChmtMarkerByBset (uint bsetK, bool bOn) {
            DBAdapter adp = DBAdapter.GetDocPoint ();
            if (!adp.isConnectDB ()) return;

            T_LABELINFO_CS labelC = new T_LABELINFO_CS ();
            labelC.Set (D_LABEL._CHMT, D_CMD.CHMT_CMD, bsetK, bOn, false);
            labelC.SetCategory (D_LABELINFO._BSET);
            adp.mainAdapter.SetLabelInfo (labelC);
        }
        #endregion

        #region 원본의 체크 상태로 되돌린다.
        /// <summary>
        /// 원본의 체크 상태로 되돌린다.
        /// </summary>
        private void RestoreCheckInfo (bool bRedraw) {
            DBAdapter adp = DBAdapter.GetDocPoint ();
            if (!adp.isConnectDB ()) return;

            //원래 상태로 되돌린다.
            // Both layer and mesh visibility are restored, whatever stage the combo box or the
            // timer last showed.
            foreach (uint key in _dicOriginLayr.Keys) adp.mainAdapter.SetVisibleLayr (key, _dicOriginLayr[key], false);
            foreach (uint key in _dicOriginMesh.Keys) adp.mainAdapter.SetVisibleMesh (key, _dicOriginMesh[key], false);

            // The visibility calls pass false for redraw, so without bRedraw the restored state is
            // not flushed here; the radio handler relies on a following UpdateCurStageCheckInfo to
            // flush instead.
            if (bRedraw) adp.mainAdapter.FlushShowHideEntity ();


            foreach (KeyValuePair<uint, List<T_LABELINFO_CS>> item in _dicOrgLset) {
                for (int i = 0; i < item.Value.Count; i++) adp.mainAdapter.SetLabelInfo (item.Value[i]);
            }

            bool bExistChmt = false;
            foreach (KeyValuePair<uint, List<T_LABELINFO_CS>> item in _dicOrgBset) {
                bExistChmt = false;
                for (int i = 0; i < item.Value.Count; i++) {
                    if (item.Value[i].nCmd == D_CMD.CHMT_CMD) bExistChmt = true;
                    adp.mainAdapter.SetLabelInfo (item.Value[i]);
                }
                // Boundary-set inequality markers are always switched off on restore, whatever
                // their original state.
                if (bExistChmt) SetChmtMarkerByBset (item.Key, false);
            }

            if (_dicOrgLset.Count > 0 || _dicOrgBset.Count > 0) {
                adp.mainAdapter.UpdateLabelDataAll (true);
            }
        }
        #endregion

        #region 윈도우 컨트롤에서 발생하는 이벤트 처리
        #region OnLoadForm
        /// <summary>
        /// OnLoad 이벤트 처리
        /// </summary>
        private void OnLoadForm (object sender, System.EventArgs e) {
            InitializeStageCmb (); //단계 콤보박스 초기화
            // Must run after the combo fills but before any stage is applied, so the captured
            // state is the display as it was before the dialog changed it.
            InitOriginCheckData (); //체크할 레이어오브메쉬, 메쉬, 라벨 데이터를 초기화한다.

            // At load the per-stage option is checked by default, so Start stays disabled until
            // full simulation is chosen.
            btnStart.Enabled = rdoTotalSimulate.Checked;

            if (rdoSelectStage.Checked) {
                uint curStagK = cmbStage.GetCurSelKey ();
                UpdateCurStageCheckInfo (curStagK);
            }
        }
        #endregion

        #region 폼이 닫혔을때 처리
        /// <summary>
        /// 폼이 닫혔을때 처리
        /// </summary>
        private void OnFormClosed (object sender, FormClosedEventArgs e) {
            // The timer is stopped first so no tick reapplies a stage after the original display
            // has been restored.
            SimulateStop ();

            RestoreCheckInfo (true);

            DBAdapter adp = DBAdapter.GetDocPoint ();
            if (!adp.isConnectDB ()) return;

            // Leaves the view with partial factor 0 instead of the last stage's factor.
            adp.mainAdapter.SetPartialFactorKey (0);//파샬팩터를 초기화한다.
        }
        #endregion

        #region btnStart_Click
        /// <summary>
        /// Start 버튼 클릭 이벤트 처리
        /// </summary>
        private void btnStart_Click (object sender, System.EventArgs e) {
            SimulateStart ();

            btnStart.Enabled = false;
            btnStop.Enabled = true;
        }
        #endregion

        #region btnStop_Click
        /// <summary>
        /// Stop 버튼 클릭 이벤트 처리
        /// </summary>
        private void btnStop_Click (object sender, System.EventArgs e) {
            SimulateStop ();

            btnStart.Enabled = true;
            btnStop.Enabled = false;
            // Stopping returns the display to the state captured at load rather than leaving the
            // last simulated stage shown.
            RestoreCheckInfo (true);
        }
        #endregion

        #region btnClose_Click
        /// <summary>
        /// Close 버튼 클릭 이벤트 처리
        /// </summary>
        private void btnClose_Click (object sender, System.EventArgs e) {
            DialogResult = DialogResult.Cancel;
            Close ();
        }
        #endregion

        #region _runTimer_Tick
        /// <summary>
        /// 단계 모사 타이머 이벤트 처리
        /// </summary>
        private void _runTimer_Tick (object sender, System.EventArgs e) {
            // _aStagKs is filled only when the dialog loads; once every stage has been shown, the
            // timer stops and Start becomes available again.
            if (_nCurStage >= _aStagKs.Length) {
                SimulateStop ();

                btnStart.Enabled = true;
                btnStop.Enabled = false;
                return;
            }

            // Post-increment shows the stage at the current index, then advances, so stage 0
            // appears on the first tick, one interval after Start rather than at once.
            UpdateCurStageCheckInfo (_aStagKs[_nCurStage++]);
        }
        #endregion

        #region cmbStage_SelectedIndexChanged
        /// <summary>
        /// 단계 콤보박스의 인텍스 변경 이벤트 처리
        /// </summary>
        private void cmbStage_SelectedIndexChanged (object sender, System.EventArgs e) {
            // Ignores selection changes made by InitializeStageCmb.
            if (_InitCtrl) return;

            UpdateCurStageCheckInfo (cmbStage.GetCurSelKey ());
        }
        #endregion

        #region rdoTotalSimulate_CheckedChanged
        /// <summary>
        /// 라디오버튼의 Check 상태 이벤트 처리
        /// </summary>
        private void rdoTotalSimulate_CheckedChanged (object sender, System.EventArgs e) {
            // The combo box is usable only in per-stage mode; full simulation steps through all
            // stages by itself.
            if (rdoSelectStage.Checked) { SimulateStop (); btnStop.Enabled = false; }
            cmbStage.Enabled = rdoSelectStage.Checked;

            btnStart.Enabled = trbRunningTime.Enabled = lblRunningTime.Enabled = lblTime.Enabled =
                lblMinTime.Enabled = lblStandardTime.Enabled = lblMaxTime.Enabled =
                lblAppendix.Enabled = rdoTotalSimulate.Checked;

            // Switching mode first restores the original display; in per-stage mode the selected
            // stage is then applied on top of it.
            RestoreCheckInfo (rdoTotalSimulate.Checked);

            if (rdoSelectStage.Checked) {
                uint curStagK = cmbStage.GetCurSelKey ();
                UpdateCurStageCheckInfo (curStagK);
            }

            if (rdoTotalSimulate.Checked) trbRunningTime.Focus ();
        }
        #endregion

        #region trbRunningTime_Scroll
        /// <summary>
        /// 트랙바를 기준으로 시간 설정 이벤트 처리
        /// </summary>
        private void trbRunningTime_Scroll (object sender, System.EventArgs e) {
            // Trackbar 1..20 maps to seconds: 1..10 give tenths (3 -> 0.3 s, 10 -> 1 s), 11..19
            // give the remainder (14 -> 4 s), and 20 gives 0, so the next line turns it into 10 s.
            _curRunningTime = trbRunningTime.Value > 10 ? trbRunningTime.Value % 10 : trbRunningTime.Value / 10.0;
            // Only value 20 reaches zero here, so the 1..20 range covers 0.1 s through 10 s with
            // no gap.
            if (_curRunningTime == 0) _curRunningTime = 10;

            lblTime.Text = _curRunningTime.ToString () + TM._LS ("IDS_CMD_SIMULSTAG_SECOND");
        }
        #endregion

        #region OnHelpRequested
        /// <summary>
        /// 도움말 이벤트 처리
        /// </summary>
        private void OnHelpRequested (object sender, HelpEventArgs hlpevent) {
            DBAdapter adp = DBAdapter.GetDocPoint ();
            if (!adp.isConnectDB ()) return;

            FormMainBase mainView = adp.CtrlManager.FormMain;
            if (mainView != null) mainView.ExecuteOnlineHelp (sender, hlpevent);
        }
        #endregion
        #endregion
    }
}
