using System.Linq;
using System.Windows.Forms;
using GTS2D_adp;
using MLib;
using Xunit;

namespace GTS2D.Tests
{
    public class LoadJobTests
    {
        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        private static uint LoadSetKey(DBAdapter db, string name)
        {
            uint[] sets;
            db.loadAdapter.GetLsetKeyList(out sets);
            foreach (uint k in sets)
            {
                var lset = new gdbAdapter.T_LSET_CS();
                if (db.loadAdapter.GetLset(k, lset) && lset.strName == name) return k;
            }
            return 0;
        }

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
                main.ExecuteCommand("NODALTEMPERATURE");
                Form dlg = MFormBase.FindFormByName("NODALTEMPERATURE");
                Assert.NotNull(dlg);
                Find<Control>(dlg, "cmbLoadSet").Text = "Heat";
                Find<Control>(dlg, "txtTemperature").Text = "25";
                Find<SelectButton>(dlg, "btnSelectObjects").Checked = true;
                main.CommandLine.Execute(a + " " + b);
                Find<Button>(dlg, "btnOK").PerformClick();
                Assert.False(dlg.Visible);
                dlg.Close();
            }
            uint set = LoadSetKey(db, "Heat");
            Assert.NotEqual(0u, set);
            int loads = 0, nodes = 0, funcs = 0;
            Assert.True(db.loadAdapter.GetNumByLsetNdtp(set, ref loads, ref nodes, ref funcs));
            Assert.Equal(2, nodes);
        }

        private static uint[] Beams(DBAdapter db)
        {
            uint a = db.meshAdapter.AddNode(0, 0, "M1");
            uint b = db.meshAdapter.AddNode(1, 0, "M1");
            uint c = db.meshAdapter.AddNode(2, 0, "M1");
            Assert.True(db.meshAdapter.Add1DElemPile_FromNode(new System.Collections.Generic.List<uint> { a, b, c }, 0, "M1"));
            uint[] keys;
            db.meshAdapter.GetElemKeyList(out keys);
            return keys;
        }

        [Fact]
        public void ElementTemperaturePutsTheTemperatureOnTypedElements()
        {
            Assert.True(Program.OpenProject("CONSOLIDATION"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint[] elems = Beams(db);
            using (var main = new MainWindow())
            {
                main.Show();
                main.ExecuteCommand("ELEMENTTEMPERATURE");
                Form dlg = MFormBase.FindFormByName("ELEMENTTEMPERATURE");
                Assert.NotNull(dlg);
                Find<Control>(dlg, "cmbLoadSet").Text = "Heat";
                Find<Control>(dlg, "txtTemperature").Text = "30";
                Find<SelectButton>(dlg, "btnSelectObjects").Checked = true;
                main.CommandLine.Execute(elems[0].ToString());
                Find<Button>(dlg, "btnOK").PerformClick();
                Assert.False(dlg.Visible);
                dlg.Close();
            }
            uint set = LoadSetKey(db, "Heat");
            Assert.NotEqual(0u, set);
            int loads = 0, targets = 0, funcs = 0;
            Assert.True(db.loadAdapter.GetNumByLsetEltp(set, ref loads, ref targets, ref funcs));
            Assert.Equal(1, targets);
        }

        [Fact]
        public void InitialStressPutsTheTypedStressOnTypedElements()
        {
            Assert.True(Program.OpenProject("CONSOLIDATION"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint[] elems = Beams(db);
            using (var main = new MainWindow())
            {
                main.Show();
                main.ExecuteCommand("INITIALSTRESS");
                Form dlg = MFormBase.FindFormByName("INITIALSTRESS");
                Assert.NotNull(dlg);
                Find<Control>(dlg, "cmbLoadSet").Text = "Initial";
                Find<Control>(dlg, "txtSigX").Text = "-50";
                Find<SelectButton>(dlg, "btnSelectElements").Checked = true;
                main.CommandLine.Execute(elems[0] + " " + elems[1]);
                Find<Button>(dlg, "btnOK").PerformClick();
                Assert.False(dlg.Visible);
                dlg.Close();
            }
            uint set = LoadSetKey(db, "Initial");
            Assert.NotEqual(0u, set);
            int n = 0;
            Assert.True(db.loadAdapter.GetNumByLsetInst(set, ref n));
        }
            // The adapters have no curve-adding call, so a curve key is typed as the user would.
        private static int LineLoads(string module, string loadSet)
        {
            Assert.True(Program.OpenProject(module));
            DBAdapter db = DBAdapter.GetDocPoint();
            using (var main = new MainWindow())
            {
                main.Show();
                main.ExecuteCommand("LINELOAD");
                Form dlg = MFormBase.FindFormByName("LINELOAD");
                Assert.NotNull(dlg);
                Find<Control>(dlg, "cmbLoadSet").Text = loadSet;
                Find<ComboBox>(dlg, "cmbType").SelectedIndex = 1;
                Find<Control>(dlg, "txtW1").Text = "-10";
                Find<SelectButton>(dlg, "btnSelectCurve").Checked = true;
                main.CommandLine.Execute("7");
                Find<Button>(dlg, "btnOK").PerformClick();
                Assert.False(dlg.Visible);
                dlg.Close();
            }
            uint set = LoadSetKey(db, loadSet);
            Assert.NotEqual(0u, set);
            int n = 0;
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
            private static T[] All<T>(Control parent) where T : Control
        {
            return parent.Controls.Cast<Control>().SelectMany(c => (c is T ? new[] { (T)c } : new T[0]).Concat(All<T>(c))).ToArray();
        }

        private static void PressOk(Form dlg)
        {
            All<Button>(dlg).Single(b => b.Text == TM._LS("IDS_OK")).PerformClick();
        }

        [Fact]
        public void PressureLoadPutsTheTypedPressureOnTypedElements()
        {
            Assert.True(Program.OpenProject("CONSOLIDATION"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint[] elems = Beams(db);
            using (var main = new MainWindow())
            {
                main.Show();
                main.ExecuteCommand("PRESSURELOAD");
                Form dlg = MFormBase.FindFormByName("PRESSURELOAD");
                Assert.NotNull(dlg);
                All<ComboBox>(dlg).Single().Text = "Water";
                All<UnitText>(dlg)[0].Text = "-20";
                All<SelectButton>(dlg).Single().Checked = true;
                main.CommandLine.Execute(elems[0] + " " + elems[1]);
                PressOk(dlg);
                Assert.False(dlg.Visible);
                dlg.Close();
            }
            uint set = LoadSetKey(db, "Water");
            Assert.NotEqual(0u, set);
            int loads = 0, targets = 0;
            Assert.True(db.loadAdapter.GetNumByLsetFprs(set, ref loads, ref targets));
            Assert.Equal(2, targets);
        }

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
                main.ExecuteCommand("PRESCRIBEDDISPLACEMENT");
                Form dlg = MFormBase.FindFormByName("PRESCRIBEDDISPLACEMENT");
                Assert.NotNull(dlg);
                All<ComboBox>(dlg).Single().Text = "Settlement";
                All<UnitText>(dlg)[1].Text = "-0.05";
                All<SelectButton>(dlg).Single().Checked = true;
                main.CommandLine.Execute(a.ToString());
                PressOk(dlg);
                Assert.False(dlg.Visible);
                dlg.Close();
            }
            uint set = LoadSetKey(db, "Settlement");
            Assert.NotEqual(0u, set);
            int loads = 0, targets = 0;
            Assert.True(db.loadAdapter.GetNumByLsetPdis(set, ref loads, ref targets));
            Assert.Equal(1, targets);
        }
            [Fact]
        public void BeamLoadPutsTheTypedLoadOnTypedBeams()
        {
            Assert.True(Program.OpenProject("CONSOLIDATION"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint[] elems = Beams(db);
            using (var main = new MainWindow())
            {
                main.Show();
                main.ExecuteCommand("BEAMLOAD");
                Form dlg = MFormBase.FindFormByName("BEAMLOAD");
                Assert.NotNull(dlg);
                Find<Control>(dlg, "cmbLoadSet").Text = "Rail";
                Find<ComboBox>(dlg, "cmbSelection").SelectedIndex = 2;
                Find<Control>(dlg, "txtW1").Text = "-5";
                Find<Control>(dlg, "txtW2").Text = "-5";
                Find<SelectButton>(dlg, "btnEl").Checked = true;
                main.CommandLine.Execute(elems[0] + " " + elems[1]);
                Find<Button>(dlg, "btnOK").PerformClick();
                Assert.False(dlg.Visible);
                dlg.Close();
            }
            uint set = LoadSetKey(db, "Rail");
            Assert.NotEqual(0u, set);
            int n = 0;
            Assert.True(db.loadAdapter.GetNumByLsetLbld(set, ref n));
            Assert.Equal(2, n);
        }
            [Fact]
        public void OverburdenLoadInSoilFlukAddsASurchargeBetweenTypedBoundaryCurves()
        {
            Assert.True(Program.OpenProject("SOILFLUK"));
            DBAdapter db = DBAdapter.GetDocPoint();
            Assert.True(db.meshAdapter.AddSbdl(new gdbAdapter.T_SBDL_CS { CurvK = 7 }));
            Assert.True(db.meshAdapter.AddSbdl(new gdbAdapter.T_SBDL_CS { CurvK = 8 }));
            using (var main = new MainWindow())
            {
                main.Show();
                main.ExecuteCommand("OVERBURDENLOAD");
                Form dlg = MFormBase.FindFormByName("OVERBURDENLOAD");
                Assert.NotNull(dlg);
                Find<Control>(dlg, "cmbLoadSet").Text = "Fill";
                Find<Control>(dlg, "txtP1").Text = "15";
                Find<SelectButton>(dlg, "btnSelectP1").Checked = true;
                main.CommandLine.Execute("7");
                Find<SelectButton>(dlg, "btnSelectP2").Checked = true;
                main.CommandLine.Execute("8");
                Find<Button>(dlg, "btnOK").PerformClick();
                Assert.False(dlg.Visible);
                dlg.Close();
            }
            uint set = LoadSetKey(db, "Fill");
            Assert.NotEqual(0u, set);
            int n = 0;
            Assert.True(db.loadAdapter.GetNumByLsetSold(set, ref n));
            Assert.Equal(1, n);
        }
            [Fact]
        public void NodalTemperatureWithoutALoadSetStoresNothingAndStaysOpen()
        {
            Assert.True(Program.OpenProject("CONSOLIDATION"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint a = db.meshAdapter.AddNode(0, 0, "M1");
            using (var main = new MainWindow())
            {
                main.Show();
                main.ExecuteCommand("NODALTEMPERATURE");
                Form dlg = MFormBase.FindFormByName("NODALTEMPERATURE");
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
    }
}
