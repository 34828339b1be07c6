/*
 * A modal grid dialog for editing per-material strength parameters. It shows residual (a) and (b)
 * cohesion and friction angle, peak values and the V, k, n and D50 parameters, and writes the
 * edited rows back into a list it shares with the parent page. The constructor builds the controls
 * and takes the parent's list, and InitCtrls fetches the material keys and lays out the grid.
 * Data2Dlg fills one row per material that has base data. Dlg2Data parses every row back. The
 * calls must run in that order, because SetTableData narrows _nRow to the rows Dlg2Data then
 * reads.
 */
using MAF.UI.Forms.Grid;
using Syncfusion.Windows.Forms.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using gdbAdapter;
using GTS2D_adp;


namespace CymeVio
{
	public class StrengthParam_Nexco_Moment : SFormBase
	{
		/// <summary>
		/// Grid rows 1 and 2 hold the two caption rows and row 0 is hidden, so data rows begin at
		/// row 3 for both writing and reading.
		/// </summary>
		private const int ROWSTART = 3;
		private AnalCtrlSNewPage _parent;
		private GridEditManager GridManager;
		private GridModel _gridModel;
		/// <summary>
		/// Keys come in adapter order, but SetTableData skips keys without base data, so grid row
		/// ROWSTART + i need not match _aGmatK[i].
		/// </summary>
		private uint[] _aGmatK;
		private List<T_SNEW_GMAT_CS> _dataL;
		/// <summary>
		/// Holds the adapter's key count until SetTableData runs, then the number of rows actually
		/// filled.
		/// </summary>
		private int _nRow;
		private IContainer components;
		private Panel panel1;
		private MIDASGridEditComponent editGrid;
		private Button btnClose;
		private Button btnOK;
		/// <summary>
		/// Captions are resolved once, when the form is constructed; the "\n" breaks each caption
		/// onto two lines inside the header cells.
		/// </summary>
		string strGmat = string.Format("{0}\n{1}", TM._LS("IDS_GMAT"), TM._LS("IDS_SWX_COMM_NUMBER"));
		string strRemain1 = TM._LS("IDS_CMD_NEWMARK_REMAIN") + "(a)";
		string strRemain2 = TM._LS("IDS_CMD_NEWMARK_REMAIN") + "(b)";
		string strPeak1 = TM._LS("IDS_CMD_NEWMARK_PEAK") + "(a)";
		string strPeak2 = TM._LS("IDS_CMD_NEWMARK_PEAK") + "(b)";
		string strParam = TM._LS("IDS_FLIP_SPRO_PARAM");
		/// <summary>
		/// The unit suffixes come from the current stress and angle unit systems, so the headers
		/// follow the unit setting active when the form is built.
		/// </summary>
		string strC = string.Format("{0}\n({1})", TM._LS("IDS_SWX_LIQCA_SPRO_C"), cAdapter.GetUnitSystem(D_UNITSYS._STRESS));
		string strPhi = string.Format("{0}\n{1} {2}", TM._LS("IDS_CMD_DPRO_ANGLE"), TM._LS("IDS_PHI"), cAdapter.GetUnitSystem(D_UNITSYS._DEGREE));
		string strD50 = "D50\n(mm)";
		string strV = "V";
		string strK = "k";
		string strN = "n";

		/// <summary>
		/// ApplyLanguage must follow InitializeComponent because it writes to the buttons that
		/// InitializeComponent creates.
		/// </summary>
		public StrengthParam_Nexco_Moment(AnalCtrlSNewPage parent)
		{
			InitializeComponent();
			ApplyLanguage();
            
			_parent = parent;
			// This is the parent's own list object, not a copy, so anything Dlg2Data puts in it is
			// seen by the parent at once.
			_dataL = _parent._dataL;

			InitCtrls();
		}

		~StrengthParam_Nexco_Moment()
		{
		}

