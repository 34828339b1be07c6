/*
 * The shared shape of the named-record dialogs (functions, drain properties, partial factors): the
 * stored records listed by name on the left, the shown one edited on the right (name + RecordEditor or
 * the subclass's edit control),
 * Add / Modify / Delete / Close below. Add and Modify write through the adapter the subclass names;
 * the list follows the model through notifyUpdate, as the sibling function dialogs do. CurKey (and
 * _curKey, which callers set directly) picks the record shown first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    public abstract class RecordForm<T> : SFormBase, DBUpdateConnector where T : class, new()
    {
        /// <summary>
        /// A key of 0 means no stored record is shown; Data2Dlg then falls back to a record reset
        /// to defaults, and Modify refuses to run.
        /// </summary>
        public uint _curKey;
        public uint CurKey { get { return _curKey; } set { _curKey = value; } }
        protected T _data = new T();
        /// <summary>
        /// Several rows can be selected so Delete removes them all; a click shows only the first
        /// selected row.
        /// </summary>
        protected readonly ListView lstRec = new ListView { View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = true };
        protected readonly TextBox txtName = new TextBox();
        protected readonly RecordEditor editor = new RecordEditor();
        protected readonly Label lblName = new Label();
        protected readonly Button btnAdd = new Button(), btnModify = new Button(), btnDelete = new Button(), btnClose = new Button();
        readonly string _titleKey;
        /// <summary>
        /// Set while FillList rebuilds the rows, so selecting the current row there does not fire
        /// the selection handler and reload the record for each item.
        /// </summary>
        bool _loading;

        /// <summary>edit: the control that edits the shown record (the RecordEditor when none is given).</summary>
        protected RecordForm(string titleKey, Control edit = null, int width = 560, int height = 380)
        {
            _titleKey = titleKey;
            // When no control is given the built-in editor is shown. The default ShowRecord and
            // KeepRecord use that editor, so a subclass that passes its own control must override
            // both.
            edit = edit ?? editor;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(width, height);
            lstRec.SetBounds(8, 8, 200, height - 48);
            lstRec.Columns.Add("", 40);
            lstRec.Columns.Add("", 150);
            lblName.SetBounds(216, 11, 80, 20);
            txtName.SetBounds(300, 8, width - 308, 21);
            edit.SetBounds(216, 36, width - 224, height - 76);
            // The four 62-pixel buttons sit on a 68-pixel pitch against the right edge; with width
            // 560 they start at x 288, 356, 424 and 492, and the last one ends at 554.
            int x = width - 4 * 68;
            foreach (Button b in new[] { btnAdd, btnModify, btnDelete, btnClose }) { b.SetBounds(x, height - 32, 62, 24); x += 68; }
            Controls.AddRange(new Control[] { lstRec, lblName, txtName, edit, btnAdd, btnModify, btnDelete, btnClose });
            btnAdd.Click += (s, e) => Save(false);
            btnModify.Click += (s, e) => Save(true);
            btnDelete.Click += (s, e) => DeleteSelected();
            btnClose.Click += (s, e) => { DialogResult = DialogResult.Cancel; Close(); };
            CancelButton = btnClose;
            lstRec.SelectedIndexChanged += (s, e) =>
            {
                if (_loading || lstRec.SelectedItems.Count == 0) return;
                // Tag holds the record key as a boxed uint, set in FillList.
                CurKey = (uint)lstRec.SelectedItems[0].Tag;
                Data2Dlg();
            };
            // The list is filled before the record is loaded, so the row matching CurKey is
            // already selected when its record appears.
            Load += (s, e) => { FillList(); Data2Dlg(); };
            ApplyLanguage();
        }

        protected abstract int KeyList(DBAdapter db, out uint[] keys);
        protected abstract bool Get(DBAdapter db, uint key, T d);
        protected abstract bool Add(DBAdapter db, T d);
        protected abstract bool Modify(DBAdapter db, uint key, T d);
        protected abstract bool Delete(DBAdapter db, uint[] keys);
        /// <summary>Resets a record to its defaults (the records' Initialize).</summary>
        protected abstract void Reset(T d);
        /// <summary>Shows a record in the edit control, and takes it back (false: the control refused the input).</summary>
        protected virtual void ShowRecord(T d) { editor.SetRecord(d); }
        protected virtual bool KeepRecord(T d) { return editor.SaveRecord(); }

        /// <summary>
        /// This is looked up once for each closed type T. When T has no public field named strName,
        /// every name reads as "" and SetName does nothing.
        /// </summary>
        static readonly FieldInfo _nameField = typeof(T).GetField("strName");
        protected static string NameOf(T d) { return _nameField == null ? "" : (string)_nameField.GetValue(d) ?? ""; }
        protected static void SetName(T d, string n) { if (_nameField != null) _nameField.SetValue(d, n); }

        protected override void ApplyLanguage()
        {
            Text = TM._LS(_titleKey);
            lstRec.Columns[0].Text = TM._LS("IDS_NO");
            lstRec.Columns[1].Text = TM._LS("IDS_NAME");
            lblName.Text = TM._LS("IDS_NAME");
            btnAdd.Text = TM._LS("IDS_ADD");
            btnModify.Text = TM._LS("IDS_MODIFY");
            btnDelete.Text = TM._LS("IDS_DEL");
            btnClose.Text = TM._LS("IDS_CLOSE");
        }

        protected void FillList()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return;
            _loading = true;
            lstRec.Items.Clear();
            uint[] keys;
            // The count KeyList returns is ignored; a null key array is treated as no records.
            KeyList(db, out keys);
            // One scratch record is reused for each Get, so _data, the record being edited, is
            // left untouched.
            T d = new T();
            foreach (uint k in keys ?? new uint[0])
            {
                if (!Get(db, k, d)) continue;
                ListViewItem it = new ListViewItem(new[] { k.ToString(), NameOf(d) }) { Tag = k };
                lstRec.Items.Add(it);
                // This re-selects the shown record after the rebuild, for example after an Add has
                // set CurKey to the new key.
                if (k == CurKey) it.Selected = true;
            }
            _loading = false;
        }

        public override void Data2Dlg()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return;
            // A failed read also clears CurKey, so a later Modify cannot write to a key that no
            // longer exists.
            if (CurKey == 0 || !Get(db, CurKey, _data)) { CurKey = 0; Reset(_data); }
            txtName.Text = NameOf(_data);
            ShowRecord(_data);
        }

        public override bool Dlg2Data()
        {
            // A blank or whitespace-only name stops the save before the editor writes anything
            // into _data.
            if (txtName.Text.Trim().Length == 0)
            {
                MessageBox.Show(TM._LS("IDS_ERROR_NONAME"), DBAdapter.GetProductName());
                txtName.Focus();
                return false;
            }
            if (!KeepRecord(_data)) return false;
            // The field grid hides strName, so the name comes only from the text box and is set
            // after the editor has written the other fields.
            SetName(_data, txtName.Text.Trim());
            return true;
        }

        void Save(bool modify)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            // Dlg2Data runs before the selection check, so on a refused Modify _data already holds
            // the edits.
            if (!db.isConnectDB() || !Dlg2Data()) return;
            if (modify && (lstRec.SelectedItems.Count == 0 || CurKey == 0))
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_ITEM"), DBAdapter.GetProductName());
                return;
            }
            // The adapters refuse a name another record holds.
            if (!(modify ? Modify(db, CurKey, _data) : Add(db, _data)))
            {
                MessageBox.Show(TM._LS("IDS_ERR_SAME_NAME"), DBAdapter.GetProductName());
                txtName.Focus();
                txtName.SelectAll();
                return;
            }
            // After a Modify the list is not rebuilt here.
            if (modify) return;
            // The added record becomes the shown one.
            uint[] keys;
            KeyList(db, out keys);
            T d = new T();
            foreach (uint k in keys ?? new uint[0])
                if (Get(db, k, d) && NameOf(d) == NameOf(_data)) CurKey = k;
            FillList();
        }

        void DeleteSelected()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return;
            if (lstRec.SelectedItems.Count == 0)
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_ITEM"), DBAdapter.GetProductName());
                return;
            }
            List<uint> keys = new List<uint>();
            foreach (ListViewItem it in lstRec.SelectedItems) keys.Add((uint)it.Tag);
            // The result of Delete is not checked here, and the list is not rebuilt here.
            Delete(db, keys.ToArray());
        }

        void DBUpdateConnector.notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            // Only the buffer-after hint rebuilds the list; every other hint is ignored.
            if (lHint != D_UPDATE._BUFFER_AFTER) return;
            DBAdapter db = DBAdapter.GetDocPoint();
            // A deleted shown record falls back to a fresh one.
            FillList();
            // The existence check reads into a fresh record, so unsaved edits in _data survive
            // when the shown record still exists.
            if (CurKey != 0 && !Get(db, CurKey, new T())) { CurKey = 0; Data2Dlg(); }
        }

        /// <summary>
        /// Registration follows the window handle's lifetime, so model updates reach the dialog
        /// only while it has a live window.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); NotifyCtrl.connect(this); }
        protected override void OnHandleDestroyed(EventArgs e) { base.OnHandleDestroyed(e); NotifyCtrl.disconnect(this); }
    }
}
