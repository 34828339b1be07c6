/*
 * UI-driven xunit tests that open a project for one analysis module, build or pick data, drive
 * that module's dialog for a command, and then read the document through DBAdapter to check what
 * the dialog stored. Each test calls Program.OpenProject before DBAdapter.GetDocPoint, so the
 * adapter it checks belongs to the freshly opened project. Picking follows one order throughout: a
 * dialog's select button is checked first, and only then are keys typed through
 * main.CommandLine.Execute, so the picked objects land in that dialog. Piles and ViscousBoundaryOn
 * hold the setup that several tests share.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;
using MLib;
using Xunit;
using static GTS2D.Tests.Ui;

namespace GTS2D.Tests
{
    public class JoinTests
    {
        /// <summary>
        /// Builds a vertical pile of three nodes at x 0 and y 0, -2 and -4, which gives two 1D
        /// elements, one between each pair of neighbouring nodes, as the callers' counts of 2 rely
        /// on.
        /// </summary>
        private static uint[] Piles(DBAdapter db)
        {
            var nodes = new System.Collections.Generic.List<uint> { db.meshAdapter.AddNode(0, 0, "M1"), db.meshAdapter.AddNode(0, -2, "M1"), db.meshAdapter.AddNode(0, -4, "M1") };
            // The list of nodes sets the order of the pile; the call must succeed or the test
            // stops here.
            Assert.True(db.meshAdapter.Add1DElemPile_FromNode(nodes, 0, "M1"));
            // Returns the key of every element in the document, so the callers see only the pile's
            // elements because they call this right after opening a project.
            return ElemKeys(db);
        }

        [Fact]
        public void JointElementInLiqcaMakesLiqcaJointsBetweenTypedNodes()
        {
            Assert.True(Program.OpenProject("LIQCA"));
            DBAdapter db = DBAdapter.GetDocPoint();
            // Property key 1 of joint type is what edtAttr refers to further down, and every joint
            // made must carry it.
            Assert.True(db.attrAdapter.AddSpro(1, new T_SPRO_D_CS { strName = "Joint", nElemType = (uint)D_SPRO_TYPE.SP_JC }));
            // Three nodes in a row at x 0, 2 and 4; picking all three gives two joints, one for
            // each gap between neighbours.
            uint a = db.meshAdapter.AddNode(0, 0, "M1"), b = db.meshAdapter.AddNode(2, 0, "M1"), c = db.meshAdapter.AddNode(4, 0, "M1");
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open<CymeVio.CreateJointLiqca>(main, "JOINTELEMENT");
                // The choice at index 2 joins picked nodes; the test depends on the position in
                // the list, not on its label.
                Find<ComboBox>(dlg, "cmbMethod").SelectedIndex = 2;
                Find<SelectButton>(dlg, "btnSelectObjects").Checked = true;
                main.CommandLine.Execute(a + " " + b + " " + c);
                Find<Control>(dlg, "edtAttr").Text = "1";
                Find<Button>(dlg, "btnApply").PerformClick();
                dlg.Close();
            }
            uint[] keys = ElemKeys(db);
            Assert.Equal(2, keys.Length);
            // Each element has to be a LIQCA joint with property 1, so a joint of another type or
            // one without a property fails here.
            foreach (uint k in keys)
            {
                var e = new T_ELEM_CS();
                Assert.True(db.meshAdapter.GetElem(k, e));
                Assert.Equal(T_ELEM_CS._D_ELEM_TYPE_1D_LIQC_JOINT, e.nType);
                Assert.Equal(1u, e.SproK);
            }
        }

        [Fact]
        public void InitialStressInLiqcaPutsTheTypedStressOnTypedElements()
        {
            Assert.True(Program.OpenProject("LIQCA"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint[] elems = Piles(db);
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open<CymeVio.LiqcaInitStress>(main, "INITIALSTRESS");
                // Typing a name that does not exist yet makes the dialog create that load set,
                // which OnlyLoadSet later finds by name.
                Find<Control>(dlg, "cmbLoadSet").Text = "Initial";
                Find<Control>(dlg, "txtSigX").Text = "-50";
                Find<SelectButton>(dlg, "btnSelectElements").Checked = true;
                main.CommandLine.Execute(string.Join(" ", elems));
                Accept(Find<Button>(dlg, "btnOK"));
            }
            uint set = OnlyLoadSet(db, "Initial");
            int n = 0;
            // One record for each of the two picked pile elements is expected in the set.
            Assert.True(db.loadAdapter.GetNumByLsetLins(set, ref n));
            Assert.Equal(2, n);
        }

        [Fact]
        public void ViscousBoundaryInLiqcaPutsTypedElementsInTheTypedBoundarySet()
        {
            Assert.True(Program.OpenProject("LIQCA"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint[] elems = Piles(db);
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = ViscousBoundaryOn(main, elems, "250");
                Find<Button>(dlg, "btnApply").PerformClick();
                dlg.Close();
            }
            // Typing Viscous in ViscousBoundaryOn creates this boundary set; its viscous boundary
            // count must match the two elements picked.
            uint set = OnlyBndrSet(db, "Viscous");
            int n = 0;
            Assert.True(db.bndrAdapter.GetNumByBsetVbud(set, ref n));
            Assert.Equal(2, n);
        }

        [Fact]
        public void SurfaceFluxInSeepagePutsTheFluxOnTypedFacesInTheTypedBoundarySet()
        {
            Assert.True(Program.OpenProject("SEEPAGE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            using (var main = new MainWindow())
            {
                main.Show();
                // The two triangles share the diagonal from 0,0 to 4,2 and together cover a 4 by 2
                // rectangle; they are picked below as keys 1 and 2.
                Surface(main, "0,0", "4,0", "4,2");
                Surface(main, "0,0", "4,2", "0,2");
                Form dlg = Open<CymeVio.SurfcaeFlux>(main, "SURFACEFLUX");
                Find<Control>(dlg, "cmbBndrSet").Text = "Rain";
                Find<Control>(dlg, "txtValue").Text = "0.2";
                // Index 1 of cmbType is the choice the test relies on to apply the flux to the
                // picked surfaces.
                Find<ComboBox>(dlg, "cmbType").SelectedIndex = 1;
                Find<SelectButton>(dlg, "btnSelectObjects").Checked = true;
                main.CommandLine.Execute("1 2");
                Find<Button>(dlg, "btnApply").PerformClick();
                dlg.Close();
            }
            uint set = OnlyBndrSet(db, "Rain");
            int n = 0, t = 0;
            // Only the second count is checked: two faces, one for each picked surface.
            Assert.True(db.bndrAdapter.GetNumByBsetSffl(set, ref n, ref t));
            Assert.Equal(2, t);
        }

        [Fact]
        public void ImportGnpInLiqcaImportsTheResultOfThePickedFolder()
        {
            Assert.True(Program.OpenProject("LIQCA"));
            DBAdapter db = DBAdapter.GetDocPoint();
            // A unique folder under the temp path keeps runs from reading result files left behind
            // by another run.
            string dir = Path.Combine(Path.GetTempPath(), "GTS2D", "liqca-" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // One result file with one step is enough for the import to find a case in the folder.
            new ResultFile { CaseName = "Quake", AnalType = 1, Steps = { new ResultFile.Step { ID = 1 } } }.Write(Path.Combine(dir, "quake" + ResultFile.Extension));
            db.mainAdapter.SetRegLiqcaResFileRecentPath(dir); // the folder picker opens at the last LIQCA folder
            // Post mode is switched on because the import command is run from it.
            db.mainAdapter.PostMode = true;
            int messages = 0;
            using (var main = new MainWindow())
            {
                main.Show();
                // WhileOpen runs the command and acts on the dialog while it is open;
                // CountingMessages counts the message boxes raised during that action, and
                // AnswerImport answers each of them.
                Driver.WhileOpen<CymeVio.ResultFileImportLiqca>(() => main.ExecuteCommand("IMPORTGNP"), dlg => messages = CountingMessages(() =>
                {
                    Find<RadioButton>(dlg, "rdoDynamic").Checked = true;
                    Find<Button>(dlg, "btnAddLiqca").PerformClick();
                    // Adding a LIQCA folder must list exactly one row, whose path column holds the
                    // folder chosen through the recent path.
                    Assert.Equal(dir, Find<ListView>(dlg, "lstResultFile").Items.Cast<ListViewItem>().Single().SubItems[CymeVio.ResultFileImportLiqca.ColID_PathName].Text);
                    Find<Button>(dlg, "btnOK").PerformClick();
                    Assert.Equal(DialogResult.OK, dlg.DialogResult);
                }, AnswerImport));
            }
            Assert.Equal(1, messages); // the notice that the folder has no unit system
            uint[] results;
            // One imported result case is expected, matching the single file written above.
            Assert.Equal(1, db.postAdapter.GetP1dcsKeyList(out results));
        }

        [Fact]
        public void SeeElementDetailShowsAPickedPileAsA1DElementOnly()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint[] elems = Piles(db);
            using (var main = new MainWindow())
            {
                main.Show();
                main.ExecuteCommand("SEEELEMENTDETAIL");
                // The form is looked up by name because the command shows it without Open, and its
                // type is then checked.
                Form dlg = MFormBase.FindFormByName("SeeElementDetail");
                Assert.IsType<CymeVio.SeeElementDetailForm>(dlg);
                // Before any pick the 2D page is still enabled, so the later disabled state comes
                // from picking the pile element.
                Assert.True(Find<CheckBox>(dlg, "chk2DInfo").Enabled);
                Find<SelectButton>(dlg, "btnSelectElement").Checked = true;
                main.CommandLine.Execute(elems[0].ToString());
                // After a 1D element is picked, the 2D page is both unchecked and disabled and
                // only the 1D page stays checked.
                Assert.False(Find<CheckBox>(dlg, "chk2DInfo").Checked);
                Assert.False(Find<CheckBox>(dlg, "chk2DInfo").Enabled);
                Assert.True(Find<CheckBox>(dlg, "chk1DInfo").Checked);
                dlg.Close();
            }
        }
        [Fact]
        public void SoilFlukMaterialInSoilFlukStoresTheLayerAndModulusOfItsPage()
        {
            // Run opens the SOILFLUK project and the command's dialog, with the type as given, and
            // runs the action on it.
            Run<CymeVio.SGroundMaterial>("SOILFLUK", "SOLIFLUKMATERIAL", dlg =>
            {
                // The second text box in control order is the name box, as the stored name of Fill
                // confirms.
                TextBox[] boxes = All<TextBox>(dlg);
                boxes[1].Text = "Fill";
                Find<ComboBox>(dlg, "cmbLayr").SelectedIndex = 1;
                // With layer index 1 chosen, the residual strength box must be disabled.
                Assert.False(Find<Control>(dlg, "txtTauR").Enabled);
                Find<Control>(dlg, "txtE").Text = "5000";
                Find<Control>(dlg, "txtWD").Text = "18";
                ButtonByText(dlg, "IDS_ADD").PerformClick();
            });
            DBAdapter db = DBAdapter.GetDocPoint();
            var b = new T_GMAT_BASE_CS();
            var d = new T_GMAT_MODEL_SOLIFLUK_CS();
            // The first material added in a new project is read back as key 1.
            Assert.True(db.attrAdapter.GetGmatSoliFluk(1, b, d));
            Assert.Equal("Fill", b.strName);
            Assert.Equal(1, d.nLayr);
            Assert.Equal(5000, d.dE, 6);
            Assert.Equal(18, b.dWeightDensity, 6);
        }

        [Fact]
        public void PropertyTableInDynamicAddsATypedEquivalentLinearMaterial()
        {
            Run<CymeVio.EqlnPropTable>("DYNAMIC", "PROPERTYTABLE", dlg =>
            {
                var grid = Find<MAF.UI.Forms.Grid.MIDASGridPreComponent>(dlg, "EqlnGrid");
                // The row count is the index of the empty row after the last one, so typing there
                // adds a new material.
                int row = grid.GridManager.GetRowCount();
                // Column 2 holds the name and column 3 the shear modulus, as the asserts on the
                // stored record show.
                TypeCell(grid, row, 2, "Gravel");
                TypeCell(grid, row, 3, "80000");
            });
            DBAdapter db = DBAdapter.GetDocPoint();
            uint[] keys, models;
            db.attrAdapter.GetGmatKeyList(out keys, out models);
            var b = new T_GMAT_BASE_CS();
            var e = new T_GMAT_MODEL_EQLN_CS();
            // Single fails unless the table made exactly one material.
            Assert.True(db.attrAdapter.GetGmatEqln(keys.Single(), b, e));
            Assert.Equal("Gravel", b.strName);
            Assert.Equal(80000, e.dShearModulus, 6);
        }
        [Fact]
        public void GroundMaterialDatabaseAssignsTheCheckedRowsOfAProjectDatabase()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            string dir = Path.Combine(Path.GetTempPath(), "GTS2D", "gmat-db-" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // A comment line and a unit line come before two data rows; the grid must show only
            // the two data rows.
            File.WriteAllText(Path.Combine(dir, "Soils.gdb"), "// name, E, gamma, gamma sat, nu, c, phi\n**Unit, kN, m\nSand,30000,18,19,0.3,0,35\nClay,10000,17,18,0.35,20,0\n");
            // Pointing the database path at the temp folder makes the database dialog list
            // Soils.gdb as its only entry.
            db.mainAdapter.SetDBPath(dir);
            using (var main = new MainWindow())
            {
                main.Show();
                Driver.WhileOpen<CymeVio.GroundMaterial>(() => main.ExecuteCommand("GROUNDMATERIAL"), dlg =>
                    Driver.WhileOpen<CymeVio.GroundMaterialDB>(() => ButtonByText(dlg, "IDS_CMD_GROUNDMATERIAL_DATABASE").PerformClick(), dbDlg =>
                    {
                        Assert.Equal("Soils", Find<ComboBox>(dbDlg, "cmbDBList").Text);
                        var rowTitles = All<CymeVio.GroundMaterialDBGrid>(dbDlg).Single().GridManager;
                        Assert.Equal(new[] { "1", "2" }, new[] { rowTitles.GetCellText(1, 0), rowTitles.GetCellText(2, 0) });
                        // The model type offered by default must be Mohr-Coulomb, and every
                        // assigned material must carry that model.
                        Assert.Equal(CAttrAdapter.GetGmatType((int)D_GMAT_MODEL._MOHRC), Find<Control>(dbDlg, "cmbModelType").Text);
                        Find<Button>(dbDlg, "btnSelectAll").PerformClick();
                        Find<Button>(dbDlg, "btnAssign").PerformClick();
                        // The database dialog closes with OK only when the assignment went
                        // through.
                        Assert.Equal(DialogResult.OK, dbDlg.DialogResult);
                    }));
            }
            db.mainAdapter.SetDBPath(null); // back to the program's own project folder
            uint[] keys, models;
            db.attrAdapter.GetGmatKeyList(out keys, out models);
            var names = keys.Select(k => { var b = new T_GMAT_BASE_CS(); Assert.True(db.attrAdapter.GetGmatBase(k, b)); return b; }).ToList();
            // The names are sorted before comparing because the order of the key list is not what
            // the test checks.
            Assert.Equal(new[] { "Clay", "Sand" }, names.Select(b => b.strName).OrderBy(n => n));
            // The second column of the file, 30000 for Sand, is stored as the elasticity.
            Assert.Equal(30000, names.Single(b => b.strName == "Sand").dElasticity, 6);
            Assert.All(models, m => Assert.Equal((uint)D_GMAT_MODEL._MOHRC, m));
        }
        [Fact]
        public void TwinsOpenOnlyInTheirOwnModuleAndTheSiblingsElsewhere()
        {
            // FLIP opens its own joint, viscous boundary and surface flux dialogs for commands
            // that other modules map to different dialogs.
            Assert.True(Program.OpenProject("FLIP"));
            using (var main = new MainWindow())
            {
                main.Show();
                Open<CymeVio.CreateJointFlip>(main, "JOINTELEMENT").Close();
                Open<CymeVio.CreateViscousBoundary>(main, "VISCOUSBOUNDARYELEMENT").Close();
                Open<CymeVio.FLIPSurfcaeFlux>(main, "SURFACEFLUX").Close();
            }
            Assert.True(Program.OpenProject("CONSOLIDATION"));
            using (var main = new MainWindow())
            {
                main.Show();
                // CONSOLIDATION opens the general initial stress dialog, not the LIQCA one.
                Open<CymeVio.InitialStress>(main, "INITIALSTRESS").Close();
            }
            Run<CymeVio.SGroundMaterial>("SOILDESIGN", "SOLIFLUKMATERIAL", dlg =>
            {
                // In SOILDESIGN the material dialog has no layer box and one common parameter
                // grid, unlike the SOILFLUK page.
                Assert.Empty(dlg.Controls.Find("cmbLayr", true));
                Assert.Single(All<CymeVio.SGMCommonParamGrid>(dlg));
            });
        }

        [Fact]
        public void JoinedDialogsRefuseAnEmptyChoice()
        {
            Assert.True(Program.OpenProject("LIQCA"));
            DBAdapter db = DBAdapter.GetDocPoint();
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open<CymeVio.VBoundLiqca>(main, "VISCOUSBOUNDARYELEMENT");
                Find<Control>(dlg, "cmbBndrSet").Text = "Viscous";
                // A set name with no picked elements must raise a message, and no boundary set may
                // be created.
                Assert.True(PressExpectingMessage(Find<Button>(dlg, "btnApply")));
                dlg.Close();
            }
            uint[] sets;
            Assert.Equal(0, db.bndrAdapter.GetBsetKeyList(out sets));

            Assert.True(Program.OpenProject("SLOPE"));
            db = DBAdapter.GetDocPoint();
            string dir = Path.Combine(Path.GetTempPath(), "GTS2D", "gmat-db-" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // A single data row without comment or unit lines, so the grid still has one row to
            // deselect.
            File.WriteAllText(Path.Combine(dir, "Soils.gdb"), "Sand,30000,18,19,0.3,0,35\n");
            db.mainAdapter.SetDBPath(dir);
            using (var main = new MainWindow())
            {
                main.Show();
                Driver.WhileOpen<CymeVio.GroundMaterial>(() => main.ExecuteCommand("GROUNDMATERIAL"), dlg =>
                    Driver.WhileOpen<CymeVio.GroundMaterialDB>(() => ButtonByText(dlg, "IDS_CMD_GROUNDMATERIAL_DATABASE").PerformClick(), dbDlg =>
                    {
                        // Deselecting all leaves an empty choice, so Assign must warn and keep the
                        // dialog open.
                        Find<Button>(dbDlg, "btnDeselect").PerformClick();
                        Assert.True(PressExpectingMessage(Find<Button>(dbDlg, "btnAssign")));
                        Assert.True(dbDlg.Visible);
                    }));
            }
            db.mainAdapter.SetDBPath(null);
            uint[] keys, models;
            // No material may reach the project after the refused assignment.
            Assert.Equal(0, db.attrAdapter.GetGmatKeyList(out keys, out models));
        }

        [Fact]
        public void ViscousBoundaryInLiqcaRefusesAVelocityThatIsNoNumber()
        {
            Assert.True(Program.OpenProject("LIQCA"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint[] elems = Piles(db);
            using (var main = new MainWindow())
            {
                main.Show();
                // A velocity of abc must raise a message when applied, and no boundary set may be
                // stored.
                Form dlg = ViscousBoundaryOn(main, elems, "abc");
                Assert.True(PressExpectingMessage(Find<Button>(dlg, "btnApply")));
                dlg.Close();
            }
            uint[] sets;
            Assert.Equal(0, db.bndrAdapter.GetBsetKeyList(out sets));
        }

        /// <summary>VISCOUSBOUNDARYELEMENT in set Viscous, direct input with the typed Vs, the elements picked.</summary>
        static Form ViscousBoundaryOn(MainWindow main, uint[] elems, string vs)
        {
            Form dlg = Open<CymeVio.VBoundLiqca>(main, "VISCOUSBOUNDARYELEMENT");
            Find<Control>(dlg, "cmbBndrSet").Text = "Viscous";
            // Index 1 of the type list and the first input radio button set direct input of Vs, as
            // the summary above names it.
            Find<ComboBox>(dlg, "cmbType").SelectedIndex = 1;
            Find<RadioButton>(dlg, "radioInput1").Checked = true;
            Find<Control>(dlg, "edtVs").Text = vs;
            Find<SelectButton>(dlg, "btnSelectObjects").Checked = true;
            // The pick is made last and Apply is left to the caller, so each test chooses whether
            // to apply or to expect a refusal.
            main.CommandLine.Execute(string.Join(" ", elems));
            return dlg;
        }
    }
}
