/*
 * Shows and edits one ground-material model's parameters in a three-column grid: a title column,
 * an editable numeric value column and a static column, with one hidden header row and one hidden
 * header column. Initialize builds the layout, applies the model's covered title rows and special
 * cells, locks cells, fills values from the base material and the model object, and only then
 * attaches the cell handlers. _curModel, set first in Initialize, picks the branch in every
 * dispatch method, and only the soil-liquefaction model has a branch. SaveData_SoliFluk reads the
 * same row layout back into both data objects. Edits to row 2 recompute the value in row 4, and
 * the check box in row 3 enables its neighbouring value cell.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using gdbAdapter;
using GTS2D_adp;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms;
using System.Data;
using MAF.UI.Forms.Grid;

namespace CymeVio
{
    public partial class SGMCommonParamGrid : MAF.UI.Forms.Grid.MIDASGridEditComponent
    {
        /// <summary>
        /// Used as an offset in SetCalcRu, which reads row ROW_RU-1 (2, the FL value) and writes
        /// row ROW_RU+1 (4).
        /// </summary>
        private const int ROW_RU = 3;
        /// <summary>
        /// Row of the alpha parameter: the combo cell in column 2 and the "..." button in column 3.
        /// </summary>
        private const int ROW_ALPHA = 16;

        private SGroundMaterial _parentForm = null;
        /// <summary>
        /// Chooses the branch in every switch in this class; it stays at its last value until
        /// Initialize runs again.
        /// </summary>
        private D_GMAT_MODEL _curModel;

        public SGMCommonParamGrid()
        {
            InitializeComponent();
        }

        public void InitParent(SGroundMaterial parentForm)
        {
            _parentForm = parentForm;
        }

        internal void Initialize(T_GMAT_BASE_CS BaseGmat, D_GMAT_MODEL nModel, object Model)
        {
            GridParam param = new GridParam();

            // Rebuilds the grid from scratch inside one update block, which closes with EndUpdate
            // and Refresh at the end of this method.
            GridManager.BeginUpdate();
            GridManager.ClearGrid();

            _curModel = nModel;

            int rowCnt = GetRowCntByModel();

            param.m_nRowHeaderCount = 1;
            param.m_nColHeaderCount = 1;

            // Index 0 is the header row and header column; giving them size 0 hides them.
            param.m_aRowHeightInfo.Add(new GridRowHeight(0, 0));
            param.m_aColWidthInfo.Add(new GridColWidth(0, 0));

            // For the liquefaction model this gives 1 + 16 = 17 rows and 1 + 3 = 4 columns.
            param.m_nRowCount = param.m_nRowHeaderCount + rowCnt;
            param.m_nColumnCount = param.m_nColHeaderCount + 3;    // col title + 3

            int startRowIdx = param.m_nRowHeaderCount;
            int startColIdx = param.m_nColHeaderCount;
            int rowHeight = 20;

            for (int row = startRowIdx; row < param.m_nRowCount; row++)
            {
                param.m_aRowHeightInfo.Add(new GridRowHeight(row, rowHeight));
            }

            param.m_aColWidthInfo.Add(new GridColWidth(startColIdx, 176));
            param.m_aColWidthInfo.Add(new GridColWidth(startColIdx + 1, 84));
            param.m_aColWidthInfo.Add(new GridColWidth(startColIdx + 2, 63));

            GridRangeStyle[] gridRangeStyles = new GridRangeStyle[5];


            // Styles for whole columns: static titles in column 1, a right-aligned double text box
            // in column 2 and static text in column 3; model styles added next apply to single
            // cells within these columns.
            GridStyleHelper.MakeStaticCellType_CommonFont(out gridRangeStyles[0], GridRangeInfo.Cols(startColIdx, startColIdx), String.Empty);
            gridRangeStyles[0].StyleInfo.BackColor = SystemColors.Control;
            param.m_aGridRangeStyles.Add(gridRangeStyles[0]);


            GridStyleHelper.MakeTextBoxCellType_Right(out gridRangeStyles[1], GridRangeInfo.Cols(startColIdx + 1, startColIdx + 1), typeof(System.Double));
            gridRangeStyles[1].StyleInfo.BackColor = Color.White;
            param.m_aGridRangeStyles.Add(gridRangeStyles[1]);

            GridStyleHelper.MakeStaticCellType_RegularFont(out gridRangeStyles[2], GridRangeInfo.Cols(startColIdx + 2, startColIdx + 2), String.Empty);
            gridRangeStyles[2].StyleInfo.BackColor = SystemColors.Control;
            param.m_aGridRangeStyles.Add(gridRangeStyles[2]);

            // The model's styles and covered ranges have to be in param before SetImportGridParam
            // applies it.
            SetGridStyleByModel(ref param, ref Model);

            this.GridManager.SetImportGridParam(param);
            this.SetGridReadOnlyByModel();
            this.SetGridDataByModel(ref BaseGmat, ref Model);

            // The handlers are attached only after the read-only flags and data above have been
            // set.
            GridManager.CELLCanged = new GridEditManager._DCellChanged(OnCellChanged);
            GridManager.CELLMoved = new GridEditManager._DCellMoved(OnCellMoved);
            GridManager.CELLEditingComplete = new GridEditManager._DCellEditingComplete(OnEditingComplete);
            GridManager.CELLButtonClicked = new GridEditManager._DCellButtonClicked(OnCellButtonClicked);

            GridManager.EndUpdate();
            GridManager.Refresh();
        }

        /// <summary>
        /// Any model without a case gets 0 data rows, leaving only the hidden header.
        /// </summary>
        private int GetRowCntByModel()
        {
            switch (_curModel)
            {
                case D_GMAT_MODEL._SOLI_FLUK: return 16;
            }
            return 0;
        }

        /// <summary>
        /// Models without a case add no covered ranges or cell styles.
        /// </summary>
        private void SetGridStyleByModel(ref GridParam param, ref Object Model)
        {
            switch (_curModel)
            {
                case D_GMAT_MODEL._SOLI_FLUK: SetGridStyle_SoliFluk(ref param, ref Model); break;
            }
        }

        private void SetGridStyle_SoliFluk(ref GridParam param, ref Object Model)
        {
            const int TITLEROW = 0;
            int cover_idx = 0, type_idx = 0;

            GridRangeInfo[] gridRangeInfos = new GridRangeInfo[3];

            // Rows 1, 5 and 10 are section titles spanning columns 1–3; they match the title rows
            // written in SetGridData_SoliFluk and the bold rows set there.
            gridRangeInfos[cover_idx] = GridRangeInfo.Cells(TITLEROW + 1, 1, TITLEROW + 1, 3);
            param.m_aCoveredRangeInfo.Add(gridRangeInfos[cover_idx++]);

            gridRangeInfos[cover_idx] = GridRangeInfo.Cells(TITLEROW + 5, 1, TITLEROW + 5, 3);
            param.m_aCoveredRangeInfo.Add(gridRangeInfos[cover_idx++]);

            gridRangeInfos[cover_idx] = GridRangeInfo.Cells(TITLEROW + 10, 1, TITLEROW + 10, 3);
            param.m_aCoveredRangeInfo.Add(gridRangeInfos[cover_idx++]);


            GridRangeStyle[] gridRangeStyles = new GridRangeStyle[3];

            // Row 3, column 1 becomes the FLB check box, labelled through its Description.
            GridStyleHelper.MakeCheckCellType_NumTypeValue(out gridRangeStyles[type_idx], GridRangeInfo.Cell(TITLEROW + 3, 1));
            gridRangeStyles[type_idx].StyleInfo.Description = TM._LS("IDS_SOLI_GMAT_FLB");
            param.m_aGridRangeStyles.Add(gridRangeStyles[type_idx++]);

            // The alpha combo offers only the values 8 and 2, from a one-column int table; the
            // exclusive combo type is used for this cell.
            DataTable table = new DataTable();
            table.Columns.Add(new DataColumn("value", typeof(int)));

            table.Rows.Add(new object[] { 8 });
            table.Rows.Add(new object[] { 2 });

            GridStyleHelper.MakeComboCellType_Exclusive(out gridRangeStyles[type_idx], GridRangeInfo.Cell(ROW_ALPHA, 2), typeof(int));
            gridRangeStyles[type_idx].StyleInfo.DataSource = table;
            param.m_aGridRangeStyles.Add(gridRangeStyles[type_idx++]);

            GridStyleHelper.MakePushButtonCellType_Raised(out gridRangeStyles[type_idx], GridRangeInfo.Cell(ROW_ALPHA, 3), "...");
            param.m_aGridRangeStyles.Add(gridRangeStyles[type_idx++]);
        }

        /// <summary>
        /// The single-index calls lock indices 1 and 3 for every model; the model branch then
        /// reopens individual cells.
        /// </summary>
        private void SetGridReadOnlyByModel()
        {
            GridManager.SetReadOnly(1, true);
            GridManager.SetReadOnly(3, true);
            switch (_curModel)
            {
                case D_GMAT_MODEL._SOLI_FLUK: SetGridReadOnly_SoliFluk(); break;
            }
        }

        private void SetGridReadOnly_SoliFluk()
        {
            GridManager.SetReadOnly(3, 1, false); // allow edit at FLB (ref.FL)
        }

        /// <summary>
        /// After the model's rows are written, the column expression formula is applied with
        /// arguments 2 and 3 for every model, including ones with no data branch.
        /// </summary>
        internal void SetGridDataByModel(ref T_GMAT_BASE_CS BaseGmat, ref Object Model)
        {
            switch (_curModel)
            {
                case D_GMAT_MODEL._SOLI_FLUK: SetGridData_SoliFluk(ref BaseGmat, ref Model); break;
            }

            GridModel gridModel = GridManager.GetGridModel();

            GridStyleHelper.SetColExpFormulaOnGeneralType(ref gridModel, 2, 3, false);
        }

        private void SetGridData_SoliFluk(ref T_GMAT_BASE_CS BaseGmat, ref Object Model)
        {
            // Rows are written in order from the first data row: title, FL, FLB, Ru, title, two
            // unit weights, N0, FC, title, cohesion, friction angle, K0, E, Poisson ratio, alpha,
            // which gives 16 rows, the count from GetRowCntByModel.
            int iDataRow = GridManager.GetDataRowFirstIndex();
            int iDataCol = GridManager.GetDataColFirstIndex();

            T_GMAT_MODEL_SOLIFLUK_CS data = Model as T_GMAT_MODEL_SOLIFLUK_CS;

            GridManager.SetDataValue(iDataRow++, 1, TM._LS("IDS_SOLI_GMAT_LIQD"));
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, iDataRow++, 1, TM._LS("IDS_SOLI_GMAT_FL"), data.dFL);
            // The check box state is stored as the strings "1" and "0"; SaveData_SoliFluk and
            // CellChanged_SoliFluk compare against "1".
            GridManager.SetDataValue(iDataRow, 1, data.bFLB ? "1" : "0");
            GridManager.SetDataValue(iDataRow++, 2, data.dFLB);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, iDataRow++, 1, TM._LS("IDS_SOLI_GMAT_RU"), data.dRu);

            GridManager.SetDataValue(iDataRow++, 1, TM._LS("IDS_SWX_COMM_PARAMETER_GENERAL"));
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, iDataRow++, 1, TM._LS("IDS_CMD_GMAT_WET_UNIT_WEIGHT") + " (γt)", BaseGmat.dWeightDensity, D_UNITSYS._DENSITY);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, iDataRow++, 1, TM._LS("IDS_CMD_GMAT_SATURATED_UNIT_WEIGHT") + " (γsat)", BaseGmat.dSaturatedWDensity, D_UNITSYS._DENSITY);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, iDataRow++, 1, TM._LS("IDS_SOLI_GMAT_N0"), data.dN0);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, iDataRow++, 1, TM._LS("IDS_SOLI_GMAT_FC"), data.dFC);

            GridManager.SetDataValue(iDataRow++, 1, TM._LS("IDS_SOLI_GMAT_STRENGTH"));
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, iDataRow++, 1, TM._LS("IDS_CMD_GMAT_COH"), BaseGmat.dCohesion, D_UNITSYS._ELAST);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, iDataRow++, 1, TM._LS("IDS_CMD_GMAT_INTERFRICT"), BaseGmat.dFrictionAngle, D_UNITSYS._DEGREE);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, iDataRow++, 1, TM._LS("IDS_SOLI_GMAT_K0"), BaseGmat.dK0);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, iDataRow++, 1, TM._LS("IDS_SOLI_GMAT_E"), data.dE0, D_UNITSYS._ELAST);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, iDataRow++, 1, TM._LS("IDS_DB_SLFD_MATL_POISSON"), BaseGmat.dPoissonRatio);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, iDataRow++, 1, TM._LS("IDS_SOLI_GMAT_ALPHA"), data.iAlpha);
            GridModel gridModel = GridManager.GetGridModel();
            // Row 4, column 2 (Ru) is disabled because SetCalcRu fills it, but its text is reset
            // to black so the value stays readable.
            SetRowEnable(ref gridModel, false, 4, 2);
            gridModel[4, 2].TextColor = Color.Black;
            gridModel[4, 2].BackColor = SystemColors.Control;
            // The FLB value cell is editable only while the FLB box is checked.
            SetCellEnable(ref gridModel, data.bFLB, 3, 2);

            gridModel[1, 1].Font.Bold = true;
            gridModel[5, 1].Font.Bold = true;
            gridModel[10, 1].Font.Bold = true;
        }

        /// <summary>
        /// Reads back rows at fixed offsets from the first data row, skipping title offsets 4 and
        /// 9; any cell holding DBNull leaves its field unchanged. Ru is read back as stored,
        /// including the value SetCalcRu wrote. The result is true on every path.
        /// </summary>
        internal bool SaveData_SoliFluk(ref T_GMAT_BASE_CS baseData, ref T_GMAT_MODEL_SOLIFLUK_CS data)
        {
            int iDataRow = GridManager.GetDataRowFirstIndex();
            // One past the first data column is the value column; the check box itself is read
            // from column 1.
            int iDataCol = GridManager.GetDataColFirstIndex()+1;

            Object getData;

            getData = GridManager.GetDataValue(iDataRow + 1, iDataCol);
            if (getData != DBNull.Value)
                data.dFL = (double)getData;

            getData = GridManager.GetDataValue(iDataRow + 2, 1);
            if (getData != DBNull.Value)
                data.bFLB = ((string)getData == "1") ? true : false;

            if (data.bFLB)
            {
                getData = GridManager.GetDataValue(iDataRow + 2, iDataCol);
                if (getData != DBNull.Value)
                    data.dFLB = (double)getData;
            }
            else
            {
                // With FLB unchecked, the FLB value follows FL, so for FL = 1.2 dFLB is saved as
                // 1.2 whatever the grid shows.
                data.dFLB = data.dFL;
            }

            getData = GridManager.GetDataValue(iDataRow + 3, iDataCol);
            if (getData != DBNull.Value)
                data.dRu = (double)getData;

   
            getData = GridManager.GetDataValue(iDataRow + 5, iDataCol);
            if (getData != DBNull.Value)
                baseData.dWeightDensity = (double)getData;

            getData = GridManager.GetDataValue(iDataRow + 6, iDataCol);
            if (getData != DBNull.Value)
                baseData.dSaturatedWDensity = (double)getData;

            getData = GridManager.GetDataValue(iDataRow + 7, iDataCol);
            if (getData != DBNull.Value)
                data.dN0 = (double)getData;

            getData = GridManager.GetDataValue(iDataRow + 8, iDataCol);
            if (getData != DBNull.Value)
                data.dFC = (double)getData;

            getData = GridManager.GetDataValue(iDataRow + 10, iDataCol);
            if (getData != DBNull.Value)
                baseData.dCohesion = (double)getData;

            getData = GridManager.GetDataValue(iDataRow + 11, iDataCol);
            if (getData != DBNull.Value)
                baseData.dFrictionAngle = (double)getData;

            getData = GridManager.GetDataValue(iDataRow + 12, iDataCol);
            if (getData != DBNull.Value)
                baseData.dK0 = (double)getData;

            getData = GridManager.GetDataValue(iDataRow + 13, iDataCol);
            if (getData != DBNull.Value)
                data.dE0 = (double)getData;

            getData = GridManager.GetDataValue(iDataRow + 14, iDataCol);
            if (getData != DBNull.Value)
                baseData.dPoissonRatio = (double)getData;

            getData = GridManager.GetDataValue(iDataRow + 15, iDataCol);
            if (getData != DBNull.Value)
                data.iAlpha = (int)getData;

            return true;
        }

        /// <summary>
        /// Used on value cells in column 2, where a disabled cell gets the control colour; in any
        /// other column the background is always the control colour.
        /// </summary>
        private void SetRowEnable(ref GridModel gridModel, bool bEnabled, int row, int col)
        {
            gridModel[row, col].Enabled = bEnabled;
            gridModel[row, col].TextColor = bEnabled ? Color.Black : Color.WhiteSmoke;

            if (col == 2)
            {
                gridModel[row, col].BackColor = bEnabled ? Color.White : SystemColors.Control;
            }
            else
            {
                gridModel[row, col].BackColor = SystemColors.Control;
            }
        }

        /// <summary>
        /// Differs from SetRowEnable only in that the background follows bEnabled for any column.
        /// </summary>
        private void SetCellEnable(ref GridModel gridModel, bool bEnabled, int row, int col)
        {
            gridModel[row, col].Enabled = bEnabled;
            gridModel[row, col].TextColor = bEnabled ? Color.Black : Color.WhiteSmoke;
            gridModel[row, col].BackColor = bEnabled ? Color.White : SystemColors.Control;
        }
        /// <summary>
        /// Derives Ru from FL in row 2: FL empty or FL ≤ 0 gives 0, 0 &lt; FL &lt; 1 gives 1, and
        /// FL ≥ 1 gives FL^-7; for example, FL = 2 gives 2^-7 = 0.0078125 and FL = 1 gives 1.
        /// </summary>
        private void SetCalcRu()
        {
            Double dN = -1;
            Double dRu = 0;

            Object getData = GridManager.GetDataValue(ROW_RU-1, 2);
            if (getData != DBNull.Value)
                dN = (double)getData;

            if (dN > 0)
            {
                if (dN < 1.0)
                    dRu = 1;
                else
                    dRu = Math.Pow(dN, -7.0);
            }

            GridModel gridModel = GridManager.GetGridModel();

            GridManager.SetDataValue(ROW_RU + 1, 2, dRu);


            // The formula setting in column 3 of row 4 is refreshed from the cell's style after
            // the value is written.
            GridStyleInfo si = GridManager.GetCellStyleInfo(ROW_RU + 1, 2);
            GridStyleHelper.UpdateCellExpFormulaOnGeneralType(ref si, 3, false);
        }
        private void OnCellChanged(int rowIndex, int colIndex, object dataValue, string activeText)
        {
            switch (_curModel)
            {
                case D_GMAT_MODEL._SOLI_FLUK: CellChanged_SoliFluk(rowIndex, colIndex, dataValue, activeText); break;
            }
        }
        /// <summary>
        /// Only a change to the FLB check box at (3,1) matters: it enables or disables the FLB
        /// value at (3,2) using the same "1" test as SaveData_SoliFluk.
        /// </summary>
        private void CellChanged_SoliFluk(int rowIndex, int colIndex, object dataValue, string activeText)
        {
            GridModel gridModel = GridManager.GetGridModel();

            if (rowIndex == 3 && colIndex == 1)
            {
                bool bEnabled = ((string)(gridModel[rowIndex, colIndex].CellValue) == "1");
                SetCellEnable(ref gridModel, bEnabled, rowIndex, colIndex+1);
            }
        }
        private void OnCellMoved(int rowIndex, int colIndex)
        {
            GridModel gridModel = GridManager.GetGridModel();
            // The cell the cursor moves to has its display format cleared.
            gridModel[rowIndex, colIndex].Format = "";
        }
        private void OnEditingComplete(int rowIndex, int colIndex)
        {
            // Only finishing an edit of FL at (2,2) triggers the Ru recalculation; edits to other
            // cells change nothing else.
            if (rowIndex == 2 && colIndex == 2)
            {
                SetCalcRu();
            }
        }

        private void OnCellButtonClicked(int rowIndex, int colIndex)
        {
            // The "..." button beside the alpha combo opens the guide as a modal dialog and
            // disposes it once the dialog closes; nothing from it is written to the grid.
            if (colIndex == 3 && rowIndex == ROW_ALPHA)
            {
                AlphaGuideForm child = new AlphaGuideForm();

                child.SetInitPos(MLib.MFormBaseInitPos.CENTER_SCREEN, -30, 400, false);
                child.ShowDialog(this);
                child.Dispose();
            }
        }
    }
}
