/*
 * Sets up, fills, updates and reads back the fixed 13-row LEMSP material grid, working from a
 * T_GMAT_MODEL_LEMSP_CS model. Row positions come from the private TABLE_ROW enum or from literals
 * that match it, so the register, fill, read-only, read-back and event code all assume the same
 * layout starting at row 1. The key dropdowns on rows 3 and 7 get their items from the database's
 * SHFC key list, split by record type 0 and 1; this is done when the cells are registered and
 * again after the ShansepFunction dialog closes. SetFEMGridSpecialCellRegister defines the cell
 * types, SetFEMGridTableData writes model values and initial enabled states, OnFEMGridCellChanged
 * and OnCSPGridellButtonClicked keep dependent cells in step during editing, and
 * GetFEMGridSaveData builds a new model with range checks.
 */
using System;
using System.Windows.Forms;
using System.Data;

using MAF.UI.Forms.Grid;
using Syncfusion.Windows.Forms.Grid;
using MLib;

using GTS2D_adp;
using gdbAdapter;

using System.Drawing;

namespace CymeVio {
    //////////////////////////////////////////////////////////////////////////////////////////////////
    //////////////////////////////////////////////////////////////////////////////////////////////////
    //LEMSP 프로시저의 입력 테이블 행 고정 할당 (변경 시 그에 따른 작업 처리 요구)
    internal class GridDHelperLEMSP {
        /// <summary>
        /// Row count of the LEMSP grid; it equals the last TABLE_ROW value, _R_HO_SOIL_EC = 13, so
        /// it has to change together with the enum.
        /// </summary>
        private static  int _nFEMGridRowGnt = 13;
        public static   int FEMGridRowGount { get { return _nFEMGridRowGnt; } }
        /// <summary>
        /// Grid row numbers start at 1 so they can be passed straight to grid cell calls; later
        /// members take consecutive values, so inserting a member shifts every row below it,
        /// including the literal rows 3, 7, 8, 9 and 10 used in SetFEMGridSpecialCellRegister.
        /// </summary>
        private enum TABLE_ROW {    _R_TAU_SIGMA_TYPE = 1,
                                    _R_TAU_SIGMA_VALUE,
                                    _R_TAU_SIGMA_TABLE,
                                    _R_S_VALUE,
                                    _R_M_VALUE,

                                    _R_OCR_VALUE,        //6
                                    _R_OCR_TABLE,        //7

                                    _R_NONE_WATERLEVEL,   //8
                                    _R_PP_COEF,           //9

                                    _R_NAIL_PILE_TITLE,
                                    _R_QS,               //11
                                    _R_LIMIT_SOIL,       //12
                                    _R_HO_SOIL_EC,       //13
                                };


        //////////////////////////////////////////////////////////////////////////////////////////////////
        //////////////////////////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// terzaghi 항목 Grid의 Enable 설정
        /// </summary>
        /// <param name="comGridModel"></param>
        public static void SetCommonGridEnableStyle(ref Syncfusion.Windows.Forms.Grid.GridModel comGridModel) {
            // Walks rows 1 through 9; the enable flag is true only for rows 4 and 5, so every
            // other row in that range gets the disabled default style.
            for (int i = 1; i < 10; i++) {
                GridStyleHelper.SetRowEnableDefaultStyle(ref comGridModel, i, 1, (i >= 4 && i <= 5));
            }
        }

        /// <summary>
        /// 침투해석 항목 Grid의 Enable 설정
        /// </summary>
        /// <param name="seepageGridModel"></param>
        public static void SetSeepageGridEnableStyle(ref Syncfusion.Windows.Forms.Grid.GridModel seepageGridModel) {
            // The TABLE_ROW numbers are reused for this grid: rows 1 and 2 are enabled, rows 3 to
            // 6 disabled, and rows 7 and above are not touched.
            GridStyleHelper.SetRowEnableDefaultStyle(ref seepageGridModel, (int)TABLE_ROW._R_TAU_SIGMA_TYPE, 1, true);
            GridStyleHelper.SetRowEnableDefaultStyle(ref seepageGridModel, (int)TABLE_ROW._R_TAU_SIGMA_VALUE, 1, true);

            GridStyleHelper.SetRowEnableDefaultStyle(ref seepageGridModel, (int)TABLE_ROW._R_TAU_SIGMA_TABLE, 1, false);
            GridStyleHelper.SetRowEnableDefaultStyle(ref seepageGridModel, (int)TABLE_ROW._R_S_VALUE, 1, false);
            GridStyleHelper.SetRowEnableDefaultStyle(ref seepageGridModel, (int)TABLE_ROW._R_M_VALUE, 1, false);
            GridStyleHelper.SetRowEnableDefaultStyle(ref seepageGridModel, (int)TABLE_ROW._R_OCR_VALUE, 1, false);
          
            // Column 3 of row 4 is also made not clickable, on top of the disabled row style.
            GridStyleHelper.SetClickable(ref seepageGridModel, (int)TABLE_ROW._R_S_VALUE, 3, false);

        }

        //공통 그리드의 콘트롤 Enable 상태 (Cohesion, Angle)
        public static void CommonGridEnableCohesion(ref GridEditManager GridManager, bool IsEnable) {
        }

        public static void CommonGridEnableFrictionAngle(ref GridEditManager GridManager, bool IsEnable) {
        }

