using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using gdbAdapter;
using GTS2D_adp;
using MLib;
using Xunit;
using static GTS2D.Tests.Ui;

namespace GTS2D.Tests
{
    public class ConsolidationReportJobTests
    {
        [Fact]
        public void UnstagedConsolidationReportHoldsTheCaseItsSoilColumnsAndSettlements()
        {
            Assert.True(Program.OpenProject("CONSOLIDATION"));
            DBAdapter db = DBAdapter.GetDocPoint();
            Assert.True(db.attrAdapter.AddGmatMohrC(new List<T_GMAT_BASE_CS> { new T_GMAT_BASE_CS { strName = "Soft clay", nModel = (uint)D_GMAT_MODEL._MOHRC, dCohesion = 12, dFrictionAngle = 25 } },
                new List<T_GMAT_MODEL_MOHRC_CS> { new T_GMAT_MODEL_MOHRC_CS() }));
            Assert.True(db.meshAdapter.GridMesh(null, null, new List<double> { 0, 4, 4, 0 }, new List<double> { -3, -3, 0, 0 }, 0, 1, 1, 0, 1, "Ground", true, false, false));
            Assert.True(db.stagAdapter.AddAcas(new T_ACAS_CS { strName = "Settle", nAnalysisType = (int)D_ANAL_TYPE._CN1D }));
            string report = "";
            Assert.True(db.mainAdapter.GetPathName(ref report));
            report += "_" + TM._LSX("ConsolReport") + ".docx";
            File.Delete(report);
            using (var main = new MainWindow())
            {
                main.Show();
                Surface(main, "0,-3", "4,-3", "4,0", "0,0");
                // Two settlement locations, no DEFINESTAGE.
                Form pos = Open(main, "DEFINECALCULATIONPOSITIONS");
                foreach (string x in new[] { "1", "3" })
                {
                    All<UnitText>(pos).Single().Text = x;
                    ButtonByText(pos, "IDS_ADD").PerformClick();
                }
                pos.Close();
                main.ExecuteCommand("RUNANALYSIS");
                Form dlg = MFormBase.FindFormByName("RUNANALYSISREPORT");
                try
                {
                    AnalysisJobTests.PressRun(dlg);
                    main.ExecuteCommand("RUNREPORT");
                    AnalysisJobTests.PressRun(dlg);
                }
                finally { dlg.Close(); }
            }
            string text = Regex.Replace(File.ReadAllText(report), @"\[DRG_CELL_PROPERTY\][^\[]*\[/DRG_CELL_PROPERTY\]", "");
            int at = text.IndexOf(TM._LS("IDS_DGN_CONSOL_STABILITY") + "</span></h1>");
            string chapter2 = text.Substring(at, text.IndexOf("class=\"contents\"") - at);
            Assert.Contains(". Settle</span></h2>", chapter2);
            foreach (string x in new[] { "X=1.000m", "X=3.000m" }) Assert.Contains(x, chapter2);
            // Under each: the clay layer 3 thick and its total settlement; the layer's strength also at the end of the unstaged result.
            Assert.Equal(2, Regex.Matches(chapter2, TM._LS("IDS_CMD_SPRO_THICKNESS") + "</td><td>3.0000</td>").Count);
            Assert.Equal(2, Regex.Matches(chapter2, TM._LS("IDS_POST_CN1D_TOTAL_SETTLE") + "</td><td>0.0000</td>").Count);
            Assert.Contains("<td>Default</td><td>Soft clay</td><td></td><td>12.000</td><td>25.000</td><td>12.000</td><td>25.000</td><td>12.000</td><td>25.000</td>", chapter2);
        }
    }
}
