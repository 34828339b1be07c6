/*
 * Lays out, styles, fills and reads back a thirteen-row property grid for one
 * T_GMAT_MODEL_MODMH_CS record, one row per TABLE_ROW entry. The registration methods mark four
 * rows as check cells, merge two of those rows across columns 1 to 3 and make their checkboxes
 * editable. SetFEMGridTableData writes the record's values and flags row by row, and
 * GetFEMGridSaveData reads them back in the same order into a new record. OnFEMGridCellChanged
 * reacts to checkbox edits by enabling or disabling the dependent value cells. The write order,
 * the read order and the TABLE_ROW numbering must therefore stay aligned.
 */
using System;
using System.Drawing;
using System.ComponentModel;

using MAF.UI.Forms;
using System.Windows;
using System.Windows.Forms;
using MAF.UI.Forms.Grid;
using SGrid = Syncfusion.Windows.Forms.Grid;
using SSword = Microsoft.Office.Interop.Word;
using SExcel = Microsoft.Office.Interop.Excel;
using SOffice = Microsoft.Office;
using System.Data.Common;

using System.Data.SqlClient;
using GTS2D_adp;

namespace CymeVio
{
    internal class GridDHelperMODMH
	{

        #region Field(s)
        /// <summary>
        /// Holds 13, the value of the last TABLE_ROW entry. Because the rows are numbered 1 to 13
        /// with no gaps, it also equals the row count, so it must change if a row is added after
        /// _R_FRIC_ANGLE.
        /// </summary>
        private static int _nFEMGridRowGnt = (int)TABLE_ROW._R_FRIC_ANGLE;
        #endregion

        #region Public Structures

        /// <summary>
        /// Grid row numbers for each parameter, starting at 1. The handlers and registration
        /// methods use these as absolute rows. SetFEMGridTableData and GetFEMGridSaveData walk rows
        /// in this same sequence from a start row the caller gives, so reordering entries means
        /// reordering both methods.
        /// </summary>
        enum TABLE_ROW
        {
            _R_EC_LOADING       = 1  ,
            _R_EC_UNRELOADING       ,
            _R_REF_PRESSURE         ,
            _R_POWER_LOW_Q          ,
            _R_PER_VOID             ,
            _R_NOR_CONSOL_ST_RATIO  ,
            _R_D_ANGLE              , 
            _R_CONSIDER_CAP         ,
            _R_COMP_YIELD_ST        ,
            _R_CAP_COEFF            ,
            _R_SAFE_FACTOR          ,
            _R_COHESION             ,
            _R_FRIC_ANGLE           

        };
        #endregion


        #region Public Property(ies)

        public static int FEMGridRowGount
        {
            get { return _nFEMGridRowGnt; }
        }
        #endregion

