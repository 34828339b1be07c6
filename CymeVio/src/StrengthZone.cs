/*
 * Keeps a list of the document's strength zones, each tagged with its key, beside a checked list
 * of ground materials, and edits one zone at a time. Selecting a zone copies it into the name, X1,
 * X2 and material fields. Add and Modify validate those fields, then write through the boundary
 * adapter, and Delete removes the selected zone. After every successful write, and on load,
 * Data2Dlg rebuilds both lists from the database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    /// <summary>
    /// Modeless dialog of the consolidation module that lists the strength zones (a named band
    /// X1..X2 of the section in which the checked ground materials, or all when none is checked,
    /// gain strength by consolidation) and adds, modifies or deletes one.
    /// </summary>
    public class StrengthZone : SFormBase
    {
        private ListView lstZone;
        private TextBox txtName;
        private UnitText edtX1, edtX2;
        private CheckedListBox lstGmat;

        public StrengthZone()
        {
            DlgLayout l = new DlgLayout(this, 300);
            lstZone = l.List(120, "IDS_NAME", "X1", "X2");
            lstZone.MultiSelect = false;
            txtName = l.Row("IDS_NAME", new TextBox());
            edtX1 = l.Num("IDS_CMD_STZN_X_START", D_UNITSYS._LENGTH, 0);
            edtX2 = l.Num("IDS_CMD_STZN_X_END", D_UNITSYS._LENGTH, 10);
            l.Full(new Label { Text = TM._LS("IDS_CMD_STZN_GMAT") }, 18);
            lstGmat = l.Full(new CheckedListBox { CheckOnClick = true }, 100);
            l.Button("IDS_ADD", (s, e) => Save(0));
            // Modify does nothing without a selection. Add passes key 0, which Save treats as a
            // new zone.
            l.Button("IDS_MODIFY", (s, e) => { if (lstZone.SelectedItems.Count > 0) Save((uint)lstZone.SelectedItems[0].Tag); });
            l.Button("IDS_DELETE", (s, e) => Delete());
            l.Buttons(this, "IDS_CLOSE");
            // A deselection passes 0, which ShowItem ignores, so the fields keep their last
            // values.
            lstZone.SelectedIndexChanged += (s, e) => ShowItem(lstZone.SelectedItems.Count > 0 ? (uint)lstZone.SelectedItems[0].Tag : 0);
            HelpRequested += DlgLayout.Help;
            ApplyLanguage();
        }

        protected override void ApplyLanguage() { Text = TM._LS("IDS_CMD_DEFINE_STRENGTH_ZONE"); }

        protected override void OnLoad(EventArgs e) { base.OnLoad(e); Data2Dlg(); }

        public override void Data2Dlg()
        {
            lstZone.Items.Clear();
            lstGmat.Items.Clear();
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return;
            uint[] keys, models;
            db.attrAdapter.GetGmatKeyList(out keys, out models);
            T_GMAT_BASE_CS g = new T_GMAT_BASE_CS();
            foreach (uint k in keys ?? new uint[0])
                if (db.attrAdapter.GetGmatBase(k, g)) lstGmat.Items.Add(new KeyItem(k, k + " : " + g.strName));
            db.bndrAdapter.GetStznKeyList(out keys);
            T_STZN_CS z = new T_STZN_CS();
            foreach (uint k in keys ?? new uint[0])
            {
                if (!db.bndrAdapter.GetStzn(k, z)) continue;
                ListViewItem it = lstZone.Items.Add(z.strName);
                it.SubItems.Add(z.dX1.ToString("G6"));
                it.SubItems.Add(z.dX2.ToString("G6"));
                it.Tag = k;
            }
            // A default name is proposed only when the box is empty: with 3 zones listed it
            // becomes "Zone-4". Save empties the box after each write, so a fresh default follows.
            if (txtName.Text.Length == 0) txtName.Text = "Zone-" + (lstZone.Items.Count + 1);
        }

        private void ShowItem(uint key)
        {
            T_STZN_CS z = new T_STZN_CS();
            if (key == 0 || !DBAdapter.GetDocPoint().bndrAdapter.GetStzn(key, z)) return;
            txtName.Text = z.strName;
            edtX1.SetValue(z.dX1);
            edtX2.SetValue(z.dX2);
            // Checks exactly the materials stored in the zone, comparing items by key through
            // KeyItem.KeyOf.
            for (int i = 0; i < lstGmat.Items.Count; i++) lstGmat.SetItemChecked(i, z.aGmatK.Contains(KeyItem.KeyOf(lstGmat.Items[i])));
        }

        private void Save(uint key)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return;
            T_STZN_CS z = new T_STZN_CS();
            z.strName = txtName.Text.Trim();
            if (z.strName.Length == 0) { DlgLayout.Error("IDS_CMD_ERR_INPUT_NAME"); return; }
            z.dX1 = edtX1.GetValue();
            z.dX2 = edtX2.GetValue();
            // X2 must be strictly greater than X1, so a zone with equal ends is refused.
            if (z.dX2 <= z.dX1) { DlgLayout.Error("IDS_CMD_ERR_INVALID_VALUE"); return; }
            z.aGmatK = lstGmat.CheckedItems.Cast<object>().Select(KeyItem.KeyOf).ToList();
            // Key 0 means add, and AddStzn returns the new key through ref. A failed add or modify
            // is always reported as a duplicate name.
            bool ok = key == 0 ? db.bndrAdapter.AddStzn(z, ref key) : db.bndrAdapter.ModifyStzn(key, z);
            if (!ok) { DlgLayout.Error("IDS_CMD_ERR_SAME_NAME"); return; }
            txtName.Text = string.Empty;
            Data2Dlg();
        }

        private void Delete()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB() || lstZone.SelectedItems.Count == 0) return;
            // Only the first selected zone is deleted; MultiSelect is off.
            db.bndrAdapter.DelStzn(new[] { (uint)lstZone.SelectedItems[0].Tag });
            Data2Dlg();
        }
    }
}
