/*
 * Defines the row types of a two-column settings grid. Each row writes its label into the name
 * column and sets up the editor of the data cell: a numeric spinner, a true/false or fixed-choice
 * combo, a color button or a hosted font combo. Each row then converts values between the setting
 * and that cell. The base class saves the grid manager and row index when the row is bound, and
 * GetValue and SetValue use them, so BindGridManager must run before either is called. Subclasses
 * clamp numbers into range, swap in defaults, remap one color value or read through a hosted
 * control, and the spinner rows reject bad editor text with a message box. The file also holds
 * Tab-aware wrappers for the font combo and the color button, and a small x/y value holder.
 */
using System;
using System.Windows.Forms;
using MAF.UI.Forms.Grid;
using Syncfusion.Windows.Forms.Grid;
using System.Data;
using System.Drawing;
using GTS2D_adp;
using MLib;

namespace CymeVio
{
    /// <summary>
    /// DisplaySettingGridRow: DisplaySetting이 표시하는 Row
    /// </summary>
    internal class DisplaySettingGridRow
    {
        /// <summary>
        /// Label text, written into the name column when the row is bound.
        /// </summary>
        protected readonly string _strName;
        /// <summary>
        /// Kept and exposed through MemberName only; nothing in these classes reads it.
        /// </summary>
        protected readonly string _strMemberName;
        /// <summary>
        /// Declared value type of the row. The spinner rows pass string here, even though their
        /// GetValue returns an int or uint.
        /// </summary>
        protected readonly Type _type;
        protected readonly string _strDescription;
        /// <summary>
        /// Both this field and _rowIndex are set only in BindGridManager. Until then _gridManager
        /// is null, so the base GetValue and SetValue would throw NullReferenceException.
        /// </summary>
        protected GridEditManager _gridManager;
        protected int _rowIndex;
        public string Name { get { return _strName; } }
        public string MemberName { get { return _strMemberName; } }
        public Type RowType { get { return _type; } }
        public string Description { get { return _strDescription; } }

        public DisplaySettingGridRow(string strName, Type type, string strDescription, string strMemberName)
        {
            _strName = strName;
            _type = type;
            _strDescription = strDescription;
            _strMemberName = strMemberName;
        }

        /// <summary>
        /// Saves the manager and row, then puts the label into the ColIndexName column. Overrides
        /// call this first so that _gridManager is set before they style the data cell.
        /// </summary>
        public virtual void BindGridManager(GridEditManager gridManager, int rowIndex)
        {
            _gridManager = gridManager;
            _rowIndex = rowIndex;
            _gridManager.SetDataValue(_rowIndex, DisplaySettingGridCtrl.ColIndexName, _strName);
        }

        /// <summary>
        /// Accepts any input. Only the two spinner rows override it to check the editor text.
        /// </summary>
        public virtual bool ValidationCheck(GridCurrentCell cc) { return true; }

        /// <summary>
        /// Returns whatever the data cell holds, with no conversion; the combo rows rely on this.
        /// </summary>
        public virtual object GetValue()
        {
            return _gridManager.GetDataValue(_rowIndex, DisplaySettingGridCtrl.ColIndexData);
        }

        public virtual void SetValue(object value)
        {
            _gridManager.SetDataValue(_rowIndex, DisplaySettingGridCtrl.ColIndexData, value);
        }

        /// <summary>
        /// These column names are shared by the combo DataTables and by the ValueMember and
        /// DisplayMember of the cell style, so the two must match.
        /// </summary>
        protected static readonly string ValueMemberName = "value";
        protected static readonly string DisplayMemberName = "display";
    }

    /// <summary>
    /// DisplaySettingGridRowSpin: 문자열, 숫자 스핀
    /// </summary>
    internal class DisplaySettingGridRowSpin : DisplaySettingGridRow
    {
        /// <summary>
        /// Accepted range is 1 to 500 inclusive. DEFAULT (11) replaces stored text that cannot be
        /// parsed or falls outside the range.
        /// </summary>
        private static readonly int MIN = 1;
        private static readonly int MAX = 500;
        private static readonly int DEFAULT = 11;

        public DisplaySettingGridRowSpin(string strName, string strDescription, string strMemberName)
            : base(strName, typeof(string), strDescription, strMemberName) { }

