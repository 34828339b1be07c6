using System.Linq;
using System.Windows.Forms;
using CymeVio;
using gdbAdapter;
using GTS2D_adp;
using Xunit;
using static GTS2D.Tests.Ui;

namespace GTS2D.Tests
{
    public class GroundMaterialJobTests
    {
        // Types the ID, the name and the permeabilities (Kh, Kv: the seepage grid's first two rows), then Add.
        private static void AddWithPermeability(GroundMaterial dlg, string id, string kh, string kv)
        {
            TextBox[] boxes = dlg.Controls.OfType<TextBox>().ToArray();
            boxes[0].Text = id;
            boxes[1].Text = "Silt";
            GMSeepageParamGrid grid = All<GMSeepageParamGrid>(dlg).Single();
            TypeCell(grid, 1, 2, kh);
            TypeCell(grid, 2, 2, kv);
            ButtonByText(dlg, "IDS_ADD").PerformClick();
        }

        [Fact]
        public void GroundMaterialKeepsTheSeepageParametersOfASeepageOrConsolidationMaterial()
        {
            foreach (string module in new[] { "SEEPAGE", "CONSOLIDATION" })
            {
                Assert.True(Program.OpenProject(module));
                using (var main = new MainWindow())
                {
                    main.Show();
                    Driver.WhileOpen<GroundMaterial>(() => main.ExecuteCommand("GROUNDMATERIAL"), dlg => AddWithPermeability(dlg, "3", "0.002", "0.0005"));
                    DBAdapter db = DBAdapter.GetDocPoint();
                    var b = new T_GMAT_BASE_CS();
                    Assert.True(db.attrAdapter.GetGmatBase(3, b));
                    Assert.Equal(0.002, b.dPermeabilityCoefX, 9);
                    Assert.Equal(0.0005, b.dPermeabilityCoefZ, 9);
                    Driver.WhileOpen<GroundMaterial>(() => main.ExecuteCommand("GROUNDMATERIAL 3"), dlg =>
                        Assert.Equal(0.002, (double)All<GMSeepageParamGrid>(dlg).Single().Model[1, 2].CellValue, 9));
                }
            }
        }
    }
}