        /// <summary>
        /// FEM Control의 Cell을 정의 한다.
        /// </summary>
        /// <param name="Param"></param>
        /// <param name="Model"></param>
        public static void SetFEMGridSpecialCellRegister(ref GridParam Param, object Model) {
            //cmd => adp
            GTS2D_adp.DBAdapter doc = GTS2D_adp.DBAdapter.GetDocPoint();
            // The adapter from GetDocPoint is used below through attrAdapter to list and read SHFC
            // records for both key dropdowns.
            doc.isConnectDB();

            //cell 수
            int totalCell = 15;
            //dataTable 수
            int totalTable = 3;

            //styleInfo
            int nCurIndx = 0;
            // Room for 15 styles; the sections below fill 12 of them (2 on row 1, 3 each on rows 3
            // and 7, 1 on row 8, 2 on row 9, 1 on row 10), and each is also appended to
            // Param.m_aGridRangeStyles in cell order.
            Syncfusion.Windows.Forms.Grid.GridRangeStyle[] arryStyle = new GridRangeStyle[totalCell];

            //schemeType
            int nSchemeType = 0;
            //table
            System.Data.DataTable[] arryTable = new DataTable[totalTable];

            // Direct cast, so Model must be a T_GMAT_MODEL_LEMSP_CS or an InvalidCastException is
            // thrown; its flags set the initial enabled state of the table and PP cells.
            gdbAdapter.T_GMAT_MODEL_LEMSP_CS LEMSPModel = (gdbAdapter.T_GMAT_MODEL_LEMSP_CS)Model;

            // Row of the cell being styled; it is set to 3, 7, 8, 9 and 10 below instead of being
            // incremented, matching the TABLE_ROW layout.
            int nCurrRowIdx = 1;

            //m_aGridRangeStyles의 설정은 셀 아이디 순서대로 한다.

            //TAU_SIGMAV_TYPE
            arryTable[nSchemeType] = new DataTable("TauSigmaVType");
            // Every combo source has an int value column and a string display column, and each
            // combo cell is bound to one of these tables as its data source.
            arryTable[nSchemeType].Columns.Add(new DataColumn("value", typeof(int)));
            arryTable[nSchemeType].Columns.Add(new DataColumn("display", typeof(string)));
            // Value 0 is direct input and 1 is calculation; SetFEMGridTableData and the range
            // checks in GetFEMGridSaveData test nTauSigmaVType against these same numbers.
            arryTable[nSchemeType].Rows.Add(new object[] { 0, GTS2D_adp.TM._LS("직접입력", "IDS_CMD_GMAT_DIRECT_INPUT") });
            arryTable[nSchemeType].Rows.Add(new object[] { 1, GTS2D_adp.TM._LS("산정", "IDS_CMD_GMAT_CALCULATION") });

            // Row 1 holds a static label in column 1 and an exclusive int combo in column 2, bound
            // to the method table.
            GridStyleHelper.MakeStaticCellType_RegularFont(out arryStyle[nCurIndx], GridRangeInfo.Cell(nCurrRowIdx, 1), GTS2D_adp.TM._LS("IDS_CMD_GMAT_METHOD"));
            Param.m_aGridRangeStyles.Add(arryStyle[nCurIndx++]);

            GridStyleHelper.MakeComboCellType_Exclusive(out arryStyle[nCurIndx], GridRangeInfo.Cell(nCurrRowIdx, 2), typeof(int));
            // nSchemeType is post-incremented after each binding, so it walks the three tables in
            // order: 0 for the method, 1 for tau/sigma table keys and 2 for OCR table keys.
            arryStyle[nCurIndx].StyleInfo.DataSource = arryTable[nSchemeType++];
            Param.m_aGridRangeStyles.Add(arryStyle[nCurIndx++]);

            //TAU_SIGMA_TABLE
            uint[] shfcKeyList = null;
            // Fetched once and reused for the OCR list; if it stays null, both key tables keep
            // their columns but get no rows.
            doc.attrAdapter.GetShfcKeyList(ref shfcKeyList);
            arryTable[nSchemeType] = new DataTable("TauSigmaVTable");
            arryTable[nSchemeType].Columns.Add(new DataColumn("value", typeof(int)));
            arryTable[nSchemeType].Columns.Add(new DataColumn("display", typeof(string)));
            if(null != shfcKeyList) {
                gdbAdapter.T_SHFC_CS shfcTmpStruc = new T_SHFC_CS();
                foreach(uint tmpKey in shfcKeyList) {
                    // The same T_SHFC_CS instance is refilled for every key; keys for which
                    // GetShfc returns false are skipped, and only type 0 records enter this list.
                    if(false != doc.attrAdapter.GetShfc(tmpKey, shfcTmpStruc)) {
                        if(0 == shfcTmpStruc.nType) {
                            arryTable[nSchemeType].Rows.Add(new object[] { tmpKey, shfcTmpStruc.strName });
                        }
                    }
                }
            }

            nCurrRowIdx = 3;

            // Row 3 has a checkbox in column 1, a key combo in column 2 and a "..." button in
            // column 3; the combo and button start enabled only when the model's bTauSigmaV_Table
            // flag is set.
            GridStyleHelper.MakeCheckCellType_NumTypeValue(out arryStyle[nCurIndx], GridRangeInfo.Cell(nCurrRowIdx, 1));
            arryStyle[nCurIndx].StyleInfo.Description = GTS2D_adp.TM._LS("IDS_CMD_GMAT_TAUSIGMAV_TABLE");
            Param.m_aGridRangeStyles.Add(arryStyle[nCurIndx++]);

            GridStyleHelper.MakeComboCellType_Exclusive(out arryStyle[nCurIndx], GridRangeInfo.Cell(nCurrRowIdx, 2), typeof(int));
            arryStyle[nCurIndx].StyleInfo.DataSource = arryTable[nSchemeType++];
            arryStyle[nCurIndx].StyleInfo.Enabled = LEMSPModel.bTauSigmaV_Table;

            Param.m_aGridRangeStyles.Add(arryStyle[nCurIndx++]);

            GridStyleHelper.MakePushButtonCellType_Raised(out arryStyle[nCurIndx], GridRangeInfo.Cell(nCurrRowIdx, 3), "...");
            // Clickable follows the same flag, so a disabled button raises no click for
            // OnCSPGridellButtonClicked to handle.
            arryStyle[nCurIndx].StyleInfo.Enabled   = LEMSPModel.bTauSigmaV_Table;
            arryStyle[nCurIndx].StyleInfo.Clickable = LEMSPModel.bTauSigmaV_Table;
            arryStyle[nCurIndx].StyleInfo.Font.Size = 8.0F;
            Param.m_aGridRangeStyles.Add(arryStyle[nCurIndx++]);

            //OCR TABLE
            arryTable[nSchemeType] = new DataTable("OcrTable");
            arryTable[nSchemeType].Columns.Add(new DataColumn("value", typeof(int)));
            arryTable[nSchemeType].Columns.Add(new DataColumn("display", typeof(string)));
            if(null != shfcKeyList) {
                gdbAdapter.T_SHFC_CS shfcTmpStruc = new T_SHFC_CS();
                foreach(uint tmpKey in shfcKeyList) {
                    if(false != doc.attrAdapter.GetShfc(tmpKey, shfcTmpStruc)) {
                        // Type 1 records form the OCR key list; GetDefaultShfcKey and
                        // OnCSPGridellButtonClicked use the same split.
                        if(1 == shfcTmpStruc.nType) {
                            arryTable[nSchemeType].Rows.Add(new object[] { tmpKey, shfcTmpStruc.strName });
                        }
                    }
                }
            }

            nCurrRowIdx = 7;

            // Row 7 repeats the row 3 layout for the OCR table, gated by bOCR_Table instead.
            GridStyleHelper.MakeCheckCellType_NumTypeValue(out arryStyle[nCurIndx], GridRangeInfo.Cell(nCurrRowIdx, 1));
            arryStyle[nCurIndx].StyleInfo.Description = GTS2D_adp.TM._LS("IDS_CMD_GMAT_OCR_TABLE");
            Param.m_aGridRangeStyles.Add(arryStyle[nCurIndx++]);

            GridStyleHelper.MakeComboCellType_Exclusive(out arryStyle[nCurIndx], GridRangeInfo.Cell(nCurrRowIdx, 2), typeof(int));
            arryStyle[nCurIndx].StyleInfo.DataSource = arryTable[nSchemeType++];
            arryStyle[nCurIndx].StyleInfo.Enabled   = LEMSPModel.bOCR_Table;
            Param.m_aGridRangeStyles.Add(arryStyle[nCurIndx++]);

            GridStyleHelper.MakePushButtonCellType_Raised(out arryStyle[nCurIndx], GridRangeInfo.Cell(nCurrRowIdx, 3), "...");
            arryStyle[nCurIndx].StyleInfo.Enabled   = LEMSPModel.bOCR_Table;
            arryStyle[nCurIndx].StyleInfo.Clickable = LEMSPModel.bOCR_Table;
            arryStyle[nCurIndx].StyleInfo.Font.Size = 8.0F;
            Param.m_aGridRangeStyles.Add(arryStyle[nCurIndx++]);

            nCurrRowIdx = 8;
            // Row 8 holds only a checkbox; further down its row is covered across columns 1 to 3,
            // so the label spans the full width.
            GridStyleHelper.MakeCheckCellType_NumTypeValue(out arryStyle[nCurIndx], GridRangeInfo.Cell(nCurrRowIdx, 1));
            arryStyle[nCurIndx].StyleInfo.Description = GTS2D_adp.TM._LS("수위 미고려", "IDS_CMD_GMAT_NOT_WATERLEVEL");
            Param.m_aGridRangeStyles.Add(arryStyle[nCurIndx++]);

            nCurrRowIdx = 9;
            GridStyleHelper.MakeCheckCellType_NumTypeValue(out arryStyle[nCurIndx], GridRangeInfo.Cell(nCurrRowIdx, 1));
            arryStyle[nCurIndx].StyleInfo.Description = GTS2D_adp.TM._LS("간극수압계수", "IDS_CMD_GMAT_PPCOEFF");
            // The row 9 checkbox is enabled only when bNotWaterLevel is false; when it is
            // disabled, its text is drawn in WhiteSmoke.
            arryStyle[nCurIndx].StyleInfo.Enabled = !LEMSPModel.bNotWaterLevel;
            if(arryStyle[nCurIndx].StyleInfo.Enabled == true) {
                arryStyle[nCurIndx].StyleInfo.TextColor = System.Drawing.Color.Black;
            } else {
                arryStyle[nCurIndx].StyleInfo.TextColor = System.Drawing.Color.WhiteSmoke;
            }
            Param.m_aGridRangeStyles.Add(arryStyle[nCurIndx++]);

            GridStyleHelper.MakeTextBoxCellType_Right(out arryStyle[nCurIndx], GridRangeInfo.Cell(nCurrRowIdx, 2), typeof(double));
            // The value box needs both conditions, bNotWaterLevel false and bPPCoeff true; for
            // example, bNotWaterLevel false with bPPCoeff false gives a disabled box with the
            // Control background.
            arryStyle[nCurIndx].StyleInfo.Enabled = (!LEMSPModel.bNotWaterLevel && LEMSPModel.bPPCoeff);
            if(arryStyle[nCurIndx].StyleInfo.Enabled == true) {
                arryStyle[nCurIndx].StyleInfo.BackColor = System.Drawing.Color.White;
                arryStyle[nCurIndx].StyleInfo.TextColor = System.Drawing.Color.Black;
            } else {
                arryStyle[nCurIndx].StyleInfo.BackColor = System.Drawing.SystemColors.Control;
                arryStyle[nCurIndx].StyleInfo.TextColor = System.Drawing.Color.WhiteSmoke;
            }
            Param.m_aGridRangeStyles.Add(arryStyle[nCurIndx++]);

            nCurrRowIdx = 10;

            // Row 10 gets a plain style that only sets a bold font; its title text is written by
            // SetFEMGridTableData.
            arryStyle[nCurIndx] = new GridRangeStyle();
            arryStyle[nCurIndx].Range = GridRangeInfo.Cell(nCurrRowIdx, 1);
            arryStyle[nCurIndx].StyleInfo.Font.Bold = true;
            Param.m_aGridRangeStyles.Add(arryStyle[nCurIndx++]);

            nCurrRowIdx = 8;
            {
                // Rows 8 and 10 are each covered over columns 1 to 3, so the single column 1 cell
                // spans the row; the nested braces only scope the local variables.
                GridRangeInfo coverd = GridRangeInfo.Cells(nCurrRowIdx, 1, nCurrRowIdx, 3);
                Param.m_aCoveredRangeInfo.Add(coverd);

                nCurrRowIdx = 10;
                {
                    GridRangeInfo coverd2 = GridRangeInfo.Cells(nCurrRowIdx, 1, nCurrRowIdx, 3);
                    Param.m_aCoveredRangeInfo.Add(coverd2);
                }
            }
        }

