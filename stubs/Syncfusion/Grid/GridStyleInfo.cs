// Stand-in for Syncfusion (Syncfusion.Windows.Forms.Grid): cell styles. A style keeps only the values set on it;
// an unset value is looked up along the style's parents (base style, row, column, table, "Standard").
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using Syncfusion.Drawing;

namespace Syncfusion.Windows.Forms.Grid
{
    // A group of values inside a style (font, borders, check box options, margins): unset values come from the owner's parents.
    [Serializable]
    public abstract class GridStyleSubInfo
    {
        internal readonly Dictionary<string, object> values = new Dictionary<string, object>();
        internal GridStyleInfo owner;
        internal string key;

        protected T Get<T>(string name, T def)
        {
            if (values.TryGetValue(name, out var v)) return (T)v;
            if (owner != null)
                foreach (var p in owner.ParentChain())
                    if (p.values.TryGetValue(key, out var o) && o is GridStyleSubInfo sub && sub.values.TryGetValue(name, out var w)) return (T)w;
            return def;
        }
        protected void Set(string name, object value)
        {
            values[name] = value;
            owner?.Changed();
        }
        internal void CopyFrom(GridStyleSubInfo o) { foreach (var kv in o.values) values[kv.Key] = kv.Value; }
        public bool IsEmpty => values.Count == 0;
    }

    [Serializable]
    public class GridFontInfo : GridStyleSubInfo
    {
        public GridFontInfo() { }
        public GridFontInfo(Font font)
        {
            if (font == null) return;
            values["Facename"] = font.Name; values["Size"] = font.Size;
            values["Bold"] = font.Bold; values["Italic"] = font.Italic; values["Underline"] = font.Underline; values["Strikeout"] = font.Strikeout;
        }
        public bool Bold { get => Get("Bold", false); set => Set("Bold", value); }
        public bool Italic { get => Get("Italic", false); set => Set("Italic", value); }
        public bool Underline { get => Get("Underline", false); set => Set("Underline", value); }
        public bool Strikeout { get => Get("Strikeout", false); set => Set("Strikeout", value); }
        public float Size { get => Get("Size", System.Windows.Forms.Control.DefaultFont.Size); set => Set("Size", value); }
        public string Facename { get => Get("Facename", System.Windows.Forms.Control.DefaultFont.Name); set => Set("Facename", value); }
        public FontStyle FontStyle
        {
            get => (Bold ? FontStyle.Bold : 0) | (Italic ? FontStyle.Italic : 0) | (Underline ? FontStyle.Underline : 0) | (Strikeout ? FontStyle.Strikeout : 0);
            set { Bold = (value & FontStyle.Bold) != 0; Italic = (value & FontStyle.Italic) != 0; Underline = (value & FontStyle.Underline) != 0; Strikeout = (value & FontStyle.Strikeout) != 0; }
        }
        public Font GdipFont
        {
            get
            {
                try { return new Font(Facename, Size > 0 ? Size : 8.25f, FontStyle); }
                catch (ArgumentException) { return new Font(System.Windows.Forms.Control.DefaultFont, FontStyle); }
            }
        }
        public static implicit operator GridFontInfo(Font f) => new GridFontInfo(f);
    }

    [Serializable]
    public class GridBordersInfo : GridStyleSubInfo
    {
        public GridBorder Left { get => Get<GridBorder>("Left", null); set => Set("Left", value); }
        public GridBorder Right { get => Get<GridBorder>("Right", null); set => Set("Right", value); }
        public GridBorder Top { get => Get<GridBorder>("Top", null); set => Set("Top", value); }
        public GridBorder Bottom { get => Get<GridBorder>("Bottom", null); set => Set("Bottom", value); }
        public GridBorder All { get => Top; set { values["Left"] = value; values["Right"] = value; values["Top"] = value; Set("Bottom", value); } }
    }

