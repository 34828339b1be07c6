/*
 * Builds and runs a four-column grid (label, value, unit) that edits ten common ground-material
 * properties of a T_GMAT_BASE_CS record. Initialize lays out the sheet, fills it through
 * SetTableData and applies project-specific rules. It then assigns the cell-change, cell-move and
 * edit-complete handlers. UpdateByModelType enables or greys rows 1 to 9 according to the material
 * model, and EnableDrained decides the drainage and Skempton rows. SaveData reads the value column
 * back in the same row order that SetTableData wrote it. The code addresses cells by fixed
 * indices, so data must start at row 1 and column 1, as the single header row and column give.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;

using GTS2D_adp;
using MAF.UI.Forms.Grid;
using gdbAdapter;

namespace CymeVio
{
    public partial class GMCommonParamGrid : MIDASGridEditComponent
    {
        /// <summary>
        /// Set by InitParent. OnComGridCellChanged passes every parsable friction-angle edit to it,
        /// so InitParent must be called before the user can edit row 7.
        /// </summary>
        private GroundMaterial _parentForm;

        /// <summary>
        /// Model most recently passed to UpdateByModelType. EnableCohesion and EnableFrictionAngle
        /// check it and act only for the MC model.
        /// </summary>
        private D_GMAT_MODEL _curModel;
        public GMCommonParamGrid()
        {
            // Creates only the component container; Initialize builds the grid content.
            InitializeComponent();
        }

        public void InitParent(GroundMaterial parentForm)
        {
            _parentForm = parentForm;
        }

        public void Initialize(T_GMAT_BASE_CS gBase)
        {
            // Clearing first lets Initialize be called again for another record without leftover
            // cells or styles.
            GridManager.ClearGrid();
            GridParam gsheet = new GridParam();

            gsheet.m_nRowHeaderCount = 1;                                                       //Row Header Index Count
            gsheet.m_nColHeaderCount = 1;                                                       //Column Header Index Count
            // The header row and header column get height and width 0, which hides them, so only
            // rows 1 to 10 and columns 1 to 3 show.
            gsheet.m_aRowHeightInfo.Add(new GridRowHeight(gsheet.m_nRowHeaderCount - 1, 0));    //Row Header Height Info
            gsheet.m_aColWidthInfo.Add(new GridColWidth(gsheet.m_nColHeaderCount - 1, 0));      //Column Header Width Info
            // One header row plus ten data rows gives indices 0 to 10, one data row per property
            // written in SetTableData.
            gsheet.m_nRowCount = gsheet.m_nRowHeaderCount + 10;                                  //Grid Row Count
            gsheet.m_nColumnCount = gsheet.m_nColHeaderCount + 3;                               //Grid Column Count

            int nStartRowIndex = gsheet.m_nRowHeaderCount;
            int nStartColIndex = gsheet.m_nColHeaderCount;

            //--Set Row Height Info
            for (int i = nStartRowIndex; i < gsheet.m_nRowCount; i++)
            {
                gsheet.m_aRowHeightInfo.Add(new GridRowHeight(i, 20));
            }

            //--Set Column Width Info
            gsheet.m_aColWidthInfo.Add(new GridColWidth(nStartColIndex, 155));             //ROW Header
            gsheet.m_aColWidthInfo.Add(new GridColWidth(nStartColIndex + 1, 80));          //Value
            gsheet.m_aColWidthInfo.Add(new GridColWidth(nStartColIndex + 2, 73));          //Unit

            //--Set Grid Style
            #region :: Grid Style ::
            GridRangeStyle[] gstyle = new GridRangeStyle[5];
            // Column 1 holds the static property labels on a control-coloured background.
            GridStyleHelper.MakeStaticCellType_CommonFont(out gstyle[0], GridRangeInfo.Cols(nStartColIndex, nStartColIndex), "");
            gstyle[0].StyleInfo.BackColor = SystemColors.Control;
            gsheet.m_aGridRangeStyles.Add(gstyle[0]);

            // Column 2 is the only editable column and is typed as double, which is what SaveData
            // casts each value back to.
            GridStyleHelper.MakeTextBoxCellType_Right(out gstyle[1], GridRangeInfo.Cols(nStartColIndex + 1, nStartColIndex + 1), typeof(System.Double));
            gstyle[1].StyleInfo.BackColor = Color.White;
            gsheet.m_aGridRangeStyles.Add(gstyle[1]);

            // Column 3 shows the unit text, static like the labels.
            GridStyleHelper.MakeStaticCellType_RegularFont(out gstyle[2], GridRangeInfo.Cols(nStartColIndex + 2, nStartColIndex + 2), "");
            gstyle[2].StyleInfo.BackColor = SystemColors.Control;
            gsheet.m_aGridRangeStyles.Add(gstyle[2]);

            //--Create a data table containing drain conditions
            DataTable aTypeTable = new DataTable(TM._LS("IDS_SWX_COMM_BOUNDARY_DRAIN_CONDITION"));
            aTypeTable.Columns.Add(new DataColumn("value", typeof(System.Int32)));
            aTypeTable.Columns.Add(new DataColumn("display", typeof(System.String)));
            aTypeTable.Rows.Add(new object[] { 0, TM._LS("IDS_CMD_GMAT_DRAIN") });
            aTypeTable.Rows.Add(new object[] { 1, TM._LS("IDS_CMD_GMAT_UNDRAIN") });            

            // Cell (9,2) is the drainage row, the ninth written by SetTableData. The exclusive
            // combo stores 0 for drained and 1 for undrained as Int32, which SaveData casts to
            // int.
            GridStyleHelper.MakeComboCellType_Exclusive(out gstyle[3], GridRangeInfo.Cell(9, 2),typeof(System.Int32));
            gstyle[3].StyleInfo.DataSource = aTypeTable;
            gsheet.m_aGridRangeStyles.Add(gstyle[3]);

            gstyle[4] = new GridRangeStyle();
            gstyle[4].Range = GridRangeInfo.Cell(10, 2);
            // This first pass enables the Skempton cell (10,2) for any nonzero drainage value.
            // EnableDrained later narrows that to a value of exactly 1.
            gstyle[4].StyleInfo.Enabled = gBase.nDrainage != 0;
            gstyle[4].StyleInfo.BackColor = gstyle[4].StyleInfo.Enabled ? Color.White : SystemColors.Control;
            gsheet.m_aGridRangeStyles.Add(gstyle[4]);

            #endregion

            GridManager.SetImportGridParam(gsheet);
            // Marks index 1 read-only through the manager's single-index overload, right after the
            // layout is imported.
            GridManager.SetReadOnly(1, true);

            // Cell (3,2) is the thermal-coefficient value. It becomes a formula cell and
            // read-only, so the user cannot type over it.
            GridStyleInfo styleInfo = GridManager.GetCellStyleInfo(3, 2);
            styleInfo.CellType = "FormulaCell";
            GridManager.SetReadOnly(3, 2, true);

            // Filling the grid also applies the record's own model, so the project rules below run
            // afterwards and can override it.
            SetTableData(gBase);
            GTS2D_adp.DBAdapter _DBAdapter = GTS2D_adp.DBAdapter.GetDocPoint();
            _DBAdapter.isConnectDB();
            uint projectType = 0, moduleType = 0;
            // Without a project module projectType stays 0, so no module rule below applies, and the
            // handlers are attached all the same.
            _DBAdapter.mainAdapter.GetCurProjModule(ref projectType, ref moduleType);
            if (projectType == (uint)EN_APPLICATION_ID.APP_GTS_2D_MESH)
            {
                // For this project type the model is forced to PLAN, whatever model the record
                // holds.
                UpdateByModelType(D_GMAT_MODEL.PLAN);
            }
            else if (projectType == (uint)EN_APPLICATION_ID.APP_SWX_2D_LIMIT)
            {
                EN_NATION_CODE nationCode = DBAdapter.GetNationCode();
                if (nationCode == EN_NATION_CODE.US || nationCode == EN_NATION_CODE.UK || nationCode == EN_NATION_CODE.CANDAD)
                {
                    // For these nation codes, row 1 (elasticity) is hidden rather than disabled.
                    GridManager.ShowHideRow(1, false);
                }
            }
            else if (projectType == (uint)EN_APPLICATION_ID.APP_SWX_CAISSON)
            {
                // EnableDrained ignores its argument for caisson projects and greys both drainage
                // rows.
                EnableDrained(false);
            }

            // The handlers are assigned with "=", so calling Initialize again replaces them
            // instead of adding a second set. They are assigned only after the grid is filled.
            GridManager.CELLCanged = new GridEditManager._DCellChanged(OnComGridCellChanged);
            GridManager.CELLMoved = new GridEditManager._DCellMoved(OnCellMoved);
            GridManager.CELLEditingComplete = new GridEditManager._DCellEditingComplete(OnEditingComplete);
        }

        /// <summary>
        /// Writes the ten properties in a fixed order: E, Poisson, α, Υt, Υsat, c, Φ, K0, drainage,
        /// Skempton B. SaveData and the fixed row numbers elsewhere rely on this order. Rows with a
        /// unit type also get a unit label.
        /// </summary>
        public void SetTableData(T_GMAT_BASE_CS gBase)
        {
            int rowType = GridManager.GetDataRowFirstIndex();
            int colType = GridManager.GetDataColFirstIndex();

            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rowType++, colType,
                TM._LS("IDS_CMD_GMAT_ELASTICITY_COFF") + " (E)", gBase.dElasticity, D_UNITSYS._ELAST);

            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, rowType++, colType,
                TM._LS("IDS_CMD_GMAT_POISSON_RATIO") + " (υ)", gBase.dPoissonRatio);

            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, rowType++, colType,
                 TM._LS("IDS_CMD_GMAT_TEMPERATURE_COFF") + " (α)", gBase.dThermalCoef);

            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rowType++, colType,
                 TM._LS("IDS_CMD_GMAT_WET_UNIT_WEIGHT") + " (Υt)", gBase.dWeightDensity, D_UNITSYS._DENSITY);

            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rowType++, colType,
                 TM._LS("IDS_CMD_GMAT_SATURATED_UNIT_WEIGHT") + " (Υsat)", gBase.dSaturatedWDensity, D_UNITSYS._DENSITY);

            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rowType++, colType,
                 TM._LS("IDS_CMD_GMAT_COHESION") + " (c)", gBase.dCohesion, D_UNITSYS._ELAST);

            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rowType++, colType,
                 TM._LS("IDS_CMD_GMAT_FRICTION_ANGLE_INSIDE") + " (Φ)", gBase.dFrictionAngle, D_UNITSYS._DEGREE);

            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, rowType++, colType,
                 TM._LS("IDS_CMD_GMAT_PRESSURE_EARTH_COFF"), gBase.dK0);

            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, rowType++, colType,
                 TM._LS("IDS_SWX_COMM_BOUNDARY_DRAIN_CONDITION"),gBase.nDrainage);

            // rowType is not incremented here, so it ends on the Skempton row. Starting from 1,
            // nine increments give 10.
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, rowType, colType,
                 TM._LS("IDS_CMD_GMAT_SKEMPTON_B_COFF"), gBase.dSkemptonCoef);

            // Applies the record's model, which also calls EnableDrained. The EnableDrained call
            // just below runs later and sets the final state of the Skempton row.
            UpdateByModelType((D_GMAT_MODEL)gBase.nModel);

            GridModel gModel = GridManager.GetGridModel();
            // Because rowType ends at 10, rowType - 1 is the drainage row (9). The Skempton row is
            // enabled only if the model left the drainage row enabled and the record says
            // undrained (1).
            bool IsUnDrainEnable = gModel[rowType - 1, colType].Enabled && gBase.nDrainage == 1;
            EnableDrained(IsUnDrainEnable);

            // Applies the formula formatting to the value column (colType + 1), with the same
            // arguments OnEditingComplete uses for single cells.
            GridStyleHelper.SetColExpFormulaOnGeneralType(ref gModel, colType + 1, 3, false);
        }

        /// <summary>
        /// Reads the value column back in SetTableData's row order and writes it into the caller's
        /// record. A DBNull cell leaves that field as it was.
        /// </summary>
        public void SaveData(ref T_GMAT_BASE_CS GBase)
        {
            int rowType = GridManager.GetDataRowFirstIndex();
            int colType = GridManager.GetDataColFirstIndex() + 1;
            object dataString = null;

            dataString = GridManager.GetDataValue(rowType++, colType);
            if (dataString != System.DBNull.Value) GBase.dElasticity = (double)dataString;

            dataString = GridManager.GetDataValue(rowType++, colType);
            if (dataString != System.DBNull.Value) GBase.dPoissonRatio = (double)dataString;

            dataString = GridManager.GetDataValue(rowType++, colType);
            if (dataString != System.DBNull.Value) GBase.dThermalCoef = (double)dataString;

            dataString = GridManager.GetDataValue(rowType++, colType);
            if (dataString != System.DBNull.Value) GBase.dWeightDensity = (double)dataString;

            dataString = GridManager.GetDataValue(rowType++, colType);
            if (dataString != System.DBNull.Value) GBase.dSaturatedWDensity = (double)dataString;

            dataString = GridManager.GetDataValue(rowType++, colType);
            if (dataString != System.DBNull.Value) GBase.dCohesion = (double)dataString;

            dataString = GridManager.GetDataValue(rowType++, colType);
            if (dataString != System.DBNull.Value) GBase.dFrictionAngle = (double)dataString;

            dataString = GridManager.GetDataValue(rowType++, colType);
            if (dataString != System.DBNull.Value) GBase.dK0 = (double)dataString;

            dataString = GridManager.GetDataValue(rowType++, colType);
            // The drainage combo stores Int32, so this field uses an int cast while the others use
            // double.
            if (dataString != System.DBNull.Value) GBase.nDrainage = (int)dataString;

            dataString = GridManager.GetDataValue(rowType, colType);
            if (dataString != System.DBNull.Value) GBase.dSkemptonCoef = (double)dataString;
        }

        /// <summary>
        /// Records the model, enables or greys rows 1 to 9 for it, and then lets EnableDrained
        /// decide row 10. Models that clear IsUnDrained always leave the Skempton row disabled.
        /// </summary>
        public void UpdateByModelType(D_GMAT_MODEL gmatModel)
        {
            _curModel = gmatModel;

            GridModel gmModel = GridManager.GetGridModel();
            int i;
            bool IsUnDrained = true;
            switch (gmatModel)
            {
                case D_GMAT_MODEL.ELAS:     
                case D_GMAT_MODEL.MOHC:     
                case D_GMAT_MODEL.SFTC:     
                case D_GMAT_MODEL.DP:       
                case D_GMAT_MODEL.LINE:     
                case D_GMAT_MODEL.SOFT:     
                case D_GMAT_MODEL._TRESC:
                case D_GMAT_MODEL._MIESE:
                case D_GMAT_MODEL._HSOIL:
                case D_GMAT_MODEL._HYPBC:
                case D_GMAT_MODEL._CCLAY:
                    GridDHelperMCLAY.SetCommonGridEnableStyle(ref gmModel);
                    break;
                case D_GMAT_MODEL.SOHTA:
                    GridDHelperSOHTA.SetCommonGridEnableStyle(ref gmModel);
                    IsUnDrained = false;
                    break;

                case D_GMAT_MODEL.SOHTP:
                    GridDHelperSOHTP.SetCommonGridEnableStyle(ref gmModel);
                    IsUnDrained = false;
                    break;
                case D_GMAT_MODEL.CHCLAY:   
                case D_GMAT_MODEL.NHCLAY:   
                case D_GMAT_MODEL.FHCLAY:
                    // Enables every row from 1 to 9.
                    for (i = 1; i < 10; i++)
                    {
                        GridStyleHelper.SetRowEnableDefaultStyle(ref gmModel, i, 1, true);
                    }
                    break;
                case D_GMAT_MODEL.UBC:     
                    for (i = 1; i < 10; i++)
                    {  
                        // Enables rows 3, 4, 5, 8 and 9, that is α, Υt, Υsat, K0 and drainage.
                        GridStyleHelper.SetRowEnableDefaultStyle(ref gmModel, i, 1, i == 3 || i == 4 || i == 5 || i == 8 || i == 9);
                    }
                    break;
                case D_GMAT_MODEL.MODMH:
                    GridDHelperMODMH.SetCommonGridEnableStyle(ref gmModel);
                    break;
                case D_GMAT_MODEL.MC:
                    GridDHelperLEMMC.SetCommonGridEnableStyle(ref gmModel);
                    IsUnDrained = false;
                    break;
                case D_GMAT_MODEL.HB:
                    GridDHelperLEMHB.SetCommonGridEnableStyle(ref gmModel);
                    IsUnDrained = false;
                    break;
                case D_GMAT_MODEL.SP:
                    GridDHelperLEMSP.SetCommonGridEnableStyle(ref gmModel);
                    IsUnDrained = false;
                    break;

                case D_GMAT_MODEL.TSCAM:
                case D_GMAT_MODEL.MINOR:
                case D_GMAT_MODEL.EXTEND:
                    GridDHelperCSLCL.SetCommonGridEnableStyle(ref gmModel);
                    IsUnDrained = false;
                    break;
                case D_GMAT_MODEL.MOHPH:    
                    for (i = 1; i < 10; i++)
                    {
                        // With i = 4 to 9, minus 5, 8 and 9, this enables rows 4, 6 and 7 (Υt, c,
                        // Φ).
                        GridStyleHelper.SetRowEnableDefaultStyle(ref gmModel, i, 1, i >= 4 && i != 5 && !(i > 7 && i < 10));
                    }
                    break;
                case D_GMAT_MODEL.NAT:
                    for (i = 1; i < 10; i++)
                    {
                        // Only i = 4 passes both tests, so just the wet unit weight row stays
                        // enabled.
                        GridStyleHelper.SetRowEnableDefaultStyle(ref gmModel, i, 1, i >= 4 && !(i > 4));
                    }
                    IsUnDrained = false;
                    break;
                case D_GMAT_MODEL.S_3K:
                    for (i = 1; i < 10; i++)
                    {
                        GridStyleHelper.SetRowEnableDefaultStyle(ref gmModel, i, 1, i == 1 || i == 4 || i == 5 || i == 6);
                    }
                    break;
                case D_GMAT_MODEL.S_MCC:
                    for (i = 1; i < 10; i++)
                    {
                        GridStyleHelper.SetRowEnableDefaultStyle(ref gmModel, i, 1, i == 1 || i == 4 || i == 5 || i == 6 || i == 7);
                    }
                    break;
                case D_GMAT_MODEL.S_HS:
                    for (i = 1; i < 10; i++)
                    {
                        GridStyleHelper.SetRowEnableDefaultStyle(ref gmModel, i, 1, i == 1 || i == 4 || i == 5 || i == 7);
                    }
                    break;
                case D_GMAT_MODEL.CHSOFT:
                case D_GMAT_MODEL.NHSOFT:    
                    for (i = 1; i < 10; i++)
                    {
                        // Excludes rows 2, 3, 8 and 9, leaving rows 1, 4, 5, 6 and 7 enabled.
                        GridStyleHelper.SetRowEnableDefaultStyle(ref gmModel, i, 1, !(i > 1 && i < 4) && !(i > 7 && i < 10));
                    }
                    break;

                default:
                    // A model with no case above gets all nine rows greyed.
                    for (i = 1; i < 10; i++)
                    {
                        GridStyleHelper.SetRowEnableDefaultStyle(ref gmModel, i, 1, false);
                    }
                    break;
            }

            EnableDrained(IsUnDrained);
        }

        /// <summary>
        /// Sets the drainage and Skempton rows from the project type, the combo value and whether
        /// the model allows undrained input. If the current project module cannot be read, nothing
        /// changes.
        /// </summary>
        private void EnableDrained(bool bModelUnDrained)
        {
            DBAdapter _DBAdapter = DBAdapter.GetDocPoint();
            _DBAdapter.isConnectDB();
            uint projectType = 0, moduleType = 0;
            if (!_DBAdapter.mainAdapter.GetCurProjModule(ref projectType, ref moduleType))
            {
                return;
            }
            GridModel gmModel = GridManager.GetGridModel();
            // For caisson projects both rows 9 and 10 are disabled across all three columns,
            // whatever the argument or combo value.
            if (projectType == (uint)EN_APPLICATION_ID.APP_SWX_CAISSON)         //케이슨의 경우...
            {
                gmModel[9, 2].Enabled = false;
                gmModel[9, 1].BackColor = gmModel[9, 2].BackColor = gmModel[9, 3].BackColor = SystemColors.Control;
                gmModel[9, 1].TextColor = gmModel[9, 2].TextColor = gmModel[9, 3].TextColor = Color.WhiteSmoke;

                gmModel[10, 2].Enabled = false;
                gmModel[10, 1].BackColor = gmModel[10, 2].BackColor = gmModel[10, 3].BackColor = SystemColors.Control;
                gmModel[10, 1].TextColor = gmModel[10, 2].TextColor = gmModel[10, 3].TextColor = Color.WhiteSmoke;
                return;
            }
            // The Skempton cell is enabled only when the combo holds 1 (undrained) and the model
            // allows it. Only the value cell's background changes, but the text colour of all
            // three cells changes.
            bool IsUnDrainEnable = ((int)gmModel[9, 2].CellValue == 1) && bModelUnDrained;
            gmModel[10, 2].Enabled = IsUnDrainEnable;
            gmModel[10, 2].BackColor = IsUnDrainEnable ? Color.White : SystemColors.Control;
            gmModel[10, 1].TextColor = gmModel[10, 2].TextColor = gmModel[10, 3].TextColor = IsUnDrainEnable ? Color.Black : Color.WhiteSmoke;
        }

        public double GetFrictionAngle()
        {
            // Reads the value cell of row 7, the friction angle.
            return (double)GridManager.GetDataValue(7, 2);
        }

        /// <summary>
        /// Does nothing unless the current model is MC.
        /// </summary>
        public void EnableCohesion(bool IsEnable)
        {
            if (_curModel == D_GMAT_MODEL.MC)
            {
                GridDHelperLEMMC.CommonGridEnableCohesion(ref GridManager, IsEnable);
            }
            
        }

        /// <summary>
        /// Does nothing unless the current model is MC.
        /// </summary>
        public void EnableFrictionAngle(bool IsEnable)
        {
            if (_curModel == D_GMAT_MODEL.MC)
            {
                GridDHelperLEMMC.CommonGridEnableFrictionAngle(ref GridManager, IsEnable);
            }
        }

        private void OnComGridCellChanged(int rowIndex, int colIndex, object dataValue, string activeText)
        {
            bool bEnabled;
            GridModel gmModel;
            if(rowIndex == 9 && colIndex == 2)         //배수조건
            {
                // Compares the displayed text with the localized undrained label rather than the
                // stored value, then toggles the Skempton row below.
                bEnabled = activeText == TM._LS("IDS_CMD_GMAT_UNDRAIN");
                gmModel = GridManager.GetGridModel();
                gmModel[rowIndex + 1, colIndex].Enabled = bEnabled;
                gmModel[rowIndex + 1, colIndex].BackColor = (bEnabled) ? Color.White : SystemColors.Control;
                gmModel[rowIndex + 1, colIndex -1].TextColor = gmModel[rowIndex + 1, colIndex].TextColor = gmModel[rowIndex + 1, colIndex + 1].TextColor =
                    (bEnabled)? Color.Black : Color.WhiteSmoke;
            }

            double fricAngle;
            if (rowIndex == 7 && colIndex == 2)            // 내부마찰각 바뀌면 Skempton B를 자동계산하여 정지토압계수를 결정해줘야 한다.
            {
                fricAngle = 0.0;
                // Text that does not parse as a number is ignored, and the parent form is not
                // notified.
                if (double.TryParse(activeText, out fricAngle))
                {
                    _parentForm.UpdateByFrictionAngle(fricAngle);
                }
            }
        }

        private void OnCellMoved(int rowIndex, int colIndex)
        {
            GridModel gridModel = GridManager.GetGridModel();

            // Clears the display format of the cell being entered. OnEditingComplete restores it
            // once editing ends.
            gridModel[rowIndex, colIndex].Format = "";
        }

        private void OnEditingComplete(int rowIndex, int colIndex)
        {
            GridStyleInfo styleInfo = GridManager.GetCellStyleInfo(rowIndex, colIndex);

            // Reapplies the formula formatting to the edited cell with the same arguments
            // SetTableData uses for the whole value column.
            GridStyleHelper.UpdateCellExpFormulaOnGeneralType(ref styleInfo, 3, false);
        }
    }
}
