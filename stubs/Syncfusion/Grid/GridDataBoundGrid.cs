// Stand-in for Syncfusion (Syncfusion.Windows.Forms.Grid): a grid bound to a DataTable/DataView/IList through a binder.
// Row r shows record r-1, column c shows field c-1; headers show the field captions.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;

namespace Syncfusion.Windows.Forms.Grid
{
    public class GridModelDataBinder
    {
        private readonly GridModel model;
        private object dataSource;
        private IList list;
        private PropertyDescriptorCollection props;
        private IEditableObject editing;

        public GridModelDataBinder(GridModel model) : this(model, true) { }
        // bindModel false: the records are kept by the grid's owner (a record grid's manager), which
        // overrides the column, edit and sort members below.
        protected GridModelDataBinder(GridModel model, bool bindModel)
        {
            this.model = model;
            InternalColumns = new GridBoundColumnsCollection(this);
            model.binder = this;
            if (!bindModel) return;
            model.QueryCellInfo += OnQueryCellInfo;
            model.SaveCellInfo += OnSaveCellInfo;
        }

        public object DataSource { get => dataSource; set { dataSource = value; Rebind(); } }
        public string DataMember { get; set; } = string.Empty;
        public IList List => list;
        public int RecordCount => list?.Count ?? 0;
        public PropertyDescriptorCollection Fields => props ?? new PropertyDescriptorCollection(new PropertyDescriptor[0]);
        public virtual bool IsEditing => editing != null;
        public bool AllowNew { get; set; }
        internal GridModel Model => model;
        // The bound columns; a column's StyleInfo is the style of the grid column showing the field.
        public GridBoundColumnsCollection InternalColumns { get; }
        public bool AllowRemove { get; set; } = true;

        private void Rebind()
        {
            if (list is IBindingList old) old.ListChanged -= OnListChanged;
            list = null; props = null;
            object src = dataSource;
            if (src is DataSet ds && !string.IsNullOrEmpty(DataMember)) src = ds.Tables[DataMember];
            if (src is IListSource ls) list = ls.GetList();
            else list = src as IList;
            if (list is ITypedList tl) props = tl.GetItemProperties(null);
            else if (list != null && list.Count > 0) props = TypeDescriptor.GetProperties(list[0]);
            if (list is IBindingList bl) bl.ListChanged += OnListChanged;
            SyncCounts();
        }

        private void OnListChanged(object sender, ListChangedEventArgs e) => SyncCounts();

        private void SyncCounts()
        {
            model.BeginUpdate();
            model.RowCount = RecordCount;
            model.ColCount = Fields.Count;
            model.EndUpdate();
        }

        public int RowIndexToPosition(int rowIndex) => rowIndex - model.Rows.HeaderCount - 1;
        public int PositionToRowIndex(int position) => position + model.Rows.HeaderCount + 1;
        public int ColIndexToField(int colIndex) => colIndex - model.Cols.HeaderCount - 1;
        public virtual int NameToColIndex(string name) { var p = Fields.Find(name, true); return p == null ? -1 : Fields.IndexOf(p) + model.Cols.HeaderCount + 1; }
        // The style of the grid column showing the field.
        protected internal virtual GridStyleInfo ColumnStyleInfo(string mappingName) { int c = NameToColIndex(mappingName); return c >= 0 ? model.ColStyles[c] : new GridStyleInfo(); }
        public object GetRecord(int rowIndex) { int p = RowIndexToPosition(rowIndex); return list != null && p >= 0 && p < list.Count ? list[p] : null; }

        private void OnQueryCellInfo(object sender, GridQueryCellInfoEventArgs e)
        {
            if (list == null) return;
            int f = ColIndexToField(e.ColIndex);
            if (e.RowIndex <= model.Rows.HeaderCount)
            {
                if (f >= 0 && f < Fields.Count && !e.Style.HasValue("CellValue")) e.Style.values["CellValue"] = Fields[f].DisplayName;
                return;
            }
            var rec = GetRecord(e.RowIndex);
            if (rec == null || f < 0 || f >= Fields.Count) return;
            var pd = Fields[f];
            object v = pd.GetValue(rec);
            e.Style.values["CellValue"] = v == DBNull.Value ? null : v;
            if (!e.Style.values.ContainsKey("CellValueType")) e.Style.values["CellValueType"] = Nullable.GetUnderlyingType(pd.PropertyType) ?? pd.PropertyType;
            if (pd.IsReadOnly) e.Style.values["ReadOnly"] = true;
        }

