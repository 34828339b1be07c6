// Stand-in for the outside library MIDAS.CDS: MIDAS.CDS.PlaneDraw.ChartDrawControl, a control that
// draws the series and guide lines/labels it is handed on a two-axis plot (primary X/Y, secondary Y
// on the right), and writes the drawing to a file.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using MIDAS.CDS.BaseData;
using MIDAS.CDS.PlaneDraw.ChartData;

namespace MIDAS.CDS.PlaneDraw
{
    public enum DrawPaperStyle { None, Border }

    public class ChartDrawControl : Control
    {
        internal class Axis
        {
            public bool AutoMajorUnit;
            public bool AutoMax;
            public bool AutoMin;
            public bool AutoMinorUnit;
            public AxisCrossType CrossType;
            public double CrossesAt;
            public int LabelDecinalPlaces;
            public Font LabelFont;
            public Color LabelFontColor;
            public TickMarkLabelType LabelLocation;
            public Color LineColor;
            public LType LineStyle;
            public PatternViewType LineViewType;
            public float LineWidth;
            public TickMarkType MajorTickType;
            public double Maximum;
            public double Minimum;
            public TickMarkType MinorTickType;
            public bool Reverse;
            public double TickMajorUint;
            public double TickMinorUint;
            public string Title;
            public Color TitleColor;
            public Font TitleFont;
            public TickMarkLabelType TitleLocation;
            public bool IsPrivateRange;
            public double PrivateSize;
            public AxisShowType ShowType;
            // range used for the current drawing
            internal double lo, hi, major;
            internal Axis()
            {
                AutoMajorUnit = AutoMax = AutoMin = AutoMinorUnit = true; Minimum = -10; Maximum = 10; TickMajorUint = 2; TickMinorUint = 0.5;
                LabelFont = new Font("Arial", 8F); TitleFont = new Font("Arial", 9F); LabelFontColor = LineColor = TitleColor = Color.Black;
                LineViewType = PatternViewType.OnlyBorders; LineWidth = 1; MajorTickType = MinorTickType = TickMarkType.Out;
                LabelLocation = TickMarkLabelType.NextToAxis; TitleLocation = TickMarkLabelType.Low; Title = ""; PrivateSize = -1;
            }
        }

        readonly Axis px = new Axis(), py = new Axis(), sx = new Axis(), sy = new Axis();
        readonly List<DataSeries> series = new List<DataSeries>();
        readonly List<ChartAssistData> assists = new List<ChartAssistData>();

        public ChartDrawControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
            sx.ShowType = AxisShowType.None;
            Option_TitleFont = new Font("Arial", 9.75F, FontStyle.Bold); Option_LegendFont = new Font("Arial", 10F);
            Option_Title = ""; Option_TitleShow = true; Option_TitleColor = Option_LegendFontColor = Option_LegendLineColor = Color.Black;
            Option_MajorTickSize = 6; Option_MinorTickSize = 3; Option_LegendColor = PlotArea_AreaColor = Color.White;
            Grid_XMajorColor = Grid_YMajorColor = Color.Gray; Grid_XMajorViewType = Grid_YMajorViewType = PatternViewType.Solid;
            View_PaperMagin = new Margins(10, 10, 10, 10); View_AutoScaleMargin = new Margins(0, 0, 0, 0);
        }