    [Serializable]
    public class GridCheckBoxOptions : GridStyleSubInfo
    {
        public GridCheckBoxOptions() { }
        public GridCheckBoxOptions(string checkedValue, string uncheckedValue, string indeterminateValue, bool flatLook)
        { values["CheckedValue"] = checkedValue; values["UncheckedValue"] = uncheckedValue; values["IndeterminateValue"] = indeterminateValue; values["FlatLook"] = flatLook; }
        public string CheckedValue { get => Get("CheckedValue", "True"); set => Set("CheckedValue", value); }
        public string UncheckedValue { get => Get("UncheckedValue", "False"); set => Set("UncheckedValue", value); }
        public string IndeterminateValue { get => Get("IndeterminateValue", ""); set => Set("IndeterminateValue", value); }
        public bool FlatLook { get => Get("FlatLook", false); set => Set("FlatLook", value); }
    }

    [Serializable]
    public class GridMarginsInfo : GridStyleSubInfo
    {
        public GridMarginsInfo() { }
        public GridMarginsInfo(int left, int top, int right, int bottom) { values["Left"] = left; values["Top"] = top; values["Right"] = right; values["Bottom"] = bottom; }
        public int Left { get => Get("Left", 1); set => Set("Left", value); }
        public int Top { get => Get("Top", 0); set => Set("Top", value); }
        public int Right { get => Get("Right", 1); set => Set("Right", value); }
        public int Bottom { get => Get("Bottom", 0); set => Set("Bottom", value); }
    }

    [Serializable]
    public class GridStyleInfo
    {
        internal readonly Dictionary<string, object> values = new Dictionary<string, object>();
        // A cell style knows its model and position; a base style knows its map.
        internal GridModel model;
        internal int row = -1, col = -1;
        internal GridBaseStylesMap map;
        internal bool isRowStyle, isColStyle, isTableStyle, isVolatile, viewOnly;
        internal GridModel owningModel;

        public GridStyleInfo() { }
        public GridStyleInfo(GridStyleInfo other) { if (other != null) CopyFrom(other); }

        internal void CopyFrom(GridStyleInfo o)
        {
            foreach (var kv in o.values)
            {
                if (kv.Value is GridStyleSubInfo sub) { var mine = SubObject(kv.Key, sub.GetType()); mine.CopyFrom(sub); }
                else values[kv.Key] = kv.Value;
            }
        }

        // Copies the values set on another style (ModifyStyle with Override semantics).
        public void ModifyStyle(GridStyleInfo style, StyleModifyType type)
        {
            if (style == null) return;
            if (type == StyleModifyType.Remove) { foreach (var k in style.values.Keys) values.Remove(k); }
            else if (type == StyleModifyType.ApplyNew) { foreach (var kv in style.values) if (!values.ContainsKey(kv.Key)) values[kv.Key] = kv.Value; }
            else { if (type == StyleModifyType.Copy) values.Clear(); CopyFrom(style); }
            Changed();
        }

        internal object Inherited(string name)
        {
            foreach (var p in ParentChain())
                if (p.values.TryGetValue(name, out var v)) return v;
            return null;
        }

        // The styles this one takes unset values from, nearest first.
        internal IEnumerable<GridStyleInfo> ParentChain()
        {
            if (model != null) return model.ParentChain(this);
            if (owningModel != null) return owningModel.ParentChain(this);
            return BaseChain(this, map, 0);
        }

        internal static IEnumerable<GridStyleInfo> BaseChain(GridStyleInfo s, GridBaseStylesMap map, int depth)
        {
            while (s != null && map != null && depth++ < 16)
            {
                string bs = s.values.TryGetValue("BaseStyle", out var b) ? b as string : null;
                var st = bs == null ? null : map[bs];
                if (st == null || st.StyleInfo == s) yield break;
                s = st.StyleInfo;
                yield return s;
            }
        }

        internal object GetValue(string name) => values.TryGetValue(name, out var v) ? v : Inherited(name);
        public bool HasValue(string name) => values.ContainsKey(name);
        public void ResetValue(string name) { values.Remove(name); Changed(); }

