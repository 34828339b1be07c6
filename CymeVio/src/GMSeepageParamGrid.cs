/*
 * Edits the seepage parameters of a ground material in a grid of six rows and three columns. The
 * rows hold permeability Kh and Kv, volumetric water content, an unsaturated-property check box
 * with a function picker and a "..." button, and, in the seepage module, valid NE and specific
 * storage. Initialize builds the styles and fills the combo from the stored USPF records,
 * SetTableData writes the values, and SaveData copies edited cells back into a T_GMAT_BASE_CS.
 * EnabledGrid, UpdateByConsolidationModel, the cell-changed handler and EnableGrid_ByFuncType set
 * which cells can be edited, based on the row 4 check box and the chosen record's function type.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GTS2D_adp;
using Syncfusion.Windows.Forms.Grid;
using gdbAdapter;
using System.Data;
using System.Drawing;

namespace CymeVio
{
    public partial class GMSeepageParamGrid : MAF.UI.Forms.Grid.MIDASGridEditComponent, DBUpdateConnector
    {
        /// <summary>
        /// Maps each USPF key offered in the row 4 combo to whether its record has nFuncType 2;
        /// rebuilt on every Initialize and read to decide whether row 5 may be edited.
        /// </summary>
        Dictionary<uint, bool> _dicEnable = new Dictionary<uint, bool>();
        /// <summary>
        /// Index 0 is the text color for enabled cells, index 1 for disabled ones; GetTextColor
        /// picks between them.
        /// </summary>
        Color[] _TxtClr = new Color[2] { Color.Black, Color.WhiteSmoke };
        /// <summary>
        /// Same index rule as the text colors: white background when enabled, the control color
        /// when disabled.
        /// </summary>
        Color[] _BackClr = new Color[2] { Color.White, SystemColors.Control }; 
        public GMSeepageParamGrid()
        {
            InitializeComponent();
            _dicEnable.Clear();
        }

        ~GMSeepageParamGrid()
        {

        }
        /// <summary>
        /// Last material passed to Initialize or SetTableData; notifyUpdate saves the grid into it
        /// and rebuilds from it, so one of those calls must come before any USPF update arrives.
        /// </summary>
        private T_GMAT_BASE_CS _gBase;
        /// <summary>
        /// Program module read in SetTableData; it stays 0 until that call succeeds, and
        /// EnableGrid_ByFuncType only opens rows 3, 5 and 6 when it equals the seepage module.
        /// </summary>
        private uint _module;

        /// <summary>
        /// Rebuilds the whole grid from scratch, so it can be called again to refresh: it clears
        /// the grid, lays out sizes and cell styles, loads the USPF records into the combo, imports
        /// the layout, fills values through SetTableData and only then attaches the event handlers.
        /// </summary>
        public void Initialize(T_GMAT_BASE_CS gBase)
        {
            MAF.UI.Forms.Grid.GridParam gp = new MAF.UI.Forms.Grid.GridParam();

            GridManager.ClearGrid();

            // One header row and one header column, both sized 0 below so they stay hidden; data
            // rows run 1 to 6 and data columns 1 to 3.
            gp.m_nRowHeaderCount = 1;
            gp.m_nColHeaderCount = 1;
            gp.m_aRowHeightInfo.Add(new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 0));
            gp.m_aColWidthInfo.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 0));

            // Six data rows plus the header give 7 rows; three data columns plus the header give 4
            // columns.
            gp.m_nRowCount = gp.m_nRowHeaderCount + 6;
            gp.m_nColumnCount = gp.m_nColHeaderCount + 3;

            int row_header_count = gp.m_nRowHeaderCount;
            int col_header_count = gp.m_nColHeaderCount;

            for (int row = row_header_count; row < gp.m_nRowCount; row++)
            {
                int nHeight = 20;

                gp.m_aRowHeightInfo.Add(new Syncfusion.Windows.Forms.Grid.GridRowHeight(row, nHeight));
            }

            // Widths for label column 1 (155), value column 2 (80) and unit column 3 (73).
            gp.m_aColWidthInfo.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth(col_header_count, 155));
            gp.m_aColWidthInfo.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth(col_header_count + 1, 80));
            gp.m_aColWidthInfo.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth(col_header_count + 2, 73));

            // Slots 0 to 2 are column-wide styles for labels, values and units; slots 3 to 5 are
            // added after them and override row 4 with the combo, the button and the check box.
            GridRangeStyle[] style = new GridRangeStyle[6];
            // ※ 1 row - 1st sub col
            GridStyleHelper.MakeStaticCellType_CommonFont(out style[0], Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols(col_header_count, col_header_count), "");
            style[0].StyleInfo.BackColor = SystemColors.Control;
            gp.m_aGridRangeStyles.Add(style[0]);

            // ※ 1 row - 2nd sub col
            GridStyleHelper.MakeTextBoxCellType_Right(
                out style[1],
                Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols(col_header_count + 1, col_header_count + 1),
                typeof(double)
            );
            style[1].StyleInfo.BackColor = Color.White;
            gp.m_aGridRangeStyles.Add(style[1]);

            // ※ 1 row - 3nd sub col
            GridStyleHelper.MakeStaticCellType_RegularFont(
                out style[2],
                Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols(col_header_count + 2, col_header_count + 2),
                ""
            );
            style[2].StyleInfo.BackColor = SystemColors.Control;
            gp.m_aGridRangeStyles.Add(style[2]);


            // Combo data source: "value" holds the USPF key and "display" the record name shown in
            // the list.
            DataTable tb = new DataTable(TM._LS("IDS_CMD_GMAT_UNSATURATED_PROPERTY"));
            tb.Columns.Add(new DataColumn("value", typeof(int)));
            tb.Columns.Add(new DataColumn("display", typeof(string)));
            DBAdapter db = DBAdapter.GetDocPoint();
            db.isConnectDB();
            uint[] UspfKeyList;
            // Cleared so keys of records deleted since the last build do not linger.
            _dicEnable.Clear();

            if (db.attrAdapter.GetUspfKeyList(out UspfKeyList) > 0)
            {
                T_USPF_CS uspf_cs = new T_USPF_CS();
                foreach (uint key in UspfKeyList)
                {
                    // Records that fail to load are left out of both the combo and _dicEnable.
                    if (db.attrAdapter.GetUspf(key, uspf_cs))
                    {
                        tb.Rows.Add(key, uspf_cs.strName);
                        _dicEnable[key] = uspf_cs.nFuncType == 2;
                    }
                }
            }
            GridStyleHelper.MakeComboCellType_Exclusive(out style[3], Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 2), typeof(String));
            style[3].StyleInfo.DataSource = tb;
            // A material with no function (key 0) shows key 1 by default; SetTableData only
            // overwrites this cell when UspfK is not 0.
            style[3].StyleInfo.CellValue = gBase.UspfK == 0 ? (uint)1 : gBase.UspfK; ;
            if (gBase.bUnsaturatedProp)
            {
                style[3].StyleInfo.Enabled = true;
                style[3].StyleInfo.BackColor = Color.White;
            }
            else
            {
                style[3].StyleInfo.Enabled = false;
                style[3].StyleInfo.BackColor = SystemColors.Control;
            }
            gp.m_aGridRangeStyles.Add(style[3]);

            GridStyleHelper.MakePushButtonCellType_Raised(out style[4], Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 3), "...");
            style[4].StyleInfo.Font.Size = 8;
            gp.m_aGridRangeStyles.Add(style[4]);

            GridStyleHelper.MakeCheckCellType_NumTypeValue(out style[5], Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 1));
            style[5].StyleInfo.Description = TM._LS("IDS_CMD_GMAT_UNSATURATED_PROPERTY");
            gp.m_aGridRangeStyles.Add(style[5]);

            // After the layout is imported, the single-index calls mark 1 and 3 read-only, then
            // the check box cell (4,1) and button cell (4,3) are reopened so they stay usable.
            GridManager.SetImportGridParam(gp);
            GridManager.SetReadOnly(1, true);
            GridManager.SetReadOnly(3, true);
            GridManager.SetReadOnly(4, 1, false);
            GridManager.SetReadOnly(4, 3, false);

            SetTableData(gBase);
            _gBase = gBase;

            // Handlers are assigned with =, not added, so calling Initialize again replaces them
            // instead of stacking duplicates.
            GridManager.CELLCanged = new MAF.UI.Forms.Grid.GridEditManager._DCellChanged(OnSPGGridCellChanged);
            GridManager.CELLMoved = new MAF.UI.Forms.Grid.GridEditManager._DCellMoved(OnCellMoved);
            GridManager.CELLEditingComplete = new MAF.UI.Forms.Grid.GridEditManager._DCellEditingComplete(OnEditingComplete);
            GridManager.CELLButtonClicked = new MAF.UI.Forms.Grid.GridEditManager._DCellButtonClicked(OnCSPGridellButtonClicked);
        }

        private Color GetTextColor(bool bEnable)
        {
            if (bEnable)
                return _TxtClr[0];
            else
                return _TxtClr[1];
        }

        private Color GetBackColor(bool bEnable)
        {
            if (bEnable)
                return _BackClr[0];
            else
                return _BackClr[1];
        }

        /// <summary>
        /// Writes one parameter per row starting at the first data row; SaveData reads each value
        /// one column to the right of data_col. Rows 5 and 6 and the row 4 enabling are only filled
        /// in the seepage module; if the current module cannot be read, the method returns before
        /// them and before the formula setup on column 2.
        /// </summary>
        public void SetTableData(T_GMAT_BASE_CS gBase)
        {
            int rowFirstIndex = GridManager.GetDataRowFirstIndex();
            int colFirstIndex = GridManager.GetDataColFirstIndex();

            int curRow = rowFirstIndex, data_col = colFirstIndex;

            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, curRow++, data_col, TM._LS("IDS_SWX_COMM_COEFFHORWATER") + " (Kh)", gBase.dPermeabilityCoefX, D_UNITSYS._VELOCITY);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, curRow++, data_col, TM._LS("IDS_SWX_COMM_VERTICAL_WATER_COFF") + " (Kv)", gBase.dPermeabilityCoefZ, D_UNITSYS._VELOCITY);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, curRow++, data_col, TM._LS("IDS_SWX_COMM_VOLWATERCON") + " (V.W.C.)", gBase.dWaterContentRatio);

            // The check box stores its state as the string "1" or "0"; SaveData, EnabledGrid and
            // the change handler all compare against "1".
            GridManager.SetDataValue(curRow, data_col, gBase.bUnsaturatedProp ? "1" : "0");
            // With UspfK 0 the combo keeps the default set in Initialize.
            if (gBase.UspfK != 0)
                GridManager.SetDataValue(curRow, data_col + 1, gBase.UspfK);
            curRow++;

            GridModel gridModel = GridManager.GetGridModel();
            DBAdapter db = DBAdapter.GetDocPoint();
            db.isConnectDB();
            uint proj_id = 0;
            if (!db.mainAdapter.GetCurProjModule(ref _module, ref proj_id))
                return;

            if (_module == (uint)D_PGM_MODULE_TYPE._SEEPAGE)
            {
                // Combo and button follow the stored flag, so they are greyed out while the
                // property is off.
                gridModel[4, 2].Enabled = gridModel[4, 3].Clickable = gBase.bUnsaturatedProp;
                gridModel[4, 2].BackColor = GetBackColor(gBase.bUnsaturatedProp);
                gridModel[4, 2].TextColor = GetTextColor(gBase.bUnsaturatedProp);

                GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, curRow++, data_col, TM._LS("IDS_CMD_GMAT_VALID_NE"), gBase.dValidNE);

                // curRow is not advanced after this last row; the unit is "1/" plus the current
                // length unit, e.g. "1/m" when that unit is m.
                GridStyleHelper.SetDataValueInGeneralRow(
                     ref GridManager,
                          curRow,
                          data_col,
                          TM._LS("IDS_CMD_GMAT_SPECSTOR"),
                          gBase.dSpecStor,
                          "1/" + cAdapter.GetUnitSystem(D_UNITSYS._LENGTH)
                     );


                // Row 5 needs the flag on and the stored key present in _dicEnable with nFuncType
                // 2; a key missing from the dictionary counts as false.
                EnableGrid_ByFuncType(ref gridModel, gBase.bUnsaturatedProp, gBase.bUnsaturatedProp && _dicEnable.ContainsKey(gBase.UspfK) && _dicEnable[gBase.UspfK]);

            }
            GridStyleHelper.SetColExpFormulaOnGeneralType(ref gridModel, 2, 3, false);
            _gBase = gBase;
        }

        /// <summary>
        /// Reads the grid back into GBase at fixed offsets from the first data row: offsets 0-2 are
        /// Kh, Kv and V.W.C., offset 3 holds the check box in the label column and the key in the
        /// value column, offsets 4 and 5 are valid NE and specific storage. Empty cells (DBNull)
        /// leave the field unchanged; value cells are cast straight to double, matching their
        /// double cell type.
        /// </summary>
        public void SaveData(ref T_GMAT_BASE_CS GBase)
        {
            int rowFirstIndex = GridManager.GetDataRowFirstIndex();
            // Shifted one to the right so colFirstIndex points at the value column; the check box
            // read below subtracts 1 again.
            int colFirstIndex = GridManager.GetDataColFirstIndex() + 1;

            object dataValue = GridManager.GetDataValue(rowFirstIndex, colFirstIndex);
            if (dataValue != DBNull.Value)
                GBase.dPermeabilityCoefX = (double)dataValue;

            dataValue = GridManager.GetDataValue(rowFirstIndex + 1, colFirstIndex);
            if (dataValue != DBNull.Value)
                GBase.dPermeabilityCoefZ = (double)dataValue;

            dataValue = GridManager.GetDataValue(rowFirstIndex + 2, colFirstIndex);
            if (dataValue != DBNull.Value)
                GBase.dWaterContentRatio = (double)dataValue;

            dataValue = GridManager.GetDataValue(rowFirstIndex + 3, colFirstIndex - 1);
            if (dataValue != DBNull.Value)
                GBase.bUnsaturatedProp = ((string)dataValue == "1") ? true : false;

            // Key, valid NE and specific storage are read only when the box is on; otherwise the
            // key is reset to 0 and the other two keep their previous values.
            if (GBase.bUnsaturatedProp)
            {
                dataValue = GridManager.GetDataValue(rowFirstIndex + 3, colFirstIndex);
                if (dataValue != DBNull.Value)
                {
                    // A value that does not parse as an unsigned integer gives key 0.
                    if (!UInt32.TryParse(dataValue.ToString(), out GBase.UspfK))
                    {
                        GBase.UspfK = 0;
                    }
                }

                dataValue = GridManager.GetDataValue(rowFirstIndex + 4, colFirstIndex);
                if (dataValue != DBNull.Value)
                    GBase.dValidNE = (double)dataValue;

                dataValue = GridManager.GetDataValue(rowFirstIndex + 5, colFirstIndex);
                if (dataValue != DBNull.Value)
                    GBase.dSpecStor = (double)dataValue;
            }
            else
            {
                GBase.UspfK = 0;
            }
        }

        /// <summary>
        /// Sets every data cell of rows 1 to 6 to the given state, then reapplies the row 4 and
        /// function-type rules, so even a true call keeps the combo and rows 3, 5 and 6 in line
        /// with the check box.
        /// </summary>
        public void EnabledGrid(bool IsEnabled)
        {
            GridModel gridModel = GridManager.GetGridModel();

            for (int i = 1; i < 7; i++)
            {
                gridModel[i, 1].Enabled =
                gridModel[i, 2].Enabled =
                gridModel[i, 3].Enabled = IsEnabled;
                // Disabled value cells take the label column's background, which Initialize set to
                // the control color.
                gridModel[i, 2].BackColor = IsEnabled ? System.Drawing.Color.White : gridModel[i, 1].BackColor;

                gridModel[i, 1].TextColor = gridModel[i, 2].TextColor =
                gridModel[i, 3].TextColor = (IsEnabled) ? System.Drawing.Color.Black : System.Drawing.Color.WhiteSmoke;
            }

            // Example: IsEnabled true with the box unchecked ("0") leaves the combo disabled and
            // the button unclickable.
            gridModel[4, 2].Enabled = gridModel[4, 3].Clickable = IsEnabled && (String)gridModel[4, 1].CellValue == "1";
            gridModel[4, 2].BackColor = gridModel[4, 2].Enabled ? System.Drawing.Color.White : System.Drawing.SystemColors.Control;
            gridModel[4, 2].TextColor = (gridModel[4, 2].Enabled) ? System.Drawing.Color.Black : System.Drawing.Color.WhiteSmoke;

            EnableGrid_ByFuncType(ref gridModel, gridModel[4, 2].Enabled, IsCurUspfKEnable());
        }

        /// <summary>
        /// Applies the rules that depend on bChkFunc, the check box state passed by callers: with
        /// cell (4,1) enabled and the seepage module active, row 3 (V.W.C.) is editable only when
        /// bChkFunc is false, row 6 only when it is true, and row 5 only when it is true and
        /// bSaturationFunc holds. Example: box on with function type 2 gives row 3 off and rows 5
        /// and 6 on; another type also turns row 5 off; outside the seepage module all three are
        /// off.
        /// </summary>
        void EnableGrid_ByFuncType( ref GridModel gridModel, bool bChkFunc, bool bSaturationFunc )
        {
            bool bEnable = (gridModel[4, 1].Enabled && _module == (uint)D_PGM_MODULE_TYPE._SEEPAGE);// GMat Only
            bool bNonChkFunc = (bEnable && (!bChkFunc));
            gridModel[3, 2].Enabled = bNonChkFunc;
            gridModel[3, 2].BackColor = bNonChkFunc ? System.Drawing.Color.White : System.Drawing.SystemColors.Control;
            gridModel[3, 1].TextColor = (bNonChkFunc) ? System.Drawing.Color.Black : System.Drawing.Color.WhiteSmoke;
            gridModel[3, 2].TextColor = (bNonChkFunc) ? System.Drawing.Color.Black : System.Drawing.Color.WhiteSmoke;

            // From here bEnable also requires bChkFunc, so rows 5 and 6 close whenever the box is
            // off.
            bEnable = bEnable && bChkFunc;
            gridModel[5, 2].Enabled = bEnable && bSaturationFunc;
            gridModel[5, 2].BackColor = bEnable && bSaturationFunc == true ? System.Drawing.Color.White : System.Drawing.SystemColors.Control;
            gridModel[5, 1].TextColor = (bEnable && bSaturationFunc == true) ? System.Drawing.Color.Black : System.Drawing.Color.WhiteSmoke;
            gridModel[5, 2].TextColor = (bEnable && bSaturationFunc == true) ? System.Drawing.Color.Black : System.Drawing.Color.WhiteSmoke;

            gridModel[6, 2].Enabled = bEnable;
            gridModel[6, 2].BackColor = bEnable ? System.Drawing.Color.White : System.Drawing.SystemColors.Control;
            gridModel[6, 1].TextColor = (bEnable) ? System.Drawing.Color.Black : System.Drawing.Color.WhiteSmoke;
            gridModel[6, 2].TextColor = gridModel[6, 3].TextColor = (bEnable) ? System.Drawing.Color.Black : System.Drawing.Color.WhiteSmoke;
        }

        /// <summary>
        /// Chooses the enable pattern for the given material model: most listed types delegate to a
        /// helper for their group, the well-point model opens rows 1-3, closes rows 4-6 and makes
        /// the button unclickable, and any unlisted model disables the whole grid through
        /// EnabledGrid(false).
        /// </summary>
        public void UpdateByConsolidationModel(D_GMAT_MODEL nType)
        {
            GridModel gridModel = GridManager.GetGridModel();

            switch (nType)
            {
                case D_GMAT_MODEL._SOLID_SATURATION:
                case D_GMAT_MODEL._ONLY_SEEPAGE:
                case D_GMAT_MODEL._TOTAL:
                case D_GMAT_MODEL._TERZAGHI_CONSOLIDATION:
                case D_GMAT_MODEL._FLEXIBLE_BOUNDARY:
                case D_GMAT_MODEL._CS_TREND_SEEPAGE:
                    GridDHelperCSLCL.SetSeepageGridEnableStyle(ref gridModel);
                    break;
                case D_GMAT_MODEL._MC_LAYERED:
                    GridDHelperMCLAY.SetSeepageGridEnableStyle(ref gridModel);
                    break;
                case D_GMAT_MODEL._WELLPOINT:
                    for (int i = 1; i < 4; i++)
                        GTS2D_adp.GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, i, 1, true);
                    for (int i = 4; i < 7; i++)
                        GTS2D_adp.GridStyleHelper.SetRowEnableDefaultStyle(ref gridModel, i, 1, false);

                    GTS2D_adp.GridStyleHelper.SetClickable(ref gridModel, 4, 3, false);
                    break;
                case D_GMAT_MODEL._SOHTA_PICK:
                    GridDHelperSOHTA.SetSeepageGridEnableStyle(ref gridModel);
                    break;
                case D_GMAT_MODEL._SOHTP_PICK:
                    GridDHelperSOHTP.SetSeepageGridEnableStyle(ref gridModel);
                    break;
                default:
                    EnabledGrid(false);
                    break;
            }
        }

        /// <summary>
        /// Only the "..." button at (4,3) reacts: it opens the USPF list modally over the parent
        /// form and disposes it once closed. The combo is not refreshed here; USPF changes reach
        /// the grid through notifyUpdate.
        /// </summary>
        private void OnCSPGridellButtonClicked(int rowIndex, int colIndex)
        {
            if (rowIndex == 4 && colIndex == 3)
            {
                DBAdapter db = DBAdapter.GetDocPoint();
                db.isConnectDB();

                UspfListForm uListForm = new UspfListForm();
                uListForm.SetInitPos(MLib.MFormBaseInitPos.CENTER);
                uListForm.ShowDialog(this.ParentForm);
                uListForm.Dispose();
            }
        }

        /// <summary>
        /// Tells whether the function picked in the combo has nFuncType 2. It returns false when
        /// the combo is disabled, no records were loaded, the cell is empty or not an unsigned
        /// integer, or the key is not in _dicEnable.
        /// </summary>
        bool IsCurUspfKEnable()
        {
            GridModel gridModel = GridManager.GetGridModel();
            if (!gridModel[4, 2].Enabled)
            {
                return false;
            }
            if (_dicEnable.Count == 0)
            {
                return false;
            }
            uint uspf_key = 0;
            object dataValue = GridManager.GetDataValue(4, 2);
            if( dataValue == DBNull.Value || UInt32.TryParse( dataValue.ToString(), out uspf_key) != true )
            {
                return false;
            }
            bool bKeyEnable;
            return _dicEnable.TryGetValue(uspf_key, out bKeyEnable) && bKeyEnable;



        }

        /// <summary>
        /// Reacts only to the check box (4,1) and the combo (4,2): it toggles the combo and button
        /// from the box, then reapplies the row 3, 5 and 6 rules, so picking another function also
        /// re-evaluates row 5.
        /// </summary>
        void OnSPGGridCellChanged(int rowIndex, int colIndex, object dataValue, String activeText)
        {
            if (!(rowIndex == 4 && (colIndex == 1 || colIndex == 2)))
                       return;

                   object unCheckMode = GridManager.GetDataValue(4, 1);
                   bool bEnabled = (unCheckMode.ToString() == "1") ? true : false;

                   GridModel gridModel = GridManager.GetGridModel();
                   gridModel[4, 2].Enabled = gridModel[4, 3].Clickable = bEnabled;

                   gridModel[4, 2].TextColor = (bEnabled) ? System.Drawing.Color.Black : System.Drawing.Color.WhiteSmoke;
                   gridModel[4, 2].BackColor = (bEnabled) ? System.Drawing.Color.White : System.Drawing.SystemColors.Control;

                   EnableGrid_ByFuncType(ref gridModel, bEnabled, IsCurUspfKEnable());

        }


        /// <summary>
        /// Refreshes the grid after a buffered database update that carries any of the four USPF
        /// commands, so the combo list and _dicEnable match the database. Other hints and an empty
        /// buffer return at once; the incoming nCMD is overwritten while the command list is
        /// scanned.
        /// </summary>
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            if (lHint != D_UPDATE._BUFFER_AFTER)
                return;
            DBAdapter db = DBAdapter.GetDocPoint();
            int db_msg_size = db.NCurrentBufferSize;
            if (db_msg_size < 1)
            {
                return;
            }
            bool bDraw = false;
            for (int index = 0; index < db.UpdateCommand.Count; index++)
            {
                nCMD = db.UpdateCommand[index];
                if (nCMD == D_CMD.USPF_ADD
                    || nCMD == D_CMD.USPF_MFD
                    || nCMD == D_CMD.USPF_MFS
                    || nCMD == D_CMD.USPF_DEL)
                {
                    bDraw = true;
                }
            }

            if (bDraw)
            {
                // Saved before rebuilding so unsaved edits survive Initialize, which refills every
                // cell from _gBase.
                SaveData(ref _gBase);
                this.Initialize(_gBase);
            }
        }

        /// <summary>
        /// Registers for notifyUpdate while the control has a window handle; OnHandleDestroyed
        /// unregisters it again.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            NotifyCtrl.connect(this);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            NotifyCtrl.disconnect(this);
        }

        /// <summary>
        /// Clears the display format of the cell at the new position.
        /// </summary>
        void OnCellMoved(int rowIndex, int colIndex)
        {
            GridModel gridModel = GridManager.GetGridModel();
            gridModel[rowIndex, colIndex].Format = "";
        }

        /// <summary>
        /// After an edit, refreshes the cell's formula handling through the general-type helper, in
        /// line with the column setup done at the end of SetTableData.
        /// </summary>
        void OnEditingComplete(int rowIndex, int colIndex)
        {
            GridStyleInfo styleInfo = GridManager.GetCellStyleInfo(rowIndex, colIndex);
            GridStyleHelper.UpdateCellExpFormulaOnGeneralType(ref styleInfo, 3);
        }

    }
}
