/*
 * Shows two grids of load-combination factors for a chosen design code, lets the user edit them,
 * and sends them back as combined load sets through the document's DB adapter. The constructor
 * builds both grid schemas, with one column per load type read from the adapter. The Load event
 * then fills and selects the design-code combo. Generate asks the load adapter to fill the two
 * lists and copies them into the grids. Add and Replace first read the grids back into those same
 * lists through Dlg2Data and then pass them to MakeCombinedLset; the two buttons differ only in
 * its last flag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using GTS2D_adp;
using gdbAdapter;
using MAF.UI.Forms.Grid;

namespace CymeVio
{
    public partial class CombinedLoadSetDesignCode : SFormBase
    {
        /// <summary>
        /// Loop bound for the factor columns, so factor indexes run 1 to 13. The grid layout it
        /// implies is Name at DataTable column 0, factors at columns 1 to 13, and Description at
        /// column 14; grid-side reads use these positions plus one.
        /// </summary>
        private const int _ENDNUM = 14;
        /// <summary>
        /// Rows of the first tab. Generate fills it from the adapter, Dlg2Data rebuilds it from the
        /// grid, and MakeCombinedLset consumes it.
        /// </summary>
        private List<T_CMBL_CS> _cmblFCLM = new List<T_CMBL_CS>();
        private List<T_CMBL_CS> _cmblUFLM = new List<T_CMBL_CS>();

        public MAF.UI.Forms.Grid.GridPreManager FCLMGridManager { get; set; }
        public MAF.UI.Forms.Grid.GridPreManager UFLMGridManager { get; set; }

        /// <summary>
        /// The grid managers must be captured before InitializeTable, because it wires callbacks
        /// and the schema on them.
        /// </summary>
        public CombinedLoadSetDesignCode()
        {
            InitializeComponent();
            ApplyLanguage();

            FCLMGridManager = gridFCLM.GridManager;
            UFLMGridManager = gridUFLM.GridManager;

            InitializeTable();
        }

        protected override void ApplyLanguage()
        {
            label2.Text = TM._LS("IDS_CMD_COMBLSET_COMBLOAD_CODE");
            btnGenerate.Text = TM._LS("IDS_CMD_COMBLSET_COMBLOAD_CREAT");
            tabPageFCLM.Text = TM._LS("IDS_CMD_COMBLSET_COMBLOAD_FACTOR");// "계수하중조합의 하중계수"
            tabPageUFLM.Text = TM._LS("IDS_CMD_COMBLSET_COMBLOAD_WORKING"); //"사용하중조합의 하중계수"
            groupBox1.Text = TM._LS("IDS_CMD_COMBLSET_COMBLOAD");
            btnAdd.Text = TM._LS("IDS_ADD");
            btnReplace.Text = TM._LS("IDS_CMD_COMBLSET_REPLACE");
            btnClose.Text = TM._LS("IDS_CLOSE");
            this.Text = TM._LS("IDS_CMD_COMBLSET_AUTO");
        }

        /// <summary>
        /// The combo offers a single design code under key 1, the key that Data2Dlg selects.
        /// </summary>
        public override void InitCtrls()
        {
            // 설계코드
            cmbDesignCode.ResetItem();
            cmbDesignCode.AddItem(1u, TM._LS("IDS_CMD_COMBLSET_COMBLOAD_STANDARD"));
        }

        public override void Data2Dlg()
        {
            cmbDesignCode.SetCurrentSelByKey(1u);
        }

        /// <summary>
        /// Reads both grids, not only the visible one. Only the selected tab's pending cell edit is
        /// committed first, and a failed commit aborts with false.
        /// </summary>
        public override bool Dlg2Data()
        {
            if (tabCMBL.SelectedTab == tabPageFCLM)
            {
                if (FCLMGridManager.IsEditing())
                    if (!FCLMGridManager.SaveCurrentEditing())
                        return false;
            }
            else if (tabCMBL.SelectedTab == tabPageUFLM)
            {
                if (UFLMGridManager.IsEditing())
                    if (!UFLMGridManager.SaveCurrentEditing())
                        return false;
            }

            // The list is cleared before reading, so a false return leaves it holding only the
            // rows read before the failing cell. If this first grid fails, the second list is not
            // rebuilt.
            _cmblFCLM.Clear();
            // Rows are read from index 1 up to but excluding GetRowCount().
            for (int i = 1; i < FCLMGridManager.GetRowCount(); i++)
            {
                double dValue;
                T_CMBL_CS cmblData = new T_CMBL_CS();
                cmblData.strName = FCLMGridManager.GetDataValue(i, 1).ToString();
                // Index 0 has no grid column and is always sent as 0.
                cmblData.dFactor[0] = 0;
                for (int j = 1; j < _ENDNUM; j++)
                {
                    // Factor j sits at grid column j + 1 because grid column 1 holds the name. For
                    // example, j = 1 reads column 2 and j = 13 reads column 14.
                    object objValue = FCLMGridManager.GetDataValue(i, j + 1);
                    // A null cell or text that does not parse as a double rejects the whole read,
                    // so Add and Replace do nothing.
                    if (System.DBNull.Value.Equals(objValue))
                    {
                        return false;
                    }
                    else
                    {
                        if (!double.TryParse(objValue.ToString(), out dValue))
                        {
                            return false;
                        }
                        else
                        {
                            cmblData.dFactor[j] = dValue;
                        }
                    }
                }
                // Grid column 15 is the Description column that SetGridSchema appends after the 13
                // factor columns.
                cmblData.strDesc = FCLMGridManager.GetDataValue(i, _ENDNUM + 1).ToString();

                _cmblFCLM.Add(cmblData);
            }


            // Same read as above for the second tab's grid, with the same column mapping and the
            // same failure rules.
            _cmblUFLM.Clear();
            for (int i = 1; i < UFLMGridManager.GetRowCount(); i++)
            {
                double dValue;
                T_CMBL_CS cmblData = new T_CMBL_CS();
                cmblData.strName = UFLMGridManager.GetDataValue(i, 1).ToString();
                cmblData.dFactor[0] = 0;
                for (int j = 1; j < _ENDNUM; j++)
                {
                    object objValue = UFLMGridManager.GetDataValue(i, j + 1);
                    if (System.DBNull.Value.Equals(objValue))
                    {
                        return false;
                    }
                    else
                    {
                        if (!double.TryParse(objValue.ToString(), out dValue))
                        {
                            return false;
                        }
                        else
                        {
                            cmblData.dFactor[j] = dValue;
                        }
                    }
                }
                cmblData.strDesc = UFLMGridManager.GetDataValue(i, _ENDNUM + 1).ToString();

                _cmblUFLM.Add(cmblData);
            }

            return true;
        }

        /// <summary>
        /// Hooks validation, paste and cell-error callbacks for each grid, then builds the schema
        /// and widens the name and description columns (1 and 15) to 100.
        /// </summary>
        public void InitializeTable()
        {
            FCLMGridManager.ValidateError = new MAF.UI.Forms.Grid.GridPreManager._DValidateError(OnFCLMValidateError);
            UFLMGridManager.ValidateError = new MAF.UI.Forms.Grid.GridPreManager._DValidateError(OnUFLMValidateError);
            FCLMGridManager.PasteClipboard = new MAF.UI.Forms.Grid.GridPreManager._DPasteClipboard(OnFCLMPasteClipboard);
            UFLMGridManager.PasteClipboard = new MAF.UI.Forms.Grid.GridPreManager._DPasteClipboard(OnUFLMPasteClipboard);
            FCLMGridManager.CELLErrorMessage = new MAF.UI.Forms.Grid.GridPreManager._DCurrentCellErrorMessage(OnFCLMCellErrorMessage);
            UFLMGridManager.CELLErrorMessage = new MAF.UI.Forms.Grid.GridPreManager._DCurrentCellErrorMessage(OnUFLMCellErrorMessage);

            SetGridSchema(FCLMGridManager);
            SetGridSchema(UFLMGridManager);

            FCLMGridManager.AllowDragSelectedCols(false);
            UFLMGridManager.AllowDragSelectedCols(false);

            int nColWidth = 100;
            FCLMGridManager.SetColWidth(1, nColWidth);
            UFLMGridManager.SetColWidth(1, nColWidth);
            FCLMGridManager.SetColWidth(_ENDNUM + 1, nColWidth);
            UFLMGridManager.SetColWidth(_ENDNUM + 1, nColWidth);

            // Applies the number format to column indexes 1 through 13.
            for (int i = 1; i < _ENDNUM; i++)
            {
                FCLMGridManager.SetColumnCellFormat(i, "0.0###");
                UFLMGridManager.SetColumnCellFormat(i, "0.0###");
            }
        }

        /// <summary>
        /// If no document database is connected, the grid is left without a table. Later calls in
        /// this class assume one exists.
        /// </summary>
        private void SetGridSchema(MAF.UI.Forms.Grid.GridPreManager gridManager)
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (!dbAdapter.isConnectDB())
                return;

            DataTable dt = new DataTable();
            DataColumn col = dt.Columns.Add("Name");
            col.DataType = typeof(string);
            col.DefaultValue = string.Empty;
            col.AllowDBNull = false;
            // Names must be unique and non-null. InitGrid adding two rows with the same name
            // therefore throws a constraint exception from the DataTable.
            col.Unique = true;

            string strHeader = string.Empty;
            string strDescription = string.Empty;
            // Each factor column is titled with the header string the load adapter returns for
            // type index i. Two types returning the same header would make Columns.Add throw.
            for (int i = 1; i < _ENDNUM; i++)
            {
                dbAdapter.loadAdapter.GetLsetTypeString((uint)i, ref strHeader, ref strDescription);
                col = dt.Columns.Add(strHeader);
                col.DataType = typeof(double);
                col.DefaultValue = 0.0;
                col.AllowDBNull = false;
            }
            col = dt.Columns.Add("Description");
            col.DataType = typeof(string);
            col.DefaultValue = string.Empty;
            col.AllowDBNull = false;

            gridManager.SetDataTable(dt);
        }

        /// <summary>
        /// Replaces the grid's rows with the list, using DataTable positions: name at 0, factor j
        /// at j, and description at _ENDNUM. The edit is bracketed by BeginUpdate and EndUpdate,
        /// and the grid is then reset and refreshed.
        /// </summary>
        private void InitGrid(MAF.UI.Forms.Grid.GridPreManager gridManager, List<T_CMBL_CS> lstCmbl)
        {
            DataTable dt = gridManager.GetDataTable();

            gridManager.BeginUpdate();

            dt.Clear();
            for (int i = 0; i < lstCmbl.Count; i++)
            {
                DataRow row = dt.NewRow();
                row[0] = lstCmbl[i].strName;
                for (int j = 1; j < _ENDNUM; j++)
                {
                    row[j] = lstCmbl[i].dFactor[j];
                }
                row[_ENDNUM] = lstCmbl[i].strDesc;
                dt.Rows.Add(row);
            }
            gridManager.ResetDataTable(dt, false);

            gridManager.EndUpdate();
            gridManager.Refresh();
        }

        /// <summary>
        /// InitCtrls must run before Data2Dlg, since key 1 has to exist in the combo before it can
        /// be selected.
        /// </summary>
        void OnLoadForm(object sender, EventArgs e)
        {
            InitCtrls();
            Data2Dlg();
        }

        /// <summary>
        /// Chooses one message per error. An empty name is reported first, then a name equal to one
        /// in another row, and otherwise the column under the current cell.
        /// </summary>
        void OnFCLMCellErrorMessage(Syncfusion.Windows.Forms.Grid.GridCurrentCell cc, string errorMessage)
        {
            DataTable dt = FCLMGridManager.GetDataTable();
            object objName = FCLMGridManager.GetDataValue(cc.RowIndex, 1);
            if (System.DBNull.Value.Equals(objName))
            {
                MessageBox.Show(string.Format(TM._LS("IDS_ERROR_INVALID_"), dt.Columns[0].ColumnName), DBAdapter.GetProductName());
                return;
            }

            // The loop compares grid rows 1 through GetRowCount() against the current row and
            // skips the current row itself.
            for (int i = 0; i < FCLMGridManager.GetRowCount(); i++)
            {
                object objValue = FCLMGridManager.GetDataValue(i + 1, 1);
                if (cc.RowIndex != i + 1 && objName.ToString() == objValue.ToString())
                {
                    MessageBox.Show(string.Format(TM._LS("IDS_GRID_ERROR_DUP_"), dt.Columns[0].ColumnName), DBAdapter.GetProductName());
                    return;
                }
            }

            int nRow, nCol;
            // Converts the 1-based grid column to its DataTable column. For example, nCol = 2
            // names Columns[1], the first factor column.
            if (cc.GetCurrentCell(out nRow, out nCol))
                MessageBox.Show(string.Format(TM._LS("IDS_ERROR_INVALID_"), dt.Columns[nCol - 1].ColumnName), DBAdapter.GetProductName());
        }

        /// <summary>
        /// Mirrors the first grid's handler for the second grid.
        /// </summary>
        void OnUFLMCellErrorMessage(Syncfusion.Windows.Forms.Grid.GridCurrentCell cc, string errorMessage)
        {
            DataTable dt = UFLMGridManager.GetDataTable();
            object objName = UFLMGridManager.GetDataValue(cc.RowIndex, 1);
            if (System.DBNull.Value.Equals(objName))
            {
                MessageBox.Show(string.Format(TM._LS("IDS_ERROR_INVALID_"), dt.Columns[0].ColumnName), DBAdapter.GetProductName());
                return;
            }

            for (int i = 0; i < UFLMGridManager.GetRowCount(); i++)
            {
                object objValue = UFLMGridManager.GetDataValue(i + 1, 1);
                if (cc.RowIndex != i + 1 && objName.ToString() == objValue.ToString())
                {
                    MessageBox.Show(string.Format(TM._LS("IDS_GRID_ERROR_DUP_"), dt.Columns[0].ColumnName), DBAdapter.GetProductName());
                    return;
                }
            }

            int nRow, nCol;
            if (cc.GetCurrentCell(out nRow, out nCol))
                MessageBox.Show(string.Format(TM._LS("IDS_ERROR_INVALID_"), dt.Columns[nCol - 1].ColumnName), DBAdapter.GetProductName());
        }

        /// <summary>
        /// Validation errors are formatted by the shared PreGridMsg helper against this grid's
        /// manager.
        /// </summary>
        void OnFCLMValidateError(MAF.UI.Forms.Grid.GridValidateErrorInfo errorInfo)
        {
            PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, FCLMGridManager);
        }

        void OnUFLMValidateError(MAF.UI.Forms.Grid.GridValidateErrorInfo errorInfo)
        {
            PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, UFLMGridManager);
        }

        /// <summary>
        /// Any paste shows the same message and returns true; the pasted table is not read.
        /// </summary>
        private bool OnFCLMPasteClipboard(int rowIndex, int colIndex, DataTable dt)
        {
            MessageBox.Show(TM._LS("IDS_CMD_COMBLSET_ERR_PASTE"), DBAdapter.GetProductName());
            return true;
        }

        private bool OnUFLMPasteClipboard(int rowIndex, int colIndex, DataTable dt)
        {
            MessageBox.Show(TM._LS("IDS_CMD_COMBLSET_ERR_PASTE"), DBAdapter.GetProductName());
            return true;
        }

        /// <summary>
        /// Opens the load-type manager modally, positioned to the parent's right, and disposes it
        /// once it closes.
        /// </summary>
        private void OnClickedBtnLoadType(object sender, System.EventArgs e)
        {
            LoadTypeManager FormCtrl = new LoadTypeManager();
            FormCtrl.SetInitPos(MLib.MFormBaseInitPos.PARENT_RIGHT, 0, 0, false);
            FormCtrl.ShowDialog(this);
            FormCtrl.Dispose();
        }

        /// <summary>
        /// MakeCombinedLset is called with false here. The dialog closes with OK only when that
        /// call returns true; otherwise it stays open with the user's grids intact.
        /// </summary>
        private void OnClickedBtnAdd(object sender, EventArgs e)
        {
            if (!Dlg2Data())
                return;

            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (!dbAdapter.isConnectDB())
                return;

            uint uiKey = cmbDesignCode.GetCurSelKey();
            if (dbAdapter.loadAdapter.MakeCombinedLset(uiKey, _cmblFCLM, _cmblUFLM, false))
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Identical to Add except that MakeCombinedLset receives true.
        /// </summary>
        private void OnClickedBtnReplace(object sender, EventArgs e)
        {
            if (!Dlg2Data())
                return;

            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (!dbAdapter.isConnectDB())
                return;

            uint uiKey = cmbDesignCode.GetCurSelKey();
            if (dbAdapter.loadAdapter.MakeCombinedLset(uiKey, _cmblFCLM, _cmblUFLM, true))
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void OnClickedBtnClose(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Only the grid on the selected tab is kept visible. Each assignment is guarded so an
        /// unchanged Visible value is not set again.
        /// </summary>
        private void OnSelectedIndexChangedTab(object sender, EventArgs e)
        {
            if (tabCMBL.SelectedTab == tabPageFCLM)
            {
                if (!gridFCLM.Visible)
                    gridFCLM.Visible = true;
                if (gridUFLM.Visible)
                    gridUFLM.Visible = false;
            }
            else if (tabCMBL.SelectedTab == tabPageUFLM)
            {
                if (gridFCLM.Visible)
                    gridFCLM.Visible = false;
                if (!gridUFLM.Visible)
                    gridUFLM.Visible = true;
            }
        }

        /// <summary>
        /// Uses the shared lists as output buffers for the adapter, so grid edits not yet sent are
        /// overwritten. The grids are rebuilt only when the adapter returns true.
        /// </summary>
        private void OnClickedBtnGenerateCMBL(object sender, EventArgs e)
        {
            uint uiKey = cmbDesignCode.GetCurSelKey();

            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (!dbAdapter.isConnectDB())
                return;

            if (dbAdapter.loadAdapter.GetCombinedLsetList(uiKey, _cmblFCLM, _cmblUFLM))
            {
                InitGrid(FCLMGridManager, _cmblFCLM);
                InitGrid(UFLMGridManager, _cmblUFLM);
            }
        }

        /// <summary>
        /// Forwards help requests to the main form's online help, provided a document is connected
        /// and the main form exists.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (!dbAdapter.isConnectDB())
                return;

            FormMainBase formCtrl = dbAdapter.CtrlManager.FormMain;
            if (formCtrl != null)
                formCtrl.ExecuteOnlineHelp(sender, hlpevent);
        }
    }
}
