/*
 * Static helpers drive a 12-row Syncfusion grid that edits a T_GMAT_MODEL_SOHTA_CS soil model,
 * with a check box or label in column 1 and a value in column 2. SetFEMGridSpecialCellRegister and
 * SetFEMGridReadOnlyCell prepare the cell types, SetFEMGridTableData writes a model into the grid
 * and then applies the enable styles, and GetFEMGridSaveData reads the model back. On each edit,
 * OnFEMGridCellChanged rebuilds the model from the grid with SOHTA_SaveData, applies the edited
 * value and restyles dependent rows. When row 1 is checked, it also recomputes rows 8 to 11 with
 * the selected formula. The class keeps no model state of its own, so the grid cells are the
 * shared state every handler re-reads.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

using MAF.UI.Forms.Grid;

using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    /// <summary>
    /// Rows are addressed by the TABLE_ROW numbers. Column 1 holds either a check box or a label,
    /// and column 2 holds the parameter value that SOHTA_SaveData reads.
    /// </summary>
    class GridDHelperSOHTA
    {
        /// <summary>
        /// Row count of the grid; 12 equals the last TABLE_ROW member, _R_PC_HSTRESS.
        /// </summary>
        private static int _nFEMGridRowGnt = 12;
        public static int FEMGridRowGount
        {
            get
            {
                return _nFEMGridRowGnt;
            }
        }
        /// <summary>
        /// Grid row number of each parameter. Values start at 1, so casting the grid's rowIndex, as
        /// OnFEMGridCellChanged does, lands directly on the member. Row 2 is the method combo; rows
        /// 1, 4, 5, 6 and 12 carry a check box in column 1.
        /// </summary>
        enum TABLE_ROW : int { _R_AUTOCALC = 1, _R_CALC_METHOD = 2, _R_IP = 3, _R_CC = 4,
            _R_CR = 5, _R_PC_RATIO = 6, _R_OCR = 7, _R_RC_SLOPE = 8,
            _R_OC_SLOPE = 9, _R_EXP_COEFF = 10, _R_INIT_VOL_MODR = 11, _R_PC_HSTRESS = 12 };

        /// <summary>
        /// Styles rows 1 to 9 of the passed grid model from column 1 on: rows 6 and 9 disabled,
        /// every other row in that range enabled.
        /// </summary>
        public static void SetCommonGridEnableStyle(ref GridModel comGridModel)
        {
            for (int r = 1; r < 10; r++)
            {
                if (r == 6 || r == 9)
                    GridStyleHelper.SetRowEnableDefaultStyle(ref comGridModel, r, 1, false);
                else
                    GridStyleHelper.SetRowEnableDefaultStyle(ref comGridModel, r, 1, true);
            }
        }

        /// <summary>
        /// Rows 1 and 2 of the passed grid are enabled, rows 3 to 6 disabled, and cell (4,3) is
        /// additionally made non-clickable.
        /// </summary>
        public static void SetSeepageGridEnableStyle(ref GridModel seepageGridModel)
        {
            GridStyleHelper.SetRowEnableDefaultStyle(ref seepageGridModel, 1, 1, true);
            GridStyleHelper.SetRowEnableDefaultStyle(ref seepageGridModel, 2, 1, true);
            for (int r = 3; r < 7; r++)
            {
                GridStyleHelper.SetRowEnableDefaultStyle(ref seepageGridModel, r, 1, false);
            }
            GridStyleHelper.SetClickable(ref seepageGridModel, 4, 3, false);
        }

        /// <summary>
        /// Recomputes the coefficient D in row 10 from a friction angle, using the current grid
        /// values. Row 10 is written only when automatic calculation is off and the Pc-ratio box
        /// (row 6) is checked, the same case in which SOHTA_ExpCoeff computes; otherwise the shown
        /// value stays.
        /// </summary>
        public static void Update_ExpCoef(ref GridEditManager GridManager, double dFrictionAngle)
        {
            T_GMAT_MODEL_SOHTA_CS data = new T_GMAT_MODEL_SOHTA_CS();
            data.Initialize();

            // Snapshot of the grid, including the check states that decide whether D is derived.
            SOHTA_SaveData(ref GridManager, ref data);

            if (!data.bAutoCalc)
                if (data.bPcRatio)
                {
                    SOHTA_ExpCoeff(ref data, dFrictionAngle);
                    GridManager.SetDataValue(10, 2, data.dExpCoeff);
                }
        }

        /// <summary>
        /// Registers the custom cell types: five check-box cells in column 1 (rows 1, 4, 5, 6, 12)
        /// and one exclusive combo at (2,2). These six entries fill GridRangeStyles exactly, so
        /// another cell needs NUM_SPECIAL_CELL raised or the index runs past the array.
        /// </summary>
        public static void SetFEMGridSpecialCellRegister(ref GridParam Param)
        {
            int NUM_SPECIAL_CELL = 6;
            int NUM_COMBO = 2;
            int nCellIndex = 0;
            int nComboIndex = 0;

            GridRangeStyle[] GridRangeStyles = new GridRangeStyle[NUM_SPECIAL_CELL];
            DataTable[] aComboDataTable = new DataTable[NUM_COMBO];

            // 자동계산
            GridStyleHelper.MakeCheckCellType_NumTypeValue(out GridRangeStyles[nCellIndex], GridRangeInfo.Cell(1, 1));
            GridRangeStyles[nCellIndex].StyleInfo.Description = TM._LS("추가파라미터 자동계산", "IDS_CMD_GMAT_SOHT_AUTOCALC");
            GridRangeStyles[nCellIndex].StyleInfo.Font.Bold = true;
            Param.m_aGridRangeStyles.Add(GridRangeStyles[nCellIndex++]);

            // 계산방법
            aComboDataTable[nComboIndex] = new DataTable("CalcMethod");
            aComboDataTable[nComboIndex].Columns.Add(new DataColumn("value", typeof(Int32)));
            aComboDataTable[nComboIndex].Columns.Add(new DataColumn("display", typeof(String)));
            // Combo value 0 is Karibe and 1 the empirical formula; SOHTA_AutoCalcRowChanged,
            // SOHTA_CCRowChanged and CallAutoCalcByMethod all test for 0, so these values must
            // stay as they are.
            aComboDataTable[nComboIndex].Rows.Add(new object[] { 0, TM._LS("Karibe식", "IDS_CMD_GMAT_SOHT_KARIBE") });
            aComboDataTable[nComboIndex].Rows.Add(new object[] { 1, TM._LS("경험식", "IDS_CMD_GMAT_SOHT_EXPRIENCE") });
            // The combo's value type is Int32, matching the int unboxing of row 2 in
            // SOHTA_SaveData.
            GridStyleHelper.MakeComboCellType_Exclusive(out GridRangeStyles[nCellIndex], GridRangeInfo.Cell(2, 2), Type.GetType("System.Int32"));
            GridRangeStyles[nCellIndex].StyleInfo.DataSource = aComboDataTable[nComboIndex++];
            Param.m_aGridRangeStyles.Add(GridRangeStyles[nCellIndex++]);

            // 4
            GridStyleHelper.MakeCheckCellType_NumTypeValue(out GridRangeStyles[nCellIndex], GridRangeInfo.Cell(4, 1));
            GridRangeStyles[nCellIndex].StyleInfo.Description = TM._LS("압축지수 (Cc)", "IDS_CMD_GMAT_SOHT_CC");
            Param.m_aGridRangeStyles.Add(GridRangeStyles[nCellIndex++]);

            // 5
            GridStyleHelper.MakeCheckCellType_NumTypeValue(out GridRangeStyles[nCellIndex], GridRangeInfo.Cell(5, 1));
            GridRangeStyles[nCellIndex].StyleInfo.Description = TM._LS("팽창지수 (Cr)", "IDS_CMD_GMAT_SOHT_CR");
            Param.m_aGridRangeStyles.Add(GridRangeStyles[nCellIndex++]);

            // 6
            GridStyleHelper.MakeCheckCellType_NumTypeValue(out GridRangeStyles[nCellIndex], GridRangeInfo.Cell(6, 1));
            GridRangeStyles[nCellIndex].StyleInfo.Description = TM._LS("선행압밀간극비", "IDS_CMD_GMAT_PC_RATIO") + " (ec)";
            Param.m_aGridRangeStyles.Add(GridRangeStyles[nCellIndex++]);

            // 12
            GridStyleHelper.MakeCheckCellType_NumTypeValue(out GridRangeStyles[nCellIndex], GridRangeInfo.Cell(12, 1));
            GridRangeStyles[nCellIndex].StyleInfo.Description = TM._LS("선행압밀연직응력", "IDS_CMD_GMAT_PC_HSTRESS") + " (σc)";
            Param.m_aGridRangeStyles.Add(GridRangeStyles[nCellIndex++]);

            // Row 1 is merged across columns 1 to 3, so its auto-calc check box spans the row and
            // has no separate value cell.
            GridRangeInfo CoveredRangeInfo = GridRangeInfo.Cells(1, 1, 1, 3); // 1줄 병합
            Param.m_aCoveredRangeInfo.Add(CoveredRangeInfo);
        }

        /// <summary>
        /// Clears read-only on the five check-box cells registered above so the user can toggle
        /// them.
        /// </summary>
        public static void SetFEMGridReadOnlyCell(ref GridEditManager GridManager)
        {
            GridManager.SetReadOnly(1, 1, false);

            GridManager.SetReadOnly(4, 1, false);
            GridManager.SetReadOnly(5, 1, false);
            GridManager.SetReadOnly(6, 1, false);
            GridManager.SetReadOnly(12, 1, false);
        }
        /// <summary>
        /// Fills the grid from Model, which must be a T_GMAT_MODEL_SOHTA_CS; otherwise the as-cast
        /// yields null and the first field access throws. rowIndex is left at 12 on return. Check
        /// boxes are written as the strings "1" or "0", the form the readers compare against. The
        /// value cell beside each box is enabled only while the box is checked.
        /// </summary>
        public static void SetFEMGridTableData(GroundMaterial parentForm, ref GridEditManager GridManager,
 Object Model, ref int rowIndex, ref int colIndex, int nDefaultHeight)
        {
            GridModel gridModel = GridManager.GetGridModel();
            T_GMAT_MODEL_SOHTA_CS data = Model as T_GMAT_MODEL_SOHTA_CS;

            rowIndex = 1;
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridManager.SetDataValue(rowIndex, 1, (data.bAutoCalc ? "1" : "0"));

            rowIndex = 2;
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, rowIndex, colIndex, TM._LS("계산방법", "IDS_CMD_GMAT_CALC_METHOD"), data.nCalcMethod);

            rowIndex = 3;
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, rowIndex, 1, TM._LS("소성지수 (IP)", "IDS_CMD_GMAT_SOHT_IP"), data.dIP);

            rowIndex = 4;
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridManager.SetDataValue(rowIndex, 1, (data.bCc ? "1" : "0"));
            GridStyleHelper.SetCellEnableStyleNonChangeTextColor(ref gridModel, rowIndex, 2, data.bCc);
            GridManager.SetDataValue(rowIndex, 2, data.dCc);

            rowIndex = 5;
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridManager.SetDataValue(rowIndex, 1, (data.bCr ? "1" : "0"));
            GridStyleHelper.SetCellEnableStyleNonChangeTextColor(ref gridModel, rowIndex, 2, data.bCr);
            GridManager.SetDataValue(rowIndex, 2, data.dCr);


            rowIndex = 6;
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridManager.SetDataValue(rowIndex, 1, (data.bPcRatio ? "1" : "0"));
            GridStyleHelper.SetCellEnableStyleNonChangeTextColor(ref gridModel, rowIndex, 2, data.bPcRatio);
            GridManager.SetDataValue(rowIndex, 2, data.dPcRatio);

            rowIndex = 7;
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, rowIndex, 1, TM._LS("과압밀비 (OCR)", "IDS_CMD_GMAT_SOHT_OCR"), data.dOCR);
            // OCR and the stress of row 12 are alternatives: the OCR row is disabled while the row
            // 12 box is checked.
            GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, rowIndex, 1, !data.bPHStress);

            rowIndex = 8;
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, rowIndex, 1, TM._LS("정규압밀선 기울기 (λ)", "IDS_CMD_GMAT_SOHT_RCSLOPE"), data.dRCSlope);

            rowIndex = 9;
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, rowIndex, 1, TM._LS("과압밀선 기울기 (K)", "IDS_CMD_GMAT_SOHT_OCSLOPE"), data.dOCSlope);

            rowIndex = 10;
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            // In manual mode with the Pc ratio given, D is derived from the form's friction angle
            // before display. data is the same object as Model, so this also changes the caller's
            // dExpCoeff.
            if (!data.bAutoCalc)
                if (data.bPcRatio)
                    SOHTA_ExpCoeff(ref data, parentForm.GetFrictionAngle());
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, rowIndex, 1, TM._LS("팽창계수 (D)", "IDS_CMD_GMAT_SOHT_EXPCOEFF"), data.dExpCoeff);
            // D is editable only when no Pc ratio is given; SOHTA_AutoCalcRowChanged below can
            // still lock it under automatic calculation.
            GridStyleHelper.SetCellEnableStyleNonChangeTextColor(ref gridModel, rowIndex, 2, !data.bPcRatio);

            rowIndex = 11;
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, rowIndex, 1, TM._LS("선행 정지토압계수 (K0c)", "IDS_CMD_GMAT_SOHT_KOC"), data.dKOc);

            rowIndex = 12;
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridManager.SetDataValue(rowIndex, 1, (data.bPHStress ? "1" : "0"));
            GridStyleHelper.SetCellEnableStyleNonChangeTextColor(ref gridModel, rowIndex, 2, data.bPHStress);
            GridManager.SetDataValue(rowIndex, 2, data.dPHStress);
            // Column 3 of row 12 shows the current stress unit.
            GridManager.SetDataValue(rowIndex, 3, cAdapter.GetUnitSystem(D_UNITSYS._STRESS));

            // Must run after rows 1, 2 and 6 are filled, because it reads those cells to decide
            // which rows are enabled.
            SOHTA_AutoCalcRowChanged(ref GridManager);
        }
        /// <summary>
        /// Builds a model purely from the grid cells; fields whose cell is DBNull keep their
        /// Initialize defaults.
        /// </summary>
        public static T_GMAT_MODEL_SOHTA_CS GetFEMGridSaveData(ref GridEditManager GridManager)
        {
            T_GMAT_MODEL_SOHTA_CS data = new T_GMAT_MODEL_SOHTA_CS();

            SOHTA_SaveData(ref GridManager, ref data);

            return data;
        }

        /// <summary>
        /// Central edit handler. Each branch restyles dependent cells, rebuilds data from the grid
        /// with SOHTA_SaveData, then overrides the edited field with dataValue or activeText, so
        /// the final CallAutoCalcByMethod sees the new input. Under automatic calculation that call
        /// recomputes and writes rows 8 to 11; in manual mode it does nothing.
        /// </summary>
        public static void OnFEMGridCellChanged(GroundMaterial parentForm, ref GridEditManager GridManager, int rowIndex, int colIndex, 
Object dataValue, string activeText)
        {
            GridModel gridModel = GridManager.GetGridModel();
            // Stays as constructed if no branch below matches; CallAutoCalcByMethod then acts on
            // this fresh object.
            T_GMAT_MODEL_SOHTA_CS data = new T_GMAT_MODEL_SOHTA_CS();

            if (rowIndex == 1 && colIndex == 1)     // 자동계산
            {
                // Restyles first; it reads the new row 1 value straight from the grid model.
                SOHTA_AutoCalcRowChanged(ref GridManager);
                data.Initialize();
                SOHTA_SaveData(ref GridManager, ref data);

                // On leaving automatic mode with the Pc ratio given, D is immediately recomputed
                // from the friction angle and shown in row 10.
                if(!data.bAutoCalc)
                    if (data.bPcRatio)
                    {
                        SOHTA_ExpCoeff(ref data, parentForm.GetFrictionAngle());
                        GridManager.SetDataValue(10, 2, data.dExpCoeff);
                    }
            }
            else if (rowIndex == 2 && colIndex == 2) // 계산방법
            {
                SOHTA_CalcMethodRowChanged(ref GridManager, activeText);
                SOHTA_SaveData(ref GridManager, ref data);
                // The method comes from the displayed text: the localized Karibe label gives 0,
                // and any other text gives 1.
                data.nCalcMethod = (activeText == TM._LS("Karibe식", "IDS_CMD_GMAT_SOHT_KARIBE") ? 0 : 1);
            }
            else if (colIndex == 2 && (rowIndex != (int)GridDHelperSOHTA.TABLE_ROW._R_CALC_METHOD))
            {
                double dVal = 0.0f;
                if (!double.TryParse(activeText, out dVal)) return;
                if (dVal <= 0) return;

                SOHTA_SaveData(ref GridManager, ref data);
                // rowIndex maps straight to TABLE_ROW because the enum values equal the grid row
                // numbers.
                GridDHelperSOHTA.TABLE_ROW _ROW = (GridDHelperSOHTA.TABLE_ROW)rowIndex;
                switch (_ROW)
                {
                    case GridDHelperSOHTA.TABLE_ROW._R_IP:
                        data.dIP = dVal;
                        break;
                    case GridDHelperSOHTA.TABLE_ROW._R_CC:
                        data.dCc = dVal;
                        break;
                    case GridDHelperSOHTA.TABLE_ROW._R_CR:
                        data.dCr = dVal;
                        break;
                    case GridDHelperSOHTA.TABLE_ROW._R_PC_RATIO:
                        data.dPcRatio = dVal;
                        break;
                    case GridDHelperSOHTA.TABLE_ROW._R_OCR:
                        data.dOCR = dVal;
                        break;
                    case GridDHelperSOHTA.TABLE_ROW._R_RC_SLOPE:
                        data.dRCSlope = dVal;
                        break;
                    case GridDHelperSOHTA.TABLE_ROW._R_OC_SLOPE:
                        data.dOCSlope = dVal;
                        break;
                    case GridDHelperSOHTA.TABLE_ROW._R_PC_HSTRESS:
                        data.dPHStress = dVal;
                        break;
                    // D and K0c are calculation results, so edits to them never trigger a
                    // recompute. Any other row, such as the merged row 1, also returns.
                    case GridDHelperSOHTA.TABLE_ROW._R_EXP_COEFF:
                    case GridDHelperSOHTA.TABLE_ROW._R_INIT_VOL_MODR:
                        return;
                    default:
                        return;
                }
                // In manual mode with the Pc ratio given, only edits to ec, λ or κ feed
                // SOHTA_ExpCoeff, so only those refresh D.
                if (data.bAutoCalc == false)
                {
                    if (data.bPcRatio)
                    {
                        switch (_ROW)
                        {
                            case GridDHelperSOHTA.TABLE_ROW._R_PC_RATIO:
                            case GridDHelperSOHTA.TABLE_ROW._R_RC_SLOPE:
                            case GridDHelperSOHTA.TABLE_ROW._R_OC_SLOPE:
                                SOHTA_ExpCoeff(ref data, parentForm.GetFrictionAngle());
                                GridManager.SetDataValue(10, 2, data.dExpCoeff);
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            else if (rowIndex == 4 && colIndex == 1) // CC 직접입력
            {
                // Under the empirical method this re-checks and locks the Cc box, since that
                // formula always derives λ from Cc.
                SOHTA_CCRowChanged(ref GridManager);
                SOHTA_SaveData(ref GridManager, ref data);
                // dataValue carries the new check state as the text "1" or "0".
                data.bCc = (dataValue.ToString() == "1" ? true : false);
                GridStyleHelper.SetCellEnableStyleNonChangeTextColor(ref gridModel, rowIndex, 2, data.bCc);
            }
            else if (rowIndex == 5 && colIndex == 1) // CR 직접입력
            {
                bool bCr = (dataValue.ToString() == "1" ? true : false);
                GridStyleHelper.SetCellEnableStyleNonChangeTextColor(ref gridModel, rowIndex, 2, bCr);
                SOHTA_SaveData(ref GridManager, ref data);
                data.bCr = (dataValue.ToString() == "1" ? true : false); ;
            }
            else if (rowIndex == 6 && colIndex == 1) // Pc_ratio 직접입력
            {
                // This box also governs D: D is recomputed when the mode is manual and the box is
                // checked, and it is editable only when the mode is manual and the box is
                // unchecked.
                bool bPc = (dataValue.ToString() == "1" ? true : false);
                GridStyleHelper.SetCellEnableStyleNonChangeTextColor(ref gridModel, rowIndex, 2, bPc);
                SOHTA_SaveData(ref GridManager, ref data);
                data.bPcRatio = (dataValue.ToString() == "1" ? true : false); ;
                bool bKeEdit = !bPc;
                if (data.bAutoCalc) bKeEdit = false;
                if (!data.bAutoCalc)
                {
                    if (bPc)
                        SOHTA_ExpCoeff(ref data, parentForm.GetFrictionAngle());
                }
                // Row 10 is rewritten in every case; when nothing was recomputed, it gets back the
                // value SOHTA_SaveData read from it.
                GridManager.SetDataValue(10, 2, data.dExpCoeff);
                GridStyleHelper.SetCellEnableStyleNonChangeTextColor(ref gridModel, 10, 2, bKeEdit);
            }
            else if (rowIndex == 12 && colIndex == 1) // 선행압밀연직응력 직접입력
            {
                // Checking row 12 enables its stress value and disables the OCR row; unchecking
                // does the reverse.
                bool bChk = (dataValue.ToString() == "1" ? true : false);
                GridStyleHelper.SetCellEnableStyleNonChangeTextColor(ref gridModel, rowIndex, 2, bChk);
                GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, (int)TABLE_ROW._R_OCR, 1, !bChk);
                SOHTA_SaveData(ref GridManager, ref data);
                data.bPHStress = (dataValue.ToString() == "1" ? true : false);
            }

            // Reached by every branch that did not return early, including the check-box toggles,
            // so under automatic calculation rows 8 to 11 follow the latest inputs.
            CallAutoCalcByMethod(ref GridManager, ref data);
        }

        /// <summary>
        /// Reads the grid into data, starting from the Initialize defaults. DBNull cells keep their
        /// defaults. Other value cells are unboxed directly as double (row 2 as int), so they must
        /// hold exactly those types. A check cell counts as true only when its text is "1".
        /// </summary>
        private static void SOHTA_SaveData(ref GridEditManager GridManager, ref T_GMAT_MODEL_SOHTA_CS data)
        {
            data.Initialize();
            int rowIndex = 1;

            Object valueObj;    // 임시 object type value
            valueObj = GridManager.GetDataValue(rowIndex, 1);
            if (valueObj != DBNull.Value) data.bAutoCalc = (valueObj.ToString() == "1" ? true : false);

            rowIndex = 2;
            valueObj = GridManager.GetDataValue(rowIndex, 2);
            if (valueObj != DBNull.Value) data.nCalcMethod = (int)valueObj;

            rowIndex = 3;
            valueObj = GridManager.GetDataValue(rowIndex, 2);
            if (valueObj != DBNull.Value) data.dIP = (double)valueObj;

            rowIndex = 4;
            valueObj = GridManager.GetDataValue(rowIndex, 1);
            if (valueObj != DBNull.Value) data.bCc = (valueObj.ToString() == "1" ? true : false);
            valueObj = GridManager.GetDataValue(rowIndex, 2);
            if (valueObj != DBNull.Value) data.dCc = (double)valueObj;

            rowIndex = 5;
            valueObj = GridManager.GetDataValue(rowIndex, 1);
            if (valueObj != DBNull.Value) data.bCr = (valueObj.ToString() == "1" ? true : false);
            valueObj = GridManager.GetDataValue(rowIndex, 2);
            if (valueObj != DBNull.Value) data.dCr = (double)valueObj;

            rowIndex = 6;
            valueObj = GridManager.GetDataValue(rowIndex, 1);
            if (valueObj != DBNull.Value) data.bPcRatio = (valueObj.ToString() == "1" ? true : false);
            valueObj = GridManager.GetDataValue(rowIndex, 2);
            if (valueObj != DBNull.Value) data.dPcRatio = (double)valueObj;

            rowIndex = 7;
            valueObj = GridManager.GetDataValue(rowIndex, 2);
            if (valueObj != DBNull.Value) data.dOCR = (double)valueObj;

            rowIndex = 8;
            valueObj = GridManager.GetDataValue(rowIndex, 2);
            if (valueObj != DBNull.Value) data.dRCSlope = (double)valueObj;

            rowIndex = 9;
            valueObj = GridManager.GetDataValue(rowIndex, 2);
            if (valueObj != DBNull.Value) data.dOCSlope = (double)valueObj;

            rowIndex = 10;
            valueObj = GridManager.GetDataValue(rowIndex, 2);
            if (valueObj != DBNull.Value) data.dExpCoeff = (double)valueObj;

            rowIndex = 11;
            valueObj = GridManager.GetDataValue(rowIndex, 2);
            if (valueObj != DBNull.Value) data.dKOc = (double)valueObj;

            rowIndex = 12;
            valueObj = GridManager.GetDataValue(rowIndex, 1);
            if (valueObj != DBNull.Value) data.bPHStress = (valueObj.ToString() == "1" ? true : false);
            valueObj = GridManager.GetDataValue(rowIndex, 2);
            if (valueObj != DBNull.Value) data.dPHStress = (double)valueObj;
        }
        /// <summary>
        /// Writes the calculated λ, κ, D and K0c to rows 8 to 11. κ is written under Karibe too,
        /// where it is not recalculated, so it is written back unchanged.
        /// </summary>
        private static void SOHTA_AfterAutoCalc_SetData(ref GridEditManager GridManager, ref T_GMAT_MODEL_SOHTA_CS data)
        {
            GridManager.SetDataValue((int)GridDHelperSOHTA.TABLE_ROW._R_RC_SLOPE, 2, data.dRCSlope);
            GridManager.SetDataValue((int)GridDHelperSOHTA.TABLE_ROW._R_OC_SLOPE, 2, data.dOCSlope);
            GridManager.SetDataValue((int)GridDHelperSOHTA.TABLE_ROW._R_EXP_COEFF, 2, data.dExpCoeff);
            GridManager.SetDataValue((int)GridDHelperSOHTA.TABLE_ROW._R_INIT_VOL_MODR, 2, data.dKOc);
        }


        /// <summary>
        /// Decides which cells are editable from the current grid values of rows 1, 2 and 6. In
        /// manual mode, the method, IP, Cc and Cr rows are disabled, and λ, κ and K0c become
        /// inputs; D is an input only when no Pc ratio is given. In automatic mode, those result
        /// cells are locked and the method decides the rest.
        /// </summary>
        private static void SOHTA_AutoCalcRowChanged(ref GridEditManager GridManager)
        {
            GridModel gridModel = GridManager.GetGridModel();
            bool bAutoCalc      = ((string)gridModel[(int)GridDHelperSOHTA.TABLE_ROW._R_AUTOCALC, 1].CellValue == "1");
            String methodText   = gridModel[(int)GridDHelperSOHTA.TABLE_ROW._R_CALC_METHOD, 2].CellValue.ToString();
            // The combo stores 0 for Karibe, so the value text "0" selects that method.
            bool bKarbe         = (methodText == "0");
            bool bPcRatio       = ((string)gridModel[(int)GridDHelperSOHTA.TABLE_ROW._R_PC_RATIO, 1].CellValue == "1");

            // 자동계산
            if (!bAutoCalc)     // false
            {
                GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, (int)GridDHelperSOHTA.TABLE_ROW._R_CALC_METHOD, 1, false);
                GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, (int)GridDHelperSOHTA.TABLE_ROW._R_IP, 1, false);
                GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, (int)GridDHelperSOHTA.TABLE_ROW._R_CC, 1, false);
                GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, (int)GridDHelperSOHTA.TABLE_ROW._R_CR, 1, false);

                GridStyleHelper.SetCellEnableStyleNonChangeTextColor(ref gridModel, (int)GridDHelperSOHTA.TABLE_ROW._R_RC_SLOPE, 2, true);
                GridStyleHelper.SetCellEnableStyleNonChangeTextColor(ref gridModel, (int)GridDHelperSOHTA.TABLE_ROW._R_OC_SLOPE, 2, true);
                GridStyleHelper.SetCellEnableStyleNonChangeTextColor(ref gridModel, (int)GridDHelperSOHTA.TABLE_ROW._R_EXP_COEFF, 2, !bPcRatio);
                GridStyleHelper.SetCellEnableStyleNonChangeTextColor(ref gridModel, (int)GridDHelperSOHTA.TABLE_ROW._R_INIT_VOL_MODR, 2, true);
            }
            else // 자동계산 true
            {
                GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, (int)GridDHelperSOHTA.TABLE_ROW._R_CALC_METHOD, 1, true);
                GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, (int)GridDHelperSOHTA.TABLE_ROW._R_IP, 1, true);

                GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, (int)GridDHelperSOHTA.TABLE_ROW._R_CC, 1, true);
                int rowIndex = (int)GridDHelperSOHTA.TABLE_ROW._R_CC;
                // The Cc value cell follows its own check box.
                bool bCc = (gridModel[rowIndex, 1].CellValue.ToString() == "1");
                GridStyleHelper.SetCellEnableStyleNonChangeTextColor(ref gridModel, rowIndex, 2, bCc);

                GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, (int)GridDHelperSOHTA.TABLE_ROW._R_CR, 1, true);

                rowIndex = (int)GridDHelperSOHTA.TABLE_ROW._R_RC_SLOPE;
                GridStyleHelper.SetCellEnableStyleNonChangeTextColor(ref gridModel, rowIndex, 2, false);
                rowIndex = (int)GridDHelperSOHTA.TABLE_ROW._R_OC_SLOPE;
                GridStyleHelper.SetCellEnableStyleNonChangeTextColor(ref gridModel, rowIndex, 2, false);
                rowIndex = (int)GridDHelperSOHTA.TABLE_ROW._R_EXP_COEFF;
                GridStyleHelper.SetCellEnableStyleNonChangeTextColor(ref gridModel, rowIndex, 2, false);
                rowIndex = (int)GridDHelperSOHTA.TABLE_ROW._R_INIT_VOL_MODR;
                GridStyleHelper.SetCellEnableStyleNonChangeTextColor(ref gridModel, rowIndex, 2, false);

                // The Karibe calculation never computes κ and never reads Cr, so κ stays a manual
                // input and the Cr row is disabled.
                if (bKarbe)
                {
                    GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, (int)GridDHelperSOHTA.TABLE_ROW._R_CR, 1, false);
                    rowIndex = (int)GridDHelperSOHTA.TABLE_ROW._R_OC_SLOPE;
                    GridStyleHelper.SetCellEnableStyleNonChangeTextColor(ref gridModel, rowIndex, 2, true);
                }
                else // 경험식이면
                {
                    // The empirical formula always needs Cc. The box is set to 1 and its check
                    // cell locked, while the row keeps the enabled style.
                    rowIndex = (int)GridDHelperSOHTA.TABLE_ROW._R_CC;
                    gridModel[rowIndex, 1].CellValue = 1;
                    GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, rowIndex, 1, true);
                    GridStyleHelper.SetEnable(ref gridModel, rowIndex, 1, false);
                }
            }
        }
        /// <summary>
        /// Restyles on a method change using the newly selected text rather than the stored value.
        /// It first resets the Cr row to enabled and the κ cell to disabled, then applies the
        /// method. Karibe frees the Cc check, disables Cr and opens κ. The empirical formula forces
        /// and locks Cc, and opens the Cr value only when its box is checked.
        /// </summary>
        private static void SOHTA_CalcMethodRowChanged(ref GridEditManager GridManager, string activeText)
        {
            GridModel gridModel = GridManager.GetGridModel();
            GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, (int)GridDHelperSOHTA.TABLE_ROW._R_CR, 1, true);
            int rowIndex = (int)GridDHelperSOHTA.TABLE_ROW._R_OC_SLOPE;
            GridStyleHelper.SetEnable(ref gridModel, rowIndex, 2, false);
            GridStyleHelper.SetEnableBackColor(ref gridModel, rowIndex, 2, false);

            bool bKarbe = (activeText == TM._LS("Karibe식", "IDS_CMD_GMAT_SOHT_KARIBE") ? true : false);
            if (bKarbe)     // karbe 식 선택
            {
                rowIndex = (int)GridDHelperSOHTA.TABLE_ROW._R_CC;
                GridStyleHelper.SetEnable(ref gridModel, rowIndex, 1, true);
                GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, (int)GridDHelperSOHTA.TABLE_ROW._R_CR, 1, false);

                rowIndex = (int)GridDHelperSOHTA.TABLE_ROW._R_OC_SLOPE;
                GridStyleHelper.SetEnable(ref gridModel, rowIndex, 2, true);
                GridStyleHelper.SetEnableBackColor(ref gridModel, rowIndex, 2, true);
            }
            else // 경험식 선택
            {
                rowIndex = (int)GridDHelperSOHTA.TABLE_ROW._R_CC;
                gridModel[rowIndex, 1].CellValue = 1;
                GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, rowIndex, 1, true);
                GridStyleHelper.SetEnable(ref gridModel, rowIndex, 1, false);

                rowIndex = (int)GridDHelperSOHTA.TABLE_ROW._R_CR;
                bool bCr = (gridModel[rowIndex, 1].CellValue.ToString() == "1");
                GridStyleHelper.SetEnable(ref gridModel, rowIndex, 2, bCr);
                GridStyleHelper.SetEnableBackColor(ref gridModel, rowIndex, 2, bCr);
            }
        }
        /// <summary>
        /// Keeps Cc checked under the empirical method: if the box was cleared, it is set back to 1
        /// and locked. Under Karibe (combo value 0) the toggle is left alone.
        /// </summary>
        private static void SOHTA_CCRowChanged(ref GridEditManager GridManager)
        {
            GridModel gridModel = GridManager.GetGridModel();
            int rowIndex = (int)GridDHelperSOHTA.TABLE_ROW._R_CALC_METHOD;
            bool bKarbe = ((gridModel[rowIndex, 2].CellValue).ToString() == "0");

            if (!bKarbe)
            {
                rowIndex = (int)GridDHelperSOHTA.TABLE_ROW._R_CC;
                if (gridModel[rowIndex, 1].CellValue.ToString() != "1")
                {
                    gridModel[rowIndex, 1].CellValue = 1;
                    GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, rowIndex, 1, true);
                    GridStyleHelper.SetEnable(ref gridModel, rowIndex, 1, false);
                }
            }
        }


        /// <summary>
        /// Karibe calculation of λ, D and K0c. λ is 0.434·Cc when Cc is given, or else derived from
        /// IP; ke is the given Pc ratio, or else 3.78·λ + 0.156. Because mAlpha is c_cu/1.75, D
        /// reduces to λ / (1.75·(1 + ke)). Example with Cc = 0.5, IP = 20 and no ec: λ = 0.217, ke
        /// ≈ 0.976, D ≈ 0.0627, A ≈ 0.507, K0c ≈ 0.493.
        /// </summary>
        private static void SOHTA_Karibe_AutoCalc(ref T_GMAT_MODEL_SOHTA_CS data)
        {
            double A = 0.0f;
            double c_cu = 0.0f;
            double mAlpha = 0.0f;
            double ke = 0.0f;

            if(data.bCc)    // 압축지수 입력
            {
                data.dRCSlope = 0.434 * data.dCc;
            }
            else    // 압축지수 계산 (IP에 의해서)
            {
                data.dRCSlope = 0.015 + 0.007 * data.dIP;
            }
            ke = (data.bPcRatio? data.dPcRatio : 3.78 * data.dRCSlope + 0.156);

            // Math.Log10 needs dIP > 0; the edit handler drops non-positive entries for row 3.
            A = 0.81 - 0.233 * Math.Log10(data.dIP);
            c_cu = 6 * A / (3 - A);
            mAlpha = c_cu / 1.75;
            data.dExpCoeff = data.dRCSlope * mAlpha / (c_cu * (1 + ke));
            data.dKOc = 1 - A;
        }

        /// <summary>
        /// Empirical calculation. λ always comes from Cc, and κ comes from Cr when given or is
        /// otherwise λ/10. Then D = λ·(1 − κ/λ) / (M·(1 + ke)), with M derived from IP. Example
        /// with Cc = 0.5, Cr unchecked, IP = 20 and no ec: λ = 0.217, κ = 0.0217, α = 0.9, M ≈
        /// 1.220, ke ≈ 0.976, D ≈ 0.0810, K0c ≈ 0.493.
        /// </summary>
        private static void SOHTA_Exprience_AutoCalc(ref T_GMAT_MODEL_SOHTA_CS data)
        {
            double dA = 0;
            double dFriction = 0;
            double dAlpha = 0;
            double ke = 0.0f;

            data.dRCSlope = 0.434 * data.dCc;
            if (data.bCr)
            {
                data.dOCSlope = 0.434 * data.dCr;
            }
            else
            {
                data.dOCSlope = data.dRCSlope / 10;
            }

            dA = 0.81 - 0.233 * Math.Log10(data.dIP);
            dFriction = 6 * dA / (3 - dA);
            dAlpha = 1.0 - data.dOCSlope / data.dRCSlope;
            ke = (data.bPcRatio ? data.dPcRatio : 3.78 * data.dRCSlope + 0.156);
            data.dExpCoeff = data.dRCSlope * dAlpha / (dFriction * (1 + ke));
            data.dKOc = 1 - dA;
        }

        /// <summary>
        /// Manual-mode D from the friction angle φ in degrees, computed only when the Pc ratio is
        /// given; otherwise dExpCoeff is left unchanged. M = 6·sin φ / (3 − sin φ). Example: φ =
        /// 30° gives sin φ = 0.5 and M = 1.2; with λ = 0.2, κ = 0.02 and ec = 1.0, α = 0.9 and D =
        /// 0.18 / 2.4 = 0.075. With λ = 0 the double arithmetic yields NaN rather than an
        /// exception.
        /// </summary>
        private static void SOHTA_ExpCoeff(ref T_GMAT_MODEL_SOHTA_CS data, double dFrictionAngle)
        {
            if (data.bAutoCalc) return;
            if (!data.bPcRatio) return;

            double dAngle = Math.PI * dFrictionAngle / 180;
            double dA = Math.Sin(dAngle);
            double ac_cu = 6.0 * dA / (3.0 - dA);
            double dAlpha = 1.0 - data.dOCSlope / data.dRCSlope;
            double ke = data.dPcRatio;

            data.dExpCoeff = data.dRCSlope * dAlpha / (ac_cu * (1 + ke));
        }

        /// <summary>
        /// Does nothing in manual mode. Otherwise method 0 runs Karibe and any other value runs the
        /// empirical formula, and the results are written to rows 8 to 11.
        /// </summary>
        private static void CallAutoCalcByMethod(ref GridEditManager GridManager, ref T_GMAT_MODEL_SOHTA_CS data)
        {
            if (!data.bAutoCalc) return;
            bool bKarbe = (data.nCalcMethod == 0? true : false);
            if (bKarbe)
                SOHTA_Karibe_AutoCalc(ref data);
            else
                SOHTA_Exprience_AutoCalc(ref data);
            SOHTA_AfterAutoCalc_SetData(ref GridManager, ref data);
        }
    }
}
