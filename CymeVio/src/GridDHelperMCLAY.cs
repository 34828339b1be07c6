/*
 * Drives an 11-row material-parameter grid: one method fills consecutive rows from a model object,
 * a matching method reads the same rows back in the same order into a new model, and a change
 * handler enables or disables dependent rows when one of two combo cells changes. The combo cells
 * at (4,2) and (9,2) get their choice lists from SetFEMGridSpecialCellRegister, and each stored
 * choice value (0, 1 or 2) is the same integer the model keeps in nLimitStateSet or nPcCalcMethod.
 * The fill and read methods work relative to a caller-supplied rowIndex, but the change handler
 * uses fixed row numbers, so the two agree only when filling began at row 1. Two other methods set
 * fixed enable patterns on other grids.
 */
namespace CymeVio
{
    using gdbAdapter;
    using GTS2D_adp;
    using MAF.UI.Forms.Grid;
    using Syncfusion.Windows.Forms.Grid;
    using System;
    using System.Data;

    internal class GridDHelperMCLAY
    {
        /// <summary>
        /// Equals the number of rows SetFEMGridTableData writes and GetFEMGridSaveData reads, so a
        /// caller can use it to step past this block.
        /// </summary>
        private static int _nFEMGridRowGnt = 11;

        public static int FEMGridRowGount
        {
            get
            {
                return _nFEMGridRowGnt;
            }
        }

        /// <summary>
        /// Walks rows 1 to 9 in column 1 and enables every row except 6 and 7, because the test
        /// (row &lt;= 5) || (row &gt;= 8) is false only for those two.
        /// </summary>
        public static void SetCommonGridEnableStyle(ref GridModel comGridModel)
        {
            int row = 0;
            row = 1;
            while (row < 10)
            {
                GridStyleHelper.SetRowEnableDefaultStyle(ref comGridModel, row, 1, (row <= 5) || (row >= 8));
                row++;
            }
        }

        /// <summary>
        /// Leaves rows 1 and 2 enabled and disables rows 3 to 6, then also marks cell (4,3) as not
        /// clickable.
        /// </summary>
        public static void SetSeepageGridEnableStyle(ref GridModel seepageGridModel)
        {
            GridStyleHelper.SetRowEnableDefaultStyle(ref seepageGridModel, 1, 1, true);
            GridStyleHelper.SetRowEnableDefaultStyle(ref seepageGridModel, 2, 1, true);
            for (int i = 3; i < 7; i++)
            {
                GridStyleHelper.SetRowEnableDefaultStyle(ref seepageGridModel, i, 1, false);
            }
            GridStyleHelper.SetClickable(ref seepageGridModel, 4, 3, false);
        }

        /// <summary>
        /// Adds two exclusive combo styles to Param.m_aGridRangeStyles, in order: limit-state
        /// choice at (4,2), then Pc method at (9,2). The post-increments on styleIndex and
        /// tableIndex pair each style with its own table.
        /// </summary>
        public static void SetFEMGridSpecialCellRegister(ref GridParam Param)
        {
            int styleCount = 4;
            int tableCount = 2;
            int styleIndex = 0;
            int tableIndex = 0;
            GridRangeStyle[] style = new GridRangeStyle[styleCount];
            DataTable[] tables = new DataTable[tableCount];
            tables[tableIndex] = new DataTable("LimitStateSet");
            tables[tableIndex].Columns.Add(new DataColumn("value", typeof(int)));
            tables[tableIndex].Columns.Add(new DataColumn("display", typeof(string)));
            tables[tableIndex].Rows.Add(new object[] { 0, TM._STR("ec") });
            tables[tableIndex].Rows.Add(new object[] { 1, TM._STR("Г") });
            tables[tableIndex].Rows.Add(new object[] { 2, TM._STR("e0") });
            // The cell type is int, so the cell keeps the "value" column (0, 1 or 2) and shows the
            // "display" text, which lets the value be copied straight into nLimitStateSet.
            GridStyleHelper.MakeComboCellType_Exclusive(out style[styleIndex], GridRangeInfo.Cell(4, 2), typeof(int));
            style[styleIndex].StyleInfo.DataSource = tables[tableIndex++];
            Param.m_aGridRangeStyles.Add(style[styleIndex++]);
            tables[tableIndex] = new DataTable("PcCalcMethod");
            tables[tableIndex].Columns.Add(new DataColumn("value", typeof(int)));
            tables[tableIndex].Columns.Add(new DataColumn("display", typeof(string)));
            tables[tableIndex].Rows.Add(new object[] { 0, TM._LS("자동계산", "IDS_CMD_ANALCTRL_LATERAL_AUTO") });
            tables[tableIndex].Rows.Add(new object[] { 1, TM._STR("Pc") });
            tables[tableIndex].Rows.Add(new object[] { 2, TM._STR("σc") });
            // Uses the same value/display layout as the first table, and its values line up with
            // nPcCalcMethod: 0 auto, 1 Pc, 2 σc.
            GridStyleHelper.MakeComboCellType_Exclusive(out style[styleIndex], GridRangeInfo.Cell(9, 2), typeof(int));
            style[styleIndex].StyleInfo.DataSource = tables[tableIndex++];
            Param.m_aGridRangeStyles.Add(style[styleIndex++]);
        }

