// Stand-in for MAF (MAF.UI.Forms.Grid): the manager of a record grid (MIDASGridPreComponent). The grid
// shows a DataTable: row 0 holds the column names, rows 1..n the records and the last row is the append
// row where a new record is typed. Typed values are checked against the column types and constraints, and
// the form's callbacks accept or refuse each insert, change, delete and paste.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Syncfusion.Windows.Forms.Grid;

namespace MAF.UI.Forms.Grid
{
    public class GridPreManager : GridManagerBase
    {
        public delegate void _DValidateError(GridValidateErrorInfo errorInfo);
        public delegate bool _DInsertRecord(int rowIndex);
        public delegate bool _DModifyRecord(int rowIndex, object DBKeyPrevious);
        public delegate bool _DDeleteRecord(int top, int bottom);
        public delegate void _DRowDeleted(int rowIndex);
        public delegate bool _DPasteClipboard(int rowIndex, int colIndex, DataTable dt);
        public delegate void _DPasteRecord(int rowIndex, int numRows);
        public delegate bool _DStartEditingOnAppendRow(int rowIndex, int colIndex);

        public _DValidateError ValidateError;
        public _DInsertRecord INSRecord;
        public _DModifyRecord MODRecord;
        public _DDeleteRecord DELRecord;
        public _DRowDeleted RowDeleted;
        public _DPasteClipboard PasteClipboard;
        public _DPasteRecord PASTERecord;
        public _DStartEditingOnAppendRow StartEditingAppendRow;

        private DataTable _table = new DataTable();
        private DataRow _newRow;                  // the record being typed into the append row
        private readonly Dictionary<string, GridStyleInfo> _colStyles = new Dictionary<string, GridStyleInfo>();
        private int _orderCol = -1, _orderCol2 = -1;
        private bool _sortAfterChange, _syncing, _locked;
        private int _addedRow = -1;               // a new record typed with the grid focused keeps its place until the current cell leaves it

        public GridPreManager(MIDASGridComponent grid) : base(grid)
        {
            _binder = new PreDataBinder(this);
            grid.Leave += (s, e) => SortAdded();
        }

        // ---- the table ----
        public DataTable GetDataTable() { return _table; }
        public void ResetDataTable(DataTable table, bool keepOrder) { SetDataTable(table); if (keepOrder) Sort(); }
        public void SetDataTable(DataTable table)
        {
            if (_table != null) Watch(_table, false);
            _table = table ?? new DataTable();
            _newRow = null;
            Watch(_table, true);
            Sync();
        }
        private void Watch(DataTable t, bool on)
        {
            if (on) { t.RowChanged += OnTableChanged; t.RowDeleted += OnTableChanged; t.TableCleared += OnTableCleared; t.DefaultView.ListChanged += OnColumnsChanged; }
            else { t.RowChanged -= OnTableChanged; t.RowDeleted -= OnTableChanged; t.TableCleared -= OnTableCleared; t.DefaultView.ListChanged -= OnColumnsChanged; }
        }
        // A column added, removed or renamed after the table is bound shows at once, as in a bound grid.
        private void OnColumnsChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            if (e.ListChangedType >= System.ComponentModel.ListChangedType.PropertyDescriptorAdded && _updateDepth == 0 && !_locked) Sync();
        }
        private void OnTableChanged(object sender, DataRowChangeEventArgs e) { if (_updateDepth == 0 && !_locked) Sync(); }
        private void OnTableCleared(object sender, DataTableClearEventArgs e) { if (_updateDepth == 0 && !_locked) Sync(); }
        protected override void OnUpdateEnded() { Sync(); }
        public override void Refresh() { Sync(); base.Refresh(); }

