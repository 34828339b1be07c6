/*
 * Edits the sand improvement dimensions and one material property held by the parent Prevention
 * form. Data2Dlg copies the parent's Prev and Slfk values into the controls, and Dlg2Data writes
 * them back. A left/right radio pair and a positive text value together encode one signed field:
 * left stores the value negated. UpdatePreivew is wired to the change events of the dimension
 * boxes and radio buttons and asks the parent to redraw. It is muted by _bIsChanging while either
 * transfer runs.
 */
using GTS2D_adp;
using System;
using System.Data;
using System.Windows.Forms;

namespace CymeVio
{
    public partial class SandPanel : UserControl
    {
        public SandPanel(Prevention ParentForm)
        {
            // The parent is stored before the controls exist, because their change handlers call
            // into it.
            _ParentForm = ParentForm;
            InitializeComponent();
            ApplyLanguage();
            InitCtrls();
        }

        /// <summary>
        /// Replaces the designer's Korean captions with localized strings. Both radio pairs share
        /// the same left and right keys.
        /// </summary>
        private void ApplyLanguage()
        {
            this.grbPrevData.Text = TM._LS("IDS_SOLI_PREVENTION");
            this.laDw1.Text = TM._LS("IDS_SOLI_PREVENTION_DW1");
            this.laD.Text = TM._LS("IDS_SOLI_PREVENTION_D");
            this.laB.Text = TM._LS("IDS_SOLI_PREVENTION_B");
            this.laBUE.Text = TM._LS("IDS_SOLI_PREVENTION_BUE");
            this.grbProp.Text = TM._LS("IDS_SOLI_PREVENTION_PROPERTY");
            this.rdoLeftB.Text = TM._LS("IDS_SOLI_PREVENTION_LEFT");
            this.rdoLeftBue.Text = TM._LS("IDS_SOLI_PREVENTION_LEFT");
            this.rdoRightB.Text = TM._LS("IDS_SOLI_PREVENTION_RIGHT");
            this.rdoRightBue.Text = TM._LS("IDS_SOLI_PREVENTION_RIGHT");
        }

        /// <summary>
        /// Length boxes and labels share one unit type and the property pair another, so displayed
        /// units stay consistent.
        /// </summary>
        private void InitCtrls()
        {
            this.txtDw1.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);
            this.txtD.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);
            this.txtB.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);
            this.txtBUE.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);
            this.txtProp.SetUnitType(gdbAdapter.D_UNITSYS._ELAST);

            this.unitDw1.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);
            this.unitD.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);
            this.unitB.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);
            this.unitBUE.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);
            this.unitProp.SetUnitType(gdbAdapter.D_UNITSYS._ELAST);
        }

        #region RESOURCES
        /// <summary>
        /// True only inside Data2Dlg and Dlg2Data, so the SetValue calls and Checked changes they
        /// make don't each trigger a preview redraw.
        /// </summary>
        private bool _bIsChanging;
        private Prevention _ParentForm;
        #endregion

        #region METHODS
        public void Data2Dlg()
        {
            _bIsChanging = true;
            this.txtDw1.SetValue(_ParentForm.Prev.dDw1);
            this.txtD.SetValue(_ParentForm.Prev.dD);

            // Shows the magnitude and moves the sign to the radio buttons. For example, bPlusBUE
            // false with dBUE -500 shows 500 with left checked.
            if (_ParentForm.Prev.bPlusBUE)
            {
                this.rdoRightBue.Checked = true;
                this.txtBUE.SetValue(_ParentForm.Prev.dBUE);
            }
            else
            {
                this.rdoLeftBue.Checked = true;
                this.txtBUE.SetValue(-1.0 * _ParentForm.Prev.dBUE);
            }

            if (_ParentForm.Prev.bPlusB)
            {
                this.rdoRightB.Checked = true;
                this.txtB.SetValue(_ParentForm.Prev.dB);
            }
            else
            {
                this.rdoLeftB.Checked = true;
                this.txtB.SetValue(-1.0 * _ParentForm.Prev.dB);
            }

            // Prevention type 0 edits the residual strength dTauR and any other type edits dG. The
            // label caption changes with it.
            if (_ParentForm.Prev.iPrevType == 0)
            {
                this.laProp.Text = TM._LS("IDS_SOLI_PREVENTION_TAUR");
                this.txtProp.SetValue(_ParentForm.Slfk.dTauR);
            }
            else
            {
                this.laProp.Text = TM._LS("IDS_SOLI_PREVENTION_G");
                this.txtProp.SetValue(_ParentForm.Slfk.dG);
            }

            _bIsChanging = false;
        }

        public void Dlg2Data()
        {
            _bIsChanging = true;

            _ParentForm.Prev.dDw1 = this.txtDw1.GetValue();
            _ParentForm.Prev.dD = this.txtD.GetValue();

            // Reverses the sign mapping from Data2Dlg. Left checked with 500 entered stores dBUE
            // -500 and bPlusBUE false.
            if (this.rdoRightBue.Checked == true)
            {
                _ParentForm.Prev.bPlusBUE = true;
                _ParentForm.Prev.dBUE = this.txtBUE.GetValue();
            }
            else
            {
                _ParentForm.Prev.bPlusBUE = false;
                _ParentForm.Prev.dBUE = -1.0 * this.txtBUE.GetValue();
            }

            if (this.rdoRightB.Checked == true)
            {
                _ParentForm.Prev.bPlusB = true;
                _ParentForm.Prev.dB = this.txtB.GetValue();
            }
            else
            {
                _ParentForm.Prev.bPlusB = false;
                _ParentForm.Prev.dB = -1.0 * this.txtB.GetValue();
            }

            // The target field must match the one Data2Dlg loaded, so the prevention type should
            // not change between the two calls.
            if (_ParentForm.Prev.iPrevType == 0)
                _ParentForm.Slfk.dTauR = this.txtProp.GetValue();
            else
                _ParentForm.Slfk.dG = this.txtProp.GetValue();

            // Copies the prevention type into Slfk so both objects record the same choice.
            _ParentForm.Slfk.iPreType = _ParentForm.Prev.iPrevType;

            _bIsChanging = false;
        }

        private void UpdatePreivew(object sender, EventArgs e)
        {
            if (_bIsChanging == false)
            {
                _ParentForm.UpdatePreview();
                // After the redraw, focus goes back to the control that raised the event unless
                // that control is a radio button.
                if (!(sender is RadioButton))
                {
                    Control ctrl = (Control)sender;
                    ctrl.Focus();
                }
            }
        }
        #endregion
    }
}
