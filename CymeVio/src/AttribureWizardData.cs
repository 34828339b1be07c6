using System;
using System.Windows.Forms;
using System.Data;

using GTS2D_adp;

namespace CymeVio
{
    /// <summary>
    /// 경계면요소 특성 위저드
    /// </summary>
    public partial class AttribureWizardData : SFormBase
    {
        /// <summary>
        /// 경계면요소 옵션 데이터
        /// </summary>
        public gdbAdapter.T_INTERFACE_OPT IntfOpt
        {
            get
            {
                return _intfOpt;
            }
            set
            {
                // The dialog edits this same instance in place; callers read IntfOpt after an OK
                // result.
                _intfOpt = value;
            }
        }
        private gdbAdapter.T_INTERFACE_OPT _intfOpt = new gdbAdapter.T_INTERFACE_OPT();

        /// <summary>
        /// 경계면요소 특성 위저드 생성자
        /// </summary>
        public AttribureWizardData()
        {
            InitializeComponent();
            // Language text is applied after InitializeComponent so it replaces the designer's
            // default captions.
            ApplyLanguage();
            InitHandler();
        }

        /// <summary>
        /// 로드된 언어별 설정값 대입
        /// 다이얼로그의 컨트롤들을 언어별로 동적변경하는 기능 제공
        /// </summary>
        protected override void ApplyLanguage()
        {
            grpProperties.Text = TM._LS("IDS_PROPERTIES");
            chkConsiderElement.Text = TM._LS("IDS_CMD_ATTRWIZ_CONSIDER_ELEM");
            chkDilatancyAngle.Text = TM._LS("IDS_CMD_ATTRWIZ_DILATANCY_ANGLE");
            lblStrengthReduction.Text = TM._LS("IDS_CMD_ATTRWIZ_STRENGTH_REDUC");
            lblVitualThickness.Text = TM._LS("IDS_CMD_ATTRWIZ_VITUAL_THICKNESS");
            grpModel2Model.Text = TM._LS("IDS_CMD_ATTRWIZ_MODEL_TO_MODEL");
            rdoConstantShear.Text = TM._LS("IDS_CMD_ATTRWIZ_CONSTANT_SHEAR");
            lblReduceShear.Text = TM._LS("IDS_CMD_ATTRWIZ_REDUCE_SHEAR");
            rdoBrittle.Text = TM._LS("IDS_CMD_ATTRWIZ_BRITTLE");
            lblTensileStrength.Text = TM._LS("IDS_CMD_ATTRWIZ_TENSILE_STRENGTH");
            chkTensionCutoff.Text = TM._LS("IDS_CMD_ATTRWIZ_TENSION_CUT_OFF");
            btnOk.Text = TM._LS("IDS_OK");
            btnClose.Text = TM._LS("IDS_CANCEL");
            this.Text = TM._LS("IDS_CMD_ATTRWIZ");
        }

        /// <summary>
        /// 경계면요소 특성 대화창에 연결된 컨트롤 초기화 함수
        /// </summary>
        public override void InitCtrls()
        {
            // Tensile strength uses the elastic unit group and reduced shear stiffness the density
            // group, overriding the labels' designer text.
            txtDilatancyAngle.SetUnitType(gdbAdapter.D_UNITSYS._DEGREE);
            ulbDilatancyAngle.SetUnitType(gdbAdapter.D_UNITSYS._DEGREE);
            txtTensileStrength.SetUnitType(gdbAdapter.D_UNITSYS._ELAST);
            ulbTensileStrength.SetUnitType(gdbAdapter.D_UNITSYS._ELAST);
            txtReduceShear.SetUnitType(gdbAdapter.D_UNITSYS._DENSITY);
            ulbReduceShear.SetUnitType(gdbAdapter.D_UNITSYS._DENSITY);
        }

        /// <summary>
        /// 경계면 요소 옵션 데이터를 다이얼로그 컨트롤에 출력
        /// </summary>
        public override void Data2Dlg()
        {
            txtVitualThickness.Text = _intfOpt.dTv.ToString();
            txtStrengthReduction.Text = _intfOpt.dR.ToString();
            chkDilatancyAngle.Checked = _intfOpt.bAng;
            txtDilatancyAngle.SetValue(_intfOpt.dAng);
            chkConsiderElement.Checked = _intfOpt.bConsiderElemSize;

            chkTensionCutoff.Checked = _intfOpt.bTensionCutOff;
            txtTensileStrength.SetValue(_intfOpt.dTensileStrength);
            // nMode2Type 0 selects brittle; any other value shows constant shear, and Dlg2Data
            // writes it back as 1.
            rdoBrittle.Checked = (_intfOpt.nMode2Type == 0 ? true : false);
            rdoConstantShear.Checked = !rdoBrittle.Checked;
            txtReduceShear.SetValue(_intfOpt.dReducedShearStiffness);

            // Enable states are set here from the loaded check states because the Click handlers
            // only run on user clicks, not when Checked is assigned in code.
            txtDilatancyAngle.Enabled = ulbDilatancyAngle.Enabled = chkDilatancyAngle.Checked;
            lblTensileStrength.Enabled = txtTensileStrength.Enabled = chkTensionCutoff.Checked;
            // The Mode II group follows the tension cutoff check; the shear stiffness box inside
            // it is also gated by the radio buttons, so both must allow it.
            ulbTensileStrength.Enabled = grpModel2Model.Enabled = chkTensionCutoff.Checked;
            // Must run after the radio buttons are set above, otherwise the reduced shear box
            // keeps the state from before the data was loaded.
            UpdateByRdo();
        }

