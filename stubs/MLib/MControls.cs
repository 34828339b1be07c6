// Stand-in for the outside library MLib: the small controls the dialogs drop in their designers
// (key/text combo box, strict combo box, font combo box, colour button and colour table) and the
// file-name helper MFileCtrl.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Windows.Forms;

namespace MLib
{
    // A combo box whose items pair a uint key with the text shown. Items added as plain objects
    // (designer AddRange, Items.Add) count with their index as key.
    public class MComboBoxStrNData : ComboBox
    {
        public class Item
        {
            public Item(uint key, string str) { Key = key; Str = str ?? ""; }
            public uint Key { get; private set; }
            public string Str { get; private set; }
            public override string ToString() { return Str; }
        }

        public MComboBoxStrNData() { }
        // Designer code hands the form's component container, which disposes the box with the form.
        public MComboBoxStrNData(System.ComponentModel.IContainer container) { if (container != null) container.Add(this); }

        // Set by the designer; the list is measured by the base box either way.
        public bool IsMeasuring { get; set; }

        public void AddItem(uint key, string str) { Items.Add(new Item(key, str)); }
        // One item per key, with the text at the same position.
        public void AddItems(List<uint> keys, List<string> strs) { for (int i = 0; i < keys.Count && i < strs.Count; i++) AddItem(keys[i], strs[i]); }

        public void ResetItem() { Items.Clear(); Text = ""; }

        uint KeyAt(int i)
        {
            Item it = Items[i] as Item;
            return it != null ? it.Key : (uint)i;
        }

        int IndexOfKey(uint key)
        {
            for (int i = 0; i < Items.Count; i++) if (KeyAt(i) == key) return i;
            return -1;
        }

        // Key of the selected item; 0 when nothing is selected.
        public uint GetCurSelKey() { return SelectedIndex >= 0 ? KeyAt(SelectedIndex) : 0; }

        public string GetCurSelStr() { return SelectedIndex >= 0 ? Items[SelectedIndex].ToString() : Text; }

        public bool Exist(uint key) { return IndexOfKey(key) >= 0; }

        // Selects the item with this key; false (selection unchanged) when there is none.
        public bool SetCurrentSelByKey(uint key)
        {
            int i = IndexOfKey(key);
            if (i < 0) return false;
            SelectedIndex = i;
            return true;
        }

        public bool SetCurrentSelByStr(string str)
        {
            for (int i = 0; i < Items.Count; i++)
                if (Items[i].ToString() == str) { SelectedIndex = i; return true; }
            return false;
        }
    }

    // A combo box that, when Strict, accepts only text matching one of its items: other typed text
    // is put back to the last accepted value when the box loses focus.
    public class MComboBox : ComboBox
    {
        string lastGood = "";
        public bool Strict { get; set; }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (SelectedIndex >= 0) lastGood = Items[SelectedIndex].ToString();
            base.OnSelectedIndexChanged(e);
        }

        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            if (Strict && DropDownStyle != ComboBoxStyle.DropDownList)
            {
                int i = FindStringExact(Text);
                if (i >= 0) SelectedIndex = i; else Text = lastGood;
            }
            base.OnValidating(e);
        }
    }

    // A combo box listing the installed font family names (items are strings).
    public class MFontComboBox : ComboBox
    {
        public MFontComboBox()
        {
            using (InstalledFontCollection fonts = new InstalledFontCollection())
                foreach (FontFamily f in fonts.Families) Items.Add(f.Name);
        }
    }

    // A modal colour picker: a grid of swatches plus "More..." (the system colour dialog).
    public class MColorTable : Form
    {
        static readonly Color[] swatches = {
            Color.Black, Color.DimGray, Color.Gray, Color.Silver, Color.White, Color.Maroon, Color.Red, Color.Orange,
            Color.Yellow, Color.Olive, Color.Lime, Color.Green, Color.Teal, Color.Cyan, Color.Blue, Color.Navy,
            Color.Purple, Color.Magenta, Color.Brown, Color.Pink, Color.Gold, Color.SkyBlue, Color.LightGreen, Color.Violet };
        Color color = Color.Black;
        readonly Panel current = new Panel();

        public MColorTable()
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false; MinimizeBox = MaximizeBox = false;
            Text = "Color";
            const int s = 22;
            for (int i = 0; i < swatches.Length; i++)
            {
                Button b = new Button { BackColor = swatches[i], FlatStyle = FlatStyle.Flat, Size = new Size(s - 2, s - 2),
                    Location = new Point(4 + (i % 8) * s, 4 + (i / 8) * s), Tag = swatches[i] };
                b.Click += delegate(object o, EventArgs e) { SetColor((Color)((Control)o).Tag); DialogResult = DialogResult.OK; };
                Controls.Add(b);
            }
            int y = 8 + 3 * s;
            current.Location = new Point(4, y); current.Size = new Size(40, 22); current.BorderStyle = BorderStyle.FixedSingle;
            Button more = new Button { Text = "More...", Location = new Point(50, y), Size = new Size(70, 22) };
            more.Click += delegate
            {
                using (ColorDialog d = new ColorDialog { Color = color, FullOpen = true })
                    if (d.ShowDialog(this) == DialogResult.OK) { SetColor(d.Color); DialogResult = DialogResult.OK; }
            };
            Button cancel = new Button { Text = "Cancel", Location = new Point(124, y), Size = new Size(56, 22), DialogResult = DialogResult.Cancel };
            CancelButton = cancel;
            Controls.Add(current); Controls.Add(more); Controls.Add(cancel);
            ClientSize = new Size(8 + 8 * s, y + 26);
            SetColor(color);
        }

        public void SetColor(Color c) { color = c; current.BackColor = c; }
        public Color GetColor() { return color; }
    }

    // A framed colour swatch with a button inside; clicking the button picks a new colour.
    public class MColorButton : UserControl
    {
        readonly Button button = new Button();
        Color color = Color.Black;

        public event EventHandler ColorChanged;

        public MColorButton()
        {
            button.Dock = DockStyle.Fill;
            button.FlatStyle = FlatStyle.Flat;
            button.BackColor = color;
            button.Click += delegate
            {
                using (MColorTable t = new MColorTable())
                {
                    t.SetColor(color);
                    t.StartPosition = FormStartPosition.Manual;
                    t.Location = PointToScreen(new Point(0, Height));
                    if (t.ShowDialog(FindForm()) == DialogResult.OK) SetColor(t.GetColor());
                }
            };
            Controls.Add(button);
        }

        public void SetColor(Color c)
        {
            if (color == c) return;
            color = c; button.BackColor = c;
            EventHandler h = ColorChanged;
            if (h != null) h(this, EventArgs.Empty);
        }

        public Color GetColor() { return color; }
    }

    // Splits a file path into its parts.
    public class MFileCtrl
    {
        readonly string path;
        public MFileCtrl(string path) { this.path = path ?? ""; }
        public string GetFileName() { return Path.GetFileName(path); }
    }
}
