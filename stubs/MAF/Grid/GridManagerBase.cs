// Stand-in for MAF (MAF.UI.Forms.Grid): what both grid managers do on the grid they belong to -
// layout (rows, columns, sizes, styles, headers), cell values and the callbacks a form hooks.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using Syncfusion.Windows.Forms.Grid;

namespace MAF.UI.Forms.Grid
{
    /// <summary>
    /// Holds what both grid managers share over one MIDASGridComponent: the header row and column
    /// counts that split header cells from data cells, the range styles and column formats kept so
    /// they can be applied again, and an update depth that calls OnUpdateEnded only when the
    /// outermost EndUpdate brings it back to zero. Row and column indices run from 0 to the model's
    /// RowCount and ColCount; SetRowHeight, SetColWidth, SetDataValue, SetCellText and the
    /// single-cell SetReadOnly skip indices outside that range. The grid component reports edits,
    /// moves, clicks and painting through the internal On methods, which call whichever public
    /// delegate fields a form has set. OnPaste and OnDeleteRows return false here unless a subclass
    /// overrides them.
    /// </summary>
    public abstract class GridManagerBase
    {
        public delegate void _DCellChanged(int rowIndex, int colIndex, object dataValue, string activeText);
        public delegate void _DCellEditingComplete(int rowIndex, int colIndex);
        public delegate void _DCellMoved(int rowIndex, int colIndex);
        public delegate void _DCellButtonClicked(int rowIndex, int colIndex);
        public delegate void _DCheckBoxClick(int rowIndex, int colIndex);
        public delegate void _DCurrentCellErrorMessage(GridCurrentCell cc, string errorMessage);
        public delegate void _DPrepareViewStyleInfo(GridPrepareViewStyleInfoEventArgs e);
        public delegate void _DCellMoving(int curRowIndex, int curColIndex, int newRowIndex, int newColIndex);
        public delegate void _DCellValidating(GridCurrentCell cc);

        public _DCellChanged CELLCanged;
        public _DCellEditingComplete CELLEditingComplete;
        public _DCellMoved CELLMoved;
        public _DCellButtonClicked CELLButtonClicked;
        public _DCheckBoxClick CheckBoxClick;
        public _DCurrentCellErrorMessage CELLErrorMessage;
        public _DPrepareViewStyleInfo PrepareViewStyleInfo;
        public _DCellMoving CELLMoving;
        public _DCellValidating CELLValidating;

        protected readonly MIDASGridComponent _grid;
        protected int _rowHeaderCount = 1, _colHeaderCount = 1;
        protected readonly List<GridRangeStyle> _rangeStyles = new List<GridRangeStyle>();
        protected readonly Dictionary<int, string> _colFormats = new Dictionary<int, string>();
        protected int _updateDepth;

        protected GridManagerBase(MIDASGridComponent grid) { _grid = grid; }

        public MIDASGridComponent Grid { get { return _grid; } }
        // The grid model counts rows and columns after the header: indices run from 0 to RowCount / ColCount.
        protected static int RowTotal(GridModel m) { return m.RowCount + 1; }
        protected static int ColTotal(GridModel m) { return m.ColCount + 1; }
        public GridModel GetGridModel() { return _grid.Model; }

        // ---- counts and indices ----
        public virtual int GetRowCount() { return RowTotal(_grid.Model); }
        public int GetRowHeaderCount() { return _rowHeaderCount; }
        public int GetColHeaderCount() { return _colHeaderCount; }
        public int GetRowFirstIndex() { return 0; }
        public int GetColFirstIndex() { return 0; }
        public int GetDataRowFirstIndex() { return _rowHeaderCount; }
        public int GetDataColFirstIndex() { return _colHeaderCount; }
        public virtual int GetRowLastIndex() { return RowTotal(_grid.Model) - 1; }
        public int GetColLastIndex() { return ColTotal(_grid.Model) - 1; }
        public int GetCurrentRowIndex() { return _grid.CurrentCell.RowIndex; }
        public virtual int GetDataRowCount() { return Math.Max(0, RowTotal(_grid.Model) - _rowHeaderCount); }
        // The callers loop col < GetDataColumnCount() from the first data column: the count ends past the last data column.
        public virtual int GetDataColumnCount() { return ColTotal(_grid.Model); }

