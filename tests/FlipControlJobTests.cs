/*
 * Drives the FLIP project's analysis-case, stage and analysis-set dialogs through MainWindow
 * commands. It checks that the integration control orders picked in the nested control dialog come
 * back when the dialog is reopened and also reach the solver input file. Each dialog is handled
 * inside Driver.WhileOpen, which takes one action that opens a form of the given type and one that
 * works on it. SetHigherOrders sets values that AssertHigherOrders reads back and the input file
 * check looks for, so the indexes, texts and search strings must change together.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CymeVio;
using gdbAdapter;
using GTS2D_adp;
using MLib;
using Xunit;
using static GTS2D.Tests.Ui;

namespace GTS2D.Tests
{
    public class FlipControlJobTests
    {
        // The open "Stcl Data" dialog: the SSPJ method with the higher P and Q orders, then OK.
        private static void SetHigherOrders(Button open)
        {
            // Method key 3 and index 1 in both order lists make the setting that
            // AssertHigherOrders reads back as P "3" and Q "2". OK is pressed so the dialog closes
            // with these picks.
            Driver.WhileOpen<FlipSctlForm>(() => open.PerformClick(), ctl =>
            {
                Find<MComboBoxStrNData>(ctl, "cmbIntgMethod").SetCurrentSelByKey(3u);
                Find<ComboBox>(ctl, "cmbP").SelectedIndex = 1;
                Find<ComboBox>(ctl, "cmbQ").SelectedIndex = 1;
                Find<Button>(ctl, "btnOK").PerformClick();
            });
        }

        // The reopened "Stcl Data" dialog shows the higher orders.
        private static void AssertHigherOrders(Button open)
        {
            Driver.WhileOpen<FlipSctlForm>(() => open.PerformClick(), ctl =>
            {
                Assert.Equal("3", Find<ComboBox>(ctl, "cmbP").Text);
                Assert.Equal("2", Find<ComboBox>(ctl, "cmbQ").Text);
            });
        }

        // A new FLIP DYN case of all mesh sets and a new stage open their control dialog; the P/Q orders set there
        // come back on reopen and are in the solver input the run writes.
        [Fact]
        public void NewFlipCaseAndStageKeepTheControlOrdersTheyAreGiven()
        {
            Assert.True(Program.OpenProject("FLIP"));
            DBAdapter db = DBAdapter.GetDocPoint();
            AnalysisJobTests.PileMesh(db);
            // Both keys are declared outside the window's using block because acas is still needed
            // after the window is disposed, to find the case's line in the input file.
            uint acas = 0, stag = 0;
            using (var main = new MainWindow())
            {
                main.Show();
                // ANALYSISCASE's Add opens this tag with key 0 (a new case).
                Driver.WhileOpen<FlipAnalCaseForm>(() => main.ExecuteCommand("ANALYSISCASEDETAIL"), dlg =>
                {
                    Find<TextBox>(dlg, "txtName").Text = "Dyn";
                    Assert.True(Find<MComboBoxStrNData>(dlg, "cmbAnalType").SetCurrentSelByKey((uint)D_ANAL_TYPE._FLIP_DYN));
                    Find<Button>(dlg, "btnAllMset").PerformClick();
                    // a dynamic case offers the ground accelerations (the source tree's root 8)
                    Assert.NotNull(Find<MTreeView>(dlg, "treeSrcSet").FindNode2(8u, 0));
                    SetHigherOrders(Find<Button>(dlg, "btnAOCtrl"));
                    Find<Button>(dlg, "btnOK").PerformClick();
                });
                uint[] keys;
                db.stagAdapter.GetAcasKeyList(out keys);
                // Single fails unless pressing OK created exactly one case, and it gives that
                // case's key for reopening.
                acas = keys.Single();
                // Appending the key to the command opens the stored case rather than a new one, so
                // the orders shown come from the database.
                Driver.WhileOpen<FlipAnalCaseForm>(() => main.ExecuteCommand("ANALYSISCASEDETAIL " + acas), dlg => AssertHigherOrders(Find<Button>(dlg, "btnAOCtrl")));

                Driver.WhileOpen<FlipStageForm>(() => main.ExecuteCommand("DEFINESTAGE"), dlg =>
                {
                    Find<TextBox>(dlg, "txtName").Text = "S1";
                    SetHigherOrders(Find<Button>(dlg, "btnAOControl"));
                    Find<Button>(dlg, "btnAdd").PerformClick();
                });
                db.stagAdapter.GetStagKeyList(out keys);
                stag = keys.Single();
                Driver.WhileOpen<FlipStageForm>(() => main.ExecuteCommand("DEFINESTAGE " + stag), dlg => AssertHigherOrders(Find<Button>(dlg, "btnAOControl")));

                Driver.WhileOpen<FlipAnalSetForm>(() => main.ExecuteCommand("RUNANALYSISFLIP"), dlg =>
                {
                    Find<Control>(dlg, "txtName").Text = "Set A";
                    Find<RadioButton>(dlg, "rdoDyna").Checked = true;
                    Assert.True(Find<AcasComboBox>(dlg, "cmbDynAcas").SetCurrentSelByKey(acas));
                    Find<Button>(dlg, "btnAdd").PerformClick();
                    // The new set is the only row of the list, and checking it marks it for the
                    // run that the analysis button starts.
                    Find<ListView>(dlg, "lstAset").Items.Cast<ListViewItem>().Single().Checked = true;
                    Find<Button>(dlg, "btnAnaysis").PerformClick();
                });
            }
            string folder = "";
            Assert.True(db.mainAdapter.GetDBPath(ref folder));
            // The run writes its input as FLIP_<set key>.txt in the project's database folder,
            // with the set key looked up by the set's name.
            string[] input = File.ReadAllLines(Path.Combine(folder, "FLIP_" + db.stagAdapter.GetAsetKey("Set A") + ".txt"));
            // Each search string ends in a space so that a longer value such as nIntgMethod=30
            // does not match. A line must carry all three settings at once.
            string[] withOrders = input.Where(l => l.Contains("nIntgMethod=3 ") && l.Contains("nSSLQ=2 ") && l.Contains("nSSST=3 ")).ToArray();
            Assert.Contains(withOrders, l => l.StartsWith(acas + " ") && l.Contains("strName=\"Dyn\""));
            // Exactly two lines carry them: the case, matched above by its key at the start of the
            // line and by its name, and the stage that was given the same orders.
            Assert.Equal(2, withOrders.Length);
        }

        // Picking one integration method after another gives each its own default α/θ, as none was typed.
        [Fact]
        public void ControlDialogGivesEachPickedMethodItsOwnDefault()
        {
            Assert.True(Program.OpenProject("FLIP"));
            using (var main = new MainWindow())
            {
                main.Show();
                Driver.WhileOpen<FlipAnalCaseForm>(() => main.ExecuteCommand("ANALYSISCASEDETAIL"), dlg =>
                    Driver.WhileOpen<FlipSctlForm>(() => Find<Button>(dlg, "btnAOCtrl").PerformClick(), ctl =>
                    {
                        var method = Find<MComboBoxStrNData>(ctl, "cmbIntgMethod");
                        // Keys 0, 1 and 2 are picked in turn with nothing typed into the α box,
                        // and only the final state is checked. After key 2 the box must show 1.4
                        // to six decimal places, so a default left over from an earlier pick fails
                        // the test.
                        foreach (uint key in new uint[] { 0, 1, 2 }) method.SetCurrentSelByKey(key);
                        Assert.Equal(1.4, Find<UnitText>(ctl, "edtALP").GetValue(), 6);
                    }));
            }
        }
    }
}
