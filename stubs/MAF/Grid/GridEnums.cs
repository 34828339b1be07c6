// Stand-in for MAF (MAF.UI.Forms.Grid): enums and small value types of the grid components.
namespace MAF.UI.Forms.Grid
{
    /// <summary>Where the current cell goes after the user confirms an edit with Enter.</summary>
    public enum EN_GRID_CELL_MOVING
    {
        NO_EDITINGMOVING = 0,   // stays on the edited cell
        RIGHT = 1,              // next column of the same row, stops at the last column
        Down = 2,               // next row of the same column
        RIGHT_DOWN = 3,         // next column, wrapping to the first data column of the next row
    }

    /// <summary>Second argument of GridPreManager.SetPreOrderList.</summary>
    public enum EN_PREORDER
    {
        PREORDER_HORZ = 0,
    }
}
