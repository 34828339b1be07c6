/*
 * Exercises the load dialogs end to end: each test opens a project in one analysis module, seeds
 * nodes, beams or curves straight through DBAdapter's adapters, then opens a dialog by its command
 * tag on a shown MainWindow and fills its controls by name or by type. Object picks follow one
 * order: the dialog's select button is checked first, then the keys are typed on the main window's
 * command line. After the dialog is accepted or applied, the typed load-set name is turned into a
 * key with LoadSetKey and Stored, and loadAdapter's per-set counts or records are compared with
 * what was picked. DBAdapter.GetDocPoint is fetched only after OpenProject, and most assertions
 * read that document after the window is disposed.
 */
using System.Linq;
using System.Windows.Forms;
using GTS2D_adp;
using MLib;
using Xunit;
using static GTS2D.Tests.Ui;

namespace GTS2D.Tests
{
    public class LoadJobTests
    {
        /// <summary>
        /// Three nodes exist but only a and b are typed, so a node count of 2 shows that the
        /// temperature lands on the picked nodes and leaves the third out.
        /// </summary>
        [Fact]
        public void NodalTemperaturePutsTheTemperatureOnTypedNodes()
        {
            Assert.True(Program.OpenProject("CONSOLIDATION"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint a = db.meshAdapter.AddNode(0, 0, "M1");
            uint b = db.meshAdapter.AddNode(1, 0, "M1");
            db.meshAdapter.AddNode(2, 0, "M1");
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "NODALTEMPERATURE");
                Find<Control>(dlg, "cmbLoadSet").Text = "Heat";
                Find<Control>(dlg, "txtTemperature").Text = "25";
                Find<SelectButton>(dlg, "btnSelectObjects").Checked = true;
                main.CommandLine.Execute(a + " " + b);
                Accept(Find<Button>(dlg, "btnOK"));
            }
            // The set's key comes from the name typed in cmbLoadSet; the load-set count calls take
            // that key and fill their counts by ref.
            uint set = Stored(LoadSetKey(db, "Heat"));
            int loads = 0, nodes = 0, funcs = 0;
            // GetNumByLsetNdtp reports loads, nodes and functions for the set; only the node count
            // is checked.
            Assert.True(db.loadAdapter.GetNumByLsetNdtp(set, ref loads, ref nodes, ref funcs));
            Assert.Equal(2, nodes);
        }

        /// <summary>
        /// Lays three nodes along X at 0, 1 and 2 and joins them into a chain of 1D pile elements
        /// in set M1, returning ElemKeys so callers can index the chain's elements; the
        /// Add1DElemPile_FromNode result is asserted, so a failed build stops the test here.
        /// </summary>
        private static uint[] Beams(DBAdapter db)
        {
            uint a = db.meshAdapter.AddNode(0, 0, "M1");
            uint b = db.meshAdapter.AddNode(1, 0, "M1");
            uint c = db.meshAdapter.AddNode(2, 0, "M1");
            Assert.True(db.meshAdapter.Add1DElemPile_FromNode(new System.Collections.Generic.List<uint> { a, b, c }, 0, "M1"));
            return ElemKeys(db);
        }

        /// <summary>
        /// Only the first chain element is typed, so the target count must be 1.
        /// </summary>
        [Fact]
        public void ElementTemperaturePutsTheTemperatureOnTypedElements()
        {
            Assert.True(Program.OpenProject("CONSOLIDATION"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint[] elems = Beams(db);
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "ELEMENTTEMPERATURE");
                Find<Control>(dlg, "cmbLoadSet").Text = "Heat";
                Find<Control>(dlg, "txtTemperature").Text = "30";
                Find<SelectButton>(dlg, "btnSelectObjects").Checked = true;
                main.CommandLine.Execute(elems[0].ToString());
                Accept(Find<Button>(dlg, "btnOK"));
            }
            uint set = Stored(LoadSetKey(db, "Heat"));
            int loads = 0, targets = 0, funcs = 0;
            Assert.True(db.loadAdapter.GetNumByLsetEltp(set, ref loads, ref targets, ref funcs));
            Assert.Equal(1, targets);
        }

