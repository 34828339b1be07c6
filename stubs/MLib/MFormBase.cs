// Stand-in for the outside library MLib: MFormBase, the dialog base that places itself as its
// position kind says and can be found again by Name among the open forms.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MLib
{
    // Where SetInitPos puts a form. The reference window is the owner (else the active/main form);
    // "inside" positions use its client area in screen coordinates.
    public enum MFormBaseInitPos
    {
        None = 0,               // leave the form where its own StartPosition puts it
        PARENT_RIGHT = 1,       // top-right corner inside the reference window
        CENTER_SCREEN = 2,      // centre of the screen's working area
        CURSOR = 3,             // top-left corner at the mouse pointer
        CENTER = 4,             // centre of the reference window
        CenterRight = 5,        // right edge, vertically centred
        _INIT_POS_BOTTOM_RIGHT = 6, // bottom-right corner inside the reference window
        TOP = 7,                // top edge, horizontally centred
        TOPLEFT = 8,            // top-left corner inside the reference window
        Bottom = 9,             // bottom edge, horizontally centred
        左下基準 = 10,          // bottom-left corner inside the reference window
        eLastPos = 11,          // where a form of the same class was last closed, else CENTER
    }

    public class MFormBase : Form
    {
        static readonly Dictionary<string, Point> lastPos = new Dictionary<string, Point>();

        MFormBaseInitPos initPos = MFormBaseInitPos.None;
        int offX, offY;
        bool useOffset;

        // Offsets move the computed location when useOffset is set (e.g. -frame border, menu height).
        public void SetInitPos(MFormBaseInitPos pos = MFormBaseInitPos.CENTER, int x = 0, int y = 0, bool useOffset = true)
        {
            initPos = pos; offX = x; offY = y; this.useOffset = useOffset;
            if (pos != MFormBaseInitPos.None) StartPosition = FormStartPosition.Manual;
            if (IsHandleCreated && Visible) PlaceForm();
        }

        public MFormBaseInitPos InitPos { get { return initPos; } }

        public static MFormBase FindFormByName(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            foreach (Form f in Application.OpenForms)
            {
                MFormBase m = f as MFormBase;
                if (m != null && !m.IsDisposed && m.Name == name) return m;
            }
            return null;
        }

        // Closes every open MFormBase window (used before the language changes).
        public static void CloseAllForm()
        {
            List<MFormBase> all = new List<MFormBase>();
            foreach (Form f in Application.OpenForms)
                if (f is MFormBase) all.Add((MFormBase)f);
            foreach (MFormBase f in all)
            {
                if (f.IsDisposed) continue;
                f.Close();
                // Mono ignores a close sent to a window that an open modal dialog has disabled.
                if (!f.IsDisposed && f.Visible) { f.Enabled = true; f.Close(); }
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            PlaceForm();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            lastPos[GetType().FullName] = Location;
            base.OnFormClosed(e);
        }

        Form ReferenceForm()
        {
            if (Owner != null) return Owner;
            Form p = ParentForm;
            if (p != null && p != this) return p;
            Form a = Form.ActiveForm;
            if (a != null && a != this) return a;
            foreach (Form f in Application.OpenForms)
                if (f != this && f.Visible) return f;
            return null;
        }

        void PlaceForm()
        {
            if (initPos == MFormBaseInitPos.None || TopLevel == false) return;
            Rectangle scr = Screen.FromPoint(Cursor.Position).WorkingArea;
            Form rf = ReferenceForm();
            Rectangle r = scr;
            if (rf != null && rf.IsHandleCreated && rf.WindowState != FormWindowState.Minimized)
            {
                r = rf.RectangleToScreen(rf.ClientRectangle);
                scr = Screen.FromControl(rf).WorkingArea;
            }
            Size s = Size;
            Point p;
            switch (initPos)
            {
                case MFormBaseInitPos.PARENT_RIGHT: p = new Point(r.Right - s.Width, r.Top); break;
                case MFormBaseInitPos.CENTER_SCREEN: r = scr; p = new Point(r.Left + (r.Width - s.Width) / 2, r.Top + (r.Height - s.Height) / 2); break;
                case MFormBaseInitPos.CURSOR: p = Cursor.Position; break;
                case MFormBaseInitPos.CenterRight: p = new Point(r.Right - s.Width, r.Top + (r.Height - s.Height) / 2); break;
                case MFormBaseInitPos._INIT_POS_BOTTOM_RIGHT: p = new Point(r.Right - s.Width, r.Bottom - s.Height); break;
                case MFormBaseInitPos.TOP: p = new Point(r.Left + (r.Width - s.Width) / 2, r.Top); break;
                case MFormBaseInitPos.TOPLEFT: p = r.Location; break;
                case MFormBaseInitPos.Bottom: p = new Point(r.Left + (r.Width - s.Width) / 2, r.Bottom - s.Height); break;
                case MFormBaseInitPos.左下基準: p = new Point(r.Left, r.Bottom - s.Height); break;
                case MFormBaseInitPos.eLastPos:
                    if (lastPos.TryGetValue(GetType().FullName, out p)) break;
                    goto default;
                default: p = new Point(r.Left + (r.Width - s.Width) / 2, r.Top + (r.Height - s.Height) / 2); break;
            }
            if (useOffset) p.Offset(offX, offY);
            // keep the whole form on the screen
            p.X = Math.Max(scr.Left, Math.Min(p.X, scr.Right - s.Width));
            p.Y = Math.Max(scr.Top, Math.Min(p.Y, scr.Bottom - s.Height));
            StartPosition = FormStartPosition.Manual;
            Location = p;
        }
    }

    // Position and message edit objects handed to the command dispatcher (OnCommand's ref
    // parameters); the dispatcher only clears them.
    public class PositionEdit : TextBox { }
    public class MEditUnit : TextBox { }
}
