/*
 * Keeps a list of stored seepage-rate functions and edits one at a time: picking a list entry
 * reads the record from the database adapter, fills a two-column numeric table bound to the grid,
 * and plots it. Every grid insert, modify, row delete or paste is checked and then redraws the
 * chart. Add, Modify and Delete first copy the grid into _funtD through Dlg2Data and then write to
 * the adapter. The list view does not change at that point; it changes later, when the adapter's
 * update notification is replayed in UpdateBuffer. _curKey and the one-shot bFunctionChanging flag
 * link the list selection, the grid contents and the database writes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


using BCGSoft.Controls.Shared;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Chart;
using GTS2D_adp;
using MAF.UI.Forms.Grid;


namespace CymeVio
{
    /// <summary>
    /// Implements DBUpdateConnector so that, once registered with NotifyCtrl in OnHandleCreated,
    /// the database layer can call notifyUpdate after each change.
    /// </summary>
    public class SeepageRateFunction : SFormBase, DBUpdateConnector
	{
		/// <summary>
		/// Key of the function shown in the grid. 0 means none. A caller may set it before Load so
		/// that function is preselected. It is reset on every list selection, and
		/// ModifySeepageRateFunction writes to it.
		/// </summary>
		private uint		_curKey = 0;
        /// <summary>
        /// Reused buffer that Dlg2Data clears and refills. Add and Modify pass it to the adapter.
        /// </summary>
        private gdbAdapter.T_SRFC_CS _funtD = new gdbAdapter.T_SRFC_CS();

        private string[]            orgGridTitle = new string[] { TM._LS("IDS_ANGLE"), TM._LS("IDS_VALUE") };
        /// <summary>
        /// The same string is the DataTable column name, the key for GetDataValue and the chart X
        /// axis title, so all three change together. The angle unit follows on a second line.
        /// </summary>
        private string sbXColumnTitle = string.Format(TM._LS("IDS_ANGLE") + "\n({0})", gdbAdapter.cAdapter.GetUnitSystem(gdbAdapter.D_UNITSYS._DEGREE));
        private string sbValueTitle = TM._LS("IDS_VALUE");

        private MAF.UI.Forms.Grid.GridPreManager    _gridManager = null;
        private MAF.UI.Forms.Chart.ChartManager     _chtManager = null;

        private MinMaxInfo                          _chtMinMaxInfoX = new MinMaxInfo(0, 0, 0);
        private MinMaxInfo                          _chtMinMaxInfoY = new MinMaxInfo(0, 0, 0);
        private List<ChartSeries>                   _series = new List<ChartSeries>();
        /// <summary>
        /// Set just before InsertItem selects a new entry, so the next SelectedIndexChanged returns
        /// at once instead of reloading the grid from the database. The handler clears it again.
        /// </summary>
        private bool                                bFunctionChanging = false;

		public uint						CurKey
		{
			get	{	return _curKey;	}
			set	{	_curKey = value; }
		}

        public gdbAdapter.T_SRFC_CS         FuntD
		{
			get { return _funtD; }
            set { _funtD = value; }
		}

        public MAF.UI.Forms.Grid.GridPreManager GManager
        {
            get { return _gridManager; }
            set { _gridManager = value; }
        }
        /// <summary>
        /// Order matters here. The controls must exist before the grid manager is taken from
        /// edgFuncGrid, and InitializeTable binds the table and callbacks before any data arrives.
        /// Chart styling waits for InitCtrls on Load, because it needs _chtManager, which is
        /// assigned last.
        /// </summary>
        public SeepageRateFunction()
		{
			InitializeComponent();
            ApplyLanguage();

            GManager = edgFuncGrid.GridManager;
            InitializeTable();

            _chtManager = chtFunc.GetManager();
        }

		~SeepageRateFunction()
		{
		}
        protected override void ApplyLanguage()
        {
            this.lblName.Text = TM._LS("IDS_NAME");


            this.columnHeader.Text = TM._LS("IDS_NAME");
            this.btnModify.Text = TM._LS("IDS_MODIFY");
            this.btnClose.Text = TM._LS("IDS_CLOSE");
            this.btnAdd.Text = TM._LS("IDS_ADD");
            this.btnDelete.Text = TM._LS("IDS_DEL");
            this.Text = TM._LS("IDS_CMD_SEEPAGE_RATE_FUNCTION");
        }

		/// <summary>
		/// Turns off the chart's own interactions except zoom, then applies the shared fonts and
		/// brushes. It runs from OnLoadForm, after the constructor has set _chtManager.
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

            ChartAxis axisH = _chtManager.GetPrimaryXAxis();
            axisH.Font = CommonParam.chartFont;

            axisH = _chtManager.GetPrimaryYAxis();
            axisH.Font = CommonParam.chartFont;

            chtFunc.BackInterior = CommonParam.syncBrushChartBack;
            chtFunc.ChartArea.BackInterior = CommonParam.syncBrushChartBack;
            chtFunc.PrimaryXAxis.ForeColor = Color.Black;
            chtFunc.PrimaryXAxis.LineType.ForeColor = Color.Black;
            chtFunc.PrimaryYAxis.ForeColor = Color.Black;
            chtFunc.PrimaryYAxis.LineType.ForeColor = Color.Black;
        }
		/// <summary>
		/// Commits any open cell edit, then copies every grid row into _funtD. Grid rows start at
		/// 1; OnPasteClipboard maps grid row r to table row r-1. A null or non-numeric cell returns
		/// false without a message and leaves _funtD partly filled. An empty grid still returns
		/// true with no points.
		/// </summary>
		public override bool Dlg2Data()
		{
            if (txtName.Text == "")
            {
                MessageBox.Show(TM._LS("IDS_ERROR_NONAME"), DBAdapter.GetProductName());
                return false;
            }

            if (GManager.IsEditing() && !GManager.SaveCurrentEditing())
                return false;

            object tmpObj;
            // Clears the lists left over from the previous read, so the new angle and value
            // entries are not appended to them.
            _funtD.Initialize();

            double tmpValue = 0;

            for (int idx = 1; idx < GManager.GetRowCount(); idx++)
            {
                tmpObj = GManager.GetDataValue(idx, sbXColumnTitle);
                if (DBNull.Value.Equals(tmpObj)) return false;
                if (Double.TryParse(tmpObj.ToString(), out tmpValue) == false) return false;
                _funtD.aAngle.Add(tmpValue);

                tmpObj = GManager.GetDataValue(idx, sbValueTitle);
                if (DBNull.Value.Equals(tmpObj)) return false;
                if (Double.TryParse(tmpObj.ToString(), out tmpValue) == false) return false;
                _funtD.aValue.Add(tmpValue);
            }

            _funtD.strName = txtName.Text;
            // The description is given the same text as the name.
            _funtD.strDesc = txtName.Text;

            return true;
		}

        /// <summary>
        /// Registers the grid callbacks before SetTableData binds the table, then sets the cell
        /// styles and sizes. Grid columns 1 and 2 are the angle and value table columns 0 and 1;
        /// grid column 0 is the row header.
        /// </summary>
        private void InitializeTable()
        {
            GManager.ValidateError = new MAF.UI.Forms.Grid.GridPreManager._DValidateError(OnValidateError);
            GManager.INSRecord = new MAF.UI.Forms.Grid.GridPreManager._DInsertRecord(OnInsertRecord);
            GManager.MODRecord = new MAF.UI.Forms.Grid.GridPreManager._DModifyRecord(OnModifyRecord);
            GManager.RowDeleted = new MAF.UI.Forms.Grid.GridPreManager._DRowDeleted(OnRowDeleted);
            GManager.PasteClipboard = new MAF.UI.Forms.Grid.GridPreManager._DPasteClipboard(OnPasteClipboard);

            SetTableData();

            GManager.AllowDragSelectedCols(false);
            GManager.ResizeColsBehavior(GridResizeCellsBehavior.None);

            //formula syle
            List<GridRangeStyle> l_RangeStyles = new List<GridRangeStyle>();
            GridRangeStyle rangeStyleInfo;
            GridStyleHelper.MakeTextBoxCellType_Right(out rangeStyleInfo, GridRangeInfo.Cols(1, 2), typeof(double));
            l_RangeStyles.Add(rangeStyleInfo);

            GManager.SetGridRangeStyles(l_RangeStyles);

            //column width
            List<GridColWidth> l_ColWidths = new List<GridColWidth>();
            l_ColWidths.Add(new GridColWidth(0, 30));
            l_ColWidths.Add(new GridColWidth(1, 72));
            l_ColWidths.Add(new GridColWidth(2, 72));
            GManager.SetColWidthInfo(l_ColWidths);

            //row height
            List<GridRowHeight> l_RowHeights = new List<GridRowHeight>();
            // The 50-pixel header row fits the two-line angle title built in sbXColumnTitle.
            l_RowHeights.Add(new GridRowHeight(0, 50));
            GManager.SetRowHeightInfo(l_RowHeights);

            //sort
            GManager.SetPreOrderList(1, 0);

            //sort after insert
            GManager.InitializeHeaderDataForSort();
            GManager.SortAfterCellValueChanged(true);
        }

        /// <summary>
        /// Appends one list entry per stored key, holding only the record name. Later code turns a
        /// name back into a key with GetSrfcKey, so names serve as the identifiers in this dialog.
        /// Nothing is cleared first, which is why this runs once, from Load.
        /// </summary>
        private void InitList()
        {
            DBAdapter pDoc = DBAdapter.GetDocPoint();
            pDoc.isConnectDB();

            uint[] pKeyList = null;
            pDoc.bndrAdapter.GetSrfcKeyList(out pKeyList);

            gdbAdapter.T_SRFC_CS pData = new gdbAdapter.T_SRFC_CS();
            ListViewItem pLvItem = new ListViewItem();

            foreach (uint key in pKeyList)
            {
                // pData is reused across records, so it is reset before each fetch.
                pData.Initialize();
                pDoc.bndrAdapter.GetSrfc(key, pData);
                pLvItem = new ListViewItem();
                pLvItem.Text = pData.strName;

                lstFunction.Items.Add(pLvItem);
            }
        }
        /// <summary>
        /// Replaces every table row with the given function's pairs inside a BeginUpdate/EndUpdate
        /// batch. aValue is read at the same index as aAngle, so it must have at least as many
        /// entries. It then puts the cursor on the first data cell.
        /// </summary>
        private void InitGrid(gdbAdapter.T_SRFC_CS functionData)
        {
            DataTable dt = _gridManager.GetDataTable();
            GManager.BeginUpdate();
            dt.Clear();

            DataRow row;
            for (int i = 0; i < functionData.aAngle.Count; i++)
            {
                row = dt.NewRow();

                row[0] = functionData.aAngle[i];
                row[1] = functionData.aValue[i];
                dt.Rows.Add(row);
            }

            GManager.EndUpdate();

            GManager.Refresh();
            GManager.CurrentCellMoveTo(1, 1);
        }

        /// <summary>
        /// Builds the table the grid edits. Column 0 is the angle and column 1 the value, an order
        /// that InitGrid and the paste code index by position. Both columns are non-null doubles
        /// that default to 0.0.
        /// </summary>
        private void SetTableData()
        {
            DataTable xdataTable = new DataTable("Function");

            DataColumn dcBoomLoadAngle = xdataTable.Columns.Add(this.sbXColumnTitle);
            dcBoomLoadAngle.DataType = typeof(double);
            dcBoomLoadAngle.DefaultValue = 0.0;
            dcBoomLoadAngle.AllowDBNull = false;
            // Two rows with the same angle break this constraint, so the DataTable refuses a
            // duplicate angle.
            dcBoomLoadAngle.Unique = true;

            DataColumn dcBoomLoadValue = xdataTable.Columns.Add(this.sbValueTitle);
            dcBoomLoadValue.DataType = typeof(double);
            dcBoomLoadValue.DefaultValue = 0.0;
            dcBoomLoadValue.AllowDBNull = false;

            GManager.SetDataTable(xdataTable);
        }

        private void EmptyDataErrorMessage(string dataName)
        {
            MessageBox.Show(string.Format(TM._LS("IDS_ERROR_EMPTY_"), dataName), DBAdapter.GetProductName());
        }
        /// <summary>
        /// Rebuilds the single line series from every grid row and rescales both axes. If the grid
        /// reports fewer than two rows, it returns false before touching the chart, so the previous
        /// plot stays. The (Double) casts rely on the column types set in SetTableData.
        /// </summary>
        private bool ChartRedraw()
        {
            if (GManager.GetRowCount() < 2) return false;

            ChartSeries chtSerie = new ChartSeries();
            chtSerie.Type = ChartSeriesType.Line;
            chtSerie.Style.Border.Width = 2;
            chtSerie.Style.Interior = CommonParam.syncBrushChartLine;
            _series.Clear();

            double x = 0;
            double y = 0;

            double xmax = double.MinValue;
            double xmin = double.MaxValue;
            double ymax = double.MinValue;
            double ymin = double.MaxValue;
            for (int i = 1; i < GManager.GetRowCount(); i++)
            {
                x = (Double)GManager.GetDataValue(i, sbXColumnTitle);
                y = (Double)GManager.GetDataValue(i, sbValueTitle);

                xmax = Math.Max(xmax, x);
                xmin = Math.Min(xmin, x);
                ymax = Math.Max(ymax, y);
                ymin = Math.Min(ymin, y);
                chtSerie.Points.Add(x, y);
            }
            _series.Add(chtSerie);

            _chtManager.ChartSeriesClear();
            _chtManager.SetChartAxisTitleName(this.sbXColumnTitle, this.sbValueTitle);
            if (!_chtManager.SetSeriesData(this._series)) return false;

            // Each axis maximum gets an extra tenth of its size. For example, angles 0 to 90 give an
            // X range of 0 to 99, and values -2 to 5 give a Y range of -2 to 5.5.
            _chtMinMaxInfoX.Min = xmin;
            _chtMinMaxInfoX.Max = (xmax + Math.Abs(xmax) / 10);
            _chtMinMaxInfoY.Min = ymin;
            _chtMinMaxInfoY.Max = ymax + Math.Abs(ymax) / 10;

            // The tick interval is a tenth of the larger of the biggest absolute bound and the
            // span. Angles 0 to 90 give max(90, 90) / 10 = 9. Values -2 to 5 give max(5, 7) / 10 =
            // 0.7.
            double interval = Math.Max(Math.Abs(xmax), Math.Abs(xmin));
            interval = Math.Max(interval, (xmax - xmin));
            this._chtMinMaxInfoX.Interval = (interval / 10);

            interval = Math.Max(Math.Abs(ymax), Math.Abs(ymin));
            interval = Math.Max(interval, (ymax - ymin));
            this._chtMinMaxInfoY.Interval = (interval / 10);

            _chtManager.SetChartAxisMinMaxInfo(this._chtMinMaxInfoX, this._chtMinMaxInfoY);

            return true;
        }

        /// <summary>
        /// Writes the grid as a new record. The list entry appears later, when the SRFC_ADD
        /// notification reaches InsertItem.
        /// </summary>
        private bool AddSeepageRateFunction()
        {
            if (!Dlg2Data()) return false;

            DBAdapter pDoc = DBAdapter.GetDocPoint();
            pDoc.isConnectDB();

            return pDoc.bndrAdapter.AddSrfc(_funtD);
        }
        /// <summary>
        /// Needs a selected entry and valid grid data. The record written is the one under _curKey,
        /// which lstFunction_SelectedIndexChanged (or InsertItem, for an added entry) set from the
        /// current selection.
        /// </summary>
        private bool ModifySeepageRateFunction()
        {
            if (lstFunction.SelectedItems.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_ITEM"), DBAdapter.GetProductName());
                return false;
            }

            if (!Dlg2Data()) return false;

            DBAdapter pDoc = DBAdapter.GetDocPoint();
            if (!pDoc.isConnectDB()) return false;

            ListViewItem pItem = lstFunction.SelectedItems[0];
            uint key = pDoc.bndrAdapter.GetSrfcKey(pItem.Text);

            return pDoc.bndrAdapter.ModifySrfc(_curKey, FuntD);
        }
        /// <summary>
        /// Converts every selected name to a key, skips any key of 0, and deletes the rest in one
        /// adapter call. List entries are removed later by DeleteItem through the notification.
        /// </summary>
        private bool DeleteSeepageRateFunction()
        {
            if (lstFunction.SelectedItems.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_ITEM"), DBAdapter.GetProductName());
                return false;
            }

            DBAdapter pDoc = DBAdapter.GetDocPoint();
            pDoc.isConnectDB();

            List<uint> pKeys = new List<uint>();
            uint key;
            foreach (ListViewItem pItem in lstFunction.SelectedItems)
            {
                key = pDoc.bndrAdapter.GetSrfcKey(pItem.Text);
                if (key < 1) continue;
                pKeys.Add(key);
            }
            return pDoc.bndrAdapter.DelSrfc(pKeys.ToArray());
        }
        /// <summary>
        /// Only the buffer-after hint is handled. All other hints are ignored.
        /// </summary>
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            if (lHint != gdbAdapter.D_UPDATE._BUFFER_AFTER) return;

            UpdateBuffer();
        }
        /// <summary>
        /// Walks the parallel UpdateCommand and UpdateKey arrays up to NCurrentBufferSize. Only an
        /// add uses the key. Delete and modify act on the current list selection, and the SRFC_MFD
        /// entries are skipped.
        /// </summary>
        private void UpdateBuffer()
        {
            DBAdapter pDoc = DBAdapter.GetDocPoint();
            if (pDoc == null) return;
            if (pDoc.NCurrentBufferSize < 1) return;

            int updateCMD = 0;
            uint key = 0;
            for (int bufCnt = 0; bufCnt < pDoc.NCurrentBufferSize; bufCnt++)
            {
                updateCMD = pDoc.UpdateCommand[bufCnt];
                key = (uint)pDoc.UpdateKey[bufCnt];

                if (updateCMD == gdbAdapter.D_CMD.SRFC_ADD) InsertItem(key);
                else if (updateCMD == gdbAdapter.D_CMD.SRFC_DEL) DeleteItem();
                else if (updateCMD == gdbAdapter.D_CMD.SRFC_MFS) ModifyItem();
                else if (updateCMD == gdbAdapter.D_CMD.SRFC_MFD) continue;
                
            }
        }
        /// <summary>
        /// If the record cannot be read, nothing is added. Otherwise the name is appended,
        /// everything else is deselected, and the new entry is selected with bFunctionChanging
        /// raised, so the grid keeps the data that was just saved instead of reloading it.
        /// </summary>
        private void InsertItem(uint key)
        {
            DBAdapter pDoc = DBAdapter.GetDocPoint();
            if (!pDoc.isConnectDB()) return;

            gdbAdapter.T_SRFC_CS data = new gdbAdapter.T_SRFC_CS();
            if (!pDoc.bndrAdapter.GetSrfc(key, data)) return;

            ListViewItem pLvItem = new ListViewItem();
            pLvItem.Text = data.strName;
            lstFunction.Items.Add(pLvItem);

            foreach (ListViewItem item in lstFunction.Items) item.Selected = false;
            int index = lstFunction.Items.Count - 1;
            _curKey = key;
            bFunctionChanging = true;
            lstFunction.Items[index].Selected = true;
            lstFunction.EnsureVisible(index);
        }
        /// <summary>
        /// Removes the first selected entry. Once no selected entry remains, selecting entry 0
        /// raises SelectedIndexChanged, which loads that function into the grid and chart. When the
        /// list becomes empty, only the table is cleared; the chart is not redrawn.
        /// </summary>
        private void DeleteItem()
        {
            lstFunction.Items.Remove(lstFunction.SelectedItems[0]);
            if (lstFunction.SelectedItems.Count > 0) return;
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
        /// Renames the selected entry from the text box, the same text that Dlg2Data stored as the
        /// record name.
        /// </summary>
        private void ModifyItem()
        {
            ListViewItem pItem = lstFunction.SelectedItems[0];
            pItem.Text = txtName.Text;
            pItem.Selected = true;
        }
        /// <summary>
        /// Notifications are connected and disconnected together with the window handle, so
        /// notifyUpdate is called only while the handle exists.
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
        /// InitCtrls must come before the first plot, and InitList before the lookup by name.
        /// Selecting the entry raises SelectedIndexChanged, which reloads _curKey by name and fills
        /// the grid and chart.
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e)
        {
            InitCtrls();
            InitList();//load once time

            if (_curKey > 0)
            {
                DBAdapter pDoc = DBAdapter.GetDocPoint();
                pDoc.isConnectDB();

                gdbAdapter.T_SRFC_CS pData = new gdbAdapter.T_SRFC_CS();
                pDoc.bndrAdapter.GetSrfc(_curKey, pData);

                ListViewRows.SelectByText(lstFunction, pData.strName);
            }
        }
        private void btnModify_Click(object sender, EventArgs e)
        {
            if (lstFunction.SelectedItems == null) return;
            ModifySeepageRateFunction();
        }

        /// <summary>
        /// Sets the Cancel result before closing, which matches the DialogResult given to btnClose
        /// in the designer.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            AddSeepageRateFunction();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lstFunction.SelectedItems == null) return;
            DeleteSeepageRateFunction();
        }
        /// <summary>
        /// Returns early once when the flag is set, or when nothing is selected. Otherwise it
        /// resolves the first selected name to a key, stores it in _curKey, reads the record, and
        /// shows its name, table and plot.
        /// </summary>
        private void lstFunction_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bFunctionChanging == true)
            {
                bFunctionChanging = false;
                return;
            }

            if (lstFunction.SelectedItems.Count == 0) return;

            DBAdapter pDoc = DBAdapter.GetDocPoint();
            pDoc.isConnectDB();

            ListViewItem pItem = lstFunction.SelectedItems[0];
            _curKey = pDoc.bndrAdapter.GetSrfcKey(pItem.Text);

            gdbAdapter.T_SRFC_CS pData = new gdbAdapter.T_SRFC_CS();
            pDoc.bndrAdapter.GetSrfc(_curKey, pData);

            txtName.Text = pData.strName;
            InitGrid(pData);
            ChartRedraw();
        }

        private void OnValidateError(MAF.UI.Forms.Grid.GridValidateErrorInfo errorInfo)
        {
            PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, GManager);
        }
        /// <summary>
        /// A row that fails validation is reported and refused. Otherwise the grid manager receives
        /// the result of ChartRedraw.
        /// </summary>
        private bool OnInsertRecord(int rowIndex)
        {
            MAF.UI.Forms.Grid.GridValidateErrorInfo errorInfo = GManager.ValidateRowValues(rowIndex);
            if (errorInfo.ErrorCode != MAF.UI.Forms.Grid.GridValidateErrorInfo.E_ERROR_CODE.NONE)
            {
                PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, GManager);
                return false;
            }

            return ChartRedraw();
        }
        private bool OnModifyRecord(int rowIndex, object DBKeyPrevious)
        {
            MAF.UI.Forms.Grid.GridValidateErrorInfo errorInfo = GManager.ValidateRowValues(rowIndex);
            if (errorInfo.ErrorCode != MAF.UI.Forms.Grid.GridValidateErrorInfo.E_ERROR_CODE.NONE)
            {
                PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, GManager);
                return false;
            }

            return ChartRedraw();
        }
        /// <summary>
        /// Redraws after a row delete. With fewer than two rows, ChartRedraw leaves the old plot in
        /// place.
        /// </summary>
        private void OnRowDeleted(int rowIndex)
        {
            ChartRedraw();
        }

        /// <summary>
        /// Handles a paste in two ways. Every cell is checked before anything is written, so a bad
        /// value returns false and leaves the table as it was.
        /// </summary>
        private bool OnPasteClipboard(int rowIndex, int colIndex, DataTable dt)
        {
            object tmpObj = null;
            double tmpValue = 0;
            int pasteRows = dt.Rows.Count;
            int pasteCols = dt.Columns.Count;

            // On the new-record row, the paste must start in the angle column. Column 0 of the
            // clipboard must be a non-null number, and column 1, if present, must parse. Each
            // clipboard row then becomes a new record.
            if (GManager.IsAddNew())
            {
                if (colIndex != 1) return false;

                for (int rowidx = 0; rowidx < pasteRows; rowidx++)
                {
                    tmpObj = dt.Rows[rowidx][0];
                    if (DBNull.Value.Equals(tmpObj)) return false;
                    if (Double.TryParse(tmpObj.ToString(), out tmpValue) == false) return false;

                    if (pasteCols == 2)
                    {
                        tmpObj = dt.Rows[rowidx][1];
                        if (Double.TryParse(tmpObj.ToString(), out tmpValue) == false) return false;
                    }
                }

                DataRow row = null;
                GManager.BeginUpdate();
                GManager.LockUniqueContraints();
                for (int pasteRowIdx = 0; pasteRowIdx < pasteRows; pasteRowIdx++)
                {
                    row = GManager.GetNewRow();

                    for (int pasteColIdx = 0; pasteColIdx < pasteCols && pasteColIdx < row.Table.Columns.Count; pasteColIdx++)
                    {
                        row[pasteColIdx] = dt.Rows[pasteRowIdx][pasteColIdx];
                    }

                    if (GManager.InsertRecord(row) == false)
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
                // Over existing rows, only cells that land in grid column 1 (angle, where null is
                // refused) or grid column 2 (value) are checked.
                for (int pasteRowIdx = 0; pasteRowIdx < pasteRows; pasteRowIdx++)
                {
                    for (int pasteColIdx = 0; pasteColIdx < pasteCols; pasteColIdx++)
                    {
                        tmpObj = dt.Rows[pasteRowIdx][pasteColIdx];
                        if (colIndex + pasteColIdx == 1)
                        {
                            if (DBNull.Value.Equals(tmpObj)) return false;
                            if (Double.TryParse(tmpObj.ToString(), out tmpValue) == false) return false;
                        }
                        else if (colIndex + pasteColIdx == 2)
                        {
                            if (Double.TryParse(tmpObj.ToString(), out tmpValue) == false) return false;
                        }
                    }
                }

                GManager.BeginUpdate();
                GManager.LockUniqueContraints();
                DataTable gridTable = GManager.GetDataTable();
                for (int pasteRowIdx = 0; pasteRowIdx < pasteRows && rowIndex - 1 + pasteRowIdx < gridTable.Rows.Count; pasteRowIdx++)
                {
                    for (int pasteColIdx = 0; pasteColIdx < pasteCols && colIndex - 1 + pasteColIdx < gridTable.Columns.Count; pasteColIdx++)
                    {
                        // Grid coordinates are one-based and table coordinates zero-based. A 2×2
                        // paste at grid row 3, column 1 fills table rows 2 to 3 and columns 0 to
                        // 1.
                        gridTable.Rows[rowIndex - 1 + pasteRowIdx][colIndex - 1 + pasteColIdx] = dt.Rows[pasteRowIdx][pasteColIdx];
                    }
                }
                GManager.UnLockUniqueContraints();
                GManager.EndUpdate();
            }

            // After either path, the grid is refreshed, editing is closed, and the chart is
            // rebuilt from the new rows.
            GManager.Refresh();
            GManager.EndEdit();

            return ChartRedraw();
        }

        /// <summary>
        /// F1 help is passed to the main form only when the database is connected and a main form
        /// exists.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter pDoc = DBAdapter.GetDocPoint();
            if (pDoc.isConnectDB() == true)
            {
                FormMainBase pFormMain = pDoc.CtrlManager.FormMain;
                if (pFormMain != null)
                    pFormMain.ExecuteOnlineHelp(sender, hlpevent);
            }
        }

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private BCGSoft.Controls.Shared.PanelEx panelEx1;
        private BCGSoft.Controls.Shared.PanelEx panelEx2;
        private System.Windows.Forms.ListView lstFunction;
        private System.Windows.Forms.ColumnHeader columnHeader;
        private MAF.UI.Forms.Grid.MIDASGridPreComponent edgFuncGrid;
        private MAF.UI.Forms.Chart.MIDASChartComponent chtFunc;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnDelete;

        /// <summary>
        /// Releases the designer's component container before the base form cleans up.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        /// <summary>
        /// Designer layout. The literal caption texts here are overwritten by ApplyLanguage right
        /// after this call in the constructor. AcceptButton is btnAdd, so pressing Enter in the
        /// form adds a function.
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
            this.lstFunction.Location = new System.Drawing.Point(0, 0);
            this.lstFunction.Name = "lstFunction";
            this.lstFunction.ShowItemToolTips = true;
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
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 36),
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
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.edgFuncGrid.CurrentCellMoving = MAF.UI.Forms.Grid.EN_GRID_CELL_MOVING.RIGHT_DOWN;
            this.edgFuncGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edgFuncGrid.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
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
            this.chtFunc.ChartArea.AutoScale = true;
            this.chtFunc.ChartArea.BackInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
            this.chtFunc.ChartAreaMargins = new Syncfusion.Windows.Forms.Chart.ChartMargins(10, 10, 10, 10);
            this.chtFunc.ChartInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
            this.chtFunc.ChartTitleName = "chart title";
            this.chtFunc.DisplaySeriesContextMenu = false;
            this.chtFunc.EnableXZooming = true;
            this.chtFunc.EnableYZooming = true;
            this.chtFunc.Legend.Location = new System.Drawing.Point(362, 54);
            this.chtFunc.Legends.Add(this.chtFunc.Legend);
            this.chtFunc.LegendsPlacement = Syncfusion.Windows.Forms.Chart.ChartPlacement.Outside;
            this.chtFunc.Location = new System.Drawing.Point(346, 41);
            this.chtFunc.Name = "chtFunc";
            // 
            // chtFunc.PrimaryXAxis
            // 
            this.chtFunc.PrimaryXAxis.EdgeLabelsDrawingMode = Syncfusion.Windows.Forms.Chart.ChartAxisEdgeLabelsDrawingMode.ClippingProtection;
            this.chtFunc.PrimaryXAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.chtFunc.PrimaryXAxis.GridLineType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.chtFunc.PrimaryXAxis.GridLineType.Width = 0.5F;
            this.chtFunc.PrimaryXAxis.LineType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.chtFunc.PrimaryXAxis.RangePaddingType = Syncfusion.Windows.Forms.Chart.ChartAxisRangePaddingType.None;
            this.chtFunc.PrimaryXAxis.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.chtFunc.PrimaryXAxis.TitleColor = System.Drawing.SystemColors.ControlText;
            this.chtFunc.PrimaryXAxis.TitleFont = new System.Drawing.Font("Tahoma", 8F);
            // 
            // chtFunc.PrimaryYAxis
            // 
            this.chtFunc.PrimaryYAxis.EdgeLabelsDrawingMode = Syncfusion.Windows.Forms.Chart.ChartAxisEdgeLabelsDrawingMode.ClippingProtection;
            this.chtFunc.PrimaryYAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.chtFunc.PrimaryYAxis.GridLineType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.chtFunc.PrimaryYAxis.GridLineType.Width = 0.5F;
            this.chtFunc.PrimaryYAxis.LineType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.chtFunc.PrimaryYAxis.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.chtFunc.PrimaryYAxis.TitleColor = System.Drawing.SystemColors.ControlText;
            this.chtFunc.PrimaryYAxis.TitleFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chtFunc.ShadowColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169))))));
            this.chtFunc.Size = new System.Drawing.Size(419, 300);
            this.chtFunc.TabIndex = 2;
            this.chtFunc.Title.Name = TM._LS("IDS_SWX_PROP_DIAGRAM_DIR_DEFAULT");
            this.chtFunc.Titles.Add(this.chtFunc.Title);
            this.chtFunc.ZoomOutIncrement = 1.5D;
            // 
            // btnModify
            // 
            this.btnModify.Location = new System.Drawing.Point(525, 349);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(75, 23);
            this.btnModify.TabIndex = 4;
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
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(441, 349);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 3;
            this.btnAdd.Text = "추가";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(609, 349);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(72, 23);
            this.btnDelete.TabIndex = 5;
            this.btnDelete.Text = "삭제";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // SeepageRateFunction
            // 
            this.AcceptButton = this.btnAdd;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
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
            this.Name = "SeepageRateFunction";
            this.Text = "침투율함수 정의";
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
