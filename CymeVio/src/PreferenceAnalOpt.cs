/*
 * Lets the user view and edit the analysis options stored in a T_PREFERENCE_CS, mainly the FLIP
 * solver executable path and the 64-bit solver flag. The constructor builds the designer controls,
 * localizes their captions, hides the controls not offered here and then loads the stored values.
 * Apply later copies every control, hidden or not, back into the same AnalOpt fields. Hidden
 * controls still receive and return their values, so settings with no visible editor pass through
 * a load and Apply unchanged. Captions are refreshed whenever the language service calls
 * LangUpdate.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    public partial class PreferenceAnalOpt : UserControl, PreferenceInterface, ObserverLanguage
    {
        #region 생성자 | Constructors
        public PreferenceAnalOpt(T_PREFERENCE_CS preferenceData)
        {
            InitializeComponent();
            ApplyLanguage();

            InitializeControls();

            InitializeData(preferenceData.AnalOpt);
        }

        public void ApplyLanguage()
        {
            grpWaterPressure.Text = TM._LS("IDS_CMD_PREFERENCE_WATER_PRES");
            rdoInner.Text = TM._LS("IDS_CMD_PREFERENCE_INNER");
            rdoOuter.Text = TM._LS("IDS_CMD_PREFERENCE_OUTER");
            rdoNotConsider.Text = TM._LS("IDS_CMD_PREFERENCE_NOT_CONSIDER");
            chkPlstrnForce.Text = TM._LS("IDS_CMD_PREFERENCE_PLSTRN_FORCE");
            chkSolver64bit.Text = TM._LS("IDS_CMD_PREFERENCE_FLIP_64_SOLVER");

            label4.Text = TM._LS("IDS_CMD_PREFERENCE_FLIP_DIR");
        }
        #endregion

        #region 리소스 | Resources

        #endregion

        #region 외부 인터페이스 | External Interfaces

        /// <summary>
        /// 컨트롤 배치 초기화
        /// </summary>
        public void InitializeControls()
        {
            // After these removals only the FLIP path group and the 64-bit check box are shown,
            // moved up to fill the gap. The removed controls remain objects that InitializeData
            // and Apply still read and write.
            this.Controls.Remove(grpWaterPressure);
            this.Controls.Remove(chkPlstrnForce);

            grpFLIPDirectory.Location = new System.Drawing.Point(3, 3);
            this.Controls.Remove(grpGmatDirectory);
            chkSolver64bit.Location = new System.Drawing.Point(4, 59);
        }

        /// <summary>
        /// 설정변수값 초기화
        /// </summary>
        /// <param name="data"></param>
        public void InitializeData(T_PREFER_ANAL_CS data)
        {
            // Each radio is set from an equality test, so a value outside 0 to 2 leaves all three
            // unchecked. Apply then assigns nothing and keeps the stored value; for example, 5
            // stays 5.
            rdoInner.Checked = data.nWaterPressure == 0;
            rdoOuter.Checked = data.nWaterPressure == 1;
            rdoNotConsider.Checked = data.nWaterPressure == 2;
            chkPlstrnForce.Checked = data.bOutPlstrnForce;
            txtFLIPDirectory.Text = data.strSolverPath;
            txtGmatDirectory.Text = data.strGmatPath;
            chkSolver64bit.Checked = data.bFlip64bit;
        }
        /// <summary>
        /// Always returns true. Writes into preferenceData.AnalOpt through the ref parameter,
        /// including fields whose controls InitializeControls hid.
        /// </summary>
        public bool Apply(ref T_PREFERENCE_CS preferenceData)
        {
            // At most one radio can be checked after InitializeData, so at most one of these three
            // assignments runs.
            if(rdoInner.Checked)
                preferenceData.AnalOpt.nWaterPressure = 0;
            if (rdoOuter.Checked)
                preferenceData.AnalOpt.nWaterPressure = 1;
            if (rdoNotConsider.Checked)
                preferenceData.AnalOpt.nWaterPressure = 2;

            preferenceData.AnalOpt.bOutPlstrnForce = chkPlstrnForce.Checked;
            preferenceData.AnalOpt.strSolverPath = txtFLIPDirectory.Text;
            preferenceData.AnalOpt.strGmatPath = txtGmatDirectory.Text;
            preferenceData.AnalOpt.bFlip64bit = chkSolver64bit.Checked;

            return true;
        }
        #endregion

        #region 멤버변수 | Member Variables

        #endregion

        #region 멤버함수 | Member Functions

        #endregion

        #region 이벤트 처리기 | Event Handlers
        private void btnWorkingDirectory_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "FLIP Solver (*.exe)|*.exe||";
            ofd.DefaultExt = "exe";

            DialogResult result = ofd.ShowDialog();

            // Cancelling leaves the text box unchanged. A chosen path containing any space is
            // rejected with a localized message, and the previous path is kept.
            if (result == DialogResult.OK && ofd.FileName != string.Empty)
            {
                if (ofd.FileName.Contains(" "))
                {
                    MessageBox.Show(TM._LS("IDS_SWX_SOLVER_ANAL_PATH_ERR"), DBAdapter.GetProductName());
                    return;
                }
                txtFLIPDirectory.Text = ofd.FileName;
            }
        }

        private void btnGmatDirectory_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "LIQCA Ground Material Tester (*.exe)|*.exe||";
            ofd.DefaultExt = "exe";

            DialogResult result = ofd.ShowDialog();

            // Applies the same cancel and space rules as the FLIP solver path, here to the ground
            // material tester executable.
            if (result == DialogResult.OK && ofd.FileName != string.Empty)
            {
                if (ofd.FileName.Contains(" "))
                {
                    MessageBox.Show(TM._LS("요소 시뮬레이션 실행파일 경로에는 공백이 존재해서는 안됩니다.", "IDS_SWX_LIQCA_PREFER_GMTT_PATH"), DBAdapter.GetProductName());
                    return;
                }
                txtGmatDirectory.Text = ofd.FileName;
            }
        }
        #endregion

        protected override void OnHandleCreated(EventArgs e)
        {
            // Registration follows the window handle: the control is attached when the handle is
            // created and detached when it is destroyed. Between those points LangUpdate reapplies
            // the captions.
            TM.INSTANCE.LangAttach(this);
            base.OnHandleCreated(e);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            TM.INSTANCE.LangDetach(this);
            base.OnHandleDestroyed(e);
        }

        public void LangUpdate()
        {
            ApplyLanguage();
        }
    }
}
