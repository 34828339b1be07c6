/*
 * Lets the user edit a list of load steps, each a load factor and a save flag, in a three-column
 * grid. The constructor keeps the caller's list and fetches localized strings. On form load,
 * InitCtrls builds a DataTable from that list, hooks the grid callbacks and applies column styles.
 * Insert and delete callbacks keep the read-only step column numbered 1, 2, 3… by row position,
 * and paste is checked before it is applied. On OK, Dlg2Data parses every row and replaces the
 * contents of the same list object in place, so the caller sees the result; Cancel leaves the list
 * untouched.
 */
using GTS2D_adp;
using MAF.UI.Forms.Grid;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms.Grid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using gdbAdapter;

namespace CymeVio
{
    public partial class LoadStep : SFormBase
    {
        private GridPreManager _gridManager;
        private List<T_ACTL_STEP_CS> _step;

        /// <summary>
        /// Holds the same list object given to the constructor; Dlg2Data writes its results into
        /// this list rather than assigning a new one.
        /// </summary>
        public List<T_ACTL_STEP_CS> STEP { get { return _step; } set { _step = value; } }
        public GridPreManager GManager { get { return _gridManager; } set { _gridManager = value; } }

        // Language Value
        private string strStep, strLoadFactor, strChk;
        // End Language Value

        public LoadStep(List<T_ACTL_STEP_CS> aStep)
        {
            _step = aStep;
            // Must run before ApplyLanguage, which writes to the buttons this call creates.
            InitializeComponent();
            ApplyLanguage();
        }
        #region Functions

        // Language
        protected override void ApplyLanguage()
        {
            btnOK.Text = TM._LS("IDS_OK");
            btnClose.Text = TM._LS("IDS_CANCEL");
            Text = TM._LS("IDS_CMD_LOADSTEP_LOAD_STEP_DEFINE");

            // These three strings become the DataTable column names in SetTableData and the keys
            // used by the insert, delete and paste callbacks, so they must be set before the form
            // loads.
            this.strStep = TM._LS("IDS_STEP_E");
            this.strLoadFactor = TM._LS("IDS_LOAD_FACTOR");
            this.strChk = TM._LS("IDS_CMD_LOADSTEP_SAVE");
        }

        public override void InitCtrls()
        {
            // Must run before InitializeTable, because every later grid call goes through
            // GManager.
            GManager = prgStepGrid.GridManager;
            InitializeTable();
        }

        public override void Data2Dlg()
        {
        }

        public override Boolean Dlg2Data()
        {
            // Commits a cell still being edited so its value is included in the rows read below;
            // if the commit fails, the dialog stays open.
            if (GManager.IsEditing())
            {
                if (!GManager.SaveCurrentEditing()) return false;
            }

            // Rows are parsed into a separate list first, so a failed row below leaves the
            // caller's list untouched.
            List<T_ACTL_STEP_CS> parsed = new List<T_ACTL_STEP_CS>();

            // Grid row 0 is the header, so data starts at grid row 1. Grid column 1 is the step
            // number, which is not read back because it is rebuilt from position; column 2 is the
            // load factor and column 3 the save flag.
            for (int i = 1; i < GManager.GetRowCount(); i++)
            {
                gdbAdapter.T_ACTL_STEP_CS tc = new gdbAdapter.T_ACTL_STEP_CS();

                if (!Double.TryParse(GManager.GetDataValue(i, 2).ToString(), out tc.dLoadF))
                {
                    return false;
                }

                object v = GManager.GetDataValue(i, 3);
                // The check column does not set AllowDBNull to false, so an empty cell can arrive
                // as DBNull; it is treated as unchecked.
                if (DBNull.Value.Equals(v)) v = false;

                if (!Boolean.TryParse(v.ToString(), out tc.bSaveStep))
                {
                    return false;
                }


                parsed.Add(tc);
            }
            // Clear and AddRange mutate the caller's list instead of replacing it. This runs only
            // after every row has parsed.
            STEP.Clear();
            STEP.AddRange(parsed);
            return true;
        }

