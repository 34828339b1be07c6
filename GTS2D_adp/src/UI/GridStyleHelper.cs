using System;
using System.Drawing;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms.Grid;
using MAF.UI.Forms.Grid;
using gdbAdapter;

namespace GTS2D_adp
{
    /// <summary>
    /// Builders of the cell styles of the property grids, and the enabled/disabled look of cells.
    /// A property row holds the label in column col, the value in col + 1 and the unit in col + 2.
    /// </summary>
    public static class GridStyleHelper
    {
        static readonly Color DisabledBack = SystemColors.Control;
        static readonly Color EnabledBack = SystemColors.Window;
        static readonly Color DisabledText = SystemColors.GrayText;
        static readonly Color EnabledText = SystemColors.WindowText;

        static GridRangeStyle New(GridRangeInfo range, string cellType)
        {
            GridRangeStyle s = new GridRangeStyle(range, new GridStyleInfo());
            s.StyleInfo.CellType = cellType;
            return s;
        }

        // ---- cell types ----

        /// <summary>A check box holding 1/0.</summary>
        public static void MakeCheckCellType_NumTypeValue(out GridRangeStyle style, GridRangeInfo range)
        {
            style = New(range, GridCellTypeName.CheckBox);
            style.StyleInfo.CheckBoxOptions = new GridCheckBoxOptions { CheckedValue = "1", UncheckedValue = "0" };
            style.StyleInfo.CellValueType = typeof(int);
            style.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
        }

        /// <summary>A check box holding True/False.</summary>
        public static void MakeCheckCellType_BoolTypeValue(out GridRangeStyle style, GridRangeInfo range)
        {
            style = New(range, GridCellTypeName.CheckBox);
            style.StyleInfo.CheckBoxOptions = new GridCheckBoxOptions { CheckedValue = "True", UncheckedValue = "False" };
            style.StyleInfo.CellValueType = typeof(bool);
            style.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
        }

        /// <summary>A check box holding Y/N.</summary>
        public static void MakeCheckCellType_CharTypeValue(out GridRangeStyle style, GridRangeInfo range)
        {
            style = New(range, GridCellTypeName.CheckBox);
            style.StyleInfo.CheckBoxOptions = new GridCheckBoxOptions { CheckedValue = "Y", UncheckedValue = "N" };
            style.StyleInfo.CellValueType = typeof(string);
            style.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
        }

        /// <summary>A drop-down list whose value must be one of its choices.</summary>
        public static void MakeComboCellType_Exclusive(out GridRangeStyle style, GridRangeInfo range, Type valueType)
        {
            style = New(range, GridCellTypeName.ComboBox);
            style.StyleInfo.ExclusiveChoiceList = true;
            style.StyleInfo.DropDownStyle = GridDropDownStyle.Exclusive;
            // The dialogs' choice tables hold a "display" and a "value" column.
            style.StyleInfo.DisplayMember = "display";
            style.StyleInfo.ValueMember = "value";
            if (valueType != null) style.StyleInfo.CellValueType = valueType;
        }

        public static void MakePushButtonCellType_Raised(out GridRangeStyle style, GridRangeInfo range, string text)
        {
            style = New(range, GridCellTypeName.PushButton);
            style.StyleInfo.Description = text ?? string.Empty;
            style.StyleInfo.CellAppearance = GridCellAppearance.Raised;
            style.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
        }

        /// <summary>Read-only text in the grid's common (bold header-like) font.</summary>
        public static void MakeStaticCellType_CommonFont(out GridRangeStyle style, GridRangeInfo range, string text = "")
        {
            style = New(range, GridCellTypeName.Static);
            style.StyleInfo.Font.Bold = true;
            if (!string.IsNullOrEmpty(text)) style.StyleInfo.Text = text;
        }

        /// <summary>Read-only text in the regular font.</summary>
        public static void MakeStaticCellType_RegularFont(out GridRangeStyle style, GridRangeInfo range, string text = "")
        {
            style = New(range, GridCellTypeName.Static);
            style.StyleInfo.Font.Bold = false;
            if (!string.IsNullOrEmpty(text)) style.StyleInfo.Text = text;
        }

        public static void MakeTextBoxCellType_Left(out GridRangeStyle style, GridRangeInfo range, Type valueType)
        {
            style = New(range, GridCellTypeName.TextBox);
            style.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Left;
            if (valueType != null) style.StyleInfo.CellValueType = valueType;
        }

        public static void MakeTextBoxCellType_Right(out GridRangeStyle style, GridRangeInfo range, Type valueType)
        {
            style = New(range, GridCellTypeName.TextBox);
            style.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Right;
            if (valueType != null) style.StyleInfo.CellValueType = valueType;
        }

        // ---- number format ----

        /// <summary>Numbers shown with a given count of decimals, in exponent form when bExp (else general form).</summary>
        public static void UpdateCellExpFormulaOnGeneralType(ref GridStyleInfo style, int decimals, bool bExp = true)
        {
            if (style == null) return;
            style.Format = bExp ? "0." + new string('0', Math.Max(decimals, 1)) + "E+00" : "G" + Math.Max(decimals + 3, 1);
        }

