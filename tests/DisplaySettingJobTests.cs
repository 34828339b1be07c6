/*
 * Tests of the SLOPE display setting dialog. Pick selects a tree node by key and returns the one
 * grid then shown. ChooseFile answers the file dialog that Open or Save raises and returns the
 * count of other message boxes. Values are typed into column Data and checked in the stored
 * options, after reopening, across a save, default and open round trip, in enabled state and hit
 * testing, and after opening unreadable files. That last case expects one message, with the grid
 * left as it was.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CymeVio;
using gdbAdapter;
using GTS2D_adp;
using MAF.UI.Forms.Grid;
using MLib;
using Syncfusion.Windows.Forms.Grid;
using Xunit;
using static GTS2D.Tests.Ui;

namespace GTS2D.Tests
{
    public class DisplaySettingJobTests
    {
        /// <summary>
        /// Column index of the value cells in every option grid.
        /// </summary>
        const int Data = 2;

        // The rows of the option node (tree key) the user picks.
        private static MIDASGridEditComponent Pick(Form dlg, DisplaySettingNodeID node)
        {
            MTreeView tree = All<MTreeView>(dlg).Single();
            // Selecting the node changes the grid shown, and Single then requires exactly one grid
            // in the dialog.
            tree.SelectedNode = tree.FindNode2(1, (uint)node);
            return All<MIDASGridEditComponent>(dlg).Single();
        }

        // The file dialog of Open / Save: the path typed into its name box, then its accept button; the message boxes that answer.
        private static int ChooseFile(Button button, string path)
        {
            // The handler acts only on forms whose type is named DialogForm; it types the path
            // into the first drop-down combo, presses the form's accept button and reports the
            // form as handled.
            return CountingMessages(button.PerformClick, f =>
            {
                if (f.GetType().Name != "DialogForm") return false;
                All<ComboBox>(f).First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                ((Button)f.AcceptButton).PerformClick();
                return true;
            });
        }

        [Fact]
        public void DisplaySettingKeepsTheOptionsOfTwoNodesAndRestoresThemFromAFile()
        {
            // A unique temporary file name for the saved settings.
            string file = Path.Combine(Path.GetTempPath(), "display" + System.Guid.NewGuid().ToString("N") + ".txt");
            Run<DisplaySetting>("SLOPE", "DISPLAYSETTING", dlg =>
            {
                // Row 6 of the view page holds the ruler option, as the check of bDispalyRuler
                // below shows, and row 3 of the node page holds the node ID font size.
                TypeCell(Pick(dlg, DisplaySettingNodeID.VIEW_DISPLAY), 6, Data, TM._LS("TRUE", "IDS_CMD_DISPSETTING_TRUE"));
                TypeCell(Pick(dlg, DisplaySettingNodeID.NODE_DISPLAY), 3, Data, "15");
                Assert.Equal(TM._LS("IDS_CMD_DISPSETTING_NODE_ID_SIZE_D"), All<RichTextBox>(dlg).Single().Text);
                ButtonByText(dlg, "IDS_OK").PerformClick();
            });
            DBAdapter db = DBAdapter.GetDocPoint();
            var o = new T_DISP_OPT_CS();
            db.mainAdapter.GetDisplayOption(o);
            Assert.True(o.ViewDisplay.bDispalyRuler);
            Assert.Equal(15, o.NodeDisplay.NodeIDFont.nFontSize);

            using (var main = new MainWindow())
            {
                main.Show();
                Driver.WhileOpen<DisplaySetting>(() => main.ExecuteCommand("DISPLAYSETTING"), dlg =>
                {
                    // Reopening shows the stored values, the ruler as a bool and the font size as
                    // the text "15".
                    Assert.Equal(true, Pick(dlg, DisplaySettingNodeID.VIEW_DISPLAY).Model[6, Data].CellValue);
                    MIDASGridEditComponent grid = Pick(dlg, DisplaySettingNodeID.NODE_DISPLAY);
                    Assert.Equal("15", grid.Model[3, Data].CellValue);
                    // the last rows of their sections too: Background's Matname, Structural Property's Alpha
                    TypeCell(Pick(dlg, DisplaySettingNodeID.VIEW_DISPLAY), 7, Data, TM._LS("TRUE", "IDS_CMD_DISPSETTING_TRUE"));
                    TypeCell(Pick(dlg, DisplaySettingNodeID.SPRO_DISPLAY), 10, Data, "5");
                    // The save must raise no message; Default and the edits that follow change the
                    // grid, so the open below has to bring the saved values back.
                    Assert.Equal(0, ChooseFile(ButtonByText(dlg, "IDS_SAVE"), file));
                    ButtonByText(dlg, "IDS_DEFAULT").PerformClick();
                    TypeCell(grid, 3, Data, "20");
                    TypeCell(Pick(dlg, DisplaySettingNodeID.VIEW_DISPLAY), 6, Data, TM._LS("IDS_CMD_DISPSETTING_FALSE"));
                    Assert.Equal(0, ChooseFile(ButtonByText(dlg, "IDS_OPEN"), file));
                    Assert.Equal("15", Pick(dlg, DisplaySettingNodeID.NODE_DISPLAY).Model[3, Data].CellValue);
                    Assert.Equal(true, Pick(dlg, DisplaySettingNodeID.VIEW_DISPLAY).Model[6, Data].CellValue);
                    Assert.Equal(true, Pick(dlg, DisplaySettingNodeID.VIEW_DISPLAY).Model[7, Data].CellValue);
                    Assert.Equal("5", Pick(dlg, DisplaySettingNodeID.SPRO_DISPLAY).Model[10, Data].CellValue);
                    ButtonByText(dlg, "IDS_CANCEL").PerformClick();
                });
            }
            File.Delete(file);
        }

        [Fact]
        public void DisplaySettingShowsTheBackgroundPageWithoutTheNodePagesFontBox()
        {
            Run<DisplaySetting>("SLOPE", "DISPLAYSETTING", dlg =>
            {
                // The node page is shown first and events are pumped after each switch, so the
                // view page is laid out over whatever the node page left.
                Pick(dlg, DisplaySettingNodeID.NODE_DISPLAY);
                Application.DoEvents();
                MIDASGridEditComponent grid = Pick(dlg, DisplaySettingNodeID.VIEW_DISPLAY);
                Application.DoEvents();
                // A click on any of the background page's cells lands on the grid, not on a control of the node page.
                for (int r = 1; r <= grid.Model.RowCount; r++)
                {
                    Rectangle cell = grid.RangeInfoToRectangle(GridRangeInfo.Cell(r, Data));
                    // Skipping invisible children, no child control may sit at any cell's centre
                    // on the background page.
                    Assert.Null(grid.GetChildAtPoint(new Point(cell.X + cell.Width / 2, cell.Y + cell.Height / 2), GetChildAtPointSkip.Invisible));
                }
            });
        }

        [Fact]
        public void DisplaySettingGreysTheUserBackgroundColoursAgainWhenAFixedBackgroundIsPicked()
        {
            Run<DisplaySetting>("SLOPE", "DISPLAYSETTING", dlg =>
            {
                MIDASGridEditComponent grid = Pick(dlg, DisplaySettingNodeID.VIEW_DISPLAY);
                // black, white or gray after User: the user colour rows are off again, as on reopening
                foreach (string mode in new[] { TM._LS("Black", "IDS_CMD_DISPSETTING_BLACK"), TM._LS("White", "IDS_CMD_DISPSETTING_WHITE"), TM._LS("Gray", "IDS_CMD_DISPSETTING_GRAY") })
                {
                    // Each pass starts from User, which enables row 2, and then a fixed mode must
                    // disable row 2 and make row 3 unclickable again.
                    TypeCell(grid, 1, Data, TM._LS("User", "IDS_SWX_COMM_USER"));
                    Assert.True(grid.Model[2, Data].Enabled);
                    TypeCell(grid, 1, Data, mode);
                    Assert.False(grid.Model[2, Data].Enabled);
                    Assert.False(grid.Model[3, Data].Clickable);
                }
            });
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
                // The timer fires once after 20000 ms (an Infinite period means no repeat), sets
                // hung and aborts the UI thread.
                var guard = new System.Threading.Timer(_ => { hung = true; ui.Abort(); }, null, 20000, Timeout.Infinite);
                // Disposing the guard after a normal return stops a later abort from landing.
                try { answers = ChooseFile(ButtonByText(dlg, "IDS_OPEN"), file); guard.Dispose(); }
                catch (ThreadAbortException) { Thread.ResetAbort(); }
                Assert.False(hung, "opening a text file does not end");
                // Exactly one message box must answer the text file.
                Assert.Equal(1, answers);
            });
            File.Delete(file);
        }

        [Fact]
        public void DisplaySettingAnswersAnOldFileItCannotReadAndKeepsTheOptions()
        {
            string dir = Path.Combine(Path.GetTempPath(), "old" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // old files (no version line): one naming an entry twice, one with its sections out of order
            string twice = Path.Combine(dir, "twice.txt"), order = Path.Combine(dir, "order.txt");
            File.WriteAllText(twice, "[View Display]\r\nRuler = True\r\nRuler = False\r\n");
            File.WriteAllText(order, "[Node Display]\r\nSize = 15\r\n[View Display]\r\nRuler = True\r\n");
            Run<DisplaySetting>("SLOPE", "DISPLAYSETTING", dlg =>
            {
                // The size is set to 20 first, so finding 20 after each failed open shows the
                // options were kept.
                TypeCell(Pick(dlg, DisplaySettingNodeID.NODE_DISPLAY), 3, Data, "20");
                foreach (string file in new[] { twice, order })
                {
                    // Each unreadable file gets exactly one message, and the dialog stays open.
                    Assert.Equal(1, ChooseFile(ButtonByText(dlg, "IDS_OPEN"), file));
                    Assert.True(dlg.Visible);
                    Assert.Equal("20", Pick(dlg, DisplaySettingNodeID.NODE_DISPLAY).Model[3, Data].CellValue);
                }
                ButtonByText(dlg, "IDS_CANCEL").PerformClick();
            });
            Directory.Delete(dir, true);
        }
    }
}
