/*
 * Runs the GroundMaterial dialog in several project modules. It types the ID and name, picks a
 * material model from the model combo box, writes grid cells and presses Add. It then checks the
 * records stored through attrAdapter, the values shown when a material is reopened by key through
 * "GROUNDMATERIAL n", the lines written to a solver input file, and a material library saved and
 * read back under a culture with a comma decimal separator. Each test opens its project first and
 * then works on the document returned by DBAdapter.GetDocPoint.
 */
using System.Linq;
using System.Windows.Forms;
using CymeVio;
using gdbAdapter;
using GTS2D_adp;
using Xunit;
using static GTS2D.Tests.Ui;

namespace GTS2D.Tests
{
    public class GroundMaterialJobTests
    {
        // Types the ID, the name and the permeabilities (Kh, Kv: the seepage grid's first two rows), then Add.
        private static void AddWithPermeability(GroundMaterial dlg, string id, string kh, string kv)
        {
            // Only the dialog's direct child text boxes are taken, in Controls order. The first
            // takes the ID and the second the name.
            TextBox[] boxes = dlg.Controls.OfType<TextBox>().ToArray();
            boxes[0].Text = id;
            boxes[1].Text = "Silt";
            GMSeepageParamGrid grid = All<GMSeepageParamGrid>(dlg).Single();
            TypeCell(grid, 1, 2, kh);
            TypeCell(grid, 2, 2, kv);
            ButtonByText(dlg, "IDS_ADD").PerformClick();
        }

        [Fact]
        public void GroundMaterialKeepsTheSeepageParametersOfASeepageOrConsolidationMaterial()
        {
            // Each module opens its own project, so key 3 is free in both.
            foreach (string module in new[] { "SEEPAGE", "CONSOLIDATION" })
            {
                Assert.True(Program.OpenProject(module));
                using (var main = new MainWindow())
                {
                    main.Show();
                    Driver.WhileOpen<GroundMaterial>(() => main.ExecuteCommand("GROUNDMATERIAL"), dlg => AddWithPermeability(dlg, "3", "0.002", "0.0005"));
                    DBAdapter db = DBAdapter.GetDocPoint();
                    var b = new T_GMAT_BASE_CS();
                    Assert.True(db.attrAdapter.GetGmatBase(3, b));
                    // Nine decimal places, since at six the small permeabilities would be compared
                    // only coarsely.
                    Assert.Equal(0.002, b.dPermeabilityCoefX, 9);
                    Assert.Equal(0.0005, b.dPermeabilityCoefZ, 9);
                    // Reopening with key 3 must show the stored Kh in row 1's value cell.
                    Driver.WhileOpen<GroundMaterial>(() => main.ExecuteCommand("GROUNDMATERIAL 3"), dlg =>
                        Assert.Equal(0.002, (double)All<GMSeepageParamGrid>(dlg).Single().Model[1, 2].CellValue, 9));
                }
            }
        }

        // GROUNDMATERIAL (SLOPE): Mohr-Coulomb reached from the elastic model through Tresca (whose layout disables
        // row 3's value cell) has its own layout's enabled reference height cell, and stores the height typed there.
        [Fact]
        public void GroundMaterialMohrCoulombReachedThroughTrescaStoresTheReferenceHeight()
        {
            Run<GroundMaterial>("SLOPE", "GROUNDMATERIAL", dlg =>
            {
                All<TextBox>(dlg)[1].Text = "Clay";
                ComboBox models = All<ComboBox>(dlg).Single(c => c.Items.Contains(CAttrAdapter.GetGmatType((int)D_GMAT_MODEL._MOHRC)));
                // The order matters: elastic, then Tresca, then Mohr-Coulomb. Row 3's value cell,
                // which Tresca's layout disables, must be enabled after the last switch.
                foreach (D_GMAT_MODEL m in new[] { D_GMAT_MODEL._ELAST, D_GMAT_MODEL._TRESC, D_GMAT_MODEL._MOHRC })
                    models.SelectedItem = CAttrAdapter.GetGmatType((int)m);
                var grid = All<GMFEMParamGrid>(dlg).Single();
                Assert.True(grid.Model[3, 2].Enabled);
                TypeCell(grid, 3, 2, "4.5"); // reference height
                Assert.False(PressExpectingMessage(ButtonByText(dlg, "IDS_ADD")));
            });
            var d = new T_GMAT_MODEL_MOHRC_CS();
            Assert.True(DBAdapter.GetDocPoint().attrAdapter.GetGmatModel(1, new T_GMAT_BASE_CS(), d));
            Assert.Equal(4.5, d.dRefHeight, 6);
        }

