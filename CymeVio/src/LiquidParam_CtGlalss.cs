/*
 * Shows the numeric fields of _liquidD in a dialog, lets the user edit them, and writes them back
 * only when OK passes parsing. On load, DataToDlg fills the controls from _liquidD. Each click on
 * the checkbox turns the optional group's inputs on or off through SetGrpEtcParam. OK runs
 * DlgToData and closes with DialogResult.OK only when it returns true. The caller reads _liquidD
 * afterwards.
 */
using System;
using System.Windows.Forms;

using GTS2D_db;
using GTS2D_adp;

namespace CymeVio
{
    public partial class LiquidParam_CtGlalss : SFormBase
    {
        /// <summary>
        /// This record is shared with the caller. The dialog reads it when the form loads and
        /// overwrites it field by field in DlgToData.
        /// </summary>
        public FGMCommonParamGrid.T_CLIQUID_D _liquidD = new FGMCommonParamGrid.T_CLIQUID_D();
        public LiquidParam_CtGlalss()
        {
            InitializeComponent();
            // This runs after InitializeComponent so the localized strings replace the designer's
            // default label and caption texts.
            ApplyLanguage();
        }

        protected override void ApplyLanguage()
        {
            lblPhip.Text = TM._LS("IDS_FLIP_GMAT_PHIP");
            chkEtcParam.Text = TM._LS("IDS_FLIP_CTGLASS_ETCPARAM");
            btnOK.Text = TM._LS("IDS_OK");
            btnCancel.Text = TM._LS("IDS_CANCEL");
            Text = TM._LS("IDS_FLIP_GMAT_PARAM");
        }

        #region private method
        /// <summary>
        /// Copies every field of _liquidD into the controls, including the optional group, even
        /// when that group will be disabled.
        /// </summary>
        private void DataToDlg()
        {
            txtPhip.Text = _liquidD.dPhip.ToString();
            txtEdcm.Text = _liquidD.dEdcm.ToString();
            txtYedc.Text = _liquidD.dYedc.ToString();
            txtYed.Text = _liquidD.dYed.ToString();
            txtRk.Text = _liquidD.dRk.ToString();
            txtQ1.Text = _liquidD.dQ1.ToString();
            txtQ2.Text = _liquidD.dQ2.ToString();
            txtQ4.Text = _liquidD.dQ4.ToString();
            txtS1.Text = _liquidD.dS1.ToString();
            txtC1.Text = _liquidD.dC1.ToString();
            txtQus.Text = _liquidD.dQus.ToString();

            chkEtcParam.Checked = _liquidD.bEtcParam;

            txtHmaxL.Text = _liquidD.dHmaxL.ToString();
            txtRk2.Text = _liquidD.dRk2.ToString();
            txtLk.Text = _liquidD.dLk.ToString();
            txtRy.Text = _liquidD.dRy.ToString();
            txtRrmtmp.Text = _liquidD.dRrmtmp.ToString();
            // The combo holds only two items, so nI865SW must be -1, 0 or 1, or ComboBox throws
            // ArgumentOutOfRangeException.
            cmbI865SW.SelectedIndex = _liquidD.nI865SW;

            // Setting Checked in code does not raise the Click event, so the enabled state has to
            // be applied here to match the loaded flag.
            SetGrpEtcParam(_liquidD.bEtcParam);
        }

        /// <summary>
        /// Parses each box straight into _liquidD in screen order and returns false at the first
        /// failure. Fields parsed before that point keep their new values, and the failing one is
        /// set to 0 by TryParse. Parsing uses the current culture.
        /// </summary>
        private bool DlgToData()
        {
            if (!double.TryParse(txtPhip.Text, out _liquidD.dPhip))
            {
                return false;
            }
            // The angle must lie in [0, 90): for example 0 and 89.9 pass, while 90 and -1 show the
            // message. Other parse failures return without any message.
            if (_liquidD.dPhip < 0 || _liquidD.dPhip >= 90)
            {
                MessageBox.Show(TM._LS("IDS_FLIP_GMAT_PHIP_ERR"), DBAdapter.GetProductName());
                return false;
            }
            if (!double.TryParse(txtEdcm.Text, out _liquidD.dEdcm))
            {
                return false;
            }
            if (!double.TryParse(txtYedc.Text, out _liquidD.dYedc))
            {
                return false;
            }
            if (!double.TryParse(txtYed.Text, out _liquidD.dYed))
            {
                return false;
            }
            if (!double.TryParse(txtRk.Text, out _liquidD.dRk))
            {
                return false;
            }
            if (!double.TryParse(txtQ1.Text, out _liquidD.dQ1))
            {
                return false;
            }
            if (!double.TryParse(txtQ2.Text, out _liquidD.dQ2))
            {
                return false;
            }
            if (!double.TryParse(txtQ4.Text, out _liquidD.dQ4))
            {
                return false;
            }
            if (!double.TryParse(txtS1.Text, out _liquidD.dS1))
            {
                return false;
            }
            if (!double.TryParse(txtC1.Text, out _liquidD.dC1))
            {
                return false;
            }
            if (!double.TryParse(txtQus.Text, out _liquidD.dQus))
            {
                return false;
            }
            if (!double.TryParse(txtQus.Text, out _liquidD.dQus))
            {
                return false;
            }
            _liquidD.bEtcParam = chkEtcParam.Checked;
            // When the box is unchecked, the optional fields are not read, so _liquidD keeps
            // whatever values it already had for them.
            if (_liquidD.bEtcParam)
            {
                if (!double.TryParse(txtHmaxL.Text, out _liquidD.dHmaxL))
                {
                    return false;
                }
                if (!double.TryParse(txtRk2.Text, out _liquidD.dRk2))
                {
                    return false;
                }
                if (!double.TryParse(txtLk.Text, out _liquidD.dLk))
                {
                    return false;
                }
                if (!double.TryParse(txtRy.Text, out _liquidD.dRy))
                {
                    return false;
                }
                if (!double.TryParse(txtRrmtmp.Text, out _liquidD.dRrmtmp))
                {
                    return false;
                }
                _liquidD.nI865SW = cmbI865SW.SelectedIndex;
            }

            return true;
        }

        /// <summary>
        /// Label and input are toggled together so a disabled row also looks greyed out.
        /// </summary>
        private void SetGrpEtcParam(bool bEnable)
        {
            txtHmaxL.Enabled = lblHmaxL.Enabled = bEnable;
            txtRk2.Enabled = lblRK2.Enabled = bEnable;
            txtLk.Enabled = lblLk.Enabled = bEnable;
            txtRy.Enabled = lblRy.Enabled = bEnable;
            txtRrmtmp.Enabled = lblRrmtmp.Enabled = bEnable;
            cmbI865SW.Enabled = lblI865SW.Enabled = bEnable;
        }
        #endregion

        #region Events
        private void OnLoadForm(object sender, EventArgs e)
        {
            DataToDlg();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // On failure the dialog stays open with the user's text intact, so it can be
            // corrected.
            if (!DlgToData())
            {
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void OnChkEtcParamClick(object sender, EventArgs e)
        {
            SetGrpEtcParam(chkEtcParam.Checked);
        }
        #endregion
    }
}
