/*
 * Edits the curve records stored in the model database. A list shows each record's name, with its
 * key kept in a second sub-item that the single list column does not show. Selecting a row loads
 * that record into the shared FuntD buffer, and from there into the name box, the
 * constant/variable radio buttons, the constant editor, the P–Mv grid and the chart. Add, Modify
 * and Delete write FuntD or keys to the database but leave the list alone; notifyUpdate keeps the
 * list in step by replaying the database's update buffer through InsertItem, DeleteItem and
 * ModifyItem. FuntD is scratch storage shared by every load, so InitList, InsertItem and
 * ModifyItem overwrite whatever the dialog last loaded. Grid edits, pastes, row deletes and mode
 * changes all end in ChartRedraw, which rebuilds the one plotted series from the grid or from the
 * constant.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using GTS2D_adp;
using MAF.UI.Forms.Chart;
using MAF.UI.Forms.Grid;
using Syncfusion.Windows.Forms.Chart;
using Syncfusion.Windows.Forms.Grid;
using gdbAdapter;

namespace CymeVio
{
    public partial class MVLogPFunction : SFormBase, DBUpdateConnector
    {
        /// <summary>
        /// Key of the record the dialog shows. 0 means none, because Data2Dlg treats any key below
        /// 1 as a new, default-initialized record.
        /// </summary>
        private uint _curKey = 0;
        public uint CurKey 
        {
            get
            {
                return _curKey;
            }
            set
            {
                _curKey = value;
            }
        }

        /// <summary>
        /// Working copy of one curve record. GetMpfc fills it in several places and Dlg2Data fills
        /// it too, so its content is only meaningful right after the call that filled it.
        /// </summary>
        private T_MPFC_CS _mpfcData = new T_MPFC_CS();
        public T_MPFC_CS FuntD
        {
            get
            {
                return _mpfcData;
            }
            set
            {
                _mpfcData = value;
            }
        }

        /// <summary>
        /// Wrapper over the grid's data table, taken from _edgFuncGrid in the constructor.
        /// InitializeTable and everything after it depend on it being set.
        /// </summary>
        private GridPreManager _gridManager = null;
        public GridPreManager GManager
        {
            get
            {
                return _gridManager;
            }
            set
            {
                this._gridManager = value;
            }
        }

        private ChartManager _chtManager = null;
        /// <summary>
        /// Axis ranges carried from one ChartRedraw to the next. Each redraw starts the axes in
        /// auto mode with these values, then overwrites them with the ranges the chart computed and
        /// pins the axes to those.
        /// </summary>
        private MinMaxInfo _chtMinMaxInfoX = new Syncfusion.Windows.Forms.Chart.MinMaxInfo(0, 0, 0);
        private MinMaxInfo _chtMinMaxInfoY = new Syncfusion.Windows.Forms.Chart.MinMaxInfo(0, 0, 0);
        private List<ChartSeries> _series = new List<ChartSeries>();

        /// <summary>
        /// Set while code adds items or clears the selection, so lstFunction_SelectedIndexChanged
        /// does not reload a record for each programmatic change.
        /// </summary>
        private bool _isListChanging = false;
        /// <summary>
        /// Set during OnLoadForm so the radio-button and constant-editor handlers do not redraw
        /// while Data2Dlg assigns their values.
        /// </summary>
        private bool _isStateChanging = false;

        private string[] orgGridTitle = { "P", "Mv" };
        /// <summary>
        /// These two strings are the DataTable column names created in SetTableData and also the
        /// keys every GetDataValue call uses, so they must stay identical. They embed whatever unit
        /// text cAdapter.GetUnitSystem returns.
        /// </summary>
        private string _gridTitleP = string.Format("P({0})", cAdapter.GetUnitSystem(D_UNITSYS._PRESSURE));
        private string _gridTitleMv = string.Format("Mv({0})", cAdapter.GetUnitSystem(D_UNITSYS._RSTRESS));
        /// <summary>
        /// Axis titles only; the chart receives the raw grid numbers.
        /// </summary>
        private string _chartTitleP = string.Format("log P({0})", cAdapter.GetUnitSystem(D_UNITSYS._PRESSURE));
        private string _chartTitleMv = string.Format("log Mv({0})", cAdapter.GetUnitSystem(D_UNITSYS._RSTRESS));

        /// <summary>
        /// GManager must be assigned before InitializeTable, which registers callbacks on it and
        /// builds its table. The chart manager is fetched last and is first used in InitCtrls at
        /// Load.
        /// </summary>
        public MVLogPFunction()
        {
            InitializeComponent();

            ApplyLanguage();
            InitHandler();

            GManager = _edgFuncGrid.GridManager;

            InitializeTable();

            _chtManager = _chtFunc.GetManager();
        }

        /// <summary>
        /// Runs at finalization and detaches the handlers that InitHandler attached.
        /// </summary>
        ~MVLogPFunction()
        {
            FreeHandler();
        }

        protected override void ApplyLanguage()
        {
            // 다이얼로그의 Control의 캡션 및 문자열 리소스를 설정한다.
            this._grpMvLogPDataCurve.Text = TM._LS("IDS_CMD_MVLOGPFUNC_DATA");

            this.btnExport.Text = TM._LS("IDS_EXPORT") + " ...";
            this.btnImport.Text = TM._LS("IDS_IMPORT") + " ...";

            this.btnAdd.Text = TM._LS("IDS_ADD");
            this.btnDelete.Text = TM._LS("IDS_DEL");
            this.btnClose.Text = TM._LS("IDS_CLOSE");

            this.columnHeader.Text = TM._LS("IDS_NAME");
            this.btnModify.Text = TM._LS("IDS_MODIFY");

            this.lblName.Text = TM._LS("IDS_NAME");
            this._grpName.Text = TM._LS("IDS_NAME");
            this._grpData.Text = TM._LS("IDS_DATA");
            this._grpUseType.Text = TM._LS("IDS_CMD_MVLOGPFUNC_VALUE");
            this.rdoVariable.Text = TM._LS("IDS_CMD_VARIABLE");
            this.rdoConstant.Text = TM._LS("IDS_CMD_CONSTANT");

            this.Text = TM._LS("IDS_CMD_MVLOGPFUNC");
        }

        /// <summary>
        /// Configures the chart and the constant editor once, at Load, before Data2Dlg draws
        /// anything. The unit type set here on edtConstant and untConstant replaces the one the
        /// designer assigns.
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
            string name = axis.Font.FontFamily.Name;
            Font newfont = CommonParam.chartFont;
            axis.Font = newfont;

            axis = _chtManager.GetPrimaryYAxis();
            name = axis.Font.FontFamily.Name;
            newfont = CommonParam.chartFont;
            axis.Font = newfont;

            _chtFunc.BackInterior = CommonParam.syncBrushChartBack;
            _chtFunc.ChartArea.BackInterior = CommonParam.syncBrushChartBack;

            _chtFunc.PrimaryXAxis.ForeColor = Color.Black;
            _chtFunc.PrimaryXAxis.LineType.ForeColor = Color.Black;
            _chtFunc.PrimaryYAxis.ForeColor = Color.Black;
            _chtFunc.PrimaryYAxis.LineType.ForeColor = Color.Black;

            this.edtConstant.SetUnitType(D_UNITSYS._RSTRESS);
            this.untConstant.SetUnitType(D_UNITSYS._RSTRESS);
        }

        /// <summary>
        /// Loads the record named by CurKey into FuntD and the controls. A key that cannot be read
        /// is reset to 0, and with key 0 FuntD is re-initialized, so an empty dialog never shows
        /// leftovers from an earlier GetMpfc. nUseOpt 0 checks Constant and 1 checks Variable.
        /// </summary>
        public override void Data2Dlg()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            db.isConnectDB();
            if (CurKey > 0 && !db.attrAdapter.GetMpfc(CurKey, FuntD))
            {
                CurKey = 0;
            }
            if (CurKey < 1)
            {
                FuntD.Initialize();
            }

            txtName.Text = FuntD.strName;
            rdoConstant.Checked = (FuntD.nUseOpt == 0);
            rdoVariable.Checked = (FuntD.nUseOpt == 1);
            edtConstant.SetValue(FuntD.dXValueAll);

            CtrlManager();
            // InitGrid must refill the grid before ChartRedraw, because ChartRedraw reads its
            // points from the grid rather than from FuntD.
            InitGrid();
            ChartRedraw();
        }

        /// <summary>
        /// Copies the dialog into FuntD for Add and Modify. It returns false on an empty name, on a
        /// failed commit of the cell being edited, or on any grid row whose P or Mv is null or not
        /// a number.
        /// </summary>
        public override bool Dlg2Data()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            db.isConnectDB();
            if (txtName.Text == "")
            {
                MessageBox.Show(TM._LS("IDS_ERROR_NONAME"), DBAdapter.GetProductName());
                return false;
            }

            // An open cell edit is committed first so the loop below reads the value the user
            // typed.
            if (GManager.IsEditing())
            {
                if (!GManager.SaveCurrentEditing())
                    return false;
            }

            // FuntD is reset before it is filled. After a false return from the row loop it holds
            // only the rows read so far, and both callers stop on false.
            FuntD.Initialize();

            // Data Set
            FuntD.strName = txtName.Text;
            // Stored as 1 for a variable table and 0 for a constant, the same codes Data2Dlg reads
            // back.
            FuntD.nUseOpt = (rdoVariable.Checked ? 1 : 0);
            // The constant is saved in both modes, and the grid rows below are saved even in
            // constant mode.
            FuntD.dXValueAll = edtConstant.GetValue();

            int i = 0;
            T_MPFC_BASE_CS listD;
            // Row 0 is the header row, so data rows run from 1 to GetRowCount()-1. With three data
            // points GetRowCount() is 4 and i takes 1, 2 and 3.
            for (i = 1; i < GManager.GetRowCount(); i++)
            {
                listD = new T_MPFC_BASE_CS();
                object value = GManager.GetDataValue(i, _gridTitleP);
                if (DBNull.Value.Equals(value))
                    return false;
                if (!double.TryParse(value.ToString(), out listD.p))
                    return false;

                value = GManager.GetDataValue(i, _gridTitleMv);
                if (DBNull.Value.Equals(value))
                    return false;
                if (!double.TryParse(value.ToString(), out listD.x))
                    return false;

                FuntD.aData.Add(listD);
            }
            return true;
        }

        #region 컨트롤 관리 메소드
        /// <summary>
        /// Wires the grid callbacks, creates the table schema, then sets styles, widths, formats
        /// and sorting. The layout below assumes the two-column table: grid column 0 is the row
        /// number, column 1 is P and column 2 is Mv.
        /// </summary>
        private void InitializeTable()
        {
            // Predefined Call Back Function
            GManager.ValidateError = new GridPreManager._DValidateError(OnValidateError);
            GManager.INSRecord = new GridPreManager._DInsertRecord(OnInsertRecord);
            GManager.MODRecord = new GridPreManager._DModifyRecord(OnModifyRecord);
            GManager.RowDeleted = new GridPreManager._DRowDeleted(OnRowDeleted);
            GManager.PasteClipboard = new GridPreManager._DPasteClipboard(OnPasteClipboard);

            SetTableData();

            GManager.AllowDragSelectedCols(false);
            GManager.ResizeColsBehavior(GridResizeCellsBehavior.None);

            // Range StyleInfo
            List<GridRangeStyle> arrGridRangeStyle = new List<GridRangeStyle>();
            
            GridRangeStyle GRStyle;
            GridStyleHelper.MakeTextBoxCellType_Right(out GRStyle, GridRangeInfo.Cols(1, 2), typeof(double));
            arrGridRangeStyle.Add(GRStyle);

            GManager.SetGridRangeStyles(arrGridRangeStyle);

            // ColWidth Info
            List<GridColWidth> arrGridColWidth = new List<GridColWidth>();
            arrGridColWidth.Add(new GridColWidth(0, 30));   // index
            arrGridColWidth.Add(new GridColWidth(1, 72));   // gfloat
            arrGridColWidth.Add(new GridColWidth(2, 72));   // gfloat

            GManager.SetColWidthInfo(arrGridColWidth);

            // RowHeight Info
            List<GridRowHeight> arrGridRowHeight = new List<GridRowHeight>();
            arrGridRowHeight.Add(new GridRowHeight(0, 50));   // Header 행의 높이를 50으로 설정

            GManager.SetRowHeightInfo(arrGridRowHeight);

            // Number Format
            GManager.SetColumnCellFormat(1, "0.####");
            GManager.SetColumnCellFormat(2, "0.####");

            // Initialize Sorting
            GManager.SetPreOrderList(1, 0); // Column 1 기준으로 고정 상단 배치.. 기준 데이터 고정.
            GManager.InitializeHeaderDataForSort();
            GManager.SortAfterCellValueChanged(true); // AddNew 시 외에는 CellValue 바뀌면 바로 정렬한다.
        }

        /// <summary>
        /// Fills the list with every stored record that can be read: one row per key, with the name
        /// as text and the key as the second sub-item that DeleteItem and ModifyItem parse back.
        /// Each GetMpfc overwrites FuntD, so Data2Dlg must run afterwards to reload or reset it.
        /// </summary>
        private void InitList()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            db.isConnectDB();

            uint[] keyList;
            db.attrAdapter.GetMpfcKeyList(out keyList);

            ListViewItem item = new ListViewItem();
            // _isListChanging guards the selection handler while items are added.
            _isListChanging = true;
            foreach (uint key in keyList)
            {
                if (db.attrAdapter.GetMpfc(key, FuntD))
                {
                    item = new ListViewItem();
                    item.Text = FuntD.strName;
                    item.SubItems.Add(key.ToString());
                    lstFunction.Items.Add(item);
                }
            }
            _isListChanging = false;
        }

        /// <summary>
        /// Rebuilds the grid's DataTable from FuntD.aData in list order, one row per point, with P
        /// in column 0 and Mv in column 1. An empty aData leaves an empty table. The cursor is then
        /// put on the first data cell, grid row 1, column 1.
        /// </summary>
        private void InitGrid()
        {
            DataTable dtTable = _gridManager.GetDataTable();

            GManager.BeginUpdate();
            dtTable.Clear();
            {
                DataRow dtRow;
                for (int i = 0; i < FuntD.aData.Count; i++)
                {
                    dtRow = dtTable.NewRow();

                    dtRow[0] = FuntD.aData[i].p;
                    dtRow[1] = FuntD.aData[i].x;

                    dtTable.Rows.Add(dtRow);
                }
            }
            GManager.EndUpdate();
            GManager.Refresh();

            GManager.CurrentCellMoveTo(1, 1);
        }
        #endregion

        #region 컨트롤 핸들러
        private void InitHandler()
        {
            this.Load += new EventHandler(OnLoadForm);
            this.edtConstant.TextChanged += new EventHandler(txtMv_TextChanged);
            this.btnImport.Click += new EventHandler(btnImport_Click);
            this.btnExport.Click += new EventHandler(btnExport_Click);
            this.btnAdd.Click += new EventHandler(btnAdd_Click);
            this.btnModify.Click += new EventHandler(btnModify_Click);
            this.btnDelete.Click += new EventHandler(btnDelete_Click);
            this.btnClose.Click += new EventHandler(btnClose_Click);
            this.lstFunction.SelectedIndexChanged += new EventHandler(lstFunction_SelectedIndexChanged);
        }

        private void FreeHandler()
        {
            this.Load -= new EventHandler(OnLoadForm);
            this.edtConstant.TextChanged -= new EventHandler(txtMv_TextChanged);
            this.btnImport.Click -= new EventHandler(btnImport_Click);
            this.btnExport.Click -= new EventHandler(btnExport_Click);
            this.btnAdd.Click -= new EventHandler(btnAdd_Click);
            this.btnModify.Click -= new EventHandler(btnModify_Click);
            this.btnDelete.Click -= new EventHandler(btnDelete_Click);
            this.btnClose.Click -= new EventHandler(btnClose_Click);
            this.lstFunction.SelectedIndexChanged -= new EventHandler(lstFunction_SelectedIndexChanged);
        }

        /// <summary>
        /// grid에 입력되어있는 값을 파일에 쓰기위해 추출하는 함수
        /// </summary>
        /// <param name="aValues"></param>
        private void GetGridData(ref List<string> aValues)
        {
            // Reading stops at the first row with a null or non-numeric cell, so only the rows
            // before it are written out. Each line is "P, Mv": for example, 100 and 0.05 give
            // "100, 0.05", the form SetGirdData splits back on the comma.
            for (int i = 1; i < GManager.GetRowCount(); i++)
            {
                double dValueP; double dValueMv;
                object value = GManager.GetDataValue(i, _gridTitleP);
                if (DBNull.Value.Equals(value))
                    return;
                if (!double.TryParse(value.ToString(), out dValueP))
                    return;
                value = GManager.GetDataValue(i, _gridTitleMv);
                if (DBNull.Value.Equals(value))
                    return;
                if (!double.TryParse(value.ToString(), out dValueMv))
                    return;

                aValues.Add(String.Format("{0}, {1}", dValueP.ToString(), dValueMv.ToString()));
            }
        }

        /// <summary>
        /// Replaces FuntD.aData with the imported lines and refreshes the grid. Each line is split
        /// on commas: the first part is P, the second is Mv, and any further parts are ignored, so
        /// "100, 0.05" gives p 100 and x 0.05 (double.TryParse accepts the leading space). The
        /// first bad line is reported by its 1-based position and ends the import before InitGrid,
        /// so the grid keeps its old rows while aData holds the lines parsed so far.
        /// </summary>
        private void SetGirdData(List<string> aValues)
        {
            FuntD.aData.Clear();

            T_MPFC_BASE_CS listD;
            uint nth = 1;

            string[] parsedValue;
            foreach (string strValue in aValues)
            {
                listD = new T_MPFC_BASE_CS();
                parsedValue = strValue.Split(new char[]{','});

                if (!double.TryParse(parsedValue[0], out listD.p))
                {
                    MessageBox.Show(String.Format(TM._LS("IDS_CMD_ERR_NTH_DATA_"), nth.ToString()), DBAdapter.GetProductName());
                    return;
                }
                if (parsedValue.Length < 2 || !double.TryParse(parsedValue[1], out listD.x))
                {
                    MessageBox.Show(String.Format(TM._LS("IDS_CMD_ERR_NTH_DATA_"), nth.ToString()), DBAdapter.GetProductName());
                    return;
                }
                FuntD.aData.Add(listD);

                nth++;
            }

            InitGrid();
        }

        /// <summary>
        /// Creates the two-column table behind the grid. P may not be null and must be unique, so
        /// the DataTable rejects two points with the same pressure. Mv may not be null and defaults
        /// to 0 for a new row.
        /// </summary>
        private void SetTableData()
        {
            DataTable dt = new DataTable("Function");
            DataColumn NewColumn;

            // Column 1. P
            NewColumn = dt.Columns.Add(_gridTitleP);
            NewColumn.DataType = typeof(double);
            NewColumn.AllowDBNull = false;
            NewColumn.Unique = true;

            // Column 2. Mv
            NewColumn = dt.Columns.Add(_gridTitleMv);
            NewColumn.DataType = typeof(double);
            NewColumn.DefaultValue = 0d;
            NewColumn.AllowDBNull = false;

            GManager.SetDataTable(dt);
        }

        /// <summary>
        /// Replots the single line series and returns false when there is nothing to draw: no data
        /// row in variable mode, or a constant of exactly 0 in constant mode. These early returns,
        /// and a row that fails to read, happen before ChartSeriesClear, so the series already on
        /// the chart stays. In constant mode it plots 11 points at x = 0..10, all at the constant;
        /// for example, 0.02 gives a flat line from (0, 0.02) to (10, 0.02).
        /// </summary>
        private bool ChartRedraw()
        {
            // The axes go back to auto mode first so the chart can compute ranges for the new
            // data.
            _chtManager.SetPrimaryXAxisValueType(MAFChartValueType.Auto, _chtMinMaxInfoX);
            _chtManager.SetPrimaryYAxisValueType(MAFChartValueType.Auto, _chtMinMaxInfoY);
            if (this.rdoVariable.Checked)
            {
                // GetRowCount includes the header row, so a count below 2 means there are no data
                // rows.
                if (GManager.GetRowCount() < 2)
                    return false;
            }
            else
            {
                if (edtConstant.GetValue() == 0)
                    return false;
            }

            ChartSeries series = new ChartSeries();
            series.Type = ChartSeriesType.Line;
            series.Style.Border.Width = 2.0F;
            series.Style.Interior = CommonParam.syncBrushChartLine;

            _series.Clear();

            double dValueX = 0;
            double dValueY = 0;
            double Max_X = Double.MinValue;
            double Min_X = Double.MaxValue;
            double Max_Y = Double.MinValue;
            double Min_Y = Double.MaxValue;

            if (this.rdoVariable.Checked)
            {
                for (int i = 1; i < GManager.GetRowCount(); i++)
                {
                    object value = GManager.GetDataValue(i, _gridTitleP);
                    if (DBNull.Value.Equals(value))
                        return false;
                    if (!double.TryParse(value.ToString(), out dValueX))
                        return false;

                    value = GManager.GetDataValue(i, _gridTitleMv);
                    if (DBNull.Value.Equals(value))
                        return false;
                    if (!double.TryParse(value.ToString(), out dValueY))
                        return false;

                    Max_X = Math.Max(Max_X, dValueX);
                    Min_X = Math.Min(Min_X, dValueX);
                    Max_Y = Math.Max(Max_Y, dValueY);
                    Min_Y = Math.Min(Min_Y, dValueY);

                    series.Points.Add(dValueX, dValueY);
                }
            }
            else
            {
                dValueY = edtConstant.GetValue();
                Max_X = 10;
                Min_X = 0;
                Max_Y = dValueY;
                Min_Y = dValueY;

                for (int i = 0; i <= 10; ++i)
                {
                    dValueX = i;
                    series.Points.Add(dValueX, dValueY);
                }
            }

            _series.Add(series);

            _chtManager.ChartSeriesClear();
            _chtManager.SetChartAxisTitleName(_chartTitleP, _chartTitleMv);
            if (!_chtManager.SetSeriesData(_series))
                return false;

            // The ranges the chart just computed are read back and pinned as fixed intervals. This
            // also stores them in the fields for the next redraw's auto step.
            _chtManager.GetChartAxisMinMaxInfo(ref _chtMinMaxInfoX, ref _chtMinMaxInfoY);
            _chtManager.SetPrimaryXAxisValueType(MAFChartValueType.Double, _chtMinMaxInfoX);
            _chtManager.SetPrimaryYAxisValueType(MAFChartValueType.Double, _chtMinMaxInfoY);

            return true;
        }

        /// <summary>
        /// Enables the controls of the chosen mode: import, export and the grid for a variable
        /// table, and the constant editor for a constant. The grid's cell and header styles are
        /// greyed in constant mode, inside BeginUpdate/EndUpdate so they repaint once.
        /// </summary>
        private void CtrlManager()
        {
            btnImport.Enabled = btnExport.Enabled = rdoVariable.Checked;
            edtConstant.Enabled = rdoConstant.Checked;

            _edgFuncGrid.Enabled = rdoVariable.Checked;

            // Normal Style 설정
            GridStyleInfo gInfo = _gridManager.GetTableStyleInfo();

            // Header Style 설정
            GridStyleInfo gHeaderInfo = _gridManager.GetBaseStyleMapStyleInfo("Header");

            _gridManager.BeginUpdate();

            gHeaderInfo.TextColor = (rdoVariable.Checked ? Color.Black : Color.WhiteSmoke);
            gInfo.BackColor = (rdoVariable.Checked ? Color.White : SystemColors.Control);
            gInfo.TextColor = (rdoVariable.Checked ? Color.Black : Color.WhiteSmoke);

            _gridManager.EndUpdate();

            _gridManager.Refresh();
        }
        #endregion

        #region DBUpdateConnector
        /// <summary>
        /// Called through NotifyCtrl, to which the form connects in OnHandleCreated. Only the
        /// _BUFFER_AFTER hint is handled; every other hint is ignored.
        /// </summary>
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            if (lHint == D_UPDATE._BUFFER_AFTER)
                UpdateBuffer();
        }
        #endregion

        #region private function
        /// <summary>
        /// Replays the database's update buffer in order to keep the list in step. ADD appends a
        /// row and DEL removes the rows with that key. A modification arrives as an MPFC_MFD entry
        /// followed by an MPFC_MFS entry: the MFD key is held in nOldKey, and at the MFS entry
        /// ModifyItem(MFS key, held key) is called. So for MFD 5 then MFS 7, the row whose key is 7
        /// gets the name of record 5 and its key text becomes 5. nOldKey is cleared after each MFS.
        /// </summary>
        private void UpdateBuffer()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (db == null)
                return;
            if (db.NCurrentBufferSize < 1)
                return;

            uint nKey = 0;
            uint nOldKey = 0;

            for (int i = 0; i < db.NCurrentBufferSize; i++)
            {
                int cmd = db.UpdateCommand[i];
                nKey = (uint)db.UpdateKey[i];

                if (cmd == D_CMD.MPFC_ADD)
                {
                    InsertItem(nKey);
                }
                else if( cmd == D_CMD.MPFC_DEL)
                {
                    DeleteItem(nKey);
                }
                else if( cmd == D_CMD.MPFC_MFS)
                {
                    ModifyItem(nKey, nOldKey);
                    nOldKey = 0;
                }
                else if( cmd == D_CMD.MPFC_MFD)
                {
                    nOldKey = nKey;
                }
            }
        }

        /// <summary>
        /// Loads the new record into FuntD and appends it as the last row, scrolled into view. A
        /// key that cannot be read adds nothing. Afterwards FuntD holds this record, not what the
        /// controls show.
        /// </summary>
        private void InsertItem(uint key)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB())
                return;

            if (!db.attrAdapter.GetMpfc(key, FuntD))
                return;

            ListViewItem item = new ListViewItem();
            item.Text = FuntD.strName;
            item.SubItems.Add(key.ToString());
            lstFunction.Items.Add(item);

            lstFunction.EnsureVisible(lstFunction.Items[lstFunction.Items.Count - 1].Index);
        }

        /// <summary>
        /// Removes every row whose stored key equals key, then selects a neighbouring row.
        /// </summary>
        private void DeleteItem(uint key)
        {
            int i;
            uint nKey = 0;

            int count = lstFunction.Items.Count;
            if (count < 1)
                return;

            List<int> aDelIndex = new List<int>();
            for (i = 0; i < lstFunction.Items.Count; i++)
            {
                if (UInt32.TryParse(lstFunction.Items[i].SubItems[1].Text, out nKey))
                {
                    if (key == nKey)
                    {
                        aDelIndex.Add(i);
                    }
                }
            }

            // Indices are removed from the highest down so the lower indices stay valid while rows
            // shift up.
            aDelIndex.Sort(); // List에서 끝에서 부터 지우기 위해 Index Sorting하기

            // Refine data
            for (i = (aDelIndex.Count - 1); i >= 0; i--)
            {
                lstFunction.Items.RemoveAt(aDelIndex[i]);
            }
            lstFunction.Update();
            // Clearing the selection under _isListChanging avoids a record load for each
            // deselected row.
            _isListChanging = true;
            foreach (ListViewItem item in lstFunction.Items)
            {
                item.Selected = false;
            }
            _isListChanging = false;

            // Selects the row now at the first deleted index, or the last row if that index is
            // past the end. With five rows, deleting index 4 leaves four rows and selects index 3,
            // while deleting index 1 selects the new row 1. With no rows left, nothing is
            // selected. This selection runs with _isListChanging false, so it loads the record
            // into the dialog.
            int nReArrange = -1;
            if (aDelIndex.Count > 0)
            {
                if (lstFunction.Items.Count > 0)
                {
                    if (aDelIndex[0] < (lstFunction.Items.Count - 1))  // Index가 0 부터임.
                        nReArrange = aDelIndex[0];
                    else
                        nReArrange = (lstFunction.Items.Count - 1);
                }
            }

            if (nReArrange >= 0)
            {
                lstFunction.Items[nReArrange].Selected = true;
                lstFunction.EnsureVisible(nReArrange);
            }
        }

        /// <summary>
        /// Finds rows whose stored key equals oldKey and, if record newKey can be read, writes that
        /// record's name and newKey into the row. FuntD is left holding record newKey.
        /// </summary>
        private void ModifyItem(uint oldKey, uint newKey)
        {
            uint nKey = 0;
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB())
                return;

            for (int i = 0; i < lstFunction.Items.Count; i++)
            {
                if (UInt32.TryParse(lstFunction.Items[i].SubItems[1].Text, out nKey))
                {
                    if (oldKey == nKey)
                    {
                        if (db.attrAdapter.GetMpfc(newKey, FuntD))
                        {
                            lstFunction.Items[i].Text = FuntD.strName;
                            lstFunction.Items[i].SubItems[1].Text = newKey.ToString();
                            lstFunction.EnsureVisible(i);
                        }
                    }
                }
            }
            lstFunction.Update();
        }
        #endregion

        #region override
        /// <summary>
        /// Registration with NotifyCtrl lasts as long as the window handle, so notifyUpdate arrives
        /// only while the form has a handle.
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
        #endregion

        #region EVENT_HANDLER (Dlg Event)
        /// <summary>
        /// Load-time setup runs in this order: chart and editor settings, then the list, then the
        /// record for CurKey. _isStateChanging keeps the radio and editor handlers quiet while
        /// Data2Dlg sets them, and Data2Dlg redraws once itself.
        /// </summary>
        void OnLoadForm(object sender, EventArgs e)
        {
            _isStateChanging = true;
            InitCtrls();
            InitList();
            Data2Dlg();
            _isStateChanging = false;
        }

        /// <summary>
        /// Attached to the radio button's Click in the designer. It re-enables the controls for the
        /// new mode and replots; OnClickedRdoConstant does the same.
        /// </summary>
        private void OnClickedRdoVariable(object sender, EventArgs e)
        {
            if (_isStateChanging)
                return;

            CtrlManager();
            ChartRedraw();
        }

        private void OnClickedRdoConstant(object sender, EventArgs e)
        {
            if (_isStateChanging)
                return;

            CtrlManager();
            ChartRedraw();
        }

        /// <summary>
        /// Replots on every text change of the constant so the flat line follows the typed value.
        /// </summary>
        private void txtMv_TextChanged(object sender, EventArgs e)
        {
            if (_isStateChanging)
                return;

            ChartRedraw();
        }

        /// <summary>
        /// Reads the chosen .gmp file into lines and hands them to SetGirdData. A cancelled dialog
        /// changes nothing.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            string strFilePath = "";
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = TM._LS("IDS_CMD_MVLOGPFUNC_FILTER") + "(*.gmp)|*.gmp||";
            dlg.FileName = "";
            dlg.DefaultExt = "gmp";

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                strFilePath = dlg.FileName;
            }
            else
                return;

            List<string> aValues = new List<string>();
            UtilFunction.Instance.ImportData(strFilePath, ref aValues);
            SetGirdData(aValues);
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFile = new SaveFileDialog();
            saveFile.ShowHelp = true;
            saveFile.Filter = TM._LS("IDS_CMD_MVLOGPFUNC_FILTER") + "(*.gmp)|*.gmp||";
            saveFile.DefaultExt = "gmp";

            string strFilePath;
            if (saveFile.ShowDialog() == DialogResult.OK)
            {
                strFilePath = saveFile.FileName;

                if (strFilePath != null && strFilePath != string.Empty)
                {
                    // ".gmp" is appended only when the path does not contain that text anywhere,
                    // so a name that already contains it keeps the path as typed.
                    if (!(strFilePath.Contains(".gmp")))
                        strFilePath = strFilePath + ".gmp";

                    List<string> aValues = new List<string>();
                    GetGridData(ref aValues);
                    UtilFunction.Instance.ExportData(strFilePath, aValues);
                }
            }
        }

        /// <summary>
        /// Saves the dialog as a new record. The list is not touched here; its rows change only
        /// when UpdateBuffer replays the database's update buffer.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (!(Dlg2Data()))
                return;

            DBAdapter db = DBAdapter.GetDocPoint();
            db.isConnectDB();

            db.attrAdapter.AddMpfc(FuntD);
        }

        /// <summary>
        /// Overwrites the record whose key is looked up from the selected row's displayed name with
        /// the dialog's content. Dlg2Data runs first, and a false return leaves the database
        /// unchanged. The key in the row's second sub-item is not used here.
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            if (lstFunction.SelectedItems.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_ITEM"), DBAdapter.GetProductName());
                return;
            }

            if (!Dlg2Data())
                return;

            DBAdapter db = DBAdapter.GetDocPoint();
            db.isConnectDB();

            CurKey = db.attrAdapter.GetMpfcKey(lstFunction.SelectedItems[0].Text);
            db.attrAdapter.ModifyMpfc(CurKey, FuntD);
        }

        /// <summary>
        /// Deletes every selected record in one call, resolving each key from its displayed name
        /// and skipping names whose key comes back below 1.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lstFunction.SelectedItems.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_ITEM"), DBAdapter.GetProductName());
                return;
            }

            DBAdapter db = DBAdapter.GetDocPoint();
            db.isConnectDB();

            List<uint> aKey = new List<uint>();
            uint nKey;
            foreach (ListViewItem item in lstFunction.SelectedItems)
            {
                nKey = db.attrAdapter.GetMpfcKey(item.Text);
                if (nKey >= 1)
                {
                    aKey.Add(nKey);
                }
            }
            db.attrAdapter.DelMpfc(aKey.ToArray());
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Loads the clicked record. SelectedIndexChanged also fires when a row is only deselected,
        /// which the count check skips, and programmatic changes are skipped through
        /// _isListChanging. The key is looked up by the row's name, not read from its sub-item.
        /// </summary>
        private void lstFunction_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isListChanging)
                return;

            if (lstFunction.SelectedItems.Count == 0)
                return;

            DBAdapter db = DBAdapter.GetDocPoint();
            db.isConnectDB();

            CurKey = db.attrAdapter.GetMpfcKey(lstFunction.SelectedItems[0].Text);
            Data2Dlg();
        }

        /// <summary>
        /// 데이터 입력 에러가 발생했을때 GridPreManager 에 의해 호출되는 Callback
        /// </summary>
        /// <param name="errorInfo"></param>
        private void OnValidateError(GridValidateErrorInfo errorInfo)
        {
            PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, GManager);
        }

        /// <summary>
        /// 새로운 행이 입력된후 GridManager 에 의해 호출되는 Callback
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <returns></returns>
        private bool OnInsertRecord(int rowIndex)
        {
            // An ErrorCode of -1 means the row passed validation. Any other code is shown and
            // false is returned; otherwise ChartRedraw's result is returned, and OnModifyRecord
            // does the same.
            GridValidateErrorInfo errorInfo = GManager.ValidateRowValues(rowIndex);
            if ((int)errorInfo.ErrorCode != -1)
            {
                PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, GManager);
                return false;
            }

            // Data update

            return ChartRedraw();
        }

        /// <summary>
        /// 기존 행의 데이터 값이 수정된후 GridManager 에 의해 호출되는 Callback
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <returns></returns>
        private bool OnModifyRecord(int rowIndex, object DBKeyPrevious)
        {
            GridValidateErrorInfo errorInfo = GManager.ValidateRowValues(rowIndex);
            if ((int)errorInfo.ErrorCode != -1)
            {
                PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, GManager);
                return false;
            }

            return ChartRedraw();
        }

        /// <summary>
        /// 행이 삭제된후 GridManager 에 의해 호출되는 Callback
        /// </summary>
        /// <param name="rowIndex"></param>
        private void OnRowDeleted(int rowIndex)
        {
            // Data update
            ChartRedraw();
        }

        /// <summary>
        /// 클립보드 데이터 붙혀넣기를 수행할때 GridManager 에 의해 호출되는 Callback
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="colIndex"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        private bool OnPasteClipboard(int rowIndex, int colIndex, DataTable dt)
        {
            // The pasted block is checked in full before anything is written, so one bad cell
            // rejects the whole paste. In add-new mode the block must start at grid column 1 (P):
            // its first column must hold non-null numbers, with two columns the second must hold
            // numbers too, and each row then becomes a new record. In edit mode the values
            // overwrite existing cells, with checks chosen by target column: grid column 1 must be
            // a non-null number and column 2 a number.
            int rowCount = dt.Rows.Count;
            int colCount = dt.Columns.Count;

            if (GManager.IsAddNew())
            {
                if (colIndex != 1)
                {
                    return false;
                }

                for (int i = 0; i < rowCount; i++)
                {
                    object value = dt.Rows[i][0];
                    if (DBNull.Value.Equals(value))
                        return false;
                    double dValue;
                    if (!double.TryParse(value.ToString(), out dValue))
                        return false;

                    if (colCount == 2)
                    {
                        value = dt.Rows[i][1];
                        if (!double.TryParse(value.ToString(), out dValue))
                            return false;
                    }
                }

                DataRow newDataRow = null;
                GManager.BeginUpdate();
                // Every exit after LockUniqueContraints calls UnLockUniqueContraints and
                // EndUpdate, so a failed insert does not leave the grid locked or suspended.
                GManager.LockUniqueContraints();

                for (int i = 0; i < rowCount; i++)
                {
                    // 새로운 행을 얻어온다.
                    newDataRow = GManager.GetNewRow();
                    for (int j = 0; j < colCount && j < newDataRow.Table.Columns.Count; j++)
                    {
                        newDataRow[j] = dt.Rows[i][j];
                    }

                    // 얻어진 새로운 행과 바인딩된 데이터셋을 연결
                    if (!GManager.InsertRecord(newDataRow))
                    {
                        GManager.UnLockUniqueContraints();
                        GManager.EndUpdate();
                        return false;
                    }
                }

                GManager.UnLockUniqueContraints();
                GManager.EndUpdate();

            }
            else // 데이터를 추가하는 경우가 아니고 기존 행의 값을 수정하는 경우
            {
                for (int i = 0; i < rowCount; i++)
                {
                    for (int j = 0; j < colCount; j++)
                    {
                        object value = dt.Rows[i][j];
                        if (((colIndex + j) == 1))
                        {
                            if (DBNull.Value.Equals(value))
                                return false;
                            double dValue = 0;
                            if (!double.TryParse(value.ToString(), out dValue))
                                return false;
                        }
                        else if (((colIndex + j) == 2))
                        {
                            double dValue = 0;
                            if (!double.TryParse(value.ToString(), out dValue))
                                return false;
                        }
                    }
                }

                DataTable targetDT = GManager.GetDataTable();
                if (rowIndex - 1 + rowCount > targetDT.Rows.Count || colIndex - 1 + colCount > targetDT.Columns.Count)
                    return false;

                GManager.BeginUpdate();
                GManager.LockUniqueContraints();

                for (int i = 0; i < rowCount; i++)
                {
                    for (int j = 0; j < colCount; j++)
                    {
                        // Grid rows and columns count from 1 past the header row and the index
                        // column. A paste at grid row 3, column 2 writes DataTable row 2, column 1
                        // (Mv), and the next pasted column lands one further right.
                        targetDT.Rows[rowIndex - 1 + i][colIndex - 1 + j] = dt.Rows[i][j];
                    }
                }

                GManager.UnLockUniqueContraints();
                GManager.EndUpdate();

            }
            // Refresh and EndEdit close out the paste before the chart is rebuilt from the grid.
            GManager.Refresh();
            GManager.EndEdit();

            return ChartRedraw();
        }

        /// <summary>
        /// Passes F1 help to the main form when the database is connected and a main form exists.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (db.isConnectDB())
            {
                FormMainBase frmMain = db.CtrlManager.FormMain;
                if (frmMain != null)
                    frmMain.ExecuteOnlineHelp(sender, hlpevent);
            }
        }

        #endregion
    }
}