        public bool AxisPrimaryX_AutoMajorUnit { get => px.AutoMajorUnit; set => px.AutoMajorUnit = value; }
        public bool AxisPrimaryX_AutoMax { get => px.AutoMax; set => px.AutoMax = value; }
        public bool AxisPrimaryX_AutoMin { get => px.AutoMin; set => px.AutoMin = value; }
        public bool AxisPrimaryX_AutoMinorUnit { get => px.AutoMinorUnit; set => px.AutoMinorUnit = value; }
        public AxisCrossType AxisPrimaryX_CrossType { get => px.CrossType; set => px.CrossType = value; }
        public double AxisPrimaryX_CrossesAt { get => px.CrossesAt; set => px.CrossesAt = value; }
        public int AxisPrimaryX_LabelDecinalPlaces { get => px.LabelDecinalPlaces; set => px.LabelDecinalPlaces = value; }
        public Font AxisPrimaryX_LabelFont { get => px.LabelFont; set => px.LabelFont = value; }
        public Color AxisPrimaryX_LabelFontColor { get => px.LabelFontColor; set => px.LabelFontColor = value; }
        public TickMarkLabelType AxisPrimaryX_LabelLocation { get => px.LabelLocation; set => px.LabelLocation = value; }
        public Color AxisPrimaryX_LineColor { get => px.LineColor; set => px.LineColor = value; }
        public LType AxisPrimaryX_LineStyle { get => px.LineStyle; set => px.LineStyle = value; }
        public PatternViewType AxisPrimaryX_LineViewType { get => px.LineViewType; set => px.LineViewType = value; }
        public float AxisPrimaryX_LineWidth { get => px.LineWidth; set => px.LineWidth = value; }
        public TickMarkType AxisPrimaryX_MajorTickType { get => px.MajorTickType; set => px.MajorTickType = value; }
        public double AxisPrimaryX_Maximum { get => px.Maximum; set => px.Maximum = value; }
        public double AxisPrimaryX_Minimum { get => px.Minimum; set => px.Minimum = value; }
        public TickMarkType AxisPrimaryX_MinorTickType { get => px.MinorTickType; set => px.MinorTickType = value; }
        public bool AxisPrimaryX_Reverse { get => px.Reverse; set => px.Reverse = value; }
        public double AxisPrimaryX_TickMajorUint { get => px.TickMajorUint; set => px.TickMajorUint = value; }
        public double AxisPrimaryX_TickMinorUint { get => px.TickMinorUint; set => px.TickMinorUint = value; }
        public string AxisPrimaryX_Title { get => px.Title; set => px.Title = value; }
        public Color AxisPrimaryX_TitleColor { get => px.TitleColor; set => px.TitleColor = value; }
        public Font AxisPrimaryX_TitleFont { get => px.TitleFont; set => px.TitleFont = value; }
        public TickMarkLabelType AxisPrimaryX_TitleLocation { get => px.TitleLocation; set => px.TitleLocation = value; }
        public bool AxisPrimaryY_AutoMajorUnit { get => py.AutoMajorUnit; set => py.AutoMajorUnit = value; }
        public bool AxisPrimaryY_AutoMax { get => py.AutoMax; set => py.AutoMax = value; }
        public bool AxisPrimaryY_AutoMin { get => py.AutoMin; set => py.AutoMin = value; }
        public bool AxisPrimaryY_AutoMinorUnit { get => py.AutoMinorUnit; set => py.AutoMinorUnit = value; }
        public AxisCrossType AxisPrimaryY_CrossType { get => py.CrossType; set => py.CrossType = value; }
        public double AxisPrimaryY_CrossesAt { get => py.CrossesAt; set => py.CrossesAt = value; }
        public int AxisPrimaryY_LabelDecinalPlaces { get => py.LabelDecinalPlaces; set => py.LabelDecinalPlaces = value; }
        public Font AxisPrimaryY_LabelFont { get => py.LabelFont; set => py.LabelFont = value; }
        public Color AxisPrimaryY_LabelFontColor { get => py.LabelFontColor; set => py.LabelFontColor = value; }
        public TickMarkLabelType AxisPrimaryY_LabelLocation { get => py.LabelLocation; set => py.LabelLocation = value; }
        public Color AxisPrimaryY_LineColor { get => py.LineColor; set => py.LineColor = value; }
        public LType AxisPrimaryY_LineStyle { get => py.LineStyle; set => py.LineStyle = value; }
        public PatternViewType AxisPrimaryY_LineViewType { get => py.LineViewType; set => py.LineViewType = value; }
        public float AxisPrimaryY_LineWidth { get => py.LineWidth; set => py.LineWidth = value; }
        public TickMarkType AxisPrimaryY_MajorTickType { get => py.MajorTickType; set => py.MajorTickType = value; }
        public double AxisPrimaryY_Maximum { get => py.Maximum; set => py.Maximum = value; }
        public double AxisPrimaryY_Minimum { get => py.Minimum; set => py.Minimum = value; }
        public TickMarkType AxisPrimaryY_MinorTickType { get => py.MinorTickType; set => py.MinorTickType = value; }
        public bool AxisPrimaryY_Reverse { get => py.Reverse; set => py.Reverse = value; }
        public double AxisPrimaryY_TickMajorUint { get => py.TickMajorUint; set => py.TickMajorUint = value; }
        public double AxisPrimaryY_TickMinorUint { get => py.TickMinorUint; set => py.TickMinorUint = value; }
        public string AxisPrimaryY_Title { get => py.Title; set => py.Title = value; }
        public Color AxisPrimaryY_TitleColor { get => py.TitleColor; set => py.TitleColor = value; }
        public Font AxisPrimaryY_TitleFont { get => py.TitleFont; set => py.TitleFont = value; }
        public TickMarkLabelType AxisPrimaryY_TitleLocation { get => py.TitleLocation; set => py.TitleLocation = value; }
        public bool AxisSecondaryX_AutoMajorUnit { get => sx.AutoMajorUnit; set => sx.AutoMajorUnit = value; }
        public bool AxisSecondaryX_AutoMax { get => sx.AutoMax; set => sx.AutoMax = value; }
        public bool AxisSecondaryX_AutoMin { get => sx.AutoMin; set => sx.AutoMin = value; }
        public bool AxisSecondaryX_AutoMinorUnit { get => sx.AutoMinorUnit; set => sx.AutoMinorUnit = value; }
        public AxisCrossType AxisSecondaryX_CrossType { get => sx.CrossType; set => sx.CrossType = value; }
        public double AxisSecondaryX_CrossesAt { get => sx.CrossesAt; set => sx.CrossesAt = value; }
        public bool AxisSecondaryX_IsPrivateRange { get => sx.IsPrivateRange; set => sx.IsPrivateRange = value; }
        public int AxisSecondaryX_LabelDecinalPlaces { get => sx.LabelDecinalPlaces; set => sx.LabelDecinalPlaces = value; }
        public Font AxisSecondaryX_LabelFont { get => sx.LabelFont; set => sx.LabelFont = value; }
        public Color AxisSecondaryX_LabelFontColor { get => sx.LabelFontColor; set => sx.LabelFontColor = value; }
        public TickMarkLabelType AxisSecondaryX_LabelLocation { get => sx.LabelLocation; set => sx.LabelLocation = value; }
        public Color AxisSecondaryX_LineColor { get => sx.LineColor; set => sx.LineColor = value; }
        public LType AxisSecondaryX_LineStyle { get => sx.LineStyle; set => sx.LineStyle = value; }
        public PatternViewType AxisSecondaryX_LineViewType { get => sx.LineViewType; set => sx.LineViewType = value; }
        public float AxisSecondaryX_LineWidth { get => sx.LineWidth; set => sx.LineWidth = value; }
        public TickMarkType AxisSecondaryX_MajorTickType { get => sx.MajorTickType; set => sx.MajorTickType = value; }
        public double AxisSecondaryX_Maximum { get => sx.Maximum; set => sx.Maximum = value; }
        public double AxisSecondaryX_Minimum { get => sx.Minimum; set => sx.Minimum = value; }
        public TickMarkType AxisSecondaryX_MinorTickType { get => sx.MinorTickType; set => sx.MinorTickType = value; }
        public double AxisSecondaryX_PrivateSize { get => sx.PrivateSize; set => sx.PrivateSize = value; }
        public bool AxisSecondaryX_Reverse { get => sx.Reverse; set => sx.Reverse = value; }
        public AxisShowType AxisSecondaryX_ShowType { get => sx.ShowType; set => sx.ShowType = value; }
        public double AxisSecondaryX_TickMajorUint { get => sx.TickMajorUint; set => sx.TickMajorUint = value; }
        public double AxisSecondaryX_TickMinorUint { get => sx.TickMinorUint; set => sx.TickMinorUint = value; }
        public string AxisSecondaryX_Title { get => sx.Title; set => sx.Title = value; }
        public Color AxisSecondaryX_TitleColor { get => sx.TitleColor; set => sx.TitleColor = value; }
        public Font AxisSecondaryX_TitleFont { get => sx.TitleFont; set => sx.TitleFont = value; }
        public TickMarkLabelType AxisSecondaryX_TitleLocation { get => sx.TitleLocation; set => sx.TitleLocation = value; }
        public bool AxisSecondaryY_AutoMajorUnit { get => sy.AutoMajorUnit; set => sy.AutoMajorUnit = value; }
        public bool AxisSecondaryY_AutoMax { get => sy.AutoMax; set => sy.AutoMax = value; }
        public bool AxisSecondaryY_AutoMin { get => sy.AutoMin; set => sy.AutoMin = value; }
        public bool AxisSecondaryY_AutoMinorUnit { get => sy.AutoMinorUnit; set => sy.AutoMinorUnit = value; }
        public AxisCrossType AxisSecondaryY_CrossType { get => sy.CrossType; set => sy.CrossType = value; }
        public double AxisSecondaryY_CrossesAt { get => sy.CrossesAt; set => sy.CrossesAt = value; }
        public bool AxisSecondaryY_IsPrivateRange { get => sy.IsPrivateRange; set => sy.IsPrivateRange = value; }
        public int AxisSecondaryY_LabelDecinalPlaces { get => sy.LabelDecinalPlaces; set => sy.LabelDecinalPlaces = value; }
        public Font AxisSecondaryY_LabelFont { get => sy.LabelFont; set => sy.LabelFont = value; }
        public Color AxisSecondaryY_LabelFontColor { get => sy.LabelFontColor; set => sy.LabelFontColor = value; }
        public TickMarkLabelType AxisSecondaryY_LabelLocation { get => sy.LabelLocation; set => sy.LabelLocation = value; }
        public Color AxisSecondaryY_LineColor { get => sy.LineColor; set => sy.LineColor = value; }
        public LType AxisSecondaryY_LineStyle { get => sy.LineStyle; set => sy.LineStyle = value; }
        public PatternViewType AxisSecondaryY_LineViewType { get => sy.LineViewType; set => sy.LineViewType = value; }
        public float AxisSecondaryY_LineWidth { get => sy.LineWidth; set => sy.LineWidth = value; }
        public TickMarkType AxisSecondaryY_MajorTickType { get => sy.MajorTickType; set => sy.MajorTickType = value; }
        public double AxisSecondaryY_Maximum { get => sy.Maximum; set => sy.Maximum = value; }
        public double AxisSecondaryY_Minimum { get => sy.Minimum; set => sy.Minimum = value; }
        public TickMarkType AxisSecondaryY_MinorTickType { get => sy.MinorTickType; set => sy.MinorTickType = value; }
        public double AxisSecondaryY_PrivateSize { get => sy.PrivateSize; set => sy.PrivateSize = value; }
        public bool AxisSecondaryY_Reverse { get => sy.Reverse; set => sy.Reverse = value; }
        public AxisShowType AxisSecondaryY_ShowType { get => sy.ShowType; set => sy.ShowType = value; }
        public double AxisSecondaryY_TickMajorUint { get => sy.TickMajorUint; set => sy.TickMajorUint = value; }
        public double AxisSecondaryY_TickMinorUint { get => sy.TickMinorUint; set => sy.TickMinorUint = value; }
        public string AxisSecondaryY_Title { get => sy.Title; set => sy.Title = value; }
        public Color AxisSecondaryY_TitleColor { get => sy.TitleColor; set => sy.TitleColor = value; }
        public Font AxisSecondaryY_TitleFont { get => sy.TitleFont; set => sy.TitleFont = value; }
        public TickMarkLabelType AxisSecondaryY_TitleLocation { get => sy.TitleLocation; set => sy.TitleLocation = value; }
        public Color Grid_XMajorColor { get; set; }
        public PatternViewType Grid_XMajorSecondaryViewType { get; set; }
        public LType Grid_XMajorStyle { get; set; }
        public PatternViewType Grid_XMajorViewType { get; set; }
        public float Grid_XMajorWidth { get; set; }
        public Color Grid_XMinorColor { get; set; }
        public PatternViewType Grid_XMinorSecondaryViewType { get; set; }
        public LType Grid_XMinorStyle { get; set; }
        public PatternViewType Grid_XMinorViewType { get; set; }
        public float Grid_XMinorWidth { get; set; }
        public Color Grid_YMajorColor { get; set; }
        public PatternViewType Grid_YMajorSecondaryViewType { get; set; }
        public LType Grid_YMajorStyle { get; set; }
        public PatternViewType Grid_YMajorViewType { get; set; }
        public float Grid_YMajorWidth { get; set; }
        public Color Grid_YMinorColor { get; set; }
        public PatternViewType Grid_YMinorSecondaryViewType { get; set; }
        public LType Grid_YMinorStyle { get; set; }
        public PatternViewType Grid_YMinorViewType { get; set; }
        public float Grid_YMinorWidth { get; set; }
        public Color Option_LegendColor { get; set; }
        public Font Option_LegendFont { get; set; }
        public Color Option_LegendFontColor { get; set; }
        public Color Option_LegendLineColor { get; set; }
        public LType Option_LegendLineStyle { get; set; }
        public PatternViewType Option_LegendLineViewType { get; set; }
        public float Option_LegendLineWidth { get; set; }
        public TitleLocationType Option_LegendLocation { get; set; }
        public bool Option_LegendShow { get; set; }
        public Size Option_LegendSpace { get; set; }
        public int Option_MajorTickSize { get; set; }
        public int Option_MinorTickSize { get; set; }
        public string Option_Title { get; set; }
        public Color Option_TitleColor { get; set; }
        public Font Option_TitleFont { get; set; }
        public TitleLocationType Option_TitleLocation { get; set; }
        public bool Option_TitleShow { get; set; }
        public int Option_TitleSpace { get; set; }
        public Color PlotArea_AreaColor { get; set; }
        public Color PlotArea_BorderColor { get; set; }
        public LType PlotArea_BorderStyle { get; set; }
        public PatternViewType PlotArea_BorderViewType { get; set; }
        public float PlotArea_BorderWidth { get; set; }
        public Margins View_AutoScaleMargin { get; set; }
        public bool View_DoubleBuffer { get { return DoubleBuffered; } set { DoubleBuffered = value; } }
        public DrawPaperStyle View_PaperBorderStyle { get; set; }
        public Margins View_PaperMagin { get; set; }
        public Color View_PaperOutColor { get; set; }
        public bool View_PaperShadow { get; set; }

