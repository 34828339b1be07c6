/*
 * Shows and edits the parameters of one ground material in a four-column grid, laid out for one of
 * six D_GMAT_MODEL kinds. Initialize is the entry point: it records the kind and its data object
 * in _curModel and _Model, sizes the grid, then runs per-model dispatchers for styles, locked
 * cells and values. Check box and combo cells show or hide dependent rows, both at load and when a
 * cell changes. The SaveData methods read the value column back into a typed data object. Row
 * numbers are hard-coded in all these places and must agree with each other.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

using GTS2D_adp;

using gdbAdapter;

using Syncfusion.Windows.Forms.Grid;

using MLib;

using GTS2D_adp;

using MAF.FUNCTION;
using MAF.STANDARD;

using MAF.UI.Forms.Grid;


namespace CymeVio
{
    /// <summary>
    /// Summary description for GroundMaterialLiqcaDBGrid.<br />
    /// </summary>
    public class GroundMaterialLiqcaDBGrid : MIDASGridEditComponent
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Reference to the owning form, set by InitParent; it is kept apart from the grid layout
        /// and data handling below.
        /// </summary>
        GroundMaterialLiqca _parentForm;

        /// <summary>
        /// Model kind chosen in Initialize; every per-model switch in this class dispatches on it,
        /// so it must be set before any of them runs.
        /// </summary>
        private D_GMAT_MODEL _curModel;
        /// <summary>
        /// Data object passed to Initialize, kept so that Combo_ParameterAR can refill the α/γ rows
        /// from it when the combo changes after loading. For R_O_MDL it must be a
        /// T_GMAT_MODEL_LROMDL_CS, or the cast in Combo_ParameterAR gives null.
        /// </summary>
        private object _Model;

        //Implementation of Function
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here, and only on an explicit dispose; the
            // base class then releases its own resources in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        }
        //Implementation of Function
        /// <summary>
        /// Constructor
        /// </summary>
        public GroundMaterialLiqcaDBGrid()
        {
            //Required for Windows.Forms Class Composition Designer support
            InitializeComponent();
        }

        //Implementation of Function
        /// <summary>
        /// InitParent
        /// </summary>
        /// <param name="parentForm"></param>
        public void InitParent(GroundMaterialLiqca parentForm)
        {
            // Only stores the reference; it can be called before or after Initialize because
            // nothing in the grid setup reads it.
            _parentForm = parentForm;
        }

        /// <summary>
        /// Rebuilds the whole grid for one model kind. Model must be the data type matching nModel
        /// (for EL_MDL a T_GMAT_MODEL_LELMDL_CS, and so on), because the per-model fill methods
        /// cast it with "as" and read its fields directly. The grid is cleared first, so calling
        /// this again with another kind replaces the previous layout entirely.
        /// </summary>
        internal void Initialize(D_GMAT_MODEL nModel, object Model)
        {
            GridParam param = new GridParam();

            // Batches all changes up to the EndUpdate call at the end of this method so the grid
            // is not redrawn while rows, styles and values are still being set.
            GridManager.BeginUpdate();
            GridManager.ClearGrid();

            // Both fields are assigned before any dispatcher runs, since SetGridStyleByModel,
            // SetGridReadOnlyByModel, SetGridDataByModel and the cell-change handler all switch on
            // _curModel.
            _curModel = nModel;
            _Model = Model;
            int n2DataRows = 0;
            // Data row counts per kind must equal the rows the matching SetGridData method writes,
            // including headers and blank rows. For example EL_MDL writes 23 rows: three values,
            // two header rows, four values, one skipped row, three values, a header, two
            // velocities, then three rows each for the Rayleigh and macro element groups.
            switch (_curModel)
            {
                case D_GMAT_MODEL.EL_MDL:
                    n2DataRows = 23;
                    break;
                case D_GMAT_MODEL.LSD_MDL:
                    n2DataRows = 27;
                    break;
                case D_GMAT_MODEL.REP_LSD_MDL:
                    n2DataRows = 27;
                    break;
                case D_GMAT_MODEL.R_O_MDL:
                    n2DataRows = 31;
                    break;
                case D_GMAT_MODEL.R_E_MDL:
                    n2DataRows = 25;
                    break;
                case D_GMAT_MODEL.E_C_MDL:
                    n2DataRows = 14;
                    break;
                // An unknown kind gives zero data rows, so the grid keeps only its header row and
                // every per-model dispatcher below falls through without doing anything.
                default:
                    n2DataRows = 0;
                    break;

            }

            param.m_nRowHeaderCount = 1;
            param.m_nColHeaderCount = 1;

            // The header row and header column both get size zero, so they take up no space and
            // the grid shows data cells only.
            param.m_aRowHeightInfo.Add(new GridRowHeight(0, 0)); //top_row is header
            param.m_aColWidthInfo.Add(new GridColWidth(0, 0)); //left_col is header

            //DB Grid에 표시되는 행 <<<<<<<<<<<<<<<<<<<<<<
            param.m_nRowCount = param.m_nRowHeaderCount + n2DataRows;
            // One header column plus three data columns: column 1 holds labels and check boxes,
            // column 2 the editable value and column 3 the unit text written by the helper.
            param.m_nColumnCount = param.m_nColHeaderCount + 3;

            int rowFirstIndex = param.m_nRowHeaderCount;
            // Both first indexes equal the header counts (1), which is why the hard-coded rows and
            // columns further down start at 1.
            int colFirstIndex = param.m_nColHeaderCount;

            // set row height for rows with data
            const int nDataRowHeight = 20;
            // Every data row gets the same 20-pixel height; for EL_MDL m_nRowCount is 1 + 23 = 24,
            // so rows 1 to 23 are set and row 0 keeps its zero height.
            for (int l = rowFirstIndex; l < param.m_nRowCount; ++l)
            {
                param.m_aRowHeightInfo.Add(new GridRowHeight(l, nDataRowHeight));
            }

            // set column width for columns with data
            param.m_aColWidthInfo.Add(new GridColWidth(colFirstIndex, 216));
            param.m_aColWidthInfo.Add(new GridColWidth(colFirstIndex + 1, 90));
            param.m_aColWidthInfo.Add(new GridColWidth(colFirstIndex + 2, 95));


            // set (global) grid styles
            GridRangeStyle[] styles = new GridRangeStyle[3];

            // Column 1 is static text on the control background; the per-model style methods later
            // give some of its cells their own white style.
            GridStyleHelper.MakeStaticCellType_CommonFont(out styles[0], GridRangeInfo.Cols(colFirstIndex, colFirstIndex), string.Empty);
            styles[0].StyleInfo.BackColor = SystemColors.Control;
            param.m_aGridRangeStyles.Add(styles[0]);

            // Column 2 is a right-aligned text box typed as double, which is what lets the
            // SaveData methods test each value cell with "is double".
            GridStyleHelper.MakeTextBoxCellType_Right(out styles[1], GridRangeInfo.Cols(colFirstIndex + 1, colFirstIndex + 1), typeof(double));
            styles[1].StyleInfo.BackColor = Color.White;
            param.m_aGridRangeStyles.Add(styles[1]);

            // Column 3 is static, like column 1, but with the regular font; the fill methods write
            // unit text or blanks here.
            GridStyleHelper.MakeStaticCellType_RegularFont(out styles[2], GridRangeInfo.Cols(colFirstIndex + 2, colFirstIndex + 2), string.Empty);
            styles[2].StyleInfo.BackColor = SystemColors.Control;
            param.m_aGridRangeStyles.Add(styles[2]);

            // Per-model styles and covered ranges are appended to the same param after the three
            // column styles, so they are imported together in the next call and the cell styles
            // are listed after the column ones.
            SetGridStyleByModel(ref param, ref Model);

            // The grid takes its shape from param only here; the read-only, data and visibility
            // steps after this call work on rows and cells that exist only from this point on.
            GridManager.SetImportGridParam(param);

            // Cells are locked first, then filled, then shown or hidden. The fill itself already
            // toggles dependent rows through Check_Rayleigh, Check_MacroElement and
            // Combo_ParameterAR.
            this.SetGridReadOnlyByModel();
            this.SetGridDataByModel(ref Model);
            this.SetShowHideRow(ref Model);

            // Plain assignment replaces whatever handler was set before, so calling Initialize
            // repeatedly does not attach the handlers more than once.
            GridManager.CELLCanged = this.OnCellChanged;
            GridManager.CELLMoved = this.OnCellMoved;
            GridManager.CELLEditingComplete = this.OnEditingComplete;

            // Closes the BeginUpdate batch opened at the top; Refresh then redraws the grid with
            // the new layout and values.
            GridManager.EndUpdate();
            GridManager.Refresh();
        }

        /// <summary>
        /// Same dispatch pattern as the other per-model switches. The methods it reaches have empty
        /// bodies, so the row visibility seen after Initialize is the one left by the data fill.
        /// </summary>
        private void SetShowHideRow(ref object Model)
        {
            switch (_curModel)
            {
                case D_GMAT_MODEL.EL_MDL:
                    SetShowHideRowELMDL(ref Model);
                    break;
                case D_GMAT_MODEL.LSD_MDL:
                    SetShowHideRowSDMDL(ref Model);
                    break;
                case D_GMAT_MODEL.REP_LSD_MDL:
                    SetShowHideRowRepSDMDL(ref Model);
                    break;
                case D_GMAT_MODEL.R_O_MDL:
                    SetShowHideRowROMDL(ref Model);
                    break;
                case D_GMAT_MODEL.R_E_MDL:
                    SetShowHideRowREMDL(ref Model);
                    break;
                case D_GMAT_MODEL.E_C_MDL:
                    SetShowHideRowECMDL(ref Model);
                    break;
                default:
                    break;
            }
        }
        private void SetShowHideRowELMDL(ref object Model)
        {
        }
        private void SetShowHideRowSDMDL(ref object Model)
        {
        }
        private void SetShowHideRowRepSDMDL(ref object Model)
        {
        }
        private void SetShowHideRowROMDL(ref object Model)
        {
        }
        private void SetShowHideRowREMDL(ref object Model)
        {
        }
        private void SetShowHideRowECMDL(ref object Model)
        {
        }

        /// <summary>
        /// Adds per-model cell styles and merged ranges on top of the column styles; it changes
        /// only param, and the grid sees these entries when Initialize imports param.
        /// </summary>
        private void SetGridStyleByModel(ref GridParam param, ref object Model)
        {
            switch (_curModel)
            {
                case D_GMAT_MODEL.EL_MDL:
                    SetGridStyleELMDL(ref param, ref Model);
                    break;
                case D_GMAT_MODEL.LSD_MDL:
                    SetGridStyleSDMDL(ref param, ref Model);
                    break;
                case D_GMAT_MODEL.REP_LSD_MDL:
                    SetGridStyleRepSDMDL(ref param, ref Model);
                    break;
                case D_GMAT_MODEL.R_O_MDL:
                    SetGridStyleROMDL(ref param, ref Model);
                    break;
                case D_GMAT_MODEL.R_E_MDL:
                    SetGridStyleREMDL(ref param, ref Model);
                    break;
                case D_GMAT_MODEL.E_C_MDL:
                    SetGridStyleECMDL(ref param, ref Model);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// EL_MDL layout in grid rows: 4 and 5 are headers, 10 is a blank spacer, 14 a header, 17
        /// the Rayleigh check box and 20 the macro element check box. Each listed row is merged
        /// across columns 1 to 3 so its text runs over the value and unit columns.
        /// </summary>
        private void SetGridStyleELMDL(ref GridParam param, ref object Model)
        {
            int nStyleCount = 0;
            int nCoveredCount = 0;
            GridRangeInfo[] CoveredRangeinfo = new GridRangeInfo[7];

            GridRangeStyle[] styles = new GridRangeStyle[7];
            // colspan cells(in name column) ---------------------------
            GridStyleHelper.MakeStaticCellType_CommonFont(out styles[nStyleCount], GridRangeInfo.Cell(4, 1), string.Empty);
            styles[nStyleCount].StyleInfo.BackColor = Color.White;
            param.m_aGridRangeStyles.Add(styles[nStyleCount++]);
            // Cells(4, 1, 4, 3) is one covered range: row 4, columns 1 through 3, drawn as a
            // single cell that carries the label written into column 1.
            CoveredRangeinfo[nCoveredCount] = GridRangeInfo.Cells(4, 1, 4, 3);
            param.m_aCoveredRangeInfo.Add(CoveredRangeinfo[nCoveredCount++]);

            
            // Row 5, the second header row, is merged the same way but keeps the column 1
            // background instead of a white cell style.
            CoveredRangeinfo[nCoveredCount] = GridRangeInfo.Cells(5, 1, 5, 3);
            param.m_aCoveredRangeInfo.Add(CoveredRangeinfo[nCoveredCount++]);

            GridStyleHelper.MakeStaticCellType_CommonFont(out styles[nStyleCount], GridRangeInfo.Cell(10, 1), string.Empty);
            styles[nStyleCount].StyleInfo.BackColor = Color.White;
            param.m_aGridRangeStyles.Add(styles[nStyleCount++]);
            CoveredRangeinfo[nCoveredCount] = GridRangeInfo.Cells(10, 1, 10, 3);
            param.m_aCoveredRangeInfo.Add(CoveredRangeinfo[nCoveredCount++]);

            GridStyleHelper.MakeStaticCellType_CommonFont(out styles[nStyleCount], GridRangeInfo.Cell(14, 1), string.Empty);
            styles[nStyleCount].StyleInfo.BackColor = Color.White;
            param.m_aGridRangeStyles.Add(styles[nStyleCount++]);
            CoveredRangeinfo[nCoveredCount] = GridRangeInfo.Cells(14, 1, 14, 3);
            param.m_aCoveredRangeInfo.Add(CoveredRangeinfo[nCoveredCount++]);

            // The Rayleigh damping switch is a check box cell.
            GridStyleHelper.MakeCheckCellType_NumTypeValue(out styles[nStyleCount], GridRangeInfo.Cell(17, 1));
            //셀 스타일 - 설명 값 변경
            styles[nStyleCount].StyleInfo.Description = TM._LS("Rayleigh 감쇠 사용", "IDS_SWX_LIQCA_GMAT_RAY_USED");
            styles[nStyleCount].StyleInfo.BackColor = Color.White;
            param.m_aGridRangeStyles.Add(styles[nStyleCount++]);
            // The check box cell is merged across all three columns so its description text has
            // room; its stored value is read back from column 1 by the SaveData methods.
            CoveredRangeinfo[nCoveredCount] = GridRangeInfo.Cells(17, 1, 17, 3);
            param.m_aCoveredRangeInfo.Add(CoveredRangeinfo[nCoveredCount++]);

            // The macro element switch is a check box cell.
            GridStyleHelper.MakeCheckCellType_NumTypeValue(out styles[nStyleCount], GridRangeInfo.Cell(20, 1));
            //셀 스타일 - 설명 값 변경
            styles[nStyleCount].StyleInfo.Description = TM._LS("Macro Element로서 취급", "IDS_SWX_LIQCA_GMAT_MACRO");
            styles[nStyleCount].StyleInfo.BackColor = Color.White;
            param.m_aGridRangeStyles.Add(styles[nStyleCount++]);
            CoveredRangeinfo[nCoveredCount] = GridRangeInfo.Cells(20, 1, 20, 3);
            param.m_aCoveredRangeInfo.Add(CoveredRangeinfo[nCoveredCount++]);
        }
        /// <summary>
        /// LSD_MDL layout in grid rows: 4 and 8 are headers, 15 a blank spacer, 18 a header, 21 the
        /// Rayleigh check box and 24 the macro element check box, all merged across columns 1 to 3.
        /// </summary>
        private void SetGridStyleSDMDL(ref GridParam param, ref object Model)
        {
            int nStyleCount = 0;
            int nCoveredCount = 0;
            GridRangeInfo[] CoveredRangeinfo = new GridRangeInfo[6];

            GridRangeStyle[] styles = new GridRangeStyle[7];
            // colspan cells(in name column) ---------------------------
            GridStyleHelper.MakeStaticCellType_CommonFont(out styles[nStyleCount], GridRangeInfo.Cell(4, 1), string.Empty);
            styles[nStyleCount].StyleInfo.BackColor = Color.White;
            param.m_aGridRangeStyles.Add(styles[nStyleCount++]);
            CoveredRangeinfo[nCoveredCount] = GridRangeInfo.Cells(4, 1, 4, 3);
            param.m_aCoveredRangeInfo.Add(CoveredRangeinfo[nCoveredCount++]);

            GridStyleHelper.MakeStaticCellType_CommonFont(out styles[nStyleCount], GridRangeInfo.Cell(8, 1), string.Empty);
            styles[nStyleCount].StyleInfo.BackColor = Color.White;
            param.m_aGridRangeStyles.Add(styles[nStyleCount++]);
            CoveredRangeinfo[nCoveredCount] = GridRangeInfo.Cells(8, 1, 8, 3);
            param.m_aCoveredRangeInfo.Add(CoveredRangeinfo[nCoveredCount++]);

            GridStyleHelper.MakeStaticCellType_CommonFont(out styles[nStyleCount], GridRangeInfo.Cell(15, 1), string.Empty);
            styles[nStyleCount].StyleInfo.BackColor = Color.White;
            param.m_aGridRangeStyles.Add(styles[nStyleCount++]);
            CoveredRangeinfo[nCoveredCount] = GridRangeInfo.Cells(15, 1, 15, 3);
            param.m_aCoveredRangeInfo.Add(CoveredRangeinfo[nCoveredCount++]);

            GridStyleHelper.MakeStaticCellType_CommonFont(out styles[nStyleCount], GridRangeInfo.Cell(18, 1), string.Empty);
            styles[nStyleCount].StyleInfo.BackColor = Color.White;
            param.m_aGridRangeStyles.Add(styles[nStyleCount++]);
            CoveredRangeinfo[nCoveredCount] = GridRangeInfo.Cells(18, 1, 18, 3);
            param.m_aCoveredRangeInfo.Add(CoveredRangeinfo[nCoveredCount++]);

            // The Rayleigh damping switch is a check box cell.
            GridStyleHelper.MakeCheckCellType_NumTypeValue(out styles[nStyleCount], GridRangeInfo.Cell(21, 1));
            //셀 스타일 - 설명 값 변경
            styles[nStyleCount].StyleInfo.Description = TM._LS("Rayleigh 감쇠 사용", "IDS_SWX_LIQCA_GMAT_RAY_USED");
            styles[nStyleCount].StyleInfo.BackColor = Color.White;
            param.m_aGridRangeStyles.Add(styles[nStyleCount++]);
            CoveredRangeinfo[nCoveredCount] = GridRangeInfo.Cells(21, 1, 21, 3);
            param.m_aCoveredRangeInfo.Add(CoveredRangeinfo[nCoveredCount++]);

            // The macro element switch is a check box cell.
            GridStyleHelper.MakeCheckCellType_NumTypeValue(out styles[nStyleCount], GridRangeInfo.Cell(24, 1));
            //셀 스타일 - 설명 값 변경
            styles[nStyleCount].StyleInfo.Description = TM._LS("Macro Element로서 취급", "IDS_SWX_LIQCA_GMAT_MACRO");
            styles[nStyleCount].StyleInfo.BackColor = Color.White;
            param.m_aGridRangeStyles.Add(styles[nStyleCount++]);
            CoveredRangeinfo[nCoveredCount] = GridRangeInfo.Cells(24, 1, 24, 3);
            param.m_aCoveredRangeInfo.Add(CoveredRangeinfo[nCoveredCount++]);
        }
        /// <summary>
        /// REP_LSD_MDL uses the same grid rows as LSD_MDL (headers 4, 8 and 18, spacer 15, check
        /// boxes at 21 and 24), because both fill methods write the same sequence of rows.
        /// </summary>
        private void SetGridStyleRepSDMDL(ref GridParam param, ref object Model)
        {
            int nStyleCount = 0;
            int nCoveredCount = 0;
            GridRangeInfo[] CoveredRangeinfo = new GridRangeInfo[6];

            GridRangeStyle[] styles = new GridRangeStyle[7];
            // colspan cells(in name column) ---------------------------
            GridStyleHelper.MakeStaticCellType_CommonFont(out styles[nStyleCount], GridRangeInfo.Cell(4, 1), string.Empty);
            styles[nStyleCount].StyleInfo.BackColor = Color.White;
            param.m_aGridRangeStyles.Add(styles[nStyleCount++]);
            CoveredRangeinfo[nCoveredCount] = GridRangeInfo.Cells(4, 1, 4, 3);
            param.m_aCoveredRangeInfo.Add(CoveredRangeinfo[nCoveredCount++]);

            GridStyleHelper.MakeStaticCellType_CommonFont(out styles[nStyleCount], GridRangeInfo.Cell(8, 1), string.Empty);
            styles[nStyleCount].StyleInfo.BackColor = Color.White;
            param.m_aGridRangeStyles.Add(styles[nStyleCount++]);
            CoveredRangeinfo[nCoveredCount] = GridRangeInfo.Cells(8, 1, 8, 3);
            param.m_aCoveredRangeInfo.Add(CoveredRangeinfo[nCoveredCount++]);

            GridStyleHelper.MakeStaticCellType_CommonFont(out styles[nStyleCount], GridRangeInfo.Cell(15, 1), string.Empty);
            styles[nStyleCount].StyleInfo.BackColor = Color.White;
            param.m_aGridRangeStyles.Add(styles[nStyleCount++]);
            CoveredRangeinfo[nCoveredCount] = GridRangeInfo.Cells(15, 1, 15, 3);
            param.m_aCoveredRangeInfo.Add(CoveredRangeinfo[nCoveredCount++]);

            GridStyleHelper.MakeStaticCellType_CommonFont(out styles[nStyleCount], GridRangeInfo.Cell(18, 1), string.Empty);
            styles[nStyleCount].StyleInfo.BackColor = Color.White;
            param.m_aGridRangeStyles.Add(styles[nStyleCount++]);
            CoveredRangeinfo[nCoveredCount] = GridRangeInfo.Cells(18, 1, 18, 3);
            param.m_aCoveredRangeInfo.Add(CoveredRangeinfo[nCoveredCount++]);

            // The Rayleigh damping switch is a check box cell.
            GridStyleHelper.MakeCheckCellType_NumTypeValue(out styles[nStyleCount], GridRangeInfo.Cell(21, 1));
            //셀 스타일 - 설명 값 변경
            styles[nStyleCount].StyleInfo.Description = TM._LS("Rayleigh 감쇠 사용", "IDS_SWX_LIQCA_GMAT_RAY_USED");
            styles[nStyleCount].StyleInfo.BackColor = Color.White;
            param.m_aGridRangeStyles.Add(styles[nStyleCount++]);
            CoveredRangeinfo[nCoveredCount] = GridRangeInfo.Cells(21, 1, 21, 3);
            param.m_aCoveredRangeInfo.Add(CoveredRangeinfo[nCoveredCount++]);

            // The macro element switch is a check box cell.
            GridStyleHelper.MakeCheckCellType_NumTypeValue(out styles[nStyleCount], GridRangeInfo.Cell(24, 1));
            //셀 스타일 - 설명 값 변경
            styles[nStyleCount].StyleInfo.Description = TM._LS("Macro Element로서 취급", "IDS_SWX_LIQCA_GMAT_MACRO");
            styles[nStyleCount].StyleInfo.BackColor = Color.White;
            param.m_aGridRangeStyles.Add(styles[nStyleCount++]);
            CoveredRangeinfo[nCoveredCount] = GridRangeInfo.Cells(24, 1, 24, 3);
            param.m_aCoveredRangeInfo.Add(CoveredRangeinfo[nCoveredCount++]);
        }
        /// <summary>
        /// R_O_MDL layout in grid rows: 5, 8 and 9 are headers, 14 holds the α/γ combo in the value
        /// column, 18 is a blank row, 22 a header, and 25 and 28 are the Rayleigh and macro element
        /// check boxes.
        /// </summary>
        private void SetGridStyleROMDL(ref GridParam param, ref object Model)
        {
            int nStyleCount = 0;
            int nComboCount = 0;
            int nCoveredCount = 0;
            GridRangeInfo[] CoveredRangeinfo = new GridRangeInfo[11];

            DataTable[] ComboList = new DataTable[3];

            GridRangeStyle[] styles = new GridRangeStyle[11];
            // colspan cells(in name column) ---------------------------
            GridStyleHelper.MakeStaticCellType_CommonFont(out styles[nStyleCount], GridRangeInfo.Cell(5, 1), string.Empty);
            styles[nStyleCount].StyleInfo.BackColor = Color.White;
            param.m_aGridRangeStyles.Add(styles[nStyleCount++]);
            CoveredRangeinfo[nCoveredCount] = GridRangeInfo.Cells(5, 1, 5, 3);
            param.m_aCoveredRangeInfo.Add(CoveredRangeinfo[nCoveredCount++]);

            GridStyleHelper.MakeStaticCellType_CommonFont(out styles[nStyleCount], GridRangeInfo.Cell(8, 1), string.Empty);
            styles[nStyleCount].StyleInfo.BackColor = Color.White;
            param.m_aGridRangeStyles.Add(styles[nStyleCount++]);
            CoveredRangeinfo[nCoveredCount] = GridRangeInfo.Cells(8, 1, 8, 3);
            param.m_aCoveredRangeInfo.Add(CoveredRangeinfo[nCoveredCount++]);

            // Row 9 is the second of two consecutive header rows; it is merged but, like row 5 in
            // EL_MDL, keeps the column style.
            CoveredRangeinfo[nCoveredCount] = GridRangeInfo.Cells(9, 1, 9, 3);
            param.m_aCoveredRangeInfo.Add(CoveredRangeinfo[nCoveredCount++]);

            // The combo sits in column 2 of row 14, not column 1, so its selected value is read
            // back with the other values in SaveDataROMDL at offset 13.
            GridStyleHelper.MakeComboCellType_Exclusive(out styles[nStyleCount], GridRangeInfo.Cell(14, 2), typeof(int));
            // The table holds int values 0 and 1 with display texts; 0 matches the branch that
            // shows hmax, γ0.5 and γr, and 1 matches direct input of α and γ, in both
            // Combo_ParameterAR and SaveDataROMDL.
            ComboList[nComboCount] = new DataTable(TM._LS("파라미터 α, r", "IDS_SWX_LIQCA_GMAT_PARAAR"));
            ComboList[nComboCount].Columns.Add(new DataColumn("value", typeof(int)));
            ComboList[nComboCount].Columns.Add(new DataColumn("display", typeof(string)));
            ComboList[nComboCount].Rows.Add(new object[] { 0, TM._LS("hmax, γ0.5로 산정", "IDS_SWX_LIQCA_GMAT_PRAR_0") });
            ComboList[nComboCount].Rows.Add(new object[] { 1, TM._LS("직접 입력", "IDS_SWX_LIQCA_GMAT_DIRECTINPUT") });
            styles[nStyleCount].StyleInfo.DataSource = ComboList[nComboCount++];
            param.m_aGridRangeStyles.Add(styles[nStyleCount++]);

            GridStyleHelper.MakeStaticCellType_CommonFont(out styles[nStyleCount], GridRangeInfo.Cell(18, 1), string.Empty);
            styles[nStyleCount].StyleInfo.BackColor = Color.White;
            param.m_aGridRangeStyles.Add(styles[nStyleCount++]);
            CoveredRangeinfo[nCoveredCount] = GridRangeInfo.Cells(18, 1, 18, 3);
            param.m_aCoveredRangeInfo.Add(CoveredRangeinfo[nCoveredCount++]);

            GridStyleHelper.MakeStaticCellType_CommonFont(out styles[nStyleCount], GridRangeInfo.Cell(22, 1), string.Empty);
            styles[nStyleCount].StyleInfo.BackColor = Color.White;
            param.m_aGridRangeStyles.Add(styles[nStyleCount++]);
            CoveredRangeinfo[nCoveredCount] = GridRangeInfo.Cells(22, 1, 22, 3);
            param.m_aCoveredRangeInfo.Add(CoveredRangeinfo[nCoveredCount++]);

            // The Rayleigh damping switch is a check box cell.
            GridStyleHelper.MakeCheckCellType_NumTypeValue(out styles[nStyleCount], GridRangeInfo.Cell(25, 1));
            //셀 스타일 - 설명 값 변경
            styles[nStyleCount].StyleInfo.Description = TM._LS("Rayleigh 감쇠 사용", "IDS_SWX_LIQCA_GMAT_RAY_USED");
            styles[nStyleCount].StyleInfo.BackColor = Color.White;
            param.m_aGridRangeStyles.Add(styles[nStyleCount++]);
            CoveredRangeinfo[nCoveredCount] = GridRangeInfo.Cells(25, 1, 25, 3);
            param.m_aCoveredRangeInfo.Add(CoveredRangeinfo[nCoveredCount++]);

            // The macro element switch is a check box cell.
            GridStyleHelper.MakeCheckCellType_NumTypeValue(out styles[nStyleCount], GridRangeInfo.Cell(28, 1));
            //셀 스타일 - 설명 값 변경
            styles[nStyleCount].StyleInfo.Description = TM._LS("Macro Element로서 취급", "IDS_SWX_LIQCA_GMAT_MACRO");
            styles[nStyleCount].StyleInfo.BackColor = Color.White;
            param.m_aGridRangeStyles.Add(styles[nStyleCount++]);
            CoveredRangeinfo[nCoveredCount] = GridRangeInfo.Cells(28, 1, 28, 3);
            param.m_aCoveredRangeInfo.Add(CoveredRangeinfo[nCoveredCount++]);
        }
        /// <summary>
        /// R_E_MDL layout in grid rows: 4 and 8 are headers, 13 a blank row, 16 a header, and 19
        /// and 22 the Rayleigh and macro element check boxes.
        /// </summary>
        private void SetGridStyleREMDL(ref GridParam param, ref object Model)
        {
            int nStyleCount = 0;
            int nCoveredCount = 0;
            GridRangeInfo[] CoveredRangeinfo = new GridRangeInfo[8];

            GridRangeStyle[] styles = new GridRangeStyle[8];
            // colspan cells(in name column) ---------------------------
            GridStyleHelper.MakeStaticCellType_CommonFont(out styles[nStyleCount], GridRangeInfo.Cell(4, 1), string.Empty);
            styles[nStyleCount].StyleInfo.BackColor = Color.White;
            param.m_aGridRangeStyles.Add(styles[nStyleCount++]);
            CoveredRangeinfo[nCoveredCount] = GridRangeInfo.Cells(4, 1, 4, 3);
            param.m_aCoveredRangeInfo.Add(CoveredRangeinfo[nCoveredCount++]);

            GridStyleHelper.MakeStaticCellType_CommonFont(out styles[nStyleCount], GridRangeInfo.Cell(8, 1), string.Empty);
            styles[nStyleCount].StyleInfo.BackColor = Color.White;
            param.m_aGridRangeStyles.Add(styles[nStyleCount++]);
            CoveredRangeinfo[nCoveredCount] = GridRangeInfo.Cells(8, 1, 8, 3);
            param.m_aCoveredRangeInfo.Add(CoveredRangeinfo[nCoveredCount++]);

            GridStyleHelper.MakeStaticCellType_CommonFont(out styles[nStyleCount], GridRangeInfo.Cell(13, 1), string.Empty);
            styles[nStyleCount].StyleInfo.BackColor = Color.White;
            param.m_aGridRangeStyles.Add(styles[nStyleCount++]);
            CoveredRangeinfo[nCoveredCount] = GridRangeInfo.Cells(13, 1, 13, 3);
            param.m_aCoveredRangeInfo.Add(CoveredRangeinfo[nCoveredCount++]);

            GridStyleHelper.MakeStaticCellType_CommonFont(out styles[nStyleCount], GridRangeInfo.Cell(16, 1), string.Empty);
            styles[nStyleCount].StyleInfo.BackColor = Color.White;
            param.m_aGridRangeStyles.Add(styles[nStyleCount++]);
            CoveredRangeinfo[nCoveredCount] = GridRangeInfo.Cells(16, 1, 16, 3);
            param.m_aCoveredRangeInfo.Add(CoveredRangeinfo[nCoveredCount++]);

            // The Rayleigh damping switch is a check box cell.
            GridStyleHelper.MakeCheckCellType_NumTypeValue(out styles[nStyleCount], GridRangeInfo.Cell(19, 1));
            //셀 스타일 - 설명 값 변경
            styles[nStyleCount].StyleInfo.Description = TM._LS("Rayleigh 감쇠 사용", "IDS_SWX_LIQCA_GMAT_RAY_USED");
            styles[nStyleCount].StyleInfo.BackColor = Color.White;
            param.m_aGridRangeStyles.Add(styles[nStyleCount++]);
            CoveredRangeinfo[nCoveredCount] = GridRangeInfo.Cells(19, 1, 19, 3);
            param.m_aCoveredRangeInfo.Add(CoveredRangeinfo[nCoveredCount++]);

            // The macro element switch is a check box cell.
            GridStyleHelper.MakeCheckCellType_NumTypeValue(out styles[nStyleCount], GridRangeInfo.Cell(22, 1));
            //셀 스타일 - 설명 값 변경
            styles[nStyleCount].StyleInfo.Description = TM._LS("Macro Element로서 취급", "IDS_SWX_LIQCA_GMAT_MACRO");
            styles[nStyleCount].StyleInfo.BackColor = Color.White;
            param.m_aGridRangeStyles.Add(styles[nStyleCount++]);
            CoveredRangeinfo[nCoveredCount] = GridRangeInfo.Cells(22, 1, 22, 3);
            param.m_aCoveredRangeInfo.Add(CoveredRangeinfo[nCoveredCount++]);
        }
        /// <summary>
        /// E_C_MDL layout in grid rows: 5, 8 and 11 are merged header or blank rows, and row 14
        /// holds the failure criterion combo in column 2. This kind has no check boxes.
        /// </summary>
        private void SetGridStyleECMDL(ref GridParam param, ref object Model)
        {
            int nStyleCount = 0;
            int nCoveredCount = 0;
            GridRangeInfo[] CoveredRangeinfo = new GridRangeInfo[3];

            GridRangeStyle[] styles = new GridRangeStyle[4];
            // colspan cells(in name column) ---------------------------
            GridStyleHelper.MakeStaticCellType_CommonFont(out styles[nStyleCount], GridRangeInfo.Cell(5, 1), string.Empty);
            styles[nStyleCount].StyleInfo.BackColor = Color.White;
            param.m_aGridRangeStyles.Add(styles[nStyleCount++]);
            CoveredRangeinfo[nCoveredCount] = GridRangeInfo.Cells(5, 1, 5, 3);
            param.m_aCoveredRangeInfo.Add(CoveredRangeinfo[nCoveredCount++]);

            GridStyleHelper.MakeStaticCellType_CommonFont(out styles[nStyleCount], GridRangeInfo.Cell(8, 1), string.Empty);
            styles[nStyleCount].StyleInfo.BackColor = Color.White;
            param.m_aGridRangeStyles.Add(styles[nStyleCount++]);
            CoveredRangeinfo[nCoveredCount] = GridRangeInfo.Cells(8, 1, 8, 3);
            param.m_aCoveredRangeInfo.Add(CoveredRangeinfo[nCoveredCount++]);

            GridStyleHelper.MakeStaticCellType_CommonFont(out styles[nStyleCount], GridRangeInfo.Cell(11, 1), string.Empty);
            styles[nStyleCount].StyleInfo.BackColor = Color.White;
            param.m_aGridRangeStyles.Add(styles[nStyleCount++]);
            CoveredRangeinfo[nCoveredCount] = GridRangeInfo.Cells(11, 1, 11, 3);
            param.m_aCoveredRangeInfo.Add(CoveredRangeinfo[nCoveredCount++]);

            // Values 0 and 1 are stored in the cell; SaveDataECMDL parses the cell text back into
            // nDs as an unsigned integer.
            GridStyleHelper.MakeComboCellType_Exclusive(out styles[nStyleCount], GridRangeInfo.Cell(14, 2), typeof(int));
            DataTable DSData = new DataTable(TM._LS("파괴 기준", "IDS_SWX_LIQCA_GMAT_DESTROY_STANDARD"));
            DSData.Columns.Add(new DataColumn("value", typeof(int)));
            DSData.Columns.Add(new DataColumn("display", typeof(string)));
            DSData.Rows.Add(new object[] { 0, TM._LS("확장 Von Mises", "IDS_SWX_LIQCA_EXTENDED_VON_MISES") });
            DSData.Rows.Add(new object[] { 1, TM._LS("Mohr Columb", "IDS_SWX_LIQCA_MOHR_COLUMB") });
            styles[nStyleCount].StyleInfo.DataSource = DSData;
            param.m_aGridRangeStyles.Add(styles[nStyleCount++]);
        }
        
        /// <summary>
        /// Columns 1 and 3 are locked first; the per-model methods then unlock single check box
        /// cells in column 1, so the layout stays read-only apart from column 2 and those check
        /// boxes.
        /// </summary>
        private void SetGridReadOnlyByModel()
        {
            GridManager.SetReadOnly(1, true);
            GridManager.SetReadOnly(3, true);

            switch (_curModel)
            {
                case D_GMAT_MODEL.EL_MDL:
                    SetGridReadOnlyELMDL();
                    break;
                case D_GMAT_MODEL.LSD_MDL:
                    SetGridReadOnlySDMDL();
                    break;
                case D_GMAT_MODEL.REP_LSD_MDL:
                    SetGridReadOnlyRepSDMDL();
                    break;
                case D_GMAT_MODEL.R_O_MDL:
                    SetGridReadOnlyROMDL();
                    break;
                case D_GMAT_MODEL.R_E_MDL:
                    SetGridReadOnlyREMDL();
                    break;
                case D_GMAT_MODEL.E_C_MDL:
                    SetGridReadOnlyECMDL();
                    break;

                default:
                    break;
            }
        }
        /// <summary>
        /// Rows 17 and 20 must match the check box rows in SetGridStyleELMDL and the rows tested in
        /// CellChangedELMDL.
        /// </summary>
        private void SetGridReadOnlyELMDL()
        {
            GridManager.SetReadOnly(17, 1,false);
            GridManager.SetReadOnly(20, 1, false);
        }
        private void SetGridReadOnlySDMDL()
        {
            GridManager.SetReadOnly(21, 1,false);
            GridManager.SetReadOnly(24, 1, false);
        }
        private void SetGridReadOnlyRepSDMDL()
        {
            GridManager.SetReadOnly(21, 1,false);
            GridManager.SetReadOnly(24, 1, false);
        }
        private void SetGridReadOnlyROMDL()
        {
            GridManager.SetReadOnly(25, 1,false);
            GridManager.SetReadOnly(28, 1, false);
        }
        private void SetGridReadOnlyREMDL()
        {
            GridManager.SetReadOnly(19, 1,false);
            GridManager.SetReadOnly(22, 1, false);
        }
        /// <summary>
        /// No check boxes exist in this layout, so nothing in column 1 is unlocked; the combo at
        /// row 14 is in column 2 and was never locked.
        /// </summary>
        private void SetGridReadOnlyECMDL()
        {
        }
        
        /// <summary>
        /// Writes the values from Model into the already imported grid. The per-model fills start
        /// at the first data row and advance one row per call, so the row order in each fill
        /// defines the offsets the SaveData methods use.
        /// </summary>
        internal void SetGridDataByModel(ref object Model)
        {
            switch (_curModel)
            {
                case D_GMAT_MODEL.EL_MDL:
                    SetGridDataELMDL(ref Model);
                    break;
                case D_GMAT_MODEL.LSD_MDL:
                    SetGridDataSDMDL(ref Model);
                    break;
                case D_GMAT_MODEL.REP_LSD_MDL:
                    SetGridDataRepSDMDL(ref Model);
                    break;
                case D_GMAT_MODEL.R_O_MDL:
                    SetGridDataROMDL(ref Model);
                    break;
                case D_GMAT_MODEL.R_E_MDL:
                    SetGridDataREMDL(ref Model);
                    break;
                case D_GMAT_MODEL.E_C_MDL:
                    SetGridDataECMDL(ref Model);
                    break;
                default:
                    break;
            }
            // Runs after the switch so that it acts on the cells the per-model fill has just
            // written.
            GridModel gridModel = GridManager.GetGridModel();
            GridStyleHelper.SetColExpFormulaOnGeneralType(ref gridModel, 2, 3, false);
        }
        /// <summary>
        /// Writes 23 rows for EL_MDL, from the first data row (grid row 1) to grid row 23, in the
        /// order the row count in Initialize and the offsets in SaveDataELMDL expect.
        /// </summary>
        private void SetGridDataELMDL(ref object Model)
        {
            GridModel gridModel = GridManager.GetGridModel();

            int nRow = GridManager.GetDataRowFirstIndex();

            // If Model is not this type, "as" yields null and the first field access below throws,
            // so the caller must pair EL_MDL with this data type.
            T_GMAT_MODEL_LELMDL_CS data = Model as T_GMAT_MODEL_LELMDL_CS;
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("습윤 질량밀도(γt)", "IDS_SWX_LIQCA_GMAT_YT"), data.dYt, D_UNITSYS._DENSITY);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("수중 질량밀도(γ')", "IDS_SWX_LIQCA_GMAT_YST"), data.dYsat, D_UNITSYS._DENSITY);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("길이방향 폭", "IDS_SWX_LIQCA_GMAT_L"), data.dL, D_UNITSYS._LENGTH);
            // Header rows get only a label in column 1; their value cells stay empty, which is why
            // SaveDataELMDL skips these offsets.
            GridManager.SetDataValue(nRow++, 1, TM._LS("초기응력 파라미터", "IDS_SWX_LIQCA_GMAT_INITSTRP"));
            GridManager.SetDataValue(nRow++, 1, TM._LS("Lame' 정수", "IDS_SWX_LIQCA_GMAT_LAME"));
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("λ", "λ"), data.dLameY, D_UNITSYS._ELAST);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("μ", "μ"), data.dLameU, D_UNITSYS._ELAST);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("유효 상재압", "IDS_SWX_LIQCA_GMAT_EFFGV"), data.dEffGv, D_UNITSYS._ELAST);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("정지토압계수", "IDS_SWX_LIQCA_GMAT_STOPGV"), data.dStopGv);
            // Leaves one row empty as a spacer (grid row 10, merged in the style method);
            // SaveDataELMDL skips offset 9 for the same reason.
            nRow++;
            // Shrinks the unit text font for the row about to be written (grid row 11), whose unit
            // label is longer than the others.
            gridModel[nRow, 3].Font.Size = 7.8F;
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("투수계수/물의 단위체적 중량", "IDS_SWX_LIQCA_GMAT_KW"), data.dKw, D_UNITSYS._PERME_W);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("간극비e0", "IDS_SWX_LIQCA_GMAT_E0"), data.dEo);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("물의체적탄성계수(Kf)", "IDS_SWX_LIQCA_GMAT_KF"), data.dWkf, D_UNITSYS._ELAST);
            GridManager.SetDataValue(nRow++, 1, TM._LS("점성/감쇠 파라미터", "IDS_SWX_LIQCA_GMAT_VPARA"));
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("S파 속도(Vs)", "IDS_SWX_LIQCA_GMAT_VS"), data.dVelS, D_UNITSYS._VELOCITY);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("P파 속도(Vp)", "IDS_SWX_LIQCA_GMAT_VP"), data.dVelP, D_UNITSYS._VELOCITY);
            // The check box value is stored as the string "1" or "0", and the row just written
            // (nRow - 1) is passed so the two α rows below it are shown only when Rayleigh damping
            // is on.
            GridManager.SetDataValue(nRow++, 1, data.bRayLeigh ? "1" : "0");
            Check_Rayleigh(nRow - 1, data.bRayLeigh);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("Reyleigh 감쇠 α0", "IDS_SWX_LIQCA_GMAT_A0"), data.dAlpha0);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("Reyleigh 감쇠 α1", "IDS_SWX_LIQCA_GMAT_A1"), data.dAlpha1);
            // Same pattern for the macro element flag: its three drain rows follow directly and
            // are hidden when the flag is off.
            GridManager.SetDataValue(nRow++, 1, data.bMacro ? "1" : "0");
            Check_MacroElement(nRow - 1, data.bMacro);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("Drain 반경", "IDS_SWX_LIQCA_GMAT_DRAINR"), data.dDrain, D_UNITSYS._LENGTH);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("Drain 유효 반경", "IDS_SWX_LIQCA_GMAT_DRIANER"), data.dDrainEff, D_UNITSYS._LENGTH);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("Well Resistance 계수", "IDS_SWX_LIQCA_GMAT_WELL"), data.dWellR);
        }
        /// <summary>
        /// Writes 27 rows for LSD_MDL; the blank spacer lands at grid row 15 and the check boxes at
        /// grid rows 21 and 24, matching the style and change handlers.
        /// </summary>
        private void SetGridDataSDMDL(ref object Model)
        {
            GridModel gridModel = GridManager.GetGridModel();

            int nRow = GridManager.GetDataRowFirstIndex();

            T_GMAT_MODEL_LSDMDL_CS data = Model as T_GMAT_MODEL_LSDMDL_CS;

            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("습윤 질량밀도(γt)", "IDS_SWX_LIQCA_GMAT_YT"), data.dYt, D_UNITSYS._DENSITY);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("수중 질량밀도(γ')", "IDS_SWX_LIQCA_GMAT_YST"), data.dYsat, D_UNITSYS._DENSITY);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("길이방향 폭", "IDS_SWX_LIQCA_GMAT_L"), data.dL, D_UNITSYS._LENGTH);
            GridManager.SetDataValue(nRow++, 1, TM._LS("초기응력 파라미터", "IDS_SWX_LIQCA_GMAT_INITSTRP"));
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("유효 상재압", "IDS_SWX_LIQCA_GMAT_EFFGV"), data.dEffGv, D_UNITSYS._ELAST);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("정지토압계수", "IDS_SWX_LIQCA_GMAT_STOPGV"), data.dStopGv);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("초기전단 계수비(G0/σ'm0)", "IDS_SWX_LIQCA_GMAT_INITV"), data.dInitG);
            GridManager.SetDataValue(nRow++, 1, TM._LS("구성식", "IDS_SWX_LIQCA_GMAT_CONEQ"));
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("초기간극비e0", "IDS_SWX_LIQCA_GMAT_INITE0"), data.dEo);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("압축지수(λ)", "IDS_SWX_LIQCA_GMAT_COMPR"), data.dCompress);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("팽윤지수(к)", "IDS_SWX_LIQCA_GMAT_EXPANR"), data.dExpand);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("의사 과압밀비(OCR*)", "IDS_SWX_LIQCA_GMAT_OCR"), data.dOCR);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("다이레이탄시 계수(D*0)", "IDS_SWX_LIQCA_GMAT_DO"), data.dDo);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("다이레이탄시 계수(n)", "IDS_SWX_LIQCA_GMAT_DON"), data.dDn);
            // Spacer row (offset 14), followed by the smaller-font unit cell for the permeability
            // row at offset 15.
            nRow++;
            gridModel[nRow, 3].Font.Size = 7.8F;
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("투수계수/물의 단위체적 중량", "IDS_SWX_LIQCA_GMAT_KW"), data.dKw, D_UNITSYS._PERME_W);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("물의체적탄성계수(Kf)", "IDS_SWX_LIQCA_GMAT_KF"), data.dWkf, D_UNITSYS._ELAST);
            GridManager.SetDataValue(nRow++, 1, TM._LS("점성/감쇠 파라미터", "IDS_SWX_LIQCA_GMAT_VPARA"));
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("S파 속도(Vs)", "IDS_SWX_LIQCA_GMAT_VS"), data.dVelS, D_UNITSYS._VELOCITY);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("P파 속도(Vp)", "IDS_SWX_LIQCA_GMAT_VP"), data.dVelP, D_UNITSYS._VELOCITY);
            GridManager.SetDataValue(nRow++, 1, data.bRayLeigh ? "1" : "0");
            Check_Rayleigh(nRow - 1, data.bRayLeigh);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("Reyleigh 감쇠 α0", "IDS_SWX_LIQCA_GMAT_A0"), data.dAlpha0);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("Reyleigh 감쇠 α1", "IDS_SWX_LIQCA_GMAT_A1"), data.dAlpha1);
            GridManager.SetDataValue(nRow++, 1, data.bMacro ? "1" : "0");
            Check_MacroElement(nRow - 1, data.bMacro);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("Drain 반경", "IDS_SWX_LIQCA_GMAT_DRAINR"), data.dDrain, D_UNITSYS._LENGTH);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("Drain 유효 반경", "IDS_SWX_LIQCA_GMAT_DRIANER"), data.dDrainEff, D_UNITSYS._LENGTH);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("Well Resistance 계수", "IDS_SWX_LIQCA_GMAT_WELL"), data.dWellR);
        }
        /// <summary>
        /// Same row sequence as SetGridDataSDMDL, read from the REP_LSD_MDL data type, so both
        /// kinds share one set of grid row numbers.
        /// </summary>
        private void SetGridDataRepSDMDL(ref object Model)
        {
            GridModel gridModel = GridManager.GetGridModel();

            int nRow = GridManager.GetDataRowFirstIndex();

            T_GMAT_MODEL_REP_LSDMDL_CS data = Model as T_GMAT_MODEL_REP_LSDMDL_CS;

            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("습윤 질량밀도(γt)", "IDS_SWX_LIQCA_GMAT_YT"), data.dYt, D_UNITSYS._DENSITY);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("수중 질량밀도(γ')", "IDS_SWX_LIQCA_GMAT_YST"), data.dYsat, D_UNITSYS._DENSITY);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("길이방향 폭", "IDS_SWX_LIQCA_GMAT_L"), data.dL, D_UNITSYS._LENGTH);
            GridManager.SetDataValue(nRow++, 1, TM._LS("초기응력 파라미터", "IDS_SWX_LIQCA_GMAT_INITSTRP"));
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("유효 상재압", "IDS_SWX_LIQCA_GMAT_EFFGV"), data.dEffGv, D_UNITSYS._ELAST);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("정지토압계수", "IDS_SWX_LIQCA_GMAT_STOPGV"), data.dStopGv);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("초기전단 계수비(G0/σ'm0)", "IDS_SWX_LIQCA_GMAT_INITV"), data.dInitG);
            GridManager.SetDataValue(nRow++, 1, TM._LS("구성식", "IDS_SWX_LIQCA_GMAT_CONEQ"));
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("초기간극비e0", "IDS_SWX_LIQCA_GMAT_INITE0"), data.dEo);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("압축지수(λ)", "IDS_SWX_LIQCA_GMAT_COMPR"), data.dCompress);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("팽윤지수(к)", "IDS_SWX_LIQCA_GMAT_EXPANR"), data.dExpand);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("의사 과압밀비(OCR*)", "IDS_SWX_LIQCA_GMAT_OCR"), data.dOCR);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("다이레이탄시 계수(D*0)", "IDS_SWX_LIQCA_GMAT_DO"), data.dDo);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("다이레이탄시 계수(n)", "IDS_SWX_LIQCA_GMAT_DON"), data.dDn);
            nRow++;
            gridModel[nRow, 3].Font.Size = 7.8F;
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("투수계수/물의 단위체적 중량", "IDS_SWX_LIQCA_GMAT_KW"), data.dKw, D_UNITSYS._PERME_W);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("물의체적탄성계수(Kf)", "IDS_SWX_LIQCA_GMAT_KF"), data.dWkf, D_UNITSYS._ELAST);
            GridManager.SetDataValue(nRow++, 1, TM._LS("점성/감쇠 파라미터", "IDS_SWX_LIQCA_GMAT_VPARA"));
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("S파 속도(Vs)", "IDS_SWX_LIQCA_GMAT_VS"), data.dVelS, D_UNITSYS._VELOCITY);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("P파 속도(Vp)", "IDS_SWX_LIQCA_GMAT_VP"), data.dVelP, D_UNITSYS._VELOCITY);
            GridManager.SetDataValue(nRow++, 1, data.bRayleigh ? "1" : "0");
            Check_Rayleigh(nRow - 1, data.bRayleigh);

            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("Reyleigh 감쇠 α0", "IDS_SWX_LIQCA_GMAT_A0"), data.dAlpha0);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("Reyleigh 감쇠 α1", "IDS_SWX_LIQCA_GMAT_A1"), data.dAlpha1);
            GridManager.SetDataValue(nRow++, 1, data.bMacro ? "1" : "0");
            Check_MacroElement(nRow - 1, data.bMacro);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("Drain 반경", "IDS_SWX_LIQCA_GMAT_DRAINR"), data.dDrain, D_UNITSYS._LENGTH);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("Drain 유효 반경", "IDS_SWX_LIQCA_GMAT_DRIANER"), data.dDrainEff, D_UNITSYS._LENGTH);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("Well Resistance 계수", "IDS_SWX_LIQCA_GMAT_WELL"), data.dWellR);
        }
        /// <summary>
        /// Writes 31 rows for R_O_MDL. Offsets 14 to 16 are filled by Combo_ParameterAR according
        /// to nPara, and offset 17 is a blank merged row.
        /// </summary>
        private void SetGridDataROMDL(ref object Model)
        {
            int nRow = GridManager.GetDataRowFirstIndex();

            T_GMAT_MODEL_LROMDL_CS data = Model as T_GMAT_MODEL_LROMDL_CS;

            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("습윤 질량밀도(γt)", "IDS_SWX_LIQCA_GMAT_YT"), data.dYt, D_UNITSYS._DENSITY);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("수중 질량밀도(γ')", "IDS_SWX_LIQCA_GMAT_YST"), data.dYsat, D_UNITSYS._DENSITY);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("길이방향 폭", "IDS_SWX_LIQCA_GMAT_L"), data.dL, D_UNITSYS._LENGTH);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("푸아송비", "IDS_SWX_LIQCA_GMAT_POISSON"), data.dPoisson);
            GridManager.SetDataValue(nRow++, 1, TM._LS("초기응력 파라미터", "IDS_SWX_LIQCA_GMAT_INITSTRP"));
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("유효 상재압", "IDS_SWX_LIQCA_GMAT_EFFGV"), data.dEffGv, D_UNITSYS._ELAST);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("정지토압계수", "IDS_SWX_LIQCA_GMAT_STOPGV"), data.dStopGv);
            GridManager.SetDataValue(nRow++, 1, TM._LS("응력-변형률 관계", "IDS_SWX_LIQCA_GMAT_STRSTRAIN"));
            GridManager.SetDataValue(nRow++, 1, TM._LS("초기전단강성 계수(G0)", "IDS_SWX_LIQCA_GMAT_INITS"));
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("  a", "  a"), data.dInitGa);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("  b", "  b"), data.dInitGb);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("점착력(C)", "IDS_SWX_LIQCA_GMAT_C"), data.dC, D_UNITSYS._ELAST);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("내부 마찰각(φ)", "IDS_SWX_LIQCA_GMAT_INFRICANGLE"), data.dInangle, D_UNITSYS._DEGREE);
            // The α/γ choice is written into the combo cell at grid row 14, then Combo_ParameterAR
            // fills the three rows under it and shows or hides the third one.
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("파라미터 α, r", "IDS_SWX_LIQCA_GMAT_PARAAR"), data.nPara);
            Combo_ParameterAR(nRow - 1, data.nPara);
            // Three increments step over the rows Combo_ParameterAR has just filled; writing them
            // here would overwrite its labels and values.
            nRow++;
            nRow++;
            nRow++;
            // Blank label in the merged row 18, separating the parameter block from the void ratio
            // row.
            GridManager.SetDataValue(nRow++, 1, "");
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("초기 간극비e0", "IDS_SWX_LIQCA_GMAT_INITE0"), data.dEo);
            // The font change is applied to the permeability row about to be written (offset 19),
            // as in the other layouts.
            GridModel gridModel = GridManager.GetGridModel();
            gridModel[nRow, 3].Font.Size = 7.8F;
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("투수계수/물의 단위체적 중량", "IDS_SWX_LIQCA_GMAT_KW"), data.dKw, D_UNITSYS._PERME_W);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("물의체적탄성계수(Kf)", "IDS_SWX_LIQCA_GMAT_KF"), data.dWkf, D_UNITSYS._ELAST);
            GridManager.SetDataValue(nRow++, 1, TM._LS("점성/감쇠 파라미터", "IDS_SWX_LIQCA_GMAT_VPARA"));
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("S파 속도(Vs)", "IDS_SWX_LIQCA_GMAT_VS"), data.dVelS, D_UNITSYS._VELOCITY);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("P파 속도(Vp)", "IDS_SWX_LIQCA_GMAT_VP"), data.dVelP, D_UNITSYS._VELOCITY);
            GridManager.SetDataValue(nRow++, 1, data.bRayLeigh ? "1" : "0");
            Check_Rayleigh(nRow - 1, data.bRayLeigh);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("Reyleigh 감쇠 α0", "IDS_SWX_LIQCA_GMAT_A0"), data.dAlpha0);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("Reyleigh 감쇠 α1", "IDS_SWX_LIQCA_GMAT_A1"), data.dAlpha1);
            GridManager.SetDataValue(nRow++, 1, data.bMacro ? "1" : "0");
            Check_MacroElement(nRow - 1, data.bMacro);

            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("Drain 반경", "IDS_SWX_LIQCA_GMAT_DRAINR"), data.dDrain, D_UNITSYS._LENGTH);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("Drain 유효 반경", "IDS_SWX_LIQCA_GMAT_DRIANER"), data.dDrainEff, D_UNITSYS._LENGTH);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("Well Resistance 계수", "IDS_SWX_LIQCA_GMAT_WELL"), data.dWellR);
        }
        /// <summary>
        /// Writes 25 rows for R_E_MDL; the blank label goes to offset 12 (grid row 13) and the
        /// check boxes land at grid rows 19 and 22.
        /// </summary>
        private void SetGridDataREMDL(ref object Model)
        {
            int nRow = GridManager.GetDataRowFirstIndex();

            T_GMAT_MODEL_LREMDL_CS data = Model as T_GMAT_MODEL_LREMDL_CS;

            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("습윤 질량밀도(γt)", "IDS_SWX_LIQCA_GMAT_YT"), data.dYt, D_UNITSYS._DENSITY);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("수중 질량밀도(γ')", "IDS_SWX_LIQCA_GMAT_YST"), data.dYsat, D_UNITSYS._DENSITY);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("길이방향 폭", "IDS_SWX_LIQCA_GMAT_L"), data.dL, D_UNITSYS._LENGTH);
            GridManager.SetDataValue(nRow++, 1, TM._LS("초기응력 파라미터", "IDS_SWX_LIQCA_GMAT_INITSTRP"));
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("유효 상재압", "IDS_SWX_LIQCA_GMAT_EFFGV"), data.dEffGv, D_UNITSYS._ELAST);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("정지토압계수", "IDS_SWX_LIQCA_GMAT_STOPGV"), data.dStopGv);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("초기전단 계수비(G0/σ'm0)", "IDS_SWX_LIQCA_GMAT_INITV"), data.dInitG);
            GridManager.SetDataValue(nRow++, 1, TM._LS("구성식", "IDS_SWX_LIQCA_GMAT_CONEQ"));
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("초기 간극비e0", "IDS_SWX_LIQCA_GMAT_INITE0"), data.dEo);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("압축지수(λ)", "IDS_SWX_LIQCA_GMAT_COMPR"), data.dCompress);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("팽윤지수(к)", "IDS_SWX_LIQCA_GMAT_EXPANR"), data.dExpand);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("과압밀비(OCR*)", "IDS_SWX_LIQCA_GMAT_OCR"), data.dOCR);
            // Blank label in merged row 13; the next row, the permeability row, gets the smaller
            // unit font.
            GridManager.SetDataValue(nRow++, 1, "");
            GridModel gridModel = GridManager.GetGridModel();
            gridModel[nRow, 3].Font.Size = 7.8F;
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("투수계수/물의 단위체적 중량", "IDS_SWX_LIQCA_GMAT_KW"), data.dKw, D_UNITSYS._PERME_W);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("물의체적탄성계수(Kf)", "IDS_SWX_LIQCA_GMAT_KF"), data.dWkf, D_UNITSYS._ELAST);
            GridManager.SetDataValue(nRow++, 1, TM._LS("점성/감쇠 파라미터", "IDS_SWX_LIQCA_GMAT_VPARA"));
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("S파 속도(Vs)", "IDS_SWX_LIQCA_GMAT_VS"), data.dVelS, D_UNITSYS._VELOCITY);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("P파 속도(Vp)", "IDS_SWX_LIQCA_GMAT_VP"), data.dVelP, D_UNITSYS._VELOCITY);
            GridManager.SetDataValue(nRow++, 1, data.bRayLeigh ? "1" : "0");
            Check_Rayleigh(nRow - 1, data.bRayLeigh);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("Reyleigh 감쇠 α0", "IDS_SWX_LIQCA_GMAT_A0"), data.dAlpha0);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("Reyleigh 감쇠 α1", "IDS_SWX_LIQCA_GMAT_A1"), data.dAlpha1);
            GridManager.SetDataValue(nRow++, 1, data.bMacro ? "1" : "0");
            Check_MacroElement(nRow - 1, data.bMacro);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("Drain 반경", "IDS_SWX_LIQCA_GMAT_DRAINR"), data.dDrain, D_UNITSYS._LENGTH);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("Drain 유효 반경", "IDS_SWX_LIQCA_GMAT_DRIANER"), data.dDrainEff, D_UNITSYS._LENGTH);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("Well Resistance 계수", "IDS_SWX_LIQCA_GMAT_WELL"), data.dWellR);
        }
        /// <summary>
        /// Writes 14 rows for E_C_MDL. There are no dependent rows, so nothing is shown or hidden
        /// here.
        /// </summary>
        private void SetGridDataECMDL(ref object Model)
        {
            int nRow = GridManager.GetDataRowFirstIndex();

            T_GMAT_MODEL_LECMDL_CS data = Model as T_GMAT_MODEL_LECMDL_CS;

            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("습윤 질량밀도(γt)", "IDS_SWX_LIQCA_GMAT_YT"), data.dYt, D_UNITSYS._DENSITY);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("수중 질량밀도(γ')", "IDS_SWX_LIQCA_GMAT_YST"), data.dYsat, D_UNITSYS._DENSITY);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("길이방향 폭", "IDS_SWX_LIQCA_GMAT_L"), data.dL, D_UNITSYS._LENGTH);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("푸아송비", "IDS_SWX_LIQCA_GMAT_POISSON"), data.dPoisson);
            GridManager.SetDataValue(nRow++, 1, TM._LS("초기응력 파라미터", "IDS_SWX_LIQCA_GMAT_INITSTRP"));
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("유효 상재압", "IDS_SWX_LIQCA_GMAT_EFFGV"), data.dEffGv, D_UNITSYS._ELAST);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("정지토압계수", "IDS_SWX_LIQCA_GMAT_STOPGV"), data.dStopGv);
            GridManager.SetDataValue(nRow++, 1, TM._LS("탄성계수 증감 E=E0(σm')", "IDS_SWX_LIQCA_GMAT_EINCRE"));
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("탄성계수 비례계수(E0)", "IDS_SWX_LIQCA_GMAT_EPROPOR"), data.dEo);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("상수(n)", "IDS_SWX_LIQCA_GMAT_CONSTANT"), data.dConst);
            // Blank label in the merged row 11, between the elastic modulus block and the strength
            // parameters.
            GridManager.SetDataValue(nRow++, 1, "");
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("점착력(C)", "IDS_SWX_LIQCA_GMAT_C"), data.dC, D_UNITSYS._ELAST);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("내부 마찰각(φ)", "IDS_SWX_LIQCA_GMAT_INFRICANGLE"), data.dInangle, D_UNITSYS._DEGREE);
            // The failure criterion goes into the combo cell at grid row 14, column 2, set up in
            // SetGridStyleECMDL with values 0 and 1.
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("파괴 기준", "IDS_SWX_LIQCA_GMAT_DESTROY_STANDARD"), data.nDs);
        }
        /// <summary>
        /// Reads the EL_MDL grid back into data. The offsets are relative to the first data row and
        /// skip header and blank rows, for example +16 is grid row 17, the Rayleigh checkbox. The
        /// main value cells are checked first, so an empty or non-double one returns false before
        /// data is changed. An empty α cell keeps its previous value; the drain cells are still
        /// cast straight to double.
        /// </summary>
        internal bool SaveDataELMDL(ref T_GMAT_MODEL_LELMDL_CS data)
        {
            int nRow = GridManager.GetDataRowFirstIndex();
            // The value column is one right of the first data column (column 2); the check boxes
            // are read one column to the left, at nCol - 1.
            int nCol = GridManager.GetDataColFirstIndex() + 1;

            // Offsets 3, 4, 9 and 13 are header or spacer rows and 16 onward belong to the
            // optional groups, so they are left out of this check.
            foreach (int nOffset in new int[] { 0, 1, 2, 5, 6, 7, 8, 10, 11, 12, 14, 15 })
                if (!(GridManager.GetDataValue(nRow + nOffset, nCol) is double))
                    return false;

            object value = GridManager.GetDataValue(nRow, nCol);
            data.dYt = (double)value;
            value = GridManager.GetDataValue(nRow + 1, nCol);
            data.dYsat = (double)value;
            value = GridManager.GetDataValue(nRow + 2, nCol);
            data.dL = (double)value;
            value = GridManager.GetDataValue(nRow + 5, nCol);
            data.dLameY = (double)value;
            value = GridManager.GetDataValue(nRow + 6, nCol);
            data.dLameU = (double)value;
            value = GridManager.GetDataValue(nRow + 7, nCol);
            data.dEffGv = (double)value;
            value = GridManager.GetDataValue(nRow + 8, nCol);
            data.dStopGv = (double)value;
            value = GridManager.GetDataValue(nRow + 10, nCol);
            data.dKw = (double)value;
            value = GridManager.GetDataValue(nRow + 11, nCol);
            data.dEo = (double)value;
            value = GridManager.GetDataValue(nRow + 12, nCol);
            data.dWkf = (double)value;
            value = GridManager.GetDataValue(nRow + 14, nCol);
            data.dVelS = (double)value;
            value = GridManager.GetDataValue(nRow + 15, nCol);
            data.dVelP = (double)value;

            // A check box cell that was never set reads as DBNull; in that case the stored flag
            // from data is kept unchanged.
            value = GridManager.GetDataValue(nRow + 16, nCol - 1);

            if (value != DBNull.Value)
                data.bRayLeigh = ((string)value) == "1";

            // The α values are read only while the flag is on, so hidden α rows never change data.
            if (data.bRayLeigh)
            {
                value = GridManager.GetDataValue(nRow + 17, nCol);
                if (value != DBNull.Value) data.dAlpha0 = (double)value;
                value = GridManager.GetDataValue(nRow + 18, nCol);
                if (value != DBNull.Value) data.dAlpha1 = (double)value;
            }

            value = GridManager.GetDataValue(nRow + 19, nCol - 1);
            if (value != DBNull.Value)
                data.bMacro = ((string)value) == "1";
            // The drain values are read only when the macro element flag is on; with it off, data
            // keeps its previous drain values.
            if (data.bMacro)
            {
                value = GridManager.GetDataValue(nRow + 20, nCol);
                data.dDrain = (double)value;
                value = GridManager.GetDataValue(nRow + 21, nCol);
                data.dDrainEff = (double)value;
                value = GridManager.GetDataValue(nRow + 22, nCol);
                data.dWellR = (double)value;
            }

            return true;
        }
        /// <summary>
        /// Reads the LSD_MDL grid back into data. Offsets follow SetGridDataSDMDL: 3 and 7 are
        /// headers, 14 a spacer, 17 a header, 20 and 23 the check boxes. It returns false before
        /// any field is changed if a required value cell does not hold a double.
        /// </summary>
        internal bool SaveDataSDMDL(ref T_GMAT_MODEL_LSDMDL_CS data)
        {
            int nRow = GridManager.GetDataRowFirstIndex();
            int nCol = GridManager.GetDataColFirstIndex() + 1;

            // Sixteen value rows are required; the Rayleigh and drain rows are left out because
            // they may be hidden.
            foreach (int nOffset in new int[] { 0, 1, 2, 4, 5, 6, 8, 9, 10, 11, 12, 13, 15, 16, 18, 19 })
                if (!(GridManager.GetDataValue(nRow + nOffset, nCol) is double))
                    return false;

            object value = GridManager.GetDataValue(nRow, nCol);
            data.dYt = (double)value;
            value = GridManager.GetDataValue(nRow + 1, nCol);
            data.dYsat = (double)value;
            value = GridManager.GetDataValue(nRow + 2, nCol);
            data.dL = (double)value;
            value = GridManager.GetDataValue(nRow + 4, nCol);
            data.dEffGv = (double)value;
            value = GridManager.GetDataValue(nRow + 5, nCol);
            data.dStopGv = (double)value;
            value = GridManager.GetDataValue(nRow + 6, nCol);
            data.dInitG = (double)value;
            value = GridManager.GetDataValue(nRow + 8, nCol);
            data.dEo = (double)value;
            value = GridManager.GetDataValue(nRow + 9, nCol);
            data.dCompress = (double)value;
            value = GridManager.GetDataValue(nRow + 10, nCol);
            data.dExpand = (double)value;
            value = GridManager.GetDataValue(nRow + 11, nCol);
            data.dOCR = (double)value;
            value = GridManager.GetDataValue(nRow + 12, nCol);
            data.dDo = (double)value;
            value = GridManager.GetDataValue(nRow + 13, nCol);
            data.dDn = (double)value;
            value = GridManager.GetDataValue(nRow + 15, nCol);
            data.dKw = (double)value;
            value = GridManager.GetDataValue(nRow + 16, nCol);
            data.dWkf = (double)value;
            value = GridManager.GetDataValue(nRow + 18, nCol);
            data.dVelS = (double)value;
            value = GridManager.GetDataValue(nRow + 19, nCol);
            data.dVelP = (double)value;

            // The check box text is compared with "1"; any other string leaves the flag false.
            value = GridManager.GetDataValue(nRow + 20, nCol - 1);
            data.bRayLeigh = ((string)value) == "1";
            // α values are copied only when Rayleigh damping is on, and an empty α cell keeps its
            // old value in data.
            if (data.bRayLeigh)
            {
                value = GridManager.GetDataValue(nRow + 21, nCol);
                if (value != DBNull.Value) data.dAlpha0 = (double)value;
                value = GridManager.GetDataValue(nRow + 22, nCol);
                if (value != DBNull.Value) data.dAlpha1 = (double)value;
            }
            // Offset 23 is the macro element check box (grid row 24), read from column 1 like the
            // Rayleigh one.
            value = GridManager.GetDataValue(nRow + 23, nCol - 1);
            data.bMacro = ((string)value) == "1";
            if (data.bMacro)
            {
                value = GridManager.GetDataValue(nRow + 24, nCol);
                data.dDrain = (double)value;
                value = GridManager.GetDataValue(nRow + 25, nCol);
                data.dDrainEff = (double)value;
                value = GridManager.GetDataValue(nRow + 26, nCol);
                data.dWellR = (double)value;
            }

            return true;
        }
        /// <summary>
        /// Same offsets and checks as SaveDataSDMDL, writing into the REP_LSD_MDL data type, since
        /// both kinds share one grid layout.
        /// </summary>
        internal bool SaveDataRepSDMDL(ref T_GMAT_MODEL_REP_LSDMDL_CS data)
        {
            int nRow = GridManager.GetDataRowFirstIndex();
            int nCol = GridManager.GetDataColFirstIndex() + 1;

            foreach (int nOffset in new int[] { 0, 1, 2, 4, 5, 6, 8, 9, 10, 11, 12, 13, 15, 16, 18, 19 })
                if (!(GridManager.GetDataValue(nRow + nOffset, nCol) is double))
                    return false;

            object value = GridManager.GetDataValue(nRow, nCol);
            data.dYt = (double)value;
            value = GridManager.GetDataValue(nRow + 1, nCol);
            data.dYsat = (double)value;
            value = GridManager.GetDataValue(nRow + 2, nCol);
            data.dL = (double)value;
            value = GridManager.GetDataValue(nRow + 4, nCol);
            data.dEffGv = (double)value;
            value = GridManager.GetDataValue(nRow + 5, nCol);
            data.dStopGv = (double)value;
            value = GridManager.GetDataValue(nRow + 6, nCol);
            data.dInitG = (double)value;
            value = GridManager.GetDataValue(nRow + 8, nCol);
            data.dEo = (double)value;
            value = GridManager.GetDataValue(nRow + 9, nCol);
            data.dCompress = (double)value;
            value = GridManager.GetDataValue(nRow + 10, nCol);
            data.dExpand = (double)value;
            value = GridManager.GetDataValue(nRow + 11, nCol);
            data.dOCR = (double)value;
            value = GridManager.GetDataValue(nRow + 12, nCol);
            data.dDo = (double)value;
            value = GridManager.GetDataValue(nRow + 13, nCol);
            data.dDn = (double)value;
            value = GridManager.GetDataValue(nRow + 15, nCol);
            data.dKw = (double)value;
            value = GridManager.GetDataValue(nRow + 16, nCol);
            data.dWkf = (double)value;
            value = GridManager.GetDataValue(nRow + 18, nCol);
            data.dVelS = (double)value;
            value = GridManager.GetDataValue(nRow + 19, nCol);
            data.dVelP = (double)value;

            value = GridManager.GetDataValue(nRow + 20, nCol - 1);
            data.bRayleigh = ((string)value) == "1";

            if (data.bRayleigh)
            {
                value = GridManager.GetDataValue(nRow + 21, nCol);
                if (value != DBNull.Value) data.dAlpha0 = (double)value;
                value = GridManager.GetDataValue(nRow + 22, nCol);
                if (value != DBNull.Value) data.dAlpha1 = (double)value;
            }
            value = GridManager.GetDataValue(nRow + 23, nCol - 1);
            data.bMacro = ((string)value) == "1";
            if (data.bMacro)
            {
                value = GridManager.GetDataValue(nRow + 24, nCol);
                data.dDrain = (double)value;
                value = GridManager.GetDataValue(nRow + 25, nCol);
                data.dDrainEff = (double)value;
                value = GridManager.GetDataValue(nRow + 26, nCol);
                data.dWellR = (double)value;
            }
            return true;
        }
        /// <summary>
        /// Reads the R_O_MDL grid back into data. Offsets follow SetGridDataROMDL: 4, 7 and 8 are
        /// headers, 13 the α/γ combo, 14 to 16 the rows it controls, 17 a blank row, 21 a header,
        /// 24 and 27 the check boxes.
        /// </summary>
        internal bool SaveDataROMDL(ref T_GMAT_MODEL_LROMDL_CS data)
        {
            int nRow = GridManager.GetDataRowFirstIndex();
            int nCol = GridManager.GetDataColFirstIndex() + 1;

            // Offsets 13 to 16 are not checked here because their meaning depends on the combo
            // choice read below.
            foreach (int nOffset in new int[] { 0, 1, 2, 3, 5, 6, 9, 10, 11, 12, 18, 19, 20, 22, 23 })
                if (!(GridManager.GetDataValue(nRow + nOffset, nCol) is double))
                    return false;

            object value = GridManager.GetDataValue(nRow, nCol);
            data.dYt = (double)value;
            value = GridManager.GetDataValue(nRow + 1, nCol);
            data.dYsat = (double)value;
            value = GridManager.GetDataValue(nRow + 2, nCol);
            data.dL = (double)value;
            value = GridManager.GetDataValue(nRow + 3, nCol);
            data.dPoisson = (double)value;
            value = GridManager.GetDataValue(nRow + 5, nCol);
            data.dEffGv = (double)value;
            value = GridManager.GetDataValue(nRow + 6, nCol);
            data.dStopGv = (double)value;
            value = GridManager.GetDataValue(nRow + 9, nCol);
            data.dInitGa = (double)value;
            value = GridManager.GetDataValue(nRow + 10, nCol);
            data.dInitGb = (double)value;
            value = GridManager.GetDataValue(nRow + 11, nCol);
            data.dC = (double)value;
            value = GridManager.GetDataValue(nRow + 12, nCol);
            data.dInangle = (double)value;

            // Reads the combo cell in column 2 at offset 13 (grid row 14).
            value = GridManager.GetDataValue(nRow + 13, nCol);

            // Traced cases: a cell value of 1 parses to nPara = 1; a text that does not parse sets
            // nPara to 0; an empty (DBNull) cell skips the parse, so nPara keeps its previous
            // value.
            if (value != DBNull.Value && UInt32.TryParse(value.ToString(), out data.nPara) == false)
                data.nPara = 0; // 파싱에 실패하면 0 (data.nPara)

            // With 0, the three rows hmax, γ0.5 and γr are read (grid rows 15 to 17); otherwise
            // only α and γ from rows 15 and 16, matching what Combo_ParameterAR displays for each
            // choice.
            if (data.nPara == 0)
            {
                value = GridManager.GetDataValue(nRow + 14, nCol);
                data.dHmax = (double)value;
                value = GridManager.GetDataValue(nRow + 15, nCol);
                data.dY05 = (double)value;
                value = GridManager.GetDataValue(nRow + 16, nCol);
                data.dYr = (double)value;
            }
            else
            {
                value = GridManager.GetDataValue(nRow + 14, nCol);
                data.dParaA = (double)value;
                value = GridManager.GetDataValue(nRow + 15, nCol);
                data.dParaG = (double)value;
            }

            value = GridManager.GetDataValue(nRow + 18, nCol);
            data.dEo = (double)value;
            value = GridManager.GetDataValue(nRow + 19, nCol);
            data.dKw = (double)value;
            value = GridManager.GetDataValue(nRow + 20, nCol);
            data.dWkf = (double)value;
            value = GridManager.GetDataValue(nRow + 22, nCol);
            data.dVelS = (double)value;
            value = GridManager.GetDataValue(nRow + 23, nCol);
            data.dVelP = (double)value;

            // The Rayleigh check box sits at offset 24 (grid row 25), after the blank row, the
            // header and the two velocity rows.
            value = GridManager.GetDataValue(nRow + 24, nCol - 1);
            data.bRayLeigh = ((string)value) == "1";
            if (data.bRayLeigh)
            {
                value = GridManager.GetDataValue(nRow + 25, nCol);
                if (value != DBNull.Value) data.dAlpha0 = (double)value;
                value = GridManager.GetDataValue(nRow + 26, nCol);
                if (value != DBNull.Value) data.dAlpha1 = (double)value;
            }

            // An empty macro element cell keeps the previous flag in data, as in SaveDataELMDL.
            value = GridManager.GetDataValue(nRow + 27, nCol - 1);

            if (value != DBNull.Value)
                data.bMacro = ((string)value) == "1";
            if (data.bMacro)
            {
                value = GridManager.GetDataValue(nRow + 28, nCol);
                data.dDrain = (double)value;
                value = GridManager.GetDataValue(nRow + 29, nCol);
                data.dDrainEff = (double)value;
                value = GridManager.GetDataValue(nRow + 30, nCol);
                data.dWellR = (double)value;
            }

            return true;
        }
        /// <summary>
        /// Reads the R_E_MDL grid back into data. Offsets follow SetGridDataREMDL: 3 and 7 are
        /// headers, 12 is the blank row, 15 a header, and 18 and 21 the check boxes.
        /// </summary>
        internal bool SaveDataREMDL(ref T_GMAT_MODEL_LREMDL_CS data)
        {
            int nRow = GridManager.GetDataRowFirstIndex();
            int nCol = GridManager.GetDataColFirstIndex() + 1;

            // Fourteen value rows are required; the optional α and drain rows are handled after
            // the check boxes.
            foreach (int nOffset in new int[] { 0, 1, 2, 4, 5, 6, 8, 9, 10, 11, 13, 14, 16, 17 })
                if (!(GridManager.GetDataValue(nRow + nOffset, nCol) is double))
                    return false;

            object value = GridManager.GetDataValue(nRow, nCol);
            data.dYt = (double)value;
            value = GridManager.GetDataValue(nRow + 1, nCol);
            data.dYsat = (double)value;
            value = GridManager.GetDataValue(nRow + 2, nCol);
            data.dL = (double)value;
            value = GridManager.GetDataValue(nRow + 4, nCol);
            data.dEffGv = (double)value;
            value = GridManager.GetDataValue(nRow + 5, nCol);
            data.dStopGv = (double)value;
            value = GridManager.GetDataValue(nRow + 6, nCol);
            data.dInitG = (double)value;
            value = GridManager.GetDataValue(nRow + 8, nCol);
            data.dEo = (double)value;
            value = GridManager.GetDataValue(nRow + 9, nCol);
            data.dCompress = (double)value;
            value = GridManager.GetDataValue(nRow + 10, nCol);
            data.dExpand = (double)value;
            value = GridManager.GetDataValue(nRow + 11, nCol);
            data.dOCR = (double)value;
            value = GridManager.GetDataValue(nRow + 13, nCol);
            data.dKw = (double)value;
            value = GridManager.GetDataValue(nRow + 14, nCol);
            data.dWkf = (double)value;
            value = GridManager.GetDataValue(nRow + 16, nCol);
            data.dVelS = (double)value;
            value = GridManager.GetDataValue(nRow + 17, nCol);
            data.dVelP = (double)value;

            value = GridManager.GetDataValue(nRow + 18, nCol - 1);
            data.bRayLeigh = ((string)value) == "1";

            if (data.bRayLeigh)
            {
                value = GridManager.GetDataValue(nRow + 19, nCol);
                if (value != DBNull.Value) data.dAlpha0 = (double)value;
                value = GridManager.GetDataValue(nRow + 20, nCol);
                if (value != DBNull.Value) data.dAlpha1 = (double)value;
            }
            value = GridManager.GetDataValue(nRow + 21, nCol - 1);
            if (value != DBNull.Value)
                data.bMacro = ((string)value) == "1";
            if (data.bMacro)
            {
                value = GridManager.GetDataValue(nRow + 22, nCol);
                data.dDrain = (double)value;
                value = GridManager.GetDataValue(nRow + 23, nCol);
                data.dDrainEff = (double)value;
                value = GridManager.GetDataValue(nRow + 24, nCol);
                data.dWellR = (double)value;
            }

            return true;
        }
        /// <summary>
        /// Reads the E_C_MDL grid back into data. Offsets 4 and 7 are headers and 10 is the blank
        /// row; offset 13 is the failure criterion combo.
        /// </summary>
        internal bool SaveDataECMDL(ref T_GMAT_MODEL_LECMDL_CS data)
        {
            int nRow = GridManager.GetDataRowFirstIndex();
            int nCol = GridManager.GetDataColFirstIndex() + 1;

            foreach (int nOffset in new int[] { 0, 1, 2, 3, 5, 6, 8, 9, 11, 12 })
                if (!(GridManager.GetDataValue(nRow + nOffset, nCol) is double))
                    return false;

            object value = GridManager.GetDataValue(nRow, nCol);
            data.dYt = (double)value;
            value = GridManager.GetDataValue(nRow + 1, nCol);
            data.dYsat = (double)value;
            value = GridManager.GetDataValue(nRow + 2, nCol);
            data.dL = (double)value;
            value = GridManager.GetDataValue(nRow + 3, nCol);
            data.dPoisson = (double)value;
            value = GridManager.GetDataValue(nRow + 5, nCol);
            data.dEffGv = (double)value;
            value = GridManager.GetDataValue(nRow + 6, nCol);
            data.dStopGv = (double)value;
            value = GridManager.GetDataValue(nRow + 8, nCol);
            data.dEo = (double)value;
            value = GridManager.GetDataValue(nRow + 9, nCol);
            data.dConst = (double)value;
            value = GridManager.GetDataValue(nRow + 11, nCol);
            data.dC = (double)value;
            value = GridManager.GetDataValue(nRow + 12, nCol);
            data.dInangle = (double)value;
            // The combo value is parsed like nPara in SaveDataROMDL: a value that does not parse
            // gives 0, and an empty cell keeps the old nDs.
            value = GridManager.GetDataValue(nRow + 13, nCol);

            if (value != DBNull.Value && UInt32.TryParse(value.ToString(), out data.nDs) == false)
                data.nDs = 0;

            return true;
        }
        
        /// <summary>
        /// Called by the grid manager after a cell changes; it forwards to the handler for the
        /// current kind, which reacts only to that layout's check box and combo cells.
        /// </summary>
        private void OnCellChanged(int rowIndex, int colIndex, object dataValue, string activeText)
        {
            switch (_curModel)
            {
                case D_GMAT_MODEL.EL_MDL:
                    CellChangedELMDL(rowIndex, colIndex, dataValue, activeText);
                    break;
                case D_GMAT_MODEL.LSD_MDL:
                    CellChangedSDMDL(rowIndex, colIndex, dataValue, activeText);
                    break;
                case D_GMAT_MODEL.REP_LSD_MDL:
                    CellChangedRepSDMDL(rowIndex, colIndex, dataValue, activeText);
                    break;
                case D_GMAT_MODEL.R_O_MDL:
                    CellChangedROMDL(rowIndex, colIndex, dataValue, activeText);
                    break;
                case D_GMAT_MODEL.R_E_MDL:
                    CellChangedREMDL(rowIndex, colIndex, dataValue, activeText);
                    break;
                case D_GMAT_MODEL.E_C_MDL:
                    CellChangedECMDL(rowIndex, colIndex, dataValue, activeText);
                    break;

                default:
                    break;
            }
        }


        /// <summary>
        /// Fills the three rows under the α/γ combo at nRow from the stored _Model values. Choice 0
        /// shows all three rows (hmax, γ0.5, γr); any other value writes α and γ into the first two
        /// and hides the third.
        /// </summary>
        private void Combo_ParameterAR(int nRow, UInt32 nCombo)
        {
            // Values come from _Model, not from the grid, so switching the choice writes the
            // stored values of the selected set into these rows.
            T_GMAT_MODEL_LROMDL_CS data = _Model as T_GMAT_MODEL_LROMDL_CS;

            // The third row is shown before it is written so that it is visible again after an
            // earlier switch to direct input hid it.
            if (nCombo == 0)
            {
                GridManager.ShowHideRow(nRow + 3, true);
                GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow + 1, 1, TM._LS("  hmax", "  hmax"), data.dHmax);
                GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow + 2, 1, TM._LS("  γ0.5", "  γ0.5"), data.dY05);
                GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow + 3, 1, TM._LS("  γr", "  γr"), data.dYr);
            }
            else
            {
                // The first two rows are reused with α and γ labels; SaveDataROMDL reads them into
                // dParaA and dParaG when nPara is not 0.
                GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow + 1, 1, TM._LS("파라미터 α", "IDS_SWX_LIQCA_GMAT_PARAA"), data.dParaA);
                GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow + 2, 1, TM._LS("파라미터 γ", "IDS_SWX_LIQCA_GMAT_PARAR"), data.dParaG);
                GridManager.ShowHideRow(nRow + 3, false);
            }
        }

        // Shows or hides the two Rayleigh α rows that follow the check box row.
        private void Check_Rayleigh(int nRow, bool bCheck)
        {
            GridManager.ShowHideRow(nRow + 1, bCheck);
            GridManager.ShowHideRow(nRow + 2, bCheck);
        }

        // Shows or hides the three drain rows that follow the macro element check box row.
        private void Check_MacroElement(int nRow, bool bCheck)
        {
            GridManager.ShowHideRow(nRow + 1, bCheck);
            GridManager.ShowHideRow(nRow + 2, bCheck);
            GridManager.ShowHideRow(nRow + 3, bCheck);
        }

        /// <summary>
        /// Reacts only to the two check boxes in column 1 at grid rows 17 and 20; any other cell
        /// returns before the refresh.
        /// </summary>
        private void CellChangedELMDL(int rowIndex, int colIndex, object dataValue, string activeText)
        {
            GridModel gridModel = GridManager.GetGridModel();

            if (colIndex == 1 && rowIndex == 17)
            {
                // The check box state is read from the cell value, stored as the string "1" when
                // checked.
                bool bchecked = ((string)(gridModel[rowIndex, colIndex].CellValue)) == "1";
                Check_Rayleigh(rowIndex, bchecked);
            }
            // The macro element check box shows or hides its drain rows.
            else if (colIndex == 1 && rowIndex == 20)
            {
                bool bchecked = ((string)(gridModel[rowIndex, colIndex].CellValue)) == "1";
                Check_MacroElement(rowIndex, bchecked);
            }
            else
                return;

            // Reached only after a visibility change, so the grid is redrawn just when rows were
            // shown or hidden.
            gridModel.Refresh();
        } 
        /// <summary>
        /// Same handling as CellChangedELMDL, with the LSD_MDL check box rows 21 and 24.
        /// </summary>
        private void CellChangedSDMDL(int rowIndex, int colIndex, object dataValue, string activeText)
        {
            GridModel gridModel = GridManager.GetGridModel();

            if (colIndex == 1 && rowIndex == 21)
            {
                bool bchecked = ((string)(gridModel[rowIndex, colIndex].CellValue)) == "1";
                Check_Rayleigh(rowIndex, bchecked);
            }
            // The macro element check box shows or hides its drain rows.
            else if (colIndex == 1 && rowIndex == 24)
            {
                bool bchecked = ((string)(gridModel[rowIndex, colIndex].CellValue)) == "1";
                Check_MacroElement(rowIndex, bchecked);
            }
            else
                return;

            gridModel.Refresh();
        }
        /// <summary>
        /// REP_LSD_MDL shares the LSD_MDL layout, so the same rows 21 and 24 are tested.
        /// </summary>
        private void CellChangedRepSDMDL(int rowIndex, int colIndex, object dataValue, string activeText)
        {
            GridModel gridModel = GridManager.GetGridModel();

            if (colIndex == 1 && rowIndex == 21)
            {
                bool bchecked = ((string)(gridModel[rowIndex, colIndex].CellValue)) == "1";
                Check_Rayleigh(rowIndex, bchecked);
            }
            // The macro element check box shows or hides its drain rows.
            else if (colIndex == 1 && rowIndex == 24)
            {
                bool bchecked = ((string)(gridModel[rowIndex, colIndex].CellValue)) == "1";
                Check_MacroElement(rowIndex, bchecked);
            }
            else
                return;

            gridModel.Refresh();
        }

        /// <summary>
        /// Handles the α/γ combo at row 14, column 2, as well as the Rayleigh and macro element
        /// check boxes at rows 25 and 28.
        /// </summary>
        private void CellChangedROMDL(int rowIndex, int colIndex, object dataValue, string activeText)
        {
            GridModel gridModel = GridManager.GetGridModel();

            if (colIndex == 2 && rowIndex == 14)
            {
                // The choice is taken from the displayed text: the localized direct-input text
                // gives 1, any other text gives 0, matching the two rows of the combo table.
                UInt32 nval = (UInt32)((activeText == TM._LS("직접 입력", "IDS_SWX_LIQCA_GMAT_DIRECTINPUT")) ? 1 : 0);

                // Passes row 14 so that Combo_ParameterAR rewrites rows 15 to 17 under the combo.
                Combo_ParameterAR(rowIndex, nval);
            }
            else if (colIndex == 1 && rowIndex == 25)
            {
                bool bchecked = ((string)(gridModel[rowIndex, colIndex].CellValue)) == "1";
                Check_Rayleigh(rowIndex, bchecked);
            }
            // The macro element check box shows or hides its drain rows.
            else if (colIndex == 1 && rowIndex == 28)
            {
                bool bchecked = ((string)(gridModel[rowIndex, colIndex].CellValue)) == "1";
                Check_MacroElement(rowIndex, bchecked);
            }
            else
                return;

            gridModel.Refresh();
        }
        /// <summary>
        /// Same handling with the R_E_MDL check box rows 19 and 22.
        /// </summary>
        private void CellChangedREMDL(int rowIndex, int colIndex, object dataValue, string activeText)
        {
            GridModel gridModel = GridManager.GetGridModel();

            if (colIndex == 1 && rowIndex == 19)
            {
                bool bchecked = ((string)(gridModel[rowIndex, colIndex].CellValue)) == "1";
                Check_Rayleigh(rowIndex, bchecked);
            }
            // The macro element check box shows or hides its drain rows.
            else if (colIndex == 1 && rowIndex == 22)
            {
                bool bchecked = ((string)(gridModel[rowIndex, colIndex].CellValue)) == "1";
                Check_MacroElement(rowIndex, bchecked);
            }
            else
                return;

            gridModel.Refresh();
        }

        /// <summary>
        /// E_C_MDL has no dependent rows, so a change needs no visibility update.
        /// </summary>
        void CellChangedECMDL(int rowIndex, int colIndex, object dataValue, string activeText)
        {

        }

        /// <summary>
        /// Clears the display format of the cell the cursor moves to, so it is shown without the
        /// grid's formatting.
        /// </summary>
        private void OnCellMoved(int rowIndex, int colIndex)
        {
            GridModel gridModel = GridManager.GetGridModel();

            gridModel[rowIndex, colIndex].Format = "";
        }
        /// <summary>
        /// After an edit, passes the cell's style to the helper together with the same column value
        /// used when the grid was loaded.
        /// </summary>
        private void OnEditingComplete(int rowIndex, int colIndex)
        {
            GridStyleInfo styleInfo = GridManager.GetCellStyleInfo(rowIndex, colIndex);

            GridStyleHelper.UpdateCellExpFormulaOnGeneralType(ref styleInfo, 3, false);
        }
    }
}
