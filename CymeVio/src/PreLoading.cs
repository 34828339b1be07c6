/*
 * Builds an analysis set from a grid of analysis cases. Data2Dlg adds one row per readable case
 * and stores its key in the row's Tag. Dlg2Data turns each ticked Use row, in grid order, into a
 * set entry whose bInitDisp comes from the third column. The set is saved under the typed name,
 * replacing a set of that name or adding a new one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    /// <summary>
    /// Dialog that makes a pre-loading analysis set: the ticked analysis cases run in order, and the
    /// displacements of the pre-loading cases (ticked in the second column) are cleared before the
    /// next case starts.
    /// </summary>
    public class PreLoading : SFormBase
    {
        protected TextBox txtName;
        protected DataGridView grid;

        public PreLoading()
        {
            DlgLayout l = new DlgLayout(this, 360);
            txtName = l.Row("IDS_NAME", new TextBox { Text = "Pre-Loading" });
            // Users cannot add or delete rows, so the entry order is the case key order.
            grid = l.Full(new DataGridView { AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill }, 200);
            grid.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = TM._LS("IDS_USE"), FillWeight = 20 });
            grid.Columns.Add("name", TM._LS("IDS_ANALYSIS_CASE"));
            // Dlg2Data reads cells by index: 0 is Use, 1 is the read-only case name, 2 is the
            // pre-loading flag.
            grid.Columns[1].ReadOnly = true;
            grid.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = TM._LS("IDS_CMD_PRELOADING"), FillWeight = 30 });
            l.Buttons(this, "IDS_OK", "IDS_CLOSE", "IDS_APPLY");
            HelpRequested += DlgLayout.Help;
            ApplyLanguage();
            Data2Dlg();
        }

        protected override void ApplyLanguage() { Text = TM._LS("IDS_CMD_PRELOADING"); }

        public override void Data2Dlg()
        {
            grid.Rows.Clear();
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return;
            uint[] keys;
            db.stagAdapter.GetAcasKeyList(out keys);
            T_ACAS_CS a = new T_ACAS_CS();
            foreach (uint k in keys ?? new uint[0])
                if (db.stagAdapter.GetAcas(k, a)) grid.Rows[grid.Rows.Add(false, a.strName, false)].Tag = k;
        }

        public override bool Dlg2Data()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return false;
            // Commits a checkbox still in edit, so a tick just clicked is counted.
            grid.EndEdit();
            T_ASET_CS s = new T_ASET_CS();
            s.strName = txtName.Text.Trim();
            if (s.strName.Length == 0) return DlgLayout.Error("IDS_CMD_ERR_INPUT_NAME");
            foreach (DataGridViewRow r in grid.Rows)
                if (Convert.ToBoolean(r.Cells[0].Value))
                    s.aData.Add(new T_ASET_BASE_CS { AcasK = (uint)r.Tag, bInitDisp = Convert.ToBoolean(r.Cells[2].Value) });
            if (s.aData.Count < 1) return DlgLayout.Error("IDS_CMD_ERR_SELECT_ANAL_CASE");
            // Key 0 means no set has this name, so the set is added; otherwise the existing set is
            // modified. Any failure is reported as a duplicate name.
            uint old = db.stagAdapter.GetAsetKey(s.strName);
            if (!(old != 0 ? db.stagAdapter.ModifyAset(old, s) : db.stagAdapter.AddAset(s))) return DlgLayout.Error("IDS_CMD_ERR_SAME_NAME");
            return true;
        }
    }
}
