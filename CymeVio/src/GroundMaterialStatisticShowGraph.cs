/*
 * The graph of the statistical material parameters (GroundMaterialStatistic's probability tab):
 * the stored parameters listed by material and parameter, the chosen one's probability density
 * drawn over its range from its distribution (normal, log-normal, exponential, uniform, Rayleigh,
 * gamma, beta, triangular - the nDistribution order of the probability page).
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    /// <summary>
    /// Lists every stored parameter record in the combo and draws the selected one's density curve
    /// on the panel, scaled so the peak reaches the top of the plot.
    /// </summary>
    public class GroundMaterialStatisticShowGraph : SFormBase
    {
        readonly ComboBox cmbParam = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        readonly Panel pnlGraph = new Panel { BackColor = Color.White, BorderStyle = BorderStyle.FixedSingle };
        readonly Button btnClose = new Button();
        /// <summary>
        /// Parallel to cmbParam.Items: combo index i is _gmaps[i].
        /// </summary>
        readonly List<T_GMAP_CS> _gmaps = new List<T_GMAP_CS>();
        /// <summary>
        /// Indexed by nParameter and nDistribution; an index outside these arrays is shown as its
        /// number.
        /// </summary>
        static readonly string[] _params = { "Weight Density", "Cohesion", "Friction", "qs", "pl", "KsB" };
        static readonly string[] _dists = { "Normal", "logNormal", "Exponential", "Uniform", "Rayleigh", "Gamma", "Beta", "Triangular" };

        public GroundMaterialStatisticShowGraph()
        {
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(460, 380);
            cmbParam.SetBounds(8, 8, 444, 21);
            cmbParam.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            pnlGraph.SetBounds(8, 36, 444, 304);
            pnlGraph.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            btnClose.SetBounds(382, 348, 70, 24);
            btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            Controls.AddRange(new Control[] { cmbParam, pnlGraph, btnClose });
            CancelButton = btnClose;
            btnClose.Click += (s, e) => Close();
            // Selecting another record or resizing the panel only invalidates it; all drawing
            // happens in OnPaintGraph.
            cmbParam.SelectedIndexChanged += (s, e) => pnlGraph.Invalidate();
            pnlGraph.Paint += OnPaintGraph;
            pnlGraph.Resize += (s, e) => pnlGraph.Invalidate();
            Load += (s, e) => Data2Dlg();
            ApplyLanguage();
        }

        protected override void ApplyLanguage()
        {
            Text = TM._LS("IDS_SWX_SHOW_GRAPH");
            btnClose.Text = TM._LS("IDS_CLOSE");
        }

        public override void Data2Dlg()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            _gmaps.Clear();
            cmbParam.Items.Clear();
            if (!db.isConnectDB()) return;
            uint[] keys;
            db.attrAdapter.GetGmapKeyList(out keys);
            T_GMAT_BASE_CS b = new T_GMAT_BASE_CS();
            // A null key array lists nothing.
            foreach (uint k in keys ?? new uint[0])
            {
                T_GMAP_CS g = new T_GMAP_CS();
                if (!db.attrAdapter.GetGmap(k, g)) continue;
                // Without a readable material record, the material's key stands in for its name.
                string mat = db.attrAdapter.GetGmatBase(g.GmatK, b) ? b.strName : g.GmatK.ToString();
                _gmaps.Add(g);
                cmbParam.Items.Add(string.Format("{0} - {1} ({2})", mat, Name(_params, g.nParameter), Name(_dists, g.nDistribution)));
            }
            if (cmbParam.Items.Count > 0) cmbParam.SelectedIndex = 0;
        }

        /// <summary>
        /// For example, Name(_dists, 9) gives "9".
        /// </summary>
        static string Name(string[] names, int i) { return i >= 0 && i < names.Length ? names[i] : i.ToString(); }

        static double LnGamma(double x)
        {
            // Lanczos approximation (g = 7).
            double[] c = { 0.99999999999980993, 676.5203681218851, -1259.1392167224028, 771.32342877765313, -176.61502916214059, 12.507343278686905, -0.13857109526572012, 9.9843695780195716e-6, 1.5056327351493116e-7 };
            // Reflection formula: ln Γ(x) = ln(π / |sin πx|) - ln Γ(1 - x); the absolute value
            // makes the result ln |Γ(x)|. For example, x = 0.25 is computed from Γ(0.75).
            if (x < 0.5) return Math.Log(Math.PI / Math.Abs(Math.Sin(Math.PI * x))) - LnGamma(1 - x);
            x -= 1;
            // t is x + g + 0.5 with g = 7, and a is the Lanczos series summed over the shifted x.
            double a = c[0], t = x + 7.5;
            for (int i = 1; i < 9; i++) a += c[i] / (x + i);
            return 0.5 * Math.Log(2 * Math.PI) + (x + 0.5) * Math.Log(t) - t + Math.Log(a);
        }

        /// <summary>The probability density of the parameter at x.</summary>
        static double Density(T_GMAP_CS g, double x)
        {
            double m = g.dMean, s = g.dStdDev, lo = g.dMin, hi = g.dMax;
            switch (g.nDistribution)
            {
                // Normal density; a standard deviation of 0 or less gives 0 everywhere.
                case 0: return s <= 0 ? 0 : Math.Exp(-0.5 * Math.Pow((x - m) / s, 2)) / (s * Math.Sqrt(2 * Math.PI));
                case 1:
                    {
                        if (x <= 0 || m <= 0 || s <= 0) return 0;
                        // The log-normal parameters come from the mean and deviation of x itself:
                        // σ² = ln(1 + s²/m²) and μ = ln m - σ²/2. For m = 10 and s = 5, σ² = ln
                        // 1.25 ≈ 0.223 and μ ≈ 2.303 - 0.112 = 2.191.
                        double z2 = Math.Log(1 + s * s / (m * m)), mu = Math.Log(m) - z2 / 2, z = Math.Sqrt(z2);
                        return Math.Exp(-0.5 * Math.Pow((Math.Log(x) - mu) / z, 2)) / (x * z * Math.Sqrt(2 * Math.PI));
                    }
                // Exponential shifted to start at da_Expo with rate dgamma_Expo; it is zero below
                // the shift.
                case 2: return x < g.da_Expo ? 0 : g.dgamma_Expo * Math.Exp(-g.dgamma_Expo * (x - g.da_Expo));
                // Uniform: 10..20 gives 0.1 inside and 0 outside.
                case 3: return hi > lo && x >= lo && x <= hi ? 1 / (hi - lo) : 0;
                case 4:
                    {
                        // Rayleigh with scale dalpha_Rayl, shifted by da_Rayl.
                        double a = g.dalpha_Rayl, u = x - g.da_Rayl;
                        return a <= 0 || u < 0 ? 0 : u / (a * a) * Math.Exp(-u * u / (2 * a * a));
                    }
                case 5:
                    {
                        double k = g.dalpha_Gamm, th = g.dbeta_Gamm;
                        // Gamma with shape k and scale th, evaluated in log space so x^(k-1) and
                        // Γ(k) cannot overflow on their own.
                        return k <= 0 || th <= 0 || x <= 0 ? 0 : Math.Exp((k - 1) * Math.Log(x) - x / th - LnGamma(k) - k * Math.Log(th));
                    }
                case 6:
                    {
                        double a = g.dalpha_Beta, b = g.dbeta_Beta;
                        if (a <= 0 || b <= 0 || hi <= lo || x <= lo || x >= hi) return 0;
                        // Beta on [lo, hi], mapped to u in (0, 1) and divided by the width; the
                        // ends are excluded because ln 0 would be taken there.
                        double u = (x - lo) / (hi - lo);
                        return Math.Exp((a - 1) * Math.Log(u) + (b - 1) * Math.Log(1 - u) + LnGamma(a + b) - LnGamma(a) - LnGamma(b)) / (hi - lo);
                    }
                case 7:
                    {
                        double c = g.dmode_Tri;
                        if (hi <= lo || x < lo || x > hi) return 0;
                        // Triangular with mode c: for lo = 0, hi = 10 and c = 4, x = 4 gives
                        // 2·4/(10·4) = 0.2, the peak 2/(hi - lo); a mode at an end uses that peak
                        // height directly.
                        return x <= c ? (c > lo ? 2 * (x - lo) / ((hi - lo) * (c - lo)) : 2 / (hi - lo))
                                      : (hi > c ? 2 * (hi - x) / ((hi - lo) * (hi - c)) : 2 / (hi - lo));
                    }
                default: return 0;
            }
        }

        /// <summary>The drawn range: min..max when set, else mean +- 4 standard deviations.</summary>
        static void Range(T_GMAP_CS g, out double x0, out double x1)
        {
            // Example: with min = max = 0, mean 20 and deviation 0, s = 20 · 0.1 = 2, so the range
            // is 12..28.
            if (g.dMax > g.dMin) { x0 = g.dMin; x1 = g.dMax; }
            else { double s = g.dStdDev > 0 ? g.dStdDev : Math.Max(Math.Abs(g.dMean), 1) * 0.1; x0 = g.dMean - 4 * s; x1 = g.dMean + 4 * s; }
            // Log-normal and gamma are drawn only from 0 upward.
            if (g.nDistribution == 1 || g.nDistribution == 5) x0 = Math.Max(x0, 0);
        }

        void OnPaintGraph(object sender, PaintEventArgs e)
        {
            int i = cmbParam.SelectedIndex;
            if (i < 0 || i >= _gmaps.Count) return;
            T_GMAP_CS g = _gmaps[i];
            // The margins leave 50 px on the left for the peak label, 30 px below for the range
            // labels, 10 px above and 14 px on the right.
            Rectangle r = new Rectangle(50, 10, pnlGraph.ClientSize.Width - 64, pnlGraph.ClientSize.Height - 40);
            if (r.Width < 10 || r.Height < 10) return;
            double x0, x1;
            Range(g, out x0, out x1);
            // Written as !(x1 > x0) so a NaN bound also stops the drawing.
            if (!(x1 > x0)) return;
            const int n = 200;
            double[] y = new double[n + 1];
            double ymax = 0;
            // The curve uses 201 evenly spaced samples; NaN or infinite values become 0 so they
            // cannot spoil the ymax scaling.
            for (int k = 0; k <= n; k++)
            {
                y[k] = Density(g, x0 + (x1 - x0) * k / n);
                if (double.IsNaN(y[k]) || double.IsInfinity(y[k])) y[k] = 0;
                ymax = Math.Max(ymax, y[k]);
            }
            Graphics gr = e.Graphics;
            gr.SmoothingMode = SmoothingMode.AntiAlias;
            gr.DrawRectangle(Pens.Gray, r);
            Font f = Font;
            gr.DrawString(x0.ToString("G4", CultureInfo.CurrentCulture), f, Brushes.Black, r.Left - 10, r.Bottom + 4);
            string sx1 = x1.ToString("G4", CultureInfo.CurrentCulture);
            gr.DrawString(sx1, f, Brushes.Black, r.Right - gr.MeasureString(sx1, f).Width, r.Bottom + 4);
            gr.DrawString(ymax.ToString("G3", CultureInfo.CurrentCulture), f, Brushes.Black, 2, r.Top);
            // An all-zero curve still shows the frame and labels, but no line.
            if (ymax <= 0) return;
            PointF[] pts = new PointF[n + 1];
            for (int k = 0; k <= n; k++)
                pts[k] = new PointF(r.Left + (float)(r.Width * (double)k / n), r.Bottom - (float)(r.Height * y[k] / ymax));
            using (Pen p = new Pen(Color.Blue, 2)) gr.DrawLines(p, pts);
        }
    }
}
