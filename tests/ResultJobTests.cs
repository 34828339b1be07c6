/*
 * Runs analyses through the main window and checks their results: the soil design result panes
 * with their grids, and the text of the consolidation report document. Pane finds a docking pane
 * by name and requires it to be visible, docked at the top and not overlapped, so the grid checks
 * read a pane a user could see. ClayGround builds a CONSOLIDATION model with one clay, a meshed
 * ground, the named stages and the Settle case. It also deletes any earlier report at the path it
 * returns, so a test reads only what its own run writes. ReportText strips the cell property
 * blocks, so the assertions match plain HTML text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BCGSoft.ControlBars;
using CymeVio;
using gdbAdapter;
using GTS2D_adp;
using MLib;
using Xunit;
using static GTS2D.Tests.Ui;

namespace GTS2D.Tests
{
    public class ResultJobTests
    {
        // A docking pane of the main window, by its name, as a user sees it: docked at the top with a size,
        // over no other control of the window (so nothing hides it or takes its clicks).
        private static DockingPane Pane(Form main, string name)
        {
            // Disposed panes are skipped, and Single fails if more than one live pane carries the
            // name.
            DockingPane pane = main.Controls.OfType<DockingPane>().Single(p => p.Name == name && !p.IsDisposed);
            Assert.True(pane.Visible && pane.Width > 0 && pane.Height > 0);
            Assert.Equal(DockStyle.Top, pane.Dock);
            // No other visible control of the main window may intersect the pane's bounds.
            Assert.DoesNotContain(main.Controls.Cast<Control>(), c => c != pane && c.Visible && c.Bounds.IntersectsWith(pane.Bounds));
            return pane;
        }

        [Fact]
        public void SoilDesignRunOpensTheSummaryAndEachDesignCasesPaneWithItsLayers()
        {
            Assert.True(Program.OpenProject("SOILDESIGN"));
            DBAdapter db = DBAdapter.GetDocPoint();
            // Two layers of the model: a liquefied sand over a clay that is not.
            Assert.True(db.attrAdapter.AddGmatSoliFluk(1, new T_GMAT_BASE_CS { strName = "Sand", nModel = (uint)D_GMAT_MODEL._SLFK }, new T_GMAT_MODEL_SOLIFLUK_CS { nLayr = 0 }));
            Assert.True(db.attrAdapter.AddGmatSoliFluk(2, new T_GMAT_BASE_CS { strName = "Clay", nModel = (uint)D_GMAT_MODEL._SLFK }, new T_GMAT_MODEL_SOLIFLUK_CS { nLayr = 1 }));
            // Piles has iPrevType 0 and Sheets has 2. Each case then activates one of them by key.
            Assert.True(db.attrAdapter.AddPrev(1, new T_PREV_CS { strPrevSet = "Piles", iPrevType = 0 }));
            Assert.True(db.attrAdapter.AddPrev(2, new T_PREV_CS { strPrevSet = "Sheets", iPrevType = 2 }));
            var compact = new T_ACAS_CS { strName = "Compact", nAnalysisType = (int)D_ANAL_TYPE._SLFD_COMP };
            compact.aActivePrevK.Add(1);
            var steel = new T_ACAS_CS { strName = "Steel", nAnalysisType = (int)D_ANAL_TYPE._SLFD_STEL };
            steel.aActivePrevK.Add(2);
            Assert.True(db.stagAdapter.AddAcas(compact));
            Assert.True(db.stagAdapter.AddAcas(steel));
            using (var main = new MainWindow())
            {
                main.Show();
                // The run dialog is found by its form name. The finally closes it even if PressRun
                // throws.
                main.ExecuteCommand("RUNSOLIDESIGN");
                Form dlg = MFormBase.FindFormByName("RUNSOLIDESIGN");
                try { AnalysisJobTests.PressRun(dlg); }
                finally { dlg.Close(); }
                // The document must be in post mode after the run. DoEvents processes pending
                // window messages before the panes are read.
                Assert.True(db.mainAdapter.IsPostMode());
                Application.DoEvents();

                // The summary lists both design cases; each case's pane shows a row per layer.
                var summary = All<SLFKSummaryGrid>(Pane(main, TM._LS("IDS_SOLI_RESULT_SUMMARY_TABLE"))).Single();
                // Row 1 of the summary holds the case names in columns 4 and 5, in the order the
                // cases were added.
                Assert.Equal(new[] { "Compact", "Steel" }, new[] { summary.Model[1, 4].Text, summary.Model[1, 5].Text });
                var ratios = All<SLFKSummaryRatioGrid>(Pane(main, "Compact")).Single();
                // Layer rows sit at 2 and 3, one for each of the two layers, and both ratios read
                // 0.0000.
                Assert.Equal(new[] { "0.0000", "0.0000" }, new[] { ratios.Model[2, 1].Text, ratios.Model[3, 1].Text });
                Assert.Equal(3, ratios.Model.RowCount);
                var loads = All<SLFKLoadGrid>(Pane(main, "Steel")).Single();
                // Column 2 marks Sand (nLayr 0) as liquefied and Clay (nLayr 1) as not.
                Assert.Equal(new[] { TM._LS("IDS_SOLI_LIQD"), TM._LS("IDS_SOLI_LIQD_NONE") }, new[] { loads.Model[2, 2].Text, loads.Model[3, 2].Text });
                Assert.Equal(3, loads.Model.RowCount);

                // a change of units keeps the tables' size
                int width = loads.Width;
                Driver.WhileOpen<UnitSystem>(() => main.ExecuteCommand("UNITSYSTEM"), u =>
                {
                    // Centimetres are picked and OK is pressed. The width taken before must then
                    // be unchanged.
                    Find<RadioButton>(u, "rdoLengthCm").Checked = true;
                    Find<Button>(u, "btnOK").PerformClick();
                });
                Assert.Equal(width, loads.Width);
            }
        }

        // A CONSOLIDATION model: a clay ground 4 wide and 3 deep, the stages named and a 1D consolidation case
        // "Settle"; the path of its report, not yet written.
        internal static string ClayGround(params string[] stages)
        {
            Assert.True(Program.OpenProject("CONSOLIDATION"));
            DBAdapter db = DBAdapter.GetDocPoint();
            Assert.True(db.attrAdapter.AddGmatMohrC(new List<T_GMAT_BASE_CS> { new T_GMAT_BASE_CS { strName = "Soft clay", nModel = (uint)D_GMAT_MODEL._MOHRC, dCohesion = 12, dFrictionAngle = 25 } },
                new List<T_GMAT_MODEL_MOHRC_CS> { new T_GMAT_MODEL_MOHRC_CS() }));
            // The ground covers x 0 to 4 and y -3 to 0 and is named Ground.
            Assert.True(db.meshAdapter.GridMesh(null, null, new List<double> { 0, 4, 4, 0 }, new List<double> { -3, -3, 0, 0 }, 0, 1, 1, 0, 1, "Ground", true, false, false));
            foreach (string stage in stages) Assert.True(db.stagAdapter.AddStag(new T_STAG_D_CS { strName = stage }));
            Assert.True(db.stagAdapter.AddAcas(new T_ACAS_CS { strName = "Settle", nAnalysisType = (int)D_ANAL_TYPE._CN1D }));
            // The report path is the project's path name followed by an underscore, the localized
            // ConsolReport text and .docx.
            string report = "";
            Assert.True(db.mainAdapter.GetPathName(ref report));
            report += "_" + TM._LSX("ConsolReport") + ".docx";
            // File.Delete does nothing when the file is absent, so a first run needs no guard.
            File.Delete(report);
            return report;
        }

        // The report's text without the cells' layout properties.
        internal static string ReportText(string report)
        {
            // Removes each [DRG_CELL_PROPERTY] block whose body contains no '[' and keeps the text
            // between blocks.
            return Regex.Replace(File.ReadAllText(report), @"\[DRG_CELL_PROPERTY\][^\[]*\[/DRG_CELL_PROPERTY\]", "");
        }

        [Fact]
        public void ConsolidationRunAndReportWritesTheConsolidationReportOfTheSoilColumn()
        {
            string report = ClayGround("Fill", "Load");
            uint stlp = 0;
            // A T_STLP_CS at X = 2 is added and its key comes back in stlp. The report's soil
            // column is then expected under X=2.000m.
            Assert.True(DBAdapter.GetDocPoint().bndrAdapter.AddStlp(new T_STLP_CS { X = 2 }, ref stlp));
            using (var main = new MainWindow())
            {
                main.Show();
                Surface(main, "0,-3", "4,-3", "4,0", "0,0");
                main.ExecuteCommand("RUNANALYSISREPORT");
                Form dlg = MFormBase.FindFormByName("RUNANALYSISREPORT");
                // PressRun returns the run's lines. One of them must end with the localized run
                // report label, the case name Settle and the report path.
                try { Assert.Contains(AnalysisJobTests.PressRun(dlg), l => l.EndsWith(TM._LS("IDS_CMD_RUN_REPORT") + " : Settle - " + report)); }
                finally { dlg.Close(); }
            }
            // The soil column under X = 2: the surface's layer, 3 thick, of the clay, whose strength stays.
            string text = ReportText(report);
            Assert.Contains("X=2.000m", text);
            // the stage settlement rows: each stage, its days and the days so far
            Assert.Contains("<tr><td>Fill</td><td>1</td><td>1</td>", text);
            // Fill and Load take 1 day each, so the cumulative days read 1 and then 2.
            Assert.Contains("<tr><td>Load</td><td>1</td><td>2</td>", text);
            Assert.Contains(TM._LS("IDS_CMD_SPRO_THICKNESS") + "</td><td>3.0000</td>", text);
            Assert.Contains("<td>Default</td><td>Soft clay</td><td></td><td>12.000</td><td>25.000</td><td>12.000</td><td>25.000</td>", text);
        }

        [Fact]
        public void UnstagedConsolidationReportHoldsTheCaseItsSoilColumnsAndSettlements()
        {
            string report = ClayGround();
            using (var main = new MainWindow())
            {
                main.Show();
                Surface(main, "0,-3", "4,-3", "4,0", "0,0");
                // Two settlement locations, no DEFINESTAGE.
                Form pos = Open(main, "DEFINECALCULATIONPOSITIONS");
                foreach (string x in new[] { "1", "3" })
                {
                    All<UnitText>(pos).Single().Text = x;
                    ButtonByText(pos, "IDS_ADD").PerformClick();
                }
                pos.Close();
                // RUNANALYSIS opens the form named RUNANALYSISREPORT. The same form is pressed
                // again after RUNREPORT, and that second press writes the report.
                main.ExecuteCommand("RUNANALYSIS");
                Form dlg = MFormBase.FindFormByName("RUNANALYSISREPORT");
                try
                {
                    AnalysisJobTests.PressRun(dlg);
                    main.ExecuteCommand("RUNREPORT");
                    AnalysisJobTests.PressRun(dlg);
                }
                finally { dlg.Close(); }
            }
            string text = ReportText(report);
            // chapter2 runs from the IDS_DGN_CONSOL_STABILITY heading to the first
            // class="contents" marker, so the marker must come after the heading.
            int at = text.IndexOf(TM._LS("IDS_DGN_CONSOL_STABILITY") + "</span></h1>");
            string chapter2 = text.Substring(at, text.IndexOf("class=\"contents\"") - at);
            Assert.Contains(". Settle</span></h2>", chapter2);
            foreach (string x in new[] { "X=1.000m", "X=3.000m" }) Assert.Contains(x, chapter2);
            // Under each: the clay layer 3 thick and its total settlement; the layer's strength also at the end of the unstaged result.
            Assert.Equal(2, Regex.Matches(chapter2, TM._LS("IDS_CMD_SPRO_THICKNESS") + "</td><td>3.0000</td>").Count);
            Assert.Equal(2, Regex.Matches(chapter2, TM._LS("IDS_POST_CN1D_TOTAL_SETTLE") + "</td><td>0.0000</td>").Count);
            Assert.Contains("<td>Default</td><td>Soft clay</td><td></td><td>12.000</td><td>25.000</td><td>12.000</td><td>25.000</td><td>12.000</td><td>25.000</td>", chapter2);
        }

        [Fact]
        public void SoilDesignRunShowsTheOutOfPlaneShearTabOnlyForAConsolidationNotLaidOutAsAGrid()
        {
            Assert.True(Program.OpenProject("SOILDESIGN"));
            DBAdapter db = DBAdapter.GetDocPoint();
            Assert.True(db.attrAdapter.AddGmatSoliFluk(1, new T_GMAT_BASE_CS { strName = "Sand", nModel = (uint)D_GMAT_MODEL._SLFK }, new T_GMAT_MODEL_SOLIFLUK_CS()));
            // consolidation countermeasures of the grid layout (nType 0) and of another (1), a case each
            foreach (uint k in new uint[] { 1, 2 })
            {
                // Key 1 gets nType 0, the grid layout, and key 2 gets nType 1. Each is measure
                // type 1 with SproK pointing to its own property.
                Assert.True(db.attrAdapter.AddSproSlfdCons(k, new T_SPRO_D_CS { strName = "P" + k, nElemType = (uint)D_CMD.SPRO_SLFD_CONS }, new T_SPRO_SLFD_CONS_CS { nType = k - 1 }));
                Assert.True(db.attrAdapter.AddPrev(k, new T_PREV_CS { strPrevSet = "P" + k, iPrevType = 1, SproK = k }));
                // Key 1's case is named Grid and key 2's Wall, and these are the names the result
                // panes are looked up by.
                var cons = new T_ACAS_CS { strName = k == 1 ? "Grid" : "Wall", nAnalysisType = (int)D_ANAL_TYPE._SLFD_CLSD };
                cons.aActivePrevK.Add(k);
                Assert.True(db.stagAdapter.AddAcas(cons));
            }
            using (var main = new MainWindow())
            {
                main.Show();
                main.ExecuteCommand("RUNSOLIDESIGN");
                Form dlg = MFormBase.FindFormByName("RUNSOLIDESIGN");
                try { AnalysisJobTests.PressRun(dlg); }
                finally { dlg.Close(); }
                Application.DoEvents();

                string outOfPlane = TM._LS("IDS_SOIL_RESULT_TABLE_POUT_SHEER");
                // Tabs are matched by their localized text on each pane's single TabControl.
                Assert.DoesNotContain(outOfPlane, All<TabControl>(Pane(main, "Grid")).Single().TabPages.Cast<TabPage>().Select(p => p.Text));
                Assert.Contains(outOfPlane, All<TabControl>(Pane(main, "Wall")).Single().TabPages.Cast<TabPage>().Select(p => p.Text));
            }
        }
    }
}
