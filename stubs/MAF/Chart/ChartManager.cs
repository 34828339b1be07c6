// Stand-in for MAF (MAF.UI.Forms.Chart): sets up a MIDASChartComponent - title, legend, axes, scales,
// ranges and series - in the calls the forms make.
using System;
using System.Collections.Generic;
using System.Drawing;
using Syncfusion.Windows.Forms.Chart;

namespace MAF.UI.Forms.Chart
{
    /// <summary>
    /// Wraps one MIDASChartComponent: most setters copy a flag, text or enum onto the chart, its
    /// legend or an axis. SetSeriesData adds each series with the current symbol setting and, while
    /// auto plot point is on, fits both primary axes to all points through Fit and NiceRange, which
    /// pads a flat range and rounds its ends out to a step of 1, 2 or 5 times a power of ten. The
    /// scale setters go through SetScale, which widens a LOG10 range to whole decades in Decades
    /// before SetRange; a null or non-increasing range leaves the axis in auto mode. The symbol
    /// flag is kept, so series added later get it too.
    /// </summary>
    public class ChartManager
    {
        private readonly MIDASChartComponent _chart;
        private bool _showSymbol, _autoPlotPoint = true;

        public ChartManager(MIDASChartComponent chart) { _chart = chart; }

        public ChartSeries this[int index] { get { return _chart.Series[index]; } }
        public ChartAxis GetPrimaryXAxis() { return _chart.PrimaryXAxis; }
        public ChartAxis GetPrimaryYAxis() { return _chart.PrimaryYAxis; }
        public ChartAxesCollection GetAxes() { return _chart.Axes; }

        // ---- look and behaviour ----
        public void SetChartTitleName(string title) { _chart.ChartTitleName = title; _chart.Title.Visible = !string.IsNullOrEmpty(title); }
        public void SetChartAxisTitleName(string xTitle, string yTitle) { _chart.PrimaryXAxis.Title = xTitle; _chart.PrimaryYAxis.Title = yTitle; }
        public void ShowLegend(bool show) { _chart.ShowLegend = show; }
        public void SetLegendAlignment(MAFChartAlignment alignment)
        {
            _chart.Legend.Alignment = alignment == MAFChartAlignment.Near ? ChartAlignment.Near : alignment == MAFChartAlignment.Far ? ChartAlignment.Far : ChartAlignment.Center;
        }
        public void SetLegendPosition(MAFChartDock dock)
        {
            _chart.LegendsPlacement = ChartPlacement.Outside;
            if (dock == MAFChartDock.Outside) return;
            _chart.Legend.Position = dock == MAFChartDock.Top ? ChartDock.Top : dock == MAFChartDock.Left ? ChartDock.Left : dock == MAFChartDock.Right ? ChartDock.Right : ChartDock.Bottom;
        }
        /// <summary>The legend shows a line sample per series, or none.</summary>
        public void SetLegendRepresentationType(MAFChartLegendRepresentationType type) { _chart.Legend.ShowSymbol = type != MAFChartLegendRepresentationType.None; }
        public void SetLegendRepresentationSize(Size size) { _chart.Legend.ItemsSize = size; }
        public void SetShowSymbol(bool show) { _showSymbol = show; foreach (ChartSeries s in _chart.Series) ApplySymbol(s); }
        public void SetEnableToolbar(bool enable) { _chart.ShowToolbar = enable; }
        public void EnableTooltip(bool enable) { _chart.ShowToolTips = enable; }
        public void EnableContextMenu(bool enable) { _chart.DisplaySeriesContextMenu = enable; }
        public void EnableZoom(bool enable) { _chart.EnableXZooming = enable; _chart.EnableYZooming = enable; }
        public void EnableEffectAutoHighlight(bool enable) { _chart.AutoHighlight = enable; }
        public void EnableAutoPlotPoint(bool enable) { _autoPlotPoint = enable; }
        /// <summary>Labels of the X axis show this many decimal places.</summary>
        public void SetXAxisPlotPoint(int decimals) { _chart.PrimaryXAxis.Format = "F" + Math.Max(0, decimals); }
        public void SetYAxisPlotPoint(int decimals) { _chart.PrimaryYAxis.Format = "F" + Math.Max(0, decimals); }
        public void SetYAxesLayoutMode(MAFChartAxesLayoutMode mode)
        {
            foreach (ChartAxis a in _chart.Axes)
                if (a != _chart.PrimaryXAxis && a != _chart.PrimaryYAxis && a.Orientation == ChartOrientation.Vertical)
                    a.OpposedPosition = mode == MAFChartAxesLayoutMode.OPPOSED;
        }

        // ---- series ----
        public void ChartSeriesClear() { _chart.Series.Clear(); }
        /// <summary>Adds the series to the chart; false when there is nothing to draw.</summary>
        public bool SetSeriesData(List<ChartSeries> series)
        {
            if (series == null || series.Count == 0) return false;
            foreach (ChartSeries s in series)
            {
                if (s == null) return false;
                ApplySymbol(s);
                _chart.Series.Add(s);
            }
            if (_autoPlotPoint) SetChartAxisRange(series);
            return true;
        }
        private void ApplySymbol(ChartSeries s) { s.Style.Symbol.Shape = _showSymbol ? ChartSymbolShape.Circle : ChartSymbolShape.None; }

