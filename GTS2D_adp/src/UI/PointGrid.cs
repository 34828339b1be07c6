using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BCGSoft.ControlBars;
using MAF.UI.Forms.Grid;
using System.Data;
using Syncfusion.Windows.Forms.Grid;
using CymeVio;

namespace GTS2D_adp
{
    /// <summary>
    /// Keeps X and Z coordinate pairs in a two-column table and forwards insert, delete and modify
    /// edits to listeners as PointGridEventArgs.
    /// </summary>
    public class PointGrid : MIDASGridPreComponent
    {
        /// <summary>
        /// Designer components.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Whether support copy to sheet program.
        /// </summary>
        private bool _bSupportCopy;

        /// <summary>
        /// Event handler when inserting point grid.
        /// </summary>
        public event OnInsertRecordEventHandler OnInsertRecord;

        /// <summary>
        /// Event handler when deleting point grid.
        /// </summary>
        public event OnDeleteRecordEventHandler OnDeleteRecord;

        /// <summary>
        /// Event handler when modifying point grid.
        /// </summary>
        public event OnModifyRecordEventHandler OnModifyRecord;

        /// <summary>
        /// Event argument when point grid.
        /// </summary>
        public class PointGridEventArgs : EventArgs
        {
            /// <summary>
            /// Stays 0 when the constructor without an index is used.
            /// </summary>
            private Int32 _index;
            private Double _x;
            private Double _z;

            /// <summary>
            /// Index of grid at delete or modify.
            /// </summary>
            public int Index
            {
                get { return this._index; }
            }

            /// <summary>
            /// X coordinates of point.
            /// </summary>
            public double X
            {
                get { return this._x; }
            }

            /// <summary>
            /// Z coordinates of point.
            /// </summary>
            public double Z
            {
                get { return this._z; }
            }

            /// <summary>
            /// Constructor without index.
            /// </summary>
            /// <param name="x">X coordinates of point.</param>
            /// <param name="z">Z coordinates of point.</param>
            public PointGridEventArgs(double x, double z)
            {
                // Index keeps its default of 0 on this path, as used for inserts.
                this._x = x;
                this._z = z;
            }

            /// <summary>
            /// Constructor with index.
            /// </summary>
            /// <param name="index">Index of grid</param>
            /// <param name="x">X coordinates of point.</param>
            /// <param name="z">Z coordinates of point.</param>
            public PointGridEventArgs(int index, double x, double z)
            {
                this._index = index;
                this._x = x;
                this._z = z;
            }
        }

        /// <summary>
        /// Event handler when deleting point grid.
        /// </summary>
        public delegate void OnDeleteRecordEventHandler(Object sender, PointGridEventArgs e);

        /// <summary>
        /// Event handler when inserting point grid.
        /// </summary>
        public delegate void OnInsertRecordEventHandler(Object sender, PointGridEventArgs e);

        /// <summary>
        /// Event handler when modifying point grid.
        /// </summary>
        public delegate void OnModifyRecordEventHandler(Object sender, PointGridEventArgs e);

        #region Constructor & Destructor

        /// <summary>
        /// Constructor of Point Grid
        /// </summary>
        public PointGrid()
        {
            InitializeComponent();
            InitializeTable();
        }

        /// <summary>
        /// Component dispose.
        /// </summary>
        /// <param name="disposing">Whether using dispose.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize designer components.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.None;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Set grid data through lists.
        /// </summary>
        /// <param name="aX">List of x</param>
        /// <param name="aZ">List of z</param>
        public void SetData(List<Double> aX, List<Double> aZ)
        {
            // BeginUpdate and EndUpdate bracket the rebuild so the grid redraws once rather than
            // per row.
            GridManager.BeginUpdate();
            DataTable dt = GridManager.GetDataTable();
            // Existing rows are dropped, so SetData replaces the contents rather than appending.
            dt.Clear();

            // aZ must have at least as many entries as aX; extra Z values are ignored.
            for (int i = 0; i < aX.Count; i++)
            {
                DataRow nDataRow = dt.NewRow();
                nDataRow["X"] = aX[i];
                nDataRow["Z"] = aZ[i];
                dt.Rows.Add(nDataRow);
            }

            GridManager.EndUpdate();
        }

