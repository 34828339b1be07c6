// Stand-in for Syncfusion (Syncfusion.Windows.Forms.Grid): the grid view on Mono's Windows Forms. It draws the model's
// cells (headers, values, borders, check boxes, combo buttons, covered ranges), scrolls, keeps the current cell, edits
// cells through a TextBox or ComboBox laid over the cell, and raises the grid events.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Globalization;
using System.Windows.Forms;
using Syncfusion.Drawing;

namespace Syncfusion.Windows.Forms.Grid
{
    public class GridColWidthCollection : List<GridColWidth>
    {
        internal Action<GridColWidth> applied;
        public new void Add(GridColWidth w) { base.Add(w); applied?.Invoke(w); }
        public new void AddRange(IEnumerable<GridColWidth> items) { foreach (var w in items) Add(w); }
    }

    public class GridRowHeightCollection : List<GridRowHeight>
    {
        internal Action<GridRowHeight> applied;
        public new void Add(GridRowHeight h) { base.Add(h); applied?.Invoke(h); }
        public new void AddRange(IEnumerable<GridRowHeight> items) { foreach (var h in items) Add(h); }
    }

    [ToolboxItem(false)]
    public class GridControlBase : Control, ISupportInitialize
    {
        public void BeginInit() => Model.BeginUpdate();
        public void EndInit() => Model.EndUpdate();
        private GridModel model;
        private readonly HScrollBar hScroll = new HScrollBar();
        private readonly VScrollBar vScroll = new VScrollBar();
        private readonly TextBox textEditor = new TextBox { BorderStyle = System.Windows.Forms.BorderStyle.None, Visible = false };
        private readonly ComboBox comboEditor = new ComboBox { Visible = false };
        private Control activeEditor;
        private bool editorModified, settingEditor;
        private int topRow = 1, leftCol = 1;
        private BorderStyle borderStyle = BorderStyle.Fixed3D;
        private GridScrollbarMode hMode = GridScrollbarMode.Automatic, vMode = GridScrollbarMode.Automatic;
        private readonly Dictionary<string, GridCellRendererBase> renderers = new Dictionary<string, GridCellRendererBase>(StringComparer.OrdinalIgnoreCase);
        private int resizeCol = -1, resizeStartX, resizeStartWidth;

        public GridControlBase() : this(new GridModel()) { }
        public GridControlBase(GridModel model)
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
            CurrentCell = new GridCurrentCell(this);
            hScroll.Visible = vScroll.Visible = false;
            hScroll.ValueChanged += (s, e) => { CommitBeforeScroll(); leftCol = FirstScrollCol + hScroll.Value; Invalidate(); };
            vScroll.ValueChanged += (s, e) => { CommitBeforeScroll(); topRow = FirstScrollRow + vScroll.Value; Invalidate(); };
            Controls.Add(hScroll); Controls.Add(vScroll);
            Controls.Add(textEditor); Controls.Add(comboEditor);
            textEditor.TextChanged += (s, e) => OnEditorTextChanged();
            comboEditor.TextChanged += (s, e) => OnEditorTextChanged();
            // Mono raises no TextChanged when a drop-down list changes its item.
            comboEditor.SelectedIndexChanged += (s, e) => OnEditorTextChanged();
            comboEditor.SelectionChangeCommitted += (s, e) => { editorModified = true; RaiseCurrentCellChanged(); };
            textEditor.KeyDown += OnEditorKeyDown;
            comboEditor.KeyDown += OnEditorKeyDown;
            textEditor.LostFocus += (s, e) => OnEditorLostFocus();
            comboEditor.LostFocus += (s, e) => OnEditorLostFocus();
            ColWidthEntries = new GridColWidthCollection { applied = w => Model.ColWidths[w.Index] = w.Width };
            RowHeightEntries = new GridRowHeightCollection { applied = h => Model.RowHeights[h.Index] = h.Height };
            Model = model;
        }

        public GridModel Model
        {
            get => model;
            set
            {
                model?.views.Remove(this);
                model = value ?? new GridModel();
                model.views.Add(this);
                renderers.Clear();
                OnModelLayoutChanged();
            }
        }