        // GROUNDMATERIAL (SLOPE): an elastic material added with its E increment cell or its reference height cell
        // cleared is stored, with the other value as typed.
        [Fact]
        public void GroundMaterialElasticAddsWithAClearedIncrementOrReferenceHeight()
        {
            // The first material leaves the increment empty and types 4.5 as the height. The
            // second types 150 and leaves the height empty.
            string[][] cells = { new[] { "", "4.5" }, new[] { "150", "" } };
            Run<GroundMaterial>("SLOPE", "GROUNDMATERIAL", dlg =>
            {
                for (int m = 0; m < 2; m++)
                {
                    // IDs 1 and 2 are typed explicitly, and the two records are read back with
                    // those keys.
                    All<TextBox>(dlg)[0].Text = (m + 1).ToString();
                    All<TextBox>(dlg)[1].Text = "Clay" + (m + 1);
                    All<ComboBox>(dlg).Single(c => c.Items.Contains(CAttrAdapter.GetGmatType((int)D_GMAT_MODEL._ELAST))).SelectedItem = CAttrAdapter.GetGmatType((int)D_GMAT_MODEL._ELAST);
                    var grid = All<GMFEMParamGrid>(dlg).Single();
                    TypeCell(grid, 1, 2, cells[m][0]); // increment of E with depth
                    TypeCell(grid, 2, 2, cells[m][1]); // reference height
                    Assert.False(PressExpectingMessage(ButtonByText(dlg, "IDS_ADD")));
                }
            });
            var d = new T_GMAT_MODEL_ELAST_CS();
            Assert.True(DBAdapter.GetDocPoint().attrAdapter.GetGmatModel(1, new T_GMAT_BASE_CS(), d));
            Assert.Equal(4.5, d.dRefHeight, 6);
            // The same struct is filled again for the second material. Only the value typed for it
            // is checked.
            Assert.True(DBAdapter.GetDocPoint().attrAdapter.GetGmatModel(2, new T_GMAT_BASE_CS(), d));
            Assert.Equal(150, d.dIncElasticity, 6);
        }

        // GROUNDMATERIAL (CONSOLIDATION): ticking the user pc box of a Cam-clay material (row 6) opens its pc cell
        // for typing, and the pc typed there is stored.
        [Fact]
        public void GroundMaterialCamClayTakesThePcOnceItsBoxIsTicked()
        {
            Run<GroundMaterial>("CONSOLIDATION", "GROUNDMATERIAL", dlg =>
            {
                All<TextBox>(dlg)[1].Text = "Clay";
                All<ComboBox>(dlg).Single(c => c.Items.Contains(CAttrAdapter.GetGmatType((int)D_GMAT_MODEL._CCLAY))).SelectedItem = CAttrAdapter.GetGmatType((int)D_GMAT_MODEL._CCLAY);
                var grid = All<GMFEMParamGrid>(dlg).Single();
                // Ticking row 6's box in column 1 is what lets its column 2 take the pc.
                GridInputJobTests.Press(grid, 6, 1, Keys.Space); // user pc
                TypeCell(grid, 6, 2, "150");
                Assert.False(PressExpectingMessage(ButtonByText(dlg, "IDS_ADD")));
            });
            var d = new T_GMAT_MODEL_CCLAY_CS();
            Assert.True(DBAdapter.GetDocPoint().attrAdapter.GetGmatModel(1, new T_GMAT_BASE_CS(), d));
            Assert.True(d.bUserPc);
            Assert.Equal(150, d.dPc, 6);
        }

