/*
 * Shows and edits one SNEW analysis-control record and the strength parameter list of its owning
 * base record on a WinForms page. The constructor stores both records and the stage flag, builds
 * the designer controls, adds the water-level combo and sets localized captions. Nothing is read
 * from the records until the Load event fills the combos and calls Data2Dlg. Edits stay in the
 * controls until Dlg2Data copies them back and reassigns the shared list to the owner. After
 * loading, a change of strength type or a NEXCO click clears that list, and stage mode always
 * saves initial water as off and zero.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using gdbAdapter;
using GTS2D_adp;

namespace CymeVio
{
    /// <summary>
    /// This page edits one T_ACTL_SNEW_CS record plus the strength parameter list of its
    /// T_ACTL_BASE_CS owner.
    /// </summary>
    public class AnalCtrlSNewPage : UserControl
    {
        /// <summary>
        /// Owner record. OnLoadForm stamps its nActlType with the SNEW type, and Dlg2Data writes
        /// _dataL back into its aSnewGmat.
        /// </summary>
        private T_ACTL_BASE_CS _actl;
        /// <summary>
        /// Record being edited. btnAdvanced_Click passes this field by ref, so it can be replaced
        /// by another object while the page is open.
        /// </summary>
        private T_ACTL_SNEW_CS _data;
        /// <summary>
        /// Fixed at construction. When true, Data2Dlg locks the initial-water controls off and
        /// Dlg2Data stores bInitWL false, dInitWL 0 and WlfcK 0.
        /// </summary>
        private bool _isStage = false;
        /// <summary>
        /// Stays true through the constructor and the body of Data2Dlg. This keeps the selection
        /// events raised while filling the controls from clearing _dataL in UpdateParamBtn.
        /// </summary>
        private bool _isInit = true;
        /// <summary>
        /// Public and the same list object as the owner's aSnewGmat. UpdateParamBtn clears it in
        /// place after loading, so the owner's list empties too, even before Dlg2Data runs.
        /// </summary>
        public System.Collections.Generic.List<T_SNEW_GMAT_CS> _dataL;

        /// <summary>
        /// Keys for cmbAnalMethod, stored as int in nAnalMethod. The gaps in the numbering are part
        /// of the stored values, so entries must keep these exact numbers.
        /// </summary>
        private enum E_METHOD_TYPE { _FELLENIUS = 1, _FELLENIUS_LOAD = 7, _FELLENIUS_RIVER = 8, _FELLENIUS_EMBANK = 9, _MOD_FELLENIUS_EMBANK = 10 }
        /// <summary>
        /// Only the numeric values 0 and 1 matter. Data2Dlg and Dlg2Data map 0 to rdoLeft and 1 to
        /// rdoRight.
        /// </summary>
        private enum E_SLOPE_DIR { _SURF_LENGTH = 0, _SLICE_WIDTH }
        /// <summary>
        /// Keys for cmbStrength and stored in nParamType. They pick the strength parameter form in
        /// btnStrengthParam_Click and decide whether UpdateParamBtn enables its button.
        /// </summary>
        private enum E_STRENGTH_TYPE { _NONE = 0, _REMAIN = 1, _MOMENT = 2 }
        /// <summary>
        /// Values stored in nEqDir. A stored 0 or any value outside 1 to 4 checks no direction
        /// button.
        /// </summary>
        private enum E_EQDIR_TYPE { _PLUS = 1, _MINUS = 2, _ABSMAX = 3, _PLUSMINUS = 4 }
        /// <summary>
        /// Plain accessors over _actl and _data. SNEW always reads the current _data, so a record
        /// swapped in by the advanced dialog is what later reads and writes see.
        /// </summary>
        public T_ACTL_BASE_CS ACTL { get { return _actl; } set { _actl = value; } }
        public T_ACTL_SNEW_CS SNEW { get { return _data; } set { _data = value; } }

        /// <summary>
        /// _dataL shares the list held by actl.aSnewGmat. Values reach the controls only in the
        /// Load handler, not here.
        /// </summary>
        public AnalCtrlSNewPage(T_ACTL_BASE_CS actl, T_ACTL_SNEW_CS data, bool isStage)
        {
            // A null actl throws a NullReferenceException on the _dataL assignment, before any
            // control exists.
            _isStage = isStage;
            ACTL = actl;
            SNEW = data;
            _dataL = actl.aSnewGmat;

            // Windows Form Designer 지원에 필요합니다.
            InitializeComponent();

            CustomComponent();

            // Overwrites the Korean captions set by the designer. It runs before Load, so the
            // combos are still empty at this point.
            ApplyLanguage();
        }

        /// <summary>
        /// This creates the water-level combo and the Advanced button handler outside the designer
        /// code. It must run after InitializeComponent, which creates components and btnAdvanced.
        /// </summary>
        private void CustomComponent()
        {
            // 
            // cmbInitWL
            // 
            this.cmbInitWL = new WlfcComboBox(this.components);
            // Configured like the designer's cmbAnalMethod, with display text from strValue and
            // keys from Key, so SetCurrentSelByKey and GetCurSelKey work on it the same way.
            this.cmbInitWL.DisplayMember = "strValue";
            this.cmbInitWL.DropDownHeight = 200;
            this.cmbInitWL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInitWL.FormattingEnabled = true;
            this.cmbInitWL.IntegralHeight = false;
            // Placed at the right end of the initial-water row, next to txtInitWL and untInitWL.
            this.cmbInitWL.Location = new System.Drawing.Point(232, 540);
            this.cmbInitWL.Name = "cmbInitWL";
            this.cmbInitWL.Size = new System.Drawing.Size(134, 20);          
            this.cmbInitWL.TabIndex = 7;
            this.cmbInitWL.ValueMember = "Key";
            // Attached before OnLoadForm fills and selects the combo, so those programmatic
            // selections also run the handler.
            this.cmbInitWL.SelectedIndexChanged += new EventHandler(cmbInitWL_SelectedIndexChanged);
            // Added straight to the page rather than to a group box, like the other initial-water
            // controls.
            this.Controls.Add(this.cmbInitWL);
            // Wired here because the designer code leaves btnAdvanced without a Click handler.
            this.btnAdvanced.Click += new System.EventHandler(this.btnAdvanced_Click);
        }

        #region > 언어적용 <
        /// <summary>
        /// Only assigns Text properties, so calling it again just refreshes the captions.
        /// </summary>
        public void ApplyLanguage()
        {
            this.grpAnlysis.Text = TM._LS("IDS_CMD_ANAL_METHOD");                
            this.lblAnalMethod.Text = TM._LS("IDS_CMD_ANAL_METHOD");
            // The caption is built from two separate lookups, a NEXCO prefix and the design-method
            // text.
            this.chkNEXCO.Text = TM._LSX("NEXCO") + TM._LS("IDS_DESIGN_METHOD");
            this.lblStrengthLow.Text = TM._LS("IDS_STRENGTH_LOW");
            this.btnStrengthParam.Text = TM._LS("IDS_CMD_NEWMARK_STRENGTH_PARAM") + "...";
            this.grpTry.Text = TM._LS("IDS_CMD_ANALCTRL_TRY_AND_ERROR");
            this.lblNumSlice.Text = TM._LS("IDS_CMD_ANALCTRL_NUM_SLICE");
            this.lblSFTol.Text = TM._LS("IDS_CMD_ANALCTRL_SF_TOL");
            this.lblMinSlipThick.Text = TM._LS("IDS_CMD_ANALCTRL_MIN_SLIP_THICK");
            this.grpCalcOpt.Text = TM._LSX("Newmark") + TM._LS("IDS_CMD_DPRO_CALC_OPT");
            this.rdoMinSafe.Text = TM._LS("IDS_CMD_MIN_SAFETY");
            this.rdoTotalSafe.Text = TM._LS("IDS_CMD_TOTAL_SAFETY");
            this.grpDir.Text = TM._LS("IDS_CMD_NEWMARK_EQ_DIR");
            this.rdoPlus.Text = TM._LS("IDS_CMD_NEWMARK_PLUS");
            this.rdoMinus.Text = TM._LS("IDS_CMD_NEWMARK_MINUS");
            this.rdoAbsMax.Text = TM._LS("IDS_CMD_ABS_MAX");
            this.rdoPlusMinus.Text = TM._LS("정(+),부(-)","IDS_CMD_NEWMARK_PLUSMINUS");
            this.grpSlopeDir.Text = TM._LS("IDS_CMD_ANALCTRL_DIRECTION");                
            this.rdoRight.Text = TM._LS("IDS_CMD_ANALCTRL_RIGHT_TO_LEFT");
            this.rdoLeft.Text = TM._LS("IDS_CMD_ANALCTRL_LEFT_TO_RIGHT");
            this.btnAdvanced.Text = TM._LS("IDS_SWX_ADVANCED_OPT");
            this.chkPrintResult.Text = TM._LS("IDS_SWX_PRINT_RESULT");
            this.chkInitWL.Text = TM._LS("IDS_CMD_ANALCTRL_INIT_WL");
            this.lblConvMaxNum.Text = TM._LS("IDS_CMD_ANALCTRL_MAX_ITER");
        }
        #endregion
        #region > Dialog <
        /// <summary>
        /// Called only from OnLoadForm, after the unit types are set and all combos are filled.
        /// </summary>
        private void Data2Dlg()
        {
            // The stored int is cast to uint to match the combo keys. Method keys are 1, 7, 8, 9
            // and 10, not list positions.
            this.cmbAnalMethod.SetCurrentSelByKey((uint)SNEW.nAnalMethod);
            this.chkNEXCO.Checked = SNEW.bNexco;
            uint k = (uint)SNEW.nParamType;
            this.cmbStrength.SetCurrentSelByKey(k);
            // Only the disabled case is set here. The enabled state otherwise comes from the
            // designer default or from UpdateParamBtn firing on the selection above.
            if (!SNEW.bNexco && k == 0) { this.btnStrengthParam.Enabled = false; }
            // NumericUpDown throws if given a value below its Minimum of 1, so stored values of 0
            // or less are shown as 1.
            this.txtConvMaxNum.Value = (SNEW.nConvMaxNum < 1) ? 1: SNEW.nConvMaxNum;
            this.txtNumSlice.Value = (SNEW.nSlice < 1) ? 1 : SNEW.nSlice;
            // SetValue goes through the unit-aware text box. OnLoadForm gives txtSFTol no unit and
            // txtMinSlipThick a length unit just before this call.
            this.txtSFTol.SetValue(SNEW.dSafeTol);
            this.txtMinSlipThick.SetValue(SNEW.dSliceMinThick);
            // Only 0 and 1 select a button. Any other value leaves both unchecked, and Dlg2Data
            // then saves 1.
            this.rdoMinSafe.Checked = (SNEW.nCalcOpt == 0);
            this.rdoTotalSafe.Checked = (SNEW.nCalcOpt == 1);
            {
                // An unknown direction checks no button. Dlg2Data then leaves nEqDir unchanged
                // because none of its branches match.
                switch (SNEW.nEqDir)
                {
                    case (int) E_EQDIR_TYPE._PLUS: { this.rdoPlus.Checked = true; break; }
                    case (int) E_EQDIR_TYPE._MINUS: { this.rdoMinus.Checked = true; break; }
                    case (int) E_EQDIR_TYPE._PLUSMINUS: { this.rdoPlusMinus.Checked = true; break; }
                    case (int) E_EQDIR_TYPE._ABSMAX: { this.rdoAbsMax.Checked = true; break; }
                }
            }

            // initial water
            if(_isStage)
            {
                // Stage analysis never uses an initial water level. It is shown off and locked
                // here and always saved as off and zero.
                chkInitWL.Checked = false;
                chkInitWL.Enabled = false;
                txtInitWL.SetValue(0);                
            }
            else
            {
                chkInitWL.Checked = SNEW.bInitWL;
                txtInitWL.SetValue(SNEW.dInitWL);
                this.cmbInitWL.SetCurrentSelByKey(SNEW.WlfcK);
            }
            
            // Left-to-right is stored as 0 and right-to-left as 1. Any other stored value leaves
            // both unchecked, and Dlg2Data then saves 1.
            rdoLeft.Checked = SNEW.nSlopeDir == (int) E_SLOPE_DIR._SURF_LENGTH;
            rdoRight.Checked = SNEW.nSlopeDir == (int)E_SLOPE_DIR._SLICE_WIDTH;
            
            chkPrintResult.Checked = SNEW.bPrintResult;

            // This must run after the water-level combo is selected. That selection fires
            // cmbInitWL_SelectedIndexChanged, which enables the controls unconditionally, and this
            // call restores the state the checkbox and stage flag allow.
            SetEnableInitWater(!_isStage && SNEW.bInitWL);

            // This must stay the last step. Until it runs, selecting the strength type above fires
            // UpdateParamBtn without clearing the stored strength parameter list.
            _isInit = false;
        }
        /// <summary>
        /// No input is validated here, and the method always returns true.
        /// </summary>
        public bool Dlg2Data()
        {
            // Keys are read back as uint and cast to int, which mirrors the cast in Data2Dlg.
            SNEW.nAnalMethod = (int)this.cmbAnalMethod.GetCurSelKey();
            SNEW.bNexco = this.chkNEXCO.Checked;
            SNEW.nParamType = (int)this.cmbStrength.GetCurSelKey();
            // The NumericUpDown range of 1 to 10000 keeps this decimal-to-int cast in range and
            // never below 1.
            SNEW.nSlice = (int)this.txtNumSlice.Value;
            SNEW.dSafeTol = this.txtSFTol.GetValue();
            SNEW.dSliceMinThick = this.txtMinSlipThick.GetValue();
            // Any state other than rdoMinSafe checked stores 1, including the case where neither
            // button is checked.
            SNEW.nCalcOpt = rdoMinSafe.Checked ? 0 : 1;
            SNEW.nConvMaxNum = (int)this.txtConvMaxNum.Value;
            {
                if (this.rdoPlus.Checked) { SNEW.nEqDir = (int) E_EQDIR_TYPE._PLUS; }
                else if (this.rdoMinus.Checked) { SNEW.nEqDir = (int)E_EQDIR_TYPE._MINUS; }
                else if (this.rdoPlusMinus.Checked) { SNEW.nEqDir = (int) E_EQDIR_TYPE._PLUSMINUS; }
                else if (rdoAbsMax.Checked) { SNEW.nEqDir = (int) E_EQDIR_TYPE._ABSMAX; }
            }

            if(_isStage)
            {
                SNEW.bInitWL = false;
                SNEW.dInitWL = 0;
                SNEW.WlfcK = 0;
            }
            else
            {
                SNEW.bInitWL = this.chkInitWL.Checked;
                SNEW.dInitWL = this.txtInitWL.GetValue();
                // Read even when chkInitWL is unchecked, so a disabled combo still saves its last
                // selection.
                SNEW.WlfcK = this.cmbInitWL.GetCurSelKey();
                // A selected function overrides the typed level, so the level is stored as 0
                // whenever a function key is set.
                if (SNEW.WlfcK != 0) SNEW.dInitWL = 0;
            }
            
            {
                SNEW.nSlopeDir = rdoLeft.Checked ? (int)E_SLOPE_DIR._SURF_LENGTH : (int) E_SLOPE_DIR._SLICE_WIDTH;
            }
            // Saved as is; the checkbox is not tied to any other control.
            SNEW.bPrintResult = chkPrintResult.Checked;
            // The list is written back so that edits made through the strength parameter forms
            // reach the analysis record.
            ACTL.aSnewGmat = _dataL;

            return true;
        }
        #endregion

        /// <summary>
        /// Worked cases: with bEnable true and key 0, the combo, text box and unit label are all
        /// on. With bEnable true and key 3, only the combo is on. With bEnable false, all three are
        /// off. The checkbox itself is never touched here.
        /// </summary>
        private void SetEnableInitWater(bool bEnable)
        {
            this.cmbInitWL.Enabled = bEnable;
            // A typed level and a water-level function are exclusive. The level box is usable only
            // while no function is selected, i.e. key 0.
            this.untInitWL.Enabled = this.txtInitWL.Enabled = (bEnable && this.cmbInitWL.GetCurSelKey()==0);
        }

        #region > Event Handler <
        /// <summary>
        /// Runs once per Load event. The order is: stamp the owner's type, set unit types, fill
        /// both combos, then Data2Dlg.
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e)
        {
            // Set on every load, before any save. The owner is marked as the SNEW type just by
            // showing the page.
            ACTL.nActlType = (uint)D_ACTL_TYPE._SNEW;

            ((UnitText)this.txtSFTol).SetUnitType(D_UNITSYS._NONE);
            ((UnitText)this.txtMinSlipThick).SetUnitType(D_UNITSYS._LENGTH);
            ((UnitLable)this.untMinSlipThick).SetUnitType(D_UNITSYS._LENGTH);
            ((UnitText)this.txtInitWL).SetUnitType(D_UNITSYS._LENGTH);
            ((UnitLable)this.untInitWL).SetUnitType(D_UNITSYS._LENGTH);
            // The combos are filled here, before Data2Dlg at the end of this handler, so that
            // SetCurrentSelByKey can find the stored keys.
            this.cmbInitWL.Initialize();

            // Resetting first avoids duplicate entries if Load runs again. Filling the list raises
            // UpdateParamBtn while _isInit is still true, so _dataL is kept.
            this.cmbStrength.ResetItem();
            this.cmbStrength.AddItem((uint)E_STRENGTH_TYPE._NONE, TM._LS("IDS_NONE"));
            this.cmbStrength.AddItem((uint)E_STRENGTH_TYPE._REMAIN, TM._LS("IDS_CMD_NEWMARK_REMAIN2"));
            this.cmbStrength.AddItem((uint)E_STRENGTH_TYPE._MOMENT, TM._LS("IDS_CMD_NEWMARK_MOMENT"));

            // Language Pack별 해석방법은 하드코딩으로 처리됨.
            EN_NATION_CODE nationCode = DBAdapter.GetNationCode();
            // For the Korean nation code only Fellenius is offered and the NEXCO option is hidden.
            if (nationCode == EN_NATION_CODE._KOREAN)
            {
                this.cmbAnalMethod.ResetItem();
                this.cmbAnalMethod.AddItem((uint)E_METHOD_TYPE._FELLENIUS, "Fellenius");
                // Hiding leaves the checkbox state untouched, so a stored bNexco of true is still
                // loaded and saved.
                this.chkNEXCO.Hide();
            }
            else
            {
                this.cmbAnalMethod.ResetItem();
                this.cmbAnalMethod.AddItem((uint)E_METHOD_TYPE._FELLENIUS, "Fellenius");
                this.cmbAnalMethod.AddItem((uint)E_METHOD_TYPE._FELLENIUS_LOAD, TM._LS("IDS_CMD_MODIFIED_FELLENIUS_LOAD"));
                this.cmbAnalMethod.AddItem((uint)E_METHOD_TYPE._FELLENIUS_RIVER, TM._LS("IDS_CMD_MODIFIED_FELLENIUS_RIVER"));
                this.cmbAnalMethod.AddItem((uint)E_METHOD_TYPE._FELLENIUS_EMBANK, TM._LS("IDS_CMD_FELLENIUS_EMBANK"));
                this.cmbAnalMethod.AddItem((uint)E_METHOD_TYPE._MOD_FELLENIUS_EMBANK, TM._LS("IDS_CMD_MODIFIED_FELLENIUS_EMBANK"));
            }

            Data2Dlg();
        }

        /// <summary>
        /// Wired to CheckedChanged. It also fires when Data2Dlg sets Checked, which is harmless
        /// because SetEnableInitWater is called again at the end of Data2Dlg.
        /// </summary>
        private void OnInitWLChecked(object sender, EventArgs e)
        {
            SetEnableInitWater(this.chkInitWL.Checked);
        }

        private void cmbInitWL_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo can only be changed by the user while it is enabled, which is only when
            // initial water applies. Passing true therefore matches the checkbox state.
            SetEnableInitWater(true);
        }

        private void OnSelectedIndexCmbAnalMethod(object sender, EventArgs e)
        {
            uint method = cmbAnalMethod.GetCurSelKey();
        }
        #endregion

        /// <summary>
        /// Opens a modal dialog. Changes reach _data only on OK, and the dialog is disposed either
        /// way.
        /// </summary>
        private void btnAdvanced_Click(object sender, EventArgs e)
        {
            AdvancedLemDlg advncDlg = new AdvancedLemDlg();
            // The dialog receives _data by reference and may replace it. SNEW reads the same
            // field, so later saves write into whatever the dialog left.
            advncDlg.Data2Dlg(_data);
            if (advncDlg.ShowDialog() == DialogResult.OK)
                advncDlg.Dlg2Data(ref _data);
            // Called after both results. A cancelled dialog leaves _data as it was.
            advncDlg.Dispose();
        }

        /// <summary>
        /// Wired to cmbStrength's SelectedIndexChanged and chkNEXCO's Click. Click fires only on
        /// user action, not on the Checked assignment in Data2Dlg, so during loading only the combo
        /// reaches this handler.
        /// </summary>
        private void UpdateParamBtn(object sender, EventArgs e)
        {
            // After loading, a change of strength type or a NEXCO click discards the stored
            // strength parameters. They belong to the previous choice, so the user has to enter
            // them again.
            if (!_isInit) _dataL.Clear();
            bool bEnable = false;
            // NEXCO alone enables the button even with strength type none. The NEXCO "none"
            // parameter form then opens.
            if (this.chkNEXCO.Checked) bEnable = true;
            else
            {
                // Example: with NEXCO off, key 1 or 2 enables the button and key 0 disables it.
                // With NEXCO on, every key enables it.
                if (this.cmbStrength.GetCurSelKey() == (uint)E_STRENGTH_TYPE._REMAIN ||
                    this.cmbStrength.GetCurSelKey() == (uint)E_STRENGTH_TYPE._MOMENT)
                    bEnable = true;
            }
            // This replaces any earlier state, including the disabling done in Data2Dlg.
            this.btnStrengthParam.Enabled = bEnable;
        }

        /// <summary>
        /// With NEXCO off and key 0 the button is disabled, so the _NONE branch is normally reached
        /// with NEXCO checked.
        /// </summary>
        private void btnStrengthParam_Click(object sender, EventArgs e)
        {
            // A key outside the three cases below gets the same form as _NONE.
            SFormBase strengthParamForm;

            switch(cmbStrength.GetCurSelKey())
            {
                case (uint) E_STRENGTH_TYPE._NONE:
                default:
                    // Every form gets the page itself, not a record, and receives the same page
                    // whatever the key.
                    strengthParamForm = new StrengthParam_Nexco_None(this);
                    break;
                case (uint) E_STRENGTH_TYPE._REMAIN:
                    if (this.chkNEXCO.Checked) strengthParamForm = new StrengthParam_Nexco_Remain(this);
                    else strengthParamForm = new StrengthParam_Remain(this);
                    break;
                case (uint) E_STRENGTH_TYPE._MOMENT:
                    if (this.chkNEXCO.Checked) strengthParamForm = new StrengthParam_Nexco_Moment(this);
                    else strengthParamForm = new StrengthParam_Moment(this);
                    break;
            }


            // Fills the form, shows it modally, and copies back only on OK. The form is disposed
            // after either result.
            strengthParamForm.Data2Dlg();
            if (strengthParamForm.ShowDialog() == DialogResult.OK)
                strengthParamForm.Dlg2Data();
            strengthParamForm.Dispose();
        }

        /// <summary> 
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components also owns cmbInitWL, the unit controls and the MLib combos created with
            // it, so they are disposed here.
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }
        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.chkInitWL = new System.Windows.Forms.CheckBox();
            this.grpTry = new System.Windows.Forms.GroupBox();
            this.lblConvMaxNum = new System.Windows.Forms.Label();
            this.txtConvMaxNum = new System.Windows.Forms.NumericUpDown();
            this.lblMinSlipThick = new System.Windows.Forms.Label();
            this.lblSFTol = new System.Windows.Forms.Label();
            this.lblNumSlice = new System.Windows.Forms.Label();
            this.untMinSlipThick = new GTS2D_adp.UnitLable(this.components);
            this.txtMinSlipThick = new GTS2D_adp.UnitText(this.components);
            this.txtSFTol = new GTS2D_adp.UnitText(this.components);
            this.txtNumSlice = new System.Windows.Forms.NumericUpDown();
            this.cmbAnalMethod = new MLib.MComboBoxStrNData(this.components);
            this.lblAnalMethod = new System.Windows.Forms.Label();
            this.grpSlopeDir = new System.Windows.Forms.GroupBox();
            this.picRight = new System.Windows.Forms.PictureBox();
            this.picLeft = new System.Windows.Forms.PictureBox();
            this.rdoRight = new System.Windows.Forms.RadioButton();
            this.rdoLeft = new System.Windows.Forms.RadioButton();
            this.grpAnlysis = new System.Windows.Forms.GroupBox();
            this.btnStrengthParam = new System.Windows.Forms.Button();
            this.cmbStrength = new MLib.MComboBoxStrNData(this.components);
            this.chkNEXCO = new System.Windows.Forms.CheckBox();
            this.lblStrengthLow = new System.Windows.Forms.Label();
            this.untInitWL = new GTS2D_adp.UnitLable(this.components);
            this.txtInitWL = new GTS2D_adp.UnitText(this.components);
            this.chkPrintResult = new System.Windows.Forms.CheckBox();
            this.btnAdvanced = new System.Windows.Forms.Button();
            this.grpCalcOpt = new System.Windows.Forms.GroupBox();
            this.rdoTotalSafe = new System.Windows.Forms.RadioButton();
            this.rdoMinSafe = new System.Windows.Forms.RadioButton();
            this.grpDir = new System.Windows.Forms.GroupBox();
            this.rdoAbsMax = new System.Windows.Forms.RadioButton();
            this.rdoPlusMinus = new System.Windows.Forms.RadioButton();
            this.rdoMinus = new System.Windows.Forms.RadioButton();
            this.rdoPlus = new System.Windows.Forms.RadioButton();
            this.grpTry.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtConvMaxNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumSlice)).BeginInit();
            this.grpSlopeDir.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLeft)).BeginInit();
            this.grpAnlysis.SuspendLayout();
            this.grpCalcOpt.SuspendLayout();
            this.grpDir.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkInitWL
            // 
            this.chkInitWL.AutoSize = true;
            this.chkInitWL.Location = new System.Drawing.Point(13, 544);
            this.chkInitWL.Name = "chkInitWL";
            this.chkInitWL.Size = new System.Drawing.Size(72, 16);
            this.chkInitWL.TabIndex = 7;
            this.chkInitWL.Text = "초기수위";
            this.chkInitWL.UseVisualStyleBackColor = true;
            this.chkInitWL.CheckedChanged += new System.EventHandler(this.OnInitWLChecked);
            // 
            // grpTry
            // 
            this.grpTry.Controls.Add(this.lblConvMaxNum);
            this.grpTry.Controls.Add(this.txtConvMaxNum);
            this.grpTry.Controls.Add(this.lblMinSlipThick);
            this.grpTry.Controls.Add(this.lblSFTol);
            this.grpTry.Controls.Add(this.lblNumSlice);
            this.grpTry.Controls.Add(this.untMinSlipThick);
            this.grpTry.Controls.Add(this.txtMinSlipThick);
            this.grpTry.Controls.Add(this.txtSFTol);
            this.grpTry.Controls.Add(this.txtNumSlice);
            this.grpTry.Location = new System.Drawing.Point(11, 144);
            this.grpTry.Name = "grpTry";
            this.grpTry.Size = new System.Drawing.Size(355, 133);
            this.grpTry.TabIndex = 1;
            this.grpTry.TabStop = false;
            this.grpTry.Text = "시도횟수와 오차";
            // 
            // lblConvMaxNum
            // 
            this.lblConvMaxNum.AutoSize = true;
            this.lblConvMaxNum.Location = new System.Drawing.Point(9, 25);
            this.lblConvMaxNum.Name = "lblConvMaxNum";
            this.lblConvMaxNum.Size = new System.Drawing.Size(77, 12);
            this.lblConvMaxNum.TabIndex = 7;
            this.lblConvMaxNum.Text = "최대시도횟수";
            // 
            // txtConvMaxNum
            // 
            this.txtConvMaxNum.Location = new System.Drawing.Point(211, 20);
            this.txtConvMaxNum.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.txtConvMaxNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtConvMaxNum.Name = "txtConvMaxNum";
            this.txtConvMaxNum.Size = new System.Drawing.Size(100, 21);
            this.txtConvMaxNum.TabIndex = 8;
            this.txtConvMaxNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtConvMaxNum.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // lblMinSlipThick
            // 
            this.lblMinSlipThick.AutoSize = true;
            this.lblMinSlipThick.Location = new System.Drawing.Point(9, 109);
            this.lblMinSlipThick.Name = "lblMinSlipThick";
            this.lblMinSlipThick.Size = new System.Drawing.Size(85, 12);
            this.lblMinSlipThick.TabIndex = 4;
            this.lblMinSlipThick.Text = "최소 절편 두께";
            // 
            // lblSFTol
            // 
            this.lblSFTol.AutoSize = true;
            this.lblSFTol.Location = new System.Drawing.Point(9, 81);
            this.lblSFTol.Name = "lblSFTol";
            this.lblSFTol.Size = new System.Drawing.Size(81, 12);
            this.lblSFTol.TabIndex = 2;
            this.lblSFTol.Text = "안전계산 오차";
            // 
            // lblNumSlice
            // 
            this.lblNumSlice.AutoSize = true;
            this.lblNumSlice.Location = new System.Drawing.Point(9, 53);
            this.lblNumSlice.Name = "lblNumSlice";
            this.lblNumSlice.Size = new System.Drawing.Size(69, 12);
            this.lblNumSlice.TabIndex = 0;
            this.lblNumSlice.Text = "절편의 개수";
            // 
            // untMinSlipThick
            // 
            this.untMinSlipThick.AutoSize = true;
            this.untMinSlipThick.Location = new System.Drawing.Point(318, 109);
            this.untMinSlipThick.Name = "untMinSlipThick";
            this.untMinSlipThick.Size = new System.Drawing.Size(27, 12);
            this.untMinSlipThick.TabIndex = 6;
            this.untMinSlipThick.Text = "mm";
            this.untMinSlipThick.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.untMinSlipThick.UnitType = gdbAdapter.D_UNITSYS._LENGTH;
            // 
            // txtMinSlipThick
            // 
            this.txtMinSlipThick.Location = new System.Drawing.Point(211, 104);
            this.txtMinSlipThick.Name = "txtMinSlipThick";
            this.txtMinSlipThick.Size = new System.Drawing.Size(100, 21);
            this.txtMinSlipThick.TabIndex = 5;
            this.txtMinSlipThick.Text = "1";
            this.txtMinSlipThick.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMinSlipThick.TransValue = false;
            this.txtMinSlipThick.UnitType = gdbAdapter.D_UNITSYS._LENGTH;
            this.txtMinSlipThick.UnitValue = 1;
            this.txtMinSlipThick.valueTypeDouble = true;
            // 
            // txtSFTol
            // 
            this.txtSFTol.Location = new System.Drawing.Point(211, 76);
            this.txtSFTol.Name = "txtSFTol";
            this.txtSFTol.Size = new System.Drawing.Size(100, 21);
            this.txtSFTol.TabIndex = 3;
            this.txtSFTol.Text = "1";
            this.txtSFTol.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSFTol.TransValue = false;
            this.txtSFTol.UnitType = gdbAdapter.D_UNITSYS._LENGTH;
            this.txtSFTol.UnitValue = 1;
            this.txtSFTol.valueTypeDouble = true;
            // 
            // txtNumSlice
            // 
            this.txtNumSlice.Location = new System.Drawing.Point(211, 48);
            this.txtNumSlice.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.txtNumSlice.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtNumSlice.Name = "txtNumSlice";
            this.txtNumSlice.Size = new System.Drawing.Size(100, 21);
            this.txtNumSlice.TabIndex = 1;
            this.txtNumSlice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNumSlice.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // cmbAnalMethod
            // 
            this.cmbAnalMethod.DisplayMember = "strValue";
            this.cmbAnalMethod.DropDownHeight = 200;
            this.cmbAnalMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAnalMethod.FormattingEnabled = true;
            this.cmbAnalMethod.IntegralHeight = false;
            this.cmbAnalMethod.IsMeasuring = true;
            this.cmbAnalMethod.Location = new System.Drawing.Point(115, 20);
            this.cmbAnalMethod.Name = "cmbAnalMethod";
            this.cmbAnalMethod.Size = new System.Drawing.Size(230, 20);
            this.cmbAnalMethod.TabIndex = 1;
            this.cmbAnalMethod.ValueMember = "Key";
            this.cmbAnalMethod.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexCmbAnalMethod);
            // 
            // lblAnalMethod
            // 
            this.lblAnalMethod.AutoSize = true;
            this.lblAnalMethod.Location = new System.Drawing.Point(9, 25);
            this.lblAnalMethod.Name = "lblAnalMethod";
            this.lblAnalMethod.Size = new System.Drawing.Size(53, 12);
            this.lblAnalMethod.TabIndex = 0;
            this.lblAnalMethod.Text = "해석방법";
            // 
            // grpSlopeDir
            // 
            this.grpSlopeDir.Controls.Add(this.picRight);
            this.grpSlopeDir.Controls.Add(this.picLeft);
            this.grpSlopeDir.Controls.Add(this.rdoRight);
            this.grpSlopeDir.Controls.Add(this.rdoLeft);
            this.grpSlopeDir.Location = new System.Drawing.Point(11, 399);
            this.grpSlopeDir.Name = "grpSlopeDir";
            this.grpSlopeDir.Size = new System.Drawing.Size(355, 82);
            this.grpSlopeDir.TabIndex = 4;
            this.grpSlopeDir.TabStop = false;
            this.grpSlopeDir.Text = "사면방향";
            // 
            // picRight
            // 
            this.picRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picRight.Image = Properties.Resources.actl_lemRL_32;
            this.picRight.InitialImage = Properties.Resources.actl_lemRL_32;
            this.picRight.Location = new System.Drawing.Point(221, 42);
            this.picRight.Name = "picRight";
            this.picRight.Size = new System.Drawing.Size(45, 38);
            this.picRight.TabIndex = 3;
            this.picRight.TabStop = false;
            // 
            // picLeft
            // 
            this.picLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picLeft.Image = Properties.Resources.actl_lemLR_32;
            this.picLeft.InitialImage = Properties.Resources.actl_lemLR_32;
            this.picLeft.Location = new System.Drawing.Point(60, 42);
            this.picLeft.Name = "picLeft";
            this.picLeft.Size = new System.Drawing.Size(45, 38);
            this.picLeft.TabIndex = 2;
            this.picLeft.TabStop = false;
            // 
            // rdoRight
            // 
            this.rdoRight.AutoSize = true;
            this.rdoRight.Location = new System.Drawing.Point(176, 20);
            this.rdoRight.Name = "rdoRight";
            this.rdoRight.Size = new System.Drawing.Size(135, 16);
            this.rdoRight.TabIndex = 1;
            this.rdoRight.Text = "오른쪽에서 왼쪽방향";
            this.rdoRight.UseVisualStyleBackColor = true;
            // 
            // rdoLeft
            // 
            this.rdoLeft.AutoSize = true;
            this.rdoLeft.Checked = true;
            this.rdoLeft.Location = new System.Drawing.Point(11, 20);
            this.rdoLeft.Name = "rdoLeft";
            this.rdoLeft.Size = new System.Drawing.Size(139, 16);
            this.rdoLeft.TabIndex = 0;
            this.rdoLeft.TabStop = true;
            this.rdoLeft.Text = "왼쪽에서 오른쪽 방향";
            this.rdoLeft.UseVisualStyleBackColor = true;
            // 
            // grpAnlysis
            // 
            this.grpAnlysis.Controls.Add(this.btnStrengthParam);
            this.grpAnlysis.Controls.Add(this.cmbStrength);
            this.grpAnlysis.Controls.Add(this.chkNEXCO);
            this.grpAnlysis.Controls.Add(this.lblStrengthLow);
            this.grpAnlysis.Controls.Add(this.cmbAnalMethod);
            this.grpAnlysis.Controls.Add(this.lblAnalMethod);
            this.grpAnlysis.Location = new System.Drawing.Point(11, 13);
            this.grpAnlysis.Name = "grpAnlysis";
            this.grpAnlysis.Size = new System.Drawing.Size(355, 125);
            this.grpAnlysis.TabIndex = 0;
            this.grpAnlysis.TabStop = false;
            this.grpAnlysis.Text = "해석방법";
            // 
            // btnStrengthParam
            // 
            this.btnStrengthParam.Location = new System.Drawing.Point(115, 94);
            this.btnStrengthParam.Name = "btnStrengthParam";
            this.btnStrengthParam.Size = new System.Drawing.Size(230, 23);
            this.btnStrengthParam.TabIndex = 5;
            this.btnStrengthParam.Text = "강도 설정 입력 파라미터";
            this.btnStrengthParam.UseVisualStyleBackColor = true;
            this.btnStrengthParam.Click += new System.EventHandler(this.btnStrengthParam_Click);
            // 
            // cmbStrength
            // 
            this.cmbStrength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStrength.FormattingEnabled = true;
            this.cmbStrength.IsMeasuring = true;
            this.cmbStrength.Location = new System.Drawing.Point(115, 68);
            this.cmbStrength.Name = "cmbStrength";
            this.cmbStrength.Size = new System.Drawing.Size(230, 20);
            this.cmbStrength.TabIndex = 4;
            this.cmbStrength.SelectedIndexChanged += new System.EventHandler(this.UpdateParamBtn);
            // 
            // chkNEXCO
            // 
            this.chkNEXCO.AutoSize = true;
            this.chkNEXCO.Location = new System.Drawing.Point(115, 47);
            this.chkNEXCO.Name = "chkNEXCO";
            this.chkNEXCO.Size = new System.Drawing.Size(119, 16);
            this.chkNEXCO.TabIndex = 2;
            this.chkNEXCO.Text = "NEXCO 설계방법";
            this.chkNEXCO.UseVisualStyleBackColor = true;
            this.chkNEXCO.Click += new System.EventHandler(this.UpdateParamBtn);
            // 
            // lblStrengthLow
            // 
            this.lblStrengthLow.AutoSize = true;
            this.lblStrengthLow.Location = new System.Drawing.Point(9, 71);
            this.lblStrengthLow.Name = "lblStrengthLow";
            this.lblStrengthLow.Size = new System.Drawing.Size(53, 12);
            this.lblStrengthLow.TabIndex = 3;
            this.lblStrengthLow.Text = "강도저하";
            // 
            // untInitWL
            // 
            this.untInitWL.AutoSize = true;
            this.untInitWL.Location = new System.Drawing.Point(197, 548);
            this.untInitWL.Name = "untInitWL";
            this.untInitWL.Size = new System.Drawing.Size(27, 12);
            this.untInitWL.TabIndex = 9;
            this.untInitWL.Text = "mm";
            this.untInitWL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.untInitWL.UnitType = gdbAdapter.D_UNITSYS._LENGTH;
            // 
            // txtInitWL
            // 
            this.txtInitWL.Location = new System.Drawing.Point(126, 542);
            this.txtInitWL.Name = "txtInitWL";
            this.txtInitWL.Size = new System.Drawing.Size(65, 21);
            this.txtInitWL.TabIndex = 8;
            this.txtInitWL.Text = "0";
            this.txtInitWL.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtInitWL.TransValue = false;
            this.txtInitWL.UnitType = gdbAdapter.D_UNITSYS._LENGTH;
            this.txtInitWL.UnitValue = 0;
            this.txtInitWL.valueTypeDouble = true;
            // 
            // chkPrintResult
            // 
            this.chkPrintResult.AutoSize = true;
            this.chkPrintResult.Location = new System.Drawing.Point(13, 520);
            this.chkPrintResult.Name = "chkPrintResult";
            this.chkPrintResult.Size = new System.Drawing.Size(128, 16);
            this.chkPrintResult.TabIndex = 6;
            this.chkPrintResult.Text = "결과파일 별도 출력";
            this.chkPrintResult.UseVisualStyleBackColor = true;
            // 
            // btnAdvanced
            // 
            this.btnAdvanced.Location = new System.Drawing.Point(11, 489);
            this.btnAdvanced.Name = "btnAdvanced";
            this.btnAdvanced.Size = new System.Drawing.Size(355, 23);
            this.btnAdvanced.TabIndex = 5;
            this.btnAdvanced.Text = "고급 옵션";
            this.btnAdvanced.UseVisualStyleBackColor = true;
            // 
            // grpCalcOpt
            // 
            this.grpCalcOpt.Controls.Add(this.rdoTotalSafe);
            this.grpCalcOpt.Controls.Add(this.rdoMinSafe);
            this.grpCalcOpt.Location = new System.Drawing.Point(13, 283);
            this.grpCalcOpt.Name = "grpCalcOpt";
            this.grpCalcOpt.Size = new System.Drawing.Size(353, 52);
            this.grpCalcOpt.TabIndex = 2;
            this.grpCalcOpt.TabStop = false;
            this.grpCalcOpt.Text = "Newmark 계산옵션";
            // 
            // rdoTotalSafe
            // 
            this.rdoTotalSafe.AutoSize = true;
            this.rdoTotalSafe.Location = new System.Drawing.Point(176, 22);
            this.rdoTotalSafe.Name = "rdoTotalSafe";
            this.rdoTotalSafe.Size = new System.Drawing.Size(87, 16);
            this.rdoTotalSafe.TabIndex = 1;
            this.rdoTotalSafe.TabStop = true;
            this.rdoTotalSafe.Text = "전체 안전율";
            this.rdoTotalSafe.UseVisualStyleBackColor = true;
            // 
            // rdoMinSafe
            // 
            this.rdoMinSafe.AutoSize = true;
            this.rdoMinSafe.Location = new System.Drawing.Point(9, 22);
            this.rdoMinSafe.Name = "rdoMinSafe";
            this.rdoMinSafe.Size = new System.Drawing.Size(87, 16);
            this.rdoMinSafe.TabIndex = 0;
            this.rdoMinSafe.TabStop = true;
            this.rdoMinSafe.Text = "최소 안전율";
            this.rdoMinSafe.UseVisualStyleBackColor = true;
            // 
            // grpDir
            // 
            this.grpDir.Controls.Add(this.rdoAbsMax);
            this.grpDir.Controls.Add(this.rdoPlusMinus);
            this.grpDir.Controls.Add(this.rdoMinus);
            this.grpDir.Controls.Add(this.rdoPlus);
            this.grpDir.Location = new System.Drawing.Point(13, 341);
            this.grpDir.Name = "grpDir";
            this.grpDir.Size = new System.Drawing.Size(353, 52);
            this.grpDir.TabIndex = 3;
            this.grpDir.TabStop = false;
            this.grpDir.Text = "지진동 방향 설정";
            // 
            // rdoAbsMax
            // 
            this.rdoAbsMax.AutoSize = true;
            this.rdoAbsMax.Location = new System.Drawing.Point(270, 22);
            this.rdoAbsMax.Name = "rdoAbsMax";
            this.rdoAbsMax.Size = new System.Drawing.Size(71, 16);
            this.rdoAbsMax.TabIndex = 5;
            this.rdoAbsMax.TabStop = true;
            this.rdoAbsMax.Text = "절대최대";
            this.rdoAbsMax.UseVisualStyleBackColor = true;
            // 
            // rdoPlusMinus
            // 
            this.rdoPlusMinus.AutoSize = true;
            this.rdoPlusMinus.Location = new System.Drawing.Point(159, 22);
            this.rdoPlusMinus.Name = "rdoPlusMinus";
            this.rdoPlusMinus.Size = new System.Drawing.Size(87, 16);
            this.rdoPlusMinus.TabIndex = 4;
            this.rdoPlusMinus.TabStop = true;
            this.rdoPlusMinus.Text = "정(+), 부(-)";
            this.rdoPlusMinus.UseVisualStyleBackColor = true;
            // 
            // rdoMinus
            // 
            this.rdoMinus.AutoSize = true;
            this.rdoMinus.Location = new System.Drawing.Point(84, 22);
            this.rdoMinus.Name = "rdoMinus";
            this.rdoMinus.Size = new System.Drawing.Size(51, 16);
            this.rdoMinus.TabIndex = 4;
            this.rdoMinus.TabStop = true;
            this.rdoMinus.Text = "부(-)";
            this.rdoMinus.UseVisualStyleBackColor = true;
            // 
            // rdoPlus
            // 
            this.rdoPlus.AutoSize = true;
            this.rdoPlus.Location = new System.Drawing.Point(9, 22);
            this.rdoPlus.Name = "rdoPlus";
            this.rdoPlus.Size = new System.Drawing.Size(51, 16);
            this.rdoPlus.TabIndex = 3;
            this.rdoPlus.TabStop = true;
            this.rdoPlus.Text = "정(+)";
            this.rdoPlus.UseVisualStyleBackColor = true;
            // 
            // AnalCtrlSNewPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grpDir);
            this.Controls.Add(this.grpCalcOpt);
            this.Controls.Add(this.btnAdvanced);
            this.Controls.Add(this.chkPrintResult);
            this.Controls.Add(this.grpAnlysis);
            this.Controls.Add(this.grpSlopeDir);
            this.Controls.Add(this.untInitWL);
            this.Controls.Add(this.txtInitWL);
            this.Controls.Add(this.chkInitWL);
            this.Controls.Add(this.grpTry);
            this.Name = "AnalCtrlSNewPage";
            this.Size = new System.Drawing.Size(380, 565);
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.grpTry.ResumeLayout(false);
            this.grpTry.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtConvMaxNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumSlice)).EndInit();
            this.grpSlopeDir.ResumeLayout(false);
            this.grpSlopeDir.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLeft)).EndInit();
            this.grpAnlysis.ResumeLayout(false);
            this.grpAnlysis.PerformLayout();
            this.grpCalcOpt.ResumeLayout(false);
            this.grpCalcOpt.PerformLayout();
            this.grpDir.ResumeLayout(false);
            this.grpDir.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Created in InitializeComponent and passed to the component-aware controls, including
        /// cmbInitWL in CustomComponent, so Dispose can release them together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GTS2D_adp.UnitLable untInitWL;
        private GTS2D_adp.UnitText txtInitWL;
        private System.Windows.Forms.CheckBox chkInitWL;
        /// <summary>
        /// Declared with the designer fields but created in CustomComponent, so it is null until
        /// that call runs.
        /// </summary>
        private GTS2D_adp.WlfcComboBox cmbInitWL;
        private System.Windows.Forms.GroupBox grpTry;
        private MLib.MComboBoxStrNData cmbAnalMethod;
        private System.Windows.Forms.Label lblAnalMethod;
        private System.Windows.Forms.GroupBox grpSlopeDir;
        private System.Windows.Forms.RadioButton rdoRight;
        private System.Windows.Forms.RadioButton rdoLeft;
        private System.Windows.Forms.PictureBox picRight;
        private System.Windows.Forms.PictureBox picLeft;
        private System.Windows.Forms.Label lblMinSlipThick;
        private System.Windows.Forms.Label lblSFTol;
        private System.Windows.Forms.Label lblNumSlice;
        private GTS2D_adp.UnitLable untMinSlipThick;
        private GTS2D_adp.UnitText txtMinSlipThick;
        private GTS2D_adp.UnitText txtSFTol;
        /// <summary>
        /// Range 1 to 10000 with a default of 50. Data2Dlg raises stored values below 1 to 1 to
        /// respect this range.
        /// </summary>
        private System.Windows.Forms.NumericUpDown txtNumSlice;
        private System.Windows.Forms.GroupBox grpAnlysis;
        private System.Windows.Forms.CheckBox chkPrintResult;
        private System.Windows.Forms.Button btnAdvanced;
        private System.Windows.Forms.Button btnStrengthParam;
        private MLib.MComboBoxStrNData cmbStrength;
        private System.Windows.Forms.CheckBox chkNEXCO;
        private System.Windows.Forms.Label lblStrengthLow;
        private System.Windows.Forms.GroupBox grpCalcOpt;
        private System.Windows.Forms.RadioButton rdoMinSafe;
        private System.Windows.Forms.RadioButton rdoTotalSafe;
        private System.Windows.Forms.GroupBox grpDir;
        private System.Windows.Forms.RadioButton rdoPlus;
        private System.Windows.Forms.RadioButton rdoAbsMax;
        private System.Windows.Forms.RadioButton rdoPlusMinus;
        private System.Windows.Forms.RadioButton rdoMinus;
        private System.Windows.Forms.Label lblConvMaxNum;
        /// <summary>
        /// Same 1 to 10000 range and default of 50 as txtNumSlice. Values below 1 are clamped the
        /// same way in Data2Dlg.
        /// </summary>
        private System.Windows.Forms.NumericUpDown txtConvMaxNum;
    }
}
