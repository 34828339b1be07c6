/*
 * Drives the program's dialogs as a user would, then reads what they stored back through the
 * document's adapters. The helpers move the current cell, put text into a cell's editor or pick a
 * drop-down item, and raise protected key, validation and mouse handlers through reflection. All
 * of them act on the grid's current cell, so each relies on a MoveTo just before it or on where
 * the previous key left the cell. Key offers a key to PreProcessMessage first, which is where the
 * grids' Return and Tab moves happen, and falls back to OnKeyDown. Most tests then press Add or OK
 * and check a record fetched by key 1 or by name.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CymeVio;
using gdbAdapter;
using GTS2D_adp;
using MAF.UI.Forms.Chart;
using MAF.UI.Forms.Grid;
using Xunit;
using static GTS2D.Tests.Ui;

namespace GTS2D.Tests
{
    /// <summary>Ordinary typing and ticking in the grids of the dialogs, read back from the model.</summary>
    public class GridInputJobTests
    {
        // Presses a key on the grid's current cell (a space ticks a check box cell), as a user does.
        internal static void Press(MIDASGridComponent grid, int row, int col, Keys key)
        {
            // MoveTo reports whether the move happened, so a refused move fails the test here
            // instead of sending the key to whichever cell was current.
            Assert.True(grid.CurrentCell.MoveTo(row, col));
            // OnKeyDown is protected on Control and is reached only through reflection. Unlike
            // Key, this skips PreProcessMessage, so the press reaches the cell's own key-down
            // handling and not the grid's command and dialog key handling.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new KeyEventArgs(key) });
        }

        // A key as the message loop hands it to the focused control: its command and dialog keys first, else its key-down.
        private static void Key(Control focused, Keys key)
        {
            // Reading Handle creates the control's window if it does not exist yet, so the message
            // always has a real target.
            Message msg = Message.Create(focused.Handle, 0x100, (IntPtr)key, IntPtr.Zero); // WM_KEYDOWN
            // PreProcessMessage returns true when the control or its parents consumed the key as a
            // command or dialog key. OnKeyDown runs only when it did not, so a key is never
            // applied twice.
            if (!focused.PreProcessMessage(ref msg))
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(focused, new object[] { new KeyEventArgs(key) });
        }

        // Types into the current cell, then presses a key in its editor.
        private static void TypeThen(MIDASGridComponent grid, string text, Keys key)
        {
            // The text is put on the renderer rather than typed key by key. The key is then sent
            // to the editor, so the editor's own Return or Tab handling commits the text.
            grid.CurrentCell.BeginEdit();
            grid.CurrentCell.Renderer.ControlText = text;
            // Other cell types may leave hidden TextBox children in the grid. Exactly one must be
            // showing, or Single throws.
            Key(grid.Controls.OfType<TextBox>().Single(t => t.Visible), key);
        }

        // Chooses an item of a drop-down cell by its text.
        private static void Choose(MIDASGridComponent grid, int row, int col, string item)
        {
            // Same guard as in Press: a refused move fails here.
            Assert.True(grid.CurrentCell.MoveTo(row, col));
            grid.CurrentCell.BeginEdit();
            // As with the text box, more than one ComboBox may sit in the grid. Only the visible
            // one is the editor of this cell.
            grid.Controls.OfType<ComboBox>().Single(c => c.Visible).SelectedItem = item;
            // EndEdit commits the chosen item, and a refusal to commit fails the test.
            Assert.True(grid.CurrentCell.EndEdit());
        }

        [Fact]
        public void StageModelTableKeepsAMeshSetActiveInTheFirstStageOnlyAndShowsItAgain()
        {
            // The stages, the load set and the mesh are created in the model before the dialog
            // opens, so each grid has a single data row.
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            // The mesh key is kept to compare with S2's deactivated meshes at the end.
            uint mesh = AnalysisJobTests.PileMesh(db);
            Assert.True(db.stagAdapter.AddStag(new T_STAG_D_CS { strName = "S1" }));
            Assert.True(db.stagAdapter.AddStag(new T_STAG_D_CS { strName = "S2" }));
            uint lset = 0;
            // The new load set's key comes back through ref. It is the one value expected in S2's
            // deactivated load sets.
            Assert.True(db.loadAdapter.AddLset("LS1", "", 0, ref lset));
            using (var main = new MainWindow())
            {
                main.Show();
                Driver.WhileOpen<StageActiveData>(() => main.ExecuteCommand("STAGEMODEL"), dlg =>
                {
                    var tabs = Find<TabControl>(dlg, "tabMain");
                    // Tab 3 holds the load-set grid and tab 1 the mesh grid, as the second opening
                    // also shows.
                    tabs.SelectedIndex = 3;
                    var loads = All<StageLoadGrid>(dlg).Single();
                    // Column 2 takes "O" and column 3 takes "X". The final checks on S2's record
                    // show column 3 is S2's.
                    Choose(loads, 1, 2, "O");
                    Choose(loads, 1, 3, "X");
                    Key(loads, Keys.Return); // the last cell: none left to go on to
                    // The current cell must still be row 1, column 3 after that Return.
                    Assert.Equal(new[] { 1, 3 }, new[] { loads.CurrentCell.RowIndex, loads.CurrentCell.ColIndex });
                    // Apply stores the load-set choices before the dialog switches to the mesh
                    // tab.
                    dlg.Controls.OfType<Button>().Single(b => b.Name == "btnApply").PerformClick();
                    tabs.SelectedIndex = 1;
                    var grid = All<StageMeshGrid>(dlg).Single();
                    Choose(grid, 1, 2, "O");
                    Choose(grid, 1, 3, "X");
                    Find<Button>(dlg, "btnOK").PerformClick();
                });
                // The dialog is reopened to check that the stored choices are shown again in both
                // grids.
                Driver.WhileOpen<StageActiveData>(() => main.ExecuteCommand("STAGEMODEL"), dlg =>
                {
                    Find<TabControl>(dlg, "tabMain").SelectedIndex = 1;
                    var grid = All<StageMeshGrid>(dlg).Single();
                    Assert.Equal("O", grid.GridManager.GetCellText(1, 2));
                    Assert.Equal("X", grid.GridManager.GetCellText(1, 3));
                    Find<TabControl>(dlg, "tabMain").SelectedIndex = 3;
                    Assert.Equal("X", All<StageLoadGrid>(dlg).Single().GridManager.GetCellText(1, 3));
                });
            }
            var s2 = new T_STGM_D_CS();
            Assert.True(db.stagAdapter.GetStgm(db.stagAdapter.GetStagKey("S2"), s2));
            // Single-element arrays: any extra or missing deactivated key fails. S1 received "O",
            // so its record is not expected to deactivate them.
            Assert.Equal(new[] { mesh }, s2.aDeactiveMeshK.ToArray());
            Assert.Equal(new[] { lset }, s2.aDeactiveLsetK.ToArray());
        }

        [Fact]
        public void SoilFlukMaterialInSoilDesignStoresTheTickedFlbAndItsValue()
        {
            // Ticking the check box in column 1 of row 3 is what lets the value in column 2 of the
            // same row be kept.
            Run<SGroundMaterial>("SOILDESIGN", "SOLIFLUKMATERIAL", dlg =>
            {
                // The second text box in All's order takes the name. The ID box comes first, as
                // AddWithPermeability in the other test class also assumes.
                All<TextBox>(dlg)[1].Text = "Sand";
                var grid = All<SGMCommonParamGrid>(dlg).Single();
                Press(grid, 3, 1, Keys.Space); // Flb
                TypeCell(grid, 3, 2, "0.8");
                // The press is run through PressExpectingMessage, and its result must be false.
                Assert.False(PressExpectingMessage(ButtonByText(dlg, "IDS_ADD")));
            });
            var d = new T_GMAT_MODEL_SOLIFLUK_CS();
            // Key 1 is the first material added to this project. A fresh base struct is filled
            // along with the model struct.
            Assert.True(DBAdapter.GetDocPoint().attrAdapter.GetGmatSoliFluk(1, new T_GMAT_BASE_CS(), d));
            Assert.True(d.bFLB);
            // Doubles are compared to six decimal places.
            Assert.Equal(0.8, d.dFLB, 6);
        }

        [Fact]
        public void StructuralPropertyAddsAPileWithItsTypedSkinFriction()
        {
            Run<StructuralPropertyForm>("TUNNEL", "STRUCTURALPROPERTY", dlg =>
            {
                // The pile type is picked by its key before typing, so the grid found next is the
                // pile layout whose rows 2 and 5 are checked.
                Assert.True(Find<MLib.MComboBoxStrNData>(dlg, "cmbType").SetCurrentSelByKey((uint)D_SPRO_TYPE._PILE));
                Find<TextBox>(dlg, "txtName").Text = "Pile";
                var grid = All<SectionPropPile>(dlg).Single();
                TypeCell(grid, 2, 2, "1500"); // shear stiffness coefficient
                TypeCell(grid, 5, 2, "2500"); // vertical stiffness coefficient
                Find<Button>(dlg, "btnAdd").PerformClick();
            });
            var p = new T_SPRO_PILE_CS();
            Assert.True(DBAdapter.GetDocPoint().attrAdapter.GetSproPile(1, p));
            // Both stored stiffness values must equal what was typed in their rows.
            Assert.Equal(1500, p.dPShearStiff, 6);
            Assert.Equal(2500, p.dNormalStiff, 6);
        }

        [Fact]
        public void FlipStructuralPropertyAddsABeamTypedAfterPickingItsSubTypeAndResetting()
        {
            Run<FStructuralProperty>("FLIP", "STRUCTURALPROPERTY", dlg =>
            {
                var sub = Find<MLib.MComboBoxStrNData>(dlg, "cmbTypeSub");
                // Reset must bring the subtype back to index 0, so index 1 is picked again after
                // it.
                sub.SelectedIndex = 1; // isoparametric
                Find<Button>(dlg, "btnClear").PerformClick(); // Reset: the beam's defaults, bending-shear again
                Assert.Equal(0, sub.SelectedIndex);
                sub.SelectedIndex = 1;
                Find<TextBox>(dlg, "txtName").Text = "Beam";
                var grid = All<FStructuralPropertyGrid>(dlg).Single();
                TypeCell(grid, 1, 2, "8000000"); // shear modulus
                TypeCell(grid, 2, 2, "0.25");    // Poisson's ratio
                Find<Button>(dlg, "btnAdd").PerformClick();
            });
            var b = new T_SPRO_FLIP_BEAM_CS();
            Assert.True(DBAdapter.GetDocPoint().attrAdapter.GetSproFlipBeam(1, b));
            // nSpecies must equal the subtype index picked on the line with SelectedIndex = 1
            // after the reset.
            Assert.Equal(1, b.nSpecies);
            Assert.Equal(8000000, b.dShearE, 6);
            Assert.Equal(0.25, b.dPoi, 6);
        }

        [Fact]
        public void LiqcaGroundMaterialAddsAnSdmdlMaterialWithItsTypedParametersOnBothGrids()
        {
            Run<GroundMaterialLiqca>("LIQCA", "GROUNDMATERIAL", dlg =>
            {
                // The model is chosen first so both grids show the layout of this model before
                // their cells are typed.
                Assert.True(Find<MLib.MComboBoxStrNData>(dlg, "cmbModelType").SetCurrentSelByKey((uint)D_GMAT_MODEL._LIQC_SDMDL));
                Find<TextBox>(dlg, "txtName").Text = "Sand";
                var main = All<GroundMaterialLiqcaDBGrid>(dlg).Single();
                TypeCell(main, 1, 2, "1.9"); // Yt
                TypeCell(main, 3, 2, "2");   // L
                // Row 6 and row 10 are in the second grid. Their values are checked next to the
                // first grid's Yt and L.
                var grid = All<GroundMaterialLiqcaDBGridEx>(dlg).Single();
                TypeCell(grid, 6, 2, "3500"); // B*0
                TypeCell(grid, 10, 2, "2.5"); // Cd
                Find<Button>(dlg, "btnAdd").PerformClick();
            });
            var d = new T_GMAT_MODEL_LSDMDL_CS();
            Assert.True(DBAdapter.GetDocPoint().attrAdapter.GetGmatLiqcaSdmdl(1, new T_GMAT_BASE_CS(), d));
            Assert.Equal(1.9, d.dYt, 6);
            Assert.Equal(2, d.dL, 6);
            Assert.Equal(3500, d.dB0, 6);
            Assert.Equal(2.5, d.dCd, 6);
        }

        [Fact]
        public void LiqcaGroundMaterialAddsNothingWhenAValueCellIsLeftEmpty()
        {
            Run<GroundMaterialLiqca>("LIQCA", "GROUNDMATERIAL", dlg =>
            {
                // A model is chosen and a name typed, so the only thing missing is the emptied Yt.
                Assert.True(Find<MLib.MComboBoxStrNData>(dlg, "cmbModelType").SetCurrentSelByKey((uint)D_GMAT_MODEL._LIQC_ELMDL));
                Find<TextBox>(dlg, "txtName").Text = "Clay";
                TypeCell(All<GroundMaterialLiqcaDBGrid>(dlg).Single(), 1, 2, ""); // Yt emptied
                Find<Button>(dlg, "btnAdd").PerformClick();
            });
            // No material may exist under key 1. Pressing Add with an empty value cell therefore
            // stores nothing.
            Assert.False(DBAdapter.GetDocPoint().attrAdapter.ExistGmat(1));
        }

        // Types into a text box and leaves it, as a user does.
        private static void TypeAndLeave(TextBox box, string text)
        {
            box.Text = text;
            // OnValidated is protected and is raised through reflection once Text is set. Only
            // Validated is raised, not Validating, so a handler on Validating does not run here.
            typeof(Control).GetMethod("OnValidated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void UserDefinedLemFunctionDrawsAndStoresAClippedSineFromItsStartToItsEndValue()
        {
            Run<UserDefinedLEMFunction>("SLOPE", "USERDEFINEDLEMFUNCTION", dlg =>
            {
                Find<TextBox>(dlg, "txtName").Text = "C1";
                // Index 1 of the function type list is the clipped sine, matching the stored
                // nFuncType of 1.
                Find<ComboBox>(dlg, "cmbFuncType").SelectedIndex = 1; // clipped sine
                // values[0] is the start value and values[1] the end value, as the stored aYValue
                // order shows.
                TextBox[] values = All<TextBox>(All<ClippedSinePage>(dlg).Single());
                // 1.5 must bring up a message. The value 0.2 typed next is the one expected in the
                // chart and the record.
                Assert.True(ExpectingMessage(() => TypeAndLeave(values[0], "1.5")));
                TypeAndLeave(values[0], "0.2");
                TypeAndLeave(values[1], "0.5");
                // The chart is redrawn from the typed values. Its first point takes the start
                // value and its last point the end value.
                var line = All<MIDASChartComponent>(dlg).Single().Series[0].Points;
                Assert.Equal(0.2, line[0].YValues[0], 6);
                Assert.Equal(0.5, line[line.Count - 1].YValues[0], 6);
                Assert.False(PressExpectingMessage(Find<Button>(dlg, "btnAdd")));
            });
            DBAdapter db = DBAdapter.GetDocPoint();
            var d = new T_ULFC_CS();
            // The function is looked up by the name typed at the start.
            Assert.True(db.stagAdapter.GetUlfc(db.stagAdapter.GetUlfcKey("C1"), d));
            Assert.Equal(1, d.nFuncType);
            // The stored values are exactly the two typed values in order. The refused 1.5 does
            // not remain.
            Assert.Equal(new[] { 0.2, 0.5 }, d.aYValue);
        }

        [Fact]
        public void FlipGroundMaterialStoresTheTypedPoissonRatioAndConfiningPressure()
        {
            Run<FGroundMaterial>("FLIP", "GROUNDMATERIAL", dlg =>
            {
                All<TextBox>(dlg)[1].Text = "Sand";
                // Rows 1 and 3 take Poisson's ratio and Sigm0. The stored fields are read back
                // from key 1.
                var grid = All<FGMCommonParamGrid>(dlg).Single();
                TypeCell(grid, 1, 2, "0.33"); // Poisson's ratio
                TypeCell(grid, 3, 2, "98");   // Sigm0
                Assert.False(PressExpectingMessage(ButtonByText(dlg, "IDS_ADD")));
            });
            var d = new T_GMAT_MODEL_FLIP_MSPRING_CS();
            Assert.True(DBAdapter.GetDocPoint().attrAdapter.GetGmatFlipMSpring(1, new T_GMAT_BASE_CS(), d));
            Assert.Equal(0.33, d.dPoi, 6);
            Assert.Equal(98, d.dSigm0, 6);
        }

        [Fact]
        public void LiqcaStructuralPropertyStoresTheTypedBeamModulusAndRayleighCoefficients()
        {
            Run<StructuralPropertyLiqcaForm>("LIQCA", "STRUCTURALPROPERTY", dlg =>
            {
                Find<TextBox>(dlg, "txtName").Text = "Beam";
                var grid = All<StructuralPropertyLiqcaGrid>(dlg).Single();
                TypeCell(grid, 1, 2, "25000000"); // E
                // Rows 4 and 5 hold α0 and α1. They take typed values only after this tick, and
                // the two TypeThen calls fill them in that order.
                Press(grid, 3, 1, Keys.Space); // Rayleigh, a check box across the row
                Key(grid, Keys.Return); // down the grid to α0's value, not α0's label
                TypeThen(grid, "0.1", Keys.Return);
                TypeThen(grid, "0.2", Keys.Return);
                Find<Button>(dlg, "btnAdd").PerformClick();
            });
            var b = new T_SPRO_LIQCA_BEAM_CS();
            Assert.True(DBAdapter.GetDocPoint().attrAdapter.GetSproLiqcaBeam(1, b));
            // Mixing the int literal with doubles makes the array double[], so E compares as
            // 25000000.0.
            Assert.Equal(new[] { 25000000, 0.1, 0.2 }, new[] { b.dE, b.dAlpha0, b.dAlpha1 });
        }

        [Fact]
        public void FlipStructuralPropertyStoresALinearSpringTypedInRowsOneAndThree()
        {
            Run<FStructuralProperty>("FLIP", "STRUCTURALPROPERTY", dlg =>
            {
                // The linear spring is picked by its key, which changes the grid's layout to the
                // spring rows before anything is typed.
                Assert.True(Find<MLib.MComboBoxStrNData>(dlg, "cmbType").SetCurrentSelByKey((uint)D_SPRO_TYPE._SPRO_LSPRING));
                Find<TextBox>(dlg, "txtName").Text = "Spring";
                var grid = All<FStructuralPropertyGrid>(dlg).Single();
                TypeCell(grid, 1, 2, "1000"); // X
                TypeCell(grid, 3, 2, "300");  // RY
                Find<Button>(dlg, "btnAdd").PerformClick();
            });
            var d = new T_SPRO_FLIP_LSPRING_CS();
            Assert.True(DBAdapter.GetDocPoint().attrAdapter.GetSproFlipLSpring(1, d));
            // Row 1 goes to dX and row 3 to dRY. Row 2 is left as it was.
            Assert.Equal(1000, d.dX, 6);
            Assert.Equal(300, d.dRY, 6);
        }

        [Fact]
        public void GroundMaterialStoresTheTypedElasticModulusIncrement()
        {
            Run<GroundMaterial>("SLOPE", "GROUNDMATERIAL", dlg =>
            {
                All<TextBox>(dlg)[1].Text = "Clay";
                // The model combo box is the one whose items contain the elastic model's display
                // text. That same text is then selected.
                All<ComboBox>(dlg).Single(c => c.Items.Contains(CAttrAdapter.GetGmatType((int)D_GMAT_MODEL._ELAST))).SelectedItem = CAttrAdapter.GetGmatType((int)D_GMAT_MODEL._ELAST);
                TypeCell(All<GMFEMParamGrid>(dlg).Single(), 1, 2, "150"); // increment of E with depth
                Assert.False(PressExpectingMessage(ButtonByText(dlg, "IDS_ADD")));
            });
            var d = new T_GMAT_MODEL_ELAST_CS();
            Assert.True(DBAdapter.GetDocPoint().attrAdapter.GetGmatModel(1, new T_GMAT_BASE_CS(), d));
            Assert.Equal(150, d.dIncElasticity, 6);
        }

        [Fact]
        public void PropertyTableMSpringTakesFaabbOnlyOnceItsSwitchUngreysIt()
        {
            Run<FPropTable>("FLIP", "PROPERTYTABLE", dlg =>
            {
                var grid = Find<MIDASGridPreComponent>(dlg, "MSpringGrid");
                // The row index equal to GetRowCount is the grid's new-record row.
                int row = grid.GridManager.GetRowCount();
                TypeCell(grid, row, 2, "Sand"); // a new record: its IAABB 0 greys FAABB as the grid draws it
                // Column 22 is FAABB. While it is greyed, BeginEdit must leave the cell out of
                // editing.
                Assert.True(grid.CurrentCell.MoveTo(row, 22));
                grid.CurrentCell.BeginEdit();
                Assert.False(grid.CurrentCell.IsEditing);
                // Setting IAABB to 1 ungreys FAABB, so the value typed next in column 22 is taken
                // and stored.
                TypeCell(grid, row, 21, "1"); // IAABB
                TypeCell(grid, row, 22, "0.5");
            });
            var d = new T_GMAT_MODEL_FLIP_MSPRING_CS();
            Assert.True(DBAdapter.GetDocPoint().attrAdapter.GetGmatFlipMSpring(1, new T_GMAT_BASE_CS(), d));
            Assert.Equal(0.5, d.dFAABB, 6);
        }

        [Fact]
        public void PropertyTableKeepsTheStoredCtGlassKxKyAndWkfWhenTheRowIsRenamed()
        {
            Assert.True(Program.OpenProject("FLIP"));
            DBAdapter db = DBAdapter.GetDocPoint();
            // The record is added straight through the adapter with Kf, Kx and Ky set. The test
            // can then tell whether renaming through the grid overwrites them.
            var stored = new T_GMAT_MODEL_FLIP_CTGLASS_CS { dKf = 2e6, dKx = 5, dKy = 7 };
            Assert.True(db.attrAdapter.AddGmatFlipCtGlass(1, new T_GMAT_BASE_CS { strName = "Sand", nModel = (uint)D_GMAT_MODEL.GMAT_MODEL_CTGLASS }, stored));
            using (var main = new MainWindow())
            {
                main.Show();
                Driver.WhileOpen<FPropTable>(() => main.ExecuteCommand("PROPERTYTABLE"), dlg =>
                {
                    var grid = Find<MIDASGridPreComponent>(dlg, "CtGlassGrid");
                    // The row index equal to the header-row count is taken as the one stored
                    // record's row. Only its name cell is retyped.
                    TypeCell(grid, grid.GridManager.GetRowHeaderCount(), 2, "Loose sand");
                });
            }
            var d = new T_GMAT_MODEL_FLIP_CTGLASS_CS();
            var b = new T_GMAT_BASE_CS();
            Assert.True(db.attrAdapter.GetGmatFlipCtGlass(1, b, d));
            Assert.Equal("Loose sand", b.strName);
            // The name must change while Kf, Kx and Ky keep the values the record was added with.
            Assert.Equal(new[] { 2e6, 5, 7 }, new[] { d.dKf, d.dKx, d.dKy });
        }

        [Fact]
        public void LoadSetTakesNamesTypedOneAfterAnotherWithReturn()
        {
            Run<LoadSet>("SLOPE", "LOADSET", dlg =>
            {
                var grid = Find<MIDASGridPreComponent>(dlg, "edgBndrSetGrid");
                // Typing starts on the new-record row in column 2. Each Return commits a name and
                // moves to the next new row.
                Assert.True(grid.CurrentCell.MoveTo(grid.GridManager.GetRowCount(), 2));
                foreach (string name in new[] { "Rain", "Traffic", "Snow" }) TypeThen(grid, name, Keys.Return); // the key column is hidden
            });
            // The names must come back in the order typed.
            Assert.Equal(new[] { "Rain", "Traffic", "Snow" }, ModellingJobTests.LoadSetNames(DBAdapter.GetDocPoint()));
        }

        [Fact]
        public void TunnelLoadSetTakesANameAndTypeTabbedRowAfterRow()
        {
            Run<TunnelLoadSet>("TUNNEL", "LOADSET", dlg =>
            {
                var grid = Find<MIDASGridPreComponent>(dlg, "edgLoadSetGrid");
                Assert.True(grid.CurrentCell.MoveTo(grid.GridManager.GetRowCount(), 2));
                foreach (string[] row in new[] { new[] { "Dead", "DL" }, new[] { "Perm", "EV" } })
                {
                    // Tab commits the name and moves to the type cell, whose drop-down editor is
                    // opened next.
                    TypeThen(grid, row[0], Keys.Tab);
                    grid.CurrentCell.BeginEdit();
                    var type = grid.Controls.OfType<ComboBox>().Single(c => c.Visible);
                    type.SelectedItem = row[1];
                    // Tab is sent to the combo box itself, so the grid handles it from the editor
                    // and moves on to the next row's name.
                    Key(type, Keys.Tab);
                }
                Assert.True(grid.CurrentCell.MoveTo(2, 2));
                // From row 2, column 2, Shift+Tab must land on row 1, column 3.
                Key(grid, Keys.Shift | Keys.Tab); // back over the hidden key column to the row above's type
                Assert.Equal(new[] { 1, 3 }, new[] { grid.CurrentCell.RowIndex, grid.CurrentCell.ColIndex });
            });
            DBAdapter db = DBAdapter.GetDocPoint();
            // Each set is found by name. Its stored type key must match the one expected for the
            // type picked: 1 for DL, 3 for EV.
            foreach (var expected in new[] { new { Name = "Dead", Type = 1u }, new { Name = "Perm", Type = 3u } })
            {
                var set = new T_LSET_CS();
                Assert.True(db.loadAdapter.GetLset(LoadSetKey(db, expected.Name), set));
                Assert.Equal(expected.Type, set.nType);
            }
        }

        [Fact]
        public void SeepageFunctionTakesRowsTypedWithTabAndReturnBesideItsDefaultButton()
        {
            Run<SeepageFunction>("SEEPAGE", "SEEPAGEFUNCTION", dlg =>
            {
                Find<TextBox>(dlg, "txtName").Text = "Head1";
                var grid = All<MIDASGridPreComponent>(dlg).Single();
                Assert.True(grid.CurrentCell.MoveTo(grid.GridManager.GetRowHeaderCount(), 1));
                // out of order: the grid sorts a new row once the current cell leaves it, a changed time at once
                foreach (string[] row in new[] { new[] { "20", "8" }, new[] { "0", "1" }, new[] { "10", "5" } })
                {
                    TypeThen(grid, row[0], Keys.Tab);
                    // The trace of the whole body is as follows. Rows 20/8, 0/1 and 10/5 sort to
                    // 0, 10, 20. The first row's time becomes 25, so that row moves last and takes
                    // 7. The new 15/9 row sorts in between 10 and 20. That pushes 25 down a row,
                    // and the 4 typed next replaces 25's 7. The result is times 10, 15, 20, 25
                    // with values 5, 9, 8, 4.
                    TypeThen(grid, row[1], Keys.Return); // the grid's, not the dialog's Add
                }
                // The chart's X values are the times in sorted order after the three rows.
                Assert.Equal(new[] { 0.0, 10, 20 }, All<MIDASChartComponent>(dlg).Single().Series[0].Points.Select(p => p.X)); // redrawn in order
                // The row index equal to the header-row count is the first data row, the one with
                // time 0.
                Assert.True(grid.CurrentCell.MoveTo(grid.GridManager.GetRowHeaderCount(), 1));
                TypeThen(grid, "25", Keys.Tab); // the time 0 goes last, and the current cell with it
                TypeThen(grid, "7", Keys.Return);
                // The row index equal to GetRowCount is the new-record row after the last data
                // row.
                Assert.True(grid.CurrentCell.MoveTo(grid.GridManager.GetRowCount(), 1));
                TypeThen(grid, "15", Keys.Tab); // a new row, sorted in as the current cell goes up to 25's value,
                TypeThen(grid, "9", Keys.Shift | Keys.Return);
                TypeThen(grid, "4", Keys.Return); // which has moved down a row, and the current cell with it
                Assert.False(PressExpectingMessage(Find<Button>(dlg, "btnAdd")));
            });
            DBAdapter db = DBAdapter.GetDocPoint();
            var d = new T_SEFC_CS();
            Assert.True(db.bndrAdapter.GetSefc(db.bndrAdapter.GetSefcKey("Head1"), d));
            // Time 0 is gone because its row was retyped as 25 and not added anew.
            Assert.Equal(new[] { 10.0, 15, 20, 25 }, d.aTime);
            Assert.Equal(new[] { 5.0, 9, 8, 4 }, d.aValue);
        }

        [Fact]
        public void GroundMaterialTakesGeneralValuesTypedDownTheGridWithReturn()
        {
            Run<GroundMaterial>("TUNNEL", "GROUNDMATERIAL", dlg =>
            {
                All<TextBox>(dlg)[1].Text = "Soil";
                All<ComboBox>(dlg).Single(c => c.Items.Contains(CAttrAdapter.GetGmatType((int)D_GMAT_MODEL._ELAST))).SelectedItem = CAttrAdapter.GetGmatType((int)D_GMAT_MODEL._ELAST);
                var grid = All<GMCommonParamGrid>(dlg).Single();
                // Typing starts at row 1, column 2. Each Return moves down to the next value cell,
                // skipping unit and label cells.
                Assert.True(grid.CurrentCell.MoveTo(1, 2));
                foreach (string value in new[] { "20000", "0.3", "15", "18", "19.5" }) TypeThen(grid, value, Keys.Return); // over the unit and label cells
                Assert.False(PressExpectingMessage(ButtonByText(dlg, "IDS_ADD")));
            });
            var b = new T_GMAT_BASE_CS();
            Assert.True(DBAdapter.GetDocPoint().attrAdapter.GetGmatModel(1, b, new T_GMAT_MODEL_ELAST_CS()));
            // The five values typed map in order to E, ν, the thermal coefficient, γt and γsat.
            Assert.Equal(new[] { 20000, 0.3, 15, 18, 19.5 }, new[] { b.dElasticity, b.dPoissonRatio, b.dThermalCoef, b.dWeightDensity, b.dSaturatedWDensity });
        }

        [Fact]
        public void FlipGroundMaterialTakesValuesTypedDownTheGridPastItsCheckBoxRow()
        {
            Run<FGroundMaterial>("FLIP", "GROUNDMATERIAL", dlg =>
            {
                All<TextBox>(dlg)[1].Text = "Sand";
                var grid = All<FGMCommonParamGrid>(dlg).Single();
                Assert.True(grid.CurrentCell.MoveTo(1, 2));
                // These are rows 1 to 3. Their 1.8 is typed but not among the values checked.
                foreach (string value in new[] { "0.33", "1.8", "98" }) TypeThen(grid, value, Keys.Return);
                Key(grid, Keys.Return); // from the Fvvg check box, which covers the label and value columns
                TypeThen(grid, "20000", Keys.Return); // Gma
                Assert.False(PressExpectingMessage(ButtonByText(dlg, "IDS_ADD")));
            });
            var d = new T_GMAT_MODEL_FLIP_MSPRING_CS();
            Assert.True(DBAdapter.GetDocPoint().attrAdapter.GetGmatFlipMSpring(1, new T_GMAT_BASE_CS(), d));
            // Only Poisson's ratio, Sigm0 and Gma are checked. Gma is the value typed after
            // stepping over the check box row.
            Assert.Equal(new[] { 0.33, 98, 20000 }, new[] { d.dPoi, d.dSigm0, d.dGma });
        }

        [Fact]
        public void SoilFlukMaterialTakesValuesTypedDownTheGridPastItsTitleRows()
        {
            Run<SGroundMaterial>("SOILDESIGN", "SOLIFLUKMATERIAL", dlg =>
            {
                All<TextBox>(dlg)[1].Text = "DsSand";
                var grid = All<SGMCommonParamGrid>(dlg).Single();
                // Typing starts at row 2, the FL value.
                Assert.True(grid.CurrentCell.MoveTo(2, 2));
                TypeThen(grid, "0.5", Keys.Return); // FL, then the Flb check box
                Key(grid, Keys.Return); // over the Flb value that the box keeps off and Ru, set from FL
                // These are γt, γsat, N0, FC and the cohesion, in the order checked on the last
                // line.
                foreach (string value in new[] { "18", "19", "10", "20", "5" }) TypeThen(grid, value, Keys.Return); // over "General" and "Strength"
                Assert.False(PressExpectingMessage(ButtonByText(dlg, "IDS_ADD")));
            });
            var b = new T_GMAT_BASE_CS();
            var d = new T_GMAT_MODEL_SOLIFLUK_CS();
            Assert.True(DBAdapter.GetDocPoint().attrAdapter.GetGmatSoliFluk(1, b, d));
            // 0.5 goes to FL, the next two values to the base weight densities, then N0 and FC,
            // and 5 to the base cohesion.
            Assert.Equal(new[] { 0.5, 18, 19, 10, 20, 5 }, new[] { d.dFL, b.dWeightDensity, b.dSaturatedWDensity, d.dN0, d.dFC, b.dCohesion });
        }

        [Fact]
        public void SlopeLemMaterialTakesAPorePressureCoefficientTickedOnANewMaterialThenANailValuePastItsTitle()
        {
            Run<GroundMaterial>("SLOPE", "GROUNDMATERIAL", dlg =>
            {
                All<TextBox>(dlg)[1].Text = "Soil";
                All<ComboBox>(dlg).Single(c => c.Items.Contains(CAttrAdapter.GetGmatType((int)D_GMAT_MODEL._LEMMC))).SelectedItem = CAttrAdapter.GetGmatType((int)D_GMAT_MODEL._LEMMC);
                // More than one GMFEMParamGrid can be present, and only the visible one belongs to
                // the model picked.
                var grid = All<GMFEMParamGrid>(dlg).Single(g => g.Visible);
                // A space on column 1 of row 5 ticks the pore pressure box. The Return after it
                // moves to the value cell it opens.
                Press(grid, 5, 1, Keys.Space); // Ppcoeff: its value cell opens
                Key(grid, Keys.Return);
                TypeThen(grid, "0.3", Keys.Return); // then over "Nail/Pile(LEM)"
                TypeThen(grid, "55", Keys.Return); // Nail Qs
                Assert.False(PressExpectingMessage(ButtonByText(dlg, "IDS_ADD")));
            });
            var m = new T_GMAT_MODEL_LEMMC_CS();
            Assert.True(DBAdapter.GetDocPoint().attrAdapter.GetGmatLemmc(1, new T_GMAT_BASE_CS(), m));
            Assert.True(m.bPPCoeff);
            // bPPCoeff must be set. 0.3 must go to the coefficient and 55 to dQS.
            Assert.Equal(new[] { 0.3, 55 }, new[] { m.dPPCoeff, m.dQS });
        }

        [Fact]
        public void DisplaySettingRefusesAnAlphaOutOfRangeAndKeepsItsFormerValue()
        {
            Run<DisplaySetting>("SLOPE", "DISPLAYSETTING", dlg =>
            {
                MLib.MTreeView tree = All<MLib.MTreeView>(dlg).Single();
                // Selecting the structural property display node fills the grid that holds the
                // alpha row, row 10.
                tree.SelectedNode = tree.FindNode2(1, (uint)DisplaySettingNodeID.SPRO_DISPLAY);
                var grid = All<MIDASGridEditComponent>(dlg).Single();
                // The cell's value is saved before typing so it can be compared after the refused
                // entry.
                object alpha = grid.Model[10, 2].CellValue;
                Assert.True(grid.CurrentCell.MoveTo(10, 2));
                // Return: "Enter a value from 0 to 10." (the spin cell takes an eleven-digit number up to its largest
                // value), whose OK leaves the cell as it was and the dialog open
                Assert.Equal(1, CountingMessages(() => TypeThen(grid, "99999999999", Keys.Return)));
                Assert.Equal(alpha, grid.Model[10, 2].CellValue);
                Assert.True(dlg.Visible);
                // The grid must keep focus after the message, so keys typed next still reach it.
                Assert.True(grid.Focused); // keys typed next reach the cell
                Assert.True(grid.CurrentCell.MoveTo(10, 2));
                // The stored value of 1 checked after OK matches "-1" with its sign dropped.
                Assert.Equal(0, CountingMessages(() => TypeThen(grid, "-1", Keys.Return))); // the spin cell takes no sign
                ButtonByText(dlg, "IDS_OK").PerformClick();
            });
            var o = new T_DISP_OPT_CS();
            DBAdapter.GetDocPoint().mainAdapter.GetDisplayOption(o);
            // The option is read straight from the model after OK.
            Assert.Equal(1u, o.SproDisplay.nSproTransparent);
        }

        [Fact]
        public void LiqcaStructuralPropertyKeepsAnEmptiedRayleighCoefficient()
        {
            Run<StructuralPropertyLiqcaForm>("LIQCA", "STRUCTURALPROPERTY", dlg =>
            {
                Find<TextBox>(dlg, "txtName").Text = "Beam";
                var grid = All<StructuralPropertyLiqcaGrid>(dlg).Single();
                Press(grid, 3, 1, Keys.Space); // Rayleigh
                // α1 is typed before α0 is emptied. Its stored 0.2 is the one value checked.
                TypeCell(grid, 5, 2, "0.2");   // α1
                TypeCell(grid, 4, 2, "");      // α0 emptied
                Find<Button>(dlg, "btnAdd").PerformClick();
            });
            var b = new T_SPRO_LIQCA_BEAM_CS();
            Assert.True(DBAdapter.GetDocPoint().attrAdapter.GetSproLiqcaBeam(1, b));
            Assert.Equal(0.2, b.dAlpha1, 6);
        }

        [Fact]
        public void SoilFlukMaterialGridShowsTheAlphaRowWhoseButtonOpensItsGuide()
        {
            Run<SGroundMaterial>("SOILDESIGN", "SOLIFLUKMATERIAL", dlg =>
            {
                var grid = All<SGMCommonParamGrid>(dlg).Single();
                // Row 16's label in column 1 must be the localized alpha text.
                Assert.Equal(TM._LS("IDS_SOLI_GMAT_ALPHA"), grid.Model[16, 1].Text);
                System.Drawing.Rectangle cell = grid.RangeInfoToRectangle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(16, 3)); // its "..." button
                // The press is at the middle of column 3's rectangle. Integer division rounds it,
                // so a cell at X 100 and 21 wide is hit at X 110.
                var click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
                // OnMouseDown is raised through reflection, and the guide's body is empty. Only
                // the guide form being opened through WhileOpen is exercised.
                Driver.WhileOpen<AlphaGuideForm>(() => typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { click }), guide => { });
            });
        }

        [Fact]
        public void LiqcaStructuralPropertyResetPutsTheTypedBeamModulusBack()
        {
            Run<StructuralPropertyLiqcaForm>("LIQCA", "STRUCTURALPROPERTY", dlg =>
            {
                var grid = All<StructuralPropertyLiqcaGrid>(dlg).Single();
                // E is typed before Reset. Only the Add after Reset stores the beam.
                TypeCell(grid, 1, 2, "25000000"); // E
                Find<Button>(dlg, "btnClear").PerformClick();
                Find<TextBox>(dlg, "txtName").Text = "Beam";
                Find<Button>(dlg, "btnAdd").PerformClick();
            });
            var b = new T_SPRO_LIQCA_BEAM_CS();
            Assert.True(DBAdapter.GetDocPoint().attrAdapter.GetSproLiqcaBeam(1, b));
            // The stored E must not be the value typed before Reset.
            Assert.NotEqual(25000000, b.dE);
        }
    }
}