        public GridCurrentCell CurrentCell { get; }
        public GridStyleInfo this[int rowIndex, int colIndex] { get => Model[rowIndex, colIndex]; set => Model[rowIndex, colIndex] = value; }
        public int RowCount { get => Model.RowCount; set => Model.RowCount = value; }
        public int ColCount { get => Model.ColCount; set => Model.ColCount = value; }
        public GridBaseStylesMap BaseStylesMap { get => Model.BaseStylesMap; set => Model.BaseStylesMap = value; }
        public GridStyleInfo TableStyle => Model.TableStyle;
        public GridStyleInfoIndexer ColStyles => Model.ColStyles;
        public GridStyleInfoIndexer RowStyles => Model.RowStyles;
        public GridSizeCollection ColWidths => Model.ColWidths;
        public GridSizeCollection RowHeights => Model.RowHeights;
        public GridHideCollection HideCols => Model.HideCols;
        public GridHideCollection HideRows => Model.HideRows;
        public GridModelRowColOperations Rows => Model.Rows;
        public GridModelRowColOperations Cols => Model.Cols;
        public GridCoveredRangesCollection CoveredRanges => Model.CoveredRanges;
        public GridModelSelections Selections => Model.Selections;
        public GridModelOptions Options => Model.Options;
        public GridModelProperties Properties => Model.Properties;
        public GridCellModelCollection CellModels => Model.CellModels;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GridColWidthCollection ColWidthEntries { get; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GridRowHeightCollection RowHeightEntries { get; }
        public int DefaultRowHeight { get => Model.RowHeights.DefaultSize; set => Model.RowHeights.DefaultSize = value; }
        public int DefaultColWidth { get => Model.ColWidths.DefaultSize; set => Model.ColWidths.DefaultSize = value; }
        public bool ReadOnly { get => Model.ReadOnly; set => Model.ReadOnly = value; }
        public GridCellActivateAction ActivateCurrentCellBehavior { get => Model.Options.ActivateCurrentCellBehavior; set => Model.Options.ActivateCurrentCellBehavior = value; }
        public GridSelectionFlags AllowSelection { get => Model.Options.AllowSelection; set => Model.Options.AllowSelection = value; }
        public GridListBoxSelectionMode ListBoxSelectionMode { get => Model.Options.ListBoxSelectionMode; set { Model.Options.ListBoxSelectionMode = value; Invalidate(); } }
        /// <summary>
        /// In this stub any value but None lets the mouse drag the right edge of one column in row
        /// 0 (see ColBorderAt). The further resize modes of Syncfusion's grid are not told apart.
        /// </summary>
        public GridResizeCellsBehavior ResizeColsBehavior { get; set; } = GridResizeCellsBehavior.ResizeSingle;
        /// <summary>
        /// Only stored in this stub: row heights can't be dragged with the mouse whatever this
        /// holds, unlike in Syncfusion's grid.
        /// </summary>
        public GridResizeCellsBehavior ResizeRowsBehavior { get; set; } = GridResizeCellsBehavior.None;
        /// <summary>
        /// AutoScroll, SmartSizeBox, ThemesEnabled and UseRightToLeftCompatibleTextBox are only
        /// stored; nothing in this stub reads them. So no themed drawing or size box appears as it
        /// does in Syncfusion's grid.
        /// </summary>
        public bool AutoScroll { get; set; }
        public bool SmartSizeBox { get; set; }
        public bool ThemesEnabled { get; set; }
        public bool NumberedRowHeaders { get; set; }
        public bool NumberedColHeaders { get; set; }
        public bool UseRightToLeftCompatibleTextBox { get; set; }
        public bool DisplayHorizontalLines { get => Properties.DisplayHorzLines; set => Properties.DisplayHorzLines = value; }
        public bool DisplayVerticalLines { get => Properties.DisplayVertLines; set => Properties.DisplayVertLines = value; }
        public Color GridLineColor { get => Properties.GridLineColor; set => Properties.GridLineColor = value; }

        public BorderStyle BorderStyle { get => borderStyle; set { borderStyle = value; PerformLayout(); Invalidate(); } }
        public GridScrollbarMode HScrollBehavior { get => hMode; set { hMode = value; UpdateScrollBars(); } }
        public GridScrollbarMode VScrollBehavior { get => vMode; set { vMode = value; UpdateScrollBars(); } }
        public bool HScroll { get => hMode != GridScrollbarMode.Disabled; set => HScrollBehavior = value ? GridScrollbarMode.Automatic : GridScrollbarMode.Disabled; }
        public bool VScroll { get => vMode != GridScrollbarMode.Disabled; set => VScrollBehavior = value ? GridScrollbarMode.Automatic : GridScrollbarMode.Disabled; }

        public int TopRowIndex { get => topRow; set { topRow = Math.Max(FirstScrollRow, Math.Min(value, Math.Max(FirstScrollRow, Model.RowCount))); SyncScroll(); Invalidate(); } }
        public int LeftColIndex { get => leftCol; set { leftCol = Math.Max(FirstScrollCol, Math.Min(value, Math.Max(FirstScrollCol, Model.ColCount))); SyncScroll(); Invalidate(); } }

        public event GridPrepareViewStyleInfoEventHandler PrepareViewStyleInfo;
        public event GridQueryCellInfoEventHandler QueryCellInfo { add => Model.QueryCellInfo += value; remove => Model.QueryCellInfo -= value; }
        public event GridSaveCellInfoEventHandler SaveCellInfo { add => Model.SaveCellInfo += value; remove => Model.SaveCellInfo -= value; }
        public event GridCellsChangedEventHandler CellsChanged { add => Model.CellsChanged += value; remove => Model.CellsChanged -= value; }
        public event GridCellClickEventHandler CellClick;
        public event GridCellClickEventHandler CellDoubleClick;
        public event GridCellClickEventHandler CheckBoxClick;
        public event GridCellButtonClickedEventHandler CellButtonClicked;
        public event GridCellPushButtonClickEventHandler PushButtonClick;
        public event GridCurrentCellMovingEventHandler CurrentCellMoving;
        public event GridCurrentCellMovedEventHandler CurrentCellMoved;
        public event CancelEventHandler CurrentCellActivating;
        public event EventHandler CurrentCellActivated;
        public event CancelEventHandler CurrentCellDeactivating;
        public event EventHandler CurrentCellDeactivated;
        public event CancelEventHandler CurrentCellStartEditing;
        public event CancelEventHandler CurrentCellChanging;
        public event EventHandler CurrentCellChanged;
        public event CancelEventHandler CurrentCellValidating;
        public event EventHandler CurrentCellValidated;
        public event CancelEventHandler CurrentCellAcceptedChanges;
        public event EventHandler CurrentCellEditingComplete;
        public event EventHandler CurrentCellCancelEdit;
        public event GridCurrentCellErrorMessageEventHandler CurrentCellErrorMessage;
        public event KeyEventHandler CurrentCellKeyDown;
        public event GridCutPasteEventHandler ClipboardPaste;
        public event GridCutPasteEventHandler ClipboardCopy;
        public event GridQueryNextCurrentCellPositionEventHandler QueryNextCurrentCellPosition;

        // ---- layout ----
        internal int FirstScrollRow => Math.Max(Model.Rows.FrozenCount, Model.Rows.HeaderCount) + 1;
        internal int FirstScrollCol => Math.Max(Model.Cols.FrozenCount, Model.Cols.HeaderCount) + 1;
        private int BorderWidth => borderStyle == BorderStyle.None ? 0 : (borderStyle == BorderStyle.FixedSingle ? 1 : 2);

        public Rectangle GridBounds
        {
            get
            {
                int b = BorderWidth;
                int w = ClientSize.Width - 2 * b - (vScroll.Visible ? vScroll.Width : 0);
                int h = ClientSize.Height - 2 * b - (hScroll.Visible ? hScroll.Height : 0);
                return new Rectangle(b, b, Math.Max(0, w), Math.Max(0, h));
            }
        }

        private bool RowShown(int r) => !Model.HideRows[r] && Model.RowHeights[r] > 0 && !(r == 0 && !Model.Properties.ColHeaders);
        private bool ColShown(int c) => !Model.HideCols[c] && Model.ColWidths[c] > 0 && !(c == 0 && !Model.Properties.RowHeaders);

        // Visible rows (index, top, height) in drawing order: frozen rows, then rows from TopRowIndex.
        private List<(int index, int start, int size)> VisibleLines(bool rows)
        {
            var l = new List<(int, int, int)>();
            var gb = GridBounds;
            int pos = rows ? gb.Top : gb.Left, end = rows ? gb.Bottom : gb.Right;
            int count = rows ? Model.RowCount : Model.ColCount;
            int frozen = rows ? FirstScrollRow - 1 : FirstScrollCol - 1;
            int first = rows ? topRow : leftCol;
            for (int i = 0; i <= Math.Min(frozen, count); i++)
            {
                if (!(rows ? RowShown(i) : ColShown(i))) continue;
                int s = rows ? Model.RowHeights[i] : Model.ColWidths[i];
                l.Add((i, pos, s)); pos += s;
                if (pos >= end) return l;
            }
            for (int i = Math.Max(first, frozen + 1); i <= count && pos < end; i++)
            {
                if (!(rows ? RowShown(i) : ColShown(i))) continue;
                int s = rows ? Model.RowHeights[i] : Model.ColWidths[i];
                l.Add((i, pos, s)); pos += s;
            }
            return l;
        }

        private Rectangle LineRect(int r, int c)
        {
            var rows = VisibleLines(true); var cols = VisibleLines(false);
            var ri = rows.Find(x => x.index == r); var ci = cols.Find(x => x.index == c);
            if (ri.size == 0 || ci.size == 0 || (ri.index != r) || (ci.index != c)) return Rectangle.Empty;
            return new Rectangle(ci.start, ri.start, ci.size, ri.size);
        }

        // Screen area of a range (the visible part of it), in client coordinates.
        public Rectangle RangeInfoToRectangle(GridRangeInfo range)
        {
            if (range == null || range.IsEmpty) return Rectangle.Empty;
            var r = range.ExpandRange(0, 0, Model.RowCount, Model.ColCount);
            if (r.IsCells && r.Top == r.Bottom && r.Left == r.Right && Model.CoveredRanges.Find(r.Top, r.Left, out var cov)) r = cov;
            Rectangle res = Rectangle.Empty;
            foreach (var row in VisibleLines(true))
            {
                if (row.index < r.Top || row.index > r.Bottom) continue;
                foreach (var col in VisibleLines(false))
                {
                    if (col.index < r.Left || col.index > r.Right) continue;
                    var cr = new Rectangle(col.start, row.start, col.size, row.size);
                    res = res.IsEmpty ? cr : Rectangle.Union(res, cr);
                }
            }
            return res;
        }
        /// <summary>
        /// The clip flag is ignored in this stub: both values give the visible part of the range,
        /// as the one-argument overload does. Syncfusion's grid takes the flag into account.
        /// </summary>
        public Rectangle RangeInfoToRectangle(GridRangeInfo range, bool clip) => RangeInfoToRectangle(range);

        // The cell under a client point; false when the point is outside the cells.
        public bool PointToRowCol(Point pt, out int rowIndex, out int colIndex)
        {
            rowIndex = colIndex = -1;
            foreach (var row in VisibleLines(true)) if (pt.Y >= row.start && pt.Y < row.start + row.size) { rowIndex = row.index; break; }
            foreach (var col in VisibleLines(false)) if (pt.X >= col.start && pt.X < col.start + col.size) { colIndex = col.index; break; }
            if (rowIndex < 0 || colIndex < 0) { rowIndex = colIndex = -1; return false; }
            if (Model.CoveredRanges.Find(rowIndex, colIndex, out var cov)) { rowIndex = cov.Top; colIndex = cov.Left; }
            return true;
        }
        /// <summary>
        /// allowOutside is ignored in this stub: a point outside the cells still gives false with
        /// -1, -1. Syncfusion's grid uses the argument to map such points.
        /// </summary>
        public bool PointToRowCol(Point pt, out int rowIndex, out int colIndex, int allowOutside) => PointToRowCol(pt, out rowIndex, out colIndex);

        internal void OnModelLayoutChanged()
        {
            if (CurrentCell.HasCurrentCell && (CurrentCell.RowIndex > Model.RowCount || CurrentCell.ColIndex > Model.ColCount))
            {
                CancelEditing();
                CurrentCell.RowIndex = CurrentCell.ColIndex = -1;
            }
            topRow = Math.Max(FirstScrollRow, Math.Min(topRow, Math.Max(FirstScrollRow, Model.RowCount)));
            leftCol = Math.Max(FirstScrollCol, Math.Min(leftCol, Math.Max(FirstScrollCol, Model.ColCount)));
            UpdateScrollBars();
            PlaceEditor();
            Invalidate();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            UpdateScrollBars();
            PlaceEditor();
        }

        private int ScrollableExtent(bool rows)
        {
            int count = rows ? Model.RowCount : Model.ColCount, total = 0;
            for (int i = rows ? FirstScrollRow : FirstScrollCol; i <= count; i++) total += rows ? (RowShown(i) ? Model.RowHeights[i] : 0) : (ColShown(i) ? Model.ColWidths[i] : 0);
            return total;
        }
        private int FixedExtent(bool rows)
        {
            int total = 0, last = Math.Min(rows ? FirstScrollRow - 1 : FirstScrollCol - 1, rows ? Model.RowCount : Model.ColCount);
            for (int i = 0; i <= last; i++) total += rows ? (RowShown(i) ? Model.RowHeights[i] : 0) : (ColShown(i) ? Model.ColWidths[i] : 0);
            return total;
        }

        // Number of scrollable lines that fit on the last page.
        private int LastPageCount(bool rows, int avail)
        {
            int count = rows ? Model.RowCount : Model.ColCount, first = rows ? FirstScrollRow : FirstScrollCol, n = 0, used = 0;
            for (int i = count; i >= first; i--)
            {
                int s = rows ? (RowShown(i) ? Model.RowHeights[i] : 0) : (ColShown(i) ? Model.ColWidths[i] : 0);
                if (used + s > avail && n > 0) break;
                used += s; n++;
            }
            return n;
        }

        private bool updatingScroll;
        private void UpdateScrollBars()
        {
            if (updatingScroll || model == null) return;
            updatingScroll = true;
            try
            {
                int b = BorderWidth;
                for (int pass = 0; pass < 2; pass++)
                {
                    var gb = GridBounds;
                    int availH = gb.Height - FixedExtent(true), availW = gb.Width - FixedExtent(false);
                    bool needV = vMode != GridScrollbarMode.Disabled && ((vMode & GridScrollbarMode.Enabled) != 0 || ScrollableExtent(true) > availH);
                    bool needH = hMode != GridScrollbarMode.Disabled && ((hMode & GridScrollbarMode.Enabled) != 0 || ScrollableExtent(false) > availW);
                    vScroll.Visible = needV; hScroll.Visible = needH;
                }
                var g2 = GridBounds;
                vScroll.SetBounds(ClientSize.Width - b - vScroll.Width, b, vScroll.Width, g2.Height);
                hScroll.SetBounds(b, ClientSize.Height - b - hScroll.Height, g2.Width, hScroll.Height);
                int rowsMax = Math.Max(0, Model.RowCount - FirstScrollRow + 1), colsMax = Math.Max(0, Model.ColCount - FirstScrollCol + 1);
                int rowPage = Math.Max(1, LastPageCount(true, g2.Height - FixedExtent(true)));
                int colPage = Math.Max(1, LastPageCount(false, g2.Width - FixedExtent(false)));
                vScroll.Minimum = 0; vScroll.LargeChange = rowPage; vScroll.SmallChange = 1; vScroll.Maximum = Math.Max(0, rowsMax - 1);
                hScroll.Minimum = 0; hScroll.LargeChange = colPage; hScroll.SmallChange = 1; hScroll.Maximum = Math.Max(0, colsMax - 1);
                vScroll.Enabled = rowsMax > rowPage; hScroll.Enabled = colsMax > colPage;
                SyncScroll();
            }
            finally { updatingScroll = false; }
        }

        private void SyncScroll()
        {
            int v = Math.Max(0, Math.Min(topRow - FirstScrollRow, Math.Max(0, vScroll.Maximum - vScroll.LargeChange + 1)));
            int h = Math.Max(0, Math.Min(leftCol - FirstScrollCol, Math.Max(0, hScroll.Maximum - hScroll.LargeChange + 1)));
            if (vScroll.Value != v) vScroll.Value = v;
            if (hScroll.Value != h) hScroll.Value = h;
            topRow = FirstScrollRow + vScroll.Value; leftCol = FirstScrollCol + hScroll.Value;
        }

        public void ScrollCellInView(int rowIndex, int colIndex)
        {
            var gb = GridBounds;
            if (rowIndex >= FirstScrollRow)
            {
                if (rowIndex < topRow) topRow = rowIndex;
                else
                {
                    int avail = gb.Height - FixedExtent(true), used = 0, first = rowIndex;
                    for (int i = rowIndex; i >= FirstScrollRow; i--) { int s = RowShown(i) ? Model.RowHeights[i] : 0; if (used + s > avail && i != rowIndex) break; used += s; first = i; }
                    if (topRow < first) topRow = first;
                }
            }
            if (colIndex >= FirstScrollCol)
            {
                if (colIndex < leftCol) leftCol = colIndex;
                else
                {
                    int avail = gb.Width - FixedExtent(false), used = 0, first = colIndex;
                    for (int i = colIndex; i >= FirstScrollCol; i--) { int s = ColShown(i) ? Model.ColWidths[i] : 0; if (used + s > avail && i != colIndex) break; used += s; first = i; }
                    if (leftCol < first) leftCol = first;
                }
            }
            SyncScroll(); PlaceEditor(); Invalidate();
        }
        public void ScrollCellInView(GridRangeInfo range) { if (range != null && !range.IsEmpty) ScrollCellInView(range.Top, range.Left); }

        // ---- painting ----
        public void InvalidateCell(int r, int c)
        {
            var rc = RangeInfoToRectangle(GridRangeInfo.Cell(r, c));
            if (rc.IsEmpty) return;
            rc.Inflate(2, 2);
            Invalidate(rc);
        }
        public void RefreshRange(GridRangeInfo range) { var rc = RangeInfoToRectangle(range); if (!rc.IsEmpty) { rc.Inflate(2, 2); Invalidate(rc); } }
        /// <summary>
        /// The invalidate flag is ignored in this stub: both values invalidate the range's visible
        /// area, inflated by 2 pixels.
        /// </summary>
        public void RefreshRange(GridRangeInfo range, bool invalidate) => RefreshRange(range);
        public override void Refresh() { OnModelLayoutChanged(); base.Refresh(); }
        public void BeginUpdate() => Model.BeginUpdate();
        public void EndUpdate() => Model.EndUpdate();
        /// <summary>
        /// refresh is ignored in this stub: both values only end the model's update, exactly like
        /// EndUpdate().
        /// </summary>
        public void EndUpdate(bool refresh) => Model.EndUpdate();

        // The style a cell is drawn with: the model's style, then PrepareViewStyleInfo's changes (for this drawing only).
        public GridStyleInfo GetViewStyleInfo(int rowIndex, int colIndex)
        {
            var src = Model[rowIndex, colIndex];
            var view = new GridStyleInfo { model = Model, row = rowIndex, col = colIndex, viewOnly = true };
            view.CopyFrom(src);
            OnPrepareViewStyleInfo(new GridPrepareViewStyleInfoEventArgs(rowIndex, colIndex, view));
            return view;
        }

        protected virtual void OnPrepareViewStyleInfo(GridPrepareViewStyleInfoEventArgs e) => PrepareViewStyleInfo?.Invoke(this, e);

        private GridCellRendererBase builtIn;
        internal GridCellRendererBase BuiltInRenderer => builtIn ?? (builtIn = new GridBuiltInCellModel(Model).CreateRenderer(this));

        internal GridCellRendererBase RendererFor(string cellType)
        {
            if (cellType == null) return null;
            if (renderers.TryGetValue(cellType, out var r)) return r;
            var m = Model.CellModels[cellType];
            if (m == null) return null;
            r = m.CreateRenderer(this);
            renderers[cellType] = r;
            return r;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            var gb = GridBounds;
            using (var back = new SolidBrush(Properties.BackgroundColor)) g.FillRectangle(back, gb);
            var rows = VisibleLines(true); var cols = VisibleLines(false);
            var drawnCovers = new HashSet<GridRangeInfo>();
            var oldClip = g.Clip;
            g.SetClip(gb);
            using (var linePen = new Pen(Properties.GridLineColor))
            {
                foreach (var row in rows)
                    foreach (var col in cols)
                    {
                        int r = row.index, c = col.index;
                        var rect = new Rectangle(col.start, row.start, col.size, row.size);
                        if (Model.CoveredRanges.Find(r, c, out var cov))
                        {
                            if (!drawnCovers.Add(cov)) continue;
                            rect = RangeInfoToRectangle(cov);
                            r = cov.Top; c = cov.Left;
                        }
                        if (!rect.IntersectsWith(e.ClipRectangle)) continue;
                        DrawCell(g, rect, r, c, linePen);
                    }
            }
            if (CurrentCell.HasCurrentCell && Focused || CurrentCell.HasCurrentCell && activeEditor != null)
            {
                var rc = RangeInfoToRectangle(GridRangeInfo.Cell(CurrentCell.RowIndex, CurrentCell.ColIndex));
                if (!rc.IsEmpty) using (var p = new Pen(SystemColors.Highlight, 2)) g.DrawRectangle(p, rc.X + 1, rc.Y + 1, rc.Width - 3, rc.Height - 3);
            }
            else if (CurrentCell.HasCurrentCell)
            {
                var rc = RangeInfoToRectangle(GridRangeInfo.Cell(CurrentCell.RowIndex, CurrentCell.ColIndex));
                if (!rc.IsEmpty) using (var p = new Pen(SystemColors.ControlDark)) g.DrawRectangle(p, rc.X, rc.Y, rc.Width - 2, rc.Height - 2);
            }
            g.Clip = oldClip;
            if (vScroll.Visible && hScroll.Visible)
                g.FillRectangle(SystemBrushes.Control, vScroll.Left, hScroll.Top, vScroll.Width, hScroll.Height);
            if (borderStyle == BorderStyle.Fixed3D) ControlPaint.DrawBorder3D(g, ClientRectangle, Border3DStyle.Sunken);
            else if (borderStyle == BorderStyle.FixedSingle) ControlPaint.DrawBorder(g, ClientRectangle, SystemColors.WindowFrame, ButtonBorderStyle.Solid);
            base.OnPaint(e);
        }

        private bool IsHeader(int r, int c) => r <= Model.Rows.HeaderCount || c <= Model.Cols.HeaderCount;

        private void DrawCell(Graphics g, Rectangle rect, int r, int c, Pen linePen)
        {
            var st = GetViewStyleInfo(r, c);
            var interior = st.Interior;
            if (interior != null && !interior.IsEmpty) interior.Fill(g, rect);
            else g.FillRectangle(SystemBrushes.Window, rect);
            // With a list-box selection mode, only the current cell's row is shaded here. The
            // multiple-row modes don't keep several selected rows as they do in Syncfusion's grid.
            bool selected = !IsHeader(r, c) && (Model.Selections.Ranges.AnyRangeContains(r, c)
                || (ListBoxSelectionMode != GridListBoxSelectionMode.None && CurrentCell.RowIndex == r));
            string type = st.CellType ?? GridCellTypeName.TextBox;
            var inner = Rectangle.Inflate(rect, -1, -1);
            var renderer = RendererFor(type);
            bool editingHere = activeEditor != null && CurrentCell.RowIndex == r && CurrentCell.ColIndex == c;
            if (renderer != null) renderer.Draw(g, rect, r, c, st);
            else if (editingHere) { }
            else if (type == GridCellTypeName.RadioButton && st.ChoiceList != null && st.ChoiceList.Count > 0) DrawRadioChoices(g, inner, st);
            else if (type == GridCellTypeName.CheckBox || type == GridCellTypeName.RadioButton) DrawCheckBox(g, inner, st);
            else if (type == GridCellTypeName.Control && st.Control != null)
            {
                var ctl = st.Control;
                if (ctl.Parent != this) Controls.Add(ctl);
                if (ctl.Bounds != inner) ctl.Bounds = inner;
                if (!ctl.Visible) ctl.Visible = true;
            }
            else if (type == GridCellTypeName.PushButton)
            {
                ControlPaint.DrawButton(g, inner, st.Enabled ? ButtonState.Normal : ButtonState.Inactive);
                DrawText(g, inner, st, st.Description.Length > 0 ? st.Description : st.Text, GridHorizontalAlignment.Center);
            }
            else if (type == GridCellTypeName.ComboBox)
            {
                bool showBtn = st.ShowButtons == GridShowButtons.Show || (st.ShowButtons != GridShowButtons.Hide && CurrentCell.RowIndex == r && (st.ShowButtons == GridShowButtons.ShowCurrentRow || CurrentCell.ColIndex == c));
                var textRect = inner;
                if (showBtn && inner.Width > 20)
                {
                    var btn = new Rectangle(inner.Right - 16, inner.Top, 16, inner.Height);
                    ControlPaint.DrawComboButton(g, btn, st.Enabled && !st.ReadOnly ? ButtonState.Normal : ButtonState.Inactive);
                    textRect.Width -= 17;
                }
                DrawText(g, textRect, st, ComboDisplayText(st));
            }
            else if (type == GridCellTypeName.Header || type == GridCellTypeName.ColumnHeaderCell || type == GridCellTypeName.RowHeaderCell)
            {
                string text = st.Text;
                if (text.Length == 0 && type == GridCellTypeName.RowHeaderCell && NumberedRowHeaders && r > Model.Rows.HeaderCount) text = (r - Model.Rows.HeaderCount).ToString();
                // The letter wraps every 26 columns in this stub: column 27 shows A again.
                // Syncfusion's grid goes on with two-letter labels such as AA.
                if (text.Length == 0 && type == GridCellTypeName.ColumnHeaderCell && NumberedColHeaders && c > Model.Cols.HeaderCount) text = ((char)('A' + (c - 1) % 26)).ToString();
                DrawText(g, inner, st, text);
                if (type == GridCellTypeName.RowHeaderCell && CurrentCell.RowIndex == r && r > Model.Rows.HeaderCount && text.Length == 0)
                {
                    int cx = inner.Left + inner.Width / 2, cy = inner.Top + inner.Height / 2;
                    g.FillPolygon(SystemBrushes.ControlText, new[] { new Point(cx - 3, cy - 4), new Point(cx + 2, cy), new Point(cx - 3, cy + 4) });
                }
            }
            else DrawText(g, inner, st, st.Text);

            if (selected) using (var sel = new SolidBrush(Color.FromArgb(64, SystemColors.Highlight))) g.FillRectangle(sel, rect);

            // grid lines, then the borders that the style sets
            if (Properties.DisplayVertLines) g.DrawLine(linePen, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom - 1);
            if (Properties.DisplayHorzLines) g.DrawLine(linePen, rect.Left, rect.Bottom - 1, rect.Right - 1, rect.Bottom - 1);
            var b = st.Borders;
            b.Left?.Draw(g, new Point(rect.Left, rect.Top), new Point(rect.Left, rect.Bottom - 1));
            b.Top?.Draw(g, new Point(rect.Left, rect.Top), new Point(rect.Right - 1, rect.Top));
            b.Right?.Draw(g, new Point(rect.Right - 1, rect.Top), new Point(rect.Right - 1, rect.Bottom - 1));
            b.Bottom?.Draw(g, new Point(rect.Left, rect.Bottom - 1), new Point(rect.Right - 1, rect.Bottom - 1));
            if (IsHeader(r, c) && type != GridCellTypeName.TextBox && st.CellAppearance == GridCellAppearance.Raised)
                ControlPaint.DrawBorder3D(g, rect, Border3DStyle.RaisedInner);
        }

        internal static string ComboDisplayText(GridStyleInfo st)
        {
            if (st.DataSource != null && !string.IsNullOrEmpty(st.ValueMember))
            {
                var v = st.CellValue;
                foreach (var ch in st.GetChoices())
                    if (Equals(ch.Value, v) || (v != null && ch.Value != null && ch.Value.ToString() == v.ToString())) return ch.Key;
            }
            return st.Text;
        }

        private static bool IsChecked(GridStyleInfo st)
        {
            string t = st.Text, on = st.CheckBoxOptions.CheckedValue;
            return string.Equals(t, on, StringComparison.OrdinalIgnoreCase) || (st.CellValue is bool b && b);
        }

        // A radio button cell with a choice list: one button per choice side by side; the value is the chosen index.
        private static Rectangle ChoicesArea(Rectangle inner, GridStyleInfo st)
        {
            var m = st.TextMargins;
            return new Rectangle(inner.Left + m.Left, inner.Top, Math.Max(1, inner.Width - m.Left - m.Right), inner.Height);
        }
        private static int ChosenIndex(GridStyleInfo st) => int.TryParse(st.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i) ? i : -1;
        private static void DrawRadioChoices(Graphics g, Rectangle inner, GridStyleInfo st)
        {
            var area = ChoicesArea(inner, st);
            int n = st.ChoiceList.Count, w = area.Width / n, chosen = ChosenIndex(st), size = Math.Min(13, area.Height);
            for (int i = 0; i < n; i++)
            {
                var box = new Rectangle(area.Left + i * w + 2, area.Top + (area.Height - size) / 2, size, size);
                ControlPaint.DrawRadioButton(g, box, (i == chosen ? ButtonState.Checked : ButtonState.Normal) | (st.Enabled && st.Clickable ? 0 : ButtonState.Inactive));
                DrawText(g, new Rectangle(box.Right + 3, area.Top, Math.Max(0, w - size - 7), area.Height), st, st.ChoiceList[i], GridHorizontalAlignment.Left);
            }
        }
        private void ChooseRadio(int r, int c, Rectangle cellRect, MouseEventArgs e)
        {
            var st = Model[r, c];
            var area = ChoicesArea(Rectangle.Inflate(cellRect, -1, -1), st);
            int i = (e.X - area.Left) / Math.Max(1, area.Width / st.ChoiceList.Count);
            if (i < 0 || i >= st.ChoiceList.Count || i == ChosenIndex(st)) return;
            if (!TakesClick(GetViewStyleInfo(r, c))) return;
            var ce = new GridCellClickEventArgs(r, c, e);
            CheckBoxClick?.Invoke(this, ce);
            if (ce.Cancel || !RaiseCurrentCellChanging()) return;
            st.Text = i.ToString(CultureInfo.InvariantCulture);
            RaiseCurrentCellChanged();
            CurrentCellEditingComplete?.Invoke(this, EventArgs.Empty);
        }

        private static void DrawCheckBox(Graphics g, Rectangle inner, GridStyleInfo st)
        {
            int size = Math.Min(13, Math.Min(inner.Width, inner.Height));
            var desc = st.Description;
            int x;
            var ha = st.HorizontalAlignment;
            if (desc.Length > 0 || ha == GridHorizontalAlignment.Left || ha == GridHorizontalAlignment.General && desc.Length > 0) x = inner.Left + 2;
            else if (ha == GridHorizontalAlignment.Right) x = inner.Right - size - 2;
            else x = inner.Left + (inner.Width - size) / 2;
            var box = new Rectangle(x, inner.Top + (inner.Height - size) / 2, size, size);
            var state = (IsChecked(st) ? ButtonState.Checked : ButtonState.Normal) | (st.CheckBoxOptions.FlatLook ? ButtonState.Flat : 0) | (st.Enabled && st.Clickable ? 0 : ButtonState.Inactive);
            if (size > 0 && st.CellType == GridCellTypeName.RadioButton) ControlPaint.DrawRadioButton(g, box, state);
            else if (size > 0) ControlPaint.DrawCheckBox(g, box, state);
            if (desc.Length > 0) DrawText(g, new Rectangle(box.Right + 3, inner.Top, Math.Max(0, inner.Right - box.Right - 3), inner.Height), st, desc, GridHorizontalAlignment.Left);
        }

        public static void DrawText(Graphics g, Rectangle rect, GridStyleInfo st, string text) => DrawText(g, rect, st, text, st.HorizontalAlignment);

        internal static void DrawText(Graphics g, Rectangle rect, GridStyleInfo st, string text, GridHorizontalAlignment ha)
        {
            if (string.IsNullOrEmpty(text) || rect.Width <= 0 || rect.Height <= 0) return;
            if (st.TextAlign == GridTextAlign.Left) ha = GridHorizontalAlignment.Left;
            else if (st.TextAlign == GridTextAlign.Right) ha = GridHorizontalAlignment.Right;
            var m = st.TextMargins;
            var r = new Rectangle(rect.Left + m.Left, rect.Top + m.Top, rect.Width - m.Left - m.Right, rect.Height - m.Top - m.Bottom);
            if (ha == GridHorizontalAlignment.General)
                ha = st.CellValue is IConvertible cv && !(st.CellValue is string) && !(st.CellValue is bool) && cv.GetTypeCode() != TypeCode.Char ? GridHorizontalAlignment.Right : GridHorizontalAlignment.Left;
            using (var sf = new StringFormat())
            {
                sf.Alignment = ha == GridHorizontalAlignment.Center ? StringAlignment.Center : ha == GridHorizontalAlignment.Right ? StringAlignment.Far : StringAlignment.Near;
                var va = st.VerticalAlignment;
                sf.LineAlignment = va == GridVerticalAlignment.Middle ? StringAlignment.Center : va == GridVerticalAlignment.Bottom ? StringAlignment.Far : StringAlignment.Near;
                sf.Trimming = StringTrimming.EllipsisCharacter;
                if (!st.WrapText) sf.FormatFlags |= StringFormatFlags.NoWrap;
                var color = st.Enabled || st.CellType == GridCellTypeName.Header || st.CellType == GridCellTypeName.ColumnHeaderCell || st.CellType == GridCellTypeName.RowHeaderCell || st.CellType == GridCellTypeName.Static
                    ? st.TextColor : SystemColors.GrayText;
                using (var f = st.Font.GdipFont)
                using (var br = new SolidBrush(color))
                    g.DrawString(text, f, br, r, sf);
            }
        }

        // ---- current cell ----
        internal bool MoveCurrentCell(int r, int c, bool scroll)
        {
            if (r < 0 || c < 0 || r > Model.RowCount || c > Model.ColCount) return false;
            if (Model.CoveredRanges.Find(r, c, out var cov)) { r = cov.Top; c = cov.Left; }
            if (CurrentCell.RowIndex == r && CurrentCell.ColIndex == c) { if (scroll) ScrollCellInView(r, c); return true; }
            if (CurrentCell.IsInMoveTo) return false;
            CurrentCell.IsInMoveTo = true;
            try
            {
                var mv = new GridCurrentCellMovingEventArgs(r, c);
                CurrentCellMoving?.Invoke(this, mv);
                if (mv.Cancel) return false;
                if (IsEditing && !EndEditing()) return false;
                if (CurrentCell.HasCurrentCell)
                {
                    var de = new CancelEventArgs();
                    CurrentCellDeactivating?.Invoke(this, de);
                    if (de.Cancel) return false;
                }
                int oldR = CurrentCell.RowIndex, oldC = CurrentCell.ColIndex;
                var ae = new CancelEventArgs();
                CurrentCellActivating?.Invoke(this, ae);
                if (ae.Cancel) return false;
                if (oldR >= 0) { InvalidateCell(oldR, oldC); CurrentCellDeactivated?.Invoke(this, EventArgs.Empty); }
                CurrentCell.RowIndex = r; CurrentCell.ColIndex = c;
                if (ListBoxSelectionMode != GridListBoxSelectionMode.None) Invalidate();
                if (oldR >= 0 && oldR != r && ListBoxSelectionMode == GridListBoxSelectionMode.None) { RefreshRange(GridRangeInfo.Cell(oldR, 0)); RefreshRange(GridRangeInfo.Cell(r, 0)); }
                if (scroll) ScrollCellInView(r, c);
                InvalidateCell(r, c);
                CurrentCellMoved?.Invoke(this, new GridCurrentCellMovedEventArgs(oldR, oldC));
                CurrentCellActivated?.Invoke(this, EventArgs.Empty);
                return true;
            }
            finally { CurrentCell.IsInMoveTo = false; }
        }

        // Puts the current cell on another cell with no move events, for a grid whose records moved under the current cell
        // while it was moving (a move can't be made then).
        protected void PlaceCurrentCell(int r, int c)
        {
            InvalidateCell(CurrentCell.RowIndex, CurrentCell.ColIndex);
            CurrentCell.RowIndex = r; CurrentCell.ColIndex = c;
            ScrollCellInView(r, c);
            InvalidateCell(r, c);
        }

        /// <summary>
        /// Currency, MaskEdit, NumericUpDown, MonthCalendar, FormulaCell, DoubleTextBox,
        /// IntegerTextBox and GridListControl cells are all edited with the plain TextBox in this
        /// stub. There is no mask, spin button, drop-down calendar, list or formula evaluation as
        /// with Syncfusion's own cell editors.
        /// </summary>
        private static readonly HashSet<string> editableTypes = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            GridCellTypeName.TextBox, GridCellTypeName.OriginalTextBox, GridCellTypeName.ComboBox, GridCellTypeName.NumericUpDown,
            GridCellTypeName.Currency, GridCellTypeName.MaskEdit, GridCellTypeName.FormulaCell, GridCellTypeName.DoubleTextBox,
            GridCellTypeName.IntegerTextBox, GridCellTypeName.MonthCalendar, GridCellTypeName.GridListControl
        };

