// Stand-in for the outside library MLib: MTreeView / MTreeNode, a tree whose nodes carry an item
// type and a key (SetInfo), with lookup by type and key, on the Syncfusion TreeViewAdv stand-in.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;

namespace MLib
{
    public class MTreeNode : TreeNodeAdv
    {
        public MTreeNode() { }
        public MTreeNode(string text) : base(text) { }

        public uint NEnumType { get; set; }
        public uint NKey { get; set; }

        public void SetInfo(uint enumType, uint key) { NEnumType = enumType; NKey = key; }
    }

    public class MTreeView : TreeViewAdv
    {
        // A new node with the text and image; expanded and check box as asked.
        public MTreeNode GetDefaultNode(string text, bool expand, bool check, int imageIndex)
        {
            MTreeNode n = new MTreeNode(text) { ImageIndex = imageIndex, SelectedImageIndex = imageIndex, ShowCheckBox = check };
            if (expand) n.Expand();
            return n;
        }

        public void AddNode(MTreeNode node) { Nodes.Add(node); }

        public void DeleteAll()
        {
            SelectedNodes.Clear();
            Nodes.Clear();
        }

        // First node (depth first) with this type and key, or null.
        public MTreeNode FindNode2(uint enumType, uint key) { return Find(Nodes, enumType, key); }

        static MTreeNode Find(TreeNodeCollection nodes, uint enumType, uint key)
        {
            foreach (TreeNode t in nodes)
            {
                MTreeNode m = t as MTreeNode;
                if (m != null && m.NEnumType == enumType && m.NKey == key) return m;
                MTreeNode c = Find(t.Nodes, enumType, key);
                if (c != null) return c;
            }
            return null;
        }

        // The direct children of node; returns their count.
        public int GetSubNodes(MTreeNode node, ref MTreeNode[] subNodes)
        {
            List<MTreeNode> list = new List<MTreeNode>();
            if (node != null) foreach (TreeNode t in node.Nodes) if (t is MTreeNode) list.Add((MTreeNode)t);
            subNodes = list.ToArray();
            return subNodes.Length;
        }

        // The selected nodes (the focused one if the multi-selection is empty); returns their count.
        public int GetSelectNodeList(ref List<MTreeNode> nodes)
        {
            if (nodes == null) nodes = new List<MTreeNode>(); else nodes.Clear();
            foreach (object o in SelectedNodes) if (o is MTreeNode) nodes.Add((MTreeNode)o);
            if (nodes.Count == 0 && SelectedNode is MTreeNode) nodes.Add((MTreeNode)SelectedNode);
            return nodes.Count;
        }

        public TreeNodeAdv GetNodeAtPoint(Point pt) { return GetNodeAt(pt) as TreeNodeAdv; }
    }
}