        public static void SetColExpFormulaOnGeneralType(ref GridModel model, int col, int decimals, bool bExp = true)
        {
            if (model == null) return;
            for (int r = 0; r <= model.RowCount; r++)
            {
                GridStyleInfo s = model[r, col];
                UpdateCellExpFormulaOnGeneralType(ref s, decimals, bExp);
            }
        }

        // ---- property rows ----

        static void SetRow(GridEditManager gm, int row, int col, string label, object value, string unit)
        {
            gm.SetCellText(row, col, label ?? string.Empty);
            gm.SetDataValue(row, col + 1, value);
            gm.SetCellText(row, col + 2, unit ?? string.Empty);
        }

        /// <summary>A row: label, value (as stored; the grid reads it back as it is) and the name of its unit kind.</summary>
        public static void SetDataValueInUnitTypeRow(ref GridEditManager gm, int row, int col, string label, double value, int unitType)
        {
            SetRow(gm, row, col, label, value, unitType > D_UNITSYS._NOT_USED ? cAdapter.GetUnitSystem(unitType) : string.Empty);
        }

        /// <summary>A row: label and a value without unit.</summary>
        public static void SetDataValueInNonTypeRow(ref GridEditManager gm, int row, int col, string label, double value)
        {
            SetRow(gm, row, col, label, value, string.Empty);
        }

        /// <summary>A uint (a method or key of a combo typed uint) is kept as a uint, not widened to double.</summary>
        public static void SetDataValueInNonTypeRow(ref GridEditManager gm, int row, int col, string label, uint value)
        {
            SetRow(gm, row, col, label, value, string.Empty);
        }

        public static void SetDataValueInNonTypeRow(ref GridEditManager gm, int row, int col, string label, int value)
        {
            SetRow(gm, row, col, label, value, string.Empty);
        }

        public static void SetDataValueInNonTypeRow(ref GridEditManager gm, int row, int col, string label, object value)
        {
            SetRow(gm, row, col, label, value, string.Empty);
        }

        /// <summary>A row: label, value and a unit written out.</summary>
        public static void SetDataValueInGeneralRow(ref GridEditManager gm, int row, int col, string label, double value, string unit)
        {
            SetRow(gm, row, col, label, value, unit);
        }

        // ---- enabled look ----

        static GridStyleInfo Cell(GridModel m, int row, int col)
        {
            if (m == null || row < 0 || col < 0 || row > m.RowCount || col > m.ColCount) return null;
            return m[row, col];
        }

        /// <summary>Enables a cell (editable, white, black text) or disables it (grey).</summary>
        public static void SetCellEnableDefaultStyle(ref GridModel model, int row, int col, bool enable)
        {
            GridStyleInfo s = Cell(model, row, col);
            if (s == null) return;
            SetEnable(ref s, enable);
            SetEnableBackColor(ref s, enable);
            s.TextColor = enable ? EnabledText : DisabledText;
        }

        /// <summary>As SetCellEnableDefaultStyle, keeping the text colour.</summary>
        public static void SetCellEnableStyleNonChangeTextColor(ref GridModel model, int row, int col, bool enable)
        {
            GridStyleInfo s = Cell(model, row, col);
            if (s == null) return;
            SetEnable(ref s, enable);
            SetEnableBackColor(ref s, enable);
        }

        /// <summary>SetCellEnableDefaultStyle for the cells of a row from column col on.</summary>
        public static void SetRowEnableDefaultStyle(ref GridModel model, int row, int col, bool enable)
        {
            if (model == null) return;
            for (int c = col; c <= model.ColCount; c++) SetCellEnableDefaultStyle(ref model, row, c, enable);
        }

        public static void SetEnable(ref GridModel model, int row, int col, bool enable)
        {
            GridStyleInfo s = Cell(model, row, col);
            if (s != null) SetEnable(ref s, enable);
        }

        // Enabling unlocks the cell; disabling leaves ReadOnly alone, as callers enable a cell again by its Enabled flag alone.
        public static void SetEnable(ref GridStyleInfo style, bool enable)
        {
            if (style == null) return;
            style.Enabled = enable;
            if (enable) style.ReadOnly = false;
        }

        public static void SetEnableBackColor(ref GridModel model, int row, int col, bool enable)
        {
            GridStyleInfo s = Cell(model, row, col);
            if (s != null) SetEnableBackColor(ref s, enable);
        }

        public static void SetEnableBackColor(ref GridStyleInfo style, bool enable)
        {
            if (style != null) style.BackColor = enable ? EnabledBack : DisabledBack;
        }

        public static void SetEnableTextColor(ref GridModel model, int row, int col, bool enable)
        {
            GridStyleInfo s = Cell(model, row, col);
            if (s != null) s.TextColor = enable ? EnabledText : DisabledText;
        }

        public static void SetClickable(ref GridModel model, int row, int col, bool clickable)
        {
            GridStyleInfo s = Cell(model, row, col);
            if (s != null) s.Clickable = clickable;
        }
    }
}
