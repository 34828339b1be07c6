/*
 * Edits the list of time steps for one stage in a grid and hands it back to the caller as step
 * records. The caller picks the stage kind through the constructor and loads steps with
 * SetStagStepData or SetActlStepData before the form loads. On Load, InitCtrls arranges the
 * controls and binds the grid, then Data2Dlg shows the steps. Generating steps or pasting into the
 * grid changes the rows, and SetTableData rebuilds the whole table from _aTimeStep. On OK,
 * Dlg2Data reads every grid row back into _aTimeStep, which the Get methods then copy out. In the
 * load-factor kinds, OK stays disabled until the factors total one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using gdbAdapter;
using GTS2D_adp;
using MAF.UI.Forms.Grid;

using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms;


namespace CymeVio
{
	/// <summary>
	/// The grid layout depends on _curType. FROM_LOADTYPE shows step number, time and save flag.
	/// LOAD and TGRF_TRANSIENT show time, load factor and save flag, with a running total of the
	/// factors below the grid.
	/// </summary>
	public class TimeStep : SFormBase
	{
		/// <summary>
		/// Assigned from the grid in InitCtrls and null before that, so nothing that touches the
		/// grid may run before the form's Load.
		/// </summary>
		private GridPreManager _gridManager;
		public GridPreManager GManager
		{
			get { return _gridManager; }
			set { _gridManager = value; }
		}

		/// <summary>
		/// Working copy of the steps. The Set methods replace it, and step generation and Dlg2Data
		/// rebuild it.
		/// </summary>
		private List<T_STAG_STEP_CS> _aTimeStep = new List<T_STAG_STEP_CS>();
		private D_STAG_TYPE _curType = D_STAG_TYPE.FROM_LOADTYPE;
		/// <summary>
		/// These localized headers are also the DataTable column names, so SetTableData, Dlg2Data,
		/// UpdateSum and the paste handlers all look cells up by these exact strings.
		/// </summary>
		private string _strTime = string.Format(TM._LS("IDS_TIME") + "\n({0})", cAdapter.GetUnitSystem(D_UNITSYS._TIME));
		private string _strLoadFactor = TM._LS("IDS_CMD_TIMESTEP_LOAD_FACTOR");
		private string _strStep = TM._LS("IDS_STEP_E");
		private string _strSaveStep = TM._LS("IDS_CMD_TIMESTEP_SAVE_RESULT");

		/// <summary>
		/// Set by OnPasteClipboard just before it calls UpdateSum. UpdateSum then counts one fewer
		/// data row and clears the flag, so only that one sum is affected.
		/// </summary>
		private bool _isCopy;
		private System.ComponentModel.IContainer components;
		#region 생성자
		public TimeStep()
		{
			InitializeComponent();
			ApplyLanguage();
		}

		/// <summary>
		/// The type is stored after the controls are built but before Load, because InitCtrls and
		/// SetTableData both branch on it.
		/// </summary>
		public TimeStep(D_STAG_TYPE setType)
		{
			InitializeComponent();
			ApplyLanguage();
			_curType = setType;
		}
		#endregion

		protected override void ApplyLanguage()
		{
			grpStepGeneration.Text = TM._LS("IDS_CMD_TIMESTEP_CREATE_STEP");
			btnGenerateStep.Text = TM._LS("IDS_CMD_TIMESTEP_CREATE_STEP");
			chkLogscale.Text = TM._LS("IDS_CMD_TIMESTEP_LOG_SCALE");
			chkSaveResult.Text = TM._LS("IDS_CMD_TIMESTEP_SAVE_RESULT");
			lblSaveNumber.Text = TM._LS("IDS_CMD_STEP_COUNT");
			lblDuration.Text = TM._LS("IDS_CMD_TIMESTEP_DAY");
			rdoAuto.Text = TM._LS("IDS_CMD_TIMESTEP_AUTO");
			lblExTime.Text = TM._LS("IDS_CMD_TIMESTEP_EX");
			lblTime.Text = TM._LS("IDS_TIME");
			rdoUser.Text = TM._LS("IDS_USER_DEFINE");
			btnOK.Text = TM._LS("IDS_OK");
			btnClose.Text = TM._LS("IDS_CANCEL");
			lblSummation.Text = TM._LS("IDS_CMD_TOTAL");
			this.Text = TM._LS("IDS_CMD_TIMESTEP");
		}

		/// <summary>
		/// Must run before Data2Dlg. It binds GManager, sets units and layout for the current kind,
		/// and then builds the empty table.
		/// </summary>
		public override void InitCtrls()
		{
			GManager = edgTimeGrid.GridManager;

			//시간축을 위한 설정
			if (_curType == D_STAG_TYPE.TGRF_TRANSIENT)
			{
				txtTime.SetUnitType(D_UNITSYS._NONE);
				untTime.SetUnitType(D_UNITSYS._NONE);
				untTime.Text = "day";

				txtDuration.SetUnitType(D_UNITSYS._NONE);
				untDuration.SetUnitType(D_UNITSYS._NONE);
				untDuration.Text = "day";
			}
			else
			{
				txtTime.SetUnitType(D_UNITSYS._TIME);
				untTime.SetUnitType(D_UNITSYS._TIME);

				txtDuration.SetUnitType(D_UNITSYS._TIME);
				untDuration.SetUnitType(D_UNITSYS._TIME);
			}

			// In the load-factor kinds the typed-time inputs are hidden and the duration inputs
			// are enabled directly. The remaining controls move up 80 px to close the gap, the
			// group shrinks by 85 px and the grid grows by 75 px.
			if (_curType == D_STAG_TYPE.LOAD || _curType == D_STAG_TYPE.TGRF_TRANSIENT)
			{
				int deltaY = 80;

				rdoUser.Visible = rdoAuto.Visible = txtTime.Visible = lblTime.Visible = lblExTime.Visible = untTime.Visible = false;
				lblDuration.Enabled = txtDuration.Enabled = untDuration.Enabled = lblSaveNumber.Enabled = txtStepNumber.Enabled = chkLogscale.Enabled = true;

				lblDuration.Location = new Point(lblDuration.Location.X, lblDuration.Location.Y - deltaY);
				txtDuration.Location = new Point(txtDuration.Location.X, txtDuration.Location.Y - deltaY);
				untDuration.Location = new Point(untDuration.Location.X, untDuration.Location.Y - deltaY);
				lblSaveNumber.Location = new Point(lblSaveNumber.Location.X, lblSaveNumber.Location.Y - deltaY);
				txtStepNumber.Location = new Point(txtStepNumber.Location.X, txtStepNumber.Location.Y - deltaY);
				chkSaveResult.Location = new Point(chkSaveResult.Location.X, chkSaveResult.Location.Y - deltaY);
				chkLogscale.Location = new Point(chkLogscale.Location.X, chkLogscale.Location.Y - deltaY);
				btnGenerateStep.Location = new Point(btnGenerateStep.Location.X, btnGenerateStep.Location.Y - deltaY);

				panelGrid.Location = new Point(panelGrid.Location.X, panelGrid.Location.Y - deltaY);
				grpStepGeneration.Size = new Size(grpStepGeneration.Size.Width, grpStepGeneration.Size.Height - (deltaY + 5));
				panelGrid.Size = new Size(panelGrid.Size.Width, panelGrid.Size.Height + (deltaY - 5));

				lblSummation.Visible = true;
				lblSumNum.Visible = true;
			}
			else
			{
				int deltaY = 30;
				panelGrid.Size = new Size(panelGrid.Size.Width, panelGrid.Size.Height + deltaY);
			}
			// This runs after the layout changes, so the grid is styled at its final size.
			InitializeTable();
		}

		public override void Data2Dlg()
		{
			// An empty list returns here because InitializeTable has already shown an empty table
			// with the right columns.
			if (_aTimeStep.Count < 1)
				return;
			SetTableData();
		}

		public override bool Dlg2Data()
		{
			// A cell still being edited is committed first, or its typed value would not be read.
			// If the commit fails, saving stops.
			if (GManager.IsEditing())
			{
				if (!GManager.SaveCurrentEditing())
					return false;
			}

			// If a row fails part-way through, _aTimeStep holds only the rows read before it.
			_aTimeStep.Clear();

			// Index 0 is the header row, so data rows run from 1 to GetRowCount() - 1.
			for (int i = 1; i < GManager.GetRowCount(); i++)
			{
				T_STAG_STEP_CS aStep = new T_STAG_STEP_CS();
				object dbVal = GManager.GetDataValue(i, _strTime);

				if (DBNull.Value.Equals(dbVal))
				{
					EmptyDataErrorMessage(_strTime);
					return false;
				}
				// A time that is not numeric makes the method return false without showing a
				// message.
				if (!double.TryParse(dbVal.ToString(), out aStep.dTime))
				{
					return false;
				}

				// Only the load-factor kinds read a factor. In FROM_LOADTYPE, dFactor keeps its
				// default.
				if (_curType == D_STAG_TYPE.LOAD || _curType == D_STAG_TYPE.TGRF_TRANSIENT)
				{
					dbVal = GManager.GetDataValue(i, _strLoadFactor);
					if (DBNull.Value.Equals(dbVal))
					{
						EmptyDataErrorMessage(_strLoadFactor);
						return false;
					}
					if (!double.TryParse(dbVal.ToString(), out aStep.dFactor))
					{
						return false;
					}
				}

				dbVal = GManager.GetDataValue(i, _strSaveStep);
				// An empty save-flag cell is read as unchecked instead of being an error.
				if (DBNull.Value.Equals(dbVal))
					dbVal = false;
				if (!bool.TryParse(dbVal.ToString(), out aStep.bSaveStep))
				{
					return false;
				}

				_aTimeStep.Add(aStep);
			}
			return true;
		}

		private void InitializeTable()
		{
			GManager.ValidateError = new GridPreManager._DValidateError(OnValidateError);

			// In FROM_LOADTYPE, the delete handler renumbers the step column. In the other kinds,
			// every insert, edit, delete and paste recalculates the factor total through
			// UpdateSum.
			if (_curType == D_STAG_TYPE.FROM_LOADTYPE)
			{
				GManager.RowDeleted = new GridPreManager._DRowDeleted(OnTGRFRowDeleted);
				GManager.PasteClipboard = new GridPreManager._DPasteClipboard(OnTGRFPasteClipboard);
			}
			else
			{
				GManager.INSRecord = new GridPreManager._DInsertRecord(OnInsertRecord);
				GManager.MODRecord = new GridPreManager._DModifyRecord(OnModifyRecord);
				GManager.RowDeleted = new GridPreManager._DRowDeleted(OnRowDeleted);
				GManager.PasteClipboard = new GridPreManager._DPasteClipboard(OnPasteClipboard);
			}

			SetTableData();

			GManager.AllowDragSelectedCols(false);
			GManager.ResizeColsBehavior(GridResizeCellsBehavior.None);

			List<GridRangeStyle> styles = new List<GridRangeStyle>();
			#region 각 열의 서식설정
			GridRangeStyle style_0;
			GridStyleHelper.MakeTextBoxCellType_Right(out style_0, GridRangeInfo.Cols(1, 1), typeof(int));
			// In FROM_LOADTYPE the step column is read-only and gray, because its numbers are
			// assigned by the code.
			if (_curType == D_STAG_TYPE.FROM_LOADTYPE)
			{
				style_0.StyleInfo.ReadOnly = true;
				style_0.StyleInfo.BackColor = System.Drawing.Color.Gray;
			}
			styles.Add(style_0);

			GridRangeStyle style_1;
			GridStyleHelper.MakeTextBoxCellType_Right(out style_1, GridRangeInfo.Cols(2, 2), typeof(double));
			styles.Add(style_1);

			GridRangeStyle style_2;
			GridStyleHelper.MakeCheckCellType_BoolTypeValue(out style_2, GridRangeInfo.Cols(3, 3));
			style_2.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
			styles.Add(style_2);

			GManager.SetGridRangeStyles(styles);
			#endregion

			#region 열 폭 설정
			List<GridColWidth> colWidthList = new List<GridColWidth>();
			colWidthList.Add(new GridColWidth(0, 27));
			colWidthList.Add(new GridColWidth(1, 80));
			colWidthList.Add(new GridColWidth(2, 85));
			colWidthList.Add(new GridColWidth(3, 50));

			GManager.SetColWidthInfo(colWidthList);
			#endregion

			#region 행 높이 설정
			List<GridRowHeight> rowHeightList = new List<GridRowHeight>();
			rowHeightList.Add(new GridRowHeight(0, 50));
			GManager.SetRowHeightInfo(rowHeightList);
			#endregion

			// Only FROM_LOADTYPE keeps its rows sorted, and it re-sorts after each cell change.
			if (_curType == D_STAG_TYPE.FROM_LOADTYPE)
			{
				GManager.SetPreOrderList(2, 0);
				GManager.InitializeHeaderDataForSort();
				GManager.SortAfterCellValueChanged(true);
			}
		}

		private void SetTableData()
		{
			// The table is rebuilt from _aTimeStep on every call, so any grid edits not yet saved
			// by Dlg2Data are discarded.
			DataTable dt = new DataTable("LoadDist");
			DataColumn dColumn;

			switch (_curType)
			{

				case D_STAG_TYPE.FROM_LOADTYPE:
					dColumn = dt.Columns.Add(_strStep);
					dColumn.DataType = typeof(int);
					// Step numbers start at 1. For three stored steps, the rows get steps 1, 2 and
					// 3, from dt.Rows.Count + 1 taken before each Add.
					dColumn.AutoIncrement = true;

					dColumn = dt.Columns.Add(_strTime);
					dColumn.DataType = typeof(double);

					dColumn = dt.Columns.Add(_strSaveStep);
					dColumn.DataType = typeof(bool);
					dColumn.DefaultValue = false;

					foreach (T_STAG_STEP_CS aStep in _aTimeStep)
					{
						DataRow newRow = dt.NewRow();
						newRow[0] = dt.Rows.Count + 1;
						newRow[1] = aStep.dTime;
						newRow[2] = aStep.bSaveStep;

						dt.Rows.Add(newRow);
					}

					break;
				case D_STAG_TYPE.LOAD:
				case D_STAG_TYPE.TGRF_TRANSIENT:
					dColumn = dt.Columns.Add(_strTime);
					dColumn.DataType = typeof(double);
					// Defaults of 0 for time and factor let a newly appended row count toward the
					// total before it is filled in.
					dColumn.DefaultValue = 0;

					dColumn = dt.Columns.Add(_strLoadFactor);
					dColumn.DataType = typeof(double);
					dColumn.DefaultValue = 0;

					dColumn = dt.Columns.Add(_strSaveStep);
					dColumn.DataType = typeof(bool);
					dColumn.DefaultValue = false;

					foreach (T_STAG_STEP_CS aStep in _aTimeStep)
					{
						DataRow newRow = dt.NewRow();

						newRow[0] = aStep.dTime;
						newRow[1] = aStep.dFactor;
						newRow[2] = aStep.bSaveStep;

						dt.Rows.Add(newRow);
					}
					break;
			}
			GManager.SetDataTable(dt);

			if (_curType == D_STAG_TYPE.FROM_LOADTYPE)
			{
				GManager.Sort();
			}

			if (_curType == D_STAG_TYPE.TGRF_TRANSIENT || _curType == D_STAG_TYPE.LOAD)
			{
				// The total and the OK button state are refreshed to match the newly loaded
				// factors.
				UpdateSum();
			}

			GManager.CurrentCellMoveTo(1, 1);
		}

		public void GetStagStepData(ref List<T_STAG_STEP_CS> aStepData)
		{
			// The caller's original list is emptied, and its reference is then pointed at a new
			// list copied from _aTimeStep.
			aStepData.Clear();
			aStepData = _aTimeStep.ToList();
		}

		public void SetStagStepData(ref List<T_STAG_STEP_CS> aStepData)
		{
			_aTimeStep.Clear();
			_aTimeStep = aStepData.ToList();
		}

		public void GetActlStepData(ref List<T_ACTL_STEP_CS> aStepData)
		{
			aStepData.Clear();
			T_ACTL_STEP_CS stepData;
			foreach (T_STAG_STEP_CS aStep in _aTimeStep)
			{
				stepData = new T_ACTL_STEP_CS();
				stepData.bSaveStep = aStep.bSaveStep;
				// The stage field dFactor maps to dLoadF in the actual-step record.
				// SetActlStepData maps it back.
				stepData.dLoadF = aStep.dFactor;
				stepData.dTime = aStep.dTime;
				aStepData.Add(stepData);
			}
		}

		public void SetActlStepData(ref List<T_ACTL_STEP_CS> aStepData)
		{
			_aTimeStep.Clear();
			T_STAG_STEP_CS stepData;
			foreach (T_ACTL_STEP_CS aStep in aStepData)
			{
				stepData = new T_STAG_STEP_CS();
				stepData.bSaveStep = aStep.bSaveStep;
				stepData.dFactor = aStep.dLoadF;
				stepData.dTime = aStep.dTime;
				_aTimeStep.Add(stepData);
			}
		}

		/// <summary>
		/// Sums the load-factor column and enables OK only when the sum is one within 1e-7. For
		/// example, four rows of 0.25 enable OK, while three rows of 0.3 sum to 0.9 and turn the
		/// total bold red.
		/// </summary>
		private void UpdateSum()
		{
			double nSum = 0, epsilon = 0.0000001;
			double nCurValue = 0;
			int rowCount = GManager.GetDataRowCount();

			if (_isCopy)
			{
				rowCount--;
				_isCopy = false;
			}

			for (int i = 1; i < rowCount + 1; i++)
			{
				object value = GManager.GetDataValue(i, _strLoadFactor);
				if (DBNull.Value.Equals(value))
				{
					// An empty or non-numeric factor leaves the label and the OK state as they
					// were before this call.
					return;
				}
				if (!double.TryParse(value.ToString(), out nCurValue))
				{
					return;
				}
				nSum += nCurValue;
			}

			lblSumNum.Text = nSum.ToString();

			// A total off by more than the tolerance is shown bold and red, and saving is blocked.
			// The label's previous font is disposed once replaced, unless it is the one inherited
			// from this form.
			bool bOff = Math.Abs(nSum - 1) > epsilon;
			Font oldFont = lblSumNum.Font;
			lblSumNum.Font = new Font(oldFont, bOff ? FontStyle.Bold : FontStyle.Regular);
			if (oldFont != Font) oldFont.Dispose();
			lblSumNum.ForeColor = bOff ? Color.Red : Color.Black;
			btnOK.Enabled = !bOff;
		}

		private void EmptyDataErrorMessage(string dataName)
		{
			MessageBox.Show(string.Format(TM._LS("IDS_ERROR_EMPTY_"), dataName), DBAdapter.GetProductName());
		}

		private void CheckDataErrorMessage(string dataName)
		{
			MessageBox.Show(string.Format(TM._LS("IDS_CMD_ERR_TYPE_"), dataName), DBAdapter.GetProductName());
		}

		#region 이벤트 핸들러 & 폼
		void OnLoadForm(object sender, System.EventArgs e)
		{
			InitCtrls();
			Data2Dlg();
		}

		void OnValidateError(GridValidateErrorInfo errorInfo)
		{
			PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, GManager);
		}

		bool OnInsertRecord(int rowIndex)
		{
			UpdateSum();
			return true;
		}

		bool OnDeleteRecord(int top, int bottom)
		{
			UpdateSum();
			return true;
		}

		void OnRowDeleted(int rowIndex)
		{
			UpdateSum();
		}

		bool OnModifyRecord(int rowIndex, object DBKeyPrevious)
		{
			UpdateSum();
			return true;
		}

		/// <summary>
		/// Handles pasting in the load-factor kinds. Every value is checked first, so one bad cell
		/// rejects the whole paste before anything is written.
		/// </summary>
		bool OnPasteClipboard(int rowIndex, int colIndex, DataTable dt)
		{
			object value;
			double dValue;
			uint uValue;
			bool bValue;

			int rowCount = dt.Rows.Count;
			int colCount = dt.Columns.Count;

			#region 새로 추가
			// When pasting onto the append row, the paste must start at the first column. Each
			// pasted row becomes a new record, with pasted columns filling the table columns in
			// order.
			if (GManager.IsAddNew())
			{
				if (colIndex != 1)
					return false;

				for (int i = 0; i < rowCount; i++)
				{
					value = dt.Rows[i][0];
					if (DBNull.Value.Equals(value))
						return false;
					if (!double.TryParse(value.ToString(), out dValue))
						return false;

					if (colCount >= 2)
					{
						value = dt.Rows[i][1];
						if (!double.TryParse(value.ToString(), out dValue))
							return false;
					}
					if (colCount >= 3)
					{
						value = dt.Rows[i][2];
						if (!bool.TryParse(value.ToString(), out bValue))
							return false;
					}
				}

				DataRow newRow = null;

				GManager.BeginUpdate();
				for (int i = 0; i < rowCount; i++)
				{
					newRow = GManager.GetNewRow();
					for (int j = 0; j < colCount && j < newRow.Table.Columns.Count; j++)
					{
						newRow[j] = dt.Rows[i][j];
					}

					if (!GManager.InsertRecord(newRow))
					{
						GManager.EndUpdate();
						return false;
					}
				}
				GManager.EndUpdate();
			}
			#endregion
			else
			{
				#region 밸류 체크
				for (int i = 0; i < rowCount; i++)
				{
					for (int j = 0; j < colCount; j++)
					{
						value = dt.Rows[i][j];
						// The grid column a value lands on is colIndex + j. Each value is checked
						// against the type of that column.
						if (colIndex + j == 1)
						{
							if (!double.TryParse(value.ToString(), out dValue))
							{
								return false;
							}
						}
						else if (colIndex + j == 2)
						{
							if (!double.TryParse(value.ToString(), out dValue))
							{
								return false;
							}
						}
						else if (colIndex + j == 3)
						{
							if (!bool.TryParse(value.ToString(), out bValue))
							{
								return false;
							}
						}
					}
				}
				#endregion

				GManager.BeginUpdate();

				DataTable gridTable = GManager.GetDataTable();
				for (int i = 0; i < rowCount && rowIndex - 1 + i < gridTable.Rows.Count; i++)
				{
					for (int j = 0; j < colCount && colIndex - 1 + j < gridTable.Columns.Count; j++)
					{
						// Grid columns are 1-based and table columns 0-based, hence the - 1. A
						// paste at grid cell (2, 2) writes to table row 1, column 1.
						gridTable.Rows[rowIndex - 1 + i][colIndex - 1 + j] = dt.Rows[i][j];
					}
				}
				GManager.EndUpdate();
			}
			GManager.Refresh();
			_isCopy = true;
			UpdateSum();
			return true;
		}

		/// <summary>
		/// Restores consecutive step numbers after a delete by writing each row's own index into
		/// the step column. For example, deleting row 2 of 4 gives the remaining rows 1, 2 and 3.
		/// </summary>
		void OnTGRFRowDeleted(int rowIndex)
		{
			GridModel gridModel = GManager.GetGridModel();
			int lastRowIndex = GManager.GetDataRowCount() + 1;
			for (int i = rowIndex; i < lastRowIndex; i++)
			{
				gridModel[i, 1].CellValue = i.ToString();
			}
		}

		bool OnStartEditingOnAppendRow(int rowIndex, int colIndex)
		{
			GManager.BeginUpdate();
			GManager.SetDataValue(rowIndex, _strStep, rowIndex);
			GManager.EndUpdate();
			return true;
		}

		bool OnTGRFPasteClipboard(int rowIndex, int colIndex, DataTable dt)
		{
			object value;
			double dValue;
			bool bValue;

			int rowCount = dt.Rows.Count;
			int colCount = dt.Columns.Count;

			// The step column is never pasted into, because its numbers are assigned by the code.
			if (colIndex == 1)
				return false;

			#region 새로 추가
			if (GManager.IsAddNew())
			{
				if (colIndex != 2)
					return false;
				for (int i = 0; i < rowCount; i++)
				{
					value = dt.Rows[i][0];
					if (DBNull.Value.Equals(value))
						return false;
					if (!double.TryParse(value.ToString(), out dValue))
						return false;
				}

				DataRow newRow = null;

				GManager.BeginUpdate();
				for (int i = 0; i < rowCount; i++)
				{
					newRow = GManager.GetNewRow();

					// New rows are numbered from the append-row index, so a three-row paste at row
					// 5 gives steps 5, 6 and 7.
					newRow[_strStep] = rowIndex + i;
					newRow[_strTime] = dt.Rows[i][0];

					// A save flag is taken only from a two-column paste. If the flag text is not a
					// valid boolean, it falls back to false instead of rejecting the row.
					if (colCount == 2)
					{
						object o = dt.Rows[i][1];
						bool temp = false;
						if (!bool.TryParse(o.ToString(), out temp))
							newRow[_strSaveStep] = false;
						else
							newRow[_strSaveStep] = temp;
					}
					else
					{
						newRow[_strSaveStep] = false;
					}

					if (!GManager.InsertRecord(newRow))
					{
						GManager.EndUpdate();
						return false;
					}
				}
				GManager.EndUpdate();
			}
			#endregion
			else
			{
				#region 밸류 체크
				for (int i = 0; i < rowCount; i++)
				{
					for (int j = 0; j < colCount; j++)
					{
						value = dt.Rows[i][j];
						if (colIndex + j == 2)
						{
							if (!double.TryParse(value.ToString(), out dValue))
							{
								return false;
							}
						}
						else if (colIndex + j == 3)
						{
							if (!bool.TryParse(value.ToString(), out bValue))
							{
								return false;
							}
						}
					}
				}
				#endregion

				GManager.BeginUpdate();
				DataTable gridTable = GManager.GetDataTable();
				for (int i = 0; i < rowCount && rowIndex - 1 + i < gridTable.Rows.Count; i++)
				{
					for (int j = 0; j < colCount && colIndex - 1 + j < gridTable.Columns.Count; j++)
					{
						gridTable.Rows[rowIndex - 1 + i][colIndex - 1 + j] = dt.Rows[i][j];
					}
				}
				GManager.EndUpdate();
			}
			GManager.Refresh();
			return true;
		}

		/// <summary>
		/// Auto mode enables the duration, count and scale inputs and disables typed times. In the
		/// load-factor kinds these radios are hidden, and InitCtrls enables those inputs directly.
		/// </summary>
		private void rdoAuto_CheckedChanged(object sender, EventArgs e)
		{
			txtTime.Enabled = !rdoAuto.Checked;
			lblDuration.Enabled = txtDuration.Enabled = untDuration.Enabled = lblSaveNumber.Enabled = txtStepNumber.Enabled = chkLogscale.Enabled = rdoAuto.Checked;
		}

		private void btnGenerateStep_Click(object sender, EventArgs e)
		{
			// The list is cleared before parsing. A parse error therefore leaves it empty while
			// the grid still shows the earlier rows, and OK rebuilds it from the grid.
			_aTimeStep.Clear();

			// The typed-time path applies only where the user radio is visible, which is
			// FROM_LOADTYPE. Typed times get no load factor.
			if (rdoUser.Visible && rdoUser.Checked)
			{
				string[] strTimeArray = txtTime.Text.Split(',');
				double time = 0;
				for (int i = 0; i < strTimeArray.Length; i++)
				{
					if (!double.TryParse(strTimeArray[i], out time))
					{
						CheckDataErrorMessage(strTimeArray[i]);
						return;
					}

					T_STAG_STEP_CS aStep = new T_STAG_STEP_CS();
					aStep.dTime = time;
					aStep.bSaveStep = chkSaveResult.Checked;
					_aTimeStep.Add(aStep);
				}
			}
			else
			{
				int nStepCount = (int)txtStepNumber.Value;
				if (nStepCount <= 0)
				{
					MessageBox.Show(TM._LS("IDS_CMD_TIMESTEP_ERR_MORE_THAN_ZERO"), DBAdapter.GetProductName());
					return;
				}

				double time = 0;
				double loadFactor = 0;
                
				// The quadratic spacing makes nStepCount + 1 steps at times duration * i² /
				// (n+1)², rounded to three decimals, with each factor equal to its share of the
				// duration. For duration 9 and count 2, the times are 1, 4 and 9 and the factors
				// are 1/9, 3/9 and 5/9, which total 1.
				if (chkLogscale.Checked)
				{
					double duration = txtDuration.GetValue();
					double preTime = 0;
					loadFactor = duration / Math.Pow((nStepCount+1), 2);
					for (int i = 1; i <= nStepCount+1; i++)
					{
						T_STAG_STEP_CS aStep = new T_STAG_STEP_CS();
						time = loadFactor * Math.Pow(i,2);
						time *= 1000;
						time = Math.Round(time);
						time /= 1000;

						aStep.dTime = time;
						aStep.dFactor = (time - preTime) / duration;
						aStep.bSaveStep = chkSaveResult.Checked;
						preTime = time;
						_aTimeStep.Add(aStep);
					}
				}
				else
				{
					// Even spacing: for duration 10 and count 4, the times are 2.5, 5, 7.5 and 10,
					// each with factor 0.25.
					time = txtDuration.GetValue() / nStepCount;
					loadFactor = 1.0 / nStepCount;

					for (int i = 1; i <= nStepCount; i++)
					{
						T_STAG_STEP_CS aStep = new T_STAG_STEP_CS();

						aStep.dTime = i * time;
						aStep.dFactor = loadFactor;
						aStep.bSaveStep = chkSaveResult.Checked;
						_aTimeStep.Add(aStep);
					}
				}
			}
			// Shows the generated steps in the grid, and in the load-factor kinds updates the
			// total.
			SetTableData();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// If reading the grid fails, the dialog stays open with the grid unchanged.
			if (!Dlg2Data())
				return;

			DialogResult = DialogResult.OK;
			this.Close();
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		void OnHelpRequested(object sender, HelpEventArgs hlpevent)
		{
			// Help is forwarded to the main form only while a document database is connected and
			// the main form exists.
			DBAdapter dbAdapter = DBAdapter.GetDocPoint();
			if (dbAdapter.isConnectDB() == false)
				return;
			FormMainBase mainForm = dbAdapter.CtrlManager.FormMain;
			if (mainForm == null)
				return;

			mainForm.ExecuteOnlineHelp(sender, hlpevent);
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Disposes the designer component container, then lets the base form release its own
		/// resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the initial control layout. InitCtrls later shifts these positions and sizes for
		/// the load-factor kinds.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
			Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
			Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
			Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
			Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle5 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
			this.grpStepGeneration = new System.Windows.Forms.GroupBox();
			this.txtDuration = new GTS2D_adp.UnitText(this.components);
			this.untDuration = new GTS2D_adp.UnitLable(this.components);
			this.untTime = new GTS2D_adp.UnitLable(this.components);
			this.txtStepNumber = new System.Windows.Forms.NumericUpDown();
			this.btnGenerateStep = new System.Windows.Forms.Button();
			this.chkLogscale = new System.Windows.Forms.CheckBox();
			this.chkSaveResult = new System.Windows.Forms.CheckBox();
			this.lblSaveNumber = new System.Windows.Forms.Label();
			this.lblDuration = new System.Windows.Forms.Label();
			this.rdoAuto = new System.Windows.Forms.RadioButton();
			this.lblExTime = new System.Windows.Forms.Label();
			this.lblTime = new System.Windows.Forms.Label();
			this.txtTime = new GTS2D_adp.UnitText(this.components);
			this.rdoUser = new System.Windows.Forms.RadioButton();
			this.panelGrid = new BCGSoft.Controls.Shared.PanelEx();
			this.edgTimeGrid = new MAF.UI.Forms.Grid.MIDASGridPreComponent();
			this.btnOK = new System.Windows.Forms.Button();
		   this.btnClose = new System.Windows.Forms.Button();
			this.lblSumNum = new System.Windows.Forms.Label();
			this.lblSummation = new System.Windows.Forms.Label();
			this.grpStepGeneration.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtStepNumber)).BeginInit();
			this.panelGrid.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpStepGeneration
			// 
			this.grpStepGeneration.Controls.Add(this.txtDuration);
			this.grpStepGeneration.Controls.Add(this.untDuration);
			this.grpStepGeneration.Controls.Add(this.untTime);
			this.grpStepGeneration.Controls.Add(this.txtStepNumber);
			this.grpStepGeneration.Controls.Add(this.btnGenerateStep);
			this.grpStepGeneration.Controls.Add(this.chkLogscale);
			this.grpStepGeneration.Controls.Add(this.chkSaveResult);
			this.grpStepGeneration.Controls.Add(this.lblSaveNumber);
			this.grpStepGeneration.Controls.Add(this.lblDuration);
			this.grpStepGeneration.Controls.Add(this.rdoAuto);
			this.grpStepGeneration.Controls.Add(this.lblExTime);
			this.grpStepGeneration.Controls.Add(this.lblTime);
			this.grpStepGeneration.Controls.Add(this.txtTime);
			this.grpStepGeneration.Controls.Add(this.rdoUser);
			this.grpStepGeneration.Location = new System.Drawing.Point(13, 13);
			this.grpStepGeneration.Name = "grpStepGeneration";
			this.grpStepGeneration.Size = new System.Drawing.Size(267, 212);
			this.grpStepGeneration.TabIndex = 0;
			this.grpStepGeneration.TabStop = false;
			this.grpStepGeneration.Text = "스텝생성";
			// 
			// txtDuration
			// 
			this.txtDuration.Enabled = false;
			this.txtDuration.Location = new System.Drawing.Point(93, 102);
			this.txtDuration.Name = "txtDuration";
			this.txtDuration.Size = new System.Drawing.Size(137, 21);
			this.txtDuration.TabIndex = 14;
			this.txtDuration.Text = "0";
			this.txtDuration.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtDuration.TransValue = true;
			this.txtDuration.UnitType = gdbAdapter.D_UNITSYS._NONE;
			this.txtDuration.UnitValue = 0D;
			this.txtDuration.valueTypeDouble = true;
			// 
			// untDuration
			// 
			this.untDuration.AutoSize = true;
			this.untDuration.Enabled = false;
			this.untDuration.Location = new System.Drawing.Point(233, 106);
			this.untDuration.Name = "untDuration";
			this.untDuration.Size = new System.Drawing.Size(26, 12);
			this.untDuration.TabIndex = 8;
			this.untDuration.Text = "sec";
			this.untDuration.UnitType = gdbAdapter.D_UNITSYS._NONE;
			// 
			// untTime
			// 
			this.untTime.AutoSize = true;
			this.untTime.Location = new System.Drawing.Point(233, 42);
			this.untTime.Name = "untTime";
			this.untTime.Size = new System.Drawing.Size(26, 12);
			this.untTime.TabIndex = 4;
			this.untTime.Text = "sec";
			this.untTime.UnitType = gdbAdapter.D_UNITSYS._NONE;
			// 
			// txtStepNumber
			// 
			this.txtStepNumber.Enabled = false;
			this.txtStepNumber.Location = new System.Drawing.Point(93, 127);
			this.txtStepNumber.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			this.txtStepNumber.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.txtStepNumber.Name = "txtStepNumber";
			this.txtStepNumber.Size = new System.Drawing.Size(137, 21);
			this.txtStepNumber.TabIndex = 10;
			this.txtStepNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtStepNumber.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// btnGenerateStep
			// 
			this.btnGenerateStep.Location = new System.Drawing.Point(7, 182);
			this.btnGenerateStep.Name = "btnGenerateStep";
			this.btnGenerateStep.Size = new System.Drawing.Size(254, 23);
			this.btnGenerateStep.TabIndex = 13;
			this.btnGenerateStep.Text = "스텝 생성";
			this.btnGenerateStep.UseVisualStyleBackColor = true;
			this.btnGenerateStep.Click += new System.EventHandler(this.btnGenerateStep_Click);
			// 
			// chkLogscale
			// 
			this.chkLogscale.AutoSize = true;
			this.chkLogscale.Enabled = false;
			this.chkLogscale.Location = new System.Drawing.Point(118, 158);
			this.chkLogscale.Name = "chkLogscale";
			this.chkLogscale.Size = new System.Drawing.Size(84, 16);
			this.chkLogscale.TabIndex = 12;
			this.chkLogscale.Text = "로그스케일";
			this.chkLogscale.UseVisualStyleBackColor = true;
			// 
			// chkSaveResult
			// 
			this.chkSaveResult.AutoSize = true;
			this.chkSaveResult.Location = new System.Drawing.Point(17, 158);
			this.chkSaveResult.Name = "chkSaveResult";
			this.chkSaveResult.Size = new System.Drawing.Size(72, 16);
			this.chkSaveResult.TabIndex = 11;
			this.chkSaveResult.Text = "결과저장";
			this.chkSaveResult.UseVisualStyleBackColor = true;
			// 
			// lblSaveNumber
			// 
			this.lblSaveNumber.AutoSize = true;
			this.lblSaveNumber.Enabled = false;
			this.lblSaveNumber.Location = new System.Drawing.Point(17, 131);
			this.lblSaveNumber.Name = "lblSaveNumber";
			this.lblSaveNumber.Size = new System.Drawing.Size(53, 12);
			this.lblSaveNumber.TabIndex = 9;
			this.lblSaveNumber.Text = "스텝개수";
			this.lblSaveNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblDuration
			// 
			this.lblDuration.AutoSize = true;
			this.lblDuration.Enabled = false;
			this.lblDuration.Location = new System.Drawing.Point(17, 106);
			this.lblDuration.Name = "lblDuration";
			this.lblDuration.Size = new System.Drawing.Size(29, 12);
			this.lblDuration.TabIndex = 6;
			this.lblDuration.Text = "기간";
			this.lblDuration.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// rdoAuto
			// 
			this.rdoAuto.AutoSize = true;
			this.rdoAuto.Location = new System.Drawing.Point(7, 80);
			this.rdoAuto.Name = "rdoAuto";
			this.rdoAuto.Size = new System.Drawing.Size(75, 16);
			this.rdoAuto.TabIndex = 1;
			this.rdoAuto.TabStop = true;
			this.rdoAuto.Text = "자동 생성";
			this.rdoAuto.UseVisualStyleBackColor = true;
			this.rdoAuto.CheckedChanged += new System.EventHandler(this.rdoAuto_CheckedChanged);
			// 
			// lblExTime
			// 
			this.lblExTime.AutoSize = true;
			this.lblExTime.Location = new System.Drawing.Point(55, 64);
			this.lblExTime.Name = "lblExTime";
			this.lblExTime.Size = new System.Drawing.Size(97, 12);
			this.lblExTime.TabIndex = 5;
			this.lblExTime.Text = "( 예 : 1, 3, 7, 14)";
			this.lblExTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblTime
			// 
			this.lblTime.AutoSize = true;
			this.lblTime.Location = new System.Drawing.Point(17, 42);
			this.lblTime.Name = "lblTime";
			this.lblTime.Size = new System.Drawing.Size(29, 12);
			this.lblTime.TabIndex = 2;
			this.lblTime.Text = "시간";
			this.lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtTime
			// 
			this.txtTime.Location = new System.Drawing.Point(57, 38);
			this.txtTime.Name = "txtTime";
			this.txtTime.Size = new System.Drawing.Size(173, 21);
			this.txtTime.TabIndex = 3;
			this.txtTime.Text = "0";
			this.txtTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTime.TransValue = true;
			this.txtTime.UnitType = gdbAdapter.D_UNITSYS._NONE;
			this.txtTime.UnitValue = 0D;
			this.txtTime.valueTypeDouble = true;
			// 
			// rdoUser
			// 
			this.rdoUser.AutoSize = true;
			this.rdoUser.Checked = true;
			this.rdoUser.Location = new System.Drawing.Point(7, 16);
			this.rdoUser.Name = "rdoUser";
			this.rdoUser.Size = new System.Drawing.Size(87, 16);
			this.rdoUser.TabIndex = 0;
			this.rdoUser.TabStop = true;
			this.rdoUser.Text = "사용자 정의";
			this.rdoUser.UseVisualStyleBackColor = true;
			// 
			// panelGrid
			// 
			this.panelGrid.Controls.Add(this.edgTimeGrid);
			this.panelGrid.Location = new System.Drawing.Point(13, 231);
			this.panelGrid.Name = "panelGrid";
			this.panelGrid.Size = new System.Drawing.Size(267, 150);
			this.panelGrid.TabIndex = 1;
			// 
			// edgTimeGrid
			// 
			this.edgTimeGrid.AutoSize = true;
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
			this.edgTimeGrid.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4,
            gridBaseStyle5});
			this.edgTimeGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.edgTimeGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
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
			this.edgTimeGrid.CurrentCellMoving = MAF.UI.Forms.Grid.EN_GRID_CELL_MOVING.RIGHT;
			this.edgTimeGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.edgTimeGrid.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic | Syncfusion.Windows.Forms.Grid.GridScrollbarMode.DetectIfShared;
			this.edgTimeGrid.Location = new System.Drawing.Point(0, 0);
			this.edgTimeGrid.Name = "edgTimeGrid";
			this.edgTimeGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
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
			this.edgTimeGrid.Size = new System.Drawing.Size(267, 150);
			this.edgTimeGrid.TabIndex = 0;
			this.edgTimeGrid.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic | Syncfusion.Windows.Forms.Grid.GridScrollbarMode.DetectIfShared;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(124, 417);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "확인";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(205, 417);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 2;
			this.btnClose.Text = "취소";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// lblSumNum
			// 
			this.lblSumNum.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblSumNum.Location = new System.Drawing.Point(148, 385);
			this.lblSumNum.Name = "lblSumNum";
			this.lblSumNum.Size = new System.Drawing.Size(132, 26);
			this.lblSumNum.TabIndex = 4;
			this.lblSumNum.Text = "1";
			this.lblSumNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblSumNum.Visible = false;
			// 
			// lblSummation
			// 
			this.lblSummation.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblSummation.Location = new System.Drawing.Point(12, 385);
			this.lblSummation.Name = "lblSummation";
			this.lblSummation.Size = new System.Drawing.Size(132, 26);
			this.lblSummation.TabIndex = 3;
			this.lblSummation.Text = "합계";
			this.lblSummation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblSummation.Visible = false;
			// 
			// TimeStep
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(292, 445);
			this.Controls.Add(this.lblSumNum);
			this.Controls.Add(this.lblSummation);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.panelGrid);
			this.Controls.Add(this.grpStepGeneration);
			this.Name = "TimeStep";
			this.Text = "시간스텝";
			this.Load += new System.EventHandler(this.OnLoadForm);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
			this.grpStepGeneration.ResumeLayout(false);
			this.grpStepGeneration.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtStepNumber)).EndInit();
			this.panelGrid.ResumeLayout(false);
			this.panelGrid.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		private System.Windows.Forms.GroupBox grpStepGeneration;
		private System.Windows.Forms.Label lblTime;
		private UnitText txtTime;
		private System.Windows.Forms.RadioButton rdoUser;
		private System.Windows.Forms.Label lblDuration;
		private System.Windows.Forms.RadioButton rdoAuto;
		private System.Windows.Forms.Label lblExTime;
		private System.Windows.Forms.Button btnGenerateStep;
		private System.Windows.Forms.CheckBox chkLogscale;
		private System.Windows.Forms.CheckBox chkSaveResult;
		private System.Windows.Forms.Label lblSaveNumber;
		private BCGSoft.Controls.Shared.PanelEx panelGrid;
		private MAF.UI.Forms.Grid.MIDASGridPreComponent edgTimeGrid;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnClose;
		/// <summary>
		/// The designer limits this count to between 1 and 10000, so the generator's check for a
		/// count of zero or less acts only as a guard.
		/// </summary>
		private System.Windows.Forms.NumericUpDown txtStepNumber;
		private UnitLable untDuration;
		private UnitLable untTime;
		private System.Windows.Forms.Label lblSumNum;
		private System.Windows.Forms.Label lblSummation;
		private UnitText txtDuration;
	}
}
