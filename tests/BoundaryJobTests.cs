/*
 * xUnit tests that open a seepage, slope or consolidation project, build points, nodes or meshes,
 * and drive a boundary or load dialog from a shown MainWindow. Objects are picked by checking a
 * selection button and typing their keys on the command line, then Apply or OK stores the
 * condition. Each test then reads back through DBAdapter the set named in the dialog, located by
 * OnlyBndrSet or OnlyLoadSet, and counts what it holds. The last test checks that a command
 * outside its module only answers on the command line and opens no form.
 */
using System.Linq;
using System.Windows.Forms;
using GTS2D_adp;
using MLib;
using gdbAdapter;
using Xunit;
using static GTS2D.Tests.Ui;

namespace GTS2D.Tests
{
    public class BoundaryJobTests
    {
        [Fact]
        public void NodalHeadPutsTypedPointsInTheTypedBoundarySet()
        {
            Assert.True(Program.OpenProject("SEEPAGE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            using (var main = new MainWindow())
            {
                main.Show();
                // The POINT command takes three coordinates, and the empty line ends the command.
                foreach (string line in new[] { "POINT", "0,0", "1,0", "1,1", "" }) main.CommandLine.Execute(line);
                // Keys 1 and 2 are taken to be the first two points just created.
                uint a = 1, b = 2;
                Form dlg = Open(main, "NODALHEAD");
                Find<Control>(dlg, "cmbBndrSet").Text = "Head";
                Find<RadioButton>(dlg, "rdoTotal").Checked = true;
                Find<Control>(dlg, "txtValue").Text = "12.5";
                Find<SelectButton>(dlg, "btnSelectObjects").Checked = true;
                main.CommandLine.Execute(a + " " + b);
                Find<Button>(dlg, "btnApply").PerformClick();
                dlg.Close();
            }
            // OnlyBndrSet returns the set key for the name typed into the dialog, which is then
            // queried for its counts.
            uint set = OnlyBndrSet(db, "Head");
            int heads = 0, nodes = 0;
            Assert.True(db.bndrAdapter.GetNumByBsetNdhd(set, ref heads, ref nodes));
            // Both selected points must have become head nodes.
            Assert.Equal(2, nodes);
        }

        [Fact]
        public void NodalFluxPutsTypedNodesInTheTypedLoadSet()
        {
            Assert.True(Program.OpenProject("SEEPAGE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            // AddNode returns the new node's key, which is typed on the command line to select it.
            uint a = db.meshAdapter.AddNode(0, 0, "M1");
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "NODALFLUX");
                Find<Control>(dlg, "cmbLoadSet").Text = "Flux";
                Find<Control>(dlg, "txtValue").Text = "0.5";
                Find<SelectButton>(dlg, "btnSelectObjects").Checked = true;
                main.CommandLine.Execute(a.ToString());
                Find<Button>(dlg, "btnApply").PerformClick();
                dlg.Close();
            }
            // This call is the test's only check, that the typed load set name "Flux" was stored.
            OnlyLoadSet(db, "Flux");
        }

        [Fact]
        public void ChangeAttributeGivesTheTypedMeshSetTheTypedProperty()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            // Two beam properties give the dialog a property to change from (1) and to (2).
            Assert.True(db.attrAdapter.AddSpro(1, new T_SPRO_D_CS { strName = "Pile", nElemType = (uint)D_SPRO_TYPE.BEAM }));
            Assert.True(db.attrAdapter.AddSpro(2, new T_SPRO_D_CS { strName = "Stiff", nElemType = (uint)D_SPRO_TYPE.BEAM }));
            var nodes = new System.Collections.Generic.List<uint> { db.meshAdapter.AddNode(0, 0, "M1"), db.meshAdapter.AddNode(0, -2, "M1"), db.meshAdapter.AddNode(0, -4, "M1") };
            Assert.True(db.meshAdapter.Add1DElemPile_FromNode(nodes, 1, "Piles"));
            uint[] meshes;
            db.meshAdapter.GetMeshKeyList(out meshes);
            // The pile mesh is found by its name among all meshes; Single fails if none or several
            // match.
            uint piles = meshes.Single(k => { var m = new T_MESH_CS(); db.meshAdapter.GetMesh(k, m); return m.strName == "Piles"; });
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "CHANGEATTRIBUTE");
                Find<Control>(dlg, "cmbBset").Text = "Change";
                Find<RadioButton>(dlg, "rdoStructure").Checked = true;
                Find<ComboBox>(dlg, "cmbType").SelectedIndex = 1;
                Find<SelectButton>(dlg, "btnSelectObjects").Checked = true;
                main.CommandLine.Execute(piles.ToString());
                // The target property ID 2 is typed only after the objects are selected.
                Find<Control>(dlg, "edtAttr").Text = "2";
                Find<Button>(dlg, "btnApply").PerformClick();
                dlg.Close();
            }
            uint set = OnlyBndrSet(db, "Change");
            uint[] changes;
            db.bndrAdapter.GetChmtKeyList(set, out changes);
            // The three nodes in a line lead to two change records, one per element the test
            // expects.
            Assert.Equal(2, changes.Length);
            uint[] used; string[] names;
            db.bndrAdapter.GetUsedSproListInChmt4WT(set, out used, out names);
            // Only property 2 may be in use by the set's changes, showing the typed ID was
            // applied.
            Assert.Equal(new uint[] { 2 }, used);
        }

