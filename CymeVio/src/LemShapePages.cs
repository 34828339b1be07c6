/*
 * The interslice-force shape pages of the user-defined LEM function dialog (beside TrapezoidPage):
 * half sine f(x) = sin(pi x); clipped sine, a sine arc from the typed start value to the typed end
 * value (kept as those two values); user defined, a free table of points. Each keeps the function's
 * points in aXValue/aYValue (x from 0 to 1) and calls CallUpdateData when they change so the dialog
 * redraws its chart.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;
using MAF.UI.Forms.Grid;

namespace CymeVio
{
    public abstract class LemShapePage : UserControl
    {
        internal DelUpdateData CallUpdateData;
        protected const int Steps = 20;

        protected bool UpdateData() { return CallUpdateData == null || CallUpdateData(); }

        public abstract void Data2Dlg(T_ULFC_CS UlfcD);
        public abstract bool Dlg2Data(ref T_ULFC_CS UlfcD);

        /// <summary>Samples f at Steps + 1 points of [0, 1].</summary>
        protected static void Sample(T_ULFC_CS d, Func<double, double> f)
        {
            d.aXValue.Clear();
            d.aYValue.Clear();
            for (int i = 0; i <= Steps; i++)
            {
                double x = (double)i / Steps;
                d.aXValue.Add(x);
                d.aYValue.Add(Math.Round(f(x), 6));
            }
        }
    }

    public class HalfSinePage : LemShapePage
    {
        readonly Label lbl = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
        public HalfSinePage() { Controls.Add(lbl); lbl.Text = "f(x) = sin(" + "\u03c0" + "x)"; }
        public override void Data2Dlg(T_ULFC_CS UlfcD) { }
        public override bool Dlg2Data(ref T_ULFC_CS UlfcD) { Sample(UlfcD, x => Math.Sin(Math.PI * x)); return true; }
    }

    public class ClippedSinePage : LemShapePage
    {
        readonly TextBox txtStart = new TextBox { TextAlign = HorizontalAlignment.Right }, txtEnd = new TextBox { TextAlign = HorizontalAlignment.Right };
        readonly Label lblStart = new Label(), lblEnd = new Label();

        public ClippedSinePage()
        {
            // The boxes end inside the 200-wide value panel the page fills.
            lblStart.SetBounds(8, 11, 100, 20); txtStart.SetBounds(112, 8, 80, 21);
            lblEnd.SetBounds(8, 38, 100, 20); txtEnd.SetBounds(112, 35, 80, 21);
            Controls.AddRange(new Control[] { lblStart, txtStart, lblEnd, txtEnd });
            lblStart.Text = TM._LS("IDS_LEM_START_VALUE");
            lblEnd.Text = TM._LS("IDS_LEM_END_VALUE");
            txtStart.Text = txtEnd.Text = "0";
            txtStart.Validated += (s, e) => UpdateData();
            txtEnd.Validated += (s, e) => UpdateData();
        }

        public override void Data2Dlg(T_ULFC_CS UlfcD)
        {
            int n = UlfcD.aYValue.Count;
            txtStart.Text = (n > 0 ? UlfcD.aYValue[0] : 0).ToString(CultureInfo.CurrentCulture);
            txtEnd.Text = (n > 0 ? UlfcD.aYValue[n - 1] : 0).ToString(CultureInfo.CurrentCulture);
        }

        /// <summary>The start and end values (0 to 1) as the function's first two values: the dialog draws the sine arc between them.</summary>
        public override bool Dlg2Data(ref T_ULFC_CS UlfcD)
        {
            double fs, fe;
            if (!double.TryParse(txtStart.Text, out fs) || !double.TryParse(txtEnd.Text, out fe) || fs < 0 || fs > 1 || fe < 0 || fe > 1)
            {
                MessageBox.Show(TM._LS("IDS_ERR_INVALID_VALUE"), DBAdapter.GetProductName());
                return false;
            }
            UlfcD.aXValue = new List<double> { 0, 1 };
            UlfcD.aYValue = new List<double> { fs, fe };
            return true;
        }
    }

    public class UserDefinedPage : LemShapePage
    {
        readonly MIDASGridPreComponent grid = new MIDASGridPreComponent { Dock = DockStyle.Fill };

        public UserDefinedPage()
        {
            Controls.Add(grid);
            grid.GridManager.INSRecord = r => UpdateData();
            grid.GridManager.MODRecord = (r, k) => UpdateData();
            grid.GridManager.RowDeleted = r => UpdateData();
        }

        public override void Data2Dlg(T_ULFC_CS UlfcD)
        {
            DataTable dt = new DataTable("ULFC");
            dt.Columns.Add("X", typeof(double));
            dt.Columns.Add("f(x)", typeof(double));
            for (int i = 0; i < UlfcD.aXValue.Count && i < UlfcD.aYValue.Count; i++) dt.Rows.Add(UlfcD.aXValue[i], UlfcD.aYValue[i]);
            grid.GridManager.SetDataTable(dt);
            grid.Refresh();
        }

        /// <summary>The points sorted by x; x must lie in [0, 1] and appear once.</summary>
        public override bool Dlg2Data(ref T_ULFC_CS UlfcD)
        {
            if (!grid.GridManager.SaveCurrentEditing()) return false;
            SortedDictionary<double, double> pts = new SortedDictionary<double, double>();
            foreach (DataRow r in grid.GridManager.GetDataTable().Rows)
            {
                if (r.RowState == DataRowState.Deleted || r[0] == DBNull.Value) continue;
                double x = (double)r[0];
                if (x < 0 || x > 1 || pts.ContainsKey(x))
                {
                    MessageBox.Show(TM._LS("IDS_ERR_INVALID_VALUE"), DBAdapter.GetProductName());
                    return false;
                }
                pts[x] = r[1] == DBNull.Value ? 0 : (double)r[1];
            }
            UlfcD.aXValue.Clear();
            UlfcD.aYValue.Clear();
            foreach (KeyValuePair<double, double> p in pts) { UlfcD.aXValue.Add(p.Key); UlfcD.aYValue.Add(p.Value); }
            return true;
        }
    }
}