        // GROUNDMATERIAL (SLOPE, lengths in cm): the Karibe SOHTP auto-calculation takes the drainage length typed in cm
        // as it is, so H = 200 cm gives the initial volume strain ratio of H = 2 m.
        [Fact]
        public void GroundMaterialSohtpKaribeTakesTheDrainageLengthInTheCurrentUnit()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            using (var main = new MainWindow())
            {
                main.Show();
                Driver.WhileOpen<CymeVio.UnitSystem>(() => main.ExecuteCommand("UNITSYSTEM"), dlg =>
                {
                    // The length unit is switched to centimetres before the material dialog opens,
                    // so H is typed in cm.
                    Find<RadioButton>(dlg, "rdoLengthCm").Checked = true;
                    Find<Button>(dlg, "btnOK").PerformClick();
                });
                Driver.WhileOpen<GroundMaterial>(() => main.ExecuteCommand("GROUNDMATERIAL"), dlg =>
                {
                    All<TextBox>(dlg)[1].Text = "Clay";
                    All<ComboBox>(dlg).Single(c => c.Items.Contains(CAttrAdapter.GetGmatType((int)D_GMAT_MODEL._SOHTP))).SelectedItem = CAttrAdapter.GetGmatType((int)D_GMAT_MODEL._SOHTP);
                    var grid = All<GMFEMParamGrid>(dlg).Single();
                    GridInputJobTests.Press(grid, 1, 1, Keys.Space); // auto calculation, Karibe
                    TypeCell(grid, 3, 2, "20");  // IP
                    TypeCell(grid, 7, 2, "200"); // H, cm
                    Assert.False(PressExpectingMessage(ButtonByText(dlg, "IDS_ADD")));
                });
            }
            var d = new T_GMAT_MODEL_SOHTA_CS();
            Assert.True(DBAdapter.GetDocPoint().attrAdapter.GetGmatModel(1, new T_GMAT_BASE_CS(), d));
            // cv for IP 20: -0.025 × 20 - 0.25 is -0.75, so cv is 10^-0.75, about 0.178.
            double cv = System.Math.Pow(10, -0.025 * 20 - 0.25);
            // The stored ratio must match this expression with H taken as 200, squared to 40000,
            // to within 0.1 percent either way.
            Assert.InRange(d.dInitVolModR / (d.d2DDCoeff * cv / (200 * 200 * 0.848)), 0.999, 1.001);
        }

