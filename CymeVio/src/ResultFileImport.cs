/*
 * Collects result files and FLIP result folders into a list view, resolves their force, length and
 * time units, then imports them into the connected database. Each row keeps two unit copies: the
 * units read from the file, in the row's Tag, and the units in use, in the Tag of each unit
 * sub-item. UpdateUnitString compares the two to color the row black, red or blue. The color
 * decides which rows the unit dialog may edit and which rows must be resolved before import. On
 * OK, units are resolved first, then FLIP folders are converted to Flip.gnp files, and then every
 * row's path and units go to ImportResultFiles as two lists in the same order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using MLib;
using GTS2D_adp;
using GTS2D_db;
using gdbAdapter;

namespace CymeVio
{
    public partial class ResultFileImport : SFormBase
    {
        // Col Index
        public const int ColID_Title = 0;
        /// <summary>
        /// Sub-item indices into each row; they match the order in which AddFiles and AddFolders
        /// append sub-items after the title.
        /// </summary>
        public const int ColID_FileName = 1;
        public const int ColID_PathName = 2;
        public const int ColID_UnitForce = 3;
        public const int ColID_UnitLength = 4;
        public const int ColID_UnitTime = 5;

        public ResultFileImport()
        {
            InitializeComponent();
            ApplyLanguage();
            AdjustControlsForFlip();
        }

        /// <summary>
        /// Built on first use from the mesh's node keys and handed to every ResultFileInfo; it
        /// stays null, and the property returns null, while no database is connected.
        /// </summary>
        private HashSet<uint> _setNodeID;
        private HashSet<uint> SetNodeID { get { InitializeSetNodeID(); return _setNodeID; } }
        /// <summary>
        /// Same lazy pattern as the node set, filled from element keys.
        /// </summary>
        private HashSet<uint> _setElemID;
        private HashSet<uint> SetElemID { get { InitializeSetElemID(); return _setElemID; } }

        protected override void ApplyLanguage()
        {
            grpResultFile.Text = TM._LS("IDS_CMD_RESULTFILEIMPORT_RESULT_FILE");
            colTitle.Text = TM._LS("IDS_CMD_RESULTFILEIMPORT_TITLE");
            colFileName.Text = TM._LS("IDS_CMD_RESULTFILEIMPORT_FILE_NAME");
            colPathName.Text = TM._LS("IDS_CMD_RESULTFILEIMPORT_PATH_NAME");
            colUnitForce.Text = TM._LS("IDS_FORCE");
            colUnitLength.Text = TM._LS("IDS_LENGTH");
            colUnitTime.Text = TM._LS("IDS_TIME");

            btnAdd.Text = TM._LS("IDS_CMD_RESULTFILEIMPORT_ADD_GNP");
            btnAddFlip.Text = TM._LS("IDS_CMD_RESULTFILEIMPORT_ADD_FLIP");
            btnDelete.Text = TM._LS("IDS_DEL");
            btnUnitSetting.Text = TM._LS("IDS_CMD_RESULTFILEIMPORT_SET_UNIT");
            btnUp.Text = TM._LS("IDS_UP");
            btnDown.Text = TM._LS("IDS_DOWN");

            btnOK.Text = TM._LS("IDS_OK");
            btnClose.Text = TM._LS("IDS_CLOSE");
            this.Text = TM._LS("IDS_CMD_RESULTFILEIMPORT");

            // The combo is refilled here, so its order must stay in step with ConvertFlipResults,
            // which reads index 1 as the later FLIP version.
            cmbAddFlip.Items.Clear();
            cmbAddFlip.Items.AddRange(new object[] { TM._LSX("v725 FLIP"), TM._LS("IDS_FLIP_730_AFTER") });
        }

        private void AdjustControlsForFlip()
        {
        }

        private void InitializeSetNodeID()
        {
            // Once the set exists it is never rebuilt; an empty key list leaves an empty but
            // non-null set, so later calls do not query again.
            if (_setNodeID == null) {
                DBAdapter dbAdp = DBAdapter.GetDocPoint();
                if (dbAdp.isConnectDB() == false) return;

                _setNodeID = new HashSet<uint>();
                uint[] nNodeIDs;
                int nCnt = dbAdp.meshAdapter.GetNodeKeyList(out nNodeIDs);
                if (nCnt == 0) return;

                foreach (uint nID in nNodeIDs) _setNodeID.Add(nID);
            }
        }

        private void InitializeSetElemID()
        {
            if (_setElemID == null) {
                DBAdapter dbAdp = DBAdapter.GetDocPoint();
                if (dbAdp.isConnectDB() == false) return;

                _setElemID = new HashSet<uint>();
                uint[] nElemIDs;
                int nCnt = dbAdp.meshAdapter.GetElemKeyList(out nElemIDs);
                if (nCnt == 0) return;

                foreach (uint nID in nElemIDs) _setElemID.Add(nID);
            }
        }

        /// <summary>
        /// Adds one row per readable .gnp file. It skips paths already listed and unreadable files,
        /// and shows a message for missing files. The row's Name holds the full path, which is used
        /// both as the duplicate key and as the file list passed to the import.
        /// </summary>
        public void AddFiles(ICollection<string> colFiles)
        {
            DBAdapter dbAdp = DBAdapter.GetDocPoint();
            if (dbAdp.isConnectDB() == false) return;

            List<ResultFileInfo> lstResultFiles = new List<ResultFileInfo>(colFiles.Count);
            foreach (string fileName in colFiles) {
                if (CheckDuplication(fileName) == false) continue;

                FileInfo finfo = new FileInfo(fileName);
                if (finfo.Exists == false) {
                    MessageBox.Show(string.Format(TM._LS("IDS_ERR_NOT_EXIST_FILE_"), finfo.FullName), DBAdapter.GetProductName());
                    continue;
                }

                // Read returning false drops the file silently, with no message.
                ResultFileInfo rinfo = new ResultFileInfo( SetNodeID, SetElemID );
                if (rinfo.Read(fileName) == false) continue;

                // The title comes only from the first record found; with two or more records, " ,
                // ..." is appended, and with none the row is titled "Untitle".
                RecordBlock[] recset = rinfo.FindRecord(3);
                string title;
                if (recset.Length > 0) {
                    // Title
                    OutputSetBlock body = recset[0].body as OutputSetBlock;
                    title = dbAdp.postAdapter.GetPLsifTitle(body.aSetTitle, body.dSetValue, rinfo.fileHeaderBlock.nAnalysisType);
                    if (recset.Length > 1) title += " , ...";
                }
                else {
                    title = "Untitle";
                }

                // The same unit index is stored twice: on the row as the original read from the
                // file, and on each unit sub-item as the editable value.
                D_UNIT_INDEX unitIndex = rinfo.fileHeaderBlock.GetUnitIndex();

                ListViewItem lvItem = new ListViewItem();
                lvItem.Name = fileName;
                lvItem.Text = title;
                lvItem.Tag = unitIndex;
                lvItem.SubItems.Add(finfo.Name);
                lvItem.SubItems.Add(finfo.DirectoryName);

                // Unit text is left empty here; UpdateUnitString fills it after the loop from the
                // sub-item Tag.
                ListViewItem.ListViewSubItem subItem = new ListViewItem.ListViewSubItem(lvItem, string.Empty);
                subItem.Tag = unitIndex.nBase_Force;
                lvItem.SubItems.Add(subItem);

                subItem = new ListViewItem.ListViewSubItem(lvItem, string.Empty);
                subItem.Tag = unitIndex.nBase_Length;
                lvItem.SubItems.Add(subItem);

                subItem = new ListViewItem.ListViewSubItem(lvItem, string.Empty);
                subItem.Tag = unitIndex.nBase_Time;
                lvItem.SubItems.Add(subItem);

                this.lstResultFile.Items.Add(lvItem);
            }

            UpdateUnitString();
            UpdateOKButtonEnabled();
        }

        /// <summary>
        /// Scans each chosen folder and its immediate subfolders only. It adds a row for every one
        /// that CanImportFlipResult accepts, keyed by the Flip.gnp path inside it, even if that
        /// file does not exist yet.
        /// </summary>
        public void AddFolders(ICollection<string> colPaths)
        {
            DBAdapter dbAdp = DBAdapter.GetDocPoint();
            if (dbAdp.isConnectDB() == false) return;

            foreach (string fileName in colPaths) {
                DirectoryInfo dir = new DirectoryInfo(fileName);
                DirectoryInfo[] subDirs = dir.GetDirectories();

                List<DirectoryInfo> colDirOfFlipResult = new List<DirectoryInfo>(subDirs.Length + 1);
                colDirOfFlipResult.Add(dir);
                colDirOfFlipResult.AddRange(subDirs);

                foreach (var dirInfo in colDirOfFlipResult) {
                    if (dbAdp.postAdapter.CanImportFlipResult(dirInfo.FullName) == false) continue;

                    string key = dirInfo.FullName + "\\Flip.gnp";
                    if (CheckDuplication(key) == false) continue;

                    D_UNIT_INDEX unitIndex;
                    FileInfo gnpInfo = new FileInfo(key);
                    // If Flip.gnp is not there yet or cannot be read, its units cannot be read. All three are set to
                    // -1, so the row shows red and the user is asked for units before import.
                    ResultFileInfo rinfo = new ResultFileInfo( SetNodeID, SetElemID );
                    if (gnpInfo.Exists == true && rinfo.Read(key)) {
                        unitIndex = rinfo.fileHeaderBlock.GetUnitIndex();
                    }
                    else {
                        unitIndex = new D_UNIT_INDEX();
                        unitIndex.nBase_Force = -1;
                        unitIndex.nBase_Length = -1;
                        unitIndex.nBase_Time = -1;
                    }
                    
                    ListViewItem lvItem = new ListViewItem();
                    lvItem.Name = key;
                    lvItem.Text = dirInfo.Name;
                    lvItem.Tag = unitIndex;
                    // The empty File Name cell marks this as a FLIP row; ConvertFlipResults relies
                    // on that to pick out the folders to convert.
                    lvItem.SubItems.Add(string.Empty);
                    lvItem.SubItems.Add(dirInfo.FullName);

                    ListViewItem.ListViewSubItem subItem = new ListViewItem.ListViewSubItem(lvItem, string.Empty);
                    subItem.Tag = unitIndex.nBase_Force;
                    lvItem.SubItems.Add(subItem);

                    subItem = new ListViewItem.ListViewSubItem(lvItem, string.Empty);
                    subItem.Tag = unitIndex.nBase_Length;
                    lvItem.SubItems.Add(subItem);

                    subItem = new ListViewItem.ListViewSubItem(lvItem, string.Empty);
                    subItem.Tag = unitIndex.nBase_Time;
                    lvItem.SubItems.Add(subItem);

                    this.lstResultFile.Items.Add(lvItem);    
                }

            }

            UpdateUnitString();
            UpdateOKButtonEnabled();
        }

        /// <summary>
        /// Returns false only if the user cancels the unit dialog for a red row; with no red rows
        /// it returns true without showing anything.
        /// </summary>
        public bool ShowUnitSystemImportDlg()
        {
            List<ListViewItem> colItems = GetNoUnitItems();
            if (colItems.Count > 0) {
                MessageBox.Show(TM._LS("IDS_CMD_RESULTFILEIMPORT_NO_UNIT"), DBAdapter.GetProductName());

                if (ShowUnitSystemImportDlg(colItems) == false) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns true when the path is new. Paths are compared with row Names ignoring case, so
        /// "C:\A.gnp" and "c:\a.gnp" count as duplicates.
        /// </summary>
        private bool CheckDuplication(string fileName)
        {
            foreach (ListViewItem item in this.lstResultFile.Items) {
                if (item.Name.Equals(fileName, StringComparison.CurrentCultureIgnoreCase)) {
                    return false;
                }
            }
            return true;
        }

        private void UpdateUnitString()
        {
            foreach (ListViewItem item in this.lstResultFile.Items) {
                UpdateUnitString(item);
            }
        }

        /// <summary>
        /// Resets the row to black, writes each unit name, then sets the color. Red means original
        /// and current units are equal and negative, so no unit is known. Blue means the current
        /// unit differs from the file's. A color is set only while the row is still black, so the
        /// first of Force, Length, Time to qualify wins. Example: the file gives no force (-1) and
        /// the user picks index 2, so -1 differs from 2 and the row turns blue.
        /// </summary>
        private void UpdateUnitString(ListViewItem item)
        {
            item.ForeColor = Color.Black;

            D_UNIT_INDEX unitIndex = (D_UNIT_INDEX)item.Tag;

            for (int i = 0; i < 3; ++i) {
                int colUnit = -1;
                switch (i) {
                    case 0: colUnit = ColID_UnitForce; break;
                    case 1: colUnit = ColID_UnitLength; break;
                    case 2: colUnit = ColID_UnitTime; break;
                }
                int unitIndexView = (int)item.SubItems[colUnit].Tag;

                switch (i) {
                    case 0: item.SubItems[colUnit].Text = D_UNITSYS_FORCE.GetNameByIndex(unitIndexView); break;
                    case 1: item.SubItems[colUnit].Text = D_UNITSYS_LENGTH.GetNameByIndex(unitIndexView); break;
                    case 2: item.SubItems[colUnit].Text = D_UNITSYS_TIME.GetNameByIndex(unitIndexView); break;
                }
                // GetNameByIndex returning an empty string, as for -1, is shown as "None".
                if (item.SubItems[colUnit].Text == string.Empty) item.SubItems[colUnit].Text = "None";

                int unitIndexOrigin = -1;
                switch (i) {
                    case 0: unitIndexOrigin = unitIndex.nBase_Force; break;
                    case 1: unitIndexOrigin = unitIndex.nBase_Length; break;
                    case 2: unitIndexOrigin = unitIndex.nBase_Time; break;
                }
                if (unitIndexOrigin == unitIndexView) {
                    if (unitIndexView < 0) {
                        if (item.ForeColor == Color.Black) item.ForeColor = Color.Red;
                    }
                }
                else {
                    if (item.ForeColor == Color.Black) item.ForeColor = Color.Blue;
                }
            }
        }

        /// <summary>
        /// Only the OK button is refreshed here; the other buttons follow the list's
        /// selection-change event.
        /// </summary>
        private void DeleteSelectedItems()
        {
            if (this.lstResultFile.SelectedItems.Count == 0) return;

            foreach (ListViewItem item in this.lstResultFile.SelectedItems) {
                this.lstResultFile.Items.Remove(item);
            }
            UpdateOKButtonEnabled();
        }

        /// <summary>
        /// Every selected row must stay inside the list after the shift. Example: with 3 rows and
        /// rows 0 and 1 selected, -1 would give -1, so the move is refused.
        /// </summary>
        private bool CanMoveSelectedItems(int nOffSet)
        {
            if (this.lstResultFile.SelectedIndices.Count == 0) return false;

            foreach (int index in this.lstResultFile.SelectedIndices) {
                int nTarget = index + nOffSet;
                if (nTarget < 0 || nTarget >= this.lstResultFile.Items.Count) return false;
            }
            return true;
        }

        /// <summary>
        /// Moves selected rows one at a time in sorted index order. Moving down starts from the
        /// last row, so no row lands on a slot that another selected row still has to leave.
        /// Example: rows A,B,C,D with B and C selected, offset +1: C goes to 3 (A,B,D,C), then B
        /// goes to 2 (A,D,B,C).
        /// </summary>
        private void MoveSelectedItems(int nOffset)
        {
            if (nOffset == 0) return;
            if (CanMoveSelectedItems(nOffset) == false) return;

            List<int> listIndex = new List<int>(this.lstResultFile.SelectedIndices.Count);
            foreach (int i in this.lstResultFile.SelectedIndices) {
                listIndex.Add(i);
            }
            listIndex.Sort();

            int nStart = nOffset > 0 ? listIndex.Count - 1 : 0;
            int nEnd = nOffset > 0 ? -1 : listIndex.Count;
            int nInc = nOffset > 0 ? -1 : 1;

            for (int i = nStart; i != nEnd; i += nInc) {
                int nIndex = listIndex[i];

                ListViewItem item = this.lstResultFile.Items[nIndex];
                this.lstResultFile.Items.Remove(item);
                this.lstResultFile.Items.Insert(nIndex + nOffset, item);
            }
        }

        private List<string> GetFileNames()
        {
            List<string> list = new List<string>();
            foreach (ListViewItem item in this.lstResultFile.Items) {
                list.Add(item.Name);
            }
            return list;
        }

        /// <summary>
        /// Builds units from the sub-item Tags, the values in use, not from the row Tag. The order
        /// matches GetFileNames, so the two lists pair up by index.
        /// </summary>
        private List<D_UNIT_INDEX> GetUnitIndices()
        {
            List<D_UNIT_INDEX> list = new List<D_UNIT_INDEX>();

            foreach (ListViewItem item in this.lstResultFile.Items) {

                D_UNIT_INDEX unitIndex = new D_UNIT_INDEX();
                unitIndex.Initialize();
                unitIndex.nBase_Force = (int)item.SubItems[ColID_UnitForce].Tag;
                unitIndex.nBase_Length = (int)item.SubItems[ColID_UnitLength].Tag;
                unitIndex.nBase_Time = (int)item.SubItems[ColID_UnitTime].Tag;

                list.Add(unitIndex);
            }

            return list;
        }

        /// <summary>
        /// Only red or blue rows are editable, that is, rows whose file lacked at least one unit;
        /// units read from the file cannot be changed here.
        /// </summary>
        private bool IsUnitEditableItem(ListViewItem item)
        {
            if (item.ForeColor == Color.Red || item.ForeColor == Color.Blue) {
                return true;
            }
            return false;
        }

        private List<ListViewItem> GetSelectedUnitEditableItems()
        {
            List<ListViewItem> colItems = new List<ListViewItem>();
            foreach (ListViewItem item in this.lstResultFile.SelectedItems) {
                if (IsUnitEditableItem(item) == false) continue;

                colItems.Add(item);
            }
            return colItems;
        }

        private List<ListViewItem> GetNoUnitItems()
        {
            List<ListViewItem> colItems = new List<ListViewItem>();
            foreach (ListViewItem item in this.lstResultFile.Items) {
                if (item.ForeColor == Color.Red) colItems.Add(item);
            }
            return colItems;
        }

        /// <summary>
        /// Opens a UnitSystemImport dialog for each row in turn, selecting that row so the user can
        /// see it. Yes acts as OK and reuses the same dialog's units for every remaining row
        /// without asking again. OK fills only the units that were negative in the file. Cancel
        /// stops and returns false. Any other result leaves that row unchanged and moves on.
        /// </summary>
        private bool ShowUnitSystemImportDlg(List<ListViewItem> lstItems)
        {
            bool bCheckedEquals = false;
            DialogResult dlgRes = DialogResult.Cancel;

            UnitSystemImport frm = null;
            bool bRes = true;
            foreach (ListViewItem item in lstItems) {
                if (bCheckedEquals == false) {
                    this.lstResultFile.SelectedIndices.Clear();
                    this.lstResultFile.SelectedIndices.Add(item.Index);

                    // The earlier dialog is disposed only when a new one replaces it, because
                    // after Yes its unit values are still read for later rows.
                    if (frm != null) frm.Dispose();
                    frm = new UnitSystemImport(item);
                    frm.SetInitPos(MFormBaseInitPos.CENTER, 0, 0, false);
                    dlgRes = frm.ShowDialog(this);
                    if (dlgRes == DialogResult.Yes) {
                        dlgRes = DialogResult.OK;
                        bCheckedEquals = true;
                    }
                }

                if (dlgRes == DialogResult.OK) {
                    D_UNIT_INDEX unitIndexOrigin = (D_UNIT_INDEX)item.Tag;

                    if (unitIndexOrigin.nBase_Force < 0) item.SubItems[ColID_UnitForce].Tag = frm.UnitForceIndex;
                    if (unitIndexOrigin.nBase_Length < 0) item.SubItems[ColID_UnitLength].Tag = frm.UnitLengthIndex;
                    if (unitIndexOrigin.nBase_Time < 0) item.SubItems[ColID_UnitTime].Tag = frm.UnitTimeIndex;

                    this.UpdateUnitString(item);
                }
                else{
                    if (dlgRes == DialogResult.Cancel) {
                        bRes = false;
                        break;
                    }
                }
            }
            this.lstResultFile.SelectedIndices.Clear();
            if (frm != null) frm.Dispose();

            return bRes;
        }

        /// <summary>
        /// Sends the Path Name of every FLIP row to the converter that writes Flip.gnp files. If
        /// there are no FLIP rows, it returns true without calling it. Combo index 1 selects 730,
        /// and any other index selects 725.
        /// </summary>
        private bool ConvertFlipResults()
        {
            DBAdapter dbAdp = DBAdapter.GetDocPoint();
            if (dbAdp.isConnectDB() == false) return false;

            List<string> colDirs = new List<string>();
            foreach (ListViewItem item in this.lstResultFile.Items) {
                if (item.SubItems[ColID_FileName].Text != string.Empty) continue;
                colDirs.Add(item.SubItems[ColID_PathName].Text);
            }
            if (colDirs.Count == 0) return true;

            uint nOptFlipVersion = (this.cmbAddFlip.SelectedIndex == 1 ? 730u : 725u);
            return dbAdp.postAdapter.ConvertFilpResult(colDirs, nOptFlipVersion, false);
        }

        /// <summary>
        /// Keeps only subfolders named as the parent's name followed by an integer. Example: in
        /// "Run", "Run12" gives "12", which parses, while "RunA" and a subfolder also named "Run"
        /// (empty suffix) are left out.
        /// </summary>
        private DirectoryInfo[] GetSubDirectoriesForFlipResult(DirectoryInfo dirInfo)
        {
            DirectoryInfo[] subDirs = dirInfo.GetDirectories();
            List<DirectoryInfo> outDir = new List<DirectoryInfo>();
            foreach (var subDir in subDirs) {
                if (subDir.Name.StartsWith(dirInfo.Name)) {
                    string stepKey = subDir.Name.Substring(dirInfo.Name.Length, subDir.Name.Length - dirInfo.Name.Length);
                    int nTmp;
                    if (int.TryParse(stepKey, out nTmp)) {
                        outDir.Add(subDir);
                    }
                }
            }
            return outDir.ToArray();
        }

        #region UI update methods.
        private void UpdateUIAll()
        {
            UpdateDeleteButtonEnabled();
            UpdateUnitEditButtonEnabled();
            UpdateOKButtonEnabled();
            UpdateUpDownButtonEnabled();
        }

        private void UpdateUpDownButtonEnabled()
        {
            this.btnUp.Enabled = CanMoveSelectedItems(-1);
            this.btnDown.Enabled = CanMoveSelectedItems(+1);
        }

        private void UpdateUnitEditButtonEnabled()
        {
            if (this.lstResultFile.SelectedItems.Count == 0) {
                this.btnUnitSetting.Enabled = false;
                return;
            }

            List<ListViewItem> colItems = GetSelectedUnitEditableItems();
            this.btnUnitSetting.Enabled = (colItems.Count > 0 ? true : false);
        }

        private void UpdateOKButtonEnabled()
        {
            this.btnOK.Enabled = (this.lstResultFile.Items.Count > 0);
        }

        private void UpdateDeleteButtonEnabled()
        {
            this.btnDelete.Enabled = (this.lstResultFile.SelectedItems.Count > 0);
        }
        #endregion

        #region Event handlers.
        /// <summary>
        /// The combo index is set after the UI refresh, so FLIP conversion defaults to the first
        /// entry.
        /// </summary>
        private void ResultFileImport_Load(object sender, EventArgs e)
        {
            UpdateUIAll();

            this.cmbAddFlip.SelectedIndex = 0;
        }

        private void lstResultFile_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete) {
                DeleteSelectedItems();
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Soilworks Result File (*.gnp)|*.gnp";
            dlg.FilterIndex = 0;
            dlg.Multiselect = true;

            if (dlg.ShowDialog() != DialogResult.OK) return;

            AddFiles(dlg.FileNames);
        }

        /// <summary>
        /// Opens a folder browser that starts at the current project path when one is known, and
        /// adds the chosen folder through AddFolders.
        /// </summary>
        private void btnAddFlip_Click(object sender, EventArgs e)
        {
            DBAdapter dbAdp = DBAdapter.GetDocPoint();
            if (dbAdp.isConnectDB() == false) return;

            FolderBrowserDialogEx dlg = new FolderBrowserDialogEx();
            dlg.SelectedPathChanged += new FolderBrowserDialogEx.SelectedPathChangedEventHandler(OnSelectedPathChanged);

            string currPath = string.Empty;
            if (dbAdp.mainAdapter.GetPathName(ref currPath)) {
                dlg.SelectedPath = currPath;
            }
            dlg.ShowEditbox = true;
            dlg.ShowNewFolderButton = false;

            if (dlg.ShowDialog(this) != DialogResult.OK) return;

            List<string> fileList = new List<string>();
            fileList.Add(dlg.SelectedPath);
            AddFolders(fileList);
        }

        /// <summary>
        /// Accepts a path only if it exists and either it or one of its immediate subfolders can be
        /// imported as a FLIP result. This matches the depth AddFolders searches, so an accepted
        /// folder should produce at least one row.
        /// </summary>
        private void OnSelectedPathChanged(object sender, FolderBrowserDialogEx.SelectedPathChangedEventArgs e)
        {
            DBAdapter dbAdp = DBAdapter.GetDocPoint();
            if (dbAdp.isConnectDB() == false) return;

            DirectoryInfo dirInfo = new DirectoryInfo(e.SelectedPath);
            if (dirInfo.Exists == false) {
                e.InvalidPath = true;
                return;
            }

            if (dbAdp.postAdapter.CanImportFlipResult(dirInfo.FullName)) {
                e.InvalidPath = false;
                return;
            }

            DirectoryInfo[] subDirs = dirInfo.GetDirectories();
            foreach (var subDir in subDirs) {
                if (dbAdp.postAdapter.CanImportFlipResult(subDir.FullName)) {
                    e.InvalidPath = false;
                    return;
                }
            }
            e.InvalidPath = true;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DeleteSelectedItems();
        }

        private void btnUnitSetting_Click(object sender, EventArgs e)
        {
            List<ListViewItem> colItems = GetSelectedUnitEditableItems();
            ShowUnitSystemImportDlg(colItems);
        }

        private void lstResultFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateUpDownButtonEnabled();
            UpdateDeleteButtonEnabled();
            UpdateUnitEditButtonEnabled();
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            MoveSelectedItems(-1);
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            MoveSelectedItems(+1);
        }

        /// <summary>
        /// The order matters: red rows must get units first, FLIP folders must then be converted so
        /// each Flip.gnp named in the file list exists, and only then is the import called. Any
        /// failure leaves the form open with the list unchanged.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (ShowUnitSystemImportDlg() == false) return;

            // Generate Flip.gnp;
            if (ConvertFlipResults() == false) {
                MessageBox.Show(TM._LS("IDS_ADP_ERR_IMPORT_RESULT_FAIL"), DBAdapter.GetProductName());
                return;
            }

            #region Import Result files
            DBAdapter dbAdp = DBAdapter.GetDocPoint();

            List<string> colFileNames = GetFileNames();
            List<D_UNIT_INDEX> colUnitIndices = GetUnitIndices();
            
            List<uint> colNewAnalCase = new List<uint>();

            if (!dbAdp.postAdapter.ImportResultFiles(colFileNames, colUnitIndices, colNewAnalCase))
            {
                MessageBox.Show(TM._LS("IDS_ADP_ERR_IMPORT_RESULT_FAIL"), DBAdapter.GetProductName());
                return;
            }
            #endregion

            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