        // Judged by the style the cell is drawn with: a form's PrepareViewStyleInfo may disable or lock it.
        public bool IsCellEditable(int r, int c) => !IsHeader(r, c) && TakesTyping(GetViewStyleInfo(r, c));
        private bool TakesTyping(GridStyleInfo st) => !Model.ReadOnly && st.Enabled && !st.ReadOnly && editableTypes.Contains(st.CellType ?? GridCellTypeName.TextBox);

        public bool IsEditing => activeEditor != null;
        internal bool EditorModified => editorModified;
        internal string EditorText
        {
            get => activeEditor?.Text ?? string.Empty;
            set { if (activeEditor != null) activeEditor.Text = value; }
        }

        internal bool BeginEditing(string typed)
        {
            if (activeEditor != null) return true;
            if (!CurrentCell.HasCurrentCell) return false;
            int r = CurrentCell.RowIndex, c = CurrentCell.ColIndex;
            if (!IsCellEditable(r, c)) return false;
            var se = new CancelEventArgs();
            CurrentCellStartEditing?.Invoke(this, se);
            if (se.Cancel) return false;
            ScrollCellInView(r, c);
            var st = Model[r, c];
            settingEditor = true;
            try
            {
                if (st.CellType == GridCellTypeName.ComboBox)
                {
                    comboEditor.Items.Clear();
                    foreach (var ch in st.GetChoices()) comboEditor.Items.Add(ch.Key);
                    comboEditor.DropDownStyle = st.DropDownStyle == GridDropDownStyle.Exclusive ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
                    comboEditor.Font = st.Font.GdipFont;
                    string disp = ComboDisplayText(st);
                    int idx = comboEditor.Items.IndexOf(disp);
                    if (comboEditor.DropDownStyle == ComboBoxStyle.DropDownList) comboEditor.SelectedIndex = idx;
                    else comboEditor.Text = typed ?? disp;
                    activeEditor = comboEditor;
                }
                else
                {
                    textEditor.Font = st.Font.GdipFont;
                    textEditor.MaxLength = st.MaxLength > 0 ? st.MaxLength : 32767;
                    textEditor.PasswordChar = st.PasswordChar;
                    textEditor.BackColor = st.Interior != null && st.Interior.BackColor.A == 255 ? st.Interior.BackColor : SystemColors.Window;
                    textEditor.ForeColor = st.TextColor;
                    var ha = st.HorizontalAlignment;
                    textEditor.TextAlign = ha == GridHorizontalAlignment.Center ? HorizontalAlignment.Center : ha == GridHorizontalAlignment.Right ? HorizontalAlignment.Right : HorizontalAlignment.Left;
                    textEditor.Text = typed ?? st.Text;
                    activeEditor = textEditor;
                }
            }
            finally { settingEditor = false; }
            editorModified = typed != null;
            PlaceEditor();
            activeEditor.Visible = true;
            activeEditor.Focus();
            if (activeEditor == textEditor) { if (typed != null) textEditor.SelectionStart = textEditor.Text.Length; else textEditor.SelectAll(); }
            if (typed != null) RaiseCurrentCellChanged();
            return true;
        }

