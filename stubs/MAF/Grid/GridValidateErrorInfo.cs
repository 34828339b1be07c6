// Stand-in for MAF (MAF.UI.Forms.Grid): what a failed cell or row check reports.
namespace MAF.UI.Forms.Grid
{
    public class GridValidateErrorInfo
    {
        public enum E_ERROR_CODE
        {
            NONE = -1,
            INVALID_TYPE = 0,   // the text does not convert to the column's type
            NULL_VALUE = 1,     // an empty cell where the column allows no null
            DUPLICATE = 2,      // a unique column already holds the value
            OUT_OF_RANGE = 3,   // the value is refused by the table's constraints
        }

        public GridValidateErrorInfo() { ErrorCode = E_ERROR_CODE.NONE; RowIndex = -1; ColIndex = -1; }
        public GridValidateErrorInfo(E_ERROR_CODE code, int row, int col, string colName, string text)
        {
            ErrorCode = code; RowIndex = row; ColIndex = col; ColumnName = colName; Text = text;
        }

        public E_ERROR_CODE ErrorCode { get; set; }
        public int RowIndex { get; set; }
        public int ColIndex { get; set; }
        public string ColumnName { get; set; }
        public string Text { get; set; }
    }
}
