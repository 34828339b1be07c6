/*
 * Edits one number, the dN1 value of a T_SLOD_CS record, through a single unit-aware text box: the
 * caller assigns Slod, calls Data2Dlg to show it, and calls Dlg2Data to write the edited value
 * back.
 */
using System;
using System.Data;
using System.Windows.Forms;
using gdbAdapter;
using GTS2D_adp;

namespace CymeVio {
    public partial class LoadCompactPanel : UserControl {
        #region FIELD
        private T_SLOD_CS _Slod;

        #endregion

        #region SET/GET
        public T_SLOD_CS Slod { get{ return _Slod; } set{ _Slod = value; } }
        #endregion

        #region FUNCTION
        /// <summary>
        /// InitializeComponent must run first so the controls exist before captions and the unit
        /// type are applied.
        /// </summary>
        public LoadCompactPanel() {
            InitializeComponent();
            ApplyLanguage();
            InitCtrls();
        }

        protected void ApplyLanguage() {
            laN1.Text = TM._LS("IDS_SOLI_SLOD_N1");
            grbParam.Text = TM._LS("IDS_SOLI_SLOD_DEST");
        }

        public void InitCtrls() {
            txtN1.SetUnitType(D_UNITSYS._NONE);
        }

        public void Data2Dlg() {
            txtN1.SetValue(_Slod.dN1);
        }

        /// <summary>
        /// Always reports success.
        /// </summary>
        public bool Dlg2Data() {
            _Slod.dN1 = txtN1.GetValue();
            return true;
        }
        #endregion

        private void LoadCompactPanel_Load(object sender, EventArgs e) {

        }
    }
}
