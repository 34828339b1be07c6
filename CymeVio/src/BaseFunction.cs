/*
 * Lets the user keep a list of named functions in the project database, each a table of position
 * and value pairs, and edits the selected one in a two-column grid with a line chart beside it.
 * Picking a list item loads its points through InitGrid and ChartRedraw. Add, Modify and Delete
 * write the grid to FuntD through Dlg2Data and send it to bndrAdapter. The list itself changes
 * only in InitList on load and in the notifyUpdate handlers that replay the database update
 * buffer. The X/Z combo rebuilds the grid table under a new column title, and the grid and chart
 * code both read cells by that title.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms.Chart;
using MAF.UI.Forms.Grid;
using MAF.UI.Forms.Chart;
using gdbAdapter;
using GTS2D_adp;
using Syncfusion.Windows.Forms.Grid;

namespace CymeVio
{
	/// <summary>
	/// Dialog for defining base functions.
	/// </summary>
	public class BaseFunction : SFormBase, DBUpdateConnector
	{
		/// <summary>
		/// Key of the function to preselect when the form loads; 0 means nothing is preselected.
		/// </summary>
		private uint _curKey;
		/// <summary>
		/// Scratch record that Dlg2Data refills from the grid before every add or modify.
		/// </summary>
		private gdbAdapter.T_FUNT_CS _funtD = new gdbAdapter.T_FUNT_CS();
		private string[] orgGridTitle = new string[] { "X", TM._LS("IDS_VALUE") };
		/// <summary>
		/// Grid column title for the position column; every read by title uses it, so it must match
		/// the current DataTable column name.
		/// </summary>
		private string sbXColumnTitle = "X";
		private string sbValueTitle = TM._LS("IDS_VALUE");
		/// <summary>
		/// Axis ranges reused on each chart redraw; their values are overwritten every time
		/// ChartRedraw succeeds.
		/// </summary>
		MinMaxInfo _chtMinMaxInfoX = new MinMaxInfo(0, 0, 0);
		MinMaxInfo _chtMinMaxInfoY = new MinMaxInfo(0, 0, 0);

		public uint CurKey
		{
			get { return _curKey; }
			set { _curKey = value; }
		}

		private GridPreManager _gridManager;
		public GridPreManager GManager
		{
			set { _gridManager = value; }
			get { return _gridManager; }
		}

		private ChartManager _chtManager;

		public gdbAdapter.T_FUNT_CS FuntD
		{
			get { return _funtD; }
			set { _funtD = value; }
		}

		public BaseFunction()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Runs after InitializeComponent so the localized strings replace the designer's
			// default texts.
			ApplyLanguage();

			GManager = this.edgFuncGrid.GridManager;

			// This attaches the combo's SelectedIndexChanged handler through SetTableData, so it
			// must come before InitCtrls, which sets the combo index in OnLoadForm.
			this.InitializeTable();

			// chart
			this._chtManager = this.chtFunc.GetManager();
		}

		~BaseFunction()
		{
		}

		protected override void ApplyLanguage()
		{
			this.lblName.Text = TM._LS("IDS_NAME");
			this.columnHeader.Text = TM._LS("IDS_NAME");
			this.btnModify.Text = TM._LS("IDS_MODIFY");
			this.btnClose.Text = TM._LS("IDS_CLOSE");
			this.btnAdd.Text = TM._LS("IDS_ADD");
			this.lblVariable.Text = TM._LS("IDS_CMD_BASEFUNC_AXIAL");
			this.btnDelete.Text = TM._LS("IDS_DEL");

			this.Text = TM._LS("IDS_CMD_BASEFUNC");
		}

		/// <summary>
		/// Set by InsertItem just before it selects a new item, so the next list selection change
		/// is skipped once instead of reloading the grid.
		/// </summary>
		private bool bFunctionChanging = false;

		public override void InitCtrls()
		{
			// chart
			_chtManager.SetChartTitleName("");
			_chtManager.EnableAutoPlotPoint(false);
			_chtManager.SetShowSymbol(false);
			_chtManager.SetEnableToolbar(false);
			_chtManager.ShowLegend(false);
			_chtManager.EnableTooltip(false);
			_chtManager.EnableContextMenu(false);
			_chtManager.EnableZoom(true);
			_chtManager.EnableEffectAutoHighlight(false);
			// Going from -1 to 0 raises SelectVariable_SelectedIndexChanged, which rebuilds the
			// grid table with the "X" title plus the length unit and redraws the chart.
			this.cmbVariable.SelectedIndex = 0;

			ChartAxis xAx = _chtManager.GetPrimaryXAxis();
			System.Drawing.FontFamily fontFamily = xAx.Font.FontFamily;
			System.Drawing.Font font = CommonParam.chartFont;
			xAx.Font = font;

			ChartAxis yAx = _chtManager.GetPrimaryYAxis();
			fontFamily = yAx.Font.FontFamily;
			font = CommonParam.chartFont;
			yAx.Font = font;
			
			this.chtFunc.BackInterior = CommonParam.syncBrushChartBack;
			this.chtFunc.ChartArea.BackInterior = CommonParam.syncBrushChartBack;
			this.chtFunc.PrimaryXAxis.ForeColor = System.Drawing.Color.Black;
			this.chtFunc.PrimaryXAxis.LineType.ForeColor = System.Drawing.Color.Black;
			this.chtFunc.PrimaryYAxis.ForeColor = System.Drawing.Color.Black;
			this.chtFunc.PrimaryYAxis.LineType.ForeColor = System.Drawing.Color.Black;
		}

		/// <summary>
		/// Copies the name, the axis choice and every grid row into FuntD, and returns false when
		/// the name is empty, when a pending edit cannot be saved, or when any cell is null or not
		/// a number.
		/// </summary>
		public override bool Dlg2Data()
		{
			//data check
			if (txtName.Text == "")
			{
				System.Windows.Forms.MessageBox.Show(TM._LS("IDS_ERROR_NONAME"), DBAdapter.GetProductName());
				return false;
			}

			// A cell still being typed is committed first; otherwise its new value would not be
			// read below.
			if (GManager.IsEditing())
			{
				if (false == GManager.SaveCurrentEditing())
				{
					return false;
				}
			}

			// get curve data
			FuntD.Initialize();

			double dTemp;
			int i1;

			// Grid row 0 is the header, so data rows run from 1 to GetRowCount() - 1. A bad cell
			// returns false with no message, and FuntD keeps only the rows read before it.
			for (i1 = 1; i1 < GManager.GetRowCount(); i1++)
			{
				// x
				object obTemp = GManager.GetDataValue(i1, this.sbXColumnTitle);
				if (System.DBNull.Value.Equals(obTemp))
				{
					return false;
				}
				if (!double.TryParse(obTemp.ToString(), out dTemp))
				{
					return false;
				}

				FuntD.aLength.Add(dTemp);

				// value
				obTemp = GManager.GetDataValue(i1, this.sbValueTitle);
				if (System.DBNull.Value.Equals(obTemp))
				{
					return false;
				}
				if (!double.TryParse(obTemp.ToString(), out dTemp))
				{
					return false;
				}

				FuntD.aValue.Add(dTemp);
			}

			FuntD.strName = txtName.Text;
			FuntD.strDesc = txtName.Text;

			// Combo index 0 is X and 1 is Z; OnLoadForm maps any nonzero stored value back to
			// index 1.
			FuntD.nXorZ = this.cmbVariable.SelectedIndex;

			return true;
		}

		/// <summary>
		/// Wires the grid callbacks, builds the initial table and sets column widths, number format
		/// and sorting. The constructor calls it once.
		/// </summary>
		public void InitializeTable()
		{
			// Add event handlers.
			GManager.ValidateError = new GridPreManager._DValidateError(this.OnValidateError);
			GManager.INSRecord = new GridPreManager._DInsertRecord(this.OnInsertRecord);
			GManager.MODRecord = new GridPreManager._DModifyRecord(this.OnModifyRecord);
			GManager.RowDeleted = new GridPreManager._DRowDeleted(this.OnRowDeleted);
			GManager.PasteClipboard = new GridPreManager._DPasteClipboard(this.OnPasteClipboard);

			this.SetTableData();

			//set grid options
			GManager.AllowDragSelectedCols(false);					// disable drag selected cells
			GManager.ResizeColsBehavior(GridResizeCellsBehavior.None);	// No resizing  columns. Adjusted itself

			// cell style
			List<GridRangeStyle> _styleList = new List<GridRangeStyle>();
			GridRangeStyle style;
			// Grid columns 1 and 2 hold the position and the value; column 0 is the row header.
			GridStyleHelper.MakeTextBoxCellType_Right(out style, GridRangeInfo.Cols(1, 2), typeof(double));
			_styleList.Add(style);
			GManager.SetGridRangeStyles(_styleList);

			List<GridColWidth> _wideList = new List<GridColWidth>();
			_wideList.Add(new GridColWidth(0, 30));
			_wideList.Add(new GridColWidth(1, 72));
			_wideList.Add(new GridColWidth(2, 72));
			GManager.SetColWidthInfo(_wideList);

			List<GridRowHeight> _heightList = new List<GridRowHeight>();
			_heightList.Add(new GridRowHeight(0, 50));
			GManager.SetRowHeightInfo(_heightList);

			// col format, number
			GManager.SetColumnCellFormat(1, "0.0000");
			GManager.SetColumnCellFormat(2, "0.0000");

			// ordering index
			GManager.SetPreOrderList(1, 0);

			GManager.InitializeHeaderDataForSort();
			GManager.SortAfterCellValueChanged(true);
		}

		/// <summary>
		/// Fills the list with one item per function key. The item text is the function name, and
		/// the other handlers turn it back into a key with GetFuntKey.
		/// </summary>
		private void InitList()
		{
			DBAdapter docP = DBAdapter.GetDocPoint();
			docP.isConnectDB();

			uint[] aKey = null;
			docP.bndrAdapter.GetFuntKeyList(out aKey);

			gdbAdapter.T_FUNT_CS td = new gdbAdapter.T_FUNT_CS();
			foreach (uint key in aKey)
			{
				// The record is reused for every key, so it is reset before each read.
				td.Initialize();
				docP.bndrAdapter.GetFunt(key, td);

				ListViewItem item = new ListViewItem();
				item.Text = td.strName;

				this.lstFunction.Items.Add(item);
			}
		}

		/// <summary>
		/// Replaces all grid rows with the record's pairs, taking aLength[i] and aValue[i] by the
		/// same index. BeginUpdate and EndUpdate bracket the bulk change, and the cursor then moves
		/// to the first data cell.
		/// </summary>
		private void InitGrid(gdbAdapter.T_FUNT_CS functionData)
		{
			DataTable table = this._gridManager.GetDataTable();
			this.GManager.BeginUpdate();
			table.Clear();

			DataRow row;
			for (int i1 = 0; i1 < functionData.aLength.Count; i1++)
			{
				row = table.NewRow();
				row[0] = functionData.aLength[i1];
				row[1] = functionData.aValue[i1];

				table.Rows.Add(row);
			}

			this.GManager.EndUpdate();

			this.GManager.Refresh();

			//move to first cell
			this.GManager.CurrentCellMoveTo(1, 1);
		}

		/// <summary>
		/// Both columns are non-null doubles defaulting to 0.0. The position column is unique, so
		/// the table rejects a duplicate position.
		/// </summary>
		public void SetTableData()
		{
			// Build the DataTable
			DataTable table = new DataTable("Function");

			// add event
			this.cmbVariable.SelectedIndexChanged += new EventHandler(SelectVariable_SelectedIndexChanged);

			DataColumn column;

			column = table.Columns.Add(this.sbXColumnTitle);
			column.DataType = typeof(double);
			column.DefaultValue = 0.0;
			column.AllowDBNull = false;
			column.Unique = true;

			column = table.Columns.Add(this.sbValueTitle);
			column.DataType = typeof(double);
			column.DefaultValue = 0.0;
			column.AllowDBNull = false;

			GManager.SetDataTable(table);
		}

		// Error messages for empty or invalid data.
		private void EmptyDataErrorMessage(string dataName)
		{
			System.Windows.Forms.MessageBox.Show(string.Format(TM._LS("IDS_ERROR_EMPTY_"), dataName), DBAdapter.GetProductName());
			return;
		}
		private void DataTypeErrorMessage(string dataName)
		{
			System.Windows.Forms.MessageBox.Show(string.Format(TM._LS("IDS_ERROR_INVALID_"), dataName), DBAdapter.GetProductName());
			return;
		}

		/// <summary>
		/// Rebuilds the single line series from the grid and sets axis ranges and intervals. It
		/// returns false with the chart unchanged if there is no data row or a cell is null or not
		/// a number.
		/// </summary>
		private bool ChartRedraw()
		{
			if (GManager.GetRowCount() < 2)
			{
				return false;
			}

			List<ChartSeries> series = new List<ChartSeries>();
			series.Clear();

			ChartSeries serie1 = new ChartSeries();
			serie1.Type = ChartSeriesType.Line;
			serie1.Style.Border.Width = 2;
			serie1.Style.Interior = CommonParam.syncBrushChartLine;

			double dGridX = 0;
			double dGridY = 0;
			// The title starts with "X" or "Z" from the combo. For Z the points are stored as
			// (value, position), so the position lies on the vertical axis and the axis titles
			// swap below.
			bool bLengthType = (this.sbXColumnTitle.Substring(0, 1) == "X");

			// Sentinels; any data row replaces them, because rows are required above.
			double max = double.MinValue;
			double min = double.MaxValue;
			double valueMax = double.MinValue;
			double valueMin = double.MaxValue;

			// add point
			for (int i1 = 1; i1 < GManager.GetRowCount(); i1++)
			{
				object obTemp = GManager.GetDataValue(i1, this.sbXColumnTitle);
				if (System.DBNull.Value.Equals(obTemp))
				{
					return false;
				}
				if (!double.TryParse(obTemp.ToString(), out dGridX))
				{
					return false;
				}

				obTemp = GManager.GetDataValue(i1, this.sbValueTitle);
				if (System.DBNull.Value.Equals(obTemp))
				{
					return false;
				}

				if (!double.TryParse(obTemp.ToString(), out dGridY))
				{
					return false;
				}

				if (bLengthType)
				{
					max = Math.Max(max, dGridX);
					min = Math.Min(min, dGridX);
					valueMax = Math.Max(valueMax, dGridY);
					valueMin = Math.Min(valueMin, dGridY);

					serie1.Points.Add(dGridX, dGridY);
				}
				else
				{
					max = Math.Max(max, dGridY);
					min = Math.Min(min, dGridY);
					valueMax = Math.Max(valueMax, dGridX);
					valueMin = Math.Min(valueMin, dGridX);

					serie1.Points.Add(dGridY, dGridX);
				}
			}

			series.Add(serie1);

			_chtManager.ChartSeriesClear();

			if (bLengthType)
			{
				_chtManager.SetChartAxisTitleName(this.sbXColumnTitle, this.sbValueTitle);
			}
			else
			{
				_chtManager.SetChartAxisTitleName(this.sbValueTitle, this.sbXColumnTitle);
			}

			// data set
			bool bRet = _chtManager.SetSeriesData(series);
			if (!bRet)
			{
				return false;
			}

			_chtMinMaxInfoX.Min = min;
			_chtMinMaxInfoX.Max = max;
			_chtMinMaxInfoY.Min = valueMin;
			_chtMinMaxInfoY.Max = valueMax;
			double dInterv;

			// The interval is a tenth of the larger of the biggest magnitude and the span. For
			// example, positions -2..10 give max(10, 12) = 12 and an interval of 1.2.
			dInterv = Math.Max(Math.Abs(max), Math.Abs(min));
			dInterv = Math.Max(dInterv, max - min);
			_chtMinMaxInfoX.Interval = dInterv / 10;
			dInterv = Math.Max(Math.Abs(valueMax), Math.Abs(valueMin));
			dInterv = Math.Max(dInterv, valueMax - valueMin);
			_chtMinMaxInfoY.Interval = dInterv / 10;

			_chtManager.SetChartAxisMinMaxInfo(_chtMinMaxInfoX, _chtMinMaxInfoY);

			return true;
		}

		/// <summary>
		/// Saves the grid as a new function. The list gets its new item only when the database
		/// update later reaches InsertItem.
		/// </summary>
		private bool AddBaseFunction()
		{
			if (!Dlg2Data())
				return false;

			DBAdapter docP = DBAdapter.GetDocPoint();
			docP.isConnectDB();

			return (docP.bndrAdapter.AddFunt(FuntD));
		}

		private bool ModifyBaseFunction()
		{
			if (lstFunction.SelectedItems.Count < 1)
			{
				System.Windows.Forms.MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_ITEM"), DBAdapter.GetProductName());
				return false;
			}

			if (!Dlg2Data())
				return false;

			DBAdapter docP = DBAdapter.GetDocPoint();
			if (false == docP.isConnectDB())
			{
				return false;
			}

			ListViewItem sItem = lstFunction.SelectedItems[0];

			// The key is found by the selected item's text, which is the stored name, so editing
			// txtName renames that function rather than creating a new one.
			uint iKey = docP.bndrAdapter.GetFuntKey(sItem.Text);

			return docP.bndrAdapter.ModifyFunt(iKey, FuntD);
		}

		/// <summary>
		/// Deletes the selected function without asking. The list item is removed later by
		/// DeleteItem through the update notification.
		/// </summary>
		private bool DeleteBaseFunction()
		{
			DBAdapter docP = DBAdapter.GetDocPoint();
			docP.isConnectDB();

			ListViewItem sItem = lstFunction.SelectedItems[0];

			uint iKey = docP.bndrAdapter.GetFuntKey(sItem.Text);

			return (docP.bndrAdapter.DelFunt(iKey));
		}

		/// <summary>
		/// database update에 의해 호출되는 함수
		/// </summary>
		/// <param name="lHint">
		/// int lHint : COMMAND_BUF_UPDATE
		///				COMMAND_BUF_INVALIDATE
		/// </param>
		public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
		{
			// Only the after-buffer hint is handled; every other hint is ignored.
			if (lHint != D_UPDATE._BUFFER_AFTER)
			{
				return;
			}

			UpdateBuffer();
		}

		/// <summary>
		/// Replays each command in the database update buffer against the list. Adds use the
		/// buffered key, while delete and modify act on the currently selected item.
		/// </summary>
		private void UpdateBuffer()
		{
			DBAdapter docP = DBAdapter.GetDocPoint();
			if (docP == null)
			{
				return;
			}

			if (docP.NCurrentBufferSize < 1)
			{
				return;
			}

			uint key = 0;
			for (int i1 = 0; i1 < docP.NCurrentBufferSize; i1++)
			{
				int nCmd = docP.UpdateCommand[i1];
				key = (uint)docP.UpdateKey[i1];
				if (nCmd == D_CMD.FUNT_ADD)
				{
					InsertItem(key);
				}
				else if (nCmd == D_CMD.FUNT_DEL)
				{
					DeleteItem();
				}
				else if (nCmd == D_CMD.FUNT_MFS)
				{
					ModifyItem();
				}
				else if (nCmd == D_CMD.FUNT_MFD)
				{
				}
			}
		}

		/// <summary>
		/// Adds the new function's name to the list and makes it the only selection. The first
		/// deselection changes see Count == 0 and return, and the flag makes the final selection
		/// change return too, so the grid keeps the data just saved.
		/// </summary>
		private void InsertItem(uint key)
		{
			DBAdapter docP = DBAdapter.GetDocPoint();
			if (false == docP.isConnectDB())
			{
				return;
			}

			gdbAdapter.T_FUNT_CS td = new gdbAdapter.T_FUNT_CS();
			if (false == docP.bndrAdapter.GetFunt(key, td))
			{
				return;
			}

			ListViewItem item = new ListViewItem();
			item.Text = td.strName;

			this.lstFunction.Items.Add(item);
			foreach (ListViewItem sItem in lstFunction.Items)
			{
				sItem.Selected = false;
			}
			int nIndex = lstFunction.Items.Count - 1;
			bFunctionChanging = true;
			this.lstFunction.Items[nIndex].Selected = true;
			lstFunction.EnsureVisible(nIndex);
		}

		/// <summary>
		/// Selecting the first remaining item reloads the grid through
		/// lstFunction_SelectedIndexChanged; when the list is empty, the grid is cleared instead.
		/// </summary>
		private void DeleteItem()
		{
			lstFunction.Items.Remove(lstFunction.SelectedItems[0]);
			if (lstFunction.Items.Count > 0)
			{
				lstFunction.Items[0].Selected = true;
				lstFunction.EnsureVisible(0);
			}
			else
			{
				DataTable table = this._gridManager.GetDataTable();
				table.Clear();
			}
		}

		private void ModifyItem()
		{
			// Shows the saved name on the selected item so later GetFuntKey lookups by its text
			// still find the record.
			ListViewItem sItem = lstFunction.SelectedItems[0];
			sItem.Text = txtName.Text;
			sItem.Selected = true;
		}

		protected override void OnHandleCreated(System.EventArgs e)
		{
			base.OnHandleCreated(e);
			// The update subscription follows the window handle: it is added here and removed in
			// OnHandleDestroyed.
			NotifyCtrl.connect(this);
		}

		protected override void OnHandleDestroyed(System.EventArgs e)
		{
			base.OnHandleDestroyed(e);
			NotifyCtrl.disconnect(this);
		}

		#region event handler

		/// <summary>
		/// InitCtrls runs first so the grid table and its titles exist before anything is loaded.
		/// </summary>
		private void OnLoadForm(object sender, System.EventArgs e)
		{
			InitCtrls();
			InitList();

			if (this._curKey > 0)
			{
				DBAdapter docP = DBAdapter.GetDocPoint();
				docP.isConnectDB();

				gdbAdapter.T_FUNT_CS td = new gdbAdapter.T_FUNT_CS();
				docP.bndrAdapter.GetFunt(_curKey, td);

				// The combo is moved only for Z. This rebuilds the grid table under the Z title
				// before the selection below loads the points.
				if (td.nXorZ != 0)
				{
					this.cmbVariable.SelectedIndex = 1;
				}

				// Selecting the item raises lstFunction_SelectedIndexChanged, which loads its
				// points and name into the grid and chart.
				ListViewRows.SelectByText(this.lstFunction, td.strName);
			}
		}

		private void btnModify_Click(object sender, System.EventArgs e)
		{
			// ModifyBaseFunction itself shows a message when nothing is selected.
			if (this.lstFunction.SelectedItems == null)
			{
				return;
			}

			ModifyBaseFunction();
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			AddBaseFunction();
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			if (this.lstFunction.SelectedItems.Count == 0)
			{
				return;
			}

			DeleteBaseFunction();
		}

		#region Grid event handler
		// Event handler for when validation error occurs.
		private void OnValidateError(GridValidateErrorInfo errorInfo)
		{
			// Display error message.
			PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, GManager);
		}

		// Event handler as record is inserted.
		private bool OnInsertRecord(int rowIndex)
		{
			// Validate the row for bad values.
			GridValidateErrorInfo errorInfo = GManager.ValidateRowValues(rowIndex);

			// A row that fails validation is rejected after the message and the chart is not
			// redrawn.
			if (errorInfo.ErrorCode != GridValidateErrorInfo.E_ERROR_CODE.NONE)
			{
				// Display error message.
				PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, GManager);
				return false;
			}

			// Unlike OnModifyRecord, this passes the chart result through, so a failed redraw also
			// reports the insert as failed.
			return ChartRedraw();
		}

		// Event handler as record is modified.
		private bool OnModifyRecord(int rowIndex, object DBKeyPrevious)
		{
			// Validate the row for bad values.
			GridValidateErrorInfo errorInfo = GManager.ValidateRowValues(rowIndex);

			if (errorInfo.ErrorCode != GridValidateErrorInfo.E_ERROR_CODE.NONE)
			{
				// Display error message.
				PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, GManager);
				return false;
			}

			ChartRedraw();

			return true;
		}

		// Event handler as row is deleted.
		private void OnRowDeleted(int rowIndex)
		{
			ChartRedraw();
		}

		// Event handler as clipboard content is pasted
		private bool OnPasteClipboard(int rowIndex, int colIndex, DataTable dt)
		{
			// Pasted data is checked in full before anything is written. Column 1 must be non-null
			// and numeric, and column 2 numeric; a null there becomes "", which also fails
			// TryParse.
			object obTemp;
			double dTemp;
			int rowCnt = dt.Rows.Count;
			int colCnt = dt.Columns.Count;
			if (GManager.IsAddNew())
			{
				// A paste into the new-record row must start at the position column.
				if (1 != colIndex)
				{
					return false;
				}

				for (int i1 = 0; i1 < rowCnt; i1++)
				{
					for (int i2 = 0; i2 < colCnt; i2++)
					{
						obTemp = dt.Rows[i1][i2];

						if ((colIndex + i2) == 1)
						{
							if (System.DBNull.Value.Equals(obTemp))
							{
								return false;
							}
							if (!double.TryParse(obTemp.ToString(), out dTemp))
							{
								return false;
							}
						}

						if ((colIndex + i2) == 2)
						{
							if (!double.TryParse(obTemp.ToString(), out dTemp))
							{
								return false;
							}
						}
					}
				}

				// pasting into add new record. New rows will be added as needed
				DataRow newRow = null;

				// Delay update:
				this.GManager.BeginUpdate();

				// Disable uniqueness constraints
				this.GManager.LockUniqueContraints();

				// Each pasted row becomes a new record, with the unique position constraint
				// suspended while they go in.
				for (int i1 = 0; i1 < rowCnt; i1++)
				{
					newRow = this.GManager.GetNewRow();
					for (int i2 = 0; i2 < colCnt && i2 < newRow.Table.Columns.Count; i2++)
					{
						newRow[i2] = dt.Rows[i1][i2];
					}
					if (!this.GManager.InsertRecord(newRow))
					{
						this.GManager.UnLockUniqueContraints();
						this.GManager.EndUpdate();
						return false;
					}
				}

				this.GManager.UnLockUniqueContraints();

				// End update
				this.GManager.EndUpdate();
			}
			else
			{
				for (int i1 = 0; i1 < rowCnt; i1++)
				{
					for (int i2 = 0; i2 < colCnt; i2++)
					{
						obTemp = dt.Rows[i1][i2];

						if ((colIndex + i2) == 1)
						{
							if (System.DBNull.Value.Equals(obTemp))
							{
								return false;
							}
							if (!double.TryParse(obTemp.ToString(), out dTemp))
							{
								return false;
							}
						}
						else if ((colIndex + i2) == 2)
						{
							if (!double.TryParse(obTemp.ToString(), out dTemp))
							{
								return false;
							}
						}
					}
				}

				DataTable table = GManager.GetDataTable();
				if (rowIndex - 1 + rowCnt > table.Rows.Count ||
					colIndex - 1 + colCnt > table.Columns.Count)
				{
					return false;
				}

				GManager.BeginUpdate();

				// Disable uniqueness constraints
				this.GManager.LockUniqueContraints();

				for (int i1 = 0; i1 < rowCnt; i1++)
				{
					for (int i2 = 0; i2 < colCnt; i2++)
					{
						// Grid rows and columns are one ahead of table indexes because of the
						// header row and header column; pasting at grid (3, 2) starts at table row
						// 2, column 1.
						table.Rows[rowIndex - 1 + i1][colIndex - 1 + i2] = dt.Rows[i1][i2];
					}
				}

				this.GManager.UnLockUniqueContraints();

				GManager.EndUpdate();
			}

			GManager.Refresh();
			GManager.EndEdit();

			ChartRedraw();

			return true;
		}
		#endregion

		/// <summary>
		/// Columns are addressed by title, so changing the axis rebuilds the table under the new
		/// title and copies each row's two values over as strings into the double columns. The
		/// title is the combo text with the current length unit on a second line.
		/// </summary>
		private void SelectVariable_SelectedIndexChanged(object sender, EventArgs e)
		{
			// change grid column title
			this.orgGridTitle[0] = this.cmbVariable.Text;
			this.sbXColumnTitle = string.Format("{0}\n({1})", this.orgGridTitle[0], gdbAdapter.cAdapter.GetCurLengthString());

			// Build the DataTable
			DataTable table = new DataTable("Function");

			DataColumn column;

			column = table.Columns.Add(this.sbXColumnTitle);
			column.DataType = typeof(double);
			column.DefaultValue = 0.0;
			column.AllowDBNull = false;
			column.Unique = true;

			column = table.Columns.Add(this.sbValueTitle);
			column.DataType = typeof(double);
			column.DefaultValue = 0.0;
			column.AllowDBNull = false;

			DataRow dr = table.NewRow();
			// Data rows start at grid row 1, hence i1 + 1.
			for (int i1 = 0; i1 < this._gridManager.GetDataRowCount(); i1++)
			{
				dr = table.NewRow();
				dr[0] = Convert.ToString(this._gridManager.GetDataValue(i1 + 1, 1));
				dr[1] = Convert.ToString(this._gridManager.GetDataValue(i1 + 1, 2));
				table.Rows.Add(dr);
			}

			this._gridManager.ResetDataTable(table, false);

			GManager.SetColumnCellFormat(this.sbXColumnTitle, "0.0000");
			GManager.SetColumnCellFormat(this.sbValueTitle, "0.0000");

			ChartRedraw();
		}

		/// <summary>
		/// Loads the selected function's name and points, unless the load is suppressed by
		/// bFunctionChanging.
		/// </summary>
		private void lstFunction_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Multi-selection is not used, so only the first selected item is handled.
			if (bFunctionChanging)
			{
				bFunctionChanging = false;
				return;
			}

			if (lstFunction.SelectedItems.Count == 0)
			{
				return;
			}

			DBAdapter docP = DBAdapter.GetDocPoint();
			docP.isConnectDB();

			ListViewItem sItem = lstFunction.SelectedItems[0];

			uint iKey = docP.bndrAdapter.GetFuntKey(sItem.Text);

			gdbAdapter.T_FUNT_CS td = new gdbAdapter.T_FUNT_CS();
			docP.bndrAdapter.GetFunt(iKey, td);

			txtName.Text = td.strName;

			this.cmbVariable.SelectedIndex = (td.nXorZ != 0) ? 1 : 0;

			InitGrid(td);
			ChartRedraw();
		}

		#endregion

		#region online help

		/// <summary>
		/// Forwards a help request to the main form; nothing happens without a database connection
		/// or a main form.
		/// </summary>
		private void OnHelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			DBAdapter docP = DBAdapter.GetDocPoint();
			if (!docP.isConnectDB())
			{
				return;
			}

			FormMainBase pMainFrm = docP.CtrlManager.FormMain;
			if (pMainFrm == null)
			{
				return;
			}

			pMainFrm.ExecuteOnlineHelp(sender, hlpevent);
		}

		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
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
			this.columnHeader = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.panelEx2 = new BCGSoft.Controls.Shared.PanelEx();
			this.edgFuncGrid = new MAF.UI.Forms.Grid.MIDASGridPreComponent();
			this.chtFunc = new MAF.UI.Forms.Chart.MIDASChartComponent();
			this.btnModify = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnAdd = new System.Windows.Forms.Button();
			this.lblVariable = new System.Windows.Forms.Label();
			this.cmbVariable = new System.Windows.Forms.ComboBox();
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
			this.chtFunc.LegendsPlacement = Syncfusion.Windows.Forms.Chart.ChartPlacement.Automatic;
			this.chtFunc.Location = new System.Drawing.Point(345, 41);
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
			this.chtFunc.ShadowColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169))))));
			this.chtFunc.Size = new System.Drawing.Size(419, 300);
			this.chtFunc.TabIndex = 4;
			this.chtFunc.Title.Name = TM._LS("IDS_SWX_PROP_DIAGRAM_DIR_DEFAULT");
			this.chtFunc.Titles.Add(this.chtFunc.Title);
			this.chtFunc.ZoomOutIncrement = 1.5D;
			// 
			// btnModify
			// 
			this.btnModify.Location = new System.Drawing.Point(524, 349);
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
			this.btnClose.Location = new System.Drawing.Point(691, 349);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 8;
			this.btnClose.Text = "닫기";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnAdd
			// 
			this.btnAdd.Location = new System.Drawing.Point(440, 349);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(75, 23);
			this.btnAdd.TabIndex = 9;
			this.btnAdd.Text = "추가";
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// lblVariable
			// 
			this.lblVariable.Location = new System.Drawing.Point(350, 13);
			this.lblVariable.Name = "lblVariable";
			this.lblVariable.Size = new System.Drawing.Size(93, 21);
			this.lblVariable.TabIndex = 2;
			this.lblVariable.Text = "축 변경";
			this.lblVariable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbVariable
			// 
			this.cmbVariable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbVariable.FormattingEnabled = true;
			this.cmbVariable.Items.AddRange(new object[] {
            "X",
            "Z"});
			this.cmbVariable.Location = new System.Drawing.Point(424, 13);
			this.cmbVariable.Name = "cmbVariable";
			this.cmbVariable.Size = new System.Drawing.Size(50, 20);
			this.cmbVariable.TabIndex = 3;
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(608, 349);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(75, 23);
			this.btnDelete.TabIndex = 10;
			this.btnDelete.Text = "삭제";
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// BaseFunction
			// 
			this.AcceptButton = this.btnAdd;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(781, 382);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.cmbVariable);
			this.Controls.Add(this.lblVariable);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnModify);
			this.Controls.Add(this.chtFunc);
			this.Controls.Add(this.panelEx1);
			this.Controls.Add(this.panelEx2);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.lblName);
			this.Name = "BaseFunction";
			this.Text = "기본함수 정의";
			this.Load += new System.EventHandler(this.OnLoadForm);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
			this.panelEx1.ResumeLayout(false);
			this.panelEx2.ResumeLayout(false);
			this.panelEx2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox txtName;
		private BCGSoft.Controls.Shared.PanelEx panelEx1;
		private BCGSoft.Controls.Shared.PanelEx panelEx2;
		/// <summary>
		/// Item texts are the function names and serve as the lookup keys passed to GetFuntKey.
		/// </summary>
		private System.Windows.Forms.ListView lstFunction;
		private System.Windows.Forms.ColumnHeader columnHeader;
		private MAF.UI.Forms.Grid.MIDASGridPreComponent edgFuncGrid;
		private MAF.UI.Forms.Chart.MIDASChartComponent chtFunc;
		private System.Windows.Forms.Button btnModify;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Label lblVariable;
		/// <summary>
		/// Items are "X" and "Z"; the selected index is saved as nXorZ.
		/// </summary>
		private System.Windows.Forms.ComboBox cmbVariable;
		private System.Windows.Forms.Button btnDelete;
	}
}