        private void InitializeTable()
        {
            // +++ Event Handler
            GManager.ValidateError = new GridPreManager._DValidateError(OnValidateError);
            GManager.INSRecord = new GridPreManager._DInsertRecord(OnInsertRecord);
            GManager.DELRecord = new GridPreManager._DDeleteRecord(OnDeleteRecord);
            GManager.MODRecord = new GridPreManager._DModifyRecord(OnModifyRecord);
            GManager.PasteClipboard = new GridPreManager._DPasteClipboard(OnPasteClipboard);
            // ---

            // +++ 그리드 컬럼의 타입별 데이터 준비
            SetTableData();
            // ---

            // +++ 그리드 설정
            GManager.AllowDragSelectedCols(false);

            // Only grid column 0 is left out of the ranges below; the widths set further down also
            // override the designer's 35 for column 0.
            GManager.ResizeColsBehavior(GridResizeCellsBehavior.None);

            // +++ 스타일 설정
            // ---
            // 그리드에 스타일을 준비
            // 키, 타입, 범위 순서
            List<GridRangeStyle> ranges = new List<GridRangeStyle>();
            // 스텝(1-base or 0-base)
            GridRangeStyle style1;
            // The step column is read-only because its numbers are generated by SetTableData and
            // the insert, delete and paste handlers.
            GridStyleHelper.MakeTextBoxCellType_Right(out style1, GridRangeInfo.Cols(1, 1), typeof(Int32));
            style1.StyleInfo.ReadOnly = true;
            style1.StyleInfo.BackColor = System.Drawing.Color.Gray;
            ranges.Add(style1);

            // 하중계수
            GridRangeStyle style2;
            GridStyleHelper.MakeTextBoxCellType_Right(out style2, GridRangeInfo.Cols(2, 2), typeof(Double));
            ranges.Add(style2);

            // 저장스텝
            GridRangeStyle style3;
            GridStyleHelper.MakeCheckCellType_BoolTypeValue(out style3, GridRangeInfo.Cols(3, 3));
            style3.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            ranges.Add(style3);

            GManager.SetGridRangeStyles(ranges);

            List<GridColWidth> lstColWidthInfo = new List<GridColWidth>();
            lstColWidthInfo.Add(new GridColWidth(0, 30));
            lstColWidthInfo.Add(new GridColWidth(1, 100));
            lstColWidthInfo.Add(new GridColWidth(2, 100));
            lstColWidthInfo.Add(new GridColWidth(3, 50));
            GManager.SetColWidthInfo(lstColWidthInfo);

            List<GridRowHeight> lstRowHeightInfo = new List<GridRowHeight>();
            lstRowHeightInfo.Add(new GridRowHeight(0, 50)); //rowIndex, rowHeight
            GManager.SetRowHeightInfo(lstRowHeightInfo);
            // ---

        }

        private void SetTableData()
        {
            DataTable dt = new DataTable("LoadStep");
            // DataTable column 0 maps to grid column 1; grid column 0 is the row header. That is
            // why grid and paste indices are one higher than the table indices.
            DataColumn dataColumn = dt.Columns.Add(strStep);
            dataColumn.DataType = typeof(int);
            dataColumn.AllowDBNull = false;

            dataColumn = dt.Columns.Add(strLoadFactor);
            dataColumn.DataType = typeof(double);
            dataColumn.DefaultValue = 0;
            dataColumn.AllowDBNull = false;

            dataColumn = dt.Columns.Add(strChk);
            dataColumn.DataType = typeof(bool);
            dataColumn.DefaultValue = false;

            for (int i = 0; i < STEP.Count; i++)
            {
                DataRow row = dt.NewRow();
                // Steps are 1-based, so list item 0 shows as step 1, which is also its grid row
                // index.
                row[0] = i + 1;
                row[1] = STEP[i].dLoadF;
                row[2] = STEP[i].bSaveStep;
                dt.Rows.Add(row);
            }

            GManager.SetDataTable(dt);
            // Places the cursor on the first data row's load factor cell, the first editable cell.
            GManager.CurrentCellMoveTo(1, 2);

        }
        #endregion Functions

        #region Event Procedure
        private void OnLoadForm(object sender, EventArgs e)
        {
            InitCtrls();
            Data2Dlg();
        }


        private void OnValidateError(GridValidateErrorInfo errorInfo)
        {
            PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, GManager);
        }

        private Boolean OnInsertRecord(int rowIndex)
        {
            GManager.BeginUpdate();
            // Grid row indices equal 1-based step numbers, so inserting at grid row 3 labels the
            // new row step 3.
            GManager.SetCellText(rowIndex, strStep, rowIndex.ToString());
            GManager.EndUpdate();

            return true;
        }

        private Boolean OnDeleteRecord(int top, int bottom)
        {
            GManager.BeginUpdate();
            int rowData = 1;
            int maxRow = GManager.GetRowCount();
            // Renumbers every row outside the deleted range top..bottom in order. For example,
            // with five data rows at grid rows 1–5 and rows 2–3 deleted, row 1 stays 1 and rows 4
            // and 5 become 2 and 3.
            for (int i = GManager.GetDataRowFirstIndex(); i < top; i++)
            {
                GManager.SetCellText(i, strStep, rowData.ToString());
                rowData++;
            }

            for (int i = bottom + 1; i < maxRow; i++)
            {
                GManager.SetCellText(i, strStep, rowData.ToString());
                rowData++;
            }
            GManager.EndUpdate();
            return true;
        }

