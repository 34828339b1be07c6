/*
 * Dialog that edits one seepage function record: a name, a description and two parallel lists,
 * aTime and aValue. On load the chart is configured first; then the lists are copied into a
 * two-column grid table and drawn as one line series. Each insert, delete or modify in the grid
 * comes back through a callback that writes straight into the lists and redraws the chart, with
 * grid row n mapping to list index n-1. Name and description are copied back only by OK or Apply,
 * and OK stays open while the name is empty.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using GTS2D_adp;
using MAF.UI.Forms.Chart;
using MAF.UI.Forms.Grid;
using Syncfusion.Windows.Forms.Chart;
using Syncfusion.Windows.Forms.Grid;

namespace CymeVio
{
    public partial class SeepageFunctionDetail : GTS2D_adp.SFormBase
    {
        #region Private Field
        private MAF.UI.Forms.Grid.GridPreManager _gridManager;
        private MAF.UI.Forms.Chart.ChartManager _chtManager;

        /// <summary>
        /// Starts as an empty record. Assign SefcD before the form loads, because Load reads it to
        /// fill the grid and the chart.
        /// </summary>
        private gdbAdapter.T_SEFC_CS _sefcD = new gdbAdapter.T_SEFC_CS();
        #endregion

        #region Public Property
        public gdbAdapter.T_SEFC_CS SefcD
        {
            get { return _sefcD; }
            set { _sefcD = value; }
        }
        public MAF.UI.Forms.Grid.GridPreManager GManager
        {
            get { return _gridManager; }
            set { _gridManager = value; }
        }
        #endregion
        /// <summary>
        /// InitializeComponent must run first so edgFuncGrid exists before its GridManager is
        /// taken. This first table is built from the default record and is rebuilt on Load.
        /// </summary>
        public SeepageFunctionDetail()
        {
            InitializeComponent();
            ApplyLanguage();
            
            GManager = this.edgFuncGrid.GridManager;
            InitializeTable();

            _chtManager = this.chtFunc.GetManager();
        }

        protected override void ApplyLanguage()
        {
            this.lblName.Text = TM._LS("IDS_NAME");
            this.btnOK.Text = TM._LS("IDS_OK");
            this.btnClose.Text = TM._LS("IDS_CLOSE");
            this.lblDescription.Text = TM._LS("IDS_DESCRIPTION");
            this.btnApply.Text = TM._LS("IDS_APPLY");

            this.Text = TM._LS("IDS_CMD_SEPGFUNCDETAIL"); //침투함수 추가/수정
        }

        /// <summary>
        /// Rebuilding the table reloads the rows from the current lists, so a record assigned after
        /// construction shows up.
        /// </summary>
        public override void Data2Dlg()
        {
            this.txtName.Text = SefcD.strName;
            this.txtDescription.Text = SefcD.strDesc;
            InitializeTable();
            ChartRedraw();
        }

        /// <summary>
        /// Runs once on Load, before Data2Dlg draws the first series, so the chart settings apply
        /// to it.
        /// </summary>
        public override void InitCtrls()
        {
            this._chtManager.SetChartTitleName("");
            _chtManager.EnableAutoPlotPoint(false);
            _chtManager.SetShowSymbol(false);
            _chtManager.SetEnableToolbar(false);
            _chtManager.ShowLegend(false);
            _chtManager.EnableTooltip(false);
            _chtManager.EnableContextMenu(false);
            _chtManager.EnableZoom(true);
            _chtManager.EnableEffectAutoHighlight(false);

            this.chtFunc.BackInterior = CommonParam.syncBrushChartBack;
            this.chtFunc.ChartArea.BackInterior = CommonParam.syncBrushChartBack;
            this.chtFunc.PrimaryXAxis.ForeColor = System.Drawing.Color.Black;
            this.chtFunc.PrimaryXAxis.LineType.ForeColor = System.Drawing.Color.Black;
            this.chtFunc.PrimaryYAxis.ForeColor = System.Drawing.Color.Black;
            this.chtFunc.PrimaryYAxis.LineType.ForeColor = System.Drawing.Color.Black;
        }
        
        #region DataManage
        /// <summary>
        /// Grid edits are already in the lists through the callbacks, so only the name and
        /// description are copied here. An empty name shows a message, returns false and leaves the
        /// record unchanged.
        /// </summary>
        private bool DoSeepageFunctionD()
        {
            if (this.txtName.Text == "")
            {
                MessageBox.Show(TM._LS("IDS_ERROR_NONAME"), DBAdapter.GetProductName());
                return false;
            }

            this.SefcD.strName = this.txtName.Text;
            this.SefcD.strDesc = this.txtDescription.Text;

            return true;
        }
        #endregion

        #region GridControl
        /// <summary>
        /// Columns 1 and 2 become right-aligned text boxes typed as double. The widths cover
        /// columns 0 and 1, and the height covers row 0.
        /// </summary>
        public void InitializeTable()
        {
            GManager.INSRecord = new MAF.UI.Forms.Grid.GridPreManager._DInsertRecord(OnInsertRecord);
            GManager.DELRecord = new MAF.UI.Forms.Grid.GridPreManager._DDeleteRecord(OnDeleteRecord);
            GManager.MODRecord = new MAF.UI.Forms.Grid.GridPreManager._DModifyRecord(OnModifyRecord);

            SetTableData();

            List<GridRangeStyle> gridRangeStyleList = new List<GridRangeStyle>();
            GridRangeStyle gridRangeStyle;
            GridStyleHelper.MakeTextBoxCellType_Right(out gridRangeStyle, GridRangeInfo.Cols(1, 1), typeof(Double));
            gridRangeStyleList.Add(gridRangeStyle);
            GridStyleHelper.MakeTextBoxCellType_Right(out gridRangeStyle, GridRangeInfo.Cols(2, 2), typeof(Double));
            gridRangeStyleList.Add(gridRangeStyle);

            GManager.SetGridRangeStyles(gridRangeStyleList);

            List<GridColWidth> gridColWidthList = new List<GridColWidth>();
            gridColWidthList.Add(new GridColWidth(0, 400));
            gridColWidthList.Add(new GridColWidth(1, 400));
            GManager.SetColWidthInfo(gridColWidthList);

            List<GridRowHeight> gridRowHeightList = new List<GridRowHeight>();
            gridRowHeightList.Add(new GridRowHeight(0, 50));
            GManager.SetRowHeightInfo(gridRowHeightList);
        }

        /// <summary>
        /// Column names are the localized captions, and the callbacks look cells up by those same
        /// keys. aValue must hold at least as many entries as aTime, since both are indexed by the
        /// aTime count.
        /// </summary>
        public void SetTableData()
        {
            DataTable dt = new DataTable("Function");
            DataColumn col = dt.Columns.Add(TM._LS("IDS_TIME"));
            col.DataType = typeof(double);
            col = dt.Columns.Add(TM._LS("IDS_VALUE"));
            col.DataType = typeof(double);

            for (int i = 0; i < SefcD.aTime.Count; i++)
            {
                dt.Rows.Add(dt.NewRow());
                dt.Rows[i][0] = SefcD.aTime[i];
                dt.Rows[i][1] = SefcD.aValue[i];
            }

            GManager.SetDataTable(dt);
        }

        /// <summary>
        /// The new pair is always appended to the end of the lists, whatever rowIndex is. An empty
        /// cell shows a message and returns false with the lists unchanged. The double casts rely
        /// on the column types set in SetTableData.
        /// </summary>
        private bool OnInsertRecord(int rowIndex)
        {
            object time = GManager.GetDataValue(rowIndex, TM._LS("IDS_TIME"));
            if (time == (System.DBNull.Value))
            {
                EmptyDataErrorMessage(TM._LS("IDS_TIME"));
                return false;
            }
            double _time = (double)time;

            object value = GManager.GetDataValue(rowIndex, TM._LS("IDS_VALUE"));
            if (value == (System.DBNull.Value))
            {
                EmptyDataErrorMessage(TM._LS("IDS_VALUE"));
                return false;
            }
            double _value = (double)value;

            SefcD.aTime.Add(_time);
            SefcD.aValue.Add(_value);

            ChartRedraw();

            return true;
        }

        /// <summary>
        /// Grid row i maps to list index i-1. For example, top=2 and bottom=3 with three entries
        /// removes list indices 2 and 1.
        /// </summary>
        private bool OnDeleteRecord(int top, int bottom)
        {
            List<int> rows = new List<int>();

            for (int i = top; i < bottom + 1; i++)
            {
                // A row that is not in the time and value lists refuses the whole delete at once,
                // without touching the lists and without redrawing. Rows checked before it are left
                // as they are.
                if (i - 1 >= SefcD.aTime.Count)
                {
                    return false;
                }
                rows.Add(i);
            }

            // rowIndex 정렬 후, 큰 인덱스부터 지움
            rows.Sort();
            // Removing the highest index first keeps the lower indices valid. For rows 2 and 3,
            // RemoveAt(2) runs before RemoveAt(1); in ascending order, index 2 would already point
            // at what had been the fourth entry.
            for (int i = rows.Count - 1; i > -1; i--)
            {
                SefcD.aTime.RemoveAt(rows[i]-1);
                SefcD.aValue.RemoveAt(rows[i]-1);
            }

            ChartRedraw();

            return true;
        }

        /// <summary>
        /// A row past the end of the lists returns false without reading the cells. Otherwise both
        /// cells must be non-empty, and they overwrite index rowIndex-1 in both lists.
        /// </summary>
        private bool OnModifyRecord(int rowIndex, object DBKeyPrevious)
        {
            if (rowIndex - 1 >= SefcD.aTime.Count)
            {
                return false;
            }

            object time = GManager.GetDataValue(rowIndex, TM._LS("IDS_TIME"));
            if (time == (System.DBNull.Value))
            {
                EmptyDataErrorMessage(TM._LS("IDS_TIME"));
                return false;
            }
            double _time = (double)time;

            object value = GManager.GetDataValue(rowIndex, TM._LS("IDS_VALUE"));
            if (value == (System.DBNull.Value))
            {
                EmptyDataErrorMessage(TM._LS("IDS_VALUE"));
                return false;
            }
            double _value = (double)value;

            SefcD.aTime[rowIndex - 1] = _time;
            SefcD.aValue[rowIndex - 1] = _value;

            ChartRedraw();

            return true;
        }

        #endregion

        #region ErrorMessage
        private void EmptyDataErrorMessage(string dataName)
        {
            MessageBox.Show(string.Format(TM._LS("IDS_ERROR_EMPTY_"), dataName), DBAdapter.GetProductName());
        }
        #endregion

        #region Chart
        /// <summary>
        /// The single line series is rebuilt from the lists each time, with points added in list
        /// order rather than sorted by time. If SetSeriesData reports failure, the axis range is
        /// left as it was.
        /// </summary>
        private void ChartRedraw()
        {
            List<ChartSeries> sList = new List<ChartSeries>();

            sList.Clear();

            ChartSeries s0 = new ChartSeries();
            s0.Type = ChartSeriesType.Line;
            s0.Style.Border.Width = 2;
            s0.Style.Interior = CommonParam.syncBrushChartLine;

            for (int i = 0; i < SefcD.aTime.Count; i++)
            {
                s0.Points.Add(SefcD.aTime[i], SefcD.aValue[i]);
            }

            sList.Add(s0);

            _chtManager.SetChartAxisTitleName(TM._LS("IDS_TIME"), TM._LS("IDS_VALUE"));
            if (_chtManager.SetSeriesData(sList) == false) return;
            _chtManager.SetChartAxisRange(sList);
        }
        #endregion

        #region Ctrl
        /// <summary>
        /// InitCtrls runs before Data2Dlg so the chart settings are in place when the first series
        /// is drawn.
        /// </summary>
        private void SeepageFunctionD_Load(object sender, EventArgs e)
        {
            InitCtrls();
            Data2Dlg();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (DoSeepageFunctionD())
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Copies the name and description without closing. An empty name gives the same message as
        /// OK.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            DoSeepageFunctionD();
        }

        /// <summary>
        /// Help is passed to the main form only when the document is connected and a main form
        /// exists; otherwise the request does nothing.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter aDB = DBAdapter.GetDocPoint();

            if (aDB.isConnectDB())
            {
                GTS2D_adp.FormMainBase fMain = aDB.CtrlManager.FormMain;

                if (fMain != null)
                {
                    fMain.ExecuteOnlineHelp(sender, hlpevent);
                }
            }
        }
        #endregion
    }
}