        BorderStyle borderStyle = BorderStyle.None;
        public BorderStyle BorderStyle { get { return borderStyle; } set { borderStyle = value; Invalidate(); } }

        public void Add(DataSeries s) { if (s != null) series.Add(s); }
        public void AddAssist(ChartAssistData a) { if (a != null) assists.Add(a); }
        public void Clear() { series.Clear(); Invalidate(); }
        public void ClearAssist() { assists.Clear(); Invalidate(); }
        public void ReSetting() { series.Clear(); assists.Clear(); Invalidate(); }
        public void Draw() { Invalidate(); }

        // Writes the drawing to the file: an enhanced metafile where the platform can record one,
        // else a PNG image under the same name.
        public void ConvertToEnhancedMetaFile(string path)
        {
            path = path.Replace('\\', Path.DirectorySeparatorChar);
            string dir = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
            Size size = ClientSize.Width > 0 && ClientSize.Height > 0 ? ClientSize : new Size(755, 273);
            try
            {
                using (Bitmap b = new Bitmap(1, 1))
                using (Graphics rg = Graphics.FromImage(b))
                {
                    IntPtr hdc = rg.GetHdc();
                    try
                    {
                        using (Metafile mf = new Metafile(path, hdc, new Rectangle(Point.Empty, size), MetafileFrameUnit.Pixel, EmfType.EmfPlusDual))
                        using (Graphics g = Graphics.FromImage(mf)) Render(g, new Rectangle(Point.Empty, size));
                    }
                    finally { rg.ReleaseHdc(hdc); }
                }
                if (new FileInfo(path).Length > 0) return;
            }
            catch (Exception) { }
            using (Bitmap bmp = new Bitmap(size.Width, size.Height))
            {
                using (Graphics g = Graphics.FromImage(bmp)) Render(g, new Rectangle(Point.Empty, size));
                bmp.Save(path, ImageFormat.Png);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Render(e.Graphics, ClientRectangle);
            if (borderStyle != BorderStyle.None)
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }

        static void Widen(ref double lo, ref double hi, double v)
        {
            if (double.IsNaN(v) || double.IsInfinity(v)) return;
            if (v < lo) lo = v; if (v > hi) hi = v;
        }

        static double NiceStep(double range)
        {
            if (range <= 0) return 1;
            double raw = range / 5, mag = Math.Pow(10, Math.Floor(Math.Log10(raw))), f = raw / mag;
            return (f <= 1 ? 1 : f <= 2 ? 2 : f <= 5 ? 5 : 10) * mag;
        }

        static void Fit(Axis a, double dlo, double dhi)
        {
            bool any = dlo <= dhi;
            if (!any) { dlo = a.Minimum; dhi = a.Maximum; }
            double lo = a.AutoMin ? Math.Min(dlo, 0 <= dlo && dlo < (dhi - dlo) ? 0 : dlo) : a.Minimum;
            double hi = a.AutoMax ? dhi : a.Maximum;
            if (hi <= lo) hi = lo + 1;
            double step = a.AutoMajorUnit || a.TickMajorUint <= 0 ? NiceStep(hi - lo) : a.TickMajorUint;
            if ((hi - lo) / step > 200) step = NiceStep(hi - lo);
            if (a.AutoMin) lo = Math.Floor(lo / step) * step;
            if (a.AutoMax) hi = Math.Ceiling(hi / step) * step;
            if (hi <= lo) hi = lo + step;
            a.lo = lo; a.hi = hi; a.major = step;
        }

        static float Map(Axis a, double v, float from, float to)
        {
            double t = (v - a.lo) / (a.hi - a.lo);
            if (a.Reverse) t = 1 - t;
            return (float)(from + t * (to - from));
        }

        static IEnumerable<double> Ticks(Axis a)
        {
            double first = Math.Ceiling(a.lo / a.major - 1e-9) * a.major;
            for (double v = first; v <= a.hi + a.major * 1e-9; v += a.major) yield return Math.Abs(v) < a.major * 1e-9 ? 0 : v;
        }

        static string Label(Axis a, double v) { return v.ToString("F" + Math.Max(0, Math.Min(10, a.LabelDecinalPlaces))); }

        void Render(Graphics g, Rectangle bounds)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (Brush bg = new SolidBrush(BackColor)) g.FillRectangle(bg, bounds);
            Margins m = View_PaperMagin ?? new Margins(10, 10, 10, 10);
            Rectangle paper = new Rectangle(bounds.Left + m.Left, bounds.Top + m.Top, bounds.Width - m.Left - m.Right, bounds.Height - m.Top - m.Bottom);
            if (paper.Width < 20 || paper.Height < 20) return;
            if (View_PaperBorderStyle != DrawPaperStyle.None) g.DrawRectangle(Pens.Black, paper);

            // ranges from the data
            double xl = double.MaxValue, xh = double.MinValue, yl = double.MaxValue, yh = double.MinValue, sl = double.MaxValue, sh = double.MinValue;
            bool useSecondary = false;
            foreach (DataSeries s in series)
            {
                bool minor = s.useYAxis == UseAxis.Minor; useSecondary |= minor;
                foreach (double x in s.xValues) Widen(ref xl, ref xh, x);
                foreach (double y in s.yValues) if (minor) Widen(ref sl, ref sh, y); else Widen(ref yl, ref yh, y);
            }
            foreach (ChartAssistData a in assists)
            {
                if (a.assistType != ChartAssistType.Line) continue;
                foreach (double x in a.xValues) Widen(ref xl, ref xh, x);
                foreach (double y in a.yValues) if (a.useYAxis == UseAxis.Minor) Widen(ref sl, ref sh, y); else Widen(ref yl, ref yh, y);
            }
            Fit(px, xl, xh); Fit(py, yl, yh);
            bool showSy = useSecondary || sy.ShowType != AxisShowType.None;
            if (sy.IsPrivateRange) Fit(sy, sl, sh); else { sy.lo = py.lo; sy.hi = py.hi; sy.major = py.major; }

            // layout
            int top = paper.Top, bottom = paper.Bottom, left = paper.Left, right = paper.Right;
            bool showTitle = Option_TitleShow && !string.IsNullOrEmpty(Option_Title);
            if (showTitle) top += (int)Option_TitleFont.GetHeight(g) + 4 + Option_TitleSpace;
            int tick = Math.Max(0, Option_MajorTickSize);
            float lh = px.LabelFont.GetHeight(g);
            bottom -= (int)(tick + lh + 4 + (string.IsNullOrEmpty(px.Title) ? 0 : px.TitleFont.GetHeight(g) + 2));
            int yLabelW = 0, sLabelW = 0;
            foreach (double v in Ticks(py)) yLabelW = Math.Max(yLabelW, (int)g.MeasureString(Label(py, v), py.LabelFont).Width);
            left += tick + yLabelW + 4 + (string.IsNullOrEmpty(py.Title) ? 0 : (int)py.TitleFont.GetHeight(g) + 2);
            if (showSy)
            {
                foreach (double v in Ticks(sy)) sLabelW = Math.Max(sLabelW, (int)g.MeasureString(Label(sy, v), sy.LabelFont).Width);
                right -= tick + sLabelW + 4 + (string.IsNullOrEmpty(sy.Title) ? 0 : (int)sy.TitleFont.GetHeight(g) + 2);
            }
            else right -= 10;
            top += 6;
            if (Option_LegendShow && series.Count > 0) right -= 100;
            RectangleF plot = RectangleF.FromLTRB(left, top, right, bottom);
            if (plot.Width < 10 || plot.Height < 10) return;

            using (Brush area = new SolidBrush(PlotArea_AreaColor)) g.FillRectangle(area, plot);

            // grid
            if (Grid_XMajorViewType != PatternViewType.None)
                using (Pen gp = new PatternLine { Color = Grid_XMajorColor, Width = Grid_XMajorWidth, Style = Grid_XMajorStyle }.CreatePen())
                    foreach (double v in Ticks(px)) { float x = Map(px, v, plot.Left, plot.Right); g.DrawLine(gp, x, plot.Top, x, plot.Bottom); }
            if (Grid_YMajorViewType != PatternViewType.None)
                using (Pen gp = new PatternLine { Color = Grid_YMajorColor, Width = Grid_YMajorWidth, Style = Grid_YMajorStyle }.CreatePen())
                    foreach (double v in Ticks(py)) { float y = Map(py, v, plot.Bottom, plot.Top); g.DrawLine(gp, plot.Left, y, plot.Right, y); }
            if (PlotArea_BorderViewType != PatternViewType.None)
                using (Pen bp = new PatternLine { Color = PlotArea_BorderColor, Width = PlotArea_BorderWidth, Style = PlotArea_BorderStyle }.CreatePen())
                    g.DrawRectangle(bp, plot.X, plot.Y, plot.Width, plot.Height);

            // axes: X along the bottom, primary Y on the left, secondary Y on the right
            DrawAxis(g, px, plot, true, false, tick);
            DrawAxis(g, py, plot, false, false, tick);
            if (showSy) DrawAxis(g, sy, plot, false, true, tick);

            // series and guides, clipped to the plot area
            GraphicsState st = g.Save();
            g.SetClip(RectangleF.Inflate(plot, 1, 1));
            foreach (ChartAssistData a in assists)
            {
                if (a.assistType != ChartAssistType.Line || a.xValues.Count < 2) continue;
                Axis ya = a.useYAxis == UseAxis.Minor ? sy : py;
                using (Pen p = a.line.CreatePen()) g.DrawLines(p, Points(a.xValues, a.yValues, ya, plot));
            }
            int colour = 0;
            Color[] defaults = { Color.Blue, Color.Red, Color.Green, Color.Orange, Color.Purple };
            foreach (DataSeries s in series)
            {
                Axis ya = s.useYAxis == UseAxis.Minor ? sy : py;
                PointF[] pts = Points(s.xValues, s.yValues, ya, plot);
                PatternLine ln = s.formatDataSeries.Line;
                Color c = ln.Color.IsEmpty ? defaults[colour++ % defaults.Length] : ln.Color;
                if (pts.Length > 1 && ln.ViewType != PatternViewType.None)
                    using (Pen p = new PatternLine { Color = c, Width = ln.Width, Style = ln.Style }.CreatePen()) g.DrawLines(p, pts);
                if (s.formatDataSeries.Marker.ViewType != PatternViewType.None)
                    using (Brush b = new SolidBrush(c))
                    using (Pen p = new Pen(c))
                        foreach (PointF pt in pts)
                        {
                            RectangleF r = new RectangleF(pt.X - 3, pt.Y - 3, 6, 6);
                            if (s.formatDataSeries.Marker.ViewType == PatternViewType.Solid) g.FillRectangle(b, r); else g.DrawRectangle(p, r.X, r.Y, r.Width, r.Height);
                        }
            }
            g.Restore(st);
            foreach (ChartAssistData a in assists)
            {
                if (a.assistType != ChartAssistType.Text || a.xValues.Count == 0 || string.IsNullOrEmpty(a.name)) continue;
                Axis ya = a.useYAxis == UseAxis.Minor ? sy : py;
                PointF pt = Points(a.xValues, a.yValues, ya, plot)[0];
                using (Font f = new Font("Arial", a.font.Size > 0 ? a.font.Size : 8))
                using (Brush b = new SolidBrush(a.font.Color))
                {
                    SizeF sz = g.MeasureString(a.name, f);
                    float x = pt.X - sz.Width / 2, y;
                    switch (a.locationType)
                    {
                        case TitleLocationType.Low: y = pt.Y + 2; break;
                        case TitleLocationType.Out: x = pt.X + 3; y = pt.Y - sz.Height - 2; break;
                        default: y = pt.Y - sz.Height - 2; break;
                    }
                    x = Math.Max(bounds.Left, Math.Min(x, bounds.Right - sz.Width));
                    g.DrawString(a.name, f, b, x, y);
                }
            }

            if (showTitle)
                using (Brush tb = new SolidBrush(Option_TitleColor))
                {
                    SizeF sz = g.MeasureString(Option_Title, Option_TitleFont);
                    g.DrawString(Option_Title, Option_TitleFont, tb, paper.Left + (paper.Width - sz.Width) / 2, paper.Top);
                }

            if (Option_LegendShow && series.Count > 0)
            {
                float y = plot.Top, x = plot.Right + 10;
                using (Brush tb = new SolidBrush(Option_LegendFontColor))
                    foreach (DataSeries s in series)
                    {
                        using (Pen p = s.formatDataSeries.Line.CreatePen()) g.DrawLine(p, x, y + 7, x + 20, y + 7);
                        g.DrawString(s.name, Option_LegendFont, tb, x + 24, y);
                        y += Option_LegendFont.GetHeight(g) + 2;
                    }
            }
        }

