/*
 * Exercises dialogs of the SLOPE and SEEPAGE modules the same way as the other job tests: open a
 * project, show MainWindow, drive forms through the Ui helpers and Driver.WhileOpen, then read the
 * results back through the stage or attribute adapters or from a solver input file. Several tests
 * nest forms: an analysis-case dialog opens an analysis-control form, which may open a parameter
 * form, and each inner form is closed with OK before the outer one. Values typed in a first pass
 * are checked again when the same case or form is reopened in a later pass. Meshes come from
 * AnalysisJobTests.PileMesh.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;
using Syncfusion.Windows.Forms.Grid;
using Xunit;
using static GTS2D.Tests.Ui;

namespace GTS2D.Tests
{
    public class TunnelSlopeSeepageJobTests
    {
        // LINELOAD (SLOPE) in a new model, whose load set list is still empty: its reset button clears the form
        // instead of ending the program.
        [Fact]
        public void LineLoadResetsWhileNoLoadSetExists()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open<CymeVio.SlopeCurveLoad>(main, "LINELOAD");
                try
                {
                    // A value is typed first, so the reset runs on a changed form; cmbType back at
                    // index 0 is taken as the cleared state.
                    Find<Control>(dlg, "txtLX").Text = "2";
                    Find<Button>(dlg, "btnReset").PerformClick();
                    Assert.Equal(0, Find<ComboBox>(dlg, "cmbType").SelectedIndex);
                }
                finally { dlg.Close(); }
            }
        }

        // GROUNDMATERIAL (SLOPE): a material switched from the elastic model to Mohr-Coulomb shows Mohr-Coulomb's
        // reference height row (hidden in the elastic layout, where that row is the safety-factor one) and stores it.
        [Fact]
        public void GroundMaterialSwitchedToMohrCoulombStoresTheReferenceHeight()
        {
            Run<CymeVio.GroundMaterial>("SLOPE", "GROUNDMATERIAL", dlg =>
            {
                // The name "Clay" goes into the text box at index 1 of All's order; the test
                // relies on that control order.
                All<TextBox>(dlg)[1].Text = "Clay";
                // The Mohr-Coulomb entry is found by the text GetGmatType shows, so the combo
                // holding it is picked without knowing its name; Single fails if several combos
                // hold that text.
                string mohrc = CAttrAdapter.GetGmatType((int)D_GMAT_MODEL._MOHRC);
                All<ComboBox>(dlg).Single(c => c.Items.Contains(mohrc)).SelectedItem = mohrc;
                var grid = All<CymeVio.GMFEMParamGrid>(dlg).Single();
                GridRangeInfo cover;
                // Row 3, column 2 must be neither in a hidden row nor inside a covered range, or
                // the typed value would not reach its own cell.
                Assert.False(grid.Model.HideRows[3] || grid.Model.CoveredRanges.Find(3, 2, out cover));
                TypeCell(grid, 3, 2, "4.5"); // reference height
                Assert.False(PressExpectingMessage(ButtonByText(dlg, "IDS_ADD")));
            });
            var d = new T_GMAT_MODEL_MOHRC_CS();
            // Key 1 is read as the material just added in the new model; the Mohr-Coulomb part is
            // filled into d.
            Assert.True(DBAdapter.GetDocPoint().attrAdapter.GetGmatModel(1, new T_GMAT_BASE_CS(), d));
            Assert.Equal(4.5, d.dRefHeight, 6);
        }

        // ANALYSISCASEDETAIL (SEEPAGE): the control of a new transient case opens (a new case's repeat count, 0, is below
        // its page's least); the repeat count typed on its first tab and the transient control typed on its second stay
        // when the case is reopened (ANALYSISCASEDETAIL 1) and its control is accepted without the second tab opened.
        [Fact]
        public void TransientSeepageControlStaysWhenTheCaseIsReopenedAndAccepted()
        {
            Assert.True(Program.OpenProject("SEEPAGE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            AnalysisJobTests.PileMesh(db);
            using (var main = new MainWindow())
            {
                main.Show();
                // The first pass creates the case; the second reopens case 1 by passing its key
                // after the command tag.
                foreach (string tag in new[] { "ANALYSISCASEDETAIL", "ANALYSISCASEDETAIL 1" })
                    Driver.WhileOpen<CymeVio.AnalysisCaseDetail>(() => main.ExecuteCommand(tag), dlg =>
                    {
                        if (tag == "ANALYSISCASEDETAIL")
                        {
                            Find<TextBox>(dlg, "txtName").Text = "Transient";
                            ComboBox methods = Find<ComboBox>(dlg, "cmbAnalCase");
                            // Index 1 must be the transient method, checked against the text
                            // GetAcasType gives for it.
                            methods.SelectedIndex = 1;
                            Assert.Equal(CStagAdapter.GetAcasType((int)D_ANAL_TYPE._TGRF), methods.Text);
                            Find<Button>(dlg, "btnAllMesh").PerformClick();
                        }
                        // The control form opens in both passes, but values are typed only in the
                        // first; the second only presses OK without selecting the second tab, so
                        // typed values must survive that.
                        Driver.WhileOpen<CymeVio.AnalysisControl>(() => Find<Button>(dlg, "btnAnalCtrl").PerformClick(), ctl =>
                        {
                            if (tag == "ANALYSISCASEDETAIL")
                            {
                                TabControl tabs = All<TabControl>(ctl).Single();
                                Find<RadioButton>(tabs.TabPages[0], "rdoRepeat").Checked = true;
                                Find<NumericUpDown>(tabs.TabPages[0], "txtRepeat").Value = 20;
                                // The second tab is selected before its controls are set; the
                                // second pass never selects it.
                                tabs.SelectedIndex = 1;
                                Find<NumericUpDown>(tabs.TabPages[1], "txtConvMaxNum").Value = 9;
                                Find<RadioButton>(tabs.TabPages[1], "rdoElevation").Checked = true;
                                Find<Control>(tabs.TabPages[1], "txtElevInc").Text = "0.5";
                            }
                            Find<Button>(ctl, "btnOK").PerformClick();
                        });
                        Find<Button>(dlg, "btnOK").PerformClick();
                    });
            }
            var s = new T_ACTL_SSGF_CS();
            var t = new T_ACTL_TGRF_CS();
            // Both control records of case 1 are filled: s holds the first tab's values (repeat
            // 20), t the transient tab's (9 iterations, elevation step 0.5).
            Assert.True(db.stagAdapter.GetActlSepg(1, s, t));
            Assert.Equal(2u, s.nSFace);
            Assert.Equal(20, s.nMaxRepeat);
            Assert.Equal(9, t.nConvMaxNum);
            Assert.Equal(1u, t.nSFace);
            Assert.Equal(0.5, t.dElevInc, 6);
        }

        // ANALYSISCASEDETAIL (SLOPE): the optimisation tab of a limit-equilibrium case's control, once opened, is
        // stored with the case on OK (its page had marked its record as another control type, and OK ended the program).
        [Fact]
        public void SlopeCaseControlStoresTheOpenedOptimisationTab()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            AnalysisJobTests.PileMesh(db);
            using (var main = new MainWindow())
            {
                main.Show();
                Driver.WhileOpen<CymeVio.AnalysisCaseDetail>(() => main.ExecuteCommand("ANALYSISCASEDETAIL"), dlg =>
                {
                    Find<TextBox>(dlg, "txtName").Text = "Slip";
                    Find<Button>(dlg, "btnAllMesh").PerformClick();
                    Driver.WhileOpen<CymeVio.AnalysisControl>(() => Find<Button>(dlg, "btnAnalCtrl").PerformClick(), ctl =>
                    {
                        TabControl tabs = All<TabControl>(ctl).Single();
                        // The optimisation tab is opened before ChkUseOpt is checked, and OK is
                        // pressed with it open.
                        tabs.SelectedIndex = 1;
                        Find<CheckBox>(tabs.TabPages[1], "ChkUseOpt").Checked = true;
                        Find<Button>(ctl, "btnOK").PerformClick();
                    });
                    Find<Button>(dlg, "btnOK").PerformClick();
                });
            }
            var o = new T_ACTL_SOPT_CS();
            // Three records are filled for case 1; only the second, o, is checked.
            Assert.True(db.stagAdapter.GetActlSlem(1, new T_ACTL_SLEM_CS(), o, new T_ACTL_SSTC_CS()));
            Assert.True(o.bUseOpt);
        }

        // DEFINESTAGE (SLOPE): stage "Excavate" (CONS), later "SafetyCheck" (SSRM); ANALYSISCASE: a strength-reduction
        // case. Its control shows the construction tab beside the SSR tab (opened on it while no SSR stage exists); the
        // load steps typed there come back when the case is reopened and are in the solver input the run writes.
        [Fact]
        public void StagedStrengthReductionControlShowsAndStoresItsConstructionTab()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            AnalysisJobTests.PileMesh(db);
            using (var main = new MainWindow())
            {
                main.Show();
                // Two passes: the first adds a CONS stage and a new case, the second adds an SSRM
                // stage and modifies that same case.
                foreach (D_STAG_TYPE stage in new[] { D_STAG_TYPE._CONS, D_STAG_TYPE._SSRM })
                {
                    Driver.WhileOpen<CymeVio.DefineConstructionStage>(() => main.ExecuteCommand("DEFINESTAGE"), dlg =>
                    {
                        Find<TextBox>(dlg, "txtName").Text = stage == D_STAG_TYPE._CONS ? "Excavate" : "SafetyCheck";
                        ComboBox type = Find<ComboBox>(dlg, "cmbType");
                        type.SelectedIndex = type.FindStringExact(CStagAdapter.GetStagType((int)stage));
                        Find<Button>(dlg, "btnAdd").PerformClick();
                    });
                    Driver.WhileOpen<CymeVio.AnalysisCase>(() => main.ExecuteCommand("ANALYSISCASE"), list =>
                    {
                        // The first pass adds a case; the second selects the first listed case and
                        // modifies it.
                        bool added = stage == D_STAG_TYPE._CONS;
                        if (!added) Find<ListView>(list, "lstAnalCase").Items[0].Selected = true;
                        Driver.WhileOpen<CymeVio.AnalysisCaseDetail>(() => Find<Button>(list, added ? "btnAdd" : "btnModify").PerformClick(), dlg =>
                        {
                            if (added)
                            {
                                Find<TextBox>(dlg, "txtName").Text = "Staged SSR";
                                ComboBox methods = Find<ComboBox>(dlg, "cmbAnalCase");
                                methods.SelectedIndex = methods.FindStringExact(CStagAdapter.GetAcasType((int)D_ANAL_TYPE._SSRM));
                                Find<Button>(dlg, "btnAllMesh").PerformClick();
                            }
                            Driver.WhileOpen<CymeVio.AnalysisControl>(() => Find<Button>(dlg, "btnAnalCtrl").PerformClick(), ctl =>
                            {
                                TabControl tabs = All<TabControl>(ctl).Single();
                                // Tab 1 is the construction tab in both passes; the form opens on
                                // it in the first pass, while no SSR stage exists yet, and on tab
                                // 0 in the second.
                                Assert.Equal(CStagAdapter.GetAcasType((int)D_ANAL_TYPE.ANAL_STAGED_CONSTRUCTION), tabs.TabPages[1].Text);
                                Assert.Equal(added ? 1 : 0, tabs.SelectedIndex);
                                tabs.SelectedIndex = 1;
                                Control steps = Find<Control>(tabs.TabPages[1], "edtLoadStepNum");
                                // 7 load steps are typed in the first pass and expected back in
                                // the second.
                                if (added) steps.Text = "7";
                                else Assert.Equal("7", steps.Text);
                                Find<Button>(ctl, "btnOK").PerformClick();
                            });
                            Find<Button>(dlg, "btnOK").PerformClick();
                        });
                    });
                }
                AnalysisJobTests.RunThenPostMode(main);
            }
            uint[] acas;
            db.stagAdapter.GetAcasKeyList(out acas);
            string folder = "";
            Assert.True(db.mainAdapter.GetDBPath(ref folder));
            // Single requires exactly one analysis case; the input file is "DALBETEC_" + its key +
            // ".txt" in the project's folder.
            string[] input = File.ReadAllLines(Path.Combine(folder, "DALBETEC_" + acas.Single() + ".txt"));
            // The spaces around nNumLoadStep=7 keep values such as 17 or 70 from matching.
            Assert.Contains(input, l => l.Contains("strName=\"Staged SSR\"") && l.Contains(" nNumLoadStep=7 "));
        }

        // ANALYSISCASEDETAIL (SLOPE): the NEXCO moment strength parameters of a Newmark case, once typed, stay when
        // the form is later closed with OK on an emptied cell.
        [Fact]
        public void NewmarkNexcoMomentParametersStayWhenTheFormIsClosedOnAnEmptyCell()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            AnalysisJobTests.PileMesh(db);
            // A Mohr-Coulomb material "Clay" with cohesion 12 and friction angle 25 is added
            // through the adapter before the case is built.
            Assert.True(db.attrAdapter.AddGmatMohrC(new System.Collections.Generic.List<T_GMAT_BASE_CS> { new T_GMAT_BASE_CS { strName = "Clay", nModel = (uint)D_GMAT_MODEL._MOHRC, dCohesion = 12, dFrictionAngle = 25 } },
                new System.Collections.Generic.List<T_GMAT_MODEL_MOHRC_CS> { new T_GMAT_MODEL_MOHRC_CS() }));
            using (var main = new MainWindow())
            {
                main.Show();
                Driver.WhileOpen<CymeVio.AnalysisCaseDetail>(() => main.ExecuteCommand("ANALYSISCASEDETAIL"), dlg =>
                {
                    Find<TextBox>(dlg, "txtName").Text = "Sliding";
                    ComboBox methods = Find<ComboBox>(dlg, "cmbAnalCase");
                    methods.SelectedIndex = methods.FindStringExact(CStagAdapter.GetAcasType((int)D_ANAL_TYPE._SNEW));
                    Find<Button>(dlg, "btnAllMesh").PerformClick();
                    Driver.WhileOpen<CymeVio.AnalysisControl>(() => Find<Button>(dlg, "btnAnalCtrl").PerformClick(), ctl =>
                    {
                        Find<CheckBox>(ctl, "chkNEXCO").Checked = true;
                        Assert.True(Find<MLib.MComboBoxStrNData>(ctl, "cmbStrength").SetCurrentSelByKey(2)); // moment
                        Button param = Find<Button>(ctl, "btnStrengthParam");
                        // Three openings of the parameter form: "7" goes into row 3 column 10 with
                        // OK, "" empties row 3 column 2 with OK, and null only reads row 3 column
                        // 10, which must still hold 7.
                        foreach (string v in new[] { "7", "", null })
                            Driver.WhileOpen<CymeVio.StrengthParam_Nexco_Moment>(param.PerformClick, form =>
                            {
                                var grid = All<MAF.UI.Forms.Grid.MIDASGridEditComponent>(form).Single();
                                if (v == null) Assert.Equal(7, System.Convert.ToDouble(grid.Model[3, 10].CellValue), 6); // V
                                else
                                {
                                    TypeCell(grid, 3, v == "" ? 2 : 10, v); // V, then the first residual cohesion emptied
                                    ButtonByText(form, "IDS_OK").PerformClick();
                                }
                            });
                    });
                });
            }
        }
    }
}
