/*
 * Shows interface-plane material records from the shared property data in an editable grid and
 * writes every insert, edit, delete and paste to the model database through the document's
 * database adapter. The constructor builds the grid layout, then fills it from the in-memory list;
 * after that the grid manager calls back into the handlers registered in InitializeTable. Each
 * handler reads the affected rows back from the grid, parses them into an LPLANE, converts it to
 * base and detail database records, and reports success so the grid can keep or reject the change.
 * An ID of 0 marks a row that has no database record yet.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MAF.UI.Forms.Grid;
using System.Data;
using GTS2D_adp;
using Syncfusion.Windows.Forms.Grid;

namespace CymeVio
{
    public partial class LPlanePanel : UserControl, ObserverLanguage
    {
        /// <summary>
        /// Each value is the index of a column in the grid's DataTable and its position in the
        /// header list, so the header list must come in this order. Grid column indices are one
        /// more than these values, which is why reads use value + 1 and the read-only ID column is
        /// grid column 1.
        /// </summary>
        enum HEADER { ID = 0, NAME, E, v, y, WIDTH, L, LR, Joints, IUST, IRYL, alpae, betae }

        /// <summary>
        /// Exposes the manager of the designer-created grid; the backing field is declared in the
        /// designer part of this class.
        /// </summary>
        public GridPreManager GridManager
        {
            get { return _gridManager; }
            set { _gridManager = value; }
        }

        /// <summary>
        /// The order matters: InitializeComponent creates LPlaneGrid before its manager is taken,
        /// and _data must be set before InitializeTable, which reads headers, defaults and the
        /// column count from it.
        /// </summary>
        public LPlanePanel(FPropTableData data)
        {
            InitializeComponent();

            GridManager = LPlaneGrid.GridManager;
            _data = data;

            InitializeTable();

            InitGrid();
        }

        ~LPlanePanel()
        {
        }


        void ApplyLanguage() { }

        /// <summary>
        /// Wraps all setup in BeginUpdate/EndUpdate, registers the callbacks the grid manager
        /// raises on validation, drawing, insert, modify, delete and paste, then sets the header
        /// table, the column styles and the sizes.
        /// </summary>
        private void InitializeTable()
        {
            GridParam gridParam = new GridParam();

            GridManager.BeginUpdate();

            // Clears any earlier content so the DataTable built by SetTableHeader is the only one
            // bound.
            GridManager.ClearGrid();

            GridManager.ValidateError = new GridPreManager._DValidateError(OnValidateError);
            GridManager.PrepareViewStyleInfo = new GridPreManager._DPrepareViewStyleInfo(OnPrepareViewStyleInfo);
            GridManager.INSRecord = new GridPreManager._DInsertRecord(OnInsertRecord);
            GridManager.MODRecord = new GridPreManager._DModifyRecord(OnModifyRecord);
            GridManager.DELRecord = new GridPreManager._DDeleteRecord(OnDeleteRecord);
            GridManager.PasteClipboard = new GridPreManager._DPasteClipboard(OnPasteClipboard);

            SetTableHeader();

            GridManager.ResizeColsBehavior(GridResizeCellsBehavior.None);

            // Grid column 1 holds the database ID, so it is grey, disabled and read-only; users
            // never type an ID, and it is only written by code after a database insert.
            List<GridRangeStyle> stype = new List<GridRangeStyle>();
            GridRangeStyle gridrange;
            GridStyleHelper.MakeTextBoxCellType_Right(out gridrange, GridRangeInfo.Cols(1, 1), typeof(uint));
            gridrange.StyleInfo.BackColor = Color.WhiteSmoke;
            gridrange.StyleInfo.Enabled = false;
            gridrange.StyleInfo.ReadOnly = true;
            stype.Add(gridrange);
            GridManager.SetGridRangeStyles(stype);

            List<GridColWidth> colWidthInfo = new List<GridColWidth>();
            // The widths are chosen by grid index. With 14 columns, index 0 gets 30, 1 gets 40, 2
            // gets 80, 4 and 7 to 13 get 60, and 3, 5 and 6 get 70. Any index past 13 also gets
            // 70.
            int col = _data.GetPropColumnNum(PageType.GMAT_LPLANE);
            for (int i = 0; i < col; i++)
            {
                if (i == 0)
                    colWidthInfo.Add(new GridColWidth(i, 30));
                else if (i == 1)
                    colWidthInfo.Add(new GridColWidth(i, 40));
                else if (i == 2)
                    colWidthInfo.Add(new GridColWidth(i, 80));
                else if (i == 4 || (i > 6 && i < 14))
                    colWidthInfo.Add(new GridColWidth(i, 60));
                else
                    colWidthInfo.Add(new GridColWidth(i, 70));
            }
            GridManager.SetColWidthInfo(colWidthInfo);


            List<GridRowHeight> rowHeightInfo = new List<GridRowHeight>();
            // Only the header row (row 0) is made taller; data rows keep the grid's own height.
            rowHeightInfo.Add(new GridRowHeight(0, 30));
            GridManager.SetRowHeightInfo(rowHeightInfo);

            GridManager.SetPreOrderList(1, 0);
            GridManager.InitializeHeaderDataForSort();

            GridManager.EndUpdate();
            GridManager.Refresh();
        }

        /// <summary>
        /// Builds the empty DataTable from the localized header names and keeps those names in
        /// _aHeader. Later, _aHeader supplies the column names in error messages, in GetCellText
        /// lookups and in SetDataValue.
        /// </summary>
        private void SetTableHeader()
        {
            DataTable dt = new DataTable("LPlane");

            _aHeader = _data.GetHeaderList(PageType.GMAT_LPLANE);
            for (int i = 0; i < _aHeader.Count; i++)
            {
                DataColumn dc = dt.Columns.Add(_aHeader[i]);
                // SetTabelColumn picks the type by position, so header i must match HEADER value
                // i; a header past betae is given no settings and keeps the DataTable default
                // string type.
                SetTabelColumn(i, ref dc);
            }
            GridManager.SetDataTable(dt);
        }

        /// <summary>
        /// Sets the column's type, its nullability and its default, so a newly added grid row
        /// starts with the values passed here. Unique is always off, so duplicate names and values
        /// are allowed.
        /// </summary>
        private void SetDataColumn(ref DataColumn dc, bool bNull, Type type, object value)
        {
            dc.DataType = type;
            dc.AllowDBNull = bNull;
            dc.DefaultValue = value;
            dc.Unique = false;
        }

        /// <summary>
        /// Only ID and WIDTH through betae allow DBNull; NAME, E, v and y must have values. Every
        /// default except NAME comes from GetDefault_LPLANE. ID defaults to 0, which is how new,
        /// unsaved rows are recognised later.
        /// </summary>
        private void SetTabelColumn(int nCol, ref DataColumn dc)
        {
            LPLANE lplane = _data.GetDefault_LPLANE();
            switch (nCol)
            {
                case (int)HEADER.ID:
                    SetDataColumn(ref dc, true, typeof(uint), 0);
                    break;
                case (int)HEADER.NAME:
                    SetDataColumn(ref dc, false, typeof(string), string.Empty);
                    break;
                case (int)HEADER.E:
                    SetDataColumn(ref dc, false, typeof(double), lplane.E);
                    break;
                case (int)HEADER.v:
                    SetDataColumn(ref dc, false, typeof(double), lplane.v);
                    break;
                case (int)HEADER.y:
                    SetDataColumn(ref dc, false, typeof(double), lplane.y);
                    break;
                case (int)HEADER.WIDTH:
                    SetDataColumn(ref dc, true, typeof(double), lplane.width);
                    break;
                case (int)HEADER.L:
                    SetDataColumn(ref dc, true, typeof(int), lplane.L);
                    break;
                case (int)HEADER.LR:
                    SetDataColumn(ref dc, true, typeof(int), lplane.LR);
                    break;
                case (int)HEADER.Joints:
                    SetDataColumn(ref dc, true, typeof(int), lplane.joints);
                    break;
                case (int)HEADER.IUST:
                    SetDataColumn(ref dc, true, typeof(uint), lplane.IUST);
                    break;
                case (int)HEADER.IRYL:
                    SetDataColumn(ref dc, true, typeof(int), lplane.IRYL);
                    break;
                case (int)HEADER.alpae:
                    SetDataColumn(ref dc, true, typeof(double), lplane.alpae);
                    break;
                case (int)HEADER.betae:
                    SetDataColumn(ref dc, true, typeof(double), lplane.betae);
                    break;
            }
        }

        /// <summary>
        /// Rebuilds the grid rows from _data.m_lplaneL in list order and then places the current
        /// cell on the first data row's ID column.
        /// </summary>
        private void InitGrid()
        {
            DataTable dt = GridManager.GetDataTable();

            GridManager.BeginUpdate();
            // Clears the old rows first, so calling this again does not duplicate records.
            dt.Clear();

            for (int i = 0; i < _data.m_lplaneL.Count; i++)
            {
                DataRow dr = dt.NewRow();
                SetGridData(ref dr, _data.m_lplaneL[i]);

                dt.Rows.Add(dr);
            }

            GridManager.EndUpdate();
            GridManager.Refresh();

            GridManager.CurrentCellMoveTo(1, 1);
        }

        /// <summary>
        /// Copies all thirteen fields, including ID, so a row filled here already points at its
        /// database record.
        /// </summary>
        private void SetGridData(ref DataRow dr, LPLANE data)
        {
            dr[(int)HEADER.ID] = data.ID;
            dr[(int)HEADER.NAME] = data.Name;
            dr[(int)HEADER.E] = data.E;
            dr[(int)HEADER.v] = data.v;
            dr[(int)HEADER.y] = data.y;
            dr[(int)HEADER.WIDTH] = data.width;
            dr[(int)HEADER.L] = data.L;
            dr[(int)HEADER.LR] = data.LR;
            dr[(int)HEADER.Joints] = data.joints;
            dr[(int)HEADER.IUST] = data.IUST;
            dr[(int)HEADER.IRYL] = data.IRYL;
            dr[(int)HEADER.alpae] = data.alpae;
            dr[(int)HEADER.betae] = data.betae;
        }

        /// <summary>
        /// Reads NAME through betae from grid row rowIndex into lplane and leaves lplane.ID as it
        /// was, so each caller sets the ID. It stops at the first bad column. A DBNull shows a
        /// message naming that column, while a parse failure returns false with no message. Fields
        /// read before the failure stay changed in lplane.
        /// </summary>
        private bool GetDataValue(int rowIndex, ref LPLANE lplane)
        {
            int col = (int)HEADER.NAME;
            object data = GridManager.GetDataValue(rowIndex, col + 1);
            if (false == CheckNull(data, _aHeader[col])) return false;
            lplane.Name = data.ToString();

            col = (int)HEADER.E;
            data = GridManager.GetDataValue(rowIndex, col + 1);
            if (false == CheckNull(data, _aHeader[col])) return false;
            // TryParse uses the current culture. For example, "2.5E+07" gives E = 25000000; a text
            // such as "abc" returns false.
            if (!double.TryParse(data.ToString(), out lplane.E)) return false;

            col = (int)HEADER.v;
            data = GridManager.GetDataValue(rowIndex, col + 1);
            if (false == CheckNull(data, _aHeader[col])) return false;
            if (!double.TryParse(data.ToString(), out lplane.v)) return false;

            col = (int)HEADER.y;
            data = GridManager.GetDataValue(rowIndex, col + 1);
            if (false == CheckNull(data, _aHeader[col])) return false;
            if (!double.TryParse(data.ToString(), out lplane.y)) return false;

            col = (int)HEADER.WIDTH;
            data = GridManager.GetDataValue(rowIndex, col + 1);
            if (false == CheckNull(data, _aHeader[col])) return false;
            if (!double.TryParse(data.ToString(), out lplane.width)) return false;

            col = (int)HEADER.L;
            data = GridManager.GetDataValue(rowIndex, col + 1);
            if (false == CheckNull(data, _aHeader[col])) return false;
            if (!int.TryParse(data.ToString(), out lplane.L)) return false;

            col = (int)HEADER.LR;
            data = GridManager.GetDataValue(rowIndex, col + 1);
            if (false == CheckNull(data, _aHeader[col])) return false;
            if (!int.TryParse(data.ToString(), out lplane.LR)) return false;

            col = (int)HEADER.Joints;
            data = GridManager.GetDataValue(rowIndex, col + 1);
            if (false == CheckNull(data, _aHeader[col])) return false;
            if (!int.TryParse(data.ToString(), out lplane.joints)) return false;

            col = (int)HEADER.IUST;
            data = GridManager.GetDataValue(rowIndex, col + 1);
            if (false == CheckNull(data, _aHeader[col])) return false;
            // IUST is parsed as unsigned, so a negative value such as "-1" is rejected here.
            if (!uint.TryParse(data.ToString(), out lplane.IUST)) return false;

            col = (int)HEADER.IRYL;
            data = GridManager.GetDataValue(rowIndex, col + 1);
            if (false == CheckNull(data, _aHeader[col])) return false;
            if (!int.TryParse(data.ToString(), out lplane.IRYL)) return false;

            col = (int)HEADER.alpae;
            data = GridManager.GetDataValue(rowIndex, col + 1);
            if (false == CheckNull(data, _aHeader[col])) return false;
            if (!double.TryParse(data.ToString(), out lplane.alpae)) return false;

            col = (int)HEADER.betae;
            data = GridManager.GetDataValue(rowIndex, col + 1);
            if (false == CheckNull(data, _aHeader[col])) return false;
            if (!double.TryParse(data.ToString(), out lplane.betae)) return false;

            return true;
        }

        #region EventHandler

        /// <summary>
        /// Treats only DBNull as empty: it shows the localized empty-value message with the column
        /// name in the product-titled box and returns false.
        /// </summary>
        private bool CheckNull(object data, string strCol)
        {
            if (DBNull.Value.Equals(data))
            {
                MessageBox.Show(string.Format(TM._LS("IDS_ERROR_EMPTY_"), strCol), DBAdapter.GetProductName());
                return false;
            }
            return true;
        }

        private void OnValidateError(GridValidateErrorInfo errorInfo)
        {
            PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, GridManager);
        }

        /// <summary>
        /// Runs for every cell the grid paints. It turns the alpae and betae cells of a data row on
        /// or off from the IRYL value in the same row. Header row 0 and rows whose IRYL text is
        /// empty are left unstyled.
        /// </summary>
        private void OnPrepareViewStyleInfo(GridPrepareViewStyleInfoEventArgs e)
        {
            if (e.RowIndex == 0)
                return;
            string str = GridManager.GetCellText(e.RowIndex, _aHeader[(int)HEADER.IRYL]);
            if (e.RowIndex > 0 && e.RowIndex < GridManager.GetRowCount() && str != string.Empty)
            {
                // Any nonzero IRYL, for example 1, enables both angle cells. A value of 0 disables
                // them and paints them WhiteSmoke with white text, so the stored values are
                // hidden.
                int result = Convert.ToInt32(str);
                bool bSwitch = false;
                if (result == 0)
                    bSwitch = false;
                else
                    bSwitch = true;

                int alpae = (int)HEADER.alpae + 1;
                int betae = (int)HEADER.betae + 1;
                if (e.ColIndex == alpae || e.ColIndex == betae)
                {
                    e.Style.Enabled = bSwitch;
                    e.Style.BackColor = bSwitch ? Color.White : Color.WhiteSmoke;
                    e.Style.TextColor = bSwitch ? Color.Black : Color.White;
                }
            }
        }

        /// <summary>
        /// Called for a new grid row. The flow is defaults, overlay of the grid values, connection
        /// check, new material key, conversion and the database add, and the key goes back into the
        /// grid only if the add succeeds. A false return at any step leaves the grid row without an
        /// ID.
        /// </summary>
        private bool OnInsertRecord(int rowIndex)
        {
            LPLANE lplane = _data.GetDefault_LPLANE();
            if (false == GetDataValue(rowIndex, ref lplane)) return false;

            DBAdapter dbAdapater = DBAdapter.GetDocPoint();
            if (false == dbAdapater.isConnectDB()) return false;

            // The ID is assigned before conversion so that both converted records carry the new
            // key.
            lplane.ID = dbAdapater.attrAdapter.GetGMatNewKey();

            gdbAdapter.T_GMAT_BASE_CS tGmatBase = new gdbAdapter.T_GMAT_BASE_CS();
            gdbAdapter.T_GMAT_MODEL_FLIP_LPLANE_CS tGmatFlipLPlane = new gdbAdapter.T_GMAT_MODEL_FLIP_LPLANE_CS();

            _data.ConvertData_LPLANE(lplane, ref tGmatBase, ref tGmatFlipLPlane);

            if (false == dbAdapater.attrAdapter.AddGmatFlipLPlane(lplane.ID, tGmatBase, tGmatFlipLPlane))
                return false;

            int col = (int)HEADER.ID;
            // Writes the key through the header name so the row is later treated as existing
            // rather than new.
            GridManager.SetDataValue(rowIndex, _aHeader[col], lplane.ID);
            return true;
        }

        /// <summary>
        /// Saves an edited row under its current ID. A row still holding ID 0 was never stored, so
        /// it goes down the insert path instead.
        /// </summary>
        private bool OnModifyRecord(int rowIndex, object DBKeyPrevious)
        {
            LPLANE lplane = _data.GetDefault_LPLANE();

            int col = (int)HEADER.ID;
            object data = GridManager.GetDataValue(rowIndex, col + 1);
            if (false == CheckNull(data, _aHeader[col])) return false;
            if (!uint.TryParse(data.ToString(), out lplane.ID)) return false;

            if (lplane.ID == 0)
                return OnInsertRecord(rowIndex);

            if (false == GetDataValue(rowIndex, ref lplane)) return false;

            DBAdapter dbAdapater = DBAdapter.GetDocPoint();
            if (false == dbAdapater.isConnectDB()) return false;

            gdbAdapter.T_GMAT_BASE_CS tGmatBase = new gdbAdapter.T_GMAT_BASE_CS();
            // The stored base record is read first because ConvertData_LPLANE refills tGmatBase,
            // and the colour it holds has no grid column; it is saved here and put back after
            // conversion.
            if (false == dbAdapater.attrAdapter.GetGmatBase(lplane.ID, tGmatBase))
                return false;

            uint Color = tGmatBase.crColor;

            gdbAdapter.T_GMAT_MODEL_FLIP_LPLANE_CS tGmatFlipLPlane = new gdbAdapter.T_GMAT_MODEL_FLIP_LPLANE_CS();

            _data.ConvertData_LPLANE(lplane, ref tGmatBase, ref tGmatFlipLPlane);

            tGmatBase.crColor = Color;

            // The same ID is passed as both the old and the new key, because the grid never lets
            // the ID change.
            return dbAdapater.attrAdapter.ModifyGmatFlipLPlane(lplane.ID, lplane.ID, tGmatBase, tGmatFlipLPlane);
        }

        /// <summary>
        /// Deletes grid rows top to bottom inclusive from the database by the ID in each row, and
        /// stops with false on a missing or unparsable ID or a failed delete.
        /// </summary>
        private bool OnDeleteRecord(int top, int bottom)
        {
            DBAdapter dbAdapater = DBAdapter.GetDocPoint();
            if (false == dbAdapater.isConnectDB()) return false;

            uint key = 0;
            for(int i=top; i<=bottom; i++)
            {
                object data = GridManager.GetDataValue(i, (int)HEADER.ID + 1);
                if (DBNull.Value.Equals(data)) return false;
                if (!uint.TryParse(data.ToString(), out key)) return false;

                // A row with ID 0 has no database record, so it is skipped.
                if (key == 0)
                {
                    continue;
                }

                if (false == dbAdapater.attrAdapter.DelGmat(key))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Handles a clipboard block dt pasted at grid cell (rowIndex, colIndex). On the new-record
        /// row, each pasted line becomes a new record. Otherwise, the block overwrites cells of
        /// existing rows. In both modes the whole block is parsed and saved to the database before
        /// the grid changes, so a parse or database failure returns false and leaves the grid as it
        /// was.
        /// </summary>
        private bool OnPasteClipboard(int rowIndex, int colIndex, DataTable dt)
        {
            DBAdapter dbAdapater = DBAdapter.GetDocPoint();
            if (false == dbAdapater.isConnectDB()) return false;

            List<LPLANE> _lplaneL = new List<LPLANE>();
            List<uint> keyL = new List<uint>();

            int row = dt.Rows.Count;
            int col = dt.Columns.Count;
            object data;
            if (GridManager.IsAddNew())
            {
                // On the new row, pasted column j maps to HEADER j + 1, so the block starts at
                // NAME and the ID is never pasted. At least NAME, E, v and y (four columns) are
                // required, and missing trailing columns keep their defaults.
                if (col < 4)
                    return false;

                for (int i = 0; i < row; i++)
                {
                    LPLANE lplane = _data.GetDefault_LPLANE();
                    // Each pasted column sets a different field, so the backward loop gives the
                    // same result as a forward one; columns past betae match no branch and are
                    // ignored.
                    for (int j = col - 1; j > -1; j--)
                    {
                        int n = j + 1;
                        data = dt.Rows[i][j];
                        if (n == (int)HEADER.NAME)
                        {
                            if (data.ToString() == "")
                                return false;
                            lplane.Name = data.ToString();
                        }
                        else if (n == (int)HEADER.E)
                        {
                            if (!double.TryParse(data.ToString(), out lplane.E))
                                return false;
                        }
                        else if (n == (int)HEADER.v)
                        {
                            if (!double.TryParse(data.ToString(), out lplane.v))
                                return false;
                           
                        }
                        else if (n == (int)HEADER.y)
                        {
                            if (!double.TryParse(data.ToString(), out lplane.y))
                                return false;
                        }
                        else if (n == (int)HEADER.WIDTH)
                        {
                            if (!double.TryParse(data.ToString(), out lplane.width))
                                return false;
                        }
                        else if (n == (int)HEADER.L)
                        {
                            if (!int.TryParse(data.ToString(), out lplane.L))
                                return false;
                        }
                        else if (n == (int)HEADER.LR)
                        {
                            if (!int.TryParse(data.ToString(), out lplane.LR))
                                return false;
                        }
                        else if (n == (int)HEADER.Joints)
                        {
                            if (!int.TryParse(data.ToString(), out lplane.joints))
                                return false;
                        }
                        else if (n == (int)HEADER.IUST)
                        {
                            if (!uint.TryParse(data.ToString(), out lplane.IUST))
                                return false;
                        }
                        else if (n == (int)HEADER.IRYL)
                        {
                            if (!int.TryParse(data.ToString(), out lplane.IRYL))
                                return false;
                        }
                        else if (n == (int)HEADER.alpae)
                        {
                            if (!double.TryParse(data.ToString(), out lplane.alpae))
                                return false;
                        }
                        else if (n == (int)HEADER.betae)
                        {
                            if (!double.TryParse(data.ToString(), out lplane.betae))
                                return false;
                        }
                    }

                    _lplaneL.Add(lplane);
                    // Keys follow the current largest key. For example, if the largest key is 20
                    // and three lines are pasted, the keys are 21, 22 and 23, and all of them are
                    // added in one call.
                    uint key = dbAdapater.attrAdapter.GetGMatLargeKey() + (uint)(i + 1);
                    keyL.Add(key);
                }

                List<gdbAdapter.T_GMAT_BASE_CS> tGmatBaseL = new List<gdbAdapter.T_GMAT_BASE_CS>();
                List<gdbAdapter.T_GMAT_MODEL_FLIP_LPLANE_CS> tGmatLPlaneL = new List<gdbAdapter.T_GMAT_MODEL_FLIP_LPLANE_CS>();
                _data.ConvertData_LPLANE(_lplaneL, ref tGmatBaseL, ref tGmatLPlaneL);
                if (false == dbAdapater.attrAdapter.AddGmatFlipLPlane(keyL, tGmatBaseL, tGmatLPlaneL))
                    return false;

                DataRow drNew = null;

                GridManager.BeginUpdate();
                for (int i = 0; i < tGmatLPlaneL.Count; i++)
                {
                    // Grid rows are added only after the database add succeeds, each one getting
                    // the key it was stored under.
                    drNew = GridManager.GetNewRow();
                    SetGridData(ref drNew, _lplaneL[i]);
                    drNew[(int)HEADER.ID] = keyL[i];
                    if (false == GridManager.InsertRecord(drNew))
                    {
                        GridManager.EndUpdate();
                        return false;
                    }
                }
                GridManager.EndUpdate();
                GridManager.Refresh();
            }
            else
            {
                _lplaneL.Clear();
                keyL.Clear();
                List<uint> colorL = new List<uint>();

                // The first pass loads the full current record of each target row (grid row
                // rowIndex + i) and its stored colour. It returns false if a row has no valid ID,
                // holds an empty or unparsable cell, or has no base record.
                for (int i = 0; i < row; i++)
                {
                    int n = rowIndex + i;
                    LPLANE lplane = _data.GetDefault_LPLANE();
                    int key = (int)HEADER.ID;
                    object ID = GridManager.GetDataValue(n, key + 1);
                    if (false == CheckNull(ID, _aHeader[key])) return false;
                    if (!uint.TryParse(ID.ToString(), out lplane.ID)) return false;
                    keyL.Add(lplane.ID);
                    if (false == GetDataValue(n, ref lplane)) return false;
                    _lplaneL.Add(lplane);

                    gdbAdapter.T_GMAT_BASE_CS tGmatBase = new gdbAdapter.T_GMAT_BASE_CS();
                    if (false == dbAdapater.attrAdapter.GetGmatBase(lplane.ID, tGmatBase))
                        return false;
                    colorL.Add(tGmatBase.crColor);
                }

                for (int i = 0; i < row; i++)
                {
                    LPLANE lplane = _lplaneL[i];
                    // The pasted cells are laid over the loaded records. Pasted column j maps to
                    // HEADER colIndex - 1 + j; for example, pasting two columns at grid column 3
                    // sets E (j = 0) and v (j = 1), and other fields keep their current values.
                    for (int j = col - 1; j > -1; j--)
                    {
                        data = dt.Rows[i][j];

                        int n = colIndex - 1 + j;
                        if (n == (int)HEADER.NAME)
                        {
                            if (data.ToString() == string.Empty)
                                return false;
                            lplane.Name = data.ToString();
                        }
                        else if (n == (int)HEADER.E)
                        {
                            if (!double.TryParse(data.ToString(), out lplane.E))
                                return false;
                        }
                        else if (n == (int)HEADER.v)
                        {
                            if (!double.TryParse(data.ToString(), out lplane.v))
                                return false;
                        }
                        else if (n == (int)HEADER.y)
                        {
                            if (!double.TryParse(data.ToString(), out lplane.y))
                                return false;
                        }
                        else if (n == (int)HEADER.WIDTH)
                        {
                            if (!double.TryParse(data.ToString(), out lplane.width))
                                return false;
                        }
                        else if (n == (int)HEADER.L)
                        {
                            if (!int.TryParse(data.ToString(), out lplane.L))
                                return false;
                        }
                        else if (n == (int)HEADER.LR)
                        {
                            if (!int.TryParse(data.ToString(), out lplane.LR))
                                return false;
                        }
                        else if (n == (int)HEADER.Joints)
                        {
                            if (!int.TryParse(data.ToString(), out lplane.joints))
                                return false;
                        }
                        else if (n == (int)HEADER.IUST)
                        {
                            if (!uint.TryParse(data.ToString(), out lplane.IUST))
                                return false;
                        }
                        else if (n == (int)HEADER.IRYL)
                        {
                            if (!int.TryParse(data.ToString(), out lplane.IRYL))
                                return false;
                        }
                        else if (n == (int)HEADER.alpae)
                        {
                            if (!double.TryParse(data.ToString(), out lplane.alpae))
                                return false;
                        }
                        else if (n == (int)HEADER.betae)
                        {
                            if (!double.TryParse(data.ToString(), out lplane.betae))
                                return false;
                        }
                    }

                    // The updated value is stored back so the list used for conversion holds the
                    // pasted fields.
                    _lplaneL[i] = lplane;
                }

                List<gdbAdapter.T_GMAT_BASE_CS> tGmatBaseL = new List<gdbAdapter.T_GMAT_BASE_CS>();
                List<gdbAdapter.T_GMAT_MODEL_FLIP_LPLANE_CS> tGmatLPlaneL = new List<gdbAdapter.T_GMAT_MODEL_FLIP_LPLANE_CS>();
                _data.ConvertData_LPLANE(_lplaneL, ref tGmatBaseL, ref tGmatLPlaneL);

                // Colours are restored by position only when the conversion returns one base
                // record per row; otherwise the converted colours are saved as they are.
                if (tGmatBaseL.Count == colorL.Count)
                {
                    for (int i = 0; i < tGmatBaseL.Count; i++)
                    {
                        tGmatBaseL[i].crColor = colorL[i];
                    }
                }

                if (false == dbAdapater.attrAdapter.ModifyGmatFlipLPlane(keyL, keyL, tGmatBaseL, tGmatLPlaneL))
                    return false;

                // Once the database update succeeds, the raw pasted values, except any on the ID
                // column, are copied into the bound table. Table row and column indices are the
                // grid indices minus one; for example, rowIndex 2 and colIndex 3 put dt cell
                // [0][0] into table row 1, column 2 (E). Unique constraints are locked for the
                // duration of these writes.
                GridManager.BeginUpdate();
                GridManager.LockUniqueContraints();
                DataTable tempTable = GridManager.GetDataTable();
                for (int i = 0; i < row; i++)
                {
                    for (int j = 0; j < col && colIndex - 1 + j < tempTable.Columns.Count; j++)
                    {
                        if (colIndex - 1 + j != (int)HEADER.ID)
                            tempTable.Rows[rowIndex - 1 + i][colIndex - 1 + j] = dt.Rows[i][j];
                    }
                }
                GridManager.EndUpdate();
                GridManager.UnLockUniqueContraints();
            }

            GridManager.Refresh();

            return true;
        }
        #endregion

        void ObserverLanguage.LangUpdate()
        {
        }
    }
}
