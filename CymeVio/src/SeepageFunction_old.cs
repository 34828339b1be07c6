/*
 * Lists the seepage function records of the connected document and lets the user add, modify or
 * delete them. InitList rebuilds the list from GetSefcKeyList. Each record's key is stored as text
 * in a third subitem that has no column, and Modify and Delete parse it back. Every successful
 * change is followed by a full InitList rather than a single-row update. Each action first checks
 * isConnectDB and returns without a message when it fails.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using GTS2D_adp;
using CymeVio.Properties;
using gdbAdapter;

namespace CymeVio
{
    public partial class SeepageFunction_old : SFormBase
    {
        public SeepageFunction_old()
        {
            InitializeComponent();

            ApplyLanguage();
        }

        protected override void ApplyLanguage()
        {
            // Only the first column header is retitled; the second keeps its designer text.
            this.columnHeader1.Text = TM._LS("IDS_NAME");
            this.btnAdd.Text = TM._LS("IDS_ADD");
            this.btnModify.Text = TM._LS("IDS_MODIFY");
            this.btnDelete.Text = TM._LS("IDS_DEL");
            this.btnClose.Text = TM._LS("IDS_CLOSE");
        }

        public override void InitCtrls()
        {
            InitList();
        }

        private void InitList()
        {
            // The list is cleared before the connection check, so with no connection it stays
            // empty.
            this.lstFunction.Items.Clear();
            
            DBAdapter dA = DBAdapter.GetDocPoint();
            if (!dA.isConnectDB())
            {
                return;
            }

            uint[] pKeyList = null;
            // Rows are added only when the returned count is above 0, and a key whose GetSefc call
            // fails is skipped.
            if (dA.bndrAdapter.GetSefcKeyList(out pKeyList) > 0)
            {
                // One T_SEFC_CS instance is passed to GetSefc for every key, and each row reads
                // the name and description right after its call.
                T_SEFC_CS pFuncD = new T_SEFC_CS();
                foreach (uint nkey in pKeyList)
                {
                    if (dA.bndrAdapter.GetSefc(nkey, pFuncD))
                    {
                        ListViewItem itm = new ListViewItem();
                        itm.Text = pFuncD.strName;
                        itm.SubItems.Add(pFuncD.strDesc);
                        // This is the key that btnModify_Click and btnDelete_Click read back with
                        // uint.Parse.
                        itm.SubItems.Add(nkey.ToString());

                        this.lstFunction.Items.Add(itm);
                    }
                }
            }
        }
        
        private void SeepageFunction_Load(object sender, EventArgs e)
        {
            InitCtrls();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            using (SeepageFunctionDetail dlg = new SeepageFunctionDetail())
            {
                dlg.StartPosition = FormStartPosition.Manual;
                // The detail dialog opens against this form's right edge, level with its top.
                dlg.Location = new Point(this.Location.X + this.Size.Width, this.Location.Y);

                T_SEFC_CS pFunc = new T_SEFC_CS();
                dlg.SefcD = pFunc;
                // The connection is checked only after OK, and the list is rebuilt only when
                // AddSefc reports success.
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    DBAdapter dA = DBAdapter.GetDocPoint();
                    if (!dA.isConnectDB())
                    {
                        return;
                    }

                    pFunc = dlg.SefcD;
                    if (dA.bndrAdapter.AddSefc(pFunc))
                    {
                        InitList();
                    }
                }
            }
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
            DBAdapter dA = DBAdapter.GetDocPoint();
            if (!dA.isConnectDB())
            {
                return;
            }

            if (this.lstFunction.SelectedItems.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_ITEM"), DBAdapter.GetProductName());
                return;
            }

            // With several rows selected, only the last entry in SelectedItems is edited.
            int nIdx = this.lstFunction.SelectedItems.Count - 1;

            ListViewItem item = this.lstFunction.SelectedItems[nIdx];
            uint nKey = uint.Parse(item.SubItems[2].Text);
            T_SEFC_CS pFunc = new T_SEFC_CS();
            // If the record cannot be read, no dialog is shown.
            if (!dA.bndrAdapter.GetSefc(nKey, pFunc))
            {
                return;
            }

            using (SeepageFunctionDetail dlg = new SeepageFunctionDetail())
            {
                dlg.StartPosition = FormStartPosition.Manual;
                dlg.Location = new Point(this.Location.X + this.Size.Width, this.Location.Y);

                dlg.SefcD = pFunc;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // The connection is checked again after the modal dialog closes, before
                    // ModifySefc writes under the same key.
                    if (!dA.isConnectDB())
                    {
                        return;
                    }

                    pFunc = dlg.SefcD;                
                    if (dA.bndrAdapter.ModifySefc(nKey, pFunc))
                    {
                        
                        InitList();
                    }
                }
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DBAdapter dA = DBAdapter.GetDocPoint();
            if (!dA.isConnectDB())
            {
                return;
            }

            if (this.lstFunction.SelectedItems.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_ITEM"), DBAdapter.GetProductName());
                return;
            }

            // Every selected row is deleted by its key. DelSefc's result is not checked, and the
            // list is rebuilt once after the loop.
            foreach (ListViewItem item in this.lstFunction.SelectedItems)
            {
                uint nKey = uint.Parse(item.SubItems[2].Text);
                dA.bndrAdapter.DelSefc(nKey);
            }
            
            InitList();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Sets Cancel explicitly, the same DialogResult the designer already assigns to this
            // button.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Does what Modify does: the last selected row is edited and saved under its key.
        /// </summary>
        private void lstFunction_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            btnModify_Click(sender, e);
        }
    }
}
