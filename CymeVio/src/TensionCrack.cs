/*
 * Edits one tension-crack record held in a T_TSCR_CS object, identified by a uint key where 0
 * means a record that does not exist yet. Data2Dlg fills the working object from the database
 * through bndrAdapter, or with defaults, and then pushes every field into the controls. Each
 * control's change event runs a matching Dlg2Data* method that copies that one field back into the
 * working object. Dlg2Data then saves the whole object, adding or modifying it. OnLoad must
 * initialize the boundary-set combo before the first load, and the _bData2Dlg flag keeps control
 * events raised during loading from writing back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using gdbAdapter;
using GTS2D_adp;
using MLib;

namespace CymeVio
{
    public partial class TensionCrack : SFormBase, DBUpdateConnector
    {
        /// <summary>
        /// Backing key; 0 makes Data2Dlg start from defaults and Dlg2Data call AddTscr instead of
        /// ModifyTscr.
        /// </summary>
        uint _key = 0;
        public uint Key
        {
            get
            {
                return _key;
            }
            set
            {
                _key = value;

                // Before the window handle exists only the key is stored; OnLoad calls Data2Dlg
                // later, so the record is still loaded once.
                if (btnOK.IsHandleCreated == false)
                {
                    return;
                }

                Data2Dlg();
            }
        }
        /// <summary>
        /// Write-only lookup by boundary value: GetKeyByBsetTscr fills a list and the first key
        /// found becomes Key. If the list is empty, Key keeps its previous value. Passing 0
        /// switches the dialog to a new record.
        /// </summary>
        public uint BndrKey
        {
            set
            {
                if (value != 0)
                {
                    DBAdapter dbAdapter = DBAdapter.GetDocPoint();

                    List<uint> keyList = new List<uint>();

                    dbAdapter.bndrAdapter.GetKeyByBsetTscr(value, keyList);
                    if (keyList.Count > 0)
                    {
                        this.Key = keyList[0];
                    }
                }
                else
                {
                    this.Key = 0;
                }
            }
        }

        public TensionCrack()
            : this(0)
        {
        }

        T_TSCR_CS _TscrCS = new T_TSCR_CS();

        /// <summary>
        /// True while a Data2Dlg* method assigns a control, so the change event that assignment
        /// raises leaves _TscrCS untouched.
        /// </summary>
        bool _bData2Dlg = false;

        /// <summary>
        /// The key goes into _key rather than Key, so nothing is loaded here; loading waits for
        /// OnLoad.
        /// </summary>
        public TensionCrack(uint key)
        {
            InitializeComponent();

            ApplyLanguage();

            // Value Range Check를 위해 값 초기화
            txtAngle.AddRangeOption(new ValueRange(ValueRangeType.NumberRange_OVER, 45));
            txtAngle.AddRangeOption(new ValueRange(ValueRangeType.NumberRange_TO, 65));
            txtDegreeOfSaturation.AddRangeOption(new ValueRange(ValueRangeType.NumberRange_FROM, 0));
            txtDegreeOfSaturation.AddRangeOption(new ValueRange(ValueRangeType.NumberRange_TO, 1));

            _key = key;
        }

        protected override void ApplyLanguage()
        {
            this.lblBCSet.Text = TM._LS("IDS_BOUNDARY_SET");
            this.grpTensionBlock.Text = TM._LS("IDS_CMD_TSCR_INPUT");
            this.rdoAutoSearch.Text = TM._LS("IDS_CMD_AUTO_SEARCH");
            this.rdoAngle.Text = TM._LS("IDS_CMD_TSCR_ANGLE");
            this.rdoCurve.Text = TM._LS("IDS_CURVE");
            this.btnCurve.UpdateText();
            this.chkConsiderPressure.Text = TM._LS("IDS_CMD_TSCR_CONSIDER_PRESSURE");
            this.lblDegreeOfSaturation.Text = TM._LS("IDS_CMD_TSCR_DEGREE_OF_SATURATION");
            this.btnOK.Text = TM._LS("IDS_OK");
            this.btnClose.Text = TM._LS("IDS_CLOSE");
            this.btnApply.Text = TM._LS("IDS_APPLY");
            this.Text = TM._LS("IDS_SWX_TSCR");
        }

        // Key값을 이용하여 대화상자에 데이터를 삽입.
        public override void Data2Dlg()
        {
            // For an existing key, a failed GetTscr returns at once and leaves the controls and
            // enabled states as they were.
            if (Key == 0)
            {
                // 신규 입력....
                _TscrCS.Initialize();
            }
            else
            {
                DBAdapter DocPoint = DBAdapter.GetDocPoint();

                // 기존 객체....
                if (DocPoint.bndrAdapter.GetTscr(Key, _TscrCS) == false)
                {
                    return;
                }
            }

            Data2DlgAll();

            // Enabled states are derived from the freshly loaded nType and bConsiderPressure.
            ChangedAll();
        }

        private void Data2DlgAll()
        {
            // Each step below sets _bData2Dlg around its own assignment, so no step writes back
            // into the working object.
            Data2DlgBsetK();

            Data2DlgType();
            Data2DlgAngle();
            Data2DlgCurvK();

            Data2DlgConsiderPressure();
            Data2DlgDegreeOfSaturation();
        }

        private void Data2DlgBsetK()
        {
            _bData2Dlg = true;

            // 경계치 세트 입력
            if (_TscrCS.BsetK != 0)
            {
                if (this.cmbBndrSet.SetCurrentSelByKey(_TscrCS.BsetK) == false)
                {
                }
            }
            else
            {
                // A new record with no boundary set shows a new set name. For Key 0, Dlg2Data
                // later passes this combo text to AddTscr.
                DBAdapter DocPoint = DBAdapter.GetDocPoint();

                this.cmbBndrSet.Text = DocPoint.bndrAdapter.GetNewBndrSet();
            }

            _bData2Dlg = false;
        }

        private void Data2DlgType()
        {
            _bData2Dlg = true;

            // nType maps 0 to auto search, 1 to angle and 2 to curve; any other value leaves all
            // radios unchanged.
            if (_TscrCS.nType == 0)
            {
                rdoAutoSearch.Checked = true;
            }
            else if (_TscrCS.nType == 1)
            {
                rdoAngle.Checked = true;
            }
            else if (_TscrCS.nType == 2)
            {
                rdoCurve.Checked = true;
            }

            _bData2Dlg = false;
        }

        private void Data2DlgAngle()
        {
            _bData2Dlg = true;

            txtAngle.Value = _TscrCS.dAngle;

            _bData2Dlg = false;
        }

        private void Data2DlgCurvK()
        {
            _bData2Dlg = true;

            // CurvK 0 stands for no selected curve, so any earlier selection is cleared.
            if (_TscrCS.CurvK == 0)
            {
                btnCurve.DeselectSelectedKeys();
            }
            else
            {
                btnCurve.SetSelectedKey(_TscrCS.CurvK);
            }

            _bData2Dlg = false;
        }

        private void Data2DlgConsiderPressure()
        {
            _bData2Dlg = true;

            chkConsiderPressure.Checked = _TscrCS.bConsiderPressure;

            _bData2Dlg = false;
        }

        private void Data2DlgDegreeOfSaturation()
        {
            _bData2Dlg = true;

            this.txtDegreeOfSaturation.Value = _TscrCS.dDegreeOfSaturation;

            _bData2Dlg = false;
        }

        // 결과값을 DB에 반영.
        public override bool Dlg2Data()
        {
            DBAdapter DocPoint = DBAdapter.GetDocPoint();

            // The combo text is used only for a new record; an existing record is modified by key
            // and keeps its stored boundary set.
            if (Key == 0)
            {
                // 새로그리기....
                string bndrsetName = this.cmbBndrSet.Text;

                if (DocPoint.bndrAdapter.AddTscr(_TscrCS, bndrsetName) == false)
                {
                    return false;
                }
            }
            else
            {
                if (DocPoint.bndrAdapter.ModifyTscr(Key, _TscrCS) == false)
                {
                    return false;
                }
            }

            return true;
        }

        private void Dlg2DataBsetK()
        {
            if (_bData2Dlg == true)
            {
                return;
            }

            _TscrCS.BsetK = this.cmbBndrSet.GetCurSelKey();
        }

        private void Dlg2DataType()
        {
            if (_bData2Dlg == true)
            {
                return;
            }

            // If no radio is checked, the method returns early and nType keeps its old value.
            int nType = -1;

            if (rdoAutoSearch.Checked)
            {
                nType = 0;
            }
            else if (rdoAngle.Checked)
            {
                nType = 1;
            }
            else if (rdoCurve.Checked)
            {
                nType = 2;
            }
            else
            {
                return;
            }

            _TscrCS.nType = nType;

            // Enabled states follow the new type at once, without waiting for a full reload.
            TypeChanged();
        }

        private void Dlg2DataAngle()
        {
            if (_bData2Dlg == true)
            {
                return;
            }

            _TscrCS.dAngle = txtAngle.Value;
        }

        private void Dlg2DataCurvK()
        {
            if (_bData2Dlg == true)
            {
                return;
            }

            UInt32 curveKey;
            // An empty selection stores 0, the same value Data2DlgCurvK treats as no curve.
            if (btnCurve.GetSelectedKey(out curveKey))
            {
                _TscrCS.CurvK = curveKey;
            }
            else
            {
                _TscrCS.CurvK = 0;
            }
        }

        private void Dlg2DataConsiderPressure()
        {
            if (_bData2Dlg == true)
            {
                return;
            }

            _TscrCS.bConsiderPressure = chkConsiderPressure.Checked;

            // The saturation box is enabled or disabled right after the flag changes.
            ConsiderPressureChanged();
        }

        private void Dlg2DataDegreeOfSaturation()
        {
            if (_bData2Dlg == true)
            {
                return;
            }

            _TscrCS.dDegreeOfSaturation = txtDegreeOfSaturation.Value;
        }

        // 각 항목의 Enable 상태에 대한 갱신.....
        private void ChangedAll()
        {
            TypeChanged();

            ConsiderPressureChanged();
        }

        /// <summary>
        /// Only the input used by the chosen type is enabled: for example nType 1 enables txtAngle
        /// and disables btnCurve. Values outside 0 to 2 leave both as they were.
        /// </summary>
        private void TypeChanged()
        {
            if (_TscrCS.nType == 0)
            {
                this.txtAngle.Enabled = false;
                this.btnCurve.Enabled = false;
            }
            else if (_TscrCS.nType == 1)
            {
                this.txtAngle.Enabled = true;
                this.btnCurve.Enabled = false;
            }
            else if (_TscrCS.nType == 2)
            {
                this.txtAngle.Enabled = false;
                this.btnCurve.Enabled = true;
            }
        }

        private void ConsiderPressureChanged()
        {
            if (_TscrCS.bConsiderPressure == true)
            {
                this.txtDegreeOfSaturation.Enabled = true;
            }
            else
            {
                this.txtDegreeOfSaturation.Enabled = false;
            }
        }

        #region DBUpdateConnector 멤버

        // 객체 변경시 수행
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
        }

        #endregion

        protected override void OnHandleCreated( EventArgs e )
        {
            base.OnHandleCreated(e);

            DBAdapter DocPoint = DBAdapter.GetDocPoint();
            // Registration with NotifyCtrl happens only while a database is connected, and the
            // handle-destroyed path checks the same condition before disconnecting.
            if ( DocPoint.isConnectDB() == false )
            {
                return;
            }

            NotifyCtrl.connect(this);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);

            DBAdapter DocPoint = DBAdapter.GetDocPoint();
            if ( DocPoint.isConnectDB() == false )
            {
                return;
            }

            NotifyCtrl.disconnect(this);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The combo is filled before Data2Dlg so that SetCurrentSelByKey can find the stored
            // boundary-set key.
            this.cmbBndrSet.Initialize();
            Data2Dlg();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Enabled states are applied again from _TscrCS once the form is visible.
            ChangedAll();
        }

        private void cmbBndrSet_SelectedIndexChanged(object sender, EventArgs e)
        {
            Dlg2DataBsetK();
        }

        private void btnBndrSet_Click(object sender, EventArgs e)
        {
            // BoundarySet is opened modally only when no form with that name is already open. It
            // is disposed after it closes; otherwise the click does nothing.
            MFormBase boundary = MFormBase.FindFormByName("BoundarySet");
            if (boundary == null)
            {
                boundary = new BoundarySet();
                boundary.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, 0, 0, false);
                boundary.ShowDialog(this);
                boundary.Dispose();
            }
        }

        private void rdoTensionCrackType_CheckedChanged(object sender, EventArgs e)
        {
            Dlg2DataType();
        }

        private void txtAngle_ValueChanged(object sender, EventArgs e)
        {
            Dlg2DataAngle();
        }

        private void btnCurve_SelectedKeyListChanged(object sender, EventArgs e)
        {
            Dlg2DataCurvK();
        }

        private void chkConsiderPressure_CheckedChanged(object sender, EventArgs e)
        {
            Dlg2DataConsiderPressure();
        }

        private void txtDegreeOfSaturation_ValueChanged(object sender, EventArgs e)
        {
            Dlg2DataDegreeOfSaturation();
        }

        /// <summary>
        /// Key로 Data2Dlg(Key가 0이면 초기화)
        /// reset button을 누르면 실행
        /// DB에 없는 값 등에 의해 발생할 수 있는 문제 방지
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            Data2Dlg();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The dialog stays open when saving fails.
            if (Dlg2Data() == false)
            {
                return;
            }

            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            if (Dlg2Data() == false)
            {
                return;
            }

            // After a successful save the controls are reloaded through Data2Dlg using the current
            // Key.
            Data2Dlg();
        }

        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter DocPoint = DBAdapter.GetDocPoint();
            // Help is forwarded only when a database is connected and a main form exists;
            // otherwise the request is ignored.
            if (DocPoint.isConnectDB() == true)
            {
                FormMainBase formMain = DocPoint.CtrlManager.FormMain;
                if (formMain != null)
                {
                    formMain.ExecuteOnlineHelp(sender, hlpevent);
                }
            }
        }
    }
}