        /// <summary>
        /// Two chain elements are picked with a negative SigX; only the success of GetNumByLsetInst
        /// is asserted, not the count it returns in n.
        /// </summary>
        [Fact]
        public void InitialStressPutsTheTypedStressOnTypedElements()
        {
            Assert.True(Program.OpenProject("CONSOLIDATION"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint[] elems = Beams(db);
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "INITIALSTRESS");
                Find<Control>(dlg, "cmbLoadSet").Text = "Initial";
                Find<Control>(dlg, "txtSigX").Text = "-50";
                Find<SelectButton>(dlg, "btnSelectElements").Checked = true;
                main.CommandLine.Execute(elems[0] + " " + elems[1]);
                Accept(Find<Button>(dlg, "btnOK"));
            }
            uint set = Stored(LoadSetKey(db, "Initial"));
            int n = 0;
            Assert.True(db.loadAdapter.GetNumByLsetInst(set, ref n));
        }
            // The adapters have no curve-adding call, so a curve key is typed as the user would.
        private static int LineLoads(string module, string loadSet)
        {
            // Draws one curve with the Line helper, whose Single() fails the test if the drawing
            // yields any other number of curve keys, then loads that curve with cmbType index 1
            // and W1 of -10 under the given set name.
            Assert.True(Program.OpenProject(module));
            DBAdapter db = DBAdapter.GetDocPoint();
            using (var main = new MainWindow())
            {
                main.Show();
                uint curve = Line(main, "0,0", "10,0").Single();
                Form dlg = Open(main, "LINELOAD");
                Find<Control>(dlg, "cmbLoadSet").Text = loadSet;
                Find<ComboBox>(dlg, "cmbType").SelectedIndex = 1;
                Find<Control>(dlg, "txtW1").Text = "-10";
                Find<SelectButton>(dlg, "btnSelectCurve").Checked = true;
                main.CommandLine.Execute(curve.ToString());
                Accept(Find<Button>(dlg, "btnOK"));
            }
            uint set = Stored(LoadSetKey(db, loadSet));
            int n = 0;
            // The count is read from a different table per module: SLOPE reads GetNumByLsetCvld
            // and any other module reads GetNumByLsetCsld. The call's result is not checked; n
            // stays 0 if it fails, which the callers' Equal(1, ...) catches.
            if (module == "SLOPE") db.loadAdapter.GetNumByLsetCvld(set, ref n);
            else db.loadAdapter.GetNumByLsetCsld(set, ref n);
            return n;
        }

        [Fact]
        public void LineLoadInSlopeAddsACurveLoadOnTheTypedCurve()
        {
            Assert.Equal(1, LineLoads("SLOPE", "Traffic"));
        }

        [Fact]
        public void LineLoadInConsolidationAddsACurveLoadOnTheTypedCurve()
        {
            Assert.Equal(1, LineLoads("CONSOLIDATION", "Embankment"));
        }
        /// <summary>
        /// This dialog is driven by control type rather than name: All&lt;ComboBox&gt;().Single()
        /// also asserts the dialog holds one combo box, the first UnitText takes the pressure, and
        /// OK is found by its IDS_OK resource text. Two picked elements give two targets.
        /// </summary>
        [Fact]
        public void PressureLoadPutsTheTypedPressureOnTypedElements()
        {
            Assert.True(Program.OpenProject("CONSOLIDATION"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint[] elems = Beams(db);
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "PRESSURELOAD");
                All<ComboBox>(dlg).Single().Text = "Water";
                All<UnitText>(dlg)[0].Text = "-20";
                All<SelectButton>(dlg).Single().Checked = true;
                main.CommandLine.Execute(elems[0] + " " + elems[1]);
                Accept(ButtonByText(dlg, "IDS_OK"));
            }
            uint set = Stored(LoadSetKey(db, "Water"));
            int loads = 0, targets = 0;
            Assert.True(db.loadAdapter.GetNumByLsetFprs(set, ref loads, ref targets));
            Assert.Equal(2, targets);
        }

        /// <summary>
        /// Of the two nodes only a is picked, so one target is expected; the value goes into the
        /// second UnitText, index 1, not the first.
        /// </summary>
        [Fact]
        public void PrescribedDisplacementPutsTheDisplacementOnTypedNodes()
        {
            Assert.True(Program.OpenProject("CONSOLIDATION"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint a = db.meshAdapter.AddNode(0, 0, "M1");
            db.meshAdapter.AddNode(1, 0, "M1");
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "PRESCRIBEDDISPLACEMENT");
                All<ComboBox>(dlg).Single().Text = "Settlement";
                All<UnitText>(dlg)[1].Text = "-0.05";
                All<SelectButton>(dlg).Single().Checked = true;
                main.CommandLine.Execute(a.ToString());
                Accept(ButtonByText(dlg, "IDS_OK"));
            }
            uint set = Stored(LoadSetKey(db, "Settlement"));
            int loads = 0, targets = 0;
            Assert.True(db.loadAdapter.GetNumByLsetPdis(set, ref loads, ref targets));
            Assert.Equal(1, targets);
        }

