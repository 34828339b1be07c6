/*
 * Lists the model's water levels, read through the boundary adapter, and adds, modifies or deletes
 * one. Data2Dlg rebuilds the whole list on load and after every save or delete. Each row's Tag
 * holds the level's key, and SelKey records which row to select again. Save asks the overridable
 * Fill to build the record and Describe to word it for the list: curves by default, a typed
 * elevation in WaterLevelFdnForm. It then adds when the key is 0 and modifies otherwise.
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
    /// Modeless dialog that lists the water levels of the model (each a chain of curves) and
    /// adds, modifies or deletes one; SelKey preselects a water level.
    /// </summary>
    public class WaterLevelLiqca : SFormBase
    {
        public uint SelKey { get; set; }
        protected ListView lstLevel;
        protected SelectButton btnSelectCurves;

        public WaterLevelLiqca()
        {
            DlgLayout l = new DlgLayout(this);
            // Two columns: the key, and the text Describe gives for the level.
            lstLevel = l.List(150, "IDS_NO", "IDS_CURVE");
            lstLevel.MultiSelect = false;
            btnSelectCurves = l.Select("IDS_CMD_SELECT_CURVE", SelectType.CURVE);
            l.Button("IDS_ADD", (s, e) => Save(0));
            // With no row selected, Modify does nothing and shows no message.
            l.Button("IDS_MODIFY", (s, e) => { if (lstLevel.SelectedItems.Count > 0) Save((uint)lstLevel.SelectedItems[0].Tag); });
            l.Button("IDS_DELETE", (s, e) => Delete());
            l.Buttons(this, "IDS_CLOSE");
            // Clearing the selection leaves SelKey at the last key picked, so a rebuild selects
            // that row again.
            lstLevel.SelectedIndexChanged += (s, e) => { if (lstLevel.SelectedItems.Count > 0) SelKey = (uint)lstLevel.SelectedItems[0].Tag; };
            HelpRequested += DlgLayout.Help;
            ApplyLanguage();
        }

        protected override void ApplyLanguage() { Text = TM._LS("IDS_CMD_WATER_LEVEL"); }

        protected override void OnLoad(EventArgs e) { base.OnLoad(e); Data2Dlg(); }

        public override void Data2Dlg()
        {
            lstLevel.Items.Clear();
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return;
            uint[] keys;
            db.bndrAdapter.GetWlfcKeyList(out keys);
            T_WLFC_CS w = new T_WLFC_CS();
            foreach (uint k in keys ?? new uint[0])
            {
                // A key whose record can't be read gets no row and is skipped.
                if (!db.bndrAdapter.GetWlfc(k, w)) continue;
                ListViewItem it = lstLevel.Items.Add(k.ToString());
                it.SubItems.Add(Describe(w));
                it.Tag = k;
                it.Selected = k == SelKey;
            }
        }

        private void Save(uint key)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return;
            T_WLFC_CS w = new T_WLFC_CS();
            if (!Fill(w)) return;
            // Key 0 means add: AddWlfc returns the new key through ref, so SelKey then selects the
            // new row after the rebuild.
            bool ok = key == 0 ? db.bndrAdapter.AddWlfc(w, ref key) : db.bndrAdapter.ModifyWlfc(key, w);
            if (!ok) return;
            SelKey = key;
            // Only after a successful save are the picked curves dropped, both in the button and
            // in the model selection, so the next add starts from nothing.
            btnSelectCurves.DeselectSelectedKeys();
            db.SelectControl.DeselectAll(this);
            Data2Dlg();
        }

        /// <summary>Takes the picked curves into the water level; false (told) when none is picked.</summary>
        protected virtual bool Fill(T_WLFC_CS w)
        {
            List<uint> curves = btnSelectCurves.GetSelectedKeyList();
            if (curves.Count < 1) return DlgLayout.Error("IDS_CMD_ERR_SELECT_CURVE");
            w.aCurvK = curves.ToList();
            return true;
        }

        /// <summary>The list's text of a water level: its curves.</summary>
        protected virtual string Describe(T_WLFC_CS w) { return string.Join(", ", w.aCurvK); }

        private void Delete()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB() || lstLevel.SelectedItems.Count == 0) return;
            // Deletes at once with no prompt; SelKey keeps the deleted key, which then matches no
            // row.
            db.bndrAdapter.DelWlfc(new[] { (uint)lstLevel.SelectedItems[0].Tag });
            Data2Dlg();
        }
    }
}
