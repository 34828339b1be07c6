/*
 * Shows and edits a geogrid section property as five values plus a heading row, in a three-column
 * grid, and writes edits back. InitGrid stores the parent page and lays out a grid of 7 rows by 4
 * columns. Row 0 and column 0 are zero-sized headers. Column 1 holds labels, column 2 takes
 * right-aligned double input and column 3 is static text, and row 2 is merged into one heading. It
 * then fills the grid from the parent form's CurGgrdData through SetTableData. SaveData reads
 * column 2 back into the same object, so InitGrid must run first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using GTS2D_adp;
using CymeVio.Model.Attributes.Structural_Property;

namespace CymeVio
{
    public class SectionPropGeoGrid : MAF.UI.Forms.Grid.MIDASGridEditComponent
    {
        /// <summary> 
        /// 필수 디자이너 변수입니다.
        /// </summary>
		private System.ComponentModel.IContainer components;

        /// <summary>
        /// Set by InitGrid and used by SaveData to reach the form's CurGgrdData, so SaveData needs
        /// InitGrid to have run.
        /// </summary>
        StructuralPropertyGeoGridPage _parentPage;
        /// <summary> 
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        }

        #region 생성자

        public SectionPropGeoGrid ()
        {
            //
            // Windows 폼 디자이너 지원에 필요합니다.
            //
            InitializeComponent();
        }
        #endregion 생성자   

        public void InitGrid(StructuralPropertyGeoGridPage parentPage)
        {
            _parentPage = parentPage;

            MAF.UI.Forms.Grid.GridParam param = new MAF.UI.Forms.Grid.GridParam();

            GridManager.ClearGrid();

			int nRow, nCol, rHght;
            /* Grid 사이즈 정의 */
			nCol = 0;
			nRow = 0;
			// Rows 0 and column 0 still count in m_nRowCount and m_nColumnCount even though their
			// size is set to zero below.
			param.m_nRowHeaderCount = 1;
			param.m_nColHeaderCount = 1;
			param.m_aRowHeightInfo.Add( new Syncfusion.Windows.Forms.Grid.GridRowHeight( nRow, 0 ) );  // Hidden column header
			param.m_aColWidthInfo.Add( new Syncfusion.Windows.Forms.Grid.GridColWidth( nCol, 0 ) );  // Hidden row header
			// The header plus six rows gives rows 0 to 6. The rows are thickness, material
			// heading, elasticity, Poisson ratio, unit weight and thermal coefficient, the same
			// order SetTableData writes and SaveData reads. The header plus three columns gives
			// columns 0 to 3.
			param.m_nRowCount = param.m_nRowHeaderCount + 6;
			param.m_nColumnCount = param.m_nColHeaderCount + 3;
			int cols = param.m_nColHeaderCount;
			param.m_aColWidthInfo.Add( new Syncfusion.Windows.Forms.Grid.GridColWidth( cols, 135 ) );
			param.m_aColWidthInfo.Add( new Syncfusion.Windows.Forms.Grid.GridColWidth( cols + 1, 120 ) );
			param.m_aColWidthInfo.Add( new Syncfusion.Windows.Forms.Grid.GridColWidth( cols + 2, 79 ) );
			int row = param.m_nRowHeaderCount;
			// Rows 1 to 6 each get height 20, and row 0 keeps the zero height set above.
			for( int h = row; h < param.m_nRowCount; h++ )
			{
				rHght = 20;
				param.m_aRowHeightInfo.Add( new Syncfusion.Windows.Forms.Grid.GridRowHeight( h, rHght ) );
			}

			Syncfusion.Windows.Forms.Grid.GridRangeStyle[] gridStyle = new Syncfusion.Windows.Forms.Grid.GridRangeStyle[ 3 ];
			GridStyleHelper.MakeStaticCellType_CommonFont( out gridStyle[ 0 ], Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols( cols, cols ), string.Empty );
			gridStyle[ 0 ].StyleInfo.BackColor = SystemColors.Control;
			param.m_aGridRangeStyles.Add( gridStyle[ 0 ] );

			// Only column 2 is an input cell and is typed double; SaveData casts each non-DBNull
			// value from it to double, relying on this column type.
			GridStyleHelper.MakeTextBoxCellType_Right( out gridStyle[ 1 ], Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols( cols + 1, cols + 1 ), typeof( double ) );
			gridStyle[ 1 ].StyleInfo.BackColor = Color.White;
			param.m_aGridRangeStyles.Add( gridStyle[ 1 ] );

			GridStyleHelper.MakeStaticCellType_RegularFont( out gridStyle[ 2 ], Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols( cols + 2, cols + 2 ), string.Empty );
			gridStyle[ 2 ].StyleInfo.BackColor = SystemColors.Control;
			param.m_aGridRangeStyles.Add( gridStyle[ 2 ] );

			// Row 2, columns 1 to 3, becomes one cell because that row carries only the
			// material-info heading, with no value or unit; the same cell is made bold after
			// import.
			Syncfusion.Windows.Forms.Grid.GridRangeInfo coverRange = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells( 2, 1, 2, 3 );
			param.m_aCoveredRangeInfo.Add( coverRange );

			GridManager.SetImportGridParam( param );

			// Filling needs the imported layout, so it follows SetImportGridParam, and the bold
			// font is applied on the live model afterwards.
			SetTableData(_parentPage.PForm.CurGgrdData);

            Syncfusion.Windows.Forms.Grid.GridModel gridModel = GridManager.GetGridModel();
			gridModel[ 2, 1 ].Font.Bold = true;
        }

		public void SetTableData( gdbAdapter.T_SPRO_GGRD_CS data )
		{
			// Each call writes one row and post-increments nRow, so the call order fixes which row
			// each value lands in and must match the reading order in SaveData.
			int nRow = GridManager.GetRowFirstIndex() + 1;
			int nCol = GridManager.GetColFirstIndex() + 1;

			GridStyleHelper.SetDataValueInUnitTypeRow( ref GridManager, nRow++, nCol, TM._LS( "IDS_CMD_SPRO_THICKNESS" ), data.dSize[ 0 ], gdbAdapter.D_UNITSYS._LENGTH );

			GridManager.SetDataValue( nRow++, nCol, TM._LS( "IDS_CMD_SPRO_MATERIAL_INFO" ) );

			GridStyleHelper.SetDataValueInUnitTypeRow( ref GridManager, nRow++, nCol, TM._LS( "IDS_CMD_GMAT_ELASTICITY_COFF" ), data.dElasticity, gdbAdapter.D_UNITSYS._ELAST );
			GridStyleHelper.SetDataValueInNonTypeRow( ref GridManager, nRow++, nCol, TM._LS( "IDS_CMD_GMAT_POISSONRATIO" ), data.dPoissonRatio );
			GridStyleHelper.SetDataValueInUnitTypeRow( ref GridManager, nRow++, nCol, TM._LS( "IDS_CMD_SPRO_UNIT_WEIGHT" ), data.dWeightDensity, gdbAdapter.D_UNITSYS._DENSITY );
			GridStyleHelper.SetDataValueInNonTypeRow( ref GridManager, nRow++, nCol, TM._LS( "IDS_CMD_SPRO_HEAT_ELASTIC_COFF" ), data.dThermalCoeff );
		}

		public void SaveData()
		{
			// Reads the column after the first data column, starting at the first data row. A cell
			// holding DBNull leaves the stored value unchanged.
			int nRow = GridManager.GetDataRowFirstIndex();
			int nCol = GridManager.GetDataColFirstIndex() + 1;

			object dataValue = null;

			dataValue = GridManager.GetDataValue( nRow++, nCol );
			if (dataValue != DBNull.Value)
				_parentPage.PForm.CurGgrdData.dSize[0] = (double)dataValue;

			// Skips the material-info heading row, which has no value to read.
			nRow++;

			dataValue = GridManager.GetDataValue( nRow++, nCol );
			if (dataValue != DBNull.Value)
				_parentPage.PForm.CurGgrdData.dElasticity = (double)dataValue;

			dataValue = GridManager.GetDataValue( nRow++, nCol );
			if (dataValue != DBNull.Value)
				_parentPage.PForm.CurGgrdData.dPoissonRatio = (double)dataValue;

			dataValue = GridManager.GetDataValue( nRow++, nCol );
			if (dataValue != DBNull.Value)
				_parentPage.PForm.CurGgrdData.dWeightDensity = (double)dataValue;

			dataValue = GridManager.GetDataValue( nRow++, nCol );
			if (dataValue != DBNull.Value)
				_parentPage.PForm.CurGgrdData.dThermalCoeff = (double)dataValue;
		}
    }
}
