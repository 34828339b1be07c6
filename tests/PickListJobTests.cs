/*
 * Checks that dialogs fill their pick lists from the records the project holds, and that the
 * picked entry reaches the database. Materials and structural properties are first made through
 * their own dialogs. The dialog under test is then opened by its command name, and its combos are
 * read as display text with Listed. Some tests reopen a dialog with a key after the command name
 * and find it with MFormBase.FindFormByName, to see that the stored record shows selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using gdbAdapter;
using GTS2D_adp;
using MLib;
using Xunit;
using static GTS2D.Tests.Ui;

namespace GTS2D.Tests
{
    public class PickListJobTests
    {
        // GROUNDMATERIAL: a material of the named model type (the first when none is named) under the typed name.
        private static void GroundMaterial(MainWindow main, string name, string model = null)
        {
            Driver.WhileOpen<CymeVio.GroundMaterial>(() => main.ExecuteCommand("GROUNDMATERIAL"), dlg =>
            {
                if (model != null)
                {
                    // The model type combo is taken to be the first combo that holds the model
                    // name among its items. With no model named, the dialog's starting type is
                    // kept.
                    ComboBox types = All<ComboBox>(dlg).First(c => c.Items.Contains(model));
                    types.SelectedIndex = types.Items.IndexOf(model);
                }
                // The name goes into the second text box placed directly on the form, and the Add
                // button is found by its resource text.
                dlg.Controls.OfType<TextBox>().ElementAt(1).Text = name;
                ButtonByText(dlg, "IDS_ADD").PerformClick();
            });
        }

        private static string[] Listed(Form dlg, string combo = "cmbAttr")
        {
            // GetItemText gives each entry as the combo displays it, so the names are compared as
            // the user sees them.
            return Find<ComboBox>(dlg, combo).Items.Cast<object>().Select(i => Find<ComboBox>(dlg, combo).GetItemText(i)).ToArray();
        }

        [Fact]
        public void MeshDialogsListTheStoredMaterialsAndAutoMeshGivesThePickedOne()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            using (var main = new MainWindow())
            {
                main.Show();
                GroundMaterial(main, "Clay");
                GroundMaterial(main, "Sand");
                Surface(main, "0,0", "10,0", "10,10", "0,10");
                foreach (string tag in new[] { "GRIDMESH", "PROTRUDEMESH" })
                {
                    Form other = Open(main, tag);
                    // Clay and Sand are listed in the order they were made, in all three mesh
                    // dialogs.
                    Assert.Equal(new[] { "Clay", "Sand" }, Listed(other));
                    other.Close();
                }
                Form dlg = Open(main, "AUTOMESH");
                Assert.Equal(new[] { "Clay", "Sand" }, Listed(dlg));
                // Index 1 picks Sand, the second material, so every element must get material key
                // 2.
                Find<ComboBox>(dlg, "cmbAttr").SelectedIndex = 1;
                Find<SelectButton>(dlg, "btnSelectObjects").Checked = true;
                main.CommandLine.Execute("1");
                // A 10 by 10 surface at element size 5 gives 2 elements per side, the 4 checked
                // below.
                Find<UnitText>(dlg, "txtElementSize").SetValue(5);
                Find<Button>(dlg, "btnApply").PerformClick();
                dlg.Close();
            }
            Assert.Equal(4, Elems(db).Length);
            Assert.All(Elems(db), e => Assert.Equal(2u, e.GmatK));
        }

        [Fact]
        public void ReplaceTakesTheSandMaterialMadeInConsolidation()
        {
            Assert.True(Program.OpenProject("CONSOLIDATION"));
            DBAdapter db = DBAdapter.GetDocPoint();
            using (var main = new MainWindow())
            {
                main.Show();
                GroundMaterial(main, "Clay", "CSLCL");
                GroundMaterial(main, "Sand mat", "CSLSN");
                Surface(main, "0,0", "4,0", "4,2", "0,2");
                Form dlg = Open(main, "REPLACE");
                try
                {
                    // Only the CSLSN material is offered, so in this project the list is filtered
                    // by model type.
                    Assert.Equal(new[] { "Sand mat" }, Listed(dlg));
                    Find<SelectButton>(dlg, "btnSelectSurface").Checked = true;
                    main.CommandLine.Execute("1");
                    Find<ComboBox>(dlg, "cmbAttr").SelectedIndex = 0;
                    Find<Control>(dlg, "cmbBndrSet").Text = "Replace";
                    Assert.False(PressExpectingMessage(Find<Button>(dlg, "btnApply")));
                }
                finally { dlg.Close(); }
            }
            // The replace rows sit in a private field of AttrAdapter and are read here by
            // reflection, so this line depends on the field keeping the name _rplc.
            object rows = typeof(AttrAdapter).GetField("_rplc", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(db.attrAdapter);
            var table = (KeyedTable<AttrAdapter.RplcRow>)rows;
            AttrAdapter.RplcRow row = table.Peek(table.Keys().Single());
            // Sand mat was the second material made, hence key 2, and the set name typed into the
            // combo is stored on the row.
            Assert.Equal(2u, row.GmatK);
            Assert.Equal("Replace", row.strName);
        }

        [Fact]
        public void CreateElementListsThePropertiesOfTheChosenElementType()
        {
            Assert.True(Program.OpenProject("TUNNEL"));
            DBAdapter db = DBAdapter.GetDocPoint();
            using (var main = new MainWindow())
            {
                main.Show();
                // Lining is made as a BEAM property and then Strut as a TRUS one, so Strut gets
                // key 2.
                foreach (string[] p in new[] { new[] { "Lining", "BEAM" }, new[] { "Strut", "TRUS" } })
                    Driver.WhileOpen<CymeVio.StructuralPropertyForm>(() => main.ExecuteCommand("STRUCTURALPROPERTY"), dlg =>
                    {
                        var type = Find<ComboBox>(dlg, "cmbType");
                        // Picks the entry whose display text matches; Single throws if there is
                        // none or more than one.
                        type.SelectedIndex = Enumerable.Range(0, type.Items.Count).Single(i => type.GetItemText(type.Items[i]) == p[1]);
                        Find<TextBox>(dlg, "txtName").Text = p[0];
                        Find<Button>(dlg, "btnAdd").PerformClick();
                    });
                Form create = Open(main, "CREATEELEMENT");
                try
                {
                    Assert.Equal(new[] { "Lining" }, Listed(create));
                    var types = Find<ComboBox>(create, "cmbElementType");
                    types.SelectedIndex = 1;   // truss
                    // Processes pending window messages so the dialog can react to the new type
                    // before its list is read.
                    Application.DoEvents();
                    Assert.Equal(new[] { "Strut" }, Listed(create));
                    Find<ComboBox>(create, "cmbAttr").SelectedIndex = 0;
                    // Picking Strut sets the main adapter's create-dialog attribute key right
                    // away, with no Apply.
                    Assert.Equal(2u, db.mainAdapter.CreateDialogAttrKey);
                }
                finally { create.Close(); }
            }
        }

        [Fact]
        public void StructuralPropertyListsTheCatalogueSectionsOfTheChosenStandardAndShape()
        {
            Run<CymeVio.StructuralPropertyForm>("TUNNEL", "STRUCTURALPROPERTY", dlg =>
            {
                foreach (string pair in new[] { "lblType cmbType", "lblStandard cmbStandard" })
                {
                    string[] n = pair.Split(' ');
                    // Each label's right edge must not pass its combo's left edge, so no label
                    // covers its combo.
                    Assert.True(Find<Label>(dlg, n[0]).Right <= Find<ComboBox>(dlg, n[1]).Left, n[0] + " covers its combo");
                }
                Find<TextBox>(dlg, "txtName").Text = "Steel rib";
                var shape = Find<ComboBox>(dlg, "cmbShape");
                shape.SelectedIndex = Enumerable.Range(0, shape.Items.Count).Single(i => shape.GetItemText(shape.Items[i]) == "C1");
                Assert.Contains("H-200x200x8x12", Listed(dlg, "cmbSize1"));
                var std = Find<ComboBox>(dlg, "cmbStandard");
                std.SelectedIndex = std.Items.IndexOf("EN");
                // Switching the standard to EN reloads the sizes with HEB100 first, and index 1
                // then picks HEB140.
                Assert.Equal("HEB100", Listed(dlg, "cmbSize1")[0]);
                Find<ComboBox>(dlg, "cmbSize1").SelectedIndex = 1;
                Find<Button>(dlg, "btnAdd").PerformClick();
            });
            var d = new T_SPRO_D_CS();
            // The property added is the first one, key 1, and it keeps the standard, the section
            // name and the first size of the pick.
            Assert.True(DBAdapter.GetDocPoint().attrAdapter.GetSpro(1, d));
            Assert.Equal("EN", d.strStandard);
            Assert.Equal("HEB140", d.Sect.Prop1.strDBName);
            Assert.Equal(0.14, d.Sect.Prop1.dSize[0]);
        }

        [Fact]
        public void TensionCrackAndSoilLoadListTheStoredSetsAndShowTheReopenedOnesSet()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "TENSIONCRACK");
                Find<Control>(dlg, "cmbBndrSet").Text = "Crack";
                Find<RadioButton>(dlg, "rdoAngle").Checked = true;
                Find<Control>(dlg, "txtAngle").Text = "50";
                Find<Button>(dlg, "btnOK").PerformClick();
                // OK may already close and dispose the dialog, so Close is called only on a dialog
                // that is still open.
                if (!dlg.IsDisposed) dlg.Close();
                var cracks = new List<uint>();
                db.bndrAdapter.GetKeyByBsetTscr(OnlyBndrSet(db, "Crack"), cracks);
                var crack = new T_TSCR_CS();
                Assert.True(db.bndrAdapter.GetTscr(cracks.Single(), crack));
                Assert.Equal(1, crack.nType);
                Assert.Equal(50.0, crack.dAngle);
                // Reopened with the boundary set key after the command name, the dialog must list
                // the stored set and show it selected.
                main.ExecuteCommand("TENSIONCRACK " + OnlyBndrSet(db, "Crack"));
                dlg = MFormBase.FindFormByName("TENSIONCRACK");
                try
                {
                    Assert.Equal(new[] { "Crack" }, Listed(dlg, "cmbBndrSet"));
                    Assert.Equal("Crack", Find<Control>(dlg, "cmbBndrSet").Text);
                }
                finally { dlg.Close(); }
            }
            // A second project is opened in the same test, so db is taken again from it.
            Assert.True(Program.OpenProject("SOILDESIGN"));
            db = DBAdapter.GetDocPoint();
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "SOLILOAD");
                Find<Control>(dlg, "cmbLoadSet").Text = "Compaction";
                Find<ComboBox>(dlg, "cmbType").SelectedIndex = 0;
                Find<Button>(dlg, "btnModify").PerformClick();
                dlg.Close();
                var keys = new List<uint>();
                db.loadAdapter.GetKeyByLsetSlod(LoadSetKey(db, "Compaction"), keys);
                // Unlike TENSIONCRACK above, SOLILOAD is reopened with the key of the soil load
                // record, not the key of its set.
                main.ExecuteCommand("SOLILOAD " + keys.Single());
                dlg = MFormBase.FindFormByName("SOLILOAD");
                try
                {
                    Assert.Equal(new[] { "Compaction" }, Listed(dlg, "cmbLoadSet"));
                    Assert.Equal("Compaction", Find<Control>(dlg, "cmbLoadSet").Text);
                }
                finally { dlg.Close(); }
            }
        }

        [Fact]
        public void GroundMaterialDatabaseOffersTheProgramsLibrary()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            using (var main = new MainWindow())
            {
                main.Show();
                Driver.WhileOpen<CymeVio.GroundMaterial>(() => main.ExecuteCommand("GROUNDMATERIAL"), dlg =>
                    Driver.WhileOpen<CymeVio.GroundMaterialDB>(() => ButtonByText(dlg, "IDS_CMD_GROUNDMATERIAL_DATABASE").PerformClick(), dbDlg =>
                    {
                        var list = Find<ComboBox>(dbDlg, "cmbDBList");
                        list.SelectedIndex = list.Items.IndexOf("GroundMaterial");
                        Find<Button>(dbDlg, "btnSelectAll").PerformClick();
                        // Assigning all entries of the GroundMaterial library must leave the
                        // dialog with the result OK.
                        Find<Button>(dbDlg, "btnAssign").PerformClick();
                        Assert.Equal(DialogResult.OK, dbDlg.DialogResult);
                    }));
            }
            uint[] keys, models;
            db.attrAdapter.GetGmatKeyList(out keys, out models);
            var sand = keys.Select(k => { var b = new T_GMAT_BASE_CS(); db.attrAdapter.GetGmatBase(k, b); return b; }).Single(b => b.strName == "Dense sand");
            Assert.Equal(50000, sand.dElasticity, 6);
            // All 9 library entries are added, among them Dense sand with an elasticity of 50000.
            Assert.Equal(9, keys.Length);
        }

        [Fact]
        public void SelectButtonsTheDialogsCheckTakeTheTypedKeys()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint a = db.meshAdapter.AddNode(0, 0, "M1");
            // Both nodes sit at (0,0), so they coincide and can be connected.
            uint b = db.meshAdapter.AddNode(0, 0, "M1");
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "NODECONNECTION");
                Find<RadioButton>(dlg, "rdoCoincident").PerformClick();   // the page checks its button
                Find<Control>(Find<Control>(dlg, "NodeCoincidentPage"), "cmbMeshSet").Text = "Ties";
                main.CommandLine.Execute(a + " " + b);
                Assert.False(PressExpectingMessage(Find<Button>(dlg, "btnApply")));
                dlg.Close();
                Line(main, "0,0", "4,0", "4,2");
                dlg = Open(main, "MATCHSEED");
                Find<SelectButton>(dlg, "btnSelectSourceCurve").Checked = true;
                main.CommandLine.Execute("1");   // the source: the dialog checks the target button
                // With the target button now checked, curve 2 goes into the targets and not into
                // the source.
                main.CommandLine.Execute("2");
                Assert.Equal(new uint[] { 2 }, Find<SelectButton>(dlg, "btnSelectTargetCurves").GetSelectedKeyList());
                dlg.Close();
            }
            // The coincident pair gives one element in the mesh set Ties.
            Assert.Single(MeshNamed(db, "Ties").aElemK);
        }

        [Fact]
        public void AssignGmatTakesTypedElementsAndCheckedMeshSetsWhileItIsModal()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            // Two meshes, Soil and Fill, are made directly so that the dialog has mesh sets to
            // list.
            Assert.True(db.meshAdapter.GridMesh(null, null, new List<double> { 0, 2, 2, 0 }, new List<double> { 0, 0, 1, 1 }, 0, 1, 1, 1, 0, "Soil", true, false, false));
            Assert.True(db.meshAdapter.GridMesh(null, null, new List<double> { 0, 1, 1, 0 }, new List<double> { 1, 1, 2, 2 }, 0, 1, 1, 1, 0, "Fill", true, false, false));
            uint[] soil = MeshNamed(db, "Soil").aElemK.ToArray(), fill = MeshNamed(db, "Fill").aElemK.ToArray();
            using (var main = new MainWindow())
            {
                main.Show();
                GroundMaterial(main, "Clay");
                Driver.WhileOpen<CymeVio.AssignGmatDlg>(() => main.ExecuteCommand("ASSIGNGMAT"), dlg =>
                {
                    // The callback runs while the dialog is shown modally.
                    Assert.True(dlg.Modal);
                    // Only the first Soil element is typed; Fill is reached through its ticked
                    // mesh set.
                    Find<TextBox>(dlg, "txtElems").Text = soil[0].ToString();
                    var sets = Find<CheckedListBox>(dlg, "lstMesh");
                    sets.SetItemChecked(Enumerable.Range(0, sets.Items.Count).Single(i => sets.Items[i].ToString() == "Fill"), true);
                    ButtonByText(dlg, "IDS_OK").PerformClick();
                    Assert.Equal(DialogResult.OK, dlg.DialogResult);
                });
            }
            Func<uint, uint> gmat = k => { var e = new T_ELEM_CS(); Assert.True(db.meshAdapter.GetElem(k, e)); return e.GmatK; };
            // Worked through: Clay is material 1. soil[0] was typed and gets 1, soil[1] was not
            // and keeps 0, and every Fill element gets 1.
            Assert.Equal(new uint[] { 1, 0 }, soil.Select(gmat));
            Assert.All(fill, k => Assert.Equal(1u, gmat(k)));
        }
    }
}
