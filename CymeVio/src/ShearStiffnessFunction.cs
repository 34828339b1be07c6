/*
 * Lets the user keep a set of named shear stiffness functions in the model database, each a list
 * of displacement and friction pairs. Selecting a name in the list reads that record into the name
 * box and grid, then plots it. Grid edits, inserts, row deletes and pastes each redraw the chart
 * from the grid rows. The Add, Modify and Delete buttons turn the grid into FuntD through Dlg2Data
 * and write to the database without touching the list. The list changes only when the database
 * reports its update buffer through notifyUpdate, which is registered only while the window handle
 * exists.
 */
namespace CymeVio
{
    using GTS2D_adp;
    using MAF.UI.Forms.Chart;
    using MAF.UI.Forms.Grid;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using Syncfusion.Windows.Forms.Chart;
    using Syncfusion.Windows.Forms.Grid;

    /// <summary>
    /// Dialog form that also receives database update notices through DBUpdateConnector; _curKey
    /// ties what the grid shows to one database record.
    /// </summary>
    public class ShearStiffnessFunction : SFormBase, DBUpdateConnector
    {
        private IContainer components = null;
        private string[] orgGridTitle = new string[] { TM._LS("IDS_CMD_SHEARSTFNFUNC_DISPL"), TM._LS("IDS_CMD_SHEARSTFNFUNC_FRICTION") };
        /// <summary>
        /// Name of the displacement column, with the current length unit appended. The same string
        /// names the DataTable column, is the key for every GetDataValue read and is the chart X
        /// axis title, so all of these must use this field.
        /// </summary>
        private string sbXColumnTitle = string.Format(TM._LS("IDS_CMD_SHEARSTFNFUNC_DISPL") + "\n({0})", gdbAdapter.cAdapter.GetCurLengthString());
        /// <summary>
        /// Name of the friction column, in force per length units, used the same three ways as
        /// sbXColumnTitle but for the Y data.
        /// </summary>
        private string sbValueTitle = string.Format(TM._LS("IDS_CMD_SHEARSTFNFUNC_FRICTION") + "\n({0}/{1})", gdbAdapter.cAdapter.GetCurForceString(), gdbAdapter.cAdapter.GetCurLengthString());
        /// <summary>
        /// Axis ranges handed to the chart manager. ChartRedraw overwrites Min, Max and Interval on
        /// every successful call, so these starting values matter only before the first plot.
        /// </summary>
        private Syncfusion.Windows.Forms.Chart.MinMaxInfo _chtMinMaxInfoX = new Syncfusion.Windows.Forms.Chart.MinMaxInfo(0.0, 0.0, 0.0);
        private Syncfusion.Windows.Forms.Chart.MinMaxInfo _chtMinMaxInfoY = new Syncfusion.Windows.Forms.Chart.MinMaxInfo(0.0, 0.0, 0.0);
        /// <summary>
        /// Holds the one series that is drawn; ChartRedraw clears and refills it each time.
        /// </summary>
        private List<ChartSeries> _series = new List<ChartSeries>();
        /// <summary>
        /// Database key of the function last loaded by a list selection or just added, or a key set
        /// by the caller through CurKey before the form loads. ModifyFunction writes to this key.
        /// </summary>
        private uint _curKey;
        /// <summary>
        /// Buffer filled by Dlg2Data from the grid and name box, then passed to the database add
        /// and modify calls.
        /// </summary>
        private gdbAdapter.T_PDFC_CS _funtD = new gdbAdapter.T_PDFC_CS();
        private GridPreManager _gridManager = null;
        private MAF.UI.Forms.Chart.ChartManager _chtManager = null;
        private Button btnDelete;
        private Button btnAdd;
        private Button btnClose;
        private Button btnModify;
        private MIDASChartComponent chtFunc;
        private TextBox txtName;
        private Label lblName;
        private MAF.UI.Forms.Grid.MIDASGridPreComponent edgFuncGrid;
        private ListView lstFunction;
        private ColumnHeader columnHeader;
        private BCGSoft.Controls.Shared.PanelEx panelGrid;
        private BCGSoft.Controls.Shared.PanelEx panelListView;
        /// <summary>
        /// Set by InsertItem just before it selects the new list entry. The next
        /// SelectedIndexChanged event is swallowed, so the grid keeps what the user typed instead
        /// of being reloaded from the database.
        /// </summary>
        private bool bFunctionChanging;

        public ShearStiffnessFunction()
        {
            // Order matters here. The controls must exist before ApplyLanguage sets their text,
            // and GManager must be taken from the grid before InitializeTable sets up its table
            // and callbacks. The chart manager is fetched last; InitCtrls uses it only when the
            // form loads.
            this.InitializeComponent();
            this.ApplyLanguage();
            this.InitHandler();
            this.GManager = this.edgFuncGrid.GridManager;
            this.InitializeTable();
            this._chtManager = this.chtFunc.GetManager();
        }

        ~ShearStiffnessFunction()
        {
        }

        protected override void ApplyLanguage()
        {
            this.btnDelete.Text = TM._LS("IDS_DEL");
            this.btnAdd.Text = TM._LS("IDS_ADD");
            this.btnClose.Text = TM._LS("IDS_CLOSE");
            this.btnModify.Text = TM._LS("IDS_MODIFY");
            this.lblName.Text = TM._LS("IDS_NAME");
            this.columnHeader.Text = TM._LS("IDS_NAME");
            base.Text = TM._LS("IDS_CMD_SHEARSTFNFUNC");
        }

