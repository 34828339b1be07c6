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
                Assert.True(Find<MComboBoxStrNData>(dlg, "cmbType").SetCurrentSelByKey((uint)type));
                Find<TextBox>(dlg, "txtName").Text = name;
                Find<Button>(dlg, "btnAdd").PerformClick();
            });
        }

        private static string[] Listed(Control parent)
        {
            var c = Find<ComboBox>(parent, "cmbAttr");
            return c.Items.Cast<object>().Select(c.GetItemText).ToArray();
        }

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
            uint a = db.meshAdapter.AddNode(0, 0, "M1");
            uint b = db.meshAdapter.AddNode(1, 0, "M1");
            using (var main = new MainWindow())
            {
                main.Show();
                Property<CymeVio.StructuralPropertyForm>(main, D_SPRO_TYPE._RLNK, "Rigid");
                Property<CymeVio.StructuralPropertyForm>(main, D_SPRO_TYPE._ELNK, "Elastic");
                Property<CymeVio.StructuralPropertyForm>(main, D_SPRO_TYPE._PSPR, "Spring");
                Property<CymeVio.StructuralPropertyForm>(main, D_SPRO_TYPE._INTF, "Interface");
                Property<CymeVio.StructuralPropertyForm>(main, D_SPRO_TYPE._BEAM, "Beam");
                Listing(main, "SPRINGELEMENT", new[] { "Spring" });
                Listing(main, "INTERFACEELEMENT", new[] { "Interface" });
                Listing(main, "AUTOMESH", new[] { "Beam" }, d => Find<RadioButton>(d, "rdoEdge").PerformClick());
                Form node = Open(main, "NODECONNECTION");
                try
                {
                    Assert.Equal(new[] { "Rigid" }, Listed(Find<Control>(node, "NodeSplitPage")));
                    Find<RadioButton>(node, "rdoCoincident").PerformClick();
                    Assert.Equal(new[] { "Rigid" }, Listed(Find<Control>(node, "NodeCoincidentPage")));
                }
                finally { node.Close(); }
                Form dlg = Open(main, "LINKELEMENT");
                Assert.Equal(new[] { "Rigid" }, Listed(dlg));
                Find<RadioButton>(dlg, "rdoElasticLink").PerformClick();
                Assert.Equal(new[] { "Elastic" }, Listed(dlg));
                Find<SelectButton>(dlg, "btnSelectNode1").Checked = true;
                main.CommandLine.Execute(a.ToString());
                Find<SelectButton>(dlg, "btnSelectNode2").Checked = true;
                main.CommandLine.Execute(b.ToString());
                Find<Button>(dlg, "btnApply").PerformClick();
                dlg.Close();
            }
            T_ELEM_CS e = Elems(db).Single();
            Assert.Equal(2u, e.SproK);
        }
    }
}
