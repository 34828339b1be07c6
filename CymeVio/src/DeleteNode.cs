using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    /// <summary>
    /// Modeless dialog that deletes the picked nodes together with the elements built on them;
    /// OK deletes and closes, Apply deletes and keeps the dialog open for another pick.
    /// </summary>
    public class DeleteNode : SFormBase
    {
        private SelectButton btnSelectNodes;

        public DeleteNode()
        {
            DlgLayout l = new DlgLayout(this);
            btnSelectNodes = l.Select("IDS_CMD_SELECT_NODE", SelectType.NODE);
            l.Buttons(this, "IDS_OK", "IDS_CLOSE", "IDS_APPLY");
            HelpRequested += DlgLayout.Help;
            ApplyLanguage();
        }

        protected override void ApplyLanguage() { Text = TM._LS("IDS_CMD_DELETE_NODE"); }

        /// <summary>Elements that use any of the nodes.</summary>
        internal static List<uint> ElemsOnNodes(DBAdapter db, ICollection<uint> nodes)
        {
            HashSet<uint> set = new HashSet<uint>(nodes);
            List<uint> elems = new List<uint>();
            uint[] keys;
            db.meshAdapter.GetElemKeyList(out keys);
            T_ELEM_CS el = new T_ELEM_CS();
            foreach (uint k in keys ?? new uint[0])
                if (db.meshAdapter.GetElem(k, el) && el.aNodeK != null && el.aNodeK.Any(set.Contains)) elems.Add(k);
            return elems;
        }

        public override bool Dlg2Data()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return false;
            List<uint> nodes = btnSelectNodes.GetSelectedKeyList();
            if (nodes.Count < 1) return DlgLayout.Error("IDS_CMD_ERR_SELECT_NODE");
            if (!db.meshAdapter.DelNode(nodes.ToArray())) return DlgLayout.Error("IDS_CMD_ERR_DELETE_NODE");
            db.SelectControl.DeselectAll(this);
            btnSelectNodes.DeselectSelectedKeys();
            return true;
        }
    }
}
