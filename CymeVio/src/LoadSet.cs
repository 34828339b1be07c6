/*
 * Lists the load sets stored in the document database in a grid with a hidden key column and an
 * editable name column, and keeps grid and database in step in both directions. Grid edits reach
 * the database through the insert, delete and modify delegates wired in InitializeTable. Each of
 * those database calls runs between LockIgnore and UnLockIgnore so that notifications arriving
 * meanwhile are dropped. Changes made elsewhere arrive through DBUpdateConnector.notifyUpdate
 * while the window handle exists and are applied to the matching grid row by key. The ignore flags
 * and _mfsCount are the state shared between the two paths.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using gdbAdapter;

using System.Data;
using Syncfusion.Windows.Forms.Grid;
using GTS2D_adp;
using MLib;
using MAF.UI.Forms.Grid;
using MAF.UI.Forms;

namespace CymeVio
{
    public class LoadSet : SFormBase, DBUpdateConnector
    {
        public static readonly string STR_KEY = "Key";
        /// <summary>
        /// Localized header text that also serves as the DataTable column name, so every lookup by
        /// STR_NAME depends on the same localized string.
        /// </summary>
        public static readonly string STR_NAME = TM._LS("IDS_NAME");
        public static readonly string STR_TYPE = TM._LS("IDS_KIND");
        private BCGSoft.Controls.Shared.PanelEx panelEx1;
        private MIDASGridPreComponent edgBndrSetGrid;
        private System.Windows.Forms.Button btnClose;
        private Button btnCreateMulty;
        private GroupBox grpSetName;
        private System.ComponentModel.IContainer components;
        GridPreManager _GManager;
        public GridPreManager GManager
        {
            get { return _GManager; }
            set { _GManager = value; }
        }

        /// <summary>
        /// While true, Ignore drops incoming database notifications; _ignoreOption narrows that to
        /// the single key and command stored in _ignoreKey and _ignoreCmd.
        /// </summary>
        bool _ignoreNotify = false;
        bool _ignoreOption = false;
        uint _ignoreKey = 0;
        int _ignoreCmd = 0;
        uint _selectedKey = 0;

        public uint SelectedKey
        {
            get { return _selectedKey; }
            set { _selectedKey = value; }
        }
        /// <summary>
        /// Counts modify-before notifications not yet matched by a modify-after, so a grid row is
        /// refreshed only for a paired after event.
        /// </summary>
        int _mfsCount = 0;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle5 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();

            this.panelEx1 = new BCGSoft.Controls.Shared.PanelEx();
            this.edgBndrSetGrid = new MIDASGridPreComponent();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnCreateMulty = new System.Windows.Forms.Button();
            this.grpSetName = new System.Windows.Forms.GroupBox();
            this.panelEx1.SuspendLayout();
            this.grpSetName.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.Controls.Add(this.edgBndrSetGrid);
            this.panelEx1.Location = new System.Drawing.Point(6, 20);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(300, 330);
            this.panelEx1.TabIndex = 9;
            // 
            // edgBndrSetGrid
            // 
            this.edgBndrSetGrid.AutoSize = true;
            gridBaseStyle1.Name = "Row Header";
            gridBaseStyle1.StyleInfo.BaseStyle = "Header";
            gridBaseStyle1.StyleInfo.CellType = "RowHeaderCell";
            gridBaseStyle1.StyleInfo.Enabled = true;
            gridBaseStyle1.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;

            gridBaseStyle2.Name = "MIDAS Header";
            gridBaseStyle2.StyleInfo.AutoSize = true;
            gridBaseStyle2.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Silver);

            gridBaseStyle3.Name = "Column Header";
            gridBaseStyle3.StyleInfo.BaseStyle = "Header";
            gridBaseStyle3.StyleInfo.CellType = "ColumnHeaderCell";
            gridBaseStyle3.StyleInfo.Enabled = false;
            gridBaseStyle3.StyleInfo.Font.Bold = false;
            gridBaseStyle3.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;

            gridBaseStyle4.Name = "Standard";
            gridBaseStyle4.StyleInfo.CheckBoxOptions.CheckedValue = "True";
            gridBaseStyle4.StyleInfo.CheckBoxOptions.UncheckedValue = "False";
            gridBaseStyle4.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
         
            
            
            gridBaseStyle5.Name = "Header";
            gridBaseStyle5.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle5.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle5.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle5.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle5.StyleInfo.CellType = "Header";
            gridBaseStyle5.StyleInfo.Font.Bold = true;
            gridBaseStyle5.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            gridBaseStyle5.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            this.edgBndrSetGrid.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4,
            gridBaseStyle5});
            this.edgBndrSetGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.edgBndrSetGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.edgBndrSetGrid.CurrentCellMoving = MAF.UI.Forms.Grid.EN_GRID_CELL_MOVING.RIGHT_DOWN;
            this.edgBndrSetGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edgBndrSetGrid.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic;
            this.edgBndrSetGrid.Location = new System.Drawing.Point(0, 0);
            this.edgBndrSetGrid.Name = "edgBndrSetGrid";
            this.edgBndrSetGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.edgBndrSetGrid.Size = new System.Drawing.Size(300, 330);
            this.edgBndrSetGrid.TabIndex = 0;
            this.edgBndrSetGrid.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(250, 376);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnCreateMulty
            // 
            this.btnCreateMulty.Location = new System.Drawing.Point(12, 376);
            this.btnCreateMulty.Name = "btnCreateMulty";
            this.btnCreateMulty.Size = new System.Drawing.Size(205, 23);
            this.btnCreateMulty.TabIndex = 1;
            this.btnCreateMulty.Text = "복수개의 경계세트를 생성 ...";
            this.btnCreateMulty.UseVisualStyleBackColor = true;
            this.btnCreateMulty.Click += new System.EventHandler(this.btnCreateMulty_Click);
            // 
            // grpSetName
            // 
            this.grpSetName.Controls.Add(this.panelEx1);
            this.grpSetName.Location = new System.Drawing.Point(13, 13);
            this.grpSetName.Name = "grpSetName";
            this.grpSetName.Size = new System.Drawing.Size(312, 357);
            this.grpSetName.TabIndex = 0;
            this.grpSetName.TabStop = false;
            this.grpSetName.Text = "경계세트";
            // 
            // BoundarySet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.KeyPreview = true;
            this.ClientSize = new System.Drawing.Size(337, 411);
            this.Controls.Add(this.grpSetName);
            this.Controls.Add(this.btnCreateMulty);
            this.Controls.Add(this.btnClose);
            this.Name = "BoundarySet";
            this.Text = "경계세트 정의";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.HelpRequested += new HelpEventHandler(OnHelpRequested);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.grpSetName.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public LoadSet()
        {
            InitializeComponent();
            // Runs after InitializeComponent and overwrites the designer's hard-coded button,
            // group and form texts with localized ones.
            ApplyLanguage();
            // The manager must be taken from the grid before InitializeTable, which uses GManager
            // throughout.
            GManager = edgBndrSetGrid.GridManager;
            InitializeTable();
        }

        protected override void ApplyLanguage()
        {
            btnClose.Text = TM._LS("IDS_CLOSE");
            btnCreateMulty.Text = TM._LS("IDS_CMD_LOADSET_CREATE_MULTI") + " ...";
            grpSetName.Text = TM._LS("IDS_LOAD_SET");
            this.Text = TM._LS("IDS_CMD_LOADSET");
        }
        private void InitializeTable()
        {
            // The delegates are registered before the table is loaded; GridPreManager calls them
            // when the user inserts, deletes or edits rows.
            GManager.ValidateError = new GridPreManager._DValidateError(OnValidateError);
            GManager.INSRecord = new GridPreManager._DInsertRecord(OnInsertRecord);
            GManager.DELRecord = new GridPreManager._DDeleteRecord(OnDeleteRecord);
            GManager.MODRecord = new GridPreManager._DModifyRecord(OnModifyRecord);
            // data
            SetTableData();

            GManager.ResizeColsBehavior(GridResizeCellsBehavior.None);

          
            // edit style for column
            List<GridRangeStyle> styles = new List<GridRangeStyle>();
            GridRangeStyle gs;
            GridStyleHelper.MakeStaticCellType_RegularFont(out gs, GridRangeInfo.Cols(1, 1), string.Empty);
            gs.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            styles.Add(gs);
            GridRangeStyle gs1;
            GridStyleHelper.MakeTextBoxCellType_Left(out gs1, GridRangeInfo.Cols(2, 2), null);
            styles.Add(gs1);
            GridRangeStyle gs2;
            GridStyleHelper.MakeTextBoxCellType_Left(out gs2, GridRangeInfo.Col(1), null);
            gs2.StyleInfo.BackColor = System.Drawing.Color.Gray;
            styles.Add(gs2);
           

            GManager.SetGridRangeStyles(styles);
            styles.Clear();
            GManager.SetGridRangeStyles(styles);
            // set column width
            List<GridColWidth> Cols = new List<GridColWidth>();
            // Index 0 is the row header, 1 the Key column and 2 the Name column; the Key column is
            // then hidden, so users see and edit names only.
            Cols.Add(new GridColWidth(0, 30));
            Cols.Add(new GridColWidth(1, 30));
            Cols.Add(new GridColWidth(2, 240));

            GManager.SetColWidthInfo(Cols);
            GManager.ShowHideCol(1, false);
            // set row height
            List<GridRowHeight> RowHeightInfo = new List<GridRowHeight>();
            // Row 0 is the header row.
            RowHeightInfo.Add(new GridRowHeight(0, 30));
            GManager.SetRowHeightInfo(RowHeightInfo);

        }

        /// <summary>
        /// Builds a DataTable whose column order is Key (uint) then Name (string) and hands it to
        /// the grid. When the database is not connected it returns before SetDataTable, so the grid
        /// receives no table.
        /// </summary>
        private void SetTableData()
        {
            DataTable dt = new DataTable("LoadSet");
            DataColumn dck = dt.Columns.Add(STR_KEY);
            dck.DataType = typeof(uint);
            DataColumn dcn = dt.Columns.Add(STR_NAME);
            dcn.DataType = typeof(string);

            DBAdapter dc = DBAdapter.GetDocPoint();

            if (!dc.isConnectDB())
                return;

            uint[] keyList;
            // Rows are filled by position, so column 0 must stay Key and column 1 must stay Name,
            // matching the column order above. If a GetLset call fails, that key is skipped and
            // the remaining sets are still loaded.
            if (dc.loadAdapter.GetLsetKeyList(out keyList) > 0)
            {
                // One struct is reused for every key; each successful GetLset refills it before
                // strName is read.
                gdbAdapter.T_LSET_CS ts = new gdbAdapter.T_LSET_CS();
                // Counts rows actually added, apart from the loop: for keys {3, 5, 8} where
                // GetLset fails for 5, row 0 holds 3 and row 1 holds 8.
                int i = 0;
                foreach (uint key in keyList)
                {
                    if (!dc.loadAdapter.GetLset(key, ts))
                        continue;

                    dt.Rows.Add(dt.NewRow());
                    dt.Rows[i][0] = key;
                    dt.Rows[i][1] = ts.strName;
                    i++;
                }//i
            }

            GManager.SetDataTable(dt);
            // Declaring Key as primary key is what lets GetDataRowWithPK and DeleteRecordWithPK
            // find rows by database key later.
            GManager.SetPrimaryKeyCol(STR_KEY);
            GManager.SetReadOnly(STR_KEY, true);
            GManager.SetAllowNull(STR_NAME, false);
        }
        private void EmptyDataErrorMessage(string dataName)
        {
            MessageBox.Show(string.Format(TM._LS("IDS_ERROR_EMPTY_"), dataName), DBAdapter.GetProductName());
        }
        private void RefreshTable()
        {

        }
        /// <summary>
        /// Ignores only notifications whose key and command both match; used where one specific
        /// echo is expected.
        /// </summary>
        void LockIgnore(uint nKey, int nCmd)
        {
            _ignoreNotify = true;
            _ignoreOption = true;
            _ignoreKey = nKey;
            _ignoreCmd = nCmd;
        }
        /// <summary>
        /// Ignores every notification until UnLockIgnore, whatever its key or command.
        /// </summary>
        void LockIgnore()
        {
            _ignoreNotify = true;
            _ignoreOption = false;
        }
        void UnLockIgnore()
        {
            _ignoreNotify = false;
            _ignoreOption = false;
        }
        /// <summary>
        /// Example: after LockIgnore(7, cmd), key 7 with that cmd returns true, while key 8 returns
        /// false and is still applied.
        /// </summary>
        bool Ignore(uint nKey, int nCmd)
        {
            if (_ignoreNotify == false)
                return false;

            if (_ignoreOption == false)
                return true;

            if (nKey == _ignoreKey && nCmd == _ignoreCmd)
                return true;

            return false;
        }
        /// <summary>
        /// Reacts only once the update buffer has been filled; UpdateCommand and UpdateKey are
        /// parallel arrays read up to NCurrentBufferSize, and each entry is filtered through Ignore
        /// before it touches the grid.
        /// </summary>
        void DBUpdateConnector.notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            if (lHint != D_UPDATE._BUFFER_AFTER)
                return;

            DBAdapter dba = DBAdapter.GetDocPoint();
            int kount = dba.NCurrentBufferSize;

            if (kount < 1)
                return;

            for (int i = 0; i < kount; i++)
            {
                int cmd = dba.UpdateCommand[i];
                uint key = (uint)(dba.UpdateKey[i]);

                if (Ignore(key, cmd) == false)
                    notifyUpdate(key, cmd);
            }
        }
        /// <summary>
        /// Commands other than the four load-set commands fall through and are ignored.
        /// </summary>
        void notifyUpdate(uint key, int cmd)
        {
            if (cmd == D_CMD.LSET_ADD)
            {
                AddRowFromDB(key);
            }
            else if (cmd == D_CMD.LSET_MFD) // before
            {
                _mfsCount++;
            }
            else if (cmd == D_CMD.LSET_MFS) // after
            {
                // An after event with no preceding before event leaves the grid untouched; for the
                // sequence before, after, after only the first after refreshes the row.
                if (_mfsCount > 0)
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
        void AddRowFromDB(uint key)
        {
            DBAdapter dba = DBAdapter.GetDocPoint();
            if (!dba.isConnectDB())
                return;

            gdbAdapter.T_LSET_CS tnn = new gdbAdapter.T_LSET_CS();
            if (!dba.loadAdapter.GetLset(key, tnn))
                return;

            // The new row is added between BeginUpdate and EndUpdate and then Refresh is called so
            // the grid redraws once.
            GManager.BeginUpdate();
            DataTable dt = GManager.GetDataTable();
            DataRow dr = dt.NewRow();
            dr[STR_KEY] = key;
            dr[STR_NAME] = tnn.strName;

            dt.Rows.Add(dr);

            GManager.EndUpdate();
            GManager.Refresh();
        }
        void ModifyRowFromDB(uint key)
        {
            DBAdapter dba = DBAdapter.GetDocPoint();
            if (!dba.isConnectDB())
                return;

            gdbAdapter.T_LSET_CS tnn = new gdbAdapter.T_LSET_CS();
            if (!dba.loadAdapter.GetLset(key, tnn))
                return;

            // The row is located through the primary key set in SetTableData; only the name is
            // refreshed, since the key cannot change.
            DataRow dr = GManager.GetDataRowWithPK(key);
            GManager.BeginUpdate();
            dr[STR_NAME] = tnn.strName;
            GManager.EndUpdate();
            GManager.Refresh();

        }
        void DeleteRowFromDB(uint key)
        {
            GManager.DeleteRecordWithPK(key);
        }
        /// <summary>
        /// The form subscribes to database notifications only while its window handle exists, and
        /// unsubscribes when the handle is destroyed.
        /// </summary>
        protected override void OnHandleCreated(System.EventArgs e)
        {
            base.OnHandleCreated(e);
            NotifyCtrl.connect(this);
        }
        protected override void OnHandleDestroyed(System.EventArgs e)
        {
            base.OnHandleDestroyed(e);
            NotifyCtrl.disconnect(this);
        }
        private void OnLoadForm(object sender, System.EventArgs e)
        {
            if (SelectedKey > 0)
            {
                DBAdapter dba = DBAdapter.GetDocPoint();
                if (!dba.isConnectDB())
                    return;

                GManager.GetGridModel();

                for (int r = 1; r < GManager.GetRowCount(); r++)
                {
                    string key = GManager.GetCellText(r, STR_KEY);
                    uint uKey = Convert.ToUInt32(key);
                }
            }
        }

        private void OnValidateError(GridValidateErrorInfo errorInfo)
        {
            PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, GManager);
        }
        /// <summary>
        /// Rejects a null or empty name with a message and false; otherwise creates the set in the
        /// database, which returns the new key through ref, and writes that key into the row.
        /// </summary>
        private bool OnInsertRecord(int rowIndex)
        {
            object obj = GManager.GetDataValue(rowIndex, STR_NAME);
            if (obj == System.DBNull.Value)
            {
                EmptyDataErrorMessage(STR_NAME);
                return false;
            }

            if (obj.ToString() == "")
            {
                EmptyDataErrorMessage(STR_NAME);
                return false;
            }

            string name = obj.ToString();
            uint key = 0;
            bool bsuccess = false;

            try
            {
                DBAdapter dba = DBAdapter.GetDocPoint();
                if (!dba.isConnectDB())
                    return false;
                // If the connection check above returns false, the finally block still runs
                // UnLockIgnore, which then only clears flags that were already clear.
                LockIgnore();
                bsuccess = dba.loadAdapter.AddLset(name, "", 0, ref key);
            }
            finally
            {
                UnLockIgnore();    
            }

            if (!bsuccess)
            {
                return false;
            }

            // Key is read-only to users, so it is unlocked just long enough to store the
            // database-assigned key and then locked again.
            GManager.SetReadOnly(STR_KEY, false);
            GManager.SetDataValue(rowIndex, STR_KEY, key);
            GManager.SetReadOnly(STR_KEY, true);
            return true;
        }
        /// <summary>
        /// Row range is inclusive: top 2 and bottom 4 covers rows 2, 3 and 4, and all of their keys
        /// are deleted in a single DelLset call.
        /// </summary>
        private bool OnDeleteRecord(int top, int bottom)
        {
            DBAdapter dba = DBAdapter.GetDocPoint();
            if (!dba.isConnectDB())
                return false;

            List<uint> uiKeys = new List<uint>();
            for (int i = top; i < bottom + 1; i++)
            {
                object obj = GManager.GetDataValue(i, STR_KEY);
                // A row without a key was never saved, so there is nothing to delete in the
                // database for it. It is skipped, and the grid still drops the row.
                if (obj == System.DBNull.Value)
                {
                    continue;
                }

                uint uiKey;
                // A key that is not a valid uint aborts the whole delete with false before
                // anything is removed from the database.
                if (!uint.TryParse(obj.ToString(), out uiKey))
                {
                    return false;
                }
                uiKeys.Add(uiKey);
            }

            // When every selected row was unsaved, there is nothing to send to the database and
            // the delete succeeds.
            if (uiKeys.Count == 0)
                return true;

            bool bSuccess = false;
            try
            {
                LockIgnore();
                bSuccess = dba.loadAdapter.DelLset(uiKeys.ToArray());
            }
            finally
            {
                UnLockIgnore();
            }

            if (!bSuccess)
                return false;

            return true;
        }
        /// <summary>
        /// Requires the row to have a parseable key and a non-null name; the description is always
        /// sent as an empty string, replacing whatever the set had.
        /// </summary>
        private bool OnModifyRecord(int rowIndex, object DBKeyPrevious)
        {
            object obj = GManager.GetDataValue(rowIndex, STR_KEY);
            uint uiKey = 0;
            if (obj == System.DBNull.Value)
            {
                // key value should be set autonumber, so we don't expect null value.
                EmptyDataErrorMessage(STR_KEY);
                return false;
            }
            if (!uint.TryParse(obj.ToString(), out uiKey))
            {
                return false;
            }

            obj = GManager.GetDataValue(rowIndex, STR_NAME);
            if (obj == System.DBNull.Value)
            {
                EmptyDataErrorMessage(STR_NAME);
                return false;
            }
            // The struct is filled before the connection check, so a disconnected database returns
            // false without any database call.
            T_LSET_CS tls = new T_LSET_CS();
            tls.strName = obj.ToString();
            tls.strDesc = "";

            bool bResult = true;
            DBAdapter dba = DBAdapter.GetDocPoint();
            if (!dba.isConnectDB())
                return false;

            try
            {
                LockIgnore();
                bResult = dba.loadAdapter.ModifyLset(uiKey, tls);
            }
            finally
            {
                UnLockIgnore();    
            }

            if (!bResult)
            {
                return false;
            }

            return true;
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Opens the multiple-set creation dialog modally with this form as owner and disposes it
        /// once it closes; new sets it adds come back through the add notifications.
        /// </summary>
        private void btnCreateMulty_Click(object sender, System.EventArgs e)
        {
            CreateMultipleSet boundaryDialog = new CreateMultipleSet();
            boundaryDialog.SetType(1);  // load set
            boundaryDialog.SetInitPos(MFormBaseInitPos.CENTER);
            boundaryDialog.ShowDialog(this);
            boundaryDialog.Dispose();
        }
        /// <summary>
        /// Forwards help requests to the main form's online help only when the database is
        /// connected and a main form exists; otherwise the request is dropped.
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
    }
}
