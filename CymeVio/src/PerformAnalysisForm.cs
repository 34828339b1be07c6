using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    /// <summary>
    /// The run window of the RUNANALYSIS / RUNREPORT commands: lists the analysis sets (or, when
    /// the model has none, the analysis cases), hands the ticked ones to the solver (FLIP for the
    /// FLIP projects, DALBETEC otherwise), which writes the solver input, runs the solver and reads
    /// its results back, and shows the progress and the end of each run. The run type decides
    /// whether the analysis, the design report (from the results read back), or both are done.
    /// In CONSOLIDATION the design report is the consolidation report (ReportConsolidation).
    /// </summary>
    public class PerformAnalysisForm : SFormBase
    {
        private RunType _runType;
        private readonly bool _onlyReportModBlock;
        private CheckedListBox lstCases;
        private ProgressBar prgRun;
        private ListBox lstLog;
        private Button btnRun;

        /// <summary>0 = analysis/design, 1 = design by slip surface, 2 = design report with reinforcement.</summary>
        public int RunState { get; set; }

        public PerformAnalysisForm(RunType runType, bool onlyReportModBlock)
        {
            _runType = runType;
            _onlyReportModBlock = onlyReportModBlock;
            DlgLayout l = new DlgLayout(this, 320);
            lstCases = l.Full(new CheckedListBox { CheckOnClick = true }, 140);
            l.Button("IDS_SELECT_ALL", (s, e) => { for (int i = 0; i < lstCases.Items.Count; i++) lstCases.SetItemChecked(i, true); });
            prgRun = l.Full(new ProgressBar(), 18);
            lstLog = l.Full(new ListBox { HorizontalScrollbar = true }, 110);
            btnRun = l.Buttons(this, "IDS_APPLY", "IDS_CLOSE")[0];
            btnRun.Text = TM._LS("IDS_RUN");
            HelpRequested += DlgLayout.Help;
            ApplyLanguage();
        }

        protected override void ApplyLanguage()
        {
            Text = TM._LS(_runType == RunType.AnalysisOnly ? "IDS_CMD_RUN_ANALYSIS" : _runType == RunType.DesignOnly ? "IDS_CMD_RUN_REPORT" : "IDS_CMD_RUN_ANALYSIS_REPORT");
        }

        public void ChangeRunType(RunType runType)
        {
            _runType = runType;
            ApplyLanguage();
        }

        protected override void OnLoad(EventArgs e) { base.OnLoad(e); Data2Dlg(); }

        private bool UsesAset(DBAdapter db) { uint[] k; return db.stagAdapter.GetAsetKeyList(out k) > 0; }

        public override void Data2Dlg()
        {
            lstCases.Items.Clear();
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return;
            uint[] keys;
            if (UsesAset(db))
            {
                db.stagAdapter.GetAsetKeyList(out keys);
                T_ASET_CS a = new T_ASET_CS();
                foreach (uint k in keys) if (db.stagAdapter.GetAset(k, a)) lstCases.Items.Add(new KeyItem(k, a.strName), true);
            }
            else
            {
                db.stagAdapter.GetAcasKeyList(out keys);
                T_ACAS_CS a = new T_ACAS_CS();
                foreach (uint k in keys ?? new uint[0]) if (db.stagAdapter.GetAcas(k, a)) lstCases.Items.Add(new KeyItem(k, a.strName), true);
            }
        }

        private void Log(string text)
        {
            lstLog.Items.Add(DateTime.Now.ToString("HH:mm:ss") + "  " + text);
            lstLog.TopIndex = lstLog.Items.Count - 1;
            lstLog.Refresh();
        }

        /// <summary>
        /// The design report of a case, made from the results read back for it: per step its time and
        /// stage, the node and element counts and the largest displacement. Written as
        /// "&lt;program&gt;_&lt;case key&gt;_report.txt" in the project folder; fails when the case has no results.
        /// </summary>
        private static string WriteReport(DBAdapter db, KeyItem c, string program)
        {
            PostResult r = db.postAdapter.GetResult(c.Name);
            if (r == null) throw new InvalidOperationException(TM._LS("IDS_CMD_RUN_NO_RESULT"));
            string folder = "";
            db.mainAdapter.GetDBPath(ref folder);
            string file = System.IO.Path.Combine(folder, program + "_" + c.Key + "_report.txt");
            using (System.IO.StreamWriter w = new System.IO.StreamWriter(file, false))
            {
                w.WriteLine("# " + program + " design report");
                w.WriteLine("CASE " + r.nAnalType + " " + r.strName);
                foreach (ResultFile.Step st in r.aStep)
                {
                    double max = 0;
                    foreach (double[] v in st.Node.Values) max = Math.Max(max, Math.Sqrt(v[0] * v[0] + (v.Length > 1 ? v[1] * v[1] : 0)));
                    w.WriteLine(string.Format(System.Globalization.CultureInfo.InvariantCulture, "STEP {0} {1} {2} NODES {3} ELEMS {4} MAXDISP {5:G6}",
                        st.ID, st.Time, st.StagName.Length > 0 ? st.StagName : "-", st.Node.Count, st.Elem.Count, max));
                }
            }
            return file;
        }

        /// <summary>
        /// The consolidation report (ReportConsolidation, on the options of GetDcon) of the results read back,
        /// once the case has results; its file is returned. Fails when the case has none or no report is written.
        /// </summary>
        private static string WriteConsolidationReport(DBAdapter db, KeyItem c)
        {
            if (db.postAdapter.GetResult(c.Name) == null) throw new InvalidOperationException(TM._LS("IDS_CMD_RUN_NO_RESULT"));
            ReportConsolidation report = new ReportConsolidation();
            report.Write();
            if (report._strRptPath.Length == 0 || !System.IO.File.Exists(report._strRptPath)) throw new InvalidOperationException(TM._LS("IDS_CMD_RUN_NO_RESULT"));
            return report._strRptPath;
        }

        /// <summary>Runs the ticked cases one after the other; the window stays open to show the log.</summary>
        public override bool Dlg2Data()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return false;
            List<KeyItem> cases = new List<KeyItem>();
            foreach (object o in lstCases.CheckedItems) cases.Add((KeyItem)o);
            if (cases.Count < 1) return DlgLayout.Error("IDS_CMD_ERR_SELECT_ANAL_CASE");

            uint module = 0, type = 0;
            db.mainAdapter.GetCurProjModule(ref module, ref type);
            bool flip = module == (uint)MALResultDbInfo.MAL_INF_USE_PROJ_MOD_GRD && type == (uint)MALResultDbInfo.MAL_INF_USE_PROJ_TYP_3CLAY;
            // CONSOLIDATION has the report of its own; the other modules have the text report.
            bool csol = module == (uint)D_PGM_MODULE_TYPE._CONSOLIDATION;
            btnRun.Enabled = false;
            lstLog.Items.Clear();
            prgRun.Maximum = cases.Count;
            prgRun.Value = 0;
            int failed = 0;
            Cursor = Cursors.WaitCursor;
            try
            {
                foreach (KeyItem c in cases)
                {
                    List<uint> key = new List<uint> { c.Key };
                    try
                    {
                        if (_runType != RunType.DesignOnly)
                        {
                            Log(TM._LS("IDS_CMD_RUN_START") + " : " + c.Name);
                            if (flip) db.mainAdapter.RunFLIP(key); else db.mainAdapter.RunDALBETEC(key);
                        }
                        if (_runType != RunType.AnalysisOnly)
                        {
                            string report = csol ? WriteConsolidationReport(db, c) : WriteReport(db, c, flip ? "FLIP" : "DALBETEC");
                            Log(TM._LS(_onlyReportModBlock ? "IDS_CMD_RUN_REPORT_MOD" : "IDS_CMD_RUN_REPORT") + " : " + c.Name + " - " + report);
                        }
                        Log(TM._LS("IDS_CMD_RUN_END") + " : " + c.Name);
                    }
                    catch (Exception ex)
                    {
                        failed++;
                        Log(TM._LS("IDS_CMD_RUN_FAIL") + " : " + c.Name + " - " + ex.Message);
                    }
                    prgRun.Value++;
                    prgRun.Refresh();
                }
            }
            finally
            {
                Cursor = Cursors.Default;
                btnRun.Enabled = true;
            }
            Log(string.Format("{0} ({1}/{2})", TM._LS(failed == 0 ? "IDS_CMD_RUN_COMPLETED" : "IDS_CMD_RUN_FAIL"), cases.Count - failed, cases.Count));
            db.mainAdapter.Redraw();
            return failed == 0;
        }
    }
}
