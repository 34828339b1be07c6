/*
 * xUnit tests that work the program's attribute, unit, layer, analysis-case and construction-stage
 * dialogs through their controls, then read the current document through DBAdapter.GetDocPoint to
 * check what was stored. Most tests hand a module name, a command and a callback to Ui.Run. The
 * rest open a project themselves, create and show a MainWindow, and use Driver.WhileOpen or direct
 * form lookup around the command. The stage tests share DragCutAboveFillStoresTheNewOrder, which
 * is run against two stage dialog types. DragCutAboveFillStoresTheNewOrder in turn relies on
 * DragAbove, which reaches protected and internal Windows Forms members by reflection to fake a
 * user's drag.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using gdbAdapter;
using GTS2D_adp;
using GTS2D_tb;
using MLib;
using Xunit;
using static GTS2D.Tests.Ui;

namespace GTS2D.Tests
{
    public class AttributeJobTests
    {
        // The ground-material dialog names none of its controls: ID and name are its first two text boxes.
        private static void TypeMaterial(Form dlg, string id, string name)
        {
            // The box order comes from the dialog's Controls collection, so index 0 must stay the
            // ID box and index 1 the name box; a reordering there would swap what is typed.
            TextBox[] boxes = dlg.Controls.OfType<TextBox>().ToArray();
            boxes[0].Text = id;
            boxes[1].Text = name;
        }

        [Fact]
        public void GroundMaterialStoresATypedMaterial()
        {
            Run<CymeVio.GroundMaterial>("SLOPE", "GROUNDMATERIAL", dlg =>
            {
                Assert.True(dlg.Modal);
                TypeMaterial(dlg, "7", "Sand");
                ButtonByText(dlg, "IDS_ADD").PerformClick();
            });
            DBAdapter db = DBAdapter.GetDocPoint();
            var b = new T_GMAT_BASE_CS();
            // The typed ID text "7" becomes the lookup key 7, so a match shows the dialog parsed
            // the ID rather than assigning its own key.
            Assert.True(db.attrAdapter.GetGmatBase(7, b));
            Assert.Equal("Sand", b.strName);
        }

        [Fact]
        public void GroundMaterialRefusesAnEmptyNameAndATakenId()
        {
            Run<CymeVio.GroundMaterial>("SLOPE", "GROUNDMATERIAL", dlg =>
            {
                Button add = ButtonByText(dlg, "IDS_ADD");
                TypeMaterial(dlg, "1", "Clay");
                // The first press is valid and is expected to return false; each of the later
                // three bad inputs is expected to return true.
                Assert.False(PressExpectingMessage(add));
                // A name of only spaces counts as empty here; the database check at the end
                // confirms ID 2 was never added.
                TypeMaterial(dlg, "2", "  ");
                Assert.True(PressExpectingMessage(add));
                // ID 1 is already taken by "Clay", so this must be refused; the final check reads
                // "Clay" back, showing "Other" did not overwrite it.
                TypeMaterial(dlg, "1", "Other");
                Assert.True(PressExpectingMessage(add));
                // ID 0 is refused as well, and ExistGmat(0) stays false below.
                TypeMaterial(dlg, "0", "Zero");
                Assert.True(PressExpectingMessage(add));
            });
            DBAdapter db = DBAdapter.GetDocPoint();
            var b = new T_GMAT_BASE_CS();
            Assert.True(db.attrAdapter.GetGmatBase(1, b));
            Assert.Equal("Clay", b.strName);
            Assert.False(db.attrAdapter.ExistGmat(2));
            Assert.False(db.attrAdapter.ExistGmat(0));
        }

        [Fact]
        public void StructuralPropertyStoresATypedProperty()
        {
            Run<CymeVio.StructuralPropertyForm>("SLOPE", "STRUCTURALPROPERTY", dlg =>
            {
                Assert.True(dlg.Modal);
                Find<TextBox>(dlg, "txtID").Text = "3";
                Find<TextBox>(dlg, "txtName").Text = "Wall";
                Find<Button>(dlg, "btnAdd").PerformClick();
            });
            DBAdapter db = DBAdapter.GetDocPoint();
            var d = new T_SPRO_D_CS();
            Assert.True(db.attrAdapter.GetSpro(3, d));
            Assert.Equal("Wall", d.strName);
        }

        [Fact]
        public void BeamLoadTableWritesAnEditedRowBack()
        {
            Assert.True(Program.OpenProject("TUNNEL"));
            DBAdapter db = DBAdapter.GetDocPoint();
            // lset is filled by AddLset through ref, and key is filled by AddLbld through out; key
            // is used after the window closes to read the row back.
            uint lset = 0, key;
            Assert.True(db.loadAdapter.AddLset("LS1", "", 0, ref lset));
            // The row starts with w1 = 1, so reading 12.5 afterwards can only come from the grid
            // edit.
            Assert.True(db.loadAdapter.AddLbld(new T_LBLD_CS { LsetK = lset, ElemK = 1, w1 = 1, w2 = 1 }, out key));
            using (var main = new MainWindow())
            {
                main.Show();
                main.ExecuteCommand("BEAMLOADTABLE");
                var form = (PreTableForm)MFormBase.FindFormByName("BEAMLOADTABLE");
                Assert.NotNull(form);
                try
                {
                    var grid = form.TableCtrl.GetGrid(BeamLoadTableSchema.ID_FE);
                    var gm = grid.GridManager;
                    // The first data row sits directly below the header rows, so the header count
                    // is its index; with one header row the edited row is 1. The column is looked
                    // up by the P1 name rather than a fixed index.
                    int row = gm.GetRowHeaderCount(), col = gm.ColNameToColIndex(BeamLoadFETableSchema.STR_P1);
                    Assert.True(grid.CurrentCell.MoveTo(row, col));
                    grid.CurrentCell.BeginEdit();
                    grid.CurrentCell.Renderer.ControlText = "12.5";
                    // EndEdit must return true for the value to be committed; the form is closed
                    // in finally so a failed assert still leaves no open form.
                    Assert.True(grid.CurrentCell.EndEdit());
                }
                finally { form.Close(); }
            }
            var back = new T_LBLD_CS();
            Assert.True(db.loadAdapter.GetLbld(key, back));
            Assert.Equal(12.5, back.w1);
        }

        [Fact]
        public void InterfaceWizardRefusesATextThicknessAndKeepsTheLastOne()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "INTERFACEELEMENT");
                try
                {
                    Button wizard = Find<Button>(dlg, "btnDefineWizardData");
                    // The wizard is opened three separate times: once to store 2.5, once to try
                    // bad text, and once to see which value survived.
                    Driver.WhileOpen<CymeVio.AttribureWizardData>(wizard.PerformClick, wiz =>
                    {
                        Find<TextBox>(wiz, "txtVitualThickness").Text = "2.5";
                        Find<Button>(wiz, "btnOk").PerformClick();
                    });
                    Driver.WhileOpen<CymeVio.AttribureWizardData>(wizard.PerformClick, wiz =>
                    {
                        Find<TextBox>(wiz, "txtVitualThickness").Text = "abc";
                        // Non-numeric text must be refused with a message, and the wizard must
                        // stay visible so the user can correct it; Close then leaves without
                        // saving.
                        Assert.True(PressExpectingMessage(Find<Button>(wiz, "btnOk")));
                        Assert.True(wiz.Visible);
                        Find<Button>(wiz, "btnClose").PerformClick();
                    });
                    Driver.WhileOpen<CymeVio.AttribureWizardData>(wizard.PerformClick, wiz =>
                        Assert.Equal(2.5.ToString(), Find<TextBox>(wiz, "txtVitualThickness").Text));
                }
                finally { dlg.Close(); }
            }
        }

        [Fact]
        public void UnitSystemChangesTheCurrentUnits()
        {
            Run<CymeVio.UnitSystem>("SLOPE", "UNITSYSTEM", dlg =>
            {
                Find<RadioButton>(dlg, "rdoForceTonf").Checked = true;
                Find<RadioButton>(dlg, "rdoLengthCm").Checked = true;
                Find<Button>(dlg, "btnOK").PerformClick();
            });
            DBAdapter db = DBAdapter.GetDocPoint();
            var index = new D_UNIT_INDEX();
            // Both the force and length bases are read from one D_UNIT_INDEX filled by reference.
            Assert.True(db.mainAdapter.GetUnitIndexCurrent(ref index));
            Assert.Equal(D_UNITSYS_FORCE._INDEX_TON, index.nBase_Force);
            Assert.Equal(D_UNITSYS_LENGTH._INDEX_CM, index.nBase_Length);
        }

        [Fact]
        public void LayerGridRenamesALayer()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint key = 0;
            // key receives the new layer's key; the grid row is found by this key, not by
            // position.
            Assert.True(db.geomAdapter.AddLayr("L1", true, 0, 0, ref key));
            using (var main = new MainWindow())
            {
                main.Show();
                Driver.WhileOpen<CymeVio.LayerForm>(() => main.ExecuteCommand("LAYER"), dlg =>
                {
                    var grid = Find<MAF.UI.Forms.Grid.MIDASGridPreComponent>(dlg, "edgLayerGrid");
                    var gm = dlg.GManager;
                    // The scan starts at row 1 and steps down until the ID cell equals key; column
                    // 2 is the cell the test edits to rename the layer.
                    int row = 1;
                    while (Convert.ToUInt32(gm.GetDataValue(row, "ID")) != key) row++;
                    Assert.True(grid.CurrentCell.MoveTo(row, 2));
                    grid.CurrentCell.BeginEdit();
                    grid.CurrentCell.Renderer.ControlText = "Rock";
                    Assert.True(grid.CurrentCell.EndEdit());
                });
            }
            var r = new T_LAYR_CS();
            Assert.True(db.geomAdapter.GetLayr(key, r));
            Assert.Equal("Rock", r.strName);
        }

        [Fact]
        public void AnalysisCaseCopiesTheSelectedCase()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            // The project gets exactly one case, so Items[0] below is Case1.
            Assert.True(db.stagAdapter.AddAcas(new T_ACAS_CS { strName = "Case1" }));
            using (var main = new MainWindow())
            {
                main.Show();
                Driver.WhileOpen<CymeVio.AnalysisCase>(() => main.ExecuteCommand("ANALYSISCASE"), dlg =>
                {
                    ListView list = Find<ListView>(dlg, "lstAnalCase");
                    list.Items[0].Selected = true;
                    Find<Button>(dlg, "btnCopy").PerformClick();
                    // The copy is appended after the source and takes the source name with "_Copy"
                    // added.
                    Assert.Equal(new[] { "Case1", "Case1_Copy" }, list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray());
                });
            }
            uint[] keys;
            // The count must be 2, the original and the copy; keys[1] is read as the copy, so this
            // check relies on the key list returning them in insertion order.
            Assert.Equal(2, db.stagAdapter.GetAcasKeyList(out keys));
            var c = new T_ACAS_CS();
            Assert.True(db.stagAdapter.GetAcas(keys[1], c));
            Assert.Equal("Case1_Copy", c.strName);
        }

        [Fact]
        public void DefineStageAddsATypedStage()
        {
            Run<CymeVio.DefineConstructionStageNoFac>("CONSOLIDATION", "DEFINESTAGE", dlg =>
            {
                Find<TextBox>(dlg, "txtName").Text = "Excavate";
                Find<Button>(dlg, "btnAdd").PerformClick();
            });
            DBAdapter db = DBAdapter.GetDocPoint();
            uint[] keys;
            // Exactly one stage must exist after a single Add.
            Assert.Equal(1, db.stagAdapter.GetStagKeyList(out keys));
            var s = new T_STAG_D_CS();
            Assert.True(db.stagAdapter.GetStag(keys[0], s));
            Assert.Equal("Excavate", s.strName);
        }

        [Fact]
        public void DefineStageDragAboveAnotherStageStoresTheNewOrder()
        {
            // The same drag scenario is run against the stage dialog without factors in
            // CONSOLIDATION and the one with factors in SLOPE.
            DragCutAboveFillStoresTheNewOrder<CymeVio.DefineConstructionStageNoFac>("CONSOLIDATION");
        }

        [Fact]
        public void DefineStageWithFactorsDragAboveAnotherStageStoresTheNewOrder()
        {
            DragCutAboveFillStoresTheNewOrder<CymeVio.DefineConstructionStage>("SLOPE");
        }

        // Stages Fill, Wait and Cut added in the module's stage dialog; Cut dragged above Fill.
        private static void DragCutAboveFillStoresTheNewOrder<T>(string module) where T : Form
        {
            Run<T>(module, "DEFINESTAGE", dlg =>
            {
                foreach (string name in new[] { "Fill", "Wait", "Cut" })
                {
                    Find<TextBox>(dlg, "txtName").Text = name;
                    Find<Button>(dlg, "btnAdd").PerformClick();
                }
                var tree = Find<MLib.MTreeView>(dlg, "trvStage");
                // After the three adds the root nodes are Fill 0, Wait 1, Cut 2; Cut is selected
                // first because the drag starts from the selected stage.
                var cut = (MLib.MTreeNode)tree.Nodes[2];
                tree.SelectedNode = cut;
                DragAbove(tree, cut, (MLib.MTreeNode)tree.Nodes[0]);
                // Dropping Cut on Fill's upper edge moves Cut to index 0 and shifts Fill and Wait
                // down one.
                Assert.Equal(new[] { "Cut", "Fill", "Wait" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
            });
            DBAdapter db = DBAdapter.GetDocPoint();
            uint[] keys;
            db.stagAdapter.GetStagKeyList(out keys);
            // Names are read in key-list order, so the stored stage order must match the tree
            // order after the drag.
            Assert.Equal(new[] { "Cut", "Fill", "Wait" }, keys.Select(k => { var s = new T_STAG_D_CS(); Assert.True(db.stagAdapter.GetStag(k, s)); return s.strName; }).ToArray());
        }

        [Fact]
        public void DefineStageUpShowsTheStageMovedUp()
        {
            Run<CymeVio.DefineConstructionStageNoFac>("CONSOLIDATION", "DEFINESTAGE", dlg =>
            {
                foreach (string name in new[] { "Fill", "Wait", "Cut" })
                {
                    Find<TextBox>(dlg, "txtName").Text = name;
                    Find<Button>(dlg, "btnAdd").PerformClick();
                }
                var tree = Find<MLib.MTreeView>(dlg, "trvStage");
                tree.SelectedNode = (MLib.MTreeNode)tree.Nodes[2];
                // Up moves Cut from index 2 to 1, giving Fill, Cut, Wait, and the selection
                // follows the moved node.
                Find<Button>(dlg, "btnUP").PerformClick();
                Assert.Equal(new[] { "Fill", "Cut", "Wait" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
                Assert.Equal("Cut", tree.SelectedNode.Text);
            });
        }

        [Fact]
        public void DefineStageStoresAndShowsTheChosenWaterLevelByItsKey()
        {
            Assert.True(Program.OpenProject("CONSOLIDATION"));
            DBAdapter db = DBAdapter.GetDocPoint();
            using (var main = new MainWindow())
            {
                main.Show();
                // Each Line call must yield exactly one curve key; first sits at y = -1 and second
                // at y = -2.
                uint first = Line(main, "0,-1", "10,-1").Single(), second = Line(main, "0,-2", "10,-2").Single();
                Form level = Open<CymeVio.WaterLevelLiqca>(main, "WATERLEVEL");
                foreach (uint curve in new[] { first, second })
                {
                    // The selection button is rechecked for each curve before its key is typed on
                    // the command line, then Add stores one water level per curve.
                    All<SelectButton>(level).Single().Checked = true;
                    main.CommandLine.Execute(curve.ToString());
                    ButtonByText(level, "IDS_ADD").PerformClick();
                }
                // Deleting the first listed level leaves exactly one, which the database check at
                // the end relies on through Single.
                level.Controls.OfType<ListView>().Single().Items[0].Selected = true;
                ButtonByText(level, "IDS_DELETE").PerformClick();
                level.Close();
                Driver.WhileOpen<CymeVio.DefineConstructionStageNoFac>(() => main.ExecuteCommand("DEFINESTAGE"), dlg =>
                {
                    Find<TextBox>(dlg, "txtName").Text = "Drawdown";
                    Find<CheckBox>(dlg, "chkStageWaterLevel").Checked = true;
                    var combo = Find<WlfcComboBox>(dlg, "cmbWaterLevel");
                    // Index 1 is chosen, and after Add the stage node is reselected to reload the
                    // dialog from the stored stage; keeping index 1 shows the stored key maps back
                    // to the same entry.
                    combo.SelectedIndex = 1;
                    Find<Button>(dlg, "btnAdd").PerformClick();
                    var tree = Find<MLib.MTreeView>(dlg, "trvStage");
                    tree.SelectedNode = (MLib.MTreeNode)tree.Nodes[0];
                    Assert.Equal(1, combo.SelectedIndex);
                });
            }
            uint[] levels, stages;
            db.bndrAdapter.GetWlfcKeyList(out levels);
            db.stagAdapter.GetStagKeyList(out stages);
            var s = new T_STAG_D_CS();
            Assert.True(db.stagAdapter.GetStag(stages.Single(), s));
            // The stage stores the surviving level's key in WlfcK, not the combo index.
            Assert.Equal(levels.Single(), s.WlfcK);
        }

        // A user's drag of a stage onto the upper edge of another stage of the same tree: the drag starts on the node
        // (the tree's own DoDragDrop loop runs); while it runs, the tree gets the drag over and the drop at that point,
        // then Escape ends the loop.
        private static void DragAbove(MLib.MTreeView tree, MLib.MTreeNode node, MLib.MTreeNode target)
        {
            // Static is included so the same flags also find the static PostMessage below, while
            // Instance and NonPublic reach the protected On* handlers.
            var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static;
            // OnItemDrag below does not return until the drag loop ends, so the drop has to be
            // sent from a timer tick that fires inside that loop.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // Stopping first makes the tick run once; a second tick would send a second
                    // drop.
                    timer.Stop();
                    // Two pixels in from the left and on the top pixel of the target puts the
                    // point on its upper edge, where the drop places the node above the target.
                    var at = tree.PointToScreen(new System.Drawing.Point(target.Bounds.Left + 2, target.Bounds.Top));
                    // The key state 1 is the left mouse button, and the data object carries the
                    // dragged node as the drop handler receives it.
                    var args = new DragEventArgs(new DataObject(node), 1, at.X, at.Y, DragDropEffects.Move, DragDropEffects.Move);
                    // Drag over is raised before the drop, the order a real drag delivers them, so
                    // the drop sees the state a drag over leaves.
                    typeof(Control).GetMethod("OnDragOver", flags).Invoke(tree, new object[] { args });
                    typeof(Control).GetMethod("OnDragDrop", flags).Invoke(tree, new object[] { args });
                    // The internal Msg enum and XplatUI type are looked up by name; if that
                    // assembly lacks XplatUI, GetType returns null and the following call throws.
                    Type msg = typeof(Control).Assembly.GetType("System.Windows.Forms.Msg");
                    // A key-down message with key code 27, Escape, is posted to the tree, which
                    // ends the drag loop so OnItemDrag can return.
                    typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethod("PostMessage", flags, null, new[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null)
                        .Invoke(null, new object[] { tree.Handle, Enum.ToObject(msg, 0x100), (IntPtr)27, IntPtr.Zero });
                };
                timer.Start();
                // This call blocks in the drag loop until the Escape posted by the tick ends it;
                // the timer is disposed only after that.
                typeof(TreeView).GetMethod("OnItemDrag", flags).Invoke(tree, new object[] { new ItemDragEventArgs(MouseButtons.Left, node) });
            }
        }

        [Fact]
        public void DefineStageModifyStoresTheEditOfTheChosenStage()
        {
            Run<CymeVio.DefineConstructionStage>("SLOPE", "DEFINESTAGE", dlg =>
            {
                Find<TextBox>(dlg, "txtName").Text = "ExcavA";
                Find<Button>(dlg, "btnAdd").PerformClick();
                Find<TextBox>(dlg, "txtName").Text = "ExcavB";
                Find<Button>(dlg, "btnAdd").PerformClick();
                var tree = Find<MLib.MTreeView>(dlg, "trvStage");
                tree.SelectedNode = (MLib.MTreeNode)tree.Nodes[0];
                // Selecting the first node loads its name into the text box, which shows Modify
                // will act on that stage.
                Assert.Equal("ExcavA", Find<TextBox>(dlg, "txtName").Text);
                Find<TextBox>(dlg, "txtName").Text = "ExcavA1";
                Find<Button>(dlg, "btnModify").PerformClick();
            });
            DBAdapter db = DBAdapter.GetDocPoint();
            uint[] keys;
            db.stagAdapter.GetStagKeyList(out keys);
            // ExcavA1 keeps the first place, so Modify edits the chosen stage in place rather than
            // adding a new one at the end.
            Assert.Equal(new[] { "ExcavA1", "ExcavB" }, keys.Select(k => { var s = new T_STAG_D_CS(); Assert.True(db.stagAdapter.GetStag(k, s)); return s.strName; }).ToArray());
        }
    }
}
