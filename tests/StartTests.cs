/*
 * Checks how the program opens a project for a module name and how the main window routes command
 * tags, whether they are sent from code or typed on its command line in any case. Tags left out of
 * the open module's list are answered with a fixed refusal, while tags that no list names go on to
 * the dispatcher. Some tags depend on state: post mode needs results, a report tag depends on the
 * mode, and a licensed tag can be refused. Several tests reuse mesh and run helpers from the
 * analysis and condition test classes, then read the shared database adapter to confirm the
 * effects.
 */
using System.Linq;
using System.Windows.Forms;
using gdbAdapter;
using GTS2D_adp;
using MLib;
using Xunit;
using static GTS2D.Tests.Ui;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GTS2D.Tests
{
    public class StartTests
    {
        [Fact]
        public void OpensAProjectForTheNamedModule()
        {
            // The module name is matched in lower case too.
            Assert.True(Program.OpenProject("flip"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint module = 0, type = 0;
            Assert.True(db.isConnectDB());
            Assert.True(db.mainAdapter.GetCurProjModule(ref module, ref type));
            Assert.Equal(0x40u, module);
            Assert.Equal(1u, type);
            // An unknown module name makes OpenProject return false.
            Assert.False(Program.OpenProject("NOSUCHMODULE"));
        }

        [Fact]
        public void RefusesATagThatTheModuleLeavesOut()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            using (var main = new MainWindow())
            {
                // SEISMICFUNCTION is in the FLIP list, not in the slope one.
                main.ExecuteCommand("SEISMICFUNCTION");
                Assert.Equal("SEISMICFUNCTION: not available in this module.", main.CommandLine.LastAnswer);
                // A tag typed on the command line goes the same way, in lower case too.
                main.CommandLine.Execute("seismicfunction");
                Assert.Equal("SEISMICFUNCTION: not available in this module.", main.CommandLine.LastAnswer);
            }
        }

        [Fact]
        public void ATagThatNoListNamesGoesOnToTheDispatcher()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            // Two nodes are added so that deleting one leaves a known survivor.
            uint a = db.meshAdapter.AddNode(0, 0, "Soil"), b = db.meshAdapter.AddNode(1, 0, "Soil");
            using (var main = new MainWindow())
            {
                main.Show();
                main.CommandLine.Execute("deletenode");
                Form dlg = MFormBase.FindFormByName("DELETENODE");
                Assert.NotNull(dlg);
                // Checking the dialog's only select button starts picking, so the key typed next
                // selects node a.
                dlg.Controls.OfType<SelectButton>().Single().Checked = true;
                main.CommandLine.Execute(a.ToString());
                ButtonByText(dlg, "IDS_APPLY").PerformClick();
                dlg.Close();
            }
            // After the apply only node b is left.
            Assert.Equal(new[] { b }, NodeKeys(db));
        }

        [Fact]
        public void PostModeOpensAfterARunAndLetsAPostTagIn()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            AnalysisJobTests.PileMesh(db);
            Assert.True(db.stagAdapter.AddAcas(new T_ACAS_CS { strName = "Case1" }));
            using (var main = new MainWindow())
            {
                main.Show();
                main.CommandLine.Execute("postmode");
                // Before any run there are no results, so post mode is refused with this answer.
                Assert.Equal("POSTMODE: no results yet; run the analysis or import results first.", main.CommandLine.LastAnswer);
                main.CommandLine.Execute("runreport");
                // In pre mode the report tag is refused.
                Assert.Equal("RUNREPORT: not available in this module.", main.CommandLine.LastAnswer);
                main.CommandLine.Execute("runanalysis");
                Form dlg = MFormBase.FindFormByName("RUNANALYSISREPORT");
                // A run gives the project results, so the following postmode command is accepted.
                AnalysisJobTests.PressRun(dlg);
                dlg.Close();
                main.CommandLine.Execute("postmode");
                Assert.Equal("POSTMODE: post mode.", main.CommandLine.LastAnswer);
                Assert.True(db.mainAdapter.IsPostMode());
                // Once post mode is on, the same report tag opens its dialog.
                main.CommandLine.Execute("runreport");
                dlg = MFormBase.FindFormByName("RUNANALYSISREPORT");
                Assert.NotNull(dlg);
                dlg.Close();
                main.CommandLine.Execute("premode");
                // premode switches the project back out of post mode.
                Assert.False(db.mainAdapter.IsPostMode());
            }
        }

        [Fact]
        public void ARunInSoilDesignSwitchesToPostModeForItsReport()
        {
            Assert.True(Program.OpenProject("SOILDESIGN"));
            DBAdapter db = DBAdapter.GetDocPoint();
            AnalysisJobTests.PileMesh(db);
            Assert.True(db.stagAdapter.AddAcas(new T_ACAS_CS { strName = "Case1" }));
            using (var main = new MainWindow())
            {
                main.Show();
                main.CommandLine.Execute("runsolidesign");
                Form dlg = MFormBase.FindFormByName("RUNSOLIDESIGN");
                AnalysisJobTests.PressRun(dlg);
                dlg.Close();
                // In soil design the run alone turns post mode on, with no postmode command.
                Assert.True(db.mainAdapter.IsPostMode());
                main.CommandLine.Execute("runsolireport");
                dlg = MFormBase.FindFormByName("RUNSOLIREPORT");
                Assert.NotNull(dlg);
                dlg.Close();
            }
        }

        [Fact]
        public void EditRepeatBoundaryTypedWithAKeyEditsThatBoundary()
        {
            Assert.True(Program.OpenProject("LIQCA"));
            DBAdapter db = DBAdapter.GetDocPoint();
            ConditionJobTests.Frame(db);
            using (var main = new MainWindow())
            {
                main.Show();
                // Two repeat boundaries are created, each with width 20, so the edit can be shown
                // to reach only the one named by key.
                foreach (string name in new[] { "Left", "Periodic" })
                {
                    Form add = Open(main, "REPEATBOUNDARY");
                    Find<Control>(add, "cmbBndrSet").Text = name;
                    Find<CheckBox>(add, "chkAllMeshSet").Checked = true;
                    Find<CheckBox>(add, "chkCheckFreeGround").Checked = true;
                    Find<Control>(add, "unitTxtDia").Text = "20";
                    Accept(Find<Button>(add, "btnOK"));
                }
                // The Periodic boundary set key is passed on the command line, so the edit dialog
                // opens already showing that set.
                main.CommandLine.Execute("editrepeatboundary " + Stored(BndrSetKey(db, "Periodic")));
                Form dlg = MFormBase.FindFormByName("EDITREPEATBOUNDARY");
                Assert.Equal("Periodic", Find<Control>(dlg, "cmbBndrSet").Text);
                Find<Control>(dlg, "unitTxtDia").Text = "30";
                Accept(Find<Button>(dlg, "btnOK"));
            }
            bool free = false;
            double width = 0;
            db.bndrAdapter.GetFGValueByBsetRpbd(BndrSetKey(db, "Periodic"), ref free, ref width);
            // Periodic now has width 30, while Left keeps its 20.
            Assert.Equal(30, width, 6);
            db.bndrAdapter.GetFGValueByBsetRpbd(BndrSetKey(db, "Left"), ref free, ref width);
            Assert.Equal(20, width, 6);
        }

        [Fact]
        public void RunReportModsIsRefusedWithoutTheModLicence()
        {
            Assert.True(Program.OpenProject("CONSOLIDATION"));
            using (var main = new MainWindow())
            {
                main.Show();
                main.CommandLine.Execute("runreportmods");
                Assert.Equal("RUNREPORTMODS: not licensed.", main.CommandLine.LastAnswer);
                // A tag refused for the licence must not open its dialog.
                Assert.Null(MFormBase.FindFormByName("RUNREPORTMODS"));
            }
        }

        [Fact]
        public void GcsAndBackgroundModeToggleTheView()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            var opt = new T_DISP_OPT_CS();
            using (var main = new MainWindow())
            {
                main.Show();
                // The first gcs turns the global axis on, and the second one at the end turns it
                // off again.
                main.CommandLine.Execute("gcs");
                db.mainAdapter.GetDisplayOption(opt);
                Assert.True(opt.ViewDisplay.bDispalyGlobalAxis);
                Assert.Equal(System.Drawing.Color.Black, main.GetCadViewForm().BackColor);   // the stored default
                // backgroundmode switches the view between black and white. Two calls return to
                // black, which is also the stored mode afterwards.
                main.CommandLine.Execute("backgroundmode");
                Assert.Equal(System.Drawing.Color.White, main.GetCadViewForm().BackColor);
                main.CommandLine.Execute("backgroundmode");
                db.mainAdapter.GetDisplayOption(opt);
                Assert.Equal(D_BACK.SOLID_BLACK, opt.ViewDisplay.nBackgroundColorMode);
                Assert.Equal(System.Drawing.Color.Black, main.GetCadViewForm().BackColor);
                main.CommandLine.Execute("gcs");
                db.mainAdapter.GetDisplayOption(opt);
                Assert.False(opt.ViewDisplay.bDispalyGlobalAxis);
            }
        }
    }
}
