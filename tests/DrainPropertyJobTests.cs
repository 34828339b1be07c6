/*
 * A drain property test in the CONSOLIDATION project. It stores an SCP and a sand drain, each
 * through the grid of its type, reopens each one by key and checks the shown type, the values,
 * which grid is read-only and the unit text. The small helpers find the dialog's type combo and
 * its grids, and Key finds a stored property key by its name.
 */
using System.Linq;
using System.Windows.Forms;
using CymeVio;
using CymeVio.Model.Attributes.Drain_Property;
using gdbAdapter;
using GTS2D_adp;
using Xunit;
using static GTS2D.Tests.Ui;

namespace GTS2D.Tests
{
    public class DrainPropertyJobTests
    {
        // The type is the dialog's first combo; the two type grids are its only ones.
        static ComboBox Type(Form dlg) { return All<ComboBox>(dlg).First(); }
        /// <summary>
        /// Single throws unless the dialog holds exactly one grid of that type.
        /// </summary>
        static SCPGCPGrid Scp(Form dlg) { return All<SCPGCPGrid>(dlg).Single(); }
        static SandDrainGrid Sand(Form dlg) { return All<SandDrainGrid>(dlg).Single(); }

        static uint Key(DBAdapter db, string name)
        {
            uint[] keys;
            db.attrAdapter.GetDproKeyList(out keys);
            // A null key list counts as empty, and FirstOrDefault yields 0 when no stored property
            // has the name.
            return Stored((keys ?? new uint[0]).FirstOrDefault(k => { var d = new T_DPRO_CS(); return db.attrAdapter.GetDpro(k, d) && d.strName == name; }));
        }

        [Fact]
        public void DrainPropertyKeepsAnSCPAndASandDrainInTheGridsOfTheirType()
        {
            Assert.True(Program.OpenProject("CONSOLIDATION"));
            DBAdapter db = DBAdapter.GetDocPoint();
            using (var main = new MainWindow())
            {
                main.Show();
                Driver.WhileOpen<DrainPropertyForm>(() => main.ExecuteCommand("DRAINPROPERTY"), dlg =>
                {
                    TypeName(dlg, "Piles");
                    Type(dlg).Text = TM._LS("IDS_CMD_SCP");
                    string[] scp = { "3", "30", "19", "20" };
                    // Rows 1 to 4 of value column 2 take 3, 30, 19 and 20, and Add must raise no
                    // message.
                    for (int r = 1; r <= 4; r++) TypeCell(Scp(dlg), r, 2, scp[r - 1]);
                    Assert.Equal(0, CountingMessages(() => ButtonByText(dlg, "IDS_ADD").PerformClick()));
                    TypeName(dlg, "Sand");
                    Type(dlg).Text = TM._LS("IDS_CMD_SD");
                    // Once the sand drain type is picked, the SCP value cells are read-only and
                    // the sand drain cells can be edited.
                    Assert.True(Scp(dlg).Model[1, 2].ReadOnly);
                    Assert.False(Sand(dlg).Model[1, 2].ReadOnly);
                    TypeCell(Sand(dlg), 1, 2, "1.5");
                    TypeCell(All<DrainSpecGrid>(dlg).Single(), 2, 2, "0.05"); // the drain diameter dw
                    Assert.Equal(0, CountingMessages(() => ButtonByText(dlg, "IDS_ADD").PerformClick()));
                });
                // The command followed by a key opens that stored property rather than a new one.
                Driver.WhileOpen<DrainPropertyForm>(() => main.ExecuteCommand("DRAINPROPERTY " + Key(db, "Piles")), dlg =>
                {
                    Assert.Equal(TM._LS("IDS_CMD_SCP"), Type(dlg).Text);
                    // The four SCP values come back as doubles in row order.
                    Assert.Equal(new[] { 3.0, 30, 19, 20 }, Enumerable.Range(1, 4).Select(r => (double)Scp(dlg).Model[r, 2].CellValue));
                    Assert.True(Sand(dlg).Model[1, 2].ReadOnly);
                    // Row 2, column 3 of the SCP grid shows the degree unit, so that row holds an
                    // angle.
                    Assert.Equal(cAdapter.GetUnitSystem(D_UNITSYS._DEGREE), Scp(dlg).GridManager.GetCellText(2, 3));
                });
                Driver.WhileOpen<DrainPropertyForm>(() => main.ExecuteCommand("DRAINPROPERTY " + Key(db, "Sand")), dlg =>
                {
                    Assert.Equal(TM._LS("IDS_CMD_SD"), Type(dlg).Text);
                    // The sand value is compared to nine decimal places.
                    Assert.Equal(1.5, (double)Sand(dlg).Model[1, 2].CellValue, 9);
                    Assert.Equal(0.05, (double)All<DrainSpecGrid>(dlg).Single().Model[2, 2].CellValue, 9);
                    Assert.Equal(cAdapter.GetUnitSystem(D_UNITSYS._LENGTH), Sand(dlg).GridManager.GetCellText(1, 3));
                    Assert.True(Scp(dlg).Model[1, 2].ReadOnly);
                });
            }
        }
    }
}