        private void PlaceEditor()
        {
            if (activeEditor == null || !CurrentCell.HasCurrentCell) return;
            var rc = RangeInfoToRectangle(GridRangeInfo.Cell(CurrentCell.RowIndex, CurrentCell.ColIndex));
            if (rc.IsEmpty) { activeEditor.Bounds = new Rectangle(-1000, -1000, 10, 10); return; }
            rc.Inflate(-2, -2);
            if (activeEditor == textEditor)
            {
                int h = textEditor.PreferredHeight;
                var st = Model[CurrentCell.RowIndex, CurrentCell.ColIndex];
                int top = st.VerticalAlignment == GridVerticalAlignment.Middle ? rc.Top + Math.Max(0, (rc.Height - h) / 2) : st.VerticalAlignment == GridVerticalAlignment.Bottom ? rc.Bottom - h : rc.Top;
                textEditor.Bounds = new Rectangle(rc.Left, top, rc.Width, Math.Min(h, rc.Height));
            }
            else comboEditor.Bounds = new Rectangle(rc.Left - 1, rc.Top - 1, rc.Width + 2, rc.Height + 2);
        }

        private void OnEditorTextChanged()
        {
            if (settingEditor || activeEditor == null) return;
            if (activeEditor == textEditor && Model[CurrentCell.RowIndex, CurrentCell.ColIndex].CellType == GridCellTypeName.NumericUpDown)
            {
                string spin = SpinText(textEditor.Text);
                if (spin != textEditor.Text) { textEditor.Text = spin; textEditor.SelectionStart = spin.Length; return; }
            }
            editorModified = true;
            RaiseCurrentCellChanged();
        }