        // ---- update batching ----
        public void BeginUpdate() { _updateDepth++; _grid.BeginUpdate(); }
        public void EndUpdate()
        {
            if (_updateDepth > 0) _updateDepth--;
            _grid.EndUpdate();
            if (_updateDepth == 0) OnUpdateEnded();
        }
        protected virtual void OnUpdateEnded() { }
        public virtual void Refresh() { _grid.Refresh(); }

        // ---- sizes, visibility ----
        public void SetRowHeight(int row, int height) { if (row >= 0 && row < RowTotal(_grid.Model)) _grid.Model.RowHeights[row] = height; }
        public void SetColWidth(int col, int width) { if (col >= 0 && col < ColTotal(_grid.Model)) _grid.Model.ColWidths[col] = width; }
        public void SetRowHeightInfo(List<GridRowHeight> heights) { foreach (GridRowHeight h in heights) SetRowHeight(h.Index, h.Height); }
        public void SetColWidthInfo(List<GridColWidth> widths) { foreach (GridColWidth w in widths) SetColWidth(w.Index, w.Width); }
        public void ShowHideRow(int row, bool show) { ShowHideRow(row, row, show); }
        public void ShowHideRow(int from, int to, bool show)
        {
            for (int r = from; r <= to && r < RowTotal(_grid.Model); r++) if (r >= 0) _grid.Model.HideRows[r] = !show;
            _grid.Refresh();
        }
        public void ShowHideCol(int col, bool show) { if (col >= 0 && col < ColTotal(_grid.Model)) _grid.Model.HideCols[col] = !show; _grid.Refresh(); }
        public void ShowHideCol(string colName, bool show) { ShowHideCol(ColNameToColIndex(colName), show); }
        public void ResizeColsBehavior(GridResizeCellsBehavior behavior) { _grid.ResizeColsBehavior = behavior; }
        public void AllowDragSelectedCols(bool allow) { _grid.AllowDragSelectedCols = allow; }
        public void ResizeToFitColWidth(GridRangeInfo range)
        {
            GridModel m = _grid.Model;
            using (Graphics g = _grid.CreateGraphics())
                for (int c = Math.Max(0, range.Left); c <= range.Right && c < ColTotal(m); c++)
                {
                    int w = 20;
                    for (int r = 0; r < RowTotal(m); r++)
                    {
                        GridStyleInfo s = m[r, c];
                        using (Font f = s.Font.GdipFont) w = Math.Max(w, (int)g.MeasureString(s.Text, f).Width + 8);
                    }
                    m.ColWidths[c] = w;
                }
        }

