/*
 * Builds and drives a three-column property grid for one structural-property type at a time,
 * loading it from a model object and copying edits back into that object. Initialize maps the
 * incoming type to a layout, then runs fixed stages in order: size rows and columns, add per-type
 * cell styles and combo tables, import that layout, lock cells, fill values, and hide rows that
 * the model's Rayleigh or Ymin settings make irrelevant. Grid row numbers are hard-coded per type,
 * so a type's style, read-only, data, show/hide, change-handler and SaveData methods must all
 * agree on one row layout. Beam and nonlinear-spring models are also kept in fields so that
 * cell-button dialogs and database notifications can re-save or rebuild them.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using GTS2D_adp;
using gdbAdapter;
using MLib;
using MAF.UI.Forms.Grid;

using Syncfusion.Windows.Forms.Grid;

namespace CymeVio
{
    /// <summary>
    /// Implements DBUpdateConnector so that NotifyCtrl can call notifyUpdate. GridManager, which
    /// every method below uses to read and write cells, is not declared in this class and is
    /// inherited from the base grid component.
    /// </summary>
    public class FStructuralPropertyGrid : MIDASGridEditComponent, DBUpdateConnector
    {
        #region Constructor
        // Required designer variable.
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Owning form, set by InitParent. GetIDKey and the beam cell buttons call into it, so
        /// InitParent must run before either of those paths is used.
        /// </summary>
        private FStructuralProperty _parentForm = null;

        /// <summary>
        /// Layout type chosen by the latest Initialize call. Every dispatch switch and every
        /// hard-coded row index in the class is keyed on it; it stays 0 until the first Initialize.
        /// </summary>
        private D_SPRO_TYPE _curModel = 0;
        /// <summary>
        /// Beam model in use. SetGridStyle_BEAM and SetGridData_BEAM set it from the Model
        /// argument, SaveData_BEAM writes grid values into it, and the three curve dialogs replace
        /// it with the object they return.
        /// </summary>
        private T_SPRO_FLIP_BEAM_CS _beamD = null;
        /// <summary>
        /// Nonlinear-spring model in use. Its bUse flags decide combo and button state when the
        /// styles are built, SaveData_NSPRING fills it from the grid, and notifyUpdate passes it
        /// back into Initialize to rebuild the grid.
        /// </summary>
        private T_SPRO_FLIP_NSPRING_CS _nspringD = null;

        /// <summary>
        /// Disposes the designer container only on explicit disposal, not when called from a
        /// finalizer, then hands over to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        }

        #endregion

        /// <summary>
        /// Runs only the designer setup. The grid stays empty until InitParent and Initialize are
        /// called.
        /// </summary>
        public FStructuralPropertyGrid()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must come before any path that reaches _parentForm, namely GetIDKey and the beam cell
        /// buttons.
        /// </summary>
        public void InitParent(FStructuralProperty parentForm)
        {
            _parentForm = parentForm;
        }
        #endregion

        /// <summary>
        /// Rebuilds the grid for type nModel from Model. Model must be the matching
        /// T_SPRO_FLIP_*_CS object for the mapped type, because the per-type helpers cast it with
        /// as and then read its fields directly. notifyUpdate calls this method again when spring
        /// functions change. Example: _SPRO_SREC maps to _BEAM, which gives 14 data rows and a grid
        /// of 15 rows by 4 columns.
        /// </summary>
        internal void Initialize(D_SPRO_TYPE nModel, object Model)
        {
            // Collects the whole layout (sizes, cell styles, covered ranges). It goes to
            // GridManager in one SetImportGridParam call after every style has been added.
            MAF.UI.Forms.Grid.GridParam param = new MAF.UI.Forms.Grid.GridParam();

            // Clear입니다.
            GridManager.ClearGrid();
            // Pairs with EndUpdate after data and row visibility are set, so clearing, layout,
            // values and hiding are grouped into one update of the grid.
            GridManager.BeginUpdate();
            
            // The form names the beam and the MPC by their FLIP types; the grid lays them out as _BEAM and _MPC.
            _curModel = nModel == D_SPRO_TYPE._SPRO_SREC ? D_SPRO_TYPE._BEAM : nModel == D_SPRO_TYPE._SPRO_MPC ? D_SPRO_TYPE._MPC : nModel;
            // Must follow the type mapping above because the count is read from _curModel. A type
            // with no case yields 0, which leaves only the header row.
            int dataRowCnt = GetRowCntByModel();

            // Row User Input 수 설정
            param.m_nRowHeaderCount = 1;
            // Col User Input 수 설정
            param.m_nColHeaderCount = 1;

            // Row Height Info 설정
            param.m_aRowHeightInfo.Add(new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 0));

            // Col Width Info 설정
            param.m_aColWidthInfo.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 0));

            // 전체 Row/Col 수 설정
            param.m_nRowCount = param.m_nRowHeaderCount + dataRowCnt;
            // Three visible columns follow header column 0. Column 1 holds labels and checkboxes,
            // column 2 values and combos, and column 3 units or '...' buttons. Header row 0 and
            // column 0 were given size zero above, which keeps them out of view.
            param.m_nColumnCount = param.m_nColHeaderCount + 3;

            // 행/열 번호 index
            int rowNum = param.m_nRowHeaderCount;
            // Both indices are 1, the first data row and column. Sizing and base styles are built
            // relative to them, but the per-type methods use absolute grid indices that assume
            // exactly these values.
            int colNum = param.m_nColHeaderCount;

            // Every data row gets the same height of 20. For the beam, i runs from 1 to 14 because
            // m_nRowCount is 15.
            int nRowHeight = 20;
            for (int i = rowNum; i < param.m_nRowCount; ++i)
            {
                param.m_aRowHeightInfo.Add(new Syncfusion.Windows.Forms.Grid.GridRowHeight(i, nRowHeight));
            }

            // Col 속성창 길이 변경
            param.m_aColWidthInfo.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth(colNum + 0, 175));
            // Widths are 175, 88 and 75 for the label, value and unit columns respectively.
            param.m_aColWidthInfo.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth(colNum + 1, 88));
            param.m_aColWidthInfo.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth(colNum + 2, 75));

            #region GridRangeStyles 설정
            // GridRangeStyle Setting            
            Syncfusion.Windows.Forms.Grid.GridRangeStyle[] cRangeStyle = new Syncfusion.Windows.Forms.Grid.GridRangeStyle[5];
    			
            // Base style for whole columns: column 1 is static text on the system control color.
            GridStyleHelper.MakeStaticCellType_CommonFont(out cRangeStyle[0], Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols(colNum, colNum), string.Empty);
            cRangeStyle[0].StyleInfo.BackColor = System.Drawing.SystemColors.Control;
            param.m_aGridRangeStyles.Add(cRangeStyle[0]);

            // Column 2 becomes a right-aligned text box typed as double on white. This is why
            // SaveData methods can unbox plain value cells straight to double.
            GridStyleHelper.MakeTextBoxCellType_Right(out cRangeStyle[1], Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols(colNum + 1, colNum + 1), typeof(double));
            cRangeStyle[1].StyleInfo.BackColor = Color.White;
            param.m_aGridRangeStyles.Add(cRangeStyle[1]);

            // Column 3 is static regular-font text. Per-type methods later give single cells in
            // these columns their own combo, checkbox or button type.
            GridStyleHelper.MakeStaticCellType_RegularFont(out cRangeStyle[2], Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols(colNum + 2, colNum + 2), string.Empty);
            cRangeStyle[2].StyleInfo.BackColor = System.Drawing.SystemColors.Control;
            param.m_aGridRangeStyles.Add(cRangeStyle[2]);

            // Per-type styles must be added before SetImportGridParam, because param is imported
            // as a whole at that call. Model is passed by ref, but the style methods only read it.
            SetGridStyleByModel(ref param, ref Model);
            #endregion
            // From here on the grid holds the layout, so the later stages address cells directly
            // through GridManager and the grid model.
            GridManager.SetImportGridParam(param);

            // Read Only Cell 등록하기
            SetGridReadOnlyByModel();

            // 자료 배치
            SetGridDataByModel(ref Model);

            // Row Hide/Show
            SetShowHideRow(ref Model);
            // EndUpdate and Refresh come after row hiding, so the rebuilt grid appears with its
            // final visibility.
            GridManager.EndUpdate();
            GridManager.Refresh();

            // The four handlers are assigned with = rather than added with +=, so repeated
            // Initialize calls set them again instead of adding further copies.
            GridManager.CELLButtonClicked = new GridEditManager._DCellButtonClicked(OnCellButtonClicked);
            GridManager.CELLCanged = new GridEditManager._DCellChanged(OnCellChanged);
            GridManager.CELLMoved = new GridEditManager._DCellMoved(OnCellMoved);            
            GridManager.CELLEditingComplete = new GridEditManager._DCellEditingComplete(OnEditingComplete);
        }

        #region # Reload
        /// <summary>
        /// Data-row count per layout type. Each count must match the number of rows that type's
        /// SetGridData method writes, for example 14 for _BEAM, from shear modulus through force
        /// init. OnEnableGPileByFriction also uses it as the last pile row (22). Unknown types give
        /// 0.
        /// </summary>
        private int GetRowCntByModel()
        {
			switch (_curModel)
			{
				case D_SPRO_TYPE._BEAM: return 14;
				case D_SPRO_TYPE._LSPRING: return 10;
				case D_SPRO_TYPE._NSPRING: return 9;
				case D_SPRO_TYPE._JOINT: return 14;
				case D_SPRO_TYPE._DAMP: return 2;
				case D_SPRO_TYPE._GPILE: return 22;
				case D_SPRO_TYPE._MPC: return 4;
				case D_SPRO_TYPE._FSTRUCT: return 2;
				case D_SPRO_TYPE._ELASTIC: return 6;
				case D_SPRO_TYPE._VBOUND: return 4;
				default: return 0;
			}
        }

        /// <summary>
        /// Enables or disables all three visible cells of one row together. It sets Enabled and
        /// text color on columns 1 to 3, a white or control-colored background on the value column,
        /// and clickability on column 3, so a button there stops responding while the row is off.
        /// </summary>
        private void SetRowEnable(ref Syncfusion.Windows.Forms.Grid.GridModel gridModel, bool bEnabled, int row)
        {
            gridModel[row, 1].Enabled = gridModel[row, 2].Enabled = gridModel[row, 3].Enabled = bEnabled;
            gridModel[row, 1].TextColor = gridModel[row, 2].TextColor = gridModel[row, 3].TextColor = bEnabled ? Color.Black : Color.LightGray;
            gridModel[row, 2].BackColor = bEnabled ? Color.White : SystemColors.Control;
            gridModel[row, 3].Clickable = bEnabled;
        }

        /// <summary>
        /// Single-cell variant: only the given column changes. Column 2 switches between white and
        /// the control color, while any other column always gets the control color, even when
        /// enabled. Column 3 also gets Clickable. Used where a row's checkbox must stay live while
        /// its value and button follow it.
        /// </summary>
        private void SetRowEnable(ref Syncfusion.Windows.Forms.Grid.GridModel gridModel, bool bEnabled, int row, int col)
        {
            gridModel[row, col].Enabled = bEnabled;
            gridModel[row, col].TextColor = bEnabled ? Color.Black : Color.LightGray;
            if (col == 2) gridModel[row, col].BackColor = bEnabled ? Color.White : SystemColors.Control;
            else gridModel[row, col].BackColor = SystemColors.Control;

            if (col == 3) gridModel[row, col].Clickable = bEnabled;
        }
        #endregion

        #region # Style
        /// <summary>
        /// Adds the cell styles particular to _curModel. The DAMP, FSTRUCT and VBOUND methods add
        /// nothing, so those grids keep only the base column styles, and _ELASTIC uses the
        /// nodal-mass layout. Only the BEAM, NSPRING and JOINT builders read Model.
        /// </summary>
        private void SetGridStyleByModel(ref MAF.UI.Forms.Grid.GridParam param, ref object Model)
        {
            switch (_curModel)
            {
				case D_SPRO_TYPE._BEAM: SetGridStyle_BEAM(ref param, ref Model); break;
				case D_SPRO_TYPE._LSPRING: SetGridStyle_LSPRING(ref param); break;
				case D_SPRO_TYPE._NSPRING: SetGridStyle_NSPRING(ref param, ref Model); break;
				case D_SPRO_TYPE._JOINT: SetGridStyle_JOINT(ref param, ref Model); break;
				case D_SPRO_TYPE._DAMP: SetGridStyle_DAMP(ref param); break;
				case D_SPRO_TYPE._GPILE: SetGridStyle_GPILE(ref param); break;
				case D_SPRO_TYPE._MPC: SetGridStyle_MPC(ref param); break;
				case D_SPRO_TYPE._FSTRUCT: SetGridStyle_FSTRUCT(ref param); break;
				case D_SPRO_TYPE._VBOUND: SetGridStyle_VBOUND(ref param); break;
				case D_SPRO_TYPE._ELASTIC: SetGridStyle_NODALMASS(ref param); break;
            }
        }

        /// <summary>
        /// Beam layout: combos for Gauss order (row 6) and Rayleigh damping (row 7), a nonlinear
        /// checkbox spanning row 10, and for rows 11 to 13 a column-2 combo created disabled plus a
        /// '...' button in column 3. Rows 12 and 13 also have column-1 checkboxes. The arrays have
        /// room for at least the 5 tables and 11 styles added.
        /// </summary>
        private void SetGridStyle_BEAM(ref MAF.UI.Forms.Grid.GridParam param, ref object Model)
        {
            int dataTableCnt = 0;
            int cmdCnt = 0;
            DataTable[] dtTable = new DataTable[5];

            Syncfusion.Windows.Forms.Grid.GridRangeStyle[] cRangeStyle = new Syncfusion.Windows.Forms.Grid.GridRangeStyle[13];

            // Kept here so that SetShowHideRow, SaveData_BEAM and the dialogs can use it later. as
            // gives null if Model is not a beam object.
            _beamD = Model as T_SPRO_FLIP_BEAM_CS;

            // Each combo gets a DataTable with a 'value' column and a 'display' column. The change
            // handlers compare the shown text with the IDS_FLIP_SPRO_ELEM entry, so the display
            // strings matter as well as the values.
            GridStyleHelper.MakeComboCellType_Exclusive(out cRangeStyle[cmdCnt], Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 2), typeof(int));
            dtTable[dataTableCnt] = new DataTable(TM._LS("가우스적분점 차수", "IDS_FLIP_SPRO_GAUSS"));
			dtTable[dataTableCnt].Columns.Add(new DataColumn("value", typeof(int)));
			dtTable[dataTableCnt].Columns.Add(new DataColumn("display", typeof(string)));
            dtTable[dataTableCnt].Rows.Add(new object[] { 0, TM._STR("0") });
            dtTable[dataTableCnt].Rows.Add(new object[] { 1, TM._STR("1") });
            dtTable[dataTableCnt].Rows.Add(new object[] { 2, TM._STR("2") });
            // dataTableCnt++ and cmdCnt++ move to fresh array slots, so each combo keeps its own
            // table and style object.
            cRangeStyle[cmdCnt].StyleInfo.DataSource = dtTable[dataTableCnt++];
            param.m_aGridRangeStyles.Add(cRangeStyle[cmdCnt++]);

            GridStyleHelper.MakeComboCellType_Exclusive(out cRangeStyle[cmdCnt], Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 2), typeof(int));
            // Rayleigh damping choices: value 0 is the IDS_FLIP_SPRO_TOTAL entry and 1 the
            // IDS_FLIP_SPRO_ELEM entry. Only value 1 shows the α and β rows 8 and 9.
            dtTable[dataTableCnt] = new DataTable(TM._LS("Rayleigh Damping", "IDS_SWX_FLIP_GMAT_REYDAMPING"));
			dtTable[dataTableCnt].Columns.Add(new DataColumn("value", typeof(uint)));
            dtTable[dataTableCnt].Columns.Add(new DataColumn("display", typeof(string)));
            dtTable[dataTableCnt].Rows.Add(new object[] { 0, TM._LS("전체", "IDS_FLIP_SPRO_TOTAL") });
            dtTable[dataTableCnt].Rows.Add(new object[] { 1, TM._LS("요소별", "IDS_FLIP_SPRO_ELEM") });
            cRangeStyle[cmdCnt].StyleInfo.DataSource = dtTable[dataTableCnt++];
            param.m_aGridRangeStyles.Add(cRangeStyle[cmdCnt++]);

            // Nonlinear flag checkbox. SetGridData_BEAM writes '1' or '0' into this cell, and
            // SetGridReadOnly_BEAM unlocks it out of the locked column 1.
            GridStyleHelper.MakeCheckCellType_NumTypeValue(out cRangeStyle[cmdCnt], Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 1));
            cRangeStyle[cmdCnt].StyleInfo.Description = TM._LS("비선형 고려", "IDS_FLIP_SPRO_NONLINEAR");
            param.m_aGridRangeStyles.Add(cRangeStyle[cmdCnt++]);

            // Covering columns 1 to 3 of row 10 lets the nonlinear checkbox and its description
            // span the whole row. Rows 11 to 13 are not covered because their columns 2 and 3 hold
            // separate cells.
            Syncfusion.Windows.Forms.Grid.GridRangeInfo gridRangeInfo = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(10, 1, 10, 3);
            param.m_aCoveredRangeInfo.Add(gridRangeInfo);

            GridStyleHelper.MakeComboCellType_Exclusive(out cRangeStyle[cmdCnt], Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 2), typeof(uint));
            // M-φ curve combo: values 0 to 3 for the bi-linear and tri-linear, automatic and user
            // options. It is created disabled and EnableDisableCtrl keeps it disabled, so its
            // value comes from the model or from the MPCurve dialog opened by the row 11 button.
            dtTable[dataTableCnt] = new DataTable(TM._LS("M-φ이력곡선", "IDS_FLIP_SPRO_BEAM_MPCURVE"));

            dtTable[dataTableCnt].Columns.Add(new DataColumn("value", typeof(uint)));
            dtTable[dataTableCnt].Columns.Add(new DataColumn("display", typeof(string)));
            dtTable[dataTableCnt].Rows.Add(new object[] { 0, TM._LS("Bi-linear[자동]", "IDS_FLIP_SPRO_BI_AUTO") });
            dtTable[dataTableCnt].Rows.Add(new object[] { 1, TM._LS("Bi-linear[사용자]", "IDS_FLIP_SPRO_BI_USER") });
            dtTable[dataTableCnt].Rows.Add(new object[] { 2, TM._LS("Tri-linear[자동]", "IDS_FLIP_SPRO_TRI_AUTO") });
            dtTable[dataTableCnt].Rows.Add(new object[] { 3, TM._LS("Tri-linear[사용자]", "IDS_FLIP_SPRO_TRI_USER") });
            cRangeStyle[cmdCnt].StyleInfo.DataSource = dtTable[dataTableCnt++];
            cRangeStyle[cmdCnt].StyleInfo.Enabled = false;
            cRangeStyle[cmdCnt].StyleInfo.BackColor = SystemColors.Control;
            cRangeStyle[cmdCnt].StyleInfo.TextColor = Color.Black;
            param.m_aGridRangeStyles.Add(cRangeStyle[cmdCnt++]);

            // This button is what OnCellButtonClicked answers for row 11. SetGridReadOnly_BEAM
            // lifts the column-3 lock for this cell only.
            GridStyleHelper.MakePushButtonCellType_Raised(out cRangeStyle[cmdCnt], Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 3), "...");
            cRangeStyle[cmdCnt].StyleInfo.Font.Size = 8.0f;
            param.m_aGridRangeStyles.Add(cRangeStyle[cmdCnt++]);

            // Axial-force checkbox. EnableDisableCtrl enables it only when the nonlinear flag is
            // set, and it gates the row 12 button.
            GridStyleHelper.MakeCheckCellType_NumTypeValue(out cRangeStyle[cmdCnt], Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 1));
            cRangeStyle[cmdCnt].StyleInfo.Description = TM._LS("축력고려", "IDS_FLIP_SPRO_AXIAL");
            param.m_aGridRangeStyles.Add(cRangeStyle[cmdCnt++]);

            // Axial-force combo: values 0 and 1 for the automatic and user settings, 2 for the M-N
            // curve. It is set through the MNFunction dialog, and SaveData_BEAM falls back to 1
            // when its text does not parse.
            GridStyleHelper.MakeComboCellType_Exclusive(out cRangeStyle[cmdCnt], Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 2), typeof(uint));
            dtTable[dataTableCnt] = new DataTable(TM._LS("축력고려", "IDS_FLIP_SPRO_AXIAL"));
			dtTable[dataTableCnt].Columns.Add(new DataColumn("value", typeof(uint)));
            dtTable[dataTableCnt].Columns.Add(new DataColumn("display", typeof(string)));
            dtTable[dataTableCnt].Rows.Add(new object[] { 0, TM._LS("고려함[자동]", "IDS_FLIP_SPRO_AXIAL_AUTO") });
            dtTable[dataTableCnt].Rows.Add(new object[] { 1, TM._LS("고려함[사용자]", "IDS_FLIP_SPRO_AXIAL_USER") });
            dtTable[dataTableCnt].Rows.Add(new object[] { 2, TM._LS("M-N관계곡선", "IDS_FLIP_SPRO_MNCURVE") });
            cRangeStyle[cmdCnt].StyleInfo.DataSource = dtTable[dataTableCnt++];
            cRangeStyle[cmdCnt].StyleInfo.Enabled = false;
            cRangeStyle[cmdCnt].StyleInfo.TextColor = Color.Black;
            cRangeStyle[cmdCnt].StyleInfo.BackColor = SystemColors.Control;
            param.m_aGridRangeStyles.Add(cRangeStyle[cmdCnt++]);

            GridStyleHelper.MakePushButtonCellType_Raised(out cRangeStyle[cmdCnt], Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 3), "...");
            cRangeStyle[cmdCnt].StyleInfo.Font.Size = 8.0f;
            param.m_aGridRangeStyles.Add(cRangeStyle[cmdCnt++]);

            // Takeda-model checkbox. CellChanged_BEAM keeps it and the row 10 nonlinear checkbox
            // from being on at the same time.
            GridStyleHelper.MakeCheckCellType_NumTypeValue(out cRangeStyle[cmdCnt], Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 1));
            cRangeStyle[cmdCnt].StyleInfo.Description = TM._LS("수정타케다모델", "IDS_FLIP_SPRO_TAKEDA");
            param.m_aGridRangeStyles.Add(cRangeStyle[cmdCnt++]);

            // Takeda combo: 0 is the IDS_SWX_LIQCA_SYM entry, 1 the IDS_SWX_LIQCA_ASYM entry. It
            // is filled through nMQCurve from the row 13 dialog.
            GridStyleHelper.MakeComboCellType_Exclusive(out cRangeStyle[cmdCnt], Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 2), typeof(uint));
            dtTable[dataTableCnt] = new DataTable(TM._LS("수정타케다모델", "IDS_FLIP_SPRO_TAKEDA"));
			dtTable[dataTableCnt].Columns.Add(new DataColumn("value", typeof(uint)));
            dtTable[dataTableCnt].Columns.Add(new DataColumn("display", typeof(string)));
            dtTable[dataTableCnt].Rows.Add(new object[] { 0, TM._LS("대칭", "IDS_SWX_LIQCA_SYM") });
            dtTable[dataTableCnt].Rows.Add(new object[] { 1, TM._LS("비대칭", "IDS_SWX_LIQCA_ASYM") });
            cRangeStyle[cmdCnt].StyleInfo.DataSource = dtTable[dataTableCnt++];
            cRangeStyle[cmdCnt].StyleInfo.Enabled = false;
            cRangeStyle[cmdCnt].StyleInfo.TextColor = Color.Black;
            cRangeStyle[cmdCnt].StyleInfo.BackColor = SystemColors.Control;
            param.m_aGridRangeStyles.Add(cRangeStyle[cmdCnt++]);

            GridStyleHelper.MakePushButtonCellType_Raised(out cRangeStyle[cmdCnt], Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 3), "...");
            cRangeStyle[cmdCnt].StyleInfo.Font.Size = 8.0f;
            param.m_aGridRangeStyles.Add(cRangeStyle[cmdCnt++]);
        }

        /// <summary>
        /// Linear-spring layout: row 4 is a label-only heading spanning all three columns, and row
        /// 8 is the Rayleigh combo that shows or hides rows 9 and 10.
        /// </summary>
        private void SetGridStyle_LSPRING(ref MAF.UI.Forms.Grid.GridParam param)
        {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo gridRangeInfo = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 1, 4, 3);
            param.m_aCoveredRangeInfo.Add(gridRangeInfo);

            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            GridStyleHelper.MakeComboCellType_Exclusive(out gridRangeStyle, Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 2), typeof(int));

            // Same value/display pair as every Rayleigh combo: 0 is total, 1 is per element.
            DataTable dltable = new DataTable(TM._LS("Rayleigh Damping", "IDS_SWX_FLIP_GMAT_REYDAMPING"));
			dltable.Columns.Add(new DataColumn("value", typeof(uint)));
            dltable.Columns.Add(new DataColumn("display", typeof(string)));
            dltable.Rows.Add(new object[] { 0, TM._LS("전체", "IDS_FLIP_SPRO_TOTAL") });
            dltable.Rows.Add(new object[] { 1, TM._LS("요소별", "IDS_FLIP_SPRO_ELEM") });
            gridRangeStyle.StyleInfo.DataSource = dltable;
            param.m_aGridRangeStyles.Add(gridRangeStyle);
        }

        /// <summary>
        /// Nonlinear-spring layout: rows 2 to 4 each pair a checkbox, a combo of stored spring
        /// functions and a '...' button. Row 6 is the Rayleigh combo, and row 7 pairs a
        /// partial-factor checkbox with a number box. Combo and button state come from the model's
        /// bUse flags at build time; after that, CellChanged_NSPRING keeps them in step with the
        /// checkboxes.
        /// </summary>
        private void SetGridStyle_NSPRING(ref MAF.UI.Forms.Grid.GridParam param, ref object Model)
        {
            int dtTblCnt = 0;
            int setCmdCnt = 0;
            DataTable[] dtTable = new DataTable[4];
            Syncfusion.Windows.Forms.Grid.GridRangeStyle[] gridRange_Style = new Syncfusion.Windows.Forms.Grid.GridRangeStyle[12];

            // The bUse flags below are read without a null check, so Model must be a
            // T_SPRO_FLIP_NSPRING_CS here.
            _nspringD = Model as T_SPRO_FLIP_NSPRING_CS;

            // The function combos are filled from the current document database, so they show its
            // contents at build time. notifyUpdate rebuilds this layout when spring-function
            // records change.
            DBAdapter pDB = DBAdapter.GetDocPoint();
            pDB.isConnectDB();

            // Axial-spring checkbox in row 2. Toggling it runs CellChanged_NSPRING, which enables
            // or disables cells (2,2) and (2,3).
            GridStyleHelper.MakeCheckCellType_NumTypeValue(out gridRange_Style[setCmdCnt], Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1));
            gridRange_Style[setCmdCnt].StyleInfo.Description = TM._LS("축방향 스프링", "IDS_FLIP_SPRO_NSPRING_AXIAL");
            param.m_aGridRangeStyles.Add(gridRange_Style[setCmdCnt++]);

            GridStyleHelper.MakeComboCellType_Exclusive(out gridRange_Style[setCmdCnt], Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2), typeof(uint));
            dtTable[dtTblCnt] = new DataTable(TM._LS("축방향 스프링", "IDS_FLIP_SPRO_NSPRING_AXIAL"));

			dtTable[dtTblCnt].Columns.Add(new DataColumn("value", typeof(uint)));
			dtTable[dtTblCnt].Columns.Add(new DataColumn("display", typeof(string)));
            // axial spring 함수 정보 가져오기
            uint[] piKeys = null;
            string astr = string.Empty;
            if (pDB.attrAdapter.GetAsftKeyList(out piKeys) > 0)
            {
                // One T_ASFT_CS is reused for every key. GetAsft fills it, and the name and type
                // label are turned into the entry string before the next read.
                T_ASFT_CS piAsft = new T_ASFT_CS();
                foreach (uint u in piKeys)
                {
                    astr = string.Empty;
                    if (pDB.attrAdapter.GetAsft(u, piAsft))
                    {
                        // nType 0 is labelled bilinear, 1 trilinear, and any other value gets the
                        // user label. For example, a function named F1 with nType 1 is shown as
                        // 'F1[' followed by the trilinear text and ']'.
                        if (piAsft.nType == 0)
                        {
                            astr = TM._LS("IDS_SWX_FLIP_BILINEAR");
                        }
                        else if (piAsft.nType == 1)
                        {
                            astr = TM._LS("IDS_SWX_FLIP_TRILINEAR");
                        }
                        else
                        {
                            astr = TM._LS("사용자", "IDS_FLIP_SPRO_NSPRING_USER");
                        }

                        astr = piAsft.strName + "[" + astr + "]";
                        dtTable[dtTblCnt].Rows.Add(new object[] { u, astr });
                    }
                }
            }
            // Enabled state, background and text color follow bUseAxis, matching what the
            // single-cell SetRowEnable sets for column 2 when the checkbox is later toggled.
            gridRange_Style[setCmdCnt].StyleInfo.DataSource = dtTable[dtTblCnt++];
            gridRange_Style[setCmdCnt].StyleInfo.Enabled = _nspringD.bUseAxis;
            gridRange_Style[setCmdCnt].StyleInfo.BackColor = _nspringD.bUseAxis ? Color.White : SystemColors.Control;
            gridRange_Style[setCmdCnt].StyleInfo.TextColor = _nspringD.bUseAxis ? Color.Black : Color.LightGray;
            param.m_aGridRangeStyles.Add(gridRange_Style[setCmdCnt++]);

            GridStyleHelper.MakePushButtonCellType_Raised(out gridRange_Style[setCmdCnt], Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 3), "...");
            // Clickability follows the same flag, so a switched-off spring type cannot open its
            // function dialog.
            gridRange_Style[setCmdCnt].StyleInfo.Clickable = _nspringD.bUseAxis;
            gridRange_Style[setCmdCnt].StyleInfo.Font.Size = 8.0f;
            param.m_aGridRangeStyles.Add(gridRange_Style[setCmdCnt++]);

            GridStyleHelper.MakeCheckCellType_NumTypeValue(out gridRange_Style[setCmdCnt], Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 1));
            gridRange_Style[setCmdCnt].StyleInfo.Description = TM._LS("전단 스프링", "IDS_FLIP_SPRO_NSPRING_SHEAR");
            // Shear-spring checkbox in row 3. It works like row 2, with its own function list and
            // key SsftK.
            param.m_aGridRangeStyles.Add(gridRange_Style[setCmdCnt++]);

            GridStyleHelper.MakeComboCellType_Exclusive(out gridRange_Style[setCmdCnt], Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 2), typeof(uint));
            dtTable[dtTblCnt] = new DataTable(TM._LS("전단 스프링", "IDS_FLIP_SPRO_NSPRING_SHEAR"));
			dtTable[dtTblCnt].Columns.Add(new DataColumn("value", typeof(uint)));
			dtTable[dtTblCnt].Columns.Add(new DataColumn("display", typeof(string)));

            piKeys = null;
            // Shear functions go through the same key-list pattern as the axial ones, with the
            // database key stored as the combo value.
            if (pDB.attrAdapter.GetSsftKeyList(out piKeys) > 0)
            {
                T_SSFT_CS piSsft = new T_SSFT_CS();
                foreach (uint u in piKeys)
                {
                    astr = string.Empty;
                    if (pDB.attrAdapter.GetSsft(u, piSsft))
                    {
                        if (piSsft.nType == 0)
                        {
                            astr = TM._LS("IDS_SWX_FLIP_BILINEAR");
                        }
                        else if (piSsft.nType == 1)
                        {
                            astr = TM._LS("IDS_SWX_FLIP_TRILINEAR");
                        }
                        else
                        {
                            astr = TM._LS("사용자", "IDS_FLIP_SPRO_NSPRING_USER");
                        }

                        astr = piSsft.strName + "[" + astr + "]";
                        dtTable[dtTblCnt].Rows.Add(new object[] { u, astr });
                    }
                }
            }
            gridRange_Style[setCmdCnt].StyleInfo.DataSource = dtTable[dtTblCnt++];
            gridRange_Style[setCmdCnt].StyleInfo.Enabled = _nspringD.bUseShear;
            gridRange_Style[setCmdCnt].StyleInfo.BackColor = _nspringD.bUseShear ? Color.White : SystemColors.Control;
            gridRange_Style[setCmdCnt].StyleInfo.TextColor = _nspringD.bUseShear ? Color.Black : Color.LightGray;
            param.m_aGridRangeStyles.Add(gridRange_Style[setCmdCnt++]);

            GridStyleHelper.MakePushButtonCellType_Raised(out gridRange_Style[setCmdCnt], Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 3), "...");
            gridRange_Style[setCmdCnt].StyleInfo.Clickable = _nspringD.bUseShear;
            gridRange_Style[setCmdCnt].StyleInfo.Font.Size = 8.0f;
            param.m_aGridRangeStyles.Add(gridRange_Style[setCmdCnt++]);

            // Rotation-spring checkbox in row 4, with key RsftK.
            GridStyleHelper.MakeCheckCellType_NumTypeValue(out gridRange_Style[setCmdCnt], Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 1));
            gridRange_Style[setCmdCnt].StyleInfo.Description = TM._LS("회전 스프링", "IDS_FLIP_SPRO_NSPRING_ROTATION");
            param.m_aGridRangeStyles.Add(gridRange_Style[setCmdCnt++]);

            GridStyleHelper.MakeComboCellType_Exclusive(out gridRange_Style[setCmdCnt], Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 2), typeof(uint));
            dtTable[dtTblCnt] = new DataTable(TM._LS("회전 스프링", "IDS_FLIP_SPRO_NSPRING_ROTATION"));
			dtTable[dtTblCnt].Columns.Add(new DataColumn("value", typeof(uint)));
			dtTable[dtTblCnt].Columns.Add(new DataColumn("display", typeof(string)));
            piKeys = null;
            // Rotation functions use the same pattern again. A record that fails GetRsft is left
            // out of the list.
            if (pDB.attrAdapter.GetRsftKeyList(out piKeys) > 0)
            {
                T_RSFT_CS piRsft = new T_RSFT_CS();
                foreach (uint u in piKeys)
                {
                    astr = string.Empty;
                    if (pDB.attrAdapter.GetRsft(u, piRsft))
                    {
                        if (piRsft.nType == 0)
                        {
                            astr = TM._LS("IDS_SWX_FLIP_BILINEAR");
                        }
                        else if (piRsft.nType == 1)
                        {
                            astr = TM._LS("IDS_SWX_FLIP_TRILINEAR");
                        }
                        else
                        {
                            astr = TM._LS("사용자", "IDS_FLIP_SPRO_NSPRING_USER");
                        }

                        astr = piRsft.strName + "[" + astr + "]";
                        dtTable[dtTblCnt].Rows.Add(new object[] { u, astr });
                    }
                }
            }
            gridRange_Style[setCmdCnt].StyleInfo.DataSource = dtTable[dtTblCnt++];
            gridRange_Style[setCmdCnt].StyleInfo.Enabled = _nspringD.bUseRotation;
            gridRange_Style[setCmdCnt].StyleInfo.BackColor = _nspringD.bUseRotation ? Color.White : SystemColors.Control;
            gridRange_Style[setCmdCnt].StyleInfo.TextColor = _nspringD.bUseRotation ? Color.Black : Color.LightGray;
            param.m_aGridRangeStyles.Add(gridRange_Style[setCmdCnt++]);

            GridStyleHelper.MakePushButtonCellType_Raised(out gridRange_Style[setCmdCnt], Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 3), "...");
            gridRange_Style[setCmdCnt].StyleInfo.Clickable = _nspringD.bUseRotation;
            gridRange_Style[setCmdCnt].StyleInfo.Font.Size = 8.0f;
            param.m_aGridRangeStyles.Add(gridRange_Style[setCmdCnt++]);

            // Row 6 Rayleigh combo. Value 1 shows α and β in rows 8 and 9, both in
            // SetShowHideRow_NSPRING and in CellChanged_NSPRING.
            GridStyleHelper.MakeComboCellType_Exclusive(out gridRange_Style[setCmdCnt], Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 2), typeof(int));
            dtTable[dtTblCnt] = new DataTable(TM._LS("Rayleigh Damping", "IDS_SWX_FLIP_GMAT_REYDAMPING"));
			dtTable[dtTblCnt].Columns.Add(new DataColumn("value", typeof(uint)));
			dtTable[dtTblCnt].Columns.Add(new DataColumn("display", typeof(string)));
            dtTable[dtTblCnt].Rows.Add(new object[] { 0, TM._LS("전체", "IDS_FLIP_SPRO_TOTAL") });
            dtTable[dtTblCnt].Rows.Add(new object[] { 1, TM._LS("요소별", "IDS_FLIP_SPRO_ELEM") });
            gridRange_Style[setCmdCnt].StyleInfo.DataSource = dtTable[dtTblCnt++];
            param.m_aGridRangeStyles.Add(gridRange_Style[setCmdCnt++]);

            GridStyleHelper.MakeCheckCellType_NumTypeValue(out gridRange_Style[setCmdCnt], Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 1));
            gridRange_Style[setCmdCnt].StyleInfo.Description = TM._LS("부분계수", "IDS_FLIP_SPRO_PFACT");
            param.m_aGridRangeStyles.Add(gridRange_Style[setCmdCnt++]);

            // The partial-factor value box follows bUsePFact. Its row 7 checkbox is unlocked in
            // SetGridReadOnly_NSPRING, and toggling it later goes through the single-cell
            // SetRowEnable.
            GridStyleHelper.MakeTextBoxCellType_Right(out gridRange_Style[setCmdCnt], Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 2), typeof(double));
            gridRange_Style[setCmdCnt].StyleInfo.Enabled = _nspringD.bUsePFact;
            gridRange_Style[setCmdCnt].StyleInfo.BackColor = _nspringD.bUsePFact ? Color.White : SystemColors.Control;
            gridRange_Style[setCmdCnt].StyleInfo.TextColor = _nspringD.bUsePFact ? Color.Black : Color.LightGray;
            param.m_aGridRangeStyles.Add(gridRange_Style[setCmdCnt++]);
        }

        /// <summary>
        /// Joint layout: a row 6 combo for the normal-stress method, a row 7 Ymin checkbox with the
        /// FAABB value and its length unit, and a row 12 Rayleigh combo. jointD's bYmin is read
        /// without a check, so Model must be a joint object.
        /// </summary>
        private void SetGridStyle_JOINT(ref MAF.UI.Forms.Grid.GridParam param, ref object Model)
        {
            int dtTblCnt = 0;
            int combCnt = 0;
            DataTable[] dtTable = new DataTable[3];
            Syncfusion.Windows.Forms.Grid.GridRangeStyle[] gridRange_Style = new Syncfusion.Windows.Forms.Grid.GridRangeStyle[6];

            T_SPRO_FLIP_JOINT_CS jointD = Model as T_SPRO_FLIP_JOINT_CS;

            // Normal-stress method: value 0 is the joint-element option, 1 the adjacent-plane
            // option. SaveData_JOINT unboxes this cell as int.
            GridStyleHelper.MakeComboCellType_Exclusive(out gridRange_Style[combCnt], Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 2), typeof(int));
            dtTable[dtTblCnt] = new DataTable(TM._LS("수직응력 계산방법", "IDS_FLIP_SPRO_JOINT_VSTRESSMETHOD"));
			dtTable[dtTblCnt].Columns.Add(new DataColumn("value", typeof(int)));
			dtTable[dtTblCnt].Columns.Add(new DataColumn("display", typeof(string)));
            dtTable[dtTblCnt].Rows.Add(new object[] { 0, TM._LS("조인트요소", "IDS_FLIP_SPRO_JOINTELEM") });
            dtTable[dtTblCnt].Rows.Add(new object[] { 1, TM._LS("인접평면요소", "IDS_FLIP_SPRO_JOINTPLANE") });
            gridRange_Style[combCnt].StyleInfo.Font.Size = 7.2f;
            gridRange_Style[combCnt].StyleInfo.DataSource = dtTable[dtTblCnt++];
            param.m_aGridRangeStyles.Add(gridRange_Style[combCnt++]);

            GridStyleHelper.MakeCheckCellType_NumTypeValue(out gridRange_Style[combCnt], Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 1));
            gridRange_Style[combCnt].StyleInfo.Description = TM._LS("Ymin 자동계산(FAABB)", "IDS_FLIP_JOINT_YMIN");
            param.m_aGridRangeStyles.Add(gridRange_Style[combCnt++]);

            // The FAABB value box is enabled when bYmin is set. SetShowHideRow_JOINT hides the AA
            // and BB rows 8 and 9 in that case, so only one of the two inputs is active at a time.
            GridStyleHelper.MakeTextBoxCellType_Right(out gridRange_Style[combCnt], Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 2), typeof(double));
            gridRange_Style[combCnt].StyleInfo.Enabled = jointD.bYmin;
            gridRange_Style[combCnt].StyleInfo.BackColor = jointD.bYmin ? Color.White : SystemColors.Control;
            gridRange_Style[combCnt].StyleInfo.TextColor = jointD.bYmin ? Color.Black : Color.LightGray;
            param.m_aGridRangeStyles.Add(gridRange_Style[combCnt++]);

            // Column 3 of row 7 becomes a left-aligned text box holding the length unit text
            // written by SetGridData_JOINT. Only its color follows bYmin.
            GridStyleHelper.MakeTextBoxCellType_Left(out gridRange_Style[combCnt], Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 3), typeof(double));
            gridRange_Style[combCnt].StyleInfo.TextColor = jointD.bYmin ? Color.Black : Color.LightGray;
            param.m_aGridRangeStyles.Add(gridRange_Style[combCnt++]);

            // Rayleigh combo for the joint. Value 1 shows α and β in rows 13 and 14.
            GridStyleHelper.MakeComboCellType_Exclusive(out gridRange_Style[combCnt], Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 2), typeof(int));
            dtTable[dtTblCnt] = new DataTable(TM._LS("Rayleigh Damping", "IDS_SWX_FLIP_GMAT_REYDAMPING"));
			dtTable[dtTblCnt].Columns.Add(new DataColumn("value", typeof(uint)));
			dtTable[dtTblCnt].Columns.Add(new DataColumn("display", typeof(string)));
            dtTable[dtTblCnt].Rows.Add(new object[] { 0, TM._LS("전체", "IDS_FLIP_SPRO_TOTAL") });
            dtTable[dtTblCnt].Rows.Add(new object[] { 1, TM._LS("요소별", "IDS_FLIP_SPRO_ELEM") });
            gridRange_Style[combCnt].StyleInfo.DataSource = dtTable[dtTblCnt++];
            param.m_aGridRangeStyles.Add(gridRange_Style[combCnt]);
        }

        /// <summary>
        /// Adds nothing. The two damper rows use only the base column styles.
        /// </summary>
        private void SetGridStyle_DAMP(ref MAF.UI.Forms.Grid.GridParam param)
        {
        }

        /// <summary>
        /// Pile layout: Rayleigh combos at rows 6 and 16, kill-option combos at rows 9 and 11, a
        /// friction checkbox spanning row 10, and a JAB combo at row 22. The row 10 checkbox
        /// enables or disables rows 11 to 22 through OnEnableGPileByFriction.
        /// </summary>
        private void SetGridStyle_GPILE(ref MAF.UI.Forms.Grid.GridParam param)
        {
            int dtTblCnt = 0;
            int combCnt = 0;
            DataTable[] dtTable = new DataTable[4];
            Syncfusion.Windows.Forms.Grid.GridRangeStyle[] gridRange_Style = new Syncfusion.Windows.Forms.Grid.GridRangeStyle[6];

            GridStyleHelper.MakeComboCellType_Exclusive(out gridRange_Style[combCnt], Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 2), typeof(int));
            dtTable[dtTblCnt] = new DataTable(TM._LS("Rayleigh Damping", "IDS_SWX_FLIP_GMAT_REYDAMPING"));
			dtTable[dtTblCnt].Columns.Add(new DataColumn("value", typeof(uint)));
			dtTable[dtTblCnt].Columns.Add(new DataColumn("display", typeof(string)));
            dtTable[dtTblCnt].Rows.Add(new object[] { 0, TM._LS("전체", "IDS_FLIP_SPRO_TOTAL") });
            dtTable[dtTblCnt].Rows.Add(new object[] { 1, TM._LS("요소별", "IDS_FLIP_SPRO_ELEM") });
            gridRange_Style[combCnt].StyleInfo.DataSource = dtTable[dtTblCnt++];
            param.m_aGridRangeStyles.Add(gridRange_Style[combCnt++]);

            // Kill choices: value 0 is the IDS_FLIP_PROP_KILL_USED entry, 1 the
            // IDS_FLIP_PROP_KILL_UNUSED entry.
            GridStyleHelper.MakeComboCellType_Exclusive(out gridRange_Style[combCnt], Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 2), typeof(int));
            dtTable[dtTblCnt] = new DataTable(TM._LS("IDS_FLIP_PROP_KILL"));
			dtTable[dtTblCnt].Columns.Add(new DataColumn("value", typeof(uint)));
			dtTable[dtTblCnt].Columns.Add(new DataColumn("display", typeof(string)));
            dtTable[dtTblCnt].Rows.Add(new object[] { 0, TM._LS("사용", "IDS_FLIP_PROP_KILL_USED") });
            dtTable[dtTblCnt].Rows.Add(new object[] { 1, TM._LS("미사용", "IDS_FLIP_PROP_KILL_UNUSED") });
            // dtTblCnt is not advanced here, so the next table is written into the same array
            // slot. The table object already handed to this style is not replaced by that write.
            gridRange_Style[combCnt].StyleInfo.DataSource = dtTable[dtTblCnt];
            param.m_aGridRangeStyles.Add(gridRange_Style[combCnt++]);

            // Friction checkbox. It is the only cell SetGridReadOnly_GPILE unlocks in column 1.
            GridStyleHelper.MakeCheckCellType_NumTypeValue(out gridRange_Style[combCnt], Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 1));
            gridRange_Style[combCnt].StyleInfo.Description = TM._LS("IDS_SWX_FPROP_FRICT");
            param.m_aGridRangeStyles.Add(gridRange_Style[combCnt++]);

            Syncfusion.Windows.Forms.Grid.GridRangeInfo gridRangeInfo = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(10, 1, 10, 3);
            param.m_aCoveredRangeInfo.Add(gridRangeInfo);

            GridStyleHelper.MakeComboCellType_Exclusive(out gridRange_Style[combCnt], Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 2), typeof(int));
            string kill;
            // Row 11's combo table name is the kill label with '(killj)' appended, the same text
            // SetGridData_GPILE writes as that row's label.
            kill = string.Format("{0}(killj)", TM._LS("IDS_FLIP_PROP_KILL"));
            dtTable[dtTblCnt] = new DataTable(kill);
			dtTable[dtTblCnt].Columns.Add(new DataColumn("value", typeof(uint)));
			dtTable[dtTblCnt].Columns.Add(new DataColumn("display", typeof(string)));
            dtTable[dtTblCnt].Rows.Add(new object[] { 0, TM._LS("사용", "IDS_FLIP_PROP_KILL_USED") });
            dtTable[dtTblCnt].Rows.Add(new object[] { 1, TM._LS("미사용", "IDS_FLIP_PROP_KILL_UNUSED") });
            gridRange_Style[combCnt].StyleInfo.DataSource = dtTable[dtTblCnt++];
            param.m_aGridRangeStyles.Add(gridRange_Style[combCnt++]);

            // Second Rayleigh combo, for the values after row 10. Value 1 shows rows 17 and 18.
            GridStyleHelper.MakeComboCellType_Exclusive(out gridRange_Style[combCnt], Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(16, 2), typeof(uint));
            dtTable[dtTblCnt] = new DataTable(TM._LS("Rayleigh Damping", "IDS_SWX_FLIP_GMAT_REYDAMPING"));
			dtTable[dtTblCnt].Columns.Add(new DataColumn("value", typeof(uint)));
			dtTable[dtTblCnt].Columns.Add(new DataColumn("display", typeof(string)));
            dtTable[dtTblCnt].Rows.Add(new object[] { 0, TM._LS("전체", "IDS_FLIP_SPRO_TOTAL") });
            dtTable[dtTblCnt].Rows.Add(new object[] { 1, TM._LS("요소별", "IDS_FLIP_SPRO_ELEM") });
            gridRange_Style[combCnt].StyleInfo.DataSource = dtTable[dtTblCnt++];
            param.m_aGridRangeStyles.Add(gridRange_Style[combCnt++]);

            // JAB choices 0 and 1, with the displayed text showing the setting in the form 'JAB='
            // followed by the value.
            GridStyleHelper.MakeComboCellType_Exclusive(out gridRange_Style[combCnt], Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(22, 2), typeof(uint));
            dtTable[dtTblCnt] = new DataTable(TM._LS("IDS_SWX_FPROP_JAB"));
			dtTable[dtTblCnt].Columns.Add(new DataColumn("value", typeof(uint)));
			dtTable[dtTblCnt].Columns.Add(new DataColumn("display", typeof(string)));
            dtTable[dtTblCnt].Rows.Add(new object[] { 0, TM._LSX("JAB=0") });
            dtTable[dtTblCnt].Rows.Add(new object[] { 1, TM._LSX("JAB=1") });
            gridRange_Style[combCnt].StyleInfo.DataSource = dtTable[dtTblCnt++];
            param.m_aGridRangeStyles.Add(gridRange_Style[combCnt++]);
        }

        /// <summary>
        /// Four fixed-degree-of-freedom checkboxes, one per row, each covering columns 1 to 3.
        /// SaveData_MPC reads only column 1.
        /// </summary>
        private void SetGridStyle_MPC(ref MAF.UI.Forms.Grid.GridParam param)
        {
			int checkCnt = 0;
			int coveredCnt = 0;
            Syncfusion.Windows.Forms.Grid.GridRangeStyle[] gridRange_Style = new Syncfusion.Windows.Forms.Grid.GridRangeStyle[4];
            Syncfusion.Windows.Forms.Grid.GridRangeInfo[] gridRange_Info = new Syncfusion.Windows.Forms.Grid.GridRangeInfo[4];

            GridStyleHelper.MakeCheckCellType_NumTypeValue(out gridRange_Style[checkCnt], Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1));
            gridRange_Style[checkCnt].StyleInfo.Description = TM._LS("DX 고정", "IDS_FLIP_SPRO_MPC_DX");
            param.m_aGridRangeStyles.Add(gridRange_Style[checkCnt++]);

            // Covering the row lets the checkbox description use the full row width instead of
            // only the label column.
            gridRange_Info[coveredCnt] = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 3);
            param.m_aCoveredRangeInfo.Add(gridRange_Info[coveredCnt++]);

            GridStyleHelper.MakeCheckCellType_NumTypeValue(out gridRange_Style[checkCnt], Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1));
            gridRange_Style[checkCnt].StyleInfo.Description = TM._LS("DZ 고정", "IDS_FLIP_SPRO_MPC_DZ");
            param.m_aGridRangeStyles.Add(gridRange_Style[checkCnt++]);

            gridRange_Info[coveredCnt] = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 1, 2, 3);
            param.m_aCoveredRangeInfo.Add(gridRange_Info[coveredCnt++]);

            GridStyleHelper.MakeCheckCellType_NumTypeValue(out gridRange_Style[checkCnt], Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 1));
            gridRange_Style[checkCnt].StyleInfo.Description = TM._LS("RY 고정", "IDS_FLIP_SPRO_MPC_RY");
            param.m_aGridRangeStyles.Add(gridRange_Style[checkCnt++]);

            gridRange_Info[coveredCnt] = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 1, 3, 3);
            param.m_aCoveredRangeInfo.Add(gridRange_Info[coveredCnt++]);

            GridStyleHelper.MakeCheckCellType_NumTypeValue(out gridRange_Style[checkCnt], Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 1));
            gridRange_Style[checkCnt].StyleInfo.Description = TM._LS("P 고정", "IDS_FLIP_SPRO_MPC_P");
            param.m_aGridRangeStyles.Add(gridRange_Style[checkCnt++]);

            gridRange_Info[coveredCnt] = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 1, 4, 3);
            param.m_aCoveredRangeInfo.Add(gridRange_Info[coveredCnt++]);
        }

        /// <summary>
        /// Adds nothing. The fluid-structure rows use only the base column styles.
        /// </summary>
        private void SetGridStyle_FSTRUCT(ref MAF.UI.Forms.Grid.GridParam param)
        {
        }

        /// <summary>
        /// Adds nothing. The boundary rows use only the base column styles.
        /// </summary>
        private void SetGridStyle_VBOUND(ref MAF.UI.Forms.Grid.GridParam param)
        {
        }

        /// <summary>
        /// Nodal-mass layout for the _ELASTIC type: only a Rayleigh combo at row 4, which shows or
        /// hides the α and β rows 5 and 6.
        /// </summary>
        private void SetGridStyle_NODALMASS(ref MAF.UI.Forms.Grid.GridParam param)
        {
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            GridStyleHelper.MakeComboCellType_Exclusive(out gridRangeStyle, Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 2), typeof(int));

			DataTable dltable = new DataTable(TM._LS("Rayleigh Damping", "IDS_SWX_FLIP_GMAT_REYDAMPING"));
			dltable.Columns.Add(new DataColumn("value", typeof(uint)));
			dltable.Columns.Add(new DataColumn("display", typeof(string)));
            dltable.Rows.Add(new object[] { 0, TM._LS("전체", "IDS_FLIP_SPRO_TOTAL") });
            dltable.Rows.Add(new object[] { 1, TM._LS("요소별", "IDS_FLIP_SPRO_ELEM") });

            gridRangeStyle.StyleInfo.DataSource = dltable;
            param.m_aGridRangeStyles.Add(gridRangeStyle);
        }
        #endregion

        #region # Support Data
        /// <summary>
        /// Locks columns 1 and 3 as a whole for every type, then unlocks only the checkbox cells in
        /// column 1 and the button cells in column 3 that the type needs. Types without a case keep
        /// both columns fully locked, so their grids allow input only in column 2.
        /// </summary>
        private void SetGridReadOnlyByModel()
        {
            GridManager.SetReadOnly(1, true);
            GridManager.SetReadOnly(3, true);
            switch (_curModel)
            {
                case D_SPRO_TYPE._BEAM: SetGridReadOnly_BEAM(); break;
                case D_SPRO_TYPE._NSPRING: SetGridReadOnly_NSPRING(); break;
                case D_SPRO_TYPE._JOINT: SetGridReadOnly_JOINT(); break;
                case D_SPRO_TYPE._MPC: SetGridReadOnly_MPC(); break;
                case D_SPRO_TYPE._GPILE: SetGridReadOnly_GPILE(); break;
            }
        }
        /// <summary>
        /// Beam: unlocks the checkboxes at rows 10, 12 and 13 and the buttons at rows 11 to 13. Row
        /// 11 has no checkbox, so its column 1 stays locked.
        /// </summary>
        private void SetGridReadOnly_BEAM()
        {
            GridManager.SetReadOnly(10, 1, false);
            GridManager.SetReadOnly(11, 3, false);
            GridManager.SetReadOnly(12, 1, false);
            GridManager.SetReadOnly(12, 3, false);
            GridManager.SetReadOnly(13, 1, false);
            GridManager.SetReadOnly(13, 3, false);
        }
        /// <summary>
        /// Nonlinear spring: unlocks the checkboxes and buttons of rows 2 to 4, plus the
        /// partial-factor checkbox at row 7.
        /// </summary>
        private void SetGridReadOnly_NSPRING()
        {
            GridManager.SetReadOnly(2, 1, false);
            GridManager.SetReadOnly(2, 3, false);
            GridManager.SetReadOnly(3, 1, false);
            GridManager.SetReadOnly(3, 3, false);
            GridManager.SetReadOnly(4, 1, false);
            GridManager.SetReadOnly(4, 3, false);
            GridManager.SetReadOnly(7, 1, false);
        }
        /// <summary>
        /// Joint: unlocks only the Ymin checkbox. The unit text at (7,3) stays locked.
        /// </summary>
        private void SetGridReadOnly_JOINT()
        {
            GridManager.SetReadOnly(7, 1, false);
        }
        /// <summary>
        /// Fixed-degree type: unlocks all four checkboxes, which are the only inputs in that grid.
        /// </summary>
        private void SetGridReadOnly_MPC()
        {
            GridManager.SetReadOnly(1, 1, false);
            GridManager.SetReadOnly(2, 1, false);
            GridManager.SetReadOnly(3, 1, false);
            GridManager.SetReadOnly(4, 1, false);
        }
        /// <summary>
        /// Pile: unlocks only the friction checkbox at row 10.
        /// </summary>
        private void SetGridReadOnly_GPILE()
        {
            GridManager.SetReadOnly(10, 1, false);
        }
        /// <summary>
        /// Writes the model's values into the grid row by row, starting at the grid's first data
        /// row. Each writer's row order must match the style and SaveData methods for its type, or
        /// values land in cells of the wrong type.
        /// </summary>
        internal void SetGridDataByModel(ref object Model)
        {
			switch (_curModel)
			{
				case D_SPRO_TYPE._BEAM: SetGridData_BEAM(ref Model); break;
				case D_SPRO_TYPE._LSPRING: SetGridData_LSPRING(ref Model); break;
				case D_SPRO_TYPE._NSPRING: SetGridData_NSPRING(ref Model); break;
				case D_SPRO_TYPE._JOINT: SetGridData_JOINT(ref Model); break;
				case D_SPRO_TYPE._DAMP: SetGridData_DAMP(ref Model); break;
				case D_SPRO_TYPE._GPILE: SetGridData_GPILE(ref Model); break;
				case D_SPRO_TYPE._MPC: SetGridData_MPC(ref Model); break;
				case D_SPRO_TYPE._FSTRUCT: SetGridData_FSTRUCT(ref Model); break;
				case D_SPRO_TYPE._VBOUND: SetGridData_VBOUND(ref Model); break;
				case D_SPRO_TYPE._ELASTIC: SetGridData_NODALMASS(ref Model); break;
            }

            // Runs after any type's values are written, so the helper sees the filled grid. It
            // receives arguments 2, 3 and false.
            Syncfusion.Windows.Forms.Grid.GridModel gridModel = GridManager.GetGridModel();
            GridStyleHelper.SetColExpFormulaOnGeneralType(ref gridModel, 2, 3, false);
        }
        /// <summary>
        /// Rows 1 to 9 are label-and-value rows, some with a unit type. Row 10 holds only the
        /// nonlinear flag. Rows 11 to 13 put a label or checkbox flag in column 1 and the combo
        /// value in column 2. Row 14 is force init. The method ends by applying the shape rule from
        /// nSpecies.
        /// </summary>
        private void SetGridData_BEAM(ref object Model)
        {
            int row = GridManager.GetDataRowFirstIndex();
            int col = GridManager.GetDataColFirstIndex();

            _beamD = Model as T_SPRO_FLIP_BEAM_CS;
            // Each helper call fills one row and the row++ in its argument moves to the next, so
            // the order of calls is the row order.
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, row++, 1, TM._LS("전단탄성계수(G)", "IDS_FLIP_SPRO_BEAM_SHEAR"), _beamD.dShearE, D_UNITSYS._ELAST);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, row++, 1, TM._LS("포아송비(ν)", "IDS_FLIP_SPRO_BEAM_POI"), _beamD.dPoi);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, row++, 1, TM._LS("질량밀도(ρ)", "IDS_FLIP_SPRO_DENSITY"), _beamD.dDensity, D_UNITSYS._DENSITY);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, row++, 1, TM._LS("길이방향 폭", "IDS_FLIP_SPRO_WIDTH"), _beamD.dWidth, D_UNITSYS._LENGTH);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, row++, 1, TM._LS("참조기준변위 스텝", "IDS_FLIP_SPRO_DISPSTEP"), _beamD.nRefDisp);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, row++, 1, TM._LS("가우스적분점 차수", "IDS_FLIP_SPRO_GAUSS"), _beamD.nGauss);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, row++, 1, TM._LS("IDS_SWX_FLIP_GMAT_REYDAMPING"), _beamD.nReyleigh);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, row++, 1, TM._LS("α"), _beamD.dA);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, row++, 1, TM._LS("β"), _beamD.dB);
            // Checkbox cells take the strings '1' and '0'. SaveData_BEAM and the change handlers
            // compare CellValue text with '1', so these two strings are the contract between
            // writing and reading.
            GridManager.SetDataValue(row++, 1, _beamD.bNonLinear ? "1" : "0");

            // Row 11 has no checkbox: column 1 holds the curve label and column 2 the selection
            // value, with row advanced only after column 2.
            GridManager.SetDataValue(row, 1, TM._LS("M-φ 이력곡선", "IDS_FLIP_SPRO_BEAM_MPCURVE"));
            GridManager.SetDataValue(row++, 2, _beamD.nMPCurve);

            GridManager.SetDataValue(row, 1, _beamD.bUseAxial ? "1" : "0");
            GridManager.SetDataValue(row++, 2, _beamD.nAxial);

            GridManager.SetDataValue(row, 1, _beamD.bTakedaModel ? "1" : "0");
            GridManager.SetDataValue(row++, 2, _beamD.nMQCurve);

            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, row++, 1, TM._LS("강제초기화", "IDS_FLIP_SPRO_FORCEINIT"), _beamD.dForceInit);

            // nSpecies 0 is passed as the bending-shear case, which disables rows 6 and 10 to 14.
            // Any other value re-applies the nonlinear and Takeda state from the cells just
            // written.
            OnShapeSubChanged(_beamD.nSpecies == 0);
        }
        /// <summary>
        /// Linear spring: spring constants in rows 1 to 3, a label-only heading in row 4, the three
        /// reference values in rows 5 to 7, then Rayleigh with α and β.
        /// </summary>
        private void SetGridData_LSPRING(ref object Model)
        {
            int row = GridManager.GetDataRowFirstIndex();
            int col = GridManager.GetDataColFirstIndex();

            Syncfusion.Windows.Forms.Grid.GridModel gridModel = GridManager.GetGridModel();
            // Makes the heading text in row 4, column 1 bold; the covered range from the style
            // step spreads it across the row.
            gridModel[4, 1].Font.Bold = true;

            T_SPRO_FLIP_LSPRING_CS lspringD = Model as T_SPRO_FLIP_LSPRING_CS;
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, row++, 1, TM._LS("IDS_FLIP_SPRO_LSPRING_XSPRING"), lspringD.dX, D_UNITSYS._UNITSPRING);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, row++, 1, TM._LS("IDS_FLIP_SPRO_LSPRING_ZSPRING"), lspringD.dZ, D_UNITSYS._UNITSPRING);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, row++, 1, TM._LS("IDS_FLIP_SPRO_LSPRING_YRSPRING"), lspringD.dRY, D_UNITSYS._CPSPRING);

            // The heading row gets only a label, so SaveData_LSPRING skips it.
            GridManager.SetDataValue(row++, 1, TM._LS("IDS_FLIP_SPRO_DISPSTEP"));
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, row++, 1, TM._LS("IDS_FLIP_SPRO_LSPRING_REFX"), lspringD.dRefX);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, row++, 1, TM._LS("IDS_FLIP_SPRO_LSPRING_REFZ"), lspringD.dRefZ);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, row++, 1, TM._LS("IDS_FLIP_SPRO_LSPRING_REFRY"), lspringD.dRefRY);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, row++, 1, TM._LS("IDS_SWX_FLIP_GMAT_REYDAMPING"), lspringD.nReyleigh);

            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, row++, 1, TM._STR("α"), lspringD.dA);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, row++, 1, TM._STR("β"), lspringD.dB);
        }
        /// <summary>
        /// Nonlinear spring: rows 2 to 4 and row 7 hold the use flag in column 1 and the selected
        /// key or factor in column 2. The combo matches the key against its 'value' column.
        /// </summary>
        private void SetGridData_NSPRING(ref object Model)
        {
            int row = GridManager.GetDataRowFirstIndex();
            int col = GridManager.GetDataColFirstIndex();

            // Refreshes the cached model so the later show/hide step and SaveData_NSPRING work on
            // the object that was just displayed.
            _nspringD = Model as T_SPRO_FLIP_NSPRING_CS;
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, row++, 1, TM._LS("요소좌표계(α각도)", "IDS_FLIP_SPRO_NSPRING_ELEMCORD"), _nspringD.dElemCord, D_UNITSYS._DEGREE);
            GridManager.SetDataValue(row, 1, _nspringD.bUseAxis ? "1" : "0");
            GridManager.SetDataValue(row++, 2, _nspringD.AsftK);
            GridManager.SetDataValue(row, 1, _nspringD.bUseShear ? "1" : "0");
            GridManager.SetDataValue(row++, 2, _nspringD.SsftK);
            GridManager.SetDataValue(row, 1, _nspringD.bUseRotation ? "1" : "0");
            GridManager.SetDataValue(row++, 2, _nspringD.RsftK);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, row++, 1, TM._LS("IDS_FLIP_SPRO_DISPSTEP"), _nspringD.nRefDisp);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, row++, 1, TM._LS("IDS_SWX_FLIP_GMAT_REYDAMPING"), _nspringD.nReyleigh);
            GridManager.SetDataValue(row, 1, _nspringD.bUsePFact ? "1" : "0");
            GridManager.SetDataValue(row++, 2, _nspringD.dPFact);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, row++, 1, TM._STR("α"), _nspringD.dA);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, row++, 1, TM._STR("β"), _nspringD.dB);
        }
        /// <summary>
        /// Joint: fourteen rows in layout order. Row 7 is written cell by cell instead of through a
        /// helper because it carries a flag, a value and a unit text.
        /// </summary>
        private void SetGridData_JOINT(ref object Model)
        {
            int row = GridManager.GetDataRowFirstIndex();
            int col = GridManager.GetDataColFirstIndex();

            T_SPRO_FLIP_JOINT_CS jointD = Model as T_SPRO_FLIP_JOINT_CS;
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, row++, 1, TM._LS("전단방향 초기강성(Ks)", "IDS_FLIP_SPRO_JOINT_SSTIFF"), jointD.dSStiff, D_UNITSYS._DENSITY);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, row++, 1, TM._LS("수직방향 초기강성(Kn)", "IDS_FLIP_SPRO_JOINT_VSTIFF"), jointD.dVStiff, D_UNITSYS._DENSITY);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, row++, 1, TM._LS("점착력(C)", "IDS_FLIP_SPRO_JOINT_COH"), jointD.dCoh, D_UNITSYS._ELAST);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, row++, 1, TM._LS("내부마찰각(φ)", "IDS_FLIP_SPRO_JOINT_INTERFRICT"), jointD.dInterFriction, D_UNITSYS._DEGREE);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, row++, 1, TM._LS("길이방향 폭", "IDS_FLIP_SPRO_WIDTH"), jointD.dWidth, D_UNITSYS._LENGTH);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, row++, 1, TM._LS("수직응력 계산방법", "IDS_FLIP_SPRO_JOINT_VSTRESSMETHOD"), jointD.nVStressMethod);

            GridManager.SetDataValue(row, 1, jointD.bYmin ? "1" : "0");
            GridManager.SetDataValue(row, 2, jointD.dFAABB);
            // Column 3 of row 7 gets the current length unit name from cAdapter, since that cell
            // is a text box rather than a helper-filled unit cell.
            GridManager.SetDataValue(row++, 3, cAdapter.GetUnitSystem(D_UNITSYS._LENGTH));

            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, row++, 1, TM._STR("AA"), jointD.dAA, D_UNITSYS._ELAST);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, row++, 1, TM._STR("BB"), jointD.dBB, D_UNITSYS._DENSITY);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, row++, 1, TM._LS("참조기준변위 스텝(전단력)", "IDS_FLIP_SPRO_JOINT_DISPSHEAR"), jointD.dDispShear);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, row++, 1, TM._LS("참조기준변위 스텝(수직응력)", "IDS_FLIP_SPRO_JOINT_DISPVSTRESS"), jointD.dDispVStress);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, row++, 1, TM._LS("IDS_SWX_FLIP_GMAT_REYDAMPING"), jointD.nReyleigh);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, row++, 1, TM._STR("α"), jointD.dA);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, row++, 1, TM._STR("β"), jointD.dB);
        }
        /// <summary>
        /// Damper: X and Z viscosity values in rows 1 and 2.
        /// </summary>
        private void SetGridData_DAMP(ref object Model)
        {
            int row = GridManager.GetDataRowFirstIndex();
            int col = GridManager.GetDataColFirstIndex();

            T_SPRO_FLIP_DAMP_CS dampD = Model as T_SPRO_FLIP_DAMP_CS;
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, row++, 1, TM._LS("X방향 점성계수", "IDS_FLIP_SPRO_DAMP_X"), dampD.dX, D_UNITSYS._FTIME_L2);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, row++, 1, TM._LS("Z방향 점성계수", "IDS_FLIP_SPRO_DAMP_Z"), dampD.dZ, D_UNITSYS._FTIME_L2);
        }
        /// <summary>
        /// Pile: 22 rows in style-layout order. Pile and Rayleigh values are in rows 1 to 8, the
        /// kill option in row 9, the friction checkbox in row 10, and the values gated by friction
        /// in rows 11 to 22.
        /// </summary>
        private void SetGridData_GPILE(ref object Model)
        {
            int row = GridManager.GetDataRowFirstIndex();
            int col = GridManager.GetDataColFirstIndex();

            T_SPRO_FLIP_GPILE_CS gpileD = Model as T_SPRO_FLIP_GPILE_CS;
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, row++, 1, TM._LS("말뚝 직경(D)", "IDS_FLIP_SPRO_GPILE_DIA"), gpileD.dPileDiameter, D_UNITSYS._LENGTH);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, row++, 1, TM._LS("가진직교방향의 말뚝 간격비(n)", "IDS_FLIP_SPRO_GPILE_INTERVAL"), gpileD.dInterval);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, row++, 1, TM._LS("스프링 힘 계수", "IDS_FLIP_SPRO_GPILE_SPRING"), gpileD.dSpringFactor);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, row++, 1, TM._LS("참조기준변위 스텝", "IDS_FLIP_SPRO_DISPSTEP"), gpileD.nRefDisp);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, row++, 1, TM._LS("유체질량밀도(ρ)", "IDS_FLIP_SPRO_DENSITY"), gpileD.dFluidDensity, D_UNITSYS._DENSITY);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, row++, 1, TM._LS("IDS_SWX_FLIP_GMAT_REYDAMPING"), gpileD.nReyleigh);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, row++, 1, TM._STR("α"), gpileD.dA);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, row++, 1, TM._STR("β"), gpileD.dB);

            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, row++, 1, TM._LS("IDS_FLIP_PROP_KILL"), gpileD.nKill);
            // Row 10 is the covered friction checkbox, so only its flag is written.
            GridManager.SetDataValue(row++, 1, gpileD.bFriction ? "1" : "0");

            string pilekill = string.Format("{0}(killj)", TM._LS("IDS_FLIP_PROP_KILL"));
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, row++, 1, pilekill, gpileD.nJKillElem);

            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, row++, 1, TM._LS("IDS_SWX_FPROP_KS"), gpileD.dKs, D_UNITSYS._ELAST);

            // Label built as the cohesion label followed by '(Cj)'.
            string gpilec = string.Format("{0}(Cj)", TM._LS("IDS_SWX_LIQCA_GMAT_C"));
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, row++, 1, gpilec, gpileD.dJCoh, D_UNITSYS._ELAST);

            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, row++, 1, TM._LS("IDS_SWX_FPROP_FRICT_J"), gpileD.dJPhi, D_UNITSYS._DEGREE);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, row++, 1, TM._LS("IDS_SWX_FPROP_REFDISP"), gpileD.nJuss);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, row++, 1, TM._LS("IDS_SWX_FLIP_GMAT_REYDAMPING"), gpileD.nJRyl);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, row++, 1, TM._STR("α"), gpileD.dJAlpha);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, row++, 1, TM._STR("β"), gpileD.dJBeta);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, row++, 1, TM._LS("IDS_FLIP_GPILE_FRICT_FACTOR"), gpileD.dFrictFactor);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, row++, 1, TM._LS("IDS_SWX_FPROP_JA"), gpileD.dRJAplha);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, row++, 1, TM._LS("IDS_SWX_FPROP_JB"), gpileD.dRJBeta);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, row++, 1, TM._LS("IDS_SWX_FPROP_JAB"), gpileD.nJAB);

            // Must run after all 22 rows are filled, because it changes the enabled state of cells
            // that were just written.
            OnEnableGPileByFriction(gpileD.bFriction);
        }
        /// <summary>
        /// Four flags, one per row, all in column 1. Rows 1 to 4 are the four covered checkboxes.
        /// </summary>
        private void SetGridData_MPC(ref object Model)
        {
            int row = GridManager.GetDataRowFirstIndex();
            int col = GridManager.GetDataColFirstIndex();

            T_SPRO_FLIP_MPC_CS mpcD = Model as T_SPRO_FLIP_MPC_CS;
            GridManager.SetDataValue(row++, 1, mpcD.bDX ? "1" : "0");
            GridManager.SetDataValue(row++, 1, mpcD.bDZ ? "1" : "0");
            GridManager.SetDataValue(row++, 1, mpcD.bRY ? "1" : "0");
            GridManager.SetDataValue(row++, 1, mpcD.bP ? "1" : "0");
        }
        /// <summary>
        /// Fluid-structure: density and depth-direction width in rows 1 and 2.
        /// </summary>
        private void SetGridData_FSTRUCT(ref object Model)
        {
            int row = GridManager.GetDataRowFirstIndex();
            int col = GridManager.GetDataColFirstIndex();

            T_SPRO_FLIP_FSTRUCT_CS fstructD = Model as T_SPRO_FLIP_FSTRUCT_CS;
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, row++, 1, TM._LS("유체질량밀도(ρ)", "IDS_FLIP_SPRO_FDENSITY"), fstructD.dDensity, D_UNITSYS._MASSDENSITY);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, row++, 1, TM._LS("깊이방향 폭", "IDS_FLIP_SPRO_FSTRUCT_WIDTH"), fstructD.dDepth, D_UNITSYS._LENGTH);
        }
        /// <summary>
        /// Boundary type: P-wave speed, S-wave speed, density and depth width in rows 1 to 4.
        /// </summary>
        private void SetGridData_VBOUND(ref object Model)
        {
            int row = GridManager.GetDataRowFirstIndex();
            int col = GridManager.GetDataColFirstIndex();

            T_SPRO_FLIP_VBOUND_CS vboundD = Model as T_SPRO_FLIP_VBOUND_CS;
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, row++, 1, TM._LS("P파 속도", "IDS_FLIP_SPRO_VBOUND_PSPEED"), vboundD.dPSpeed, D_UNITSYS._VELOCITY);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, row++, 1, TM._LS("S파 속도", "IDS_FLIP_SPRO_VBOUND_SSPEED"), vboundD.dSSpeed, D_UNITSYS._VELOCITY);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, row++, 1, TM._LS("질량밀도(ρ)", "IDS_FLIP_SPRO_DENSITY"), vboundD.dMassDensity, D_UNITSYS._DENSITY);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, row++, 1, TM._LS("깊이방향 폭", "IDS_FLIP_SPRO_FSTRUCT_WIDTH"), vboundD.dDepth, D_UNITSYS._LENGTH);
        }
        /// <summary>
        /// Nodal mass: three masses, then Rayleigh with α and β in rows 4 to 6.
        /// </summary>
        private void SetGridData_NODALMASS(ref object Model)
        {
            int row = GridManager.GetDataRowFirstIndex();
            int col = GridManager.GetDataColFirstIndex();

            T_SPRO_FLIP_NODALMASS_CS nodalmassD = Model as T_SPRO_FLIP_NODALMASS_CS;
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, row++, 1, TM._STR("mX"), nodalmassD.dMX, D_UNITSYS._MASS);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, row++, 1, TM._STR("mZ"), nodalmassD.dMZ, D_UNITSYS._MASS);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, row++, 1, TM._STR("rmY"), nodalmassD.dRMY, D_UNITSYS._ROMASS);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, row++, 1, TM._LS("IDS_SWX_FLIP_GMAT_REYDAMPING"), nodalmassD.nReyleigh);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, row++, 1, TM._STR("α"), nodalmassD.dA);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, row++, 1, TM._STR("β"), nodalmassD.dB);
        }

        /// <summary>
        /// Hides rows that the model's current settings make irrelevant. It runs after the data is
        /// written because EnableDisableCtrl reads checkbox cells. Types with no case keep every
        /// row visible.
        /// </summary>
        private void SetShowHideRow(ref object Model)
        {
            switch (_curModel)
            {
                case D_SPRO_TYPE._BEAM:
                    SetShowHideRow_BEAM(ref Model);
                    // For a beam with nSpecies 0, the rows stay disabled as OnShapeSubChanged left
                    // them. Otherwise the model's flags decide rows 11 to 14.
                    if (_beamD.nSpecies != 0) EnableDisableCtrl(_beamD.bNonLinear, _beamD.bTakedaModel);
                    break;
                case D_SPRO_TYPE._LSPRING: SetShowHideRow_LSPRING(ref Model); break;
                case D_SPRO_TYPE._NSPRING: SetShowHideRow_NSPRING(ref Model); break;
                case D_SPRO_TYPE._JOINT: SetShowHideRow_JOINT(ref Model); break;
                case D_SPRO_TYPE._GPILE: SetShowHideRow_GPILE(ref Model); break;
                case D_SPRO_TYPE._ELASTIC: SetShowHideRow_NODALMASS(ref Model); break;
            }
        }
        /// <summary>
        /// Rows 8 and 9 (α and β) show only for Rayleigh value 1, the per-element option; value 0
        /// hides them.
        /// </summary>
        private void SetShowHideRow_BEAM(ref object Model)
        {
            bool bShow = _beamD.nReyleigh == 1;
            GridManager.ShowHideRow(8, bShow);
            GridManager.ShowHideRow(9, bShow);
        }
        /// <summary>
        /// Rows 9 and 10 show only when the linear spring's nReyleigh is 1.
        /// </summary>
        private void SetShowHideRow_LSPRING(ref object Model)
        {
            T_SPRO_FLIP_LSPRING_CS lspringD = Model as T_SPRO_FLIP_LSPRING_CS;
            bool bShow = lspringD.nReyleigh == 1;
            GridManager.ShowHideRow(9, bShow);
            GridManager.ShowHideRow(10, bShow);
        }
        /// <summary>
        /// Also refreshes _nspringD from Model before reading nReyleigh, which controls rows 8 and
        /// 9.
        /// </summary>
        private void SetShowHideRow_NSPRING(ref object Model)
        {
            _nspringD = Model as T_SPRO_FLIP_NSPRING_CS;
            bool bShow = _nspringD.nReyleigh == 1;
            GridManager.ShowHideRow(8, bShow);
            GridManager.ShowHideRow(9, bShow);
        }
        /// <summary>
        /// Applies two independent rules, so a joint with bYmin true and nReyleigh 0 shows neither
        /// the AA/BB pair nor the α/β pair.
        /// </summary>
        private void SetShowHideRow_JOINT(ref object Model)
        {
            T_SPRO_FLIP_JOINT_CS jointD = Model as T_SPRO_FLIP_JOINT_CS;

            // Ymin에 따라서
            bool bShow = !jointD.bYmin;
            GridManager.ShowHideRow(8, bShow);
            GridManager.ShowHideRow(9, bShow);

            // Rayleigh Damping 전체/요소별에 따라서
            bShow = jointD.nReyleigh == 1;
            GridManager.ShowHideRow(13, bShow);
            GridManager.ShowHideRow(14, bShow);
        }
        /// <summary>
        /// The pile has two Rayleigh settings: nReyleigh controls rows 7 and 8, and nJRyl controls
        /// rows 17 and 18.
        /// </summary>
        private void SetShowHideRow_GPILE(ref object Model)
        {
            T_SPRO_FLIP_GPILE_CS gpileD = Model as T_SPRO_FLIP_GPILE_CS;

            bool bShow = gpileD.nReyleigh == 1;
            GridManager.ShowHideRow(7, bShow);
            GridManager.ShowHideRow(8, bShow);

            bShow = gpileD.nJRyl == 1;
            GridManager.ShowHideRow(17, bShow);
            GridManager.ShowHideRow(18, bShow);
        }
        /// <summary>
        /// Rows 5 and 6 show only when nodal-mass nReyleigh is 1.
        /// </summary>
        private void SetShowHideRow_NODALMASS(ref object Model)
        {
            T_SPRO_FLIP_NODALMASS_CS nodalmassD = Model as T_SPRO_FLIP_NODALMASS_CS;
            bool bShow = nodalmassD.nReyleigh == 1;
            GridManager.ShowHideRow(5, bShow);
            GridManager.ShowHideRow(6, bShow);
        }

        /// <summary>
        /// Copies the grid back into the cached _beamD and returns that same object, so Initialize
        /// must have loaded a beam first. It walks rows in the order SetGridData_BEAM wrote them. A
        /// DBNull cell leaves the field unchanged, and number cells are unboxed directly, so each
        /// must hold exactly a boxed double or int. Hidden rows are read too, so α and β keep their
        /// grid values even when damping is set to total.
        /// </summary>
        internal T_SPRO_FLIP_BEAM_CS SaveData_BEAM()
        {
            int row = GridManager.GetDataRowFirstIndex();
            // col is one past the first data column, the value column that the data writers fill.
            // Checkbox flags are read from column 1 explicitly.
            int col = GridManager.GetDataColFirstIndex() + 1;

            object curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) _beamD.dShearE = (double)curValue;
            curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) _beamD.dPoi = (double)curValue;
            curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) _beamD.dDensity = (double)curValue;
            curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) _beamD.dWidth = (double)curValue;
            curValue = GridManager.GetDataValue(row++, col);
            // uint.TryParse writes 0 into nRefDisp when the text is not an unsigned integer, so
            // bad text is saved as 0.
            if (curValue != System.DBNull.Value) uint.TryParse(curValue.ToString(), out _beamD.nRefDisp);
            curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) _beamD.nGauss = (int)curValue;
            curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) _beamD.nReyleigh = (int)curValue;
            curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) _beamD.dA = (double)curValue;
            curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) _beamD.dB = (double)curValue;
            // Row 10 is the covered checkbox, so the flag comes from column 1 and is true only for
            // the text '1'.
            curValue = GridManager.GetDataValue(row++, 1);
            if (curValue != System.DBNull.Value) _beamD.bNonLinear = curValue.ToString() == "1" ? true : false;

            curValue = GridManager.GetDataValue(row++, col);
            // A DBNull cell leaves nMPCurve untouched, and text that does not parse stores 0.
            if (curValue != System.DBNull.Value && !uint.TryParse(curValue.ToString(), out _beamD.nMPCurve)) _beamD.nMPCurve = 0;

            // Row is not advanced here: the checkbox in column 1 and the combo in column 2 of row
            // 12 are read before moving on.
            curValue = GridManager.GetDataValue(row, 1);
            if (curValue != System.DBNull.Value) _beamD.bUseAxial = curValue.ToString() == "1" ? true : false;
            curValue = GridManager.GetDataValue(row++, col);
            // Unlike the other combos, nAxial falls back to 1. Text '2' stores 2, and text 'x'
            // stores 1.
            if (curValue != System.DBNull.Value && !uint.TryParse(curValue.ToString(), out _beamD.nAxial)) _beamD.nAxial = 1;

            curValue = GridManager.GetDataValue(row, 1);
            if (curValue != System.DBNull.Value) _beamD.bTakedaModel = curValue.ToString() == "1" ? true : false;
            curValue = GridManager.GetDataValue(row++, col);
            // nMQCurve is parsed as int rather than uint, with fallback 0.
            if (curValue != System.DBNull.Value && !int.TryParse(curValue.ToString(), out _beamD.nMQCurve)) _beamD.nMQCurve = 0;

            curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) _beamD.dForceInit = (double)curValue;

            return (_beamD);
        }
        /// <summary>
        /// Fills the caller's object rather than a cached field, in the same row order as
        /// SetGridData_LSPRING.
        /// </summary>
        internal void SaveData_LSPRING(ref T_SPRO_FLIP_LSPRING_CS lspringD)
        {
            int row = GridManager.GetDataRowFirstIndex();
            int col = GridManager.GetDataColFirstIndex() + 1;

            object curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) lspringD.dX = (double)curValue;
            curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) lspringD.dZ = (double)curValue;
            curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) lspringD.dRY = (double)curValue;
            // Skips row 4, the label-only heading, so that rows 5 to 10 line up with the reference
            // and Rayleigh values.
            row++;
            curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) lspringD.dRefX = (double)curValue;
            curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) lspringD.dRefZ = (double)curValue;
            curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) lspringD.dRefRY = (double)curValue;
            curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) lspringD.nReyleigh = (int)curValue;
            curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) lspringD.dA = (double)curValue;
            curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) lspringD.dB = (double)curValue;
        }
        /// <summary>
        /// Writes the grid into the cached _nspringD and returns it. OnCellButtonClicked calls it
        /// before opening a spring-function dialog, so the current edits are in _nspringD if
        /// notifyUpdate later rebuilds the grid from it.
        /// </summary>
        internal T_SPRO_FLIP_NSPRING_CS SaveData_NSPRING()
        {
            int row = GridManager.GetDataRowFirstIndex();
            int col = GridManager.GetDataColFirstIndex() + 1;

            object curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) _nspringD.dElemCord = (double)curValue;

            // Rows 2 to 4 are each read twice without advancing between the checkbox and the key:
            // column 1 for the flag, then the value column for the key.
            curValue = GridManager.GetDataValue(row, 1);
            if (curValue != System.DBNull.Value) _nspringD.bUseAxis = curValue.ToString() == "1" ? true : false;
            curValue = GridManager.GetDataValue(row++, col);
            // The combo value is the function key. Text that does not parse stores key 0, and
            // DBNull leaves the previous key.
            if (curValue != System.DBNull.Value && !uint.TryParse(curValue.ToString(), out _nspringD.AsftK)) _nspringD.AsftK = 0;
            curValue = GridManager.GetDataValue(row, 1);
            if (curValue != System.DBNull.Value) _nspringD.bUseShear = curValue.ToString() == "1" ? true : false;
            curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value && !uint.TryParse(curValue.ToString(), out _nspringD.SsftK)) _nspringD.SsftK = 0;
            curValue = GridManager.GetDataValue(row, 1);
            if (curValue != System.DBNull.Value) _nspringD.bUseRotation = curValue.ToString() == "1" ? true : false;
            curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value && !uint.TryParse(curValue.ToString(), out _nspringD.RsftK)) _nspringD.RsftK = 0;
            curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) uint.TryParse(curValue.ToString(), out _nspringD.nRefDisp);
            curValue = GridManager.GetDataValue(row++, col);
            // nReyleigh is unboxed as int here, while the joint, pile and nodal-mass savers parse
            // it from text.
            if (curValue != System.DBNull.Value) _nspringD.nReyleigh = (int)curValue;
            curValue = GridManager.GetDataValue(row, 1);
            if (curValue != System.DBNull.Value) _nspringD.bUsePFact = curValue.ToString() == "1" ? true : false;
            curValue = GridManager.GetDataValue(row++, col);
            // The partial factor is saved even when its checkbox is off, because disabled cells
            // are still read.
            if (curValue != System.DBNull.Value) _nspringD.dPFact = (double)curValue;
            curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) _nspringD.dA = (double)curValue;
            curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) _nspringD.dB = (double)curValue;

            return (_nspringD);
        }
        /// <summary>
        /// Fills the caller's joint object. The AA and BB rows are read even when hidden by Ymin,
        /// so their values are kept whichever input is active.
        /// </summary>
        internal void SaveData_JOINT(ref T_SPRO_FLIP_JOINT_CS jointD)
        {
            int row = GridManager.GetDataRowFirstIndex();
            int col = GridManager.GetDataColFirstIndex() + 1;

            object curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) jointD.dSStiff = (double)curValue;
            curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) jointD.dVStiff = (double)curValue;
            curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) jointD.dCoh = (double)curValue;
            curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) jointD.dInterFriction = (double)curValue;
            curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) jointD.dWidth = (double)curValue;
            curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) jointD.nVStressMethod = (int)curValue;

            curValue = GridManager.GetDataValue(row, 1);
            // Ymin flag from column 1 of row 7, then FAABB from the value column of the same row
            // before row advances.
            if (curValue != System.DBNull.Value) jointD.bYmin = curValue.ToString() == "1" ? true : false;
            curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) jointD.dFAABB = (double)curValue;
            curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) jointD.dAA = (double)curValue;
            curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) jointD.dBB = (double)curValue;
            curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) jointD.dDispShear = (double)curValue;
            curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) jointD.dDispVStress = (double)curValue;
            curValue = GridManager.GetDataValue(row++, col);
            // nReyleigh is parsed from text with fallback 0 instead of being unboxed.
            if (curValue != System.DBNull.Value && !uint.TryParse(curValue.ToString(), out jointD.nReyleigh)) jointD.nReyleigh = 0;
            curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) jointD.dA = (double)curValue;
            curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) jointD.dB = (double)curValue;
        }
        /// <summary>
        /// Damper: reads the two viscosity values.
        /// </summary>
        internal void SaveData_DAMP(ref T_SPRO_FLIP_DAMP_CS dampD)
        {
            int row = GridManager.GetDataRowFirstIndex();
            int col = GridManager.GetDataColFirstIndex() + 1;

            object curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) dampD.dX = (double)curValue;
            curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) dampD.dZ = (double)curValue;
        }
        /// <summary>
        /// Reads all 22 rows in layout order. Rows disabled by the friction flag are still saved.
        /// Key-like fields (nRefDisp, nKill, nJKillElem, nJuss, nJAB) go through uint.TryParse,
        /// which stores 0 for unparsable text, and both Rayleigh fields also fall back to 0.
        /// </summary>
        internal void SaveData_GPILE(ref T_SPRO_FLIP_GPILE_CS gpileD)
        {
            int row = GridManager.GetDataRowFirstIndex();
            int col = GridManager.GetDataColFirstIndex() + 1;

            object curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) gpileD.dPileDiameter = (double)curValue;
            curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) gpileD.dInterval = (double)curValue;
            curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) gpileD.dSpringFactor = (double)curValue;
            curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) uint.TryParse(curValue.ToString(), out gpileD.nRefDisp);
            curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) gpileD.dFluidDensity = (double)curValue;
            curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value && !uint.TryParse(curValue.ToString(), out gpileD.nReyleigh)) gpileD.nReyleigh = 0;
            curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) gpileD.dA = (double)curValue;
            curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) gpileD.dB = (double)curValue;
            curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) uint.TryParse(curValue.ToString(), out gpileD.nKill);

            // Row 10's friction flag comes from column 1, the covered checkbox cell.
            curValue = GridManager.GetDataValue(row++, 1);
            if (curValue != System.DBNull.Value) gpileD.bFriction = curValue.ToString() == "1" ? true : false;

            curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) uint.TryParse(curValue.ToString(), out gpileD.nJKillElem);

            curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) gpileD.dKs = (double)curValue;
            curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) gpileD.dJCoh = (double)curValue;
            curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) gpileD.dJPhi = (double)curValue;
            curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) uint.TryParse(curValue.ToString(), out gpileD.nJuss);
            curValue = GridManager.GetDataValue(row++, col);
            // The second Rayleigh setting is parsed like the first, with fallback 0.
            if (curValue != System.DBNull.Value && !uint.TryParse(curValue.ToString(), out gpileD.nJRyl)) gpileD.nJRyl = 0;
            curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) gpileD.dJAlpha = (double)curValue;
            curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) gpileD.dJBeta = (double)curValue;
            curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) gpileD.dFrictFactor = (double)curValue;
            curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) gpileD.dRJAplha = (double)curValue;
            curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) gpileD.dRJBeta = (double)curValue;
            curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) uint.TryParse(curValue.ToString(), out gpileD.nJAB);
        }
        /// <summary>
        /// Only the four column-1 flags are read. '1' sets a flag, and any other text clears it.
        /// </summary>
        internal void SaveData_MPC(ref T_SPRO_FLIP_MPC_CS mpcD)
        {
            int row = GridManager.GetDataRowFirstIndex();
            int col = GridManager.GetDataColFirstIndex();

            object curValue = GridManager.GetDataValue(row++, 1);
            if (curValue != System.DBNull.Value) mpcD.bDX = curValue.ToString() == "1" ? true : false;
            curValue = GridManager.GetDataValue(row++, 1);
            if (curValue != System.DBNull.Value) mpcD.bDZ = curValue.ToString() == "1" ? true : false;
            curValue = GridManager.GetDataValue(row++, 1);
            if (curValue != System.DBNull.Value) mpcD.bRY = curValue.ToString() == "1" ? true : false;
            curValue = GridManager.GetDataValue(row++, 1);
            if (curValue != System.DBNull.Value) mpcD.bP = curValue.ToString() == "1" ? true : false;
        }
        /// <summary>
        /// Fluid-structure: density and depth in rows 1 and 2.
        /// </summary>
        internal void SaveData_FSTRUCT(ref T_SPRO_FLIP_FSTRUCT_CS fstructD)
        {
            int row = GridManager.GetDataRowFirstIndex();
            int col = GridManager.GetDataColFirstIndex() + 1;

            object curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) fstructD.dDensity = (double)curValue;
            curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) fstructD.dDepth = (double)curValue;
        }
        /// <summary>
        /// Boundary type: the four values in rows 1 to 4.
        /// </summary>
        internal void SaveData_VBOUND(ref T_SPRO_FLIP_VBOUND_CS vboundD)
        {
            int row = GridManager.GetDataRowFirstIndex();
            int col = GridManager.GetDataColFirstIndex() + 1;

            object curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) vboundD.dPSpeed = (double)curValue;
            curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) vboundD.dSSpeed = (double)curValue;
            curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) vboundD.dMassDensity = (double)curValue;
            curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) vboundD.dDepth = (double)curValue;
        }
        /// <summary>
        /// Nodal mass: three masses, Rayleigh parsed from text with fallback 0, then α and β.
        /// </summary>
        internal void SaveData_NODALMASS(ref T_SPRO_FLIP_NODALMASS_CS nodalmassD)
        {
            int row = GridManager.GetDataRowFirstIndex();
            int col = GridManager.GetDataColFirstIndex() + 1;

            object curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) nodalmassD.dMX = (double)curValue;
            curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) nodalmassD.dMZ = (double)curValue;
            curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) nodalmassD.dRMY = (double)curValue;
            curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value && !uint.TryParse(curValue.ToString(), out nodalmassD.nReyleigh)) nodalmassD.nReyleigh = 0;
            curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) nodalmassD.dA = (double)curValue;
            curValue = GridManager.GetDataValue(row++, col);
            if (curValue != System.DBNull.Value) nodalmassD.dB = (double)curValue;
        }

        #endregion

        #region # DB 변경 통보 수신

        /// <summary>
        /// DB 변경에 따른 자기갱신이 필요할 때
        /// <para>Calls from GTS2D_adp.NotifyCtrl.Notify</para>
        /// </summary>
        /// <param name="lHint">Update Type</param>
        /// <param name="nCMD">Update Command</param>
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            // Only the after-buffer notification is handled; any other hint returns at once.
            if (lHint != D_UPDATE._BUFFER_AFTER)
                return;

            DBAdapter pDB = DBAdapter.GetDocPoint();

            int ncurBuffurSz = pDB.NCurrentBufferSize;
            // Nothing to do when the update buffer is empty.
            if (ncurBuffurSz < 1)
                return;

            int cnt = pDB.UpdateCommand.Count;
            int cnt1 = ncurBuffurSz;

            int cnt2 = pDB.UpdateKey.Count;
            int cnt3 = pDB.UpdateKey.Count;
            int cnt4 = pDB.UpdateCommand.Count;

            bool bFlag = false;
            // Looks for any ADD, MFD, MFS or DEL command on axial, shear or rotation
            // spring-function records, the tables behind the nonlinear-spring combos. One match is
            // enough to set bFlag.
            for (int i = 0; i < pDB.UpdateCommand.Count; i++)
            {
                int cmd = pDB.UpdateCommand[i];

                if (cmd == D_CMD.ASFT_ADD || cmd == D_CMD.ASFT_MFD || cmd == D_CMD.ASFT_MFS || cmd == D_CMD.ASFT_DEL ||
                    cmd == D_CMD.SSFT_ADD || cmd == D_CMD.SSFT_MFD || cmd == D_CMD.SSFT_MFS || cmd == D_CMD.SSFT_DEL ||
                    cmd == D_CMD.RSFT_ADD || cmd == D_CMD.RSFT_MFD || cmd == D_CMD.RSFT_MFS || cmd == D_CMD.RSFT_DEL)
                {
                    bFlag = true;
                }
            }

            // Only the nonlinear-spring grid lists these functions, so other types ignore the
            // change. The rebuild starts from _nspringD, which holds the values from the last data
            // load or SaveData_NSPRING, not edits made after that.
            if (bFlag == true && _curModel == D_SPRO_TYPE._NSPRING)
            {
                Initialize(D_SPRO_TYPE._NSPRING, _nspringD);
            }
        }

        #endregion

        #region # External Function

        public uint GetIDKey()
        {
            // Passes through to the parent form, so InitParent must have been called.
            return _parentForm.GetIDKey();
        }
        #endregion

        #region # Event

        /// <summary>
        /// Registration with NotifyCtrl is tied to the window handle's lifetime, so notifyUpdate
        /// arrives only while the control has a handle. The disconnect in OnHandleDestroyed is the
        /// matching step.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            NotifyCtrl.connect(this);
        }
        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            NotifyCtrl.disconnect(this);
        }

        /// <summary>
        /// Opens the editor dialog behind a '...' button. For the beam, rows 11, 12 and 13 open the
        /// M-φ curve, M-N and Takeda dialogs. For the nonlinear spring, rows 2 to 4 open the axial,
        /// shear or rotation function dialog for the key selected in that row's combo.
        /// </summary>
        void OnCellButtonClicked(int rowIndex, int colIndex)
        {
            if (_curModel != D_SPRO_TYPE._BEAM && _curModel != D_SPRO_TYPE._NSPRING)
                return;

            // Only the column-3 buttons open dialogs; a click anywhere else returns here.
            if (colIndex != 3)
                return;            

            if (_curModel == D_SPRO_TYPE._BEAM)
            {
                if (rowIndex == 11)
                {
                    MPCurve mpcurve = new MPCurve();                    
                    mpcurve.InitParent(this);

                    // Saving first matters because Data2Dlg receives _beamD; without this, grid
                    // edits made since loading would be missing from the dialog.
                    SaveData_BEAM();

                    T_SPRO_SECT_CS beamSecD = _parentForm.GetSectionData();
                    mpcurve.Data2Dlg(beamSecD, _beamD);
                    mpcurve.SetInitPos(MLib.MFormBaseInitPos.CENTER);
                    if (mpcurve.ShowDialog(this) == DialogResult.OK)
                    {
                        // _beamD becomes the dialog's object, but only the curve selection is
                        // written back to the grid here. A later SaveData_BEAM copies the grid
                        // values into this new object.
                        _beamD = mpcurve.GetMPData();
                        GridManager.SetDataValue(11, 2, _beamD.nMPCurve);

                        Syncfusion.Windows.Forms.Grid.GridModel gridModel = GridManager.GetGridModel();
                        // Re-applies the row 12 button state from the axial checkbox after the
                        // dialog closes.
                        bool bUseAxial = (gridModel[12, 1].CellValue.ToString() == "1") ? true : false;
                        gridModel[12, 2].TextColor = bUseAxial ? Color.Black : Color.LightGray;
                        gridModel[12, 3].Enabled = bUseAxial;
                        gridModel[12, 3].Clickable = bUseAxial;
                        gridModel[12, 3].TextColor = bUseAxial ? Color.Black : Color.LightGray;
                    }
                    // Forms shown with ShowDialog are not disposed when closed, hence the explicit
                    // Dispose. The same applies to every dialog in this handler.
                    mpcurve.Dispose();
                }
                else if (rowIndex == 12)
                {
                    MNFunction mnCurve = new MNFunction();

                    // Here the section data is read before saving, the reverse of rows 11 and 13.
                    // Both still happen before Data2Dlg, so the dialog gets current edits.
                    T_SPRO_SECT_CS beamSecD = _parentForm.GetSectionData();
                    SaveData_BEAM();
                    mnCurve.Data2Dlg(beamSecD, _beamD);
                    mnCurve.SetInitPos(MLib.MFormBaseInitPos.CENTER);
                    if (mnCurve.ShowDialog(this) == DialogResult.OK)
                    {
                        _beamD = mnCurve.GetMNData();
                        // Only nAxial is written back to column 2 of row 12.
                        GridManager.SetDataValue(12, 2, _beamD.nAxial);
                    }
                    mnCurve.Dispose();
                }
                else if (rowIndex == 13)
                {
                    MPCurve_Takeda mqCurve = new MPCurve_Takeda();                    
                    mqCurve.InitParent(this);

                    SaveData_BEAM();

                    T_SPRO_SECT_CS beamSecD = _parentForm.GetSectionData();
                    mqCurve.Data2Dlg(beamSecD, _beamD);
                    mqCurve.SetInitPos(MLib.MFormBaseInitPos.CENTER);
                    if (mqCurve.ShowDialog(this) == DialogResult.OK)
                    {
                        _beamD = mqCurve.GetMPData();
                        // Only nMQCurve is written back to column 2 of row 13.
                        GridManager.SetDataValue(13, 2, _beamD.nMQCurve);
                    }
                    mqCurve.Dispose();
                }
            }
            else if (_curModel == D_SPRO_TYPE._NSPRING)
            {
                uint uKey = 0;
                // Saved before any dialog opens, so if the dialog's database changes trigger
                // notifyUpdate, the rebuild starts from the current edits.
                SaveData_NSPRING();

                if (rowIndex == 2)
                {
                    AxialSpringFunction axialFuc = new AxialSpringFunction();                    
                    object aKey = GridManager.GetDataValue(2, 2);
                    // With no selection (DBNull), or with text that does not parse, the dialog
                    // gets key 0.
                    if (aKey != System.DBNull.Value && !uint.TryParse(aKey.ToString(), out uKey)) uKey = 0;
                    axialFuc._curKey = uKey;
                    axialFuc.SetInitPos(MLib.MFormBaseInitPos.CENTER);
                    // The dialog result is not read back. New or changed functions reach the combo
                    // only through the notifyUpdate rebuild.
                    axialFuc.ShowDialog(this);
                    axialFuc.Dispose();
                }
                else if (rowIndex == 3)
                {
                    ShearSpringFunction shearFuc = new ShearSpringFunction();                    
                    object sKey = GridManager.GetDataValue(3, 2);
                    if (sKey != System.DBNull.Value && !uint.TryParse(sKey.ToString(), out uKey)) uKey = 0;
                    shearFuc._curKey = uKey;
                    shearFuc.SetInitPos(MLib.MFormBaseInitPos.CENTER);
                    shearFuc.ShowDialog(this);
                    shearFuc.Dispose();
                }
                else if (rowIndex == 4)
                {
                    RotationSpringFunction rotationFuc = new RotationSpringFunction();                    
                    object rKey = GridManager.GetDataValue(4, 2);
                    if (rKey != System.DBNull.Value && !uint.TryParse(rKey.ToString(), out uKey)) uKey = 0;
                    rotationFuc._curKey = uKey;
                    rotationFuc.SetInitPos(MLib.MFormBaseInitPos.CENTER);
                    rotationFuc.ShowDialog(this);
                    rotationFuc.Dispose();
                }
            }
        }
        /// <summary>
        /// Rows 11 up to the last pile row follow the friction checkbox. With 22 rows, the loop
        /// covers rows 11 to 22 inclusive, twelve rows, each fully enabled or greyed through
        /// SetRowEnable, including rows that are currently hidden.
        /// </summary>
        void OnEnableGPileByFriction(bool bEnable)
        {
            Syncfusion.Windows.Forms.Grid.GridModel gridModel = GridManager.GetGridModel();

            int rowCnt = GetRowCntByModel();
            for (int row = 11; row <= rowCnt; ++row)
            {
                SetRowEnable(ref gridModel, bEnable, row);
            }            
        }
        /// <summary>
        /// When isBendingShear is true, rows 6 and 10 to 14 are disabled completely. When it is
        /// false, rows 6, 10 and 13 are enabled, then EnableDisableCtrl sets rows 11 to 14 from the
        /// current nonlinear (row 10) and Takeda (row 13) checkboxes rather than enabling them all.
        /// </summary>
        internal void OnShapeSubChanged(bool isBendingShear)
        {
            Syncfusion.Windows.Forms.Grid.GridModel gridModel = GridManager.GetGridModel();
            SetRowEnable(ref gridModel, !isBendingShear, 6);
            SetRowEnable(ref gridModel, !isBendingShear, 10);
            SetRowEnable(ref gridModel, !isBendingShear, 13);

            if (isBendingShear == true)
            {
                SetRowEnable(ref gridModel, !isBendingShear, 11);
                SetRowEnable(ref gridModel, !isBendingShear, 12);
                SetRowEnable(ref gridModel, !isBendingShear, 14);
            }
            else
            {
                // Reads the flags from the cells, not from _beamD, so the state reflects unsaved
                // edits.
                bool bNonlinear = (gridModel[10, 1].CellValue.ToString() == "1") ? true : false;
                bool bTakedaModel = (gridModel[13, 1].CellValue.ToString() == "1") ? true : false;
                EnableDisableCtrl(bNonlinear, bTakedaModel);
            }
        }
        /// <summary>
        /// Applies the beam rules. The nonlinear flag enables the row 11 button and the row 12
        /// checkbox, and the row 12 button only when the axial checkbox is also set. The Takeda
        /// flag drives rows 13 and 14. The column-2 combos of rows 11 to 13 stay disabled, and only
        /// their text color shows state. Other types return without change.
        /// </summary>
        internal void EnableDisableCtrl(bool bNonLinear, bool bTakedaModel)
        {
            if (_curModel != D_SPRO_TYPE._BEAM)
                return;

            Syncfusion.Windows.Forms.Grid.GridModel gridModel = GridManager.GetGridModel();

            // 비선형 해석 고려 여부에 따라서
            bool bEnable = bNonLinear;
            gridModel[11, 1].TextColor = bEnable ? Color.Black : Color.LightGray;
            gridModel[11, 2].TextColor = bEnable ? Color.Black : Color.LightGray;
            gridModel[11, 2].BackColor = SystemColors.Control;
            // Set false whatever the flag, so the combo's value changes only through the dialog.
            gridModel[11, 2].Enabled = false;
            gridModel[11, 3].Enabled = bEnable;
            gridModel[11, 3].Clickable = bEnable;
            gridModel[11, 3].TextColor = bEnable ? Color.Black : Color.LightGray;

            gridModel[12, 1].Enabled = bEnable;
            gridModel[12, 1].TextColor = bEnable ? Color.Black : Color.LightGray;
            // The axial checkbox value is read from the cell even while the checkbox is being
            // disabled, so its button follows both flags.
            bool bUseAxial = (gridModel[12, 1].CellValue.ToString() == "1") ? true : false;
            gridModel[12, 2].TextColor = (bEnable && bUseAxial) ? Color.Black : Color.LightGray;
            gridModel[12, 2].BackColor = SystemColors.Control;
            gridModel[12, 2].Enabled = false;
            gridModel[12, 3].Enabled = bEnable && bUseAxial;
            gridModel[12, 3].TextColor = (bEnable && bUseAxial) ? Color.Black : Color.LightGray;
            gridModel[12, 3].Clickable = bEnable && bUseAxial;

            // 수정 타케다 모델 고려 여부에 따라서
            bEnable = bTakedaModel;
            // Reads the row 13 checkbox, so the row 13 button is enabled only when bTakedaModel is
            // true and that checkbox holds '1'.
            bool bSym = (gridModel[13, 1].CellValue.ToString() == "1") ? true : false;
            gridModel[13, 2].TextColor = bEnable ? Color.Black : Color.LightGray;
            gridModel[13, 2].BackColor = SystemColors.Control;
            gridModel[13, 2].Enabled = false;
            SetRowEnable(ref gridModel, bEnable && bSym, 13, 3);

            // Row 14's value cell is enabled together with the Takeda flag, and column 3 of that
            // row is left as it was.
            gridModel[14, 1].TextColor = bEnable ? Color.Black : Color.LightGray;
            gridModel[14, 2].TextColor = bEnable ? Color.Black : Color.LightGray;
            gridModel[14, 2].Enabled = bEnable;
        }

        /// <summary>
        /// Types whose grids have no dependent cells ignore changes.
        /// </summary>
        private void OnCellChanged(int rowIndex, int colIndex, object dataValue, string activeText)
        {
			switch (_curModel)
			{
				case D_SPRO_TYPE._BEAM: CellChanged_BEAM(rowIndex, colIndex, dataValue, activeText); break;
				case D_SPRO_TYPE._LSPRING: CellChanged_LSPRING(rowIndex, colIndex, dataValue, activeText); break;
				case D_SPRO_TYPE._NSPRING: CellChanged_NSPRING(rowIndex, colIndex, dataValue, activeText); break;
				case D_SPRO_TYPE._JOINT: CellChanged_JOINT(rowIndex, colIndex, dataValue, activeText); break;
				case D_SPRO_TYPE._DAMP: break;
				case D_SPRO_TYPE._GPILE: CellChanged_GPILE(rowIndex, colIndex, dataValue, activeText); break;
				case D_SPRO_TYPE._MPC: break;
				case D_SPRO_TYPE._FSTRUCT: break;
				case D_SPRO_TYPE._VBOUND: break;
				case D_SPRO_TYPE._ELASTIC: CellChanged_NODALMASS(rowIndex, colIndex, dataValue, activeText); break;
            }
        }
        /// <summary>
        /// Handles the three beam dependencies: the Rayleigh combo shows α and β, the nonlinear and
        /// Takeda checkboxes exclude each other, and the axial checkbox gates its button.
        /// </summary>
        private void CellChanged_BEAM(int rowIndex, int colIndex, object dataValue, string activeText)
        {
            Syncfusion.Windows.Forms.Grid.GridModel gridModel = GridManager.GetGridModel();
            if (colIndex == 2 && rowIndex == 7)
            {
                // The combo change is detected by the shown text, not the value: only the
                // IDS_FLIP_SPRO_ELEM text shows rows 8 and 9, and their value cells are enabled to
                // match.
                bool bRyle = (activeText == TM._LS("IDS_FLIP_SPRO_ELEM")) ? true : false;
                GridManager.ShowHideRow(8, bRyle);
                GridManager.ShowHideRow(9, bRyle);

                gridModel[8, 2].Enabled = gridModel[9, 2].Enabled = bRyle;
                // Returns early so a Rayleigh change does not fall into the checkbox branches
                // below.
                return;
            }

            if (colIndex == 1 && rowIndex == 10)
            {
                bool bTakedaModel = (gridModel[13, 1].CellValue.ToString() == "1") ? true : false;
                bool bNonlinear = (gridModel[10, 1].CellValue.ToString() == "1") ? true : false;

                // Nonlinear and Takeda cannot both be set. Checking nonlinear while Takeda is on
                // shows the message, clears the Takeda checkbox to 0, and re-evaluates rows 11 to
                // 14 with Takeda off.
                if (bTakedaModel == true)
                {
                    if (bNonlinear == true)
                    {
                        System.Windows.Forms.MessageBox.Show(TM._LS("IDS_FLIP_CHK_NOT_TAKEDA_NONLINEAR"), DBAdapter.GetProductName());
                        gridModel[13, 1].CellValue = 0;
                        bTakedaModel = false;
                    }
                }

                EnableDisableCtrl(bNonlinear, bTakedaModel);
            }
            else if (colIndex == 1 && rowIndex == 12)
            {
                // Takes the new state from dataValue, the changed value the grid passes in,
                // whereas the other branches read CellValue.
                bool bUseAxial = (dataValue.ToString() == "1") ? true : false;
                gridModel[12, 2].TextColor = bUseAxial ? Color.Black : Color.LightGray;
                gridModel[12, 3].Enabled = bUseAxial;
                gridModel[12, 3].Clickable = bUseAxial;
                gridModel[12, 3].TextColor = bUseAxial ? Color.Black : Color.LightGray;
            }
            else if (colIndex == 1 && rowIndex == 13)
            {
                bool bTakedaModel = (gridModel[13, 1].CellValue.ToString() == "1") ? true : false;
                bool bNonlinear = (gridModel[10, 1].CellValue.ToString() == "1") ? true : false;

                // Mirror of the row 10 rule: checking Takeda while nonlinear is set clears the
                // nonlinear checkbox instead.
                if (bTakedaModel == true)
                {
                    if (bNonlinear == true)
                    {
                        System.Windows.Forms.MessageBox.Show(TM._LS("IDS_FLIP_CHK_NOT_TAKEDA_NONLINEAR"), DBAdapter.GetProductName());
                        gridModel[10, 1].CellValue = 0;
                        bNonlinear = false;
                    }
                }

                EnableDisableCtrl(bNonlinear, bTakedaModel);
            }

        }
        /// <summary>
        /// Linear spring: only the row 8 Rayleigh combo has dependents, rows 9 and 10.
        /// </summary>
        private void CellChanged_LSPRING(int rowIndex, int colIndex, object dataValue, string activeText)
        {
            Syncfusion.Windows.Forms.Grid.GridModel gridModel = GridManager.GetGridModel();
            if (colIndex == 2 && rowIndex == 8)
            {
                bool bRyle = (activeText == TM._LS("IDS_FLIP_SPRO_ELEM")) ? true : false;
                GridManager.ShowHideRow(9, bRyle);
                GridManager.ShowHideRow(10, bRyle);

                gridModel[9, 2].Enabled = gridModel[10, 2].Enabled = bRyle;
            }
        }
        /// <summary>
        /// Checkboxes in rows 2 to 4 enable that row's combo and button cell by cell, leaving the
        /// checkbox itself live. The row 6 combo shows α and β in rows 8 and 9, and row 7's
        /// checkbox enables the partial-factor box.
        /// </summary>
        private void CellChanged_NSPRING(int rowIndex, int colIndex, object dataValue, string activeText)
        {
            Syncfusion.Windows.Forms.Grid.GridModel gridModel = GridManager.GetGridModel();
            if (colIndex == 1 && rowIndex == 2)
            {
                bool bUseAxis = (gridModel[rowIndex, colIndex].CellValue.ToString() == "1") ? true : false;

                SetRowEnable(ref gridModel, bUseAxis, 2, 2);
                SetRowEnable(ref gridModel, bUseAxis, 2, 3);
            }
            else if (colIndex == 1 && rowIndex == 3)
            {
                bool bUseAxis = (gridModel[rowIndex, colIndex].CellValue.ToString() == "1") ? true : false;

                SetRowEnable(ref gridModel, bUseAxis, 3, 2);
                SetRowEnable(ref gridModel, bUseAxis, 3, 3);
            }
            else if (colIndex == 1 && rowIndex == 4)
            {
                bool bUseAxis = (gridModel[rowIndex, colIndex].CellValue.ToString() == "1") ? true : false;

                SetRowEnable(ref gridModel, bUseAxis, 4, 2);
                SetRowEnable(ref gridModel, bUseAxis, 4, 3);
            }
            else if (colIndex == 2 && rowIndex == 6)
            {
                bool bRyle = (activeText == TM._LS("IDS_FLIP_SPRO_ELEM")) ? true : false;
                GridManager.ShowHideRow(8, bRyle);
                GridManager.ShowHideRow(9, bRyle);

                gridModel[8, 2].Enabled = gridModel[9, 2].Enabled = bRyle;
            }
            else if (colIndex == 1 && rowIndex == 7)
            {
                bool bUsePFac = (gridModel[rowIndex, colIndex].CellValue.ToString() == "1") ? true : false;

                SetRowEnable(ref gridModel, bUsePFac, 7, 2);
            }
        }
        /// <summary>
        /// Setting the Ymin checkbox enables FAABB and its unit cell and hides AA and BB; clearing
        /// it does the reverse. The row 12 combo shows or hides rows 13 and 14.
        /// </summary>
        private void CellChanged_JOINT(int rowIndex, int colIndex, object dataValue, string activeText)
        {
            Syncfusion.Windows.Forms.Grid.GridModel gridModel = GridManager.GetGridModel();
            if (colIndex == 1 && rowIndex == 7)
            {
                bool bYmin = (gridModel[rowIndex, colIndex].CellValue.ToString() == "1") ? true : false;

                SetRowEnable(ref gridModel, bYmin, 7, 2);
                // The single-cell SetRowEnable gives column 3 the control background whether
                // enabled or not, so only its text color and enabled state change.
                SetRowEnable(ref gridModel, bYmin, 7, 3);

                GridManager.ShowHideRow(8, !bYmin);
                GridManager.ShowHideRow(9, !bYmin);

                gridModel[8, 2].Enabled = gridModel[9, 2].Enabled = !bYmin;
            }
            else if (colIndex == 2 && rowIndex == 12)
            {
                bool bRyle = (activeText == TM._LS("IDS_FLIP_SPRO_ELEM")) ? true : false;
                GridManager.ShowHideRow(13, bRyle);
                GridManager.ShowHideRow(14, bRyle);

                gridModel[13, 2].Enabled = gridModel[14, 2].Enabled = bRyle;
            }
        }
        /// <summary>
        /// Pile: two Rayleigh combos, each with its own α/β pair, plus the friction checkbox that
        /// gates rows 11 to 22.
        /// </summary>
        private void CellChanged_GPILE(int rowIndex, int colIndex, object dataValue, string activeText)
        {
            Syncfusion.Windows.Forms.Grid.GridModel gridModel = GridManager.GetGridModel();
            if (colIndex == 2 && rowIndex == 6)
            {
                bool bRyle = (activeText == TM._LS("IDS_FLIP_SPRO_ELEM")) ? true : false;
                GridManager.ShowHideRow(7, bRyle);
                GridManager.ShowHideRow(8, bRyle);

                gridModel[7, 2].Enabled = gridModel[8, 2].Enabled = bRyle;
            }
            else if (colIndex == 1 && rowIndex == 10)
            {
                // Reads the checkbox from the grid model so the value matches what
                // OnEnableGPileByFriction applies.
                bool bEnable = (gridModel[rowIndex, colIndex].CellValue.ToString() == "1") ? true : false;
                OnEnableGPileByFriction(bEnable);
            }
            else if (colIndex == 2 && rowIndex == 16)
            {
                bool bRyle = (activeText == TM._LS("IDS_FLIP_SPRO_ELEM")) ? true : false;
                GridManager.ShowHideRow(17, bRyle);
                GridManager.ShowHideRow(18, bRyle);

                gridModel[17, 2].Enabled = gridModel[18, 2].Enabled = bRyle;
            }
        }
        /// <summary>
        /// Nodal mass: the row 4 Rayleigh combo shows or hides rows 5 and 6.
        /// </summary>
        private void CellChanged_NODALMASS(int rowIndex, int colIndex, object dataValue, string activeText)
        {
            Syncfusion.Windows.Forms.Grid.GridModel gridModel = GridManager.GetGridModel();
            if (colIndex == 2 && rowIndex == 4)
            {
                bool bRyle = (activeText == TM._LS("IDS_FLIP_SPRO_ELEM")) ? true : false;
                GridManager.ShowHideRow(5, bRyle);
                GridManager.ShowHideRow(6, bRyle);

                gridModel[5, 2].Enabled = gridModel[6, 2].Enabled = bRyle;
            }
        }

        /// <summary>
        /// Clears the Format string of the cell given by the move event.
        /// </summary>
        private void OnCellMoved(int rowIndex, int colIndex)
        {
            Syncfusion.Windows.Forms.Grid.GridModel gridModel = GridManager.GetGridModel();
            gridModel[rowIndex, colIndex].Format = "";
        }

        /// <summary>
        /// Applied to the single edited cell, with arguments 3 and false, whereas
        /// SetGridDataByModel applies SetColExpFormulaOnGeneralType to the whole grid model after
        /// loading.
        /// </summary>
        private void OnEditingComplete(int rowIndex, int colIndex)
        {
            GridStyleInfo activedStyle = GridManager.GetCellStyleInfo(rowIndex, colIndex);
            GridStyleHelper.UpdateCellExpFormulaOnGeneralType(ref activedStyle, 3, false);
        }
        #endregion
    }
}
