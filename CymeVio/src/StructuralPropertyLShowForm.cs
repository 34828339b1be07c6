/*
 * Guide window of the LIQCA beam's nonlinear bending model, opened from the nonlinear rows of
 * StructuralPropertyLiqcaGrid: the tri-linear moment-curvature skeleton with the crack and yield
 * moments (Mf1, Mf2, with Mf1', Mf2' on the negative side) and the stiffness ratios A1..A3 that
 * the grid asks for. It holds no data.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GTS2D_adp;

namespace CymeVio
{
    public class StructuralPropertyLShowForm : SFormBase
    {
        private readonly Panel pnlGraph = new Panel();
        private readonly Button btnClose = new Button();

        public StructuralPropertyLShowForm()
        {
            Name = "StructuralPropertyLShowForm";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(380, 330);
            pnlGraph.SetBounds(8, 8, 364, 284);
            pnlGraph.BackColor = Color.White;
            pnlGraph.BorderStyle = BorderStyle.FixedSingle;
            pnlGraph.Paint += OnPaintGraph;
            btnClose.SetBounds(300, 299, 72, 24);
            // Esc closes the window because the close button is also the cancel button.
            btnClose.Click += (s, e) => Close();
            CancelButton = btnClose;
            Controls.AddRange(new Control[] { pnlGraph, btnClose });
            // Runs after the controls exist, since it sets the close button's text as well as the
            // window title.
            ApplyLanguage();
        }

        protected override void ApplyLanguage()
        {
            Text = TM._LS("IDS_SWX_LIQCA_SPRO_NONLINEAR");
            btnClose.Text = TM._LS("IDS_CLOSE");
        }

        /// <summary>
        /// Repaints the whole diagram from fixed pixel offsets on every Paint, so nothing is cached
        /// and the drawing does not scale with the panel.
        /// </summary>
        private void OnPaintGraph(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // Both axes cross at the centre of the panel's client area.
            int cx = pnlGraph.ClientSize.Width / 2, cy = pnlGraph.ClientSize.Height / 2;
            using (Pen axis = new Pen(Color.Gray))
            {
                axis.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
                g.DrawLine(axis, 10, cy, pnlGraph.ClientSize.Width - 10, cy);
                // Drawn from bottom to top so the arrow cap marks the upper end of the vertical
                // axis.
                g.DrawLine(axis, cx, pnlGraph.ClientSize.Height - 10, cx, 10);
            }
            // Skeleton: elastic (A1) to the crack moment, A2 to the yield moment, then A3.
            PointF[] pos = { new PointF(cx, cy), new PointF(cx + 30, cy - 50), new PointF(cx + 100, cy - 100), new PointF(cx + 165, cy - 112) };
            PointF[] neg = new PointF[pos.Length];
            // The negative branch is the positive one reflected through the centre: (cx + 30, cy -
            // 50) becomes (cx - 30, cy + 50).
            for (int i = 0; i < pos.Length; i++) neg[i] = new PointF(2 * cx - pos[i].X, 2 * cy - pos[i].Y);
            using (Pen curve = new Pen(Color.Blue, 2))
            {
                g.DrawLines(curve, pos);
                g.DrawLines(curve, neg);
            }
            using (Pen dash = new Pen(Color.DarkGray) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dash })
            {
                // Dashed lines join the vertical axis to the crack and yield points of both
                // branches, marking the moment levels.
                foreach (PointF p in new[] { pos[1], pos[2], neg[1], neg[2] }) g.DrawLine(dash, cx, p.Y, p.X, p.Y);
            }
            // The form's font and the shared black brush are not created here, so they are not
            // disposed like the pens.
            Font f = Font;
            Brush b = Brushes.Black;
            g.DrawString("M", f, b, cx + 4, 8);
            g.DrawString("φ", f, b, pnlGraph.ClientSize.Width - 22, cy + 4);
            g.DrawString("Mf1", f, b, cx - 30, pos[1].Y - 7);
            g.DrawString("Mf2", f, b, cx - 30, pos[2].Y - 7);
            // The primed labels sit right of the axis because the negative branch lies on the
            // left.
            g.DrawString("Mf1'", f, b, cx + 4, neg[1].Y - 7);
            g.DrawString("Mf2'", f, b, cx + 4, neg[2].Y - 7);
            // Stiffness labels are placed along the positive branch only.
            g.DrawString("A1", f, b, cx + 18, cy - 24);
            g.DrawString("A2", f, b, cx + 66, cy - 70);
            g.DrawString("A3", f, b, cx + 130, cy - 124);
        }
    }
}
