/*
 * Builds a single-row edit grid for the L1 value of a T_DPRO_CS record, with a hidden header row
 * and column, a label column, a right-aligned numeric value column and a unit column. SetTableData
 * unlocks the value cell, recolors the row for the record's nType, writes the label, the value and
 * the length unit, and then locks or unlocks the cell. GetTableData copies the value cell back
 * into dL1.
 */
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using MAF.UI.Forms.Grid;
using gdbAdapter;
using GTS2D_adp;

namespace CymeVio {
	public class SandDrainGrid : MIDASGridEditComponent {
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
		private int		_maxRow = 1;
		//=================================================================
		/// <summary>
		/// Constructor
		/// </summary>
		public SandDrainGrid() {
			InitializeComponent();
			// The layout is built at construction, so row 1 and columns 1 to 3 exist before any
			// data call.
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
			// The zero-size row 0 and column 0 hide the header cells.
			iGParam.m_aRowHeightInfo.Add( new GridRowHeight( 0, 0 ) );
			iGParam.m_aColWidthInfo.Add( new GridColWidth( 0, 0 ) );
			// Row수와 Column수 설정
			iGParam.m_nRowCount = iGParam.m_nRowHeaderCount + _maxRow;
			// Label, value and unit, as in the soil strength grid.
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
			iGParam.m_aColWidthInfo.Add( new GridColWidth( iFirstDataColIndex + 1, 100 ) );
			iGParam.m_aColWidthInfo.Add( new GridColWidth( iFirstDataColIndex + 2, 45 ) );
			// 그리드 Cell Type을 설정한다.
			GridRangeStyle[]		gridRangeStyle = new GridRangeStyle[3];
			//첫번째 Static Column
			GridStyleHelper.MakeStaticCellType_CommonFont( out gridRangeStyle[0], GridRangeInfo.Cols(iFirstDataColIndex, iFirstDataColIndex), string.Empty);
			gridRangeStyle[0].StyleInfo.BackColor = SystemColors.Control;
			gridRangeStyle[0].StyleInfo.Font.Size = 8;
			iGParam.m_aGridRangeStyles.Add(gridRangeStyle[0]);
			// Column 2 is the only editable, double-typed cell; GetTableData and SetReadOnly both
			// address it.
			GridStyleHelper.MakeTextBoxCellType_Right( out gridRangeStyle[1], GridRangeInfo.Cols( iFirstDataColIndex + 1, iFirstDataColIndex + 1 ), typeof( double ) );
			gridRangeStyle[1].StyleInfo.BackColor = Color.White;
			iGParam.m_aGridRangeStyles.Add(gridRangeStyle[1]);
			GridStyleHelper.MakeStaticCellType_CommonFont( out gridRangeStyle[2], GridRangeInfo.Cols( iFirstDataColIndex + 2, iFirstDataColIndex + 2 ), string.Empty );
			gridRangeStyle[2].StyleInfo.BackColor = SystemColors.Control;
			iGParam.m_aGridRangeStyles.Add(gridRangeStyle[2]);

			GridManager.SetImportGridParam( iGParam );
		}
		internal void GetTableData(ref gdbAdapter.T_DPRO_CS dproData) {
			// The grid has one data row, so only row 1 of the value column is read.
			dproData.dL1 = (double)GridManager.GetDataValue(1, 2);							//L1
		}
		//=================================================================
		internal void SetTableData(gdbAdapter.T_DPRO_CS dproData) {
			GridModel		iModel = GridManager.GetGridModel();
			// Only property types 4 and 5 enable this grid, unlike types 2 and 3 for the strength
			// grid.
			bool			enabled = dproData.nType == 4 || dproData.nType == 5;

			//1. Proper에 따른 Material Grid 업데이트
			UpdateMatlGrid();
			
			//2. Proper에 따른 Grid 활성/비활성
			EnableChanged( enabled );

			//3. Proper Data -> Grid
			int				iFirstDataRowIndex = GridManager.GetDataRowFirstIndex();
			int				iFirstDataColIndex = GridManager.GetDataColFirstIndex();
			int				nRow = iFirstDataRowIndex;
			int				nCol = iFirstDataColIndex;

			// nRow and nCol are both 1, so the label L1 goes in column 1 and the value in column 2
			// of the single data row.
			GridStyleHelper.SetDataValueInNonTypeRow( ref GridManager, nRow, nCol, "L1", dproData.dL1 );
			// These repeat the coloring EnableChanged just applied to the value cell.
			iModel[nRow, nCol + 1].BackColor = (enabled == true) ? Color.White : iModel[nRow, nCol].BackColor;
			iModel[nRow, nCol + 1].TextColor = ( enabled == true ) ? Color.Black : Color.WhiteSmoke;
            // The unit column gets the adapter's current length unit, so the value is shown in
            // that unit.
            GridManager.SetDataValue(nRow, nCol + 2, gdbAdapter.cAdapter.GetUnitSystem(gdbAdapter.D_UNITSYS._LENGTH));
			
			// When the grid is disabled, IgnoreReadOnly is switched off and the loop below makes
			// the value cell read-only.
			iModel.IgnoreReadOnly = enabled;

			for(int i=1; i<=RowCount; i++) {
				GridManager.SetReadOnly(i, 2, !enabled);
			}

		}	//void SetTableData()
		//=================================================================
		internal void UpdateMatlGrid() {
			GridModel		iModel = GridManager.GetGridModel();

			// Unlocks column 2 so the writes in SetTableData are not blocked by a lock left by an
			// earlier call.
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
				// When disabled, the value cell copies the label cell's Control background.
				iModel[i, nCol + 1].BackColor = (IsEnabled == true) ? Color.White : iModel[i, nCol].BackColor;
				// The chained assignment gives all three cells of the row the same text color:
				// Black when enabled, WhiteSmoke when disabled.
				iModel[i, nCol].TextColor = iModel[i, nCol+1].TextColor = iModel[i, nCol+2].TextColor = (IsEnabled == true) ? Color.Black : Color.WhiteSmoke;
			}
		}	//void EnableChanged()
	}
}
