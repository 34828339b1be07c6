// Stand-in for the outside library MLib: FolderBrowserDialogEx, a folder picker that asks its
// owner whether each selected folder is acceptable (SelectedPathChanged -> InvalidPath) and
// enables OK only for accepted folders.
using System;
using System.IO;
using System.Windows.Forms;

namespace MLib
{
    public class FolderBrowserDialogEx : IDisposable
    {
        public class SelectedPathChangedEventArgs : EventArgs
        {
            public SelectedPathChangedEventArgs(string path) { SelectedPath = path; }
            public string SelectedPath { get; private set; }
            public bool InvalidPath { get; set; }
        }
        public delegate void SelectedPathChangedEventHandler(object sender, SelectedPathChangedEventArgs e);

        public event SelectedPathChangedEventHandler SelectedPathChanged;
        public string Title { get; set; }
        public string SelectedPath { get; set; }
        public bool ShowEditbox { get; set; }
        public bool ShowNewFolderButton { get; set; }

        public FolderBrowserDialogEx() { Title = "Select Folder"; SelectedPath = ""; ShowNewFolderButton = true; }

        public DialogResult ShowDialog() { return ShowDialog(null); }

        public DialogResult ShowDialog(IWin32Window owner)
        {
            using (Form f = new Form())
            {
                f.Text = Title; f.StartPosition = FormStartPosition.CenterParent;
                f.ShowInTaskbar = false; f.MinimizeBox = false; f.ClientSize = new System.Drawing.Size(360, 420);
                TreeView tree = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
                TextBox edit = new TextBox { Dock = DockStyle.Top, Visible = ShowEditbox };
                Panel bottom = new Panel { Dock = DockStyle.Bottom, Height = 34 };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Width = 75, Top = 6,
                    Anchor = AnchorStyles.Top | AnchorStyles.Right, Left = 360 - 166 };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Width = 75, Top = 6,
                    Anchor = AnchorStyles.Top | AnchorStyles.Right, Left = 360 - 84 };
                Button mkdir = new Button { Text = "New Folder", Width = 90, Top = 6, Left = 6, Visible = ShowNewFolderButton };
                bottom.Controls.AddRange(new Control[] { ok, cancel, mkdir });
                f.Controls.Add(tree); f.Controls.Add(edit); f.Controls.Add(bottom);
                f.AcceptButton = ok; f.CancelButton = cancel;

                string current = "";
                Action<string> select = delegate(string path)
                {
                    current = path ?? "";
                    if (edit.Text != current) edit.Text = current;
                    bool valid = current.Length > 0 && Directory.Exists(current);
                    if (valid && SelectedPathChanged != null)
                    {
                        SelectedPathChangedEventArgs e = new SelectedPathChangedEventArgs(current);
                        SelectedPathChanged(this, e);
                        valid = !e.InvalidPath;
                    }
                    ok.Enabled = valid;
                };

                foreach (string root in Directory.GetLogicalDrives()) tree.Nodes.Add(MakeNode(root, root));
                tree.BeforeExpand += delegate(object s, TreeViewCancelEventArgs e) { Fill(e.Node); };
                tree.AfterSelect += delegate(object s, TreeViewEventArgs e) { select((string)e.Node.Tag); };
                edit.KeyDown += delegate(object s, KeyEventArgs e) { if (e.KeyCode == Keys.Enter) { select(edit.Text.Trim()); e.SuppressKeyPress = true; } };
                edit.Leave += delegate { select(edit.Text.Trim()); };
                mkdir.Click += delegate
                {
                    TreeNode n = tree.SelectedNode;
                    if (n == null) return;
                    string dir = Path.Combine((string)n.Tag, "New Folder");
                    for (int i = 2; Directory.Exists(dir); i++) dir = Path.Combine((string)n.Tag, "New Folder (" + i + ")");
                    try { Directory.CreateDirectory(dir); } catch (Exception ex) { MessageBox.Show(f, ex.Message); return; }
                    n.Nodes.Clear(); n.Nodes.Add(""); n.Expand(); Fill(n);
                };

                f.Shown += delegate { Reveal(tree, SelectedPath); select(SelectedPath); };
                DialogResult r = owner != null ? f.ShowDialog(owner) : f.ShowDialog();
                if (r == DialogResult.OK) SelectedPath = current;
                return r;
            }
        }

        static TreeNode MakeNode(string text, string path)
        {
            TreeNode n = new TreeNode(text) { Tag = path };
            n.Nodes.Add("");    // placeholder so the node can be expanded
            return n;
        }

        static void Fill(TreeNode n)
        {
            if (n.Nodes.Count != 1 || n.Nodes[0].Tag != null) return;
            n.Nodes.Clear();
            try
            {
                string[] dirs = Directory.GetDirectories((string)n.Tag);
                Array.Sort(dirs, StringComparer.OrdinalIgnoreCase);
                foreach (string d in dirs) n.Nodes.Add(MakeNode(Path.GetFileName(d), d));
            }
            catch (Exception) { }
        }

        // Expands the tree down to path and selects the deepest node found.
        static void Reveal(TreeView tree, string path)
        {
            if (string.IsNullOrEmpty(path)) return;
            string full;
            try { full = Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar); } catch (Exception) { return; }
            TreeNodeCollection nodes = tree.Nodes;
            TreeNode found = null;
            bool more = true;
            while (more)
            {
                more = false;
                foreach (TreeNode n in nodes)
                {
                    string p = ((string)n.Tag).TrimEnd(Path.DirectorySeparatorChar);
                    if (full.Equals(p, StringComparison.OrdinalIgnoreCase) || p.Length == 0 ||
                        full.StartsWith(p + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
                    {
                        found = n;
                        if (!full.Equals(p, StringComparison.OrdinalIgnoreCase)) { Fill(n); n.Expand(); nodes = n.Nodes; more = true; }
                        break;
                    }
                }
            }
            if (found != null) { tree.SelectedNode = found; found.EnsureVisible(); }
        }

        public void Dispose() { }
    }
}
