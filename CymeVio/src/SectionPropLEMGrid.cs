/*
 * Edits the properties of one of four LEM element types in a three-column grid, handing the row
 * count, special cells, filling and per-cell reactions to one helper class per type. InitGrid
 * reads the element type from the parent form's CurSproData and builds the layout. It lets the
 * helper register extra cells and adjust CurLEMData, then fills the grid. SetTableData rebuilds
 * first whenever the type differs from the one last shown. Cell edits, checkbox clicks and button
 * clicks go to the helper for the last shown type, and edited data is stored back in CurLEMData.
 * While its window handle exists, the control also receives database notifications and rebuilds
 * after certain commands.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


namespace CymeVio
{
	public class SectionPropLEMGrid : MAF.UI.Forms.Grid.MIDASGridEditComponent, GTS2D_adp.DBUpdateConnector
	{
		/// <summary> 
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// InitGrid sets this before its LEM type check. Every event handler and notifyUpdate reach
		/// the form data through it, so they need InitGrid to have run at least once.
		/// </summary>
		private CymeVio.Model.Attributes.Structural_Property.StructuralPropertyLEMGridPage _parentPage;

		/// <summary>
		/// Element type of the last completed SetTableData; it decides whether a rebuild is needed
		/// and which helper receives grid events. It is updated only for the four LEM types.
		/// </summary>
		private gdbAdapter.D_SPRO_TYPE	_beforeSproType;
		/// <summary>
		/// Shared with each helper's OnCellChanged by reference; SetTableData seeds it from
		/// nTensShearMethod only for _LEM_SNAIL.
		/// </summary>
		private int _beforeMethod;
		/// <summary>
		/// True while InitGrid builds and fills. This stops the SetTableData call inside it from
		/// rebuilding again, and makes OnCellEditingComplete ignore edits raised by the filling.
		/// </summary>
		private bool _IsInit = false;
		/// <summary> 
		/// 사용 중인 모든 리소스를 정리합니다.
		/// </summary>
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

		#region Get Set Method

		public int BeforeMethod
		{
			get { return _beforeMethod; }
			set { _beforeMethod = value; }
		}

		#endregion

		public SectionPropLEMGrid()
		{
			//
			// Windows 폼 디자이너 지원에 필요합니다.
			//
			InitializeComponent();

			// The four grid handlers are assigned once here, before any grid exists, replacing
			// whatever delegates GridManager held in those fields.
			InitHandler();
		}

		~SectionPropLEMGrid()
		{
		
		}

		private void InitHandler()
		{
			GridManager.CELLCanged = new MAF.UI.Forms.Grid.GridEditManager._DCellChanged( this.OnCellChanged );
			GridManager.CELLEditingComplete = new MAF.UI.Forms.Grid.GridEditManager._DCellEditingComplete( this.OnCellEditingComplete );
			GridManager.CheckBoxClick = new MAF.UI.Forms.Grid.GridEditManager._DCheckBoxClick( this.OnCheckBoxClick );
			GridManager.CELLButtonClicked = new MAF.UI.Forms.Grid.GridEditManager._DCellButtonClicked( this.OnCellButtonClicked );
		}

		internal void InitGrid(CymeVio.Model.Attributes.Structural_Property.StructuralPropertyLEMGridPage parentPage)
		{
			_parentPage = parentPage;
			// The type is re-read on every call. For a non-LEM type the method returns before
			// clearing, so the previous grid stays as it was.
			gdbAdapter.D_SPRO_TYPE nType = (gdbAdapter.D_SPRO_TYPE)(_parentPage.PForm.CurSproData.nElemType);

			if (!IsLEMType(nType))
				return;

			// Set before clearing so that edit-complete events raised while the grid is rebuilt
			// and refilled are ignored.
			_IsInit = true;

			GridManager.ClearGrid();

			MAF.UI.Forms.Grid.GridParam param = new MAF.UI.Forms.Grid.GridParam();
			int nRowCount = 0;
			gdbAdapter.T_SPRO_LEM_CS data;
			// Only the data row count depends on the type. For example, a helper GridRowGount of
			// 10 gives m_nRowCount 11, with rows 1 to 10 at height 20.
			switch (nType)
			{
				case gdbAdapter.D_SPRO_TYPE._LEM_SNAIL:
					nRowCount = GridDHelperLEMNail.GridRowGount;
					break;
				case gdbAdapter.D_SPRO_TYPE._LEM_SOIL_ANCH:
					nRowCount = GridDHelperLEMAnch.GridRowGount;
					break;
				case gdbAdapter.D_SPRO_TYPE._LEM_SOIL_STRIP:
					nRowCount = GridDHelperLEMStrp.GridRowGount;
					break;
				case gdbAdapter.D_SPRO_TYPE._LEM_SOIL_STRUT:
					nRowCount = GridDHelperLEMStrt.GridRowGount;
					break;
				default:
					{
						return;
					}
			}

			/* Grid 사이즈 정의 */
			int nCol = 0;
			int nRow = 0;
			param.m_nRowHeaderCount = 1;
			param.m_nColHeaderCount = 1;
			param.m_aRowHeightInfo.Add( new Syncfusion.Windows.Forms.Grid.GridRowHeight( nRow, 0 ) );  // Hidden column header
			param.m_aColWidthInfo.Add( new Syncfusion.Windows.Forms.Grid.GridColWidth( nCol, 0 ) );  // Hidden row header
			param.m_nRowCount = param.m_nRowHeaderCount + nRowCount;
			param.m_nColumnCount = param.m_nColHeaderCount + 3;
			int row = param.m_nRowHeaderCount;
			int rHght = 20;
			for( int h = row; h < param.m_nRowCount; h++ )
			{
				param.m_aRowHeightInfo.Add( new Syncfusion.Windows.Forms.Grid.GridRowHeight( h, rHght ) );
			}
			// Widths for the label, input and unit columns, at the indices given by TABLE_COL.
			param.m_aColWidthInfo.Add( new Syncfusion.Windows.Forms.Grid.GridColWidth( 1, 155 ) );
			param.m_aColWidthInfo.Add( new Syncfusion.Windows.Forms.Grid.GridColWidth( 2, 105 ) );
			param.m_aColWidthInfo.Add( new Syncfusion.Windows.Forms.Grid.GridColWidth( 3, 79 ) );

			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridStyle = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			GTS2D_adp.GridStyleHelper.MakeStaticCellType_CommonFont( out gridStyle, Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols( 1, 1 ), string.Empty );
			gridStyle.StyleInfo.BackColor = SystemColors.Control;
			param.m_aGridRangeStyles.Add( gridStyle );

			gridStyle = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			GTS2D_adp.GridStyleHelper.MakeTextBoxCellType_Right( out gridStyle, Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols( 2, 2 ), typeof(double) );
			gridStyle.StyleInfo.BackColor = Color.White;
			param.m_aGridRangeStyles.Add( gridStyle );

            gridStyle = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            GTS2D_adp.GridStyleHelper.MakeStaticCellType_RegularFont( out gridStyle, Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols( 3, 3 ), string.Empty );
            gridStyle.StyleInfo.BackColor = SystemColors.Control;
			param.m_aGridRangeStyles.Add( gridStyle );
        

			// 그리드마다 고유하게 추가하는 Rule 정책을 이곳에서 호출한다.
			data = _parentPage.PForm.CurLEMData;
			switch (nType)
			{
				case gdbAdapter.D_SPRO_TYPE._LEM_SNAIL:
					GridDHelperLEMNail.SetGridSpecialCellRegister( ref param, ref data );
					break;
				case gdbAdapter.D_SPRO_TYPE._LEM_SOIL_ANCH:
					GridDHelperLEMAnch.SetGridSpecialCellRegister( ref param, ref data );
					break;
				case gdbAdapter.D_SPRO_TYPE._LEM_SOIL_STRIP:
					GridDHelperLEMStrp.SetGridSpecialCellRegister( ref param, ref data );
					break;
				case gdbAdapter.D_SPRO_TYPE._LEM_SOIL_STRUT:
					GridDHelperLEMStrt.SetGridSpecialCellRegister( ref param, ref data );
					break;
			}
			_parentPage.PForm.CurLEMData = data;

			GridManager.SetImportGridParam( param );

			SetTableData( _parentPage.PForm.CurSproData, _parentPage.PForm.CurLEMData );

			_IsInit = false;
		}

		internal void SetTableData( gdbAdapter.T_SPRO_D_CS sproData, gdbAdapter.T_SPRO_LEM_CS data )
		{
			// When called from outside InitGrid, a type change since the last fill triggers a full
			// rebuild, which fills the grid once itself; the switch below then fills again from
			// the arguments. For a non-LEM type, InitGrid returns at once and the default case
			// returns without touching _beforeSproType.
			gdbAdapter.D_SPRO_TYPE nType = (gdbAdapter.D_SPRO_TYPE)sproData.nElemType;

			// SPRO Type이 바뀌면 다시그림.
			if (!_IsInit)
			{
				if (_beforeSproType != nType)
					InitGrid( _parentPage );
			}

			switch (nType)
			{
				case gdbAdapter.D_SPRO_TYPE._LEM_SNAIL:
					GridDHelperLEMNail.SetTableData(ref GridManager, data);
					// Only this type records its method; for the other types _beforeMethod keeps
					// its previous value.
					_beforeMethod = data.nTensShearMethod;
					break;
				case gdbAdapter.D_SPRO_TYPE._LEM_SOIL_ANCH:
					GridDHelperLEMAnch.SetTableData(ref GridManager, data);
					break;
				case gdbAdapter.D_SPRO_TYPE._LEM_SOIL_STRIP:
					GridDHelperLEMStrp.SetTableData( ref GridManager, data );
					break;
				case gdbAdapter.D_SPRO_TYPE._LEM_SOIL_STRUT:
					GridDHelperLEMStrt.SetTableData( ref GridManager, data );
					break;
				default:
					return;
			}
			
			_beforeSproType = nType;
		}

		/// <summary>
		/// True for exactly the four types the switches in this class handle.
		/// </summary>
		private bool IsLEMType( gdbAdapter.D_SPRO_TYPE nType)
		{
			switch (nType)
			{
				case gdbAdapter.D_SPRO_TYPE._LEM_SNAIL:
				case gdbAdapter.D_SPRO_TYPE._LEM_SOIL_ANCH:
				case gdbAdapter.D_SPRO_TYPE._LEM_SOIL_STRIP:
				case gdbAdapter.D_SPRO_TYPE._LEM_SOIL_STRUT:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// Rebuilds the grid after a database change. Nothing happens unless the hint is
		/// _BUFFER_AFTER and the current buffer size is at least 1. The loop does not stop at a
		/// match, yet at most one rebuild follows, however many of the four commands appear in
		/// UpdateCommand.
		/// </summary>
		public void notifyUpdate( int lHint, int nDBID, int nCMD, bool bDirectDrawLabel )
		{
			if (lHint != (gdbAdapter.D_UPDATE._BUFFER_AFTER))
			{
				return;
			}

			GTS2D_adp.DBAdapter db = GTS2D_adp.DBAdapter.GetDocPoint();
			int nCurrentBufferSize = db.NCurrentBufferSize;
			if (nCurrentBufferSize < 1)
			{
				return;
			}

			bool isAdd = false;

			for( int i = 0; i < db.UpdateCommand.Count; i++ )
			{
				int nCommand = db.UpdateCommand[ i ];

				if (nCommand == gdbAdapter.D_CMD.SFFC_ADD ||
					nCommand == gdbAdapter.D_CMD.SFFC_MFD ||
					nCommand == gdbAdapter.D_CMD.SFFC_MFS ||
					nCommand == gdbAdapter.D_CMD.SFFC_DEL)
				{
					isAdd = true;
				}
			}

			if (isAdd)
				InitGrid( _parentPage );
		}

		protected override void OnHandleCreated( EventArgs e )
		{
			base.OnHandleCreated( e );
			// Registration follows the window handle: it connects here and disconnects when the
			// handle is destroyed, so notifyUpdate is only called while a handle exists.
			GTS2D_adp.NotifyCtrl.connect( this );

		}
		protected override void OnHandleDestroyed( EventArgs e )
		{
			base.OnHandleDestroyed( e );
			GTS2D_adp.NotifyCtrl.disconnect( this );
		}

		enum TABLE_COL
		{
			_1 = 1,			// name
			_2,				// input
			_3				// Unit
		};

		#region BaseSlabPage Event Method

		private void OnCellChanged( int rowIndex, int colIndex, object dataValue, string activeText )
		{
			// Routes by the type last filled, not by the current CurSproData. Helpers receive
			// _beforeMethod by ref so they can change it.
			switch (_beforeSproType)
			{
				case gdbAdapter.D_SPRO_TYPE._LEM_SNAIL:
					GridDHelperLEMNail.OnCellChanged( ref GridManager, ref _beforeMethod, rowIndex, colIndex, dataValue, activeText );
					break;
				case gdbAdapter.D_SPRO_TYPE._LEM_SOIL_ANCH:
					GridDHelperLEMAnch.OnCellChanged( ref GridManager, ref _beforeMethod, rowIndex, colIndex, dataValue, activeText );
					break;
				case gdbAdapter.D_SPRO_TYPE._LEM_SOIL_STRIP:
					GridDHelperLEMStrp.OnCellChanged( ref GridManager, ref _beforeMethod, rowIndex, colIndex, dataValue, activeText );
					break;
				case gdbAdapter.D_SPRO_TYPE._LEM_SOIL_STRUT:
					GridDHelperLEMStrt.OnCellChanged( ref GridManager, ref _beforeMethod, rowIndex, colIndex, dataValue, activeText );
					break;

			}

		}

		// 셀Text 변경시 사용
		public void OnCellEditingComplete( int rowIndex, int colIndex )
		{
			// Ignores completions raised while InitGrid is filling the grid.
			if (_IsInit)
				return;

			// The helper gets the form's current data by ref, and whatever it leaves there is
			// stored back. For a type not listed, the data is stored unchanged.
			gdbAdapter.T_SPRO_LEM_CS data = _parentPage.PForm.CurLEMData;

			switch (_beforeSproType)
			{
				case gdbAdapter.D_SPRO_TYPE._LEM_SNAIL:
					GridDHelperLEMNail.OnCellEditingComplete( ref GridManager, ref data, rowIndex, colIndex );
					break;
				case gdbAdapter.D_SPRO_TYPE._LEM_SOIL_ANCH:
					GridDHelperLEMAnch.OnCellEditingComplete( ref GridManager, ref data, rowIndex, colIndex );
					break;
				case gdbAdapter.D_SPRO_TYPE._LEM_SOIL_STRIP:
					GridDHelperLEMStrp.OnCellEditingComplete( ref GridManager, ref data, rowIndex, colIndex );
					break;
				case gdbAdapter.D_SPRO_TYPE._LEM_SOIL_STRUT:
					GridDHelperLEMStrt.OnCellEditingComplete( ref GridManager, ref data, rowIndex, colIndex );
					break;
			}

			_parentPage.PForm.CurLEMData = data;
		}

		// CheckBox 클릭시 사용
		public void OnCheckBoxClick( int rowIndex, int colIndex )
		{
			// Unlike OnCellEditingComplete, there is no _IsInit check here; CurLEMData is read,
			// passed by ref and stored back the same way.
			gdbAdapter.T_SPRO_LEM_CS data = _parentPage.PForm.CurLEMData;

			switch ( _beforeSproType )
			{
				case gdbAdapter.D_SPRO_TYPE._LEM_SNAIL:
					GridDHelperLEMNail.OnCheckBoxClick( ref GridManager, ref data, rowIndex, colIndex );
					break;
				case gdbAdapter.D_SPRO_TYPE._LEM_SOIL_ANCH:
					GridDHelperLEMAnch.OnCheckBoxClick( ref GridManager, ref data, rowIndex, colIndex );
					break;
				case gdbAdapter.D_SPRO_TYPE._LEM_SOIL_STRIP:
					GridDHelperLEMStrp.OnCheckBoxClick( ref GridManager, ref data, rowIndex, colIndex );
					break;
				case gdbAdapter.D_SPRO_TYPE._LEM_SOIL_STRUT:
					GridDHelperLEMStrt.OnCheckBoxClick( ref GridManager, ref data, rowIndex, colIndex );
					break;
			}

			_parentPage.PForm.CurLEMData = data;
		}
				
		public void OnCellButtonClicked( int rowIndex, int colIndex )
		{
			// Only the cell position is passed; these helpers receive neither the grid manager nor
			// the data.
			switch ( _beforeSproType )
			{
				case gdbAdapter.D_SPRO_TYPE._LEM_SNAIL:
					GridDHelperLEMNail.OnCellButtonClicked( rowIndex, colIndex );
					break;
				case gdbAdapter.D_SPRO_TYPE._LEM_SOIL_ANCH:
					GridDHelperLEMAnch.OnCellButtonClicked( rowIndex, colIndex );
					break;
				case gdbAdapter.D_SPRO_TYPE._LEM_SOIL_STRIP:
					GridDHelperLEMStrp.OnCellButtonClicked( rowIndex, colIndex );
					break;
				case gdbAdapter.D_SPRO_TYPE._LEM_SOIL_STRUT:
					GridDHelperLEMStrt.OnCellButtonClicked( rowIndex, colIndex );
					break;
			}		
		}
		#endregion // BaseSlabPage Event Method
	}
}
