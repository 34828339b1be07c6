/*
 * Edits the stored e-logP curve records in one form, which holds a list of saved records, a name,
 * a choice between a constant and a table, a P/e grid and a line chart. Data2Dlg copies the record
 * for CurKey from the database into the controls, and Dlg2Data copies the controls back into the
 * shared FuntD buffer, which the add and modify buttons then pass to the database. The buttons
 * never change the list themselves. notifyUpdate replays the database update buffer and inserts,
 * deletes or relabels list rows from it. Grid edits, pastes, mode changes and constant edits all
 * end in ChartRedraw, and two flags silence handlers while the code itself changes the list or
 * loads the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Syncfusion.Windows.Forms.Grid;

using MAF.UI.Forms.Grid;
using MAF.UI.Forms.Chart;

using gdbAdapter;
using GTS2D_adp;
using Syncfusion.Windows.Forms.Chart;

namespace CymeVio
{
	/// <summary>
	/// Summary description for ELogPFunction.
	/// </summary>
	public class ELogPFunction : GTS2D_adp.SFormBase, DBUpdateConnector
	{
		#region : 변수
		/// <summary>
		/// Key of the record shown in the editor; 0 means no stored record, and Data2Dlg then shows
		/// defaults.
		/// </summary>
		uint _curKey = 0;
		private GridPreManager _gridManager;
		private ChartManager _chtManager;
		/// <summary>
		/// Set while code adds or deselects list items, so lstFunction_SelectedIndexChanged does
		/// not reload the editor for each change.
		/// </summary>
		private bool _isListChanging;
		/// <summary>
		/// Set during OnLoadForm so the radio and constant-text handlers do not redraw while
		/// Data2Dlg fills the controls; Data2Dlg calls CtrlManager and ChartRedraw itself.
		/// </summary>
		private bool _isStateChanging;
		#endregion

		#region : Property (Start)
		public uint CurKey
		{
			get { return _curKey; }
			set { _curKey = value; }
		}

		/// <summary>
		/// One buffer shared by loading, saving, list building and notifications; InitList,
		/// InsertItem and ModifyItem overwrite it with whatever record they read.
		/// </summary>
		public T_EPFC_CS FuntD
		{
			get { return _epfcData; }
			set { _epfcData = value; }
		}
		
		public GridPreManager GManager
		{
			get { return _gridManager; }
			set { _gridManager = value; }
		}
		#endregion : Property (End)

		#region : Field (Start)
		/// <summary>
		/// Used three ways: number of steps in the constant-mode line (points at x = 0..10) and
		/// divisor for both axis intervals.
		/// </summary>
		private const int CHART_MAX_NODE = 10;
		private T_EPFC_CS _epfcData = new T_EPFC_CS();
		/// <summary>
		/// Reused on every redraw; ChartRedraw overwrites Min, Max and Interval before handing them
		/// to the chart.
		/// </summary>
		private Syncfusion.Windows.Forms.Chart.MinMaxInfo _chtMinMaxInfoX = new Syncfusion.Windows.Forms.Chart.MinMaxInfo(0, 0, 0);
		private Syncfusion.Windows.Forms.Chart.MinMaxInfo _chtMinMaxInfoY = new Syncfusion.Windows.Forms.Chart.MinMaxInfo(0, 0, 0);
		private List<ChartSeries> _series = new List<ChartSeries>();
		private string[] orgGridTitle = new string[] {"P", "e"};
		/// <summary>
		/// Grid column names carry the pressure unit, and cells are read back by these exact names,
		/// so they must match the DataTable columns built in SetTableData.
		/// </summary>
		private string _gridTitleP = string.Format("P({0})", cAdapter.GetUnitSystem(D_UNITSYS._PRESSURE));
		private string _gridTitleE = "e";
		private string _chartTitleP = string.Format("log P({0})", cAdapter.GetUnitSystem(D_UNITSYS._PRESSURE));
		private string _chartTitleE = "e";
		#endregion : Field (End)

		#region : constructor/destructor (Start)
		/// <summary>
		/// Order matters: GManager must be set before InitializeTable, which wires delegates on it,
		/// and _chtManager must exist before InitCtrls runs on Load.
		/// </summary>
		public ELogPFunction()
		{
			InitializeComponent();
			ApplyLanguage();
			InitHandler();
			this.GManager = _edgFuncGrid.GridManager;
			this.InitializeTable();
			_chtManager = _chtFunc.GetManager();
		}
		/// <summary>
		/// Removes the handlers attached in InitHandler; it builds new delegate instances, which
		/// remove equal delegates because they target the same methods on this instance.
		/// </summary>
		~ELogPFunction()
		{
			FreeHandler();
		}
		#endregion : constructor/destructor (End)

		#region : ApplyLanguage (Start)
		/// <summary>
		/// Replaces the designer's fixed captions with localized strings from TM._LS; the two file
		/// buttons get a trailing " ..." to show they open a dialog.
		/// </summary>
		protected override void ApplyLanguage()
		{
			_grpData.Text = TM._LS("IDS_DATA");
			columnHeader.Text = TM._LS("IDS_NAME");
			lblName.Text = TM._LS("IDS_NAME");
			_grpName.Text = TM._LS("IDS_NAME");
			_grpUseType.Text = TM._LS("IDS_CMD_ELOGPFUNC_VALUE");
			rdoVariable.Text = TM._LS("IDS_CMD_VARIABLE");
			rdoConstant.Text = TM._LS("IDS_CMD_CONSTANT");
			_grpELogPDataCurve.Text = TM._LS("IDS_CMD_ELOGPFUNC_DATA");
			btnExport.Text = TM._LS("IDS_EXPORT") + " ...";
			btnImport.Text = TM._LS("IDS_IMPORT") + " ...";
			btnDelete.Text = TM._LS("IDS_DEL");
			btnAdd.Text = TM._LS("IDS_ADD");
			btnClose.Text = TM._LS("IDS_CLOSE");
			btnModify.Text = TM._LS("IDS_MODIFY");

			this.Text = TM._LS("IDS_CMD_ELOGPFUNC");
		}
		#endregion : ApplyLanguage (End)

		#region : InitCtrls (Start)
		/// <summary>
		/// Runs on Load, before InitList and Data2Dlg, so the chart is configured before the first
		/// ChartRedraw.
		/// </summary>
		public override void InitCtrls()
		{
			_chtManager.SetChartTitleName("");
			_chtManager.EnableAutoPlotPoint(true);
			_chtManager.SetShowSymbol(false);
			_chtManager.SetEnableToolbar(false);
			_chtManager.ShowLegend(false);
			_chtManager.EnableTooltip(false);
			_chtManager.EnableContextMenu(false);
			_chtManager.EnableZoom(true);
			_chtManager.EnableEffectAutoHighlight(false);

			// 글꼴 설정
			ChartAxis xAxis = _chtManager.GetPrimaryXAxis();
			ChartAxis yAxis = _chtManager.GetPrimaryYAxis();

			System.Drawing.FontFamily ff = xAxis.Font.FontFamily;
			Font plainFont = CommonParam.chartFont;
			xAxis.Font = plainFont;

			ff = yAxis.Font.FontFamily;
			plainFont = CommonParam.chartFont;
			yAxis.Font = plainFont;

			// 배경색 조정, 값 표시색은 검정으로 조정.
			_chtFunc.BackInterior = CommonParam.syncBrushChartBack;
			_chtFunc.ChartArea.BackInterior = CommonParam.syncBrushChartBack;
			_chtFunc.PrimaryXAxis.ForeColor = System.Drawing.Color.Black;
			_chtFunc.PrimaryXAxis.LineType.ForeColor = System.Drawing.Color.Black;
			_chtFunc.PrimaryYAxis.ForeColor = System.Drawing.Color.Black;
			_chtFunc.PrimaryYAxis.LineType.ForeColor = System.Drawing.Color.Black;

			// The constant e value has no unit, so it is shown without conversion.
			edtConstant.SetUnitType(D_UNITSYS._NONE);
		}
		#endregion : InitCtrls (End)

		#region : interface data2dlg (Start)
		/// <summary>
		/// Loads the record for CurKey into FuntD, or defaults when CurKey is 0 or the load fails.
		/// A failed load also resets CurKey to 0, so the second test then reinitializes FuntD.
		/// </summary>
		public override void Data2Dlg()
		{
			DBAdapter db = DBAdapter.GetDocPoint();
			db.isConnectDB();
			
			if(CurKey > 0)
				if(!db.attrAdapter.GetEpfc(CurKey, FuntD))
					CurKey = 0;
			if (CurKey < 1)
				FuntD.Initialize();

			txtName.Text = FuntD.strName;
			// nUseOpt 0 selects the constant value and 1 selects the table; the same mapping is
			// written back in Dlg2Data.
			rdoConstant.Checked = FuntD.nUseOpt == 0 ? true : false;
			rdoVariable.Checked = FuntD.nUseOpt == 1 ? true : false;
			edtConstant.SetValue(FuntD.dXValueAll);
			
			CtrlManager();
			this.InitGrid();
			ChartRedraw();
		}
		#endregion : interface data2dlg (End)

		#region : interface Dlg2Data (Start)
		/// <summary>
		/// Returns false, and the caller stops, on an empty name, a grid edit that cannot be saved,
		/// or any table row with a blank or non-numeric cell. Rows are read from 1 up to
		/// GetRowCount() - 1, the same range ChartRedraw and GetGridData use.
		/// </summary>
		public override bool Dlg2Data()
		{
			DBAdapter db = DBAdapter.GetDocPoint();
			db.isConnectDB();

			/* 이름 체크 */
			if (txtName.Text == "")
			{
				MessageBox.Show(TM._LS("IDS_ERROR_NONAME"), DBAdapter.GetProductName());
				return false;
			}
			// Commits a cell still being edited, so the value the user just typed is part of the
			// read below.
			if (this.GManager.IsEditing())
				if (!this.GManager.SaveCurrentEditing())
					return false;

			// FuntD is cleared before filling, so after a false return it holds only the name,
			// mode, constant and the rows read before the bad cell.
			FuntD.Initialize();

			/* model data load */
			FuntD.strName = txtName.Text;
			FuntD.nUseOpt = rdoVariable.Checked ? 1 : 0;
			FuntD.dXValueAll = edtConstant.GetValue();

			for (int row = 1; row < GManager.GetRowCount(); row++)
			{
				T_EPFC_BASE_CS basedata = new T_EPFC_BASE_CS();

				object value = GManager.GetDataValue(row, _gridTitleP);
				if(System.DBNull.Value.Equals(value))
					return false;
				if(!double.TryParse(value.ToString(), out basedata.p))
					return false;
				value = GManager.GetDataValue(row, _gridTitleE);
				if(System.DBNull.Value.Equals(value))
					return false;
				if(!double.TryParse(value.ToString(), out basedata.x))
					return false;
				FuntD.aData.Add(basedata);
			}
			return true;
		}
		#endregion : interface Dlg2Data (End)

		#region : GRID (Start)
		/// <summary>
		/// Hooks the grid's validate, insert, modify, delete and paste callbacks to this form,
		/// builds the two-column table, then sets styles, widths, number formats and sorting on the
		/// P column.
		/// </summary>
		private void InitializeTable()
		{
			this.GManager.ValidateError = new GridPreManager._DValidateError(this.OnValidateError);
			this.GManager.INSRecord = new GridPreManager._DInsertRecord(this.OnInsertRecord);
			this.GManager.MODRecord = new GridPreManager._DModifyRecord(this.OnModifyRecord);
			this.GManager.RowDeleted = new GridPreManager._DRowDeleted(this.OnRowDeleted);
			this.GManager.PasteClipboard = new GridPreManager._DPasteClipboard(this.OnPasteClipboard);

			SetTableData();

			this.GManager.AllowDragSelectedCols(false);
			this.GManager.ResizeColsBehavior(GridResizeCellsBehavior.None);

			List<GridRangeStyle> rangeStyles = new List<GridRangeStyle>();
			GridRangeStyle style;
			/* Cell style*/
			GridStyleHelper.MakeTextBoxCellType_Right(out style, GridRangeInfo.Cols((int)DATA_EPF_ELOGP._DATA_P, 
				(int)DATA_EPF_ELOGP._DATA_E), typeof(double));
			rangeStyles.Add(style);
			this.GManager.SetGridRangeStyles(rangeStyles);

			List<GridColWidth> gridColWidth = new List<GridColWidth>();
			gridColWidth.Add(new GridColWidth(0, 30));
			gridColWidth.Add(new GridColWidth((int)DATA_EPF_ELOGP._DATA_P, 72));
			gridColWidth.Add(new GridColWidth((int)DATA_EPF_ELOGP._DATA_E, 72));
			this.GManager.SetColWidthInfo(gridColWidth);
			List<GridRowHeight> gridRowHeight = new List<GridRowHeight>();
			gridRowHeight.Add(new GridRowHeight(0, 50));
			this.GManager.SetRowHeightInfo(gridRowHeight);
			// Values are shown with up to four decimals, for example 0.123456 shows as 0.1235; the
			// stored double is unchanged.
			GManager.SetColumnCellFormat((int)DATA_EPF_ELOGP._DATA_P, "0.####");
			GManager.SetColumnCellFormat((int)DATA_EPF_ELOGP._DATA_E, "0.####");

			// Rows are kept ordered by P and resorted after each cell change, so row order never
			// follows entry order.
			GManager.SetPreOrderList((int)DATA_EPF_ELOGP._DATA_P, 0);
			GManager.InitializeHeaderDataForSort();
			GManager.SortAfterCellValueChanged(true);
		}

		/// <summary>
		/// Fills the list with one item per stored record: the name as text and the key as decimal
		/// text in SubItems[1], which DeleteItem and ModifyItem parse back. Records that fail to
		/// load are skipped, and FuntD is left holding the last one read.
		/// </summary>
		private void InitList()
		{
			DBAdapter db = DBAdapter.GetDocPoint();
			db.isConnectDB();

			uint[] key = null;
			db.attrAdapter.GetEpfcKeyList(out key);

			ListViewItem item = new ListViewItem();
			_isListChanging = true;
			foreach(uint value in key)
			{
				if(db.attrAdapter.GetEpfc(value, FuntD))
				{
					item = new ListViewItem();
					item.Text = this.FuntD.strName;
					item.SubItems.Add(value.ToString());
					this.lstFunction.Items.Add(item);
				}
			}
			_isListChanging = false;
		}

		/// <summary>
		/// Rebuilds the grid rows from FuntD.aData, with p in column 0 and x (e) in column 1.
		/// Updates are batched between BeginUpdate and EndUpdate, and the current cell returns to
		/// the first data row.
		/// </summary>
		private void InitGrid()
		{
			DataTable dt		= _gridManager.GetDataTable();
			GManager.BeginUpdate();
			dt.Clear();
			for(int ii=0; ii < FuntD.aData.Count; ii++)
			{
				DataRow dr	= dt.NewRow();
				dr[0]		= FuntD.aData[ii].p;
				dr[1]		= FuntD.aData[ii].x;
				dt.Rows.Add(dr);
			}
			GManager.EndUpdate();
			GManager.Refresh();
			GManager.CurrentCellMoveTo(1, (int)DATA_EPF_ELOGP._DATA_P);
		}
		#endregion : GRID (End)

		#region : HANLDER ROUTINE (Start)
		/// <summary>
		/// Attached once in the constructor; FreeHandler removes the same set.
		/// </summary>
		private void InitHandler()
		{
			this.Load += new EventHandler(OnLoadForm);
			rdoVariable.CheckedChanged += new EventHandler(this.OnChangedRdoMethod);
			rdoConstant.CheckedChanged += new EventHandler(this.OnChangedRdoMethod);
			edtConstant.TextChanged += new EventHandler(this.txtEO_TextChanged);

			btnImport.Click += new EventHandler(this.btnImport_Click);
			btnExport.Click += new EventHandler(this.btnExport_Click);
			btnAdd.Click += new EventHandler(this.btnAdd_Click);
			btnModify.Click += new EventHandler(this.btnModify_Click);
			btnDelete.Click += new EventHandler(this.btnDelete_Click);
			btnClose.Click += new EventHandler(this.btnClose_Click);
			lstFunction.SelectedIndexChanged += new EventHandler(this.lstFunction_SelectedIndexChanged);
		}
		private void FreeHandler()
		{
			this.Load -= new EventHandler(OnLoadForm);
			rdoVariable.CheckedChanged -= new EventHandler(this.OnChangedRdoMethod);
			rdoConstant.CheckedChanged -= new EventHandler(this.OnChangedRdoMethod);
			edtConstant.TextChanged -= new EventHandler(this.txtEO_TextChanged);

			btnImport.Click -= new EventHandler(this.btnImport_Click);
			btnExport.Click -= new EventHandler(this.btnExport_Click);
			btnAdd.Click -= new EventHandler(this.btnAdd_Click);
			btnModify.Click -= new EventHandler(this.btnModify_Click);
			btnDelete.Click -= new EventHandler(this.btnDelete_Click);
			btnClose.Click -= new EventHandler(this.btnClose_Click);
			lstFunction.SelectedIndexChanged -= new EventHandler(this.lstFunction_SelectedIndexChanged);
		}
        #endregion : HANLDER ROUTINE (End)

		#region : Rountines (Start)
		/// <summary>
		/// Writes one "P, e" line per row, in grid order, for export. It stops at the first row
		/// with a blank P or e cell, so later rows are not written.
		/// </summary>
		private void GetGridData(ref List<string> aValues)
		{
			for (int row = 1; row < GManager.GetRowCount(); row++)
			{
                object value = GManager.GetDataValue(row, _gridTitleP);
                if (System.DBNull.Value.Equals(value))
                    return;
				object dbKey = GManager.GetDataValue(row, _gridTitleE);
				if (System.DBNull.Value.Equals(dbKey))
					return;
				aValues.Add(string.Format("{0}, {1}", value.ToString(), dbKey.ToString()));
			}
		}

		/// <summary>
		/// Parses lines in the "P, e" form written by GetGridData; text after the second comma is
		/// ignored. On the first line that fails to parse it shows that line's 1-based number and
		/// returns before InitGrid. For example, a bad second line reports 2, leaves the grid as it
		/// was, and leaves FuntD.aData holding only the first line's pair.
		/// </summary>
		private void SetGirdData(List<string> aValues)
		{
			FuntD.aData.Clear();
			string[] values;
			uint count = 1;
			foreach (string value in aValues)
			{
				T_EPFC_BASE_CS data = new T_EPFC_BASE_CS();
				values = value.Split(',');
				if(values.Length < 2 || !double.TryParse(values[0], out data.p))
				{
					MessageBox.Show(string.Format(TM._LS("IDS_CMD_ERR_NTH_DATA_"), count.ToString()), DBAdapter.GetProductName());
					return;
				}
				if(!double.TryParse(values[1], out data.x))
				{
					MessageBox.Show(string.Format(TM._LS("IDS_CMD_ERR_NTH_DATA_"), count.ToString()), DBAdapter.GetProductName());
					return;
				}

				FuntD.aData.Add(data);
				count++;
			}
			InitGrid();
		}

		/// <summary>
		/// P is a required, unique double column, so two rows with the same pressure are refused. e
		/// is a required double that defaults to 0.0 for a new row.
		/// </summary>
		private void SetTableData()
		{
			DataTable table = new DataTable("Function");
			DataColumn mainCol = table.Columns.Add(_gridTitleP);
			mainCol.DataType	= typeof(double);
			mainCol.AllowDBNull = false;
			mainCol.Unique = true;
			mainCol				= table.Columns.Add(_gridTitleE);
			mainCol.DataType	= typeof(double);
			mainCol.DefaultValue = 0.0;
			mainCol.AllowDBNull	= false;

			GManager.SetDataTable(table);
		}

		/// <summary>
		/// Draws one line series, either from the table or as a flat line at the constant, then
		/// fixes the axis ranges. Returns false when the table has no data row, when a cell is
		/// blank or non-numeric, or when the chart rejects the series.
		/// </summary>
		private bool ChartRedraw()
		{
			// Axes return to automatic scaling first, so an early return below does not leave the
			// previous curve's fixed range in place.
			_chtManager.SetPrimaryXAxisValueType(MAFChartValueType.Auto, _chtMinMaxInfoX);
			_chtManager.SetPrimaryYAxisValueType(MAFChartValueType.Auto, _chtMinMaxInfoY);

			// Data rows start at index 1, so a count below 2 means there is no row to plot.
			if (rdoVariable.Checked && GManager.GetRowCount() < 2)
				return false;

			ChartSeries series = new ChartSeries();
			series.Type = ChartSeriesType.Line;
			series.Style.Border.Width = 2;
			series.Style.Interior = CommonParam.syncBrushChartLine;
			_series.Clear();
			double x = 0, y = 0;
			double xMax = double.MinValue, xMin = double.MaxValue;
			double yMax = double.MinValue, yMin = double.MaxValue;

			#region 데이터 추출, 최대 최소 값 설정
			if(rdoVariable.Checked)
			{
				for (int i = 1; i < GManager.GetRowCount(); i++)
				{
					double valueX = 0;
					double valueY = 0;

					object value = GManager.GetDataValue(i, _gridTitleP);
					if(System.DBNull.Value.Equals(value))
						return false;
					if(!double.TryParse(value.ToString(), out valueX))
						return false;
					value = GManager.GetDataValue(i, _gridTitleE);
					if(System.DBNull.Value.Equals(value))
						return false;
					if(!double.TryParse(value.ToString(), out valueY))
						return false;

					// A pair with P or e equal to 0 is skipped and does not affect the ranges
					// either.
					if (valueX != 0 && valueY != 0)
					{
						x = valueX;
						y = valueY;
						xMax = Math.Max(xMax, x);
						xMin = Math.Min(xMin, x);
						yMax = Math.Max(yMax, y);
						yMin = Math.Min(yMin, y);
						series.Points.Add(x, y);
					}
				}
			}
			else
			{
				// Constant mode draws 11 points at x = 0, 1, ..., 10, all at height y. For y = 0.8
				// this gives X from 0 to 10 and Y fixed at 0.8.
				y = edtConstant.GetValue();
				xMax = CHART_MAX_NODE;
				xMin = 0;
				yMax = y;
				yMin = y;

				for (int i = 0; i <= CHART_MAX_NODE; i++)
				{
					x = i;
					series.Points.Add(x, y);
				}
			}
			#endregion 데이터 추출, 최대 최소 값 설정
			_series.Add(series);
			_chtManager.ChartSeriesClear();
			_chtManager.SetChartAxisTitleName(_chartTitleP, _chartTitleE);
			if (!_chtManager.SetSeriesData(_series))
				return false;
			// With no plotted point the axes stay on automatic scaling.
			if (series.Points.Count == 0)
				return true;

			_chtMinMaxInfoX.Min = xMin;
			_chtMinMaxInfoX.Max = xMax;

			_chtMinMaxInfoY.Min = yMin;
			_chtMinMaxInfoY.Max = yMax;

			// Each interval is a tenth of the axis maximum: X max 10 gives an interval of 1, and Y
			// max 0.8 gives 0.08. A maximum of 0 gives an interval of 0.
			_chtMinMaxInfoX.Interval = xMax / CHART_MAX_NODE;
			_chtMinMaxInfoY.Interval = yMax / CHART_MAX_NODE;

			_chtManager.SetChartAxisMinMaxInfo(_chtMinMaxInfoX, _chtMinMaxInfoY);

			// Only X uses the fixed range just set; Y is handed back to automatic scaling.
			_chtManager.SetPrimaryXAxisValueType(MAFChartValueType.Double, _chtMinMaxInfoX);
			_chtManager.SetPrimaryYAxisValueType(MAFChartValueType.Auto, _chtMinMaxInfoY);

			return true;
		}

		/// <summary>
		/// Enables the grid and the file buttons only in table mode, and the constant box only in
		/// constant mode. In constant mode the grid text is drawn in WhiteSmoke on the control
		/// color, so it looks greyed out.
		/// </summary>
		private void CtrlManager()
		{
			btnImport.Enabled = btnExport.Enabled = rdoVariable.Checked;
			edtConstant.Enabled = rdoConstant.Checked;
			_edgFuncGrid.Enabled = rdoVariable.Checked;

			GridStyleInfo bodyInfo = _gridManager.GetTableStyleInfo();
			GridStyleInfo headerInfo = _gridManager.GetBaseStyleMapStyleInfo("Header");

			_gridManager.BeginUpdate();
            headerInfo.TextColor = rdoVariable.Checked ? Color.Black : Color.WhiteSmoke;
			bodyInfo.BackColor = rdoVariable.Checked ? Color.White: SystemColors.Control;
			bodyInfo.TextColor = rdoVariable.Checked ? Color.Black : Color.WhiteSmoke;
			_gridManager.EndUpdate();
			_gridManager.Refresh();
		}
        #endregion : Rountines (End)

        #region DBUpdateConnector
        /// <summary>
        /// Only the _BUFFER_AFTER hint is handled; every other hint is ignored.
        /// </summary>
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
		{
			switch(lHint)
			{
				case D_UPDATE._BUFFER_AFTER:	UpdateBuffer();
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Replays the database's update buffer in order: ADD inserts a list row and DEL removes
		/// one. An MFD entry stores its key, and the next MFS entry passes its own key and that
		/// stored key to ModifyItem, then clears it.
		/// </summary>
		private void UpdateBuffer()
		{
			DBAdapter db = DBAdapter.GetDocPoint();
			if (null == db)
				return;

			if (db.NCurrentBufferSize < 1)
				return;

			uint key = 0;
			uint oldKey = 0;
			int recordid;
			for(int i=0;i<db.NCurrentBufferSize;i++)
			{
				recordid = db.UpdateCommand[i];
				key = (uint)db.UpdateKey[i];
				
				if(recordid == D_CMD.EPFC_ADD)
				{
					this.InsertItem(key);
				}
				else if(recordid == D_CMD.EPFC_DEL)
				{
					this.DeleteItem(key);
				}
				else if(recordid == D_CMD.EPFC_MFS)
				{
					this.ModifyItem(key, oldKey);
					oldKey = 0;
				}
				else if(recordid == D_CMD.EPFC_MFD)
				{
					oldKey = key;
				}
			}
		}

		/// <summary>
		/// Reads the new record into FuntD, appends a list row with its name and key, and scrolls
		/// to it. If the database is not connected or the key cannot be read, nothing is added.
		/// </summary>
		private void InsertItem(uint key)
		{
			DBAdapter db = DBAdapter.GetDocPoint();
			if(!db.isConnectDB())
				return;
			if(!db.attrAdapter.GetEpfc(key, FuntD))
				return;

			ListViewItem item = new ListViewItem();
            item.Text = this.FuntD.strName;
			item.SubItems.Add(key.ToString());
			this.lstFunction.Items.Add(item);
			this.lstFunction.EnsureVisible(this.lstFunction.Items[this.lstFunction.Items.Count - 1].Index);
		}

		/// <summary>
		/// Removes every row whose stored key equals the key, working from the highest index down
		/// so lower indices stay valid.
		/// </summary>
		private void DeleteItem(uint key)
		{
			int nSel = lstFunction.Items.Count;
			if (nSel < 1)
				return;

			List<int> delIndex = new List<int>();
			uint value = 0;
			for(int i = 0; i < lstFunction.Items.Count; i++)
			{
				if(uint.TryParse(lstFunction.Items[i].SubItems[1].Text, out value))
				{
					if(key == value)
					{
						delIndex.Add(i);
					}
				}
			}
			delIndex.Sort();
			for (int i = delIndex.Count - 1; i >= 0; i--)
			{
				lstFunction.Items.RemoveAt(delIndex[i]);
			}
			this.lstFunction.Update();

			_isListChanging = true;
			foreach (ListViewItem item in lstFunction.Items)
			{
				item.Selected = false;
			}
			_isListChanging = false;

			// Chooses the row to select after removal: the first removed index if it is still
			// below the last index, otherwise the last row. With 5 rows, removing index 2 leaves 4
			// and selects index 2; removing index 4 selects index 3. Selecting here happens with
			// _isListChanging false, so the editor loads that record.
			int selIdx = -1;
			if(delIndex.Count > 0 && lstFunction.Items.Count  > 0)
			{
				if(delIndex[0] < lstFunction.Items.Count - 1)
				{
					selIdx = delIndex[0];
				}
				else
				{
					selIdx = lstFunction.Items.Count - 1;
				}
			}
			
			if(selIdx >= 0)
			{
				lstFunction.Items[selIdx].Selected = true;
				lstFunction.EnsureVisible(selIdx);
			}
		}

		/// <summary>
		/// Finds each row whose stored key equals the first argument, reads the record for the
		/// second argument into FuntD, and writes that record's name and key into the row. Rows
		/// whose record cannot be read are left as they are.
		/// </summary>
		private void ModifyItem(uint oldKey, uint newKey)
		{
			DBAdapter db = DBAdapter.GetDocPoint();
			if(!db.isConnectDB())
				return;

			uint value = 0;
			for(int i = 0; i < this.lstFunction.Items.Count; i++)
			{
				if(uint.TryParse(this.lstFunction.Items[i].SubItems[1].Text, out value))
				{
					if(oldKey == value)
					{
						if(db.attrAdapter.GetEpfc(newKey, FuntD))
						{
							lstFunction.Items[i].Text = this.FuntD.strName;
							lstFunction.Items[i].SubItems[1].Text = newKey.ToString();
							this.lstFunction.EnsureVisible(i);
						}
					}
				}
			}
			this.lstFunction.Update();
		}
		#endregion : Database

        #region : event Handler (Start)

		#region : 윈도우 이벤트 핸들러 (Start)
		/// <summary>
		/// Registers with NotifyCtrl while a window handle exists, so notifyUpdate receives
		/// database changes only during that time.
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
		#endregion : 윈도우 이벤트 핸들러 (End)

		#region : Control 이벤트 핸들러 (Start)
		/// <summary>
		/// Load order: configure the chart, fill the list, then show the current record. Handlers
		/// stay silent until the form is filled.
		/// </summary>
		private void OnLoadForm(object sender, EventArgs e)
		{
			_isStateChanging = true;
			this.InitCtrls();
			this.InitList();
			this.Data2Dlg();
			_isStateChanging = false;
		}

		/// <summary>
		/// Both radio buttons use this handler, so one mode switch can call it twice; each call
		/// applies the same mode.
		/// </summary>
		private void OnChangedRdoMethod(object sender, EventArgs e)
		{
			if(this._isStateChanging) return;
			this.CtrlManager();
			this.ChartRedraw();
		}

		private void txtEO_TextChanged(object sender, EventArgs e)
		{
            if (this._isStateChanging)
                return;
            ChartRedraw();
		}

		#endregion : Control 이벤트 핸들러 (End)

		#region : Import / Export 버턴 이벤트 핸들러 (Start)
		/// <summary>
		/// Reads a .gep file into lines through UtilFunction and replaces the table with them;
		/// cancelling the dialog changes nothing.
		/// </summary>
		private void btnImport_Click(object sender, EventArgs e)
		{		
			// 불러오기
			string file = "";

			OpenFileDialog open = new OpenFileDialog();
			open.Filter = TM._LS("IDS_CMD_ELOGPFUNC_FILTER") + "(*.gep)|*.gep||";
			open.FileName = "";
			open.DefaultExt = "gep";

			if (open.ShowDialog() == DialogResult.OK)
			{
				file = open.FileName;
			}
			else
				return;

			List<string> aValues = new List<string>();
			UtilFunction.Instance.ImportData(file, ref aValues);
			
			SetGirdData(aValues);
		}

		private void btnExport_Click(object sender, EventArgs e)
		{			
			// 내보내기
			SaveFileDialog save = new SaveFileDialog();
			save.ShowHelp = true;
			save.Filter = TM._LS("IDS_CMD_ELOGPFUNC_FILTER") + "(*.gep)|*.gep||";
			save.DefaultExt = "gep";

			if (save.ShowDialog() == DialogResult.OK)
			{
				string file = save.FileName;
				if (file != null && file != string.Empty)
				{
					// Appends the extension only when ".gep" appears nowhere in the name, so
					// "a.gep.txt" is written as typed.
					if (!file.Contains(".gep"))
						file += ".gep";

					List<string> aValues = new List<string>();
					GetGridData(ref aValues);

					UtilFunction.Instance.ExportData(file, aValues);
				}
			}
		}
		#endregion : Import / Export 버턴 이벤트 핸들러 (End)

		#region : AddNew / Modify / Delete / Cancel 버턴 이벤트 핸들러 (Start)

		/// <summary>
		/// Saves the editor as a new record; the list row appears later, when the update buffer
		/// reports EPFC_ADD.
		/// </summary>
		private void btnAdd_Click(object sender, EventArgs e)
		{
			if (!this.Dlg2Data()) return;
			DBAdapter db = DBAdapter.GetDocPoint();
			db.isConnectDB();
			db.attrAdapter.AddEpfc(FuntD);
		}

		private void btnModify_Click(object sender, EventArgs e)
		{
			if (lstFunction.SelectedItems.Count < 1)
			{
				MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_ITEM"), DBAdapter.GetProductName());
				return;
			}
			if (!this.Dlg2Data()) return;
			DBAdapter db = DBAdapter.GetDocPoint();
			db.isConnectDB();
			
			// The record is found by the name of the first selected list item, so changing the
			// name box renames that record.
			this.CurKey = db.attrAdapter.GetEpfcKey(lstFunction.SelectedItems[0].Text);
			db.attrAdapter.ModifyEpfc(this.CurKey, this.FuntD);
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			if (lstFunction.SelectedItems.Count < 1)
			{
				MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_ITEM"), DBAdapter.GetProductName());
				return;
			}
			
			DBAdapter db = DBAdapter.GetDocPoint();
			db.isConnectDB();
			List<uint> keyList = new List<uint>();
			foreach(ListViewItem item in lstFunction.SelectedItems)
			{
				// Names whose lookup gives a key below 1 are left out of the delete request.
				uint key = db.attrAdapter.GetEpfcKey(item.Text);
				if(key >= 1)
					keyList.Add(key);
			}
			db.attrAdapter.DelEpfc(keyList.ToArray());
		}


		private void btnClose_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}
		#endregion : AddNew / Modify / Delete / Cancel 버턴 이벤트 핸들러 (End)

		#region : list view eventer handler (Start)

		/// <summary>
		/// Loads the first selected record into the editor, looking it up by the row's name.
		/// Ignored while _isListChanging is set or while nothing is selected.
		/// </summary>
		private void lstFunction_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this._isListChanging) return;
			
			if (lstFunction.SelectedItems.Count == 0) return;
			DBAdapter db = DBAdapter.GetDocPoint();
			db.isConnectDB();
			this.CurKey = db.attrAdapter.GetEpfcKey(lstFunction.SelectedItems[0].Text);
			this.Data2Dlg();

		}
		#endregion : list view eventer handler (End)						
			
		#region : grid event handler (Start)
		private void OnValidateError(GridValidateErrorInfo errorInfo)
		{
			PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, this.GManager);
		}

		/// <summary>
		/// Refuses a new row that fails grid validation and shows the error. Otherwise the result
		/// of ChartRedraw is returned as this callback's result.
		/// </summary>
		private bool OnInsertRecord(int rowIndex)
		{
			GridValidateErrorInfo val = GManager.ValidateRowValues(rowIndex);
			if (val.ErrorCode != GridValidateErrorInfo.E_ERROR_CODE.NONE)
			{
				PreGridMsg.GetInstance().DisplayErrorMessage(val, this.GManager);
				return false;
			}
			return this.ChartRedraw();
		}

		private bool OnModifyRecord(int rowIndex, object DBKeyPrevious)
		{
			GridValidateErrorInfo val = GManager.ValidateRowValues(rowIndex);
			if (val.ErrorCode != GridValidateErrorInfo.E_ERROR_CODE.NONE)
			{
				PreGridMsg.GetInstance().DisplayErrorMessage(val, this.GManager);
				return false;
			}
			return this.ChartRedraw();
		}

		private void OnRowDeleted(int rowIndex)
		{
			this.ChartRedraw();
		}

		/// <summary>
		/// Checks every pasted cell before writing any of them. On the new-row line a paste must
		/// start at the P column, and each source row becomes a new record. Elsewhere the block
		/// overwrites existing cells in place. Unique checks are locked while writing, so values
		/// that are only briefly duplicated during the paste are not refused.
		/// </summary>
		private bool OnPasteClipboard(int rowIndex, int colIndex, DataTable dt)
		{
			object value;
			double tempVal;
			int rows = dt.Rows.Count;
			int columns = dt.Columns.Count;

			if (GManager.IsAddNew())
			{
				if (colIndex != (int)DATA_EPF_ELOGP._DATA_P)
					return false;

				for (int i = 0; i < rows; i++)
				{
                    value = dt.Rows[i][0];
					if(System.DBNull.Value.Equals(value))
						return false;
					if(!double.TryParse(value.ToString(), out tempVal))
						return false;
					if (columns >= 2)
					{
						value = dt.Rows[i][1];
						if(!double.TryParse(value.ToString(), out tempVal))
							return false;
					}
				}

				DataRow dr = null;
				GManager.BeginUpdate();
				this.GManager.LockUniqueContraints();
				for (int i = 0; i < rows; i++)
				{
					dr = GManager.GetNewRow();
					for (int j = 0; j < columns && j < dr.Table.Columns.Count; j++)
					{
						dr[j] = dt.Rows[i][j];
					}

					if (!this.GManager.InsertRecord(dr))
					{
						this.GManager.UnLockUniqueContraints();
						GManager.EndUpdate();
						return false;
					}
				}
				this.GManager.UnLockUniqueContraints();
				GManager.EndUpdate();
			}
			else
			{
				for (int i = 0; i < rows; i++)
				{
					for (int j = 0; j < columns; j++)
					{
						value = dt.Rows[i][j];
						if ((colIndex + j) == (int)DATA_EPF_ELOGP._DATA_P)
						{
							if(System.DBNull.Value.Equals(value))
								return false;
							if(!double.TryParse(value.ToString(), out tempVal))
								return false;
						}
						else if((colIndex + j) == (int)DATA_EPF_ELOGP._DATA_E)
						{
							if(!double.TryParse(value.ToString(), out tempVal))
								return false;
						}
					}
				}

				GManager.BeginUpdate();
				this.GManager.LockUniqueContraints();
				DataTable dst = GManager.GetDataTable();
				for (int i = 0; i < rows && rowIndex - 1 + i < dst.Rows.Count; i++)
				{
					for (int j = 0; j < columns && colIndex - 1 + j < dst.Columns.Count; j++)
					{
						// Grid indices start at 1 for data while DataTable indices start at 0, so
						// a paste at grid row 3, column 1 writes DataTable row 2, column 0.
						dst.Rows[rowIndex - 1 + i][colIndex - 1 + j] = dt.Rows[i][j]; 
					}
				}
				this.GManager.UnLockUniqueContraints();
				GManager.EndUpdate();
			}

			GManager.Refresh();
			GManager.EndEdit();
            return ChartRedraw();
		}
		#endregion : grid event handler (End)

		#region : help event handler (Start)
		/// <summary>
		/// Forwards F1 help to the main form's online help when the database is connected and a
		/// main form exists.
		/// </summary>
		private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
		{
			DBAdapter db = DBAdapter.GetDocPoint();

			if(!db.isConnectDB())
				return;

			FormMainBase frm = db.CtrlManager.FormMain;

			if (frm != null)
				frm.ExecuteOnlineHelp(sender, hlpevent);
		}
		#endregion : help event handler (End)

		#endregion : event Handler (End)

        #region Windows Form Designer generated code
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox _grpData;
		private System.Windows.Forms.ListView lstFunction;
		private System.Windows.Forms.ColumnHeader columnHeader;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.GroupBox _grpName;
		private System.Windows.Forms.GroupBox _grpUseType;
		private System.Windows.Forms.RadioButton rdoVariable;
		private System.Windows.Forms.RadioButton rdoConstant;
		private System.Windows.Forms.GroupBox _grpELogPDataCurve;
		private System.Windows.Forms.Panel _panelGrid;
		private System.Windows.Forms.Panel _panelChart;
		private MAF.UI.Forms.Grid.MIDASGridPreComponent _edgFuncGrid;
		private MAF.UI.Forms.Chart.MIDASChartComponent _chtFunc;
		private System.Windows.Forms.Button btnImport;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnModify;
		private System.Windows.Forms.Button btnExport;
		private GTS2D_adp.UnitText edtConstant;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			// Disposes the designer's component container, which owns edtConstant, then lets the
			// base form dispose the rest.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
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
            this._grpData = new System.Windows.Forms.GroupBox();
            this.lstFunction = new System.Windows.Forms.ListView();
            this.columnHeader = new System.Windows.Forms.ColumnHeader();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this._grpName = new System.Windows.Forms.GroupBox();
            this._grpUseType = new System.Windows.Forms.GroupBox();
            this.edtConstant = new GTS2D_adp.UnitText(this.components);
            this.rdoVariable = new System.Windows.Forms.RadioButton();
            this.rdoConstant = new System.Windows.Forms.RadioButton();
            this._grpELogPDataCurve = new System.Windows.Forms.GroupBox();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this._panelChart = new System.Windows.Forms.Panel();
            this._chtFunc = new MAF.UI.Forms.Chart.MIDASChartComponent();
            this._panelGrid = new System.Windows.Forms.Panel();
            this._edgFuncGrid = new MAF.UI.Forms.Grid.MIDASGridPreComponent();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnModify = new System.Windows.Forms.Button();
            this._grpData.SuspendLayout();
            this._grpName.SuspendLayout();
            this._grpUseType.SuspendLayout();
            this._grpELogPDataCurve.SuspendLayout();
            this._panelChart.SuspendLayout();
            this._panelGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // _grpData
            // 
            this._grpData.Controls.Add(this.lstFunction);
            this._grpData.Location = new System.Drawing.Point(12, 63);
            this._grpData.Name = "_grpData";
            this._grpData.Size = new System.Drawing.Size(131, 357);
            this._grpData.TabIndex = 2;
            this._grpData.TabStop = false;
            this._grpData.Text = "데이터";
            // 
            // lstFunction
            // 
            this.lstFunction.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader});
            this.lstFunction.FullRowSelect = true;
            this.lstFunction.GridLines = true;
            this.lstFunction.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstFunction.HideSelection = false;
            this.lstFunction.Location = new System.Drawing.Point(6, 20);
            this.lstFunction.Name = "lstFunction";
            this.lstFunction.ShowItemToolTips = true;
            this.lstFunction.Size = new System.Drawing.Size(120, 326);
            this.lstFunction.TabIndex = 1;
            this.lstFunction.UseCompatibleStateImageBehavior = false;
            this.lstFunction.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader
            // 
            this.columnHeader.Text = "이름";
            this.columnHeader.Width = 90;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(51, 17);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(256, 21);
            this.txtName.TabIndex = 1;
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(6, 17);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(39, 21);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "이름";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _grpName
            // 
            this._grpName.Controls.Add(this.lblName);
            this._grpName.Controls.Add(this.txtName);
            this._grpName.Location = new System.Drawing.Point(12, 5);
            this._grpName.Name = "_grpName";
            this._grpName.Size = new System.Drawing.Size(319, 46);
            this._grpName.TabIndex = 0;
            this._grpName.TabStop = false;
            this._grpName.Text = "이름";
            // 
            // _grpUseType
            // 
            this._grpUseType.Controls.Add(this.edtConstant);
            this._grpUseType.Controls.Add(this.rdoVariable);
            this._grpUseType.Controls.Add(this.rdoConstant);
            this._grpUseType.Location = new System.Drawing.Point(345, 5);
            this._grpUseType.Name = "_grpUseType";
            this._grpUseType.Size = new System.Drawing.Size(445, 46);
            this._grpUseType.TabIndex = 1;
            this._grpUseType.TabStop = false;
            this._grpUseType.Text = "e 값";
            // 
            // edtConstant
            // 
            this.edtConstant.Location = new System.Drawing.Point(287, 17);
            this.edtConstant.Name = "edtConstant";
            this.edtConstant.Size = new System.Drawing.Size(100, 21);
            this.edtConstant.TabIndex = 2;
            this.edtConstant.Text = "0";
            this.edtConstant.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtConstant.TransValue = false;
            this.edtConstant.UnitType = 0;
            this.edtConstant.UnitValue = 0;
            this.edtConstant.valueTypeDouble = true;
            // 
            // rdoVariable
            // 
            this.rdoVariable.AutoSize = true;
            this.rdoVariable.Checked = true;
            this.rdoVariable.Location = new System.Drawing.Point(16, 19);
            this.rdoVariable.Name = "rdoVariable";
            this.rdoVariable.Size = new System.Drawing.Size(59, 16);
            this.rdoVariable.TabIndex = 0;
            this.rdoVariable.TabStop = true;
            this.rdoVariable.Text = "변화값";
            this.rdoVariable.UseVisualStyleBackColor = true;
            // 
            // rdoConstant
            // 
            this.rdoConstant.AutoSize = true;
            this.rdoConstant.Location = new System.Drawing.Point(167, 18);
            this.rdoConstant.Name = "rdoConstant";
            this.rdoConstant.Size = new System.Drawing.Size(75, 16);
            this.rdoConstant.TabIndex = 1;
            this.rdoConstant.TabStop = true;
            this.rdoConstant.Text = "일정한 값";
            this.rdoConstant.UseVisualStyleBackColor = true;
            // 
            // _grpELogPDataCurve
            // 
            this._grpELogPDataCurve.Controls.Add(this.btnExport);
            this._grpELogPDataCurve.Controls.Add(this.btnImport);
            this._grpELogPDataCurve.Controls.Add(this._panelChart);
            this._grpELogPDataCurve.Controls.Add(this._panelGrid);
            this._grpELogPDataCurve.Location = new System.Drawing.Point(149, 63);
            this._grpELogPDataCurve.Name = "_grpELogPDataCurve";
            this._grpELogPDataCurve.Size = new System.Drawing.Size(641, 357);
            this._grpELogPDataCurve.TabIndex = 3;
            this._grpELogPDataCurve.TabStop = false;
            this._grpELogPDataCurve.Text = "e - logP 데이터";
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(106, 326);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(100, 23);
            this.btnExport.TabIndex = 2;
            this.btnExport.Text = "내보내기 ...";
            this.btnExport.UseVisualStyleBackColor = true;
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(6, 326);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(100, 23);
            this.btnImport.TabIndex = 1;
            this.btnImport.Text = "들여오기 ...";
            this.btnImport.UseVisualStyleBackColor = true;
            // 
            // _panelChart
            // 
            this._panelChart.Controls.Add(this._chtFunc);
            this._panelChart.Location = new System.Drawing.Point(212, 20);
            this._panelChart.Name = "_panelChart";
            this._panelChart.Size = new System.Drawing.Size(423, 329);
            this._panelChart.TabIndex = 0;
            // 
            // _chtFunc
            // 
            this._chtFunc.AutoHighlight = true;
            this._chtFunc.BackColor = System.Drawing.SystemColors.Control;
            this._chtFunc.BackInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.White);
            this._chtFunc.ChartArea.AutoScale = true;
            this._chtFunc.ChartArea.BackInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
            this._chtFunc.ChartAreaMargins = new Syncfusion.Windows.Forms.Chart.ChartMargins(10, 10, 10, 10);
            this._chtFunc.ChartInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
            this._chtFunc.ChartTitleName = "chart title";
            this._chtFunc.DisplaySeriesContextMenu = false;
            this._chtFunc.EnableXZooming = true;
            this._chtFunc.EnableYZooming = true;
            this._chtFunc.Legend.Location = new System.Drawing.Point(360, 54);
            this._chtFunc.Legends.Add(this._chtFunc.Legend);
            this._chtFunc.LegendsPlacement = Syncfusion.Windows.Forms.Chart.ChartPlacement.Outside;
            this._chtFunc.Location = new System.Drawing.Point(3, 3);
            this._chtFunc.Name = "_chtFunc";
            this._chtFunc.PrimaryXAxis.EdgeLabelsDrawingMode = Syncfusion.Windows.Forms.Chart.ChartAxisEdgeLabelsDrawingMode.Hide;
            this._chtFunc.PrimaryXAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this._chtFunc.PrimaryXAxis.GridLineType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this._chtFunc.PrimaryXAxis.GridLineType.Width = 0.5F;
            this._chtFunc.PrimaryXAxis.LineType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this._chtFunc.PrimaryXAxis.RangePaddingType = Syncfusion.Windows.Forms.Chart.ChartAxisRangePaddingType.None;
            this._chtFunc.PrimaryXAxis.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this._chtFunc.PrimaryXAxis.TitleColor = System.Drawing.SystemColors.ControlText;
            this._chtFunc.PrimaryXAxis.TitleFont = new System.Drawing.Font("Tahoma", 8F);
            this._chtFunc.PrimaryYAxis.EdgeLabelsDrawingMode = Syncfusion.Windows.Forms.Chart.ChartAxisEdgeLabelsDrawingMode.Hide;
            this._chtFunc.PrimaryYAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this._chtFunc.PrimaryYAxis.GridLineType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this._chtFunc.PrimaryYAxis.GridLineType.Width = 0.5F;
            this._chtFunc.PrimaryYAxis.LineType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this._chtFunc.PrimaryYAxis.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this._chtFunc.PrimaryYAxis.TitleColor = System.Drawing.SystemColors.ControlText;
            this._chtFunc.PrimaryYAxis.TitleFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._chtFunc.ShadowColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169))))));
            this._chtFunc.Size = new System.Drawing.Size(417, 323);
            this._chtFunc.TabIndex = 0;
            this._chtFunc.Title.Name = GTS2D_adp.TM._LS("IDS_SWX_PROP_DIAGRAM_DIR_DEFAULT");
            this._chtFunc.Titles.Add(this._chtFunc.Title);
            this._chtFunc.ZoomOutIncrement = 1.5;
            // 
            // _panelGrid
            // 
            this._panelGrid.Controls.Add(this._edgFuncGrid);
            this._panelGrid.Location = new System.Drawing.Point(6, 20);
            this._panelGrid.Name = "_panelGrid";
            this._panelGrid.Size = new System.Drawing.Size(200, 300);
            this._panelGrid.TabIndex = 0;
            // 
            // _edgFuncGrid
            // 
            this._edgFuncGrid.AutoSize = true;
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
            this._edgFuncGrid.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4,
            gridBaseStyle5});
            this._edgFuncGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._edgFuncGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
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
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this._edgFuncGrid.CurrentCellMoving = MAF.UI.Forms.Grid.EN_GRID_CELL_MOVING.RIGHT_DOWN;
            this._edgFuncGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this._edgFuncGrid.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic;
            this._edgFuncGrid.Location = new System.Drawing.Point(0, 0);
            this._edgFuncGrid.Name = "_edgFuncGrid";
            this._edgFuncGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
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
            this._edgFuncGrid.Size = new System.Drawing.Size(200, 300);
            this._edgFuncGrid.TabIndex = 0;
            this._edgFuncGrid.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Enabled;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(632, 431);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 6;
            this.btnDelete.Text = "삭제";
            this.btnDelete.UseVisualStyleBackColor = true;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(464, 431);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Text = "추가";
            this.btnAdd.UseVisualStyleBackColor = true;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(715, 431);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // btnModify
            // 
            this.btnModify.Location = new System.Drawing.Point(548, 431);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(75, 23);
            this.btnModify.TabIndex = 5;
            this.btnModify.Text = "수정";
            this.btnModify.UseVisualStyleBackColor = true;
            // 
            // ELogPFunction
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(802, 462);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this._grpELogPDataCurve);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this._grpUseType);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this._grpName);
            this.Controls.Add(this._grpData);
            this.Name = "ELogPFunction";
            this.Text = "e - log P 곡선 정의";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this._grpData.ResumeLayout(false);
            this._grpName.ResumeLayout(false);
            this._grpName.PerformLayout();
            this._grpUseType.ResumeLayout(false);
            this._grpUseType.PerformLayout();
            this._grpELogPDataCurve.ResumeLayout(false);
            this._panelChart.ResumeLayout(false);
            this._panelGrid.ResumeLayout(false);
            this._panelGrid.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
