/*
 * Edits the convergence, seepage-face and negative-pressure settings of either a steady record
 * (SSGF) or a transient record (TGRF); which one is decided by the constructor and kept in _type.
 * When the control loads, it stamps the base record's type, shows the time-step button only for
 * the transient case, and assigns unit types. It then calls Data2Dlg to copy the record into the
 * controls. The radio and checkbox handlers keep the dependent inputs enabled or disabled. Nothing
 * is written back until a caller invokes Dlg2Data, which writes to the same record that _type
 * selects.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GTS2D_adp;

namespace CymeVio
{
    public partial class AnalCtrlSepgPage : UserControl
    {
        // 0:SS 1:TG
        private gdbAdapter.T_ACTL_BASE_CS _actl;
        /// <summary>
        /// Only one of _ssgf and _tgrf is assigned, by the matching constructor; the other stays
        /// null.
        /// </summary>
        private gdbAdapter.T_ACTL_SSGF_CS _ssgf;
        private gdbAdapter.T_ACTL_TGRF_CS _tgrf;
        /// <summary>
        /// Every branch tests only _type == 0, so any nonzero value is handled as the transient
        /// (TGRF) case.
        /// </summary>
        private int _type;
        #region PUBLIC_T_FIELD
        public int TYPE { get { return _type; } set { _type = value; } }
        public gdbAdapter.T_ACTL_BASE_CS ACTL { get { return _actl; } set { _actl = value; } }
        public gdbAdapter.T_ACTL_SSGF_CS SSGF { get { return _ssgf; } set { _ssgf = value; } }
        public gdbAdapter.T_ACTL_TGRF_CS TGRF { get { return _tgrf; } set { _tgrf = value; } }
        #endregion
        /// <summary>
        /// The records are stored before InitializeComponent. ApplyLanguage must run after it,
        /// because it writes captions to controls created there.
        /// </summary>
        public AnalCtrlSepgPage(gdbAdapter.T_ACTL_BASE_CS actl, gdbAdapter.T_ACTL_SSGF_CS data)
        {
            _type = 0; // SS 로 설정
            this.ACTL = actl;
            this.SSGF = data;
            InitializeComponent();
            ApplyLanguage();
        }

        public AnalCtrlSepgPage(gdbAdapter.T_ACTL_BASE_CS actl, gdbAdapter.T_ACTL_TGRF_CS data)
        {
            _type = 1;
            this.ACTL = actl;
            this.TGRF = data;
            InitializeComponent();
            ApplyLanguage();
        }

        /// <summary>
        /// Replaces the captions set in the designer with strings looked up by key through TM._LS.
        /// The button caption gets " ..." appended after its lookup.
        /// </summary>
        public void ApplyLanguage()
        {
            grpConvergence.Text = TM._LS("IDS_CMD_ANALCTRL_CONVERGENCE");
            lblConvTol.Text = TM._LS("IDS_CMD_ANALCTRL_TOLERANCE");
            lblConvMaxNum.Text = TM._LS("IDS_CMD_ANALCTRL_MAX_ITER");
            grpPotential.Text = TM._LS("IDS_CMD_ANALCTRL_POTENTIAL");
            rdoElevation.Text = TM._LS("IDS_CMD_ANALCTRL_ELEVATION");
            rdoRepeat.Text = TM._LS("IDS_CMD_ANALCTRL_REPEAT_REVIEW");
            lblRepeat.Text = TM._LS("IDS_CMD_ANALCTRL_REPEAT");
            lblElevInc.Text = TM._LS("IDS_CMD_ANALCTRL_ELEV_INC");
            rdoPressure.Text = TM._LS("IDS_CMD_ANALCTRL_PRESSURE");
            lblPresInc.Text = TM._LS("IDS_CMD_ANALCTRL_PRES_INC");
            btnTimeStep.Text = TM._LS("IDS_TIMESTEP") + " ...";
            chkLimitMaxMinusPrs.Text = TM._LS("IDS_CMD_ANALCTRL_MINUSPRS_LIMIT");
            lblLimitMaxMinusPrs.Text = TM._LS("IDS_CMD_ANALCTRL_MINUSPRS");
        }
        #region PRIVATE_FUNCTION_DLG
        /// <summary>
        /// Iteration counts below 1 are raised to 1 because both NumericUpDown controls have
        /// Minimum 1, and assigning a Value below Minimum throws; for example, nConvMaxNum 0 shows
        /// as 1.
        /// </summary>
        private void Data2Dlg()
        {
            if (_type == 0)
            {
                txtConvMaxNum.Value = (decimal)(SSGF.nConvMaxNum < 1 ? 1 : SSGF.nConvMaxNum);
                txtConvTol.SetValue(SSGF.dConvTol);
                // nSFace 0, 1 and 2 select pressure, elevation and repeat; any other value leaves
                // all three radios unchecked, including the one checked in the designer.
                rdoPressure.Checked = (SSGF.nSFace == 0);
                rdoElevation.Checked = (SSGF.nSFace == 1);
                rdoRepeat.Checked = (SSGF.nSFace == 2);
                txtPresInc.SetValue(SSGF.dPresInc);
                txtElevInc.SetValue(SSGF.dElevInc);
                txtRepeat.Value = (decimal)(SSGF.nMaxRepeat < 1 ? 1 : SSGF.nMaxRepeat);
                chkLimitMaxMinusPrs.Checked = SSGF.bLimitMaxMinusPrs;
                edtLimitMaxMinusPrs.SetValue(SSGF.dLimitMaxMinusPrs);
            }
            else
            {
                txtConvMaxNum.Value = (decimal)(TGRF.nConvMaxNum < 1 ? 1 : TGRF.nConvMaxNum);
                txtConvTol.SetValue(TGRF.dConvTol);
                rdoPressure.Checked = (TGRF.nSFace == 0);
                rdoElevation.Checked = (TGRF.nSFace == 1);
                rdoRepeat.Checked = (TGRF.nSFace == 2);
                txtPresInc.SetValue(TGRF.dPresInc);
                txtElevInc.SetValue(TGRF.dElevInc);
                txtRepeat.Value = (decimal)(TGRF.nMaxRepeat < 1 ? 1 : TGRF.nMaxRepeat);
                chkLimitMaxMinusPrs.Checked = TGRF.bLimitMaxMinusPrs;
                edtLimitMaxMinusPrs.SetValue(TGRF.dLimitMaxMinusPrs);
            }

            // Done explicitly because assigning Checked in code does not raise Click, the only
            // event wired to OnClickedChkLimitMaxMinusPrs.
            lblLimitMaxMinusPrs.Enabled = chkLimitMaxMinusPrs.Checked;
            edtLimitMaxMinusPrs.Enabled = chkLimitMaxMinusPrs.Checked;
            untLimitMaxMinusPrs.Enabled = chkLimitMaxMinusPrs.Checked;

            // CheckedChanged fires only on a change, so if nSFace is 2 and rdoRepeat was already
            // checked, no handler runs; this line sets the enabled state regardless.
            lblPresInc.Enabled = txtPresInc.Enabled = untPresInc.Enabled = rdoPressure.Checked;
            lblElevInc.Enabled = txtElevInc.Enabled = untElevInc.Enabled = rdoElevation.Checked;
            lblRepeat.Enabled = txtRepeat.Enabled = rdoRepeat.Checked;
        }

        /// <summary>
        /// Copies the controls back into the record chosen by _type and always returns true. If no
        /// radio is checked, nSFace keeps its previous value.
        /// </summary>
        public bool Dlg2Data()
        {
            if (_type == 0)
            {
                SSGF.nConvMaxNum = (int)txtConvMaxNum.Value;
                SSGF.dConvTol = txtConvTol.GetValue();
                if (rdoPressure.Checked) SSGF.nSFace = 0;
                else if (rdoElevation.Checked) SSGF.nSFace = 1;
                else if (rdoRepeat.Checked) SSGF.nSFace = 2;
                SSGF.dPresInc = txtPresInc.GetValue();
                SSGF.dElevInc = txtElevInc.GetValue();
                SSGF.nMaxRepeat = (int)txtRepeat.Value;
                SSGF.bLimitMaxMinusPrs = chkLimitMaxMinusPrs.Checked;
                SSGF.dLimitMaxMinusPrs = edtLimitMaxMinusPrs.GetValue();
            }
            else
            {
                TGRF.nConvMaxNum = (int)txtConvMaxNum.Value;
                TGRF.dConvTol = txtConvTol.GetValue();
                if (rdoPressure.Checked) TGRF.nSFace = 0;
                else if (rdoElevation.Checked) TGRF.nSFace = 1;
                else if (rdoRepeat.Checked) TGRF.nSFace = 2;
                TGRF.dPresInc = txtPresInc.GetValue();
                TGRF.dElevInc = txtElevInc.GetValue();
                TGRF.nMaxRepeat = (int)txtRepeat.Value;
                TGRF.bLimitMaxMinusPrs = chkLimitMaxMinusPrs.Checked;
                TGRF.dLimitMaxMinusPrs = edtLimitMaxMinusPrs.GetValue();

                // Transient records are always flagged as having time steps, whether or not the
                // time-step dialog was opened.
                TGRF.bTimeStep = true;
            }
            return true;
        }
        #endregion
        #region EVENT_HANDLER
        /// <summary>
        /// TYPE decides the analysis-control type written into the shared base record each time the
        /// control loads.
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e)
        {
            if (this.TYPE == 0)
            {
                // Steady runs use the steady-seepage type and need no time steps.
                this.ACTL.nActlType = (uint)gdbAdapter.D_ACTL_TYPE._SSGF;
                btnTimeStep.Hide();
            }
            else
            {
                this.ACTL.nActlType = (uint)gdbAdapter.D_ACTL_TYPE._TGRF;
                btnTimeStep.Show();

            }
            // The tolerance is unitless. The pressure and length inputs get the same unit type as
            // the label beside them, and this happens before Data2Dlg loads the values.
            txtConvTol.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            txtPresInc.SetUnitType(gdbAdapter.D_UNITSYS._PRESSURE);
            untPresInc.SetUnitType(gdbAdapter.D_UNITSYS._PRESSURE);
            txtElevInc.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);
            untElevInc.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);
            edtLimitMaxMinusPrs.SetUnitType(gdbAdapter.D_UNITSYS._PRESSURE);
            untLimitMaxMinusPrs.SetUnitType(gdbAdapter.D_UNITSYS._PRESSURE);
            Data2Dlg();
        }

        /// <summary>
        /// Wired to all three radios, so any selection change enables only the inputs that belong
        /// to the checked option.
        /// </summary>
        private void OnChangeSeepageFaceRdo(object sender, EventArgs e)
        {
            lblPresInc.Enabled = txtPresInc.Enabled = untPresInc.Enabled = rdoPressure.Checked;
            lblElevInc.Enabled = txtElevInc.Enabled = untElevInc.Enabled = rdoElevation.Checked;
            lblRepeat.Enabled = txtRepeat.Enabled = rdoRepeat.Checked;
        }

        /// <summary>
        /// Opens a centred modal TimeStep dialog. Existing steps are passed in only when the list
        /// is non-empty, and the edited steps replace _actl.aStep only when the dialog returns OK.
        /// </summary>
        private void OnTimeStepClicked(object sender, EventArgs e)
        {
            TimeStep dlg = new TimeStep();
            dlg.SetInitPos(MLib.MFormBaseInitPos.CENTER, 0, 0, false);
            if (this.ACTL.aStep.Count > 0)
            {
                dlg.SetActlStepData(ref this.ACTL.aStep);
            }
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                dlg.GetActlStepData(ref this._actl.aStep);
            }
            dlg.Dispose();
        }

        /// <summary>
        /// Click is raised by user toggling, so the label, input and unit enable state follow the
        /// checkbox.
        /// </summary>
        private void OnClickedChkLimitMaxMinusPrs(object sender, EventArgs e)
        {
            lblLimitMaxMinusPrs.Enabled = chkLimitMaxMinusPrs.Checked;
            edtLimitMaxMinusPrs.Enabled = chkLimitMaxMinusPrs.Checked;
            untLimitMaxMinusPrs.Enabled = chkLimitMaxMinusPrs.Checked;
        }
        #endregion
    }
}