        /// <summary>Fits both primary axes to the points of the series.</summary>
        public void SetChartAxisRange(List<ChartSeries> series)
        {
            MinMaxInfo x, y;
            if (Fit(series, out x, out y)) SetChartAxisMinMaxInfo(x, y);
        }
        /// <summary>The ranges fitted to the points of the series; false when there is no point.</summary>
        private static bool Fit(System.Collections.IEnumerable series, out MinMaxInfo xInfo, out MinMaxInfo yInfo)
        {
            double x0 = double.MaxValue, x1 = double.MinValue, y0 = double.MaxValue, y1 = double.MinValue;
            foreach (ChartSeries s in series)
                for (int i = 0; i < s.Points.Count; i++)
                {
                    ChartPoint p = s.Points[i];
                    x0 = Math.Min(x0, p.X); x1 = Math.Max(x1, p.X);
                    foreach (double y in p.YValues) { y0 = Math.Min(y0, y); y1 = Math.Max(y1, y); }
                }
            xInfo = yInfo = null;
            if (x0 > x1 || y0 > y1) return false;
            xInfo = NiceRange(x0, x1); yInfo = NiceRange(y0, y1);
            return true;
        }
        private static MinMaxInfo NiceRange(double min, double max)
        {
            if (max - min < 1e-12) { double d = Math.Abs(min) > 1e-12 ? Math.Abs(min) * 0.1 : 1; min -= d; max += d; }
            double step = Math.Pow(10, Math.Floor(Math.Log10((max - min) / 5)));
            double span = (max - min) / step;
            if (span > 25) step *= 5; else if (span > 10) step *= 2;
            return new MinMaxInfo(Math.Floor(min / step) * step, Math.Ceiling(max / step) * step, step);
        }

        // ---- ranges and scales ----
        public void SetChartAxisMinMaxInfo(MinMaxInfo xInfo, MinMaxInfo yInfo)
        {
            SetRange(_chart.PrimaryXAxis, xInfo);
            SetRange(_chart.PrimaryYAxis, yInfo);
        }
        /// <summary>The ranges the axes show: the set one, or in auto mode the one fitted to the chart's series.</summary>
        public void GetChartAxisMinMaxInfo(ref MinMaxInfo xInfo, ref MinMaxInfo yInfo)
        {
            MinMaxInfo x, y;
            bool fit = Fit(_chart.Series, out x, out y);
            xInfo = fit && _chart.PrimaryXAxis.RangeType == ChartAxisRangeType.Auto ? x : _chart.PrimaryXAxis.Range;
            yInfo = fit && _chart.PrimaryYAxis.RangeType == ChartAxisRangeType.Auto ? y : _chart.PrimaryYAxis.Range;
        }
        public void SetPrimaryXAxisValueType(MAFChartValueType type, MinMaxInfo info) { SetScale(_chart.PrimaryXAxis, type, info); }
        public void SetPrimaryYAxisValueType(MAFChartValueType type, MinMaxInfo info) { SetScale(_chart.PrimaryYAxis, type, info); }
        /// <summary>Sets the primary Y scale and puts the given series on the primary Y axis.</summary>
        public void SetPrimaryYAxisValueType(List<ChartSeries> series, MAFChartValueType type, MinMaxInfo info)
        {
            SetScale(_chart.PrimaryYAxis, type, info);
            foreach (ChartSeries s in series) s.YAxis = _chart.PrimaryYAxis;
        }
        /// <summary>Sets the scale of a second Y axis, adds it to the chart and puts the series on it.</summary>
        public void SetSecondYAxisValueType(ChartAxis axis, ChartSeries series, MAFChartValueType type, MinMaxInfo info)
        {
            axis.Orientation = ChartOrientation.Vertical;
            if (!_chart.Axes.Contains(axis)) _chart.Axes.Add(axis);
            if (series != null) series.YAxis = axis;
            SetScale(axis, type, info);
        }
        private void SetScale(ChartAxis axis, MAFChartValueType type, MinMaxInfo info)
        {
            if (type == MAFChartValueType.Auto) { axis.ValueType = ChartValueType.Double; axis.RangeType = ChartAxisRangeType.Auto; return; }
            axis.ValueType = type == MAFChartValueType.LOG10 ? ChartValueType.Logarithmic : ChartValueType.Double;
            if (type == MAFChartValueType.LOG10) { axis.LogBase = 10; info = Decades(axis, info); }
            SetRange(axis, info);
        }
        /// <summary>A log axis spans whole decades: the range's ends go out to powers of ten, and an end at or
        /// below 0 (a linear range fitted from 0) is taken from the axis's points instead.</summary>
        private MinMaxInfo Decades(ChartAxis axis, MinMaxInfo info)
        {
            if (info == null || info.Max <= info.Min) return info;
            double lo = double.MaxValue, hi = 0;
            bool x = axis.Orientation == ChartOrientation.Horizontal;
            foreach (ChartSeries s in _chart.Series)
                if ((x ? s.XAxis : s.YAxis) == axis)
                    foreach (ChartPoint p in s.Points)
                    {
                        double v = x ? p.X : p.YValues.Length > 0 ? p.YValues[0] : 0;
                        if (v > 0) { lo = Math.Min(lo, v); hi = Math.Max(hi, v); }
                    }
            double min = info.Min > 0 ? info.Min : lo, max = info.Max > 0 ? info.Max : hi;
            if (min > max) return info;
            min = Math.Pow(10, Math.Floor(Math.Log10(min))); max = Math.Pow(10, Math.Ceiling(Math.Log10(max)));
            return new MinMaxInfo(min, max > min ? max : min * 10, 1);
        }
        private static void SetRange(ChartAxis axis, MinMaxInfo info)
        {
            if (info == null || info.Max <= info.Min) { axis.RangeType = ChartAxisRangeType.Auto; return; }
            axis.RangeType = ChartAxisRangeType.Set;
            axis.Range = info;
        }
    }
}