		protected override void ApplyLanguage()
		{
			Text = string.Format("{0}({1})", TM._LS("IDS_CMD_ANAL_SNEW_MOMENT"), TM._LS("IDS_CMD_ANAL_SNEW_NEXCO"));
			btnClose.Text = TM._LS("IDS_CANCEL");
			btnOK.Text = TM._LS("IDS_OK");
		}

		#region CtrlMethod

		/// <summary>
		/// GridManager and _gridModel must be set here before InitializeTable or SetTableData touch
		/// the grid.
		/// </summary>
		public override void InitCtrls()
		{
            GridManager = editGrid.GridManager;
			_gridModel = GridManager.GetGridModel();

			DBAdapter docPoint = DBAdapter.GetDocPoint();
			docPoint.isConnectDB();

			// Returns the number of friction-cohesion materials and fills _aGmatK with their keys;
			// that count sizes the grid, and SetTableData narrows it to the rows it fills for the
			// read loop in Dlg2Data.
			_nRow = docPoint.attrAdapter.GetGmatMohrCoulombKeyList(out _aGmatK);
			InitializeTable();
		}

		public override void Data2Dlg()
		{
			SetTableData();
		}

		/// <summary>
		/// Reads every data row back into _dataL and stores the list in ACTL.aSnewGmat. It stops at
		/// the first empty or unparsable cell and returns false. At that point _dataL is left as
		/// it was, and aSnewGmat is left unassigned.
		/// </summary>
		public override bool Dlg2Data()
		{
			// Rows are collected apart first, so a failed read leaves the shared list as it was.
			List<T_SNEW_GMAT_CS> readL = new List<T_SNEW_GMAT_CS>();


			object objValue = null;

			// Only _nRow rows are read, so any trailing rows that stayed empty because their
			// material was skipped are never parsed.
			for (int i = 0; i < _nRow; ++i)
			{
				T_SNEW_GMAT_CS data = new T_SNEW_GMAT_CS();

				//GMAT K
				objValue = GridManager.GetDataValue(ROWSTART + i, 1);
				if (DBNull.Value.Equals(objValue))
				{
					return false;
				}
				else if (!uint.TryParse(objValue.ToString(), out data.GmatK))
				{
					return false;
				}

				//Coh Ra
				objValue = GridManager.GetDataValue(ROWSTART + i, 2);
				if (DBNull.Value.Equals(objValue))
				{
					return false;
				}
				else if (!Double.TryParse(objValue.ToString(), out data.dCoh_Ra))
				{
					return false;
				}

				//Phi Ra
				objValue = GridManager.GetDataValue(ROWSTART + i, 3);
				if (DBNull.Value.Equals(objValue))
				{
					return false;
				}
				else if (!Double.TryParse(objValue.ToString(), out data.dPhi_Ra))
				{
					return false;
				}

				//Coh R
				objValue = GridManager.GetDataValue(ROWSTART + i, 4);
				if (DBNull.Value.Equals(objValue))
				{
					return false;
				}
				else if (!Double.TryParse(objValue.ToString(), out data.dCoh_R))
				{
					return false;
				}

				//Phi R
				objValue = GridManager.GetDataValue(ROWSTART + i, 5);
				if (DBNull.Value.Equals(objValue))
				{
					return false;
				}
				else if (!Double.TryParse(objValue.ToString(), out data.dPhi_R))
				{
					return false;
				}

				//Coh P
				objValue = GridManager.GetDataValue(ROWSTART + i, 8);
				if (DBNull.Value.Equals(objValue))
				{
					return false;
				}
				else if (!Double.TryParse(objValue.ToString(), out data.dCoh_P2))
				{
					return false;
				}

				//Phi P
				objValue = GridManager.GetDataValue(ROWSTART + i, 9);
				if (DBNull.Value.Equals(objValue))
				{
					return false;
				}
				else if (!Double.TryParse(objValue.ToString(), out data.dPhi_P2))
				{
					return false;
				}

				//V
				objValue = GridManager.GetDataValue(ROWSTART + i, 10);
				if (DBNull.Value.Equals(objValue))
				{
					return false;
				}
				else if (!Double.TryParse(objValue.ToString(), out data.dV))
				{
					return false;
				}

				//K
				objValue = GridManager.GetDataValue(ROWSTART + i, 11);
				if (DBNull.Value.Equals(objValue))
				{
					return false;
				}
				else if (!Double.TryParse(objValue.ToString(), out data.dK))
				{
					return false;
				}

				//N
				objValue = GridManager.GetDataValue(ROWSTART + i, 12);
				if (DBNull.Value.Equals(objValue))
				{
					return false;
				}
				else if (!Double.TryParse(objValue.ToString(), out data.dN))
				{
					return false;
				}

				//D50
				objValue = GridManager.GetDataValue(ROWSTART + i, 13);
				if (DBNull.Value.Equals(objValue))
				{
					return false;
				}
				else if (!Double.TryParse(objValue.ToString(), out data.dD50))
				{
					return false;
				}

				readL.Add(data);

			}

			// Clearing and refilling keeps the same list instance, so the parent's _dataL and
			// ACTL.aSnewGmat end up as one object.
			_dataL.Clear();
			_dataL.AddRange(readL);
			_parent.ACTL.aSnewGmat = _dataL;

			return true;
		}

