/*
 * Checks two things about analysis dialogs: that each label's measured text leaves the edit box
 * next to it free, and that a ground material parameter grid shows translated text instead of text
 * keys. Each test opens a project of one module, shows a MainWindow and opens the dialogs by
 * command tag. It then finds their controls by name or by type and asserts on them.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CymeVio;
using GTS2D_adp;
using Xunit;
using static GTS2D.Tests.Ui;

namespace GTS2D.Tests
{
    /// <summary>The captions of the dialogs: each label leaves its edit box free, and no raw text key shows.</summary>
    public class CaptionJobTests
    {
        // The label's text, measured with its font, leaves the edit box beside it free to be clicked.
        private static void Beside(Control dlg, string label, string box)
        {
            Control l = Find<Control>(dlg, label), b = Find<Control>(dlg, box);
            // The label's drawn extent is its location plus the size TextRenderer measures for its
            // text and font, not its Bounds. A label whose text runs past its own box is still
            // caught this way. Both rectangles are mapped to screen coordinates because the label
            // and the box may sit in different parent containers.
            Rectangle text = l.Parent.RectangleToScreen(new Rectangle(l.Location, TextRenderer.MeasureText(l.Text, l.Font)));
            Assert.False(text.IntersectsWith(b.Parent.RectangleToScreen(b.Bounds)), "'" + l.Text + "' covers " + box);
        }

        [Fact]
        public void LabelsOfTheLiqcaControlFlipCaseViscousBoundaryAndSoilflukMaterialLeaveTheirBoxesFree()
        {
            Assert.True(Program.OpenProject("LIQCA"));
            using (var main = new MainWindow())
            {
                main.Show();
                // The control dialog opens only from inside the case detail dialog, so the two
                // WhileOpen calls nest. The outer one opens the case detail by command, and the
                // inner one clicks its analysis control button.
                Driver.WhileOpen<AnalysisCaseDetailLiqca>(() => main.ExecuteCommand("ANALYSISCASEDETAIL"), dlg =>
                    Driver.WhileOpen<AnlaysisControlLiqca>(() => Find<Button>(dlg, "btnAnalCtrl").PerformClick(), ctl =>
                    {
                        Beside(ctl, "lblIncResult", "edtIncResult");
                        Beside(ctl, "lblGamma", "edtGamma");
                        Beside(ctl, "lblMass", "edtMass");
                        Beside(ctl, "lblStiff", "edtStiff");
                        Beside(ctl, "lblWaterDensity", "edtWaterDensity");
                    }));
            }
            // Each project gets its own MainWindow, which is disposed before the next project is
            // opened.
            Assert.True(Program.OpenProject("FLIP"));
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "VISCOUSBOUNDARYELEMENT");
                Beside(dlg, "lblMDens", "edtMDens");
                Beside(dlg, "lblWidth", "edtWidth");
                dlg.Close();
                Driver.WhileOpen<FlipAnalCaseForm>(() => main.ExecuteCommand("ANALYSISCASEDETAIL"), d => Beside(d, "lblAnalType", "cmbAnalType"));
            }
            Run<SGroundMaterial>("SOILFLUK", "SOLIFLUKMATERIAL", dlg =>
            {
                Beside(dlg, "lblWD", "txtWD");
                Beside(dlg, "lblSD", "txtSD");
            });
        }

        [Fact]
        public void FoundationGroundMaterialPyGridShowsNoRawTextKey()
        {
            Run<GroundMaterial>("FOUNDATION", "GROUNDMATERIAL", dlg =>
            {
                GMFEMParamGrid[] grids = All<GMFEMParamGrid>(dlg);
                // At least one grid must show the translated p-y analysis text in column 1, which
                // shows the grids are filled before the key scan runs. Rows run from 0 to RowCount
                // inclusive, and so do the columns below up to ColCount.
                Assert.Contains(grids, g => Enumerable.Range(0, g.RowCount + 1).Any(r => g.Model[r, 1].Text == TM._LS("IDS_SWX_COMM_P-Y_ANALYSIS")));
                foreach (GMFEMParamGrid g in grids)
                    for (int r = 0; r <= g.RowCount; r++)
                        for (int c = 0; c <= g.ColCount; c++)
                            Assert.DoesNotContain("IDS_", g.Model[r, c].Text ?? "");
            });
        }
    }
}
