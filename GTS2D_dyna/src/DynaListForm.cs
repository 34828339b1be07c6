using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GTS2D_adp;

namespace GTS2D_dyna
{
    /// <summary>A model record in a list or combo box: its key and its name.</summary>
    public class KeyItem
    {
        public uint Key;
        public string Name;
        public KeyItem(uint key, string name) { Key = key; Name = name ?? string.Empty; }
        public override string ToString() { return Name; }
    }

    /// <summary>A combo box of model records (or fixed choices) that answers the chosen key.</summary>
    public class KeyComboBox : ComboBox
    {
        public KeyComboBox() { DropDownStyle = ComboBoxStyle.DropDownList; }

        /// <summary>Fills the list; withNone puts a first item of key 0 ("none").</summary>
        public void Fill(IEnumerable<KeyItem> items, bool withNone)
        {
            uint keep = SelectedKey;
            Items.Clear();
            if (withNone) Items.Add(new KeyItem(0, TM._LS("IDS_NONE")));
            foreach (KeyItem it in items) Items.Add(it);
            SelectedKey = keep;
            if (SelectedIndex < 0 && Items.Count > 0) SelectedIndex = 0;
        }

        public uint SelectedKey
        {
            get { KeyItem it = SelectedItem as KeyItem; return it == null ? 0 : it.Key; }
            set
            {
                for (int i = 0; i < Items.Count; i++)
                    if (((KeyItem)Items[i]).Key == value) { SelectedIndex = i; return; }
            }
        }
    }

    /// <summary>The fields of a dialog, one labelled row under the other.</summary>
    public class DynaBody : Panel
    {
        int _next;

        /// <summary>A number box without unit conversion.</summary>
        public static UnitText NewNumber(System.ComponentModel.IContainer components)
        {
            UnitText t = new UnitText(components);
            t.TextAlign = HorizontalAlignment.Right;
            t.valueTypeDouble = true;
            t.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            return t;
        }

        /// <summary>Top of the next row (the height the rows take).</summary>
        public int NextY { get { return _next; } }

        /// <summary>Adds a row: a label and the control beside it, or (label null) the control across.</summary>
        public T AddRow<T>(string label, T ctrl) where T : Control
        {
            if (label != null)
            {
                Label l = new Label();
                l.Text = label;
                l.SetBounds(0, _next + 3, 128, 18);
                Controls.Add(l);
                ctrl.SetBounds(130, _next, 210, ctrl is ListBox || ctrl is Panel || ctrl is UserControl ? ctrl.Height : 21);
            }
            else ctrl.SetBounds(0, _next, 340, ctrl.Height);
            Controls.Add(ctrl);
            _next = ctrl.Bottom + 6;
            return ctrl;
        }
    }

    /// <summary>
    /// Base of the dialogs that keep a list of named model records (functions, load cases, ground
    /// accelerations, output sets): the list, the name, the record's fields below it (Body, filled
    /// by the subclass) and Add / Modify / Delete / Close. SelKey names the record shown first.
    /// </summary>
    public abstract class DynaListForm : SFormBase
    {
        protected readonly ListBox lstItems = new ListBox();
        protected readonly Label lblName = new Label();
        protected readonly TextBox txtName = new TextBox();
        protected readonly DynaBody Body = new DynaBody();
        protected readonly Button btnAdd = new Button();
        protected readonly Button btnModify = new Button();
        protected readonly Button btnDelete = new Button();
        protected readonly Button btnClose = new Button();
        protected System.ComponentModel.IContainer components = new System.ComponentModel.Container();
        bool _listChanging;

        uint _selKey;
        /// <summary>Key of the record shown (0: none).</summary>
        public uint SelKey { get { return _selKey; } set { _selKey = value; } }

        protected DynaListForm()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            lstItems.SetBounds(10, 10, 340, 112);
            lstItems.IntegralHeight = false;
            lstItems.SelectedIndexChanged += OnSelchangeList;
            lblName.SetBounds(10, 133, 120, 18);
            txtName.SetBounds(140, 130, 210, 21);
            Body.SetBounds(10, 158, 340, 10);
            btnAdd.Click += (s, e) => OnAdd();
            btnModify.Click += (s, e) => OnModify();
            btnDelete.Click += (s, e) => OnDelete();
            btnClose.Click += (s, e) => { DialogResult = DialogResult.Cancel; Close(); };
            CancelButton = btnClose;
            Controls.AddRange(new Control[] { lstItems, lblName, txtName, Body, btnAdd, btnModify, btnDelete, btnClose });
        }

        #region record access (subclass)
        protected abstract uint[] GetKeys(DBAdapter db);
        protected abstract string GetName(DBAdapter db, uint key);
        /// <summary>Shows the record's fields (not its name).</summary>
        protected abstract void RecordToDlg(DBAdapter db, uint key);
        /// <summary>Stores the fields under the name: key 0 adds (newKey answers the key), else modifies.
        /// False (after a message) when an input is wrong or the model refuses.</summary>
        protected abstract bool DlgToRecord(DBAdapter db, uint key, string name, ref uint newKey);
        protected abstract bool DeleteRecord(DBAdapter db, uint key);
        /// <summary>Puts the default values in the fields.</summary>
        protected virtual void ResetBody() { }
        #endregion

