/*
 * Drives the property dialogs and the element dialogs that use them through the main window's
 * commands, and checks that each element dialog's cmbAttr combo lists only the properties of the
 * type it takes. Property adds a named property in a structural property dialog. Listing opens an
 * element dialog by its command tag and compares Listed's item texts with the expected names, and
 * it closes the dialog even when the assertion fails. Each test opens a project and creates its
 * properties before it opens the dialogs that list them. Some tests then apply an element and
 * check the stored property key. Other tests check what the structural property and measure set
 * dialogs show as the type, shape or method changes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using gdbAdapter;
using GTS2D_adp;
using MLib;
using Xunit;
using static GTS2D.Tests.Ui;

namespace GTS2D.Tests
{
    public class PropertyListJobTests
    {
        // STRUCTURALPROPERTY: a property of the type picked in its Type combo, under the typed name.
        private static void Property<T>(MainWindow main, D_SPRO_TYPE type, string name) where T : Form
        {
            Driver.WhileOpen<T>(() => main.ExecuteCommand("STRUCTURALPROPERTY"), dlg =>
            {
                // SetCurrentSelByKey returns false when no item carries the key, so the assertion
                // stops the test here instead of adding the name under whatever type was already
                // selected.
                Assert.True(Find<MComboBoxStrNData>(dlg, "cmbType").SetCurrentSelByKey((uint)type));
                Find<TextBox>(dlg, "txtName").Text = name;
                Find<Button>(dlg, "btnAdd").PerformClick();
            });
        }

        /// <summary>
        /// Returns the item texts of the cmbAttr combo under parent, in list order. GetItemText
        /// gives the text the combo displays, so the expected arrays compare with what a user sees
        /// rather than with the item objects.
        /// </summary>
        private static string[] Listed(Control parent)
        {
            var c = Find<ComboBox>(parent, "cmbAttr");
            return c.Items.Cast<object>().Select(c.GetItemText).ToArray();
        }

        /// <summary>
        /// Opens the dialog for tag and lets before change its state first, such as a radio button
        /// that switches the list. It then requires the list to equal names exactly, order and
        /// count included. The finally closes the dialog, so a failed assertion leaves no form
        /// open.
        /// </summary>
        private static void Listing(MainWindow main, string tag, string[] names, Action<Form> before = null)
        {
            Form dlg = Open(main, tag);
            try
            {
                before?.Invoke(dlg);
                Assert.Equal(names, Listed(dlg));
            }
            finally { dlg.Close(); }
        }

        [Fact]
        public void LinkSpringInterfaceNodeConnectionAndEdgeMeshDialogsListThePropertiesMadeForThem()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            // Two nodes at (0,0) and (1,0) of M1, with keys a and b, give the link element its two
            // ends.
            uint a = db.meshAdapter.AddNode(0, 0, "M1");
            uint b = db.meshAdapter.AddNode(1, 0, "M1");
            using (var main = new MainWindow())
            {
                main.Show();
                // The order of creation matters to the final check: Elastic is the second property
                // made, and the stored link is expected to carry key 2.
                Property<CymeVio.StructuralPropertyForm>(main, D_SPRO_TYPE._RLNK, "Rigid");
                Property<CymeVio.StructuralPropertyForm>(main, D_SPRO_TYPE._ELNK, "Elastic");
                Property<CymeVio.StructuralPropertyForm>(main, D_SPRO_TYPE._PSPR, "Spring");
                Property<CymeVio.StructuralPropertyForm>(main, D_SPRO_TYPE._INTF, "Interface");
                Property<CymeVio.StructuralPropertyForm>(main, D_SPRO_TYPE._BEAM, "Beam");
                Listing(main, "SPRINGELEMENT", new[] { "Spring" });
                Listing(main, "INTERFACEELEMENT", new[] { "Interface" });
                // AUTOMESH is expected to list Beam only with its edge option picked, so rdoEdge
                // is clicked inside before, ahead of the read.
                Listing(main, "AUTOMESH", new[] { "Beam" }, d => Find<RadioButton>(d, "rdoEdge").PerformClick());
                // NODECONNECTION has a cmbAttr on each of two pages. Both must list Rigid: the
                // split page as opened, and the coincident page after rdoCoincident.
                Form node = Open(main, "NODECONNECTION");
                try
                {
                    Assert.Equal(new[] { "Rigid" }, Listed(Find<Control>(node, "NodeSplitPage")));
                    Find<RadioButton>(node, "rdoCoincident").PerformClick();
                    Assert.Equal(new[] { "Rigid" }, Listed(Find<Control>(node, "NodeCoincidentPage")));
                }
                finally { node.Close(); }
                // LINKELEMENT's list follows the link kind: Rigid as opened, Elastic after
                // rdoElasticLink. The dialog stays on Elastic while the ends are picked and
                // applied.
                Form dlg = Open(main, "LINKELEMENT");
                Assert.Equal(new[] { "Rigid" }, Listed(dlg));
                Find<RadioButton>(dlg, "rdoElasticLink").PerformClick();
                Assert.Equal(new[] { "Elastic" }, Listed(dlg));
                // With this select button checked, the key typed on the command line picks that
                // end's node; the second button then takes b the same way.
                Find<SelectButton>(dlg, "btnSelectNode1").Checked = true;
                main.CommandLine.Execute(a.ToString());
                Find<SelectButton>(dlg, "btnSelectNode2").Checked = true;
                main.CommandLine.Execute(b.ToString());
                Find<Button>(dlg, "btnApply").PerformClick();
                dlg.Close();
            }
            // Single requires Apply to have stored exactly one element. Its key 2 is the Elastic
            // property, the second one created.
            T_ELEM_CS e = Elems(db).Single();
            Assert.Equal(2u, e.SproK);
        }

        [Fact]
        public void FlipMassJointSpringDamperPileSpringAndMpcDialogsListThePropertiesMadeForThem()
        {
            Assert.True(Program.OpenProject("FLIP"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint a = db.meshAdapter.AddNode(0, 0, "M1");
            using (var main = new MainWindow())
            {
                main.Show();
                // The FLIP project uses its own property form. Tank is made first, so it gets key
                // 1, which the final check relies on.
                Property<CymeVio.FStructuralProperty>(main, D_SPRO_TYPE._FLIP_NODALMASS, "Tank");
                Property<CymeVio.FStructuralProperty>(main, D_SPRO_TYPE._FLIP_JOINT, "Joint");
                Property<CymeVio.FStructuralProperty>(main, D_SPRO_TYPE._FLIP_LSPRING, "Linear");
                Property<CymeVio.FStructuralProperty>(main, D_SPRO_TYPE._FLIP_NSPRING, "Nonlinear");
                Property<CymeVio.FStructuralProperty>(main, D_SPRO_TYPE._FLIP_DAMP, "Dash");
                Property<CymeVio.FStructuralProperty>(main, D_SPRO_TYPE._FLIP_GPILE, "Pile spring");
                Property<CymeVio.FStructuralProperty>(main, D_SPRO_TYPE._FLIP_MPC, "Tie");
                Listing(main, "JOINTELEMENT", new[] { "Joint" });
                Listing(main, "PILEGROUNDSPRING", new[] { "Pile spring" });
                Listing(main, "MPC", new[] { "Tie" });
                // SPRINGDAMPERELEMENT switches its one list among three kinds by radio buttons:
                // Linear as opened, Nonlinear after rdoNonlinearSpring, and Dash after rdoDamper.
                Form spdm = Open(main, "SPRINGDAMPERELEMENT");
                try
                {
                    Assert.Equal(new[] { "Linear" }, Listed(spdm));
                    Find<RadioButton>(spdm, "rdoNonlinearSpring").PerformClick();
                    Assert.Equal(new[] { "Nonlinear" }, Listed(spdm));
                    Find<RadioButton>(spdm, "rdoDamper").PerformClick();
                    Assert.Equal(new[] { "Dash" }, Listed(spdm));
                }
                finally { spdm.Close(); }
                Form dlg = Open(main, "NODALMASSELEMENT");
                Assert.Equal(new[] { "Tank" }, Listed(dlg));
                Find<SelectButton>(dlg, "btnSelectNode").Checked = true;
                main.CommandLine.Execute(a.ToString());
                // OK is pressed through PressExpectingMessage after node a is picked, and the
                // assertion requires it to return false.
                Assert.False(PressExpectingMessage(Find<Button>(dlg, "btnOK")));
                // OK may already have disposed the dialog, so Close is called only if the form is
                // still alive.
                if (!dlg.IsDisposed) dlg.Close();
            }
            // The one stored nodal mass element must reference key 1, the Tank property.
            Assert.Equal(1u, Elems(db).Single().SproK);
        }

        [Fact]
        public void LiqcaJointElementListsTheJointPropertiesMadeForIt()
        {
            Assert.True(Program.OpenProject("LIQCA"));
            using (var main = new MainWindow())
            {
                main.Show();
                Property<CymeVio.StructuralPropertyLiqcaForm>(main, D_SPRO_TYPE._LIQC_BEAM, "Beam");
                Property<CymeVio.StructuralPropertyLiqcaForm>(main, D_SPRO_TYPE._LIQC_JOINT, "Joint");
                Property<CymeVio.StructuralPropertyLiqcaForm>(main, D_SPRO_TYPE._LIQC_JOINT_NSPR, "Spring joint");
                // In the LIQCA project, JOINTELEMENT lists both joint types in creation order and
                // leaves out the beam property made before them.
                Listing(main, "JOINTELEMENT", new[] { "Joint", "Spring joint" });
            }
        }

        [Fact]
        public void MeasureSetMethodsListThePropertiesMadeForThem()
        {
            Assert.True(Program.OpenProject("SOILDESIGN"));
            using (var main = new MainWindow())
            {
                main.Show();
                Form prev = Open<CymeVio.PreventionDesign>(main, "MEASURESET");
                try
                {
                    // The method combo is found as the first ComboBox with three items, not by
                    // name. Its indexes 0, 1 and 2 follow the order of names.
                    ComboBox method = All<ComboBox>(prev).First(c => c.Items.Count == 3);
                    string[] names = { "Sand pile", "Drain", "Sheet" };   // compaction, consolidation, steel
                    foreach (string name in names)
                    {
                        // The index is the name's position in names: Sand pile is 0, Drain 1 and
                        // Sheet 2.
                        method.SelectedIndex = Array.IndexOf(names, name);
                        // btnSpro opens the property form of the method currently selected. The
                        // body names the property after the method and adds it.
                        Driver.WhileOpen<CymeVio.SLFKPropertyForm>(() => Find<Button>(prev, "btnSpro").PerformClick(), dlg =>
                        {
                            if (name == "Drain")   // the consolidation guide: powder method strength
                                Assert.StartsWith("100~1000", All<CymeVio.MatlGuideGrid>(dlg).Single().GridManager.GetCellText(3, 3));
                            Find<Control>(dlg, "txtName").Text = name;
                            Find<Button>(dlg, "btnAdd").PerformClick();
                        });
                        // After each round the list holds only the current method's property. For
                        // example, after Drain it holds Drain alone, though Sand pile was made
                        // before it.
                        Assert.Equal(new[] { name }, Listed(prev));
                    }
                }
                finally { prev.Close(); }
            }
        }

        [Fact]
        public void StructuralPropertyAddsAGeogridAndTheOtherTypesKeepTheirStandards()
        {
            Run<CymeVio.StructuralPropertyForm>("TUNNEL", "STRUCTURALPROPERTY", dlg =>
            {
                var type = Find<MComboBoxStrNData>(dlg, "cmbType");
                var std = Find<ComboBox>(dlg, "cmbStandard");
                // Going from _GGRD to _BEAM checks that the beam's standard list still offers KS
                // after a geogrid was picked. The type is then set back to _GGRD for the unit
                // check.
                Assert.True(type.SetCurrentSelByKey((uint)D_SPRO_TYPE._GGRD));
                Assert.True(type.SetCurrentSelByKey((uint)D_SPRO_TYPE._BEAM));
                Assert.Contains("KS", std.Items.Cast<object>().Select(std.GetItemText));
                Assert.True(type.SetCurrentSelByKey((uint)D_SPRO_TYPE._GGRD));
                Assert.Equal(cAdapter.GetUnitSystem(D_UNITSYS._DENSITY), All<CymeVio.SectionPropGeoGrid>(dlg).Single().GridManager.GetCellText(5, 3));   // unit weight
                Find<TextBox>(dlg, "txtName").Text = "Grid";
                Find<Button>(dlg, "btnAdd").PerformClick();
            });
            // Grid is the only property in the project, so it is read back by key 1 and must carry
            // the geogrid type.
            var d = new T_SPRO_D_CS();
            Assert.True(DBAdapter.GetDocPoint().attrAdapter.GetSpro(1, d));
            Assert.Equal("Grid", d.strName);
            Assert.Equal((uint)D_SPRO_TYPE._GGRD, d.nElemType);
        }

        [Fact]
        public void DrainingOnPickedEdgesStoresEachEdgeOnItsElement()
        {
            Assert.True(Program.OpenProject("CONSOLIDATION"));
            DBAdapter db = DBAdapter.GetDocPoint();
            // The mesh covers the rectangle with corners (0,0), (2,0), (2,1) and (0,1), under the
            // name Soil.
            Assert.True(db.meshAdapter.GridMesh(null, null, new System.Collections.Generic.List<double> { 0, 2, 2, 0 }, new System.Collections.Generic.List<double> { 0, 0, 1, 1 }, 0, 1, 1.0, 0, 0, "Soil", true, false, false));
            uint elem = ElemKeys(db)[0];
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "DRAININGCONDITION");
                Find<Control>(dlg, "cmbBndrSet").Text = "Drains";
                Assert.Equal(0, Find<ComboBox>(dlg, "cmbType").SelectedIndex);   // element edges
                Find<SelectButton>(dlg, "btnSelectObjects").Checked = true;
                // An edge is addressed as its element's key times EdgeSide.SideFactor plus a side
                // number. Sides 1 and 2 of the same element are typed, separated by a space.
                main.CommandLine.Execute((elem * EdgeSide.SideFactor + 1) + " " + (elem * EdgeSide.SideFactor + 2));
                Find<Button>(dlg, "btnApply").PerformClick();
                dlg.Close();
            }
            int drains = 0, targets = 0;
            Assert.True(db.bndrAdapter.GetNumByBsetDran(OnlyBndrSet(db, "Drains"), ref drains, ref targets));
            // Both picked edges are stored as drains.
            Assert.Equal(2, drains);
            Assert.Equal(1, targets);   // both sides of the one element
        }

        [Fact]
        public void StructuralPropertyOpensTheStiffnessChoiceOfAModelWithoutStiffness()
        {
            Run<CymeVio.StructuralPropertyForm>("TUNNEL", "STRUCTURALPROPERTY", dlg =>
            {
                // Picking the user shape must enable btnStiffness. The selection form it opens
                // must show an empty stiffness list, since TUNNEL here holds no stiffness yet.
                Assert.True(Find<MComboBoxStrNData>(dlg, "cmbShape").SetCurrentSelByKey((uint)D_SHAPE._USER));
                var stiffness = Find<Button>(dlg, "btnStiffness");
                Assert.True(stiffness.Enabled);
                Driver.WhileOpen<CymeVio.StructuralPropertyStiffnessSelForm>(stiffness.PerformClick, sel =>
                    Assert.Equal(0, Find<ComboBox>(sel, "cmbStiffness").Items.Count));
            });
        }

        [Fact]
        public void StructuralPropertyOpenedOnAUserSectionOffersItsStiffnessChoice()
        {
            Assert.True(Program.OpenProject("TUNNEL"));
            using (var main = new MainWindow())
            {
                main.Show();
                Driver.WhileOpen<CymeVio.StructuralPropertyForm>(() => main.ExecuteCommand("STRUCTURALPROPERTY"), dlg =>
                {
                    Assert.True(Find<MComboBoxStrNData>(dlg, "cmbShape").SetCurrentSelByKey((uint)D_SHAPE._USER));
                    Find<TextBox>(dlg, "txtName").Text = "Beam";
                    Find<Button>(dlg, "btnAdd").PerformClick();
                });
                // STRUCTURALPROPERTY 1 reopens the dialog on property key 1, the Beam just added.
                // The stiffness button must be enabled there without the shape being picked again.
                Driver.WhileOpen<CymeVio.StructuralPropertyForm>(() => main.ExecuteCommand("STRUCTURALPROPERTY 1"), dlg =>
                    Assert.True(Find<Button>(dlg, "btnStiffness").Enabled));
            }
        }

        [Fact]
        public void MeasureSetSteelPropertyStoresTheSpacingTypedInItsSpacingBox()
        {
            Assert.True(Program.OpenProject("SOILDESIGN"));
            using (var main = new MainWindow())
            {
                main.Show();
                Form prev = Open<CymeVio.PreventionDesign>(main, "MEASURESET");
                try
                {
                    // Index 2 of the three-item method combo is the steel method, in the same
                    // order as the measure set listing test.
                    All<ComboBox>(prev).First(c => c.Items.Count == 3).SelectedIndex = 2;   // steel
                    Driver.WhileOpen<CymeVio.SLFKPropertyForm>(() => Find<Button>(prev, "btnSpro").PerformClick(), dlg =>
                    {
                        // The spacing box must be enabled for steel before 1.5 is typed into it.
                        Find<Control>(dlg, "txtName").Text = "Sheet";
                        Control spacing = Find<Control>(dlg, "txtSpacing");
                        Assert.True(spacing.Enabled);
                        spacing.Text = "1.5";
                        Find<Button>(dlg, "btnAdd").PerformClick();
                    });
                }
                finally { prev.Close(); }
            }
            // The steel property is read back by key 1. dInterval must hold the typed 1.5,
            // compared to six decimal places.
            var s = new T_SPRO_SLFD_STEAL_CS();
            Assert.True(DBAdapter.GetDocPoint().attrAdapter.GetSproSlfdSteel(1, s));
            Assert.Equal(1.5, s.dInterval, 6);
        }

        [Fact]
        public void StructuralPropertyShowsTheStoredStandardOfTheRowPickedFromAnotherType()
        {
            Run<CymeVio.StructuralPropertyForm>("TUNNEL", "STRUCTURALPROPERTY", dlg =>
            {
                var type = Find<MComboBoxStrNData>(dlg, "cmbType");
                var std = Find<ComboBox>(dlg, "cmbStandard");
                var list = Find<ListView>(dlg, "lstAttr");
                // Two rows are made: Grid under _GGRD with no standard chosen, then Beam under
                // _BEAM with KS. Picking a row must show that row's stored standard even while the
                // type combo sits on _BEAM.
                Assert.True(type.SetCurrentSelByKey((uint)D_SPRO_TYPE._GGRD));
                Find<TextBox>(dlg, "txtName").Text = "Grid";
                Find<Button>(dlg, "btnAdd").PerformClick();
                Assert.True(type.SetCurrentSelByKey((uint)D_SPRO_TYPE._BEAM));
                std.SelectedItem = "KS";
                Find<TextBox>(dlg, "txtName").Text = "Beam";
                Find<Button>(dlg, "btnAdd").PerformClick();
                list.Items[0].Selected = true;
                // Row 0 is Grid, whose stored standard shows as the localized IDS_NONE text.
                Assert.Equal(TM._LS("IDS_NONE"), std.Text);
                // Row 0 is unselected before row 1 is picked, so only Beam is selected when the
                // standard is read.
                list.Items[0].Selected = false;
                list.Items[1].Selected = true;
                Assert.Equal("KS", std.Text);
            });
        }

        [Fact]
        public void StructuralPropertyHidesTheReinforcementGridWhenAnotherTypeIsPickedAndShowsItsUnitColumn()
        {
            Run<CymeVio.StructuralPropertyForm>("SLOPE", "STRUCTURALPROPERTY", dlg =>
            {
                var type = Find<MComboBoxStrNData>(dlg, "cmbType");
                // The LEM grid page is found once and read before and after the type change.
                var page = All<CymeVio.Model.Attributes.Structural_Property.StructuralPropertyLEMGridPage>(dlg).Single();
                Assert.True(type.SetCurrentSelByKey((uint)D_SPRO_TYPE._NAIL_LEM));
                Assert.True(page.Visible);
                // The LEM grid needs three columns for _NAIL_LEM, the unit column among them.
                Assert.Equal(3, All<CymeVio.SectionPropLEMGrid>(dlg).Single().Model.ColCount);
                Assert.True(type.SetCurrentSelByKey((uint)D_SPRO_TYPE._INTF));
                Assert.False(page.Visible);
            });
        }

        [Fact]
        public void TunnelStructuralPropertyKeepsTheSpacingHiddenAfterANarrowType()
        {
            Run<CymeVio.StructuralPropertyForm>("TUNNEL", "STRUCTURALPROPERTY", dlg =>
            {
                var type = Find<MComboBoxStrNData>(dlg, "cmbType");
                var spacing = Find<Control>(dlg, "txtSpacing");
                // The spacing box is hidden as opened. A round trip from _BEAM to _GGRD and back
                // must leave it hidden, while the standard combo stays visible.
                Assert.False(spacing.Visible);
                Assert.True(type.SetCurrentSelByKey((uint)D_SPRO_TYPE._GGRD));
                Assert.True(type.SetCurrentSelByKey((uint)D_SPRO_TYPE._BEAM));
                Assert.False(spacing.Visible);
                Assert.True(Find<Control>(dlg, "cmbStandard").Visible);
            });
        }
    }
}
