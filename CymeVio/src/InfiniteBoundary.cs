/*
 * Collects quad element edges or curves, a boundary set name and an optional pole point, and
 * submits them as an infinite boundary through the boundary adapter. Dlg2Data copies the controls
 * into the _IfbnD and _PoleD fields before calling AddIfbn, and Data2Dlg copies those fields back
 * into the controls. OnLoad subscribes to the view's point-pick event and turns on quad element
 * selection; OnFormClosed undoes both and cancels the CAD mode. Apply and OK both go through
 * Dlg2Data and clear the preview and the selection only when it succeeds; Preview builds a
 * separate local record and leaves the fields alone.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using MLib;

using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    /// <summary>
    /// 무한경계
    /// </summary>
    public partial class InfiniteBoundary : GeomDrawLForm, DBUpdateConnector
    {
        /// <summary>
        /// _IfbnD keeps the object type last written by Dlg2Data and shown again by Data2Dlg;
        /// _PoleD keeps the pole flag and its X/Z coordinates in the same way.
        /// </summary>
        private T_IFBN_CS _IfbnD = new T_IFBN_CS();
        private T_POLE_CS _PoleD = new T_POLE_CS();

        private List<uint> _aSelKey = new List<uint>();     // 현재 선택 되어 있던 키

        // 명령 대화 상자 키
        private uint _key;
        public uint Key
        {
            get { return _key; }
            set
            {
                // Before the handle exists the controls are not refreshed here; OnLoad calls
                // Data2Dlg anyway. The constructor writes _key directly and skips this setter.
                _key = value;

                if (!btnOK.IsHandleCreated)
                    return;

                Data2Dlg();
            }
        }

        /// <summary>Constructor</summary>
        public InfiniteBoundary() : this(0) { }

        /// <summary>Constructor with pular key</summary>
        public InfiniteBoundary(uint key)
        {
            InitializeComponent();    // 자원을 불러옵니다.
            ApplyLanguage();

            // Setting index 0 selects the quad element edge entry and raises
            // cmbType_SelectedIndexChanged, which sets btnSelect.SelectType to EDGE.
            cmbType.SelectedIndex = 0;       // 'NODE'를 선택상태로 만든다.
            SetPreviewType(D_LABEL._IFBN);   // 표시되는 타입 지정

            // 명령 대화 상자 키
            _key = key;
        }

        /// <summary>리소스로부터 언어를 받아와 대화상자에 적용한다.</summary>
        protected override void ApplyLanguage()
        {
            Text = TM._LS("IDS_SWX_INFINITE_BNDR");    // 명령 대화 상자 제목

            btnOK.Text = TM._LS("IDS_OK");
            btnCancel.Text = TM._LS("IDS_CLOSE");
            btnApply.Text = TM._LS("IDS_APPLY");

            // 종류
            cmbType.Items.Clear();
            // Item order matters: index 0 maps to EDGE and index 1 to CURVE in
            // cmbType_SelectedIndexChanged, and Data2Dlg uses nObjectType directly as the index.
            cmbType.Items.Add(TM._LS("IDS_SWX_QUAD_ELEM_EDGE"));
            cmbType.Items.Add(TM._LS("IDS_CURVE"));

            btnSelect.UpdateText();

            // BC SET
            lblBCSet.Text = TM._LS("IDS_BOUNDARY_SET");

            // GRP 객체선택
            grpSelect.Text = TM._LS("IDS_CMD_GRP_OBJECT");
            lblType.Text = TM._LS("IDS_KIND");         // 종류

            chkPole.Text = TM._LS("IDS_SWX_CMD_POLE_POINT");
        }

        /// <summary>
        /// IDBUpdateConnector 인터페이스
        /// </summary>
        /// <param name="lHint">데이터 갱신 이유</param>
        /// <param name="nDBID">객체 종류</param>
        /// <param name="nCMD">수행 명령</param>
        /// <param name="bDirectDrawLabel">문자면 갱신 필요 확인</param>
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
        }

        /// <summary>데이터를 대화상자로</summary>  
        public override void Data2Dlg()
        {
            // The point box is editable only while the pole flag is set; its coordinates are
            // filled in either way.
            chkPole.Checked = _PoleD.bUserInput;
            txtCenterPoint.Enabled = _PoleD.bUserInput;
            txtCenterPoint.SetCoordinate(_PoleD.dX, _PoleD.dZ);

            // nObjectType 0 selects edges and 1 selects curves; the assignment raises
            // SelectedIndexChanged, which updates btnSelect.SelectType to match.
            cmbType.SelectedIndex = _IfbnD.nObjectType;
        }

        /// <summary>대화상자로부터의 데이터 읽기</summary>
        public override bool Dlg2Data()
        {
            // 1. 자료구조로부터 CtrlSystem 읽기
            DBAdapter adp = DBAdapter.GetDocPoint();

            // 2. 선택한 ENTITY 키 받기
            if (!adp.isConnectDB())
            { return false; }

            // Checks run in order: empty selection, then empty boundary set name. Either one shows
            // a message and returns false before _IfbnD or _PoleD is changed.
            List<uint> aSelKey = btnSelect.GetSelectedKeyList();
            if (aSelKey.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_OBJ"), DBAdapter.GetProductName());
                return false;
            }

            if(cmbBndrSet.Text == "")
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_BNDR"), DBAdapter.GetProductName());
                return false;
            }

            // 3. 입력 값 받기
            _IfbnD.Initialize();

            // The type is taken from btnSelect.SelectType rather than the combo index, though the
            // combo handler keeps the two in step.
            _IfbnD.nObjectType = (btnSelect.SelectType == SelectType.EDGE ? 0 : 1);

            List<int> aSelSide = new List<int>();

            // Edges need a side for each element key, so aSelSide is filled only in this branch;
            // for curves it is passed on empty.
            if (_IfbnD.nObjectType == 0)
            {
                List<uint> aSelKey2 = new List<uint>();

                Dictionary<uint, EdgeSide> keyEdgeSideDict = btnSelect.GetSelectedEdgeDictionary();
                EdgeSide.GetMatchedKeySideArray(aSelKey, keyEdgeSideDict, aSelKey2, aSelSide);

                // The matched keys replace the raw selection so that keys and sides passed to
                // AddIfbn line up index by index.
                aSelKey = aSelKey2;
            }

            // The coordinates are read even when the box is unchecked and disabled; bUserInput is
            // stored alongside them.
            _PoleD.bUserInput = chkPole.Checked;
            _PoleD.dX = txtCenterPoint.X;
            _PoleD.dZ = txtCenterPoint.Z;

            // The boolean from AddIfbn is the method's result, so Apply and OK clear the preview
            // and selection only when the boundary was added.
            return adp.bndrAdapter.AddIfbn(_PoleD, aSelKey, aSelSide, _IfbnD, cmbBndrSet.Text);
        }

        #region 포인트 픽업 관련

        private delegate void UpdateViewCallback(double[] aValueType);

        public void viewCtrl_GetPoints(double[] aValueType)
        {
            // GetPoints may be raised off the UI thread; Invoke runs UpdateByFixedPoint
            // synchronously on the form's thread before returning.
            if (InvokeRequired)
            {
                UpdateViewCallback callback
                    = new UpdateViewCallback(UpdateByFixedPoint);

                Invoke(callback, new object[] { aValueType });
                return;
            }

            UpdateByFixedPoint(aValueType);
        }

        private void UpdateByFixedPoint(double[] aValueType)
        {
            DBAdapter adp = DBAdapter.GetDocPoint();

            // Elements 0 and 1 are taken as X and Z and converted out of CAD length units. The box
            // is overwritten whether or not chkPole is checked.
            double dX = adp.mainAdapter.ConvertUnitLengthCADOut(aValueType[0]);
            double dZ = adp.mainAdapter.ConvertUnitLengthCADOut(aValueType[1]);

            txtCenterPoint.SetCoordinate(dX, dZ);
        }        
        #endregion

        #region Form 기본 이벤트 핸들

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            DBAdapter adp = DBAdapter.GetDocPoint();
            if (!adp.isConnectDB())
                return;

            // Registers for notifyUpdate only when a database is connected; OnHandleDestroyed
            // disconnects under the same check.
            NotifyCtrl.connect(this);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);

            DBAdapter adp = DBAdapter.GetDocPoint();
            if (!adp.isConnectDB())
                return;

            NotifyCtrl.disconnect(this);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // 마우스 포인트 이벤트
            ViewCtrl viewCtrl = ViewCtrl.Instance;
            // OnFormClosed removes the handler with a new delegate for the same method, which
            // matches because delegates compare by target and method.
            viewCtrl.GetPoints += new ViewCtrl.DelegateGetPoints(viewCtrl_GetPoints);

            // ENTITY 선택
            DBAdapter db = DBAdapter.GetDocPoint();
            // Quad element selection stays on while the dialog is open and is switched off in
            // OnFormClosed.
            db.SelectControl.SetQuadElemMode(true);

            Data2Dlg();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            OnPreview();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            ViewCtrl viewCtrl = ViewCtrl.Instance;
            viewCtrl.GetPoints -= new ViewCtrl.DelegateGetPoints(viewCtrl_GetPoints);

            base.OnFormClosed(e);

            DBAdapter db = DBAdapter.GetDocPoint();
            db.SelectControl.SetQuadElemMode(false);
            db.CtrlManager.FormMain.CancelCadMode();
        }

        #endregion

        #region UI 이벤트 핸들

        private void chkPole_Click(object sender, EventArgs e)
        {
            // Checking moves focus into the box and unchecks btnSelect through
            // txtCenterPoint_Enter; unchecking calls the empty Leave handler.
            txtCenterPoint.Enabled = chkPole.Checked;

            if(chkPole.Checked)
            {
                txtCenterPoint.Focus();
                txtCenterPoint_Enter(sender, e);
            }
            else
            {
                txtCenterPoint_Leave(sender, e);
            }
        }

        private void txtCenterPoint_CoordinateChanged(object sender, EventArgs e)
        {
        }

        private void txtCenterPoint_Enter(object sender, EventArgs e)
        {
            btnSelect.Checked = false;
        }

        private void txtCenterPoint_Leave(object sender, EventArgs e)
        {
        }

        private void txtCenterPoint_PointModeChanged(object sender, EventArgs e)
        {
            UpdatePreviewData();
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            btnSelect.SelectMode = true;
        }

        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // ApplyLanguage clears the items, which raises this event with no items, so the
            // handler returns early; a -1 index falls back to edges.
            if (cmbType.Items.Count == 0)
                return;
            
            if (cmbType.SelectedIndex < 0)
                cmbType.SelectedIndex = 0;

            btnSelect.SelectType = (cmbType.SelectedIndex == 0 ? SelectType.EDGE : SelectType.CURVE);
        }

        private void btnBndrSet_Click(object sener, EventArgs e)
        {
            // BoundarySet opens as a modal dialog only when no form with that name is found;
            // otherwise the click does nothing.
            MFormBase form = MFormBase.FindFormByName("BoundarySet");
            if (form == null)
            {
                form = new BoundarySet();
                form.SetInitPos(MFormBaseInitPos.CENTER, 0, 0, false);
                form.ShowDialog(this);
                form.Dispose();
            }
        }

        private void btnReset_Click(object sener, EventArgs e)
        {
            // Reset passes true, while Apply, OK and Cancel pass false.
            CheckPreviewData(true);

            List<uint> aSelKey = btnSelect.GetSelectedKeyList();
            if (aSelKey.Count > 0)
            {
                btnSelect.DeselectSelectedKeys();
            }

            // Only the selection and the point are reset; the pole checkbox and the type combo
            // keep their state.
            txtCenterPoint.SetCoordinate(0, 0);
        }

        private void btnApply_Click(object sener, EventArgs e)
        {
            if(!Dlg2Data())  { return; }

            // On success the controls are reloaded from the fields just written, and the dialog
            // stays open for the next entry.
            Data2Dlg();
            CheckPreviewData(false);
            btnSelect.DeselectSelectedKeys();
        }

        private void btnOK_Click(object sener, EventArgs e)
        {
            if (Dlg2Data())
            {
                CheckPreviewData(false);
                btnSelect.DeselectSelectedKeys();
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel clears the preview and deselects only when something is selected, then closes
            // either way.
            List<uint> aSelKey = btnSelect.GetSelectedKeyList();
            if (aSelKey.Count > 0)
            {
                CheckPreviewData(false);
                btnSelect.DeselectSelectedKeys();
            }

            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            // 자료구조로부터 ADAPTER 읽기
            DBAdapter adp = DBAdapter.GetDocPoint();

            // 자료 연결 확인
            if (!adp.isConnectDB())
                return;

            List<uint> aSelKey = btnSelect.GetSelectedKeyList();
            if (aSelKey.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_OBJ"), DBAdapter.GetProductName());
                return;
            }

            if (cmbBndrSet.Text == "")
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_BNDR"), DBAdapter.GetProductName());
                return;
            }

            // 입력 값 받기
            T_IFBN_CS _IfbnD = new T_IFBN_CS();

            _IfbnD.nObjectType = (btnSelect.SelectType == SelectType.EDGE ? 0 : 1);

            List<int> aSelSide = new List<int>();

            if (_IfbnD.nObjectType == 0)
            {
                List<uint> aSelKey2 = new List<uint>();

                Dictionary<uint, EdgeSide> keyEdgeSideDict = btnSelect.GetSelectedEdgeDictionary();
                EdgeSide.GetMatchedKeySideArray(aSelKey, keyEdgeSideDict, aSelKey2, aSelSide);

                aSelKey = aSelKey2;
            }

            adp.bndrAdapter.AddPreviewIfbn(_IfbnD, aSelKey, aSelSide);

        }

        /// <summary>콘텍스트 도움말 F1 키</summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // 1. 자료구조로부터 CtrlSystem 읽기
            DBAdapter adp = DBAdapter.GetDocPoint();

            // 2. 자료 연결 확인
            if (!adp.isConnectDB()) { return; }

            FormMainBase formmain = adp.CtrlManager.FormMain;
            // Help is forwarded to the main form only when it exists; otherwise F1 does nothing
            // here.
            if (formmain != null) { formmain.ExecuteOnlineHelp(sender, hlpevent); }
        }

        #endregion
    }
}
