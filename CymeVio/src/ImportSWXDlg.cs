/*
 * Lets the user pick a model file and, for .stb and .scb files, choose which of its stored result
 * files to import with it. When the form is first shown, and whenever the browse button is used, a
 * file dialog sets SWXFileLocation. That property's setter derives the bare file name and the
 * upper-case extension that the rest of the class reads. MakeResultInfoList then asks the
 * document's load adapter for the existing result files, which fill ten parallel lists, and turns
 * them into checkable rows: final results first, then construction-stage results. OK clears the
 * current document, passes the path and the checked rows' file names to ImportSWX, and closes the
 * form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GTS2D_adp;


namespace CymeVio
{
    public class ImportSWXDlg : SFormBase
    {
        #region Membere Variable
        private System.ComponentModel.IContainer components;
        
        private GroupBox grpFileSelect;
        private Button btnFileLocation;
        private TextBox txtFileLocation;
        private Label lblFileLocation;

        private ListView lstResultInfo;
        private CheckBox chkResultFileImport;
        private ColumnHeader ColAcasName;
        private ColumnHeader ColStagName;

        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// Full path as last set; the two fields below are written only by the SWXFileLocation
        /// setter, so they always follow this value.
        /// </summary>
        private string _SWXFileLocation = string.Empty;
        private string _CurSWXFileName = string.Empty;
        private string _CurSWXFileExt = string.Empty;

        /// <summary>
        /// LoadResultInfo fills these lists together: entry i of each plain list describes one
        /// final result, and entry i of each _Stag list describes one stage result. Indexes across
        /// the lists must stay aligned.
        /// </summary>
        List<string> _aResultFileName = new List<string>();
        List<string> _aResultFileName_Stag = new List<string>();
        List<string> _aShowName = new List<string>();
        List<string> _aShowName_Stag = new List<string>();
        List<string> _aAcasName = new List<string>();
        List<string> _aAcasName_Stag = new List<string>();
        List<int> _aStepID = new List<int>();
        List<int> _aStepID_Stag = new List<int>();
        List<int> _aStepNum = new List<int>();
        List<int> _aStepNum_Stag = new List<int>();

        #endregion

        #region Dispose
        //clean up any resources being used
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpFileSelect = new System.Windows.Forms.GroupBox();
            this.lblFileLocation = new System.Windows.Forms.Label();
            this.txtFileLocation = new System.Windows.Forms.TextBox();
            this.btnFileLocation = new System.Windows.Forms.Button();
            this.chkResultFileImport = new System.Windows.Forms.CheckBox();
            this.lstResultInfo = new System.Windows.Forms.ListView();
            this.ColAcasName = new System.Windows.Forms.ColumnHeader();
            this.ColStagName = new System.Windows.Forms.ColumnHeader();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpFileSelect.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpFileSelect
            // 
            this.grpFileSelect.Controls.Add(this.lstResultInfo);
            this.grpFileSelect.Controls.Add(this.chkResultFileImport);
            this.grpFileSelect.Controls.Add(this.btnFileLocation);
            this.grpFileSelect.Controls.Add(this.txtFileLocation);
            this.grpFileSelect.Controls.Add(this.lblFileLocation);
            this.grpFileSelect.Location = new System.Drawing.Point(12, 12);
            this.grpFileSelect.Name = "grpFileSelect";
            this.grpFileSelect.Size = new System.Drawing.Size(635, 285);
            this.grpFileSelect.TabIndex = 0;
            this.grpFileSelect.TabStop = false;
            this.grpFileSelect.Text = "파일 선택";
            // 
            // lblFileLocation
            // 
            this.lblFileLocation.AutoSize = true;
            this.lblFileLocation.Location = new System.Drawing.Point(26, 31);
            this.lblFileLocation.Name = "lblFileLocation";
            this.lblFileLocation.Size = new System.Drawing.Size(65, 12);
            this.lblFileLocation.TabIndex = 0;
            this.lblFileLocation.Text = "파일 지정 :";
            // 
            // txtFileLocation
            // 
            this.txtFileLocation.Location = new System.Drawing.Point(119, 27);
            this.txtFileLocation.Name = "txtFileLocation";
            this.txtFileLocation.Size = new System.Drawing.Size(469, 21);
            this.txtFileLocation.TabIndex = 1;
            // 
            // btnFileLocation
            // 
            this.btnFileLocation.BackgroundImage = global::CymeVio.Properties.Resources.open_16;
            this.btnFileLocation.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnFileLocation.Location = new System.Drawing.Point(596, 26);
            this.btnFileLocation.Name = "btnFileLocation";
            this.btnFileLocation.Size = new System.Drawing.Size(26, 23);
            this.btnFileLocation.TabIndex = 2;
            this.btnFileLocation.UseVisualStyleBackColor = true;
            // 
            // chkResultFileImport
            // 
            this.chkResultFileImport.AutoSize = true;
            this.chkResultFileImport.Checked = true;
            this.chkResultFileImport.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkResultFileImport.Location = new System.Drawing.Point(119, 54);
            this.chkResultFileImport.Name = "chkResultFileImport";
            this.chkResultFileImport.Size = new System.Drawing.Size(240, 16);
            this.chkResultFileImport.TabIndex = 3;
            this.chkResultFileImport.Text = "결과파일 불러오기(*.stb, *.ssb만 가능)";
            this.chkResultFileImport.UseVisualStyleBackColor = true;
            // 
            // lstResultInfo
            // 
            this.lstResultInfo.CheckBoxes = true;
            this.lstResultInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColAcasName,
            this.ColStagName});
            this.lstResultInfo.Location = new System.Drawing.Point(15, 86);
            this.lstResultInfo.Name = "lstResultInfo";
            this.lstResultInfo.Size = new System.Drawing.Size(607, 181);
            this.lstResultInfo.TabIndex = 4;
            this.lstResultInfo.UseCompatibleStateImageBehavior = false;
            this.lstResultInfo.View = System.Windows.Forms.View.Details;
            // 
            // ColAcasName
            // 
            this.ColAcasName.Text = "해석케이스 이름";
            this.ColAcasName.Width = 297;
            // 
            // ColStagName
            // 
            this.ColStagName.Text = "시공단계 이름";
            this.ColStagName.Width = 280;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(491, 312);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(572, 312);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "취소";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // ImportSWXDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(659, 347);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpFileSelect);
            this.Name = "ImportSWXDlg";
            this.Text = "SoilWokrs 파일 가져오기";
            this.grpFileSelect.ResumeLayout(false);
            this.grpFileSelect.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region SWXFilePath
        public string SWXFileLocation
        {
            get { return _SWXFileLocation; }
            set
            {
                _SWXFileLocation = value;
                // For C:\data\pile.v2.stb, the last backslash segment is pile.v2.stb and its text
                // before the first dot gives the name pile. The text after the last dot of the
                // whole path gives the extension STB. A path with no dot yields the whole path,
                // upper-cased, as the extension.
                string[] astrPathParts = _SWXFileLocation.Split('\\');
                _CurSWXFileName = astrPathParts[astrPathParts.Length - 1];
                string[] astrNameParts = _CurSWXFileName.Split('.');
                _CurSWXFileName = astrNameParts[0];
                string[] astrDotParts = _SWXFileLocation.Split('.');

                _CurSWXFileExt = astrDotParts[astrDotParts.Length - 1];
                _CurSWXFileExt = _CurSWXFileExt.ToUpper();
            }
        }
        #endregion

        #region Constructor & Destructor
        public ImportSWXDlg()
		{
            // The designer controls must exist before handlers are attached and captions replaced,
            // since both steps touch them.
            InitializeComponent();

            //Handler
            InitHandler();

            //Language
            ApplyLanguage();
		}

        ~ImportSWXDlg()
        {
            // Unsubscribing with new delegates works because delegates to the same method on the
            // same instance compare equal.
            FreeHandler();
        }
        #endregion

        #region 언어 설정
        protected override void ApplyLanguage()
        {
            // Replaces the captions set in InitializeComponent with the value returned for each
            // resource key, given the Korean text as first argument.
            this.Text = TM._LS("SoilWorks 파일 가져오기", "IDS_SWX_LIQCA_IMPORT_SWX_FILE");
            this.grpFileSelect.Text = TM._LS("파일 선택", "IDS_SWX_LIQCA_SELECT_FILE");
            this.lblFileLocation.Text = TM._LS("파일 지정", "IDS_SWX_LIQCA_SELECT_FILE_LOCATION");
            this.chkResultFileImport.Text = TM._LS("결과파일 불러오기(*.stb, *.scb만 가능)", "IDS_SWX_LIQCA_IMPORT_SWX_RESULTFILE");
            this.ColAcasName.Text = TM._LS("해석케이스", "IDS_ANALCASE");
            this.ColStagName.Text = TM._LS("시공단계", "IDS_STAGE");
            this.btnOK.Text = TM._LS("확인", "IDS_OK");
            this.btnCancel.Text = TM._LS("취소", "IDS_CANCEL");
        }
        #endregion

        #region 핸들러 관리
        private void InitHandler()
        {
            this.Load += new EventHandler(OnLoadForm);
            this.Shown += new EventHandler(OnShown);
            this.txtFileLocation.TextChanged += new EventHandler(txtFileLocation_TextChanged);
            this.btnFileLocation.Click += new EventHandler(btnFileLocation_Click);
            this.chkResultFileImport.Click += new EventHandler(chkResultFileImport_Click);
            this.btnOK.Click += new EventHandler(btnOK_Click);
            this.btnCancel.Click += new EventHandler(btnCancel_Click);
        }

        private void FreeHandler()
        {
            this.Load -= new EventHandler(OnLoadForm);
            this.Shown -= new EventHandler(OnShown);
            this.txtFileLocation.TextChanged -= new EventHandler(txtFileLocation_TextChanged);
            this.btnFileLocation.Click -= new EventHandler(btnFileLocation_Click);
            this.chkResultFileImport.Click -= new EventHandler(chkResultFileImport_Click);
            this.btnOK.Click -= new EventHandler(btnOK_Click);
            this.btnCancel.Click -= new EventHandler(btnCancel_Click);
        }
        #endregion

        #region MemberFunction
        void OpenLoadFileLocation()
        {
            string strResult = string.Empty;

            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "SoilWorks Files (*.stb, *.ssb, *.scb, *.spb, *snb)|*.stb;*.ssb;*.scb;*.spb;*.snb|" + TM._LS("IDS_CMD_PREFERENCE_FILTER_ALL") + " (*.*)|*.*"; 

            string sDefExt = "stb";
            dlg.DefaultExt = sDefExt;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                strResult = dlg.FileName;
            }
            dlg.Dispose();
            // A cancelled dialog leaves strResult empty, so the current path, parsed fields and
            // rows are left as they were.
            if (strResult != string.Empty)
            {
                SWXFileLocation = strResult;

                // Setting the text raises txtFileLocation_TextChanged, which clears the rows, so
                // the list must be rebuilt after this line, not before it.
                this.txtFileLocation.Text = SWXFileLocation;

                MakeResultInfoList();
            }

            return;
        }

        //***********************************************************************
        //          FUNCTION : MakeResultInfoList()
        // 
        // 최종결과/시공단계별 결과파일 목록을 만듭니다.
        //***********************************************************************
        void MakeResultInfoList()
        {
            LoadResultInfo();

            this.lstResultInfo.Items.Clear();
            int nResultFileNum = _aResultFileName.Count + _aResultFileName_Stag.Count;
            // Returns with no rows when neither final nor stage results exist. This includes every
            // file whose extension is not STB or SCB, because LoadResultInfo then leaves all lists
            // empty.
            if (nResultFileNum < 1) { return; }
            // Show names are expected to begin with name_EXT_; for model.stb that is model_STB_,
            // 10 characters, which are cut from every row.
            string sAnalCaseFileNameAbb = _CurSWXFileName + "_" + _CurSWXFileExt + "_";
            int nCutIndex = sAnalCaseFileNameAbb.Length;

            nResultFileNum = _aShowName.Count;
            for (int i = 0; i < nResultFileNum; i++)
            {
                string sShowName = _aShowName[i];
                string sAcasName = _aAcasName[i];

                ListViewItem itemTemp = new ListViewItem();

                // Final-result rows show only the text after the prefix and get no subitem, so
                // their stage column stays blank.
                string strTemp = sShowName.Substring(nCutIndex, sShowName.Length - nCutIndex);
                itemTemp.Text = strTemp;
                // The list was cleared and each pass adds one item, so Items.Count equals i here,
                // pairing the row with the i-th final result file.
                itemTemp.Tag = _aResultFileName[this.lstResultInfo.Items.Count];

                this.lstResultInfo.Items.Add(itemTemp);
            }

            nResultFileNum = _aShowName_Stag.Count;
            for (int i = 0; i < nResultFileNum; i++)
            {
                string sShowName = _aShowName_Stag[i];
                string sAcasName = _aAcasName_Stag[i];

                ListViewItem itemTemp = new ListViewItem();

                string strTemp = sShowName.Substring(nCutIndex, sShowName.Length - nCutIndex);
                // For model_STB_Case1_Stage3 with case name Case1, cutting the prefix leaves
                // Case1_Stage3. Dropping the 5-character case name plus one separator leaves
                // Stage3 for the stage column.
                strTemp = strTemp.Substring(sAcasName.Length + 1, strTemp.Length - sAcasName.Length - 1);
                itemTemp.Text = sAcasName;
                itemTemp.SubItems.Add(strTemp);
                itemTemp.Tag = _aResultFileName_Stag[i];

                this.lstResultInfo.Items.Add(itemTemp);
            }

            return;
        }

        void LoadResultInfo()
        {
            // Clearing first keeps repeated calls from appending to the previous file's entries.
            _aResultFileName.Clear();
            _aResultFileName_Stag.Clear();
            _aShowName.Clear();
            _aShowName_Stag.Clear();
            _aAcasName.Clear();
            _aAcasName_Stag.Clear();
            _aStepID.Clear();
            _aStepID_Stag.Clear();
            _aStepNum.Clear();
            _aStepNum_Stag.Clear();

            // Results are offered only when the file extension is "stb" or "scb", in any case.
            bool bResultOpt = _CurSWXFileExt == "STB" || _CurSWXFileExt == "SCB";
            this.chkResultFileImport.Enabled = bResultOpt;
            this.lstResultInfo.Enabled = bResultOpt;
            if (bResultOpt)
            {
                // The adapter call fills all ten lists, passed by reference, from the file at
                // SWXFileLocation.
                DBAdapter docPt = DBAdapter.GetDocPoint();
                docPt.isConnectDB();
                int xlevel = 0;
                docPt.loadAdapter.GetExistResutFileName(SWXFileLocation, _aResultFileName, _aResultFileName_Stag, _aShowName, _aShowName_Stag, _aAcasName, _aAcasName_Stag, _aStepID, _aStepID_Stag, _aStepNum, _aStepNum_Stag, out xlevel);
            }
            
        }
        #endregion

        #region Handler
        private void OnLoadForm(object sender, EventArgs e)
        {
        }

        private void OnShown(object sender, EventArgs e)
        {
            // Opens the file dialog as soon as the form appears. If it is cancelled nothing was
            // parsed and the extension is still empty, so the lines below disable the result
            // controls.
            OpenLoadFileLocation();

            bool bResultOpt = _CurSWXFileExt == "STB" || _CurSWXFileExt == "SCB";
            this.chkResultFileImport.Enabled = bResultOpt;
            this.lstResultInfo.Enabled = bResultOpt;
        }

        private void txtFileLocation_TextChanged(object sender, EventArgs e)
        {
            // Typing a path updates the parsed name and extension and clears the result list, but
            // does not rebuild it; only the browse button does that.
            SWXFileLocation = this.txtFileLocation.Text;
            // Clearing here is also why OpenLoadFileLocation sets the text before calling
            // MakeResultInfoList.
            this.lstResultInfo.Items.Clear();
        }

        private void btnFileLocation_Click(object sender, EventArgs e)
        {
            OpenLoadFileLocation();
        }

        private void chkResultFileImport_Click(object sender, EventArgs e)
        {
            // Checking rebuilds the rows from the file, which also resets both Enabled states by
            // extension; unchecking only empties the rows.
            this.lstResultInfo.Enabled = chkResultFileImport.Checked;
            if (chkResultFileImport.Checked == true)
            {
                MakeResultInfoList();                
            }
            else
            {
                this.lstResultInfo.Items.Clear();
            }

        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DBAdapter docPt = DBAdapter.GetDocPoint();
            // If clearing the current document is refused, nothing is imported and the form stays
            // open.
            if (!docPt.OnClearDocument())
            {
                return;
            }

            List<string> aResultFileName = new List<string>();
            // With the box unchecked an empty list is passed, so only the model itself is
            // imported.
            if (chkResultFileImport.Checked == true)
            {
                foreach (ListViewItem itemChecked in this.lstResultInfo.CheckedItems)
                {
                    aResultFileName.Add((string)itemChecked.Tag);
                }
            }
            // Both buttons stay disabled while ImportSWX runs and are enabled again before the
            // form closes.
            this.btnOK.Enabled = this.btnCancel.Enabled = false;
            // SWXFileLocation reflects the text box too, so a typed path is imported even though
            // its result rows were never listed.
            docPt.mainAdapter.ImportSWX(SWXFileLocation, aResultFileName);
            this.btnOK.Enabled = this.btnCancel.Enabled = true;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
