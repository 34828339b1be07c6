/*
 * Lays out and edits a 16-row, three-column grid for a T_SPRO_LEM_CS record.
 * SetGridSpecialCellRegister records merged ranges, bold headings and combo-box lists in a
 * GridParam, and SetTableData writes labels and the record's values into the grid.
 * OnCellEditingComplete copies an edited cell back into the record, choosing the field by row
 * number. Rows 15 and 16 (shear force function and direction) are styled and filled only when
 * DBAdapter.GetDocPoint() reports a connected database. The pull-out choice in row 9 enables or
 * disables rows 10 to 13, both when data is loaded and when that cell changes, and each method's
 * hard-coded row numbers must agree with TABLE_ROW.
 */
namespace CymeVio
{
    using GTS2D_adp;
    using gdbAdapter;
    using MAF.UI.Forms.Grid;
    using Syncfusion.Windows.Forms.Grid;
    using System.Data;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// All members are static and the class has no fields, so each call works only on the grid
    /// manager, parameters and record it is given.
    /// </summary>
    internal class GridDHelperLEMAnch
    {
        /// <summary>
        /// Row count of the grid: 0x10 is 16, the last row used (shear force direction), and the
        /// same value as TABLE_ROW.NUM.
        /// </summary>
        public static int GridRowGount =>
            0x10;

