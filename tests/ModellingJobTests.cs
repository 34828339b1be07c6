/*
 * Drives the modelling commands of an opened project through MainWindow's command line and
 * dialogs, as a user would, then reads the stored records back through the DBAdapter sub-adapters
 * to check them. Each test opens its project first, by Program.OpenProject or through Run, and
 * only then takes DBAdapter.GetDocPoint() to read what was stored. Dialog controls are reached by
 * name with the Ui helpers, and dialogs shown modally are worked inside Driver.WhileOpen
 * callbacks. TypeNewRecord types a set name into a grid's append row, and LoadSetNames lists the
 * stored load set names for the assertions.
 */
using System.Linq;
using System.Windows.Forms;
using CymeVio;
using GTS2D_adp;
using MAF.UI.Forms.Grid;
using gdbAdapter;
using Xunit;
using static GTS2D.Tests.Ui;

namespace GTS2D.Tests
{
    public class ModellingJobTests
    {
        [Fact]
        public void LineDrawsPointsAndStraightCurvesUntilAnEmptyLineAndPicksOnlyExistingCurves()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            using (var main = new MainWindow())
            {
                main.Show();
                // Three points are typed, then an empty line, which ends LINE. The model gets 3
                // points joined by 2 straight curves, as checked below.
                foreach (string line in new[] { "LINE", "0,0", "10,0", "10,5", "" }) main.CommandLine.Execute(line);
                Assert.Equal("LINE: ended.", main.CommandLine.LastAnswer);
                // This coordinate is typed after LINE has ended, so it adds no point; the count of
                // 3 below depends on that.
                main.CommandLine.Execute("0,5");
                Form dlg = Open(main, "REVERSELINE");
                try
                {
                    SelectButton pick = dlg.Controls.OfType<SelectButton>().Single();
                    pick.Checked = true;
                    // Curve 2 exists and 9 does not, so 9 is reported as dropped and the selection
                    // holds only 2.
                    main.CommandLine.Execute("2 9");
                    Assert.Equal("Not found, dropped: 9", main.CommandLine.LastAnswer);
                    Assert.Equal(new uint[] { 2 }, pick.GetSelectedKeyList());
                }
                finally { dlg.Close(); }
            }
            uint[] points, curves;
            Assert.Equal(3, db.geomAdapter.GetPontKeyList(out points));
            Assert.Equal(2, db.geomAdapter.GetCurvKeyList(out curves));
            var c = new T_CURV_CS();
            // The second curve runs from the second point to the third, (10,0) to (10,5), and it
            // lies on the current layer.
            Assert.True(db.geomAdapter.GetCurv(curves[1], c));
            Assert.Equal(new[] { points[1], points[2] }, c.aPontK);
            Assert.Equal(db.geomAdapter.GetCurLayrKey(), c.lkey);
        }

        // Types a value into the append row of a record grid, as a user clicks the last row and types.
        internal static void TypeNewRecord(MIDASGridPreComponent grid, string column, string text)
        {
            GridPreManager m = grid.GridManager;
            // Row index GetRowCount() is the row after the stored ones, the grid's append row. The
            // column is looked up by name, so the helper serves any set grid.
            grid.CurrentCell.MoveTo(m.GetRowCount(), m.ColNameToColIndex(column));
            // The text is set between BeginEdit and EndEdit so it goes through the grid's own edit
            // path, as typing would, and EndEdit hands the new value over.
            grid.CurrentCell.BeginEdit();
            grid.CurrentCell.Text = text;
            grid.CurrentCell.EndEdit();
        }

        internal static string[] LoadSetNames(DBAdapter db)
        {
            uint[] keys;
            db.loadAdapter.GetLsetKeyList(out keys);
            // A null key list counts as none. Each key's record is read into a fresh T_LSET_CS and
            // only its name is kept, in the order of the keys.
            return (keys ?? new uint[0]).Select(k => { var l = new T_LSET_CS(); db.loadAdapter.GetLset(k, l); return l.strName; }).ToArray();
        }

        [Fact]
        public void LoadSetAddsTheTypedName()
        {
            // The load set dialog takes the new name in its grid named edgBndrSetGrid; afterwards
            // exactly that one name must be stored.
            Run<LoadSet>("SLOPE", "LOADSET", dlg =>
                TypeNewRecord(Find<MIDASGridPreComponent>(dlg, "edgBndrSetGrid"), LoadSet.STR_NAME, "Surcharge"));
            DBAdapter db = DBAdapter.GetDocPoint();
            Assert.Equal(new[] { "Surcharge" }, LoadSetNames(db));
        }

