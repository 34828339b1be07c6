// Stand-in for the outside library BCGSoft (BCGSoft.ControlBars): docking panes on Windows Forms.
// A DockingPane is a captioned panel that shows its control; the DockManager docks panes to the
// sides of its form, floats them in tool windows, or groups them as tabs (TabbedGroup).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BCGSoft.Controls.TabStrip;
using BCGSoft.Shared;

namespace BCGSoft.Shared
{
    // Whether a pane is shown, or hidden and waiting to be shown again.
    public enum PendingVisibleState { None, PendShow, PendHide }
}

namespace BCGSoft.Controls.TabStrip
{
    // The row of tab buttons over a TabbedGroup.
    public class TabStripBar : FlowLayoutPanel
    {
        public TabStripBar() { Height = 24; WrapContents = false; Dock = DockStyle.Top; }
    }
}

namespace BCGSoft.ControlBars
{
    public enum DockingPaneState { Document, DockLeft, DockTop, DockRight, DockBottom, Floating }

    public class DockEventArgs : EventArgs
    {
        public DockEventArgs(DockingPane pane) { OriginalPane = pane; }
        public DockingPane OriginalPane { get; private set; }
    }
    public delegate void DockEventHandler(object sender, DockEventArgs e);

    public class DockingPaneClosedEventArgs : EventArgs
    {
        public DockingPaneClosedEventArgs(DockingPane pane) { Pane = pane; }
        public DockingPane Pane { get; private set; }
    }
    public delegate void DockingPaneClosedEventHandler(object sender, DockingPaneClosedEventArgs e);

    // The container a pane was last docked into (the form, or a tab group's host).
    public class DockingContainer
    {
        public DockingContainer(Control container) { Container = container; }
        public Control Container { get; private set; }
    }

    // Where a pane last sat in its container: side and size.
    public class ControlWrapper
    {
        public ControlWrapper(DockStyle dock, Rectangle bounds) { Dock = dock; Bounds = bounds; }
        public DockStyle Dock { get; private set; }
        public Rectangle Bounds { get; private set; }
    }

    // Tool bar shown at the top of a pane.
    public class Toolbar : ToolStrip { }

    // Owner of the form's command bars; the panes only keep a reference to it.
    public class CommandBarManager
    {
        public CommandBarManager(Form parentForm) { ParentForm = parentForm; }
        public Form ParentForm { get; private set; }
    }

    // Panes shown as tabs: a strip of buttons over the active pane. Its Parent is the hosting pane.
    public class TabbedGroup : Control
    {
        readonly TabStripBar strip = new TabStripBar();
        readonly List<DockingPane> panes = new List<DockingPane>();
        DockingPane active;

        public TabbedGroup() { Controls.Add(strip); }

        public Control TabStripControl { get { return strip; } }
        public Control ActiveControl { get { return active; } }
        public IList<DockingPane> Panes { get { return panes.AsReadOnly(); } }

        public void AddPane(DockingPane p)
        {
            if (panes.Contains(p)) return;
            panes.Add(p);
            p.TabGroup = this;
            Button b = new Button { Text = p.Text, AutoSize = true, FlatStyle = FlatStyle.Flat, Tag = p, Height = 22 };
            b.Click += delegate { Activate((DockingPane)b.Tag); };
            p.TextChanged += delegate { b.Text = p.Text; };
            strip.Controls.Add(b);
            p.Dock = DockStyle.None;
            p.Parent = this;
            Activate(p);
        }

        public void RemovePane(DockingPane p)
        {
            if (!panes.Remove(p)) return;
            foreach (Control b in strip.Controls) if (b.Tag == p) { strip.Controls.Remove(b); b.Dispose(); break; }
            if (p.Parent == this) p.Parent = null;
            p.TabGroup = null;
            if (active == p) active = null;
            if (panes.Count > 0) Activate(panes[0]);
        }

        public void Activate(DockingPane p)
        {
            active = p;
            foreach (DockingPane q in panes) q.Visible = q == p;
            foreach (Control b in strip.Controls) b.BackColor = b.Tag == p ? SystemColors.Highlight : SystemColors.Control;
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (active != null) active.Bounds = new Rectangle(0, strip.Height, ClientSize.Width, Math.Max(0, ClientSize.Height - strip.Height));
        }
    }