        private int AppendRowIndex { get { return _rowHeaderCount + _table.Rows.Count; } }
        private int TableCol(int col) { return col - _colHeaderCount; }
        // The column whose value the form's change callback takes as the record's former key.
        private DataColumn KeyColumn { get { return _table.PrimaryKey.Length > 0 ? _table.PrimaryKey[0] : _table.Columns[0]; } }
        private DataRow RowAt(int row)
        {
            int i = row - _rowHeaderCount;
            if (i >= 0 && i < _table.Rows.Count) return _table.Rows[i];
            return row == AppendRowIndex ? _newRow : null;
        }

        /// <summary>Writes the table into the grid cells.</summary>
        private void Sync()
        {
            if (_syncing) return;
            _syncing = true;
            try
            {
                bool hasDeleted = false;
                foreach (DataRow r in _table.Rows) if (r.RowState == DataRowState.Deleted) { hasDeleted = true; break; }
                if (hasDeleted) _table.AcceptChanges();
                GridModel m = _grid.Model;
                _grid.BeginUpdate();
                m.RowCount = AppendRowIndex;
                m.ColCount = (_colHeaderCount + _table.Columns.Count) - 1;
                StyleHeaders();
                for (int c = 0; c < _table.Columns.Count; c++)
                {
                    DataColumn dc = _table.Columns[c];
                    m[0, c + _colHeaderCount].CellValue = dc.Caption;
                    GridStyleInfo cs;
                    _colStyles.TryGetValue(dc.ColumnName, out cs);
                    for (int r = _rowHeaderCount; r < RowTotal(m); r++)
                    {
                        GridStyleInfo s = m[r, c + _colHeaderCount];
                        if (s.CellValueType == null) s.CellValueType = dc.DataType;
                        if (dc.DataType == typeof(bool) && !s.HasValue("CellType")) s.CellType = "CheckBox";
                        if (cs != null) s.ModifyStyle(cs, StyleModifyType.Override);
                        if (dc.ReadOnly || dc.AutoIncrement) s.ReadOnly = true;
                        DataRow dr = RowAt(r);
                        object v = dr != null ? dr[c] : DBNull.Value;
                        s.CellValue = v == DBNull.Value ? null : v;
                    }
                }
                for (int r = _rowHeaderCount; r < RowTotal(m); r++)
                    m[r, 0].CellValue = r == AppendRowIndex ? "*" : (object)r;
                ApplyRangeStyles(_rangeStyles);
                _grid.EndUpdate();
            }
            finally { _syncing = false; }
        }

        // ---- counts ----
        public override int GetRowCount() { return _rowHeaderCount + _table.Rows.Count; }
        public override int GetRowLastIndex() { return _rowHeaderCount + _table.Rows.Count - 1; }
        public override int GetDataRowCount() { return _table.Rows.Count; }
        public override int GetDataColumnCount() { return _colHeaderCount + _table.Columns.Count; }

        // ---- values ----
        public override object GetDataValue(int row, int col)
        {
            DataRow dr = RowAt(row);
            int tc = TableCol(col);
            if (dr != null && tc >= 0 && tc < _table.Columns.Count) return dr[tc];
            return row < _rowHeaderCount ? base.GetDataValue(row, col) : DBNull.Value;
        }
        public object GetDataValue(int row, string colName) { return GetDataValue(row, ColNameToColIndex(colName)); }
        public override void SetDataValue(int row, int col, object value)
        {
            DataRow dr = RowAt(row);
            int tc = TableCol(col);
            if (dr != null && tc >= 0 && tc < _table.Columns.Count) { dr[tc] = value ?? DBNull.Value; if (dr == _newRow) base.SetDataValue(row, col, value); }
            else base.SetDataValue(row, col, value);
        }
        public void SetDataValue(int row, string colName, object value) { SetDataValue(row, ColNameToColIndex(colName), value); }
        public string GetCellText(int row, string colName) { return GetCellText(row, ColNameToColIndex(colName)); }
        public override void SetCellText(int row, int col, string text)
        {
            DataRow dr = RowAt(row);
            int tc = TableCol(col);
            if (dr == null || tc < 0 || tc >= _table.Columns.Count) { base.SetCellText(row, col, text); return; }
            object v;
            if (TryConvert(_table.Columns[tc], text, out v)) SetDataValue(row, col, v);
        }
        public void SetCellText(int row, string colName, string text) { SetCellText(row, ColNameToColIndex(colName), text); }
        public override int ColNameToColIndex(string colName)
        {
            int i = _table.Columns.IndexOf(colName);
            return i < 0 ? -1 : i + _colHeaderCount;
        }
        public void SetReadOnly(string colName, bool readOnly)
        {
            int c = ColNameToColIndex(colName);
            if (c < 0) return;
            GridStyleInfo s = GetInternalColumnStyleInfo(colName);
            s.ReadOnly = readOnly;
            Sync();
        }
        public GridStyleInfo GetInternalColumnStyleInfo(string colName)
        {
            GridStyleInfo s;
            if (!_colStyles.TryGetValue(colName, out s)) _colStyles[colName] = s = new GridStyleInfo();
            return s;
        }

