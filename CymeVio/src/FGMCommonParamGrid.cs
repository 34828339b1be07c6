/*
 * Builds and runs a three-column parameter grid (label, value, unit) for one of four
 * ground-material models, chosen by a D_GMAT_MODEL value. Initialize sizes the grid from a
 * per-model row count, collects column defaults and per-model cell styles in a GridParam, imports
 * it, then locks cells, fills values from the model record and hides rows according to the
 * record's flags before attaching cell event handlers. Row positions are hard-coded per model and
 * have to agree across the style, fill, visibility, read-only, event and SaveData_* methods.
 * Sub-parameter groups edited in pop-up dialogs are held in four cached struct fields between
 * loading and saving.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using MAF.UI.Forms.Grid;
using Syncfusion.Windows.Forms.Grid;

using gdbAdapter;
using GTS2D_adp;

namespace CymeVio
{
    // 지층재료 일반파라미터 grid
    public partial class FGMCommonParamGrid : MIDASGridEditComponent
    {
        /// <summary>
        /// Only runs the designer setup, which creates the component container and sets
        /// AutoScaleMode to None, so the fixed pixel column widths and 20-pixel row heights given
        /// in Initialize are not rescaled by the form.
        /// </summary>
        public FGMCommonParamGrid()
        {
            InitializeComponent();
        }

        public void InitParent(FGroundMaterial parentForm)
        {
            _parentForm = parentForm;
        }

        /// <summary>
        /// Rebuilds the whole grid for one model. Model must be the record type that matches nModel
        /// (for example T_GMAT_MODEL_FLIP_MSPRING_CS for _MSPRING), because every per-model helper
        /// casts it with as and then reads its fields directly. The order matters: styles must be
        /// in param before SetImportGridParam applies them, and read-only flags, values and row
        /// visibility are set afterwards on the grid that the import produced.
        /// </summary>
        internal void Initialize(D_GMAT_MODEL nModel, object Model)
        {
            GridParam param = new GridParam();

            // The grid is cleared before anything else, so calling Initialize again with a
            // different model starts from an empty grid and none of the previous model's rows,
            // styles or values remain.
            GridManager.BeginUpdate();
            GridManager.ClearGrid();

            // _curModel has to be set here, before GetRowCntByModel and the other per-model
            // dispatchers run, because each of them switches on it; the cell event handlers
            // attached at the end read it as well.
            _curModel = nModel;

            // An unlisted model gets 0 data rows, which leaves a grid with only the header row and
            // the header column.
            int nCnt = GetRowCntByModel();

            // grid param
            // header
            param.m_nRowHeaderCount	 = 1;
            param.m_nColHeaderCount	 = 1;
            // The single header row and header column are given height and width 0, so they take
            // no space on screen while the data rows and columns still start at index 1.
            param.m_aRowHeightInfo.Add(new GridRowHeight(0, 0));
            param.m_aColWidthInfo.Add(new GridColWidth(0, 0));

            // data
            param.m_nRowCount = param.m_nRowHeaderCount + nCnt;
            // Three data columns follow the header: label (1), value (2) and unit (3). Example:
            // for _MSPRING the grid gets 1 + 34 = 35 rows and 1 + 3 = 4 columns.
            param.m_nColumnCount = param.m_nColHeaderCount + 3;	// Param, Value, Unit

            int nRowHIndex = param.m_nRowHeaderCount;
            int nColHIndex = param.m_nColHeaderCount;

            // 행 높이
            int nRowHeight = 20;
            // Every data row, from index 1 to m_nRowCount - 1, is 20 pixels high; the header row
            // keeps the height 0 that was added above.
            for (int i = nRowHIndex; i < param.m_nRowCount; i++)
                param.m_aRowHeightInfo.Add(new GridRowHeight(i, nRowHeight));

            // 열 폭
            param.m_aColWidthInfo.Add(new GridColWidth(nColHIndex, 235));
            param.m_aColWidthInfo.Add(new GridColWidth(nColHIndex + 1, 90));
            param.m_aColWidthInfo.Add(new GridColWidth(nColHIndex + 2, 76));

            // 스타일
            GridRangeStyle[] gridRangeStyle = new GridRangeStyle[5];
            // Column-wide defaults: the label column is static text on the control colour, the
            // value column is a right-aligned double text box on white, and the unit column is
            // static text. The per-model styles are appended to the same m_aGridRangeStyles list
            // afterwards and target single cells inside these columns, such as check boxes, combos
            // and buttons.
            GridStyleHelper.MakeStaticCellType_CommonFont(out gridRangeStyle[0],
                 GridRangeInfo.Cols(nColHIndex, nColHIndex), string.Empty);
            gridRangeStyle[0].StyleInfo.BackColor = SystemColors.Control;
            param.m_aGridRangeStyles.Add(gridRangeStyle[0]);

            GridStyleHelper.MakeTextBoxCellType_Right(out gridRangeStyle[1],
                 GridRangeInfo.Cols(nColHIndex + 1, nColHIndex + 1), typeof(double));
            gridRangeStyle[1].StyleInfo.BackColor = Color.White;
            param.m_aGridRangeStyles.Add(gridRangeStyle[1]);

            GridStyleHelper.MakeStaticCellType_RegularFont(out gridRangeStyle[2],
                 GridRangeInfo.Cols(nColHIndex + 2, nColHIndex + 2), string.Empty);
            gridRangeStyle[2].StyleInfo.BackColor = SystemColors.Control;
            param.m_aGridRangeStyles.Add(gridRangeStyle[2]);

            // Model is passed on by ref only so that the per-model style methods can read its
            // flags (bFVVG, bIVVC, bLiquidParam, bYmin, bType) and set the initial enabled state
            // of buttons, combos and text boxes.
            SetGridStyleByModel(ref param, ref Model);

            // Applies the collected sizes, covered ranges and styles in one step; every call after
            // this one works on the live grid and not on param.
            GridManager.SetImportGridParam(param);

            // Read-only flags are set after the import so that they apply to the grid that was
            // just built.
            SetGridReadOnlyByModel();

            SetGridDataByModel(ref Model);

            // Runs after the values are written so that hidden rows reflect the loaded flags; the
            // cell-changed handlers toggle the same rows later when the user edits a controlling
            // cell.
            SetShowHideRow(ref Model);

            // Plain assignment replaces whatever handler a previous Initialize set, so repeated
            // calls leave exactly one handler per event.
            GridManager.CELLButtonClicked   = OnCellButtonClicked;
            GridManager.CELLCanged          = OnCellChanged;
            GridManager.CELLMoved           = OnCellMoved;
            GridManager.CELLEditingComplete = OnEditingComplete;

            GridManager.EndUpdate();
            GridManager.Refresh();
        }

        /// <summary>
        /// Data-row count per model. It must equal the number of rows the matching SetGridData_*
        /// writes: _MSPRING 34, _LPLANE 15, _FLUID 3 and _CTGLASS 34. Adding or moving a row means
        /// changing this count together with the styles, read-only cells, visibility rows, handler
        /// rows and SaveData_* offsets.
        /// </summary>
        private int GetRowCntByModel()
        {
            switch (_curModel)
            {
                case D_GMAT_MODEL._MSPRING:
                    return 34;
                case D_GMAT_MODEL._LPLANE:
                    return 15;
                case D_GMAT_MODEL._FLUID:
                    return 3;
                case D_GMAT_MODEL._CTGLASS:
                    return 34;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// _FLUID has no optional rows, so its case does nothing; any model that is not listed also
        /// leaves every row visible.
        /// </summary>
        private void SetShowHideRow(ref object Model)
        {
            switch (_curModel)
            {
                case D_GMAT_MODEL._MSPRING:
                    SetShowHideRow_MSPRING(ref Model);
                    break;
                case D_GMAT_MODEL._LPLANE:
                    SetShowHideRow_LPLANE(ref Model);
                    break;
                case D_GMAT_MODEL._CTGLASS:
                    SetShowHideRow_CTGLASS(ref Model);
                    break;
                case D_GMAT_MODEL._FLUID:
                    break;
            }
        }

        /// <summary>
        /// Hides the rows that a ticked option takes over. With bFVVG, rows 5–8 (Gma, mG, Kma, mK)
        /// are hidden and SaveData_MSPRING does not read them; with bIVVC, rows 10–11 (cohesion and
        /// friction angle); with bYmin, rows 24–25 (AA and BB). Rows 28–29 (α, β) are shown only
        /// when nDamping is 1, and rows 33–34 (kx, ky) only when bDrain is set.
        /// </summary>
        private void SetShowHideRow_MSPRING(ref object Model)
        {
            // data is null when Model is not a T_GMAT_MODEL_FLIP_MSPRING_CS, and the first field
            // read would then throw, so callers must pass the record that matches _curModel.
            T_GMAT_MODEL_FLIP_MSPRING_CS data = Model as T_GMAT_MODEL_FLIP_MSPRING_CS;

            // Row 숨기기
            if (data.bFVVG == true)
                GridManager.ShowHideRow(5, false);
            else
                GridManager.ShowHideRow(5, true);
            if (data.bFVVG == true)
                GridManager.ShowHideRow(6, false);
            else
                GridManager.ShowHideRow(6, true);
            if (data.bFVVG == true)
                GridManager.ShowHideRow(7, false);
            else
                GridManager.ShowHideRow(7, true);
            if (data.bFVVG == true)
                GridManager.ShowHideRow(8, false);
            else
                GridManager.ShowHideRow(8, true);

            if (data.bIVVC == true)
                GridManager.ShowHideRow(10, false);
            else
                GridManager.ShowHideRow(10, true);
            if (data.bIVVC == true)
                GridManager.ShowHideRow(11, false);
            else
                GridManager.ShowHideRow(11, true);

            if (data.bYmin == true)
                GridManager.ShowHideRow(24, false);
            else
                GridManager.ShowHideRow(24, true);
            if (data.bYmin == true)
                GridManager.ShowHideRow(25, false);
            else
                GridManager.ShowHideRow(25, true);

            // nDamping 1 is the second entry of the Rayleigh Damping combo in row 27; the value 0,
            // its first entry, hides α and β.
            bool bVisible = (data.nDamping == 1);
            GridManager.ShowHideRow(28, bVisible);
            GridManager.ShowHideRow(29, bVisible);

            GridManager.ShowHideRow(33, data.bDrain);
            GridManager.ShowHideRow(34, data.bDrain);

            GridModel gridModel = GridManager.GetGridModel();

            // The Gma value cell is also disabled while FVVG is on, so it stays inactive even
            // though its row is already hidden.
            gridModel[5, 2].Enabled = !data.bFVVG;
        }

        /// <summary>
        /// Only α and β (rows 10–11) are hidden here, depending on nDamping. The element-type combo
        /// and the pore-water rows are greyed out instead of hidden, in SetGridStyle_LPLANE and
        /// SetGridData_LPLANE.
        /// </summary>
        private void SetShowHideRow_LPLANE(ref object Model)
        {
            T_GMAT_MODEL_FLIP_LPLANE_CS data = Model as T_GMAT_MODEL_FLIP_LPLANE_CS;

            // Row 숨기기
            bool bVisible = (data.nDamping == 1);
            GridManager.ShowHideRow(10, bVisible);
            GridManager.ShowHideRow(11, bVisible);
            }

        /// <summary>
        /// Follows the same pattern as _MSPRING but at _CTGLASS row positions: bYmin hides AA and
        /// BB in rows 22–23. The damping rows 28–29 and drainage rows 33–34 are the same as in
        /// _MSPRING, because the two 34-row layouts line up from row 27 onwards.
        /// </summary>
        private void SetShowHideRow_CTGLASS(ref object Model)
        {
            T_GMAT_MODEL_FLIP_CTGLASS_CS data = Model as T_GMAT_MODEL_FLIP_CTGLASS_CS;

            // Row 숨기기
            if (data.bYmin == true)
                GridManager.ShowHideRow(22, false);
            else
                GridManager.ShowHideRow(22, true);
            if (data.bYmin == true)
                GridManager.ShowHideRow(23, false);
            else
                GridManager.ShowHideRow(23, true);

            bool bVisible = (data.nDamping == 1);
            GridManager.ShowHideRow(28, bVisible);
            GridManager.ShowHideRow(29, bVisible);

            GridManager.ShowHideRow(33, data.bDrain);
            GridManager.ShowHideRow(34, data.bDrain);
        }

        /// <summary>
        /// Adds the model-specific cell types to param before it is imported; an unlisted model
        /// keeps only the three column defaults.
        /// </summary>
        private void SetGridStyleByModel(ref GridParam param, ref object Model)
        {
            switch (_curModel)
            {
                case D_GMAT_MODEL._MSPRING:
                    SetGridStyle_MSPRING(ref param, ref Model);
                    break;
                case D_GMAT_MODEL._LPLANE:
                    SetGridStyle_LPLANE(ref param, ref Model);
                    break;
                case D_GMAT_MODEL._FLUID:
                    SetGridStyle_FLUID(ref param);
                    break;
                case D_GMAT_MODEL._CTGLASS:
                    SetGridStyle_CTGLASS(ref param, ref Model);
                    break;
            }
        }

        /// <summary>
        /// Builds the special cells of the 34-row layout. Check boxes sit in column 1 with their
        /// label text in Description, covered ranges merge a check box across columns 1–2 (when a
        /// button follows) or 1–3, '...' buttons in column 3 open parameter dialogs, and exclusive
        /// combos in column 2 take their items from small value/display DataTables. The local
        /// arrays only hold items while they are built, and the method fills 17 of the 20 style
        /// slots, 6 of the 8 ranges and 5 of the 5 tables.
        /// </summary>
        private void SetGridStyle_MSPRING(ref GridParam param, ref object Model)
        {
            int nCntCombo = 0;
            int nCntCell = 0;
            int nCntRange = 0;

            DataTable[] dt = new DataTable[5];
            GridRangeInfo[] rangeInfo = new GridRangeInfo[8];
            GridRangeStyle[] rangeStyle = new GridRangeStyle[20];

            T_GMAT_MODEL_FLIP_MSPRING_CS data = Model as T_GMAT_MODEL_FLIP_MSPRING_CS;

            // 심도파라미터(FVVG)
            GridStyleHelper.MakeCheckCellType_NumTypeValue(out rangeStyle[nCntCell],
                GridRangeInfo.Cell(4, 1));
            rangeStyle[nCntCell].StyleInfo.Description = TM._LS("심도파라미터(FVVG)", "IDS_FLIP_GMAT_FVVG");
            param.m_aGridRangeStyles.Add(rangeStyle[nCntCell++]);

            // Covering cells (4,1) to (4,2) lets the check box label span the label and value
            // columns and leaves column 3 free for the button.
            rangeInfo[nCntRange] = GridRangeInfo.Cells(4, 1, 4, 2);
            param.m_aCoveredRangeInfo.Add(rangeInfo[nCntRange++]);

            GridStyleHelper.MakePushButtonCellType_Raised(out rangeStyle[nCntCell],
                GridRangeInfo.Cell(4, 3), "...");
            // The button starts enabled and clickable only when FVVG is already on;
            // CellChanged_MSPRING switches both properties whenever the check box in row 4 is
            // ticked or cleared.
            rangeStyle[nCntCell].StyleInfo.Enabled = data.bFVVG;
            rangeStyle[nCntCell].StyleInfo.Clickable = data.bFVVG;
            rangeStyle[nCntCell].StyleInfo.Font.Size = 8;
            param.m_aGridRangeStyles.Add(rangeStyle[nCntCell++]);

            // 심도파라미터(IVVC)
            GridStyleHelper.MakeCheckCellType_NumTypeValue(out rangeStyle[nCntCell],
                GridRangeInfo.Cell(9, 1));
            rangeStyle[nCntCell].StyleInfo.Description = TM._LS("심도파라미터(IVVC)", "IDS_FLIP_GMAT_IVVC");
            param.m_aGridRangeStyles.Add(rangeStyle[nCntCell++]);

            rangeInfo[nCntRange] = GridRangeInfo.Cells(9, 1, 9, 2);
            param.m_aCoveredRangeInfo.Add(rangeInfo[nCntRange++]);

            GridStyleHelper.MakePushButtonCellType_Raised(out rangeStyle[nCntCell],
                GridRangeInfo.Cell(9, 3), "...");
            rangeStyle[nCntCell].StyleInfo.Enabled = data.bIVVC;
            rangeStyle[nCntCell].StyleInfo.Clickable = data.bIVVC;
            rangeStyle[nCntCell].StyleInfo.Font.Size = 8;
            param.m_aGridRangeStyles.Add(rangeStyle[nCntCell++]);

            // 액상화 파라미터(LIQUID)
            GridStyleHelper.MakeCheckCellType_NumTypeValue(out rangeStyle[nCntCell],
                GridRangeInfo.Cell(15, 1));
            rangeStyle[nCntCell].StyleInfo.Description = TM._LS("액상화 파라미터", "IDS_FLIP_GMAT_PARAM");
            param.m_aGridRangeStyles.Add(rangeStyle[nCntCell++]);

            rangeInfo[nCntRange] = GridRangeInfo.Cells(15, 1, 15, 2);
            param.m_aCoveredRangeInfo.Add(rangeInfo[nCntRange++]);

            GridStyleHelper.MakePushButtonCellType_Raised(out rangeStyle[nCntCell],
                GridRangeInfo.Cell(15, 3), "...");
            rangeStyle[nCntCell].StyleInfo.Enabled = data.bLiquidParam;
            rangeStyle[nCntCell].StyleInfo.Clickable = data.bLiquidParam;
            rangeStyle[nCntCell].StyleInfo.Font.Size = 8;
            param.m_aGridRangeStyles.Add(rangeStyle[nCntCell++]);

            // 소성전단작업의(-)다이레이턴시 기여방법
            GridStyleHelper.MakeComboCellType_Exclusive(out rangeStyle[nCntCell],
                GridRangeInfo.Cell(16, 2), typeof(int));
            // Each combo table has an Int32 "value" column and a String "display" column, and each
            // row pairs the integer kept in the record with its label. The cell is typed int, and
            // SaveData_MSPRING reads row 16 back with an (int) cast.
            dt[nCntCombo] = new DataTable(TM._LS("소성전단작업의(-)다이레이턴시 기여방법", "IDS_FLIP_GMAT_SHEARMETHOD"));
            dt[nCntCombo].Columns.Add(new DataColumn("value", Type.GetType("System.Int32")));
            dt[nCntCombo].Columns.Add(new DataColumn("display", Type.GetType("System.String")));
            dt[nCntCombo].Rows.Add(new object[] { 0, TM._LS("기존", "IDS_FLIP_GMAT_EXIT") });
            dt[nCntCombo].Rows.Add(new object[] { 1, TM._LS("tmp3모드", "IDS_FLIP_GMAT_TM3MODE") });
            dt[nCntCombo].Rows.Add(new object[] { 2, TM._LS("tmp7모드", "IDS_FLIP_GMAT_TM7MODE") });
            rangeStyle[nCntCell].StyleInfo.DataSource = dt[nCntCombo++];
            param.m_aGridRangeStyles.Add(rangeStyle[nCntCell++]);

            // 초기전단 강성평가
            GridStyleHelper.MakeCheckCellType_NumTypeValue(out rangeStyle[nCntCell],
                GridRangeInfo.Cell(17, 1));
            rangeStyle[nCntCell].StyleInfo.Description = TM._LS("초기전단 강성평가", "IDS_FLIP_GMAT_INITSHEAR");
            param.m_aGridRangeStyles.Add(rangeStyle[nCntCell++]);

            rangeInfo[nCntRange] = GridRangeInfo.Cells(17, 1, 17, 3);
            param.m_aCoveredRangeInfo.Add(rangeInfo[nCntRange++]);

            // 인접조인트 전단강도 참조
            GridStyleHelper.MakeCheckCellType_NumTypeValue(out rangeStyle[nCntCell],
                GridRangeInfo.Cell(18, 1));
            rangeStyle[nCntCell].StyleInfo.Description = TM._LS("인접조인트 전단강도 참조", "IDS_FLIP_GMAT_ADJJOINT");
            param.m_aGridRangeStyles.Add(rangeStyle[nCntCell++]);

            rangeInfo[nCntRange] = GridRangeInfo.Cells(18, 1, 18, 3);
            param.m_aCoveredRangeInfo.Add(rangeInfo[nCntRange++]);

            // 가우스적분점차수
            GridStyleHelper.MakeComboCellType_Exclusive(out rangeStyle[nCntCell],
                GridRangeInfo.Cell(21, 2), typeof(int));
            // The Gauss order offers the values 1 to 3, while the SRI combo below offers 0 to 2;
            // the stored integer is the number itself.
            dt[nCntCombo] = new DataTable(TM._LS("가우스적분점차수", "IDS_FLIP_GMAT_GAUSS"));
            dt[nCntCombo].Columns.Add(new DataColumn("value", Type.GetType("System.Int32")));
            dt[nCntCombo].Columns.Add(new DataColumn("display", Type.GetType("System.String")));
            dt[nCntCombo].Rows.Add(new object[] { 1, TM._STR("1") });
            dt[nCntCombo].Rows.Add(new object[] { 2, TM._STR("2") });
            dt[nCntCombo].Rows.Add(new object[] { 3, TM._STR("3") });
            rangeStyle[nCntCell].StyleInfo.DataSource = dt[nCntCombo++];
            param.m_aGridRangeStyles.Add(rangeStyle[nCntCell++]);

            // SRI법 차수
            GridStyleHelper.MakeComboCellType_Exclusive(out rangeStyle[nCntCell],
                GridRangeInfo.Cell(22, 2), typeof(int));
            dt[nCntCombo] = new DataTable(TM._LS("SRI법 차수", "IDS_FLIP_GMAT_SRI"));
            dt[nCntCombo].Columns.Add(new DataColumn("value", Type.GetType("System.Int32")));
            dt[nCntCombo].Columns.Add(new DataColumn("display", Type.GetType("System.String")));
            dt[nCntCombo].Rows.Add(new object[] { 0, TM._STR("0") });
            dt[nCntCombo].Rows.Add(new object[] { 1, TM._STR("1") });
            dt[nCntCombo].Rows.Add(new object[] { 2, TM._STR("2") });
            rangeStyle[nCntCell].StyleInfo.DataSource = dt[nCntCombo++];
            param.m_aGridRangeStyles.Add(rangeStyle[nCntCell++]);

            // Ymin 자동계산(FAABB)
            GridStyleHelper.MakeCheckCellType_NumTypeValue(out rangeStyle[nCntCell],
                GridRangeInfo.Cell(23, 1));
            rangeStyle[nCntCell].StyleInfo.Description = TM._LS("Ymin 자동계산(FAABB)", "IDS_FLIP_JOINT_YMIN");
            param.m_aGridRangeStyles.Add(rangeStyle[nCntCell++]);

            // FAABB sits in the value cell of the Ymin row and can be edited only while bYmin is
            // set. Otherwise it gets the control background and near-white text so that it looks
            // inactive, and CellChanged_MSPRING applies the same colours again through
            // SetRowEnable.
            GridStyleHelper.MakeTextBoxCellType_Right(out rangeStyle[nCntCell],
                GridRangeInfo.Cell(23, 2), typeof(double));
            rangeStyle[nCntCell].StyleInfo.Enabled = data.bYmin;
            rangeStyle[nCntCell].StyleInfo.BackColor = data.bYmin ? Color.White : SystemColors.Control;
            rangeStyle[nCntCell].StyleInfo.TextColor = data.bYmin ? Color.Black : Color.WhiteSmoke;
            param.m_aGridRangeStyles.Add(rangeStyle[nCntCell++]);

            // The unit cell of the Ymin row changes only its text colour with bYmin, and its
            // background stays the control colour of column 3.
            GridStyleHelper.MakeTextBoxCellType_Left(out rangeStyle[nCntCell],
                GridRangeInfo.Cell(23, 3), typeof(double));
            rangeStyle[nCntCell].StyleInfo.TextColor = data.bYmin ? Color.Black : Color.WhiteSmoke;
            param.m_aGridRangeStyles.Add(rangeStyle[nCntCell++]);

            // Rayleigh Damping
            GridStyleHelper.MakeComboCellType_Exclusive(out rangeStyle[nCntCell],
                GridRangeInfo.Cell(27, 2), typeof(int));
            // Value 1 ("per element") is what SetShowHideRow_MSPRING tests to show α and β at load
            // time; CellChanged_MSPRING compares the displayed text instead.
            dt[nCntCombo] = new DataTable(TM._LS("Rayleigh Damping", "IDS_SWX_FLIP_GMAT_REYDAMPING"));
            dt[nCntCombo].Columns.Add(new DataColumn("value", Type.GetType("System.Int32")));
            dt[nCntCombo].Columns.Add(new DataColumn("display", Type.GetType("System.String")));
            dt[nCntCombo].Rows.Add(new object[] { 0, TM._LS("전체", "IDS_FLIP_SPRO_TOTAL") });
            dt[nCntCombo].Rows.Add(new object[] { 1, TM._LS("요소별", "IDS_FLIP_SPRO_ELEM") });
            rangeStyle[nCntCell].StyleInfo.DataSource = dt[nCntCombo++];
            param.m_aGridRangeStyles.Add(rangeStyle[nCntCell++]);

            // 반복계산수법
            GridStyleHelper.MakeComboCellType_Exclusive(out rangeStyle[nCntCell],
                GridRangeInfo.Cell(30, 2), typeof(int));
            dt[nCntCombo] = new DataTable(TM._LS("반복계산수법", "IDS_FLIP_GMAT_CALC"));
            dt[nCntCombo].Columns.Add(new DataColumn("value", Type.GetType("System.Int32")));
            dt[nCntCombo].Columns.Add(new DataColumn("display", Type.GetType("System.String")));
            dt[nCntCombo].Rows.Add(new object[] { 0, TM._LS("종래의방법", "IDS_FLIP_GMAT_EXIT_CALC") });    
            dt[nCntCombo].Rows.Add(new object[] { 1, TM._LS("스텝별로 반복계산", "IDS_FLIP_GMAT_STEP_CALC") });
            dt[nCntCombo].Rows.Add(new object[] { 2, TM._LS("비대칭 강성고려", "IDS_FLIP_GMAT_STIFF_CALC") });    
            rangeStyle[nCntCell].StyleInfo.DataSource = dt[nCntCombo++];
            param.m_aGridRangeStyles.Add(rangeStyle[nCntCell++]);

            // 배수 고려
            GridStyleHelper.MakeCheckCellType_NumTypeValue(out rangeStyle[nCntCell],
                GridRangeInfo.Cell(32, 1));
            // The drainage check in row 32 controls whether the kx and ky rows (33–34) are shown,
            // and it covers all three columns because the row has no value or button.
            rangeStyle[nCntCell].StyleInfo.Description = TM._LS("배수조건 고려", "IDS_FLIP_CTGLASS_DRAIN");
            param.m_aGridRangeStyles.Add(rangeStyle[nCntCell++]);

            rangeInfo[nCntRange] = GridRangeInfo.Cells(32, 1, 32, 3);
            param.m_aCoveredRangeInfo.Add(rangeInfo[nCntRange++]);
        }

        /// <summary>
        /// Builds the special cells of the 15-row layout. A single counter indexes the style array
        /// for combos and check boxes alike, and seven of the eight slots are used. The
        /// element-type row 12 carries both a check box in column 1 and a combo in column 2, so
        /// unlike the other check rows it is not covered.
        /// </summary>
        private void SetGridStyle_LPLANE(ref GridParam param, ref object Model)
        {
            int nCntCombo = 0;
            int nCntCheck = 0;

            DataTable[] dt = new DataTable[3];
            GridRangeStyle[] rangeStyle = new GridRangeStyle[8];

            // 가우스적분점차수
            GridStyleHelper.MakeComboCellType_Exclusive(out rangeStyle[nCntCheck],
                GridRangeInfo.Cell(6, 2), typeof(int));
            dt[nCntCombo] = new DataTable(TM._LS("가우스적분점차수", "IDS_FLIP_GMAT_GAUSS"));
            dt[nCntCombo].Columns.Add(new DataColumn("value", Type.GetType("System.Int32")));
            dt[nCntCombo].Columns.Add(new DataColumn("display", Type.GetType("System.String")));
            dt[nCntCombo].Rows.Add(new object[] { 1, TM._LS("1") });
            dt[nCntCombo].Rows.Add(new object[] { 2, TM._LS("2") });
            dt[nCntCombo].Rows.Add(new object[] { 3, TM._LS("3") });
            rangeStyle[nCntCheck].StyleInfo.DataSource = dt[nCntCombo++];
            param.m_aGridRangeStyles.Add(rangeStyle[nCntCheck++]);

            // SRI법 차수
            GridStyleHelper.MakeComboCellType_Exclusive(out rangeStyle[nCntCheck],
                GridRangeInfo.Cell(7, 2), typeof(int));
            dt[nCntCombo] = new DataTable(TM._LS("SRI법 차수", "IDS_FLIP_GMAT_SRI"));
            dt[nCntCombo].Columns.Add(new DataColumn("value", Type.GetType("System.Int32")));
            dt[nCntCombo].Columns.Add(new DataColumn("display", Type.GetType("System.String")));
            dt[nCntCombo].Rows.Add(new object[] { 0, TM._STR("0") });
            dt[nCntCombo].Rows.Add(new object[] { 1, TM._STR("1") });
            dt[nCntCombo].Rows.Add(new object[] { 2, TM._STR("2") });
            rangeStyle[nCntCheck].StyleInfo.DataSource = dt[nCntCombo++];
            param.m_aGridRangeStyles.Add(rangeStyle[nCntCheck++]);

            // 인접조인트 전단강도 참조
            GridStyleHelper.MakeCheckCellType_NumTypeValue(out rangeStyle[nCntCheck],
                GridRangeInfo.Cell(8, 1));
            rangeStyle[nCntCheck].StyleInfo.Description = TM._LS("인접조인트 전단강도 참조", "IDS_FLIP_GMAT_ADJJOINT");
            param.m_aGridRangeStyles.Add(rangeStyle[nCntCheck++]);

            // Merges the adjacent-joint check across all three columns of row 8.
            GridRangeInfo rangeInfo = GridRangeInfo.Cells(8, 1, 8, 3);
            param.m_aCoveredRangeInfo.Add(rangeInfo);

            // Rayleigh Damping
            GridStyleHelper.MakeComboCellType_Exclusive(out rangeStyle[nCntCheck],
                GridRangeInfo.Cell(9, 2), typeof(int));
            dt[nCntCombo] = new DataTable(TM._LS("Rayleigh Damping", "IDS_SWX_FLIP_GMAT_REYDAMPING"));
            dt[nCntCombo].Columns.Add(new DataColumn("value", Type.GetType("System.Int32")));
            dt[nCntCombo].Columns.Add(new DataColumn("display", Type.GetType("System.String")));
            dt[nCntCombo].Rows.Add(new object[] { 0, TM._LS("전체", "IDS_FLIP_SPRO_TOTAL") });
            dt[nCntCombo].Rows.Add(new object[] { 1, TM._LS("요소별", "IDS_FLIP_SPRO_ELEM") });
            rangeStyle[nCntCheck].StyleInfo.DataSource = dt[nCntCombo];
            param.m_aGridRangeStyles.Add(rangeStyle[nCntCheck++]);

            // 선형평면요소의 종류
            GridStyleHelper.MakeCheckCellType_NumTypeValue(out rangeStyle[nCntCheck],
                GridRangeInfo.Cell(12, 1));
            rangeStyle[nCntCheck].StyleInfo.Description = TM._LS("선형평면요소의 종류", "IDS_SWX_LPLANE_ELEM_TYPE");

            param.m_aGridRangeStyles.Add(rangeStyle[nCntCheck++]);

            T_GMAT_MODEL_FLIP_LPLANE_CS data = Model as T_GMAT_MODEL_FLIP_LPLANE_CS;
            // The element-type combo is typed uint with a UInt32 value column because
            // SaveData_LPLANE reads it with a (uint) cast. It starts enabled only when bType is
            // set, and CellChanged_LPLANE toggles it from the check box in column 1 of the same
            // row.
            GridStyleHelper.MakeComboCellType_Exclusive(out rangeStyle[nCntCheck],
                GridRangeInfo.Cell(12, 2), typeof(uint));
            dt[nCntCombo] = new DataTable(TM._LS("선형평면요소의 종류", "IDS_SWX_LPLANE_ELEM_TYPE"));
            dt[nCntCombo].Columns.Add(new DataColumn("value", Type.GetType("System.UInt32")));
            dt[nCntCombo].Columns.Add(new DataColumn("display", Type.GetType("System.String")));
            dt[nCntCombo].Rows.Add(new object[] { 0, TM._LS("IDS_SWX_PLANE_STRAIN") });
            dt[nCntCombo].Rows.Add(new object[] { 1, TM._LS("IDS_SWX_PLANE_STRESS") });
            rangeStyle[nCntCheck].StyleInfo.DataSource = dt[nCntCombo++];
            rangeStyle[nCntCheck].StyleInfo.Enabled = data.bType;
            param.m_aGridRangeStyles.Add(rangeStyle[nCntCheck++]);

            // Pore Water Element
            GridStyleHelper.MakeCheckCellType_NumTypeValue(out rangeStyle[nCntCheck],
                GridRangeInfo.Cell(13, 1));
            rangeStyle[nCntCheck].StyleInfo.Description = TM._LS("간극수요소 부수", "IDS_FLIP_GMAT_POREWATER_ATTACH");
            param.m_aGridRangeStyles.Add(rangeStyle[nCntCheck++]);

            // The pore-water check spans row 13; the porosity and Kf rows below it stay visible
            // and are enabled or disabled by that check.
            param.m_aCoveredRangeInfo.Add(GridRangeInfo.Cells(13, 1, 13, 3));
        }

        /// <summary>
        /// In the 3-row _FLUID layout only the Gauss order in row 3 needs a special cell type;
        /// density and width in rows 1–2 keep the column defaults.
        /// </summary>
        private void SetGridStyle_FLUID(ref GridParam param)
        {
            DataTable dt = new DataTable(TM._LS("가우스적분점차수", "IDS_FLIP_GMAT_GAUSS"));
            dt.Columns.Add(new DataColumn("value", Type.GetType("System.Int32")));
            dt.Columns.Add(new DataColumn("display", Type.GetType("System.String")));
            dt.Rows.Add(new object[] { 1, TM._LS("1") });
            dt.Rows.Add(new object[] { 2, TM._LS("2") });
            dt.Rows.Add(new object[] { 3, TM._LS("3") });

            GridRangeStyle rangeStyle = new GridRangeStyle();
            GridStyleHelper.MakeComboCellType_Exclusive(out rangeStyle,
                GridRangeInfo.Cell(3, 2), typeof(int));
            rangeStyle.StyleInfo.DataSource = dt;
            param.m_aGridRangeStyles.Add(rangeStyle);
        }

        /// <summary>
        /// Builds the special cells of the 34-row _CTGLASS layout: the liquid check and button in
        /// row 14, the dilatancy and adjacent-joint checks in rows 15–16, the Gauss and SRI combos
        /// in rows 19–20, the Ymin check and FAABB in row 21, the damping and iteration combos in
        /// rows 27 and 30, and the drainage check in row 32. It uses 12 style slots, 4 ranges and 4
        /// tables.
        /// </summary>
        private void SetGridStyle_CTGLASS(ref GridParam param, ref object Model)
        {
            int nCntCombo = 0;
            int nCntCell = 0;
            int nCntRange = 0;

            DataTable[] dt = new DataTable[5];
            GridRangeInfo[] rangeInfo = new GridRangeInfo[6];
            GridRangeStyle[] rangeStyle = new GridRangeStyle[17];

            T_GMAT_MODEL_FLIP_CTGLASS_CS data = Model as T_GMAT_MODEL_FLIP_CTGLASS_CS;

            // 액상화 파라미터(LIQUID)
            GridStyleHelper.MakeCheckCellType_NumTypeValue(out rangeStyle[nCntCell],
                GridRangeInfo.Cell(14, 1));
            rangeStyle[nCntCell].StyleInfo.Description = TM._LS("액상화 파라미터", "IDS_FLIP_GMAT_PARAM");
            param.m_aGridRangeStyles.Add(rangeStyle[nCntCell++]);

            rangeInfo[nCntRange] = GridRangeInfo.Cells(14, 1, 14, 2);
            param.m_aCoveredRangeInfo.Add(rangeInfo[nCntRange++]);

            GridStyleHelper.MakePushButtonCellType_Raised(out rangeStyle[nCntCell],
                GridRangeInfo.Cell(14, 3), "...");
            rangeStyle[nCntCell].StyleInfo.Enabled = data.bLiquidParam;
            rangeStyle[nCntCell].StyleInfo.Clickable = data.bLiquidParam;
            rangeStyle[nCntCell].StyleInfo.Font.Size = 8;
            param.m_aGridRangeStyles.Add(rangeStyle[nCntCell++]);

            // 비액상화 다이레이턴시 고려
            GridStyleHelper.MakeCheckCellType_NumTypeValue(out rangeStyle[nCntCell],
                GridRangeInfo.Cell(15, 1));
            rangeStyle[nCntCell].StyleInfo.Description = TM._LS("비액상화 다이레이턴시 고려", "IDS_FLIP_CTGLASS_DILATANCY");
            // The dilatancy check is enabled only while liquid parameters are off, and
            // CellChanged_CTGLASS keeps this inverse link when row 14 changes.
            rangeStyle[nCntCell].StyleInfo.Enabled = !data.bLiquidParam;
            param.m_aGridRangeStyles.Add(rangeStyle[nCntCell++]);

            rangeInfo[nCntRange] = GridRangeInfo.Cells(15, 1, 15, 3);
            param.m_aCoveredRangeInfo.Add(rangeInfo[nCntRange++]);

            // 인접조인트 전단강도 참조
            GridStyleHelper.MakeCheckCellType_NumTypeValue(out rangeStyle[nCntCell],
                GridRangeInfo.Cell(16, 1));
            rangeStyle[nCntCell].StyleInfo.Description = TM._LS("인접조인트 전단강도 참조", "IDS_FLIP_GMAT_ADJJOINT");
            param.m_aGridRangeStyles.Add(rangeStyle[nCntCell++]);

            rangeInfo[nCntRange] = GridRangeInfo.Cells(16, 1, 16, 3);
            param.m_aCoveredRangeInfo.Add(rangeInfo[nCntRange++]);

            // 가우스적분점차수
            GridStyleHelper.MakeComboCellType_Exclusive(out rangeStyle[nCntCell],
                GridRangeInfo.Cell(19, 2), typeof(int));
            dt[nCntCombo] = new DataTable(TM._LS("가우스적분점차수", "IDS_FLIP_GMAT_GAUSS"));
            dt[nCntCombo].Columns.Add(new DataColumn("value", Type.GetType("System.Int32")));
            dt[nCntCombo].Columns.Add(new DataColumn("display", Type.GetType("System.String")));
            dt[nCntCombo].Rows.Add(new object[] { 1, TM._STR("1") });
            dt[nCntCombo].Rows.Add(new object[] { 2, TM._STR("2") });
            dt[nCntCombo].Rows.Add(new object[] { 3, TM._STR("3") });
            rangeStyle[nCntCell].StyleInfo.DataSource = dt[nCntCombo++];
            param.m_aGridRangeStyles.Add(rangeStyle[nCntCell++]);

            // SRI법 차수
            GridStyleHelper.MakeComboCellType_Exclusive(out rangeStyle[nCntCell],
                GridRangeInfo.Cell(20, 2), typeof(int));
            dt[nCntCombo] = new DataTable(TM._LS("SRI법 차수", "IDS_FLIP_GMAT_SRI"));
            dt[nCntCombo].Columns.Add(new DataColumn("value", Type.GetType("System.Int32")));
            dt[nCntCombo].Columns.Add(new DataColumn("display", Type.GetType("System.String")));
            dt[nCntCombo].Rows.Add(new object[] { 0, TM._STR("0") });
            dt[nCntCombo].Rows.Add(new object[] { 1, TM._STR("1") });
            dt[nCntCombo].Rows.Add(new object[] { 2, TM._STR("2") });
            rangeStyle[nCntCell].StyleInfo.DataSource = dt[nCntCombo++];
            param.m_aGridRangeStyles.Add(rangeStyle[nCntCell++]);

            // Ymin 자동계산(FAABB)
            GridStyleHelper.MakeCheckCellType_NumTypeValue(out rangeStyle[nCntCell],
                GridRangeInfo.Cell(21, 1));
            rangeStyle[nCntCell].StyleInfo.Description = TM._LS("Ymin 자동계산(FAABB)", "IDS_FLIP_JOINT_YMIN");
            param.m_aGridRangeStyles.Add(rangeStyle[nCntCell++]);

            GridStyleHelper.MakeTextBoxCellType_Right(out rangeStyle[nCntCell],
                GridRangeInfo.Cell(21, 2), typeof(double));
            rangeStyle[nCntCell].StyleInfo.Enabled = data.bYmin;
            rangeStyle[nCntCell].StyleInfo.BackColor = data.bYmin ? Color.White : SystemColors.Control;
            rangeStyle[nCntCell].StyleInfo.TextColor = data.bYmin ? Color.Black : Color.WhiteSmoke;
            param.m_aGridRangeStyles.Add(rangeStyle[nCntCell++]);

            GridStyleHelper.MakeTextBoxCellType_Left(out rangeStyle[nCntCell],
                GridRangeInfo.Cell(21, 3), typeof(double));
            rangeStyle[nCntCell].StyleInfo.TextColor = data.bYmin ? Color.Black : Color.WhiteSmoke;
            param.m_aGridRangeStyles.Add(rangeStyle[nCntCell++]);

            // Rayleigh Damping
            GridStyleHelper.MakeComboCellType_Exclusive(out rangeStyle[nCntCell],
                GridRangeInfo.Cell(27, 2), typeof(int));
            dt[nCntCombo] = new DataTable(TM._LS("Rayleigh Damping", "IDS_SWX_FLIP_GMAT_REYDAMPING"));
            dt[nCntCombo].Columns.Add(new DataColumn("value", Type.GetType("System.Int32")));
            dt[nCntCombo].Columns.Add(new DataColumn("display", Type.GetType("System.String")));
            dt[nCntCombo].Rows.Add(new object[] { 0, TM._LS("전체", "IDS_FLIP_SPRO_TOTAL") });
            dt[nCntCombo].Rows.Add(new object[] { 1, TM._LS("요소별", "IDS_FLIP_SPRO_ELEM") });
            rangeStyle[nCntCell].StyleInfo.DataSource = dt[nCntCombo++];
            param.m_aGridRangeStyles.Add(rangeStyle[nCntCell++]);

            // 반복계산수법
            GridStyleHelper.MakeComboCellType_Exclusive(out rangeStyle[nCntCell],
                GridRangeInfo.Cell(30, 2), typeof(int));
            dt[nCntCombo] = new DataTable(TM._LS("반복계산수법", "IDS_FLIP_GMAT_CALC"));
            dt[nCntCombo].Columns.Add(new DataColumn("value", Type.GetType("System.Int32")));
            dt[nCntCombo].Columns.Add(new DataColumn("display", Type.GetType("System.String")));
            dt[nCntCombo].Rows.Add(new object[] { 0, TM._LS("종래의방법", "IDS_FLIP_GMAT_EXIT_CALC") });
            dt[nCntCombo].Rows.Add(new object[] { 1, TM._LS("스텝별로 반복계산", "IDS_FLIP_GMAT_STEP_CALC") });
            dt[nCntCombo].Rows.Add(new object[] { 2, TM._LS("비대칭 강성고려", "IDS_FLIP_GMAT_STIFF_CALC") });
              rangeStyle[nCntCell].StyleInfo.DataSource = dt[nCntCombo++];
            param.m_aGridRangeStyles.Add(rangeStyle[nCntCell++]);

            // 배수 고려
            GridStyleHelper.MakeCheckCellType_NumTypeValue(out rangeStyle[nCntCell],
                GridRangeInfo.Cell(32, 1));
            rangeStyle[nCntCell].StyleInfo.Description = TM._LS("배수조건 고려", "IDS_FLIP_CTGLASS_DRAIN");
            param.m_aGridRangeStyles.Add(rangeStyle[nCntCell++]);

            rangeInfo[nCntRange] = GridRangeInfo.Cells(32, 1, 32, 3);
            param.m_aCoveredRangeInfo.Add(rangeInfo[nCntRange++]);
        }

        /// <summary>
        /// The two-argument calls lock index 1 and index 3 as a whole. The per-model methods then
        /// unlock single cells at column 1 or column 3 (check boxes and '...' buttons), so they
        /// must run after this lock.
        /// </summary>
        private void SetGridReadOnlyByModel()
        {
            GridManager.SetReadOnly(1, true);
            GridManager.SetReadOnly(3, true);

            switch (_curModel)
            {
                case D_GMAT_MODEL._MSPRING:
                    SetGridReadOnly_MSPRING();
                    break;
                case D_GMAT_MODEL._LPLANE:
                    SetGridReadOnly_LPLANE();
                    break;
                case D_GMAT_MODEL._FLUID:
                    SetGridSReadOnly_FLUID();
                    break;
                case D_GMAT_MODEL._CTGLASS:
                    SetGridReadOnly_CTGLASS();
                    break;
            }
        }

        /// <summary>
        /// Unlocks the check-box and button cells styled in SetGridStyle_MSPRING. A check box or
        /// button added there needs a matching unlock here, or it stays read-only.
        /// </summary>
        private void SetGridReadOnly_MSPRING()
        {
            // 버튼
            GridManager.SetReadOnly(4, 1, false);
            GridManager.SetReadOnly(4, 3, false);
            GridManager.SetReadOnly(9, 1, false);
            GridManager.SetReadOnly(9, 3, false);
            GridManager.SetReadOnly(15, 1, false);
            GridManager.SetReadOnly(15, 3, false);

            // 체크박스
            GridManager.SetReadOnly(17, 1, false);
            GridManager.SetReadOnly(18, 1, false);
            GridManager.SetReadOnly(23, 1, false);
            GridManager.SetReadOnly(32, 1, false);
        }

        /// <summary>
        /// Unlocks the check boxes in rows 8, 12 and 13, which are the three check cells of the
        /// _LPLANE layout.
        /// </summary>
        private void SetGridReadOnly_LPLANE()
        {
            // 체크박스
            GridManager.SetReadOnly(8, 1, false);

            GridManager.SetReadOnly(12, 1, false);
            GridManager.SetReadOnly(13, 1, false);
        }

        /// <summary>
        /// _FLUID has no check boxes or buttons, so nothing needs unlocking.
        /// </summary>
        private void SetGridSReadOnly_FLUID()
        {

        }

        /// <summary>
        /// Unlocks the liquid check and its button in row 14 and the check boxes in rows 15, 16, 21
        /// and 32, matching SetGridStyle_CTGLASS.
        /// </summary>
        private void SetGridReadOnly_CTGLASS()
        {
            // 버튼
            GridManager.SetReadOnly(14, 1, false);
            GridManager.SetReadOnly(14, 3, false);

            // 체크박스
            GridManager.SetReadOnly(15, 1, false);
            GridManager.SetReadOnly(16, 1, false);
            GridManager.SetReadOnly(21, 1, false);
            GridManager.SetReadOnly(32, 1, false);
        }

        /// <summary>
        /// Fills the rows for the current model and then runs SetColExpFormulaOnGeneralType on
        /// columns 2 and 3 of the filled grid, so that call has to come after the values are
        /// written.
        /// </summary>
        internal void SetGridDataByModel(ref object Model)
        {
            switch (_curModel)
            {
                case D_GMAT_MODEL._MSPRING:
                    SetGridData_MSPRING(ref Model);
                    break;
                case D_GMAT_MODEL._LPLANE:
                    SetGridData_LPLANE(ref Model);
                    break;
                case D_GMAT_MODEL._FLUID:
                    SetGridData_FLUID(ref Model);
                    break;
                case D_GMAT_MODEL._CTGLASS:
                    SetGridData_CTGLASS(ref Model);
                    break;
            }

            GridModel grid = GridManager.GetGridModel();
            GridStyleHelper.SetColExpFormulaOnGeneralType(ref grid, 2, 3);
        }

        /// <summary>
        /// Writes the 34 rows in the order that fixes every row number used elsewhere. The
        /// hard-coded rows assume the first data row is 1: Poisson's ratio lands in row 1, the FVVG
        /// check in row 4, the IVVC check in row 9, the liquid check in row 15, Ymin in row 23,
        /// damping in row 27 and the drainage check in row 32.
        /// </summary>
        private void SetGridData_MSPRING(ref object Model)
        {
            int nRow = GridManager.GetDataRowFirstIndex();
            GridManager.GetDataColFirstIndex();

            T_GMAT_MODEL_FLIP_MSPRING_CS data = Model as T_GMAT_MODEL_FLIP_MSPRING_CS;

            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("포아송비(ν)", "IDS_FLIP_SPRO_BEAM_POI"), data.dPoi);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("질량밀도(ρ)", "IDS_FLIP_SPRO_DENSITY"), data.dRho, D_UNITSYS._DENSITY);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("평균유효구속압(σma')", "IDS_FLIP_GMAT_SIGM0"), data.dSigm0, D_UNITSYS._PRESSURE);

            // FVVG
            GridManager.SetDataValue(nRow++, 1, data.bFVVG ? "1" : "0");
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("초기전단강성 Gma", "IDS_FLIP_GMAT_GMA"), data.dGma, D_UNITSYS._PRESSURE);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("파라미터 mG", "IDS_FLIP_GMAT_MG"), data.dmG);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("체적탄성계수 Kma", "IDS_FLIP_GMAT_KMA"), data.dKma, D_UNITSYS._PRESSURE);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("파라미터 mK", "IDS_FLIP_GMAT_MK"), data.dMk);

            // IVVC
            GridManager.SetDataValue(nRow++, 1, data.bIVVC ? "1" : "0");
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("점착력(C)", "IDS_FLIP_SPRO_JOINT_COH"), data.dCoh, D_UNITSYS._PRESSURE);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("내부마찰각(φf)", "IDS_FLIP_GMAT_PHIF"), data.dPhif, D_UNITSYS._DEGREE);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("멀티스프링 1/4원당 스프링수", "IDS_FLIP_GMAT_SPRINGNUM"), data.nSpringNum);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("간극율(n)", "IDS_FLIP_GMAT_N"), data.dN);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("간극수 체적탄성계수(Kf)", "IDS_FLIP_GMAT_KF"), data.dKf, D_UNITSYS._PRESSURE);

            // Liquid
            GridManager.SetDataValue(nRow++, 1, data.bLiquidParam ? "1" : "0");
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("소성전단작업의(-)다이레이턴시 기여방법", "IDS_FLIP_GMAT_SHEARMETHOD"), data.nTmpMethod);

            GridManager.SetDataValue(nRow++, 1, data.bInitShear ? "1" : "0");
            GridManager.SetDataValue(nRow++, 1, data.bAdjJoint ? "1" : "0");

            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("길이방향 폭", "IDS_FLIP_SPRO_FSTRUCT_WIDTH"), data.dWidth, D_UNITSYS._LENGTH);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("참조기준변위 스텝", "IDS_FLIP_SPRO_DISPSTEP"), data.nRefDisp);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("가우스적분점차수", "IDS_FLIP_GMAT_GAUSS"), data.nGauss);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("SRI법 차수", "IDS_FLIP_GMAT_SRI"), data.nSRI);

            // The Ymin row is written cell by cell: the check in column 1, FAABB in column 2 and
            // the length unit text from cAdapter.GetUnitSystem in column 3. nRow then advances
            // once for all three cells.
            GridManager.SetDataValue(nRow, 1, data.bYmin ? "1" : "0");
            GridManager.SetDataValue(nRow, 2, data.dFAABB);
            GridManager.SetDataValue(nRow, 3, cAdapter.GetUnitSystem(D_UNITSYS._LENGTH));
            nRow++;

            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("AA"), data.dAA, D_UNITSYS._PRESSURE);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("BB"), data.dBB, D_UNITSYS._DENSITY);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("감쇠정수", "IDS_FLIP_GMAT_ATTENUATION"), data.dAttenuation);

            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("IDS_SWX_FLIP_GMAT_REYDAMPING"), data.nDamping);

            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("α"), data.dA);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("β"), data.dB);

            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("반복계산수법", "IDS_FLIP_GMAT_CALC"), data.nIterationCalc);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("수렴판정오차", "IDS_FLIP_GMAT_TOLERANCE"), data.dTolerance);
            GridManager.SetDataValue(nRow++, 1, data.bDrain ? "1" : "0");
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("X방향투수계수 kx", "IDS_FLIP_CTGLASS_KX"), data.dKx);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("Y방향투수계수 ky", "IDS_FLIP_CTGLASS_KY"), data.dKy);

            // Dialog-edited sub-parameters are copied into the cached structs after the visible
            // rows are written; the dialogs start from these copies, and SaveData_MSPRING copies
            // them back to the record.
            SetGridData_MSPRING_FVVG(ref data);
            SetGridData_MSPRING_IVVC(ref data);
            SetGridData_MSPRING_LIQUID(ref data);
        }

        /// <summary>
        /// Copies the four FVVG values into the _fvvgD field; SaveData_MSPRING_FVVG copies the same
        /// four back, so the two lists must change together.
        /// </summary>
        private void SetGridData_MSPRING_FVVG(ref T_GMAT_MODEL_FLIP_MSPRING_CS MSpringD)
        {
            _fvvgD.dFVVG = MSpringD.dFVVG;
            _fvvgD.dG00 = MSpringD.dG00;
            _fvvgD.dGz = MSpringD.dGz;
            _fvvgD.dGx = MSpringD.dGx;
        }

        /// <summary>
        /// Copies the three IVVC values into _ivvcD; the IVVC dialog edits this copy until it is
        /// saved back.
        /// </summary>
        private void SetGridData_MSPRING_IVVC(ref T_GMAT_MODEL_FLIP_MSPRING_CS MSpringD)
        {
            _ivvcD.dC00 = MSpringD.dC00;
            _ivvcD.dCx = MSpringD.dCx;
            _ivvcD.dCz = MSpringD.dCz;
        }

        /// <summary>
        /// Copies seven liquid values into _mLiquidD; SaveData_MSPRING_LIQUID copies the same seven
        /// back.
        /// </summary>
        private void SetGridData_MSPRING_LIQUID(ref T_GMAT_MODEL_FLIP_MSPRING_CS MSpringD)
        {
            _mLiquidD.dPhip = MSpringD.dPhip;
            _mLiquidD.dS1 = MSpringD.dS1;
            _mLiquidD.dW1 = MSpringD.dW1;

            _mLiquidD.dP1 = MSpringD.dP1;
            _mLiquidD.dP2 = MSpringD.dP2;
            _mLiquidD.dC1 = MSpringD.dC1;

            _mLiquidD.dSus = MSpringD.dSus;
        }

        /// <summary>
        /// Writes rows 1–15. Row 12 carries the bType check in column 1 and nType in column 2, and
        /// nRow advances only after the second write, which keeps the pore-water check in row 13.
        /// </summary>
        private void SetGridData_LPLANE(ref object Model)
        {
            int nRow = GridManager.GetDataRowFirstIndex();
            GridManager.GetDataColFirstIndex();

            T_GMAT_MODEL_FLIP_LPLANE_CS data = Model as T_GMAT_MODEL_FLIP_LPLANE_CS;

            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("탄성계수(E)", "IDS_FLIP_GMAT_ELASTIC"), data.dElasticF, D_UNITSYS._ELAST);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("포아송비(ν)", "IDS_FLIP_SPRO_BEAM_POI"), data.dPoi);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("질량밀도(ρ)", "IDS_FLIP_SPRO_DENSITY"), data.dRho, D_UNITSYS._DENSITY);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("길이방향폭", "IDS_FLIP_SPRO_WIDTH"), data.dWidth, D_UNITSYS._LENGTH);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("참조기준변위 스텝", "IDS_FLIP_SPRO_DISPSTEP"), data.nRefDisp);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("가우스적분점차수", "IDS_FLIP_GMAT_GAUSS"), data.nGauss);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("SRI법 차수", "IDS_FLIP_GMAT_SRI"), data.nSRI);
            GridManager.SetDataValue(nRow++, 1, data.bAdjJoint ? "1" : "0");

            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("IDS_SWX_FLIP_GMAT_REYDAMPING"), data.nDamping);

            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("α"), data.dA);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("β"), data.dB);

            GridManager.SetDataValue(nRow, 1, data.bType ? "1" : "0");
            GridManager.SetDataValue(nRow++, 2, data.nType);
            GridManager.SetDataValue(nRow++, 1, data.bPoreWater ? "1" : "0");
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("간극율 (n)", "IDS_FLIP_GMAT_N"), data.dN);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("간극수 체적탄성계수 (Kf)", "IDS_FLIP_GMAT_KF"), data.dKf, D_UNITSYS._ELAST);

            GridModel grid = GridManager.GetGridModel();
            // The porosity and Kf value cells (rows 14–15) are enabled only while the pore-water
            // check in row 13 is set; CellChanged_LPLANE switches them afterwards.
            grid[14, 2].Enabled = grid[15, 2].Enabled = data.bPoreWater;
        }

        /// <summary>
        /// Three rows, density, width and Gauss order, and no dialog caches, since _FLUID has no
        /// buttons.
        /// </summary>
        private void SetGridData_FLUID(ref object Model)
        {
            int nRow = GridManager.GetDataRowFirstIndex();

            T_GMAT_MODEL_FLIP_FLUID_CS data = Model as T_GMAT_MODEL_FLIP_FLUID_CS;

            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("질량밀도(ρ)", "IDS_FLIP_SPRO_DENSITY"), data.dRho, D_UNITSYS._DENSITY);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("길이방향폭", "IDS_FLIP_SPRO_WIDTH"), data.dWidth, D_UNITSYS._LENGTH);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("가우스적분점차수", "IDS_FLIP_GMAT_GAUSS"), data.nGauss);
        }

        /// <summary>
        /// Writes the 34 _CTGLASS rows. They differ from _MSPRING up to row 26: there are no FVVG
        /// or IVVC check rows, the three stiffness rows are KLa, KUa and nK, and the liquid,
        /// dilatancy and adjacent-joint checks fill rows 14–16.
        /// </summary>
        private void SetGridData_CTGLASS(ref object Model)
        {
            int nRow = GridManager.GetDataRowFirstIndex();
            GridManager.GetDataColFirstIndex();

            T_GMAT_MODEL_FLIP_CTGLASS_CS data = Model as T_GMAT_MODEL_FLIP_CTGLASS_CS;

            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("포아송비(ν)", "IDS_FLIP_SPRO_BEAM_POI"), data.dPoi);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("질량밀도(ρ)", "IDS_FLIP_SPRO_DENSITY"), data.dRho, D_UNITSYS._DENSITY);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("평균유효구속압(ｐa)", "IDS_FLIP_CTGLASS_PA"), data.dPa, D_UNITSYS._PRESSURE);

            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("초기전단강성 Gma", "IDS_FLIP_GMAT_GMA"), data.dGma, D_UNITSYS._PRESSURE);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("파라미터 mG", "IDS_FLIP_GMAT_MG"), data.dmG);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("정규압밀체적탄성계수(KLa)", "IDS_FLIP_CTGLASS_KLA"), data.dKLa, D_UNITSYS._PRESSURE);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("과압밀체적탄성계수(KUa)", "IDS_FLIP_CTGLASS_KUA"), data.dKUa, D_UNITSYS._PRESSURE);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("파라미터 nK", "IDS_FLIP_CTGLASS_NK"), data.dnK);

            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("점착력(C)", "IDS_FLIP_SPRO_JOINT_COH"), data.dCoh, D_UNITSYS._PRESSURE);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("내부마찰각(φf)", "IDS_FLIP_GMAT_PHIF"), data.dPhif, D_UNITSYS._DEGREE);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("멀티스프링 1/4원당 스프링수", "IDS_FLIP_GMAT_SPRINGNUM"), data.nSpringNum);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("간극율(n)", "IDS_FLIP_GMAT_N"), data.dN);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("간극수 체적탄성계수(Kf)", "IDS_FLIP_GMAT_KF"), data.dKf, D_UNITSYS._PRESSURE);

            GridManager.SetDataValue(nRow++, 1, data.bLiquidParam ? "1" : "0");
            GridManager.SetDataValue(nRow++, 1, data.bDilatancy ? "1" : "0");
            GridManager.SetDataValue(nRow++, 1, data.bAdjJoint ? "1" : "0");

            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("길이방향 폭", "IDS_FLIP_SPRO_FSTRUCT_WIDTH"), data.dWidth, D_UNITSYS._LENGTH);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("참조기준변위 스텝", "IDS_FLIP_SPRO_DISPSTEP"), data.nRefDisp);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("가우스적분점차수", "IDS_FLIP_GMAT_GAUSS"), data.nGauss);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("SRI법 차수", "IDS_FLIP_GMAT_SRI"), data.nSRI);

            // The Ymin row at 21 follows the _MSPRING pattern: the check, FAABB and the length
            // unit in one row, then a single nRow advance.
            GridManager.SetDataValue(nRow, 1, data.bYmin ? "1" : "0");
            GridManager.SetDataValue(nRow, 2, data.dFAABB);
            GridManager.SetDataValue(nRow, 3, cAdapter.GetUnitSystem(D_UNITSYS._LENGTH));
            nRow++;

            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("AA"), data.dAA, D_UNITSYS._PRESSURE);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._LS("BB"), data.dBB, D_UNITSYS._DENSITY);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("감쇠정수", "IDS_FLIP_GMAT_ATTENUATION"), data.dAttenuation);
            // PRO and PRY fill rows 25–26, so from Rayleigh Damping in row 27 onwards the _CTGLASS
            // rows line up with _MSPRING. That is why both handlers use rows 27–34.
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._STR("PRO"), data.dPRO, D_UNITSYS._PRESSURE);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow++, 1, TM._STR("PRY"), data.dPRY, D_UNITSYS._PRESSURE);
            
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("IDS_SWX_FLIP_GMAT_REYDAMPING"), data.nDamping);

            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("α"), data.dA);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("β"), data.dB);

            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("반복계산수법", "IDS_FLIP_GMAT_CALC"), data.nIterationCalc);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("수렴판정오차", "IDS_FLIP_GMAT_TOLERANCE"), data.dTolerance);
            GridManager.SetDataValue(nRow++, 1, data.bDrain ? "1" : "0");
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("X방향투수계수 kx", "IDS_FLIP_CTGLASS_KX"), data.dKx);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow++, 1, TM._LS("Y방향투수계수 ky", "IDS_FLIP_CTGLASS_KY"), data.dKy);

            // Only the liquid group is cached for _CTGLASS, because its only button is the liquid
            // button in row 14.
            SetGridData_CTGLASS_LIQUID(ref data);
        }

        /// <summary>
        /// Copies all 18 fields of the _CTGLASS liquid group, including the bool bEtcParam and the
        /// int nI865SW; SaveData_CTGLASS_LIQUID copies the same 18 back.
        /// </summary>
        private void SetGridData_CTGLASS_LIQUID(ref T_GMAT_MODEL_FLIP_CTGLASS_CS CtGlassD)
        {
            _cLiquidD.dPhip = CtGlassD.dPhip;
            _cLiquidD.dEdcm = CtGlassD.dEdcm;
            _cLiquidD.dYedc = CtGlassD.dYedc;
            _cLiquidD.dYed = CtGlassD.dYed;
            _cLiquidD.dRk = CtGlassD.dRk;
            _cLiquidD.dQ1 = CtGlassD.dQ1;
            _cLiquidD.dQ2 = CtGlassD.dQ2;
            _cLiquidD.dQ4 = CtGlassD.dQ4;
            _cLiquidD.dS1 = CtGlassD.dS1;
            _cLiquidD.dC1 = CtGlassD.dC1;
            _cLiquidD.dQus = CtGlassD.dQus;

            _cLiquidD.bEtcParam = CtGlassD.bEtcParam;
            _cLiquidD.dHmaxL = CtGlassD.dHmaxL;
            _cLiquidD.dRk2 = CtGlassD.dRk2;
            _cLiquidD.dLk = CtGlassD.dLk;
            _cLiquidD.dRy = CtGlassD.dRy;
            _cLiquidD.dRrmtmp = CtGlassD.dRrmtmp;
            _cLiquidD.nI865SW = CtGlassD.nI865SW;
        }

        /// <summary>
        /// Reads the grid back into data by offset from the first data row, using column 1 for
        /// check boxes and nCol for values. A field is written only when its cell is not DBNull, so
        /// a blank cell keeps the record's existing value. The method returns false when the
        /// reference displacement step is negative, and by then the fields read before it are
        /// already updated; otherwise it returns true.
        /// </summary>
        internal bool SaveData_MSPRING(ref T_GMAT_MODEL_FLIP_MSPRING_CS data)
        {
            int nRow = GridManager.GetDataRowFirstIndex();
            // nCol is the first data column plus 1, which selects the value column (2 when the
            // first data column is the label column 1).
            int nCol = GridManager.GetDataColFirstIndex() + 1;

            // 포아송비
            object val = GridManager.GetDataValue(nRow, nCol);
            if (val != System.DBNull.Value) data.dPoi = (double)val;

            // 질량밀도 
            val = GridManager.GetDataValue(nRow + 1, nCol);
            if (val != System.DBNull.Value) data.dRho = (double)val;

            // 평균유효구속압
            val = GridManager.GetDataValue(nRow + 2, nCol);
            if (val != System.DBNull.Value) data.dSigm0 = (double)val;

            // 심도경감계수법
            val = GridManager.GetDataValue(nRow + 3, 1);
            // Check cells hold strings, and any value other than "1" counts as false.
            if (val != System.DBNull.Value) data.bFVVG = (((string)val) == "1" ? true : false);

            // With FVVG on, rows 5–8 are hidden and not read, and the four FVVG values come from
            // the _fvvgD cache. With FVVG off, the cache is not copied back, so the record keeps
            // the dFVVG, dG00, dGz and dGx it already had.
            if (data.bFVVG == true)
                SaveData_MSPRING_FVVG(ref data);
            else
            {
                // 초기전단강성
                val = GridManager.GetDataValue(nRow + 4, nCol);
                if (val != System.DBNull.Value) data.dGma = (double)val;

                // 파라미터 mG
                val = GridManager.GetDataValue(nRow + 5, nCol);
                if (val != System.DBNull.Value) data.dmG = (double)val;

                val = GridManager.GetDataValue(nRow + 6, nCol);
                if (val != System.DBNull.Value) data.dKma = (double)val;

                val = GridManager.GetDataValue(nRow + 7, nCol);
                if (val != System.DBNull.Value) data.dMk = (double)val;
            }

            // 심도경감계수법
            val = GridManager.GetDataValue(nRow + 8, 1);
            if (val != System.DBNull.Value) data.bIVVC = (((string)val) == "1" ? true : false);

            // The same rule applies to IVVC: when it is ticked, cohesion and friction angle are
            // left as they are and the three cached values are copied instead.
            if (data.bIVVC == true)
                SaveData_MSPRING_IVVC(ref data);
            else
            {
                val = GridManager.GetDataValue(nRow + 9, nCol);
                if (val != System.DBNull.Value) data.dCoh = (double)val;

                val = GridManager.GetDataValue(nRow + 10, nCol);
                if (val != System.DBNull.Value) data.dPhif = (double)val;
            }

            val = GridManager.GetDataValue(nRow + 11, nCol);  
            // The spring count is parsed from text, so a double cell showing 8 becomes 8. Text
            // that is not an unsigned integer, such as "8.5" or "-1", gives 0.
            if (val != System.DBNull.Value && !uint.TryParse(val.ToString(), out data.nSpringNum)) data.nSpringNum = 0;

            val = GridManager.GetDataValue(nRow + 12, nCol);
            if (val != System.DBNull.Value) data.dN = (double)val;

            val = GridManager.GetDataValue(nRow + 13, nCol);
            if (val != System.DBNull.Value) data.dKf = (double)val;

            // 액상화파라미터
            val = GridManager.GetDataValue(nRow + 14, 1);
            if (val != System.DBNull.Value) data.bLiquidParam = (((string)val) == "1" ? true : false);

            // The liquid cache is copied back only when the box is ticked; otherwise the record's
            // liquid fields stay as they were loaded.
            if (data.bLiquidParam == true)
                SaveData_MSPRING_LIQUID(ref data);

            // 소성전단작업방법
            val = GridManager.GetDataValue(nRow + 15, nCol);
            if (val != System.DBNull.Value) data.nTmpMethod = (int)val;

            // 초기전단강성평가
            val = GridManager.GetDataValue(nRow + 16, 1);
            if (val != System.DBNull.Value) data.bInitShear = (((string)val) == "1" ? true : false);

            // 인접조인트 전단강도 참조
            val = GridManager.GetDataValue(nRow + 17, 1);
            if (val != System.DBNull.Value) data.bAdjJoint = (((string)val) == "1" ? true : false);

            // 길이방향 폭
            val = GridManager.GetDataValue(nRow + 18, nCol);
            if (val != System.DBNull.Value) data.dWidth = (double)val;

            val = GridManager.GetDataValue(nRow + 19, nCol);
            // CheckRefDisp runs first and stops the save for a negative value. The value is then
            // parsed as uint into the out field, so "3" stores 3 while "2.5" sets nRefDisp to 0.
            if (val != System.DBNull.Value)
                if (CheckRefDisp(val.ToString()))
                    uint.TryParse(val.ToString(), out data.nRefDisp);
                else
                    return false;

            // 가우스적분점차수
            val = GridManager.GetDataValue(nRow + 20, nCol);
            if (val != System.DBNull.Value) data.nGauss = (int)val;

            // SRI법 차수
            val = GridManager.GetDataValue(nRow + 21, nCol);
            if (val != System.DBNull.Value) data.nSRI = (int)val;

            // Ymin 자동계산
            val = GridManager.GetDataValue(nRow + 22, 1);
            // The Ymin flag and FAABB share offset 22, read from column 1 and the value column;
            // FAABB is read whether or not the flag is set.
            if (val != System.DBNull.Value) data.bYmin = (((string)val) == "1" ? true : false);

            val = GridManager.GetDataValue(nRow + 22, nCol);
            if (val != System.DBNull.Value) data.dFAABB = (double)val;

            // 감쇠정수
            val = GridManager.GetDataValue(nRow + 23, nCol);
            if (val != System.DBNull.Value) data.dAA = (double)val;

            // 감쇠정수
            val = GridManager.GetDataValue(nRow + 24, nCol);
            if (val != System.DBNull.Value) data.dBB = (double)val;

            // 감쇠정수
            val = GridManager.GetDataValue(nRow + 25, nCol);
            if (val != System.DBNull.Value) data.dAttenuation = (double)val;

            // Rayleigh Damping
            val = GridManager.GetDataValue(nRow + 26, nCol);
            // Combo cells are typed int, so the damping, Gauss, SRI and iteration values are read
            // back with (int) casts.
            if (val != System.DBNull.Value) data.nDamping = (int)val;

            // α
            val = GridManager.GetDataValue(nRow + 27, nCol);
            if (val != System.DBNull.Value) data.dA = (double)val;

            // β
            val = GridManager.GetDataValue(nRow + 28, nCol);
            if (val != System.DBNull.Value) data.dB = (double)val;

            // 반복 계산 수법
            val = GridManager.GetDataValue(nRow + 29, nCol);
            if (val != System.DBNull.Value) data.nIterationCalc = (int)val;

            // 수렴 판정 오차
            val = GridManager.GetDataValue(nRow + 30, nCol);
            if (val != System.DBNull.Value) data.dTolerance = (double)val;

            // 배수 고려
            val = GridManager.GetDataValue(nRow + 31, 1);
            if (val != System.DBNull.Value) data.bDrain = (((string)val) == "1" ? true : false);

            // X방향 투수계수
            val = GridManager.GetDataValue(nRow + 32, nCol);
            if (val != System.DBNull.Value) data.dKx = (double)val;

            // Y방향 투수계수
            val = GridManager.GetDataValue(nRow + 33, nCol);
            if (val != System.DBNull.Value) data.dKy = (double)val;

            return true;
        }

        /// <summary>
        /// Parses the text as a double, so unparsable text becomes 0 and passes. Only a value below
        /// zero, such as "-1", shows the message box titled with the product name and returns
        /// false; 0 passes.
        /// </summary>
        private bool CheckRefDisp(string strValue)
        {
            double dValue = 0;
            double.TryParse(strValue, out dValue);

            if (dValue < 0)
            {
                MessageBox.Show(TM._LS("참조기준 변위 값은 0보다 커야합니다.", "IDS_FLIP_GMAT_REFDISP_ERR"), DBAdapter.GetProductName());
                return false;
            }

            return true;
        }

        /// <summary>
        /// Copies the four cached FVVG values into the record; it is called only while the FVVG
        /// check is set.
        /// </summary>
        private void SaveData_MSPRING_FVVG(ref T_GMAT_MODEL_FLIP_MSPRING_CS data)
        {
            data.dFVVG = _fvvgD.dFVVG;
            data.dG00 = _fvvgD.dG00;
            data.dGz = _fvvgD.dGz;
            data.dGx = _fvvgD.dGx;
        }

        private void SaveData_MSPRING_IVVC(ref T_GMAT_MODEL_FLIP_MSPRING_CS data)
        {
            data.dC00 = _ivvcD.dC00;
            data.dCz = _ivvcD.dCz;
            data.dCx = _ivvcD.dCx;
        }

        private void SaveData_MSPRING_LIQUID(ref T_GMAT_MODEL_FLIP_MSPRING_CS data)
        {
            data.dPhip = _mLiquidD.dPhip;
            data.dS1 = _mLiquidD.dS1;
            data.dW1 = _mLiquidD.dW1;

            data.dP1 = _mLiquidD.dP1;
            data.dP2 = _mLiquidD.dP2;
            data.dC1 = _mLiquidD.dC1;

            data.dSus = _mLiquidD.dSus;
        }

        /// <summary>
        /// Reads rows 1–15 with the same conventions as SaveData_MSPRING: DBNull cells are skipped,
        /// and false is returned only for a negative reference displacement step.
        /// </summary>
        internal bool SaveData_LPLANE(ref T_GMAT_MODEL_FLIP_LPLANE_CS data)
        {
            int nRow = GridManager.GetDataRowFirstIndex();
            int nCol = GridManager.GetDataColFirstIndex() + 1;

            // 탄성계수(E)
            object val = GridManager.GetDataValue(nRow, nCol);
            if (val != System.DBNull.Value) data.dElasticF = (double)val;

            // 포아송비(ν)
            val = GridManager.GetDataValue(nRow + 1, nCol);
            if (val != System.DBNull.Value) data.dPoi = (double)val;

            // 질량밀도(ρ)
            val = GridManager.GetDataValue(nRow + 2, nCol);
            if (val != System.DBNull.Value) data.dRho = (double)val;

            // 길이방향폭
            val = GridManager.GetDataValue(nRow + 3, nCol);
            if (val != System.DBNull.Value) data.dWidth = (double)val;

            // 참조기준변위 스텝
            val = GridManager.GetDataValue(nRow + 4, nCol);
            if (val != System.DBNull.Value)
                if (CheckRefDisp(val.ToString()))
                    uint.TryParse(val.ToString(), out data.nRefDisp);
                else
                    return false;

            if (val != System.DBNull.Value &&
                !uint.TryParse(val.ToString(), out data.nRefDisp)) data.nRefDisp = 0;

            // 가우스적분점차수
            val = GridManager.GetDataValue(nRow + 5, nCol);
            if (val != System.DBNull.Value) data.nGauss = (int)val;

            // SRI법 차수
            val = GridManager.GetDataValue(nRow + 6, nCol);
            if (val != System.DBNull.Value) data.nSRI = (int)val;

            // 인접조인트 전단강도 참조
            val = GridManager.GetDataValue(nRow + 7, 1);
            if (val != System.DBNull.Value) data.bAdjJoint = (((string)val) == "1" ? true : false);

            // Rayleigh Damping
            val = GridManager.GetDataValue(nRow + 8, nCol);
            if (val != System.DBNull.Value) data.nDamping = (int)val;

            // α
            val = GridManager.GetDataValue(nRow + 9, nCol);
            if (val != System.DBNull.Value) data.dA = (double)val;

            // β
            val = GridManager.GetDataValue(nRow + 10, nCol);
            if (val != System.DBNull.Value) data.dB = (double)val;

            // 선형평면요소의 종류
            val = GridManager.GetDataValue(nRow + 11, 1);
            // bType and nType share row 12; the flag comes from column 1 and the element type from
            // the value column, cast to uint to match the UInt32 combo.
            if (val != System.DBNull.Value) data.bType = (((string)val) == "1" ? true : false);

            // 선형평면요소의 종류
            val = GridManager.GetDataValue(nRow + 11, nCol);
            if (val != System.DBNull.Value) data.nType = (uint)val;

            // Pore Water Element
            val = GridManager.GetDataValue(nRow + 12, 1);
            // Porosity and Kf below are read whether the pore-water box is ticked or not, so
            // values in the greyed cells are saved too.
            if (val != System.DBNull.Value) data.bPoreWater = (((string)val) == "1" ? true : false);
            // 간극율 (n)
            val = GridManager.GetDataValue(nRow + 13, nCol);
            if (val != System.DBNull.Value) data.dN = (double)val;
            
            // 간극수 체적탄성계수 (Kf)
            val = GridManager.GetDataValue(nRow + 14, nCol);
            if (val != System.DBNull.Value) data.dKf = (double)val;

            return true;
        }

        /// <summary>
        /// Reads the three _FLUID rows; none of them can fail, so it always returns true.
        /// </summary>
        internal bool SaveData_FLUID(ref T_GMAT_MODEL_FLIP_FLUID_CS data)
        {
            int nRow = GridManager.GetDataRowFirstIndex();
            int nCol = GridManager.GetDataColFirstIndex() + 1;

            // 질량밀도
            object val = GridManager.GetDataValue(nRow, nCol);
            if (val != System.DBNull.Value) data.dRho = (double)val;

            // 길이방향폭
            val = GridManager.GetDataValue(nRow + 1, nCol);
            if (val != System.DBNull.Value) data.dWidth = (double)val;

            // 가우스적분점차수
            val = GridManager.GetDataValue(nRow + 2, nCol);
            if (val != System.DBNull.Value) data.nGauss = (int)val;

            return true;
        }

        /// <summary>
        /// Applies SaveData_MSPRING's conventions to the _CTGLASS layout. There are no FVVG or IVVC
        /// branches, so every stiffness, cohesion and friction row is always read, and only the
        /// liquid group depends on its check.
        /// </summary>
        internal bool SaveData_CTGLASS(ref T_GMAT_MODEL_FLIP_CTGLASS_CS data)
        {
            int nRow = GridManager.GetDataRowFirstIndex();
            int nCol = GridManager.GetDataColFirstIndex() + 1;

            // 포아송비
            object val = GridManager.GetDataValue(nRow, nCol);
            if (val != System.DBNull.Value) data.dPoi = (double)val;

            // 질량밀도
            val = GridManager.GetDataValue(nRow + 1, nCol);
            if (val != System.DBNull.Value) data.dRho = (double)val;

            // 평균유효구속압
            val = GridManager.GetDataValue(nRow + 2, nCol);
            if (val != System.DBNull.Value) data.dPa = (double)val;

            // 초기전단강성
            val = GridManager.GetDataValue(nRow + 3, nCol);
            if (val != System.DBNull.Value) data.dGma = (double)val;

            // 파라미터(mG)
            val = GridManager.GetDataValue(nRow + 4, nCol);
            if (val != System.DBNull.Value) data.dmG = (double)val;

            // 정규압밀체적탄성계수
            val = GridManager.GetDataValue(nRow + 5, nCol);
            if (val != System.DBNull.Value) data.dKLa = (double)val;

            // 과압밀체적탄성계수
            val = GridManager.GetDataValue(nRow + 6, nCol);
            if (val != System.DBNull.Value) data.dKUa = (double)val;

            // 파라미터(nK)
            val = GridManager.GetDataValue(nRow + 7, nCol);
            if (val != System.DBNull.Value) data.dnK = (double)val;

            // 점착력 C
            val = GridManager.GetDataValue(nRow + 8, nCol);
            if (val != System.DBNull.Value) data.dCoh = (double)val;

            // 내부마찰각
            val = GridManager.GetDataValue(nRow + 9, nCol);
            if (val != System.DBNull.Value) data.dPhif = (double)val;

            // 멀티스프링
            val = GridManager.GetDataValue(nRow + 10, nCol);
            if (val != System.DBNull.Value && !uint.TryParse(val.ToString(), out data.nSpringNum)) data.nSpringNum = 0;

            // 간극율
            val = GridManager.GetDataValue(nRow + 11, nCol);
            if (val != System.DBNull.Value) data.dN = (double)val;

            // 간극수 체적탄성계수
            val = GridManager.GetDataValue(nRow + 12, nCol);
            if (val != System.DBNull.Value) data.dKf = (double)val;

            // 액상화파라미터
            val = GridManager.GetDataValue(nRow + 13, 1);
            if (val != System.DBNull.Value) data.bLiquidParam = (((string)val) == "1" ? true : false);

            // The cached _CTGLASS liquid values replace the record's only while row 14 is ticked.
            if (data.bLiquidParam == true)
                SaveData_CTGLASS_LIQUID(ref data);

            // 비액상 다이레이턴시 고려 여부
            val = GridManager.GetDataValue(nRow + 14, 1);
            // Dilatancy is read even when its cell is disabled because liquid parameters are on.
            if (val != System.DBNull.Value) data.bDilatancy = (((string)val) == "1" ? true : false);

            // 인접조인트 전단강도 참조
            val = GridManager.GetDataValue(nRow + 15, 1);
            if (val != System.DBNull.Value) data.bAdjJoint = (((string)val) == "1" ? true : false);

            // 길이방향폭
            val = GridManager.GetDataValue(nRow + 16, nCol);
            if (val != System.DBNull.Value) data.dWidth = (double)val;

            // 참조기준변위 스텝
            val = GridManager.GetDataValue(nRow + 17, nCol);
            if (val != System.DBNull.Value)
                if (CheckRefDisp(val.ToString()))
                    uint.TryParse(val.ToString(), out data.nRefDisp);
                else
                    return false;

            // 가우스적분점차수
            val = GridManager.GetDataValue(nRow + 18, nCol);
            if (val != System.DBNull.Value) data.nGauss = (int)val;

            // SRI법 차수
            val = GridManager.GetDataValue(nRow + 19, nCol);
            if (val != System.DBNull.Value) data.nSRI = (int)val;

            // Ymin 자동계산
            val = GridManager.GetDataValue(nRow + 20, 1);
            if (val != System.DBNull.Value) data.bYmin = (((string)val) == "1" ? true : false);

            val = GridManager.GetDataValue(nRow + 20, nCol);
            if (val != System.DBNull.Value) data.dFAABB = (double)val;

            val = GridManager.GetDataValue(nRow + 21, nCol);
            if (val != System.DBNull.Value) data.dAA = (double)val;

            val = GridManager.GetDataValue(nRow + 22, nCol);
            if (val != System.DBNull.Value) data.dBB = (double)val;

            val = GridManager.GetDataValue(nRow + 23, nCol);
            if (val != System.DBNull.Value) data.dAttenuation = (double)val;

            // Offsets 24 and 25 are PRO and PRY, the rows that only _CTGLASS has.
            val = GridManager.GetDataValue(nRow + 24, nCol);
            if (val != System.DBNull.Value) data.dPRO = (double)val;

            val = GridManager.GetDataValue(nRow + 25, nCol);
            if (val != System.DBNull.Value) data.dPRY = (double)val;

            // Rayleigh Damping
            val = GridManager.GetDataValue(nRow + 26, nCol);
            if (val != System.DBNull.Value) data.nDamping = (int)val;

            // α
            val = GridManager.GetDataValue(nRow + 27, nCol);
            if (val != System.DBNull.Value) data.dA = (double)val;

            // β
            val = GridManager.GetDataValue(nRow + 28, nCol);
            if (val != System.DBNull.Value) data.dB = (double)val;

            // 반복 계산 수법
            val = GridManager.GetDataValue(nRow + 29, nCol);
            if (val != System.DBNull.Value) data.nIterationCalc = (int)val;

            // 수렴 판정 오차
            val = GridManager.GetDataValue(nRow + 30, nCol);
            if (val != System.DBNull.Value) data.dTolerance = (double)val;

            val = GridManager.GetDataValue(nRow + 31, 1);
            if (val != System.DBNull.Value) data.bDrain = (((string)val) == "1" ? true : false);

            val = GridManager.GetDataValue(nRow + 32, nCol);
            if (val != System.DBNull.Value) data.dKx = (double)val;

            val = GridManager.GetDataValue(nRow + 33, nCol);
            if (val != System.DBNull.Value) data.dKy = (double)val;

            return true;
        }

        private void SaveData_CTGLASS_LIQUID(ref T_GMAT_MODEL_FLIP_CTGLASS_CS data)
        {
            data.dPhip = _cLiquidD.dPhip;
            data.dEdcm = _cLiquidD.dEdcm;
            data.dYedc = _cLiquidD.dYedc;
            data.dYed = _cLiquidD.dYed;
            data.dRk = _cLiquidD.dRk;
            data.dQ1 = _cLiquidD.dQ1;
            data.dQ2 = _cLiquidD.dQ2;
            data.dQ4 = _cLiquidD.dQ4;
            data.dS1 = _cLiquidD.dS1;
            data.dC1 = _cLiquidD.dC1;
            data.dQus = _cLiquidD.dQus;

            data.bEtcParam = _cLiquidD.bEtcParam;
            data.dHmaxL = _cLiquidD.dHmaxL;
            data.dRk2 = _cLiquidD.dRk2;
            data.dLk = _cLiquidD.dLk;
            data.dRy = _cLiquidD.dRy;
            data.dRrmtmp = _cLiquidD.dRrmtmp;
            data.nI865SW = _cLiquidD.nI865SW;
        }

        /// <summary>
        /// Greys out or restores one cell: a disabled cell gets near-white text and the control
        /// background. Only value column 2 goes back to a white background when enabled, and other
        /// columns always keep the control colour. Example: SetRowEnable(ref m, true, 23, 3) gives
        /// the unit cell black text but leaves its background grey.
        /// </summary>
        private void SetRowEnable(ref GridModel gridModel, bool bEnabled, int row, int col)
        {
            gridModel[row, col].Enabled = bEnabled;
            gridModel[row, col].TextColor = bEnabled ? Color.Black : Color.WhiteSmoke;
            if (col == 2) gridModel[row, col].BackColor = bEnabled ? Color.White : SystemColors.Control;
            else gridModel[row, col].BackColor = SystemColors.Control;
        }

        /// <summary>
        /// Shows or hides a whole row and sets the enabled state and text colour of all three
        /// columns together; only the value column changes its background.
        /// </summary>
        private void SetRowEnable(ref GridModel gridModel, bool bEnabled, int row)
        {
            GridManager.ShowHideRow(row, bEnabled);
            gridModel[row, 1].Enabled = gridModel[row, 2].Enabled = gridModel[row, 3].Enabled = bEnabled;
            gridModel[row, 1].TextColor = gridModel[row, 2].TextColor = gridModel[row, 3].TextColor = bEnabled ? Color.Black : Color.WhiteSmoke;            
            gridModel[row, 2].BackColor = bEnabled ? Color.White : SystemColors.Control;
        }

        #region Cell Event

        /// <summary>
        /// Only column 3 holds '...' buttons, so clicks anywhere else are ignored. _LPLANE and
        /// _FLUID have no buttons and are not dispatched.
        /// </summary>
        private void OnCellButtonClicked(int rowIndex, int colIndex)
        {
            if (colIndex != 3)
                return;

            if (_curModel == D_GMAT_MODEL._MSPRING)
                OnCellButtonClicked_MSPRING(rowIndex, colIndex);
            else if (_curModel == D_GMAT_MODEL._CTGLASS)
                OnCellButtonClicked_CTGLASS(rowIndex, colIndex);
        }

        /// <summary>
        /// Row 4 opens the FVVG dialog, row 9 the IVVC dialog and row 15 the liquid dialog. Each
        /// dialog receives a copy of the cached struct, and the cache is replaced only when the
        /// dialog returns OK, so Cancel discards the edits. The record changes only later, in
        /// SaveData_MSPRING.
        /// </summary>
        private void OnCellButtonClicked_MSPRING(int rowIndex, int colIndex)
        {
            if (rowIndex == 4)
            {
                FVVGParam param = new FVVGParam();
                param._fvvgD = this._fvvgD;
                param.SetInitPos(MLib.MFormBaseInitPos.CURSOR);
                if (param.ShowDialog(this) == DialogResult.OK)
                    this._fvvgD = param._fvvgD;
                param.Dispose();
            }
            else if (rowIndex == 9)
            {
                IVVCParam param = new IVVCParam();
                param._ivvcD = this._ivvcD;
                param.SetInitPos(MLib.MFormBaseInitPos.CURSOR);
                if (param.ShowDialog(this) == DialogResult.OK)
                    this._ivvcD = param._ivvcD;
                param.Dispose();
            }
            else if (rowIndex == 15)
            {
                LiquidParam param = new LiquidParam();
                param._liquidD = this._mLiquidD;
                param.SetInitPos(MLib.MFormBaseInitPos.CURSOR);
                if (param.ShowDialog(this) == DialogResult.OK)
                    this._mLiquidD = param._liquidD;
                param.Dispose();
            }
        }

        /// <summary>
        /// Row 14 is the only _CTGLASS button; it edits _cLiquidD with the same copy, OK-only
        /// replace and dispose sequence as the _MSPRING dialogs.
        /// </summary>
        private void OnCellButtonClicked_CTGLASS(int rowIndex, int colIndex)
        {
            if (rowIndex == 14)
            {
                LiquidParam_CtGlalss param = new LiquidParam_CtGlalss();
                param._liquidD = this._cLiquidD;
                param.SetInitPos(MLib.MFormBaseInitPos.CURSOR);
                if (param.ShowDialog(this) == DialogResult.OK)
                    this._cLiquidD = param._liquidD;
                param.Dispose();
            }
        }

        /// <summary>
        /// _FLUID has no controlling cells, so changes in its grid need no visibility or enabled
        /// updates.
        /// </summary>
        private void OnCellChanged(int rowIndex, int colIndex, object dataValue, string activeText)
        {
            if (_curModel == D_GMAT_MODEL._MSPRING)
                CellChanged_MSPRING(rowIndex, colIndex, dataValue, activeText);
            else if (_curModel == D_GMAT_MODEL._LPLANE)
                CellChanged_LPLANE(rowIndex, colIndex, dataValue, activeText);
            else if (_curModel == D_GMAT_MODEL._CTGLASS)
                CellChanged_CTGLASS(rowIndex, colIndex, dataValue, activeText);
        }

        /// <summary>
        /// Applies the load-time visibility rules again when the user edits a controlling cell.
        /// Check boxes are judged by their CellValue ("1" or "0"), while the damping combo is
        /// judged by its displayed text. Cells that control nothing return early, without the final
        /// Refresh.
        /// </summary>
        private void CellChanged_MSPRING(int rowIndex, int colIndex, object dataValue, string activeText)
        {
            var gridModel = GridManager.GetGridModel();

            bool bChecked = false;

            // For the three check rows with a button, the button in column 3 follows the check.
            // Row 15 changes only its button and returns before the final Refresh.
            if (colIndex == 1 && (rowIndex == 4 || rowIndex == 9 || rowIndex == 15))
            {
                bChecked = (((string)gridModel[rowIndex, colIndex].CellValue) == "1");
                gridModel[rowIndex, 3].Enabled = bChecked;
                gridModel[rowIndex, 3].Clickable = bChecked;

                if (rowIndex == 4)
                {
                    GridManager.ShowHideRow(5, !bChecked);
                    GridManager.ShowHideRow(6, !bChecked);
                    GridManager.ShowHideRow(7, !bChecked);
                    GridManager.ShowHideRow(8, !bChecked);
                }
                else if (rowIndex == 9)
                {
                    GridManager.ShowHideRow(10, !bChecked);
                    GridManager.ShowHideRow(11, !bChecked);

                    gridModel[10, 2].Enabled = gridModel[11, 2].Enabled = !bChecked;
                }
                else return;
            }

            // 지표침하검토
            // Ymin 도출 방법
            else if (colIndex == 1 && rowIndex == 23)
            {
                // Ticking Ymin enables FAABB and its unit through SetRowEnable and hides AA and BB
                // (rows 24–25); clearing it does the reverse.
                bChecked = (((string)gridModel[rowIndex, colIndex].CellValue) == "1");

                SetRowEnable(ref gridModel, bChecked, 23, 2);
                SetRowEnable(ref gridModel, bChecked, 23, 3);
                GridManager.ShowHideRow(24, !bChecked);
                GridManager.ShowHideRow(25, !bChecked);

                gridModel[24, 2].Enabled = gridModel[25, 2].Enabled = !bChecked;
            }
            else if (colIndex == 2 && rowIndex == 27)
            {
                // Compares the displayed text with the label that the combo's value-1 entry gets
                // from TM._LS, so it gives the same result as the load-time test nDamping == 1 as
                // long as both use that label.
                bool bVisible = (activeText == TM._LS("요소별", "IDS_FLIP_SPRO_ELEM"));
                GridManager.ShowHideRow(28, bVisible);
                GridManager.ShowHideRow(29, bVisible);
                gridModel[28, 2].Enabled = gridModel[29, 2].Enabled = bVisible;
            }
            else if (colIndex == 1 && rowIndex == 32)
            {
                // The drainage check shows and enables kx and ky (rows 33–34), matching the bDrain
                // rule applied at load.
                bChecked = (((string)gridModel[rowIndex, colIndex].CellValue) == "1");
                GridManager.ShowHideRow(33, bChecked);
                GridManager.ShowHideRow(34, bChecked);

                gridModel[33, 2].Enabled = gridModel[34, 2].Enabled = bChecked;
            }
            else return;

            gridModel.Refresh();
        }

        /// <summary>
        /// Unlike the other two handlers, this one never calls gridModel.Refresh, and the damping
        /// branch returns right after showing or hiding α and β.
        /// </summary>
        private void CellChanged_LPLANE(int rowIndex, int colIndex, object dataValue, string activeText)
        {
            GridModel gridModel = GridManager.GetGridModel();

            if (colIndex == 2 && rowIndex == 9)
            {
                bool bVisible = (activeText == TM._LS("요소별", "IDS_FLIP_SPRO_ELEM"));
                GridManager.ShowHideRow(10, bVisible);
                GridManager.ShowHideRow(11, bVisible);

                return;
            }
            
            if (colIndex == 1 && rowIndex == 12)
            {
                bool bChecked = 
                    (((string)gridModel[rowIndex, colIndex].CellValue) == "1");

                // The element-type combo in column 2 of row 12 follows the check box in the same
                // row.
                gridModel[rowIndex, 2].Enabled = bChecked;
            }
            else if (colIndex == 1 && rowIndex == 13)
            {
                bool bChecked = 
                    (((string)gridModel[rowIndex, colIndex].CellValue) == "1");

                // The porosity and Kf value cells follow the pore-water check in row 13, as they
                // do at load time.
                gridModel[14, 2].Enabled = bChecked;
                gridModel[15, 2].Enabled = bChecked;
            }
        }

        /// <summary>
        /// Has the same structure as the _MSPRING handler at _CTGLASS rows. Row 14 toggles the
        /// liquid button and, inversely, the dilatancy check in row 15; row 21 is Ymin, with AA and
        /// BB in rows 22–23; damping (row 27) and drainage (row 32) use the same rows as _MSPRING.
        /// </summary>
        private void CellChanged_CTGLASS(int rowIndex, int colIndex, object dataValue, string activeText)
        {
            var gridModel = GridManager.GetGridModel();

            bool bChecked = false;

            if (colIndex == 1 && rowIndex == 14)
            {
                bChecked = (((string)gridModel[rowIndex, colIndex].CellValue) == "1");
                gridModel[rowIndex, 3].Enabled = bChecked;
                gridModel[rowIndex, 3].Clickable = bChecked;

                // Keeps the dilatancy check enabled only while liquid parameters are off, the same
                // rule SetGridStyle_CTGLASS applies at load.
                gridModel[15, 1].Enabled = !bChecked;
            }

            // 지표침하검토
            // Ymin 도출 방법
            else if (colIndex == 1 && rowIndex == 21)
            {
                bChecked = (((string)gridModel[rowIndex, colIndex].CellValue) == "1");

                SetRowEnable(ref gridModel, bChecked, 21, 2);
                SetRowEnable(ref gridModel, bChecked, 21, 3);
                GridManager.ShowHideRow(22, !bChecked);
                GridManager.ShowHideRow(23, !bChecked);

                gridModel[22, 2].Enabled = gridModel[23, 2].Enabled = !bChecked;
            }
            else if (colIndex == 2 && rowIndex == 27)
            {
                bool bVisible = (activeText == TM._LS("요소별", "IDS_FLIP_SPRO_ELEM"));
                GridManager.ShowHideRow(28, bVisible);
                GridManager.ShowHideRow(29, bVisible);
                gridModel[28, 2].Enabled = gridModel[29, 2].Enabled = bVisible;
            }
            else if (colIndex == 1 && rowIndex == 32)
            {
                bChecked = (((string)gridModel[rowIndex, colIndex].CellValue) == "1");
                GridManager.ShowHideRow(33, bChecked);
                GridManager.ShowHideRow(34, bChecked);

                gridModel[33, 2].Enabled = gridModel[34, 2].Enabled = bChecked;
            }
            else return;

            gridModel.Refresh();            
        }

        /// <summary>
        /// Blanks the Format of the cell at the reported position; unlike the other handlers it
        /// does not depend on _curModel.
        /// </summary>
        private void OnCellMoved(int rowIndex, int colIndex)
        {
            GridModel gridModel = GridManager.GetGridModel();
            gridModel[rowIndex, colIndex].Format = "";
        }

        /// <summary>
        /// Runs for every edited cell whatever the model: the cell's style is fetched and passed by
        /// ref, together with 3, to UpdateCellExpFormulaOnGeneralType.
        /// </summary>
        private void OnEditingComplete(int rowIndex, int colIndex)
        {
            GridStyleInfo styleInfo = GridManager.GetCellStyleInfo(rowIndex, colIndex);
            GridStyleHelper.UpdateCellExpFormulaOnGeneralType(ref styleInfo, 3);
        }

        #endregion

        /// <summary>
        /// Caches for dialog-edited sub-parameters. The SetGridData_* helpers fill them on load,
        /// the '...' dialogs replace them on OK, and SaveData_* copies them into the record only
        /// while the matching check box is ticked. Initialize does not reset them, so after loading
        /// a model of another type the caches it does not use keep their earlier values.
        /// </summary>
        internal T_FVVG_D _fvvgD = new T_FVVG_D();
        internal T_IVVC_D _ivvcD = new T_IVVC_D();
        internal T_MLIQUID_D _mLiquidD = new T_MLIQUID_D();
        internal T_CLIQUID_D _cLiquidD = new T_CLIQUID_D();

        // MultiSpring 심도경감계수법(FVVG) 파라미터
        public struct T_FVVG_D
        {
            /// <summary>
            /// The four FVVG values edited in the FVVG dialog; SetGridData_MSPRING_FVVG and
            /// SaveData_MSPRING_FVVG copy exactly these four.
            /// </summary>
            public double dFVVG;
            public double dG00;
            public double dGz;
            public double dGx;
        }

        // MultiSpring 심도경감계수법(IVVC) 파라미터
        public struct T_IVVC_D
        {
            /// <summary>
            /// The three IVVC values edited in the IVVC dialog; they are copied in and out by
            /// SetGridData_MSPRING_IVVC and SaveData_MSPRING_IVVC.
            /// </summary>
            public double dC00;
            public double dCz;
            public double dCx;
        }

        // MultiSpring 액상화 파라미터
        public struct T_MLIQUID_D
        {
            /// <summary>
            /// The seven _MSPRING liquid values edited in LiquidParam and copied field by field in
            /// both directions.
            /// </summary>
            public double dPhip;
            public double dS1;
            public double dW1;
            public double dP1;
            public double dP2;
            public double dC1;
            public double dSus;
        }

        // CTGLASS 액상화 파라미터
        public struct T_CLIQUID_D
        {
            /// <summary>
            /// The 18 _CTGLASS liquid values edited in LiquidParam_CtGlalss; all are doubles except
            /// bEtcParam and nI865SW.
            /// </summary>
            public double dPhip;
            public double dEdcm;
            public double dYedc;
            public double dYed;
            public double dRk;
            public double dQ1;
            public double dQ2;
            public double dQ4;
            public double dS1;
            public double dC1;
            public double dQus;
            public bool bEtcParam;
            public double dHmaxL;
            public double dRk2;
            public double dLk;
            public double dRy;
            public double dRrmtmp;
            public int nI865SW;
        }

        private FGroundMaterial _parentForm;
        /// <summary>
        /// Set by Initialize and read by every per-model switch and event handler; before the first
        /// Initialize it holds the enum's default value.
        /// </summary>
        private D_GMAT_MODEL _curModel;
    }
}
