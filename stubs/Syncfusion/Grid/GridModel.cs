// Stand-in for Syncfusion (Syncfusion.Windows.Forms.Grid): the grid's data: row/column counts, sizes, cell values and styles.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Drawing;

namespace Syncfusion.Windows.Forms.Grid
{
    public class GridQueryCellInfoEventArgs : EventArgs
    {
        public GridQueryCellInfoEventArgs(int rowIndex, int colIndex, GridStyleInfo style) { RowIndex = rowIndex; ColIndex = colIndex; Style = style; }
        public int RowIndex { get; }
        public int ColIndex { get; }
        public GridStyleInfo Style { get; }
        public bool Handled { get; set; }
    }
    public delegate void GridQueryCellInfoEventHandler(object sender, GridQueryCellInfoEventArgs e);

    public class GridSaveCellInfoEventArgs : GridQueryCellInfoEventArgs
    {
        public GridSaveCellInfoEventArgs(int rowIndex, int colIndex, GridStyleInfo style) : base(rowIndex, colIndex, style) { }
    }
    public delegate void GridSaveCellInfoEventHandler(object sender, GridSaveCellInfoEventArgs e);

    public class GridRowColCountEventArgs : EventArgs
    {
        public int Count { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void GridRowColCountEventHandler(object sender, GridRowColCountEventArgs e);

    public class GridCellsChangedEventArgs : EventArgs
    {
        public GridCellsChangedEventArgs(GridRangeInfo range) { Range = range; }
        public GridRangeInfo Range { get; }
    }
    public delegate void GridCellsChangedEventHandler(object sender, GridCellsChangedEventArgs e);

    // Row or column sizes: a default plus the sizes set one by one.
    public class GridSizeCollection
    {
        private readonly Dictionary<int, int> sizes = new Dictionary<int, int>();
        private readonly GridModel model;
        private readonly bool rows;
        private int defaultSize;
        internal GridSizeCollection(GridModel model, bool rows, int def) { this.model = model; this.rows = rows; defaultSize = def; }

        public int DefaultSize { get => defaultSize; set { defaultSize = value; model.RaiseRefresh(); } }
        public int this[int index]
        {
            get => sizes.TryGetValue(index, out var s) ? s : defaultSize;
            set { sizes[index] = Math.Max(0, value); model.RaiseLayout(); }
        }
        // The size of the column (bound field or header text) of this name.
        public int this[string name]
        {
            get { int i = model.NameToColIndex(name); return i >= 0 ? this[i] : defaultSize; }
            set { int i = model.NameToColIndex(name); if (i >= 0) this[i] = value; }
        }
        public void SetRange(int from, int to, int size) { for (int i = from; i <= to; i++) sizes[i] = Math.Max(0, size); model.RaiseLayout(); }
        public void Reset() { sizes.Clear(); model.RaiseLayout(); }
        public int GetTotal(int from, int to)
        {
            int t = 0;
            var hidden = rows ? model.HideRows : model.HideCols;
            for (int i = from; i <= to; i++) if (!hidden[i]) t += this[i];
            return t;
        }
        public int Count => (rows ? model.RowCount : model.ColCount) + 1;

        // Fits the sizes of the rows or columns in the range to their text.
        public void ResizeToFit(GridRangeInfo range) => ResizeToFit(range, GridResizeToFitOptions.None);
        public void ResizeToFit(GridRangeInfo range, GridResizeToFitOptions options)
        {
            if (range == null || range.IsEmpty) return;
            var r = range.ExpandRange(0, 0, model.RowCount, model.ColCount);
            using (var bmp = new Bitmap(1, 1))
            using (var g = Graphics.FromImage(bmp))
            {
                int first = rows ? r.Top : r.Left, last = rows ? r.Bottom : r.Right;
                for (int i = Math.Max(0, first); i <= Math.Min(last, Count - 1); i++)
                {
                    int best = 0;
                    int oFrom = rows ? r.Left : r.Top, oTo = rows ? r.Right : r.Bottom;
                    oTo = Math.Min(oTo, rows ? model.ColCount : model.RowCount);
                    for (int j = Math.Max(0, oFrom); j <= oTo; j++)
                    {
                        int row = rows ? i : j, col = rows ? j : i;
                        bool header = row <= model.Rows.HeaderCount || col <= model.Cols.HeaderCount;
                        if (header && (options & GridResizeToFitOptions.IncludeHeaders) == 0 && !(row <= model.Rows.HeaderCount && !rows && i <= model.Cols.HeaderCount)) { if (header && (row == 0 || col == 0)) continue; }
                        var st = model[row, col];
                        string text = st.Text;
                        if (string.IsNullOrEmpty(text)) continue;
                        using (var f = st.Font.GdipFont)
                        {
                            var sz = g.MeasureString(text, f);
                            best = Math.Max(best, (int)Math.Ceiling(rows ? sz.Height : sz.Width) + (rows ? 4 : 8));
                        }
                    }
                    if (best == 0) continue;
                    if ((options & GridResizeToFitOptions.NoShrinkSize) != 0 && best < this[i]) continue;
                    sizes[i] = best;
                }
            }
            model.RaiseLayout();
        }

        internal void Shift(int at, int count)
        {
            var moved = new Dictionary<int, int>();
            foreach (var kv in sizes)
            {
                if (kv.Key < at) moved[kv.Key] = kv.Value;
                else if (count > 0) moved[kv.Key + count] = kv.Value;
                else if (kv.Key >= at - count) moved[kv.Key + count] = kv.Value;
            }
            sizes.Clear(); foreach (var kv in moved) sizes[kv.Key] = kv.Value;
        }
    }

    // Hidden rows or columns.
    public class GridHideCollection
    {
        internal readonly SortedSet<int> hidden = new SortedSet<int>();
        private readonly GridModel model;
        internal GridHideCollection(GridModel model) { this.model = model; }
        public bool this[int index]
        {
            get => hidden.Contains(index);
            set { if (value) hidden.Add(index); else hidden.Remove(index); model.RaiseLayout(); }
        }
        public void SetRange(int from, int to, bool hide) { for (int i = from; i <= to; i++) { if (hide) hidden.Add(i); else hidden.Remove(i); } model.RaiseLayout(); }
        public void Reset() { hidden.Clear(); model.RaiseLayout(); }
        internal void Shift(int at, int count)
        {
            var l = new List<int>(hidden); hidden.Clear();
            foreach (var i in l) { if (i < at) hidden.Add(i); else if (count > 0 || i >= at - count) hidden.Add(i + count); }
        }
    }

    // The hidden rows as a list of entries; changing the list shows or hides rows.
    public class GridRowHiddenCollection : IEnumerable<GridRowHidden>
    {
        private readonly GridModel model;
        internal GridRowHiddenCollection(GridModel model) { this.model = model; }
        private List<int> Rows => new List<int>(model.HideRows.hidden);
        public int Count => model.HideRows.hidden.Count;
        public GridRowHidden this[int index] => new GridRowHidden(Rows[index], true);
        public void Add(GridRowHidden entry) { if (entry != null) model.HideRows[entry.RowIndex] = entry.Hide; }
        public void AddRange(GridRowHidden[] entries) { foreach (var e in entries) Add(e); }
        public void RemoveAt(int index) { var r = Rows; if (index >= 0 && index < r.Count) model.HideRows[r[index]] = false; }
        public void Remove(GridRowHidden entry) { if (entry != null) model.HideRows[entry.RowIndex] = false; }
        public void Clear() => model.HideRows.Reset();
        public IEnumerator<GridRowHidden> GetEnumerator() { foreach (var r in Rows) yield return new GridRowHidden(r, true); }
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    // Row or column operations: header and frozen counts, insert and remove.
    public class GridModelRowColOperations
    {
        private readonly GridModel model;
        private readonly bool rows;
        private int headerCount, frozenCount;
        internal GridModelRowColOperations(GridModel model, bool rows) { this.model = model; this.rows = rows; }
        public int HeaderCount { get => headerCount; set { headerCount = Math.Max(0, value); if (frozenCount < headerCount) frozenCount = headerCount; model.RaiseLayout(); } }
        public int FrozenCount { get => frozenCount; set { frozenCount = Math.Max(headerCount, value); model.RaiseLayout(); } }
        public int DefaultSize { get => (rows ? (GridSizeCollection)model.RowHeights : model.ColWidths).DefaultSize; set => (rows ? (GridSizeCollection)model.RowHeights : model.ColWidths).DefaultSize = value; }
        public bool InsertRange(int index, int count) { model.InsertRange(rows, index, count); return true; }
        public bool RemoveRange(int from, int to) { model.RemoveRange(rows, from, to); return true; }
    }

    public class GridCoveredRangesCollection : IEnumerable<GridRangeInfo>
    {
        private readonly List<GridRangeInfo> list = new List<GridRangeInfo>();
        private readonly GridModel model;
        internal GridCoveredRangesCollection(GridModel model) { this.model = model; }
        public int Count => list.Count;
        public GridRangeInfo this[int index] => list[index];
        public void Add(GridRangeInfo range)
        {
            if (range == null || range.IsEmpty) return;
            list.RemoveAll(r => r.IntersectsWith(range));
            list.Add(range); model.RaiseRefresh();
        }
        public void AddRange(GridRangeInfo[] ranges) { foreach (var r in ranges) Add(r); }
        public void Remove(GridRangeInfo range) { list.RemoveAll(r => r.Equals(range)); model.RaiseRefresh(); }
        public void Clear() { list.Clear(); model.RaiseRefresh(); }
        public bool Find(int row, int col, out GridRangeInfo range)
        {
            range = list.Find(r => r.Contains(row, col));
            if (range == null) { range = GridRangeInfo.Cell(row, col); return false; }
            return true;
        }
        public GridRangeInfo[] Ranges => list.ToArray();
        public IEnumerator<GridRangeInfo> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }

    public class GridModelSelections
    {
        private readonly GridModel model;
        internal GridModelSelections(GridModel model) { this.model = model; }
        public GridRangeInfoList Ranges { get; } = new GridRangeInfoList();
        public void Clear() => Clear(true);
        public void Clear(bool clearCurrentCell) { Ranges.Clear(); model.RaiseRefresh(); }
        public void Add(GridRangeInfo range) { if (range != null && !range.IsEmpty) { Ranges.Add(range); model.RaiseRefresh(); } }
        public void SelectRange(GridRangeInfo range, bool select) { if (select) Add(range); else { Ranges.RemoveAll(r => r.Equals(range)); model.RaiseRefresh(); } }
        public GridRangeInfoList GetSelectedRows(bool includeHeaders, bool considerCurrentCell)
        {
            var l = new GridRangeInfoList();
            foreach (var r in Ranges) if (r.IsRows) l.Add(r); else if (r.IsCells) l.Add(GridRangeInfo.Rows(r.Top, r.Bottom));
            var cc = model.CurrentCellInfo;
            if (l.Count == 0 && considerCurrentCell && cc != null && cc.RowIndex > 0) l.Add(GridRangeInfo.Row(cc.RowIndex));
            return l;
        }
        public GridRangeInfoList GetSelectedCols(bool includeHeaders, bool considerCurrentCell)
        {
            var l = new GridRangeInfoList();
            foreach (var r in Ranges) if (r.IsCols) l.Add(r); else if (r.IsCells) l.Add(GridRangeInfo.Cols(r.Left, r.Right));
            var cc = model.CurrentCellInfo;
            if (l.Count == 0 && considerCurrentCell && cc != null && cc.ColIndex > 0) l.Add(GridRangeInfo.Col(cc.ColIndex));
            return l;
        }
    }

    public class GridCurrentCellInfo
    {
        internal GridCurrentCellInfo(GridControlBase view, int row, int col) { CellView = view; RowIndex = row; ColIndex = col; }
        public GridControlBase CellView { get; }
        public int RowIndex { get; }
        public int ColIndex { get; }
        public GridRangeInfo Range => GridRangeInfo.Cell(RowIndex, ColIndex);
    }

    public class GridModelOptions
    {
        public GridCellActivateAction ActivateCurrentCellBehavior { get; set; } = GridCellActivateAction.DblClickOnCell;
        public GridSelectionFlags AllowSelection { get; set; } = GridSelectionFlags.Any;
        public GridListBoxSelectionMode ListBoxSelectionMode { get; set; } = GridListBoxSelectionMode.None;
        public bool WrapCellBehavior { get; set; }
        public bool ExcelLikeCurrentCell { get; set; }
        public bool ExcelLikeSelectionFrame { get; set; }
        public bool AllowDragSelectedCols { get; set; }
        public bool AllowDragSelectedRows { get; set; }
    }

    public class GridModelProperties
    {
        internal GridModel model;
        private bool h = true, v = true, rowHeaders = true, colHeaders = true;
        private Color lineColor = SystemColors.ControlDark, back = SystemColors.AppWorkspace;
        public bool DisplayHorzLines { get => h; set { h = value; model?.RaiseRefresh(); } }
        public bool DisplayVertLines { get => v; set { v = value; model?.RaiseRefresh(); } }
        public Color GridLineColor { get => lineColor; set { lineColor = value; model?.RaiseRefresh(); } }
        public Color BackgroundColor { get => back; set { back = value; model?.RaiseRefresh(); } }
        public bool RowHeaders { get => rowHeaders; set { rowHeaders = value; model?.RaiseLayout(); } }
        public bool ColHeaders { get => colHeaders; set { colHeaders = value; model?.RaiseLayout(); } }
        public bool MarkColHeader { get; set; }
        public bool MarkRowHeader { get; set; }
        public bool Buttons3D { get; set; }
    }

    public class GridCellModelCollection : IEnumerable<KeyValuePair<string, GridCellModelBase>>
    {
        private readonly Dictionary<string, GridCellModelBase> map = new Dictionary<string, GridCellModelBase>(StringComparer.OrdinalIgnoreCase);
        public GridCellModelBase this[string name]
        {
            get => name != null && map.TryGetValue(name, out var m) ? m : null;
            set => map[name] = value;
        }
        public void Add(string name, GridCellModelBase model) => map[name] = model;
        public bool ContainsKey(string name) => map.ContainsKey(name);
        public void Remove(string name) => map.Remove(name);
        public int Count => map.Count;
        public IEnumerator<KeyValuePair<string, GridCellModelBase>> GetEnumerator() => map.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => map.GetEnumerator();
    }

    // Row or column styles, made on first use.
    public class GridStyleInfoIndexer
    {
        private readonly Dictionary<int, GridStyleInfo> styles = new Dictionary<int, GridStyleInfo>();
        private readonly GridModel model;
        private readonly bool rows;
        internal GridStyleInfoIndexer(GridModel model, bool rows) { this.model = model; this.rows = rows; }
        public GridStyleInfo this[int index]
        {
            get
            {
                if (!styles.TryGetValue(index, out var s))
                {
                    s = new GridStyleInfo { map = model.BaseStylesMap };
                    if (rows) s.isRowStyle = true; else s.isColStyle = true;
                    s.owningModel = model;
                    styles[index] = s;
                }
                return s;
            }
            set { var s = this[index]; s.values.Clear(); if (value != null) s.CopyFrom(value); model.RaiseRefresh(); }
        }
        internal GridStyleInfo Find(int index) => styles.TryGetValue(index, out var s) ? s : null;
        internal void Shift(int at, int count)
        {
            var moved = new Dictionary<int, GridStyleInfo>();
            foreach (var kv in styles)
            {
                if (kv.Key < at) moved[kv.Key] = kv.Value;
                else if (count > 0 || kv.Key >= at - count) moved[kv.Key + count] = kv.Value;
            }
            styles.Clear(); foreach (var kv in moved) styles[kv.Key] = kv.Value;
        }
        internal void Clear() => styles.Clear();
    }

    public class GridModel
    {
        private readonly Dictionary<long, GridStyleInfo> cells = new Dictionary<long, GridStyleInfo>();
        private int rowCount, colCount;
        private int updateLevel;
        private GridBaseStylesMap baseStylesMap;
        internal readonly List<GridControlBase> views = new List<GridControlBase>();

        public GridModel()
        {
            Rows = new GridModelRowColOperations(this, true);
            Cols = new GridModelRowColOperations(this, false);
            RowHeights = new GridSizeCollection(this, true, 18);
            ColWidths = new GridSizeCollection(this, false, 65);
            HideRows = new GridHideCollection(this);
            HideCols = new GridHideCollection(this);
            RowHiddenEntries = new GridRowHiddenCollection(this);
            CoveredRanges = new GridCoveredRangesCollection(this);
            Selections = new GridModelSelections(this);
            Properties = new GridModelProperties { model = this };
            BaseStylesMap = new GridBaseStylesMap();
            RowStyles = new GridStyleInfoIndexer(this, true);
            ColStyles = new GridStyleInfoIndexer(this, false);
            TableStyle = new GridStyleInfo { isTableStyle = true, owningModel = this };
        }

        internal static void AddDefaultStyles(GridBaseStylesMap map)
        {
            var std = new GridBaseStyle("Standard", true);
            std.StyleInfo.values["Interior"] = new BrushInfo(SystemColors.Window);
            std.StyleInfo.values["CellType"] = GridCellTypeName.TextBox;
            map.Add(std);
            var hdr = new GridBaseStyle("Header", true);
            hdr.StyleInfo.values["CellType"] = GridCellTypeName.Header;
            hdr.StyleInfo.values["Interior"] = new BrushInfo(SystemColors.Control);
            hdr.StyleInfo.values["HorizontalAlignment"] = GridHorizontalAlignment.Center;
            hdr.StyleInfo.values["VerticalAlignment"] = GridVerticalAlignment.Middle;
            hdr.StyleInfo.values["Enabled"] = false;
            map.Add(hdr);
            var ch = new GridBaseStyle("Column Header", true);
            ch.StyleInfo.values["BaseStyle"] = "Header"; ch.StyleInfo.values["CellType"] = GridCellTypeName.ColumnHeaderCell;
            map.Add(ch);
            var rh = new GridBaseStyle("Row Header", true);
            rh.StyleInfo.values["BaseStyle"] = "Header"; rh.StyleInfo.values["CellType"] = GridCellTypeName.RowHeaderCell;
            map.Add(rh);
        }

        public int RowCount
        {
            get => rowCount;
            set { value = Math.Max(0, value); if (value == rowCount) return; DropCellsBeyond(true, value); rowCount = value; RaiseLayout(); }
        }
        public int ColCount
        {
            get => colCount;
            set { value = Math.Max(0, value); if (value == colCount) return; DropCellsBeyond(false, value); colCount = value; RaiseLayout(); }
        }
        // Rows or columns taken off the end take their cells (values, styles and hosted controls) with them.
        private void DropCellsBeyond(bool rows, int count)
        {
            foreach (var st in new List<GridStyleInfo>(cells.Values))
            {
                if ((rows ? st.row : st.col) <= count) continue;
                if (st.values.TryGetValue("Control", out var hosted) && hosted is Control ctl)
                    foreach (var v in views) if (ctl.Parent == v) v.Controls.Remove(ctl);
                cells.Remove(Key(st.row, st.col));
            }
        }
        public GridModelRowColOperations Rows { get; }
        public GridModelRowColOperations Cols { get; }
        public GridSizeCollection RowHeights { get; }
        public GridSizeCollection ColWidths { get; }
        public GridHideCollection HideRows { get; }
        public GridHideCollection HideCols { get; }
        public GridRowHiddenCollection RowHiddenEntries { get; }
        public GridCoveredRangesCollection CoveredRanges { get; }
        public GridModelSelections Selections { get; }
        public GridModelOptions Options { get; } = new GridModelOptions();
        public GridModelProperties Properties { get; }
        public GridCellModelCollection CellModels { get; } = new GridCellModelCollection();
        public GridStyleInfoIndexer RowStyles { get; }
        public GridStyleInfoIndexer ColStyles { get; }
        public GridStyleInfo TableStyle { get; }
        public bool ReadOnly { get; set; }
        public bool IsChanged { get; set; }

        public GridBaseStylesMap BaseStylesMap
        {
            get => baseStylesMap;
            set
            {
                if (baseStylesMap != null) baseStylesMap.Changed -= OnBaseStylesChanged;
                baseStylesMap = value ?? new GridBaseStylesMap();
                if (baseStylesMap["Standard"] == null) AddDefaultStyles(baseStylesMap);
                baseStylesMap.Changed += OnBaseStylesChanged;
                RaiseRefresh();
            }
        }
        private void OnBaseStylesChanged(object sender, EventArgs e) => RaiseRefresh();

        public GridCurrentCellInfo CurrentCellInfo
        {
            get
            {
                foreach (var v in views) if (v.CurrentCell.HasCurrentCell) return new GridCurrentCellInfo(v, v.CurrentCell.RowIndex, v.CurrentCell.ColIndex);
                return null;
            }
        }

        public event GridQueryCellInfoEventHandler QueryCellInfo;
        public event GridSaveCellInfoEventHandler SaveCellInfo;
        public event GridCellsChangedEventHandler CellsChanged;

        private static long Key(int r, int c) => ((long)r << 32) | (uint)c;

        // The style of one cell; changes to it are kept in the model and shown at once.
        public GridStyleInfo this[int rowIndex, int colIndex]
        {
            get
            {
                if (!cells.TryGetValue(Key(rowIndex, colIndex), out var st))
                {
                    st = new GridStyleInfo { model = this, row = rowIndex, col = colIndex };
                    if (QueryCellInfo == null) cells[Key(rowIndex, colIndex)] = st;
                }
                if (QueryCellInfo != null)
                {
                    var vol = new GridStyleInfo { model = this, row = rowIndex, col = colIndex, isVolatile = true };
                    vol.CopyFrom(st);
                    var e = new GridQueryCellInfoEventArgs(rowIndex, colIndex, vol);
                    inQuery++;
                    try { QueryCellInfo(this, e); } finally { inQuery--; }
                    return vol;
                }
                return st;
            }
            set
            {
                var st = StoredStyle(rowIndex, colIndex);
                st.values.Clear();
                if (value != null) st.CopyFrom(value);
                OnCellStyleChanged(rowIndex, colIndex);
            }
        }
        private int inQuery;

        internal GridStyleInfo StoredStyle(int r, int c)
        {
            if (!cells.TryGetValue(Key(r, c), out var st)) { st = new GridStyleInfo { model = this, row = r, col = c }; cells[Key(r, c)] = st; }
            return st;
        }

        // A style taken from this[r,c] while QueryCellInfo is handled hands its changes to SaveCellInfo, else keeps them.
        internal void SaveVolatile(GridStyleInfo vol)
        {
            if (inQuery > 0) return;
            var e = new GridSaveCellInfoEventArgs(vol.row, vol.col, vol);
            SaveCellInfo?.Invoke(this, e);
            if (!e.Handled)
            {
                var st = StoredStyle(vol.row, vol.col);
                st.CopyFrom(vol);
            }
            OnCellStyleChanged(vol.row, vol.col);
        }

        public void ChangeCells(GridRangeInfo range, GridStyleInfo style) => ChangeCells(range, style, StyleModifyType.Override);
        public void ChangeCells(GridRangeInfo range, GridStyleInfo style, StyleModifyType type)
        {
            if (range == null || style == null) return;
            BeginUpdate();
            try
            {
                if (range.IsRows) for (int r = range.Top; r <= range.Bottom; r++) RowStyles[r].ModifyStyle(style, type);
                else if (range.IsCols) for (int c = range.Left; c <= range.Right; c++) ColStyles[c].ModifyStyle(style, type);
                else if (range.IsTable) TableStyle.ModifyStyle(style, type);
                else foreach (var (r, c) in range.CellsIn(RowCount, ColCount)) StoredStyle(r, c).ModifyStyle(style, type);
            }
            finally { EndUpdate(); }
            CellsChanged?.Invoke(this, new GridCellsChangedEventArgs(range));
        }
        public void ChangeCells(GridRangeInfo range, object[] values)
        {
            int i = 0;
            foreach (var (r, c) in range.CellsIn(RowCount, ColCount)) { if (i >= values.Length) break; StoredStyle(r, c).values["CellValue"] = values[i++]; }
            RaiseRefresh();
            CellsChanged?.Invoke(this, new GridCellsChangedEventArgs(range));
        }

        public void ClearCells(GridRangeInfo range, bool clearStyle)
        {
            if (range == null) return;
            foreach (var (r, c) in range.CellsIn(RowCount, ColCount))
            {
                if (!cells.TryGetValue(Key(r, c), out var st)) continue;
                // A cleared style takes its cell's control off the grids that show it.
                if (clearStyle && st.values.TryGetValue("Control", out var hosted) && hosted is Control ctl)
                    foreach (var v in views) if (ctl.Parent == v) v.Controls.Remove(ctl);
                if (clearStyle) st.values.Clear(); else st.values.Remove("CellValue");
            }
            RaiseRefresh();
            CellsChanged?.Invoke(this, new GridCellsChangedEventArgs(range));
        }

        // The styles a cell takes unset values from: its base style, its row and column styles, the header
        // styles for header cells, the table style and "Standard".
        internal IEnumerable<GridStyleInfo> ParentChain(GridStyleInfo s)
        {
            var map = BaseStylesMap;
            foreach (var b in GridStyleInfo.BaseChain(s, map, 0)) yield return b;
            if (s.isTableStyle) { var st = map["Standard"]; if (st != null) { yield return st.StyleInfo; foreach (var b in GridStyleInfo.BaseChain(st.StyleInfo, map, 0)) yield return b; } yield break; }
            if (s.row >= 0)
            {
                foreach (var p in Around(RowStyles.Find(s.row), map)) yield return p;
                foreach (var p in Around(ColStyles.Find(s.col), map)) yield return p;
            }
            else if (s.isRowStyle || s.isColStyle) { }
            if (s.row >= 0)
            {
                string hdr = s.row <= Rows.HeaderCount ? (s.col <= Cols.HeaderCount ? "Header" : "Column Header") : (s.col <= Cols.HeaderCount ? "Row Header" : null);
                if (hdr != null)
                {
                    var h = map[hdr] ?? map["Header"];
                    if (h != null) foreach (var p in Around(h.StyleInfo, map)) yield return p;
                }
            }
            foreach (var p in Around(TableStyle, map)) yield return p;
            var std = map["Standard"];
            if (std != null) foreach (var p in Around(std.StyleInfo, map)) yield return p;
        }

        private static IEnumerable<GridStyleInfo> Around(GridStyleInfo s, GridBaseStylesMap map)
        {
            if (s == null) yield break;
            yield return s;
            foreach (var b in GridStyleInfo.BaseChain(s, map, 0)) yield return b;
        }

        internal void OnCellStyleChanged(int r, int c)
        {
            IsChanged = true;
            if (updateLevel > 0) return;
            foreach (var v in views) v.InvalidateCell(r, c);
        }

        public void BeginUpdate() => updateLevel++;
        public void EndUpdate() { if (updateLevel > 0 && --updateLevel == 0) RaiseLayout(); }
        public void EndUpdate(bool refresh) => EndUpdate();
        public bool IsUpdating => updateLevel > 0;

        internal void RaiseRefresh() { if (updateLevel == 0) foreach (var v in views) v.Invalidate(); }
        internal void RaiseLayout() { if (updateLevel == 0) foreach (var v in views) v.OnModelLayoutChanged(); }
        public void Refresh() => RaiseLayout();
        public void ResetVolatileData() => RaiseRefresh();

        internal void InsertRange(bool rows, int index, int count)
        {
            if (count <= 0) return;
            ShiftCells(rows, index, count);
            if (rows) { rowCount += count; RowHeights.Shift(index, count); HideRows.Shift(index, count); RowStyles.Shift(index, count); }
            else { colCount += count; ColWidths.Shift(index, count); HideCols.Shift(index, count); ColStyles.Shift(index, count); }
            RaiseLayout();
        }

        internal void RemoveRange(bool rows, int from, int to)
        {
            int count = to - from + 1;
            if (count <= 0) return;
            var keep = new Dictionary<long, GridStyleInfo>();
            foreach (var kv in cells)
            {
                var st = kv.Value;
                int i = rows ? st.row : st.col;
                if (i >= from && i <= to) continue;
                keep[kv.Key] = st;
            }
            cells.Clear(); foreach (var kv in keep) cells[kv.Key] = kv.Value;
            ShiftCells(rows, to + 1, -count);
            if (rows) { rowCount = Math.Max(0, rowCount - count); RowHeights.Shift(to + 1, -count); HideRows.Shift(to + 1, -count); RowStyles.Shift(to + 1, -count); }
            else { colCount = Math.Max(0, colCount - count); ColWidths.Shift(to + 1, -count); HideCols.Shift(to + 1, -count); ColStyles.Shift(to + 1, -count); }
            RaiseLayout();
        }

        private void ShiftCells(bool rows, int at, int count)
        {
            var all = new List<GridStyleInfo>(cells.Values);
            cells.Clear();
            foreach (var st in all)
            {
                if (rows && st.row >= at) st.row += count;
                if (!rows && st.col >= at) st.col += count;
                cells[Key(st.row, st.col)] = st;
            }
        }

        // Text of a cell (as shown) and its value.
        public string GetCellText(int row, int col) => this[row, col].Text;

        // Read-only cells refuse the user's edits only: code may change any cell, so every write the callers make
        // while IgnoreReadOnly is set (and the locking writes made while it is clear) goes through.
        public bool IgnoreReadOnly { get; set; }
        internal GridModelDataBinder binder;

        // The column whose field (bound grids) or header text has this name; -1 when none.
        public int NameToColIndex(string name)
        {
            if (binder != null) { int i = binder.NameToColIndex(name); if (i >= 0) return i; }
            for (int c = 0; c <= ColCount; c++) if (string.Equals(this[0, c].Text, name, StringComparison.OrdinalIgnoreCase)) return c;
            return -1;
        }
        public object GetCellValue(int row, int col) => this[row, col].CellValue;
    }
}
