/*
 * Keeps a list of X/Y points in _aData, shows it in an editable two-column grid and plots it as a
 * line chart when the user clicks Redraw. The grid reports edits through the insert, delete and
 * modify callbacks set in InitializeTable. Each callback validates the edited row, updates _aData,
 * and returns false to reject the edit. The chart is rebuilt from _aData only on Redraw, so grid
 * edits do not appear until then. OK and Cancel close the form with the matching DialogResult.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using MAF.UI.Forms.Grid;
using MAF.UI.Forms.Chart;
using GTS2D_adp;

namespace CymeVio
{
    public partial class UserFunction : SFormBase
    {
        private GridPreManager _gridManager;
        /// <summary>
        /// The point list that the grid rows mirror. Only the three edit callbacks change it.
        /// </summary>
        private List<FuncData> _aData = new List<FuncData>();
        private ChartManager _chtManager;
        public GridPreManager GManager
        {
            get { return _gridManager; }
            set { _gridManager = value; }
        }

        public UserFunction()
        {
            InitializeComponent();
            ApplyLanguage();

            // GManager has to be set before InitializeTable, which sets the callbacks and the
            // table through it.
            GManager = edgUserGrid.GridManager;
            InitializeTable();

            // This chart manager is the one that the Load handler and Redraw configure and fill.
            _chtManager = mdsChart.GetManager();

            mdsChart.BackInterior = CommonParam.syncBrushChartBack;
            mdsChart.ChartArea.BackInterior = CommonParam.syncBrushChartBack;

            mdsChart.PrimaryXAxis.ForeColor = System.Drawing.Color.Black;
            mdsChart.PrimaryXAxis.LineType.ForeColor = System.Drawing.Color.Black;
            mdsChart.PrimaryYAxis.ForeColor = System.Drawing.Color.Black;
            mdsChart.PrimaryYAxis.LineType.ForeColor = System.Drawing.Color.Black;

        }

        protected override void ApplyLanguage()
        {
            grpFunc.Text = TM._LS("IDS_FUNCTION");
            btnRedraw.Text = TM._LS("IDS_DRAW");
            
            // show common UI
            btnOK.Text = TM._LS("IDS_OK");
            btnClose.Text = TM._LS("IDS_CANCEL");

            this.Text = TM._LS("IDS_CMD_USERFUNC");
        }

        public void InitializeTable()
        {
            GManager.INSRecord = OnInsertRecord;
            GManager.DELRecord = OnDeleteRecord;
            GManager.MODRecord = OnModifyRecord;

            // _aData is still empty at this point in the constructor, so the grid starts with no
            // data rows.
            SetTableData();

            List<Syncfusion.Windows.Forms.Grid.GridRangeStyle> range = new List<Syncfusion.Windows.Forms.Grid.GridRangeStyle>();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle st1;
            // Columns 1 and 2 hold X and Y and are set up as right-aligned text boxes typed as
            // double.
            GridStyleHelper.MakeTextBoxCellType_Right(out st1,
                Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols(1, 1), typeof(double));
            range.Add(st1);
            Syncfusion.Windows.Forms.Grid.GridRangeStyle st2;
            GridStyleHelper.MakeTextBoxCellType_Right(out st2,
                Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols(2, 2), typeof(double));
            range.Add(st2);

            GManager.SetGridRangeStyles(range);

            List<Syncfusion.Windows.Forms.Grid.GridColWidth> width = new List<Syncfusion.Windows.Forms.Grid.GridColWidth>();
            width.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 400));
            width.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 400));
            GManager.SetColWidthInfo(width);

            List<Syncfusion.Windows.Forms.Grid.GridRowHeight> height = new List<Syncfusion.Windows.Forms.Grid.GridRowHeight>();
            height.Add(new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 50));
            GManager.SetRowHeightInfo(height);

        }
        public void SetTableData()
        {
            DataTable dataTable = new DataTable("Function");
            DataColumn dc = dataTable.Columns.Add("X");
            dc.DataType = typeof(Double);
            dc = dataTable.Columns.Add("Y");
            dc.DataType = typeof(Double);
            
            // Row i mirrors _aData[i]; the edit callbacks take grid row i + 1 (row 0 is the
            // header) for list index i.
            for (int i = 0; i < _aData.Count; ++i)
            {
                // The table starts empty, so the row just added sits at index i and can be filled
                // by position.
                dataTable.Rows.Add(dataTable.NewRow());
                dataTable.Rows[i]["X"] = _aData[i]._x;
                dataTable.Rows[i]["Y"] = _aData[i]._y;
            }

            GManager.SetDataTable(dataTable);
        }
        /// <summary>
        /// Reads X and then Y from the given grid row. An empty cell shows a message and rejects
        /// the insert. Text that does not parse rejects it without a message. On success the point
        /// goes at the end of _aData, and rowIndex is used only to read the cells.
        /// </summary>
        private bool OnInsertRecord(int rowIndex)
        {
            FuncData st = new FuncData();

            object v = GManager.GetDataValue(rowIndex, "X");
            if (DBNull.Value.Equals(v))
            {
                this.EmptyDataErrorMessage("X");
                return false;
            }
            // Double.TryParse uses the current culture. For example, "1,5" parses differently
            // under a culture that uses a comma as the decimal separator.
            if (!Double.TryParse(v.ToString(), out st._x))
                return false;

            v = GManager.GetDataValue(rowIndex, "Y");
            if (DBNull.Value.Equals(v))
            {
                this.EmptyDataErrorMessage("Y");
                return false;
            }
            if (!Double.TryParse(v.ToString(), out st._y))
                return false;

            _aData.Add(st);
            return true;
        }
        private bool OnDeleteRecord(int top, int bottom)
        {
            List<int> aIndex = new List<int>();
            // The range is inclusive. If any row in it is not yet in _aData, the method refuses the
            // delete before removing anything.
            for (int i = top; i < bottom + 1; ++i)
            {
                // With three points, grid rows 1 to 3 are valid. Row 4 gives 4 - 1 = 3, which is
                // not below the count of 3, so the method returns false.
                if (i - 1 >= _aData.Count) return false;
                aIndex.Add(i);
            }
            // Removes from the highest index down so earlier removals don't shift later ones;
            // deleting rows 2..4 removes entries 3, then 2, then 1.
            for (int i = aIndex.Count - 1; i > -1; --i)
            {
                _aData.RemoveAt(aIndex[i] - 1);
            }
            return true;
        }
        /// <summary>
        /// Checks X and Y the same way the insert callback does. It replaces an existing point in
        /// place instead of appending one.
        /// </summary>
        private bool OnModifyRecord(int rowIndex, object DBKeyPrevious)
        {
            FuncData st = new FuncData();

            // The row must already be in _aData; the entry replaced is chosen by
            // rowIndex.
            if (rowIndex < 1 || rowIndex > _aData.Count)
                return false;

            object v = GManager.GetDataValue(rowIndex, "X");
            if (DBNull.Value.Equals(v))
            {
                this.EmptyDataErrorMessage("X");
                return false;
            }
            if (!Double.TryParse(v.ToString(), out st._x))
                return false;

            v = GManager.GetDataValue(rowIndex, "Y");
            if (DBNull.Value.Equals(v))
            {
                this.EmptyDataErrorMessage("Y");
                return false;
            }
            if (!Double.TryParse(v.ToString(), out st._y))
                return false;

            // Grid row 1 replaces _aData[0]. The bounds check above keeps this index inside the
            // list.
            _aData[rowIndex - 1] = st;
            return true;
        }
        private void EmptyDataErrorMessage(string dataName)
        {
            // Fills the localized empty-value template with the column name and uses the product
            // name as the caption.
            MessageBox.Show(string.Format(TM._LS("IDS_ERROR_EMPTY_"), dataName), DBAdapter.GetProductName());
        }
        private void UserFunction_Load(object sender, EventArgs e)
        {
            // Sets the chart up for a plain line: no title, symbols, toolbar, legend, tooltip or
            // context menu, with zoom left on.
            _chtManager.SetChartTitleName("");
            _chtManager.EnableAutoPlotPoint(false);
            _chtManager.SetShowSymbol(false);
            _chtManager.SetEnableToolbar(false);
            _chtManager.ShowLegend(false);        
            _chtManager.EnableTooltip(false);
            _chtManager.EnableContextMenu(false);
            _chtManager.EnableZoom(true);
            _chtManager.EnableEffectAutoHighlight(false);
        }

        private void btnRedraw_Click(object sender, EventArgs e)
        {
            // A new list and a new series are built on every click, so points from the previous
            // draw do not pile up.
            List<Syncfusion.Windows.Forms.Chart.ChartSeries> aSeries = new List<Syncfusion.Windows.Forms.Chart.ChartSeries>();
            
            aSeries.Clear();
            Syncfusion.Windows.Forms.Chart.ChartSeries series = new Syncfusion.Windows.Forms.Chart.ChartSeries();
            series.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
            series.Style.Border.Width = 2;                                    // line width
            series.Style.Interior = CommonParam.syncBrushChartLine;

            for (int i = 0; i < _aData.Count; ++i)
            {
                // Points are added in _aData order. An empty list gives a series with no points.
                series.Points.Add(_aData[i]._x, _aData[i]._y);
            }
            aSeries.Add(series);

            _chtManager.SetChartAxisTitleName("X", "Y");
            // If the series is rejected, the axis titles have already been set but the axis range
            // is not updated.
            if (_chtManager.SetSeriesData(aSeries) == false)
                return;
            _chtManager.SetChartAxisRange(aSeries);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // DialogResult is set before Close so that a caller using ShowDialog sees OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }

}
