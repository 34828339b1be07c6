// Stand-in for Syncfusion (Syncfusion.Windows.Forms.Tools): a multi-select tree on Mono's TreeView, its nodes and the
// drag-and-drop highlight helper.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Multi-select is layered on the WinForms TreeView. SelectedNodesCollection calls back into
    /// TreeViewAdv, so adding a node paints it in highlight colours and keeps its old colours in a
    /// dictionary, and removing or clearing nodes restores those colours. The mouse-down and
    /// after-select handlers decide which nodes join the selection. A drag carries the selected
    /// nodes as a TreeNodeAdv array. The base control still keeps its own single SelectedNode,
    /// which PaintSelection skips because the TreeView draws it itself.
    /// </summary>
    public enum TreeSelectionMode { Single, MultiSelectAll, MultiSelectSameLevel, MultiSameParent, MultiSelect }
    public enum NodePositions { Previous, Next, First, Last }
    public enum TreeViewDropPositions { None, AboveNode, OnNode, BelowNode }

    public class TreeNodeAdvStyleInfo
    {
        public bool EnsureDefaultOptionedChild { get; set; }
        public Color BackColor { get; set; } = Color.Empty;
        public Color TextColor { get; set; } = Color.Empty;
        public Font Font { get; set; }
        public bool ShowCheckBox { get; set; }
    }

    public class StyleNamePair
    {
        public StyleNamePair() { }
        public StyleNamePair(string name, TreeNodeAdvStyleInfo style) { Name = name; Style = style; }
        public string Name { get; set; }
        public TreeNodeAdvStyleInfo Style { get; set; }
    }

    public class StyleNamePairCollection : List<StyleNamePair>
    {
        internal Action changed;
        public new void Add(StyleNamePair p) { base.Add(p); changed?.Invoke(); }
        public new void AddRange(IEnumerable<StyleNamePair> items) { base.AddRange(items); changed?.Invoke(); }
        public TreeNodeAdvStyleInfo this[string name] => Find(p => p.Name == name)?.Style;
    }

    public class TreeNodeAdv : TreeNode
    {
        public TreeNodeAdv() { }
        public TreeNodeAdv(string text) : base(text) { }
        public TreeNodeAdv(string text, TreeNodeAdv[] children) : base(text, children) { }

        public TreeViewAdv TreeView => base.TreeView as TreeViewAdv;
        public TreeNodeAdv ParentNode => Parent as TreeNodeAdv;
        public bool HasChildren => Nodes.Count > 0;
        public object TagObject { get; set; }
        public string HelpText { get; set; }
        public bool Optioned { get; set; }
        public bool ShowCheckBox { get; set; }

        // Moves this node next to (before or after) the target node, or to the first or last place of its level.
        public void Move(TreeNodeAdv target, NodePositions position)
        {
            if (target == null || target == this || IsAncestorOf(target)) return;
            var coll = target.Parent != null ? target.Parent.Nodes : target.TreeViewBase?.Nodes;
            if (coll == null) return;
            Remove();
            int idx = coll.IndexOf(target);
            switch (position)
            {
                case NodePositions.Previous: coll.Insert(idx, this); break;
                case NodePositions.Next: coll.Insert(idx + 1, this); break;
                case NodePositions.First: coll.Insert(0, this); break;
                default: coll.Add(this); break;
            }
        }

        // Moves this node to the end of another node collection.
        public void Move(TreeNodeCollection target)
        {
            if (target == null || target == Nodes) return;
            Remove();
            target.Add(this);
        }

        private System.Windows.Forms.TreeView TreeViewBase => base.TreeView;

        private bool IsAncestorOf(TreeNode n)
        {
            for (var p = n.Parent; p != null; p = p.Parent) if (p == this) return true;
            return false;
        }
    }

    public class TreeNodeAdvCollection : CollectionBase
    {
        public TreeNodeAdv this[int index] => (TreeNodeAdv)List[index];
        public int Add(TreeNodeAdv node) => List.Add(node);
        public void AddRange(TreeNodeAdv[] nodes) { foreach (var n in nodes) List.Add(n); }
        public void AddRange(TreeNodeAdvCollection nodes) { foreach (TreeNodeAdv n in nodes) List.Add(n); }
        public void AddRange(TreeNodeCollection nodes) { foreach (TreeNode n in nodes) if (n is TreeNodeAdv a) List.Add(a); }
        public bool Contains(TreeNodeAdv node) => List.Contains(node);
        public int IndexOf(TreeNodeAdv node) => List.IndexOf(node);
        public void Remove(TreeNodeAdv node) => List.Remove(node);
        public TreeNodeAdv[] ToArray() { var a = new TreeNodeAdv[Count]; List.CopyTo(a, 0); return a; }
    }

    // The selected nodes; changing the list updates how the nodes look.
    public class SelectedNodesCollection : ArrayList
    {
        private readonly TreeViewAdv tree;
        internal SelectedNodesCollection(TreeViewAdv tree) { this.tree = tree; }
        public override int Add(object value) { if (value == null || Contains(value)) return IndexOf(value); int i = base.Add(value); tree.PaintSelection(); return i; }
        public override void Remove(object obj) { base.Remove(obj); tree.UnpaintNode(obj as TreeNode); }
        public override void Clear() { var old = ToArray(); base.Clear(); foreach (var o in old) tree.UnpaintNode(o as TreeNode); }
        public new TreeNodeAdv this[int index] => (TreeNodeAdv)base[index];
    }

    public class TreeViewAdv : System.Windows.Forms.TreeView, ISupportInitialize
    {
        public void BeginInit() => BeginUpdate();
        public void EndInit() => EndUpdate();
        private readonly Dictionary<TreeNode, (Color back, Color fore)> painted = new Dictionary<TreeNode, (Color, Color)>();
        private TreeNode anchor;

        public TreeViewAdv()
        {
            SelectedNodes = new SelectedNodesCollection(this);
            BaseStylePairs = new StyleNamePairCollection { changed = ApplyStandardStyle };
            HelpTextControl = new Label { AutoSize = true, Visible = false };
            ToolTipControl = new Label { AutoSize = true, Visible = false, BackColor = SystemColors.Info };
        }

        public TreeSelectionMode SelectionMode { get; set; } = TreeSelectionMode.Single;
        public SelectedNodesCollection SelectedNodes { get; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public StyleNamePairCollection BaseStylePairs { get; }
        public Label HelpTextControl { get; }
        public Label ToolTipControl { get; }
        public ImageList LeftImageList { get => ImageList; set => ImageList = value; }
        /// <summary>
        /// Nothing here reads ShowFocusRect or AutoScrolling, so they are only stored. In
        /// Syncfusion, ShowFocusRect turns the focus rectangle around the focused node on or off.
        /// </summary>
        public bool ShowFocusRect { get; set; }
        public bool AutoScrolling { get; set; }

        public new TreeNodeAdv SelectedNode
        {
            get => base.SelectedNode as TreeNodeAdv;
            set { base.SelectedNode = value; SelectedNodes.Clear(); if (value != null) SelectedNodes.Add(value); }
        }

        private void ApplyStandardStyle()
        {
            var std = BaseStylePairs["Standard"];
            if (std == null) return;
            if (!std.BackColor.IsEmpty) BackColor = std.BackColor;
            if (!std.TextColor.IsEmpty) ForeColor = std.TextColor;
            if (std.Font != null) Font = std.Font;
        }

        private bool Multi => SelectionMode != TreeSelectionMode.Single;

        private bool MayJoin(TreeNode n)
        {
            if (SelectedNodes.Count == 0) return true;
            var first = (TreeNode)SelectedNodes[0];
            switch (SelectionMode)
            {
                case TreeSelectionMode.MultiSelectSameLevel: return first.Level == n.Level;
                case TreeSelectionMode.MultiSameParent: return first.Parent == n.Parent;
                default: return true;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            var n = GetNodeAt(e.Location);
            if (n != null && e.Button == MouseButtons.Left && Multi)
            {
                if ((ModifierKeys & Keys.Control) != 0)
                {
                    if (SelectedNodes.Contains(n)) SelectedNodes.Remove(n);
                    else { if (!MayJoin(n)) SelectedNodes.Clear(); SelectedNodes.Add(n); }
                    anchor = n;
                }
                else if ((ModifierKeys & Keys.Shift) != 0 && anchor != null && anchor.Parent == n.Parent)
                {
                    var coll = n.Parent != null ? n.Parent.Nodes : Nodes;
                    int a = coll.IndexOf(anchor), b = coll.IndexOf(n);
                    SelectedNodes.Clear();
                    for (int i = Math.Min(a, b); i <= Math.Max(a, b); i++) SelectedNodes.Add(coll[i]);
                }
                else if (!SelectedNodes.Contains(n))
                {
                    SelectedNodes.Clear(); SelectedNodes.Add(n); anchor = n;
                }
            }
            base.OnMouseDown(e);
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            if (e.Node != null && (!Multi || (ModifierKeys & (Keys.Control | Keys.Shift)) == 0) && !(SelectedNodes.Count > 1 && SelectedNodes.Contains(e.Node)))
            {
                SelectedNodes.Clear(); SelectedNodes.Add(e.Node); anchor = e.Node;
            }
            if (EnsureVisibleSelectedNode) e.Node?.EnsureVisible();
            base.OnAfterSelect(e);
            AfterSelect?.Invoke(this, EventArgs.Empty);
        }
        // Raised after the selection changed (the selected nodes are in SelectedNodes).
        public new event EventHandler AfterSelect;

        // A drag carries all the selected nodes as a TreeNodeAdv array.
        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            var list = new List<TreeNodeAdv>();
            foreach (var o in SelectedNodes) if (o is TreeNodeAdv a) list.Add(a);
            if (e.Item is TreeNodeAdv dragged && !list.Contains(dragged)) { list.Clear(); list.Add(dragged); }
            base.OnItemDrag(new ItemDragEventArgs(e.Button, list.ToArray()));
        }

        internal void PaintSelection()
        {
            foreach (var o in SelectedNodes)
            {
                if (!(o is TreeNode n) || n == base.SelectedNode || painted.ContainsKey(n)) continue;
                painted[n] = (n.BackColor, n.ForeColor);
                n.BackColor = SystemColors.Highlight; n.ForeColor = SystemColors.HighlightText;
            }
        }

        internal void UnpaintNode(TreeNode n)
        {
            if (n == null || !painted.TryGetValue(n, out var c)) return;
            painted.Remove(n);
            n.BackColor = c.back; n.ForeColor = c.fore;
        }

        public TreeNodeAdv PointToNode(Point pt) => GetNodeAt(pt) as TreeNodeAdv;
        // Whether a newly selected node is scrolled into view.
        public bool EnsureVisibleSelectedNode { get; set; } = true;
    }

    // Shows where a dragged node would land (above, on or below the node under the mouse).
    public class TreeViewAdvDragHighlightTracker
    {
        private readonly TreeViewAdv tree;
        private TreeNode marked;
        private Color oldBack;
        public TreeViewAdvDragHighlightTracker(TreeViewAdv tree) { this.tree = tree; }

        public TreeNodeAdv HighlightNode { get; private set; }
        public TreeViewDropPositions DropPosition { get; private set; }

        // pt is in the tree's client coordinates.
        public void SetHighlightNode(TreeNodeAdv node, Point pt)
        {
            ClearHighlightNode();
            HighlightNode = node;
            if (node == null) return;
            var b = node.Bounds;
            int q = Math.Max(1, b.Height / 4);
            DropPosition = pt.Y < b.Top + q ? TreeViewDropPositions.AboveNode : pt.Y > b.Bottom - q ? TreeViewDropPositions.BelowNode : TreeViewDropPositions.OnNode;
            marked = node; oldBack = node.BackColor;
            node.BackColor = DropPosition == TreeViewDropPositions.OnNode ? SystemColors.Highlight : SystemColors.ControlLight;
        }

        public void ClearHighlightNode()
        {
            if (marked != null) { marked.BackColor = oldBack; marked = null; }
            HighlightNode = null;
            DropPosition = TreeViewDropPositions.None;
        }
    }

    // Keeps the form that hosts the command bars of a form.
    public class CommandBarController : Component, ISupportInitialize
    {
        public CommandBarController() { }
        public CommandBarController(IContainer container) { container?.Add(this); }
        public Form HostForm { get; set; }
        /// <summary>
        /// BeginInit and EndInit do nothing here. HostForm is only stored and no command bars are
        /// docked on it, unlike Syncfusion, where the controller docks its command bars on the host
        /// form.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }
}
