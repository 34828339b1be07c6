/*
 * Meshes the picked curves with a regular pattern. InitCtrls fills the material list and proposes
 * a fresh mesh set name from the model. Dlg2Data checks that curves are picked, the element size
 * is positive and a set name is given. It then packs these into mesh options, taking the material
 * key from the selected KeyItem, and asks the model to mesh. After success it clears the pick and
 * proposes the next name, so repeated Apply presses make new sets. KeyItem pairs a key with
 * display text, so combo boxes show names and hand back keys.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    /// <summary>
    /// Modeless dialog that meshes the picked closed curves with a regular pattern (quadrilateral
    /// or triangle) of the given element size into a new or named mesh set.
    /// </summary>
    public class PatternMesh : SFormBase
    {
        protected SelectButton btnSelectCurves;
        protected ComboBox cmbType;
        protected UnitText edtSize;
        protected ComboBox cmbGmat;
        protected TextBox txtMeshSet;
        /// <summary>
        /// Mesher id written into the options; a derived dialog can override it to send another
        /// value.
        /// </summary>
        protected virtual uint Mesher { get { return 1; } }

        public PatternMesh()
        {
            DlgLayout l = new DlgLayout(this);
            btnSelectCurves = l.Select("IDS_CMD_SELECT_CURVE", SelectType.CURVE);
            // Item order matters: index 0 is quadrilateral and 1 is triangle, and Dlg2Data passes
            // the index as the mesh type.
            cmbType = l.Combo("IDS_CMD_MESH_TYPE", "IDS_CMD_MESH_QUAD", "IDS_CMD_MESH_TRI");
            edtSize = l.Num("IDS_CMD_MESH_ELEM_SIZE", D_UNITSYS._LENGTH, 1.0);
            cmbGmat = l.Row("IDS_GROUND_MATERIAL", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
            txtMeshSet = l.Row("IDS_MESH_SET", new TextBox());
            l.Buttons(this, "IDS_OK", "IDS_CLOSE", "IDS_APPLY");
            HelpRequested += DlgLayout.Help;
            ApplyLanguage();
            InitCtrls();
        }

        protected override void ApplyLanguage() { Text = TM._LS("IDS_CMD_PATTERN_MESH"); }

        public override void InitCtrls()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            // Without a connected model, the material list and set name stay empty.
            if (!db.isConnectDB()) return;
            FillGmat(db, cmbGmat);
            txtMeshSet.Text = db.meshAdapter.GetNewMeshSet();
        }

        /// <summary>Lists the ground materials as "key : name" items whose Tag is the key (0 = none).</summary>
        internal static void FillGmat(DBAdapter db, ComboBox cmb)
        {
            cmb.Items.Clear();
            // Key 0 stands for no material and is the first item on every refill.
            cmb.Items.Add(new KeyItem(0, TM._LS("IDS_NONE")));
            uint[] keys, models;
            db.attrAdapter.GetGmatKeyList(out keys, out models);
            T_GMAT_BASE_CS g = new T_GMAT_BASE_CS();
            foreach (uint k in keys ?? new uint[0])
                if (db.attrAdapter.GetGmatBase(k, g)) cmb.Items.Add(new KeyItem(k, k + " : " + g.strName));
            // Preselects the first real material when one exists, otherwise the none entry; e.g.
            // two materials select index 1.
            cmb.SelectedIndex = cmb.Items.Count > 1 ? 1 : 0;
        }

        public override bool Dlg2Data()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return false;
            List<uint> curves = btnSelectCurves.GetSelectedKeyList();
            // Each check returns the result of DlgLayout.Error and stops before anything is
            // written.
            if (curves.Count < 1) return DlgLayout.Error("IDS_CMD_ERR_SELECT_CURVE");
            if (edtSize.GetValue() <= 0) return DlgLayout.Error("IDS_CMD_ERR_ELEM_SIZE");
            if (txtMeshSet.Text.Trim().Length == 0) return DlgLayout.Error("IDS_CMD_ERR_MESH_SET_NAME");
            T_MESH_OPT opt = new T_MESH_OPT();
            opt.nMesher = Mesher;
            opt.nMeshType = (uint)cmbType.SelectedIndex;
            opt.dElementSize = edtSize.GetValue();
            // The none entry, or no selection at all, gives key 0.
            opt.PropertyKey = KeyItem.KeyOf(cmbGmat.SelectedItem);
            opt.strMeshSetName = txtMeshSet.Text.Trim();
            // The returned node and element lists are not read here. On failure the pick stays, so
            // the user can retry.
            if (!db.meshAdapter.AutoMesh(curves.ToArray(), null, opt, new List<T_NODE_CS>(), new List<T_ELEM_CS>())) return DlgLayout.Error("IDS_CMD_ERR_MESH");
            db.SelectControl.DeselectAll(this);
            btnSelectCurves.DeselectSelectedKeys();
            // A new name is proposed only after success, so the next Apply does not reuse the set
            // just made.
            txtMeshSet.Text = db.meshAdapter.GetNewMeshSet();
            return true;
        }
    }

    /// <summary>A list item that carries a model key.</summary>
    internal sealed class KeyItem
    {
        public readonly uint Key;
        public readonly string Name;
        public KeyItem(uint key, string name) { Key = key; Name = name; }
        public override string ToString() { return Name; }
        /// <summary>
        /// Anything that is not a KeyItem, including null, maps to key 0.
        /// </summary>
        public static uint KeyOf(object item) { KeyItem k = item as KeyItem; return k == null ? 0 : k.Key; }
        public static void Select(ComboBox c, uint key)
        {
            // Selects the first item with the key; when none matches, the selection is left as it
            // was.
            for (int i = 0; i < c.Items.Count; i++) if (KeyOf(c.Items[i]) == key) { c.SelectedIndex = i; return; }
        }
    }
}
