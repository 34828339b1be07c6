/*
 * A Windows Forms dialog that lists analysis cases read through DBAdapter's stagAdapter and offers
 * add, modify, delete and copy actions on them. The buttons only send requests to the database
 * layer or open other dialogs. The list is then changed row by row in notifyUpdate, which the form
 * receives through NotifyCtrl while its window handle exists. notifyUpdate maps the ACAS add,
 * delete and modify commands in the update buffer onto InsertItem, DeleteItem and ModifyItem. Each
 * row keeps its case key as text in a third subitem, which is parsed back to find the record.
 * MakeItemEx fills the list on load, and selection changes enable Modify only for keys that
 * isEnableAnalCase accepts.
 */
using gdbAdapter;
using GTS2D_adp;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CymeVio
{
    public class AnalysisCase : SFormBase, DBUpdateConnector
    {
        /// <summary>
        /// Set by the caller before showing the form. When true, btnModify_Click opens none of the
        /// four specialized dialogs.
        /// </summary>
        private bool _isOpenedFromParametric = false;
        /// <summary>
        /// True only while MakeItemEx adds rows, so OnSelectedIndexChangedList ignores the
        /// selection events raised by that fill.
        /// </summary>
        private bool _isInitList = false;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Only two columns are defined, but every row also carries the case key as a third subitem
        /// (index 2), which is not shown as a column.
        /// </summary>
        private System.Windows.Forms.ListView lstAnalCase;
        private System.Windows.Forms.ColumnHeader chName;
        private System.Windows.Forms.ColumnHeader chType;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnCopy;

        /// <summary>
        /// Read only in btnModify_Click.
        /// </summary>
        public bool IsOpenedFromParametric
        {
            get { return _isOpenedFromParametric; }
            set { _isOpenedFromParametric = value; }
        }

        /**
         * Constructor
         */
        public AnalysisCase()
        {
            // ApplyLanguage must run after InitializeComponent, because it overwrites the
            // designer's default texts on controls that only exist from that point.
            InitializeComponent();
            ApplyLanguage();
        }

        /**
         * Destructor
         */
        ~AnalysisCase()
        {
        }

        /**
         * Language
         */
        protected override void ApplyLanguage()
        {
            // List columns
            chName.Text = TM._LS("IDS_NAME");
            // These are the header texts of the two visible columns; the key subitem has no
            // header.
            chType.Text = TM._LS("IDS_CMD_ANAL_METHOD");

            // Buttons
            btnAdd.Text = TM._LS("IDS_ADD") + "...";
            btnModify.Text = TM._LS("IDS_MODIFY") + "...";
            btnDelete.Text = TM._LS("IDS_DEL");
            btnClose.Text = TM._LS("IDS_CLOSE");
            btnCopy.Text = TM._LS("IDS_CMD_MOVENODE_COPY");

            // Window title
            this.Text = TM._LS("IDS_CMD_ANALCASE_CASE_DEFINE");
        }

        /**
         * Check modifiable or deletable
         */
        private bool isEnableAnalCase(uint key)
        {
            // The result of isConnectDB is ignored here, so the stagAdapter queries below run even
            // without a connection.
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            dbAdapter.isConnectDB();

            // Check a variable
            if (dbAdapter.stagAdapter.isKoacAcas(key))
            {
                // Returning false from any of the four checks disables Modify for this key in
                // OnSelectedIndexChangedList.
                return false;
            }

            // Check a drainage
            if (dbAdapter.stagAdapter.isDpacAcas(key))
            {
                return false;
            }

            // Check a pre-loading
            if (dbAdapter.stagAdapter.isPlacAcas(key))
            {
                return false;
            }

            // Check a LEM pre-loading
            if (dbAdapter.stagAdapter.isLempAcas(key))
            {
                return false;
            }
            // Only keys that pass all four checks keep Modify enabled.
            return true;
        }

        /**
         * List items into the List-view
         */
        private void MakeItemEx()
        {
            // Clearing first means a missing connection or an empty key list leaves an empty view
            // instead of stale rows.
            lstAnalCase.Items.Clear();

            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (false == dbAdapter.isConnectDB())
            {
                return;
            }

            uint[] vnKeyList;
            // The count returned decides whether anything is listed; below 1, the method returns
            // before _isInitList is set.
            int nUD = dbAdapter.stagAdapter.GetAcasKeyList(out vnKeyList);
            if (nUD < 1)
            {
                return;
            }
            // Raised just before rows are added, because each Items.Add can fire
            // SelectedIndexChanged.
            this._isInitList = true;

            string strType = "";
            // A single T_ACAS_CS instance is reused for every key; each successful GetAcas
            // supplies the name and type read right after it.
            T_ACAS_CS data = new T_ACAS_CS();
            foreach (uint key in vnKeyList)
            {
                // Keys whose record cannot be read are skipped, so the view can hold fewer rows
                // than the key list.
                if (false == dbAdapter.stagAdapter.GetAcas(key, data))
                {
                    continue;
                }
                strType = CStagAdapter.GetAcasType(data.nAnalysisType);
                ListViewItem lvItem = new ListViewItem();
                lvItem.Text = data.strName;
                lvItem.SubItems.Add(strType);
                // The key is stored as decimal text so later code can recover it with
                // uint.TryParse.
                lvItem.SubItems.Add(key.ToString());
                lstAnalCase.Items.Add(lvItem);
            }
            // Lowered again so that selection changes made by the user are handled.
            this._isInitList = false;
        }

        /**
         * Insert an item into the List-view
         */
        private void InsertItem(uint key)
        {
            // Called from notifyUpdate for each ACAS_ADD entry; the new row is appended at the
            // end, not sorted.
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (false == dbAdapter.isConnectDB())
            {
                return;
            }

            T_ACAS_CS data = new T_ACAS_CS();
            if (false == dbAdapter.stagAdapter.GetAcas(key, data))
            {
                return;
            }
            System.Windows.Forms.ListViewItem lvItem = new System.Windows.Forms.ListViewItem();
            lvItem.Text = data.strName;
            lvItem.SubItems.Add(CStagAdapter.GetAcasType(data.nAnalysisType));
            lvItem.SubItems.Add(key.ToString());
            lstAnalCase.Items.Add(lvItem);
            // Scrolls to the row just appended, which is the last one.
            lstAnalCase.EnsureVisible(lstAnalCase.Items[lstAnalCase.Items.Count - 1].Index);
        }

        /**
         * Modify an item into the List-view
         */
        private void ModifyItem(uint oldKey, uint newKey)
        {
            // Called from notifyUpdate for an ACAS_MFS entry. Every row whose stored key equals
            // oldKey is rewritten with the record read for newKey, including the key text.
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (false == dbAdapter.isConnectDB())
            {
                return;
            }

            T_ACAS_CS data = new T_ACAS_CS();
            uint key = 0;
            for (int i = 0; i < lstAnalCase.Items.Count; i++)
            {
                if (false == uint.TryParse(lstAnalCase.Items[i].SubItems[2].Text, out key))
                {
                    continue;
                }
                if (oldKey != key)
                {
                    continue;
                }
                // If the record for newKey cannot be read, the matching row is left unchanged.
                if (false == dbAdapter.stagAdapter.GetAcas(newKey, data))
                {
                    continue;
                }
                lstAnalCase.Items[i].Text = data.strName;
                lstAnalCase.Items[i].SubItems[1].Text = CStagAdapter.GetAcasType(data.nAnalysisType);
                lstAnalCase.Items[i].SubItems[2].Text = newKey.ToString();
                lstAnalCase.EnsureVisible(i);
            }
            lstAnalCase.Update();
        }

        /**
         * Delete an item from the List-view
         */
        private void DeleteItem(uint key)
        {
            // Called from notifyUpdate for each ACAS_DEL entry; it removes every row whose stored
            // key equals key and then moves the selection.
            int count = lstAnalCase.Items.Count;
            if (count < 1)
            {
                return;
            }

            List<int> indexes = new List<int>();
            uint delKey = 0;
            for (int i = 0; i < lstAnalCase.Items.Count; i++)
            {
                if (false == uint.TryParse(lstAnalCase.Items[i].SubItems[2].Text, out delKey))
                {
                    continue;
                }
                if (delKey == key)
                {
                    indexes.Add(i);
                }
            }

            if (indexes.Count > 1)
            {
                indexes.Sort();
            }
            // Removing from the highest index down keeps the lower indexes in the list valid while
            // rows disappear.
            for (int i = indexes.Count - 1; i >= 0; i--)
            {
                lstAnalCase.Items.RemoveAt(indexes[i]);
            }
            lstAnalCase.Update();
            foreach (ListViewItem item in lstAnalCase.Items)
            {
                item.Selected = false;
            }
            // The row now at the first removed position is selected, or the last row if that
            // position is past the end. For example, with 5 rows: removing index 1 leaves 4 rows
            // and selects index 1, the former row 2; removing index 4 leaves 4 rows, and since 4
            // is not below 3, index 3 is selected.
            int selectIndex = -1;
            if (indexes.Count > 0 && lstAnalCase.Items.Count > 0)
            {
                if (indexes[0] < lstAnalCase.Items.Count - 1)
                {
                    selectIndex = indexes[0];
                }
                else
                {
                    selectIndex = lstAnalCase.Items.Count - 1;
                }
            }
            // Nothing is selected when no row matched or the list became empty.
            if (selectIndex >= 0)
            {
                lstAnalCase.Items[selectIndex].Selected = true;
                lstAnalCase.EnsureVisible(selectIndex);
            }
        }

        /**
         * Delete the item from DB
         */
        private void DeleteItems()
        {
            // Selected rows are collected by parsing item.Text, the case name column, into uint;
            // any name that does not parse is skipped.
            int count = lstAnalCase.SelectedItems.Count;
            if (count < 1)
            {
                return;
            }

            List<uint> vlKey = new List<uint>();
            uint key = 0;
            foreach (ListViewItem item in lstAnalCase.SelectedItems)
            {
                key = 0;
                if (false == uint.TryParse(item.Text, out key))
                {
                    continue;
                }
                vlKey.Add(key);
            }
            
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (false == dbAdapter.isConnectDB())
            {
                return;
            }
            dbAdapter.attrAdapter.DelDpro(vlKey.ToArray());
        }

        /**
         * Execute Analysis Cases
         */
        private void ExecuteAnalysisCaseDetail(uint selKey)
        {
            // Opens the detail dialog centered on this form. selKey is 0 from the Add button, or
            // the selected case key from Modify.
            CommandHandler.OnPrivateCommand(this, "ANALYSISCASEDETAIL", MLib.MFormBaseInitPos.CENTER, selKey, null);
        }

        /// DBUpdateConnector ///////////////////////////////

        /**
         * Regen
         */
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            // Only the _BUFFER_AFTER hint is handled; all other hints are ignored.
            if (lHint != D_UPDATE._BUFFER_AFTER)
            {
                return;
            }
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            dbAdapter.isConnectDB();
            if (dbAdapter == null)
            {
                return;
            }
            if (dbAdapter.NCurrentBufferSize < 1)
            {
                return;
            }

            // The buffer is walked in order. An ACAS_MFD entry records its key in newKey, and the
            // next ACAS_MFS entry rewrites the rows for its own key using that recorded key, then
            // resets newKey to 0. Before any ACAS_MFD entry, newKey holds the value from
            // GetDproNewKey.
            uint key = 0;
            uint newKey = dbAdapter.attrAdapter.GetDproNewKey();
            for (int i = 0; i < dbAdapter.NCurrentBufferSize; i++)
            {
                int cmd = dbAdapter.UpdateCommand[i];
                // UpdateKey entries are cast to uint to match the keys stored in the rows.
                key = (uint)dbAdapter.UpdateKey[i];

                if (cmd == D_CMD.ACAS_ADD)
                {
                    InsertItem(key);
                }
                else if (cmd == D_CMD.ACAS_DEL)
                {
                    DeleteItem(key);
                }
                else if (cmd == D_CMD.ACAS_MFS)
                {
                    ModifyItem(key, newKey);
                    newKey = 0;
                }
                else if (cmd == D_CMD.ACAS_MFD)
                {
                    newKey = key;
                }
            }
        }

        /// Overriding ///////////////////////////////

        /**
         * Handler - The handle was created
         */
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            // Registering here and unregistering in OnHandleDestroyed ties notifyUpdate delivery
            // to the lifetime of the window handle.
            NotifyCtrl.connect(this);   // For Observer pattern
        }

        /**
         * Handler - The handle is destroyed
         */
        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);

            NotifyCtrl.disconnect(this);    // For Observer pattern
        }

        /// Event Handler ///////////////////////////////

        /**
         * Load the list
         */
        private void OnLoadForm(object sender, EventArgs e)
        {
            // The list is filled once on load; after that it changes only through notifyUpdate.
            MakeItemEx();
        }
        
        /**
         * Add button
         */
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Key 0 asks the detail dialog to create a new case.
            ExecuteAnalysisCaseDetail(0);
        }

        /**
         * Modify button
         */
        private void btnModify_Click(object sender, EventArgs e)
        {
            // Also wired to the list's DoubleClick. Only the first selected row is used.
            if (lstAnalCase.SelectedItems.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_ITEM"), DBAdapter.GetProductName());
                return;
            }
            uint key = 0;
            if (false == uint.TryParse(lstAnalCase.SelectedItems[0].SubItems[2].Text, out key))
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_ITEM", DBAdapter.GetProductName()));
                return;
            }

            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            // The key is tested against four case kinds in turn. The first match opens its own
            // modal dialog, disposes it and returns. With IsOpenedFromParametric set, a match
            // returns at once and nothing opens.
            dbAdapter.isConnectDB();

            // A variable
            if (dbAdapter.stagAdapter.isKoacAcas(key))
            {
                if (IsOpenedFromParametric)
                {
                    return;
                }
                k0Analysis dlg = new k0Analysis();
                dlg.SetInitPos(MLib.MFormBaseInitPos.CENTER, 0, 0);
                dlg.ShowDialog(this);
                dlg.Dispose();
                return;
            }

            // A ditch CTC
            if (dbAdapter.stagAdapter.isDpacAcas(key))
            {
                if (IsOpenedFromParametric)
                {
                    return;
                }
                DrainCTC dlg = new DrainCTC();
                dlg.SetInitPos(MLib.MFormBaseInitPos.CENTER, 0, 0);
                dlg.ShowDialog(this);
                dlg.Dispose();
                return;
            }

            // A pre-loading
            if (dbAdapter.stagAdapter.isPlacAcas(key))
            {
                if (IsOpenedFromParametric)
                {
                    return;
                }
                PreLoading dlg = new PreLoading();
                dlg.SetInitPos(MLib.MFormBaseInitPos.CENTER, 0, 0);
                dlg.ShowDialog(this);
                dlg.Dispose();
                return;
            }

            // A LEM pre-loading
            if (dbAdapter.stagAdapter.isLempAcas(key))
            {
                if (IsOpenedFromParametric)
                {
                    return;
                }
                LEMPreloading dlg = new LEMPreloading();
                dlg.SetInitPos(MLib.MFormBaseInitPos.CENTER, 0, 0);
                dlg.ShowDialog(this);
                dlg.Dispose();
                return;
            }

            // Default
            ExecuteAnalysisCaseDetail(key);
        }

        /**
         * Delete button
         */
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // The delete request is sent to the database only. The rows are removed later by
            // DeleteItem when ACAS_DEL entries arrive in notifyUpdate.
            if (lstAnalCase.SelectedItems.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_ITEM"), DBAdapter.GetProductName());
                return;
            }

            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            dbAdapter.isConnectDB();

            int i = 0;
            uint[] keys = new uint[lstAnalCase.SelectedItems.Count];
            foreach (ListViewItem item in lstAnalCase.SelectedItems)
            {
                // On a failed parse, TryParse writes 0 into that slot and i still advances, so the
                // array length always equals the selection count.
                uint.TryParse(item.SubItems[2].Text, out keys[i++]);
            }
            // All selected keys go to the database in a single call.
            dbAdapter.stagAdapter.DelAcas(keys);
        }

        /**
         * Copy button
         */
        private void btnCopy_Click(object sender, EventArgs e)
        {
            // Like Delete, this only sends the keys to the database and leaves the list unchanged.
            if (lstAnalCase.SelectedItems.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_ITEM"), DBAdapter.GetProductName());
                return;
            }

            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            dbAdapter.isConnectDB();

            int i = 0;
            uint[] keys = new uint[lstAnalCase.SelectedItems.Count];
            foreach (ListViewItem item in lstAnalCase.SelectedItems)
            {
                // An unparsable key text becomes 0 in the array, as in btnDelete_Click.
                uint.TryParse(item.SubItems[2].Text, out keys[i++]);
            }
            dbAdapter.stagAdapter.CopyAcas(keys);
        }

        /**
         * Close button
         */
        private void btnClose_Click(object sender, EventArgs e)
        {
            // The designer also gives btnClose DialogResult.Cancel, so both paths end the dialog
            // with Cancel.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /**
         * Changed a selection in list box
         */
        private void OnSelectedIndexChangedList(object sender, EventArgs e)
        {
            // Skips the selection events raised while MakeItemEx is filling the list.
            if (this._isInitList)
            {
                return;
            }

            // With no selection, Modify keeps whatever enabled state it last had.
            if (lstAnalCase.SelectedItems.Count == 0)
            {
                return;
            }

            uint key = 0;
            // Only the first selected row decides whether Modify is enabled, even when several
            // rows are selected.
            if (false == uint.TryParse(lstAnalCase.SelectedItems[0].SubItems[2].Text, out key))
            {
                return;
            }

            // Enable buttons
            btnModify.Enabled = isEnableAnalCase(key);
        }

        /**
         * On F1 Help key
         */ 
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // F1 is forwarded to the main form's online help, but only when a connection exists
            // and the main form is available; otherwise the key press does nothing here.
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (dbAdapter.isConnectDB())
            {
                FormMainBase form = dbAdapter.CtrlManager.FormMain;
                if (form != null)
                {
                    form.ExecuteOnlineHelp(sender, hlpevent);
                }
            }
        }

        /// <summary>
        /// Disposes the designer container, if one was created, before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the list and the five buttons, and wires all event handlers. The
        /// default texts assigned here are replaced by ApplyLanguage right after construction.
        /// </summary>
        private void InitializeComponent()
        {
            this.lstAnalCase = new System.Windows.Forms.ListView();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.chType = new System.Windows.Forms.ColumnHeader();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnModify = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnCopy = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lstAnalCase
            // 
            this.lstAnalCase.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chName,
            this.chType});
            this.lstAnalCase.FullRowSelect = true;
            this.lstAnalCase.HideSelection = false;
            this.lstAnalCase.Location = new System.Drawing.Point(13, 13);
            this.lstAnalCase.Name = "lstAnalCase";
            this.lstAnalCase.ShowItemToolTips = true;
            this.lstAnalCase.Size = new System.Drawing.Size(370, 200);
            this.lstAnalCase.TabIndex = 0;
            this.lstAnalCase.UseCompatibleStateImageBehavior = false;
            this.lstAnalCase.View = System.Windows.Forms.View.Details;
            this.lstAnalCase.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChangedList);
            this.lstAnalCase.DoubleClick += new System.EventHandler(this.btnModify_Click);
            // 
            // chName
            // 
            this.chName.Text = "이름";
            this.chName.Width = 180;
            // 
            // chType
            // 
            this.chType.Text = "해석방법";
            this.chType.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.chType.Width = 165;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(390, 13);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "추가...";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnModify
            // 
            this.btnModify.Location = new System.Drawing.Point(390, 43);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(75, 23);
            this.btnModify.TabIndex = 2;
            this.btnModify.Text = "수정...";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(390, 72);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "삭제";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(390, 189);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.Location = new System.Drawing.Point(390, 101);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(75, 23);
            this.btnCopy.TabIndex = 4;
            this.btnCopy.Text = "복사";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // AnalysisCase
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(477, 224);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.lstAnalCase);
            this.Name = "AnalysisCase";
            this.Text = "해석케이스 정의";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.ResumeLayout(false);
        }
    }
}
