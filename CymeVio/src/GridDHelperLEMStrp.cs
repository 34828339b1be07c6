/*
 * Drives a fifteen-row Syncfusion property grid for a T_SPRO_LEM_CS reinforcement record.
 * SetGridSpecialCellRegister registers merged ranges, bold headings and combo cells into a
 * GridParam. SetTableData writes labels and record values into the grid, and OnCellEditingComplete
 * copies each edited cell back into the record by row. Rows and columns are addressed only through
 * the private TABLE_ROW and TABLE_COL enums, with labels in column 1 and values in column 2. The
 * pullout-force mode in row 9 decides, through UpdateByConsPoutF, which of rows 12 to 15 are
 * enabled, both when data is loaded and whenever that combo cell changes.
 */
using System;
using System.Data;
using Syncfusion.Windows.Forms.Grid;
using MAF.UI.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    /// <summary>
    /// All members are static and keep no state of their own; callers pass the grid manager and the
    /// record on each call.
    /// </summary>
    class GridDHelperLEMStrp
    {
        /// <summary>
        /// Returns NUM, which is 15; rows are numbered from 1, so 15 rows cover _R_GENERAL through
        /// _R_CONTACT_FRIC_ANGLE.
        /// </summary>
        static public int GridRowGount { get { return (int)TABLE_ROW.NUM; } }
        /// <summary> Grid range를 미리 정의해 놓을 수 있는 영역</summary>
        static public void SetGridSpecialCellRegister(ref MAF.UI.Forms.Grid.GridParam Param, ref T_SPRO_LEM_CS SproLEMD)
        {
            // Covered ranges merge cells into one. The two section heading rows (General,
            // Reinforcement Load) span columns 1 to 3, and the three combo rows stretch their
            // value cell over columns 2 to 3.
            GridRangeInfo rgGeneral = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells((int)TABLE_ROW._R_GENERAL, (int)TABLE_COL._1, (int)TABLE_ROW._R_GENERAL, (int)TABLE_COL._3);
            Param.m_aCoveredRangeInfo.Add(rgGeneral);
            GridRangeInfo rgReinfEffectOfFs = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells((int)TABLE_ROW._R_REINF_EFFECT, (int)TABLE_COL._2, (int)TABLE_ROW._R_REINF_EFFECT, (int)TABLE_COL._3);
            Param.m_aCoveredRangeInfo.Add(rgReinfEffectOfFs);
            GridRangeInfo rgReinfLoad = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells((int)TABLE_ROW._R_REINF_LOAD, (int)TABLE_COL._1, (int)TABLE_ROW._R_REINF_LOAD, (int)TABLE_COL._3);
            Param.m_aCoveredRangeInfo.Add(rgReinfLoad);
            GridRangeInfo rgConsiderPoutF = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells((int)TABLE_ROW._R_CONSIDER_POUT_F, (int)TABLE_COL._2, (int)TABLE_ROW._R_CONSIDER_POUT_F, (int)TABLE_COL._3);
            Param.m_aCoveredRangeInfo.Add(rgConsiderPoutF);
            GridRangeInfo rgNumFricSide = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells((int)TABLE_ROW._R_NUM_FRIC_SIDE, (int)TABLE_COL._2, (int)TABLE_ROW._R_NUM_FRIC_SIDE, (int)TABLE_COL._3);
            Param.m_aCoveredRangeInfo.Add(rgNumFricSide);


            GridRangeStyle gridstylecell1;
            // Section headings are static bold text; SetTableData also writes the same labels into
            // these cells as data.
            GTS2D_adp.GridStyleHelper.MakeStaticCellType_RegularFont(out gridstylecell1, GridRangeInfo.Cell((int)TABLE_ROW._R_GENERAL, (int)TABLE_COL._1), TM._LS("IDS_GENERAL"));
            gridstylecell1.StyleInfo.Font.Bold = true;
            Param.m_aGridRangeStyles.Add(gridstylecell1);

            GridRangeStyle gridstylecell2;
            GTS2D_adp.GridStyleHelper.MakeStaticCellType_RegularFont(out gridstylecell2, GridRangeInfo.Cell((int)TABLE_ROW._R_REINF_LOAD, (int)TABLE_COL._1), TM._LS("Reinforcement Load", "IDS_SWX_REINF_LOAD"));
            gridstylecell2.StyleInfo.Font.Bold = true;
            Param.m_aGridRangeStyles.Add(gridstylecell2);

            // reinf. effect of fs eq.
            {
                // Each combo takes a two-column DataTable: an Int32 'value' column and a localized
                // 'display' column. The integer code that SetTableData writes and
                // OnCellEditingComplete reads back as Int32 corresponds to the 'value' column, so
                // choosing Dependent stands for code 1.
                DataTable tableValueName = new DataTable("Reinf. Effect of FS eq.");
                tableValueName.Columns.Add(new DataColumn("value", typeof(Int32)));
                tableValueName.Columns.Add(new DataColumn("display", typeof(string)));
                tableValueName.Rows.Add((int)REINF_EFFECT._INDEPENDENT, TM._LS("IDS_CMD_INDEPENDENT"));
                tableValueName.Rows.Add((int)REINF_EFFECT._DEPENDENT, TM._LS("IDS_CMD_DEPENDENT"));
                // gridstylecell2 is reused as the out target. Each Add has already stored the
                // style just built, so overwriting the variable in the next block does not change
                // the earlier entry.
                GTS2D_adp.GridStyleHelper.MakeComboCellType_Exclusive(out gridstylecell2, GridRangeInfo.Cell((int)TABLE_ROW._R_REINF_EFFECT, (int)TABLE_COL._2), typeof(Int32));
                gridstylecell2.StyleInfo.DataSource = tableValueName;
                Param.m_aGridRangeStyles.Add(gridstylecell2);
            }
            // Pullotu F
            {
                DataTable tableValueName = new DataTable("Consider Pullout Force");
                tableValueName.Columns.Add(new DataColumn("value", typeof(Int32)));
                tableValueName.Columns.Add(new DataColumn("display", typeof(string)));
                tableValueName.Rows.Add((int)CONSIDER_POUT_F._SIMPLE_CALC, TM._LS("Simple Calculation", "IDS_SWX_SIMPLE_CALC"));
                tableValueName.Rows.Add((int)CONSIDER_POUT_F._DETAIL_CALC, TM._LS("Detail Calculation", "IDS_SWX_DETAIL_CALC"));
                GTS2D_adp.GridStyleHelper.MakeComboCellType_Exclusive(out gridstylecell2, GridRangeInfo.Cell((int)TABLE_ROW._R_CONSIDER_POUT_F, (int)TABLE_COL._2), typeof(Int32));
                gridstylecell2.StyleInfo.DataSource = tableValueName;
                Param.m_aGridRangeStyles.Add(gridstylecell2);
            }
            // num friction side
            {
                DataTable tableValueName = new DataTable("Number of Friction Side");
                tableValueName.Columns.Add(new DataColumn("value", typeof(Int32)));
                tableValueName.Columns.Add(new DataColumn("display", typeof(string)));
                // The stored code is not the side count: code 0 shows '1 side' and code 1 shows '2
                // sides', so nNumFricSide holds 0 or 1.
                tableValueName.Rows.Add((int)NUM_FRIC_SIDE._SIDE_1, TM._LS("1 side", "IDS_SWX_SIDE_1"));
                tableValueName.Rows.Add((int)NUM_FRIC_SIDE._SIDE_2, TM._LS("2 sides", "IDS_SWX_SIDE_2"));
                GTS2D_adp.GridStyleHelper.MakeComboCellType_Exclusive(out gridstylecell2, GridRangeInfo.Cell((int)TABLE_ROW._R_NUM_FRIC_SIDE, (int)TABLE_COL._2), typeof(Int32));
                gridstylecell2.StyleInfo.DataSource = tableValueName;
                Param.m_aGridRangeStyles.Add(gridstylecell2);
            }
        }
        /// <summary>
        /// Fills the grid from the record, writing each localized label into column 1. Combo rows
        /// and the load direction factor get their value directly in column 2. The other rows go
        /// through GridStyleHelper with a unit kind (length, degree, force, density, stress), or
        /// with no unit for the friction coefficient.
        /// </summary>
        static public void SetTableData(ref MAF.UI.Forms.Grid.GridEditManager GridManager, T_SPRO_LEM_CS SproLEMD)
        {
            int nCol = 1;
            int nRow = (int)TABLE_ROW._R_GENERAL;
            GridManager.SetDataValue(nRow, 1, TM._LS("IDS_GENERAL"));

            nRow = (int)TABLE_ROW._R_SPACING;
            GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow, nCol, TM._LS("IDS_CMD_SPRO_STIFFENER_GAP"), SproLEMD.dSpacing, D_UNITSYS._LENGTH);
            
            nRow = (int)TABLE_ROW._R_INIT_DIFF_WIDTH;
            GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow, nCol, TM._LS("IDS_CMD_SPRO_INITIAL_DIFFUSION_WIDTH"), SproLEMD.dDiffusionW, D_UNITSYS._LENGTH);

            nRow = (int)TABLE_ROW._R_INIT_DIFF_ANGLE;
            GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow, nCol, TM._LS("IDS_CMD_SPRO_INITIAL_DIFFUSION_ANGLE"), SproLEMD.dDiffusionA, D_UNITSYS._DEGREE);

            nRow = (int)TABLE_ROW._R_REINF_EFFECT;
            GridManager.SetDataValue(nRow, nCol, TM._LS("Reinf. Effect of FS eq.", "IDS_SWX_REINF_EFFECT"));
            // Combo rows receive the raw integer code, matching the Int32 'value' column of the
            // combo built in SetGridSpecialCellRegister.
            GridManager.SetDataValue(nRow, (int)TABLE_COL._2, SproLEMD.nReinFEffect_StipFab);
            
            nRow = (int)TABLE_ROW._R_LOAD_DIR_FACTOR;
            GridManager.SetDataValue(nRow, nCol, TM._LS("Load Direction Factor", "IDS_SWX_LOAD_DIR_FACTOR"));
            GridManager.SetDataValue(nRow, (int)TABLE_COL._2, SproLEMD.dLoadDirFactor);

            nRow = (int)TABLE_ROW._R_REINF_LOAD;
            GridManager.SetDataValue(nRow, nCol, TM._LS("Reinforcement Load", "IDS_SWX_REINF_LOAD"));

            nRow = (int)TABLE_ROW._R_TENSILE_F;
            GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow, nCol, TM._LS("IDS_CMD_SPRO_TENSION"), SproLEMD.dYieldF, D_UNITSYS._FORCE);
            
            nRow = (int)TABLE_ROW._R_CONSIDER_POUT_F;
            GridManager.SetDataValue(nRow, nCol, TM._LS("Consider Pullout Force", "IDS_SWX_CONSIDER_POUT_F"));
            GridManager.SetDataValue(nRow, (int)TABLE_COL._2, SproLEMD.nConsiderPulloutF_StipFab);

            nRow = (int)TABLE_ROW._R_WIDTH;
            GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow, nCol, TM._LS("IDS_CMD_SPRO_WIDTH"), SproLEMD.dWidth, D_UNITSYS._LENGTH);

            nRow = (int)TABLE_ROW._R_NUM_FRIC_SIDE;
            GridManager.SetDataValue(nRow, nCol, TM._LS("Number of Friction Side", "IDS_SWX_FRIC_SIDE_NUM"));
            GridManager.SetDataValue(nRow, (int)TABLE_COL._2, SproLEMD.nNumFricSide);
            
            nRow = (int)TABLE_ROW._R_UNIT_WEIGHT_BACKFILL;
            GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow, nCol, TM._LS("IDS_CMD_SPRO_BACKFILLING_UNIT_WEIGHT"), SproLEMD.dBackFillDensity, D_UNITSYS._DENSITY);

            nRow = (int)TABLE_ROW._R_FRICTION_COEFF;
            GTS2D_adp.GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, nRow, nCol, TM._LS("IDS_CMD_SPRO_FRICTION_COFF"), SproLEMD.dFrictionCoeff);

            nRow = (int)TABLE_ROW._R_CONTACT_COHES;
            GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow, nCol, TM._LS("Contact Cohesion", "IDS_SWX_CONTACT_COHES"), SproLEMD.dContactCohes, D_UNITSYS._STRESS);
           
            nRow = (int)TABLE_ROW._R_CONTACT_FRIC_ANGLE;
            GTS2D_adp.GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, nRow, nCol, TM._LS("Contact Friction Angle", "IDS_SWX_CONTACT_FRIC_ANGLE"), SproLEMD.dContactFricAngle, D_UNITSYS._DEGREE);

            // Applies the enable state for the stored pullout mode so rows 12 to 15 start out
            // right. A code other than 0 or 1 matches neither case in UpdateByConsPoutF and leaves
            // the enable states unchanged.
            CONSIDER_POUT_F considerPoutF = (CONSIDER_POUT_F)SproLEMD.nConsiderPulloutF_StipFab;
            UpdateByConsPoutF(ref GridManager, considerPoutF);
        }
        /// <summary>
        /// Acts only on the pullout mode combo (row 9, column 2). The new mode is read back from
        /// the grid and rows 12 to 15 are enabled or disabled right away.
        /// </summary>
        static public void OnCellChanged(ref MAF.UI.Forms.Grid.GridEditManager GridManager, ref int nBeforeMethod, int rowIndex, int colIndex, object dataValue, string activeText)
        {
            if ((int)TABLE_ROW._R_CONSIDER_POUT_F == rowIndex && (int)TABLE_COL._2 == colIndex)
            {
                CONSIDER_POUT_F considerPoutF = (CONSIDER_POUT_F)GridManager.GetDataValue(rowIndex, colIndex);
                UpdateByConsPoutF(ref GridManager, considerPoutF);
            }
        }
        /// <summary>
        /// Copies one edited cell into the record, choosing the field by row alone; colIndex only
        /// selects the cell to read. The heading rows _R_GENERAL and _R_REINF_LOAD have no case and
        /// change nothing. The unboxing casts need a boxed Double, or a boxed Int32 for rows 5, 9
        /// and 11. Any other type throws InvalidCastException, and a null value throws
        /// NullReferenceException.
        /// </summary>
        static public void OnCellEditingComplete(ref MAF.UI.Forms.Grid.GridEditManager GridManager, ref T_SPRO_LEM_CS SproLEMD, int rowIndex, int colIndex)
        {
            TABLE_ROW rowIndex2 = (TABLE_ROW)rowIndex;
            object value = GridManager.GetDataValue(rowIndex, colIndex);
            switch (rowIndex2)
            {
                case TABLE_ROW._R_SPACING: SproLEMD.dSpacing = (System.Double)value; break;
                case TABLE_ROW._R_INIT_DIFF_WIDTH: SproLEMD.dDiffusionW = (System.Double)value; break;
                case TABLE_ROW._R_INIT_DIFF_ANGLE: SproLEMD.dDiffusionA = (System.Double)value; break;
                case TABLE_ROW._R_REINF_EFFECT: SproLEMD.nReinFEffect_StipFab = (System.Int32)value; break;
                case TABLE_ROW._R_LOAD_DIR_FACTOR: SproLEMD.dLoadDirFactor = (System.Double)value; break;
                case TABLE_ROW._R_TENSILE_F: SproLEMD.dYieldF = (System.Double)value; break;
                case TABLE_ROW._R_CONSIDER_POUT_F: SproLEMD.nConsiderPulloutF_StipFab = (System.Int32)value; break;
                case TABLE_ROW._R_WIDTH: SproLEMD.dWidth = (System.Double)value; break;
                case TABLE_ROW._R_NUM_FRIC_SIDE: SproLEMD.nNumFricSide = (System.Int32)value; break;
                case TABLE_ROW._R_UNIT_WEIGHT_BACKFILL: SproLEMD.dBackFillDensity = (System.Double)value; break;
                case TABLE_ROW._R_FRICTION_COEFF: SproLEMD.dFrictionCoeff = (System.Double)value; break;
                case TABLE_ROW._R_CONTACT_COHES: SproLEMD.dContactCohes = (System.Double)value; break;
                case TABLE_ROW._R_CONTACT_FRIC_ANGLE: SproLEMD.dContactFricAngle = (System.Double)value; break;
            }
        }
        static public void OnCheckBoxClick(ref MAF.UI.Forms.Grid.GridEditManager GridManager, ref T_SPRO_LEM_CS SproLEMD, int rowIndex, int colIndex)
        {
        }
        static public void OnCellButtonClicked(int rowIndex, int colIndex)
        {
        }

        /// <summary>
        /// Column 1 holds labels and column 2 holds values; column 3 is used only as the right end
        /// of covered ranges.
        /// </summary>
        private enum TABLE_COL
        {
            _1 = 1,
            _2 = 2,
            _3 = 3,
        }
        /// <summary>
        /// Rows after _R_TENSILE_F take the implicit values 9 to 15, so _R_CONTACT_FRIC_ANGLE is 15
        /// and shares that value with NUM. Adding a row means raising NUM, or GridRowGount will be
        /// too small.
        /// </summary>
        private enum TABLE_ROW
        {
            _R_GENERAL = 1,
            _R_SPACING = 2,
            _R_INIT_DIFF_WIDTH = 3,
            _R_INIT_DIFF_ANGLE = 4,
            _R_REINF_EFFECT = 5,
            _R_LOAD_DIR_FACTOR = 6,
            _R_REINF_LOAD = 7,
            _R_TENSILE_F = 8,
            _R_CONSIDER_POUT_F,
            _R_WIDTH,
            _R_NUM_FRIC_SIDE,
            _R_UNIT_WEIGHT_BACKFILL,
            _R_FRICTION_COEFF,
            _R_CONTACT_COHES,
            _R_CONTACT_FRIC_ANGLE,
            NUM = 15,
        }
        /// <summary>
        /// Codes stored in nReinFEffect_StipFab.
        /// </summary>
        private enum REINF_EFFECT
        {
            _INDEPENDENT = 0,
            _DEPENDENT = 1
        }
        /// <summary>
        /// Codes stored in nConsiderPulloutF_StipFab and switched on by UpdateByConsPoutF.
        /// </summary>
        private enum CONSIDER_POUT_F
        {
            _SIMPLE_CALC = 0,
            _DETAIL_CALC = 1
        }
        private enum NUM_FRIC_SIDE
        {
            _SIDE_1 = 0,
            _SIDE_2 = 1
        }

        /// <summary>
        /// Switches between two mutually exclusive input sets. Simple calculation enables backfill
        /// unit weight and friction coefficient (rows 12 and 13) and disables contact cohesion and
        /// contact friction angle (rows 14 and 15); detail calculation does the reverse. Each call
        /// passes the row together with column 1 to GridStyleHelper.
        /// </summary>
        static private void UpdateByConsPoutF(ref MAF.UI.Forms.Grid.GridEditManager GridManager, CONSIDER_POUT_F considerPoutF)
        {
            // The style helper works on the underlying GridModel, not on the edit manager.
            GridModel gridModel = GridManager.GetGridModel();
            int nCol = (int)TABLE_COL._1;

            switch (considerPoutF)
            {
                case CONSIDER_POUT_F._SIMPLE_CALC:
                {
                    GTS2D_adp.GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, (int)TABLE_ROW._R_UNIT_WEIGHT_BACKFILL, nCol, true);
                    GTS2D_adp.GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, (int)TABLE_ROW._R_FRICTION_COEFF, nCol, true);
                    GTS2D_adp.GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, (int)TABLE_ROW._R_CONTACT_COHES, nCol, false);
                    GTS2D_adp.GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, (int)TABLE_ROW._R_CONTACT_FRIC_ANGLE, nCol, false);
                } break;

                case CONSIDER_POUT_F._DETAIL_CALC:
                {
                    GTS2D_adp.GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, (int)TABLE_ROW._R_UNIT_WEIGHT_BACKFILL, nCol, false);
                    GTS2D_adp.GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, (int)TABLE_ROW._R_FRICTION_COEFF, nCol, false);
                    GTS2D_adp.GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, (int)TABLE_ROW._R_CONTACT_COHES, nCol, true);
                    GTS2D_adp.GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, (int)TABLE_ROW._R_CONTACT_FRIC_ANGLE, nCol, true);
                } break;
            }
        }
    }
}
