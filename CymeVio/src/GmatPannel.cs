/*
 * Shows soil property records in an editable grid and keeps the model database in step with each
 * edit. The constructor builds the grid's DataTable columns from the header list and the default
 * record, attaches the grid manager's insert, modify, delete and paste callbacks, then fills one
 * row per stored record. Each callback reads a row's cells, parses them into a property record,
 * derives RU from FL, converts the record and calls the attribute adapter to add, change or remove
 * it, then writes the new ID and RU back into the grid. HEADER values are DataTable column
 * positions, and the matching grid column is always that value plus one, so grid column 1 holds
 * ID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using MAF.UI.Forms.Grid;

using GTS2D_adp;
using gdbAdapter;

using MLib;

using Syncfusion.Windows.Forms.Grid;

using Point = System.Drawing.Point;

namespace CymeVio
{
    /// <summary>
    /// Hosts one grid that fills the control. All row editing reaches the database only through the
    /// callbacks attached to the grid's GridPreManager, and LangUpdate is the only ObserverLanguage
    /// entry point.
    /// </summary>
    public class GmatPannel : UserControl, ObserverLanguage
    {
        private IContainer components = null;

        private MAF.UI.Forms.Grid.MIDASGridPreComponent GmatGrid;

        /// <summary>
        /// Supplies the header names, the default record used for column defaults and new rows, the
        /// initial record list, and the column count used for widths.
        /// </summary>
        private SLFKPropTableData _data;
        private GridPreManager _gridManager;
        /// <summary>
        /// Column names in DataTable order, cached by SetTableHeader. They are indexed by HEADER
        /// values for empty-cell messages and for writing ID and RU back to a row by column name.
        /// </summary>
        private List<string> _aHeader;


        #region Component Designer generated code
        /// <summary>
        /// Releases the designer components when disposing; base.Dispose then disposes the child
        /// grid along with the rest of the control tree.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Designer layout: one grid docked to fill the panel, with its base styles.
        /// InitializeTable later sets column widths and the header row height again through the
        /// grid manager.
        /// </summary>
        private void InitializeComponent()
        {
            GridBaseStyle gridBaseStyle1 = new GridBaseStyle();
            GridBaseStyle gridBaseStyle2 = new GridBaseStyle();
            GridBaseStyle gridBaseStyle3 = new GridBaseStyle();
            GridBaseStyle gridBaseStyle4 = new GridBaseStyle();
            GridBaseStyle gridBaseStyle5 = new GridBaseStyle();
            this.GmatGrid = new MAF.UI.Forms.Grid.MIDASGridPreComponent();
            this.SuspendLayout();
            // 
            // GmatGrid
            // 
            this.GmatGrid.AutoScroll = true;
            this.GmatGrid.AutoSize = true;
            gridBaseStyle1.Name = "Row Header";
            gridBaseStyle1.StyleInfo.BaseStyle = "Header";
            gridBaseStyle1.StyleInfo.CellType = "RowHeaderCell";
            gridBaseStyle1.StyleInfo.Enabled = true;
            gridBaseStyle1.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridBaseStyle2.Name = "MIDAS Header";
            gridBaseStyle2.StyleInfo.AutoSize = true;
            gridBaseStyle2.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Silver);
            gridBaseStyle3.Name = "Column Header";
            gridBaseStyle3.StyleInfo.BaseStyle = "Header";
            gridBaseStyle3.StyleInfo.CellType = "ColumnHeaderCell";
            gridBaseStyle3.StyleInfo.Enabled = false;
            gridBaseStyle3.StyleInfo.Font.Bold = false;
            gridBaseStyle3.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridBaseStyle4.Name = "Standard";
            gridBaseStyle4.StyleInfo.CheckBoxOptions.CheckedValue = "True";
            gridBaseStyle4.StyleInfo.CheckBoxOptions.UncheckedValue = "False";
            gridBaseStyle4.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridBaseStyle5.Name = "Header";
            gridBaseStyle5.StyleInfo.Borders.Bottom = new GridBorder(GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.Borders.Left = new GridBorder(GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.Borders.Right = new GridBorder(GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.Borders.Top = new GridBorder(GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.CellType = "Header";
            gridBaseStyle5.StyleInfo.Font.Bold = true;
            gridBaseStyle5.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            gridBaseStyle5.StyleInfo.VerticalAlignment = GridVerticalAlignment.Middle;
            this.GmatGrid.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4,
            gridBaseStyle5});
            this.GmatGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.GmatGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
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
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 36),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.GmatGrid.CurrentCellMoving = MAF.UI.Forms.Grid.EN_GRID_CELL_MOVING.RIGHT;
            this.GmatGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GmatGrid.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic;
            this.GmatGrid.Location = new System.Drawing.Point(0, 0);
            this.GmatGrid.Name = "GmatGrid";
            this.GmatGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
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
            this.GmatGrid.Size = new System.Drawing.Size(834, 354);
            this.GmatGrid.TabIndex = 4;
            this.GmatGrid.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Enabled;
            // 
            // GmatPannel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.GmatGrid);
            this.Name = "GmatPannel";
            this.Size = new System.Drawing.Size(834, 354);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// DataTable column positions of each property. SetTabelColumn, SetGridData, GetDataValue
        /// and the paste mapping all index by these, so the order must match the names returned by
        /// GetHeaderList. ALPHA sits at 10, before FL, unlike the order in which the fill and read
        /// methods list it.
        /// </summary>
        enum HEADER
        {
            ID = 0,
            NAME = 1,
            YT = 2,
            YSAT = 3,
            N0 = 4,
            FC = 5,
            C = 6,
            PI = 7,
            K0 = 8,
            E0 = 9,
            ALPHA = 10,
            FL = 11, 
            FLB = 12,
            POISSON = 13, 
            RU = 14
        }


        /// <summary>
        /// Set once in the constructor from the grid itself. Every read, write, update block and
        /// refresh in this class goes through it.
        /// </summary>
        public GridPreManager GridManager
        {
            set
            {
                _gridManager = value;
            }
            get
            {
                return _gridManager;
            }
        }
        #endregion

        /// <summary>
        /// Order matters: the manager must be taken from the built grid before InitializeTable
        /// configures it, and the columns must exist before InitGrid adds rows to them.
        /// </summary>
        public GmatPannel(SLFKPropTableData data)
        {
            InitializeComponent();

            GridManager = GmatGrid.GridManager;

            _data = data;

            InitializeTable();
            InitGrid();
        }
        private void ApplyLanguage(){}
        /// <summary>
        /// Wrapped in BeginUpdate and EndUpdate so the grid redraws once. Callbacks are attached
        /// before the columns are built. The styles then make ID and RU read-only and grey, because
        /// the key comes from the database and RU is derived, and they turn ALPHA into a combo box.
        /// </summary>
        private void InitializeTable()
        {
            GridManager.BeginUpdate();
            GridManager.ClearGrid();
            GridManager.ValidateError = new GridPreManager._DValidateError(OnValidateError);
            GridManager.PrepareViewStyleInfo = new GridPreManager._DPrepareViewStyleInfo(OnPrepareViewStyleInfo);
            GridManager.INSRecord = new GridPreManager._DInsertRecord(OnInsertRecord);
            GridManager.MODRecord = new GridPreManager._DModifyRecord(OnModifyRecord);
            GridManager.DELRecord = new GridPreManager._DDeleteRecord(OnDeleteRecord);
            GridManager.PasteClipboard = new GridPreManager._DPasteClipboard(OnPasteClipboard);

            SetTableHeader();

            GridManager.ResizeColsBehavior(GridResizeCellsBehavior.None);

            List<GridRangeStyle> lgris = new List<GridRangeStyle>();
            GridRangeStyle gri;

            // Combo source for ALPHA with the same display and stored value, so the cell holds the
            // number 2 or 8 itself; the paste path accepts only these two values.
            DataTable dt = new DataTable();
            dt.Columns.Add(new DataColumn("display", typeof(int)));
            dt.Columns.Add(new DataColumn("value", typeof(int)));
            dt.Rows.Add(new object[] { 2, 2 });
            dt.Rows.Add(new object[] { 8, 8 });

            GridStyleHelper.MakeTextBoxCellType_Right(out gri, GridRangeInfo.Cols((int)HEADER.ID + 1, (int)HEADER.ID + 1), typeof(double));
            gri.StyleInfo.BackColor = System.Drawing.Color.WhiteSmoke;
            gri.StyleInfo.Enabled = false;
            gri.StyleInfo.ReadOnly = true;
            lgris.Add(gri);
            GridStyleHelper.MakeComboCellType_Exclusive(out gri, GridRangeInfo.Cols((int)HEADER.ALPHA + 1, (int)HEADER.ALPHA + 1), typeof(uint));
            gri.StyleInfo.DataSource = dt;
            lgris.Add(gri);
            GridStyleHelper.MakeTextBoxCellType_Right(out gri, GridRangeInfo.Cols((int)HEADER.RU + 1, (int)HEADER.RU + 1), typeof(double));
            gri.StyleInfo.BackColor = System.Drawing.Color.WhiteSmoke;
            gri.StyleInfo.Enabled = false;
            gri.StyleInfo.ReadOnly = true;
            lgris.Add(gri);

            GridManager.SetGridRangeStyles(lgris);

            List<GridColWidth> lgcw = new List<GridColWidth>();

            // Widths go by grid column index: index 0 gets 30, index 1 (ID) gets 40, and every
            // later index up to the reported property column count gets 70.
            int i, n = _data.GetPropColumnNum();

            for (i = 0; i < n; i++)
            {
                if (i == 0)
                {
                    lgcw.Add(new GridColWidth(i, 30));
                }
                else if (i == 1)
                {
                    lgcw.Add(new GridColWidth(i, 40));
                }
                else
                {
                    lgcw.Add(new GridColWidth(i, 70));

                }
            }

            GridManager.SetColWidthInfo(lgcw);
            List<GridRowHeight> lgrh = new List<GridRowHeight>();
            // Only row 0, the column header row, is given a height, 30.
            lgrh.Add(new GridRowHeight(0, 30));

            GridManager.SetRowHeightInfo(lgrh);

            GridManager.SetPreOrderList((int)HEADER.ID + 1, 0);
            GridManager.InitializeHeaderDataForSort();

            GridManager.EndUpdate();
            GridManager.Refresh();
        }

        /// <summary>
        /// Builds the backing DataTable with one column per header name, each typed and defaulted
        /// by its position, and gives it to the grid manager. InitGrid and every callback rely on
        /// these columns existing.
        /// </summary>
        private void SetTableHeader()
        {
            DataTable dt = new DataTable("SLFKDGNProperty");

            _aHeader = _data.GetHeaderList();

            DataColumn dc;
            for (int i = 0; i < _aHeader.Count; i++)
            {
                dc = dt.Columns.Add(_aHeader[i]);
                SetTabelColumn(i, ref dc);
            }

            GridManager.SetDataTable(dt);
        }

        /// <summary>
        /// Sets the column's type, nullability and default. Unique is forced off so that two rows
        /// may hold the same value, such as the same name.
        /// </summary>
        private void SetDataColumn(ref DataColumn dc, bool bNull, System.Type type, object value)
        {
            dc.DataType = type;
            dc.AllowDBNull = bNull;
            dc.DefaultValue = value;
            dc.Unique = false;
        }


        /// <summary>
        /// Each column's default comes from _data.GetDefault(), so a freshly added grid row shows
        /// the default record's values. Only ID allows null, and it defaults to 0, which marks a
        /// row that is not yet stored; OnModifyRecord and OnDeleteRecord both test for that 0. A
        /// position outside HEADER keeps the string type that Columns.Add gives a column added by
        /// name.
        /// </summary>
        private void SetTabelColumn(int nCol, ref DataColumn dc)
        {
            DBAdapter docData = DBAdapter.GetDocPoint();
            docData.isConnectDB();

            SLFKDGNProperty SLFK = _data.GetDefault();

            switch (nCol)
            {
                case (int)HEADER.ID:
                    SetDataColumn(ref dc, true, typeof(uint), 0);
                    break;
                case (int)HEADER.NAME:
                    SetDataColumn(ref dc, false, typeof(string), SLFK.NAME);
                    break;
                case (int)HEADER.YT:
                    SetDataColumn(ref dc, false, typeof(double), SLFK.YT);
                    break;
                case (int)HEADER.YSAT:
                    SetDataColumn(ref dc, false, typeof(double), SLFK.YSAT);
                    break;
                case (int)HEADER.N0:
                    SetDataColumn(ref dc, false, typeof(double), SLFK.N0);
                    break;
                case (int)HEADER.FC:
                    SetDataColumn(ref dc, false, typeof(double), SLFK.FC);
                    break;
                case (int)HEADER.C:
                    SetDataColumn(ref dc, false, typeof(double), SLFK.C);
                    break;
                case (int)HEADER.PI:
                    SetDataColumn(ref dc, false, typeof(double), SLFK.PI);
                    break;
                case (int)HEADER.K0:
                    SetDataColumn(ref dc, false, typeof(double), SLFK.K0);
                    break;
                case (int)HEADER.E0:
                    SetDataColumn(ref dc, false, typeof(double), SLFK.E0);
                    break;
                case (int)HEADER.FL:
                    SetDataColumn(ref dc, false, typeof(double), SLFK.FL);
                    break;
                case (int)HEADER.FLB:
                    SetDataColumn(ref dc, false, typeof(double), SLFK.FLB);
                    break;
                case (int)HEADER.RU:
                    SetDataColumn(ref dc, false, typeof(double), SLFK.RU);
                    break;
                case (int)HEADER.POISSON:
                    SetDataColumn(ref dc, false, typeof(double), SLFK.POISSON);
                    break;
                case (int)HEADER.ALPHA:
                    SetDataColumn(ref dc, false, typeof(int), SLFK.ALPHA);
                    break;
            }
        }

        /// <summary>
        /// Clears the table and adds one row per record in m_lstSLFK, in list order; an empty list
        /// leaves the table with no rows. The current cell then moves to grid row 1, column 1.
        /// </summary>
        private void InitGrid()
        {
            DataTable dt = GridManager.GetDataTable();

            GridManager.BeginUpdate();
            dt.Clear();
            for (int i = 0; i < _data.m_lstSLFK.Count; i++)
            {
                DataRow dr = dt.NewRow();
                SetGridData(ref dr, _data.m_lstSLFK[i]);
                dt.Rows.Add(dr);
            }
            GridManager.EndUpdate();
            GridManager.Refresh();

            GridManager.CurrentCellMoveTo(1, 1);
        }

        /// <summary>
        /// Copies every field into the row by HEADER position, including the stored ID and RU as
        /// they are; nothing is recalculated here.
        /// </summary>
        private void SetGridData(ref DataRow dr, SLFKDGNProperty data)
        {
            dr[(int)HEADER.ID] = data.ID;
            dr[(int)HEADER.NAME] = data.NAME;
            dr[(int)HEADER.YT] = data.YT;
            dr[(int)HEADER.YSAT] = data.YSAT;
            dr[(int)HEADER.N0] = data.N0;
            dr[(int)HEADER.FC] = data.FC;
            dr[(int)HEADER.C] = data.C;
            dr[(int)HEADER.PI] = data.PI;
            dr[(int)HEADER.K0] = data.K0;
            dr[(int)HEADER.E0] = data.E0;
            dr[(int)HEADER.FL] = data.FL;
            dr[(int)HEADER.FLB] = data.FLB;
            dr[(int)HEADER.RU] = data.RU;
            dr[(int)HEADER.ALPHA] = data.ALPHA;
            dr[(int)HEADER.POISSON] = data.POISSON;
        }

        /// <summary>
        /// Reads grid row rowIndex into SLFK, using grid column HEADER+1 for each field, and
        /// returns false at the first bad cell. Fields read before that point stay written into
        /// SLFK. ID is not read here; callers fill it in themselves.
        /// </summary>
        private bool GetDataValue(int rowIndex, ref SLFKDGNProperty SLFK)
        {
            int i = (int)HEADER.NAME;
            object val = GridManager.GetDataValue(rowIndex, i + 1);
			// DBNull's ToString() is an empty string, so this one test catches both a null name
			// and an empty name, and shows a message naming the column.
			if (val.ToString().Equals("")) { MessageBox.Show(string.Format(TM._LS("IDS_ERROR_EMPTY_"), _aHeader[i]), DBAdapter.GetProductName()); return false; }
            SLFK.NAME = val.ToString();

            i = (int)HEADER.YT;
            val = GridManager.GetDataValue(rowIndex, i + 1);
            // Each numeric field follows the same pattern: a null cell shows a message naming the
            // column, and a cell that does not parse returns false without any message.
            if (!CheckNull(val, _aHeader[i])) { return false; }
            if (!double.TryParse(val.ToString(), out SLFK.YT)) { return false; }

            i = (int)HEADER.YSAT;
            val = GridManager.GetDataValue(rowIndex, i + 1);
            if (!CheckNull(val, _aHeader[i])) { return false; }
            if (!double.TryParse(val.ToString(), out SLFK.YSAT)) { return false; }

            i = (int)HEADER.N0;
            val = GridManager.GetDataValue(rowIndex, i + 1);
            if (!CheckNull(val, _aHeader[i])) { return false; }
            if (!double.TryParse(val.ToString(), out SLFK.N0)) { return false; }

            i = (int)HEADER.FC;
            val = GridManager.GetDataValue(rowIndex, i + 1);
            if (!CheckNull(val, _aHeader[i])) { return false; }
            if (!double.TryParse(val.ToString(), out SLFK.FC)) { return false; }

            i = (int)HEADER.C;
            val = GridManager.GetDataValue(rowIndex, i + 1);
            if (!CheckNull(val, _aHeader[i])) { return false; }
            if (!double.TryParse(val.ToString(), out SLFK.C)) { return false; }

            i = (int)HEADER.PI;
            val = GridManager.GetDataValue(rowIndex, i + 1);
            if (!CheckNull(val, _aHeader[i])) { return false; }
            if (!double.TryParse(val.ToString(), out SLFK.PI)) { return false; }

            i = (int)HEADER.K0;
            val = GridManager.GetDataValue(rowIndex, i + 1);
            if (!CheckNull(val, _aHeader[i])) { return false; }
            if (!double.TryParse(val.ToString(), out SLFK.K0)) { return false; }

            i = (int)HEADER.E0;
            val = GridManager.GetDataValue(rowIndex, i + 1);
            if (!CheckNull(val, _aHeader[i])) { return false; }
            if (!double.TryParse(val.ToString(), out SLFK.E0)) { return false; }

            i = (int)HEADER.FL;
            val = GridManager.GetDataValue(rowIndex, i + 1);
            if (!CheckNull(val, _aHeader[i])) { return false; }
            if (!double.TryParse(val.ToString(), out SLFK.FL)) { return false; }

            i = (int)HEADER.FLB;
            val = GridManager.GetDataValue(rowIndex, i + 1);
            if (!CheckNull(val, _aHeader[i])) { return false; }
            if (!double.TryParse(val.ToString(), out SLFK.FLB)) { return false; }

            i = (int)HEADER.RU;
            val = GridManager.GetDataValue(rowIndex, i + 1);
            if (!CheckNull(val, _aHeader[i])) { return false; }
            if (!double.TryParse(val.ToString(), out SLFK.RU)) { return false; }

            i = (int)HEADER.ALPHA;
            val = GridManager.GetDataValue(rowIndex, i + 1);
            if (!CheckNull(val, _aHeader[i])) { return false; }
            if (!int.TryParse(val.ToString(), out SLFK.ALPHA)) { return false; }

            i = (int)HEADER.POISSON;
            val = GridManager.GetDataValue(rowIndex, i + 1);
            if (!CheckNull(val, _aHeader[i])) { return false; }
            if (!double.TryParse(val.ToString(), out SLFK.POISSON)) { return false; }

            // Exact comparison. Insert and modify recompute bFLB afterwards using a 1e-10
            // tolerance.
            if (SLFK.FLB == SLFK.FL) { SLFK.bFLB = false; }
            else { SLFK.bFLB = true; }

            return true;
        }

        /// <summary>
        /// Only DBNull counts as empty here. An empty string passes this check and is left to the
        /// TryParse that follows, which rejects it silently.
        /// </summary>
        private bool CheckNull(object data, string strCol)
        {
            if (DBNull.Value.Equals(data))
            {
				MessageBox.Show(string.Format(TM._LS("IDS_ERROR_EMPTY_"),strCol), DBAdapter.GetProductName());
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sets the derived values of a row: RU from FL through CalcRu, and bFLB true unless FLB
        /// and FL differ by less than 1e-10 (FL 1.0 and FLB 1.00000000001 count as equal).
        /// </summary>
        private void SetDerivedRuAndFlb(SLFKDGNProperty slfk)
        {
            slfk.RU = CalcRu(slfk.FL);
            slfk.bFLB = !(slfk.FLB > slfk.FL - 1.0e-10 && slfk.FLB < slfk.FL + 1.0e-10);
        }

        /// <summary>
        /// Derives RU from FL. FL zero or negative gives 0, 0 &lt; FL &lt; 1 gives 1, and FL of 1
        /// or more gives FL to the power -7. Example: FL 0.5 gives 1, FL 1 gives 1, and FL 2 gives
        /// 1/128 = 0.0078125, so the value is continuous at 1 and falls fast after it.
        /// </summary>
        private double CalcRu(double dFL)
        {
            double dRU = 0.0;
            if (dFL > 0)
            {
                if (dFL < 1.0)
                {
                    dRU = 1.0;
                }
                else
                {
                    dRU = Math.Pow(dFL, -7);
                }
            }

            return dRU;
        }
        /// <summary>
        /// Probes uKey+uOffset upward until it finds a key not yet in the database, adding one to
        /// uOffset for each taken key; each taken key adds one recursive call. Because uOffset is
        /// passed by ref, the paste loop carries the skip forward. Example: with 10 and 11 taken
        /// and uKey 10, the offset goes from 0 to 2 and 12 is returned; the next row, with base 11,
        /// starts probing at 13.
        /// </summary>
        private uint GetNewGmatKey(uint uKey, ref uint uOffset)
        {
            DBAdapter docData = DBAdapter.GetDocPoint();
            docData.isConnectDB();

            if (docData.attrAdapter.ExistGmat(uKey + uOffset))  
            {
                uOffset++;
                return GetNewGmatKey(uKey, ref uOffset);
            }
            return uKey + uOffset;
        }

        /// <summary>
        /// Passes grid validation failures to the shared message helper, which displays them
        /// against this grid manager.
        /// </summary>
        private void OnValidateError(GridValidateErrorInfo errorInfo)
        {
            PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, GridManager);
        }
        private void OnPrepareViewStyleInfo(GridPrepareViewStyleInfoEventArgs e)
        {

        }
        /// <summary>
        /// Called by the grid for a newly entered row. It returns false, with the database
        /// untouched, if there is no connection or any cell fails GetDataValue. The ID comes from
        /// GetGMatNewKey. Only when the add succeeds are that ID and the derived RU written back
        /// into the row, by column name.
        /// </summary>
        private bool OnInsertRecord(int rowIndex)
        {
            DBAdapter docData = DBAdapter.GetDocPoint();
            if (!docData.isConnectDB()) { return false; }

            SLFKDGNProperty SLFK = _data.GetDefault();

            if (!GetDataValue(rowIndex, ref SLFK))  { return false; }

            // Whatever RU the row holds is replaced; the stored RU always follows FL through
            // CalcRu.
            SetDerivedRuAndFlb(SLFK);
            
            uint uiID = 0;
            SLFK.ID = docData.attrAdapter.GetGMatNewKey();

            T_GMAT_BASE_CS gmat = new T_GMAT_BASE_CS();
            T_GMAT_MODEL_SOLIFLUK_CS slfk = new T_GMAT_MODEL_SOLIFLUK_CS();

            // uiID is passed by ref and is the key given to AddGmatSoliFluk, so the add uses
            // whatever Convert2DB leaves in it.
            SLFK.Convert2DB(ref uiID, ref gmat, ref slfk);

            bool bRtn = docData.attrAdapter.AddGmatSoliFluk(uiID, gmat, slfk);

            if (bRtn) 
            {
                int i = (int)HEADER.ID;
                GridManager.SetDataValue(rowIndex, _aHeader[i], SLFK.ID);
 
                i = (int)HEADER.RU;   GridManager.SetDataValue(rowIndex, _aHeader[i], SLFK.RU);
            }
            
            return bRtn; 
        }
        /// <summary>
        /// Called after a row is edited. A row whose ID cell is 0 has never been stored, so it goes
        /// to OnInsertRecord instead. Otherwise the ID cell is parsed into SLFK.ID, and the record
        /// is converted and written with ModifyGmatSoliFluk. The recomputed RU is written back to
        /// the grid whether or not the write succeeds.
        /// </summary>
        private bool OnModifyRecord(int rowIndex, object DBKeyPrevious)
        {
            DBAdapter docData = DBAdapter.GetDocPoint();
            if (!docData.isConnectDB()) { return false; }

            SLFKDGNProperty SLFK = _data.GetDefault();

            if (!GetDataValue(rowIndex, ref SLFK)) { return false; }

            SetDerivedRuAndFlb(SLFK);

            int i = (int)HEADER.ID;
            object val = GridManager.GetDataValue(rowIndex, i + 1);
            if (!CheckNull(val, _aHeader[i])) { return false; }

            // The unboxing cast needs the cell to hold a uint, which is the type SetTabelColumn
            // gives the ID column.
            if ((uint)val == 0) { return OnInsertRecord(rowIndex); }

            if (!uint.TryParse(val.ToString(), out SLFK.ID)) { return false; }

            uint newID = 0;      

            T_GMAT_BASE_CS gmat = new T_GMAT_BASE_CS();
            T_GMAT_MODEL_SOLIFLUK_CS slfk = new T_GMAT_MODEL_SOLIFLUK_CS();

            SLFK.Convert2DB(ref newID, ref gmat, ref slfk);

            bool bRtn = docData.attrAdapter.ModifyGmatSoliFluk(newID, newID, gmat, slfk);    

            i = (int)HEADER.RU;   GridManager.SetDataValue(rowIndex, _aHeader[i], SLFK.RU);

            return bRtn;
        }
        /// <summary>
        /// Deletes grid rows top to bottom, inclusive, from the database by their ID cells. It
        /// stops at the first null, unparsable or failed row, so rows already deleted stay deleted.
        /// A row with ID 0 was never stored, so it has nothing to delete from the database and is
        /// skipped.
        /// </summary>
        private bool OnDeleteRecord(int top, int bottom)
        {
            DBAdapter docData = DBAdapter.GetDocPoint();
            if (!docData.isConnectDB()) { return false; }
            uint uiID = 0;
            for (int row = top; row <= bottom; row++)
            {
                object val = GridManager.GetDataValue(row, (int)HEADER.ID + 1);

                if (DBNull.Value.Equals(val)) { return false; }
                if (!uint.TryParse(val.ToString(), out uiID)) { return false; }
                if (uiID == 0) { continue; }

                if (!docData.attrAdapter.DelGmat(uiID)) { return false; }
            }

            return true; 
        }
        /// <summary>
        /// Applies a pasted block dt whose top-left cell lands on grid row rowIndex, column
        /// colIndex. When the grid is adding new rows, each pasted row becomes a new record;
        /// otherwise the block overwrites existing rows. Both paths parse and check every row
        /// before their single batch database call, so one bad cell rejects the whole paste before
        /// anything is written.
        /// </summary>
        private bool OnPasteClipboard(int rowIndex, int colIndex, DataTable dt)
        {
            DBAdapter docData = DBAdapter.GetDocPoint();
            docData.isConnectDB();

            List<SLFKDGNProperty> lSLFK = new List<SLFKDGNProperty>();
            List<T_GMAT_BASE_CS> lGmat = new List<T_GMAT_BASE_CS>();
            List<T_GMAT_MODEL_SOLIFLUK_CS> lSLFK_db = new List<T_GMAT_MODEL_SOLIFLUK_CS>();

            List<uint> lID = new List<uint>();

            uint uiID = 0;

            object o;

            int rowCnt = dt.Rows.Count;
            int colCnt = dt.Columns.Count;
            uint uOffset = 0;
            if (GridManager.IsAddNew())
            {
                for (int i = 0; i < rowCnt; i++)
                {
                    // Each pasted row starts from the defaults, so columns outside the pasted
                    // block take default values.
                    SLFKDGNProperty SLFK = _data.GetDefault();
                    T_GMAT_BASE_CS gmat = new T_GMAT_BASE_CS();
                    T_GMAT_MODEL_SOLIFLUK_CS slfk_db = new T_GMAT_MODEL_SOLIFLUK_CS();
                    // Grid column colIndex+j maps to HEADER index colIndex-1+j: pasting from grid
                    // column 2 puts dt column 0 into NAME and dt column 1 into YT. Columns are
                    // walked right to left. Cells that map to ID, or past RU, match no branch and
                    // are ignored, so a pasted ID never reaches a new record.
                    for (int j = colCnt - 1; j > -1; j--)
                    {
                        int col = colIndex - 1 + j;
                        o = dt.Rows[i][j];

                        if (col == (int)HEADER.NAME)
                        {
                            if (o.ToString() == "") { return false; }
                            SLFK.NAME = o.ToString();
                        }
                        else if (col == (int)HEADER.YT)
                        {
                            if (!double.TryParse(o.ToString(), out SLFK.YT)) { return false; }
                        }
                        else if (col == (int)HEADER.YSAT)
                        {
                            if (!double.TryParse(o.ToString(), out SLFK.YSAT)) { return false; }
                        }
                        else if (col == (int)HEADER.N0)
                        {
                            if (!double.TryParse(o.ToString(), out SLFK.N0)) { return false; }
                        }
                        else if (col == (int)HEADER.FC)
                        {
                            if (!double.TryParse(o.ToString(), out SLFK.FC)) { return false; }
                        }
                        else if (col == (int)HEADER.C)
                        {
                            if (!double.TryParse(o.ToString(), out SLFK.C)) { return false; }
                        }
                        else if (col == (int)HEADER.PI)
                        {
                            if (!double.TryParse(o.ToString(), out SLFK.PI)) { return false; }
                        }
                        else if (col == (int)HEADER.K0)
                        {
                            if (!double.TryParse(o.ToString(), out SLFK.K0)) { return false; }
                        }
                        else if (col == (int)HEADER.E0)
                        {
                            if (!double.TryParse(o.ToString(), out SLFK.E0)) { return false; }
                        }
                        else if (col == (int)HEADER.FL)
                        {
                            if (!double.TryParse(o.ToString(), out SLFK.FL)) { return false; }
                        }
                        else if (col == (int)HEADER.FLB)
                        {
                            if (!double.TryParse(o.ToString(), out SLFK.FLB)) { return false; }
                        }
                        else if (col == (int)HEADER.RU)
                        {
                            if (!double.TryParse(o.ToString(), out SLFK.RU)) { return false; }
                        }
                        else if (col == (int)HEADER.ALPHA)
                        {
                            if (!int.TryParse(o.ToString(), out SLFK.ALPHA)) { return false; }
                        }
                        else if (col == (int)HEADER.POISSON)
                        {
                            if (!double.TryParse(o.ToString(), out SLFK.POISSON)) { return false; }
                        }
                    }

                    // A pasted RU is replaced by the value derived from FL, as in the single-row
                    // callbacks.
                    SetDerivedRuAndFlb(SLFK);

                    // ALPHA must be one of the two combo values; any other value rejects the whole
                    // paste.
                    if (SLFK.ALPHA != 2 && SLFK.ALPHA != 8) { return false; }

                    // The base key is the next free key plus the row position; for example, next
                    // key 20 gives 20, 21 and 22 for three rows. GetNewGmatKey then skips keys
                    // already in use, carrying the skip forward in uOffset.
                    uiID = (uint)(docData.attrAdapter.GetGMatNewKey() + i);

                    SLFK.ID = GetNewGmatKey(uiID, ref uOffset);

                    // uiID goes by ref through Convert2DB and is the value lID records, so the ID
                    // later put into the grid is uiID as Convert2DB leaves it.
                    SLFK.Convert2DB(ref uiID, ref gmat, ref slfk_db);

                    lSLFK.Add(SLFK); lID.Add(uiID);

                    lGmat.Add(gmat); lSLFK_db.Add(slfk_db);
                }

                // One batch add for all rows; if it fails, the grid is left unchanged.
                if (!docData.attrAdapter.AddGmatSoliFluk(lID, lGmat, lSLFK_db)) { return false; }

                DataRow tmpDr = null;
                GridManager.BeginUpdate();
                for (int i = 0; i < lGmat.Count; i++)
                {
                    tmpDr = GridManager.GetNewRow();

                    SetGridData(ref tmpDr, lSLFK[i]);

                    tmpDr[(int)HEADER.ID] = lID[i];

                    // EndUpdate is still called before returning, so the grid does not stay inside
                    // an update block.
                    if (!GridManager.InsertRecord(tmpDr)) { GridManager.EndUpdate(); return false; }
                } 
                GridManager.EndUpdate();
                GridManager.Refresh();
            }
            else
            {
                object val;
                // First pass: for each target grid row, read its ID and current cells and confirm
                // the record exists in the database, so the pasted cells are later laid over
                // complete records. Any missing or invalid row stops the paste before anything
                // changes.
                for (int i = 0; i < rowCnt; i++)
                {
                    int row = rowIndex + i;

		            SLFKDGNProperty SLFK = _data.GetDefault();

                    T_GMAT_BASE_CS gmat = new T_GMAT_BASE_CS();
                    T_GMAT_MODEL_SOLIFLUK_CS slfk = new T_GMAT_MODEL_SOLIFLUK_CS();

                    int j = (int)HEADER.ID;
                    val = GridManager.GetDataValue(row, j + 1);
                    if (!CheckNull(val, _aHeader[j])) { return false; }
                    if (!uint.TryParse(val.ToString(), out SLFK.ID)) { return false; }

                    lID.Add(SLFK.ID);
                    if (!GetDataValue(row, ref SLFK)) { return false; }
                    lSLFK.Add(SLFK);

                    if(!docData.attrAdapter.GetGmatSoliFluk(SLFK.ID, gmat, slfk)) { return false; }
                }

                SLFKDGNProperty rowData;
                T_GMAT_BASE_CS gmat_db; T_GMAT_MODEL_SOLIFLUK_CS slfk_db;
                // Second pass lays the pasted cells over each row's current values, using the same
                // column mapping as the add path but now also handling ID.
                for (int i = 0; i < rowCnt; i++)
                {
                    rowData = lSLFK[i];

                    gmat_db = new T_GMAT_BASE_CS();
                    slfk_db = new T_GMAT_MODEL_SOLIFLUK_CS();
                    for (int j = colCnt - 1; j > -1; j--)
                    {
                        o = dt.Rows[i][j];

                        int col = colIndex - 1 + j;

                        if (col == (int)HEADER.ID)
                        {
                            if (!uint.TryParse(o.ToString(), out rowData.ID)) { return false; }
                        }
                        else if (col == (int)HEADER.NAME)
                        {
                            if (o.ToString() == "") { return false; }
                            rowData.NAME = o.ToString();
                        }
                        else if (col == (int)HEADER.YT)
                        {
                            if (!double.TryParse(o.ToString(), out rowData.YT)) { return false; }
                        }
                        else if (col == (int)HEADER.YSAT)
                        {
                            if (!double.TryParse(o.ToString(), out rowData.YSAT)) { return false; }
                        }
                        else if (col == (int)HEADER.N0)
                        {
                            if(!double.TryParse(o.ToString(), out rowData.N0)) { return false; }
                        }
                        else if (col == (int)HEADER.FC)
                        {
                            if (!double.TryParse(o.ToString(), out rowData.FC)) { return false; }
                        }
                        else if (col == (int)HEADER.C)
                        {
                            if (!double.TryParse(o.ToString(), out rowData.C)) { return false; }
                        }
                        else if (col == (int)HEADER.PI)
                        {
                            if (!double.TryParse(o.ToString(), out rowData.PI)) { return false; }
                        }
                        else if (col == (int)HEADER.K0)
                        {
                            if (!double.TryParse(o.ToString(), out rowData.K0)) { return false; }
                        }
                        else if (col == (int)HEADER.E0)
                        {
                            if (!double.TryParse(o.ToString(), out rowData.E0)) { return false; }
                        }
                        else if (col == (int)HEADER.FL)
                        {
                            if (!double.TryParse(o.ToString(), out rowData.FL)) { return false; }
                        }
                        else if (col == (int)HEADER.FLB)
                        {
                            if (!double.TryParse(o.ToString(), out rowData.FLB)) { return false; }
                        }
                        else if (col == (int)HEADER.RU)
                        {
                            if (!double.TryParse(o.ToString(), out rowData.RU)) { return false; }
                        }
                        else if (col == (int)HEADER.ALPHA)
                        {
                            if (!int.TryParse(o.ToString(), out rowData.ALPHA)) { return false; }
                        }
                        else if (col == (int)HEADER.POISSON)
                        {
                            if (!double.TryParse(o.ToString(), out rowData.POISSON)) { return false; }
                        }
                    } 

                    SetDerivedRuAndFlb(rowData);

                    if (rowData.ALPHA != 2 && rowData.ALPHA != 8) { return false; }

                    rowData.Convert2DB(ref uiID, ref gmat_db, ref slfk_db);

                    lSLFK[i] = rowData; lSLFK.Add(rowData);

                    lGmat.Add(gmat_db); 
                    lSLFK_db.Add(slfk_db);
                }

                // The batch modify uses the IDs read in the first pass, each passed as both the
                // old and the new key.
                if (!docData.attrAdapter.ModifyGmatSoliFluk(lID, lID, lGmat, lSLFK_db)) { return false; }
                
                List<T_SPRO_D_CS> lLspringD = new List<T_SPRO_D_CS>();
                List<T_SPRO_FLIP_LSPRING_CS> lLspringFl = new List<T_SPRO_FLIP_LSPRING_CS>();
                GridManager.BeginUpdate();

                GridManager.LockUniqueContraints();

                DataTable curDt = GridManager.GetDataTable();
                // Copies the stored records and their keys into the table. Grid row rowIndex+i is
                // table row rowIndex-1+i, so grid row 3 is table row 2.
                for (int i = 0; i < rowCnt; i++)
                {
                    DataRow curDr = curDt.Rows[rowIndex - 1 + i];
                    SetGridData(ref curDr, lSLFK[i]);
                    curDr[(int)HEADER.ID] = lID[i];
                }

                GridManager.EndUpdate();
                GridManager.UnLockUniqueContraints();
            }

            // Runs for both paths after their update blocks are closed.
            GridManager.Refresh();

            return true;
        }

        #region ObserverLanguage 멤버

        /// <summary>
        /// Forwards language changes to ApplyLanguage, whose body is empty, so the panel's texts
        /// stay as they are.
        /// </summary>
        void ObserverLanguage.LangUpdate()
        {
            ApplyLanguage();
        }

        #endregion
    }
}
