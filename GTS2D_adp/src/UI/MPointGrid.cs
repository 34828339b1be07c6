/*
 * Grid control that edits a list of (X, Z) points and keeps it in step with the main form's CAD
 * command line. Turning PointMode on starts the MPOINTS command and replays every row as an "x,z"
 * command. Points picked in the view then arrive through OnGetPoints and are appended as rows,
 * while grid inserts, deletes and edits are sent back as commands. View and grid handlers are
 * attached when the window handle is created and detached when it is destroyed, and unit-change
 * notifications convert the stored values.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using Syncfusion.Windows.Forms.Grid;

using MAF.UI.Forms.Grid;

using gdbAdapter;

namespace GTS2D_adp
{
    public class MPointGrid : MIDASGridPreComponent, DBUpdateConnector
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Number of upcoming GetPoints callbacks to ignore because they echo points the grid
        /// itself sent to the view. PrivatePointModeChanged raises it by one per replayed row, and
        /// OnInsertRecord sets it to 1.
        /// </summary>
        int _nGrid2View = 0;
        /// <summary>
        /// Set by OnPasteClipboard so that the next validation error is dropped once instead of
        /// shown.
        /// </summary>
        bool _bSupportCopy = false;

        bool _bPointMode = false;
        /// <summary>
        /// True when entering point mode had to cancel an active CAD mode. The next OnCadModeEnded
        /// then only clears it instead of leaving point mode.
        /// </summary>
        bool _bPointModeEnter = false;

        int _nMPointType = 0;

        // only copy and paste.
        bool _bCopyNPaste = false;

        /// <summary>
        /// Once true, the insert, delete, modify and paste handlers stay detached, and only
        /// ValidateError is attached or removed with the window handle.
        /// </summary>
        bool _bIgnor = false;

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
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        }

        public MPointGrid()
        {
            this.InitializeComponent();

            InitializeTable();
        }

        public bool PointMode
        {
            get { return _bPointMode; }
            set
            {
                // Unchanged values return early, so PrivatePointModeChanged runs only on a real
                // transition.
                if (_bPointMode == value) return;

                _bPointMode = value;

                PrivatePointModeChanged();
            }
        }

        public int MPointType
        {
            get { return _nMPointType; }
            set
            {
                if (_nMPointType == value) return;

                _nMPointType = value;

                PrivateMPointTypeChanged();
            }
        }

        public bool CopyNPaste
        {
            get { return _bCopyNPaste; }
            set { _bCopyNPaste = value; }
        }

        /// <summary>
        /// Setting this before the handle is created decides whether the record handlers are
        /// attached at all.
        /// </summary>
        public bool EventIgnor
        {
            get { return _bIgnor; }
            set { _bIgnor = value; }
        }

        /// <summary>
        /// Replaces all rows with the given pairs. Data columns are looked up by the header text in
        /// row 0, columns 1 and 2, so those captions must equal the DataTable column names. aZ must
        /// hold at least aX.Count items.
        /// </summary>
        public void SetData(List<double> aX, List<double> aZ)
        {
            GridManager.BeginUpdate();

            System.Data.DataTable dt = GridManager.GetDataTable();

            string sColX = GridManager.GetCellText(0, 1);
            string sColZ = GridManager.GetCellText(0, 2);

            dt.Clear();

            for (int i = 0; i < aX.Count; i++)
            {
                DataRow dr = dt.NewRow();

                dr[sColX] = aX[i];
                dr[sColZ] = aZ[i];

                dt.Rows.Add(dr);
            }

            GridManager.EndUpdate();
        }

        /// <summary>
        /// Fills both lists from grid rows 1 up to the row count, committing any open edit first.
        /// Returns false if that commit fails or any X or Z cell is DBNull, leaving the lists
        /// holding only the rows read before the failure.
        /// </summary>
        public bool GetData(List<double> aX, List<double> aZ)
        {
            aX.Clear();
            aZ.Clear();

            if (GridManager.IsEditing() == true)
            {
                if (GridManager.SaveCurrentEditing() == false)
                    return false;
            }

            string sColX = GridManager.GetCellText(0, 1);
            string sColZ = GridManager.GetCellText(0, 2);

            double dX;
            double dZ = 0.0;

            for (int i = 1; i < GridManager.GetRowCount(); i++)
            {
                object oValue = GridManager.GetDataValue(i, sColX);
                if (System.DBNull.Value.Equals(oValue) == true)
                    return false;

                dX = (double)oValue;

                oValue = GridManager.GetDataValue(i, sColZ);
                if (System.DBNull.Value.Equals(oValue) == true)
                    return false;
                dZ = (double)oValue;

                aX.Add(dX);
                aZ.Add(dZ);
            }

            return true;
        }

        /// <summary>
        /// Does nothing while point mode is on. Otherwise the new type goes to the adapter and, the
        /// first time only, all grid record handlers are detached. _bIgnor then stays true, so they
        /// are neither removed again nor reattached when the handle is recreated.
        /// </summary>
        public void PrivateMPointTypeChanged()
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();

            if (PointMode == true) return;

            dbAdapter.mainAdapter.SetMPointType(_nMPointType);

            if (_bIgnor == false)
                RemoveGridEventHandler(true);

            _bIgnor = true;
        }

        /// <summary>
        /// Entering point mode first cancels and remembers any running CAD mode. It then starts
        /// MPOINTS and sends each row, read by column positions 0 and 1, as an "x,z" command. For a
        /// three-row table _nGrid2View grows by 3, so the next three GetPoints echoes are skipped.
        /// Leaving point mode cancels the CAD mode.
        /// </summary>
        public void PrivatePointModeChanged()
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();

            if (PointMode == true)
            {
                if (dbAdapter.CtrlManager.FormMain.IsCadMode() == true)
                {
                    dbAdapter.CtrlManager.FormMain.CancelCadMode();
                    _bPointModeEnter = true;
                }

                dbAdapter.CtrlManager.FormMain.ExecuteCommand("MPOINTS");

                DataTable dt = GridManager.GetDataTable();

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    _nGrid2View++;

                    DataRow dr = dt.Rows[i];

                    double dX = (double)dr[0];
                    double dZ = (double)dr[1];

                    dbAdapter.CtrlManager.FormMain.ExecuteCommand(dX.ToString() + "," + dZ.ToString());
                }
            }
            else
            {
                dbAdapter.CtrlManager.FormMain.CancelCadMode();
            }
        }

        /// <summary>
        /// Both columns are non-null doubles defaulting to 0.0, so a new row starts at (0, 0).
        /// </summary>
        DataTable GetDataTable()
        {
            DataTable dt = new DataTable("MPoint Grid");

            DataColumn col;

            col = dt.Columns.Add("X");
            col.DataType = typeof(double);
            col.AllowDBNull = false;
            col.DefaultValue = 0.0;

            col = dt.Columns.Add("Z");
            col.DataType = typeof(double);
            col.AllowDBNull = false;
            col.DefaultValue = 0.0;

            return dt;
        }

        /// <summary>
        /// Installs the default table and blocks column dragging and resizing. It also right-aligns
        /// the two value columns as double text boxes and fixes the widths and the header height.
        /// </summary>
        void InitializeTable()
        {
            GridManager.SetDataTable(GetDataTable());

            GridManager.AllowDragSelectedCols(false);
            GridManager.ResizeColsBehavior(GridResizeCellsBehavior.None);

            List<GridRangeStyle> aGS = new List<GridRangeStyle>();

            GridRangeStyle gs1;
            GridStyleHelper.MakeTextBoxCellType_Right(out gs1, GridRangeInfo.Cols(1, 1), typeof(double));
            aGS.Add(gs1);

            GridRangeStyle gs2;
            GridStyleHelper.MakeTextBoxCellType_Right(out gs2, GridRangeInfo.Cols(2, 2), typeof(double));
            aGS.Add(gs2);

            GridManager.SetGridRangeStyles(aGS);

            List<GridColWidth> widths = new List<GridColWidth>();
            widths.Add(new GridColWidth(0, 35));
            widths.Add(new GridColWidth(1, 122));
            widths.Add(new GridColWidth(2, 122));
            GridManager.SetColWidthInfo(widths);

            List<GridRowHeight> heights = new List<GridRowHeight>();
            heights.Add(new GridRowHeight(0, 30));
            GridManager.SetRowHeightInfo(heights);
        }

        /// <summary>
        /// ValidateError is always attached, and the record and paste handlers only when bAdd is
        /// true. RemoveGridEventHandler must get the same flag to undo exactly what was added.
        /// </summary>
        void AddGridEventHandler(bool bAdd)
        {
            GridManager.ValidateError += new GridPreManager._DValidateError(OnValidateError);

            if (bAdd == true)
            {
                GridManager.INSRecord += new GridPreManager._DInsertRecord(OnInsertRecord);
                GridManager.DELRecord += new GridPreManager._DDeleteRecord(OnDeleteRecord);
                GridManager.MODRecord += new GridPreManager._DModifyRecord(OnModifyRecord);

                GridManager.PasteClipboard += new GridPreManager._DPasteClipboard(OnPasteClipboard);
            }
        }

        void RemoveGridEventHandler(bool bDel)
        {
            GridManager.ValidateError -= new GridPreManager._DValidateError(OnValidateError);

            if (bDel == true)
            {
                GridManager.INSRecord -= new GridPreManager._DInsertRecord(OnInsertRecord);
                GridManager.DELRecord -= new GridPreManager._DDeleteRecord(OnDeleteRecord);
                GridManager.MODRecord -= new GridPreManager._DModifyRecord(OnModifyRecord);

                GridManager.PasteClipboard -= new GridPreManager._DPasteClipboard(OnPasteClipboard);
            }
        }

        /// <summary>
        /// Runs on a unit-change notification. Grid values are read, each X and Z goes through
        /// ConvertUnitDataPrevious for length, and the results are written back. When GetData
        /// fails, the grid is left untouched.
        /// </summary>
        void UpdateUnit()
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (dbAdapter.isConnectDB() == false) return;

            List<double> aX = new List<double>();
            List<double> aZ = new List<double>();

            if (GetData(aX, aZ) == false)
                return;

            // Type 2 rebuilds the headers with the current length unit before SetData, which finds
            // columns by those header captions.
            if (_nMPointType == 2)
            {
                ChangeTitle();
            }

            int nCount = aX.Count;
            for (int i = 0; i < nCount; i++)
            {
                aX[i] = dbAdapter.mainAdapter.ConvertUnitDataPrevious(D_UNITSYS._LENGTH, aX[i]);
                aZ[i] = dbAdapter.mainAdapter.ConvertUnitDataPrevious(D_UNITSYS._LENGTH, aZ[i]);
            }

            SetData(aX, aZ);
        }

        /// <summary>
        /// Swaps in an empty table whose column names are "X(" and "Z(" followed by the current
        /// length unit and ")". All existing rows are dropped, so callers must read the data first,
        /// as UpdateUnit does.
        /// </summary>
        public void ChangeTitle()
        {
            DataTable dt = new DataTable("MPoint Grid");

            DataColumn col;

            string lengthUnit = gdbAdapter.cAdapter.GetUnitSystem(D_UNITSYS._LENGTH);
            string sCaption;
            sCaption = string.Format("X({0})", lengthUnit);
            col = dt.Columns.Add(sCaption);
            col.DataType = typeof(double);
            col.AllowDBNull = false;
            col.DefaultValue = 0.0;

            sCaption = string.Format("Z({0})", lengthUnit);
            col = dt.Columns.Add(sCaption);
            col.DataType = typeof(double);
            col.AllowDBNull = false;
            col.DefaultValue = 0.0;

            GridManager.SetDataTable(dt);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            ViewCtrl.Instance.CadModeEnded += new ViewCtrl.DelegateCadModeEnded(OnCadModeEnded);
            ViewCtrl.Instance.GetPoints += new ViewCtrl.DelegateGetPoints(OnGetPoints);
            NotifyCtrl.connect(this);

            // With _bIgnor already true, only ValidateError is attached, matching what
            // PrivateMPointTypeChanged left in place.
            AddGridEventHandler(_bIgnor == false);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);

            ViewCtrl.Instance.CadModeEnded -= new ViewCtrl.DelegateCadModeEnded(OnCadModeEnded);
            ViewCtrl.Instance.GetPoints -= new ViewCtrl.DelegateGetPoints(OnGetPoints);
            NotifyCtrl.disconnect(this);

            RemoveGridEventHandler(_bIgnor == false);
        }

        /// <summary>
        /// Receives points picked in the view and ignores them outside point mode. While
        /// _nGrid2View is positive, the call only decrements it because the point came from the
        /// grid. Otherwise the first two values are converted out of CAD length units and appended
        /// as a new row.
        /// </summary>
        public void OnGetPoints(double[] aValueType)
        {
            if (PointMode == false) return;

            if (_nGrid2View > 0)
            {
                _nGrid2View--;
                return;
            }

            DBAdapter dbAdapter = DBAdapter.GetDocPoint();

            double dX = dbAdapter.mainAdapter.ConvertUnitLengthCADOut(aValueType[0]);
            double dZ = dbAdapter.mainAdapter.ConvertUnitLengthCADOut(aValueType[1]);

            GridManager.BeginUpdate();

            // An open cell edit is cancelled so it is not committed over the row being added.
            if (GridManager.IsEditing() == true)
            {
                GridManager.CancelEdit();
            }

            // Insert
            DataTable dt = GridManager.GetDataTable();

            DataRow dr = dt.NewRow();
            dr[0] = dX;
            dr[1] = dZ;

            dt.Rows.Add(dr);

            GridManager.EndUpdate();

            GridManager.Refresh();
        }

        /// <summary>
        /// Ends point mode when the CAD command finishes, except for the first end after a cancel
        /// made on entry. Setting PointMode false goes through the setter and so also cancels the
        /// CAD mode.
        /// </summary>
        private void OnCadModeEnded()
        {
            if (_bPointModeEnter == true)
            {
                _bPointModeEnter = false;
                return;
            }

            if (PointMode == false) return;

            PointMode = false;
        }

        /// <summary>
        /// Shows the grid's error message unless _bSupportCopy is set. In that case the flag is
        /// cleared and this one error is dropped.
        /// </summary>
        private void OnValidateError(GridValidateErrorInfo errorInfo)
        {
            if (_bSupportCopy == true)
            {
                _bSupportCopy = false;
                return;
            }

            MAF.UI.Forms.Grid.PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, GridManager);
        }

        /// <summary>
        /// Checks the new row's X and Z. DBNull shows an empty-value message, a non-double value is
        /// rejected silently, and false rejects the insert. On success _nGrid2View is set to 1 so
        /// the echoed GetPoints callback does not add the point a second time.
        /// </summary>
        private bool OnInsertRecord(int rowIndex)
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();

            object obj;
            double dX, dZ;

            obj = GridManager.GetDataValue(rowIndex, GridManager.GetCellText(0, 1));
            if (System.DBNull.Value.Equals(obj) == true)
            {
                MessageBox.Show(string.Format(TM._LS("IDS_ERROR_EMPTY_"), "X"), DBAdapter.GetProductName());
                return false;
            }
            else if (obj.GetType() != typeof(double)) return false;
            dX = (double)obj;

            obj = GridManager.GetDataValue(rowIndex, GridManager.GetCellText(0, 2));
            if (System.DBNull.Value.Equals(obj) == true)
            {
                MessageBox.Show(string.Format(TM._LS("IDS_ERROR_EMPTY_"), "Z"), DBAdapter.GetProductName());
                return false;
            }
            else if (obj.GetType() != typeof(double)) return false;
            dZ = (double)obj;

            _nGrid2View = 1;

            dbAdapter.CtrlManager.FormMain.ExecuteCommand(dX.ToString() + "," + dZ.ToString());

            return true;
        }

        /// <summary>
        /// Sends a "D" command followed by the row index for each row, from bottom to top. If each
        /// deletion shifts the points after it, this order keeps the remaining indices valid. For
        /// rows 2 to 4 the indices go 4, 3, 2.
        /// </summary>
        private bool OnDeleteRecord(int top, int bottom)
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();

            for (int i = bottom; i >= top; i--)
            {
                dbAdapter.CtrlManager.FormMain.ExecuteCommand("D");
                dbAdapter.CtrlManager.FormMain.ExecuteCommand(i.ToString());
            }

            return true;
        }

        /// <summary>
        /// Checks values as OnInsertRecord does, then sends "M", the point index and the new "x,z"
        /// text. The index is rowIndex - 1, so grid row 3 edits point 2.
        /// </summary>
        private bool OnModifyRecord(int rowIndex, object DBKeyPrevious)
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();

            object obj;
            double dX, dZ;
            int index;

            index = rowIndex - 1;

            obj = GridManager.GetDataValue(rowIndex, GridManager.GetCellText(0, 1));
            if (System.DBNull.Value.Equals(obj) == true)
            {
                MessageBox.Show(string.Format(TM._LS("IDS_ERROR_EMPTY_"), "X"), DBAdapter.GetProductName());
                return false;
            }
            else if (obj.GetType() != typeof(double)) return false;
            dX = (double)obj;

            obj = GridManager.GetDataValue(rowIndex, GridManager.GetCellText(0, 2));
            if (System.DBNull.Value.Equals(obj) == true)
            {
                MessageBox.Show(string.Format(TM._LS("IDS_ERROR_EMPTY_"), "Z"), DBAdapter.GetProductName());
                return false;
            }
            else if (obj.GetType() != typeof(double)) return false;
            dZ = (double)obj;

            dbAdapter.CtrlManager.FormMain.ExecuteCommand("M");
            dbAdapter.CtrlManager.FormMain.ExecuteCommand(index.ToString());
            dbAdapter.CtrlManager.FormMain.ExecuteCommand(dX.ToString() + "," + dZ.ToString());

            return true;
        }

        /// <summary>
        /// Every paste is refused by returning false, and the message appears only when CopyNPaste
        /// is off. _bSupportCopy is set so OnValidateError skips the next validation error.
        /// </summary>
        private bool OnPasteClipboard(int rowIndex, int colIndex, DataTable dt)
        {
            if (_bCopyNPaste == false)
            {
                MessageBox.Show(TM._LS("IDS_CMD_POLYSURF_ERR_PASTE"), DBAdapter.GetProductName());
            }

            _bSupportCopy = true;

            return false;
        }

        /// <summary>
        /// Only D_UPDATE._UNIT leads to work here, through UpdateUnit.
        /// </summary>
        void DBUpdateConnector.notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            // Update 시 Grid Update 없으면, 무시
            if (lHint == D_UPDATE._UNIT)
            {
                UpdateUnit();
            }
        }
    }
}
