using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;
using MAF.UI.Forms.Chart;
using Syncfusion.Windows.Forms.Chart;

namespace GTS2D_dyna
{
    /// <summary>
    /// The time-history graph (THRESULTGRAPH): the time history result functions (THRESULTFUNCTION), one
    /// chosen, drawn against time over the steps of each imported result, one series a result. The start
    /// opens it through mainAdapter.TimeHistoryGraphHandler.
    /// </summary>
    public class THResultGraphForm : SFormBase
    {
        readonly ListBox lstFunc = new ListBox();
        readonly MIDASChartComponent chtGraph = new MIDASChartComponent();

        public THResultGraphForm()
        {
            Name = "THRESULTGRAPH";
            ClientSize = new System.Drawing.Size(640, 360);
            lstFunc.Dock = DockStyle.Left;
            lstFunc.Width = 150;
            lstFunc.IntegralHeight = false;
            lstFunc.SelectedIndexChanged += (s, e) => Draw();
            chtGraph.Dock = DockStyle.Fill;
            Controls.AddRange(new Control[] { chtGraph, lstFunc });
        }

        protected override void ApplyLanguage() { Text = TM._LS("IDS_TIME_HISTORY"); }

        protected override void OnLoad(System.EventArgs e)
        {
            ApplyLanguage();
            Data2Dlg();
            base.OnLoad(e);
        }

        public override void Data2Dlg()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            uint[] keys;
            db.dynaAdapter.GetThrfKeyList(out keys);
            foreach (uint k in keys)
            {
                T_THRF_CS f = new T_THRF_CS();
                if (db.dynaAdapter.GetThrf(k, f)) lstFunc.Items.Add(new KeyItem(k, f.strName));
            }
            if (lstFunc.Items.Count > 0) lstFunc.SelectedIndex = 0;
        }

        void Draw()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            KeyItem it = lstFunc.SelectedItem as KeyItem;
            T_THRF_CS f = new T_THRF_CS();
            ChartManager m = chtGraph.GetManager();
            m.ChartSeriesClear();
            if (it == null || !db.dynaAdapter.GetThrf(it.Key, f)) return;
            m.SetChartAxisTitleName(TM._LS("IDS_TIME"), it.Name);
            uint[] keys;
            db.postAdapter.GetP1dcsKeyList(out keys);
            List<ChartSeries> series = new List<ChartSeries>();
            foreach (uint k in keys)
            {
                PostResult r = db.postAdapter.GetResult(k);
                ChartSeries s = new ChartSeries(r.strName, ChartSeriesType.Line);
                foreach (ChartPoint p in Values(r, f)) s.Points.Add(p);
                series.Add(s);
            }
            m.SetSeriesData(series);
        }

        // The function's value at a step is the node's displacement component (X: DX, Z: DZ) of the step's
        // results; a velocity or an acceleration, which the results do not hold, is the change of the
        // displacement (of the velocity) per time from one step to the next.
        static List<ChartPoint> Values(PostResult r, T_THRF_CS f)
        {
            List<ChartPoint> pts = new List<ChartPoint>();
            foreach (ResultFile.Step s in r.aStep)
            {
                double[] v;
                if (s.Node.TryGetValue(f.NodeK, out v) && f.nComp >= 1 && v.Length >= f.nComp) pts.Add(new ChartPoint(s.Time, v[f.nComp - 1]));
            }
            int times = f.nType == (uint)D_NOUT_TYPE._VELO ? 1 : f.nType == (uint)D_NOUT_TYPE._ACCL ? 2 : 0;
            for (int d = 0; d < times; d++)
                pts = pts.Skip(1).Select((p, i) => new ChartPoint(p.X, (p.YValues[0] - pts[i].YValues[0]) / (p.X - pts[i].X))).ToList();
            return pts;
        }
    }
}