        /// <summary>
        /// Only adds to Param's two lists and never clears them, so calling it twice on the same
        /// GridParam registers each range and style a second time.
        /// </summary>
        public static void SetGridSpecialCellRegister(ref GridParam Param, ref T_SPRO_LEM_CS SproLEMD)
        {
            // Rows 1 and 7 span columns 1 to 3 as headings, and rows 6, 9, 10 and 16 merge columns
            // 2 and 3 into one value cell; row 15 is left unmerged because its column 3 holds the
            // '...' button.
            GridRangeInfo item = GridRangeInfo.Cells(1, 1, 1, 3);
            Param.m_aCoveredRangeInfo.Add(item);
            item = GridRangeInfo.Cells(6, 2, 6, 3);
            Param.m_aCoveredRangeInfo.Add(item);
            item = GridRangeInfo.Cells(7, 1, 7, 3);
            Param.m_aCoveredRangeInfo.Add(item);
            item = GridRangeInfo.Cells(9, 2, 9, 3);
            Param.m_aCoveredRangeInfo.Add(item);
            item = GridRangeInfo.Cells(10, 2, 10, 3);
            Param.m_aCoveredRangeInfo.Add(item);
            item = GridRangeInfo.Cells(0x10, 2, 0x10, 3);
            Param.m_aCoveredRangeInfo.Add(item);
            GridRangeStyle gridRangeStyle = null;
            GridStyleHelper.MakeStaticCellType_RegularFont(out gridRangeStyle, GridRangeInfo.Cell(1, 1), TM._LS("IDS_GENERAL"));
            gridRangeStyle.StyleInfo.Font.Bold = true;
            Param.m_aGridRangeStyles.Add(gridRangeStyle);
            GridStyleHelper.MakeStaticCellType_RegularFont(out gridRangeStyle, GridRangeInfo.Cell(7, 1), TM._LS("Reinforcement Load", "IDS_SWX_REINF_LOAD"));
            gridRangeStyle.StyleInfo.Font.Bold = true;
            Param.m_aGridRangeStyles.Add(gridRangeStyle);
            // Each combo gets a table whose 'value' column has the same type passed to
            // MakeComboCellType_Exclusive and used by the cast in OnCellEditingComplete, while
            // 'display' holds the text; here 0 and 1 match REINF_EFFECT.
            DataTable mapDataTable = new DataTable("Reinf. Effect of FS eq.");
            mapDataTable.Columns.Add(new DataColumn("value", typeof(int)));
            mapDataTable.Columns.Add(new DataColumn("display", typeof(string)));
            mapDataTable.Rows.Add(new object[] { 0, TM._LS("IDS_CMD_INDEPENDENT") });
            mapDataTable.Rows.Add(new object[] { 1, TM._LS("IDS_CMD_DEPENDENT") });
            GridStyleHelper.MakeComboCellType_Exclusive(out gridRangeStyle, GridRangeInfo.Cell(6, 2), typeof(int));
            gridRangeStyle.StyleInfo.DataSource = mapDataTable;
            Param.m_aGridRangeStyles.Add(gridRangeStyle);
            // Values 0, 1 and 2 match CONSIDER_POUT_F._NONE, _VALUE and _CALC, which
            // UpdateByConsPoutF uses to switch rows 10 to 13.
            mapDataTable = new DataTable("Consider Pullout Force");
            mapDataTable.Columns.Add(new DataColumn("value", typeof(int)));
            mapDataTable.Columns.Add(new DataColumn("display", typeof(string)));
            mapDataTable.Rows.Add(new object[] { 0, TM._LS("IDS_SWX_DONT_APPLY") });
            mapDataTable.Rows.Add(new object[] { 1, TM._LS("IDS_SWX_VALUE_INPUT") });
            mapDataTable.Rows.Add(new object[] { 2, TM._LS("Calculation", "IDS_CMD_CALCPOS_CALC") });
            GridStyleHelper.MakeComboCellType_Exclusive(out gridRangeStyle, GridRangeInfo.Cell(9, 2), typeof(int));
            gridRangeStyle.StyleInfo.DataSource = mapDataTable;
            Param.m_aGridRangeStyles.Add(gridRangeStyle);
            // Values 0 and 1 match REINF_RATIO._ALL_NOT and _PART; the chosen value is stored in
            // nFixCheck.
            mapDataTable = new DataTable("Reinforcement Ratio");
            mapDataTable.Columns.Add(new DataColumn("value", typeof(int)));
            mapDataTable.Columns.Add(new DataColumn("display", typeof(string)));
            mapDataTable.Rows.Add(new object[] { 0, TM._LS("IDS_CMD_SPRO_FIX_ALLCONSIDER") });
            mapDataTable.Rows.Add(new object[] { 1, TM._LS("IDS_CMD_SPRO_FIX_PARTCONSIDER") });
            GridStyleHelper.MakeComboCellType_Exclusive(out gridRangeStyle, GridRangeInfo.Cell(10, 2), typeof(int));
            gridRangeStyle.StyleInfo.DataSource = mapDataTable;
            Param.m_aGridRangeStyles.Add(gridRangeStyle);
            // Without a database connection rows 15 and 16 get no combo or button styles, and
            // SetTableData leaves them empty too.
            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (adapter.isConnectDB())
            {
                mapDataTable = new DataTable("Shear Force Function");
                // Function keys are uint, so this column, the combo type at row 15 and the cast to
                // SffcK are all uint; entry 0 is always listed first.
                mapDataTable.Columns.Add(new DataColumn("value", typeof(uint)));
                mapDataTable.Columns.Add(new DataColumn("display", typeof(string)));
                mapDataTable.Rows.Add(new object[] { 0, TM._LS("없음", "IDS_NONE") });
                uint[] pdwSffcNO = null;
                // A returned count of zero or less leaves only the 0 entry; one T_SFFC_CS instance
                // is reused for every lookup, and a key whose GetSffc call returns false is left
                // out, so the list can be shorter than the key array.
                if (adapter.attrAdapter.GetSffcKeyList(out pdwSffcNO) > 0)
                {
                    T_SFFC_CS tsffc_cs = new T_SFFC_CS();
                    foreach (uint num2 in pdwSffcNO)
                    {
                        if (adapter.attrAdapter.GetSffc(num2, tsffc_cs))
                        {
                            mapDataTable.Rows.Add(new object[] { num2, tsffc_cs.strName });
                        }
                    }
                }
                GridStyleHelper.MakeComboCellType_Exclusive(out gridRangeStyle, GridRangeInfo.Cell(15, 2), typeof(uint));
                gridRangeStyle.StyleInfo.DataSource = mapDataTable;
                Param.m_aGridRangeStyles.Add(gridRangeStyle);
                // This '...' button at (15, 3) is the one cell OnCellButtonClicked responds to.
                GridStyleHelper.MakePushButtonCellType_Raised(out gridRangeStyle, GridRangeInfo.Cell(15, 3), "...");
                Param.m_aGridRangeStyles.Add(gridRangeStyle);
                mapDataTable = new DataTable("Shear Force Direction");
                mapDataTable.Columns.Add(new DataColumn("value", typeof(int)));
                mapDataTable.Columns.Add(new DataColumn("display", typeof(string)));
                // Values 0 and 1 match SHEAR_F_DIR and are stored in nShearFDir.
                mapDataTable.Rows.Add(new object[] { 0, TM._LS("Perpendicular to Reinforcement", "IDS_SWX_REINF_VERT") });
                mapDataTable.Rows.Add(new object[] { 1, TM._LS("Parellel to Slip Surface", "IDS_SWX_PARELLEL_SLIP_SURF") });
                GridStyleHelper.MakeComboCellType_Exclusive(out gridRangeStyle, GridRangeInfo.Cell(0x10, 2), typeof(int));
                gridRangeStyle.StyleInfo.DataSource = mapDataTable;
                Param.m_aGridRangeStyles.Add(gridRangeStyle);
            }
        }

