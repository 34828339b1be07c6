/*
 * Sets up, fills, reads back and reacts to a fixed 15-row grid that edits one
 * T_GMAT_MODEL_CSLCL_CS record through GridEditManager and GridModel.
 * SetFEMGridSpecialCellRegister adds cell types to a GridParam: static header labels, combo lists
 * (three of them loaded from database key lists) and "..." push buttons. SetCommonGridEnableStyle
 * and SetFEMGridReadOnlyCell set which rows and cells are enabled or editable. SetFEMGridTableData
 * writes the record's fields row by row, and GetFEMGridSaveData reads them back into a new record.
 * The two event handlers open curve dialogs and enable or disable curve rows when the calculation
 * method changes. No state is shared at run time; every method instead relies on the same
 * TABLE_ROW row numbering.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

using MLib;
using MAF.UI.Forms.Grid;
using gdbAdapter;

using GTS2D_adp;

using Syncfusion.Windows.Forms.Grid;

namespace CymeVio
{
    /// <summary>
    /// All members are static and nothing here holds per-grid state, so the methods agree only
    /// through TABLE_ROW: a grid built by one must keep the row layout that the others index
    /// directly.
    /// </summary>
    class GridDHelperCSLCL
    {
        //if tablerow are added or deleted. it is necessary to change.
        enum TABLE_ROW
        {
            /// <summary>
            /// Rows start at 1 and run without gaps to _R_CV_LOGP = 15. SetFEMGridTableData writes
            /// its rows in exactly this order, so these fixed numbers match its output only when it
            /// starts at rowIndex 1. Inserting a member shifts every later row.
            /// </summary>
            _R_SPTN = 1,
            _R_CALC_METHOD,
            _R_CC,
            _R_CR,
            _R_PC,
            _R_OCR,
            _R_DRAIN,
            _R_CA,
            _R_TS,
            _R_TP,
            _R_M,
            _R_RF,
            _R_E_LOGP,
            _R_MV_LOGP,
            _R_CV_LOGP,
        }
        /// <summary>
        /// Holds 15, the value of the last TABLE_ROW member and the number of rows
        /// SetFEMGridTableData writes; it has to be kept equal to both by hand.
        /// </summary>
        private static int _nFEMGridRowGnt = 15;
        public static int FEMGridRowGount
        {
            get { return _nFEMGridRowGnt; }
        }

        #region method

        /// <summary>
        /// FEMGrid's static setting for enable/disable.
        /// </summary>
        public static void SetCommonGridEnableStyle(ref GridModel comGridModel)
        {
            // This covers rows 1 through 9, since _R_TP (10) is the exclusive bound. Only rows 4
            // to 7 (_R_CR through _R_DRAIN) get an enabled header style; rows 1 to 3, 8 and 9 are
            // styled disabled.
            for (int nrow = (int) TABLE_ROW._R_SPTN; nrow < (int) TABLE_ROW._R_TP; nrow++)
            {
                bool bEnable = nrow >= (int) TABLE_ROW._R_CR && nrow <= (int) TABLE_ROW._R_DRAIN;
                GridStyleHelper.SetRowEnableDefaultStyle(ref comGridModel, nrow, (int) CELL_ID.HEADER, bEnable);
            }
        }

        public static void SetSeepageGridEnableStyle(ref GridModel seepageGridModel)
        {
            // The CELL_ID.HEADER and CELL_ID.VALUE values are used here as row numbers, and
            // CELL_ID.HEADER also as the column, so those two rows get the enabled header style.
            GridStyleHelper.SetRowEnableDefaultStyle(ref seepageGridModel, (int)CELL_ID.HEADER, (int)CELL_ID.HEADER, true);
            GridStyleHelper.SetRowEnableDefaultStyle(ref seepageGridModel, (int)CELL_ID.VALUE, (int)CELL_ID.HEADER, true);
            // Rows 3, 4, 5 and 6 get the disabled header style, because the bound 7 is exclusive.
            // These are literal numbers, not TABLE_ROW members.
            for (int nrow = 3; nrow < 7; nrow++)
            {
                GridStyleHelper.SetRowEnableDefaultStyle(ref seepageGridModel, nrow, (int)CELL_ID.HEADER, false);
            }
            //button
            GridStyleHelper.SetClickable(ref seepageGridModel, 4, (int)CELL_ID._BUTTON, false);
        }

        /// <summary>
        /// GridEdit parameter setting function.
        /// </summary>
        /// <param name="Param">modify parameter ref type.</param>
        public static void SetFEMGridSpecialCellRegister(ref GridParam Param)
        {
            DBAdapter.GetDocPoint().isConnectDB();

            // Style slots: four static headers, five combos and three push buttons make exactly
            // 12, so nrange ends equal to the array length. Any extra style needs this count
            // raised, or the array write throws IndexOutOfRangeException.
            int nTotalRowCount = 6 * 2;
            // Data-table slots for the combos. Five are filled below: calculation method, the
            // three curve lists and drain condition.
            int nTotalTableCount = 6;

            // Both counters are post-incremented after each use, so each block takes the next free
            // array slot. The block order decides the slot index only; grid placement comes from
            // GridRangeInfo.Cell.
            int nrange = 0, ntable = 0;

            GridRangeStyle[] aStyleRange = new GridRangeStyle[nTotalRowCount];
            System.Data.DataTable[] aTableList = new System.Data.DataTable[nTotalTableCount];

            {
                // Static header labels for the calculation-method row and the three curve rows.
                // The curve labels append a localized word from TM._LS.
                int nrow = (int) TABLE_ROW._R_CALC_METHOD;

                GridStyleHelper.MakeStaticCellType_RegularFont(out aStyleRange[nrange],
                            GridRangeInfo.Cell(nrow, (int) CELL_ID.HEADER), "Calculation Method");
                Param.m_aGridRangeStyles.Add(aStyleRange[nrange++]);

                nrow = (int)TABLE_ROW._R_E_LOGP;
                GridStyleHelper.MakeStaticCellType_RegularFont(out aStyleRange[nrange],
                            GridRangeInfo.Cell(nrow, (int)CELL_ID.HEADER), "e-logP " + TM._LS("IDS_SWX_COMM_CURVE"));
                Param.m_aGridRangeStyles.Add(aStyleRange[nrange++]);

                nrow = (int)TABLE_ROW._R_MV_LOGP;
                GridStyleHelper.MakeStaticCellType_RegularFont(out aStyleRange[nrange],
                            GridRangeInfo.Cell(nrow, (int)CELL_ID.HEADER), "logMv-logP " + TM._LS("IDS_SWX_COMM_CURVE"));
                Param.m_aGridRangeStyles.Add(aStyleRange[nrange++]);

                nrow = (int)TABLE_ROW._R_CV_LOGP;
                GridStyleHelper.MakeStaticCellType_RegularFont(out aStyleRange[nrange],
                            GridRangeInfo.Cell((int)TABLE_ROW._R_CV_LOGP, (int)CELL_ID.HEADER), "logCv-logP " + TM._LS("IDS_SWX_COMM_CURVE"));
                Param.m_aGridRangeStyles.Add(aStyleRange[nrange++]);
            }

            // calcul
            {
                // Every combo table in this method has the same shape: an int "value" column and a
                // string "display" column.
                aTableList[ntable] = new DataTable("Calculation Method");
                aTableList[ntable].Columns.Add(new DataColumn("value", typeof(int)));
                aTableList[ntable].Columns.Add(new DataColumn("display", typeof(string)));

                // The display texts are relied on elsewhere. OnFEMGridCellChanged checks the
                // chosen text for "Mv", so renaming "Mv " would stop the curve rows from toggling.
                aTableList[ntable].Rows.Add(1, "Cc ");
                aTableList[ntable].Rows.Add(2, "Δe ");
                aTableList[ntable].Rows.Add(3, "Mv ");

                GridStyleHelper.MakeComboCellType_Exclusive(out aStyleRange[nrange],
                        GridRangeInfo.Cell((int)TABLE_ROW._R_CALC_METHOD, (int)CELL_ID.VALUE), typeof(int));
                aStyleRange[nrange].StyleInfo.DataSource = aTableList[ntable++];

                Param.m_aGridRangeStyles.Add(aStyleRange[nrange++]);
            }


            //e-logP combo
            {
                aTableList[ntable] = new DataTable("e-logP");
                aTableList[ntable].Columns.Add(new DataColumn("value", typeof(int)));
                aTableList[ntable].Columns.Add(new DataColumn("display", typeof(string)));

                // The key list arrives through the out parameter, and the return value is treated
                // as a count. At zero or below, the combo gets no rows at all.
                UInt32[] nKeyMap = null;
                if (DBAdapter.GetDocPoint().attrAdapter.GetEpfcKeyList(out nKeyMap) > 0)
                {
                    // One T_EPFC_CS instance is reused for every key. Rows.Add stores the name
                    // string as it is at the time of the call, so refilling kpl does not change
                    // earlier rows. Keys whose GetEpfc call returns false are skipped.
                    T_EPFC_CS kpl = new T_EPFC_CS();
                    foreach (UInt32 lKey in nKeyMap)
                    {
                        if (DBAdapter.GetDocPoint().attrAdapter.GetEpfc(lKey, kpl))
                        {
                            aTableList[ntable].Rows.Add(lKey, kpl.strName);
                        }
                    }
                }

                int nrow = (int)TABLE_ROW._R_E_LOGP;
                GridStyleHelper.MakeComboCellType_Exclusive(out aStyleRange[nrange],
                        GridRangeInfo.Cell(nrow, (int)CELL_ID.VALUE), typeof(int));
                aStyleRange[nrange].StyleInfo.DataSource = aTableList[ntable++];

                Param.m_aGridRangeStyles.Add(aStyleRange[nrange++]);
            }

            //MvlogP combo
            {
                aTableList[ntable] = new DataTable("logMv-logP");
                aTableList[ntable].Columns.Add(new DataColumn("value", typeof(int)));
                aTableList[ntable].Columns.Add(new DataColumn("display", typeof(string)));

                UInt32[] nKeyMap = null;
                // Same pattern as the e-logP list, using the Mpfc key list and T_MPFC_CS records.
                if (DBAdapter.GetDocPoint().attrAdapter.GetMpfcKeyList(out nKeyMap) > 0)
                {
                    T_MPFC_CS kpl = new T_MPFC_CS();
                    foreach (UInt32 lKey in nKeyMap)
                    {
                        if (DBAdapter.GetDocPoint().attrAdapter.GetMpfc(lKey, kpl))
                        {
                            aTableList[ntable].Rows.Add(lKey, kpl.strName);
                        }
                    }
                }

                int nrow = (int)TABLE_ROW._R_MV_LOGP;
                GridStyleHelper.MakeComboCellType_Exclusive(out aStyleRange[nrange],
                        GridRangeInfo.Cell(nrow, (int)CELL_ID.VALUE), typeof(int));
                aStyleRange[nrange].StyleInfo.DataSource = aTableList[ntable++];

                Param.m_aGridRangeStyles.Add(aStyleRange[nrange++]);
            }

            //CvlogP combo
            {
                aTableList[ntable] = new DataTable("logCv-logP");
                aTableList[ntable].Columns.Add(new DataColumn("value", typeof(int)));
                aTableList[ntable].Columns.Add(new DataColumn("display", typeof(string)));

                UInt32[] nKeyMap = null;
                // Same pattern again, using the Cpfc key list and T_CPFC_CS records.
                if (DBAdapter.GetDocPoint().attrAdapter.GetCpfcKeyList(out nKeyMap) > 0)
                {
                    T_CPFC_CS kpl = new T_CPFC_CS();
                    foreach (UInt32 lKey in nKeyMap)
                    {
                        if (DBAdapter.GetDocPoint().attrAdapter.GetCpfc(lKey, kpl))
                        {
                            aTableList[ntable].Rows.Add(lKey, kpl.strName);
                        }
                    }
                }

                int nrow = (int)TABLE_ROW._R_CV_LOGP;
                GridStyleHelper.MakeComboCellType_Exclusive(out aStyleRange[nrange],
                        GridRangeInfo.Cell(nrow, (int)CELL_ID.VALUE), typeof(int));
                aStyleRange[nrange].StyleInfo.DataSource = aTableList[ntable++];

                Param.m_aGridRangeStyles.Add(aStyleRange[nrange++]);
            }

            //Drain condition
            {
                aTableList[ntable] = new DataTable(TM._LS("IDS_SWX_COMM_BOUNDARY_DRAIN_CONDITION"));
                aTableList[ntable].Columns.Add(new DataColumn("value", typeof(int)));
                aTableList[ntable].Columns.Add(new DataColumn("display", typeof(string)));

                // Value 0 pairs with the single-drain label and 1 with the double-drain label.
                // GetFEMGridSaveData later parses the cell into the unsigned nDrain field.
                aTableList[ntable].Rows.Add(0, TM._LS("IDS_CMD_GMAT_DRAIN_SINGLE"));
                aTableList[ntable].Rows.Add(1, TM._LS("IDS_CMD_GMAT_DRAIN_DOUBLE"));

                int nrow = (int)TABLE_ROW._R_DRAIN;
                GridStyleHelper.MakeComboCellType_Exclusive(out aStyleRange[nrange],
                        GridRangeInfo.Cell(nrow, (int)CELL_ID.VALUE), typeof(int));
                aStyleRange[nrange].StyleInfo.DataSource = aTableList[ntable++];

                Param.m_aGridRangeStyles.Add(aStyleRange[nrange++]);
            }

            //push Buttons
            {
                // Small "..." buttons, at font size 8, go in the CELL_ID.IMG column of the three
                // curve rows. OnCSPGridellButtonClicked handles clicks on these same rows in the
                // CELL_ID._BUTTON column.
                int nrow = (int)TABLE_ROW._R_E_LOGP;
                GridStyleHelper.MakePushButtonCellType_Raised(out aStyleRange[nrange],
                        GridRangeInfo.Cell(nrow, (int)CELL_ID.IMG), "...");
                aStyleRange[nrange].StyleInfo.Font.Size = 8;
                Param.m_aGridRangeStyles.Add(aStyleRange[nrange++]);

                nrow = (int)TABLE_ROW._R_MV_LOGP;
                GridStyleHelper.MakePushButtonCellType_Raised(out aStyleRange[nrange],
                        GridRangeInfo.Cell(nrow, (int)CELL_ID.IMG), "...");
                aStyleRange[nrange].StyleInfo.Font.Size = 8;
                Param.m_aGridRangeStyles.Add(aStyleRange[nrange++]);

                nrow = (int)TABLE_ROW._R_CV_LOGP;
                GridStyleHelper.MakePushButtonCellType_Raised(out aStyleRange[nrange],
                        GridRangeInfo.Cell(nrow, (int)CELL_ID.IMG), "...");
                aStyleRange[nrange].StyleInfo.Font.Size = 8;
                Param.m_aGridRangeStyles.Add(aStyleRange[nrange++]);
            }
        }

        /// <summary>
        /// grid cell read only set.
        /// </summary>
        /// <param name="GridManager"></param>
        public static void SetFEMGridReadOnlyCell(ref GridEditManager GridManager)
        {
            // Clears read-only on the CELL_ID._BUTTON cell of each curve row, the same cells
            // OnCSPGridellButtonClicked responds to.
            GridManager.SetReadOnly((int)TABLE_ROW._R_E_LOGP, (int)CELL_ID._BUTTON, false);
            GridManager.SetReadOnly((int)TABLE_ROW._R_MV_LOGP, (int)CELL_ID._BUTTON, false);
            GridManager.SetReadOnly((int)TABLE_ROW._R_CV_LOGP, (int)CELL_ID._BUTTON, false);
        }

        /// <summary>
        /// Writes the 15 fields into consecutive rows starting at rowIndex, in TABLE_ROW order, and
        /// leaves rowIndex one past the last row written; starting at 1 leaves it at 16. colIndex
        /// is not changed. Model must be a T_GMAT_MODEL_CSLCL_CS: the as-cast gives null for any
        /// other type, and the first field access then throws NullReferenceException.
        /// </summary>
        public static void SetFEMGridTableData(ref GridEditManager GridManager, object Model, ref int rowIndex, ref int colIndex, int nDefaultHeight)
        {
            //SPT
            GridModel gridModel = GridManager.GetGridModel();

            // Without a database connection nothing is written and rowIndex keeps its incoming
            // value.
            if (!DBAdapter.GetDocPoint().isConnectDB())
            {
                return;
            }

            UInt32 nDefaultAttr = 0;
            UInt32[] nKeyMap = null;

            T_GMAT_MODEL_CSLCL_CS gmac = Model as T_GMAT_MODEL_CSLCL_CS;

            // n - spt table
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            // General rows pass a literal unit text, the Pc row passes D_UNITSYS._PRESSURE
            // instead, and the NonType rows pass no unit.
            GridStyleHelper.SetDataValueInGeneralRow(ref GridManager, rowIndex++, colIndex, TM._LS("IDS_CMD_GMAT_SPT_N"), gmac.dSPTNValue, TM._LS("IDS_CMD_GMAT_NUMBERS"));

            // calculation method table
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, rowIndex++, colIndex, TM._LS("IDS_CMD_GMAT_CALC_METHOD"), gmac.nCalcMethod);

            // ccr table
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, rowIndex++, colIndex, TM._LS("IDS_CMD_GMAT_COMPRESSION_INDEX") + " (Cc)", gmac.dCc);

            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, rowIndex++, colIndex, TM._LS("IDS_CMD_GMAT_EXPANSION_INDEX") + " (Cr)", gmac.dCr);

            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridStyleHelper.SetDataValueInUnitTypeRow(ref GridManager, rowIndex++, colIndex, TM._LS("IDS_CMD_GMAT_LOAD_PRECONSOLIDATION") + " (Pc)", gmac.dPc, D_UNITSYS._PRESSURE);

            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, rowIndex++, colIndex, TM._LS("IDS_CMD_GMAT_CONSOLIDATION_OVER") + " (OCR)", gmac.dOCR);

            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, rowIndex++, colIndex, TM._LS("IDS_SWX_COMM_BOUNDARY_DRAIN_CONDITION"), gmac.nDrain);

            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, rowIndex++, colIndex, TM._LS("IDS_CMD_GMAT_CONSOLIDATION_COFF_SECONDARY"), gmac.dCa);

            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            // Ts and Tp are labelled with the fixed text "years", which is neither localized nor
            // taken from the unit system.
            GridStyleHelper.SetDataValueInGeneralRow(ref GridManager, rowIndex++, colIndex, TM._LS("IDS_CMD_GMAT_CONSOLIDATION_CALC_SECONDARY"), gmac.dTs, "years");

            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridStyleHelper.SetDataValueInGeneralRow(ref GridManager, rowIndex++, colIndex, TM._LS("IDS_CMD_GMAT_CONSOLIDATION_END_PRIMARY"), gmac.dTp, "years");

            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, rowIndex++, colIndex, TM._LS("IDS_CMD_GMAT_STRENGTH_INCREASE") + " (m)", gmac.dM);

            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, rowIndex++, colIndex, TM._LS("IDS_CMD_GMAT_REMOVAL_COFF") + " (RF)", gmac.dRF);

            // A zero key in the model means no curve is chosen. It is shown as 1 when the Epfc key
            // list reports at least one entry, and as 0 otherwise. For example, EpfcK = 0 with
            // three stored curves shows 1, while EpfcK = 7 shows 7 whatever the list holds. Only
            // the count returned by the call is used here.
            nDefaultAttr = (UInt32)(DBAdapter.GetDocPoint().attrAdapter.GetEpfcKeyList(out nKeyMap) > 0 ? 1 : 0);
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, rowIndex++, colIndex, "e-logP", gmac.EpfcK == 0 ? nDefaultAttr : gmac.EpfcK);

            // Same default rule for the Mpfc key, using the Mpfc key list count.
            nDefaultAttr = (UInt32)(DBAdapter.GetDocPoint().attrAdapter.GetMpfcKeyList(out nKeyMap) > 0 ? 1 : 0);
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, rowIndex++, colIndex, "logMv-logP", gmac.MpfcK == 0 ? nDefaultAttr : gmac.MpfcK);

            // Same default rule for the Cpfc key, using the Cpfc key list count.
            nDefaultAttr = (UInt32)(DBAdapter.GetDocPoint().attrAdapter.GetCpfcKeyList(out nKeyMap) > 0 ? 1 : 0);
            GridManager.SetRowHeight(rowIndex, nDefaultHeight);
            GridStyleHelper.SetDataValueInNonTypeRow(ref GridManager, rowIndex++, colIndex, "logCv-logP", gmac.CpfcK == 0 ? nDefaultAttr : gmac.CpfcK);

            // lock the curve row that the calculation method does not use.
            if (gmac.nCalcMethod == (int)GMAT_CALC_METHOD._CAL_CC || gmac.nCalcMethod == (int)GMAT_CALC_METHOD._CAL_DE)
            {
                // mvlogp lock.
                int nrow = (int)TABLE_ROW._R_MV_LOGP;
                // Cc and Δe lock the logMv-logP value cell, and Mv locks e-logP. Any other
                // nCalcMethod value locks nothing, and logCv-logP is never locked. These lines
                // index gridModel by fixed TABLE_ROW numbers rather than the rowIndex just used,
                // so the lock lands on the right row only when writing began at row 1.
                gridModel[nrow, (int)CELL_ID.VALUE].Enabled = false;
                gridModel[nrow, (int)CELL_ID.VALUE].BackColor = SystemColors.Control;
            }
            else if (gmac.nCalcMethod == (int)GMAT_CALC_METHOD._CAL_MV)
            {
                int nrow = (int)TABLE_ROW._R_E_LOGP;
                gridModel[nrow, (int)CELL_ID.VALUE].Enabled = false;
                gridModel[nrow, (int)CELL_ID.VALUE].BackColor = SystemColors.Control;
            }
        }

        /// <summary>
        /// FEMGrid table data get.
        /// </summary>
        public static T_GMAT_MODEL_CSLCL_CS GetFEMGridSaveData(ref GridEditManager GridManager, ref int rowIndex, ref int colIndex)
        {
            // Starts from a default record, so a row whose cell holds DBNull leaves that field at
            // its default value.
            T_GMAT_MODEL_CSLCL_CS gmac = new T_GMAT_MODEL_CSLCL_CS();
            object value = null;

            // n - spt table
            int nrow = (int)TABLE_ROW._R_SPTN;
            // Cells are read at fixed TABLE_ROW numbers in column colIndex, and the rowIndex
            // argument does not shift them. Double fields are unboxed with a (double) cast, which
            // throws InvalidCastException unless the cell holds exactly a boxed double; a boxed
            // int or a string would fail.
            value = GridManager.GetDataValue(nrow, colIndex);
            if (value != System.DBNull.Value) gmac.dSPTNValue = (double)value;

            nrow = (int)TABLE_ROW._R_CALC_METHOD;
            value = GridManager.GetDataValue(nrow, colIndex);
            if (value != System.DBNull.Value)
            {
                // Integer rows go through ToString and UInt32.TryParse, so a boxed int, a uint or
                // a numeric string all work. Text that fails, such as "-1" or "abc", makes the
                // whole method return null and discards the fields already read.
                if (!UInt32.TryParse(value.ToString(), out gmac.nCalcMethod)) return null;
            }

            // ccr table
            nrow = (int)TABLE_ROW._R_CC;
            value = GridManager.GetDataValue(nrow, colIndex);
            if (value != System.DBNull.Value) gmac.dCc = (double)value;

            nrow = (int)TABLE_ROW._R_CR;
            value = GridManager.GetDataValue(nrow, colIndex);
            if (value != System.DBNull.Value) gmac.dCr = (double)value;

            nrow = (int)TABLE_ROW._R_PC;
            value = GridManager.GetDataValue(nrow, colIndex);
            if (value != System.DBNull.Value) gmac.dPc = (double)value;

            nrow = (int)TABLE_ROW._R_OCR;
            value = GridManager.GetDataValue(nrow, colIndex);
            if (value != System.DBNull.Value) gmac.dOCR = (double)value;

            nrow = (int)TABLE_ROW._R_DRAIN;
            value = GridManager.GetDataValue(nrow, colIndex);
            if (value != System.DBNull.Value)
            {
                // Same parse rule as the calculation method, so a negative or non-numeric drain
                // value returns null.
                if (!UInt32.TryParse(value.ToString(), out gmac.nDrain)) return null;
            }

            nrow = (int)TABLE_ROW._R_CA;
            value = GridManager.GetDataValue(nrow, colIndex);
            if (value != System.DBNull.Value) gmac.dCa = (double)value;

            nrow = (int)TABLE_ROW._R_TS;
            value = GridManager.GetDataValue(nrow, colIndex);
            if (value != System.DBNull.Value) gmac.dTs = (double)value;

            nrow = (int)TABLE_ROW._R_TP;
            value = GridManager.GetDataValue(nrow, colIndex);
            if (value != System.DBNull.Value) gmac.dTp = (double)value;

            nrow = (int)TABLE_ROW._R_M;
            value = GridManager.GetDataValue(nrow, colIndex);
            if (value != System.DBNull.Value) gmac.dM = (double)value;

            nrow = (int)TABLE_ROW._R_RF;
            value = GridManager.GetDataValue(nrow, colIndex);
            if (value != System.DBNull.Value) gmac.dRF = (double)value;

            nrow = (int)TABLE_ROW._R_E_LOGP;
            value = GridManager.GetDataValue(nrow, colIndex);
            if (value != System.DBNull.Value)
            {
                // Curve keys follow the same parse rule. A failure here also throws away every
                // field read above it.
                if (!UInt32.TryParse(value.ToString(), out gmac.EpfcK)) return null;
            }

            nrow = (int)TABLE_ROW._R_MV_LOGP;
            value = GridManager.GetDataValue(nrow, colIndex);
            if (value != System.DBNull.Value)
            {
                if (!UInt32.TryParse(value.ToString(), out gmac.MpfcK)) return null;
            }

            nrow = (int)TABLE_ROW._R_CV_LOGP;
            value = GridManager.GetDataValue(nrow, colIndex);
            if (value != System.DBNull.Value)
            {
                if (!UInt32.TryParse(value.ToString(), out gmac.CpfcK)) return null;
            }

            // Getting here means every non-DBNull integer row parsed. A double row with the wrong
            // cell type would have thrown before this point rather than returning null.
            return gmac;
        }

        /// <summary>
        /// Acts only on clicks in the CELL_ID._BUTTON column of the three curve rows, opening the
        /// dialog that matches the row; any other cell does nothing.
        /// </summary>
        public static void OnCSPGridellButtonClicked(Form ParentForm, ref GridEditManager GridManager, int rowIndex, int colIndex)
        {
            GridModel gridModel = GridManager.GetGridModel();

            if (colIndex == (int) CELL_ID._BUTTON)
            {
                if (rowIndex == (int)TABLE_ROW._R_E_LOGP)
                {
                    ELogPFunction pDlg = new ELogPFunction();
                    pDlg.SetInitPos(MFormBaseInitPos.CENTER);
                    // ShowDialog blocks until the dialog closes. A form shown modally is hidden
                    // rather than disposed when it closes, hence the explicit Dispose. Nothing is
                    // read back from the dialog here.
                    pDlg.ShowDialog(ParentForm);
                    pDlg.Dispose();
                }
                else if (rowIndex == (int)TABLE_ROW._R_MV_LOGP)
                {
                    MVLogPFunction pDlg = new MVLogPFunction();
                    pDlg.SetInitPos(MFormBaseInitPos.CENTER);
                    pDlg.ShowDialog(ParentForm);
                    pDlg.Dispose();
                }
                else if (rowIndex == (int)TABLE_ROW._R_CV_LOGP)
                {
                    CVLogPFunction pDlg = new CVLogPFunction();
                    pDlg.SetInitPos(MFormBaseInitPos.CENTER);
                    pDlg.ShowDialog(ParentForm);
                    pDlg.Dispose();
                }
            }
        }

        /// <summary>
        /// Responds only to the calculation-method value cell, and decides from the displayed
        /// activeText. Any text containing "Mv" (a case-sensitive match) enables logMv-logP and
        /// disables e-logP; every other text, such as "Cc " or "Δe ", does the reverse. This
        /// matches the split SetFEMGridTableData applies when it loads a record.
        /// </summary>
        public static void OnFEMGridCellChanged(GroundMaterial parentForm, ref GridEditManager GridManager, int rowIndex, int colIndex, object dataValue, string activeText)
        {
            if (rowIndex == (int)TABLE_ROW._R_CALC_METHOD && colIndex == (int)CELL_ID.VALUE)
            {
                bool bretCc = false;
                bool bretMv = false;

                if (activeText.Contains("Mv"))
                {
                    bretCc = false;
                    bretMv = true;
                }
                else
                {
                    bretCc = true;
                    bretMv = false;
                }
                //click cc
                int nrow = (int)TABLE_ROW._R_E_LOGP;
                // The fetched style object is passed by ref to the helpers, which set both the
                // enabled flag and the matching back color. The logCv-logP row is left unchanged
                // by this handler.
                GridStyleInfo styleInfo = GridManager.GetCellStyleInfo(nrow, (int)CELL_ID.VALUE);
                GridStyleHelper.SetEnable(ref styleInfo, bretCc);
                GridStyleHelper.SetEnableBackColor(ref styleInfo, bretCc);

                //click mv
                nrow = (int)TABLE_ROW._R_MV_LOGP;
                styleInfo = GridManager.GetCellStyleInfo(nrow, (int)CELL_ID.VALUE);
                GridStyleHelper.SetEnable(ref styleInfo, bretMv);
                GridStyleHelper.SetEnableBackColor(ref styleInfo, bretMv);
            }

        }
        #endregion
    }
}
