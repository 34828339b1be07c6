using System.Linq;
using System.Windows.Forms;
using BCGSoft.ControlBars;
using CymeVio;
using gdbAdapter;
using GTS2D_adp;
using MLib;
using Xunit;
using static GTS2D.Tests.Ui;

namespace GTS2D.Tests
{
    public class DesignPaneJobTests
    {
        [Fact]
        public void SoilDesignRunShowsTheSummaryAndBothCasePanesDockedAtTheTopWithTheirRows()
        {
            Assert.True(Program.OpenProject("SOILDESIGN"));
            DBAdapter db = DBAdapter.GetDocPoint();
            // A liquefied sand over a clay; a compaction case and a consolidation case, each with its countermeasure set.
            Assert.True(db.attrAdapter.AddGmatSoliFluk(1, new T_GMAT_BASE_CS { strName = "Sand", nModel = (uint)D_GMAT_MODEL._SLFK }, new T_GMAT_MODEL_SOLIFLUK_CS { nLayr = 0 }));
            Assert.True(db.attrAdapter.AddGmatSoliFluk(2, new T_GMAT_BASE_CS { strName = "Clay", nModel = (uint)D_GMAT_MODEL._SLFK }, new T_GMAT_MODEL_SOLIFLUK_CS { nLayr = 1 }));
            Assert.True(db.attrAdapter.AddPrev(1, new T_PREV_CS { strPrevSet = "Piles", iPrevType = 0 }));
            Assert.True(db.attrAdapter.AddPrev(2, new T_PREV_CS { strPrevSet = "Drains", iPrevType = 1 }));
            var compact = new T_ACAS_CS { strName = "Compact", nAnalysisType = (int)D_ANAL_TYPE._SLFD_COMP };
            compact.aActivePrevK.Add(1);
            var consol = new T_ACAS_CS { strName = "Consol", nAnalysisType = (int)D_ANAL_TYPE._SLFD_CLSD };
            consol.aActivePrevK.Add(2);
            Assert.True(db.stagAdapter.AddAcas(compact));
            Assert.True(db.stagAdapter.AddAcas(consol));
            using (var main = new MainWindow())
            {
                main.Show();
                main.ExecuteCommand("RUNSOLIDESIGN");
                Form dlg = MFormBase.FindFormByName("RUNSOLIDESIGN");
                try { AnalysisJobTests.PressRun(dlg); }
                finally { dlg.Close(); }
                Application.DoEvents();

                // Each pane is shown docked at the top, clear of the model view and the command line; its
                // grid shows the run's rows: the summary a column per case, each case's pane a row per layer.
                var summary = Shown<SLFKSummaryGrid>(main, TM._LS("IDS_SOLI_RESULT_SUMMARY_TABLE"));
                Assert.Equal(new[] { "Compact", "Consol" }, new[] { summary.Model[1, 4].Text, summary.Model[1, 5].Text });
                Assert.Equal(1 + 2, Shown<SLFKSummaryRatioGrid>(main, "Compact").Model.RowCount);
                Assert.Equal(2 + 2, Shown<SLFKLoadWPGrid>(main, "Consol").Model.RowCount);
            }
        }

        // The grid of a kind in the named pane, once the pane is seen: docked at the top with a size, over
        // no other control of the window (so nothing hides it or takes its clicks), its grid shown.
        private static T Shown<T>(Form main, string name) where T : Control
        {
            DockingPane pane = main.Controls.OfType<DockingPane>().Single(p => p.Name == name && !p.IsDisposed);
            Assert.True(pane.Visible && pane.Width > 0 && pane.Height > 0);
            Assert.Equal(DockStyle.Top, pane.Dock);
            Assert.DoesNotContain(main.Controls.Cast<Control>(), c => c != pane && c.Visible && c.Bounds.IntersectsWith(pane.Bounds));
            T grid = All<T>(pane).Single();
            Assert.True(grid.Visible);
            return grid;
        }
    }
}