        // A numeric spin cell takes digits only, up to its largest value.
        private static string SpinText(string text)
        {
            // No range from the cell's style is applied here. Any run of digits up to int.MaxValue
            // is kept, and a minus sign or decimal point is dropped: "-1.5" becomes "15".
            // Syncfusion's NumericUpDown cell spins within its set minimum and maximum.
            var digits = new StringBuilder();
            foreach (char ch in text) if (ch >= '0' && ch <= '9') digits.Append(ch);
            return digits.Length > 0 && !int.TryParse(digits.ToString(), out _) ? int.MaxValue.ToString() : digits.ToString();
        }

        internal bool RaiseCurrentCellChanging()
        {
            var e = new CancelEventArgs();
            CurrentCellChanging?.Invoke(this, e);
            return !e.Cancel;
        }
        internal void RaiseCurrentCellChanged() => CurrentCellChanged?.Invoke(this, EventArgs.Empty);
        internal void RaiseCellButtonClicked(int r, int c, int button) => CellButtonClicked?.Invoke(this, new GridCellButtonClickedEventArgs(r, c, button));

        // Validates the typed text and stores it in the cell. Returns false when refused: editing goes on, or ended where a handler reset the cell.
        private bool confirming;
        internal bool ConfirmEditing(bool close)
        {
            if (activeEditor == null) return true;
            if (confirming) return false;
            confirming = true;
            try { return ConfirmEditingCore(close); }
            finally { confirming = false; }
        }

