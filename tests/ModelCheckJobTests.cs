/*
 * UI tests that open a project template, drive modeling dialogs through their controls and the
 * main window's command line, then check dialog state, chart axes or the records kept by the
 * DBAdapter document. Tests that use a MainWindow open their project with Program.OpenProject
 * first, so the adapters they read through DBAdapter.GetDocPoint belong to the document the window
 * edits. Mesh and attribute records are seeded straight through the adapters, a dialog acts on
 * them, and results are read back from the same adapters or, for the water level, from the solver
 * input file written beside the database.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using gdbAdapter;
using GTS2D_adp;
using MAF.UI.Forms.Chart;
using MAF.UI.Forms.Grid;
using MLib;
using Syncfusion.Windows.Forms.Chart;
using Xunit;
using static GTS2D.Tests.Ui;

namespace GTS2D.Tests
{
    public class ModelCheckJobTests
    {
        // The P-Mv and P-Cv tables: the typed rows (10, 1) and (100, 0.5), added; the chart shows both rows.
        private static void ChartShowsTypedRows(Form dlg)
        {
            Find<RadioButton>(dlg, "rdoVariable").Checked = true;
            Find<TextBox>(dlg, "txtName").Text = "Clay";
            var grid = All<MIDASGridPreComponent>(dlg).Single();
            // Data rows follow the header rows, so r and r + 1 are the first two data rows.
            int r = grid.GridManager.GetRowHeaderCount();
            TypeCell(grid, r, 1, "10"); TypeCell(grid, r, 2, "1");
            TypeCell(grid, r + 1, 1, "100"); TypeCell(grid, r + 1, 2, "0.5");
            // The press must raise no message, since the chart checks below need both rows
            // accepted.
            Assert.False(PressExpectingMessage(Find<Button>(dlg, "btnAdd")));
            var chart = All<MIDASChartComponent>(dlg).Single();
            // Both rows go into one series, one point per row.
            ChartSeries line = chart.Series.Cast<ChartSeries>().Single();
            Assert.Equal(2, line.Points.Count);
            for (int i = 0; i < 2; i++)
            {
                // Each point must fall inside the axis ranges, so the axes were fitted to the
                // typed values.
                Assert.InRange(line.Points[i].X, chart.PrimaryXAxis.Range.Min, chart.PrimaryXAxis.Range.Max);
                Assert.InRange(line.Points[i].YValues[0], chart.PrimaryYAxis.Range.Min, chart.PrimaryYAxis.Range.Max);
            }
        }

        [Fact]
        public void MvAndCvLogPFunctionsChartTheTypedRows()
        {
            Run<CymeVio.MVLogPFunction>("CONSOLIDATION", "MVLOGPFUNCTION", ChartShowsTypedRows);
            Run<CymeVio.CVLogPFunction>("CONSOLIDATION", "CVLOGPFUNCTION", dlg =>
            {
                ChartShowsTypedRows(dlg);
                // its log axes span the rows' decades
                var chart = All<MIDASChartComponent>(dlg).Single();
                // Rounding to 9 places absorbs float error from the log scaling. X values 10 and
                // 100 span exactly one decade; Y values 1 and 0.5 lie in the decade 0.1 to 1, so
                // the expected ranges are 10 to 100 and 0.1 to 1.
                Assert.Equal(new[] { 10.0, 100.0, 0.1, 1.0 }, new[] { chart.PrimaryXAxis.Range.Min, chart.PrimaryXAxis.Range.Max, chart.PrimaryYAxis.Range.Min, chart.PrimaryYAxis.Range.Max }.Select(v => System.Math.Round(v, 9)));
            });
        }

        // A modal dialog whose case drops its result: once it is closed, the tag is not answered as unknown.
        private static void ClosedWithoutUnknown<T>(MainWindow main, string tag) where T : Form
        {
            // The empty handler gives the dialog no input, so the command finishes with whatever
            // closing it unanswered yields.
            Driver.WhileOpen<T>(() => main.ExecuteCommand(tag), dlg => { });
            // The check is only against the unknown-command reply built from this tag.
            Assert.NotEqual(tag + ": unknown command.", main.CommandLine.LastAnswer);
        }

        [Fact]
        public void ModalDialogsThatDropTheirResultAreNotAnsweredAsUnknown()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            using (var main = new MainWindow())
            {
                main.Show();
                ClosedWithoutUnknown<CymeVio.SimulateConstructionStage>(main, "SIMULATIONSTAGE");
                ClosedWithoutUnknown<CymeVio.ShansepFunction>(main, "SHANSEPFUNCTION");
                ClosedWithoutUnknown<CymeVio.HoekBrownFunction>(main, "HOEKBROWNFUNCTION");
                ClosedWithoutUnknown<CymeVio.StructuralPropertyForm>(main, "STRUCTURALPROPERTY");
            }
        }

        [Fact]
        public void CheckMeshCountsTheFreeEdgesOnOpenAndOnApply()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            // Two unit quads side by side: six free edges.
            Assert.True(db.meshAdapter.GridMesh(null, null, new List<double> { 0, 2, 2, 0 }, new List<double> { 0, 0, 1, 1 }, 0, 1, 1, 0, 0, "Ground", true, false, false));
            // Two quads of four edges share one, so 8 - 2 = 6 edges are free.
            Assert.Equal(2, ElemKeys(db).Length);
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "CHECKMESH");
                Assert.Equal("6", Find<Label>(dlg, "labMeshNum").Text);
                // Deleting one quad leaves a lone quad with 4 free edges; the label is read again
                // only after Apply.
                Assert.True(db.meshAdapter.DelElem(new[] { ElemKeys(db)[0] }));
                Find<Button>(dlg, "btnApply").PerformClick();
                Assert.Equal("4", Find<Label>(dlg, "labMeshNum").Text);
                dlg.Close();
            }
        }

        [Fact]
        public void PileElementFromCurveMakesPilesThroughTheNodesOnThePickedCurve()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            // Section property key 1, of beam type, is the one typed into edtAttr below and
            // expected as SproK on each pile.
            Assert.True(db.attrAdapter.AddSpro(1, new T_SPRO_D_CS { strName = "Pile", nElemType = (uint)D_SPRO_TYPE.BEAM }));
            // Ground of 5 x 5 quads from x 0 to 5, z -10 to 0: its nodes on x = 0 stand at z 0, -5 and -10.
            Assert.True(db.meshAdapter.GridMesh(null, null, new List<double> { 0, 5, 5, 0 }, new List<double> { -10, -10, 0, 0 }, 0, 1, 5, 0, 0, "Ground", true, false, false));
            // Counted before the command so the pile step can be shown to add no nodes.
            int nodes = NodeKeys(db).Length;
            using (var main = new MainWindow())
            {
                main.Show();
                // The curve runs down the x = 0 edge of the ground; its key is used below to pick
                // it.
                uint pile = Line(main, "0,0", "0,-10").Single();
                Form dlg = Open(main, "PILEELEMENT");
                Find<RadioButton>(dlg, "rdoFromCurve").Checked = true;
                Find<SelectButton>(dlg, "btnSelectObjects").Checked = true;
                // With the select button armed, typing the curve's key on the command line picks
                // it.
                main.CommandLine.Execute(pile.ToString());
                Find<Control>(dlg, "edtAttr").Text = "1";
                Find<Control>(dlg, "cmbMeshSet").Text = "Piles";
                Find<Button>(dlg, "btnApply").PerformClick();
                dlg.Close();
            }
            // Piles reuse the ground's nodes instead of making new ones.
            Assert.Equal(nodes, NodeKeys(db).Length);
            T_ELEM_CS[] piles = Elems(db, T_ELEM_CS._D_ELEM_TYPE_1D_PILE);
            // The nodes at z 0, -5 and -10 on the curve give two segments.
            Assert.Equal(2, piles.Length);
            Assert.All(piles, e => Assert.Equal(1u, e.SproK));
            var n = new T_NODE_CS();
            // Sorted node z values: -5 appears twice because both piles share that node; each node
            // must also sit at x = 0.
            Assert.Equal(new[] { -10.0, -5, -5, 0 }, piles.SelectMany(e => e.aNodeK).Select(k => { Assert.True(db.meshAdapter.GetNode(k, n)); Assert.Equal(0, n.x, 9); return n.z; }).OrderBy(z => z).ToArray());
            Assert.Equal(2, MeshNamed(db, "Piles").aElemK.Count);
        }

        [Fact]
        public void WaterLevelInFoundationKeepsTheTypedElevationIntoTheSolverInput()
        {
            Assert.True(Program.OpenProject("FOUNDATION"));
            DBAdapter db = DBAdapter.GetDocPoint();
            // The analysis case gives RUNANALYSIS a case key, and the solver input file is named
            // after it.
            AnalysisJobTests.PileMesh(db);
            Assert.True(db.stagAdapter.AddAcas(new T_ACAS_CS { strName = "Case1" }));
            using (var main = new MainWindow())
            {
                main.Show();
                var dlg = Open<CymeVio.WaterLevelFdnForm>(main, "WATERLEVEL");
                ListView list = All<ListView>(dlg).Single();
                Find<UnitText>(dlg, "txtLevel").Text = "-3";
                ButtonByText(dlg, "IDS_ADD").PerformClick();
                Assert.Equal("-3", list.Items.Cast<ListViewItem>().Single().SubItems[1].Text);
                // Selecting the row makes Modify replace it, so one item remains, now -4.5.
                list.Items[0].Selected = true;
                Find<UnitText>(dlg, "txtLevel").Text = "-4.5";
                ButtonByText(dlg, "IDS_MODIFY").PerformClick();
                Assert.Equal("-4.5", list.Items.Cast<ListViewItem>().Single().SubItems[1].Text);
                dlg.Close();
                main.ExecuteCommand("RUNANALYSIS");
                Form run = MFormBase.FindFormByName("RUNANALYSISREPORT");
                try { AnalysisJobTests.PressRun(run); }
                finally { run.Close(); }
            }
            uint[] keys;
            db.bndrAdapter.GetWlfcKeyList(out keys);
            var level = new T_WLFC_CS();
            Assert.True(db.bndrAdapter.GetWlfc(keys.Single(), level));
            Assert.Equal(-4.5, level.dLevel);
            // No curves were picked, so the level record holds only the elevation.
            Assert.Empty(level.aCurvK);
            string folder = "";
            Assert.True(db.mainAdapter.GetDBPath(ref folder));
            uint[] cases;
            db.stagAdapter.GetAcasKeyList(out cases);
            string input = System.IO.File.ReadAllText(System.IO.Path.Combine(folder, "DALBETEC_" + cases.Single() + ".txt"));
            // Carriage returns are stripped so the match holds for either line ending; the table
            // holds one record with the stored key and -4.5.
            Assert.Contains("TABLE T_WLFC_CS 1\n" + keys[0] + " {aCurvK=[] dLevel=-4.5}", input.Replace("\r", ""));
        }
    }
}
