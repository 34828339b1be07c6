using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using MLib;
using gdbAdapter;
using GTS2D_adp;

namespace CymeVio
{
    public class ResultFileImportLiqca : SFormBase
    {
        #region Public Variables

        public const int ColID_Title = 0;
        public const int ColID_FileName = 1;
        public const int ColID_PathName = 2;
        public const int ColID_UnitForce = 3;
        public const int ColID_UnitLength = 4;
        public const int ColID_UnitTime = 5;
        public const int ColID_Type = 6;

        #endregion

        #region Private Variables

        /// <summary>
        /// DB존재유무에 상관없이 내부적으로 유지해야 하는 자료이다.
        /// </summary>
        HashSet<uint> _setNodeID = null;
        /// <summary>
        /// DB존재유무에 상관없이 내부적으로 유지해야 하는 자료이다.
        /// </summary>
        HashSet<uint> _setElemID = null;

        private IContainer components;
        private ListView lstResultFile;
        private GroupBox grpResultFile;
        private Button btnClose;
        private Button btnOK;
        private Button btnAdd;
        private Button btnDelete;
        private ColumnHeader colTitle;
        private ColumnHeader colFileName;
        private ColumnHeader colPathName;
        private Button btnDown;
        private Button btnUp;
        private System.Windows.Forms.ColumnHeader colUnitForce;
        private System.Windows.Forms.ColumnHeader colUnitLength;
        private System.Windows.Forms.ColumnHeader colUnitTime;
        private System.Windows.Forms.Button btnUnitSetting;
        private System.DirectoryServices.DirectorySearcher directorySearcher1;
        private System.Windows.Forms.ColumnHeader colType;
        private System.Windows.Forms.GroupBox grpType;
        private System.Windows.Forms.RadioButton rdoDynamic;
        private System.Windows.Forms.RadioButton rdoStatic;
        private System.Windows.Forms.Button btnAddLiqca;
        private System.Windows.Forms.RadioButton rdoDynSeep;
        private System.Windows.Forms.RadioButton rdoStaticSeep;

        #endregion

        #region Public Functions