        // ---- the binder: columns by name, the pending edit and the order, as a Syncfusion binder ----
        private readonly PreDataBinder _binder;
        public GridModelDataBinder GetDataBinder() { return _binder; }
        private sealed class PreDataBinder : GridModelDataBinder
        {
            private readonly GridPreManager _m;
            internal PreDataBinder(GridPreManager m) : base(m._grid.Model, false) { _m = m; }
            public override int NameToColIndex(string name) { return _m.ColNameToColIndex(name); }
            // A column's style is the manager's style for that column, laid over its cells at each refresh.
            protected override GridStyleInfo ColumnStyleInfo(string mappingName) { return _m.GetInternalColumnStyleInfo(mappingName); }
            public override bool IsEditing { get { return _m._newRow != null || _m._grid.CurrentCell.IsEditing; } }
            public override void CancelEdit()
            {
                _m._grid.CurrentCell.CancelEdit();
                _m._newRow = null;
                _m.Sync();
            }
            public override void Sort(int colIndex, System.ComponentModel.ListSortDirection direction)
            {
                // the column index counts from the first data column when it lies before it
                int col = colIndex < _m._colHeaderCount ? colIndex + _m._colHeaderCount : colIndex;
                _m.SortBy(col, -1);
                if (direction == System.ComponentModel.ListSortDirection.Descending) _m.Reverse();
            }
        }
        private void Reverse()
        {
            List<object[]> rows = new List<object[]>();
            foreach (DataRow r in _table.Rows) if (r.RowState != DataRowState.Deleted) rows.Add(r.ItemArray);
            rows.Reverse();
            bool wasLocked = _locked;
            if (!wasLocked) LockUniqueContraints();
            _updateDepth++;
            for (int i = 0; i < rows.Count; i++) _table.Rows[i].ItemArray = rows[i];
            _updateDepth--;
            if (!wasLocked) UnLockUniqueContraints();
            Sync();
        }

        // ---- column rules ----
        public void SetAllowNull(string colName, bool allow) { if (_table.Columns.Contains(colName)) _table.Columns[colName].AllowDBNull = allow; }
        public void SetAllowNull(int col, bool allow) { int tc = TableCol(col); if (tc >= 0 && tc < _table.Columns.Count) _table.Columns[tc].AllowDBNull = allow; }
        public void SetPrimaryKeyCol(string colName) { if (_table.Columns.Contains(colName)) _table.PrimaryKey = new[] { _table.Columns[colName] }; }
        public void LockUniqueContraints() { if (!_locked) { _locked = true; _table.BeginLoadData(); } }
        public void UnLockUniqueContraints()
        {
            if (!_locked) return;
            _locked = false;
            try { _table.EndLoadData(); }
            catch (ConstraintException) { }
            if (_updateDepth == 0) Sync();
        }

