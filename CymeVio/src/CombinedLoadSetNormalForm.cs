/*
 * Keeps two linked grids in step with the project database. The left grid lists the combined load
 * sets of one load case, and the right grid lists the member load sets and factors of whichever
 * combination row is current. The constructor builds both DataTables, sizes the columns and wires
 * the grid callbacks, and Initialize then selects the first data row. Moving the cursor in the
 * left grid reloads the right grid from the database, and each insert, edit or delete in either
 * grid becomes an add, modify or delete of the whole combination record. AddRowToGrid,
 * ModRowOnGrid and DelRowFromGrid apply outside changes to the grids, and the shared IgnoreNotify
 * flag is raised around every database write made here.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Syncfusion.Windows.Forms.Grid;
using MAF.UI.Forms.Grid;
using MAF.UI.Forms.Dialog;
using GTS2D_adp;
using gdbAdapter;
using GTS2D_db;

namespace CymeVio
{
    /// <summary>
    /// The only state shared between the two grids is the cached row index of the current
    /// combination, and the factor grid only ever holds the members of that one combination.
    /// </summary>
    public class CombinedLoadSetNormalForm : UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Left grid: one row per combined load set, keyed by a hidden database key.
        /// </summary>
        private MAF.UI.Forms.Grid.MIDASGridPreComponent preLComGrid;
        /// <summary>
        /// Right grid: members of the current combination. Its rows are discarded and reloaded
        /// every time the current combination changes.
        /// </summary>
        private MAF.UI.Forms.Grid.MIDASGridPreComponent preLComFactorGrid;
        private System.Windows.Forms.GroupBox grpLoadCombinations;
        private System.Windows.Forms.GroupBox grpLoadSetFactor;

        /// <summary>
        /// Load case number given at construction and written into every combination record that
        /// GetDataFromGrid assembles.
        /// </summary>
        private uint _nCase;
        public MAF.UI.Forms.Grid.GridPreManager GridManagerComFactor { get { return preLComFactorGrid.GridManager; } }
        public MAF.UI.Forms.Grid.GridPreManager GridManagerCom { get { return preLComGrid.GridManager; } }
        /// <summary>
        /// Grid row index of the current combination, -1 until the first cursor move. The factor
        /// handlers read it to know which combination to rewrite, and OnCellMovedCom compares
        /// against it to skip reloading the row already shown.
        /// </summary>
        int _nComCurrentIndex = -1;
        /// <summary>
        /// Set to true only for the span of each AddLset, ModifyLset or DelLset call made from this
        /// panel, and cleared right after. It is static, so every instance of the panel shares it.
        /// </summary>
        public static bool IgnoreNotify = false;

        /// <summary>
        /// Column names for both DataTables. The key column has a fixed name while the others take
        /// localized text, so these fields are used wherever a column is addressed by name.
        /// AddRowToGrid and ModRowOnGrid also index the literal "key", which must stay equal to
        /// this value.
        /// </summary>
        private string STR_KEY = "key";
        private string STR_LOAD_SET = TM._LS("IDS_LOAD_SET");
        private string STR_TYPE = TM._LS("IDS_KIND");
        private string STR_FACTOR = TM._LS("IDS_FACTOR");

        /// <summary>
        /// User Control on Load case input panel 
        /// </summary>
        /// <param name="nCase"> load case identifier </param>
        public CombinedLoadSetNormalForm(uint nCase)
        {
            // The order matters here: the grids must exist before their tables are bound, the
            // tables must be bound before column widths can be set by name, and the callbacks are
            // wired only once the tables exist.
            _nCase = nCase;

            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // 데이타 테이블을 만들어 그리드에 매핑
            InitializeTable();
            InitializeStyle();
            InitializeDelegates();

            this.ApplyLanguage();
        }

        /// <summary>
        /// Replaces the designer group titles with localized strings.
        /// </summary>
        public void ApplyLanguage()
        {
            // 다국어처리
            grpLoadCombinations.Text = TM._LS("IDS_CMD_COMBLSET_COMBLOAD");
            grpLoadSetFactor.Text = TM._LS("IDS_CMD_COMBLSET_COMBLOAD_LSET_FACTOR");
        }

        private void InitializeStyle()
        {
            // Widths are looked up by column name, so this relies on InitializeTable having bound
            // both tables first.
            GridManagerCom.GetGridModel().ColWidths[STR_LOAD_SET] = 150;      // name
            GridManagerComFactor.GetGridModel().ColWidths[STR_LOAD_SET] = 120; // code
        }

        private void InitializeTable()
        {
            DataTable dt;
            DataColumn c;

            // 조합 하중 DataTable 정의
            dt = new DataTable();
            // The key column holds the database key returned by AddLset. It is the primary key and
            // is hidden, so users edit only the name.
            c = dt.Columns.Add(STR_KEY, typeof(System.UInt32));
            c = dt.Columns.Add(STR_LOAD_SET, typeof(System.String));
            GridManagerCom.SetDataTable(dt);

            GridManagerCom.SetPrimaryKeyCol(STR_KEY);
            GridManagerCom.ShowHideCol(STR_KEY, false);
            GridManagerCom.SetAllowNull(STR_KEY, false);      // Primary key이니까 null 방지
            GridManagerCom.SetAllowNull(STR_LOAD_SET, false);

            // do not allow col drag
            GridManagerCom.AllowDragSelectedCols(false);


            // 조합하중 팩터 DataTable 정의
            dt = new DataTable();
            // In the member table the load set key is the primary key, so a combination can list
            // each member load set at most once in the grid.
            c = dt.Columns.Add(STR_LOAD_SET, typeof(System.UInt32));
            c = dt.Columns.Add(STR_TYPE, typeof(System.UInt32));
            // Type stays 0 until OnCellChangedComFactor looks up the chosen load set and fills in
            // its real type.
            c.DefaultValue = 0;
            c = dt.Columns.Add(STR_FACTOR, typeof(System.Double));
            GridManagerComFactor.SetDataTable(dt);

            GridManagerComFactor.SetPrimaryKeyCol(STR_LOAD_SET);

            GridManagerComFactor.SetAllowNull(STR_LOAD_SET, false);      // Primary key이니까 null 방지
            GridManagerComFactor.SetAllowNull(STR_FACTOR, false);

            // do not allow col drag
            GridManagerComFactor.AllowDragSelectedCols(false);
        }

        /// <summary>
        /// initialize the grid delegate controller, java의 이벤트 리스너 등록과 같은 원리.
        /// </summary>
        private void InitializeDelegates()
        {
            // grid 설정에 필요한 delegate 등록: Com Factor
            // validate error
            GridManagerComFactor.ValidateError = new GridPreManager._DValidateError(OnValidateErrorFactor);
            // datatable에 record가 insert될 때
            GridManagerComFactor.INSRecord += new GridPreManager._DInsertRecord(OnInsertRecordComFactor);
            // datatable에 record가 modify될 때
            GridManagerComFactor.MODRecord += new GridPreManager._DModifyRecord(OnModifyRecordComFactor);
            // datatable에 record가 delete될 때
            GridManagerComFactor.DELRecord += new GridPreManager._DDeleteRecord(OnDeleteRecordComFactor);
            // grid에서 cell 값이 change될 때. 하중세트에 맞춰 유형 값을 수정
            GridManagerComFactor.CELLCanged += new GridPreManager._DCellChanged(OnCellChangedComFactor);
            // clipboard로 부터 data를 paste할 때
            GridManagerComFactor.PasteClipboard = new GridPreManager._DPasteClipboard(OnPasteClipboard);

            // grid 설정에 필요한 delegate 등록: Com Load Case
            // validate error
            GridManagerCom.ValidateError = new GridPreManager._DValidateError(OnValidateErrorCom);
            // datatable에 record가 insert될 때
            GridManagerCom.INSRecord += new GridPreManager._DInsertRecord(OnInsertRecordCom);
            // datatable에 record가 modify될 때
            GridManagerCom.MODRecord += new GridPreManager._DModifyRecord(OnModifyRecordCom);
            // datatable에 record가 delete될 때
            GridManagerCom.DELRecord += new GridPreManager._DDeleteRecord(OnDeleteRecordCom);
            // cell focus 가 다른 record로 옮겨갔을 때, Com factor grid의 data를 갱신
            GridManagerCom.CELLMoved += new GridPreManager._DCellMoved(OnCellMovedCom);
            // clipboard로 부터 data를 paste할 때
            GridManagerCom.PasteClipboard = new GridPreManager._DPasteClipboard(OnPasteClipboard);
        }
        /// <summary>
        /// Selects the first data row (first row index plus the header row count) to fill the
        /// factor grid. Because _nComCurrentIndex starts at -1, the early return in OnCellMovedCom
        /// does not skip this first load.
        /// </summary>
        internal void Initialize()
        {
            this.OnCellMovedCom(
                GridManagerCom.GetRowFirstIndex() + GridManagerCom.GetRowHeaderCount()
                , 0);
        }

        /// <summary>
        /// Adds a combination stored elsewhere to the left grid. If its key matches the current
        /// combination, the factor grid is rebuilt from lsetData.aBase. Each member is read only to
        /// get its type, and members whose lookup fails are left out.
        /// </summary>
        public void AddRowToGrid(uint nKey, T_LSET_CS lsetData)
        {
            // Load set을 조합하중 grid에 추가
            GridManagerCom.BeginUpdate();
            DataRow row = GridManagerCom.GetNewRow();

            row[STR_KEY] = nKey;
            row[STR_LOAD_SET] = lsetData.strName;
            GridManagerCom.InsertRecord(row);

            // 선택된 하중세트라면 팩터 그리드도 갱신함
            DataRow comRow = GridManagerCom.GetDataRowAtRowIndex(_nComCurrentIndex);
            if (row == null || comRow == null)
            {
                GridManagerCom.EndUpdate();
                GridManagerCom.Refresh();
                return;
            }
            // Example: with the cursor on a row keyed 12 and nKey 12, the factor grid is cleared
            // and refilled. For any other key only the left grid changes.
            if ((uint)row["key"] == (uint)comRow["key"])
            {
                GridManagerComFactor.GetDataTable().Clear();
                // connection 확인
                DBAdapter dbA = DBAdapter.GetDocPoint();
                if (!dbA.isConnectDB()) { GridManagerCom.EndUpdate(); GridManagerCom.Refresh(); return; }

                foreach (T_LCOM_BASE_CS cBase in lsetData.aBase)
                {
                    T_LSET_CS bLset = new T_LSET_CS();
                    if (dbA.loadAdapter.GetLset(cBase.LsetK, bLset))
                    {
                        row = GridManagerComFactor.GetNewRow();
                        row[STR_LOAD_SET] = cBase.LsetK;
                        row[STR_TYPE] = bLset.nType;
                        row[STR_FACTOR] = cBase.dFactor;
                        GridManagerComFactor.InsertRecord(row);
                    }
                }
            }
            GridManagerCom.EndUpdate();
            GridManagerCom.Refresh();
        }

        /// <summary>
        /// Renames the combination with primary key nKey. When it is the current one, the factor
        /// grid is rebuilt the same way as in AddRowToGrid.
        /// </summary>
        public void ModRowOnGrid(uint nKey, T_LSET_CS lsetData)
        {
            // 조합하중 grid의 Load set 수정
            GridManagerComFactor.BeginUpdate();
            DataRow row = GridManagerCom.GetDataRowWithPK(nKey);
            if (row != null) row[STR_LOAD_SET] = lsetData.strName;

            // 선택된 하중세트라면 팩터 그리드도 갱신함
            DataRow comRow = GridManagerCom.GetDataRowAtRowIndex(_nComCurrentIndex);
            if (row == null || comRow == null)
            {
                GridManagerComFactor.EndUpdate();
                GridManagerComFactor.Refresh();
                return;
            }
            if ((uint)row["key"] == (uint)comRow["key"])
            {
                GridManagerComFactor.GetDataTable().Clear();
                // connection 확인
                DBAdapter dbA = DBAdapter.GetDocPoint();
                if (!dbA.isConnectDB()) { GridManagerComFactor.EndUpdate(); GridManagerComFactor.Refresh(); return; }

                foreach (T_LCOM_BASE_CS cBase in lsetData.aBase)
                {
                    T_LSET_CS bLset = new T_LSET_CS();
                    if (dbA.loadAdapter.GetLset(cBase.LsetK, bLset))
                    {
                        row = GridManagerComFactor.GetNewRow();
                        row[STR_LOAD_SET] = cBase.LsetK;
                        row[STR_TYPE] = bLset.nType;
                        row[STR_FACTOR] = cBase.dFactor;
                        GridManagerComFactor.InsertRecord(row);
                    }
                }
            }
            GridManagerComFactor.EndUpdate();
            GridManagerComFactor.Refresh();
        }

        /// <summary>
        /// Removes the combination row by its primary key and leaves the factor grid as it is.
        /// </summary>
        public void DelRowFromGrid(uint nKey)
        {
            GridManagerCom.DeleteRecordWithPK(nKey);
        }

        /// <summary>
        /// Message helpers. Each shows a localized text in a message box titled with the product
        /// name; the two format strings take the column or load set name.
        /// </summary>
        private void EmptyDataErrorMessage(string dataName)
        {
            System.Windows.Forms.MessageBox.Show(string.Format(TM._LS("IDS_ERROR_EMPTY_"), dataName), DBAdapter.GetProductName());
        }
        private void EmptyFactorErrorMessage()
        {
            System.Windows.Forms.MessageBox.Show(TM._LS("IDS_CMD_COMBLSET_ERR_NO_INPUT"), DBAdapter.GetProductName());
        }
        private void CurrentIndexErrorMessage()
        {
            System.Windows.Forms.MessageBox.Show(TM._LS("IDS_CMD_COMBLSET_ERR_SEL"), DBAdapter.GetProductName());
        }

        private void DuplicatedLoadSetErrorMessage(string loadSetName)
        {
            System.Windows.Forms.MessageBox.Show(string.Format(TM._LS("IDS_CMD_COMBLSET_ERR_DUPL_"), loadSetName), DBAdapter.GetProductName());
        }


        /// <summary>
        /// 하중 집합 
        /// </summary>
        /// <param name="rowIndex"> grid의 목표 row </param>
        /// <returns> true / false </returns>
        private bool GetDataFromGrid(int rowIndex, T_LSET_CS lsetData)
        {
            // connection 확인
            DBAdapter dbA = DBAdapter.GetDocPoint();
            // Builds a full combination record from the name in the left grid at rowIndex and from
            // every row of the factor grid, appending the members to lsetData.aBase. It returns
            // false if the connection is down, the name is empty, the factor grid has no rows, or
            // any member lacks a key or factor; the empty-cell cases also show a message.
            if (!dbA.isConnectDB()) { return false; }

            // Load case name, primary identifier
            object val = GridManagerCom.GetDataValue(rowIndex, STR_LOAD_SET);
            if (val == DBNull.Value) { EmptyDataErrorMessage(STR_LOAD_SET); return false; }
            string strName = val.ToString();

            lsetData.strName = strName;
            // The case number comes from the panel, not the grid, so every record saved here
            // belongs to the panel's load case.
            lsetData.nCase = _nCase;

            // Load sets and factors
            DataTable dTable = GridManagerComFactor.GetDataTable();
            // A combination with no members is refused, and the pending edit in the left grid is
            // cancelled as well.
            if (dTable.Rows.Count == 0) { this.EmptyFactorErrorMessage(); GridManagerCom.CancelEdit(); return false; }

            // Every row is read, so the record always mirrors the whole factor grid and the caller
            // replaces the stored member list rather than patching it. Example: rows (3, 1.2) and
            // (5, 1.6) give two members in that order.
            foreach (DataRow row in dTable.Rows)
            {
                if (row[STR_LOAD_SET] == DBNull.Value) { EmptyDataErrorMessage(STR_LOAD_SET); return false; }
                uint cLsetK = (uint)row[STR_LOAD_SET];
                if (row[STR_FACTOR] == DBNull.Value) { EmptyDataErrorMessage(STR_FACTOR); return false; }
                double dFactor = (double)row[STR_FACTOR];

                T_LCOM_BASE_CS cBase = new T_LCOM_BASE_CS();
                cBase.LsetK = cLsetK;
                cBase.dFactor = dFactor;

                lsetData.aBase.Add(cBase);
            }

            return true;
        }

        /// <summary>
        /// 현재 에더터를 제외한 행데이터를 비운다.
        /// </summary>
        /// <param name="gm">그리드</param>
        /// <param name="rowIndex">대상 로우</param>
        private void ClearRow(GridPreManager gm, int rowIndex)
        {
            // Rows before the first data row, or more than one past the last, are ignored; the row
            // just after the last is allowed. Example: with first index 0 and one header row,
            // rowIndex 0 returns at once.
            if (gm.GetRowFirstIndex() + gm.GetRowHeaderCount() > rowIndex || gm.GetRowLastIndex() + 1 < rowIndex) return;
            for (int colIndex = gm.GetColFirstIndex(); colIndex <= gm.GetColLastIndex(); colIndex++)
            {
                // Cells are set through the grid model, so this clears the shown value of every
                // column from first to last.
                gm.GetGridModel()[rowIndex, colIndex].CellValue = System.DBNull.Value;
            }
            return;
        }

        // validate error 발생 시 아래 메소드 호출
        // 해당 cell로 cursor 이동하고 에러 메시지 박스를 띄움
        private void OnValidateErrorCom(GridValidateErrorInfo errorInfo)
        {
            // Shows validation errors for the left grid. The factor grid has its own handler so
            // that the message points at the grid where the error occurred.
            PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, GridManagerCom);
        }
        private void OnValidateErrorFactor(GridValidateErrorInfo errorInfo)
        {
            PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, GridManagerComFactor);
        }

        /// <summary>
        /// 하중 조합 추가 
        /// </summary>
        /// <param name="rowIndex">목표 로우</param>
        /// <returns></returns>
        private bool OnInsertRecordCom(int rowIndex)
        {
            // connection 확인
            DBAdapter dbA = DBAdapter.GetDocPoint();
            // Inserts a new combination: the record is built from the grid, stored with AddLset,
            // and the key it returns is written into the hidden key column. A factor cell still
            // being edited is saved first so that GetDataFromGrid reads its value.
            if (!dbA.isConnectDB()) { return false; }

            // 현재 Editing 중인 Data를 즉시 Save
            GridManagerComFactor.SaveCurrentEditing();

            // Load case info.
            uint nKey = 0;
            T_LSET_CS lsetData = new T_LSET_CS();
            if (!this.GetDataFromGrid(rowIndex, lsetData)) return false;

            // insert new datum onto the grid
            IgnoreNotify = true;
            bool ret = dbA.loadAdapter.AddLset(lsetData, ref nKey);
            IgnoreNotify = false;
            // Without the key written back below, later modify and delete calls on this row would
            // find an empty key and stop.
            if (!ret) return false;

            // update the primary key value on the grid
            GridManagerCom.SetDataValue(rowIndex, STR_KEY, nKey);

            return true;
        }

        /// <summary>
        /// Rewrites the combination at rowIndex with ModifyLset, using the key from the hidden
        /// column, and rebuilds the whole member list from the factor grid. A missing key shows a
        /// message, and a key that does not parse as uint fails without one.
        /// </summary>
        private bool OnModifyRecordCom(int rowIndex, object DBKeyPrevious)
        {
            // connection 확인
            DBAdapter dbA = DBAdapter.GetDocPoint();
            if (!dbA.isConnectDB()) { return false; }

            // get the record key
            uint nKey = 0;
            object val = GridManagerCom.GetDataValue(rowIndex, STR_KEY);
            if (val == DBNull.Value) { this.EmptyDataErrorMessage(STR_KEY); return false; }
            if (!uint.TryParse(val.ToString(), out nKey)) return false;

            // 현재 Editing 중인 Data를 즉시 Save
            GridManagerComFactor.SaveCurrentEditing();

            T_LSET_CS lsetData = new T_LSET_CS();
            if (!this.GetDataFromGrid(rowIndex, lsetData)) return false;

            // update information
            IgnoreNotify = true;
            bool ret = dbA.loadAdapter.ModifyLset(nKey, lsetData);
            IgnoreNotify = false;

            return ret;
        }

        /// <summary>
        /// grid에서 선택된 row들의 record를 제거.
        /// </summary>
        /// <param name="top">삭제 시작 위치</param>
        /// <param name="bottom">삭제 끝 위치</param>
        /// <returns></returns>
        private bool OnDeleteRecordCom(int top, int bottom)
        {
            // connection 확인
            DBAdapter dbA = DBAdapter.GetDocPoint();
            // Deletes every selected combination from top to bottom inclusive, with one DelLset
            // call each. A row with no key, such as one never saved, ends the loop at once with
            // true and leaves later rows in the range untouched. A failed delete returns false at
            // once.
            if (!dbA.isConnectDB()) { return false; }

            uint nKey = 0;
            for (int countIndex = top; countIndex < bottom + 1; countIndex++)
            {
                // get the record of a selected row
                object val = GridManagerCom.GetDataValue(countIndex, STR_KEY);
                if (val == DBNull.Value) { return true; }
                if (!uint.TryParse(val.ToString(), out nKey)) return false;

                IgnoreNotify = true;
                bool ret = dbA.loadAdapter.DelLset(nKey);
                IgnoreNotify = false;

                if (!ret) return false;
            }

            // update the focus status
            int nRowIndex = GridManagerCom.GetCurrentRowIndex();
            int rowLastIndex = GridManagerCom.GetRowLastIndex();// 삭제 후 focus 가 없을 경우가 있어 조건 변경
            // If the cursor is not on the last row, the factor grid is reloaded for the next row
            // index; otherwise no row follows and the factor grid is emptied. Example: current row
            // 3 with last row 5 reloads for row 4.
            if (nRowIndex != rowLastIndex)
            {
                OnCellMovedCom(nRowIndex + 1, 0);
            }
            else
            {
                GridManagerComFactor.BeginUpdate();
                GridManagerComFactor.GetDataTable().Clear();
                GridManagerComFactor.EndUpdate();
                GridManagerComFactor.Refresh();
            }
            return true;
        }

        /// <summary>
        /// Com load grid에서 다른 row로 focus를 옮긴 경우, 하중 조합 팩터 grid의 data를 갱신시킴
        /// </summary>
        /// <param name="rowIndex"> Com load grid에서 선택된 row </param>
        /// <param name="colIndex"></param>
        private void OnCellMovedCom(int rowIndex, int colIndex)
        {
            // Loads the factor grid for the combination at rowIndex. The index is cached before
            // any check, so a later call for the same row returns here at once even if this load
            // stopped early.
            if (_nComCurrentIndex == rowIndex) return;
            _nComCurrentIndex = rowIndex;

            DataTable factorTable = GridManagerComFactor.GetDataTable();

            // initialize grid
            GridManagerComFactor.BeginUpdate();
            // The table is cleared first, so an unsaved row, a lost connection or a failed lookup
            // all leave the factor grid empty.
            factorTable.Clear();

            // get key
            DataRow row = GridManagerCom.GetDataRowAtRowIndex(rowIndex);
            if (row == null || row[STR_KEY] == DBNull.Value) { GridManagerComFactor.EndUpdate(); GridManagerComFactor.Refresh(); return; } // fate DB access error
            uint nKey = (uint)row[STR_KEY];

            // connection 확인
            DBAdapter dbA = DBAdapter.GetDocPoint();
            if (!dbA.isConnectDB()) { GridManagerComFactor.EndUpdate(); GridManagerComFactor.Refresh(); return; } // fate DB access error

            T_LSET_CS lsetData = new T_LSET_CS();
            // Each member is looked up again only to read its type, and a member whose load set
            // cannot be read is not shown. Rows go straight into the DataTable rather than through
            // InsertRecord.
            if (dbA.loadAdapter.GetLset(nKey, lsetData))
            {
                foreach (T_LCOM_BASE_CS cBase in lsetData.aBase)
                {
                    T_LSET_CS bLset = new T_LSET_CS();
                    if (dbA.loadAdapter.GetLset(cBase.LsetK, bLset))
                    {
                        row = GridManagerComFactor.GetNewRow();
                        row[STR_LOAD_SET] = cBase.LsetK;
                        row[STR_TYPE] = bLset.nType;
                        row[STR_FACTOR] = cBase.dFactor;
                        factorTable.Rows.Add(row);
                    }
                }
            }

            GridManagerComFactor.EndUpdate();
            GridManagerComFactor.Refresh();
        }

        /// <summary>
        /// grid에 PasteClipboard하려고 할 때, 동일 로우 수가 아닌 경우 표시를 해줌
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="colIndex"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        private bool OnPasteClipboard(int rowIndex, int colIndex, DataTable dt)
        {
            // Both grids use this handler. Every paste only shows the localized paste message and
            // returns true, and the row, column and pasted table are never read.
            MessageBox.Show(TM._LS("IDS_CMD_COMBLSET_ERR_PASTE"), DBAdapter.GetProductName());

            return true;
        }

        // ** Load Set Factor Grid에 대한 Delegate ** //

        /// <summary>
        /// 하중세트계수 추가 > LsetK
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <returns></returns>
        private bool OnInsertRecordComFactor(int rowIndex)
        {
            // Adds one member to the current combination. The current row must be a data row;
            // otherwise a message is shown and the edit is cancelled.
            int nCurIndex = _nComCurrentIndex;
            if (nCurIndex < GridManagerCom.GetRowFirstIndex() + GridManagerCom.GetRowHeaderCount())
            {
                this.CurrentIndexErrorMessage();
                GridManagerComFactor.CancelEdit();
                return false;
            }

            // An index past the combination table's row count is accepted with no database write,
            // so the factor row is kept in the grid only. Example: with 3 combinations and current
            // index 4, true is returned here, and these grid rows are what GetDataFromGrid later
            // reads when the combination itself is inserted.
            if (nCurIndex > GridManagerCom.GetDataTable().Rows.Count) { return true; }

            // 하중세트 임시 확인 // 중복 확인
            uint nLsetKey = 0;
            // The new load set key must be numeric. Any existing member with the same key rejects
            // the insert without a message.
            object val = GridManagerComFactor.GetDataValue(rowIndex, STR_LOAD_SET);
            if (val == null || val == DBNull.Value) return false;
            if (!uint.TryParse(val.ToString(), out nLsetKey)) return false;

            DataTable dTable = GridManagerComFactor.GetDataTable();
            foreach (DataRow row in dTable.Rows)
            {
                uint nExistKey = (uint)row[STR_LOAD_SET];
                if (nExistKey == nLsetKey) { return false; } // 이미 입력된 항목입니다.
            }

            // connection 확인
            DBAdapter dbA = DBAdapter.GetDocPoint();
            if (!dbA.isConnectDB()) { return false; }

            // 추가적인 행 정보를 집합에 추가
            uint curKey = 0;
            // A null key means the combination list is empty, and the row is accepted locally. A
            // DBNull key shows a message and fails.
            val = GridManagerCom.GetDataValue(nCurIndex, STR_KEY);
            if (val == null) { return true; } // 조합하중 리스트가 비어 있는 경우
            if (val == DBNull.Value) { this.EmptyDataErrorMessage(STR_KEY); return false; }
            if (!uint.TryParse(val.ToString(), out curKey)) return false;

            T_LSET_CS lsetData = new T_LSET_CS();
            // The record is rebuilt from the grid and the new member is appended, so ModifyLset
            // stores the full list. Example: members (3, 1.2) and (5, 1.6) plus a new (7, 1.0)
            // store three members.
            if (!GetDataFromGrid(nCurIndex, lsetData)) { return false; }

            T_LCOM_BASE_CS lbase = new T_LCOM_BASE_CS();
            lbase.LsetK = nLsetKey;

            val = GridManagerComFactor.GetDataValue(rowIndex, STR_FACTOR);
            if (val == null || val == DBNull.Value) return false;
            if (!double.TryParse(val.ToString(), out lbase.dFactor)) return false;

            lsetData.aBase.Add(lbase);

            // DB, UI Data 추가
            IgnoreNotify = true;
            bool ret = dbA.loadAdapter.ModifyLset(curKey, lsetData);
            IgnoreNotify = false;
            return ret;
        }

        /// <summary>
        /// 하중세트계수 수정 > LsetK
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="DBKeyPrevious"></param>
        /// <returns></returns>
        private bool OnModifyRecordComFactor(int rowIndex, object DBKeyPrevious)
        {
            // Changes one member's factor. The checks on the current row match the insert handler,
            // except that a DBNull combination key is accepted without a database write.
            int nCurIndex = _nComCurrentIndex;
            if (nCurIndex < GridManagerCom.GetRowFirstIndex() + GridManagerCom.GetRowHeaderCount())
            {
                this.CurrentIndexErrorMessage();
                GridManagerComFactor.CancelEdit();
                return false;
            }
            if (nCurIndex > GridManagerCom.GetDataRowCount()) { return true; }

            // connection 확인
            DBAdapter dbA = DBAdapter.GetDocPoint();
            if (!dbA.isConnectDB()) { return false; }

            // 추가적인 행 정보를 집합에 추가
            uint curKey = 0;
            object val = GridManagerCom.GetDataValue(nCurIndex, STR_KEY);
            if (val == null) { return true; } // 조합하중 리스트가 비어 있는 경우
            if (val == DBNull.Value) { return true; }
            if (!uint.TryParse(val.ToString(), out curKey)) return false;

            T_LSET_CS lsetData = new T_LSET_CS();
            // After the record is rebuilt from the grid, the member whose key equals the edited
            // row's key gets the new factor, and the whole record is saved.
            if (!GetDataFromGrid(nCurIndex, lsetData)) { return false; }

            // factor grid의 정보를 읽는다.
            uint nLsetKey = 0;
            val = GridManagerComFactor.GetDataValue(rowIndex, STR_LOAD_SET);
            if (val == null || val == DBNull.Value) return false;
            if (!uint.TryParse(val.ToString(), out nLsetKey)) return false;

            double dFactor = 0;
            val = GridManagerComFactor.GetDataValue(rowIndex, STR_FACTOR);
            if (val == null || val == DBNull.Value) return false;
            if (!double.TryParse(val.ToString(), out dFactor)) return false;

            // If no member has the edited key, nothing is written and false is returned.
            foreach (T_LCOM_BASE_CS cBase in lsetData.aBase)
            {
                if (cBase.LsetK == nLsetKey)
                {
                    cBase.dFactor = dFactor;

                    // DB, UI Data 수정
                    IgnoreNotify = true;
                    bool ret = dbA.loadAdapter.ModifyLset(curKey, lsetData);
                    IgnoreNotify = false;
                    return ret;
                }
            }

            // fate error
            return false;
        }

        /// <summary>
        /// Removes members from the current combination by saving every factor row outside
        /// top..bottom, inclusive, as the combination's new member list.
        /// </summary>
        private bool OnDeleteRecordComFactor(int top, int bottom)
        {
            // 수정 가능한 현재 조합하중의 선택이 없는 경우 
            int nCurIndex = _nComCurrentIndex;
            // An index past the last row of the left grid means there is no combination to change.
            if (nCurIndex > GridManagerCom.GetRowLastIndex()) { return false; }

            uint nCurKey = 0;
            T_LSET_CS lsetData = new T_LSET_CS();
            // connection 확인
            DBAdapter dbA = DBAdapter.GetDocPoint();
            if (!dbA.isConnectDB()) { return false; }

            // 현재 선택된 조합하중의 번호를 획득
            object val = GridManagerCom.GetDataValue(nCurIndex, STR_KEY);
            if (val == DBNull.Value) { this.EmptyDataErrorMessage(STR_KEY); return false; }
            if (!uint.TryParse(val.ToString(), out nCurKey)) return false;

            // 현재 선택된 조합하중의 이름을 획득
            val = GridManagerCom.GetDataValue(nCurIndex, STR_LOAD_SET);
            if (val == DBNull.Value) { this.EmptyDataErrorMessage(STR_LOAD_SET); return false; }
            string strName = val.ToString();

            // 조합하중 데이타를 수정하기위해 DB에 입력하거나 DB에서 획득한 기타 정보를 사본으로 저장
            lsetData.strName = strName;
            lsetData.nCase = _nCase;

            // 현재 조합하중 리스트에 하중 팩터 리스트를 이전 데이타를 입력
            for (int countIndex = 0; countIndex < GridManagerComFactor.GetDataRowCount(); countIndex++)
            {
                // The loop counter is a data position, while top and bottom are grid row indexes,
                // so the header row count is added before comparing. Example: with one header row
                // and four members at grid rows 1 to 4, deleting rows 2 and 3 keeps the members at
                // rows 1 and 4.
                int nRealIndex = countIndex + GridManagerComFactor.GetRowHeaderCount();
                // 지워지는 하중 조합 이외의 데이타를 모두 입력
                if (nRealIndex < top || nRealIndex > bottom)
                {
                    DataRow row = GridManagerComFactor.GetDataRowAtRowIndex(nRealIndex);
                    if (row[STR_LOAD_SET] == DBNull.Value) { this.EmptyDataErrorMessage(STR_LOAD_SET); return false; }
                    uint cLsetK = (uint)row[STR_LOAD_SET];
                    if (row[STR_FACTOR] == DBNull.Value) { EmptyDataErrorMessage(STR_FACTOR); return false; }
                    double dFactor = (double)row[STR_FACTOR];

                    T_LCOM_BASE_CS cBase = new T_LCOM_BASE_CS();
                    cBase.LsetK = cLsetK;
                    cBase.dFactor = dFactor;

                    lsetData.aBase.Add(cBase);
                }
            }

            // Deleting every member is refused with a message, so a stored combination keeps at
            // least one member.
            if (lsetData.aBase.Count == 0) { EmptyFactorErrorMessage(); return false; }

            // 갱신된 조합하중 DB 갱신 및 UI Data 갱신
            IgnoreNotify = true;
            bool ret = dbA.loadAdapter.ModifyLset(nCurKey, lsetData);
            IgnoreNotify = false;
            return ret;
        }

        /// <summary>
        /// 팩터에서 하중세트가 바뀌면 자동으로 유형을 맵핑한다.
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="colIndex"></param>
        /// <param name="dataValue"></param>
        /// <param name="activeText"></param>
        private void OnCellChangedComFactor(int rowIndex, int colIndex, object dataValue, string activeText)
        {
            // When the load set column changes, the type column is filled from that load set.
            // Edits in other columns only refresh the grid.
            if (colIndex == GridManagerComFactor.ColNameToColIndex(STR_LOAD_SET))
            {
                if (dataValue == DBNull.Value) { return; }

                uint nLsetK = 0;
                // Text that is not a number becomes key 0 and is looked up like any other key. A
                // failed lookup blanks the type.
                if (!uint.TryParse(dataValue.ToString(), out nLsetK))
                {
                    nLsetK = 0;
                }
                // connection 확인
                DBAdapter dbA = DBAdapter.GetDocPoint();
                if (!dbA.isConnectDB()) { return; }

                T_LSET_CS bLset = new T_LSET_CS();
                if (dbA.loadAdapter.GetLset(nLsetK, bLset))
                {
                    GridManagerComFactor.SetDataValue(rowIndex, STR_TYPE, bLset.nType);
                }
                else
                {
                    GridManagerComFactor.SetDataValue(rowIndex, STR_TYPE, DBNull.Value);
                }
            }

            GridManagerComFactor.Refresh();
        }

        /// <summary>
        /// Cancels any edit still open in the left grid when focus leaves it.
        /// </summary>
        private void preTable_Leave(object sender, System.EventArgs e)
        {
            GridManagerCom.CancelEdit();
        }

        /// <summary>
        /// Cancels an open factor edit on leave, but only when the data binder reports one in
        /// progress.
        /// </summary>
        private void preLComFactorGrid_Leave(object sender, System.EventArgs e)
        {
            if (GridManagerComFactor.GetDataBinder().IsEditing)
            {
                GridManagerComFactor.GetDataBinder().CancelEdit();
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer components when disposing; the base class handles the rest.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle5 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle6 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle7 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle8 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle9 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle10 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            this.grpLoadCombinations = new System.Windows.Forms.GroupBox();
            this.preLComGrid = new MAF.UI.Forms.Grid.MIDASGridPreComponent();
            this.grpLoadSetFactor = new System.Windows.Forms.GroupBox();
            this.preLComFactorGrid = new MAF.UI.Forms.Grid.MIDASGridPreComponent();
            this.grpLoadCombinations.SuspendLayout();
            this.grpLoadSetFactor.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpLoadCombinations
            // 
            this.grpLoadCombinations.Controls.Add(this.preLComGrid);
            this.grpLoadCombinations.Location = new System.Drawing.Point(4, 4);
            this.grpLoadCombinations.Margin = new System.Windows.Forms.Padding(5, 5, 2, 5);
            this.grpLoadCombinations.Name = "grpLoadCombinations";
            this.grpLoadCombinations.Padding = new System.Windows.Forms.Padding(5);
            this.grpLoadCombinations.Size = new System.Drawing.Size(216, 355);
            this.grpLoadCombinations.TabIndex = 0;
            this.grpLoadCombinations.TabStop = false;
            this.grpLoadCombinations.Text = "조합하중";
            // 
            // preLComGrid
            // 
            this.preLComGrid.AutoSize = true;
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
            gridBaseStyle5.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.CellType = "Header";
            gridBaseStyle5.StyleInfo.Font.Bold = true;
            gridBaseStyle5.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            gridBaseStyle5.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            this.preLComGrid.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4,
            gridBaseStyle5});
            this.preLComGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.preLComGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.preLComGrid.CurrentCellMoving = MAF.UI.Forms.Grid.EN_GRID_CELL_MOVING.RIGHT_DOWN;
            this.preLComGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.preLComGrid.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.preLComGrid.Location = new System.Drawing.Point(5, 19);
            this.preLComGrid.Name = "preLComGrid";
            this.preLComGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.preLComGrid.Size = new System.Drawing.Size(206, 331);
            this.preLComGrid.TabIndex = 1;
            this.preLComGrid.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic;
            // 
            // grpLoadSetFactor
            // 
            this.grpLoadSetFactor.Controls.Add(this.preLComFactorGrid);
            this.grpLoadSetFactor.Location = new System.Drawing.Point(224, 4);
            this.grpLoadSetFactor.Margin = new System.Windows.Forms.Padding(2, 5, 5, 5);
            this.grpLoadSetFactor.Name = "grpLoadSetFactor";
            this.grpLoadSetFactor.Padding = new System.Windows.Forms.Padding(5);
            this.grpLoadSetFactor.Size = new System.Drawing.Size(316, 355);
            this.grpLoadSetFactor.TabIndex = 1;
            this.grpLoadSetFactor.TabStop = false;
            this.grpLoadSetFactor.Text = "하중세트와 계수";
            // 
            // preLComFactorGrid
            // 
            this.preLComFactorGrid.AutoSize = true;
            gridBaseStyle6.Name = "Row Header";
            gridBaseStyle6.StyleInfo.BaseStyle = "Header";
            gridBaseStyle6.StyleInfo.CellType = "RowHeaderCell";
            gridBaseStyle6.StyleInfo.Enabled = true;
            gridBaseStyle6.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle7.Name = "MIDAS Header";
            gridBaseStyle7.StyleInfo.AutoSize = true;
            gridBaseStyle7.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Silver);
            gridBaseStyle8.Name = "Column Header";
            gridBaseStyle8.StyleInfo.BaseStyle = "Header";
            gridBaseStyle8.StyleInfo.CellType = "ColumnHeaderCell";
            gridBaseStyle8.StyleInfo.Enabled = false;
            gridBaseStyle8.StyleInfo.Font.Bold = false;
            gridBaseStyle8.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle9.Name = "Standard";
            gridBaseStyle9.StyleInfo.CheckBoxOptions.CheckedValue = "True";
            gridBaseStyle9.StyleInfo.CheckBoxOptions.UncheckedValue = "False";
            gridBaseStyle9.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridBaseStyle10.Name = "Header";
            gridBaseStyle10.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle10.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle10.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle10.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle10.StyleInfo.CellType = "Header";
            gridBaseStyle10.StyleInfo.Font.Bold = true;
            gridBaseStyle10.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            gridBaseStyle10.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            this.preLComFactorGrid.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle6,
            gridBaseStyle7,
            gridBaseStyle8,
            gridBaseStyle9,
            gridBaseStyle10});
            this.preLComFactorGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.preLComFactorGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.preLComFactorGrid.CurrentCellMoving = MAF.UI.Forms.Grid.EN_GRID_CELL_MOVING.RIGHT_DOWN;
            this.preLComFactorGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.preLComFactorGrid.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.preLComFactorGrid.Location = new System.Drawing.Point(5, 19);
            this.preLComFactorGrid.Name = "preLComFactorGrid";
            this.preLComFactorGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.preLComFactorGrid.Size = new System.Drawing.Size(306, 331);
            this.preLComFactorGrid.TabIndex = 1;
            this.preLComFactorGrid.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic;
            // 
            // CombinedLoadSetNormalForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.grpLoadSetFactor);
            this.Controls.Add(this.grpLoadCombinations);
            this.Name = "CombinedLoadSetNormalForm";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Size = new System.Drawing.Size(544, 363);
            this.grpLoadCombinations.ResumeLayout(false);
            this.grpLoadCombinations.PerformLayout();
            this.grpLoadSetFactor.ResumeLayout(false);
            this.grpLoadSetFactor.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
