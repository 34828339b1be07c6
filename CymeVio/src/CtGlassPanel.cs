/*
 * Shows a table of glass material records in a grid and keeps the project database in step with
 * the user's edits there. The constructor builds a typed DataTable whose columns follow the HEADER
 * enum and fills it from the loaded record list. It also registers callbacks that the grid manager
 * invokes for validation errors, cell styling, row insert, row edit, row delete and clipboard
 * paste. Each record callback reads cells back into a CTGLASS value, converts it into the base and
 * model records the database adapter takes, and writes them. It returns false at the first empty
 * cell, parse failure, missing connection or adapter failure. Header list index n always sits in
 * grid column n + 1, because grid column 1 holds ID (header 0) and grid column 0 holds no record
 * field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using MAF.UI.Forms.Grid;

using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

using GTS2D_adp;

namespace CymeVio
{
    /// <summary>
    /// Keeps a reference to the caller's FPropTableData, which supplies headers, defaults, the
    /// column count, the starting record list and record conversion. Every database read and write
    /// goes through DBAdapter.GetDocPoint() and its attrAdapter.
    /// </summary>
    public class CtGlassPanel : UserControl, ObserverLanguage
    {
        // 각 Column Index
        private enum HEADER
        {
            /// <summary>
            /// Each member's value is both its position in the header list and its DataTable column
            /// index. The matching grid column is one higher, so ID is grid column 1 and I865SW,
            /// value 50, is grid column 51. Reordering the members changes every mapping in this
            /// class.
            /// </summary>
            ID,
            NAME,
            v,
            y,
            pa,
            Gma,
            KLa,
            KUa,
            mg,
            nk,
            n,
            c,
            qf,
            HMAX,
            qp,
            edcm,
            yedc,
            yed,
            rk,
            q1,
            q2,
            q4,
            s1,
            c1,
            qus,
            WKF,
            Kx,
            Ky,
            /// <summary>
            /// IAABB, value 28, is the cell OnPrepareViewStyleInfo reads to decide whether FAABB or
            /// AA and BB are editable.
            /// </summary>
            IAABB,
            /// <summary>
            /// FAABB, AA and BB (values 29 to 31) are drawn in grid columns 30 to 32, which
            /// OnPrepareViewStyleInfo switches on or off from IAABB.
            /// </summary>
            FAABB,
            AA,
            BB,
            PRO,
            PRY,
            WIDTH,
            L,
            LR,
            Joints,
            IUST,
            /// <summary>
            /// IRYL, value 39, is read by OnPrepareViewStyleInfo to switch the alphae and betae
            /// cells (values 40 and 41, grid columns 41 and 42) on or off.
            /// </summary>
            IRYL,
            alphae,
            betae,
            IDLSW,
            ITEMRD,
            STOL,
            hmaxL,
            rkpp,
            plk,
            ry,
            rmtmp,
            I865SW
        }

        /// <summary>
        /// Taken from the grid component in the constructor. Every read, write, style and update
        /// call in this class goes through it, so it must be set before InitializeTable runs.
        /// </summary>
        MAF.UI.Forms.Grid.GridPreManager _gridManager;
        public MAF.UI.Forms.Grid.GridPreManager GridManager
        {
            get { return _gridManager; }
            set { _gridManager = value; }
        }

        /// <summary>
        /// Caller-owned project data. It provides the header list, the column count, the default
        /// record, the starting list m_ctglassL, and conversion into database records. No method
        /// here writes to m_ctglassL directly; edits go to the grid and to the database.
        /// </summary>
        private FPropTableData _data;
        /// <summary>
        /// Header names in HEADER order, filled by SetTableHeader. Entry n names DataTable column
        /// n, is used to look up cells by name, and labels the empty-cell message.
        /// </summary>
        private List<string> _aHeader; // 각 Column 의 Header 값
        
        /// <summary>
        /// The order matters. The grid must exist before GridManager is taken from it, _data must
        /// be set before InitializeTable reads headers and the column count, and InitGrid needs the
        /// DataTable that InitializeTable builds.
        /// </summary>
        public CtGlassPanel(FPropTableData data)
        {
            InitializeComponent();
            GridManager = CtGlassGrid.GridManager;
            
            _data = data;
            this.InitializeTable();

            this.InitGrid();
        }
        ~CtGlassPanel()
        {
        }



        //////////////////////////////////////////////////////////////////////////
        // 언어 변경에 대한 처리
        private void ApplyLanguage()
        {
        }


        //////////////////////////////////////////////////////////////////////////
        // 초기화
        private void InitializeTable()
        {
            MAF.UI.Forms.Grid.GridParam param = new MAF.UI.Forms.Grid.GridParam();

            // BeginUpdate holds off repaint while the grid is rebuilt and is paired with the
            // EndUpdate at the end of this method; ClearGrid empties the grid before the new table
            // is set.
            GridManager.BeginUpdate();
            GridManager.ClearGrid();

            // Set event - User define
            GridManager.ValidateError = new MAF.UI.Forms.Grid.GridPreManager._DValidateError(this.OnValidateError);
            GridManager.PrepareViewStyleInfo = new MAF.UI.Forms.Grid.GridPreManager._DPrepareViewStyleInfo(this.OnPrepareViewStyleInfo);
            GridManager.INSRecord = new MAF.UI.Forms.Grid.GridPreManager._DInsertRecord(this.OnInsertRecord);
            GridManager.MODRecord = new MAF.UI.Forms.Grid.GridPreManager._DModifyRecord(this.OnModifyRecord);
            GridManager.DELRecord = new MAF.UI.Forms.Grid.GridPreManager._DDeleteRecord(this.OnDeleteRecord);
            GridManager.PasteClipboard = new MAF.UI.Forms.Grid.GridPreManager._DPasteClipboard(this.OnPasteClipboard);

            // Table Header Set
            SetTableHeader();

            // Turns off column resizing by the user, so the widths set below stay as given.
            GridManager.ResizeColsBehavior(Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.None);

            List<GridRangeStyle> rangeStyles = new List<GridRangeStyle>();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle style;
            // Grid column 1 holds ID and is made a grey, right-aligned uint text box that is
            // disabled and read-only. IDs are only set by code, from the database key on insert or
            // paste.
            GridStyleHelper.MakeTextBoxCellType_Right(out style, GridRangeInfo.Cols(1, 1), typeof(uint));
            style.StyleInfo.BackColor = Color.WhiteSmoke;
            style.StyleInfo.Enabled = false;
            style.StyleInfo.ReadOnly = true;
            rangeStyles.Add(style);
            GridManager.SetGridRangeStyles(rangeStyles);

            // Set all Column Width
            // index at 0
            List<Syncfusion.Windows.Forms.Grid.GridColWidth> colWidths = new List<Syncfusion.Windows.Forms.Grid.GridColWidth>();
            // nCol is the last column index, one less than the column count, so widths are
            // assigned for indexes 0 to nCol inclusive.
            int nCol = _data.GetPropColumnNum(PageType.GMAT_CTGLASS) - 1;
            for (int ni = 0; ni <= nCol; ni++)
            {
                // Index 0 gets 30 and index 1 gets 40. The ranges below give 60 to 2, 3, 8 to 10,
                // 13, 15 to 24, 26 to 28, 32, 33 and 35 to 51. Every other index gets 70: 4 to 7,
                // 11, 12, 14, 25, 29 to 31, 34 and anything past 51. For example, index 9 falls in
                // 8 to 10 and gets 60, while index 30 matches no range and gets 70.
                if (ni == 0)
                {
                    colWidths.Add(new GridColWidth(ni, 30));
                }
                else if (ni == 1)
                {
                    colWidths.Add(new GridColWidth(ni, 40));
                }
                else if (ni == 2
                    || ni == 3
                    || (ni > 7 && ni < 11)
                    || ni == 13
                    || (ni > 14 && ni < 25)
                    || (ni > 25 && ni < 29)
                    || ni == 32
                    || ni == 33
                    || (ni > 34 && ni < 52))
                {
                    colWidths.Add(new GridColWidth(ni, 60));
                }
                else
                {
                    colWidths.Add(new GridColWidth(ni, 70));
                }
            }
            GridManager.SetColWidthInfo(colWidths);

            // Set header row height
            List<GridRowHeight> rowHeights = new List<GridRowHeight>();
            // Only row 0, the header row, gets an explicit height here, 30 pixels.
            rowHeights.Add(new GridRowHeight(0, 30));
            GridManager.SetRowHeightInfo(rowHeights);

            GridManager.SetPreOrderList(1, 0);
            // Runs after the DataTable, styles and widths are set, so it sees the final header
            // row.
            GridManager.InitializeHeaderDataForSort();

            // Closes the BeginUpdate above, and Refresh then repaints with the new layout.
            GridManager.EndUpdate();
            GridManager.Refresh();
        }


        //////////////////////////////////////////////////////////////////////////
        // Table 의 Header 설정
        private void SetTableHeader()
        {
            // Builds an empty DataTable with one typed column per header name. It defines only
            // structure; the rows are added later by InitGrid.
            DataTable dtHeader = new DataTable("CtGlass");
            // The header list length decides the column count. SetTabelColumn types column i by
            // casting i to HEADER, so the list must follow the enum order.
            _aHeader = _data.GetHeaderList(PageType.GMAT_CTGLASS);
            for (int i = 0; i < _aHeader.Count; i++)
            {
                // Columns.Add uses the header text as the column name, so the _aHeader strings
                // passed to GetCellText and SetDataValue elsewhere are these same names.
                DataColumn dc = dtHeader.Columns.Add(_aHeader[i]);
                // Column 데이터 타입 설정
                SetTabelColumn(i, ref dc);
            }
            // Grid Data table Set
            GridManager.SetDataTable(dtHeader);
        }

        /// <summary>
        /// Sets one column's type, whether DBNull is allowed, and the default a new row gets.
        /// Unique is cleared so that equal values, including duplicate names, are accepted.
        /// </summary>
        private void SetDataColumn(ref DataColumn dc, bool bNull, Type type, object value)
        {
            dc.DataType = type;
            dc.AllowDBNull = bNull;
            dc.DefaultValue = value;
            dc.Unique = false;
        }

        /// <summary>
        /// Types DataTable column nCol from the HEADER value with that index and takes its default
        /// from a default CTGLASS. ID and every column from edcm on allow DBNull, while the
        /// fourteen columns NAME through qp do not.
        /// </summary>
        private void SetTabelColumn(int nCol, ref DataColumn dc)
        {
            // Fetched again on every call, once per column, and only the field for this column is
            // used.
            CTGLASS tmp = _data.GetDefault_CTGLASS();
            HEADER head = (HEADER)nCol;
            switch (head)
            {
                // ID defaults to 0. A row with ID 0 has no stored record: OnModifyRecord refuses
                // it and OnDeleteRecord skips it.
                case HEADER.ID: SetDataColumn(ref dc, true, typeof(uint), 0); break;
                case HEADER.NAME: SetDataColumn(ref dc, false, typeof(string), string.Empty); break;
                case HEADER.v: SetDataColumn(ref dc, false, typeof(double), tmp.v); break;
                case HEADER.y: SetDataColumn(ref dc, false, typeof(double), tmp.y); break;
                case HEADER.pa: SetDataColumn(ref dc, false, typeof(double), tmp.pa); break;
                case HEADER.Gma: SetDataColumn(ref dc, false, typeof(double), tmp.Gma); break;
                case HEADER.KLa: SetDataColumn(ref dc, false, typeof(double), tmp.KLa); break;
                case HEADER.KUa: SetDataColumn(ref dc, false, typeof(double), tmp.KUa); break;
                case HEADER.mg: SetDataColumn(ref dc, false, typeof(double), tmp.mg); break;
                case HEADER.nk: SetDataColumn(ref dc, false, typeof(double), tmp.nk); break;
                case HEADER.n: SetDataColumn(ref dc, false, typeof(double), tmp.n); break;
                case HEADER.c: SetDataColumn(ref dc, false, typeof(double), tmp.c); break;
                case HEADER.qf: SetDataColumn(ref dc, false, typeof(double), tmp.qf); break;
                case HEADER.HMAX: SetDataColumn(ref dc, false, typeof(double), tmp.HMAX); break;
                case HEADER.qp: SetDataColumn(ref dc, false, typeof(double), tmp.qp); break;
                case HEADER.edcm: SetDataColumn(ref dc, true, typeof(double), tmp.edcm); break;
                case HEADER.yedc: SetDataColumn(ref dc, true, typeof(double), tmp.yedc); break;
                case HEADER.yed: SetDataColumn(ref dc, true, typeof(double), tmp.yed); break;
                case HEADER.rk: SetDataColumn(ref dc, true, typeof(double), tmp.rk); break;
                case HEADER.q1: SetDataColumn(ref dc, true, typeof(double), tmp.q1); break;
                case HEADER.q2: SetDataColumn(ref dc, true, typeof(double), tmp.q2); break;
                case HEADER.q4: SetDataColumn(ref dc, true, typeof(double), tmp.q4); break;
                case HEADER.s1: SetDataColumn(ref dc, true, typeof(double), tmp.s1); break;
                case HEADER.c1: SetDataColumn(ref dc, true, typeof(double), tmp.c1); break;
                case HEADER.qus: SetDataColumn(ref dc, true, typeof(double), tmp.qus); break;
                case HEADER.WKF: SetDataColumn(ref dc, true, typeof(double), tmp.WKF); break;
                case HEADER.Kx: SetDataColumn(ref dc, true, typeof(double), tmp.Kx); break;
                case HEADER.Ky: SetDataColumn(ref dc, true, typeof(double), tmp.Ky); break;
                // IAABB, L, LR, Joints, IUST, IRYL, IDLSW, ITEMRD and I865SW are the int columns;
                // every other numeric field is double.
                case HEADER.IAABB: SetDataColumn(ref dc, true, typeof(int), tmp.IAABB); break;
                case HEADER.FAABB: SetDataColumn(ref dc, true, typeof(double), tmp.FAABB); break;
                case HEADER.AA: SetDataColumn(ref dc, true, typeof(double), tmp.AA); break;
                case HEADER.BB: SetDataColumn(ref dc, true, typeof(double), tmp.BB); break;
                case HEADER.PRO: SetDataColumn(ref dc, true, typeof(double), tmp.PRO); break;
                case HEADER.PRY: SetDataColumn(ref dc, true, typeof(double), tmp.PRY); break;
                case HEADER.WIDTH: SetDataColumn(ref dc, true, typeof(double), tmp.WIDTH); break;
                case HEADER.L: SetDataColumn(ref dc, true, typeof(int), tmp.L); break;
                case HEADER.LR: SetDataColumn(ref dc, true, typeof(int), tmp.LR); break;
                case HEADER.Joints: SetDataColumn(ref dc, true, typeof(int), tmp.joints); break;
                case HEADER.IUST: SetDataColumn(ref dc, true, typeof(int), tmp.IUST); break;
                case HEADER.IRYL: SetDataColumn(ref dc, true, typeof(int), tmp.IRYL); break;
                case HEADER.alphae: SetDataColumn(ref dc, true, typeof(double), tmp.alphae); break;
                case HEADER.betae: SetDataColumn(ref dc, true, typeof(double), tmp.betae); break;
                case HEADER.IDLSW: SetDataColumn(ref dc, true, typeof(int), tmp.IDLSW); break;
                case HEADER.ITEMRD: SetDataColumn(ref dc, true, typeof(int), tmp.ITEMRD); break;
                case HEADER.STOL: SetDataColumn(ref dc, true, typeof(double), tmp.STOL); break;
                case HEADER.hmaxL: SetDataColumn(ref dc, true, typeof(double), tmp.hmaxL); break;
                case HEADER.rkpp: SetDataColumn(ref dc, true, typeof(double), tmp.rkpp); break;
                case HEADER.plk: SetDataColumn(ref dc, true, typeof(double), tmp.plk); break;
                case HEADER.ry: SetDataColumn(ref dc, true, typeof(double), tmp.ry); break;
                case HEADER.rmtmp: SetDataColumn(ref dc, true, typeof(double), tmp.rmtmp); break;
                case HEADER.I865SW: SetDataColumn(ref dc, true, typeof(int), tmp.I865SW); break;

                // An index past I865SW (50) leaves the column as Columns.Add created it, a string
                // column with DataTable defaults.
                default: return;
            }
        }

        /// <summary>
        /// Rebuilds the grid rows from _data.m_ctglassL in list order, and an empty list leaves no
        /// data rows. Clear first removes rows already in the DataTable, so calling it again does
        /// not duplicate them.
        /// </summary>
        private void InitGrid()
        {
            DataTable dt = GridManager.GetDataTable();
            GridManager.BeginUpdate();

            dt.Clear();
            for (int i = 0; i < _data.m_ctglassL.Count; i++)
            {
                DataRow newRow = dt.NewRow();
                // newRow starts with the column defaults from SetTabelColumn, then SetGridData
                // overwrites every column from 0 to 50.
                SetGridData(ref newRow, _data.m_ctglassL[i]);
                dt.Rows.Add(newRow);
            }

            GridManager.EndUpdate();
            GridManager.Refresh();

            // Places the current cell on grid row 1, the first data row, in grid column 1, the ID
            // column.
            GridManager.CurrentCellMoveTo(1, 1);
        }

        /// <summary>
        /// Copies every CTGLASS field, ID included, into the DataTable column with the matching
        /// HEADER index. It is used both to load rows and to build rows for pasted records. Because
        /// it writes by index, the row needs at least 51 columns.
        /// </summary>
        private void SetGridData(ref DataRow dr, CTGLASS data)
        {
            dr[(int)HEADER.ID] = data.ID;
            dr[(int)HEADER.NAME] = data.Name;
            dr[(int)HEADER.v] = data.v;
            dr[(int)HEADER.y] = data.y;
            dr[(int)HEADER.pa] = data.pa;
            dr[(int)HEADER.Gma] = data.Gma;
            dr[(int)HEADER.KLa] = data.KLa;
            dr[(int)HEADER.KUa] = data.KUa;
            dr[(int)HEADER.mg] = data.mg;
            dr[(int)HEADER.nk] = data.nk;
            dr[(int)HEADER.n] = data.n;
            dr[(int)HEADER.c] = data.c;
            dr[(int)HEADER.qf] = data.qf;
            dr[(int)HEADER.HMAX] = data.HMAX;
            dr[(int)HEADER.qp] = data.qp;
            dr[(int)HEADER.edcm] = data.edcm;
            dr[(int)HEADER.yedc] = data.yedc;
            dr[(int)HEADER.yed] = data.yed;
            dr[(int)HEADER.rk] = data.rk;
            dr[(int)HEADER.q1] = data.q1;
            dr[(int)HEADER.q2] = data.q2;
            dr[(int)HEADER.q4] = data.q4;
            dr[(int)HEADER.s1] = data.s1;
            dr[(int)HEADER.c1] = data.c1;
            dr[(int)HEADER.qus] = data.qus;
            dr[(int)HEADER.WKF] = data.WKF;
            dr[(int)HEADER.Kx] = data.Kx;
            dr[(int)HEADER.Ky] = data.Ky;
            dr[(int)HEADER.IAABB] = data.IAABB;
            dr[(int)HEADER.FAABB] = data.FAABB;
            dr[(int)HEADER.AA] = data.AA;
            dr[(int)HEADER.BB] = data.BB;
            dr[(int)HEADER.PRO] = data.PRO;
            dr[(int)HEADER.PRY] = data.PRY;
            dr[(int)HEADER.WIDTH] = data.WIDTH;
            dr[(int)HEADER.L] = data.L;
            dr[(int)HEADER.LR] = data.LR;
            dr[(int)HEADER.Joints] = data.joints;
            dr[(int)HEADER.IUST] = data.IUST;
            dr[(int)HEADER.IRYL] = data.IRYL;
            dr[(int)HEADER.alphae] = data.alphae;
            dr[(int)HEADER.betae] = data.betae;
            dr[(int)HEADER.IDLSW] = data.IDLSW;
            dr[(int)HEADER.ITEMRD] = data.ITEMRD;
            dr[(int)HEADER.STOL] = data.STOL;
            dr[(int)HEADER.hmaxL] = data.hmaxL;
            dr[(int)HEADER.rkpp] = data.rkpp;
            dr[(int)HEADER.plk] = data.plk;
            dr[(int)HEADER.ry] = data.ry;
            dr[(int)HEADER.rmtmp] = data.rmtmp;
            dr[(int)HEADER.I865SW] = data.I865SW;
        }

        /// <summary>
        /// Reads grid row rowIndex back into ctglass, one field at a time from header 1 (NAME) to
        /// header 50 (I865SW), each from grid column header + 1. It leaves ID alone, so callers set
        /// it. It returns false at the first DBNull cell, after CheckNull has shown a message
        /// naming the column. It also returns false, with no message, at the first text that fails
        /// to parse. Fields read before a failure stay written into ctglass.
        /// </summary>
        private bool GetDataValue(int rowIndex, ref CTGLASS ctglass)
        {
            // nIndex is the header index and the grid column is always nIndex + 1, so nIndex 1
            // reads grid column 2.
            int nIndex = 1;
            object value = GridManager.GetDataValue(rowIndex, nIndex + 1);
            // For NAME only DBNull fails; empty text passes, because a string column holds it as
            // text rather than DBNull.
            if (!this.CheckNull(value, _aHeader[nIndex])) return false;
            ctglass.Name = value.ToString();

            nIndex = 2;
            value = GridManager.GetDataValue(rowIndex, nIndex + 1);
            if (!this.CheckNull(value, _aHeader[nIndex])) return false;
            // TryParse uses the current culture, so text such as 1.5 parses only where the decimal
            // separator matches; a failure returns false silently, unlike an empty cell.
            if (!double.TryParse(value.ToString(), out ctglass.v)) return false;

            nIndex = 3;
            value = GridManager.GetDataValue(rowIndex, nIndex + 1);
            if (!this.CheckNull(value, _aHeader[nIndex])) return false;
            if (!double.TryParse(value.ToString(), out ctglass.y)) return false;

            nIndex = 4;
            value = GridManager.GetDataValue(rowIndex, nIndex + 1);
            if (!this.CheckNull(value, _aHeader[nIndex])) return false;
            if (!double.TryParse(value.ToString(), out ctglass.pa)) return false;

            nIndex = 5;
            value = GridManager.GetDataValue(rowIndex, nIndex + 1);
            if (!this.CheckNull(value, _aHeader[nIndex])) return false;
            if (!double.TryParse(value.ToString(), out ctglass.Gma)) return false;

            nIndex = 6;
            value = GridManager.GetDataValue(rowIndex, nIndex + 1);
            if (!this.CheckNull(value, _aHeader[nIndex])) return false;
            if (!double.TryParse(value.ToString(), out ctglass.KLa)) return false;

            nIndex = 7;
            value = GridManager.GetDataValue(rowIndex, nIndex + 1);
            if (!this.CheckNull(value, _aHeader[nIndex])) return false;
            if (!double.TryParse(value.ToString(), out ctglass.KUa)) return false;

            nIndex = 8;
            value = GridManager.GetDataValue(rowIndex, nIndex + 1);
            if (!this.CheckNull(value, _aHeader[nIndex])) return false;
            if (!double.TryParse(value.ToString(), out ctglass.mg)) return false;

            nIndex = 9;
            value = GridManager.GetDataValue(rowIndex, nIndex + 1);
            if (!this.CheckNull(value, _aHeader[nIndex])) return false;
            if (!double.TryParse(value.ToString(), out ctglass.nk)) return false;

            nIndex = 10;
            value = GridManager.GetDataValue(rowIndex, nIndex + 1);
            if (!this.CheckNull(value, _aHeader[nIndex])) return false;
            if (!double.TryParse(value.ToString(), out ctglass.n)) return false;

            nIndex = 11;
            value = GridManager.GetDataValue(rowIndex, nIndex + 1);
            if (!this.CheckNull(value, _aHeader[nIndex])) return false;
            if (!double.TryParse(value.ToString(), out ctglass.c)) return false;

            nIndex = 12;
            value = GridManager.GetDataValue(rowIndex, nIndex + 1);
            if (!this.CheckNull(value, _aHeader[nIndex])) return false;
            if (!double.TryParse(value.ToString(), out ctglass.qf)) return false;

            nIndex = 13;
            value = GridManager.GetDataValue(rowIndex, nIndex + 1);
            if (!this.CheckNull(value, _aHeader[nIndex])) return false;
            if (!double.TryParse(value.ToString(), out ctglass.HMAX)) return false;

            nIndex = 14;
            value = GridManager.GetDataValue(rowIndex, nIndex + 1);
            if (!this.CheckNull(value, _aHeader[nIndex])) return false;
            if (!double.TryParse(value.ToString(), out ctglass.qp)) return false;

            // edcm is the first column whose DataTable column allows DBNull, but this read still
            // demands a value, so an empty edcm cell or any later empty cell stops the read.
            nIndex = 15;
            value = GridManager.GetDataValue(rowIndex, nIndex + 1);
            if (!this.CheckNull(value, _aHeader[nIndex])) return false;
            if (!double.TryParse(value.ToString(), out ctglass.edcm)) return false;

            // YEDC
            nIndex = 16;
            value = GridManager.GetDataValue(rowIndex, nIndex + 1);
            if (!this.CheckNull(value, _aHeader[nIndex])) return false;
            if (!double.TryParse(value.ToString(), out ctglass.yedc)) return false;

            // YED
            nIndex = 17;
            value = GridManager.GetDataValue(rowIndex, nIndex + 1);
            if (!this.CheckNull(value, _aHeader[nIndex])) return false;
            if (!double.TryParse(value.ToString(), out ctglass.yed)) return false;

            // RK
            nIndex = 18;
            value = GridManager.GetDataValue(rowIndex, nIndex + 1);
            if (!this.CheckNull(value, _aHeader[nIndex])) return false;
            if (!double.TryParse(value.ToString(), out ctglass.rk)) return false;

            // Q1
            nIndex = 19;
            value = GridManager.GetDataValue(rowIndex, nIndex + 1);
            if (!this.CheckNull(value, _aHeader[nIndex])) return false;
            if (!double.TryParse(value.ToString(), out ctglass.q1)) return false;

            // Q2
            nIndex = 20;
            value = GridManager.GetDataValue(rowIndex, nIndex + 1);
            if (!this.CheckNull(value, _aHeader[nIndex])) return false;
            if (!double.TryParse(value.ToString(), out ctglass.q2)) return false;

            // Q4
            nIndex = 21;
            value = GridManager.GetDataValue(rowIndex, nIndex + 1);
            if (!this.CheckNull(value, _aHeader[nIndex])) return false;
            if (!double.TryParse(value.ToString(), out ctglass.q4)) return false;

            // S1
            nIndex = 22;
            value = GridManager.GetDataValue(rowIndex, nIndex + 1);
            if (!this.CheckNull(value, _aHeader[nIndex])) return false;
            if (!double.TryParse(value.ToString(), out ctglass.s1)) return false;

            // C1
            nIndex = 23;
            value = GridManager.GetDataValue(rowIndex, nIndex + 1);
            if (!this.CheckNull(value, _aHeader[nIndex])) return false;
            if (!double.TryParse(value.ToString(), out ctglass.c1)) return false;

            // Q_Us
            nIndex = 24;
            value = GridManager.GetDataValue(rowIndex, nIndex + 1);
            if (!this.CheckNull(value, _aHeader[nIndex])) return false;
            if (!double.TryParse(value.ToString(), out ctglass.qus)) return false;

            nIndex = 25;
            value = GridManager.GetDataValue(rowIndex, nIndex + 1);
            if (!this.CheckNull(value, _aHeader[nIndex])) return false;
            if (!double.TryParse(value.ToString(), out ctglass.WKF)) return false;

            // Kx
            nIndex = 26;
            value = GridManager.GetDataValue(rowIndex, nIndex + 1);
            if (!this.CheckNull(value, _aHeader[nIndex])) return false;
            if (!double.TryParse(value.ToString(), out ctglass.Kx)) return false;

            // Ky
            nIndex = 27;
            value = GridManager.GetDataValue(rowIndex, nIndex + 1);
            if (!this.CheckNull(value, _aHeader[nIndex])) return false;
            if (!double.TryParse(value.ToString(), out ctglass.Ky)) return false;

            // AABB_Method
            nIndex = 28;
            // IAABB is parsed as int, so text such as 1.0 fails int.TryParse and stops the read.
            value = GridManager.GetDataValue(rowIndex, nIndex + 1);
            if (!this.CheckNull(value, _aHeader[nIndex])) return false;
            if (!int.TryParse(value.ToString(), out ctglass.IAABB)) return false;

            nIndex = 29;
            value = GridManager.GetDataValue(rowIndex, nIndex + 1);
            if (!this.CheckNull(value, _aHeader[nIndex])) return false;
            if (!double.TryParse(value.ToString(), out ctglass.FAABB)) return false;

            // AABB A
            nIndex = 30;
            value = GridManager.GetDataValue(rowIndex, nIndex + 1);
            if (!this.CheckNull(value, _aHeader[nIndex])) return false;
            if (!double.TryParse(value.ToString(), out ctglass.AA)) return false;

            // AABB B
            nIndex = 31;
            value = GridManager.GetDataValue(rowIndex, nIndex + 1);
            if (!this.CheckNull(value, _aHeader[nIndex])) return false;
            if (!double.TryParse(value.ToString(), out ctglass.BB)) return false;

            // Pro
            nIndex = 32;
            value = GridManager.GetDataValue(rowIndex, nIndex + 1);
            if (!this.CheckNull(value, _aHeader[nIndex])) return false;
            if (!double.TryParse(value.ToString(), out ctglass.PRO)) return false;

            // Pry
            nIndex = 33;
            value = GridManager.GetDataValue(rowIndex, nIndex + 1);
            if (!this.CheckNull(value, _aHeader[nIndex])) return false;
            if (!double.TryParse(value.ToString(), out ctglass.PRY)) return false;

            // Width
            nIndex = 34;
            value = GridManager.GetDataValue(rowIndex, nIndex + 1);
            if (!this.CheckNull(value, _aHeader[nIndex])) return false;
            if (!double.TryParse(value.ToString(), out ctglass.WIDTH)) return false;

            nIndex = 35;
            value = GridManager.GetDataValue(rowIndex, nIndex + 1);
            if (!this.CheckNull(value, _aHeader[nIndex])) return false;
            if (!int.TryParse(value.ToString(), out ctglass.L)) return false;

            nIndex = 36;
            value = GridManager.GetDataValue(rowIndex, nIndex + 1);
            if (!this.CheckNull(value, _aHeader[nIndex])) return false;
            if (!int.TryParse(value.ToString(), out ctglass.LR)) return false;

            // joints
            nIndex = 37;
            value = GridManager.GetDataValue(rowIndex, nIndex + 1);
            if (!this.CheckNull(value, _aHeader[nIndex])) return false;
            if (!int.TryParse(value.ToString(), out ctglass.joints)) return false;

            // IUST
            nIndex = 38;
            // IUST is the only field here parsed as uint, so negative text such as -1 stops the
            // read.
            value = GridManager.GetDataValue(rowIndex, nIndex + 1);
            if (!this.CheckNull(value, _aHeader[nIndex])) return false;
            if (!uint.TryParse(value.ToString(), out ctglass.IUST)) return false;

            // IRYL
            nIndex = 39;
            value = GridManager.GetDataValue(rowIndex, nIndex + 1);
            if (!this.CheckNull(value, _aHeader[nIndex])) return false;
            if (!int.TryParse(value.ToString(), out ctglass.IRYL)) return false;

            // alphae
            nIndex = 40;
            value = GridManager.GetDataValue(rowIndex, nIndex + 1);
            if (!this.CheckNull(value, _aHeader[nIndex])) return false;
            if (!double.TryParse(value.ToString(), out ctglass.alphae)) return false;

            // betae
            nIndex = 41;
            value = GridManager.GetDataValue(rowIndex, nIndex + 1);
            if (!this.CheckNull(value, _aHeader[nIndex])) return false;
            if (!double.TryParse(value.ToString(), out ctglass.betae)) return false;

            // IDLSW
            nIndex = 42;
            value = GridManager.GetDataValue(rowIndex, nIndex + 1);
            if (!this.CheckNull(value, _aHeader[nIndex])) return false;
            if (!int.TryParse(value.ToString(), out ctglass.IDLSW)) return false;

            // ITEMRD
            nIndex = 43;
            value = GridManager.GetDataValue(rowIndex, nIndex + 1);
            if (!this.CheckNull(value, _aHeader[nIndex])) return false;
            if (!int.TryParse(value.ToString(), out ctglass.ITEMRD)) return false;

            // STOL
            nIndex = 44;
            value = GridManager.GetDataValue(rowIndex, nIndex + 1);
            if (!this.CheckNull(value, _aHeader[nIndex])) return false;
            if (!double.TryParse(value.ToString(), out ctglass.STOL)) return false;

            // hmaxL
            nIndex = 45;
            value = GridManager.GetDataValue(rowIndex, nIndex + 1);
            if (!this.CheckNull(value, _aHeader[nIndex])) return false;
            if (!double.TryParse(value.ToString(), out ctglass.hmaxL)) return false;

            // rkpp
            nIndex = 46;
            value = GridManager.GetDataValue(rowIndex, nIndex + 1);
            if (!this.CheckNull(value, _aHeader[nIndex])) return false;
            if (!double.TryParse(value.ToString(), out ctglass.rkpp)) return false;

            // plk
            nIndex = 47;
            value = GridManager.GetDataValue(rowIndex, nIndex + 1);
            if (!this.CheckNull(value, _aHeader[nIndex])) return false;
            if (!double.TryParse(value.ToString(), out ctglass.plk)) return false;

            // ry
            nIndex = 48;
            value = GridManager.GetDataValue(rowIndex, nIndex + 1);
            if (!this.CheckNull(value, _aHeader[nIndex])) return false;
            if (!double.TryParse(value.ToString(), out ctglass.ry)) return false;

            // rmtmp
            nIndex = 49;
            value = GridManager.GetDataValue(rowIndex, nIndex + 1);
            if (!this.CheckNull(value, _aHeader[nIndex])) return false;
            if (!double.TryParse(value.ToString(), out ctglass.rmtmp)) return false;

            // I865SW
            nIndex = 50;
            value = GridManager.GetDataValue(rowIndex, nIndex + 1);
            if (!this.CheckNull(value, _aHeader[nIndex])) return false;
            if (!int.TryParse(value.ToString(), out ctglass.I865SW)) return false;

            // Reached only when all fifty fields were present and parsed.
            return true;
        }

        /// <summary>
        /// Returns false and shows a message box naming strCol when data is DBNull, which is what
        /// an empty cell of a typed column holds. The message text is the localized format with the
        /// column name filled in, and the product name is the caption. Any other value, including
        /// empty text, passes.
        /// </summary>
        private bool CheckNull(object data, string strCol)
        {
            if (DBNull.Value.Equals(data))
            {
                MessageBox.Show(string.Format(TM._LS("IDS_ERROR_EMPTY_"), strCol), DBAdapter.GetProductName());
                return false;
            }
            return true;
        }

        //////////////////////////////////////////////////////////////////////////
        // User define event
        private void OnValidateError(GridValidateErrorInfo errorInfo)
        {
            // Hands the grid's validation error to the shared PreGridMsg instance together with
            // this panel's grid manager.
            PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, this.GridManager);
        }

        /// <summary>
        /// Called for each cell as it is drawn. It greys and disables cells whose value has no
        /// effect given another cell in the same row, and skips row 0, the header.
        /// </summary>
        private void OnPrepareViewStyleInfo(GridPrepareViewStyleInfoEventArgs e)
        {
            if ((e).RowIndex == 0) return;
            if ((e).RowIndex < 0 || (e).RowIndex >= GridManager.GetRowCount()) return;

            // Cell 편집 가능여부
            int nColType = 39;
            // Two kinds of index are mixed here. nColType (39) and nEdgeRM (28) index _aHeader and
            // name IRYL and IAABB. The others are grid column indexes compared with e.ColIndex, so
            // 30, 31 and 32 are FAABB, AA and BB, and 41 and 42 are alphae and betae.
            int nColAlphae = 41;
            int nColInterpol = 42;
            int nEdgeRM = 28;
            int nEdgeStress = 30;
            int nEdgeX = 31;
            int nEdgeY = 32;
            // Both controlling values are read by header name from the row being drawn, so the
            // styling follows every edit to that row.
            string strType = GridManager.GetCellText((e).RowIndex, _aHeader[nColType]);
            string strEdge = GridManager.GetCellText((e).RowIndex, _aHeader[nEdgeRM]);
            // Runs only when the IAABB cell has text and the cell being drawn is FAABB, AA or BB.
            // Convert.ToUInt32 expects non-negative integer text there.
            if (strEdge != string.Empty && ((e).ColIndex == nEdgeStress || (e).ColIndex == nEdgeX || (e).ColIndex == nEdgeY))
            {
                uint nEdge = System.Convert.ToUInt32(strEdge);
                bool bBool = false;
                // IAABB 0 sets bBool, which disables FAABB and enables AA and BB. Any other value,
                // such as 1, enables FAABB and disables AA and BB.
                if (nEdge == 0)
                    bBool = true;
                else
                    bBool = false;

                if ((e).ColIndex == nEdgeStress)
                {
                    e.Style.Enabled = !(bBool);
                    // A disabled cell gets a WhiteSmoke background and White text, so its value is
                    // hidden from view. The data stays in the row and is still read and written by
                    // the record callbacks.
                    e.Style.BackColor = (bBool == false) ? Color.White : Color.WhiteSmoke;
                    e.Style.TextColor = (bBool == false) ? Color.Black : Color.White;
                }
                else
                {
                    e.Style.Enabled = bBool;
                    e.Style.BackColor = (bBool == true) ? Color.White : Color.WhiteSmoke;
                    e.Style.TextColor = (bBool == true) ? Color.Black : Color.White;
                }
            }

            // IRYL 0 disables alphae and betae, and any other value, such as 2, enables them. An
            // empty IRYL cell leaves their style as it is.
            if (strType != string.Empty && ((e).ColIndex == nColAlphae || (e).ColIndex == nColInterpol))
            {
                uint nType = System.Convert.ToUInt32(strType);
                bool bBool = false;
                if (nType == 0)
                    bBool = false;
                else
                    bBool = true;

                if ((e).ColIndex == nColAlphae || (e).ColIndex == nColInterpol)
                {
                    e.Style.Enabled = bBool;
                    e.Style.BackColor = (bBool == true) ? Color.White : Color.WhiteSmoke;
                    e.Style.TextColor = (bBool == true) ? Color.Black : Color.White;
                }
            }
        }

        /// <summary>
        /// Called for a new grid row. It starts from the default record, fills it from the row,
        /// takes a new key, writes the base and model records, then puts the key in the ID cell. It
        /// returns false before writing anything if a cell is empty or unparsable, there is no
        /// connection, or the add fails, and in that case the ID cell keeps its old value.
        /// </summary>
        private bool OnInsertRecord(int rowIndex)
        {
            CTGLASS ctglass_new = _data.GetDefault_CTGLASS();

            if (!this.GetDataValue(rowIndex, ref ctglass_new)) return false;

            //////////////////////////////////////////////////////////////////
            if (!DBAdapter.GetDocPoint().isConnectDB()) return false;
            // The key is requested only after the row has been read and the connection checked, so
            // no key is taken for a row that fails validation.
            ctglass_new.ID = DBAdapter.GetDocPoint().attrAdapter.GetGMatNewKey();

            gdbAdapter.T_GMAT_BASE_CS base_ = new gdbAdapter.T_GMAT_BASE_CS();
            gdbAdapter.T_GMAT_MODEL_FLIP_CTGLASS_CS data_ = new gdbAdapter.T_GMAT_MODEL_FLIP_CTGLASS_CS();
            // Splits the record into the base part and the model part that the adapter stores
            // together under ctglass_new.ID.
            _data.ConvertData_CTGLASS(ctglass_new, ref base_, ref data_);

            if (!DBAdapter.GetDocPoint().attrAdapter.AddGmatFlipCtGlass(ctglass_new.ID, base_, data_)) return false;

            int nIndex = 0;
            // Writes the key into header 0, the ID cell, so later edits and deletes of this row
            // find its record; until now the row held ID 0.
            GridManager.SetDataValue(rowIndex, _aHeader[nIndex], ctglass_new.ID);
            
            GridManager.EndUpdate();
            return true;
        }

        /// <summary>
        /// Called after a row edit. It reads the ID cell, rereads all fields, and rewrites both
        /// records, passing ctglass.ID as both the old and the new key. The ID cell alone decides
        /// which stored record changes.
        /// </summary>
        private bool OnModifyRecord(int rowIndex, object DBKeyPrevious)
        {
            CTGLASS ctglass = _data.GetDefault_CTGLASS();

            int nIndex = 0;
            // Header 0 is grid column 1, the read-only ID cell.
            object value = GridManager.GetDataValue(rowIndex, nIndex + 1);
            if (!this.CheckNull(value, _aHeader[nIndex])) return false;
            if (!uint.TryParse(value.ToString(), out ctglass.ID)) return false;
            // ID 0 means the row has no stored record yet, so there is nothing to modify and the
            // edit is refused.
            if (ctglass.ID == 0) return false;

            if (!this.GetDataValue(rowIndex, ref ctglass)) return false;

            //////////////////////////////////////////////////////////////////
            if (!DBAdapter.GetDocPoint().isConnectDB()) return false;

            gdbAdapter.T_GMAT_BASE_CS base_ = new gdbAdapter.T_GMAT_BASE_CS();
            // Loads the stored base record first. Its color is not a grid column, so it is saved
            // here and put back after ConvertData_CTGLASS rebuilds base_, which keeps the stored
            // color.
            if (!DBAdapter.GetDocPoint().attrAdapter.GetGmatBase(ctglass.ID, base_)) return false;
            uint nColor = base_.crColor;

            gdbAdapter.T_GMAT_MODEL_FLIP_CTGLASS_CS data_ = new gdbAdapter.T_GMAT_MODEL_FLIP_CTGLASS_CS();
            _data.ConvertData_CTGLASS(ctglass, ref base_, ref data_);
            base_.crColor = nColor;

            // Runs only after every cell was read and the stored base was found, so a failed read
            // leaves the database record untouched.
            if (!DBAdapter.GetDocPoint().attrAdapter.ModifyGmatFlipCtGlass(ctglass.ID, ctglass.ID, base_, data_)) return false;

            return true;
        }

        /// <summary>
        /// Deletes grid rows top to bottom inclusive from the database, reading each ID from grid
        /// column 1. It stops with false at the first empty or unparsable ID or failed database
        /// delete, and rows handled before that stay deleted. A row whose ID is 0 was never stored,
        /// so it has nothing to delete from the database and is skipped.
        /// </summary>
        private bool OnDeleteRecord(int top, int bottom)
        {
            // The connection is checked before any row, so nothing is deleted when there is no
            // connection.
            if (!DBAdapter.GetDocPoint().isConnectDB()) return false;

            uint nID = 0;
            for (int i = top; i <= bottom; i++)
            {
                object objID = GridManager.GetDataValue(i, 1);
                if (DBNull.Value.Equals(objID)) return false;
                if (!uint.TryParse(objID.ToString(), out nID)) return false;
                if (nID == 0)
                {
                    // For example, with top 3 and bottom 5 and row 4 holding ID 0, rows 3 and 5
                    // are deleted in the database and row 4 is skipped.
                    continue;
                }
                else
                {
                    if (!DBAdapter.GetDocPoint().attrAdapter.DelGmat(nID)) return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Handles a clipboard block dt pasted at grid rowIndex and colIndex. With the add-new row
        /// active it creates one new record per pasted row; otherwise it overwrites existing rows
        /// starting at rowIndex. In both branches every pasted cell is checked and parsed before
        /// the database write, so a bad cell stops the paste with nothing written.
        /// </summary>
        private bool OnPasteClipboard(int rowIndex, int colIndex, DataTable dt)
        {
            if (!DBAdapter.GetDocPoint().isConnectDB()) return false;

            List<CTGLASS> listdata = new List<CTGLASS>();
            List<UInt32> listKey = new List<UInt32>();

            Object item;
            int nRow = dt.Rows.Count;
            int nCol = dt.Columns.Count;
            if (GridManager.IsAddNew())
            {
                // Fewer than 13 pasted columns is refused. Pasted column 0 maps to header 1
                // (NAME), so 13 columns reach exactly to HMAX (header 13), and the block never
                // holds ID.
                if (nCol < 13) return false;

                for (int i = 0; i < nRow; i++)
                {
                    // Fields the block does not reach keep the values from GetDefault_CTGLASS;
                    // with 13 columns, everything from qp on is a default.
                    CTGLASS ctglass = _data.GetDefault_CTGLASS();
                    
                    // Columns are taken from last to first. Each column sets a different field, so
                    // the order changes only which bad cell is met first.
                    for (int n = nCol - 1; n > -1; n--)
                    {
                        // Pasted column n goes to header n + 1. A block wider than 50 columns
                        // reaches header 51 and above, which matches no case and is ignored.
                        int nHeader = n + 1;
                        item = dt.Rows[i][n];
                        HEADER enumcol = (HEADER)nHeader;
                        switch (enumcol)
                        {
                            case HEADER.NAME:
                                // An empty name refuses the whole paste, matching the NAME column,
                                // which does not allow DBNull.
                                if (item.ToString() == "") return false;
                                ctglass.Name = item.ToString();
                                break;
                            case HEADER.v:
                                if (!double.TryParse(item.ToString(), out ctglass.v)) return false;
                                break;
                            case HEADER.y:
                                if (!double.TryParse(item.ToString(), out ctglass.y)) return false;
                                break;
                            case HEADER.pa:
                                if (!double.TryParse(item.ToString(), out ctglass.pa)) return false;
                                break;
                            case HEADER.Gma:
                                if (!double.TryParse(item.ToString(), out ctglass.Gma)) return false;
                                break;
                            case HEADER.KLa:
                                if (!double.TryParse(item.ToString(), out ctglass.KLa)) return false;
                                break;
                            case HEADER.KUa:
                                if (!double.TryParse(item.ToString(), out ctglass.KUa)) return false;
                                break;
                            case HEADER.mg:
                                if (!double.TryParse(item.ToString(), out ctglass.mg)) return false;
                                break;
                            case HEADER.nk:
                                if (!double.TryParse(item.ToString(), out ctglass.nk)) return false;
                                break;
                            case HEADER.n:
                                if (!double.TryParse(item.ToString(), out ctglass.n)) return false;
                                break;
                            case HEADER.c:
                                if (!double.TryParse(item.ToString(), out ctglass.c)) return false;
                                break;
                            case HEADER.qf:
                                if (!double.TryParse(item.ToString(), out ctglass.qf)) return false;
                                break;
                            case HEADER.HMAX:
                                if (!double.TryParse(item.ToString(), out ctglass.HMAX)) return false;
                                break;
                            case HEADER.qp:
                                if (!double.TryParse(item.ToString(), out ctglass.qp)) return false;
                                break;
                            case HEADER.edcm:
                                if (!double.TryParse(item.ToString(), out ctglass.edcm)) return false;
                                break;
                            case HEADER.yedc:
                                if (!double.TryParse(item.ToString(), out ctglass.yedc)) return false;
                                break;
                            case HEADER.yed:
                                if (!double.TryParse(item.ToString(), out ctglass.yed)) return false;
                                break;
                            case HEADER.rk:
                                if (!double.TryParse(item.ToString(), out ctglass.rk)) return false;
                                break;
                            case HEADER.q1:
                                if (!double.TryParse(item.ToString(), out ctglass.q1)) return false;
                                break;
                            case HEADER.q2:
                                if (!double.TryParse(item.ToString(), out ctglass.q2)) return false;
                                break;
                            case HEADER.q4:
                                if (!double.TryParse(item.ToString(), out ctglass.q4)) return false;
                                break;
                            case HEADER.s1:
                                if (!double.TryParse(item.ToString(), out ctglass.s1)) return false;
                                break;
                            case HEADER.c1:
                                if (!double.TryParse(item.ToString(), out ctglass.c1)) return false;
                                break;
                            case HEADER.qus:
                                if (!double.TryParse(item.ToString(), out ctglass.qus)) return false;
                                break;
                            case HEADER.WKF:
                                if (!double.TryParse(item.ToString(), out ctglass.WKF)) return false;
                                break;
                            case HEADER.Kx:
                                if (!double.TryParse(item.ToString(), out ctglass.Kx)) return false;
                                break;
                            case HEADER.Ky:
                                if (!double.TryParse(item.ToString(), out ctglass.Ky)) return false;
                                break;
                            case HEADER.IAABB:
                                if (!int.TryParse(item.ToString(), out ctglass.IAABB)) return false;
                                break;
                            case HEADER.FAABB:
                                if (!double.TryParse(item.ToString(), out ctglass.FAABB)) return false;
                                break;
                            case HEADER.AA:
                                if (!double.TryParse(item.ToString(), out ctglass.AA)) return false;
                                break;
                            case HEADER.BB:
                                if (!double.TryParse(item.ToString(), out ctglass.BB)) return false;
                                break;
                            case HEADER.PRO:
                                if (!double.TryParse(item.ToString(), out ctglass.PRO)) return false;
                                break;
                            case HEADER.PRY:
                                if (!double.TryParse(item.ToString(), out ctglass.PRY)) return false;
                                break;
                            case HEADER.WIDTH:
                                if (!double.TryParse(item.ToString(), out ctglass.WIDTH)) return false;
                                break;
                            case HEADER.L:
                                if (!int.TryParse(item.ToString(), out ctglass.L)) return false;
                                break;
                            case HEADER.LR:
                                if (!int.TryParse(item.ToString(), out ctglass.LR)) return false;
                                break;
                            case HEADER.Joints:
                                if (!int.TryParse(item.ToString(), out ctglass.joints)) return false;
                                break;
                            case HEADER.IUST:
                                if (!uint.TryParse(item.ToString(), out ctglass.IUST)) return false;
                                break;
                            case HEADER.IRYL:
                                if (!int.TryParse(item.ToString(), out ctglass.IRYL)) return false;
                                break;
                            case HEADER.alphae:
                                if (!double.TryParse(item.ToString(), out ctglass.alphae)) return false;
                                break;
                            case HEADER.betae:
                                if (!double.TryParse(item.ToString(), out ctglass.betae)) return false;
                                break;
                            case HEADER.IDLSW:
                                if (!int.TryParse(item.ToString(), out ctglass.IDLSW)) return false;
                                break;
                            case HEADER.ITEMRD:
                                if (!int.TryParse(item.ToString(), out ctglass.ITEMRD)) return false;
                                break;
                            case HEADER.STOL:
                                if (!double.TryParse(item.ToString(), out ctglass.STOL)) return false;
                                break;
                            case HEADER.hmaxL:
                                if (!double.TryParse(item.ToString(), out ctglass.hmaxL)) return false;
                                break;
                            case HEADER.rkpp:
                                if (!double.TryParse(item.ToString(), out ctglass.rkpp)) return false;
                                break;
                            case HEADER.plk:
                                if (!double.TryParse(item.ToString(), out ctglass.plk)) return false;
                                break;
                            case HEADER.ry:
                                if (!double.TryParse(item.ToString(), out ctglass.ry)) return false;
                                break;
                            case HEADER.rmtmp:
                                if (!double.TryParse(item.ToString(), out ctglass.rmtmp)) return false;
                                break;
                            case HEADER.I865SW:
                                if (!int.TryParse(item.ToString(), out ctglass.I865SW)) return false;
                                break;
                        }
                    }
                    listdata.Add(ctglass);

                    // Keys are the value from GetGMatLargeKey plus the row number counted from 1.
                    // If it returns 120 for a three-row paste, the keys are 121, 122 and 123.
                    // listKey keeps the same order as listdata.
                    UInt32 key = DBAdapter.GetDocPoint().attrAdapter.GetGMatLargeKey() + (uint)(i+1);
                    listKey.Add(key);
                }

                List<gdbAdapter.T_GMAT_BASE_CS> list_base = new List<gdbAdapter.T_GMAT_BASE_CS>();
                List<gdbAdapter.T_GMAT_MODEL_FLIP_CTGLASS_CS> list_data = new List<gdbAdapter.T_GMAT_MODEL_FLIP_CTGLASS_CS>();
                _data.ConvertData_CTGLASS(listdata, ref list_base, ref list_data);

                // All new records go to the database in one call, before any grid row is added.
                if (!DBAdapter.GetDocPoint().attrAdapter.AddGmatFlipCtGlass(listKey, list_base, list_data)) return false;

                DataRow newRow = null;
                GridManager.BeginUpdate();
                for (int i = 0; i < list_data.Count; i++)
                {
                    // Each new grid row gets every field from the parsed record through
                    // SetGridData, then its key in column 0, which replaces the ID copied from the
                    // record.
                    newRow = GridManager.GetNewRow();
                    this.SetGridData(ref newRow, listdata[i]);
                    newRow[0] = listKey[i];
                    // If a grid insert fails, EndUpdate still runs before returning, so the grid
                    // does not stay in update mode.
                    if (!GridManager.InsertRecord(newRow))
                    {
                        GridManager.EndUpdate();
                        return false;
                    }
                }
                GridManager.EndUpdate();

                GridManager.Refresh();
            }
            else
            {
                listdata.Clear();
                listKey.Clear();
                List<UInt32> listColor = new List<UInt32>();
                for (int i = 0; i < nRow; i++)
                {
                    // Pasted row i lands on grid row rowIndex + i. Each target row must already
                    // hold a stored ID in grid column 1 and a full set of valid cells.
                    int nRowIndex = rowIndex + i;
                    CTGLASS ctglass = _data.GetDefault_CTGLASS();
                    int nIndex = 0;
                    object value = GridManager.GetDataValue(nRowIndex, nIndex + 1);
                    if (!this.CheckNull(value, _aHeader[nIndex])) return false;
                    if (!uint.TryParse(value.ToString(), out ctglass.ID)) return false;
                    listKey.Add(ctglass.ID);

                    // get modify original value
                    if (!this.GetDataValue(nRowIndex, ref ctglass)) return false;
                    // The row's current values form the base that the pasted cells are laid over,
                    // so columns outside the block keep their values.
                    listdata.Add(ctglass);

                    gdbAdapter.T_GMAT_BASE_CS base_ = new gdbAdapter.T_GMAT_BASE_CS();
                    // Each row's stored color is fetched here, before anything is written, and put
                    // back after conversion.
                    if (!DBAdapter.GetDocPoint().attrAdapter.GetGmatBase(ctglass.ID, base_)) return false;
                    listColor.Add(base_.crColor);
                }

                for (int i = 0; i < nRow; i++)
                {
                    CTGLASS ctglass = listdata[i];
                    
                    for (int n = nCol-1; n > -1; n--)
                    {
                        item = dt.Rows[i][n];
                        // Pasted column n maps to header colIndex - 1 + n, the reverse of the rule
                        // grid column = header + 1. A block of two columns pasted at grid column 3
                        // (v) sets v and y. Header 0 (ID) matches no case, so a block that covers
                        // the ID column does not change the record's ID.
                        int nHeader = colIndex - 1 + n;
                        HEADER enumcol = (HEADER)nHeader;
                        switch (enumcol)
                        {
                            case HEADER.NAME:
                                if (item.ToString() == "") return false;
                                ctglass.Name = item.ToString();
                                break;
                            case HEADER.v:
                                if (!double.TryParse(item.ToString(), out ctglass.v)) return false;
                                break;
                            case HEADER.y:
                                if (!double.TryParse(item.ToString(), out ctglass.y)) return false;
                                break;
                            case HEADER.pa:
                                if (!double.TryParse(item.ToString(), out ctglass.pa)) return false;
                                break;
                            case HEADER.Gma:
                                if (!double.TryParse(item.ToString(), out ctglass.Gma)) return false;
                                break;
                            case HEADER.KLa:
                                if (!double.TryParse(item.ToString(), out ctglass.KLa)) return false;
                                break;
                            case HEADER.KUa:
                                if (!double.TryParse(item.ToString(), out ctglass.KUa)) return false;
                                break;
                            case HEADER.mg:
                                if (!double.TryParse(item.ToString(), out ctglass.mg)) return false;
                                break;
                            case HEADER.nk:
                                if (!double.TryParse(item.ToString(), out ctglass.nk)) return false;
                                break;
                            case HEADER.n:
                                if (!double.TryParse(item.ToString(), out ctglass.n)) return false;
                                break;
                            case HEADER.c:
                                if (!double.TryParse(item.ToString(), out ctglass.c)) return false;
                                break;
                            case HEADER.qf:
                                if (!double.TryParse(item.ToString(), out ctglass.qf)) return false;
                                break;
                            case HEADER.HMAX:
                                if (!double.TryParse(item.ToString(), out ctglass.HMAX)) return false;
                                break;
                            case HEADER.qp:
                                if (!double.TryParse(item.ToString(), out ctglass.qp)) return false;
                                break;
                            case HEADER.edcm:
                                if (!double.TryParse(item.ToString(), out ctglass.edcm)) return false;
                                break;
                            case HEADER.yedc:
                                if (!double.TryParse(item.ToString(), out ctglass.yedc)) return false;
                                break;
                            case HEADER.yed:
                                if (!double.TryParse(item.ToString(), out ctglass.yed)) return false;
                                break;
                            case HEADER.rk:
                                if (!double.TryParse(item.ToString(), out ctglass.rk)) return false;
                                break;
                            case HEADER.q1:
                                if (!double.TryParse(item.ToString(), out ctglass.q1)) return false;
                                break;
                            case HEADER.q2:
                                if (!double.TryParse(item.ToString(), out ctglass.q2)) return false;
                                break;
                            case HEADER.q4:
                                if (!double.TryParse(item.ToString(), out ctglass.q4)) return false;
                                break;
                            case HEADER.s1:
                                if (!double.TryParse(item.ToString(), out ctglass.s1)) return false;
                                break;
                            case HEADER.c1:
                                if (!double.TryParse(item.ToString(), out ctglass.c1)) return false;
                                break;
                            case HEADER.qus:
                                if (!double.TryParse(item.ToString(), out ctglass.qus)) return false;
                                break;
                            case HEADER.WKF:
                                if (!double.TryParse(item.ToString(), out ctglass.WKF)) return false;
                                break;
                            case HEADER.Kx:
                                if (!double.TryParse(item.ToString(), out ctglass.Kx)) return false;
                                break;
                            case HEADER.Ky:
                                if (!double.TryParse(item.ToString(), out ctglass.Ky)) return false;
                                break;
                            case HEADER.IAABB:
                                if (!int.TryParse(item.ToString(), out ctglass.IAABB)) return false;
                                break;
                            case HEADER.FAABB:
                                if (!double.TryParse(item.ToString(), out ctglass.FAABB)) return false;
                                break;
                            case HEADER.AA:
                                if (!double.TryParse(item.ToString(), out ctglass.AA)) return false;
                                break;
                            case HEADER.BB:
                                if (!double.TryParse(item.ToString(), out ctglass.BB)) return false;
                                break;
                            case HEADER.PRO:
                                if (!double.TryParse(item.ToString(), out ctglass.PRO)) return false;
                                break;
                            case HEADER.PRY:
                                if (!double.TryParse(item.ToString(), out ctglass.PRY)) return false;
                                break;
                            case HEADER.WIDTH:
                                if (!double.TryParse(item.ToString(), out ctglass.WIDTH)) return false;
                                break;
                            case HEADER.L:
                                if (!int.TryParse(item.ToString(), out ctglass.L)) return false;
                                break;
                            case HEADER.LR:
                                if (!int.TryParse(item.ToString(), out ctglass.LR)) return false;
                                break;
                            case HEADER.Joints:
                                if (!int.TryParse(item.ToString(), out ctglass.joints)) return false;
                                break;
                            case HEADER.IUST:
                                if (!uint.TryParse(item.ToString(), out ctglass.IUST)) return false;
                                break;
                            case HEADER.IRYL:
                                if (!int.TryParse(item.ToString(), out ctglass.IRYL)) return false;
                                break;
                            case HEADER.alphae:
                                if (!double.TryParse(item.ToString(), out ctglass.alphae)) return false;
                                break;
                            case HEADER.betae:
                                if (!double.TryParse(item.ToString(), out ctglass.betae)) return false;
                                break;
                            case HEADER.IDLSW:
                                if (!int.TryParse(item.ToString(), out ctglass.IDLSW)) return false;
                                break;
                            case HEADER.ITEMRD:
                                if (!int.TryParse(item.ToString(), out ctglass.ITEMRD)) return false;
                                break;
                            case HEADER.STOL:
                                if (!double.TryParse(item.ToString(), out ctglass.STOL)) return false;
                                break;
                            case HEADER.hmaxL:
                                if (!double.TryParse(item.ToString(), out ctglass.hmaxL)) return false;
                                break;
                            case HEADER.rkpp:
                                if (!double.TryParse(item.ToString(), out ctglass.rkpp)) return false;
                                break;
                            case HEADER.plk:
                                if (!double.TryParse(item.ToString(), out ctglass.plk)) return false;
                                break;
                            case HEADER.ry:
                                if (!double.TryParse(item.ToString(), out ctglass.ry)) return false;
                                break;
                            case HEADER.rmtmp:
                                if (!double.TryParse(item.ToString(), out ctglass.rmtmp)) return false;
                                break;
                            case HEADER.I865SW:
                                if (!int.TryParse(item.ToString(), out ctglass.I865SW)) return false;
                                break;
                        }
                    }
                    listdata[i] = ctglass;
                }

                List<gdbAdapter.T_GMAT_BASE_CS> list_base = new List<gdbAdapter.T_GMAT_BASE_CS>();
                List<gdbAdapter.T_GMAT_MODEL_FLIP_CTGLASS_CS> list_data = new List<gdbAdapter.T_GMAT_MODEL_FLIP_CTGLASS_CS>();
                _data.ConvertData_CTGLASS(listdata, ref list_base, ref list_data);
                // Colors are put back only when the conversion produced one base record per pasted
                // row; otherwise the converted bases keep whatever color ConvertData_CTGLASS gave
                // them.
                if (list_base.Count == listColor.Count)
                {
                    for (int i = 0; i < list_base.Count; i++)
                    {
                        list_base[i].crColor = listColor[i];
                    }
                }

                // listKey is passed as both the old and the new keys, so each record keeps its ID.
                if (!DBAdapter.GetDocPoint().attrAdapter.ModifyGmatFlipCtGlass(listKey, listKey, list_base, list_data)) return false;

                GridManager.BeginUpdate();
                // Unique constraints are locked while the raw cell values are copied in, and
                // unlocked only after EndUpdate.
                GridManager.LockUniqueContraints();
                DataTable dtgrid = GridManager.GetDataTable();

                for (int i = 0; i < nRow; i++)
                {
                    for (int n = 0; n < nCol && colIndex - 1 + n < dtgrid.Columns.Count; n++)
                    {
                        // The DataTable row index is the grid row minus 1 and the column index is
                        // the grid column minus 1, which is the header index, so each pasted cell
                        // goes straight into its matching cell. The database already holds the
                        // parsed values at this point.
                        dtgrid.Rows[rowIndex - 1 + i][colIndex - 1 + n] = dt.Rows[i][n];
                    }
                }
                GridManager.EndUpdate();
                GridManager.UnLockUniqueContraints();
            }

            return true;
        }

        #region InitializeComponent
        /// <summary>
        /// Grid component created in InitializeComponent; the constructor takes its GridManager
        /// from it, so it must exist first.
        /// </summary>
        private MAF.UI.Forms.Grid.MIDASGridPreComponent CtGlassGrid;
        private IContainer components;

        #region ObserverLanguage override
        void ObserverLanguage.LangUpdate()
        {
        }
        #endregion

        /// <summary>
        /// Disposes the designer components when disposing is true, then lets the base UserControl
        /// dispose its child controls, including the grid.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It builds the grid's named base styles, docks the grid to fill the 834
        /// by 354 panel, and adds it as the only child control. InitializeTable later sets its own
        /// column widths and header height through GridManager.
        /// </summary>
        private void InitializeComponent()
        {
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle5 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            this.CtGlassGrid = new MAF.UI.Forms.Grid.MIDASGridPreComponent();
            this.SuspendLayout();
            // 
            // CtGlassGrid
            // 
            this.CtGlassGrid.AutoScroll = true;
            this.CtGlassGrid.AutoSize = true;
            gridBaseStyle1.Name = "Row Header";
            gridBaseStyle1.StyleInfo.BaseStyle = "Header";
            gridBaseStyle1.StyleInfo.CellType = "RowHeaderCell";
            gridBaseStyle1.StyleInfo.Enabled = true;
            gridBaseStyle1.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridBaseStyle2.Name = "MIDAS Header";
            gridBaseStyle2.StyleInfo.AutoSize = true;
            gridBaseStyle2.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Silver);
            gridBaseStyle3.Name = "Column Header";
            gridBaseStyle3.StyleInfo.BaseStyle = "Header";
            gridBaseStyle3.StyleInfo.CellType = "ColumnHeaderCell";
            gridBaseStyle3.StyleInfo.Enabled = false;
            gridBaseStyle3.StyleInfo.Font.Bold = false;
            gridBaseStyle3.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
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
            this.CtGlassGrid.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4,
            gridBaseStyle5});
            this.CtGlassGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.CtGlassGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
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
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.CtGlassGrid.CurrentCellMoving = MAF.UI.Forms.Grid.EN_GRID_CELL_MOVING.RIGHT_DOWN;
            this.CtGlassGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CtGlassGrid.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Enabled;
            this.CtGlassGrid.Location = new System.Drawing.Point(0, 0);
            this.CtGlassGrid.Name = "CtGlassGrid";
            this.CtGlassGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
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
            this.CtGlassGrid.Size = new System.Drawing.Size(834, 354);
            this.CtGlassGrid.TabIndex = 3;
            this.CtGlassGrid.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic;
            // 
            // CtGlassPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.CtGlassGrid);
            this.Name = "CtGlassPanel";
            this.Size = new System.Drawing.Size(834, 354);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
