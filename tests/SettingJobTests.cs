/*
 * Drives the settings and attribute dialogs of the main window through their controls, then reads
 * the project database to check what each dialog stored or refused. A test opens a project for a
 * named module and fetches the shared adapter with DBAdapter.GetDocPoint. It seeds data where
 * needed (nodes, a small soil mesh, ground materials), shows a MainWindow and sends a command tag.
 * It acts on the dialog while Driver.WhileOpen or the Ui helpers keep it open. Afterwards it
 * compares the adapter's read-back structures with the typed values, or with a snapshot taken
 * before a refused entry. Tests that change files, the project path, post mode or the stored text
 * size undo this in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CymeVio;
using GTS2D_adp;
using MAF.UI.Forms.Grid;
using Syncfusion.Windows.Forms.Grid;
using MLib;
using gdbAdapter;
using Xunit;
using static GTS2D.Tests.Ui;

namespace GTS2D.Tests
{
    public class SettingJobTests
    {
        // A 2 x 2 quadrilateral mesh set "Soil" (four 2D elements).
        private static uint[] SoilElements(DBAdapter db, uint gmat = 0)
        {
            // The corners go in as separate x and y lists, so the mesh covers the square from
            // (0,0) to (2,-2), and each of the four elements is 1 by 1. Every element gets the
            // gmat key passed in, and the default of 0 leaves them without a material.
            Assert.True(db.meshAdapter.GridMesh(null, null, new List<double> { 0, 2, 2, 0 }, new List<double> { 0, 0, -2, -2 }, 0, 1, 1.0, 0, gmat, "Soil", true, false, false));
            // Callers index the result as elems[0], elems[1] and elems[2], so at least three
            // elements must come back.
            return ElemKeys(db);
        }

        /// <summary>
        /// Adds a ground material that carries only a name and returns its key, taken as the last
        /// one in the key list. This relies on the list ending with the newest material.
        /// </summary>
        private static uint AddGmat(DBAdapter db, string name)
        {
            Assert.True(db.attrAdapter.AddGmatBaseByModel(new List<T_GMAT_BASE_CS> { new T_GMAT_BASE_CS { strName = name } }));
            uint[] keys, models;
            // The second list is filled but not needed here.
            db.attrAdapter.GetGmatKeyList(out keys, out models);
            return keys.Last();
        }

        [Fact]
        public void ProjectInformationShowsTheModuleAndModelSize()
        {
            Assert.True(Program.OpenProject("SEEPAGE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            // Two nodes on one mesh set give the expected counts of 2 nodes and 1 mesh set.
            db.meshAdapter.AddNode(0, 0, "M1");
            db.meshAdapter.AddNode(1, 0, "M1");
            using (var main = new MainWindow())
            {
                main.Show();
                Driver.WhileOpen<ProjectInformation>(() => main.ExecuteCommand("PROJECTINFORMATION"), dlg =>
                {
                    // The dialog has a single text box. Each expected entry must match a whole
                    // line of it, in the form "label : value".
                    string[] lines = dlg.Controls.OfType<TextBox>().Single().Lines;
                    Assert.Contains(TM._LS("IDS_MODULE") + " : " + D_PGM_MODULE_TYPE._SEEPAGE, lines);
                    Assert.Contains(TM._LS("IDS_NODE") + " : 2", lines);
                    Assert.Contains(TM._LS("IDS_MESH_SET") + " : 1", lines);
                });
            }
        }

        [Fact]
        public void LanguageListsTheShippedLanguageAndClosesTheOpenWindowsOnOk()
        {
            // The dialog lists the language files beside the running program; the start ships them in its Resources.
            string shipped = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(Program).Assembly.Location), "../../../../start/bin/Debug/net48/Resources"));
            string here = Path.Combine(Application.StartupPath, "Resources");
            // made records whether this test created the Resources folder, so the finally block
            // deletes only a folder it made. Copies overwrite any files that are already there.
            bool made = !Directory.Exists(here);
            if (made) Directory.CreateDirectory(here);
            foreach (string f in Directory.GetFiles(shipped)) File.Copy(f, Path.Combine(here, Path.GetFileName(f)), true);
            try
            {
                Assert.True(Program.OpenProject("SLOPE"));
                using (var main = new MainWindow())
                {
                    main.Show();
                    // A MERGENODE window is opened first so that the test can show that OK in the
                    // language dialog closes it.
                    main.ExecuteCommand("MERGENODE");
                    Assert.NotNull(MFormBase.FindFormByName("MERGENODE"));
                    Driver.WhileOpen<LanguageSelect>(() => main.ExecuteCommand("LANGUAGE"), dlg =>
                    {
                        ComboBox languages = Find<ComboBox>(dlg, "cmbLanguage");
                        // Only the English entry is expected, since it is the one language
                        // shipped.
                        Assert.Equal(new object[] { TM._LS("IDS_CMD_LANGSEL_EN") }, languages.Items.Cast<object>().ToArray());
                        Find<Button>(dlg, "btnOK").PerformClick();
                    });
                    Assert.Null(MFormBase.FindFormByName("MERGENODE"));
                    Assert.Equal("en", TM.INSTANCE.Language);
                }
            }
            finally { if (made) Directory.Delete(here, true); }
        }

        [Fact]
        public void PreferenceStoresTypedTolerancesAndSolverPath()
        {
            Run<Preference>("FLIP", "PREFERENCE", dlg =>
            {
                // The tolerance panel's unit boxes are read in order. As the later asserts show,
                // box 0 maps to the duplicate tolerance and box 1 to the intersect tolerance.
                UnitText[] tol = All<UnitText>(All<PreferenceDataTolerances>(dlg).Single());
                tol[0].Text = "0.002";
                tol[1].Text = "0.003";
                Find<TextBox>(dlg, "txtFLIPDirectory").Text = "/opt/flip/flip.exe";
                Find<CheckBox>(dlg, "chkSolver64bit").Checked = true;
                // Zero messages on OK means the typed values passed validation.
                Assert.Equal(0, CountingMessages(() => Find<Button>(dlg, "btnOK").PerformClick()));
                Assert.Equal(DialogResult.OK, dlg.DialogResult);
            });
            DBAdapter db = DBAdapter.GetDocPoint();
            var p = new T_PREFERENCE_CS();
            db.mainAdapter.GetPreference(p);
            // Precision 9 compares to nine decimal places, which absorbs rounding from the unit
            // conversion.
            Assert.Equal(0.002, p.Data.dblDuplicateTolerance, 9);
            Assert.Equal(0.003, p.Data.dblIntersectTolerance, 9);
            Assert.Equal("/opt/flip/flip.exe", p.AnalOpt.strSolverPath);
            Assert.True(p.AnalOpt.bFlip64bit);
        }

        [Fact]
        public void PreferenceResetsTheTolerancesToTheirDefaultInACentimetreProject()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            using (var main = new MainWindow())
            {
                main.Show();
                Driver.WhileOpen<CymeVio.UnitSystem>(() => main.ExecuteCommand("UNITSYSTEM"), dlg =>
                {
                    // Switching to centimetres first makes the tolerance box show values in cm,
                    // while GetValue and the database stay in metres.
                    Find<RadioButton>(dlg, "rdoLengthCm").Checked = true;
                    Find<Button>(dlg, "btnOK").PerformClick();
                });
                // Both reset buttons are tried in turn, each in a fresh Preference dialog.
                foreach (string reset in new[] { "btnSetDefault", "btnDefaultAll" })
                    Driver.WhileOpen<Preference>(() => main.ExecuteCommand("PREFERENCE"), dlg =>
                    {
                        UnitText tol = All<UnitText>(All<PreferenceDataTolerances>(dlg).Single())[0];
                        // Brings the tolerance page to the front before the value is typed.
                        Find<TabControl>(dlg, "tabControl1").SelectedTab = Find<TabPage>(dlg, "tpDataTolerances");
                        // The typed 5 must be replaced by the reset, so a default that read back
                        // as 5 would fail the assert.
                        tol.Text = "5";
                        Find<Button>(dlg, reset).PerformClick();
                        Assert.Equal(1.0E-05, tol.GetValue(), 12); // shown in cm, read back in m
                        var p = new T_PREFERENCE_CS();
                        // The database is read while the dialog is still open and is then closed
                        // without OK. So the stored 1.0E-05 proves the reset button writes the
                        // default by itself.
                        db.mainAdapter.GetPreference(p);
                        Assert.Equal(1.0E-05, p.Data.dblDuplicateTolerance, 12);
                        dlg.Close();
                    });
            }
        }

        [Fact]
        public void PreferenceRefusesAToleranceNotAboveZero()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            var before = new T_PREFERENCE_CS();
            db.mainAdapter.GetPreference(before);
            using (var main = new MainWindow())
            {
                main.Show();
                Driver.WhileOpen<Preference>(() => main.ExecuteCommand("PREFERENCE"), dlg =>
                {
                    // A tolerance of 0 is not above zero, so OK must show one message and leave
                    // the dialog open.
                    All<UnitText>(All<PreferenceDataTolerances>(dlg).Single())[0].Text = "0";
                    Assert.Equal(1, CountingMessages(() => Find<Button>(dlg, "btnOK").PerformClick()));
                    Assert.True(dlg.Visible);
                });
            }
            // The stored duplicate tolerance must equal the snapshot taken before the dialog
            // opened, so nothing was written.
            var p = new T_PREFERENCE_CS();
            db.mainAdapter.GetPreference(p);
            Assert.Equal(before.Data.dblDuplicateTolerance, p.Data.dblDuplicateTolerance);
        }

        [Fact]
        public void PreferenceOnANewProjectIsAcceptedUntouched()
        {
            Run<Preference>("SLOPE", "PREFERENCE", dlg =>
            {
                // A new project's default values must pass the same validation without any edits.
                Assert.Equal(0, CountingMessages(() => Find<Button>(dlg, "btnOK").PerformClick()));
                Assert.Equal(DialogResult.OK, dlg.DialogResult);
            });
            var p = new T_PREFERENCE_CS();
            DBAdapter.GetDocPoint().mainAdapter.GetPreference(p);
            Assert.True(p.Data.dblDuplicateTolerance > 0 && p.Data.dblIntersectTolerance > 0);
        }

        [Fact]
        public void AnalysisOptionStoresTheSolverPage()
        {
            Run<PreferenceAnalOptForm>("TUNNEL", "ANALYSISOPTION", dlg =>
            {
                Find<TextBox>(dlg, "txtFLIPDirectory").Text = "/opt/solver.exe";
                Find<CheckBox>(dlg, "chkSolver64bit").Checked = true;
                // This dialog's OK button is found by its label text.
                ButtonByText(dlg, "IDS_OK").PerformClick();
                Assert.Equal(DialogResult.OK, dlg.DialogResult);
            });
            DBAdapter db = DBAdapter.GetDocPoint();
            var p = new T_PREFERENCE_CS();
            db.mainAdapter.GetPreference(p);
            Assert.Equal("/opt/solver.exe", p.AnalOpt.strSolverPath);
            Assert.True(p.AnalOpt.bFlip64bit);
        }

        [Fact]
        public void InitialParameterStoresGravityAndOptions()
        {
            Run<InitialParameterFLIP>("FLIP", "INITIALPARAMETER", dlg =>
            {
                Find<UnitText>(dlg, "txtGroundAcceleration").Text = "9.81";
                Find<CheckBox>(dlg, "chkReaction").Checked = true;
                Find<Button>(dlg, "btnOK").PerformClick();
                Assert.Equal(DialogResult.OK, dlg.DialogResult);
            });
            DBAdapter db = DBAdapter.GetDocPoint();
            var i = new T_INIP_CS();
            Assert.True(db.mainAdapter.GetInip(i));
            Assert.Equal(9.81, i.dGravity, 9);
            Assert.True(i.bReaction);
            // The slide limit box is not touched, so it must stay off after the other options are
            // stored.
            Assert.False(i.bSlideLimit);
        }

        [Fact]
        public void AssignGmatGivesTheTypedElementsTheMaterial()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint[] elems = SoilElements(db);
            uint clay = AddGmat(db, "Clay");
            using (var main = new MainWindow())
            {
                main.Show();
                Driver.WhileOpen<AssignGmatDlg>(() =>
                {
                    PositionEdit p = null;
                    MEditUnit m = null;
                    // The command goes straight to CommandHandler.OnCommand with no position or
                    // edit unit, instead of through ExecuteCommand.
                    CommandHandler.OnCommand(main, "ASSIGNGMAT", null, null, ref p, ref m, Point.Empty);
                }, dlg =>
                {
                    // Element keys are typed space-separated, as on the command line.
                    Find<TextBox>(dlg, "txtElems").Text = elems[0] + " " + elems[1];
                    ButtonByText(dlg, "IDS_OK").PerformClick();
                    Assert.Equal(DialogResult.OK, dlg.DialogResult);
                });
            }
            var e = new T_ELEM_CS();
            Assert.True(db.meshAdapter.GetElem(elems[1], e));
            // elems[1] was typed and now holds the Clay key. elems[2] was not typed and keeps key
            // 0 from SoilElements.
            Assert.Equal(clay, e.GmatK);
            Assert.True(db.meshAdapter.GetElem(elems[2], e));
            Assert.Equal(0u, e.GmatK);
        }

        [Fact]
        public void ViewPropertiesListsTheMaterialsInUse()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            // Unused is added first and assigned to nothing. Sand is then given to every soil
            // element, so only Sand is in use.
            AddGmat(db, "Unused");
            SoilElements(db, AddGmat(db, "Sand"));
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "VIEWPROPERTIES");
                try
                {
                    Assert.True(Find<RadioButton>(dlg, "rdoGmaa").Checked);
                    GridModel gm = All<ViewPropertiesGrid>(dlg).Single().GridManager.GetGridModel();
                    // Sand must be listed, and the next row must not hold the Unused material, so
                    // materials that no element uses stay off the grid.
                    Assert.Equal("Sand", gm[2, 3].CellValue);
                    Assert.Equal("2", Convert.ToString(gm[2, 2].CellValue));
                    Assert.NotEqual("Unused", Convert.ToString(gm[3, 3].CellValue));
                    // Element mode, shown on opening, is kept through a switch to structural properties and back.
                    Find<RadioButton>(dlg, "rdoSpra").PerformClick();
                    Find<RadioButton>(dlg, "rdoGmaa").PerformClick();
                    Assert.True(Find<RadioButton>(dlg, "rdoElem").Checked);
                }
                finally { dlg.Close(); }
            }
        }

        [Fact]
        public void DisplaySettingIsRefusedWhileViewPropertiesIsOpen()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "VIEWPROPERTIES");
                try
                {
                    // With View Properties open, the command must be answered with a refusal
                    // instead of opening the dialog.
                    main.CommandLine.Execute("DISPLAYSETTING");
                    Assert.Equal("DISPLAYSETTING: close the view properties first.", main.CommandLine.LastAnswer);
                }
                finally { dlg.Close(); }
                // Once View Properties is closed, the same command must open the Display Setting
                // dialog. The empty action just lets it close.
                Driver.WhileOpen<DisplaySetting>(() => main.CommandLine.Execute("DISPLAYSETTING"), d => { });
            }
        }

        [Fact]
        public void StructuralStiffnessShowsThePickedSectionAndStoresIt()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint[] elems = SoilElements(db);
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "STRUCTURALSTIFFNESS");
                try
                {
                    var pick = Find<SelectButton>(dlg, "btnSelectElements");
                    // The pick button starts checked. Turning it off and on again restarts
                    // selection, so the keys typed next on the command line are taken as the pick.
                    Assert.True(pick.Checked);
                    pick.Checked = false;
                    pick.Checked = true;
                    main.CommandLine.Execute(elems[0] + " " + elems[1]);
                    // Two picked 1 by 1 elements give an area of 1 + 1 = 2.0.
                    Assert.Equal(2.0, Find<UnitText>(dlg, "txtArea").GetValue(), 9);
                    Find<TextBox>(dlg, "txtName").Text = "Lining";
                    Assert.Equal(0, CountingMessages(() => Find<Button>(dlg, "btnOk").PerformClick()));
                    // A successful add shows no message and lists the new entry once.
                    Assert.Equal(1, Find<ListView>(dlg, "lstAttr").Items.Count);
                }
                finally { dlg.Close(); }
            }
            uint[] keys;
            db.attrAdapter.GetStffKeyList(out keys);
            var d = new T_STFF_CS();
            Assert.True(db.attrAdapter.GetStff(keys.Single(), d));
            Assert.Equal("Lining", d.strName);
            Assert.Equal(0u, d.nType);
            // The stored element keys are sorted before comparing, so the order in which they are
            // saved does not matter.
            Assert.Equal(new[] { elems[0], elems[1] }, d.aElemK.OrderBy(k => k));
        }

        [Fact]
        public void PropertyTableAddsATypedLinearSpring()
        {
            Run<FPropTable>("FLIP", "PROPERTYTABLE", dlg =>
            {
                var grid = Find<MIDASGridPreComponent>(dlg, "LSpringGrid");
                // Typing a name into column 2 of the last grid row adds a new linear spring.
                TypeCell(grid, grid.GridManager.GetRowCount(), 2, "Anchor");
            });
            DBAdapter db = DBAdapter.GetDocPoint();
            uint[] keys, types;
            db.attrAdapter.GetSproKeyList(out keys, out types);
            var b = new T_SPRO_D_CS();
            Assert.True(db.attrAdapter.GetSpro(keys.Single(), b));
            Assert.Equal("Anchor", b.strName);
            Assert.Equal((uint)D_SPRO_TYPE.SPRO_TYPE_LSPRING, b.nElemType);
            // Besides its base record, the spring must also have FLIP linear spring data stored
            // under the same key.
            Assert.True(db.attrAdapter.GetSproFlipLSpring(keys.Single(), new T_SPRO_FLIP_LSPRING_CS()));
        }

        [Fact]
        public void ImportGnpReadsTheResultOfAPickedFlipFolder()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint n = db.meshAdapter.AddNode(0, 0, "M1");
            string dir = Path.Combine(Path.GetTempPath(), "gts2d-gnp-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // The result file holds one case, one step and one node line that refers to the node
            // added above, so the import has something to attach to.
            File.WriteAllText(Path.Combine(dir, "quake.gres"), "CASE 1 Quake\nSTEP 1 0.0 Excavation\nNODE " + n + " 0.01 -0.02\n");
            string folder = "";
            // The project path is saved so that the finally block can restore it after the picker
            // has been redirected to the temp folder.
            Assert.True(db.mainAdapter.GetPathName(ref folder));
            db.mainAdapter.SetDBPath(dir); // the folder picker opens at the project folder
            int messages = 0;
            try
            {
                using (var main = new MainWindow())
                {
                    main.Show();
                    // Messages raised while the import runs are counted, and AnswerImport is
                    // handed to the helper to deal with them.
                    Driver.WhileOpen<ResultFileImport>(() => main.ExecuteCommand("IMPORTGNP"), dlg => messages = CountingMessages(() =>
                    {
                        Find<Button>(dlg, "btnAddFlip").PerformClick();
                        // The row added by the FLIP button must show the temp folder as its path.
                        Assert.Equal(dir, Find<ListView>(dlg, "lstResultFile").Items.Cast<ListViewItem>().Single().SubItems[ResultFileImport.ColID_PathName].Text);
                        Find<Button>(dlg, "btnOK").PerformClick();
                        Assert.Equal(DialogResult.OK, dlg.DialogResult);
                    }, AnswerImport));
                }
            }
            finally { db.mainAdapter.SetDBPath(folder); Directory.Delete(dir, true); }
            Assert.Equal(1, messages); // the notice that the folder has no unit system
            uint[] keys;
            // Exactly one result case is imported, and it is marked as a staged analysis.
            Assert.Equal(1, db.postAdapter.GetP1dcsKeyList(out keys));
            Assert.True(db.postAdapter.IsCsolStagAnal(keys[0]));
        }

        [Fact]
        public void ImportSwxTakesThePickedModelAndClosesTheOpenProject()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            string dir = Path.Combine(Path.GetTempPath(), "gts2d-swx-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // An empty .ssb file is enough for the picker and the import dialog to accept the
            // path.
            string model = Path.Combine(dir, "dam.ssb"), shown = null;
            // results starts true and shown starts null, so the asserts below also prove that the
            // import dialog was reached and read.
            bool results = true;
            File.WriteAllText(model, "");
            try
            {
                using (var main = new MainWindow())
                {
                    main.Show();
                    Answering(f =>
                    {
                        // The file picker opens with the dialog: type the model's path into it and open.
                        if (f.GetType().Name == "DialogForm")
                        {
                            // The path goes into the one empty plain ComboBox. Subclasses are
                            // excluded by the exact type check.
                            All<ComboBox>(f).Single(c => c.Text == "" && c.GetType() == typeof(ComboBox)).Text = model;
                            ((Button)f.AcceptButton).PerformClick();
                            return true;
                        }
                        var dlg = f as ImportSWXDlg;
                        // Forms the handler does not act on return false. The import dialog is
                        // handled only once its location box has been filled in.
                        if (dlg == null || Find<TextBox>(dlg, "txtFileLocation").Text == "") return false;
                        shown = Find<TextBox>(dlg, "txtFileLocation").Text;
                        results = Find<CheckBox>(dlg, "chkResultFileImport").Enabled;
                        Find<Button>(dlg, "btnOK").PerformClick();
                        return true;
                    }, () =>
                    {
                        PositionEdit p = null;
                        MEditUnit m = null;
                        CommandHandler.OnCommand(main, "IMPORTSWX", null, null, ref p, ref m, Point.Empty);
                    });
                }
            }
            finally { Directory.Delete(dir, true); }
            Assert.Equal(model, shown);
            Assert.False(results); // only .stb/.scb models carry results to import
            // After the import the project database is no longer connected, so the project that
            // was open has been closed.
            Assert.False(db.isConnectDB());
        }

        [Fact]
        public void InitialParameterUnitButtonSetsTheProjectUnitsAtOnce()
        {
            Assert.True(Program.OpenProject("FLIP"));
            DBAdapter db = DBAdapter.GetDocPoint();
            using (var main = new MainWindow())
            {
                main.Show();
                // Closed without OK: the unit system is written when its button is pressed.
                Driver.WhileOpen<InitialParameterFLIP>(() => main.ExecuteCommand("INITIALPARAMETER"), dlg => Find<Button>(dlg, "btnSIUnit").PerformClick());
            }
            var u = new D_UNIT_INDEX();
            Assert.True(db.mainAdapter.GetUnitIndexCurrent(ref u));
            Assert.Equal(D_UNITSYS_FORCE._INDEX_N, u.nBase_Force);
            Assert.Equal(D_UNITSYS_LENGTH._INDEX_MM, u.nBase_Length);
        }

        [Fact]
        public void AssignGmatRefusesNoMaterialAndNoElement()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint[] elems = SoilElements(db);
            AddGmat(db, "Clay");
            using (var main = new MainWindow())
            {
                main.Show();
                Driver.WhileOpen<AssignGmatDlg>(() =>
                {
                    PositionEdit p = null;
                    MEditUnit m = null;
                    CommandHandler.OnCommand(main, "ASSIGNGMAT", null, null, ref p, ref m, Point.Empty);
                }, dlg =>
                {
                    Button ok = ButtonByText(dlg, "IDS_OK");
                    ComboBox gmat = dlg.Controls.OfType<ComboBox>().Single();
                    // OK with no element and no material gives one message.
                    Assert.Equal(1, CountingMessages(ok.PerformClick)); // nothing picked
                    Find<TextBox>(dlg, "txtElems").Text = elems[0].ToString();
                    // Index 0 is the "none" entry, so a typed element with no material must still
                    // be refused.
                    gmat.SelectedIndex = 0; // none
                    Assert.Equal(1, CountingMessages(ok.PerformClick));
                    Assert.True(dlg.Visible);
                });
            }
            var e = new T_ELEM_CS();
            Assert.True(db.meshAdapter.GetElem(elems[0], e));
            // Neither refused attempt may change the element, which keeps material key 0.
            Assert.Equal(0u, e.GmatK);
        }

        [Fact]
        public void DrainPropertyRefusesAnEmptyOrTakenName()
        {
            Assert.True(Program.OpenProject("CONSOLIDATION"));
            DBAdapter db = DBAdapter.GetDocPoint();
            // A drain property named PVD is seeded so that adding the same name again counts as a
            // taken name.
            Assert.True(db.attrAdapter.AddDpro(db.attrAdapter.GetDproNewKey(), new T_DPRO_CS { strName = "PVD" }));
            using (var main = new MainWindow())
            {
                main.Show();
                Driver.WhileOpen<CymeVio.Model.Attributes.Drain_Property.DrainPropertyForm>(() => main.ExecuteCommand("DRAINPROPERTY"), dlg =>
                {
                    TextBox name = dlg.Controls.OfType<TextBox>().Single();
                    Button add = ButtonByText(dlg, "IDS_ADD");
                    // A name of spaces only is treated as empty and refused.
                    name.Text = "  ";
                    Assert.Equal(1, CountingMessages(add.PerformClick));
                    name.Text = "PVD";
                    Assert.Equal(1, CountingMessages(add.PerformClick));
                });
            }
            uint[] keys;
            // Only the seeded property remains after both refused adds.
            Assert.Equal(1, db.attrAdapter.GetDproKeyList(out keys));
        }

        [Fact]
        public void StructuralStiffnessRefusesNoPickAndABlankName()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint[] elems = SoilElements(db);
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "STRUCTURALSTIFFNESS");
                try
                {
                    Button add = Find<Button>(dlg, "btnOk");
                    Find<TextBox>(dlg, "txtName").Text = "Lining";
                    // A name without any picked element is refused with one message.
                    Assert.Equal(1, CountingMessages(add.PerformClick));
                    var pick = Find<SelectButton>(dlg, "btnSelectElements");
                    pick.Checked = false;
                    pick.Checked = true;
                    main.CommandLine.Execute(elems[0].ToString());
                    Find<TextBox>(dlg, "txtName").Text = " ";
                    // A picked element with a blank name is also refused.
                    Assert.Equal(1, CountingMessages(add.PerformClick));
                }
                finally { dlg.Close(); }
            }
            uint[] keys;
            // Neither refused add may store a stiffness.
            Assert.Equal(0, db.attrAdapter.GetStffKeyList(out keys));
        }

        [Fact]
        public void UnitSystemInFoundationPostModeKeepsTheStoredTimeUnit()
        {
            Assert.True(Program.OpenProject("FOUNDATION"));
            DBAdapter db = DBAdapter.GetDocPoint();
            using (var main = new MainWindow())
            {
                main.Show();
                Driver.WhileOpen<CymeVio.UnitSystem>(() => main.ExecuteCommand("UNITSYSTEM"), dlg =>
                {
                    Find<RadioButton>(dlg, "rdoTimeDay").Checked = true;
                    Find<Button>(dlg, "btnOK").PerformClick();
                });
                // Post mode is turned on directly on the adapter. The finally block turns it back
                // off so later tests start in pre mode.
                db.mainAdapter.PostMode = true;
                try
                {
                    Driver.WhileOpen<CymeVio.UnitSystem>(() => main.ExecuteCommand("UNITSYSTEM"), dlg =>
                    {
                        // In post mode the dialog must still show the stored day unit, and OK must
                        // not replace it.
                        Assert.True(Find<RadioButton>(dlg, "rdoTimeDay").Checked);
                        Find<Button>(dlg, "btnOK").PerformClick();
                    });
                }
                finally { db.mainAdapter.PostMode = false; }
            }
            var u = new D_UNIT_INDEX();
            Assert.True(db.mainAdapter.GetUnitIndexCurrent(ref u));
            Assert.Equal(D_UNITSYS_TIME._INDEX_DAY, u.nBase_Time);
        }
        [Fact]
        public void ViewPropertiesSettingStoresATypedFractionalSizeAsTheWholeNumberShown()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            decimal before = db.mainAdapter.ReadPropTextSize();
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "VIEWPROPERTIES");
                try
                {
                    // The settings dialog is opened from the View Properties button while View
                    // Properties stays open.
                    Driver.WhileOpen<ViewPropertiesSettingDlg>(() => Find<Button>(dlg, "btnViewPropSetting").PerformClick(), set =>
                    {
                        Find<NumericUpDown>(set, "nudIDtextSize").Text = "14.6";
                        Find<Button>(set, "btnOK").PerformClick();
                    });
                    // The typed 14.6 is stored as 15, the whole number the control shows.
                    Assert.Equal(15m, db.mainAdapter.ReadPropTextSize());
                }
                finally { dlg.Close(); db.mainAdapter.WritePropTextSize((uint)before); }
            }
        }
    }
}
