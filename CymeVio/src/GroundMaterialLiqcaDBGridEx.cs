/*
 * Shows and edits the parameters of one ground-material model in a grid with a name column, a
 * value column and a unit column. Initialize does the setup in order: it clears the grid, stores
 * the model kind and data object, builds a GridParam of sizes and styles, imports it, fills the
 * cells and assigns the cell event handlers. Only LS_DM_MODEL, LS_DPM_MODEL and LREM_MODEL get 18
 * data rows. The SaveData methods read the value column back into a data object at the same fixed
 * row offsets the fill methods write, so style, fill and save code must change together. Mode and
 * criterion combos rewrite or enable neighbouring rows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;

using MAF.UI.Forms.Grid;

namespace CymeVio
{
	/// <summary>
	/// Extension Data Base Control.
	/// </summary>
	public class GroundMaterialLiqcaDBGridEx : MAF.UI.Forms.Grid.MIDASGridEditComponent
	{
		/// <summary>
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Owning form; InitParent is the only place in this class that assigns it.
		/// </summary>
		private GroundMaterialLiqca _parentForm;
		
		/// <summary>
		/// ParentForm's CurModel
		/// </summary>
		private gdbAdapter.D_GMAT_MODEL _curModel;

		/// <summary>
		/// ParentForm's Data (현재 설정된 Model의 반영된 데이터)
		/// </summary>
		private object _Model;


		#region 구성요소 디자이너에서 생성한 코드
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다. 
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}
		#endregion

		/// <summary>
		/// 사용 중인 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Standard dispose pattern: the designer container is disposed only on an explicit
			// Dispose call, not from a finalizer path, and the base grid component is still given
			// the chance to release its own resources in both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public GroundMaterialLiqcaDBGridEx()
            :base()
		{
            // Only creates the designer container and sets font-based scaling; the rows, columns,
            // styles and handlers are built later by Initialize.
            InitializeComponent();
		}

		/// <summary>
		/// ParentForm의 포인터를 InitializeComponenet 후에 꼭 매핑해줘야 한다.
		/// </summary>
		/// <param name="parentForm"></param>
		public void InitParent(GroundMaterialLiqca parentForm)
		{
			_parentForm = parentForm;
		}

		/// <summary>
		/// Model Param에 맞게 Grid를 설정해 주는 함수
		/// </summary>
		/// <param name="nModel"></param>
		/// <param name="Model"></param>
		internal void Initialize(gdbAdapter.D_GMAT_MODEL nModel, object Model)
		{
			// Model must be the data class that matches nModel (T_GMAT_MODEL_LSDMDL_CS for
			// LS_DM_MODEL, T_GMAT_MODEL_REP_LSDMDL_CS for LS_DPM_MODEL, T_GMAT_MODEL_LREMDL_CS for
			// LREM_MODEL), because the fill and combo methods cast it with as. Calling this again
			// switches the grid to another model: the grid is cleared, rebuilt and its handlers
			// reassigned.
			GridParam param = new GridParam();

			// BeginUpdate and EndUpdate bracket the whole rebuild so the grid is not redrawn while
			// it is cleared, resized and refilled; the Refresh at the end then redraws once.
			GridManager.BeginUpdate();

			//초기화 한다.
			GridManager.ClearGrid();

			//Update를 위한 StaticMember Set.
			_curModel = nModel;
			// Both fields have to be set before the style and data steps below run: every switch
			// in this class branches on _curModel, and the combo helpers take the values they show
			// from _Model rather than from their arguments.
			_Model = Model;

			/////////////////////////////////////////////////////////////////////////////////////
			//행수, 열수
			int nRowCnt = 0;
			// Data row count per model kind: 33 - 15 = 18 rows for the three kinds that have a
			// layout, 0 for the rest. With 18 rows plus the header the grid has rows 0 to 18,
			// which is why EnableDestructionStandard addresses rows 17 and 18 and the save methods
			// read up to offset 17 from the first data row.
			switch(_curModel)
			{
				case gdbAdapter.D_GMAT_MODEL.LS_D_MODEL:		
					nRowCnt = 0;
					break;
				case gdbAdapter.D_GMAT_MODEL.LS_DM_MODEL:	
					nRowCnt = 33 - 15;
					break;
				case gdbAdapter.D_GMAT_MODEL.LS_DP_MODEL:	
					nRowCnt = 0;
					break;
				case gdbAdapter.D_GMAT_MODEL.LS_DPM_MODEL:	
					nRowCnt = 33 - 15;
					break;
				case gdbAdapter.D_GMAT_MODEL.EL_MODEL:		
					nRowCnt = 0;
					break;
				case gdbAdapter.D_GMAT_MODEL.LREM_MODEL:	
					nRowCnt = 33 - 15;
					break;
				default:								
					nRowCnt = 0;
					break;
			}

			// One header row and one header column; the size entries below give both a size of 0,
			// so they are hidden.
			param.m_nRowHeaderCount = 1; //row filed header 만 사용
			param.m_nColHeaderCount = 1; //col filed header 만 사용

			// Index 0 is the header in both directions, so the visible layout starts at row 1,
			// column 1.
			param.m_aRowHeightInfo.Add( new GridRowHeight( 0, 0 ) );//init header height
			param.m_aColWidthInfo.Add( new GridColWidth( 0, 0 ) );//init header width
			
			//for rows
			param.m_nRowCount = param.m_nRowHeaderCount + nRowCnt;
			//for cols
			param.m_nColumnCount = param.m_nColHeaderCount + 3;
			/////////////////////////////////////////////////////////////////////////////////////


			//Adjust Setting
			int nFirstDataRow = param.m_nRowHeaderCount;
			// Data starts right after the single header row and column, so nFirstDataRow and
			// nFirstDataCol are both 1 and the three visible columns are 1, 2 and 3.
			int nFirstDataCol = param.m_nColHeaderCount;

			// Every data row gets the same 20-pixel height; for the 18-row models the loop adds
			// rows 1 to 18, and for kinds with no data rows it does not run at all.
			const int iRowHeight = 20;
			for( int i=nFirstDataRow; i<param.m_nRowCount; ++i )
			{
				param.m_aRowHeightInfo.Add( new GridRowHeight( i, iRowHeight ) );
			}
			// Widths for the name column (210), the value column (115) and the unit column (76),
			// in that order.
			param.m_aColWidthInfo.Add( new GridColWidth( nFirstDataCol, 210 ) );
			param.m_aColWidthInfo.Add( new GridColWidth( nFirstDataCol+1, 115 ) );
			param.m_aColWidthInfo.Add( new GridColWidth( nFirstDataCol+2, 76 ) );

			// Column-wide defaults: column 1 is static common-font text on the control colour,
			// column 2 is a right-aligned text box typed as double on white, and column 3 is
			// static regular-font text on the control colour. The per-model cell styles are
			// appended to the same list after these three, for example to turn single value cells
			// in column 2 into combos.
			GridRangeStyle[] styles = new GridRangeStyle[3];
			//Name Column
			GTS2D_adp.GridStyleHelper.MakeStaticCellType_CommonFont( out styles[0], GridRangeInfo.Cols( nFirstDataCol, nFirstDataCol ) );
			styles[0].StyleInfo.BackColor = SystemColors.Control;
			param.m_aGridRangeStyles.Add( styles[0] );

			//Numeric
			GTS2D_adp.GridStyleHelper.MakeTextBoxCellType_Right( out styles[1], GridRangeInfo.Cols( nFirstDataCol + 1, nFirstDataCol + 1 ), typeof( double ) );
			styles[1].StyleInfo.BackColor = Color.White;
			param.m_aGridRangeStyles.Add( styles[1] );

			//Unit
			GTS2D_adp.GridStyleHelper.MakeStaticCellType_RegularFont( out styles[2], GridRangeInfo.Cols( nFirstDataCol + 2, nFirstDataCol + 2 ) );
			styles[2].StyleInfo.BackColor = SystemColors.Control;
			param.m_aGridRangeStyles.Add( styles[2] );
			/////////////////////////////////////////////////////////////////////////////////////


			//Adjust Grid Style by Model
			SetGridStyleByModel(ref param, ref Model);

			// The param is imported only after the per-model styles are added, so the grid gets
			// its final row count, merged ranges and combo sources before any values are written
			// into it.
			GridManager.SetImportGridParam(param);


			//Read Only Setting by Model
			SetGridReadOnlyByModel();

			//Set Data
			SetGridDataByModel(ref Model);

			//Event Handle
			GridManager.CELLButtonClicked = new MAF.UI.Forms.Grid.GridEditManager._DCellButtonClicked(OnCellButtonClicked);
			// Handlers are assigned, not added, so calling Initialize again replaces them instead
			// of stacking duplicates; OnCellChanged dispatches on _curModel, so it follows the
			// model kind set in the latest call.
			GridManager.CELLCanged = new MAF.UI.Forms.Grid.GridEditManager._DCellChanged(OnCellChanged);
			GridManager.CELLMoved = new MAF.UI.Forms.Grid.GridEditManager._DCellMoved(OnCellMoved);
			GridManager.CELLEditingComplete = new MAF.UI.Forms.Grid.GridEditManager._DCellEditingComplete(OnEditingComplete);

			GridManager.EndUpdate();

			//Edit Screen을 Update 한다...
			GridManager.Refresh();
		}
		
		#region Set Grid

		//Layout Spec : 
		//	1. Column 수는 -> 3(Symbol, Value, Unit)
		//	2. Row 수는 -> Model별로 정해짐.
		//	1. Column Format -> D (각 Model마다 Row별로 Spec이 다름)
		//	2. 항목은 대표가 100%채운 Grid를 기준으로함. 이에 따라 exceloption이나 unitsys에서 직접곱하기나 나눠서 주는것이 없다 (현재 모델까지)

		/// <summary>
		/// Model에 맞는 Style을 설정하도록 한다.
		/// </summary>
		/// <param name="param"></param>
		/// <param name="Model"></param>
		private void SetGridStyleByModel(ref GridParam param, ref object Model)
		{
			// Only the three kinds with data rows get extra cell styles; the others keep just the
			// column defaults from Initialize.
			switch(_curModel)
			{
				case gdbAdapter.D_GMAT_MODEL.LS_D_MODEL:	
					break;
				case gdbAdapter.D_GMAT_MODEL.LS_DM_MODEL:	
					SetGridStyleSDMDL(ref param, ref Model);
					break;
				case gdbAdapter.D_GMAT_MODEL.LS_DP_MODEL:	
					break;
				case gdbAdapter.D_GMAT_MODEL.LS_DPM_MODEL:	
					SetGridStyleRepSDMDL(ref param, ref Model);
					break;
				case gdbAdapter.D_GMAT_MODEL.EL_MODEL:		
					break;
				case gdbAdapter.D_GMAT_MODEL.LREM_MODEL:	
					SetGridStyleREMDL(ref param, ref Model);
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Layout for LS_DM_MODEL, by grid row: 1 is a title cell merged across columns 1 to 3, 2
		/// and 4 are combos choosing how M*m and M*f are entered, 9 is another merged title, and 13
		/// to 16 are combos for the option fields. Each combo is bound to a DataTable with an int
		/// value column and a string display column; that int is what the save methods parse back
		/// into nMm, nMf, nSs, nDs, nPst and nInitGE.
		/// </summary>
		private void SetGridStyleSDMDL(ref GridParam param, ref object Model)
		{
			int nListIdx = 0;
			int nCS = 0;
			int nSC = 0;

			// Sized 8 with separate counters: nListIdx counts the six combo tables, nSC all eight
			// styles and nCS the two merged ranges.
			DataTable[] aDataTabel = new DataTable[8];

			GridRangeInfo[] aCoveredRange = new GridRangeInfo[8];

			GridRangeStyle[] aCellRangeStyle = new GridRangeStyle[8];

			//1. 항복조건
			GTS2D_adp.GridStyleHelper.MakeStaticCellType_CommonFont(out aCellRangeStyle[nSC], GridRangeInfo.Cell(1,1));
			// Title cells are static text on white so they stand apart from the control-coloured
			// label column.
			aCellRangeStyle[nSC].StyleInfo.BackColor = Color.White;
			param.m_aGridRangeStyles.Add( aCellRangeStyle[nSC++] );
			// Merged across the three visible columns so the title text written later into column
			// 1 spans the whole row.
			aCoveredRange[nCS] = GridRangeInfo.Cells( 1, 1, 1, 3);
			param.m_aCoveredRangeInfo.Add( aCoveredRange[nCS++] );

			//2. 변상 응력비(M*m)
			GTS2D_adp.GridStyleHelper.MakeComboCellType_Exclusive( out aCellRangeStyle[nSC], GridRangeInfo.Cell( 2, 2 ), typeof( int ) );
			// Value 0 means the angle is entered and M*m is derived from it on save; value 1 means
			// M*m is typed directly. Combo_MStressRatio uses the same 0 or 1 to relabel row 3.
			aDataTabel[nListIdx] = new DataTable(GTS2D_adp.TM._LS("변상 응력비(M*m)","IDS_SWX_LIQCA_GMAT_MMSTR"));
			aDataTabel[nListIdx].Columns.Add(new DataColumn("value", typeof(int)));
			aDataTabel[nListIdx].Columns.Add(new DataColumn("display", typeof(string)));
			aDataTabel[nListIdx].Rows.Add(new object[] { 0, GTS2D_adp.TM._LS("변상각","IDS_SWX_LIQCA_GMAT_MMANGLE") });
			aDataTabel[nListIdx].Rows.Add(new object[] { 1, GTS2D_adp.TM._LS("직접입력","IDS_SWX_LIQCA_GMAT_DIRECTINPUT") });
			aCellRangeStyle[nSC].StyleInfo.DataSource = aDataTabel[nListIdx++];
			param.m_aGridRangeStyles.Add( aCellRangeStyle[nSC++] );


			//3. 파괴 응력비(M*f)
			GTS2D_adp.GridStyleHelper.MakeComboCellType_Exclusive( out aCellRangeStyle[nSC], GridRangeInfo.Cell( 4, 2 ), typeof( int ) );
			aDataTabel[nListIdx] = new DataTable(GTS2D_adp.TM._LS("파괴 응력비(M*f)","IDS_SWX_LIQCA_GMAT_FRACSTR"));
			aDataTabel[nListIdx].Columns.Add(new DataColumn("value", typeof(int)));
			aDataTabel[nListIdx].Columns.Add(new DataColumn("display", typeof(string)));
			aDataTabel[nListIdx].Rows.Add(new object[] { 0, GTS2D_adp.TM._LS("내부마찰각","IDS_SWX_LIQCA_GMAT_INFRICANGLE") });
			aDataTabel[nListIdx].Rows.Add(new object[] { 1, GTS2D_adp.TM._LS("직접입력","IDS_SWX_LIQCA_GMAT_DIRECTINPUT") });
			aCellRangeStyle[nSC].StyleInfo.DataSource = aDataTabel[nListIdx++];
			param.m_aGridRangeStyles.Add( aCellRangeStyle[nSC++] );

			//4. 파라미터
			GTS2D_adp.GridStyleHelper.MakeStaticCellType_CommonFont(out aCellRangeStyle[nSC], GridRangeInfo.Cell(9,1));
			// Row 9 is a title between the combo-driven rows and the further parameters;
			// SetGridDataSDMDL steps over it with an extra increment so no value lands there.
			aCellRangeStyle[nSC].StyleInfo.BackColor = Color.White;
			param.m_aGridRangeStyles.Add( aCellRangeStyle[nSC++] );
			aCoveredRange[nCS] = GridRangeInfo.Cells( 9, 1, 9, 3);
			param.m_aCoveredRangeInfo.Add( aCoveredRange[nCS++] );

			//5. 변상후의 강성저감시의 변형율
			GTS2D_adp.GridStyleHelper.MakeComboCellType_Exclusive( out aCellRangeStyle[nSC], GridRangeInfo.Cell( 13, 2 ), typeof( int ) );
			aDataTabel[nListIdx] = new DataTable(GTS2D_adp.TM._LS("변상후의 강성저감시의 변형율","IDS_SWX_LIQCA_GMAT_STAFTERSTIFF"));
			aDataTabel[nListIdx].Columns.Add(new DataColumn("value", typeof(int)));
			aDataTabel[nListIdx].Columns.Add(new DataColumn("display", typeof(string)));
			aDataTabel[nListIdx].Rows.Add(new object[] { 0, GTS2D_adp.TM._LS("γP*(n)max", "γP*(n)max") });
			aDataTabel[nListIdx].Rows.Add(new object[] { 1, GTS2D_adp.TM._LS("γP*ap","γP*ap") });
			aCellRangeStyle[nSC].StyleInfo.DataSource = aDataTabel[nListIdx++];
			param.m_aGridRangeStyles.Add( aCellRangeStyle[nSC++] );

			//6. 파괴 기준
			GTS2D_adp.GridStyleHelper.MakeComboCellType_Exclusive( out aCellRangeStyle[nSC], GridRangeInfo.Cell( 14, 2 ), typeof( int ) );
			// Failure criterion options 0 to 2. Value 2 is the only choice that enables the ω*m
			// and ω*f rows 17 and 18, both when the grid is filled and when this combo is changed,
			// and the only one for which the save methods read those rows.
			aDataTabel[nListIdx] = new DataTable(GTS2D_adp.TM._LS("파괴 기준","IDS_SWX_LIQCA_GMAT_DESTROY_STANDARD"));
			aDataTabel[nListIdx].Columns.Add(new DataColumn("value", typeof(int)));
			aDataTabel[nListIdx].Columns.Add(new DataColumn("display", typeof(string)));
			aDataTabel[nListIdx].Rows.Add(new object[] { 0, GTS2D_adp.TM._LS("확장 Von Mises","IDS_SWX_LIQCA_EXTENDED_VON_MISES") });
			aDataTabel[nListIdx].Rows.Add(new object[] { 1, GTS2D_adp.TM._LS("Mohr Columb","IDS_SWX_LIQCA_MOHR_COLUMB") });
			aDataTabel[nListIdx].Rows.Add(new object[] { 2, GTS2D_adp.TM._LS("安福(1990)","IDS_LIQCA_GMAT_DESTRUCTION_1990") });
			aCellRangeStyle[nSC].StyleInfo.DataSource = aDataTabel[nListIdx++];
			param.m_aGridRangeStyles.Add( aCellRangeStyle[nSC++] );

			//7. 모의전단시험
			GTS2D_adp.GridStyleHelper.MakeComboCellType_Exclusive( out aCellRangeStyle[nSC], GridRangeInfo.Cell( 15, 2 ), typeof( int ) );
			aDataTabel[nListIdx] = new DataTable(GTS2D_adp.TM._LS("모의전단시험","IDS_SWX_LIQCA_GMAT_POLT_SHEAR_TEST"));
			aDataTabel[nListIdx].Columns.Add(new DataColumn("value", typeof(int)));
			aDataTabel[nListIdx].Columns.Add(new DataColumn("display", typeof(string)));
			aDataTabel[nListIdx].Rows.Add(new object[] { 0, GTS2D_adp.TM._LS("삼축시험","IDS_SWX_LIQCA_3AXIS_TEST") });
			aDataTabel[nListIdx].Rows.Add(new object[] { 1, GTS2D_adp.TM._LS("단순전단시험","IDS_SWX_LIQCA_SIMPLE_SHEAR_TEST") });
			aCellRangeStyle[nSC].StyleInfo.DataSource = aDataTabel[nListIdx++];
			param.m_aGridRangeStyles.Add( aCellRangeStyle[nSC++] );

			//8. 초기전단탄성계수의 설정방법
			GTS2D_adp.GridStyleHelper.MakeComboCellType_Exclusive( out aCellRangeStyle[nSC], GridRangeInfo.Cell( 16, 2 ), typeof( int ) );
			aDataTabel[nListIdx] = new DataTable( GTS2D_adp.TM._LS("초기전단탄성계수의 설정방법", "IDS_LIQCA_GMAT_INIT_SHEAR_ELAST"));
			aDataTabel[nListIdx].Columns.Add(new DataColumn("value", typeof(int)));
			aDataTabel[nListIdx].Columns.Add(new DataColumn("display", typeof(string)));
			aDataTabel[nListIdx].Rows.Add(new object[] { 0, GTS2D_adp.TM._LS("탄소성(GEP)", "IDS_LIQCA_GMAT_INITS_GEP") });
			aDataTabel[nListIdx].Rows.Add(new object[] { 1, GTS2D_adp.TM._LS("탄성(GE)", "IDS_LIQCA_GMAT_INITS_GE") });
			aCellRangeStyle[nSC].StyleInfo.DataSource = aDataTabel[nListIdx++];
			param.m_aGridRangeStyles.Add( aCellRangeStyle[nSC++] );
		}

		/// <summary>
		/// Builds exactly the same cells as SetGridStyleSDMDL, here for LS_DPM_MODEL, so the two
		/// kinds share row positions, combo values and save offsets; a change to one layout has to
		/// be mirrored in the other and in both pairs of fill and save methods.
		/// </summary>
		private void SetGridStyleRepSDMDL(ref GridParam param, ref object Model)
		{
			int nListIdx = 0;
			int nCS = 0;
			int nSC = 0;

			DataTable[] aDataTabel = new DataTable[8];

			GridRangeInfo[] aCoveredRange = new GridRangeInfo[8];

			GridRangeStyle[] aCellRangeStyle = new GridRangeStyle[8];

			//1. 항복조건
			GTS2D_adp.GridStyleHelper.MakeStaticCellType_CommonFont(out aCellRangeStyle[nSC], GridRangeInfo.Cell(1,1));
			aCellRangeStyle[nSC].StyleInfo.BackColor = Color.White;
			param.m_aGridRangeStyles.Add( aCellRangeStyle[nSC++] );
			aCoveredRange[nCS] = GridRangeInfo.Cells( 1, 1, 1, 3);
			param.m_aCoveredRangeInfo.Add( aCoveredRange[nCS++] );

			//2. 변상 응력비(M*m)
			GTS2D_adp.GridStyleHelper.MakeComboCellType_Exclusive( out aCellRangeStyle[nSC], GridRangeInfo.Cell( 2, 2 ), typeof( int ) );
			aDataTabel[nListIdx] = new DataTable(GTS2D_adp.TM._LS("변상 응력비(M*m)","IDS_SWX_LIQCA_GMAT_MMSTR"));
			aDataTabel[nListIdx].Columns.Add(new DataColumn("value", typeof(int)));
			aDataTabel[nListIdx].Columns.Add(new DataColumn("display", typeof(string)));
			aDataTabel[nListIdx].Rows.Add(new object[] { 0, GTS2D_adp.TM._LS("변상각","IDS_SWX_LIQCA_GMAT_MMANGLE") });
			aDataTabel[nListIdx].Rows.Add(new object[] { 1, GTS2D_adp.TM._LS("직접입력","IDS_SWX_LIQCA_GMAT_DIRECTINPUT") });
			aCellRangeStyle[nSC].StyleInfo.DataSource = aDataTabel[nListIdx++];
			param.m_aGridRangeStyles.Add( aCellRangeStyle[nSC++] );


			//3. 파괴 응력비(M*f)
			GTS2D_adp.GridStyleHelper.MakeComboCellType_Exclusive( out aCellRangeStyle[nSC], GridRangeInfo.Cell( 4, 2 ), typeof( int ) );
			aDataTabel[nListIdx] = new DataTable(GTS2D_adp.TM._LS("파괴 응력비(M*f)","IDS_SWX_LIQCA_GMAT_FRACSTR"));
			aDataTabel[nListIdx].Columns.Add(new DataColumn("value", typeof(int)));
			aDataTabel[nListIdx].Columns.Add(new DataColumn("display", typeof(string)));
			aDataTabel[nListIdx].Rows.Add(new object[] { 0, GTS2D_adp.TM._LS("내부마찰각","IDS_SWX_LIQCA_GMAT_INFRICANGLE") });
			aDataTabel[nListIdx].Rows.Add(new object[] { 1, GTS2D_adp.TM._LS("직접입력","IDS_SWX_LIQCA_GMAT_DIRECTINPUT") });
			aCellRangeStyle[nSC].StyleInfo.DataSource = aDataTabel[nListIdx++];
			param.m_aGridRangeStyles.Add( aCellRangeStyle[nSC++] );

			//4. 파라미터
			GTS2D_adp.GridStyleHelper.MakeStaticCellType_CommonFont(out aCellRangeStyle[nSC], GridRangeInfo.Cell(9,1));
			aCellRangeStyle[nSC].StyleInfo.BackColor = Color.White;
			param.m_aGridRangeStyles.Add( aCellRangeStyle[nSC++] );
			aCoveredRange[nCS] = GridRangeInfo.Cells( 9, 1, 9, 3);
			param.m_aCoveredRangeInfo.Add( aCoveredRange[nCS++] );

			//5. 변상후의 강성저감시의 변형율
			GTS2D_adp.GridStyleHelper.MakeComboCellType_Exclusive( out aCellRangeStyle[nSC], GridRangeInfo.Cell( 13, 2 ), typeof( int ) );
			aDataTabel[nListIdx] = new DataTable(GTS2D_adp.TM._LS("변상후의 강성저감시의 변형율","IDS_SWX_LIQCA_GMAT_STAFTERSTIFF"));
			aDataTabel[nListIdx].Columns.Add(new DataColumn("value", typeof(int)));
			aDataTabel[nListIdx].Columns.Add(new DataColumn("display", typeof(string)));
			aDataTabel[nListIdx].Rows.Add(new object[] { 0, GTS2D_adp.TM._LS("γP*(n)max", "γP*(n)max") });
			aDataTabel[nListIdx].Rows.Add(new object[] { 1, GTS2D_adp.TM._LS("γP*ap","γP*ap") });
			aCellRangeStyle[nSC].StyleInfo.DataSource = aDataTabel[nListIdx++];
			param.m_aGridRangeStyles.Add( aCellRangeStyle[nSC++] );

			//6. 파괴 기준
			GTS2D_adp.GridStyleHelper.MakeComboCellType_Exclusive( out aCellRangeStyle[nSC], GridRangeInfo.Cell( 14, 2 ), typeof( int ) );
			aDataTabel[nListIdx] = new DataTable(GTS2D_adp.TM._LS("파괴 기준","IDS_SWX_LIQCA_GMAT_DESTROY_STANDARD"));
			aDataTabel[nListIdx].Columns.Add(new DataColumn("value", typeof(int)));
			aDataTabel[nListIdx].Columns.Add(new DataColumn("display", typeof(string)));
			aDataTabel[nListIdx].Rows.Add(new object[] { 0, GTS2D_adp.TM._LS("확장 Von Mises","IDS_SWX_LIQCA_EXTENDED_VON_MISES") });
			aDataTabel[nListIdx].Rows.Add(new object[] { 1, GTS2D_adp.TM._LS("Mohr Columb","IDS_SWX_LIQCA_MOHR_COLUMB") });
			aDataTabel[nListIdx].Rows.Add(new object[] { 2, GTS2D_adp.TM._LS("安福(1990)","IDS_LIQCA_GMAT_DESTRUCTION_1990") });
			aCellRangeStyle[nSC].StyleInfo.DataSource = aDataTabel[nListIdx++];
			param.m_aGridRangeStyles.Add( aCellRangeStyle[nSC++] );

			//7. 모의전단시험
			GTS2D_adp.GridStyleHelper.MakeComboCellType_Exclusive( out aCellRangeStyle[nSC], GridRangeInfo.Cell( 15, 2 ), typeof( int ) );
			aDataTabel[nListIdx] = new DataTable(GTS2D_adp.TM._LS("모의전단시험","IDS_SWX_LIQCA_GMAT_POLT_SHEAR_TEST"));
			aDataTabel[nListIdx].Columns.Add(new DataColumn("value", typeof(int)));
			aDataTabel[nListIdx].Columns.Add(new DataColumn("display", typeof(string)));
			aDataTabel[nListIdx].Rows.Add(new object[] { 0, GTS2D_adp.TM._LS("삼축시험","IDS_SWX_LIQCA_3AXIS_TEST") });
			aDataTabel[nListIdx].Rows.Add(new object[] { 1, GTS2D_adp.TM._LS("단순전단시험","IDS_SWX_LIQCA_SIMPLE_SHEAR_TEST") });
			aCellRangeStyle[nSC].StyleInfo.DataSource = aDataTabel[nListIdx++];
			param.m_aGridRangeStyles.Add( aCellRangeStyle[nSC++] );

			//8. 초기전단탄성계수의 설정방법
			GTS2D_adp.GridStyleHelper.MakeComboCellType_Exclusive( out aCellRangeStyle[nSC], GridRangeInfo.Cell( 16, 2 ), typeof( int ) );
			aDataTabel[nListIdx] = new DataTable( GTS2D_adp.TM._LS("초기전단탄성계수의 설정방법", "IDS_LIQCA_GMAT_INIT_SHEAR_ELAST"));
			aDataTabel[nListIdx].Columns.Add(new DataColumn("value", typeof(int)));
			aDataTabel[nListIdx].Columns.Add(new DataColumn("display", typeof(string)));
			aDataTabel[nListIdx].Rows.Add(new object[] { 0, GTS2D_adp.TM._LS("탄소성(GEP)", "IDS_LIQCA_GMAT_INITS_GEP") });
			aDataTabel[nListIdx].Rows.Add(new object[] { 1, GTS2D_adp.TM._LS("탄성(GE)", "IDS_LIQCA_GMAT_INITS_GE") });
			aCellRangeStyle[nSC].StyleInfo.DataSource = aDataTabel[nListIdx++];
			param.m_aGridRangeStyles.Add( aCellRangeStyle[nSC++] );
		}

		/// <summary>
		/// Layout for LREM_MODEL: only three merged title rows (1, 7 and 12) are added and there
		/// are no combos, so every other data row stays a double text box from the column defaults,
		/// which matches SaveDataREMDL reading every value row as a double.
		/// </summary>
		private void SetGridStyleREMDL(ref GridParam param, ref object Model)
		{
			int nCS = 0;
			int nSC = 0;
			
			GridRangeInfo[] aCoveredRange = new GridRangeInfo[5];

			GridRangeStyle[] aCellRangeStyle = new GridRangeStyle[5];


			//1. 항복조건
			GTS2D_adp.GridStyleHelper.MakeStaticCellType_CommonFont(out aCellRangeStyle[nSC], GridRangeInfo.Cell(1, 1));
			aCellRangeStyle[nSC].StyleInfo.BackColor = Color.White;
			param.m_aGridRangeStyles.Add( aCellRangeStyle[nSC++] );
			aCoveredRange[nCS] = GridRangeInfo.Cells( 1, 1, 1, 3);
			param.m_aCoveredRangeInfo.Add( aCoveredRange[nCS++] );

			//2. 소성퍼텐셜면(기준량)
			GTS2D_adp.GridStyleHelper.MakeStaticCellType_CommonFont(out aCellRangeStyle[nSC], GridRangeInfo.Cell(7, 1));
			aCellRangeStyle[nSC].StyleInfo.BackColor = Color.White;
			param.m_aGridRangeStyles.Add( aCellRangeStyle[nSC++] );
			aCoveredRange[nCS] = GridRangeInfo.Cells( 7, 1, 7, 3);
			param.m_aCoveredRangeInfo.Add( aCoveredRange[nCS++] );

			//3. 파라미터
			GTS2D_adp.GridStyleHelper.MakeStaticCellType_CommonFont(out aCellRangeStyle[nSC], GridRangeInfo.Cell(12,1));
			aCellRangeStyle[nSC].StyleInfo.BackColor = Color.White;
			param.m_aGridRangeStyles.Add( aCellRangeStyle[nSC++] );
			aCoveredRange[nCS] = GridRangeInfo.Cells( 12, 1, 12, 3);
			param.m_aCoveredRangeInfo.Add( aCoveredRange[nCS++] );
		}

		/// <summary>
		/// Model에 맞는 Read Only를 설정하도록 한다.
		/// </summary>
		private void SetGridReadOnlyByModel()
		{
			//Static Read Only Setting
			GridManager.SetReadOnly(1, true);
			// The indices 1 and 3 match the name and unit columns set up in Initialize; 2, the
			// value column, is not included.
			GridManager.SetReadOnly(3, true);

			switch(_curModel)
			{
				case gdbAdapter.D_GMAT_MODEL.LS_D_MODEL:	
					break;
				case gdbAdapter.D_GMAT_MODEL.LS_DM_MODEL:	
					SetGridReadOnlySDMDL();
					break;
				case gdbAdapter.D_GMAT_MODEL.LS_DP_MODEL:	
					break;
				case gdbAdapter.D_GMAT_MODEL.LS_DPM_MODEL:	
					SetGridReadOnlyRepSDMDL();
					break;
				case gdbAdapter.D_GMAT_MODEL.EL_MODEL:		
					break;
				case gdbAdapter.D_GMAT_MODEL.LREM_MODEL:		
					SetGridReadOnlyREMDL();
					break;
				default:
					break;
			}
		}

		private void SetGridReadOnlySDMDL()
		{
		}

		private void SetGridReadOnlyRepSDMDL()
		{
		}

		private void SetGridReadOnlyREMDL()
		{
		}


		/// <summary>
		/// Model에 맞게 Grid로 Model Data를 Set
		/// </summary>
		/// <param name="Model"></param>
		internal void SetGridDataByModel(ref object Model)
		{
			// Dispatches to the fill method for the current kind; kinds without a layout write
			// nothing. There is no default branch, but the formula step below still runs for every
			// kind.
			switch(_curModel)
			{
				case gdbAdapter.D_GMAT_MODEL.LS_D_MODEL:	
					break;
				case gdbAdapter.D_GMAT_MODEL.LS_DM_MODEL:	
					SetGridDataSDMDL(ref Model);
					break;
				case gdbAdapter.D_GMAT_MODEL.LS_DP_MODEL:	
					break;
				case gdbAdapter.D_GMAT_MODEL.LS_DPM_MODEL:	
					SetGridDataRepSDMDL(ref Model);
					break;
				case gdbAdapter.D_GMAT_MODEL.EL_MODEL:		
					break;
				case gdbAdapter.D_GMAT_MODEL.LREM_MODEL:		
					SetGridDataREMDL(ref Model);
					break;
			}

			//전체 Row 대상으로 총량값 셋팅
			Syncfusion.Windows.Forms.Grid.GridModel gridModel = GridManager.GetGridModel();
			// Runs after the per-model values are in place and covers columns 2 and 3 of the whole
			// grid; OnEditingComplete applies a related helper to single edited cells.
			GTS2D_adp.GridStyleHelper.SetColExpFormulaOnGeneralType(ref gridModel, 2, 3, false);
		}

		/// <summary>
		/// Writes LS_DM_MODEL data into the rows laid out by SetGridStyleSDMDL. With the first data
		/// row at 1 the sequence is: 1 title, 2 M*m mode, 3 angle or M*m, 4 M*f mode, 5 angle or
		/// M*f, 6 to 8 B0, B1 and Cf, 9 skipped title, 10 to 12 Cd, Sp and Se, 13 to 16 the option
		/// combos, 17 and 18 the two ratios. The extra nRowIdx++ lines are what keep this sequence
		/// in step with those fixed row numbers.
		/// </summary>
		private void SetGridDataSDMDL(ref object Model)
		{
			//현재 Grid의 Model 정보를 Get
			int nRowIdx = GridManager.GetDataRowFirstIndex();

			//Model을 맞게 Cast
			gdbAdapter.T_GMAT_MODEL_LSDMDL_CS curData = Model as gdbAdapter.T_GMAT_MODEL_LSDMDL_CS;

			// The merged title row gets only its label, written straight into column 1 with no
			// value.
			GridManager.SetDataValue(nRowIdx++, 1, GTS2D_adp.TM._LS("항복 조건", "IDS_SWX_LIQCA_GMAT_YIELDCON"));

			// The helper gets column 1 for the label and the raw model value; rows written this
			// way carry no unit, unlike the rows written with SetDataValueInUnitTypeRow.
			GTS2D_adp.GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRowIdx++, 1, GTS2D_adp.TM._LS("변상 응력비(M*m)", "IDS_SWX_LIQCA_GMAT_MMSTR"), 
				 curData.nMm);
			// nRowIdx has already moved past the combo row, so nRowIdx-1 is that combo row (2) and
			// Combo_MStressRatio writes into the row after it (3); the next increment then steps
			// past row 3 so the M*f combo lands on row 4.
			Combo_MStressRatio(0, nRowIdx-1, 2, curData.nMm);
			nRowIdx++;

			GTS2D_adp.GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRowIdx++, 1, GTS2D_adp.TM._LS("파괴 응력비(M*f)", "IDS_SWX_LIQCA_GMAT_FRACSTR"), 
				curData.nMf);
			// Same pattern for M*f: combo on row 4, value written into row 5, and the increment
			// steps past row 5 to the B0 row.
			Combo_MStressRatio(1, nRowIdx-1, 2, curData.nMf);
			nRowIdx++;

			GTS2D_adp.GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRowIdx++, 1, GTS2D_adp.TM._LS("경화함수 파라미터(B*0)", "IDS_SWX_LIQCA_GMAT_HARDFUNCP0"),
				curData.dB0);

			GTS2D_adp.GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRowIdx++, 1, GTS2D_adp.TM._LS("경화함수 파라미터(B*1)", "IDS_SWX_LIQCA_GMAT_HARDFUNCP1"),
				curData.dB1);

			GTS2D_adp.GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRowIdx++, 1, GTS2D_adp.TM._LS("경화함수 파라미터(Cf)", "IDS_SWX_LIQCA_GMAT_HARDFUNCPC"),
				curData.dCf);
			// Steps over the title row 9 styled in SetGridStyleSDMDL.
			nRowIdx++;

			GTS2D_adp.GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRowIdx++, 1, GTS2D_adp.TM._LS("이방성 손실 파라미터(Cd)", "IDS_SWX_LIQCA_GMAT_BICD"),
				curData.dCd);

			GTS2D_adp.GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRowIdx++, 1, GTS2D_adp.TM._LS("소성 기준변형율(γP*r)", "IDS_SWX_LIQCA_GMAT_PLASTICS"),
				curData.dSp);

			GTS2D_adp.GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRowIdx++, 1, GTS2D_adp.TM._LS("탄성 기준변형율(γE*r)", "IDS_SWX_LIQCA_GMAT_ELASTICS"),
				curData.dSe);

			GTS2D_adp.GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRowIdx++, 1, GTS2D_adp.TM._LS("변상후의 강성저감시의 변형율", "IDS_SWX_LIQCA_GMAT_STAFTERSTIFF"),
				curData.nSs);

			GTS2D_adp.GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRowIdx++, 1, GTS2D_adp.TM._LS("파괴 기준", "IDS_SWX_LIQCA_GMAT_DESTROY_STANDARD"),
				curData.nDs);

			GTS2D_adp.GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRowIdx++, 1, GTS2D_adp.TM._LS("모의전단시험", "IDS_SWX_LIQCA_GMAT_PLOT_SHEAR_TEST"),
				curData.nPst);

			GTS2D_adp.GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRowIdx++, 1, GTS2D_adp.TM._LS("초기전단탄성계수의 설정방법", "IDS_LIQCA_GMAT_INIT_SHEAR_ELAST"),
				curData.nInitGE);

			GTS2D_adp.GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRowIdx++, 1, GTS2D_adp.TM._LS("변상응력비의 비율(ω*m)", "IDS_LIQCA_GMAT_RESSTRESS_RATIO"),
				curData.dResStrR);

			GTS2D_adp.GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRowIdx++, 1, GTS2D_adp.TM._LS("파괴응력비의 비율(ω*f)", "IDS_LIQCA_GMAT_FRACTURE_RATIO"),
				curData.dFacStrR);

			//파괴 기준이 安福(1990)인 경우에만 비율 파라미터를 입력하자
			EnableDestructionStandard(curData.nDs == 2);
		}

		/// <summary>
		/// Same row sequence as SetGridDataSDMDL, for the LS_DPM_MODEL data class, with
		/// Combo_MStressRatioByRep so the mode rows read their values from that class.
		/// </summary>
		private void SetGridDataRepSDMDL(ref object Model)
		{
			//현재 Grid의 Model 정보를 Get
			GridManager.GetGridModel();
			int nRowIdx = GridManager.GetDataRowFirstIndex();

			//Model을 맞게 Cast
			gdbAdapter.T_GMAT_MODEL_REP_LSDMDL_CS curData = Model as gdbAdapter.T_GMAT_MODEL_REP_LSDMDL_CS;

			GridManager.SetDataValue(nRowIdx++, 1, GTS2D_adp.TM._LS("항복 조건", "IDS_SWX_LIQCA_GMAT_YIELDCON"));

			GTS2D_adp.GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRowIdx++, 1, GTS2D_adp.TM._LS("변상 응력비(M*m)", "IDS_SWX_LIQCA_GMAT_MMSTR"),
				curData.nMm);
			Combo_MStressRatioByRep(0, nRowIdx-1, 2, curData.nMm);
			nRowIdx++;

			GTS2D_adp.GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRowIdx++, 1, GTS2D_adp.TM._LS("파괴 응력비(M*f)", "IDS_SWX_LIQCA_GMAT_FRACSTR"), 
				curData.nMf);
			Combo_MStressRatioByRep(1, nRowIdx-1, 2, curData.nMf);
			nRowIdx++;

			GTS2D_adp.GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRowIdx++, 1, GTS2D_adp.TM._LS("경화함수 파라미터(B*0)", "IDS_SWX_LIQCA_GMAT_HARDFUNCP0"),
				curData.dB0);

			GTS2D_adp.GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRowIdx++, 1, GTS2D_adp.TM._LS("경화함수 파라미터(B*1)", "IDS_SWX_LIQCA_GMAT_HARDFUNCP1"),
				curData.dB1);

			GTS2D_adp.GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRowIdx++, 1, GTS2D_adp.TM._LS("경화함수 파라미터(Cf)", "IDS_SWX_LIQCA_GMAT_HARDFUNCPC"),
				curData.dCf);
			nRowIdx++;

			GTS2D_adp.GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRowIdx++, 1, GTS2D_adp.TM._LS("이방성 손실 파라미터(Cd)", "IDS_SWX_LIQCA_GMAT_BICD"),
				curData.dCd);

			GTS2D_adp.GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRowIdx++, 1, GTS2D_adp.TM._LS("소성 기준변형율(γP*r)", "IDS_SWX_LIQCA_GMAT_PLASTICS"),
				curData.dSp);

			GTS2D_adp.GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRowIdx++, 1, GTS2D_adp.TM._LS("탄성 기준변형율(γE*r)", "IDS_SWX_LIQCA_GMAT_ELASTICS"),
				curData.dSe);

			GTS2D_adp.GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRowIdx++, 1, GTS2D_adp.TM._LS("변상후의 강성저감시의 변형율", "IDS_SWX_LIQCA_GMAT_STAFTERSTIFF"),
				curData.nSs);

			GTS2D_adp.GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRowIdx++, 1, GTS2D_adp.TM._LS("파괴 기준", "IDS_SWX_LIQCA_GMAT_DESTROY_STANDARD"),
				curData.nDs);

			GTS2D_adp.GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRowIdx++, 1, GTS2D_adp.TM._LS("모의전단시험", "IDS_SWX_LIQCA_GMAT_PLOT_SHEAR_TEST"),
				curData.nPst);

			GTS2D_adp.GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRowIdx++, 1, GTS2D_adp.TM._LS("초기전단탄성계수의 설정방법", "IDS_LIQCA_GMAT_INIT_SHEAR_ELAST"),
				curData.nInitGE);

			GTS2D_adp.GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRowIdx++, 1, GTS2D_adp.TM._LS("변상응력비의 비율(ω*m)", "IDS_LIQCA_GMAT_RESSTRESS_RATIO"),
				curData.dResStrR);

			GTS2D_adp.GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRowIdx++, 1, GTS2D_adp.TM._LS("파괴응력비의 비율(ω*f)", "IDS_LIQCA_GMAT_FRACTURE_RATIO"),
				curData.dFacStrR);

			//파괴 기준이 安福(1990)인 경우에만 비율 파라미터를 입력하자
			EnableDestructionStandard(curData.nDs == 2);
		}

		/// <summary>
		/// Fills LREM_MODEL rows: 1 title, 2 to 6 M*m, M*f, B0, B1 and Cf, 7 skipped title, 8 and 9
		/// C1 and C2 with a 1/sec unit, 10 and 11 m' and θ, 12 skipped title, 13 to 18 the
		/// remaining parameters. SaveDataREMDL reads back offsets 1 to 5, 7 to 10 and 12 to 17,
		/// which are these same rows.
		/// </summary>
		private void SetGridDataREMDL(ref object Model)
		{
			//현재 Grid의 Model 정보를 Get
			int nRowIdx = GridManager.GetDataRowFirstIndex();

			//Model을 맞게 Cast
			gdbAdapter.T_GMAT_MODEL_LREMDL_CS curData = Model as gdbAdapter.T_GMAT_MODEL_LREMDL_CS;

			GridManager.SetDataValue(nRowIdx++, 1, GTS2D_adp.TM._LS("항복 조건", "IDS_SWX_LIQCA_GMAT_YIELDCON"));
			
			GTS2D_adp.GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRowIdx++, 1, GTS2D_adp.TM._LS("다이레이탄시 정수(M*m)", "IDS_SWX_LIQCA_GMAT_DOMN")
				, curData.dMm);
			GTS2D_adp.GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRowIdx++, 1, GTS2D_adp.TM._LS("파괴 응력비(M*f)", "IDS_SWX_LIQCA_GMAT_FRACSTR")
				, curData.dMf);
			GTS2D_adp.GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRowIdx++, 1, GTS2D_adp.TM._LS("경화함수 파라미터(B*0)", "IDS_SWX_LIQCA_GMAT_HARDFUNCP0")
				, curData.dB0);
			GTS2D_adp.GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRowIdx++, 1, GTS2D_adp.TM._LS("경화함수 파라미터(B*1)", "IDS_SWX_LIQCA_GMAT_HARDFUNCP1")
				, curData.dB1);
			GTS2D_adp.GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRowIdx++, 1, GTS2D_adp.TM._LS("경화함수 파라미터(Cf)", "IDS_SWX_LIQCA_GMAT_HARDFUNCPC")
				, curData.dCf);
			// Steps over the title row 7.
			nRowIdx++;

			// This helper call does not advance nRowIdx; the SetDataValue that follows writes the
			// unit text into column 3 of the same row and only then moves to the next row.
			GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRowIdx, 1, GTS2D_adp.TM._LS("점소성 파라미터(C1)", "IDS_SWX_LIQCA_GMAT_PPPC1")
				, curData.dC1, gdbAdapter.D_UNITSYS._SEC);
			GridManager.SetDataValue(nRowIdx++, 3, "1/sec");

			GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRowIdx, 1, GTS2D_adp.TM._LS("점소성 파라미터(C2)", "IDS_SWX_LIQCA_GMAT_PPPC2")
				, curData.dC2, gdbAdapter.D_UNITSYS._SEC);
			GridManager.SetDataValue(nRowIdx++, 3, "1/sec");

			GTS2D_adp.GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRowIdx++, 1, GTS2D_adp.TM._LS("점소성 파라미터(m')", "IDS_SWX_LIQCA_GMAT_PPPCF")
				, curData.dM);
			GTS2D_adp.GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRowIdx++, 1, GTS2D_adp.TM._LS("사분 콘트롤(θ)", "IDS_SWX_LIQCA_GMAT_THETA")
				, curData.dTheta);
			// Steps over the title row 12.
			nRowIdx++;

			GTS2D_adp.GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRowIdx++, 1, GTS2D_adp.TM._LS("내부구조 파라미터(σ'maf/σ'mai)", "IDS_SWX_LIQCA_GMAT_INITSPARA1")
				, curData.dInparaS);
			GTS2D_adp.GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRowIdx++, 1, GTS2D_adp.TM._LS("내부구조 파라미터(β)", "IDS_SWX_LIQCA_GMAT_INITSPARA2")
				, curData.dInparaB);
			GTS2D_adp.GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRowIdx++, 1, GTS2D_adp.TM._LS("이동경화 파라미터(A*2)", "IDS_SWX_LIQCA_GMAT_THPARAA")
				, curData.dTranparaA);
			GTS2D_adp.GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRowIdx++, 1, GTS2D_adp.TM._LS("이동경화 파라미터(B*2)", "IDS_SWX_LIQCA_GMAT_THRARAB")
				, curData.dTranparaB);
			GTS2D_adp.GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRowIdx++, 1, GTS2D_adp.TM._LS("전단계수저감 파라미터(α)", "IDS_SWX_LIQCA_GMAT_SDEPARAA")
				, curData.dShearA);
			GTS2D_adp.GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRowIdx++, 1, GTS2D_adp.TM._LS("전단계수저감 파라미터(γ)", "IDS_SWX_LIQCA_GMAT_SDEPARAR")
				, curData.dShearG);
		}

		/// <summary>
		/// SDMDL에서 m각도/m값에 대한 유도를 한다
		/// </summary>
		/// <param name="data">SDMDL</param>
		private void CalculateMm(gdbAdapter.T_GMAT_MODEL_LSDMDL_CS data)
		{
			// Converts the angle in degrees to M*m = 2·√6·sin φ / (3 − sin φ) and stores it in
			// dMm. For φ = 30°, sin φ = 0.5, so M*m = 2 × 2.449 × 0.5 / 2.5 ≈ 0.980. Because sin φ
			// is at most 1, the denominator is never below 2.
			double _dRad = Math.PI * data.dMangle / 180.0f;
			data.dMm = 2.0f *  Math.Sqrt(6.0f) * Math.Sin(_dRad) / (3.0f - Math.Sin(_dRad));
			return;
		}
		/// <summary>
		/// SDMDL에서 f값에 대한 유도를 한다
		/// </summary>
		/// <param name="data">SDMDL</param>
		private void CalculateMf(gdbAdapter.T_GMAT_MODEL_LSDMDL_CS data)
		{
			double _dRad = Math.PI * data.dInangle / 180.0f;
			// √(2/3)·6 equals 2·√6, so this gives the same value as CalculateMm for the same
			// angle: φ = 30° stores about 0.980 in dMf.
			data.dMf = Math.Sqrt(2.0/3.0) * ((6.0f * Math.Sin(_dRad)) / (3.0f - Math.Sin(_dRad)));
			return;
		}
		/// <summary>
		/// SDMDL에서 m각도/m값에 대한 유도를 한다
		/// </summary>
		/// <param name="data">SDMDL</param>
		private void CalculateMm(gdbAdapter.T_GMAT_MODEL_REP_LSDMDL_CS data)
		{
			// Same conversion as the LS_DM overload, applied to the LS_DPM_MODEL data class.
			double _dRad = Math.PI * data.dMangle / 180.0f;
			data.dMm = 2.0f *  Math.Sqrt(6.0f) * Math.Sin(_dRad) / (3.0f - Math.Sin(_dRad));
			return;
		}
		/// <summary>
		/// SDMDL에서 f값에 대한 유도를 한다
		/// </summary>
		/// <param name="data">SDMDL</param>
		private void CalculateMf(gdbAdapter.T_GMAT_MODEL_REP_LSDMDL_CS data)
		{
			// Same conversion as the LS_DM overload of CalculateMf, applied to the LS_DPM_MODEL
			// data class.
			double _dRad = Math.PI * data.dInangle / 180.0f;
			data.dMf = Math.Sqrt(2.0/3.0) * ((6.0f * Math.Sin(_dRad)) / (3.0f - Math.Sin(_dRad)));
			return;
		}

		/// <summary>
		/// Grid의 Data를 Model에 반영
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		internal bool SaveDataSDMDL(gdbAdapter.T_GMAT_MODEL_LSDMDL_CS data)
		{
			//현재 Grid의 Model 정보를 Get
			int nRowIdx = GridManager.GetDataRowFirstIndex();
			// Returns false when the grid cannot be read back, true after data has been updated.
			// Offsets below are relative to the first data row, so offset 1 is the M*m mode combo
			// on row 2; the value column is one past the first data column.
			int nColIdx = GridManager.GetDataColFirstIndex() + 1;

			// Offsets 2, 4 to 7 and 9 to 11 are rows 3, 5 to 8 and 10 to 12, the plain double
			// cells. The combo offsets 1, 3 and 12 to 15 are parsed separately below, and the
			// ratio offsets 16 and 17 are not in this list.
			foreach ( int nOffset in new int[] { 2, 4, 5, 6, 7, 9, 10, 11 } )
				if ( !( GridManager.GetDataValue( nRowIdx + nOffset, nColIdx ) is double ) )
					return false;

			object objValue;
			objValue = GridManager.GetDataValue( nRowIdx + 1, nColIdx );
			// A combo cell is parsed as an unsigned int from its text. When the cell holds DBNull
			// the field keeps the value it already had; other text that does not parse sets it to
			// 0, which selects the angle branch below.
			if ( objValue != System.DBNull.Value && !UInt32.TryParse( objValue.ToString(), out data.nMm ) )
				data.nMm = 0;
			//M=2*(6)^0.5*sin(변상각 φm)/(3-sin(변상각 φm))
			if(data.nMm == 0)
			{
				objValue = GridManager.GetDataValue( nRowIdx + 2, nColIdx );
				// The main value cells were checked above, so an empty or non-double one returned
				// false before data was changed. The ω*m and ω*f cells are still cast straight to
				// double.
				data.dMangle = (double)objValue;
				CalculateMm(data);
			}
			else
			{
				// Direct input: the value row holds M*m itself, and dMangle keeps its previous
				// value.
				objValue = GridManager.GetDataValue( nRowIdx + 2, nColIdx );
				data.dMm = (double)objValue;
			}

			objValue = GridManager.GetDataValue( nRowIdx + 3, nColIdx );
			if ( objValue != System.DBNull.Value && !UInt32.TryParse( objValue.ToString(), out data.nMf ) )
				data.nMf = 0;
			// Same choice for M*f: 0 reads the friction angle at offset 4 and derives dMf through
			// CalculateMf, any other mode takes the cell itself as dMf.
			if(data.nMf == 0)
			{
				objValue = GridManager.GetDataValue( nRowIdx + 4, nColIdx );
				data.dInangle = (double)objValue;
				CalculateMf(data);
			}
			else
			{
				objValue = GridManager.GetDataValue( nRowIdx + 4, nColIdx );
				data.dMf = (double)objValue;
			}

			objValue = GridManager.GetDataValue( nRowIdx + 5, nColIdx );
			data.dB0 = (double)objValue;

			objValue = GridManager.GetDataValue( nRowIdx + 6, nColIdx );
			data.dB1 = (double)objValue;

			objValue = GridManager.GetDataValue( nRowIdx + 7, nColIdx );
			data.dCf = (double)objValue;

			objValue = GridManager.GetDataValue( nRowIdx + 9, nColIdx );
			data.dCd = (double)objValue;

			objValue = GridManager.GetDataValue( nRowIdx + 10, nColIdx );
			data.dSp = (double)objValue;

			objValue = GridManager.GetDataValue( nRowIdx + 11, nColIdx );
			data.dSe = (double)objValue;

			// Offsets 12 to 15 are the option combos on rows 13 to 16, parsed the same way as the
			// mode combos.
			objValue = GridManager.GetDataValue( nRowIdx + 12, nColIdx );
			if ( objValue != System.DBNull.Value && !UInt32.TryParse( objValue.ToString(), out data.nSs ) )
				data.nSs = 0;

			objValue = GridManager.GetDataValue( nRowIdx + 13, nColIdx );
			if ( objValue != System.DBNull.Value && !UInt32.TryParse( objValue.ToString(), out data.nDs ) )
				data.nDs = 0;

			objValue = GridManager.GetDataValue( nRowIdx + 14, nColIdx );
			if ( objValue != System.DBNull.Value && !UInt32.TryParse( objValue.ToString(), out data.nPst ) )
				data.nPst = 0;

			objValue = GridManager.GetDataValue( nRowIdx + 15, nColIdx );
			if ( objValue != System.DBNull.Value && !UInt32.TryParse( objValue.ToString(), out data.nInitGE ) )
				data.nInitGE = 0;

			// The ratio rows 17 and 18 are read only under failure criterion 2, the case in which
			// EnableDestructionStandard enables them; for criteria 0 and 1 dResStrR and dFacStrR
			// keep their previous values.
			if(data.nDs == 2)
			{
				objValue = GridManager.GetDataValue( nRowIdx + 16, nColIdx );
				data.dResStrR = (double)objValue;

				objValue = GridManager.GetDataValue( nRowIdx + 17, nColIdx );
				data.dFacStrR = (double)objValue;
			}

			return true;
		}

		/// <summary>
		/// Grid의 Data를 Model에 반영
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		internal bool SaveDataRepSDMDL(gdbAdapter.T_GMAT_MODEL_REP_LSDMDL_CS data)
		{
			//현재 Grid의 Model 정보를 Get
			int nRowIdx = GridManager.GetDataRowFirstIndex();
			// Mirror of SaveDataSDMDL for the LS_DPM_MODEL data class, with the same offsets,
			// checks and angle conversions; both have to stay aligned with the shared layout.
			int nColIdx = GridManager.GetDataColFirstIndex() + 1;

			foreach ( int nOffset in new int[] { 2, 4, 5, 6, 7, 9, 10, 11 } )
				if ( !( GridManager.GetDataValue( nRowIdx + nOffset, nColIdx ) is double ) )
					return false;

			object objValue;
			objValue = GridManager.GetDataValue( nRowIdx + 1, nColIdx );
			if ( objValue != System.DBNull.Value && !UInt32.TryParse( objValue.ToString(), out data.nMm ) )
				data.nMm = 0;
			//M=2*(6)^0.5*sin(변상각 φm)/(3-sin(변상각 φm))
			if(data.nMm == 0)
			{
				objValue = GridManager.GetDataValue( nRowIdx + 2, nColIdx );
				data.dMangle = (double)objValue;
				CalculateMm(data);
			}
			else
			{
				objValue = GridManager.GetDataValue( nRowIdx + 2, nColIdx );
				data.dMm = (double)objValue;
			}

			objValue = GridManager.GetDataValue( nRowIdx + 3, nColIdx );
			if ( objValue != System.DBNull.Value && !UInt32.TryParse( objValue.ToString(), out data.nMf ) )
				data.nMf = 0;
			if(data.nMf == 0)
			{
				objValue = GridManager.GetDataValue( nRowIdx + 4, nColIdx );
				data.dInangle = (double)objValue;
				CalculateMf(data);
			}
			else
			{
				objValue = GridManager.GetDataValue( nRowIdx + 4, nColIdx );
				data.dMf = (double)objValue;
			}

			objValue = GridManager.GetDataValue( nRowIdx + 5, nColIdx );
			data.dB0 = (double)objValue;

			objValue = GridManager.GetDataValue( nRowIdx + 6, nColIdx );
			data.dB1 = (double)objValue;

			objValue = GridManager.GetDataValue( nRowIdx + 7, nColIdx );
			data.dCf = (double)objValue;

			objValue = GridManager.GetDataValue( nRowIdx + 9, nColIdx );
			data.dCd = (double)objValue;

			objValue = GridManager.GetDataValue( nRowIdx + 10, nColIdx );
			data.dSp = (double)objValue;

			objValue = GridManager.GetDataValue( nRowIdx + 11, nColIdx );
			data.dSe = (double)objValue;

			objValue = GridManager.GetDataValue( nRowIdx + 12, nColIdx );
			if ( objValue != System.DBNull.Value && !UInt32.TryParse( objValue.ToString(), out data.nSs ) )
				data.nSs = 0;

			objValue = GridManager.GetDataValue( nRowIdx + 13, nColIdx );
			if ( objValue != System.DBNull.Value && !UInt32.TryParse( objValue.ToString(), out data.nDs ) )
				data.nDs = 0;

			objValue = GridManager.GetDataValue( nRowIdx + 14, nColIdx );
			if ( objValue != System.DBNull.Value && !UInt32.TryParse( objValue.ToString(), out data.nPst ) )
				data.nPst = 0;

			objValue = GridManager.GetDataValue( nRowIdx + 15, nColIdx );
			if ( objValue != System.DBNull.Value && !UInt32.TryParse( objValue.ToString(), out data.nInitGE ) )
				data.nInitGE = 0;

			if(data.nDs == 2)
			{
				objValue = GridManager.GetDataValue( nRowIdx + 16, nColIdx );
				data.dResStrR = (double)objValue;

				objValue = GridManager.GetDataValue( nRowIdx + 17, nColIdx );
				data.dFacStrR = (double)objValue;
			}

			return true;
		}

		/// <summary>
		/// Grid의 Data를 Model에 반영
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		internal bool SaveDataREMDL(gdbAdapter.T_GMAT_MODEL_LREMDL_CS data)
		{
			// Reads every LREM_MODEL value as a double. The check list holds every offset read
			// below, so a single non-double cell returns false with data untouched; only the title
			// offsets 6 and 11 (rows 7 and 12) are left out.
			int nRowIdx = GridManager.GetDataRowFirstIndex();
			int nColIdx = GridManager.GetDataColFirstIndex() + 1;

			foreach ( int nOffset in new int[] { 1, 2, 3, 4, 5, 7, 8, 9, 10, 12, 13, 14, 15, 16, 17 } )
				if ( !( GridManager.GetDataValue( nRowIdx + nOffset, nColIdx ) is double ) )
					return false;

			object objValue;
			objValue = GridManager.GetDataValue( nRowIdx + 1, nColIdx );
			data.dMm = (double)objValue;

			objValue = GridManager.GetDataValue( nRowIdx + 2, nColIdx );
			data.dMf = (double)objValue;

			objValue = GridManager.GetDataValue( nRowIdx + 3, nColIdx );
			data.dB0 = (double)objValue;

			objValue = GridManager.GetDataValue( nRowIdx + 4, nColIdx );
			data.dB1 = (double)objValue;

			objValue = GridManager.GetDataValue( nRowIdx + 5, nColIdx );
			data.dCf = (double)objValue;

			// C1 and C2 are stored as the cell shows them; the 1/sec text in column 3 is not read
			// back.
			objValue = GridManager.GetDataValue( nRowIdx + 7, nColIdx );
			data.dC1 = (double)objValue;
			
			objValue = GridManager.GetDataValue( nRowIdx + 8, nColIdx );
			data.dC2 = (double)objValue;

			objValue = GridManager.GetDataValue( nRowIdx + 9, nColIdx );
			data.dM = (double)objValue;

			objValue = GridManager.GetDataValue( nRowIdx + 10, nColIdx );
			data.dTheta = (double)objValue;

			objValue = GridManager.GetDataValue( nRowIdx + 12, nColIdx );
			data.dInparaS = (double)objValue;

			objValue = GridManager.GetDataValue( nRowIdx + 13, nColIdx );
			data.dInparaB = (double)objValue;

			objValue = GridManager.GetDataValue( nRowIdx + 14, nColIdx );
			data.dTranparaA = (double)objValue;

			objValue = GridManager.GetDataValue( nRowIdx + 15, nColIdx );
			data.dTranparaB = (double)objValue;

			objValue = GridManager.GetDataValue( nRowIdx + 16, nColIdx );
			data.dShearA = (double)objValue;

			objValue = GridManager.GetDataValue( nRowIdx + 17, nColIdx );
			data.dShearG = (double)objValue;

			return true;
		}
		#endregion


		#region DB GRID EVENT
		/// <summary>
		/// Grid의 버튼 기능 처리
		/// </summary>
		/// <param name="rowIndex"></param>
		/// <param name="colIndex"></param>
		private void OnCellButtonClicked( int rowIndex, int colIndex )
		{
		}

		/// <summary>
		/// Grid의 값 변경 처리
		/// </summary>
		/// <param name="rowIndex"></param>
		/// <param name="colIndex"></param>
		/// <param name="dataValue"></param>
		/// <param name="activeText"></param>
		private void OnCellChanged( int rowIndex, int colIndex, object dataValue, string activeText)
		{
			// Routes cell edits to the handler for the model kind captured by the latest
			// Initialize call; kinds without a layout ignore edits.
			switch( _curModel )
			{
				case gdbAdapter.D_GMAT_MODEL.LS_D_MODEL:
					break;
				case gdbAdapter.D_GMAT_MODEL.LS_DM_MODEL:
					CellChangedSDMDL(rowIndex, colIndex, dataValue, activeText);
					break;
				case gdbAdapter.D_GMAT_MODEL.LS_DP_MODEL:
					break;
				case gdbAdapter.D_GMAT_MODEL.LS_DPM_MODEL:
					CellChangedRepSDMDL(rowIndex, colIndex, dataValue, activeText);
					break;
				case gdbAdapter.D_GMAT_MODEL.EL_MODEL:
					break;
				case gdbAdapter.D_GMAT_MODEL.LREM_MODEL:
					CellChangedREMDL(rowIndex, colIndex, dataValue, activeText);
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// 변상 응력비(M*m)와 파괴 응력비(M*f)에 대한 Combo Box로 인한 모델 변화
		/// </summary>
		/// <param name="nType">0 : 변상 응력비(M*m)		1 : 파괴 응력비(M*f)</param>
		/// <param name="nRow">Combo_Box가 일어난 행</param>
		/// <param name="nCol">Combo_Box가 일어난 열</param>
		/// <param name="nCombo">Combo_Box의 결과 수치</param>
		private void Combo_MStressRatio(int nType, int nRow, int nCol, UInt32 nCombo)
		{
			// Rewrites the row below a mode combo (nRow + 1) with the label, unit and value for
			// the chosen mode. nType 0 is M*m, 1 is M*f; nCombo 0 shows the angle in degrees, any
			// other value shows the ratio itself with no unit. Values come from _Model, so
			// switching modes shows the stored figure for that mode, not a conversion of what the
			// cell currently holds. Example: nType 0, nRow 2, nCombo 0 puts dMangle into row 3.
			gdbAdapter.T_GMAT_MODEL_LSDMDL_CS ModelData = _Model as gdbAdapter.T_GMAT_MODEL_LSDMDL_CS;

			if(nType == 0)
			{
				//변상응력비
				if(nCombo == 0)
					GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow+1, 1, GTS2D_adp.TM._LS("변상각φm","IDS_SWX_LIQCA_GMAT_MMANGLE") , ModelData.dMangle, gdbAdapter.D_UNITSYS._DEGREE);
				else
					GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow+1, 1, GTS2D_adp.TM._LS("직접 입력","IDS_SWX_LIQCA_GMAT_DIRECTINPUT") , ModelData.dMm, gdbAdapter.D_UNITSYS._NONE);
			}
			else
			{
				//파괴응력비인 경우
				if(nCombo == 0)
					GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow+1, 1, GTS2D_adp.TM._LS("내부마찰각φ","IDS_SWX_LIQCA_GMAT_INFRICANGLE") , ModelData.dInangle, gdbAdapter.D_UNITSYS._DEGREE);
				else
					GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow+1, 1, GTS2D_adp.TM._LS("직접 입력","IDS_SWX_LIQCA_GMAT_DIRECTINPUT") , ModelData.dMf, gdbAdapter.D_UNITSYS._NONE);
			}		
		}

		/// <summary>
		/// Same behaviour as Combo_MStressRatio, reading from _Model as the LS_DPM_MODEL data
		/// class.
		/// </summary>
		private void Combo_MStressRatioByRep(int nType, int nRow, int nCol, UInt32 nCombo)
		{
			gdbAdapter.T_GMAT_MODEL_REP_LSDMDL_CS ModelData = _Model as gdbAdapter.T_GMAT_MODEL_REP_LSDMDL_CS;

			if(nType == 0)
			{
				if(nCombo == 0)
					GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow+1, 1, GTS2D_adp.TM._LS("변상각φm","IDS_SWX_LIQCA_GMAT_MMANGLE") , ModelData.dMangle, gdbAdapter.D_UNITSYS._DEGREE);
				else
					GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow+1, 1, GTS2D_adp.TM._LS("직접 입력","IDS_SWX_LIQCA_GMAT_DIRECTINPUT") , ModelData.dMm, gdbAdapter.D_UNITSYS._NONE);
			}
			else
			{
				if(nCombo == 0)
					GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow+1, 1, GTS2D_adp.TM._LS("내부마찰각φ","IDS_SWX_LIQCA_GMAT_INFRICANGLE") , ModelData.dInangle, gdbAdapter.D_UNITSYS._DEGREE);
				else
					GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow+1, 1, GTS2D_adp.TM._LS("직접 입력","IDS_SWX_LIQCA_GMAT_DIRECTINPUT") , ModelData.dMf, gdbAdapter.D_UNITSYS._NONE);
			}		
		}

		/// <summary>
		/// bEnable = 파괴 기준이 安福(1990)인 경우 True (ω*m, ω*f 입력창 Active)
		/// </summary>
		/// <param name="bEnable"></param>
		private void EnableDestructionStandard(bool bEnable)
		{
			// Rows 17 and 18 of column 2 are the ω*m and ω*f value cells written last by the LS_DM
			// and LS_DPM fill methods. Disabled cells get the control background and near-white
			// text so they look inactive; the save methods read them only when the failure
			// criterion is 2.
			Syncfusion.Windows.Forms.Grid.GridModel gridModel = GridManager.GetGridModel();
			int nCol = 2;
			gridModel[17, nCol].Enabled = bEnable;
			gridModel[17, nCol].TextColor = bEnable ? Color.Black : Color.WhiteSmoke;
			gridModel[17, nCol].BackColor = bEnable ? Color.White : SystemColors.Control;

			gridModel[18, nCol].Enabled = bEnable;
			gridModel[18, nCol].TextColor = bEnable ? Color.Black : Color.WhiteSmoke;
			gridModel[18, nCol].BackColor = bEnable ? Color.White : SystemColors.Control;

			// Redraws so the colour change shows at once, both on a combo change and during
			// Initialize.
			gridModel.Refresh();

			return ;
		}

		/// <summary>
		/// SDMDL에 대한 CellChange 이벤트 처리		
		/// </summary>
		/// <param name="rowIndex"></param>
		/// <param name="colIndex"></param>
		/// <param name="dataValue"></param>
		/// <param name="activeText"></param>
		private void CellChangedSDMDL(int rowIndex, int colIndex, object dataValue, string activeText)
		{
			// Handles only the three combo cells of the LS_DM layout, all in column 2: rows 2 and
			// 4 switch the mode row beneath them, and row 14 toggles the ratio rows. Any other
			// cell returns before the refresh.
			Syncfusion.Windows.Forms.Grid.GridModel gridModel = GridManager.GetGridModel();

			//변상응력비의 Combo Box인 경우 => 2행 2열
			if(colIndex == 2 && rowIndex == 2)
			{
				// The mode is chosen by comparing the shown text with the localized angle label;
				// any other text, including the direct-input option, counts as mode 1.
				if(activeText == GTS2D_adp.TM._LS("변상각φm","IDS_SWX_LIQCA_GMAT_MMANGLE"))
					Combo_MStressRatio(0, rowIndex, colIndex, 0);
				else
					Combo_MStressRatio(0, rowIndex, colIndex, 1);
			}
			//파괴응력비의 Combo Box인 경우 => 4행 2열
			else if(colIndex == 2 && rowIndex == 4)
			{
				if(activeText == GTS2D_adp.TM._LS("내부마찰각φ","IDS_SWX_LIQCA_GMAT_INFRICANGLE"))
					Combo_MStressRatio(1, rowIndex, colIndex, 0);
				else
					Combo_MStressRatio(1, rowIndex, colIndex, 1);
			}
				//파괴 기준 Combo Box인 경우 => 14행 2열
			else if(colIndex == 2 && rowIndex == 14)
			{
				// The criterion is compared as text against the combo value 2, matching the nDs ==
				// 2 test used when filling and saving.
				if(dataValue.ToString() == "2")
					EnableDestructionStandard(true);
				else
					EnableDestructionStandard(false);
			}
			else
				return ;

			gridModel.Refresh();
		}

		/// <summary>
		/// Same cell handling as CellChangedSDMDL, routed to Combo_MStressRatioByRep for the
		/// LS_DPM_MODEL data class.
		/// </summary>
		private void CellChangedRepSDMDL(int rowIndex, int colIndex, object dataValue, string activeText)
		{
			Syncfusion.Windows.Forms.Grid.GridModel gridModel = GridManager.GetGridModel();

			if(colIndex == 2 && rowIndex == 2)
			{
				if(activeText == GTS2D_adp.TM._LS("변상각φm","IDS_SWX_LIQCA_GMAT_MMANGLE"))
					Combo_MStressRatioByRep(0, rowIndex, colIndex, 0);
				else
					Combo_MStressRatioByRep(0, rowIndex, colIndex, 1);
			}
			else if(colIndex == 2 && rowIndex == 4)
			{
				if(activeText == GTS2D_adp.TM._LS("내부마찰각φ","IDS_SWX_LIQCA_GMAT_INFRICANGLE"))
					Combo_MStressRatioByRep(1, rowIndex, colIndex, 0);
				else
					Combo_MStressRatioByRep(1, rowIndex, colIndex, 1);
			}
			else if(colIndex == 2 && rowIndex == 14)
			{
				if(dataValue.ToString() == "2")
					EnableDestructionStandard(true);
				else
					EnableDestructionStandard(false);
			}
			else
				return ;

			gridModel.Refresh();
		}

		private void CellChangedREMDL(int rowIndex, int colIndex, object dataValue, string activeText)
		{
		}


		/// <summary>
		/// Grid의 Cell 내부가 변할 시 이벤트 처리
		/// </summary>
		/// <param name="rowIndex"></param>
		/// <param name="colIndex"></param>
		private void OnCellMoved( int rowIndex, int colIndex)
		{
			Syncfusion.Windows.Forms.Grid.GridModel gridModel = GridManager.GetGridModel();
			// Clears the display format of the cell that became current, whatever the model kind.
			gridModel[rowIndex, colIndex].Format = "";
		}

		/// <summary>
		/// Grid의 Cell 내부 변화를 Model에 반영
		/// </summary>
		/// <param name="rowIndex"></param>
		/// <param name="colIndex"></param>
		private void OnEditingComplete(int rowIndex, int colIndex)
		{
			// Runs for every model kind after a cell edit is committed, and works only on the
			// style of the edited cell.
			Syncfusion.Windows.Forms.Grid.GridStyleInfo styleInfo = GridManager.GetCellStyleInfo( rowIndex, colIndex );

			//GridPreview용 Value로 그 Cell내부에 Formula처리를 한다.
			GTS2D_adp.GridStyleHelper.UpdateCellExpFormulaOnGeneralType(ref styleInfo, 3, false);
		}
		#endregion
	}
}
