// Stand-in for MAF (MAF.UI.Forms.Grid): the grid controls forms drop in. Each is a Syncfusion grid (the
// Syncfusion stand-in draws the cells and edits them) driven by a manager: MIDASGridEditComponent by a
// GridEditManager (a grid of cells), MIDASGridPreComponent by a GridPreManager (a grid of records).
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

namespace MAF.UI.Forms.Grid
{
    public abstract class MIDASGridComponent : GridControl
    {
        private GridManagerBase _manager;
        private object _oldValue;

        protected MIDASGridComponent()
        {
            CurrentCellMoving = EN_GRID_CELL_MOVING.RIGHT_DOWN;
            CurrentCellValidating += OnCurrentCellValidating;
            CurrentCellAcceptedChanges += OnCurrentCellAcceptedChanges;
            CurrentCellEditingComplete += OnCurrentCellEditingComplete;
            CurrentCellMoved += (s, e) => { if (_manager != null) _manager.OnCellMoved(CurrentCell.RowIndex, CurrentCell.ColIndex); };
            CellButtonClicked += (s, e) => { if (_manager != null) _manager.OnCellButtonClicked(e.RowIndex, e.ColIndex); };
            CheckBoxClick += (s, e) =>
            {
                if (_manager == null) return;
                _pendingRow = e.RowIndex; _pendingCol = e.ColIndex; _oldValue = Model[e.RowIndex, e.ColIndex].CellValue;
                _manager.OnCheckBoxClick(e.RowIndex, e.ColIndex);
            };
            ClipboardPaste += OnClipboardPaste;
            PrepareViewStyleInfo += (s, e) => { if (_manager != null) _manager.OnPrepareViewStyleInfo(e); };
            QueryNextCurrentCellPosition += OnQueryNextCurrentCellPosition;
            base.CurrentCellMoving += (s, e) => { if (_manager != null) _manager.OnCellMoving(CurrentCell.RowIndex, CurrentCell.ColIndex, e.RowIndex, e.ColIndex); };
        }

        internal void Attach(GridManagerBase manager) { _manager = manager; }
        internal void FollowRecord(int row, int col) { PlaceCurrentCell(row, col); }

        /// <summary>Where Enter moves the current cell after an edit.</summary>
        [DefaultValue(EN_GRID_CELL_MOVING.RIGHT_DOWN)]
        public new EN_GRID_CELL_MOVING CurrentCellMoving { get; set; }

        [Browsable(false)]
        public bool AllowDragSelectedCols { get { return Model.Options.AllowDragSelectedCols; } set { Model.Options.AllowDragSelectedCols = value; } }
        [Browsable(false)]
        public bool SortOnHeaderClick { get; set; }

        // The component is laid out like a user control: its designer code sets the scaling mode, and
        // the form it sits on is its parent form.
        public AutoScaleMode AutoScaleMode { get; set; } = AutoScaleMode.Inherit;
        public System.Drawing.SizeF AutoScaleDimensions { get; set; }
        public AutoSizeMode AutoSizeMode { get; set; } = AutoSizeMode.GrowOnly;
        [Browsable(false)]
        public Form ParentForm { get { return FindForm(); } }
        /// <summary>The scroll bars: turning one off (Enabled or Visible false) keeps the grid from scrolling that way.</summary>
        [Browsable(false)]
        public ScrollBarSettings HorizontalScroll { get { return _hScroll ?? (_hScroll = new ScrollBarSettings(this, true)); } }
        [Browsable(false)]
        public ScrollBarSettings VerticalScroll { get { return _vScroll ?? (_vScroll = new ScrollBarSettings(this, false)); } }
        private ScrollBarSettings _hScroll, _vScroll;
        public class ScrollBarSettings
        {
            private readonly MIDASGridComponent _grid;
            private readonly bool _horizontal;
            private bool _enabled = true, _visible = true;
            internal ScrollBarSettings(MIDASGridComponent grid, bool horizontal) { _grid = grid; _horizontal = horizontal; }
            public bool Enabled { get { return _enabled; } set { _enabled = value; Apply(); } }
            public bool Visible { get { return _visible; } set { _visible = value; Apply(); } }
            private void Apply()
            {
                GridScrollbarMode mode = _enabled && _visible ? GridScrollbarMode.Automatic : GridScrollbarMode.Disabled;
                if (_horizontal) _grid.HScrollBehavior = mode; else _grid.VScrollBehavior = mode;
            }
        }

