/*
 * Edits the finite-element parameters of one ground-material model in a grid with three data
 * columns: label or checkbox, value, and unit. It copies the values back into records held by the
 * parent GroundMaterial form. Initialize builds the layout and then calls SetTableData to write
 * the values, and SetTableData calls Initialize itself whenever the grid is empty or holds another
 * model. SaveData reads the same rows back by fixed offsets, so these three methods share one row
 * map per model, and several models hand that map to GridDHelper classes. The event handlers keep
 * value cells enabled in step with their checkboxes, and notifyUpdate rebuilds the grid after
 * function or STCO records change.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;
using MLib;

using MAF.UI.Forms;
using MAF.UI.Forms.Grid;
using Syncfusion.Windows.Forms.Grid;

namespace CymeVio
{
    /// <summary>
    /// A grid edit component that also receives database update notifications through
    /// DBUpdateConnector, whose notifyUpdate method it implements. Its state is the parent form
    /// stored by InitParent and the model kind stored by Initialize, and nearly every method reads
    /// both. InitParent has to run before SaveData or notifyUpdate. SaveData dereferences the
    /// parent form for every model it handles, so with a null parent the first field access throws
    /// NullReferenceException.
    /// </summary>
    public class GMFEMParamGrid : MIDASGridEditComponent, DBUpdateConnector
    {

        #region Private Field

        /// <summary>
        /// Container created in InitializeComponent. Dispose releases it only when disposing is
        /// true, so the finalizer path never touches it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Form whose per-model records SaveData fills in and returns, and whose friction angle the
        /// row-4 checkbox handler copies into the dilatancy cell. Only InitParent sets it, so it
        /// stays null until that call. The SOHT, LEM, MODMH, MCLAY and CSLCL helpers also receive
        /// it.
        /// </summary>
        private GroundMaterial _parentForm;

        /// <summary>
        /// Model whose layout the grid currently holds. Initialize sets it only after ClearGrid.
        /// SetTableData compares it with the requested model to choose between filling values and
        /// rebuilding. SaveData, SetUltimate and every event handler branch on it, so it must
        /// always describe the rows actually present. Before the first Initialize it holds the
        /// enum's default value.
        /// </summary>
        private gdbAdapter.D_GMAT_MODEL _gmatModel;

        #endregion

        #region 생성자 & 소멸자

        /// <summary>
        /// Releases the component container only on an explicit dispose, then lets the base grid
        /// component release its own resources. Calling the base last keeps the container alive
        /// until this class has finished with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AutoScaleMode.None turns off automatic form scaling. The fixed column widths and the row
        /// height of 20 set in Initialize are therefore used as given, rather than being rescaled
        /// for font or display changes.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        }

        /// <summary>
        /// Creates an empty grid with no rows. Nothing is laid out until Initialize, or
        /// SetTableData, is called with a model and its record. InitParent is a separate call that
        /// the owner must make as well.
        /// </summary>
        public GMFEMParamGrid()
        {
            InitializeComponent();
        }
        
        ~GMFEMParamGrid()
        {
        }

        #endregion

        #region Private Method

        /// <summary>
        /// Stores the form used as the source and target of material records. Call it before the
        /// grid is filled or saved, because SaveData writes straight into this form's fields, and
        /// several helpers and the dilatancy reset read from it.
        /// </summary>
        public void InitParent(GroundMaterial parentForm)
        {
            _parentForm = parentForm;
        }

        /// <summary>
        /// This builds the full grid for one material model: the row count, column widths, special
        /// cell types, read-only cells and row visibility. It then fills in the values and hooks up
        /// the events. It does nothing in module 4, or when the current module cannot be read.
        /// </summary>
        public void Initialize(gdbAdapter.D_GMAT_MODEL nType, System.Object Model)
        {
            DBAdapter dbInst = DBAdapter.GetDocPoint();
            dbInst.isConnectDB();

            uint uiModule = 0;
            uint uiType = 0;
            // If the current module cannot be read, the method stops before ClearGrid. The
            // previous layout, _gmatModel and the previously assigned event handlers all stay as
            // they were.
            if (false == dbInst.mainAdapter.GetCurProjModule(ref uiModule, ref uiType))
            {
                return;
            }

            // The seepage module also returns before anything is cleared, so the grid keeps
            // whatever layout an earlier call built and _gmatModel still names that earlier model.
            if (uiModule == (uint)D_PGM_MODULE_TYPE._SEEPAGE)
            {
                return;
            }

            // All layout choices are gathered into gridParam first: row count, sizes, cell styles
            // and covered ranges. They reach the grid only through the single SetImportGridParam
            // call further down, so changing the order of the additions below has no visible
            // effect until then.
            GridParam gridParam = new GridParam();
            // The old layout is cleared before _gmatModel changes, so SetTableData never sees the
            // new model with the old rows.
            GridManager.ClearGrid();

            _gmatModel = nType;
            
            // One header row and one header column, each given a size of 0. The headers take no
            // space on screen, and data starts at row 1, column 1.
            gridParam.m_nRowHeaderCount = 1;
            gridParam.m_nColHeaderCount = 1;
            gridParam.m_aRowHeightInfo.Add(new GridRowHeight(0, 0));
            gridParam.m_aColWidthInfo.Add(new GridColWidth(0, 0));
            // This gives one header column plus three data columns: label or checkbox, value, and
            // unit.
            gridParam.m_nColumnCount = gridParam.m_nColHeaderCount + 3;

            // Stays 0 for any model that no case below lists. That leaves a grid with the header
            // row only.
            int nDataRowCount = 0;

            switch (nType)
            {
                // These counts must cover the highest row index each case below writes to. For
                // example, MOHRC uses 8 rows, so m_nRowCount is 1 + 8 = 9, and rows 1 to 8 are
                // data rows.
                case D_GMAT_MODEL._ELAST: nDataRowCount = 5; break;
                case D_GMAT_MODEL._DRUCK: nDataRowCount = 7; break;
                case D_GMAT_MODEL._MOHRC: case D_GMAT_MODEL._HSOIL: nDataRowCount = 8; break;
                case D_GMAT_MODEL._CSLSN: nDataRowCount = 2; break;
                case D_GMAT_MODEL._TRESC: nDataRowCount = 4; break;
                case D_GMAT_MODEL._MIESE: nDataRowCount = 4; break;
                case D_GMAT_MODEL._CCLAY: nDataRowCount = 6; break;
                // Models served by a GridDHelper class take the count from that helper. The
                // helper's own special cells, read-only cells, fill order and save offsets must
                // then fit inside that many rows.
                case D_GMAT_MODEL._MCLAY: nDataRowCount = GridDHelperMCLAY.FEMGridRowGount; break;
                case D_GMAT_MODEL._SOHTA: nDataRowCount = GridDHelperSOHTA.FEMGridRowGount; break;
                case D_GMAT_MODEL._SOHTP: nDataRowCount = GridDHelperSOHTP.FEMGridRowGount; break;
                case D_GMAT_MODEL._HYPBC: nDataRowCount = 12; break;
                case D_GMAT_MODEL._MODMH: nDataRowCount = GridDHelperMODMH.FEMGridRowGount; break;
                case D_GMAT_MODEL._CSLCL: nDataRowCount = GridDHelperCSLCL.FEMGridRowGount; break;
                case D_GMAT_MODEL._D_MIN: nDataRowCount = 13; break;
                case D_GMAT_MODEL._EQLN: nDataRowCount = 4; break;
                case D_GMAT_MODEL._P_LSAND: case D_GMAT_MODEL._P_STIFF: case D_GMAT_MODEL._P_SILT: case D_GMAT_MODEL._P_WEAKR: case D_GMAT_MODEL._P_VUGGY1: nDataRowCount = 9; break;
                case D_GMAT_MODEL._LEMMC: nDataRowCount=GridDHelperLEMMC.FEMGridRowGount; break;
                // CSLEL and CSLEK have no data rows. SetTableData relies on this row count of 0 to
                // stop.
                case D_GMAT_MODEL._CSLEL: case D_GMAT_MODEL._CSLEK: nDataRowCount = 0; break;
                case D_GMAT_MODEL._LEMHB: nDataRowCount = GridDHelperLEMHB.FEMGridRowGount; break;
                case D_GMAT_MODEL._LEMSP: nDataRowCount = GridDHelperLEMSP.FEMGridRowGount; break;
            }

            // The header row is counted in the total. For ELAST that is 1 + 5 = 6 rows, numbered 0
            // to 5, with row 0 the zero-height header and rows 1 to 5 holding data.
            gridParam.m_nRowCount = gridParam.m_nRowHeaderCount + nDataRowCount;

            // Both first indices equal 1, because both header counts are 1. Column 1 is the label
            // or checkbox column, column 2 the value column and column 3 the unit column. The
            // absolute coordinates used throughout this class, such as Cell(4, 1) or gridModel[7,
            // 2], depend on this.
            int nRowFirstIndex = gridParam.m_nRowHeaderCount;
            int nColFirstIndex = gridParam.m_nColHeaderCount;

            // Every data row gets a height of 20. Row 0 keeps the height of 0 added above, so the
            // header row stays collapsed.
            for (int nR = nRowFirstIndex; nR < gridParam.m_nRowCount; nR++)
            {
                int nRowHeight = 20;
                gridParam.m_aRowHeightInfo.Add(new GridRowHeight(nR, nRowHeight));
            }

            // Column widths in pixels: 189 for the label or checkbox column, and 66 each for the
            // value and unit columns.
            gridParam.m_aColWidthInfo.Add(new GridColWidth(nColFirstIndex, 189));
            gridParam.m_aColWidthInfo.Add(new GridColWidth(nColFirstIndex+1, 66));
            gridParam.m_aColWidthInfo.Add(new GridColWidth(nColFirstIndex+2, 66));

            // One style for each data column. The per-model cell styles added in the switch below
            // go into the same list after these three, and that later position is how single cells
            // within a column get a different cell type.
            GridRangeStyle[] item = new GridRangeStyle[] { new GridRangeStyle(), new GridRangeStyle(), new GridRangeStyle() };

            // The label column is static text with a Control background, so it looks like part of
            // the form rather than an input. Initialize also makes column 1 read-only after the
            // import.
            GridStyleHelper.MakeStaticCellType_CommonFont(out item[0], GridRangeInfo.Cols(nColFirstIndex, nColFirstIndex), string.Empty);
            item[0].StyleInfo.BackColor = SystemColors.Control;
            gridParam.m_aGridRangeStyles.Add(item[0]);

            // Value cells are right-aligned text boxes typed as double. SaveData unboxes every
            // plain value cell with a direct cast to double, which relies on this typing.
            GridStyleHelper.MakeTextBoxCellType_Right(out item[1], GridRangeInfo.Cols(nColFirstIndex + 1, nColFirstIndex + 1), typeof(double));
            item[1].StyleInfo.BackColor = Color.White;
            gridParam.m_aGridRangeStyles.Add(item[1]);

            // The unit column is static text as well. SetTableData fills it with the unit text
            // next to each value, and column 3 is made read-only after the import.
            GridStyleHelper.MakeStaticCellType_RegularFont(out item[2], GridRangeInfo.Cols(nColFirstIndex + 2, nColFirstIndex + 2), string.Empty);
            item[2].StyleInfo.BackColor = SystemColors.Control;
            gridParam.m_aGridRangeStyles.Add(item[2]);

            // This switch adds the cells that differ from the plain column styles: checkboxes,
            // combos, a push button and covered ranges. Models not listed here, such as CSLEL and
            // CSLEK, keep only the three column styles.
            switch (nType)
            {
                case D_GMAT_MODEL._MOHRC:
                    GridRangeStyle[] pItems = new GridRangeStyle[5];
                    // Cells in column 1 that carry a checkbox replace the static label style. The
                    // value cell next to each one starts enabled only if its flag is set in the
                    // record.
                    GridStyleHelper.MakeCheckCellType_NumTypeValue(out pItems[0], GridRangeInfo.Cell(4, 1));
                    // On a checkbox cell, Description is the text shown beside the box. One cell
                    // therefore carries both the label and the check state, and SetTableData later
                    // writes "1" or "0" into it.
                    pItems[0].StyleInfo.Description = TM._LS("팽창각", "IDS_CMD_GMAT_EXPANSION_ANGLE") + " (Ψ)";
                    gridParam.m_aGridRangeStyles.Add(pItems[0]);

                    // The value cell switches from the column's right alignment to left alignment,
                    // but keeps the double type that SaveData expects.
                    GridStyleHelper.MakeTextBoxCellType_Left(out pItems[1], GridRangeInfo.Cell(4, 2), typeof(double));
                    // The direct cast throws InvalidCastException if Model is not a MOHRC record.
                    // The caller must pass the record type that matches nType, and every case
                    // below that casts Model depends on the same rule.
                    pItems[1].StyleInfo.Enabled = ((gdbAdapter.T_GMAT_MODEL_MOHRC_CS)Model).bDilatancyAngle;
                    if (pItems[1].StyleInfo.Enabled) pItems[1].StyleInfo.BackColor = Color.White;
                    else pItems[1].StyleInfo.BackColor = SystemColors.Control;
                    gridParam.m_aGridRangeStyles.Add(pItems[1]);

                    // Row 5 is the tensile-strength checkbox. Its value cell gets the same enabled
                    // state and colour treatment, driven by bTensileStrength instead of
                    // bDilatancyAngle.
                    GridStyleHelper.MakeCheckCellType_NumTypeValue(out pItems[2], GridRangeInfo.Cell(5, 1));
                    pItems[2].StyleInfo.Description = TM._LS("IDS_CMD_GMAT_STRENGTH_TENSILE");
                    gridParam.m_aGridRangeStyles.Add(pItems[2]);

                    GridStyleHelper.MakeTextBoxCellType_Left(out pItems[3], GridRangeInfo.Cell(5, 2), typeof(double));
                    pItems[3].StyleInfo.Enabled = ((gdbAdapter.T_GMAT_MODEL_MOHRC_CS)Model).bTensileStrength;
                    if (pItems[3].StyleInfo.Enabled) pItems[3].StyleInfo.BackColor = Color.White;
                    else pItems[3].StyleInfo.BackColor = SystemColors.Control;
                    gridParam.m_aGridRangeStyles.Add(pItems[3]);

                    GridStyleHelper.MakeCheckCellType_NumTypeValue(out pItems[4], GridRangeInfo.Cell(6, 1));
                    pItems[4].StyleInfo.Description = TM._LS("안전율(Mohr-Coulomb)계산", "IDS_CMD_GMAT_SAFETYCALC");
                    gridParam.m_aGridRangeStyles.Add(pItems[4]);

                    // The safety-factor checkbox spans all three data columns, so its description
                    // has room.
                    GridRangeInfo coveredRange = GridRangeInfo.Cells(6, nColFirstIndex, 6, nColFirstIndex + 2);
                    gridParam.m_aCoveredRangeInfo.Add(coveredRange);
                    break;

                case D_GMAT_MODEL._DRUCK:
                    // DRUCK has a dilatancy checkbox in row 4 and a safety-factor checkbox in row
                    // 5. That is one row higher than in MOHRC, because DRUCK has no
                    // tensile-strength row.
                    int nSize = 3;
                    int nIndex = 0;
                    GridRangeStyle[] pPropItems = new GridRangeStyle[nSize];
                    GridStyleHelper.MakeCheckCellType_NumTypeValue(out pPropItems[nIndex], GridRangeInfo.Cell(4, 1));
                    pPropItems[nIndex].StyleInfo.Description = TM._LS("IDS_CMD_GMAT_EXPANSION_ANGLE") + " (Ψ)";
                    gridParam.m_aGridRangeStyles.Add(pPropItems[nIndex++]);

                    GridStyleHelper.MakeTextBoxCellType_Left(out pPropItems[nIndex], GridRangeInfo.Cell(4, 2), typeof(double));
                    pPropItems[nIndex].StyleInfo.Enabled = ((gdbAdapter.T_GMAT_MODEL_DRUCK_CS)Model).bDilatancyAngle;
                    if (pPropItems[nIndex].StyleInfo.Enabled) pPropItems[nIndex].StyleInfo.BackColor = System.Drawing.Color.White;
                    else pPropItems[nIndex].StyleInfo.BackColor = System.Drawing.SystemColors.Control;
                    gridParam.m_aGridRangeStyles.Add(pPropItems[nIndex]);

                    GridStyleHelper.MakeCheckCellType_NumTypeValue(out pPropItems[nIndex], GridRangeInfo.Cell(5, 1));
                    pPropItems[nIndex].StyleInfo.Description = TM._LS("안전율(Mohr-Coulomb)계산", "IDS_CMD_GMAT_SAFETYCALC");
                    gridParam.m_aGridRangeStyles.Add(pPropItems[nIndex]);
                    // The covered range merges row 5 across all three data columns, like the other
                    // safety-factor rows, so the checkbox text is not cut off at the label column.
                    GridRangeInfo coveredRange2 = GridRangeInfo.Cells(5, nColFirstIndex, 5, nColFirstIndex + 2);
                    gridParam.m_aCoveredRangeInfo.Add(coveredRange2);
                    break;

                // HYPBC has two optional-value checkboxes, Kur in row 4 and Kb in row 5, and its
                // safety-factor checkbox in row 10, after nine parameter rows.
                case D_GMAT_MODEL._HYPBC:
                    GridRangeStyle[] pHyStyles = new GridRangeStyle[6];
                    GridStyleHelper.MakeCheckCellType_NumTypeValue(out pHyStyles[0], GridRangeInfo.Cell(4, 1));
                    // The Kur and Kb checkbox labels are literal text rather than localized
                    // strings, so they read the same in every language.
                    pHyStyles[0].StyleInfo.Description = "Kur";
                    gridParam.m_aGridRangeStyles.Add(pHyStyles[0]);

                    GridStyleHelper.MakeTextBoxCellType_Left(out pHyStyles[1], GridRangeInfo.Cell(4, 2), typeof(double));
                    pHyStyles[1].StyleInfo.Enabled = ((gdbAdapter.T_GMAT_MODEL_HYPBC_CS)Model).bUserKur;
                    if (pHyStyles[1].StyleInfo.Enabled) pHyStyles[1].StyleInfo.BackColor = System.Drawing.Color.White;
                    else pHyStyles[1].StyleInfo.BackColor = System.Drawing.SystemColors.Control;
                    gridParam.m_aGridRangeStyles.Add(pHyStyles[1]);

                    GridStyleHelper.MakeCheckCellType_NumTypeValue(out pHyStyles[2], GridRangeInfo.Cell(5, 1));
                    pHyStyles[2].StyleInfo.Description = "Kb";
                    gridParam.m_aGridRangeStyles.Add(pHyStyles[2]);

                    GridStyleHelper.MakeTextBoxCellType_Left(out pHyStyles[3], GridRangeInfo.Cell(5, 2), typeof(double));
                    // Kb controls two value cells, rows 5 and 6, which share one flag and one
                    // colour.
                    pHyStyles[3].StyleInfo.Enabled = ((gdbAdapter.T_GMAT_MODEL_HYPBC_CS)Model).bUserKb;

                    // Row 6 keeps its static label in column 1. Only its value cell is tied to the
                    // Kb flag, so this row has no checkbox of its own, and the row-5 change
                    // handler updates it together with row 5.
                    GridStyleHelper.MakeTextBoxCellType_Left(out pHyStyles[4], GridRangeInfo.Cell(6, 2), typeof(double));
                    pHyStyles[4].StyleInfo.Enabled = ((gdbAdapter.T_GMAT_MODEL_HYPBC_CS)Model).bUserKb;

                    if (pHyStyles[3].StyleInfo.Enabled) pHyStyles[3].StyleInfo.BackColor = pHyStyles[4].StyleInfo.BackColor = System.Drawing.Color.White;
                    else pHyStyles[3].StyleInfo.BackColor = pHyStyles[4].StyleInfo.BackColor = System.Drawing.SystemColors.Control;

                    gridParam.m_aGridRangeStyles.Add(pHyStyles[3]);
                    gridParam.m_aGridRangeStyles.Add(pHyStyles[4]);

                    // Row 10 is the safety-factor checkbox. Its covered range spans the three data
                    // columns, and rows 11 and 12 below it hold cohesion and friction angle.
                    GridStyleHelper.MakeCheckCellType_NumTypeValue(out pHyStyles[5], GridRangeInfo.Cell(10, 1));
                    pHyStyles[5].StyleInfo.Description = TM._LS("안전율(Mohr-Coulomb)계산", "IDS_CMD_GMAT_SAFETYCALC");
                    gridParam.m_aGridRangeStyles.Add(pHyStyles[5]);
                    GridRangeInfo coveredRange3 = GridRangeInfo.Cells(10, nColFirstIndex, 10, nColFirstIndex + 2);
                    gridParam.m_aCoveredRangeInfo.Add(coveredRange3);
                    break;

                case D_GMAT_MODEL._MODMH:
                    // The helper adds its own special cells to gridParam through the ref
                    // parameter. Its layout must match the row count taken from the same helper
                    // above.
                    GridDHelperMODMH.SetFEMGridSpecialCellRegister(ref gridParam);
                    break;

                case D_GMAT_MODEL._CCLAY:
                    // CCLAY's only checkbox is the user pc flag in row 6, its last data row. CCLAY
                    // has no safety-factor block, so UpdateCurModule hides no rows for it.
                    GridRangeStyle[] pMCStyles = new GridRangeStyle[2];
                    GridStyleHelper.MakeCheckCellType_NumTypeValue(out pMCStyles[0], GridRangeInfo.Cell(6, 1));
                    pMCStyles[0].StyleInfo.Description = TM._LS("IDS_CMD_GMAT_PRESSURE_PRECONSOLIDATION") + " (pc)";
                    gridParam.m_aGridRangeStyles.Add(pMCStyles[0]);

                    GridStyleHelper.MakeTextBoxCellType_Left(out pMCStyles[1], GridRangeInfo.Cell(6, 2), typeof(double));
                    pMCStyles[1].StyleInfo.Enabled = ((gdbAdapter.T_GMAT_MODEL_CCLAY_CS)Model).bUserPc;
                    if (pMCStyles[1].StyleInfo.Enabled) pMCStyles[1].StyleInfo.BackColor = System.Drawing.Color.White;
                    else pMCStyles[1].StyleInfo.BackColor = System.Drawing.SystemColors.Control;
                    gridParam.m_aGridRangeStyles.Add(pMCStyles[1]);

                    break;

                case D_GMAT_MODEL._MCLAY:
                    GridDHelperMCLAY.SetFEMGridSpecialCellRegister(ref gridParam);
                    break;

                case D_GMAT_MODEL._SOHTA:
                    GridDHelperSOHTA.SetFEMGridSpecialCellRegister(ref gridParam);
                    break;

                case D_GMAT_MODEL._SOHTP:
                    GridDHelperSOHTP.SetFEMGridSpecialCellRegister(ref gridParam);
                    break;

                case D_GMAT_MODEL._LEMMC:
                    // The LEM helpers also receive the record, so the cells they register can
                    // start enabled or disabled to match its current flags. The plain helpers
                    // above receive only gridParam.
                    GridDHelperLEMMC.SetFEMGridSpecialCellRegister(ref gridParam, Model);
                    break;

                case D_GMAT_MODEL._LEMHB:
                    GridDHelperLEMHB.SetFEMGridSpecialCellRegister(ref gridParam, Model);
                    break;

                case D_GMAT_MODEL._LEMSP:
                    GridDHelperLEMSP.SetFEMGridSpecialCellRegister(ref gridParam, Model);
                    break;

                case D_GMAT_MODEL._CSLSN:
                    // CSLSN has two rows: the SPT N value in row 1 and the calculation-method
                    // combo in row 2. The counters index the two small arrays below.
                    int nPropSize = 2;
                    int nDataComboCount = 1;
                    int nPropIndex = 0;
                    int nComboIndex = 0;

                    GridRangeStyle[] pPropStyles = new GridRangeStyle[nPropSize];
                    System.Data.DataTable[] pDataComboSource = new System.Data.DataTable[nDataComboCount];

                    // This static label replaces the default text in row 2. The combo values 0 to
                    // 2 are stored as nCalcMethod.
                    GridStyleHelper.MakeStaticCellType_RegularFont(out pPropStyles[nPropIndex], GridRangeInfo.Cell(2, 1), "Calculation Method");
                    gridParam.m_aGridRangeStyles.Add(pPropStyles[nPropIndex++]);

                    // The combo list is a DataTable with an integer value column and a
                    // display-text column. Each row pairs a stored number with the text the user
                    // sees.
                    pDataComboSource[nComboIndex] = new DataTable("Calculation Method");
                    pDataComboSource[nComboIndex].Columns.Add(new System.Data.DataColumn("value", System.Type.GetType("System.Int32")));
                    pDataComboSource[nComboIndex].Columns.Add(new System.Data.DataColumn("display", System.Type.GetType("System.String")));

                    pDataComboSource[nComboIndex].Rows.Add(new object[] { 0, TM._LS("IDS_NONE") });
                    pDataComboSource[nComboIndex].Rows.Add(new object[] { 1, "Debeer" });
                    pDataComboSource[nComboIndex].Rows.Add(new object[] { 2, "B.K. Hough" });

                    // The combo is typed int and sits in the value column. SaveData reads it back,
                    // turns it to text and parses that text into nCalcMethod.
                    GridStyleHelper.MakeComboCellType_Exclusive(out pPropStyles[nPropIndex], GridRangeInfo.Cell(2, 2), typeof(int));
                    pPropStyles[nPropIndex].StyleInfo.DataSource = pDataComboSource[nComboIndex++];
                    gridParam.m_aGridRangeStyles.Add(pPropStyles[nPropIndex++]);
                    break;

                case D_GMAT_MODEL._CSLCL:
                    GridDHelperCSLCL.SetFEMGridSpecialCellRegister(ref gridParam);
                    break;

                case D_GMAT_MODEL._EQLN:
                    // EQLN has three parameter rows, whose labels are set here, and a fourth row
                    // holding a strain-compatible checkbox, a combo of STCO records and a button
                    // that opens the strain-compatibility dialog.
                    int ItemEQLN = 7;
                    int DataCount = 1;
                    int cnt = 0;
                    int DTblOrd = 0;
                    GridRangeStyle[] pEqlnItems = new GridRangeStyle[ItemEQLN];
                    System.Data.DataTable[] pEqlnDTable = new System.Data.DataTable[DataCount];
                    GridStyleHelper.MakeStaticCellType_RegularFont(out pEqlnItems[cnt], GridRangeInfo.Cell(1, 1), TM._LS("IDS_CMD_GMAT_ELASTICITY_COFF_SHEAR") + " (G)");
                    gridParam.m_aGridRangeStyles.Add(pEqlnItems[cnt++]);
                    GridStyleHelper.MakeStaticCellType_RegularFont(out pEqlnItems[cnt], GridRangeInfo.Cell(2, 1), TM._LS("IDS_CMD_GMAT_POISSONRATIO") + " (υ)");
                    gridParam.m_aGridRangeStyles.Add(pEqlnItems[cnt++]);
                    GridStyleHelper.MakeStaticCellType_RegularFont(out pEqlnItems[cnt], GridRangeInfo.Cell(3, 1), TM._LS("IDS_CMD_GMAT_DAMPING_RATIO"));
                    gridParam.m_aGridRangeStyles.Add(pEqlnItems[cnt++]);
                    GridStyleHelper.MakeCheckCellType_NumTypeValue(out pEqlnItems[cnt], GridRangeInfo.Cell(4, 1));
                    pEqlnItems[cnt].StyleInfo.Description = TM._LS("IDS_CMD_GMAT_STRAIN_COMP");
                    gridParam.m_aGridRangeStyles.Add(pEqlnItems[cnt++]);
                    pEqlnDTable[DTblOrd] = new System.Data.DataTable("Strain Compatible Property");
                    pEqlnDTable[DTblOrd].Columns.Add(new System.Data.DataColumn("value", System.Type.GetType("System.Int32")));
                    pEqlnDTable[DTblOrd].Columns.Add(new System.Data.DataColumn("display", System.Type.GetType("System.String")));
                    uint[] pStco = null;
                    // The STCO combo lists only records that load. If there are none, the list is
                    // empty.
                    if (dbInst.attrAdapter.GetStcoKeyList(out pStco) > 0)
                    {
                        // One T_STCO_CS is filled for each key in turn. Only its name string is
                        // copied into the table before the next GetStco call overwrites the
                        // object.
                        T_STCO_CS pStcoVar = new T_STCO_CS();
                        foreach (uint iStco in pStco)
                        {
                            if (dbInst.attrAdapter.GetStco(iStco, pStcoVar))
                                pEqlnDTable[DTblOrd].Rows.Add(new object[] { iStco, pStcoVar.strName });
                        }
                    }
                    // The combo lists each STCO key with its name. SetTableData writes StcoK into
                    // this cell, and SaveData parses it back into StcoK.
                    GridStyleHelper.MakeComboCellType_Exclusive(out pEqlnItems[cnt], GridRangeInfo.Cell(4, 2), typeof(int));
                    pEqlnItems[cnt].StyleInfo.DataSource = pEqlnDTable[DTblOrd++];
                    gridParam.m_aGridRangeStyles.Add(pEqlnItems[cnt++]);
                    // Column 3 of row 4 becomes a push button labelled "..." with a font size of
                    // 8. Column 3 is read-only by default, so Initialize re-enables this one cell
                    // for EQLN after the import.
                    GridStyleHelper.MakePushButtonCellType_Raised(out pEqlnItems[cnt], GridRangeInfo.Cell(4, 3), "...");
                    pEqlnItems[cnt].StyleInfo.Font.Size = 8;
                    gridParam.m_aGridRangeStyles.Add(pEqlnItems[cnt++]);
                    break;

                case D_GMAT_MODEL._P_LSAND:
                case D_GMAT_MODEL._P_STIFF:
                case D_GMAT_MODEL._P_SILT:
                case D_GMAT_MODEL._P_WEAKR:
                case D_GMAT_MODEL._P_VUGGY1:
                    
                    // The p-y layout uses bold header rows 1 and 8, spanning all columns, and a
                    // material-type combo that spans the value and unit columns of row 2.
                    GridRangeInfo coveredRange5 = GridRangeInfo.Cells(1, nColFirstIndex, 1, nColFirstIndex + 2);
                    gridParam.m_aCoveredRangeInfo.Add(coveredRange5);
                    GridRangeInfo coveredRange6 = GridRangeInfo.Cells(2, nColFirstIndex + 1, 2, nColFirstIndex + 2);
                    gridParam.m_aCoveredRangeInfo.Add(coveredRange6);
                    GridRangeInfo coveredRange7 = GridRangeInfo.Cells(8, nColFirstIndex, 8, nColFirstIndex + 2);
                    gridParam.m_aCoveredRangeInfo.Add(coveredRange7);

                    // Three styles are needed: the bold header in row 1, the material-type combo
                    // in row 2 and the bold header in row 8. A single combo table serves the
                    // combo.
                    int nPlItems = 3;
                    int nPlCombo = 1;
                    int nPlCnt=0;
                    int nPlCntCombo=0;

                    GridRangeStyle[] pPlItems = new GridRangeStyle[nPlItems];
                    System.Data.DataTable[] pPlDTable=new System.Data.DataTable[nPlCombo];

                    GridStyleHelper.MakeStaticCellType_RegularFont(out pPlItems[nPlCnt], GridRangeInfo.Cells(1, 1, 1, 3), TM._LS("IDS_SWX_COMM_P-Y_ANALYSIS"));
                    pPlItems[nPlCnt].StyleInfo.Font.Bold = true;
                    gridParam.m_aGridRangeStyles.Add(pPlItems[nPlCnt++]);

                    pPlDTable[nPlCntCombo] = new System.Data.DataTable(TM._LS("IDS_SWX_COMM_TYPE_MATERIAL"));
                    // The value column is UInt32 here, unlike the Int32 combos of CSLSN and EQLN,
                    // to agree with the uint combo type below and the uint unboxing in SaveData.
                    pPlDTable[nPlCntCombo].Columns.Add(new System.Data.DataColumn("value", System.Type.GetType("System.UInt32")));
                    pPlDTable[nPlCntCombo].Columns.Add(new System.Data.DataColumn("display", System.Type.GetType("System.String")));

                    // The values must match GetNumBySoliType, which turns display text back into 0
                    // or 1.
                    switch (nType)
                    {
                        case D_GMAT_MODEL._P_LSAND:
                            pPlDTable[nPlCntCombo].Rows.Add(new object[] { 0, TM._LS("IDS_CMD_GMAT_CLAY_WEAK") });
                            pPlDTable[nPlCntCombo].Rows.Add(new object[] { 1, TM._LS("IDS_CMD_GMAT_CLAY_SOLID") });
                            break;
                        case D_GMAT_MODEL._P_STIFF:
                            pPlDTable[nPlCntCombo].Rows.Add(new object[] { 0, TM._LS("IDS_CMD_GMAT_SANDY_SOIL") + " (Reese et al.)" });
                            pPlDTable[nPlCntCombo].Rows.Add(new object[] { 1, TM._LS("IDS_CMD_GMAT_SANDY_SOIL") + " (API)" });
                            break;
                        case D_GMAT_MODEL._P_SILT:
                            pPlDTable[nPlCntCombo].Rows.Add(new object[] { 0, TM._LS("IDS_CMD_GMAT_SILT") });
                            break;
                        case D_GMAT_MODEL._P_WEAKR:
                        case D_GMAT_MODEL._P_VUGGY1:
                            // These two display texts are literals. GetNumBySoliType compares the
                            // WeakRock text literally, so any change to either string here needs
                            // the same change there.
                            pPlDTable[nPlCntCombo].Rows.Add(new object[] { 0, ("Vuggy Limestone") });
                            pPlDTable[nPlCntCombo].Rows.Add(new object[] { 1, ("WeakRock") });
                            break;
                    }

                    // The combo covers columns 2 and 3 of row 2, the same cells merged by the
                    // covered range above, so the material name has the full width.
                    GridStyleHelper.MakeComboCellType_Exclusive(out pPlItems[nPlCnt], GridRangeInfo.Cells(2, 2, 2, 3), typeof(uint));
                    pPlItems[nPlCnt].StyleInfo.DataSource = pPlDTable[nPlCntCombo++];
                    gridParam.m_aGridRangeStyles.Add(pPlItems[nPlCnt++]);

                    GridStyleHelper.MakeStaticCellType_RegularFont(out pPlItems[nPlCnt], GridRangeInfo.Cells(8, 1, 8, 3), TM._LS("IDS_CMD_GMAT_ELASTICITY_ANALYSIS"));
                    pPlItems[nPlCnt].StyleInfo.Font.Bold = true;
                    gridParam.m_aGridRangeStyles.Add(pPlItems[nPlCnt++]);

                    break;

                case D_GMAT_MODEL._D_MIN:
                    // D_MIN puts its safety-factor checkbox in row 11, after ten parameter rows.
                    // Cohesion and friction angle follow in rows 12 and 13.
                    GridRangeStyle[] pMSCStyles = new GridRangeStyle[1];
                    GridStyleHelper.MakeCheckCellType_NumTypeValue(out pMSCStyles[0], GridRangeInfo.Cell(11, 1));
                    pMSCStyles[0].StyleInfo.Description = TM._LS("안전율(Mohr-Coulomb)계산", "IDS_CMD_GMAT_SAFETYCALC");

                    gridParam.m_aGridRangeStyles.Add(pMSCStyles[0]);
                    GridRangeInfo coveredRange4 = GridRangeInfo.Cells(11, nColFirstIndex, 11, nColFirstIndex+2);
                    gridParam.m_aCoveredRangeInfo.Add(coveredRange4);
                    break;

                case D_GMAT_MODEL._TRESC:
                case D_GMAT_MODEL._MIESE:
                    // TRESC and MIESE share one layout: yield stress in row 1, the safety-factor
                    // checkbox in row 2, then cohesion and friction angle in rows 3 and 4.
                    GridRangeStyle[] pMisesStyles = new GridRangeStyle[1];
                    GridStyleHelper.MakeCheckCellType_NumTypeValue(out pMisesStyles[0], GridRangeInfo.Cell(2, 1));
                    pMisesStyles[0].StyleInfo.Description = TM._LS("안전율(Mohr-Coulomb)계산", "IDS_CMD_GMAT_SAFETYCALC");

                    gridParam.m_aGridRangeStyles.Add(pMisesStyles[0]);
                    GridRangeInfo coveredRange10 = GridRangeInfo.Cells(2, nColFirstIndex, 2, nColFirstIndex + 2);
                    gridParam.m_aCoveredRangeInfo.Add(coveredRange10);
                    break;

                case D_GMAT_MODEL._HSOIL:
                    // HSOIL has five parameter rows, so its safety-factor checkbox lands in row 6,
                    // the same row as in MOHRC. This is why both models share the row-6 handler
                    // and the same hidden range.
                    GridRangeStyle[] pHoekStyles = new GridRangeStyle[1];
                    GridStyleHelper.MakeCheckCellType_NumTypeValue(out pHoekStyles[0], GridRangeInfo.Cell(6, 1));
                    pHoekStyles[0].StyleInfo.Description = TM._LS("안전율(Mohr-Coulomb)계산", "IDS_CMD_GMAT_SAFETYCALC");

                    gridParam.m_aGridRangeStyles.Add(pHoekStyles[0]);
                    GridRangeInfo coveredRange8 = GridRangeInfo.Cells(6, nColFirstIndex, 6, nColFirstIndex + 2);
                    gridParam.m_aCoveredRangeInfo.Add(coveredRange8);
                    break;

                case D_GMAT_MODEL._ELAST:
                    // ELAST has two parameter rows, so its safety-factor checkbox is row 3, with
                    // cohesion and friction in rows 4 and 5.
                    GridRangeStyle[] pElstStyles = new GridRangeStyle[1];
                    GridStyleHelper.MakeCheckCellType_NumTypeValue(out pElstStyles[0], GridRangeInfo.Cell(3, 1));
                    pElstStyles[0].StyleInfo.Description = TM._LS("안전율(Mohr-Coulomb)계산", "IDS_CMD_GMAT_SAFETYCALC");

                    gridParam.m_aGridRangeStyles.Add(pElstStyles[0]);
                    GridRangeInfo coveredRange9 = GridRangeInfo.Cells(3, nColFirstIndex, 3, nColFirstIndex + 2);
                    gridParam.m_aCoveredRangeInfo.Add(coveredRange9);
                    break;
            }

            // Read-only settings and row hiding work on the built grid, so they must follow this
            // import.
            GridManager.SetImportGridParam(gridParam);

            // Rows hidden here still exist in the grid. SetTableData below still writes into them,
            // and SaveData reads the safety-factor rows only in the tunnel module.
            UpdateCurModule(nType);

            // Columns 1 and 3 are read-only by default. Only the checkbox cells listed below are
            // re-enabled in column 1.
            GridManager.SetReadOnly(1, true);
            GridManager.SetReadOnly(3, true);

            switch (nType)
            {
                // MOHRC re-enables its three checkboxes in column 1: dilatancy in row 4, tensile
                // strength in row 5 and safety factor in row 6. HYPBC re-enables Kur, Kb and its
                // safety checkbox in the same way.
                case D_GMAT_MODEL._MOHRC: GridManager.SetReadOnly(4, 1, false); GridManager.SetReadOnly(5, 1, false); GridManager.SetReadOnly(6, 1, false); break;
                case D_GMAT_MODEL._HYPBC: GridManager.SetReadOnly(4, 1, false); GridManager.SetReadOnly(5, 1, false); GridManager.SetReadOnly(10, 1, false); break;
                case D_GMAT_MODEL._TRESC: case D_GMAT_MODEL._MIESE: GridManager.SetReadOnly(2, 1, false); break;
                case D_GMAT_MODEL._ELAST: GridManager.SetReadOnly(3, 1, false); break;
                case D_GMAT_MODEL._DRUCK: GridManager.SetReadOnly(4, 1, false); GridManager.SetReadOnly(5, 1, false); break;
                // Helper-based models decide their own editable cells. Each helper receives the
                // edit manager by reference and unlocks whichever cells its layout needs.
                case D_GMAT_MODEL._MODMH: GridDHelperMODMH.SetFEMGridReadOnlyCell(ref GridManager); break;
                case D_GMAT_MODEL._CCLAY: GridManager.SetReadOnly(6, 1, false); break;
                case D_GMAT_MODEL._SOHTA: GridDHelperSOHTA.SetFEMGridReadOnlyCell(ref GridManager); break;
                case D_GMAT_MODEL._SOHTP: GridDHelperSOHTP.SetFEMGridReadOnlyCell(ref GridManager); break;
                case D_GMAT_MODEL._LEMMC: GridDHelperLEMMC.SetFEMGridReadOnlyCell(ref GridManager); break;
                // Row 7 is always hidden for LEMHB.
                case D_GMAT_MODEL._LEMHB: GridDHelperLEMHB.SetFEMGridReadOnlyCell(ref GridManager); GridManager.ShowHideRow(7, false); break;
                case D_GMAT_MODEL._LEMSP: GridDHelperLEMSP.SetFEMGridReadOnlyCell(ref GridManager); break;
                case D_GMAT_MODEL._CSLCL: GridDHelperCSLCL.SetFEMGridReadOnlyCell(ref GridManager); break;
                // EQLN re-enables column 3 of row 4 as well as the checkbox, so the "..." button
                // stays clickable despite the read-only unit column.
                case D_GMAT_MODEL._EQLN: GridManager.SetReadOnly(4, 1, false); GridManager.SetReadOnly(4, 3, false); break;
                case D_GMAT_MODEL._D_MIN: GridManager.SetReadOnly(11, 1, false); break;
                case D_GMAT_MODEL._HSOIL: GridManager.SetReadOnly(6, 1, false); break;
            }

            // SetTableData sees the same model and a non-empty grid here, so it fills in the
            // values instead of calling Initialize again.
            SetTableData(nType, Model);

            // The delegates are assigned, not added, so repeated calls to Initialize do not stack
            // handlers.
            GridManager.CELLButtonClicked = new GridEditManager._DCellButtonClicked(OnCSPGridellButtonClicked);
            // Each handler branches on _gmatModel at the time of the event, so it always acts on
            // the layout built most recently.
            GridManager.CELLCanged = new GridEditManager._DCellChanged(OnFEMGridCellChanged);
            GridManager.CELLMoved = new GridEditManager._DCellMoved(OnCellMoved);
            GridManager.CELLEditingComplete = new MAF.UI.Forms.Grid.GridEditManager._DCellEditingComplete(OnEditingComplete);
        }

        /// <summary>
        /// This hides rows by analysis module and nation. For modules other than 1 and 16, it hides
        /// the safety-factor block of the models listed below.
        /// </summary>
        private void UpdateCurModule(gdbAdapter.D_GMAT_MODEL nType)
        {
            DBAdapter dbInst = DBAdapter.GetDocPoint();
            dbInst.isConnectDB();

            uint uiModule = 0;
            uint uiType = 0;
            // The module is read again here rather than passed in. If the read fails, no row is
            // hidden and every row stays visible.
            if (false == dbInst.mainAdapter.GetCurProjModule(ref uiModule, ref uiType))
            {
                return;
            }

            // For nation codes other than the three listed below, the pile module hides no rows at
            // all before returning.
            if (uiModule == (uint)D_PGM_MODULE_TYPE._PILE)
            {
                EN_NATION_CODE code = DBAdapter.GetNationCode();
                if (code == EN_NATION_CODE.NATION_KOR || code == EN_NATION_CODE.NATION_USA || code == EN_NATION_CODE.NATION_IND)
                {
                    // With the module-16 layout and these nation codes, rows 8 and 9 are hidden
                    // whatever the material model is. The method returns here, so the
                    // safety-factor rows below stay visible in this module.
                    GridManager.ShowHideRow(8, false);
                    GridManager.ShowHideRow(9, false);
                }

                return;
            }
            else if (uiModule == (uint)D_PGM_MODULE_TYPE._TUNNEL)
            {
                // Module 1 is the only module whose safety-factor rows SaveData reads back
                // (bIsGTSModule). So this module keeps them visible, and every other module falls
                // through and hides them.
                return;
            }

            // Both values stay 0 for models not listed below, so the loop runs zero times and
            // nothing is hidden.
            int nStartRow = 0;
            int nEndRow = 0;

            // Each range starts at the safety-factor checkbox row and ends one past the
            // friction-angle row. These are the rows laid out in Initialize and filled in
            // SetTableData. For example, MOHRC hides rows 6, 7 and 8: the checkbox, the cohesion
            // and the friction angle.
            switch (nType)
            {
                case D_GMAT_MODEL._TRESC: case D_GMAT_MODEL._MIESE: nStartRow = 2; nEndRow = 5; break;
                case D_GMAT_MODEL._ELAST: nStartRow = 3; nEndRow = 6; break;
                case D_GMAT_MODEL._DRUCK: nStartRow = 5; nEndRow = 8; break;
                case D_GMAT_MODEL._MOHRC: case D_GMAT_MODEL._HSOIL: nStartRow = 6; nEndRow = 9; break;
                case D_GMAT_MODEL._HYPBC: nStartRow = 10; nEndRow = 13; break;
                case D_GMAT_MODEL._D_MIN: nStartRow = 11; nEndRow = 14; break;
            }

            // The loop runs from nStartRow up to, but not including, nEndRow. That is three rows
            // for every listed model: the checkbox row, the cohesion row and the friction row.
            for (int i = nStartRow; i < nEndRow; i++)
            {
                GridManager.ShowHideRow(i, false);
            }
        }

        /// <summary>
        /// This writes the record's values into a grid already built for the same model. Labels and
        /// units are written together with the values.
        /// </summary>
        public void SetTableData(gdbAdapter.D_GMAT_MODEL nType, System.Object Model)
        {
            // The row height given to every filled row. It is the same 20 used when Initialize
            // laid the rows out, so refilling does not change the row sizes.
            int nRowHeight = 20;
            // Initialize calls back into this method once _gmatModel is set and the grid has rows,
            // so this branch only rebuilds when the model changed or the grid is empty.
            if (_gmatModel != nType || GridManager.GetDataRowCount() == 0)
            {
                // CSLEK and CSLEL have zero data rows, so GetDataRowCount stays 0 after
                // Initialize. Without this return, Initialize and SetTableData would keep calling
                // each other.
                if (_gmatModel == nType)
                {
                    if (nType == gdbAdapter.D_GMAT_MODEL._CSLEK || nType == gdbAdapter.D_GMAT_MODEL._CSLEL)
                        return;
                }

                // Initialize ends by calling SetTableData again, which then fills the values
                // through the switch below. Returning here avoids filling them twice.
                Initialize(nType, Model);
                return;
            }

            // The row order in each case below must match the layout built in Initialize and the
            // offsets read back in SaveData. Moving a row in one place means moving it in all
            // three.
            int RowFirstIndex = GridManager.GetDataRowFirstIndex();
            int ColFirstIndex = GridManager.GetDataColFirstIndex();

            // The raw grid model is used wherever a single cell's Enabled flag, Clickable flag or
            // colour must be set directly rather than through the edit manager.
            GridModel gridModel = GridManager.GetGridModel();
            
            switch (_gmatModel)
            {
                case D_GMAT_MODEL._ELAST:
                    // With the as cast, a record of another type gives null, and the first field
                    // access below then throws NullReferenceException. Model must therefore be the
                    // record that matches the model type.
                    gdbAdapter.T_GMAT_MODEL_ELAST_CS elastGmat = Model as gdbAdapter.T_GMAT_MODEL_ELAST_CS;

                    // RowFirstIndex starts at 1 and is post-incremented after each write, so ELAST
                    // fills rows 1 and 2 this way before switching to absolute rows.
                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, RowFirstIndex++, ColFirstIndex, TM._LS("IDS_CMD_GMAT_ELASTICITY_COFF_VARIATION"), elastGmat.dIncElasticity, D_UNITSYS._ELAST);

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, RowFirstIndex++, ColFirstIndex, TM._LS("IDS_CMD_GMAT_STANDARD_HEIGHT"), elastGmat.dRefHeight, D_UNITSYS._LENGTH);

                    // From here on, absolute row numbers are used. They must agree with the
                    // checkbox rows set in Initialize, for example row 3 for ELAST.
                    GridManager.SetRowHeight(3, nRowHeight);
                    GridManager.SetDataValue(3, ColFirstIndex, (elastGmat.bSafetyFactor ? "1" : "0"));
                    GridManager.SetRowHeight(4, nRowHeight);
                    // The cohesion and friction-angle value cells are enabled only while the
                    // safety-factor flag is set. This matches the checkbox state written into row
                    // 3 just above.
                    gridModel[4, 2].Enabled = elastGmat.bSafetyFactor;
                    // A disabled value cell takes the colour of the unit cell beside it, so it
                    // looks like the read-only columns.
                    gridModel[4, 2].BackColor = elastGmat.bSafetyFactor ? Color.White : gridModel[4, 3].BackColor;
                    GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, 4, ColFirstIndex, TM._LS("점착력(C)", "IDS_CMD_GMAT_COH"), elastGmat.dCohesion, D_UNITSYS._ELAST);
                    GridManager.SetRowHeight(5, nRowHeight);

                    gridModel[5, 2].Enabled = elastGmat.bSafetyFactor;
                    gridModel[5, 2].BackColor = elastGmat.bSafetyFactor ? Color.White : gridModel[5, 3].BackColor;
                    GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, 5, ColFirstIndex, TM._LS("내부마찰각(φ)", "IDS_CMD_GMAT_INTERFRICT"), elastGmat.dFrictionAngle, D_UNITSYS._DEGREE);
                    break;

                case D_GMAT_MODEL._DRUCK:
                    gdbAdapter.T_GMAT_MODEL_DRUCK_CS druckGmat = Model as gdbAdapter.T_GMAT_MODEL_DRUCK_CS;

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, RowFirstIndex++, ColFirstIndex, TM._LS("IDS_CMD_GMAT_ELASTICITY_COFF_VARIATION"), druckGmat.dIncElasticity, D_UNITSYS._ELAST);

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, RowFirstIndex++, ColFirstIndex, TM._LS("IDS_CMD_GMAT_COHESION_VARIATION"), druckGmat.dIncCohesion, D_UNITSYS._ELAST);

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, RowFirstIndex++, ColFirstIndex, TM._LS("IDS_CMD_GMAT_STANDARD_HEIGHT"), druckGmat.dRefHeight, D_UNITSYS._LENGTH);

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    // Passing the flag string as the label argument puts "1" or "0" into the
                    // checkbox cell in column 1, with the dilatancy angle and its degree unit in
                    // the next two columns. Every optional-value row below is filled with the same
                    // pattern.
                    GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, RowFirstIndex++, ColFirstIndex, druckGmat.bDilatancyAngle ? "1" : "0", druckGmat.dDilatancyAngle, D_UNITSYS._DEGREE);
                    
                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);

                    // The safety-factor row gets only its checkbox value. Its other cells are
                    // merged into the covered range set up in Initialize.
                    GridManager.SetDataValue(RowFirstIndex++, ColFirstIndex, (druckGmat.bSafetyFactor ? "1" : "0"));
                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    // At this point RowFirstIndex is 6, so the absolute index 6 and the running
                    // index name the same cohesion row. The friction row follows as row 7.
                    gridModel[6, 2].Enabled = druckGmat.bSafetyFactor;
                    gridModel[6, 2].BackColor = druckGmat.bSafetyFactor ? Color.White : gridModel[6, 3].BackColor;
                    GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, RowFirstIndex++, ColFirstIndex, TM._LS("점착력(C)", "IDS_CMD_GMAT_COH"), druckGmat.dCohesion, D_UNITSYS._ELAST);

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    gridModel[7, 2].Enabled = druckGmat.bSafetyFactor;
                    gridModel[7, 2].BackColor = druckGmat.bSafetyFactor ? Color.White : gridModel[7, 3].BackColor;
                    GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, RowFirstIndex++, ColFirstIndex, TM._LS("내부마찰각(φ)", "IDS_CMD_GMAT_INTERFRICT"), druckGmat.dFrictionAngle, D_UNITSYS._DEGREE);
                    break;

                case D_GMAT_MODEL._MOHRC:
                    gdbAdapter.T_GMAT_MODEL_MOHRC_CS mohrcGmat = Model as gdbAdapter.T_GMAT_MODEL_MOHRC_CS;

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, RowFirstIndex++, ColFirstIndex, TM._LS("IDS_CMD_GMAT_ELASTICITY_COFF_VARIATION"), mohrcGmat.dIncElasticity, D_UNITSYS._ELAST);

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, RowFirstIndex++, ColFirstIndex, TM._LS("IDS_CMD_GMAT_COHESION_VARIATION"), mohrcGmat.dIncCohesion, D_UNITSYS._ELAST);

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, RowFirstIndex++, ColFirstIndex, TM._LS("IDS_CMD_GMAT_STANDARD_HEIGHT"), mohrcGmat.dRefHeight, D_UNITSYS._LENGTH);

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    // MOHRC's dilatancy checkbox and value go into row 4, the fourth running row.
                    // After this line the method uses absolute rows only.
                    GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, RowFirstIndex++, ColFirstIndex, mohrcGmat.bDilatancyAngle ? "1" : "0", mohrcGmat.dDilatancyAngle, D_UNITSYS._DEGREE);

                    // The tensile-strength row writes its checkbox, value and unit cell by cell
                    // rather than through a helper.
                    GridManager.SetRowHeight(5, nRowHeight);
                    GridManager.SetDataValue(5, 1, (mohrcGmat.bTensileStrength ? "1" : "0"));
                    gridModel[5, 2].Enabled = mohrcGmat.bTensileStrength;
                    gridModel[5, 2].BackColor = mohrcGmat.bTensileStrength ? Color.White : gridModel[5, 3].BackColor;
                    GridManager.SetDataValue(5, 2, mohrcGmat.dTensileStrength);
                    // The unit cell shows the unit text for stress in the current unit system.
                    GridManager.SetDataValue(5, 3, cAdapter.GetUnitSystem(D_UNITSYS._STRESS));

                    GridManager.SetRowHeight(6, nRowHeight);
                    // From the safety-factor checkbox in row 6, MOHRC uses absolute rows 6, 7 and
                    // 8. These are the same rows UpdateCurModule hides and SaveData reads at
                    // offsets 5 to 7.
                    GridManager.SetDataValue(6, ColFirstIndex, (mohrcGmat.bSafetyFactor ? "1" : "0"));
                    GridManager.SetRowHeight(7, nRowHeight);
                    gridModel[7, 2].Enabled = mohrcGmat.bSafetyFactor;
                    gridModel[7, 2].BackColor = mohrcGmat.bSafetyFactor ? Color.White : gridModel[7, 3].BackColor;
                    GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, 7, ColFirstIndex, TM._LS("점착력(C)", "IDS_CMD_GMAT_COH"), mohrcGmat.dCohesion, D_UNITSYS._ELAST);

                    GridManager.SetRowHeight(8, nRowHeight);
                    gridModel[8, 2].Enabled = mohrcGmat.bSafetyFactor;
                    gridModel[8, 2].BackColor = mohrcGmat.bSafetyFactor ? Color.White : gridModel[8, 3].BackColor;
                    GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, 8, ColFirstIndex, TM._LS("내부마찰각(φ)", "IDS_CMD_GMAT_INTERFRICT"), mohrcGmat.dFrictionAngle, D_UNITSYS._DEGREE);
                    break;

                case D_GMAT_MODEL._TRESC:
                case D_GMAT_MODEL._MIESE:
                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    // TRESC and MIESE are both read through the TRESC record type: yield stress in
                    // row 1, safety flag in row 2, cohesion and friction angle in rows 3 and 4.
                    GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, RowFirstIndex++, ColFirstIndex, TM._LS("IDS_CMD_GMAT_YIELD_STRESS"), ((gdbAdapter.T_GMAT_MODEL_TRESC_CS)Model).dTensileStrength, D_UNITSYS._STRESS);

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    GridManager.SetDataValue(RowFirstIndex++, ColFirstIndex, ( ((gdbAdapter.T_GMAT_MODEL_TRESC_CS)Model).bSafetyFactor ? "1" : "0" ));

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    gridModel[3, 2].Enabled = ((gdbAdapter.T_GMAT_MODEL_TRESC_CS)Model).bSafetyFactor;
                    gridModel[3, 2].BackColor = ((gdbAdapter.T_GMAT_MODEL_TRESC_CS)Model).bSafetyFactor ? Color.White : gridModel[3, 3].BackColor;
                    GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, RowFirstIndex++, ColFirstIndex, TM._LS("점착력(C)", "IDS_CMD_GMAT_COH"), ((gdbAdapter.T_GMAT_MODEL_TRESC_CS)Model).dCohesion, D_UNITSYS._ELAST);

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    gridModel[4, 2].Enabled = ((gdbAdapter.T_GMAT_MODEL_TRESC_CS)Model).bSafetyFactor;
                    gridModel[4, 2].BackColor = ((gdbAdapter.T_GMAT_MODEL_TRESC_CS)Model).bSafetyFactor ? Color.White : gridModel[4, 3].BackColor;
                    GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, RowFirstIndex++, ColFirstIndex, TM._LS("내부마찰각(φ)", "IDS_CMD_GMAT_INTERFRICT"), ((gdbAdapter.T_GMAT_MODEL_TRESC_CS)Model).dFrictionAngle, D_UNITSYS._DEGREE);
                    break;

                case D_GMAT_MODEL._HSOIL:
                    gdbAdapter.T_GMAT_MODEL_HOEKB_CS hoekGmat = Model as gdbAdapter.T_GMAT_MODEL_HOEKB_CS;

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    // The NonType helper takes no unit-system argument and is used for values
                    // shown without a unit, such as these m and s values.
                    GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, RowFirstIndex++, ColFirstIndex, TM._LS("IDS_CMD_GMAT_INITIAL_M"), hoekGmat.dInitial_m);

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, RowFirstIndex++, ColFirstIndex, TM._LS("IDS_CMD_GMAT_INITIAL_S"), hoekGmat.dInitial_s);

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, RowFirstIndex++, ColFirstIndex, TM._LS("IDS_CMD_GMAT_REMAIN_M"), hoekGmat.dResidual_m);

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, RowFirstIndex++, ColFirstIndex, TM._LS("IDS_CMD_GMAT_REMAIN_S"), hoekGmat.dResidual_s);

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, RowFirstIndex++, ColFirstIndex, TM._LS("IDS_CMD_GMAT_STRENGTH_UNCONFINED_COMPRESSION") + " (σc)", hoekGmat.dCompStrength, D_UNITSYS._STRESS);

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    // HSOIL's safety flag lands in row 6, after the five parameter rows. Cohesion
                    // and friction angle then fill rows 7 and 8.
                    GridManager.SetDataValue(RowFirstIndex++, ColFirstIndex, (hoekGmat.bSafetyFactor ? "1" : "0"));

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    gridModel[7, 2].Enabled = hoekGmat.bSafetyFactor;
                    gridModel[7, 2].BackColor = hoekGmat.bSafetyFactor ? Color.White : gridModel[7, 3].BackColor;
                    GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, RowFirstIndex++, ColFirstIndex, TM._LS("점착력(C)", "IDS_CMD_GMAT_COH"), hoekGmat.dCohesion, D_UNITSYS._ELAST);

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    gridModel[8, 2].Enabled = hoekGmat.bSafetyFactor;
                    gridModel[8, 2].BackColor = hoekGmat.bSafetyFactor ? Color.White : gridModel[8, 3].BackColor;
                    GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, RowFirstIndex++, ColFirstIndex, TM._LS("내부마찰각(φ)", "IDS_CMD_GMAT_INTERFRICT"), hoekGmat.dFrictionAngle, D_UNITSYS._DEGREE);
                    break;

                case D_GMAT_MODEL._CCLAY:
                    gdbAdapter.T_GMAT_MODEL_CCLAY_CS cclayGmat = Model as gdbAdapter.T_GMAT_MODEL_CCLAY_CS;

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    // The five CCLAY ratios and slopes are written without units. Only pc in row 6
                    // carries a stress unit.
                    GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, RowFirstIndex++, ColFirstIndex, TM._LS("IDS_CMD_GMAT_CONSOLIDATION_OVER") + " (OCR)", cclayGmat.dOverConsolRatio);

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, RowFirstIndex++, ColFirstIndex, TM._LS("IDS_CMD_GMAT_CONSOLIDATION_NORMAL_SLOPE") + " (λ)", cclayGmat.dSlopConsolLine);

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, RowFirstIndex++, ColFirstIndex, TM._LS("IDS_CMD_GMAT_CONSOLIDATION_OVER_SLOPE") + " (K)", cclayGmat.dSlopConsolOver);

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, RowFirstIndex++, ColFirstIndex, TM._LS("IDS_CMD_GMAT_CRITICALSTATEVOL") + " (τ)", cclayGmat.dCriticalStateVol);

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, RowFirstIndex++, ColFirstIndex, TM._LS("IDS_CMD_GMAT_SLOPCRITICALLINE") + " (M)", cclayGmat.dSlopCriticalLine);

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    // Row 6 holds the user pc checkbox in column 1 and the pc value beside it. The
                    // value cell's enabled state was already set from bUserPc in Initialize.
                    GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, RowFirstIndex++, ColFirstIndex, (cclayGmat.bUserPc ? "1" : "0"), cclayGmat.dPc, D_UNITSYS._STRESS);
                    break;

                case D_GMAT_MODEL._MCLAY:
                    // Helpers receive the running row and column indices by reference, so they
                    // start at row 1 and advance the indices as they fill.
                    GridDHelperMCLAY.SetFEMGridTableData(ref GridManager, Model, ref RowFirstIndex, ref ColFirstIndex, nRowHeight);
                    break;

                case D_GMAT_MODEL._SOHTA:
                    // The SOHT helpers also receive the parent form, alongside the edit manager
                    // and the record.
                    GridDHelperSOHTA.SetFEMGridTableData(this._parentForm, ref GridManager, Model, ref RowFirstIndex, ref ColFirstIndex, nRowHeight);
                    break;

                case D_GMAT_MODEL._SOHTP:
                    GridDHelperSOHTP.SetFEMGridTableData(this._parentForm, ref GridManager, Model, ref RowFirstIndex, ref ColFirstIndex, nRowHeight);
                    break;

                case D_GMAT_MODEL._HYPBC:
                    gdbAdapter.T_GMAT_MODEL_HYPBC_CS hypbcGmat = Model as gdbAdapter.T_GMAT_MODEL_HYPBC_CS;

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, RowFirstIndex++, ColFirstIndex, TM._LS("IDS_CMD_GMAT_INITIAL_LOADING_COFF") + " (K)", hypbcGmat.dInitBulkModul);

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, RowFirstIndex++, ColFirstIndex, TM._LS("IDS_CMD_GMAT_INITIAL_STRONG_INDEX") + " (n)", hypbcGmat.dExponent_n);

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, RowFirstIndex++, ColFirstIndex, TM._LS("IDS_CMD_GMAT_DESTROY_RATIO") + " (Rf)", hypbcGmat.dFailureRatio);

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    // Row 4 carries the Kur flag in column 1 and Kur in column 2. Row 5 does the
                    // same for Kb, with no unit for either value.
                    GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, RowFirstIndex++, ColFirstIndex, (hypbcGmat.bUserKur ? "1" : "0"), hypbcGmat.dKur);

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, RowFirstIndex++, ColFirstIndex, (hypbcGmat.bUserKb ? "1" : "0"), hypbcGmat.dKb);

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    // Row 6 holds exponent m. Initialize tied its value cell to the Kb flag, so it
                    // is editable only while Kb is checked.
                    GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, RowFirstIndex++, ColFirstIndex, TM._LS("IDS_CMD_GMAT_MASS_COFF_INDEX") + " (m)", hypbcGmat.dExponent_m);

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, RowFirstIndex++, ColFirstIndex, TM._LS("IDS_CMD_GMAT_INITIAL_TANGENT_COFF"), hypbcGmat.dMinTangentModulus, D_UNITSYS._STRESS);

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, RowFirstIndex++, ColFirstIndex, TM._LS("IDS_CMD_GMAT_PRESSURE_CANCEL_SUPPORT") + " (σmin)", hypbcGmat.dMinConfStress, D_UNITSYS._STRESS);

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, RowFirstIndex++, ColFirstIndex, TM._LS("IDS_CMD_GMAT_PRESSURE_ATMOSPHERE") + " (Pa)", hypbcGmat.dAtmPressure, D_UNITSYS._STRESS);

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    // The safety-factor checkbox is row 10, with cohesion in row 11 and friction
                    // angle in row 12.
                    GridManager.SetDataValue(RowFirstIndex++, ColFirstIndex, hypbcGmat.bSafetyFactor ? "1" : "0");
                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    gridModel[11, 2].Enabled = hypbcGmat.bSafetyFactor;
                    gridModel[11, 2].BackColor = hypbcGmat.bSafetyFactor ? Color.White : gridModel[11, 3].BackColor;
                    GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, RowFirstIndex++, ColFirstIndex, TM._LS("점착력(C)", "IDS_CMD_GMAT_COH"), hypbcGmat.dCohesion, D_UNITSYS._ELAST);

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    gridModel[12, 2].Enabled = hypbcGmat.bSafetyFactor;
                    gridModel[12, 2].BackColor = hypbcGmat.bSafetyFactor ? Color.White : gridModel[12, 3].BackColor;
                    GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, RowFirstIndex++, ColFirstIndex, TM._LS("내부마찰각(φ)", "IDS_CMD_GMAT_INTERFRICT"), hypbcGmat.dFrictionAngle, D_UNITSYS._DEGREE);
                    break;

                case D_GMAT_MODEL._MODMH:
                    GridDHelperMODMH.SetFEMGridTableData(ref GridManager, Model,ref RowFirstIndex, ref ColFirstIndex, nRowHeight);
                    break;

                case D_GMAT_MODEL._D_MIN:
                    gdbAdapter.T_GMAT_MODEL_D_MIN_CS dminGmat = Model as gdbAdapter.T_GMAT_MODEL_D_MIN_CS;

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    // D_MIN fills ten parameter rows, mixing stress-unit values with unitless
                    // coefficients, before its safety block.
                    GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, RowFirstIndex++, ColFirstIndex, TM._LS("초기탄성계수 (D0)", "IDS_CMD_GMAT_INITMODULUS"), dminGmat.dInitModulusDeform, D_UNITSYS._STRESS);

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, RowFirstIndex++, ColFirstIndex, TM._LS("한계탄성계수 (Df)", "IDS_CMD_GMAT_CRITICALMODULUS"), dminGmat.dCritcalModulusDeform, D_UNITSYS._STRESS);

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, RowFirstIndex++, ColFirstIndex, TM._LS("비선형재료계수 (m)", "IDS_CMD_GMAT_NONLINEAR_PROP_M"), dminGmat.dNonlinearPropM);

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, RowFirstIndex++, ColFirstIndex, TM._LS("초기포아송비 (u0)", "IDS_CMD_GMAT_INITPOISSRATIO"), dminGmat.dInitPoissRatio);

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, RowFirstIndex++, ColFirstIndex, TM._LS("한계포아송비 (uf)", "IDS_CMD_GMAT_CRITCALPOISSRATIO"), dminGmat.dCritcalPoissRatio);

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, RowFirstIndex++, ColFirstIndex, TM._LS("비선형재료계수 (Rn)", "IDS_CMD_GMAT_NONLINEAR_PROP_RN"), dminGmat.dNonlinearPropRn);

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, RowFirstIndex++, ColFirstIndex, TM._LS("전단강도 (TR)", "IDS_CMD_GMAT_SHEARSTRENGTH"), dminGmat.dShearStrength, D_UNITSYS._STRESS);

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, RowFirstIndex++, ColFirstIndex, TM._LS("인장강도 (σT)", "IDS_CMD_GMAT_TENSILESTRENGTH"), dminGmat.dTensileStrength, D_UNITSYS._STRESS);

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, RowFirstIndex++, ColFirstIndex, TM._LS("모아원계수 (a)", "IDS_CMD_GMAT_MOHRENPARAM"), dminGmat.dMohrEnParam);

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, RowFirstIndex++, ColFirstIndex, TM._LS("완충지수 (k)", "IDS_CMD_GMAT_RELAXFACTOR"), dminGmat.dRelaxFactor);

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    // Row 11 holds the safety flag. Rows 12 and 13 hold cohesion and friction
                    // angle, and their value cells follow the flag.
                    GridManager.SetDataValue(RowFirstIndex++, ColFirstIndex, dminGmat.bSafetyFactor ? "1" : "0");
                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    gridModel[12, 2].Enabled = dminGmat.bSafetyFactor;
                    gridModel[12, 2].BackColor = dminGmat.bSafetyFactor ? Color.White : gridModel[12, 3].BackColor;
                    GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, RowFirstIndex++, ColFirstIndex, TM._LS("점착력(C)", "IDS_CMD_GMAT_COH"), dminGmat.dCohesion, D_UNITSYS._ELAST);

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    gridModel[13, 2].Enabled = dminGmat.bSafetyFactor;
                    gridModel[13, 2].BackColor = dminGmat.bSafetyFactor ? Color.White : gridModel[13, 3].BackColor;
                    GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, RowFirstIndex++, ColFirstIndex, TM._LS("내부마찰각(φ)", "IDS_CMD_GMAT_INTERFRICT"), dminGmat.dFrictionAngle, D_UNITSYS._DEGREE);
                    break;

                case D_GMAT_MODEL._LEMMC:
                    GridDHelperLEMMC.SetFEMGridTableData(this._parentForm, ref GridManager, Model, ref RowFirstIndex, ref ColFirstIndex, nRowHeight);
                    break;

                case D_GMAT_MODEL._LEMHB:
                    GridDHelperLEMHB.SetFEMGridTableData(this._parentForm, ref GridManager, Model, ref RowFirstIndex, ref ColFirstIndex, nRowHeight);
                    break;

                case D_GMAT_MODEL._LEMSP:
                    GridDHelperLEMSP.SetFEMGridTableData(this._parentForm, ref GridManager, Model, ref RowFirstIndex, ref ColFirstIndex, nRowHeight);
                    break;

                case D_GMAT_MODEL._CSLSN:
                    gdbAdapter.T_GMAT_MODEL_CSLSN_CS nsptGmat = Model as gdbAdapter.T_GMAT_MODEL_CSLSN_CS;

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    // The general-row helper takes a literal unit text instead of a unit system.
                    // Here that text is a localized count word, and RQD below uses "%".
                    GridStyleHelper.SetDataValueInGeneralRow(ref GridManager, RowFirstIndex++, ColFirstIndex, TM._LS("IDS_CMD_GMAT_SPT_N"), nsptGmat.dSPTNValue, TM._LS("IDS_CMD_GMAT_NUMBERS"));

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    // nCalcMethod goes into the combo cell, whose list from Initialize holds the
                    // values 0, 1 and 2.
                    GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, RowFirstIndex++, ColFirstIndex, TM._LS("IDS_CMD_GMAT_CALC_METHOD"), nsptGmat.nCalcMethod);
                    break;

                case D_GMAT_MODEL._CSLCL:
                    GridDHelperCSLCL.SetFEMGridTableData(ref GridManager, Model, ref RowFirstIndex, ref ColFirstIndex, nRowHeight);
                    break;

                case D_GMAT_MODEL._EQLN:
                    DBAdapter dbInst = DBAdapter.GetDocPoint();
                    // If the database is not connected, the method returns here, before the
                    // formula refresh at the end.
                    if (!dbInst.isConnectDB())
                        return;

                    uint nHasProperty = 0;
                    uint[] pStco = null;
                    gdbAdapter.T_GMAT_MODEL_EQLN_CS eqlnGmat = Model as gdbAdapter.T_GMAT_MODEL_EQLN_CS;

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, RowFirstIndex++, ColFirstIndex, TM._LS("IDS_CMD_GMAT_ELASTICITY_COFF_SHEAR") + " (G)", eqlnGmat.dShearModulus, D_UNITSYS._STRESS);

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, RowFirstIndex++, ColFirstIndex, TM._LS("IDS_CMD_GMAT_POISSONRATIO") + " (υ)", eqlnGmat.dPoissonRatio);

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, RowFirstIndex++, ColFirstIndex, TM._LS("IDS_CMD_GMAT_DAMPING_RATIO"), eqlnGmat.dDampingRatio);

                    // nHasProperty is 1 when at least one strain-compatible record exists and 0
                    // otherwise. It is only shown when the material has no StcoK of its own (StcoK
                    // == 0).
                    nHasProperty = (uint)(dbInst.attrAdapter.GetStcoKeyList(out pStco) > 0 ? 1 : 0);

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    // RowFirstIndex is not advanced here, so the lines below style the same row 4
                    // that holds the checkbox, the combo and the "..." button.
                    GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, RowFirstIndex, ColFirstIndex, eqlnGmat.bStrainProperty ? "1" : "0", (eqlnGmat.StcoK == 0) ? nHasProperty : eqlnGmat.StcoK);
                    bool bSelSTCO = ((gdbAdapter.T_GMAT_MODEL_EQLN_CS)Model).bStrainProperty;
                    // The combo and the button follow the checkbox. Both are disabled and not
                    // clickable while bStrainProperty is false.
                    gridModel[RowFirstIndex, ColFirstIndex + 1].BackColor = bSelSTCO ? Color.White : gridModel[RowFirstIndex, ColFirstIndex].BackColor;
                    gridModel[RowFirstIndex, ColFirstIndex + 1].Enabled = gridModel[RowFirstIndex, ColFirstIndex + 1].Clickable = bSelSTCO;
                    gridModel[RowFirstIndex, ColFirstIndex + 2].Enabled = gridModel[RowFirstIndex, ColFirstIndex + 2].Clickable = bSelSTCO;

                    break;

                case D_GMAT_MODEL._P_LSAND:
                case D_GMAT_MODEL._P_STIFF:
                case D_GMAT_MODEL._P_SILT:
                case D_GMAT_MODEL._P_WEAKR:
                case D_GMAT_MODEL._P_VUGGY1:
                    gdbAdapter.T_GMAT_MODEL_PLPRM_CS plGmat = Model as gdbAdapter.T_GMAT_MODEL_PLPRM_CS;
                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    // Row 1 gets the header text written into its merged cell. Row 8 below is
                    // written the same way.
                    GridManager.SetDataValue(RowFirstIndex++, ColFirstIndex, TM._LS("IDS_SWX_COMM_P-Y_ANALYSIS"));

                    // The P_SILT combo has only one entry, value 0, so any other stored soil type
                    // would have no matching display item.
                    uint nSoilType = (_gmatModel == D_GMAT_MODEL._P_SILT) ? 0 : plGmat.nSoilType;
                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, RowFirstIndex++, ColFirstIndex, TM._LS("IDS_SWX_COMM_TYPE_MATERIAL"), nSoilType);

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, RowFirstIndex++, ColFirstIndex, TM._LS("IDS_CMD_GMAT_INITIAL_HORIZONTALITY_REACTION_COFF") + " (Kh)", plGmat.dInitKh, D_UNITSYS._DENSITY);

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, RowFirstIndex++, ColFirstIndex, TM._LS("IDS_CMD_GMAT_STRAIN_BYSTRESS_50RATE"), plGmat.dStrain50);

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, RowFirstIndex++, ColFirstIndex, TM._LS("IDS_CMD_GMAT_UNIT_ULTIMATE_SKIN_FRICTION"), plGmat.dUSideFriction, D_UNITSYS._STRESS);

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, RowFirstIndex++, ColFirstIndex, TM._LS("IDS_CMD_GMAT_UNIT_ULTIMATE_BEARING"), plGmat.dUTipResistance, D_UNITSYS._STRESS);

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    // RQD is shown with a literal percent sign as its unit.
                    GridStyleHelper.SetDataValueInGeneralRow(ref GridManager, RowFirstIndex++, ColFirstIndex, TM._LS("IDS_CMD_GMAT_ROCKY_INDEX"), plGmat.dRQD, "%");

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    GridManager.SetDataValue(RowFirstIndex++, ColFirstIndex, TM._LS("IDS_CMD_GMAT_ELASTICITY_ANALYSIS"));

                    GridManager.SetRowHeight(RowFirstIndex, nRowHeight);
                    GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, RowFirstIndex++, ColFirstIndex, TM._LS("IDS_CMD_GMAT_AVERAGE_HORIZONTALITY_REACTION_COFF") + " (Kh)", plGmat.dMeanKh, D_UNITSYS._DENSITY);

                    // Enabling of the input rows depends on the chosen soil type, so it is applied
                    // after all values are written.
                    UpdateGridByFoundation(_gmatModel, ((gdbAdapter.T_GMAT_MODEL_PLPRM_CS)Model).nSoilType);
                    break;
            }

            // Formula evaluation is refreshed for the value column once every row holds its final
            // value.
            GridStyleHelper.SetColExpFormulaOnGeneralType(ref gridModel, 2, 3, false);
        }

        /// <summary>
        /// This copies the grid values into the parent form's record for the current model and
        /// returns that record. It returns null for unhandled models, or when a combo value cannot
        /// be parsed. Cells that are DBNull leave the stored field unchanged.
        /// </summary>
        public object SaveData()
        {
            // Data rows start at 1, so RowFirstIndex + k reads row k + 1 in the layout from
            // Initialize. For example, offset 5 for MOHRC is the row-6 safety checkbox.
            int RowFirstIndex = GridManager.GetDataRowFirstIndex();
            // ColFirstIndex points at the value column, one right of the first data column.
            // Checkbox flags are therefore read at ColFirstIndex - 1.
            int ColFirstIndex = GridManager.GetDataColFirstIndex() + 1;
            // Each read goes through oData. A DBNull cell leaves the record's field as it was, so
            // an emptied cell never clears a stored value.
            object oData;

            DBAdapter dbInst = DBAdapter.GetDocPoint();
            dbInst.isConnectDB();

            uint uiModule = 0;
            uint uiType = 0;
            // The return value is ignored here. If the call fails, uiModule stays 0 and the
            // safety-factor rows are not read.
            dbInst.mainAdapter.GetCurProjModule(ref uiModule, ref uiType);

            // Only module 1 shows the safety-factor, cohesion and friction rows (see
            // UpdateCurModule). In other modules those rows are hidden, and the stored values are
            // kept unchanged.
            bool bIsGTSModule = false;
            if (uiModule == (uint)D_PGM_MODULE_TYPE._TUNNEL)
            {
                bIsGTSModule = true;
            }

            switch (_gmatModel)
            {
                case D_GMAT_MODEL._ELAST:
                    {
                        // The direct cast to double throws InvalidCastException if the cell holds
                        // anything other than a boxed double. It relies on the double typing given
                        // to the value column in Initialize.
                        oData = GridManager.GetDataValue(RowFirstIndex, ColFirstIndex);
                        if (oData != System.DBNull.Value) _parentForm._elastGmat.dIncElasticity = (double)oData;

                        oData = GridManager.GetDataValue(RowFirstIndex + 1, ColFirstIndex);
                        if (oData != System.DBNull.Value) _parentForm._elastGmat.dRefHeight = (double)oData;

                        if (bIsGTSModule)
                        {
                            // RowFirstIndex + 2 is row 3, the ELAST safety-factor checkbox, read
                            // from column 1.
                            oData = GridManager.GetDataValue(RowFirstIndex + 2, ColFirstIndex - 1);
                            // Checkbox cells hold the strings "1" and "0". Any other non-null
                            // string counts as false.
                            if (oData != System.DBNull.Value) _parentForm._elastGmat.bSafetyFactor = ((string)oData == "1" ? true : false);

                            oData = GridManager.GetDataValue(RowFirstIndex + 3, ColFirstIndex);
                            if (oData != System.DBNull.Value) _parentForm._elastGmat.dCohesion = (double)oData;

                            oData = GridManager.GetDataValue(RowFirstIndex + 4, ColFirstIndex);
                            if (oData != System.DBNull.Value) _parentForm._elastGmat.dFrictionAngle = (double)oData;

                        }

                        return _parentForm._elastGmat;
                    }

                case D_GMAT_MODEL._DRUCK:
                    {
                        oData = GridManager.GetDataValue(RowFirstIndex, ColFirstIndex);
                        if (oData != System.DBNull.Value) _parentForm._druckGmat.dIncElasticity = (double)oData;

                        oData = GridManager.GetDataValue(RowFirstIndex + 1, ColFirstIndex);
                        if (oData != System.DBNull.Value) _parentForm._druckGmat.dIncCohesion = (double)oData;

                        oData = GridManager.GetDataValue(RowFirstIndex + 2, ColFirstIndex);
                        if (oData != System.DBNull.Value) _parentForm._druckGmat.dRefHeight = (double)oData;

                        // The dilatancy flag and angle come from the same row. The angle is saved
                        // even while the flag is off, because both reads skip only DBNull.
                        oData = GridManager.GetDataValue(RowFirstIndex + 3, ColFirstIndex - 1);
                        if (oData != System.DBNull.Value) _parentForm._druckGmat.bDilatancyAngle = ((string)oData == "1" ? true : false);
                        oData = GridManager.GetDataValue(RowFirstIndex + 3, ColFirstIndex);
                        if (oData != System.DBNull.Value) _parentForm._druckGmat.dDilatancyAngle = (double)oData;

                        if (bIsGTSModule)
                        {
                            oData = GridManager.GetDataValue(RowFirstIndex + 4, ColFirstIndex - 1);
                            if (oData != System.DBNull.Value) _parentForm._druckGmat.bSafetyFactor = ((string)oData == "1" ? true : false);

                            oData = GridManager.GetDataValue(RowFirstIndex + 5, ColFirstIndex);
                            if (oData != System.DBNull.Value) _parentForm._druckGmat.dCohesion = (double)oData;

                            oData = GridManager.GetDataValue(RowFirstIndex + 6, ColFirstIndex);
                            if (oData != System.DBNull.Value) _parentForm._druckGmat.dFrictionAngle = (double)oData;
                        }

                        return _parentForm._druckGmat;
                    }

                case D_GMAT_MODEL._MOHRC:
                    {
                        oData = GridManager.GetDataValue(RowFirstIndex, ColFirstIndex);
                        if (oData != System.DBNull.Value) _parentForm._mohrcGmat.dIncElasticity = (double)oData;

                        oData = GridManager.GetDataValue(RowFirstIndex + 1, ColFirstIndex);
                        if (oData != System.DBNull.Value) _parentForm._mohrcGmat.dIncCohesion = (double)oData;

                        oData = GridManager.GetDataValue(RowFirstIndex + 2, ColFirstIndex);
                        if (oData != System.DBNull.Value) _parentForm._mohrcGmat.dRefHeight = (double)oData;

                        oData = GridManager.GetDataValue(RowFirstIndex + 3, ColFirstIndex - 1);
                        if (oData != System.DBNull.Value) _parentForm._mohrcGmat.bDilatancyAngle = ((string)oData == "1" ? true : false);
                        oData = GridManager.GetDataValue(RowFirstIndex + 3, ColFirstIndex);
                        if (oData != System.DBNull.Value) _parentForm._mohrcGmat.dDilatancyAngle = (double)oData;

                        // Row 5 holds the MOHRC tensile flag and value. They are read whatever the
                        // module is, unlike the safety block below.
                        oData = GridManager.GetDataValue(RowFirstIndex + 4, ColFirstIndex - 1);
                        if (oData != System.DBNull.Value) _parentForm._mohrcGmat.bTensileStrength = ((string)oData == "1" ? true : false);
                        oData = GridManager.GetDataValue(RowFirstIndex + 4, ColFirstIndex);
                        if (oData != System.DBNull.Value) _parentForm._mohrcGmat.dTensileStrength = (double)oData;

                        if (bIsGTSModule)
                        {
                            oData = GridManager.GetDataValue(RowFirstIndex + 5, ColFirstIndex - 1);
                            if (oData != System.DBNull.Value) _parentForm._mohrcGmat.bSafetyFactor = ((string)oData == "1" ? true : false);

                            oData = GridManager.GetDataValue(RowFirstIndex + 6, ColFirstIndex);
                            if (oData != System.DBNull.Value) _parentForm._mohrcGmat.dCohesion = (double)oData;

                            oData = GridManager.GetDataValue(RowFirstIndex + 7, ColFirstIndex);
                            if (oData != System.DBNull.Value) _parentForm._mohrcGmat.dFrictionAngle = (double)oData;
                        }

                        // Each case edits and returns the parent form's own record for that model,
                        // so the caller receives the same instance the form holds.
                        return _parentForm._mohrcGmat;
                    }

                // MIESE is read with the same row offsets as TRESC, because Initialize and
                // SetTableData build the same rows for both.
                case D_GMAT_MODEL._MIESE:
                    {
                        // MIESE writes into _mieseGmat and TRESC into _trescGmat, although the row
                        // offsets are the same for both.
                        oData = GridManager.GetDataValue(RowFirstIndex, ColFirstIndex);
                        if (oData != System.DBNull.Value) _parentForm._mieseGmat.dTensileStrength = (double)oData;

                        if (bIsGTSModule)
                        {
                            oData = GridManager.GetDataValue(RowFirstIndex + 1, ColFirstIndex - 1);
                            if (oData != System.DBNull.Value) _parentForm._mieseGmat.bSafetyFactor = ((string)oData == "1" ? true : false);

                            oData = GridManager.GetDataValue(RowFirstIndex + 2, ColFirstIndex);
                            if (oData != System.DBNull.Value) _parentForm._mieseGmat.dCohesion = (double)oData;

                            oData = GridManager.GetDataValue(RowFirstIndex + 3, ColFirstIndex);
                            if (oData != System.DBNull.Value) _parentForm._mieseGmat.dFrictionAngle = (double)oData;
                        }

                        return _parentForm._mieseGmat;
                    }

                case D_GMAT_MODEL._TRESC:
                    {
                        oData = GridManager.GetDataValue(RowFirstIndex, ColFirstIndex);
                        if (oData != System.DBNull.Value) _parentForm._trescGmat.dTensileStrength = (double)oData;

                        if (bIsGTSModule)
                        {
                            oData = GridManager.GetDataValue(RowFirstIndex + 1, ColFirstIndex - 1);
                            if (oData != System.DBNull.Value) _parentForm._trescGmat.bSafetyFactor = ((string)oData == "1" ? true : false);

                            oData = GridManager.GetDataValue(RowFirstIndex + 2, ColFirstIndex);
                            if (oData != System.DBNull.Value) _parentForm._trescGmat.dCohesion = (double)oData;

                            oData = GridManager.GetDataValue(RowFirstIndex + 3, ColFirstIndex);
                            if (oData != System.DBNull.Value) _parentForm._trescGmat.dFrictionAngle = (double)oData;
                        }

                        return _parentForm._trescGmat;
                    }

                case D_GMAT_MODEL._HSOIL:
                    {
                        // HSOIL reads its five parameters from offsets 0 to 4. The safety block
                        // sits at offsets 5 to 7.
                        oData = GridManager.GetDataValue(RowFirstIndex, ColFirstIndex);
                        if (oData != System.DBNull.Value) _parentForm._hoekbGmat.dInitial_m = (double)oData;

                        oData = GridManager.GetDataValue(RowFirstIndex + 1, ColFirstIndex);
                        if (oData != System.DBNull.Value) _parentForm._hoekbGmat.dInitial_s = (double)oData;

                        oData = GridManager.GetDataValue(RowFirstIndex + 2, ColFirstIndex);
                        if (oData != System.DBNull.Value) _parentForm._hoekbGmat.dResidual_m = (double)oData;

                        oData = GridManager.GetDataValue(RowFirstIndex + 3, ColFirstIndex);
                        if (oData != System.DBNull.Value) _parentForm._hoekbGmat.dResidual_s = (double)oData;

                        oData = GridManager.GetDataValue(RowFirstIndex + 4, ColFirstIndex);
                        if (oData != System.DBNull.Value) _parentForm._hoekbGmat.dCompStrength = (double)oData;

                        if (bIsGTSModule)
                        {
                            oData = GridManager.GetDataValue(RowFirstIndex + 5, ColFirstIndex - 1);
                            if (oData != System.DBNull.Value) _parentForm._hoekbGmat.bSafetyFactor = ((string)oData == "1" ? true : false);

                            oData = GridManager.GetDataValue(RowFirstIndex + 6, ColFirstIndex);
                            if (oData != System.DBNull.Value) _parentForm._hoekbGmat.dCohesion = (double)oData;

                            oData = GridManager.GetDataValue(RowFirstIndex + 7, ColFirstIndex);
                            if (oData != System.DBNull.Value) _parentForm._hoekbGmat.dFrictionAngle = (double)oData;
                        }

                        return _parentForm._hoekbGmat;
                    }

                case D_GMAT_MODEL._CCLAY:
                    {
                        oData = GridManager.GetDataValue(RowFirstIndex, ColFirstIndex);
                        if (oData != System.DBNull.Value) _parentForm._cclayGmat.dOverConsolRatio = (double)oData;

                        oData = GridManager.GetDataValue(RowFirstIndex + 1, ColFirstIndex);
                        if (oData != System.DBNull.Value) _parentForm._cclayGmat.dSlopConsolLine = (double)oData;

                        oData = GridManager.GetDataValue(RowFirstIndex + 2, ColFirstIndex);
                        if (oData != System.DBNull.Value) _parentForm._cclayGmat.dSlopConsolOver = (double)oData;

                        oData = GridManager.GetDataValue(RowFirstIndex + 3, ColFirstIndex);
                        if (oData != System.DBNull.Value) _parentForm._cclayGmat.dCriticalStateVol = (double)oData;

                        oData = GridManager.GetDataValue(RowFirstIndex + 4, ColFirstIndex);
                        if (oData != System.DBNull.Value) _parentForm._cclayGmat.dSlopCriticalLine = (double)oData;

                        // The user pc flag and its value share row 6, read from columns 1 and 2.
                        oData = GridManager.GetDataValue(RowFirstIndex + 5, ColFirstIndex - 1);
                        if (oData != System.DBNull.Value) _parentForm._cclayGmat.bUserPc = ((string)oData == "1" ? true : false);

                        oData = GridManager.GetDataValue(RowFirstIndex + 5, ColFirstIndex);
                        if (oData != System.DBNull.Value) _parentForm._cclayGmat.dPc = (double)oData;

                        return _parentForm._cclayGmat;
                    }
                case D_GMAT_MODEL._MCLAY:
                    // The helper builds the record from the grid, and that record replaces the
                    // parent's MCLAY record. The returned object is therefore whatever the helper
                    // created, and the same holds for the other helper models.
                    _parentForm._mclayGmat = GridDHelperMCLAY.GetFEMGridSaveData(ref GridManager, ref RowFirstIndex, ref ColFirstIndex);
                    return _parentForm._mclayGmat;

                case D_GMAT_MODEL._SOHTA:
                    // SOHTA and SOHTP share the single _sohtGmat record. It is created on first
                    // save if the form has none.
                    if (_parentForm._sohtGmat == null)
                        _parentForm._sohtGmat = new T_GMAT_MODEL_SOHTA_CS();
                    // The helper result is passed to Set on the existing record instead of
                    // replacing it, so the form keeps the same instance.
                    _parentForm._sohtGmat.Set(GridDHelperSOHTA.GetFEMGridSaveData(ref GridManager));
                    return _parentForm._sohtGmat;

                case D_GMAT_MODEL._SOHTP:
                    if (_parentForm._sohtGmat == null)
                        _parentForm._sohtGmat = new T_GMAT_MODEL_SOHTA_CS();
                    _parentForm._sohtGmat.Set(GridDHelperSOHTP.GetFEMGridSaveData(ref GridManager));
                    return _parentForm._sohtGmat;

                case D_GMAT_MODEL._HYPBC:
                    {
                        oData = GridManager.GetDataValue(RowFirstIndex, ColFirstIndex);
                        if (oData != System.DBNull.Value) _parentForm._hypbcGmat.dInitBulkModul = (double)oData;

                        oData = GridManager.GetDataValue(RowFirstIndex + 1, ColFirstIndex);
                        if (oData != System.DBNull.Value) _parentForm._hypbcGmat.dExponent_n = (double)oData;

                        oData = GridManager.GetDataValue(RowFirstIndex + 2, ColFirstIndex);
                        if (oData != System.DBNull.Value) _parentForm._hypbcGmat.dFailureRatio = (double)oData;

                        // The Kur flag and value share row 4, and the Kb flag and value share row
                        // 5.
                        oData = GridManager.GetDataValue(RowFirstIndex + 3, ColFirstIndex - 1);
                        if (oData != System.DBNull.Value) _parentForm._hypbcGmat.bUserKur = ((string)oData == "1" ? true : false);
                        oData = GridManager.GetDataValue(RowFirstIndex + 3, ColFirstIndex);
                        if (oData != System.DBNull.Value) _parentForm._hypbcGmat.dKur = (double)oData;

                        oData = GridManager.GetDataValue(RowFirstIndex + 4, ColFirstIndex - 1);
                        if (oData != System.DBNull.Value) _parentForm._hypbcGmat.bUserKb = ((string)oData == "1" ? true : false);
                        oData = GridManager.GetDataValue(RowFirstIndex + 4, ColFirstIndex);
                        if (oData != System.DBNull.Value) _parentForm._hypbcGmat.dKb = (double)oData;

                        oData = GridManager.GetDataValue(RowFirstIndex + 5, ColFirstIndex);
                        if (oData != System.DBNull.Value) _parentForm._hypbcGmat.dExponent_m = (double)oData;

                        oData = GridManager.GetDataValue(RowFirstIndex + 6, ColFirstIndex);
                        if (oData != System.DBNull.Value) _parentForm._hypbcGmat.dMinTangentModulus = (double)oData;

                        oData = GridManager.GetDataValue(RowFirstIndex + 7, ColFirstIndex);
                        if (oData != System.DBNull.Value) _parentForm._hypbcGmat.dMinConfStress = (double)oData;

                        oData = GridManager.GetDataValue(RowFirstIndex + 8, ColFirstIndex);
                        if (oData != System.DBNull.Value) _parentForm._hypbcGmat.dAtmPressure = (double)oData;

                        if (bIsGTSModule)
                        {
                            oData = GridManager.GetDataValue(RowFirstIndex + 9, ColFirstIndex - 1);
                            if (oData != System.DBNull.Value) _parentForm._hypbcGmat.bSafetyFactor = ((string)oData == "1" ? true : false);

                            oData = GridManager.GetDataValue(RowFirstIndex + 10, ColFirstIndex);
                            if (oData != System.DBNull.Value) _parentForm._hypbcGmat.dCohesion = (double)oData;

                            oData = GridManager.GetDataValue(RowFirstIndex + 11, ColFirstIndex);
                            if (oData != System.DBNull.Value) _parentForm._hypbcGmat.dFrictionAngle = (double)oData;
                        }

                        return _parentForm._hypbcGmat;
                    }

                case D_GMAT_MODEL._MODMH:
                    _parentForm._modmhGmat = GridDHelperMODMH.GetFEMGridSaveData(ref GridManager, ref RowFirstIndex, ref ColFirstIndex);
                    return _parentForm._modmhGmat;

                case D_GMAT_MODEL._D_MIN:
                    {
                        // D_MIN reads ten parameter rows at offsets 0 to 9 and the safety block at
                        // offsets 10 to 12.
                        oData = GridManager.GetDataValue(RowFirstIndex, ColFirstIndex);
                        if (oData != System.DBNull.Value) _parentForm._dminGmat.dInitModulusDeform = (double)oData;

                        oData = GridManager.GetDataValue(RowFirstIndex + 1, ColFirstIndex);
                        if (oData != System.DBNull.Value) _parentForm._dminGmat.dCritcalModulusDeform = (double)oData;

                        oData = GridManager.GetDataValue(RowFirstIndex + 2, ColFirstIndex);
                        if (oData != System.DBNull.Value) _parentForm._dminGmat.dNonlinearPropM = (double)oData;

                        oData = GridManager.GetDataValue(RowFirstIndex + 3, ColFirstIndex);
                        if (oData != System.DBNull.Value) _parentForm._dminGmat.dInitPoissRatio = (double)oData;

                        oData = GridManager.GetDataValue(RowFirstIndex + 4, ColFirstIndex);
                        if (oData != System.DBNull.Value) _parentForm._dminGmat.dCritcalPoissRatio = (double)oData;

                        oData = GridManager.GetDataValue(RowFirstIndex + 5, ColFirstIndex);
                        if (oData != System.DBNull.Value) _parentForm._dminGmat.dNonlinearPropRn = (double)oData;

                        oData = GridManager.GetDataValue(RowFirstIndex + 6, ColFirstIndex);
                        if (oData != System.DBNull.Value) _parentForm._dminGmat.dShearStrength = (double)oData;

                        oData = GridManager.GetDataValue(RowFirstIndex + 7, ColFirstIndex);
                        if (oData != System.DBNull.Value) _parentForm._dminGmat.dTensileStrength = (double)oData;

                        oData = GridManager.GetDataValue(RowFirstIndex + 8, ColFirstIndex);
                        if (oData != System.DBNull.Value) _parentForm._dminGmat.dMohrEnParam = (double)oData;

                        oData = GridManager.GetDataValue(RowFirstIndex + 9, ColFirstIndex);
                        if (oData != System.DBNull.Value) _parentForm._dminGmat.dRelaxFactor = (double)oData;

                        if (bIsGTSModule)
                        {
                            oData = GridManager.GetDataValue(RowFirstIndex + 10, ColFirstIndex - 1);
                            if (oData != System.DBNull.Value) _parentForm._dminGmat.bSafetyFactor = ((string)oData == "1" ? true : false);

                            oData = GridManager.GetDataValue(RowFirstIndex + 11, ColFirstIndex);
                            if (oData != System.DBNull.Value) _parentForm._dminGmat.dCohesion = (double)oData;

                            oData = GridManager.GetDataValue(RowFirstIndex + 12, ColFirstIndex);
                            if (oData != System.DBNull.Value) _parentForm._dminGmat.dFrictionAngle = (double)oData;
                        }

                        return _parentForm._dminGmat;
                    }

                case D_GMAT_MODEL._LEMMC:
                    _parentForm._lemmcGmat = GridDHelperLEMMC.GetFEMGridSaveData(ref GridManager, ref RowFirstIndex, ref ColFirstIndex);
                    return _parentForm._lemmcGmat;

                case D_GMAT_MODEL._LEMHB:
                    _parentForm._lemhbGmat = GridDHelperLEMHB.GetFEMGridSaveData(ref GridManager, ref RowFirstIndex, ref ColFirstIndex);
                    return _parentForm._lemhbGmat;

                case D_GMAT_MODEL._LEMSP:
                    _parentForm._lemspGmat = GridDHelperLEMSP.GetFEMGridSaveData(ref GridManager, ref RowFirstIndex, ref ColFirstIndex);
                    return _parentForm._lemspGmat;

                // CSLEK has no editable rows, so the stored record is returned unchanged. CSLEL
                // has no case and falls through to return null.
                case D_GMAT_MODEL._CSLEK:
                    return _parentForm._cslekGmat;

                case D_GMAT_MODEL._CSLSN:
                    // The post-increment reads row 1 and leaves RowFirstIndex at 2 for the combo.
                    oData = GridManager.GetDataValue(RowFirstIndex++, ColFirstIndex);
                    if (oData != System.DBNull.Value) _parentForm._cslsnGmat.dSPTNValue = (double)oData;

                    oData = GridManager.GetDataValue(RowFirstIndex, ColFirstIndex);
                    // A non-numeric combo value makes the whole save return null rather than a
                    // partly updated record.
                    if (oData != System.DBNull.Value && false == UInt32.TryParse(oData.ToString(), out _parentForm._cslsnGmat.nCalcMethod)) return null;

                    return _parentForm._cslsnGmat;

                case D_GMAT_MODEL._CSLCL:
                    _parentForm._cslclGmat = GridDHelperCSLCL.GetFEMGridSaveData(ref GridManager, ref RowFirstIndex, ref ColFirstIndex);
                    return _parentForm._cslclGmat;

                case D_GMAT_MODEL._EQLN:
                    {
                        // Each read advances RowFirstIndex, so shear modulus, Poisson ratio and
                        // damping ratio come from rows 1 to 3.
                        oData = GridManager.GetDataValue(RowFirstIndex++, ColFirstIndex);
                        if (oData != System.DBNull.Value) _parentForm._eqlnGmat.dShearModulus = (double)oData;

                        oData = GridManager.GetDataValue(RowFirstIndex++, ColFirstIndex);
                        if (oData != System.DBNull.Value) _parentForm._eqlnGmat.dPoissonRatio = (double)oData;

                        oData = GridManager.GetDataValue(RowFirstIndex++, ColFirstIndex);
                        if (oData != System.DBNull.Value) _parentForm._eqlnGmat.dDampingRatio = (double)oData;

                        // RowFirstIndex already points at row 4 after the three increments, so the
                        // checkbox and the combo are read from the same row.
                        oData = GridManager.GetDataValue(RowFirstIndex, ColFirstIndex - 1);
                        if (oData != System.DBNull.Value) _parentForm._eqlnGmat.bStrainProperty = ((string)oData == "1" ? true : false);
                        oData = GridManager.GetDataValue(RowFirstIndex, ColFirstIndex);
                        // As with CSLSN, a StcoK that does not parse as UInt32 aborts the save
                        // with null.
                        if (oData != System.DBNull.Value && false == UInt32.TryParse(oData.ToString(), out _parentForm._eqlnGmat.StcoK)) return null;

                        return _parentForm._eqlnGmat;
                    }

                case D_GMAT_MODEL._P_LSAND:
                case D_GMAT_MODEL._P_STIFF:
                case D_GMAT_MODEL._P_SILT:
                case D_GMAT_MODEL._P_WEAKR:
                case D_GMAT_MODEL._P_VUGGY1:
                    // This skips the bold "p-y analysis" header row, which holds no value.
                    RowFirstIndex++;

                    // This reads the row-2 combo, the material type, and leaves RowFirstIndex at
                    // 3.
                    oData = GridManager.GetDataValue(RowFirstIndex++, ColFirstIndex);
                    // The combo column is typed uint in Initialize, so the value is unboxed as
                    // uint, not int.
                    if (oData != System.DBNull.Value) _parentForm._plprmGmat.nSoilType = (uint)oData;

                    // Rows 3 to 7 follow in the order SetTableData wrote them: initial Kh, strain
                    // at 50 percent, skin friction, tip resistance and RQD.
                    oData = GridManager.GetDataValue(RowFirstIndex++, ColFirstIndex);
                    if (oData != System.DBNull.Value) _parentForm._plprmGmat.dInitKh = (double)oData;

                    oData = GridManager.GetDataValue(RowFirstIndex++, ColFirstIndex);
                    if (oData != System.DBNull.Value) _parentForm._plprmGmat.dStrain50 = (double)oData;

                    oData = GridManager.GetDataValue(RowFirstIndex++, ColFirstIndex);
                    if (oData != System.DBNull.Value) _parentForm._plprmGmat.dUSideFriction = (double)oData;

                    oData = GridManager.GetDataValue(RowFirstIndex++, ColFirstIndex);
                    if (oData != System.DBNull.Value) _parentForm._plprmGmat.dUTipResistance = (double)oData;

                    oData = GridManager.GetDataValue(RowFirstIndex++, ColFirstIndex);
                    if (oData != System.DBNull.Value) _parentForm._plprmGmat.dRQD = (double)oData;

                    // This skips the bold "elasticity analysis" header row (row 8) before the
                    // final Kh value.
                    RowFirstIndex++;

                    oData = GridManager.GetDataValue(RowFirstIndex++, ColFirstIndex);
                    if (oData != System.DBNull.Value) _parentForm._plprmGmat.dMeanKh = (double)oData;

                    return _parentForm._plprmGmat;
                default:
                    break;
            }

            // Reached for models without a case here, such as CSLEL, and for any unlisted model.
            return null;
        }

        /// <summary>
        /// This writes dDilatancyAng into the dilatancy cell only while its checkbox is "0", that
        /// is, while the user has not entered their own value. SOHTA and SOHTP delegate the update
        /// to their helpers, which always receive the angle.
        /// </summary>
        public void SetUltimate(double dDilatancyAng)
        {
            GridModel gridModel = GridManager.GetGridModel();
            // nRow and nCol name the cell to write. They stay 0 unless a branch below sets them,
            // together with bNeedUpdate.
            int nRow = 0;
            int nCol = 0;
            bool bNeedUpdate = false;

            if (_gmatModel == D_GMAT_MODEL._MODMH)
            {
                // For MODMH, the helper decides both whether an update is needed and which cell
                // holds the dilatancy value.
                bNeedUpdate = GridDHelperMODMH.GetUltimate(gridModel, ref nRow, ref nCol);
            }
            else if (_gmatModel == D_GMAT_MODEL._MOHRC || _gmatModel == D_GMAT_MODEL._DRUCK)
            {
                // This is row 4, column 1: the dilatancy checkbox laid out for MOHRC and DRUCK in
                // Initialize.
                if ((string)gridModel[4, 1].CellValue == "0")
                {
                    // The angle goes into row 4, column 2, the dilatancy value cell next to the
                    // checkbox.
                    nRow = 4;
                    nCol = 2;
                    bNeedUpdate = true;
                }                
            }
            else if (_gmatModel == D_GMAT_MODEL._SOHTA)
            {
                // SOHTA and SOHTP leave bNeedUpdate false, so the direct write below is skipped
                // for them.
                GridDHelperSOHTA.Update_ExpCoef(ref GridManager, dDilatancyAng);
            }
            else if (_gmatModel == D_GMAT_MODEL._SOHTP)
            {
                GridDHelperSOHTP.Update_ExpCoef(ref GridManager, dDilatancyAng);
            }

            // For example, with MOHRC, the checkbox at "0" and dDilatancyAng of 30, row 4, column
            // 2 is set to 30. With the checkbox at "1", the user's value stays.
            if (bNeedUpdate)
            {
                // The cell is written directly through the model rather than through the edit
                // manager, so the formula flag is refreshed by hand below.
                gridModel[nRow, nCol].CellValue = dDilatancyAng;

                GridStyleInfo style = GridManager.GetCellStyleInfo(nRow, nCol);
                GridStyleHelper.UpdateCellExpFormulaOnGeneralType(ref style, 3, false);
            }
        }

        /// <summary>
        /// This maps a combo display text back to its numeric value. It must match the entries
        /// built in Initialize, where every second entry has value 1. Any other text, including the
        /// first entries, gives 0.
        /// </summary>
        private UInt32 GetNumBySoliType(string strSoil)
        {
            // The localized strings are looked up on every call, so the comparison follows the
            // current language. For example, the P_STIFF text ending in (API) gives 1, and the
            // P_SILT text gives 0.
            if (strSoil == TM._LS("IDS_CMD_GMAT_CLAY_SOLID"))
                return 1;
            else if (strSoil == (TM._LS("IDS_CMD_GMAT_SANDY_SOIL") + " (API)"))
                return 1;
            else if (strSoil == "WeakRock")
                return 1;
            else
                return 0;
        }

        /// <summary>
        /// Rows from 3 to the last row are enabled or disabled according to the soil type. Row 8 is
        /// always skipped because it is the bold header row, which is covered and holds no input.
        /// </summary>
        private void UpdateGridByFoundation(gdbAdapter.D_GMAT_MODEL nType, uint nSoilValue)
        {
            // SetRowEnableDefaultStyle is applied to the grid model one row at a time, starting at
            // column 1, so each visited row is switched on or off as a whole.
            GridModel gridModel = GridManager.GetGridModel();
            // bVisible is used only by the rock branch below. The other branches pass their
            // condition directly.
            bool bVisible = true;

            switch (nType)
            {
                case D_GMAT_MODEL._P_LSAND:
                    // With nSoilValue 0, rows 3 and 7 are disabled. With 1, only row 7 is
                    // disabled. Values other than 0 and 1 leave the rows unchanged.
                    if (nSoilValue == 0)
                    {
                        // For example, P_LSAND with soil value 0 disables rows 3 and 7 and enables
                        // the other rows it visits.
                        for (int i = 3; i < GridManager.GetRowCount(); i++)
                        {
                            if (i == 8) continue;
                            GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, i, 1, ( i != 3 && i != 7 ));
                        }
                    }
                    else if (nSoilValue == 1)
                    {
                        for (int i = 3; i < GridManager.GetRowCount(); i++)
                        {
                            if (i == 8) continue;
                            GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, i, 1, (i != 7));
                        }
                    }
                    
                    break;

                case D_GMAT_MODEL._P_STIFF:
                    if (nSoilValue == 0)
                    {
                        for (int i = 3; i < GridManager.GetRowCount(); i++)
                        {
                            if (i == 8) continue;
                            // P_STIFF disables row 4 for soil value 0, and rows 3 and 4 for value
                            // 1. Row 7 is disabled for both.
                            GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, i, 1, (i != 4 && i != 7));
                        }
                    }
                    else if (nSoilValue == 1)
                    {
                        for (int i = 3; i < GridManager.GetRowCount(); i++)
                        {
                            if (i == 8) continue;
                            GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, i, 1, (i != 3 && i != 4 && i != 7));
                        }
                    }
                    break;

                case D_GMAT_MODEL._P_SILT:
                    // P_SILT ignores the soil value, because its combo has only one entry. Row 7
                    // is always disabled.
                    for (int i = 3; i < GridManager.GetRowCount(); i++)
                    {
                        if (i == 8) continue;
                        GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, i, 1, (i != 7));
                    }
                    break;

                case D_GMAT_MODEL._P_WEAKR:
                case D_GMAT_MODEL._P_VUGGY1:
                    // bGetCanUseRow7 becomes true for the listed nation codes, and then marks row
                    // 7 as a row to disable.
                    bool bGetCanUseRow7 = false;
                    bVisible = true;

                    EN_NATION_CODE code = DBAdapter.GetNationCode();
                    // Row 7 is disabled only for these nation codes. Elsewhere it stays enabled
                    // for both rock types.
                    if (code == EN_NATION_CODE.NATION_KOR || code == EN_NATION_CODE.NATION_USA || code == EN_NATION_CODE.NATION_IND)
                    {
                        bGetCanUseRow7 = true;
                    }

                    if (nSoilValue == 0)
                    {
                        for (int i = 3; i < GridManager.GetRowCount(); i++)
                        {
                            if (i == 8) continue;
                            // For soil type 0, row 3 is always disabled and row 7 is disabled
                            // depending on the nation code. For example, with the Korean code,
                            // rows 3 and 7 are disabled and rows 4, 5, 6 and 9 are enabled.
                            if (i == 3 || ( bGetCanUseRow7 && i == 7 ))
                                 bVisible = false;
                            else
                                bVisible = true;
                            GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, i, 1, bVisible);
                        }
                    }
                    else if (nSoilValue == 1)
                    {
                        for (int i = 3; i < GridManager.GetRowCount(); i++)
                        {
                            if (i == 8) continue;
                            // For soil type 1, only row 7 can be disabled, and only for the listed
                            // nation codes.
                            if (bGetCanUseRow7 && i == 7)
                                bVisible = false;
                            else
                                bVisible = true;
                            GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, i, 1, bVisible);
                        }
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// This rebuilds the grid when the database buffer reports a change to the function or STCO
        /// records that the grid lists.
        /// </summary>
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            // Only the after-buffer notification is handled. Every other hint is ignored.
            if( lHint != D_UPDATE._BUFFER_AFTER ) return;

            DBAdapter pDBAdapter = DBAdapter.GetDocPoint();

            // Nothing is done when the buffer is empty.
            int nSize = pDBAdapter.NCurrentBufferSize;
            if (nSize < 1) return;

            int nCmdIndex = nSize;
            int nCmdMaxIndex = pDBAdapter.UpdateCommand.Count;
            int nKeyIndex = nSize;
            int nKeyMaxIndex = pDBAdapter.UpdateKey.Count;

            int nCntUpdate = pDBAdapter.UpdateKey.Count;
            int nCntCmd = pDBAdapter.UpdateCommand.Count;

            // bCMDR is set once any command in the list matches. If the list is empty it stays
            // false, and nothing is rebuilt.
            bool bCMDR = false;

            // Any add, modify or delete of the listed function and STCO records triggers a
            // rebuild. A single match is enough, and the loop only records that one was seen.
            for (int iCMD = 0; iCMD < pDBAdapter.UpdateCommand.Count; ++iCMD)
            {
                // Each command value is compared with the ADD, MFD, MFS and DEL codes of the ANFC,
                // NLFC, EPFC, MPFC and CPFC groups and of STCO.
                int nCMDValue = pDBAdapter.UpdateCommand[iCMD];

                if (nCMDValue == D_CMD.ANFC_ADD ||
                    nCMDValue == D_CMD.ANFC_MFD ||
                    nCMDValue == D_CMD.ANFC_MFS ||
                    nCMDValue == D_CMD.ANFC_DEL ||
                    nCMDValue == D_CMD.NLFC_ADD ||
                    nCMDValue == D_CMD.NLFC_MFD ||
                    nCMDValue == D_CMD.NLFC_MFS ||
                    nCMDValue == D_CMD.NLFC_DEL ||
                    nCMDValue == D_CMD.EPFC_ADD ||
                    nCMDValue == D_CMD.EPFC_MFD ||
                    nCMDValue == D_CMD.EPFC_MFS ||
                    nCMDValue == D_CMD.EPFC_DEL ||
                    nCMDValue == D_CMD.MPFC_ADD ||
                    nCMDValue == D_CMD.MPFC_MFD ||
                    nCMDValue == D_CMD.MPFC_MFS ||
                    nCMDValue == D_CMD.MPFC_DEL ||
                    nCMDValue == D_CMD.CPFC_ADD ||
                    nCMDValue == D_CMD.CPFC_MFD ||
                    nCMDValue == D_CMD.CPFC_MFS ||
                    nCMDValue == D_CMD.CPFC_DEL ||
                    nCMDValue == D_CMD.STCO_ADD ||
                    nCMDValue == D_CMD.STCO_MFD ||
                    nCMDValue == D_CMD.STCO_MFS ||
                    nCMDValue == D_CMD.STCO_DEL)
                {
                    bCMDR = true;
                }
            }

            if (bCMDR == true)
            {
                // SaveData runs first so that edits not yet saved are copied into the parent's
                // record. That record then rebuilds the grid, for example to refresh the STCO
                // combo list.
                Initialize(_gmatModel, SaveData());
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            // The base handler runs first, so the handle exists before the control registers for
            // notifications.
            base.OnHandleCreated(e);
            // Registration for database notifications is tied to the window handle. A control
            // whose handle is recreated reconnects here, and is disconnected again when the handle
            // is destroyed.
            NotifyCtrl.connect(this);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            // Disconnecting after the base call stops notifications for a control whose window no
            // longer exists.
            NotifyCtrl.disconnect(this);
        }

        #endregion

        #region Control Event

        /// <summary>
        /// This routes button clicks to the helper for the current model. EQLN opens the
        /// strain-compatibility dialog.
        /// </summary>
        private void OnCSPGridellButtonClicked(int rowIndex, int colIndex)
        {
            // The four helper models receive this.ParentForm, the Form that hosts the control,
            // rather than _parentForm.
            switch (_gmatModel)
            {
                case D_GMAT_MODEL._CSLCL:
                    GridDHelperCSLCL.OnCSPGridellButtonClicked(this.ParentForm, ref GridManager, rowIndex, colIndex);
                    break; 
                case D_GMAT_MODEL._LEMMC:
                    GridDHelperLEMMC.OnCSPGridellButtonClicked(this.ParentForm, ref GridManager, rowIndex, colIndex);
                    break;
                case D_GMAT_MODEL._LEMHB:
                    GridDHelperLEMHB.OnCSPGridellButtonClicked(this.ParentForm, ref GridManager, rowIndex, colIndex);
                    break;
                case D_GMAT_MODEL._LEMSP:
                    GridDHelperLEMSP.OnCSPGridellButtonClicked(this.ParentForm, ref GridManager, rowIndex, colIndex);
                    break;

            }

            // Row 4, column 3 is the "..." push button created for EQLN in Initialize.
            if (_gmatModel == D_GMAT_MODEL._EQLN)
            {
                if (rowIndex == 4 && colIndex == 3)
                {
                    // The dialog is modal, and this method does not refresh the grid afterwards.
                    // notifyUpdate rebuilds it when STCO commands reach the database buffer.
                    StrainCompFuncForm dlg = new StrainCompFuncForm();
                    dlg.SetInitPos(MFormBaseInitPos.CENTER);
                    dlg.ShowDialog(this.ParentForm);
                    // A form shown with ShowDialog is not disposed when it closes, so it is
                    // disposed here.
                    dlg.Dispose();
                }
            }
        }

        /// <summary>
        /// This keeps cell enabling in line with checkbox and combo changes, based on the row, the
        /// column and the current model. The helper models handle their own cells first.
        /// </summary>
        private void OnFEMGridCellChanged(int rowIndex, int colIndex, object dataValue, string activeText)
        {
            bool bUpdateExpFormula = false;
            int TargetRow = rowIndex;
            // TargetRow and TargetCol name the cell whose formula flag is refreshed at the end.
            // They are used only when bUpdateExpFormula is set.
            int TargetCol = colIndex;

            switch (_gmatModel)
            {
                // Helper models handle the change first. The row checks below still run afterwards
                // whatever the model, so a helper's cell may also be handled by one of them.
                case D_GMAT_MODEL._LEMSP: GridDHelperLEMSP.OnFEMGridCellChanged(this._parentForm, ref GridManager, rowIndex, colIndex, dataValue, activeText); break;
                case D_GMAT_MODEL._LEMMC: GridDHelperLEMMC.OnFEMGridCellChanged(this._parentForm, ref GridManager, rowIndex, colIndex, dataValue, activeText); break;
                case D_GMAT_MODEL._LEMHB: GridDHelperLEMHB.OnFEMGridCellChanged(this._parentForm, ref GridManager, rowIndex, colIndex, dataValue, activeText); break;
                case D_GMAT_MODEL._MODMH: GridDHelperMODMH.OnFEMGridCellChanged(this._parentForm, ref GridManager, rowIndex, colIndex, dataValue, activeText); break;
                case D_GMAT_MODEL._MCLAY: GridDHelperMCLAY.OnFEMGridCellChanged(this._parentForm, ref GridManager, rowIndex, colIndex, dataValue, activeText); break;
                case D_GMAT_MODEL._SOHTA: GridDHelperSOHTA.OnFEMGridCellChanged(this._parentForm, ref GridManager, rowIndex, colIndex, dataValue, activeText); break;
                case D_GMAT_MODEL._SOHTP: GridDHelperSOHTP.OnFEMGridCellChanged(this._parentForm, ref GridManager, rowIndex, colIndex, dataValue, activeText); break;
                case D_GMAT_MODEL._CSLCL: GridDHelperCSLCL.OnFEMGridCellChanged(this._parentForm, ref GridManager, rowIndex, colIndex, dataValue, activeText); break;
            }

            // Row 2, column 2 is the p-y material-type combo. activeText is the display text,
            // which GetNumBySoliType turns back into a value. For models that are not p-y,
            // UpdateGridByFoundation does nothing.
            if (rowIndex == 2 && colIndex == 2)
            {
                // For example, choosing the API entry of P_STIFF maps to 1, which disables rows 3,
                // 4 and 7.
                UpdateGridByFoundation(_gmatModel, GetNumBySoliType(activeText));
            }
            else if (rowIndex == 2 && colIndex == 1)
            {
                // For TRESC and MIESE, row 2 is the safety-factor checkbox. It controls the
                // cohesion and friction cells in rows 3 and 4.
                if (_gmatModel == D_GMAT_MODEL._MIESE || _gmatModel == D_GMAT_MODEL._TRESC)
                {
                    // Rows 3 and 4, column 2, hold cohesion and friction angle for TRESC and
                    // MIESE.
                    GridStyleInfo iter = GridManager.GetCellStyleInfo(rowIndex + 1, colIndex + 1);
                    bool bSafetyCalc = (string)dataValue == "1";
                    iter.Enabled = iter.Enabled = bSafetyCalc;
                    iter.BackColor = iter.BackColor = bSafetyCalc ? Color.White : SystemColors.Control;

                    iter = GridManager.GetCellStyleInfo(rowIndex + 2, colIndex + 1);
                    iter.Enabled = iter.Enabled = bSafetyCalc;
                    iter.BackColor = iter.BackColor = bSafetyCalc ? Color.White : SystemColors.Control;
                }
            }
            else if (rowIndex == 3 && colIndex == 1)
            {
                if (_gmatModel == D_GMAT_MODEL._ELAST)
                {
                    // For ELAST, the row-3 checkbox controls cohesion and friction angle in rows 4
                    // and 5.
                    GridStyleInfo iter = GridManager.GetCellStyleInfo(rowIndex + 1, colIndex + 1);
                    bool bSafetyCalc = (string)dataValue == "1";
                    iter.Enabled = iter.Enabled = bSafetyCalc;
                    iter.BackColor = iter.BackColor = bSafetyCalc ? Color.White : SystemColors.Control;

                    iter = GridManager.GetCellStyleInfo(rowIndex + 2, colIndex + 1);
                    iter.Enabled = iter.Enabled = bSafetyCalc;
                    iter.BackColor = iter.BackColor = bSafetyCalc ? Color.White : SystemColors.Control;
                }
            }
            else if (rowIndex == 4 && colIndex == 1)
            {
                // Row 4, column 1 is the optional-value checkbox for several models: dilatancy for
                // MOHRC and DRUCK, Kur for HYPBC, and strain-compatible for EQLN. Its value cell
                // sits to the right.
                GridStyleInfo iter = GridManager.GetCellStyleInfo(rowIndex , colIndex+1);
                // This branch runs for any model whose row 4, column 1 changes, not only the
                // models named above.
                if ((string)dataValue == "1")
                {
                    iter.Enabled = true;
                    iter.BackColor = Color.White;
                }
                else
                {
                    iter.Enabled = false;
                    iter.BackColor = SystemColors.Control;

                    // When dilatancy is switched off for DRUCK and MOHRC, the cell is reset to the
                    // parent form's friction angle. The formula flag is then refreshed at the end
                    // of this method.
                    if (_gmatModel == D_GMAT_MODEL._DRUCK || _gmatModel == D_GMAT_MODEL._MOHRC)
                    {
                        GridModel gridModel = GridManager.GetGridModel();
                        // The checkbox state is checked again in the grid model before the value
                        // cell is overwritten.
                        if ((string)gridModel[rowIndex, colIndex].CellValue == "0")
                        {
                            // The value written is whatever GetFrictionAngle returns on the parent
                            // form. A null parent would throw here.
                            gridModel[rowIndex, colIndex + 1].CellValue = _parentForm.GetFrictionAngle();
                            TargetRow = rowIndex;
                            TargetCol = colIndex + 1;
                            bUpdateExpFormula = true;
                        }
                    }
                }
            }
            else if (rowIndex == 5 && colIndex == 1)
            {
                // For DRUCK, row 5 is the safety-factor checkbox. For other models it is an
                // optional-value checkbox, handled below.
                if (_gmatModel == D_GMAT_MODEL._DRUCK)
                {
                    // For DRUCK, rows 6 and 7, column 2, hold cohesion and friction angle.
                    GridStyleInfo iter = GridManager.GetCellStyleInfo(rowIndex + 1, colIndex + 1);
                    bool bSafetyCalc = (string)dataValue == "1";
                    iter.Enabled = iter.Enabled = bSafetyCalc;
                    iter.BackColor = iter.BackColor = bSafetyCalc ? Color.White : SystemColors.Control;

                    iter = GridManager.GetCellStyleInfo(rowIndex + 2, colIndex + 1);
                    iter.Enabled = iter.Enabled = bSafetyCalc;
                    iter.BackColor = iter.BackColor = bSafetyCalc ? Color.White : SystemColors.Control;
                }

                // For HYPBC, the Kb checkbox in row 5 controls two value cells: row 5 and row 6,
                // column 2. This matches the layout in Initialize.
                bool bHyperBolic = _gmatModel == D_GMAT_MODEL._HYPBC;
                // For models other than HYPBC, this is the single value cell beside the row-5
                // checkbox, such as MOHRC's tensile strength.
                GridStyleInfo iterKur = GridManager.GetCellStyleInfo(rowIndex, colIndex + 1);
                if (bHyperBolic)
                {
                    GridStyleInfo iterKb = GridManager.GetCellStyleInfo(rowIndex + 1, colIndex + 1);
                    if ((string)dataValue == "1")
                    {
                        iterKur.Enabled = iterKb.Enabled = true;
                        iterKur.BackColor = iterKb.BackColor = Color.White;
                    }
                    else
                    {
                        iterKur.Enabled = iterKb.Enabled = false;
                        iterKur.BackColor = iterKb.BackColor = SystemColors.Control;
                    }
                }
                else
                {
                    if ((string)dataValue == "1")
                    {
                        iterKur.Enabled = true;
                        iterKur.BackColor = Color.White;
                    }
                    else
                    {
                        iterKur.Enabled = false;
                        iterKur.BackColor = SystemColors.Control;
                    }
                }
            }
            else if (rowIndex == 6 && colIndex == 1)
            {
                if (_gmatModel == D_GMAT_MODEL._MOHRC || _gmatModel == D_GMAT_MODEL._HSOIL)
                {
                    // MOHRC and HSOIL keep cohesion and friction angle in rows 7 and 8.
                    GridStyleInfo iter = GridManager.GetCellStyleInfo(rowIndex + 1, colIndex + 1);
                    bool bSafetyCalc = (string)dataValue == "1";
                    iter.Enabled = iter.Enabled = bSafetyCalc;
                    iter.BackColor = iter.BackColor = bSafetyCalc ? Color.White : SystemColors.Control;

                    iter = GridManager.GetCellStyleInfo(rowIndex + 2, colIndex + 1);
                    iter.Enabled = iter.Enabled = bSafetyCalc;
                    iter.BackColor = iter.BackColor = bSafetyCalc ? Color.White : SystemColors.Control;
                }
                else if (_gmatModel == D_GMAT_MODEL._CCLAY)
                {
                    // For CCLAY, row 6 is the user pc checkbox; its pc value cell sits to the right.
                    GridStyleInfo iter = GridManager.GetCellStyleInfo(rowIndex, colIndex + 1);
                    bool bUserPc = (string)dataValue == "1";
                    iter.Enabled = bUserPc;
                    iter.BackColor = bUserPc ? Color.White : SystemColors.Control;
                }
            }
            else if (rowIndex == 10 && colIndex == 1)
            {
                if (_gmatModel == D_GMAT_MODEL._HYPBC)
                {
                    // HYPBC's safety checkbox in row 10 controls rows 11 and 12.
                    GridStyleInfo iter = GridManager.GetCellStyleInfo(rowIndex + 1, colIndex + 1);
                    bool bSafetyCalc = (string)dataValue == "1";
                    iter.Enabled = bSafetyCalc;
                    iter.BackColor = bSafetyCalc ? Color.White : SystemColors.Control;

                    iter = GridManager.GetCellStyleInfo(rowIndex + 2, colIndex + 1);
                    iter.Enabled = bSafetyCalc;
                    iter.BackColor = bSafetyCalc ? Color.White : SystemColors.Control;
                }
            }
            else if (rowIndex == 11 && colIndex == 1)
            {
                if (_gmatModel == D_GMAT_MODEL._D_MIN)
                {
                    // D_MIN's safety checkbox in row 11 controls rows 12 and 13.
                    GridStyleInfo iter = GridManager.GetCellStyleInfo(rowIndex + 1, colIndex + 1);
                    bool bSafetyCalc = (string)dataValue == "1";
                    iter.Enabled = iter.Enabled = bSafetyCalc;
                    iter.BackColor = iter.BackColor = bSafetyCalc ? Color.White : SystemColors.Control;

                    iter = GridManager.GetCellStyleInfo(rowIndex + 2, colIndex + 1);
                    iter.Enabled = iter.Enabled = bSafetyCalc;
                    iter.BackColor = iter.BackColor = bSafetyCalc ? Color.White : SystemColors.Control;
                }

                // This row-11 change is passed to the MODMH helper for every model, not only
                // MODMH.
                GridDHelperMODMH.OnFEMGridCellChanged(this._parentForm, ref GridManager, rowIndex, colIndex, dataValue, activeText);
            }

            // The EQLN combo and button must also lose clickability, not only be disabled. The
            // general row-4 branch above only sets Enabled and the colour.
            if (_gmatModel == D_GMAT_MODEL._EQLN)
            {
                GridModel gridModel = GridManager.GetGridModel();
                bool bSelSTCO = false;

                if (rowIndex == 4 && colIndex == 1)
                {
                    // The state comes from the grid model's cell value, and the combo and button
                    // both follow it.
                    bSelSTCO = (string)gridModel[rowIndex, colIndex].CellValue == "1";
                    gridModel[rowIndex, colIndex + 1].Enabled = gridModel[rowIndex, colIndex + 1].Clickable = bSelSTCO;
                    gridModel[rowIndex, colIndex + 2].Enabled = gridModel[rowIndex, colIndex + 2].Clickable = bSelSTCO;
                }
            }

            #region Formula Evaluation Flag On

            if (bUpdateExpFormula)
            {
                // Only the dilatancy reset above sets the flag, so this runs for DRUCK and MOHRC
                // when the checkbox is cleared.
                GridStyleInfo style = GridManager.GetCellStyleInfo(TargetRow, TargetCol);
                GridStyleHelper.UpdateCellExpFormulaOnGeneralType(ref style, 3, false);
            }

            #endregion
        }

        private void OnCellMoved(int rowIndex, int colIndex)
        {
            GridModel gridModel = GridManager.GetGridModel();
            // Clearing the format on the cell that was moved to lets it show the raw value while
            // it is being edited.
            gridModel[rowIndex, colIndex].Format = "";
        }

        private void OnEditingComplete(int rowIndex, int colIndex)
        {
            // The style of the edited cell is fetched and passed to the helper by reference.
            GridStyleInfo style = GridManager.GetCellStyleInfo(rowIndex, colIndex);
            // After an edit, the cell's formula evaluation is refreshed so that an expression
            // typed by the user is evaluated.
            GridStyleHelper.UpdateCellExpFormulaOnGeneralType(ref style, 3, false);
        }

        #endregion
    }

}
