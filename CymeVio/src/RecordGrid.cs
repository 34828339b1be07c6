/*
 * The editors the property, function and factor dialogs share. RecordFieldGrid shows the plain public
 * fields of one record (numbers, flags, enums, text) as label/value rows and writes the typed values
 * back; RecordRowsGrid shows a list of sub-records (a function's points, a table's rows) as a table of
 * their plain fields and rebuilds the list from it. Labels come from TM by the field name without its
 * type prefix (dCohesion -> "Cohesion").
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using GTS2D_adp;
using MAF.UI.Forms.Grid;
using Syncfusion.Windows.Forms.Grid;

namespace CymeVio
{
    public class RecordFieldGrid : MIDASGridEditComponent
    {
        /// <summary>
        /// _rec is the record being edited and is written in place; _fields lines up with the grid
        /// rows, so row i+1 shows _fields[i].
        /// </summary>
        object _rec;
        readonly List<FieldInfo> _fields = new List<FieldInfo>();
        /// <summary>Fields not shown (the name is edited beside the grid).</summary>
        public readonly HashSet<string> Hidden = new HashSet<string> { "strName" };

        public RecordFieldGrid() { Size = new Size(300, 240); }

        public object Record { get { return _rec; } }

        /// <summary>
        /// Only primitives, enums and strings count as plain; nested records, lists, decimal or
        /// DateTime fields are never shown or saved.
        /// </summary>
        internal static bool IsPlain(Type t) { return t.IsPrimitive || t.IsEnum || t == typeof(string); }

        internal static List<FieldInfo> PlainFields(Type t, ICollection<string> hidden)
        {
            List<FieldInfo> r = new List<FieldInfo>();
            // Only public instance fields are taken; properties and private fields never appear as
            // rows or columns.
            foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Instance))
                if (IsPlain(f.FieldType) && (hidden == null || !hidden.Contains(f.Name))) r.Add(f);
            return r;
        }

        internal static string Caption(string field)
        {
            int i = 0;
            while (i < field.Length - 1 && (char.IsLower(field[i]) || field[i] == '_')) i++;
            return TM._LS(field.Substring(i));
        }

        internal static object Parse(Type t, object v)
        {
            // A null return means the value was refused. SaveRecord reports it, while SaveRows
            // keeps the field's default.
            if (v == null || v == DBNull.Value) return null;
            if (t == typeof(string)) return v.ToString();
            // Booleans never fail: "1" or "true" in any case gives true, and anything else gives
            // false.
            if (t == typeof(bool)) { string s = v.ToString(); return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase); }
            try
            {
                // Enums go through Int64, so any underlying type works; the number is not checked
                // against the enum's defined values.
                if (t.IsEnum) return Enum.ToObject(t, Convert.ToInt64(v, CultureInfo.CurrentCulture));
                // Parsing uses the current culture, so the decimal separator follows the user's
                // settings. Any conversion failure, including overflow such as "300" into a byte,
                // returns null.
                return Convert.ChangeType(v, t, CultureInfo.CurrentCulture);
            }
            catch (Exception) { return null; }
        }

        public void SetRecord(object rec)
        {
            _rec = rec;
            _fields.Clear();
            if (rec != null) _fields.AddRange(PlainFields(rec.GetType(), Hidden));
            GridManager.ClearGrid();
            GridParam p = new GridParam();
            // Row 0 and column 0 are header cells, and the height and width entries below give
            // them zero size; one data row is added for each field.
            p.m_nRowCount = 1 + _fields.Count;
            p.m_nColumnCount = 3;
            p.m_aRowHeightInfo.Add(new GridRowHeight(0, 0));
            p.m_aColWidthInfo.Add(new GridColWidth(0, 0));
            // The label and value columns split the control width 3:5 to 2:5 with minimums; at the
            // default width of 300 they are 176 and 116 pixels.
            p.m_aColWidthInfo.Add(new GridColWidth(1, Math.Max(80, Width * 3 / 5 - 4)));
            p.m_aColWidthInfo.Add(new GridColWidth(2, Math.Max(60, Width * 2 / 5 - 4)));
            GridStyleInfo label = new GridStyleInfo { CellType = GridCellTypeName.Static, BackColor = SystemColors.Control, ReadOnly = true };
            p.m_aGridRangeStyles.Add(new GridRangeStyle(GridRangeInfo.Cols(1, 1), label));
            GridManager.SetImportGridParam(p);
            GridModel m = GridManager.GetGridModel();
            for (int i = 0; i < _fields.Count; i++)
            {
                FieldInfo f = _fields[i];
                object v = f.GetValue(rec);
                m[i + 1, 1].CellValue = Caption(f.Name);
                GridStyleInfo st = m[i + 1, 2];
                if (f.FieldType == typeof(bool))
                {
                    st.CellType = GridCellTypeName.CheckBox;
                    st.CheckBoxOptions = new GridCheckBoxOptions("1", "0", "", true);
                    // The checkbox stores "1" and "0" strings, which Parse reads back as true and
                    // false.
                    st.CellValue = (bool)v ? "1" : "0";
                }
                else
                {
                    if (f.FieldType != typeof(string)) st.HorizontalAlignment = GridHorizontalAlignment.Right;
                    // Enum values are shown as their numbers, matching the Int64 path in Parse.
                    st.CellValue = f.FieldType.IsEnum ? Convert.ToInt64(v) : v;
                }
            }
            Refresh();
        }

        /// <summary>Writes the cells into the record; a value that does not read as its type is refused.</summary>
        public bool SaveRecord()
        {
            if (_rec == null) return true;
            // The cell being edited is committed first, so the last typed value is not lost.
            if (!GridManager.SaveCurrentEditing()) return false;
            GridModel m = GridManager.GetGridModel();
            for (int i = 0; i < _fields.Count; i++)
            {
                // Fields are written in order. On the first refused value, the fields above it
                // have already been stored into the record.
                object v = Parse(_fields[i].FieldType, m[i + 1, 2].CellValue);
                if (v == null)
                {
                    MessageBox.Show(string.Format(TM._LS("IDS_ERR_INVALID_VALUE_") + " ({0})", Caption(_fields[i].Name)), DBAdapter.GetProductName());
                    CurrentCell.MoveTo(i + 1, 2);
                    return false;
                }
                _fields[i].SetValue(_rec, v);
            }
            return true;
        }
    }

    public class RecordRowsGrid : MIDASGridPreComponent
    {
        IList _list;
        Type _itemType;
        /// <summary>
        /// _fields lines up with the table columns by index, which SetRows and SaveRows both rely
        /// on.
        /// </summary>
        List<FieldInfo> _fields = new List<FieldInfo>();

        public RecordRowsGrid() { Size = new Size(300, 200); }

        /// <summary>The first public List&lt;record&gt; field of a record, or null.</summary>
        internal static FieldInfo ListField(object rec)
        {
            if (rec == null) return null;
            foreach (FieldInfo f in rec.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                if (f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>)
                    && !RecordFieldGrid.IsPlain(f.FieldType.GetGenericArguments()[0])) return f;
            return null;
        }

        public void SetRows(IList list, Type itemType)
        {
            _list = list;
            _itemType = itemType;
            _fields = RecordFieldGrid.PlainFields(itemType, null);
            DataTable dt = new DataTable("Rows");
            foreach (FieldInfo f in _fields)
                dt.Columns.Add(RecordFieldGrid.Caption(f.Name), f.FieldType == typeof(bool) || f.FieldType.IsEnum ? typeof(int) : f.FieldType);
            if (list != null)
                foreach (object o in list)
                {
                    DataRow r = dt.NewRow();
                    for (int i = 0; i < _fields.Count; i++)
                    {
                        object v = _fields[i].GetValue(o);
                        // Values are set by column index, which matches the _fields order the
                        // columns were created in.
                        r[i] = v is bool ? ((bool)v ? 1 : 0) : (_fields[i].FieldType.IsEnum ? Convert.ToInt32(v) : v);
                    }
                    dt.Rows.Add(r);
                }
            GridManager.SetDataTable(dt);
            Refresh();
        }

        /// <summary>Rebuilds the list from the table; empty cells keep the sub-record's default.</summary>
        public bool SaveRows()
        {
            // With no list attached there is nothing to rebuild, and the save counts as a success.
            if (_list == null) return true;
            if (!GridManager.SaveCurrentEditing()) return false;
            // The list is cleared and refilled with new sub-record instances, so references to the
            // old items no longer point into the list.
            _list.Clear();
            foreach (DataRow r in GridManager.GetDataTable().Rows)
            {
                // Rows marked deleted are skipped, so removed table rows do not come back as
                // sub-records.
                if (r.RowState == DataRowState.Deleted) continue;
                object o = Activator.CreateInstance(_itemType);
                for (int i = 0; i < _fields.Count; i++)
                {
                    // A value that does not parse also keeps the default without a message, unlike
                    // SaveRecord, which refuses it.
                    object v = RecordFieldGrid.Parse(_fields[i].FieldType, r[i]);
                    if (v != null) _fields[i].SetValue(o, v);
                }
                _list.Add(o);
            }
            return true;
        }
    }

    /// <summary>
    /// A record's fields above the table of its point/row list (when it has one): the editor of one
    /// property, function or factor record.
    /// </summary>
    public class RecordEditor : UserControl
    {
        public readonly RecordFieldGrid Fields = new RecordFieldGrid { Dock = DockStyle.Fill };
        public readonly RecordRowsGrid Rows = new RecordRowsGrid { Dock = DockStyle.Bottom, Height = 160 };
        FieldInfo _listField;

        public RecordEditor()
        {
            Controls.Add(Fields);
            Controls.Add(Rows);
            Size = new Size(320, 300);
        }

        public void SetRecord(object rec)
        {
            // The list field is looked up again for each record shown, so one editor can show
            // record types with and without a list.
            _listField = RecordRowsGrid.ListField(rec);
            Fields.SetRecord(rec);
            Rows.Visible = _listField != null;
            if (_listField == null) return;
            IList list = (IList)_listField.GetValue(rec);
            // A null list is replaced by a new empty one stored into the record, so rows entered
            // in the table end up in the record.
            if (list == null) { list = (IList)Activator.CreateInstance(_listField.FieldType); _listField.SetValue(rec, list); }
            Rows.SetRows(list, _listField.FieldType.GetGenericArguments()[0]);
        }

        /// <summary>
        /// The rows are rebuilt only after every field is accepted; a refused field leaves the
        /// record's list as it was.
        /// </summary>
        public bool SaveRecord() { return Fields.SaveRecord() && (_listField == null || Rows.SaveRows()); }
    }
}
