/*
 * Edits a T_ACTL_SSTC_CS record through a user control. The constructor keeps the record along
 * with a T_ACTL_BASE_CS, and on load the page copies the record into its controls. Dlg2Data writes
 * the controls back into that same record, so the caller reads the result through SSTC. Enabling
 * works as a chain: the probability checkbox gates the sampling controls and the spatial checkbox.
 * The spatial checkbox gates the two radio buttons, and the distance box is enabled when spatial
 * variation is on and the distance option is chosen.
 */
using gdbAdapter;
using GTS2D_adp;
using MLib;
using System;
using System.Windows.Forms;

namespace CymeVio
{
    public partial class AnalCtrlSStcPage : System.Windows.Forms.UserControl
    {
        T_ACTL_BASE_CS _actl;
        public T_ACTL_BASE_CS ACTL { get { return _actl; } set { _actl = value; } }

        T_ACTL_SSTC_CS _data;

        public T_ACTL_SSTC_CS SSTC { get { return _data; } set { _data = value; } }

        /// <summary>
        /// The record is stored before InitializeComponent so the Load handler can read it later.
        /// ApplyLanguage has to follow InitializeComponent because it writes to the controls that
        /// call creates.
        /// </summary>
        public AnalCtrlSStcPage(T_ACTL_BASE_CS actl, T_ACTL_SSTC_CS data)
        {
            ACTL = actl;
            SSTC = data;
            InitializeComponent();
            ApplyLanguage();
        }
        public void ApplyLanguage()
        {
            ChkSensitivity.Text = GTS2D_adp.TM._LS("IDS_CMD_ANALCTRL_SSTC_SECSITIVITY");
            ChkProbability.Text = GTS2D_adp.TM._LS("IDS_CMD_ANALCTRL_SSTC_PROBABILITY");
            lblSamplingMethod.Text = GTS2D_adp.TM._LS("IDS_CMD_ANALCTRL_SSTC_SAMPLING_METHOD");
            lblSampleNum.Text = GTS2D_adp.TM._LS("IDS_CMD_ANALCTRL_SSTC_NUM_OF_SAMPLE");
            ChkUseSpartial.Text = GTS2D_adp.TM._LS("IDS_CMD_ANALCTRL_SSTC_SPARTIAL_VARIATION");
            rdoEachSlice.Text = GTS2D_adp.TM._LS("IDS_CMD_ANALCTRL_SSTC_EACH_SLICE");
            rdoSamplingDist.Text = GTS2D_adp.TM._LS("IDS_CMD_ANALCTRL_SSTC_SAMPLING_DISTANCE");
        }
        /// <summary>
        /// Setting ChkProbability.Checked can raise its CheckedChanged handler before
        /// ChkUseSpartial and the radios are loaded. The final CtrlEnable_Probaility call reapplies
        /// enabling once every value is in place.
        /// </summary>
        private void Data2Dlg()
        {
            ChkSensitivity.Checked = SSTC.bSensitivity;
            ChkProbability.Checked = SSTC.bProbability;
            cmbSamplingMethod.SetCurrentSelByKey((uint)SSTC.nSamplingMethod);
            txtSampleNum.SetValue(SSTC.dSampleNum);
            ChkUseSpartial.Checked = SSTC.bUseSpartial;
            // nUseSpartial 0 checks rdoEachSlice and 1 checks rdoSamplingDist; any other value
            // leaves both unchecked.
            rdoEachSlice.Checked = SSTC.nUseSpartial == 0;
            rdoSamplingDist.Checked = SSTC.nUseSpartial == 1;
            txtSamplingDist.SetValue(SSTC.dSamplingDist);
            CtrlEnable_Probaility(SSTC.bProbability);
        }

        /// <summary>
        /// Initialize runs first, then every field this page edits is overwritten from the
        /// controls. The method returns true in every case.
        /// </summary>
        public bool Dlg2Data()
        {
            SSTC.Initialize();
            SSTC.bSensitivity = ChkSensitivity.Checked;
            SSTC.bProbability = ChkProbability.Checked;
            SSTC.nSamplingMethod = (int)cmbSamplingMethod.GetCurSelKey();
            SSTC.dSampleNum = txtSampleNum.GetValue();
            SSTC.bUseSpartial = ChkUseSpartial.Checked;
            SSTC.nUseSpartial = rdoEachSlice.Checked == true ? 0 : 1;
            SSTC.dSamplingDist = txtSamplingDist.GetValue();

            return true;
        }

        private void CtrlEnable_Spartial(bool bEnable)
        {
            rdoEachSlice.Enabled = bEnable;
            rdoSamplingDist.Enabled = bEnable;
            // The distance box is enabled only when bEnable is true and the distance radio is
            // chosen. For example, spatial on with rdoEachSlice checked gives false.
            CtrlEnable_SamplingDist(bEnable && !rdoEachSlice.Checked);
        }
        private void CtrlEnable_Probaility(bool bEnable)
        {
            lblSamplingMethod.Enabled = bEnable;
            cmbSamplingMethod.Enabled = bEnable;
            lblSampleNum.Enabled = bEnable;
            txtSampleNum.Enabled = bEnable;
            ChkUseSpartial.Enabled = bEnable;
            if (bEnable == true) 
            { bool bFlag = ChkUseSpartial.Checked; CtrlEnable_Spartial(bFlag);  }
            else               { CtrlEnable_Spartial(false); }
        }
        private void CtrlEnable_SamplingDist(bool bEnable)
        {
            txtSamplingDist.Enabled = bEnable;
            untSamplingDist.Enabled = bEnable;
        }

        private void OnLoadForm(object sender, EventArgs e)
        {
            ACTL.nActlType = (uint)D_ACTL_TYPE._SSTC;
            txtSampleNum.SetUnitType(D_UNITSYS._NONE);
            txtSamplingDist.SetUnitType(D_UNITSYS._LENGTH);
            untSamplingDist.SetUnitType(D_UNITSYS._LENGTH);

            // The designer items are replaced by one entry with key 0. A stored nSamplingMethod
            // other than 0 therefore has no matching key to select.
            cmbSamplingMethod.ResetItem();
            cmbSamplingMethod.AddItem(0u, TM._LS("Latin-Hypercube"));
            Data2Dlg();
        }

        private void ChkProbability_Click(object sender, EventArgs e) { CtrlEnable_Probaility(ChkProbability.Checked); }
        private void ChkUseSpartial_Click(object sender, EventArgs e) { CtrlEnable_Spartial(ChkUseSpartial.Checked); }
        /// <summary>
        /// Both handlers are wired to the radio buttons' Enter event in InitializeComponent, not to
        /// Click.
        /// </summary>
        private void rdoEachSlice_Click(object sender, EventArgs e) { CtrlEnable_SamplingDist(false); }
        private void rdoSamplingDist_Click(object sender, EventArgs e) { CtrlEnable_SamplingDist(true); }
    }
}
