// Stand-in for MAF (MAF.UI.Forms.Chart): the enums the chart manager takes.
namespace MAF.UI.Forms.Chart
{
    /// <summary>Scale of an axis.</summary>
    public enum MAFChartValueType
    {
        Auto = 0,    // linear, range fitted to the data
        Double = 1,  // linear, range taken from the MinMaxInfo given
        LOG10 = 2,   // logarithmic (base 10), range taken from the MinMaxInfo given
    }
    public enum MAFChartAlignment { Near, Center, Far }
    public enum MAFChartDock { Top, Bottom, Left, Right, Outside }
    public enum MAFChartLegendRepresentationType { None, Line, Rectangle, Circle }
    public enum MAFChartAxesLayoutMode { Overlap, OPPOSED }
    /// <summary>Decimal places of the axis labels (ChartManager.SetXAxisPlotPoint / SetYAxisPlotPoint).</summary>
    public enum EN_CHART_XAXIS_PLOT { EN_XAXES_NUMERIC = 2 }
    public enum EN_CHART_YAXIS_PLOT { EN_YAXES_NUMERIC = 2 }
}
