/*
 * Grid cell-type controls: each takes a column's GridStyleInfo and, in Initialize, turns it into a
 * check box or a combo box. The record combos share CTCtrlKeyName, which builds a value/text table
 * of record key and name and lets each subclass fill it from one adapter's key list and record
 * reads. The object-type combo lists fixed integer codes instead. Initialize must run before
 * FirstKey, because FirstKey reads the table that Initialize stored as the style's data source.
 */
using System;
using System.Data;
using GTS2D_adp;
using gdbAdapter;
using Syncfusion.Windows.Forms.Grid;

namespace GTS2D_tb
{
    /// <summary>A check box cell holding a Boolean.</summary>
    public class CTCtrlCheckBox : CellTypeCtrl
    {
        public static CTCtrlCheckBox CreateInstance(GridStyleInfo style) { return new CTCtrlCheckBox(style); }
        public CTCtrlCheckBox(GridStyleInfo style) : base(style) { }

        public override void Initialize()
        {
            _style.CellType = GridCellTypeName.CheckBox;
            // These are the text forms of Boolean true and false, so a Boolean column's value maps
            // to checked or unchecked.
            _style.CheckBoxOptions.CheckedValue = "True";
            _style.CheckBoxOptions.UncheckedValue = "False";
            _style.HorizontalAlignment = GridHorizontalAlignment.Center;
        }
    }

    /// <summary>Base of the combo cells that list model records by name (value: the record key).</summary>
    public abstract class CTCtrlKeyName : CellTypeCtrl
    {
        protected CTCtrlKeyName(GridStyleInfo style) : base(style) { }

        public override void Initialize()
        {
            _style.CellType = GridCellTypeName.ComboBox;
            // An exclusive list accepts only listed values, so the cell never holds a key that is
            // absent from the table.
            _style.ExclusiveChoiceList = true;
            _style.ValueMember = DataTableHelper.ValueMember;
            _style.DisplayMember = DataTableHelper.DisplayMember;
            // The value column is UInt32 because the stored value is a record key.
            DataTable dt = GetEmptyDataTable(typeof(UInt32), typeof(String));
            DBAdapter db = DBAdapter.GetDocPoint();
            // With no model connected the table stays empty, so the combo offers nothing and
            // FirstKey returns DBNull.
            if (db.isConnectDB()) Fill(db, dt);
            _style.DataSource = dt;
        }

        protected abstract void Fill(DBAdapter db, DataTable dt);

        /// <summary>Key of the first record listed (DBNull when there is none).</summary>
        public object FirstKey()
        {
            DataTable dt = _style.DataSource as DataTable;
            // The first row is the first listed key whose record could be read.
            return dt != null && dt.Rows.Count > 0 ? dt.Rows[0][DataTableHelper.ValueMember] : DBNull.Value;
        }
    }

    /// <summary>Combo cell of the load sets.</summary>
    public class CTCtrlLoadSet : CTCtrlKeyName
    {
        public static CTCtrlLoadSet CreateInstance(GridStyleInfo style) { return new CTCtrlLoadSet(style); }
        public CTCtrlLoadSet(GridStyleInfo style) : base(style) { }

        protected override void Fill(DBAdapter db, DataTable dt)
        {
            uint[] keys;
            db.loadAdapter.GetLsetKeyList(out keys);
            T_LSET_CS d = new T_LSET_CS();
            // One record object is reused for every read, and a key whose read fails adds no row.
            foreach (uint k in keys)
                if (db.loadAdapter.GetLset(k, d)) dt.Rows.Add(k, d.strName);
        }
    }

    /// <summary>Combo cell of the boundary sets.</summary>
    public class CTCtrlBndrSet : CTCtrlKeyName
    {
        public static CTCtrlBndrSet CreateInstance(GridStyleInfo style) { return new CTCtrlBndrSet(style); }
        public CTCtrlBndrSet(GridStyleInfo style) : base(style) { }

        protected override void Fill(DBAdapter db, DataTable dt)
        {
            uint[] keys;
            db.bndrAdapter.GetBsetKeyList(out keys);
            T_BSET_CS d = new T_BSET_CS();
            foreach (uint k in keys)
                if (db.bndrAdapter.GetBset(k, d)) dt.Rows.Add(k, d.strName);
        }
    }

    /// <summary>
    /// Combo cell of the object a review boundary lies on, as T_REBN_CS.nObjectType stores it:
    /// a geometry point (V_NODE) or curve (V_CURV), or a mesh node (V_FE_NODE, the FE tab).
    /// </summary>
    public class CTCtrlNodeCurvObjectType : CellTypeCtrl
    {
        public static readonly int V_NODE = 0;
        public static readonly int V_CURV = 1;
        public static readonly int V_FE_NODE = 2;

        public static CTCtrlNodeCurvObjectType CreateInstance(GridStyleInfo style) { return new CTCtrlNodeCurvObjectType(style); }
        public CTCtrlNodeCurvObjectType(GridStyleInfo style) : base(style) { }

        public override void Initialize()
        {
            _style.CellType = GridCellTypeName.ComboBox;
            _style.ExclusiveChoiceList = true;
            _style.ValueMember = DataTableHelper.ValueMember;
            _style.DisplayMember = DataTableHelper.DisplayMember;
            // The value column is Int32 to match the integer codes above.
            DataTable dt = GetEmptyDataTable(typeof(Int32), typeof(String));
            dt.Rows.Add(V_NODE, TM._LS("IDS_POINT"));
            dt.Rows.Add(V_CURV, TM._LS("IDS_CURVE"));
            _style.DataSource = dt;
        }
    }
}