        /// <summary>
        /// 다이얼로그 컨트롤에 설정된 값으로 경계면 요소 옵션값 출력
        /// </summary>
        public override bool Dlg2Data()
        {
            // Text that is not a number is refused before anything is stored, so the dialog stays
            // open and the options keep their values.
            double dTv, dR;
            if (!double.TryParse(txtVitualThickness.Text, out dTv) || !double.TryParse(txtStrengthReduction.Text, out dR))
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_INVALID_VALUE"), DBAdapter.GetProductName());
                return false;
            }
            _intfOpt.dTv = dTv;
            _intfOpt.dR = dR;
            _intfOpt.bAng = chkDilatancyAngle.Checked;
            // Values are read even from disabled controls, so the stored angle, tensile strength
            // and shear stiffness keep whatever the boxes show regardless of the checkboxes.
            _intfOpt.dAng = txtDilatancyAngle.GetValue();
            _intfOpt.bConsiderElemSize = chkConsiderElement.Checked;

            _intfOpt.bTensionCutOff = chkTensionCutoff.Checked;
            _intfOpt.dTensileStrength = txtTensileStrength.GetValue();
            // Only 0 or 1 is ever written, so a loaded value such as 2 comes back as 1 after OK.
            _intfOpt.nMode2Type = (rdoBrittle.Checked == true ? 0 : 1);
            _intfOpt.dReducedShearStiffness = txtReduceShear.GetValue();
            return true;
        }

        /// <summary>
        /// 컨트롤과 핸들러를 연결하는 함수
        /// </summary>
        private void InitHandler()
        {
            // Both radio buttons share one handler because either click changes which one is
            // checked.
            rdoBrittle.Click += rdoBrittleConstantShear_Click;
            rdoConstantShear.Click += rdoBrittleConstantShear_Click;
        }

        /// <summary>
        /// 라디오 버튼에 의해서 컨트롤 활성화
        /// </summary>
        private void UpdateByRdo()
        {
            txtReduceShear.Enabled = rdoConstantShear.Checked;
        }


        #region controls handler
        /// <summary>
        /// 폼 Load 이벤트 처리 함수
        /// </summary>
        /// <param name="sender">이벤트 발생주체</param>
        /// <param name="e">이벤트 인수</param>
        private void OnLoadForm(object sender, EventArgs e)
        {
            // Unit types must be set before Data2Dlg so SetValue converts and displays in the
            // chosen unit system.
            InitCtrls();
            Data2Dlg();
        }

        /// <summary>
        /// 확인 버튼 클릭 이벤트 처리 함수
        /// </summary>
        /// <param name="sender">이벤트 발생주체</param>
        /// <param name="e">이벤트 인수</param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (Dlg2Data())
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// 취소 버튼 클릭 이벤트 처리 함수
        /// </summary>
        /// <param name="sender">이벤트 발생주체</param>
        /// <param name="e">이벤트 인수</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        
        /// <summary>
        /// 인장 절삭 체크시 컨트롤 활성화 이벤트 처리 함수
        /// </summary>
        /// <param name="sender">이벤트 발생주체</param>
        /// <param name="e">이벤트 인수</param>
        private void chkTensionCutoff_CheckedChanged(object sender, EventArgs e)
        {
            lblTensileStrength.Enabled = txtTensileStrength.Enabled = chkTensionCutoff.Checked;
            ulbTensileStrength.Enabled = grpModel2Model.Enabled = chkTensionCutoff.Checked;
            // Re-applies the radio rule whenever the group is re-enabled so the reduced shear box
            // matches the current radio choice.
            UpdateByRdo();
        }

        /// <summary>
        /// 팽창 각 체크 이벤트 처리 함수
        /// </summary>
        /// <param name="sender">이벤트 발생주체</param>
        /// <param name="e">이벤트 인수</param>
        private void chkDilatancyAngle_CheckedChanged(object sender, EventArgs e)
        {
            txtDilatancyAngle.Enabled = ulbDilatancyAngle.Enabled = chkDilatancyAngle.Checked;
        }
        #endregion controls handler
        
        #region radio button handlers
        /// <summary>
        /// 라디오 버튼 취성, 전단력 체크 이벤트 처리 함수
        /// </summary>
        /// <param name="sender">이벤트 발생주체</param>
        /// <param name="e">이벤트 인수</param>
        private void rdoBrittleConstantShear_Click(object sender, EventArgs e)
        {
            UpdateByRdo();
        }
        #endregion radio button handlers

        /// <summary>
        /// 온라인 도움말 호출 함수
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="hlpevent"></param>
        private void OnHelpRequested(object sender,System.Windows.Forms.HelpEventArgs hlpevent)
        {
            // dialog system - DB
            DBAdapter pDBAdpt = DBAdapter.GetDocPoint();
            // Help is only routed to the main form while a database document is connected;
            // otherwise the request is ignored.
            if (pDBAdpt.isConnectDB() == true)
            {
                FormMainBase pMain = pDBAdpt.CtrlManager.FormMain;
                // The main form may not exist yet, so a null check guards the help call.
                if (pMain != null) pMain.ExecuteOnlineHelp(sender, hlpevent);
            }
        }
    }
}