        [Fact]
        public void NodalLoadPutsTheForceOnTypedNodes()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint a = db.meshAdapter.AddNode(0, 0, "M1");
            uint b = db.meshAdapter.AddNode(1, 0, "M1");
            // A third node in the same mesh is not typed, so the count of 2 below shows that the
            // load went only on a and b.
            db.meshAdapter.AddNode(2, 0, "M1");
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "NODALLOAD");
                // Typing a set name that does not exist yet is enough, because OK creates the load
                // set; Traffic is then the only set.
                Find<Control>(dlg, "cmbLoadSet").Text = "Traffic";
                Find<Control>(dlg, "txtFZ").Text = "-10";
                Find<SelectButton>(dlg, "btnSelectObjects").Checked = true;
                main.CommandLine.Execute(a + " " + b);
                Accept(Find<Button>(dlg, "btnOK"));
            }
            Assert.Equal(new[] { "Traffic" }, LoadSetNames(db));
            uint[] sets;
            db.loadAdapter.GetLsetKeyList(out sets);
            int loads = 0, nodes = 0;
            // Fills in how many nodal loads and how many loaded nodes the set holds; only the node
            // count is checked.
            Assert.True(db.loadAdapter.GetNumByLsetPnld(sets[0], ref loads, ref nodes));
            Assert.Equal(2, nodes);
        }
    
        [Fact]
        public void MeshSetAddsTheTypedName()
        {
            Run<MeshSet>("SLOPE", "MESHSET", dlg =>
                TypeNewRecord(Find<MIDASGridPreComponent>(dlg, "edgMeshSetGrid"), dlg.STR_NAME, "Embankment"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint[] keys;
            db.meshAdapter.GetMeshKeyList(out keys);
            var mesh = new T_MESH_CS();
            Assert.True(db.meshAdapter.GetMesh(keys.Single(), mesh));
            Assert.Equal("Embankment", mesh.strName);
        }

        [Fact]
        public void BoundarySetAddsTheTypedName()
        {
            Run<BoundarySet>("SLOPE", "BOUNDARYSET", dlg =>
                TypeNewRecord(Find<MIDASGridPreComponent>(dlg, "edgBndrSetGrid"), BoundarySet.STR_NAME, "Fixed base"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint[] keys;
            db.bndrAdapter.GetBsetKeyList(out keys);
            Assert.Single(keys);
            var set = new T_BSET_CS();
            Assert.True(db.bndrAdapter.GetBset(keys[0], set));
            Assert.Equal("Fixed base", set.strName);
        }

        [Fact]
        public void SelfWeightShowsEditsAndAddsTheRecordOfEachLoadSet()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            using (var main = new MainWindow())
            {
                main.Show();
                // On this first run Gravity is a new name, so OK creates that load set together
                // with its self weight of X 0.2 and Z -1.5.
                Driver.WhileOpen<SelfWeight>(() => main.ExecuteCommand("SELFWEIGHT"), dlg =>
                {
                    Find<Control>(dlg, "cmbLoadSet").Text = "Gravity";
                    Find<Control>(dlg, "txtX").Text = "0.2";
                    Find<Control>(dlg, "txtZ").Text = "-1.5";
                    Find<Button>(dlg, "btnOK").PerformClick();
                });
                // A second load set, Water, is added through the set grid so that the later runs
                // have a set without self weight.
                Driver.WhileOpen<LoadSet>(() => main.ExecuteCommand("LOADSET"), dlg =>
                    TypeNewRecord(Find<MIDASGridPreComponent>(dlg, "edgBndrSetGrid"), LoadSet.STR_NAME, "Water"));
                // Opened again, it shows the stored record of the first load set; the edit replaces it.
                Driver.WhileOpen<SelfWeight>(() => main.ExecuteCommand("SELFWEIGHT"), dlg =>
                {
                    Assert.Equal("Gravity", Find<Control>(dlg, "cmbLoadSet").Text);
                    Assert.Equal(0.2, Find<UnitText>(dlg, "txtX").GetValue(), 9);
                    Assert.Equal(-1.5, Find<UnitText>(dlg, "txtZ").GetValue(), 9);
                    Find<Control>(dlg, "txtX").Text = "0.3";
                    Find<Control>(dlg, "txtZ").Text = "-0.5";
                    Find<Button>(dlg, "btnOK").PerformClick();
                });
                // The other load set has no self weight yet: OK adds its own.
                Driver.WhileOpen<SelfWeight>(() => main.ExecuteCommand("SELFWEIGHT"), dlg =>
                {
                    var sets = Find<ComboBox>(dlg, "cmbLoadSet");
                    // Choosing Water from the list, instead of typing it, switches the dialog to
                    // that set, where X shows 0.
                    sets.SelectedIndex = sets.FindStringExact("Water");
                    Assert.Equal(0.0, Find<UnitText>(dlg, "txtX").GetValue(), 9);
                    Find<Control>(dlg, "txtX").Text = "0.1";
                    Find<Button>(dlg, "btnOK").PerformClick();
                });
            }
            Assert.Equal(new[] { "Gravity", "Water" }, LoadSetNames(db));
            // Worked through: Gravity holds the edited 0.3 and -0.5, not the first 0.2 and -1.5.
            // Water holds the typed X 0.1 and a Z of -1.0 that was never typed for it.
            foreach (var expected in new[] { new { Set = "Gravity", X = 0.3, Z = -0.5 }, new { Set = "Water", X = 0.1, Z = -1.0 } })
            {
                var keys = new System.Collections.Generic.List<uint>();
                db.loadAdapter.GetKeyByLsetSelf(LoadSetKey(db, expected.Set), keys);
                var self = new T_SELF_CS();
                // Single() shows that the second OK on Gravity replaced its record instead of
                // adding another one.
                Assert.True(db.loadAdapter.GetSelf(keys.Single(), self));
                Assert.Equal(expected.X, self.dFX, 9);
                Assert.Equal(expected.Z, self.dFZ, 9);
            }
        }

        [Fact]
        public void RenameNamesTheTypedMeshSetsInOrderAlongX()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            // Each node goes into the mesh named in its call: East at x 5 is made first, then West
            // at x 0.
            db.meshAdapter.AddNode(5, 0, "East");
            db.meshAdapter.AddNode(0, 0, "West");
            uint[] meshes;
            db.meshAdapter.GetMeshKeyList(out meshes);
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "RENAME");
                Find<SelectButton>(dlg, "btnSelection").Checked = true;
                main.CommandLine.Execute(string.Join(" ", meshes));
                // Ordering by centre, ascending, with prefix Layer and start number 1, numbers the
                // selected meshes from the smallest centre x upward.
                Find<RadioButton>(dlg, "rdCenter").Checked = true;
                Find<RadioButton>(dlg, "rdAsc").Checked = true;
                Find<Control>(dlg, "txtName").Text = "Layer";
                Find<Control>(dlg, "txtStartNum").Text = "1";
                Find<Button>(dlg, "btnOK").PerformClick();
                dlg.Close();
            }
            var names = meshes.Select(k => { var m = new T_MESH_CS(); db.meshAdapter.GetMesh(k, m); return m.strName; }).ToArray();
            // Worked through: West at x 0 becomes Layer1 and East at x 5 becomes Layer2. The names
            // are read in key order, so East comes first.
            Assert.Equal(new[] { "Layer2", "Layer1" }, names);
        }

        [Fact]
        public void SupportFixesTypedNodesInTheTypedBoundarySet()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint a = db.meshAdapter.AddNode(0, 0, "M1");
            uint b = db.meshAdapter.AddNode(1, 0, "M1");
            db.meshAdapter.AddNode(1, 1, "M1");
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "SUPPORT");
                // Index 0 takes the first support type. DX and DZ are then fixed on the two typed
                // nodes, in the new boundary set Base.
                Find<ComboBox>(dlg, "cmbType").SelectedIndex = 0;
                Find<Control>(dlg, "cmbBndrSet").Text = "Base";
                Find<CheckBox>(dlg, "chkDX").Checked = true;
                Find<CheckBox>(dlg, "chkDZ").Checked = true;
                Find<SelectButton>(dlg, "btnSelectObjects").Checked = true;
                main.CommandLine.Execute(a + " " + b);
                Find<Button>(dlg, "btnOK").PerformClick();
                dlg.Close();
            }
            uint set = OnlyBndrSet(db, "Base");
            int supports = 0, nodes = 0;
            Assert.True(db.bndrAdapter.GetNumByBsetSppt(set, ref supports, ref nodes));
            // The third node was not typed and is left out, so the set holds 2 supported nodes.
            Assert.Equal(2, nodes);
        }

        [Fact]
        public void SetNamesMustBeGivenAndUnique()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint key = 0, other = 0;
            // An empty name is refused. A name already held by another set is refused both when
            // adding and when renaming through ModifyLset.
            Assert.False(db.loadAdapter.AddLset("", "", 0, ref key));
            Assert.True(db.loadAdapter.AddLset("Dead", "", 0, ref key));
            Assert.False(db.loadAdapter.AddLset("Dead", "", 0, ref other));
            Assert.True(db.loadAdapter.AddLset("Live", "", 0, ref other));
            Assert.False(db.loadAdapter.ModifyLset(other, new T_LSET_CS { strName = "Dead" }));
            // A load needs a load set to go into.
            uint node = db.meshAdapter.AddNode(0, 0, "M1");
            Assert.False(db.loadAdapter.AddPnld(new System.Collections.Generic.List<uint> { node }, new T_PNLD_CS(), ""));
            // The refused load created no set, so the two named sets are still all there are.
            Assert.Equal(2, LoadSetNames(db).Length);
            // The set dialog refuses a second set of a name already taken: the typed row is dropped.
            using (var main = new MainWindow())
            {
                main.Show();
                Driver.WhileOpen<LoadSet>(() => main.ExecuteCommand("LOADSET"), dlg =>
                    TypeNewRecord(Find<MIDASGridPreComponent>(dlg, "edgBndrSetGrid"), LoadSet.STR_NAME, "Live"));
            }
            Assert.Equal(new[] { "Dead", "Live" }, LoadSetNames(db));
        }
}
}