        private void OnSaveCellInfo(object sender, GridSaveCellInfoEventArgs e)
        {
            var rec = GetRecord(e.RowIndex);
            int f = ColIndexToField(e.ColIndex);
            if (rec == null || f < 0 || f >= Fields.Count || e.RowIndex <= model.Rows.HeaderCount) return;
            var pd = Fields[f];
            object v = e.Style.CellValue;
            try
            {
                if (rec is IEditableObject eo && editing != eo) { EndEdit(); eo.BeginEdit(); editing = eo; }
                if (v == null || (v is string s && s.Length == 0 && pd.PropertyType != typeof(string))) pd.SetValue(rec, rec is DataRowView ? (object)DBNull.Value : null);
                else
                {
                    var t = Nullable.GetUnderlyingType(pd.PropertyType) ?? pd.PropertyType;
                    pd.SetValue(rec, t.IsInstanceOfType(v) ? v : Convert.ChangeType(v, t, System.Globalization.CultureInfo.CurrentCulture));
                }
                // style values other than the value stay with the cell
                var keep = new System.Collections.Generic.Dictionary<string, object>(e.Style.values);
                keep.Remove("CellValue"); keep.Remove("CellValueType");
                var stored = model.StoredStyle(e.RowIndex, e.ColIndex);
                foreach (var kv in keep) stored.values[kv.Key] = kv.Value;
            }
            catch (Exception) { }
            e.Handled = true;
        }

        public void EndEdit() { if (editing != null) { var e = editing; editing = null; e.EndEdit(); } }
        public virtual void CancelEdit() { if (editing != null) { var e = editing; editing = null; e.CancelEdit(); model.RaiseRefresh(); } }
        public bool EndEdit(bool raise) { EndEdit(); return true; }

        public object AddNew()
        {
            EndEdit();
            if (list is IBindingList bl && bl.AllowNew) { var o = bl.AddNew(); (o as IEditableObject)?.EndEdit(); SyncCounts(); return o; }
            return null;
        }

        public void RemoveRecords(int fromRow, int toRow)
        {
            EndEdit();
            if (list == null) return;
            for (int r = toRow; r >= fromRow; r--) { int p = RowIndexToPosition(r); if (p >= 0 && p < list.Count) list.RemoveAt(p); }
            SyncCounts();
        }

        // Sorts the records by the field shown in the column (through the DataView or binding list).
        public void Sort(int colIndex) => Sort(colIndex, ListSortDirection.Ascending);
        public virtual void Sort(int colIndex, ListSortDirection direction)
        {
            EndEdit();
            int f = colIndex >= model.Cols.HeaderCount + 1 ? ColIndexToField(colIndex) : colIndex;
            if (f < 0 || f >= Fields.Count) return;
            if (list is DataView dv) dv.Sort = "[" + Fields[f].Name + "]" + (direction == ListSortDirection.Descending ? " DESC" : "");
            else if (list is IBindingList bl && bl.SupportsSorting) bl.ApplySort(Fields[f], direction);
            model.RaiseRefresh();
        }
    }

    public class GridBoundColumn
    {
        private readonly GridModelDataBinder binder;
        internal GridBoundColumn(GridModelDataBinder binder, string name) { this.binder = binder; MappingName = name; }
        public string MappingName { get; }
        public string HeaderText { get => binder.Model[0, binder.NameToColIndex(MappingName)].Text; set => binder.Model[0, binder.NameToColIndex(MappingName)].Text = value; }
        public GridStyleInfo StyleInfo => binder.ColumnStyleInfo(MappingName);
    }

    public class GridBoundColumnsCollection : IEnumerable
    {
        private readonly GridModelDataBinder binder;
        internal GridBoundColumnsCollection(GridModelDataBinder binder) { this.binder = binder; }
        public int Count => binder.Fields.Count;
        public GridBoundColumn this[string name] => binder.NameToColIndex(name) >= 0 ? new GridBoundColumn(binder, binder.Fields.Find(name, true)?.Name ?? name) : null;
        public GridBoundColumn this[int index] => new GridBoundColumn(binder, binder.Fields[index].Name);
        public IEnumerator GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }
    }

    public class GridDataBoundGrid : GridControlBase
    {
        public GridDataBoundGrid() { Binder = new GridModelDataBinder(Model); }
        public GridModelDataBinder Binder { get; }
        public object DataSource { get => Binder.DataSource; set => Binder.DataSource = value; }
        public string DataMember { get => Binder.DataMember; set => Binder.DataMember = value; }
        public bool SortBehavior { get; set; }
    }
}
