// Stand-in for Syncfusion (Syncfusion.Windows.Forms.Grid): the grid's current cell: moving, editing, confirming.
using System;
using System.ComponentModel;

namespace Syncfusion.Windows.Forms.Grid
{
    public class GridCurrentCell
    {
        private readonly GridControlBase grid;
        internal GridCurrentCell(GridControlBase grid) { this.grid = grid; RowIndex = -1; ColIndex = -1; }

        public GridControlBase Grid => grid;
        public GridModel Model => grid.Model;
        public int RowIndex { get; internal set; }
        public int ColIndex { get; internal set; }
        public bool HasCurrentCell => RowIndex >= 0 && ColIndex >= 0;
        public bool HasCurrentCellAt(int rowIndex, int colIndex) => RowIndex == rowIndex && ColIndex == colIndex;
        public bool IsActive => HasCurrentCell;
        public bool IsEditing => grid.IsEditing;
        public bool IsModified => grid.IsEditing && grid.EditorModified;
        public bool IsInMoveTo { get; internal set; }
        public GridRangeInfo RangeInfo => HasCurrentCell ? GridRangeInfo.Cell(RowIndex, ColIndex) : GridRangeInfo.Empty;
        public GridStyleInfo Style => HasCurrentCell ? grid.Model[RowIndex, ColIndex] : null;
        // The cell's renderer when its type is a registered cell model.
        public GridCellRendererBase Renderer => HasCurrentCell ? grid.RendererFor(grid.Model[RowIndex, ColIndex].CellType) ?? grid.BuiltInRenderer : null;
        public string ErrorMessage { get; internal set; }

        // The text being typed (while editing) or the cell's text.
        public string Text
        {
            get => grid.IsEditing ? grid.EditorText : (Style?.Text ?? string.Empty);
            set { if (grid.IsEditing) grid.EditorText = value; else if (HasCurrentCell) grid.Model[RowIndex, ColIndex].Text = value; }
        }

        public bool MoveTo(int rowIndex, int colIndex) => grid.MoveCurrentCell(rowIndex, colIndex, true);
        public bool MoveTo(int rowIndex, int colIndex, GridSetCurrentCellOptions options) => grid.MoveCurrentCell(rowIndex, colIndex, (options & GridSetCurrentCellOptions.ScrollInView) != 0);
        /// <summary>
        /// keepSelection is never read in this stub, so this overload moves just as the
        /// three-argument one does; in the library the flag decides whether the current selection
        /// is kept.
        /// </summary>
        public bool MoveTo(int rowIndex, int colIndex, GridSetCurrentCellOptions options, bool keepSelection) => MoveTo(rowIndex, colIndex, options);
        public bool MoveTo(GridRangeInfo range) => range != null && !range.IsEmpty && MoveTo(range.Top, range.Left);
        public bool MoveTo(GridRangeInfo range, GridSetCurrentCellOptions options) => range != null && !range.IsEmpty && MoveTo(range.Top, range.Left, options);

        // Moves by count cells in a direction (a negative count goes the other way).
        public bool Move(GridDirectionType direction, int count, bool extendSelection)
        {
            // extendSelection is never read in this stub, so no selection is extended; in the
            // library it extends the selection to the new cell.
            if (!HasCurrentCell) return MoveTo(grid.Model.Rows.HeaderCount + 1, grid.Model.Cols.HeaderCount + 1);
            int r = RowIndex, c = ColIndex;
            switch (direction)
            {
                case GridDirectionType.Up: r -= count; break;
                case GridDirectionType.Down: r += count; break;
                case GridDirectionType.Left: c -= count; break;
                case GridDirectionType.Right: c += count; break;
            }
            r = Math.Max(grid.Model.Rows.HeaderCount + 1, Math.Min(grid.Model.RowCount, r));
            c = Math.Max(grid.Model.Cols.HeaderCount + 1, Math.Min(grid.Model.ColCount, c));
            return MoveTo(r, c);
        }
        public bool Move(GridDirectionType direction) => Move(direction, 1, false);

        public void Activate(int rowIndex, int colIndex) => MoveTo(rowIndex, colIndex);
        public bool Deactivate(bool discardChanges)
        {
            if (grid.IsEditing && !(discardChanges ? grid.CancelEditing() : grid.EndEditing())) return false;
            int r = RowIndex, c = ColIndex;
            RowIndex = ColIndex = -1;
            if (r >= 0) grid.InvalidateCell(r, c);
            return true;
        }
        public void BeginEdit() => grid.BeginEditing(null);
        /// <summary>
        /// selectAll is ignored in this stub; in the library it selects the editor's whole text
        /// when editing starts.
        /// </summary>
        public void BeginEdit(bool selectAll) => grid.BeginEditing(null);
        public bool EndEdit() => grid.EndEditing();
        public void CancelEdit() => grid.CancelEditing();
        // Writes a pending edit to the cell without leaving it; false when validation refused it.
        public bool ConfirmChanges() => grid.ConfirmEditing(false);
        public bool ConfirmChanges(bool dropDownCanceled) => grid.ConfirmEditing(false);
        public void Refresh() { if (HasCurrentCell) grid.InvalidateCell(RowIndex, ColIndex); }
        public void SetError(string text) { ErrorMessage = text; }
        public bool GetCurrentCell(out int rowIndex, out int colIndex) { rowIndex = RowIndex; colIndex = ColIndex; return HasCurrentCell; }
        // Drops the typed text and shows the cell's value again, staying on the cell.
        public void ResetCurrentCellWithoutDeactivate() { if (grid.IsEditing) grid.CancelEditing(); Refresh(); }
    }
}