        internal void Changed()
        {
            if (viewOnly) return;
            if (model != null && row >= 0) { if (isVolatile) model.SaveVolatile(this); else model.OnCellStyleChanged(row, col); }
            else owningModel?.RaiseRefresh();
        }

        private T Get<T>(string name, T def)
        {
            var v = GetValue(name);
            return v is T t ? t : def;
        }
        private void Set(string name, object value) { values[name] = value; Changed(); }

        private T Sub<T>(string name) where T : GridStyleSubInfo, new() => (T)SubObject(name, typeof(T));
        private GridStyleSubInfo SubObject(string name, Type t)
        {
            if (!values.TryGetValue(name, out var v))
            {
                var s = (GridStyleSubInfo)Activator.CreateInstance(t);
                s.owner = this; s.key = name; values[name] = s; v = s;
            }
            return (GridStyleSubInfo)v;
        }
        private void SetSub(string name, GridStyleSubInfo value)
        {
            var mine = SubObject(name, value.GetType());
            mine.values.Clear(); mine.CopyFrom(value); Changed();
        }

        public string CellType { get => Get("CellType", GridCellTypeName.TextBox); set => Set("CellType", value); }
        public string BaseStyle { get => Get<string>("BaseStyle", null); set => Set("BaseStyle", value); }
        // A check box cell of 1/0 (or other text) values holds its check text, unset the unchecked one, as the dialogs read it.
        public object CellValue
        {
            get
            {
                // Unlike Syncfusion, whose CellValue getter returns the stored object as set, this
                // stub rewrites check box values on read. A number or other non-text value comes
                // back as its invariant-culture string, and null or DBNull comes back as the
                // UncheckedValue text.
                var v = Get<object>("CellValue", null);
                if (v is string || v is bool || CellType != GridCellTypeName.CheckBox || CellValueType == typeof(bool)) return v;
                return v == null || v == DBNull.Value ? CheckBoxOptions.UncheckedValue : Convert.ToString(v, CultureInfo.InvariantCulture);
            }
            set { values["CellValue"] = value; Changed(); }
        }
        public Type CellValueType { get => Get<Type>("CellValueType", null); set => Set("CellValueType", value); }
        public string Format { get => Get<string>("Format", null); set => Set("Format", value); }
        public CultureInfo CultureInfo { get => Get<CultureInfo>("CultureInfo", null); set => Set("CultureInfo", value); }

        // Text shows the value through Format; setting it stores a value of CellValueType when the text parses.
        public string Text
        {
            get => FormatValue(CellValue);
            set => CellValue = ParseText(value);
        }
        public string FormattedText { get => Text; set => Text = value; }

        internal string FormatValue(object v)
        {
            if (v == null || v == DBNull.Value) return string.Empty;
            var f = Format;
            if (!string.IsNullOrEmpty(f) && v is IFormattable fm) return fm.ToString(f, CultureInfo ?? CultureInfo.CurrentCulture);
            return Convert.ToString(v, CultureInfo ?? CultureInfo.CurrentCulture);
        }

        internal object ParseText(string text)
        {
            var t = CellValueType;
            if (t == null || t == typeof(string) || t == typeof(object)) return text;
            if (string.IsNullOrEmpty(text)) return t.IsValueType ? null : (object)text;
            try
            {
                if (t.IsEnum) return Enum.Parse(t, text);
                return Convert.ChangeType(text, t, CultureInfo ?? CultureInfo.CurrentCulture);
            }
            catch (Exception) { return text; }
        }

        // Tries the conversion without storing; the grid uses it to reject text that does not fit CellValueType.
        public bool CanParse(string text, out string error)
        {
            error = null;
            var t = CellValueType;
            if (t == null || t == typeof(string) || t == typeof(object) || string.IsNullOrEmpty(text)) return true;
            try
            {
                if (t.IsEnum) Enum.Parse(t, text); else Convert.ChangeType(text, t, CultureInfo ?? CultureInfo.CurrentCulture);
                return true;
            }
            catch (Exception e) { error = e.Message; return false; }
        }

