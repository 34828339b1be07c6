/*
 * Lists every load set in a grid with a combo-box column of type strings read from the load
 * adapter, and writes changed types back. Data2Dlg rebuilds both lists and the rows: _keys holds
 * each row's set key at the row's index, and _types holds the type strings at the index equal to
 * their type number. Dlg2Data maps each row's chosen text back to that index and writes only the
 * rows whose type changed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    /// <summary>Dialog that gives each load set its load type (dead, live, earth pressure, ...) used by the design-code combinations.</summary>
    public class LoadTypeManager : SFormBase
    {
        private DataGridView grid;
        private readonly List<uint> _keys = new List<uint>();
        private readonly List<string> _types = new List<string>();

        public LoadTypeManager()
        {
            DlgLayout l = new DlgLayout(this, 420);
            grid = l.Full(new DataGridView { AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill }, 240);
            grid.Columns.Add("name", TM._LS("IDS_LOAD_SET"));
            grid.Columns[0].ReadOnly = true;
            DataGridViewComboBoxColumn type = new DataGridViewComboBoxColumn { Name = "type", HeaderText = TM._LS("IDS_LOAD_TYPE") };
            grid.Columns.Add(type);
            l.Buttons(this, "IDS_OK", "IDS_CANCEL", "IDS_APPLY");
            HelpRequested += DlgLayout.Help;
            ApplyLanguage();
            Data2Dlg();
        }

        protected override void ApplyLanguage() { Text = TM._LS("IDS_CMD_LOAD_TYPE_MANAGER"); }

        public override void Data2Dlg()
        {
            grid.Rows.Clear(); _keys.Clear(); _types.Clear();
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return;
            DataGridViewComboBoxColumn tc = (DataGridViewComboBoxColumn)grid.Columns["type"];
            tc.Items.Clear();
            // Type numbers are probed from 0 until a description comes back empty, capped at 100,
            // so _types stays contiguous and _types[t] is type t.
            for (uint t = 0; t < 100; t++)
            {
                string head = null, desc = null;
                db.loadAdapter.GetLsetTypeString(t, ref head, ref desc);
                if (string.IsNullOrEmpty(desc)) break;
                _types.Add(head + " : " + desc);
                tc.Items.Add(_types[(int)t]);
            }
            uint[] keys;
            db.loadAdapter.GetLsetKeyList(out keys);
            T_LSET_CS s = new T_LSET_CS();
            foreach (uint k in keys ?? new uint[0])
            {
                if (!db.loadAdapter.GetLset(k, s)) continue;
                // A stored type past the known list gives an empty cell, e.g. 5 known types and
                // nType 7 gives null.
                grid.Rows.Add(s.strName, s.nType < _types.Count ? _types[(int)s.nType] : null);
                _keys.Add(k);
            }
        }

        public override bool Dlg2Data()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return false;
            // EndEdit commits a cell still being edited so its choice is read below.
            grid.EndEdit();
            T_LSET_CS s = new T_LSET_CS();
            for (int r = 0; r < _keys.Count; r++)
            {
                // An empty cell converts to an empty string, IndexOf returns -1, and that row is
                // skipped.
                int t = _types.IndexOf(Convert.ToString(grid.Rows[r].Cells["type"].Value));
                // The set is re-read so ModifyLset keeps its other fields, and an unchanged type
                // is not written.
                if (t < 0 || !db.loadAdapter.GetLset(_keys[r], s) || s.nType == (uint)t) continue;
                s.nType = (uint)t;
                // A failed write stops the loop, and rows already written stay written.
                if (!db.loadAdapter.ModifyLset(_keys[r], s)) return false;
            }
            return true;
        }
    }
}
