/*
 * Lets the user pick a model file, lists the result sets found for it, and imports the selected
 * ones into the current database. btnAdd_Click gets a path from the file browser and fills the
 * parallel lists through loadAdapter.GetExistResutFileName. MakeItemEx then rebuilds the list view
 * from those lists, giving each row an int Tag. btnModify_Click, reached from the import button
 * and from a double click, maps the selected Tags back to list entries and passes them, with the
 * seismic option fields, to ImportFromFile. While the window handle exists, notifyUpdate also
 * adds, renames or removes rows keyed by analysis case numbers; those rows have no Tag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MLib;

using gdbAdapter;
using GTS2D_adp;

namespace CymeVio
{
    public partial class ResultFromOtherCase : SFormBase, DBUpdateConnector
    {
        /// <summary>
        /// Set to true while MakeItemEx fills the list, so that OnSelectedIndexChangedList ignores
        /// the selection events raised during the rebuild.
        /// </summary>
        private bool _isInitList;

        /// <summary>
        /// Entries at the same index in the file-name, show-name, step-ID and step-number lists
        /// describe one result set, and the _Stag lists form a second group. btnModify_Click reads
        /// one index from all four lists of a group, so their lengths must match.
        /// </summary>
        private List<string> _aResultFileName = new List<string>();
        private List<string> _aResultFileName_Stag = new List<string>();
        private List<string> _aShowName = new List<string>();
        private List<string> _aShowName_Stag = new List<string>();
        private List<string> _aAcasName = new List<string>();
        private List<string> _aAcasName_Stag = new List<string>();
        private List<int> _aStepID = new List<int>();
        private List<int> _aStepID_Stag = new List<int>();
        private List<int> _aStepNum = new List<int>();
        private List<int> _aStepNum_Stag = new List<int>();
        /// <summary>
        /// Both are set by btnAdd_Click. _nRfocType picks the type text for plain rows, shows
        /// btnDynamic when it is 2, and is passed on to ImportFromFile.
        /// </summary>
        private string _strModelFileName;
        private int _nRfocType;

        /// <summary>
        /// These seismic option values start at these defaults, change only when the option dialog
        /// closes with OK, and go unchanged to ImportFromFile.
        /// </summary>
        private double _StartTime = 0;
        private double _EndTime = 0;
        private int _YieldProgressType = 0;
        private double _Initial = 0.1;
        private double _Increment = 0.001;
        private double _YieldProgress = 0.2;

        public ResultFromOtherCase() {
            InitializeComponent();
            // Runs after InitializeComponent so the localized texts replace the texts the designer
            // set.
            ApplyLanguage();
        }

        ~ResultFromOtherCase() {
        }

        protected override void ApplyLanguage() {
            chName.Text = TM._LS("IDS_NAME");
            chType.Text = TM._LS("IDS_CMD_RESULTFROM_TYPE");

            btnOpen.Text = TM._LS("IDS_CMD_RESULTFROM_OPEN") + "...";
            btnImport.Text = TM._LS("IDS_CMD_RESULTFROM_IMPORT");
            btnClose.Text = TM._LS("IDS_CLOSE");

            btnDynamic.Text = TM._LS("IDS_CMD_RFOC_OPTION");

            Text = TM._LS("IDS_CMD_RESULTFROM");
        }

        /// <summary>
        /// Hides btnDynamic first, so the button shows again only when there are rows and the type
        /// is 2. If both groups are empty, the list is left cleared and _isInitList is not touched.
        /// </summary>
        private void MakeItemEx() {
            lstResultFile.Items.Clear();
            btnDynamic.Hide();
            {
                // For example, 0 plain and 0 stage file names give a cnt of 0, and the method
                // returns at this point.
                int cnt = _aResultFileName.Count + _aResultFileName_Stag.Count;
                if(cnt < 1) {
                    return;
                }
            }
            _isInitList = true;
            string strType = "";
            // These rows come first and the stage rows follow them. Each row's Tag holds its
            // number in this order, so btnModify_Click can map a Tag below _aResultFileName.Count
            // to the plain lists and any larger one to the _Stag lists. Keep this order if more
            // rows are added.
            for(int i = 0, n = _aShowName.Count; i < n; ++i) {
                // The query uses the same _nRfocType for each row, so every plain row shows the
                // same type text.
                DBAdapter.GetDocPoint().loadAdapter.GetFileType(_nRfocType, ref strType);
                ListViewItem lvItem = new ListViewItem();
                lvItem.Text = _aShowName[i];
                lvItem.SubItems.Add(strType);
                // The third column holds the position inside the row's own list, not a database
                // key; btnModify_Click reads it only to check that a row is selected and uses the
                // row's Tag to pick the data.
                lvItem.SubItems.Add(i.ToString());
                lvItem.Tag = i;
                lstResultFile.Items.Add(lvItem);
            }
            for(int i = 0, n = _aShowName_Stag.Count; i < n; ++i) {
                strType = "Stage";
                ListViewItem lvItem = new ListViewItem();
                lvItem.Text = _aShowName_Stag[i];
                lvItem.SubItems.Add(strType);
                lvItem.SubItems.Add(i.ToString());
                // With 3 plain rows, the second stage row gets Tag 3 + 1 = 4. btnModify_Click
                // turns that back into stage index 4 - 3 = 1.
                lvItem.Tag = _aResultFileName.Count + i;
                lstResultFile.Items.Add(lvItem);
            }

            if(_nRfocType == 2) {
                btnDynamic.Show();
            }

            _isInitList = false;
        }

        /// <summary>
        /// Appends a row for analysis case key with no Tag and with the key in the third column.
        /// ModifyItem, DeleteItem and btnDelete_Click find such rows by that column. The method
        /// does nothing when there is no connection or the case lookup fails.
        /// </summary>
        private void InsertItem(uint key) {
            DBAdapter db = DBAdapter.GetDocPoint();
            if(!db.isConnectDB()) {
                return;
            }
            T_ACAS_CS acas = new T_ACAS_CS();
            if(!db.stagAdapter.GetAcas(key, acas)) {
                return;
            }
            ListViewItem lvItem = new ListViewItem();
            lvItem.Text = acas.strName;
            lvItem.SubItems.Add(CStagAdapter.GetAcasType(acas.nAnalysisType));
            lvItem.SubItems.Add(key.ToString());
            lstResultFile.Items.Add(lvItem);

            // Scrolls so the row just appended at the end can be seen.
            lstResultFile.EnsureVisible(lstResultFile.Items[lstResultFile.Items.Count - 1].Index);
        }

        /// <summary>
        /// Every row holding oldKey gets the name, type and key of case newKey. A row stays as it
        /// is when the lookup of newKey fails.
        /// </summary>
        private void ModifyItem(uint oldKey, uint newKey) {
            DBAdapter db = DBAdapter.GetDocPoint();
            if(!db.isConnectDB()) {
                return;
            }
            T_ACAS_CS acas = new T_ACAS_CS();

            uint key = 0;
            for(int i = 0, n = lstResultFile.Items.Count; i < n; ++i) {
                // A row is matched by the number in its third column. Rows of the other model
                // (with a Tag) and rows whose text does not parse are skipped.
                if(lstResultFile.Items[i].Tag != null || !uint.TryParse(lstResultFile.Items[i].SubItems[2].Text, out key)) {
                    continue;
                }
                if(oldKey != key) {
                    continue;
                }
                if(!db.stagAdapter.GetAcas(newKey, acas)) {
                    continue;
                }
                lstResultFile.Items[i].Text = acas.strName;
                lstResultFile.Items[i].SubItems[1].Text = CStagAdapter.GetAcasType(acas.nAnalysisType);
                lstResultFile.Items[i].SubItems[2].Text = newKey.ToString();

                lstResultFile.EnsureVisible(i);
            }
            lstResultFile.Update();
        }

        /// <summary>
        /// Removes every untagged row whose third column equals key, then selects one row near the
        /// place of the first removed row.
        /// </summary>
        private void DeleteItem(uint key) {
            {
                int ii = lstResultFile.Items.Count;
                if(ii < 1) {
                    return;
                }
            }
            List<int> aIndex = new List<int>();
            uint uKey = 0;
            for(int i = 0, n = lstResultFile.Items.Count; i < n; ++i) {
                if(lstResultFile.Items[i].Tag != null || !uint.TryParse(lstResultFile.Items[i].SubItems[2].Text, out uKey)) {
                    continue;
                }
                if(key != uKey) {
                    continue;
                }
                aIndex.Add(i);
            }
            // Indices are gathered in rising order. Removing from the highest one down keeps the
            // lower indices valid: for rows 2 and 5, removing 5 first leaves row 2 at index 2.
            if(aIndex.Count > 1) {
                aIndex.Sort();
            }
            for(int i = aIndex.Count - 1; i >= 0; --i) {
                lstResultFile.Items.RemoveAt(aIndex[i]);
            }
            lstResultFile.Update();
            foreach(ListViewItem item in lstResultFile.Items) {
                item.Selected = false;
            }
            {
                // Example: with 6 rows, removing index 5 leaves 5 rows; 5 is not below 4, so idx
                // is 4, the new last row. Removing index 1 from 5 rows leaves 4 rows; 1 is below
                // 3, so the row that moved up into index 1 is selected.
                int idx = -1;
                if(aIndex.Count > 0 && lstResultFile.Items.Count > 0) {
                    if(aIndex[0] < (lstResultFile.Items.Count - 1)) {
                        idx = aIndex[0];
                    } else {
                        idx = lstResultFile.Items.Count - 1;
                    }
                }
                if(idx >= 0) {
                    lstResultFile.Items[idx].Selected = true;
                    lstResultFile.EnsureVisible(idx);
                }
            }
        }

        /// <summary>
        /// Parses the first-column text of each selected row, keeps only the rows that parse, and
        /// passes those keys to attrAdapter.DelDpro. The list itself is not changed here.
        /// </summary>
        private void DeleteItems() {
            {
                int ii = lstResultFile.SelectedItems.Count;
                if(ii < 1) {
                    return;
                }
            }
            List<uint> aKey = new List<uint>();
            uint key;
            foreach(ListViewItem item in lstResultFile.SelectedItems) {
                key = 0;
                if(uint.TryParse(item.Text, out key)) {
                    aKey.Add(key);
                }
            }
            {
                DBAdapter db = DBAdapter.GetDocPoint();
                if(!db.isConnectDB()) {
                    return;
                }

                db.attrAdapter.DelDpro(aKey.ToArray());
            }
        }

        #region DBUpdateConnector Members

        /// <summary>
        /// Acts only on the buffer-after hint and walks the update buffer in order. An ACAS_MFD
        /// entry records its key, and the next ACAS_MFS renames the rows of its own key to that
        /// recorded key.
        /// </summary>
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel) {
            if(lHint != D_UPDATE._BUFFER_AFTER) {
                return;
            }

            DBAdapter db = DBAdapter.GetDocPoint(); db.isConnectDB();
            if(db == null) {
                return;
            }
            if(db.NCurrentBufferSize < 1) {
                return;
            }
            uint uKey;
            // Example: a buffer of [MFD 7, MFS 3] sets newKey to 7, then calls ModifyItem(3, 7)
            // and resets newKey to 0, so a later MFS without its own MFD passes 0.
            uint newKey = db.attrAdapter.GetDproNewKey();
            for(int i = 0, n = db.NCurrentBufferSize; i < n; ++i) {
                int cmd = db.UpdateCommand[i];
                uKey = (uint)db.UpdateKey[i];

                if(cmd == D_CMD.ACAS_ADD) {
                    InsertItem(uKey);
                } else if(cmd == D_CMD.ACAS_DEL) {
                    DeleteItem(uKey);
                } else if(cmd == D_CMD.ACAS_MFS) {
                    ModifyItem(uKey, newKey);
                    newKey = 0;
                } else if(cmd == D_CMD.ACAS_MFD) {
                    newKey = uKey;
                }
            }
        }

        #endregion

        #region Form Override Method Members

        /// <summary>
        /// Connecting on handle creation and disconnecting on handle destruction limit update
        /// notifications to the time the window exists.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e) {
            base.OnHandleCreated(e);
            NotifyCtrl.connect(this);
        }
        protected override void OnHandleDestroyed(EventArgs e) {
            base.OnHandleDestroyed(e);
            NotifyCtrl.disconnect(this);
        }
        #endregion

        #region Control Event Members
        private void OnLoadForm(object sender, EventArgs e) {
            // The lists are empty at first load unless they were filled before, so the list view
            // is usually empty here.
            MakeItemEx();
        }
        private void btnAdd_Click(object sender, EventArgs e) {
            string strModelFileName = "";
            DBAdapter db = DBAdapter.GetDocPoint(); db.isConnectDB();
            // If the browser returns false, the lists, model name and type stay as they were.
            if(db.mainAdapter.GetFilePathNameFromFileBrowser(ref strModelFileName)) {
                _strModelFileName = strModelFileName;
                _aResultFileName.Clear();
                _aResultFileName_Stag.Clear();
                _aShowName.Clear();
                _aShowName_Stag.Clear();
                _aStepID.Clear();
                _aStepID_Stag.Clear();
                _aStepNum.Clear();
                _aStepNum_Stag.Clear();
                // Fills the lists in place and sets _nRfocType through the out argument, then
                // MakeItemEx shows the new rows.
                db.loadAdapter.GetExistResutFileName(_strModelFileName, _aResultFileName, _aResultFileName_Stag, _aShowName, _aShowName_Stag, _aAcasName, _aAcasName_Stag, _aStepID, _aStepID_Stag, _aStepNum, _aStepNum_Stag, out _nRfocType);
                MakeItemEx();
            }
        }
        /// <summary>
        /// Only the first selected row is checked for a numeric third column. Selected rows without
        /// an int Tag are then skipped, so if no selected row has one, ImportFromFile receives
        /// empty lists.
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e) {
            if(lstResultFile.SelectedItems.Count < 1) {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_ITEM"), DBAdapter.GetProductName());
                return;
            }
            uint key = 0;
            if(!uint.TryParse(lstResultFile.SelectedItems[0].SubItems[2].Text, out key)) {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_ITEM"), DBAdapter.GetProductName());
                return;
            }
            DBAdapter db = DBAdapter.GetDocPoint(); db.isConnectDB();

            // cnt marks where the stage rows begin in the Tag numbering; see MakeItemEx.
            int cnt = _aResultFileName.Count;
            List<string> aResultFileName = new List<string>();
            List<string> aShowName = new List<string>();
            List<int> aStepID = new List<int>();
            List<int> aStepNum = new List<int>();
            for(int i = 0, n = lstResultFile.SelectedItems.Count; i < n; ++i) {
                object tag = lstResultFile.SelectedItems[i].Tag;
                if(!(tag is int)) {
                    continue;
                }
                int idx = (int)tag;
                // Tags below cnt index the plain lists; larger Tags have cnt subtracted and index
                // the _Stag lists.
                if(idx < cnt) {
                    aResultFileName.Add(_aResultFileName[idx]);
                    aShowName.Add(_aShowName[idx]);
                    aStepID.Add(_aStepID[idx]);
                    aStepNum.Add(_aStepNum[idx]);
                } else {
                    idx -= cnt;
                    aResultFileName.Add(_aResultFileName_Stag[idx]);
                    aShowName.Add(_aShowName_Stag[idx]);
                    aStepID.Add(_aStepID_Stag[idx]);
                    aStepNum.Add(_aStepNum_Stag[idx]);
                }
            }

            db.loadAdapter.ImportFromFile(_strModelFileName, aResultFileName, aShowName, aStepID, aStepNum, _nRfocType, _StartTime, _EndTime, _YieldProgressType, _Initial, _Increment, _YieldProgress);
        }
        /// <summary>
        /// Deletes the analysis cases of the selected untagged rows. The list view is not changed
        /// here; DeleteItem removes rows when an ACAS_DEL notification arrives.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e) {
            if(lstResultFile.SelectedItems.Count < 1) {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_ITEM"), DBAdapter.GetProductName());
                return;
            }
            DBAdapter db = DBAdapter.GetDocPoint(); db.isConnectDB();

            List<uint> aKey = new List<uint>();
            uint key;
            foreach(ListViewItem item in lstResultFile.SelectedItems) {
                key = 0;
                if(item.Tag == null && uint.TryParse(item.SubItems[2].Text, out key)) {
                    aKey.Add(key);
                }
            }

            db.stagAdapter.DelAcas(aKey.ToArray());
        }
        private void btnClose_Click(object sender, EventArgs e) {
            // Setting DialogResult before Close gives callers of ShowDialog a Cancel result.
            DialogResult = DialogResult.Cancel;
            Close();
        }
        /// <summary>
        /// Only the first selected row decides the state. Model-file rows, which have an int Tag,
        /// always enable import. Database rows disable it when stagAdapter reports any of the four
        /// case kinds checked below. With no selection, the button keeps its current state.
        /// </summary>
        private void OnSelectedIndexChangedList(object sender, EventArgs e) {
            if(_isInitList) {
                return;
            }
            if(lstResultFile.SelectedItems.Count == 0) {
                return;
            }
            if(lstResultFile.SelectedItems[0].Tag is int) {
                btnImport.Enabled = true;
                return;
            }
            uint key = 0;
            if(!uint.TryParse(lstResultFile.SelectedItems[0].SubItems[2].Text, out key)) {
                return;
            }
            DBAdapter db = DBAdapter.GetDocPoint(); db.isConnectDB();

            bool bEnable = true;
            if(db.stagAdapter.isKoacAcas(key)) {
                bEnable = false;
            } else if(db.stagAdapter.isDpacAcas(key)) {
                bEnable = false;
            } else if(db.stagAdapter.isPlacAcas(key)) {
                bEnable = false;
            } else if(db.stagAdapter.isLempAcas(key)) {
                bEnable = false;
            }
            btnImport.Enabled = bEnable;
        }

        /// <summary>
        /// Help is forwarded only when the database is connected and the main form exists;
        /// otherwise the request is ignored.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent) {
            DBAdapter adp = DBAdapter.GetDocPoint();
            if(adp.isConnectDB()) {
                GTS2D_adp.FormMainBase frmMain = adp.CtrlManager.FormMain;
                if(frmMain != null) {
                    frmMain.ExecuteOnlineHelp(sender, hlpevent);
                }
            }
        }

        /// <summary>
        /// Copies the option fields into the dialog, calls UpdateData and shows the dialog modally,
        /// then copies the values back only on OK. Dispose is called explicitly because a form
        /// shown with ShowDialog is not disposed when it closes.
        /// </summary>
        void btnDynamic_Click(object sender, EventArgs e) {
            ResultFromOtherCaseOptionDlg dlg = new ResultFromOtherCaseOptionDlg();
            dlg.StartTime = _StartTime;
            dlg.EndTime = _EndTime;
            dlg.Initial = _Initial;
            dlg.Increment = _Increment;
            dlg.YieldProgress = _YieldProgress;
            dlg.YieldProgressType = _YieldProgressType;
            dlg.UpdateData();
            dlg.SetInitPos(MLib.MFormBaseInitPos.CENTER, -SystemInformation.FrameBorderSize.Width, CommandHandler.MENU_HIGHT, true);
            dlg.ShowDialog(this);
            if(dlg.DialogResult == DialogResult.OK) {
                _StartTime = dlg.StartTime;
                _EndTime = dlg.EndTime;
                _Initial = dlg.Initial;
                _Increment = dlg.Increment;
                _YieldProgress = dlg.YieldProgress;
                _YieldProgressType = dlg.YieldProgressType;
            }
            dlg.Dispose();
        }
        #endregion
    }
}
