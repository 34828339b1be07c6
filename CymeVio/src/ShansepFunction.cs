/*
 * A dialog for editing named two-column SHANSEP tables that are stored through the shared
 * DBAdapter and filtered by table type. Table type 0 pairs SIGMAV with TAU in stress units, and
 * any other type pairs depth in length units with OCR. Picking a name in the list loads that
 * record into the name box, the grid and the line chart. Add, Modify and Delete first build FuntD
 * from the dialog, then write to the database. The list changes only later, when notifyUpdate
 * receives the update buffer and replays its add, delete and modify commands.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using Syncfusion.Windows.Forms.Chart;
using gdbAdapter;
using GTS2D_adp;
using MAF.UI.Forms.Chart;
using MAF.UI.Forms.Grid;
using MAF.UI.Forms;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Drawing;

namespace CymeVio
{
    public partial class ShansepFunction : SFormBase, DBUpdateConnector
    {
        # region Properties

        /// <summary>
        /// Key of the record being shown or edited, where 0 means none. It is set from the list
        /// selection or from an inserted record, preset before load to preselect an entry, and used
        /// as the target of ModifyShfc.
        /// </summary>
        public uint _curKey;
        public uint CurKey
        {
            get { return _curKey; }
            set { _curKey = value; }
        }

        /// <summary>
        /// Selects the column pair and filters which stored records appear in the list. It must be
        /// set before UpdateColumnTitles and InitializeTable run.
        /// </summary>
        private int _nTableType;
        public int TableType
        {
            get { return _nTableType; }
            set { _nTableType = value; }
        }

        /// <summary>
        /// Buffer that Dlg2Data refills on every Add or Modify before it is passed to the attribute
        /// adapter.
        /// </summary>
        private T_SHFC_CS _shfcData = new T_SHFC_CS();
        public T_SHFC_CS FuntD
        {
            get { return _shfcData; }
            set { _shfcData = value; }
        }

        private GridPreManager _gridManager;
        public GridPreManager GManager
        {
            get { return _gridManager; }
            set { _gridManager = value; }
        }

        /// <summary>
        /// Obtained from chtFunc in the constructor and used for all chart setup and redraws.
        /// </summary>
        private ChartManager _chtManager;



        /// <summary>
        /// Axis ranges that ChartRedraw overwrites with the plotted data's min, max and tick
        /// interval before applying them to the chart.
        /// </summary>
        MinMaxInfo _chtMinMaxInfoX = new MinMaxInfo(0, 0, 0);
        MinMaxInfo _chtMinMaxInfoY = new MinMaxInfo(0, 0, 0);

        # endregion

        # region Constructors & Destructor

        public ShansepFunction()
        {
            // The designer controls must exist before the captions, handlers and grid/chart
            // managers below can be reached.
            InitializeComponent();

            ApplyLanguage();
            InitHandler();

            GManager = edgFuncGrid.GridManager;
            _chtManager = chtFunc.GetManager();
        }

        /// <summary>
        /// Chains to the default constructor, so the controls and managers exist before the titles
        /// are built. The titles must come before InitializeTable, because SetTableData names the
        /// data columns after them.
        /// </summary>
        public ShansepFunction(int nTableType) : this()
        {
            _nTableType = nTableType;
            UpdateColumnTitles();
            InitializeTable();
        }

        /// <summary>
        /// Detaches the handlers that InitHandler attached. Removing a new delegate instance works
        /// because delegates compare equal by target and method.
        /// </summary>
        ~ShansepFunction()
        {
            FreeHandler();

        }

        # endregion

        /// <summary>
        /// Set just before InsertItem selects the new list entry, so the next SelectedIndexChanged
        /// only clears it instead of reloading the grid from the database.
        /// </summary>
        private bool bFunctionChanging = false;

        /// <summary>
        /// These titles are both the grid's DataTable column names and the chart axis titles, so
        /// every GetDataValue lookup by title depends on them.
        /// </summary>
        private string sbCol1Title;
        private string sbCol2Title;

        /// <summary>
        /// Each title is the localized quantity name, a newline, then the unit in brackets; the OCR
        /// title has no unit. Both branches set the same window caption.
        /// </summary>
        private void UpdateColumnTitles()
        {
            string strUnit;
            if( _nTableType == 0 )
            {
                strUnit = cAdapter.GetUnitSystem(D_UNITSYS._STRESS);
                sbCol1Title = string.Format(TM._LS("IDS_SWX_COMM_SIGMAV") + "\n[{0}]", strUnit);
                sbCol2Title = string.Format(TM._LS("IDS_SWX_COMM_TAU") + "\n[{0}]", strUnit);

                this.Text = TM._LS("IDS_SWX_COMM_FUNCTION_SP");
            }
            else
            {
                strUnit = cAdapter.GetUnitSystem(D_UNITSYS._LENGTH);
                sbCol1Title = string.Format(TM._LS("IDS_SWX_COMM_DEPTH") + "\n[{0}]", strUnit);
                sbCol2Title = "OCR";

                this.Text = TM._LS("IDS_SWX_COMM_FUNCTION_SP");
            }
        }

        protected override void ApplyLanguage()
        {
            btnDelete.Text = TM._LS("IDS_DEL");
            btnClose.Text = TM._LS("IDS_CLOSE");
            btnModify.Text = TM._LS("IDS_MODIFY");
            columnHeader.Text = TM._LS("IDS_NAME");
            btnAdd.Text = TM._LS("IDS_ADD");
            lblName.Text = TM._LS("IDS_NAME");
        }

        /// <summary>
        /// Turns off the chart's auto points, symbols, toolbar, legend, tooltip and context menu,
        /// keeps zoom on, and applies the shared chart colours and fonts.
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

            // The X axis keeps its font family at size 5, while the Y axis takes the shared chart
            // font.
            ChartAxis axis = _chtManager.GetPrimaryXAxis();
            System.Drawing.FontFamily fontFamily = axis.Font.FontFamily;
            Font font = new System.Drawing.Font(fontFamily, 5);
            axis.Font = font;

            axis = _chtManager.GetPrimaryYAxis();
            font = CommonParam.chartFont;
            axis.Font = font;

            chtFunc.BackInterior = CommonParam.syncBrushChartBack;
            chtFunc.ChartArea.BackInterior = CommonParam.syncBrushChartBack;

            chtFunc.PrimaryXAxis.ForeColor = System.Drawing.Color.Black;
            chtFunc.PrimaryXAxis.LineType.ForeColor = System.Drawing.Color.Black;
            chtFunc.PrimaryYAxis.ForeColor = System.Drawing.Color.Black;
            chtFunc.PrimaryYAxis.LineType.ForeColor = System.Drawing.Color.Black;
        }

        /// <summary>
        /// Copies the name box and every grid row into FuntD, failing if the name is empty, a
        /// pending edit cannot be committed, or any cell is null or not a number. Only the empty
        /// name shows a message.
        /// </summary>
        public override bool Dlg2Data()
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();
            adapter.isConnectDB();

            if (txtName.Text == "")
            {
                MessageBox.Show(TM._LS("IDS_ERROR_NONAME"), DBAdapter.GetProductName());
                return false;
            }

            // Commits a cell still being edited so its value is part of what gets saved.
            if (GManager.IsEditing())
            {
                if (!GManager.SaveCurrentEditing())
                {
                    return false;
                }
            }

            // FuntD is reinitialised so rows from an earlier save do not remain.
            FuntD.Initialize();
            FuntD.nType = _nTableType;
            // Grid row 0 is the header row, so data rows run from 1 to GetRowCount() - 1. One data
            // row gives GetRowCount() == 2 and one pass.
            for (int i = 1; i < GManager.GetRowCount(); i++)
            {
                T_SHFC_BASE_CS data = new T_SHFC_BASE_CS();
                object obj;

                obj = GManager.GetDataValue(i, sbCol1Title);
                if (DBNull.Value.Equals(obj)) return false;
                if (double.TryParse(obj.ToString(), out data.dCol1) == false) return false;

                obj = GManager.GetDataValue(i, sbCol2Title);
                if (DBNull.Value.Equals(obj)) return false;
                if (double.TryParse(obj.ToString(), out data.dCol2) == false) return false;

                FuntD.aData.Add(data);
            }

            FuntD.strName = txtName.Text;

            return true;
        }

        # region Initialize member functions

        /// <summary>
        /// Wires the grid callbacks, builds the two-column table, then applies styles, widths,
        /// header height, number formats and sorting. OnLoadForm calls it again after the
        /// constructor has, so these calls must tolerate being repeated.
        /// </summary>
        private void InitializeTable()
        {
            GManager.ValidateError = new GridPreManager._DValidateError(OnValidateError);
            GManager.INSRecord = new GridPreManager._DInsertRecord(OnInsertRecord);
            GManager.MODRecord = new GridPreManager._DModifyRecord(OnModifyRecord);
            GManager.RowDeleted = new GridPreManager._DRowDeleted(OnRowDeleted);
            GManager.PASTERecord = new GridPreManager._DPasteRecord(OnPasteRecord);
            GManager.PasteClipboard = new GridPreManager._DPasteClipboard(OnPasteClipboard);

            SetTableData();

            GManager.AllowDragSelectedCols(false);
            GManager.ResizeColsBehavior(GridResizeCellsBehavior.None);

            // Set Grid Style
            List<GridRangeStyle> arrStyle = new List<GridRangeStyle>();
            GridRangeStyle style1;
            // Columns 1 and 2 hold the two values as right-aligned double text boxes. Column 0 is
            // the 30-wide row header.
            GridStyleHelper.MakeTextBoxCellType_Right(out style1, GridRangeInfo.Cols(1, 2), typeof(double));
            arrStyle.Add(style1);

            GManager.SetGridRangeStyles(arrStyle);

            // Set column width
            List<GridColWidth> arrColWidth = new List<GridColWidth>();
            arrColWidth.Add(new GridColWidth(0, 30));
            arrColWidth.Add(new GridColWidth(1, 80));
            arrColWidth.Add(new GridColWidth(2, 72));
            GManager.SetColWidthInfo(arrColWidth);

            // Set header row height
            List<GridRowHeight> arrRowHeight = new List<GridRowHeight>();
            arrRowHeight.Add(new GridRowHeight(0, 50));
            GManager.SetRowHeightInfo(arrRowHeight);

            // The format shows at most four decimals: 1.23456 displays as 1.2346 and 2.0 as 2.
            GManager.SetColumnCellFormat(1, "0.####");
            GManager.SetColumnCellFormat(2, "0.####");

            GManager.SetPreOrderList(1, 0);
            GManager.InitializeHeaderDataForSort();
            // Rows are re-sorted after a cell value changes.
            GManager.SortAfterCellValueChanged(true);
        }

        /// <summary>
        /// Lists the name of every stored record whose type matches _nTableType. Records that
        /// cannot be read are skipped, and a null key list leaves the list empty.
        /// </summary>
        private void InitList()
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();
            adapter.isConnectDB();

            uint[] arrKey = null;
            adapter.attrAdapter.GetShfcKeyList(ref arrKey);

            if (arrKey == null)
            {
                return;
            }

            // One buffer is reused for all keys, so Initialize clears the previous record's fields
            // before each read.
            T_SHFC_CS data = new T_SHFC_CS();

            foreach (uint shfcKey in arrKey)
            {
                data.Initialize();
                if (adapter.attrAdapter.GetShfc(shfcKey, data) == false)
                {
                    continue;
                }

                if (data.nType != _nTableType)
                {
                    continue;
                }

                ListViewItem item = new ListViewItem();
                item.Text = data.strName;
                lstFunction.Items.Add(item);
            }
        }

        /// <summary>
        /// Replaces the grid contents with the record's rows. Within each row, dr[0] receives dCol1
        /// and dr[1] receives dCol2.
        /// </summary>
        private void InitGrid(T_SHFC_CS functionData)
        {
            DataTable dataTable = _gridManager.GetDataTable();

            // The clear and refill happen between BeginUpdate and EndUpdate.
            GManager.BeginUpdate();

            dataTable.Clear();

            // InitMaterialGrid
            for (int i = 0; i < functionData.aData.Count; i++)
            {
                DataRow dr = dataTable.NewRow();

                dr[0] = functionData.aData[i].dCol1;
                dr[1] = functionData.aData[i].dCol2;

                dataTable.Rows.Add(dr);
            }

            GManager.EndUpdate();

            GManager.Refresh();

            // Moves the current cell to the first value cell, just below the header and beside the
            // row header.
            GManager.CurrentCellMoveTo(1, 1);
        }

        private void InitHandler()
        {
            this.Load += new EventHandler(OnLoadForm);
            btnAdd.Click += new EventHandler(btnAdd_Click);
            btnModify.Click += new EventHandler(btnModify_Click);
            btnDelete.Click += new EventHandler(btnDelete_Click);
            btnClose.Click += new EventHandler(btnClose_Click);
            lstFunction.SelectedIndexChanged += new EventHandler(lstFunction_SelectedIndexChanged);
        }

        private void FreeHandler()
        {
            this.Load -= new EventHandler(OnLoadForm);
            btnAdd.Click -= new EventHandler(btnAdd_Click);
            btnModify.Click -= new EventHandler(btnModify_Click);
            btnDelete.Click -= new EventHandler(btnDelete_Click);
            btnClose.Click -= new EventHandler(btnClose_Click);
            lstFunction.SelectedIndexChanged -= new EventHandler(lstFunction_SelectedIndexChanged);
        }

        # endregion

        #region Grid 와 Table 관련 Utility Function

        # region SetTableData

        /// <summary>
        /// Column 1 is unique and non-null, so the grid rejects two rows with the same first value.
        /// Column 2 defaults to 0 when a new row gives no second value.
        /// </summary>
        private void SetTableData()
        {
            // Create a table.
            DataTable dtShanSepFunction = new DataTable("ShansepFunction");

            // Add columns to the table.
            DataColumn dcCol1 = dtShanSepFunction.Columns.Add(sbCol1Title);
            dcCol1.DataType = typeof(double);
            dcCol1.AllowDBNull = false;
            dcCol1.Unique = true;

            DataColumn dcCol2 = dtShanSepFunction.Columns.Add(sbCol2Title);
            dcCol2.DataType = typeof(double);
            dcCol2.DefaultValue = (double)0;
            dcCol2.AllowDBNull = false;

            GManager.SetDataTable(dtShanSepFunction);
        }

        #endregion

        /// <summary>
        /// Plots grid rows 1 onward as one line series and sets both axis ranges from the data. It
        /// returns false with no data row or any empty or non-numeric cell; that happens before
        /// ChartSeriesClear, so the previous plot stays on screen.
        /// </summary>
        private bool ChartRedraw()
        {
            if (GManager.GetRowCount() < 2)
            {
                return false;
            }

            List<ChartSeries> arrSeries = new List<ChartSeries>();

            ChartSeries lineSeries = new ChartSeries();
            lineSeries.Type = ChartSeriesType.Line;

            lineSeries.Style.Border.Width = 2;
            lineSeries.Style.Interior = CommonParam.syncBrushChartLine;

            double X;
            double Y;

            // Min and max start at the opposite extremes, so the first point sets both.
            double dMaxX = double.MinValue;
            double dMinX = double.MaxValue;
            double dMaxY = double.MinValue;
            double dMinY = double.MaxValue;

            for (int i = 1; i < GManager.GetRowCount(); i++)
            {
                object obj;

                // Validate Column 1
                obj = GManager.GetDataValue(i, sbCol1Title);
                if (obj.ToString() == "")
                    return false;
                if (double.TryParse(obj.ToString(), out X) == false)
                    return false;

                // Validate Column 2
                obj = GManager.GetDataValue(i, sbCol2Title);
                if (obj.ToString() == "")
                    return false;
                if (double.TryParse(obj.ToString(), out Y) == false)
                    return false;

                dMaxX = Math.Max(dMaxX, X);
                dMinX = Math.Min(dMinX, X);

                dMaxY = Math.Max(dMaxY, Y);
                dMinY = Math.Min(dMinY, Y);

                lineSeries.Points.Add(X, Y);
            }

            arrSeries.Add(lineSeries);

            _chtManager.ChartSeriesClear();

            _chtManager.SetChartAxisTitleName(sbCol1Title, sbCol2Title);
            if (_chtManager.SetSeriesData(arrSeries) == false)
            {
                return false;
            }

            _chtMinMaxInfoX.Min = dMinX;
            _chtMinMaxInfoX.Max = dMaxX;
            _chtMinMaxInfoY.Min = dMinY;
            _chtMinMaxInfoY.Max = dMaxY;

            // The tick interval is a tenth of the larger of the biggest absolute value and the
            // span. For X from -2 to 8, max(8, 2, 10) = 10 gives 1; for Y all 5, max(5, 5, 0) = 5
            // gives 0.5.
            double dMaxInputAbs = Math.Max(Math.Abs(dMaxX), Math.Abs(dMinX));
            dMaxInputAbs = Math.Max(dMaxInputAbs, dMaxX - dMinX);
            _chtMinMaxInfoX.Interval = dMaxInputAbs / 10;

            dMaxInputAbs = Math.Max(Math.Abs(dMaxY), Math.Abs(dMinY));
            dMaxInputAbs = Math.Max(dMaxInputAbs, dMaxY - dMinY);
            _chtMinMaxInfoY.Interval = dMaxInputAbs / 10;

            _chtManager.SetChartAxisMinMaxInfo(_chtMinMaxInfoX, _chtMinMaxInfoY);

            return true;
        }

        /// <summary>
        /// Returns false without writing when Dlg2Data rejects the dialog. The list gains the new
        /// name later, through notifyUpdate.
        /// </summary>
        private bool AddShfc()
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();
            adapter.isConnectDB();

            if (Dlg2Data() == false)
            {
                return false;
            }

            return adapter.attrAdapter.AddShfc(this.FuntD);
        }

        /// <summary>
        /// Writes the dialog over the record at _curKey, which requires a list selection. It also
        /// fails if the dialog is invalid or the database connection check fails.
        /// </summary>
        private bool ModifyShfc()
        {
            if (lstFunction.SelectedItems.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_ITEM"), DBAdapter.GetProductName());
                return false;
            }

            if (Dlg2Data() == false)
            {
                return false;
            }

            DBAdapter adapter = DBAdapter.GetDocPoint();

            if (adapter.isConnectDB() == false)
            {
                return false;
            }

            return adapter.attrAdapter.ModifyShfc(this._curKey, this.FuntD);
        }

        /// <summary>
        /// Resolves each selected name to its key, skipping names that return 0, and deletes the
        /// keys in one call. The list entries are removed later, through notifyUpdate.
        /// </summary>
        private bool DeleteShfc()
        {
            if (lstFunction.SelectedItems.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_ITEM"), DBAdapter.GetProductName());
                return false;
            }

            DBAdapter adapter = DBAdapter.GetDocPoint();
            adapter.isConnectDB();

            List<uint> arrKey = new List<uint>();

            foreach (ListViewItem item in lstFunction.SelectedItems)
            {
                uint shfcKey = adapter.attrAdapter.GetShfcKey(item.Text);

                if (shfcKey > 0)
                {
                    arrKey.Add(shfcKey);
                }
            }

            return adapter.attrAdapter.DelShfc(arrKey.ToArray());
        }

        /// <summary>
        /// Reacts only to the _BUFFER_AFTER hint; all other hints and the other arguments are
        /// ignored.
        /// </summary>
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            if (lHint != D_UPDATE._BUFFER_AFTER)
            {
                return;
            }

            UpdateBuffer();
        }

        /// <summary>
        /// Replays the buffered commands in order. Add uses the buffered key, while delete and
        /// modify act on the current list selection.
        /// </summary>
        private void UpdateBuffer()
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();

            if (adapter == null)
            {
                return;
            }

            if (adapter.NCurrentBufferSize < 1)
            {
                return;
            }

            uint nKey = 0;

            for (int i = 0; i < adapter.NCurrentBufferSize; i++)
            {
                int nCommand = adapter.UpdateCommand[i];
                nKey = (uint)adapter.UpdateKey[i];

                if (nCommand == D_CMD.SHFC_ADD)
                {
                    InsertItem(nKey);
                }
                else if (nCommand == D_CMD.SHFC_DEL)
                {
                    DeleteItem();
                }
                else if (nCommand == D_CMD.SHFC_MFS)
                {
                    ModifyItem();
                }
            }
        }

        /// <summary>
        /// Lists a newly added record only if it can be read and has this dialog's table type, then
        /// makes it the sole selection and scrolls to it.
        /// </summary>
        private void InsertItem(uint key)
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();

            if (adapter.isConnectDB() == false)
            {
                return;
            }

            T_SHFC_CS shfcData = new T_SHFC_CS();

            if (adapter.attrAdapter.GetShfc(key, shfcData) == false)
            {
                return;
            }

            if (shfcData.nType != TableType)
            {
                return;
            }

            ListViewItem item = new ListViewItem();
            item.Text = shfcData.strName;

            lstFunction.Items.Add(item);

            // Selection 해제
            foreach (ListViewItem li in lstFunction.Items)
            {
                li.Selected = false;
            }

            int idx = lstFunction.Items.Count - 1;

            _curKey = key;
            // The flag makes the selection below skip the database reload, so the grid keeps the
            // rows it already shows.
            this.bFunctionChanging = true;
            lstFunction.Items[idx].Selected = true;
            lstFunction.EnsureVisible(idx);

        }

        private void DeleteItem()
        {
            if (lstFunction.SelectedItems.Count < 1)
            {
                return;
            }

            // Only the first selected item is removed. Once no selected item remains, the first
            // remaining item is selected; when the list becomes empty the grid is cleared so it
            // shows no deleted data.
            lstFunction.Items.Remove(lstFunction.SelectedItems[0]);
            if (lstFunction.SelectedItems.Count > 0)
            {
                return;
            }

            if (lstFunction.Items.Count > 0)
            {
                lstFunction.Items[0].Selected = true;
                lstFunction.EnsureVisible(0);
            }
            else
            {
                DataTable dataTable = _gridManager.GetDataTable();
                dataTable.Clear();
            }
        }

        /// <summary>
        /// Renames the first selected entry to the name box text, which is the name just saved by
        /// Modify.
        /// </summary>
        private void ModifyItem()
        {
            if (lstFunction.SelectedItems.Count < 1)
            {
                return;
            }

            ListViewItem curItem = lstFunction.SelectedItems[0];
            curItem.Text = txtName.Text;
            curItem.Selected = true;
        }

        # endregion

        # region Event Handlers

        /// <summary>
        /// Connecting and disconnecting through NotifyCtrl is tied to the window handle's creation
        /// and destruction.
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
        /// Runs on Load, which InitHandler attached; by then the managers used here are already
        /// assigned.
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e)
        {
            // Chart setup runs before any data can be plotted.
            InitCtrls();
            InitializeTable();

            this.InitList();

            // A preset key selects the matching entry by name once the list is filled; the list
            // must be loaded first for the search to find it.
            if (_curKey > 0)
            {
                DBAdapter adapter = DBAdapter.GetDocPoint();
                adapter.isConnectDB();

                T_SHFC_CS data = new T_SHFC_CS();
                adapter.attrAdapter.GetShfc(_curKey, data);

                ListViewRows.SelectByText(lstFunction, data.strName);

            }
        }

        /// <summary>
        /// The result is ignored; Dlg2Data or the adapter report the failures that show messages.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            this.AddShfc();
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
            this.ModifyShfc();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            this.DeleteShfc();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Loads the first selected entry by name into _curKey, the name box, the grid and the
        /// chart, unless the InsertItem flag is set. An empty selection does nothing.
        /// </summary>
        private void lstFunction_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.bFunctionChanging)
            {
                this.bFunctionChanging = false;
                return;
            }

            if (lstFunction.SelectedItems.Count == 0)
            {
                return;
            }

            DBAdapter adapter = DBAdapter.GetDocPoint();
            adapter.isConnectDB();

            ListViewItem item = lstFunction.SelectedItems[0];
            _curKey = adapter.attrAdapter.GetShfcKey(item.Text);

            T_SHFC_CS _shfcdata = new T_SHFC_CS();
            adapter.attrAdapter.GetShfc(this._curKey, _shfcdata);

            txtName.Text = _shfcdata.strName;
            InitGrid(_shfcdata);
            ChartRedraw();
        }

        # region Event Handlers for _gridManager

        private void OnValidateError(GridValidateErrorInfo errorInfo)
        {
            PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, this.GManager);
        }

        /// <summary>
        /// Rejects a row that fails the grid's validation. Otherwise the result of ChartRedraw
        /// becomes the handler's result, so a grid the chart cannot plot also yields false.
        /// </summary>
        private bool OnInsertRecord(int rowIndex)
        {
            GridValidateErrorInfo errorInfo = GManager.ValidateRowValues(rowIndex);

            if (errorInfo.ErrorCode != GridValidateErrorInfo.E_ERROR_CODE.NONE)
            {
                PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, this.GManager);
                return false;
            }

            return ChartRedraw();
        }

        private bool OnModifyRecord(int rowIndex, object DBKeyPrevious)
        {
            GridValidateErrorInfo errorInfo = GManager.ValidateRowValues(rowIndex);

            if (errorInfo.ErrorCode != GridValidateErrorInfo.E_ERROR_CODE.NONE)
            {
                PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, this.GManager);
                return false;
            }

            return ChartRedraw();
        }

        /// <summary>
        /// Refreshes the plot after a row deletion; the redraw result is not passed back.
        /// </summary>
        private void OnRowDeleted(int rowIndex)
        {
            ChartRedraw();
        }

        private void OnPasteRecord(int rowIndex, int numRows)
        {
            ChartRedraw();
        }

        /// <summary>
        /// Accepts a paste only into the new-row line starting at column 1, and appends each pasted
        /// row as a new record. Any other target returns false.
        /// </summary>
        private bool OnPasteClipboard(int rowIndex, int colIndex, DataTable dt)
        {
            int nRow = dt.Rows.Count;
            int nCol = dt.Columns.Count;

            if (GManager.IsAddNew())
            {
                if (colIndex != 1)
                {
                    return false;
                }

                double dValue;

                // Pre validation
                for (int i = 0; i < nRow; i++)
                {
                    object obj;

                    obj = dt.Rows[i][0];
                    if (DBNull.Value.Equals(obj)) return false;
                    if (double.TryParse(obj.ToString(), out dValue) == false) return false;

                    if (nCol == 2)
                    {
                        obj = dt.Rows[i][1];
                        if (double.TryParse(obj.ToString(), out dValue) == false) return false;
                    }
                }

                DataRow dr = null;

                GManager.BeginUpdate();

                // Unique checks stay locked during the batch, and both the failure exit and the
                // normal exit end the update and unlock.
                GManager.LockUniqueContraints();

                for (int i = 0; i < nRow; i++)
                {
                    dr = GManager.GetNewRow();

                    // At most as many columns are copied as the table has, so a one-column paste
                    // fills only the first column.
                    for (int j = 0; j < nCol && j < dr.Table.Columns.Count; j++)
                    {
                        dr[j] = dt.Rows[i][j];
                    }

                    bool bRet = GManager.InsertRecord(dr);
                    if (bRet == false)
                    {
                        GManager.EndUpdate();
                        GManager.UnLockUniqueContraints();
                        return false;
                    }
                }

                GManager.EndUpdate();
                GManager.UnLockUniqueContraints();

                ChartRedraw();

                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion
        #endregion
    }
}
