/*
 * Checks the model when it opens and again on each Check press. It reads the node and element
 * keys, then walks the elements to collect the nodes they use and those lacking an attribute. The
 * counts and findings go into the read-only box, and the selection is replaced by the offending
 * elements and nodes. The result is true only when elements exist, none lacks its attribute, no
 * node is free and at least one analysis case exists. The stage count is shown but not checked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    /// <summary>
    /// Dialog that checks the model before an analysis: nodes and elements exist, every 2D element
    /// has a ground material and every 1D element a property, no node is free, and stages and
    /// analysis cases are defined. It lists what it finds and selects the offending items.
    /// </summary>
    public class PreAnalysis : SFormBase
    {
        private TextBox txtResult;

        public PreAnalysis()
        {
            DlgLayout l = new DlgLayout(this, 380);
            txtResult = l.Full(new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical }, 220);
            l.Buttons(this, "IDS_APPLY", "IDS_CLOSE")[0].Text = TM._LS("IDS_CHECK");
            HelpRequested += DlgLayout.Help;
            ApplyLanguage();
            Dlg2Data();
        }

        protected override void ApplyLanguage() { Text = TM._LS("IDS_CMD_PRE_ANALYSIS"); }

        public override bool Dlg2Data()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return false;
            StringBuilder sb = new StringBuilder();
            uint[] nodes, elems, k;
            db.meshAdapter.GetNodeKeyList(out nodes);
            db.meshAdapter.GetElemKeyList(out elems);
            // Null key lists are treated as empty, so the counts show 0.
            nodes = nodes ?? new uint[0]; elems = elems ?? new uint[0];
            List<uint> noAttr = new List<uint>();
            HashSet<uint> used = new HashSet<uint>();
            T_ELEM_CS el = new T_ELEM_CS();
            foreach (uint e in elems)
            {
                // An unreadable element is skipped: it is not reported and its nodes are not
                // marked as used.
                if (!db.meshAdapter.GetElem(e, el)) continue;
                used.UnionWith(el.aNodeK);
                // Types up to the 2D constant are checked for a ground material key, higher types
                // for a property key. A key of 0 means unassigned.
                if ((el.nType <= T_ELEM_CS._D_ELEM_TYPE_2D ? el.GmatK : el.SproK) == 0) noAttr.Add(e);
            }
            // A node is free when no readable element references it; e.g. nodes 1–5 with elements
            // using 1–4 leaves 5 free.
            List<uint> free = nodes.Where(n => !used.Contains(n)).ToList();
            sb.AppendLine(TM._LS("IDS_NODE") + " : " + nodes.Length);
            sb.AppendLine(TM._LS("IDS_ELEMENT") + " : " + elems.Length);
            if (elems.Length == 0) sb.AppendLine("  " + TM._LS("IDS_CMD_PREANAL_NO_ELEM"));
            if (noAttr.Count > 0) sb.AppendLine("  " + TM._LS("IDS_CMD_PREANAL_NO_ATTR") + " : " + string.Join(", ", noAttr));
            if (free.Count > 0) sb.AppendLine("  " + TM._LS("IDS_CMD_PREANAL_FREE_NODE") + " : " + string.Join(", ", free));
            // Only the count returned by GetAcasKeyList is used.
            int stages = db.stagAdapter.GetStagCount(), cases = db.stagAdapter.GetAcasKeyList(out k);
            sb.AppendLine(TM._LS("IDS_STAGE") + " : " + stages);
            sb.AppendLine(TM._LS("IDS_ANALYSIS_CASE") + " : " + cases);
            if (cases == 0) sb.AppendLine("  " + TM._LS("IDS_CMD_PREANAL_NO_ACAS"));
            bool ok = elems.Length > 0 && noAttr.Count == 0 && free.Count == 0 && cases > 0;
            sb.AppendLine(TM._LS(ok ? "IDS_CMD_PREANAL_OK" : "IDS_CMD_PREANAL_WARNING"));
            txtResult.Text = sb.ToString();
            // The old selection is cleared first, so only the findings stay selected.
            db.SelectControl.DeselectAll(this);
            if (noAttr.Count > 0) db.SelectControl.AddSelect(this, noAttr, SelectType.ELEMENT);
            if (free.Count > 0) db.SelectControl.AddSelect(this, free, SelectType.NODE);
            return ok;
        }
    }
}
