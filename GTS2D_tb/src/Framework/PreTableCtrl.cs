/*
 * A table window's control and its data plumbing. PreTableCtrl builds one tab and grid per inner
 * schema, plus a bottom bar whose check box and button both reload. Once a PreTableDBHelper is
 * joined through SetDBHelper, it fills each tab's TabbedPreTableCtrl through Reset and keeps the
 * tabs current from the model's change notices. Each tab in turn sends grid inserts, edits and
 * deletes back through the helper, wrapping them in BeginWrite/EndWrite so that the notices they
 * trigger are not applied a second time. The helper stays connected to the notices until the
 * control's handle is finally destroyed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;
using MAF.UI.Forms.Grid;
using Syncfusion.Windows.Forms.Grid;

namespace GTS2D_tb
{
    /// <summary>
    /// The body of a table window: one record grid per inner table (a tab each) and the choice to
    /// list every record or only those on the selected objects. The DB helper fills the grids.
    /// </summary>
    public class PreTableCtrl : UserControl
    {
        readonly PreTableSchema _schema;
        readonly TabControl _tabs = new TabControl();
        readonly List<MIDASGridPreComponent> _grids = new List<MIDASGridPreComponent>();
        readonly CheckBox _chkSelected = new CheckBox();
        readonly Button _btnRefresh = new Button();
        PreTableDBHelper _dbHelper;

        public PreTableCtrl(PreTableSchema schema)
        {
            _schema = schema;
            // A schema without inner tables is shown as a single tab for itself.
            PreTableSchema[] inner = schema.InnerTableSchema.Length > 0 ? schema.InnerTableSchema : new PreTableSchema[] { schema };
            _tabs.Dock = DockStyle.Fill;
            foreach (PreTableSchema s in inner)
            {
                MIDASGridPreComponent grid = new MIDASGridPreComponent();
                grid.Dock = DockStyle.Fill;
                grid.Name = s.Name;
                TabPage page = new TabPage(s.DisplayName);
                page.Name = s.Name;
                page.Controls.Add(grid);
                _tabs.TabPages.Add(page);
                _grids.Add(grid);
            }
            Panel bottom = new Panel();
            bottom.Dock = DockStyle.Bottom;
            bottom.Height = 30;
            _chkSelected.Text = TM._LS("IDS_TB_SELECTED_ONLY");
            _chkSelected.AutoSize = true;
            _chkSelected.Location = new Point(6, 7);
            _chkSelected.CheckedChanged += (s, e) => Reload();
            _btnRefresh.Text = TM._LS("IDS_REFRESH");
            _btnRefresh.Size = new Size(75, 23);
            _btnRefresh.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            // The button is anchored right, so it keeps its distance from the panel's right edge
            // as the panel is resized.
            _btnRefresh.Location = new Point(bottom.Width - 81, 4);
            _btnRefresh.Click += (s, e) => Reload();
            bottom.Controls.Add(_chkSelected);
            bottom.Controls.Add(_btnRefresh);
            // Docking lays out the last-added control first, so the bottom panel takes its strip
            // and the filling tab control gets the space above it.
            Controls.Add(_tabs);
            Controls.Add(bottom);
            Size = new Size(640, 360);
        }

        public PreTableSchema Schema { get { return _schema; } }
        public PreTableDBHelper DBHelper { get { return _dbHelper; } }
        public int GridCount { get { return _grids.Count; } }
        public MIDASGridPreComponent GetGrid(int index) { return _grids[index]; }
        public bool SelectedOnly { get { return _chkSelected.Checked; } set { _chkSelected.Checked = value; } }

        /// <summary>Joins the helper that reads and writes the model, and lists the records.</summary>
        public void SetDBHelper(PreTableDBHelper helper)
        {
            _dbHelper = helper;
            Reload();
        }

        /// <summary>Lists the records again from the model.</summary>
        public void Reload()
        {
            // Before a helper is joined this does nothing; the check box's state chooses between
            // all records and those on the selection.
            if (_dbHelper != null) _dbHelper.Reload(_chkSelected.Checked);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // A recreated handle still belongs to the same control, so only a final destruction
            // drops the notice connection.
            if (_dbHelper != null && !RecreatingHandle) _dbHelper.Disconnect();
            base.OnHandleDestroyed(e);
        }
    }

    /// <summary>
    /// Reads a table's records from the model and writes the grid's edits back. The subclass names
    /// the model's calls; this base lists the records and follows the model's change notices
    /// (_D_CMD_*), ignoring those that the table's own writes cause.
    /// </summary>
    public abstract class PreTableDBHelper : DBUpdateConnector
    {
        protected PreTableCtrl _tableCtrl;
        protected ITabbedTableCtrl[] _aTabbedCtrl;
        /// <summary>
        /// Notice command codes that the subclass sets in InitializeD_CMD; notifyUpdate compares
        /// only ADD, MFS and DEL.
        /// </summary>
        protected int _D_CMD_ADD, _D_CMD_MFD, _D_CMD_MFS, _D_CMD_DEL;
        /// <summary>
        /// Depth of nested BeginWrite calls; buffered notices that arrive while it is above zero
        /// are skipped.
        /// </summary>
        int _writing;
        /// <summary>
        /// The last Reload's choice, reused when a reopened or destroyed document forces a reload.
        /// </summary>
        bool _selectedOnly;

        protected PreTableDBHelper(PreTableCtrl tableCtrl, ITabbedTableCtrl[] aTabbedCtrl)
        {
            _tableCtrl = tableCtrl;
            _aTabbedCtrl = aTabbedCtrl;
            // Called before connecting, so the codes are set before any notice arrives. Being a
            // virtual call from the base constructor, it runs before the subclass constructor's
            // own body.
            InitializeD_CMD();
            NotifyCtrl.connect(this);
        }

        protected abstract void InitializeD_CMD();
        protected abstract uint[] GetKeyList();
        /// <summary>Keys of the records on the selected objects, one array per tab.</summary>
        protected abstract List<uint[]> GetSelectedKeyList();
        /// <summary>Reads one record again and hands it to the tab(s) that show it.</summary>
        protected abstract void UpdateTable(uint key, DBHelperCMD cmd);
        /// <summary>The row of a record for the tab, or null when the tab does not show it.</summary>
        public abstract DataRow GetDataRow(uint Key, ITabbedTableCtrl table);
        public abstract bool AddDBDataToDB(ref uint Key, object DBData);
        public abstract bool AddDBDataToDB(ref uint[] aKey, object[] aDBdata);
        public abstract bool ModifyDBDataOnDB(uint Key, uint PreKey, object DBData);
        public abstract bool ModifyDBDataOnDB(uint[] aKey, uint[] aPreKey, object[] aDBData);
        public abstract bool DelDBDataFromDB(uint Key);
        public abstract bool DelDBDataFromDB(uint[] aKey);

        /// <summary>Brackets a write of the table itself, whose change notices the table skips.</summary>
        public void BeginWrite() { _writing++; }
        /// <summary>
        /// The count never goes below zero, so an unmatched EndWrite cannot leave later own writes
        /// unbracketed.
        /// </summary>
        public void EndWrite() { if (_writing > 0) _writing--; }

        public void Disconnect() { NotifyCtrl.disconnect(this); }

        public void Reload(bool selectedOnly)
        {
            _selectedOnly = selectedOnly;
            if (!DBAdapter.GetDocPoint().isConnectDB())
            {
                // With no model open, every tab is emptied.
                foreach (ITabbedTableCtrl t in _aTabbedCtrl) t.Reset(new List<DataRow>());
                return;
            }
            List<uint[]> lists = null;
            uint[] all = null;
            try
            {
                if (selectedOnly) lists = GetSelectedKeyList();
                else all = GetKeyList();
            }
            catch (Exception ex)
            {
                // A failed key listing is reported and treated as no records, so every tab is
                // emptied rather than left stale.
                MessageBox.Show(ex.Message, DBAdapter.GetProductName());
                all = new uint[0];
                lists = null;
            }
            for (int i = 0; i < _aTabbedCtrl.Length; i++)
            {
                uint[] keys = all;
                // Without the full list, each tab takes its own selection array, and tabs beyond
                // the arrays reuse the last one. For example, three tabs and one array all use
                // array 0, and no arrays gives every tab no rows.
                if (keys == null) keys = (lists != null && lists.Count > 0) ? lists[Math.Min(i, lists.Count - 1)] : new uint[0];
                List<DataRow> rows = new List<DataRow>();
                foreach (uint k in keys)
                {
                    // GetDataRow returns null for records this tab does not show, so each tab
                    // keeps only its own rows.
                    DataRow dr = GetDataRow(k, _aTabbedCtrl[i]);
                    if (dr != null) rows.Add(dr);
                }
                _aTabbedCtrl[i].Reset(rows);
            }
        }

        void DBUpdateConnector.notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            // Opening a file or destroying the document invalidates every row, so the whole table
            // is listed again.
            if (lHint == D_UPDATE._AFTER_OPEN_FILE || lHint == D_UPDATE._DOC_DESTROYED)
            {
                Reload(_selectedOnly);
                return;
            }
            if (lHint != D_UPDATE._BUFFER_AFTER || _writing > 0) return;
            DBAdapter db = DBAdapter.GetDocPoint();
            // The buffer holds parallel arrays of commands and keys; only the first
            // NCurrentBufferSize entries are read.
            int n = db.NCurrentBufferSize;
            List<int> cmds = new List<int>(db.UpdateCommand);
            List<int> keys = new List<int>(db.UpdateKey);
            for (int i = 0; i < n && i < cmds.Count; i++)
            {
                int cmd = cmds[i];
                uint key = (uint)keys[i];
                // If a subclass uses one code for both adding and deleting, the notice is handled
                // as an add, not a delete.
                if (cmd == _D_CMD_DEL && cmd != _D_CMD_ADD)
                {
                    foreach (ITabbedTableCtrl t in _aTabbedCtrl) t.Update(key, DBHelperCMD.DELETE, null);
                }
                else if (cmd == _D_CMD_ADD || cmd == _D_CMD_MFS)
                {
                    // Likewise, a code shared by add and modify counts as a modification, so the
                    // row is updated even in selection-only mode.
                    bool isNew = cmd == _D_CMD_ADD && cmd != _D_CMD_MFS;
                    // a record added elsewhere is listed unless the table shows the selection only
                    if (isNew && _selectedOnly) continue;
                    UpdateTable(key, isNew ? DBHelperCMD.ADD : DBHelperCMD.MODIFY);
                }
            }
        }
    }

    /// <summary>
    /// One tab of a table window: its grid shows the schema's columns, each with its cell type, and
    /// an edited, typed or deleted row is written to the model through the window's DB helper.
    /// </summary>
    public abstract class TabbedPreTableCtrl : ITabbedTableCtrl
    {
        protected PreTableCtrl _tableCtrl;
        protected PreTableSchema _schema;
        protected MIDASGridPreComponent _table;
        protected DataTable _dt;
        protected Dictionary<string, CellTypeCtrl> _dicCTCtrl = new Dictionary<string, CellTypeCtrl>();

        protected TabbedPreTableCtrl(PreTableCtrl tableCtrl, PreTableSchema schema, MIDASGridPreComponent table)
        {
            _tableCtrl = tableCtrl;
            _schema = schema;
            _table = table;
            // The table is bound first; the column loop below then reads each column's style from
            // the grid manager.
            _dt = schema.CreateDataTable();
            GridPreManager gm = GridManager;
            gm.SetDataTable(_dt);
            foreach (PreColumnSchema c in schema.Columns)
            {
                if (c.CreateCTCtrl != null)
                {
                    // The cell-type control styles the column's shared style and is kept by column
                    // name.
                    CellTypeCtrl ct = c.CreateCTCtrl(gm.GetInternalColumnStyleInfo(c.Name));
                    ct.Initialize();
                    _dicCTCtrl[c.Name] = ct;
                    // a record column has no "0" record: a new row takes the first record, or waits for a choice
                    if (ct is CTCtrlKeyName && Equals(Convert.ToUInt32(c.DefaultValue ?? 0u), 0u))
                        _dt.Columns[c.Name].DefaultValue = ((CTCtrlKeyName)ct).FirstKey();
                }
                // The key column is always read-only and may be empty, because the model assigns
                // it when a typed row is stored.
                if (c.ReadOnly || c == schema.PrimaryKeyColumn) gm.SetReadOnly(c.Name, true);
                gm.SetAllowNull(c.Name, c.AllowNull || c == schema.PrimaryKeyColumn);
            }
            gm.INSRecord = OnInsertRecord;
            gm.MODRecord = OnModifyRecord;
            gm.DELRecord = OnDeleteRecord;
            gm.CELLCanged = OnCellChanged;
            gm.PrepareViewStyleInfo = OnPrepareViewStyleInfo;
            // Typing into the append row starts only when the schema allows new rows.
            gm.StartEditingAppendRow = (r, c) => _schema.AllowAddNewRow;
            _table.CurrentCellStartEditing += OnStartEditing;
            gm.Refresh();
            foreach (PreColumnSchema c in schema.Columns)
                if (c.Hidden) gm.ShowHideCol(c.Name, false);
        }

        public GridPreManager GridManager { get { return _table.GridManager; } }
        public PreTableSchema Schema { get { return _schema; } }

        #region DataTable <-> DB
        protected abstract object DataRowToDBdata(DataRow dr);
        public abstract DataRow DBDataToDataRow(UInt32 Key, params object[] aDBdata);
        #endregion

        protected virtual void OnCellChanged(int rowIndex, int colIndex, object dataValue, String activeText) { }

        /// <summary>Read-only columns look read-only; subclasses add their per-row rules.</summary>
        protected virtual void OnPrepareViewStyleInfo(GridPrepareViewStyleInfoEventArgs e)
        {
            // Header rows and columns keep their own look.
            if (e.RowIndex < GridManager.GetRowHeaderCount() || e.ColIndex < GridManager.GetColHeaderCount()) return;
            // Grid columns count the header columns first: with one header column, grid column 3
            // is schema column 2.
            int tc = e.ColIndex - GridManager.GetColHeaderCount();
            if (tc >= 0 && tc < _schema.Columns.Length)
            {
                PreColumnSchema c = _schema.Columns[tc];
                if (c.ReadOnly || c == _schema.PrimaryKeyColumn) SetStyleReadOnly(e.Style);
            }
        }

        public int NameToModelColIndex(string colName) { return GridManager.ColNameToColIndex(colName); }

        protected void SetStyleReadOnly(GridStyleInfo style)
        {
            style.ReadOnly = true;
            style.BackColor = SystemColors.Control;
        }

        protected void SetStyleDisable(GridStyleInfo style)
        {
            style.ReadOnly = true;
            style.Enabled = false;
            style.BackColor = SystemColors.ControlDark;
        }

        // The rules of OnPrepareViewStyleInfo (read-only, per-row choices) also hold for editing.
        void OnStartEditing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            int r = _table.CurrentCell.RowIndex, c = _table.CurrentCell.ColIndex;
            GridStyleInfo view = _table.GetViewStyleInfo(r, c);
            // Cells that OnPrepareViewStyleInfo made read-only or disabled are shown but cannot be
            // edited.
            if (view.ReadOnly || !view.Enabled) { e.Cancel = true; return; }
            // A per-row choice list set in the view style is copied to the cell's model style, so
            // the editing combo offers the same choices.
            if (view.DataSource != null) _table.Model[r, c].DataSource = view.DataSource;
        }

        /// <summary>Replaces every row with the given ones.</summary>
        public void Reset(List<DataRow> rows)
        {
            // The finally ends the update mode even when adding a row throws, so the grid is not
            // left frozen.
            GridManager.BeginUpdate();
            try
            {
                _dt.Rows.Clear();
                foreach (DataRow dr in rows) _dt.Rows.Add(dr);
            }
            finally { GridManager.EndUpdate(); }
            GridManager.Refresh();
        }

        /// <summary>Follows one record: a new or changed record's row is put in or replaced; a
        /// deleted record's row (or one the tab no longer shows: row null) is taken out.</summary>
        public void Update(uint key, DBHelperCMD cmd, DataRow row)
        {
            DataRow old = FindRow(key);
            if (cmd == DBHelperCMD.DELETE || row == null)
            {
                // A delete for a key the tab does not list does nothing.
                if (old != null) _dt.Rows.Remove(old);
            }
            else if (old != null) old.ItemArray = row.ItemArray;
            else _dt.Rows.Add(row);
            GridManager.Refresh();
        }

        DataRow FindRow(uint key)
        {
            // Deleted rows are skipped because their values can no longer be read. Rows with an
            // empty key are typed rows not yet stored.
            string kc = _schema.PrimaryKeyColumn.Name;
            foreach (DataRow dr in _dt.Rows)
                if (dr.RowState != DataRowState.Deleted && dr[kc] != DBNull.Value && Convert.ToUInt32(dr[kc]) == key) return dr;
            return null;
        }

        uint KeyOf(DataRow dr)
        {
            object v = dr[_schema.PrimaryKeyColumn.Name];
            // An empty key reads as 0, which the handlers below treat as a row with no stored
            // record.
            return v == DBNull.Value ? 0 : Convert.ToUInt32(v);
        }

        object ToDBData(DataRow dr)
        {
            // Cast and null failures in the subclass's conversion, such as from an empty or
            // mistyped cell, yield null, and the handler then refuses the row.
            try { return DataRowToDBdata(dr); }
            catch (InvalidCastException) { return null; }
            catch (NullReferenceException) { return null; }
        }

        bool OnInsertRecord(int rowIndex)
        {
            PreTableDBHelper h = _tableCtrl.DBHelper;
            DataRow dr = GridManager.GetDataRowAtRowIndex(rowIndex);
            object data = dr == null ? null : ToDBData(dr);
            if (h == null || data == null) return false;
            // The key starts at 0, and the model returns the new record's key through the ref
            // argument.
            uint key = 0;
            bool ok;
            // The write is bracketed so its own change notice does not add the record a second
            // time.
            h.BeginWrite();
            try { ok = h.AddDBDataToDB(ref key, data); }
            finally { h.EndWrite(); }
            if (!ok) return false;
            // The row takes the model's key so that later edits and deletes find the record.
            dr[_schema.PrimaryKeyColumn.Name] = key;
            // the model may have settled values of its own
            DataRow fresh = h.GetDataRow(key, this);
            if (fresh != null) dr.ItemArray = fresh.ItemArray;
            return true;
        }

        bool OnModifyRecord(int rowIndex, object DBKeyPrevious)
        {
            PreTableDBHelper h = _tableCtrl.DBHelper;
            DataRow dr = GridManager.GetDataRowAtRowIndex(rowIndex);
            object data = dr == null ? null : ToDBData(dr);
            uint key = dr == null ? 0 : KeyOf(dr);
            if (h == null || data == null || key == 0) return false;
            // With no earlier key given, the record is taken to keep its key, so the previous and
            // current keys are equal.
            uint pre = (DBKeyPrevious == null || DBKeyPrevious == DBNull.Value) ? key : Convert.ToUInt32(DBKeyPrevious);
            h.BeginWrite();
            try { return h.ModifyDBDataOnDB(key, pre, data); }
            finally { h.EndWrite(); }
        }

        bool OnDeleteRecord(int top, int bottom)
        {
            PreTableDBHelper h = _tableCtrl.DBHelper;
            if (h == null) return false;
            List<uint> keys = new List<uint>();
            for (int r = top; r <= bottom; r++)
            {
                DataRow dr = GridManager.GetDataRowAtRowIndex(r);
                // Rows not yet stored have no key and are skipped.
                if (dr != null && KeyOf(dr) != 0) keys.Add(KeyOf(dr));
            }
            // When none of the rows is stored there is nothing to delete in the model, and the
            // rows may go.
            if (keys.Count == 0) return true;
            h.BeginWrite();
            // One key uses the single-record call and several use the array call. Either way the
            // write is bracketed, so the notices do not delete the rows again.
            try { return keys.Count == 1 ? h.DelDBDataFromDB(keys[0]) : h.DelDBDataFromDB(keys.ToArray()); }
            finally { h.EndWrite(); }
        }
    }
}
