// Stand-in for Syncfusion (Syncfusion.Drawing): brush descriptions that paint solid or gradient fills on Mono's System.Drawing.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Syncfusion.Drawing
{
    public enum GradientStyle { None, Horizontal, Vertical, ForwardDiagonal, BackwardDiagonal, Diagonal }

    public enum BrushStyle { Solid, Gradient }

    [Serializable]
    public class BrushInfo
    {
        public BrushInfo() : this(Color.Empty) { }
        public BrushInfo(Color color) { BackColor = color; ForeColor = color; Style = BrushStyle.Solid; GradientStyle = GradientStyle.None; }
        public BrushInfo(GradientStyle gradientStyle, Color backColor, Color foreColor)
        {
            Style = BrushStyle.Gradient; GradientStyle = gradientStyle; BackColor = backColor; ForeColor = foreColor;
        }

        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public BrushStyle Style { get; set; }
        public GradientStyle GradientStyle { get; set; }
        public bool IsEmpty => Style == BrushStyle.Solid && BackColor.IsEmpty;

        public Brush CreateBrush(Rectangle bounds)
        {
            if (Style == BrushStyle.Gradient && GradientStyle != GradientStyle.None && bounds.Width > 0 && bounds.Height > 0)
            {
                LinearGradientMode mode;
                switch (GradientStyle)
                {
                    case GradientStyle.Horizontal: mode = LinearGradientMode.Horizontal; break;
                    case GradientStyle.Vertical: mode = LinearGradientMode.Vertical; break;
                    case GradientStyle.BackwardDiagonal: mode = LinearGradientMode.BackwardDiagonal; break;
                    default: mode = LinearGradientMode.ForwardDiagonal; break;
                }
                return new LinearGradientBrush(bounds, BackColor, ForeColor, mode);
            }
            return new SolidBrush(BackColor);
        }

        public void Fill(Graphics g, Rectangle bounds)
        {
            if (IsEmpty || bounds.Width <= 0 || bounds.Height <= 0) return;
            using (Brush b = CreateBrush(bounds)) g.FillRectangle(b, bounds);
        }

        public override string ToString() => Style == BrushStyle.Solid ? BackColor.Name : GradientStyle + "," + BackColor.Name + "," + ForeColor.Name;
    }

    // Sends a left click to a control at a client point: buttons are clicked, other controls take the focus.
    public static class ActiveXSnapshot
    {
        /// <summary>
        /// Only clicks an IButtonControl or gives the focus, and only for a point inside the client
        /// area. Syncfusion's method sends mouse-down and mouse-up messages to the control at that
        /// point instead, so a control that reacts only to mouse events gets nothing from this
        /// stub.
        /// </summary>
        public static void FakeLeftMouseClick(Control ctrl, Point pt)
        {
            if (ctrl == null || !ctrl.ClientRectangle.Contains(pt)) return;
            if (ctrl is IButtonControl b) b.PerformClick();
            else if (ctrl.CanFocus) ctrl.Focus();
        }
    }
}

namespace Syncfusion.Drawing.BrushParser
{
    // Turns a BrushInfo's text form ("Red" or "Vertical,Red,Blue") back into a BrushInfo.
    public static class BrushInfoParser
    {
        public static BrushInfo Parse(string text)
        {
            if (string.IsNullOrEmpty(text)) return new BrushInfo();
            string[] p = text.Split(',');
            if (p.Length == 3 && Enum.TryParse(p[0].Trim(), out GradientStyle gs))
                return new BrushInfo(gs, Color.FromName(p[1].Trim()), Color.FromName(p[2].Trim()));
            return new BrushInfo(Color.FromName(text.Trim()));
        }
    }
}
