/*
 * Shows the view display options as a tree of nodes, a grid of the selected node's rows and a
 * read-only text box for the grid row under the cursor. All values live in
 * DisplaySettingDBAdapter, and the grid holds only one node's rows at a time. KeepRows writes the
 * shown node's grid edits back to the adapter before anything replaces the grid or reads the
 * adapter: a node change, Save, Apply and OK. Open and Default replace the adapter's data and
 * refill the grid. Apply commits the adapter to the model and redraws the view.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GTS2D_adp;
using MAF.UI.Forms.Grid;
using MLib;

namespace CymeVio
{
    /// <summary>
    /// Dialog for the view display options: the option tree (DisplaySettingTreeViewCtrl), the rows of
    /// the chosen node (DisplaySettingGridCtrl) and the chosen row's text (DisplaySettingDescriptionCtrl),
    /// kept in DisplaySettingDBAdapter. Open/Save read and write an option file, Default resets the
    /// options, OK/Apply write them to the model.
    /// </summary>
    public class DisplaySetting : SFormBase
    {
        private readonly MTreeView treeView = new MTreeView();
        private readonly MIDASGridEditComponent grid = new MIDASGridEditComponent();
        private readonly RichTextBox txtDescription = new RichTextBox { ReadOnly = true };
        private readonly DisplaySettingTreeViewCtrl _treeCtrl;
        private readonly DisplaySettingGridCtrl _gridCtrl;
        private readonly DisplaySettingDescriptionCtrl _descCtrl;
        /// <summary>
        /// Holds every node's option rows between node changes; the grid is only a view of one
        /// node.
        /// </summary>
        private readonly DisplaySettingDBAdapter _data = DisplaySettingDBAdapter.GetInstance();
        /// <summary>
        /// The node whose rows are in the grid now, used by KeepRows as the key to store them; ROOT
        /// until a node is selected.
        /// </summary>
        private DisplaySettingNodeID _curID = DisplaySettingNodeID.ROOT;

        public DisplaySetting()
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            ClientSize = new Size(520, 400);
            treeView.SetBounds(10, 10, 190, 340);
            grid.SetBounds(210, 10, 300, 250);
            txtDescription.SetBounds(210, 270, 300, 80);
            Controls.AddRange(new Control[] { treeView, grid, txtDescription });
            string[] keys = { "IDS_OPEN", "IDS_SAVE", "IDS_DEFAULT", "IDS_OK", "IDS_APPLY", "IDS_CANCEL" };
            EventHandler[] clicks = { OnOpen, OnSave, OnDefault, OnOK, (s, e) => Apply(), (s, e) => { DialogResult = DialogResult.Cancel; Close(); } };
            for (int i = 0; i < keys.Length; i++)
            {
                Button b = new Button { Text = TM._LS(keys[i]) };
                // Buttons are 84 apart, with 6 more before OK, so they start at x 10, 94, 178 |
                // 268, 352, 436, and the last one ends at 514.
                b.SetBounds(10 + i * 84 + (i > 2 ? 6 : 0), 364, 78, 24);
                b.Click += clicks[i];
                Controls.Add(b);
                // Escape runs the sixth handler, which closes without committing the adapter to
                // the model.
                if (i == 5) CancelButton = b;
            }
            HelpRequested += DlgLayout.Help;

            _treeCtrl = new DisplaySettingTreeViewCtrl(treeView);
            _gridCtrl = new DisplaySettingGridCtrl(grid);
            _descCtrl = new DisplaySettingDescriptionCtrl(txtDescription);
            // Only nodes that have grid rows show row text, and only for rows above 0.
            grid.GridManager.CELLMoved += (row, col) => { if (DisplaySettingGridCtrl.Rows.ContainsKey(_curID) && row > 0) _descCtrl.Update(_gridCtrl.GetDescription(row)); };
            treeView.AfterSelect += (s, e) => ShowNode();
            ApplyLanguage();
            Data2Dlg();
        }

        protected override void ApplyLanguage() { Text = TM._LS("IDS_CMD_DISPLAY_SETTING"); }

        public override void Data2Dlg()
        {
            // If the read fails, the tree and grid are left unfilled.
            if (!_data.GetDataFromDB()) return;
            _treeCtrl.Initialize();
            ShowNode();
        }

        /// <summary>Keeps the rows of the node shown, then shows the rows and text of the selected node.</summary>
        private void ShowNode()
        {
            // This must run before _curID changes; otherwise the old node's grid rows would be
            // stored under the new node's ID.
            KeepRows();
            MTreeNode node = treeView.SelectedNode as MTreeNode;
            // With nothing selected, the root is used.
            _curID = node == null ? DisplaySettingNodeID.ROOT : (DisplaySettingNodeID)node.NKey;
            _gridCtrl.Update(_curID, _data.DispData);
            _descCtrl.Update(_curID);
        }

        private void KeepRows()
        {
            // Commits a cell still being typed, so GetValueAll includes it.
            grid.GridManager.SaveCurrentEditing();
            if (DisplaySettingGridCtrl.Rows.ContainsKey(_curID)) _data.SetData(_curID, _gridCtrl.GetValueAll());
        }

        private void Refill()
        {
            // This only affects the KeepRows inside ShowNode, which then writes back only if ROOT
            // has rows. The grid's old rows are not stored over the data just opened or reset. The
            // node shown afterwards is still the tree's selection.
            _curID = DisplaySettingNodeID.ROOT;
            ShowNode();
        }

        private void OnOpen(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
                if (dlg.ShowDialog(this) == DialogResult.OK && _data.OpenFile(dlg.FileName)) Refill();
        }

        private void OnSave(object sender, EventArgs e)
        {
            // The shown node's edits are kept first so the saved file includes them.
            KeepRows();
            using (SaveFileDialog dlg = new SaveFileDialog())
                if (dlg.ShowDialog(this) == DialogResult.OK) _data.SaveFile(dlg.FileName);
        }

        private void OnDefault(object sender, EventArgs e)
        {
            _data.SetDefaultData();
            Refill();
        }

        private void OnOK(object sender, EventArgs e)
        {
            if (!Apply()) return;
            DialogResult = DialogResult.OK;
            Close();
        }

        private bool Apply()
        {
            KeepRows();
            // A failed commit returns false, which leaves the dialog open for OK and skips the
            // redraw.
            if (!_data.CommitDBADataToDB()) return false;
            _data.Redraw();
            return true;
        }
    }
}
