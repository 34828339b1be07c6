using System;
using System.Data;
using System.Drawing;
using Syncfusion.Windows.Forms.Grid;

namespace GTS2D_tb
{
    /// <summary>Makes the cell-type control of a column for the column's style.</summary>
    public delegate CellTypeCtrl DelCreateCTCtrl(GridStyleInfo style);

    /// <summary>What happened to a record, as a table is told to follow it.</summary>
    public enum DBHelperCMD { ADD, MODIFY, DELETE }

    /// <summary>
    /// A model table: its names, the columns of its rows (or, for a tabbed table, the inner tables,
    /// one per tab) and its icon. CommandName is the command tag that opens it.
    /// </summary>
    public class PreTableSchema
    {
        public string Name = string.Empty;
        public string CommandName = string.Empty;
        public string DisplayName = string.Empty;
        public PreTableSchema Parent;
        public PreColumnSchema[] Columns = new PreColumnSchema[0];
        public PreColumnSchema PrimaryKeyColumn;
        public PreTableSchema[] InnerTableSchema = new PreTableSchema[0];
        public Image Icon;
        /// <summary>False: rows are only reviewed and edited, none is typed in.</summary>
        public bool AllowAddNewRow = true;

        /// <summary>Reads the texts again after a language change (the inner tables too).</summary>
        public virtual void LangUpdate()
        {
            foreach (PreTableSchema s in InnerTableSchema) s.LangUpdate();
        }

        /// <summary>An empty DataTable with one column per column schema.</summary>
        public DataTable CreateDataTable()
        {
            DataTable dt = new DataTable(Name);
            foreach (PreColumnSchema c in Columns)
            {
                DataColumn dc = dt.Columns.Add(c.Name, c.DataType);
                // the key column is filled by the model when a typed row is stored
                dc.AllowDBNull = c.AllowNull || c == PrimaryKeyColumn;
                if (c.DefaultValue != null) dc.DefaultValue = c.DefaultValue;
            }
            return dt;
        }
    }

    /// <summary>One column: name (also the header), value type, read-only, hidden, empty allowed,
    /// the value of a new row, and the cell type control (null: a text cell).</summary>
    public class PreColumnSchema
    {
        public string Name;
        public Type DataType;
        public bool ReadOnly;
        public bool Hidden;
        public bool AllowNull;
        public object DefaultValue;
        public DelCreateCTCtrl CreateCTCtrl;

        public PreColumnSchema(string name, Type dataType, bool readOnly, bool hidden, bool allowNull, object defaultValue)
            : this(name, dataType, readOnly, hidden, allowNull, defaultValue, null) { }

        public PreColumnSchema(string name, Type dataType, bool readOnly, bool hidden, bool allowNull, object defaultValue, DelCreateCTCtrl createCTCtrl)
        {
            Name = name; DataType = dataType; ReadOnly = readOnly; Hidden = hidden; AllowNull = allowNull;
            DefaultValue = defaultValue; CreateCTCtrl = createCTCtrl;
        }
    }

    /// <summary>Value/text tables that combo cells show (the value is stored, the text displayed).</summary>
    public static class DataTableHelper
    {
        public static readonly string ValueMember = "Value";
        public static readonly string DisplayMember = "Display";

        public static DataTable CreateTable(Type valueType, Type displayType)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add(ValueMember, valueType);
            dt.Columns.Add(DisplayMember, displayType);
            return dt;
        }
    }

    /// <summary>
    /// Sets the style of one column's cells (cell type, choices). Initialize is called once the
    /// column's style exists; the table applies the style to every cell of the column.
    /// </summary>
    public abstract class CellTypeCtrl
    {
        protected GridStyleInfo _style;

        protected CellTypeCtrl(GridStyleInfo style) { _style = style; }

        public GridStyleInfo Style { get { return _style; } }

        public abstract void Initialize();

        protected DataTable GetEmptyDataTable(Type valueType, Type displayType)
        {
            return DataTableHelper.CreateTable(valueType, displayType);
        }
    }

    /// <summary>One tab of a table window: turns model records into rows and follows their changes.</summary>
    public interface ITabbedTableCtrl
    {
        DataRow DBDataToDataRow(UInt32 Key, params object[] aDBdata);
        void Update(uint key, DBHelperCMD cmd, DataRow row);
        /// <summary>Replaces every row with the given ones.</summary>
        void Reset(System.Collections.Generic.List<DataRow> rows);
    }
}