        /// <summary>
        /// Saves the grid and name as a new function and returns false without writing when
        /// Dlg2Data rejects the input. The new list entry appears later, through the PDFC_ADD
        /// notice handled in UpdateBuffer.
        /// </summary>
        private bool AddFunction()
        {
            if (!this.Dlg2Data())
            {
                return false;
            }

            var dbAdapter = GTS2D_adp.DBAdapter.GetDocPoint();
            dbAdapter.isConnectDB();
            bool success = false;
            success = dbAdapter.attrAdapter.AddPdfc(this.FuntD);

            return success;
        }

        /// <summary>
        /// Reads the name box and every data row into FuntD and returns true only when all of them
        /// are usable. An empty name shows a message. An open cell edit that cannot be saved, or
        /// any row with a null or non-numeric value, returns false with no message and leaves FuntD
        /// holding the rows read so far.
        /// </summary>
        public override bool Dlg2Data()    // table -> datastruct
        {
            if (this.txtName.Text == "")
            {
                System.Windows.Forms.MessageBox.Show(TM._LS("IDS_ERROR_NONAME"), GTS2D_adp.DBAdapter.GetProductName());
                return false;
            }

            // Commits a cell that is still being edited, so its value is part of what is read
            // below.
            if (this.GManager.IsEditing() && !this.GManager.SaveCurrentEditing())
            {
                return false;
            }

            // FuntD is reset here, so each call builds the point list from scratch rather than
            // appending to the previous one.
            this.FuntD.Initialize();
            // Rows are read from index 1 up to GetRowCount() minus one, the same range ChartRedraw
            // plots.
            for (int i = 1; i < this.GManager.GetRowCount(); i++)
            {
                gdbAdapter.T_PDFC_BASE_CS data = new gdbAdapter.T_PDFC_BASE_CS();

                // Displacement value
                object valDisplacement = this.GManager.GetDataValue(i, this.sbXColumnTitle);
                if (DBNull.Value.Equals(valDisplacement))
                {
                    return false;
                }
                else
                {
                    if (!double.TryParse(valDisplacement.ToString(), out data.dDisplacement))
                    {
                        return false;
                    }
                }

                // Friction value
                object vUnitForce = this.GManager.GetDataValue(i, this.sbValueTitle);
                if (DBNull.Value.Equals(vUnitForce))
                {
                    return false;
                }
                else
                {
                    if (!double.TryParse(vUnitForce.ToString(), out data.dUnitForce))
                    {
                        return false;
                    }
                }

                this.FuntD.aData.Add(data);
            }

            // The name is stored only after every row has passed, so a rejected grid never leaves
            // a new name in FuntD.
            this.FuntD.strName = this.txtName.Text;

            return true;
        }

        /// <summary>
        /// Rebuilds the single line series from the grid rows and sets the axis ranges. Returns
        /// false when the row count is below 2, leaving no row in the read range, or when the chart
        /// manager rejects the series. In the first case the earlier plot stays on screen.
        /// </summary>
        private bool ChartRedraw()
        {
            if (this.GManager.GetRowCount() < 2)
            {
                return false;
            }

            ChartSeries series = new ChartSeries();
            series.Type = ChartSeriesType.Line;
            series.Style.Border.Width = 2.0f;
            series.Style.Interior = GTS2D_adp.CommonParam.syncBrushChartLine;

            this._series.Clear();

            double dDisplace = 0;
            double dPressure = 0;
            // Starting values are the opposite extremes, so the first row sets both the minimum
            // and the maximum.
            double maxX = double.MinValue;
            double minX = double.MaxValue;
            double maxY = double.MinValue;
            double minY = double.MaxValue;
            for (int i = 1; i < this.GManager.GetRowCount(); i++)
            {
                // Cells are unboxed straight to double; this works because SetTableData types both
                // columns as double.
                dDisplace = (double)this.GManager.GetDataValue(i, this.sbXColumnTitle);
                dPressure = (double)this.GManager.GetDataValue(i, this.sbValueTitle);
                maxX = Math.Max(maxX, dDisplace);
                minX = Math.Min(minX, dDisplace);
                maxY = Math.Max(maxY, dPressure);
                minY = Math.Min(minY, dPressure);

                series.Points.Add(dDisplace, dPressure);
            }

            this._series.Add(series);

            this._chtManager.ChartSeriesClear();
            this._chtManager.SetXAxisPlotPoint((int)EN_CHART_XAXIS_PLOT.EN_XAXES_NUMERIC);
            this._chtManager.SetYAxisPlotPoint((int)EN_CHART_YAXIS_PLOT.EN_YAXES_NUMERIC);
            this._chtManager.SetChartAxisTitleName(this.sbXColumnTitle, this.sbValueTitle);
            if (!this._chtManager.SetSeriesData(this._series))
            {
                return false;
            }

            this._chtMinMaxInfoX.Min = minX;
            this._chtMinMaxInfoX.Max = maxX;
            this._chtMinMaxInfoY.Min = minY;
            this._chtMinMaxInfoY.Max = maxY;
            // The tick interval is one tenth of the larger of two values: the largest absolute
            // value and the data span. For X running from -2 to 8, the largest absolute value is 8
            // and the span is 10, so the interval is 1.0.
            double rangeX = Math.Max(Math.Abs(maxX), Math.Abs(minX));
            rangeX = Math.Max(rangeX, maxX - minX);
            this._chtMinMaxInfoX.Interval = rangeX / 10.0;

            double rangeY = Math.Max(Math.Abs(maxY), Math.Abs(minY));
            rangeY = Math.Max(rangeY, maxY - minY);
            this._chtMinMaxInfoY.Interval = rangeY / 10.0;
            this._chtManager.SetChartAxisMinMaxInfo(_chtMinMaxInfoX, _chtMinMaxInfoY);

            return true;
        }

