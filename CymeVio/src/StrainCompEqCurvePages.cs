/*
 * Two formula pages of the strain-dependency curve dialog (StrainCompEqForm): both fill the
 * shear-modulus ratio G/G0 and the damping ratio h over the same sixteen strain steps as the
 * preset pages.
 *  - StrainCompEqTSPFPage: the port-facilities standard, the Hardin-Drnevich form
 *    G/G0 = 1 / (1 + g/gr), h = hmax (1 - G/G0), with the reference strain gr and hmax of the
 *    chosen stratum (clay or sand) as defaults the user may change.
 *  - StrainCompEqYamadaPage: the generalised form G/G0 = 1 / (1 + (g/gr)^a), h = hmax (1 - G/G0)
 *    with the reference strain, the curve exponent a and hmax typed in.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using GTS2D_adp;

namespace CymeVio
{
    /// <summary>Label/text rows of numbers on a page, read back with a check.</summary>
    public abstract class StrainCompEqFormulaPage : UserControl, ObserverLanguage
    {
        /// <summary>
        /// The sixteen strain steps every formula page evaluates. They are the same steps as the
        /// preset tables, and Fill walks them in order, so every list comes out in ascending
        /// strain.
        /// </summary>
        internal static readonly double[] Strains = { 0.000001, 0.000002, 0.000005, 0.00001, 0.00002, 0.00005, 0.0001, 0.0002, 0.0005, 0.001, 0.002, 0.005, 0.01, 0.02, 0.05, 0.1 };
        protected readonly List<Label> _labels = new List<Label>();
        protected readonly List<TextBox> _boxes = new List<TextBox>();
        /// <summary>
        /// Vertical position of the next row. AddRow advances it by 27 pixels per row, and a
        /// derived page may set it before its first AddRow to leave room above.
        /// </summary>
        protected int _top = 8;

        protected StrainCompEqFormulaPage() { Size = new Size(342, 172); }

        /// <summary>
        /// Places a 200-wide label on the left and a 120-wide right-aligned box on the right, both
        /// at _top, and keeps them at matching indices in _labels and _boxes. The label starts
        /// empty, and each derived ApplyLanguage fills it by index, so rows must be added in the
        /// order those indices expect.
        /// </summary>
        protected TextBox AddRow(double value)
        {
            Label l = new Label { AutoSize = false };
            l.SetBounds(8, _top + 3, 200, 20);
            TextBox t = new TextBox { TextAlign = HorizontalAlignment.Right, Text = value.ToString(CultureInfo.CurrentCulture) };
            t.SetBounds(212, _top, 120, 21);
            Controls.Add(l);
            Controls.Add(t);
            _labels.Add(l);
            _boxes.Add(t);
            _top += 27;
            return t;
        }

        /// <summary>
        /// Parses with the current culture, the same culture AddRow wrote with. Only lo &lt; v
        /// &lt;= hi is accepted, so with lo = 0 a zero is refused while hi itself passes (hmax = 1
        /// is allowed). On failure it shows the message, focuses the box and returns false.
        /// </summary>
        protected static bool Read(TextBox t, out double v, double lo, double hi)
        {
            if (!double.TryParse(t.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out v) || v <= lo || v > hi)
            {
                MessageBox.Show(TM._LS("IDS_CMD_STRNCOMPEQ_ERR_MORE_THAN_ZERO"), DBAdapter.GetProductName());
                t.Focus();
                return false;
            }
            return true;
        }

        /// <summary>Fills the four lists (cleared first) from G/G0 = 1/(1+(g/gr)^a), h = hmax(1-G/G0).</summary>
        protected static void Fill(double gr, double a, double hmax, List<double> shear1, List<double> stiff, List<double> shear2, List<double> damp)
        {
            // Clearing first makes the caller's lists hold only this curve, and shear1 and shear2
            // receive identical strains. For example, with gr = 0.001, a = 1 and hmax = 0.17, the
            // step g = 0.001 gives r = 1/(1+1) = 0.5 and damping 0.085, and g = 0.0001 gives r =
            // 1/1.1 ≈ 0.909 and damping ≈ 0.015.
            shear1.Clear(); stiff.Clear(); shear2.Clear(); damp.Clear();
            foreach (double g in Strains)
            {
                double r = 1.0 / (1.0 + Math.Pow(g / gr, a));
                shear1.Add(g);
                stiff.Add(r);
                shear2.Add(g);
                damp.Add(hmax * (1.0 - r));
            }
        }

        public abstract void ApplyLanguage();
        public void LangUpdate() { ApplyLanguage(); }

        /// <summary>
        /// While the handle lives, LangUpdate can reach the page; each attach here is paired with
        /// the detach in OnHandleDestroyed.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e) { TM.INSTANCE.LangAttach(this); base.OnHandleCreated(e); }
        protected override void OnHandleDestroyed(EventArgs e) { TM.INSTANCE.LangDetach(this); base.OnHandleDestroyed(e); }
    }

    public class StrainCompEqTSPFPage : StrainCompEqFormulaPage
    {
        readonly GroupBox grpStrata = new GroupBox();
        readonly RadioButton rdoClay = new RadioButton { Checked = true, AutoSize = true }, rdoSand = new RadioButton { AutoSize = true };
        readonly TextBox txtRefStrain, txtHmax;
        // Reference strain and maximum damping of each stratum (clay, sand).
        static readonly double[] _gr = { 0.0018, 0.001 }, _hmax = { 0.17, 0.24 };

        public StrainCompEqTSPFPage()
        {
            grpStrata.SetBounds(4, 4, 335, 48);
            rdoClay.Location = new Point(11, 20);
            rdoSand.Location = new Point(150, 20);
            grpStrata.Controls.Add(rdoClay);
            grpStrata.Controls.Add(rdoSand);
            Controls.Add(grpStrata);
            // Rows start below the stratum group box, whose bottom edge is at 52.
            _top = 60;
            // The boxes start with the clay values because rdoClay is checked by default.
            txtRefStrain = AddRow(_gr[0]);
            txtHmax = AddRow(_hmax[0]);
            // Runs on CheckedChanged of either button and reads rdoClay.Checked each time.
            // Switching stratum therefore overwrites both boxes with that stratum's defaults, and
            // any typed values are lost.
            EventHandler strata = (s, e) =>
            {
                int i = rdoClay.Checked ? 0 : 1;
                txtRefStrain.Text = _gr[i].ToString(CultureInfo.CurrentCulture);
                txtHmax.Text = _hmax[i].ToString(CultureInfo.CurrentCulture);
            };
            rdoClay.CheckedChanged += strata;
            rdoSand.CheckedChanged += strata;
            ApplyLanguage();
        }

        public override void ApplyLanguage()
        {
            grpStrata.Text = TM._LS("IDS_CMD_STRNCOMPEQ_STRATA");
            rdoClay.Text = TM._LS("IDS_CMD_STRNCOMPEQ_CLAY");
            rdoSand.Text = TM._LS("IDS_CMD_STRNCOMPEQ_SAND");
            _labels[0].Text = TM._LS("Reference Strain", "IDS_CMD_STRNCOMPEQ_REF_STRAIN");
            _labels[1].Text = TM._LS("IDS_CMD_STRNCOMPEQ_MAX_DAMPING");
        }

        public bool Dlg2Data(ref List<double> shear1, ref List<double> stiff, ref List<double> shear2, ref List<double> damp)
        {
            double gr, hmax;
            // The reference strain must be positive, and hmax must lie in (0, 1]. The || stops at
            // the first bad box, so only that box is reported and focused.
            if (!Read(txtRefStrain, out gr, 0, double.MaxValue) || !Read(txtHmax, out hmax, 0, 1)) return false;
            // An exponent fixed at 1 reduces the general form to the Hardin-Drnevich curve.
            Fill(gr, 1.0, hmax, shear1, stiff, shear2, damp);
            return true;
        }
    }

    public class StrainCompEqYamadaPage : StrainCompEqFormulaPage
    {
        readonly TextBox txtRefStrain, txtExponent, txtHmax;

        public StrainCompEqYamadaPage()
        {
            // With these defaults, a = 1 makes the page start on the Hardin-Drnevich curve. A
            // larger exponent steepens the drop around gr: at g = 0.01 with gr = 0.001, a = 2
            // gives r = 1/(1+100) ≈ 0.0099 against 1/11 ≈ 0.091 for a = 1.
            txtRefStrain = AddRow(0.001);
            txtExponent = AddRow(1.0);
            txtHmax = AddRow(0.2);
            ApplyLanguage();
        }

        public override void ApplyLanguage()
        {
            _labels[0].Text = TM._LS("Reference Strain", "IDS_CMD_STRNCOMPEQ_REF_STRAIN");
            _labels[1].Text = TM._LS("Curve Exponent", "IDS_CMD_STRNCOMPEQ_EXPONENT");
            _labels[2].Text = TM._LS("IDS_CMD_STRNCOMPEQ_MAX_DAMPING");
        }

        public bool Dlg2Data(ref List<double> shear1, ref List<double> stiff, ref List<double> shear2, ref List<double> damp)
        {
            double gr, a, hmax;
            // The exponent must also be positive. Each box is checked in order, and the first
            // failure ends the read.
            if (!Read(txtRefStrain, out gr, 0, double.MaxValue) || !Read(txtExponent, out a, 0, double.MaxValue) || !Read(txtHmax, out hmax, 0, 1)) return false;
            Fill(gr, a, hmax, shear1, stiff, shear2, damp);
            return true;
        }
    }
}
