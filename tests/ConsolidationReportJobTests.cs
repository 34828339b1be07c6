/*
 * Tests of the consolidation report written as HTML. ResultJobTests.ClayGround prepares the
 * project and returns the report path. Each test draws a 4 by 3 surface, reaches results either by
 * running the analysis or by importing a hand-written result file, and then searches the report
 * text for expected cells. The temporary folder, the database path and the run window are restored
 * or closed in finally blocks, so a failing step does not leave them changed for later tests.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CymeVio;
using CymeVio.Model.Attributes.Drain_Property;
using gdbAdapter;
using GTS2D_adp;
using MLib;
using Xunit;
using static GTS2D.Tests.Ui;

namespace GTS2D.Tests
{
    public class ConsolidationReportJobTests
    {
        [Fact]
        public void ConsolidationReportWritesTheValuesOfTheDrainChangedOnTheLocationsSurface()
        {
            string report = ResultJobTests.ClayGround();
            DBAdapter db = DBAdapter.GetDocPoint();
            using (var main = new MainWindow())
            {
                main.Show();
                Surface(main, "0,-3", "4,-3", "4,0", "0,0");
                // A sand drain of diameter 0.05 and permeability 0.002 on surface 1, in the set the case takes.
                Driver.WhileOpen<DrainPropertyForm>(() => main.ExecuteCommand("DRAINPROPERTY"), dlg =>
                {
                    TypeName(dlg, "Sand");
                    All<ComboBox>(dlg).First().Text = TM._LS("IDS_CMD_SD");
                    // Row 2 of the spec grid takes the diameter and row 3 the permeability, both
                    // in value column 2.
                    TypeCell(All<DrainSpecGrid>(dlg).Single(), 2, 2, "0.05");
                    TypeCell(All<DrainSpecGrid>(dlg).Single(), 3, 2, "0.002");
                    // A count of 0 means Add raised no message box, so the property was accepted.
                    Assert.Equal(0, CountingMessages(() => ButtonByText(dlg, "IDS_ADD").PerformClick()));
                });
                Form change = Open(main, "CHANGEDRAINPROPERTY1D");
                // The change is made in the boundary set named Drains, and the drain is then
                // assigned to surface 1 by the typed selection.
                Find<Control>(change, "cmbBndrSet").Text = "Drains";
                Find<SelectButton>(change, "btnSelectSurface").Checked = true;
                main.CommandLine.Execute("1");
                Accept(Find<Button>(change, "btnOK"));
                uint[] cases;
                db.stagAdapter.GetAcasKeyList(out cases);
                Driver.WhileOpen<AnalysisCaseDetail>(() => main.ExecuteCommand("ANALYSISCASEDETAIL " + cases.Single()), dlg =>
                {
                    // Every boundary set goes into the case, so the Drains set takes part in the
                    // analysis.
                    Find<Button>(dlg, "btnAllBset").PerformClick();
                    Find<Button>(dlg, "btnOK").PerformClick();
                });
                Form pos = Open(main, "DEFINECALCULATIONPOSITIONS");
                // The single position box takes X = 2, the middle of the 4-wide surface, where the
                // report table is expected.
                All<UnitText>(pos).Single().Text = "2";
                ButtonByText(pos, "IDS_ADD").PerformClick();
                pos.Close();
                main.ExecuteCommand("RUNANALYSIS");
                Form run = MFormBase.FindFormByName("RUNANALYSISREPORT");
                try
                {
                    // The same run window serves both passes: first the analysis, then the report
                    // after RUNREPORT switches it over.
                    AnalysisJobTests.PressRun(run);
                    main.ExecuteCommand("RUNREPORT");
                    AnalysisJobTests.PressRun(run);
                }
                finally { run.Close(); }
            }
            // The drain table under X = 2: the drain's diameter and permeability.
            string text = ResultJobTests.ReportText(report);
            // The diameter typed as 0.05 is expected in four-decimal form, right after the closing
            // italic label cell.
            Assert.Contains(TM._LS("IDS_DGN_EQUIVALENT_DIA_F") + "</i></td><td>0.0500", text);
            Assert.Contains(TM._LS("IDS_DGN_DPRO_KW") + "</i></td><td>0.002", text);
            Assert.Contains("- " + TM._LS("IDS_CMD_DPRO_QUAD") + " arrangement, effective diameter de = 1.128xd</i>", text);
        }
        [Fact]
        public void StageSettlementRowsOfAnImportedResultGiveWhatIsLeftToSettle()
        {
            string report = ResultJobTests.ClayGround("Fill", "Load");
            DBAdapter db = DBAdapter.GetDocPoint();
            uint[] gmats, models;
            db.attrAdapter.GetGmatKeyList(out gmats, out models);
            // A GUID without dashes gives each run its own import folder.
            string dir = Path.Combine(Path.GetTempPath(), "gts2d-cn1d-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string folder = "";
            // The current database path is kept so that the finally block can put it back after
            // the import.
            Assert.True(db.mainAdapter.GetDBPath(ref folder));
            using (var main = new MainWindow())
            {
                main.Show();
                Surface(main, "0,-3", "4,-3", "4,0", "0,0");
                Form pos = Open(main, "DEFINECALCULATIONPOSITIONS");
                All<UnitText>(pos).Single().Text = "2";
                ButtonByText(pos, "IDS_ADD").PerformClick();
                pos.Close();
                // The case's result of two stages: the top settles 0.030, then 0.100 in all.
                uint[] stlps;
                db.bndrAdapter.GetStlpKeyList(out stlps);
                // The settlement location key followed by 1 prefixes both the CN1D line and each
                // CN1DRES line.
                string layer = stlps.Single() + " 1 ";
                string result = "CASE 9 Settle\nCN1D " + layer + gmats.Single() + " 3\n";
                // Two steps, Fill and Load, each write every mesh node with a vertical value of
                // -0.03 and -0.1 respectively, followed by one CN1DRES line.
                foreach (string[] step in new[] { new[] { "1 1 Fill", "-0.03" }, new[] { "2 2 Load", "-0.1" } })
                    result += "STEP " + step[0] + "\n" + string.Concat(NodeKeys(db).Select(n => "NODE " + n + " 0 " + step[1] + "\n")) + "CN1DRES " + layer + "0 0 0 12 25\n";
                File.WriteAllText(Path.Combine(dir, "settle.gres"), result);
                db.mainAdapter.SetDBPath(dir); // the folder picker opens at the project folder
                try
                {
                    // AnswerImport handles the message boxes that the import raises while the
                    // result file is added and accepted.
                    Driver.WhileOpen<ResultFileImport>(() => main.ExecuteCommand("IMPORTGNP"), dlg => CountingMessages(() =>
                    {
                        Find<Button>(dlg, "btnAddFlip").PerformClick();
                        Find<Button>(dlg, "btnOK").PerformClick();
                    }, AnswerImport));
                }
                finally { db.mainAdapter.SetDBPath(folder); Directory.Delete(dir, true); }
                main.ExecuteCommand("RUNREPORT");
                Form run = MFormBase.FindFormByName("RUNANALYSISREPORT");
                try { AnalysisJobTests.PressRun(run); }
                finally { run.Close(); }
            }
            // Each stage: its days, the days so far, its settlement, degree and the settlement still to come.
            string text = ResultJobTests.ReportText(report);
            // The final settlement is 0.100, so Fill's 0.030 is 30.000 percent with 0.070 still to
            // come, and Load reaches 0.100, 100.000 percent with 0.000 left; the negative node
            // values appear as positive settlements.
            Assert.Contains("<tr><td>Fill</td><td>1</td><td>1</td><td>0.030</td><td>30.000</td><td>0.070</td></tr>", text);
            Assert.Contains("<tr><td>Load</td><td>1</td><td>2</td><td>0.100</td><td>100.000</td><td>0.000</td></tr>", text);
        }

        [Fact]
        public void ConsolidationReportWritesItsTextInThePreferredFontAndGivesTheUnitsBack()
        {
            string report = ResultJobTests.ClayGround("Fill", "Load");
            DBAdapter db = DBAdapter.GetDocPoint();
            uint stlp = 0;
            // The settlement location at X = 2 is added straight through the adapter instead of
            // through the positions dialog.
            Assert.True(db.bndrAdapter.AddStlp(new T_STLP_CS { X = 2 }, ref stlp));
            var before = new D_UNIT_INDEX(true);
            // The current unit index is captured before the report, to compare against it
            // afterwards.
            Assert.True(db.mainAdapter.GetUnitIndexCurrent(ref before));
            string font;
            using (var main = new MainWindow())
            {
                main.Show();
                Surface(main, "0,-3", "4,-3", "4,0", "0,0");
                // OK stores the report font the preference shows (the default font).
                Driver.WhileOpen<Preference>(() => main.ExecuteCommand("PREFERENCE"), dlg => Find<Button>(dlg, "btnOK").PerformClick());
                // A stored preference that writes the report in N and mm.
                var p = new T_PREFERENCE_CS();
                db.mainAdapter.GetPreference(p);
                font = p.Report.Text.strFontName;
                // Only the output unit changes; the font name was read from the same stored
                // preference.
                p.Report.nOutputUnit = 1;
                db.mainAdapter.SetPreference(p, true);
                main.ExecuteCommand("RUNANALYSISREPORT");
                Form run = MFormBase.FindFormByName("RUNANALYSISREPORT");
                try { AnalysisJobTests.PressRun(run); }
                finally { run.Close(); }
            }
            // The report's style must name the font that the preference holds.
            Assert.Contains("font-family:'" + font + "'", File.ReadAllText(report));
            var after = new D_UNIT_INDEX(true);
            Assert.True(db.mainAdapter.GetUnitIndexCurrent(ref after));
            // Running the report in other output units must leave the base force and length units
            // as they were.
            Assert.Equal(before.nBase_Force, after.nBase_Force);
            Assert.Equal(before.nBase_Length, after.nBase_Length);
        }
    }
}
