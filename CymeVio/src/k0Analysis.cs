/*
 * Builds one nonlinear analysis case from a trimmed name and the ticked mesh, boundary and load
 * sets. The constructor fills the three lists once from the connected model, through
 * AnalysisCaseDetailLiqca.FillSets. Dlg2Data reads the ticks back with ReadSets and adds the case
 * through the stage adapter. It reports an empty name, an untick mesh list or a failed add with a
 * message and returns that message's result.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    /// <summary>
    /// Dialog that makes the K0 (initial ground stress) analysis case: the ticked mesh sets and
    /// boundary sets are active and the self weight load sets are applied in one nonlinear step.
    /// </summary>
    public class k0Analysis : SFormBase
    {
        private TextBox txtName;
        private CheckedListBox lstMesh, lstBset, lstLset;

        public k0Analysis()
        {
            DlgLayout l = new DlgLayout(this, 320);
            txtName = l.Row("IDS_NAME", new TextBox { Text = "K0 Analysis" });
            lstMesh = l.Row("IDS_MESH_SET", new CheckedListBox { CheckOnClick = true }, 80);
            lstBset = l.Row("IDS_BOUNDARY_SET", new CheckedListBox { CheckOnClick = true }, 80);
            lstLset = l.Row("IDS_LOAD_SET", new CheckedListBox { CheckOnClick = true }, 80);
            l.Buttons(this, "IDS_OK", "IDS_CLOSE");
            HelpRequested += DlgLayout.Help;
            ApplyLanguage();
            // Filled in the constructor; with no connected model the three lists stay empty.
            Data2Dlg();
        }

        protected override void ApplyLanguage() { Text = TM._LS("IDS_CMD_K0_ANALYSIS"); }

        public override void Data2Dlg()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return;
            AnalysisCaseDetailLiqca.FillSets(db, lstMesh, lstBset, lstLset, null);
        }

        public override bool Dlg2Data()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return false;
            T_ACAS_CS a = new T_ACAS_CS();
            a.strName = txtName.Text.Trim();
            if (a.strName.Length == 0) return DlgLayout.Error("IDS_CMD_ERR_INPUT_NAME");
            a.nAnalysisType = (int)D_ANAL_TYPE._NONL;
            AnalysisCaseDetailLiqca.ReadSets(a, lstMesh, lstBset, lstLset);
            // Only mesh sets are required; boundary and load lists may be left unticked.
            if (a.aActiveMeshK.Count < 1) return DlgLayout.Error("IDS_CMD_ERR_SELECT_MESHSET");
            // Any failed add is reported as a name already in use.
            return db.stagAdapter.AddAcas(a) || DlgLayout.Error("IDS_CMD_ERR_SAME_NAME");
        }
    }
}