        // ---- styles ----
        public GridStyleInfo GetCellStyleInfo(int row, int col) { return _grid.Model[row, col]; }
        public GridStyleInfo GetTableStyleInfo() { return _grid.Model.TableStyle; }
        public GridStyleInfo GetBaseStyleMapStyleInfo(string name)
        {
            GridBaseStyle b = _grid.Model.BaseStylesMap[name];
            return b != null ? b.StyleInfo : null;
        }
        public void SetBackGroundColor(Color color) { _grid.Model.TableStyle.BackColor = color; _grid.Refresh(); }
        public void SetGridRangeStyles(List<GridRangeStyle> styles)
        {
            _rangeStyles.AddRange(styles);
            ApplyRangeStyles(styles);
        }
        public void SetColumnCellFormat(int col, string format)
        {
            _colFormats[col] = format;
            for (int r = _rowHeaderCount; r < RowTotal(_grid.Model); r++) _grid.Model[r, col].Format = format;
        }
        /// <summary>Gives each range its style; a column or row range covers the data cells only.</summary>
        protected void ApplyRangeStyles(IEnumerable<GridRangeStyle> styles)
        {
            GridModel m = _grid.Model;
            foreach (GridRangeStyle rs in styles)
            {
                if (rs == null || rs.Range == null || rs.Range.IsEmpty) continue;
                int top = rs.Range.IsCells ? rs.Range.Top : (rs.Range.IsRows ? rs.Range.Top : _rowHeaderCount);
                int bottom = rs.Range.IsCells || rs.Range.IsRows ? rs.Range.Bottom : RowTotal(m) - 1;
                int left = rs.Range.IsCells || rs.Range.IsCols ? rs.Range.Left : _colHeaderCount;
                int right = rs.Range.IsCells || rs.Range.IsCols ? rs.Range.Right : ColTotal(m) - 1;
                for (int r = Math.Max(0, top); r <= bottom && r < RowTotal(m); r++)
                    for (int c = Math.Max(0, left); c <= right && c < ColTotal(m); c++)
                        m[r, c].ModifyStyle(rs.StyleInfo, StyleModifyType.Override);
            }
            foreach (KeyValuePair<int, string> f in _colFormats)
                for (int r = _rowHeaderCount; r < RowTotal(m); r++) if (f.Key < ColTotal(m)) m[r, f.Key].Format = f.Value;
        }
        protected void StyleHeaders()
        {
            GridModel m = _grid.Model;
            for (int r = 0; r < RowTotal(m); r++)
                for (int c = 0; c < ColTotal(m); c++)
                    if (r < _rowHeaderCount || c < _colHeaderCount)
                    {
                        GridStyleInfo s = m[r, c];
                        s.BaseStyle = r < _rowHeaderCount ? "Column Header" : "Row Header";
                        s.CellType = "Header";
                        s.ReadOnly = true;
                    }
        }

        /// <summary>Registers a cell type the grid's cells can name in CellType.</summary>
        public void SetCellModels(string cellTypeName, GridCellModelBase cellModel) { _grid.Model.CellModels.Add(cellTypeName, cellModel); }
        public void ClearContextMenu() { _grid.ContextMenuStrip = null; _grid.ContextMenu = null; }
        /// <summary>Lets the user edit the cells, or only look at them.</summary>
        public void EnableEdit(bool enable) { _grid.Model.ReadOnly = !enable; _grid.Refresh(); }

        // ---- read-only ----
        /// <summary>Empties the grid: no rows, no columns, no styles.</summary>
        public virtual void ClearGrid()
        {
            GridModel m = _grid.Model;
            _rangeStyles.Clear();
            _colFormats.Clear();
            m.CoveredRanges.Clear();
            m.RowCount = 0;
            m.ColCount = 0;
        }
        /// <summary>Drops the typing in the current cell; the cell keeps its stored value.</summary>
        public void CancelCurrentEdit() { _grid.CurrentCell.CancelEdit(); }
        // Whether rows selected by their headers may be deleted, and whether the clipboard may be pasted in.
        protected bool _allowDeleteOnHeader = true, _allowPaste = true;
        public void AllowDeleteOnHeader(bool allow) { _allowDeleteOnHeader = allow; }
        public void AllowClipboardPaste(bool allow) { _allowPaste = allow; }
        internal bool PasteAllowed { get { return _allowPaste; } }
        /// <summary>The whole grid read-only (or editable again).</summary>
        public void SetReadOnly(bool readOnly) { _grid.Model.ReadOnly = readOnly; _grid.Refresh(); }
        /// <summary>A whole column read-only (or editable again).</summary>
        public void SetReadOnly(int col, bool readOnly)
        {
            for (int r = _rowHeaderCount; r < RowTotal(_grid.Model); r++) SetReadOnly(r, col, readOnly);
        }
        public void SetReadOnly(int row, int col, bool readOnly)
        {
            GridModel m = _grid.Model;
            if (row < 0 || col < 0 || row >= RowTotal(m) || col >= ColTotal(m)) return;
            m[row, col].ReadOnly = readOnly;
        }

