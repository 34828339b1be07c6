/*
 * Tests that follow data from one dialog into another and into stored records: a LIQCA analysis
 * control entered from the case dialog, countermeasure sets used by a SOILDESIGN design case or
 * holding SOILFLUK strength, and probability rows typed into the SLOPE material statistics.
 * Dialogs are driven through Driver.WhileOpen, which runs a command or button and acts on the
 * dialog while it is open. Dialogs opened with Open are closed in a finally block, so a failed
 * step does not leave them open. Results are then read back through the attribute and stage
 * adapters.
 */
using System.Collections.Generic;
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
    /// <summary>Dialogs that the start joins: LIQCA analysis control, countermeasure sets, material statistics.</summary>
    public class JoinedDialogJobTests
    {
        [Fact]
        public void LiqcaCaseKeepsItsAnalysisControlShowsItAgainAndWritesItToTheSolverInput()
        {
            Assert.True(Program.OpenProject("LIQCA"));
            DBAdapter db = DBAdapter.GetDocPoint();
            // A mesh is needed before the analysis set can run.
            AnalysisJobTests.PileMesh(db);
            uint aset;
            using (var main = new MainWindow())
            {
                main.Show();
                Driver.WhileOpen<AnalysisCaseDetailLiqca>(() => main.ExecuteCommand("ANALYSISCASEDETAIL"), dlg =>
                {
                    TypeName(dlg, "Self weight");
                    // The control dialog opens from the case dialog, and its values are kept with
                    // the case once both are closed with OK.
                    Driver.WhileOpen<AnlaysisControlLiqca>(() => Find<Button>(dlg, "btnAnalCtrl").PerformClick(), ctl =>
                    {
                        Find<UnitText>(ctl, "edtIncTime").Text = "0.005";
                        Find<UnitText>(ctl, "edtBeta").Text = "0.3";
                        Find<UnitText>(ctl, "edtWaterDensity").Text = "0.1019716";
                        ButtonByText(ctl, "IDS_OK").PerformClick();
                    });
                    ButtonByText(dlg, "IDS_OK").PerformClick();
                });
                // The case key is taken only when exactly one case exists; any other count gives
                // 0.
                uint acas = db.stagAdapter.GetAcasKeyList(out uint[] keys) == 1 ? keys[0] : 0;
                // Passing the key to the command reopens the stored case, so the values read below
                // come from storage and not from the earlier dialog.
                Driver.WhileOpen<AnalysisCaseDetailLiqca>(() => main.ExecuteCommand("ANALYSISCASEDETAIL " + Stored(acas)), dlg =>
                    Driver.WhileOpen<AnlaysisControlLiqca>(() => Find<Button>(dlg, "btnAnalCtrl").PerformClick(), ctl =>
                    {
                        Assert.Equal(0.005, Find<UnitText>(ctl, "edtIncTime").GetValue());
                        Assert.Equal(0.3, Find<UnitText>(ctl, "edtBeta").GetValue());
                        Assert.Equal(0.1019716, Find<UnitText>(ctl, "edtWaterDensity").GetValue());
                    }));
                // Adding the case to set L1 and running it writes the solver input file checked at
                // the end.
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
            // The solver input is named DALBETEC_ plus the analysis set key and is written in the
            // project's database folder.
            string input = File.ReadAllText(Path.Combine(folder, "DALBETEC_" + aset + ".txt"));
            // The time increment and beta typed in the control dialog must reach the input file
            // under these keys.
            Assert.Contains("dDTI=0.005", input);
            Assert.Contains("dIntB=0.3", input);
        }

        // The countermeasure dialog's own controls are unnamed: its one top-level text box is the name, its list the sets.
        private static uint AddMeasureSet(Form dlg, string name, string depth)
        {
            // TypeName fills the dialog's single top-level text box, which the comment above names
            // as the set name.
            TypeName(dlg, name);
            Find<UnitText>(dlg, "txtD").Text = depth;
            ButtonByText(dlg, "IDS_ADD").PerformClick();
            // Both Single calls require the dialog to start with no sets and to hold exactly one
            // after Add.
            ListViewItem item = All<ListView>(dlg).Single().Items.Cast<ListViewItem>().Single();
            Assert.Equal(name, item.SubItems[1].Text);
            // The row's Tag holds the set's key, which the callers use to read the set back.
            return (uint)item.Tag;
        }

        [Fact]
        public void MeasureSetInSoilDesignMakesACompactionSetThatADesignCaseUses()
        {
            Assert.True(Program.OpenProject("SOILDESIGN"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint prev;
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open<PreventionDesign>(main, "MEASURESET");
                // The set is added and the dialog closed before the case dialog opens; finally
                // closes it even if adding fails.
                try { prev = AddMeasureSet(dlg, "Sand piles", "6"); }
                finally { dlg.Close(); }
                Driver.WhileOpen<SoliAnalysisCase>(() => main.ExecuteCommand("SOLIANALYSISCASE"), cs =>
                {
                    Find<TextBox>(cs, "txtName").Text = "Design 1";
                    var sets = Find<MTreeView>(cs, "trvSetTree");
                    var used = Find<MTreeView>(cs, "trvActivated");
                    MTreeNode node = sets.FindNode2(2, prev); // the dialog's node kinds: 2 a countermeasure set, 8 an activated one
                    Assert.NotNull(node);
                    sets.SelectedNode = node;
                    // Dragging the set node into the activated tree is what marks the set as used
                    // by the case.
                    FlipSoilJobTests.Drag(sets, node, used);
                    Assert.NotNull(used.FindNode2(8, prev));
                    Find<Button>(cs, "btnOK").PerformClick();
                });
            }
            var p = new T_PREV_CS();
            // The name and depth typed in the measure dialog are stored on the countermeasure set
            // itself.
            Assert.True(db.attrAdapter.GetPrev(prev, p));
            Assert.Equal("Sand piles", p.strPrevSet);
            Assert.Equal(6.0, p.dD);
            uint[] keys;
            Assert.Equal(1, db.stagAdapter.GetAcasKeyList(out keys));
            var a = new T_ACAS_CS();
            Assert.True(db.stagAdapter.GetAcas(keys[0], a));
            // The case's active set list must hold exactly the one set dragged into it.
            Assert.Equal(new[] { prev }, a.aActivePrevK.ToArray());
        }

        [Fact]
        public void MeasureSetInSoilFlukMakesASandSetWithItsStrength()
        {
            Assert.True(Program.OpenProject("SOILFLUK"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint prev;
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open<Prevention>(main, "MEASURESET");
                try
                {
                    // The strength is typed before Add, so it is saved with the set and read back
                    // as its residual strength.
                    Find<UnitText>(dlg, "txtProp").Text = "25";
                    prev = AddMeasureSet(dlg, "Sand zone", "4");
                }
                finally { dlg.Close(); }
            }
            var p = new T_PREV_CS();
            var s = new T_PREV_SLFK_CS();
            Assert.True(db.attrAdapter.GetPrevSlfk(prev, p, s));
            Assert.Equal("Sand zone", p.strPrevSet);
            Assert.Equal(4.0, p.dD);
            Assert.Equal(25.0, s.dTauR);
        }

        [Fact]
        public void MaterialStatisticTagsOpenTheirPageAndATypedProbabilityIsStored()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            // A Hoek-Brown rock, which the page does not list, before the Mohr-Coulomb clay it does.
            Assert.True(db.attrAdapter.AddGmatBaseByModel(new List<T_GMAT_BASE_CS> { new T_GMAT_BASE_CS { strName = "Rock", nModel = (uint)D_GMAT_MODEL._LEMHB } }));
            // The clay is added as key 2, and the probability row refers to it as 2:Clay.
            Assert.True(db.attrAdapter.AddGmatLemmc(2, new T_GMAT_BASE_CS { strName = "Clay", nModel = (uint)D_GMAT_MODEL._LEMMC }, new T_GMAT_MODEL_LEMMC_CS()));
            AnalysisJobTests.PileMesh(db);
            Assert.True(db.stagAdapter.AddAcas(new T_ACAS_CS { strName = "Case1" }));
            using (var main = new MainWindow())
            {
                main.Show();
                // SLOPE's list allows the statistics in post mode: a run, then POSTMODE.
                AnalysisJobTests.RunThenPostMode(main);
                // The sensitivity command must open the statistics dialog on tab 1, and the
                // probability command on tab 0.
                Driver.WhileOpen<GroundMaterialStatistic>(() => main.ExecuteCommand("STATICRESULTSENSMANAGER"), dlg =>
                    Assert.Equal(1, Find<TabControl>(dlg, "tabControlMatStatistic").SelectedIndex));
                Driver.WhileOpen<GroundMaterialStatistic>(() => main.ExecuteCommand("STATICRESULTPROBMANAGER"), dlg =>
                {
                    Assert.Equal(0, Find<TabControl>(dlg, "tabControlMatStatistic").SelectedIndex);
                    var grid = All<MAF.UI.Forms.Grid.MIDASGridPreComponent>(All<GroundMaterialStatisticProbPage>(dlg).Single()).Single();
                    // A new row typed cell by cell: the clay, cohesion, normal, mean 10, deviation 2, min 4, max 16.
                    string[] cells = { "2:Clay", "Cohesion", "Normal", "10", "2", "4", "16" };
                    // Columns 1 to 7 of row 1 are typed in turn, and each cell is read back at
                    // once, so a value the grid rejects fails at its own cell.
                    for (int c = 0; c < cells.Length; c++)
                    {
                        TypeCell(grid, 1, c + 1, cells[c]);
                        Assert.Equal(cells[c], grid.GridManager.GetCellText(1, c + 1));
                    }
                    Find<Button>(dlg, "btnOK").PerformClick();
                });
            }
            uint[] keys;
            // Exactly one probability record is expected, made from the single typed row.
            Assert.Equal(1, db.attrAdapter.GetGmapKeyList(out keys));
            var gmap = new T_GMAP_CS();
            Assert.True(db.attrAdapter.GetGmap(keys[0], gmap));
            // The record refers to the clay's key 2, and Cohesion is stored as parameter 1 with
            // the typed mean, deviation, minimum and maximum.
            Assert.Equal(2u, gmap.GmatK);
            Assert.Equal(1, gmap.nParameter);
            Assert.Equal(10.0, gmap.dMean);
            Assert.Equal(2.0, gmap.dStdDev);
            Assert.Equal(4.0, gmap.dMin);
            Assert.Equal(16.0, gmap.dMax);
        }
    }
}