        /// <summary>Adds a label and a control as one row of the Body.</summary>
        protected T AddRow<T>(string label, T ctrl) where T : Control { return Body.AddRow(label, ctrl); }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        protected UnitText NewNumber() { return DynaBody.NewNumber(components); }

        protected static KeyComboBox NewChoice(params string[] texts)
        {
            KeyComboBox c = new KeyComboBox();
            for (int i = 0; i < texts.Length; i++) c.Items.Add(new KeyItem((uint)i, texts[i]));
            c.SelectedIndex = 0;
            return c;
        }

        protected override void ApplyLanguage()
        {
            lblName.Text = TM._LS("IDS_NAME");
            btnAdd.Text = TM._LS("IDS_ADD");
            btnModify.Text = TM._LS("IDS_MODIFY");
            btnDelete.Text = TM._LS("IDS_DEL");
            btnClose.Text = TM._LS("IDS_CLOSE");
        }

        public override void InitCtrls() { }

        /// <summary>Lists the records and shows SelKey's (or the defaults).</summary>
        public override void Data2Dlg()
        {
            RefreshList();
            if (!SelectKey(_selKey))
            {
                _selKey = 0;
                ResetBody();
            }
        }

        /// <summary>Stores what the dialog shows: the record of that name is modified, or a new one added.</summary>
        public override bool Dlg2Data()
        {
            DBAdapter db = Connected();
            if (db == null || !CheckName()) return false;
            uint key = FindKey(txtName.Text.Trim());
            return Store(db, key);
        }

        protected override void OnLoad(EventArgs e)
        {
            ApplyLanguage();
            Body.Height = Body.NextY;
            int y = Body.Bottom + 4;
            int[] x = { 10, 97, 184, 275 };
            Button[] b = { btnAdd, btnModify, btnDelete, btnClose };
            for (int i = 0; i < b.Length; i++) b[i].SetBounds(x[i], y, 75, 23);
            ClientSize = new Size(360, y + 33);
            InitCtrls();
            Data2Dlg();
            base.OnLoad(e);
        }

        protected static DBAdapter Connected()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            return db.isConnectDB() ? db : null;
        }

        protected static void Error(string text) { MessageBox.Show(text, DBAdapter.GetProductName()); }

        bool CheckName()
        {
            if (txtName.Text.Trim().Length == 0)
            {
                Error(string.Format(TM._LS("IDS_ERROR_EMPTY_"), lblName.Text));
                return false;
            }
            return true;
        }

        uint FindKey(string name)
        {
            foreach (KeyItem it in lstItems.Items) if (it.Name == name) return it.Key;
            return 0;
        }

        bool Store(DBAdapter db, uint key)
        {
            uint newKey = key;
            if (!DlgToRecord(db, key, txtName.Text.Trim(), ref newKey)) return false;
            _selKey = newKey;
            RefreshList();
            SelectKey(newKey);
            return true;
        }

        void RefreshList()
        {
            _listChanging = true;
            try
            {
                lstItems.Items.Clear();
                DBAdapter db = Connected();
                if (db == null) return;
                foreach (uint k in GetKeys(db)) lstItems.Items.Add(new KeyItem(k, GetName(db, k)));
            }
            finally { _listChanging = false; }
        }

        bool SelectKey(uint key)
        {
            if (key == 0) return false;
            for (int i = 0; i < lstItems.Items.Count; i++)
                if (((KeyItem)lstItems.Items[i]).Key == key)
                {
                    lstItems.SelectedIndex = i;
                    ShowItem((KeyItem)lstItems.Items[i]);
                    return true;
                }
            return false;
        }

        void ShowItem(KeyItem it)
        {
            DBAdapter db = Connected();
            if (db == null) return;
            _selKey = it.Key;
            txtName.Text = it.Name;
            RecordToDlg(db, it.Key);
        }

        void OnSelchangeList(object sender, EventArgs e)
        {
            if (_listChanging) return;
            KeyItem it = lstItems.SelectedItem as KeyItem;
            if (it != null) ShowItem(it);
        }

        void OnAdd()
        {
            DBAdapter db = Connected();
            if (db == null || !CheckName()) return;
            if (FindKey(txtName.Text.Trim()) != 0)
            {
                Error(string.Format(TM._LS("IDS_ERROR_EXIST_NAME"), txtName.Text.Trim()));
                return;
            }
            Store(db, 0);
        }

        void OnModify()
        {
            DBAdapter db = Connected();
            KeyItem it = lstItems.SelectedItem as KeyItem;
            if (db == null || it == null || !CheckName()) return;
            uint other = FindKey(txtName.Text.Trim());
            if (other != 0 && other != it.Key)
            {
                Error(string.Format(TM._LS("IDS_ERROR_EXIST_NAME"), txtName.Text.Trim()));
                return;
            }
            Store(db, it.Key);
        }

        void OnDelete()
        {
            DBAdapter db = Connected();
            KeyItem it = lstItems.SelectedItem as KeyItem;
            if (db == null || it == null) return;
            if (!DeleteRecord(db, it.Key))
            {
                Error(string.Format(TM._LS("IDS_ERR_CANNOT_DELETE_"), it.Name));
                return;
            }
            _selKey = 0;
            RefreshList();
            txtName.Text = string.Empty;
            ResetBody();
        }
    }
}