        public string Description { get => Get("Description", string.Empty); set => Set("Description", value); }
        public string ToolTip { get => Get("ToolTip", string.Empty); set => Set("ToolTip", value); }
        public object Tag { get => Get<object>("Tag", null); set => Set("Tag", value); }
        public bool Enabled { get => Get("Enabled", true); set => Set("Enabled", value); }
        public bool ReadOnly { get => Get("ReadOnly", false); set => Set("ReadOnly", value); }
        public bool Clickable { get => Get("Clickable", true); set => Set("Clickable", value); }
        public bool AutoSize { get => Get("AutoSize", false); set => Set("AutoSize", value); }
        public bool WrapText { get => Get("WrapText", true); set => Set("WrapText", value); }
        public bool AllowEnter { get => Get("AllowEnter", false); set => Set("AllowEnter", value); }
        public int MaxLength { get => Get("MaxLength", 0); set => Set("MaxLength", value); }
        public char PasswordChar { get => Get("PasswordChar", '\0'); set => Set("PasswordChar", value); }
        public GridHorizontalAlignment HorizontalAlignment { get => Get("HorizontalAlignment", GridHorizontalAlignment.General); set => Set("HorizontalAlignment", value); }
        public GridVerticalAlignment VerticalAlignment { get => Get("VerticalAlignment", GridVerticalAlignment.Top); set => Set("VerticalAlignment", value); }
        public BrushInfo Interior { get => Get<BrushInfo>("Interior", null); set => Set("Interior", value); }
        public Color BackColor { get => Interior?.BackColor ?? Color.Empty; set => Interior = new BrushInfo(value); }
        public Color TextColor { get => Get("TextColor", SystemColors.WindowText); set => Set("TextColor", value); }
        public GridCellAppearance CellAppearance { get => Get("CellAppearance", GridCellAppearance.Flat); set => Set("CellAppearance", value); }
        public GridTextAlign TextAlign { get => Get("TextAlign", GridTextAlign.Default); set => Set("TextAlign", value); }
        // The control shown in a cell of type "Control".
        public System.Windows.Forms.Control Control { get => Get<System.Windows.Forms.Control>("Control", null); set => Set("Control", value); }
        public GridDropDownStyle DropDownStyle { get => Get("DropDownStyle", GridDropDownStyle.Editable); set => Set("DropDownStyle", value); }
        public GridShowButtons ShowButtons { get => Get("ShowButtons", GridShowButtons.Show); set => Set("ShowButtons", value); }
        public bool ExclusiveChoiceList { get => Get("ExclusiveChoiceList", false); set => Set("ExclusiveChoiceList", value); }

        // Items of a combo box cell (a ChoiceList or a DataSource with Display/ValueMember); the choices of a
        // radio button cell, whose value is the index of the chosen one.
        public System.Collections.Specialized.StringCollection ChoiceList
        {
            get => Get<System.Collections.Specialized.StringCollection>("ChoiceList", null);
            set => Set("ChoiceList", value);
        }
        public object DataSource { get => Get<object>("DataSource", null); set => Set("DataSource", value); }
        public string DisplayMember { get => Get("DisplayMember", string.Empty); set => Set("DisplayMember", value); }
        public string ValueMember { get => Get("ValueMember", string.Empty); set => Set("ValueMember", value); }

        public GridFontInfo Font { get => Sub<GridFontInfo>("Font"); set => SetSub("Font", value ?? new GridFontInfo()); }
        public GridBordersInfo Borders { get => Sub<GridBordersInfo>("Borders"); set => SetSub("Borders", value ?? new GridBordersInfo()); }
        public GridCheckBoxOptions CheckBoxOptions { get => Sub<GridCheckBoxOptions>("CheckBoxOptions"); set => SetSub("CheckBoxOptions", value ?? new GridCheckBoxOptions()); }
        public GridMarginsInfo TextMargins { get => Sub<GridMarginsInfo>("TextMargins"); set => SetSub("TextMargins", value ?? new GridMarginsInfo()); }