		#endregion


		#region TableFunction
		/// <summary>
		/// Lays out a grid with 14 columns (0 to 13) and 3 + _nRow rows, merges the caption cells
		/// and locks the non-editable areas.
		/// </summary>
		private void InitializeTable()
		{
			//
			//	기본 스타일 양식
			//
			GridStyleInfo baseTableStyleInfo = GridManager.GetTableStyleInfo();
			baseTableStyleInfo.HorizontalAlignment = GridHorizontalAlignment.Right;
			baseTableStyleInfo.VerticalAlignment = GridVerticalAlignment.Middle;
			baseTableStyleInfo.CellValueType = typeof(Double);

			GridManager.AllowDeleteOnHeader(false);


			//
			//	Table Setting
			//
			GridParam gridParam = new GridParam();

			// 행, 렬 갯수: 필수
			// 헤더 갯수는 Fix여부를 결정 : 0일 경우 사라지고
			// Total항목을 넣을 시에도 Count에 포함하여 갯수를 정해줘야 함

			gridParam.m_nRowHeaderCount = 1; // 큰 항목 하나
			gridParam.m_nColHeaderCount = 1; // 번호 하나

			//	Row, Column 크기
			gridParam.m_aRowHeightInfo.Add(new GridRowHeight(0, 0));		// 모델 행을 지운다.
			// Giving row 0 and column 0 a size of zero hides the grid's own header row and column,
			// so captions live in rows 1 and 2.
			gridParam.m_aColWidthInfo.Add(new GridColWidth(0, 0));   		// 모델 열을 지운다.


  			// Sized before SetTableData narrows _nRow. For example, 4 keys give 1 + 2 + 4 = 7
  			// rows, indices 0 to 6, with data in rows 3 to 6.
  			gridParam.m_nRowCount = gridParam.m_nRowHeaderCount + 2 + _nRow;
            gridParam.m_nColumnCount = gridParam.m_nColHeaderCount + 13;
			
			int nColumnStart = gridParam.m_nColHeaderCount;

			gridParam.m_aRowHeightInfo.Add(new GridRowHeight(1, 20));
			gridParam.m_aRowHeightInfo.Add(new GridRowHeight(2, 40));
			
			gridParam.m_aColWidthInfo.Add(new GridColWidth(nColumnStart, 70));
			// Column 1 (key) is 70 wide, columns 2 to 9 (cohesion and angle pairs) are 76, and
			// columns 10 to 13 (V, k, n, D50) are 66.
			for (int i = 1; i < 13; ++i)
			{
				if(i < 9) gridParam.m_aColWidthInfo.Add(new GridColWidth(nColumnStart + i, 76));
				else gridParam.m_aColWidthInfo.Add(new GridColWidth(nColumnStart + i, 66));
			}

			// The key caption spans rows 1 and 2. Each group caption in row 1 spans its c/phi
			// column pair (2-3, 4-5, 6-7, 8-9), and the parameter caption spans columns 10 to 13.
			GridRangeInfo rangeInfo = GridRangeInfo.Cells(1, 1, 2, 1);
			gridParam.m_aCoveredRangeInfo.Add(rangeInfo);
			rangeInfo = GridRangeInfo.Cells(1, 2, 1, 3);
			gridParam.m_aCoveredRangeInfo.Add(rangeInfo);
			rangeInfo = GridRangeInfo.Cells(1, 4, 1, 5);
			gridParam.m_aCoveredRangeInfo.Add(rangeInfo);
			rangeInfo = GridRangeInfo.Cells(1, 6, 1, 7);
			gridParam.m_aCoveredRangeInfo.Add(rangeInfo);
			rangeInfo = GridRangeInfo.Cells(1, 8, 1, 9);
			gridParam.m_aCoveredRangeInfo.Add(rangeInfo);
			rangeInfo = GridRangeInfo.Cells(1, 10, 1, 13);
			gridParam.m_aCoveredRangeInfo.Add(rangeInfo);

			// Cell 모양을 만든다.
			GridRangeStyle[] aRangeStyle = new GridRangeStyle[21];
			GridStyleHelper.MakeStaticCellType_RegularFont(out aRangeStyle[0], GridRangeInfo.Cell(1, 1), string.Empty);
			aRangeStyle[0].StyleInfo.Text = strGmat;
			GridStyleHelper.MakeStaticCellType_RegularFont(out aRangeStyle[1], GridRangeInfo.Cell(1, 2), string.Empty);
			aRangeStyle[1].StyleInfo.Text = strRemain1;
			GridStyleHelper.MakeStaticCellType_RegularFont(out aRangeStyle[2], GridRangeInfo.Cell(1, 4), string.Empty);
			aRangeStyle[2].StyleInfo.Text = strRemain2;
			GridStyleHelper.MakeStaticCellType_RegularFont(out aRangeStyle[3], GridRangeInfo.Cell(1, 6), string.Empty);
			aRangeStyle[3].StyleInfo.Text = strPeak1;
			GridStyleHelper.MakeStaticCellType_RegularFont(out aRangeStyle[4], GridRangeInfo.Cell(1, 8), string.Empty);
			aRangeStyle[4].StyleInfo.Text = strPeak2;
			GridStyleHelper.MakeStaticCellType_RegularFont(out aRangeStyle[5], GridRangeInfo.Cell(1, 10), string.Empty);
			aRangeStyle[5].StyleInfo.Text = strParam;

			GridStyleHelper.MakeStaticCellType_RegularFont(out aRangeStyle[6], GridRangeInfo.Cell(2, 2), string.Empty);
			aRangeStyle[6].StyleInfo.Text = strC;
			GridStyleHelper.MakeStaticCellType_RegularFont(out aRangeStyle[7], GridRangeInfo.Cell(2, 3), string.Empty);
			aRangeStyle[7].StyleInfo.Text = strPhi;
			GridStyleHelper.MakeStaticCellType_RegularFont(out aRangeStyle[8], GridRangeInfo.Cell(2, 4), string.Empty);
			aRangeStyle[8].StyleInfo.Text = strC;
			GridStyleHelper.MakeStaticCellType_RegularFont(out aRangeStyle[9], GridRangeInfo.Cell(2, 5), string.Empty);
			aRangeStyle[9].StyleInfo.Text = strPhi;
			GridStyleHelper.MakeStaticCellType_RegularFont(out aRangeStyle[10], GridRangeInfo.Cell(2, 6), string.Empty);
			aRangeStyle[10].StyleInfo.Text = strC;
			GridStyleHelper.MakeStaticCellType_RegularFont(out aRangeStyle[11], GridRangeInfo.Cell(2, 7), string.Empty);
			aRangeStyle[11].StyleInfo.Text = strPhi;
			GridStyleHelper.MakeStaticCellType_RegularFont(out aRangeStyle[12], GridRangeInfo.Cell(2, 8), string.Empty);
			aRangeStyle[12].StyleInfo.Text = strC;
			GridStyleHelper.MakeStaticCellType_RegularFont(out aRangeStyle[13], GridRangeInfo.Cell(2, 9), string.Empty);
			aRangeStyle[13].StyleInfo.Text = strPhi;
			GridStyleHelper.MakeStaticCellType_RegularFont(out aRangeStyle[14], GridRangeInfo.Cell(2, 10), string.Empty);
			aRangeStyle[14].StyleInfo.Text = strV;
			GridStyleHelper.MakeStaticCellType_RegularFont(out aRangeStyle[15], GridRangeInfo.Cell(2, 11), string.Empty);
			aRangeStyle[15].StyleInfo.Text = strK;
			GridStyleHelper.MakeStaticCellType_RegularFont(out aRangeStyle[16], GridRangeInfo.Cell(2, 12), string.Empty);
			aRangeStyle[16].StyleInfo.Text = strN;
			GridStyleHelper.MakeStaticCellType_RegularFont(out aRangeStyle[17], GridRangeInfo.Cell(2, 13), string.Empty);
			aRangeStyle[17].StyleInfo.Text = strD50;
			aRangeStyle[18] = new GridRangeStyle();
			aRangeStyle[18].Range = GridRangeInfo.Col(1);
			aRangeStyle[19] = new GridRangeStyle();
			aRangeStyle[19].Range = GridRangeInfo.Cols(6, 7);

			for (int i = 0; i < 20; ++i)
			{
				aRangeStyle[i].StyleInfo.BackColor = System.Drawing.SystemColors.Control;
				aRangeStyle[i].StyleInfo.ReadOnly = true;
				// Entry 19 keeps the table's right alignment so the read-only base values line up
				// like the other numbers.
				if (i != 19) aRangeStyle[i].StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
				gridParam.m_aGridRangeStyles.Add(aRangeStyle[i]);
			}

			// This entry is added outside the loop, so it only adds bold and does not set a
			// background colour or read-only state.
			aRangeStyle[20] = new GridRangeStyle();
			aRangeStyle[20].Range = GridRangeInfo.Rows(1, 2);
			aRangeStyle[20].StyleInfo.Font.Bold = true;
			gridParam.m_aGridRangeStyles.Add(aRangeStyle[20]);

			// 만들어진 Grid를 Preview에 넣는다.
			GridManager.SetImportGridParam(gridParam);
			// Pasted text is not checked here; a non-numeric cell makes Dlg2Data return false.
			GridManager.AllowClipboardPaste(true);
		}
		#endregion