        private bool ConfirmEditingCore(bool close)
        {
            int r = CurrentCell.RowIndex, c = CurrentCell.ColIndex;
            if (editorModified)
            {
                var ve = new CancelEventArgs();
                CurrentCellValidating?.Invoke(this, ve);
                if (ve.Cancel || activeEditor == null) return false; // a handler that reset the cell (ResetCurrentCellWithoutDeactivate) refused the text
                var st = Model[r, c];
                string text = activeEditor.Text;
                object value = null; bool byValue = false;
                if (activeEditor == comboEditor && st.DataSource != null && !string.IsNullOrEmpty(st.ValueMember))
                {
                    foreach (var ch in st.GetChoices()) if (ch.Key == text) { value = ch.Value; byValue = true; break; }
                }
                if (!byValue && !st.CanParse(text, out string err))
                {
                    var ee = new GridCurrentCellErrorMessageEventArgs(new FormatException(err), err, Text);
                    CurrentCell.ErrorMessage = err;
                    CurrentCellErrorMessage?.Invoke(this, ee);
                    if (!ee.Cancel && CurrentCellErrorMessage == null) MessageBox.Show(this, ee.Text, ee.Caption);
                    return false;
                }
                CurrentCellValidated?.Invoke(this, EventArgs.Empty);
                var ac = new CancelEventArgs();
                CurrentCellAcceptedChanges?.Invoke(this, ac);
                if (ac.Cancel) return false;
                // a choice's value is held in the cell's value type (a uint cell fed from an int column holds a uint)
                if (byValue) { if (st.CellValueType == null && value != null) st.CellValueType = value.GetType(); st.CellValue = value is IConvertible ? st.ParseText(Convert.ToString(value, st.CultureInfo ?? CultureInfo.CurrentCulture)) : value; }
                else st.Text = text;
                editorModified = false;
                if (!close) CurrentCellEditingComplete?.Invoke(this, EventArgs.Empty);
                else { pendingComplete = true; }
            }
            return true;
        }
        private bool pendingComplete;

        internal bool EndEditing()
        {
            if (activeEditor == null) return true;
            if (!ConfirmEditing(true)) return false;
            CloseEditor();
            if (pendingComplete) { pendingComplete = false; CurrentCellEditingComplete?.Invoke(this, EventArgs.Empty); }
            return true;
        }

        internal bool CancelEditing()
        {
            if (activeEditor == null) return true;
            editorModified = false;
            CloseEditor();
            CurrentCellCancelEdit?.Invoke(this, EventArgs.Empty);
            return true;
        }

        private void CloseEditor()
        {
            var ed = activeEditor;
            activeEditor = null;
            bool hadFocus = ed.Focused || FindForm()?.ActiveControl == ed; // the editor is the form's active control while a message box is up
            ed.Visible = false;
            if (hadFocus && CanFocus) Focus();
            if (CurrentCell.HasCurrentCell) InvalidateCell(CurrentCell.RowIndex, CurrentCell.ColIndex);
        }

