/*
 * Builds, fills, styles and reads back a nine-row property grid for a T_GMAT_MODEL_LEMMC_CS
 * material model, with cells addressed by TABLE_ROW values. SetFEMGridSpecialCellRegister
 * registers check, combo, button and text cell types and merged ranges into a GridParam.
 * SetFEMGridReadOnlyCell unlocks the editable cells, and SetFEMGridTableData writes model values
 * row by row while deriving enable state from the model flags. The cell-changed and button-click
 * handlers keep that state consistent as the user edits, including keeping anisotropy and
 * non-linear mutually exclusive. GetFEMGridSaveData reads the cells back into a new model object.
 */
using System;
using System.Data;
using MAF.UI.Forms.Grid;
using GTS2D_adp;
using gdbAdapter;
using Syncfusion.Windows.Forms.Grid;

namespace CymeVio
{
    /// <summary>
    /// All members are static, and the only static field is the row count, so every method works
    /// solely on the grid, manager or model passed in.
    /// </summary>
    class GridDHelperLEMMC
    {
        /// <summary>
        /// Equals the number of TABLE_ROW entries (1 to 9); if rows are added to the enum, this
        /// count has to change with it.
        /// </summary>
        static int _nFEMGridRowGnt = 9;

        /// <summary>
        /// Each value is also the absolute grid row index, starting at 1. Methods below address
        /// cells as (int)TABLE_ROW.X, so rows must be written in exactly this order.
        /// </summary>
        enum TABLE_ROW
        {
            _R_INC_COHES = 1,//비배수 점착력 증가
            _R_ANISOT,	     //이방성 적용
            _R_NONLINEAR,	 //비선형 특성 적용
            _R_NONE_WATERLEVEL,  //수위 미고려
            _R_PP_COEF,	 //간극 수압 계수
            _R_NAIL_PILE_TITLE,	//Nail/Pile 물성
            _R_QS,	//부착력(tonf/m2)
            _R_LIMIT_SOIL,	//한계토압(KL)
            _R_HO_SOIL_EC	//수평지반 탄성계수(Kh)
        };

        public static int FEMGridRowGount
        {
            get { return _nFEMGridRowGnt; }
        }

        public static void SetCommonGridEnableStyle(ref GridModel comGridModel)
        {
            // Walks rows 1 to 9 and enables only rows 4 to 7 (water level, pore-pressure
            // coefficient, Nail/Pile title, QS) in the first data column. For example, row 2 gets
            // false and row 5 gets true.
            for (int i = ((int)TABLE_ROW._R_INC_COHES); i <= ((int)TABLE_ROW._R_HO_SOIL_EC); i++)
            {
                bool bEnable = false;
                if (i >= ((int)TABLE_ROW._R_NONE_WATERLEVEL) && i <= ((int)TABLE_ROW._R_QS))
                    bEnable = true;

                GridStyleHelper.SetRowEnableDefaultStyle(ref comGridModel, i, Param.i_FEM_GRID_COLUMN_POS_1, bEnable);
            }

        }

        public static void SetSeepageGridEnableStyle(ref GridModel seepageGridModel)
        {
            // Rows 1 and 2 are enabled and rows 3 to 6 disabled; rows 7 to 9 keep whatever style
            // they already had.
            GridStyleHelper.SetRowEnableDefaultStyle(ref seepageGridModel, (int)TABLE_ROW._R_INC_COHES , Param.i_FEM_GRID_COLUMN_POS_1, true);
            GridStyleHelper.SetRowEnableDefaultStyle(ref seepageGridModel, (int)TABLE_ROW._R_ANISOT, Param.i_FEM_GRID_COLUMN_POS_1, true);

            for (int i = ((int)TABLE_ROW._R_NONLINEAR); i <= ((int)TABLE_ROW._R_NAIL_PILE_TITLE); i++)
                GridStyleHelper.SetRowEnableDefaultStyle(ref seepageGridModel, i, Param.i_FEM_GRID_COLUMN_POS_1, false);

            // On top of the row being disabled, the third column of the water-level row also stops
            // reacting to clicks.
            GridStyleHelper.SetClickable(ref seepageGridModel, (int)TABLE_ROW._R_NONE_WATERLEVEL , Param.i_FEM_GRID_COLUMN_POS_3, false);
            
        }

        /// <summary>
        /// Switches the enable style of row 6, the Nail/Pile title row, in the first data column.
        /// </summary>
        public static void CommonGridEnableCohesion(ref GridEditManager GridManager, bool IsEnable)
        {
            GridModel gridModel = GridManager.GetGridModel();
            GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, (int)TABLE_ROW._R_NAIL_PILE_TITLE, Param.i_FEM_GRID_COLUMN_POS_1, IsEnable);
        }