        #region Public Function(s)
        /// <summary>
        /// Disables column 1 of row 1 and enables column 1 of rows 3 through 9; row 2 and rows from
        /// 10 on keep whatever state they had. The first loop runs once, since it stops before row
        /// 2.
        /// </summary>
        public static void SetCommonGridEnableStyle(ref Syncfusion.Windows.Forms.Grid.GridModel comGridModel)
        {
            int row1, row2;
            row1 = 1;
            row2 = 2;
            for (int j = row1; j < row2; j++)
            {
                GridStyleHelper.SetRowEnableDefaultStyle(ref comGridModel, j, 1, false);
            }
            row1 = 3;
            row2 = 10;
            for (int j = 3; j < 10; j++)
            {
                GridStyleHelper.SetRowEnableDefaultStyle(ref comGridModel, j, 1, true);
            }

        }
        public static void SetFEMGridSpecialCellRegister(ref MAF.UI.Forms.Grid.GridParam Param)
        {
            // The array size must match the four styles created below. A fifth style added without
            // raising this would throw IndexOutOfRangeException at arrRangeStyle[nCell].
            int nCellNgt = 4;
            int nCell = 0;
            SGrid.GridRangeStyle[] arrRangeStyle = new SGrid.GridRangeStyle[nCellNgt];

            //triaxial Ultimate Parameter
            GridStyleHelper.MakeCheckCellType_NumTypeValue(out arrRangeStyle[nCell], SGrid.GridRangeInfo.Cell((int)TABLE_ROW._R_D_ANGLE, 1));
            arrRangeStyle[nCell].StyleInfo.Description = TM._LS("팽창각", "IDS_CMD_GMAT_EXPANSION_ANGLE") + " (Ψ)";
            Param.m_aGridRangeStyles.Add(arrRangeStyle[nCell++]);

            GridStyleHelper.MakeCheckCellType_NumTypeValue(out arrRangeStyle[nCell], SGrid.GridRangeInfo.Cell((int)TABLE_ROW._R_CONSIDER_CAP, 1));
            arrRangeStyle[nCell].StyleInfo.Description = TM._LS("캡고려", "IDS_CMD_GMAT_CONSIDER_CAP");
            Param.m_aGridRangeStyles.Add(arrRangeStyle[nCell++]);
            SGrid.GridRangeInfo  rangeinfo;

            // The cap row holds only a checkbox, so columns 1 to 3 are merged into one covered
            // cell; the safety-factor row below is treated the same way.
            rangeinfo = SGrid.GridRangeInfo.Cells((int)TABLE_ROW._R_CONSIDER_CAP, 1,
                (int)TABLE_ROW._R_CONSIDER_CAP, 3);
            Param.m_aCoveredRangeInfo.Add(rangeinfo);

            GridStyleHelper.MakeCheckCellType_NumTypeValue(out arrRangeStyle[nCell], SGrid.GridRangeInfo.Cell((int)TABLE_ROW._R_CAP_COEFF, 1));
            arrRangeStyle[nCell].StyleInfo.Description = TM._LS("캡계수", "IDS_CMD_GMAT_CAP_COEFF") + "(α)";
            Param.m_aGridRangeStyles.Add(arrRangeStyle[nCell++]);


            GridStyleHelper.MakeCheckCellType_NumTypeValue(out arrRangeStyle[nCell], SGrid.GridRangeInfo.Cell((int)TABLE_ROW._R_SAFE_FACTOR, 1));
            arrRangeStyle[nCell].StyleInfo.Description = TM._LS("안전율(Mohr-Coulomb)계산", "IDS_CMD_GMAT_SAFETYCALC");
            Param.m_aGridRangeStyles.Add(arrRangeStyle[nCell++]);

            rangeinfo = SGrid.GridRangeInfo.Cells((int)TABLE_ROW._R_SAFE_FACTOR, 1,
               (int)TABLE_ROW._R_SAFE_FACTOR, 3);
            Param.m_aCoveredRangeInfo.Add(rangeinfo);

        }
        /// <summary>
        /// Clears read-only on the checkbox cell in column 1 of the four check rows registered
        /// above, so the user can toggle them.
        /// </summary>
        public static void SetFEMGridReadOnlyCell(ref MAF.UI.Forms.Grid.GridEditManager GridManager)
        {
            GridManager.SetReadOnly((int)(TABLE_ROW._R_D_ANGLE), 1, false);
            GridManager.SetReadOnly((int)(TABLE_ROW._R_CONSIDER_CAP), 1, false);
            GridManager.SetReadOnly((int)(TABLE_ROW._R_CAP_COEFF), 1, false);
            GridManager.SetReadOnly((int)(TABLE_ROW._R_SAFE_FACTOR), 1, false);
        }
        /// <summary>
        /// Writes one record into the grid starting at rowIndex and advances rowIndex by 13 in
        /// TABLE_ROW order; starting at 1, it ends at 14. Model must be a T_GMAT_MODEL_MODMH_CS,
        /// otherwise data is null and the first field read throws NullReferenceException.
        /// </summary>
        public static void SetFEMGridTableData(ref MAF.UI.Forms.Grid.GridEditManager GridManager, object Model, ref int rowIndex, ref int colIndex, int nDefaultHeight)
		{
            SGrid.GridModel gridModel = GridManager.GetGridModel();
            gdbAdapter.T_GMAT_MODEL_MODMH_CS data = Model as gdbAdapter.T_GMAT_MODEL_MODMH_CS;

            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rowIndex++, colIndex, TM._LS("탄성계수(재하)", "IDS_CMD_GMAT_ELASTIC_LOADING"), data.dElasticityCoeff_Loading, gdbAdapter.D_UNITSYS._STRESS);
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rowIndex++, colIndex, TM._LS("탄성계수(제하/재재하)", "IDS_CMD_GMAT_ELASTIC_UN_RE_LOADING"), data.dElasticityCoeff_UnReLoading, gdbAdapter.D_UNITSYS._STRESS);
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rowIndex++, colIndex, TM._LS("기준압", "IDS_CMD_GMAT_PRESSURE_STANDARD"), data.dReferencePressure, gdbAdapter.D_UNITSYS._STRESS);
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, rowIndex++, colIndex, TM._LS("Power Law 지수", "IDS_CMD_GMAT_POWER_LAW_Q"), data.dPowerLowQ);
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, rowIndex++, colIndex, TM._LS("공극률", "IDS_CMD_GMAT_POROSITY"), data.dPercentageOfVoid);
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, rowIndex++, colIndex, TM._LS("정규압밀 응력비", "IDS_CMD_GMAT_NORM_CONSOL_STRESS_RATIO"), data.dNormalConsolStressRatio);
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);

            
            //Elementary Parameter
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rowIndex, colIndex, data.bDilatancyAngle ? "1" : "0", data.dDilatancyAngle, gdbAdapter.D_UNITSYS._DEGREE);
            // The dilatancy row passes its flag as "1" or "0" in place of label text, so the check
            // cell holds the state. The value cell at colIndex + 1 is enabled and colored only
            // when the flag is set.
            gridModel[rowIndex, colIndex + 1].Enabled = data.bDilatancyAngle;
            GridStyleHelper.SetEnableBackColor(ref gridModel, rowIndex++, colIndex + 1, data.bDilatancyAngle);

            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            // The cap row shifts left by one: its label goes to colIndex - 1 and the flag into
            // colIndex, and the row has no value cell.
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, rowIndex++, colIndex - 1, TM._LS("캡고려", "IDS_CMD_GMAT_CONSIDER_CAP"), data.bConsiderCap ? "1" : "0");
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            // This sets the value cell of the next row, compressive yield stress, and ties it to
            // the cap flag.
            gridModel[rowIndex, colIndex + 1].Enabled = data.bConsiderCap;
            GridStyleHelper.SetEnableBackColor(ref gridModel, rowIndex, colIndex + 1, data.bConsiderCap);

            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rowIndex++, colIndex, TM._LS("압축항복응력", "IDS_CMD_GMAT_COMP_YIELD_STRESS"), data.dCompYieldStress, gdbAdapter.D_UNITSYS._STRESS);
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            gridModel[rowIndex, colIndex].Enabled = data.bConsiderCap;
            // The cap-coefficient value is enabled only when both flags are on, and it reads the
            // Enabled state just set on its flag cell. For example, cap on with the coefficient
            // flag off leaves it disabled.
            gridModel[rowIndex, colIndex + 1].Enabled = gridModel[rowIndex, colIndex].Enabled && data.bCapCoeff;
            GridStyleHelper.SetEnableBackColor(ref gridModel, rowIndex, colIndex + 1, gridModel[rowIndex, colIndex + 1].Enabled);

            // rowIndex is not advanced here, so the pre-increment in the next SetRowHeight call
            // moves to the safety-factor row.
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, rowIndex, colIndex, data.bCapCoeff ? "1" : "0", data.dCapCoeff);

            GridManager.SetRowHeight(++rowIndex, nDefaultHeight);
            // The safety-factor row gets only its flag, with no label or value.
            GridManager.SetDataValue(rowIndex++, colIndex, data.bSafetyFactor ? "1" : "0");

            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            // The cohesion and friction-angle value cells both follow bSafetyFactor.
            gridModel[rowIndex, colIndex+1].Enabled = data.bSafetyFactor;
            GridStyleHelper.SetEnableBackColor(ref gridModel, rowIndex, colIndex + 1, data.bSafetyFactor);

            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rowIndex++, colIndex, TM._LS("점착력(C)", "IDS_CMD_GMAT_COH"), data.dCohesion, gdbAdapter.D_UNITSYS._ELAST);
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            gridModel[rowIndex, colIndex + 1].Enabled = data.bSafetyFactor;
            GridStyleHelper.SetEnableBackColor(ref gridModel, rowIndex, colIndex + 1, data.bSafetyFactor);

            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rowIndex++, colIndex, TM._LS("내부마찰각(φ)", "IDS_CMD_GMAT_INTERFRICT"), data.dFrictionAngle, gdbAdapter.D_UNITSYS._DEGREE);
        }

        /// <summary>
        /// Reads a record back in the same 13-row order that SetFEMGridTableData writes, advancing
        /// rowIndex by 13, with flags read from colIndex - 1 and values from colIndex. A DBNull
        /// cell leaves the field at the new record's default. A non-null cell must already be a
        /// double for values or a string for flags, or the cast throws InvalidCastException. A flag
        /// is true only for the string "1".
        /// </summary>
        public static gdbAdapter.T_GMAT_MODEL_MODMH_CS GetFEMGridSaveData(ref MAF.UI.Forms.Grid.GridEditManager GridManager, ref int rowIndex, ref int colIndex)
        {
            gdbAdapter.T_GMAT_MODEL_MODMH_CS temp = new gdbAdapter.T_GMAT_MODEL_MODMH_CS();

            object tempObj;

            tempObj = GridManager.GetDataValue(rowIndex++, colIndex);
            if (tempObj != System.DBNull.Value)
                temp.dElasticityCoeff_Loading = (double)tempObj;
            tempObj = GridManager.GetDataValue(rowIndex++, colIndex);
            if (tempObj != System.DBNull.Value)
                temp.dElasticityCoeff_UnReLoading = (double)tempObj;
            tempObj = GridManager.GetDataValue(rowIndex++, colIndex);
            if (tempObj != System.DBNull.Value)
                temp.dReferencePressure = (double)tempObj;
            tempObj = GridManager.GetDataValue(rowIndex++, colIndex);
            if (tempObj != System.DBNull.Value)
                temp.dPowerLowQ = (double)tempObj;
            tempObj = GridManager.GetDataValue(rowIndex++, colIndex);
            if (tempObj != System.DBNull.Value)
                temp.dPercentageOfVoid = (double)tempObj;
            tempObj = GridManager.GetDataValue(rowIndex++, colIndex);
            if (tempObj != System.DBNull.Value)
                temp.dNormalConsolStressRatio = (double)tempObj;

            //Elemetrary Parameter
            tempObj = GridManager.GetDataValue(rowIndex, colIndex - 1);
            if (tempObj != System.DBNull.Value)
                temp.bDilatancyAngle = ((string)tempObj == "1") ? true : false;
            // The flag read above stays on the same row because the dilatancy row holds both a
            // flag and a value; rowIndex advances only after the value. The cap-coefficient row is
            // read the same way.
            tempObj = GridManager.GetDataValue(rowIndex++, colIndex);
            if (tempObj != System.DBNull.Value)
                temp.dDilatancyAngle = (double)tempObj;

            // The cap row holds only a flag, so it advances right away; the safety-factor row
            // below is read the same way.
            tempObj = GridManager.GetDataValue(rowIndex++, colIndex - 1);
            if (tempObj != System.DBNull.Value)
                temp.bConsiderCap = ((string)tempObj == "1") ? true : false;

            tempObj = GridManager.GetDataValue(rowIndex++, colIndex);
            if (tempObj != System.DBNull.Value)
                temp.dCompYieldStress = (double)tempObj;

            tempObj = GridManager.GetDataValue(rowIndex, colIndex-1);
            if (tempObj != System.DBNull.Value)
                temp.bCapCoeff = ((string)tempObj == "1") ? true : false;

            tempObj = GridManager.GetDataValue(rowIndex++, colIndex);
            if (tempObj != System.DBNull.Value)
                temp.dCapCoeff = (double)tempObj;

            tempObj = GridManager.GetDataValue(rowIndex++, colIndex - 1);
            if (tempObj != System.DBNull.Value)
                temp.bSafetyFactor = ((string)tempObj == "1") ? true : false;
            tempObj = GridManager.GetDataValue(rowIndex++, colIndex);
            if (tempObj != System.DBNull.Value)
                temp.dCohesion = (double)tempObj;
            tempObj = GridManager.GetDataValue(rowIndex++, colIndex);
            if (tempObj != System.DBNull.Value)
                temp.dFrictionAngle = (double)tempObj;
            return temp;
        }

        /// <summary>
        /// When the dilatancy checkbox at row 7, column 1 holds "0", this returns true and points
        /// rowIndex and colIndex at row 7, column 2, the dilatancy value cell. Otherwise it returns
        /// false and leaves both unchanged. A cell value that is not a string makes the cast throw,
        /// while null compares unequal and yields false.
        /// </summary>
        public static bool GetUltimate(SGrid.GridModel gridModel, ref int rowIndex, ref int colIndex)
        {
            if ((string)(gridModel[(int)TABLE_ROW._R_D_ANGLE, 1].CellValue) == "0")
            {
                rowIndex = (int)TABLE_ROW._R_D_ANGLE;
                colIndex = 1 + 1;
                return true;
            }
            return false;
        }

        #region OnChanged Handler
        /// <summary>
        /// Dispatches on which checkbox in column 1 changed and updates the dependent cells in
        /// column 2. Rows and columns are fixed TABLE_ROW numbers, so these rules reach the cells
        /// SetFEMGridTableData filled only when it started at row 1 with colIndex 1. dataValue is
        /// expected to be the string "1" or "0"; anything else counts as unchecked.
        /// </summary>
        public static void OnFEMGridCellChanged(GroundMaterial parentForm, ref MAF.UI.Forms.Grid.GridEditManager GridManager, int rowIndex, int colIndex, object dataValue, string activeText)
        {
            SGrid.GridModel gridModel = GridManager.GetGridModel();

            if (rowIndex == (int)TABLE_ROW._R_D_ANGLE && colIndex == 1)
            {
                SGrid.GridStyleInfo styleInfo = GridManager.GetCellStyleInfo((int)TABLE_ROW._R_D_ANGLE, 1 + 1); 

                styleInfo.Enabled = (((string)dataValue) == "1") ? true : false;
                styleInfo.BackColor = (styleInfo.Enabled == true) ? Color.White : SystemColors.Control;

                // When the box is cleared and the stored cell also reads "0", the value cell
                // receives the parent form's friction angle. This branch requires row 7 and column
                // 1, so the target is row 7, column 2.
                if (styleInfo.Enabled == false 
                    && (string)(gridModel[(int)TABLE_ROW._R_D_ANGLE, 1].CellValue) == "0")
                {
                    // Set Parent Form's Fric Angle
                    gridModel[rowIndex, colIndex + 1].CellValue = parentForm.GetFrictionAngle();

                    SGrid.GridStyleInfo tempStyleInfo = GridManager.GetCellStyleInfo((int)TABLE_ROW._R_D_ANGLE, 1 + 1);
                    GridStyleHelper.UpdateCellExpFormulaOnGeneralType(ref tempStyleInfo, 3, false);
                }
            }
            else if (rowIndex == (int)TABLE_ROW._R_CONSIDER_CAP && colIndex == 1)
            {
                // The cap checkbox drives three cells: the yield stress value (row 9, column 2),
                // the cap-coefficient checkbox (row 10, column 1) and the cap-coefficient value
                // (row 10, column 2).
                SGrid.GridStyleInfo cct = GridManager.GetCellStyleInfo((int)TABLE_ROW._R_COMP_YIELD_ST, 1 + 1); 
                SGrid.GridStyleInfo el = GridManager.GetCellStyleInfo((int)TABLE_ROW._R_CAP_COEFF, 1);
                SGrid.GridStyleInfo cc = GridManager.GetCellStyleInfo((int)TABLE_ROW._R_CAP_COEFF, 1 + 1);

                bool enable = ((string)dataValue == "1") ? true : false;
                bool en = ((string)(el.CellValue) == "1") ? true : false;

                GridStyleHelper.SetEnable(ref cct, enable);
                GridStyleHelper.SetEnableBackColor(ref cct, cct.Enabled);

                // The coefficient checkbox is enabled or disabled without any back-color change.
                GridStyleHelper.SetEnable(ref el, enable);

                // The coefficient value needs both boxes on. For example, turning cap on while the
                // coefficient box reads "0" leaves it disabled, and turning cap off disables it
                // whatever that box holds.
                GridStyleHelper.SetEnable(ref cc, !enable ? false : en);
                GridStyleHelper.SetEnableBackColor(ref cc, cc.Enabled);
            }
            else if (rowIndex == (int)TABLE_ROW._R_CAP_COEFF && colIndex == 1)
            {
                bool enabled = ((string)dataValue == "1") ? true : false;
                GridStyleHelper.SetCellEnableDefaultStyle(ref gridModel, rowIndex, 1 + 1, enabled);
            }
            else if (rowIndex == (int)TABLE_ROW._R_SAFE_FACTOR && colIndex == 1)
            {
                bool enabled = ((string)dataValue == "1") ? true : false;
                // The safety-factor box toggles the two rows beneath it, cohesion (row 12) and
                // friction angle (row 13), in column 2.
                GridStyleHelper.SetCellEnableDefaultStyle(ref gridModel, rowIndex + 1, 1 + 1, enabled);
                GridStyleHelper.SetCellEnableDefaultStyle(ref gridModel, rowIndex + 2, 1 + 1, enabled);
            }
        }
        #endregion

        #endregion
    }
}
