/*
 * Builds one new mesh set per ground material from either every element in the model or the
 * elements of the picked mesh sets. Dlg2Data groups the element keys by ground material key and
 * skips elements it cannot read or whose material key is 0. For each group it adds a mesh set
 * named from the prefix plus the material name, with a numeric suffix added while that name is
 * taken. Each new set holds the group's elements and the union of their nonzero node keys.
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
    /// Modeless dialog that makes one mesh set per ground material from the elements of the picked
    /// mesh sets (or of the whole model), named after the material.
    /// </summary>
    public class MatlMeshSet : SFormBase
    {
        private RadioButton rdoAll, rdoSelected;
        private SelectButton btnSelectMesh;
        private TextBox txtPrefix;

        public MatlMeshSet()
        {
            DlgLayout l = new DlgLayout(this);
            rdoAll = l.Full(new RadioButton { Text = TM._LS("IDS_ALL"), Checked = true }, 21);
            rdoSelected = l.Full(new RadioButton { Text = TM._LS("IDS_MESH_SET") }, 21);
            btnSelectMesh = l.Select("IDS_CMD_SELECT_MESHSET", SelectType.MESH);
            txtPrefix = l.Row("IDS_PREFIX", new TextBox());
            l.Buttons(this, "IDS_OK", "IDS_CLOSE", "IDS_APPLY");
            btnSelectMesh.Enabled = false;
            // Picking mesh sets is only possible while the mesh-set option is checked, and
            // Dlg2Data reads the picks only in that case.
            rdoSelected.CheckedChanged += (s, e) => btnSelectMesh.Enabled = rdoSelected.Checked;
            HelpRequested += DlgLayout.Help;
            ApplyLanguage();
        }

        protected override void ApplyLanguage() { Text = TM._LS("IDS_CMD_MATL_MESH_SET"); }

        public override bool Dlg2Data()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return false;
            uint[] elems;
            if (rdoSelected.Checked)
            {
                List<uint> meshes = btnSelectMesh.GetSelectedKeyList(), list;
                if (meshes.Count < 1) return DlgLayout.Error("IDS_CMD_ERR_SELECT_MESHSET");
                db.meshAdapter.GetElemKeyListByMeshK(meshes, out list);
                // A null list becomes empty, so the dialog then ends with the no-material error
                // below.
                elems = (list ?? new List<uint>()).ToArray();
            }
            else db.meshAdapter.GetElemKeyList(out elems);

            Dictionary<uint, List<uint>> byGmat = new Dictionary<uint, List<uint>>();
            // One element buffer is reused for every GetElem call, so its fields hold only the
            // last element read.
            T_ELEM_CS el = new T_ELEM_CS();
            foreach (uint k in elems ?? new uint[0])
            {
                // Unreadable elements and elements without a ground material (key 0) go into no
                // group.
                if (!db.meshAdapter.GetElem(k, el) || el.GmatK == 0) continue;
                if (!byGmat.ContainsKey(el.GmatK)) byGmat[el.GmatK] = new List<uint>();
                byGmat[el.GmatK].Add(k);
            }
            if (byGmat.Count == 0) return DlgLayout.Error("IDS_CMD_ERR_NO_GMAT_ELEM");

            T_GMAT_BASE_CS g = new T_GMAT_BASE_CS();
            foreach (KeyValuePair<uint, List<uint>> p in byGmat)
            {
                // For prefix "L_" and material "Clay" the base name is "L_Clay". If the material
                // lookup fails, the key is used instead, giving a name such as "L_7".
                string first = txtPrefix.Text + (db.attrAdapter.GetGmatBase(p.Key, g) ? g.strName : p.Key.ToString()), name = first;
                // If "L_Clay" is taken, the loop tries "L_Clay-2", "L_Clay-3" and so on. NameUsed
                // rereads the mesh list on each try, so sets added earlier in this loop also
                // count.
                for (int i = 2; NameUsed(db, name); i++) name = first + "-" + i;
                T_MESH_CS m = new T_MESH_CS();
                m.strName = name;
                db.meshAdapter.GetMeshNewColor(ref m.nLineColor, ref m.nFaceColor);
                m.aElemK = p.Value;
                HashSet<uint> nodes = new HashSet<uint>();
                // Nodes shared by several elements are kept once, and zero node keys are dropped.
                foreach (uint e in p.Value) if (db.meshAdapter.GetElem(e, el)) nodes.UnionWith(el.aNodeK.Where(n => n != 0));
                m.aNodeK = nodes.ToList();
                uint key = 0;
                db.meshAdapter.AddMesh(m, ref key);
            }
            db.SelectControl.DeselectAll(this);
            return true;
        }

        /// <summary>
        /// Compares names exactly and case-sensitively. When the adapter returns no key list, every
        /// name counts as free.
        /// </summary>
        private static bool NameUsed(DBAdapter db, string name)
        {
            uint[] keys;
            db.meshAdapter.GetMeshKeyList(out keys);
            T_MESH_CS m = new T_MESH_CS();
            return (keys ?? new uint[0]).Any(k => db.meshAdapter.GetMesh(k, m) && m.strName == name);
        }
    }
}
