using System.IO;
using System.Linq;
using System.Windows.Forms;
using gdbAdapter;
using GTS2D_adp;
using MLib;
using Xunit;
using static GTS2D.Tests.Ui;

namespace GTS2D.Tests
{
    public class AnalysisJobTests
    {
        // Mesh set "M1" of three nodes and two pile elements; returns its key.
        internal static uint PileMesh(DBAdapter db, string name = "M1")
        {
            uint[] nodes = { db.meshAdapter.AddNode(0, 0, name), db.meshAdapter.AddNode(0, -2, name), db.meshAdapter.AddNode(0, -4, name) };
            Assert.True(db.meshAdapter.Add1DElemPile_FromNode(nodes.ToList(), 1, name));
            uint[] keys;
            db.meshAdapter.GetMeshKeyList(out keys);
            var m = new T_MESH_CS();
            return keys.Single(k => db.meshAdapter.GetMesh(k, m) && m.strName == name);
        }

        private static uint[] AcasKeys(DBAdapter db)
        {
            uint[] keys;
            db.stagAdapter.GetAcasKeyList(out keys);
            return keys ?? new uint[0];
        }

        private static T_ACAS_CS Acas(DBAdapter db, uint key)
        {
            var a = new T_ACAS_CS();
            Assert.True(db.stagAdapter.GetAcas(key, a));
            return a;
        }

        [Fact]
        public void AnalysisCaseDetailAddsACaseWithItsMeshAndControl()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint mesh = PileMesh(db);
            using (var main = new MainWindow())
            {
                main.Show();
                Driver.WhileOpen<CymeVio.AnalysisCaseDetail>(() => main.ExecuteCommand("ANALYSISCASEDETAIL"), dlg =>
                {
                    Find<TextBox>(dlg, "txtName").Text = "Slope A";
                    Find<Button>(dlg, "btnAllMesh").PerformClick();
                    Driver.WhileOpen<CymeVio.AnalysisControl>(() => Find<Button>(dlg, "btnAnalCtrl").PerformClick(), ctl =>
                    {
                        // The slope stability (SLEM) page of the control: Spencer's method with 40 slices.
                        Find<ComboBox>(ctl, "cmbAnalMethod").SelectedIndex = 3;
                        Find<NumericUpDown>(ctl, "txtNumSlice").Value = 40;
                        Find<Button>(ctl, "btnOK").PerformClick();
                    });
                    Find<Button>(dlg, "btnOK").PerformClick();
                });
            }
            T_ACAS_CS a = Acas(db, AcasKeys(db).Single());
            Assert.Equal("Slope A", a.strName);
            Assert.Equal(new[] { mesh }, a.aActiveMeshK.ToArray());
            var slem = new T_ACTL_SLEM_CS();
            Assert.True(db.stagAdapter.GetActlSlem(AcasKeys(db).Single(), slem, new T_ACTL_SOPT_CS(), new T_ACTL_SSTC_CS()));
            Assert.Equal(4, slem.nAnalMethod); // Spencer
            Assert.Equal(40, slem.nNumSlice);
        }

