/*
 * Dialog that picks drain nodes from the selected nodes by a centre-to-centre spacing along X.
 * Dlg2Data reads each picked node's X, sorts the nodes, and greedily keeps every node at least one
 * spacing past the last one kept. It then adds a drain boundary with the typed total head to those
 * nodes, under the boundary set named in the combo. It is laid out by DlgLayout, whose OK and
 * Apply buttons run Dlg2Data.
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
    /// Dialog that places vertical drains at a centre-to-centre spacing: from the picked nodes, those
    /// at least the spacing apart along X (from the leftmost) get a drain boundary with the given
    /// total head, in a boundary set.
    /// </summary>
    public class DrainCTC : SFormBase
    {
        private ComboBox cmbBndrSet;
        private SelectButton btnSelectNodes;
        private UnitText edtCtc, edtHead;
        private Label lblCount;

        public DrainCTC()
        {
            DlgLayout l = new DlgLayout(this);
            cmbBndrSet = l.SetCombo(false);
            btnSelectNodes = l.Select("IDS_CMD_SELECT_NODE", SelectType.NODE);
            edtCtc = l.Num("IDS_CMD_DRAIN_CTC", D_UNITSYS._LENGTH, 1.0);
            edtHead = l.Num("IDS_CMD_TOTAL_HEAD", D_UNITSYS._LENGTH, 0.0);
            lblCount = l.Full(new Label(), 18);
            l.Buttons(this, "IDS_OK", "IDS_CLOSE", "IDS_APPLY");
            HelpRequested += DlgLayout.Help;
            ApplyLanguage();
        }

        protected override void ApplyLanguage() { Text = TM._LS("IDS_CMD_DEFINE_DRAIN_CTC"); }

        public override bool Dlg2Data()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return false;
            // Any non-blank name is accepted, so a new set name can be typed.
            if (cmbBndrSet.Text.Trim().Length == 0) return DlgLayout.Error("IDS_CMD_ERR_SELECT_BNDR");
            double ctc = edtCtc.GetValue();
            // A zero or negative spacing is refused before any node is read.
            if (ctc <= 0) return DlgLayout.Error("IDS_CMD_ERR_INVALID_VALUE");
            T_NODE_CS n = new T_NODE_CS();
            List<KeyValuePair<uint, double>> xs = new List<KeyValuePair<uint, double>>();
            // Keys whose node cannot be read are dropped silently; only X is kept, so Y plays no
            // part in the spacing.
            foreach (uint k in btnSelectNodes.GetSelectedKeyList()) if (db.meshAdapter.GetNode(k, n)) xs.Add(new KeyValuePair<uint, double>(k, n.x));
            if (xs.Count < 1) return DlgLayout.Error("IDS_CMD_ERR_SELECT_NODE");
            List<uint> drains = new List<uint>();
            // Starting at double.MinValue makes the leftmost node always a drain.
            double next = double.MinValue;
            // For example, with a spacing of 1 and X of 0, 0.4, 1.0, 1.7 and 2.1, the kept nodes
            // are 0, 1.0 and 2.1. The tolerance of 1e-9 times the spacing lets a node at exactly
            // one spacing count despite rounding.
            foreach (KeyValuePair<uint, double> p in xs.OrderBy(p => p.Value))
                if (p.Value >= next - 1e-9 * ctc) { drains.Add(p.Key); next = p.Value + ctc; }
            T_DRAN_CS d = new T_DRAN_CS();
            d.dTotalHead = edtHead.GetValue();
            d.nObjectType = 2;   // nodes (DRAININGCONDITION's object types are 0 element edges, 1 elements)
            // If the add fails, it returns false without a message and leaves the selection for
            // another try.
            if (!db.bndrAdapter.AddDran(drains, d, cmbBndrSet.Text.Trim())) return false;
            // Shows how many of the picked nodes became drains.
            lblCount.Text = TM._LS("IDS_CMD_DRAIN_NUM") + " : " + drains.Count;
            db.SelectControl.DeselectAll(this);
            // Both the global selection and the button's own keys are cleared, so Apply starts the
            // next pick from nothing.
            btnSelectNodes.DeselectSelectedKeys();
            return true;
        }
    }
}