        /// <summary>Checks one record against the column rules: a value where none may be empty, and no
        /// value a unique column holds in another record.</summary>
        public GridValidateErrorInfo ValidateRowValues(int rowIndex)
        {
            DataRow dr = RowAt(rowIndex);
            if (dr == null) return new GridValidateErrorInfo();
            for (int c = 0; c < _table.Columns.Count; c++)
            {
                DataColumn dc = _table.Columns[c];
                object v = dr[c];
                bool isKey = Array.IndexOf(_table.PrimaryKey, dc) >= 0;
                if ((v == null || v == DBNull.Value || (v is string && ((string)v).Length == 0 && dc.DataType != typeof(string))) && (!dc.AllowDBNull || isKey))
                    return new GridValidateErrorInfo(GridValidateErrorInfo.E_ERROR_CODE.NULL_VALUE, rowIndex, c + _colHeaderCount, dc.Caption, string.Empty);
                if ((dc.Unique || isKey) && v != DBNull.Value)
                    foreach (DataRow other in _table.Rows)
                        if (other != dr && other.RowState != DataRowState.Deleted && Equals(other[c], v))
                            return new GridValidateErrorInfo(GridValidateErrorInfo.E_ERROR_CODE.DUPLICATE, rowIndex, c + _colHeaderCount, dc.Caption, Convert.ToString(v));
            }
            return new GridValidateErrorInfo();
        }

        // ---- records ----
        public DataRow GetNewRow() { return _table.NewRow(); }
        public bool InsertRecord(DataRow row)
        {
            try { _table.Rows.Add(row); }
            catch (Exception ex) when (ex is ConstraintException || ex is ArgumentException || ex is InvalidCastException || ex is NoNullAllowedException)
            {
                ReportError(GridValidateErrorInfo.E_ERROR_CODE.OUT_OF_RANGE, AppendRowIndex, -1, string.Empty);
                return false;
            }
            if (_updateDepth == 0 && !_locked) Sync();
            return true;
        }
        public bool IsAddNew() { return _newRow != null || _grid.CurrentCell.RowIndex == AppendRowIndex; }
        /// <summary>Deletes the record shown in the row; false when the row shows none.</summary>
        public bool DeleteRecordAtRowIndex(int rowIndex)
        {
            int i = rowIndex - _rowHeaderCount;
            if (i < 0 || i >= _table.Rows.Count) return false;
            _table.Rows.RemoveAt(i);
            if (_updateDepth == 0) Sync();
            return true;
        }
        public DataRow GetDataRowAtRowIndex(int rowIndex) { return RowAt(rowIndex); }
        /// <summary>Empties the grid: no records, no columns, no column or range styles.</summary>
        public override void ClearGrid()
        {
            _colStyles.Clear();
            base.ClearGrid();
            SetDataTable(new DataTable());
        }
        public void DeleteAllRecords() { _newRow = null; _table.Rows.Clear(); Sync(); }
        /// <summary>The grid row of the first record whose column holds the value, or -1.</summary>
        public int Contains(string colName, object value)
        {
            int tc = _table.Columns.IndexOf(colName);
            if (tc < 0) return -1;
            for (int i = 0; i < _table.Rows.Count; i++)
                if (Equals(_table.Rows[i][tc], value) || CompareValues(_table.Rows[i][tc], value) == 0) return i + _rowHeaderCount;
            return -1;
        }
        public DataRow GetDataRowWithPK(object key) { return _table.PrimaryKey.Length > 0 ? _table.Rows.Find(key) : null; }
        public void DeleteRecordWithPK(object key)
        {
            DataRow dr = GetDataRowWithPK(key);
            if (dr != null) { _table.Rows.Remove(dr); if (_updateDepth == 0) Sync(); }
        }

