/*
 * Lists each picked node's X and Z coordinates, in the current length unit, and the elements that
 * use it, in a read-only text box. Dlg2Data reads the node keys from the select button and builds
 * the whole text. It replaces the box contents in one assignment, so each Query shows only the
 * latest pick.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    /// <summary>Modeless dialog that shows the coordinates of the picked nodes and the elements that use them.</summary>
    public class QueryNode : SFormBase
    {
        private SelectButton btnSelectNodes;
        private TextBox txtResult;

        public QueryNode()
        {
            DlgLayout l = new DlgLayout(this);
            btnSelectNodes = l.Select("IDS_CMD_SELECT_NODE", SelectType.NODE);
            txtResult = l.Full(new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical }, 160);
            // The first of the two buttons is relabelled from Apply to Query, so the dialog's
            // apply path runs Dlg2Data but never edits the model.
            l.Buttons(this, "IDS_APPLY", "IDS_CLOSE")[0].Text = TM._LS("IDS_QUERY");
            HelpRequested += DlgLayout.Help;
            ApplyLanguage();
        }

        protected override void ApplyLanguage() { Text = TM._LS("IDS_CMD_QUERY_NODE"); }

        /// <summary>Writes the query result; nothing in the model changes.</summary>
        public override bool Dlg2Data()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return false;
            List<uint> nodes = btnSelectNodes.GetSelectedKeyList();
            if (nodes.Count < 1) return DlgLayout.Error("IDS_CMD_ERR_SELECT_NODE");
            string unit = cAdapter.GetCurLengthString();
            StringBuilder sb = new StringBuilder();
            // One node record is reused for every key, and GetNode fills it in place.
            T_NODE_CS n = new T_NODE_CS();
            foreach (uint k in nodes)
            {
                // A key the mesh adapter cannot read is skipped with no line and no message, so a
                // pick of only unreadable nodes ends with an empty box and a true return.
                if (!db.meshAdapter.GetNode(k, n)) continue;
                // G6 keeps six significant digits; for example, 12.3456789 prints as 12.3457 and
                // 1234567 prints as 1.23457E+06.
                sb.AppendFormat(CultureInfo.CurrentCulture, "{0} {1}: X = {2:G6}, Z = {3:G6} [{4}]\r\n", TM._LS("IDS_NODE"), k, n.x, n.z, unit);
                // The element list is asked for one node at a time, so each node's line lists only
                // the elements that use that node.
                sb.AppendLine("  " + TM._LS("IDS_ELEMENT") + ": " + string.Join(", ", DeleteNode.ElemsOnNodes(db, new[] { k })));
            }
            txtResult.Text = sb.ToString();
            return true;
        }
    }
}