        // ---- values ----
        public virtual object GetDataValue(int row, int col)
        {
            object v = _grid.Model[row, col].CellValue;
            return v ?? DBNull.Value;
        }
        public virtual void SetDataValue(int row, int col, object value)
        {
            GridModel m = _grid.Model;
            if (row < 0 || col < 0 || row >= RowTotal(m) || col >= ColTotal(m)) return;
            m[row, col].CellValue = value;
        }
        public virtual string GetCellText(int row, int col)
        {
            if (row < 0 || col < 0 || row >= RowTotal(_grid.Model) || col >= ColTotal(_grid.Model)) return string.Empty;
            return DisplayText(_grid.Model[row, col]);
        }
        public virtual void SetCellText(int row, int col, string text)
        {
            GridModel m = _grid.Model;
            if (row < 0 || col < 0 || row >= RowTotal(m) || col >= ColTotal(m)) return;
            m[row, col].Text = text;
        }
        public virtual int ColNameToColIndex(string colName)
        {
            GridModel m = _grid.Model;
            for (int r = 0; r < _rowHeaderCount; r++)
                for (int c = 0; c < ColTotal(m); c++)
                    if (string.Equals(Convert.ToString(m[r, c].CellValue), colName)) return c;
            return -1;
        }
        /// <summary>The text a cell shows: a combo box cell shows the display text of its value.</summary>
        internal static string DisplayText(GridStyleInfo s)
        {
            object v = s.CellValue;
            if (v != null && v != DBNull.Value && (s.DataSource != null || (s.ChoiceList != null && s.ChoiceList.Count > 0)))
                foreach (KeyValuePair<string, object> kv in s.GetChoices())
                    if (Equals(kv.Value, v) || string.Equals(Convert.ToString(kv.Value, CultureInfo.InvariantCulture), Convert.ToString(v, CultureInfo.InvariantCulture)))
                        return kv.Key;
            return s.Text;
        }

        // ---- current cell and editing ----
        public bool IsEditing() { return _grid.CurrentCell.IsEditing; }
        public bool SaveCurrentEditing() { return !_grid.CurrentCell.IsEditing || _grid.CurrentCell.EndEdit(); }
        public void EndCurrentEdit() { SaveCurrentEditing(); }
        public void EndEdit() { SaveCurrentEditing(); }
        public void ConfirmCurrentChanges() { SaveCurrentEditing(); }
        public void CancelEdit() { _grid.CurrentCell.CancelEdit(); }
        public void CurrentCellMoveTo(int row, int col)
        {
            if (row < RowTotal(_grid.Model) && col < ColTotal(_grid.Model)) _grid.CurrentCell.MoveTo(row, col);
        }

        // ---- called by the grid component ----
        /// <summary>The user committed an edit of a cell; the value has been stored.</summary>
        internal virtual void OnCellCommitted(int row, int col, object oldValue)
        {
            GridStyleInfo s = _grid.Model[row, col];
            if (CELLCanged != null) CELLCanged(row, col, GetDataValue(row, col), DisplayText(s));
            if (CELLEditingComplete != null) CELLEditingComplete(row, col);
        }
        /// <summary>Checks the typed text before it is stored; false refuses it.</summary>
        internal virtual bool OnValidateText(int row, int col, string text) { return true; }
        internal virtual void OnCellMoved(int row, int col) { if (CELLMoved != null) CELLMoved(row, col); }
        internal void OnCellMoving(int row, int col, int newRow, int newCol) { if (CELLMoving != null) CELLMoving(row, col, newRow, newCol); }
        internal void OnCellValidating() { if (CELLValidating != null) CELLValidating(_grid.CurrentCell); }
        internal virtual void OnCellButtonClicked(int row, int col) { if (CELLButtonClicked != null) CELLButtonClicked(row, col); }
        internal virtual void OnCheckBoxClick(int row, int col) { if (CheckBoxClick != null) CheckBoxClick(row, col); }
        internal virtual void OnPrepareViewStyleInfo(GridPrepareViewStyleInfoEventArgs e) { if (PrepareViewStyleInfo != null) PrepareViewStyleInfo(e); }
        internal virtual bool OnPaste(int row, int col, System.Data.DataTable dt) { return false; }
        internal virtual bool OnDeleteRows(int top, int bottom) { return false; }
    }
}
