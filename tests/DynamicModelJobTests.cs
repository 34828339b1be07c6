/*
 * Tests of the dynamic modelling dialogs across the DYNAMIC, FLIP and SLOPE modules. Each test
 * opens a fresh project, adds what a dialog needs (nodes, meshes, functions, load cases) straight
 * through the adapters, drives the dialog as a user would, and then reads what was stored. Modal
 * dialogs are driven through Driver.WhileOpen and modeless ones through Modeless, which closes the
 * dialog even when act throws. AddOutput wraps Modeless for the output dialogs that share one
 * layout, while Pulse and AddSpectrum build small fixed functions. The tests that set the Japanese
 * nation code rely on Dispose, which xUnit calls after each test, to restore it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using gdbAdapter;
using GTS2D_adp;
using GTS2D_dyna;
using Syncfusion.Windows.Forms.Chart;
using Xunit;
using static GTS2D.Tests.Ui;

namespace GTS2D.Tests
{
    public class DynamicModelJobTests : System.IDisposable
    {
        // The Japanese seismic tags are MODS commands outside Japan, which this unlicensed copy refuses:
        // their tests run as a Japanese copy; each test ends with the copy's default nation.
        public void Dispose() { DBAdapter.SetNationCode(EN_NATION_CODE.en); }

        /// <summary>Opens a modeless dialog by its tag, lets act work on it, closes it.</summary>
        private static void Modeless(MainWindow main, string tag, System.Action<Form> act)
        {
            // Open asserts that the dialog was found, so act always gets a form. The finally block
            // closes it even when an assert inside act fails.
            Form dlg = Open(main, tag);
            try { act(dlg); }
            finally { dlg.Close(); }
        }

        // The output dialogs: a name, the typed picks, the two kinds in their combos, Add (no message).
        private static void AddOutput(string tag, string name, string picks, uint kind, uint part)
        {
            // Each call makes and disposes its own main window, so the test reads the stored
            // record only after the dialog is gone.
            using (var main = new MainWindow())
            {
                main.Show();
                Modeless(main, tag, dlg =>
                {
                    TypeName(dlg, name);
                    // The select button must be the dialog's only one. Checking it makes the
                    // command line that follows type the picks.
                    All<SelectButton>(dlg).Single().Checked = true;
                    main.CommandLine.Execute(picks);
                    KeyComboBox[] combos = All<KeyComboBox>(dlg);
                    // The first combo takes the output kind and the second the component or part,
                    // both chosen by key.
                    combos[0].SelectedKey = kind;
                    combos[1].SelectedKey = part;
                    Assert.False(PressExpectingMessage(ButtonByText(dlg, "IDS_ADD")));
                });
            }
        }

        private static T_THFC_CS Pulse()
        {
            // A ramp from 0 to 1 over 0.1: two points, with no analysis type set.
            var f = new T_THFC_CS { strName = "Pulse" };
            f.aTime.AddRange(new[] { 0.0, 0.1 });
            f.aValue.AddRange(new[] { 0.0, 1.0 });
            return f;
        }

        private static uint AddSpectrum(DBAdapter db)
        {
            // A two-point spectrum, 1.0 at period 0 and 0.5 at period 1, stored through the
            // adapter; the assert fails the test if it is refused.
            var f = new T_SPFC_CS { strName = "Design" };
            f.aPeriod.AddRange(new[] { 0.0, 1.0 });
            f.aValue.AddRange(new[] { 1.0, 0.5 });
            uint key = 0;
            Assert.True(db.dynaAdapter.AddSpfc(f, ref key));
            return key;
        }

        [Fact]
        public void ResponseSpectrumLoadCaseStoresTheChosenFunctionAndFactors()
        {
            Assert.True(Program.OpenProject("DYNAMIC"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint func = AddSpectrum(db);
            using (var main = new MainWindow())
            {
                main.Show();
                Driver.WhileOpen<RSLoadSetForm>(() => main.ExecuteCommand("RSLOADSET"), dlg =>
                {
                    TypeName(dlg, "RS-Z");
                    // All lists the combos in layout order. Going by the checks on SpfcK, nDir and
                    // nModeComb, 0 is the function, 1 the direction and 2 the mode combination.
                    KeyComboBox[] combos = All<KeyComboBox>(dlg);
                    combos[0].SelectedKey = func;
                    combos[1].SelectedKey = 1; // Z
                    combos[2].SelectedKey = 1; // CQC
                    // The only UnitText is the scale factor, which is stored as dScale.
                    All<UnitText>(dlg)[0].Text = "1.5";
                    Assert.False(PressExpectingMessage(ButtonByText(dlg, "IDS_ADD")));
                });
            }
            uint[] keys;
            db.dynaAdapter.GetSplcKeyList(out keys);
            var d = new T_SPLC_CS();
            Assert.True(db.dynaAdapter.GetSplc(keys.Single(), d));
            Assert.Equal("RS-Z", d.strName);
            Assert.Equal(func, d.SpfcK);
            Assert.Equal(1, d.nDir);
            Assert.Equal(1.5, d.dScale);
            Assert.Equal(1, d.nModeComb);
        }

        [Fact]
        public void DynamicNodalLoadPutsTheFunctionOnTypedNodesInTheLoadCase()
        {
            Assert.True(Program.OpenProject("DYNAMIC"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint a = db.meshAdapter.AddNode(0, 0, "M1");
            uint b = db.meshAdapter.AddNode(1, 0, "M1");
            // A third node is added but not picked, so the loads must land only on a and b.
            db.meshAdapter.AddNode(2, 0, "M1");
            var lc = new T_THLC_CS { strName = "Blast", nAnalType = (int)D_ANLD_LC_TYPE.DYNL, dEndTime = 1, dTimeInc = 0.1, nOutStep = 1 };
            uint thlc = 0, func = 0;
            Assert.True(db.dynaAdapter.AddThlc(lc, ref thlc));
            Assert.True(db.dynaAdapter.AddThfc(Pulse(), ref func));
            using (var main = new MainWindow())
            {
                main.Show();
                Modeless(main, "DYNAMICNODALLOAD", dlg =>
                {
                    KeyComboBox[] combos = All<KeyComboBox>(dlg);
                    combos[0].SelectedKey = thlc;
                    // The combos take the load case, the function and the direction, in that
                    // order.
                    combos[1].SelectedKey = func;
                    combos[2].SelectedKey = 1; // FZ
                    UnitText[] numbers = All<UnitText>(dlg);
                    // 0 is the scale and 1 the arrival time, as the checks on dScale and
                    // dArrivalTime show.
                    numbers[0].Text = "-20";
                    numbers[1].Text = "0.5";
                    All<SelectButton>(dlg).Single().Checked = true;
                    main.CommandLine.Execute(a + " " + b);
                    // OK must apply without a message and then hide the dialog, which the next
                    // line checks.
                    Assert.False(PressExpectingMessage(ButtonByText(dlg, "IDS_OK")));
                    Assert.False(dlg.Visible);
                });
            }
            // The loads have no getter: they are read from the adapter's own store of them.
            var store = (SetItemStore)typeof(DynaAdapter).GetField("Dnld", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(db.dynaAdapter);
            // KeysBySet lists the nodal load items filed under the load case's key. Peek gives
            // each item's target node, sorted here because the order of the items is not what is
            // checked.
            uint[] items = store.KeysBySet("DNLD", thlc);
            Assert.Equal(new[] { a, b }, items.Select(k => store.Kind("DNLD").Peek(k).TargetK).OrderBy(k => k));
            var d = new T_DNLD_CS();
            // The first item's data is enough here, because both loads come from one apply with
            // the same function, direction and factors.
            Assert.True(store.GetData("DNLD", items[0], d));
            Assert.Equal(func, d.FuncK);
            Assert.Equal(1, d.nDir);
            Assert.Equal(-20.0, d.dScale);
            Assert.Equal(0.5, d.dArrivalTime);
            // DelThfc must refuse while the loads use the function.
            Assert.False(db.dynaAdapter.DelThfc(func));
        }

        [Fact]
        public void BoundaryElementPutsViscousBoundariesOnTheSidesAndBaseOfATypedMeshSet()
        {
            Assert.True(Program.OpenProject("DYNAMIC"));
            DBAdapter db = DBAdapter.GetDocPoint();
            // The rectangle runs from (0,0) to (2,1) and is meshed as "Soil"; its mesh set's key
            // is what gets typed into BOUNDARYELEMENT.
            Assert.True(db.meshAdapter.GridMesh(null, null, new List<double> { 0, 2, 2, 0 }, new List<double> { 0, 0, 1, 1 }, 0, 1, 1.0, 0, 0, "Soil", true, false, false));
            uint[] meshes;
            db.meshAdapter.GetMeshKeyList(out meshes);
            using (var main = new MainWindow())
            {
                main.Show();
                Modeless(main, "BOUNDARYELEMENT", dlg =>
                {
                    // Text box 0 names the set for the side boundaries and text box 1 the set for
                    // the base, as MeshNamed finds them afterwards.
                    TextBox[] names = All<TextBox>(dlg);
                    names[0].Text = "Sides";
                    names[1].Text = "Bottom";
                    All<SelectButton>(dlg).Single().Checked = true;
                    main.CommandLine.Execute(meshes.Single().ToString());
                    Assert.False(PressExpectingMessage(ButtonByText(dlg, "IDS_OK")));
                });
            }
            // Four viscous boundary elements: two on the sides and two along the base, the counts
            // that the two named sets must hold.
            Assert.Equal(4, Elems(db, T_ELEM_CS._D_ELEM_TYPE_1D_VBOUND).Length);
            Assert.Equal(2, MeshNamed(db, "Sides").aElemK.Count);
            Assert.Equal(2, MeshNamed(db, "Bottom").aElemK.Count);
            // Outside FLIP no structural property is given, so every boundary's SproK is 0.
            Assert.All(Elems(db, T_ELEM_CS._D_ELEM_TYPE_1D_VBOUND), e => Assert.Equal(0u, e.SproK));   // no FLIP property outside FLIP
        }

        [Fact]
        public void BoundaryElementOnLinesPutsBoundariesOnTheMeshEdgesAlongATypedCurve()
        {
            Assert.True(Program.OpenProject("DYNAMIC"));
            DBAdapter db = DBAdapter.GetDocPoint();
            Assert.True(db.meshAdapter.GridMesh(null, null, new List<double> { 0, 2, 2, 0 }, new List<double> { 0, 0, 1, 1 }, 0, 1, 1.0, 0, 0, "Soil", true, false, false));
            using (var main = new MainWindow())
            {
                main.Show();
                // Line returns the curve keys that drawing added; a straight two-point line must
                // add exactly one, up the mesh's right edge at x 2.
                uint curve = Line(main, "2,0", "2,1").Single();
                Modeless(main, "BOUNDARYELEMENT2DLN", dlg =>
                {
                    All<TextBox>(dlg)[0].Text = "Right";
                    All<SelectButton>(dlg).Single().Checked = true;
                    main.CommandLine.Execute(curve.ToString());
                    Assert.False(PressExpectingMessage(ButtonByText(dlg, "IDS_OK")));
                });
            }
            uint[][] edges = Elems(db, T_ELEM_CS._D_ELEM_TYPE_1D_VBOUND).Select(e => e.aNodeK.ToArray()).ToArray();
            Assert.Single(edges);
            // Every node of the single boundary must lie at x 2, so the boundary sits on the mesh
            // edge under the curve, not elsewhere.
            Assert.All(edges[0], n => { var node = new T_NODE_CS(); db.meshAdapter.GetNode(n, node); Assert.Equal(2.0, node.x); });
            Assert.Single(MeshNamed(db, "Right").aElemK);
        }

        [Fact]
        public void TimeHistoryResultFunctionStoresThePickedNodeAndComponent()
        {
            Assert.True(Program.OpenProject("DYNAMIC"));
            DBAdapter db = DBAdapter.GetDocPoint();
            // The node at (0,0) is not picked. Only top, at z 5, is typed into the dialog.
            db.meshAdapter.AddNode(0, 0, "M1");
            uint top = db.meshAdapter.AddNode(0, 5, "M1");
            AddOutput("THRESULTFUNCTION", "TopAcc", top.ToString(), (uint)D_NOUT_TYPE._ACCL, (uint)D_NOUT_CMP._Z);
            uint[] keys;
            db.dynaAdapter.GetThrfKeyList(out keys);
            var d = new T_THRF_CS();
            Assert.True(db.dynaAdapter.GetThrf(keys.Single(), d));
            Assert.Equal("TopAcc", d.strName);
            Assert.Equal(top, d.NodeK);
            Assert.Equal((uint)D_NOUT_TYPE._ACCL, d.nType);
            Assert.Equal((uint)D_NOUT_CMP._Z, d.nComp);
        }

        [Fact]
        public void ElementOutputSetStoresTypedElementsAndTheirModel()
        {
            Assert.True(Program.OpenProject("FLIP"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint a = db.meshAdapter.AddNode(0, 0, "M1");
            uint b = db.meshAdapter.AddNode(1, 0, "M1");
            uint c = db.meshAdapter.AddNode(2, 0, "M1");
            // A three-node pile gives the beam elements whose keys are all typed into the output
            // set.
            Assert.True(db.meshAdapter.Add1DElemPile_FromNode(new List<uint> { a, b, c }, 0, "Pile"));
            uint[] elems = ElemKeys(db);
            AddOutput("ELEMENTOUTSET", "PileForces", string.Join(" ", elems), (uint)D_EOUT_ELTYP._BEAM, (uint)D_EOUT_TYPE._RSLT);
            uint[] keys;
            db.stagAdapter.GetEoutKeyList(out keys);
            var d = new T_EOUT_CS();
            Assert.True(db.stagAdapter.GetEout(keys.Single(), d));
            Assert.Equal("PileForces", d.strName);
            // The keys are sorted before comparing, so the order the dialog stores them in does
            // not matter.
            Assert.Equal(elems, d.aElemK.OrderBy(k => k));
            Assert.Equal((uint)D_EOUT_ELTYP._BEAM, d.nElemType);
            Assert.Equal((uint)D_EOUT_TYPE._RSLT, d.nType);
        }

        [Fact]
        public void NodalMassPutsTheTypedMassesOnTypedNodesInTheLoadSet()
        {
            Assert.True(Program.OpenProject("DYNAMIC"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint a = db.meshAdapter.AddNode(0, 0, "M1");
            uint b = db.meshAdapter.AddNode(1, 0, "M1");
            db.meshAdapter.AddNode(2, 0, "M1");
            using (var main = new MainWindow())
            {
                main.Show();
                Modeless(main, "NODALMASS", dlg =>
                {
                    // The load set is named by typing into its combo. A name not yet in the model
                    // makes a new set, which OnlyLoadSet requires to be the only one.
                    Find<Control>(dlg, "cmbLset").Text = "Masses";
                    Find<Control>(dlg, "edtMX").Text = "3";
                    Find<Control>(dlg, "edtMZ").Text = "3";
                    Find<SelectButton>(dlg, "btnSelectObjects").Checked = true;
                    main.CommandLine.Execute(a + " " + b);
                    Assert.False(PressExpectingMessage(Find<Button>(dlg, "btnOK")));
                    Assert.False(dlg.Visible);
                });
            }
            uint set = OnlyLoadSet(db, "Masses");
            int loads = 0, nodes = 0, funcs = 0;
            // GetNumByLsetNmas counts the set's nodal masses. Two nodes are expected, a and b, and
            // not the third, unpicked node.
            Assert.True(db.loadAdapter.GetNumByLsetNmas(set, ref loads, ref nodes, ref funcs));
            Assert.Equal(2, nodes);
        }

        [Fact]
        public void NodalMassElementPutsAMassElementOfThePropertyOnEachTypedNode()
        {
            Assert.True(Program.OpenProject("FLIP"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint a = db.meshAdapter.AddNode(0, 0, "M1");
            uint b = db.meshAdapter.AddNode(1, 0, "M1");
            // A node-mass property under key 4, which the dialog is given by typing "4".
            Assert.True(db.attrAdapter.AddSpro(4, new T_SPRO_D_CS { strName = "Tank", nElemType = (uint)D_SPRO_TYPE.D_SPRO_TYPE_NODEMASS }));
            using (var main = new MainWindow())
            {
                main.Show();
                Modeless(main, "NODALMASSELEMENT", dlg =>
                {
                    Find<Control>(dlg, "edtAttr").Text = "4";
                    Find<Control>(dlg, "cmbMeshSet").Text = "Tanks";
                    Find<SelectButton>(dlg, "btnSelectNode").Checked = true;
                    // The nodes are typed as b then a, and the check sorts them, so only which
                    // nodes were picked matters.
                    main.CommandLine.Execute(b + " " + a);
                    Assert.False(PressExpectingMessage(Find<Button>(dlg, "btnOK")));
                    Assert.False(dlg.Visible);
                });
            }
            T_ELEM_CS[] masses = Elems(db, T_ELEM_CS._D_ELEM_TYPE_0D_NODALMASS);
            // Each mass element has exactly one node, and together the nodes must be a and b.
            Assert.Equal(new[] { a, b }, masses.Select(e => e.aNodeK.Single()).OrderBy(k => k));
            Assert.All(masses, e => Assert.Equal(4u, e.SproK));
            Assert.Equal(2, MeshNamed(db, "Tanks").aElemK.Count);
        }

        [Fact]
        public void EarthquakeFunctionStoresTheTypedWaveAndScale()
        {
            // The nation code is set before the project is opened by Run. Dispose restores it
            // after the test.
            DBAdapter.SetNationCode(EN_NATION_CODE._JP);
            Run<CymeVio.EarthQFunctionForm>("SLOPE", "EARTHQUAKEJAPANFUNCTION", dlg =>
            {
                Find<Control>(dlg, "txtName").Text = "Level2";
                // With rdoScale checked, the method is stored as 0 and the typed factor 2 as
                // dScaleFactor.
                Find<RadioButton>(dlg, "rdoScale").Checked = true;
                Find<Control>(dlg, "edtScaling").Text = "2";
                var grid = Find<MAF.UI.Forms.Grid.MIDASGridPreComponent>(dlg, "edgFuncGrid");
                int r = grid.GridManager.GetRowHeaderCount();
                TypeCell(grid, r, 1, "0"); TypeCell(grid, r, 2, "0.5");
                TypeCell(grid, r + 1, 1, "0.01"); TypeCell(grid, r + 1, 2, "-1.5");
                Assert.False(PressExpectingMessage(Find<Button>(dlg, "btnAdd")));
                // The list must show the new function straight after Add, without reopening the
                // dialog.
                Assert.Equal(new[] { "Level2" }, Find<ListView>(dlg, "lstFunction").Items.Cast<ListViewItem>().Select(i => i.Text));
            });
            DBAdapter db = DBAdapter.GetDocPoint();
            uint[] keys;
            db.bndrAdapter.GetEarthQKeyList(out keys);
            var d = new T_EARTHQ_CS();
            Assert.True(db.bndrAdapter.GetEarthQ(keys.Single(), d));
            Assert.Equal("Level2", d.strName);
            Assert.Equal(0, d.nScaleMethod);
            Assert.Equal(2.0, d.dScaleFactor);
            Assert.Equal(new[] { 0.0, 0.01 }, d.aTime);
            Assert.Equal(new[] { 0.5, -1.5 }, d.aValue);
        }

        [Fact]
        public void SeismicLoadStoresTheWaveAndTimesUnderTheTypedLoadSet()
        {
            DBAdapter.SetNationCode(EN_NATION_CODE._JP);
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            var wave = new T_EARTHQ_CS { strName = "Level1" };
            wave.aTime.AddRange(new[] { 0.0, 1.0 });
            wave.aValue.AddRange(new[] { 0.0, 2.0 });
            Assert.True(db.bndrAdapter.AddEarthQ(wave));
            // The function's key is looked up by name for the final check. The "Dead" set exists
            // so that the set the dialog makes can be told apart from an existing one.
            uint waveKey = db.bndrAdapter.GetEarthQKey("Level1"), dead = 0;
            Assert.True(db.loadAdapter.AddLset("Dead", "", 0, ref dead));
            using (var main = new MainWindow())
            {
                main.Show();
                Driver.WhileOpen<CymeVio.SeismicJapanLoad>(() => main.ExecuteCommand("SEISMICJAPANLOAD"), dlg =>
                {
                    // A new set name, "Quake", so the dialog adds a load set along with the
                    // setting.
                    Find<Control>(dlg, "cmbLoadSet").Text = "Quake";
                    Find<CheckBox>(dlg, "chkSetAnalTime").Checked = true;
                    Find<Control>(dlg, "edtStartTime").Text = "0.5";
                    Find<Control>(dlg, "edtEndTime").Text = "8";
                    Find<RadioButton>(dlg, "rdoManual").Checked = true;
                    // rdoManual checked with 150 typed is stored as nSettingYield 1 with
                    // dYieldProgress 150.
                    Find<Control>(dlg, "edtYieldProgress").Text = "150";
                    Assert.False(PressExpectingMessage(Find<Button>(dlg, "btnAdd")));
                    Assert.Equal(new[] { "Quake" }, Find<ListView>(dlg, "lstSeismL").Items.Cast<ListViewItem>().Select(i => i.Text));
                });
            }
            uint[] sets;
            db.loadAdapter.GetLsetKeyList(out sets);
            var d = new T_SEISML_CS();
            // The only set besides "Dead" is the one the dialog made, and its setting is read by
            // that set's key.
            Assert.True(db.loadAdapter.GetSeismL(sets.Single(k => k != dead), d)); // the dialog reads a load set's setting by the set's key
            Assert.Equal(waveKey, d.EarthQK);
            Assert.True(d.bSetAnalTime);
            Assert.Equal(0.5, d.dStartTime);
            Assert.Equal(8.0, d.dEndTime);
            Assert.Equal(1, d.nSettingYield);
            Assert.Equal(150.0, d.dYieldProgress);
        }

        [Fact]
        public void TimeHistoryGraphIsOpenedThroughTheMainAdapterInPostModeOnly()
        {
            Assert.True(Program.OpenProject("DYNAMIC"));
            DBAdapter db = DBAdapter.GetDocPoint();
            int opened = 0;
            using (var main = new MainWindow())
            {
                main.Show();
                // The handler stands in for opening the graph and only counts the calls. The
                // finally block restores the handler and PostMode for later tests.
                db.mainAdapter.TimeHistoryGraphHandler = () => opened++;
                try
                {
                    main.ExecuteCommand("THRESULTGRAPH");
                    // Outside post mode the tag must not reach the handler; once PostMode is true,
                    // one call is expected.
                    Assert.Equal(0, opened);
                    db.mainAdapter.PostMode = true;
                    main.ExecuteCommand("THRESULTGRAPH");
                    Assert.Equal(1, opened);
                }
                finally { db.mainAdapter.TimeHistoryGraphHandler = null; db.mainAdapter.PostMode = false; }
            }
        }

        [Fact]
        public void TimeHistoryGraphDrawsAFunctionOverTheStepsOfAnImportedResult()
        {
            Assert.True(Program.OpenProject("DYNAMIC"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint n = db.meshAdapter.AddNode(0, 1, "M1");
            AddOutput("THRESULTFUNCTION", "TopDZ", n.ToString(), (uint)D_NOUT_TYPE._DISP, (uint)D_NOUT_CMP._Z);
            // A unique temporary folder, deleted with its contents in the finally block below.
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "gts2d-th-" + System.Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(dir);
            // One result case "Quake" with two steps, at times 0.5 and 1.5. Each NODE line gives
            // the node key and two values, and the graph must plot the second: -0.02, then -0.05.
            System.IO.File.WriteAllText(System.IO.Path.Combine(dir, "quake.gres"), "CASE 1 Quake\nSTEP 1 0.5\nNODE " + n + " 0.01 -0.02\nSTEP 2 1.5\nNODE " + n + " 0.03 -0.05\n");
            string folder = "";
            // The project folder is saved so that the finally block can put it back after it has
            // been pointed at the temporary folder.
            Assert.True(db.mainAdapter.GetPathName(ref folder));
            db.mainAdapter.SetDBPath(dir); // the folder picker opens at the project folder
            try
            {
                using (var main = new MainWindow())
                {
                    main.Show();
                    // AnswerImport accepts the folder picker and applies the unit system. Any
                    // message boxes are closed and counted, and the count is not checked.
                    Driver.WhileOpen<CymeVio.ResultFileImport>(() => main.ExecuteCommand("IMPORTGNP"), dlg => CountingMessages(() =>
                    {
                        Find<Button>(dlg, "btnAddFlip").PerformClick();
                        Find<Button>(dlg, "btnOK").PerformClick();
                    }, AnswerImport));
                    // Post mode must be on, or the graph tag does nothing, as the previous test
                    // shows.
                    db.mainAdapter.PostMode = true;
                    Form graph = Open(main, "THRESULTGRAPH");
                    try
                    {
                        // The graph opens with the only result function selected and plots its
                        // curve for the imported case, one point per step.
                        Assert.Equal("TopDZ", graph.Controls.OfType<ListBox>().Single().SelectedItem.ToString());
                        ChartPoint[] points = All<MAF.UI.Forms.Chart.MIDASChartComponent>(graph).Single().Series.Cast<ChartSeries>().Single(s => s.Name == "Quake").Points.ToArray();
                        Assert.Equal(new[] { 0.5, 1.5 }, points.Select(p => p.X));
                        Assert.Equal(new[] { -0.02, -0.05 }, points.Select(p => p.YValues.Single()));
                    }
                    finally { graph.Close(); }
                }
            }
            finally { db.mainAdapter.PostMode = false; db.mainAdapter.SetDBPath(folder); System.IO.Directory.Delete(dir, true); }
        }

        [Fact]
        public void DynamicApplyDialogsRefuseAMissingLoadCaseNothingPickedAndNoBoundary()
        {
            Assert.True(Program.OpenProject("DYNAMIC"));
            DBAdapter db = DBAdapter.GetDocPoint();
            Assert.True(db.meshAdapter.GridMesh(null, null, new List<double> { 0, 1, 1, 0 }, new List<double> { 0, 0, 1, 1 }, 0, 1, 1.0, 0, 0, "Soil", true, false, false));
            uint func = 0, thlc = 0;
            Assert.True(db.dynaAdapter.AddThfc(Pulse(), ref func));
            using (var main = new MainWindow())
            {
                main.Show();
                Modeless(main, "DYNAMICNODALLOAD", dlg =>
                {
                    All<SelectButton>(dlg).Single().Checked = true;
                    // "1" is typed as the pick while no load case exists yet, so Apply must be
                    // refused with a message.
                    main.CommandLine.Execute("1");
                    Assert.True(PressExpectingMessage(ButtonByText(dlg, "IDS_APPLY")));
                });
                // With a load case present, a fresh dialog with nothing picked must still be
                // refused.
                Assert.True(db.dynaAdapter.AddThlc(new T_THLC_CS { strName = "Blast", dEndTime = 1, dTimeInc = 0.1, nOutStep = 1 }, ref thlc));
                Modeless(main, "DYNAMICNODALLOAD", dlg => Assert.True(PressExpectingMessage(ButtonByText(dlg, "IDS_APPLY"))));
                Modeless(main, "BOUNDARYELEMENT", dlg =>
                {
                    All<SelectButton>(dlg).Single().Checked = true;
                    main.CommandLine.Execute("1");
                    // The first box is cleared and the second name blanked, and Apply is refused.
                    // With the second box cleared as well no boundary is asked for, and Apply is
                    // refused again.
                    All<CheckBox>(dlg)[0].Checked = false;
                    All<TextBox>(dlg)[1].Text = "";
                    Assert.True(PressExpectingMessage(ButtonByText(dlg, "IDS_APPLY")));
                    All<CheckBox>(dlg)[1].Checked = false;
                    Assert.True(PressExpectingMessage(ButtonByText(dlg, "IDS_APPLY")));
                });
            }
            // The function is deletable, so none of the refused applies made loads that use it.
            Assert.True(db.dynaAdapter.DelThfc(func));
            Assert.Empty(Elems(db, T_ELEM_CS._D_ELEM_TYPE_1D_VBOUND));
        }

        [Fact]
        public void DynamicListDialogsRefuseAMissingFunctionAndAnUnknownNode()
        {
            Assert.True(Program.OpenProject("DYNAMIC"));
            DBAdapter db = DBAdapter.GetDocPoint();
            db.meshAdapter.AddNode(0, 0, "M1");
            using (var main = new MainWindow())
            {
                main.Show();
                Driver.WhileOpen<RSLoadSetForm>(() => main.ExecuteCommand("RSLOADSET"), dlg =>
                {
                    TypeName(dlg, "RS-X");
                    // Add with a name but no spectrum function must be refused. Likewise below,
                    // node 99 does not exist and must be refused.
                    Assert.True(PressExpectingMessage(ButtonByText(dlg, "IDS_ADD")));
                });
                Modeless(main, "THRESULTFUNCTION", dlg =>
                {
                    TypeName(dlg, "Nowhere");
                    All<UnitText>(dlg)[0].Text = "99";
                    Assert.True(PressExpectingMessage(ButtonByText(dlg, "IDS_ADD")));
                });
            }
            uint[] keys;
            // The list call's return is compared with 0: nothing was stored by either dialog.
            Assert.Equal(0, db.dynaAdapter.GetSplcKeyList(out keys));
            Assert.Equal(0, db.dynaAdapter.GetThrfKeyList(out keys));
        }

        [Fact]
        public void NodalMassRefusesNothingPickedAndNoLoadSet()
        {
            Assert.True(Program.OpenProject("DYNAMIC"));
            DBAdapter db = DBAdapter.GetDocPoint();
            db.meshAdapter.AddNode(0, 0, "M1");
            using (var main = new MainWindow())
            {
                main.Show();
                Modeless(main, "NODALMASS", dlg =>
                {
                    Find<Control>(dlg, "cmbLset").Text = "Masses";
                    // A load set name but nothing picked must be refused. With a pick but no name,
                    // Apply must be refused too.
                    Assert.True(PressExpectingMessage(Find<Button>(dlg, "btnApply")));
                    Find<Control>(dlg, "cmbLset").Text = "";
                    Find<SelectButton>(dlg, "btnSelectObjects").Checked = true;
                    main.CommandLine.Execute("1");
                    Assert.True(PressExpectingMessage(Find<Button>(dlg, "btnApply")));
                });
            }
            uint[] sets;
            // Neither refused apply made a load set, not even from the name typed first.
            Assert.Equal(0, db.loadAdapter.GetLsetKeyList(out sets));
        }

        [Fact]
        public void JapaneseSeismicDialogsRefuseNoNameAndKeepOneSettingPerLoadSetTillDeleted()
        {
            DBAdapter.SetNationCode(EN_NATION_CODE._JP);
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            using (var main = new MainWindow())
            {
                main.Show();
                Driver.WhileOpen<CymeVio.EarthQFunctionForm>(() => main.ExecuteCommand("EARTHQUAKEJAPANFUNCTION"),
                    dlg => Assert.True(PressExpectingMessage(Find<Button>(dlg, "btnAdd"))));
                Driver.WhileOpen<CymeVio.SeismicJapanLoad>(() => main.ExecuteCommand("SEISMICJAPANLOAD"), dlg =>
                {
                    // Add with no load set typed must be refused.
                    Assert.True(PressExpectingMessage(Find<Button>(dlg, "btnAdd")));
                    Find<Control>(dlg, "cmbLoadSet").Text = "Quake";
                    Find<Control>(dlg, "edtEndTime").Text = "5";
                    Assert.False(PressExpectingMessage(Find<Button>(dlg, "btnAdd")));
                    Find<Control>(dlg, "edtEndTime").Text = "9";
                    // A second Add for the same load set must replace its setting, not add one:
                    // the only setting must hold the end time 9, and the list must hold one row.
                    Assert.False(PressExpectingMessage(Find<Button>(dlg, "btnAdd")));
                    var list = Find<ListView>(dlg, "lstSeismL");
                    uint[] settings;
                    db.loadAdapter.GetSeismLKeyList(out settings);
                    var d = new T_SEISML_CS();
                    Assert.True(db.loadAdapter.GetSeismL(settings.Single(), d));
                    Assert.Equal(9.0, d.dEndTime);
                    Assert.Single(list.Items);
                    list.Items[0].Selected = true;
                    // Deleting the selected row must raise no message and must remove both the row
                    // and the stored setting.
                    Assert.False(PressExpectingMessage(Find<Button>(dlg, "btnDelete")));
                    Assert.Empty(list.Items);
                });
            }
            uint[] keys;
            // The refused function add stored nothing, and the delete left no setting.
            Assert.Equal(0, db.bndrAdapter.GetEarthQKeyList(out keys));
            Assert.Equal(0, db.loadAdapter.GetSeismLKeyList(out keys));
        }
    }
}