        private void OnCurrentCellValidating(object sender, CancelEventArgs e)
        {
            if (_manager == null || !CurrentCell.HasCurrentCell) return;
            int r = CurrentCell.RowIndex, c = CurrentCell.ColIndex;
            _oldValue = Model[r, c].CellValue;
            _manager.OnCellValidating();
            if (!_manager.OnValidateText(r, c, ValueText(Model[r, c], CurrentCell.Text))) e.Cancel = true;
        }
        // A combo box cell with a DataSource shows the display text but stores the value: the value is checked.
        private static string ValueText(GridStyleInfo st, string text)
        {
            if (st.CellType == GridCellTypeName.ComboBox && st.DataSource != null && !string.IsNullOrEmpty(st.ValueMember))
                foreach (System.Collections.Generic.KeyValuePair<string, object> ch in st.GetChoices())
                    if (ch.Key == text) return Convert.ToString(ch.Value, System.Globalization.CultureInfo.CurrentCulture);
            return text;
        }
        private void OnCurrentCellAcceptedChanges(object sender, CancelEventArgs e)
        {
            if (_manager == null || !CurrentCell.HasCurrentCell) return;
            _pendingRow = CurrentCell.RowIndex; _pendingCol = CurrentCell.ColIndex;
        }
        // The grid has stored the value: the manager takes it from here.
        private void OnCurrentCellEditingComplete(object sender, EventArgs e)
        {
            if (_manager == null) return;
            int r = _pendingRow >= 0 ? _pendingRow : CurrentCell.RowIndex, c = _pendingRow >= 0 ? _pendingCol : CurrentCell.ColIndex;
            _pendingRow = _pendingCol = -1;
            if (r >= 0 && c >= 0) _manager.OnCellCommitted(r, c, _oldValue);
        }
        private int _pendingRow = -1, _pendingCol = -1;
        private bool _enterMove;

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            _enterMove = (keyData & Keys.KeyCode) == Keys.Enter;
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void OnQueryNextCurrentCellPosition(object sender, GridQueryNextCurrentCellPositionEventArgs e)
        {
            if (!_enterMove || e.Direction != GridDirectionType.Down) return;
            int r = CurrentCell.RowIndex, c = CurrentCell.ColIndex;
            int firstCol = _manager != null ? _manager.GetColHeaderCount() : 1;
            switch (CurrentCellMoving)
            {
                case EN_GRID_CELL_MOVING.NO_EDITINGMOVING: e.RowIndex = r; e.ColIndex = c; break;
                case EN_GRID_CELL_MOVING.RIGHT: e.RowIndex = r; e.ColIndex = Math.Min(c + 1, Model.ColCount); break;
                case EN_GRID_CELL_MOVING.Down: e.RowIndex = Math.Min(r + 1, Model.RowCount); e.ColIndex = c; break;
                default:
                    if (c + 1 <= Model.ColCount) { e.RowIndex = r; e.ColIndex = c + 1; }
                    else if (r < Model.RowCount) { e.RowIndex = r + 1; e.ColIndex = firstCol; }
                    else { e.RowIndex = r; e.ColIndex = c; }
                    break;
            }
            e.Handled = true;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            _enterMove = e.KeyCode == Keys.Enter;
            if (_manager != null && e.KeyCode == Keys.Delete && !CurrentCell.IsEditing)
            {
                GridRangeInfoList rows = Model.Selections.GetSelectedRows(true, false);
                if (rows.Count > 0)
                {
                    int top = int.MaxValue, bottom = -1;
                    foreach (GridRangeInfo ri in rows) { top = Math.Min(top, ri.Top); bottom = Math.Max(bottom, ri.Bottom); }
                    if (_manager.OnDeleteRows(top, bottom)) { Model.Selections.Clear(); e.Handled = true; return; }
                }
            }
            base.OnKeyDown(e);
        }

        // A record grid hands the pasted block to its manager; a cell grid pastes cell by cell.
        private void OnClipboardPaste(object sender, GridCutPasteEventArgs e)
        {
            if (_manager != null && !_manager.PasteAllowed) { e.Handled = true; e.Result = false; return; }
            if (!(_manager is GridPreManager) || !CurrentCell.HasCurrentCell) return;
            e.Handled = true;
            string text;
            try { text = Clipboard.GetText(); } catch (Exception) { return; }
            if (string.IsNullOrEmpty(text)) return;
            e.Result = _manager.OnPaste(CurrentCell.RowIndex, CurrentCell.ColIndex, ParseClipboard(text));
        }

        /// <summary>Tab-separated clipboard text as a table of text columns.</summary>
        internal static DataTable ParseClipboard(string text)
        {
            DataTable dt = new DataTable("Clipboard");
            string[] lines = text.Replace("\r\n", "\n").TrimEnd('\n').Split('\n');
            foreach (string line in lines)
            {
                string[] cells = line.Split('\t');
                while (dt.Columns.Count < cells.Length) dt.Columns.Add("C" + dt.Columns.Count, typeof(string));
                DataRow dr = dt.NewRow();
                for (int i = 0; i < cells.Length; i++) dr[i] = cells[i];
                dt.Rows.Add(dr);
            }
            return dt;
        }
    }

    /// <summary>A grid of cells laid out by a GridParam.</summary>
    public class MIDASGridEditComponent : MIDASGridComponent
    {
        public GridEditManager GridManager;
        /// <summary>The back colour a cell had before the code coloured it (kept for the form that sets it).</summary>
        public System.Drawing.Color OriginCellColor { get; set; }

        public MIDASGridEditComponent()
        {
            GridManager = new GridEditManager(this);
            Attach(GridManager);
        }
    }

    /// <summary>A grid of the records of a DataTable.</summary>
    public class MIDASGridPreComponent : MIDASGridComponent
    {
        public GridPreManager GridManager;

        public MIDASGridPreComponent()
        {
            GridManager = new GridPreManager(this);
            Attach(GridManager);
        }
    }

    /// <summary>A read-only result grid.</summary>
    public class MIDASGridPostComponent : MIDASGridComponent
    {
    }
}
