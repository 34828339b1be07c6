// Stand-in for the outside library MIDAS.CDS: the chart data types of MIDAS.CDS.PlaneDraw.ChartData
// (series, guide lines/labels, their line and marker patterns) and the line-type enum BaseData.LType.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace MIDAS.CDS.BaseData
{
    public enum LType { Solid, Dash, Dot, DashDot, DashDotDot }
}

namespace MIDAS.CDS.PlaneDraw.ChartData
{
    using MIDAS.CDS.BaseData;

    public enum AxisCrossType { Value, Minimum, Maximum }
    public enum AxisShowType { None, Primary, Secondary }
    public enum TickMarkType { None, In, Out, Cross }
    public enum TickMarkLabelType { None, NextToAxis, Low, High }
    public enum TitleLocationType { None, Top, Low, High, Out }
    public enum PatternViewType { None, OnlyBorders, Solid }
    public enum ChartAssistType { Line, Text }
    public enum UseAxis { Primary, Minor }

    public class PatternLine
    {
        public Color Color = Color.Black;
        public float Width = 1;
        public LType Style = LType.Solid;
        public PatternViewType ViewType = PatternViewType.OnlyBorders;

        internal Pen CreatePen()
        {
            Pen p = new Pen(Color, Width <= 0 ? 1 : Width);
            switch (Style)
            {
                case LType.Dash: p.DashStyle = DashStyle.Dash; break;
                case LType.Dot: p.DashStyle = DashStyle.Dot; break;
                case LType.DashDot: p.DashStyle = DashStyle.DashDot; break;
                case LType.DashDotDot: p.DashStyle = DashStyle.DashDotDot; break;
            }
            return p;
        }
    }

    public class PatternMarker
    {
        public PatternViewType ViewType = PatternViewType.None;
    }

    public class FormatDataSeries
    {
        public PatternLine Line = new PatternLine();
        public PatternMarker Marker = new PatternMarker();
    }

    public class DataSeries
    {
        public string name = "";
        public UseAxis useYAxis = UseAxis.Primary;
        public FormatDataSeries formatDataSeries = new FormatDataSeries();
        public List<double> xValues = new List<double>();
        public List<double> yValues = new List<double>();
    }

    public class AssistFont
    {
        public Color Color = Color.Black;
        public float Size = 9;
    }

    // A guide line (xValues/yValues) or a text label (name at SetValue's point) drawn over the chart.
    public class ChartAssistData
    {
        public ChartAssistType assistType = ChartAssistType.Line;
        public UseAxis useYAxis = UseAxis.Primary;
        public PatternLine line = new PatternLine();
        public AssistFont font = new AssistFont();
        public TitleLocationType locationType = TitleLocationType.Top;
        public string name = "";
        public List<double> xValues = new List<double>();
        public List<double> yValues = new List<double>();

        public void SetValue(double x, double y)
        {
            xValues.Clear(); yValues.Clear();
            xValues.Add(x); yValues.Add(y);
        }
    }
}
