/*
 * Shows the document's load sets in two grid views that can be swapped, and keeps both in step
 * with database changes. On construction it reads every load-set key through the document's
 * DBAdapter. Sets whose nCase is D_LSET_CASE_NONE are treated as basic sets: they fill the normal
 * form's load-set combo list and become spreadsheet columns. Every other set becomes a grid row in
 * both forms. Once the window handle exists the dialog registers for notifications, and
 * notifyUpdate replays the buffered add, modify and delete commands into each form unless that
 * form class's static IgnoreNotify flag is set. The static column-name dictionary is shared state
 * and is cleared both on spreadsheet setup and on close.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

using GTS2D_adp;
using MLib;

using gdbAdapter;
using Syncfusion.Windows.Forms.Grid;

namespace CymeVio
{
    /// <summary>
    /// Hosts one of two child forms inside tabPage1 and receives database update notifications
    /// through DBUpdateConnector.
    /// </summary>
    public class CombinedLoadSet_CH : SFormBase, DBUpdateConnector
    {
        #region STATIC FIELD

        /// <summary>
        /// The index is a load set's nType. The type combo stores index i as its value, and
        /// ConvertSpreadSheetColName reads this array by nType, so nType must lie in 0..28 or that
        /// lookup throws.
        /// </summary>
        public static readonly string[] ASTR_LSET_TYPES =
        {   //  lset의 종류
            "-",       //  0 : 구분 못함
            "DL",      //  1 : 고정하중
            "RL",      //  2 : 활하중
            "EV",      //  3 : 수직지진하중
            "EH",      //  4 : 수평지진하중
            "E",       //  5 : 지진하중
            "WP",      //  6 : 풍하중
            "T+",      //  7 : 온도하중 (+)
            "T-",      //  8 : 온도하중 (-)
            "TPG+",    //  9 : 일사하중 (+)
            "TPG-",    // 10 : 일사하중 (-)
            "SH",      // 11 : 활하중 경감계수
            "EI",      // 12 : (충돌)지진하중
            "ES",      // 13 : EQ Soil 지진하중
            "SW",      // 14 : 자중
            "RP",      // 15 : 기설구조물 하중
            "EP",      // 16 : 기설구조물 지진하중
            "HVL",     // 17 : Heavy Vehicle 하중
            "TLL",     // 18 : TANDEM 하중
            "AFP",     // 19 : AFP 하중
            "CL",      // 20 : 차량하중(차선)
            "TE",      // 21 : 온도차에 의한 등간격하중
            "EE",      // 22 : Elastic Effect : 잔류응력에 의한 하중
            "RI",      // 23 : Restrained Internal Load : 구속 유도하중(탄성 후  지지상태 변화)
            "SE",      // 24 : Soil Effect
            "FF",      // 25 : 고정하중(L/C 화면에서 FF처럼 입력)
            "IWP",     // 26 : 내부풍하중
            "EWP",     // 27 : 외부풍하중
            "GP"       // 28 : 거동확인하중
        };
        /// <summary>
        /// Load sets whose nCase equals this value go to the combo list and spreadsheet columns;
        /// any other nCase is shown as a row.
        /// </summary>
        public static readonly uint D_LSET_CASE_NONE = 0;

        /// <summary>
        /// These strings are used as DataTable column names and as the names passed to
        /// GetInternalColumnStyleInfo.
        /// </summary>
        public static readonly string STR_KEY = "Key";
        public static readonly string STR_LOAD_SET = TM._LS("IDS_LOAD_SET");
        public static readonly string STR_TYPE = TM._LS("IDS_KIND");
        public static readonly string STR_FACTOR = TM._LS("IDS_FACTOR");

        /// <summary>
        /// Maps a load-set key, as a decimal string, to a header of the form name, newline,
        /// bracketed type. It is static and therefore shared by every instance, and Dictionary.Add
        /// throws on a repeated key, which is why it is cleared before it is filled.
        /// </summary>
        public static Dictionary<string, string> DicSpreadSheetColName = new Dictionary<string, string>();

        #endregion

        /// <summary>
        /// Source of the load-set combo column. Its primary key on Key is what lets Rows.Find and
        /// Rows.Contains look up a load set by its key.
        /// </summary>
        private DataTable _dtCellTypeLoadSet;

        /// <summary>
        /// Both child forms are created up front and both receive every update, even though
        /// tabPage1 hosts only one of them at a time.
        /// </summary>
        private CombinedLoadSetNormalForm       _NormalForm       = new CombinedLoadSetNormalForm(3u);
        private CombinedLoadSetSpreadSheetForm  _SpreadSheetForm  = new CombinedLoadSetSpreadSheetForm(3u);

        private TableForm _currentTableForm;

        /// <summary>
        /// Margins added to the hosted form's size to get the window size; for example, a 500×300
        /// form gives a 547×415 window.
        /// </summary>
        private readonly int _width_add = 47;
        private readonly int _height_add = 115;

        private string STR_NEW_LINE = "\n";
        private string STR_OPEN     = "[";
        private string STR_CLOSE    = "]";

        /// <summary>
        /// When true, notifyUpdate drops every buffered update.
        /// </summary>
        private bool _ignoreNotify;
        /// <summary>
        /// Counts LSET_MFD commands that have not yet been matched by an LSET_MFS. Each MFS is
        /// applied only while this count is above zero.
        /// </summary>
        private int _mfsCount;

        private System.ComponentModel.IContainer components;
        private Button btnDesignCode;
        private Button btnDlgType;
        private Button btnClose;
        private TabControl tabControl1;
        private TabPage tabPage1;

        /// <summary>
        /// InitializeComponent must run first because ApplyLanguage and SetTableForm use the
        /// controls it creates. SetTableForm runs last so the window is sized to the normal form
        /// once that form has been filled.
        /// </summary>
        public CombinedLoadSet_CH()
        {
            InitializeComponent();

            InitCtrl();
            ApplyLanguage();

            InitializeTable();

            SetTableForm(TableForm.Normal);
        }

        private void InitCtrl()
        {

        }

        /// <summary>
        /// Replaces the designer's fixed texts with localized ones. The view button names the
        /// spreadsheet view because the dialog opens on the normal view.
        /// </summary>
        protected override void ApplyLanguage()
        {
            tabPage1.Text = TM._LS("IDS_CMD_COMBLSET_BSLM");

            btnDesignCode.Text = TM._LS("IDS_CMD_COMBLSET_DESIGN_CODE") + " ...";

            btnDlgType.Text = TM._LS("IDS_CMD_COMBLSET_SPREAD_TYPE");

            btnClose.Text = TM._LS("IDS_CLOSE");

            Text = TM._LS("IDS_CMD_COMBLSET");
        }

        private void InitializeTable()
        {
            InitializeNormalTable();
            InitializeSpreadSheetTable();
        }

        #region [General] Initialize Table
        /// <summary>
        /// Sets up the two combo column styles, then loads the rows and calls
        /// _NormalForm.Initialize.
        /// </summary>
        private void InitializeNormalTable()
        {
            InitializeCellTypeLoadSet();
            InitializeCellTypeType();

            InitializeNormalTableData();
        }

        /// <summary>
        /// The combo's source table starts empty and AddLsetNoneToNF fills it, so the cell shows a
        /// basic set's name while storing its key. ExclusiveChoiceList limits entries to that list.
        /// </summary>
        private void InitializeCellTypeLoadSet()
        {
            _dtCellTypeLoadSet = new DataTable();
            DataColumn dtcID = _dtCellTypeLoadSet.Columns.Add(STR_KEY, typeof(uint));
            _dtCellTypeLoadSet.PrimaryKey = new DataColumn[] { dtcID };
            _dtCellTypeLoadSet.Columns.Add(STR_LOAD_SET, typeof(string));

            GridStyleInfo styleType = _NormalForm.GridManagerComFactor.GetInternalColumnStyleInfo(STR_LOAD_SET);
            styleType.DataSource = _dtCellTypeLoadSet;
            styleType.CellType = GridCellTypeName.ComboBox;
            styleType.ExclusiveChoiceList = true;

            styleType.ValueMember = STR_KEY;
            styleType.DisplayMember = STR_LOAD_SET;
        }

        /// <summary>
        /// The type column is for display only: it is disabled, greyed, and filled with keys 0..28,
        /// each mapped to the label at that index of ASTR_LSET_TYPES.
        /// </summary>
        private void InitializeCellTypeType()
        {
            DataTable dt = new DataTable();
            DataColumn dtcID = dt.Columns.Add(STR_KEY, typeof(uint));
            dt.PrimaryKey = new DataColumn[] { dtcID };
            dt.Columns.Add(STR_TYPE, typeof(string));

            GridStyleInfo styleType = _NormalForm.GridManagerComFactor.GetInternalColumnStyleInfo(STR_TYPE);
            styleType.DataSource = dt;
            styleType.CellType = GridCellTypeName.ComboBox;
            styleType.ExclusiveChoiceList = true;
            styleType.DropDownStyle = GridDropDownStyle.Exclusive;
            styleType.ShowButtons = GridShowButtons.Show;

            styleType.ValueMember = STR_KEY;
            styleType.DisplayMember = STR_TYPE;

            styleType.Enabled = false;
            styleType.BackColor = Color.LightGray;

            for (uint i = 0; i < ASTR_LSET_TYPES.Length; i++)
            {
                DataRow dr = dt.NewRow();

                dr[STR_KEY] = i;
                dr[STR_TYPE] = ASTR_LSET_TYPES[i];

                dt.Rows.Add(dr);
            }
        }

        /// <summary>
        /// If the database is not connected, this returns without calling _NormalForm.Initialize. A
        /// key whose GetLset fails is skipped.
        /// </summary>
        private void InitializeNormalTableData()
        {
            DBAdapter dba = DBAdapter.GetDocPoint();
            if (!dba.isConnectDB()) return;

            uint[] anLsetKey;
            dba.loadAdapter.GetLsetKeyList(out anLsetKey);
            T_LSET_CS tLset = new T_LSET_CS();
            foreach (uint nKey in anLsetKey)
            {
                if (dba.loadAdapter.GetLset(nKey, tLset))
                {
                    if (tLset.nCase == D_LSET_CASE_NONE)
                    {
                        AddLsetNoneToNF(nKey, tLset);
                    }
                    else
                    {
                        AddLsetFactor(nKey, tLset);
                    }
                }
            }

            _NormalForm.Initialize();
        }
        #endregion

        #region [SpreadSheet] Initialize Table
        private void InitializeSpreadSheetTable()
        {
            InitializeSpreadSheetTableCol();
            InitializeSpreadSheetTableRow();
        }

        /// <summary>
        /// The clear happens before the connection check, so a stale dictionary from an earlier
        /// dialog is emptied even when nothing is loaded.
        /// </summary>
        private void InitializeSpreadSheetTableCol()
        {
            DicSpreadSheetColName.Clear();

            DBAdapter dba = DBAdapter.GetDocPoint();
            if (!dba.isConnectDB()) return;

            uint[] anLsetKey;
            dba.loadAdapter.GetLsetKeyList(out anLsetKey);
            T_LSET_CS tLset = new T_LSET_CS();
            foreach (uint nKey in anLsetKey)
            {
                if (dba.loadAdapter.GetLset(nKey, tLset))
                {
                    if (tLset.nCase == D_LSET_CASE_NONE)
                    {
                        AddLsetNoneToSSF(nKey, tLset);
                    }
                }
            }
        }

        /// <summary>
        /// Adds one spreadsheet row per combined set; InitializeSpreadSheetTable runs it after the
        /// columns for the basic sets have been created.
        /// </summary>
        private void InitializeSpreadSheetTableRow()
        {
            DBAdapter dba = DBAdapter.GetDocPoint();
            if (!dba.isConnectDB()) return;

            uint[] anLsetKey;
            dba.loadAdapter.GetLsetKeyList(out anLsetKey);
            T_LSET_CS tLset = new T_LSET_CS();
            foreach (uint nKey in anLsetKey)
            {
                if (dba.loadAdapter.GetLset(nKey, tLset))
                {
                    if (tLset.nCase != D_LSET_CASE_NONE)
                    {
                        _SpreadSheetForm.AddRowToGrid(nKey, tLset);
                    }
                }
            }
        }
        #endregion

        #region Notify Update


        /// <summary>
        /// Does nothing while the form is hidden or when the hint is not _BUFFER_AFTER. Otherwise
        /// it walks the adapter's buffered command and key arrays in order, and that order matters
        /// because an MFS counts only after its MFD.
        /// </summary>
        void DBUpdateConnector.notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            if (!Visible)
                return;

            if (lHint != D_UPDATE._BUFFER_AFTER || _ignoreNotify)
                return;


            DBAdapter dba = DBAdapter.GetDocPoint();

            int NCurrentBufferSize = dba.NCurrentBufferSize;
            if (NCurrentBufferSize < 1)
                return;

            for (int i = 0; i < NCurrentBufferSize; i++)
            {
                int cmd = dba.UpdateCommand[i];
                uint nKey = (uint)dba.UpdateKey[i];

                notifyUpdate(nKey, cmd);
            }
        }

        /// <summary>
        /// For example, a buffer of MFD then MFS raises the count to 1, applies the modify, and
        /// drops it back to 0. An MFS that arrives alone is ignored, and so are commands other than
        /// these four.
        /// </summary>
        private void notifyUpdate(uint key, int cmd)
        {
            if (cmd == D_CMD.LSET_ADD)
            {
                AddRowFromDB(key);
            }
            else if (cmd == D_CMD.LSET_MFD) // 행 단위로 Clear 하기 때문에 그 뒤에 Add 하고 Modify 오던지 혹은 End 들어옴
            {
                _mfsCount++;
            }
            else if (cmd == D_CMD.LSET_MFS) // Modify
            {
                if(_mfsCount > 0)
                {
                    ModifyRowFromDB(key);
                    _mfsCount--;
                }
                
            }
            else if (cmd == D_CMD.LSET_DEL)
            {
                DeleteRowFromDB(key);
            }
        }

        /// <summary>
        /// Reads the set again from the database instead of using data from the notification, so a
        /// failed read leaves both views unchanged. The set's current nCase decides whether it
        /// becomes a column and combo entry or a row.
        /// </summary>
        private void AddRowFromDB(uint nKey)
        {
            DBAdapter dba = DBAdapter.GetDocPoint();
            if (!dba.isConnectDB()) return;

            T_LSET_CS lsetData = new T_LSET_CS();
            if (!dba.loadAdapter.GetLset(nKey, lsetData)) return;

            if (lsetData.nCase == D_LSET_CASE_NONE)
            {
                if (!CombinedLoadSetSpreadSheetForm.IgnoreNotify)
                    AddLsetNoneToSSF(nKey, lsetData);

                if (!CombinedLoadSetNormalForm.IgnoreNotify)
                    AddLsetNoneToNF(nKey, lsetData);
            }
            else
            {
                if (!CombinedLoadSetSpreadSheetForm.IgnoreNotify)
                    AddLsetFacToSSF(nKey, lsetData);

                if (!CombinedLoadSetNormalForm.IgnoreNotify)
                    AddLsetFactor(nKey, lsetData);
            }

        }

        /// <summary>
        /// The kind of update is chosen by the set's nCase as it stands in the database now.
        /// </summary>
        private void ModifyRowFromDB(uint nKey)
        {
            DBAdapter dba = DBAdapter.GetDocPoint();
            if (!dba.isConnectDB()) return;

            T_LSET_CS lsetData = new T_LSET_CS();
            if (!dba.loadAdapter.GetLset(nKey, lsetData)) return;

            if (lsetData.nCase == D_LSET_CASE_NONE)
            {
                if (!CombinedLoadSetSpreadSheetForm.IgnoreNotify)
                    ModLsetNoneToSSF(nKey, lsetData);

                if (!CombinedLoadSetNormalForm.IgnoreNotify)
                    ModLsetNoneToNF(nKey, lsetData);
            }
            else
            {
                if (!CombinedLoadSetSpreadSheetForm.IgnoreNotify)
                    ModLsetFacToSSF(nKey, lsetData);

                if (!CombinedLoadSetNormalForm.IgnoreNotify)
                    ModLsetFacToNF(nKey, lsetData);
            }
        }

        /// <summary>
        /// No database read happens here because the set is already gone. Each helper decides from
        /// its own data whether the key was a basic set or a combined one.
        /// </summary>
        private void DeleteRowFromDB(uint nKey)
        {
            if (!CombinedLoadSetSpreadSheetForm.IgnoreNotify)
                DelLsetToSSF(nKey);

            if (!CombinedLoadSetNormalForm.IgnoreNotify)
                DelLsetToNF(nKey);
        }
        #endregion

        #region Data Control
        /// <summary>
        /// Add throws if the key already has a column name, so a repeated add for the same key
        /// fails here before the grid is touched.
        /// </summary>
        private void AddLsetNoneToSSF(uint nKey, T_LSET_CS lsetData)
        {
            DicSpreadSheetColName.Add(nKey.ToString(), ConvertSpreadSheetColName(lsetData));

            _SpreadSheetForm.AddColumnToGrid(nKey, lsetData);
        }

        /// <summary>
        /// Because Key is the primary key, adding a key that is already present throws a
        /// ConstraintException.
        /// </summary>
        private void AddLsetNoneToNF(uint nKey, T_LSET_CS lsetData)
        {
            DataRow dr = _dtCellTypeLoadSet.NewRow();

            dr[STR_KEY] = nKey;
            dr[STR_LOAD_SET] = lsetData.strName;

            _dtCellTypeLoadSet.Rows.Add(dr);
        }

        private void AddLsetFacToSSF(uint nKey, T_LSET_CS lsetData)
        {
            _SpreadSheetForm.AddRowToGrid(nKey, lsetData);
        }

        private void AddLsetFactor(uint nKey, T_LSET_CS lsetData)
        {
            _NormalForm.AddRowToGrid(nKey, lsetData);
        }

        /// <summary>
        /// Only the dictionary header text changes. A key that has no entry is ignored.
        /// </summary>
        private void ModLsetNoneToSSF(uint nKey, T_LSET_CS lsetData)
        {
            if (!DicSpreadSheetColName.ContainsKey(nKey.ToString()))
                return;

            DicSpreadSheetColName[nKey.ToString()] = ConvertSpreadSheetColName(lsetData);
        }

        /// <summary>
        /// A key that is not in the lookup table is ignored, and only the name is updated.
        /// </summary>
        private void ModLsetNoneToNF(uint nKey, T_LSET_CS lsetData)
        {
            DataRow dr = _dtCellTypeLoadSet.Rows.Find(nKey);
            if (dr == null)
                return;
            dr[STR_LOAD_SET] = lsetData.strName;
        }

        private void ModLsetFacToSSF(uint nKey, T_LSET_CS lsetData)
        {
            _SpreadSheetForm.ModRowOnGrid(nKey, lsetData);
        }

        private void ModLsetFacToNF(uint nKey, T_LSET_CS lsetData)
        {
            _NormalForm.ModRowOnGrid(nKey, lsetData);
        }

        /// <summary>
        /// A key found in the dictionary was a column, so both the column and its entry are
        /// removed. Any other key is passed on as a row deletion.
        /// </summary>
        private void DelLsetToSSF(uint nKey)
        {
            if (DicSpreadSheetColName.ContainsKey(nKey.ToString()))
            {
                _SpreadSheetForm.DelColumnFromGrid(nKey);
                DicSpreadSheetColName.Remove(nKey.ToString());
            }
            else
            {
                _SpreadSheetForm.DelRowFromGrid(nKey);
            }
        }

        /// <summary>
        /// Decides between a combo-list row and a grid row the same way, using the lookup table's
        /// primary key.
        /// </summary>
        private void DelLsetToNF(uint nKey)
        {
            if (_dtCellTypeLoadSet.Rows.Contains(nKey))
            {
                DataRow dr = _dtCellTypeLoadSet.Rows.Find(nKey);
                _dtCellTypeLoadSet.Rows.Remove(dr);
            }
            else
            {
                _NormalForm.DelRowFromGrid(nKey);
            }
        }
        #endregion

        /// <summary>
        /// Controls.Clear detaches the current child form without disposing it, so switching back
        /// and forth reuses the same two instances.
        /// </summary>
        private void SetTableForm(TableForm form)
        {
            _currentTableForm = form;

            if (_currentTableForm == TableForm.Normal)
            {
                tabPage1.Controls.Clear();
                tabPage1.Controls.Add(_NormalForm);

                Width = _NormalForm.Width + _width_add;
                Height = _NormalForm.Height + _height_add;
            }
            else
            {
                tabPage1.Controls.Clear();
                tabPage1.Controls.Add(_SpreadSheetForm);

                Width = _SpreadSheetForm.Width + _width_add;
                Height = _SpreadSheetForm.Height + _height_add;
            }
        }

        /// <summary>
        /// After a switch, the button label names the view the next click will open.
        /// </summary>
        private void ToggleTableForm()
        {
            if (_currentTableForm == TableForm.Normal)
            {
                SetTableForm(TableForm.SpreadSheet);
                btnDlgType.Text = TM._LS("IDS_CMD_COMBLSET_NORMAL_TYPE");
            }
            else
            {
                SetTableForm(TableForm.Normal);
                btnDlgType.Text = TM._LS("IDS_CMD_COMBLSET_SPREAD_TYPE");
            }
        }

        /// <summary>
        /// For example, a set named "Dead" with nType 1 gives "Dead", a newline, then "[DL]".
        /// </summary>
        private string ConvertSpreadSheetColName(T_LSET_CS lsetData)
        {
            return lsetData.strName + STR_NEW_LINE + STR_OPEN + ASTR_LSET_TYPES[lsetData.nType] + STR_CLOSE;
        }

        #region STATIC

        #region Message Function

        /// <summary>
        /// Formats the localized text with dataName and shows it in a message box captioned with
        /// the product name, as the three helpers below also do.
        /// </summary>
        public static void EmptyDataErrorMessage(string dataName)
        {
            MessageBox.Show(string.Format(TM._LS("IDS_ERROR_EMPTY_"), dataName), DBAdapter.GetProductName());
        }

        public static void DBUpdateErrorMessage()
        {
            MessageBox.Show(TM._LS("IDS_CMD_COMBLSET_ERR_DB"), DBAdapter.GetProductName());
        }

        public static void EmptyFactorErrorMessage()
        {
            MessageBox.Show(TM._LS("IDS_CMD_COMBLSET_ERR_ONE_MORE"), DBAdapter.GetProductName());
        }

        public static void DeleteErrorMessage()
        {
            MessageBox.Show(TM._LS("IDS_CMD_COMBLSET_ERR_DEL"), DBAdapter.GetProductName());
        }

        #endregion
        #endregion

        private void InitializeLComType1()
        {
            DBAdapter dba = DBAdapter.GetDocPoint();
            if (!dba.isConnectDB()) return;

            T_LCOM_BASE_CS lcomData = new T_LCOM_BASE_CS();
        }

        /// <summary>
        /// The design-code button is enabled only when the current design module is 1. If
        /// GetCurProjModule fails, the button keeps its designer state.
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e)
        {
            var DBAdapter = GTS2D_adp.DBAdapter.GetDocPoint();
            uint nDesMod = 0;
            uint nAppMo = 0;
            if (!DBAdapter.mainAdapter.GetCurProjModule(ref nDesMod, ref nAppMo)) return;

            if (nDesMod == 1)
            {
                btnDesignCode.Enabled = true;
            }
            else
                btnDesignCode.Enabled = false;
        }

        /// <summary>
        /// Registration is tied to the window handle's lifetime, so notifications stop once the
        /// handle is destroyed.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            NotifyCtrl.connect(this);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            NotifyCtrl.disconnect(this);
        }

        /// <summary>
        /// Opens the design-code dialog modally over this form and disposes it when it closes.
        /// </summary>
        private void btnDesignCode_Click(object sender, EventArgs e)
        {
            using (CombinedLoadSetDesignCode_CH _dlg = new CombinedLoadSetDesignCode_CH())
            {
                _dlg.SetInitPos(MFormBaseInitPos.Bottom);
                _dlg.ShowDialog(this);
            }
        }

        private void btnDlgType_Click(object sender, EventArgs e)
        {
            ToggleTableForm();
        }

        /// <summary>
        /// Empties the shared static dictionary so the next instance starts clean.
        /// </summary>
        private void CombinedLoadSet_FormClosed(object sender, FormClosedEventArgs e)
        {
            DicSpreadSheetColName.Clear();
        }

        /// <summary>
        /// Forwards the help request to the main form only when the database is connected and a
        /// main form exists.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter dba = DBAdapter.GetDocPoint();

            if (dba.isConnectDB())
            {
                FormMainBase formMain = dba.CtrlManager.FormMain;
                if (formMain != null)
                {
                    formMain.ExecuteOnlineHelp(sender, hlpevent);
                }
            }
        }

        /// <summary>
        /// Both child forms are disposed explicitly because whichever form is not hosted in
        /// tabPage1 is not reached through the control tree.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                _NormalForm.Dispose();
                _SpreadSheetForm.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls. Their texts are replaced by ApplyLanguage. btnClose has no click
        /// handler; its DialogResult of Cancel closes the dialog when it is shown modally.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnDesignCode = new Button();
            this.btnDlgType = new Button();
            this.btnClose = new Button();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnDesignCode
            // 
            this.btnDesignCode.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnDesignCode.Location = new Point(13, 412);
            this.btnDesignCode.Name = "btnDesignCode";
            this.btnDesignCode.Size = new Size(285, 23);
            this.btnDesignCode.TabIndex = 1;
            this.btnDesignCode.Text = "설계코드에 의한 조합하중세트 생성 ...";
            this.btnDesignCode.UseVisualStyleBackColor = true;
            this.btnDesignCode.Click += new EventHandler(this.btnDesignCode_Click);
            // 
            // btnDlgType
            // 
            this.btnDlgType.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnDlgType.Location = new Point(305, 412);
            this.btnDlgType.Name = "btnDlgType";
            this.btnDlgType.Size = new Size(168, 23);
            this.btnDlgType.TabIndex = 2;
            this.btnDlgType.Text = "스프레드 쉬트 형식";
            this.btnDlgType.UseVisualStyleBackColor = true;
            this.btnDlgType.Click += new EventHandler(this.btnDlgType_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(479, 412);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new Point(13, 13);
            this.tabControl1.Margin = new Padding(0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(541, 393);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = SystemColors.Window;
            this.tabPage1.Location = new Point(4, 22);
            this.tabPage1.Margin = new Padding(0);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new Size(533, 367);
            this.tabPage1.TabIndex = 1;
            this.tabPage1.Text = "기본조합";
            // 
            // CombinedLoadSet_CH
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(561, 442);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDlgType);
            this.Controls.Add(this.btnDesignCode);
            this.Controls.Add(this.tabControl1);
            this.Name = "CombinedLoadSet_CH";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "조합하중세트 생성";
            this.Load += new EventHandler(this.OnLoadForm);
            this.FormClosed += new FormClosedEventHandler(this.CombinedLoadSet_FormClosed);
            this.HelpRequested += new HelpEventHandler(this.OnHelpRequested);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
