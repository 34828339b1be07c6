/*
 * Builds the small dialogs in code, one row at a time from the top. Full, Row and the helpers
 * built on them place a control at the running Y and advance it by the control's height plus 6.
 * Because of that, the order of calls is the order of rows. Buttons (for forms) or Fit (for pages)
 * must come last, since each sizes the host to the Y reached so far. Error and Help are static
 * helpers shared by the dialogs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    /// <summary>
    /// Lays out the small code-built dialogs: one column of rows (a label and its control, or a
    /// control across the width) and, at the bottom, the OK / Apply / Close buttons that run the
    /// form's Dlg2Data.
    /// </summary>
    internal sealed class DlgLayout
    {
        /// <summary>
        /// The control that receives the rows; form styling is applied only when it is a Form.
        /// </summary>
        readonly Control _host;
        /// <summary>
        /// Top of the next free row.
        /// </summary>
        int _y;
        /// <summary>
        /// Client width; rows span from x 10 to Width - 10.
        /// </summary>
        public readonly int Width;

        public DlgLayout(Control host, int width = 280, int top = 10)
        {
            _host = host; Width = width; _y = top;
            Form f = host as Form;
            if (f != null)
            {
                f.FormBorderStyle = FormBorderStyle.FixedToolWindow;
                f.AutoScaleMode = AutoScaleMode.None;
                f.MaximizeBox = f.MinimizeBox = false;
                f.ShowInTaskbar = false;
                // KeyPreview lets the form see keys before the focused control does.
                f.KeyPreview = true;
            }
        }

        public int Y { get { return _y; } }

        public T Full<T>(T c, int h = 23) where T : Control
        {
            c.SetBounds(10, _y, Width - 20, h);
            _host.Controls.Add(c);
            // The gap of 6 between rows is added here and in Row, so every row advances the same
            // way.
            _y += h + 6;
            return c;
        }

        public T Row<T>(string textKey, T c, int h = 21) where T : Control
        {
            // With the default width of 280, half is 130. The label starts at x 10 and is 126
            // wide, lowered 3 to line up with the control's text. The control starts at 140 and
            // ends at 270.
            int half = (Width - 20) / 2;
            Label l = new Label { Text = TM._LS(textKey), AutoEllipsis = true };
            l.SetBounds(10, _y + 3, half - 4, h);
            c.SetBounds(10 + half, _y, half, h);
            _host.Controls.Add(l);
            _host.Controls.Add(c);
            _y += h + 6;
            return c;
        }

        public UnitText Num(string textKey, D_UNITSYS unit, double value)
        {
            UnitText t = Row(textKey, new UnitText());
            t.TextAlign = HorizontalAlignment.Right;
            t.SetUnitType(unit);
            t.SetValue(value);
            return t;
        }

        public ComboBox Combo(string textKey, params string[] itemKeys)
        {
            ComboBox c = Row(textKey, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
            foreach (string k in itemKeys) c.Items.Add(TM._LS(k));
            // The first item is preselected so a DropDownList never starts blank; with no keys,
            // nothing is selected.
            if (c.Items.Count > 0) c.SelectedIndex = 0;
            return c;
        }

        /// <summary>A combo of the load set (load = true) or boundary set names; a new name may be typed.</summary>
        public ComboBox SetCombo(bool load)
        {
            ComboBox c = Row(load ? "IDS_LOAD_SET" : "IDS_BOUNDARY_SET", new ComboBox { DropDownStyle = ComboBoxStyle.DropDown });
            DBAdapter db = DBAdapter.GetDocPoint();
            // Without a connected document the combo is returned empty.
            if (!db.isConnectDB()) return c;
            uint[] keys;
            if (load)
            {
                db.loadAdapter.GetLsetKeyList(out keys);
                T_LSET_CS s = new T_LSET_CS();
                // One record object is reused for every key; a null key list is treated as empty
                // and failed reads are skipped.
                foreach (uint k in keys ?? new uint[0]) if (db.loadAdapter.GetLset(k, s)) c.Items.Add(s.strName);
            }
            else
            {
                db.bndrAdapter.GetBsetKeyList(out keys);
                T_BSET_CS s = new T_BSET_CS();
                foreach (uint k in keys ?? new uint[0]) if (db.bndrAdapter.GetBset(k, s)) c.Items.Add(s.strName);
            }
            // With no sets, a default name is typed in, which the caller can pass on as a new set.
            if (c.Items.Count > 0) c.SelectedIndex = 0; else c.Text = load ? "Load Set-1" : "Boundary Set-1";
            return c;
        }

        public CheckBox Check(string textKey, bool value = false)
        {
            return Full(new CheckBox { Text = TM._LS(textKey), Checked = value }, 21);
        }

        public SelectButton Select(string textKey, SelectType type, bool multi = true)
        {
            SelectButton b = new SelectButton();
            b.Appearance = Appearance.Button;
            b.TextAlign = ContentAlignment.MiddleCenter;
            b.SelectType = type;
            b.MultiSelectionMode = multi;
            b.SelectMode = true;
            b.Text = TM._LS(textKey);
            return Full(b);
        }

        public ListView List(int h, params string[] columnKeys)
        {
            ListView v = new ListView { View = View.Details, FullRowSelect = true, GridLines = true, HideSelection = false };
            // Columns share the width equally; Math.Max keeps zero column keys from dividing by
            // zero.
            foreach (string k in columnKeys) v.Columns.Add(TM._LS(k), (Width - 26) / Math.Max(1, columnKeys.Length));
            return Full(v, h);
        }

        public Button Button(string textKey, EventHandler click)
        {
            Button b = Full(new Button { Text = TM._LS(textKey) });
            b.Click += click;
            return b;
        }

        /// <summary>
        /// Adds the bottom buttons (any of "IDS_OK", "IDS_APPLY", "IDS_CLOSE", "IDS_CANCEL") right aligned and
        /// sizes the form. OK closes with DialogResult.OK when Dlg2Data succeeds; Apply only runs Dlg2Data.
        /// </summary>
        public Button[] Buttons(SFormBase form, params string[] keys)
        {
            Button[] r = new Button[keys.Length];
            // Buttons are 60 wide at a pitch of 66, so the last one ends at Width - 10. For
            // example, with a width of 280 and three keys, x is 78 and the buttons sit at 78, 144
            // and 210.
            int x = Width - 10 - keys.Length * 66 + 6;
            for (int i = 0; i < keys.Length; i++)
            {
                string k = keys[i];
                Button b = new Button { Text = TM._LS(k) };
                b.SetBounds(x + i * 66, _y + 4, 60, 23);
                // Any key other than OK or Apply closes with Cancel and becomes the Escape button.
                // Apply always takes the Enter key. OK takes Enter only if none is set yet, so
                // with the order OK, Close, Apply, Enter runs Apply.
                if (k == "IDS_OK") b.Click += (s, e) => { if (form.Dlg2Data()) { form.DialogResult = DialogResult.OK; form.Close(); } };
                else if (k == "IDS_APPLY") { b.Click += (s, e) => form.Dlg2Data(); form.AcceptButton = b; }
                else { b.Click += (s, e) => { form.DialogResult = DialogResult.Cancel; form.Close(); }; form.CancelButton = b; }
                if (k == "IDS_OK" && form.AcceptButton == null) form.AcceptButton = b;
                form.Controls.Add(b);
                r[i] = b;
            }
            // 4 above the buttons, 23 for the buttons and 8 below, then the form is sized to the
            // rows built so far.
            _y += 35;
            form.ClientSize = new Size(Width, _y);
            return r;
        }

        /// <summary>Sizes a page (no buttons) to its rows.</summary>
        public void Fit() { _host.ClientSize = new Size(Width, _y); }

        /// <summary>
        /// Returns false so that a validator can `return Error(...)` in one step.
        /// </summary>
        public static bool Error(string key)
        {
            MessageBox.Show(TM._LS(key), DBAdapter.GetProductName());
            return false;
        }

        /// <summary>
        /// Forwards F1 to the main window's online help only when a document is connected and a
        /// main form exists.
        /// </summary>
        public static void Help(object sender, HelpEventArgs e)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (db.isConnectDB() && db.CtrlManager.FormMain != null) db.CtrlManager.FormMain.ExecuteOnlineHelp(sender, e);
        }
    }
}