		#region DataControl
		private void SetTableData()
		{
			DBAdapter docPoint = DBAdapter.GetDocPoint();
			docPoint.isConnectDB();

			int nRow = ROWSTART;
			// One buffer is reused for every key, and GetGmatBase refills it on each pass.
			T_GMAT_BASE_CS oBaseData = new T_GMAT_BASE_CS();

			foreach (uint gMatK in _aGmatK)
			{
				// A skipped key produces no row. With 5 keys and one failure, rows 3 to 6 are
				// filled, nRow ends at 7 and _nRow becomes 4.
				if (!docPoint.attrAdapter.GetGmatBase(gMatK, oBaseData))
					continue;

				T_SNEW_GMAT_CS oTempData = null;
				// Linear search of the saved entries; the first entry with the same key wins.
				for (int i = 0; i < _dataL.Count; ++i)
				{
					if (gMatK == _dataL[i].GmatK)
					{
						oTempData = _dataL[i];
						break;
					}
				}
				// A material with no saved entry starts all three cohesion and friction-angle
				// pairs at its base values. V, k, n and D50 keep the new object's defaults.
				if (oTempData == null)
				{
					oTempData = new T_SNEW_GMAT_CS();

					oTempData.dCoh_R = oTempData.dCoh_Ra = oTempData.dCoh_P2 = oBaseData.dCohesion;
					oTempData.dPhi_R = oTempData.dPhi_Ra = oTempData.dPhi_P2 = oBaseData.dFrictionAngle;
				}

					GridManager.SetDataValue(nRow, 1, gMatK);
					GridManager.SetDataValue(nRow, 2, oTempData.dCoh_Ra);
					GridManager.SetDataValue(nRow, 3, oTempData.dPhi_Ra);
					GridManager.SetDataValue(nRow, 4, oTempData.dCoh_R);
					GridManager.SetDataValue(nRow, 5, oTempData.dPhi_R);
					// Columns 6 and 7 always show the current base values, not a saved entry's dP
					// fields.
					GridManager.SetDataValue(nRow, 6, oBaseData.dCohesion);
					GridManager.SetDataValue(nRow, 7, oBaseData.dFrictionAngle);
					GridManager.SetDataValue(nRow, 8, oTempData.dCoh_P2);
					GridManager.SetDataValue(nRow, 9, oTempData.dPhi_P2);
					GridManager.SetDataValue(nRow, 10, oTempData.dV);
					GridManager.SetDataValue(nRow, 11, oTempData.dK);
					GridManager.SetDataValue(nRow, 12, oTempData.dN);
					GridManager.SetDataValue(nRow, 13, oTempData.dD50);

					nRow++;
			}
			// From here on, Dlg2Data reads exactly the rows written in this pass.
			_nRow = nRow - ROWSTART;
		}

