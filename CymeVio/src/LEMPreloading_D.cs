/*
 * Edits named limit-fill-height studies, each held in the T_LEMP_CS object exposed as LempD, which
 * is the one buffer shared by every path. Loading reads every stored name into the list, and
 * selecting one copies that study through LempD into the controls (Data2Dlg). Add and Modify
 * validate the controls back into LempD (Dlg2Data) and hand it to the stage adapter. Split heights
 * live in a one-column DataTable behind the grid manager: the generate button fills it, and paste,
 * insert and modify callbacks guard it. Database notifications arrive through notifyUpdate and
 * rebuild the list whenever a study is added, deleted or changed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MAF.UI.Forms.Grid;
using gdbAdapter;
using GTS2D_adp;
using MLib;
using Syncfusion.Windows.Forms.Grid;

namespace CymeVio
{
    public partial class LEMPreloading : SFormBase, DBUpdateConnector
    {
        /// <summary>
        /// Name of the study currently shown; set from the list selection and cleared by Data2Dlg
        /// when no stored study has that name.
        /// </summary>
        private string _refName;

        /// <summary>
        /// Shared study buffer: Dlg2Data fills it before saving, and each GetLemp call in Data2Dlg
        /// and InitList overwrites it.
        /// </summary>
        private T_LEMP_CS _placD = new T_LEMP_CS();
        public T_LEMP_CS LempD
        {
            get { return _placD; }
            set { _placD = value; }
        }
        public GridPreManager GManager { get; set; }

        /// <summary>
        /// Localized once per instance and used both as the DataTable column name and as the key
        /// for reading and pasting heights, so every lookup matches the column created in
        /// SetTableData.
        /// </summary>
        string strHeight = TM._LS("IDS_CMD_PRELOAD_HEIGHT");

        /// <summary>
        /// InitializeComponent must run first because heightGrid, and with it GridManager, only
        /// exists afterwards; InitializeTable then needs GManager to be set.
        /// </summary>
        public LEMPreloading()
        {
            InitializeComponent();
            ApplyLanguage();

            GManager = heightGrid.GridManager;
            LempD.Initialize();

            InitializeTable();            
        }
        ~LEMPreloading()
        {
        }
        protected override void ApplyLanguage()
        {
            // 그리드 이름과 타입
            this.columnHeader.Text = TM._LS("IDS_NAME");
            this.btnAdd.Text = TM._LS("IDS_ADD");
            this.btnModify.Text = TM._LS("IDS_MODIFY");
            this.btnDelete.Text = TM._LS("IDS_DEL");
            this.btnClose.Text = TM._LS("IDS_CLOSE");
            this.lblName.Text = TM._LS("IDS_NAME");
            this.grpAnalysisCase.Text = TM._LS("IDS_CMD_REF_ANAL_CASE");
            this.grpSelectSurf.Text = TM._LS("IDS_CMD_PRELOAD_SELECT_SURFACE");
            this.btnSelectSurface.Text = TM._LS("IDS_CMD_PRELOAD_SELECT_SURFACE");
            this.grpHeight.Text = TM._LS("IDS_CMD_LEMPRELOADING_HEIGHT");
            this.btnGenHeight.Text = TM._LS("IDS_CMD_PRELOAD_GEN_HEIGHT");
            this.lblNumIncrement.Text = TM._LS("IDS_CMD_PRELOAD_NUM_INC");
            this.lblIncreHeight.Text = TM._LS("IDS_CMD_PRELOAD_INC_HEIGHT");
            this.chkUpToTop.Text = TM._LS("IDS_CMD_LEMPRELOAD_UPTO_TOP");
            this.lblStartH.Text = TM._LS("IDS_CMD_LEMPRELOAD_SPLIT_H");
            this.Text = TM._LS("IDS_CMD_LEMPRELOAD");
        }
        /// <summary>
        /// Limits the analysis-case combo to _LEMP cases and gives both height boxes and their unit
        /// labels the length unit type.
        /// </summary>
        public override void InitCtrls()
        {
            SetPictureDependingNation();

            List<D_ANAL_TYPE> lstAnalType = new List<D_ANAL_TYPE>();
            lstAnalType.Add(D_ANAL_TYPE._LEMP);
            cmbAnalCase.ChangeAnalType(lstAnalType, true);

            var acasList = new List<D_GMAT_MODEL>();
            acasList.Clear();
            acasList.Add(D_GMAT_MODEL._LEMP);

            this.txtIncreHeight.SetUnitType(D_UNITSYS._LENGTH);
            this.untIncreHeight.SetUnitType(D_UNITSYS._LENGTH);

            this.txtStartH.SetUnitType(D_UNITSYS._LENGTH);
            this.untStartH.SetUnitType(D_UNITSYS._LENGTH);

        }
        /// <summary>
        /// GetLemp fills LempD from the database; if it fails only the name is cleared, and the
        /// remaining controls still take whatever LempD currently holds. The checkbox takes the
        /// stored flag, which through OnUpToTopChecked enables or disables the height inputs.
        /// </summary>
        public override void Data2Dlg()
        {
            if (_refName != string.Empty)
            {
                DBAdapter pDoc = DBAdapter.GetDocPoint();
                pDoc.isConnectDB();

                if (!pDoc.stagAdapter.GetLemp(_refName, LempD))
                {
                    //없으면 초기화
                    _refName = string.Empty;
                }
                this.txtName.Text = _refName;

                cmbAnalCase.SetCurrentSelByKey(LempD.refAcasK);
                List<uint> lstTab = new List<uint>();
                lstTab.Add(LempD.surfK);
                this.btnSelectSurface.SetSelectedKeyList(lstTab);
                this.chkUpToTop.Checked = LempD.bUpToTop;
                this.txtIncreHeight.SetValue(LempD.dIncH);
                this.txtStartH.SetValue(LempD.dStartH);

                InitGrid();
            }
        }
        /// <summary>
        /// Checks run in this order: name, analysis case, commit of any open grid edit, exactly one
        /// surface, then an increment above zero. The first failure returns false, and LempD may be
        /// left partly filled.
        /// </summary>
        public override bool Dlg2Data()
        {
            DBAdapter pDoc = DBAdapter.GetDocPoint();
            pDoc.isConnectDB();

            // 이름 없으면 리턴
            if (this.txtName.Text == "")
            {
                MessageBox.Show(TM._LS("IDS_ERROR_NONAME"), DBAdapter.GetProductName());
                return false;
            }
            // 선택 해석 케이스 없으면
            if (this.cmbAnalCase.GetCurSelKey() == 0)
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERR_SELECT_ACAS"), DBAdapter.GetProductName());
                return false;
            }
            // A cell still being edited is not yet in the DataTable, so it is committed first; if
            // that commit fails, nothing is saved.
            if (GManager.IsEditing())
            {
                if (!GManager.SaveCurrentEditing()) return false;
            }

            LempD.Initialize();

            LempD.refName = this.txtName.Text;
            LempD.refAcasK = this.cmbAnalCase.GetCurSelKey();
            List<uint> listSelect = this.btnSelectSurface.GetSelectedKeyList();
            // Only one target surface is allowed; when more are picked the selection is cleared so
            // the user must choose again.
            if (listSelect.Count > 1)
            {
                MessageBox.Show(TM._LS("IDS_CMD_LEMP_ERROR_SURF"), DBAdapter.GetProductName());
                this.btnSelectSurface.DeselectSelectedKeys();
                return false;
            }
            if (listSelect.Count == 0)
            {
                MessageBox.Show(TM._LS("IDS_CMD_ERROR_NOSURF"), DBAdapter.GetProductName());
                return false;
            }
            LempD.surfK = listSelect[0];
            LempD.dStartH = this.txtStartH.GetValue();
            LempD.bUpToTop = this.chkUpToTop.Checked;

            // The increment is stored before it is checked; for example, an entry of -1 is written
            // to LempD, then the box is reset to 0 and false is returned.
            LempD.dIncH = this.txtIncreHeight.GetValue();      // 증가 높이
            if (this.txtIncreHeight.GetValue() <= 0)
            {
                MessageBox.Show(TM._LS("IDS_CMD_LEMP_ERROR_INC_HEIGHT"), DBAdapter.GetProductName());
                this.txtIncreHeight.SetValue(0.0);
                return false;
            }

            double dTempValue = 0;
            // Reads the grid from row 1 on, by column name, and appends each height to aH in row
            // order. An empty or non-numeric cell makes the method return false without a message.
            for (int i = 1; i < GManager.GetRowCount(); i++)
            {
                object objHeight = GManager.GetDataValue(i, strHeight);
                if (System.DBNull.Value.Equals(objHeight))
                {
                    return false;
                }

                if (!double.TryParse(objHeight.ToString(), out dTempValue))
                {
                    return false;
                }

                LempD.aH.Add(dTempValue);
            }

            return true;
        }

        // 그리드 이벤트 발생 순서상 OnLoad에 있으면 안된다.
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Registers the dialog so that notifyUpdate receives database update notifications.
            NotifyCtrl.connect(this);
        }

        // 핸들이 삭제될 때 디스커넥트
        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            // Pairs with the connect call above, so notifications stop once the window handle is
            // gone.
            NotifyCtrl.disconnect(this);
        }

        /// <summary>
        /// 윈도우창에서 Update가 있을 때 이 함수가 호출됨.
        /// </summary>
        /// <param name="lHint"></param>
        /// <param name="nDBID"></param>
        /// <param name="nCMD"></param>
        /// <param name="bDirectDrawLabel"></param>
        public void notifyUpdate(int lHint, int nDBID, int nCMD, Boolean bDirectDrawLabel)
        {
            // Only the after-buffer hint is handled; every other hint is ignored.
            if (lHint != D_UPDATE._BUFFER_AFTER)
                return;

            UpdateBuffer();
        }
        /// <summary>
        /// Scans every buffered update command, and a single LEMP add, delete or modify among them
        /// is enough to rebuild the list once after the scan. An empty buffer or no document
        /// returns at once.
        /// </summary>
        void UpdateBuffer()
        {
            DBAdapter pDoc = DBAdapter.GetDocPoint();
            if (pDoc == null)
                return;

            if (pDoc.NCurrentBufferSize < 1)
                return;

            bool bUpdate = false;
            uint uiKey = 0;
            for (int i = 0; i < pDoc.NCurrentBufferSize; i++)
            {
                int nUpdateType = pDoc.UpdateCommand[i];
                uiKey = (uint)pDoc.UpdateKey[i];

                if (nUpdateType == D_CMD.LEMP_ADD)
                {
                    bUpdate = true;
                }
                else if (nUpdateType == D_CMD.LEMP_DEL)
                {
                    bUpdate = true;
                }
                else if (nUpdateType == D_CMD.LEMP_MFS)
                {
                    bUpdate = true;
                }
            }
            if (bUpdate)
            {
                InitList();
            }
        }
        /// <summary>
        /// Maps the program's nation code to a two-letter code; any nation not listed falls back to
        /// "US".
        /// </summary>
        string GetStrNation()
        {
            EN_NATION_CODE nation = DBAdapter.GetNationCode();
            string strNation = "US";

            switch (nation)
            {
                case EN_NATION_CODE.KOREAN:
                    strNation = "KR";
                    break;
                case EN_NATION_CODE.JAPANESE:
                    strNation = "JP";
                    break;
                case EN_NATION_CODE.CHINA:
                    strNation = "CH";
                    break;
                case EN_NATION_CODE.TAIWAN:
                    strNation = "TW";
                    break;
                default:
                    strNation = "US";
                    break;
            }
            return strNation;
        }
        /// <summary>
        /// Taiwan and every unmatched code reuse the US picture; the BeginInit/EndInit pair
        /// brackets the image swap.
        /// </summary>
        void SetPictureDependingNation()
        {
            ((System.ComponentModel.ISupportInitialize)this.picBox).BeginInit();
            switch (GetStrNation())
            {
                case "KR":
                    this.picBox.Image = global::CymeVio.Properties.Resources.lemp_kr;
                    break;
                case "JP":
                    this.picBox.Image = global::CymeVio.Properties.Resources.lemp_jp;
                    break;
                case "US":
                    this.picBox.Image = global::CymeVio.Properties.Resources.lemp_us;
                    break;
                case "CH":
                    this.picBox.Image = global::CymeVio.Properties.Resources.lemp_ch;
                    break;
                case "TW":
                    this.picBox.Image = global::CymeVio.Properties.Resources.lemp_us;
                    break;
                default:
                    this.picBox.Image = global::CymeVio.Properties.Resources.lemp_us;
                    break;
            }
            ((System.ComponentModel.ISupportInitialize)this.picBox).EndInit();
        }
        /// <summary>
        /// Connects the grid manager's validation, insert, modify, delete and paste callbacks to
        /// this form. SetTableData runs before styling so that column 1, styled as a right-aligned
        /// double text box, is the height column.
        /// </summary>
        private void InitializeTable()
        {
            GManager.ValidateError = new GridPreManager._DValidateError(OnValidateError);
            GManager.INSRecord = new GridPreManager._DInsertRecord(OnInsertRecord);
            GManager.MODRecord = new GridPreManager._DModifyRecord(OnModifyRecord);
            GManager.DELRecord = new GridPreManager._DDeleteRecord(OnDeleteRecord);
            GManager.PasteClipboard = new GridPreManager._DPasteClipboard(OnPasteClipboard);

            SetTableData();

            GManager.ResizeColsBehavior(GridResizeCellsBehavior.None);

            List<GridRangeStyle> lstStyle = new List<GridRangeStyle>();
            GridRangeStyle Style;
            GridStyleHelper.MakeTextBoxCellType_Right(out Style, GridRangeInfo.Cols(1, 1), typeof(Double));
            lstStyle.Add(Style);
            GManager.SetGridRangeStyles(lstStyle);

            List<GridColWidth> lstWidth = new List<GridColWidth>();
            // Column 0 is the row-header column and column 1 holds the heights.
            lstWidth.Add(new GridColWidth(0, 45));      // 행열 표시
            lstWidth.Add(new GridColWidth(1, 160));   // Height
            GManager.SetColWidthInfo(lstWidth);

            List<GridRowHeight> lstRowHeight = new List<GridRowHeight>();
            lstRowHeight.Add(new GridRowHeight(0, 30));
            GManager.SetRowHeightInfo(lstRowHeight);

            GridModelDataBinder modelDataBinder = GManager.GetDataBinder();
            
            modelDataBinder.Sort(0);
        }
        /// <summary>
        /// Clears the list and adds one item per stored name that GetLemp can load. Because each
        /// load goes into LempD, that buffer ends up holding the last study listed.
        /// </summary>
        private void InitList()
        {
            DBAdapter pDoc = DBAdapter.GetDocPoint();
            pDoc.isConnectDB();
            lstPreLoading.Items.Clear();

            List<string> lstRefName = new List<string>();
            if (pDoc.stagAdapter.GetLempRefNameList(lstRefName) > 0)
            {
                foreach (string strRefName in lstRefName)
                {
                    if (pDoc.stagAdapter.GetLemp(strRefName, LempD))
                    {
                        var pItem = new ListViewItem();
                        pItem.Text = strRefName;

                        lstPreLoading.Items.Add(pItem);
                    }
                }
            }
        }
        /// <summary>
        /// Rebuilds the table from LempD.aH inside BeginUpdate/EndUpdate, so the grid redraws once,
        /// then puts the cursor on the first height cell.
        /// </summary>
        private void InitGrid()
        {
            System.Data.DataTable dt = GManager.GetDataTable();
            dt.Clear();

            GManager.BeginUpdate();

            System.Data.DataRow dr;
            for (int i = 0; i < LempD.aH.Count; i++)
            {
                dr = dt.NewRow();
                dr[0] = LempD.aH[i];

                dt.Rows.Add(dr);
            }

            GManager.EndUpdate();
            GManager.Refresh();

            GManager.CurrentCellMoveTo(1, 1);
        }
        /// <summary>
        /// Builds the single non-null double column; Dlg2Data reads it by name, while InitGrid and
        /// the paste handler address it by index 0.
        /// </summary>
        private void SetTableData()
        {
            System.Data.DataTable dt = new System.Data.DataTable("PreLoading Height");

            System.Data.DataColumn dc = dt.Columns.Add(strHeight);
            dc.DataType = typeof(double);
            dc.AllowDBNull = false;

            GManager.SetDataTable(dt);
        }

        /// <summary>
        /// Controls are set up and the list is filled before Data2Dlg copies LempD into the
        /// controls.
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e)
        {
            this.InitCtrls();

            InitList();
            Data2Dlg();

            //QCCD-151 구조 집중화 LEM-Preloading 상단분할
            this.chkUpToTop.Checked = true;
        }

        #region [그리드 이벤트 핸들러]
        /// <summary>
        /// Shows the grid manager's validation error through the shared grid message helper.
        /// </summary>
        private void OnValidateError(GridValidateErrorInfo errorInfo)
        {
            PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, GManager);
        }
        /// <summary>
        /// An error code of -1 means the row passed validation; any other code shows a message and
        /// rejects the insert.
        /// </summary>
        private Boolean OnInsertRecord(int rowIndex)
        {
            GridValidateErrorInfo errInfo = GManager.ValidateRowValues(rowIndex);
            if ((int)errInfo.ErrorCode != -1)
            {
                PreGridMsg.GetInstance().DisplayErrorMessage(errInfo, GManager);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Uses the same rule as insert: any error code other than -1 rejects the edit.
        /// </summary>
        private Boolean OnModifyRecord(int rowIndex, object DBKeyPrevious)
        {
            GridValidateErrorInfo errInfo = GManager.ValidateRowValues(rowIndex);
            if ((int)errInfo.ErrorCode != -1)
            {
                PreGridMsg.GetInstance().DisplayErrorMessage(errInfo, GManager);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Every deletion of grid rows is allowed.
        /// </summary>
        private Boolean OnDeleteRecord(System.Int32 top, System.Int32 bottom)
        {
            return true;
        }
        #endregion
        /// <summary>
        /// Passes an empty name to AddReplaceLemp so the study is stored under LempD.refName; on
        /// success only the surface selection is cleared, and the list is rebuilt solely through
        /// UpdateBuffer.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (!Dlg2Data())
            {
                return;
            }
            DBAdapter pDoc = DBAdapter.GetDocPoint();
            pDoc.isConnectDB();

            if (pDoc.stagAdapter.AddReplaceLemp("", LempD))
                this.btnSelectSurface.DeselectSelectedKeys();
        }

        /// <summary>
        /// Requires a selected list item, then saves the dialog values under the selected study's
        /// name; the new data may carry a different name from txtName.
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            if (lstPreLoading.SelectedItems.Count < 1)
            {
                var strMsg = TM._LS("IDS_CMD_ERR_SELECT_ITEM");
                var strCaption = DBAdapter.GetProductName();
                MessageBox.Show(strMsg, strCaption);
                return;
            }

            if (!Dlg2Data())
            {
                return;
            }

            var strName = lstPreLoading.SelectedItems[0].Text;
            DBAdapter pDoc = DBAdapter.GetDocPoint();
            pDoc.isConnectDB();
            if (pDoc.stagAdapter.AddReplaceLemp(strName, LempD))
                this.btnSelectSurface.DeselectSelectedKeys();
        }

        /// <summary>
        /// Gathers every selected name and deletes them all in a single DelLemp call.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lstPreLoading.SelectedItems.Count < 1)
            {
                var strMsg = TM._LS("IDS_CMD_ERR_SELECT_ITEM");
                var strCaption = DBAdapter.GetProductName();
                MessageBox.Show(strMsg, strCaption);
                return;
            }

            List<string> lstName = new List<string>();
            foreach (ListViewItem item in lstPreLoading.SelectedItems)
            {
                lstName.Add(item.Text);
            }
            if (lstName.Count > 0)
            {
                DBAdapter pDoc = DBAdapter.GetDocPoint();
                pDoc.isConnectDB();
                pDoc.stagAdapter.DelLemp(lstName);
            }
        }

        /// <summary>
        /// Closing with Cancel leaves stored studies untouched; only Add, Modify and Delete write
        /// to the database.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Opens the analysis-case editor modally in parametric mode, so this dialog waits until it
        /// closes.
        /// </summary>
        private void btnAnalCase_Click(object sender, EventArgs e)
        {
            var analCaseForm = new AnalysisCase();
            analCaseForm.IsOpenedFromParametric = true;
            analCaseForm.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, 0, 0, false);
            analCaseForm.ShowDialog(this);
            analCaseForm.Dispose();
        }

        /// <summary>
        /// Fills the table with multiples of the increment; for example, an increment of 0.5 with a
        /// count of 3 gives 0.5, 1.0 and 1.5. The start height is not used here.
        /// </summary>
        private void btnGenHeight_Click(object sender, EventArgs e)
        {
            double dIncH = this.txtIncreHeight.GetValue();

            int nCount = (int)this.updownHeight.Value;
            System.Data.DataTable dt = GManager.GetDataTable();
            dt.Clear();

            GManager.BeginUpdate();

            System.Data.DataRow dr;
            for (int i = 0; i < nCount; i++)
            {
                dr = dt.NewRow();
                dr[0] = dIncH * (i + 1);

                dt.Rows.Add(dr);
            }

            GManager.EndUpdate();
            GManager.Refresh();
        }

        /// <summary>
        /// When checked, the count, the generate button, the grid and its label are disabled; start
        /// height and increment stay editable, since Dlg2Data still stores them.
        /// </summary>
        private void OnUpToTopChecked(object sender, EventArgs e)
        {
            var bCheck = !this.chkUpToTop.Checked;
            this.updownHeight.Enabled = bCheck;
            this.btnGenHeight.Enabled = bCheck;
            this.heightGrid.Enabled = bCheck;
            this.lblNumIncrement.Enabled = bCheck;
        }

        /// <summary>
        /// SelectedIndexChanged also fires when the selection empties, so that case returns; with
        /// several items selected, only the first one is loaded.
        /// </summary>
        private void lstPreLoading_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstPreLoading.SelectedItems.Count == 0)
            {
                return;
            }

            var lstItem = lstPreLoading.SelectedItems[0];
            _refName = lstItem.Text;         //  리스트 클릭시 기본 정보 모두 셋팅
            Data2Dlg();
        }

        /// <summary>
        /// Every pasted value is checked first, and if any cell is empty or non-numeric the paste
        /// is refused before anything changes. On the new-record row, pasted values become new
        /// records, and only column 1 is accepted there. Otherwise existing rows are overwritten in
        /// place.
        /// </summary>
        private bool OnPasteClipboard(int rowIndex, int colIndex, System.Data.DataTable dt)
        {
            object objHeight;
            double dTemp;
            int nRows = dt.Rows.Count;

            if (GManager.IsAddNew())
            {
                if (colIndex != 1)
                {
                    return false;
                }

                for (int i = 0; i < nRows; i++)
                {
                    objHeight = dt.Rows[i][0];
                    if(System.DBNull.Value.Equals(objHeight))
                    {
                        return false;
                    }

                    if (!double.TryParse(objHeight.ToString(), out dTemp))
                    {
                        return false;
                    }
                }

                System.Data.DataRow dataRow = null;

                GManager.BeginUpdate();
                for (int i = 0; i < nRows; i++)
                {
                    dataRow = GManager.GetNewRow();
                    dataRow[strHeight] = dt.Rows[i][0];

                    if (!GManager.InsertRecord(dataRow))
                    {
                        GManager.EndUpdate();
                        return false;
                    }
                }
                GManager.EndUpdate();
                GManager.Refresh();
            }
            else
            {
                for (int i = 0; i < nRows; i++)
                {
                    objHeight = dt.Rows[i][0];
                    if (System.DBNull.Value.Equals(objHeight))
                    {
                        return false;
                    }

                    if (!double.TryParse(objHeight.ToString(), out dTemp))
                    {
                        return false;
                    }
                }

                GManager.BeginUpdate();

                System.Data.DataTable table = GManager.GetDataTable();
                for (int i = 0; i < nRows; i++)
                {
                    // Grid rows start at 1 and table rows at 0; for example, pasting three values
                    // at grid row 2 writes table rows 1, 2 and 3.
                    if (rowIndex - 1 + i >= table.Rows.Count) break;
                    table.Rows[rowIndex - 1 + i][0] = dt.Rows[i][0];
                }

                GManager.EndUpdate();
                GManager.Refresh();
            }

            return true;
        }

        /// <summary>
        /// Forwards the help request to the main form's online help, but only when the document is
        /// connected and a main form exists.
        /// </summary>
        private void OnHelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            var pDoc = DBAdapter.GetDocPoint();
            if (pDoc.isConnectDB() == false)
            {
                return;
            }

            FormMainBase formMainBase = pDoc.CtrlManager.FormMain;

            if (formMainBase != null)
            {
                formMainBase.ExecuteOnlineHelp(sender, hlpevent);
            }
        }
    }
}
