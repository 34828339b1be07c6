/*
 * Builds shear modulus reduction and damping curves, tabulated against shear strain, for one of
 * three soil strata chosen with radio buttons. Dlg2Data picks the builder for the checked stratum
 * and fills the four caller-supplied lists index by index: two identical strain lists, a stiffness
 * list and a damping list. The alluvial clay and gravelly builders scale fixed tables by a power
 * of the entered mean effective stress. The diluvial clay builder copies its tables unchanged, and
 * the gravelly builder also derives damping from the entered maximum damping ratio. CtrlManager,
 * run on load and on each radio click, enables only the inputs the selected stratum's builder
 * reads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GTS2D_adp;

namespace CymeVio
{
    public partial class StrainCompEqPWRIPage : UserControl, ObserverLanguage
    {
        #region 생성자 | Constructor
        public StrainCompEqPWRIPage()
        {
            InitializeComponent();
            ApplyLanguage();
        }

        public void ApplyLanguage()
        {
            grpStrata.Text = TM._LS("IDS_CMD_STRNCOMPEQ_STRATA");
            rdoGravelly.Text = TM._LS("IDS_CMD_STRNCOMPEQ_GRAVELLY");
            rdoDiluvial.Text = TM._LS("IDS_CMD_STRNCOMPEQ_DILUVIAL");
            rdoAlluvial.Text = TM._LS("IDS_CMD_STRNCOMPEQ_ALLUVIAL");
            lblMeanEffStress.Text = TM._LS("IDS_CMD_STRNCOMPEQ_MEAN_EFF_STRESS");
            lblMaxDamping.Text = TM._LS("IDS_CMD_STRNCOMPEQ_MAX_DAMPING");
        }
        #endregion

        #region 외부 인터페이스 | External Interface

        /// <summary>
        /// 데이터 설정
        /// </summary>
        public bool Dlg2Data(ref List<double> shear1,
                             ref List<double> stiff,
                             ref List<double> shear2,
                             ref List<double> damp)
        {
            // The radios are tested in the order alluvial, diluvial, gravelly. False is returned
            // when a builder rejects its input, in which case the lists are already cleared. False
            // is also returned when no radio is checked, and then the lists are untouched.
            if (rdoAlluvial.Checked)
            {
                return this.MakeData1(ref shear1, ref stiff, ref shear2, ref damp);
            }
            else if (rdoDiluvial.Checked)
            {
                return this.MakeData2(ref shear1, ref stiff, ref shear2, ref damp);
            }
            else if (rdoGravelly.Checked)
            {
                return this.MakeData3(ref shear1, ref stiff, ref shear2, ref damp);
            }

            return false;
        }
        #endregion

        #region 리소스 | Resource
        
        #endregion

        #region 멤버변수 | Member Variable

        #endregion

        #region 멤버함수 | Member Function
     

        /// <summary>
        /// 충적 점성토
        /// </summary>
        private bool MakeData1(ref List<double> shear1,
                               ref List<double> stiff,
                               ref List<double> shear2,
                               ref List<double> damp)
        {
            shear1.Clear(); // 전단변형률
            stiff.Clear();  // 전단탄성계수
            shear2.Clear();
            damp.Clear();   // 감쇠비

            // The lists were cleared before this validation, so a rejected input leaves all four
            // empty.
            double as0 = edtMeanEffStress.GetValue();
            // Zero and negative stress are refused. A negative base raised to the fractional
            // exponents below would make Math.Pow return NaN.
            if (as0 <= 0)
            {
                MessageBox.Show(TM._LS("IDS_CMD_STRNCOMPEQ_ERR_MORE_THAN_ZERO"), DBAdapter.GetProductName());
                return false;
            }

            // strain and dflt_damp have 16 entries each. load_shear_mod and a cover the first 9
            // strains (up to 0.0005), and r covers the remaining 7, so the index split below
            // depends on these lengths staying in step.
            double[] strain         = new double[] { 0.000001, 0.000002, 0.000005, 0.00001, 0.00002, 0.00005, 0.0001, 0.0002, 0.0005, 0.001, 0.002, 0.005, 0.01, 0.02, 0.05,  0.1 };
            double[] load_shear_mod = new double[] { 1, 0.991, 0.965, 0.938, 0.908, 0.863, 0.82, 0.78, 0.705 };
            double[] a = new double[] { 0, 0.00258, 0.016, 0.0275, 0.0443, 0.0727, 0.101, 0.129, 0.185 };
            double[] r = new double[] { 0.831, 0.655, 0.431, 0.282, 0.17, 0.06, 0.03 };
            double[] dflt_damp      = new double[] { 0.02, 0.023, 0.028, 0.032, 0.036, 0.044, 0.051, 0.057, 0.073, 0.092, 0.11, 0.14, 0.161, 0.176, 0.192, 0.2 };

            double stiff_prise = 0;
            for (int i = 0; i < strain.Length; ++i)
            {
                shear1.Add(strain[i]);
                shear2.Add(strain[i]);
                // Damping is taken straight from the table and does not depend on the entered
                // stress.
                damp.Add(dflt_damp[i]);
               

                // For i up to 8, stiffness is load_shear_mod[i] × as0^a[i]. Beyond that, the i = 8
                // value 0.705 × as0^0.185 is scaled by r[i − 9]. With as0 = 1 every power is 1, so
                // i = 0 gives 1 and i = 9 gives 0.705 × 0.831 = 0.585855.
                if (strain[i] <= 0.0005)
                {
                    stiff_prise = load_shear_mod[i] * Math.Pow(as0, a[i]);
                }
                else
                {
                    stiff_prise = 0.705 * Math.Pow(as0, 0.185) * r[i - load_shear_mod.Length];
                }

                stiff.Add(stiff_prise);
            }

            return true;
        }

     

        /// <summary>
        /// 홍적 점성토
        /// </summary>
        private bool MakeData2(ref List<double> shear1,
                               ref List<double> stiff,
                               ref List<double> shear2,
                               ref List<double> damp)
        {
            shear1.Clear();
            stiff.Clear();
            shear2.Clear();
            damp.Clear();

            // No dialog value is read here; the three 19-entry tables are copied as they are. For
            // this reason CtrlManager disables both numeric inputs for this stratum.
            double[] strain         = new double[] { 0.000001, 0.000002, 0.000005, 0.00001, 0.00002, 0.00003, 0.00005, 0.0001, 0.0002, 0.0003, 0.0005, 0.0007, 0.001, 0.0015, 0.002, 0.003, 0.005, 0.007, 0.01 };
            double[] load_shear_mod = new double[] { 1, 0.99, 0.97, 0.95, 0.928, 0.908, 0.88, 0.834, 0.769, 0.715, 0.627, 0.563, 0.491, 0.415, 0.362, 0.288, 0.2, 0.145, 0.085 };
            double[] dflt_damp      = new double[] { 0.007, 0.009, 0.013, 0.016, 0.019, 0.023, 0.028, 0.037, 0.05, 0.063, 0.084, 0.099, 0.119, 0.142, 0.158, 0.183, 0.217, 0.233, 0.264 };

            for (int i = 0; i < strain.Length; ++i)
            {
                shear1.Add(strain[i]);
                shear2.Add(strain[i]);
                stiff.Add(load_shear_mod[i]);
                damp.Add(dflt_damp[i]);
            }

            return true;
        }

        /// <summary>
        /// 충적 사질토, 홍적 사질토, 사력층
        /// </summary>
        private bool MakeData3(ref List<double> shear1,
                               ref List<double> stiff,
                               ref List<double> shear2,
                               ref List<double> damp)
        {
            shear1.Clear();
            stiff.Clear();
            shear2.Clear();
            damp.Clear();

            double as0 = edtMeanEffStress.GetValue();
            double hmax = edtMaxDamping.GetValue();
            // The stress check runs before the damping check, so when both are invalid only the
            // stress message appears. An hmax of zero is accepted and gives zero damping at every
            // strain.
            if (as0 <= 0)
            {
                MessageBox.Show(TM._LS("IDS_CMD_STRNCOMPEQ_ERR_MORE_THAN_ZERO"), DBAdapter.GetProductName());
                return false;
            }

            if (hmax < 0)
            {
                MessageBox.Show(TM._LS("IDS_CMD_STRNCOMPEQ_ERR_HMAX"), DBAdapter.GetProductName());
                return false;
            }

            double[] strain         = new double[] { 0.000001, 0.000002, 0.000005, 0.00001, 0.00002, 0.00003, 0.00005, 0.0001, 0.0002, 0.0003, 0.0005, 0.001, 0.002, 0.003, 0.005, 0.01 };
            double[] load_shear_mod = new double[] { 1, 0.989, 0.978, 0.959, 0.928, 0.905, 0.867, 0.789, 0.689, 0.606, 0.5, 0.356, 0.228, 0.17, 0.108, 0.058 };
            // All three tables have 16 entries. Because r[0] is 0, the first stiffness is 1 for
            // any positive as0.
            double[] r              = new double[] { 0, 0.018, 0.028, 0.04, 0.058, 0.064, 0.08, 0.116, 0.156, 0.19, 0.26, 0.35, 0.422, 0.448, 0.476, 0.48 };
            for (int i = 0; i < strain.Length; ++i)
            {
                double stiff_prise = load_shear_mod[i] * Math.Pow(as0, r[i]);
                // Damping rises as stiffness falls. With as0 = 1 and hmax = 0.2, i = 0 gives
                // stiffness 1 and damping 0, and i = 15 gives stiffness 0.058 and damping 0.2 ×
                // 0.942 = 0.1884.
                double damp_prise = hmax * (1 - stiff_prise);

                shear1.Add(strain[i]);
                shear2.Add(strain[i]);
                stiff.Add(stiff_prise);
                damp.Add(damp_prise);
            }

            return true;
        }
    

        /// <summary>
        /// 컨트롤 관리
        /// </summary>
        private void CtrlManager()
        {
            // 평균유효주응력
            lblMeanEffStress.Enabled = edtMeanEffStress.Enabled = untMeanEffStress.Enabled = rdoAlluvial.Checked || rdoGravelly.Checked;

            // 최대감쇠비
            lblMaxDamping.Enabled = edtMaxDamping.Enabled = rdoGravelly.Checked;
        }
        #endregion

        #region 이벤트 | Event
        /// <summary>
        /// 폼 로드
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnLoadForm(object sender, EventArgs e)
        {
            // Both inputs are set to no unit system before CtrlManager runs. CtrlManager then
            // enables the mean stress field for alluvial clay or gravelly soil, and the maximum
            // damping field for gravelly soil only.
            edtMeanEffStress.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            edtMaxDamping.SetUnitType(gdbAdapter.D_UNITSYS._NONE);

            // 컨트롤 활성화 관리
            CtrlManager();
        }

        /// <summary>
        /// 지층 선택
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickedRdoType(object sender, System.EventArgs e)
        {
            // 컨트롤 활성화 관리
            CtrlManager();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            // The control is attached to the language service when its handle is created and
            // detached when the handle is destroyed. While attached, LangUpdate reapplies the
            // captions.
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
        #endregion


    }
}
