/*
 * The guide table of the alpha value of the SoliFluk material (AlphaGuideGrid), opened from the
 * common parameter grid's button cell: read-only, closed with its one button.
 */
using System.Drawing;
using System.Windows.Forms;
using GTS2D_adp;

namespace CymeVio
{
    public class AlphaGuideForm : SFormBase
    {
        readonly AlphaGuideGrid grid = new AlphaGuideGrid();
        readonly Button btnClose = new Button();

        public AlphaGuideForm()
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            Size g = grid.GetGridSize();
            grid.SetBounds(8, 8, g.Width, g.Height);
            ClientSize = new Size(g.Width + 16, g.Height + 48);
            btnClose.SetBounds(ClientSize.Width - 78, g.Height + 16, 70, 24);
            btnClose.Click += (s, e) => Close();
            Controls.Add(grid);
            Controls.Add(btnClose);
            CancelButton = btnClose;
            ApplyLanguage();
        }

        protected override void ApplyLanguage()
        {
            Text = TM._LS("Alpha Guide", "IDS_SLFK_ALPHA_GUIDE");
            btnClose.Text = TM._LS("IDS_CLOSE");
        }
    }
}