        /// <summary>
        /// Turns the data cell into a NumericUpDown editor. The stored value stays a string, which
        /// ValidationCheck and GetValue parse.
        /// </summary>
        public override void BindGridManager(GridEditManager gridManager, int rowIndex)
        {
            base.BindGridManager(gridManager, rowIndex);

            GridStyleInfo si;
            si = _gridManager.GetGridModel()[rowIndex, DisplaySettingGridCtrl.ColIndexData];
            si.CellType = GridCellTypeName.NumericUpDown;
        }

        /// <summary>
        /// Parses the live editor text, which must be a string for the cast. Non-numeric text shows
        /// the only-numbers message. Overflow or a value outside MIN..MAX shows the range message
        /// filled with 1 and 500. For example, "0" returns false, "500" returns true, and
        /// "99999999999" overflows int and shows the range message.
        /// </summary>
        public override bool ValidationCheck(GridCurrentCell cc)
        {
            string str = (string)cc.Renderer.ControlValue;
            int value = 0;
            try
            {
                value = int.Parse(str);
            }
            catch (FormatException)
            {
                MessageBox.Show(TM._LS("IDS_CMD_DISPSETTING_ERR_ONLY_NUM"), DBAdapter.GetProductName());
                return false;
            }
            catch (OverflowException)
            {
                MessageBox.Show(string.Format(TM._LS("IDS_CMD_DISPSETTING_ERR_RANGE_"), MIN, MAX), DBAdapter.GetProductName());
                return false;
            }

            if (value < MIN || MAX < value)
            {
                MessageBox.Show(string.Format(TM._LS("IDS_CMD_DISPSETTING_ERR_RANGE_"), MIN, MAX), DBAdapter.GetProductName());
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns a boxed int and never shows a message. Only FormatException is handled here, so
        /// other exceptions from int.Parse reach the caller. For example, "abc" gives 11, "600"
        /// gives 11 and "42" gives 42.
        /// </summary>
        public override object GetValue()
        {
            string str = (string)_gridManager.GetDataValue(_rowIndex, DisplaySettingGridCtrl.ColIndexData);
            int value = 0;
            try
            {
                value = int.Parse(str);
            }
            catch (FormatException)
            {
                value = DEFAULT;
            }
            if (value < MIN || MAX < value)
            {
                value = DEFAULT;
            }
            return value;
        }

        /// <summary>
        /// The unboxing cast requires a boxed int. Values out of range become 11 and are stored as
        /// a string, so that the spinner and GetValue can parse them back. For example, 0 is stored
        /// as "11".
        /// </summary>
        public override void SetValue(object value)
        {
            int srate = (int)value;
            if (srate < MIN || MAX < srate)
            {
                srate = DEFAULT;
            }
            _gridManager.SetDataValue(_rowIndex, DisplaySettingGridCtrl.ColIndexData, srate.ToString());
        }
    }

    /// <summary>
    /// DisplaySettingGridRowAlphaSpin: 문자열, 알파 스핀
    /// </summary>
    internal class DisplaySettingGridRowAlphaSpin : DisplaySettingGridRow
    {
        /// <summary>
        /// The range is 0 to 10 with default 2. Because MIN is 0 on an unsigned type, only the
        /// upper bound check can ever fail.
        /// </summary>
        private static readonly uint MIN = 0;
        private static readonly uint MAX = 10;
        private static readonly uint DEFAULT = 2;

        public DisplaySettingGridRowAlphaSpin(string strName, string strDescription, string strMemberName)
            : base(strName, typeof(string), strDescription, strMemberName) { }

        public override void BindGridManager(GridEditManager gridManager, int rowIndex)
        {
            base.BindGridManager(gridManager, rowIndex);

            GridStyleInfo si;
            si = _gridManager.GetGridModel()[rowIndex, DisplaySettingGridCtrl.ColIndexData];
            si.CellType = GridCellTypeName.NumericUpDown;
        }

        /// <summary>
        /// Same flow as the int spinner, but parsed as uint. "-1" makes uint.Parse throw
        /// OverflowException and shows the range message "0..10". "11" fails the upper bound, and
        /// "abc" shows the only-numbers message.
        /// </summary>
        public override bool ValidationCheck(GridCurrentCell cc)
        {
            string str = (string)cc.Renderer.ControlValue;
            uint value = 0;
            try
            {
                value = uint.Parse(str);
            }
            catch (FormatException)
            {
                MessageBox.Show(TM._LS("IDS_CMD_DISPSETTING_ERR_ONLY_NUM"), DBAdapter.GetProductName());
                return false;
            }
            catch (OverflowException)
            {
                MessageBox.Show(string.Format(TM._LS("IDS_CMD_DISPSETTING_ERR_RANGE_"), MIN, MAX), DBAdapter.GetProductName());
                return false;
            }

            if (value < MIN || MAX < value)
            {
                MessageBox.Show(string.Format(TM._LS("IDS_CMD_DISPSETTING_ERR_RANGE_"), MIN, MAX), DBAdapter.GetProductName());

                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns a boxed uint. Text that cannot be parsed or is above 10 gives 2. For example,
        /// "abc" gives 2, "15" gives 2 and "7" gives 7.
        /// </summary>
        public override object GetValue()
        {
            string str = (string)_gridManager.GetDataValue(_rowIndex, DisplaySettingGridCtrl.ColIndexData);
            uint value = 0;
            try
            {
                value = uint.Parse(str);
            }
            catch (FormatException)
            {
                value = DEFAULT;
            }
            if (value < MIN || MAX < value)
            {
                value = DEFAULT;
            }

            return value;
        }

        /// <summary>
        /// Unlike the int spinner, this accepts any object through ToString and TryParse. A failed
        /// parse leaves 0, which is in range, so "x" is stored as "0" and not as the default. 20 is
        /// stored as "2".
        /// </summary>
        public override void SetValue(object value)
        {
            uint srate = 0;
            uint.TryParse(value.ToString(), out srate);
            if (srate < MIN || MAX < srate)
            {
                srate = DEFAULT;
            }
            _gridManager.SetDataValue(_rowIndex, DisplaySettingGridCtrl.ColIndexData, srate.ToString());
        }
    }


    /// <summary>
    /// DisplaySettingGridRow: 참거짓
    /// </summary>
    internal class DisplaySettingGridRowTrueFalse : DisplaySettingGridRow
    {
        /// <summary>
        /// Two-row table (true and false), built once and shared as the combo data source of every
        /// true/false row.
        /// </summary>
        private static DataTable _dtTrueFalse;

        /// <summary>
        /// A static constructor runs once per application domain, so the display strings from
        /// TM._LS are fixed at first use of this type.
        /// </summary>
        static DisplaySettingGridRowTrueFalse()
        {
            // bool 참
            _dtTrueFalse = new DataTable();
            _dtTrueFalse.Columns.Add(ValueMemberName, typeof(bool));
            _dtTrueFalse.Columns.Add(DisplayMemberName, typeof(string));
            DataRow dr = _dtTrueFalse.NewRow();
            dr[ValueMemberName] = true;
            dr[DisplayMemberName] = TM._LS("TRUE", "IDS_CMD_DISPSETTING_TRUE");
            _dtTrueFalse.Rows.Add(dr);
            // bool 거짓
            dr = _dtTrueFalse.NewRow();
            dr[ValueMemberName] = false;
            dr[DisplayMemberName] = TM._LS("FALSE", "IDS_CMD_DISPSETTING_FALSE");
            _dtTrueFalse.Rows.Add(dr);
        }

        public DisplaySettingGridRowTrueFalse(string strName, string strDescription, string strMemberName)
            : base(strName, typeof(bool), strDescription, strMemberName) { }

        /// <summary>
        /// An Exclusive drop-down lets the user pick only listed entries. The cell shows the
        /// display text and holds the bool from the value column.
        /// </summary>
        public override void BindGridManager(GridEditManager gridManager, int rowIndex)
        {
            base.BindGridManager(gridManager, rowIndex);

            GridStyleInfo si;
            si = _gridManager.GetGridModel()[rowIndex, DisplaySettingGridCtrl.ColIndexData];
            si.CellType = GridCellTypeName.ComboBox;
            si.DropDownStyle = GridDropDownStyle.Exclusive;
            si.DataSource = _dtTrueFalse;
            si.ValueMember = ValueMemberName;
            si.DisplayMember = DisplayMemberName;
        }
    }

    /// <summary>
    /// DisplaySettingGridRowColorComboBox : 색상
    /// </summary>
    internal class DisplaySettingGridRowColorComboBox : DisplaySettingGridRow
    {
        private MColorButtonTabable _cmbColor;		// 컨트롤 참조

        public DisplaySettingGridRowColorComboBox(string strName, string strDescription, string strMemberName)
            : base(strName, typeof(uint), strDescription, strMemberName) { }

        public override void BindGridManager(GridEditManager gridManager, int rowIndex)
        {
            _cmbColor = new MColorButtonTabable();

            base.BindGridManager(gridManager, rowIndex);

            GridStyleInfo si;
            si = _gridManager.GetGridModel()[rowIndex, DisplaySettingGridCtrl.ColIndexData];
            // Types the data cell as uint and renders it with the color button cell model, so
            // plain values read back as uint.
            si.CellValueType = typeof(uint);
            si.CellType = ColorButtonCellModel.CellTypeName;
        }

        /// <summary>
        /// If the cell holds a uint equal to DBAdapter.ConvertColor of ARGB(0,1,1,1), this returns
        /// 1U in its place. Any other value, including one that is not a uint, is returned
        /// unchanged.
        /// </summary>
        public override object GetValue()
        {
            object value = _gridManager.GetDataValue(_rowIndex, DisplaySettingGridCtrl.ColIndexData);
            if ((value is uint) && (DBAdapter.ConvertColor(Color.FromArgb(0, 1, 1, 1)) == (uint)value))
            {
                value = 1U;
            }
            return value;
        }

        /// <summary>
        /// Applies the same remap as GetValue, then unboxes to uint. The value must therefore be a
        /// boxed uint, or the cast throws InvalidCastException.
        /// </summary>
        public override void SetValue(object value)
        {
            object v = value;
            if ((v is uint) && (DBAdapter.ConvertColor(Color.FromArgb(0, 1, 1, 1)) == (uint)v))
            {
                v = 1U;
            }
            _gridManager.SetDataValue(_rowIndex, DisplaySettingGridCtrl.ColIndexData, (uint)v);
        }
    }

    /// <summary>
    /// DisplaySettingGridRow : 폰트
    /// </summary>
    internal class DisplaySettingGridRowFontComboBox : DisplaySettingGridRow
    {
        /// <summary>
        /// Unlike the other rows, the value lives in this hosted control and not in the grid cell.
        /// GetValue and SetValue need BindGridManager to have created it first.
        /// </summary>
        private MFontComboBoxTabable _cmbFont;	// 컨트롤 참조

        public DisplaySettingGridRowFontComboBox(string strName, string strDescription, string strMemberName)
            : base(strName, typeof(string), strDescription, strMemberName) { }

        /// <summary>
        /// Each bind makes a new combo. DropDownList blocks free text, and the cell of type Control
        /// hosts the combo directly.
        /// </summary>
        public override void BindGridManager(GridEditManager gridManager, int rowIndex)
        {
            base.BindGridManager(gridManager, rowIndex);

            _cmbFont = new MFontComboBoxTabable();
            _cmbFont.IntegralHeight = false;				// Font Name Height 자동으로 맞추기
            _cmbFont.DropDownStyle = ComboBoxStyle.DropDownList;	// DropDown list
            _cmbFont.MaxDropDownItems = 16;					// 최대 표시 Name 갯수

            GridStyleInfo si;
            si = _gridManager.GetGridModel()[rowIndex, DisplaySettingGridCtrl.ColIndexData];
            si.CellType = GridCellTypeName.Control;
            si.Control = _cmbFont;
        }

        /// <summary>
        /// Returns null when nothing is selected. An item that is not a string throws
        /// InvalidCastException.
        /// </summary>
        public override object GetValue()
        {
            return (string)_cmbFont.SelectedItem;
        }

        /// <summary>
        /// Selects the matching font name in the hosted combo; the grid cell itself is not written.
        /// </summary>
        public override void SetValue(object value)
        {
            _cmbFont.SelectedItem = (string)value;
        }
    }

    /// <summary>
    /// DisplaySettingGridRow: 배경 색상 모드
    /// </summary>
    internal class DisplaySettingGridRowBackgroundColorMode : DisplaySettingGridRow
    {
        /// <summary>
        /// Four modes with values 0 to 3. The cell stores the int value while the user sees the
        /// label.
        /// </summary>
        private static DataTable _dt;

        static DisplaySettingGridRowBackgroundColorMode()
        {
            _dt = new DataTable();
            _dt.Columns.Add(ValueMemberName, typeof(int));
            _dt.Columns.Add(DisplayMemberName, typeof(string));
            DataRow dr = _dt.NewRow();
            dr[ValueMemberName] = 0;
            dr[DisplayMemberName] = TM._LS("Black", "IDS_CMD_DISPSETTING_BLACK");
            _dt.Rows.Add(dr);
            dr = _dt.NewRow();
            dr[ValueMemberName] = 1;
            dr[DisplayMemberName] = TM._LS("White", "IDS_CMD_DISPSETTING_WHITE");
            _dt.Rows.Add(dr);
            dr = _dt.NewRow();
            dr[ValueMemberName] = 2;
            dr[DisplayMemberName] = TM._LS("Gray", "IDS_CMD_DISPSETTING_GRAY");
            _dt.Rows.Add(dr);
            dr = _dt.NewRow();
            dr[ValueMemberName] = 3;
            dr[DisplayMemberName] = TM._LS("User", "IDS_SWX_COMM_USER");
            _dt.Rows.Add(dr);
        }

        public DisplaySettingGridRowBackgroundColorMode(string strName, string strDescription, string strMemberName)
            : base(strName, typeof(int), strDescription, strMemberName) { }

        public override void BindGridManager(GridEditManager gridManager, int rowIndex)
        {
            base.BindGridManager(gridManager, rowIndex);

            GridStyleInfo si;
            si = _gridManager.GetGridModel()[rowIndex, DisplaySettingGridCtrl.ColIndexData];
            si.CellType = GridCellTypeName.ComboBox;
            si.DataSource = _dt;
            si.DropDownStyle = GridDropDownStyle.Exclusive;
            si.ValueMember = ValueMemberName;
            si.DisplayMember = DisplayMemberName;
        }
    }

    /// <summary>
    /// DisplaySettingGridRow: 형상 표시 모드
    /// </summary>
    internal class DisplaySettingGridRowGeomDisplayMode : DisplaySettingGridRow
    {
        /// <summary>
        /// Two modes: 0 is layer color and 1 is attribute color. The table is shared by all rows of
        /// this type.
        /// </summary>
        private static DataTable _dt;

        static DisplaySettingGridRowGeomDisplayMode()
        {
            _dt = new DataTable();
            _dt.Columns.Add(ValueMemberName, typeof(int));
            _dt.Columns.Add(DisplayMemberName, typeof(string));
            DataRow dr = _dt.NewRow();
            dr[ValueMemberName] = 0;
            dr[DisplayMemberName] = TM._LS("Layer Color", "IDS_CMD_DISPSETTING_LAYER_COLOR");
            _dt.Rows.Add(dr);
            dr = _dt.NewRow();
            dr[ValueMemberName] = 1;
            dr[DisplayMemberName] = TM._LS("Attribute Color", "IDS_CMD_DISPSETTING_ATTRI_COLOR");
            _dt.Rows.Add(dr);
        }

        public DisplaySettingGridRowGeomDisplayMode(string strName, string strDescription, string strMemberName)
            : base(strName, typeof(int), strDescription, strMemberName) { }

        public override void BindGridManager(GridEditManager gridManager, int rowIndex)
        {
            base.BindGridManager(gridManager, rowIndex);

            GridStyleInfo si;
            si = _gridManager.GetGridModel()[rowIndex, DisplaySettingGridCtrl.ColIndexData];
            si.CellType = GridCellTypeName.ComboBox;
            si.DataSource = _dt;
            si.DropDownStyle = GridDropDownStyle.Exclusive;
            si.ValueMember = ValueMemberName;
            si.DisplayMember = DisplayMemberName;
        }
    }

    /// <summary>
    /// DisplaySettingGridRow: 요소 표시 모드
    /// </summary>
    internal class DisplaySettingGridRowElemDisplayMode : DisplaySettingGridRow
    {
        /// <summary>
        /// Two modes: 0 is mesh color and 1 is attribute color. The table is built once, like the
        /// other combo tables.
        /// </summary>
        private static DataTable _dt;

        static DisplaySettingGridRowElemDisplayMode()
        {
            _dt = new DataTable();
            _dt.Columns.Add(ValueMemberName, typeof(int));
            _dt.Columns.Add(DisplayMemberName, typeof(string));
            DataRow dr = _dt.NewRow();
            dr[ValueMemberName] = 0;
            dr[DisplayMemberName] = TM._LS("Mesh Color", "IDS_CMD_DISPSETTING_MESH_COLOR");
            _dt.Rows.Add(dr);
            dr = _dt.NewRow();
            dr[ValueMemberName] = 1;
            dr[DisplayMemberName] = TM._LS("Attribute Color", "IDS_CMD_DISPSETTING_ATTRI_COLOR");
            _dt.Rows.Add(dr);
        }

        public DisplaySettingGridRowElemDisplayMode(string strName, string strDescription, string strMemberName)
            : base(strName, typeof(int), strDescription, strMemberName) { }

        public override void BindGridManager(GridEditManager gridManager, int rowIndex)
        {
            base.BindGridManager(gridManager, rowIndex);

            GridStyleInfo si;
            si = _gridManager.GetGridModel()[rowIndex, DisplaySettingGridCtrl.ColIndexData];
            si.CellType = GridCellTypeName.ComboBox;
            si.DataSource = _dt;
            si.DropDownStyle = GridDropDownStyle.Exclusive;
            si.ValueMember = ValueMemberName;
            si.DisplayMember = DisplayMemberName;
        }
    }

    /// <summary>
    /// MFontComboboxTabable
    /// </summary>
    public class MFontComboBoxTabable : MFontComboBox
    {
        /// <summary>
        /// Treating Tab as an input key makes the combo receive the Tab press, so focus does not
        /// move away before the control handles it.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            if (keyData == Keys.Tab) return true;
            return base.IsInputKey(keyData);
        }
    }

    /// <summary>
    /// MColorButtonTabable
    /// </summary>
    public class MColorButtonTabable : MColorButton
    {
        /// <summary>
        /// TabStop false keeps the button out of the tab order. The mouse-down handler forwards
        /// clicks to the child under the cursor.
        /// </summary>
        public MColorButtonTabable()
            : base()
        {
            TabStop = false;
            MouseDown += new MouseEventHandler(MColorButtonTabable_MouseDown);
        }

        /// <summary>
        /// Finds the child control under the click and does nothing if there is none. Otherwise it
        /// focuses this button, converts the cursor to the child's coordinates and sends a
        /// synthetic left click there.
        /// </summary>
        void MColorButtonTabable_MouseDown(object sender, MouseEventArgs e)
        {
            Control ctrl = GetChildAtPoint(e.Location);
            if (ctrl == null) return;

            Focus();

            Point pt = ctrl.PointToClient(Control.MousePosition);
            Syncfusion.Drawing.ActiveXSnapshot.FakeLeftMouseClick(ctrl, pt);
        }

        /// <summary>
        /// Acts only when the parent's parent is one of the three grid component types. Then it
        /// focuses the parent, sends a Tab keystroke and returns true to mark the key handled. In
        /// any other case it returns false without calling the base method.
        /// </summary>
        protected override bool ProcessTabKey(bool forward)
        {
            Control parent = Parent;
            if (parent == null) return false;
            if (!(
                parent.Parent is MIDASGridEditComponent
                || parent.Parent is MIDASGridPostComponent
                || parent.Parent is MIDASGridPreComponent)
                )
                return false;

            parent.Focus();
            SendKeys.Send("{TAB}");
            return true;
        }
    }

    /// <summary>
    /// FuncData
    /// </summary>
    public class FuncData
    {
        /// <summary>
        /// Plain x/y pair; the constructor sets both to 0.
        /// </summary>
        public double _x;
        public double _y;
        public FuncData()
        {
            _x = _y = 0;
        }
    }
}
