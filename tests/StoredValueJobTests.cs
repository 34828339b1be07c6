/*
 * Drives the program's dialogs end to end under xUnit and checks what they store. Each test opens
 * a project module, often builds a two-element mesh straight through the database adapter, then
 * fills dialog controls, types picks on the main window's command line and presses OK or Apply.
 * Afterwards it reads the stored values back, either through the adapters' getters or, for load
 * and boundary items, by reading a non-public "Items" field of the adapter by reflection. SideEnds
 * turns a stored element and side into the side's two end nodes, so assertions can check where on
 * the mesh a value landed. OpenProject must come first, since DBAdapter.GetDocPoint is only
 * fetched after it and every later read uses that document.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CymeVio;
using gdbAdapter;
using GTS2D_adp;
using MAF.UI.Forms.Grid;
using Xunit;
using static GTS2D.Tests.Ui;

namespace GTS2D.Tests
{
    /// <summary>Typed values land on the picked objects, with their values, in the record the job names.</summary>
    public class StoredValueJobTests
    {
        // The items of one kind a load or boundary adapter holds.
        private static SetItem[] Items(object adapter, string kind)
        {
            // The field is found by reflection as a non-public instance field; GetField returns
            // null when no such field exists, and the GetValue call on it then throws, failing the
            // test instead of reporting no items.
            var store = (SetItemStore)adapter.GetType().GetField("Items", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(adapter);
            KeyedTable<SetItem> t = store.Kind(kind);
            // Each key is mapped through Peek, so the array follows the table's key order; when
            // nothing of the kind was stored the tests expect an empty array (see
            // LoadsWithNothingPickedStoreNothing).
            return t.Keys().Select(t.Peek).ToArray();
        }

        // The two end points (x, z) of the element side an item is put on.
        private static T_NODE_CS[] SideEnds(DBAdapter db, SetItem it)
        {
            var e = new T_ELEM_CS();
            // GetElem fills the element object passed in and reports success, so an item pointing
            // at a missing element fails here rather than giving an empty side.
            Assert.True(db.meshAdapter.GetElem(it.TargetK, e));
            // Side must index one of the element's nodes: for a four-node quadrilateral that is 0
            // to 3.
            Assert.InRange(it.Side, 0, e.aNodeK.Count - 1);
            // Side s runs from node s to node s + 1, and the modulo closes the loop: on a
            // four-node element side 3 ends at node (3 + 1) % 4 = 0, the first node.
            return new[] { e.aNodeK[it.Side], e.aNodeK[(it.Side + 1) % e.aNodeK.Count] }
                .Select(k => { var n = new T_NODE_CS(); Assert.True(db.meshAdapter.GetNode(k, n)); return n; }).ToArray();
        }

        // Two quadrilaterals from (0, 0) to (2, 1) in the mesh set "Soil".
        private static void TwoQuads(DBAdapter db)
        {
            // The two lists give x and z of the corners in order, (0,0), (2,0), (2,1), (0,1); the
            // call must succeed, or every test built on this mesh fails here rather than at a
            // later, less clear assertion.
            Assert.True(db.meshAdapter.GridMesh(null, null, new List<double> { 0, 2, 2, 0 }, new List<double> { 0, 0, 1, 1 }, 0, 1, 1.0, 0, 0, "Soil", true, false, false));
        }

        /// <summary>
        /// Searches nested controls too; Single throws when the dialog holds no GroupSelectObject
        /// or more than one. In these tests index 0 goes with mesh set or curve keys and index 1
        /// with typed element edges.
        /// </summary>
        private static GroupSelectObject PickType(Form dlg, int type)
        {
            GroupSelectObject g = dlg.Controls.Find("groupSelectObject", true).OfType<GroupSelectObject>().Single();
            g.SelectedIndex = type;
            return g;
        }

        /// <summary>
        /// The pressure dialog is opened twice with -10: first set "Water" on the whole mesh set,
        /// then set "Wave" on two typed edges, element 0 side 0 and element 1 side 2. The stored
        /// items are then told apart by their load set.
        /// </summary>
        [Fact]
        public void FlipPressureLoadGoesOnTheOuterSidesOfAPickedMeshSetAndOnTypedEdges()
        {
            Assert.True(Program.OpenProject("FLIP"));
            DBAdapter db = DBAdapter.GetDocPoint();
            TwoQuads(db);
            // meshes is only declared here and filled by the out argument of GetMeshKeyList;
            // Single below requires the model to hold exactly one mesh set.
            uint[] meshes, elems = ElemKeys(db);
            db.meshAdapter.GetMeshKeyList(out meshes);
            using (var main = new MainWindow())
            {
                main.Show();
                // An edge is typed as element key × 10 + side; with element keys 1 and 2 the
                // second pick would type "10 22".
                foreach (var pick in new[] { new { Set = "Water", Type = 0, Keys = meshes.Single().ToString() },
                                             new { Set = "Wave", Type = 1, Keys = (elems[0] * 10 + 0) + " " + (elems[1] * 10 + 2) } })
                {
                    var dlg = Open<FLIPPressureLoadForm>(main, "PRESSURELOAD");
                    Find<Control>(dlg, "cmbLset").Text = pick.Set;
                    Find<Control>(dlg, "edtNormalP1").Text = "-10";
                    PickType(dlg, pick.Type);
                    // The select button is checked before the keys are executed on the command
                    // line, so the typed keys are taken as this dialog's pick.
                    Find<SelectButton>(dlg, "btnSelectObjects").Checked = true;
                    main.CommandLine.Execute(pick.Keys);
                    Accept(Find<Button>(dlg, "btnOK"));
                }
            }
            // Both passes store into the same kind, so the items of both sets come back together
            // and are split by SetK below.
            SetItem[] loads = Items(db.loadAdapter, "FPRS");
            // The mesh set: its six outer sides, two below, two above and one at each end.
            SetItem[] water = loads.Where(i => i.SetK == LoadSetKey(db, "Water")).ToArray();
            // Counting distinct element:side pairs means exactly six different sides carry the
            // load, however often each was stored.
            Assert.Equal(6, water.Select(i => i.TargetK + ":" + i.Side).Distinct().Count());
            // A side is on the outer boundary when both ends share z = 0, z = 1, x = 0 or x = 2;
            // the inner side shared by the two quads at x = 1 fails all four, so a load there
            // fails the test.
            Assert.All(water, i => { T_NODE_CS[] s = SideEnds(db, i); Assert.True(s.All(n => n.z == 0) || s.All(n => n.z == 1) || s.All(n => n.x == 0) || s.All(n => n.x == 2)); });
            // The last argument compares to six decimal places.
            Assert.All(water, i => Assert.Equal(-10, ((T_FPRS_CS)i.Data).dNormalP1, 6));
            // The typed edges: element and side.
            Assert.Equal(new[] { elems[0] + ":0", elems[1] + ":2" }, loads.Where(i => i.SetK == LoadSetKey(db, "Wave")).Select(i => i.TargetK + ":" + i.Side).OrderBy(s => s));
        }

        /// <summary>
        /// Flux 0.5 is put in boundary set "Rain" on the top line and accepted; reopening the
        /// dialog then shows whether "Rain" is offered in its set list.
        /// </summary>
        [Fact]
        public void SurfaceFluxInSeepageGoesOnTheElementSidesAlongPickedCurvesAndListsTheSets()
        {
            Assert.True(Program.OpenProject("SEEPAGE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            TwoQuads(db);
            using (var main = new MainWindow())
            {
                main.Show();
                var dlg = SurfaceFluxOnTheTopLine(main, "0.5");
                Accept(Find<Button>(dlg, "btnOK"));
                dlg = Open<SurfcaeFlux>(main, "SURFACEFLUX");
                var sets = Find<ComboBox>(dlg, "cmbBndrSet");
                // GetItemText gives each item's shown text, so the check works whatever object
                // type the combo items are.
                Assert.Contains("Rain", sets.Items.Cast<object>().Select(sets.GetItemText));
                dlg.Close();
            }
            SetItem[] flux = Items(db.bndrAdapter, "SFFL");
            // Both elements border the top line, so the sorted targets must equal the element keys
            // exactly: a missing element or one stored twice fails.
            Assert.Equal(ElemKeys(db), flux.Select(i => i.TargetK).OrderBy(k => k));
            // Both ends of every flux side must be at z = 1, i.e. on the picked line and not on
            // another side of the same element.
            Assert.All(flux, i => Assert.All(SideEnds(db, i), n => Assert.Equal(1.0, n.z)));
            Assert.All(flux, i => Assert.Equal(0.5, ((T_SFFL_CS)i.Data).dValue, 6));
        }

        /// <summary>
        /// One dialog takes two picks: the top line is applied first, then, with the dialog still
        /// open, the typed edge "10" is added and OK pressed.
        /// </summary>
        [Fact]
        public void SurfaceFluxInFlipGoesOnTheElementSidesAlongPickedCurvesAndOnTypedEdges()
        {
            Assert.True(Program.OpenProject("FLIP"));
            DBAdapter db = DBAdapter.GetDocPoint();
            TwoQuads(db);
            using (var main = new MainWindow())
            {
                main.Show();
                // Line must return exactly one new curve key, which is typed as the pick.
                uint top = Line(main, "0,1", "2,1").Single();
                var dlg = Open<FLIPSurfcaeFlux>(main, "SURFACEFLUX");
                Find<Control>(dlg, "cmbLoadSet").Text = "Rain";
                Find<Control>(dlg, "txtP1").Text = "0.01";
                PickType(dlg, 0);
                Find<SelectButton>(dlg, "btnSelectObjects").Checked = true;
                main.CommandLine.Execute(top.ToString());
                // Apply stores without closing the dialog, which keeps it open for the second
                // pick; the check right after shows that at this point all stored items lie on z =
                // 1.
                Find<Button>(dlg, "btnApply").PerformClick();
                Assert.All(Items(db.loadAdapter, "FSFFL"), i => Assert.All(SideEnds(db, i), n => Assert.Equal(1.0, n.z)));
                PickType(dlg, 1);
                Find<SelectButton>(dlg, "btnSelectObjects").Checked = true;
                // "10" is element 1, side 0 in the key × 10 + side form.
                main.CommandLine.Execute("10");
                Accept(Find<Button>(dlg, "btnOK"));
            }
            SetItem[] flux = Items(db.loadAdapter, "FSFFL");
            // Three items: the two top sides from the line plus the typed edge.
            Assert.Equal(3, flux.Length);
            // Side 0 of element 1 lies on z = 0, so it can only be the typed edge, not a side from
            // the line.
            Assert.Contains(flux, i => i.TargetK == 1 && i.Side == 0 && SideEnds(db, i).All(n => n.z == 0));
        }

        [Fact]
        public void MaterialTableRowIsListedBySoilFlukMaterial()
        {
            Assert.True(Program.OpenProject("SOILDESIGN"));
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "MATERIALTABLE");
                // The finally closes the table even if finding the grid or typing fails, so no
                // dialog stays open for the command that follows.
                try
                {
                    var grid = All<MIDASGridPreComponent>(dlg).Single();
                    TypeCell(grid, grid.GridManager.GetRowCount(), 2, "Peat");
                }
                finally { dlg.Close(); }
                // The second lambda gets the SGroundMaterial form opened by the command; the name
                // is looked for in the second column (SubItems[1]) of its single list view.
                Driver.WhileOpen<SGroundMaterial>(() => main.ExecuteCommand("SOLIFLUKMATERIAL"),
                    m => Assert.Contains("Peat", All<ListView>(m).Single().Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text)));
            }
        }

        [Fact]
        public void DrainOnANodeKeepsTheDrainingConditionOnTheElementOfTheSameKey()
        {
            Assert.True(Program.OpenProject("CONSOLIDATION"));
            DBAdapter db = DBAdapter.GetDocPoint();
            TwoQuads(db);
            uint key = ElemKeys(db)[1];
            // The same number is typed in both dialogs, so it has to be valid both as an element
            // key and as a node key; this assertion checks that precondition before any dialog
            // opens.
            Assert.Contains(key, NodeKeys(db));
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "DRAININGCONDITION");
                Find<Control>(dlg, "cmbBndrSet").Text = "Drains";
                Find<ComboBox>(dlg, "cmbType").SelectedIndex = 1;   // elements
                Find<SelectButton>(dlg, "btnSelectObjects").Checked = true;
                main.CommandLine.Execute(key.ToString());
                // Apply stores the element condition before the dialog is closed and the drain
                // dialog opens on the same set.
                Find<Button>(dlg, "btnApply").PerformClick();
                dlg.Close();
                dlg = Open(main, "DEFINEDRAINCTC");
                All<ComboBox>(dlg).Single().Text = "Drains";
                All<SelectButton>(dlg).Single().Checked = true;
                main.CommandLine.Execute(key.ToString());
                Accept(ButtonByText(dlg, "IDS_OK"));
            }
            int drains = 0, targets = 0;
            // Both counters are filled by ref for the set; only the first is checked: 2 means the
            // element condition and the drain added afterwards both remain in "Drains".
            Assert.True(db.bndrAdapter.GetNumByBsetDran(OnlyBndrSet(db, "Drains"), ref drains, ref targets));
            Assert.Equal(2, drains);
        }

        [Fact]
        public void LoadsWithNothingPickedStoreNothing()
        {
            // Two jobs in different modules, each given load set "Heat" but no picked objects
            // before Apply.
            foreach (var job in new[] { new { Module = "SLOPE", Tag = "TEMPERATUREGRADIENT", Kind = "TPGR" }, new { Module = "CONSOLIDATION", Tag = "INITIALSTRESS", Kind = "INST" } })
            {
                // The project is reopened for each job, and db is fetched after it, so the second
                // job reads its own document.
                Assert.True(Program.OpenProject(job.Module));
                DBAdapter db = DBAdapter.GetDocPoint();
                using (var main = new MainWindow())
                {
                    main.Show();
                    Form dlg = Open(main, job.Tag);
                    Find<Control>(dlg, "cmbLoadSet").Text = "Heat";
                    CountingMessages(() => Find<Button>(dlg, "btnApply").PerformClick());
                    dlg.Close();
                }
                Assert.Empty(Items(db.loadAdapter, job.Kind));
            }
        }

        [Fact]
        public void AxialSpringFunctionStoresATrilinearSpring()
        {
            Assert.True(Program.OpenProject("FLIP"));
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "AXIALSPRINGFUNCTION");
                Find<TextBox>(dlg, "txtName").Text = "Tri";
                Find<ComboBox>(dlg, "cmbType").SelectedIndex = 1;   // trilinear
                var grid = Find<MIDASGridEditComponent>(dlg, "EditGrid");
                // Cells are (row, column): row 2 column 1 holds the first stiffness 100; rows 3
                // and 4 hold stiffness 50 and 20 in column 1 and axial values 10 and 15 in column
                // 2.
                TypeCell(grid, 2, 1, "100");
                TypeCell(grid, 3, 1, "50"); TypeCell(grid, 3, 2, "10");
                TypeCell(grid, 4, 1, "20"); TypeCell(grid, 4, 2, "15");
                // False is the outcome when the add is accepted; the refused case in
                // SurfaceFluxInSeepageRefusesAValueThatIsNoNumber expects true.
                Assert.False(PressExpectingMessage(Find<Button>(dlg, "btnAdd")));
                dlg.Close();
            }
            DBAdapter db = DBAdapter.GetDocPoint();
            var d = new T_ASFT_CS();
            Assert.True(db.attrAdapter.GetAsft(db.attrAdapter.GetAsftKey("Tri"), d));
            // nType 1 matches the trilinear index chosen in cmbType.
            Assert.Equal(1u, d.nType);
            // The stored order is stiffness 1 to 3, then axial 1 and 2, matching the typed cells
            // row by row.
            Assert.Equal(new[] { 100.0, 50, 20, 10, 15 }, new[] { d.dStiff1, d.dStiff2, d.dStiff3, d.dAxial1, d.dAxial2 });
        }

        [Fact]
        public void ProtrudeMeshKeepsAFreeTypedMeshSetName()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            TwoQuads(db);
            uint quad = ElemKeys(db)[0];
            using (var main = new MainWindow())
            {
                main.Show();
                Line(main, "5,0", "5,-2");                               // the guide: 2 down
                Form dlg = Open(main, "PROTRUDEMESH");
                Find<SelectButton>(dlg, "btnSelectObjects").Checked = true;
                main.CommandLine.Execute((quad * 10 + 0).ToString());   // side 0: the base from (0,0) to (1,0)
                Find<SelectButton>(dlg, "btnSelectGuide").Checked = true;
                main.CommandLine.Execute("1");
                Find<UnitText>(dlg, "edtElementSize").SetValue(1);
                Find<Control>(dlg, "cmbMeshSet").Text = "Mesh Set-8";
                // With a typed name the add-new-mesh-set box must already be checked, without the
                // test touching it.
                Assert.True(Find<CheckBox>(dlg, "chkAddNewMeshset").Checked);
                Find<Button>(dlg, "btnApply").PerformClick();
                dlg.Close();
            }
            T_MESH_CS set = MeshNamed(db, "Mesh Set-8");
            Assert.NotNull(set);
            // A base 1 long pushed along a guide 2 long at element size 1 gives 1 × 2 = 2 elements
            // in the new set.
            Assert.Equal(2, set.aElemK.Count);
        }

        [Fact]
        public void AutoMeshAdvancedOptionOpensWithARefinementFactorItTakes()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "AUTOMESH");
                try
                {
                    for (int i = 0; i < 2; i++)   // accepted, and shown again as kept
                        Driver.WhileOpen<AdvancedOption>(() => Find<Button>(dlg, "btnAdvancedOption").PerformClick(), adv =>
                        {
                            Assert.Equal(1.0, double.Parse(Find<Control>(adv, "txtRefinementFactor").Text));
                            Assert.False(PressExpectingMessage(Find<Button>(adv, "btnOK")));
                            // DialogResult OK shows the form was closed as accepted, not
                            // cancelled.
                            Assert.Equal(DialogResult.OK, adv.DialogResult);
                        });
                }
                finally { dlg.Close(); }
            }
        }

        [Fact]
        public void EditRepeatBoundaryWithNoKeyShowsAndKeepsTheShownSet()
        {
            Assert.True(Program.OpenProject("LIQCA"));
            DBAdapter db = DBAdapter.GetDocPoint();
            // The mesh comes from ConditionJobTests.Frame, shared with another test class.
            ConditionJobTests.Frame(db);
            using (var main = new MainWindow())
            {
                main.Show();
                Form add = Open(main, "REPEATBOUNDARY");
                Find<Control>(add, "cmbBndrSet").Text = "Periodic";
                Find<CheckBox>(add, "chkAllMeshSet").Checked = true;
                Find<CheckBox>(add, "chkCheckFreeGround").Checked = true;
                Find<Control>(add, "unitTxtDia").Text = "20";
                Accept(Find<Button>(add, "btnOK"));
                // The edit dialog is opened with no key after it, so it has to find the set to
                // show by itself.
                Form dlg = Open(main, "EDITREPEATBOUNDARY");
                Assert.Equal("Periodic", Find<Control>(dlg, "cmbBndrSet").Text);
                Assert.Equal(20, Find<UnitText>(dlg, "unitTxtDia").GetValue(), 6);
                Accept(Find<Button>(dlg, "btnOK"));
            }
            // The outputs start as false and 0, so a getter that writes nothing fails both
            // assertions.
            bool free = false;
            double width = 0;
            db.bndrAdapter.GetFGValueByBsetRpbd(BndrSetKey(db, "Periodic"), ref free, ref width);
            Assert.True(free);
            Assert.Equal(20, width, 6);
        }

        [Fact]
        public void InitialParametersAreInTheFlipInputTheRunWindowWrites()
        {
            Assert.True(Program.OpenProject("FLIP"));
            DBAdapter db = DBAdapter.GetDocPoint();
            // The analysis case is added through the adapter before any dialog opens, with the
            // static FLIP analysis type.
            Assert.True(db.stagAdapter.AddAcas(new T_ACAS_CS { strName = "Init", nAnalysisType = (int)D_ANAL_TYPE.ANAL_STC_FLIP }));
            using (var main = new MainWindow())
            {
                main.Show();
                Driver.WhileOpen<InitialParameterFLIP>(() => main.ExecuteCommand("INITIALPARAMETER"), dlg =>
                {
                    Find<UnitText>(dlg, "txtGroundAcceleration").Text = "9.81";
                    Find<CheckBox>(dlg, "chkReaction").Checked = true;
                    Find<Button>(dlg, "btnOK").PerformClick();
                });
                Driver.WhileOpen<FlipAnalSetForm>(() => main.ExecuteCommand("RUNANALYSISFLIP"), dlg =>
                {
                    Find<Control>(dlg, "txtName").Text = "Set A";
                    Find<RadioButton>(dlg, "rdoStatic").Checked = true;
                    Find<Button>(dlg, "btnAdd").PerformClick();
                    // Single requires the list to hold only the set just added, which is checked
                    // before the analysis runs.
                    Find<ListView>(dlg, "lstAset").Items.Cast<ListViewItem>().Single().Checked = true;
                    Find<Button>(dlg, "btnAnaysis").PerformClick();
                });
            }
            string folder = "";
            Assert.True(db.mainAdapter.GetDBPath(ref folder));
            // The input file is named "FLIP_" + analysis set key + ".txt" in the project's folder;
            // key 1 would give FLIP_1.txt.
            string[] input = File.ReadAllLines(Path.Combine(folder, "FLIP_" + db.stagAdapter.GetAsetKey("Set A") + ".txt"));
            // IndexOf needs the whole line to match exactly; at > 0 rules out -1 (not found), and
            // the values are read from the line right after the header.
            int at = System.Array.IndexOf(input, "TABLE T_INIP_CS 1");
            Assert.True(at > 0);
            // The trailing space keeps a longer value such as 9.812 from matching.
            Assert.Contains("dGravity=9.81 ", input[at + 1]);
            Assert.Contains("bReaction=True", input[at + 1]);
        }

        [Fact]
        public void SurfaceFluxInSeepageRefusesAValueThatIsNoNumber()
        {
            Assert.True(Program.OpenProject("SEEPAGE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            TwoQuads(db);
            using (var main = new MainWindow())
            {
                main.Show();
                var dlg = SurfaceFluxOnTheTopLine(main, "abc");
                Assert.True(PressExpectingMessage(Find<Button>(dlg, "btnOK")));
                // Still visible means the refused OK did not close the dialog.
                Assert.True(dlg.Visible);
                dlg.Close();
            }
            Assert.Empty(Items(db.bndrAdapter, "SFFL"));
        }

        /// <summary>SURFACEFLUX in set Rain with the typed value, the line along z = 1 picked.</summary>
        static SurfcaeFlux SurfaceFluxOnTheTopLine(MainWindow main, string value)
        {
            // The line runs along the whole top edge of the two quads, from (0,1) to (2,1).
            uint top = Line(main, "0,1", "2,1").Single();
            var dlg = Open<SurfcaeFlux>(main, "SURFACEFLUX");
            Find<Control>(dlg, "cmbBndrSet").Text = "Rain";
            Find<Control>(dlg, "txtValue").Text = value;
            PickType(dlg, 0);
            Find<SelectButton>(dlg, "btnSelectObjects").Checked = true;
            main.CommandLine.Execute(top.ToString());
            // The dialog is returned without pressing OK, so each caller decides how to end it.
            return dlg;
        }
    }
}
