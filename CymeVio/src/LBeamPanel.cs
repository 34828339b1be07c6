/*
 * Shows a family of beam section records in an editable grid and writes every grid edit back to
 * the project database. The constructor builds a DataTable whose columns follow the HEADER order,
 * wires the grid manager's callbacks, and fills one row for each record held in FPropTableData.
 * The insert, modify, delete and paste callbacks read grid rows back into LBEAM values. They
 * convert each value into a section record plus a flip-beam record through FPropTableData and pass
 * the pair to the attribute adapter of the connected document. A grid column number is always the
 * HEADER value plus one, because grid column 0 is the row header.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms.Grid;
using MAF.UI.Forms.Grid;

using gdbAPM = gdbAdapter;
using GTS2D_adp;

using System.Data;
using System.Drawing;

namespace CymeVio
{
    /// <summary>
    /// Implements ObserverLanguage, but LangUpdate and ApplyLanguage have empty bodies, so a
    /// language update changes nothing on this panel.
    /// </summary>
    public class LBeamPanel : UserControl, ObserverLanguage
    {
        #region enum
        /// <summary>
        /// Gives the index of each field in the DataTable and in the header list. The order must
        /// match GetHeaderList(PageType.SPRO_LBEAM), because SetTableHeader types column i by
        /// casting i to HEADER. Example: alpae is index 12, so its grid column is 13.
        /// </summary>
        enum HEADER
        {
            ID,
            NAME,
            G,
            v,
            y,
            AREA,
            RIN,
            EFA,
            L,
            IUST,
            WIDTH,
            IRYL,
            alpae,
            betae
        }
        #endregion enum


        #region field
        /// <summary>
        /// Supplies the initial rows, the default LBEAM, the header texts and the conversion from
        /// LBEAM to database records.
        /// </summary>
        FPropTableData _data;
        /// <summary>
        /// Holds the header texts in HEADER order. They name the DataTable columns and are shown in
        /// empty-cell messages.
        /// </summary>
        List<string> _aHeader;

        private IContainer components = null;
        private MIDASGridPreComponent LBeamGrid;
        #endregion field


        #region property definition
        /// <summary>
        /// Is the manager of LBeamGrid; all table data, styles and record callbacks go through it.
        /// </summary>
        public GridPreManager GridManager { get; set; }
        #endregion property definition


        #region constructor and destructor
        /// <summary>
        /// The order matters here: InitializeComponent must create LBeamGrid before its manager is
        /// taken, and InitializeTable must build the DataTable before InitGrid fills it with rows.
        /// </summary>
        public LBeamPanel(FPropTableData data)
        {
            InitializeComponent();

            GridManager = LBeamGrid.GridManager;

            _data = data;

            InitializeTable();
            InitGrid();
        }

        ~LBeamPanel()
        {

        }
        #endregion constructor and destructor

        #region private function implementation
        private void ApplyLanguage()
        {

        }
        /// <summary>
        /// Sets up the empty grid inside one BeginUpdate/EndUpdate pair: callbacks, DataTable
        /// columns, the read-only key column, column widths, header height and sort data.
        /// </summary>
        private void InitializeTable()
        {
            GridParam param = new GridParam();

            GridManager.BeginUpdate();
            GridManager.ClearGrid();
           
            // Every record callback below returns false at the first failed read, parse,
            // connection check or database call.
            GridManager.ValidateError = OnValidateError;
            GridManager.PrepareViewStyleInfo = OnPrepareViewStyleInfo;
            GridManager.INSRecord = OnInsertRecord;
            GridManager.MODRecord = OnModifyRecord;
            GridManager.DELRecord = OnDeleteRecord;
            GridManager.PasteClipboard = OnPasteClipboard;

            SetTableHeader();


            GridManager.ResizeColsBehavior(GridResizeCellsBehavior.None);	// fix size columns prohibit resizing cols


            List<GridRangeStyle> styles = new List<GridRangeStyle>();
            GridRangeStyle styleR;

            // Grid column 1 holds the database key as a right-aligned uint. It is greyed and
            // read-only, so users cannot type a key; only OnInsertRecord and the paste path write
            // it.
            GridStyleHelper.MakeTextBoxCellType_Right(
                out styleR, GridRangeInfo.Cols(1, 1), typeof(uint));
            styleR.StyleInfo.BackColor = Color.WhiteSmoke;
            styleR.StyleInfo.Enabled = false;
            styleR.StyleInfo.ReadOnly = true;
            styles.Add(styleR);


            GridManager.SetGridRangeStyles(styles);


            List<GridColWidth> colWidth = new List<GridColWidth>();

            // Sets widths by grid column: row header 30, ID 40, NAME 80, and 60 for v and grid
            // columns 8–10 and 12–14. Every other column gets 70. Example: column 3 (G) matches no
            // branch and gets 70, while column 9 (L) gets 60.
            int total = _data.GetPropColumnNum(PageType.SPRO_LBEAM);
            for (int col = 0; col < total; col++)
            {
                if (col == 0)
                    colWidth.Add(new GridColWidth(col, 30));
                else if (col == 1)
                    colWidth.Add(new GridColWidth(col, 40));
                else if (col == 2)
                    colWidth.Add(new GridColWidth(col, 80));
                else if (col == 4 || 
                    (col > 7 && col < 11) ||
                    (col > 11 && col < 15))
                    colWidth.Add(new GridColWidth(col, 60));
                else
                    colWidth.Add(new GridColWidth(col, 70));
            }

            GridManager.SetColWidthInfo(colWidth);




            // Row width setting
            List<GridRowHeight> rowHeights = new List<GridRowHeight>();

            // Row 0 is the column header row; it is made taller than the data rows.
            rowHeights.Add(new GridRowHeight(0, 30));


            // apply row height info
            GridManager.SetRowHeightInfo(rowHeights);


            GridManager.SetPreOrderList((int)HEADER.NAME, 0);
            GridManager.InitializeHeaderDataForSort();

            GridManager.EndUpdate();
            GridManager.Refresh();
        }
        /// <summary>
        /// Creates a DataTable with one column per header text, then types each column by its
        /// position before handing the table to the grid.
        /// </summary>
        void SetTableHeader()
        {
            DataTable _dtData = new DataTable("LBeam");

            _aHeader = _data.GetHeaderList(PageType.SPRO_LBEAM);

            for (int i = 0; i < _aHeader.Count; i++)
            {
                DataColumn dc = _dtData.Columns.Add(_aHeader[i]);
                SetTabelColumn(i, ref dc);
            }

            GridManager.SetDataTable(_dtData);
        }
        /// <summary>
        /// Sets the DataColumn's type, whether it accepts null, and its default value. The column
        /// is never made unique.
        /// </summary>
        void SetDataColumn(ref DataColumn dc, bool bNull, Type type, object value)
        {
            dc.DataType = type;
            dc.AllowDBNull = bNull;
            dc.DefaultValue = value;
            dc.Unique = false;
        }
        void SetTabelColumn(int nCol, ref DataColumn dc)
        {
            // Defaults come from a fresh LBEAM, so a newly added grid row starts with the standard
            // value in every numeric column.
            LBEAM lbeam = _data.GetDefault_LBEAM();
            switch ((HEADER)nCol)
            {
                // ID defaults to 0. OnModifyRecord and OnDeleteRecord treat 0 as a row that has
                // not yet been stored in the database.
                case HEADER.ID: SetDataColumn(ref dc, true, typeof(uint), 0); break;
                // The NAME through RIN columns refuse null at table level; EFA and every column
                // after it accept null.
                case HEADER.NAME: SetDataColumn(ref dc, false, typeof(string), string.Empty); break;
                case HEADER.G: SetDataColumn(ref dc, false, typeof(double), lbeam.G); break;
                case HEADER.v: SetDataColumn(ref dc, false, typeof(double), lbeam.v); break;
                case HEADER.y: SetDataColumn(ref dc, false, typeof(double), lbeam.y); break;
                case HEADER.AREA: SetDataColumn(ref dc, false, typeof(double), lbeam.AREA); break;
                case HEADER.RIN: SetDataColumn(ref dc, false, typeof(double), lbeam.RIN); break;
                case HEADER.EFA: SetDataColumn(ref dc, true, typeof(double), lbeam.EFA); break;
                case HEADER.WIDTH: SetDataColumn(ref dc, true, typeof(double), lbeam.WIDTH); break;
                case HEADER.alpae: SetDataColumn(ref dc, true, typeof(double), lbeam.alpae); break;
                case HEADER.betae: SetDataColumn(ref dc, true, typeof(double), lbeam.betae); break;

                case HEADER.L: SetDataColumn(ref dc, true, typeof(int), lbeam.L); break;
                case HEADER.IRYL: SetDataColumn(ref dc, true, typeof(int), lbeam.IRYL); break;

                case HEADER.IUST: SetDataColumn(ref dc, true, typeof(uint), lbeam.IUST); break;
            }
        }
        /// <summary>
        /// Replaces all data rows with the records held in _data.m_lbeamL, keeping the columns
        /// built by SetTableHeader.
        /// </summary>
        void InitGrid()
        {
            DataTable dt = GridManager.GetDataTable();

            GridManager.BeginUpdate();


            dt.Clear();

            for (int i = 0; i < _data.m_lbeamL.Count; i++)
            {

                DataRow dr = dt.NewRow();
                SetGridData(ref dr, _data.m_lbeamL[i]);
                dt.Rows.Add(dr);
            }


            GridManager.EndUpdate();

            GridManager.Refresh();
            // Moves the cursor to grid row 1, column 1, which is the first data row's key cell.
            GridManager.CurrentCellMoveTo(1, 1);
        }
        /// <summary>
        /// Copies every LBEAM field, ID included, into the DataRow by its HEADER index; these are
        /// DataTable indices, not grid columns.
        /// </summary>
        void SetGridData(ref DataRow dr, LBEAM data)
        {
            dr[(int)HEADER.ID] = data.ID;
            dr[(int)HEADER.NAME] = data.Name;
            dr[(int)HEADER.G] = data.G;
            dr[(int)HEADER.v] = data.v;
            dr[(int)HEADER.y] = data.y;
            dr[(int)HEADER.AREA] = data.AREA;
            dr[(int)HEADER.RIN] = data.RIN;
            dr[(int)HEADER.EFA] = data.EFA;
            dr[(int)HEADER.L] = data.L;
            dr[(int)HEADER.IUST] = data.IUST;
            dr[(int)HEADER.WIDTH] = data.WIDTH;
            dr[(int)HEADER.IRYL] = data.IRYL;
            dr[(int)HEADER.alpae] = data.alpae;
            dr[(int)HEADER.betae] = data.betae;
        }
        /// <summary>
        /// Reads every field except ID from grid row rowIndex into lbeam, in HEADER order. It stops
        /// with false at the first empty cell, which also shows a message, or at the first
        /// unparsable cell, which shows no message. Fields read before a failure stay changed in
        /// lbeam.
        /// </summary>
        bool GetDataValue(int rowIndex, ref LBEAM lbeam)
        {
            int i = (int)HEADER.NAME;
            // Adding 1 to the HEADER index gives the grid column; i itself still picks the header
            // text for the message.
            object val = GridManager.GetDataValue(rowIndex, i + 1);
            if (!CheckNull(val, _aHeader[i]))
                return false;
            lbeam.Name = val.ToString();

            i = (int)HEADER.G;
            val = GridManager.GetDataValue(rowIndex, i + 1);
            if (!CheckNull(val, _aHeader[i]))
                return false;
            if (!double.TryParse(val.ToString(), out lbeam.G))
                return false;

            i = (int)HEADER.v;
            val = GridManager.GetDataValue(rowIndex, i + 1);
            if (!CheckNull(val, _aHeader[i]))
                return false;
            if (!double.TryParse(val.ToString(), out lbeam.v))
                return false;

            i = (int)HEADER.y;
            val = GridManager.GetDataValue(rowIndex, i + 1);
            if (!CheckNull(val, _aHeader[i]))
                return false;
            if (!double.TryParse(val.ToString(), out lbeam.y))
                return false;

            i = (int)HEADER.AREA;
            val = GridManager.GetDataValue(rowIndex, i + 1);
            if (!CheckNull(val, _aHeader[i]))
                return false;
            if (!double.TryParse(val.ToString(), out lbeam.AREA))
                return false;

            i = (int)HEADER.RIN;
            val = GridManager.GetDataValue(rowIndex, i + 1);
            if (!CheckNull(val, _aHeader[i]))
                return false;
            if (!double.TryParse(val.ToString(), out lbeam.RIN))
                return false;

            // EFA and the fields after it allow DBNull in the DataTable, yet an empty cell still
            // fails the read here.
            i = (int)HEADER.EFA;
            val = GridManager.GetDataValue(rowIndex, i + 1);
            if (!CheckNull(val, _aHeader[i]))
                return false;
            if (!double.TryParse(val.ToString(), out lbeam.EFA))
                return false;

            i = (int)HEADER.L;
            val = GridManager.GetDataValue(rowIndex, i + 1);
            if (!CheckNull(val, _aHeader[i]))
                return false;
            // L and IRYL parse as int and IUST parses as uint, matching the types SetTabelColumn
            // gave those columns; every other number parses as double.
            if (!int.TryParse(val.ToString(), out lbeam.L))
                return false;

            i = (int)HEADER.IUST;
            val = GridManager.GetDataValue(rowIndex, i + 1);
            if (!CheckNull(val, _aHeader[i]))
                return false;
            if (!uint.TryParse(val.ToString(), out lbeam.IUST))
                return false;

            i = (int)HEADER.WIDTH;
            val = GridManager.GetDataValue(rowIndex, i + 1);
            if (!CheckNull(val, _aHeader[i]))
                return false;
            if (!double.TryParse(val.ToString(), out lbeam.WIDTH))
                return false;

            i = (int)HEADER.IRYL;
            val = GridManager.GetDataValue(rowIndex, i + 1);
            if (!CheckNull(val, _aHeader[i]))
                return false;
            if (!int.TryParse(val.ToString(), out lbeam.IRYL))
                return false;

            i = (int)HEADER.alpae;
            val = GridManager.GetDataValue(rowIndex, i + 1);
            if (!CheckNull(val, _aHeader[i]))
                return false;
            if (!double.TryParse(val.ToString(), out lbeam.alpae))
                return false;

            i = (int)HEADER.betae;
            val = GridManager.GetDataValue(rowIndex, i + 1);
            if (!CheckNull(val, _aHeader[i]))
                return false;
            if (!double.TryParse(val.ToString(), out lbeam.betae))
                return false;

            return true;
        }


        /// <summary>
        /// Returns false only for DBNull, after showing the localized empty-field message formatted
        /// with the column's header text. Any other value, an empty string included, passes.
        /// </summary>
        bool CheckNull(object data, string strCol)
        {
            if (DBNull.Value.Equals(data))
            {
                MessageBox.Show(string.Format(TM._LS("IDS_ERROR_EMPTY_"), strCol), DBAdapter.GetProductName());
                return false;
            }
            return true;
        }
        #endregion


        #region grid event
        private void OnValidateError(GridValidateErrorInfo errorInfo)
        {
            PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, GridManager);
        }
        /// <summary>
        /// Greys out the alpae and betae cells of a data row whose IRYL value is 0, and enables
        /// them for any other value. Example: IRYL "0" disables grid columns 13 and 14 and gives
        /// them a WhiteSmoke background with white text; IRYL "2" makes them white with black text.
        /// </summary>
        private void OnPrepareViewStyleInfo(GridPrepareViewStyleInfoEventArgs e)
        {
            // Row 0 is the column header and keeps its style.
            if (e.RowIndex == 0)
                return;

            // An empty IRYL cell fails the check below and leaves the row's style as it is.
            string strFlip = GridManager.GetCellText(e.RowIndex, _aHeader[(int)HEADER.IRYL]);
            // Only rows from 1 up to, but not including, GetRowCount() are styled.
            if (e.RowIndex > 0 && e.RowIndex < GridManager.GetRowCount() && strFlip != string.Empty)
            {
                int val = Convert.ToInt32(strFlip);
                bool bEn = false;
                if (val == 0)
                {
                    bEn = false;
                }
                else
                {
                    bEn = true;
                }

                int colAlpa = (int)HEADER.alpae + 1;
                int colBeta = (int)HEADER.betae + 1;
                if ((e.ColIndex == colAlpa) || (e.ColIndex == colBeta))
                {
                    e.Style.Enabled = bEn;
                    e.Style.BackColor = (bEn == true) ? Color.White : Color.WhiteSmoke;
                    e.Style.TextColor = (bEn == true) ? Color.Black : Color.White;
                }
            }
        }
        /// <summary>
        /// Saves a grid row as a new database record. Unread columns keep their defaults, and the
        /// key is taken only after the row has been read and the database is connected. The section
        /// and flip-beam parts are added under that key.
        /// </summary>
        private bool OnInsertRecord(int rowIndex)
        {
            LBEAM data = _data.GetDefault_LBEAM();
            if (!GetDataValue(rowIndex, ref data))
                return false;

            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB())
                return false;

            data.ID = db.attrAdapter.GetSproNewKey();

            gdbAPM.T_SPRO_D_CS tspro = new gdbAPM.T_SPRO_D_CS();
            gdbAPM.T_SPRO_FLIP_BEAM_CS flipBeam = new gdbAPM.T_SPRO_FLIP_BEAM_CS();
            _data.ConvertData_LBEAM(data, ref tspro, ref flipBeam);


            if (!db.attrAdapter.AddSproFlipBeam(data.ID, tspro, flipBeam))
                return false;

            int i = (int)HEADER.ID;
            // Writing the key into the ID cell makes later edits of this row take the modify path
            // instead of inserting again.
            GridManager.SetDataValue(rowIndex, _aHeader[i], data.ID);

            return true;
        }

        /// <summary>
        /// Writes an edited grid row over its stored record. If the row's ID is 0, it inserts the
        /// row instead.
        /// </summary>
        private bool OnModifyRecord(int rowIndex, object DBKeyPrevious)
        {
            LBEAM data = _data.GetDefault_LBEAM();
            if (!GetDataValue(rowIndex, ref data))
                return false;

            int i = (int)HEADER.ID;
            object val = GridManager.GetDataValue(rowIndex, i + 1);
            if (!CheckNull(val, _aHeader[i]))
                return false;

            // The unboxing cast expects a uint, which is the DataType of the ID column.
            UInt32 id = (UInt32)val;
            // An ID of 0 is the default for a row never stored, so the row goes through
            // OnInsertRecord and receives a new key there.
            if (id == 0)
            {
                return OnInsertRecord(rowIndex);
            }

            if (!UInt32.TryParse(val.ToString(), out data.ID))
                return false;

            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB())
                return false;

            gdbAPM.T_SPRO_D_CS tspro = new gdbAPM.T_SPRO_D_CS();
            // Loads the stored section so that its colour, saved before conversion, can be put
            // back on tspro afterwards.
            if (!db.attrAdapter.GetSpro(data.ID, tspro))
                return false;

            uint color = tspro.nColor;

            gdbAPM.T_SPRO_FLIP_BEAM_CS flipBeam = new gdbAPM.T_SPRO_FLIP_BEAM_CS();
            _data.ConvertData_LBEAM(data, ref tspro, ref flipBeam);
            tspro.nColor = color;

            // Passes the same key as both the old and the new key, so the record keeps its key.
            return db.attrAdapter.ModifySproFlipBeam(data.ID, data.ID, tspro, flipBeam);
        }
        /// <summary>
        /// Deletes the records of grid rows top to bottom, inclusive, one database call per row.
        /// </summary>
        private bool OnDeleteRecord(int top, int bottom)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB())
                return false;

            uint nKey = 0;
            for (int i = top; i <= bottom; i++)
            {
                // Grid column 1 is the ID column; an empty or unparsable key ends the loop with
                // false.
                object val = GridManager.GetDataValue(i, 1);
                if (DBNull.Value.Equals(val))
                    return false;

                // After parsing, a key of 0 marks a row that was never stored, so it has nothing to
                // delete from the database and is skipped.
                if (!UInt32.TryParse(val.ToString(), out nKey))
                    return false;
                
                //Local Definition -> Delete RecordS
                if (nKey == 0)
                    continue;

                // Rows already deleted from the database earlier in the loop stay deleted if this
                // call fails.
                if (!db.attrAdapter.DelSpro(nKey))
                    return false;
            }

            return true;
        }



        /// <summary>
        /// Writes clipboard cells either as new records, when the cursor is on the new-record row,
        /// or over existing rows starting at grid row rowIndex and column colIndex. In both
        /// branches every cell is parsed before any database call, so a bad cell aborts the paste
        /// with nothing stored.
        /// </summary>
        private bool OnPasteClipboard(int rowIndex, int colIndex, DataTable dt)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB())
                return false;

            
            List<LBEAM> lbeamL = new List<LBEAM>();
            List<UInt32> spKeyL = new List<UInt32>();



            object val = null;
            int nRows = dt.Rows.Count;
            int nCols = dt.Columns.Count;

            if (GridManager.IsAddNew())
            {
                // Clipboard column c maps to HEADER c + 1, because ID is never pasted. Six columns
                // cover NAME through RIN, the fields whose DataColumn refuses null. Example: a
                // 7-column paste fills NAME through EFA, and the other fields keep their defaults.
                if (nCols < 6)
                    return false;

                for (int nRow = 0; nRow < nRows; nRow++)
                {
                    LBEAM lbeam = _data.GetDefault_LBEAM();

                    // Columns are walked right to left, but each one sets a different field, so
                    // the order does not change the result. A clipboard column mapping past betae
                    // matches no case and is ignored.
                    for (int nCol = nCols - 1; nCol > -1; nCol--)
                    {
                        int destCol = nCol + 1;
                        val = dt.Rows[nRow][nCol];
                        switch ((HEADER)destCol)
                        {
                            case HEADER.ID:
                                break;

                            case HEADER.NAME:
                                // An empty name aborts the whole paste before anything is written.
                                if (val.ToString() == string.Empty)
                                    return false;
                                lbeam.Name = val.ToString();
                                break;

                            case HEADER.G:
                                if (!double.TryParse(val.ToString(), out lbeam.G))
                                    return false;
                                break;

                            case HEADER.v:
                                if (!double.TryParse(val.ToString(), out lbeam.v))
                                    return false;
                                break;

                            case HEADER.y:
                                if (!double.TryParse(val.ToString(), out lbeam.y))
                                    return false;
                                break;

                            case HEADER.AREA:
                                if (!double.TryParse(val.ToString(), out lbeam.AREA))
                                    return false;
                                break;

                            case HEADER.RIN:
                                if (!double.TryParse(val.ToString(), out lbeam.RIN))
                                    return false;
                                break;

                            case HEADER.EFA:
                                if (!double.TryParse(val.ToString(), out lbeam.EFA))
                                    return false;
                                break;

                            case HEADER.L:
                                if (!int.TryParse(val.ToString(), out lbeam.L))
                                    return false;
                                break;

                            case HEADER.WIDTH:
                                if (!double.TryParse(val.ToString(), out lbeam.WIDTH))
                                    return false;
                                break;

                            case HEADER.IUST:
                                if (!uint.TryParse(val.ToString(), out lbeam.IUST))
                                    return false;
                                break;

                            case HEADER.IRYL:
                                if (!int.TryParse(val.ToString(), out lbeam.IRYL))
                                    return false;
                                break;

                            case HEADER.alpae:
                                if (!double.TryParse(val.ToString(), out lbeam.alpae))
                                    return false;
                                break;

                            case HEADER.betae:
                                if (!double.TryParse(val.ToString(), out lbeam.betae))
                                    return false;
                                break;
                        }
                    }

                    lbeamL.Add(lbeam);

                    // No record is added inside this loop, so every call returns the same large
                    // key K and row n gets key K + n + 1. Example: three rows give K+1, K+2 and
                    // K+3.
                    UInt32 NewKeyFrom = db.attrAdapter.GetSproLargeKey();
                    UInt32 NewKeyEnd = NewKeyFrom + (uint)(nRow + 1);
                    spKeyL.Add(NewKeyEnd);
                }


                List<gdbAPM.T_SPRO_D_CS> tspro = new List<gdbAPM.T_SPRO_D_CS>();
                List<gdbAPM.T_SPRO_FLIP_BEAM_CS> flipBeamL = new List<gdbAPM.T_SPRO_FLIP_BEAM_CS>();

                // Converts all rows in one call; the result lists line up with lbeamL and spKeyL
                // by index.
                _data.ConvertData_LBEAM(lbeamL, ref tspro, ref flipBeamL);

                // Adds all the new records in one call before any grid row is created.
                if (!db.attrAdapter.AddSproFlipBeam(spKeyL, tspro, flipBeamL))
                    return false;


                DataRow drGrid = null;
                GridManager.BeginUpdate();
                for (int i = 0; i < tspro.Count; i++)
                {
                    drGrid = GridManager.GetNewRow();
                    SetGridData(ref drGrid, lbeamL[i]);

                    // Column 0 of the DataRow is ID; it receives the key the record was stored
                    // under, so the grid and the database agree.
                    drGrid[0] = spKeyL[i];

                    // If a grid insert fails, the update is ended and false is returned; the
                    // records already added to the database stay there.
                    if (!GridManager.InsertRecord(drGrid))
                    {
                        GridManager.EndUpdate();
                        return false;
                    }

                }//for i
                GridManager.EndUpdate();
                GridManager.Refresh();
            }


            else //paste & overwrite
            {
                lbeamL.Clear();
                spKeyL.Clear();
                List<uint> colors = new List<uint>();

                for (int row = 0; row < nRows; row++)
                {
                    // Targets grid row rowIndex + row. Because grid row 0 is the header, this is
                    // DataTable row rowIndex - 1 + row, which is the row the write-back below
                    // uses.
                    int destRow = rowIndex + row;
                    LBEAM lbeam = _data.GetDefault_LBEAM();

                    int destCol = (int)HEADER.ID;
                    object tval = GridManager.GetDataValue(destRow, destCol + 1);
                    if (!CheckNull(tval, _aHeader[destCol]))
                        return false;

                    if (!UInt32.TryParse(tval.ToString(), out lbeam.ID))
                        return false;

                    spKeyL.Add(lbeam.ID);

                    // Starts each target row from its current cell values, so clipboard cells
                    // replace only the columns they cover. Every target row must already hold a
                    // key and complete values, or the paste fails before any change.
                    if (!GetDataValue(destRow, ref lbeam))
                        return false;

                    lbeamL.Add(lbeam);

                    gdbAPM.T_SPRO_D_CS spro = new gdbAPM.T_SPRO_D_CS();
                    if (!db.attrAdapter.GetSpro(lbeam.ID, spro))
                        return false;


                    // Keeps each row's stored colour in the same order as lbeamL, so it can be put
                    // back after conversion.
                    colors.Add(spro.nColor);
                }


                //Clipboard parsing
                for (int row = 0; row < nRows; row++)
                {
                    LBEAM lbeam = lbeamL[row];

                    for (int col = nCols - 1; col > -1; col--)
                    {
                        val = dt.Rows[row][col];
                        // Maps the clipboard column to a HEADER index. Example: pasting 2 columns
                        // at grid column 3 gives indices 2 and 3, which are G and v; a column
                        // landing on ID is skipped.
                        int destCol = colIndex - 1 + col;
                        switch ((HEADER)destCol)
                        {
                            case HEADER.ID:
                                break;

                            case HEADER.NAME:
                                if (val.ToString() == string.Empty)
                                    return false;
                                lbeam.Name = val.ToString();
                                break;

                            case HEADER.G:
                                if (!double.TryParse(val.ToString(), out lbeam.G))
                                    return false;
                                break;

                            case HEADER.v:
                                if (!double.TryParse(val.ToString(), out lbeam.v))
                                    return false;
                                break;

                            case HEADER.y:
                                if (!double.TryParse(val.ToString(), out lbeam.y))
                                    return false;
                                break;

                            case HEADER.AREA:
                                if (!double.TryParse(val.ToString(), out lbeam.AREA))
                                    return false;
                                break;

                            case HEADER.RIN:
                                if (!double.TryParse(val.ToString(), out lbeam.RIN))
                                    return false;
                                break;

                            case HEADER.EFA:
                                if (!double.TryParse(val.ToString(), out lbeam.EFA))
                                    return false;
                                break;

                            case HEADER.L:
                                if (!int.TryParse(val.ToString(), out lbeam.L))
                                    return false;
                                break;

                            case HEADER.WIDTH:
                                if (!double.TryParse(val.ToString(), out lbeam.WIDTH))
                                    return false;
                                break;

                            case HEADER.IUST:
                                if (!uint.TryParse(val.ToString(), out lbeam.IUST))
                                    return false;
                                break;

                            case HEADER.IRYL:
                                if (!int.TryParse(val.ToString(), out lbeam.IRYL))
                                    return false;
                                break;

                            case HEADER.alpae:
                                if (!double.TryParse(val.ToString(), out lbeam.alpae))
                                    return false;
                                break;

                            case HEADER.betae:
                                if (!double.TryParse(val.ToString(), out lbeam.betae))
                                    return false;
                                break;
                        }
                    }


                    // Stores the edited value back into the list that the conversion below reads.
                    lbeamL[row] = lbeam;
                }


                List<gdbAPM.T_SPRO_D_CS> tspro = new List<gdbAPM.T_SPRO_D_CS>();
                List<gdbAPM.T_SPRO_FLIP_BEAM_CS> flipBeamL = new List<gdbAPM.T_SPRO_FLIP_BEAM_CS>();

                // Colours are put back by position only when the conversion produced exactly one
                // section record per pasted row.
                _data.ConvertData_LBEAM(lbeamL, ref tspro, ref flipBeamL);

                //color reset
                if (tspro.Count == colors.Count)
                {
                    for (int i = 0; i < tspro.Count; i++)
                    {
                        tspro[i].nColor = colors[i];
                    }
                }

                // Writes all overwritten rows in one call, keeping each row's key.
                if (!db.attrAdapter.ModifySproFlipBeam(spKeyL, spKeyL, tspro, flipBeamL))
                    return false;




                GridManager.BeginUpdate();
                // Unique constraints stay locked while the clipboard cells are copied into the
                // table, and are unlocked after EndUpdate.
                GridManager.LockUniqueContraints();
                DataTable dtGrid = GridManager.GetDataTable();
                for (int nRow = 0; nRow < nRows; nRow++)
                {
                    for (int nCol = 0; nCol < nCols && colIndex - 1 + nCol < dtGrid.Columns.Count; nCol++)
                    {
                        // Copies the raw clipboard objects, not the parsed LBEAM fields, into the
                        // DataTable, except on the ID column, which keeps the row's key. The
                        // table's row and column are the grid's row and column minus one.
                        if (colIndex - 1 + nCol != (int)HEADER.ID)
                            dtGrid.Rows[rowIndex - 1 + nRow][colIndex - 1 + nCol] = dt.Rows[nRow][nCol];
                    }
                }
                GridManager.EndUpdate();
                GridManager.UnLockUniqueContraints();
            }//if else
            // Both paste branches end with a refresh and report success.
            GridManager.Refresh();
            return true;
        }
        #endregion grid event



        #region ObserverLanguage member
        void ObserverLanguage.LangUpdate()
        {

        }
        #endregion ObserverLanguage member


        #region component designer generated code
        /// <summary>
        /// Disposes the designer container only when called from Dispose, not from the finalizer,
        /// then lets the base control clean up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid control, docked to fill the panel, with five named base styles. The
        /// designer's fixed column widths and row heights are set here, while InitializeTable later
        /// applies its own widths and header height through GridManager.
        /// </summary>
        private void InitializeComponent()
        {
            GridBaseStyle gridBaseStyle1 = new GridBaseStyle();
            GridBaseStyle gridBaseStyle2 = new GridBaseStyle();
            GridBaseStyle gridBaseStyle3 = new GridBaseStyle();
            GridBaseStyle gridBaseStyle4 = new GridBaseStyle();
            GridBaseStyle gridBaseStyle5 = new GridBaseStyle();
            this.LBeamGrid = new MIDASGridPreComponent();
            this.SuspendLayout();
            // 
            // LBeamGrid
            // 
            this.LBeamGrid.AutoScroll = true;
            this.LBeamGrid.AutoSize = true;
            gridBaseStyle1.Name = "Row Header";
            gridBaseStyle1.StyleInfo.BaseStyle = "Header";
            gridBaseStyle1.StyleInfo.CellType = "RowHeaderCell";
            gridBaseStyle1.StyleInfo.Enabled = true;
            gridBaseStyle1.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridBaseStyle2.Name = "MIDAS Header";
            gridBaseStyle2.StyleInfo.AutoSize = true;
            gridBaseStyle2.StyleInfo.Interior = new BrushInfo(Color.Silver);
            gridBaseStyle3.Name = "Column Header";
            gridBaseStyle3.StyleInfo.BaseStyle = "Header";
            gridBaseStyle3.StyleInfo.CellType = "ColumnHeaderCell";
            gridBaseStyle3.StyleInfo.Enabled = false;
            gridBaseStyle3.StyleInfo.Font.Bold = false;
            gridBaseStyle3.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridBaseStyle4.Name = "Standard";
            gridBaseStyle4.StyleInfo.CheckBoxOptions.CheckedValue = "True";
            gridBaseStyle4.StyleInfo.CheckBoxOptions.UncheckedValue = "False";
            gridBaseStyle4.StyleInfo.Interior = new BrushInfo(SystemColors.Window);
            gridBaseStyle5.Name = "Header";
            gridBaseStyle5.StyleInfo.Borders.Bottom = new GridBorder(GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.Borders.Left = new GridBorder(GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.Borders.Right = new GridBorder(GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.Borders.Top = new GridBorder(GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.CellType = "Header";
            gridBaseStyle5.StyleInfo.Font.Bold = true;
            gridBaseStyle5.StyleInfo.Interior = new BrushInfo(SystemColors.Control);
            gridBaseStyle5.StyleInfo.VerticalAlignment = GridVerticalAlignment.Middle;
            this.LBeamGrid.BaseStylesMap.AddRange(new GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4,
            gridBaseStyle5});
            this.LBeamGrid.BorderStyle = BorderStyle.Fixed3D;
            this.LBeamGrid.ColWidthEntries.AddRange(new GridColWidth[] {
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 36),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35)});
            this.LBeamGrid.CurrentCellMoving = EN_GRID_CELL_MOVING.RIGHT_DOWN;
            this.LBeamGrid.Dock = DockStyle.Fill;
            this.LBeamGrid.HScrollBehavior = GridScrollbarMode.Automatic;
            this.LBeamGrid.Location = new Point(0, 0);
            this.LBeamGrid.Name = "LBeamGrid";
            this.LBeamGrid.RowHeightEntries.AddRange(new GridRowHeight[] {
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21)});
            this.LBeamGrid.Size = new Size(834, 354);
            this.LBeamGrid.TabIndex = 3;
            this.LBeamGrid.VScrollBehavior = GridScrollbarMode.Enabled;
            // 
            // LBeamPanel
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.LBeamGrid);
            this.Name = "LBeamPanel";
            this.Size = new Size(834, 354);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion component designer generated code
    }
}
