// Stand-in for MAF (MAF.UI.Forms.Chart): the chart control forms drop in, a Syncfusion chart (the
// Syncfusion stand-in draws axes, series and legend) with a ChartManager that sets it up the MAF way.
using System.ComponentModel;
using Syncfusion.Windows.Forms.Chart;

namespace MAF.UI.Forms.Chart
{
    public class MIDASChartComponent : ChartControl
    {
        private readonly ChartManager _manager;

        public MIDASChartComponent() { _manager = new ChartManager(this); }

        public ChartManager GetManager() { return _manager; }

        /// <summary>The chart's title text.</summary>
        [DefaultValue("")]
        public string ChartTitleName
        {
            get { return Title.Text; }
            set { Title.Text = value ?? string.Empty; }
        }
    }
}