        public GridStyleInfo StyleInfo => this;
        public bool IsEmpty => values.Count == 0;

        // Items shown by a combo box cell, each as (display text, stored value).
        public List<KeyValuePair<string, object>> GetChoices()
        {
            var list = new List<KeyValuePair<string, object>>();
            var ds = DataSource;
            if (ds != null)
            {
                IEnumerable items = ds is System.ComponentModel.IListSource ls ? ls.GetList() : ds as IEnumerable;
                if (items != null)
                {
                    string dm = DisplayMember, vm = ValueMember;
                    foreach (var it in items)
                    {
                        object disp = Member(it, dm), val = string.IsNullOrEmpty(vm) ? disp : Member(it, vm);
                        list.Add(new KeyValuePair<string, object>(Convert.ToString(disp), val));
                    }
                    return list;
                }
            }
            var cl = ChoiceList;
            if (cl != null)
                foreach (var s in cl)
                    if (!string.IsNullOrEmpty(s)) list.Add(new KeyValuePair<string, object>(s, s));
            return list;
        }

        private static object Member(object item, string member)
        {
            if (string.IsNullOrEmpty(member)) return item;
            var pd = System.ComponentModel.TypeDescriptor.GetProperties(item)[member];
            return pd != null ? pd.GetValue(item) : item;
        }

        public override string ToString() => Text;
    }

    public enum StyleModifyType { Override, ApplyNew, Copy, Remove, Changes }

    // A named style of the grid's BaseStylesMap ("Standard", "Header", "Column Header", "Row Header", ...).
    [Serializable]
    public class GridBaseStyle
    {
        public GridBaseStyle() { StyleInfo = new GridStyleInfo(); }
        public GridBaseStyle(string name, bool system) : this() { Name = name; System = system; }
        public string Name { get; set; }
        public bool System { get; set; }
        public GridStyleInfo StyleInfo { get; set; }
        public override string ToString() => Name;
    }

    [Serializable]
    public class GridBaseStylesMap : IEnumerable<GridBaseStyle>
    {
        private readonly List<GridBaseStyle> list = new List<GridBaseStyle>();
        internal event EventHandler Changed;
        public GridBaseStyle this[string name] => list.FindLast(b => string.Equals(b.Name, name, StringComparison.OrdinalIgnoreCase));
        public int Count => list.Count;
        public void Add(GridBaseStyle style)
        {
            if (style == null) return;
            list.RemoveAll(b => string.Equals(b.Name, style.Name, StringComparison.OrdinalIgnoreCase));
            style.StyleInfo.map = this;
            list.Add(style);
            Changed?.Invoke(this, EventArgs.Empty);
        }
        public void AddRange(GridBaseStyle[] styles) { foreach (var s in styles) Add(s); }
        public bool Contains(string name) => this[name] != null;
        public void Remove(string name) { list.RemoveAll(b => b.Name == name); Changed?.Invoke(this, EventArgs.Empty); }
        public void Clear() { list.Clear(); Changed?.Invoke(this, EventArgs.Empty); }
        public IEnumerator<GridBaseStyle> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }

    // A range and the style to give it.
    [Serializable]
    public class GridRangeStyle
    {
        public GridRangeStyle() { Range = GridRangeInfo.Empty; StyleInfo = new GridStyleInfo(); }
        public GridRangeStyle(GridRangeInfo range, GridStyleInfo style) { Range = range; StyleInfo = style ?? new GridStyleInfo(); }
        public GridRangeInfo Range { get; set; }
        public GridStyleInfo StyleInfo { get; set; }
    }
}
