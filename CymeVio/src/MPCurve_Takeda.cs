/*
 * Dialog for a beam's Takeda M-φ hysteresis curve. Data2Dlg copies a beam record's curve type,
 * My/Mp moments and EI/GAM values into unit text boxes, and Dlg2Data, run by OK, writes them back
 * into _mpData, which the caller reads through GetMPData. The symmetric/asymmetric choice only
 * enables or disables the (-) moment boxes and the second stiffness column. _curType tracks that
 * choice and becomes nMQCurve on save. _isLoading keeps the radio handlers quiet while Data2Dlg
 * sets the buttons itself.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GTS2D_adp;

namespace CymeVio
{
    public partial class MPCurve_Takeda : GTS2D_adp.SFormBase
    {
        /// <summary>
        /// Handlers are attached last, after the controls exist and their captions are set.
        /// </summary>
        public MPCurve_Takeda()
        {
            InitializeComponent();
            ApplyLanguage();
            InitHandler();
        }
        /// <summary>
        /// Replaces the designer captions with TM._LS lookups by resource key; some calls also pass
        /// the designer's Korean caption.
        /// </summary>
        protected override void ApplyLanguage()
        {
            this.btnOK.Text = TM._LS("IDS_OK");
            this.btnClose.Text = TM._LS("IDS_CLOSE");

            this.grpMoment.Text = TM._LS("곡률모멘트", "IDS_FLIP_SPRO_RMOMENT");
            this.grpBendingStiff.Text = TM._LS("곡률강성", "IDS_FLIP_SPRO_RSTIFF");

            this.grpInfo.Text = TM._LS("M-φ 이력곡선정보", "IDS_FLIP_SPRO_MPCURVE_INFO");
            this.rdoSymmetry.Text = TM._LS("IDS_FLIP_SPRO_MPCURVE_SYM");
            this.rdoAsymmetric.Text = TM._LS("IDS_FLIP_SPRO_MPCURVE_AYM");
            this.label2.Text = TM._LS("IDS_KIND");

            this.Text = TM._LS("IDS_FLIP_SPRO_BEAM_MPCURVE");
            this.label3.Text = TM._LS("(+)", "IDS_SWX_FLIP_MPCURVE_P");
            this.label4.Text = TM._LS("(-)", "IDS_SWX_FLIP_MPCURVE_M");
        }

        #region 변수

        /// <summary>
        /// Takeda Type
        /// </summary>
        public enum MPTAKEDATYPE
        {
            /// <summary>
            /// The enum value is the integer kept in nMQCurve, 0 for symmetric and 1 for
            /// asymmetric, and Data2Dlg and Dlg2Data cast between the two.
            /// </summary>
            SYMMETRY = 0,
            ASYMMETRY
        }

        /// <summary>
        /// True only inside Data2Dlg, so the CheckedChanged handlers ignore the Checked changes
        /// that Data2Dlg makes.
        /// </summary>
        private bool _isLoading = false;
        /// <summary>
        /// Starts as SYMMETRY (0) and is left unchanged when Data2Dlg receives an nMQCurve other
        /// than 0 or 1.
        /// </summary>
        private MPTAKEDATYPE _curType;

        public gdbAdapter.T_SPRO_FLIP_BEAM_CS _mpData = new gdbAdapter.T_SPRO_FLIP_BEAM_CS();
        gdbAdapter.T_SPRO_SECT_CS _sectData = new gdbAdapter.T_SPRO_SECT_CS();

        FStructuralPropertyGrid _parentForm = null;

        #endregion

        public void InitParent(FStructuralPropertyGrid parentForm)
        {
            _parentForm = parentForm;
        }
        private void InitControls()
        {
            // Only the unit labels get a unit type; the text boxes keep the designer's UnitType 0.
            untMy.SetUnitType(gdbAdapter.D_UNITSYS._MOMENT);
            untMp.SetUnitType(gdbAdapter.D_UNITSYS._MOMENT);
            untEI0.SetUnitType(gdbAdapter.D_UNITSYS._ROWEIGHT);
            untEI1.SetUnitType(gdbAdapter.D_UNITSYS._ROWEIGHT);
            untEI2.SetUnitType(gdbAdapter.D_UNITSYS._ROWEIGHT);
            untGAM.SetUnitType(gdbAdapter.D_UNITSYS._ROWEIGHT);
        }
        private void InitHandler()
        {
            rdoSymmetry.CheckedChanged += new EventHandler(rdoSymmetry_CheckedChanged);
            rdoAsymmetric.CheckedChanged += new EventHandler(rdoAsymmetric_CheckedChanged);
        }
        private void FreeHandler()
        {
            rdoSymmetry.CheckedChanged -= new EventHandler(rdoSymmetry_CheckedChanged);
            rdoAsymmetric.CheckedChanged -= new EventHandler(rdoAsymmetric_CheckedChanged);
        }
        /// <summary>
        /// Only disables the (-) moment boxes and the second stiffness column; their values stay,
        /// and Dlg2Data still saves them.
        /// </summary>
        private void Data2Dlg_SYM()
        {
            txtMyM.Enabled = false;
            txtMpM.Enabled = false;
            txtEI0_1.Enabled = false;
            txtEI1_1.Enabled = false;
            txtEI2_1.Enabled = false;
            txtGAM_1.Enabled = false;
        }
        private void Data2Dlg_ASYM()
        {
            txtMyM.Enabled = true;
            txtMpM.Enabled = true;
            txtEI0_1.Enabled = true;
            txtEI1_1.Enabled = true;
            txtEI2_1.Enabled = true;
            txtGAM_1.Enabled = true;
        }
        /// <summary>
        /// Called by the radio handlers after they have set _curType.
        /// </summary>
        private void Data2DlgByType()
        {
            switch (_curType)
            {
                case MPTAKEDATYPE.SYMMETRY: Data2Dlg_SYM(); break;
                case MPTAKEDATYPE.ASYMMETRY: Data2Dlg_ASYM(); break;
            }
        }

        /// <summary>
        /// Holds the dialog's values only after Dlg2Data has run, which happens on OK.
        /// </summary>
        public gdbAdapter.T_SPRO_FLIP_BEAM_CS GetMPData()
        {
            return _mpData;
        }
        public void Data2Dlg(gdbAdapter.T_SPRO_SECT_CS sectD, gdbAdapter.T_SPRO_FLIP_BEAM_CS beamD)
        {
            _sectData = sectD;
            _mpData = beamD;
            _isLoading = true;

            // No case matches values other than 0 or 1, so _curType, the radios and the enabled
            // states stay as they were. For example, with nMQCurve 2 on a fresh dialog, _curType
            // stays SYMMETRY and Dlg2Data would write 0 back.
            switch (beamD.nMQCurve)
            {
                // Checking one radio unchecks its sibling, which raises CheckedChanged on both;
                // _isLoading makes both handlers return early.
                case (int)MPTAKEDATYPE.SYMMETRY: Data2Dlg_SYM(); _curType = MPTAKEDATYPE.SYMMETRY; rdoSymmetry.Checked = true; rdoAsymmetric.Checked = false; break;
                case (int)MPTAKEDATYPE.ASYMMETRY: Data2Dlg_ASYM(); _curType = MPTAKEDATYPE.ASYMMETRY; rdoSymmetry.Checked = false; rdoAsymmetric.Checked = true; break;
            }

            // The P and _0 boxes hold the (+) side, and the M and _1 boxes hold the (-) side.
            txtMyP.SetValue(this._mpData.dMy0);
            txtMyM.SetValue(this._mpData.dMy1);
            txtMpP.SetValue(this._mpData.dMp0);
            txtMpM.SetValue(this._mpData.dMp1);

            txtEI0_0.SetValue(this._mpData.dUseEl0_0);
            txtEI0_1.SetValue(this._mpData.dUseEl0_1);
            txtEI1_0.SetValue(this._mpData.dUseEl1_0);
            txtEI1_1.SetValue(this._mpData.dUseEl1_1);
            txtEI2_0.SetValue(this._mpData.dUseEl2_0);
            txtEI2_1.SetValue(this._mpData.dUseEl2_1);
            txtGAM_0.SetValue(this._mpData.dUseGAM_0);
            txtGAM_1.SetValue(this._mpData.dUseGAM_1);

            _isLoading = false;
        }
        /// <summary>
        /// Saves every field whatever the type, including disabled boxes, and always returns true.
        /// </summary>
        public override bool Dlg2Data()
        {
            this._mpData.nMQCurve = (int)this._curType;

            this._mpData.dMy0 = txtMyP.GetValue();
            this._mpData.dMy1 = txtMyM.GetValue();
            this._mpData.dMp0 = txtMpP.GetValue();
            this._mpData.dMp1 = txtMpM.GetValue();

            this._mpData.dUseEl0_0 = txtEI0_0.GetValue();
            this._mpData.dUseEl0_1 = txtEI0_1.GetValue();
            this._mpData.dUseEl1_0 = txtEI1_0.GetValue();
            this._mpData.dUseEl1_1 = txtEI1_1.GetValue();
            this._mpData.dUseEl2_0 = txtEI2_0.GetValue();
            this._mpData.dUseEl2_1 = txtEI2_1.GetValue();
            this._mpData.dUseGAM_0 = txtGAM_0.GetValue();
            this._mpData.dUseGAM_1 = txtGAM_1.GetValue();
            return true;
        }

        #region Event Control
        private void OnLoadForm(object sender, EventArgs e)
        {
            // Unit types are applied on Load rather than in the constructor, before the
            // parameterless Data2Dlg overload runs.
            InitControls();
            Data2Dlg();
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The result of Dlg2Data is not checked before the dialog closes with OK.
            Dlg2Data();

            DialogResult = DialogResult.OK;
            Close();
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Dlg2Data is skipped here, so _mpData keeps what Data2Dlg assigned.
            DialogResult = DialogResult.Cancel;
            Close();
        }
        private void rdoSymmetry_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged is raised on both check and uncheck; outside loading, this handler
            // sets SYMMETRY either way.
            if (_isLoading) return;
            _curType = MPTAKEDATYPE.SYMMETRY;
            Data2DlgByType();
        }
        private void rdoAsymmetric_CheckedChanged(object sender, EventArgs e)
        {
            if (_isLoading) return;
            _curType = MPTAKEDATYPE.ASYMMETRY;
            Data2DlgByType();
        }
        #endregion
    }
}
