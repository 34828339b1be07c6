/*
 * Lists the FLIP analysis sets stored in the database, edits one set at a time (name, set type, a
 * start case and up to three restart cases), and runs or exports the sets whose rows are checked.
 * On load, InitCtrls fills the case combos and the list and picks the first key as SelKey.
 * Data2Dlg then reads that set into the shared _data buffer and onto the controls. The Add, Modify
 * and Delete buttons build _data with Dlg2Data and send it to the adapter without touching the
 * list. notifyUpdate later replays the database's buffered commands into list rows, and it is only
 * connected while the window handle exists. InitList, InsertItem and ModifyItem read rows through
 * the same _data buffer, so it holds whichever set was read last.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace CymeVio
{
    /// <summary>
    /// 해석세트 정의 및 실행
    /// </summary>
    public class FlipAnalSetForm : GTS2D_adp.SFormBase, GTS2D_adp.DBUpdateConnector
    {
        /// <summary>
        /// Key of the set shown in the editor. 0 means no set is selected, and Data2Dlg then loads
        /// defaults instead of reading from the database.
        /// </summary>
        internal uint SelKey
        {
            get { return _selKey; }
            set { _selKey = value; }
        }
        
        /// <summary>
        /// Written by InitList with the first key, by the list selection handler and by the Modify
        /// button. Data2Dlg is the only reader.
        /// </summary>
        private uint _selKey = 0;
        /// <summary>
        /// Set while DeleteItem clears the selection, so that OnSelectedIndexChangedLstAset does
        /// not reload the editor once per deselected row.
        /// </summary>
        private bool _isListChanging = false;

        /// <summary>
        /// Component를 설계하는데 꼭 필요한 변수
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Each row holds four subitems: [0] is the empty checkbox cell, [1] the name, [2] the type
        /// text and [3] the set key. The key has no column header, so it is never displayed.
        /// </summary>
        private ListView lstAset;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private Button btnDelete;
        private Button btnModify;
        private Button btnAdd;
        private GroupBox grpAnalCase;
        /// <summary>
        /// Each start and restart slot has one combo per case type. Dlg2Data reads only the combo
        /// that matches the checked radio, and the enable logic turns on only that combo.
        /// </summary>
        private GTS2D_adp.AcasComboBox cmbDynAcas;
        private GTS2D_adp.AcasComboBox cmbStcAcas;
        private RadioButton rdoStage;
        private RadioButton rdoDyna;
        private RadioButton rdoStatic;
        private TextBox txtName;
        private Label lblName;
        private GroupBox grpAnalType;
        /// <summary>
        /// The designer checks liquefaction by default, but Data2Dlg overwrites both type radios
        /// from _data.
        /// </summary>
        private RadioButton rdoConnection;
        private RadioButton rdoLiquefaction;
        /// <summary>
        /// Restart group 1 as a whole is never disabled by ChangeRestartOption. Only its inner
        /// controls are toggled, while groups 2 and 3 are switched on and off as units.
        /// </summary>
        private GroupBox grpRestartAnalCase1;
        private GTS2D_adp.AcasComboBox cmbDynAcas1;
        private GTS2D_adp.AcasComboBox cmbStcAcas1;
        private RadioButton rdoDyna1;
        private RadioButton rdoStatic1;
        private GroupBox grpRestartAnalCase2;
        private GTS2D_adp.AcasComboBox cmbDynAcas2;
        private GTS2D_adp.AcasComboBox cmbStcAcas2;
        private RadioButton rdoDyna2;
        private RadioButton rdoStatic2;
        private GroupBox grpRestartAnalCase3;
        private GTS2D_adp.AcasComboBox cmbDynAcas3;
        private GTS2D_adp.AcasComboBox cmbStcAcas3;
        private RadioButton rdoDyna3;
        private RadioButton rdoStatic3;
        private Button btnClose;
        /// <summary>
        /// Shows a guide image that ChangeGuidePicture picks from the nation code and the set type.
        /// </summary>
        private PictureBox picGuide;
        private Button btnAnaysis;
        /// <summary>
        /// The restart checkboxes are wired to Click rather than CheckedChanged. Setting Checked
        /// from code in Data2Dlg or ChangeRestartOption therefore does not re-enter
        /// ChangeRestartOption.
        /// </summary>
        private CheckBox chkRestart1;
        private CheckBox chkRestart2;
        private CheckBox chkRestart3;
        private GTS2D_adp.AcasComboBox cmbStagAcas;
        /// <summary>
        /// Checked by default in the designer. Data2Dlg overwrites the box only when its restart
        /// slot exists in the loaded set.
        /// </summary>
        private CheckBox chkInitDisp1;
        private CheckBox chkInitDisp2;
        private CheckBox chkInitDisp3;
        /// <summary>
        /// Added first to the list columns, with empty text and a narrow width, so it holds only
        /// the row checkboxes.
        /// </summary>
        private ColumnHeader columnHeader3;
        private Button btnExport;

        /// <summary>
        /// 해석세트 입력 데이터
        /// </summary>
        private gdbAdapter.T_ASET_CS _data = new gdbAdapter.T_ASET_CS();

        #region Constructor & Destructor
        /// <summary>
        /// InitializeComponent must run first, because ApplyLanguage writes Text on the controls it
        /// creates.
        /// </summary>
        public FlipAnalSetForm()
        {
            InitializeComponent();
            ApplyLanguage();
        }
        #endregion

        #region Override Methods

        /// <summary>
        /// Sets captions from localized strings looked up by id, so the Korean designer texts show
        /// only until this runs. The three restart slots reuse the start slot's static and dynamic
        /// ids.
        /// </summary>
        protected override void ApplyLanguage()
        {
            // The checkbox column and the restart group boxes are left as the designer set them.
            columnHeader1.Text = GTS2D_adp.TM._LS("IDS_NAME");
            columnHeader2.Text = GTS2D_adp.TM._LS("IDS_CMD_RESULTFROM_TYPE");
            btnDelete.Text = GTS2D_adp.TM._LS("IDS_DEL");
            btnModify.Text = GTS2D_adp.TM._LS("IDS_MODIFY");
            btnAdd.Text = GTS2D_adp.TM._LS("IDS_ADD");

            grpAnalCase.Text = GTS2D_adp.TM._LS("IDS_START_ACAS");
            rdoStatic.Text = GTS2D_adp.TM._LS("IDS_FLIP_STATIC_ACAS");
            rdoDyna.Text = GTS2D_adp.TM._LS("IDS_FLIP_DYNAMIC_ACAS");
            rdoStage.Text = GTS2D_adp.TM._LS("IDS_FLIP_STAGE_ACAS");
            lblName.Text = GTS2D_adp.TM._LS("IDS_NAME");
            grpAnalType.Text = GTS2D_adp.TM._LS("IDS_CMD_RESULTFROM_TYPE");
            rdoLiquefaction.Text = GTS2D_adp.TM._LS("IDS_FLIP_LIQUEFACTION_ANAL");
            rdoConnection.Text = GTS2D_adp.TM._LS("IDS_FLIP_CONNECTION_ANAL");
            rdoDyna1.Text = GTS2D_adp.TM._LS("IDS_FLIP_DYNAMIC_ACAS");
            rdoStatic1.Text = GTS2D_adp.TM._LS("IDS_FLIP_STATIC_ACAS");

            rdoDyna2.Text = GTS2D_adp.TM._LS("IDS_FLIP_DYNAMIC_ACAS");
            rdoStatic2.Text = GTS2D_adp.TM._LS("IDS_FLIP_STATIC_ACAS");
            rdoDyna3.Text = GTS2D_adp.TM._LS("IDS_FLIP_DYNAMIC_ACAS");
            rdoStatic3.Text = GTS2D_adp.TM._LS("IDS_FLIP_STATIC_ACAS");
            btnClose.Text = GTS2D_adp.TM._LS("IDS_CLOSE");
            btnAnaysis.Text = GTS2D_adp.TM._LS("IDS_RUN_ANALYSIS");
            chkRestart1.Text = GTS2D_adp.TM._LS("IDS_RESTART_ANAL1");
            chkRestart2.Text = GTS2D_adp.TM._LS("IDS_RESTART_ANAL2");
            chkRestart3.Text = GTS2D_adp.TM._LS("IDS_RESTART_ANAL3");
            chkInitDisp1.Text = GTS2D_adp.TM._LS("IDS_INIT_DISP_TIME");
            chkInitDisp2.Text = GTS2D_adp.TM._LS("IDS_INIT_DISP_TIME");
            chkInitDisp3.Text = GTS2D_adp.TM._LS("IDS_INIT_DISP_TIME");

            // The form title is also localized, replacing the designer title.
            this.Text = GTS2D_adp.TM._LS("IDS_DEFASET_RUNANAL");
            btnExport.Text = GTS2D_adp.TM._LS("IDS_CMD_EXPORT_FILE");
        }

        /// <summary>
        /// 콤보초기화등 초기화할 멤버가 있으면 아래를 오버라이딩하여 초기화하면 됨
        /// </summary>
        public override void InitCtrls()
        {
            // Each combo lists only cases of one analysis type. Restart slots get static and
            // dynamic lists, and only the start slot gets a stage list.
            List<gdbAdapter.D_ANAL_TYPE> aAT;
            //액상화해석
            aAT = new List<gdbAdapter.D_ANAL_TYPE>();
            aAT.Add(gdbAdapter.D_ANAL_TYPE.ANAL_STC_FLIP);
            cmbStcAcas.ChangeAnalType(aAT, true);
            cmbStcAcas1.ChangeAnalType(aAT, true);
            cmbStcAcas2.ChangeAnalType(aAT, true);
            cmbStcAcas3.ChangeAnalType(aAT, true);

            aAT = new List<gdbAdapter.D_ANAL_TYPE>();
            aAT.Add(gdbAdapter.D_ANAL_TYPE.ANAL_DYNA_FLIP);
            cmbDynAcas.ChangeAnalType(aAT, true);
            cmbDynAcas1.ChangeAnalType(aAT, true);
            cmbDynAcas2.ChangeAnalType(aAT, true);
            cmbDynAcas3.ChangeAnalType(aAT, true);

            aAT = new List<gdbAdapter.D_ANAL_TYPE>();
            aAT.Add(gdbAdapter.D_ANAL_TYPE.ANAL_STAGE_FLIP);
            cmbStagAcas.ChangeAnalType(aAT, true);

            //리스트 초기화
            InitList();
        }

        //editMode(입력변수) -> dialog
        public override void Data2Dlg()
        {
            // aData[0] is the start case and aData[1..3] are restart cases 1 to 3. Each slot is
            // filled only when the list is long enough, so controls for missing slots keep their
            // previous state.
            GTS2D_adp.DBAdapter docp = GTS2D_adp.DBAdapter.GetDocPoint();
            // The return value of the connection check is ignored here. InsertItem and ModifyItem
            // instead return early when it fails.
            docp.isConnectDB();

            // On a uint the two tests cover every value between them: 0 takes the second branch
            // and any other key takes the first.
            if (this.SelKey > 0)
            {
                // GetAset fills the shared _data, and its boolean result is not checked here.
                docp.stagAdapter.GetAset(this.SelKey, _data);
            }
            if (this.SelKey < 1)
            {
                _data.Initialize();
                // A new set defaults to the connection type, so rdoConnection is checked and
                // ChangeRestartOption later applies the connection rules.
                _data.nAnalSetType = (uint)gdbAdapter.D_ASET_TYPE.ASET_CONNECTION;
            }

            txtName.Text = _data.strName;
            // A stored type matching neither value leaves both type radios unchecked.
            // ChangeRestartOption and ChangeGuidePicture then change nothing.
            rdoLiquefaction.Checked = _data.nAnalSetType == (uint)gdbAdapter.D_ASET_TYPE.ASET_LIQUEFACTION;
            rdoConnection.Checked = _data.nAnalSetType == (uint)gdbAdapter.D_ASET_TYPE.ASET_CONNECTION;

            if (_data.aData.Count > 0)
            {
                // The radio for a slot is chosen from the stored case's analysis type, and only
                // the matching combo is positioned on the key.
                gdbAdapter.D_ANAL_TYPE eAT = docp.stagAdapter.GetAnalType(_data.aData[0].AcasK);
                // Each radio is assigned in turn, so a case type matching none of the three leaves
                // every start radio unchecked. Dlg2Data would then report that no start case is
                // selected.
                rdoStatic.Checked = eAT == gdbAdapter.D_ANAL_TYPE.ANAL_STC_FLIP;
                if (rdoStatic.Checked)
                {
                    this.cmbStcAcas.SetCurrentSelByKey(_data.aData[0].AcasK);
                }
                rdoDyna.Checked = eAT == gdbAdapter.D_ANAL_TYPE.ANAL_DYNA_FLIP;
                if (rdoDyna.Checked)
                {
                    this.cmbDynAcas.SetCurrentSelByKey(_data.aData[0].AcasK);
                }
                rdoStage.Checked = eAT == gdbAdapter.D_ANAL_TYPE.ANAL_STAGE_FLIP;
                if (rdoStage.Checked)
                {
                    this.cmbStagAcas.SetCurrentSelByKey(_data.aData[0].AcasK);
                }
            }
            if (_data.aData.Count > 1)
            {
                chkInitDisp1.Checked = _data.aData[1].bInitDisp;
                // Restart slots have no stage option. A stored restart case of stage type leaves
                // both restart radios unchecked.
                gdbAdapter.D_ANAL_TYPE eAT1 = docp.stagAdapter.GetAnalType(_data.aData[1].AcasK);
                rdoStatic1.Checked = eAT1 == gdbAdapter.D_ANAL_TYPE.ANAL_STC_FLIP;
                if (rdoStatic1.Checked)
                {
                    this.cmbStcAcas1.SetCurrentSelByKey(_data.aData[1].AcasK);
                }
                rdoDyna1.Checked = eAT1 == gdbAdapter.D_ANAL_TYPE.ANAL_DYNA_FLIP;
                if (rdoDyna1.Checked)
                {
                    this.cmbDynAcas1.SetCurrentSelByKey(_data.aData[1].AcasK);
                }
            }

            if (_data.aData.Count > 2)
            {
                chkInitDisp2.Checked = _data.aData[2].bInitDisp;
                gdbAdapter.D_ANAL_TYPE eAT2 = docp.stagAdapter.GetAnalType(_data.aData[2].AcasK);
                rdoStatic2.Checked = eAT2 == gdbAdapter.D_ANAL_TYPE.ANAL_STC_FLIP;
                if (rdoStatic2.Checked)
                {
                    this.cmbStcAcas2.SetCurrentSelByKey(_data.aData[2].AcasK);
                }
                rdoDyna2.Checked = eAT2 == gdbAdapter.D_ANAL_TYPE.ANAL_DYNA_FLIP;
                if (rdoDyna2.Checked)
                {
                    this.cmbDynAcas2.SetCurrentSelByKey(_data.aData[2].AcasK);
                }
            }

            if (_data.aData.Count > 3)
            {
                chkInitDisp3.Checked = _data.aData[3].bInitDisp;
                gdbAdapter.D_ANAL_TYPE eAT3 = docp.stagAdapter.GetAnalType(_data.aData[3].AcasK);
                rdoStatic3.Checked = eAT3 == gdbAdapter.D_ANAL_TYPE.ANAL_STC_FLIP;
                if (rdoStatic3.Checked)
                {
                    this.cmbStcAcas3.SetCurrentSelByKey(_data.aData[3].AcasK);
                }
                rdoDyna3.Checked = eAT3 == gdbAdapter.D_ANAL_TYPE.ANAL_DYNA_FLIP;
                if (rdoDyna3.Checked)
                {
                    this.cmbDynAcas3.SetCurrentSelByKey(_data.aData[3].AcasK);
                }
            }

            // Only the start combos are enabled here. The restart combos follow from
            // ChangeRestartOption below.
            cmbStcAcas.Enabled = rdoStatic.Checked;
            cmbDynAcas.Enabled = rdoDyna.Checked;
            cmbStagAcas.Enabled = rdoStage.Checked;

            // A restart box is checked only when that slot exists. For example, three stored cases
            // (start plus two restarts) check boxes 1 and 2 but not 3.
            chkRestart1.Checked = _data.aData.Count > 1;
            chkRestart2.Checked = _data.aData.Count > 2;
            chkRestart3.Checked = _data.aData.Count > 3;

            // This runs after the checkboxes are set, because it enables or disables the restart
            // groups from their checked state and may override them for liquefaction.
            ChangeRestartOption();
            ChangeGuidePicture();
        }

        //dialog -> editMode(입력변수)
        public override bool Dlg2Data()
        {
            // Rebuilds the set entirely from the controls. On failure it returns false after a
            // message, and _data is left partly filled.
            _data.Initialize();

            //제목
            _data.strName = txtName.Text;
            // Any state other than liquefaction, including neither radio being checked, is saved
            // as the connection type.
            _data.nAnalSetType = (uint)(rdoLiquefaction.Checked ? gdbAdapter.D_ASET_TYPE.ASET_LIQUEFACTION : gdbAdapter.D_ASET_TYPE.ASET_CONNECTION);

            //Start Analysis Case
            uint nSelAcasK = 0u;
            // The radios are tested in order, so only the first checked one is read.
            if (rdoStatic.Checked)
            {
                nSelAcasK = cmbStcAcas.GetCurSelKey();
            }
            else if (rdoDyna.Checked)
            {
                nSelAcasK = cmbDynAcas.GetCurSelKey();
            }
            else if (rdoStage.Checked)
            {
                nSelAcasK = cmbStagAcas.GetCurSelKey();
            }

            // A key of 0 means the selected radio's combo has no case chosen, or that no start
            // radio is checked.
            if (nSelAcasK == 0)
            {
                MessageBox.Show(GTS2D_adp.TM._LS("IDS_NOT_SELECTED_START_ACAS"), GTS2D_adp.DBAdapter.GetProductName());
                return false;
            }

            gdbAdapter.T_ASET_BASE_CS stAset = new gdbAdapter.T_ASET_BASE_CS();
            stAset.AcasK = nSelAcasK;
            // Only restart cases carry the initial displacement/time flag, so the start case
            // always stores false.
            stAset.bInitDisp = false;

            // The start case is always element 0, which matches the slot order that Data2Dlg reads
            // back.
            _data.aData.Add(stAset);

            // The restart slots are nested: slot 2 is read only when slot 1 is checked, and slot 3
            // only when slot 2 is. The stored list therefore never has gaps, and its length is 1
            // to 4.
            if (chkRestart1.Checked)
            {
                // Resetting the key stops the previous slot's key from carrying over when neither
                // restart radio in this slot is checked.
                nSelAcasK = 0u;
                if (rdoStatic1.Checked)
                {
                    nSelAcasK = cmbStcAcas1.GetCurSelKey();
                }
                else if (rdoDyna1.Checked)
                {
                    nSelAcasK = cmbDynAcas1.GetCurSelKey();
                }

                if (nSelAcasK == 0)
                {
                    MessageBox.Show(GTS2D_adp.TM._LS("IDS_NOT_SELECTED_RESTART_ACAS1"), GTS2D_adp.DBAdapter.GetProductName());
                    return false;
                }

                gdbAdapter.T_ASET_BASE_CS stAset1 = new gdbAdapter.T_ASET_BASE_CS();
                stAset1.AcasK = nSelAcasK;
                // The checkbox value is stored whether or not the box is enabled.
                stAset1.bInitDisp = chkInitDisp1.Checked;

                _data.aData.Add(stAset1);

                if (chkRestart2.Checked)
                {
                    nSelAcasK = 0u;
                    if (rdoStatic2.Checked)
                    {
                        nSelAcasK = cmbStcAcas2.GetCurSelKey();
                    }
                    else if (rdoDyna2.Checked)
                    {
                        nSelAcasK = cmbDynAcas2.GetCurSelKey();
                    }

                    if (nSelAcasK == 0)
                    {
                        MessageBox.Show(GTS2D_adp.TM._LS("IDS_NOT_SELECTED_RESTART_ACAS2"), GTS2D_adp.DBAdapter.GetProductName());
                        return false;
                    }

                    gdbAdapter.T_ASET_BASE_CS stAset2 = new gdbAdapter.T_ASET_BASE_CS();
                    stAset2.AcasK = nSelAcasK;
                    stAset2.bInitDisp = chkInitDisp2.Checked;

                    _data.aData.Add(stAset2);

                    if (chkRestart3.Checked)
                    {
                        nSelAcasK = 0u;
                        if (rdoStatic3.Checked)
                        {
                            nSelAcasK = cmbStcAcas3.GetCurSelKey();
                        }
                        else if (rdoDyna3.Checked)
                        {
                            nSelAcasK = cmbDynAcas3.GetCurSelKey();
                        }

                        if (nSelAcasK == 0)
                        {
                            MessageBox.Show(GTS2D_adp.TM._LS("IDS_NOT_SELECTED_RESTART_ACAS3"), GTS2D_adp.DBAdapter.GetProductName());
                            return false;
                        }

                        gdbAdapter.T_ASET_BASE_CS stAset3 = new gdbAdapter.T_ASET_BASE_CS();
                        stAset3.AcasK = nSelAcasK;
                        stAset3.bInitDisp = chkInitDisp3.Checked;

                        _data.aData.Add(stAset3);
                    }
                }
            }

            return true;
        }

        #endregion

        #region DBUpdateConnector Implementation Methods

        /// <summary>
        /// DB변경후 메세지 전달
        /// </summary>
        /// <param name="lHint"></param>
        /// <param name="nDBID"></param>
        /// <param name="nCMD"></param>
        /// <param name="bDirectDrawLabel"></param>
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            // Only the post-buffer notification is handled. Every other hint is ignored.
            if (lHint != gdbAdapter.D_UPDATE._BUFFER_AFTER) return;
            // Applies the buffered commands to the list rows.
            UpdateBuffer();
        }

        /// <summary>
        /// 버퍼 갱신
        /// </summary>
        private void UpdateBuffer()
        {
            // This is the only method here that checks the adapter for null before using it.
            GTS2D_adp.DBAdapter docp = GTS2D_adp.DBAdapter.GetDocPoint();
            if (docp == null) return;

            // An empty buffer leaves the list as it is.
            if (docp.NCurrentBufferSize < 1) return;

            // The set key travels in two commands. An ASET_MFD entry stores the new key in
            // nTempKey, and the following ASET_MFS entry supplies the old key and consumes it. If
            // MFS arrives without a preceding MFD, it passes 0 as the new key.
            uint nKey = 0, nTempKey = 0;
            // Entries are applied in buffer order. This matters for pairing ASET_MFD with the
            // ASET_MFS after it, and for an add followed by a delete of the same key.
            for (int i = 0; i < docp.NCurrentBufferSize; i++)
            {
                int nCmd = docp.UpdateCommand[i];
                // The key is read for every entry, including command types that are ignored below.
                nKey = (uint)docp.UpdateKey[i];
                if (nCmd == gdbAdapter.D_CMD.ASET_ADD)
                {
                    InsertItem(nKey);
                }
                else if (nCmd == gdbAdapter.D_CMD.ASET_DEL)
                {
                    DeleteItem(nKey);
                }
                else if (nCmd == gdbAdapter.D_CMD.ASET_MFS)
                {
                    // nKey here is the old key, and nTempKey is the key recorded by the preceding
                    // ASET_MFD.
                    ModifyItem(nKey, nTempKey);
                    // Clearing the key keeps a later ASET_MFS that has no ASET_MFD of its own from
                    // reusing this new key.
                    nTempKey = 0;
                }
                else if (nCmd == gdbAdapter.D_CMD.ASET_MFD)
                {
                    nTempKey = nKey;
                }
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// 리스트 초기화
        /// </summary>
        private void InitList()
        {
            GTS2D_adp.DBAdapter docp = GTS2D_adp.DBAdapter.GetDocPoint();
            // The return value is ignored, as in Data2Dlg.
            docp.isConnectDB();

            // Every set starts checked, so Run and Export cover all sets until the user unchecks
            // some.
            uint[] aKeyList = null;
            // The count decides whether the loop runs, but the loop walks the aKeyList array
            // itself.
            int iCount = docp.stagAdapter.GetAsetKeyList(out aKeyList);

            if (iCount > 0)
            {
                ListViewItem item = new ListViewItem();
                foreach (uint tKey in aKeyList)
                {
                    // _data is the editor's buffer. After this loop it holds the last set listed
                    // until Data2Dlg reads SelKey again.
                    _data.Initialize();

                    docp.stagAdapter.GetAset(tKey, _data);

                    item = new ListViewItem();
                    item.SubItems.Add(_data.strName);
                    // GetAnalType reads _data, so it has to follow GetAset.
                    item.SubItems.Add(GetAnalType());
                    item.SubItems.Add(tKey.ToString());
                    item.Checked = true;

                    lstAset.Items.Add(item);
                }

                // The first set becomes the selection, and the Data2Dlg call that follows on load
                // shows it.
                this.SelKey = aKeyList[0];
            }

        }

        /// <summary>
        /// 항목을 추가한다.
        /// </summary>
        /// <param name="key"></param>
        private void InsertItem(uint key)
        {
            GTS2D_adp.DBAdapter docp = GTS2D_adp.DBAdapter.GetDocPoint();
            // If the connection check fails, the list is left unchanged.
            if (!docp.isConnectDB()) return;

            // If the set cannot be read, no row is added.
            if (!docp.stagAdapter.GetAset(key, _data)) return;

            ListViewItem item = new ListViewItem();
            item.SubItems.Add(_data.strName);
            item.SubItems.Add(GetAnalType());
            item.SubItems.Add(key.ToString());
            item.Checked = true;

            lstAset.Items.Add(item);
            // The new row is always appended last, so the last index is the one scrolled into
            // view.
            lstAset.EnsureVisible(lstAset.Items[lstAset.Items.Count - 1].Index);
        }

        /// <summary>
        /// 항목을 삭제한다.
        /// </summary>
        /// <param name="key"></param>
        private void DeleteItem(uint key)
        {
            // Rows are matched by the key in subitem [3] rather than by the selected rows.
            int iSelItemCount = lstAset.Items.Count;
            // With no rows there is nothing to match.
            if (iSelItemCount < 1) return;

            List<int> aDelItemIndex = new List<int>();

            uint tKey = 0;
            for (int i = 0; i < lstAset.Items.Count; i++)
            {
                // A row whose key cell does not parse as a number never matches.
                bool isValueKey = uint.TryParse(lstAset.Items[i].SubItems[3].Text, out tKey);

                if (isValueKey && key == tKey)
                {
                    aDelItemIndex.Add(i);
                }
            }

            //역순으로 삭제를 위한 정렬 후 삭제
            aDelItemIndex.Sort();
            // Removing from the highest index down keeps the lower indices valid. For example,
            // with matches at 1 and 3, removing 3 first leaves row 1 where it was.
            for (int i = aDelItemIndex.Count - 1; i >= 0; i--)
            {
                lstAset.Items.RemoveAt(aDelItemIndex[i]);
            }

            // Update repaints the control now instead of waiting for the next paint message.
            lstAset.Update();

            //선택된 리스트 아이템 선택해제 후, 다음항목 선택
            _isListChanging = true;
            foreach (ListViewItem item in lstAset.Items)
            {
                item.Selected = false;
            }
            _isListChanging = false;
            // -1 means no row will be selected. If no row matched the key, the earlier selection
            // has still been cleared.
            int iSelItmIdx = -1;
            // The row that took the first removed row's place is selected. If that index is at or
            // past the last row, the last row is selected. For example, removing row 4 of 5 leaves
            // 4 rows and selects row 3.
            if (aDelItemIndex.Count > 0 && lstAset.Items.Count > 0)
            {
                if (aDelItemIndex[0] < lstAset.Items.Count - 1)
                {
                    iSelItmIdx = aDelItemIndex[0];
                }
                else
                {
                    iSelItmIdx = lstAset.Items.Count - 1;
                }
            }

            if (iSelItmIdx >= 0)
            {
                // Selecting the row raises SelectedIndexChanged while _isListChanging is false, so
                // the editor loads this row's set through Data2Dlg.
                lstAset.Items[iSelItmIdx].Selected = true;
                lstAset.EnsureVisible(iSelItmIdx);
            }
        }

        /// <summary>
        /// 항목을 수정한다.
        /// </summary>
        /// <param name="oldKey"></param>
        /// <param name="newKey"></param>
        private void ModifyItem(uint oldKey, uint newKey)
        {
            GTS2D_adp.DBAdapter docp = GTS2D_adp.DBAdapter.GetDocPoint();
            // If the connection check fails, no row is changed.
            if (!docp.isConnectDB()) return;

            uint tKey = 0;
            for (int i = 0; i < lstAset.Items.Count; i++)
            {
                // Every row whose key matches is rewritten, not just the first one.
                bool isValueKey = uint.TryParse(lstAset.Items[i].SubItems[3].Text, out tKey);

                // The new key's data must be readable, otherwise the row is left untouched. All
                // three visible fields, including the key, are rewritten.
                if (isValueKey && oldKey == tKey && docp.stagAdapter.GetAset(newKey, _data))
                {
                    lstAset.Items[i].SubItems[1].Text = _data.strName;
                    lstAset.Items[i].SubItems[2].Text = GetAnalType();
                    lstAset.Items[i].SubItems[3].Text = newKey.ToString();
                    // Each rewritten row is scrolled into view in turn, so the last match stays
                    // visible.
                    lstAset.EnsureVisible(i);
                }
            }

            // The list is repainted even when no row matched.
            lstAset.Update();
        }

        /// <summary>
        /// Maps the set type held in the shared _data to its localized label, so each caller fills
        /// _data before calling it.
        /// </summary>
        private string GetAnalType()
        {
            // Unknown type values are shown as "-".
            switch ((gdbAdapter.D_ASET_TYPE)_data.nAnalSetType)
            {
                case gdbAdapter.D_ASET_TYPE.ASET_LIQUEFACTION:
                    return GTS2D_adp.TM._LS("IDS_FLIP_LIQUEFACTION");
                case gdbAdapter.D_ASET_TYPE.ASET_CONNECTION:
                    return GTS2D_adp.TM._LS("IDS_FLIP_CONNECTION");
                default:
                    return "-";
            }
        }

        /// <summary>
        /// Applies the restart rules for the current set type. It runs after Data2Dlg sets the
        /// checkboxes and whenever a type radio or a restart checkbox is clicked. If neither type
        /// radio is checked, nothing changes.
        /// </summary>
        private void ChangeRestartOption()
        {
            // Liquefaction fixes the sequence at a static or stage start followed by exactly one
            // dynamic restart. If the start was dynamic, it is switched to static, restart 1 is
            // forced on and set to dynamic, and restarts 2 and 3 are cleared and locked.
            if (rdoLiquefaction.Checked)
            {
                if (rdoDyna.Checked)
                {
                    // Checking rdoStatic unchecks rdoDyna through the radio group, and the next
                    // line then disables it. A stage start is left as it is.
                    rdoStatic.Checked = true;
                }
                // A chained assignment: Enabled is set to false first, and that same value is then
                // assigned to Checked.
                rdoDyna.Checked = rdoDyna.Enabled = (false);

                cmbStcAcas.Enabled = rdoStatic.Checked;
                cmbDynAcas.Enabled = rdoDyna.Checked;
                cmbStagAcas.Enabled = rdoStage.Checked;

                chkRestart1.Checked = true;
                chkRestart1.Enabled = (false);
                // Restart 1 is forced onto the dynamic case list.
                rdoStatic1.Checked = rdoStatic1.Enabled = (false);
                rdoDyna1.Checked = rdoDyna1.Enabled = (true);

                // The restart 1 combos follow the forced radios, so only the dynamic combo is
                // enabled.
                cmbStcAcas1.Enabled = rdoStatic1.Checked;
                cmbDynAcas1.Enabled = rdoDyna1.Checked;

                // Only the group boxes are disabled here. The restart 2 and 3 radios and combos
                // keep their own Enabled state, which the connection branch recomputes.
                // chkInitDisp1 is not changed in this branch.
                grpRestartAnalCase2.Enabled = (false);
                chkRestart2.Checked = false;

                grpRestartAnalCase3.Enabled = (false);
                chkRestart3.Checked = false;
            }
            else if (rdoConnection.Checked)
            {
                // In general coupled analysis each restart is enabled only if every earlier
                // restart is checked. Unchecking a restart clears the ones after it.
                rdoDyna.Enabled = true;

                chkRestart1.Enabled = true;
                grpRestartAnalCase2.Enabled = true;
                grpRestartAnalCase3.Enabled = true;

                // When the start case is a stage analysis, every initial displacement/time box is
                // disabled.
                bool bStageStart = rdoStage.Checked;
                // bRestartOn controls restart 1's inner controls, and each combo also needs its
                // own radio checked.
                bool bRestartOn = chkRestart1.Checked;
                chkInitDisp1.Enabled = bRestartOn && !bStageStart;
                rdoStatic1.Enabled = bRestartOn;
                cmbStcAcas1.Enabled = bRestartOn && rdoStatic1.Checked;
                rdoDyna1.Enabled = bRestartOn;
                cmbDynAcas1.Enabled = bRestartOn && rdoDyna1.Checked;

                // Restart 2 can be checked only while restart 1 is checked, and it is cleared as
                // soon as restart 1 is not.
                chkRestart2.Enabled = chkRestart1.Checked;
                if (!chkRestart1.Checked) chkRestart2.Checked = false;
                bRestartOn = chkRestart1.Checked && chkRestart2.Checked;
                chkInitDisp2.Enabled = bRestartOn && !bStageStart;
                rdoStatic2.Enabled = bRestartOn;
                cmbStcAcas2.Enabled = bRestartOn && rdoStatic2.Checked;
                rdoDyna2.Enabled = bRestartOn;
                cmbDynAcas2.Enabled = bRestartOn && rdoDyna2.Checked;

                // For example, with restart 1 checked, restart 2 unchecked and restart 3 still
                // checked, restart 3 is unchecked and disabled, and its radios, combos and init
                // box are disabled too.
                chkRestart3.Enabled = chkRestart1.Checked && chkRestart2.Checked;
                if (!chkRestart1.Checked || !chkRestart2.Checked) chkRestart3.Checked = false;

                bRestartOn = chkRestart1.Checked && chkRestart2.Checked && chkRestart3.Checked;
                chkInitDisp3.Enabled = bRestartOn && !bStageStart;
                rdoStatic3.Enabled = bRestartOn;
                cmbStcAcas3.Enabled = bRestartOn && rdoStatic3.Checked;
                rdoDyna3.Enabled = bRestartOn;
                cmbDynAcas3.Enabled = bRestartOn && rdoDyna3.Checked;
            }
        }

        /// <summary>
        /// Picks the guide image from the nation code and the set type, with the image change
        /// bracketed by BeginInit and EndInit. If neither type radio is checked, the current image
        /// stays.
        /// </summary>
        private void ChangeGuidePicture()
        {
            ((System.ComponentModel.ISupportInitialize)picGuide).BeginInit();

            GTS2D_adp.EN_NATION_CODE eCode = GTS2D_adp.DBAdapter.GetNationCode();
            // Japan gets its own guide images, and every other nation code uses the default ones.
            if (eCode == GTS2D_adp.EN_NATION_CODE.NC_JAPAN)
            {
                if (rdoLiquefaction.Checked)
                {
                    picGuide.Image = global::CymeVio.Properties.Resources.aset_guide1_jp;
                }
                else if (rdoConnection.Checked)
                {
                    picGuide.Image = global::CymeVio.Properties.Resources.aset_guide2_jp;
                }
            }
            else
            {
                if (rdoLiquefaction.Checked)
                {
                    picGuide.Image = global::CymeVio.Properties.Resources.aset_guide1;
                }
                else if (rdoConnection.Checked)
                {
                    picGuide.Image = global::CymeVio.Properties.Resources.aset_guide2;
                }
            }

            ((System.ComponentModel.ISupportInitialize)picGuide).EndInit();
        }

        /// <summary>
        /// Collects the keys of checked rows into aAsetK after clearing it and returns how many
        /// there are. Rows whose key cell is not a number, or is 0, are skipped.
        /// </summary>
        private int GetCheckedAsetKey(List<uint> aAsetK)
        {
            aAsetK.Clear();
            uint tKey = 0;
            foreach (ListViewItem item in lstAset.Items)
            {
                bool isValueKey = uint.TryParse(item.SubItems[3].Text, out tKey);

                if (item.Checked && isValueKey && tKey >= 1)
                {
                    aAsetK.Add(tKey);
                }
            }

            return aAsetK.Count;
        }

        #endregion

        #region Event Handlers
        /// <summary>
        /// Registering with NotifyCtrl ties notifyUpdate to the lifetime of the window handle, so
        /// notifications reach the list only while the form has a handle.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            //Register event handler
            GTS2D_adp.NotifyCtrl.connect(this);
        }

        /// <summary>
        /// Unregisters when the handle is destroyed, pairing with OnHandleCreated. A recreated
        /// handle registers again.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            //Unregister event handler
            GTS2D_adp.NotifyCtrl.disconnect(this);
        }

        /// <summary>
        /// Wired to the form's Load event in InitializeComponent, and it runs after the handle
        /// exists and notifications are connected.
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e)
        {
            // The combos must be filled before Data2Dlg, because SetCurrentSelByKey picks from
            // their items.
            InitCtrls();
            Data2Dlg();
        }

        /// <summary>
        /// Shared Click handler for both set-type radios.
        /// </summary>
        private void OnClickedRdoAnalType(object sender, EventArgs e)
        {
            // The guide image is updated first, and the restart controls are then re-enabled for
            // the new type.
            ChangeGuidePicture();
            ChangeRestartOption();
        }

        /// <summary>
        /// Shared Click handler for the three start radios. It does not call ChangeRestartOption,
        /// so the enable states of the init boxes set here last only until that method next runs.
        /// </summary>
        private void OnClickedRdoAnalCase(object sender, EventArgs e)
        {
            cmbStcAcas.Enabled = rdoStatic.Checked;
            cmbDynAcas.Enabled = rdoDyna.Checked;
            cmbStagAcas.Enabled = rdoStage.Checked;

            // A stage start case disables and clears all initial displacement/time boxes. Any
            // other start re-enables all three, even for restart slots that are unchecked.
            if (rdoStage.Checked)
            {
                chkInitDisp1.Checked = chkInitDisp1.Enabled = false;
                chkInitDisp2.Checked = chkInitDisp2.Enabled = false;
                chkInitDisp3.Checked = chkInitDisp3.Enabled = false;
            }
            else
            {
                chkInitDisp1.Enabled = chkInitDisp2.Enabled = chkInitDisp3.Enabled = true;
            }
        }

        /// <summary>
        /// Each restart checkbox reruns the full rule set, because checking or unchecking one slot
        /// changes which later slots are allowed.
        /// </summary>
        private void OnClickedChkRestart1(object sender, EventArgs e)
        {
            ChangeRestartOption();
        }

        /// <summary>
        /// Enables only the combo that matches the chosen restart 1 radio, and neither combo while
        /// the slot is unchecked.
        /// </summary>
        private void OnClickedRdoRestart1(object sender, EventArgs e)
        {
            cmbStcAcas1.Enabled = (chkRestart1.Checked && rdoStatic1.Checked);
            cmbDynAcas1.Enabled = (chkRestart1.Checked && rdoDyna1.Checked);
        }

        private void OnClickedChkRestart2(object sender, EventArgs e)
        {
            ChangeRestartOption();
        }

        /// <summary>
        /// Same rule for restart slot 2.
        /// </summary>
        private void OnClickedRdoRestart2(object sender, EventArgs e)
        {
            cmbStcAcas2.Enabled = (chkRestart2.Checked && rdoStatic2.Checked);
            cmbDynAcas2.Enabled = (chkRestart2.Checked && rdoDyna2.Checked);
        }

        private void OnClickedChkRestart3(object sender, EventArgs e)
        {
            ChangeRestartOption();
        }

        /// <summary>
        /// Same rule for restart slot 3.
        /// </summary>
        private void OnClickedRdoRestart3(object sender, EventArgs e)
        {
            cmbStcAcas3.Enabled = (chkRestart3.Checked && rdoStatic3.Checked);
            cmbDynAcas3.Enabled = (chkRestart3.Checked && rdoDyna3.Checked);
        }

        /// <summary>
        /// ListView에서 선택된 항목이 변경되었을 때
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSelectedIndexChangedLstAset(object sender, EventArgs e)
        {
            if (_isListChanging) return;

            // Deselecting also raises this event. With nothing selected, the editor keeps its
            // current set.
            if (lstAset.SelectedItems.Count == 0) return;

            GTS2D_adp.DBAdapter docp = GTS2D_adp.DBAdapter.GetDocPoint();
            docp.isConnectDB();

            // The key is looked up by the name in subitem [1], not read from the hidden key cell.
            this.SelKey = docp.stagAdapter.GetAsetKey(lstAset.SelectedItems[0].SubItems[1].Text);
            // Reloads the editor, including the restart rules and the guide image, for the newly
            // selected set.
            Data2Dlg();
        }

        /// <summary>
        /// 추가 버튼을 클릭했을 때
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickedBtnAdd(object sender, EventArgs e)
        {
            // If validation fails, the database is left untouched, and Dlg2Data has already shown
            // the message.
            if (!Dlg2Data()) return;
            GTS2D_adp.DBAdapter docp = GTS2D_adp.DBAdapter.GetDocPoint();
            docp.isConnectDB();
            // The list is not updated here. The new row appears when the database reports ASET_ADD
            // through notifyUpdate.
            docp.stagAdapter.AddAset(_data);
        }

        /// <summary>
        /// 수정 버튼을 클릭했을 때
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickedBtnModify(object sender, EventArgs e)
        {
            // The selection is checked before Dlg2Data, so no validation message appears when
            // there is nothing to modify. Only the first selected row is used.
            if (lstAset.SelectedItems.Count < 1)
            {
                MessageBox.Show(GTS2D_adp.TM._LS("IDS_LIST_ERROR_NOITEM"), GTS2D_adp.DBAdapter.GetProductName());
                return;
            }

            if (!Dlg2Data()) return;
            GTS2D_adp.DBAdapter docp = GTS2D_adp.DBAdapter.GetDocPoint();
            docp.isConnectDB();

            // The target key comes from the selected row's name. The list row is refreshed later
            // through the ASET_MFD/ASET_MFS notifications.
            this.SelKey = docp.stagAdapter.GetAsetKey(lstAset.SelectedItems[0].SubItems[1].Text);
            docp.stagAdapter.ModifyAset(this.SelKey, _data);
        }

        /// <summary>
        /// 삭제 버튼을 클릭했을 때
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickedBtnDelete(object sender, EventArgs e)
        {
            if (lstAset.SelectedItems.Count < 1)
            {
                MessageBox.Show(GTS2D_adp.TM._LS("IDS_LIST_ERROR_NOITEM"), GTS2D_adp.DBAdapter.GetProductName());
                return;
            }

            GTS2D_adp.DBAdapter docp = GTS2D_adp.DBAdapter.GetDocPoint();
            docp.isConnectDB();

            List<uint> aSelectedKey = new List<uint>();

            uint nKey;
            // Every selected row is deleted, unlike Modify, which uses only the first.
            foreach (ListViewItem item in lstAset.SelectedItems)
            {
                nKey = docp.stagAdapter.GetAsetKey(item.SubItems[1].Text);
                // Names that resolve to key 0 are dropped, and list rows are removed afterwards
                // via ASET_DEL notifications.
                if (nKey >= 1) aSelectedKey.Add(nKey);
            }

            // The adapter is still called when no selected name resolves to a key, with an empty
            // array.
            docp.stagAdapter.DelAset(aSelectedKey.ToArray());
        }

        /// <summary>
        /// 닫기 버튼을 클릭했을 때
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickedBtnClose(object sender, EventArgs e)
        {
            // The result is always Cancel, because the other buttons have already sent their
            // changes to the database.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// 해석실행 버튼을 클릭했을 때
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickedBtnAnalysis(object sender, EventArgs e)
        {
            List<uint> aAsetK = new List<uint>();
            // Only checked rows are run, not the selected row. Nothing runs when none are checked.
            if (GetCheckedAsetKey(aAsetK) < 1)
            {
                MessageBox.Show(GTS2D_adp.TM._LS("IDS_NOT_EXIST_CHECKED_ASET"), GTS2D_adp.DBAdapter.GetProductName());
                return;
            }

            GTS2D_adp.DBAdapter docp = GTS2D_adp.DBAdapter.GetDocPoint();
            docp.isConnectDB();
            // RunFLIP gets the keys in list row order.
            docp.mainAdapter.RunFLIP(aAsetK);
        }

        private void OnClickedBtnExport(object sender, EventArgs e)
        {
            List<uint> aAsetK = new List<uint>();
            // Export uses the same checked-row selection as running the analysis.
            if (GetCheckedAsetKey(aAsetK) < 1)
            {
                MessageBox.Show(GTS2D_adp.TM._LS("IDS_NOT_EXIST_CHECKED_ASET"), GTS2D_adp.DBAdapter.GetProductName());
                return;
            }

            GTS2D_adp.DBAdapter docp = GTS2D_adp.DBAdapter.GetDocPoint();
            docp.isConnectDB();
            // WriteFLIPData gets the same row-ordered key list as RunFLIP.
            docp.mainAdapter.WriteFLIPData(aAsetK);
        }
        #endregion

        /// <summary> 
        /// 사용중인 모든 자원을 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            // The case combos are constructed with this container, so they are disposed together
            // with it here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        #region 디자이너 지원에 필요한 메서드입니다. 
        /// <summary>
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lstAset = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnModify = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.grpAnalCase = new System.Windows.Forms.GroupBox();
            this.cmbStagAcas = new GTS2D_adp.AcasComboBox(this.components);
            this.cmbDynAcas = new GTS2D_adp.AcasComboBox(this.components);
            this.cmbStcAcas = new GTS2D_adp.AcasComboBox(this.components);
            this.rdoStage = new System.Windows.Forms.RadioButton();
            this.rdoDyna = new System.Windows.Forms.RadioButton();
            this.rdoStatic = new System.Windows.Forms.RadioButton();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.grpAnalType = new System.Windows.Forms.GroupBox();
            this.rdoConnection = new System.Windows.Forms.RadioButton();
            this.rdoLiquefaction = new System.Windows.Forms.RadioButton();
            this.grpRestartAnalCase1 = new System.Windows.Forms.GroupBox();
            this.chkInitDisp1 = new System.Windows.Forms.CheckBox();
            this.chkRestart1 = new System.Windows.Forms.CheckBox();
            this.cmbDynAcas1 = new GTS2D_adp.AcasComboBox(this.components);
            this.cmbStcAcas1 = new GTS2D_adp.AcasComboBox(this.components);
            this.rdoDyna1 = new System.Windows.Forms.RadioButton();
            this.rdoStatic1 = new System.Windows.Forms.RadioButton();
            this.grpRestartAnalCase2 = new System.Windows.Forms.GroupBox();
            this.chkInitDisp2 = new System.Windows.Forms.CheckBox();
            this.chkRestart2 = new System.Windows.Forms.CheckBox();
            this.cmbDynAcas2 = new GTS2D_adp.AcasComboBox(this.components);
            this.cmbStcAcas2 = new GTS2D_adp.AcasComboBox(this.components);
            this.rdoDyna2 = new System.Windows.Forms.RadioButton();
            this.rdoStatic2 = new System.Windows.Forms.RadioButton();
            this.grpRestartAnalCase3 = new System.Windows.Forms.GroupBox();
            this.chkInitDisp3 = new System.Windows.Forms.CheckBox();
            this.chkRestart3 = new System.Windows.Forms.CheckBox();
            this.cmbDynAcas3 = new GTS2D_adp.AcasComboBox(this.components);
            this.cmbStcAcas3 = new GTS2D_adp.AcasComboBox(this.components);
            this.rdoDyna3 = new System.Windows.Forms.RadioButton();
            this.rdoStatic3 = new System.Windows.Forms.RadioButton();
            this.btnClose = new System.Windows.Forms.Button();
            this.picGuide = new System.Windows.Forms.PictureBox();
            this.btnAnaysis = new System.Windows.Forms.Button();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.btnExport = new System.Windows.Forms.Button();
            this.grpAnalCase.SuspendLayout();
            this.grpAnalType.SuspendLayout();
            this.grpRestartAnalCase1.SuspendLayout();
            this.grpRestartAnalCase2.SuspendLayout();
            this.grpRestartAnalCase3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picGuide)).BeginInit();
            this.SuspendLayout();
            // 
            // lstAset
            // 
            this.lstAset.CheckBoxes = true;
            this.lstAset.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader1,
            this.columnHeader2});
            this.lstAset.FullRowSelect = true;
            this.lstAset.GridLines = true;
            this.lstAset.HideSelection = false;
            this.lstAset.ShowItemToolTips = true;
            this.lstAset.Location = new System.Drawing.Point(13, 13);
            this.lstAset.Name = "lstAset";
            this.lstAset.Size = new System.Drawing.Size(255, 180);
            this.lstAset.TabIndex = 0;
            this.lstAset.UseCompatibleStateImageBehavior = false;
            this.lstAset.View = System.Windows.Forms.View.Details;
            this.lstAset.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChangedLstAset);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "이름";
            this.columnHeader1.Width = 131;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "해석종류";
            this.columnHeader2.Width = 73;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(433, 488);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(74, 23);
            this.btnDelete.TabIndex = 10;
            this.btnDelete.Text = "삭제";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.OnClickedBtnDelete);
            // 
            // btnModify
            // 
            this.btnModify.Location = new System.Drawing.Point(353, 488);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(74, 23);
            this.btnModify.TabIndex = 9;
            this.btnModify.Text = "수정";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.OnClickedBtnModify);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(273, 488);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(74, 23);
            this.btnAdd.TabIndex = 8;
            this.btnAdd.Text = "추가";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.OnClickedBtnAdd);
            // 
            // grpAnalCase
            // 
            this.grpAnalCase.Controls.Add(this.cmbStagAcas);
            this.grpAnalCase.Controls.Add(this.cmbDynAcas);
            this.grpAnalCase.Controls.Add(this.cmbStcAcas);
            this.grpAnalCase.Controls.Add(this.rdoStage);
            this.grpAnalCase.Controls.Add(this.rdoDyna);
            this.grpAnalCase.Controls.Add(this.rdoStatic);
            this.grpAnalCase.Location = new System.Drawing.Point(274, 96);
            this.grpAnalCase.Name = "grpAnalCase";
            this.grpAnalCase.Size = new System.Drawing.Size(313, 97);
            this.grpAnalCase.TabIndex = 4;
            this.grpAnalCase.TabStop = false;
            this.grpAnalCase.Text = "시작 해석케이스";
            // 
            // cmbStagAcas
            // 
            this.cmbStagAcas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStagAcas.FormattingEnabled = true;
            this.cmbStagAcas.IsMeasuring = true;
            this.cmbStagAcas.Location = new System.Drawing.Point(153, 72);
            this.cmbStagAcas.Name = "cmbStagAcas";
            this.cmbStagAcas.Size = new System.Drawing.Size(154, 20);
            this.cmbStagAcas.TabIndex = 5;
            // 
            // cmbDynAcas
            // 
            this.cmbDynAcas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDynAcas.FormattingEnabled = true;
            this.cmbDynAcas.IsMeasuring = true;
            this.cmbDynAcas.Location = new System.Drawing.Point(153, 46);
            this.cmbDynAcas.Name = "cmbDynAcas";
            this.cmbDynAcas.Size = new System.Drawing.Size(154, 20);
            this.cmbDynAcas.TabIndex = 4;
            // 
            // cmbStcAcas
            // 
            this.cmbStcAcas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStcAcas.FormattingEnabled = true;
            this.cmbStcAcas.IsMeasuring = true;
            this.cmbStcAcas.Location = new System.Drawing.Point(153, 20);
            this.cmbStcAcas.Name = "cmbStcAcas";
            this.cmbStcAcas.Size = new System.Drawing.Size(154, 20);
            this.cmbStcAcas.TabIndex = 3;
            // 
            // rdoStage
            // 
            this.rdoStage.AutoSize = true;
            this.rdoStage.Location = new System.Drawing.Point(7, 73);
            this.rdoStage.Name = "rdoStage";
            this.rdoStage.Size = new System.Drawing.Size(71, 16);
            this.rdoStage.TabIndex = 2;
            this.rdoStage.Text = "축제해석";
            this.rdoStage.UseVisualStyleBackColor = true;
            this.rdoStage.Click += new System.EventHandler(this.OnClickedRdoAnalCase);
            // 
            // rdoDyna
            // 
            this.rdoDyna.AutoSize = true;
            this.rdoDyna.Location = new System.Drawing.Point(7, 48);
            this.rdoDyna.Name = "rdoDyna";
            this.rdoDyna.Size = new System.Drawing.Size(125, 16);
            this.rdoDyna.TabIndex = 1;
            this.rdoDyna.Text = "지반응답/동적해석";
            this.rdoDyna.UseVisualStyleBackColor = true;
            this.rdoDyna.Click += new System.EventHandler(this.OnClickedRdoAnalCase);
            // 
            // rdoStatic
            // 
            this.rdoStatic.AutoSize = true;
            this.rdoStatic.Checked = true;
            this.rdoStatic.Location = new System.Drawing.Point(7, 24);
            this.rdoStatic.Name = "rdoStatic";
            this.rdoStatic.Size = new System.Drawing.Size(125, 16);
            this.rdoStatic.TabIndex = 0;
            this.rdoStatic.TabStop = true;
            this.rdoStatic.Text = "초기자중/정적해석";
            this.rdoStatic.UseVisualStyleBackColor = true;
            this.rdoStatic.Click += new System.EventHandler(this.OnClickedRdoAnalCase);
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(325, 13);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(262, 21);
            this.txtName.TabIndex = 2;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(274, 17);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(29, 12);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "이름";
            // 
            // grpAnalType
            // 
            this.grpAnalType.Controls.Add(this.rdoConnection);
            this.grpAnalType.Controls.Add(this.rdoLiquefaction);
            this.grpAnalType.Location = new System.Drawing.Point(274, 40);
            this.grpAnalType.Name = "grpAnalType";
            this.grpAnalType.Size = new System.Drawing.Size(313, 50);
            this.grpAnalType.TabIndex = 3;
            this.grpAnalType.TabStop = false;
            this.grpAnalType.Text = "해석종류";
            // 
            // rdoConnection
            // 
            this.rdoConnection.AutoSize = true;
            this.rdoConnection.Location = new System.Drawing.Point(153, 21);
            this.rdoConnection.Name = "rdoConnection";
            this.rdoConnection.Size = new System.Drawing.Size(103, 16);
            this.rdoConnection.TabIndex = 1;
            this.rdoConnection.Text = "일반 연계 해석";
            this.rdoConnection.UseVisualStyleBackColor = true;
            this.rdoConnection.Click += new System.EventHandler(this.OnClickedRdoAnalType);
            // 
            // rdoLiquefaction
            // 
            this.rdoLiquefaction.AutoSize = true;
            this.rdoLiquefaction.Checked = true;
            this.rdoLiquefaction.Location = new System.Drawing.Point(7, 21);
            this.rdoLiquefaction.Name = "rdoLiquefaction";
            this.rdoLiquefaction.Size = new System.Drawing.Size(87, 16);
            this.rdoLiquefaction.TabIndex = 0;
            this.rdoLiquefaction.TabStop = true;
            this.rdoLiquefaction.Text = "액상화 해석";
            this.rdoLiquefaction.UseVisualStyleBackColor = true;
            this.rdoLiquefaction.Click += new System.EventHandler(this.OnClickedRdoAnalType);
            // 
            // grpRestartAnalCase1
            // 
            this.grpRestartAnalCase1.Controls.Add(this.chkInitDisp1);
            this.grpRestartAnalCase1.Controls.Add(this.chkRestart1);
            this.grpRestartAnalCase1.Controls.Add(this.cmbDynAcas1);
            this.grpRestartAnalCase1.Controls.Add(this.cmbStcAcas1);
            this.grpRestartAnalCase1.Controls.Add(this.rdoDyna1);
            this.grpRestartAnalCase1.Controls.Add(this.rdoStatic1);
            this.grpRestartAnalCase1.Location = new System.Drawing.Point(274, 199);
            this.grpRestartAnalCase1.Name = "grpRestartAnalCase1";
            this.grpRestartAnalCase1.Size = new System.Drawing.Size(313, 89);
            this.grpRestartAnalCase1.TabIndex = 5;
            this.grpRestartAnalCase1.TabStop = false;
            // 
            // chkInitDisp1
            // 
            this.chkInitDisp1.AutoSize = true;
            this.chkInitDisp1.Checked = true;
            this.chkInitDisp1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkInitDisp1.Location = new System.Drawing.Point(153, 14);
            this.chkInitDisp1.Name = "chkInitDisp1";
            this.chkInitDisp1.Size = new System.Drawing.Size(120, 16);
            this.chkInitDisp1.TabIndex = 1;
            this.chkInitDisp1.Text = "변위, 시각 초기화";
            this.chkInitDisp1.UseVisualStyleBackColor = true;
            // 
            // chkRestart1
            // 
            this.chkRestart1.AutoSize = true;
            this.chkRestart1.Location = new System.Drawing.Point(7, -1);
            this.chkRestart1.Name = "chkRestart1";
            this.chkRestart1.Size = new System.Drawing.Size(134, 16);
            this.chkRestart1.TabIndex = 0;
            this.chkRestart1.Text = "재시작 해석케이스 1";
            this.chkRestart1.UseVisualStyleBackColor = true;
            this.chkRestart1.Click += new System.EventHandler(this.OnClickedChkRestart1);
            // 
            // cmbDynAcas1
            // 
            this.cmbDynAcas1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDynAcas1.FormattingEnabled = true;
            this.cmbDynAcas1.IsMeasuring = true;
            this.cmbDynAcas1.Location = new System.Drawing.Point(153, 62);
            this.cmbDynAcas1.Name = "cmbDynAcas1";
            this.cmbDynAcas1.Size = new System.Drawing.Size(154, 20);
            this.cmbDynAcas1.TabIndex = 6;
            // 
            // cmbStcAcas1
            // 
            this.cmbStcAcas1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStcAcas1.FormattingEnabled = true;
            this.cmbStcAcas1.IsMeasuring = true;
            this.cmbStcAcas1.Location = new System.Drawing.Point(153, 36);
            this.cmbStcAcas1.Name = "cmbStcAcas1";
            this.cmbStcAcas1.Size = new System.Drawing.Size(154, 20);
            this.cmbStcAcas1.TabIndex = 5;
            // 
            // rdoDyna1
            // 
            this.rdoDyna1.AutoSize = true;
            this.rdoDyna1.Location = new System.Drawing.Point(7, 64);
            this.rdoDyna1.Name = "rdoDyna1";
            this.rdoDyna1.Size = new System.Drawing.Size(125, 16);
            this.rdoDyna1.TabIndex = 3;
            this.rdoDyna1.Text = "지반응답/동적해석";
            this.rdoDyna1.UseVisualStyleBackColor = true;
            this.rdoDyna1.Click += new System.EventHandler(this.OnClickedRdoRestart1);
            // 
            // rdoStatic1
            // 
            this.rdoStatic1.AutoSize = true;
            this.rdoStatic1.Checked = true;
            this.rdoStatic1.Location = new System.Drawing.Point(7, 40);
            this.rdoStatic1.Name = "rdoStatic1";
            this.rdoStatic1.Size = new System.Drawing.Size(125, 16);
            this.rdoStatic1.TabIndex = 2;
            this.rdoStatic1.TabStop = true;
            this.rdoStatic1.Text = "초기자중/정적해석";
            this.rdoStatic1.UseVisualStyleBackColor = true;
            this.rdoStatic1.Click += new System.EventHandler(this.OnClickedRdoRestart1);
            // 
            // grpRestartAnalCase2
            // 
            this.grpRestartAnalCase2.Controls.Add(this.chkInitDisp2);
            this.grpRestartAnalCase2.Controls.Add(this.chkRestart2);
            this.grpRestartAnalCase2.Controls.Add(this.cmbDynAcas2);
            this.grpRestartAnalCase2.Controls.Add(this.cmbStcAcas2);
            this.grpRestartAnalCase2.Controls.Add(this.rdoDyna2);
            this.grpRestartAnalCase2.Controls.Add(this.rdoStatic2);
            this.grpRestartAnalCase2.Location = new System.Drawing.Point(274, 294);
            this.grpRestartAnalCase2.Name = "grpRestartAnalCase2";
            this.grpRestartAnalCase2.Size = new System.Drawing.Size(313, 90);
            this.grpRestartAnalCase2.TabIndex = 6;
            this.grpRestartAnalCase2.TabStop = false;
            // 
            // chkInitDisp2
            // 
            this.chkInitDisp2.AutoSize = true;
            this.chkInitDisp2.Checked = true;
            this.chkInitDisp2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkInitDisp2.Location = new System.Drawing.Point(153, 15);
            this.chkInitDisp2.Name = "chkInitDisp2";
            this.chkInitDisp2.Size = new System.Drawing.Size(120, 16);
            this.chkInitDisp2.TabIndex = 1;
            this.chkInitDisp2.Text = "변위, 시각 초기화";
            this.chkInitDisp2.UseVisualStyleBackColor = true;
            // 
            // chkRestart2
            // 
            this.chkRestart2.AutoSize = true;
            this.chkRestart2.Location = new System.Drawing.Point(7, 1);
            this.chkRestart2.Name = "chkRestart2";
            this.chkRestart2.Size = new System.Drawing.Size(134, 16);
            this.chkRestart2.TabIndex = 0;
            this.chkRestart2.Text = "재시작 해석케이스 2";
            this.chkRestart2.UseVisualStyleBackColor = true;
            this.chkRestart2.Click += new System.EventHandler(this.OnClickedChkRestart2);
            // 
            // cmbDynAcas2
            // 
            this.cmbDynAcas2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDynAcas2.FormattingEnabled = true;
            this.cmbDynAcas2.IsMeasuring = true;
            this.cmbDynAcas2.Location = new System.Drawing.Point(153, 63);
            this.cmbDynAcas2.Name = "cmbDynAcas2";
            this.cmbDynAcas2.Size = new System.Drawing.Size(154, 20);
            this.cmbDynAcas2.TabIndex = 6;
            // 
            // cmbStcAcas2
            // 
            this.cmbStcAcas2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStcAcas2.FormattingEnabled = true;
            this.cmbStcAcas2.IsMeasuring = true;
            this.cmbStcAcas2.Location = new System.Drawing.Point(153, 37);
            this.cmbStcAcas2.Name = "cmbStcAcas2";
            this.cmbStcAcas2.Size = new System.Drawing.Size(154, 20);
            this.cmbStcAcas2.TabIndex = 5;
            // 
            // rdoDyna2
            // 
            this.rdoDyna2.AutoSize = true;
            this.rdoDyna2.Location = new System.Drawing.Point(7, 65);
            this.rdoDyna2.Name = "rdoDyna2";
            this.rdoDyna2.Size = new System.Drawing.Size(125, 16);
            this.rdoDyna2.TabIndex = 3;
            this.rdoDyna2.Text = "지반응답/동적해석";
            this.rdoDyna2.UseVisualStyleBackColor = true;
            this.rdoDyna2.Click += new System.EventHandler(this.OnClickedRdoRestart2);
            // 
            // rdoStatic2
            // 
            this.rdoStatic2.AutoSize = true;
            this.rdoStatic2.Checked = true;
            this.rdoStatic2.Location = new System.Drawing.Point(7, 41);
            this.rdoStatic2.Name = "rdoStatic2";
            this.rdoStatic2.Size = new System.Drawing.Size(125, 16);
            this.rdoStatic2.TabIndex = 2;
            this.rdoStatic2.TabStop = true;
            this.rdoStatic2.Text = "초기자중/정적해석";
            this.rdoStatic2.UseVisualStyleBackColor = true;
            this.rdoStatic2.Click += new System.EventHandler(this.OnClickedRdoRestart2);
            // 
            // grpRestartAnalCase3
            // 
            this.grpRestartAnalCase3.Controls.Add(this.chkInitDisp3);
            this.grpRestartAnalCase3.Controls.Add(this.chkRestart3);
            this.grpRestartAnalCase3.Controls.Add(this.cmbDynAcas3);
            this.grpRestartAnalCase3.Controls.Add(this.cmbStcAcas3);
            this.grpRestartAnalCase3.Controls.Add(this.rdoDyna3);
            this.grpRestartAnalCase3.Controls.Add(this.rdoStatic3);
            this.grpRestartAnalCase3.Location = new System.Drawing.Point(274, 390);
            this.grpRestartAnalCase3.Name = "grpRestartAnalCase3";
            this.grpRestartAnalCase3.Size = new System.Drawing.Size(313, 89);
            this.grpRestartAnalCase3.TabIndex = 7;
            this.grpRestartAnalCase3.TabStop = false;
            // 
            // chkInitDisp3
            // 
            this.chkInitDisp3.AutoSize = true;
            this.chkInitDisp3.Checked = true;
            this.chkInitDisp3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkInitDisp3.Location = new System.Drawing.Point(153, 14);
            this.chkInitDisp3.Name = "chkInitDisp3";
            this.chkInitDisp3.Size = new System.Drawing.Size(120, 16);
            this.chkInitDisp3.TabIndex = 1;
            this.chkInitDisp3.Text = "변위, 시각 초기화";
            this.chkInitDisp3.UseVisualStyleBackColor = true;
            // 
            // chkRestart3
            // 
            this.chkRestart3.AutoSize = true;
            this.chkRestart3.Location = new System.Drawing.Point(7, 0);
            this.chkRestart3.Name = "chkRestart3";
            this.chkRestart3.Size = new System.Drawing.Size(134, 16);
            this.chkRestart3.TabIndex = 0;
            this.chkRestart3.Text = "재시작 해석케이스 3";
            this.chkRestart3.UseVisualStyleBackColor = true;
            this.chkRestart3.Click += new System.EventHandler(this.OnClickedChkRestart3);
            // 
            // cmbDynAcas3
            // 
            this.cmbDynAcas3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDynAcas3.FormattingEnabled = true;
            this.cmbDynAcas3.IsMeasuring = true;
            this.cmbDynAcas3.Location = new System.Drawing.Point(153, 62);
            this.cmbDynAcas3.Name = "cmbDynAcas3";
            this.cmbDynAcas3.Size = new System.Drawing.Size(154, 20);
            this.cmbDynAcas3.TabIndex = 6;
            // 
            // cmbStcAcas3
            // 
            this.cmbStcAcas3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStcAcas3.FormattingEnabled = true;
            this.cmbStcAcas3.IsMeasuring = true;
            this.cmbStcAcas3.Location = new System.Drawing.Point(153, 36);
            this.cmbStcAcas3.Name = "cmbStcAcas3";
            this.cmbStcAcas3.Size = new System.Drawing.Size(154, 20);
            this.cmbStcAcas3.TabIndex = 5;
            // 
            // rdoDyna3
            // 
            this.rdoDyna3.AutoSize = true;
            this.rdoDyna3.Location = new System.Drawing.Point(7, 64);
            this.rdoDyna3.Name = "rdoDyna3";
            this.rdoDyna3.Size = new System.Drawing.Size(125, 16);
            this.rdoDyna3.TabIndex = 3;
            this.rdoDyna3.Text = "지반응답/동적해석";
            this.rdoDyna3.UseVisualStyleBackColor = true;
            this.rdoDyna3.Click += new System.EventHandler(this.OnClickedRdoRestart3);
            // 
            // rdoStatic3
            // 
            this.rdoStatic3.AutoSize = true;
            this.rdoStatic3.Checked = true;
            this.rdoStatic3.Location = new System.Drawing.Point(7, 40);
            this.rdoStatic3.Name = "rdoStatic3";
            this.rdoStatic3.Size = new System.Drawing.Size(125, 16);
            this.rdoStatic3.TabIndex = 2;
            this.rdoStatic3.TabStop = true;
            this.rdoStatic3.Text = "초기자중/정적해석";
            this.rdoStatic3.UseVisualStyleBackColor = true;
            this.rdoStatic3.Click += new System.EventHandler(this.OnClickedRdoRestart3);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(513, 488);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(74, 23);
            this.btnClose.TabIndex = 13;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.OnClickedBtnClose);
            // 
            // picGuide
            // 
            this.picGuide.BackColor = System.Drawing.Color.White;
            this.picGuide.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picGuide.Image = global::CymeVio.Properties.Resources.aset_guide1;
            this.picGuide.Location = new System.Drawing.Point(13, 198);
            this.picGuide.Name = "picGuide";
            this.picGuide.Size = new System.Drawing.Size(255, 281);
            this.picGuide.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picGuide.TabIndex = 12;
            this.picGuide.TabStop = false;
            // 
            // btnAnaysis
            // 
            this.btnAnaysis.Image = global::CymeVio.Properties.Resources.Analysis_16;
            this.btnAnaysis.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAnaysis.Location = new System.Drawing.Point(13, 487);
            this.btnAnaysis.Name = "btnAnaysis";
            this.btnAnaysis.Size = new System.Drawing.Size(128, 23);
            this.btnAnaysis.TabIndex = 11;
            this.btnAnaysis.Text = "해석실행";
            this.btnAnaysis.UseVisualStyleBackColor = true;
            this.btnAnaysis.Click += new System.EventHandler(this.OnClickedBtnAnalysis);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "";
            this.columnHeader3.Width = 24;
            // 
            // btnExport
            // 
            this.btnExport.Image = global::CymeVio.Properties.Resources.save_16;
            this.btnExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExport.Location = new System.Drawing.Point(147, 487);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(120, 23);
            this.btnExport.TabIndex = 12;
            this.btnExport.Text = "파일출력";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.OnClickedBtnExport);
            // 
            // FlipAnalSetForm
            // 
            this.AcceptButton = this.btnAdd;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(602, 521);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnAnaysis);
            this.Controls.Add(this.picGuide);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.grpRestartAnalCase3);
            this.Controls.Add(this.grpRestartAnalCase2);
            this.Controls.Add(this.grpRestartAnalCase1);
            this.Controls.Add(this.grpAnalType);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.grpAnalCase);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.lstAset);
            this.Name = "FlipAnalSetForm";
            this.Text = "해석세트 정의 및 실행";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.grpAnalCase.ResumeLayout(false);
            this.grpAnalCase.PerformLayout();
            this.grpAnalType.ResumeLayout(false);
            this.grpAnalType.PerformLayout();
            this.grpRestartAnalCase1.ResumeLayout(false);
            this.grpRestartAnalCase1.PerformLayout();
            this.grpRestartAnalCase2.ResumeLayout(false);
            this.grpRestartAnalCase2.PerformLayout();
            this.grpRestartAnalCase3.ResumeLayout(false);
            this.grpRestartAnalCase3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picGuide)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #endregion //Windows Form Designer generated code
    }
}
