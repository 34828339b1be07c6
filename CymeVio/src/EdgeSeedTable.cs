/*
 * Lists every edge seed of the connected model as an editable grid row and writes back only the
 * rows that differ from the stored seed. Data2Dlg fills the grid and the parallel _keys list from
 * the database when the window loads. Dlg2Data reads the rows back in the same order, re-adds each
 * changed seed on its stored curve under its stored name, and then reloads the grid.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    /// <summary>
    /// Modeless table of the edge seeds: one row per seed (name, kind, values, division, symmetry)
    /// that can be edited in place; Apply writes the changed rows back under the same seed names.
    /// </summary>
    public class EdgeSeedTable : SFormBase
    {
        /// <summary>
        /// Seed key whose row is selected when the grid is filled; the EDGESEEDTABLE command sets
        /// it before the window is shown.
        /// </summary>
        public uint SelectedKey { get; set; }
        private DataGridView grid;
        /// <summary>
        /// Data2Dlg adds one key per row it adds, so _keys[r] is the seed key of grid row r.
        /// </summary>
        private readonly List<uint> _keys = new List<uint>();

        public EdgeSeedTable()
        {
            DlgLayout l = new DlgLayout(this, 520);
            grid = l.Full(new DataGridView { AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill }, 260);
            grid.Columns.Add("name", TM._LS("IDS_NAME"));
            DataGridViewComboBoxColumn type = new DataGridViewComboBoxColumn { Name = "type", HeaderText = TM._LS("IDS_TYPE") };
            // The item order is the type code minus one: interval 1, division 2, length 3, ratio
            // 4. Both Data2Dlg and Dlg2Data rely on this order.
            type.Items.AddRange(TM._LS("IDS_CMD_SEED_INTERVAL"), TM._LS("IDS_CMD_SEED_DIVISION"), TM._LS("IDS_CMD_SEED_LENGTH"), TM._LS("IDS_CMD_SEED_RATIO"));
            grid.Columns.Add(type);
            grid.Columns.Add("v1", TM._LS("IDS_VALUE") + " 1");
            grid.Columns.Add("v2", TM._LS("IDS_VALUE") + " 2");
            grid.Columns.Add("div", TM._LS("IDS_CMD_SEED_DIVISION"));
            grid.Columns.Add(new DataGridViewCheckBoxColumn { Name = "sym", HeaderText = TM._LS("IDS_SYMMETRIC") });
            grid.Columns["name"].ReadOnly = true;
            l.Buttons(this, "IDS_OK", "IDS_CLOSE", "IDS_APPLY");
            HelpRequested += DlgLayout.Help;
            ApplyLanguage();
        }

        protected override void ApplyLanguage() { Text = TM._LS("IDS_CMD_EDGE_SEED_TABLE"); }

        protected override void OnLoad(EventArgs e) { base.OnLoad(e); Data2Dlg(); }

        public override void Data2Dlg()
        {
            // Rows and keys are cleared together so their indexes stay paired. With no connection
            // the grid stays empty.
            grid.Rows.Clear(); _keys.Clear();
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return;
            uint[] keys;
            db.meshAdapter.GetSeedKeyList(out keys);
            T_SEED_CS s = new T_SEED_CS();
            // A null key list gives no rows. A key whose GetSeed fails gets neither a row nor a
            // _keys entry.
            foreach (uint k in keys ?? new uint[0])
            {
                if (!db.meshAdapter.GetSeed(k, s)) continue;
                // nType is clamped into the list, so code 3 shows item 2 (length), code 0 shows
                // item 0 and code 9 shows item 3.
                int r = grid.Rows.Add(s.strName, grid.Columns["type"] is DataGridViewComboBoxColumn ? ((DataGridViewComboBoxColumn)grid.Columns["type"]).Items[Math.Max(0, Math.Min(3, s.nType - 1))] : null,
                    s.dValue1.ToString(CultureInfo.CurrentCulture), s.dValue2.ToString(CultureInfo.CurrentCulture), s.nDivision, s.bSymmetric);
                _keys.Add(k);
                if (k == SelectedKey) { grid.ClearSelection(); grid.Rows[r].Selected = true; grid.FirstDisplayedScrollingRowIndex = r; }
            }
        }

        public override bool Dlg2Data()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return false;
            // Commits the cell still being edited, so its typed value is read below.
            grid.EndEdit();
            DataGridViewComboBoxColumn tc = (DataGridViewComboBoxColumn)grid.Columns["type"];
            T_SEED_CS s = new T_SEED_CS();
            for (int r = 0; r < _keys.Count; r++)
            {
                if (!db.meshAdapter.GetSeed(_keys[r], s)) continue;
                DataGridViewRow row = grid.Rows[r];
                // IndexOf plus one turns the chosen item back into the type code; ratio at index 3
                // gives 4.
                int type = tc.Items.IndexOf(row.Cells["type"].Value) + 1;
                double v1, v2; int div;
                // A value that fails to parse stops the loop; rows rewritten before it stay
                // written, and the grid is not reloaded.
                if (!double.TryParse(Convert.ToString(row.Cells["v1"].Value), NumberStyles.Float, CultureInfo.CurrentCulture, out v1)
                    || !double.TryParse(Convert.ToString(row.Cells["v2"].Value), NumberStyles.Float, CultureInfo.CurrentCulture, out v2)
                    || !int.TryParse(Convert.ToString(row.Cells["div"].Value), out div)) return DlgLayout.Error("IDS_CMD_ERR_INVALID_VALUE");
                bool sym = Convert.ToBoolean(row.Cells["sym"].Value);
                // A row equal to the stored seed in all five fields is skipped, so Apply with no
                // edits writes nothing.
                if (type == s.nType && v1 == s.dValue1 && v2 == s.dValue2 && div == s.nDivision && sym == s.bSymmetric) continue;
                // Each type passes only its own fields: 1 takes v1, 2 takes div, 3 takes v1, v2,
                // div and sym, and 4 takes v1, div and sym.
                bool ok = type == 1 ? db.meshAdapter.AddSeed1(s.aCurvK, v1, s.strName)
                        : type == 2 ? db.meshAdapter.AddSeed2(s.aCurvK, div, s.strName)
                        : type == 3 ? db.meshAdapter.AddSeed3(s.aCurvK, v1, v2, div, sym, s.strName)
                        : db.meshAdapter.AddSeed4(s.aCurvK, v1, div, sym, s.strName);
                if (!ok) return DlgLayout.Error("IDS_CMD_ERR_INVALID_VALUE");
            }
            // Reloading replaces the typed text with the stored values in current-culture format.
            Data2Dlg();
            return true;
        }
    }
}