        /// <summary>
        /// Switches the enable style of row 7, the QS row, in the first data column.
        /// </summary>
        public static void CommonGridEnableFrictionAngle(ref GridEditManager GridManager, bool IsEnable)
        {
            GridModel gridModel = GridManager.GetGridModel();
            GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, (int)TABLE_ROW._R_QS, Param.i_FEM_GRID_COLUMN_POS_1, IsEnable);
        }
      

        /// <summary>
        /// Registers exactly ten range styles and two combo data tables, which fills both arrays to
        /// capacity; another special cell needs nRangeStyleCount raised, or the index runs past the
        /// array. Model must be a T_GMAT_MODEL_LEMMC_CS, because its water-level and pore-pressure
        /// flags are read through a direct cast.
        /// </summary>
        public static void SetFEMGridSpecialCellRegister(ref GridParam Param, Object Model)
        {
            DBAdapter dBAdapter = DBAdapter.GetDocPoint();
            dBAdapter.isConnectDB();
            int nRangeStyleCount = 10;   // maximum count of special cell
            int nDataTableCount = 2;     // maximum count of DataTable type used for ComboBox 
            int nRegCnt = 0;
            int nDataTableCnt = 0;

            GridRangeStyle[] gridRangeStyles = new GridRangeStyle[nRangeStyleCount];
            DataTable[] datatable = new DataTable[nDataTableCount];

            int row_num, col_num;


            /////////////////////////////////////////////////////////////////////////////////////
            // 1. Check Cell -------------------------------------------
            // Anisotropy, Non-Linear
            ///////////////////////////////////////////////////////////////////////////////////// 
            row_num = (int)TABLE_ROW._R_ANISOT;  col_num = 1;
            // Checkbox cells go in column 1 of the anisotropy and non-linear rows, and each
            // Description holds the localized label for its box.
            GridStyleHelper.MakeCheckCellType_NumTypeValue(out gridRangeStyles[nRegCnt], GridRangeInfo.Cell(row_num, col_num));
            gridRangeStyles[nRegCnt].StyleInfo.Description = TM._LS("IDS_CMD_GMAT_CONDITION_ANISOTROPY");
            Param.m_aGridRangeStyles.Add(gridRangeStyles[nRegCnt++]);

            row_num = (int)TABLE_ROW._R_NONLINEAR;  col_num = 1;
            GridStyleHelper.MakeCheckCellType_NumTypeValue(out gridRangeStyles[nRegCnt], GridRangeInfo.Cell(row_num, col_num));
            gridRangeStyles[nRegCnt].StyleInfo.Description = TM._LS("IDS_CMD_GMAT_OPTION_NONLINEAR");
            Param.m_aGridRangeStyles.Add(gridRangeStyles[nRegCnt++]);

            // In the combo source, "value" holds the function key and "display" its name. Keys
            // whose GetAnfc lookup fails are skipped, and when the key list count is 0 the table
            // stays empty and the combo offers nothing.
            datatable[nDataTableCnt] = new DataTable("Anisotropy");
            datatable[nDataTableCnt].Columns.Add(new DataColumn("value", typeof(int)));
            datatable[nDataTableCnt].Columns.Add(new DataColumn("display", typeof(string)));
            uint[] arrKeys =null;
            if (dBAdapter.attrAdapter.GetAnfcKeyList(out arrKeys) >0)
            {
                T_ANFC_CS anfc_cs = new T_ANFC_CS();

                foreach (uint n in arrKeys)
                {
                    if (dBAdapter.attrAdapter.GetAnfc(n, anfc_cs) == true)
                        datatable[nDataTableCnt].Rows.Add(new object[] { n, anfc_cs.strName });
                }

            }

            // 1. Anisotropy --------------------------------------
            row_num = (int)TABLE_ROW._R_ANISOT; col_num = 2;
            // Column 2 becomes an exclusive combo bound to the table, and nDataTableCnt advances
            // so the non-linear table takes slot 1.
            GridStyleHelper.MakeComboCellType_Exclusive
                (out gridRangeStyles[nRegCnt], GridRangeInfo.Cell(row_num, col_num), typeof(int));
            gridRangeStyles[nRegCnt].StyleInfo.DataSource = datatable[nDataTableCnt++];

            Param.m_aGridRangeStyles.Add(gridRangeStyles[nRegCnt++]);
            // Column 3 holds a "..." button that starts disabled and unclickable.
            // SetFEMGridTableData and OnFEMGridCellChanged enable it only while the row's checkbox
            // is on, and OnCSPGridellButtonClicked opens the matching dialog.
            GridStyleHelper.MakePushButtonCellType_Raised
				(out gridRangeStyles[nRegCnt], GridRangeInfo.Cell(row_num, col_num + 1), "...");
			gridRangeStyles[nRegCnt].StyleInfo.Enabled = false;
			gridRangeStyles[nRegCnt].StyleInfo.Clickable = false;
			gridRangeStyles[nRegCnt].StyleInfo.Font.Size = 8F;
            Param.m_aGridRangeStyles.Add(gridRangeStyles[nRegCnt++]);

			// Built the same way as the anisotropy table, but fed from the non-linear function
			// keys and GetNlfc.
			datatable[nDataTableCnt] = new DataTable("Non-Linear");
			datatable[nDataTableCnt].Columns.Add(new DataColumn("value", typeof(int)));
			datatable[nDataTableCnt].Columns.Add(new DataColumn("display", typeof(string)));
            arrKeys = null;
			if (dBAdapter.attrAdapter.GetNlfcKeyList(out arrKeys) > 0)
			{
                T_NLFC_CS nlfc_cs = new T_NLFC_CS();

                foreach (uint n in arrKeys)
				{
					if(dBAdapter.attrAdapter.GetNlfc(n, nlfc_cs) == true)
						datatable[nDataTableCnt].Rows.Add(new object[] { n, nlfc_cs.strName });
				}
			}

			// 1. Non-Linear --------------------------------------
			row_num = (int)TABLE_ROW._R_NONLINEAR; col_num = 2;
			GridStyleHelper.MakeComboCellType_Exclusive
				(out gridRangeStyles[nRegCnt], GridRangeInfo.Cell(row_num, col_num), typeof(int));
			gridRangeStyles[nRegCnt].StyleInfo.DataSource = datatable[nDataTableCnt++];

			Param.m_aGridRangeStyles.Add(gridRangeStyles[nRegCnt++]);
			GridStyleHelper.MakePushButtonCellType_Raised
				(out gridRangeStyles[nRegCnt], GridRangeInfo.Cell(row_num, col_num + 1), "...");
			gridRangeStyles[nRegCnt].StyleInfo.Enabled = false;
			gridRangeStyles[nRegCnt].StyleInfo.Clickable = false;
			gridRangeStyles[nRegCnt].StyleInfo.Font.Size = 8F;
            Param.m_aGridRangeStyles.Add(gridRangeStyles[nRegCnt++]);

			// 2. CheckCell ---------------------------------------
			row_num = (int)TABLE_ROW._R_NONE_WATERLEVEL; col_num = 1;
			// The water-level checkbox sits in column 1; its row is later merged across columns 1
			// to 3.
			GridStyleHelper.MakeCheckCellType_NumTypeValue(out gridRangeStyles[nRegCnt], GridRangeInfo.Cell(row_num, col_num));
			gridRangeStyles[nRegCnt].StyleInfo.Description = TM._LS("수위 미고려", "IDS_CMD_GMAT_NOT_WATERLEVEL");
			Param.m_aGridRangeStyles.Add(gridRangeStyles[nRegCnt++]);

			// 3. PP Coeff
			row_num = (int)TABLE_ROW._R_PP_COEF; col_num = 1;
            GridStyleHelper.MakeCheckCellType_NumTypeValue(out gridRangeStyles[nRegCnt], GridRangeInfo.Cell(row_num, col_num));
			gridRangeStyles[nRegCnt].StyleInfo.Description = TM._LS("간극수압계수", "IDS_CMD_GMAT_PPCOEFF");
			// The pore-pressure checkbox is usable only while water level is considered. While
			// disabled, its text is drawn in WhiteSmoke instead of black.
			gridRangeStyles[nRegCnt].StyleInfo.Enabled = !((T_GMAT_MODEL_LEMMC_CS)Model).bNotWaterLevel;
			if(gridRangeStyles[nRegCnt].StyleInfo.Enabled == true)
			    gridRangeStyles[nRegCnt].StyleInfo.TextColor = System.Drawing.Color.Black;
			else
				gridRangeStyles[nRegCnt].StyleInfo.TextColor = System.Drawing.Color.WhiteSmoke;
			Param.m_aGridRangeStyles.Add(gridRangeStyles[nRegCnt++]);
            GridStyleHelper.MakeTextBoxCellType_Right
                (out gridRangeStyles[nRegCnt], GridRangeInfo.Cell(row_num, col_num + 1), typeof(double));
			// The coefficient text box needs both conditions: water level considered and bPPCoeff
			// on. Example: bNotWaterLevel false with bPPCoeff true gives an enabled white box;
			// either flag the other way gives a disabled, Control-colored box.
			gridRangeStyles[nRegCnt].StyleInfo.Enabled = (!((T_GMAT_MODEL_LEMMC_CS)Model).bNotWaterLevel)
                && ((T_GMAT_MODEL_LEMMC_CS)Model).bPPCoeff;
			if(gridRangeStyles[nRegCnt].StyleInfo.Enabled == true)
			{
				gridRangeStyles[nRegCnt].StyleInfo.BackColor = System.Drawing.Color.White;
			    gridRangeStyles[nRegCnt].StyleInfo.TextColor = System.Drawing.Color.Black;
			}
			else
			{
				gridRangeStyles[nRegCnt].StyleInfo.BackColor = System.Drawing.SystemColors.Control;
			    gridRangeStyles[nRegCnt].StyleInfo.TextColor = System.Drawing.Color.WhiteSmoke;
			}
			Param.m_aGridRangeStyles.Add(gridRangeStyles[nRegCnt++]);


			// 9. NAIL/PILE
			row_num = (int)TABLE_ROW._R_NAIL_PILE_TITLE; col_num = 1;

            // The Nail/Pile title cell only gets a bold font here; SetFEMGridTableData writes its
            // text.
            GridRangeStyle ggridRangeStyle = new GridRangeStyle();
            gridRangeStyles[nRegCnt] = ggridRangeStyle;
            gridRangeStyles[nRegCnt].Range = GridRangeInfo.Cell(row_num, col_num);
            gridRangeStyles[nRegCnt].StyleInfo.Font.Bold = true;
			Param.m_aGridRangeStyles.Add(gridRangeStyles[nRegCnt++]);



            ///////////////////////////////////////////////////////////////////////////////////
            // 2. Cell Merge -------------------------------------------
            ///////////////////////////////////////////////////////////////////////////////////// 
            row_num = (int)TABLE_ROW._R_NONE_WATERLEVEL;  col_num = 1;
			// Columns 1 to 3 of the water-level row and of the Nail/Pile title row are merged, so
			// each single label spans its row.
			GridRangeInfo gridInfo = GridRangeInfo.Cells(row_num, 1, row_num, 3);
			Param.m_aCoveredRangeInfo.Add(gridInfo);

            row_num = (int)TABLE_ROW._R_NAIL_PILE_TITLE; col_num = 1;
			GridRangeInfo linkGridInfo = GridRangeInfo.Cells(row_num, 1, row_num, 3);
			Param.m_aCoveredRangeInfo.Add(linkGridInfo);


            
        }


        public static void SetFEMGridReadOnlyCell(ref GridEditManager GridManager)
        {
            int row_num;

            // Clears read-only on the checkbox (column 1) and button (column 3) cells of the
            // anisotropy and non-linear rows, and on the water-level and pore-pressure checkboxes;
            // no other cell is touched.
            row_num = (int)TABLE_ROW._R_ANISOT;
            GridManager.SetReadOnly(row_num, 1, false);
			GridManager.SetReadOnly(row_num, 3, false);

            row_num = (int)TABLE_ROW._R_NONLINEAR;
            GridManager.SetReadOnly(row_num, 1, false);
			GridManager.SetReadOnly(row_num, 3, false);

            row_num = (int)TABLE_ROW._R_NONE_WATERLEVEL;
            GridManager.SetReadOnly(row_num, 1, false);

            row_num = (int)TABLE_ROW._R_PP_COEF;
            GridManager.SetReadOnly(row_num, 1, false);

        }

        /// <summary>
        /// Writes the model into consecutive rows and advances the caller's rowIndex through ref.
        /// rowIndex must start at the cohesion row (1), since some styling here uses absolute
        /// TABLE_ROW indices. Nothing is written when the database is not connected.
        /// </summary>
        public static void SetFEMGridTableData(GroundMaterial parentForm, ref GridEditManager GridManager, Object Model, ref int rowIndex, ref int colIndex, int nDefaultHeight)
        {

            GridModel gridModel = GridManager.GetGridModel();

            DBAdapter dBAdapter = DBAdapter.GetDocPoint();
            if (false == dBAdapter.isConnectDB()) 
                return;

            bool bFlag = false;
            uint nKey = 0;
            uint[] arrKeys=null;

            // The as-cast yields null for any other model type, and the first field access then
            // throws.
            T_GMAT_MODEL_LEMMC_CS model_cs = Model as T_GMAT_MODEL_LEMMC_CS;
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);

            GridStyleHelper.SetDataValueInUnitTypeRow
                (ref GridManager, rowIndex++, colIndex,
                TM._LS("IDS_CMD_GMAT_COHESION_VARIATION"), model_cs.dIncCohesion, gdbAdapter.D_UNITSYS._ELAST);

            // Anisotropy
            bFlag = model_cs.bAnisotropy;
            // Checkboxes hold "1"/"0" strings, the same form that GetFEMGridSaveData and
            // OnFEMGridCellChanged compare against.
            GridManager.SetDataValue(rowIndex, colIndex, (bFlag == true ? "1" : "0"));

            // When the model has no function key (0), the combo defaults to key 1 if any
            // anisotropy function exists, otherwise to 0. Example: AnfcK 0 with three stored keys
            // shows 1, while AnfcK 4 shows 4.
            nKey = dBAdapter.attrAdapter.GetAnfcKeyList(out arrKeys) > 0 ? (uint)1 : 0;
            GridManager.SetDataValue(rowIndex, colIndex + 1, (model_cs.AnfcK == 0) ? nKey : model_cs.AnfcK);
            // The combo and the button follow the checkbox: enabled, colored and clickable only
            // while anisotropy is on.
            GridStyleHelper.SetCellEnableDefaultStyle
				(ref gridModel, rowIndex, colIndex + 1, bFlag);
			GridStyleHelper.SetEnable(ref gridModel, rowIndex, colIndex + 2, bFlag);
			GridStyleHelper.SetEnableTextColor(ref gridModel, rowIndex, colIndex + 2, bFlag);
            GridStyleHelper.SetClickable(ref gridModel, rowIndex++, colIndex + 2, bFlag);

            // The cohesion-increase row is enabled only while anisotropy is off, and the form
            // receives the same state.
            GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, (int)TABLE_ROW._R_INC_COHES, colIndex, !(bFlag));
            parentForm.UpdateByNonCondition(!bFlag);
            
			// Non-Linear
			bFlag = model_cs.bNonlinear;
			GridManager.SetDataValue(rowIndex, colIndex, (bFlag == true ? "1" : "0"));
			// Uses the same default rule as anisotropy, based on whether any non-linear function
			// keys exist.
			nKey = dBAdapter.attrAdapter.GetNlfcKeyList(out arrKeys) > 0 ? (uint)1 : 0;
			GridManager.SetDataValue(rowIndex, colIndex + 1, (model_cs.NlfcK == 0) ? nKey : model_cs.NlfcK);
            GridStyleHelper.SetCellEnableDefaultStyle
                (ref gridModel, rowIndex, colIndex + 1, bFlag);
			GridStyleHelper.SetEnable(ref gridModel, rowIndex, colIndex + 2, bFlag);
			GridStyleHelper.SetEnableTextColor(ref gridModel, rowIndex, colIndex + 2, bFlag);
            GridStyleHelper.SetClickable(ref gridModel, rowIndex++, colIndex + 2, bFlag);
            parentForm.UpdateByNonLiear(!(bFlag));



			// None Water Level
			GridManager.SetRowHeight(rowIndex, nDefaultHeight);
			GridManager.SetDataValue(rowIndex++, colIndex, (model_cs.bNotWaterLevel == true ? "1" : "0"));
		
			// PP Coeff
			GridManager.SetRowHeight(rowIndex, nDefaultHeight);
			bFlag = model_cs.bPPCoeff;
            // The pore-pressure checkbox is enabled only while water level is considered.
            GridStyleHelper.SetEnable(ref gridModel, rowIndex, colIndex, !(model_cs.bNotWaterLevel));
            GridStyleHelper.SetEnableTextColor(ref gridModel, rowIndex, colIndex, !(model_cs.bNotWaterLevel));
			GridManager.SetDataValue(rowIndex, colIndex, (bFlag == true ? "1" : "0"));

			// The coefficient cell is made editable, then enabled only when water level is
			// considered and the checkbox is on; its text color follows the water-level state
			// alone.
			gridModel[rowIndex, Param.i_FEM_GRID_COLUMN_POS_2].ReadOnly = false;
            GridStyleHelper.SetEnable(ref gridModel, rowIndex, Param.i_FEM_GRID_COLUMN_POS_2, model_cs.bNotWaterLevel ? false : bFlag);
            GridStyleHelper.SetEnableBackColor(ref gridModel, rowIndex, Param.i_FEM_GRID_COLUMN_POS_2, model_cs.bNotWaterLevel ? false : bFlag);
            GridStyleHelper.SetEnableTextColor(ref gridModel, rowIndex, Param.i_FEM_GRID_COLUMN_POS_2, !(model_cs.bNotWaterLevel));
            GridManager.SetDataValue(rowIndex++, Param.i_FEM_GRID_COLUMN_POS_2, model_cs.dPPCoeff);


			// NAIL/PILE
			GridManager.SetRowHeight(rowIndex, nDefaultHeight);
			GridManager.SetDataValue(rowIndex++, colIndex, ("Nail/Pile(LEM)"));
			
			GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rowIndex++, colIndex,
				TM._LS("IDS_CMD_GMAT_NAIL_QS"), model_cs.dQS, gdbAdapter.D_UNITSYS._ELAST);

			GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rowIndex++, colIndex,
				TM._LS("IDS_CMD_GMAT_LIMITSOIL"), model_cs.dLimitSoil, gdbAdapter.D_UNITSYS._ELAST);

			GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            // The last row is written without advancing rowIndex, so the caller's rowIndex ends on
            // the Kh row.
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rowIndex, colIndex,
				TM._LS("IDS_CMD_GMAT_HOSOIL_ELACOEFF"), model_cs.dHoSoilElaCoeff, gdbAdapter.D_UNITSYS._ELAST);

        }


        /// <summary>
        /// Builds a new model from the grid; any DBNull cell leaves its field at the default.
        /// Returns null when a function-key cell does not parse as uint, so callers must handle
        /// null. Numeric cells are unboxed as double and throw if they hold another type.
        /// </summary>
        public static T_GMAT_MODEL_LEMMC_CS GetFEMGridSaveData(ref GridEditManager GridManager, ref int rowIndex, ref int colIndex)
        {

            T_GMAT_MODEL_LEMMC_CS pModel = new T_GMAT_MODEL_LEMMC_CS();

            int nRowIndex = (int)TABLE_ROW._R_INC_COHES;

            object objData;

            //------------------ Incremnet Cohesion Variation ----------------------------
            objData = GridManager.GetDataValue(nRowIndex, colIndex);
            if (objData != System.DBNull.Value) pModel.dIncCohesion = (double)objData;

            //------------------ Anisotropy Option ---------------------------------------
            nRowIndex = (int)TABLE_ROW._R_ANISOT;

            // colIndex is the value column here, so the checkbox is read one column to its left.
            // Any value other than exactly "1" gives false.
            objData = GridManager.GetDataValue(nRowIndex, colIndex - 1);
            if (objData != System.DBNull.Value) pModel.bAnisotropy = (((string)objData == "1") ? true : false);

            objData = GridManager.GetDataValue(nRowIndex, colIndex);
            // Example: "3" gives AnfcK 3, while "-1" or text fails TryParse and the whole read
            // returns null.
            if (objData != System.DBNull.Value)
                if (uint.TryParse(objData.ToString(), out pModel.AnfcK) == false) return null;


            //------------------ Non-Linear Option ---------------------------------------
            nRowIndex = (int)TABLE_ROW._R_NONLINEAR;

            objData = GridManager.GetDataValue(nRowIndex, colIndex - 1);
            if (objData != System.DBNull.Value) pModel.bNonlinear = (((string)objData == "1") ? true : false);

            objData = GridManager.GetDataValue(nRowIndex, colIndex);
            if (objData != System.DBNull.Value)
                if (uint.TryParse(objData.ToString(), out pModel.NlfcK) == false) return null;

            //------------------ None Water Level ---------------------------------------
            nRowIndex = (int)TABLE_ROW._R_NONE_WATERLEVEL;

            // The water-level, pore-pressure and Nail/Pile cells are read at fixed Param column
            // positions instead of relative to colIndex.
            objData = GridManager.GetDataValue(nRowIndex, Param.i_FEM_GRID_COLUMN_POS_1);
            if (objData != System.DBNull.Value) pModel.bNotWaterLevel = (objData.ToString() == "1") ? true : false;

            //------------------ PORE PRESS ----         -----------------------------------
            nRowIndex = (int)TABLE_ROW._R_PP_COEF;

            objData = GridManager.GetDataValue(nRowIndex, Param.i_FEM_GRID_COLUMN_POS_1);
            if (objData != System.DBNull.Value) pModel.bPPCoeff = (objData.ToString() == "1") ? true : false;

            objData = GridManager.GetDataValue(nRowIndex, Param.i_FEM_GRID_COLUMN_POS_2);
            // The coefficient is read whether or not its cell is enabled, so a disabled cell still
            // yields its stored value.
            if (objData != System.DBNull.Value) pModel.dPPCoeff = (double)objData;

            //------------------ NAIL/PILE ----         -----------------------------------

            //부착력
            nRowIndex = (int)TABLE_ROW._R_QS;
            objData = GridManager.GetDataValue(nRowIndex, Param.i_FEM_GRID_COLUMN_POS_2);
            if (objData != System.DBNull.Value) pModel.dQS = (double)objData;

            //한계토압
            nRowIndex = (int)TABLE_ROW._R_LIMIT_SOIL;
            objData = GridManager.GetDataValue(nRowIndex, Param.i_FEM_GRID_COLUMN_POS_2);
            if (objData != System.DBNull.Value) pModel.dLimitSoil = (double)objData;

            //수평지반 탄성계수
            nRowIndex = (int)TABLE_ROW._R_HO_SOIL_EC;
            objData = GridManager.GetDataValue(nRowIndex, Param.i_FEM_GRID_COLUMN_POS_2);
            if (objData != System.DBNull.Value) pModel.dHoSoilElaCoeff = (double)objData;

            
            return pModel;

        }


        /// <summary>
        /// Reacts only to the button column. Row 2 opens the anisotropy function dialog and row 3
        /// the non-linear one, each modal over ParentForm and disposed once closed. Any other cell
        /// does nothing.
        /// </summary>
        public static void OnCSPGridellButtonClicked(System.Windows.Forms.Form ParentForm,
                                                      ref GridEditManager GridManager,
                                                      int rowIndex,
                                                      int colIndex)
        {
            if (colIndex == Param.i_FEM_GRID_COLUMN_POS_3)
            {
                if (rowIndex == (int)TABLE_ROW._R_ANISOT)
                {
                    AnisotropyFunction dlg = new AnisotropyFunction();
                    dlg.SetInitPos(MLib.MFormBaseInitPos.CENTER, 0, 0, false);
                    dlg.ShowDialog(ParentForm);
                    dlg.Dispose();
                }
                else if (rowIndex == (int)TABLE_ROW._R_NONLINEAR)
                {
                    NonLinearFunction dlg = new NonLinearFunction();
                    dlg.SetInitPos(MLib.MFormBaseInitPos.CENTER, 0, 0, false);
                    dlg.ShowDialog(ParentForm);
                    dlg.Dispose();
                }

            }
        }

        public static void OnFEMGridCellChanged(GroundMaterial parentForm,
            ref GridEditManager GridManager, int rowIndex, int colIndex, Object dataValue, String activeText)
        {
            GridModel gridModel = GridManager.GetGridModel();
            
            bool bChecked=false;
            // This branch handles the anisotropy or non-linear checkbox: the row's combo and
            // button follow the new checked state.
            if (colIndex == Param.i_FEM_GRID_COLUMN_POS_1 && (rowIndex == (int)TABLE_ROW._R_ANISOT || rowIndex == (int)TABLE_ROW._R_NONLINEAR))
            {
                bChecked = ((string)gridModel[rowIndex, colIndex].CellValue == "1");

				// ARRAY & Input & Button
                GridStyleHelper.SetCellEnableDefaultStyle(ref gridModel, rowIndex, colIndex + 1, bChecked);
				GridStyleHelper.SetEnable(ref gridModel, rowIndex, colIndex + 2, bChecked);
				GridStyleHelper.SetEnableTextColor(ref gridModel, rowIndex, colIndex + 2, bChecked);
				GridStyleHelper.SetClickable(ref gridModel, rowIndex, colIndex + 2, bChecked);

                // reverseRow points at the other option row: +1 from anisotropy (row 2) to
                // non-linear (row 3), and -1 the other way.
                int reverseRow = rowIndex == (int)TABLE_ROW._R_ANISOT ? 1 : -1;

                // Checking one option clears the other and disables its combo and button, so at
                // most one can be on. Unchecking leaves the other row as it is.
                if (bChecked)
                {
                    bChecked = !(bChecked);
                    gridModel[rowIndex + reverseRow, colIndex].CellValue = (bChecked == true ? "1" : "0");

					// ARRAY & Input & Button
                    GridStyleHelper.SetCellEnableDefaultStyle(ref gridModel, rowIndex + reverseRow, colIndex + 1, bChecked);
					GridStyleHelper.SetEnable(ref gridModel, rowIndex + reverseRow, colIndex + 2, bChecked);
					GridStyleHelper.SetEnableTextColor(ref gridModel, rowIndex + reverseRow, colIndex + 2, bChecked);
					GridStyleHelper.SetClickable(ref gridModel, rowIndex + reverseRow, colIndex + 2, bChecked);
                }

                // The new offset lands on the cohesion row from either option row (2-1 or 3-2
                // gives 1). That row is colored enabled only while anisotropy is unchecked.
                bChecked = !((string)(gridModel[(int)TABLE_ROW._R_ANISOT, colIndex].CellValue) == "1"); //!(bAnisotropy);
                reverseRow = rowIndex == (int)TABLE_ROW._R_ANISOT ? -1 : -2;
                GridStyleHelper.SetEnableBackColor(ref gridModel, rowIndex + reverseRow, colIndex + 1, bChecked);
                GridStyleHelper.SetEnableTextColor(ref gridModel, rowIndex + reverseRow, colIndex + 0, bChecked);
				GridStyleHelper.SetEnableTextColor(ref gridModel, rowIndex + reverseRow, colIndex + 1, bChecked);
				GridStyleHelper.SetEnableTextColor(ref gridModel, rowIndex + reverseRow, colIndex + 2, bChecked);

                // Both option states are read again from the grid, after the exclusion above, and
                // passed to the form.
                bChecked = ((string)(gridModel[(int)TABLE_ROW._R_ANISOT, colIndex].CellValue) == "1");
                parentForm.UpdateByNonCondition(!(bChecked));
                bChecked = ((string)(gridModel[(int)TABLE_ROW._R_NONLINEAR, colIndex].CellValue) == "1");
                parentForm.UpdateByNonLiear(!(bChecked));
            }
            else if (colIndex == Param.i_FEM_GRID_COLUMN_POS_1 && rowIndex == (int)TABLE_ROW._R_NONE_WATERLEVEL)
            {
                // Water-level branch: the pore-pressure checkbox is enabled only when water level
                // is considered. The coefficient cell is enabled only when that holds and the
                // checkbox, read from the grid, is also on.
                bool bNotWaterLevel = ((string)gridModel[rowIndex, colIndex].CellValue == "1");
                      
                int nRowIndex = (int)TABLE_ROW._R_PP_COEF;
                
                // ARRAY & Input
                GridStyleHelper.SetEnable(ref gridModel, nRowIndex, Param.i_FEM_GRID_COLUMN_POS_1, !(bNotWaterLevel));
				GridStyleHelper.SetEnableTextColor(ref gridModel, nRowIndex, Param.i_FEM_GRID_COLUMN_POS_1, !(bNotWaterLevel));

                bool bPPCoeff = ((string)gridModel[nRowIndex, Param.i_FEM_GRID_COLUMN_POS_1].CellValue == "1");
                GridStyleHelper.SetCellEnableDefaultStyle
                    (ref gridModel, nRowIndex, Param.i_FEM_GRID_COLUMN_POS_2, bNotWaterLevel ? false : bPPCoeff);
                
            }
            else if (colIndex == Param.i_FEM_GRID_COLUMN_POS_1 && rowIndex == (int)TABLE_ROW._R_PP_COEF)
            {
                bool bPPCoeff = false;
                // The new state comes from dataValue, not from the grid cell.
                bPPCoeff = ((string)dataValue == "1") ? true : false;
                
                if (bPPCoeff)
                {
                    gridModel[rowIndex, Param.i_FEM_GRID_COLUMN_POS_2].Enabled = true;
                    gridModel[rowIndex, Param.i_FEM_GRID_COLUMN_POS_2].BackColor = System.Drawing.Color.White;
                }
                else
                {
                    gridModel[rowIndex, Param.i_FEM_GRID_COLUMN_POS_2].Enabled = false;
                    gridModel[rowIndex, Param.i_FEM_GRID_COLUMN_POS_2].BackColor = System.Drawing.SystemColors.Control;
                }
                // The coefficient's text color copies the checkbox's, which the water-level branch
                // sets, so the checkbox's enabled or grayed look carries over.
                gridModel[rowIndex, Param.i_FEM_GRID_COLUMN_POS_2].TextColor = gridModel[rowIndex, Param.i_FEM_GRID_COLUMN_POS_1].TextColor;

            }

        }




    }
}
