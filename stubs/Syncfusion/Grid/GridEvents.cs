// Stand-in for Syncfusion (Syncfusion.Windows.Forms.Grid): event arguments and handlers raised by the grid control.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Grid
{
    public class GridPrepareViewStyleInfoEventArgs : EventArgs
    {
        public GridPrepareViewStyleInfoEventArgs(int rowIndex, int colIndex, GridStyleInfo style) { RowIndex = rowIndex; ColIndex = colIndex; Style = style; }
        public int RowIndex { get; }
        public int ColIndex { get; }
        public GridStyleInfo Style { get; }
    }
    public delegate void GridPrepareViewStyleInfoEventHandler(object sender, GridPrepareViewStyleInfoEventArgs e);

    public class GridCellClickEventArgs : CancelEventArgs
    {
        public GridCellClickEventArgs(int rowIndex, int colIndex, MouseEventArgs e) { RowIndex = rowIndex; ColIndex = colIndex; MouseEventArgs = e; }
        public int RowIndex { get; }
        public int ColIndex { get; }
        public MouseEventArgs MouseEventArgs { get; }
    }
    public delegate void GridCellClickEventHandler(object sender, GridCellClickEventArgs e);

    public class GridCellButtonClickedEventArgs : CancelEventArgs
    {
        public GridCellButtonClickedEventArgs(int rowIndex, int colIndex, int buttonIndex) { RowIndex = rowIndex; ColIndex = colIndex; ButtonIndex = buttonIndex; }
        public int RowIndex { get; }
        public int ColIndex { get; }
        public int ButtonIndex { get; }
    }
    public delegate void GridCellButtonClickedEventHandler(object sender, GridCellButtonClickedEventArgs e);

    public class GridCellPushButtonClickEventArgs : EventArgs
    {
        public GridCellPushButtonClickEventArgs(int rowIndex, int colIndex) { RowIndex = rowIndex; ColIndex = colIndex; }
        public int RowIndex { get; }
        public int ColIndex { get; }
    }
    public delegate void GridCellPushButtonClickEventHandler(object sender, GridCellPushButtonClickEventArgs e);

    public class GridCurrentCellMovingEventArgs : CancelEventArgs
    {
        public GridCurrentCellMovingEventArgs(int rowIndex, int colIndex) { RowIndex = rowIndex; ColIndex = colIndex; }
        public int RowIndex { get; }
        public int ColIndex { get; }
    }
    public delegate void GridCurrentCellMovingEventHandler(object sender, GridCurrentCellMovingEventArgs e);

    public class GridCurrentCellMovedEventArgs : EventArgs
    {
        public GridCurrentCellMovedEventArgs(int oldRow, int oldCol) { OldRowIndex = oldRow; OldColIndex = oldCol; }
        public int OldRowIndex { get; }
        public int OldColIndex { get; }
    }
    public delegate void GridCurrentCellMovedEventHandler(object sender, GridCurrentCellMovedEventArgs e);

    public class GridCurrentCellErrorMessageEventArgs : CancelEventArgs
    {
        public GridCurrentCellErrorMessageEventArgs(Exception ex, string text, string caption) { Exception = ex; Text = text; Caption = caption; }
        public Exception Exception { get; }
        public string Text { get; set; }
        public string Caption { get; set; }
    }
    public delegate void GridCurrentCellErrorMessageEventHandler(object sender, GridCurrentCellErrorMessageEventArgs e);

    public class GridCutPasteEventArgs : EventArgs
    {
        public bool Handled { get; set; }
        public bool Result { get; set; } = true;
    }
    public delegate void GridCutPasteEventHandler(object sender, GridCutPasteEventArgs e);

    public class GridQueryNextCurrentCellPositionEventArgs : EventArgs
    {
        public GridQueryNextCurrentCellPositionEventArgs(GridDirectionType direction, int rowIndex, int colIndex) { Direction = direction; RowIndex = rowIndex; ColIndex = colIndex; }
        public GridDirectionType Direction { get; }
        public int RowIndex { get; set; }
        public int ColIndex { get; set; }
        public bool Handled { get; set; }
        public bool Result { get; set; } = true;
    }
    public delegate void GridQueryNextCurrentCellPositionEventHandler(object sender, GridQueryNextCurrentCellPositionEventArgs e);

    public class GridCurrentCellKeyEventArgs : KeyEventArgs
    {
        public GridCurrentCellKeyEventArgs(Keys keyData) : base(keyData) { }
    }
}
