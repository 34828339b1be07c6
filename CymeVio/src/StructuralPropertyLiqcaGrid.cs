/*
 * Shows one structural property record in a property-style grid and writes the edited cells back
 * into it. The record is a beam, joint, MPC or joint nonlinear-spring type, chosen by D_SPRO_TYPE.
 * Initialize sizes the grid for that type and applies column and per-row cell styles and read-only
 * flags. It then fills the cells from the model object, hides dependent rows and wires the cell
 * event handlers. The matching SaveData_* method reads the cells back into the same record object
 * that the fill step stored in a typed field, so Initialize must run first. Cell-change handlers
 * keep the dependent rows (Rayleigh damping coefficients, beam nonlinear options) and the
 * nonlinear graph window in step with the check, radio and combo cells.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Microsoft.Win32;

using gdbAdapter;
using GTS2D_adp;

using MAF.UI.Forms.Grid;
using MLib;

using SL = GTS2D_adp.GridStyleHelper;

using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;

#endregion

namespace CymeVio {
	/// <summary>
	/// Implements DBUpdateConnector and registers with NotifyCtrl while its window handle exists.
	/// GetIDKey forwards to the parent form, so InitParent must be called before anything asks for
	/// the key.
	/// </summary>
	public class StructuralPropertyLiqcaGrid : MAF.UI.Forms.Grid.MIDASGridEditComponent, DBUpdateConnector {
        #region -Constructor & Private Data

        /// <summary>
        /// Designer container; Dispose releases it only when called with disposing set to true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Set by InitParent; GetIDKey dereferences it without a null check.
		/// </summary>
		private StructuralPropertyLiqcaForm _parentForm = null;
		/// <summary>
		/// Current record type; it picks the branch in every style, read-only, fill, show/hide and
		/// cell-change dispatcher. Initialize assigns it before sizing the grid.
		/// </summary>
		private D_SPRO_TYPE _curModel;
		/// <summary>
		/// Only the field matching _curModel is filled, by an 'as' cast of the model passed to
		/// Initialize. SaveData_* writes into that same object, so the caller's record is changed
		/// in place.
		/// </summary>
		private T_SPRO_LIQCA_BEAM_CS        _beamD      = null;
		private T_SPRO_LIQCA_JOINT_CS       _jointD     = null;
		private T_SPRO_LIQCA_MPC_CS         _mpcD       = null;
		private T_SPRO_LIQCA_JOINT_NSPR_CS  _jointNSprD = null;
		/// <summary>
		/// Keeps the style object built for the beam symmetry radio button on row 8.
		/// </summary>
		private GridStyleInfo _styleInfo_sym;

		/// <summary>
		/// Disposes the designer components before handing off to the base control.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Clean up any resources being used.
			if ( disposing ) {
				if ( this.components != null ) {
					this.components.Dispose();
				}
			}

			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle41 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
			Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle42 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
			Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle43 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
			Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle44 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
			Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle45 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();

			this.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            gridBaseStyle41.Name = "Row Header";
            gridBaseStyle41.StyleInfo.BaseStyle = "Header";
            gridBaseStyle41.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridBaseStyle41.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(203,199,184), System.Drawing.Color.FromArgb(238,234,216));

            gridBaseStyle42.Name = "MIDAS Header";
            gridBaseStyle42.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.WindowFrame, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            gridBaseStyle42.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.WindowFrame, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            gridBaseStyle42.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.WindowFrame, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            gridBaseStyle42.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.WindowFrame, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            gridBaseStyle42.StyleInfo.CellType = "Static";
            gridBaseStyle42.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridBaseStyle42.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Silver);
            gridBaseStyle42.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;

            gridBaseStyle43.Name = "Column Header";
            gridBaseStyle43.StyleInfo.BaseStyle = "Header";
            gridBaseStyle43.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;

            gridBaseStyle44.Name = "Standard";
            gridBaseStyle44.StyleInfo.Font.Facename = "Tahoma";
            gridBaseStyle44.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridBaseStyle45.Name = "Header";
            gridBaseStyle45.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle45.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle45.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle45.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle45.StyleInfo.CellType = "Header";
            gridBaseStyle45.StyleInfo.Font.Bold = true;
            gridBaseStyle45.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
            gridBaseStyle45.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;

            this.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle41, //Row Header
            gridBaseStyle42, //MIDAS Header
            gridBaseStyle43, //Column Header
            gridBaseStyle44, //Standard
            gridBaseStyle45}); //Header

            this.Name = "StructuralPropertyLiqcaGrid";
            this.Size = new System.Drawing.Size(700, 532);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Builds only the base styles and size; rows, columns and data come later from Initialize.
		/// </summary>
		public StructuralPropertyLiqcaGrid()
		{
			InitializeComponent();
		}
        #endregion

        /// <summary>
        /// Looks up the nonlinear graph window by its form name and closes it if it is open.
        /// Initialize, and unchecking the beam nonlinear box, both rely on this.
        /// </summary>
        public void NonlineaerCloseForm() {
			MFormBase form = MFormBase.FindFormByName("StructuralPropertyLShowForm");
			if (form != null) {
				form.Close();
			}
		}

		/// <summary>
		/// Must be called before GetIDKey, which reads the stored parent.
		/// </summary>
		public void InitParent(StructuralPropertyLiqcaForm parentForm) {
			_parentForm = parentForm;
		}

		/// <summary>
		/// Rebuilds the whole grid for one record type. The order is: clear, size, style, import,
		/// set read-only, fill, hide rows, wire events. Example for a beam: 24 data rows plus 1
		/// header row give m_nRowCount 25, and 1 header column plus caption, value and unit give 4
		/// columns.
		/// </summary>
		internal void Initialize(D_SPRO_TYPE nModel, object Model) {
			NonlineaerCloseForm();
			// 0. 현재 폼에서 쓰이는 Model을 설정
			GridParam param = new GridParam(); 
			GridManager.ClearGrid();
			GridManager.BeginUpdate();
			_curModel = nModel;

			// Each count must match the highest data row that the type's fill and save code uses:
			// beam 24, joint 11 (ks through α1), MPC 3, joint nonlinear spring 14 (ks through α1).
			int nDataRow = 0;
			switch (_curModel) {
				case D_SPRO_TYPE.LIQCA_BEAM:	nDataRow = 24; break;
				case D_SPRO_TYPE.LIQCA_JOINT:	nDataRow = 11; break;
				case D_SPRO_TYPE.LIQCA_MPC:		nDataRow = 3; break;
				case D_SPRO_TYPE.LIQCA_JT_NSPR: nDataRow = 14; break;
				// For any other type the method returns here, after the grid has already been
				// cleared and BeginUpdate called.
				default: return;
			}
            
			// 1. Row/Col 헤더 갯수를 설정하고
			param.m_nRowHeaderCount = 1;
			param.m_nColHeaderCount = 1;
			// The row header and column header are given size 0, so only data rows and columns are
			// visible.
			param.m_aRowHeightInfo.Add(new GridRowHeight(0, 0));
			param.m_aColWidthInfo.Add(new GridColWidth(0, 0));
			// 2. Row/Col Count를 설정하고
			param.m_nRowCount = param.m_nRowHeaderCount + nDataRow;
			// Data columns are 1 caption, 2 value and 3 unit, which is why the rest of the file
			// uses column 1 for check and radio cells and column 2 (nFirstCol + 1) for numbers.
			param.m_nColumnCount = param.m_nColHeaderCount + 3;
			// 3. Row/Col Size를 설정
			int nRowFirstIndex = param.m_nRowHeaderCount;
			int nColFirstIndex = param.m_nColHeaderCount;
			int nDataRowHeight = 18;
			// Covers data rows 1 to m_nRowCount - 1; row 0 keeps the zero height added above.
			for (int i = nRowFirstIndex; i < param.m_nRowCount; i++) {
				param.m_aRowHeightInfo.Add(new GridRowHeight(i, nDataRowHeight));
			}

			// The widths of columns 1 to 3 are fixed here and are not recalculated from content.
			param.m_aColWidthInfo.Add(new GridColWidth(nColFirstIndex, 160)); // Caption
			param.m_aColWidthInfo.Add(new GridColWidth(nColFirstIndex + 1, 100)); // Values
			param.m_aColWidthInfo.Add(new GridColWidth(nColFirstIndex + 2, 76)); // Units
			// 4. GridRange 생성
			GridRangeStyle[] newStyle = new GridRangeStyle[5];

			// Caption Style
			SL.MakeStaticCellType_CommonFont(out newStyle[0], GridRangeInfo.Cols(nColFirstIndex, nColFirstIndex), string.Empty);
			// Caption column is a static grey cell. Per-row styles added later by
			// SetGridStyleByModel override it for check, radio and caption rows.
			newStyle[0].StyleInfo.BackColor = SystemColors.Control;
			param.m_aGridRangeStyles.Add(newStyle[0]);

			// Data Style
			SL.MakeTextBoxCellType_Right(out newStyle[1], GridRangeInfo.Cols(nColFirstIndex+1, nColFirstIndex+1), typeof(Double));
			// Value cells are typed Double, which the (double) casts in the SaveData_* methods
			// depend on.
			newStyle[1].StyleInfo.BackColor = Color.White;
			param.m_aGridRangeStyles.Add(newStyle[1]); 

			// Units Style
			SL.MakeStaticCellType_RegularFont(out newStyle[2], GridRangeInfo.Cols(nColFirstIndex+2, nColFirstIndex+2), string.Empty);
			// Unit column is static; its text comes from the unit-type row helper used during the
			// fill.
			newStyle[2].StyleInfo.BackColor = SystemColors.Control;
			param.m_aGridRangeStyles.Add(newStyle[2]);

			// Button Style
			if (_curModel == D_SPRO_TYPE.LIQCA_BEAM) {
				// A push button is added only for the beam grid, in the unit column of row 6.
				// Clicking it reaches OnGridellButtonClicked, which opens the nonlinear graph
				// window.
				SL.MakePushButtonCellType_Raised(out newStyle[3], GridRangeInfo.Cell(6, 3), "...");
				newStyle[3].StyleInfo.Font.Size = 8f;
				param.m_aGridRangeStyles.Add(newStyle[3]);
			}
            
			// 5. 모델에 따른 GridStyle 설정
			SetGridStyleByModel(ref param, ref Model);

			// 6. 최종 완료
			GridManager.SetImportGridParam(param);
			// Read-only flags are set after the parameters are imported, so they act on the
			// rebuilt cells.
			SetGridReadOnlyByModel();
			// Must come before SetShowHideRow, because the show/hide methods read the typed record
			// fields assigned during the fill.
			SetGridDataByModel(ref Model);
			SetShowHideRow(ref Model);
			
			// Closes the BeginUpdate started before the type check, so the grid redraws once with
			// all styles and values.
			GridManager.EndUpdate();
			GridManager.Refresh();
			// Events handler
			GridManager.CELLButtonClicked = new GridEditManager._DCellButtonClicked(OnCellButtonClicked);
			GridManager.CELLCanged = new GridEditManager._DCellChanged(OnCellChanged);
			GridManager.CELLMoved = new GridEditManager._DCellMoved(OnCellMoved);
			GridManager.CELLEditingComplete = new GridEditManager._DCellEditingComplete(OnEditingComplete);
			// After this line, the button-click delegate in effect is OnGridellButtonClicked.
			GridManager.CELLButtonClicked = new GridEditManager._DCellButtonClicked(OnGridellButtonClicked);

			// Runs last because it reads the check, combo and radio texts written by the fill step
			// to decide which beam rows are visible.
			if (_curModel == D_SPRO_TYPE.LIQCA_BEAM) {
				UpdateBeamControls();
			}
		}

		/// <summary>
		/// MPC and the other types each get their own style method; an unlisted type adds no
		/// per-row styles.
		/// </summary>
		private void SetGridStyleByModel(ref GridParam param, ref object Model) {
			switch (_curModel) {
				case D_SPRO_TYPE.LIQCA_BEAM: 
					SetGridStyle_BEAM(ref param);
					break;
				case D_SPRO_TYPE.LIQCA_JOINT:
					SetGridStyle_JOINT(ref param);
					break;
				case D_SPRO_TYPE.LIQCA_MPC:
					SetGridStyle_MPC(ref param);
					break;
				case D_SPRO_TYPE.LIQCA_JT_NSPR:
					SetGridStyle_JointNSpr(ref param);
					break;
			}
		}

		/// <summary>
		/// Beam row layout: row 3 is the Rayleigh check, and row 6 holds the nonlinear check, the
		/// model combo in column 2 and the button in column 3. Rows 8 and 10 are radio groups. Rows
		/// 7, 9, 12, 17 and 22 are full-width caption rows. Nine of the twenty array slots are
		/// used.
		/// </summary>
		private void SetGridStyle_BEAM(ref GridParam param) {
			int nIndex = 0;
			GridRangeStyle[] newStyle = new GridRangeStyle[20];
			GridRangeInfo range = null;
			int row = 3;

			// 3
			SL.MakeCheckCellType_NumTypeValue(out newStyle[nIndex], GridRangeInfo.Cell(row, 1));
			newStyle[nIndex].StyleInfo.Description = TM._LS("Rayleigh 감쇠 사용", "IDS_SWX_LIQCA_GMAT_RAY_USED");
			newStyle[nIndex].StyleInfo.BackColor = System.Drawing.Color.White;
			param.m_aGridRangeStyles.Add(newStyle[nIndex++]);
			// Covering columns 1 to 3 lets the check box description run across the whole row.
			range = GridRangeInfo.Cells(row, 1, row, 3);
			param.m_aCoveredRangeInfo.Add(range);
			// 6
			row = 6;
			SL.MakeCheckCellType_NumTypeValue(out newStyle[nIndex], GridRangeInfo.Cell(row, 1));
			newStyle[nIndex].StyleInfo.Description = TM._LS("비선형 고려", "IDS_SWX_LIQCA_SPRO_NONLINEAR");
			param.m_aGridRangeStyles.Add(newStyle[nIndex++]);
			// Row 6 covers only column 1, leaving column 2 free for the model combo and column 3
			// for the button.
			range = GridRangeInfo.Cells(row, 1, row, 1);
			param.m_aCoveredRangeInfo.Add(range);

			// The combo stores an int value with a localized display text. The fill writes "0" or
			// "1" into its Text, and UpdateBeamControls treats "1" as the second model.
			SL.MakeComboCellType_Exclusive(out newStyle[nIndex], GridRangeInfo.Cell(row, 2), typeof(int));
			DataTable nl = new DataTable();
			nl.Columns.Add(new DataColumn("value", typeof(int)));
			nl.Columns.Add(new DataColumn("display", typeof(string)));
			nl.Rows.Add(new Object[] { 0, TM._LS("일반형", "IDS_SWX_LIQCA_NONLINEAR_REGULAR") });
			nl.Rows.Add(new Object[] { 1, TM._LS("수정 다케다", "IDS_SWX_LIQCA_NONLINEAR_DAKEDA") });
			newStyle[nIndex].StyleInfo.DataSource = nl;
			param.m_aGridRangeStyles.Add(newStyle[nIndex++]);
			// 7
			row = 7;
			// Static caption row; SetGridData_BEAM writes the type heading text into it.
			SL.MakeStaticCellType_CommonFont(out newStyle[nIndex], GridRangeInfo.Cell(row, 1), string.Empty);
			newStyle[nIndex].StyleInfo.BackColor = System.Drawing.Color.White;
			param.m_aGridRangeStyles.Add(newStyle[nIndex++]);
			range = GridRangeInfo.Cells(row, 1, row, 3);
			param.m_aCoveredRangeInfo.Add(range);
			// 8
			row = 8;
			// Radio index 0 is symmetric and 1 is asymmetric. The cell Text "0" or "1" is what
			// UpdateBeamControls and SaveData_BEAM read as nSymType.
			StringCollection sc_sym = new StringCollection();
			sc_sym.AddRange(new String[] { TM._LS("대칭", "IDS_SWX_LIQCA_SYM"), TM._LS("비대칭", "IDS_SWX_LIQCA_ASYM") });
			newStyle[nIndex] = new GridRangeStyle();
			newStyle[nIndex].Range = GridRangeInfo.Cell(row, 1);
			newStyle[nIndex].StyleInfo.CellType = GridCellTypeName.RadioButton;
			newStyle[nIndex].StyleInfo.Description = "라디오버튼";
			newStyle[nIndex].StyleInfo.ChoiceList = sc_sym;
			newStyle[nIndex].StyleInfo.Font.Bold = false;
			newStyle[nIndex].StyleInfo.TextAlign = GridTextAlign.Right;
			newStyle[nIndex].StyleInfo.TextMargins.Left = 35;
			newStyle[nIndex].StyleInfo.TextMargins.Right = 35;
			// Keeps a reference to the symmetry radio style after it is added to the parameters.
			_styleInfo_sym = newStyle[nIndex].StyleInfo;
			param.m_aGridRangeStyles.Add(newStyle[nIndex++]);
			range = GridRangeInfo.Cells(row, 1, row, 3);
			param.m_aCoveredRangeInfo.Add(range);
			// 9
			row = 9;
			SL.MakeStaticCellType_CommonFont(out newStyle[nIndex], GridRangeInfo.Cell(row, 1), string.Empty);
			newStyle[nIndex].StyleInfo.BackColor = System.Drawing.Color.White;
			param.m_aGridRangeStyles.Add(newStyle[nIndex++]);
			range = GridRangeInfo.Cells(row, 1, row, 3);
			param.m_aCoveredRangeInfo.Add(range);
			// 10
			row = 10;
			sc_sym = new StringCollection();
			// Radio index 0 is user-defined input and 1 is automatic. SaveData_BEAM reads and
			// checks the moment rows 13 to 16 only when this is 0.
			sc_sym.AddRange(new String[] { TM._LS("사용자 정의", "IDS_SWX_LIQCA_SPRO_USER"), TM._LS("자동계산", "IDS_SWX_LIQCA_SPRO_AUTO") });
			newStyle[nIndex] = new GridRangeStyle();
			newStyle[nIndex].Range = GridRangeInfo.Cell(row, 1);
			newStyle[nIndex].StyleInfo.CellType = GridCellTypeName.RadioButton;
			newStyle[nIndex].StyleInfo.Description = "라디오버튼";
			newStyle[nIndex].StyleInfo.ChoiceList = sc_sym;
			newStyle[nIndex].StyleInfo.Font.Bold = false;
			newStyle[nIndex].StyleInfo.TextAlign = GridTextAlign.Right;
			newStyle[nIndex].StyleInfo.TextMargins.Left = 35;
			newStyle[nIndex].StyleInfo.TextMargins.Right = 35;
			param.m_aGridRangeStyles.Add(newStyle[nIndex++]);
			range = GridRangeInfo.Cells(row, 1, row, 3);
			param.m_aCoveredRangeInfo.Add(range);
			// 12
			row = 12;
			SL.MakeStaticCellType_CommonFont(out newStyle[nIndex], GridRangeInfo.Cell(row, 1), string.Empty);
			newStyle[nIndex].StyleInfo.BackColor = System.Drawing.Color.White;
			param.m_aGridRangeStyles.Add(newStyle[nIndex++]);
			range = GridRangeInfo.Cells(row, 1, row, 3);
			param.m_aCoveredRangeInfo.Add(range);
			// 17
			row = 17;
			// Rows 17 and 22 are only merged; their caption text comes from SetGridData_BEAM.
			range = GridRangeInfo.Cells(row, 1, row, 3);
			param.m_aCoveredRangeInfo.Add(range);
			// 22
			row = 22;
			range = GridRangeInfo.Cells(row, 1, row, 3);
			param.m_aCoveredRangeInfo.Add(range);
		}

		/// <summary>
		/// Joint layout puts the Rayleigh check on row 9, so Check_Rayleigh(9, ...) toggles the α0
		/// and α1 rows 10 and 11.
		/// </summary>
		private void SetGridStyle_JOINT(ref GridParam param) {
			int nIndex = 0;
			GridRangeStyle[] newStyle = new GridRangeStyle[2];
			GridRangeInfo range = null;
			int row = 9;

			// 9
			SL.MakeCheckCellType_NumTypeValue(out newStyle[nIndex], GridRangeInfo.Cell(row, 1));
			newStyle[nIndex].StyleInfo.Description = TM._LS("Rayleigh 감쇠 사용", "IDS_SWX_LIQCA_GMAT_RAY_USED");
			newStyle[nIndex].StyleInfo.BackColor = System.Drawing.Color.White;
			param.m_aGridRangeStyles.Add(newStyle[nIndex++]);
			range = GridRangeInfo.Cells(row, 1, row, 3);
			param.m_aCoveredRangeInfo.Add(range);
		}

		/// <summary>
		/// Joint nonlinear spring layout: row 11 has a combo in the value column, with uint values
		/// 0 and 1, and row 12 is the Rayleigh check that governs rows 13 and 14.
		/// </summary>
		private void SetGridStyle_JointNSpr(ref GridParam param) {
			int nIndex = 0;
			GridRangeStyle[] newStyle = new GridRangeStyle[2];
			GridRangeInfo range = null;
			int row = 0;

			// 11
			row = 11;
			SL.MakeComboCellType_Exclusive(out newStyle[nIndex], GridRangeInfo.Cell(row, 2), typeof(int));
			// The localized text passed here becomes the table's name; the combo shows the
			// "display" column.
			DataTable nl = new DataTable(TM._LS("외부입력한 초기응력/상대변위의 처리", "IDS_LIQCA_SPRO_STRESS_DISP"));
			nl.Columns.Add(new DataColumn("value", typeof(uint)));
			nl.Columns.Add(new DataColumn("display", typeof(string)));
			nl.Rows.Add(new Object[] { 0, TM._LS("IDS_LIQCA_SPRO_ZERO_CLEAR_NO") });
			nl.Rows.Add(new Object[] { 1, TM._LS("IDS_LIQCA_SPRO_ZERO_CLEAR") });
			newStyle[nIndex].StyleInfo.DataSource = nl;
			param.m_aGridRangeStyles.Add(newStyle[nIndex++]);

			// 12
			row = 12;
			SL.MakeCheckCellType_NumTypeValue(out newStyle[nIndex], GridRangeInfo.Cell(row, 1));
			newStyle[nIndex].StyleInfo.Description = TM._LS("Rayleigh 감쇠 사용", "IDS_SWX_LIQCA_GMAT_RAY_USED");
			newStyle[nIndex].StyleInfo.BackColor = System.Drawing.Color.White;
			param.m_aGridRangeStyles.Add(newStyle[nIndex++]);
			range = GridRangeInfo.Cells(row, 1, row, 3);
			param.m_aCoveredRangeInfo.Add(range);
		}

		/// <summary>
		/// MPC layout is three check rows (DX, DZ, RY fixity) on rows 1 to 3, each covering all
		/// three columns.
		/// </summary>
		private void SetGridStyle_MPC(ref GridParam param) {
			// 1
			GridRangeStyle newStyle = new GridRangeStyle();
			GridRangeInfo range = null;

			SL.MakeCheckCellType_NumTypeValue(out newStyle, GridRangeInfo.Cell(1, 1));
			newStyle.StyleInfo.Description = TM._LS("DX 고정", "IDS_SWX_LIQCA_SPRO_BCX");
			param.m_aGridRangeStyles.Add(newStyle);
			range = GridRangeInfo.Cells(1, 1, 1, 3);
			param.m_aCoveredRangeInfo.Add(range);
			// 2
			SL.MakeCheckCellType_NumTypeValue(out newStyle, GridRangeInfo.Cell(2, 1));
			newStyle.StyleInfo.Description = TM._LS("DZ 고정", "IDS_SWX_LIQCA_SPRO_BCZ");
			param.m_aGridRangeStyles.Add(newStyle);
			range = GridRangeInfo.Cells(2, 1, 2, 3);
			param.m_aCoveredRangeInfo.Add(range);
			// 3
			SL.MakeCheckCellType_NumTypeValue(out newStyle, GridRangeInfo.Cell(3, 1));
			newStyle.StyleInfo.Description = TM._LS("RY 고정", "IDS_SWX_LIQCA_SPRO_BCR");
			param.m_aGridRangeStyles.Add(newStyle);
			range = GridRangeInfo.Cells(3, 1, 3, 3);
			param.m_aCoveredRangeInfo.Add(range);
		}

		/// <summary>
		/// Columns 1 and 3 are locked for every type, leaving only value column 2 editable. The
		/// per-type methods then unlock the column 1 cells that hold check boxes or radio buttons.
		/// </summary>
		private void SetGridReadOnlyByModel() {
			// 1. Data Value 열은 모두 ReadOnly로 한다.
			GridManager.SetReadOnly(1, true);
			// Unit column stays read-only for all types.
			GridManager.SetReadOnly(3, true);
			// 2. 모델에 따른 Read Only를 설정한다.
			switch (_curModel) {
				case D_SPRO_TYPE.LIQCA_BEAM:
					SetGridReadOnly_BEAM();
					break;
				case D_SPRO_TYPE.LIQCA_JOINT:
					SetGridReadOnly_JOINT();
					break;
				case D_SPRO_TYPE.LIQCA_JT_NSPR:
					SetGridReadOnly_JOINT_NSPR();
					break;
				case D_SPRO_TYPE.LIQCA_MPC:
					SetGridReadOnly_MPC();
					break;
			}
		}

		/// <summary>
		/// Unlocks the Rayleigh check (3), nonlinear check (6), symmetry radio (8) and input-method
		/// radio (10).
		/// </summary>
		private void SetGridReadOnly_BEAM() {
			// 3
			GridManager.SetReadOnly(3, 1, false);
			// 6
			GridManager.SetReadOnly(6, 1, false);
			// 8
			GridManager.SetReadOnly(8, 1, false);
			// 10
			GridManager.SetReadOnly(10, 1, false);
		}

		/// <summary>
		/// Unlocks the joint Rayleigh check.
		/// </summary>
		private void SetGridReadOnly_JOINT() {
			// 9
			GridManager.SetReadOnly(9, 1, false);
		}

		/// <summary>
		/// Unlocks the joint nonlinear spring Rayleigh check.
		/// </summary>
		private void SetGridReadOnly_JOINT_NSPR() {
			// 12
			GridManager.SetReadOnly(12, 1, false);
		}

		/// <summary>
		/// Unlocks all three MPC fixity check boxes.
		/// </summary>
		private void SetGridReadOnly_MPC() {
			// 1
			GridManager.SetReadOnly(1, 1, false);
			// 2
			GridManager.SetReadOnly(2, 1, false);
			// 3
			GridManager.SetReadOnly(3, 1, false);
		}

		/// <summary>
		/// Fills the cells for the current type and then applies the column formula setting to the
		/// whole grid model, whatever the type.
		/// </summary>
		internal void SetGridDataByModel(ref object Model) {
			switch (_curModel) {
				case D_SPRO_TYPE.LIQCA_BEAM:
					SetGridData_BEAM(ref Model);
					break;
				case D_SPRO_TYPE.LIQCA_JOINT:
					SetGridData_JOINT(ref Model);
					break;
				case D_SPRO_TYPE.LIQCA_MPC:
					SetGridData_MPC(ref Model);
					break;
				case D_SPRO_TYPE.LIQCA_JT_NSPR:
					SetGridData_JOINT_NSPR(ref Model);
					break;
			}

			GridModel list = GridManager.GetGridModel();
			GridStyleHelper.SetColExpFormulaOnGeneralType(ref list, 2, 3, false);
		}

		/// <summary>
		/// Beam rows are written at fixed indexes 1 to 24, so the method fills nothing unless data
		/// starts at row 1.
		/// </summary>
		private void SetGridData_BEAM(ref object Model) {
			int nFirstRow = GridManager.GetDataRowFirstIndex();
			if (nFirstRow != 1) return;

			int nFirstCol = GridManager.GetDataColFirstIndex();

			// The 'as' cast gives null if the model is not a beam record.
			_beamD = Model as T_SPRO_LIQCA_BEAM_CS;

			// Writes the caption into column 1 and the value with its unit type into the same row.
			SL.SetDataValueInUnitTypeRow(ref GridManager, 1, 1, TM._LS("탄성계수(E)", "IDS_SWX_LIQCA_SPRO_E"),  _beamD.dE, D_UNITSYS._ELAST);
			SL.SetDataValueInUnitTypeRow(ref GridManager, 2, 1, TM._LS("질량밀도(ρ)", "IDS_SWX_LIQCA_SPRO_MASS"), _beamD.dMassD, D_UNITSYS._DENSITY);
			// Check cells hold the strings "1" and "0"; SaveData_BEAM compares against "1".
			GridManager.SetDataValue(3, 1,   (_beamD.bRayLeigh == true ? "1" : "0" ));
			SL.SetDataValueInNonTypeRow(ref GridManager, 4, 1, TM._LS("Reyleigh 감쇠 α0", "IDS_SWX_LIQCA_SPRO_A0"), _beamD.dAlpha0);
			SL.SetDataValueInNonTypeRow(ref GridManager, 5, 1, TM._LS("Reyleigh 감쇠 α1", "IDS_SWX_LIQCA_SPRO_A1"), _beamD.dAlpha1);
			GridManager.SetDataValue(6, 1, (_beamD.bNonlinear == true ? "1" : "0"));
			GridManager.GetGridModel()[6, 2].Text = (_beamD.nModel == 0 ? "0" : "1"); // comboBox는 GridManager.SetDataValue()로 설정하면 Value값만 지정하는 것으로 동작한다. 이를 피하려고 넣음
			// Caption rows 7, 9, 12, 17 and 22 get plain text in column 1, which spans to column
			// 3.
			GridManager.SetDataValue(7, 1, TM._LS("타입", "IDS_TYPE"));
			// Any nonzero nSymType is shown as "1", selecting the asymmetric radio; the same
			// mapping applies to nInputType on row 10.
			GridManager.GetGridModel()[8, 1].Text = (_beamD.nSymType == 0 ? "0" : "1");
			GridManager.SetDataValue(9, 1, TM._LS("입력방법", "IDS_SWX_LIQCA_INPUT_METHOD"));
			GridManager.GetGridModel()[10, 1].Text = (_beamD.nInputType == 0 ? "0" : "1");
			SL.SetDataValueInUnitTypeRow(ref GridManager, 11, 1, TM._LS("항복응력", "IDS_SWX_LIQCA_SPRO_YIELDS"), _beamD.dYieldS, D_UNITSYS._ELAST);
			GridManager.SetDataValue(12, 1, TM._LS("휨 모멘트", "IDS_SWX_LIQCA_SPRO_BENDM"));
			SL.SetDataValueInUnitTypeRow(ref GridManager, 13, 1, TM._LS("Mf1", "Mf1"), _beamD.dMf1, D_UNITSYS._MOMENT);
			SL.SetDataValueInUnitTypeRow(ref GridManager, 14, 1, TM._LS("Mf1(-)", "Mf1(-)"), _beamD.dMf1_, D_UNITSYS._MOMENT);
			SL.SetDataValueInUnitTypeRow(ref GridManager, 15, 1, TM._LS("Mf2", "Mf2"), _beamD.dMf2, D_UNITSYS._MOMENT);
			SL.SetDataValueInUnitTypeRow(ref GridManager, 16, 1, TM._LS("Mf2(-)", "Mf2(-)"), _beamD.dMf2_, D_UNITSYS._MOMENT);
			GridManager.SetDataValue(17, 1, TM._LS("초기강성에 대한 휨강성 저감계수", "IDS_SWX_LIQCA_BEND_STIFF_DECEASE"));
			SL.SetDataValueInNonTypeRow(ref GridManager, 18, 1, TM._LS("a1", "a1"), _beamD.dA1);
			SL.SetDataValueInNonTypeRow(ref GridManager, 19, 1, TM._LS("a1(-)", "a1(-)"), _beamD.dA1_);
			SL.SetDataValueInNonTypeRow(ref GridManager, 20, 1, TM._LS("a2", "a2"), _beamD.dA2);
			SL.SetDataValueInNonTypeRow(ref GridManager, 21, 1, TM._LS("a2(-)", "a2(-)"), _beamD.dA2_);
			GridManager.SetDataValue(22, 1, TM._LS("항복 후의 축강성 저감계수", "IDS_SWX_LIQCA_AXIS_STIFF_DECREASE"));
			SL.SetDataValueInNonTypeRow(ref GridManager, 23, 1, TM._LS("a3", "a3"), _beamD.dA3);
			SL.SetDataValueInNonTypeRow(ref GridManager, 24, 1, TM._LS("제하 시의 강성저감지수", "IDS_SWX_LIQCA_STIFF_DECREATE_UNLOAD"), _beamD.dA);
		}

		/// <summary>
		/// Rows are written in sequence from the first data row. With a first row of 1 this gives
		/// ks 1, kn 2, effective stress 3, coefficient 4, C 5, friction 6, tensile 7, width 8,
		/// Rayleigh check 9, α0 10 and α1 11. SaveData_JOINT reads the same offsets.
		/// </summary>
		private void SetGridData_JOINT(ref object Model) {
			int nFirstRow = GridManager.GetDataRowFirstIndex();
			_jointD = Model as T_SPRO_LIQCA_JOINT_CS;

			SL.SetDataValueInUnitTypeRow(ref GridManager, nFirstRow++, 1, TM._LS("전단방향 초기강성(ks)", "IDS_SWX_LIQCA_SPRO_INITSHEARS"), _jointD.dKs, D_UNITSYS._ELAST);
			SL.SetDataValueInUnitTypeRow(ref GridManager, nFirstRow++, 1, TM._LS("수직방향 초기강성(kn)", "IDS_SWX_LIQCA_SPRO_INITNORMAL"), _jointD.dKn, D_UNITSYS._ELAST);
			SL.SetDataValueInUnitTypeRow(ref GridManager, nFirstRow++, 1, TM._LS("유효 상재압", "IDS_SWX_LIQCA_SPRO_EFFGV"), _jointD.dEffS, D_UNITSYS._ELAST);
			SL.SetDataValueInNonTypeRow(ref GridManager, nFirstRow++, 1, TM._LS("정지토압계수", "IDS_SWX_LIQCA_SPRO_STOPG"), _jointD.dStopS);
			SL.SetDataValueInUnitTypeRow(ref GridManager, nFirstRow++, 1, TM._LS("점착력(C)", "IDS_SWX_LIQCA_SPRO_C"), _jointD.dC, D_UNITSYS._ELAST);
			SL.SetDataValueInNonTypeRow(ref GridManager, nFirstRow++, 1, TM._LS("마찰계수(tanφs)", "IDS_SWX_LIQCA_SPRO_FRICC"), _jointD.dFric);
			SL.SetDataValueInUnitTypeRow(ref GridManager, nFirstRow++, 1, TM._LS("인장강도(-)", "IDS_SWX_LIQCA_SPRO_TENSILE"), _jointD.dTens, D_UNITSYS._ELAST);
			SL.SetDataValueInUnitTypeRow(ref GridManager, nFirstRow++, 1, TM._LS("깊이방향 폭", "IDS_SWX_LIQCA_SPRO_WIDTH"), _jointD.dDepthW, D_UNITSYS._LENGTH);
			GridManager.SetDataValue(nFirstRow++, 1, (_jointD.bRayLeigh == true ? "1" : "0"));
			// nFirstRow has already moved past the check, so nFirstRow - 1 is the check row and
			// the two α rows below it are shown or hidden.
			Check_Rayleigh((nFirstRow - 1), _jointD.bRayLeigh);
			SL.SetDataValueInNonTypeRow(ref GridManager, nFirstRow++, 1, TM._LS("Reyleigh 감쇠 α0", "IDS_SWX_LIQCA_SPRO_A0"), _jointD.dAlpha0);
			SL.SetDataValueInNonTypeRow(ref GridManager, nFirstRow++, 1, TM._LS("Reyleigh 감쇠 α1", "IDS_SWX_LIQCA_SPRO_A1"), _jointD.dAlpha1);
		}

		private void SetGridData_JOINT_NSPR(ref object Model) {
			int nFirstRow = GridManager.GetDataRowFirstIndex();
			_jointNSprD = Model as T_SPRO_LIQCA_JOINT_NSPR_CS;

			SL.SetDataValueInUnitTypeRow(ref GridManager, nFirstRow++, 1, TM._LS("전단방향 초기강성(ks)", "IDS_SWX_LIQCA_SPRO_INITSHEARS"), _jointNSprD.dKs, D_UNITSYS._ELAST);
			SL.SetDataValueInUnitTypeRow(ref GridManager, nFirstRow++, 1, TM._LS("수직방향 초기강성(kn)", "IDS_SWX_LIQCA_SPRO_INITNORMAL"), _jointNSprD.dKn, D_UNITSYS._ELAST);
			SL.SetDataValueInUnitTypeRow(ref GridManager, nFirstRow++, 1, TM._LS("점착력(C)", "IDS_SWX_LIQCA_SPRO_C"), _jointNSprD.dC, D_UNITSYS._ELAST);
			SL.SetDataValueInNonTypeRow(ref GridManager, nFirstRow++, 1, TM._LS("마찰계수(tanφs)", "IDS_SWX_LIQCA_SPRO_FRICC"), _jointNSprD.dFric);
			SL.SetDataValueInUnitTypeRow(ref GridManager, nFirstRow++, 1, TM._LS("인장강도(-)", "IDS_SWX_LIQCA_SPRO_TENSILE"), _jointNSprD.dTens, D_UNITSYS._ELAST);
			SL.SetDataValueInUnitTypeRow(ref GridManager, nFirstRow++, 1, TM._LS("깊이방향 폭", "IDS_SWX_LIQCA_SPRO_WIDTH"), _jointNSprD.dDepthW, D_UNITSYS._LENGTH);
			string strTemp = string.Empty;
			strTemp = string.Format(TM._LS("IDS_LIQCA_SPRO_INIT_SHEAR_STRESS_"), TM._LSX("I"));
			SL.SetDataValueInNonTypeRow(ref GridManager, nFirstRow++, 1, strTemp, _jointNSprD.dInitShrI);
			strTemp = string.Format(TM._LS("IDS_LIQCA_SPRO_INIT_VERT_STRESS_"), TM._LSX("I"));
			SL.SetDataValueInNonTypeRow(ref GridManager, nFirstRow++, 1, strTemp, _jointNSprD.dInitVertI);
			strTemp = string.Format(TM._LS("IDS_LIQCA_SPRO_INIT_SHEAR_STRESS_"), TM._LSX("J"));
			SL.SetDataValueInNonTypeRow(ref GridManager, nFirstRow++, 1, strTemp, _jointNSprD.dInitShrJ);
			strTemp = string.Format(TM._LS("IDS_LIQCA_SPRO_INIT_VERT_STRESS_"), TM._LSX("J"));
			SL.SetDataValueInNonTypeRow(ref GridManager, nFirstRow++, 1, strTemp, _jointNSprD.dInitVertJ);
			// Row 11's value cell is the combo styled in SetGridStyle_JointNSpr, so nStrDisp
			// appears as its 0 or 1 choice.
			SL.SetDataValueInNonTypeRow(ref GridManager, nFirstRow++, 1, TM._LS("외부 입력한 초기 응력/상대 변위의 처리", "IDS_LIQCA_SPRO_STRESS_DISP"), _jointNSprD.nStrDisp);
			GridManager.SetDataValue(nFirstRow++, 1, (_jointNSprD.bRayLeigh == true ? "1" : "0"));
			Check_Rayleigh((nFirstRow - 1), _jointNSprD.bRayLeigh);
			SL.SetDataValueInNonTypeRow(ref GridManager, nFirstRow++, 1, TM._LS("Reyleigh 감쇠 α0", "IDS_SWX_LIQCA_SPRO_A0"), _jointNSprD.dAlpha0);
			SL.SetDataValueInNonTypeRow(ref GridManager, nFirstRow++, 1, TM._LS("Reyleigh 감쇠 α1", "IDS_SWX_LIQCA_SPRO_A1"), _jointNSprD.dAlpha1);
		}

		/// <summary>
		/// Writes the DX, DZ and RY flags as "1" or "0" into column 1 of rows 1 to 3.
		/// </summary>
		private void SetGridData_MPC(ref object Model) {
			int row = GridManager.GetDataRowFirstIndex();
			_mpcD = Model as T_SPRO_LIQCA_MPC_CS;

			GridManager.SetDataValue(row++, 1, (_mpcD.bDX == true ? "1" : "0"));
			GridManager.SetDataValue(row++, 1, (_mpcD.bDZ == true ? "1" : "0"));
			GridManager.SetDataValue(row++, 1, (_mpcD.bRY == true ? "1" : "0"));
		}

		/// <summary>
		/// MPC has no dependent rows, so it has no case here.
		/// </summary>
		private void SetShowHideRow(ref object Model) {
			switch (_curModel) {
				case D_SPRO_TYPE.LIQCA_BEAM: 
					SetShowHideRow_BEAM(ref Model);
					break;
				case D_SPRO_TYPE.LIQCA_JOINT:
					SetShowHideRow_JOINT(ref Model);
					break;
				case D_SPRO_TYPE.LIQCA_JT_NSPR:
					SetShowHideRow_JOINT_NSPR(ref Model);
					break;
			}
		}

		/// <summary>
		/// Hides rows 4 and 5 when Rayleigh damping is off. It then opens or closes the graph
		/// window to match the nonlinear flag.
		/// </summary>
		private void SetShowHideRow_BEAM(ref object Model) {
			// 3: 레이레이 감쇠
			Check_Rayleigh(3, _beamD.bRayLeigh);
			// 6: 비선형 고려

			Check_NonLinear(_beamD.bNonlinear);
		}

		/// <summary>
		/// Toggles rows 10 and 11 under the joint Rayleigh check.
		/// </summary>
		private void SetShowHideRow_JOINT(ref object Model) {
			// 9: 레이레이 감쇠
			Check_Rayleigh(9, _jointD.bRayLeigh);
		}

		/// <summary>
		/// Toggles rows 13 and 14 under the nonlinear spring Rayleigh check.
		/// </summary>
		private void SetShowHideRow_JOINT_NSPR(ref object Model) {
			// 12: 레이레이 감쇠
			Check_Rayleigh(12, _jointNSprD.bRayLeigh);
		}

		/// <summary>
		/// Reads the beam cells back into _beamD and returns it. On a failed range check it shows a
		/// message and returns null. Fields read before the failing check stay updated on _beamD.
		/// The value column is nFirstCol + 1; check and radio cells are at nFirstCol.
		/// </summary>
		internal T_SPRO_LIQCA_BEAM_CS SaveData_BEAM() {
			int nFirstRow = GridManager.GetDataRowFirstIndex();
			if (nFirstRow != 1) {
				return null;
			}

			int nFirstCol = GridManager.GetDataColFirstIndex();
			object objTmp;

            objTmp = GridManager.GetDataValue(1, nFirstCol + 1);
            // An empty cell comes back as DBNull and leaves the stored value unchanged. Otherwise
            // the cell is cast to double, as set by the column's Double type.
            if (objTmp != DBNull.Value) _beamD.dE = (double)objTmp;

            objTmp = GridManager.GetDataValue(2, nFirstCol + 1);
            if (objTmp != DBNull.Value) _beamD.dMassD = (double)objTmp;

            objTmp = GridManager.GetDataValue(3, nFirstCol);
			if (objTmp != DBNull.Value) _beamD.bRayLeigh = (((string)objTmp == "1") ? true : false);
			// The damping coefficients are read only while Rayleigh damping is on. An empty cell
			// keeps the previous value.
			if (_beamD.bRayLeigh) {
				objTmp = GridManager.GetDataValue(4, nFirstCol + 1);
                if (objTmp != DBNull.Value) _beamD.dAlpha0 = (double)objTmp;
				objTmp = GridManager.GetDataValue(5, nFirstCol + 1);
                if (objTmp != DBNull.Value) _beamD.dAlpha1 = (double)objTmp;
			}

			objTmp = GridManager.GetDataValue(6, nFirstCol);
			// The nonlinear flag is read without a DBNull check; anything other than "1" turns it
			// off, and then none of the nonlinear rows are read.
			_beamD.bNonlinear = (((string)objTmp == "1") ? true : false);
			if (_beamD.bNonlinear) {
				objTmp = GridManager.GetDataValue(6, nFirstCol + 1);
				// TryParse writes straight into the field; text that does not parse leaves 0. The
				// same pattern is used for rows 8 and 10.
				if (objTmp != DBNull.Value
					&& !UInt32.TryParse(objTmp.ToString(), out _beamD.nModel)) {
					_beamD.nModel = 0;
				}
				objTmp = GridManager.GetDataValue(8, nFirstCol);
				if (objTmp != DBNull.Value
					&& !UInt32.TryParse(objTmp.ToString(), out _beamD.nSymType)) {
					_beamD.nSymType = 0;
				}
				objTmp = GridManager.GetDataValue(10, nFirstCol);
				if (objTmp != DBNull.Value
					&& !UInt32.TryParse(objTmp.ToString(), out _beamD.nInputType)) {
					_beamD.nInputType = 0;
				}
				objTmp = GridManager.GetDataValue(11, nFirstCol + 1);
                if (objTmp != DBNull.Value) _beamD.dYieldS = (double)objTmp;

                // Moments are read and checked only for user-defined input (0). Automatic input
                // keeps the stored moments unchecked.
                if (_beamD.nInputType == 0) {
					objTmp = GridManager.GetDataValue(13, nFirstCol + 1);
                    if (objTmp != DBNull.Value) _beamD.dMf1 = (double)objTmp;
					// The check uses the stored value, so an empty cell with an old negative value
					// still fails.
					if (_beamD.dMf1 < 0) {
						MessageBox.Show(TM._LS("오류: Mf1 입력치가 제한치를 벗어납니다!", "IDS_SWX_LIQCA_ERROR_MF1"), DBAdapter.GetProductName());
						return null;
					}
					objTmp = GridManager.GetDataValue(14, nFirstCol + 1);
                    if (objTmp != DBNull.Value) _beamD.dMf1_ = (double)objTmp;
					// For the asymmetric type, Mf1(-) must be zero or negative; for example, 20
					// fails.
					if (_beamD.nSymType == 1 && _beamD.dMf1_ > 0) {
						MessageBox.Show(TM._LS("오류: Mf1(-) 입력치가 제한치를 벗어납니다!", "IDS_SWX_LIQCA_ERROR_MF1_MINUS"), DBAdapter.GetProductName());
						return null;
					}
					objTmp = GridManager.GetDataValue(15, nFirstCol + 1);
                    if (objTmp != DBNull.Value) _beamD.dMf2 = (double)objTmp;
                    objTmp = GridManager.GetDataValue(16, nFirstCol + 1);
                    if (objTmp != DBNull.Value) _beamD.dMf2_ = (double)objTmp;
					// Mf2 must be non-negative and at least Mf1. For example, Mf1 = 100 with Mf2 =
					// 80 fails.
					if (_beamD.dMf2 < 0 || _beamD.dMf2 < _beamD.dMf1) {
						MessageBox.Show(TM._LS("오류: Mf2 입력치가 제한치를 벗어납니다!", "IDS_SWX_LIQCA_ERROR_MF2"), DBAdapter.GetProductName());
						return null;
					}
					if (_beamD.nSymType == 1) {
						// For the asymmetric type, Mf2(-) must be zero or negative and not above
						// Mf1(-). For example, Mf1(-) = -50 with Mf2(-) = -40 fails.
						if (_beamD.dMf2_ > 0 || _beamD.dMf2_ > _beamD.dMf1_) {
							MessageBox.Show(TM._LS("오류: Mf2(-) 입력치가 제한치를 벗어납니다!", "IDS_SWX_LIQCA_ERROR_MF2_MINUS"), DBAdapter.GetProductName());
							return null;
						}
					}
				}

				objTmp = GridManager.GetDataValue(18, nFirstCol + 1);
                if (objTmp != DBNull.Value) _beamD.dA1 = (double)objTmp;
				// a1 and a2 must be non-negative for every model.
				if (_beamD.dA1 < 0) {
					MessageBox.Show(TM._LS("오류: a1 입력치가 제한치를 벗어납니다!", "IDS_SWX_LIQCA_ERROR_A1"), DBAdapter.GetProductName());
					return null;
				}
				objTmp = GridManager.GetDataValue(19, nFirstCol + 1);
                if (objTmp != DBNull.Value) _beamD.dA1_ = (double)objTmp;
                objTmp = GridManager.GetDataValue(20, nFirstCol + 1);
                if (objTmp != DBNull.Value) _beamD.dA2 = (double)objTmp;
				if (_beamD.dA2 < 0) {
					MessageBox.Show(TM._LS("오류: a2 입력치가 제한치를 벗어납니다!", "IDS_SWX_LIQCA_ERROR_A2"), DBAdapter.GetProductName());
					return null;
				}
				objTmp = GridManager.GetDataValue(21, nFirstCol + 1);
                if (objTmp != DBNull.Value) _beamD.dA2_ = (double)objTmp;
				// With model 1, a1(-) and a2(-) must not be negative.
				if (_beamD.nModel == 1) {
					if (_beamD.dA1_ < 0) {
						MessageBox.Show(TM._LS("오류: a1 입력치가 제한치를 벗어납니다!", "IDS_SWX_LIQCA_ERROR_A1"), DBAdapter.GetProductName());
						return null;
					}
					if (_beamD.dA2_ < 0) {
						MessageBox.Show(TM._LS("오류: a2 입력치가 제한치를 벗어납니다!", "IDS_SWX_LIQCA_ERROR_A2"), DBAdapter.GetProductName());
						return null;
					}
				}
				objTmp = GridManager.GetDataValue(23, nFirstCol + 1);
                if (objTmp != DBNull.Value) _beamD.dA3 = (double)objTmp;
				// a3 and the unloading index (row 24) must be strictly positive, so 0 is rejected.
				if (_beamD.dA3 <= 0) {
					MessageBox.Show(TM._LS("오류: a3 입력치가 제한치를 벗어납니다!", "IDS_SWX_LIQCA_ERROR_A3"), DBAdapter.GetProductName());
					return null;
				}
				objTmp = GridManager.GetDataValue(24, nFirstCol + 1);
                if (objTmp != DBNull.Value) _beamD.dA = (double)objTmp;
				if (_beamD.dA <= 0) {
					MessageBox.Show(TM._LS("오류: 제하 시의 강섬저감 지수가 제한치를 벗어납니다!", "IDS_SWX_LIQCA_ERROR_STIFF_DECEASE"), DBAdapter.GetProductName());
					return null;
				}
			}

			return _beamD;
		}

		/// <summary>
		/// Reads the joint cells at fixed offsets from the first data row, matching
		/// SetGridData_JOINT. It does no range checks and returns the same object it filled.
		/// </summary>
		internal T_SPRO_LIQCA_JOINT_CS SaveData_JOINT() {
			int nFirstRow = GridManager.GetDataRowFirstIndex();
			int nFirstCol = GridManager.GetDataColFirstIndex();
			object objTmp;

            objTmp = GridManager.GetDataValue(nFirstRow, nFirstCol + 1);
            if (objTmp != DBNull.Value) _jointD.dKs = (double)objTmp;

            objTmp = GridManager.GetDataValue(nFirstRow + 1, nFirstCol + 1);
            if (objTmp != DBNull.Value) _jointD.dKn = (double)objTmp;

            objTmp = GridManager.GetDataValue(nFirstRow + 2, nFirstCol + 1);
            if (objTmp != DBNull.Value) _jointD.dEffS = (double)objTmp;

            objTmp = GridManager.GetDataValue(nFirstRow + 3, nFirstCol + 1);
            if (objTmp != DBNull.Value) _jointD.dStopS = (double)objTmp;

            objTmp = GridManager.GetDataValue(nFirstRow + 4, nFirstCol + 1);
            if (objTmp != DBNull.Value) _jointD.dC = (double)objTmp;

            objTmp = GridManager.GetDataValue(nFirstRow + 5, nFirstCol + 1);
            if (objTmp != DBNull.Value) _jointD.dFric = (double)objTmp;

            objTmp = GridManager.GetDataValue(nFirstRow + 6, nFirstCol + 1);
            if (objTmp != DBNull.Value) _jointD.dTens = (double)objTmp;

            objTmp = GridManager.GetDataValue(nFirstRow + 7, nFirstCol + 1);
            if (objTmp != DBNull.Value) _jointD.dDepthW = (double)objTmp;

            // The Rayleigh check is at offset 8 in column nFirstCol; α0 and α1 at offsets 9 and 10
            // are read only while it is on.
            objTmp = GridManager.GetDataValue(nFirstRow + 8, nFirstCol);
			if (objTmp != DBNull.Value) _jointD.bRayLeigh = (((string)objTmp == "1") ? true : false);
			if (_jointD.bRayLeigh) {
                objTmp = GridManager.GetDataValue(nFirstRow + 9, nFirstCol + 1);
                if (objTmp != DBNull.Value) _jointD.dAlpha0 = (double)objTmp;
                objTmp = GridManager.GetDataValue(nFirstRow + 10, nFirstCol + 1);
                if (objTmp != DBNull.Value) _jointD.dAlpha1 = (double)objTmp;
			}

			return _jointD;
		}

		/// <summary>
		/// Reads the three check cells from column 1, rows 1 to 3. Only "1" sets a flag, and there
		/// is no empty-cell handling.
		/// </summary>
		internal T_SPRO_LIQCA_MPC_CS SaveData_MPC() {
			int nFirstRow = GridManager.GetDataRowFirstIndex();
			object objTmp = GridManager.GetDataValue(nFirstRow, 1);

			_mpcD.bDX = (((string)objTmp == "1") ? true : false);
			objTmp = GridManager.GetDataValue(nFirstRow + 1, 1);
			_mpcD.bDZ = (((string)objTmp == "1") ? true : false);
			objTmp = GridManager.GetDataValue(nFirstRow + 2, 1);
			_mpcD.bRY = (((string)objTmp == "1") ? true : false);

			return _mpcD;
		}

		/// <summary>
		/// Reads in the same order as SetGridData_JointNSpr, advancing nFirstRow after each cell.
		/// Inserting a row means changing both methods, the row count in Initialize and the
		/// hard-coded row 12 checks.
		/// </summary>
		internal T_SPRO_LIQCA_JOINT_NSPR_CS SaveData_JointNSpr() {
			int nFirstRow = GridManager.GetDataRowFirstIndex();
			int nFirstCol = GridManager.GetDataColFirstIndex();
			object objTmp;

            objTmp = GridManager.GetDataValue(nFirstRow++, nFirstCol+1);
            if (objTmp != DBNull.Value) _jointNSprD.dKs = (double)objTmp;
            objTmp = GridManager.GetDataValue(nFirstRow++, nFirstCol + 1);
            if (objTmp != DBNull.Value) _jointNSprD.dKn = (double)objTmp;
            objTmp = GridManager.GetDataValue(nFirstRow++, nFirstCol + 1);
            if (objTmp != DBNull.Value) _jointNSprD.dC = (double)objTmp;
            objTmp = GridManager.GetDataValue(nFirstRow++, nFirstCol + 1);
            if (objTmp != DBNull.Value) _jointNSprD.dFric = (double)objTmp;
            objTmp = GridManager.GetDataValue(nFirstRow++, nFirstCol + 1);
            if (objTmp != DBNull.Value) _jointNSprD.dTens = (double)objTmp;
            objTmp = GridManager.GetDataValue(nFirstRow++, nFirstCol + 1);
            if (objTmp != DBNull.Value) _jointNSprD.dDepthW = (double)objTmp;
            objTmp = GridManager.GetDataValue(nFirstRow++, nFirstCol + 1);
            if (objTmp != DBNull.Value) _jointNSprD.dInitShrI = (double)objTmp;
            objTmp = GridManager.GetDataValue(nFirstRow++, nFirstCol+1);
            if (objTmp != DBNull.Value) _jointNSprD.dInitVertI = (double)objTmp;
            objTmp = GridManager.GetDataValue(nFirstRow++, nFirstCol+1);
            if (objTmp != DBNull.Value) _jointNSprD.dInitShrJ = (double)objTmp;
            objTmp = GridManager.GetDataValue(nFirstRow++, nFirstCol+1);
            if (objTmp != DBNull.Value) _jointNSprD.dInitVertJ = (double)objTmp;
			objTmp = GridManager.GetDataValue(nFirstRow++, nFirstCol+1);
			// An unparsable stress/displacement setting is stored as 0.
			if (objTmp != DBNull.Value
				&& !UInt32.TryParse(objTmp.ToString(), out _jointNSprD.nStrDisp)) {
				_jointNSprD.nStrDisp = 0;
			}
			objTmp = GridManager.GetDataValue(nFirstRow++, nFirstCol);
			if (objTmp != DBNull.Value) _jointNSprD.bRayLeigh = (((string)objTmp == "1") ? true : false);
			// α0 and α1 are read only while damping is on; otherwise their stored values are kept.
			if (_jointNSprD.bRayLeigh) {
				objTmp = GridManager.GetDataValue(nFirstRow++, nFirstCol + 1);
                if (objTmp != DBNull.Value) _jointNSprD.dAlpha0 = (double)objTmp;
                objTmp = GridManager.GetDataValue(nFirstRow++, nFirstCol + 1);
                if (objTmp != DBNull.Value) _jointNSprD.dAlpha1 = (double)objTmp;
			}
			return _jointNSprD;
		}
		#region DBUpdateConnector 멤버

		/// <summary>
		/// Database change notifications are received but do not update the grid.
		/// </summary>
		public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel) {
		}

		/// <summary>
		/// Forwards to the parent form's key.
		/// </summary>
		public uint GetIDKey() {
			return _parentForm.GetIDKey();
		}

		#endregion

		#region slot/signal
		/// <summary>
		/// Connects to NotifyCtrl only once a handle exists, paired with the disconnect when the
		/// handle is destroyed.
		/// </summary>
		protected override void OnHandleCreated(EventArgs e) {
			base.OnHandleCreated(e);
			NotifyCtrl.connect(this);
		}

		/// <summary>
		/// Disconnects after the base handles destruction, so notifications stop once the handle is
		/// gone.
		/// </summary>
		protected override void OnHandleDestroyed(EventArgs e) {
			base.OnHandleDestroyed(e);
			NotifyCtrl.disconnect(this);
		}

		private void OnCellButtonClicked(Int32 rowIndex, Int32 colIndex) {
			// 버튼을 누르면 해당 그리드의 인덱스로 넘어오게 된다.
			// 이 인덱스를 이용해서 원하는 결과를 만들어 낸다.
			if (colIndex != 3) {
				return;
			}
		}
        
		/// <summary>
		/// Opens at most one graph window, found by its form name. A new window is placed at the
		/// cursor and shown with this control as owner; an existing one is brought to the front.
		/// </summary>
		private void ShowNonlinearGraphDlg() {
			MFormBase baseForm = MFormBase.FindFormByName("StructuralPropertyLShowForm");
			if (baseForm == null) {
				StructuralPropertyLShowForm dlg = new StructuralPropertyLShowForm();
				dlg.SetInitPos(MFormBaseInitPos.CURSOR, 0, 0, false);
				dlg.Show(this);
			}
			else {
				baseForm.Activate();
			}
		}

		/// <summary>
		/// Reacts only to the unit column, where the single button is row 6 of the beam grid.
		/// </summary>
		private void OnGridellButtonClicked(Int32 rowIndex, Int32 colIndex) {
			// 버튼을 누르면 해당 그리드의 인덱스로 넘어오게 된다.
			// 이 인덱스를 이용해서 원하는 결과를 만들어 낸다.
			if ( colIndex != 3 )
				return;

			if (rowIndex == 6)
				ShowNonlinearGraphDlg();
		}
		
		// 라디오 버튼 감지
		private void Radio_SymType(bool bSym) {
			// 14, 16은 Nf만 남겨놓는다.
			GridManager.ShowHideRow(14, bSym);
			// Rows 14 and 16 are toggled together with 19 and 21 below.
			GridManager.ShowHideRow(16, bSym);
			// 19, 21은 a만 남겨놓는다.
			GridManager.ShowHideRow(19, bSym);
			GridManager.ShowHideRow(21, bSym);
		}

		// 라디오 버튼 감지
		private void Radio_InputMethod(bool bEnable) {
			// 12~16
			for (int i = 12; i <= 16; i++) {
				// Toggles rows 12 to 16 together.
				GridManager.ShowHideRow(i, bEnable);
			}
		}
		// 체크 박스 감지
		private void Check_NonLinear(bool bNonLinear) {
			// Called when row 6 is filled or toggled; turning it on opens or activates the graph
			// window, and turning it off closes it.
			if (bNonLinear) {
				ShowNonlinearGraphDlg();
			}
			else {
				NonlineaerCloseForm();
			}
		}

		// 체크 박스 감지
		private void Check_Rayleigh(int nRow, bool bCheck) {
			// 3: 레이레이 감쇠
			GridManager.ShowHideRow(nRow + 1, bCheck);
			// With the line above, the check at nRow controls rows nRow + 1 and nRow + 2. For
			// example, beam row 3 controls rows 4 and 5, joint row 9 controls 10 and 11, and
			// spring row 12 controls 13 and 14.
			GridManager.ShowHideRow(nRow + 2, bCheck);
		}

		/// <summary>
		/// Routes edits by record type; MPC edits trigger nothing.
		/// </summary>
		private void OnCellChanged(Int32 rowIndex, Int32 colIndex, System.Object dataValue , String activeText) {
			switch (_curModel) {
				case D_SPRO_TYPE.LIQCA_BEAM:
					CellChanged_BEAM(rowIndex, colIndex, dataValue, activeText);
					break;
				case D_SPRO_TYPE.LIQCA_JOINT:
					CellChanged_JOINT(rowIndex, colIndex, dataValue, activeText);
					break;
				case D_SPRO_TYPE.LIQCA_MPC:
					break;
				case D_SPRO_TYPE.LIQCA_JT_NSPR:
					CellChanged_JOINT_NSPR(rowIndex, colIndex, dataValue, activeText);
					break;
			}
		}

		private void CellChanged_BEAM(Int32 rowIndex, Int32 colIndex, System.Object dataValue, String activeText) {
			GridModel list = GridManager.GetGridModel();

			// Rayleigh row 3 affects only rows 4 and 5, so the method returns before the beam
			// visibility update.
			if (colIndex == 1 && rowIndex == 3) {
				// 레이레이 체크
				bool bCheck = ((string)list[3, 1].CellValue == "1" ? true : false);
				Check_Rayleigh(rowIndex, bCheck);
				return;
			}

			// A change to the row 6 check opens or closes the graph window. A change to the row 6
			// combo sets the row 8 radio: the first model forces "0" and any other display text
			// forces "1".
			if (colIndex == 1 && rowIndex == 6) {
				// 비선형 체크
				bool bCheck = ((string)list[6, 1].CellValue == "1" ? true : false);
				Check_NonLinear(bCheck);
			}

			else if (colIndex == 2 && rowIndex == 6) {
				// 비선형 고려 모델선택
				if (activeText == TM._LS("일반형", "IDS_SWX_LIQCA_NONLINEAR_REGULAR")) {
					// 일반형
					list[8, 1].Text = "0";
				}
				else {
					// 수정 다케다
					list[8, 1].Text = "1";
				}
			}

			// Rows 6, 8 and 10 drive the nonlinear row visibility. Row 6 covers both the check and
			// the model combo, so a model change also re-evaluates the forced symmetry choice.
			if ((rowIndex == 6) || (rowIndex == 8) || (rowIndex == 10)) {
				// 비선형(6), 타입(8), 입력방법(10) 셀값 변경
				UpdateBeamControls();
			}
		}

		/// <summary>
		/// Derives four flags from the cells: nonlinear on (row 6 check), second model (row 6 combo
		/// text "1"), symmetric (row 8 "0") and user input (row 10 "0"). It then shows or hides
		/// rows 7 to 24 from them. For example, nonlinear on with combo "0" disables row 8 and
		/// hides rows 14, 16, 19, 21 and 24.
		/// </summary>
		private void UpdateBeamControls()
		{
			GridModel list = GridManager.GetGridModel();

			// The check cell value is cast to string and compared with "1".
			bool isNonLinearApplicable = (string)list[6, 1].CellValue == "1";
			bool isDakeda = list[6, 2].Text == "1";

			// The symmetry choice is enabled only for the second model; the radio keeps its
			// current text either way.
			if (isDakeda) {
				// 대칭 옵션 활성화
				list[8, 1].Enabled = true;
			}
			else {
				// 대칭 옵션 비활성화
				list[8, 1].Enabled = false;
			}

			bool isSymType = list[8, 1].Text == "0";
			bool isInputMethod = list[10, 1].Text == "0";

			// ~ 비선형
			GridManager.ShowHideRow(7, isNonLinearApplicable);
			// 비선형 타입
			GridManager.ShowHideRow(8, isNonLinearApplicable);
			// 입력 방법
			GridManager.ShowHideRow(9, isNonLinearApplicable);
			// 모델 타입
			GridManager.ShowHideRow(10, isNonLinearApplicable);

			// 항복 응력
			GridManager.ShowHideRow(11, isNonLinearApplicable);
			// 사용자 정의 시에만 활성화되는 부분, 자동계산은 부재의 정보로 계산
			GridManager.ShowHideRow(12, isNonLinearApplicable && isInputMethod);
			GridManager.ShowHideRow(13, isNonLinearApplicable && isInputMethod);
			// The negative moment rows appear only with user input, the second model and the
			// asymmetric choice.
			GridManager.ShowHideRow(14, isNonLinearApplicable && isInputMethod && isDakeda && !isSymType);
			GridManager.ShowHideRow(15, isNonLinearApplicable && isInputMethod);
			GridManager.ShowHideRow(16, isNonLinearApplicable && isInputMethod && isDakeda && !isSymType);

			// ~ 초기강성에 대한 휨강성 저감계수
			GridManager.ShowHideRow(17, isNonLinearApplicable);
			// 사용자 정의 시에만 활성화되는 부분, 자동계산은 수정 다케다시에만 적용
			GridManager.ShowHideRow(18, isNonLinearApplicable);
			// The negative coefficient rows follow the same model and asymmetry rule but ignore
			// the input method.
			GridManager.ShowHideRow(19, isNonLinearApplicable && isDakeda && !isSymType);
			GridManager.ShowHideRow(20, isNonLinearApplicable);
			GridManager.ShowHideRow(21, isNonLinearApplicable && isDakeda && !isSymType);
				
			// ~ 항복 후의 축강성 저감계수
			GridManager.ShowHideRow(22, isNonLinearApplicable);
			GridManager.ShowHideRow(23, isNonLinearApplicable);
			// The unloading index row is shown only for the second model.
			GridManager.ShowHideRow(24, isNonLinearApplicable && isDakeda);
		}

		/// <summary>
		/// Only the joint Rayleigh check on row 9 reacts, toggling rows 10 and 11.
		/// </summary>
		private void CellChanged_JOINT(Int32 rowIndex, Int32 colIndex, System.Object dataValue, String activeText) {
			GridModel list = GridManager.GetGridModel();

			if (colIndex == 1 && rowIndex == 9) {
				// 레이레이 체크
				bool bCheck = ((string)list[rowIndex, colIndex].CellValue == "1" ? true : false);
				Check_Rayleigh(rowIndex, bCheck);
			}
		}

		/// <summary>
		/// Only the spring Rayleigh check on row 12 reacts, toggling rows 13 and 14.
		/// </summary>
		private void CellChanged_JOINT_NSPR(Int32 rowIndex, Int32 colIndex, System.Object dataValue, String activeText) {
			GridModel list = GridManager.GetGridModel();

			if (colIndex == 1 && rowIndex == 12) {
				// 레이레이 체크
				bool bCheck = ((string)list[rowIndex, colIndex].CellValue == "1" ? true : false);
				Check_Rayleigh(rowIndex, bCheck);
			}
		}

		/// <summary>
		/// Clears the display format of the cell the cursor moves to.
		/// </summary>
		private void OnCellMoved(Int32 rowIndex, Int32 colIndex) {
			GridModel list = GridManager.GetGridModel();
			list[rowIndex, colIndex].Format = "";
		}

		/// <summary>
		/// After an edit, reapplies the formula handling to that single cell's style.
		/// </summary>
		private void OnEditingComplete(Int32 rowIndex, Int32 colIndex) {
			GridStyleInfo styleInfo = GridManager.GetCellStyleInfo(rowIndex, colIndex);
			GridStyleHelper.UpdateCellExpFormulaOnGeneralType(ref styleInfo, 3, false);
		}

		#endregion
	}
}
