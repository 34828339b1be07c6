/*
 * Static helpers lay out, fill and read back a six-row, three-column grid for a T_SPRO_LEM_CS
 * record. SetGridSpecialCellRegister adds the merged, bold header rows to a GridParam before it is
 * imported. SetTableData writes the labels and values. OnCellEditingComplete copies each edited
 * value back into the record by row. The enum values double as grid indices, so the grid's data
 * must start at row 1 and column 1.
 */
using Syncfusion.Windows.Forms.Grid;
using GTS2D_adp;
using MAF.UI.Forms.Grid;
using gdbAdapter;
namespace CymeVio
{
    class GridDHelperLEMStrt
    {
        /// <summary>
        /// Column indices in the grid, starting at 1.
        /// </summary>
        enum TABLE_COL
        {
            _1 = 1,
            _2 = 2,
            _3 = 3
        }

        /// <summary>
        /// Starts at 1 so each member equals its grid row index. NUM aliases the last row, giving a
        /// count of 6.
        /// </summary>
        enum TABLE_ROW
        {
            _R_GENERAL = 1,
            _R_SPACING,
            _R_INIT_DIFF_WIDTH,
            _R_INIT_DIFF_ANGLE,
            _R_REINF_LOAD,
            _R_COMP_STRENGTH,
            NUM = _R_COMP_STRENGTH
        };

        enum REINF_EFFECT
        {
            _INDEPENDENT,
            _DEPENDENT
        };



        /// <summary>
        /// Returns 6, the number of data rows, taken from NUM.
        /// </summary>
        public static int GridRowGount
        {
            get { return (int)TABLE_ROW.NUM; }
        }

        public static void SetGridSpecialCellRegister(ref GridParam Param, ref T_SPRO_LEM_CS SproLEMD)
        {
            GridRangeInfo rangeInfo = null;
            GridRangeStyle gridStyle = null;

            // Row 1 (General) and row 5 (Reinforcement Load) span columns 1 to 3 and act as
            // section headings.
            rangeInfo = GridRangeInfo.Cells((int)TABLE_ROW._R_GENERAL, (int)TABLE_COL._1,
                (int)TABLE_ROW._R_GENERAL, (int)TABLE_COL._3);
            Param.m_aCoveredRangeInfo.Add(rangeInfo);

            rangeInfo = GridRangeInfo.Cells((int)TABLE_ROW._R_REINF_LOAD, (int)TABLE_COL._1,
                (int)TABLE_ROW._R_REINF_LOAD, (int)TABLE_COL._3);
            Param.m_aCoveredRangeInfo.Add(rangeInfo);


            // style
            // [General], [Reinforcement Load] 병합된 셀
            GridStyleHelper.MakeStaticCellType_RegularFont(out gridStyle,
                 GridRangeInfo.Cell((int)TABLE_ROW._R_GENERAL, (int)TABLE_COL._1),
                TM._LS("IDS_GENERAL"));
            // Both headings are bold to set them apart from the data rows.
            gridStyle.StyleInfo.Font.Bold = true;
            Param.m_aGridRangeStyles.Add(gridStyle);

            GridStyleHelper.MakeStaticCellType_RegularFont(out gridStyle,
                 GridRangeInfo.Cell((int)TABLE_ROW._R_REINF_LOAD, (int)TABLE_COL._1),
                TM._LS("Reinforcement Load","IDS_SWX_REINF_LOAD"));
            gridStyle.StyleInfo.Font.Bold = true;
            Param.m_aGridRangeStyles.Add(gridStyle);
        }

        public static void SetTableData(ref GridEditManager GridManager, T_SPRO_LEM_CS SproLEMD)
        {
            int colType = (int)TABLE_COL._1;
            int rowTypeValue = (int)TABLE_ROW._R_GENERAL;

            // types
            GridManager.SetDataValue(rowTypeValue, colType, TM._LS("IDS_GENERAL"));

            //Spacing
            rowTypeValue = (int)TABLE_ROW._R_SPACING;
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rowTypeValue, colType,
                TM._LS("IDS_CMD_SPRO_STIFFENER_GAP"), SproLEMD.dSpacing, D_UNITSYS._LENGTH);

            // Initial Diffusion Width
            rowTypeValue = (int)TABLE_ROW._R_INIT_DIFF_WIDTH;
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rowTypeValue, colType,
                TM._LS("IDS_CMD_SPRO_INITIAL_DIFFUSION_WIDTH"), SproLEMD.dDiffusionW, D_UNITSYS._LENGTH);

            // Initial Diffusion Angle
            rowTypeValue = (int)TABLE_ROW._R_INIT_DIFF_ANGLE;
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rowTypeValue, colType,
                TM._LS("IDS_CMD_SPRO_INITIAL_DIFFUSION_ANGLE"), SproLEMD.dDiffusionA, D_UNITSYS._DEGREE);

            // Reinforcement Load
            rowTypeValue = (int)TABLE_ROW._R_REINF_LOAD;
            // Writes the heading text again as cell data, in the same merged row.
            GridManager.SetDataValue(rowTypeValue, colType, TM._LS("Reinforcement Load","IDS_SWX_REINF_LOAD"));

            rowTypeValue = (int)TABLE_ROW._R_COMP_STRENGTH;
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rowTypeValue, colType,
                TM._LS("IDS_CMD_SPRO_COMP_STRENTH"), SproLEMD.dYieldF, D_UNITSYS._FORCE);

        }

        #region :: Grid Callback functions ::

        public static void OnCellChanged(ref GridEditManager GridManager, ref int nBeforeMethod, int rowIndex, int colIndex, object dataValue, string activeText)
        {
            // Returns at once; a cell change here has no effect.
            return;
        }

        public static void OnCellEditingComplete(ref GridEditManager GridManager,
            ref T_SPRO_LEM_CS SproLEMD, int rowIndex, int colIndex)
        {
            // Header rows, or any index outside the enum, match no case, so nothing is written.
            // The four data rows cast the cell value to double.
            TABLE_ROW eRowType = (TABLE_ROW)rowIndex;
            object objValue = GridManager.GetDataValue(rowIndex, colIndex);

            switch (eRowType)
            {
                case TABLE_ROW._R_SPACING:
                    SproLEMD.dSpacing = (double)objValue; break;

                case TABLE_ROW._R_INIT_DIFF_WIDTH:
                    SproLEMD.dDiffusionW = (double)objValue; break;

                case TABLE_ROW._R_INIT_DIFF_ANGLE:
                    SproLEMD.dDiffusionA = (double)objValue; break;

                case TABLE_ROW._R_COMP_STRENGTH:
                    SproLEMD.dYieldF = (double)objValue; break;
            }
        }

        /// <summary>
        /// Empty; the call has no effect.
        /// </summary>
        public static void OnCheckBoxClick(ref GridEditManager GridManager,
            ref T_SPRO_LEM_CS SproLEMD, int rowIndex, int colIndex)
        {
        }

        /// <summary>
        /// Empty; the call has no effect.
        /// </summary>
        public static void OnCellButtonClicked(int rowIndex, int colIndex)
        {
        }


        #endregion
    }
}
