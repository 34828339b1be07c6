/*
 * Tests of the SLOPE project's node merge and node creation dialogs. Nodes are added straight
 * through the mesh adapter, the dialog is driven from the main window and its command line, and
 * NodeKeys gives the node keys left in the database.
 */
using System.Windows.Forms;
using GTS2D_adp;
using Xunit;
using static GTS2D.Tests.Ui;

namespace GTS2D.Tests
{
    public class CymeVioTests
    {
        [Fact]
        public void MergeNodeMergesTypedNodesWithinTheTolerance()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint a = db.meshAdapter.AddNode(0, 0, "M1");
            // b lies 0.0005 from a, inside the 0.001 tolerance typed below, while c at x = 5 lies
            // outside it.
            uint b = db.meshAdapter.AddNode(0.0005, 0, "M1");
            uint c = db.meshAdapter.AddNode(5, 0, "M1");
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "MERGENODE");
                Find<Control>(dlg, "txtTolerance").Text = "0.001";
                Find<SelectButton>(dlg, "btnSelectNodes").Checked = true;
                main.CommandLine.Execute(a + " " + b + " " + c);
                // With the smallest ID kept, the merge of a and b leaves a, and c stays untouched,
                // so the keys expected are a then c.
                Find<RadioButton>(dlg, "rdoSmallestID").Checked = true;
                Find<Button>(dlg, "btnApply").PerformClick();
                dlg.Close();
            }
            Assert.Equal(new[] { a, c }, NodeKeys(db));
        }

        [Fact]
        public void MergeNodeKeepsTheBaseNodeTheChosenCaptionNames()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            uint a = db.meshAdapter.AddNode(0, 0, "M1");
            uint b = db.meshAdapter.AddNode(0.0005, 0, "M1");
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "MERGENODE");
                Find<Control>(dlg, "txtTolerance").Text = "0.001";
                Find<SelectButton>(dlg, "btnSelectNodes").Checked = true;
                main.CommandLine.Execute(a + " " + b);
                // The radio button is found by its caption text; picking the largest ID leaves
                // only b, the second node added.
                ByText<RadioButton>(dlg, "IDS_CMD_MERGENODE_MAX_ID").Checked = true;
                Find<Button>(dlg, "btnApply").PerformClick();
                dlg.Close();
            }
            Assert.Equal(new[] { b }, NodeKeys(db));
        }

        [Fact]
        public void CreateNodeAddsANodeAtTypedCoordinates()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "CREATENODE");
                // The dialog starts point picking; a point typed on the command line is the pick.
                main.CommandLine.Execute("3,4");
                // The picked point is echoed into the text box with eight decimals for each
                // coordinate.
                Assert.Equal("3.00000000,4.00000000", Find<Control>(dlg, "txtUserText").Text);
                Find<Button>(dlg, "btnApply").PerformClick();
                dlg.Close();
            }
            uint[] keys = NodeKeys(db);
            Assert.Single(keys);
            var node = new gdbAdapter.T_NODE_CS();
            Assert.True(db.meshAdapter.GetNode(keys[0], node));
            Assert.Equal(3.0, node.x);
            // The second typed coordinate is stored as z, not y.
            Assert.Equal(4.0, node.z);
        }

        [Fact]
        public void CreateNodeRefusesCoordinatesThatAreNotNumbers()
        {
            Assert.True(Program.OpenProject("SLOPE"));
            DBAdapter db = DBAdapter.GetDocPoint();
            using (var main = new MainWindow())
            {
                main.Show();
                Form dlg = Open(main, "CREATENODE");
                Find<Control>(dlg, "txtUserText").Text = "3,4x";
                // True here means Apply raised a message box for the text "3,4x", and afterwards
                // no node may exist.
                Assert.True(PressExpectingMessage(Find<Button>(dlg, "btnApply")));
                dlg.Close();
            }
            Assert.Empty(NodeKeys(db));
        }
    }
}
