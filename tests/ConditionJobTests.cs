/*
 * Drives the load and boundary condition dialogs of several analysis modules end to end. A test
 * opens a project, sometimes adds data straight through DBAdapter, and shows a MainWindow. It then
 * fills a dialog, picks objects by typing their keys on the command line and accepts the dialog.
 * Finally it reads back through the load or boundary adapter what was stored. The later tests
 * check refusals: invalid input must raise a message and store nothing, and a command tag outside
 * its module must open no form. Order matters within a test: a select button is checked before
 * keys are typed, and the project is opened before any database or window work.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CymeVio;
using GTS2D_adp;
using MLib;
using gdbAdapter;
using Xunit;
using static GTS2D.Tests.Ui;

namespace GTS2D.Tests
{
    /// <summary>
    /// Each test opens its own project before it touches the database or a window, so no test
    /// depends on data left by another.
    /// </summary>
    public class ConditionJobTests
    {
        // A square frame of four beams (a pile property of beam type) with nodes at (0,0) (1,0) (1,1) (0,1).
        internal static uint[] Frame(DBAdapter db)
        {
            // The property is stored under key 1, which the pile call below passes as its property
            // key. Its element type is BEAM, which is what lets the beam end release test use
            // these elements.
            Assert.True(db.attrAdapter.AddSpro(1, new T_SPRO_D_CS { strName = "Beam", nElemType = (uint)D_SPRO_TYPE.BEAM }));
            uint a = db.meshAdapter.AddNode(0, 0, "M1"), b = db.meshAdapter.AddNode(1, 0, "M1");
            uint c = db.meshAdapter.AddNode(1, 1, "M1"), d = db.meshAdapter.AddNode(0, 1, "M1");
            // Repeating a at the end closes the loop, so five node entries make the four sides
            // a-b, b-c, c-d and d-a.
            Assert.True(db.meshAdapter.Add1DElemPile_FromNode(new List<uint> { a, b, c, d, a }, 1, "M1"));
            return ElemKeys(db);
        }

        [Fact]
        public void PrestressPutsForceOverAreaOnTypedElementsAsInitialAxialStress()
        {
            Assert.True(Program.OpenProject("TUNNEL"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint[] elems = Frame(db);
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "PRESTRESSLOAD");
                // The load set is chosen by typing a new name into the dialog's only combo box. OK
                // must then create that set, since it is looked up by name afterwards.
                All<ComboBox>(dlg).Single().Text = "Anchors";
                UnitText[] values = All<UnitText>(dlg);
                // The first unit box takes the force 100 and the second the area 0.5, so force
                // over area would be 100 / 0.5 = 200. The assertions below check only how many
                // loads were stored.
                values[0].Text = "100";
                values[1].Text = "0.5";
                All<SelectButton>(dlg).Single().Checked = true;
                // Only the first two of the frame's four elements are typed, so exactly two loads
                // are expected in the set.
                main.CommandLine.Execute(elems[0] + " " + elems[1]);
                Accept(ButtonByText(dlg, "IDS_OK"));
            }
            uint set = Stored(LoadSetKey(db, "Anchors"));
            int n = 0;
            Assert.True(db.loadAdapter.GetNumByLsetLins(set, ref n));
            Assert.Equal(2, n);
        }

        [Fact]
        public void TemperatureGradientPutsTheGradientOnTypedFaces()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            using (var main = new MainWindow())
            {
                main.Show();
                // The two triangles share the diagonal from (0,0) to (4,2) and together cover a 4
                // by 2 rectangle. The keys 1 and 2 typed below are taken as these two faces.
                Surface(main, "0,0", "4,0", "4,2");
                Surface(main, "0,0", "4,2", "0,2");
                Form dlg = Open(main, "TEMPERATUREGRADIENT");
                Find<Control>(dlg, "cmbLoadSet").Text = "Sun";
                // txtT2zT1z receives the gradient value 15.
                Find<Control>(dlg, "txtT2zT1z").Text = "15";
                Find<SelectButton>(dlg, "btnSelectObjects").Checked = true;
                main.CommandLine.Execute("1 2");
                Accept(Find<Button>(dlg, "btnOK"));
            }
            uint set = Stored(LoadSetKey(db, "Sun"));
            int loads = 0, targets = 0;
            // GetNumByLsetTpgr reports both a load count and a target count. Only targets is
            // checked: two, one for each typed face.
            Assert.True(db.loadAdapter.GetNumByLsetTpgr(set, ref loads, ref targets));
            Assert.Equal(2, targets);
        }

        [Fact]
        public void StaticSeismicLoadShowsAndStoresTheFactorsOfEachLoadSet()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            using (var main = new MainWindow())
            {
                main.Show();
                // The first pass creates load set Quake with X 0.15 and Z 0.05.
                Form dlg = Open(main, "STATICSEISMICLOAD");
                Find<Control>(dlg, "cmbLoadSet").Text = "Quake";
                Find<Control>(dlg, "txtX").Text = "0.15";
                Find<Control>(dlg, "txtZ").Text = "0.05";
                Accept(Find<Button>(dlg, "btnOK"));
                // Another load set, without a seismic load: chosen, it shows the defaults and OK adds its own.
                Driver.WhileOpen<LoadSet>(() => main.ExecuteCommand("LOADSET"), d =>
                    ModellingJobTests.TypeNewRecord(Find<MAF.UI.Forms.Grid.MIDASGridPreComponent>(d, "edgBndrSetGrid"), LoadSet.STR_NAME, "Wind"));
                // Reopening the dialog shows whether the stored factors come back per load set.
                // Selecting Quake must show its X of 0.15, and selecting Wind must show the
                // default 0.
                dlg = Open(main, "STATICSEISMICLOAD");
                var sets = Find<ComboBox>(dlg, "cmbLoadSet");
                sets.SelectedIndex = sets.FindStringExact("Quake");
                // The 9 is the number of decimal places compared, so the value must match 0.15
                // almost exactly.
                Assert.Equal(0.15, Find<UnitText>(dlg, "txtX").GetValue(), 9);
                sets.SelectedIndex = sets.FindStringExact("Wind");
                // If FindStringExact found nothing, SelectedIndex would be -1 and Text empty. This
                // check makes sure the next assertion reads Wind's value and not an unselected
                // combo.
                Assert.Equal("Wind", sets.Text);
                Assert.Equal(0.0, Find<UnitText>(dlg, "txtX").GetValue(), 9);
                Find<Control>(dlg, "txtX").Text = "0.3";
                Accept(Find<Button>(dlg, "btnOK"));
            }
            // Each set is checked on its own. Quake keeps its first values, and Wind gets X 0.3
            // with Z left at 0. Changing Wind must not overwrite Quake.
            foreach (var expected in new[] { new { Set = "Quake", X = 0.15, Z = 0.05 }, new { Set = "Wind", X = 0.3, Z = 0.0 } })
            {
                var keys = new List<uint>();
                db.loadAdapter.GetKeyByLsetSeis(Stored(LoadSetKey(db, expected.Set)), keys);
                var seis = new T_SEIS_CS();
                // Single fails if a set holds no seismic load or more than one, so a second OK
                // that added a duplicate under Quake would fail here.
                Assert.True(db.loadAdapter.GetSeis(keys.Single(), seis));
                Assert.Equal(expected.X, seis.dX, 6);
                Assert.Equal(expected.Z, seis.dZ, 6);
            }
        }

        [Fact]
        public void AutoSupportFixesTheSidesAndBaseOfAllMeshSets()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            // The frame's nodes are the mesh the supports go on, and its element keys are not
            // needed here.
            Frame(db);
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "AUTOSUPPORT");
                Find<Control>(dlg, "cmbBndrSet").Text = "Fixity";
                // chkConsider is only read, never set, so the run uses the dialog's default of
                // checked.
                Assert.True(Find<CheckBox>(dlg, "chkConsider").Checked);
                Accept(Find<Button>(dlg, "btnOK"));
            }
            uint set = Stored(BndrSetKey(db, "Fixity"));
            int supports = 0, nodes = 0;
            Assert.True(db.bndrAdapter.GetNumByBsetSppt(set, ref supports, ref nodes));
            // All four frame nodes lie on the sides or base of the 1 by 1 square: (0,0) and (1,0)
            // on the base, (0,1) and (1,1) on the sides. So every node gets a support.
            Assert.Equal(4, nodes);
        }

        [Fact]
        public void RepeatBoundaryPairsLeftAndRightNodesOfAllMeshSets()
        {
            Assert.True(Program.OpenProject("LIQCA"));
            DBAdapter db = DBAdapter.GetDocPoint();
            Frame(db);
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "REPEATBOUNDARY");
                Find<Control>(dlg, "cmbBndrSet").Text = "Periodic";
                // All mesh sets are included and free ground is turned on with width 20. The reads
                // below check that both were stored.
                Find<CheckBox>(dlg, "chkAllMeshSet").Checked = true;
                Find<CheckBox>(dlg, "chkCheckFreeGround").Checked = true;
                Find<Control>(dlg, "unitTxtDia").Text = "20";
                Accept(Find<Button>(dlg, "btnOK"));
            }
            uint set = Stored(BndrSetKey(db, "Periodic"));
            int pairs = 0;
            Assert.True(db.bndrAdapter.GetNumByBsetRpbd(set, ref pairs));
            // The frame has two node heights, y 0 and y 1. Each has a left node at x 0 and a right
            // node at x 1, which gives two pairs.
            Assert.Equal(2, pairs);
            bool free = false;
            double width = 0;
            // The return value of this read is not checked. The assertions on free and width carry
            // the check instead.
            db.bndrAdapter.GetFGValueByBsetRpbd(set, ref free, ref width);
            Assert.True(free);
            Assert.Equal(20, width, 6);
        }

        [Fact]
        public void EditRepeatBoundaryChangesTheFreeGroundOfTheGivenSet()
        {
            Assert.True(Program.OpenProject("LIQCA"));
            DBAdapter db = DBAdapter.GetDocPoint();
            Frame(db);
            uint[] meshes;
            db.meshAdapter.GetMeshKeyList(out meshes);
            // The set is made directly in the database with free ground on and width 50, so the
            // dialog has stored values to show before any edit.
            Assert.True(db.bndrAdapter.AddRpbdAuto(meshes.ToList(), "Periodic", true, 50));
            uint set = BndrSetKey(db, "Periodic");
            using (var main = new MainWindow())
            {
                main.Show();
                // The works tree opens the editor on the boundary set it was called from.
                PositionEdit pos = null;
                MEditUnit msg = null;
                // pos and msg only fill the ref parameters. The form is looked up by its command
                // name afterwards because nothing from this call is used.
                CommandHandler.OnCommand(main, "EDITREPEATBOUNDARY", set, null, ref pos, ref msg, System.Drawing.Point.Empty);
                Form dlg = MFormBase.FindFormByName("EDITREPEATBOUNDARY");
                Assert.NotNull(dlg);
                Assert.Equal("Periodic", Find<Control>(dlg, "cmbBndrSet").Text);
                Assert.Equal(50, Find<UnitText>(dlg, "unitTxtDia").GetValue(), 6);
                // The width changes from 50 to 30. The free-ground flag is left alone and must
                // still read true after OK.
                Find<Control>(dlg, "unitTxtDia").Text = "30";
                Accept(Find<Button>(dlg, "btnOK"));
            }
            bool free = false;
            double width = 0;
            // set was read before the edit, so this also checks that the edit kept the same set
            // key instead of creating another set.
            db.bndrAdapter.GetFGValueByBsetRpbd(set, ref free, ref width);
            Assert.True(free);
            Assert.Equal(30, width, 6);
        }

        [Fact]
        public void ReviewBoundaryPutsTypedPointsInTheTypedBoundarySet()
        {
            Assert.True(Program.OpenProject("SEEPAGE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            using (var main = new MainWindow())
            {
                main.Show();
                // POINT starts the point command, the two coordinate lines add points at (0,0) and
                // (5,0), and the empty line ends the command. The points are then typed below as
                // keys 1 and 2.
                foreach (string line in new[] { "POINT", "0,0", "5,0", "" }) main.CommandLine.Execute(line);
                Form dlg = Open(main, "REVIEWBOUNDARY");
                Find<Control>(dlg, "cmbBndrSet").Text = "Seepage face";
                Find<SelectButton>(dlg, "btnSelectObjects").Checked = true;
                main.CommandLine.Execute("1 2");
                Accept(Find<Button>(dlg, "btnOK"));
            }
            uint set = Stored(BndrSetKey(db, "Seepage face"));
            int n = 0, targets = 0;
            Assert.True(db.bndrAdapter.GetNumByBsetRebn(set, ref n, ref targets));
            // Only the target count is checked: the two typed points.
            Assert.Equal(2, targets);
        }

        [Fact]
        public void WaterBoundaryStoresTheTypedCurvesUnderTheTypedBoundarySet()
        {
            Assert.True(Program.OpenProject("SEEPAGE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            // GridMesh meshes the rectangle from 0 to 2 in x and 0 to 1 in y under the name Soil.
            // The curve keys 13 and 23 typed below must name curves of that mesh.
            Assert.True(db.meshAdapter.GridMesh(null, null, new List<double> { 0, 2, 2, 0 }, new List<double> { 0, 0, 1, 1 }, 0, 1, 1.0, 0, 0, "Soil", true, false, false));
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "WATERBOUNDARY");
                Find<Control>(dlg, "cmbBndrSet").Text = "Reservoir";
                Find<SelectButton>(dlg, "btnSelectCurvs").Checked = true;
                main.CommandLine.Execute("13 23");
                Accept(Find<Button>(dlg, "btnOK"));
            }
            uint set = Stored(BndrSetKey(db, "Reservoir"));
            int n = 0;
            Assert.True(db.bndrAdapter.GetNumByBsetWbnd(set, ref n));
            // The two typed curves make a single water boundary entry, so n is 1 and not 2.
            Assert.Equal(1, n);
        }

        [Fact]
        public void WaterLevelAddsALevelOnTheTypedCurves()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            using (var main = new MainWindow())
            {
                main.Show();
                // The line through three points gives two curves, which are typed below as keys 1
                // and 2.
                Line(main, "0,0", "5,1", "10,1");
                var dlg = Open<WaterLevelLiqca>(main, "WATERLEVEL");
                All<SelectButton>(dlg).Single().Checked = true;
                main.CommandLine.Execute("1 2");
                // ADD both stores the level and lists it. The dialog is then closed without OK, so
                // the store cannot wait for OK.
                ButtonByText(dlg, "IDS_ADD").PerformClick();
                Assert.Equal(1, All<ListView>(dlg).Single().Items.Count);
                dlg.Close();
            }
            uint[] keys;
            db.bndrAdapter.GetWlfcKeyList(out keys);
            var level = new T_WLFC_CS();
            Assert.True(db.bndrAdapter.GetWlfc(keys.Single(), level));
            // aCurvK must hold exactly the typed keys, in the order typed.
            Assert.Equal(new uint[] { 1, 2 }, level.aCurvK);
        }

        [Fact]
        public void LimitCircularSurfaceStoresTheTypedRangeUnderTheTypedBoundarySet()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "LIMITCIRCULARSURFACE");
                Find<Control>(dlg, "cmbBndrSet").Text = "Limit";
                Find<Control>(dlg, "txtX1").Text = "5";
                Find<Control>(dlg, "txtX2").Text = "25";
                Accept(Find<Button>(dlg, "btnOK"));
            }
            uint set = Stored(BndrSetKey(db, "Limit"));
            var keys = new List<uint>();
            db.bndrAdapter.GetKeyByBsetLccs(set, keys);
            var limit = new T_LCCS_CS();
            Assert.True(db.bndrAdapter.GetLccs(keys.Single(), limit));
            Assert.Equal(0, limit.nBndrType);
            // The range 5 to 25 must come back as typed, compared to 6 decimal places.
            Assert.Equal(5, limit.dX1, 6);
            Assert.Equal(25, limit.dX2, 6);
        }

        [Fact]
        public void SurfaceFluxInFlipPutsTheTypedFluxOnTypedEdges()
        {
            Assert.True(Program.OpenProject("FLIP"));
            DBAdapter db = DBAdapter.GetDocPoint();
            Assert.True(db.meshAdapter.GridMesh(null, null, new List<double> { 0, 2, 2, 0 }, new List<double> { 0, 0, 1, 1 }, 0, 1, 1.0, 0, 0, "Soil", true, false, false));
            using (var main = new MainWindow())
            {
                main.Show();
                var dlg = Open<FLIPSurfcaeFlux>(main, "SURFACEFLUX");
                Find<Control>(dlg, "cmbLoadSet").Text = "Rain";
                Find<RadioButton>(dlg, "rdoUniform").Checked = true;
                Find<Control>(dlg, "txtP1").Text = "0.01";
                // The object group is switched to index 1 before the select button is checked. The
                // typed keys 13 and 23 are then counted as two targets.
                dlg.Controls.Find("groupSelectObject", true).OfType<GroupSelectObject>().Single().SelectedIndex = 1;
                Find<SelectButton>(dlg, "btnSelectObjects").Checked = true;
                main.CommandLine.Execute("13 23");
                Accept(Find<Button>(dlg, "btnOK"));
            }
            uint set = Stored(LoadSetKey(db, "Rain"));
            int n = 0, targets = 0;
            Assert.True(db.loadAdapter.GetNumByLsetFSffl(set, ref n, ref targets));
            Assert.Equal(2, targets);
        }

        [Fact]
        public void NonConsolidationElementPutsTypedLinesInTheTypedBoundarySet()
        {
            Assert.True(Program.OpenProject("CONSOLIDATION"));
            DBAdapter db = DBAdapter.GetDocPoint();
            using (var main = new MainWindow())
            {
                main.Show();
                // Four points make three lines. Line returns their keys, which are typed back as
                // the selection.
                uint[] lines = Line(main, "0,0", "1,0", "1,1", "0,1");
                Form dlg = Open(main, "NONCONSOLIDATIONELEMENT");
                Find<Control>(dlg, "cmbBndrSet").Text = "Sand";
                Find<SelectButton>(dlg, "btnSelectObjects").Checked = true;
                main.CommandLine.Execute(string.Join(" ", lines));
                Accept(Find<Button>(dlg, "btnOK"));
            }
            uint set = Stored(BndrSetKey(db, "Sand"));
            int n = 0, targets = 0;
            Assert.True(db.bndrAdapter.GetNumByBsetNcne(set, ref n, ref targets));
            // All three lines are targets of the set.
            Assert.Equal(3, targets);
        }

        [Fact]
        public void ChangeDrainPropertyGivesTypedSurfacesTheChosenDrainProperty()
        {
            Assert.True(Program.OpenProject("CONSOLIDATION"));
            DBAdapter db = DBAdapter.GetDocPoint();
            // The drain property is stored under key 4, and the dialog's attribute combo must
            // preselect it, as the GetCurSelKey assertion shows.
            Assert.True(db.attrAdapter.AddDpro(4, new T_DPRO_CS { strName = "Wick" }));
            using (var main = new MainWindow())
            {
                main.Show();
                Surface(main, "0,0", "4,0", "4,2");
                Surface(main, "0,0", "4,2", "0,2");
                Form dlg = Open(main, "CHANGEDRAINPROPERTY1D");
                Find<Control>(dlg, "cmbBndrSet").Text = "Drains";
                Assert.Equal(4u, Find<ComboAttr>(dlg, "cmbAttr").GetCurSelKey());
                Find<SelectButton>(dlg, "btnSelectSurface").Checked = true;
                main.CommandLine.Execute("1 2");
                Accept(Find<Button>(dlg, "btnOK"));
            }
            uint set = Stored(BndrSetKey(db, "Drains"));
            uint[] keys;
            db.bndrAdapter.GetChdpKeyList(set, out keys);
            // The two typed surfaces give two change records in the set. Only the first is read
            // back, for its target attribute 4.
            Assert.Equal(2, keys.Length);
            var change = new T_CHDP_CS();
            Assert.True(db.bndrAdapter.GetChdp(keys[0], change));
            Assert.Equal(4u, change.TgtAttrK);
        }

        [Fact]
        public void BeamEndReleaseStoresTheChosenConditionOnTypedBeams()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint[] elems = Frame(db);
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "BEAMENDRELEASE");
                Find<Control>(dlg, "cmbBndrSet").Text = "Hinges";
                Find<RadioButton>(dlg, "radioPF").Checked = true;
                Find<SelectButton>(dlg, "btnSelectObjects").Checked = true;
                // Only the frame's second element is typed, so the set must hold exactly one
                // release.
                main.CommandLine.Execute(elems[1].ToString());
                Accept(Find<Button>(dlg, "btnOK"));
            }
            uint set = Stored(BndrSetKey(db, "Hinges"));
            int n = 0;
            Assert.True(db.bndrAdapter.GetNumByBsetBeun(set, ref n));
            Assert.Equal(1, n);
        }

        [Fact]
        public void StrengthZoneAddsTheTypedZoneWithTheCheckedMaterials()
        {
            Assert.True(Program.OpenProject("CONSOLIDATION"));
            DBAdapter db = DBAdapter.GetDocPoint();
            // Clay is added as a ground material. The equality check at the end holds only if it
            // is the sole material, the one at index 0 of the checked list.
            Assert.True(db.attrAdapter.AddGmatBaseByModel(new List<T_GMAT_BASE_CS> { new T_GMAT_BASE_CS { strName = "Clay" } }));
            uint[] gmats, models;
            db.attrAdapter.GetGmatKeyList(out gmats, out models);
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "DEFINESTRENGTHZONE");
                // UnitText boxes are TextBoxes too, so they are skipped to reach the plain name
                // box.
                All<TextBox>(dlg).First(t => !(t is UnitText)).Text = "Berm";
                UnitText[] xs = All<UnitText>(dlg);
                // The first unit box takes X1 2 and the second X2 12.
                xs[0].Text = "2";
                xs[1].Text = "12";
                All<CheckedListBox>(dlg).Single().SetItemChecked(0, true);
                // ADD stores the zone and lists it. The dialog is then closed without OK, and the
                // zone must still be in the database.
                ButtonByText(dlg, "IDS_ADD").PerformClick();
                Assert.Equal("Berm", All<ListView>(dlg).Single().Items.Cast<ListViewItem>().Single().Text);
                dlg.Close();
            }
            uint[] keys;
            db.bndrAdapter.GetStznKeyList(out keys);
            var zone = new T_STZN_CS();
            Assert.True(db.bndrAdapter.GetStzn(keys.Single(), zone));
            Assert.Equal("Berm", zone.strName);
            Assert.Equal(2, zone.dX1, 6);
            Assert.Equal(12, zone.dX2, 6);
            Assert.Equal(gmats, zone.aGmatK);
        }

        [Fact]
        public void CalculationPositionTakesTheXOfATypedNode()
        {
            Assert.True(Program.OpenProject("CONSOLIDATION"));
            DBAdapter db = DBAdapter.GetDocPoint();
            // Only the node's X of 7.5 matters. Its y of -2 is never read back.
            uint node = db.meshAdapter.AddNode(7.5, -2, "M1");
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "DEFINECALCULATIONPOSITIONS");
                All<SelectButton>(dlg).Single().Checked = true;
                main.CommandLine.Execute(node.ToString());
                // Picking the node must fill the dialog's only unit box with its X before ADD is
                // pressed.
                Assert.Equal(7.5, All<UnitText>(dlg).Single().GetValue(), 6);
                ButtonByText(dlg, "IDS_ADD").PerformClick();
                Assert.Single(All<ListView>(dlg).Single().Items);
                dlg.Close();
            }
            uint[] keys;
            db.bndrAdapter.GetStlpKeyList(out keys);
            var pos = new T_STLP_CS();
            Assert.True(db.bndrAdapter.GetStlp(keys.Single(), pos));
            Assert.Equal(7.5, pos.X, 6);
            Assert.True(pos.bCalc);
        }

        [Fact]
        public void DrainCtcPutsDrainsOnTypedNodesAtTheTypedSpacing()
        {
            Assert.True(Program.OpenProject("CONSOLIDATION"));
            DBAdapter db = DBAdapter.GetDocPoint();
            // Five nodes are placed 0.5 apart from x 0 to x 2. With the spacing of 1 typed below,
            // drains land at x 0, 1 and 2, which gives three targets.
            string nodes = string.Join(" ", new[] { 0, 0.5, 1, 1.5, 2 }.Select(x => db.meshAdapter.AddNode(x, 0, "M1")));
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "DEFINEDRAINCTC");
                All<ComboBox>(dlg).Single().Text = "Drains";
                // The first unit box takes the spacing.
                All<UnitText>(dlg)[0].Text = "1";
                All<SelectButton>(dlg).Single().Checked = true;
                main.CommandLine.Execute(nodes);
                Accept(ButtonByText(dlg, "IDS_OK"));
            }
            uint set = Stored(BndrSetKey(db, "Drains"));
            int n = 0, targets = 0;
            Assert.True(db.bndrAdapter.GetNumByBsetDran(set, ref n, ref targets));
            Assert.Equal(3, targets);
        }

        [Fact]
        public void CombinedLoadSetAddsAFactoredCombinationOfTheTypedLoadSets()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint dead = 0, live = 0;
            // Both basic load sets exist before the dialog opens, so the member grid can refer to
            // them by name.
            Assert.True(db.loadAdapter.AddLset("Dead", "", 0, ref dead));
            Assert.True(db.loadAdapter.AddLset("Live", "", 0, ref live));
            using (var main = new MainWindow())
            {
                main.Show();
                Driver.WhileOpen<CombinedLoadSet>(() => main.ExecuteCommand("COMBINEDLOADSET"), dlg =>
                {
                    CombinedLoadSetNormalForm factored = All<CombinedLoadSetNormalForm>(Find<TabPage>(dlg, "tabPage1")).Single();
                    var combinations = Find<MAF.UI.Forms.Grid.MIDASGridPreComponent>(factored, "preLComGrid");
                    var members = All<MAF.UI.Forms.Grid.MIDASGridPreComponent>(factored).Single(g => g != combinations);
                    // Column names are looked up through TM._LS so that they match the headers the
                    // grids show.
                    string loadSet = TM._LS("IDS_LOAD_SET"), factor = TM._LS("IDS_FACTOR");
                    // The members of a new combination are typed first, then its name.
                    int newCombination = combinations.GridManager.GetRowCount();
                    // Row GetRowCount is the row after the last filled one. The current cell moves
                    // there first so that the members typed next belong to the new combination.
                    Assert.True(combinations.CurrentCell.MoveTo(newCombination, combinations.GridManager.ColNameToColIndex(loadSet)));
                    // Member rows start right after the member grid's header rows.
                    int row = members.GridManager.GetRowHeaderCount();
                    TypeCell(members, row, loadSet, "Dead");
                    TypeCell(members, row, factor, "1.2");
                    TypeCell(members, row + 1, loadSet, "Live");
                    TypeCell(members, row + 1, factor, "1.6");
                    // The name goes in last, after both members, giving the combination ULS = 1.2
                    // × Dead + 1.6 × Live.
                    TypeCell(combinations, newCombination, loadSet, "ULS");
                });
            }
            uint key = Stored(LoadSetKey(db, "ULS"));
            var comb = new T_LSET_CS();
            Assert.True(db.loadAdapter.GetLset(key, comb));
            // nCase must be CombinedLoadSet.D_LSET_CASE_FCLM, and aBase must keep the members in
            // the order typed: Dead at 1.2, then Live at 1.6.
            Assert.Equal(CombinedLoadSet.D_LSET_CASE_FCLM, comb.nCase);
            Assert.Equal(new[] { dead, live }, comb.aBase.Select(b => b.LsetK));
            Assert.Equal(new[] { 1.2, 1.6 }, comb.aBase.Select(b => b.dFactor));
        }

        [Fact]
        public void CombinedLoadSetSpreadsheetTakesFactorsUnderEachBasicLoadSet()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint dead = 0, live = 0, quake = 0;
            Assert.True(db.loadAdapter.AddLset("Dead", "", 0, ref dead));
            Assert.True(db.loadAdapter.AddLset("Live", "", 0, ref live));
            Assert.True(db.loadAdapter.AddLset("Quake", "", 0, ref quake));
            using (var main = new MainWindow())
            {
                main.Show();
                Driver.WhileOpen<CombinedLoadSet>(() => main.ExecuteCommand("COMBINEDLOADSET"), dlg =>
                {
                    // btnDlgType switches the dialog to the spreadsheet form, whose grid
                    // preLCom2Grid is used below.
                    Find<Button>(dlg, "btnDlgType").PerformClick();
                    var sheet = Find<MAF.UI.Forms.Grid.MIDASGridPreComponent>(Find<TabPage>(dlg, "tabPage1"), "preLCom2Grid");
                    // The basic sets' columns are there before any combination is.
                    int row = sheet.GridManager.GetRowCount();
                    // The columns are named by each basic set's key as text, so factors go under
                    // Dead's and Quake's columns by key.
                    TypeCell(sheet, row, dead.ToString(), "1.2");
                    TypeCell(sheet, row, quake.ToString(), "0.5");
                    // The Live column is left empty and must not become a member. Only Dead and
                    // Quake are stored.
                    TypeCell(sheet, row, TM._LS("IDS_LOAD_SET"), "Comb1");
                });
            }
            var comb = new T_LSET_CS();
            Assert.True(db.loadAdapter.GetLset(Stored(LoadSetKey(db, "Comb1")), comb));
            Assert.Equal(CombinedLoadSet.D_LSET_CASE_FCLM, comb.nCase);
            Assert.Equal(new[] { dead, quake }, comb.aBase.Select(b => b.LsetK));
            Assert.Equal(new[] { 1.2, 0.5 }, comb.aBase.Select(b => b.dFactor));
        }

        [Fact]
        public void PrestressAndDrainCtcRefuseMissingInputAndNonPositiveSizes()
        {
            Assert.True(Program.OpenProject("CONSOLIDATION"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint[] elems = Frame(db);
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "PRESTRESSLOAD");
                // An empty load set name is tried first, then a name with nothing selected, then
                // an area of 0. Each Apply must raise a message.
                All<ComboBox>(dlg).Single().Text = "";
                Assert.True(PressExpectingMessage(ButtonByText(dlg, "IDS_APPLY")));
                All<ComboBox>(dlg).Single().Text = "Anchors";
                Assert.True(PressExpectingMessage(ButtonByText(dlg, "IDS_APPLY")));
                All<SelectButton>(dlg).Single().Checked = true;
                main.CommandLine.Execute(elems[0].ToString());
                // The second unit box is the area, and 0 must be refused as not positive.
                All<UnitText>(dlg)[1].Text = "0";
                Assert.True(PressExpectingMessage(ButtonByText(dlg, "IDS_APPLY")));
                dlg.Close();

                dlg = Open(main, "DEFINEDRAINCTC");
                All<SelectButton>(dlg).Single().Checked = true;
                main.CommandLine.Execute("1 2");
                // A spacing of -1 must be refused even with nodes typed.
                All<UnitText>(dlg)[0].Text = "-1";
                Assert.True(PressExpectingMessage(ButtonByText(dlg, "IDS_APPLY")));
                dlg.Close();
            }
            uint[] sets;
            // The returned counts are both zero, so no refused Apply left a load set or boundary
            // set behind, not even the typed name Anchors.
            Assert.Equal(0, db.loadAdapter.GetLsetKeyList(out sets));
            Assert.Equal(0, db.bndrAdapter.GetBsetKeyList(out sets));
        }

        [Fact]
        public void StrengthZoneAndCalculationPositionRefuseBadRangesNamesAndRepeats()
        {
            Assert.True(Program.OpenProject("CONSOLIDATION"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint key = 0;
            // The zone Berm from 0 to 5 and the position at X 4 are added first, so that the
            // repeats below have something to clash with.
            Assert.True(db.bndrAdapter.AddStzn(new T_STZN_CS { strName = "Berm", dX1 = 0, dX2 = 5 }, ref key));
            Assert.True(db.bndrAdapter.AddStlp(new T_STLP_CS { X = 4, bCalc = true }, ref key));
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "DEFINESTRENGTHZONE");
                TextBox name = All<TextBox>(dlg).First(t => !(t is UnitText));
                UnitText[] xs = All<UnitText>(dlg);
                // An empty zone name must be refused.
                name.Text = "";
                Assert.True(PressExpectingMessage(ButtonByText(dlg, "IDS_ADD")));
                name.Text = "Core";
                // X1 of 8 above X2 of 3 is a reversed range and must be refused.
                xs[0].Text = "8";
                xs[1].Text = "3";
                Assert.True(PressExpectingMessage(ButtonByText(dlg, "IDS_ADD")));
                // Berm from 8 to 9 does not overlap the stored 0 to 5, yet it still draws a
                // message because the name is repeated.
                name.Text = "Berm";
                xs[1].Text = "9";
                Assert.True(PressExpectingMessage(ButtonByText(dlg, "IDS_ADD")));
                dlg.Close();

                dlg = Open(main, "DEFINECALCULATIONPOSITIONS");
                // X 4 repeats the stored calculation position.
                All<UnitText>(dlg).Single().Text = "4";
                Assert.True(PressExpectingMessage(ButtonByText(dlg, "IDS_ADD")));
                dlg.Close();
            }
            uint[] keys;
            // Each count is still 1, so only the records added before the dialogs remain.
            Assert.Equal(1, db.bndrAdapter.GetStznKeyList(out keys));
            Assert.Equal(1, db.bndrAdapter.GetStlpKeyList(out keys));
        }

        [Fact]
        public void BeamEndReleaseRefusesElementsThatAreNotBeams()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            // Type _TRUS makes the single element a truss and not a beam.
            Assert.True(db.attrAdapter.AddSpro(2, new T_SPRO_D_CS { strName = "Strut", nElemType = (uint)D_SPRO_TYPE._TRUS }));
            uint a = db.meshAdapter.AddNode(0, 0, "M1"), b = db.meshAdapter.AddNode(1, 0, "M1");
            Assert.True(db.meshAdapter.Add1DElemPile_FromNode(new List<uint> { a, b }, 2, "M1"));
            uint[] elems = ElemKeys(db);
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "BEAMENDRELEASE");
                Find<Control>(dlg, "cmbBndrSet").Text = "Hinges";
                // Apply must warn with no selection, and again once the truss is selected.
                Assert.True(PressExpectingMessage(Find<Button>(dlg, "btnApply")));
                Find<SelectButton>(dlg, "btnSelectObjects").Checked = true;
                main.CommandLine.Execute(elems.Single().ToString());
                Assert.True(PressExpectingMessage(Find<Button>(dlg, "btnApply")));
                dlg.Close();
            }
            int n = 0;
            // The read returns false, so no beam end release was stored under Hinges.
            Assert.False(db.bndrAdapter.GetNumByBsetBeun(BndrSetKey(db, "Hinges"), ref n));
        }

        [Fact]
        public void AutoSupportAndRepeatBoundaryRefuseWhenNoMeshSetIsChosen()
        {
            Assert.True(Program.OpenProject("LIQCA"));
            DBAdapter db = DBAdapter.GetDocPoint();
            Frame(db);
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "AUTOSUPPORT");
                // With chkConsider unchecked no mesh set is chosen, which must be refused. After
                // that an empty set name must be refused too.
                Find<CheckBox>(dlg, "chkConsider").Checked = false;
                Assert.True(PressExpectingMessage(Find<Button>(dlg, "btnOK")));
                Find<Control>(dlg, "cmbBndrSet").Text = "";
                Assert.True(PressExpectingMessage(Find<Button>(dlg, "btnOK")));
                dlg.Close();

                dlg = Open(main, "REPEATBOUNDARY");
                Find<CheckBox>(dlg, "chkAllMeshSet").Checked = false;
                Assert.True(PressExpectingMessage(Find<Button>(dlg, "btnOK")));
                dlg.Close();
            }
            uint[] sets;
            // No boundary set may be left by any refused OK.
            Assert.Equal(0, db.bndrAdapter.GetBsetKeyList(out sets));
        }

        [Fact]
        public void CombinedLoadSetRefusesACombinationWithoutMembers()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint dead = 0;
            Assert.True(db.loadAdapter.AddLset("Dead", "", 0, ref dead));
            using (var main = new MainWindow())
            {
                main.Show();
                Driver.WhileOpen<CombinedLoadSet>(() => main.ExecuteCommand("COMBINEDLOADSET"), dlg =>
                {
                    var combinations = Find<MAF.UI.Forms.Grid.MIDASGridPreComponent>(Find<TabPage>(dlg, "tabPage1"), "preLComGrid");
                    int row = combinations.GridManager.GetRowCount();
                    Assert.True(combinations.CurrentCell.MoveTo(row, combinations.GridManager.ColNameToColIndex(TM._LS("IDS_LOAD_SET"))));
                    // The name is typed into the new row with no members, and ending the edit must
                    // raise a message instead of storing a set.
                    combinations.CurrentCell.BeginEdit();
                    combinations.CurrentCell.Renderer.ControlText = "Empty";
                    Assert.True(ExpectingMessage(() => combinations.CurrentCell.EndEdit()));
                });
            }
            uint[] sets;
            // Only Dead remains, so the count stays at 1.
            Assert.Equal(1, db.loadAdapter.GetLsetKeyList(out sets));
        }

        [Fact]
        public void ConditionTagsAreRefusedOutsideTheirModules()
        {
            // Each pair gives a module and a command tag that the module does not offer.
            foreach (var c in new[] { new[] { "TUNNEL", "STATICSEISMICLOAD" }, new[] { "FLIP", "REPEATBOUNDARY" }, new[] { "SLOPE", "WATERBOUNDARY" },
                new[] { "SEEPAGE", "PRESTRESSLOAD" }, new[] { "SLOPE", "DEFINEDRAINCTC" }, new[] { "FOUNDATION", "COMBINEDLOADSET" } })
            {
                Assert.True(Program.OpenProject(c[0]));
                using (var main = new MainWindow())
                {
                    // The window is never shown. The command line's last answer must be the
                    // refusal text, and no form of that name may be open.
                    main.ExecuteCommand(c[1]);
                    Assert.Equal(c[1] + ": not available in this module.", main.CommandLine.LastAnswer);
                    Assert.Null(MFormBase.FindFormByName(c[1]));
                }
            }
        }
    }
}
