using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GTS2D_adp;
using MAF.UI.Forms.Chart;
using MAF.UI.Forms.Grid;
using Xunit;
using static GTS2D.Tests.Ui;

namespace GTS2D.Tests
{
    public class ChartAndSetJobTests
    {
        // CVLOGPFUNCTION: typed rows (20, 0.003) and (500, 0.02) are charted on log axes of whole decades around them.
        [Fact]
        public void CvLogPChartsTheTypedRowsOnTheirDecades()
        {
            Run<CymeVio.CVLogPFunction>("CONSOLIDATION", "CVLOGPFUNCTION", dlg =>
            {
                Find<RadioButton>(dlg, "rdoVariable").Checked = true;
                Find<TextBox>(dlg, "txtName").Text = "Clay";
                var grid = All<MIDASGridPreComponent>(dlg).Single();
                int r = grid.GridManager.GetRowHeaderCount();
                TypeCell(grid, r, 1, "20"); TypeCell(grid, r, 2, "0.003");
                TypeCell(grid, r + 1, 1, "500"); TypeCell(grid, r + 1, 2, "0.02");
                Assert.False(PressExpectingMessage(Find<Button>(dlg, "btnAdd")));
                var chart = All<MIDASChartComponent>(dlg).Single();
                Assert.Equal(2, chart.Series[0].Points.Count);
                Assert.Equal(10, chart.PrimaryXAxis.Range.Min, 9);
                Assert.Equal(1000, chart.PrimaryXAxis.Range.Max, 9);
                Assert.Equal(0.001, chart.PrimaryYAxis.Range.Min, 9);
                Assert.Equal(0.1, chart.PrimaryYAxis.Range.Max, 9);
            });
        }

        // REPLACE (CONSOLIDATION): a boundary set made through BOUNDARYSET is listed, picked and stored with the face.
        [Fact]
        public void ReplaceListsPicksAndStoresTheStoredBoundarySet()
        {
            Assert.True(Program.OpenProject("CONSOLIDATION"));
            DBAdapter db = DBAdapter.GetDocPoint();
            using (var main = new MainWindow())
            {
                main.Show();
                Driver.WhileOpen<CymeVio.BoundarySet>(() => main.ExecuteCommand("BOUNDARYSET"), dlg =>
                    ModellingJobTests.TypeNewRecord(Find<MIDASGridPreComponent>(dlg, "edgBndrSetGrid"), CymeVio.BoundarySet.STR_NAME, "Fill"));
                Driver.WhileOpen<CymeVio.GroundMaterial>(() => main.ExecuteCommand("GROUNDMATERIAL"), dlg =>
                {
                    All<ComboBox>(dlg).First(c => c.Items.Contains("CSLSN")).SelectedItem = "CSLSN";
                    dlg.Controls.OfType<TextBox>().ElementAt(1).Text = "Sand mat";
                    ButtonByText(dlg, "IDS_ADD").PerformClick();
                });
                Surface(main, "0,0", "4,0", "4,2", "0,2");
                Form rplc = Open(main, "REPLACE");
                try
                {
                    var sets = Find<ComboBox>(rplc, "cmbBndrSet");
                    Assert.Equal(new[] { "Fill" }, sets.Items.Cast<object>().Select(sets.GetItemText));
                    sets.SelectedIndex = 0;
                    Find<SelectButton>(rplc, "btnSelectSurface").Checked = true;
                    main.CommandLine.Execute("1");
                    Find<ComboBox>(rplc, "cmbAttr").SelectedIndex = 0;
                    Assert.False(PressExpectingMessage(Find<Button>(rplc, "btnApply")));
                }
                finally { rplc.Close(); }
            }
            var rows = (KeyedTable<AttrAdapter.RplcRow>)typeof(AttrAdapter).GetField("_rplc", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(db.attrAdapter);
            Assert.Equal("Fill", rows.Peek(rows.Keys().Single()).strName);
        }
    }
}