        /// <summary>
        /// Writes 11 rows starting at rowIndex and leaves rowIndex 11 higher; colIndex is not
        /// changed. Model must be a T_GMAT_MODEL_MCLAY_CS, because the as-cast would give null and
        /// the next field access would throw.
        /// </summary>
        public static void SetFEMGridTableData(ref GridEditManager GridManager, object Model, ref int rowIndex, ref int colIndex, int nDefaultHeight)
        {
            GridModel gridModel = GridManager.GetGridModel();
            T_GMAT_MODEL_MCLAY_CS mclay = Model as T_GMAT_MODEL_MCLAY_CS;
            // Method 0 (auto) is the only case that keeps the OCR row editable; for example,
            // nPcCalcMethod = 1 disables OCR and enables the Pc row instead.
            bool autoCalc = mclay.nPcCalcMethod == 0;
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, rowIndex++, colIndex, TM._LS("IDS_CMD_GMAT_CONSOLIDATION_OVER") + " (OCR)", mclay.dOverConsolRatio);
            // rowIndex - 1 points back at the row just written, because the call before it already
            // advanced rowIndex.
            GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, rowIndex - 1, 1, autoCalc);
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, rowIndex++, colIndex, TM._LS("IDS_CMD_GMAT_CONSOLIDATION_NORMAL_SLOPE") + " (λ)", mclay.dSlopConsolLine);
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, rowIndex++, colIndex, TM._LS("IDS_CMD_GMAT_CONSOLIDATION_OVER_SLOPE") + " (K)", mclay.dSlopConsolOver);
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, rowIndex++, colIndex, TM._LS("한계상태설정", "IDS_CMD_GMAT_LIMIT_STATE_SET"), mclay.nLimitStateSet);
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, rowIndex++, colIndex, TM._LS("선행압밀간극비", "IDS_CMD_GMAT_PC_RATIO") + " (ec)", mclay.dPcRatio);
            // Rows 5, 6 and 7 each stay enabled for just one nLimitStateSet value (0, 1, 2), so
            // exactly one of them is editable. A value outside 0 to 2 disables all three.
            GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, rowIndex - 1, 1, mclay.nLimitStateSet == 0);
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, rowIndex++, colIndex, TM._LS("IDS_CMD_GMAT_CRITICALSTATEVOL") + " (Г)", mclay.dCriticalStateVol);
            GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, rowIndex - 1, 1, mclay.nLimitStateSet == 1);
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, rowIndex++, colIndex, TM._LS("IDS_SWX_LIQCA_GMAT_INITE0"), mclay.dE0);
            GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, rowIndex - 1, 1, mclay.nLimitStateSet == 2);
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, rowIndex++, colIndex, TM._LS("IDS_CMD_GMAT_SLOPCRITICALLINE") + " (M)", mclay.dSlopCriticalLine);
            // Same single-choice rule for the two stress rows: method 1 enables Pc, method 2
            // enables σc, and method 0 leaves both disabled while OCR stays enabled.
            bool pcEnabled = mclay.nPcCalcMethod == 1;
            bool stressEnabled = mclay.nPcCalcMethod == 2;
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, rowIndex++, colIndex, TM._LS("Pc 산정방법", "IDS_CMD_GMAT_PC_CALC_METHOD"), mclay.nPcCalcMethod);
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            // These last two rows are written as unit rows with the stress unit, unlike the plain
            // value rows above.
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rowIndex++, colIndex, TM._LS("IDS_CMD_GMAT_LOAD_PRECONSOLIDATION") + " (Pc)", mclay.dPc, D_UNITSYS._STRESS);
            GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, rowIndex - 1, 1, pcEnabled);
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rowIndex++, colIndex, TM._LS("선행압밀연직응력", "IDS_CMD_GMAT_PC_HSTRESS") + " (σc)", mclay.dPHStress, D_UNITSYS._STRESS);
            GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, rowIndex - 1, 1, stressEnabled);
        }

        /// <summary>
        /// Reads 11 rows from rowIndex in the same order SetFEMGridTableData writes them, and
        /// leaves rowIndex 11 higher. Any row order change must be made in both methods.
        /// </summary>
        public static T_GMAT_MODEL_MCLAY_CS GetFEMGridSaveData(ref GridEditManager GridManager, ref int rowIndex, ref int colIndex)
        {
            T_GMAT_MODEL_MCLAY_CS mclay = new T_GMAT_MODEL_MCLAY_CS();
            // A DBNull cell is skipped, so that field keeps whatever value a new
            // T_GMAT_MODEL_MCLAY_CS starts with, rather than being set to zero or failing.
            object overConsolRatio = GridManager.GetDataValue(rowIndex++, colIndex);
            if (!Convert.IsDBNull(overConsolRatio))
            {
                // This is an unboxing cast, so the cell must hold a boxed double; a boxed int or
                // string here would throw InvalidCastException.
                mclay.dOverConsolRatio = (double) overConsolRatio;
            }
            object slopConsolLine = GridManager.GetDataValue(rowIndex++, colIndex);
            if (!Convert.IsDBNull(slopConsolLine))
            {
                mclay.dSlopConsolLine = (double) slopConsolLine;
            }
            object slopConsolOver = GridManager.GetDataValue(rowIndex++, colIndex);
            if (!Convert.IsDBNull(slopConsolOver))
            {
                mclay.dSlopConsolOver = (double) slopConsolOver;
            }
            object limitStateSet = GridManager.GetDataValue(rowIndex++, colIndex);
            if (!Convert.IsDBNull(limitStateSet))
            {
                // Unboxes to int, which matches the int-typed combo cell from
                // SetFEMGridSpecialCellRegister; row 9 below works the same way.
                mclay.nLimitStateSet = (int) limitStateSet;
            }
            object pcRatio = GridManager.GetDataValue(rowIndex++, colIndex);
            if (!Convert.IsDBNull(pcRatio))
            {
                mclay.dPcRatio = (double) pcRatio;
            }
            object criticalStateVol = GridManager.GetDataValue(rowIndex++, colIndex);
            if (!Convert.IsDBNull(criticalStateVol))
            {
                mclay.dCriticalStateVol = (double) criticalStateVol;
            }
            object e0 = GridManager.GetDataValue(rowIndex++, colIndex);
            if (!Convert.IsDBNull(e0))
            {
                mclay.dE0 = (double) e0;
            }
            object slopCriticalLine = GridManager.GetDataValue(rowIndex++, colIndex);
            if (!Convert.IsDBNull(slopCriticalLine))
            {
                mclay.dSlopCriticalLine = (double) slopCriticalLine;
            }
            object pcCalcMethod = GridManager.GetDataValue(rowIndex++, colIndex);
            if (!Convert.IsDBNull(pcCalcMethod))
            {
                mclay.nPcCalcMethod = (int) pcCalcMethod;
            }
            object pc = GridManager.GetDataValue(rowIndex++, colIndex);
            if (!Convert.IsDBNull(pc))
            {
                mclay.dPc = (double) pc;
            }
            object pHStress = GridManager.GetDataValue(rowIndex++, colIndex);
            if (!Convert.IsDBNull(pHStress))
            {
                mclay.dPHStress = (double) pHStress;
            }
            return mclay;
        }

        /// <summary>
        /// Reacts only to the two combo cells and compares activeText, the shown text of the
        /// choice, rather than dataValue. The row numbers are fixed, matching the layout when
        /// filling began at row 1.
        /// </summary>
        public static void OnFEMGridCellChanged(GroundMaterial parentForm, ref GridEditManager GridManager, int rowIndex, int colIndex, object dataValue, string activeText)
        {
            GridModel gridModel = GridManager.GetGridModel();
            // Limit-state combo: enables the one row among 5, 6 and 7 that matches the selected
            // choice, like the nLimitStateSet check in SetFEMGridTableData.
            if ((rowIndex == 4) && (colIndex == 2))
            {
                bool isEc = activeText == "ec";
                bool isE0 = activeText == "e0";
                // Any text other than the literal "ec" or "e0" counts as the Г choice, so row 6
                // becomes the enabled row.
                bool isGamma = (!isEc && !isE0) ? true : false;
                GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, 5, 1, isEc);
                GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, 6, 1, isGamma);
                GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, 7, 1, isE0);
            }
            else if ((rowIndex == 9) && (colIndex == 2))
            {
                // The texts are built with the same TM calls used for the combo's display column,
                // so a match depends on those calls giving the same strings here as they did when
                // the table was built.
                bool isAuto = activeText == TM._LS("자동계산", "IDS_CMD_ANALCTRL_LATERAL_AUTO");
                bool isPc = activeText == TM._STR("Pc");
                bool isHStress = activeText == TM._STR("σc");
                // Enables OCR (row 1) only for auto, and the Pc (row 10) and σc (row 11) rows only
                // for their own choice, like the nPcCalcMethod checks made when filling.
                GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, 1, 1, isAuto);
                GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, 10, 1, isPc);
                GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, 11, 1, isHStress);
            }
        }

        /// <summary>
        /// Lists the fixed row position of each parameter, matching the order used by the fill and
        /// read methods when the block starts at row 1.
        /// </summary>
        private enum TABLE_ROW
        {
            _R_CRITICAL_STATE_VOL = 6,
            _R_E0 = 7,
            _R_LIMIT_STATE_SET = 4,
            _R_OCR = 1,
            _R_PC = 10,
            _R_PC_CALC_METHOD = 9,
            _R_PC_HSTRESS = 11,
            _R_PC_RATIO = 5,
            _R_SLOP_CONSOL_LINE = 2,
            _R_SLOP_CRITICAL_LINE = 8,
            _R_SLOP_OVER_CONSOL_LINE = 3
        }
    }
}