    public class DockingPane : Panel
    {
        // Fixed child order: 0 caption, 1 tool bar host, 2 resize grip, 3 the added control.
        readonly Panel caption = new Panel { Height = 20, BackColor = SystemColors.ActiveCaption };
        readonly Label title = new Label { AutoSize = false, ForeColor = SystemColors.ActiveCaptionText, TextAlign = ContentAlignment.MiddleLeft };
        readonly Button closeButton = new Button { Text = "x", FlatStyle = FlatStyle.Flat, Width = 18, Height = 18 };
        readonly Panel toolHost = new Panel { Height = 0 };
        readonly Panel grip = new Panel { BackColor = SystemColors.ControlDark, Cursor = Cursors.SizeAll };
        Control embedded;
        Toolbar toolbar;
        Image paneImage;
        DockingPaneState state = DockingPaneState.Document;
        ControlWrapper recentWrapper;
        DockingContainer recentContainer;
        Form floatWindow;
        Point dragFrom;
        const int GripSize = 4;

        public DockingPane()
        {
            caption.Controls.Add(title);
            caption.Controls.Add(closeButton);
            closeButton.Click += delegate { ClosePane(); };
            caption.DoubleClick += delegate { ToggleFloating(); };
            title.DoubleClick += delegate { ToggleFloating(); };
            grip.MouseDown += delegate(object s, MouseEventArgs e) { dragFrom = Control.MousePosition; };
            grip.MouseMove += Grip_MouseMove;
            Controls.Add(caption);
            Controls.Add(toolHost);
            Controls.Add(grip);
            VisibleState = PendingVisibleState.None;
        }

        public DockManager DockManager { get; set; }
        public TabbedGroup TabGroup { get; internal set; }
        public PendingVisibleState VisibleState { get; private set; }
        /// <summary>
        /// This stub has no auto-hide mode, so it always reports false; in the library a pane can
        /// be put into auto-hide mode, which this property reports.
        /// </summary>
        public bool IsAutoHideMode { get { return false; } }
        public DockStyle CurrentDock { get { return floatWindow != null || TabGroup != null ? DockStyle.None : Dock; } }
        public Control EmbeddedControl { get { return embedded; } }
        public bool ContainsTabControl { get { return embedded is TabbedGroup; } }

        public Image PaneImage
        {
            get { return paneImage; }
            set { paneImage = value; title.Image = value; title.ImageAlign = ContentAlignment.MiddleLeft; title.Padding = new Padding(value != null ? value.Width + 2 : 0, 0, 0, 0); }
        }

        public Toolbar Toolbar
        {
            get { return toolbar; }
            set
            {
                toolHost.Controls.Clear();
                toolbar = value;
                if (value != null) { value.Dock = DockStyle.Fill; toolHost.Controls.Add(value); }
                toolHost.Height = value != null ? value.PreferredSize.Height : 0;
                PerformLayout();
            }
        }

        public DockingPaneState PaneState
        {
            get { return state; }
            set
            {
                state = value;
                if (DockManager != null) DockManager.ApplyState(this);
            }
        }

        public void AddControl(Control c)
        {
            if (embedded != null) Controls.Remove(embedded);
            embedded = c;
            c.Dock = DockStyle.None;
            Controls.Add(c);
            PerformLayout();
        }

        public TabbedGroup GetParentTabbedGroup() { return TabGroup; }
        public ControlWrapper GetRecentControlWrapper() { return recentWrapper ?? new ControlWrapper(CurrentDock, Bounds); }
        public DockingContainer GetRecentDockingContainer() { return recentContainer ?? (Parent != null ? new DockingContainer(Parent) : null); }
        public void SetRecentControlWrapper(ControlWrapper w) { recentWrapper = w; }
        public void SetRecentDockingContainer(DockingContainer c) { recentContainer = c; }

        protected override void OnTextChanged(EventArgs e) { title.Text = Text; if (floatWindow != null) floatWindow.Text = Text; base.OnTextChanged(e); }

        protected override void OnVisibleChanged(EventArgs e)
        {
            VisibleState = Visible ? PendingVisibleState.None : PendingVisibleState.PendHide;
            if (floatWindow != null && Visible && !floatWindow.Visible) floatWindow.Show(DockManager != null ? DockManager.ParentForm : null);
            base.OnVisibleChanged(e);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int w = ClientSize.Width, h = ClientSize.Height;
            bool showCaption = TabGroup == null && floatWindow == null;
            caption.Visible = showCaption;
            int y = 0;
            if (showCaption) { caption.SetBounds(0, 0, w, caption.Height); y = caption.Height; }
            title.SetBounds(2, 0, Math.Max(0, w - 24), caption.Height);
            closeButton.Location = new Point(Math.Max(0, w - 20), 1);
            toolHost.SetBounds(0, y, w, toolHost.Height); y += toolHost.Height;
            Rectangle content = new Rectangle(0, y, w, Math.Max(0, h - y));
            // the grip sits on the edge that faces the rest of the form
            grip.Visible = showCaption && Dock != DockStyle.Fill && Dock != DockStyle.None;
            if (grip.Visible)
            {
                switch (Dock)
                {
                    case DockStyle.Left: grip.SetBounds(w - GripSize, y, GripSize, content.Height); content.Width -= GripSize; grip.Cursor = Cursors.SizeWE; break;
                    case DockStyle.Right: grip.SetBounds(0, y, GripSize, content.Height); content.X += GripSize; content.Width -= GripSize; grip.Cursor = Cursors.SizeWE; break;
                    case DockStyle.Top: grip.SetBounds(0, h - GripSize, w, GripSize); content.Height -= GripSize; grip.Cursor = Cursors.SizeNS; break;
                    default: grip.SetBounds(0, y, w, GripSize); content.Y += GripSize; content.Height -= GripSize; grip.Cursor = Cursors.SizeNS; break;
                }
            }
            if (embedded != null) embedded.Bounds = content;
        }