        private void OnEditorLostFocus()
        {
            if (confirming || activeEditor == null || activeEditor.Focused || (activeEditor == comboEditor && comboEditor.DroppedDown)) return;
            if (ContainsFocus) return;
            if (!EndEditing()) { }
        }

        private void CommitBeforeScroll() { PlaceEditor(); }

        private void OnEditorKeyDown(object sender, KeyEventArgs e)
        {
            CurrentCellKeyDown?.Invoke(this, e);
            if (e.Handled) return;
            switch (e.KeyCode)
            {
                case Keys.Escape: CancelEditing(); e.Handled = true; break;
                case Keys.Enter: if (EndEditing()) MoveByKey(e.Shift ? GridDirectionType.Up : GridDirectionType.Down, true); e.Handled = true; e.SuppressKeyPress = true; break;
                case Keys.Tab: if (EndEditing()) MoveByKey(e.Shift ? GridDirectionType.Left : GridDirectionType.Right, true); e.Handled = true; e.SuppressKeyPress = true; break;
                case Keys.Up:
                case Keys.Down:
                    if (activeEditor == comboEditor) break;
                    if (EndEditing()) MoveByKey(e.KeyCode == Keys.Up ? GridDirectionType.Up : GridDirectionType.Down); e.Handled = true; break;
            }
        }

        // Moves the current cell one step, letting QueryNextCurrentCellPosition choose another cell; a step into the rest of
        // a covered current cell goes on. Return and Tab (toInput) from a cell that takes input go on by the same steps over
        // cells that take none, and stay put where none is left.
        private void MoveByKey(GridDirectionType dir, bool toInput = false)
        {
            if (!CurrentCell.HasCurrentCell) { CurrentCell.Move(dir, 1, false); return; }
            int r0 = CurrentCell.RowIndex, c0 = CurrentCell.ColIndex, r = r0, c = c0;
            toInput = toInput && TakesInput(r0, c0);
            bool covered = Model.CoveredRanges.Find(r0, c0, out var current);
            for (int left = Model.RowCount * Model.ColCount; ; left--)
            {
                int fromR = r, fromC = c;
                if (!StepByKey(dir, ref r, ref c)) return;
                if (!(covered && current.Contains(r, c)) && (!toInput || TakesInput(r, c))) break;
                // up or down out of a covered cell: the first cell across its columns that takes input
                if (toInput && covered && (r < current.Top || r > current.Bottom))
                {
                    int k = current.Left;
                    while (k <= current.Right && !TakesInput(r, k)) k++;
                    if (k <= current.Right) { c = k; break; }
                }
                if ((r == r0 && c == c0) || (r == fromR && c == fromC) || left <= 0) return;
            }
            MoveCurrentCell(r, c, true);
        }

        // One step from (r, c); the query sees the cell the step starts from as the current cell. False when the step
        // leaves the grid or the query refuses it.
        private bool StepByKey(GridDirectionType dir, ref int r, ref int c)
        {
            int fromR = r, fromC = c;
            switch (dir)
            {
                case GridDirectionType.Up: r--; break;
                case GridDirectionType.Down: r++; break;
                case GridDirectionType.Left: c--; break;
                case GridDirectionType.Right: c++; break;
            }
            if (c > Model.ColCount && dir == GridDirectionType.Right) { c = Model.Cols.HeaderCount + 1; r++; }
            if (dir == GridDirectionType.Left) while (c > Model.Cols.HeaderCount && Model.HideCols[c]) c--;
            if (c <= Model.Cols.HeaderCount && dir == GridDirectionType.Left) { c = Model.ColCount; r--; }
            var q = new GridQueryNextCurrentCellPositionEventArgs(dir, r, c);
            int curR = CurrentCell.RowIndex, curC = CurrentCell.ColIndex;
            CurrentCell.RowIndex = fromR; CurrentCell.ColIndex = fromC;
            try { QueryNextCurrentCellPosition?.Invoke(this, q); }
            finally { CurrentCell.RowIndex = curR; CurrentCell.ColIndex = curC; }
            if (q.Handled && !q.Result) return false;
            r = q.RowIndex; c = q.ColIndex;
            while (r > Model.Rows.HeaderCount && r <= Model.RowCount && Model.HideRows[r]) r += dir == GridDirectionType.Up ? -1 : 1;
            while (c > Model.Cols.HeaderCount && c <= Model.ColCount && Model.HideCols[c]) c += dir == GridDirectionType.Left ? -1 : 1;
            return r > Model.Rows.HeaderCount && r <= Model.RowCount && c > Model.Cols.HeaderCount && c <= Model.ColCount;
        }

        // A cell the user can type into, tick or choose; a covered cell as its range's first cell.
        private bool TakesInput(int r, int c)
        {
            if (Model.CoveredRanges.Find(r, c, out var cov)) { r = cov.Top; c = cov.Left; }
            var st = GetViewStyleInfo(r, c); // the form's drawing handler runs once a cell
            return (!IsHeader(r, c) && TakesTyping(st)) || ((st.CellType == GridCellTypeName.CheckBox || st.CellType == GridCellTypeName.RadioButton) && TakesClick(st));
        }

        // A check box or radio button cell the user can click, by its style as drawn.
        private bool TakesClick(GridStyleInfo st) => st.Enabled && st.Clickable && !st.ReadOnly && !Model.ReadOnly;

        // The editors would take Tab and Return as the dialog's keys (next control, default button): they end the edit and
        // move one cell instead.
        protected override bool ProcessDialogKey(Keys keyData)
        {
            Keys key = keyData & ~Keys.Shift;
            if (activeEditor != null && (key == Keys.Tab || key == Keys.Enter))
            {
                var e = new KeyEventArgs(keyData);
                OnEditorKeyDown(activeEditor, e);
                if (e.Handled) return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right: case Keys.Enter: case Keys.Tab: case Keys.Escape:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled) return;
            CurrentCellKeyDown?.Invoke(this, e);
            if (e.Handled) return;
            switch (e.KeyCode)
            {
                case Keys.Up: MoveByKey(GridDirectionType.Up); e.Handled = true; break;
                case Keys.Down: MoveByKey(GridDirectionType.Down); e.Handled = true; break;
                case Keys.Left: MoveByKey(GridDirectionType.Left); e.Handled = true; break;
                case Keys.Right: MoveByKey(GridDirectionType.Right); e.Handled = true; break;
                case Keys.Tab: MoveByKey(e.Shift ? GridDirectionType.Left : GridDirectionType.Right, true); e.Handled = true; break;
                case Keys.Enter: MoveByKey(e.Shift ? GridDirectionType.Up : GridDirectionType.Down, true); e.Handled = true; break;
                case Keys.F2: BeginEditing(null); e.Handled = true; break;
                case Keys.Space:
                    if (CurrentCell.HasCurrentCell && Model[CurrentCell.RowIndex, CurrentCell.ColIndex].CellType == GridCellTypeName.CheckBox)
                    { ToggleCheckBox(CurrentCell.RowIndex, CurrentCell.ColIndex, null); e.Handled = true; e.SuppressKeyPress = true; }
                    break;
                case Keys.Delete:
                    if (CurrentCell.HasCurrentCell && IsCellEditable(CurrentCell.RowIndex, CurrentCell.ColIndex) && RaiseCurrentCellChanging())
                    {
                        BeginEditing(string.Empty);
                        e.Handled = true;
                    }
                    break;
                case Keys.C: if (e.Control) { CopyToClipboard(); e.Handled = true; } break;
                case Keys.V: if (e.Control) { PasteFromClipboard(); e.Handled = true; } break;
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || char.IsControl(e.KeyChar) || activeEditor != null) return;
            if (CurrentCell.HasCurrentCell && IsCellEditable(CurrentCell.RowIndex, CurrentCell.ColIndex))
            {
                var st = Model[CurrentCell.RowIndex, CurrentCell.ColIndex];
                if (st.CellType == GridCellTypeName.ComboBox && st.DropDownStyle == GridDropDownStyle.Exclusive) { BeginEditing(null); e.Handled = true; return; }
                if (!RaiseCurrentCellChanging()) return;
                BeginEditing(e.KeyChar.ToString());
                e.Handled = true;
            }
        }

