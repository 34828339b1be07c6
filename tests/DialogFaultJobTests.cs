using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CymeVio;
using gdbAdapter;
using GTS2D_adp;
using MAF.UI.Forms.Grid;
using MLib;
using Xunit;
using static GTS2D.Tests.Ui;

namespace GTS2D.Tests
{
    /// <summary>Faults of the pile grid, the display settings file and the clipped sine page, met as a user.</summary>
    public class DialogFaultJobTests
    {
        const int Data = 2;

        [Fact]
        public void PileTipSpringTickedOnANewPileIsKept()
        {
            Run<StructuralPropertyForm>("TUNNEL", "STRUCTURALPROPERTY", dlg =>
            {
                Assert.True(Find<MComboBoxStrNData>(dlg, "cmbType").SetCurrentSelByKey((uint)D_SPRO_TYPE._PILE));
                Find<TextBox>(dlg, "txtName").Text = "Pile";
                var grid = All<SectionPropPile>(dlg).Single();
                // a space ticks the check box cell, as a user does; the method picked, it is unticked and ticked again
                System.Action tick = () =>
                {
                    Assert.True(grid.CurrentCell.MoveTo(8, 1));
                    typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new KeyEventArgs(Keys.Space) });
                };
                tick();
                TypeCell(grid, 9, 2, TM._LS("IDS_FUNCTION"));
                tick();
                tick();
                Find<Button>(dlg, "btnAdd").PerformClick();
            });
            var p = new T_SPRO_PILE_CS();
            Assert.True(DBAdapter.GetDocPoint().attrAdapter.GetSproPile(1, p));
            Assert.True(p.bPileTip);
            Assert.Equal(1u, p.nTipStiff);
        }

        // The rows of the display option node the user picks.
        private static MIDASGridEditComponent Pick(Form dlg, DisplaySettingNodeID node)
        {
            MTreeView tree = All<MTreeView>(dlg).Single();
            tree.SelectedNode = tree.FindNode2(1, (uint)node);
            return All<MIDASGridEditComponent>(dlg).Single();
        }

        // Presses Open or Save, typing the path into the file dialog; the message boxes that answer.
        private static int ChooseFile(Button button, string path)
        {
            return CountingMessages(button.PerformClick, f =>
            {
                if (f.GetType().Name != "DialogForm") return false;
                All<ComboBox>(f).First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                ((Button)f.AcceptButton).PerformClick();
                return true;
            });
        }

        [Fact]
        public void DisplaySettingOpensASavedTrueOptionAsTrue()
        {
            string file = Path.Combine(Path.GetTempPath(), "display" + System.Guid.NewGuid().ToString("N") + ".txt");
            Run<DisplaySetting>("SLOPE", "DISPLAYSETTING", dlg =>
            {
                TypeCell(Pick(dlg, DisplaySettingNodeID.VIEW_DISPLAY), 6, Data, TM._LS("IDS_CMD_DISPSETTING_TRUE"));
                Assert.Equal(0, ChooseFile(ButtonByText(dlg, "IDS_SAVE"), file));
                TypeCell(Pick(dlg, DisplaySettingNodeID.VIEW_DISPLAY), 6, Data, TM._LS("IDS_CMD_DISPSETTING_FALSE"));
                Assert.Equal(0, ChooseFile(ButtonByText(dlg, "IDS_OPEN"), file));
                Assert.Equal(true, Pick(dlg, DisplaySettingNodeID.VIEW_DISPLAY).Model[6, Data].CellValue);
            });
            File.Delete(file);
        }

        [Fact]
        public void DisplaySettingAnswersATextFileInsteadOfHanging()
        {
            string file = Path.Combine(Path.GetTempPath(), "notes" + System.Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(file, "Some notes\r\nnot a settings file\r\n");
            Run<DisplaySetting>("SLOPE", "DISPLAYSETTING", dlg =>
            {
                // A guard ends an endless open after 20 s, so the test fails instead of hanging.
                Thread ui = Thread.CurrentThread;
                bool hung = false;
                int answers = 0;
                var guard = new System.Threading.Timer(_ => { hung = true; ui.Abort(); }, null, 20000, Timeout.Infinite);
                try { answers = ChooseFile(ButtonByText(dlg, "IDS_OPEN"), file); guard.Dispose(); }
                catch (ThreadAbortException) { Thread.ResetAbort(); }
                Assert.False(hung, "opening a text file does not end");
                Assert.Equal(1, answers);
            });
            File.Delete(file);
        }

        [Fact]
        public void ClippedSineBoxesLieInsideTheirPanel()
        {
            Run<UserDefinedLEMFunction>("SLOPE", "USERDEFINEDLEMFUNCTION", dlg =>
            {
                Find<ComboBox>(dlg, "cmbFuncType").SelectedIndex = 1; // clipped sine
                Control panel = Find<Control>(dlg, "panelValue");
                TextBox[] boxes = All<TextBox>(panel);
                Assert.Equal(2, boxes.Length);
                foreach (TextBox box in boxes)
                    Assert.True(panel.ClientRectangle.Contains(panel.RectangleToClient(box.Parent.RectangleToScreen(box.Bounds))), "a box runs past its panel");
            });
        }
    }
}
