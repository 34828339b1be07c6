/*
 * Marks the picked mesh sets as non-consolidating in a named boundary set. Dlg2Data needs a
 * connected database, a boundary set name and at least one picked mesh set. It then passes the
 * mesh keys, a default T_NCNE_CS and the trimmed name to AddNcneByMesh. Only after that call
 * succeeds are the document selection and the button's own picks cleared.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    /// <summary>
    /// Modeless dialog that marks the picked mesh sets as non-consolidating ground (no excess pore
    /// pressure is built up in their elements) in a boundary set.
    /// </summary>
    public class NonConsolidation : SFormBase
    {
        private ComboBox cmbBndrSet;
        private SelectButton btnSelectMesh;

        public NonConsolidation()
        {
            DlgLayout l = new DlgLayout(this);
            cmbBndrSet = l.SetCombo(false);
            btnSelectMesh = l.Select("IDS_CMD_SELECT_MESHSET", SelectType.MESH);
            l.Buttons(this, "IDS_OK", "IDS_CLOSE", "IDS_APPLY");
            HelpRequested += DlgLayout.Help;
            ApplyLanguage();
        }

        protected override void ApplyLanguage() { Text = TM._LS("IDS_CMD_NON_CONSOLIDATION"); }

        public override bool Dlg2Data()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return false;
            // A name made only of spaces counts as empty.
            if (cmbBndrSet.Text.Trim().Length == 0) return DlgLayout.Error("IDS_CMD_ERR_SELECT_BNDR");
            List<uint> meshes = btnSelectMesh.GetSelectedKeyList();
            if (meshes.Count < 1) return DlgLayout.Error("IDS_CMD_ERR_SELECT_MESHSET");
            // On failure the picks are kept, so the user can retry without selecting the mesh sets
            // again.
            if (!db.bndrAdapter.AddNcneByMesh(meshes, new T_NCNE_CS(), cmbBndrSet.Text.Trim())) return false;
            db.SelectControl.DeselectAll(this);
            btnSelectMesh.DeselectSelectedKeys();
            return true;
        }
    }
}
