/*
 * Edits advanced limit-equilibrium slice and reinforcement options for two option records. A
 * caller loads a record with a Data2Dlg overload, shows the dialog, and on OK reads the choices
 * back with the matching Dlg2Data overload. The T_ACTL_SLEM_CS overloads also carry the inner-line
 * checkbox; the T_ACTL_SNEW_CS ones leave it untouched.
 */
using System;
using System.Windows.Forms;

using GTS2D_adp;

namespace CymeVio
{
    public partial class AdvancedLemDlg : SFormBase //Form
    {
        private gdbAdapter.T_ACTL_SLEM_CS _data;
        public gdbAdapter.T_ACTL_SLEM_CS CurData { get { return _data; } set { _data = value; } }

        public AdvancedLemDlg()
        {
            // Controls must exist before handlers are attached and captions replaced, so this runs
            // first.
            InitializeComponent();
            InitHandler();

            ApplyLanguage();
        }
        protected override void ApplyLanguage()
        {
            Text = TM._LS("사면(LEM)해석 고급옵션", "IDS_SWX_LEM_ADVANCED_OPT");
            grpSlice.Text = TM._LS("절편분할방법", "IDS_SWX_SLICE_METHOD");
            rdoSurfLength.Text = TM._LS("파괴면 길이를 동일하게", "IDS_SWX_SURF_LENGTH_EQUAL");
            rdoSliceWidth.Text = TM._LS("절편 폭을 동일하게", "IDS_SWX_SLICE_WHIDTH_EQUAL");

            grpSiffFMethod.Text = TM._LS("보강력 계산 방법", "IDS_SWX_STIFF_F_CALC_METHOD");

            chkSiffF.Text = TM._LS("평형방정식에 보강력 고려", "IDS_SWX_ACTL_REINF_EFFECT");
            grpSiffF.Text = TM._LS("보강력", "IDS_SWX_REINF_LOAD");
            rdoStress.Text = TM._LS("IDS_SWX_STRESS");
            rdoForce.Text = TM._LS("IDS_FORCE");

            btnOK.Text = TM._LS("IDS_OK");
            btnCancel.Text = TM._LS("IDS_CANCEL");

            chkInnerLine.Text = TM._LS("IDS_SWX_SLICE_INNER_LINE");
        }

        /// <summary>
        /// Any nSliceMethod other than 0 selects equal slice width, e.g. 2 checks rdoSliceWidth;
        /// likewise any nonzero nSiffFMethod selects Force.
        /// </summary>
        public void Data2Dlg(gdbAdapter.T_ACTL_SLEM_CS LemD)
        {
            rdoSurfLength.Checked = LemD.nSliceMethod == 0;
            rdoSliceWidth.Checked = !rdoSurfLength.Checked;

            chkSiffF.Checked = LemD.bCheckStiffF;
            rdoStress.Checked = LemD.nSiffFMethod == 0;
            // rdoStress and rdoForce start unchecked in the designer, so this pair gets its state
            // here.
            rdoForce.Checked = !rdoStress.Checked;

            chkInnerLine.Checked = LemD.bInnerLine;
        }
        /// <summary>
        /// Writes only 0 or 1, so a loaded value such as 2 comes back as 1.
        /// </summary>
        public void Dlg2Data(ref gdbAdapter.T_ACTL_SLEM_CS LemD)
        {
            LemD.nSliceMethod = rdoSurfLength.Checked ? 0 : 1;
            LemD.bCheckStiffF = chkSiffF.Checked;
            LemD.nSiffFMethod = rdoStress.Checked ? 0 : 1;

            LemD.bInnerLine = chkInnerLine.Checked;
        }

        public void Data2Dlg(gdbAdapter.T_ACTL_SNEW_CS SNewD)
        {
            rdoSurfLength.Checked = SNewD.nSliceMethod == 0;
            rdoSliceWidth.Checked = !rdoSurfLength.Checked;

            chkSiffF.Checked = SNewD.bCheckStiff;
            rdoStress.Checked = SNewD.nStiffMethod == 0;
            rdoForce.Checked = !rdoStress.Checked;
        }
        /// <summary>
        /// chkInnerLine is not read, so its state has no effect on this record.
        /// </summary>
        public void Dlg2Data(ref gdbAdapter.T_ACTL_SNEW_CS SNewD)
        {
            SNewD.nSliceMethod = rdoSurfLength.Checked ? 0 : 1;
            SNewD.bCheckStiff = chkSiffF.Checked;
            SNewD.nStiffMethod = rdoStress.Checked ? 0 : 1;
        }

        private void InitHandler()
        {
             btnOK.Click += new EventHandler(btnOK_Click);
             btnCancel.Click += new EventHandler(btnCancel_Click);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult before Close lets a ShowDialog caller see OK and then call
            // Dlg2Data.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