        /// <summary>
        /// Get grid data through lists.
        /// </summary>
        /// <param name="aX">List of x</param>
        /// <param name="aZ">List of z</param>
        public Boolean GetData(List<Double> aX, List<Double> aZ)
        {
            // Both lists are cleared up front, so on any false return they hold at most a partial
            // result.
            aX.Clear();
            aZ.Clear();

            // An open cell edit is committed first so the value being typed is read; if the commit
            // fails, the lists are left empty and false is returned.
            if (GridManager.IsEditing())
            {
                if (GridManager.SaveCurrentEditing() == false)
                {
                    return false;
                }
            }

            double X = 0, Z = 0;
            // Row 0 is the fixed header row, so data rows start at 1; the loop visits
            // GetRowCount() - 1 rows.
            for (int i = 1; i < GridManager.GetRowCount(); i++)
            {
                Object tmp = GridManager.GetDataValue(i, "X");
                // The first empty X or Z ends the read with false, so the caller gets only the
                // rows before it and must not treat the lists as complete.
                if (Convert.DBNull.Equals(tmp))
                {
                    return false;
                }
                X = (double)tmp;

                tmp = GridManager.GetDataValue(i, "Z");
                if (Convert.DBNull.Equals(tmp))
                {
                    return false;
                }
                Z = (double)tmp;

                aX.Add(X);
                aZ.Add(Z);
            }
            return true;
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Adding a point to grid.
        /// </summary>
        /// <param name="aValueType">Position of point.</param>
        public void AddPoint(Double[] aValueType)
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();
            // Picked coordinates are converted from CAD length units into the table's units before
            // they are stored.
            double X = adapter.mainAdapter.ConvertUnitLengthCADOut(aValueType[0]);
            double Z = adapter.mainAdapter.ConvertUnitLengthCADOut(aValueType[1]);

            GridManager.BeginUpdate();
            DataTable dt = GridManager.GetDataTable();
            DataRow row = dt.NewRow();
            // Column 0 is X and column 1 is Z, in the order GetDataTable adds them.
            row[0] = X;
            row[1] = Z;
            dt.Rows.Add(row);
            GridManager.EndUpdate();

            // Refresh after EndUpdate so the new row shows at once.
            GridManager.Refresh();
        }

        /// <summary>
        ///  Create a well-formed and empty data table for the Point Grid.
        /// </summary>
        private DataTable GetDataTable()
        {
            DataTable dataTable = new DataTable("Point Grid");
            // Both columns are doubles that reject DBNull and default to 0.0, so a new row starts
            // at (0, 0).
            DataColumn singleColumn = dataTable.Columns.Add("X");
            singleColumn.DataType = typeof(double);
            singleColumn.AllowDBNull = false;
            singleColumn.DefaultValue = 0.0;
            singleColumn = dataTable.Columns.Add("Z");
            singleColumn.DataType = typeof(double);
            singleColumn.AllowDBNull = false;
            singleColumn.DefaultValue = 0.0;

            return dataTable;
        }

