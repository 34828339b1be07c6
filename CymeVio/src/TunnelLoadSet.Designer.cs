using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

using gdbAdapter;
using MLib;
using MAF.UI.Forms;
using MAF.UI.Forms.Tree;
using MAF.UI.Controller;
using MAF.UI.Forms.Navigator;
using MAF.UI.Forms.Grid;
using Syncfusion.Windows.Forms;
using GTS2D_adp;

namespace CymeVio
{
    public class TunnelLoadSet : SFormBase, DBUpdateConnector
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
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
            this.edgLoadSetGrid = new MAF.UI.Forms.Grid.MIDASGridPreComponent();
            this.btnClose = new System.Windows.Forms.Button();
            this.grpLoadset = new System.Windows.Forms.GroupBox();
            this.btnCreate = new System.Windows.Forms.Button();
            this.btnCreateMulty = new System.Windows.Forms.Button();
            this.panelEx1.SuspendLayout();
            this.grpLoadset.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.Controls.Add(this.edgLoadSetGrid);
            this.panelEx1.Location = new System.Drawing.Point(6, 20);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(300, 330);
            this.panelEx1.TabIndex = 7;
            // 
            // edgLoadSetGrid
            // 
            this.edgLoadSetGrid.AutoSize = true;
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
            this.edgLoadSetGrid.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4,
            gridBaseStyle5});
            this.edgLoadSetGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.edgLoadSetGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.edgLoadSetGrid.CurrentCellMoving = MAF.UI.Forms.Grid.EN_GRID_CELL_MOVING.RIGHT_DOWN;
            this.edgLoadSetGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edgLoadSetGrid.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Enabled;
            this.edgLoadSetGrid.Location = new System.Drawing.Point(0, 0);
            this.edgLoadSetGrid.Name = "edgLoadSetGrid";
            this.edgLoadSetGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.edgLoadSetGrid.Size = new System.Drawing.Size(300, 330);
            this.edgLoadSetGrid.TabIndex = 0;
            this.edgLoadSetGrid.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Enabled;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(250, 408);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnCancel_Click);
            // 
            // grpLoadset
            // 
            this.grpLoadset.Controls.Add(this.panelEx1);
            this.grpLoadset.Location = new System.Drawing.Point(13, 13);
            this.grpLoadset.Name = "grpLoadset";
            this.grpLoadset.Size = new System.Drawing.Size(312, 358);
            this.grpLoadset.TabIndex = 0;
            this.grpLoadset.TabStop = false;
            this.grpLoadset.Text = "하중세트";
            // 
            // btnCreate
            // 
            this.btnCreate.Location = new System.Drawing.Point(13, 378);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(312, 23);
            this.btnCreate.TabIndex = 1;
            this.btnCreate.Text = "조합하중세트 생성 ...";
            this.btnCreate.UseVisualStyleBackColor = true;
            this.btnCreate.Click += new EventHandler(this.btnCreate_Click);
            // 
            // btnCreateMulty
            // 
            this.btnCreateMulty.Location = new System.Drawing.Point(13, 408);
            this.btnCreateMulty.Name = "btnCreateMulty";
            this.btnCreateMulty.Size = new System.Drawing.Size(231, 23);
            this.btnCreateMulty.TabIndex = 2;
            this.btnCreateMulty.Text = "복수개의 하중세트 생성 ...";
            this.btnCreateMulty.UseVisualStyleBackColor = true;
            this.btnCreateMulty.Click += new EventHandler(this.btnCreateMulti_Click);
            // 
            // LoadSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(337, 442);
            this.Controls.Add(this.btnCreateMulty);
            this.Controls.Add(this.btnCreate);
            this.Controls.Add(this.grpLoadset);
            this.Controls.Add(this.btnClose);
            this.KeyPreview = true;
            this.Name = "LoadSet";
            this.Text = "하중세트 정의";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.grpLoadset.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        private BCGSoft.Controls.Shared.PanelEx panelEx1;

        private MIDASGridPreComponent edgLoadSetGrid;

        private Button btnClose;
        private GroupBox grpLoadset;
        private Button btnCreate;
        private Button btnCreateMulty;

        private MAF.UI.Forms.Grid.GridPreManager _gridManager;

        private bool _ignoreNotify;
        private bool _ignoreOption;
        private uint _ignoreKey;
        private int _ignoreCmd;
        private uint _selectedKey;
        private int _mfsCount;

        public static readonly string STR_KEY = "Key";
        public static readonly string STR_NAME = TM._LS("IDS_NAME");
        public static readonly string STR_TYPE = TM._LS("IDS_KIND");


        public MAF.UI.Forms.Grid.GridPreManager GridManager
        {
            get { return _gridManager; }
            set { _gridManager = value; }
        }

        public uint SelectedKey
        {
            get { return _selectedKey; }
            set { _selectedKey = value; }
        }

        public TunnelLoadSet()
        {
            InitializeComponent();

            ApplyLanguage();

            this.FormClosed += OnFormClosed;

            GridManager = edgLoadSetGrid.GridManager;

            InitializeTable();
        }

        ~TunnelLoadSet()
        {
        }

        protected override void ApplyLanguage()
        {
            btnClose.Text = TM._LS("IDS_CLOSE");
            grpLoadset.Text = TM._LS("IDS_LOAD_SET");
            btnCreate.Text = TM._LS("IDS_CMD_LOADSET_CREATE") + " ...";
            btnCreateMulty.Text = TM._LS("IDS_CMD_LOADSET_CREATE_MULTI") + " ...";

            this.Text = TM._LS("IDS_CMD_LOADSET");
        }

        private void InitializeTable()
        {
            GridManager.ValidateError = OnValidateError;
            GridManager.PasteClipboard = OnPasteClipboard;

            GridManager.INSRecord = OnInsertRecord;
            GridManager.DELRecord = OnDeleteRecord;
            GridManager.MODRecord = OnModifyRecord;

            SetTableData();

            GridManager.AllowDragSelectedCols(false);
            GridManager.ResizeColsBehavior(Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.None);

            List<Syncfusion.Windows.Forms.Grid.GridRangeStyle> RangeStyle = new List<Syncfusion.Windows.Forms.Grid.GridRangeStyle>();           
            Syncfusion.Windows.Forms.Grid.GridRangeStyle[] grStyle = new Syncfusion.Windows.Forms.Grid.GridRangeStyle[4];
            GridStyleHelper.MakeTextBoxCellType_Left(out grStyle[0], Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(1), null);
            grStyle[0].StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            RangeStyle.Add(grStyle[0]);
            GridStyleHelper.MakeTextBoxCellType_Left(out grStyle[1], Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(2), null);
            RangeStyle.Add(grStyle[1]);

            DataTable table = new DataTable();
            table.Columns.Add(new DataColumn("display", typeof(string)));
            table.Columns.Add(new DataColumn("value", typeof(int)));
            EN_NATION_CODE nation = DBAdapter.GetNationCode();
            if (nation == EN_NATION_CODE.EN_NATION_CODE_CHINESE)
            {
                table.Rows.Add("-", 0);
                table.Rows.Add("DL", 1);
                table.Rows.Add("SW", 14);
                table.Rows.Add("RP", 15);
                table.Rows.Add("EP", 16);
                table.Rows.Add("HVL", 17);
                table.Rows.Add("TLL", 18);
                table.Rows.Add("AFP", 19);
                table.Rows.Add("CL", 20);
                table.Rows.Add("TE", 21);
                table.Rows.Add("EE", 22);
                table.Rows.Add("RI", 23);
                table.Rows.Add("SE", 24);
                table.Rows.Add("FF", 25);
                table.Rows.Add("IWP", 26);
                table.Rows.Add("EWP", 27);
                table.Rows.Add("GP", 28);
            }
            else
            {
                table.Rows.Add("-", 0);
                table.Rows.Add("DL", 1);
                table.Rows.Add("RL", 2);
                table.Rows.Add("EV", 3);
                table.Rows.Add("EH", 4);
                table.Rows.Add("E", 5);
                table.Rows.Add("WP", 6);
                table.Rows.Add("T+", 7);
                table.Rows.Add("T-", 8);
                table.Rows.Add("TPG+", 9);
                table.Rows.Add("TPG-", 10);
                table.Rows.Add("SH", 11);
                table.Rows.Add("EI", 12);
                table.Rows.Add("ES", 13);
            }
            
            GridStyleHelper.MakeComboCellType_Exclusive(out grStyle[2], Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(3), typeof(uint));
            grStyle[2].StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            grStyle[2].StyleInfo.DataSource = table;
            RangeStyle.Add(grStyle[2]);

            // Read Only Style
            GridStyleHelper.MakeTextBoxCellType_Left(out grStyle[3], Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(1), null);
            grStyle[3].StyleInfo.BackColor = System.Drawing.Color.Gray;
            RangeStyle.Add(grStyle[3]);

            GridManager.SetGridRangeStyles(RangeStyle);
            RangeStyle.Clear();
            
            GridManager.SetGridRangeStyles(RangeStyle);

            List<Syncfusion.Windows.Forms.Grid.GridColWidth> colWidth = new List<Syncfusion.Windows.Forms.Grid.GridColWidth>();

            colWidth.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 30));
            colWidth.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 30));
            colWidth.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 165));
            colWidth.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 80));

            GridManager.SetColWidthInfo(colWidth);

            List<Syncfusion.Windows.Forms.Grid.GridRowHeight> rowHeight = new List<Syncfusion.Windows.Forms.Grid.GridRowHeight>();
            rowHeight.Add(new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 30));

            GridManager.SetRowHeightInfo(rowHeight);

            GridManager.ShowHideCol(1, false);
        }

        /// <summary>
        /// Grid에 Table 셋팅
        /// </summary>
        private void SetTableData()
        {
            DataTable table = new DataTable("LoadSet");

            DataColumn col = table.Columns.Add(STR_KEY);
            col.DataType = typeof(uint);

            col = table.Columns.Add(STR_NAME);
            col.DataType = typeof(string);

            col = table.Columns.Add(STR_TYPE);
            col.DataType = typeof(uint);
            col.DefaultValue = 0;

            DBAdapter docDB = DBAdapter.GetDocPoint();
            if (!docDB.isConnectDB())
                return;

            uint[] keyArray;
            if (docDB.loadAdapter.GetLsetKeyList(out keyArray) > 0)
            {
                gdbAdapter.T_LSET_CS tCS = new gdbAdapter.T_LSET_CS();
                foreach (uint key in keyArray)
                {
                    if ((docDB.loadAdapter.GetLset(key, tCS))
                        && (tCS.nCase == 0))
                    {
                        DataRow addrow = table.NewRow();
                        addrow[STR_KEY] = key;
                        addrow[STR_NAME] = tCS.strName;
                        addrow[STR_TYPE] = tCS.nType;

                        table.Rows.Add(addrow);
                    }
                }
            }

            GridManager.SetDataTable(table);
            GridManager.SetPrimaryKeyCol(STR_KEY);
            GridManager.SetReadOnly(STR_KEY, true);
            GridManager.SetAllowNull(STR_NAME, false);
            GridManager.SetAllowNull(STR_TYPE, false);
        }

        private void EmptyDataErrorMessage(string dataName)
        {
            MessageBox.Show(string.Format(TM._LS("IDS_ERROR_EMPTY_"), dataName), DBAdapter.GetProductName());
        }

        private void RefreshTable()
        {

        }

        private void LockIgnore(uint nKey, int nCmd)
        {
            _ignoreNotify = true;
            _ignoreOption = true;
            _ignoreKey = nKey;
            _ignoreCmd = nCmd;
        }

        private void LockIgnore()
        {
            _ignoreNotify = true;
            _ignoreOption = false;
        }

        private void UnLockIgnore()
        {
            _ignoreNotify = false;
            _ignoreOption = false;
        }

        private bool Ignore(uint nKey, int nCmd)
        {
            if (!_ignoreNotify)
                return false;

            if (!_ignoreOption)
                return true;

            if (nKey != _ignoreKey)
                return false;

            if (nCmd != _ignoreCmd)
                return false;

            return true;
        }

        void DBUpdateConnector.notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            if (lHint != gdbAdapter.D_UPDATE._BUFFER_AFTER)
                return;

            DBAdapter CADSDBApp = DBAdapter.GetDocPoint();
            int nCnt = CADSDBApp.NCurrentBufferSize;
            if (nCnt < 1)
                return;

            for (int i = 0; i < nCnt; ++i)
            {
                int nUCMD = CADSDBApp.UpdateCommand[i];
                uint nKey = (uint)CADSDBApp.UpdateKey[i];

                if (Ignore(nKey, nUCMD))
                    continue;

                notifyUpdate(nKey, nUCMD);
            }
        }

        private void notifyUpdate(uint key, int cmd)
        {
            if (cmd == gdbAdapter.D_CMD.LSET_ADD)
                AddRowFromDB(key);
            else if (cmd == gdbAdapter.D_CMD.LSET_MFD)
                _mfsCount++;
            else if (cmd == gdbAdapter.D_CMD.LSET_MFS)
            {
                if (_mfsCount > 0)
                {
                    ModifyRowFromDB(key);
                    _mfsCount--;
                }
            }
            else if (cmd == gdbAdapter.D_CMD.LSET_DEL)
                DeleteRowFromDB(key);
        }

        private void AddRowFromDB(uint key)
        {
            DBAdapter CADSDBApp = DBAdapter.GetDocPoint();
            if (!CADSDBApp.isConnectDB())
                return;

            gdbAdapter.T_LSET_CS CS = new gdbAdapter.T_LSET_CS();
            if (!CADSDBApp.loadAdapter.GetLset(key, CS))
                return;

            if (CS.nCase != 0)
                return;

            DataTable table = GridManager.GetDataTable();

            DataRow addrow = table.NewRow();
            addrow[STR_KEY] = key;
            addrow[STR_NAME] = CS.strName;
            addrow[STR_TYPE] = CS.nType;

            table.Rows.Add(addrow);

            GridManager.Refresh();
        }

        private void ModifyRowFromDB(uint key)
        {
            //DB갱신
            DBAdapter CADSDBApp = DBAdapter.GetDocPoint();
            if (!CADSDBApp.isConnectDB())
                return;

            gdbAdapter.T_LSET_CS CS = new gdbAdapter.T_LSET_CS();
            if (!CADSDBApp.loadAdapter.GetLset(key, CS))
                return;

            if (CS.nCase != 0)
                return;

            DataRow row = GridManager.GetDataRowWithPK(key);
            row[STR_NAME] = CS.strName;
            row[STR_TYPE] = CS.nType;

            GridManager.Refresh();
        }

        private void DeleteRowFromDB(uint key)
        {
            GridManager.DeleteRecordWithPK(key);
        }

        #region override Form Events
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
        #endregion

        private void OnLoadForm(object sender, EventArgs e)
        {
            DBAdapter docDB = DBAdapter.GetDocPoint();

            if (!docDB.isConnectDB())
                return;

            uint nMod = 0, nSubMod = 0;
            if (!docDB.mainAdapter.GetCurProjModule(ref nMod, ref nSubMod))
            {
                return;
            }

            if (nMod == 16)
            {
                btnCreate.Hide();
                btnCreateMulty.Location = new System.Drawing.Point(13, 378);
                btnClose.Location = new System.Drawing.Point(250, 378);
                this.ClientSize = new System.Drawing.Size(337, 412);
            }
            else
            {
                btnCreate.Show();
            }

            if (SelectedKey > 0)
            {
                GridManager.GetGridModel();

                for (int i = 1; i < GridManager.GetRowCount(); i++)
                {
                    string strKey = GridManager.GetCellText(i, STR_KEY);

                    uint nKey = Convert.ToUInt32(strKey);
                }
            }
        }

        private void OnFormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private bool OnInsertRecord(int rowIndex)
        {
            DBAdapter docDB = DBAdapter.GetDocPoint();
            if (!docDB.isConnectDB())
                return false;

            object value;

            value = GridManager.GetDataValue(rowIndex, STR_NAME);
            if (value == DBNull.Value)
            {
                EmptyDataErrorMessage(STR_NAME);
                return false;
            }

            string strName = (string)value;

            value = GridManager.GetDataValue(rowIndex, STR_TYPE);
            uint type = 0;
            if (value != DBNull.Value)
                type = (uint)value;

            uint key = 0;
            gdbAdapter.T_LSET_CS tCS = new gdbAdapter.T_LSET_CS();
            tCS.strName = strName;
            tCS.nType = type;
            tCS.nCase = 0;

            bool bResult = false;

            try
            {
                LockIgnore();
                bResult = docDB.loadAdapter.AddLset(tCS, ref key);
            }
            finally
            {
                UnLockIgnore();
            }

            if (!bResult)
                return false;

            GridManager.SetDataValue(rowIndex, STR_KEY, key);

            return true;
        }

        private bool OnModifyRecord(int rowIndex, object DBKeyPrevious)
        {
            DBAdapter docDB = DBAdapter.GetDocPoint();
            if (!docDB.isConnectDB())
                return false;

            gdbAdapter.T_LSET_CS tCS = new gdbAdapter.T_LSET_CS();
            
            object value;

            value = GridManager.GetDataValue(rowIndex, STR_KEY);
            if (value == DBNull.Value)
            {
                EmptyDataErrorMessage(STR_KEY);
                return false;
            }

            uint key = (uint)value;

            value = GridManager.GetDataValue(rowIndex, STR_NAME);
            if (value == DBNull.Value)
            {
                EmptyDataErrorMessage(STR_NAME);
                return false;
            }

            tCS.strName = (string)value;

            value = GridManager.GetDataValue(rowIndex, STR_TYPE);
            if (value == DBNull.Value)
            {
                tCS.nType = 0;
            }
            else
                tCS.nType = (uint)value;

            bool bResult = false;

            try
            {
                LockIgnore();
                bResult = docDB.loadAdapter.ModifyLset(key, tCS);
            }
            finally
            {
                UnLockIgnore();
            }

            if (!bResult)  //수정된 결과값 처리
                return false;

            return true;
        }

        private bool OnDeleteRecord(int top, int bottom)
        {
            DBAdapter docDB = DBAdapter.GetDocPoint();
            if (!docDB.isConnectDB())
                return false;

            uint[] KeyArray = new uint[bottom - top + 1];

            int i;
            object value;
            for (i = top; i < bottom + 1; i++)
            {
                value = GridManager.GetDataValue(i, STR_KEY);
                // A row without a key was never saved; it is skipped and the others are deleted.
                if (value == DBNull.Value)
                    continue;

                if (!uint.TryParse(value.ToString(), out KeyArray[i - top]))
                    return false;
            }

            bool bResult = false;

            try
            {
                LockIgnore();
                bResult = docDB.loadAdapter.DelLset(Array.FindAll(KeyArray, k => k != 0));
            }
            finally
            {
                UnLockIgnore();
            }

            if (!bResult)  //수정된 결과값 처리
                return false;

            return true;
        }

        private void OnValidateError(GridValidateErrorInfo errorInfo)
        {
            PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, GridManager);
        }

        private bool OnPasteClipboard(int rowIndex, int colIndex, DataTable dt)
        {
            MessageBox.Show(TM._LS("IDS_CMD_LOADSET_ERR_PASTE"), DBAdapter.GetProductName());

            return true;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }


        private void btnCreateMulti_Click(object sender, EventArgs e)
        {
            CreateMultipleSet dialog = new CreateMultipleSet();
            dialog.SetType(1);
            dialog.SetInitPos(MFormBaseInitPos.CURSOR);
            dialog.ShowDialog(this);
            dialog.Dispose();
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            EN_NATION_CODE nation = DBAdapter.GetNationCode();
            if (nation == EN_NATION_CODE.EN_NATION_CODE_CHINESE)
            {
                CombinedLoadSet_CH dialog = new CombinedLoadSet_CH();
                dialog.SetInitPos(MFormBaseInitPos.CURSOR);
                dialog.ShowDialog(this);
                dialog.Dispose();
            }
            else
            {
                CombinedLoadSet dialog = new CombinedLoadSet();
                dialog.SetInitPos(MFormBaseInitPos.CURSOR);
                dialog.ShowDialog(this);
                dialog.Dispose();
            }
        }

        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter docDB = DBAdapter.GetDocPoint();
            if (!docDB.isConnectDB())
                return;

            FormMainBase fm = docDB.CtrlManager.FormMain;
            if (fm != null)
            {
                fm.ExecuteOnlineHelp(sender, hlpevent);
            }

        }



    }
}