        /// <summary>
        /// Puts each row's heading or label in column 1; unit rows also pass the helper the record
        /// value and a unit kind (length, degree, force or stress), and combo rows get the record's
        /// integer in column 2.
        /// </summary>
        public static void SetTableData(ref GridEditManager GridManager, T_SPRO_LEM_CS SproLEMD)
        {
            int nCol = 1;
            int rowIndex = 1;
            GridManager.SetDataValue(rowIndex, nCol, TM._LS("IDS_GENERAL"));
            rowIndex = 2;
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rowIndex, nCol, TM._LS("IDS_CMD_SPRO_STIFFENER_GAP"), SproLEMD.dSpacing, D_UNITSYS._LENGTH);
            rowIndex = 3;
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rowIndex, nCol, TM._LS("IDS_CMD_SPRO_ANCHORAGELENGTH"), SproLEMD.dGroutLength, D_UNITSYS._LENGTH);
            rowIndex = 4;
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rowIndex, nCol, TM._LS("IDS_CMD_SPRO_INITIAL_DIFFUSION_WIDTH"), SproLEMD.dDiffusionW, D_UNITSYS._LENGTH);
            rowIndex = 5;
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rowIndex, nCol, TM._LS("IDS_CMD_SPRO_INITIAL_DIFFUSION_ANGLE"), SproLEMD.dDiffusionA, D_UNITSYS._DEGREE);
            rowIndex = 6;
            GridManager.SetDataValue(rowIndex, nCol, TM._LS("Reinf. Effect of FS eq.", "IDS_SWX_REINF_EFFECT"));
            GridManager.SetDataValue(rowIndex, 2, SproLEMD.nReinFEffect_Common);
            rowIndex = 7;
            GridManager.SetDataValue(rowIndex, nCol, TM._LS("Reinforcement Load", "IDS_SWX_REINF_LOAD"));
            rowIndex = 8;
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rowIndex, nCol, TM._LS("IDS_CMD_SPRO_TENSION"), SproLEMD.dYieldF, D_UNITSYS._FORCE);
            rowIndex = 9;
            GridManager.SetDataValue(rowIndex, nCol, TM._LS("Consider Pullout Force", "IDS_SWX_CONSIDER_POUT_F"));
            GridManager.SetDataValue(rowIndex, 2, SproLEMD.nConsiderPulloutF_Anch);
            rowIndex = 10;
            GridManager.SetDataValue(rowIndex, nCol, TM._LS("IDS_CMD_SPRO_FIX_METHOD"));
            GridManager.SetDataValue(rowIndex, 2, SproLEMD.nFixCheck);
            rowIndex = 11;
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rowIndex, nCol, TM._LS("IDS_CMD_SPRO_IMPSEAL"), SproLEMD.dImpSeal, D_UNITSYS._FORCE);
            rowIndex = 12;
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rowIndex, nCol, TM._LS("Bond Diameter", "IDS_SWX_BOND_DIA"), SproLEMD.dBondDia, D_UNITSYS._LENGTH);
            rowIndex = 13;
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rowIndex, nCol, TM._LS("Bond Skin Friction", "IDS_SWX_BOND_SKIN_FRIC"), SproLEMD.dBondSkinFriction, D_UNITSYS._STRESS);
            rowIndex = 14;
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rowIndex, nCol, TM._LS("IDS_CMD_SPRO_SHEAR_FORCE"), SproLEMD.dImposeSF_Anch, D_UNITSYS._FORCE);
            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (adapter.isConnectDB())
            {
                rowIndex = 15;
                GridManager.SetDataValue(rowIndex, nCol, TM._LS("IDS_CMD_SPRO_SHEAR_FORCE_FUNCTION"));
                GridManager.SetDataValue(rowIndex, 2, SproLEMD.SffcK);
                rowIndex = 0x10;
                GridManager.SetDataValue(rowIndex, nCol, TM._LS("Shear Force Direction", "IDS_SWX_SHEAR_F_DIR"));
                GridManager.SetDataValue(rowIndex, 2, SproLEMD.nShearFDir);
                // The stored integer is cast straight to CONSIDER_POUT_F, so the enabled state of
                // rows 10 to 13 follows the loaded record; a value other than 0, 1 or 2 leaves
                // those rows as they were.
                CONSIDER_POUT_F considerPoutF = (CONSIDER_POUT_F) SproLEMD.nConsiderPulloutF_Anch;
                UpdateByConsPoutF(ref GridManager, considerPoutF);
            }
        }

        /// <summary>
        /// Only a change at (9, 2) triggers work: the cell is read back from the grid and the row
        /// enabling is reapplied, so switching to 'calculation' (2) enables rows 10, 12 and 13 and
        /// disables row 11.
        /// </summary>
        public static void OnCellChanged(ref GridEditManager GridManager, ref int nBeforeMethod, int rowIndex, int colIndex, object dataValue, string activeText)
        {
            if ((rowIndex == 9) && (colIndex == 2))
            {
                // Unboxing to the enum needs the cell to hold a boxed int, the enum's underlying
                // type; any other boxed type throws InvalidCastException.
                CONSIDER_POUT_F considerPoutF = (CONSIDER_POUT_F) GridManager.GetDataValue(rowIndex, colIndex);
                UpdateByConsPoutF(ref GridManager, considerPoutF);
            }
        }

        /// <summary>
        /// Heading rows 1 and 7 have no case and leave the record unchanged. Each cast unboxes, so
        /// the cell must hold exactly a double for unit rows, an int for the combos at rows 6, 9,
        /// 10 and 16, and a uint at row 15; a mismatch throws InvalidCastException and a null value
        /// throws NullReferenceException.
        /// </summary>
        public static void OnCellEditingComplete(ref GridEditManager GridManager, ref T_SPRO_LEM_CS SproLEMD, int rowIndex, int colIndex)
        {
            TABLE_ROW tabl = (TABLE_ROW) rowIndex;
            object obj2 = GridManager.GetDataValue(rowIndex, colIndex);
            switch (tabl)
            {
                case TABLE_ROW._R_SPACING:
                    SproLEMD.dSpacing = (double) obj2;
                    return;

                case TABLE_ROW._R_BOND_LENGTH:
                    SproLEMD.dGroutLength = (double) obj2;
                    return;

                case TABLE_ROW._R_INIT_DIFF_WIDTH:
                    SproLEMD.dDiffusionW = (double) obj2;
                    return;

                case TABLE_ROW._R_INIT_DIFF_ANGLE:
                    SproLEMD.dDiffusionA = (double) obj2;
                    return;

                case TABLE_ROW._R_REINF_EFFECT:
                    SproLEMD.nReinFEffect_Common = (int) obj2;
                    return;

                case TABLE_ROW._R_TENSILE_F:
                    SproLEMD.dYieldF = (double) obj2;
                    return;

                // Only the record changes here; enabling rows 10 to 13 for the new choice is done
                // by OnCellChanged.
                case TABLE_ROW._R_CONSIDER_POUT_F:
                    SproLEMD.nConsiderPulloutF_Anch = (int) obj2;
                    return;

                // Row 10 holds nFixCheck, chosen from the 'Reinforcement Ratio' combo table.
                case TABLE_ROW._R_REINF_RATIO:
                    SproLEMD.nFixCheck = (int) obj2;
                    return;

                // Row 11 is filled from dImpSeal by SetTableData, so the value is written back to
                // that field.
                case TABLE_ROW._R_PULL_OUT_F:
                    SproLEMD.dImpSeal = (double) obj2;
                    return;

                case TABLE_ROW._R_BOND_DIAMETER:
                    SproLEMD.dBondDia = (double) obj2;
                    return;

                case TABLE_ROW._R_BOND_SKIN_FRIC:
                    SproLEMD.dBondSkinFriction = (double) obj2;
                    return;

                case TABLE_ROW._R_SHEAR_F:
                    SproLEMD.dImposeSF_Anch = (double) obj2;
                    return;

                case TABLE_ROW._R_SHEAR_F_FUNC:
                    SproLEMD.SffcK = (uint) obj2;
                    return;

                case TABLE_ROW._R_SHEAR_F_DIR:
                    SproLEMD.nShearFDir = (int) obj2;
                    return;
            }
        }

        public static void OnCheckBoxClick(ref GridEditManager GridManager, ref T_SPRO_LEM_CS SproLEMD, int rowIndex, int colIndex)
        {
        }

        /// <summary>
        /// Only the '...' button at (15, 3) opens the modal dialog. The row 15 combo list is built
        /// in SetGridSpecialCellRegister, so functions added in the dialog show up there only once
        /// those styles are built again.
        /// </summary>
        public static void OnCellButtonClicked(int rowIndex, int colIndex)
        {
            if ((rowIndex == 15) && (colIndex == 3))
            {
                new Function.ShearForceFunction().ShowDialog();
            }
        }

        /// <summary>
        /// _NONE disables rows 10 to 13, _VALUE enables rows 10 and 11, and _CALC enables rows 10,
        /// 12 and 13, so row 11 (dImpSeal) is never enabled together with rows 12 and 13 (bond
        /// diameter and skin friction). Any other value returns without changing the grid.
        /// </summary>
        private static void UpdateByConsPoutF(ref GridEditManager GridManager, CONSIDER_POUT_F considerPoutF)
        {
            GridModel gridModel = GridManager.GetGridModel();
            int nCol = 1;
            switch (considerPoutF)
            {
                case CONSIDER_POUT_F._NONE:
                    GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, 10, nCol, false);
                    GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, 11, nCol, false);
                    GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, 12, nCol, false);
                    GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, 13, nCol, false);
                    return;

                case CONSIDER_POUT_F._VALUE:
                    GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, 10, nCol, true);
                    GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, 11, nCol, true);
                    GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, 12, nCol, false);
                    GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, 13, nCol, false);
                    return;

                case CONSIDER_POUT_F._CALC:
                    GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, 10, nCol, true);
                    GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, 11, nCol, false);
                    GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, 12, nCol, true);
                    GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, 13, nCol, true);
                    return;
            }
        }

        /// <summary>
        /// Values 0 to 2 match the rows of the 'Consider Pullout Force' combo and the integer kept
        /// in nConsiderPulloutF_Anch.
        /// </summary>
        private enum CONSIDER_POUT_F
        {
            _NONE,
            _VALUE,
            _CALC
        }

        /// <summary>
        /// Values 0 and 1 match the row 6 combo.
        /// </summary>
        private enum REINF_EFFECT
        {
            _INDEPENDENT,
            _DEPENDENT
        }

        /// <summary>
        /// Values 0 and 1 match the row 10 combo.
        /// </summary>
        private enum REINF_RATIO
        {
            _ALL_NOT,
            _PART
        }

        /// <summary>
        /// Values 0 and 1 match the row 16 combo.
        /// </summary>
        private enum SHEAR_F_DIR
        {
            _PERP_TO_REINF,
            _PARELLEL_TO_SLIP_SURF
        }

        /// <summary>
        /// Grid column numbers: column 1 holds labels and column 2 holds the values SetTableData
        /// writes for combo rows.
        /// </summary>
        private enum TABLE_COL
        {
            _1 = 1,
            _2 = 2,
            _3 = 3
        }

        /// <summary>
        /// Row numbers start at 1, as passed to GridManager. NUM shares the value 16 with
        /// _R_SHEAR_F_DIR, so a switch cannot list both as cases because they are the same
        /// constant.
        /// </summary>
        private enum TABLE_ROW
        {
            _R_GENERAL = 1,
            _R_SPACING = 2,
            _R_BOND_LENGTH = 3,
            _R_INIT_DIFF_WIDTH = 4,
            _R_INIT_DIFF_ANGLE = 5,
            _R_REINF_EFFECT = 6,
            _R_REINF_LOAD = 7,
            _R_TENSILE_F = 8,
            _R_CONSIDER_POUT_F = 9,
            _R_REINF_RATIO = 10,
            _R_PULL_OUT_F = 11,
            _R_BOND_DIAMETER = 12,
            _R_BOND_SKIN_FRIC = 13,
            _R_SHEAR_F = 14,
            _R_SHEAR_F_FUNC = 15,
            _R_SHEAR_F_DIR = 0x10,
            NUM = 0x10
        }
    }
}