        public uint _ResultType = 0;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.lstResultFile = new System.Windows.Forms.ListView();
            this.colTitle = new System.Windows.Forms.ColumnHeader();
            this.colFileName = new System.Windows.Forms.ColumnHeader();
            this.colPathName = new System.Windows.Forms.ColumnHeader();
            this.colUnitForce = new System.Windows.Forms.ColumnHeader();
            this.colUnitLength = new System.Windows.Forms.ColumnHeader();
            this.colUnitTime = new System.Windows.Forms.ColumnHeader();
            this.colType = new System.Windows.Forms.ColumnHeader();
            this.grpResultFile = new System.Windows.Forms.GroupBox();
            this.grpType = new System.Windows.Forms.GroupBox();
            this.rdoDynSeep = new System.Windows.Forms.RadioButton();
            this.rdoStaticSeep = new System.Windows.Forms.RadioButton();
            this.rdoDynamic = new System.Windows.Forms.RadioButton();
            this.rdoStatic = new System.Windows.Forms.RadioButton();
            this.btnAddLiqca = new System.Windows.Forms.Button();
            this.btnUnitSetting = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.directorySearcher1 = new System.DirectoryServices.DirectorySearcher();
            this.grpResultFile.SuspendLayout();
            this.grpType.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstResultFile
            // 
            this.lstResultFile.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstResultFile.BackColor = System.Drawing.SystemColors.Info;
            this.lstResultFile.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colTitle,
            this.colFileName,
            this.colPathName,
            this.colUnitForce,
            this.colUnitLength,
            this.colUnitTime,
            this.colType});
            this.lstResultFile.FullRowSelect = true;
            this.lstResultFile.GridLines = true;
            this.lstResultFile.HideSelection = false;
            this.lstResultFile.Location = new System.Drawing.Point(6, 22);
            this.lstResultFile.MultiSelect = false;
            this.lstResultFile.Name = "lstResultFile";
            this.lstResultFile.ShowItemToolTips = true;
            this.lstResultFile.Size = new System.Drawing.Size(663, 287);
            this.lstResultFile.TabIndex = 0;
            this.lstResultFile.UseCompatibleStateImageBehavior = false;
            this.lstResultFile.View = System.Windows.Forms.View.Details;
            this.lstResultFile.SelectedIndexChanged += new System.EventHandler(this.lstResultFile_SelectedIndexChanged);
            this.lstResultFile.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstResultFile_KeyDown);
            // 
            // colTitle
            // 
            this.colTitle.Text = "Title";
            this.colTitle.Width = 98;
            // 
            // colFileName
            // 
            this.colFileName.Text = "File Name";
            this.colFileName.Width = 134;
            // 
            // colPathName
            // 
            this.colPathName.Text = "Path Name";
            this.colPathName.Width = 161;
            // 
            // colUnitForce
            // 
            this.colUnitForce.Text = "Force";
            // 
            // colUnitLength
            // 
            this.colUnitLength.Text = "Length";
            // 
            // colUnitTime
            // 
            this.colUnitTime.Text = "Time";
            // 
            // colType
            // 
            this.colType.Text = "Type";
            this.colType.Width = 80;
            // 
            // grpResultFile
            // 
            this.grpResultFile.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpResultFile.Controls.Add(this.grpType);
            this.grpResultFile.Controls.Add(this.btnAddLiqca);
            this.grpResultFile.Controls.Add(this.btnUnitSetting);
            this.grpResultFile.Controls.Add(this.btnDown);
            this.grpResultFile.Controls.Add(this.btnUp);
            this.grpResultFile.Controls.Add(this.btnDelete);
            this.grpResultFile.Controls.Add(this.btnAdd);
            this.grpResultFile.Controls.Add(this.lstResultFile);
            this.grpResultFile.Location = new System.Drawing.Point(12, 12);
            this.grpResultFile.Name = "grpResultFile";
            this.grpResultFile.Size = new System.Drawing.Size(817, 318);
            this.grpResultFile.TabIndex = 1;
            this.grpResultFile.TabStop = false;
            this.grpResultFile.Text = "결과파일";
            // 
            // grpType
            // 
            this.grpType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpType.Controls.Add(this.rdoDynSeep);
            this.grpType.Controls.Add(this.rdoStaticSeep);
            this.grpType.Controls.Add(this.rdoDynamic);
            this.grpType.Controls.Add(this.rdoStatic);
            this.grpType.Location = new System.Drawing.Point(675, 20);
            this.grpType.Name = "grpType";
            this.grpType.Size = new System.Drawing.Size(136, 109);
            this.grpType.TabIndex = 16;
            this.grpType.TabStop = false;
            this.grpType.Text = "해석종류";
            // 
            // rdoDynSeep
            // 
            this.rdoDynSeep.AutoSize = true;
            this.rdoDynSeep.Location = new System.Drawing.Point(11, 87);
            this.rdoDynSeep.Name = "rdoDynSeep";
            this.rdoDynSeep.Size = new System.Drawing.Size(105, 16);
            this.rdoDynSeep.TabIndex = 3;
            this.rdoDynSeep.Text = "동적해석(침투)";
            this.rdoDynSeep.UseVisualStyleBackColor = true;
            this.rdoDynSeep.CheckedChanged += new System.EventHandler(this.rdoResultTypeClicked);
            // 
            // rdoStaticSeep
            // 
            this.rdoStaticSeep.AutoSize = true;
            this.rdoStaticSeep.Location = new System.Drawing.Point(11, 65);
            this.rdoStaticSeep.Name = "rdoStaticSeep";
            this.rdoStaticSeep.Size = new System.Drawing.Size(105, 16);
            this.rdoStaticSeep.TabIndex = 2;
            this.rdoStaticSeep.Text = "정적해석(침투)";
            this.rdoStaticSeep.UseVisualStyleBackColor = true;
            this.rdoStaticSeep.CheckedChanged += new System.EventHandler(this.rdoResultTypeClicked);
            // 
            // rdoDynamic
            // 
            this.rdoDynamic.AutoSize = true;
            this.rdoDynamic.Location = new System.Drawing.Point(11, 43);
            this.rdoDynamic.Name = "rdoDynamic";
            this.rdoDynamic.Size = new System.Drawing.Size(71, 16);
            this.rdoDynamic.TabIndex = 1;
            this.rdoDynamic.Text = "동적해석";
            this.rdoDynamic.UseVisualStyleBackColor = true;
            this.rdoDynamic.CheckedChanged += new System.EventHandler(this.rdoResultTypeClicked);
            // 
            // rdoStatic
            // 
            this.rdoStatic.AutoSize = true;
            this.rdoStatic.Checked = true;
            this.rdoStatic.Location = new System.Drawing.Point(11, 21);
            this.rdoStatic.Name = "rdoStatic";
            this.rdoStatic.Size = new System.Drawing.Size(71, 16);
            this.rdoStatic.TabIndex = 0;
            this.rdoStatic.TabStop = true;
            this.rdoStatic.Text = "정적해석";
            this.rdoStatic.UseVisualStyleBackColor = true;
            this.rdoStatic.CheckedChanged += new System.EventHandler(this.rdoResultTypeClicked);
            // 
            // btnAddLiqca
            // 
            this.btnAddLiqca.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddLiqca.Location = new System.Drawing.Point(675, 164);
            this.btnAddLiqca.Name = "btnAddLiqca";
            this.btnAddLiqca.Size = new System.Drawing.Size(136, 23);
            this.btnAddLiqca.TabIndex = 15;
            this.btnAddLiqca.Text = "LIQCA 결과추가";
            this.btnAddLiqca.UseVisualStyleBackColor = true;
            this.btnAddLiqca.Click += new System.EventHandler(this.btnAddLiqca_Click);
            // 
            // btnUnitSetting
            // 
            this.btnUnitSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUnitSetting.Location = new System.Drawing.Point(675, 222);
            this.btnUnitSetting.Name = "btnUnitSetting";
            this.btnUnitSetting.Size = new System.Drawing.Size(136, 23);
            this.btnUnitSetting.TabIndex = 14;
            this.btnUnitSetting.Text = "단위계 설정";
            this.btnUnitSetting.UseVisualStyleBackColor = true;
            this.btnUnitSetting.Click += new System.EventHandler(this.btnUnitSetting_Click);
            // 
            // btnDown
            // 
            this.btnDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDown.Location = new System.Drawing.Point(675, 286);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(136, 23);
            this.btnDown.TabIndex = 13;
            this.btnDown.Text = "아래로";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUp.Location = new System.Drawing.Point(675, 257);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(136, 23);
            this.btnUp.TabIndex = 12;
            this.btnUp.Text = "위로";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.Location = new System.Drawing.Point(675, 193);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(136, 23);
            this.btnDelete.TabIndex = 11;
            this.btnDelete.Text = "삭제";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.Location = new System.Drawing.Point(675, 135);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(136, 23);
            this.btnAdd.TabIndex = 10;
            this.btnAdd.Text = "추가";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(755, 335);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 9;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(674, 335);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // directorySearcher1
            // 
            this.directorySearcher1.ClientTimeout = System.TimeSpan.Parse("-00:00:01");
            this.directorySearcher1.ServerPageTimeLimit = System.TimeSpan.Parse("-00:00:01");
            this.directorySearcher1.ServerTimeLimit = System.TimeSpan.Parse("-00:00:01");
            // 
            // ResultFileImportLiqca
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(840, 366);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpResultFile);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MinimumSize = new System.Drawing.Size(330, 330);
            this.Name = "ResultFileImportLiqca";
            this.Text = "결과파일 가져오기";
            this.Load += new System.EventHandler(this.ResultFileImport_Load);
            this.grpResultFile.ResumeLayout(false);
            this.grpType.ResumeLayout(false);
            this.grpType.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region Constructor
        public ResultFileImportLiqca() {
            InitializeComponent();
            ApplyLanguage();
        }
        #endregion

        #region Protected Functions
        protected override void ApplyLanguage() {
            this.grpResultFile.Text = TM._LS("IDS_CMD_RESULTFILEIMPORT_RESULT_FILE");
            this.colType.Text = TM._LS("IDS_CMD_RESULTFROM_TYPE");
            this.colTitle.Text = TM._LS("IDS_CMD_RESULTFILEIMPORT_TITLE");
            this.colFileName.Text = TM._LS("IDS_CMD_RESULTFILEIMPORT_FILE_NAME");
            this.colPathName.Text = TM._LS("IDS_CMD_RESULTFILEIMPORT_PATH_NAME");
            this.colUnitForce.Text = TM._LS("IDS_FORCE");
            this.colUnitLength.Text = TM._LS("IDS_LENGTH");
            this.colUnitTime.Text = TM._LS("IDS_TIME");

            this.btnAdd.Text = TM._LS("IDS_CMD_RESULTFILEIMPORT_ADD_GNP");
            this.btnAddLiqca.Text = TM._LS("IDS_SWX_LIQCA_RESULT");
            this.btnDelete.Text = TM._LS("IDS_DEL");
            this.btnUnitSetting.Text = TM._LS("IDS_CMD_RESULTFILEIMPORT_SET_UNIT");
            this.btnUp.Text = TM._LS("IDS_UP");
            this.btnDown.Text = TM._LS("IDS_DOWN");
            this.btnOK.Text = TM._LS("IDS_OK");
            this.btnClose.Text = TM._LS("IDS_CLOSE");

            this.grpType.Text = TM._LS("IDS_CMD_RESULTFROM_TYPE");
            this.rdoStatic.Text = TM._LS("IDS_SWX_LIQCA_ANAL_STATIC");
            this.rdoDynamic.Text = TM._LS("IDS_SWX_LIQCA_ANAL_DYNAMIC");
            this.rdoStaticSeep.Text = TM._LS("IDS_LIQCA_RESULT_STATIC_SEEP");
            this.rdoDynSeep.Text = TM._LS("IDS_LIQCA_RESULT_DYN_SEEP");

            this.Text = TM._LS("IDS_CMD_RESULTFILEIMPORT");
        }
        #endregion

        #region Private Functions

        /// <summary>
        /// DB존재유무에 상관없이 내부적으로 유지해야 하는 자료이다.
        /// </summary>
        private HashSet<uint> SetNodeID {
            get {
                InitializeSetNodeID();
                return _setNodeID;
            }
        }

        /// <summary>
        /// DB존재유무에 상관없이 내부적으로 유지해야 하는 자료이다.
        /// </summary>
        private HashSet<uint> SetElemID {
            get {
                InitializeSetElemID();
                return _setElemID;
            }
        }

        /// <summary>
        /// DB로부터 NodeID의 Set을 가져온다.
        /// </summary>
        private void InitializeSetNodeID() {
            if ( _setNodeID == null ) {
                DBAdapter db = DBAdapter.GetDocPoint();
                if ( db.isConnectDB() == false ) {
                    return;
                }
                _setNodeID = new HashSet<uint>();
                uint[] nodeIDs;
                int nNodeNum = db.meshAdapter.GetNodeKeyList(out nodeIDs);
                if ( nNodeNum == 0 ) {
                    return;
                }
                foreach ( uint uID in nodeIDs ) {
                    _setNodeID.Add(uID);
                }
            }
        }

        /// <summary>
        /// DB로부터 ElemID의 Set을 가져온다.
        /// </summary>
        private void InitializeSetElemID() {
            if ( _setElemID == null ) {
                DBAdapter db = DBAdapter.GetDocPoint();
                if ( db.isConnectDB() == false ) {
                    return;
                }
                _setElemID = new HashSet<uint>();
                uint[] elemIDs;
                int nElemNum = db.meshAdapter.GetElemKeyList(out elemIDs);
                if ( nElemNum == 0 ) {
                    return;
                }
                foreach ( uint uID in elemIDs ) {
                    _setElemID.Add(uID);
                }
            }
        }

        /// <summary>
        /// 주어진 파일들을 추가한다.
        /// </summary>
        /// <param name="colFiles"></param>
        public void AddFiles(ICollection<string> colFiles) {
            DBAdapter db = DBAdapter.GetDocPoint();
            if ( db.isConnectDB() == false ) {
                return;
            }
            foreach ( string sFileName in colFiles ) {
                if ( CheckDuplication(sFileName) ) {
                    if ( this._ResultType == 0) {
                        if (!CheckDuplicationType(rdoStatic.Text))
                        {
                            MessageBox.Show(TM._LS("IDS_SWX_LIQCA_RESULT_MSG_STATIC"), DBAdapter.GetProductName());
                            continue;
                        }
                    }
                    FileInfo file = new FileInfo(sFileName);
                    if ( file.Exists == false ) {
                        MessageBox.Show(string.Format("\"{0}\" File not found.", file.FullName), DBAdapter.GetProductName());
                        continue;
                    }
                    ResultFileInfo resfileInfo = new ResultFileInfo(this.SetNodeID, this.SetElemID);
                    if (resfileInfo.Read(sFileName) == false) {
                        continue;
                    }

                    RecordBlock[] recordSet = resfileInfo.FindRecord(3);
                    string canvasTitle = string.Empty;
                    if ( recordSet.Length > 0 ) {
                        OutputSetBlock setInfo = recordSet[0].body as OutputSetBlock;
                        canvasTitle = db.postAdapter.GetPLsifTitle(setInfo.aSetTitle, setInfo.dSetValue, resfileInfo.fileHeaderBlock.nAnalysisType);
                        if ( recordSet.Length > 1 ) {
                            canvasTitle += " , ...";
                        }
                    }
                    else {
                        canvasTitle = "Untitle";
                    }
                    D_UNIT_INDEX index = resfileInfo.fileHeaderBlock.GetUnitIndex();
                    ListViewItem item = new ListViewItem();
                    item.Name = sFileName;
                    item.Text = canvasTitle;
                    item.Tag = index;
                    item.SubItems.Add(file.Name);
                    item.SubItems.Add(file.DirectoryName);
                    ListViewItem.ListViewSubItem subForce = new ListViewItem.ListViewSubItem(item, string.Empty);
                    subForce.Tag = index.nBase_Force;
                    item.SubItems.Add(subForce);
                    ListViewItem.ListViewSubItem subLength = new ListViewItem.ListViewSubItem(item, string.Empty);
                    subLength.Tag = index.nBase_Length;
                    item.SubItems.Add(subLength);
                    ListViewItem.ListViewSubItem subTime = new ListViewItem.ListViewSubItem(item, string.Empty);
                    subTime.Tag = index.nBase_Time;
                    item.SubItems.Add(subTime);
                    item.SubItems.Add(GetCurAnalName());
                    this.lstResultFile.Items.Add(item);
                }
            }

            UpdateUnitString();
            UpdateOKButtonEnabled();
        }
        
        private string GetCurAnalName() {
            string name = string.Empty;
            if ( this._ResultType == 0 ) name = rdoStatic.Text;
            else if ( this._ResultType == 1 ) name = rdoDynamic.Text;
            else if ( this._ResultType == 2 ) name = rdoStaticSeep.Text;
            else if ( this._ResultType == 3 ) name = rdoDynSeep.Text;

            return name;
        }

        /// <summary>
        /// 주어진 폴더에서 모든 gnp를 추가한다.
        /// </summary>
        /// <param name="colPaths"></param>
        public void AddFolders(string colPaths) {
            DBAdapter db = DBAdapter.GetDocPoint();
            if ( db.isConnectDB() == false ) {
                return;
            }
            if (!db.postAdapter.CanImportLiqcaResult(colPaths))
            {
                if (Directory.Exists(colPaths)) {
                    foreach (DirectoryInfo subDirInfo in GetSubDirectoriesForLiqcaResult(new DirectoryInfo(colPaths))) {
                        if (db.postAdapter.CanImportLiqcaResult(subDirInfo.FullName)) {
                            AddFolders(subDirInfo.FullName);
                        }
                    }
                }
                return;
            }
            {
                string sFileName = colPaths + "\\Liqca.gnp";
                if (CheckDuplication(sFileName) == false) {
                    return;
                }
                D_UNIT_INDEX index;
                FileInfo file = new FileInfo(sFileName);
                ResultFileInfo resfileInfo = new ResultFileInfo(this.SetNodeID, this.SetElemID);
                if (file.Exists && resfileInfo.Read(sFileName)) {
                    index = resfileInfo.fileHeaderBlock.GetUnitIndex();
                }
                else {
                    index = new D_UNIT_INDEX();
                    index.nBase_Force = -1;
                    index.nBase_Length = -1;
                    index.nBase_Time = -1;
                }
                ListViewItem item = new ListViewItem();
                item.Name = sFileName;
                item.Text = colPaths;
                item.Tag = index;
                item.SubItems.Add("*.pst1, *.pst2");
                item.SubItems.Add(colPaths);
                ListViewItem.ListViewSubItem subForce = new ListViewItem.ListViewSubItem(item, string.Empty);
                subForce.Tag = index.nBase_Force;
                item.SubItems.Add(subForce);
                ListViewItem.ListViewSubItem subLength = new ListViewItem.ListViewSubItem(item, string.Empty);
                subLength.Tag = index.nBase_Length;
                item.SubItems.Add(subLength);
                ListViewItem.ListViewSubItem subTime = new ListViewItem.ListViewSubItem(item, string.Empty);
                subTime.Tag = index.nBase_Time;
                item.SubItems.Add(subTime);
                item.SubItems.Add(GetCurAnalName());
                this.lstResultFile.Items.Add(item);
            }

            UpdateUnitString();
            UpdateOKButtonEnabled();
        }


        /// <summary>
        /// Result파일에 단위계가 지정되지 않은 리스트가 있다면, 단위계 입력 창을 띄워준다.
        /// </summary>
        /// <returns> true: 입력 성공. false: 사용자가 취소 누름. </returns>
        public bool ShowUnitSystemImportDlg() {
            List<ListViewItem> lstItems = GetNoUnitItems();
            if ( lstItems.Count > 0 ) {
                MessageBox.Show(TM._LS("IDS_CMD_RESULTFILEIMPORT_NO_UNIT"), DBAdapter.GetProductName());
                if ( ShowUnitSystemImportDlg(lstItems) == false ) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 리스트에 아이템이 추가되기 전에 파일 중복을 검사합니다.
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns> true: 중복 없음. false: 중복 발견. </returns>
        bool CheckDuplication(string fileName) {
            foreach ( ListViewItem item in lstResultFile.Items ) {
                if ( item.Name.Equals(fileName, StringComparison.CurrentCultureIgnoreCase) ) {
                    return false;
                }
            }
            return true;
        }

        bool CheckDuplicationType(string type)
        {
            foreach (ListViewItem item in lstResultFile.Items)
            {
                if (item.SubItems[6].Text.Equals(type, StringComparison.CurrentCultureIgnoreCase))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 모든 리스트 아이템을 검사하며 단위계 문자열을 갱신한다.
        /// </summary>
        private void UpdateUnitString() {
            foreach ( ListViewItem item in lstResultFile.Items ) {
                UpdateUnitString(item);
            }
        }

        /// <summary>
        /// 리스트 아이템의 단위계 문자열과 색상을 갱신한다.
        /// </summary>
        /// <param name="item"></param>
        private void UpdateUnitString(ListViewItem item) {
            item.ForeColor = Color.Black;
            D_UNIT_INDEX index = (D_UNIT_INDEX)item.Tag;
            for ( int i = 0; i < 3; i++ ) {
                int nIndex = -1;
                string sName = null;
                switch ( i ) {
                case 0:
                    nIndex = ColID_UnitForce;
                    break;
                case 1:
                    nIndex = ColID_UnitLength;
                    break;
                case 2:
                    nIndex = ColID_UnitTime;
                    break;
                default:
                    break;
                }
                int nTableIndex = (int)item.SubItems[nIndex].Tag;
                switch ( i ) {
                case 0:
                    sName = D_UNITSYS_FORCE.GetNameByIndex(nTableIndex);
                    break;
                case 1:
                    sName = D_UNITSYS_LENGTH.GetNameByIndex(nTableIndex);
                    break;
                case 2:
                    sName = D_UNITSYS_TIME.GetNameByIndex(nTableIndex);
                    break;
                default:
                    break;
                }
                item.SubItems[nIndex].Text = sName;
                if (item.SubItems[nIndex].Text == string.Empty)
                {
                    item.SubItems[nIndex].Text = "None"; 
                }
                int nTrueIndex = -1;
                switch ( i ) {
                case 0:
                    nTrueIndex = index.nBase_Force;
                    break;
                case 1:
                    nTrueIndex = index.nBase_Length;
                    break;
                case 2:
                    nTrueIndex = index.nBase_Time;
                    break;
                default:
                    break;
                }
                if ( nTrueIndex == nTableIndex ) {
                    if (nTableIndex < 0 && item.ForeColor == Color.Black){
                        item.ForeColor = Color.Red;
                    }
                }
                else {
                    if ( item.ForeColor == Color.Black ) {
                        item.ForeColor = Color.Blue;
                    }
                }
            }
        }

        /// <summary>
        /// 선택된 리스트 아이템들을 모두 삭제한다.
        /// </summary>
        void DeleteSelectedItems() {
            if ( lstResultFile.SelectedItems.Count == 0 ) {
                return;
            }
            foreach ( ListViewItem item in lstResultFile.SelectedItems ) {
                lstResultFile.Items.Remove(item);
            }
            UpdateOKButtonEnabled();
        }

        /// <summary>
        /// 선택된 항목들을 위 또는 아래로 이동 가능한지 확인한다.
        /// </summary>
        /// <param name="nOffSet">음수는 위로, 양수는 아래로 이동</param>
        /// <returns></returns>
        bool CanMoveSelectedItems(int nOffSet) {
            if ( lstResultFile.SelectedIndices.Count == 0 ) {
                return false;
            }
            foreach ( int nIndex in lstResultFile.SelectedIndices ) {
                int nNewIndex = nIndex + nOffSet;
                if ( nNewIndex < 0 || nNewIndex >= lstResultFile.Items.Count ) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 선택된 항목들을 위 또는 아래로 이동한다.
        /// </summary>
        /// <param name="nOffset">음수는 위로, 양수는 아래로 이동</param>
        void MoveSelectedItems(int nOffset) {
            //! 이동할 수 없다면 즉시 리턴.
            if ( nOffset == 0 || CanMoveSelectedItems(nOffset) == false ) {
                return;
            }
            List<int> lstIndex = new List<int>(lstResultFile.SelectedIndices.Count);
            foreach ( int nIndex in lstResultFile.SelectedIndices ) {
                lstIndex.Add(nIndex);
            }
            lstIndex.Sort();

            int nStart = nOffset > 0 ? (lstIndex.Count - 1) : 0;
            int nEnd = nOffset > 0 ? -1 : lstIndex.Count;
            int nInc = nOffset > 0 ? -1 : +1;
            for ( int iIndex = nStart; iIndex != nEnd; iIndex += nInc ) {
                int nCurIndex = lstIndex[iIndex];
                ListViewItem item = lstResultFile.Items[nCurIndex];
                lstResultFile.Items.Remove(item);
                lstResultFile.Items.Insert(nCurIndex + nOffset, item);
            }
        }

        /// <summary>
        /// 리스트의 모든 아이템의 이름을 추출한다.
        /// </summary>
        /// <returns></returns>
        List<string> GetFileNames() {
            List<string> lstFileNames = new List<string>();
            foreach ( ListViewItem item in lstResultFile.Items ) {
                lstFileNames.Add(item.Name);
            }
            return lstFileNames;
        }

        /// <summary>
        /// 리스트의 모든 아이템의 단위계 정보를 추출한다.
        /// </summary>
        /// <returns></returns>
        List<D_UNIT_INDEX> GetUnitIndices() {
            List<D_UNIT_INDEX> lstIndex = new List<D_UNIT_INDEX>();
            foreach ( ListViewItem item in lstResultFile.Items ) {
                D_UNIT_INDEX index = new D_UNIT_INDEX();
                index.Initialize();
                index.nBase_Force = (int)item.SubItems[3].Tag;
                index.nBase_Length = (int)item.SubItems[4].Tag;
                index.nBase_Time = (int)item.SubItems[5].Tag;
                lstIndex.Add(index);
            }
            return lstIndex;
        }

        /// <summary>
        /// 리스트 아이템의 색을 확인 해 단위계 설정 가능여부를 판단한다.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        bool IsUnitEditableItem(ListViewItem item) {
            if ( item.ForeColor == Color.Red || item.ForeColor == Color.Blue ) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 선택된 항목중 단위계 설정이 가능한 아이템만 추출한다.
        /// </summary>
        /// <returns></returns>
        List<ListViewItem> GetSelectedUnitEditableItems() {
            List<ListViewItem> lstItems = new List<ListViewItem>();
            foreach ( ListViewItem item in lstResultFile.SelectedItems ) {
                if ( IsUnitEditableItem(item) ) {
                    lstItems.Add(item);
                }
            }
            return lstItems;
        }

        /// <summary>
        /// 단위계가 지정되지 않은 항목을 추출한다.
        /// </summary>
        /// <returns></returns>
        List<ListViewItem> GetNoUnitItems() {
            List<ListViewItem> lstItems = new List<ListViewItem>();
            foreach ( ListViewItem item in lstResultFile.Items ) {
                if ( item.ForeColor == Color.Red ) {
                    lstItems.Add(item);
                }
            }
            return lstItems;
        }

        /// <summary>
        /// 단위계가 설정되지 않은 Result파일의 단위계를 설정한다.
        /// </summary>
        /// <param name="lstItems"></param>
        /// <returns> true: 단위계 설정 성공. false: 사용자 캔슬. </returns>
        bool ShowUnitSystemImportDlg(List<ListViewItem> lstItems) {
            bool bReload = false;
            DialogResult result = DialogResult.Cancel;
            UnitSystemImport dlg = null;
            bool bSuccess = true;
            foreach ( ListViewItem item in lstItems ) {
                if ( bReload == false ) {
                    lstResultFile.SelectedIndices.Clear();
                    lstResultFile.SelectedIndices.Add(item.Index);
                    if ( dlg != null ) {
                        dlg.Dispose();
                    }
                    dlg = new UnitSystemImport(item);
                    dlg.SetInitPos(MFormBaseInitPos.CENTER_SCREEN, 0, 0, false);
                    result = dlg.ShowDialog(this);
                    if ( result == System.Windows.Forms.DialogResult.Yes ) {
                        result = System.Windows.Forms.DialogResult.OK;
                        bReload = true;
                    }
                }
                if ( result == System.Windows.Forms.DialogResult.OK ) {
                    D_UNIT_INDEX index = (D_UNIT_INDEX)item.Tag;
                    if ( index.nBase_Force < 0 ) {
                        item.SubItems[3].Tag = dlg.UnitForceIndex;
                    }
                    if ( index.nBase_Length < 0 ) {
                        item.SubItems[4].Tag = dlg.UnitLengthIndex;
                    }
                    if ( index.nBase_Time < 0 ) {
                        item.SubItems[5].Tag = dlg.UnitTimeIndex;
                    }
                    UpdateUnitString(item);
                }
                else if ( result == DialogResult.Cancel ) {
                    bSuccess = false;
                    break;
                }
            }
            if ( dlg != null ) {
                dlg.Dispose();
            }
            lstResultFile.SelectedIndices.Clear();
            return bSuccess;
        }
        
        private bool ConvertLiqcaResults()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (db.isConnectDB() == false)
            {
                return false;
            }
            List<string> listFiles = new List<string>();
            List<bool> listIsStaticAnal = new List<bool>();

            foreach (ListViewItem item in lstResultFile.Items)
            {
                if (item.SubItems[ColID_Type].Text == rdoStatic.Text)
                {
                    listFiles.Add(item.SubItems[ColID_PathName].Text);
                    listIsStaticAnal.Add(true);
                }
            }
            foreach (ListViewItem item in lstResultFile.Items)
            {
                if (item.SubItems[ColID_Type].Text != rdoStatic.Text)
                {
                    listFiles.Add(item.SubItems[ColID_PathName].Text);
                    listIsStaticAnal.Add(false);
                }
            }

            return db.postAdapter.ConvertLiqcaResult(listFiles, false, listIsStaticAnal);
        }

        private DirectoryInfo[] GetSubDirectoriesForLiqcaResult(DirectoryInfo dirInfo) {
            DirectoryInfo[] dirInfos = dirInfo.GetDirectories();
            List<DirectoryInfo> retInfos = new List<DirectoryInfo>();
            foreach ( DirectoryInfo subDirInfo in dirInfos ) {
                if ( subDirInfo.Name.StartsWith(dirInfo.Name) ) {
                    string substr = subDirInfo.Name.Substring(dirInfo.Name.Length, subDirInfo.Name.Length - dirInfo.Name.Length);
                    int tryIntRet;
                    if ( int.TryParse(substr, out tryIntRet) ) {
                        retInfos.Add(subDirInfo);
                    }
                }
            }
            return retInfos.ToArray();
        }

        private void UpdateUIAll() {
            UpdateDeleteButtonEnabled();
            UpdateUnitEditButtonEnabled();
            UpdateOKButtonEnabled();
            UpdateUpDownButtonEnabled();
        }

        private void UpdateUpDownButtonEnabled() {
            this.btnUp.Enabled = CanMoveSelectedItems(-1);
            this.btnDown.Enabled = CanMoveSelectedItems(+1);
        }

        private void UpdateUnitEditButtonEnabled() {
            if ( lstResultFile.SelectedItems.Count == 0 ) {
                btnUnitSetting.Enabled = false;
                return;
            }
            List<ListViewItem> lstItems = GetSelectedUnitEditableItems();
            btnUnitSetting.Enabled = lstItems.Count > 0;
        }

        private void UpdateOKButtonEnabled() {
            btnOK.Enabled = lstResultFile.Items.Count > 0;
        }

        private void UpdateDeleteButtonEnabled() {
            btnDelete.Enabled = (lstResultFile.SelectedItems.Count > 0);
        }

        #endregion

        #region Event Handler
        private void ResultFileImport_Load(object sender, EventArgs e) {
            UpdateUIAll();
        }

        private void lstResultFile_KeyDown(object sender, KeyEventArgs e) {
            if ( e.KeyCode == Keys.Delete ) {
                DeleteSelectedItems();
            }
        }

        private void btnAdd_Click(object sender, EventArgs e) {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Soilworks for LIQCA Result File (*.gnp)|*.gnp";
            dlg.FilterIndex = 0;
            dlg.Multiselect = true;
            if ( dlg.ShowDialog() == DialogResult.OK ) {
                this.Cursor = Cursors.WaitCursor;
                this.AddFiles(dlg.FileNames);
                this.Cursor = Cursors.Default;
            }
        }

        private void btnAddLiqca_Click(object sender, EventArgs e) {
            DBAdapter db = DBAdapter.GetDocPoint();
            if ( db.isConnectDB() == false ) {
                return;
            }

            FolderBrowserDialogEx wndFolderbrowserdlg = new FolderBrowserDialogEx();
            wndFolderbrowserdlg.SelectedPathChanged += new FolderBrowserDialogEx.SelectedPathChangedEventHandler(this.OnSelectedPathChanged);
            wndFolderbrowserdlg.ShowEditbox = false;
            wndFolderbrowserdlg.ShowNewFolderButton = false;
            wndFolderbrowserdlg.Title = "LIQCA Result Folder";
            string strRecentPath = string.Empty;
            db.mainAdapter.GetRegLiqcaResFileRecentPath(ref strRecentPath);
            wndFolderbrowserdlg.SelectedPath = strRecentPath;
            if ( wndFolderbrowserdlg.ShowDialog(this) == DialogResult.OK ) {
                this.Cursor = Cursors.WaitCursor;
                db.mainAdapter.SetRegLiqcaResFileRecentPath(wndFolderbrowserdlg.SelectedPath);
                AddFolders(wndFolderbrowserdlg.SelectedPath);
                this.Cursor = Cursors.Default;
            }
        }

        private void OnSelectedPathChanged(object sender, FolderBrowserDialogEx.SelectedPathChangedEventArgs e) {
            DBAdapter db = DBAdapter.GetDocPoint();
            if ( db.isConnectDB() == false ) {
                return;
            }

            DirectoryInfo dirinfo = new DirectoryInfo(e.SelectedPath);
            if ( dirinfo.Exists == false ) {
                e.InvalidPath = true;
                return;
            }
            if (db.postAdapter.CanImportLiqcaResult(dirinfo.FullName))
            {
                e.InvalidPath = false;
                return;
            }

            DirectoryInfo[] subDirInfos = GetSubDirectoriesForLiqcaResult(dirinfo);
            foreach ( DirectoryInfo subDirInfo in subDirInfos ) {
                if (db.postAdapter.CanImportLiqcaResult(subDirInfo.FullName))
                {
                    e.InvalidPath = false;
                    return;
                }
            }
            e.InvalidPath = true;
        }

        private void btnDelete_Click(object sender, EventArgs e) {
            DeleteSelectedItems();
        }

        private void btnUnitSetting_Click(object sender, EventArgs e) {
            List<ListViewItem> lstItems = GetSelectedUnitEditableItems();
            ShowUnitSystemImportDlg(lstItems);
        }

        private void lstResultFile_SelectedIndexChanged(object sender, EventArgs e) {
            UpdateUpDownButtonEnabled();
            UpdateDeleteButtonEnabled();
            UpdateUnitEditButtonEnabled();
        }

        private void btnUp_Click(object sender, EventArgs e) {
            MoveSelectedItems(-1);
        }

        private void btnDown_Click(object sender, EventArgs e) {
            MoveSelectedItems(+1);
        }

        private void btnOK_Click(object sender, EventArgs e) {
            if ( this.ShowUnitSystemImportDlg() == false ) {
                return;
            }

            if (!ConvertLiqcaResults())
            {
                return;
            }

            DBAdapter db = DBAdapter.GetDocPoint();

            List<string> lstFileNames = GetFileNames();
            List<D_UNIT_INDEX> lstIndices = GetUnitIndices();
            List<uint> RetCreateCanvasIDs = new List<uint>();
            if ( db.postAdapter.ImportResultFiles(lstFileNames, lstIndices, RetCreateCanvasIDs) == false ) {
                MessageBox.Show(TM._LS("IDS_ADP_ERR_IMPORT_RESULT_FAIL"), DBAdapter.GetProductName());
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e) {
            this.Close();
        }
        #endregion

        private void rdoResultTypeClicked(object sender, EventArgs e)
        {
            if (this.rdoStatic.Checked)
            {
                _ResultType = 0;
                return;
            }
            if (this.rdoDynamic.Checked)
            {
                _ResultType = 1;
                return;
            }
            if (this.rdoStaticSeep.Checked)
            {
                _ResultType = 2;
                return;
            }
            if (this.rdoDynSeep.Checked)
            {
                _ResultType = 3;
                return;
            }
        }
    }
}