        PointF[] Points(List<double> xs, List<double> ys, Axis ya, RectangleF plot)
        {
            int n = Math.Min(xs.Count, ys.Count);
            PointF[] pts = new PointF[n];
            for (int i = 0; i < n; i++) pts[i] = new PointF(Map(px, xs[i], plot.Left, plot.Right), Map(ya, ys[i], plot.Bottom, plot.Top));
            return pts;
        }

        void DrawAxis(Graphics g, Axis a, RectangleF plot, bool horizontal, bool right, int tick)
        {
            using (Pen p = new PatternLine { Color = a.LineColor, Width = a.LineWidth, Style = a.LineStyle }.CreatePen())
            using (Brush lb = new SolidBrush(a.LabelFontColor))
            using (Brush tb = new SolidBrush(a.TitleColor))
            {
                if (horizontal)
                {
                    float y = plot.Bottom;
                    if (a.LineViewType != PatternViewType.None) g.DrawLine(p, plot.Left, y, plot.Right, y);
                    foreach (double v in Ticks(a))
                    {
                        float x = Map(a, v, plot.Left, plot.Right);
                        if (a.MajorTickType != TickMarkType.None) g.DrawLine(p, x, a.MajorTickType == TickMarkType.In ? y - tick : y, x, a.MajorTickType == TickMarkType.In ? y : y + tick);
                        if (a.LabelLocation == TickMarkLabelType.None) continue;
                        string s = Label(a, v); SizeF sz = g.MeasureString(s, a.LabelFont);
                        g.DrawString(s, a.LabelFont, lb, x - sz.Width / 2, y + tick + 2);
                    }
                    if (!string.IsNullOrEmpty(a.Title))
                    {
                        SizeF sz = g.MeasureString(a.Title, a.TitleFont);
                        float tx = a.TitleLocation == TickMarkLabelType.High ? plot.Right - sz.Width : a.TitleLocation == TickMarkLabelType.Low ? plot.Left : plot.Left + (plot.Width - sz.Width) / 2;
                        g.DrawString(a.Title, a.TitleFont, tb, tx, y + tick + 2 + a.LabelFont.GetHeight(g) + 2);
                    }
                    return;
                }
                float ax = right ? plot.Right : plot.Left;
                int dir = right ? 1 : -1;
                if (a.LineViewType != PatternViewType.None) g.DrawLine(p, ax, plot.Top, ax, plot.Bottom);
                float labelW = 0;
                foreach (double v in Ticks(a))
                {
                    float y = Map(a, v, plot.Bottom, plot.Top);
                    if (a.MajorTickType != TickMarkType.None) g.DrawLine(p, ax, y, ax + dir * (a.MajorTickType == TickMarkType.In ? -tick : tick), y);
                    if (a.LabelLocation == TickMarkLabelType.None) continue;
                    string s = Label(a, v); SizeF sz = g.MeasureString(s, a.LabelFont);
                    labelW = Math.Max(labelW, sz.Width);
                    g.DrawString(s, a.LabelFont, lb, right ? ax + tick + 2 : ax - tick - 2 - sz.Width, y - sz.Height / 2);
                }
                if (!string.IsNullOrEmpty(a.Title))
                {
                    SizeF sz = g.MeasureString(a.Title, a.TitleFont);
                    float along = a.TitleLocation == TickMarkLabelType.High ? plot.Top + sz.Width : a.TitleLocation == TickMarkLabelType.Low ? plot.Bottom : plot.Top + (plot.Height + sz.Width) / 2;
                    float tx = right ? ax + tick + 4 + labelW : ax - tick - 4 - labelW - sz.Height;
                    GraphicsState st = g.Save();
                    g.TranslateTransform(tx, Math.Min(along, plot.Bottom));
                    g.RotateTransform(-90);
                    g.DrawString(a.Title, a.TitleFont, tb, 0, 0);
                    g.Restore(st);
                }
            }
        }
    }
}
