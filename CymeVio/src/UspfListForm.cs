/*
 * Shows the USPF records of the connected database in a list and keeps that list in step with
 * database changes. MakeItemEx fills the list when the form loads. After that, rows change only
 * through notifyUpdate, which walks the update buffer and calls InsertItem, DeleteItem or
 * ModifyItem for each entry. Add and Modify open a separate dialog through CommandHandler, and
 * Delete asks the attribute adapter to remove records, so no button edits rows directly. Each row
 * keeps its record key as text in a third subitem, and every lookup parses that text back to a
 * uint.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using gdbAdapter;
using GTS2D_adp;

namespace CymeVio
{
    public class UspfListForm : SFormBase, DBUpdateConnector
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Rows hold name, type label and key in subitems 0, 1 and 2, but only two columns exist,
        /// so the key is stored without being shown.
        /// </summary>
        private System.Windows.Forms.ListView lstItem;
        private System.Windows.Forms.ColumnHeader chName;
        private System.Windows.Forms.ColumnHeader chType;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.Button btnDatabase;

        public UspfListForm()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it overwrites the designer texts on
            // controls that only exist from that point.
            ApplyLanguage();
        }
        ~UspfListForm()
        {
        }

        protected override void ApplyLanguage()
        {
            chName.Text = TM._LS(nameof(TM.IDS_NAME));
            chType.Text = TM._LS(nameof(TM.IDS_KIND));
            btnAdd.Text = TM._LS(nameof(TM.IDS_ADD));
            btnModify.Text = TM._LS(nameof(TM.IDS_MODIFY));
            btnDelete.Text = TM._LS(nameof(TM.IDS_DEL));
            btnDatabase.Text = TM._LS(nameof(TM.IDS_DATABASE));
            btnClose.Text = TM._LS(nameof(TM.IDS_CLOSE));

            this.Text = TM._LS(nameof(TM.IDS_CMD_UNSATFUNC));
        }

        /// <summary>
        /// The list is cleared first, so an unconnected database or an empty key list leaves no
        /// rows at all.
        /// </summary>
        private void MakeItemEx()
        {
            lstItem.Items.Clear();
            DBAdapter dbEx = DBAdapter.GetDocPoint();
            if (!dbEx.isConnectDB()) return;
            uint[] orderKeys;
            int count = dbEx.attrAdapter.GetUspfKeyList(out orderKeys);
            if (count < 1) return;

            // One record object is reused for every key; each key's name and type are copied into
            // the row before the next GetUspf fills it again. Keys whose lookup fails are skipped
            // and get no row.
            T_USPF_CS uspf = new T_USPF_CS();
            ListViewItem item;
            foreach (uint key in orderKeys)
            {
                if (!dbEx.attrAdapter.GetUspf(key, uspf))
                    continue;

                item = new ListViewItem();
                item.Text = uspf.strName;
                item.SubItems.Add(GetType(uspf.nFuncType));
                item.SubItems.Add(key.ToString());
                lstItem.Items.Add(item);
            }
        }

        /// <summary>
        /// Appends the row for a newly added key at the end and scrolls to it; nothing is added if
        /// the record cannot be read.
        /// </summary>
        private void InsertItem(uint key)
        {
            DBAdapter dbEx = DBAdapter.GetDocPoint();
            if (!dbEx.isConnectDB()) return;
            T_USPF_CS uspf = new T_USPF_CS();
            if (!dbEx.attrAdapter.GetUspf(key, uspf))
                return;
            
            ListViewItem item = new ListViewItem();
            item.Text = uspf.strName;
            item.SubItems.Add(GetType(uspf.nFuncType));
            item.SubItems.Add(key.ToString());
            lstItem.Items.Add(item);
            lstItem.EnsureVisible(lstItem.Items[lstItem.Items.Count - 1].Index);
        }

        /// <summary>
        /// Maps function type 0, 1 and 2 to their labels; any other value leaves the type cell
        /// empty.
        /// </summary>
        private string GetType(int iType)
        {
            if (iType == 0)
                return TM._LS(nameof(TM.IDS_CMD_UNSATFUNC_TYPE1));
            else if (iType == 1)
                return TM._LS(nameof(TM.IDS_CMD_UNSATFUNC_TYPE2));
            else if (iType == 2)
                return TM._LS(nameof(TM.IDS_CMD_UNSATFUNC_TYPE3));

            return string.Empty;
        }

        /// <summary>
        /// Every row whose stored key equals oldKey is reloaded from the record under newKey and
        /// re-keyed to newKey. If that record cannot be read, the row stays unchanged.
        /// </summary>
        private void ModifyItem(uint oldKey, uint newKey)
        {
            DBAdapter dbEx = DBAdapter.GetDocPoint();
            if (!dbEx.isConnectDB()) return;
            T_USPF_CS uspf = new T_USPF_CS();
            uint key = 0;
            for (int ii = 0; ii < lstItem.Items.Count; ii++)
            {
                if (uint.TryParse(lstItem.Items[ii].SubItems[2].Text, out key))
                    if (oldKey == key)
                    {
                        if (!dbEx.attrAdapter.GetUspf(newKey, uspf))
                            continue;
                        lstItem.Items[ii].Text = uspf.strName;
                        lstItem.Items[ii].SubItems[1].Text = GetType(uspf.nFuncType);
                        lstItem.Items[ii].SubItems[2].Text = newKey.ToString();
                        lstItem.EnsureVisible(ii);
                    }
            }
            lstItem.Update();
        }

        /// <summary>
        /// Removes every row whose key equals key, then selects a neighbouring row.
        /// </summary>
        private void DeleteItem(uint key)
        {
            int count = lstItem.Items.Count;
            if (count < 1)
                return;

            // Indices are gathered in ascending order by the loop, so the Sort only confirms that
            // order.
            List<int> selIndexList = new List<int>();
            uint tempkey = 0;
            for (int ii = 0; ii < lstItem.Items.Count; ii++)
                if (uint.TryParse(lstItem.Items[ii].SubItems[2].Text, out tempkey))
                {
                    if (key == tempkey)
                        selIndexList.Add(ii);
                }

            if (selIndexList.Count > 1)
                selIndexList.Sort();

            // Removing from the highest index down keeps the lower indices still to be removed
            // valid.
            for (int ii = selIndexList.Count - 1; ii >= 0; ii--)
            {
                lstItem.Items.RemoveAt(selIndexList[ii]);
            }

            lstItem.Update();

            foreach (ListViewItem selItem in lstItem.Items)
                selItem.Selected = false;

            int iSel = -1;
            // Selects the row that moved into the first removed slot, or the last row if that slot
            // is now past the end. With 5 rows and index 1 removed, 1 < 3, so index 1 (the old row
            // 2) is selected. With index 4 removed, 4 < 3 fails, so index 3 is selected.
            if (selIndexList.Count > 0 && lstItem.Items.Count > 0)
            {
                if (selIndexList[0] < (lstItem.Items.Count - 1))   //up
                    iSel = selIndexList[0];
                else   //down
                    iSel = lstItem.Items.Count - 1;

            }

            if (iSel >= 0)
            {
                lstItem.Items[iSel].Selected = true;
                lstItem.EnsureVisible(iSel);
            }
        }

        private void DeleteItems()
        {
            int count = lstItem.SelectedItems.Count;
            if (count < 1)
                return;

            List<uint> delKeyList = new List<uint>();
            uint key = 0;
            foreach (ListViewItem item in lstItem.SelectedItems)
            {
                key = 0;
                if (uint.TryParse(item.Text, out key))
                    delKeyList.Add(key);
            }

            DBAdapter dbEx = DBAdapter.GetDocPoint();
            if (!dbEx.isConnectDB()) return;
            dbEx.attrAdapter.DelUspf(delKeyList.ToArray());
        }

        private void ExecuteUnsaturatedPropFuncDlg(uint selKey)
        {
            CommandHandler.OnPrivateCommand(this, "UNSATURATEDPROPFUNC", MLib.MFormBaseInitPos.None, selKey, null);
        }

        /// <summary>
        /// Only handles the _BUFFER_AFTER hint; each buffer slot pairs a command with a key, and
        /// the buffer is processed in order.
        /// </summary>
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            if (lHint != D_UPDATE._BUFFER_AFTER)
                return;

            DBAdapter dbEx = DBAdapter.GetDocPoint();
            dbEx.isConnectDB();
            if ((object)dbEx == null)
                return;

            if (dbEx.NCurrentBufferSize < 1)
                return;

            uint key = 0;
            // oldKey starts as the adapter's new USPF key. A USPF_MFD entry replaces it with its
            // own key, and the next USPF_MFS entry uses it and then resets it to 0.
            uint oldKey = dbEx.attrAdapter.GetUspfNewKey();
            for (int ii = 0; ii < dbEx.NCurrentBufferSize; ii++)
            {
                int command = dbEx.UpdateCommand[ii];
                key = (uint)dbEx.UpdateKey[ii];

                if (command == D_CMD.USPF_ADD)
                    InsertItem(key);
                else if (command == D_CMD.USPF_DEL)
                    DeleteItem(key);
                else if (command == D_CMD.USPF_MFS)
                {
                    // Rows stored under the MFS entry's key are refreshed from the record under
                    // oldKey. For the buffer [MFD 7, MFS 3], this calls ModifyItem(3, 7).
                    ModifyItem(key, oldKey);
                    oldKey = 0;
                }
                else if (command == D_CMD.USPF_MFD)
                {
                    oldKey = key;
                }
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Registration follows the window handle, so update notifications arrive only while
            // the handle exists.
            NotifyCtrl.connect(this);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            NotifyCtrl.disconnect(this);
        }

        private void OnLoadForm(object sender, EventArgs e)
        {
            MakeItemEx();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Passes 0 as the key, whereas Modify passes the selected row's key.
            ExecuteUnsaturatedPropFuncDlg(0);
        }

        /// <summary>
        /// Also runs on a double-click in the list. Only the first selected row is used.
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            if (lstItem.SelectedItems.Count < 1)
            {
                MessageBox.Show(TM._LS(nameof(TM.IDS_CMD_ERR_SELECT_ITEM)), DBAdapter.GetProductName());
                return;
            }

            uint selKey = 0;
            if (!uint.TryParse(lstItem.SelectedItems[0].SubItems[2].Text, out selKey))
            {
                MessageBox.Show(TM._LS(nameof(TM.IDS_CMD_ERR_SELECT_ITEM), DBAdapter.GetProductName()));
                return;
            }

            ExecuteUnsaturatedPropFuncDlg(selKey);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lstItem.SelectedItems.Count < 1)
            {
                MessageBox.Show(TM._LS(nameof(TM.IDS_CMD_ERR_SELECT_ITEM)), DBAdapter.GetProductName());
                return;
            }

            DBAdapter dbEx = DBAdapter.GetDocPoint();
            dbEx.isConnectDB();
            
            int index = 0;
            // A row whose key text fails to parse leaves 0 in its slot. The list itself is not
            // changed here; rows disappear only when notifyUpdate handles USPF_DEL for their keys.
            uint[] keys = new uint[lstItem.SelectedItems.Count];
            foreach (ListViewItem item in lstItem.SelectedItems)
                uint.TryParse(item.SubItems[2].Text, out keys[index++]);

            dbEx.attrAdapter.DelUspf(keys);
        }

        private void btnDatabase_Click(object sender, EventArgs e)
        {
            CommandHandler.OnPrivateCommand(this, "UNSATURATEDPROPFUNCDB", MLib.MFormBaseInitPos.None, 0, null);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // The result is set before Close so that a caller showing the form modally receives
            // Cancel.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Modify is enabled only while the first selected key still exists in the database; an
        /// empty selection leaves the button as it was.
        /// </summary>
        private void OnSelectedIndexChangedList(object sender, EventArgs e)
        {
            if (lstItem.SelectedItems.Count == 0)
                return;

            uint selKey = 0;
            if (!uint.TryParse(lstItem.SelectedItems[0].SubItems[2].Text, out selKey))
                return;

            DBAdapter dbEx = DBAdapter.GetDocPoint();
            dbEx.isConnectDB();
            btnModify.Enabled = dbEx.attrAdapter.isExistUspf(selKey);
        }

        /// <summary>
        /// Help is forwarded to the main form only when the database is connected and a main form
        /// is present.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter dbEx = DBAdapter.GetDocPoint();
            if (dbEx.isConnectDB())
            {
                FormMainBase mainForm = dbEx.CtrlManager.FormMain;
                if (mainForm != null)
                    mainForm.ExecuteOnlineHelp(sender, hlpevent);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lstItem = new System.Windows.Forms.ListView();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.chType = new System.Windows.Forms.ColumnHeader();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnModify = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnCopy = new System.Windows.Forms.Button();
            this.btnDatabase = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lstItem
            // 
            this.lstItem.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.chName, this.chType });
            this.lstItem.FullRowSelect = true;
            this.lstItem.HideSelection = false;
            this.lstItem.Location = new System.Drawing.Point(13, 13);
            this.lstItem.Name = "lstItem";
            this.lstItem.ShowItemToolTips = true;
            this.lstItem.Size = new System.Drawing.Size(330, 200);
            this.lstItem.TabIndex = 0;
            this.lstItem.UseCompatibleStateImageBehavior = false;
            this.lstItem.View = System.Windows.Forms.View.Details;
            this.lstItem.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChangedList);
            this.lstItem.DoubleClick += new System.EventHandler(this.btnModify_Click);
            // 
            // chName
            // 
            this.chName.Text = "이름";
            this.chName.Width = 146;
            // 
            // chType
            // 
            this.chType.Text = "종류";
            this.chType.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.chType.Width = 165;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(354, 13);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(99, 23);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "추가";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnModify
            // 
            this.btnModify.Location = new System.Drawing.Point(354, 43);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(99, 23);
            this.btnModify.TabIndex = 2;
            this.btnModify.Text = "변경";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(354, 72);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(99, 23);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "삭제";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(354, 189);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(99, 23);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.Location = new System.Drawing.Point(0, 0);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(75, 23);
            this.btnCopy.TabIndex = 0;
            // 
            // btnDatabase
            // 
            this.btnDatabase.Location = new System.Drawing.Point(354, 101);
            this.btnDatabase.Name = "btnDatabase";
            this.btnDatabase.Size = new System.Drawing.Size(99, 23);
            this.btnDatabase.TabIndex = 3;
            this.btnDatabase.Text = "데이터베이스";
            this.btnDatabase.UseVisualStyleBackColor = true;
            this.btnDatabase.Click += new System.EventHandler(this.btnDatabase_Click);
            // 
            // UspfListForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(464, 224);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDatabase);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.lstItem);
            this.Name = "UspfListForm";
            this.Text = "불포화특성함수 추가/수정";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.ResumeLayout(false);
        }
    }
}
