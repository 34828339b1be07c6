// Stand-in for MAF (MAF.UI.Forms.Grid): shows the message for a failed grid check.
using System.Windows.Forms;

namespace MAF.UI.Forms.Grid
{
    public class PreGridMsg
    {
        private static PreGridMsg _instance;
        public static PreGridMsg GetInstance() { return _instance ?? (_instance = new PreGridMsg()); }

        public void DisplayErrorMessage(GridValidateErrorInfo errorInfo, GridManagerBase manager)
        {
            if (errorInfo == null || errorInfo.ErrorCode == GridValidateErrorInfo.E_ERROR_CODE.NONE) return;
            string where = errorInfo.ColumnName;
            if (string.IsNullOrEmpty(where) && manager != null && errorInfo.ColIndex >= 0)
                where = manager.GetCellText(0, errorInfo.ColIndex);
            if (!string.IsNullOrEmpty(where)) where = where.Replace("\n", " ");
            string msg;
            switch (errorInfo.ErrorCode)
            {
                case GridValidateErrorInfo.E_ERROR_CODE.NULL_VALUE: msg = string.Format("Enter a value for '{0}'.", where); break;
                case GridValidateErrorInfo.E_ERROR_CODE.DUPLICATE: msg = string.Format("The value '{0}' of '{1}' is already used.", errorInfo.Text, where); break;
                case GridValidateErrorInfo.E_ERROR_CODE.INVALID_TYPE: msg = string.Format("'{0}' is not a valid value for '{1}'.", errorInfo.Text, where); break;
                default: msg = string.Format("The value '{0}' of '{1}' is not allowed.", errorInfo.Text, where); break;
            }
            if (errorInfo.RowIndex > 0) msg += string.Format(" (row {0})", errorInfo.RowIndex);
            IWin32Window owner = manager != null ? manager.Grid.FindForm() : null;
            MessageBox.Show(owner, msg, "Input error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