        /// <summary>
        /// Clears read-only on the checkbox, combo and button cells of rows 1, 3, 7, 8 and 9; no
        /// other cell is touched here.
        /// </summary>
        public static void SetFEMGridReadOnlyCell(ref GridEditManager GridManager) {
            int nCurRow = 1;
            GridManager.SetReadOnly(nCurRow, 1, false);
            GridManager.SetReadOnly(nCurRow, 2, false);

            nCurRow = (int)TABLE_ROW._R_TAU_SIGMA_TABLE;
            GridManager.SetReadOnly(nCurRow, 1, false);
            GridManager.SetReadOnly(nCurRow, 2, false);
            GridManager.SetReadOnly(nCurRow, 3, false);

            nCurRow = (int)TABLE_ROW._R_OCR_TABLE;
            GridManager.SetReadOnly(nCurRow, 1, false);
            GridManager.SetReadOnly(nCurRow, 2, false);
            GridManager.SetReadOnly(nCurRow, 3, false);

            nCurRow = (int)TABLE_ROW._R_NONE_WATERLEVEL;
            GridManager.SetReadOnly(nCurRow, 1, false);

            nCurRow = (int)TABLE_ROW._R_PP_COEF;
            GridManager.SetReadOnly(nCurRow, 1, false);
        }

