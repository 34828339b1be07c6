/*
 * Shows and edits one structural section's dimensions and stiffness properties in a grid, with a
 * row layout chosen by section shape. Initialize sets the grid size, styles, merged rows and
 * read-only columns, fills the cells from the shared _sectD record through SetGridData, and then
 * binds the cell handlers. SaveData reads the grid back into that same record. Each shape lays out
 * a title row, its dimension rows, a stiffness row and five property rows. Editing a dimension or
 * clicking a button collects the dimensions, calls CalcSectProp, and rewrites the grid when that
 * call returns true.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using MAF.UI.Forms;
using MAF.UI.Forms.Grid;
using Syncfusion.Windows.Forms.Grid;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
	/// <summary>
	/// StructuralPropertyLiqcaSectionGrid에 대한 요약 설명입니다.
	/// </summary>
	public partial class StructuralPropertyLiqcaSectionGrid : MIDASGridEditComponent
	{
		/// <summary>
		/// Receives the stiffness message after each recalculation; both cell handlers call it, so
		/// InitParent must run before any cell event fires.
		/// </summary>
		public StructuralPropertyLiqcaForm _parentForm;
		/// <summary>
		/// Record the grid is filled from and saved into; SaveData resets it and rewrites it in
		/// place, and the recalculation passes it to CalcSectProp.
		/// </summary>
		public T_SPRO_SECT_PROP_CS	_sectD;

		private D_SHAPE				_curShapeD;
		/// <summary>
		/// True when the record's DB name equals the localized user text; this unlocks the value
		/// column and turns the stiffness row into a push button.
		/// </summary>
		private bool				_isDBUser;
		private bool				_isSectUser;
		/// <summary>
		/// Set only while a recalculation runs, so SaveData stops after the dimension rows and
		/// leaves the properties to CalcSectProp.
		/// </summary>
		private bool				_isCalcStiff;

		/// <summary>
		/// Row of the stiffness row per shape, just below the title and the dimension rows: one
		/// dimension for round (row 3), two for rectangle and pipe (row 4), four for box (row 6)
		/// and six for H (row 8).
		/// </summary>
		private readonly int		_BTNCALC_SRND = 3;
		private readonly int		_BTNCALC_SREC = 4;
		private readonly int		_BTNCALC_PIPE = 4;
		private readonly int		_BTNCALC_BOX = 6;
		private readonly int		_BTNCALC_H = 8;
		private bool					_isDataInit = true;
		

		public StructuralPropertyLiqcaSectionGrid()
		{
			// Windows Form 디자이너에 필요합니다.
			InitializeComponent();
		}

		public void InitParent(StructuralPropertyLiqcaForm parentForm)
		{
			_parentForm		= parentForm;
		}

		/// <summary>
		/// Data rows per shape are the title, the dimensions, the stiffness row and five
		/// properties, e.g. box gives 1 + 4 + 1 + 5 = 11. The user shape has no title or
		/// dimensions, so it gives 1 + 5 = 6. An unlisted shape gives 0.
		/// </summary>
		private int GetRowCntBySect()
		{
			switch( _curShapeD )
			{
			case D_SHAPE._SRND:
				return 8; 
			case D_SHAPE._SREC:
				return 9;
			case D_SHAPE._PIPE:
				return 9;
			case D_SHAPE._BOX:
				return 11;
			case D_SHAPE._H:
				return 13;
			case D_SHAPE._USER:
				return 6;
			}
			return 0;
		}

		/// <summary>
		/// Clears and rebuilds the whole grid for a shape and record; all changes between
		/// BeginUpdate and EndUpdate show up at the final Refresh.
		/// </summary>
		internal void Initialize( D_SHAPE shapeD, T_SPRO_SECT_PROP_CS sectPropD, bool bDataInit )
		{
			GridParam param		= new GridParam();

			GridManager.ClearGrid();
			this.GridManager.BeginUpdate();

			_curShapeD			= shapeD;
			_sectD				= sectPropD;
			_isSectUser			= shapeD == D_SHAPE._USER;
			// The comparison is against the localized text returned by TM._LS.
			_isDBUser			= sectPropD.strDBName == TM._LS( "IDS_SWX_COMM_USER" );
			_isDataInit			= bDataInit;

			int rowCount		= GetRowCntBySect();
			param.m_nRowHeaderCount = 1;
			param.m_nColHeaderCount = 1;
			// Row 0 and column 0 are the header row and column, given zero size so only the data
			// cells show.
			param.m_aRowHeightInfo.Add(new GridRowHeight(0, 0));	//rowheader height 
			param.m_aColWidthInfo.Add(new GridColWidth(0, 0));	
			// E.g. box: 1 header plus 11 data rows makes 12 rows. The columns are the hidden
			// header plus label, value and a static third column.
			param.m_nRowCount		= param.m_nRowHeaderCount + rowCount;
			param.m_nColumnCount	= param.m_nColHeaderCount + 3;

			int rowHeaderCount		= param.m_nRowHeaderCount;
			int colHeaderCount		= param.m_nColHeaderCount;
			int rowHeight			= 20;

			for( int  i = rowHeaderCount; i < param.m_nRowCount; i++ )
				param.m_aRowHeightInfo.Add(new GridRowHeight(i, rowHeight));
			param.m_aColWidthInfo.Add(new GridColWidth(colHeaderCount, 138));
			param.m_aColWidthInfo.Add(new GridColWidth(colHeaderCount + 1, 85));
			param.m_aColWidthInfo.Add(new GridColWidth(colHeaderCount + 2, 60));

			//GridRangeStyle cellType
			GridRangeStyle[] aGridRangeStyles = new GridRangeStyle[5];

			GridStyleHelper.MakeStaticCellType_CommonFont(out aGridRangeStyles[0], GridRangeInfo.Cols(colHeaderCount, colHeaderCount), string.Empty);
			aGridRangeStyles[0].StyleInfo.BackColor = System.Drawing.SystemColors.Control;
			param.m_aGridRangeStyles.Add(aGridRangeStyles[0]);

			GridStyleHelper.MakeTextBoxCellType_Right(out aGridRangeStyles[1], GridRangeInfo.Cols(colHeaderCount + 1, colHeaderCount + 1), typeof(double));
			// The value column is white only where SetGridReadOnly leaves it editable.
			aGridRangeStyles[1].StyleInfo.BackColor = (_isSectUser || _isDBUser) ? Color.White : SystemColors.Control;
			param.m_aGridRangeStyles.Add(aGridRangeStyles[1]);

			GridStyleHelper.MakeStaticCellType_RegularFont(out aGridRangeStyles[2], GridRangeInfo.Cols(colHeaderCount + 2, colHeaderCount + 2), string.Empty);
			aGridRangeStyles[2].StyleInfo.BackColor = System.Drawing.SystemColors.Control;
			param.m_aGridRangeStyles.Add(aGridRangeStyles[2]);

			// SetGridStyle adds merged ranges and the button style to param, so it must run before
			// SetImportGridParam applies the param.
			SetGridStyle( ref param );
			GridManager.SetImportGridParam(param);
			SetGridReadOnly();

			SetGridData( shapeD );

			this.GridManager.EndUpdate();
			this.GridManager.Refresh();

			//---> Event 등록
			GridManager.CELLButtonClicked	= new GridEditManager._DCellButtonClicked(this.OnCellButtonClicked);
			// Handlers are assigned with =, so calling Initialize again replaces them rather than
			// adding more.
			GridManager.CELLCanged			= new GridEditManager._DCellChanged(this.OnCellChanged);
			GridManager.CELLMoved			= new GridEditManager._DCellMoved(this.OnCellMoved);
			GridManager.CELLEditingComplete = new GridEditManager._DCellEditingComplete(this.OnEditingComplete);



		}

		/// <summary>
		/// Returns the stiffness row from the _BTNCALC constants, or 0 for the user shape, which
		/// has no button row.
		/// </summary>
		private int GetBtnCalcRow()
		{
			int nRow = 0;

			switch(_curShapeD)
			{
			case D_SHAPE._SRND:
				nRow = _BTNCALC_SRND;
				break;
			case D_SHAPE._SREC:
				nRow = _BTNCALC_SREC;
				break;
			case D_SHAPE._PIPE:
				nRow = _BTNCALC_PIPE;
				break;
			case D_SHAPE._BOX:
				nRow = _BTNCALC_BOX;
				break;
			case D_SHAPE._H:
				nRow = _BTNCALC_H;
				break;
			case D_SHAPE._USER:
				nRow = 0;
				break;
			}

			return nRow;
		}
		/// <summary>
		/// Merges row 1 across the three visible columns for the title. User shapes stop there.
		/// Other shapes also merge the stiffness row, and DB-user records also get a push button on
		/// it.
		/// </summary>
		private void SetGridStyle( ref GridParam param )
		{
			//제목 영역 병합
			GridRangeInfo range			= GridRangeInfo.Cells(1, 1, 1, 3);
			param.m_aCoveredRangeInfo.Add(range);

			if( _isSectUser ) 
				return;
			int nRow		= GetBtnCalcRow();
			if( _isDBUser )
				SetGridStyle_DBUser( ref param, nRow );
			else
			{
				range			= GridRangeInfo.Cells(nRow, 1, nRow, 3);
				param.m_aCoveredRangeInfo.Add(range);
			}
		}

		/// <summary>
		/// Merges the stiffness row and styles it as a raised, bold button with the localized
		/// calculation text; Enabled and Clickable let a click reach OnCellButtonClicked.
		/// </summary>
		private void SetGridStyle_DBUser( ref GridParam param, int nRow )
		{
			GridRangeInfo range			= GridRangeInfo.Cells(nRow, 1, nRow, 3);
			param.m_aCoveredRangeInfo.Add(range);

			//단면 계산 버튼
			GridRangeStyle rgstyle		= new GridRangeStyle();
			GridStyleHelper.MakePushButtonCellType_Raised(out rgstyle, GridRangeInfo.Row(nRow), TM._LS("IDS_SWX_COMM_STIFFNESS_CALC"));
			rgstyle.StyleInfo.Enabled = true;
			rgstyle.StyleInfo.Clickable = true;
			rgstyle.StyleInfo.Font.Bold = true;
			rgstyle.StyleInfo.Font.Size = 8;
			param.m_aGridRangeStyles.Add(rgstyle);
		}

		private void SetGridReadOnly()
		{
			//Set 1차원 배열
			//0: Label, Value, 1: Static
			GridManager.SetReadOnly( 1, true );
			// Only column 2 can be edited, and only for a user shape or a DB-user record.
			GridManager.SetReadOnly( 2, !_isDBUser && !_isSectUser );
			GridManager.SetReadOnly( 3, true );
		}

		/// <summary>
		/// Writes labels and values from _sectD: the shape's title and dimensions, then the
		/// stiffness label (left out for DB-user records, whose row shows the button text), then
		/// the five properties below the stiffness row. E.g. for H the stiffness row is 8 and the
		/// properties fill rows 9 to 13. The handlers also call this to show the recalculated
		/// values.
		/// </summary>
		private void SetGridData( D_SHAPE shapeD )
		{
			GridModel gridModel			= GridManager.GetGridModel();

			//제목
			gridModel[1, 1].Font.Bold = true;

			_isDataInit = false;
			int nStiffRow = 0;
			switch( shapeD )
			{
			case D_SHAPE._SRND:
				SetGridData_SRND();
				nStiffRow		= _BTNCALC_SRND;
				break;
			case D_SHAPE._SREC:
				SetGridData_SREC();
				nStiffRow			= _BTNCALC_SREC;
				break;
			case D_SHAPE._PIPE:
				SetGridData_PIPE();
				nStiffRow			= _BTNCALC_PIPE;
				break;
			case D_SHAPE._BOX:
				SetGridData_BOX();
				nStiffRow			= _BTNCALC_BOX;
				break;
			case D_SHAPE._H:
				SetGridData_H();
				nStiffRow			= _BTNCALC_H;
				break;
			case D_SHAPE._USER:
				SetGridData_USER();
				// The user shape has no title or dimensions, so its stiffness row is row 1, the
				// row SetGridData_USER labels.
				nStiffRow			= 1;
				break;
			}


			if(_isDBUser == false)
			{
				this.GridManager.SetDataValue( nStiffRow, 1, TM._LS( "강성", "IDS_SWX_COMM_STIFFNESS" ) );
				
				//계산 버튼 bold설정 
				gridModel[nStiffRow, 1].Font.Bold = true;
			}

			// Pre-increment so the property rows start just below the stiffness row.
			int nRow = ++nStiffRow;
			int nCol = 1;

			GridStyleHelper.SetDataValueInUnitTypeRow( ref GridManager, nRow++, nCol, TM._LS( "면적(A)", "IDS_FLIP_SPRO_SECT_A" ), _sectD.dArea, D_UNITSYS._AREA );
			GridStyleHelper.SetDataValueInUnitTypeRow( ref GridManager, nRow++, nCol, TM._LS( "단면2차모멘트(I)", "IDS_FLIP_SPRO_SECT_I" ), _sectD.dIy, D_UNITSYS._STIF );
			// ef carries no unit type, so it uses the helper without one.
			GridStyleHelper.SetDataValueInNonTypeRow( ref GridManager, nRow++, nCol, TM._LS( "유효전단면적율(ef)", "IDS_FLIP_SPRO_SECT_EF" ), _sectD.dEf );
			GridStyleHelper.SetDataValueInUnitTypeRow( ref GridManager, nRow++, nCol, TM._LS( "단면계수(Z)", "IDS_FLIP_SPRO_SECT_Z" ), _sectD.dZy, D_UNITSYS._VOLUME );
			GridStyleHelper.SetDataValueInUnitTypeRow( ref GridManager, nRow++, nCol, TM._LS( "전소성단면계수(Zp)", "IDS_FLIP_SPRO_SECT_ZP" ), _sectD.dZp, D_UNITSYS._VOLUME );
		}

		/// <summary>
		/// Writes the title at the first data row and D below it. SaveData_SRND reads D back from
		/// fixed row 2, which lines up when the first data row is 1.
		/// </summary>
		private void SetGridData_SRND()
		{
			//Reference Index is '0'
			int nRowFirstIndex			= this.GridManager.GetDataRowFirstIndex();

			//제목
			int nRow = nRowFirstIndex;
			this.GridManager.SetDataValue( nRow++, 1, TM._LS( "단면", "IDS_SWX_COMM_SECTION" ) );

			//Static 1: Single
			GridStyleHelper.SetDataValueInUnitTypeRow( ref GridManager, nRow, 1, "D", _sectD.dSize[0], D_UNITSYS._LENGTH );++nRow;
		}

		/// <summary>
		/// Writes H and B in the same order SaveData_SREC reads them into dSize[0] and dSize[1].
		/// </summary>
		private void SetGridData_SREC()
		{
			//Reference Index is '0'
			int nRowFirstIndex			= this.GridManager.GetDataRowFirstIndex();

			//제목
			int nRow = nRowFirstIndex;
			this.GridManager.SetDataValue( nRow, 1, TM._LS( "단면", "IDS_SWX_COMM_SECTION" ) );++nRow;

			//Static 2: Single Row
			GridStyleHelper.SetDataValueInUnitTypeRow( ref GridManager, nRow, 1, "H", _sectD.dSize[0], D_UNITSYS._LENGTH );++nRow;
			GridStyleHelper.SetDataValueInUnitTypeRow( ref GridManager, nRow, 1, "B", _sectD.dSize[1], D_UNITSYS._LENGTH );++nRow;
		}

		/// <summary>
		/// Writes D and tw in the same order SaveData_PIPE reads them into dSize[0] and dSize[1].
		/// </summary>
		private void SetGridData_PIPE()
		{
			//Reference Index is '0'
			int nRowFirstIndex			= this.GridManager.GetDataRowFirstIndex();

			//제목
			int nRow = nRowFirstIndex;
			this.GridManager.SetDataValue( nRow, 1, TM._LS( "단면", "IDS_SWX_COMM_SECTION" ) );++nRow;

			//Static 2: Single Row
			GridStyleHelper.SetDataValueInUnitTypeRow( ref GridManager, nRow, 1, "D", _sectD.dSize[0], D_UNITSYS._LENGTH );++nRow;
			GridStyleHelper.SetDataValueInUnitTypeRow( ref GridManager, nRow, 1, "tw", _sectD.dSize[1], D_UNITSYS._LENGTH );++nRow;
		}

		/// <summary>
		/// Four dimension rows, H, B, tw and tf, map to dSize[0] through dSize[3]; SaveData_BOX
		/// relies on this order.
		/// </summary>
		private void SetGridData_BOX()
		{
			//Reference Index is '0'
			int nRowFirstIndex			= this.GridManager.GetDataRowFirstIndex();

			//제목
			int nRow = nRowFirstIndex;
			this.GridManager.SetDataValue( nRow, 1, TM._LS( "단면", "IDS_SWX_COMM_SECTION" ) );++nRow;

			GridStyleHelper.SetDataValueInUnitTypeRow( ref GridManager, nRow, 1, "H", _sectD.dSize[0], D_UNITSYS._LENGTH );++nRow;
			GridStyleHelper.SetDataValueInUnitTypeRow( ref GridManager, nRow, 1, "B", _sectD.dSize[1], D_UNITSYS._LENGTH );++nRow;
			GridStyleHelper.SetDataValueInUnitTypeRow( ref GridManager, nRow, 1, "tw", _sectD.dSize[2], D_UNITSYS._LENGTH );++nRow;
			GridStyleHelper.SetDataValueInUnitTypeRow( ref GridManager, nRow, 1, "tf", _sectD.dSize[3], D_UNITSYS._LENGTH );++nRow;
		}

		/// <summary>
		/// Six dimension rows, H, B1, tw, tf1, B2 and tf2, map to dSize[0] through dSize[5];
		/// SaveData_H relies on this order.
		/// </summary>
		private void SetGridData_H()
		{
			//Reference Index is '0'
			int nRowFirstIndex			= this.GridManager.GetDataRowFirstIndex();

			//제목
			int nRow = nRowFirstIndex;
			this.GridManager.SetDataValue( nRow, 1, TM._LS( "단면", "IDS_SWX_COMM_SECTION" ) );++nRow;

			GridStyleHelper.SetDataValueInUnitTypeRow( ref GridManager, nRow, 1, "H", _sectD.dSize[0], D_UNITSYS._LENGTH );++nRow;
			GridStyleHelper.SetDataValueInUnitTypeRow( ref GridManager, nRow, 1, "B1", _sectD.dSize[1], D_UNITSYS._LENGTH );++nRow;
			GridStyleHelper.SetDataValueInUnitTypeRow( ref GridManager, nRow, 1, "tw", _sectD.dSize[2], D_UNITSYS._LENGTH );++nRow;
			GridStyleHelper.SetDataValueInUnitTypeRow( ref GridManager, nRow, 1, "tf1", _sectD.dSize[3], D_UNITSYS._LENGTH );++nRow;
			GridStyleHelper.SetDataValueInUnitTypeRow( ref GridManager, nRow, 1, "B2", _sectD.dSize[4], D_UNITSYS._LENGTH );++nRow;
			GridStyleHelper.SetDataValueInUnitTypeRow( ref GridManager, nRow, 1, "tf2", _sectD.dSize[5], D_UNITSYS._LENGTH );++nRow;
		}

		/// <summary>
		/// Writes only the stiffness label at the first data row, since the user shape has no
		/// dimensions.
		/// </summary>
		private void SetGridData_USER()
		{
			//Reference Index is '0'
			int nRowFirstIndex			= this.GridManager.GetDataRowFirstIndex();

			//제목
			this.GridManager.SetDataValue( nRowFirstIndex, 1, TM._LS( "강성", "IDS_SWX_COMM_STIFFNESS" ) );
		}

		/// <summary>
		/// Resets _sectD, reads the shape's dimensions from column 2, and returns right after that
		/// while _isCalcStiff is set. Otherwise it goes on to read the five property rows.
		/// </summary>
		internal T_SPRO_SECT_PROP_CS SaveData( D_SHAPE shapeD )
		{
			int nCheckStiffRow			= 0;

			_sectD.Initialize();

			switch( shapeD )
			{
			case D_SHAPE._SRND:
				SaveData_SRND();
				nCheckStiffRow			= _BTNCALC_SRND;
				break;
			case D_SHAPE._SREC:
				SaveData_SREC();
				nCheckStiffRow			= _BTNCALC_SREC;
				break;
			case D_SHAPE._PIPE:
				SaveData_PIPE();
				nCheckStiffRow			= _BTNCALC_PIPE;
				break;
			case D_SHAPE._BOX:
				SaveData_BOX();
				nCheckStiffRow			= _BTNCALC_BOX;
				break;
			case D_SHAPE._H:
				SaveData_H();
				nCheckStiffRow			= _BTNCALC_H;
				break;
			case D_SHAPE._USER:
				SetGridData_USER();
				nCheckStiffRow			= 1;
				break;
			}

			//강성 계산시 강성만 업데이트
			if( _isCalcStiff )
				return _sectD;

			//계산 제목 (강성)
			++nCheckStiffRow;

			// Reads column 2 of the five rows below the stiffness row into area, Iy, ef, Z and Zp,
			// e.g. box rows 7 to 11. A DBNull cell keeps whatever Initialize left, and text
			// TryParse cannot read sets the field to 0.
			object objValue				= this.GridManager.GetDataValue( nCheckStiffRow++, 2 );
			if(objValue != DBNull.Value)
				Double.TryParse(objValue.ToString(), out _sectD.dArea);


			objValue					= GridManager.GetDataValue( nCheckStiffRow++, 2 );
			if(objValue != DBNull.Value)
				Double.TryParse(objValue.ToString(), out _sectD.dIy);

			objValue					= GridManager.GetDataValue( nCheckStiffRow++, 2 );
			if(objValue != DBNull.Value)
				Double.TryParse(objValue.ToString(), out _sectD.dEf);

			objValue					= GridManager.GetDataValue( nCheckStiffRow++, 2 );
			if(objValue != DBNull.Value)
				Double.TryParse(objValue.ToString(), out _sectD.dZy);

			objValue					= GridManager.GetDataValue( nCheckStiffRow++, 2 );
			if(objValue != DBNull.Value)
				Double.TryParse(objValue.ToString(), out _sectD.dZp);

			return _sectD;
		}

		/// <summary>
		/// Casts the cell straight to double, so the cell must hold a boxed double; Initialize
		/// types the value column as double.
		/// </summary>
		private void SaveData_SRND()
		{
			object objValue;
			int nRow = 2;

			objValue			= this.GridManager.GetDataValue( nRow, 2 );
			if(objValue != DBNull.Value)
				_sectD.dSize[0]		= (double)objValue;
		}

		/// <summary>
		/// Reads rows 2 and 3 into dSize[0] and dSize[1], skipping DBNull cells.
		/// </summary>
		private void SaveData_SREC()
		{
			object objValue;
			int nRow = 2;

			objValue			= this.GridManager.GetDataValue( nRow, 2 );
			if(objValue != DBNull.Value)
				_sectD.dSize[0]		= (double)objValue;

			objValue			= this.GridManager.GetDataValue( ++nRow, 2);
			if(objValue != DBNull.Value)
				_sectD.dSize[1]		= (double)objValue;


		}

		/// <summary>
		/// Reads rows 2 and 3 into dSize[0] and dSize[1], skipping DBNull cells.
		/// </summary>
		private void SaveData_PIPE()
		{
			object objValue;
			int nRow = 2;

			objValue			= this.GridManager.GetDataValue( nRow, 2 );
			if(objValue != DBNull.Value)
				_sectD.dSize[0]		= (double)objValue;

			objValue			= this.GridManager.GetDataValue( ++nRow, 2);
			if(objValue != DBNull.Value)
				_sectD.dSize[1]		= (double)objValue;
		}

		/// <summary>
		/// Reads rows 2 to 5 into dSize[0] to dSize[3], skipping DBNull cells.
		/// </summary>
		private void SaveData_BOX()
		{
			object objValue;
			int nRow = 2;

			objValue			= this.GridManager.GetDataValue( nRow, 2 );
			if(objValue != DBNull.Value)
				_sectD.dSize[0]		= (double)objValue;

			objValue			= this.GridManager.GetDataValue( ++nRow, 2);
			if(objValue != DBNull.Value)
				_sectD.dSize[1]		= (double)objValue;

			objValue			= this.GridManager.GetDataValue( ++nRow, 2 );
			if(objValue != DBNull.Value)
				_sectD.dSize[2]		= (double)objValue;

			objValue			= this.GridManager.GetDataValue( ++nRow, 2);
			if(objValue != DBNull.Value)
				_sectD.dSize[3]		= (double)objValue;
		}

		/// <summary>
		/// Reads rows 2 to 7 into dSize[0] to dSize[5], skipping DBNull cells.
		/// </summary>
		private void SaveData_H()
		{
			object objValue;
			int nRow = 2;

			objValue			= this.GridManager.GetDataValue( nRow, 2 );
			if(objValue != DBNull.Value)
				_sectD.dSize[0]		= (double)objValue;

			objValue			= this.GridManager.GetDataValue( ++nRow, 2);
			if(objValue != DBNull.Value)
				_sectD.dSize[1]		= (double)objValue;

			objValue			= this.GridManager.GetDataValue( ++nRow, 2 );
			if(objValue != DBNull.Value)
				_sectD.dSize[2]		= (double)objValue;

			objValue			= this.GridManager.GetDataValue( ++nRow, 2 );
			if(objValue != DBNull.Value)
				_sectD.dSize[3]		= (double)objValue;

			objValue			= this.GridManager.GetDataValue( ++nRow, 2 );
			if(objValue != DBNull.Value)
				_sectD.dSize[4]		= (double)objValue;

			objValue			= this.GridManager.GetDataValue( ++nRow, 2 );
			if(objValue != DBNull.Value)
				_sectD.dSize[5]		= (double)objValue;
		}

		/// <summary>
		/// Any cell button recalculates the properties for non-user shapes from the current
		/// dimensions, with code "JIS" and a new, empty material record.
		/// </summary>
		private void OnCellButtonClicked( int rowIndex, int colIndex )
		{
			if( _curShapeD == D_SHAPE._USER ) //사용자 단면
				return;

			DBAdapter dbAdapter			= DBAdapter.GetDocPoint();
			dbAdapter.isConnectDB();

			string strCurCodeID			= "JIS";
			T_SPRO_MATL_CS matlD		= new T_SPRO_MATL_CS();

			// Set before SaveData so only the dimensions are collected; it is cleared again after
			// the grid is rewritten.
			_isCalcStiff = true;
			SaveData(_curShapeD);
			bool bErr					= dbAdapter.attrAdapter.CalcSectProp(strCurCodeID, (uint)_curShapeD, _sectD, matlD);
			_parentForm.ShowHideStiffMsg( bErr );
			// The grid is rewritten from _sectD only when CalcSectProp returns true.
			if(bErr)	SetGridData( _curShapeD );
			_isCalcStiff = false;
		}

		/// <summary>
		/// Recalculates as soon as a dimension value changes, using the same steps as the button
		/// handler.
		/// </summary>
		private void OnCellChanged( int rowIndex, int colIndex, object dataValue, string activeText )
		{
			if( _curShapeD == D_SHAPE._USER ) //사용자 단면
				return;

			if( colIndex != 2 ) 
				return;

			// Only rows above the stiffness row, the title and dimensions, trigger a
			// recalculation; property edits do not.
			if( GetBtnCalcRow() <= rowIndex )
				return;

			DBAdapter dbAdapter			= DBAdapter.GetDocPoint();
			dbAdapter.isConnectDB();

			string strCurCodeID			= "JIS";
			T_SPRO_MATL_CS matlD		= new T_SPRO_MATL_CS();

			_isCalcStiff = true;
			SaveData(_curShapeD);
			double dValue = 0;
			if(activeText != string.Empty && Double.TryParse(activeText, out dValue) == true)
			{
				// The edited text overrides the value SaveData read for that cell; rows start at
				// 2, so box row 4 (tw) maps to dSize[2]. Empty or unparsable text keeps the stored
				// cell value.
				_sectD.dSize[rowIndex - 2] = dValue;
			}
			bool bErr					= dbAdapter.attrAdapter.CalcSectProp(strCurCodeID, (uint)_curShapeD, _sectD, matlD);
			_parentForm.ShowHideStiffMsg( bErr );
			if(bErr)	SetGridData( _curShapeD );
			_isCalcStiff = false;
		}

		/// <summary>
		/// Clears the display format of the cell just moved to.
		/// </summary>
		private void OnCellMoved( int rowIndex, int colIndex )
		{
			GridModel gridModel			= GridManager.GetGridModel();

			gridModel[ rowIndex, colIndex ].Format	= "";
		}

		/// <summary>
		/// Hands the finished cell's style by reference to the helper that updates its formula.
		/// </summary>
		private void OnEditingComplete( int rowIndex, int colIndex )
		{
			GridStyleInfo gridStyle		= GridManager.GetCellStyleInfo( rowIndex, colIndex );
			GridStyleHelper.UpdateCellExpFormulaOnGeneralType( ref gridStyle, 3, false );
		}
	}
}