        /// <summary>
        /// Deletes every selected function in one database call. Each item's text is turned back
        /// into a key by name, and a name giving a key below 1 is left out. The list item itself is
        /// removed later by DeleteItem, on the PDFC_DEL notice.
        /// </summary>
        private bool DeleteFunction()
        {
            if (this.lstFunction.SelectedItems.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_ITEM"), GTS2D_adp.DBAdapter.GetProductName());
                return false;
            }

            var dbAdapter = GTS2D_adp.DBAdapter.GetDocPoint();
            dbAdapter.isConnectDB();

            
            List<uint> keys = new List<uint>();
            foreach (ListViewItem item in this.lstFunction.SelectedItems)
            {
                uint nkey = dbAdapter.attrAdapter.GetPdfcKey(item.Text);
                if (nkey >= 1)
                {
                    keys.Add(nkey);
                }
            }
            return dbAdapter.attrAdapter.DelPdfc(keys.ToArray());
        }

        /// <summary>
        /// Fixes chart behaviour and colours once, at load. There is no title, legend, tooltip,
        /// symbol, toolbar or context menu; zoom is on, and the axes are black over the shared
        /// background brush.
        /// </summary>
        public override void InitCtrls()
        {
            this._chtManager.SetChartTitleName("");
            this._chtManager.EnableAutoPlotPoint(false);
            this._chtManager.SetShowSymbol(false);
            this._chtManager.SetEnableToolbar(false);
            this._chtManager.ShowLegend(false);
            this._chtManager.EnableTooltip(false);
            this._chtManager.EnableContextMenu(false);
            this._chtManager.EnableZoom(true);
            this._chtManager.EnableEffectAutoHighlight(false);
            var xAxis = this._chtManager.GetPrimaryXAxis();
            xAxis.Font = GTS2D_adp.CommonParam.chartFont;
            var yAxis = this._chtManager.GetPrimaryYAxis();
            yAxis.Font = GTS2D_adp.CommonParam.chartFont;

            this.chtFunc.BackInterior = GTS2D_adp.CommonParam.syncBrushChartBack;
            this.chtFunc.ChartArea.BackInterior = GTS2D_adp.CommonParam.syncBrushChartBack;
            this.chtFunc.PrimaryXAxis.ForeColor = System.Drawing.Color.Black;
            this.chtFunc.PrimaryXAxis.LineType.ForeColor = System.Drawing.Color.Black;
            this.chtFunc.PrimaryYAxis.ForeColor = System.Drawing.Color.Black;
            this.chtFunc.PrimaryYAxis.LineType.ForeColor = System.Drawing.Color.Black;
        }

        /// <summary>
        /// Replaces all grid rows with the points of functionData: displacement goes into table
        /// column 0 and friction into column 1. The work sits between BeginUpdate and EndUpdate so
        /// the grid redraws once, and then the current cell moves to the first data cell.
        /// </summary>
        private void InitGrid(gdbAdapter.T_PDFC_CS functionData)
        {
            System.Data.DataTable dataTable = this._gridManager.GetDataTable();
            this.GManager.BeginUpdate();
            dataTable.Clear();
            DataRow dt;
            for (int i = 0; i < functionData.aData.Count; i++)
            {
                dt = dataTable.NewRow();
                dt[0] = functionData.aData[i].dDisplacement;
                dt[1] = functionData.aData[i].dUnitForce;
                dataTable.Rows.Add(dt);
            }
            this.GManager.EndUpdate();
            this.GManager.Refresh();
            this.GManager.CurrentCellMoveTo(1, 1);
        }

        /// <summary>
        /// Builds the two-column backing table. Both columns hold doubles and refuse null.
        /// Displacement values must be unique, so two points cannot share a displacement. Friction
        /// defaults to 0.0.
        /// </summary>
        private void SetTableData()
        {
            System.Data.DataTable dataTable = new System.Data.DataTable("Function");
            DataColumn column = dataTable.Columns.Add(this.sbXColumnTitle);
            column.DataType = typeof(double);
            column.AllowDBNull = false;
            column.Unique = true;
            column = dataTable.Columns.Add(this.sbValueTitle);
            column.DataType = typeof(double);
            column.DefaultValue = 0.0;
            column.AllowDBNull = false;
            this.GManager.SetDataTable(dataTable);
        }

        private void InitHandler()
        {
            // Load runs InitCtrls and InitList, so the chart settings and the list are filled only
            // when the form is shown.
            this.Load += new System.EventHandler(this.OnLoadForm);
            lstFunction.SelectedIndexChanged += new System.EventHandler(lstFunction_SelectedIndexChanged);
            btnAdd.Click += btnAdd_Click;
            btnModify.Click += btnModify_Click;
            btnDelete.Click += btnDelete_Click;
            btnClose.Click += btnClose_Click;
        }

