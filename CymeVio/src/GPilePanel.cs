/*
 * Group-pile spring property records (FLIP) in a grid bound to a DataTable, written to the model
 * through attrAdapter on every insert, edit, delete and paste, as LSpringPanel does for linear
 * springs. DataTable column n is grid column n + 1 (grid column 0 is the row header).
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using gdbAdapter;
using GTS2D_adp;
using MAF.UI.Forms.Grid;
using Syncfusion.Windows.Forms.Grid;

namespace CymeVio
{
    public class GPilePanel : UserControl, ObserverLanguage
    {
        /// <summary>
        /// Every insert, edit, delete and paste in the grid goes through one of the callbacks
        /// below, which write the change to the model through attrAdapter. Each callback returns
        /// false on the first failed step, and steps already written by then stay in the model.
        /// </summary>
        private enum HEADER { ID = 0, NAME, PILEDM, SPACNG, PFACT, IUST, IRYL, alpae, betae, EFRHO, KILL }

        private readonly FPropTableData _data;
        private readonly MIDASGridPreComponent GPileGrid = new MIDASGridPreComponent();
        private GridPreManager GridManager;
        /// <summary>
        /// The header names for the page. Their count sets how many DataTable columns exist, and
        /// the names are also used as column keys in GetCellText and SetDataValue.
        /// </summary>
        private List<string> _aHeader;

        public GPilePanel(FPropTableData data)
        {
            _data = data;
            GPileGrid.Dock = DockStyle.Fill;
            Controls.Add(GPileGrid);
            GridManager = GPileGrid.GridManager;
            InitializeTable();
            InitGrid();
        }

        private void InitializeTable()
        {
            GridManager.BeginUpdate();
            GridManager.ClearGrid();
            // The grid hands each row change to these handlers.
            GridManager.ValidateError = e => PreGridMsg.GetInstance().DisplayErrorMessage(e, GridManager);
            GridManager.PrepareViewStyleInfo = OnPrepareViewStyleInfo;
            GridManager.INSRecord = OnInsertRecord;
            GridManager.MODRecord = OnModifyRecord;
            GridManager.DELRecord = OnDeleteRecord;
            GridManager.PasteClipboard = OnPasteClipboard;

            DataTable dt = new DataTable("GPile");
            _aHeader = _data.GetHeaderList(PageType.SPRO_GPILE);
            GPILE def = _data.GetDefault_GPILE();
            for (int col = 0; col < _aHeader.Count; col++)
            {
                DataColumn dc = dt.Columns.Add(_aHeader[col]);
                // Each column's default, and so its DataType, comes from the default record. ID
                // gets a uint 0 and NAME an empty string, so a PILEDM column becomes double and an
                // IUST column becomes uint.
                object v = col == (int)HEADER.ID ? (object)0u : col == (int)HEADER.NAME ? (object)string.Empty : GetField(def, col);
                dc.DataType = v.GetType();
                // Only ID may hold DBNull, because a newly added row has no key until
                // OnInsertRecord assigns one.
                dc.AllowDBNull = col == (int)HEADER.ID;
                dc.DefaultValue = v;
            }
            GridManager.SetDataTable(dt);
            GridManager.ResizeColsBehavior(GridResizeCellsBehavior.None);

            GridRangeStyle idStyle;
            // Grid column 1 is DataTable column 0 (ID). It is shown greyed and cannot be edited,
            // because keys come only from the model.
            GridStyleHelper.MakeTextBoxCellType_Right(out idStyle, GridRangeInfo.Cols(1, 1), typeof(uint));
            idStyle.StyleInfo.BackColor = Color.WhiteSmoke;
            idStyle.StyleInfo.Enabled = false;
            idStyle.StyleInfo.ReadOnly = true;
            GridManager.SetGridRangeStyles(new List<GridRangeStyle> { idStyle });

            List<GridColWidth> widths = new List<GridColWidth>();
            for (int i = 0; i < _data.GetPropColumnNum(PageType.SPRO_GPILE); ++i)
                widths.Add(new GridColWidth(i, i == (int)HEADER.ID ? 30 : i == (int)HEADER.NAME ? 40 : 70));
            GridManager.SetColWidthInfo(widths);
            GridManager.SetRowHeightInfo(new List<GridRowHeight> { new GridRowHeight(0, 30) });

            GridManager.SetPreOrderList(1, 0);
            GridManager.InitializeHeaderDataForSort();
            GridManager.EndUpdate();
            GridManager.Refresh();
        }

        /// <summary>
        /// Rebuilds every row from _data.m_gpileL, dropping any rows shown before.
        /// </summary>
        private void InitGrid()
        {
            DataTable dt = GridManager.GetDataTable();
            GridManager.BeginUpdate();
            dt.Clear();
            foreach (GPILE g in _data.m_gpileL)
            {
                DataRow dr = dt.NewRow();
                SetGridData(dr, g);
                dt.Rows.Add(dr);
            }
            GridManager.EndUpdate();
            GridManager.Refresh();
            // Puts the cursor on the first data row, in the ID column (grid column 1).
            GridManager.CurrentCellMoveTo(1, (int)HEADER.ID + 1);
        }

        private static object GetField(GPILE g, int col)
        {
            switch ((HEADER)col)
            {
                case HEADER.ID: return g.ID;
                case HEADER.NAME: return g.Name ?? string.Empty;
                case HEADER.PILEDM: return g.PILEDM;
                case HEADER.SPACNG: return g.SPACNG;
                case HEADER.PFACT: return g.PFACT;
                case HEADER.IUST: return g.IUST;
                case HEADER.IRYL: return g.IRYL;
                case HEADER.alpae: return g.alpae;
                case HEADER.betae: return g.betae;
                case HEADER.EFRHO: return g.EFRHO;
                // The default branch covers KILL and any index past it.
                default: return g.KILL;
            }
        }

        /// <summary>Parses one cell into the field of column col; false when the text does not parse.</summary>
        private static bool SetField(ref GPILE g, int col, object value)
        {
            string s = value == null ? string.Empty : value.ToString();
            switch ((HEADER)col)
            {
                case HEADER.ID: return uint.TryParse(s, out g.ID);
                case HEADER.NAME: g.Name = s; return s != string.Empty;
                case HEADER.PILEDM: return double.TryParse(s, out g.PILEDM);
                case HEADER.SPACNG: return double.TryParse(s, out g.SPACNG);
                case HEADER.PFACT: return double.TryParse(s, out g.PFACT);
                case HEADER.IUST: return uint.TryParse(s, out g.IUST);
                case HEADER.IRYL: return uint.TryParse(s, out g.IRYL);
                case HEADER.alpae: return double.TryParse(s, out g.alpae);
                case HEADER.betae: return double.TryParse(s, out g.betae);
                case HEADER.EFRHO: return double.TryParse(s, out g.EFRHO);
                case HEADER.KILL: return uint.TryParse(s, out g.KILL);
                default: return true;
            }
        }

        private void SetGridData(DataRow dr, GPILE g)
        {
            for (int col = 0; col < _aHeader.Count; col++) dr[col] = GetField(g, col);
        }

        /// <summary>Reads NAME..KILL of a grid row; an empty cell is reported by its header name.</summary>
        private bool GetDataValue(int rowIndex, ref GPILE g)
        {
            for (int col = (int)HEADER.NAME; col < _aHeader.Count; col++)
            {
                object value = GridManager.GetDataValue(rowIndex, col + 1);
                if (DBNull.Value.Equals(value))
                {
                    MessageBox.Show(String.Format(TM._LS("IDS_ERROR_EMPTY_"), _aHeader[col]), DBAdapter.GetProductName());
                    return false;
                }
                if (!SetField(ref g, col, value)) return false;
            }
            return true;
        }

        /// <summary>alpae/betae are greyed on rows whose Rayleigh flag IRYL is 0.</summary>
        private void OnPrepareViewStyleInfo(GridPrepareViewStyleInfoEventArgs e)
        {
            // Row 0 is the header. Rows at or past GetRowCount are skipped, so only data rows are
            // styled.
            if (e.RowIndex <= 0 || e.RowIndex >= GridManager.GetRowCount()) return;
            if (e.ColIndex != (int)HEADER.alpae + 1 && e.ColIndex != (int)HEADER.betae + 1) return;
            string text = GridManager.GetCellText(e.RowIndex, _aHeader[(int)HEADER.IRYL]);
            uint iryl;
            // If IRYL is empty or not a number, the cell keeps its default style.
            if (!uint.TryParse(text, out iryl)) return;
            bool bEnable = iryl != 0;
            e.Style.Enabled = bEnable;
            e.Style.BackColor = bEnable ? Color.White : Color.WhiteSmoke;
            // White text on WhiteSmoke hides the value while it is disabled.
            e.Style.TextColor = bEnable ? Color.Black : Color.White;
        }

        private bool Save(GPILE g, bool isNew)
        {
            DBAdapter ad = DBAdapter.GetDocPoint();
            if (!ad.isConnectDB()) return false;
            T_SPRO_D_CS spro = new T_SPRO_D_CS();
            uint nColor = 0;
            // An existing record is read first so that its stored colour can be kept. A key that
            // the model no longer has fails here, before anything is written.
            if (!isNew)
            {
                if (!ad.attrAdapter.GetSpro(g.ID, spro)) return false;
                nColor = spro.nColor;
            }
            T_SPRO_FLIP_GPILE_CS gpile = new T_SPRO_FLIP_GPILE_CS();
            _data.ConvertData_GPILE(g, ref spro, ref gpile);
            if (isNew) return ad.attrAdapter.AddSproFlipGPile(g.ID, spro, gpile);
            // The stored colour overrides whatever ConvertData_GPILE put in nColor, so editing a
            // row never changes its colour. A new record keeps the converter's colour.
            spro.nColor = nColor;
            // The old and new key are the same, so a modify never renumbers the record.
            return ad.attrAdapter.ModifySproFlipGPile(g.ID, g.ID, spro, gpile);
        }

        private bool OnInsertRecord(int rowIndex)
        {
            GPILE g = _data.GetDefault_GPILE();
            // The row's values are checked before a key is requested, so a row with bad input
            // never calls GetSproNewKey.
            if (!GetDataValue(rowIndex, ref g)) return false;
            DBAdapter ad = DBAdapter.GetDocPoint();
            if (!ad.isConnectDB()) return false;
            g.ID = ad.attrAdapter.GetSproNewKey();
            if (!Save(g, true)) return false;
            // The new key is written back into the ID cell, which later edits and deletes read.
            GridManager.SetDataValue(rowIndex, _aHeader[(int)HEADER.ID], g.ID);
            return true;
        }

        private bool OnModifyRecord(int rowIndex, object DBKeyPrevious)
        {
            GPILE g = _data.GetDefault_GPILE();
            object value = GridManager.GetDataValue(rowIndex, (int)HEADER.ID + 1);
            // An empty, non-numeric or 0 ID means the row was never stored, so there is nothing to
            // modify.
            if (DBNull.Value.Equals(value) || !uint.TryParse(value.ToString(), out g.ID) || g.ID == 0) return false;
            if (!GetDataValue(rowIndex, ref g)) return false;
            return Save(g, false);
        }

        private bool OnDeleteRecord(int top, int bottom)
        {
            DBAdapter ad = DBAdapter.GetDocPoint();
            if (!ad.isConnectDB()) return false;
            // The range is inclusive of both top and bottom.
            for (int row = top; row <= bottom; row++)
            {
                object value = GridManager.GetDataValue(row, (int)HEADER.ID + 1);
                uint key;
                if (DBNull.Value.Equals(value) || !uint.TryParse(value.ToString(), out key)) return false;
                // A row with key 0 was never saved, so nothing is deleted for it.
                if (key == 0) continue;
                // The first failed delete stops the loop, and rows before it are already gone from
                // the model.
                if (!ad.attrAdapter.DelSpro(key)) return false;
            }
            return true;
        }

        /// <summary>
        /// On the add-new row every clipboard row (NAME onwards) becomes a new record with the next
        /// free key; elsewhere the clipboard overwrites existing rows from (rowIndex, colIndex). All
        /// values are checked before the model is written.
        /// </summary>
        private bool OnPasteClipboard(int rowIndex, int colIndex, DataTable dt)
        {
            DBAdapter ad = DBAdapter.GetDocPoint();
            if (!ad.isConnectDB()) return false;
            bool addNew = GridManager.IsAddNew();
            List<GPILE> list = new List<GPILE>();
            for (int r = 0; r < dt.Rows.Count; r++)
            {
                GPILE g = _data.GetDefault_GPILE();
                if (addNew)
                    g.ID = ad.attrAdapter.GetSproLargeKey() + (uint)(r + 1);
                else
                {
                    object id = GridManager.GetDataValue(rowIndex + r, (int)HEADER.ID + 1);
                    // The row's current values are loaded first, so columns the clipboard does not
                    // cover keep their values.
                    if (DBNull.Value.Equals(id) || !uint.TryParse(id.ToString(), out g.ID) || !GetDataValue(rowIndex + r, ref g)) return false;
                }
                // colIndex is a grid column, and subtracting 1 turns it into a DataTable column.
                // On the add-new row the paste starts at NAME.
                int first = addNew ? (int)HEADER.NAME : colIndex - 1;
                for (int c = 0; c < dt.Columns.Count; c++)
                {
                    int col = first + c;
                    // Pasted cells that land on ID, or past the last column, are ignored, so a
                    // paste can never change a key.
                    if (col > (int)HEADER.ID && col < _aHeader.Count && !SetField(ref g, col, dt.Rows[r][c])) return false;
                }
                list.Add(g);
            }
            GridManager.BeginUpdate();
            DataTable grid = GridManager.GetDataTable();
            for (int r = 0; r < list.Count; r++)
            {
                // Rows are saved one at a time. If a save fails, the earlier rows stay saved and
                // the grid update is closed before returning.
                if (!Save(list[r], addNew)) { GridManager.EndUpdate(); return false; }
                if (addNew)
                {
                    DataRow dr = GridManager.GetNewRow();
                    SetGridData(dr, list[r]);
                    if (!GridManager.InsertRecord(dr)) { GridManager.EndUpdate(); return false; }
                }
                else
                    SetGridData(grid.Rows[rowIndex - 1 + r], list[r]);
            }
            GridManager.EndUpdate();
            GridManager.Refresh();
            return true;
        }

        /// <summary>
        /// A language change does nothing here, and the header text keeps the language it was built
        /// with.
        /// </summary>
        void ObserverLanguage.LangUpdate() { }
    }
}
