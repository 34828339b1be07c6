/*
 * Lays out a 13-row material property grid and moves data between that grid and a
 * T_GMAT_MODEL_LEMHB_CS model. SetFEMGridSpecialCellRegister builds the checkbox, combo,
 * push-button and textbox cell styles and the merged ranges, and fills the combos with keys from
 * the adapter's Hbfc list. SetFEMGridTableData writes model values into the rows, and
 * GetFEMGridSaveData reads them back into a new model. The two event handlers keep enabled states
 * consistent when a checkbox changes, and reload the key lists after the "..." dialog closes.
 * Every method shares the fixed row numbers in TABLE_ROW and the Left/Center/Right column indices
 * from HelperLEMType.FEMGrid.WhatIndex.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MLib;
using MAF.UI.Forms.Grid;
using Syncfusion.Windows.Forms.Grid;
using GTS2D_adp;

namespace CymeVio
{
    #region " <Internal Class: 그리드 관련> "
    /// <summary>
    /// All members are static and hold no per-grid state. Rows come from TABLE_ROW and columns from
    /// WhatIndex, so reordering rows means updating every method that names a row.
    /// </summary>
    internal class GridDHelperLEMHB
    {
        // Name         : Row
        // Description  : 그리드 행 인덱스
        enum TABLE_ROW
        {
            /// <summary>
            /// Rows are numbered from 1, and each "_TABLE" row comes right after its value row: GSI
            /// is 2/3, MI is 4/5 and D is 6/7. The last row, _R_HO_SOIL_EC, is 13.
            /// </summary>
            _R_UCS = 1,
            _R_GSI,
            _R_GSI_TABLE,
            _R_MI,
            _R_MI_TABLE,
            _R_D,
            _R_D_TABLE,

            /// <summary>
            /// Row 8 holds the "water level not considered" checkbox and row 9 holds the
            /// pore-pressure coefficient checkbox plus its value textbox.
            /// </summary>
            _R_NONE_WATERLEVEL,
            _R_PP_COEF,

            /// <summary>
            /// Row 10 is a bold title merged across columns 1 to 3. The nail/pile values follow it
            /// in rows 11 to 13.
            /// </summary>
            _R_NAIL_PILE_TITLE,
            _R_QS,
            _R_LIMIT_SOIL,
            _R_HO_SOIL_EC
        }


        // Name         : FEMGridRowGount
        // Description  : T_FORMER-Table Model에 속하는 행정보
        static private int _nFEMGridRowGnt = 13;
        /// <summary>
        /// Equals the count of TABLE_ROW entries, 1 through 13.
        /// </summary>
        public static int FEMGridRowGount
        {
            get { return _nFEMGridRowGnt; }
        }

        // Name         : SetCommonGridEnableStyle
        // Description  : CommongGrid Enable Style 적용
        public static void SetCommonGridEnableStyle(ref GridModel comGridModel)
        {
            // 초기비활성화    
            for (int i = (int)TABLE_ROW._R_UCS; i < (int)TABLE_ROW._R_NAIL_PILE_TITLE; i++)
                GridStyleHelper.SetRowEnableDefaultStyle(ref comGridModel, i, 1, (i >= (int)TABLE_ROW._R_MI && i <= (int)TABLE_ROW._R_MI_TABLE));
        }

        // Name         : SetSeepageGridEnableStyle
        // Description  : SeepageGrid Enable Style 적용
        public static void SetSeepageGridEnableStyle(ref GridModel seepageGridModel)
        {
            // Rows _R_UCS and _R_GSI get column 1 styled with true, and rows 3 to 6 get false. The
            // loop stops before _R_D_TABLE (7), so that row is not touched here.
            GridStyleHelper.SetRowEnableDefaultStyle(ref seepageGridModel, (int)TABLE_ROW._R_UCS, 1, true);
            GridStyleHelper.SetRowEnableDefaultStyle(ref seepageGridModel, (int)TABLE_ROW._R_GSI, 1, true);

            for (int i = (int)TABLE_ROW._R_GSI_TABLE; i < (int)TABLE_ROW._R_D_TABLE; i++)
                GridStyleHelper.SetRowEnableDefaultStyle(ref seepageGridModel, i, 1, false);

            // Makes column 3 of the MI row not clickable.
            GridStyleHelper.SetClickable(ref seepageGridModel, (int)TABLE_ROW._R_MI, 3, false);
        }

        // Name         : CommonGridEnableCohesion
        // Description  : 점착력 그리드 활성화
        public static void CommonGridEnableCohesion(ref GridEditManager GridManager, bool IsEnable)
        {
            // 해당없음
        }

        // Name         : CommonGridEnableFrictionAngle
        // Description  : 내부마찰각 그리드 활성화
        public static void CommonGridEnableFrictionAngle(ref GridEditManager GridManager, bool IsEnable)
        {
            // 해당없음
        }

        // Name         : SetFEMGridSpecialCellRegister
        // Description  : 콘트럴 종류별 특수 셀 등록
        public static void SetFEMGridSpecialCellRegister(ref GridParam Param, Object Model)
        {
            DBAdapter DocPoint = DBAdapter.GetDocPoint();
            DocPoint.isConnectDB();

            // Sized to the exact number of styles built below: three per table row (check, combo,
            // button) for GSI, MI and D gives 9, plus one water-level checkbox, two pore-pressure
            // cells and one title, for 13. tIndex ends at 13, so any added style needs this count
            // raised or the array index throws.
            int nGridRangeStyleGnt = 13;    // GSI_table(1), GSI_TableKey(1), GSI_Btn(1), MI_Table(1), MI_TableKey(1), MI_Btn(1), D_Table(1), D_TableKye(1), D_Btn(1), 
                                            // 수위고려암(1), 간극수(2,2),
                                            // Nail/Pile(1),
                                            // 수평지반스프링계수
            int nKeyComboBoxGnt = 3;        // GSI_table, MI_Table, D_Table

            // _cntRangeStyle picks the next DataTable for each combo (0 = GSI, 1 = MI, 2 = D),
            // while tIndex walks gstyle.
            int _cntRangeStyle = 0;
            int tIndex = 0;

            // <GridRange initialize.Part.8>
            GridRangeStyle[] gstyle = new GridRangeStyle[nGridRangeStyleGnt];

            // DataTable initialize.Part.2>
            DataTable[] dt = new DataTable[nKeyComboBoxGnt];

            uint[] keys = null;
            // If the adapter leaves keys null, the tables keep their columns but get no rows, so
            // the combos show empty lists.
            DocPoint.attrAdapter.GetHbfcKeyList(ref keys);

            // All three tables are filled from the same key list, but each combo receives its own
            // DataTable instance.
            for (int i = 0; i < nKeyComboBoxGnt; i++)
            {
                dt[i] = new DataTable("Hbfc");
                // Column "value" holds the key and "display" its name, matching the (key, strName)
                // order used in Rows.Add below.
                dt[i].Columns.Add(new DataColumn("value", typeof(int)));
                dt[i].Columns.Add(new DataColumn("display", typeof(string)));

                if (keys != null)
                {
                    // One T_HBFC_CS is reused for every key and filled by GetHbfc. A key for which
                    // GetHbfc returns false is skipped, so a list can be shorter than keys.
                    gdbAdapter.T_HBFC_CS cs = new gdbAdapter.T_HBFC_CS();

                    foreach (var key in keys)
                    {
                        if (DocPoint.attrAdapter.GetHbfc(key, cs))
                            dt[i].Rows.Add(key, cs.strName);
                    }
                }
            }

            // t_r_Id is an absolute grid row. Each block below styles columns 1 to 3 of that row:
            // checkbox, key combo and "..." button.
            int t_r_Id = (int)TABLE_ROW._R_GSI_TABLE;

            {
                // GridRange initialize.Part.1>(GSI_Table)
                // GridRange
                GridStyleHelper.MakeCheckCellType_NumTypeValue(out gstyle[tIndex], GridRangeInfo.Cell(t_r_Id, 1));
                gstyle[tIndex].StyleInfo.Description = TM._LS("IDS_CMD_GMAT_GSI_TABLE");
                Param.m_aGridRangeStyles.Add(gstyle[tIndex++]);

                // GridCombo
                GridStyleHelper.MakeComboCellType_Exclusive(out gstyle[tIndex], GridRangeInfo.Cell(t_r_Id, 2), typeof(int));
                gstyle[tIndex].StyleInfo.DataSource = dt[_cntRangeStyle++];
                // Model must be a T_GMAT_MODEL_LEMHB_CS. Otherwise the as-cast yields null and
                // reading bGSI_Table throws NullReferenceException. The combo is enabled only when
                // the table option is set.
                gstyle[tIndex].StyleInfo.Enabled = (Model as gdbAdapter.T_GMAT_MODEL_LEMHB_CS).bGSI_Table;
                Param.m_aGridRangeStyles.Add(gstyle[tIndex++]);

                // GridCliickBtn
                GridStyleHelper.MakePushButtonCellType_Raised(out gstyle[tIndex], GridRangeInfo.Cell(t_r_Id, 3), "...");
                gstyle[tIndex].StyleInfo.Enabled = (Model as gdbAdapter.T_GMAT_MODEL_LEMHB_CS).bGSI_Table;
                // The button is both enabled and clickable only while the table option is on.
                // OnFEMGridCellChanged toggles the same two properties later.
                gstyle[tIndex].StyleInfo.Clickable = (Model as gdbAdapter.T_GMAT_MODEL_LEMHB_CS).bGSI_Table;
                gstyle[tIndex].StyleInfo.Font.Size = 8;
                Param.m_aGridRangeStyles.Add(gstyle[tIndex++]);

                t_r_Id = (int)TABLE_ROW._R_MI_TABLE;

                // GridRange initialize.Part.2>(MI_Table)
                // GridRange
                GridStyleHelper.MakeCheckCellType_NumTypeValue(out gstyle[tIndex], GridRangeInfo.Cell(t_r_Id, 1));
                gstyle[tIndex].StyleInfo.Description = TM._LS("IDS_CMD_GMAT_MI_TABLE");
                Param.m_aGridRangeStyles.Add(gstyle[tIndex++]);

                // GridCombo
                GridStyleHelper.MakeComboCellType_Exclusive(out gstyle[tIndex], GridRangeInfo.Cell(t_r_Id, 2), typeof(int));
                gstyle[tIndex].StyleInfo.DataSource = dt[_cntRangeStyle++];
                gstyle[tIndex].StyleInfo.Enabled = (Model as gdbAdapter.T_GMAT_MODEL_LEMHB_CS).bMi_Table;
                Param.m_aGridRangeStyles.Add(gstyle[tIndex++]);

                // GridCliickBtn
                GridStyleHelper.MakePushButtonCellType_Raised(out gstyle[tIndex], GridRangeInfo.Cell(t_r_Id, 3), "...");
                gstyle[tIndex].StyleInfo.Enabled = (Model as gdbAdapter.T_GMAT_MODEL_LEMHB_CS).bMi_Table;
                gstyle[tIndex].StyleInfo.Clickable = (Model as gdbAdapter.T_GMAT_MODEL_LEMHB_CS).bMi_Table;
                gstyle[tIndex].StyleInfo.Font.Size = 8;
                Param.m_aGridRangeStyles.Add(gstyle[tIndex++]);

                t_r_Id = (int)TABLE_ROW._R_D_TABLE;

                // GridRange initialize.Part.3>(D_Table)
                // GridRange
                GridStyleHelper.MakeCheckCellType_NumTypeValue(out gstyle[tIndex], GridRangeInfo.Cell(t_r_Id, 1));
                gstyle[tIndex].StyleInfo.Description = TM._LS("IDS_CMD_GMAT_D_TABLE");
                Param.m_aGridRangeStyles.Add(gstyle[tIndex++]);

                // GridCombo
                GridStyleHelper.MakeComboCellType_Exclusive(out gstyle[tIndex], GridRangeInfo.Cell(t_r_Id, 2), typeof(int));
                gstyle[tIndex].StyleInfo.DataSource = dt[_cntRangeStyle++];
                gstyle[tIndex].StyleInfo.Enabled = (Model as gdbAdapter.T_GMAT_MODEL_LEMHB_CS).bD_Table;
                Param.m_aGridRangeStyles.Add(gstyle[tIndex++]);

                // GridCliickBtn
                GridStyleHelper.MakePushButtonCellType_Raised(out gstyle[tIndex], GridRangeInfo.Cell(t_r_Id, 3), "...");
                gstyle[tIndex].StyleInfo.Enabled = (Model as gdbAdapter.T_GMAT_MODEL_LEMHB_CS).bD_Table;
                gstyle[tIndex].StyleInfo.Clickable = (Model as gdbAdapter.T_GMAT_MODEL_LEMHB_CS).bD_Table;
                gstyle[tIndex].StyleInfo.Font.Size = 8;
                Param.m_aGridRangeStyles.Add(gstyle[tIndex++]);

                t_r_Id = (int)TABLE_ROW._R_NONE_WATERLEVEL;

                // GridRange initialize.Part.4>(Consider_WaterLevel)
                GridStyleHelper.MakeCheckCellType_NumTypeValue(out gstyle[tIndex], GridRangeInfo.Cell(t_r_Id, 1));
                gstyle[tIndex].StyleInfo.Description = TM._LS("수위 미고려", "IDS_CMD_GMAT_NOT_WATERLEVEL");
                Param.m_aGridRangeStyles.Add(gstyle[tIndex++]);

                t_r_Id = (int)TABLE_ROW._R_PP_COEF;

                // GridRange initialize.Part.5>(PP_COEF)
                GridStyleHelper.MakeCheckCellType_NumTypeValue(out gstyle[tIndex], GridRangeInfo.Cell(t_r_Id, 1));
                gstyle[tIndex].StyleInfo.Description = TM._LS("간극수압계수", "IDS_CMD_GMAT_PPCOEFF");
                // The pore-pressure checkbox is enabled unless water level is not considered. When
                // disabled, its text is drawn in WhiteSmoke so it looks greyed.
                gstyle[tIndex].StyleInfo.Enabled = !(Model as gdbAdapter.T_GMAT_MODEL_LEMHB_CS).bNotWaterLevel;
                if (gstyle[tIndex].StyleInfo.Enabled)
                {
                    gstyle[tIndex].StyleInfo.TextColor = Color.Black;
                }
                else
                {
                    gstyle[tIndex].StyleInfo.TextColor = Color.WhiteSmoke;
                }
                Param.m_aGridRangeStyles.Add(gstyle[tIndex++]);

                GridStyleHelper.MakeTextBoxCellType_Right(out gstyle[tIndex], GridRangeInfo.Cell(t_r_Id, 2), typeof(double));
                // The textbox needs both conditions: water level considered and bPPCoeff set. For
                // example, bNotWaterLevel=false and bPPCoeff=false give an enabled checkbox but a
                // disabled textbox with a SystemColors.Control background.
                gstyle[tIndex].StyleInfo.Enabled = !(Model as gdbAdapter.T_GMAT_MODEL_LEMHB_CS).bNotWaterLevel && (Model as gdbAdapter.T_GMAT_MODEL_LEMHB_CS).bPPCoeff;
                if (gstyle[tIndex].StyleInfo.Enabled)
                {
                    gstyle[tIndex].StyleInfo.BackColor = Color.White;
                    gstyle[tIndex].StyleInfo.TextColor = Color.Black;
                }
                else
                {
                    gstyle[tIndex].StyleInfo.BackColor = SystemColors.Control;
                    gstyle[tIndex].StyleInfo.TextColor = Color.WhiteSmoke;
                }
                Param.m_aGridRangeStyles.Add(gstyle[tIndex++]);

                t_r_Id = (int)TABLE_ROW._R_NAIL_PILE_TITLE;

                // GridRange initialize.Part.6>()
                gstyle[tIndex] = new GridRangeStyle();
                // A bare style carrying only a range, used to make the nail/pile title cell bold.
                gstyle[tIndex].Range = GridRangeInfo.Cell(t_r_Id, 1);
                gstyle[tIndex].StyleInfo.Font.Bold = true;
                Param.m_aGridRangeStyles.Add(gstyle[tIndex++]);

                // <GridRange initialize.Part.9>
                {
                    // <GridRange initialize.Part.10>
                    // 물성치 그리드 제목 병합
                    t_r_Id = (int)TABLE_ROW._R_NONE_WATERLEVEL;
                    {
                        // <GridPosRange Merge.Part.10>
                        GridRangeInfo mergeRangeInfo = GridRangeInfo.Cells(t_r_Id, 1, t_r_Id, 3);
                        // Columns 1 to 3 of the water-level row and of the title row are covered
                        // as one cell each, so that content spans the full row.
                        Param.m_aCoveredRangeInfo.Add(mergeRangeInfo);

                        t_r_Id = (int)TABLE_ROW._R_NAIL_PILE_TITLE;
                        mergeRangeInfo = GridRangeInfo.Cells(t_r_Id, 1, t_r_Id, 3);
                        Param.m_aCoveredRangeInfo.Add(mergeRangeInfo);
                    }
                }
            }
        }

        // Name         : SetFEMGridReadOnlyCell
        // Description  : 콘트럴 종류별 특수 셀 ReadOnly 설정
        public static void SetFEMGridReadOnlyCell(ref GridEditManager GridManager)
        {
            // <Base Type = Number>
            int r = (int)TABLE_ROW._R_GSI_TABLE;
            // Passes false for the checkbox, combo and button columns of each table row so all
            // three stay editable.
            GridManager.SetReadOnly(r, (int)HelperLEMType.FEMGrid.WhatIndex.Left, false);
            GridManager.SetReadOnly(r, (int)HelperLEMType.FEMGrid.WhatIndex.Center, false);
            GridManager.SetReadOnly(r, (int)HelperLEMType.FEMGrid.WhatIndex.Right, false);

            r = (int)TABLE_ROW._R_MI_TABLE;
            GridManager.SetReadOnly(r, (int)HelperLEMType.FEMGrid.WhatIndex.Left, false);
            GridManager.SetReadOnly(r, (int)HelperLEMType.FEMGrid.WhatIndex.Center, false);
            GridManager.SetReadOnly(r, (int)HelperLEMType.FEMGrid.WhatIndex.Right, false);

            r = (int)TABLE_ROW._R_D_TABLE;
            GridManager.SetReadOnly(r, (int)HelperLEMType.FEMGrid.WhatIndex.Left, false);
            GridManager.SetReadOnly(r, (int)HelperLEMType.FEMGrid.WhatIndex.Center, false);
            GridManager.SetReadOnly(r, (int)HelperLEMType.FEMGrid.WhatIndex.Right, false);

            // Only the checkbox column is set for rows 8 and 9. The pore-pressure textbox in
            // column 2 has ReadOnly cleared directly in SetFEMGridTableData.
            r = (int)TABLE_ROW._R_NONE_WATERLEVEL;
            GridManager.SetReadOnly(r, (int)HelperLEMType.FEMGrid.WhatIndex.Left, false);

            r = (int)TABLE_ROW._R_PP_COEF;
            GridManager.SetReadOnly(r, (int)HelperLEMType.FEMGrid.WhatIndex.Left, false);
        }

        // Name         : SetFEMGridTableData
        public static void SetFEMGridTableData(GroundMaterial parentForm, ref MAF.UI.Forms.Grid.GridEditManager GridManager, object Model, ref int rowIndex, ref int colIndex, int nDefaultHeight)
        {
            GridModel GridModel = GridManager.GetGridModel();

            DBAdapter DocPoint = DBAdapter.GetDocPoint();
            // Returns before writing anything when the database is not connected. The caller's
            // rowIndex is then left unchanged.
            if (!DocPoint.isConnectDB())
                return;

            bool isEnable = false;

            gdbAdapter.T_GMAT_MODEL_LEMHB_CS HelperModel = Model as gdbAdapter.T_GMAT_MODEL_LEMHB_CS;

            // rowIndex advances by one per row written. Calls that use fixed TABLE_ROW numbers,
            // such as _R_GSI below, hit these same rows only when rowIndex starts at _R_UCS.
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rowIndex++, colIndex, TM._LS("IDS_CMD_GMAT_UCS"), HelperModel.dUCS, gdbAdapter.D_UNITSYS._ELAST);

            // SetCommon(지반)
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, rowIndex++, colIndex, TM._LS("IDS_CMD_GMAT_GSI"), HelperModel.dGSI);

            isEnable = HelperModel.bGSI_Table;
            // The GSI value cell is enabled only when the table option is off, and the table row's
            // combo and button only when it is on, so one of the two inputs is active at a time.
            GridStyleHelper.SetCellEnableDefaultStyle(ref GridModel, (int)TABLE_ROW._R_GSI, 2, !isEnable);

            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            // Checkbox state is stored as the text "1" or "0". GetFEMGridSaveData and
            // OnFEMGridCellChanged test for that same "1".
            GridManager.SetDataValue(rowIndex, colIndex, isEnable ? "1" : "0");

            uint[] objKey = null;
            // Holds the first stored table key when at least one exists, otherwise 0.
            uint initKey = (DocPoint.attrAdapter.GetHbfcKeyList(ref objKey) > 0) ? objKey[0] : 0;
            // A stored key of 0 counts as "none chosen" and shows initKey instead. With any keys
            // present, that is the first stored key.
            GridManager.SetDataValue(rowIndex, colIndex + 1, (HelperModel.GsiTableK == 0) ? initKey : HelperModel.GsiTableK);

            // The combo and button follow the checkbox. rowIndex is incremented only in the last
            // call, so all three calls address the same row.
            GridStyleHelper.SetCellEnableDefaultStyle(ref GridModel, rowIndex, colIndex + 1, isEnable);
            GridStyleHelper.SetEnable(ref GridModel, rowIndex, colIndex + 2, isEnable);
            GridStyleHelper.SetClickable(ref GridModel, rowIndex++, colIndex + 2, isEnable);

            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, rowIndex++, colIndex, TM._LS("IDS_CMD_GMAT_MI"), HelperModel.dMI);

            isEnable = HelperModel.bMi_Table;
            GridStyleHelper.SetCellEnableDefaultStyle(ref GridModel, (int)TABLE_ROW._R_MI, 2, !isEnable);

            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridManager.SetDataValue(rowIndex, colIndex, isEnable ? "1" : "0");

            // Same fallback as the GSI key: a stored 0 shows initKey.
            GridManager.SetDataValue(rowIndex, colIndex + 1, (HelperModel.MiTableK == 0) ? initKey : HelperModel.MiTableK);

            GridStyleHelper.SetCellEnableDefaultStyle(ref GridModel, rowIndex, colIndex + 1, isEnable);
            GridStyleHelper.SetEnable(ref GridModel, rowIndex, colIndex + 2, isEnable);
            GridStyleHelper.SetClickable(ref GridModel, rowIndex++, colIndex + 2, isEnable);

            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, rowIndex++, colIndex, TM._LS("IDS_CMD_GMAT_D"), HelperModel.dD);

            isEnable = HelperModel.bD_Table;
            GridStyleHelper.SetCellEnableDefaultStyle(ref GridModel, (int)TABLE_ROW._R_D, 2, !isEnable);

            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridManager.SetDataValue(rowIndex, colIndex, isEnable ? "1" : "0");

            // Same fallback as the GSI and MI keys: a stored 0 shows initKey.
            GridManager.SetDataValue(rowIndex, colIndex + 1, (HelperModel.DTableK == 0) ? initKey : HelperModel.DTableK);

            GridStyleHelper.SetCellEnableDefaultStyle(ref GridModel, rowIndex, colIndex + 1, isEnable);
            GridStyleHelper.SetEnable(ref GridModel, rowIndex, colIndex + 2, isEnable);
            GridStyleHelper.SetClickable(ref GridModel, rowIndex++, colIndex + 2, isEnable);

            // Excution :수위 미고려 옵션 셋팅
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            // Row 8 gets only its checkbox value, because its cells are merged across the row.
            GridManager.SetDataValue(rowIndex++, colIndex, HelperModel.bNotWaterLevel ? "1" : "0");

            // Excution :간극수압계수 텍스트 옵션 셋팅
            isEnable = HelperModel.bPPCoeff;

            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            // The pore-pressure checkbox is enabled and coloured only while water level is
            // considered.
            GridStyleHelper.SetEnable(ref GridModel, rowIndex, colIndex, !HelperModel.bNotWaterLevel);
            GridStyleHelper.SetEnableTextColor(ref GridModel, rowIndex, colIndex, !HelperModel.bNotWaterLevel);

            GridManager.SetDataValue(rowIndex, colIndex, isEnable ? "1" : "0");

            // The value textbox sits in fixed column 2, independent of colIndex.
            GridModel[rowIndex, 2].ReadOnly = false;
            // The textbox is enabled only if water level is considered and bPPCoeff is set. With
            // bNotWaterLevel true it is disabled whatever bPPCoeff holds.
            GridStyleHelper.SetEnable(ref GridModel, rowIndex, 2, HelperModel.bNotWaterLevel ? false : isEnable);
            GridStyleHelper.SetEnableBackColor(ref GridModel, rowIndex, 2, HelperModel.bNotWaterLevel ? false : isEnable);
            GridStyleHelper.SetEnableTextColor(ref GridModel, rowIndex, 2, !HelperModel.bNotWaterLevel);

            GridManager.SetDataValue(rowIndex++, 2, HelperModel.dPPCoeff);

            // <Excution :수평지반스프링 설정>
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            // The text written into the merged title row.
            GridManager.SetDataValue(rowIndex++, colIndex, "Nail/Pile(LEM)");

            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rowIndex++, colIndex, TM._LS("IDS_CMD_GMAT_NAIL_QS"), HelperModel.dQS, gdbAdapter.D_UNITSYS._ELAST);

            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rowIndex++, colIndex, TM._LS("IDS_CMD_GMAT_LIMITSOIL"), HelperModel.dLimitSoil, gdbAdapter.D_UNITSYS._ELAST);

            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            // rowIndex is not advanced after this last row, so on return it points at the
            // _R_HO_SOIL_EC row (13 when starting at 1).
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rowIndex, colIndex, TM._LS("IDS_CMD_GMAT_HOSOIL_ELACOEFF"), HelperModel.dHoSoilElaCoeff, gdbAdapter.D_UNITSYS._ELAST);
        }

        // Name         : GetFEMGridSaveData
        // Description  : Grid에 입력된 Old Data Return
        public static gdbAdapter.T_GMAT_MODEL_LEMHB_CS GetFEMGridSaveData(ref MAF.UI.Forms.Grid.GridEditManager GridManager, ref int rowIndex, ref int colIndex)
        {
            // Starts from a new model, so any field whose cell holds DBNull keeps the
            // constructor's default rather than an earlier value.
            gdbAdapter.T_GMAT_MODEL_LEMHB_CS Model = new gdbAdapter.T_GMAT_MODEL_LEMHB_CS();
            object _ret = null;

            int cur_row = (int)TABLE_ROW._R_UCS;
            // Value cells are unboxed with a (double) cast, so each must hold a boxed double. An
            // int or string there throws InvalidCastException.
            _ret = GridManager.GetDataValue(cur_row, colIndex);
            if (_ret != System.DBNull.Value)
                Model.dUCS = (double)_ret;

            cur_row = (int)TABLE_ROW._R_GSI;
            _ret = GridManager.GetDataValue(cur_row, colIndex);
            if (_ret != System.DBNull.Value)
                Model.dGSI = (double)_ret;

            cur_row = (int)TABLE_ROW._R_GSI_TABLE;
            _ret = GridManager.GetDataValue(cur_row, (int)HelperLEMType.FEMGrid.WhatIndex.Left);
            // Only the exact text "1" sets the flag. "0" or any other text gives false.
            if (_ret != System.DBNull.Value)
                Model.bGSI_Table = (_ret.ToString() == "1") ? true : false;

            _ret = GridManager.GetDataValue(cur_row, (int)HelperLEMType.FEMGrid.WhatIndex.Center);
            // Empty text is skipped, so an unselected combo leaves the key at its default.
            // Otherwise the value goes through Convert.ToInt32 and then a uint cast, for example 5
            // becomes 5u.
            if (_ret != System.DBNull.Value && _ret.ToString() != "")
                Model.GsiTableK = (uint)Convert.ToInt32(_ret);

            cur_row = (int)TABLE_ROW._R_MI;
            _ret = GridManager.GetDataValue(cur_row, colIndex);
            if (_ret != System.DBNull.Value)
                Model.dMI = (double)_ret;

            cur_row = (int)TABLE_ROW._R_MI_TABLE;
            _ret = GridManager.GetDataValue(cur_row, (int)HelperLEMType.FEMGrid.WhatIndex.Left);
            if (_ret != System.DBNull.Value)
                Model.bMi_Table = (_ret.ToString() == "1") ? true : false;

            _ret = GridManager.GetDataValue(cur_row, (int)HelperLEMType.FEMGrid.WhatIndex.Center);
            if (_ret != System.DBNull.Value && _ret.ToString() != "")
                Model.MiTableK = (uint)Convert.ToInt32(_ret);

            cur_row = (int)TABLE_ROW._R_D;
            _ret = GridManager.GetDataValue(cur_row, colIndex);
            if (_ret != System.DBNull.Value)
                Model.dD = (double)_ret;

            cur_row = (int)TABLE_ROW._R_D_TABLE;
            _ret = GridManager.GetDataValue(cur_row, (int)HelperLEMType.FEMGrid.WhatIndex.Left);
            if (_ret != System.DBNull.Value)
                Model.bD_Table = (_ret.ToString() == "1") ? true : false;

            _ret = GridManager.GetDataValue(cur_row, (int)HelperLEMType.FEMGrid.WhatIndex.Center);
            if (_ret != System.DBNull.Value && _ret.ToString() != "")
                Model.DTableK = (uint)Convert.ToInt32(_ret);

            cur_row = (int)TABLE_ROW._R_NONE_WATERLEVEL;
            _ret = GridManager.GetDataValue(cur_row, (int)HelperLEMType.FEMGrid.WhatIndex.Left);
            if (_ret != System.DBNull.Value)
                Model.bNotWaterLevel = (_ret.ToString() == "1") ? true : false;

            cur_row = (int)TABLE_ROW._R_PP_COEF;
            _ret = GridManager.GetDataValue(cur_row, (int)HelperLEMType.FEMGrid.WhatIndex.Left);
            if (_ret != System.DBNull.Value)
                Model.bPPCoeff = (_ret.ToString() == "1") ? true : false;
            _ret = GridManager.GetDataValue(cur_row, (int)HelperLEMType.FEMGrid.WhatIndex.Center);
            // The pore-pressure value is read from the Center column with the same double unboxing
            // rule.
            if (_ret != System.DBNull.Value)
                Model.dPPCoeff = (double)_ret;

            // Nail
            cur_row = (int)TABLE_ROW._R_QS;
            // The nail rows are read from the Center column, whereas UCS, GSI, MI and D are read
            // from colIndex.
            _ret = GridManager.GetDataValue(cur_row, (int)HelperLEMType.FEMGrid.WhatIndex.Center);
            if (_ret != System.DBNull.Value)
                Model.dQS = (double)_ret;

            cur_row = (int)TABLE_ROW._R_LIMIT_SOIL;
            _ret = GridManager.GetDataValue(cur_row, (int)HelperLEMType.FEMGrid.WhatIndex.Center);
            if (_ret != System.DBNull.Value)
                Model.dLimitSoil = (double)_ret;

            cur_row = (int)TABLE_ROW._R_HO_SOIL_EC;
            _ret = GridManager.GetDataValue(cur_row, (int)HelperLEMType.FEMGrid.WhatIndex.Center);
            if (_ret != System.DBNull.Value)
                Model.dHoSoilElaCoeff = (double)_ret;

            return Model;
        }

        // Name         : OnCSPGridellButtonClicked
        public static void OnCSPGridellButtonClicked(System.Windows.Forms.Form ParentForm, ref GridEditManager GridManager, int rowIndex, int colIndex)
        {
            // Acts only on a click in the Right ("...") column of the three table rows. Any other
            // cell does nothing.
            if (colIndex == (int)HelperLEMType.FEMGrid.WhatIndex.Right)
            {
                if (rowIndex == (int)TABLE_ROW._R_GSI_TABLE ||
                    rowIndex == (int)TABLE_ROW._R_MI_TABLE ||
                    rowIndex == (int)TABLE_ROW._R_D_TABLE)
                {
                    // <USE>
                    GridModel GridModel = GridManager.GetGridModel();
                    HoekBrownFunction theEx = new HoekBrownFunction();

                    // The combo's current key preselects the dialog. Null, DBNull or empty text
                    // leaves CurKey at its default.
                    object obj = GridManager.GetDataValue(rowIndex, (int)HelperLEMType.FEMGrid.WhatIndex.Center);
                    if (!(obj == null || obj == DBNull.Value || obj.ToString() == ""))
                        theEx.CurKey = (uint)Convert.ToInt32(obj);

                    theEx.SetInitPos(MLib.MFormBaseInitPos.CENTER);
                    // ShowDialog blocks until the dialog closes. The form is disposed right after,
                    // and only then is the list reloaded.
                    theEx.ShowDialog(ParentForm);
                    theEx.Dispose();
                    // <USE Over>

                    // <ReDataLoad.Part.3>
                    DBAdapter DocPoint = DBAdapter.GetDocPoint();
                    // If the database is not connected, all three combos keep their previous
                    // lists.
                    if (DocPoint.isConnectDB())
                    {
                        // <USE>
                        uint[] ids = null;
                        // The list is rebuilt the same way as in SetFEMGridSpecialCellRegister:
                        // value is the key, display is the name, and keys GetHbfc rejects are
                        // skipped.
                        DocPoint.attrAdapter.GetHbfcKeyList(ref ids);

                        DataTable dt = new DataTable("Hbfc");
                        dt.Columns.Add(new DataColumn("value", typeof(int)));
                        dt.Columns.Add(new DataColumn("display", typeof(string)));

                        if (ids != null)
                        {
                            gdbAdapter.T_HBFC_CS cs = new gdbAdapter.T_HBFC_CS();

                            foreach (var id in ids)
                            {
                                if (DocPoint.attrAdapter.GetHbfc(id, cs))
                                    dt.Rows.Add(id, cs.strName);
                            }
                        }
                        // <USE Over>

                        // <ReDataLoad.Part.4>
                        GridModel[(int)TABLE_ROW._R_GSI_TABLE, (int)HelperLEMType.FEMGrid.WhatIndex.Center].DataSource = dt;
                        // All three combos are refreshed whichever button was clicked. MI and D
                        // receive copies, so no two cells share one DataTable instance.
                        GridModel[(int)TABLE_ROW._R_MI_TABLE, (int)HelperLEMType.FEMGrid.WhatIndex.Center].DataSource = dt.Copy();
                        GridModel[(int)TABLE_ROW._R_D_TABLE, (int)HelperLEMType.FEMGrid.WhatIndex.Center].DataSource = dt.Copy();
                    }
                }
            }
        }

        // Name         : OnFEMGridCellChanged
        public static void OnFEMGridCellChanged(GroundMaterial parentForm, ref MAF.UI.Forms.Grid.GridEditManager GridManager, int rowIndex, int colIndex, object dataValue, string activeText)
        {
            GridModel GridModel = GridManager.GetGridModel();

            bool enableValue = false;
            // Ticking the GSI table checkbox enables its combo and button and disables the GSI
            // value cell; unticking reverses this. For example, dataValue "1" enables the combo
            // and disables the Center cell of _R_GSI.
            if (colIndex == (int)HelperLEMType.FEMGrid.WhatIndex.Left && rowIndex == (int)TABLE_ROW._R_GSI_TABLE)
            {
                // dataValue is cast to string, so a non-string value throws InvalidCastException.
                // A null value does not equal "1" and gives false.
                enableValue = ((string)dataValue == "1") ? true : false;

                // 테이블 풀다운
                GridStyleHelper.SetCellEnableDefaultStyle(ref GridModel, rowIndex, (int)HelperLEMType.FEMGrid.WhatIndex.Center, enableValue);
                GridStyleHelper.SetEnable(ref GridModel, rowIndex, (int)HelperLEMType.FEMGrid.WhatIndex.Right, enableValue);
                GridStyleHelper.SetClickable(ref GridModel, rowIndex, (int)HelperLEMType.FEMGrid.WhatIndex.Right, enableValue);

                // 정수(값)
                GridStyleHelper.SetCellEnableDefaultStyle(ref GridModel, (int)TABLE_ROW._R_GSI, (int)HelperLEMType.FEMGrid.WhatIndex.Center, !enableValue);
                // Return early so the other row checks are skipped.
                return;
            }

            // Same handling for the MI table checkbox and the _R_MI value cell.
            if (colIndex == (int)HelperLEMType.FEMGrid.WhatIndex.Left && rowIndex == (int)TABLE_ROW._R_MI_TABLE)
            {
                enableValue = ((string)dataValue == "1") ? true : false;

                // 테이블 풀다운
                GridStyleHelper.SetCellEnableDefaultStyle(ref GridModel, rowIndex, (int)HelperLEMType.FEMGrid.WhatIndex.Center, enableValue);
                GridStyleHelper.SetEnable(ref GridModel, rowIndex, (int)HelperLEMType.FEMGrid.WhatIndex.Right, enableValue);
                GridStyleHelper.SetClickable(ref GridModel, rowIndex, (int)HelperLEMType.FEMGrid.WhatIndex.Right, enableValue);

                // 정수(값)
                GridStyleHelper.SetCellEnableDefaultStyle(ref GridModel, (int)TABLE_ROW._R_MI, (int)HelperLEMType.FEMGrid.WhatIndex.Center, !enableValue);
                return;
            }


            // Same handling for the D table checkbox and the _R_D value cell.
            if (colIndex == (int)HelperLEMType.FEMGrid.WhatIndex.Left && rowIndex == (int)TABLE_ROW._R_D_TABLE)
            {
                enableValue = ((string)dataValue == "1") ? true : false;

                // 테이블 풀다운
                GridStyleHelper.SetCellEnableDefaultStyle(ref GridModel, rowIndex, (int)HelperLEMType.FEMGrid.WhatIndex.Center, enableValue);
                GridStyleHelper.SetEnable(ref GridModel, rowIndex, (int)HelperLEMType.FEMGrid.WhatIndex.Right, enableValue);
                GridStyleHelper.SetClickable(ref GridModel, rowIndex, (int)HelperLEMType.FEMGrid.WhatIndex.Right, enableValue);

                // 정수(값)
                GridStyleHelper.SetCellEnableDefaultStyle(ref GridModel, (int)TABLE_ROW._R_D, (int)HelperLEMType.FEMGrid.WhatIndex.Center, !enableValue);
                return;
            }

            if (colIndex == (int)HelperLEMType.FEMGrid.WhatIndex.Left && rowIndex == (int)TABLE_ROW._R_NONE_WATERLEVEL)
            {
                // <Set required data>
                string value = (string)(GridModel[rowIndex, colIndex].CellValue);
                // Reads the value now stored in the cell instead of dataValue. "1" means water
                // level is not considered.
                bool isEnable = value == "1";

                // 간극수압계수
                int rowId = (int)TABLE_ROW._R_PP_COEF;
                // The pore-pressure checkbox is enabled and coloured only while water level is
                // considered.
                GridStyleHelper.SetEnable(ref GridModel, rowId, (int)HelperLEMType.FEMGrid.WhatIndex.Left, !isEnable);
                GridStyleHelper.SetEnableTextColor(ref GridModel, rowId, (int)HelperLEMType.FEMGrid.WhatIndex.Left, !isEnable);

                //textbox
                bool isTxtBoxEnable = (string)(GridModel[rowId, (int)HelperLEMType.FEMGrid.WhatIndex.Left].CellValue) == "1";
                // The textbox is enabled only when water level is considered and the pore-pressure
                // checkbox reads "1". With water level ticked, it becomes false whatever the
                // checkbox holds.
                GridStyleHelper.SetCellEnableDefaultStyle(ref GridModel, rowId, (int)HelperLEMType.FEMGrid.WhatIndex.Center, isEnable ? false : isTxtBoxEnable);
                return;
            }

            if (colIndex == (int)HelperLEMType.FEMGrid.WhatIndex.Left && rowIndex == (int)TABLE_ROW._R_PP_COEF)
            {
                enableValue = ((string)dataValue == "1") ? true : false;
                // Enabled and BackColor are set directly on the Center cell. The colours match
                // those used for the textbox in SetFEMGridSpecialCellRegister.
                if (enableValue)
                {
                    GridModel[rowIndex, (int)HelperLEMType.FEMGrid.WhatIndex.Center].Enabled = true;
                    GridModel[rowIndex, (int)HelperLEMType.FEMGrid.WhatIndex.Center].BackColor = Color.White;
                }
                else
                {
                    GridModel[rowIndex, (int)HelperLEMType.FEMGrid.WhatIndex.Center].Enabled = false;
                    GridModel[rowIndex, (int)HelperLEMType.FEMGrid.WhatIndex.Center].BackColor = SystemColors.Control;
                }
                // Copies the checkbox's text colour, so the textbox text follows the colour set by
                // the water-level branch.
                GridModel[rowIndex, (int)HelperLEMType.FEMGrid.WhatIndex.Center].TextColor = GridModel[rowIndex, (int)HelperLEMType.FEMGrid.WhatIndex.Left].TextColor;
            }
        }
    }
    #endregion
}