        // A nonlinear case's control with only the force norm ticked keeps it so when opened again.
        [Fact]
        public void NonlinearControlKeepsTheForceNormAloneWhenShownAgain()
        {
            Assert.True(Program.OpenProject("TUNNEL"));
            DBAdapter db = DBAdapter.GetDocPoint();
            PileMesh(db);
            using (var main = new MainWindow())
            {
                main.Show();
                Driver.WhileOpen<CymeVio.AnalysisCaseDetail>(() => main.ExecuteCommand("ANALYSISCASEDETAIL"), dlg =>
                {
                    Find<TextBox>(dlg, "txtName").Text = "Force only";
                    ComboBox methods = Find<ComboBox>(dlg, "cmbAnalCase");
                    methods.SelectedIndex = methods.FindStringExact(CStagAdapter.GetAcasType((int)D_ANAL_TYPE._NONL));
                    Find<Button>(dlg, "btnAllMesh").PerformClick();
                    foreach (bool first in new[] { true, false })
                        Driver.WhileOpen<CymeVio.AnalysisControl>(() => Find<Button>(dlg, "btnAnalCtrl").PerformClick(), ctl =>
                        {
                            if (first)
                            {
                                Find<CheckBox>(ctl, "chkForceNorm").Checked = true;
                                Find<CheckBox>(ctl, "chkEnergyNorm").Checked = false;
                                Find<CheckBox>(ctl, "chkDisplNorm").Checked = false;
                            }
                            Assert.False(Find<CheckBox>(ctl, "chkDisplNorm").Checked);
                            Find<Button>(ctl, "btnOK").PerformClick();
                        });
                    Find<Button>(dlg, "btnOK").PerformClick();
                });
            }
            var nonl = new T_ACTL_NONL_CS();
            Assert.True(db.stagAdapter.GetActlNonl(AcasKeys(db).Single(), nonl));
            Assert.True(nonl.bForceNorm);
            Assert.False(nonl.bDisplNorm);
        }