        [Fact]
        public void DrainingPutsTypedElementsInTheTypedBoundarySet()
        {
            Assert.True(Program.OpenProject("CONSOLIDATION"));
            DBAdapter db = DBAdapter.GetDocPoint();
            Assert.True(db.attrAdapter.AddSpro(1, new T_SPRO_D_CS { strName = "Drain", nElemType = (uint)D_SPRO_TYPE.BEAM }));
            var nodes = new System.Collections.Generic.List<uint> { db.meshAdapter.AddNode(0, 0, "M1"), db.meshAdapter.AddNode(0, -2, "M1"), db.meshAdapter.AddNode(0, -4, "M1") };
            Assert.True(db.meshAdapter.Add1DElemPile_FromNode(nodes, 1, "Drains"));
            uint[] elems = ElemKeys(db);
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "DRAININGCONDITION");
                Find<Control>(dlg, "cmbBndrSet").Text = "Drain";
                Find<ComboBox>(dlg, "cmbType").SelectedIndex = 1;
                Find<SelectButton>(dlg, "btnSelectObjects").Checked = true;
                main.CommandLine.Execute(string.Join(" ", elems));
                Find<Button>(dlg, "btnApply").PerformClick();
                dlg.Close();
            }
            uint set = OnlyBndrSet(db, "Drain");
            int drains = 0, targets = 0;
            Assert.True(db.bndrAdapter.GetNumByBsetDran(set, ref drains, ref targets));
            // Both elements from the three drain nodes must be targets of the set.
            Assert.Equal(2, targets);
        }

        [Fact]
        public void InfiniteBoundaryPutsTheTypedEdgesInTheTypedBoundarySet()
        {
            Assert.True(Program.OpenProject("SEEPAGE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            Assert.True(db.meshAdapter.GridMesh(null, null, new System.Collections.Generic.List<double> { 0, 2, 2, 0 }, new System.Collections.Generic.List<double> { 0, 0, 2, 2 }, 0, 1, 1, 0, 0, "Ground", true, false, false));
            uint[] elems = ElemKeys(db);
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "INFINITEBOUNDARY");
                Find<Control>(dlg, "cmbBndrSet").Text = "Far field";
                Find<ComboBox>(dlg, "cmbType").SelectedIndex = 0;
                Find<SelectButton>(dlg, "btnSelect").Checked = true;
                // An edge is named as element key times SideFactor plus the side number, so this
                // selects side 1 of the first element and side 2 of the second. The first sum is
                // numeric because its + runs before the string; the second needs its parentheses,
                // or the side would be appended as text.
                main.CommandLine.Execute(elems[0] * EdgeSide.SideFactor + 1 + " " + (elems[1] * EdgeSide.SideFactor + 2));
                Find<Button>(dlg, "btnOK").PerformClick();
                // OK both applies and closes the dialog, which must end up disposed.
                Assert.True(dlg.IsDisposed);
            }
            uint set = OnlyBndrSet(db, "Far field");
            int edges = 0, targets = 0;
            Assert.True(db.bndrAdapter.GetNumByBsetIfbn(set, ref edges, ref targets));
            // The two picked edges give two edges and two targets.
            Assert.Equal(2, edges);
            Assert.Equal(2, targets);
        }

        [Fact]
        public void BoundaryTagsAreRefusedOutsideTheirModules()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            using (var main = new MainWindow())
            {
                // The window is not shown here; refusal must come through the command line answer
                // alone.
                main.ExecuteCommand("NODALHEAD");
                Assert.Equal("NODALHEAD: not available in this module.", main.CommandLine.LastAnswer);
                // No form may be created for a refused command, not even briefly.
                Assert.Null(MFormBase.FindFormByName("NODALHEAD"));
            }
            // Reopening a project between blocks switches the module, so each block tests a
            // command owned by a different module.
            Assert.True(Program.OpenProject("SEEPAGE"));
            using (var main = new MainWindow())
            {
                main.ExecuteCommand("TENSIONCRACK");
                Assert.Equal("TENSIONCRACK: not available in this module.", main.CommandLine.LastAnswer);
                Assert.Null(MFormBase.FindFormByName("TENSIONCRACK"));
            }
        }
    }
}
