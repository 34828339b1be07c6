using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    /// <summary>Dialog that gives the typed 2D elements (and the elements of the checked mesh sets) a ground material.</summary>
    public class AssignGmatDlg : SFormBase
    {
        private ComboBox cmbGmat;
        // The dispatcher shows the dialog modally, so nothing can be picked in the view or typed on the command
        // line while it is open: the element keys are typed here ("1 2 5to8") and the mesh sets checked in a list.
        private TextBox txtElems;
        private CheckedListBox lstMesh;

        public AssignGmatDlg()
        {
            DlgLayout l = new DlgLayout(this);
            cmbGmat = l.Row("IDS_GROUND_MATERIAL", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
            txtElems = l.Row("IDS_CMD_SELECT_ELEMENT", new TextBox { Name = "txtElems" });
            l.Full(new Label { Text = TM._LS("IDS_CMD_SELECT_MESHSET") }, 15);
            lstMesh = l.Full(new CheckedListBox { Name = "lstMesh", CheckOnClick = true }, 80);
            l.Buttons(this, "IDS_OK", "IDS_CANCEL", "IDS_APPLY");
            HelpRequested += DlgLayout.Help;
            ApplyLanguage();
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return;
            PatternMesh.FillGmat(db, cmbGmat);
            uint[] meshes;
            db.meshAdapter.GetMeshKeyList(out meshes);
            T_MESH_CS m = new T_MESH_CS();
            foreach (uint k in meshes ?? new uint[0]) if (db.meshAdapter.GetMesh(k, m)) lstMesh.Items.Add(new KeyItem(k, m.strName));
        }

        protected override void ApplyLanguage() { Text = TM._LS("IDS_CMD_ASSIGN_GMAT"); }

        public override bool Dlg2Data()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return false;
            uint gmat = KeyItem.KeyOf(cmbGmat.SelectedItem);
            if (gmat == 0) return DlgLayout.Error("IDS_CMD_ERR_SELECT_GMAT");
            List<uint> elems = new List<uint>(), inMesh;
            if (txtElems.Text.Trim() != "" && !SelectCtrl.ParseKeys(txtElems.Text, elems)) return DlgLayout.Error("IDS_CMD_ERR_SELECT_ELEM");
            List<uint> meshes = new List<uint>();
            foreach (object item in lstMesh.CheckedItems) meshes.Add(KeyItem.KeyOf(item));
            if (meshes.Count > 0 && db.meshAdapter.GetElemKeyListByMeshK(meshes, out inMesh)) elems.AddRange(inMesh);
            if (elems.Count < 1) return DlgLayout.Error("IDS_CMD_ERR_SELECT_ELEM");
            if (!db.meshAdapter.AssignGmat(elems, gmat)) return false;
            txtElems.Text = "";
            foreach (int i in new List<int>(lstMesh.CheckedIndices.Cast<int>())) lstMesh.SetItemChecked(i, false);
            return true;
        }
    }
}