        [Fact]
        public void ResultFromOtherCaseMakesALoadSetOfTheOtherModelsDisplacements()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint node = db.meshAdapter.AddNode(0, 0, "M1");
            string dir = Path.Combine(Path.GetTempPath(), "GTS2D", "other");
            Directory.CreateDirectory(dir);
            string model = Path.Combine(dir, "Other.gtb");
            File.WriteAllText(model, "");
            File.WriteAllText(Path.Combine(dir, "Other_1" + ResultFile.Extension), "CASE 1 Other\nSTEP 1 1\nNODE " + node + " 0.25 -0.5\n");
            using (var main = new MainWindow())
            {
                main.Show();
                Driver.WhileOpen<CymeVio.ResultFromOtherCase>(() => main.ExecuteCommand("RESULTFROMOTHERCASE"), dlg =>
                {
                    PickFile(() => Find<Button>(dlg, "btnOpen").PerformClick(), model);
                    ListView list = dlg.Controls.OfType<ListView>().Single();
                    Assert.Equal(1, list.Items.Count);
                    list.Items[0].Selected = true;
                    Find<Button>(dlg, "btnImport").PerformClick();
                });
            }
            OnlyLoadSet(db, "Other / 1");
        }

        // Answers the open-file dialog that open() shows with the given file.
        private static void PickFile(System.Action open, string file)
        {
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType().Name == "DialogForm" && x.Visible);
                    if (f == null) return;
                    timer.Stop();
                    // Mono's file dialog: the file-name box is the combo box that is not the file-type list.
                    All<ComboBox>(f).Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle != ComboBoxStyle.DropDownList).Text = file;
                    All<Button>(f).Single(b => b.Text == "Open").PerformClick();
                };
                timer.Start();
                open();
            }
        }

        [Fact]
        public void StageModelActivatesAMeshSetChosenInTheStageTable()
        {
            Assert.True(Program.OpenProject("CONSOLIDATION"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint mesh = PileMesh(db);
            Assert.True(db.stagAdapter.AddStag(new T_STAG_D_CS { strName = "S1" }));
            uint stag = db.stagAdapter.GetStagKey("S1");
            using (var main = new MainWindow())
            {
                main.Show();
                Driver.WhileOpen<CymeVio.StageActiveData>(() => main.ExecuteCommand("STAGEMODEL"), dlg =>
                {
                    Find<TabControl>(dlg, "tabMain").SelectedIndex = 1;
                    var grid = dlg.Controls.Find("tabMesh", true).Single().Controls.OfType<CymeVio.StageMeshGrid>().Single();
                    Assert.True(grid.CurrentCell.MoveTo(1, 2));
                    grid.CurrentCell.BeginEdit();
                    grid.Controls.OfType<ComboBox>().Single(c => c.Visible).SelectedItem = "O";
                    Assert.True(grid.CurrentCell.EndEdit());
                    Find<Button>(dlg, "btnOK").PerformClick();
                });
            }
            var m = new T_STGM_D_CS();
            Assert.True(db.stagAdapter.GetStgm(stag, m));
            Assert.Equal(new[] { mesh }, m.aActiveMeshD.Select(x => x.MeshK).ToArray());
        }

        [Fact]
        public void SimulationStageShowsTheMeshSetsActiveUpToTheChosenStage()
        {
            Assert.True(Program.OpenProject("CONSOLIDATION"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint a = PileMesh(db, "A"), b = PileMesh(db, "B");
            Assert.True(db.stagAdapter.AddStag(new T_STAG_D_CS { strName = "S1" }));
            Assert.True(db.stagAdapter.AddStag(new T_STAG_D_CS { strName = "S2" }));
            var s1 = new T_STGM_D_CS(); s1.aActiveMeshD.Add(new T_STGM_MESH_CS { MeshK = a });
            var s2 = new T_STGM_D_CS(); s2.aActiveMeshD.Add(new T_STGM_MESH_CS { MeshK = b });
            Assert.True(db.stagAdapter.ReplaceStgm(db.stagAdapter.GetStagKey("S1"), s1));
            Assert.True(db.stagAdapter.ReplaceStgm(db.stagAdapter.GetStagKey("S2"), s2));
            using (var main = new MainWindow())
            {
                main.Show();
                Driver.WhileOpen<CymeVio.SimulateConstructionStage>(() => main.ExecuteCommand("SIMULATIONSTAGE"), dlg =>
                {
                    Assert.True(db.mainAdapter.IsVisibleMesh(a));
                    Assert.False(db.mainAdapter.IsVisibleMesh(b));
                    Find<ComboBox>(dlg, "cmbStage").SelectedIndex = 1;
                    Assert.True(db.mainAdapter.IsVisibleMesh(a));
                    Assert.True(db.mainAdapter.IsVisibleMesh(b));
                });
            }
        }

        [Fact]
        public void PartialFactorStoresTheFactorsItsDefinitionPageShows()
        {
            Run<CymeVio.PartialFactorForm>("SLOPE", "PARTIALFACTOR", dlg =>
            {
                dlg.Controls.OfType<TextBox>().Single().Text = "EC7";
                Find<ComboBox>(dlg, "cmbDB").SelectedIndex = 4;
                Find<Button>(dlg, "btnApply").PerformClick();
                Find<UnitText>(dlg, "txtReinf").Text = "1.2";
                ButtonByText(dlg, "IDS_ADD").PerformClick();
            });
            DBAdapter db = DBAdapter.GetDocPoint();
            uint[] keys;
            db.attrAdapter.GetPaftKeyList(out keys);
            string name = "";
            var p = new T_PAFT_D_CS();
            Assert.True(db.attrAdapter.GetPaft(keys.Single(), ref name, p));
            Assert.Equal("EC7", name);
            Assert.Equal(1.25, p.dCoh);
            Assert.Equal(1.4, p.dDrainCoh);
            Assert.Equal(1.35, p.Permanent.dUnFav);
            Assert.Equal(1.2, p.dReinf);
        }

        [Fact]
        public void PartialFactorRefusesAZeroFactorAnEmptyNameAndATakenName()
        {
            Run<CymeVio.PartialFactorForm>("SLOPE", "PARTIALFACTOR", dlg =>
            {
                TextBox name = dlg.Controls.OfType<TextBox>().Single();
                Button add = ButtonByText(dlg, "IDS_ADD");
                Assert.True(PressExpectingMessage(add));
                name.Text = "Set";
                Find<UnitText>(dlg, "txtCoh").Text = "0";
                Assert.True(PressExpectingMessage(add));
                Find<UnitText>(dlg, "txtCoh").Text = "1.5";
                Assert.False(PressExpectingMessage(add));
                Assert.True(PressExpectingMessage(add));
            });
            DBAdapter db = DBAdapter.GetDocPoint();
            uint[] keys;
            Assert.Equal(1, db.attrAdapter.GetPaftKeyList(out keys));
            string n = "";
            var p = new T_PAFT_D_CS();
            Assert.True(db.attrAdapter.GetPaft(keys[0], ref n, p));
            Assert.Equal(1.5, p.dCoh);
        }

        [Fact]
        public void PreAnalysisListsAFreeNodeAndTheMissingCase()
        {
            Assert.True(Program.OpenProject("CONSOLIDATION"));
            DBAdapter db = DBAdapter.GetDocPoint();
            PileMesh(db);
            uint free = db.meshAdapter.AddNode(9, 9, "M1");
            using (var main = new MainWindow())
            {
                main.Show();
                Driver.WhileOpen<CymeVio.PreAnalysis>(() => main.ExecuteCommand("PREANALYSIS"), dlg =>
                {
                    string text = dlg.Controls.OfType<TextBox>().Single().Text;
                    Assert.Contains(TM._LS("IDS_CMD_PREANAL_FREE_NODE") + " : " + free, text);
                    Assert.Contains(TM._LS("IDS_CMD_PREANAL_NO_ACAS"), text);
                });
            }
        }

        [Fact]
        public void NonConsolidationMarksTheElementsOfATypedMeshSet()
        {
            Assert.True(Program.OpenProject("CONSOLIDATION"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint mesh = PileMesh(db);
            using (var main = new MainWindow())
            {
                main.Show();
                PositionEdit p = null;
                MEditUnit m = null;
                CymeVio.CommandHandler.OnCommand(main, "NONCONSOLIDATION", null, null, ref p, ref m, System.Drawing.Point.Empty);
                Form dlg = MFormBase.FindFormByName("NONCONSOLIDATION");
                Assert.NotNull(dlg);
                dlg.Controls.OfType<ComboBox>().Single().Text = "Clay";
                dlg.Controls.OfType<SelectButton>().Single().Checked = true;
                main.CommandLine.Execute(mesh.ToString());
                Accept(ButtonByText(dlg, "IDS_OK"));
            }
            uint[] sets;
            db.bndrAdapter.GetBsetKeyList(out sets);
            int n = 0, t = 0;
            Assert.True(db.bndrAdapter.GetNumByBsetNcne(sets.Single(), ref n, ref t));
            Assert.Equal(2, n);
        }

        [Fact]
        public void K0AnalysisAddsANonlinearCaseOfTheTickedSets()
        {
            Assert.True(Program.OpenProject("TUNNEL"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint mesh = PileMesh(db);
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "K0ANALYSIS");
                Accept(ButtonByText(dlg, "IDS_OK"));
            }
            T_ACAS_CS a = Acas(db, AcasKeys(db).Single());
            Assert.Equal("K0 Analysis", a.strName);
            Assert.Equal((int)D_ANAL_TYPE._NONL, a.nAnalysisType);
            Assert.Equal(new[] { mesh }, a.aActiveMeshK.ToArray());
        }

        [Fact]
        public void CaseAndSetDialogsRefuseAnEmptyNameAndNothingTicked()
        {
            Assert.True(Program.OpenProject("TUNNEL"));
            DBAdapter db = DBAdapter.GetDocPoint();
            using (var main = new MainWindow())
            {
                main.Show();
                Form k0 = Open(main, "K0ANALYSIS");
                try
                {
                    Button ok = ButtonByText(k0, "IDS_OK");
                    // No mesh set in the model: nothing ticked.
                    Assert.True(PressExpectingMessage(ok));
                    k0.Controls.OfType<TextBox>().First().Text = " ";
                    Assert.True(PressExpectingMessage(ok));
                }
                finally { k0.Close(); }
            }
            Assert.Empty(AcasKeys(db));
            Assert.True(Program.OpenProject("CONSOLIDATION"));
            db = DBAdapter.GetDocPoint();
            Assert.True(db.stagAdapter.AddAcas(new T_ACAS_CS { strName = "Fill" }));
            using (var main = new MainWindow())
            {
                main.Show();
                Form pre = Open(main, "PRELOADING");
                try { Assert.True(PressExpectingMessage(ButtonByText(pre, "IDS_OK"))); }
                finally { pre.Close(); }
            }
            uint[] sets;
            Assert.Equal(0, db.stagAdapter.GetAsetKeyList(out sets));
        }

        [Fact]
        public void PreLoadingAddsAnAnalysisSetOfTheTickedCases()
        {
            Assert.True(Program.OpenProject("CONSOLIDATION"));
            DBAdapter db = DBAdapter.GetDocPoint();
            Assert.True(db.stagAdapter.AddAcas(new T_ACAS_CS { strName = "Fill" }));
            Assert.True(db.stagAdapter.AddAcas(new T_ACAS_CS { strName = "Remove" }));
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "PRELOADING");
                DataGridView grid = dlg.Controls.OfType<DataGridView>().Single();
                grid.Rows[0].Cells[0].Value = true;
                grid.Rows[0].Cells[2].Value = true;
                grid.Rows[1].Cells[0].Value = true;
                Accept(ButtonByText(dlg, "IDS_OK"));
            }
            uint[] sets;
            db.stagAdapter.GetAsetKeyList(out sets);
            var s = new T_ASET_CS();
            Assert.True(db.stagAdapter.GetAset(sets.Single(), s));
            Assert.Equal("Pre-Loading", s.strName);
            Assert.Equal(AcasKeys(db), s.aData.Select(d => d.AcasK).ToArray());
            Assert.Equal(new[] { true, false }, s.aData.Select(d => d.bInitDisp).ToArray());
        }

        [Fact]
        public void MaxEmbankmentStoresAPreloadingStudyOnALimitEquilibriumCaseAndReopensIt()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            using (var main = new MainWindow())
            {
                main.Show();
                Surface(main, "0,0", "10,0", "10,5");
                Form dlg = Open(main, "MAXEMBANK");
                try
                {
                    // The reference case is made from the dialog's case button: a slope (limit-equilibrium) case.
                    Driver.WhileOpen<CymeVio.AnalysisCase>(() => Find<Button>(dlg, "btnAnalCase").PerformClick(), cases =>
                        Driver.WhileOpen<CymeVio.AnalysisCaseDetail>(() => Find<Button>(cases, "btnAdd").PerformClick(), detail =>
                        {
                            Find<TextBox>(detail, "txtName").Text = "Embank";
                            Assert.Equal(CStagAdapter.GetAcasType((int)D_ANAL_TYPE._SLEM), Find<ComboBox>(detail, "cmbAnalCase").Text);
                            Find<Button>(detail, "btnOK").PerformClick();
                        }));
                    Find<TextBox>(dlg, "txtName").Text = "Study";
                    Assert.Equal("Embank", Find<ComboBox>(dlg, "cmbAnalCase").Text);
                    Find<SelectButton>(dlg, "btnSelectSurface").Checked = true;
                    main.CommandLine.Execute("1");
                    Find<UnitText>(dlg, "txtIncreHeight").Text = "0.5";
                    Find<NumericUpDown>(dlg, "updownHeight").Value = 3;
                    Find<CheckBox>(dlg, "chkUpToTop").Checked = false;
                    Find<Button>(dlg, "btnGenHeight").PerformClick();
                    Assert.False(PressExpectingMessage(Find<Button>(dlg, "btnAdd")));
                    // A second study, split up to the top.
                    Find<TextBox>(dlg, "txtName").Text = "Top";
                    Find<SelectButton>(dlg, "btnSelectSurface").Checked = true;
                    main.CommandLine.Execute("1");
                    Find<CheckBox>(dlg, "chkUpToTop").Checked = true;
                    Assert.False(PressExpectingMessage(Find<Button>(dlg, "btnAdd")));
                }
                finally { dlg.Close(); }
                dlg = Open(main, "MAXEMBANK");
                try
                {
                    var studies = Find<ListView>(dlg, "lstPreLoading");
                    studies.Items.Cast<ListViewItem>().Single(i => i.Text == "Top").Selected = true;
                    Assert.True(Find<CheckBox>(dlg, "chkUpToTop").Checked);
                    studies.SelectedItems.Clear();
                    studies.Items.Cast<ListViewItem>().Single(i => i.Text == "Study").Selected = true;
                    Assert.False(Find<CheckBox>(dlg, "chkUpToTop").Checked);
                    Assert.Equal("Study", Find<TextBox>(dlg, "txtName").Text);
                    Assert.Equal("Embank", Find<ComboBox>(dlg, "cmbAnalCase").Text);
                    Assert.Equal(0.5, Find<UnitText>(dlg, "txtIncreHeight").GetValue(), 6);
                }
                finally { dlg.Close(); }
            }
            uint acas = AcasKeys(db).Single();
            Assert.Equal((int)D_ANAL_TYPE._SLEM, Acas(db, acas).nAnalysisType);
            var d = new T_LEMP_CS();
            Assert.True(db.stagAdapter.GetLemp("Study", d));
            Assert.Equal(acas, d.refAcasK);
            Assert.Equal(1u, d.surfK);
            Assert.Equal(new[] { 0.5, 1.0, 1.5 }, d.aH.ToArray());
        }

        [Fact]
        public void MaxEmbankmentRefusesNoSurfaceAndAZeroIncrement()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            Assert.True(db.stagAdapter.AddAcas(new T_ACAS_CS { strName = "Embank", nAnalysisType = (int)D_ANAL_TYPE._LEMP }));
            using (var main = new MainWindow())
            {
                main.Show();
                Surface(main, "0,0", "10,0", "10,5");
                Form dlg = Open(main, "MAXEMBANK");
                try
                {
                    Button add = Find<Button>(dlg, "btnAdd");
                    Find<TextBox>(dlg, "txtName").Text = "Study";
                    Find<ComboBox>(dlg, "cmbAnalCase").SelectedIndex = 0;
                    Assert.True(PressExpectingMessage(add));
                    Find<SelectButton>(dlg, "btnSelectSurface").Checked = true;
                    main.CommandLine.Execute("1");
                    Find<UnitText>(dlg, "txtIncreHeight").Text = "0";
                    Assert.True(PressExpectingMessage(add));
                }
                finally { dlg.Close(); }
            }
            Assert.False(db.stagAdapter.GetLemp("Study", new T_LEMP_CS()));
        }

        // The run window of the run tags: ticks every case it lists; Run runs them and logs each step.
        internal static string[] PressRun(Form dlg)
        {
            CheckedListBox cases = dlg.Controls.OfType<CheckedListBox>().Single();
            for (int i = 0; i < cases.Items.Count; i++) cases.SetItemChecked(i, true);
            ButtonByText(dlg, "IDS_RUN").PerformClick();
            return dlg.Controls.OfType<ListBox>().Single(l => !(l is CheckedListBox)).Items.Cast<string>().ToArray();
        }

        // RUNANALYSIS runs every case, then POSTMODE.
        internal static void RunThenPostMode(MainWindow main)
        {
            main.ExecuteCommand("RUNANALYSIS");
            Form run = MFormBase.FindFormByName("RUNANALYSISREPORT");
            PressRun(run);
            run.Close();
            main.CommandLine.Execute("postmode");
        }

        [Fact]
        public void RunAnalysisRunsTheSolverAndReadsItsResultsBack()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            PileMesh(db);
            Assert.True(db.stagAdapter.AddAcas(new T_ACAS_CS { strName = "Case1", nAnalysisType = (int)D_ANAL_TYPE._SLEM }));
            uint acas = AcasKeys(db).Single();
            using (var main = new MainWindow())
            {
                main.Show();
                main.ExecuteCommand("RUNANALYSIS");
                Form dlg = MFormBase.FindFormByName("RUNANALYSISREPORT");
                Assert.NotNull(dlg);
                try { Assert.Contains(PressRun(dlg), l => l.EndsWith(TM._LS("IDS_CMD_RUN_END") + " : Case1")); }
                finally { dlg.Close(); }
            }
            string folder = "";
            Assert.True(db.mainAdapter.GetDBPath(ref folder));
            Assert.True(File.Exists(Path.Combine(folder, "DALBETEC_" + acas + ResultFile.Extension)));
            PostResult r = db.postAdapter.GetResult("Case1");
            Assert.NotNull(r);
            Assert.Equal(acas, r.AcasK);
            Assert.Equal((int)D_ANAL_TYPE._SLEM, r.nAnalType);
            Assert.Equal(3, r.aStep.Single().Node.Count);
        }

        [Fact]
        public void RunReportMakesTheReportFromResultsAndRunsNoAnalysis()
        {
            Assert.True(Program.OpenProject("FOUNDATION"));
            DBAdapter db = DBAdapter.GetDocPoint();
            PileMesh(db);
            Assert.True(db.stagAdapter.AddAcas(new T_ACAS_CS { strName = "Case2" }));
            uint acas = AcasKeys(db).Single();
            string folder = "";
            Assert.True(db.mainAdapter.GetDBPath(ref folder));
            string report = Path.Combine(folder, "DALBETEC_" + acas + "_report.txt");
            File.Delete(report);
            using (var main = new MainWindow())
            {
                main.Show();
                main.ExecuteCommand("RUNREPORT");
                Form dlg = MFormBase.FindFormByName("RUNANALYSISREPORT");
                Assert.NotNull(dlg);
                try
                {
                    // No analysis: no results to report on.
                    Assert.Contains(PressRun(dlg), l => l.EndsWith(TM._LS("IDS_CMD_RUN_NO_RESULT")));
                    Assert.Null(db.postAdapter.GetResult("Case2"));
                    Assert.False(File.Exists(report));
                    // The shared window switches to the analysis, then back to the report.
                    main.ExecuteCommand("RUNANALYSIS");
                    PressRun(dlg);
                    Assert.NotNull(db.postAdapter.GetResult("Case2"));
                    Assert.False(File.Exists(report));
                    main.ExecuteCommand("RUNREPORT");
                    Assert.Same(dlg, MFormBase.FindFormByName("RUNANALYSISREPORT"));
                    PressRun(dlg);
                }
                finally { dlg.Close(); }
            }
            Assert.Contains("STEP 1 1 - NODES 3 ELEMS 2 MAXDISP 0", File.ReadAllLines(report));
        }

        [Fact]
        public void ResultFromOtherCaseOptionsShowTheDefaultStartAndStepAfterScheduledMode()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            uint node = DBAdapter.GetDocPoint().meshAdapter.AddNode(0, 0, "M1");
            string dir = Path.Combine(Path.GetTempPath(), "GTS2D", "dynamic");
            Directory.CreateDirectory(dir);
            string model = Path.Combine(dir, "Quake.gtb");
            File.WriteAllText(model, "");
            File.WriteAllText(Path.Combine(dir, "Quake_1" + ResultFile.Extension), "CASE 2 Quake\nSTEP 1 1\nNODE " + node + " 0.25 -0.5\n");
            using (var main = new MainWindow())
            {
                main.Show();
                Driver.WhileOpen<CymeVio.ResultFromOtherCase>(() => main.ExecuteCommand("RESULTFROMOTHERCASE"), dlg =>
                {
                    PickFile(() => Find<Button>(dlg, "btnOpen").PerformClick(), model);
                    Driver.WhileOpen<CymeVio.ResultFromOtherCaseOptionDlg>(() => Find<Button>(dlg, "btnDynamic").PerformClick(), opt =>
                    {
                        Find<RadioButton>(opt, "rdoSchedule").Checked = true;
                        Find<Button>(opt, "btnOK").PerformClick();
                    });
                    // Back to automatic: the start 0.1 and step 0.001, as on a new dialog.
                    Driver.WhileOpen<CymeVio.ResultFromOtherCaseOptionDlg>(() => Find<Button>(dlg, "btnDynamic").PerformClick(), opt =>
                    {
                        Find<RadioButton>(opt, "rdoAuto").Checked = true;
                        Assert.Equal("0.1", Find<TextBox>(opt, "txtInitial").Text);
                        Assert.Equal("0.001", Find<TextBox>(opt, "txtIncrement").Text);
                    });
                });
            }
        }

        [Fact]
        public void SimulationStageShowsTheMeshSetsAgainWhenClosedOnALayerStage()
        {
            Assert.True(Program.OpenProject("CONSOLIDATION"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint a = PileMesh(db, "A"), b = PileMesh(db, "B"), layr = 0;
            Assert.True(db.geomAdapter.AddLayr("L1", true, 0, 0, ref layr));
            // S1 works on layers, S2 on mesh sets and activates A only.
            Assert.True(db.stagAdapter.AddStag(new T_STAG_D_CS { strName = "S1", nType = (uint)D_STAG._MODEL }));
            Assert.True(db.stagAdapter.AddStag(new T_STAG_D_CS { strName = "S2" }));
            var s2 = new T_STGM_D_CS(); s2.aActiveMeshD.Add(new T_STGM_MESH_CS { MeshK = a });
            Assert.True(db.stagAdapter.ReplaceStgm(db.stagAdapter.GetStagKey("S2"), s2));
            using (var main = new MainWindow())
            {
                main.Show();
                Driver.WhileOpen<CymeVio.SimulateConstructionStage>(() => main.ExecuteCommand("SIMULATIONSTAGE"), dlg =>
                {
                    Find<ComboBox>(dlg, "cmbStage").SelectedIndex = 1;
                    Assert.False(db.mainAdapter.IsVisibleMesh(b));
                    Find<ComboBox>(dlg, "cmbStage").SelectedIndex = 0;
                });
            }
            Assert.True(db.mainAdapter.IsVisibleMesh(a));
            Assert.True(db.mainAdapter.IsVisibleMesh(b));
            Assert.True(db.mainAdapter.IsVisibleLayr(layr));
        }

        [Fact]
        public void StageModelShowsTheLayersAgainWhenClosedOnAMeshStageAfterALayerStage()
        {
            Assert.True(Program.OpenProject("CONSOLIDATION"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint mesh = PileMesh(db), layr = 0;
            Assert.True(db.geomAdapter.AddLayr("L1", true, 0, 0, ref layr));
            // S1 is a solid design stage (on layers) activating none, S2 a stage on mesh sets.
            Assert.True(db.stagAdapter.AddStag(new T_STAG_D_CS { strName = "S1", nType = (uint)D_STAG_PURPOSE._SOLID_DESIGN }));
            Assert.True(db.stagAdapter.AddStag(new T_STAG_D_CS { strName = "S2" }));
            using (var main = new MainWindow())
            {
                main.Show();
                Driver.WhileOpen<CymeVio.StageActiveData>(() => main.ExecuteCommand("STAGEMODEL"), dlg =>
                {
                    Find<CheckBox>(dlg, "chkSimulation").Checked = true;
                    ComboBox stage = Find<ComboBox>(dlg, "cmbStage");
                    stage.SelectedIndex = 1;
                    stage.SelectedIndex = 0;
                    Assert.False(db.mainAdapter.IsVisibleLayr(layr));
                    stage.SelectedIndex = 1;
                });
            }
            Assert.True(db.mainAdapter.IsVisibleLayr(layr));
            Assert.True(db.mainAdapter.IsVisibleMesh(mesh));
        }
    }
}