        // ---- order ----
        public void SetPreOrderList(string colName, int secondCol) { SetPreOrderList(ColNameToColIndex(colName), secondCol); }
        public void SetColumnCellFormat(string colName, string format) { int c = ColNameToColIndex(colName); if (c >= 0) SetColumnCellFormat(c, format); }
        public void SetPreOrderList(int col, int secondCol) { _orderCol = col; _orderCol2 = secondCol > 0 && secondCol != col ? secondCol : -1; }
        public void InitializeHeaderDataForSort() { _grid.SortOnHeaderClick = true; }
        public void SortAfterCellValueChanged(bool sort) { _sortAfterChange = sort; }
        public void Sort() { SortBy(_orderCol, _orderCol2); }
        // Returns the row the record at row has gone to.
        internal int SortBy(int col, int col2, int row = -1)
        {
            int a = TableCol(col), b = TableCol(col2);
            if (a < 0 || a >= _table.Columns.Count) return row;
            List<object[]> rows = new List<object[]>();
            foreach (DataRow r in _table.Rows) if (r.RowState != DataRowState.Deleted) rows.Add(r.ItemArray);
            Comparison<object[]> cmp = (x, y) =>
            {
                int d = CompareValues(x[a], y[a]);
                if (d == 0 && b >= 0 && b < _table.Columns.Count) d = CompareValues(x[b], y[b]);
                return d;
            };
            int i = row - _rowHeaderCount;
            object[] record = i >= 0 && i < rows.Count ? rows[i] : null;
            MergeSort(rows, cmp);
            bool wasLocked = _locked;
            if (!wasLocked) LockUniqueContraints();
            _updateDepth++;
            for (i = 0; i < rows.Count; i++) _table.Rows[i].ItemArray = rows[i];
            _updateDepth--;
            if (!wasLocked) UnLockUniqueContraints();
            Sync();
            return record != null ? rows.IndexOf(record) + _rowHeaderCount : row;
        }
        // A new record is sorted once the current cell leaves it; the form hears of its move as of a change (charts redraw).
        // Returns where the record at current has gone: those between the new record's old and new rows move one row.
        private int SortAdded(int current = -1)
        {
            int row = _addedRow;
            if (row < 0) return current;
            _addedRow = -1;
            int moved = SortBy(_orderCol, _orderCol2, row);
            if (moved != row && MODRecord != null) MODRecord(moved, RowAt(moved)[KeyColumn]);
            if (moved > row && current > row && current <= moved) return current - 1;
            if (moved < row && current >= moved && current < row) return current + 1;
            return current;
        }
        private static void MergeSort(List<object[]> list, Comparison<object[]> cmp)
        {
            // stable: records with equal keys keep their order
            object[][] arr = list.ToArray();
            int[] idx = new int[arr.Length];
            for (int i = 0; i < idx.Length; i++) idx[i] = i;
            Array.Sort(idx, (i, j) => { int d = cmp(arr[i], arr[j]); return d != 0 ? d : i.CompareTo(j); });
            for (int i = 0; i < idx.Length; i++) list[i] = arr[idx[i]];
        }
        private static int CompareValues(object x, object y)
        {
            bool nx = x == null || x == DBNull.Value, ny = y == null || y == DBNull.Value;
            if (nx || ny) return nx == ny ? 0 : (nx ? 1 : -1);
            if (x is IComparable && x.GetType() == y.GetType()) return ((IComparable)x).CompareTo(y);
            double dx, dy;
            if (double.TryParse(Convert.ToString(x, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out dx)
                && double.TryParse(Convert.ToString(y, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out dy)) return dx.CompareTo(dy);
            return string.Compare(Convert.ToString(x), Convert.ToString(y), StringComparison.CurrentCulture);
        }

        // ---- options ----

        // ---- user actions, called by the grid ----
        private static bool TryConvert(DataColumn dc, string text, out object value)
        {
            value = DBNull.Value;
            if (string.IsNullOrEmpty(text)) return true;
            if (dc.DataType == typeof(string)) { value = text; return true; }
            try
            {
                if (dc.DataType == typeof(bool))
                {
                    double d;
                    if (double.TryParse(text, out d)) { value = d != 0; return true; }
                }
                value = Convert.ChangeType(text.Trim(), dc.DataType, CultureInfo.CurrentCulture);
                return true;
            }
            catch (Exception) { return false; }
        }
        private void ReportError(GridValidateErrorInfo.E_ERROR_CODE code, int row, int col, string text)
        {
            int tc = TableCol(col);
            string name = tc >= 0 && tc < _table.Columns.Count ? _table.Columns[tc].Caption : string.Empty;
            GridValidateErrorInfo info = new GridValidateErrorInfo(code, row, col, name, text);
            if (ValidateError != null) ValidateError(info);
            else PreGridMsg.GetInstance().DisplayErrorMessage(info, this);
        }

        internal override bool OnValidateText(int row, int col, string text)
        {
            int tc = TableCol(col);
            if (tc < 0 || tc >= _table.Columns.Count || row < _rowHeaderCount) return true;
            DataColumn dc = _table.Columns[tc];
            object v;
            if (!TryConvert(dc, text, out v))
            {
                if (CELLErrorMessage != null) CELLErrorMessage(_grid.CurrentCell, string.Format("'{0}' is not a valid value.", text));
                ReportError(GridValidateErrorInfo.E_ERROR_CODE.INVALID_TYPE, row, col, text);
                return false;
            }
            if (v == DBNull.Value && !dc.AllowDBNull && row != AppendRowIndex)
            {
                ReportError(GridValidateErrorInfo.E_ERROR_CODE.NULL_VALUE, row, col, text);
                return false;
            }
            if (dc.Unique && v != DBNull.Value && !_locked)
                foreach (DataRow other in _table.Rows)
                    if (other != RowAt(row) && Equals(other[tc], v))
                    {
                        ReportError(GridValidateErrorInfo.E_ERROR_CODE.DUPLICATE, row, col, text);
                        return false;
                    }
            if (row == AppendRowIndex && _newRow == null)
            {
                _newRow = _table.NewRow();
                if (StartEditingAppendRow != null && !StartEditingAppendRow(row, col)) { _newRow = null; return false; }
            }
            return true;
        }

        internal override void OnCellCommitted(int row, int col, object oldValue)
        {
            int tc = TableCol(col);
            DataRow dr = RowAt(row);
            if (dr == null || tc < 0 || tc >= _table.Columns.Count) { base.OnCellCommitted(row, col, oldValue); return; }
            object cell = _grid.Model[row, col].CellValue;
            object v;
            if (cell is string && _table.Columns[tc].DataType != typeof(string)) { if (!TryConvert(_table.Columns[tc], (string)cell, out v)) v = DBNull.Value; }
            else v = cell ?? DBNull.Value;

            bool typedNew = dr == _newRow;
            if (typedNew)
            {
                dr[tc] = v;
                base.OnCellCommitted(row, col, oldValue);   // the form sees each typed cell of the new row before its insert
                if (!RowComplete(dr, true)) return;   // wait for the other required values
                // A required column the user cannot type (a read-only or hidden key) is filled by the form's insert.
                // A refused insert keeps the row being typed until the current cell leaves it.
                bool byForm = !RowComplete(dr, false);
                if (byForm && (INSRecord == null || !INSRecord(row) || !RowComplete(dr, false))) { Sync(); return; }
                _newRow = null;
                try { _table.Rows.Add(dr); }
                catch (Exception ex) when (ex is ConstraintException || ex is NoNullAllowedException || ex is ArgumentException)
                {
                    ReportError(GridValidateErrorInfo.E_ERROR_CODE.DUPLICATE, row, col, Convert.ToString(v));
                    Sync();
                    return;
                }
                if (!byForm && INSRecord != null && !INSRecord(row))
                {
                    object[] typed = dr.ItemArray;
                    if (dr.RowState != DataRowState.Detached) _table.Rows.Remove(dr);
                    _newRow = _table.NewRow();
                    _newRow.ItemArray = typed;
                    Sync();
                    return;
                }
            }
            else
            {
                object prevKey = dr[KeyColumn];
                object prev = dr[tc];
                try { dr[tc] = v; }
                catch (Exception ex) when (ex is ConstraintException || ex is NoNullAllowedException || ex is ArgumentException)
                {
                    ReportError(GridValidateErrorInfo.E_ERROR_CODE.DUPLICATE, row, col, Convert.ToString(v));
                    Sync();
                    return;
                }
                if (MODRecord != null && !MODRecord(row, prevKey))
                {
                    try { dr[tc] = prev; } catch (Exception) { }
                    Sync();
                    return;
                }
            }
            Sync();
            if (!typedNew) base.OnCellCommitted(row, col, oldValue);
            if (!_sortAfterChange || _orderCol <= 0) return;
            if (typedNew && _grid.ContainsFocus) { _addedRow = row; return; }
            int moved = row != _addedRow ? SortBy(_orderCol, _orderCol2, row) : row;
            if (moved != row) _grid.CurrentCell.MoveTo(moved, col); // the current cell goes with the record
        }
        private bool RowComplete(DataRow dr, bool typedOnly = false)
        {
            GridStyleInfo cs;
            foreach (DataColumn dc in _table.Columns)
                if (!dc.AllowDBNull && !dc.AutoIncrement && dr[dc] == DBNull.Value
                    && !(typedOnly && ((_colStyles.TryGetValue(dc.ColumnName, out cs) && cs.ReadOnly) || _grid.Model.HideCols[dc.Ordinal + _colHeaderCount]))) return false;
            return true;
        }

        internal override void OnCellMoved(int row, int col)
        {
            if (_newRow != null && row != AppendRowIndex)
            {
                DataRow pending = _newRow;
                _newRow = null;
                foreach (DataColumn dc in _table.Columns)
                    if (!dc.AllowDBNull && !dc.AutoIncrement && pending[dc] == DBNull.Value)
                    {
                        ReportError(GridValidateErrorInfo.E_ERROR_CODE.NULL_VALUE, AppendRowIndex, dc.Ordinal + _colHeaderCount, string.Empty);
                        break;
                    }
                Sync();
            }
            if (row != _addedRow)
            {
                int to = SortAdded(row);
                if (to != row) _grid.FollowRecord(to, col); // the current cell stays on the record it moved to
                row = to;
            }
            base.OnCellMoved(row, col);
        }

        internal override bool OnDeleteRows(int top, int bottom)
        {
            if (!_allowDeleteOnHeader) return false;
            top = Math.Max(top, _rowHeaderCount);
            bottom = Math.Min(bottom, GetRowLastIndex());
            if (top > bottom) return false;
            if (DELRecord != null && !DELRecord(top, bottom)) return false;
            _updateDepth++;
            for (int r = bottom; r >= top; r--)
            {
                _table.Rows.RemoveAt(r - _rowHeaderCount);
                if (RowDeleted != null) RowDeleted(r);
            }
            _updateDepth--;
            Sync();
            return true;
        }

        internal override bool OnPaste(int row, int col, DataTable dt)
        {
            if (!_allowPaste || dt.Rows.Count == 0) return false;
            bool ok;
            if (PasteClipboard != null) ok = PasteClipboard(row, col, dt);
            else
            {
                ok = true;
                BeginUpdate();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow target = RowAt(row + i);
                    bool add = target == null || target == _newRow;
                    if (add) target = _table.NewRow();
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        int tc = TableCol(col + j);
                        object v;
                        if (tc < 0 || tc >= _table.Columns.Count || !TryConvert(_table.Columns[tc], Convert.ToString(dt.Rows[i][j]), out v)) continue;
                        try { target[tc] = v; } catch (Exception) { ok = false; }
                    }
                    if (add && !InsertRecord(target)) { ok = false; break; }
                }
                _newRow = null;
                EndUpdate();
            }
            if (ok && PASTERecord != null) PASTERecord(row, dt.Rows.Count);
            Sync();
            return ok;
        }
    }
}
