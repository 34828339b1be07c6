using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GTS2D_adp;

namespace CymeVio
{
    /// <summary>Dialog that gives the picked 2D elements (or the elements of the picked mesh sets) a ground material.</summary>
    public class AssignGmatDlg : SFormBase
    {
        private ComboBox cmbGmat;
        private SelectButton btnSelectElems, btnSelectMesh;

        public AssignGmatDlg()
        {
            DlgLayout l = new DlgLayout(this);
            cmbGmat = l.Row("IDS_GROUND_MATERIAL", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
            btnSelectElems = l.Select("IDS_CMD_SELECT_ELEMENT", SelectType.ELEMENT);
            btnSelectMesh = l.Select("IDS_CMD_SELECT_MESHSET", SelectType.MESH);
            l.Buttons(this, "IDS_OK", "IDS_CANCEL", "IDS_APPLY");
            HelpRequested += DlgLayout.Help;
            ApplyLanguage();
            DBAdapter db = DBAdapter.GetDocPoint();
            if (db.isConnectDB()) PatternMesh.FillGmat(db, cmbGmat);
        }

        protected override void ApplyLanguage() { Text = TM._LS("IDS_CMD_ASSIGN_GMAT"); }

        public override bool Dlg2Data()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return false;
            uint gmat = KeyItem.KeyOf(cmbGmat.SelectedItem);
            if (gmat == 0) return DlgLayout.Error("IDS_CMD_ERR_SELECT_GMAT");
            List<uint> elems = btnSelectElems.GetSelectedKeyList(), inMesh;
            List<uint> meshes = btnSelectMesh.GetSelectedKeyList();
            if (meshes.Count > 0 && db.meshAdapter.GetElemKeyListByMeshK(meshes, out inMesh)) elems.AddRange(inMesh);
            if (elems.Count < 1) return DlgLayout.Error("IDS_CMD_ERR_SELECT_ELEM");
            if (!db.meshAdapter.AssignGmat(elems, gmat)) return false;
            db.SelectControl.DeselectAll(this);
            btnSelectElems.DeselectSelectedKeys();
            btnSelectMesh.DeselectSelectedKeys();
            return true;
        }
    }
}
