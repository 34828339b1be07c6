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
            Assert.True(db.stagAdapter.AddStag(new T_STAG_D_CS { strName = "S1" }));
            Assert.True(db.stagAdapter.AddStag(new T_STAG_D_CS { strName = "S2" }));
            using (var main = new MainWindow())
            {
                main.Show();
                Driver.WhileOpen<StageActiveData>(() => main.ExecuteCommand("STAGEMODEL"), dlg =>
                {
                    Find<TabControl>(dlg, "tabMain").SelectedIndex = 1;
                    var grid = All<StageMeshGrid>(dlg).Single();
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
                    Assert.Equal("0", System.Convert.ToString(All<StageMeshGrid>(dlg).Single().GridManager.GetDataValue(1, 1)));
                });
            }
        }
    }
}
