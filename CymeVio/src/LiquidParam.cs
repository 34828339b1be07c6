/*
 * Edits seven numeric parameters held in _liquidD through a modal dialog. On Load the values are
 * written into the text boxes. OK parses the boxes back into the same struct and closes with
 * DialogResult.OK only if every box parses and the angle is in range. Cancel closes with
 * DialogResult.Cancel.
 */
using System;
using System.Windows.Forms;

using GTS2D_adp;

namespace CymeVio
{
    public partial class LiquidParam : SFormBase
    {
        public LiquidParam()
        {
            InitializeComponent();
            ApplyLanguage();
        }

        /// <summary>
        /// OnLoadForm copies this into the boxes, so it must be assigned before the form is shown.
        /// </summary>
        public FGMCommonParamGrid.T_MLIQUID_D _liquidD = new FGMCommonParamGrid.T_MLIQUID_D();

        /// <summary>
        /// Only the angle label, the buttons and the title are localized; the other labels keep
        /// their designer text.
        /// </summary>
        protected override void ApplyLanguage()
        {
            lblPhip.Text = TM._LS("IDS_FLIP_GMAT_PHIP");
            btnOK.Text = TM._LS("IDS_OK");
            btnCancel.Text = TM._LS("IDS_CANCEL");
            this.Text = TM._LS("IDS_FLIP_GMAT_PARAM");
        }

        private void DataToDlg()
        {
            txtPhip.Text = _liquidD.dPhip.ToString();
            txtS1.Text = _liquidD.dS1.ToString();
            txtW1.Text = _liquidD.dW1.ToString();
            txtP1.Text = _liquidD.dP1.ToString();
            txtP2.Text = _liquidD.dP2.ToString();
            txtC1.Text = _liquidD.dC1.ToString();
            txtSus.Text = _liquidD.dSus.ToString();
        }

        /// <summary>
        /// Each TryParse writes straight into _liquidD, so on a failure the earlier fields are
        /// already updated and the failed field is 0. Only the angle error shows a message.
        /// </summary>
        private bool DlgToData()
        {
            if (!Double.TryParse(txtPhip.Text, out _liquidD.dPhip))
            {
                return false;
            }
            // The range is [0, 90): for example 89.9 passes, while 90 and -1 fail.
            if (_liquidD.dPhip < 0 || _liquidD.dPhip >= 90)
            {
                MessageBox.Show(TM._LS("IDS_FLIP_GMAT_PHIP_ERR"),GTS2D_adp.DBAdapter.GetProductName() );
                return false;
            }
            if (!Double.TryParse(txtS1.Text, out _liquidD.dS1))
            {
                return false;
            }
            if (!Double.TryParse(txtW1.Text, out _liquidD.dW1))
            {
                return false;
            }
            if (!Double.TryParse(txtP1.Text, out _liquidD.dP1))
            {
                return false;
            }
            if (!Double.TryParse(txtP2.Text, out _liquidD.dP2))
            {
                return false;
            }
            if (!Double.TryParse(txtC1.Text, out _liquidD.dC1))
            {
                return false;
            }
            if (!Double.TryParse(txtSus.Text, out _liquidD.dSus))
            {
                return false;
            }
            return true;
        }

        private void OnLoadForm(object sender, EventArgs e)
        {
            DataToDlg();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // On false the dialog stays open so the input can be corrected.
            if (!DlgToData())
            {
                return;
            }
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }
    }
}
