/*
 * Shows the combined load set dialog, which displays load sets read through A.DBAdapter in four
 * child views: a normal view and a spreadsheet view for the factored sets (case 1) and the same
 * pair for the unfactored sets (case 2). Two of the four views fill the two tabs at a time. The
 * constructor loads everything once: basic sets (case 0) become combo choices in the normal views
 * and columns in the spreadsheet views, while combined sets become rows. After that, database
 * notifications arriving through DBUpdateConnector are re-read by key and routed to add, modify or
 * delete helpers for each view. The static DicSpreadSheetColName keeps spreadsheet header text by
 * key and is emptied when the form closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

using N = gdbAdapter;
using A = GTS2D_adp;
using MLib;

namespace CymeVio
{
    public class CombinedLoadSet : GTS2D_adp.SFormBase, GTS2D_adp.DBUpdateConnector
    {
        #region Constant

        /// <summary>
        /// Indexed both by the combo key built in InitializeCellTypeType and by T_LSET_CS.nType in
        /// ConvertSpreadSheetColName, so an nType outside 0..13 makes the header lookup throw
        /// IndexOutOfRangeException.
        /// </summary>
        public static readonly string[] ASTR_LSET_TYPES = { "-", "DL", "RL", "EV", "EH", "E", "WP", "T+", "T-", "TPG+", "TPG-", "SH", "EI", "ES", };
        /// <summary>
        /// Values compared with T_LSET_CS.nCase: 0 marks a basic load set, 1 and 2 mark combined
        /// sets shown on the first and second tab.
        /// </summary>
        public static readonly uint D_LSET_CASE_NONE = 0;
        public static readonly uint D_LSET_CASE_FCLM = 1; // 계수
        public static readonly uint D_LSET_CASE_UFLM = 2; // 사용
        #endregion

        #region Var.

        public static readonly string STR_KEY = "Key";
        /// <summary>
        /// Localized once when the type is initialized; used both as a DataTable column name and as
        /// the grid column name passed to GetInternalColumnStyleInfo, so the two must stay the same
        /// string.
        /// </summary>
        public static readonly string STR_LOAD_SET = A.TM._LS("IDS_LOAD_SET");
        public static readonly string STR_TYPE = A.TM._LS("IDS_KIND");
        public static readonly string STR_FACTOR = A.TM._LS("IDS_FACTOR");

        /// <summary>
        /// Static, so it is shared by every instance of this form and outlives it until cleared;
        /// keys are the load set key in decimal text, values are the header text from
        /// ConvertSpreadSheetColName.
        /// </summary>
        public static Dictionary<string, string> DicSpreadSheetColName = new Dictionary<string, string>();
        #endregion

        #region Local Var.

        /// <summary>
        /// Parts of the spreadsheet header: name, line break, then the type label in brackets.
        /// </summary>
        private static readonly string STR_NEW_LINE = "\n";
        private static readonly string STR_OPEN = "[";
        private static readonly string STR_CLOSE = "]";

        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button btnDesignCode;
        private System.Windows.Forms.Button btnDlgType;
        private System.Windows.Forms.Button btnClose;

        /// <summary>
        /// The four child views are created as fields and only two sit in a tab at any time; the
        /// detached pair belongs to no Controls collection, so all four are disposed here
        /// explicitly.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                _factoredNormalForm.Dispose();
                _factoredSpreadSheetForm.Dispose();
                _unfactoredNormalForm.Dispose();
                _unfactoredSpreadSheetForm.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btnDesignCode = new System.Windows.Forms.Button();
            this.btnDlgType = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(13, 13);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(541, 393);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Window;
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(533, 368);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "계수하중조합";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Window;
            this.tabPage2.Location = new System.Drawing.Point(4, 21);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(533, 264);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "사용하중조합";
            // 
            // btnDesignCode
            // 
            this.btnDesignCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDesignCode.Location = new System.Drawing.Point(13, 412);
            this.btnDesignCode.Name = "btnDesignCode";
            this.btnDesignCode.Size = new System.Drawing.Size(285, 23);
            this.btnDesignCode.TabIndex = 1;
            this.btnDesignCode.Text = "설계코드에 의한 조합하중세트 생성 ...";
            this.btnDesignCode.UseVisualStyleBackColor = true;
            this.btnDesignCode.Click += new System.EventHandler(this.btnDesignCode_Click);
            // 
            // btnDlgType
            // 
            this.btnDlgType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDlgType.Location = new System.Drawing.Point(305, 412);
            this.btnDlgType.Name = "btnDlgType";
            this.btnDlgType.Size = new System.Drawing.Size(168, 23);
            this.btnDlgType.TabIndex = 2;
            this.btnDlgType.Text = "스프레드 쉬트 형식";
            this.btnDlgType.UseVisualStyleBackColor = true;
            this.btnDlgType.Click += new System.EventHandler(this.btnDlgType_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(479, 412);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // CombinedLoadSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.KeyPreview = true;
            this.ClientSize = new System.Drawing.Size(561, 442);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDlgType);
            this.Controls.Add(this.btnDesignCode);
            this.Controls.Add(this.tabControl1);
            this.Name = "CombinedLoadSet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "조합하중세트 생성";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CombinedLoadSet_FormClosed);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Initialize

        /// <summary>
        /// Basic load sets as Key/name rows; one instance is the combo data source of the load set
        /// column in both normal views, so a row added or removed here shows in both combos.
        /// </summary>
        private DataTable _dtCellTypeLoadSet;

        /// <summary>
        /// Which pair of views currently fills the tabs; ToggleTableForm reads it to pick the other
        /// pair.
        /// </summary>
        private TableForm _currentTableForm;

        /// <summary>
        /// Created during field initialization, before the constructor body runs, so
        /// InitializeTable can already configure their grids.
        /// </summary>
        private CombinedLoadSetNormalForm _factoredNormalForm = new CombinedLoadSetNormalForm(D_LSET_CASE_FCLM);
        private CombinedLoadSetSpreadSheetForm _factoredSpreadSheetForm = new CombinedLoadSetSpreadSheetForm(D_LSET_CASE_FCLM);

        private CombinedLoadSetNormalForm _unfactoredNormalForm = new CombinedLoadSetNormalForm(D_LSET_CASE_UFLM);
        private CombinedLoadSetSpreadSheetForm _unfactoredSpreadSheetForm = new CombinedLoadSetSpreadSheetForm(D_LSET_CASE_UFLM);

        /// <summary>
        /// Nothing sets this, so the check in notifyUpdate never filters anything
        /// by itself. Per-view suppression comes from the static IgnoreNotify flags on the two form
        /// classes.
        /// </summary>
        private bool _ignoreNotify;
        /// <summary>
        /// Number of LSET_MFD commands not yet matched by an LSET_MFS; only a matched LSET_MFS
        /// re-reads a row.
        /// </summary>
        private int _mfsCount;

        /// <summary>
        /// Added to the child view size to get the form size, leaving room for the tab frame and
        /// buttons; e.g. a view 500 wide gives Width 547.
        /// </summary>
        private readonly int _width_add = 47;
        private readonly int _height_add = 115;

        /// <summary>
        /// Order matters: InitializeTable needs the designer controls, and SetTableForm sizes the
        /// form from the views the tables have just filled. The design code button is hidden
        /// outside the Korean nation code, and OnLoadForm may further disable it.
        /// </summary>
        public CombinedLoadSet()
        {
            InitializeComponent();

            ApplyLanguage();
            
            InitializeTable();

            if (A.DBAdapter.GetNationCode() != A.EN_NATION_CODE.KOREAN)
            {
                btnDesignCode.Hide();
            }

            SetTableForm(TableForm.Normal);
        }

        protected override void ApplyLanguage()
        {
            tabPage1.Text = A.TM._LS("IDS_CMD_COMBLSET_FACTOR_COMB");
            tabPage2.Text = A.TM._LS("IDS_CMD_COMBLSET_WORKING_COMB");

            btnDesignCode.Text = A.TM._LS("IDS_CMD_COMBLSET_DESIGN_CODE") + " ...";
            btnDlgType.Text = A.TM._LS("IDS_CMD_COMBLSET_SPREAD_TYPE");
            btnClose.Text = A.TM._LS("IDS_CLOSE");
            Text = A.TM._LS("IDS_CMD_COMBLSET");
        }

        /// <summary>
        /// The normal table is set up first because it creates _dtCellTypeLoadSet, which
        /// AddLsetNoneToNF writes to.
        /// </summary>
        private void InitializeTable()
        {
            InitializeNormalTable();
            InitializeSpreadSheetTable();
        }

        private void InitializeNormalTable()
        {
            InitializeCellTypeLoadSet();
            InitializeCellTypeType();
            InitializeNormalTableData();
        }

        /// <summary>
        /// The combo stores the uint Key as the cell value and shows the name; ExclusiveChoiceList
        /// limits entries to existing basic sets.
        /// </summary>
        private void InitializeCellTypeLoadSet()
        {
            _dtCellTypeLoadSet = new DataTable();

            DataColumn dcKey = _dtCellTypeLoadSet.Columns.Add(STR_KEY, typeof(uint));
            _dtCellTypeLoadSet.PrimaryKey = new DataColumn[] { dcKey };
            _dtCellTypeLoadSet.Columns.Add(STR_LOAD_SET, typeof(string));

            var fac = _factoredNormalForm.GridManagerComFactor.GetInternalColumnStyleInfo(STR_LOAD_SET);
            fac.DataSource = _dtCellTypeLoadSet;
            fac.CellType = Syncfusion.Windows.Forms.Grid.GridCellTypeName.ComboBox;
            fac.ExclusiveChoiceList = true;
            fac.ValueMember = STR_KEY;
            fac.DisplayMember = STR_LOAD_SET;

            var unfac = _unfactoredNormalForm.GridManagerComFactor.GetInternalColumnStyleInfo(STR_LOAD_SET);
            unfac.DataSource = _dtCellTypeLoadSet;
            unfac.CellType = Syncfusion.Windows.Forms.Grid.GridCellTypeName.ComboBox;
            unfac.ExclusiveChoiceList = true;
            unfac.ValueMember = STR_KEY;
            unfac.DisplayMember = STR_LOAD_SET;
        }

        /// <summary>
        /// Builds a fixed lookup table with keys 0..13 that map to ASTR_LSET_TYPES. The column is
        /// disabled in both normal views, so the type is display-only; the unfactored copy is also
        /// painted light gray.
        /// </summary>
        private void InitializeCellTypeType()
        {
            DataTable dt = new DataTable();

            DataColumn dcKey = dt.Columns.Add(STR_KEY, typeof(uint));
            dt.PrimaryKey = new DataColumn[] { dcKey };
            dt.Columns.Add(STR_TYPE, typeof(string));

            var fac = _factoredNormalForm.GridManagerComFactor.GetInternalColumnStyleInfo(STR_TYPE);
            fac.DataSource = dt;
            fac.CellType = Syncfusion.Windows.Forms.Grid.GridCellTypeName.ComboBox;
            fac.ExclusiveChoiceList = true;
            fac.DropDownStyle = Syncfusion.Windows.Forms.Grid.GridDropDownStyle.Exclusive;
            fac.ShowButtons = Syncfusion.Windows.Forms.Grid.GridShowButtons.Show;
            fac.ValueMember = STR_KEY;
            fac.DisplayMember = STR_TYPE;
            fac.Enabled = false;

            var unfac = _unfactoredNormalForm.GridManagerComFactor.GetInternalColumnStyleInfo(STR_TYPE);
            unfac.DataSource = dt;
            unfac.CellType = Syncfusion.Windows.Forms.Grid.GridCellTypeName.ComboBox;
            unfac.ExclusiveChoiceList = true;
            unfac.DropDownStyle = Syncfusion.Windows.Forms.Grid.GridDropDownStyle.Exclusive;
            unfac.ShowButtons = Syncfusion.Windows.Forms.Grid.GridShowButtons.Show;
            unfac.ValueMember = STR_KEY;
            unfac.DisplayMember = STR_TYPE;
            unfac.Enabled = false;
            unfac.BackColor = System.Drawing.Color.LightGray;

            for (uint key = 0; key < ASTR_LSET_TYPES.Length; key++)
            {
                DataRow dr = dt.NewRow();
                dr[STR_KEY] = key;
                dr[STR_TYPE] = ASTR_LSET_TYPES[key];
                dt.Rows.Add(dr);
            }
        }

        /// <summary>
        /// Sorts every stored load set by nCase: case 0 goes to the shared combo list, case 1 to
        /// the factored normal view, and any other value to the unfactored normal view. If the
        /// database is not connected, the method returns before either view's Initialize is called.
        /// </summary>
        private void InitializeNormalTableData()
        {
            A.DBAdapter doc = A.DBAdapter.GetDocPoint();
            if (!doc.isConnectDB())
                return;

            uint[] uList;
            doc.loadAdapter.GetLsetKeyList(out uList);

            // One T_LSET_CS instance is refilled by each GetLset call; keys for which GetLset
            // returns false are skipped.
            N.T_LSET_CS data = new N.T_LSET_CS();
            foreach (uint nKey in uList)
            {
                if (doc.loadAdapter.GetLset(nKey, data))
                {
                    if (data.nCase == D_LSET_CASE_NONE)
                    {
                        AddLsetNoneToNF(nKey, data);
                    }
                    else if (data.nCase == D_LSET_CASE_FCLM)
                    {
                        AddLsetFacToNF(nKey, data);
                    }
                    else
                    {
                        AddLsetUnFacToNF(nKey, data);
                    }
                }
            }

            _factoredNormalForm.Initialize();
            _unfactoredNormalForm.Initialize();
        }

        private void InitializeSpreadSheetTable()
        {
            InitializeSpreadSheetTableCol();
            InitializeSpreadSheetTableRow();
        }

        /// <summary>
        /// The static dictionary is cleared first, since it may still hold keys from an earlier
        /// instance and Dictionary.Add in AddLsetNoneToSSF throws on a key that is already present.
        /// </summary>
        private void InitializeSpreadSheetTableCol()
        {
            DicSpreadSheetColName.Clear();

            A.DBAdapter doc = A.DBAdapter.GetDocPoint();
            if (!doc.isConnectDB())
                return;

            uint[] uList;
            doc.loadAdapter.GetLsetKeyList(out uList);

            N.T_LSET_CS data = new N.T_LSET_CS();
            foreach (uint nKey in uList)
            {
                if (doc.loadAdapter.GetLset(nKey, data) && data.nCase == D_LSET_CASE_NONE)
                {
                    AddLsetNoneToSSF(nKey, data);
                }
            }
        }

        /// <summary>
        /// Only nCase exactly 1 or 2 produces a spreadsheet row; basic sets were already turned
        /// into columns by InitializeSpreadSheetTableCol.
        /// </summary>
        private void InitializeSpreadSheetTableRow()
        {
            A.DBAdapter doc = A.DBAdapter.GetDocPoint();
            if (!doc.isConnectDB())
                return;

            uint[] uList;
            doc.loadAdapter.GetLsetKeyList(out uList);

            N.T_LSET_CS data = new N.T_LSET_CS();
            foreach (uint nKey in uList)
            {
                if (doc.loadAdapter.GetLset(nKey, data))
                {
                    if (data.nCase == D_LSET_CASE_FCLM)
                    {
                        _factoredSpreadSheetForm.AddRowToGrid(nKey, data);
                    }
                    else if (data.nCase == D_LSET_CASE_UFLM)
                    {
                        _unfactoredSpreadSheetForm.AddRowToGrid(nKey, data);
                    }
                }
            }
        }

        #endregion

        #region DB Event from Tree

        /// <summary>
        /// Acts only while the form is visible and only for the _BUFFER_AFTER hint, then replays
        /// the buffered commands in index order. E.g. a buffer size of 3 handles UpdateKey[0..2]
        /// with UpdateCommand[0..2]; a size below 1 returns at once.
        /// </summary>
        void A.DBUpdateConnector.notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            if (!Visible)
                return;

            if (lHint != N.D_UPDATE._BUFFER_AFTER)
                return;

            if (_ignoreNotify)
                return;

            A.DBAdapter doc = A.DBAdapter.GetDocPoint();

            int nCurrentSize = doc.NCurrentBufferSize;
            if (nCurrentSize < 1)
                return;
            for (int nIndex = 0; nIndex < nCurrentSize; nIndex++)
            {
                int nCommand = doc.UpdateCommand[nIndex];
                uint nKey = (uint)doc.UpdateKey[nIndex];
                notifyUpdate(nKey, nCommand);
            }
        }
        /// <summary>
        /// Adds and deletes apply at once. A modification arrives as LSET_MFD, which counts,
        /// followed by LSET_MFS, which re-reads the row only if a count is pending. E.g. MFD, MFD,
        /// MFS, MFS, MFS: the first two MFS update rows and the third is dropped.
        /// </summary>
        private void notifyUpdate(uint key, int cmd)
        {
            if (cmd == N.D_CMD.LSET_ADD)
            {
                AddRowFromDB(key);
            }
            else if (cmd == N.D_CMD.LSET_MFD)
            {
                _mfsCount++;
            }
            else if (cmd == N.D_CMD.LSET_MFS)
            {
                if (_mfsCount > 0)
                {
                    ModifyRowFromDB(key);
                    _mfsCount--;
                }
            }
            else if (cmd == N.D_CMD.LSET_DEL)
            {
                DeleteRowFromDB(key);
            }
        }

        /// <summary>
        /// Re-reads the set from the database, then sends it to both view kinds by nCase. A set
        /// IgnoreNotify flag is static, so it skips that view kind for both the factored and the
        /// unfactored instance.
        /// </summary>
        private void AddRowFromDB(uint nKey)
        {
            A.DBAdapter doc = A.DBAdapter.GetDocPoint();
            if (!doc.isConnectDB())
                return;

            N.T_LSET_CS data = new N.T_LSET_CS();
            if (!doc.loadAdapter.GetLset(nKey, data))
                return;

            if (data.nCase == D_LSET_CASE_NONE)
            {
                if (!CombinedLoadSetSpreadSheetForm.IgnoreNotify)
                {
                    AddLsetNoneToSSF(nKey, data);
                }

                if (!CombinedLoadSetNormalForm.IgnoreNotify)
                {
                    AddLsetNoneToNF(nKey, data);
                }
            }
            else if (data.nCase == D_LSET_CASE_FCLM)
            {
                if (!CombinedLoadSetSpreadSheetForm.IgnoreNotify)
                {
                    AddLsetFacToSSF(nKey, data);
                }

                if (!CombinedLoadSetNormalForm.IgnoreNotify)
                {
                    AddLsetFacToNF(nKey, data);
                }
            }
            else
            {
                if (!CombinedLoadSetSpreadSheetForm.IgnoreNotify)
                {
                    AddLsetUnFacToSSF(nKey, data);
                }

                if (!CombinedLoadSetNormalForm.IgnoreNotify)
                {
                    AddLsetUnFacToNF(nKey, data);
                }
            }
        }

        /// <summary>
        /// Same routing as AddRowFromDB, but calls the Mod helpers so existing rows, combo names or
        /// header text are updated in place.
        /// </summary>
        private void ModifyRowFromDB(uint nKey)
        {
            A.DBAdapter doc = A.DBAdapter.GetDocPoint();
            if (!doc.isConnectDB())
                return;

            N.T_LSET_CS data = new N.T_LSET_CS();
            if (!doc.loadAdapter.GetLset(nKey, data))
                return;

            if (data.nCase == D_LSET_CASE_NONE)
            {
                if (!CombinedLoadSetSpreadSheetForm.IgnoreNotify)
                {
                    ModLsetNoneToSSF(nKey, data);
                }

                if (!CombinedLoadSetNormalForm.IgnoreNotify)
                {
                    ModLsetNoneToNF(nKey, data);
                }
            }
            else if (data.nCase == D_LSET_CASE_FCLM)
            {
                if (!CombinedLoadSetSpreadSheetForm.IgnoreNotify)
                {
                    ModLsetFacToSSF(nKey, data);
                }

                if (!CombinedLoadSetNormalForm.IgnoreNotify)
                {
                    ModLsetFacToNF(nKey, data);
                }
            }
            else
            {
                if (!CombinedLoadSetSpreadSheetForm.IgnoreNotify)
                {
                    ModLsetUnFacToSSF(nKey, data);
                }

                if (!CombinedLoadSetNormalForm.IgnoreNotify)
                {
                    ModLsetUnFacToNF(nKey, data);
                }
            }
        }

        /// <summary>
        /// Does not query the database, since the record may already be gone; each Del helper
        /// decides from local state whether the key was a basic set or a combined set.
        /// </summary>
        private void DeleteRowFromDB(uint nKey)
        {
            if (!CombinedLoadSetSpreadSheetForm.IgnoreNotify)
            {
                DelLsetToSSF(nKey);
            }

            if (!CombinedLoadSetNormalForm.IgnoreNotify)
            {
                DelLsetToNF(nKey);
            }
        }

        /// <summary>
        /// A basic set adds a column to both spreadsheet views, because either kind of combination
        /// can use it; the key must not already be in DicSpreadSheetColName.
        /// </summary>
        private void AddLsetNoneToSSF(uint nKey, N.T_LSET_CS lsetData)
        {
            DicSpreadSheetColName.Add(nKey.ToString(), ConvertSpreadSheetColName(lsetData));

            _factoredSpreadSheetForm.AddColumnToGrid(nKey, lsetData);
            _unfactoredSpreadSheetForm.AddColumnToGrid(nKey, lsetData);
        }

        /// <summary>
        /// The new row appears as a choice in the load set combo of both normal views through the
        /// shared data source; Rows.Add throws if the key is already present, since Key is the
        /// primary key.
        /// </summary>
        private void AddLsetNoneToNF(uint nKey, N.T_LSET_CS lsetData)
        {
            DataRow dr = _dtCellTypeLoadSet.NewRow();
            dr[STR_KEY] = nKey;
            dr[STR_LOAD_SET] = lsetData.strName;
            _dtCellTypeLoadSet.Rows.Add(dr);
        }

        private void AddLsetFacToSSF(uint nKey, N.T_LSET_CS lsetData)
        {
            _factoredSpreadSheetForm.AddRowToGrid(nKey, lsetData);
        }

        private void AddLsetFacToNF(uint nKey, N.T_LSET_CS lsetData)
        {
            _factoredNormalForm.AddRowToGrid(nKey, lsetData);
        }

        private void AddLsetUnFacToSSF(uint nKey, N.T_LSET_CS lsetData)
        {
            _unfactoredSpreadSheetForm.AddRowToGrid(nKey, lsetData);
        }

        private void AddLsetUnFacToNF(uint nKey, N.T_LSET_CS lsetData)
        {
            _unfactoredNormalForm.AddRowToGrid(nKey, lsetData);
        }

        /// <summary>
        /// Only the stored header text changes here; no grid method is called, and a key without a
        /// header entry is ignored.
        /// </summary>
        private void ModLsetNoneToSSF(uint nKey, N.T_LSET_CS lsetData)
        {
            if (!DicSpreadSheetColName.ContainsKey(nKey.ToString()))
                return;

            DicSpreadSheetColName[nKey.ToString()] = ConvertSpreadSheetColName(lsetData);
        }

        private void ModLsetNoneToNF(uint nKey, N.T_LSET_CS lsetData)
        {
            // Rows.Find returns null when the key is absent, that is when the basic set was not
            // added through AddLsetNoneToNF first; there is then no row to rename.
            DataRow dr = _dtCellTypeLoadSet.Rows.Find(nKey);
            if (dr == null)
                return;
            dr[STR_LOAD_SET] = lsetData.strName;
        }

        private void ModLsetFacToSSF(uint nKey, N.T_LSET_CS lsetData)
        {
            _factoredSpreadSheetForm.ModRowOnGrid(nKey, lsetData);
        }

        private void ModLsetFacToNF(uint nKey, N.T_LSET_CS lsetData)
        {
            _factoredNormalForm.ModRowOnGrid(nKey, lsetData);
        }

        private void ModLsetUnFacToSSF(uint nKey, N.T_LSET_CS lsetData)
        {
            _unfactoredSpreadSheetForm.ModRowOnGrid(nKey, lsetData);
        }
        private void ModLsetUnFacToNF(uint nKey, N.T_LSET_CS lsetData)
        {
            _unfactoredNormalForm.ModRowOnGrid(nKey, lsetData);
        }

        /// <summary>
        /// A key with a header entry is a basic set and loses its column in both spreadsheet views
        /// before its entry is removed. Any other key is treated as a combined set, and the row
        /// delete is sent to both views because the case of a deleted record is no longer known.
        /// </summary>
        private void DelLsetToSSF(uint nKey)
        {
            if (DicSpreadSheetColName.ContainsKey(nKey.ToString()))
            {
                _factoredSpreadSheetForm.DelColumnFromGrid(nKey);
                _unfactoredSpreadSheetForm.DelColumnFromGrid(nKey);
                DicSpreadSheetColName.Remove(nKey.ToString());
            }
            else
            {
                _factoredSpreadSheetForm.DelRowFromGrid(nKey);
                _unfactoredSpreadSheetForm.DelRowFromGrid(nKey);
            }
        }
        /// <summary>
        /// Same split as DelLsetToSSF, using the combo table's primary key: a basic set leaves the
        /// combo list, anything else is removed as a row from both normal views.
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
                _factoredNormalForm.DelRowFromGrid(nKey);
                _unfactoredNormalForm.DelRowFromGrid(nKey);
            }
        }

        #endregion

        #region Change Table Form

        /// <summary>
        /// Controls.Clear only detaches the previous views without disposing them, so switching
        /// back and forth reuses the same instances and their data. The form size follows the
        /// factored view of the chosen pair for both tabs.
        /// </summary>
        private void SetTableForm(TableForm form)
        {
            _currentTableForm = form;
            if (_currentTableForm == TableForm.Normal)
            {
                tabPage1.Controls.Clear();
                tabPage1.Controls.Add(_factoredNormalForm);

                tabPage2.Controls.Clear();
                tabPage2.Controls.Add(_unfactoredNormalForm);

                Width = _factoredNormalForm.Width + _width_add;
                Height = _factoredNormalForm.Height + _height_add;
            }
            else
            {
                tabPage1.Controls.Clear();
                tabPage1.Controls.Add(_factoredSpreadSheetForm);

                tabPage2.Controls.Clear();
                tabPage2.Controls.Add(_unfactoredSpreadSheetForm);

                Width = _factoredSpreadSheetForm.Width + _width_add;
                Height = _factoredSpreadSheetForm.Height + _height_add;
            }
        }

        /// <summary>
        /// After the switch, the button caption names the other view, the one the next click will
        /// show.
        /// </summary>
        private void ToggleTableForm()
        {
            if (_currentTableForm == TableForm.Normal)
            {
                SetTableForm(TableForm.SpreadSheet);
                btnDlgType.Text = A.TM._LS("IDS_CMD_COMBLSET_NORMAL_TYPE");
            }
            else
            {
                SetTableForm(TableForm.Normal);
                btnDlgType.Text = A.TM._LS("IDS_CMD_COMBLSET_SPREAD_TYPE");
            }
        }

        #endregion

        #region

        /// <summary>
        /// E.g. strName "Dead" with nType 1 gives "Dead\n[DL]", a two-line header.
        /// </summary>
        private static string ConvertSpreadSheetColName(N.T_LSET_CS lsetData)
        {
            return lsetData.strName + STR_NEW_LINE + STR_OPEN + ASTR_LSET_TYPES[lsetData.nType] + STR_CLOSE;
        }

        /// <summary>
        /// The localized template is filled with dataName through String.Format; every message box
        /// uses the product name as its caption.
        /// </summary>
        public static void EmptyDataErrorMessage(string dataName)
        {
            MessageBox.Show(String.Format(A.TM._LS("IDS_ERROR_EMPTY_"), dataName), A.DBAdapter.GetProductName());
        }

        public static void DBUpdateErrorMessage()
        {
            MessageBox.Show(A.TM._LS("IDS_CMD_COMBLSET_ERR_DB"), A.DBAdapter.GetProductName());
        }

        public static void EmptyFactorErrorMessage()
        {
            MessageBox.Show(A.TM._LS("IDS_CMD_COMBLSET_ERR_ONE_MORE"), A.DBAdapter.GetProductName());
        }

        public static void DeleteErrorMessage()
        {
            MessageBox.Show(A.TM._LS("IDS_CMD_COMBLSET_ERR_DEL"), A.DBAdapter.GetProductName());
        }
        #endregion
        #region Local Functions

        // 하중 조합 타입 1:
        private void InitializeLComType1()
        {
            A.DBAdapter doc = A.DBAdapter.GetDocPoint();
            if (!doc.isConnectDB())
                return;

            N.T_LCOM_BASE_CS cs = new N.T_LCOM_BASE_CS();        
        }

        // 하중 조합 타입 1: Data 입력
        private void SetTabldDataLComType1()
        {

        }

        // Load Factor 입력
        private void InitializeLFactor()
        {

        }

        private void SetTabldDataLComLFactor()
        {

        }
        
        // 하중 조합 타입 2:
        private void InitializeLComType2()
        {

        }

        // 하중 조합 타입 2: Data 입력
        private void SetTabldDataLComType2()
        {

        }

        /// <summary>
        /// The button is enabled only when the current project module ID is 1; if the module cannot
        /// be read, its state is left as the constructor set it.
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e)
        {
            A.DBAdapter doc = A.DBAdapter.GetDocPoint();
            uint nModuleID = 0;
            uint dummy = 0;
            if (!doc.mainAdapter.GetCurProjModule(ref nModuleID, ref dummy))
                return;

            btnDesignCode.Enabled = (nModuleID == 1);
        }

        /// <summary>
        /// Registers with NotifyCtrl once a window handle exists, so notifyUpdate only receives
        /// database updates while the form has a handle; OnHandleDestroyed unregisters.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            A.NotifyCtrl.connect(this);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            A.NotifyCtrl.disconnect(this);
        }

        /// <summary>
        /// ShowDialog does not dispose the dialog on close, so it is disposed here once the modal
        /// call returns.
        /// </summary>
        private void btnDesignCode_Click(object sender, EventArgs e)
        {
            CombinedLoadSetDesignCode designDlg = new CombinedLoadSetDesignCode();
            designDlg.SetInitPos(MFormBaseInitPos.CENTER, 0, 0, false);
            designDlg.ShowDialog(this);
            designDlg.Dispose();
        }

        private void btnDlgType_Click(object sender, EventArgs e)
        {
            ToggleTableForm();
        }

        /// <summary>
        /// Empties the static header map so the next instance starts from an empty dictionary.
        /// </summary>
        private void CombinedLoadSet_FormClosed(object sender, FormClosedEventArgs e)
        {
            DicSpreadSheetColName.Clear();
        }

        /// <summary>
        /// Help is forwarded only when a database is connected and the main form exists; otherwise
        /// the request is ignored.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            A.DBAdapter doc = A.DBAdapter.GetDocPoint();

            if (doc.isConnectDB())
            {
                A.FormMainBase formMain = doc.CtrlManager.FormMain;
                if (formMain != null)
                    formMain.ExecuteOnlineHelp(sender, hlpevent);
            }
        }

        #endregion
    }
}