        private Boolean OnModifyRecord(int rowIndex, Object DBKeyPrevious)
        {
            return true;
        }


        private Boolean OnStartEditingOnAppendRow(int rowIndex, int colIndex)
        {
            GManager.BeginUpdate();
            GManager.SetDataValue(rowIndex, strStep, rowIndex);
            GManager.EndUpdate();

            return true;
        }

        private Boolean OnPasteClipboard(int rowIndex, int colIndex, DataTable dt)
        {
            object v;
            double val1;
            bool val2;

            int RowCount = dt.Rows.Count;
            int ColCount = dt.Columns.Count;

            // Pasting into the read-only step column is rejected.
            if (colIndex == 1)
            {
                return false;
            }

            if (GManager.IsAddNew())
            {
                // A new row must start at the load factor column; pasted column 0 is the load
                // factor and the optional column 1 is the save flag.
                if (colIndex != 2) return false;

                // Checks every pasted load factor before any row is inserted, so an unparseable
                // value adds no rows.
                for (int i = 0; i < RowCount; i++)
                {
                    v = dt.Rows[i][0];
                    if (DBNull.Value.Equals(v)) return false;
                    if (!Double.TryParse(v.ToString(), out val1)) return false;
                }

                DataRow dr = null;

                GManager.BeginUpdate();

                for (int i = 0; i < RowCount; i++)
                {
                    dr = GManager.GetNewRow();
                    // Numbers new rows from rowIndex; a text flag that fails to parse becomes
                    // false, and if anything other than two columns is pasted, the flag is set to
                    // false.
                    dr[strStep] = rowIndex + i;
                    dr[strLoadFactor] = dt.Rows[i][0];
                    if (ColCount == 2)
                    {
                        v = dt.Rows[i][1];
                        Boolean val3 = false;
                        if (!Boolean.TryParse(v.ToString(), out val3)) dr[strChk] = false;
                        else dr[strChk] = val3;
                    }
                    else dr[strChk] = false;

                    // Returns on the first failed insert, so rows already added stay.
                    if (!GManager.InsertRecord(dr))
                    {
                        GManager.EndUpdate();
                        return false;
                    }
                }

                GManager.EndUpdate();
            }
            else
            {
                // Grid row r is data row r-1, so the block must fit inside the existing rows and
                // columns. For example, three rows pasted at grid row 4 of a five-row table give
                // 3+3=6>5 and are rejected; two columns pasted at grid column 3 give 2+2=4>3 and
                // are rejected.
                if ((rowIndex - 1) + RowCount > GManager.GetDataTable().Rows.Count) return false;
                if ((colIndex - 1) + ColCount > GManager.GetDataTable().Columns.Count) return false;

                // Validates the whole block first so that a bad cell leaves the table unchanged;
                // column 2 cells must parse as double and column 3 cells as bool.
                for (int i = 0; i < RowCount; i++)
                {
                    for (int j = 0; j < ColCount; j++)
                    {
                        v = dt.Rows[i][j];

                        if ((colIndex + j) == 2)
                        {
                            if (!Double.TryParse(v.ToString(), out val1)) return false;
                        }
                        else if ((colIndex + j) == 3)
                        {
                            if (!Boolean.TryParse(v.ToString(), out val2)) return false;
                        }
                    }
                }

                GManager.BeginUpdate();

                DataTable Table = GManager.GetDataTable();
                for (int i = 0; i < RowCount; i++)
                {
                    for (int j = 0; j < ColCount; j++)
                    {
                        // Writes the pasted objects straight into the DataTable, bypassing the
                        // insert and modify callbacks.
                        Table.Rows[(rowIndex - 1) + i][(colIndex - 1) + j] = dt.Rows[i][j];
                    }
                }

                GManager.EndUpdate();
            }

            // Runs after both branches so the grid shows rows added or cells changed directly in
            // the table.
            GManager.Refresh();

            return true;
        }

        #endregion Event Procedure

        private void btnOK_Click(object sender, EventArgs e)
        {
            // If any row fails to parse, the dialog stays open with no message and STEP is left
            // unchanged.
            if (!Dlg2Data()) return;
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Help is forwarded only when a database is connected and a main form exists;
            // otherwise the request is ignored.
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (dbAdapter.isConnectDB())
            {
                FormMainBase cm = dbAdapter.CtrlManager.FormMain;
                if (cm != null)
                {
                    cm.ExecuteOnlineHelp(sender, hlpevent);
                }
            }
        }

    }
}
