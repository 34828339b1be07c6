/*
 * Drives the mesh, seed, mesh-set, geometry, node and element dialogs of a shown MainWindow and
 * checks the resulting model through DBAdapter's meshAdapter, geomAdapter and attrAdapter. Each
 * test opens a project, usually SLOPE, builds its starting model directly through the adapters or
 * by drawing with the Ui helpers, opens a dialog by command tag, picks by checking a select button
 * and then typing keys on the command line, and applies. Dialogs whose tag is outside every
 * module's allow-list go through Dispatch instead of Open. Small readers, Node, Centroid,
 * MeshNamed and the reflection-based Table, turn stored records into coordinates and counts for
 * the assertions, most of which run after the window is disposed.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CymeVio;
using gdbAdapter;
using GTS2D_adp;
using MLib;
using Xunit;
using static GTS2D.Tests.Ui;

namespace GTS2D.Tests
{
    public class MeshJobTests
    {
        // Tags no module's allow-list holds are opened through the dispatcher itself.
        private static Form Dispatch(MainWindow main, string tag)
        {
            // OnCommand takes its position-edit and edit-unit references by ref; both start null
            // and are not read afterwards. The form is then looked up by a name equal to the tag,
            // and NotNull stops the test when the command opened nothing.
            PositionEdit p = null;
            MEditUnit m = null;
            CommandHandler.OnCommand(main, tag, null, null, ref p, ref m, Point.Empty);
            Form dlg = MFormBase.FindFormByName(tag);
            Assert.NotNull(dlg);
            return dlg;
        }

        private static KeyedTable<T> Table<T>(object adapter, string field) where T : class, new()
        {
            // Reads a non-public instance field by name with reflection; a wrong name makes
            // GetField return null and GetValue throw, and a field of another type makes the cast
            // throw. The tests use it on meshAdapter's CordTable to see which nodes hold a local
            // coordinate system.
            return (KeyedTable<T>)adapter.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(adapter);
        }


        // Quadrilaterals of size 1 (by the grid mesh stand-in) from (0, 0) to (x1, z1), in the named mesh set.
        private static void Quads(DBAdapter db, double x1, double z1, uint gmat = 0, string set = "Soil")
        {
            // The corner lists run (0,0), (x1,0), (x1,z1), (0,z1); a strip one high yields one
            // element per unit of x1, so Quads(db, 3, 1) gives the three elements that the
            // renumbering test finds centred at 0.5, 1.5 and 2.5.
            Assert.True(db.meshAdapter.GridMesh(null, null, new List<double> { 0, x1, x1, 0 }, new List<double> { 0, 0, z1, z1 },
                0, 1, 1, 1, gmat, set, true, false, false));
        }

        private static T_NODE_CS Node(DBAdapter db, uint key)
        {
            // GetNode's result is asserted, so an unknown key fails the test instead of handing
            // back the unfilled record.
            var n = new T_NODE_CS();
            Assert.True(db.meshAdapter.GetNode(key, n));
            return n;
        }

        // X of an element's centre.
        private static double Centroid(DBAdapter db, uint elem)
        {
            // Averages the x of the element's nodes; for the two quads of Quads(db, 2, 1) that is
            // 0.5 and 1.5, which is why the tests pick the right-hand element with Centroid > 1.
            // GetElem's result is not checked here.
            var e = new T_ELEM_CS();
            db.meshAdapter.GetElem(elem, e);
            return e.aNodeK.Average(n => Node(db, n).x);
        }

        // ---- mesh generation -------------------------------------------------------------------

        // Draws the square surface 10 x 10, picks it in a mesh dialog, types the element size and the mesh set, applies:
        // the set holds the quadrilaterals of that size.
        private static void MeshSurfaces(string tag, double size, string set, int nodes, int quads, System.Action<Form> check = null)
        {
            // The test types surface key 1 for the square it drew, and the optional check runs
            // right after the dialog opens, before any pick. The counts follow from the size:
            // AUTOMESH at 2.5 cuts each 10-long side into 4, giving 5 x 5 = 25 nodes and 4 x 4 =
            // 16 quadrilaterals, and GRIDMESH at 5 cuts it into 2, giving 9 nodes and 4
            // quadrilaterals. Every element in the model, not just the set's, must have four
            // nodes.
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            using (var main = new MainWindow())
            {
                main.Show();
                Surface(main, "0,0", "10,0", "10,10", "0,10");
                Form dlg = Open(main, tag);
                check?.Invoke(dlg);
                Find<SelectButton>(dlg, "btnSelectObjects").Checked = true;
                main.CommandLine.Execute("1");
                Find<UnitText>(dlg, "txtElementSize").SetValue(size);
                Find<Control>(dlg, "cmbMeshSet").Text = set;
                Find<Button>(dlg, "btnApply").PerformClick();
                dlg.Close();
            }
            Assert.Equal(nodes, NodeKeys(db).Length);
            Assert.Equal(quads, MeshNamed(db, set).aElemK.Count);
            Assert.All(Elems(db), e => Assert.Equal(4, e.aNodeK.Count));
        }

        [Fact]
        public void AutoMeshMeshesTheDrawnSurfaceAtTheTypedSize() { MeshSurfaces("AUTOMESH", 2.5, "Embankment", 25, 16); }

        [Fact]
        public void SmartMeshMeshesEverySurfaceInTrianglesOfTheRefinement()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            using (var main = new MainWindow())
            {
                main.Show();
                Surface(main, "0,0", "10,0", "10,10", "0,10");
                Form dlg = Open(main, "SMARTMESH");
                Assert.True(Find<RadioButton>(dlg, "rdoFineMesh").Checked);
                Find<RadioButton>(dlg, "rdoCoarseMesh").Checked = true;   // the extent over 10
                Find<CheckBox>(dlg, "chkTriangle").Checked = true;
                Find<Button>(dlg, "btnOk").PerformClick();
                Assert.Equal(DialogResult.OK, dlg.DialogResult);
                Assert.Null(MFormBase.FindFormByName("SMARTMESH"));
            }
            Assert.Equal(121, NodeKeys(db).Length);
            Assert.Equal(200, Elems(db).Count(e => e.aNodeK.Count == 3));
        }

        // Draws the points by LINE, picks the curves, types the size, applies with the first ground material.
        private static void PatternLike(string tag, string[] points, string curves, double size, int nodes, int elems, int corners)
        {
            // Ground material 1, Clay, is added first, and every element made must carry GmatK 1
            // and the given corner count. Controls are found by type: the dialog must hold one
            // select button and one UnitText, and the set name goes into the last TextBox that is
            // not a UnitText.
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            Assert.True(db.attrAdapter.AddGmatModel(1, new T_GMAT_BASE_CS { strName = "Clay" }, null));
            using (var main = new MainWindow())
            {
                main.Show();
                Line(main, points);
                Form dlg = Open(main, tag);
                dlg.Controls.OfType<SelectButton>().Single().Checked = true;
                main.CommandLine.Execute(curves);
                dlg.Controls.OfType<UnitText>().Single().SetValue(size);
                dlg.Controls.OfType<TextBox>().Last(t => !(t is UnitText)).Text = "Core";
                ButtonByText(dlg, "IDS_APPLY").PerformClick();
                dlg.Close();
            }
            Assert.Equal(nodes, NodeKeys(db).Length);
            Assert.Equal(elems, MeshNamed(db, "Core").aElemK.Count);
            Assert.All(Elems(db), e => { Assert.Equal(corners, e.aNodeK.Count); Assert.Equal(1u, e.GmatK); });
        }

        // Five sides of lengths 4, 2, 2.83, 2.83 and 2 split at 1: 14 boundary nodes, cut into 12 triangles.
        [Fact]
        public void PatternMeshTrianglesTheTypedPentagonSplitAtTheSize()
        {
            // The six points close the outline back at 0,0, giving the five curves 1 to 5 that are
            // typed.
            PatternLike("PATTERNMESH", new[] { "0,0", "4,0", "4,2", "2,4", "0,2", "0,0" }, "1 2 3 4 5", 1, 14, 12, 3);
        }

        [Fact]
        public void MapMeshGridsTheFourTypedCurves()
        {
            // A 3 x 2 rectangle of four curves meshed at size 1 gives a 4 x 3 lattice of 12 nodes
            // and 3 x 2 = 6 quadrilaterals.
            PatternLike("MAPMESH", new[] { "0,0", "3,0", "3,2", "0,2", "0,0" }, "1 2 3 4", 1, 12, 6, 4);
        }

        [Fact]
        public void GridMeshOnTheDrawnSurfaceMeshesItAtTheTypedSize()
        {
            // The check asserts that the dialog opens on the surface option before the square is
            // picked.
            MeshSurfaces("GRIDMESH", 5, "Grid", 9, 4, dlg => Assert.True(Find<RadioButton>(dlg, "rdoSurface").Checked));
        }

        [Fact]
        public void ProtrudeMeshSweepsTheTypedEdgeAlongTheDrawnGuideLine()
        {
            // With two layers each step moves the edge by half the guide, (0.5, -1), so the second
            // element's upper edge at z = -1 runs from 0.5 to 1.5 and its lower edge at z = -2
            // from 1 to 2, giving the sorted x values 0.5, 1, 1.5, 2. chkAddNewMeshset is cleared
            // and Base must hold just the two new elements, the original quad staying in Soil.
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            Quads(db, 1, 1);
            uint quad = ElemKeys(db).Single();
            using (var main = new MainWindow())
            {
                main.Show();
                Line(main, "5,0", "6,-2");                               // the guide: 1 along X, 2 down
                Form dlg = Open(main, "PROTRUDEMESH");
                Find<SelectButton>(dlg, "btnSelectObjects").Checked = true;
                main.CommandLine.Execute((quad * 10 + 0).ToString());   // side 0: the base from (0,0) to (1,0)
                Find<SelectButton>(dlg, "btnSelectGuide").Checked = true;
                main.CommandLine.Execute("1");
                Find<UnitText>(dlg, "edtElementSize").SetValue(1.2);   // the guide's length 2.24 in 2 layers
                Find<Control>(dlg, "cmbMeshSet").Text = "Base";
                Find<CheckBox>(dlg, "chkAddNewMeshset").Checked = false;
                Find<Button>(dlg, "btnApply").PerformClick();
                dlg.Close();
            }
            T_MESH_CS set = MeshNamed(db, "Base");
            Assert.Equal(2, set.aElemK.Count);
            var e = new T_ELEM_CS();
            Assert.True(db.meshAdapter.GetElem(set.aElemK[1], e));
            Assert.Equal(T_ELEM_CS._D_ELEM_TYPE_2D, e.nType);
            Assert.Equal(new[] { -2.0, -2.0, -1, -1 }, e.aNodeK.Select(n => Node(db, n).z).OrderBy(z => z).ToArray());
            Assert.Equal(new[] { 0.5, 1, 1.5, 2 }, e.aNodeK.Select(n => Node(db, n).x).OrderBy(x => x).ToArray());
        }

        [Fact]
        public void CheckMeshOpensThroughTheDispatcherAndLeavesTheModel()
        {
            // Applying the check and pressing btnClose must close the form and leave both elements
            // of Quads(db, 2, 1) in place.
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            Quads(db, 2, 1);
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Dispatch(main, "CHECKMESH");
                Find<Button>(dlg, "btnApply").PerformClick();
                Find<Button>(dlg, "btnClose").PerformClick();
                Assert.Null(MFormBase.FindFormByName("CHECKMESH"));
            }
            Assert.Equal(2, ElemKeys(db).Length);
        }

        // ---- seeds -----------------------------------------------------------------------------

        [Fact]
        public void MatchSeedGivesTheTypedTargetCurvesTheSourceSeed()
        {
            // Curve 1 gets a seed of 6 divisions through AddSeed2 before the three curves are
            // drawn. After copying it to curves 2 and 3, the predicate fills seed on each call,
            // and the type 2 and division 6 checks read seed as the predicate last filled it, the
            // record covering exactly curves 2 and 3.
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            Assert.True(db.meshAdapter.AddSeed2(new List<uint> { 1 }, 6, "Top"));
            using (var main = new MainWindow())
            {
                main.Show();
                Line(main, "0,0", "4,0", "4,2", "0,2");
                Form dlg = Open(main, "MATCHSEED");
                Find<SelectButton>(dlg, "btnSelectSourceCurve").Checked = true;
                main.CommandLine.Execute("1");
                Find<SelectButton>(dlg, "btnSelectTargetCurves").Checked = true;
                main.CommandLine.Execute("2 3");
                Find<Button>(dlg, "btnApply").PerformClick();
                dlg.Close();
            }
            uint[] keys;
            db.meshAdapter.GetSeedKeyList(out keys);
            var seed = new T_SEED_CS();
            Assert.Contains(keys, k => db.meshAdapter.GetSeed(k, seed) && seed.aCurvK.OrderBy(c => c).SequenceEqual(new uint[] { 2, 3 }));
            Assert.Equal(2, seed.nType);
            Assert.Equal(6, seed.nDivision);
        }

        [Fact]
        public void EdgeSeedTableWritesTheEditedDivisionBack()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            Assert.True(db.meshAdapter.AddSeed2(new List<uint> { 4, 5 }, 3, "Side"));
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "EDGESEEDTABLE");
                DataGridView grid = dlg.Controls.OfType<DataGridView>().Single();
                Assert.Equal("Side", grid.Rows[0].Cells["name"].Value);
                Assert.Equal("3", grid.Rows[0].Cells["div"].Value.ToString());
                grid.Rows[0].Cells["div"].Value = "8";
                ButtonByText(dlg, "IDS_APPLY").PerformClick();
                dlg.Close();
            }
            uint[] keys;
            db.meshAdapter.GetSeedKeyList(out keys);
            var seed = new T_SEED_CS();
            Assert.True(db.meshAdapter.GetSeed(keys.Single(), seed));
            Assert.Equal("Side", seed.strName);
            Assert.Equal(8, seed.nDivision);
            Assert.Equal(new uint[] { 4, 5 }, seed.aCurvK.OrderBy(c => c).ToArray());
        }

        // ---- mesh sets and geometry ------------------------------------------------------------

        [Fact]
        public void MaterialMeshSetMakesOneSetPerGroundMaterial()
        {
            // Materials 1, Clay, and 2, Sand, are added; the two quads in Lower carry material 1
            // and the one quad in Upper, z from 1 to 2, carries material 2. With the prefix M-
            // typed, each material gets a set named prefix plus material name, so M-Clay holds 2
            // elements and M-Sand 1.
            Assert.True(Program.OpenProject("DYNAMIC"));
            DBAdapter db = DBAdapter.GetDocPoint();
            Assert.True(db.attrAdapter.AddGmatModel(1, new T_GMAT_BASE_CS { strName = "Clay" }, null));
            Assert.True(db.attrAdapter.AddGmatModel(2, new T_GMAT_BASE_CS { strName = "Sand" }, null));
            Quads(db, 2, 1, 1, "Lower");
            Assert.True(db.meshAdapter.GridMesh(null, null, new List<double> { 0, 1, 1, 0 }, new List<double> { 1, 1, 2, 2 },
                0, 1, 1, 1, 2, "Upper", true, false, false));
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "MATLMESH");
                dlg.Controls.OfType<TextBox>().Single().Text = "M-";
                ButtonByText(dlg, "IDS_APPLY").PerformClick();
                dlg.Close();
            }
            Assert.Equal(2, MeshNamed(db, "M-Clay").aElemK.Count);
            Assert.Single(MeshNamed(db, "M-Sand").aElemK);
        }

        [Fact]
        public void SurfaceMakesASurfaceBoundedByTheTypedCurves()
        {
            // Three curves close a triangle back at 0,0; picking all three makes surface 1, whose
            // curve list, sorted, is 1, 2, 3 and whose layer is the current one.
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            using (var main = new MainWindow())
            {
                main.Show();
                Line(main, "0,0", "4,0", "4,2", "0,0");
                Form dlg = Open(main, "SURFACE");
                Find<SelectButton>(dlg, "btnSelectEdges").Checked = true;
                main.CommandLine.Execute("1 2 3");
                Find<Button>(dlg, "btnApply").PerformClick();
                dlg.Close();
            }
            var s = new T_SURF_CS();
            Assert.True(db.geomAdapter.GetSurf(1, s));
            Assert.Equal(new uint[] { 1, 2, 3 }, s.aCurvK.OrderBy(c => c).ToArray());
            Assert.Equal(db.geomAdapter.GetCurLayrKey(), s.lkey);
        }

        [Fact]
        public void ReverseLineReversesTheTypedCurves()
        {
            // Two curves are drawn through three points and only curve 1 is typed. After OK the
            // dialog must be gone or hidden, curve 1's points read 2, 1 and curve 2 keeps 2, 3, so
            // only the picked curve is reversed.
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint a = 1, b = 2;
            using (var main = new MainWindow())
            {
                main.Show();
                Line(main, "0,0", "1,0", "2,0");
                Form dlg = Open(main, "REVERSELINE");
                dlg.Controls.OfType<SelectButton>().Single().Checked = true;
                main.CommandLine.Execute(a.ToString());
                ButtonByText(dlg, "IDS_OK").PerformClick();
                Assert.True(dlg.IsDisposed || !dlg.Visible);
            }
            var c = new T_CURV_CS();
            Assert.True(db.geomAdapter.GetCurv(a, c)); Assert.Equal(new uint[] { 2, 1 }, c.aPontK);
            Assert.True(db.geomAdapter.GetCurv(b, c)); Assert.Equal(new uint[] { 2, 3 }, c.aPontK);
        }

        // ---- nodes -----------------------------------------------------------------------------

        [Fact]
        public void DeleteNodeDeletesTypedNodesWithTheirElements()
        {
            // The (0,0) corner belongs only to the left quad, and the node at (9,9) in set Soil
            // belongs to no element. Deleting both through the dispatcher removes the left quad
            // with its corner, so the one element left has its smallest x at 1, the right quad.
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            Quads(db, 2, 1);
            uint free = db.meshAdapter.AddNode(9, 9, "Soil");
            uint corner = NodeKeys(db).First(n => Node(db, n).x == 0 && Node(db, n).z == 0);
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Dispatch(main, "DELETENODE");
                dlg.Controls.OfType<SelectButton>().Single().Checked = true;
                main.CommandLine.Execute(corner + " " + free);
                ButtonByText(dlg, "IDS_APPLY").PerformClick();
                dlg.Close();
            }
            Assert.DoesNotContain(corner, NodeKeys(db));
            Assert.DoesNotContain(free, NodeKeys(db));
            Assert.Single(Elems(db));
            Assert.Equal(1.0, Elems(db)[0].aNodeK.Min(n => Node(db, n).x));
        }

        [Fact]
        public void QueryNodeShowsTheCoordinatesAndElementsOfTypedNodes()
        {
            // Queries corner (1,1) of a single quad. The text box must show the node line, built
            // from the IDS_NODE resource, with X = 1 and Z = 1 written without decimals, and the
            // element line with the quad's key; the query leaves all four nodes in place.
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            Quads(db, 1, 1);
            uint corner = NodeKeys(db).First(n => Node(db, n).x == 1 && Node(db, n).z == 1);
            uint elem = ElemKeys(db).Single();
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Dispatch(main, "QUERYNODE");
                dlg.Controls.OfType<SelectButton>().Single().Checked = true;
                main.CommandLine.Execute(corner.ToString());
                ButtonByText(dlg, "IDS_QUERY").PerformClick();
                string shown = dlg.Controls.OfType<TextBox>().Single().Text;
                dlg.Close();
                Assert.Contains(TM._LS("IDS_NODE") + " " + corner + ": X = 1, Z = 1", shown);
                Assert.Contains(TM._LS("IDS_ELEMENT") + ": " + elem, shown);
            }
            Assert.Equal(4, NodeKeys(db).Length);
        }

        [Fact]
        public void FreeNodeDeleteDeletesTheNodesNoElementUses()
        {
            // Two nodes no element uses are added in different sets, Soil and Other; IDS_FIND must
            // report 2 in the label holding the IDS_CMD_FREE_NODE_NUM text, so free nodes are
            // counted across sets. Apply must leave exactly the quad's nodes, in the same order.
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            Quads(db, 1, 1);
            uint[] used = NodeKeys(db);
            db.meshAdapter.AddNode(5, 5, "Soil");
            db.meshAdapter.AddNode(6, 5, "Other");
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "FREENODEDELETE");
                ButtonByText(dlg, "IDS_FIND").PerformClick();
                Assert.EndsWith(": 2", dlg.Controls.OfType<Label>().Single(l => l.Text.Contains(TM._LS("IDS_CMD_FREE_NODE_NUM"))).Text);
                ButtonByText(dlg, "IDS_APPLY").PerformClick();
                dlg.Close();
            }
            Assert.Equal(used, NodeKeys(db));
        }

        [Fact]
        public void NodeConnectionSplitsTypedNodesOffTheTypedElementsWithRigidLinks()
        {
            // Quads(db, 2, 1) shares the two nodes at x = 1 between the quads. The split page, a
            // child named NodeSplitPage, takes both shared nodes and the right quad with the rigid
            // option; afterwards the right quad uses neither of them and Links holds two rigid
            // links, each starting at one of the original shared nodes.
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            Quads(db, 2, 1);
            uint right = ElemKeys(db).Single(k => Centroid(db, k) > 1);
            uint[] middle = NodeKeys(db).Where(n => Node(db, n).x == 1).ToArray();
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "NODECONNECTION");
                Assert.True(Find<RadioButton>(dlg, "rdoSplit").Checked);
                Control page = Find<Control>(dlg, "NodeSplitPage");
                Find<RadioButton>(page, "rdoRigid").Checked = true;
                Find<Control>(page, "cmbMeshSet").Text = "Links";
                Find<SelectButton>(page, "btnSelNode").Checked = true;
                main.CommandLine.Execute(string.Join(" ", middle));
                Find<SelectButton>(page, "btnSelElem").Checked = true;
                main.CommandLine.Execute(right.ToString());
                Find<Button>(dlg, "btnApply").PerformClick();
                dlg.Close();
            }
            var e = new T_ELEM_CS();
            Assert.True(db.meshAdapter.GetElem(right, e));
            Assert.Empty(e.aNodeK.Intersect(middle));
            T_MESH_CS links = MeshNamed(db, "Links");
            Assert.Equal(2, links.aElemK.Count);
            Assert.All(links.aElemK, k => { var l = new T_ELEM_CS(); db.meshAdapter.GetElem(k, l); Assert.Equal(T_ELEM_CS._D_ELEM_TYPE_1D_RLINK, l.nType); Assert.Contains(l.aNodeK[0], middle); });
        }

        [Fact]
        public void ChangeNodeLocalAxisGivesTypedNodesTheTypedSystem()
        {
            // Origin 2,3 and axis point 3,4 are typed as x,z pairs for node a only. The table,
            // read by reflection, is keyed by node key: b, left unpicked, has no entry and a's
            // entry holds the four typed numbers.
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint a = db.meshAdapter.AddNode(0, 0, "M1");
            uint b = db.meshAdapter.AddNode(1, 0, "M1");
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "CHANGENODELOCALAXIS");
                Find<SelectButton>(dlg, "btnSelectNodes").Checked = true;
                main.CommandLine.Execute(a.ToString());
                Find<Control>(dlg, "txtOrg").Text = "2,3";
                Find<Control>(dlg, "txtAxisX").Text = "3,4";
                Find<Button>(dlg, "btnOK").PerformClick();
                if (!dlg.IsDisposed) dlg.Close();
            }
            KeyedTable<T_CORD_CS> cords = Table<T_CORD_CS>(db.meshAdapter, "CordTable");
            Assert.False(cords.Exists(b));
            T_CORD_CS c = cords.Get(a);
            Assert.Equal(new[] { 2.0, 3, 3, 4 }, new[] { c.dOriginX, c.dOriginZ, c.dPtAxisX, c.dPtAxisZ });
        }

        // ---- elements --------------------------------------------------------------------------

        [Fact]
        public void ChangeLocalAxisReversesTypedBeams()
        {
            // A single pile element runs from (0,0) down to (0,-2); its node order is read before
            // the dialog runs, and after the reverse-normal option is applied the element must
            // list the same nodes in reverse.
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint a = db.meshAdapter.AddNode(0, 0, "M1");
            uint b = db.meshAdapter.AddNode(0, -2, "M1");
            Assert.True(db.meshAdapter.Add1DElemPile_FromNode(new List<uint> { a, b }, 0, "Pile"));
            uint pile = ElemKeys(db).Single();
            var e = new T_ELEM_CS();
            Assert.True(db.meshAdapter.GetElem(pile, e));
            uint[] reversed = e.aNodeK.AsEnumerable().Reverse().ToArray();
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "CHANGELOCALAXIS");
                Find<RadioButton>(dlg, "rdoReverseNormal").Checked = true;
                Find<SelectButton>(dlg, "btnSelectElements").Checked = true;
                main.CommandLine.Execute(pile.ToString());
                Find<Button>(dlg, "btnApply").PerformClick();
                dlg.Close();
            }
            Assert.True(db.meshAdapter.GetElem(pile, e));
            Assert.Equal(reversed, e.aNodeK);
        }

        [Fact]
        public void ElementRenumberingNumbersElementsAlongXFromTheTypedStart()
        {
            // ELEMENTRENUMBERING opens the form named NODERENUMBERING with its element box already
            // checked. With the first ordering option and a start of 20, the three quads get keys
            // 20, 21 and 22 in order of increasing x, their centres being 0.5, 1.5 and 2.5.
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            Quads(db, 3, 1);
            using (var main = new MainWindow())
            {
                main.Show();
                main.ExecuteCommand("ELEMENTRENUMBERING");
                Form dlg = MFormBase.FindFormByName("NODERENUMBERING");
                Assert.True(Find<CheckBox>(dlg, "chkElements").Checked);
                Find<RadioButton>(dlg, "rdowhich").Checked = true;
                Find<ComboBox>(dlg, "cmbFirst").SelectedIndex = 0;
                Find<Control>(dlg, "txtElements").Text = "20";
                Find<Button>(dlg, "btnOK").PerformClick();
                if (!dlg.IsDisposed) dlg.Close();
            }
            Assert.Equal(new uint[] { 20, 21, 22 }, ElemKeys(db).OrderBy(k => k).ToArray());
            Assert.Equal(new[] { 0.5, 1.5, 2.5 }, new uint[] { 20, 21, 22 }.Select(k => Centroid(db, k)).ToArray());
        }

        [Fact]
        public void RenameWithALetterAsStartNumberSaysTheStartNumberIsInvalid()
        {
            // All mesh keys are picked and the letter x is typed as start number. The messages
            // raised during the Apply click, collected through MessageTextJobTests.Messages, must
            // be exactly the one invalid-start-number text, and the Soil set must keep its name.
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            Quads(db, 1, 1);
            uint[] meshes;
            db.meshAdapter.GetMeshKeyList(out meshes);
            List<string> shown;
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "RENAME");
                Find<SelectButton>(dlg, "btnSelection").Checked = true;
                main.CommandLine.Execute(string.Join(" ", meshes));
                Find<Control>(dlg, "txtStartNum").Text = "x";
                shown = MessageTextJobTests.Messages(Find<Button>(dlg, "btnApply").PerformClick);
                dlg.Close();
            }
            Assert.Equal(new[] { "Rename Start Number is invalid." }, shown);
            Assert.NotNull(MeshNamed(db, "Soil"));   // not renamed
        }

        [Fact]
        public void CreateElementOffersTheModuleElementTypesAndHandsTheViewTheTypedProperty()
        {
            // SLOPE offers six element types. Opening the dialog switches the main window to CAD
            // mode and sets the view's 1D type to beam; typing 3 in edtAttr reaches
            // CreateDialogAttrKey without any button. Choosing the last entry sets the type to 2D,
            // the dialog stays open in CAD mode, and closing it resets the type to 0.
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "CREATEELEMENT");
                var types = Find<ComboBox>(dlg, "cmbElementType");
                Assert.Equal(6, types.Items.Count);
                Assert.True(main.IsCadMode());
                Assert.Equal(T_ELEM_CS._D_ELEM_TYPE_1D_BEAM, db.mainAdapter.CreateDialog1DElemType);
                Find<Control>(dlg, "edtAttr").Text = "3";
                Assert.Equal(3u, db.mainAdapter.CreateDialogAttrKey);
                types.SelectedIndex = types.Items.Count - 1;   // quadrilateral
                Application.DoEvents();   // the view tells the end of the line mode it was in
                Assert.Equal(T_ELEM_CS._D_ELEM_TYPE_2D, db.mainAdapter.CreateDialog1DElemType);
                Assert.True(dlg.Visible && main.IsCadMode());
                dlg.Close();
            }
            Assert.Equal(0, db.mainAdapter.CreateDialog1DElemType);
        }

        [Fact]
        public void DeleteElementDeletesTypedElementsAndTheirOwnNodes()
        {
            // Deleting the right quad of two removes it and the two nodes only it used; the shared
            // nodes at x = 1 stay with the left quad, so 6 nodes become 4.
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            Quads(db, 2, 1);
            uint right = ElemKeys(db).Single(k => Centroid(db, k) > 1);
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Dispatch(main, "DELETEELEMENT");
                Find<SelectButton>(dlg, "btnSelectElements").Checked = true;
                main.CommandLine.Execute(right.ToString());
                Find<Button>(dlg, "btnApply").PerformClick();
                dlg.Close();
            }
            Assert.DoesNotContain(right, ElemKeys(db));
            Assert.Single(ElemKeys(db));
            Assert.Equal(4, NodeKeys(db).Length);
        }

        private static void InterfaceOnTypedNodes(string tag, bool dispatch)
        {
            // Three nodes along x are typed in the order c, a, b with cmbMethod on index 2. The
            // result must be two interface elements joining a to b and b to c, so the elements do
            // not follow the typed order. The opened form must be a CreateInterface whichever tag
            // and opening path the caller passes.
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint a = db.meshAdapter.AddNode(0, 0, "M1");
            uint b = db.meshAdapter.AddNode(1, 0, "M1");
            uint c = db.meshAdapter.AddNode(2, 0, "M1");
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = dispatch ? Dispatch(main, tag) : Open(main, tag);
                Assert.IsType<CreateInterface>(dlg);
                Find<ComboBox>(dlg, "cmbMethod").SelectedIndex = 2;   // from nodes
                Find<SelectButton>(dlg, "btnSelectObjects").Checked = true;
                main.CommandLine.Execute(c + " " + a + " " + b);
                Find<Control>(dlg, "cmbMeshSet").Text = "Wall";
                Find<Button>(dlg, "btnApply").PerformClick();
                dlg.Close();
            }
            T_ELEM_CS[] elems = Elems(db);
            Assert.Equal(2, elems.Length);
            Assert.All(elems, e => Assert.Equal(T_ELEM_CS._D_ELEM_TYPE_2D_INTERFACE, e.nType));
            Assert.Equal(new[] { new[] { a, b }, new[] { b, c } }.Select(p => string.Join(",", p)), elems.Select(e => string.Join(",", e.aNodeK)).OrderBy(s => s));
            Assert.Equal(2, MeshNamed(db, "Wall").aElemK.Count);
        }

        /// <summary>
        /// INTERFACEELEMENT opens through Open, while the flow and impermeable tags go through
        /// Dispatch; all three reach the same dialog type and the same result.
        /// </summary>
        [Fact]
        public void InterfaceElementJoinsTypedNodesInOrder() { InterfaceOnTypedNodes("INTERFACEELEMENT", false); }

        [Fact]
        public void FlowInterfaceElementJoinsTypedNodesInOrder() { InterfaceOnTypedNodes("FLOWINTERFACEELEMENT", true); }

        [Fact]
        public void ImpermeableElementJoinsTypedNodesInOrder() { InterfaceOnTypedNodes("IMPERMEABLEELEMENT", true); }

        [Fact]
        public void SurfaceSpringPutsPointSpringsOnTheNodesOfTheTypedEdge()
        {
            // Side 0 of the unit quad, on z = 0, is picked as edge elements with the point-spring
            // option the dialog opens on. Two springs result, one per end node, both at z = 0 and
            // in the Springs set, and they share one spring property named after the set with
            // damping on.
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            Quads(db, 1, 1);
            uint quad = ElemKeys(db).Single();
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "SURFACESPRING");
                Find<ComboBox>(dlg, "cmbType").SelectedIndex = 1;   // element edges
                Assert.True(Find<RadioButton>(dlg, "rdoPointSpring").Checked);
                Find<SelectButton>(dlg, "btnSelectElements").Checked = true;
                main.CommandLine.Execute((quad * 10 + 0).ToString());
                Find<Control>(dlg, "cmbMeshSet").Text = "Springs";
                Find<UnitText>(dlg, "edtElementWidth").SetValue(4);
                Find<UnitText>(dlg, "edtKX").SetValue(3);
                Find<UnitText>(dlg, "edtKz").SetValue(5);
                Find<CheckBox>(dlg, "chkDamping").Checked = true;
                Find<UnitText>(dlg, "edtCx").SetValue(7);
                Find<UnitText>(dlg, "edtCz").SetValue(11);
                Find<Button>(dlg, "btnApply").PerformClick();
                dlg.Close();
            }
            T_ELEM_CS[] springs = Elems(db).Where(e => e.nType == T_ELEM_CS._D_ELEM_TYPE_0D_SPRING).ToArray();
            Assert.Equal(2, springs.Length);
            Assert.All(springs, s => Assert.Equal(0.0, Node(db, s.aNodeK.Single()).z));
            Assert.Equal(2, MeshNamed(db, "Springs").aElemK.Count);
            // each end node takes half the side (0.5) times the width 4: the moduli and damping times 2
            Assert.Equal(springs[0].SproK, springs[1].SproK);
            var d = new T_SPRO_D_CS();
            var k = new T_SPRO_SPRN_CS();
            Assert.True(db.attrAdapter.GetSpro(springs[0].SproK, d));
            Assert.Equal("Springs", d.strName);
            Assert.True(db.attrAdapter.GetSproSprn(springs[0].SproK, k));
            Assert.Equal(new[] { 6.0, 10, 14, 22 }, new[] { k.dKX, k.dKZ, k.dCX, k.dCZ });
            Assert.True(k.bDamping);
        }

        [Fact]
        public void SurfaceSpringMakesElasticLinksWithoutAFixedEndOrABoundarySet()
        {
            // With the elastic-link option and ChkSupport cleared, Apply on the same edge must
            // raise no message and make two elastic links.
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            Quads(db, 1, 1);
            uint quad = ElemKeys(db).Single();
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "SURFACESPRING");
                Find<ComboBox>(dlg, "cmbType").SelectedIndex = 1;   // element edges
                Find<RadioButton>(dlg, "rdoElasticLink").Checked = true;
                Find<CheckBox>(dlg, "ChkSupport").Checked = false;
                Find<SelectButton>(dlg, "btnSelectElements").Checked = true;
                main.CommandLine.Execute((quad * 10 + 0).ToString());
                Find<Control>(dlg, "cmbMeshSet").Text = "Links";
                Assert.False(PressExpectingMessage(Find<Button>(dlg, "btnApply")));
                dlg.Close();
            }
            Assert.Equal(2, Elems(db, T_ELEM_CS._D_ELEM_TYPE_1D_ELINK).Length);
        }

        // ---- rules the jobs rest on ------------------------------------------------------------

        [Fact]
        public void PatternMeshRefusesNoCurvesANonPositiveSizeAndAnEmptySetName()
        {
            // Three presses must each raise a message: with no curves picked, then with size 0,
            // then with a set name of two spaces, which counts as empty. No mesh set may exist
            // afterwards; a null key list counts as empty.
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "PATTERNMESH");
                Button apply = ButtonByText(dlg, "IDS_APPLY");
                UnitText size = dlg.Controls.OfType<UnitText>().Single();
                TextBox set = dlg.Controls.OfType<TextBox>().Last(t => !(t is UnitText));
                set.Text = "Core";
                Assert.True(PressExpectingMessage(apply));          // no curves
                dlg.Controls.OfType<SelectButton>().Single().Checked = true;
                main.CommandLine.Execute("1 2 3");
                size.SetValue(0);
                Assert.True(PressExpectingMessage(apply));
                size.SetValue(1);
                set.Text = "  ";
                Assert.True(PressExpectingMessage(apply));
                dlg.Close();
            }
            uint[] keys;
            db.meshAdapter.GetMeshKeyList(out keys);
            Assert.Empty(keys ?? new uint[0]);
        }

        [Fact]
        public void NodeDialogsRefuseAnEmptyPickAndFreeNodeDeleteRefusesWhenNoneIsFree()
        {
            // With the quad's four nodes all in use, DELETENODE and QUERYNODE refuse an empty pick
            // and FREENODEDELETE refuses to apply with nothing found. The model keeps its four
            // nodes and one element through every press.
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            Quads(db, 1, 1);
            using (var main = new MainWindow())
            {
                main.Show();
                Form del = Dispatch(main, "DELETENODE");
                Assert.True(PressExpectingMessage(ButtonByText(del, "IDS_APPLY")));
                del.Close();
                Form query = Dispatch(main, "QUERYNODE");
                Assert.True(PressExpectingMessage(ButtonByText(query, "IDS_QUERY")));
                query.Close();
                Form free = Open(main, "FREENODEDELETE");
                Assert.True(PressExpectingMessage(ButtonByText(free, "IDS_APPLY")));
                free.Close();
                // Deleting a node that is not there is refused too.
                del = Dispatch(main, "DELETENODE");
                del.Controls.OfType<SelectButton>().Single().Checked = true;
                main.CommandLine.Execute("99");
                Assert.True(PressExpectingMessage(ButtonByText(del, "IDS_APPLY")));
                del.Close();
            }
            Assert.Equal(4, NodeKeys(db).Length);
            Assert.Single(ElemKeys(db));
        }

        [Fact]
        public void MatchSeedNeedsASeededSourceAndATarget()
        {
            // Curve 1 gets a seed through AddSeed1 with 0.5, then six curves are drawn around a 2
            // x 1 rectangle. With only a source picked, Apply is refused. After the unseeded curve
            // 5 and target 6 are picked, the press raises no message, yet the key count stays 1,
            // so no seed is added for them.
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            Assert.True(db.meshAdapter.AddSeed1(new List<uint> { 1 }, 0.5, "Top"));
            using (var main = new MainWindow())
            {
                main.Show();
                Line(main, "0,0", "1,0", "2,0", "2,1", "1,1", "0,1", "0,0");
                Form dlg = Open(main, "MATCHSEED");
                Button apply = Find<Button>(dlg, "btnApply");
                Find<SelectButton>(dlg, "btnSelectSourceCurve").Checked = true;
                main.CommandLine.Execute("1");
                Assert.True(PressExpectingMessage(apply));           // no target curve
                // DeselectSelectedKeys clears the earlier pick of curve 1 before the button is
                // checked again for the new source.
                Find<SelectButton>(dlg, "btnSelectSourceCurve").DeselectSelectedKeys();
                Find<SelectButton>(dlg, "btnSelectSourceCurve").Checked = true;
                main.CommandLine.Execute("5");                       // curve 5 has no seed
                Find<SelectButton>(dlg, "btnSelectTargetCurves").Checked = true;
                main.CommandLine.Execute("6");
                Assert.False(PressExpectingMessage(apply));
                dlg.Close();
            }
            uint[] keys;
            Assert.Equal(1, db.meshAdapter.GetSeedKeyList(out keys));
        }

        [Fact]
        public void EdgeSeedTableRefusesTextAndAZeroDivision()
        {
            // Text and a zero division are each refused with a message, and the seed keeps its 3
            // divisions.
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            Assert.True(db.meshAdapter.AddSeed2(new List<uint> { 4 }, 3, "Side"));
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "EDGESEEDTABLE");
                DataGridView grid = dlg.Controls.OfType<DataGridView>().Single();
                Button apply = ButtonByText(dlg, "IDS_APPLY");
                grid.Rows[0].Cells["div"].Value = "many";
                Assert.True(PressExpectingMessage(apply));
                grid.Rows[0].Cells["div"].Value = "0";
                Assert.True(PressExpectingMessage(apply));
                dlg.Close();
            }
            uint[] keys;
            db.meshAdapter.GetSeedKeyList(out keys);
            var seed = new T_SEED_CS();
            Assert.True(db.meshAdapter.GetSeed(keys.Single(), seed));
            Assert.Equal(3, seed.nDivision);
        }

        [Fact]
        public void MaterialMeshSetNeedsElementsWithAMaterialAndNumbersATakenName()
        {
            // The first Apply comes before any element has a material and must be refused.
            // Material 1, Clay, is then assigned to the quad and a set named Clay is added by
            // hand, taking the name the dialog would give with its text left as opened; the second
            // Apply succeeds and names the new set Clay-2, holding the one quad.
            Assert.True(Program.OpenProject("DYNAMIC"));
            DBAdapter db = DBAdapter.GetDocPoint();
            Quads(db, 1, 1);
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "MATLMESH");
                Assert.True(PressExpectingMessage(ButtonByText(dlg, "IDS_APPLY")));
                Assert.True(db.attrAdapter.AddGmatModel(1, new T_GMAT_BASE_CS { strName = "Clay" }, null));
                Assert.True(db.meshAdapter.AssignGmat(ElemKeys(db).ToList(), 1));
                uint key = 0;
                Assert.True(db.meshAdapter.AddMesh(new T_MESH_CS { strName = "Clay" }, ref key));
                Assert.False(PressExpectingMessage(ButtonByText(dlg, "IDS_APPLY")));
                dlg.Close();
            }
            Assert.Single(MeshNamed(db, "Clay-2").aElemK);
        }

        [Fact]
        public void ChangeNodeLocalAxisRefusesAMalformedOriginAndTheInitialSystemRemovesIt()
        {
            // Node a starts with a system whose axis x is 1. An origin of one number, 2, and one
            // with a letter, 2,x, are each refused, and the stored entry is checked unchanged
            // after each press. Checking chkGlobalCSys and pressing OK then removes a's entry.
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint a = db.meshAdapter.AddNode(0, 0, "M1");
            Assert.True(db.meshAdapter.AddCord(new List<uint> { a }, new T_CORD_CS { dPtAxisX = 1 }));
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "CHANGENODELOCALAXIS");
                Find<SelectButton>(dlg, "btnSelectNodes").Checked = true;
                main.CommandLine.Execute(a.ToString());
                Find<Control>(dlg, "txtOrg").Text = "2";
                Find<Control>(dlg, "txtAxisX").Text = "3,4";
                Assert.True(PressExpectingMessage(Find<Button>(dlg, "btnOK")));
                Assert.Equal(1.0, Table<T_CORD_CS>(db.meshAdapter, "CordTable").Get(a).dPtAxisX);
                Find<Control>(dlg, "txtOrg").Text = "2,x";
                Assert.True(PressExpectingMessage(Find<Button>(dlg, "btnOK")));
                Assert.Equal(1.0, Table<T_CORD_CS>(db.meshAdapter, "CordTable").Get(a).dPtAxisX);
                Find<CheckBox>(dlg, "chkGlobalCSys").Checked = true;
                Find<Button>(dlg, "btnOK").PerformClick();
                if (!dlg.IsDisposed) dlg.Close();
            }
            Assert.False(Table<T_CORD_CS>(db.meshAdapter, "CordTable").Exists(a));
        }

        [Fact]
        public void InterfaceElementFromMeshSetsOrPlaneElementsFollowsTheirCommonEdge()
        {
            // Two unit quads meet along x = 1: Soil from 0 to 1 and Wall from 1 to 2. One dialog
            // is used twice, first with both mesh sets picked under method 0, then with the left
            // quad under method 1. Each pass must give one interface element whose nodes all lie
            // on x = 1, the shared edge.
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            Quads(db, 1, 1, 0, "Soil");
            Assert.True(db.meshAdapter.GridMesh(null, null, new List<double> { 1, 2, 2, 1 }, new List<double> { 0, 0, 1, 1 },
                0, 1, 1, 1, 0, "Wall", true, false, false));
            uint[] sets;
            db.meshAdapter.GetMeshKeyList(out sets);
            uint left = ElemKeys(db).Single(k => Centroid(db, k) < 1);
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "INTERFACEELEMENT");
                Find<ComboBox>(dlg, "cmbMethod").SelectedIndex = 0;   // mesh sets
                Find<SelectButton>(dlg, "btnSelectObjects").Checked = true;
                main.CommandLine.Execute(string.Join(" ", sets));
                Find<Control>(dlg, "cmbMeshSet").Text = "Between sets";
                Find<Button>(dlg, "btnApply").PerformClick();
                Find<ComboBox>(dlg, "cmbMethod").SelectedIndex = 1;   // plane elements
                Find<SelectButton>(dlg, "btnSelectObjects").Checked = true;
                main.CommandLine.Execute(left.ToString());
                Find<Control>(dlg, "cmbMeshSet").Text = "Around element";
                Find<Button>(dlg, "btnApply").PerformClick();
                dlg.Close();
            }
            foreach (string set in new[] { "Between sets", "Around element" })
            {
                var e = new T_ELEM_CS();
                Assert.True(db.meshAdapter.GetElem(MeshNamed(db, set).aElemK.Single(), e));
                Assert.Equal(T_ELEM_CS._D_ELEM_TYPE_2D_INTERFACE, e.nType);
                Assert.All(e.aNodeK, n => Assert.Equal(1.0, Node(db, n).x));
            }
        }

        [Fact]
        public void NodeConnectionCoincidentTiesTypedNodesLyingTogether()
        {
            // a and b share (0,0) and c lies at (1,0). Checking and clicking rdoCoincident brings
            // up NodeCoincidentPage. All three are typed, yet Ties gets one rigid link, from a to
            // b, so c, with no partner at its point, is left out; Apply raises no message.
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint a = db.meshAdapter.AddNode(0, 0, "M1");
            uint b = db.meshAdapter.AddNode(0, 0, "M1");
            uint c = db.meshAdapter.AddNode(1, 0, "M1");
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "NODECONNECTION");
                Find<RadioButton>(dlg, "rdoCoincident").Checked = true;
                Find<RadioButton>(dlg, "rdoCoincident").PerformClick();
                Control page = Find<Control>(dlg, "NodeCoincidentPage");
                Assert.True(page.Visible);
                Find<Control>(page, "cmbMeshSet").Text = "Ties";
                // The page's button is already checked; the user presses it again to pick.
                Find<SelectButton>(page, "btnSelect").Checked = false;
                Find<SelectButton>(page, "btnSelect").Checked = true;
                main.CommandLine.Execute(a + " " + b + " " + c);
                Assert.False(PressExpectingMessage(Find<Button>(dlg, "btnApply")));
                dlg.Close();
            }
            var link = new T_ELEM_CS();
            Assert.True(db.meshAdapter.GetElem(MeshNamed(db, "Ties").aElemK.Single(), link));
            Assert.Equal(T_ELEM_CS._D_ELEM_TYPE_1D_RLINK, link.nType);
            Assert.Equal(new[] { a, b }, link.aNodeK);
        }
    }
}
