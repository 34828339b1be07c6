/*
 * Two dialog checks that go through Run with a project, a command and an action on the opened
 * dialog. One test reads back the stored pile record, and the other measures text boxes against
 * their panel after the function type changes.
 */
using System.Linq;
using System.Windows.Forms;
using CymeVio;
using gdbAdapter;
using GTS2D_adp;
using MLib;
using Xunit;
using static GTS2D.Tests.Ui;

namespace GTS2D.Tests
{
    /// <summary>Faults of the pile grid and the clipped sine page, met as a user.</summary>
    public class DialogFaultJobTests
    {
        [Fact]
        public void PileTipSpringTickedOnANewPileIsKept()
        {
            Run<StructuralPropertyForm>("TUNNEL", "STRUCTURALPROPERTY", dlg =>
            {
                // The call returns true only when the type combo holds the pile key, so the pile
                // grid is shown.
                Assert.True(Find<MComboBoxStrNData>(dlg, "cmbType").SetCurrentSelByKey((uint)D_SPRO_TYPE._PILE));
                Find<TextBox>(dlg, "txtName").Text = "Pile";
                var grid = All<SectionPropPile>(dlg).Single();
                // a space ticks the check box cell, as a user does; the method picked, it is unticked and ticked again
                System.Action tick = () => GridInputJobTests.Press(grid, 8, 1, Keys.Space);
                tick();
                TypeCell(grid, 9, 2, TM._LS("IDS_FUNCTION"));
                tick();
                tick();
                // After three ticks the box ends ticked, and Add stores the property that is read
                // back below as key 1.
                Find<Button>(dlg, "btnAdd").PerformClick();
            });
            var p = new T_SPRO_PILE_CS();
            Assert.True(DBAdapter.GetDocPoint().attrAdapter.GetSproPile(1, p));
            Assert.True(p.bPileTip);
            // The tip stiffness is expected to be 1 after the method cell was typed.
            Assert.Equal(1u, p.nTipStiff);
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
                // Each box's bounds go from its own parent's coordinates to screen and then to the
                // panel's client area, so boxes in nested containers are checked in one space.
                foreach (TextBox box in boxes)
                    Assert.True(panel.ClientRectangle.Contains(panel.RectangleToClient(box.Parent.RectangleToScreen(box.Bounds))), "a box runs past its panel");
            });
        }
    }
}
