/*
 * Edits one LIQCA analysis case: its name, one of four analysis types, the mesh, boundary and load
 * sets it activates, and its analysis control. OnLoad calls Data2Dlg, which reads the case when
 * SelKey is nonzero, fills the set lists and loads the base and LIQCA control records into the
 * fields. The control button edits copies of those records and keeps them only on OK. Dlg2Data
 * checks the name and mesh sets, sets the base control type from the analysis type, then modifies
 * the case under SelKey or adds a new one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    /// <summary>
    /// Dialog of a LIQCA analysis case: name, analysis kind (static, dynamic, each with seepage)
    /// and the active mesh, boundary and load sets. SelKey opens an existing case; 0 makes a new one.
    /// The analysis-control button opens AnlaysisControlLiqca on the case's type; its values are kept with the case.
    /// </summary>
    public class AnalysisCaseDetailLiqca : SFormBase
    {
        public uint SelKey { get; set; }
        private TextBox txtName;
        private ComboBox cmbType;
        private CheckedListBox lstMesh, lstBset, lstLset;
        private T_ACTL_BASE_CS _baseActl = new T_ACTL_BASE_CS();
        private T_ACTL_LIQCA_CS _liqcaActl = new T_ACTL_LIQCA_CS();
        /// <summary>
        /// Index i of cmbType stands for s_types[i], so the combo labels in the constructor must
        /// stay in this order.
        /// </summary>
        private static readonly D_ANAL_TYPE[] s_types = { D_ANAL_TYPE._LIQC_STC, D_ANAL_TYPE._LIQC_DYN, D_ANAL_TYPE._LIQC_STC_SEEP, D_ANAL_TYPE._LIQC_DYN_SEEP };

        public AnalysisCaseDetailLiqca()
        {
            DlgLayout l = new DlgLayout(this, 320);
            txtName = l.Row("IDS_NAME", new TextBox());
            cmbType = l.Combo("IDS_ANALYSIS_TYPE", "IDS_LIQCA_STATIC", "IDS_LIQCA_DYNAMIC", "IDS_LIQCA_STATIC_SEEP", "IDS_LIQCA_DYNAMIC_SEEP");
            lstMesh = l.Row("IDS_MESH_SET", new CheckedListBox { CheckOnClick = true }, 80);
            lstBset = l.Row("IDS_BOUNDARY_SET", new CheckedListBox { CheckOnClick = true }, 80);
            lstLset = l.Row("IDS_LOAD_SET", new CheckedListBox { CheckOnClick = true }, 80);
            // Row returns the button it placed, so the Click handler is attached to it directly.
            l.Row("IDS_CMD_ANALCASEDETAIL_ANAL_CTRL", new Button { Name = "btnAnalCtrl", Text = "..." }, 23).Click += btnAnalCtrl_Click;
            l.Buttons(this, "IDS_OK", "IDS_CANCEL");
            HelpRequested += DlgLayout.Help;
            ApplyLanguage();
        }

        protected override void ApplyLanguage() { Text = TM._LS("IDS_CMD_ANALYSIS_CASE"); }

        protected override void OnLoad(EventArgs e) { base.OnLoad(e); Data2Dlg(); }

        /// <summary>Lists the mesh, boundary and load sets, ticking those the case (if any) has active.</summary>
        internal static void FillSets(DBAdapter db, CheckedListBox mesh, CheckedListBox bset, CheckedListBox lset, T_ACAS_CS a)
        {
            uint[] keys;
            mesh.Items.Clear(); bset.Items.Clear(); lset.Items.Clear();
            db.meshAdapter.GetMeshKeyList(out keys);
            T_MESH_CS m = new T_MESH_CS();
            // With no case every set is ticked, so a new case starts with all sets active. For an
            // existing case only its active keys are ticked. A set whose record cannot be read is
            // not listed.
            foreach (uint k in keys ?? new uint[0]) if (db.meshAdapter.GetMesh(k, m)) mesh.Items.Add(new KeyItem(k, m.strName), a == null || a.aActiveMeshK.Contains(k));
            db.bndrAdapter.GetBsetKeyList(out keys);
            T_BSET_CS b = new T_BSET_CS();
            foreach (uint k in keys ?? new uint[0]) if (db.bndrAdapter.GetBset(k, b)) bset.Items.Add(new KeyItem(k, b.strName), a == null || a.aActiveBsetK.Contains(k));
            db.loadAdapter.GetLsetKeyList(out keys);
            T_LSET_CS s = new T_LSET_CS();
            foreach (uint k in keys ?? new uint[0]) if (db.loadAdapter.GetLset(k, s)) lset.Items.Add(new KeyItem(k, s.strName), a == null || a.aActiveLsetK.Contains(k));
        }

        internal static void ReadSets(T_ACAS_CS a, CheckedListBox mesh, CheckedListBox bset, CheckedListBox lset)
        {
            // The three lists are replaced rather than appended to, so unticked sets drop out of
            // the case.
            a.aActiveMeshK = new List<uint>(); a.aActiveBsetK = new List<uint>(); a.aActiveLsetK = new List<uint>();
            foreach (object o in mesh.CheckedItems) a.aActiveMeshK.Add(KeyItem.KeyOf(o));
            foreach (object o in bset.CheckedItems) a.aActiveBsetK.Add(KeyItem.KeyOf(o));
            foreach (object o in lset.CheckedItems) a.aActiveLsetK.Add(KeyItem.KeyOf(o));
        }

        public override void Data2Dlg()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return;
            T_ACAS_CS a = new T_ACAS_CS();
            // A nonzero key whose case cannot be read is treated like a new case.
            bool exists = SelKey != 0 && db.stagAdapter.GetAcas(SelKey, a);
            txtName.Text = exists ? a.strName : "Liqca Case";
            // A stored type missing from s_types gives IndexOf -1, which Math.Max turns into index
            // 0, the static type.
            cmbType.SelectedIndex = exists ? Math.Max(0, Array.IndexOf(s_types, (D_ANAL_TYPE)a.nAnalysisType)) : 0;
            FillSets(db, lstMesh, lstBset, lstLset, exists ? a : null);
            if (exists)
            {
                // For a new case the control fields keep their newly constructed records.
                db.stagAdapter.GetActlBase(SelKey, _baseActl, null, null);
                db.stagAdapter.GetActlLiqca(SelKey, _liqcaActl);
            }
        }

        /// <summary>Opens the analysis control of the chosen type on copies of the case's control; OK takes them back.</summary>
        private void btnAnalCtrl_Click(object sender, EventArgs e)
        {
            using (AnlaysisControlLiqca dlg = new AnlaysisControlLiqca())
            {
                dlg.SetInitPos(MLib.MFormBaseInitPos.CENTER, 0, 0);
                // SelectedIndex is -1 when nothing is chosen, and Math.Max maps that to the first
                // type.
                dlg.AnalType = (uint)s_types[Math.Max(0, cmbType.SelectedIndex)];
                // The dialog works on clones, so Cancel leaves the case's control records as they
                // were.
                dlg.ActlBaseData = RecordCopy.Clone(_baseActl);
                dlg.ActlData = RecordCopy.Clone(_liqcaActl);
                if (dlg.ShowDialog(this) != DialogResult.OK) return;
                _baseActl = dlg.ActlBaseData;
                _liqcaActl = dlg.ActlData;
            }
        }

        public override bool Dlg2Data()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return false;
            T_ACAS_CS a = new T_ACAS_CS();
            // Reading the existing case first keeps its other fields when it is modified.
            if (SelKey != 0) db.stagAdapter.GetAcas(SelKey, a);
            a.strName = txtName.Text.Trim();
            if (a.strName.Length == 0) return DlgLayout.Error("IDS_CMD_ERR_INPUT_NAME");
            a.nAnalysisType = (int)s_types[Math.Max(0, cmbType.SelectedIndex)];
            ReadSets(a, lstMesh, lstBset, lstLset);
            // Boundary and load sets may be left empty, but at least one mesh set must be ticked.
            if (a.aActiveMeshK.Count < 1) return DlgLayout.Error("IDS_CMD_ERR_SELECT_MESHSET");
            uint actl1 = 0, actl2 = 0, actl3 = 0;
            // Of the control types returned, only the first is used, as the base control's type.
            db.stagAdapter.Convert2ActlTypeByAcasType(a.nAnalysisType, ref actl1, ref actl2, ref actl3);
            _baseActl.nActlType = actl1;
            bool ok = SelKey != 0 ? db.stagAdapter.ModifyAcas(SelKey, a, _baseActl, _liqcaActl) : db.stagAdapter.AddAcas(a, _baseActl, _liqcaActl);
            // A failed add or modify is reported with the same-name message.
            return ok || DlgLayout.Error("IDS_CMD_ERR_SAME_NAME");
        }
    }
}