        /// <summary>
        /// Initialize table of Point Grid.
        /// </summary>
        private void InitializeTable()
        {
            // The table is bound before styles and widths are set, as those refer to its columns.
            GridManager.SetDataTable(GetDataTable());

            // Since we don't support the column re-arrangement, we should disable the feature.
            GridManager.AllowDragSelectedCols(false);
            // Never resize the columns.
            GridManager.ResizeColsBehavior(GridResizeCellsBehavior.None);

            // Set the style of columns.
            List<GridRangeStyle> lststyle = new List<GridRangeStyle>();
            GridRangeStyle colStyle;
            // Grid column 1 maps to X and column 2 to Z; column 0 is the row header.
            GridStyleHelper.MakeTextBoxCellType_Right(out colStyle,
                                                      GridRangeInfo.Cols(1, 1),
                                                      typeof(Double));
            lststyle.Add(colStyle);
            GridStyleHelper.MakeTextBoxCellType_Right(out colStyle,
                                                      GridRangeInfo.Cols(2, 2),
                                                      typeof(Double));
            lststyle.Add(colStyle);
            GridManager.SetGridRangeStyles(lststyle);

            //Set the width of all columns.
            List<GridColWidth> lstwidth = new List<GridColWidth>();
            // Column 0 is the narrow row-header column; the two coordinate columns share one
            // width.
            lstwidth.Add(new GridColWidth(0, 35));
            lstwidth.Add(new GridColWidth(1, 122));
            lstwidth.Add(new GridColWidth(2, 122));
            GridManager.SetColWidthInfo(lstwidth);

            //Modify the height of header.
            List<GridRowHeight> lstheight = new List<GridRowHeight>();
            // Row 0 is the header row.
            lstheight.Add(new GridRowHeight(0, 40));
            GridManager.SetRowHeightInfo(lstheight);
        }

        /// <summary>
        /// Add a grid event handler.
        /// </summary>
        private void AddGridEventHandler()
        {
            GridManager.ValidateError += new GridPreManager._DValidateError(OnValidateError);
            GridManager.INSRecord += new GridPreManager._DInsertRecord(InsertRecord);
            GridManager.DELRecord += new GridPreManager._DDeleteRecord(DeleteRecord);
            GridManager.MODRecord += new GridPreManager._DModifyRecord(ModifyRecord);
            GridManager.PasteClipboard += new GridPreManager._DPasteClipboard(OnPasteClipboard);
        }

        /// <summary>
        /// Remove a grid event handler.
        /// </summary>
        private void RemoveGridEventHandler()
        {
            GridManager.ValidateError -= new GridPreManager._DValidateError(OnValidateError);
            GridManager.INSRecord -= new GridPreManager._DInsertRecord(InsertRecord);
            GridManager.DELRecord -= new GridPreManager._DDeleteRecord(DeleteRecord);
            GridManager.MODRecord -= new GridPreManager._DModifyRecord(ModifyRecord);
            GridManager.PasteClipboard -= new GridPreManager._DPasteClipboard(OnPasteClipboard);
        }

        /// <summary>
        /// Add grid event handler when handle created.
        /// </summary>
        /// <param name="e">Event arguments.</param>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Handlers are attached only once the window handle exists and detached when it is
            // destroyed, so a recreated handle attaches them once again rather than twice.
            this.AddGridEventHandler();
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            // Mirrors OnHandleCreated so each attach has a matching detach.
            this.RemoveGridEventHandler();
        }