		#endregion


		#region EventControl
		private void OnLoadForm(Object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Only sets the result and closes; neither button handler calls Dlg2Data.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		#endregion

		#region Designer
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the panel, the grid with its base styles and the two buttons. The button captions
		/// and form title set here are replaced by ApplyLanguage.
		/// </summary>
		private void InitializeComponent()
		{
			GridBaseStyle gridBaseStyle1 = new GridBaseStyle();
			GridBaseStyle gridBaseStyle2 = new GridBaseStyle();
			GridBaseStyle gridBaseStyle3 = new GridBaseStyle();
			GridBaseStyle gridBaseStyle4 = new GridBaseStyle();
			GridBaseStyle gridBaseStyle5 = new GridBaseStyle();
			panel1 = new Panel();
			editGrid = new MIDASGridEditComponent();
			btnClose = new Button();
			btnOK = new Button();
			panel1.SuspendLayout();
			SuspendLayout();
			//
			// panel1
			//
			panel1.Controls.Add(editGrid);
			panel1.Location = new System.Drawing.Point(12, 12);
			panel1.Name = "panel1";
			panel1.Size = new System.Drawing.Size(969, 233);
			panel1.TabIndex = 0;
			//
			// editGrid
			//
			editGrid.AutoSize = true;
			gridBaseStyle1.Name = "Row Header";
			gridBaseStyle1.StyleInfo.BaseStyle = "Header";
			gridBaseStyle1.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Left;
			gridBaseStyle1.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
			gridBaseStyle2.Name = "NORBEVIA Header";
			gridBaseStyle2.StyleInfo.Borders.Bottom = new GridBorder(GridBorderStyle.Solid, System.Drawing.SystemColors.WindowFrame, GridBorderWeight.Thin);
			gridBaseStyle2.StyleInfo.Borders.Left = new GridBorder(GridBorderStyle.Solid, System.Drawing.SystemColors.WindowFrame, GridBorderWeight.Thin);
			gridBaseStyle2.StyleInfo.Borders.Right = new GridBorder(GridBorderStyle.Solid, System.Drawing.SystemColors.WindowFrame, GridBorderWeight.Thin);
			gridBaseStyle2.StyleInfo.Borders.Top = new GridBorder(GridBorderStyle.Solid, System.Drawing.SystemColors.WindowFrame, GridBorderWeight.Thin);
			gridBaseStyle2.StyleInfo.CellType = "Static";
			gridBaseStyle2.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
			gridBaseStyle2.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Silver);
			gridBaseStyle2.StyleInfo.VerticalAlignment = GridVerticalAlignment.Middle;
			gridBaseStyle3.Name = "Column Header";
			gridBaseStyle3.StyleInfo.BaseStyle = "Header";
			gridBaseStyle3.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
			gridBaseStyle4.Name = "Standard";
			gridBaseStyle4.StyleInfo.Font.Facename = "Tahoma";
			gridBaseStyle4.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
			gridBaseStyle5.Name = "Header";
			gridBaseStyle5.StyleInfo.Borders.Bottom = new GridBorder(GridBorderStyle.None);
			gridBaseStyle5.StyleInfo.Borders.Left = new GridBorder(GridBorderStyle.None);
			gridBaseStyle5.StyleInfo.Borders.Right = new GridBorder(GridBorderStyle.None);
			gridBaseStyle5.StyleInfo.Borders.Top = new GridBorder(GridBorderStyle.None);
			gridBaseStyle5.StyleInfo.CellType = "Header";
			gridBaseStyle5.StyleInfo.Font.Bold = true;
			gridBaseStyle5.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
			gridBaseStyle5.StyleInfo.VerticalAlignment = GridVerticalAlignment.Middle;
			editGrid.BaseStylesMap.AddRange(new GridBaseStyle[] {
				gridBaseStyle1,
				gridBaseStyle2,
				gridBaseStyle3,
				gridBaseStyle4,
				gridBaseStyle5});
			editGrid.ColCount = 0;
			editGrid.ColWidthEntries.AddRange(new GridColWidth[] {
				new GridColWidth(0, 35),
				new GridColWidth(0, 35),
				new GridColWidth(0, 35),
				new GridColWidth(0, 35),
				new GridColWidth(0, 35),
				new GridColWidth(0, 35),
				new GridColWidth(0, 35),
				new GridColWidth(0, 35),
				new GridColWidth(0, 35),
				new GridColWidth(0, 35)});
			editGrid.CurrentCellMoving = EN_GRID_CELL_MOVING.Down;
			editGrid.Dock = DockStyle.Fill;
			editGrid.Location = new System.Drawing.Point(0, 0);
			editGrid.Name = "editGrid";
			editGrid.OriginCellColor = System.Drawing.Color.Empty;
			editGrid.RowCount = 0;
			editGrid.RowHeightEntries.AddRange(new GridRowHeight[] {
				new GridRowHeight(0, 21),
				new GridRowHeight(0, 21),
				new GridRowHeight(0, 21),
				new GridRowHeight(0, 21),
				new GridRowHeight(0, 21),
				new GridRowHeight(0, 21),
				new GridRowHeight(0, 21),
				new GridRowHeight(0, 21),
				new GridRowHeight(0, 21),
				new GridRowHeight(0, 21)});
			editGrid.Size = new System.Drawing.Size(969, 233);
			editGrid.TabIndex = 1;
			//
			// btnClose
			//
			btnClose.Location = new System.Drawing.Point(906, 251);
			btnClose.Name = "btnClose";
			btnClose.Size = new System.Drawing.Size(75, 23);
			btnClose.TabIndex = 3;
			btnClose.Text = "취소";
			btnClose.UseVisualStyleBackColor = true;
			btnClose.Click += new EventHandler(btnCancel_Click);
			//
			// btnOK
			//
			btnOK.Location = new System.Drawing.Point(825, 251);
			btnOK.Name = "btnOK";
			btnOK.Size = new System.Drawing.Size(75, 23);
			btnOK.TabIndex = 2;
			btnOK.Text = "확인";
			btnOK.UseVisualStyleBackColor = true;
			btnOK.Click += new EventHandler(btnOK_Click);
			//
			// StrengthParam_Nexco_Moment
			//
			AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(994, 286);
			Controls.Add(btnClose);
			Controls.Add(btnOK);
			Controls.Add(panel1);
			Name = "StrengthParam_Nexco_Moment";
			Text = "잠시 강도 저하 설정 (Nexco법)";
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			ResumeLayout(false);
		}
		#endregion
	}
}
