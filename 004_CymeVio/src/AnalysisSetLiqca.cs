using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    /// <summary>
    /// Dialog of the LIQCA analysis sets: each set runs its ticked analysis cases in order. The
    /// chosen set can be saved, deleted, written as solver input, or run by the solver.
    /// </summary>
    public class AnalysisSetLiqca : SFormBase
    {
        public uint SelKey { get; set; }
        private ListBox lstSet;
        private TextBox txtName;
        private CheckedListBox lstCase;

        public AnalysisSetLiqca()
        {
            DlgLayout l = new DlgLayout(this, 320);
            lstSet = l.Full(new ListBox(), 90);
            txtName = l.Row("IDS_NAME", new TextBox());
            lstCase = l.Full(new CheckedListBox { CheckOnClick = true }, 110);
            l.Button("IDS_ADD_MODIFY", (s, e) => Save());
            l.Button("IDS_DELETE", (s, e) => Delete());
            l.Button("IDS_CMD_WRITE_INPUT", (s, e) => Run(false));
            l.Button("IDS_RUN", (s, e) => Run(true));
            l.Buttons(this, "IDS_CLOSE");
            lstSet.SelectedIndexChanged += (s, e) => { SelKey = KeyItem.KeyOf(lstSet.SelectedItem); ShowSet(); };
            HelpRequested += DlgLayout.Help;
            ApplyLanguage();
        }

        protected override void ApplyLanguage() { Text = TM._LS("IDS_CMD_RUN_ANALYSIS_LIQCA"); }

        protected override void OnLoad(EventArgs e) { base.OnLoad(e); Data2Dlg(); }

        public override void Data2Dlg()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return;
            uint sel = SelKey, k0;
            uint[] keys;
            lstCase.Items.Clear();
            db.stagAdapter.GetAcasKeyList(out keys);
            T_ACAS_CS a = new T_ACAS_CS();
            foreach (uint k in keys ?? new uint[0]) if (db.stagAdapter.GetAcas(k, a)) lstCase.Items.Add(new KeyItem(k, a.strName));
            lstSet.Items.Clear();
            db.stagAdapter.GetAsetKeyList(out keys);
            T_ASET_CS s = new T_ASET_CS();
            foreach (uint k in keys ?? new uint[0]) if (db.stagAdapter.GetAset(k, s)) lstSet.Items.Add(new KeyItem(k, s.strName));
            k0 = sel;
            for (int i = 0; i < lstSet.Items.Count; i++) if (KeyItem.KeyOf(lstSet.Items[i]) == k0) lstSet.SelectedIndex = i;
            if (lstSet.SelectedIndex < 0) { SelKey = 0; ShowSet(); }
        }

        private void ShowSet()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            T_ASET_CS s = new T_ASET_CS();
            bool exists = SelKey != 0 && db.stagAdapter.GetAset(SelKey, s);
            txtName.Text = exists ? s.strName : "Liqca Set-" + (lstSet.Items.Count + 1);
            for (int i = 0; i < lstCase.Items.Count; i++)
                lstCase.SetItemChecked(i, exists && s.aData.Exists(b => b.AcasK == KeyItem.KeyOf(lstCase.Items[i])));
        }

        private void Save()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return;
            T_ASET_CS s = new T_ASET_CS();
            s.strName = txtName.Text.Trim();
            if (s.strName.Length == 0) { DlgLayout.Error("IDS_CMD_ERR_INPUT_NAME"); return; }
            foreach (object o in lstCase.CheckedItems) s.aData.Add(new T_ASET_BASE_CS { AcasK = KeyItem.KeyOf(o) });
            if (s.aData.Count < 1) { DlgLayout.Error("IDS_CMD_ERR_SELECT_ANAL_CASE"); return; }
            uint key = db.stagAdapter.GetAsetKey(s.strName);
            if (!(key != 0 ? db.stagAdapter.ModifyAset(key, s) : db.stagAdapter.AddAset(s))) { DlgLayout.Error("IDS_CMD_ERR_SAME_NAME"); return; }
            SelKey = db.stagAdapter.GetAsetKey(s.strName);
            Data2Dlg();
        }

        private void Delete()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB() || SelKey == 0) return;
            db.stagAdapter.DelAset(new[] { SelKey });
            SelKey = 0;
            Data2Dlg();
        }

        private void Run(bool run)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return;
            if (SelKey == 0) { DlgLayout.Error("IDS_CMD_ERR_SELECT_ANAL_SET"); return; }
            List<uint> keys = new List<uint> { SelKey };
            Cursor = Cursors.WaitCursor;
            try { if (run) db.mainAdapter.RunDALBETEC(keys); else db.mainAdapter.WriteDALBETECData(keys); }
            finally { Cursor = Cursors.Default; }
            MessageBox.Show(TM._LS(run ? "IDS_CMD_RUN_COMPLETED" : "IDS_CMD_WRITE_COMPLETED"), DBAdapter.GetProductName());
        }
    }
}
