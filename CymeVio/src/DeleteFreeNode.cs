/*
 * Finds the nodes that no element references, either among all mesh nodes or among the picked
 * ones, and shows their count and selects them in the view. Find runs from the Find button and
 * again inside Dlg2Data, so deletion works on a freshly computed set rather than the one shown
 * earlier. Dlg2Data then deletes that set through the mesh adapter and clears the selection and
 * the count label.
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
    /// Modeless dialog that finds the free nodes (used by no element) of the whole model or of the
    /// picked nodes, shows how many there are and selects them in the view, and deletes them.
    /// </summary>
    public class DeleteFreeNode : SFormBase
    {
        private RadioButton rdoAll, rdoSelected;
        private SelectButton btnSelectNodes;
        private Label lblCount;

        public DeleteFreeNode()
        {
            DlgLayout l = new DlgLayout(this);
            rdoAll = l.Full(new RadioButton { Text = TM._LS("IDS_ALL"), Checked = true }, 21);
            rdoSelected = l.Full(new RadioButton { Text = TM._LS("IDS_SELECTED") }, 21);
            btnSelectNodes = l.Select("IDS_CMD_SELECT_NODE", SelectType.NODE);
            l.Button("IDS_FIND", (s, e) => Find());
            lblCount = l.Full(new Label(), 18);
            l.Buttons(this, "IDS_OK", "IDS_CLOSE", "IDS_APPLY");
            // The pick button is usable only while "Selected" is checked; the next line disables
            // it at start because "All" begins checked.
            rdoSelected.CheckedChanged += (s, e) => btnSelectNodes.Enabled = rdoSelected.Checked;
            btnSelectNodes.Enabled = false;
            HelpRequested += DlgLayout.Help;
            ApplyLanguage();
        }

        protected override void ApplyLanguage() { Text = TM._LS("IDS_CMD_DELETE_FREE_NODE"); }

        private uint[] Find()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return new uint[0];
            uint[] all;
            db.meshAdapter.GetNodeKeyList(out all);
            // A null node list counts as empty, so the search then finds nothing.
            IEnumerable<uint> cand = rdoSelected.Checked ? btnSelectNodes.GetSelectedKeyList() : (IEnumerable<uint>)(all ?? new uint[0]);
            HashSet<uint> used = new HashSet<uint>();
            uint[] elems;
            db.meshAdapter.GetElemKeyList(out elems);
            T_ELEM_CS el = new T_ELEM_CS();
            // Elements that fail to load or have no node list add nothing to the used set; one
            // element object is reused for every lookup.
            foreach (uint k in elems ?? new uint[0])
                if (db.meshAdapter.GetElem(k, el) && el.aNodeK != null) used.UnionWith(el.aNodeK);
            // For example, candidates {3,5,5,8} with used {5} give {3,8}; Distinct drops keys
            // picked twice.
            uint[] free = cand.Where(k => !used.Contains(k)).Distinct().ToArray();
            lblCount.Text = string.Format("{0} : {1}", TM._LS("IDS_CMD_FREE_NODE_NUM"), free.Length);
            // Clearing first leaves only the free nodes selected, or nothing when none are found.
            db.SelectControl.DeselectAll(this);
            if (free.Length > 0) db.SelectControl.AddSelect(this, free, SelectType.NODE);
            return free;
        }

        public override bool Dlg2Data()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return false;
            uint[] free = Find();
            if (free.Length < 1) return DlgLayout.Error("IDS_CMD_NO_FREE_NODE");
            // On a failed delete, the selection and the count label are left as they are.
            if (!db.meshAdapter.DelNode(free)) return false;
            db.SelectControl.DeselectAll(this);
            lblCount.Text = string.Empty;
            return true;
        }
    }
}
