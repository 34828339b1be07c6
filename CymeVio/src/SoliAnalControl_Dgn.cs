/*
 * Dialog for editing a T_ACTL_SLFD_CS record: a depth interval, two design safety factors and a
 * bearing-capacity flag. The caller sets SLFD and IsConsolidation before showing it; Load sets
 * unit types and Data2Dlg fills the controls. OK writes the controls back through Dlg2Data and
 * closes with DialogResult.OK, while the close button returns Cancel and leaves the record alone.
 */
using System;
using System.Windows.Forms;
using gdbAdapter;
namespace CymeVio
{
    public partial class SoliAnalControl_Dgn : GTS2D_adp.SFormBase
    {
        public SoliAnalControl_Dgn()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the localized strings replace the designer
            // captions.
            ApplyLanguage();
        }
        protected override void ApplyLanguage()
        {
            this.Text = GTS2D_adp.TM._LS("IDS_ACTL_DGN_DATA");
            this.lblDepth.Text = GTS2D_adp.TM._LS("IDS_SOLI_DEPTH");
            this.grpFS.Text = GTS2D_adp.TM._LS("IDS_SOLI_DGN_FS");
            this.lblActivity.Text = GTS2D_adp.TM._LS("IDS_SOLI_DGN_ACTIVITY");
            this.lblBear.Text = GTS2D_adp.TM._LS("IDS_SOLI_DGN_BEAR_CAPA");
            this.btnOK.Text = GTS2D_adp.TM._LS("IDS_OK");
            this.btnClose.Text = GTS2D_adp.TM._LS("IDS_CANCEL");
            this.chkBearCapaFix.Text = GTS2D_adp.TM._LS("IDS_SOLI_ACTL_BEAR_CAPA_NOFIX");
        }

        /// <summary>
        /// Edited in place, so the caller's own object receives the values when OK is pressed.
        /// </summary>
        T_ACTL_SLFD_CS _actlD;
        public T_ACTL_SLFD_CS SLFD {
            get {
                return _actlD;
            }
            set {
                _actlD = value;              
            }
        }

        /// <summary>
        /// Defaults to false, leaving the safety-factor group disabled unless the caller sets it
        /// before Load.
        /// </summary>
        bool _isConsolidation;
        public bool IsConsolidation {
            set {
                _isConsolidation = value;
            }
        }

        void Data2Dlg() {
            // A null record is replaced by a new default one, so SLFD is non-null after Load.
            if (_actlD == null) {
                _actlD = new T_ACTL_SLFD_CS();
            }
            this.txtDepth.SetValue(_actlD.dInterval);
            this.txtActivity.SetValue(_actlD.dActivity);
            this.txtBear.SetValue(_actlD.dBearCapa);
            this.chkBearCapaFix.Checked = _actlD.bBearCapaFix;
        }

        bool Dlg2Data() {
            // Initialize runs first, so fields this dialog does not show keep only what Initialize
            // leaves.
            _actlD.Initialize();
            _actlD.dInterval = this.txtDepth.GetValue();
            _actlD.dActivity = this.txtActivity.GetValue();
            _actlD.dBearCapa = this.txtBear.GetValue();
            _actlD.bBearCapaFix = this.chkBearCapaFix.Checked;
            return true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (Dlg2Data() == false) return;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void SoliAnalControl_Dgn_Load(object sender, EventArgs e)
        {
            // Depth is a length; both safety factors are unitless.
            this.txtDepth.SetUnitType(D_UNITSYS._LENGTH);
            this.untDepth.SetUnitType(D_UNITSYS._LENGTH);
            this.txtActivity.SetUnitType(D_UNITSYS._NONE);
            this.txtBear.SetUnitType(D_UNITSYS._NONE);
            grpFS.Enabled = _isConsolidation;
            Data2Dlg();
        }       
    }
}
