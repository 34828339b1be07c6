using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GTS2D_dyna;
using MAF.UI.Forms.Grid;
using Xunit;
using static GTS2D.Tests.Ui;

namespace GTS2D.Tests
{
    public class MessageTextJobTests
    {
        // Runs act; the texts of the message boxes it raises (each closed and disposed; Mono's box keeps its text in msgbox_text).
        internal static List<string> Messages(Action act)
        {
            var texts = new List<string>();
            var boxes = new List<Form>();
            Answering(f =>
            {
                if (f.GetType().Name != "MessageBoxForm") return false;
                texts.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                boxes.Add(f);
                f.Close();
                return true;
            }, act);
            boxes.ForEach(f => f.Dispose());
            return texts;
        }

        [Fact]
        public void FlipInputWaveWithAnEmptyAccelerationSaysWhichValueIsEmpty()
        {
            List<string> shown = null;
            Run<FLIPTHFunctionForm>("FLIP", "SEISMICFUNCTION", dlg =>
            {
                // Two points of a FLIP input wave, the second one's acceleration cleared again: Add names the empty column.
                TypeName(dlg, "Wave");
                var grid = All<MIDASGridPreComponent>(dlg).Single();
                int r = grid.GridManager.GetRowHeaderCount();
                TypeCell(grid, r, 1, "0"); TypeCell(grid, r, 2, "10");
                TypeCell(grid, r + 1, 1, "0.01"); TypeCell(grid, r + 1, 2, "20");
                TypeCell(grid, r + 1, 2, "");
                shown = Messages(ButtonByText(dlg, "IDS_ADD").PerformClick);
            });
            Assert.Equal(new[] { "Acceleration (gal) is empty." }, shown);
        }
    }
}
