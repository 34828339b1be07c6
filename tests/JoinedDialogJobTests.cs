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
    /// <summary>First-commit dialogs that the start joins: LIQCA analysis control, countermeasure sets, material statistics.</summary>
    public class JoinedDialogJobTests
    {
        [Fact]
        public void LiqcaCaseKeepsItsAnalysisControlShowsItAgainAndWritesItToTheSolverInput()
        {
            Assert.True(Program.OpenProject("LIQCA"));
            DBAdapter db = DBAdapter.GetDocPoint();
            AnalysisJobTests.PileMesh(db);
            uint aset;
            using (var main = new MainWindow())
            {
                main.Show();
                Driver.WhileOpen<AnalysisCaseDetailLiqca>(() => main.ExecuteCommand("ANALYSISCASEDETAIL"), dlg =>
                {
                    TypeName(dlg, "Self weight");
                    Driver.WhileOpen<AnlaysisControlLiqca>(() => Find<Button>(dlg, "btnAnalCtrl").PerformClick(), ctl =>
                    {
                        Find<UnitText>(ctl, "edtIncTime").Text = "0.005";
                        Find<UnitText>(ctl, "edtBeta").Text = "0.3";
                        ButtonByText(ctl, "IDS_OK").PerformClick();
                    });
                    ButtonByText(dlg, "IDS_OK").PerformClick();
                });
                uint acas = db.stagAdapter.GetAcasKeyList(out uint[] keys) == 1 ? keys[0] : 0;
                Driver.WhileOpen<AnalysisCaseDetailLiqca>(() => main.ExecuteCommand("ANALYSISCASEDETAIL " + Stored(acas)), dlg =>
                    Driver.WhileOpen<AnlaysisControlLiqca>(() => Find<Button>(dlg, "btnAnalCtrl").PerformClick(), ctl =>
                    {
                        Assert.Equal(0.005, Find<UnitText>(ctl, "edtIncTime").GetValue());
                        Assert.Equal(0.3, Find<UnitText>(ctl, "edtBeta").GetValue());
                    }));
                Driver.WhileOpen<AnalysisSetLiqca>(() => main.ExecuteCommand("RUNANALYSISLIQCA"), dlg =>
                {
                    Find<Control>(dlg, "txtName").Text = "L1";
                    Assert.True(Find<AcasComboBox>(dlg, "cmbStcAcas").SetCurrentSelByKey(acas));
                    Find<Button>(dlg, "btnAdd").PerformClick();
                    Find<Button>(dlg, "btnAnaysis").PerformClick();
                });
                aset = Stored(db.stagAdapter.GetAsetKey("L1"));
            }
            string folder = "";
            Assert.True(db.mainAdapter.GetDBPath(ref folder));
            string input = File.ReadAllText(Path.Combine(folder, "DALBETEC_" + aset + ".txt"));
            Assert.Contains("dDTI=0.005", input);
            Assert.Contains("dIntB=0.3", input);
        }
    }
}
