/*
 * Checks that REPLACE lists a boundary set made earlier through BOUNDARYSET and stores that set's
 * name with the replaced surface. The test first makes the set Fill, then a CSLSN ground material
 * named Sand mat, then a surface with corners (0,0) to (4,2). It then picks the set, surface 1 and
 * the material, and applies. The stored row is read by reflection from AttrAdapter's non-public
 * _rplc table, where exactly one row must exist and carry Fill.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GTS2D_adp;
using MAF.UI.Forms.Grid;
using Xunit;
using static GTS2D.Tests.Ui;

namespace GTS2D.Tests
{
    public class ReplaceSetJobTests
    {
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
                    // The material model combo is the first one whose items contain CSLSN. The
                    // name goes into the second TextBox placed directly on the dialog.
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
                    // Apply is pressed through PressExpectingMessage, which must return false.
                    Assert.False(PressExpectingMessage(Find<Button>(rplc, "btnApply")));
                }
                finally { rplc.Close(); }
            }
            var rows = (KeyedTable<AttrAdapter.RplcRow>)typeof(AttrAdapter).GetField("_rplc", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(db.attrAdapter);
            Assert.Equal("Fill", rows.Peek(rows.Keys().Single()).strName);
        }
    }
}
