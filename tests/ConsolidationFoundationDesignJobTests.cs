/*
 * Tests that drive the consolidation analysis case of the CONSOLIDATION project through its
 * dialogs, then read back what the stage adapter stored. ConsolidationCase is the shared path. It
 * opens the case detail and names the case. It runs the caller's action on the nested analysis
 * control, accepts the inner dialog and then the outer one, and returns the single case key.
 * StoredUserTimeSteps adds the time-step dialog to that path, and LogScaleUserTimeSteps fills in
 * that dialog's log-scale inputs. Each test opens the project first and reads records through the
 * adapter fetched after opening.
 */
using System;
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
    public class ConsolidationFoundationDesignJobTests
    {
        // CONSOLIDATION: ANALYSISCASEDETAIL, a 2D consolidation case; act works on its analysis control; the case's key.
        private static uint ConsolidationCase(MainWindow main, Action<AnalysisControl> act)
        {
            // The analysis control is opened and accepted inside the case dialog's action, so its
            // settings are already in the case dialog when that dialog's OK is pressed.
            Driver.WhileOpen<AnalysisCaseDetail>(() => main.ExecuteCommand("ANALYSISCASEDETAIL"), dlg =>
            {
                Find<TextBox>(dlg, "txtName").Text = "Consol";
                Driver.WhileOpen<AnalysisControl>(() => Find<Button>(dlg, "btnAnalCtrl").PerformClick(), ctl =>
                {
                    act(ctl);
                    Find<Button>(ctl, "btnOK").PerformClick();
                });
                Find<Button>(dlg, "btnOK").PerformClick();
            });
            uint[] cases;
            DBAdapter.GetDocPoint().stagAdapter.GetAcasKeyList(out cases);
            // Single throws when the project holds no case or more than one, so a stray case fails
            // the test here rather than returning the wrong key.
            return cases.Single();
        }

        [Fact]
        public void ConsolidationControlTakesTheInitialWaterLevelPickedInItsCombo()
        {
            Assert.True(Program.OpenProject("CONSOLIDATION"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint acas;
            using (var main = new MainWindow())
            {
                main.Show();
                Line(main, "0,-1", "10,-1");
                Form level = Open<WaterLevelLiqca>(main, "WATERLEVEL");
                // The water level dialog has exactly one select button; checking it makes the "1"
                // typed next on the command line the picked item for the new level.
                All<SelectButton>(level).Single().Checked = true;
                main.CommandLine.Execute("1");
                ButtonByText(level, "IDS_ADD").PerformClick();
                level.Close();
                acas = ConsolidationCase(main, ctl =>
                {
                    Find<CheckBox>(ctl, "chkInitWL").Checked = true;
                    // The level combo beside the elevation, clear of the page's other controls.
                    var combo = Find<ComboBox>(ctl, "cmbInitWL");
                    Assert.True(combo.Enabled);
                    // No other visible control sharing the combo's parent may overlap its bounds,
                    // so the combo can be seen and clicked.
                    Assert.DoesNotContain(combo.Parent.Controls.Cast<Control>(), c => c != combo && c.Visible && c.Bounds.IntersectsWith(combo.Bounds));
                    // The last item is picked; the test later expects it to match the only water
                    // level key stored, added just before.
                    combo.SelectedIndex = combo.Items.Count - 1;
                });
            }
            uint[] levels;
            // The keys are read after the window is disposed, so they reflect what the accepted
            // dialogs stored.
            db.bndrAdapter.GetWlfcKeyList(out levels);
            var csol = new T_ACTL_CSOL_CS();
            Assert.True(db.stagAdapter.GetActlCsol(acas, csol));
            Assert.True(csol.bInitWL);
            Assert.Equal(levels.Single(), csol.WlfcK);
        }

        [Fact]
        public void ConsolidationControlKeepsTheTypedUserTimeSteps()
        {
            // The comma-separated text "1,2,5" is expected back as three stored steps in the same
            // order.
            Assert.Equal(new[] { 1.0, 2.0, 5.0 }, StoredUserTimeSteps(dlg => Find<Control>(dlg, "txtTime").Text = "1,2,5"));
        }

        // The user time steps stored once the steps typed by type are generated and accepted in a consolidation control.
        private static double[] StoredUserTimeSteps(Action<TimeStep> type)
        {
            Assert.True(Program.OpenProject("CONSOLIDATION"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint acas;
            using (var main = new MainWindow())
            {
                main.Show();
                acas = ConsolidationCase(main, ctl =>
                    Driver.WhileOpen<TimeStep>(() => FlipSoilJobTests.Tick(Find<CheckBox>(ctl, "chkUserLoadStep")), dlg =>
                    {
                        // The caller's inputs go in first so that Generate works from them, and OK
                        // then closes the time-step dialog while the analysis control is still
                        // open.
                        type(dlg);
                        Find<Button>(dlg, "btnGenerateStep").PerformClick();
                        Find<Button>(dlg, "btnOK").PerformClick();
                    }));
            }
            var b = new T_ACTL_BASE_CS();
            Assert.True(db.stagAdapter.GetActlBase(acas, b, null, null));
            // Each stored step contributes its dTime, in stored order.
            return b.aStep.Select(s => s.dTime).ToArray();
        }

        // The user time steps that a log-scale generation over the duration in the count stores.
        private static double[] LogScaleUserTimeSteps(string duration, int count)
        {
            return StoredUserTimeSteps(dlg =>
            {
                Find<RadioButton>(dlg, "rdoAuto").Checked = true;
                Find<Control>(dlg, "txtDuration").Text = duration;
                Find<NumericUpDown>(dlg, "txtStepNumber").Value = count;
                Find<CheckBox>(dlg, "chkLogscale").Checked = true;
            });
        }

        [Fact]
        public void LogScaleUserTimeStepsRoundToTheNearestThousandthAndEndAtTheDuration()
        {
            // For duration 10 and count 2 the expected steps are 10×(1/3)² = 1.111, 10×(2/3)² =
            // 4.444 and then the duration itself, 10.
            Assert.Equal(new[] { 1.111, 4.444, 10.0 }, LogScaleUserTimeSteps("10", 2));
        }

        [Fact]
        public void LogScaleUserTimeStepsOverAMonthInSecondsAreGenerated()
        {
            // The same ratios at 2678400 s (31 × 86400) give 2678400/9 = 297600 and 4 × 297600 =
            // 1190400, ending at 2678400.
            Assert.Equal(new[] { 297600.0, 1190400.0, 2678400.0 }, LogScaleUserTimeSteps("2678400", 2));
        }

        [Fact]
        public void StageModelBeforeAnyStageIsDefinedAppliesNothingAndStaysOpen()
        {
            Run<StageActiveData>("CONSOLIDATION", "STAGEMODEL", dlg =>
            {
                // Apply is pressed while the project defines no stage, and the dialog must still
                // be shown afterwards.
                dlg.Controls.OfType<Button>().Single(b => b.Name == "btnApply").PerformClick();
                Assert.True(dlg.Visible);
            });
        }
    }
}
