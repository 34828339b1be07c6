/*
 * Manages the project's seepage functions, each a named list of time and value pairs, in one
 * dialog. Selecting a name in the list loads its record from the database adapter into a
 * two-column grid, and the line chart is then redrawn from the grid rows. Grid inserts, edits,
 * deletes and pastes also redraw the chart, through delegates wired in InitializeTable. Add,
 * Modify and Delete copy the grid into FuntD via Dlg2Data and send it to the adapter. The list
 * itself changes only when notifyUpdate receives the after-buffer hint and replays the buffered
 * commands.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Chart;
using Excel = Microsoft.Office.Interop.Excel;

using gdbAdapter;
using GTS2D_adp;
using MAF.UI.Forms.Grid;
using MAF.UI.Forms.Chart;

namespace CymeVio
{
    /// <summary>
    /// Registered with NotifyCtrl for as long as its window handle exists, so it gets database
    /// update calls through DBUpdateConnector.
    /// </summary>
    public class SeepageFunction : SFormBase, DBUpdateConnector
    {
        #region Member variables
        private IContainer components;
        private Label lblName;
        private TextBox txtName;
        private BCGSoft.Controls.Shared.PanelEx panelEx1;
        private BCGSoft.Controls.Shared.PanelEx panelEx2;
        private ListView lstFunction;
        private ColumnHeader columnHeader;
        /// <summary>
        /// Key of the function shown in the dialog; zero means none. A caller can set it through
        /// CurKey before the form loads, and that function is then preselected.
        /// </summary>
        private uint _curKey = 0;
        /// <summary>
        /// Buffer that Dlg2Data refills from the name box and grid; the add and modify methods pass
        /// this same object to the adapter.
        /// </summary>
        private T_SEFC_CS _funtD = new T_SEFC_CS();

        private MAF.UI.Forms.Grid.MIDASGridPreComponent edgFuncGrid;
        private MAF.UI.Forms.Chart.MIDASChartComponent chtFunc;
        private Button btnModify;
        private Button btnClose;
        private Button btnAdd;
        private Button btnDelete;
        /// <summary>
        /// Backing store for GManager, taken from edgFuncGrid in the constructor; InitGrid and
        /// DeleteItem reach the data table through it directly.
        /// </summary>
        private MAF.UI.Forms.Grid.GridPreManager _gridManager;
        private ChartManager _chtManager;

        private string[] orgGridTitle = new string[] { TM._LS("IDS_TIME"), TM._LS("IDS_VALUE") };
        /// <summary>
        /// Time title with the current time unit on a second line, computed once per instance; it
        /// is both the DataTable column name and the key GetDataValue looks up, so grid reads and
        /// chart reads depend on it matching exactly.
        /// </summary>
        private string sbXColumnTitle = string.Format(TM._LS("IDS_TIME") + "\n({0})",
                              cAdapter.GetUnitSystem(D_UNITSYS._TIME));
        /// <summary>
        /// Value column name and lookup key, used the same way as sbXColumnTitle.
        /// </summary>
        private string sbValueTitle = TM._LS("IDS_VALUE");

        /// <summary>
        /// Axis range objects reused on every redraw; ChartRedraw overwrites Min, Max and Interval
        /// before passing them to the chart manager.
        /// </summary>
        private MinMaxInfo _chtMinMaxInfoX = new MinMaxInfo(0.0, 0.0, 0.0);
        private MinMaxInfo _chtMinMaxInfoY = new MinMaxInfo(0.0, 0.0, 0.0);
        /// <summary>
        /// Series list handed to SetSeriesData; ChartRedraw clears it first, so it holds only the
        /// newest series.
        /// </summary>
        private List<ChartSeries> _series = new List<ChartSeries>();
        #endregion

        #region Constructors
        /// <summary>
        /// Order matters: GManager must come from the grid before InitializeTable wires the
        /// delegates and binds the table; InitCtrls, which needs _chtManager, runs later from the
        /// Load handler.
        /// </summary>
        public SeepageFunction()
        {
            InitializeComponent();
            ApplyLanguage();
            GManager = edgFuncGrid.GridManager;
            InitializeTable();
            _chtManager = chtFunc.GetManager();
        }

        ~SeepageFunction()
        {
        }
        #endregion

        #region Methods
        /// <summary>
        /// Replaces the designer-set captions of the label, list column, buttons and window with
        /// localized strings.
        /// </summary>
        protected override void ApplyLanguage()
        {
            lblName.Text = TM._LS("IDS_NAME");
            columnHeader.Text = TM._LS("IDS_NAME");
            btnModify.Text = TM._LS("IDS_MODIFY");
            btnClose.Text = TM._LS("IDS_CLOSE");
            btnAdd.Text = TM._LS("IDS_ADD");
            btnDelete.Text = TM._LS("IDS_DEL");
            Text = TM._LS("IDS_CMD_SEPGFUNC");
        }

        /// <summary>
        /// Sets up a bare chart with no title, symbols, toolbar, legend, tooltip or context menu,
        /// with zoom on, the shared axis font, black axis lines and the shared background brush.
        /// </summary>
        public override void InitCtrls()
        {
            _chtManager.SetChartTitleName("");
            _chtManager.EnableAutoPlotPoint(false);
            _chtManager.SetShowSymbol(false);
            _chtManager.SetEnableToolbar(false);
            _chtManager.ShowLegend(false);
            _chtManager.EnableTooltip(false);
            _chtManager.EnableContextMenu(false);
            _chtManager.EnableZoom(true);
            _chtManager.EnableEffectAutoHighlight(false);
            ChartAxis axis = _chtManager.GetPrimaryXAxis();
            axis.Font = CommonParam.chartFont;
            axis = _chtManager.GetPrimaryYAxis();
            axis.Font = CommonParam.chartFont;

            chtFunc.BackInterior = CommonParam.syncBrushChartBack;
            chtFunc.ChartArea.BackInterior = CommonParam.syncBrushChartBack;
            chtFunc.PrimaryXAxis.ForeColor =  Color.Black;
            chtFunc.PrimaryXAxis.LineType.ForeColor = Color.Black;
            chtFunc.PrimaryYAxis.ForeColor = Color.Black;
            chtFunc.PrimaryYAxis.LineType.ForeColor = Color.Black;
        }

        /// <summary>
        /// Copies the name box and every grid row into FuntD. It returns false on an empty name, on
        /// a pending cell edit that fails to commit, or on a row whose time or value is null or not
        /// a number; FuntD may then hold only the rows read so far. The name is stored as both name
        /// and description.
        /// </summary>
        public override bool Dlg2Data()
        {
            if (txtName.Text == "")
            {
                MessageBox.Show(TM._LS("IDS_ERROR_NONAME"),
                                DBAdapter.GetProductName());
                return false;
            }

            if( GManager.IsEditing() && !GManager.SaveCurrentEditing())
                return false;

            // Cleared first so that pairs from an earlier call don't pile up in the time and value
            // lists.
            FuntD.Initialize();

            object obj;
            double repValue = 0.0;

            // Index 0 is never read; the rows from 1 up to the row count hold the data, as
            // ChartRedraw also assumes.
            for (int ii = 1; ii < GManager.GetRowCount(); ii++)
            {
                // x
                obj = GManager.GetDataValue(ii, sbXColumnTitle);
                if (DBNull.Value.Equals(obj)) return false;

                // The cell is parsed from its string form, so a Double cell goes to text and back.
                if (!Double.TryParse(obj.ToString(), out repValue)) return false;

                FuntD.aTime.Add(repValue);

                // y
                obj = GManager.GetDataValue(ii, sbValueTitle);
                if (DBNull.Value.Equals(obj)) return false;

                if (!Double.TryParse(obj.ToString(), out repValue)) return false;

                FuntD.aValue.Add(repValue);
            }

            FuntD.strName = txtName.Text;
            FuntD.strDesc = txtName.Text;

            return true;
        }

        /// <summary>
        /// Hooks the grid's validation, insert, modify, delete and paste callbacks to this form and
        /// binds the empty table. Both data columns become right-aligned Double text boxes, widths
        /// are fixed at 30, 72 and 72, and the header row is 50 pixels high to fit the two-line
        /// time title.
        /// </summary>
        private void InitializeTable()
        {
            GManager.ValidateError = new GridPreManager._DValidateError(OnValidateError);
            GManager.INSRecord = new GridPreManager._DInsertRecord(OnInsertRecord);
            GManager.MODRecord = new GridPreManager._DModifyRecord(OnModifyRecord);
            GManager.RowDeleted = new GridPreManager._DRowDeleted(OnRowDeleted);
            GManager.PasteClipboard = new GridPreManager._DPasteClipboard(OnPasteClipboard);

            SetTableData();

            GManager.AllowDragSelectedCols(false);
            GManager.ResizeColsBehavior(GridResizeCellsBehavior.None);

            List<GridRangeStyle> styleList = new List<GridRangeStyle>();
            GridRangeStyle rStyle;
            GridStyleHelper.MakeTextBoxCellType_Right(out rStyle, GridRangeInfo.Cols(1, 2),
                typeof(Double));
            styleList.Add(rStyle);
            GManager.SetGridRangeStyles(styleList);

            List<GridColWidth> widthInfo = new List<GridColWidth>();
            widthInfo.Add(new GridColWidth(0, 30));
            widthInfo.Add(new GridColWidth(1, 72));
            widthInfo.Add(new GridColWidth(2, 72));

            GManager.SetColWidthInfo(widthInfo);

            List<GridRowHeight> heightInfo = new List<GridRowHeight>();
            heightInfo.Add(new GridRowHeight(0, 50));
            GManager.SetRowHeightInfo(heightInfo);

            GManager.SetPreOrderList(1, 0);

            GManager.InitializeHeaderDataForSort();
            GManager.SortAfterCellValueChanged(true);
        }

        /// <summary>
        /// Fills the list with the name of every stored function, in the order the adapter returns
        /// the keys, reusing one record object that is reset for each key. Items are later matched
        /// back to records only by this name text, through GetSefcKey and a search of the list.
        /// </summary>
        private void InitList()
        {
            DBAdapter dba = DBAdapter.GetDocPoint();
            dba.isConnectDB();

            uint[] key = null;
            dba.bndrAdapter.GetSefcKeyList(out key);
            T_SEFC_CS data = new T_SEFC_CS();
            ListViewItem item = new ListViewItem();
            foreach (uint iRow in key)
            {
                data.Initialize();
                dba.bndrAdapter.GetSefc(iRow, data);

                item = new ListViewItem();
                item.Text = data.strName;
                lstFunction.Items.Add(item);
            }
        }

        public uint CurKey { get { return _curKey; } set { _curKey = value; } }
        public T_SEFC_CS FuntD { get { return _funtD; } set { _funtD = value; } }
        public MAF.UI.Forms.Grid.GridPreManager GManager { get { return _gridManager; }
                                                        set { _gridManager = value; } }

        /// <summary>
        /// Replaces the table rows with the function's pairs, pairing aTime[i] with aValue[i], so
        /// both lists must be the same length. Row adds are batched between BeginUpdate and
        /// EndUpdate, and the current cell then moves to the first data cell (1, 1).
        /// </summary>
        private void InitGrid(T_SEFC_CS functionData)
        {
            DataTable dt = _gridManager.GetDataTable();

            GManager.BeginUpdate();
            
            dt.Clear();

            for (int ii = 0; ii < functionData.aTime.Count; ii++)
            {
                DataRow dr = dt.NewRow();

                dr[0] = functionData.aTime[ii];
                dr[1] = functionData.aValue[ii];

                dt.Rows.Add(dr);
            }

            GManager.EndUpdate();
            GManager.Refresh();
            GManager.CurrentCellMoveTo(1, 1);
        }

        /// <summary>
        /// Builds the two Double columns. Time is non-null and unique, so the DataTable refuses a
        /// second row whose time is 2.0 when one already has it. Value is non-null but may repeat,
        /// and new rows default both cells to 0.0.
        /// </summary>
        private void SetTableData()
        {
            DataTable dt = new DataTable("Function");

            DataColumn dc = dt.Columns.Add(sbXColumnTitle);
            dc.DataType = Type.GetType("System.Double");
            dc.DefaultValue = 0.0;
            dc.AllowDBNull = false;
            dc.Unique = true;

            dc = dt.Columns.Add(sbValueTitle);
            dc.DataType = Type.GetType("System.Double");
            dc.DefaultValue = 0.0;
            dc.AllowDBNull = false;

            GManager.SetDataTable(dt);
        }

        private void EmptyDataErrorMessage(string dataName)
        {
            MessageBox.Show(string.Format(TM._LS("IDS_ERROR_EMPTY_"), dataName),
                            DBAdapter.GetProductName());
        }

        /// <summary>
        /// Rebuilds the single line series from the grid rows and sets the axis ranges. It returns
        /// false when there is no data row or the chart manager rejects the series. Each cell is
        /// cast straight to double, relying on the table's Double columns.
        /// </summary>
        private bool ChartRedraw()
        {
            // 2 줄이 기본이므로
            if (GManager.GetRowCount() < 2) return false;

            ChartSeries series = new ChartSeries();
            series.Type = ChartSeriesType.Line;
            series.Style.Border.Width = 2;
            series.Style.Interior = CommonParam.syncBrushChartLine;

            _series.Clear();

            double repValueX = 0.0;
            double repValueY = 0.0;

            // Starting at the opposite extremes lets the first point set both the minimum and the
            // maximum.
            double maxX = double.MinValue;
            double minX = double.MaxValue;
            double maxY = double.MinValue;
            double minY = double.MaxValue;

            for (int ii = 1; ii < GManager.GetRowCount(); ii++)
            {
                repValueX = (double)GManager.GetDataValue(ii, sbXColumnTitle);
                repValueY = (double)GManager.GetDataValue(ii, sbValueTitle);

                maxX = Math.Max(maxX, repValueX);
                minX = Math.Min(minX, repValueX);
                maxY = Math.Max(maxY, repValueY);
                minY = Math.Min(minY, repValueY);

                series.Points.Add(repValueX, repValueY);
            }
            _series.Add(series);

            _chtManager.ChartSeriesClear();

            _chtManager.SetChartAxisTitleName(sbXColumnTitle, sbValueTitle);

            if (!_chtManager.SetSeriesData(_series)) return false;

            _chtMinMaxInfoX.Min = minX;
            // Each maximum is raised by a tenth of its size: times 0 to 10 and values -5 to 20 give
            // an X range of 0 to 11 and a Y range of -5 to 22.
            _chtMinMaxInfoX.Max = maxX + Math.Abs(maxX) / 10;
            _chtMinMaxInfoY.Min = minY;
            _chtMinMaxInfoY.Max = maxY + Math.Abs(maxY) / 10;

            // The tick interval is a tenth of the largest of |max|, |min| and the span: for X 0 to
            // 10 that is 10 / 10 = 1; for Y -5 to 20 it is max(20, 5, 25) / 10 = 2.5.
            double maxOrg = Math.Max(Math.Abs(maxX), Math.Abs(minX));
            maxOrg = Math.Max(maxOrg, (maxX - minX));
            _chtMinMaxInfoX.Interval = maxOrg / 10;

            maxOrg = Math.Max(Math.Abs(maxY), Math.Abs(minY));
            maxOrg = Math.Max(maxOrg, (maxY - minY));
            _chtMinMaxInfoY.Interval = maxOrg / 10;

            _chtManager.SetChartAxisMinMaxInfo(_chtMinMaxInfoX, _chtMinMaxInfoY);

            return true;
        }

        /// <summary>
        /// Sends the dialog contents as a new record. The list isn't touched here; InsertItem adds
        /// the entry when the notification replays SEFC_ADD.
        /// </summary>
        private bool AddSeepageFunction()
        {
            if (!Dlg2Data()) return false;

            DBAdapter dba = DBAdapter.GetDocPoint();
            dba.isConnectDB();

            return dba.bndrAdapter.AddSefc(FuntD);
        }

        /// <summary>
        /// Overwrites the first selected function, found by its list text, with the dialog
        /// contents; the list text is renamed later by ModifyItem.
        /// </summary>
        private bool ModifySeepageFunction()
        {
            if (lstFunction.SelectedItems.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_ITEM"), DBAdapter.GetProductName());
                return false;
            }

            if (!Dlg2Data()) return false;

            DBAdapter dba = DBAdapter.GetDocPoint();
            if (!dba.isConnectDB()) return false;

            ListViewItem item = lstFunction.SelectedItems[0];
            uint key = dba.bndrAdapter.GetSefcKey(item.Text);

            return dba.bndrAdapter.ModifySefc(key, FuntD);
        }

        /// <summary>
        /// Deletes every selected function in one adapter call; any name the adapter maps to key 0
        /// is left out of the request.
        /// </summary>
        private bool DeleteSeepageFunction()
        {
            if (lstFunction.SelectedItems.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_ITEM"), DBAdapter.GetProductName());
                return false;
            }

            DBAdapter dba = DBAdapter.GetDocPoint();
            dba.isConnectDB();

            List<uint> keyList = new List<uint>();
            uint key;
            foreach (ListViewItem item in lstFunction.SelectedItems)
            {
                key = dba.bndrAdapter.GetSefcKey(item.Text);
                if (key > 0) keyList.Add(key);
            }

            return dba.bndrAdapter.DelSefc(keyList.ToArray());
        }
        #endregion

        #region Connector members
        /// <summary>
        /// Acts only on the after-buffer hint; the other hints and the remaining arguments are
        /// ignored.
        /// </summary>
        public void notifyUpdate(int lHint, int nDBID, int nCMD,
                                               bool bDirectDrawLabel)
        {
            if (lHint != D_UPDATE._BUFFER_AFTER) return;

            UpdateBuffer();
        }

        /// <summary>
        /// Replays each buffered command in order. SEFC_ADD uses the buffered key, while delete and
        /// modify act on the list's current selection, not on the key.
        /// </summary>
        private void UpdateBuffer()
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (docPoint == null) return;

            if (docPoint.NCurrentBufferSize < 1) return;

            uint key = 0;
            for (int ii = 0; ii < docPoint.NCurrentBufferSize; ii++)
            {
                int nCmd = docPoint.UpdateCommand[ii];
                key = (uint)docPoint.UpdateKey[ii];

                if (nCmd == D_CMD.SEFC_ADD)
                    InsertItem(key);
                else if (nCmd == D_CMD.SEFC_DEL)
                    DeleteItem();
                else if (nCmd == D_CMD.SEFC_MFS)
                    ModifyItem();
            }
        }

        /// <summary>
        /// Reads the new record by key, appends its name and moves the selection to it.
        /// bFunctionChanging is set just before the select, so the selection handler skips one
        /// reload and the grid and name box keep what the user entered.
        /// </summary>
        private void InsertItem(uint key)
        {
            DBAdapter dba = DBAdapter.GetDocPoint();
            if (!dba.isConnectDB()) return;

            T_SEFC_CS data = new T_SEFC_CS();
            if (!dba.bndrAdapter.GetSefc(key, data)) return;

            ListViewItem item = new ListViewItem();
            item.Text = data.strName;
            lstFunction.Items.Add(item);

            foreach (ListViewItem aItem in lstFunction.Items)
            {
                aItem.Selected = false;
            }

            int lastIndex = lstFunction.Items.Count - 1;
            bFunctionChanging = true;
            lstFunction.Items[lastIndex].Selected = true;
            lstFunction.EnsureVisible(lastIndex);
        }

        /// <summary>
        /// Removes the first selected item. Once no selected item remains, it selects the first
        /// remaining one, which reloads its data through the selection handler; with no items left,
        /// the grid table is emptied.
        /// </summary>
        private void DeleteItem()
        {
            lstFunction.Items.Remove(lstFunction.SelectedItems[0]);
            if (lstFunction.SelectedItems.Count > 0)
                return;
            if (lstFunction.Items.Count > 0)
            {
                lstFunction.Items[0].Selected = true;
                lstFunction.EnsureVisible(0);
            }
            else
            {
                DataTable dt = _gridManager.GetDataTable();
                dt.Clear();
            }
        }

        /// <summary>
        /// Renames the first selected item to the name box text, which Dlg2Data has just stored,
        /// and keeps it selected.
        /// </summary>
        private void ModifyItem()
        {
            ListViewItem item = lstFunction.SelectedItems[0];

            item.Text = txtName.Text;
            item.Selected = true;
        }

        /// <summary>
        /// One-shot flag: InsertItem sets it, and the next selection-change event clears it and
        /// does nothing else.
        /// </summary>
        private bool bFunctionChanging = false;
        #endregion

        #region Event Hanlders

        /// <summary>
        /// Connecting here and disconnecting in OnHandleDestroyed ties update notifications to the
        /// window's lifetime.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            NotifyCtrl.connect(this);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            NotifyCtrl.disconnect(this);
        }

        /// <summary>
        /// Sets up the chart and fills the list. If a key was given through CurKey, that function's
        /// item is then found by name and selected, which loads its grid and chart through the
        /// selection handler.
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e)
        {
            InitCtrls();
            InitList();

            if (_curKey > 0)
            {
                DBAdapter dba = DBAdapter.GetDocPoint();
                dba.isConnectDB();
                T_SEFC_CS data = new T_SEFC_CS();
                dba.bndrAdapter.GetSefc(_curKey, data);
                ListViewRows.SelectByText(lstFunction, data.strName);
            }

        }

        private void btnModify_Click(object sender, EventArgs e)
        {
            if (lstFunction.SelectedItems == null) return;

            ModifySeepageFunction();
        }

        /// <summary>
        /// Cancel is also the button's own DialogResult; Close then ends the dialog.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            AddSeepageFunction();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lstFunction.SelectedItems == null) return;

            DeleteSeepageFunction();
        }

        /// <summary>
        /// Loads the first selected function: its name is mapped to a key, which is kept in
        /// _curKey, then the record is read. The name box, grid and chart are refilled in that
        /// order, because ChartRedraw reads the freshly filled grid.
        /// </summary>
        private void lstFunction_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bFunctionChanging)
            {
                bFunctionChanging = false;
                return;
            }

            if (lstFunction.SelectedItems.Count == 0) return;

            DBAdapter dba = DBAdapter.GetDocPoint();
            dba.isConnectDB();
            ListViewItem item = lstFunction.SelectedItems[0];
            _curKey = dba.bndrAdapter.GetSefcKey(item.Text);

            T_SEFC_CS outData = new T_SEFC_CS();
            dba.bndrAdapter.GetSefc(_curKey, outData);

            txtName.Text = outData.strName;

            InitGrid(outData);
            ChartRedraw();
        }

        #region Grid
        private void OnValidateError(GridValidateErrorInfo errorInfo)
        {
            PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, GManager);
        }

        /// <summary>
        /// Called by the grid manager for a new row: it validates the row, shows any error and
        /// redraws. False reports the insert as failed, and this includes a chart that can't be
        /// redrawn.
        /// </summary>
        private bool OnInsertRecord(int rowIndex)
        {
            GridValidateErrorInfo errorInfo = GManager.ValidateRowValues(rowIndex);
            if (errorInfo.ErrorCode != GridValidateErrorInfo.E_ERROR_CODE.NONE)
            {
                PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, GManager);
                return false;
            }

            bool bRet = ChartRedraw();
            if (!bRet) return false;

            return true;
        }

        /// <summary>
        /// Same checks as for an insert; DBKeyPrevious is not used.
        /// </summary>
        private bool OnModifyRecord(int rowIndex, object DBKeyPrevious)
        {
            GridValidateErrorInfo errorInfo = GManager.ValidateRowValues(rowIndex);
            if (errorInfo.ErrorCode != GridValidateErrorInfo.E_ERROR_CODE.NONE)
            {
                PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, GManager);
                return false;
            }

            bool bRet = ChartRedraw();
            if (!bRet) return false;

            return true;
        }

        private void OnRowDeleted(int rowIndex)
        {
            ChartRedraw();
        }

        /// <summary>
        /// Takes a pasted block at (rowIndex, colIndex), in grid coordinates where data rows and
        /// columns start at 1. The block is parsed in full before any cell is written, then the
        /// grid is refreshed, the edit is ended and the chart is redrawn.
        /// </summary>
        private bool OnPasteClipboard(int rowIndex, int colIndex, DataTable dt)
        {
            object obj;
            double dValue;

            int nRowCount = dt.Rows.Count;
            int nColCount = dt.Columns.Count;
            // AddNew
            if (GManager.IsAddNew())
            {
                // On the new-row line, the paste must start in the time column; each row's first
                // cell must parse as a number, and so must the second in a two-column block.
                if (colIndex != 1) return false; // AddNew
                // Check data
                for (int ii = 0; ii < nRowCount; ii++)
                {
                    obj = dt.Rows[ii][0];
                    if( DBNull.Value.Equals(obj) ) return false;

                    if (!Double.TryParse(obj.ToString(), out dValue))
                        return false;

                    if (nColCount == 2)
                    {
                        obj = dt.Rows[ii][1];
                        if (!Double.TryParse(obj.ToString(), out dValue))
                            return false;
                    }
                }

                // Set data

                DataRow dr = null;
                GManager.BeginUpdate();
                GManager.LockUniqueContraints();

                // Each pasted row goes in through the grid manager's InsertRecord; on the first
                // refused row the method returns false.
                for (int ii = 0; ii < nRowCount; ii++)
                {
                    dr = GManager.GetNewRow();

                    // Set value
                    for (int jj = 0; jj < nColCount && jj < dr.Table.Columns.Count; jj++)
                    {
                        dr[jj] = dt.Rows[ii][jj];
                    }

                    if (!GManager.InsertRecord(dr))
                    {
                        GManager.UnLockUniqueContraints();
                        GManager.EndUpdate();
                        return false;
                    }
                }

                GManager.UnLockUniqueContraints();
                GManager.EndUpdate();
            }
            else
            {
                // Check data
                for (int ii = 0; ii < nRowCount; ii++)
                {
                    for (int jj = 0; jj < nColCount; jj++)
                    {
                        obj = dt.Rows[ii][jj];

                        // Over existing rows, each cell is checked by the column it lands in:
                        // colIndex + jj equal to 1 is time and 2 is value. Pasting two columns at
                        // column 2 checks the first as a value and leaves the second unchecked.
                        if (colIndex + jj == 1)
                        {
                            if (DBNull.Value.Equals(obj)) return false;

                            if (!Double.TryParse(obj.ToString(), out dValue))
                                return false;
                        }
                        else if (colIndex + jj == 2)
                        {
                            if (!double.TryParse(obj.ToString(), out dValue))
                                return false;
                        }
                    }
                }

                // Set data
                GManager.BeginUpdate();
                GManager.LockUniqueContraints();

                DataTable dtSrc = GManager.GetDataTable();

                for (int ii = 0; ii < nRowCount && rowIndex - 1 + ii < dtSrc.Rows.Count; ii++)
                {
                    for (int jj = 0; jj < nColCount && colIndex - 1 + jj < dtSrc.Columns.Count; jj++)
                    {
                        // Grid indices are one-based and the table's are zero-based: a paste at
                        // grid row 3, column 1 starts at table row 2, column 0.
                        dtSrc.Rows[rowIndex - 1 + ii][colIndex - 1 + jj] = dt.Rows[ii][jj];
                    }
                }

                GManager.UnLockUniqueContraints();
                GManager.EndUpdate();
            }

            GManager.Refresh();
            GManager.EndEdit();

            bool bRet = ChartRedraw();
            if (!bRet) return false;

            return true;
        }

        #endregion

        /// <summary>
        /// F1 help goes to the main form's online help, but only when the database is connected and
        /// a main form exists.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter dba = DBAdapter.GetDocPoint();
            if (dba.isConnectDB())
            {
                FormMainBase mainForm = dba.CtrlManager.FormMain;
                if (mainForm != null)
                {
                    mainForm.ExecuteOnlineHelp(sender, hlpevent);
                }
            }
        }
        #endregion

        #region Initialize
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: name box on top, list and grid panels side by side, the chart to the
        /// right and the four buttons below. ApplyLanguage overwrites these captions; Add is the
        /// AcceptButton, so Enter triggers it, and KeyPreview lets the form see keys first.
        /// </summary>
        private void InitializeComponent()
        {
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle5 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();

            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.panelEx1 = new BCGSoft.Controls.Shared.PanelEx();
            this.lstFunction = new System.Windows.Forms.ListView();
            this.columnHeader = new System.Windows.Forms.ColumnHeader();
            this.panelEx2 = new BCGSoft.Controls.Shared.PanelEx();
            this.edgFuncGrid = new MAF.UI.Forms.Grid.MIDASGridPreComponent();
            this.chtFunc = new MAF.UI.Forms.Chart.MIDASChartComponent();
            this.btnModify = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.panelEx1.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(13, 13);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(39, 21);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "이름";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(58, 13);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(282, 21);
            this.txtName.TabIndex = 1;
            // 
            // panelEx1
            // 
            this.panelEx1.Controls.Add(this.lstFunction);
            this.panelEx1.Location = new System.Drawing.Point(15, 41);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(120, 300);
            this.panelEx1.TabIndex = 2;
            // 
            // lstFunction
            // 
            this.lstFunction.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader});
            this.lstFunction.FullRowSelect = true;
            this.lstFunction.GridLines = true;
            this.lstFunction.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstFunction.HideSelection = false;
            this.lstFunction.ShowItemToolTips = true;
            this.lstFunction.Location = new System.Drawing.Point(0, 0);
            this.lstFunction.Name = "lstFunction";
            this.lstFunction.Size = new System.Drawing.Size(120, 300);
            this.lstFunction.TabIndex = 0;
            this.lstFunction.UseCompatibleStateImageBehavior = false;
            this.lstFunction.View = System.Windows.Forms.View.Details;
            this.lstFunction.SelectedIndexChanged += new System.EventHandler(this.lstFunction_SelectedIndexChanged);
            // 
            // columnHeader
            // 
            this.columnHeader.Text = "이름";
            this.columnHeader.Width = 90;
            // 
            // panelEx2
            // 
            this.panelEx2.Controls.Add(this.edgFuncGrid);
            this.panelEx2.Location = new System.Drawing.Point(140, 41);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(200, 300);
            this.panelEx2.TabIndex = 2;
            // 
            // edgFuncGrid
            // 
            this.edgFuncGrid.AutoSize = true;
            gridBaseStyle1.Name = "Row Header";
            gridBaseStyle1.StyleInfo.BaseStyle = "Header";
            gridBaseStyle1.StyleInfo.CellType = "RowHeaderCell";
            gridBaseStyle1.StyleInfo.Enabled = true;
            gridBaseStyle1.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle2.Name = "MIDAS Header";
            gridBaseStyle2.StyleInfo.AutoSize = true;
            gridBaseStyle2.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Silver);
            gridBaseStyle3.Name = "Column Header";
            gridBaseStyle3.StyleInfo.BaseStyle = "Header";
            gridBaseStyle3.StyleInfo.CellType = "ColumnHeaderCell";
            gridBaseStyle3.StyleInfo.Enabled = false;
            gridBaseStyle3.StyleInfo.Font.Bold = false;
            gridBaseStyle3.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle4.Name = "Standard";
            gridBaseStyle4.StyleInfo.CheckBoxOptions.CheckedValue = "True";
            gridBaseStyle4.StyleInfo.CheckBoxOptions.UncheckedValue = "False";
            gridBaseStyle4.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridBaseStyle5.Name = "Header";
            gridBaseStyle5.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle5.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle5.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle5.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle5.StyleInfo.CellType = "Header";
            gridBaseStyle5.StyleInfo.Font.Bold = true;
            gridBaseStyle5.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            gridBaseStyle5.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            this.edgFuncGrid.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4,
            gridBaseStyle5});
            this.edgFuncGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.edgFuncGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 36),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.edgFuncGrid.CurrentCellMoving = MAF.UI.Forms.Grid.EN_GRID_CELL_MOVING.RIGHT_DOWN;
            this.edgFuncGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edgFuncGrid.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.ScrollInfo;
            this.edgFuncGrid.Location = new System.Drawing.Point(0, 0);
            this.edgFuncGrid.Name = "edgFuncGrid";
            this.edgFuncGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.edgFuncGrid.Size = new System.Drawing.Size(200, 300);
            this.edgFuncGrid.TabIndex = 0;
            this.edgFuncGrid.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic;
            // 
            // chtFunc
            // 
            this.chtFunc.AutoHighlight = true;
            this.chtFunc.BackColor = System.Drawing.SystemColors.Control;
            this.chtFunc.BackInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.White);
            // 
            // chtFunc.ChartArea
            // 
            this.chtFunc.ChartArea.AutoScale = true;
            this.chtFunc.ChartArea.BackInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
            this.chtFunc.ChartAreaMargins = new Syncfusion.Windows.Forms.Chart.ChartMargins(10, 10, 10, 10);
            this.chtFunc.ChartInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
            this.chtFunc.ChartTitleName = "chart title";
            this.chtFunc.DisplaySeriesContextMenu = false;
            this.chtFunc.EnableXZooming = true;
            this.chtFunc.EnableYZooming = true;
            // 
            // 
            // 
            this.chtFunc.Legend.Location = new System.Drawing.Point(362, 54);
            this.chtFunc.Legends.Add(this.chtFunc.Legend);
            this.chtFunc.LegendsPlacement = Syncfusion.Windows.Forms.Chart.ChartPlacement.Inside;
            this.chtFunc.Location = new System.Drawing.Point(346, 41);
            this.chtFunc.Name = "chtFunc";
            // 
            // chtFunc.PrimaryXAxis
            // 
            this.chtFunc.PrimaryXAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.chtFunc.PrimaryXAxis.GridLineType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.chtFunc.PrimaryXAxis.GridLineType.Width = 0.5F;
            this.chtFunc.PrimaryXAxis.LineType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.chtFunc.PrimaryXAxis.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.chtFunc.PrimaryXAxis.TitleColor = System.Drawing.SystemColors.ControlText;
            this.chtFunc.PrimaryXAxis.TitleFont = new System.Drawing.Font("Tahoma", 8F);
            // 
            // chtFunc.PrimaryYAxis
            // 
            this.chtFunc.PrimaryYAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.chtFunc.PrimaryYAxis.GridLineType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.chtFunc.PrimaryYAxis.GridLineType.Width = 0.5F;
            this.chtFunc.PrimaryYAxis.LineType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.chtFunc.PrimaryYAxis.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.chtFunc.PrimaryYAxis.TitleColor = System.Drawing.SystemColors.ControlText;
            this.chtFunc.PrimaryYAxis.TitleFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chtFunc.ShadowColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169))))));
            this.chtFunc.Size = new System.Drawing.Size(419, 300);
            this.chtFunc.TabIndex = 4;
            this.chtFunc.Title.Name = TM._LS("IDS_SWX_PROP_DIAGRAM_DIR_DEFAULT");
            this.chtFunc.Titles.Add(this.chtFunc.Title);
            this.chtFunc.ZoomOutIncrement = 1.5D;
            // 
            // btnModify
            // 
            this.btnModify.Location = new System.Drawing.Point(525, 349);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(75, 23);
            this.btnModify.TabIndex = 7;
            this.btnModify.Text = "수정";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(690, 349);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(441, 349);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 9;
            this.btnAdd.Text = "추가";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(609, 349);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(72, 23);
            this.btnDelete.TabIndex = 10;
            this.btnDelete.Text = "삭제";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // SeepageFunction
            // 
            this.AcceptButton = this.btnAdd;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7, 12);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.KeyPreview = true;
            this.ClientSize = new System.Drawing.Size(783, 382);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.chtFunc);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.panelEx2);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Name = "SeepageFunction";
            this.Text = "침투함수 정의";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.panelEx1.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