        /// <summary>
        /// FEM Grid Data Setting
        /// </summary>
        /// <param name="GridManager"></param>
        /// <param name="Model"></param>
        public static void SetFEMGridTableData(GroundMaterial parentForm, ref GridEditManager GridManager, object Model, ref int rowIndex, ref int colIndex, int nDefaultHeight) {
            // The model is fetched once, so the style helpers below work on the same grid that the
            // manager writes values to.
            Syncfusion.Windows.Forms.Grid.GridModel GridModel = GridManager.GetGridModel();

            GTS2D_adp.DBAdapter doc = GTS2D_adp.DBAdapter.GetDocPoint();
            // Returns before writing anything when the connection check fails, which leaves
            // rowIndex unchanged for the caller.
            if(false == doc.isConnectDB())      return;

            bool bEnableCtrl = false;
            // Model must be a T_GMAT_MODEL_LEMSP_CS: with the as cast any other type yields null,
            // and the dereference on the next line then throws.
            gdbAdapter.T_GMAT_MODEL_LEMSP_CS LEMModel = Model as gdbAdapter.T_GMAT_MODEL_LEMSP_CS;
            // Type 0 means direct input; this flag decides which of the value, table, S, M and OCR
            // cells are enabled below.
            bool bDirectInput = (LEMModel.nTauSigmaVType == 0) ? true : false;

            //TAU_SIGMA_TYPE
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            // rowIndex advances after each row; starting at 1, it visits rows 1 to 13 in TABLE_ROW
            // order, and the fixed-row calls below only line up with these writes when the caller
            // starts at row 1.
            GridManager.SetDataValue(rowIndex, colIndex, GTS2D_adp.TM._LS("IDS_CMD_GMAT_METHOD"));
            GridManager.SetDataValue(rowIndex++, colIndex + 1, LEMModel.nTauSigmaVType);

            //TAU_SIGMA_VALUE
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, rowIndex, colIndex, GTS2D_adp.TM._LS("IDS_CMD_GMAT_TAUSIGMAV"), LEMModel.dTauSigmaV);
            GridStyleHelper.SetCellEnableDefaultStyle(ref GridModel, rowIndex, 2, bDirectInput);
            ++rowIndex;

            //--------------------------------------------------------SIGMA_V Value Check
            bEnableCtrl = LEMModel.bTauSigmaV_Table;
            // Restyles row 2 by its fixed number and overrides the call just above: type 0 without
            // the table flag enables it, type 0 with the table flag disables it, and type 1 always
            // disables it.
            GridStyleHelper.SetCellEnableDefaultStyle(ref GridModel, (int)TABLE_ROW._R_TAU_SIGMA_VALUE, 2, bEnableCtrl ? false : bDirectInput);

            //TU_SIGMA_TABLE::CHECKBOX
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            // Checkbox cells hold the strings "1" and "0"; OnFEMGridCellChanged and
            // GetFEMGridSaveData both compare against "1".
            GridManager.SetDataValue(rowIndex, colIndex, (bEnableCtrl == true ? "1" : "0"));

            uint[] TableKeys = null;
            // The fallback key is the first table key of the matching type, or 0 when none exists.
            // It is only used when the model holds key 0, which is treated as "no table chosen".
            doc.attrAdapter.GetShfcKeyList(ref TableKeys);

            //TU_SIGMA_TABLE::DropDownList
            GridManager.SetDataValue(rowIndex, colIndex + 1, (0 == LEMModel.TauSigmaVTableK) ? GetDefaultShfcKey(doc, TableKeys, 0) : LEMModel.TauSigmaVTableK);
            // The table combo and its button are enabled only in direct input mode with the table
            // checkbox set.
            GridStyleHelper.SetCellEnableDefaultStyle(ref GridModel, rowIndex, colIndex + 1, (bEnableCtrl == false) ? false : bDirectInput);

            //TU_SIGMA_TABLE::Button
            GridStyleHelper.SetEnable(ref GridModel, rowIndex, colIndex + 2, (bEnableCtrl == false) ? false : bDirectInput);
            GridStyleHelper.SetClickable(ref GridModel, rowIndex++, colIndex + 2, (bEnableCtrl == false) ? false : bDirectInput);

            //SIGMA_VTABLE이 불가능하면 표시안함, 색상을 변경함
            if(!bDirectInput) {
                // In calculation mode the row 3 checkbox itself is disabled and greyed, since the
                // enable rules above never allow the tau/sigma table outside direct input.
                GridStyleHelper.SetEnable(ref GridModel, (int)TABLE_ROW._R_TAU_SIGMA_TABLE, 1, bDirectInput);
                GridStyleHelper.SetEnableTextColor(ref GridModel, (int)TABLE_ROW._R_TAU_SIGMA_TABLE, 1, bDirectInput);
            }
            //--------------------------------------------------------

            //S_VALUE
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, rowIndex, colIndex, GTS2D_adp.TM._LS("IDS_CMD_GMAT_S_VALUE"), LEMModel.dS);
            // S and M are editable only in calculation mode (type 1), the reverse of the tau/sigma
            // value rule.
            GridStyleHelper.SetCellEnableDefaultStyle(ref GridModel, rowIndex++, 2, (!bDirectInput));
            