        // GROUNDMATERIAL (TUNNEL): a Tresca and a Hoek-Brown material added one after the other take E, ν, γt and γsat
        // typed in the general grid (rows 1, 2, 4, 5); each reopens with its own, and the solver input holds them.
        [Fact]
        public void GroundMaterialTrescaAndHoekBrownKeepTheirOwnGeneralParameters()
        {
            // models, values and rows are paired by index. Material m takes models[m], and row
            // rows[r] takes values[m][r].
            D_GMAT_MODEL[] models = { D_GMAT_MODEL._TRESC, D_GMAT_MODEL._HSOIL };
            string[][] values = { new[] { "31000", "0.31", "18.5", "19.5" }, new[] { "42000", "0.22", "24.5", "25.5" } };
            int[] rows = { 1, 2, 4, 5 };
            Assert.True(Program.OpenProject("TUNNEL"));
            DBAdapter db = DBAdapter.GetDocPoint();
            using (var main = new MainWindow())
            {
                main.Show();
                Driver.WhileOpen<GroundMaterial>(() => main.ExecuteCommand("GROUNDMATERIAL"), dlg =>
                {
                    for (int m = 0; m < 2; m++)
                    {
                        All<TextBox>(dlg)[0].Text = (m + 1).ToString();
                        All<TextBox>(dlg)[1].Text = "Soil" + (m + 1);
                        All<ComboBox>(dlg).Single(c => c.Items.Contains(CAttrAdapter.GetGmatType((int)models[m]))).SelectedItem = CAttrAdapter.GetGmatType((int)models[m]);
                        for (int r = 0; r < 4; r++) TypeCell(All<GMCommonParamGrid>(dlg).Single(), rows[r], 2, values[m][r]);
                        Assert.False(PressExpectingMessage(ButtonByText(dlg, "IDS_ADD")));
                    }
                });
                for (int m = 0; m < 2; m++)
                    Driver.WhileOpen<GroundMaterial>(() => main.ExecuteCommand("GROUNDMATERIAL " + (m + 1)), dlg =>
                        Assert.Equal(values[m], rows.Select(r => ((double)All<GMCommonParamGrid>(dlg).Single().Model[r, 2].CellValue).ToString(System.Globalization.CultureInfo.InvariantCulture))));
                // An analysis case is added so that the run has something to write. GetAcasKeyList
                // must then return exactly one key, or Single throws.
                Assert.True(db.stagAdapter.AddAcas(new T_ACAS_CS { strName = "Case1" }));
                AnalysisJobTests.RunThenPostMode(main);
            }
            uint[] acas;
            db.stagAdapter.GetAcasKeyList(out acas);
            string folder = "";
            Assert.True(db.mainAdapter.GetDBPath(ref folder));
            // The input file is found in the project's folder under a name built from the case
            // key.
            string[] input = System.IO.File.ReadAllLines(System.IO.Path.Combine(folder, "DALBETEC_" + acas.Single() + ".txt"));
            for (int m = 0; m < 2; m++)
                Assert.Contains(input, l => l.Contains("strName=\"Soil" + (m + 1) + "\"") && l.Contains(" dElasticity=" + values[m][0] + " ")
                    && l.Contains(" dPoissonRatio=" + values[m][1] + " ") && l.Contains(" dWeightDensity=" + values[m][2] + " ") && l.Contains(" dSaturatedWDensity=" + values[m][3] + " "));
        }
        [Fact]
        public void GroundMaterialDatabaseSavedUnderACommaDecimalCultureReadsBackEveryRow()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            // A GUID in "N" format gives a fresh folder for each run, so no earlier library is
            // picked up.
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "GTS2D", "gmat-db-" + System.Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(dir);
            // A unit header line is followed by two rows. 0.35 appears only in Clay's row, the
            // second data row.
            System.IO.File.WriteAllText(System.IO.Path.Combine(dir, "Soils.gdb"), "**Unit, kN, m\nSand,30000,18,19,0.3,0,35\nClay,10000,17,18,0.35,20,0\n");
            db.mainAdapter.SetDBPath(dir);
            // The thread culture is saved here so that the finally block can put it back.
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                using (var main = new MainWindow())
                {
                    main.Show();
                    Driver.WhileOpen<GroundMaterial>(() => main.ExecuteCommand("GROUNDMATERIAL"), dlg =>
                        Driver.WhileOpen<GroundMaterialDB>(() => ButtonByText(dlg, "IDS_CMD_GROUNDMATERIAL_DATABASE").PerformClick(), dbDlg =>
                        {
                            // The culture is switched just before Save and stays switched for the
                            // read-back. Under de-DE the decimal separator is a comma.
                            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                            Find<Button>(dbDlg, "btnSave").PerformClick();
                            Find<Button>(dbDlg, "btnInitialize").PerformClick(); // reads the saved library back
                            var grid = All<GroundMaterialDBGrid>(dbDlg).Single().GridManager;
                            // Exactly the two library rows must be read back, counted from the
                            // first data row index.
                            Assert.Equal(2, grid.GetRowCount() - grid.GetDataRowFirstIndex());
                            // Clay's 0.35 must read back as 0.35 despite the comma culture.
                            Assert.Equal(0.35, (double)grid.GetDataValue(2, 5), 9);
                            // The database dialog is closed from inside its own body.
                            dbDlg.Close();
                        }));
                }
            }
            finally
            {
                // The culture, the DB path and the temporary folder are restored or removed even
                // when an assertion has failed.
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                db.mainAdapter.SetDBPath(null);
                System.IO.Directory.Delete(dir, true);
            }
        }
    }
}
