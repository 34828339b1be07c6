using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using gdbAdapter;

namespace GTS2D_adp
{
    /// <summary>Unit conversions of the value boxes through the document's current unit system.</summary>
    static class UnitConv
    {
        // stored (model) unit -> current unit
        public static double Out(int kind, double v)
        {
            if (kind <= D_UNITSYS._NOT_USED) return v;
            return DBAdapter.GetDocPoint().mainAdapter.ConvertUnitDataPrevious(kind, v);
        }

        // current unit -> stored (model) unit
        public static double In(int kind, double v)
        {
            if (kind <= D_UNITSYS._NOT_USED) return v;
            return DBAdapter.GetDocPoint().mainAdapter.ConvertUnitDataIn(kind, v);
        }

        public static string Name(int kind)
        {
            if (kind <= D_UNITSYS._NOT_USED) return string.Empty;
            return cAdapter.GetUnitSystem(kind);
        }

        public static bool TryParse(string text, out double v)
        {
            text = (text ?? "").Trim();
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out v)
                || double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out v);
        }

        public static string Format(double v, bool isDouble, int decimals)
        {
            if (!isDouble) return Math.Round(v).ToString("0", CultureInfo.InvariantCulture);
            if (decimals >= 0) return v.ToString("F" + decimals, CultureInfo.InvariantCulture);
            return v.ToString("G10", CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// A number box in the current unit of its unit kind (UnitType / SetUnitType, a D_UNITSYS code).
    /// With TransValue on, SetValue takes a value in the model's stored unit and shows it in the
    /// current unit, and GetValue turns the typed value back into the stored unit; with TransValue
    /// off (or ShowOriginalValue(true)) the value is shown and read as it is. When the unit system
    /// changes, the box shows its last value in the new unit.
    /// </summary>
    public class UnitText : TextBox, DBUpdateConnector
    {
        int _unitType;
        int _decimals = -1;
        double _value;

        public UnitText() { TextAlign = HorizontalAlignment.Right; TransValue = true; valueTypeDouble = true; Text = "0"; }
        public UnitText(IContainer container) : this() { if (container != null) container.Add(this); }

        /// <summary>Unit kind (a gdbAdapter.D_UNITSYS code).</summary>
        [DefaultValue(0)]
        public int UnitType { get { return _unitType; } set { _unitType = value; } }

        /// <summary>The value last given to or read from the box, in the stored unit.</summary>
        public double UnitValue { get { return _value; } set { _value = value; } }

        /// <summary>Convert between the stored and the current unit.</summary>
        public bool TransValue { get; set; }

        /// <summary>True: a real number; false: a whole number.</summary>
        public bool valueTypeDouble { get; set; }

        public void SetUnitType(int unitType) { _unitType = unitType; }

        public void SetValueType(bool isDouble) { valueTypeDouble = isDouble; }

        /// <summary>Shows and reads the value as it is, without unit conversion.</summary>
        public void ShowOriginalValue(bool original) { TransValue = !original; }

        /// <summary>Decimals shown (negative: as many as needed), number kind and unit conversion.</summary>
        public void SetStyle(int decimals, bool isDouble, bool transValue)
        {
            _decimals = decimals; valueTypeDouble = isDouble; TransValue = transValue;
        }

        public void SetValue(double value)
        {
            _value = value;
            Text = UnitConv.Format(TransValue ? UnitConv.Out(_unitType, value) : value, valueTypeDouble, _decimals);
        }

        public void SetValue(string text)
        {
            double v;
            if (UnitConv.TryParse(text, out v)) SetValue(TransValue ? UnitConv.In(_unitType, v) : v);
            else Text = text;
        }

        /// <summary>The typed value (stored unit when TransValue); a box that holds no number gives 0.</summary>
        public double GetValue()
        {
            double v;
            if (!UnitConv.TryParse(Text, out v)) return 0.0;
            if (!valueTypeDouble) v = Math.Round(v);
            _value = TransValue ? UnitConv.In(_unitType, v) : v;
            return _value;
        }

        /// <summary>True when the box holds a number (a whole number unless valueTypeDouble); the caller reports a failure.</summary>
        public bool CheckValue(string msg)
        {
            double v;
            return UnitConv.TryParse(Text, out v) && (valueTypeDouble || v == Math.Round(v));
        }

        protected override void OnLeave(EventArgs e)
        {
            double v;
            if (UnitConv.TryParse(Text, out v)) Text = UnitConv.Format(v, valueTypeDouble, _decimals);
            base.OnLeave(e);
        }

        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); NotifyCtrl.connect(this); }
        protected override void OnHandleDestroyed(EventArgs e) { NotifyCtrl.disconnect(this); base.OnHandleDestroyed(e); }

        void DBUpdateConnector.notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            if (lHint == D_UPDATE._UNIT && TransValue) SetValue(_value);
        }
    }

    /// <summary>A label that shows the name of the current unit of its unit kind (e.g. "kN/m^2").</summary>
    public class UnitLable : Label, DBUpdateConnector
    {
        int _unitType;

        public UnitLable() { }
        public UnitLable(IContainer container) : this() { if (container != null) container.Add(this); }

        [DefaultValue(0)]
        public int UnitType { get { return _unitType; } set { _unitType = value; } }

        public void SetUnitType(int unitType)
        {
            _unitType = unitType;
            Text = UnitConv.Name(unitType);
        }

        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); NotifyCtrl.connect(this); }
        protected override void OnHandleDestroyed(EventArgs e) { NotifyCtrl.disconnect(this); base.OnHandleDestroyed(e); }

        void DBUpdateConnector.notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            if (lHint == D_UPDATE._UNIT && _unitType > D_UNITSYS._NOT_USED) Text = UnitConv.Name(_unitType);
        }
    }

    /// <summary>How a ValueRange bounds a value: FROM/GreaterEqual-style bounds name where the bound lies.</summary>
    public enum ValueRangeType
    {
        NumberRange_FROM,   // value >= bound
        NumberRange_OVER,   // value >  bound
        NumberRange_TO,     // value <= bound
        EqualLess,          // bound <= value
        GreaterEqual,       // bound >= value
    }

    /// <summary>One bound of the values a DoubleValueTextBox accepts.</summary>
    public class ValueRange
    {
        public ValueRangeType Type;
        public double Bound;

        public ValueRange(ValueRangeType type, double bound) { Type = type; Bound = bound; }

        public bool IsIn(double v)
        {
            switch (Type)
            {
                case ValueRangeType.NumberRange_FROM:
                case ValueRangeType.EqualLess: return v >= Bound;
                case ValueRangeType.NumberRange_OVER: return v > Bound;
                default: return v <= Bound;
            }
        }
    }

    /// <summary>A box for one real number within the bounds added by AddRangeOption; a value outside shows in InvalidColor.</summary>
    public class DoubleValueTextBox : TextBox
    {
        public delegate void ValueChangedEventHandler(object sender, EventArgs e);
        public event ValueChangedEventHandler ValueChanged;

        readonly System.Collections.Generic.List<ValueRange> _ranges = new System.Collections.Generic.List<ValueRange>();
        Color _normal = SystemColors.WindowText;
        bool _setting;

        public DoubleValueTextBox() { TextAlign = HorizontalAlignment.Right; InvalidColor = Color.Red; Text = "0"; }

        public Color InvalidColor { get; set; }

        public override Color ForeColor
        {
            get { return base.ForeColor; }
            set { if (!_setting) _normal = value; base.ForeColor = value; }
        }

        public void AddRangeOption(ValueRange range) { if (range != null) { _ranges.Add(range); ShowValidity(); } }

        public double Value
        {
            get { double v; return UnitConv.TryParse(Text, out v) ? v : 0.0; }
            set { Text = value.ToString("G10", CultureInfo.InvariantCulture); }
        }

        /// <summary>The box holds a number within every bound.</summary>
        public bool IsValid
        {
            get
            {
                double v;
                if (!UnitConv.TryParse(Text, out v)) return false;
                foreach (ValueRange r in _ranges) if (!r.IsIn(v)) return false;
                return true;
            }
        }

        void ShowValidity()
        {
            _setting = true;
            base.ForeColor = IsValid ? _normal : InvalidColor;
            _setting = false;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            ShowValidity();
            ValueChangedEventHandler h = ValueChanged;
            if (h != null) h(this, EventArgs.Empty);
        }
    }

    /// <summary>A box for a coordinate pair "x, z" (lengths in the current unit as typed).</summary>
    public class CoordinateTextBox : TextBox
    {
        public delegate void CoordinateChangedEventHandler(object sender, EventArgs e);
        public event CoordinateChangedEventHandler CoordinateChanged;

        Color _normal = SystemColors.WindowText;
        Color _back = SystemColors.Window;
        bool _setting;

        public CoordinateTextBox() { InvalidColor = Color.Red; FocusedColor = SystemColors.Window; Text = "0, 0"; }

        public Color InvalidColor { get; set; }
        public Color FocusedColor { get; set; }

        public double X { get; private set; }
        public double Z { get; private set; }

        public override Color ForeColor
        {
            get { return base.ForeColor; }
            set { if (!_setting) _normal = value; base.ForeColor = value; }
        }

        public void SetCoordinate(double x, double z)
        {
            Text = x.ToString("G10", CultureInfo.InvariantCulture) + ", " + z.ToString("G10", CultureInfo.InvariantCulture);
        }

        /// <summary>Reads "x, z" (comma, semicolon or blanks between); false when the text is no pair.</summary>
        public static bool TryParsePair(string text, out double x, out double z)
        {
            x = z = 0;
            string[] p = (text ?? "").Split(new[] { ',', ';', ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            return p.Length == 2 && UnitConv.TryParse(p[0], out x) && UnitConv.TryParse(p[1], out z);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            double x, z;
            bool ok = TryParsePair(Text, out x, out z);
            _setting = true;
            base.ForeColor = ok ? _normal : InvalidColor;
            _setting = false;
            if (!ok) return;
            X = x; Z = z;
            CoordinateChangedEventHandler h = CoordinateChanged;
            if (h != null) h(this, EventArgs.Empty);
        }

        protected override void OnEnter(EventArgs e) { _back = BackColor; BackColor = FocusedColor; base.OnEnter(e); }
        protected override void OnLeave(EventArgs e) { BackColor = _back; base.OnLeave(e); }
    }

    /// <summary>A coordinate box for one point of the model.</summary>
    public class PointTextBox : CoordinateTextBox
    {
    }
}
