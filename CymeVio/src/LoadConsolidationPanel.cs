/*
 * Edits a T_SLOD_CS settings object through this panel's controls, which cover the seismic
 * coefficient, reduction factor, earth pressure and fill load options. The constructor sets
 * localized captions and fills the combo boxes, so their items exist before any index is selected.
 * A caller assigns Slod, calls Data2Dlg to show it, then calls Dlg2Data and reads Slod back. The
 * checkbox and radio handlers also write their flags into _Slod as soon as the user clicks, and
 * they enable or disable the matching inputs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using gdbAdapter;
using MLib;

using GTS2D_adp;

namespace CymeVio
{
    public partial class LoadConsolidationPanel : UserControl
    {
        /// <summary>
        /// Lookup tables, read in Dlg2Data at the SelectedIndex of cmbKgo and cmbCb. Each table has
        /// three entries, in the same order as the three items InitCtrls adds to that combo, so the
        /// tables and the item lists must change together.
        /// </summary>
        private double[] KGOVALUE = { 0.12, 0.15, 0.18 };
        private double[] CBVALUE = { 1, 0.9, 0.8 };

        /// <summary>
        /// Both loading and saving go through this field, so Slod must be assigned before Data2Dlg
        /// runs.
        /// </summary>
        T_SLOD_CS _Slod;
        public T_SLOD_CS Slod { get { return _Slod; } set { _Slod = value; } }
        
        /// <summary>
        /// InitCtrls must run before Data2Dlg, because setting SelectedIndex on a combo with no
        /// items would be out of range.
        /// </summary>
        public LoadConsolidationPanel()
        {
            InitializeComponent();
            ApplyLanguage();
            InitCtrls();
        }

        protected void ApplyLanguage()
        {
            grbParam.Text = TM._LS("IDS_SOLI_SLOD_EARTH_PRES");
            grbEarth.Text = TM._LS("IDS_SOLI_SLOD_EARTH_VAL");
            laPI.Text = TM._LS("IDS_SOLI_SLOD_PI");
            chkPI.Text = TM._LS("IDS_SOLI_SLOD_PI_AUTO");

            chkFEm.Text = TM._LS("IDS_SOLI_SLOD_FEM_CAL");
            laSoliModel.Text = TM._LS("IDS_SOLI_SLOD_SOLI_MODEL");

            grbInertia.Text = TM._LS("IDS_SOLI_SLOD_INERTIA");
            grbKH.Text = TM._LS("IDS_SOLI_SLOD_KH");

            rdoKH.Text = TM._LS("IDS_SOLI_SLOD_PREV_STURUCTURE");
            laKGO.Text = TM._LS("IDS_SOLI_SLOD_KGO");
            laCz.Text = TM._LS("IDS_SOLI_SLOD_CZ");
            laCb.Text = TM._LS("IDS_SOLI_SLOD_CB");

            rdoCustom.Text = TM._LS("IDS_SOLI_SLOD_CUSTOM");
            laAd.Text = TM._LS("IDS_SOLI_SLOD_AD");

            chkSubW.Text = TM._LS("IDS_CMD_SLOD_MANUAL_W");
            chkSurfLayrWP.Text = TM._LS("IDS_CMD_SLOD_SURF_WP");
            chkNoDepthAd.Text = TM._LS("IDS_SOLI_LOAD_DEPTH_NO_AD");
            chkAngleZero.Text = TM._LS("IDS_SWX_PASSIVE_ANGLE_ZERO");
            chkEmbankW.Text = TM._LS("IDS_SWX_EMBANK_W_DIRECT");
            grpEmbank.Text = TM._LS("IDS_SWX_EMBANK");
        }

        /// <summary>
        /// Sets the unit type of each numeric box and its unit label, then fills the three combo
        /// boxes.
        /// </summary>
        public void InitCtrls()
        {
            txtPI.SetUnitType(D_UNITSYS._DEGREE);

            cmbSoliModel.Items.AddRange(new object[]{TM._LS("IDS_SOLI_SLOD_ELAST"), 
                TM._LS("IDS_SOLI_SLOD_MOHR_COULOMB")});

            txtCz.SetUnitType(D_UNITSYS._NONE);
            txtAd.SetUnitType(D_UNITSYS._NONE);
            txtKH.SetUnitType(D_UNITSYS._NONE);

            txtSubW.SetUnitType(D_UNITSYS._ELAST);
            untSubW.SetUnitType(D_UNITSYS._ELAST);

            txtEmbankW.SetUnitType(D_UNITSYS._ELAST);
            untEmbankW.SetUnitType(D_UNITSYS._ELAST);
            
            cmbKgo.Items.AddRange(new object[]{TM._LS("IDS_SOLI_KGO_1"), 
                TM._LS("IDS_SOLI_KGO_2"), TM._LS("IDS_SOLI_KGO_3")});

            cmbCb.Items.AddRange(new object[]{TM._LSX("B/H<=10"), 
                TM._LSX("10<B/H<=20"), TM._LSX("20<B/H")});
        }

        /// <summary>
        /// Setting Checked here can raise the handlers below, which write those same flags back
        /// into _Slod while the panel loads.
        /// </summary>
        public void Data2Dlg()
        {
            rdoKH.Checked = _Slod.bKH;
            rdoCustom.Checked = !_Slod.bKH;

            // nKgo and nCb must be -1 or a valid item index, from 0 to 2.
            cmbKgo.SelectedIndex = _Slod.nKgo;
            txtCz.SetValue(_Slod.dCz);
            cmbCb.SelectedIndex = _Slod.nCb;
            txtKH.SetValue(_Slod.dKH);
            txtAd.SetValue(_Slod.dAd);

            SetEnableKH();

            txtPI.SetValue(_Slod.dPI);
            chkPI.Checked = _Slod.bPI;
            txtPI.Enabled = !_Slod.bPI;

            // A negative nSoilModel leaves the soil model combo with no selection.
            if (_Slod.nSoilModel >= 0)
            {
                cmbSoliModel.SelectedIndex = _Slod.nSoilModel;
            }
            
            chkFEm.Checked = _Slod.bFEM;
            grbFEM.Enabled = _Slod.bFEM;

            chkSubW.Checked = _Slod.bChkSubW;
            txtSubW.Enabled = _Slod.bChkSubW;

            txtSubW.SetValue(_Slod.dSubW);
            chkSurfLayrWP.Checked = _Slod.bChkSurfLayrWP;
            chkNoDepthAd.Checked = _Slod.bNoDepthAd;
            chkAngleZero.Checked = _Slod.bPassAngZero;

            chkEmbankW.Checked = _Slod.bEmbankW;
            txtEmbankW.Enabled = _Slod.bEmbankW;
            txtEmbankW.SetValue(_Slod.dEmbankW);
        }

        /// <summary>
        /// Copies every control into _Slod and always returns true.
        /// </summary>
        public bool Dlg2Data()
        {
            _Slod.bKH = rdoKH.Checked;

            _Slod.nKgo = cmbKgo.SelectedIndex;
            _Slod.dCz = txtCz.GetValue();
            _Slod.nCb = cmbCb.SelectedIndex;
            _Slod.dKH = txtKH.GetValue();
            _Slod.dAd = txtAd.GetValue();
            _Slod.dPI = txtPI.GetValue();
            _Slod.bPI = chkPI.Checked;
            _Slod.bFEM = chkFEm.Checked;

            _Slod.nSoilModel = cmbSoliModel.SelectedIndex;

            // In the table mode, KH is derived rather than typed. For example, with nKgo = 1
            // (0.15), nCb = 2 (0.8) and Cz = 1.0, dKH = 0.8 × 0.15 × 1.0 = 0.12. This mode needs a
            // selection in both combos, because index -1 has no table entry. In custom mode, dKgo
            // and dCb keep their old values.
            if (_Slod.bKH)
            {
                _Slod.dKgo = KGOVALUE[_Slod.nKgo];
                _Slod.dCb = CBVALUE[_Slod.nCb];
                _Slod.dKH = CBVALUE[_Slod.nCb] * KGOVALUE[_Slod.nKgo] * _Slod.dCz;
            }

            _Slod.bChkSubW = chkSubW.Checked;
            // If the box is unchecked, dSubW keeps its previous value and the text box is ignored.
            if (chkSubW.Checked)
            {
                _Slod.dSubW = txtSubW.GetValue();
            }

            _Slod.bChkSurfLayrWP = chkSurfLayrWP.Checked;
            _Slod.bNoDepthAd = chkNoDepthAd.Checked;
            _Slod.bPassAngZero = chkAngleZero.Checked;

            _Slod.bEmbankW = chkEmbankW.Checked;
            if (chkEmbankW.Checked)
            {
                _Slod.dEmbankW = txtEmbankW.GetValue();
            }

            return true;
        }


        /// <summary>
        /// Only one KH source is editable at a time: the kgo/Cz/Cb group in table mode, or the
        /// direct KH box otherwise.
        /// </summary>
        private void SetEnableKH()
        {
            if (_Slod.bKH)
            {
                grbPrev.Enabled = true;
                txtKH.Enabled = false;
            }
            else
            {
                grbPrev.Enabled = false;
                txtKH.Enabled = true;
            }
        }

        private void LoadConsolidationPanel_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// When the checkbox is on, the manual φ' box is disabled.
        /// </summary>
        private void chkPI_CheckedChanged(object sender, EventArgs e)
        {
            _Slod.bPI = chkPI.Checked;
            txtPI.Enabled = !_Slod.bPI;
        }

        private void chkFEm_CheckedChanged(object sender, EventArgs e)
        {
            _Slod.bFEM = chkFEm.Checked;
            chkFEm.Checked = _Slod.bFEM;
            grbFEM.Enabled = _Slod.bFEM;
        }

        private void chkSubW_CheckedChanged(object sender, EventArgs e)
        {
            _Slod.bChkSubW = chkSubW.Checked;
            txtSubW.Enabled = _Slod.bChkSubW;
        }

        /// <summary>
        /// Both radio buttons share this handler, so it runs for the button being unchecked and for
        /// the one being checked. It reads rdoKH in both cases, so the result is the same either
        /// way.
        /// </summary>
        private void rdoCheckedChanged(object sender, EventArgs e)
        {
            _Slod.bKH = rdoKH.Checked;
            SetEnableKH();
        }

        /// <summary>
        /// Works like the chkSubW handler: dEmbankW is saved only while this box is checked.
        /// </summary>
        private void chkEmbankW_CheckedChanged(object sender, EventArgs e)
        {
            _Slod.bEmbankW = chkEmbankW.Checked;
            txtEmbankW.Enabled = _Slod.bEmbankW;
        }
    }
}