        /// <summary>
        /// cmbSelection index 2 is paired with the btnEl element pick; equal W1 and W2 of -5 are
        /// typed, and one beam-load record per picked element, 2 in all, is expected.
        /// </summary>
        [Fact]
        public void BeamLoadPutsTheTypedLoadOnTypedBeams()
        {
            Assert.True(Program.OpenProject("CONSOLIDATION"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint[] elems = Beams(db);
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "BEAMLOAD");
                Find<Control>(dlg, "cmbLoadSet").Text = "Rail";
                Find<ComboBox>(dlg, "cmbSelection").SelectedIndex = 2;
                Find<Control>(dlg, "txtW1").Text = "-5";
                Find<Control>(dlg, "txtW2").Text = "-5";
                Find<SelectButton>(dlg, "btnEl").Checked = true;
                main.CommandLine.Execute(elems[0] + " " + elems[1]);
                Accept(Find<Button>(dlg, "btnOK"));
            }
            uint set = Stored(LoadSetKey(db, "Rail"));
            int n = 0;
            Assert.True(db.loadAdapter.GetNumByLsetLbld(set, ref n));
            Assert.Equal(2, n);
        }

        /// <summary>
        /// Builds the three-node chain in M1 and a separate beam between d and e in M2 at z = 5;
        /// chain and nodes are read before d and e exist, so they hold only the chain's keys. The
        /// third and first chain nodes are typed as first and second node, and every stored beam
        /// load must sit in the Rail set and, in ascending key order, match chain, which shows the
        /// M2 beam gets no load. The dialog is applied and closed rather than accepted.
        /// </summary>
        [Fact]
        public void BeamLoadBetweenTwoTypedNodesPutsTheLoadOnTheBeamsJoiningThem()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint[] chain = Beams(db);
            uint[] nodes = NodeKeys(db);
            uint d = db.meshAdapter.AddNode(0, 5, "M2"), e = db.meshAdapter.AddNode(1, 5, "M2");
            Assert.True(db.meshAdapter.Add1DElemPile_FromNode(new System.Collections.Generic.List<uint> { d, e }, 0, "M2"));
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "BEAMLOAD");
                Find<Control>(dlg, "cmbLoadSet").Text = "Rail";
                Find<Control>(dlg, "txtW1").Text = "-5";
                Find<Control>(dlg, "txtW2").Text = "-5";
                Find<SelectButton>(dlg, "btnFirstNode").Checked = true;
                main.CommandLine.Execute(nodes[2].ToString());
                Find<SelectButton>(dlg, "btnSecondNode").Checked = true;
                main.CommandLine.Execute(nodes[0].ToString());
                Find<Button>(dlg, "btnApply").PerformClick();
                dlg.Close();
            }
            uint set = Stored(LoadSetKey(db, "Rail"));
            uint[] loads;
            db.loadAdapter.GetLbldKeyList(out loads);
            Assert.Equal(chain, loads.Select(k => { var l = new gdbAdapter.T_LBLD_CS(); Assert.True(db.loadAdapter.GetLbld(k, l)); Assert.Equal(set, l.LsetK); return l.ElemK; }).OrderBy(k => k).ToArray());
        }

        /// <summary>
        /// BorderCurves returns soil-boundary keys, and GetSbdlCurvK turns each into the curve key
        /// that is typed for P1 and P2; one surcharge record with pressure 15 is expected in the
        /// Fill set.
        /// </summary>
        [Fact]
        public void OverburdenLoadInSoilFlukAddsASurchargeBetweenTypedBoundaryCurves()
        {
            Assert.True(Program.OpenProject("SOILFLUK"));
            DBAdapter db = DBAdapter.GetDocPoint();
            using (var main = new MainWindow())
            {
                main.Show();
                uint[] borders = BorderCurves(main, db);
                Form dlg = Open(main, "OVERBURDENLOAD");
                Find<Control>(dlg, "cmbLoadSet").Text = "Fill";
                Find<Control>(dlg, "txtP1").Text = "15";
                Find<SelectButton>(dlg, "btnSelectP1").Checked = true;
                main.CommandLine.Execute(db.meshAdapter.GetSbdlCurvK(borders[0]).ToString());
                Find<SelectButton>(dlg, "btnSelectP2").Checked = true;
                main.CommandLine.Execute(db.meshAdapter.GetSbdlCurvK(borders[1]).ToString());
                Accept(Find<Button>(dlg, "btnOK"));
            }
            uint set = Stored(LoadSetKey(db, "Fill"));
            int n = 0;
            Assert.True(db.loadAdapter.GetNumByLsetSold(set, ref n));
            Assert.Equal(1, n);
        }

        /// <summary>
        /// btnModify is pressed with N1 = 3, then N1 is changed to 4 and btnAdd accepts;
        /// keys.Single() fails if both presses stored a record, and the stored dN1 must be the
        /// later 4, compared to six decimal places.
        /// </summary>
        [Fact]
        public void SoilLoadAppliedThenAcceptedIsStoredOnce()
        {
            Assert.True(Program.OpenProject("SOILDESIGN"));
            DBAdapter db = DBAdapter.GetDocPoint();
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "SOLILOAD");
                Find<Control>(dlg, "cmbLoadSet").Text = "Compaction";
                Find<ComboBox>(dlg, "cmbType").SelectedIndex = 0;
                Find<Control>(dlg, "txtN1").Text = "3";
                Find<Button>(dlg, "btnModify").PerformClick();
                Find<Control>(dlg, "txtN1").Text = "4";
                Accept(Find<Button>(dlg, "btnAdd"));
            }
            var keys = new System.Collections.Generic.List<uint>();
            db.loadAdapter.GetKeyByLsetSlod(Stored(LoadSetKey(db, "Compaction")), keys);
            var d = new gdbAdapter.T_SLOD_CS();
            Assert.True(db.loadAdapter.GetSlod(keys.Single(), d));
            Assert.Equal(4, d.dN1, 6);
        }

        /// <summary>
        /// An empty load-set name must make OK refuse: it is pressed with PerformClick instead of
        /// Accept so the dialog can stay open, and afterwards the model holds no load set at all;
        /// the ?? treats a null key list the same as an empty one.
        /// </summary>
        [Fact]
        public void NodalTemperatureWithoutALoadSetStoresNothingAndStaysOpen()
        {
            Assert.True(Program.OpenProject("CONSOLIDATION"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint a = db.meshAdapter.AddNode(0, 0, "M1");
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "NODALTEMPERATURE");
                Find<Control>(dlg, "cmbLoadSet").Text = "";
                Find<Control>(dlg, "txtTemperature").Text = "25";
                Find<SelectButton>(dlg, "btnSelectObjects").Checked = true;
                main.CommandLine.Execute(a.ToString());
                Find<Button>(dlg, "btnOK").PerformClick();
                Assert.True(dlg.Visible);
                dlg.Close();
            }
            uint[] sets;
            db.loadAdapter.GetLsetKeyList(out sets);
            Assert.Empty(sets ?? new uint[0]);
        }

        /// <summary>
        /// Each module refuses a load tag it lacks: TUNNEL refuses LINELOAD and SLOPE refuses
        /// OVERBURDENLOAD, answering on the command line and opening no form of that name. These
        /// windows are never shown.
        /// </summary>
        [Fact]
        public void LoadTagsAreRefusedOutsideTheirModules()
        {
            Assert.True(Program.OpenProject("TUNNEL"));
            using (var main = new MainWindow())
            {
                main.ExecuteCommand("LINELOAD");
                Assert.Equal("LINELOAD: not available in this module.", main.CommandLine.LastAnswer);
                Assert.Null(MFormBase.FindFormByName("LINELOAD"));
            }
            Assert.True(Program.OpenProject("SLOPE"));
            using (var main = new MainWindow())
            {
                main.ExecuteCommand("OVERBURDENLOAD");
                Assert.Equal("OVERBURDENLOAD: not available in this module.", main.CommandLine.LastAnswer);
                Assert.Null(MFormBase.FindFormByName("OVERBURDENLOAD"));
            }
        }

        /// <summary>
        /// Picks both boundary curves, then switches to the linear option and types P2 = 30 before
        /// OK. Record key 1 is read back directly: load type 1, both pressures, and P1 and P2
        /// references holding the boundary keys from BorderCurves, not the curve keys that were
        /// typed.
        /// </summary>
        [Fact]
        public void OverburdenLoadKeepsTypedPressureAndPickedCurvesWhenSwitchedToLinear()
        {
            Assert.True(Program.OpenProject("SOILFLUK"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint[] borders;
            using (var main = new MainWindow())
            {
                main.Show();
                borders = BorderCurves(main, db);
                Form dlg = Open(main, "OVERBURDENLOAD");
                Find<Control>(dlg, "cmbLoadSet").Text = "Fill";
                Find<Control>(dlg, "txtP1").Text = "15";
                Find<SelectButton>(dlg, "btnSelectP1").Checked = true;
                main.CommandLine.Execute(db.meshAdapter.GetSbdlCurvK(borders[0]).ToString());
                Find<SelectButton>(dlg, "btnSelectP2").Checked = true;
                main.CommandLine.Execute(db.meshAdapter.GetSbdlCurvK(borders[1]).ToString());
                Find<RadioButton>(dlg, "rdoLinear").Checked = true;
                Find<Control>(dlg, "txtP2").Text = "30";
                Accept(Find<Button>(dlg, "btnOK"));
            }
            var d = new gdbAdapter.T_SOLD_CS();
            Assert.True(db.loadAdapter.GetSold(1, d));
            Assert.Equal(1, d.iLoadType);
            Assert.Equal(15, d.dP1, 6);
            Assert.Equal(30, d.dP2, 6);
            Assert.Equal(new[] { borders[0], borders[1] }, new[] { d.P1SbdlK, d.P2SbdlK });
        }
    }
}
