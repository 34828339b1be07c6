/*
 * Lets the user edit the mode-combination value nCombType of the record passed to the constructor,
 * using three radio buttons. When the control loads, it sets the other record's action type and
 * copies nCombType into the buttons. A caller reads the choice back with Dlg2Data. The two records
 * are only referenced, so both methods work directly on the caller's objects.
 */
using System;
using System.Windows.Forms;

namespace CymeVio
{
    public partial class AnalCtrlDnrsPage : UserControl
    {
        public gdbAdapter.T_ACTL_BASE_CS ACTL
        {
            get;
            set;
        }
        public gdbAdapter.T_ACTL_DNRS_CS DNRS
        {
            get;
            set;
        }

        public AnalCtrlDnrsPage(gdbAdapter.T_ACTL_BASE_CS actl, gdbAdapter.T_ACTL_DNRS_CS data)
        {            
            ACTL = actl;
            DNRS = data;
            
            InitializeComponent();

            ApplyLanguage();
        }
        public void ApplyLanguage()
        {
            grpType.Text = GTS2D_adp.TM._LS("IDS_CMD_ANALCTRL_TYPE");                      
        }

        /// <summary>
        /// Maps 0, 1 and 2 to SRSS, CQC and ABS. Any other value checks no button, so the CQC
        /// default set in the designer stays selected.
        /// </summary>
        private void Data2Dlg()
        {
            switch (DNRS.nCombType)
            {
            case 0:
                rdoSRSS.Checked = true;
                break;
            case 1:
                rdoCQC.Checked = true;
                break;
            case 2:
                rdoABS.Checked = true;
                break;
            }
        }

        /// <summary>
        /// Writes the index of the checked button back into DNRS, using the same mapping as
        /// Data2Dlg. If no button is checked, nCombType is left as it was. The method always
        /// returns true.
        /// </summary>
        public bool Dlg2Data()
        {
            if (rdoSRSS.Checked)
            {
                DNRS.nCombType = 0;
            }
            else if (rdoCQC.Checked)
            {
                DNRS.nCombType = 1;
            }
            else if (rdoABS.Checked)
            {
                DNRS.nCombType = 2;
            }
            return true;
        }
        private void OnLoadForm(object sender, EventArgs e)
        {
            // This assignment runs on Load, before the data is shown. The action type is therefore
            // set even if Dlg2Data is never called.
            ACTL.nActlType = (uint)gdbAdapter.D_ACTL_TYPE._RS;
            Data2Dlg();
        }
    }
}
