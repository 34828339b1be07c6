/*
 * Lays out a small edit grid with a hidden header row and column, then one row per strength value
 * (C, φ, γt, γsat), each with a label column, a right-aligned numeric value column and a unit
 * column. SetTableData fills the rows from a T_DPRO_CS record and decides from its nType whether
 * the value column is editable, while GetTableData reads column 2 back into the same record
 * fields. SetTableData first unlocks the value cells through UpdateMatlGrid, then recolors them
 * through EnableChanged, writes the values, and only then applies the final read-only state.
 */
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using MAF.UI.Forms.Grid;
using gdbAdapter;
using GTS2D_adp;
namespace CymeVio {
	public class SCPGCPGrid : MIDASGridEditComponent {
		private System.ComponentModel.IContainer		components;
		//=================================================================
		protected override void Dispose(bool disposing) {
			if(disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		//=================================================================
		private void InitializeComponent() {
			components = new System.ComponentModel.Container();
			this.AutoScaleMode = AutoScaleMode.None;
		}
		//=================================================================
		private int		_maxRow = 4;
		//=================================================================
		/// <summary>
		/// Constructor
		/// </summary>
		public SCPGCPGrid() {
			InitializeComponent();
			// The layout is built at construction, so GetTableData and SetTableData can rely on
			// data rows 1 to 4 and columns 1 to 3 existing.
			InitGrid();
		}
		//=================================================================
		/// <summary>
		/// 그리드를 Display한다.
		/// </summary>
		internal void InitGrid() {
			GridParam iGParam = new GridParam();
			// 그리드를 클리어 시킨다
			GridManager.ClearGrid();
			//RowHeader
			iGParam.m_nRowHeaderCount = 1;
			//ColumnHeader
			iGParam.m_nColHeaderCount = 1;
			// Row 0 and column 0 are header cells given height and width 0, so they are hidden and
			// the visible grid starts at row 1, column 1.
			iGParam.m_aRowHeightInfo.Add( new GridRowHeight( 0, 0 ) );
			iGParam.m_aColWidthInfo.Add( new GridColWidth( 0, 0 ) );
			// Row수와 Column수 설정
			iGParam.m_nRowCount = iGParam.m_nRowHeaderCount + _maxRow;
			// Header column 0 plus label, value and unit columns at indices 1, 2 and 3.
			iGParam.m_nColumnCount = iGParam.m_nColHeaderCount + 3;
			//첫번째 데이터 Row와 Column 지정
			int		iFirstDataRowIndex = iGParam.m_nRowHeaderCount;
			int		iFirstDataColIndex = iGParam.m_nColHeaderCount;
			int		iRowHeight = 20;//그리드 행 높이
			//Row Height의 초기화
			for(int i = iFirstDataRowIndex; i < iGParam.m_nRowCount; i++) {
				iGParam.m_aRowHeightInfo.Add(new GridRowHeight(i, iRowHeight));//ROW와 높이
			}
			//Column Width의 초기화
			iGParam.m_aColWidthInfo.Add( new GridColWidth( iFirstDataColIndex, 90 ) );
			// Widths are label 90, value 100 and unit 45; the loop above gave each data row a
			// height of 20.
			iGParam.m_aColWidthInfo.Add( new GridColWidth( iFirstDataColIndex + 1, 100 ) );
			iGParam.m_aColWidthInfo.Add( new GridColWidth( iFirstDataColIndex + 2, 45 ) );
			// 그리드 Cell Type을 설정한다.
			GridRangeStyle[]		gridRangeStyle = new GridRangeStyle[3];
			//첫번째 Static Column
			GridStyleHelper.MakeStaticCellType_CommonFont( out gridRangeStyle[0], GridRangeInfo.Cols(iFirstDataColIndex, iFirstDataColIndex), string.Empty);
			gridRangeStyle[0].StyleInfo.BackColor = SystemColors.Control;
			gridRangeStyle[0].StyleInfo.Font.Size = 8;
			iGParam.m_aGridRangeStyles.Add(gridRangeStyle[0]);
			// Only column 2 is a right-aligned text box typed as double, while columns 1 and 3 are
			// static, which is why reads and read-only changes elsewhere target column 2.
			GridStyleHelper.MakeTextBoxCellType_Right( out gridRangeStyle[1], GridRangeInfo.Cols( iFirstDataColIndex + 1, iFirstDataColIndex + 1 ), typeof( double ) );
			gridRangeStyle[1].StyleInfo.BackColor = Color.White;
			iGParam.m_aGridRangeStyles.Add(gridRangeStyle[1]);
			GridStyleHelper.MakeStaticCellType_CommonFont( out gridRangeStyle[2], GridRangeInfo.Cols( iFirstDataColIndex + 2, iFirstDataColIndex + 2 ), string.Empty );
			gridRangeStyle[2].StyleInfo.BackColor = SystemColors.Control;
			iGParam.m_aGridRangeStyles.Add(gridRangeStyle[2]);

			GridManager.SetImportGridParam( iGParam );
		}
		//=================================================================
		internal void GetTableData(ref gdbAdapter.T_DPRO_CS dproData) {
			// Rows 1 to 4 are read in the same order SetTableData writes them, so the row index
			// decides which record field gets each value.
			dproData.dSR = (double)GridManager.GetDataValue(1, 2);							//C
			dproData.dPhi = (double)GridManager.GetDataValue(2, 2);							//φ (deg.)
			dproData.dG = (double)GridManager.GetDataValue(3, 2);								//γt
			dproData.dGsat = (double)GridManager.GetDataValue(4, 2);							//γsat
		}
		//=================================================================
		internal void SetTableData(gdbAdapter.T_DPRO_CS dproData) {
			GridModel		iModel = GridManager.GetGridModel();
			// Only property types 2 and 3 make this grid editable; any other nType shows the
			// values greyed out and locked.
			bool			enabled = dproData.nType == 2 || dproData.nType == 3;
			
			//1. Proper에 따른 Material Grid 업데이트
			UpdateMatlGrid();

			//2. Proper에 따른 Grid 활성/비활성
			EnableChanged(enabled);
			
			//3. Proper Data -> Grid
			int				iFirstDataRowIndex = GridManager.GetDataRowFirstIndex();
			int				iFirstDataColIndex = GridManager.GetDataColFirstIndex();
			int				nRow = iFirstDataRowIndex;
			int				nCol = iFirstDataColIndex;
			
			// nRow is post-incremented by each write, so the four values land in rows 1, 2, 3 and
			// 4; the last write leaves nRow unchanged.
			GridStyleHelper.SetDataValueInNonTypeRow( ref GridManager, nRow ++, nCol, TM._LS("IDS_CMD_DPRO_STRESS"), dproData.dSR );
			GridStyleHelper.SetDataValueInUnitTypeRow( ref GridManager, nRow ++, nCol, TM._LS("IDS_CMD_DPRO_ANGLE"), dproData.dPhi, gdbAdapter.D_UNITSYS._DEGREE );
			GridStyleHelper. SetDataValueInUnitTypeRow( ref GridManager, nRow ++, nCol, TM._LS("IDS_CMD_DPRO_UNIT_WEIGHT") , dproData.dG, gdbAdapter.D_UNITSYS._DENSITY );
			GridStyleHelper.SetDataValueInUnitTypeRow( ref GridManager, nRow , nCol, TM._LS("IDS_CMD_DPRO_SAT_UNIT_WEIGHT"), dproData.dGsat, gdbAdapter.D_UNITSYS._DENSITY );

			// The value cells were unlocked by UpdateMatlGrid before the writes above; the
			// read-only state is set only now, after the values are in place.
			iModel.IgnoreReadOnly = enabled;

			// Column 2 becomes read-only exactly when the type is not 2 or 3.
			for(int i=1; i<=RowCount; i++) {
				GridManager.SetReadOnly(i, 2, !enabled);
			}

		}	//void SetTableData()
		//=================================================================
		internal void UpdateMatlGrid() {
			GridModel		iModel = GridManager.GetGridModel();

			// Setting IgnoreReadOnly to true and clearing read-only on column 2 undoes any lock
			// left by an earlier SetTableData, so new values and styles can be written.
			iModel.IgnoreReadOnly = true;

			for(int i=1; i<=RowCount; i++) {
				GridManager.SetReadOnly(i, 2, false);
			}

		}	//void UpdateMatlGrid()
		//=================================================================
		internal void EnableChanged(bool IsEnabled) {
			GridModel		iModel = GridManager.GetGridModel();
			int				nCol = 1;
			for(int i=1; i<=RowCount; i++) {
				// When disabled, the value cell takes the label column's background, set to
				// SystemColors.Control in InitGrid, so it stops looking like an input box.
				iModel[i, nCol + 1].BackColor = (IsEnabled == true) ? Color.White : iModel[i, nCol].BackColor;
				// The label, value and unit text in columns 1 to 3 turn WhiteSmoke when disabled
				// and Black when enabled.
				iModel[i, nCol].TextColor = (IsEnabled == true) ? Color.Black : Color.WhiteSmoke;
				iModel[i, nCol+1].TextColor = (IsEnabled == true) ? Color.Black : Color.WhiteSmoke;
				iModel[i, nCol+2].TextColor = (IsEnabled == true) ? Color.Black : Color.WhiteSmoke;
			}
		}	//void EnableChanged()
		//=================================================================			
	}
}