        /// <summary>
        /// Hooks the grid manager's validation, insert, modify, row-delete and paste callbacks to
        /// this form before the table is attached. It then fixes the layout: right-aligned double
        /// cells in grid columns 1 and 2, fixed column widths, a 50 pixel first row for the
        /// two-line titles, and re-sorting after each cell change.
        /// </summary>
        private void InitializeTable()
        {
            this.GManager.ValidateError = new MAF.UI.Forms.Grid.GridPreManager._DValidateError(OnValidateError);
            this.GManager.INSRecord = new MAF.UI.Forms.Grid.GridPreManager._DInsertRecord(OnInsertRecord);
            this.GManager.MODRecord = new MAF.UI.Forms.Grid.GridPreManager._DModifyRecord(OnModifyRecord);
            this.GManager.RowDeleted = new MAF.UI.Forms.Grid.GridPreManager._DRowDeleted(OnRowDeleted);
            this.GManager.PasteClipboard = new MAF.UI.Forms.Grid.GridPreManager._DPasteClipboard(OnPasteClipboard);

            this.SetTableData();

            this.GManager.AllowDragSelectedCols(false);
            this.GManager.ResizeColsBehavior(GridResizeCellsBehavior.None);

            List<GridRangeStyle> gridRangeStyles = new List<GridRangeStyle>();
            GridRangeStyle rangeStyle;
            GTS2D_adp.GridStyleHelper.MakeTextBoxCellType_Right(out rangeStyle, GridRangeInfo.Cols(1, 2), typeof(double));
            gridRangeStyles.Add(rangeStyle);
            this.GManager.SetGridRangeStyles(gridRangeStyles);

            List<GridColWidth> colWidths = new List<GridColWidth>();
            colWidths.Add(new GridColWidth(0, 30));
            colWidths.Add(new GridColWidth(1, 100));
            colWidths.Add(new GridColWidth(2, 80));
            this.GManager.SetColWidthInfo(colWidths);

            List<GridRowHeight> gridRowHeights = new List<GridRowHeight>();
            gridRowHeights.Add(new GridRowHeight(0, 50));
            this.GManager.SetRowHeightInfo(gridRowHeights);

            this.GManager.SetPreOrderList(1, 0);
            this.GManager.InitializeHeaderDataForSort();
            // The chart draws rows in grid order, so re-sorting after edits keeps the plotted line
            // in the grid's sort order.
            this.GManager.SortAfterCellValueChanged(true);
        }

        /// <summary>
        /// Fills the list with the name of every stored function, in the order of the keys that
        /// GetPdfcKeyList returns. One data object is reset and reused for each record.
        /// </summary>
        private void InitList()
        {
            GTS2D_adp.DBAdapter dbAdapter = GTS2D_adp.DBAdapter.GetDocPoint();
            dbAdapter.isConnectDB();

            uint[] arrKeys = null;
            dbAdapter.attrAdapter.GetPdfcKeyList(out arrKeys);

            var data = new gdbAdapter.T_PDFC_CS();
            System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem();
            foreach (uint key in arrKeys)
            {
                data.Initialize();
                dbAdapter.attrAdapter.GetPdfc(key, data);
                item = new System.Windows.Forms.ListViewItem();
                item.Text = data.strName;
                this.lstFunction.Items.Add(item);
            }
        }

        /// <summary>
        /// Overwrites the record under _curKey with the grid and name. It needs a list selection
        /// and input that passes Dlg2Data. The list entry is renamed later by ModifyItem, on the
        /// PDFC_MFS notice.
        /// </summary>
        private bool ModifyFunction()
        {
            if (this.lstFunction.SelectedItems.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_ITEM"), GTS2D_adp.DBAdapter.GetProductName());
                return false;
            }
            if (!this.Dlg2Data())
            {
                return false;
            }

            GTS2D_adp.DBAdapter dbAdapter = GTS2D_adp.DBAdapter.GetDocPoint();
            if (!dbAdapter.isConnectDB())
            {
                return false;
            }
      
            var selectedItem = this.lstFunction.SelectedItems[0];
            uint tempkey = dbAdapter.attrAdapter.GetPdfcKey(selectedItem.Text);
            // _curKey comes from the last selection that loaded the grid (or from InsertItem after
            // an add), so the grid and name being saved belong to that record.
            return dbAdapter.attrAdapter.ModifyPdfc(this._curKey, this.FuntD);
        }

        public gdbAdapter.T_PDFC_CS FuntD
        {
            get
            {
                return this._funtD;
            }

            set
            {
                this._funtD = value;
            }
        }

        public GridPreManager GManager
        {
            get
            {
                return this._gridManager;
            }

            set
            {
                this._gridManager = value;
            }
        }

        /// <summary>
        /// Lets the caller preselect a function: a key above 0, set before the form loads, makes
        /// OnLoadForm select that entry in the list.
        /// </summary>
        public uint CurKey
        {
            get
            {
                return this._curKey;
            }

            set
            {
                _curKey = value;
            }
        }

        /// <summary>
        /// The form is registered for notices only while its window handle exists and is removed
        /// when the handle is destroyed, so notifyUpdate only reaches a form that has a handle.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            GTS2D_adp.NotifyCtrl.connect(this);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);