        // Copies the selected cells (or the current cell) as tab-separated text.
        public void CopyToClipboard()
        {
            var ce = new GridCutPasteEventArgs();
            ClipboardCopy?.Invoke(this, ce);
            if (ce.Handled) return;
            GridRangeInfo range = Model.Selections.Ranges.Count > 0 ? Model.Selections.Ranges.ActiveRange : CurrentCell.RangeInfo;
            if (range.IsEmpty) return;
            var r = range.ExpandRange(1, 1, Model.RowCount, Model.ColCount);
            var sb = new StringBuilder();
            for (int i = r.Top; i <= r.Bottom; i++)
            {
                for (int j = r.Left; j <= r.Right; j++) { if (j > r.Left) sb.Append('\t'); sb.Append(Model[i, j].Text); }
                sb.Append("\r\n");
            }
            try { Clipboard.SetText(sb.ToString()); } catch (Exception) { }
        }

        // Pastes tab-separated text into the editable cells from the current cell on.
        public void PasteFromClipboard()
        {
            var pe = new GridCutPasteEventArgs();
            ClipboardPaste?.Invoke(this, pe);
            if (pe.Handled || !CurrentCell.HasCurrentCell) return;
            string text;
            try { text = Clipboard.GetText(); } catch (Exception) { return; }
            if (string.IsNullOrEmpty(text)) return;
            var lines = text.Replace("\r\n", "\n").TrimEnd('\n').Split('\n');
            Model.BeginUpdate();
            try
            {
                for (int i = 0; i < lines.Length; i++)
                {
                    var parts = lines[i].Split('\t');
                    for (int j = 0; j < parts.Length; j++)
                    {
                        int r = CurrentCell.RowIndex + i, c = CurrentCell.ColIndex + j;
                        if (r > Model.RowCount || c > Model.ColCount || !IsCellEditable(r, c)) continue;
                        var st = Model[r, c];
                        if (st.CanParse(parts[j], out _)) st.Text = parts[j];
                    }
                }
            }
            finally { Model.EndUpdate(); }
            RaiseCurrentCellChanged();
        }

        // ---- mouse ----
        private int ColBorderAt(Point p)
        {
            if (ResizeColsBehavior == GridResizeCellsBehavior.None) return -1;
            var rows = VisibleLines(true);
            if (rows.Count == 0 || rows[0].index != 0 || p.Y >= rows[0].start + rows[0].size) return -1;
            foreach (var col in VisibleLines(false)) if (Math.Abs(p.X - (col.start + col.size)) <= 2 && col.index > 0) return col.index;
            return -1;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (CanFocus && activeEditor == null) Focus();
            int rc = ColBorderAt(e.Location);
            if (rc >= 0 && e.Button == MouseButtons.Left) { resizeCol = rc; resizeStartX = e.X; resizeStartWidth = Model.ColWidths[rc]; Capture = true; return; }
            if (!PointToRowCol(e.Location, out int r, out int c)) return;
            var ce = new GridCellClickEventArgs(r, c, e);
            OnCellClick(ce);
            if (ce.Cancel) return;
            if (IsHeader(r, c))
            {
                // Only the Column and Row flags are acted on, and only by a left click on a
                // header. Syncfusion's grid also selects cell ranges by dragging or
                // shift-clicking, which this stub doesn't do; a click on a plain cell just clears
                // the selection.
                if (r <= Model.Rows.HeaderCount && c > Model.Cols.HeaderCount && (AllowSelection & GridSelectionFlags.Column) != 0 && e.Button == MouseButtons.Left)
                { Model.Selections.Ranges.Clear(); Model.Selections.Add(GridRangeInfo.Col(c)); }
                else if (c <= Model.Cols.HeaderCount && r > Model.Rows.HeaderCount && (AllowSelection & GridSelectionFlags.Row) != 0 && e.Button == MouseButtons.Left)
                { Model.Selections.Ranges.Clear(); Model.Selections.Add(GridRangeInfo.Row(r)); MoveCurrentCell(r, Math.Max(CurrentCell.ColIndex, Model.Cols.HeaderCount + 1), true); }
                return;
            }
            if (Model.Selections.Ranges.Count > 0) Model.Selections.Clear();
            bool wasCurrent = CurrentCell.RowIndex == r && CurrentCell.ColIndex == c;
            if (!MoveCurrentCell(r, c, true)) return;
            if (!Model.CoveredRanges.Find(r, c, out _)) r = CurrentCell.RowIndex; // a sorted grid's current cell may follow its record
            var st = Model[r, c];
            var cellRect = RangeInfoToRectangle(GridRangeInfo.Cell(r, c));
            var renderer = RendererFor(st.CellType);
            if (renderer != null) { renderer.Click(cellRect, r, c, e); return; }
            if (e.Button != MouseButtons.Left) return;
            switch (st.CellType)
            {
                case GridCellTypeName.CheckBox: ToggleCheckBox(r, c, e); break;
                case GridCellTypeName.RadioButton:
                    if (st.ChoiceList != null && st.ChoiceList.Count > 0) ChooseRadio(r, c, cellRect, e);
                    else if (!IsChecked(st)) ToggleCheckBox(r, c, e);
                    break;
                case GridCellTypeName.PushButton:
                    if (st.Enabled && st.Clickable) { PushButtonClick?.Invoke(this, new GridCellPushButtonClickEventArgs(r, c)); CellButtonClicked?.Invoke(this, new GridCellButtonClickedEventArgs(r, c, 0)); }
                    break;
                case GridCellTypeName.ComboBox:
                    bool onButton = e.X >= cellRect.Right - 18;
                    if (onButton && st.Enabled && st.Clickable) CellButtonClicked?.Invoke(this, new GridCellButtonClickedEventArgs(r, c, 0));
                    if ((onButton || wasCurrent || st.DropDownStyle == GridDropDownStyle.Exclusive) && BeginEditing(null) && activeEditor == comboEditor && onButton) comboEditor.DroppedDown = true;
                    break;
                default:
                    // PositionCaret does not put the caret under the mouse in this stub.
                    // ClickOnCell, SelectAll and PositionCaret all act alike here, because
                    // BeginEditing selects the editor's whole text. In Syncfusion's grid,
                    // PositionCaret places the caret at the click.
                    if (wasCurrent || ActivateCurrentCellBehavior == GridCellActivateAction.ClickOnCell || ActivateCurrentCellBehavior == GridCellActivateAction.SelectAll || ActivateCurrentCellBehavior == GridCellActivateAction.PositionCaret)
                        BeginEditing(null);
                    break;
            }
        }

        protected virtual void OnCellClick(GridCellClickEventArgs e) => CellClick?.Invoke(this, e);

        private void ToggleCheckBox(int r, int c, MouseEventArgs e)
        {
            var st = Model[r, c];
            if (!TakesClick(GetViewStyleInfo(r, c))) return;
            var ce = new GridCellClickEventArgs(r, c, e ?? new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            CheckBoxClick?.Invoke(this, ce);
            if (ce.Cancel || !RaiseCurrentCellChanging()) return;
            bool on = IsChecked(st);
            var opts = st.CheckBoxOptions;
            if (st.CellValueType == typeof(bool)) st.CellValue = !on;
            else st.Text = on ? opts.UncheckedValue : opts.CheckedValue;
            RaiseCurrentCellChanged();
            CurrentCellEditingComplete?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (resizeCol >= 0) { Model.ColWidths[resizeCol] = Math.Max(4, resizeStartWidth + e.X - resizeStartX); return; }
            Cursor = ColBorderAt(e.Location) >= 0 ? Cursors.VSplit : Cursors.Default;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (resizeCol >= 0) { resizeCol = -1; Capture = false; }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (!PointToRowCol(e.Location, out int r, out int c)) return;
            var ce = new GridCellClickEventArgs(r, c, e);
            CellDoubleClick?.Invoke(this, ce);
            if (ce.Cancel || IsHeader(r, c)) return;
            if (CurrentCell.RowIndex == r && CurrentCell.ColIndex == c && Model[r, c].CellType != GridCellTypeName.CheckBox) BeginEditing(null);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (!vScroll.Visible || !vScroll.Enabled) return;
            int v = vScroll.Value - Math.Sign(e.Delta) * 3;
            vScroll.Value = Math.Max(0, Math.Min(v, Math.Max(0, vScroll.Maximum - vScroll.LargeChange + 1)));
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); if (CurrentCell.HasCurrentCell) InvalidateCell(CurrentCell.RowIndex, CurrentCell.ColIndex); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); if (CurrentCell.HasCurrentCell) InvalidateCell(CurrentCell.RowIndex, CurrentCell.ColIndex); }

        protected override void OnLeave(EventArgs e)
        {
            if (activeEditor != null) EndEditing();
            base.OnLeave(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) model?.views.Remove(this);
            base.Dispose(disposing);
        }
    }

    // A grid that keeps its own model (cells set through this[row, col] or the model).
    public class GridControl : GridControlBase
    {
        public GridControl() { }
        public GridControl(GridModel model) : base(model) { }
    }
}
