/*
 * Drives the element and node dialogs of the main window end to end and checks what they write to
 * the mesh database. Each test opens the SLOPE project and seeds nodes or properties directly
 * through the DBAdapter. It then opens a dialog by its command name, sets its controls and enters
 * selections or points through the command line, and finally reads the stored nodes, elements or
 * seeds back. Where a selection is needed, its select button is checked before the keys are
 * executed, so the keys are entered while that selection is active. Open, Find, Line, NodeKeys,
 * ElemKeys, Elems and MeshNamed come from the statically imported Ui class.
 */
using System.Linq;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;
using Xunit;
using static GTS2D.Tests.Ui;

namespace GTS2D.Tests
{
    public class ElementJobTests
    {
        [Fact]
        public void ModifyNodeMovesTypedNodesByTheTypedOffset()
        {
            // The exact counts asserted later, such as two elements or one seed, rely on the
            // freshly opened project holding none of its own.
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint a = db.meshAdapter.AddNode(0, 0, "M1");
            uint b = db.meshAdapter.AddNode(2, 1, "M1");
            uint c = db.meshAdapter.AddNode(5, 5, "M1");
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "MODIFYNODE");
                Find<RadioButton>(dlg, "rdoMove").Checked = true;
                Find<SelectButton>(dlg, "btnSelectNodes").Checked = true;
                // Only a and b are entered; c is left out so the last check can show that
                // unselected nodes stay where they are.
                main.CommandLine.Execute(a + " " + b);
                Find<Control>(dlg, "txtX").Text = "3";
                Find<Control>(dlg, "txtZ").Text = "-1";
                // With offset (3, -1) and distance 0, a moves from (0,0) to (3,-1) and b from
                // (2,1) to (5,0), while c stays at (5,5), as asserted below.
                Find<Control>(dlg, "txtDist").Text = "0";
                Find<Button>(dlg, "btnApply").PerformClick();
                dlg.Close();
            }
            var n = new T_NODE_CS();
            // The third argument of each double Equal is the number of decimal places compared.
            Assert.True(db.meshAdapter.GetNode(a, n)); Assert.Equal(3, n.x, 6); Assert.Equal(-1, n.z, 6);
            Assert.True(db.meshAdapter.GetNode(b, n)); Assert.Equal(5, n.x, 6); Assert.Equal(0, n.z, 6);
            Assert.True(db.meshAdapter.GetNode(c, n)); Assert.Equal(5, n.x, 6); Assert.Equal(5, n.z, 6);
        }
        [Fact]
        public void NodeRenumberingNumbersNodesAlongXFromTheTypedStart()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            // The nodes are added out of x order (5, 1, 3), so numbering from 10 along x must give
            // b key 10, c key 11 and a key 12.
            uint a = db.meshAdapter.AddNode(5, 0, "M1");
            uint b = db.meshAdapter.AddNode(1, 0, "M1");
            uint c = db.meshAdapter.AddNode(3, 0, "M1");
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "NODERENUMBERING");
                Find<RadioButton>(dlg, "rdowhich").Checked = true;
                Find<ComboBox>(dlg, "cmbFirst").SelectedIndex = 0;
                Find<Control>(dlg, "txtNodes").Text = "10";
                Find<Button>(dlg, "btnOK").PerformClick();
                // OK may already close and dispose the dialog, so Close is called only while it is
                // still alive.
                if (!dlg.IsDisposed) dlg.Close();
            }
            // The keys are sorted before comparing, because NodeKeys gives no particular order.
            uint[] keys = NodeKeys(db);
            Assert.Equal(new uint[] { 10, 11, 12 }, keys.OrderBy(k => k).ToArray());
            var n = new T_NODE_CS();
            Assert.True(db.meshAdapter.GetNode(10, n)); Assert.Equal(1, n.x, 6);
            Assert.True(db.meshAdapter.GetNode(12, n)); Assert.Equal(5, n.x, 6);
        }

        [Fact]
        public void PileElementCreatesPilesBetweenTypedNodesWithTheTypedProperty()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            // Property 1 is created as a beam type first, so the "1" typed into edtAttr refers to
            // it and each pile's SproK can be checked against 1.
            Assert.True(db.attrAdapter.AddSpro(1, new T_SPRO_D_CS { strName = "Pile", nElemType = (uint)D_SPRO_TYPE.BEAM }));
            uint a = db.meshAdapter.AddNode(0, 0, "M1");
            uint b = db.meshAdapter.AddNode(0, -2, "M1");
            uint c = db.meshAdapter.AddNode(0, -4, "M1");
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "PILEELEMENT");
                Find<RadioButton>(dlg, "rdoFromNode").Checked = true;
                Find<SelectButton>(dlg, "btnSelectObjects").Checked = true;
                // Three nodes in a column should give two pile segments, a–b and b–c, and no a–c
                // segment.
                main.CommandLine.Execute(a + " " + b + " " + c);
                Find<Control>(dlg, "edtAttr").Text = "1";
                Find<Control>(dlg, "cmbMeshSet").Text = "Piles";
                Find<Button>(dlg, "btnApply").PerformClick();
                dlg.Close();
            }
            uint[] keys = ElemKeys(db);
            Assert.Equal(2, keys.Length);
            // Each pile's node pair is sorted, so it matches whichever direction the pile was
            // stored in.
            var pairs = keys.Select(k => { var e = new T_ELEM_CS(); Assert.True(db.meshAdapter.GetElem(k, e)); Assert.Equal(T_ELEM_CS._D_ELEM_TYPE_1D_PILE, e.nType); Assert.Equal(1u, e.SproK); return e.aNodeK.OrderBy(x => x).ToArray(); }).ToList();
            Assert.Contains(pairs, p => p.SequenceEqual(new[] { a, b }.OrderBy(x => x)));
            Assert.Contains(pairs, p => p.SequenceEqual(new[] { b, c }.OrderBy(x => x)));
        }

        [Fact]
        public void SpringElementCreatesOnePointSpringOnEachTypedNode()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            // Property 2 is a GAP type, and the springs below must carry SproK 2.
            Assert.True(db.attrAdapter.AddSpro(2, new T_SPRO_D_CS { strName = "Spring", nElemType = (uint)D_SPRO_TYPE.GAP }));
            uint a = db.meshAdapter.AddNode(0, 0, "M1");
            uint b = db.meshAdapter.AddNode(1, 0, "M1");
            // This third node is never selected, so it must get no spring, which leaves exactly
            // two elements.
            db.meshAdapter.AddNode(2, 0, "M1");
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "SPRINGELEMENT");
                Find<SelectButton>(dlg, "btnSelectNodes").Checked = true;
                main.CommandLine.Execute(a + " " + b);
                Find<Control>(dlg, "edtAttr").Text = "2";
                Find<Button>(dlg, "btnApply").PerformClick();
                dlg.Close();
            }
            T_ELEM_CS[] elems = Elems(db);
            Assert.Equal(2, elems.Length);
            Assert.All(elems, e => { Assert.Equal(T_ELEM_CS._D_ELEM_TYPE_0D_SPRING, e.nType); Assert.Equal(2u, e.SproK); });
            // Single() also asserts that each spring holds exactly one node.
            Assert.Equal(new[] { a, b }, elems.Select(e => e.aNodeK.Single()).OrderBy(k => k).ToArray());
        }

        [Fact]
        public void LinkElementLinksThePrimaryNodeToEachTypedSlave()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint a = db.meshAdapter.AddNode(0, 0, "M1");
            uint b = db.meshAdapter.AddNode(1, 0, "M1");
            uint c = db.meshAdapter.AddNode(2, 0, "M1");
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "LINKELEMENT");
                // Rigid link is the default choice, so it is asserted here rather than set.
                Assert.True(Find<RadioButton>(dlg, "rdoRigidLink").Checked);
                Find<SelectButton>(dlg, "btnSelectNode1").Checked = true;
                // a goes to the first selection and b, c to the second, so each of the two links
                // is expected to hold a as its first node.
                main.CommandLine.Execute(a.ToString());
                Find<SelectButton>(dlg, "btnSelectNode2").Checked = true;
                main.CommandLine.Execute(b + " " + c);
                Find<Button>(dlg, "btnApply").PerformClick();
                dlg.Close();
            }
            T_ELEM_CS[] elems = Elems(db);
            Assert.Equal(2, elems.Length);
            Assert.All(elems, e => Assert.Equal(T_ELEM_CS._D_ELEM_TYPE_1D_RLINK, e.nType));
            // Inside the selector, each link's first node is checked to be a, and its second node
            // is returned for the sorted comparison.
            Assert.Equal(new[] { b, c }, elems.Select(e => { Assert.Equal(a, e.aNodeK[0]); return e.aNodeK[1]; }).OrderBy(k => k).ToArray());
        }

        [Fact]
        public void CreateElementMakesAQuadOnFourTypedPointsWithTheTypedMaterialInTheTypedMeshSet()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            // A node already sits at (0,0), so the first typed point is expected to reuse it: the
            // quad's first node must be this key and the total node count must be four, not five.
            uint corner = db.meshAdapter.AddNode(0, 0, "Soil");
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "CREATEELEMENT");
                try
                {
                    var types = Find<ComboBox>(dlg, "cmbElementType");
                    types.SelectedIndex = types.Items.Count - 1;   // quadrilateral
                    // Pumps pending window messages so that handlers run by the type change finish
                    // before the attribute, mesh set and points are set.
                    Application.DoEvents();
                    Find<Control>(dlg, "edtAttr").Text = "2";
                    Find<Control>(dlg, "cmbMeshSet").Text = "Fill";
                    // No Apply click follows; the checks expect the four typed points alone to
                    // produce the quad.
                    foreach (string point in new[] { "0,0", "2,0", "2,1", "0,1" }) main.CommandLine.Execute(point);
                }
                finally { dlg.Close(); }
            }
            T_ELEM_CS quad = Elems(db).Single();
            Assert.Equal(T_ELEM_CS._D_ELEM_TYPE_2D, quad.nType);
            Assert.Equal(4, quad.aNodeK.Count);
            Assert.Equal(corner, quad.aNodeK[0]);
            Assert.Equal(4, NodeKeys(db).Length);
            Assert.Equal(2u, quad.GmatK);
            // The Fill mesh set must list exactly the project's element keys, which here means the
            // one quad.
            Assert.Equal(ElemKeys(db), MeshNamed(db, "Fill").aElemK);
        }

        [Fact]
        public void EdgeSeedStoresADivisionSeedOnTheTypedCurves()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            using (var main = new MainWindow())
            {
                main.Show();
                // Draws a two-segment polyline; the curve keys 1 and 2 selected below assume these
                // are the keys its segments get.
                Line(main, "0,0", "4,0", "4,4");
                Form dlg = Open(main, "EDGESEED");
                // Method index 1 and interval 4 are checked below as a stored seed type of 2 and a
                // division of 4.
                Find<ComboBox>(dlg, "cmbSeedingMethod").SelectedIndex = 1;
                Find<Control>(dlg, "txtInterval").Text = "4";
                Find<Control>(dlg, "txtName").Text = "Seed A";
                Find<SelectButton>(dlg, "btnSelectEdges").Checked = true;
                main.CommandLine.Execute("1 2");
                Find<Button>(dlg, "btnApply").PerformClick();
                dlg.Close();
            }
            uint[] keys;
            // GetSeedKeyList returns the seed count, and both curves must share this one seed.
            Assert.Equal(1, db.meshAdapter.GetSeedKeyList(out keys));
            var seed = new T_SEED_CS();
            Assert.True(db.meshAdapter.GetSeed(keys[0], seed));
            Assert.Equal("Seed A", seed.strName);
            Assert.Equal(2, seed.nType);
            Assert.Equal(4, seed.nDivision);
            Assert.Equal(new uint[] { 1, 2 }, seed.aCurvK.OrderBy(k => k).ToArray());
        }
    }
}
