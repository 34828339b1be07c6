/*
 * Keeps a list of stored earthquake input motions, each under a uint database key, and edits one
 * motion at a time as a time–acceleration table in a grid that is mirrored by a line chart. On
 * load, InitCtrls, InitList and Data2Dlg run in that order. Data2Dlg copies the record for SelKey
 * from the database adapter into SelData and then into the text boxes, scaling controls and grid.
 * Dlg2Data reads them back before Add or Modify sends SelData to the adapter. Button clicks never
 * touch the list directly: after the form registers with NotifyCtrl, notifyUpdate replays buffered
 * database commands into list rows. SelData is a single shared buffer, so list building, item
 * inserts and updates, imports and record loads all overwrite whatever the dialog was editing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using MLib;
using Syncfusion.Windows.Forms.Chart;
using Syncfusion.Windows.Forms.Grid;
using GTS2D_adp;
using gdbAdapter;
using MAF.UI.Forms;
using MAF.UI.Forms.Grid;
using MAF.UI.Forms.Chart;

namespace CymeVio
{
    /// <summary>
    /// DBUpdateConnector is implemented through notifyUpdate, which NotifyCtrl calls while this
    /// form is connected.
    /// </summary>
    public class EarthQFunctionForm : GTS2D_adp.SFormBase, DBUpdateConnector
    {
        /// <summary>
        /// A value of 0 means no stored record; Data2Dlg also falls back to 0 when the key cannot
        /// be read.
        /// </summary>
        public uint _selKey;                    // 선택된 지진파 데이터베이스 Key
        public uint SelKey  //get, set  data
        {
            get { return _selKey; }
            set{ _selKey = value; }
        }

        /// <summary>
        /// aTime and aValue are parallel lists: entry i of each forms one row of the grid and one
        /// chart point.
        /// </summary>
        private T_EARTHQ_CS _selData = new T_EARTHQ_CS();
        public T_EARTHQ_CS SelData //get, set  data
        {
            get { return _selData; }
            set{ _selData = value; }
        }

        /// <summary>
        /// These two strings are the DataTable column names, the keys that GetDataValue looks cells
        /// up by, and the chart axis titles, so all three uses stay in step. The second title has
        /// the gravity unit string formatted into it.
        /// </summary>
        private string[] orgGridTitle = {TM._LS("IDS_DYNA_THFUNCTION_TIME_SEC"), String.Format(TM._LS("IDS_ACCELERATION_"), cAdapter.GetUnitSystem(D_UNITSYS._GRAVITY)) };
        private GridPreManager _gridManager;
        public GridPreManager GManager
        {
            get { return _gridManager; }
            set { _gridManager = value; }
        }
        /// <summary>
        /// Taken from chtFunc in the constructor; every chart call in ChartRedraw goes through it.
        /// </summary>
        private ChartManager _chtManager;
        // Chart Min, Max, 십자선 Value Reset
        private MinMaxInfo _chtMinMaxInfoX = new MinMaxInfo(0, 0, 0);
        private MinMaxInfo _chtMinMaxInfoY = new MinMaxInfo(0, 0, 0);

        /// <summary>
        /// True while code changes list rows or selection in bulk, so that OnSelchangeLstFunction
        /// ignores the SelectedIndexChanged events this raises and does not reload a record.
        /// </summary>
        private bool _isListChanging = false;
        /// <summary>
        /// Handed to SetSeriesData; ChartRedraw clears it and refills it with exactly one series.
        /// </summary>
        private List<ChartSeries> _series = new List<ChartSeries>();

        #region Constructor
        public EarthQFunctionForm()
        {
            // Controls must exist before ApplyLanguage sets their text and before the grid and
            // chart managers are taken from them.
            InitializeComponent();
            this.ApplyLanguage();

            GManager = edgFuncGrid.GridManager;
            _chtManager = chtFunc.GetManager();
            // Needs GManager, so it has to come after the line above; it wires grid callbacks and
            // installs the empty two-column table.
            InitializeTable();
        }

        ~EarthQFunctionForm()
        {
        }
        #endregion

        /// <summary>
        /// Replaces the fixed Korean designer captions with strings from TM._LS for the current
        /// language.
        /// </summary>
        protected override void ApplyLanguage()
        {
            lblDesc.Text = TM._LS("IDS_DESCRIPTION");
            btnAdd.Text = TM._LS("IDS_ADD");   
            btnModify.Text = TM._LS("IDS_MODIFY");   
            btnDelete.Text = TM._LS("IDS_DEL");   
            btnClose.Text = TM._LS("IDS_CLOSE");   
            grpParam.Text = TM._LS("IDS_CMD_INITPARAM_G");
            grpScale.Text = TM._LS("IDS_SCALE");
            rdoMaxValue.Text = TM._LS("IDS_MAXVALUE");   
            rdoScale.Text = TM._LS("IDS_SCALE_FACTOR");   
            btnEarthquake.Text = TM._LS("IDS_DYNA_THFUNCTION_EARTHQUAKE");   
            lblName.Text = TM._LS("IDS_NAME");
            columnHeader1.Text = TM._LS("IDS_NAME");   
            this.Text = TM._LS("IDS_EARTHQ");   
        }

        /// <summary>
        /// Called from OnLoadForm before any data is shown: turns off chart extras except zoom,
        /// sets axis fonts and colours, and sets the unit types the edit fields use to convert
        /// values.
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
            
            // A_AXIS is reused for the Y axis on the next lines; only the font is changed through
            // it.
            ChartAxis A_AXIS = _chtManager.GetPrimaryXAxis();
            A_AXIS.Font = CommonParam.chartFont;
            A_AXIS = _chtManager.GetPrimaryYAxis();
            A_AXIS.Font = CommonParam.chartFont;

            this.chtFunc.BackInterior = CommonParam.syncBrushChartBack;
            this.chtFunc.ChartArea.BackInterior = CommonParam.syncBrushChartBack;
            this.chtFunc.PrimaryXAxis.ForeColor = Color.Black;
            this.chtFunc.PrimaryXAxis.LineType.ForeColor = Color.Black;
            this.chtFunc.PrimaryYAxis.ForeColor = Color.Black;
            this.chtFunc.PrimaryYAxis.LineType.ForeColor = Color.Black;

            // The gravity field and its label use the gravity unit; the max-value and scale-factor
            // fields have no unit.
            this.edtGravity.SetUnitType(D_UNITSYS._GRAVITY);
            this.untGravity.SetUnitType(D_UNITSYS._GRAVITY);
            this.edtMaxValue.SetUnitType(D_UNITSYS._NONE);
            this.untMaxValue.SetUnitType(D_UNITSYS._NONE);
            this.edtScaling.SetUnitType(D_UNITSYS._NONE);
        }

        /// <summary>
        /// Reloads the whole editor from the database: SelData, name, description, gravity, scaling
        /// choice and the grid, which in turn redraws the chart.
        /// </summary>
        public override void Data2Dlg()
        {
            DBAdapter DB = DBAdapter.GetDocPoint();
            // The result is not checked; the calls below run either way.
            DB.isConnectDB();            

            if (this.SelKey > 0)
            {
                // If the stored record cannot be read, the key is dropped so that the next block
                // treats the editor as holding a new, empty motion.
                if (false == DB.bndrAdapter.GetEarthQ(this.SelKey, this.SelData))
                {
                    this.SelKey = 0;
                }
            }

            if (this.SelKey < 1)
            {
                // With no key, SelData is reset so the form shows default values and an empty
                // table.
                this.SelData.Initialize();
            }

            txtName.Text = this.SelData.strName;
            txtDesc.Text = this.SelData.strDesc;
            T_INIP_CS inip = new T_INIP_CS();

            // When initial parameters cannot be read, the method stops here: name and description
            // are already updated, but gravity, scaling and the grid keep their old contents.
            if (false == DB.mainAdapter.GetInip(inip))
                return;

            edtGravity.SetValue(inip.dGravity);
            // Gravity is shown read-only; it always comes from the project's initial parameters,
            // never from the stored motion.
            this.edtGravity.Enabled = this.untGravity.Enabled = false;

            // nScaleMethod 0 selects scale factor; any other value selects max value, matching the
            // 0/1 written back in Dlg2Data.
            if (this.SelData.nScaleMethod == 0)
            {
                this.rdoScale.Checked = true;
            }
            else
            {
                this.rdoMaxValue.Checked = true;
            }
            this.edtMaxValue.SetValue(this.SelData.dMaxValue);
            this.edtScaling.SetValue(this.SelData.dScaleFactor);

            // InitGrid loads rows from SelData; ResetGridByRadio then rebuilds the table and
            // redraws the chart from it.
            InitGrid();
            ResetGridByRadio();

            // Only the input for the checked scaling method can be edited, the same rule
            // OnChangeScaling applies on clicks.
            this.edtScaling.Enabled = this.rdoScale.Checked;
            this.edtMaxValue.Enabled = this.rdoMaxValue.Checked;
        }

        /// <summary>
        /// Returns true only after every grid row parsed as two doubles. On false, SelData may
        /// already be reset and partly filled, and only an empty name shows a message.
        /// </summary>
        public override bool Dlg2Data()
        {  // check it and copy.

            DBAdapter DB = DBAdapter.GetDocPoint();
            DB.isConnectDB();

            if (this.txtName.Text == "")
            {
                MessageBox.Show(TM._LS("IDS_ERROR_NONAME"), DBAdapter.GetProductName());
                return false;
            }
            // A cell still being typed into is committed first so its value is included; if the
            // commit is rejected, nothing is copied.
            if (this.GManager.IsEditing())
            {
                if (this.GManager.SaveCurrentEditing() == false)
                {
                    return false;
                }
            }

            // SelData is reset through Initialize before filling, so that its fields come from the
            // controls and grid alone.
            this.SelData.Initialize();

            this.SelData.strName = this.txtName.Text;
            this.SelData.strDesc = this.txtDesc.Text;
            this.SelData.dGravity = this.edtGravity.GetValue();
            this.SelData.dMaxValue = this.edtMaxValue.GetValue();
            this.SelData.dScaleFactor = this.edtScaling.GetValue();
            // Mirrors the reading in Data2Dlg: 0 for scale factor, 1 for max value.
            this.SelData.nScaleMethod = this.rdoScale.Checked ? 0 : 1;
            object checkDbnull;
            
            // Grid row 0 is the header, so data rows start at 1; cells are looked up by column
            // name from orgGridTitle.
            for (int i = 1; i < GManager.GetRowCount(); ++i)
            {
                double time = 0;
                double value = 0;

                checkDbnull = GManager.GetDataValue(i, orgGridTitle[0]);
                // A blank or non-numeric cell in any row ends the copy with false, leaving SelData
                // holding only the rows before it.
                if (DBNull.Value.Equals(checkDbnull) == true)
                    return false;

                if (Double.TryParse(checkDbnull.ToString(), out time) == false)
                    return false;

                // Time and value are appended as a pair for each row, which keeps aTime and aValue
                // the same length for InitGrid.
                this.SelData.aTime.Add(time);

                checkDbnull = GManager.GetDataValue(i, orgGridTitle[1]);
                if (DBNull.Value.Equals(checkDbnull) == true)
                    return false;

                if (Double.TryParse(checkDbnull.ToString(), out value) == false)
                    return false;

                this.SelData.aValue.Add(value);
            }

            return true;
        }


        #region over ride
        /// <summary>
        /// Registers for database update notifications only once a window handle exists;
        /// OnHandleDestroyed undoes this, so updates arrive only while the window is alive.
        /// </summary>
        override protected void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            NotifyCtrl.connect(this);
        }

        override protected void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            NotifyCtrl.disconnect(this);
        }
        #endregion

        #region Dialog Update
        /// <summary>
        /// Only the hint sent after the database update buffer is filled matters here; every other
        /// hint is ignored.
        /// </summary>
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            if (lHint != D_UPDATE._BUFFER_AFTER) return;
            this.UpdateBuffer();
        }

        /// <summary>
        /// Walks the parallel UpdateCommand and UpdateKey arrays in order and applies each
        /// earthquake command to the list view.
        /// </summary>
        private void UpdateBuffer()
        {
            DBAdapter DB = DBAdapter.GetDocPoint();
            if (DB == null) return;

            if (DB.NCurrentBufferSize < 1) return;

            uint oldKey = 0;
            // newKey carries across loop iterations: an EARTHQ_MFD entry stores its key, and the
            // next EARTHQ_MFS entry uses it as the new key with its own key as the old one. For
            // example, MFD with key 9 followed by MFS with key 4 calls ModifyItem(4, 9), after
            // which newKey goes back to 0.
            uint newKey = 0;

            for (int i = 0; i < DB.NCurrentBufferSize; i++)
            {
                int nCmd = DB.UpdateCommand[i];
                oldKey = (uint)DB.UpdateKey[i];

                if (nCmd == D_CMD.EARTHQ_ADD)
                {
                    InsertItem(oldKey);
                }
                else if (nCmd == D_CMD.EARTHQ_DEL)
                {
                    DeleteItem(oldKey);
                }
                else if (nCmd == D_CMD.EARTHQ_MFS)
                {
                    ModifyItem(oldKey, newKey);
                    newKey = 0;
                }
                else if (nCmd == D_CMD.EARTHQ_MFD)
                {
                    newKey = oldKey;
                }
            }
        }
        #endregion

        /// <summary>
        /// Reads the record into SelData, replacing the buffer, and appends a row showing the name
        /// with the key as text in subitem 1. If the read fails, no row is added.
        /// </summary>
        private void InsertItem(uint key)
        {
            DBAdapter DB = DBAdapter.GetDocPoint();
            if (DB.isConnectDB() == false) return;

            if (false == DB.bndrAdapter.GetEarthQ(key, this.SelData)) return;

            ListViewItem item = new ListViewItem();
            item.Text = SelData.strName;
            item.SubItems.Add(key.ToString());
            lstFunction.Items.Add(item);

            lstFunction.EnsureVisible(lstFunction.Items[lstFunction.Items.Count - 1].Index);
            
        }

        /// <summary>
        /// Removes every row whose key subitem equals key, clears the selection and then selects a
        /// nearby row.
        /// </summary>
        private void DeleteItem(uint key)
        {

            int nSelectedCount = lstFunction.Items.Count;
            if (nSelectedCount < 1)
                return;

            List<int> delIndex = new List<int>();

            uint itemKey = 0;

            for (int i = 0; i < lstFunction.Items.Count; i++)
            {
                // Rows whose key text does not parse as uint are skipped, never matched.
                if (UInt32.TryParse(lstFunction.Items[i].SubItems[1].Text, out itemKey) == false)
                    continue;

                if (key == itemKey)
                {
                    delIndex.Add(i);
                }
            }

            // Removing from the highest index down keeps the lower stored indexes valid; for
            // delIndex [1, 3], row 3 goes first, then row 1.
            for (int i = delIndex.Count - 1; i >= 0; i--)
            {
                lstFunction.Items.RemoveAt(delIndex[i]);
            }

            lstFunction.Update();

            // The guard keeps the deselection from reloading the editor through
            // OnSelchangeLstFunction.
            this._isListChanging = true;

            foreach (ListViewItem item in lstFunction.Items)
            {
                item.Selected = false;
            }

            this._isListChanging = false;

            // Picks the row that now sits at the first deleted index, or the last row if that
            // index is past the new end. With 5 rows, deleting index 2 leaves 4 rows and selects
            // 2; deleting index 4 leaves 4 rows and selects 3.
            int selected = -1;
            if( delIndex.Count > 0 && lstFunction.Items.Count > 0)
            {
                if (delIndex[0] < lstFunction.Items.Count - 1)
                {
                    selected = delIndex[0];
                }
                else
                {
                    selected = lstFunction.Items.Count - 1;
                }
            }

            if (selected >= 0)
            {
                // The guard is off here, so this selection raises SelectedIndexChanged and loads
                // the chosen record into the editor.
                lstFunction.Items[selected].Selected = true;
                lstFunction.EnsureVisible(selected);
            }
        }

        /// <summary>
        /// Every row whose key text equals oldKey gets the name and key of record newKey, read into
        /// SelData. A row is left unchanged when that read fails.
        /// </summary>
        private void ModifyItem(uint oldKey, uint newKey)
        {
            DBAdapter DB = DBAdapter.GetDocPoint();
            uint key = 0;

            if (DB.isConnectDB() == false) return;

            for (int i = 0; i < lstFunction.Items.Count; i++)
            {
                if (UInt32.TryParse(lstFunction.Items[i].SubItems[1].Text, out key) == false)
                    continue;

                if (oldKey == key)
                {
                    if(true == DB.bndrAdapter.GetEarthQ(newKey, this.SelData))
                    {
                        lstFunction.Items[i].Text = this.SelData.strName;
                        lstFunction.Items[i].SubItems[1].Text = newKey.ToString();
                        lstFunction.EnsureVisible(i);
                    }
                }
            }

            lstFunction.Update();
        }

        #region Function Table
        /// <summary>
        /// Callbacks are wired before the table is installed so that grid edits, deletes and pastes
        /// all reach validation and ChartRedraw.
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
            GManager.ResizeColsBehavior(Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.None);

            List<GridRangeStyle> rangeStyles = new List<GridRangeStyle>();
            GridRangeStyle style;

            // Columns 1 and 2, time and acceleration, become right-aligned text cells typed as
            // double.
            GridStyleHelper.MakeTextBoxCellType_Right(out style, GridRangeInfo.Cols(1, 2), typeof(double));

            rangeStyles.Add(style);

            GManager.SetGridRangeStyles(rangeStyles);

            List<GridColWidth> colWidthInfo = new List<GridColWidth>();
            // Column 0 is the row index column.
            colWidthInfo.Add(new GridColWidth(0, 30));          // Index Col Width
            colWidthInfo.Add(new GridColWidth(1, 90));          // Col#1 Width
            colWidthInfo.Add(new GridColWidth(2, 90));          // Col#2 Width

            GManager.SetColWidthInfo(colWidthInfo);

            List<GridRowHeight> rowHeightInfo = new List<GridRowHeight>();
            rowHeightInfo.Add(new GridRowHeight(0, 50));

            GManager.SetRowHeightInfo(rowHeightInfo);
            
            // Both data columns display four decimals; ResetGridByRadio sets the same format again
            // after swapping tables.
            GManager.SetColumnCellFormat(1, "0.0000");
            GManager.SetColumnCellFormat(2, "0.0000");

            GManager.SetPreOrderList(1, 0);

            GManager.InitializeHeaderDataForSort();
            GManager.SortAfterCellValueChanged(true);
        }

        /// <summary>
        /// Builds the list from every stored key: each record is read into SelData only to take its
        /// name, and the key is stored as text in subitem 1. SelData ends up holding the last
        /// record, which Data2Dlg then replaces.
        /// </summary>
        private void InitList()
        {
            DBAdapter DB = DBAdapter.GetDocPoint();
            DB.isConnectDB();

            uint[] aKeyList = null;

            int nNum = DB.bndrAdapter.GetEarthQKeyList(out aKeyList);
            if (nNum > 0)
            {
                ListViewItem listItem = new ListViewItem();
                // Set so that adding rows does not trigger record loading through the selection
                // handler.
                this._isListChanging = true;
                foreach (uint key in aKeyList)
                {
                    SelData.Initialize();
                    DB.bndrAdapter.GetEarthQ(key, this.SelData);
                    listItem = new ListViewItem();
                    listItem.Text = SelData.strName;
                    listItem.SubItems.Add(key.ToString());
                    lstFunction.Items.Add(listItem);
                }
                this._isListChanging = false;
            }
        }

        /// <summary>
        /// Replaces the grid rows with SelData's pairs inside BeginUpdate/EndUpdate; aValue needs
        /// at least as many entries as aTime.
        /// </summary>
        private void InitGrid()
        {
            DataTable table = _gridManager.GetDataTable();
            
            table.Clear();

            GManager.BeginUpdate();

            DataRow Drow;

            for (int i = 0; i < this.SelData.aTime.Count; ++i)
            {
                Drow = table.NewRow();
                Drow[0] = this.SelData.aTime[i];
                Drow[1] = this.SelData.aValue[i];

                table.Rows.Add(Drow);
            
            }

            GManager.EndUpdate();
            GManager.Refresh();
            // Places the cursor on the first data cell, time of row 1.
            GManager.CurrentCellMoveTo(1, 1);
        }

        /// <summary>
        /// Builds the empty table schema: two non-null double columns defaulting to 0. The time
        /// column is unique, so two rows cannot share a time.
        /// </summary>
        private void SetTableData()                 // 테이블로 자료구조를 수정.
        {
            DataTable table = new DataTable("EarthQFunction");
            DataColumn column;

            column = table.Columns.Add(orgGridTitle[0]);    //IDS_DYNA_THFUNCTION_TIME_SEC 	시간(sec)
            column.DataType = System.Type.GetType("System.Double");
            column.DefaultValue = 0.0;
            column.AllowDBNull = false;
            column.Unique = true;

            column = table.Columns.Add(orgGridTitle[1]);
            column.DataType = System.Type.GetType("System.Double");
            column.DefaultValue = 0.0;
            column.AllowDBNull = false;

            GManager.SetDataTable(table);
        }
        #endregion

        /// <summary>
        /// Plots the grid's rows as one line series and fits the axes to them. It returns false,
        /// leaving the chart as it was, when there is no data row or a cell is blank or not
        /// numeric.
        /// </summary>
        private bool ChartRedraw()
        {
            if(GManager.GetRowCount() < 2)
            {
                return false;
            }

            // The previous axis limits are applied first; the new ones are set at the end, after
            // the series is in place.
            _chtManager.SetPrimaryXAxisValueType(MAFChartValueType.Double, _chtMinMaxInfoX);
            _chtManager.SetPrimaryYAxisValueType(MAFChartValueType.Double, _chtMinMaxInfoY);

            ChartSeries series = new ChartSeries();
            series.Type = ChartSeriesType.Line;
            series.Style.Border.Width = 2.0f;
            series.Style.Interior = CommonParam.syncBrushChartLine;

            #region
             
            _series.Clear();

            double valueX = 0;
            double valueY = 0;
            // Extremes start at the opposite limits so the first point replaces both.
            double maxX = double.MinValue;
            double minX = double.MaxValue;
            double maxY = double.MinValue;
            double minY = double.MaxValue;

            List<double> inputX = new List<double>();
            List<double> inputY = new List<double>();
            object checkDbnull;


            for (int i = 1; i < GManager.GetRowCount(); ++i)
            {
                checkDbnull = GManager.GetDataValue(i, orgGridTitle[0]);
                if (DBNull.Value.Equals(checkDbnull) == true)
                    return false;

                if (Double.TryParse(checkDbnull.ToString(), out valueX) == false)
                    return false;

                checkDbnull = GManager.GetDataValue(i, orgGridTitle[1]);
                if (DBNull.Value.Equals(checkDbnull) == true)
                    return false;

                if (Double.TryParse(checkDbnull.ToString(), out valueY) == false)
                    return false;

                maxX = Math.Max(maxX, valueX);
                minX = Math.Min(minX, valueX);
                maxY = Math.Max(maxY, valueY);
                minY = Math.Min(minY, valueY);

                // Points are added in grid row order, so the line follows the table's row order.
                series.Points.Add(valueX, valueY);

                inputX.Add(valueX);
                inputY.Add(valueY);
            }

            _series.Add(series);

            // The chart is cleared only after every row parsed, so an aborted redraw keeps the old
            // plot.
            _chtManager.ChartSeriesClear();
            _chtManager.SetXAxisPlotPoint(2);
            _chtManager.SetYAxisPlotPoint(2);

            _chtManager.SetChartAxisTitleName(orgGridTitle[0], orgGridTitle[1]);

            if (_chtManager.SetSeriesData(_series) == false)
            {
                return false;
            }

            _chtMinMaxInfoX.Min = minX;
            _chtMinMaxInfoX.Max = maxX;
            _chtMinMaxInfoY.Min = minY;
            _chtMinMaxInfoY.Max = maxY;

            // Tick spacing is the largest of |max|, |min| and the span, divided by 10 for X and 15
            // for Y. Times 0 to 20 give 20/10 = 2; accelerations −0.3 to 0.5 give 0.8/15 ≈ 0.053.
            // If every value is 0, the interval is 0.
            double value = Math.Max(Math.Abs(maxX), Math.Abs(minX));
            value = Math.Max(value, maxX - minX);
            _chtMinMaxInfoX.Interval = value / 10;

            value = Math.Max(Math.Abs(maxY), Math.Abs(minY));
            value = Math.Max(value, maxY - minY);
            _chtMinMaxInfoY.Interval = value / 15;

            _chtManager.SetChartAxisMinMaxInfo(_chtMinMaxInfoX, _chtMinMaxInfoY);

            #endregion

            return true;
        }


        /// <summary>
        /// Rebuilds the grid's table with the same schema from its current cell values and swaps it
        /// in, then redraws the chart.
        /// </summary>
        private void ResetGridByRadio()
        {
            DataTable ChangeDT = new DataTable("EarthQFunction");
            DataColumn column;

            column = ChangeDT.Columns.Add(orgGridTitle[0]);
            column.DataType = System.Type.GetType("System.Double");
            column.DefaultValue = 0.0;
            column.AllowDBNull = false;
            column.Unique = true;
            
            column = ChangeDT.Columns.Add(orgGridTitle[1]);
            column.DataType = System.Type.GetType("System.Double");
            column.DefaultValue = 0.0;
            column.AllowDBNull = false;
            
            //===========================================
            //지난 DataTable의 내용 불러와 복사.
            //===========================================
            _gridManager.BeginUpdate();

            DataRow row = ChangeDT.NewRow();
            for (int i = 0; i < _gridManager.GetDataRowCount(); i++)
            {
                row = ChangeDT.NewRow();
                // Values are copied as strings; the double-typed columns convert them back when
                // assigned. Data row i is grid row i + 1.
                row[0] = Convert.ToString(_gridManager.GetDataValue(i + 1, 1));
                row[1] = Convert.ToString(_gridManager.GetDataValue(i + 1, 2));
                ChangeDT.Rows.Add(row);
            }

            // The time column is still unique in the new table, so the copied rows need distinct
            // times, as the old table already enforced.
            _gridManager.ResetDataTable(ChangeDT, false);

            _gridManager.SetColumnCellFormat(orgGridTitle[0],"0.0000");
            _gridManager.SetColumnCellFormat(orgGridTitle[1], "0.0000");

            _gridManager.EndUpdate();
            ChartRedraw();
        }


        #region event handler

        /// <summary>
        /// Order matters: controls are configured before the list is filled, and the list is filled
        /// before Data2Dlg reloads SelData for SelKey.
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e)
        {
            this.InitCtrls();
            this.InitList();

            this.Data2Dlg();			                // Control 동적 할당에 따른 설정 잡기
            if (this._selKey > 0)
            {
                // The row is found by displayed name; selecting it raises SelectedIndexChanged,
                // which looks the key up by that name and reloads the same record.
                ListViewRows.SelectByText(this.lstFunction, this.SelData.strName);
            }
        }

        /// <summary>
        /// ImportTHPDData fills _selData's time and value lists and returns name and description;
        /// the grid and chart are refreshed only when it reports a positive count.
        /// </summary>
        private void OnClickBtnImport(object sender, System.EventArgs e)
        {
            string strName = String.Empty;
            string strDesc = String.Empty;

            int num = CDynaAdapter.ImportTHPDData(ref strName, ref strDesc, this._selData.aTime, this._selData.aValue);
            if(num > 0)
            {
                Cursor.Current = Cursors.WaitCursor;
                this.txtName.Text = strName;
                this.txtDesc.Text = strDesc;
                InitGrid();
                ChartRedraw();
            }
        }

        /// <summary>
        /// Needs a connected database and readable initial parameters, since the imported values
        /// are scaled by their gravity.
        /// </summary>
        private void OnClickBtnEarthquake(object sender, System.EventArgs e)
        {
            DBAdapter DB = DBAdapter.GetDocPoint();
            if (DB.isConnectDB() == false) return;

            T_INIP_CS Inip = new T_INIP_CS();                                               // 초기화 변수들 

            if (false == DB.mainAdapter.GetInip(Inip)) return;

            EarthquakeForm dlg = new EarthquakeForm();

            dlg.SetInitPos(MFormBaseInitPos.CENTER, 0, 0, false);

            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // The file path and the two scaling inputs come from the earthquake dialog; the
                // record is read straight into _selData's lists.
                int num = CDynaAdapter.ReadTHEQData(dlg.FilePath, dlg.SCALE, dlg.AMPLI, this._selData.aTime, this._selData.aValue);

                if (num > 0)
                {
                    int nNum = this._selData.aValue.Count;
                    // Each value is multiplied by gravity; for example, 0.25 with gravity 9.806
                    // becomes 2.4515.
                    for (int i = 0; i < nNum; i++)
                        this._selData.aValue[i] *= Inip.dGravity;

                    Cursor.Current = Cursors.WaitCursor;
                    this.txtName.Text = dlg.EqName;
                    this.txtDesc.Text = dlg.EqDesc;
                    InitGrid();
                    ChartRedraw();
                }
            }
            dlg.Dispose();
        }

        /// <summary>
        /// Loads the first selected row's record into the editor unless a bulk list change is under
        /// way.
        /// </summary>
        private void OnSelchangeLstFunction(object sender, EventArgs e)
        {
            if (this._isListChanging) return;

            if (this.lstFunction.SelectedItems.Count == 0)
                return;

            DBAdapter DB = DBAdapter.GetDocPoint();
            DB.isConnectDB();

            // The key is resolved from the row's displayed name through the adapter, not from the
            // key text in subitem 1.
            this.SelKey = DB.bndrAdapter.GetEarthQKey(this.lstFunction.SelectedItems[0].Text);

            this.Data2Dlg();
        }

        /// <summary>
        /// Wired to Click on both radio buttons; keeps only the matching input enabled.
        /// </summary>
        private void OnChangeScaling(object sender, EventArgs e)
        {
            this.edtScaling.Enabled = this.rdoScale.Checked;
            this.edtMaxValue.Enabled = this.rdoMaxValue.Checked;

        }

        /// <summary>
        /// Only the database is changed here; the list row appears later through notifyUpdate and
        /// InsertItem.
        /// </summary>
        private void OnClickBtnAdd(object sender, EventArgs e)
        {
            if (false == this.Dlg2Data()) return;

            DBAdapter DB = DBAdapter.GetDocPoint();
            DB.isConnectDB();

            DB.bndrAdapter.AddEarthQ(this.SelData);
        }

        /// <summary>
        /// Overwrites the record of the first selected row with the edited data. Its key is
        /// resolved by name into SelKey, and the list row is updated through notifyUpdate and
        /// ModifyItem.
        /// </summary>
        private void OnClickBtnModify(object sender, EventArgs e)
        {
            if (lstFunction.SelectedItems.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_LIST_ERROR_NOITEM"), DBAdapter.GetProductName());
                return;
            }

            if (false == this.Dlg2Data()) return;

            DBAdapter DB = DBAdapter.GetDocPoint();
            DB.isConnectDB();

            this.SelKey = DB.bndrAdapter.GetEarthQKey(this.lstFunction.SelectedItems[0].Text);

            DB.bndrAdapter.ModifyEarthQ(this.SelKey, this.SelData);
        }

        /// <summary>
        /// Sends the keys of all selected rows to the database in one call. Names that resolve to 0
        /// are skipped, so the array can be empty. Rows leave the list through DeleteItem.
        /// </summary>
        private void OnClickBtnDelete(object sender, EventArgs e)
        {
            if (this.lstFunction.SelectedItems.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_LIST_ERROR_NOITEM"), DBAdapter.GetProductName());
                return;
            }

            DBAdapter DB = DBAdapter.GetDocPoint();
            DB.isConnectDB();

            List<uint> keys = new List<uint>();
            uint key = 0;

            foreach (ListViewItem item in this.lstFunction.SelectedItems)
            {
                key = DB.bndrAdapter.GetEarthQKey(item.Text);
                if (key < 1) continue;

                keys.Add(key);
            }

            DB.bndrAdapter.DelEarthQ(keys.ToArray());
        }

        private void OnClickBtnClose(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion
        #region GridManager event Handler
        /// <summary>
        /// Shows the grid manager's validation error for a rejected cell.
        /// </summary>
        private void OnValidateError(GridValidateErrorInfo errorInfo)
        {
            PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, GManager);
        }

        /// <summary>
        /// A row that fails validation is rejected with a message; otherwise the result is
        /// ChartRedraw's, so a failed redraw is also reported as false.
        /// </summary>
        private bool OnInsertRecord(int rowIndex)
        {
            GridValidateErrorInfo errorInfo = GManager.ValidateRowValues(rowIndex);
            if (errorInfo.ErrorCode != GridValidateErrorInfo.E_ERROR_CODE.NONE)
            {
                PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, GManager);
                return false;
            }
            
            return ChartRedraw();
        }

        private bool OnModifyRecord(int rowIndex, object DBKeyPrevious)
        {
            GridValidateErrorInfo errorInfo = GManager.ValidateRowValues(rowIndex);
            if (errorInfo.ErrorCode != GridValidateErrorInfo.E_ERROR_CODE.NONE)
            {
                PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, GManager);
                return false;
            }
            
            return ChartRedraw();
        }

        /// <summary>
        /// Re-plots after a row is removed; the result is ignored.
        /// </summary>
        private void OnRowDeleted(int rowIndex)
        {
            ChartRedraw();
        }

        /// <summary>
        /// rowIndex and colIndex are the grid cell where the paste starts, with data starting at
        /// row 1; column 1 is time and column 2 is acceleration. Every pasted cell is checked
        /// before any is written, and the chart is redrawn at the end.
        /// </summary>
        private bool OnPasteClipboard(int rowIndex, int colIndex, DataTable dt)
        {
            object checkDbnull;

            int rowCount = dt.Rows.Count;
            int colCount = dt.Columns.Count;

            // 새로 생성된 행으로 붙여넣기를 한 경우
            if (GManager.IsAddNew())
            {
                // Pasting onto the new-row line must start in the time column so that each pasted
                // row supplies a time.
                if (colIndex != 1)  // 시간열이 아니라면,
                    return false;

                for (int i = 0; i < rowCount; i++)
                {
                    for (int j = 0; j < colCount; j++)
                    {
                        checkDbnull = dt.Rows[i][j];
                        // colIndex + j is the grid column the cell lands in; cells landing past
                        // column 2 are not checked.
                        if (colIndex + j == 1)       // 시간열
                        {
                            if (DBNull.Value.Equals(checkDbnull) == true)
                                return false;

                            double time;
                            if (Double.TryParse(checkDbnull.ToString(), out time) == false)
                                return false;
                        }
                        else if (colIndex + j == 2)       // 가속도열
                        {
                            // On this path colIndex is 1, so column 1 of the pasted row is the
                            // value landing in the acceleration column.
                            checkDbnull = dt.Rows[i][1];
                            double time;
                            if (Double.TryParse(checkDbnull.ToString(), out time) == false)
                                return false;
                        }
                    }
                }

                // 1행씩 삽입함으로써 Valid check가 일어나도록 함.(1행 삽입 시 error 면 그 상태로 return)

                DataRow row = null;
                GManager.BeginUpdate();
                GManager.LockUniqueContraints();

                for (int i = 0; i < rowCount; i++)
                {
                    // Rows are inserted one at a time so that each goes through the grid manager's
                    // insert and validation; the first failure ends the paste with false, and rows
                    // already inserted stay.
                    row = GManager.GetNewRow();

                    for (int j = 0; j < colCount && j < row.Table.Columns.Count; j++)
                    {
                        row[j] = dt.Rows[i][j];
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
            // 기존 행에 덮어씌우기를 한 경우(AddNew 가 아닐때)
            else
            {
                /// 붙여넣기 해도 되는지 확인
                for (int i = 0; i < rowCount; i++)
                {
                    for (int j = 0; j < colCount; j++)
                    {
                        checkDbnull = dt.Rows[i][j];
                        if (colIndex + j == 1)       // 시간열
                        {
                            if (DBNull.Value.Equals(checkDbnull) == true)
                                return false;

                            double time;
                            if (Double.TryParse(checkDbnull.ToString(), out time) == false)
                                return false;
                        }
                        else if (colIndex + j == 2)       // 가속도열
                        {
                            // A blank cell here turns into an empty string, which fails to parse,
                            // so it also rejects the paste.
                            double time;
                            if (Double.TryParse(checkDbnull.ToString(), out time) == false)
                                return false;
                        }
                    }
                }

                GManager.BeginUpdate();
                GManager.LockUniqueContraints();

                DataTable mgrTable = GManager.GetDataTable();
                for (int i = 0; i < rowCount && rowIndex - 1 + i < mgrTable.Rows.Count; i++)
                {
                    for (int j = 0; j < colCount && colIndex - 1 + j < mgrTable.Columns.Count; j++)
                    {
                        // Grid coordinates are one above table indexes: a 2×2 block pasted at grid
                        // row 3, column 1 fills table rows 2–3 and columns 0–1.
                        mgrTable.Rows[rowIndex - 1 + i][colIndex - 1 + j] = dt.Rows[i][j];
                    }
                }

                GManager.UnLockUniqueContraints();
                GManager.EndUpdate();
            }

            GManager.Refresh();
            // Ends any cell edit still open before the final redraw.
            GManager.EndEdit();
            return ChartRedraw();
        }

        #endregion
        #region Overided 

        /// <summary>
        /// Overrided, Help function
        /// </summary>

        // 도움말. (F1)
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // F1 help is forwarded only when the database is connected and the main form exists.
            DBAdapter DB = DBAdapter.GetDocPoint();

            if (DB.isConnectDB() == true)         // DB가 연결된 경우만, 아래의 핸들러 설정
            {
                if (DB.CtrlManager.FormMain != null)
                    DB.CtrlManager.FormMain.ExecuteOnlineHelp(sender, hlpevent);  // 도움말 함수 부른다.
            }
        }

        #endregion

        #region = Empty or Reserved Function =
        private void chkFFT_CheckedChanged(object sender, EventArgs e)
        {
            // Redraws the chart from the current grid contents.
            ChartRedraw();
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private GTS2D_adp.UnitText edtMaxValue;
        private BCGSoft.Controls.Shared.PanelEx panelExGrid;
        /// <summary>
        /// Its GridManager becomes GManager in the constructor.
        /// </summary>
        private MAF.UI.Forms.Grid.MIDASGridPreComponent edgFuncGrid;
        private System.Windows.Forms.Button btnEarthquake;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// The name typed here becomes the list text, and list lookups resolve keys from that name.
        /// </summary>
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblName;
        /// <summary>
        /// Column 0 shows the name, and subitem 1 holds the key as text, which UpdateBuffer's
        /// handlers match against.
        /// </summary>
        private System.Windows.Forms.ListView lstFunction;
        private GTS2D_adp.UnitLable untMaxValue;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.TextBox txtDesc;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.GroupBox grpScale;
        private GTS2D_adp.UnitText edtScaling;
        private System.Windows.Forms.RadioButton rdoMaxValue;
        private System.Windows.Forms.RadioButton rdoScale;
        private GTS2D_adp.UnitLable untGravity;
        /// <summary>
        /// Read-only; it shows gravity from the initial parameters and feeds dGravity in Dlg2Data.
        /// </summary>
        private GTS2D_adp.UnitText edtGravity;
        private System.Windows.Forms.GroupBox grpParam;
        /// <summary>
        /// Plotted only through _chtManager; ChartRedraw replaces its single series.
        /// </summary>
        private MAF.UI.Forms.Chart.MIDASChartComponent chtFunc;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes components created in InitializeComponent before the base form cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle5 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            this.edtMaxValue = new GTS2D_adp.UnitText(this.components);
            this.panelExGrid = new BCGSoft.Controls.Shared.PanelEx();
            this.edgFuncGrid = new MAF.UI.Forms.Grid.MIDASGridPreComponent();
            this.btnEarthquake = new System.Windows.Forms.Button();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.lstFunction = new System.Windows.Forms.ListView();
            this.untMaxValue = new GTS2D_adp.UnitLable(this.components);
            this.lblDesc = new System.Windows.Forms.Label();
            this.txtDesc = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnModify = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.grpScale = new System.Windows.Forms.GroupBox();
            this.edtScaling = new GTS2D_adp.UnitText(this.components);
            this.rdoMaxValue = new System.Windows.Forms.RadioButton();
            this.rdoScale = new System.Windows.Forms.RadioButton();
            this.untGravity = new GTS2D_adp.UnitLable(this.components);
            this.edtGravity = new GTS2D_adp.UnitText(this.components);
            this.grpParam = new System.Windows.Forms.GroupBox();
            this.chtFunc = new MAF.UI.Forms.Chart.MIDASChartComponent();
            this.panelExGrid.SuspendLayout();
            this.grpScale.SuspendLayout();
            this.grpParam.SuspendLayout();
            this.SuspendLayout();
            // 
            // edtMaxValue
            // 
            this.edtMaxValue.Location = new System.Drawing.Point(117, 47);
            this.edtMaxValue.Name = "edtMaxValue";
            this.edtMaxValue.Size = new System.Drawing.Size(65, 21);
            this.edtMaxValue.TabIndex = 3;
            this.edtMaxValue.Text = "1.0";
            this.edtMaxValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtMaxValue.TransValue = true;
            this.edtMaxValue.UnitType = 0;
            this.edtMaxValue.UnitValue = 1D;
            this.edtMaxValue.valueTypeDouble = true;
            // 
            // panelExGrid
            // 
            this.panelExGrid.Controls.Add(this.edgFuncGrid);
            this.panelExGrid.Location = new System.Drawing.Point(169, 75);
            this.panelExGrid.Name = "panelExGrid";
            this.panelExGrid.Size = new System.Drawing.Size(232, 336);
            this.panelExGrid.TabIndex = 52;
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
            this.edgFuncGrid.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic;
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
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.edgFuncGrid.Size = new System.Drawing.Size(232, 336);
            this.edgFuncGrid.TabIndex = 0;
            this.edgFuncGrid.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Enabled;
            // 
            // btnEarthquake
            // 
            this.btnEarthquake.Location = new System.Drawing.Point(171, 40);
            this.btnEarthquake.Name = "btnEarthquake";
            this.btnEarthquake.Size = new System.Drawing.Size(230, 23);
            this.btnEarthquake.TabIndex = 40;
            this.btnEarthquake.Text = "지진파 ...";
            this.btnEarthquake.UseVisualStyleBackColor = true;
            this.btnEarthquake.Click += new System.EventHandler(this.OnClickBtnEarthquake);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "이름";
            this.columnHeader1.Width = 112;
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(160, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(2, 433);
            this.groupBox1.TabIndex = 36;
            this.groupBox1.TabStop = false;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(212, 13);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(189, 21);
            this.txtName.TabIndex = 38;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(167, 17);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(29, 12);
            this.lblName.TabIndex = 37;
            this.lblName.Text = "이름";
            // 
            // lstFunction
            // 
            this.lstFunction.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lstFunction.FullRowSelect = true;
            this.lstFunction.GridLines = true;
            this.lstFunction.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstFunction.HideSelection = false;
            this.lstFunction.Location = new System.Drawing.Point(12, 14);
            this.lstFunction.Name = "lstFunction";
            this.lstFunction.ShowItemToolTips = true;
            this.lstFunction.Size = new System.Drawing.Size(141, 426);
            this.lstFunction.TabIndex = 35;
            this.lstFunction.UseCompatibleStateImageBehavior = false;
            this.lstFunction.View = System.Windows.Forms.View.Details;
            this.lstFunction.SelectedIndexChanged += new System.EventHandler(this.OnSelchangeLstFunction);
            // 
            // untMaxValue
            // 
            this.untMaxValue.AutoSize = true;
            this.untMaxValue.Location = new System.Drawing.Point(185, 52);
            this.untMaxValue.Name = "untMaxValue";
            this.untMaxValue.Size = new System.Drawing.Size(12, 12);
            this.untMaxValue.TabIndex = 4;
            this.untMaxValue.Text = "g";
            this.untMaxValue.UnitType = 0;
            // 
            // lblDesc
            // 
            this.lblDesc.AutoSize = true;
            this.lblDesc.Location = new System.Drawing.Point(169, 424);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(29, 12);
            this.lblDesc.TabIndex = 46;
            this.lblDesc.Text = "설명";
            // 
            // txtDesc
            // 
            this.txtDesc.Location = new System.Drawing.Point(243, 419);
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.Size = new System.Drawing.Size(410, 21);
            this.txtDesc.TabIndex = 47;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(659, 419);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 48;
            this.btnAdd.Text = "추가";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.OnClickBtnAdd);
            // 
            // btnModify
            // 
            this.btnModify.Location = new System.Drawing.Point(740, 419);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(75, 23);
            this.btnModify.TabIndex = 49;
            this.btnModify.Text = "수정";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.OnClickBtnModify);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(821, 419);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 50;
            this.btnDelete.Text = "삭제";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.OnClickBtnDelete);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(902, 419);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 51;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.OnClickBtnClose);
            // 
            // grpScale
            // 
            this.grpScale.Controls.Add(this.untMaxValue);
            this.grpScale.Controls.Add(this.edtMaxValue);
            this.grpScale.Controls.Add(this.edtScaling);
            this.grpScale.Controls.Add(this.rdoMaxValue);
            this.grpScale.Controls.Add(this.rdoScale);
            this.grpScale.Location = new System.Drawing.Point(407, 5);
            this.grpScale.Name = "grpScale";
            this.grpScale.Size = new System.Drawing.Size(204, 78);
            this.grpScale.TabIndex = 42;
            this.grpScale.TabStop = false;
            this.grpScale.Text = "스케일링";
            // 
            // edtScaling
            // 
            this.edtScaling.Location = new System.Drawing.Point(117, 20);
            this.edtScaling.Name = "edtScaling";
            this.edtScaling.Size = new System.Drawing.Size(65, 21);
            this.edtScaling.TabIndex = 1;
            this.edtScaling.Text = "1.0";
            this.edtScaling.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtScaling.TransValue = true;
            this.edtScaling.UnitType = 0;
            this.edtScaling.UnitValue = 1D;
            this.edtScaling.valueTypeDouble = true;
            // 
            // rdoMaxValue
            // 
            this.rdoMaxValue.AutoSize = true;
            this.rdoMaxValue.Location = new System.Drawing.Point(7, 50);
            this.rdoMaxValue.Name = "rdoMaxValue";
            this.rdoMaxValue.Size = new System.Drawing.Size(59, 16);
            this.rdoMaxValue.TabIndex = 2;
            this.rdoMaxValue.Text = "최대값";
            this.rdoMaxValue.UseVisualStyleBackColor = true;
            this.rdoMaxValue.Click += new System.EventHandler(this.OnChangeScaling);
            // 
            // rdoScale
            // 
            this.rdoScale.AutoSize = true;
            this.rdoScale.Checked = true;
            this.rdoScale.Location = new System.Drawing.Point(7, 24);
            this.rdoScale.Name = "rdoScale";
            this.rdoScale.Size = new System.Drawing.Size(83, 16);
            this.rdoScale.TabIndex = 0;
            this.rdoScale.TabStop = true;
            this.rdoScale.Text = "스케일팩터";
            this.rdoScale.UseVisualStyleBackColor = true;
            this.rdoScale.Click += new System.EventHandler(this.OnChangeScaling);
            // 
            // untGravity
            // 
            this.untGravity.AutoSize = true;
            this.untGravity.Location = new System.Drawing.Point(123, 24);
            this.untGravity.Name = "untGravity";
            this.untGravity.Size = new System.Drawing.Size(66, 12);
            this.untGravity.TabIndex = 2;
            this.untGravity.Text = "mm/sec^2";
            this.untGravity.UnitType = 0;
            // 
            // edtGravity
            // 
            this.edtGravity.Location = new System.Drawing.Point(6, 20);
            this.edtGravity.Name = "edtGravity";
            this.edtGravity.Size = new System.Drawing.Size(111, 21);
            this.edtGravity.TabIndex = 1;
            this.edtGravity.Text = "9.806";
            this.edtGravity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtGravity.TransValue = true;
            this.edtGravity.UnitType = 0;
            this.edtGravity.UnitValue = 9.806D;
            this.edtGravity.valueTypeDouble = true;
            // 
            // grpParam
            // 
            this.grpParam.Controls.Add(this.untGravity);
            this.grpParam.Controls.Add(this.edtGravity);
            this.grpParam.Location = new System.Drawing.Point(617, 5);
            this.grpParam.Name = "grpParam";
            this.grpParam.Size = new System.Drawing.Size(198, 78);
            this.grpParam.TabIndex = 43;
            this.grpParam.TabStop = false;
            this.grpParam.Text = "중력가속도";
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
            this.chtFunc.Legend.Location = new System.Drawing.Point(513, 54);
            this.chtFunc.Legends.Add(this.chtFunc.Legend);
            this.chtFunc.LegendsPlacement = Syncfusion.Windows.Forms.Chart.ChartPlacement.Outside;
            this.chtFunc.Location = new System.Drawing.Point(407, 91);
            this.chtFunc.Name = "chtFunc";
            this.chtFunc.PrimaryXAxis.EdgeLabelsDrawingMode = Syncfusion.Windows.Forms.Chart.ChartAxisEdgeLabelsDrawingMode.ClippingProtection;
            this.chtFunc.PrimaryXAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.chtFunc.PrimaryXAxis.GridLineType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.chtFunc.PrimaryXAxis.GridLineType.Width = 0.5F;
            this.chtFunc.PrimaryXAxis.LineType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.chtFunc.PrimaryXAxis.RangePaddingType = Syncfusion.Windows.Forms.Chart.ChartAxisRangePaddingType.None;
            this.chtFunc.PrimaryXAxis.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.chtFunc.PrimaryXAxis.TitleColor = System.Drawing.SystemColors.ControlText;
            this.chtFunc.PrimaryXAxis.TitleFont = new System.Drawing.Font("Tahoma", 8F);
            this.chtFunc.PrimaryYAxis.EdgeLabelsDrawingMode = Syncfusion.Windows.Forms.Chart.ChartAxisEdgeLabelsDrawingMode.ClippingProtection;
            this.chtFunc.PrimaryYAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.chtFunc.PrimaryYAxis.GridLineType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.chtFunc.PrimaryYAxis.GridLineType.Width = 0.5F;
            this.chtFunc.PrimaryYAxis.LineType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.chtFunc.PrimaryYAxis.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.chtFunc.PrimaryYAxis.TitleColor = System.Drawing.SystemColors.ControlText;
            this.chtFunc.PrimaryYAxis.TitleFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chtFunc.ShadowColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))))) ;
            this.chtFunc.Size = new System.Drawing.Size(570, 319);
            this.chtFunc.TabIndex = 45;
            this.chtFunc.Title.Name = TM._LS("IDS_SWX_PROP_DIAGRAM_DIR_DEFAULT");
            this.chtFunc.Titles.Add(this.chtFunc.Title);
            this.chtFunc.ZoomOutIncrement = 1.5D;
            // 
            // EarthQFunctionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(988, 446);
            this.Controls.Add(this.panelExGrid);
            this.Controls.Add(this.btnEarthquake);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lstFunction);
            this.Controls.Add(this.lblDesc);
            this.Controls.Add(this.txtDesc);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.grpScale);
            this.Controls.Add(this.grpParam);
            this.Controls.Add(this.chtFunc);
            this.Name = "EarthQFunctionForm";
            this.Text = "입력지진동";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.panelExGrid.ResumeLayout(false);
            this.panelExGrid.PerformLayout();
            this.grpScale.ResumeLayout(false);
            this.grpScale.PerformLayout();
            this.grpParam.ResumeLayout(false);
            this.grpParam.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