        void Grip_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            Point now = Control.MousePosition;
            int dx = now.X - dragFrom.X, dy = now.Y - dragFrom.Y;
            dragFrom = now;
            switch (Dock)
            {
                case DockStyle.Left: Width = Math.Max(40, Width + dx); break;
                case DockStyle.Right: Width = Math.Max(40, Width - dx); break;
                case DockStyle.Top: Height = Math.Max(40, Height + dy); break;
                case DockStyle.Bottom: Height = Math.Max(40, Height - dy); break;
            }
        }

        void ToggleFloating()
        {
            if (DockManager == null) return;
            if (floatWindow == null) PaneState = DockingPaneState.Floating;
            else DockManager.Redock(this);
        }

        public void Close() { ClosePane(); }
        public void ClosePane()
        {
            if (floatWindow != null) floatWindow.Hide();
            Visible = false;
            if (DockManager != null) DockManager.OnPaneClosed(this);
        }

        internal void Float()
        {
            if (floatWindow != null) return;
            recentWrapper = new ControlWrapper(CurrentDock, Bounds);
            recentContainer = Parent != null ? new DockingContainer(Parent) : recentContainer;
            if (TabGroup != null) TabGroup.RemovePane(this);
            Point at = Parent != null ? Parent.PointToScreen(Location) : Control.MousePosition;
            Size sz = Size;
            floatWindow = new Form { FormBorderStyle = FormBorderStyle.SizableToolWindow, ShowInTaskbar = false, Text = Text,
                StartPosition = FormStartPosition.Manual, Location = at, ClientSize = sz };
            floatWindow.FormClosing += delegate(object s, FormClosingEventArgs e)
            {
                if (e.CloseReason != CloseReason.UserClosing) return;
                e.Cancel = true; ClosePane();
            };
            Dock = DockStyle.Fill;
            Parent = floatWindow;
            floatWindow.Show(DockManager != null ? DockManager.ParentForm : null);
            PerformLayout();
        }