            //M_VALUE
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, rowIndex, colIndex, GTS2D_adp.TM._LS("IDS_CMD_GMAT_M_VALUE"), LEMModel.dM);
            GridStyleHelper.SetCellEnableDefaultStyle(ref GridModel, rowIndex++, 2, (!bDirectInput));

           //--------------------------------------------------------OCR Value Check
            bEnableCtrl = LEMModel.bOCR_Table;

            //OCR_VALUE
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, rowIndex, colIndex, GTS2D_adp.TM._LS("IDS_CMD_GMAT_OCR_VALUE"), LEMModel.dOCR);
            // The OCR value is editable only in calculation mode, and only while the OCR table
            // checkbox is clear.
            GridStyleHelper.SetCellEnableDefaultStyle(ref GridModel, rowIndex++, 2, (!bEnableCtrl && !bDirectInput));

            //OCR_TABLE::CHECKBOX
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridManager.SetDataValue(rowIndex, colIndex, (bEnableCtrl == true ? "1" : "0"));

            //OCR_TABLE::DropDownList
            GridManager.SetDataValue(rowIndex, colIndex + 1, (0 == LEMModel.OCRTableK) ? GetDefaultShfcKey(doc, TableKeys, 1) : LEMModel.OCRTableK);
            // The OCR combo and button follow the row 3 rule with the mode reversed: they need
            // calculation mode plus the OCR table checkbox.
            GridStyleHelper.SetCellEnableDefaultStyle(ref GridModel, rowIndex, colIndex + 1, (bEnableCtrl == true && !bDirectInput));

            //OCR_TABLE::Button
            GridStyleHelper.SetEnable(ref GridModel, rowIndex, colIndex + 2, (bEnableCtrl == true && !bDirectInput));
            GridStyleHelper.SetClickable(ref GridModel, rowIndex++, colIndex + 2, (bEnableCtrl == true && !bDirectInput));

            //OCR_TABLE이 불가능하면 표시안함, 색상을 변경함
            if(bDirectInput) {
                // In direct input mode the row 7 OCR checkbox is disabled and greyed.
                GridStyleHelper.SetEnable(ref GridModel, (int)TABLE_ROW._R_OCR_TABLE, 1, !bDirectInput);
                GridStyleHelper.SetEnableTextColor(ref GridModel, (int)TABLE_ROW._R_OCR_TABLE, 1, !bDirectInput);
            }
            //--------------------------------------------------------

            //NOTWATER_LEVEL Check
            //NONE_WATER_LEVEL
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridManager.SetDataValue(rowIndex++, colIndex, (LEMModel.bNotWaterLevel == true ? "1" : "0"));

            bEnableCtrl = LEMModel.bPPCoeff;
            //PP_COEF::CHECKBOX
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            // The PP checkbox is enabled only when the row 8 flag bNotWaterLevel is false.
            GridStyleHelper.SetEnable(ref GridModel, rowIndex, colIndex, (LEMModel.bNotWaterLevel == false));
            GridStyleHelper.SetEnableTextColor(ref GridModel, rowIndex, colIndex, (LEMModel.bNotWaterLevel == false));
            GridManager.SetDataValue(rowIndex, colIndex, (bEnableCtrl == true ? "1" : "0"));

            //PP_COEF::TEXTBOX
            GridModel[rowIndex, 2].ReadOnly = false;
            // Enabled state and background follow both bNotWaterLevel and bPPCoeff, while text
            // color follows bNotWaterLevel alone.
            GridStyleHelper.SetEnable(ref GridModel, rowIndex, 2, (LEMModel.bNotWaterLevel == true) ? false : bEnableCtrl);
            GridStyleHelper.SetEnableBackColor(ref GridModel, rowIndex, 2, (LEMModel.bNotWaterLevel == true) ? false : bEnableCtrl);
            GridStyleHelper.SetEnableTextColor(ref GridModel, rowIndex, 2, (LEMModel.bNotWaterLevel == false) ? true : false);
            GridManager.SetDataValue(rowIndex++, 2, LEMModel.dPPCoeff);

            //Nail/Pile Title
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            // Fixed title text for the bold row that SetFEMGridSpecialCellRegister covers across
            // the grid width.
            GridManager.SetDataValue(rowIndex++, colIndex, "Nail/Pile(LEM)");
 
            //Qs
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            // Qs and the two rows after it are written through the unit helper with the _ELAST
            // unit kind, with no enable rules attached.
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rowIndex++, colIndex, GTS2D_adp.TM._LS("IDS_CMD_GMAT_NAIL_QS"), LEMModel.dQS, gdbAdapter.D_UNITSYS._ELAST);

            //Limit Soil
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rowIndex++, colIndex, GTS2D_adp.TM._LS("IDS_CMD_GMAT_LIMITSOIL"), LEMModel.dLimitSoil, gdbAdapter.D_UNITSYS._ELAST);

            //Hosoil Ealsit. Coeff.
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            // rowIndex is not advanced after this last row, so the caller's rowIndex ends here;
            // that is 13 when the fill started at 1.
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rowIndex, colIndex, GTS2D_adp.TM._LS("IDS_CMD_GMAT_HOSOIL_ELACOEFF"), LEMModel.dHoSoilElaCoeff, gdbAdapter.D_UNITSYS._ELAST);
        }

        // Returns the first table key of the given type, or 0 when there is none.
        private static uint GetDefaultShfcKey(GTS2D_adp.DBAdapter doc, uint[] keys, int nType) {
            // Keys are checked in list order, and keys whose record cannot be read are skipped
            // instead of ending the search.
            if(null == keys) return 0;
            gdbAdapter.T_SHFC_CS shfcTmpStruc = new T_SHFC_CS();
            foreach(uint tmpKey in keys) {
                if(false != doc.attrAdapter.GetShfc(tmpKey, shfcTmpStruc) && nType == shfcTmpStruc.nType) return tmpKey;
            }
            return 0;
        }

        /// <summary>
        /// FEM 그리드 데이터 얻기
        /// </summary>
        /// <param name="GridManager"></param>
        /// <returns></returns>
        public static gdbAdapter.T_GMAT_MODEL_LEMSP_CS GetFEMGridSaveData(ref GridEditManager GridManager, ref int rowIndex, ref int colIndex) {
            // Builds a fresh model: fields whose cell is DBNull keep the constructor defaults, and
            // the method returns null after showing a message at the first value outside its
            // allowed range.
            gdbAdapter.T_GMAT_MODEL_LEMSP_CS LEMSPModel = new T_GMAT_MODEL_LEMSP_CS();
            object objTemp;

            int itempRow = (int)TABLE_ROW._R_TAU_SIGMA_TYPE;
            objTemp = GridManager.GetDataValue(itempRow, 2);
            // The mode is read first, from column 2, because the tau/sigma and OCR checks below
            // depend on it; an empty value leaves the default.
            if(objTemp != DBNull.Value && "" != objTemp.ToString())     LEMSPModel.nTauSigmaVType = (uint)Convert.ToInt32(objTemp);

            itempRow = (int)TABLE_ROW._R_TAU_SIGMA_VALUE;
            objTemp = GridManager.GetDataValue(itempRow, colIndex);
            if(objTemp != DBNull.Value) {
                // Unboxing cast: the cell must hold a boxed double, or an InvalidCastException is
                // thrown.
                double dTauSigmaV = ((double)objTemp);

                if(LEMSPModel.nTauSigmaVType == 0) {
                    // Checked only in direct input mode, with an exclusive upper bound: 0.1 and
                    // 3.99 pass, while 0.09 and 4.0 fail.
                    if (dTauSigmaV < 0.1 || dTauSigmaV >= 4) {
                        MessageBox.Show(GTS2D_adp.TM._LS("IDS_CMD_GMAT_LEMSP_ERR_TAUSIGMAV_RANGE"), DBAdapter.GetProductName());
                        return null;
                    }
                }
                LEMSPModel.dTauSigmaV = dTauSigmaV;
            }

            itempRow = (int)TABLE_ROW._R_TAU_SIGMA_TABLE;
            objTemp = GridManager.GetDataValue(itempRow, 1);
            if(objTemp != DBNull.Value) LEMSPModel.bTauSigmaV_Table = ((objTemp.ToString() == "1") ? true : false);

            objTemp = GridManager.GetDataValue(itempRow, 2);
            if(objTemp != DBNull.Value && "" != objTemp.ToString()) LEMSPModel.TauSigmaVTableK = (uint)Convert.ToInt32(objTemp);

            itempRow = (int)TABLE_ROW._R_S_VALUE;
            objTemp = GridManager.GetDataValue(itempRow, colIndex);
            if(objTemp != DBNull.Value) {
                double dS = ((double)objTemp);
                // S must lie in 0.15 to 0.5 inclusive and is checked in either mode, including
                // when its cell is disabled.
                if(dS < 0.15 || dS > 0.5)   {
                    MessageBox.Show(GTS2D_adp.TM._LS("IDS_CMD_GMAT_LEMSP_ERR_S_RANGE"), DBAdapter.GetProductName());
                    return null;
                }
                LEMSPModel.dS = dS; 
            }

            itempRow = (int)TABLE_ROW._R_M_VALUE;
            objTemp = GridManager.GetDataValue(itempRow, colIndex);
            if(objTemp != DBNull.Value) {
                double dM = ((double)objTemp);
                // M must lie in 0.75 to 1.0 inclusive; like S, it is checked in every mode.
                if(dM < 0.75 || dM > 1.0) {
                    MessageBox.Show(GTS2D_adp.TM._LS("IDS_CMD_GMAT_LEMSP_ERR_M_RANGE"), DBAdapter.GetProductName());
                    return null;
                }
                LEMSPModel.dM = dM;
            }
                
            // The OCR table flag is read before the OCR value, because the OCR range check depends
            // on it.
            itempRow = (int)TABLE_ROW._R_OCR_TABLE;
            objTemp = GridManager.GetDataValue(itempRow, 1);
            if(objTemp != DBNull.Value) LEMSPModel.bOCR_Table = ((objTemp.ToString() == "1") ? true : false);

            objTemp = GridManager.GetDataValue(itempRow, 2);
            if(objTemp != DBNull.Value && "" != objTemp.ToString()) LEMSPModel.OCRTableK = (uint)Convert.ToInt32(objTemp);

            //OCR value
            itempRow = (int)TABLE_ROW._R_OCR_VALUE;
            objTemp = GridManager.GetDataValue(itempRow, colIndex);
            if(objTemp != DBNull.Value) {
                double dOCR = ((double)objTemp);

                if(LEMSPModel.nTauSigmaVType == 1 && LEMSPModel.bOCR_Table == false) {
                    // Checked only in calculation mode without an OCR table: 1.0 passes and 10.0
                    // fails; in every other case the value is stored unchecked.
                    if(dOCR < 1.0 || dOCR >= 10.0)  {
                        MessageBox.Show(GTS2D_adp.TM._LS("IDS_CMD_GMAT_LEMSP_ERR_OCR_RANGE"), DBAdapter.GetProductName());
                        return null;
                    }
                }
                LEMSPModel.dOCR = dOCR;
            }

            ////NOTWATER LEVEL
            itempRow = (int)TABLE_ROW._R_NONE_WATERLEVEL;
            objTemp = GridManager.GetDataValue(itempRow, 1);
            if(objTemp != DBNull.Value) LEMSPModel.bNotWaterLevel = (objTemp.ToString() == "1" ? true : false);

            //PP COEFF
            itempRow = (int)TABLE_ROW._R_PP_COEF;

            objTemp = GridManager.GetDataValue(itempRow, 1);
            if(objTemp != DBNull.Value) LEMSPModel.bPPCoeff = (objTemp.ToString() == "1" ? true : false);
            
            objTemp = GridManager.GetDataValue(itempRow, 2);
            // The PP coefficient and the Nail/Pile values are stored without range checks, and
            // their cells must also hold boxed doubles.
            if(objTemp != DBNull.Value) LEMSPModel.dPPCoeff = (double)objTemp;
     
            //Nail/Pile Params.
            itempRow = (int)TABLE_ROW._R_QS;
            // The Nail/Pile rows are read at the fixed column 2, not at colIndex as the earlier
            // value rows are.
            objTemp = GridManager.GetDataValue(itempRow, 2);
            if( objTemp != DBNull.Value)    LEMSPModel.dQS= (double)objTemp;

            itempRow = (int)TABLE_ROW._R_LIMIT_SOIL;
            objTemp = GridManager.GetDataValue(itempRow, 2);
            if(objTemp != DBNull.Value)    LEMSPModel.dLimitSoil = (double)objTemp;

            itempRow = (int)TABLE_ROW._R_HO_SOIL_EC;
            objTemp = GridManager.GetDataValue(itempRow, 2);
            if(objTemp != DBNull.Value)    LEMSPModel.dHoSoilElaCoeff = (double)objTemp;

            return LEMSPModel;
        } //GetFEMGridSaveData()


        /// <summary>
        /// FEM Grid OnClickHandler
        /// </summary>
        /// <param name="GridManager"></param>
        /// <param name="rowIndex"></param>
        /// <param name="colIndex"></param>
        public static void OnCSPGridellButtonClicked(System.Windows.Forms.Form ParentForm, ref GridEditManager GridManager, int rowIndex, int colIndex) {
            // Only the "..." buttons in column 3 of rows 3 and 7 are handled; every other click is
            // ignored.
            if(colIndex == 3) {
                if(rowIndex == (int)TABLE_ROW._R_TAU_SIGMA_TABLE || rowIndex == (int)TABLE_ROW._R_OCR_TABLE) {
                    Syncfusion.Windows.Forms.Grid.GridModel pGridModel = GridManager.GetGridModel();

                    // Row 3 opens the dialog for type 0 records and row 7 for type 1, the same
                    // split used for the dropdown lists.
                    int nType = (rowIndex == (int)TABLE_ROW._R_TAU_SIGMA_TABLE) ? 0 : 1;
                    ShansepFunction shansepForm = new ShansepFunction(nType);

                    object dataValue = GridManager.GetDataValue(rowIndex, 2);
                    // The current dropdown key is passed to the dialog as CurKey; a null, DBNull
                    // or empty value leaves CurKey unset.
                    if(null != dataValue && DBNull.Value != dataValue && "" != dataValue.ToString()) {
                        shansepForm.CurKey = (uint)Convert.ToInt32(dataValue); 
                    }

                    shansepForm.SetInitPos(MFormBaseInitPos.CENTER_SCREEN, 0, 0, false);
                    // ShowDialog blocks until the dialog closes, so the lists below are rebuilt
                    // afterwards; the form is disposed explicitly because a modal form is not
                    // disposed when it closes.
                    shansepForm.ShowDialog(ParentForm);
                    shansepForm.Dispose();

                    GTS2D_adp.DBAdapter doc = GTS2D_adp.DBAdapter.GetDocPoint();
                    if(doc.isConnectDB()) {
                        uint[] shfcKeyList = null;
                        doc.attrAdapter.GetShfcKeyList(ref shfcKeyList);

                        // Both lists are rebuilt, not only the clicked row's; records whose type
                        // is neither 0 nor 1 are left out.
                        DataTable tauAndSigmaTable = new DataTable("TauSigmaV");
                        tauAndSigmaTable.Columns.Add(new DataColumn("value", typeof(int)));
                        tauAndSigmaTable.Columns.Add(new DataColumn("display", typeof(string)));

                        DataTable OcrTable = new DataTable("Ocr");
                        OcrTable.Columns.Add(new DataColumn("value", typeof(int)));
                        OcrTable.Columns.Add(new DataColumn("display", typeof(string)));

                        if(null != shfcKeyList) {
                            gdbAdapter.T_SHFC_CS shfcTmpStruc = new T_SHFC_CS();
                            foreach(uint tmpKey in shfcKeyList) {
                                if(false != doc.attrAdapter.GetShfc(tmpKey, shfcTmpStruc)) {
                                    if(0 == shfcTmpStruc.nType) {
                                        tauAndSigmaTable.Rows.Add(new object[] { tmpKey, shfcTmpStruc.strName });
                                    } else if(1 == shfcTmpStruc.nType) {
                                        OcrTable.Rows.Add(new object[] { tmpKey, shfcTmpStruc.strName });
                                    }
                                }
                            }
                        }

                        // The new sources go to column 2 of the fixed rows 3 and 7, whichever of
                        // the two buttons was clicked.
                        pGridModel[(int)TABLE_ROW._R_TAU_SIGMA_TABLE, 2].DataSource = tauAndSigmaTable;
                        pGridModel[(int)TABLE_ROW._R_OCR_TABLE, 2].DataSource = OcrTable;
                    }
                }
            }
        } //OnCSPGridellButtonClicked()

        /// <summary>
        /// FEM Grid CellChanged Handler
        /// </summary>
        public static void OnFEMGridCellChanged(GroundMaterial parentForm, ref GridEditManager GridManager, int rowIndex, int colIndex, object dataValue, string activeText) {
            // Dispatches on the edited cell: the mode combo, both table checkboxes, the water
            // level checkbox and the PP checkbox each restyle the cells that depend on them, and
            // any other cell changes nothing.
            Syncfusion.Windows.Forms.Grid.GridModel pGridModel = GridManager.GetGridModel();
            bool bEnable = false;
            //--------------------------------------------
            // TAU_SIGMAV_TYPE
            if(colIndex == 2 && rowIndex == (int)TABLE_ROW._R_TAU_SIGMA_TYPE) {
                bool bDirect = false;
                // A null or empty value counts as calculation mode (bDirect false); only 0 selects
                // direct input.
                if(null != dataValue && "" != dataValue.ToString()) bDirect = (Convert.ToInt32(dataValue) == 0) ? true : false;
                
                //TAU_SIGMAV_VALUE
                GridStyleHelper.SetCellEnableDefaultStyle(ref pGridModel, (int)TABLE_ROW._R_TAU_SIGMA_VALUE, 2, bDirect);

                //bTauSigmaV_Table
                bool bTauSigmaV_Table   = ((string)pGridModel[(int)TABLE_ROW._R_TAU_SIGMA_TABLE, 1].CellValue == "1");
                // The checkbox states are read back from the grid as strings, so CellValue must be
                // a string or null; the row 3 checkbox is enabled only in direct mode.
                GridStyleHelper.SetEnable(ref pGridModel, (int)TABLE_ROW._R_TAU_SIGMA_TABLE, 1, bDirect);
                GridStyleHelper.SetEnableTextColor(ref pGridModel, (int)TABLE_ROW._R_TAU_SIGMA_TABLE, 1, bDirect);

                GridStyleHelper.SetCellEnableDefaultStyle(ref pGridModel, (int)TABLE_ROW._R_TAU_SIGMA_TABLE, 2, (bDirect == false) ? false : bTauSigmaV_Table);
                GridStyleHelper.SetEnable(ref pGridModel, (int)TABLE_ROW._R_TAU_SIGMA_TABLE, 3, (bDirect == false) ? false : bTauSigmaV_Table);
                GridStyleHelper.SetClickable(ref pGridModel, (int)TABLE_ROW._R_TAU_SIGMA_TABLE, 3, (bDirect == false) ? false : bTauSigmaV_Table);

                if (bDirect) {
                    // Direct mode with the table checked disables the value cell again, overriding
                    // the enable at the start of this branch; for example, type 0 with the
                    // checkbox set leaves row 2 disabled.
                    if(bTauSigmaV_Table == true) GridStyleHelper.SetCellEnableDefaultStyle(ref pGridModel, (int)TABLE_ROW._R_TAU_SIGMA_VALUE, 2, false);
                }

                //S_VALUE
                GridStyleHelper.SetCellEnableDefaultStyle(ref pGridModel, (int)TABLE_ROW._R_S_VALUE, 2, !bDirect);

                //M_VALUE
                GridStyleHelper.SetCellEnableDefaultStyle(ref pGridModel, (int)TABLE_ROW._R_M_VALUE, 2, !bDirect);

                //OCR_VALUE
                bool bOCR_Table = ((string)pGridModel[(int)TABLE_ROW._R_OCR_TABLE, 1].CellValue == "1");
                // The OCR value uses the same rule as in SetFEMGridTableData: editable only in
                // calculation mode with no OCR table.
                GridStyleHelper.SetCellEnableDefaultStyle(ref pGridModel, (int)TABLE_ROW._R_OCR_VALUE, 2, (bOCR_Table == false && bDirect == false));
                
                //OCR_TABLE
                GridStyleHelper.SetEnable(ref pGridModel, (int)TABLE_ROW._R_OCR_TABLE, 1, (bDirect == false));
                GridStyleHelper.SetEnableTextColor(ref pGridModel, (int)TABLE_ROW._R_OCR_TABLE, 1, (bDirect == false));

                // The OCR combo and button need calculation mode together with the OCR checkbox.
                GridStyleHelper.SetCellEnableDefaultStyle(ref pGridModel, (int)TABLE_ROW._R_OCR_TABLE, 2, (bDirect == true) ? false : bOCR_Table);
                GridStyleHelper.SetEnable(ref pGridModel, (int)TABLE_ROW._R_OCR_TABLE, 3, (bDirect == true) ? false : bOCR_Table);
                GridStyleHelper.SetClickable(ref pGridModel, (int)TABLE_ROW._R_OCR_TABLE, 3, (bDirect == true) ? false : bOCR_Table);
            }
            //--------------------------------------------
            // TAU_SIGMAV_TABLE
            else if(colIndex == 1 && rowIndex == (int)TABLE_ROW._R_TAU_SIGMA_TABLE) {
                // The new checkbox value arrives as a string: ticking it enables the combo and
                // button and disables the row 2 value cell, and clearing it does the reverse,
                // without reading the mode combo.
                bEnable = ((string)dataValue == "1") ? true : false;
                GridStyleHelper.SetCellEnableDefaultStyle(ref pGridModel, rowIndex, 2, bEnable);
                GridStyleHelper.SetEnable(ref pGridModel, rowIndex, 3, bEnable);
                GridStyleHelper.SetClickable(ref pGridModel, rowIndex, 3, bEnable);

                GridStyleHelper.SetCellEnableDefaultStyle(ref pGridModel, (int)TABLE_ROW._R_TAU_SIGMA_VALUE, 2, !bEnable);
            }
            //--------------------------------------------
            // OCR_TABLE
            else if(colIndex == 1 && rowIndex == (int)TABLE_ROW._R_OCR_TABLE) {
                // Same handling for the OCR table: ticking it enables its combo and button and
                // disables the row 6 OCR value cell.
                bEnable = ((string)dataValue == "1") ? true : false;
                GridStyleHelper.SetCellEnableDefaultStyle(ref pGridModel, rowIndex, 2, bEnable);
                GridStyleHelper.SetEnable(ref pGridModel, rowIndex, 3, bEnable);
                GridStyleHelper.SetClickable(ref pGridModel, rowIndex, 3, bEnable);

                GridStyleHelper.SetCellEnableDefaultStyle(ref pGridModel, (int)TABLE_ROW._R_OCR_VALUE, 2, !bEnable);
            }

            //PPCoeff
            else if(colIndex == 1 && (int)TABLE_ROW._R_NONE_WATERLEVEL == rowIndex) {
                // Unlike the other branches, this one reads the new state back from the grid cell
                // instead of from dataValue.
                bool bNotWaterLevel = ((string)pGridModel[rowIndex, colIndex].CellValue == "1") ? true : false;
                int nTempRow = (int)TABLE_ROW._R_PP_COEF;
                GridStyleHelper.SetEnable(ref pGridModel, nTempRow, 1, (bNotWaterLevel == false));
                GridStyleHelper.SetEnableTextColor(ref pGridModel, nTempRow, 1, (bNotWaterLevel == false));

                bool bPPCoeff = ((string)pGridModel[nTempRow, 1].CellValue == "1") ? true : false;

                // The PP value cell is editable only when bNotWaterLevel is clear and the PP
                // checkbox is set.
                GridStyleHelper.SetCellEnableDefaultStyle(ref pGridModel, nTempRow, 2, (bNotWaterLevel == true) ? false : bPPCoeff);

            } else if(colIndex == 1 && (int)TABLE_ROW._R_PP_COEF == rowIndex) {
                bool bPPCoeff = ((string)dataValue == "1") ? true : false;

                // Sets the value cell directly instead of through the helper, then copies the
                // checkbox's text color, so both cells share the color set by the water level
                // branch.
                if(bPPCoeff == true) {
                    pGridModel[rowIndex, 2].Enabled = true;
                    pGridModel[rowIndex, 2].BackColor = System.Drawing.Color.White;
                } else {
                    pGridModel[rowIndex, 2].Enabled = false;
                    pGridModel[rowIndex, 2].BackColor = System.Drawing.SystemColors.Control;
                }
                pGridModel[rowIndex, 2].TextColor = pGridModel[rowIndex, 1].TextColor;
            }
        } //OnFEMGridCellChanged()
    }
}