        /// <summary>
        /// Deal with error message.
        /// </summary>
        /// <param name="errorInfo">Information of error.</param>
        private void OnValidateError(GridValidateErrorInfo errorInfo)
        {
            // OnPasteClipboard sets this flag after showing its own message, so the validation
            // error the refused paste raises next is swallowed once and the flag is reset.
            if (_bSupportCopy)
            {
                // PASTE command shows another Error Message. So we just
                // reset the flag and don't shows it if the flag is set
                // to true.

                _bSupportCopy = false;
                return;
            }

            //Show error message.
            PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, this.GridManager);
        }

        /// <summary>
        /// Insert a record to grid.
        /// </summary>
        /// <param name="rowIndex">Index of grid.</param>
        /// <returns> the state of execution 
        /// <b>false</b> The value to get is "empty" or the type isn't a double. 
        /// <b>true</b>  Successful running.
        /// </returns>
        private bool InsertRecord(int rowIndex)
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();

            //Get value of X.
            Double x, z;
            Object tmp = GridManager.GetDataValue(rowIndex, "X");
            // An empty cell shows a message naming the column and blocks the insert.
            if (Convert.DBNull.Equals(tmp))
            {
                MessageBox.Show(string.Format(TM._LS("IDS_ERROR_EMPTY_"), "X"), DBAdapter.GetProductName());
                return false;
            }
            // A non-double value is rejected without a message.
            if (tmp.GetType() != typeof(double))

            {
                return false;
            }
            x = (double)tmp;

            //Get value of Z.
            tmp = GridManager.GetDataValue(rowIndex, "Z");
            if (Convert.DBNull.Equals(tmp))
            {
                MessageBox.Show(string.Format(TM._LS("IDS_ERROR_EMPTY_"), "Z"), DBAdapter.GetProductName());
                return false;
            }
            if (tmp.GetType() != typeof(double))
            {
                return false;
            }
            z = (double)tmp;

            if (OnInsertRecord != null)
            {
                // Raised only when both X and Z hold doubles; a failed check returns false and no
                // event is raised.
                OnInsertRecord(this, new PointGridEventArgs(x, z));
            }

            return true;
        }

        /// <summary>
        /// Delete a record to grid.
        /// </summary>
        /// <param name="top">Highest index of grid.</param>
        /// <param name="bottom">Lowest index of grid.</param>
        /// <returns></returns>
        private bool DeleteRecord(int top, int bottom)
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();

            // Delete from end to begin by number of index, one by one.
            for (int idx = bottom; idx >= top; idx--)
            {
                if (OnDeleteRecord != null)
                {
                    // The arguments carry the zero-based point index but no coordinates; one
                    // record is removed per call.
                    OnDeleteRecord(this, new PointGridEventArgs(idx - 1, 0.0, 0.0)); // As the first row is fixed.
                }
            }
            return true;
        }

        /// <summary>
        /// Modify a record to grid.
        /// </summary>
        /// <param name="rowIndex">Index of grid.</param>
        /// <param name="DBKeyPrevious"></param>
        /// <returns> the state of execution 
        /// <b>false</b> The value to get is "empty" or the type isn't a double. 
        /// <b>true</b>  Successful running.
        /// </returns>
        private bool ModifyRecord(int rowIndex, object DBKeyPrevious)
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();

            Object tmp;
            // Row 0 is the fixed header, so a grid row index of 3 is reported to listeners as
            // point index 2.
            int modifiedRow = rowIndex - 1; // As the first row is fixed.

            //Value of X.
            Double x, z;
            tmp = GridManager.GetDataValue(rowIndex, "X");
            if (Convert.DBNull.Equals(tmp))
            {
                MessageBox.Show(string.Format(TM._LS("IDS_ERROR_EMPTY_"), "X"), DBAdapter.GetProductName());
                return false;
            }
            if (tmp.GetType() != typeof(double))
            {
                return false;
            }
            x = (double)tmp;

            //Value of Z.
            tmp = GridManager.GetDataValue(rowIndex, "Z");
            if (Convert.DBNull.Equals(tmp))
            {
                MessageBox.Show(string.Format(TM._LS("IDS_ERROR_EMPTY_"), "Z"), DBAdapter.GetProductName());
                return false;
            }
            if (tmp.GetType() != typeof(double))
            {
                return false;
            }
            z = (double)tmp;

            if (OnModifyRecord != null)
            {
                // Listeners get the zero-based point index, not the grid row index.
                OnModifyRecord(this, new PointGridEventArgs(modifiedRow, x, z));
            }


            return true;
        }

        private bool OnPasteClipboard(int rowIndex, int colIndex, DataTable dt)
        {
            MessageBox.Show(TM._LS("IDS_CMD_POLYSURF_ERR_PASTE"), DBAdapter.GetProductName());
            // Makes OnValidateError skip exactly one error message, so a paste shows one message
            // rather than two.
            _bSupportCopy = true;
            // Returning false refuses the paste, so clipboard data never reaches the table.
            return false;
        }
        #endregion
    }
}