            GTS2D_adp.NotifyCtrl.disconnect(this);
        }

        /// <summary>
        /// When CurKey was set, reads that record to get its name and selects the list item with
        /// that text. The selection event then loads the record into the grid and chart.
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e)
        {
            InitCtrls();
            InitList();

            if (this._curKey > 0)
            {
                GTS2D_adp.DBAdapter dbAdapter = GTS2D_adp.DBAdapter.GetDocPoint();
                dbAdapter.isConnectDB();

                gdbAdapter.T_PDFC_CS data = new gdbAdapter.T_PDFC_CS();
                dbAdapter.attrAdapter.GetPdfc(this._curKey, data);

                ListViewRows.SelectByText(this.lstFunction, data.strName);
            }
        }

        /// <summary>
        /// Passes a help request to the main form, but only when the database is connected and the
        /// main form exists.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            var dbAdapter = GTS2D_adp.DBAdapter.GetDocPoint();
            if (dbAdapter.isConnectDB())
            {
                var mainForm = dbAdapter.CtrlManager.FormMain;
                if (mainForm != null)
                {
                    mainForm.ExecuteOnlineHelp(sender, hlpevent);
                }
            }
        }

        private void btnModify_Click(object sender, System.EventArgs e)
        {
            if (this.lstFunction.SelectedItems == null)
                return;

            ModifyFunction();
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            // Closing returns Cancel, the same result the designer gives the button.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            AddFunction();
        }

        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            if (this.lstFunction.SelectedItems == null)
                return;

            DeleteFunction();
        }

        /// <summary>
        /// Loads the first selected function. Its key is looked up by the item text and stored in
        /// _curKey; the record then fills the name box and grid, and the chart is redrawn. The one
        /// event that follows InsertItem is skipped through bFunctionChanging, and an event that
        /// leaves no selection does nothing.
        /// </summary>
        private void lstFunction_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.bFunctionChanging)
            {
                this.bFunctionChanging = false;
                return;
            }
            if (this.lstFunction.SelectedItems.Count == 0)
                return;

            GTS2D_adp.DBAdapter dbAdapter = GTS2D_adp.DBAdapter.GetDocPoint();
            dbAdapter.isConnectDB();

            // get key value
            var selectedItem = this.lstFunction.SelectedItems[0];
            this._curKey = dbAdapter.attrAdapter.GetPdfcKey(selectedItem.Text);

            // get data
            var ddata = new gdbAdapter.T_PDFC_CS();
            dbAdapter.attrAdapter.GetPdfc(this._curKey, ddata);

            // display data
            this.txtName.Text = ddata.strName;

            this.InitGrid(ddata);

            ChartRedraw();
        }

        private void OnValidateError(GridValidateErrorInfo errorInfo)
        {
            PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, this.GManager);
        }

        /// <summary>
        /// Called by the grid manager for a new row. A row that fails validation shows the
        /// manager's error message and returns false; otherwise the result is that of ChartRedraw.
        /// </summary>
        private bool OnInsertRecord(int rowIndex)
        {
            GridValidateErrorInfo errorInfo = this.GManager.ValidateRowValues(rowIndex);
            if ((int)errorInfo.ErrorCode != (int)GridValidateErrorInfo.E_ERROR_CODE.NONE)
            {
                PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, this.GManager);
                return false;
            }

            return this.ChartRedraw();
        }

        /// <summary>
        /// Applies the same check to an edited row; DBKeyPrevious is not used.
        /// </summary>
        private bool OnModifyRecord(int rowIndex, object DBKeyPrevious)
        {
            GridValidateErrorInfo errorInfo = this.GManager.ValidateRowValues(rowIndex);
            if ((int)errorInfo.ErrorCode != (int)GridValidateErrorInfo.E_ERROR_CODE.NONE)
            {
                PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, this.GManager);
                return false;
            }

            return this.ChartRedraw();
        }


        /// <summary>
        /// Redraws after a row is removed. With no data rows left, ChartRedraw returns early and
        /// the old line stays.
        /// </summary>
        private void OnRowDeleted(int rowIndex)
        {
            this.ChartRedraw();
        }

        /// <summary>
        /// Checks every pasted value before writing any, returning false at the first bad one. When
        /// the grid is on its new-row line, the paste appends one table row per pasted row;
        /// otherwise it overwrites existing cells in place. At the end the grid refreshes, ends
        /// editing and redraws the chart.
        /// </summary>
        private bool OnPasteClipboard(int rowIndex, int colIndex, System.Data.DataTable dt)
        {
            // check data
            int rowsToPaste = dt.Rows.Count;
            int colsToPaste = dt.Columns.Count;
            object pasteData;
            double value;
            if (this.GManager.IsAddNew())
            {
                // An appended row needs its displacement, which the table refuses as null, so a
                // paste that starts at the friction column is rejected.
                if (colIndex != 1)
                {
                    return false;
                }

                for (int i = 0; i < rowsToPaste; i++)
                {
                    // 1st data
                    pasteData = dt.Rows[i][0];
                    if (DBNull.Value.Equals(pasteData))
                    {
                        return false;
                    }
                    else
                    {
                        if (!double.TryParse(pasteData.ToString(), out value))
                        {
                            return false;
                        }
                    }

                    // 2nd data
                    if (colsToPaste == 2)
                    {
                        // Friction is checked only when a second column was pasted.
                        pasteData = dt.Rows[i][1];
                        if (!double.TryParse(pasteData.ToString(), out value))
                        {
                            return false;
                        }
                    }
                }

                DataRow newRow = null;
                this.GManager.BeginUpdate();
                this.GManager.LockUniqueContraints();
                // Each pasted row becomes a new table row, copied column by column from index 0.
                for (int rowCount = 0; rowCount < rowsToPaste; ++rowCount)
                {
                    newRow = this.GManager.GetNewRow();
                    for (int colCount = 0; colCount < colsToPaste && colCount < newRow.Table.Columns.Count; ++colCount)
                    {
                        newRow[colCount] = dt.Rows[rowCount][colCount];
                    }
                    if (!this.GManager.InsertRecord(newRow))
                    {
                        this.GManager.UnLockUniqueContraints();
                        this.GManager.EndUpdate();
                        return false;
                    }
                }

                this.GManager.UnLockUniqueContraints();
                this.GManager.EndUpdate();
            }
            else
            {
                // check data
                int r, c;
                // When pasting in place, column c of the pasted block lands in grid column
                // colIndex + c. Grid column 1 holds displacement, which may not be null, and grid
                // column 2 holds friction. Cells beyond column 2 are not checked.
                for (r = 0; r < rowsToPaste; r++)
                {
                    for (c = 0; c < colsToPaste; c++)
                    {
                        pasteData = dt.Rows[r][c];
                        if (colIndex + c == 1)
                        {
                            if (DBNull.Value.Equals(pasteData))
                            {
                                return false;
                            }
                            else
                            {
                                if (!double.TryParse(pasteData.ToString(), out value))
                                {
                                    return false;
                                }
                            }
                        }
                        else if (colIndex + c == 2)
                        {
                            if (!double.TryParse(pasteData.ToString(), out value))
                            {
                                return false;
                            }
                        }
                    }
                }

                // paste
                this.GManager.BeginUpdate();
                this.GManager.LockUniqueContraints();
                DataTable dtbl = this.GManager.GetDataTable();
                for (int r1 = 0; r1 < rowsToPaste && rowIndex - 1 + r1 < dtbl.Rows.Count; ++r1)
                {
                    for (int c1 = 0; c1 < colsToPaste && colIndex - 1 + c1 < dtbl.Columns.Count; ++c1)
                    {
                        // Grid indices are one above table indices. Pasting at grid row 3, column
                        // 2 therefore writes table row 2, column 1, the column InitGrid fills with
                        // friction.
                        dtbl.Rows[rowIndex - 1 + r1][colIndex - 1 + c1] = dt.Rows[r1][c1];
                    }
                }
                this.GManager.UnLockUniqueContraints();
                this.GManager.EndUpdate();
            }

            this.GManager.Refresh();
            this.GManager.EndEdit();

            return this.ChartRedraw();
        }

        /// <summary>
        /// Reacts only to _BUFFER_AFTER hints and ignores all others.
        /// </summary>
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            if (lHint != gdbAdapter.D_UPDATE._BUFFER_AFTER)
            {
                return;
            }

            UpdateBuffer();
        }

        /// <summary>
        /// Walks the update buffer, where UpdateCommand and UpdateKey hold the command and key of
        /// each entry at the same index, and applies add, delete and modify commands to the list.
        /// Only adds use the key; deletes and modifies act on the current list selection.
        /// </summary>
        private void UpdateBuffer()
        {
            GTS2D_adp.DBAdapter dbAdapter = GTS2D_adp.DBAdapter.GetDocPoint();
            if (dbAdapter == null)
            {
                return;
            }

            if (dbAdapter.NCurrentBufferSize < 1)
            {
                return;
            }

            uint nkey = 0;
            int cmd;
            for (int i = 0; i < dbAdapter.NCurrentBufferSize; i++)
            {
                cmd = dbAdapter.UpdateCommand[i];
                nkey = (uint)dbAdapter.UpdateKey[i];
                if (cmd == gdbAdapter.D_CMD.PDFC_ADD)
                {
                    InsertItem(nkey);
                }
                else if (cmd == gdbAdapter.D_CMD.PDFC_DEL)
                {
                    DeleteItem();
                }
                else if (cmd == gdbAdapter.D_CMD.PDFC_MFS)
                {
                    ModifyItem();
                }
            }
        }

        /// <summary>
        /// Adds the new record's name to the end of the list and makes it the only selected item.
        /// Nothing is added when the database is not connected or the record cannot be read.
        /// </summary>
        private void InsertItem(uint key)
        {
            GTS2D_adp.DBAdapter dbAdapter = GTS2D_adp.DBAdapter.GetDocPoint();
            if (!dbAdapter.isConnectDB())
            {
                return;
            }

            var data = new gdbAdapter.T_PDFC_CS();
            if (!dbAdapter.attrAdapter.GetPdfc(key, data))
            {
                return;
            }
            System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem();
            item.Text = data.strName;
            this.lstFunction.Items.Add(item);

            foreach (System.Windows.Forms.ListViewItem it in this.lstFunction.Items)
            {
                it.Selected = false;
            }
            int index = this.lstFunction.Items.Count - 1;
            // Set before selecting, so the selection event does not reload the grid, which already
            // shows the data just saved.
            this._curKey = key;
            this.bFunctionChanging = true;
            this.lstFunction.Items[index].Selected = true;
            this.lstFunction.EnsureVisible(index);
        }

        /// <summary>
        /// Removes the first selected list item. Once no selected item remains, it selects the first
        /// remaining one, and that selection event reloads the grid and chart. When the list is left
        /// empty, the grid table is cleared instead.
        /// </summary>
        private void DeleteItem()
        {
            lstFunction.Items.Remove(this.lstFunction.SelectedItems[0]);
            if (this.lstFunction.SelectedItems.Count > 0)
                return;
            if (this.lstFunction.Items.Count > 0)
            {
                this.lstFunction.Items[0].Selected = true;
                this.lstFunction.EnsureVisible(0);
            }
            else
            {
                System.Data.DataTable dataTable = this._gridManager.GetDataTable();
                dataTable.Clear();
            }
        }

        /// <summary>
        /// Renames the selected list item to the name in the text box, which is the name
        /// ModifyFunction just saved.
        /// </summary>
        private void ModifyItem()
        {
            var curItem = this.lstFunction.SelectedItems[0];

            curItem.Text = this.txtName.Text;
            curItem.Selected = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout of the list, grid, chart, name box and buttons. The Korean texts set
        /// here are replaced by ApplyLanguage in the constructor, and InitializeTable later
        /// replaces the grid's column widths and first-row height.
        /// </summary>
        private void InitializeComponent()
        {
            GridBaseStyle gridBaseStyle1 = new GridBaseStyle();
            GridBaseStyle gridBaseStyle2 = new GridBaseStyle();
            GridBaseStyle gridBaseStyle3 = new GridBaseStyle();
            GridBaseStyle gridBaseStyle4 = new GridBaseStyle();
            GridBaseStyle gridBaseStyle5 = new GridBaseStyle();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnModify = new System.Windows.Forms.Button();
            this.chtFunc = new MAF.UI.Forms.Chart.MIDASChartComponent();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.panelGrid = new BCGSoft.Controls.Shared.PanelEx();
            this.edgFuncGrid = new MAF.UI.Forms.Grid.MIDASGridPreComponent();
            this.panelListView = new BCGSoft.Controls.Shared.PanelEx();
            this.lstFunction = new System.Windows.Forms.ListView();
            this.columnHeader = new System.Windows.Forms.ColumnHeader();
            this.panelGrid.SuspendLayout();
            this.panelListView.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(649, 354);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(72, 23);
            this.btnDelete.TabIndex = 18;
            this.btnDelete.Text = "삭제";
            this.btnDelete.UseVisualStyleBackColor = true;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(481, 354);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 17;
            this.btnAdd.Text = "추가";
            this.btnAdd.UseVisualStyleBackColor = true;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = ((System.Windows.Forms.DialogResult)(System.Windows.Forms.DialogResult.Cancel));
            this.btnClose.Location = new System.Drawing.Point(730, 354);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 16;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // btnModify
            // 
            this.btnModify.Location = new System.Drawing.Point(565, 354);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(75, 23);
            this.btnModify.TabIndex = 15;
            this.btnModify.Text = "수정";
            this.btnModify.UseVisualStyleBackColor = true;
            // 
            // chtFunc
            // 
            this.chtFunc.AutoHighlight = true;
            this.chtFunc.BackColor = System.Drawing.SystemColors.Control;
            this.chtFunc.BackInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.White);
            this.chtFunc.ChartArea.AutoScale = true;
            this.chtFunc.ChartArea.BackInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent); ;
            this.chtFunc.ChartAreaMargins = new Syncfusion.Windows.Forms.Chart.ChartMargins(10, 10, 10, 10);
            this.chtFunc.ChartInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent); ;
            this.chtFunc.ChartTitleName = "chart title";
            this.chtFunc.DisplaySeriesContextMenu = false;
            this.chtFunc.EnableXZooming = true;
            this.chtFunc.EnableYZooming = true;
            this.chtFunc.Legend.Location = new System.Drawing.Point(362, 54);
            this.chtFunc.Legends.Add(this.chtFunc.Legend);
            this.chtFunc.LegendsPlacement = Syncfusion.Windows.Forms.Chart.ChartPlacement.Inside;
            this.chtFunc.Location = new System.Drawing.Point(386, 46);
            this.chtFunc.Name = "chtFunc";
            this.chtFunc.PrimaryXAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.chtFunc.PrimaryXAxis.GridLineType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.chtFunc.PrimaryXAxis.GridLineType.Width = 0.5F;
            this.chtFunc.PrimaryXAxis.LineType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.chtFunc.PrimaryXAxis.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.chtFunc.PrimaryXAxis.TitleColor = System.Drawing.SystemColors.ControlText;
            this.chtFunc.PrimaryXAxis.TitleFont = new System.Drawing.Font("Tahoma", 8F);
            this.chtFunc.PrimaryYAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.chtFunc.PrimaryYAxis.GridLineType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.chtFunc.PrimaryYAxis.GridLineType.Width = 0.5F;
            this.chtFunc.PrimaryYAxis.LineType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.chtFunc.PrimaryYAxis.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.chtFunc.PrimaryYAxis.TitleColor = System.Drawing.SystemColors.ControlText;
            this.chtFunc.PrimaryYAxis.TitleFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chtFunc.ShadowColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(155, 169, 169, 169)); ;
            this.chtFunc.Size = new System.Drawing.Size(419, 300);
            this.chtFunc.TabIndex = 14;
            this.chtFunc.Title.Name = TM._LS("IDS_SWX_PROP_DIAGRAM_DIR_DEFAULT");
            this.chtFunc.Titles.Add(this.chtFunc.Title);
            this.chtFunc.ZoomOutIncrement = 1.5D;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(55, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(282, 21);
            this.txtName.TabIndex = 13;
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(10, 12);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(39, 21);
            this.lblName.TabIndex = 12;
            this.lblName.Text = "이름";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelGrid
            // 
            this.panelGrid.Controls.Add(this.edgFuncGrid);
            this.panelGrid.Location = new System.Drawing.Point(149, 46);
            this.panelGrid.Name = "panelGrid";
            this.panelGrid.Size = new System.Drawing.Size(231, 300);
            this.panelGrid.TabIndex = 19;
            // 
            // edgFuncGrid
            // 
            this.edgFuncGrid.AutoSize = true;
            gridBaseStyle1.Name = "Row Header";
            gridBaseStyle1.StyleInfo.BaseStyle = "Header";
            gridBaseStyle1.StyleInfo.CellType = "RowHeaderCell";
            gridBaseStyle1.StyleInfo.Enabled = true;
            gridBaseStyle1.StyleInfo.HorizontalAlignment = ((Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment)(Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center));
            gridBaseStyle2.Name = "MIDAS Header";
            gridBaseStyle2.StyleInfo.AutoSize = true;
            gridBaseStyle2.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Silver);
            gridBaseStyle3.Name = "Column Header";
            gridBaseStyle3.StyleInfo.BaseStyle = "Header";
            gridBaseStyle3.StyleInfo.CellType = "ColumnHeaderCell";
            gridBaseStyle3.StyleInfo.Enabled = false;
            gridBaseStyle3.StyleInfo.Font.Bold = false;
            gridBaseStyle3.StyleInfo.HorizontalAlignment = ((Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment)(Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center));
            gridBaseStyle4.Name = "Standard";
            gridBaseStyle4.StyleInfo.CheckBoxOptions.CheckedValue = "True";
            gridBaseStyle4.StyleInfo.CheckBoxOptions.UncheckedValue = "False";
            gridBaseStyle4.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridBaseStyle5.Name = "Header";
            gridBaseStyle5.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(((Syncfusion.Windows.Forms.Grid.GridBorderStyle)(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid)));
            gridBaseStyle5.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(((Syncfusion.Windows.Forms.Grid.GridBorderStyle)(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid)));
            gridBaseStyle5.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(((Syncfusion.Windows.Forms.Grid.GridBorderStyle)(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid)));
            gridBaseStyle5.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(((Syncfusion.Windows.Forms.Grid.GridBorderStyle)(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid)));
            gridBaseStyle5.StyleInfo.CellType = "Header";
            gridBaseStyle5.StyleInfo.Font.Bold = true;
            gridBaseStyle5.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            gridBaseStyle5.StyleInfo.VerticalAlignment = ((Syncfusion.Windows.Forms.Grid.GridVerticalAlignment)(Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Bottom));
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
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 36),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.edgFuncGrid.CurrentCellMoving = MAF.UI.Forms.Grid.EN_GRID_CELL_MOVING.NO_EDITINGMOVING;
            this.edgFuncGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edgFuncGrid.HScrollBehavior = ((Syncfusion.Windows.Forms.Grid.GridScrollbarMode)(Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic));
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
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.edgFuncGrid.Size = new System.Drawing.Size(231, 300);
            this.edgFuncGrid.TabIndex = 0;
            this.edgFuncGrid.VScrollBehavior = ((Syncfusion.Windows.Forms.Grid.GridScrollbarMode)(Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Enabled));
            // 
            // panelListView
            // 
            this.panelListView.Controls.Add(this.lstFunction);
            this.panelListView.Location = new System.Drawing.Point(12, 46);
            this.panelListView.Name = "panelListView";
            this.panelListView.Size = new System.Drawing.Size(132, 300);
            this.panelListView.TabIndex = 3;
            // 
            // lstFunction
            // 
            this.lstFunction.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader});
            this.lstFunction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstFunction.FullRowSelect = true;
            this.lstFunction.GridLines = true;
            this.lstFunction.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstFunction.HideSelection = false;
            this.lstFunction.ShowItemToolTips = true;
            this.lstFunction.Location = new System.Drawing.Point(0, 0);
            this.lstFunction.Name = "lstFunction";
            this.lstFunction.Size = new System.Drawing.Size(132, 300);
            this.lstFunction.TabIndex = 0;
            this.lstFunction.UseCompatibleStateImageBehavior = false;
            this.lstFunction.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader
            // 
            this.columnHeader.Text = "이름";
            this.columnHeader.Width = 102;
            // 
            // ShearStiffnessFunction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(817, 382);
            this.Controls.Add(this.panelListView);
            this.Controls.Add(this.panelGrid);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.chtFunc);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Name = "ShearStiffnessFunction";
            this.Text = "전단강성함수 정의";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.panelGrid.ResumeLayout(false);
            this.panelGrid.PerformLayout();
            this.panelListView.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
