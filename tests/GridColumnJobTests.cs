/*
 * Drives the stage and material-statistic dialogs through their grids as a user would, then checks
 * what the database or the dialog holds afterwards. Each test opens the SLOPE project, seeds the
 * database through DBAdapter, shows a MainWindow and opens a dialog with Driver.WhileOpen, whose
 * second callback acts on the dialog while it is open. The first test reopens the stage dialog to
 * read a value back. The second checks the stored key counts after the main window is disposed.
 */
using System.Linq;
using System.Windows.Forms;
using CymeVio;
using gdbAdapter;
using GTS2D_adp;
using MAF.UI.Forms.Grid;
using MLib;
using Xunit;
using static GTS2D.Tests.Ui;

namespace GTS2D.Tests
{
    /// <summary>Grids read to their last column; the material statistics keep no record of a refused row.</summary>
    public class GridColumnJobTests
    {
        [Fact]
        public void StageModelDoesNotTickTotalStageForAMeshSetInactiveInTheLastStage()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            AnalysisJobTests.PileMesh(db);
            // Two stages, S1 and S2, so S2 is the last stage the test name refers to.
            Assert.True(db.stagAdapter.AddStag(new T_STAG_D_CS { strName = "S1" }));
            Assert.True(db.stagAdapter.AddStag(new T_STAG_D_CS { strName = "S2" }));
            using (var main = new MainWindow())
            {
                main.Show();
                Driver.WhileOpen<StageActiveData>(() => main.ExecuteCommand("STAGEMODEL"), dlg =>
                {
                    Find<TabControl>(dlg, "tabMain").SelectedIndex = 1;
                    var grid = All<StageMeshGrid>(dlg).Single();
                    // Row 1 is set to "O" in column 2 and "X" in column 3. Each edit picks the
                    // item in the grid's one visible combo box, and EndEdit must succeed before
                    // the next cell is moved to.
                    foreach (var cell in new[] { new { Col = 2, Item = "O" }, new { Col = 3, Item = "X" } })
                    {
                        Assert.True(grid.CurrentCell.MoveTo(1, cell.Col));
                        grid.CurrentCell.BeginEdit();
                        grid.Controls.OfType<ComboBox>().Single(c => c.Visible).SelectedItem = cell.Item;
                        Assert.True(grid.CurrentCell.EndEdit());
                    }
                    Find<Button>(dlg, "btnOK").PerformClick();
                });
                Driver.WhileOpen<StageActiveData>(() => main.ExecuteCommand("STAGEMODEL"), dlg =>
                {
                    Find<TabControl>(dlg, "tabMain").SelectedIndex = 1;
                    // The second opening only reads. Column 1 of row 1 must still be "0", and the
                    // value goes through Convert.ToString so a number or a string compares alike.
                    Assert.Equal("0", System.Convert.ToString(All<StageMeshGrid>(dlg).Single().GridManager.GetDataValue(1, 1)));
                });
            }
        }

        [Fact]
        public void MaterialStatisticRowRefusedAsADuplicateLeavesNoRecordAfterCancelOrOk()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            // Seeds material 1 "Clay", probability parameter 1 (mean 10, deviation 2, range 4 to
            // 16) and sensitivity parameter 1 (mean 10, delta 1, 2 steps, range 8 to 12). The
            // cells typed below repeat these values.
            Assert.True(db.attrAdapter.AddGmatLemmc(1, new T_GMAT_BASE_CS { strName = "Clay", nModel = (uint)D_GMAT_MODEL._LEMMC }, new T_GMAT_MODEL_LEMMC_CS()));
            Assert.True(db.attrAdapter.AddGmap(1, new T_GMAP_CS { GmatK = 1, nParameter = 1, dMean = 10, dStdDev = 2, dMin = 4, dMax = 16 }));
            Assert.True(db.attrAdapter.AddGmas(1, new T_GMAS_CS { GmatK = 1, nParameter = 1, dMean = 10, dDelta = 1, nStep = 2, dMin = 8, dMax = 12 }));
            AnalysisJobTests.PileMesh(db);
            Assert.True(db.stagAdapter.AddAcas(new T_ACAS_CS { strName = "Case1" }));
            using (var main = new MainWindow())
            {
                main.Show();
                // The statistic commands are issued in post mode, so an analysis is run first.
                AnalysisJobTests.RunThenPostMode(main);
                // The stored clay cohesion typed again as a new row: refused ("Warning05"), then Cancel / OK.
                foreach (var page in new[] { new { Tag = "STATICRESULTPROBMANAGER", Button = "btnCancel", Cells = new[] { "1:Clay", "Cohesion", "Normal", "10", "2", "4", "16" } },
                                             new { Tag = "STATICRESULTSENSMANAGER", Button = "btnOK", Cells = new[] { "1:Clay", "Cohesion", "10", "1", "2" } } })
                    Driver.WhileOpen<GroundMaterialStatistic>(() => main.ExecuteCommand(page.Tag), dlg =>
                    {
                        var grid = All<MIDASGridPreComponent>(dlg).Single(g => g.Visible);
                        // Cells go into row 2, from column 1 onward, in the order of page.Cells. A
                        // non-zero count of messages raised while typing is the refusal this test
                        // expects.
                        Assert.NotEqual(0, CountingMessages(() => { for (int c = 0; c < page.Cells.Length; c++) TypeCell(grid, 2, c + 1, page.Cells[c]); }));
                        Find<Button>(dlg, page.Button).PerformClick();
                    });
            }
            // Each list must still hold exactly one key, the seeded record, whether Cancel or OK
            // closed the dialog.
            Assert.Equal(1, db.attrAdapter.GetGmapKeyList(out uint[] gmaps));
            Assert.Equal(1, db.attrAdapter.GetGmasKeyList(out uint[] gmass));
        }
    }
}