        internal void Unfloat()
        {
            if (floatWindow == null) return;
            Form w = floatWindow;
            floatWindow = null;
            Parent = null;
            w.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && floatWindow != null) { Form w = floatWindow; floatWindow = null; w.Dispose(); }
            base.Dispose(disposing);
        }
    }

    public class DockManager
    {
        readonly List<DockingPane> docked = new List<DockingPane>();
        readonly List<DockingPane> all = new List<DockingPane>();

        public DockManager(Form parentForm) { ParentForm = parentForm; }

        public Form ParentForm { get; private set; }
        public List<DockingPane> DockedBars { get { return docked; } }
        public List<DockingPane> AllDockingPanes { get { return all; } }

        public event DockEventHandler FloatPane;
        public event DockEventHandler DockPane;
        public event DockingPaneClosedEventHandler DockingPaneClosed;

        void Register(DockingPane p)
        {
            if (!all.Contains(p)) all.Add(p);
            p.DockManager = this;
            p.Disposed += delegate { all.Remove(p); docked.Remove(p); };
        }

        // Finds a pane by Name or, failing that, by caption text.
        public DockingPane FindDockingPane(string name, string text)
        {
            foreach (DockingPane p in all) if (!p.IsDisposed && p.Name == name) return p;
            foreach (DockingPane p in all) if (!p.IsDisposed && p.Text == text) return p;
            if (ParentForm != null)
                foreach (Control c in ParentForm.Controls)
                {
                    DockingPane p = c as DockingPane;
                    if (p != null && !p.IsDisposed && (p.Name == name || p.Text == text)) { Register(p); return p; }
                }
            return null;
        }

        public void AddDockedBar(DockingPane p)
        {
            Register(p);
            if (!docked.Contains(p)) docked.Add(p);
        }

        // Docks the pane on a side of the form (outerEdge: outside the panes already docked there).
        public void DockControl(DockingPane p, DockStyle dock, bool show, bool outerEdge)
        {
            AddDockedBar(p);
            p.Unfloat();
            if (p.TabGroup != null) p.TabGroup.RemovePane(p);
            p.Parent = ParentForm;
            if (dock == DockStyle.Left || dock == DockStyle.Right) p.Width = Math.Min(p.Width, Math.Max(120, ParentForm.ClientSize.Width / 3));
            // top or bottom: at most a third of the height the panes and bars docked there leave
            int room = ParentForm.ClientSize.Height;
            foreach (Control c in ParentForm.Controls)
                if (c != p && c.Visible && (c.Dock == DockStyle.Top || c.Dock == DockStyle.Bottom)) room -= c.Height;
            if (dock == DockStyle.Top || dock == DockStyle.Bottom) p.Height = Math.Min(p.Height, Math.Max(40, room / 3));
            p.Dock = dock;
            // the control last in the z-order docks first, i.e. nearest the edge
            int mdiOrFill = -1;
            for (int i = 0; i < ParentForm.Controls.Count; i++)
            {
                Control c = ParentForm.Controls[i];
                if (c != p && (c.Dock == DockStyle.Fill || (c is MdiClient))) { mdiOrFill = i; break; }
            }
            if (outerEdge) p.SendToBack();
            // just behind the fill (the model view), so it docks before the fill takes the room left
            else if (mdiOrFill >= 0) ParentForm.Controls.SetChildIndex(p, ParentForm.Controls.GetChildIndex(p) > mdiOrFill ? mdiOrFill + 1 : mdiOrFill);
            else p.BringToFront();
            if (show) p.Visible = true;
            Raise(DockPane, p);
        }

        // Docks the pane beside another pane, taking the given bounds' size.
        public void DockControl(DockingPane p, DockStyle dock, Rectangle bounds, DockingPane target, bool show, bool outerEdge)
        {
            p.Size = bounds.Size;
            if (target == null || target.Parent == null || target.IsDisposed) { DockControl(p, dock == DockStyle.Fill ? DockStyle.Left : dock, show, outerEdge); return; }
            AddDockedBar(p);
            p.Unfloat();
            Control host = target.Parent;
            p.Parent = host;
            p.Dock = target.Dock == DockStyle.Left || target.Dock == DockStyle.Right
                ? (dock == DockStyle.Left || dock == DockStyle.Right ? target.Dock : dock)
                : dock;
            host.Controls.SetChildIndex(p, host.Controls.GetChildIndex(target));
            if (show) p.Visible = true;
            Raise(DockPane, p);
        }

        // Puts the pane in the same tab group as the target (making one if the target has none).
        public void AttachToTabWnd(DockingPane p, DockingPane target)
        {
            TabbedGroup group = target.GetParentTabbedGroup();
            if (group == null)
            {
                DockingPane hostPane = new DockingPane { Name = target.Name + "_tabs", Text = target.Text, Size = target.Size };
                Register(hostPane);
                Control parent = target.Parent ?? ParentForm;
                int index = parent.Controls.Contains(target) ? parent.Controls.GetChildIndex(target) : -1;
                DockStyle dock = target.Dock;
                group = new TabbedGroup();
                hostPane.AddControl(group);
                hostPane.Parent = parent;
                hostPane.Dock = dock;
                if (index >= 0) parent.Controls.SetChildIndex(hostPane, index);
                group.AddPane(target);
                if (!docked.Contains(hostPane)) docked.Add(hostPane);
            }
            p.Unfloat();
            group.AddPane(p);
            p.Visible = true;
            group.Activate(p);
            Raise(DockPane, (DockingPane)group.Parent);
        }

        internal void ApplyState(DockingPane p)
        {
            switch (p.PaneState)
            {
                case DockingPaneState.Floating:
                    Register(p);
                    docked.Remove(p);
                    p.Float();
                    Raise(FloatPane, p);
                    break;
                case DockingPaneState.Document:
                    Register(p);
                    break;
            }
        }

        // Returns a floating pane to where it was last docked.
        internal void Redock(DockingPane p)
        {
            ControlWrapper w = p.GetRecentControlWrapper();
            DockStyle dock = w != null && w.Dock != DockStyle.None && w.Dock != DockStyle.Fill ? w.Dock : DockStyle.Left;
            if (w != null) p.Size = w.Bounds.Size;
            DockControl(p, dock, true, false);
        }

        internal void OnPaneClosed(DockingPane p)
        {
            DockingPaneClosedEventHandler h = DockingPaneClosed;
            if (h != null) h(this, new DockingPaneClosedEventArgs(p));
        }

        void Raise(DockEventHandler h, DockingPane p) { if (h != null) h(this, new DockEventArgs(p)); }
    }
}
