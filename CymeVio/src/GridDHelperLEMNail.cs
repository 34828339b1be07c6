/*
 * Drives a 17-row, three-column property grid for the nail and pile reinforcement settings held in
 * a T_SPRO_LEM_CS record. SetGridSpecialCellRegister only collects merged ranges, bold headers,
 * combo lists, a check cell and a push button into Param. SetTableData writes labels and current
 * values through GridManager and greys rows according to nTensShearMethod. The event handlers then
 * keep grid and record in step: OnCellChanged restyles rows when the method combo changes,
 * OnCellEditingComplete copies an edited value back, OnCheckBoxClick flips the from-QS flag, and
 * OnCellButtonClicked opens the shear-force function dialog.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using GTS2D_adp;
using CymeVio.Function;
using Syncfusion.Windows.Forms.Grid;
using System.Data;
using gdbAdapter;


namespace CymeVio
{
    /// <summary>
    /// All members are static and the class keeps no state of its own; everything lives in the grid
    /// objects and the record passed in.
    /// </summary>
    class GridDHelperLEMNail
    {
        /// <summary>
        /// Grid rows are 1-based with one setting per row. SetGridSpecialCellRegister uses the
        /// literal rows 1, 5, 6, 8 and 10 for merged ranges, and OnCheckBoxClick reads row 8 by
        /// number, so renumbering a member means updating those literals too.
        /// </summary>
        private enum TABLE_ROW
        {
            _R_GENERAL = 1,
            _R_SPACING = 2,
            _R_INIT_DIFF_WIDTH = 3,
            _R_INIT_DIFF_ANGLE = 4,
            _R_REINF_EFFECT = 5,
            _R_REINF_LOAD = 6,
            _R_TENSILE_F = 7,
            _R_TENSILE_SHEAR_METHOD = 8,
            _R_MIN_APPLIED_LENGTH = 9,
            _R_RCS_FORM_QS = 10,
            _R_EQUIV_RADIUS = 11,
            _R_PULL_OUT_F = 12,
            _R_SHEAR_F = 13,
            _R_SHEAR_F_FUNC = 14,
            _R_PLASTIC_MOMENT = 15,
            _R_FLEX_STIFF = 16,
            _R_CRITICAL_ANGLE = 17,

            /// <summary>
            /// NUM is the row count reported by GridRowGount and must equal the last row value;
            /// adding a row after _R_CRITICAL_ANGLE means raising it as well.
            /// </summary>
            NUM = 17,
        }
        /// <summary>
        /// Column 1 holds each row's label and column 2 holds the value cell for most rows. The
        /// method combo sits in column 3, and column 3 of the shear-force function row is a button.
        /// </summary>
        private enum TABLE_COL
        {
            _1 = 1,
            _2 = 2,
            _3 = 3,
        }
        /// <summary>
        /// Values stored in nReinFEffect_Common and offered by the combo at row 5, column 2.
        /// </summary>
        private enum REINF_EFFECT
        {
            _INDEPENDENT = 0,
            _DEPENDENT
        }
        /// <summary>
        /// Values stored in nTensShearMethod. This choice drives which rows are enabled: 0 enables
        /// the pull-out and shear-force rows, 1 and 2 enable plastic moment and flexural stiffness,
        /// and only 2 enables the critical angle.
        /// </summary>
        private enum TENS_SHEAR_APPMETHOD
        {
            _NAIL = 0,
            _PILE,
            _NAIL_PILE,
        }
        /// <summary>
        /// Returns 17, so the caller can size the grid to match TABLE_ROW.
        /// </summary>
        public static int GridRowGount { get { return (int)TABLE_ROW.NUM; } }

        public static void SetGridSpecialCellRegister(ref MAF.UI.Forms.Grid.GridParam Param, ref T_SPRO_LEM_CS SproLEMD)
        {
            // Rows 1, 6 and 10 span all three columns, and row 5 joins columns 2 and 3 for its
            // combo. Row 8 joins columns 1 and 2 for its label, which leaves column 3 free for the
            // method combo.
            GridRangeInfo info = GridRangeInfo.Cells(1, 1, 1, 3); // general = one column
            Param.m_aCoveredRangeInfo.Add(info);
            info = GridRangeInfo.Cells(5, 2, 5, 3); // reinf effect = two column
            Param.m_aCoveredRangeInfo.Add(info);
            info = GridRangeInfo.Cells(6, 1, 6, 3); // reinf applied = one column
            Param.m_aCoveredRangeInfo.Add(info);
            info = GridRangeInfo.Cells(8, 1, 8, 2); // shear method = one column
            Param.m_aCoveredRangeInfo.Add(info);
            info = GridRangeInfo.Cells(10, 1, 10, 3); // rcs from qs = one column
            Param.m_aCoveredRangeInfo.Add(info);
            GridRangeStyle style = null;

            GridStyleHelper.MakeStaticCellType_RegularFont(out style, GridRangeInfo.Cell(1, 1), TM._LS("IDS_GENERAL"));
            style.StyleInfo.Font.Bold = true;
            Param.m_aGridRangeStyles.Add(style);
            GridStyleHelper.MakeStaticCellType_RegularFont(out style, GridRangeInfo.Cell(6, 1), TM._LS("Reinforcement Load", "IDS_SWX_REINF_LOAD"));
            style.StyleInfo.Font.Bold = true;
            Param.m_aGridRangeStyles.Add(style);

            // Each combo table pairs an int value column with a display string. The value, not the
            // text, is what SetTableData writes and what OnCellEditingComplete unboxes as int.
            DataTable dtReinEffect = new DataTable("Reinf. Effect of FS eq.");
            dtReinEffect.Columns.Add(new DataColumn("value", typeof(int)));
            dtReinEffect.Columns.Add(new DataColumn("display", typeof(string)));
            dtReinEffect.Rows.Add((int)REINF_EFFECT._INDEPENDENT, TM._LS("IDS_CMD_INDEPENDENT"));
            dtReinEffect.Rows.Add((int)REINF_EFFECT._DEPENDENT, TM._LS("IDS_CMD_DEPENDENT"));
            GridStyleHelper.MakeComboCellType_Exclusive(out style, GridRangeInfo.Cell((int)TABLE_ROW._R_REINF_EFFECT, 2), typeof(int));
            style.StyleInfo.DataSource = dtReinEffect;
            Param.m_aGridRangeStyles.Add(style);

            DataTable dtShearTensMethod = new DataTable("tension/shear method");
            dtShearTensMethod.Columns.Add(new DataColumn("value", typeof(int)));
            dtShearTensMethod.Columns.Add(new DataColumn("display", typeof(string)));
            // The list order follows TENS_SHEAR_APPMETHOD, so a stored 0, 1 or 2 selects Nail,
            // Pile or Nail/Pile.
            dtShearTensMethod.Rows.Add((int)TENS_SHEAR_APPMETHOD._NAIL, "Nail");
            dtShearTensMethod.Rows.Add((int)TENS_SHEAR_APPMETHOD._PILE, "Pile");
            dtShearTensMethod.Rows.Add((int)TENS_SHEAR_APPMETHOD._NAIL_PILE, "Nail/Pile");
            GridStyleHelper.MakeComboCellType_Exclusive(out style, GridRangeInfo.Cell((int)TABLE_ROW._R_TENSILE_SHEAR_METHOD, 3), typeof(int));
            style.StyleInfo.DataSource = dtShearTensMethod;
            Param.m_aGridRangeStyles.Add(style);

            // check cell..
            GridStyleHelper.MakeCheckCellType_NumTypeValue(out style, GridRangeInfo.Cell((int)TABLE_ROW._R_RCS_FORM_QS, 1));
            style.StyleInfo.Description = TM._LS("IDS_CMD_SPRO_QS_RCS_CALC"); // description..
            Param.m_aGridRangeStyles.Add(style);

            #region shear force function

            DBAdapter DBAdp = DBAdapter.GetDocPoint();
            // Without a database connection the method stops here, so the shear-force function
            // combo and its button are never registered.
            if (!DBAdp.isConnectDB()) { return; }

            DataTable dtFuncME_F = new DataTable("Shear Force Function");
            // Keys are uint, so the SffcK value written by SetTableData and the (uint) unbox in
            // OnCellEditingComplete must use the same type.
            dtFuncME_F.Columns.Add(new DataColumn("value", typeof(uint)));
            dtFuncME_F.Columns.Add(new DataColumn("display", typeof(String)));
            // Key 0 is the first entry and stands for no function selected.
            dtFuncME_F.Rows.Add(0, TM._LS("없음", "IDS_NONE"));
            uint[] arrKey = null;
            // Only keys whose record GetSffc loads successfully get a row; other keys are skipped.
            // A count of zero leaves just the none entry.
            if (DBAdp.attrAdapter.GetSffcKeyList(out arrKey) > 0)
            {
                // A single T_SFFC_CS instance is filled again for each key, and its name is added
                // to the table right after each load.
                T_SFFC_CS diaData = new T_SFFC_CS();
                foreach (uint tempKey in arrKey)
                {
                    if (DBAdp.attrAdapter.GetSffc(tempKey, diaData))
                    {
                        dtFuncME_F.Rows.Add(tempKey, diaData.strName);
                    }
                }
            }
            GridStyleHelper.MakeComboCellType_Exclusive(out style, GridRangeInfo.Cell((int)TABLE_ROW._R_SHEAR_F_FUNC, 2), typeof(uint));
            style.StyleInfo.DataSource = dtFuncME_F;
            Param.m_aGridRangeStyles.Add(style);

            // Column 3 of the function row is the push button that OnCellButtonClicked answers.
            GridStyleHelper.MakePushButtonCellType_Raised(out style, GridRangeInfo.Cell((int)TABLE_ROW._R_SHEAR_F_FUNC, 3), "..."); // button
            Param.m_aGridRangeStyles.Add(style);

            #endregion
        }

        /// <summary>
        /// Writes labels in column 1 and current values, then sets enable styles row by row from
        /// nTensShearMethod. OnCellChanged repeats the same per-method rules, so a change to one
        /// must be mirrored in the other.
        /// </summary>
        public static void SetTableData(ref MAF.UI.Forms.Grid.GridEditManager GridManager, T_SPRO_LEM_CS SproLEMD)
        {
            int col = (int)TABLE_COL._1;
            int row = (int)TABLE_ROW._R_GENERAL;
            GridManager.SetDataValue(row, col, TM._LS("IDS_GENERAL"));

            row = (int)TABLE_ROW._R_SPACING;
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, row, col, TM._LS("IDS_CMD_SPRO_STIFFENER_GAP"), SproLEMD.dSpacing, D_UNITSYS._LENGTH);

            row = (int)TABLE_ROW._R_INIT_DIFF_WIDTH;
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, row, col, TM._LS("IDS_CMD_SPRO_INITIAL_DIFFUSION_WIDTH"), SproLEMD.dDiffusionW, D_UNITSYS._LENGTH);

            row = (int)TABLE_ROW._R_INIT_DIFF_ANGLE;
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, row, col, TM._LS("IDS_CMD_SPRO_INITIAL_DIFFUSION_ANGLE"), SproLEMD.dDiffusionA, D_UNITSYS._DEGREE);

            row = (int)TABLE_ROW._R_REINF_EFFECT;
            GridManager.SetDataValue(row, col, TM._LS("Reinf. Effect of FS eq.", "IDS_SWX_REINF_EFFECT"));
            GridManager.SetDataValue(row, (int)TABLE_COL._2, SproLEMD.nReinFEffect_Common);

            row = (int)TABLE_ROW._R_REINF_LOAD;
            GridManager.SetDataValue(row, col, TM._LS("Reinforcement Load", "IDS_SWX_REINF_LOAD"));

            row = (int)TABLE_ROW._R_TENSILE_F;
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, row, col, TM._LS("IDS_CMD_SPRO_TENSION"), SproLEMD.dYieldF, D_UNITSYS._FORCE);

            GridModel gm = GridManager.GetGridModel();

            row = (int)TABLE_ROW._R_TENSILE_SHEAR_METHOD;
            GridManager.SetDataValue(row, col, TM._LS("IDS_CMD_SPRO_TENSHEAR_METHOD"));
            // The method value goes to column 3 because columns 1 and 2 of this row are merged for
            // the label.
            GridManager.SetDataValue(row, (int)TABLE_COL._3, SproLEMD.nTensShearMethod);
            GridStyleHelper.SetEnableBackColor(ref gm, row, (int)TABLE_COL._3, true);

            // Here bNailMethod is true when the method is Pile or Nail/Pile. For example,
            // nTensShearMethod 1 gives true, so the minimum applied length row is enabled and the
            // QS row is forced below.
            bool bNailMethod = (SproLEMD.nTensShearMethod != (int)TENS_SHEAR_APPMETHOD._NAIL) ? true : false;
            row = (int)TABLE_ROW._R_MIN_APPLIED_LENGTH;
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, row, col, TM._LS("IDS_CMD_SPRO_MIN_LENGTH"), SproLEMD.dMinLength, D_UNITSYS._LENGTH);
            GridStyleHelper.SetRowEnableDefaultStyle(ref gm, row, (int)TABLE_COL._1, bNailMethod);

            row = (int)TABLE_ROW._R_RCS_FORM_QS;
            // For Pile and Nail/Pile the from-QS box is forced to checked, its row is disabled and
            // the record's bFromQS is set to true. For Nail the row stays editable and shows the
            // stored flag as "1" or "0".
            if (bNailMethod)
            {
                SproLEMD.bFromQS = bNailMethod;
                GridManager.SetDataValue(row, col, 1);
                GridStyleHelper.SetRowEnableDefaultStyle(ref gm, row, (int)TABLE_COL._1, !bNailMethod);
            }
            else
            {
                GridStyleHelper.SetRowEnableDefaultStyle(ref gm, row, (int)TABLE_COL._1, !bNailMethod);
                GridManager.SetDataValue(row, col, SproLEMD.bFromQS ? "1" : "0");
                GridStyleHelper.SetCellEnableDefaultStyle(ref gm, row, (int)TABLE_COL._2, SproLEMD.bFromQS);
            }
            if (SproLEMD.nTensShearMethod == (int)TENS_SHEAR_APPMETHOD._NAIL_PILE) // also forced to be checked.
            {
                GridStyleHelper.SetEnableTextColor(ref gm, row, col, true);
            }

            // This is read after the forcing above, so for Pile and Nail/Pile it is true and the
            // equivalent radius value cell is enabled.
            bool bFromQS = SproLEMD.bFromQS;
            row = (int)TABLE_ROW._R_EQUIV_RADIUS;
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, row, col, TM._LS("IDS_CMD_SPRO_EQUIV_RADIUS"), SproLEMD.dEqRadius, D_UNITSYS._LENGTH);
            GridStyleHelper.SetCellEnableDefaultStyle(ref gm, row, (int)TABLE_COL._2, bFromQS);

            // bNailMethod is reassigned and now means the opposite of before: it is true only for
            // Nail (0).
            bNailMethod = (SproLEMD.nTensShearMethod == (int)TENS_SHEAR_APPMETHOD._NAIL) ? true : false;
            // The pull-out row is enabled only for Nail. Within it, the value cell is editable
            // only when from-QS is off, the opposite of the equivalent radius cell.
            row = (int)TABLE_ROW._R_PULL_OUT_F;
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, row, col, TM._LS("IDS_CMD_SPRO_IMPSEAL"), SproLEMD.dRCS, D_UNITSYS._UNITLOAD);
            GridStyleHelper.SetRowEnableDefaultStyle(ref gm, row, (int)TABLE_COL._1, bNailMethod); // gray the row.
            GridStyleHelper.SetCellEnableDefaultStyle(ref gm, row, (int)TABLE_COL._2, !bFromQS); // display color of edit cell

            row = (int)TABLE_ROW._R_SHEAR_F;
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, row, col, TM._LS("IDS_CMD_SPRO_SHEAR_FORCE"), SproLEMD.dImposeSF, D_UNITSYS._FORCE);
            GridStyleHelper.SetRowEnableDefaultStyle(ref gm, row, (int)TABLE_COL._1, bNailMethod);

            #region shear force function

            DBAdapter DBAdp = DBAdapter.GetDocPoint();
            // Without a database connection the shear-force function row keeps its default style.
            if (DBAdp.isConnectDB())
            {

            row = (int)TABLE_ROW._R_SHEAR_F_FUNC;
            GridManager.SetDataValue(row, col, TM._LS("IDS_CMD_SPRO_SHEAR_FORCE_FUNCTION"));
            // SffcK is matched against the uint keys of the combo list, where 0 is the none entry.
            GridManager.SetDataValue(row, (int)TABLE_COL._2, SproLEMD.SffcK);

            GridStyleHelper.SetRowEnableDefaultStyle(ref gm, row, (int)TABLE_COL._1, bNailMethod);
            GridStyleHelper.SetClickable(ref gm, row, (int)TABLE_COL._3, bNailMethod); // button
            }

            #endregion

            // Plastic moment and flexural stiffness are enabled for Pile and Nail/Pile, the
            // complement of the Nail-only rows above.
            bool bNailRowGray = !bNailMethod;
            row = (int)TABLE_ROW._R_PLASTIC_MOMENT;
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, row, col, TM._LS("IDS_CMD_SPRO_PLASTIC_MOMENT"), SproLEMD.dPlasticMoment, D_UNITSYS._MOMENT);
            GridStyleHelper.SetRowEnableDefaultStyle(ref gm, row, (int)TABLE_COL._1, bNailRowGray);

            row = (int)TABLE_ROW._R_FLEX_STIFF;
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, row, col, TM._LS("IDS_CMD_SPRO_FLEXRIGID"), SproLEMD.dFlexRigid, D_UNITSYS._ROWEIGHT);
            GridStyleHelper.SetRowEnableDefaultStyle(ref gm, row, (int)TABLE_COL._1, bNailRowGray);

            // The critical angle row is enabled only for Nail/Pile (2).
            bNailMethod = (SproLEMD.nTensShearMethod == (int)TENS_SHEAR_APPMETHOD._NAIL_PILE);
            row = (int)TABLE_ROW._R_CRITICAL_ANGLE;
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, row, col, TM._LS("IDS_CMD_SPRO_CRITICAL_ANGLE"), SproLEMD.dCriticalAngle, D_UNITSYS._DEGREE);
            GridStyleHelper.SetRowEnableDefaultStyle(ref gm, row, (int)TABLE_COL._1, bNailMethod);
        }

        /// <summary>
        /// Reacts only to the method combo at row 8, column 3 and ignores other cells. It restyles
        /// rows to match the new method but does not write to the record; nTensShearMethod is set
        /// in OnCellEditingComplete. nBeforeMethod receives the new method even when the value is
        /// outside 0 to 2 and matches no case.
        /// </summary>
        public static void OnCellChanged(ref MAF.UI.Forms.Grid.GridEditManager GridManager, ref int nBeforeMethod,
            int rowIndex, int colIndex, object dataValue, string activeText)
        {
            if (rowIndex == (int)TABLE_ROW._R_TENSILE_SHEAR_METHOD && colIndex == (int)TABLE_COL._3)
            {
                TENS_SHEAR_APPMETHOD methodType = (TENS_SHEAR_APPMETHOD)GridManager.GetDataValue(rowIndex, colIndex);

                GridModel gmodel = GridManager.GetGridModel();
                int col = (int)TABLE_COL._1;

                switch (methodType)
                {
                    case TENS_SHEAR_APPMETHOD._NAIL:
                        {
                            GridStyleHelper.SetRowEnableDefaultStyle(ref gmodel, (int)TABLE_ROW._R_MIN_APPLIED_LENGTH, col, false);
                            GridStyleHelper.SetRowEnableDefaultStyle(ref gmodel, (int)TABLE_ROW._R_RCS_FORM_QS, col, true);
                            // Clickability is restored here because the Nail/Pile case turns the
                            // check cell off.
                            GridStyleHelper.SetClickable(ref gmodel, (int)TABLE_ROW._R_RCS_FORM_QS, (int)TABLE_COL._1, true);
                            GridStyleHelper.SetRowEnableDefaultStyle(ref gmodel, (int)TABLE_ROW._R_PULL_OUT_F, col, true);
                            GridStyleHelper.SetRowEnableDefaultStyle(ref gmodel, (int)TABLE_ROW._R_SHEAR_F, col, true);
                            GridStyleHelper.SetRowEnableDefaultStyle(ref gmodel, (int)TABLE_ROW._R_SHEAR_F_FUNC, col, true);
                            GridStyleHelper.SetClickable(ref gmodel, (int)TABLE_ROW._R_SHEAR_F_FUNC, (int)TABLE_COL._3, true); // button
                            GridStyleHelper.SetRowEnableDefaultStyle(ref gmodel, (int)TABLE_ROW._R_PLASTIC_MOMENT, col, false);
                            GridStyleHelper.SetRowEnableDefaultStyle(ref gmodel, (int)TABLE_ROW._R_FLEX_STIFF, col, false);
                            GridStyleHelper.SetRowEnableDefaultStyle(ref gmodel, (int)TABLE_ROW._R_CRITICAL_ANGLE, col, false);
                            // Nail keeps the from-QS box at its current value. After a switch from
                            // Pile, which forced it to 1, it still reads "1", so the equivalent
                            // radius cell is enabled and the pull-out value cell stays grey.
                            bool bFromQS = (GridManager.GetCellText((int)TABLE_ROW._R_RCS_FORM_QS, col) == "1");
                            GridStyleHelper.SetCellEnableDefaultStyle(ref gmodel, (int)TABLE_ROW._R_EQUIV_RADIUS, (int)TABLE_COL._2, bFromQS);
                            GridStyleHelper.SetCellEnableDefaultStyle(ref gmodel, (int)TABLE_ROW._R_PULL_OUT_F, (int)TABLE_COL._2, !bFromQS);
                            break;
                        }
                    case TENS_SHEAR_APPMETHOD._PILE:
                        {
                            GridStyleHelper.SetRowEnableDefaultStyle(ref gmodel, (int)TABLE_ROW._R_MIN_APPLIED_LENGTH, col, true);
                            // Writing 1 to column 1 ticks the from-QS box; under Pile the whole
                            // row is then greyed, so it cannot be changed.
                            GridManager.SetDataValue((int)TABLE_ROW._R_RCS_FORM_QS, 1, 1); // force checek..
                            GridStyleHelper.SetRowEnableDefaultStyle(ref gmodel, (int)TABLE_ROW._R_RCS_FORM_QS, col, false);
                            GridStyleHelper.SetRowEnableDefaultStyle(ref gmodel, (int)TABLE_ROW._R_EQUIV_RADIUS, col, true);
                            GridStyleHelper.SetRowEnableDefaultStyle(ref gmodel, (int)TABLE_ROW._R_PULL_OUT_F, col, false);
                            GridStyleHelper.SetRowEnableDefaultStyle(ref gmodel, (int)TABLE_ROW._R_SHEAR_F, col, false);
                            GridStyleHelper.SetRowEnableDefaultStyle(ref gmodel, (int)TABLE_ROW._R_SHEAR_F_FUNC, col, false);
                            GridStyleHelper.SetClickable(ref gmodel, (int)TABLE_ROW._R_SHEAR_F_FUNC, (int)TABLE_COL._3, false); // button
                            GridStyleHelper.SetRowEnableDefaultStyle(ref gmodel, (int)TABLE_ROW._R_PLASTIC_MOMENT, col, true);
                            GridStyleHelper.SetRowEnableDefaultStyle(ref gmodel, (int)TABLE_ROW._R_FLEX_STIFF, col, true);
                            GridStyleHelper.SetRowEnableDefaultStyle(ref gmodel, (int)TABLE_ROW._R_CRITICAL_ANGLE, col, false);
                            break;
                        }
                    case TENS_SHEAR_APPMETHOD._NAIL_PILE:
                        {
                            GridStyleHelper.SetRowEnableDefaultStyle(ref gmodel, (int)TABLE_ROW._R_MIN_APPLIED_LENGTH, col, true);
                            GridManager.SetDataValue((int)TABLE_ROW._R_RCS_FORM_QS, 1, 1); // force checek..
                            // Unlike Pile, the row keeps its normal style, but the check cell is
                            // disabled and made unclickable. It shows as checked yet cannot be
                            // toggled, matching the enabled text colour SetTableData gives it.
                            GridStyleHelper.SetRowEnableDefaultStyle(ref gmodel, (int)TABLE_ROW._R_RCS_FORM_QS, col, true);
                            GridStyleHelper.SetEnable(ref gmodel, (int)TABLE_ROW._R_RCS_FORM_QS, (int)TABLE_COL._1, false); // no click..
                            GridStyleHelper.SetClickable(ref gmodel, (int)TABLE_ROW._R_RCS_FORM_QS, (int)TABLE_COL._1, false); // no click..
                            GridStyleHelper.SetRowEnableDefaultStyle(ref gmodel, (int)TABLE_ROW._R_EQUIV_RADIUS, col, true);
                            GridStyleHelper.SetRowEnableDefaultStyle(ref gmodel, (int)TABLE_ROW._R_PULL_OUT_F, col, false);
                            GridStyleHelper.SetRowEnableDefaultStyle(ref gmodel, (int)TABLE_ROW._R_SHEAR_F, col, false);
                            GridStyleHelper.SetRowEnableDefaultStyle(ref gmodel, (int)TABLE_ROW._R_SHEAR_F_FUNC, col, false);
                            GridStyleHelper.SetClickable(ref gmodel, (int)TABLE_ROW._R_SHEAR_F_FUNC, (int)TABLE_COL._3, false); // button
                            GridStyleHelper.SetRowEnableDefaultStyle(ref gmodel, (int)TABLE_ROW._R_PLASTIC_MOMENT, col, true);
                            GridStyleHelper.SetRowEnableDefaultStyle(ref gmodel, (int)TABLE_ROW._R_FLEX_STIFF, col, true);
                            GridStyleHelper.SetRowEnableDefaultStyle(ref gmodel, (int)TABLE_ROW._R_CRITICAL_ANGLE, col, true);
                            break;
                        }
                }
                // Handed back to the caller after restyling; this method never reads the incoming
                // value.
                nBeforeMethod = (int)methodType;
            }
        }

        /// <summary>
        /// Copies the edited cell's value into the matching record field, chosen by row. Rows 1, 6
        /// and 10 have no case and change nothing, and colIndex only picks which cell is read. Each
        /// cast unboxes, so the cell must hold exactly the listed type (double, int or uint), or an
        /// InvalidCastException is thrown.
        /// </summary>
        public static void OnCellEditingComplete(ref MAF.UI.Forms.Grid.GridEditManager GridManager, ref T_SPRO_LEM_CS SproLEMD, int rowIndex, int colIndex)
        {
            TABLE_ROW index = (TABLE_ROW)rowIndex;
            object tempData = GridManager.GetDataValue(rowIndex, colIndex);
            switch (index)
            {
                case TABLE_ROW._R_SPACING:
                    SproLEMD.dSpacing = (double)tempData;
                    break;
                case TABLE_ROW._R_INIT_DIFF_WIDTH:
                    SproLEMD.dDiffusionW = (double)tempData;
                    break;
                case TABLE_ROW._R_INIT_DIFF_ANGLE:
                    SproLEMD.dDiffusionA = (double)tempData;
                    break;
                case TABLE_ROW._R_REINF_EFFECT:
                    SproLEMD.nReinFEffect_Common = (int)tempData;
                    break;
                case TABLE_ROW._R_TENSILE_F:
                    SproLEMD.dYieldF = (double)tempData;
                    break;
                case TABLE_ROW._R_TENSILE_SHEAR_METHOD:
                    SproLEMD.nTensShearMethod = (int)tempData;
                    break;
                case TABLE_ROW._R_MIN_APPLIED_LENGTH:
                    SproLEMD.dMinLength = (double)tempData;
                    break;
                case TABLE_ROW._R_EQUIV_RADIUS:
                    SproLEMD.dEqRadius = (double)tempData;
                    break;
                case TABLE_ROW._R_PULL_OUT_F:
                    SproLEMD.dRCS = (double)tempData;
                    break;
                case TABLE_ROW._R_SHEAR_F:
                    SproLEMD.dImposeSF = (double)tempData;
                    break;
                case TABLE_ROW._R_SHEAR_F_FUNC:
                    // The combo stores uint keys, so the value unboxes as uint; 0 selects the none
                    // entry.
                    SproLEMD.SffcK = (uint)tempData;
                    break;
                case TABLE_ROW._R_PLASTIC_MOMENT:
                    SproLEMD.dPlasticMoment = (double)tempData;
                    break;
                case TABLE_ROW._R_FLEX_STIFF:
                    SproLEMD.dFlexRigid = (double)tempData;
                    break;
                case TABLE_ROW._R_CRITICAL_ANGLE:
                    SproLEMD.dCriticalAngle = (double)tempData;
                    break;
            }
        }

        /// <summary>
        /// Handles only the from-QS check cell. Row 8, column 3 is the method combo, read by
        /// literal numbers. Under Pile or Nail/Pile the box is forced checked, so a click there
        /// changes nothing.
        /// </summary>
        public static void OnCheckBoxClick(ref MAF.UI.Forms.Grid.GridEditManager GridManager, ref T_SPRO_LEM_CS SproLEMD,
            int rowIndex, int colIndex)
        {
            TABLE_ROW index = (TABLE_ROW)rowIndex;
            if (index == TABLE_ROW._R_RCS_FORM_QS)
            {
                int nCurTensMethod = (int)GridManager.GetDataValue(8, 3);
                if (nCurTensMethod == (int)TENS_SHEAR_APPMETHOD._PILE) return;
                if (nCurTensMethod == (int)TENS_SHEAR_APPMETHOD._NAIL_PILE) return;
                // The stored value is taken as the state before the click and inverted; for
                // example, "0" gives true. The record flag is updated here because
                // OnCellEditingComplete has no case for this row.
                string value = GridManager.GetDataValue(rowIndex, colIndex).ToString();
                bool bFromQS = (value == "1") ? true : false;
                GridModel gmodel = GridManager.GetGridModel();
                SproLEMD.bFromQS = !bFromQS;
                bFromQS = !bFromQS;
                // After the toggle, the equivalent radius value cell is enabled when from-QS is
                // on, and the pull-out value cell is enabled when it is off.
                GridStyleHelper.SetCellEnableDefaultStyle(ref gmodel, (int)TABLE_ROW._R_EQUIV_RADIUS, (int)TABLE_COL._2, bFromQS);
                GridStyleHelper.SetCellEnableDefaultStyle(ref gmodel, (int)TABLE_ROW._R_PULL_OUT_F, (int)TABLE_COL._2, !bFromQS);
            }
        }

        /// <summary>
        /// Opens ShearForceFunction modally only for the button at row 14, column 3, and disposes
        /// it once the dialog closes.
        /// </summary>
        public static void OnCellButtonClicked(int rowIndex, int colIndex)
        {
            if (rowIndex == (int)TABLE_ROW._R_SHEAR_F_FUNC && colIndex == (int)TABLE_COL._3)
            {
                ShearForceFunction ff = new ShearForceFunction();
                ff.ShowDialog();
                ff.Dispose();
            }
        }
    }
}
