/*
 * Builds a list and an edit area with DlgLayout. Loading, adding, modifying and deleting each go
 * through the boundary adapter, and every successful change reloads the whole list from the model
 * through Data2Dlg. Each list item keeps its position key in Tag, which the Modify button, Delete
 * and the selection handler read back.
 */
using System;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    /// <summary>
    /// Modeless dialog of the consolidation module that lists the calculation positions (the X
    /// sections where the one-dimensional settlement is computed and reported) and adds, modifies
    /// or deletes one; a picked node gives its X.
    /// </summary>
    public class CalculationPositions : SFormBase
    {
        private ListView lstPos;
        private UnitText edtX;
        private CheckBox chkCalc;
        private SelectButton btnSelectNode;

        public CalculationPositions()
        {
            DlgLayout l = new DlgLayout(this);
            lstPos = l.List(150, "IDS_NO", "X", "IDS_CMD_CALCULATE");
            lstPos.MultiSelect = false;
            btnSelectNode = l.Select("IDS_CMD_SELECT_NODE", SelectType.NODE, false);
            edtX = l.Num("X", D_UNITSYS._LENGTH, 0);
            chkCalc = l.Check("IDS_CMD_CALCULATE", true);
            l.Button("IDS_ADD", (s, e) => Save(0));
            // Modify saves under the key of the selected row and does nothing when no row is
            // selected. Add passes 0, which Save treats as a request for a new record.
            l.Button("IDS_MODIFY", (s, e) => { if (lstPos.SelectedItems.Count > 0) Save((uint)lstPos.SelectedItems[0].Tag); });
            l.Button("IDS_DELETE", (s, e) => Delete());
            l.Buttons(this, "IDS_CLOSE");
            // Clearing the selection gives key 0, which ShowItem ignores, so the edit fields keep
            // their last values.
            lstPos.SelectedIndexChanged += (s, e) => ShowItem(lstPos.SelectedItems.Count > 0 ? (uint)lstPos.SelectedItems[0].Tag : 0);
            btnSelectNode.SelectedKeyListChanged += (s, e) => TakeNodeX();
            HelpRequested += DlgLayout.Help;
            ApplyLanguage();
        }

        protected override void ApplyLanguage() { Text = TM._LS("IDS_CMD_DEFINE_CALCULATION_POSITIONS"); }

        protected override void OnLoad(EventArgs e) { base.OnLoad(e); Data2Dlg(); }

        public override void Data2Dlg()
        {
            lstPos.Items.Clear();
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return;
            uint[] keys;
            db.bndrAdapter.GetStlpKeyList(out keys);
            T_STLP_CS p = new T_STLP_CS();
            // A null key array counts as empty, and keys the adapter cannot read are skipped. X is
            // shown with up to six significant digits, so 12.3456789 appears as 12.3457.
            foreach (uint k in keys ?? new uint[0])
            {
                if (!db.bndrAdapter.GetStlp(k, p)) continue;
                ListViewItem it = lstPos.Items.Add(k.ToString());
                it.SubItems.Add(p.X.ToString("G6"));
                it.SubItems.Add(TM._LS(p.bCalc ? "IDS_YES" : "IDS_NO"));
                it.Tag = k;
            }
        }

        private void ShowItem(uint key)
        {
            T_STLP_CS p = new T_STLP_CS();
            if (key == 0 || !DBAdapter.GetDocPoint().bndrAdapter.GetStlp(key, p)) return;
            edtX.SetValue(p.X);
            chkCalc.Checked = p.bCalc;
        }

        private void TakeNodeX()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            T_NODE_CS n = new T_NODE_CS();
            foreach (uint k in btnSelectNode.GetSelectedKeyList())
                if (db.meshAdapter.GetNode(k, n)) { edtX.SetValue(n.x); break; }
        }

        private void Save(uint key)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return;
            T_STLP_CS p = new T_STLP_CS();
            p.X = edtX.GetValue();
            p.bCalc = chkCalc.Checked;
            // AddStlp writes the new key back through ref. A false result from either call is
            // reported with the same-position error.
            bool ok = key == 0 ? db.bndrAdapter.AddStlp(p, ref key) : db.bndrAdapter.ModifyStlp(key, p);
            if (!ok) { DlgLayout.Error("IDS_CMD_ERR_SAME_POSITION"); return; }
            // Picks are cleared only after a successful save, and then the list is rebuilt.
            btnSelectNode.DeselectSelectedKeys();
            db.SelectControl.DeselectAll(this);
            Data2Dlg();
        }

        private void Delete()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB() || lstPos.SelectedItems.Count == 0) return;
            // Only the first selected row is deleted; MultiSelect is off, so that is the one
            // selected row.
            db.bndrAdapter.DelStlp(new[] { (uint)lstPos.SelectedItems[0].Tag });
            Data2Dlg();
        }
    }
}
