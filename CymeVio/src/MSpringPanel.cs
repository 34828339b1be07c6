/*
 * Shows the project's multi-spring material records in an editable grid and writes every grid edit
 * back to the database through DBAdapter. The constructor builds a DataTable schema from the
 * header list and per-field defaults held by the shared FPropTableData, then fills one row per
 * stored record. After that the grid manager calls the insert, modify, delete and paste handlers
 * registered here; each reads the row's cells into an MSPRING, converts it into base and
 * multi-spring records and stores them. Column positions come from the HEADER enum, whose value is
 * the DataTable column index, while grid cell calls add one because grid column 0 is the row
 * header. A per-cell style callback greys out the cells that a row's option flags switch off.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using MAF.UI.Forms.Grid;
using Syncfusion.Windows.Forms.Grid;
using gdbAdapter;
using GTS2D_adp;

namespace CymeVio
{
    /// <summary>
    /// A UserControl holding a single grid. It implements ObserverLanguage through the LangUpdate
    /// member near the end of the class.
    /// </summary>
    public class MSpringPanel : UserControl, GTS2D_adp.ObserverLanguage
    {
        #region Gird Header
        /// <summary>
        /// Each value is a column index in the grid's DataTable. The i-th text returned by
        /// GetHeaderList must describe the same field, because SetTableHeader casts the loop index
        /// straight to HEADER. Grid cell reads and the style callback add one to these values for
        /// the row header column, while DataRow indexers use them unchanged. A new field has to be
        /// added here and in SetTabelColumn, SetGridData, GetDataValue and both paste branches.
        /// </summary>
        enum HEADER
        {
            /// <summary>
            /// Database key. A value of 0 marks a row that was never stored, so OnModifyRecord
            /// refuses it and OnDeleteRecord skips it.
            /// </summary>
            ID,			//0
            /// <summary>
            /// The only text column. An empty name cancels a paste but passes CheckNull when the
            /// row is saved.
            /// </summary>
            NAME,		//1
            // Mass
            y,			//2
            qma,		//3
            Gma,		//4
            Kma,		//5
            mg,			//6
            mk,			//7
            // Element data
            v,			//8
            n,			//9
            C,			//10
            qf,			//11
            HMAX,		//12
            qp,			//13
            s1,			//14
            w1,			//15
            p1,			//16
            /// <summary>
            /// Last of the twelve columns, NAME through HMAX, that SetTabelColumn marks as not
            /// allowing DBNull. A paste that creates new records must supply at least these twelve.
            /// </summary>
            p2,			//17
            c1,			//18
            WKF,		//19
            /// <summary>
            /// Option flag read by OnPrepareViewStyleInfo. When it is 0, FAABB is greyed and AA and
            /// BB are editable; any other value reverses that.
            /// </summary>
            IAABB,		//20
            FAABB,		//21
            AA,			//22
            BB,			//23
            /// <summary>
            /// When this flag is 0, C0VV, CYVV and CXVV are greyed.
            /// </summary>
            IVVC,		//24
            C0VV,		//25
            CYVV,		//26
            CXVV,		//27
            /// <summary>
            /// When this flag is 0, G0VV, GYVV and GXVV are greyed.
            /// </summary>
            FVVG,		//28
            G0VV,		//29
            GYVV,		//30
            GXVV,		//31
            WIDTH,		//32
            L,			//33
            LR,			//34
            Joints,		//35
            IUST,		//36
            /// <summary>
            /// When this flag is 0, alphae and betae are greyed.
            /// </summary>
            IRYL,		//37
            // Option
            alphae,		//38
            betae,		//39
            IGKSW,		//40
            ITMP3,		//41
            ITEMRD,		//42
            STOL,		//43
            /// <summary>
            /// Last column. Pasted cells that map past this index match no branch in the paste code
            /// and are ignored.
            /// </summary>
            SUS,		//44
        }
        #endregion

        #region  Member Variable
        // Table Data
        FPropTableData _data;

        // Grid Manager
        GridPreManager _gridManager;
        /// <summary>
        /// Assigned once in the constructor from the grid control's own manager. Every cell read,
        /// cell write and callback registration in this class goes through it.
        /// </summary>
        public GridPreManager GridManager
        {
            get { return _gridManager; }
            set { _gridManager = value; }
        }

        // Header
        List<String> _aHeader;

        /// <summary>
        /// Designer container that Dispose releases when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Created in InitializeComponent. After construction only its GridManager is used.
        /// </summary>
        private MIDASGridPreComponent MSpringGrid;

        #endregion

        #region Constructor & Destructor
        /// <summary>
        /// The call order matters. InitializeComponent must create MSpringGrid before its manager
        /// is taken, and _data must be set before InitializeTable reads headers and defaults from
        /// it. InitializeTable must also run before InitGrid, because InitGrid fills the DataTable
        /// that SetTableHeader hands to the manager.
        /// </summary>
        public MSpringPanel(FPropTableData data)
        {
            InitializeComponent();

            // Grid Initilize
            this.GridManager = MSpringGrid.GridManager;
            // Member Variable
            _data = data;

            InitializeTable();
            InitGrid();
        }
        ~MSpringPanel() { }
        #endregion

        private void ApplyLanguage()
        {
        }

        #region Grid Control
        //------------------------------------------------------------------------------------
        //------------------------------------------------------------------------------------
        //
        //				 Grid 제어를 담당하는 함수들입니다.
        //
        //------------------------------------------------------------------------------------
        //------------------------------------------------------------------------------------
        void InitializeTable()
        {
            // Rebuilds the grid from scratch inside one BeginUpdate/EndUpdate pair. It clears the
            // grid, hooks the edit callbacks, creates the typed columns and styles the ID column.
            // It then sets the column widths and header height and gives the sort order. It is
            // called once from the constructor, before InitGrid adds any rows.
            GridParam gridParam = new GridParam();

            GridManager.BeginUpdate();

            GridManager.ClearGrid();

            // 그리드 매니저에 delegation 함수 구현 -> 추가/수정/삭제/붙여넣기 시 호출됨
            GridManager.ValidateError = new GridPreManager._DValidateError(OnValidateError);
            // The manager calls these handlers when the user validates, draws, adds, changes,
            // deletes or pastes. Each edit handler returns false as soon as a check or a database
            // call fails.
            GridManager.PrepareViewStyleInfo = new GridPreManager._DPrepareViewStyleInfo(OnPrepareViewStyleInfo);
            GridManager.INSRecord = new GridPreManager._DInsertRecord(OnInsertRecord);
            GridManager.MODRecord = new GridPreManager._DModifyRecord(OnModifyRecord);
            GridManager.DELRecord = new GridPreManager._DDeleteRecord(OnDeleteRecord);
            GridManager.PasteClipboard = new GridPreManager._DPasteClipboard(OnPasteClipboard);

            // Column Header style
            SetTableHeader();

            // 열 크기 조정 시 cells 적용 범위
            GridManager.ResizeColsBehavior(GridResizeCellsBehavior.None);

            // Completely defaults to ReadOnly Style
            List<GridRangeStyle> list = new List<GridRangeStyle>();

            // Read Only
            GridRangeStyle styleReadOnly;
            // Grid column 1 is the ID column, HEADER.ID plus one for the row header. It is
            // right-aligned as uint, greyed and read-only, so keys are only assigned by the insert
            // and paste code.
            GridStyleHelper.MakeTextBoxCellType_Right(out styleReadOnly, GridRangeInfo.Cols(1, 1), typeof(uint));
            styleReadOnly.StyleInfo.BackColor = Color.WhiteSmoke;
            styleReadOnly.StyleInfo.Enabled = false;
            styleReadOnly.StyleInfo.ReadOnly = true;
            list.Add(styleReadOnly);

            // Only the ID column gets a range style. The other columns keep the standard style and
            // are greyed cell by cell in OnPrepareViewStyleInfo.
            GridManager.SetGridRangeStyles(list);

            // set col width
            List<GridColWidth> listColWidth = new List<GridColWidth>();

            // One more than the property column count. With 45 property columns the loop runs i
            // from 0 to 45.
            int headerCount = _data.GetPropColumnNum(PageType.GMAT_MSPRING) + 1;

            for (int i = 0; i < headerCount; i++)
            {
                // Widths are keyed by i compared directly with HEADER values, without the plus-one
                // grid offset used for cell access. Worked widths: i = 0, 1 and 2 get 30, 40 and
                // 80. Indexes 7 to 10, 15 to 19, 21, 25, 29 and 34 to 45 get 60. Every other
                // index, such as 12 (HMAX) or 20 (IAABB), gets 70.
                if (i == (int)HEADER.ID)
                {
                    listColWidth.Add(new GridColWidth(i, 30));
                }
                else if (i == (int)HEADER.NAME)
                {
                    listColWidth.Add(new GridColWidth(i, 40));
                }
                else if (i == (int)HEADER.y)
                {
                    listColWidth.Add(new GridColWidth(i, 80));
                }
                else if ((i >= (int)HEADER.mk && i <= (int)HEADER.C) ||
                    (i >= (int)HEADER.w1 && i <= (int)HEADER.WKF) ||
                    i == (int)HEADER.FAABB || i == (int)HEADER.C0VV ||
                    i == (int)HEADER.G0VV ||
                    (i > (int)HEADER.L && i < 46))
                {
                    // The upper bound 46 is a literal rather than a HEADER value. Every index from
                    // 34 (LR) up to 45 lands in this branch.
                    listColWidth.Add(new GridColWidth(i, 60));
                }
                else
                {
                    listColWidth.Add(new GridColWidth(i, 70));
                }
            }
            GridManager.SetColWidthInfo(listColWidth);

            // set row height
            List<GridRowHeight> listRowHeight = new List<GridRowHeight>();
            // Only row 0, the column header row, is given a height here. Data rows keep the
            // heights set by the designer.
            listRowHeight.Add(new GridRowHeight(0, 30));
            GridManager.SetRowHeightInfo(listRowHeight);

            GridManager.SetPreOrderList((int)HEADER.NAME, (int)HEADER.ID);
            GridManager.InitializeHeaderDataForSort();

            GridManager.EndUpdate();
            GridManager.Refresh();
        }

        /// <summary>
        /// Builds an empty DataTable whose columns are named by the header texts from _data and
        /// gives it to the manager. DataColumnCollection.Add throws on a repeated name, so the
        /// header texts must be distinct. If the list has more than 45 entries, the extra columns
        /// match no case in SetTabelColumn and keep the default string type.
        /// </summary>
        void SetTableHeader()
        {
            DataTable dt = new DataTable("MSpring");
            // _aHeader is kept because the style callback, the insert handler and the empty-cell
            // messages address columns by these texts.
            _aHeader = _data.GetHeaderList(PageType.GMAT_MSPRING);

            for (int i = 0; i < _aHeader.Count; i++)
            {
                // Columns are added in header-list order, so DataTable column i is HEADER value i.
                DataColumn dc = dt.Columns.Add(_aHeader[i]);
                SetTabelColumn(i, ref dc);
            }
            GridManager.SetDataTable(dt);
        }

        /// <summary>
        /// Applies type, nullability and default to one column. The default is the value a new grid
        /// row holds before the user types, so new rows start from GetDefault_MSPRING. Unique is
        /// left off, so equal values such as repeated names are allowed.
        /// </summary>
        void SetDataColumn(ref DataColumn dc, bool bNull, Type type, object value)
        {
            dc.DataType = type;
            dc.AllowDBNull = bNull;
            dc.DefaultValue = value; // 초기값 설정
            dc.Unique = false;
        }

        /// <summary>
        /// Chooses type, nullability and default for one column by casting its index to HEADER.
        /// NAME through HMAX refuse DBNull and all later columns allow it. Flag and count columns
        /// are typed int, and ID is typed uint with default 0, the value that marks an unsaved row.
        /// GetDefault_MSPRING is fetched again for every column.
        /// </summary>
        void SetTabelColumn(int nCol, ref DataColumn dc)
        {
            MSPRING data = _data.GetDefault_MSPRING();

            HEADER header = (HEADER)nCol;
            switch (header)
            {
                case HEADER.ID:
                    SetDataColumn(ref dc, true, typeof(uint), 0);
                    break;
                // NAME starts as an empty string, which CheckNull accepts because only DBNull
                // counts as empty there.
                case HEADER.NAME:
                    SetDataColumn(ref dc, false, typeof(string), string.Empty);
                    break;
                case HEADER.y:
                    SetDataColumn(ref dc, false, typeof(double), data.y);
                    break;
                case HEADER.qma:
                    SetDataColumn(ref dc, false, typeof(double), data.qma);
                    break;
                case HEADER.Gma:
                    SetDataColumn(ref dc, false, typeof(double), data.Gma);
                    break;
                case HEADER.Kma:
                    SetDataColumn(ref dc, false, typeof(double), data.Kma);
                    break;
                case HEADER.mg:
                    SetDataColumn(ref dc, false, typeof(double), data.mg);
                    break;
                case HEADER.mk:
                    SetDataColumn(ref dc, false, typeof(double), data.mk);
                    break;
                case HEADER.v:
                    SetDataColumn(ref dc, false, typeof(double), data.v);
                    break;
                case HEADER.n:
                    SetDataColumn(ref dc, false, typeof(double), data.n);
                    break;
                case HEADER.C:
                    SetDataColumn(ref dc, false, typeof(double), data.c);
                    break;
                case HEADER.qf:
                    SetDataColumn(ref dc, false, typeof(double), data.qf);
                    break;
                case HEADER.HMAX:
                    SetDataColumn(ref dc, false, typeof(double), data.HMAX);
                    break;
                // From qp onward every column allows DBNull. A cleared cell is therefore accepted
                // by the DataTable and only rejected later, when GetDataValue calls CheckNull.
                case HEADER.qp:
                    SetDataColumn(ref dc, true, typeof(double), data.qp);
                    break;
                case HEADER.s1:
                    SetDataColumn(ref dc, true, typeof(double), data.s1);
                    break;
                case HEADER.w1:
                    SetDataColumn(ref dc, true, typeof(double), data.w1);
                    break;
                case HEADER.p1:
                    SetDataColumn(ref dc, true, typeof(double), data.p1);
                    break;
                case HEADER.p2:
                    SetDataColumn(ref dc, true, typeof(double), data.p2);
                    break;
                case HEADER.c1:
                    SetDataColumn(ref dc, true, typeof(double), data.c1);
                    break;
                case HEADER.WKF:
                    SetDataColumn(ref dc, true, typeof(double), data.WKF);
                    break;
                case HEADER.IAABB:
                    SetDataColumn(ref dc, true, typeof(int), data.IAABB);
                    break;
                case HEADER.FAABB:
                    SetDataColumn(ref dc, true, typeof(double), data.FAABB);
                    break;
                case HEADER.AA:
                    SetDataColumn(ref dc, true, typeof(double), data.AA);
                    break;
                case HEADER.BB:
                    SetDataColumn(ref dc, true, typeof(double), data.BB);
                    break;
                case HEADER.IVVC:
                    SetDataColumn(ref dc, true, typeof(int), data.IVVC);
                    break;
                case HEADER.C0VV:
                    SetDataColumn(ref dc, true, typeof(double), data.C0VV);
                    break;
                case HEADER.CYVV:
                    SetDataColumn(ref dc, true, typeof(double), data.CYVV);
                    break;
                case HEADER.CXVV:
                    SetDataColumn(ref dc, true, typeof(double), data.CXVV);
                    break;
                case HEADER.FVVG:
                    SetDataColumn(ref dc, true, typeof(int), data.FVVG);
                    break;
                case HEADER.G0VV:
                    SetDataColumn(ref dc, true, typeof(double), data.G0VV);
                    break;
                case HEADER.GYVV:
                    SetDataColumn(ref dc, true, typeof(double), data.GYVV);
                    break;
                case HEADER.GXVV:
                    SetDataColumn(ref dc, true, typeof(double), data.GXVV);
                    break;
                case HEADER.WIDTH:
                    SetDataColumn(ref dc, true, typeof(double), data.WIDTH);
                    break;
                case HEADER.L:
                    SetDataColumn(ref dc, true, typeof(int), data.L);
                    break;
                case HEADER.LR:
                    SetDataColumn(ref dc, true, typeof(int), data.LR);
                    break;
                case HEADER.Joints:
                    SetDataColumn(ref dc, true, typeof(int), data.joints);
                    break;
                case HEADER.IUST:
                    SetDataColumn(ref dc, true, typeof(int), data.IUST);
                    break;
                case HEADER.IRYL:
                    SetDataColumn(ref dc, true, typeof(int), data.IRYL);
                    break;
                case HEADER.alphae:
                    SetDataColumn(ref dc, true, typeof(double), data.alpae);
                    break;
                case HEADER.betae:
                    SetDataColumn(ref dc, true, typeof(double), data.betae);
                    break;
                case HEADER.IGKSW:
                    SetDataColumn(ref dc, true, typeof(int), data.IGKSW);
                    break;
                case HEADER.ITMP3:
                    SetDataColumn(ref dc, true, typeof(int), data.ITMP3);
                    break;
                case HEADER.ITEMRD:
                    SetDataColumn(ref dc, true, typeof(int), data.ITEMRD);
                    break;
                case HEADER.STOL:
                    SetDataColumn(ref dc, true, typeof(double), data.STOL);
                    break;
                case HEADER.SUS:
                    SetDataColumn(ref dc, true, typeof(double), data.SUS);
                    break;
            }
        }

        /// <summary>
        /// Loads the stored records into the table built by SetTableHeader. It clears the rows,
        /// appends one row per entry of _data.m_mspringL in list order (grid row i+1 shows entry
        /// i), then puts the current cell on grid row 1, column 1, which is the first record's ID
        /// cell. With an empty list the table stays empty and only the cell move runs.
        /// </summary>
        void InitGrid()
        {
            DataTable dt = GridManager.GetDataTable();

            GridManager.BeginUpdate();

            // DataTable.Clear drops the rows but keeps the columns, types and defaults.
            dt.Clear();

            for (int i = 0; i < _data.m_mspringL.Count; i++)
            {
                DataRow dr = dt.NewRow();
                SetGridData(ref dr, _data.m_mspringL[i]);
                dt.Rows.Add(dr);
            }

            GridManager.EndUpdate();
            GridManager.Refresh();
            GridManager.CurrentCellMoveTo(1, 1);
        }

        /// <summary>
        /// Copies every field of one record into a DataRow by HEADER index, with no plus-one offset
        /// because DataRow indexers use table columns. It serves both the initial load and the rows
        /// added by a paste. Each value must be convertible to the column type chosen in
        /// SetTabelColumn, or the assignment throws.
        /// </summary>
        void SetGridData(ref DataRow dr, MSPRING data)
        {
            dr[(int)HEADER.ID] = data.ID;
            dr[(int)HEADER.NAME] = data.Name;

            dr[(int)HEADER.y] = data.y;
            dr[(int)HEADER.qma] = data.qma;
            dr[(int)HEADER.Gma] = data.Gma;
            dr[(int)HEADER.Kma] = data.Kma;
            dr[(int)HEADER.mg] = data.mg;
            dr[(int)HEADER.mk] = data.mk;

            dr[(int)HEADER.v] = data.v;
            dr[(int)HEADER.n] = data.n;
            dr[(int)HEADER.C] = data.c;
            dr[(int)HEADER.qf] = data.qf;
            dr[(int)HEADER.HMAX] = data.HMAX;
            dr[(int)HEADER.qp] = data.qp;

            dr[(int)HEADER.s1] = data.s1;
            dr[(int)HEADER.w1] = data.w1;
            dr[(int)HEADER.p1] = data.p1;
            dr[(int)HEADER.p2] = data.p2;
            dr[(int)HEADER.c1] = data.c1;
            dr[(int)HEADER.WKF] = data.WKF;
            dr[(int)HEADER.IAABB] = data.IAABB;
            dr[(int)HEADER.FAABB] = data.FAABB;
            dr[(int)HEADER.AA] = data.AA;
            dr[(int)HEADER.BB] = data.BB;
            dr[(int)HEADER.IVVC] = data.IVVC;
            dr[(int)HEADER.C0VV] = data.C0VV;
            dr[(int)HEADER.CYVV] = data.CYVV;
            dr[(int)HEADER.CXVV] = data.CXVV;
            dr[(int)HEADER.FVVG] = data.FVVG;
            dr[(int)HEADER.G0VV] = data.G0VV;
            dr[(int)HEADER.GYVV] = data.GYVV;
            dr[(int)HEADER.GXVV] = data.GXVV;
            dr[(int)HEADER.WIDTH] = data.WIDTH;
            dr[(int)HEADER.L] = data.L;
            dr[(int)HEADER.LR] = data.LR;
            dr[(int)HEADER.Joints] = data.joints;
            dr[(int)HEADER.IUST] = data.IUST;
            dr[(int)HEADER.IRYL] = data.IRYL;

            dr[(int)HEADER.alphae] = data.alpae;
            dr[(int)HEADER.betae] = data.betae;
            dr[(int)HEADER.IGKSW] = data.IGKSW;
            dr[(int)HEADER.ITMP3] = data.ITMP3;
            dr[(int)HEADER.ITEMRD] = data.ITEMRD;
            dr[(int)HEADER.STOL] = data.STOL;
            dr[(int)HEADER.SUS] = data.SUS;
        }

        /// <summary>
        /// Reads every field except ID from grid row rowIndex into mspring, in column order, and
        /// returns false at the first problem. Each cell is read at its HEADER value plus one. A
        /// DBNull cell shows a message through CheckNull, but text that fails to parse returns
        /// false silently. Because mspring is passed by ref, fields read before a failure are
        /// already overwritten in the caller's record. ID is left as the caller set it.
        /// </summary>
        bool GetDataValue(int rowIndex, ref MSPRING mspring)
        {
            int idx; object value;

            idx = (int)HEADER.NAME;
            value = GridManager.GetDataValue(rowIndex, idx + 1);
            // The header text names the empty column in the message box.
            if (!CheckNull(value, _aHeader[idx])) return false;
            mspring.Name = value.ToString();

            idx = (int)HEADER.y;
            value = GridManager.GetDataValue(rowIndex, idx + 1);
            if (!CheckNull(value, _aHeader[idx])) return false;
            // Both the cell's ToString and double.TryParse use the current culture, so a stored
            // double turned into text parses back to the same value.
            if (!double.TryParse(value.ToString(), out mspring.y)) return false;
            idx = (int)HEADER.qma;
            value = GridManager.GetDataValue(rowIndex, idx + 1);
            if (!CheckNull(value, _aHeader[idx])) return false;
            if (!double.TryParse(value.ToString(), out mspring.qma)) return false;
            idx = (int)HEADER.Gma;
            value = GridManager.GetDataValue(rowIndex, idx + 1);
            if (!CheckNull(value, _aHeader[idx])) return false;
            if (!double.TryParse(value.ToString(), out mspring.Gma)) return false;
            idx = (int)HEADER.Kma;
            value = GridManager.GetDataValue(rowIndex, idx + 1);
            if (!CheckNull(value, _aHeader[idx])) return false;
            if (!double.TryParse(value.ToString(), out mspring.Kma)) return false;
            idx = (int)HEADER.mg;
            value = GridManager.GetDataValue(rowIndex, idx + 1);
            if (!CheckNull(value, _aHeader[idx])) return false;
            if (!double.TryParse(value.ToString(), out mspring.mg)) return false;
            idx = (int)HEADER.mk;
            value = GridManager.GetDataValue(rowIndex, idx + 1);
            if (!CheckNull(value, _aHeader[idx])) return false;
            if (!double.TryParse(value.ToString(), out mspring.mk)) return false;
            idx = (int)HEADER.v;
            value = GridManager.GetDataValue(rowIndex, idx + 1);
            if (!CheckNull(value, _aHeader[idx])) return false;
            if (!double.TryParse(value.ToString(), out mspring.v)) return false;
            idx = (int)HEADER.n;
            value = GridManager.GetDataValue(rowIndex, idx + 1);
            if (!CheckNull(value, _aHeader[idx])) return false;
            if (!double.TryParse(value.ToString(), out mspring.n)) return false;
            idx = (int)HEADER.C;
            value = GridManager.GetDataValue(rowIndex, idx + 1);
            if (!CheckNull(value, _aHeader[idx])) return false;
            if (!double.TryParse(value.ToString(), out mspring.c)) return false;
            idx = (int)HEADER.qf;
            value = GridManager.GetDataValue(rowIndex, idx + 1);
            if (!CheckNull(value, _aHeader[idx])) return false;
            if (!double.TryParse(value.ToString(), out mspring.qf)) return false;
            idx = (int)HEADER.HMAX;
            value = GridManager.GetDataValue(rowIndex, idx + 1);
            if (!CheckNull(value, _aHeader[idx])) return false;
            if (!double.TryParse(value.ToString(), out mspring.HMAX)) return false;
            idx = (int)HEADER.qp;
            value = GridManager.GetDataValue(rowIndex, idx + 1);
            if (!CheckNull(value, _aHeader[idx])) return false;
            if (!double.TryParse(value.ToString(), out mspring.qp)) return false;
            idx = (int)HEADER.s1;
            value = GridManager.GetDataValue(rowIndex, idx + 1);
            if (!CheckNull(value, _aHeader[idx])) return false;
            if (!double.TryParse(value.ToString(), out mspring.s1)) return false;
            idx = (int)HEADER.w1;
            value = GridManager.GetDataValue(rowIndex, idx + 1);
            if (!CheckNull(value, _aHeader[idx])) return false;
            if (!double.TryParse(value.ToString(), out mspring.w1)) return false;
            idx = (int)HEADER.p1;
            value = GridManager.GetDataValue(rowIndex, idx + 1);
            if (!CheckNull(value, _aHeader[idx])) return false;
            if (!double.TryParse(value.ToString(), out mspring.p1)) return false;
            idx = (int)HEADER.p2;
            value = GridManager.GetDataValue(rowIndex, idx + 1);
            if (!CheckNull(value, _aHeader[idx])) return false;
            if (!double.TryParse(value.ToString(), out mspring.p2)) return false;
            idx = (int)HEADER.c1;
            value = GridManager.GetDataValue(rowIndex, idx + 1);
            if (!CheckNull(value, _aHeader[idx])) return false;
            if (!double.TryParse(value.ToString(), out mspring.c1)) return false;
            idx = (int)HEADER.WKF;
            value = GridManager.GetDataValue(rowIndex, idx + 1);
            if (!CheckNull(value, _aHeader[idx])) return false;
            if (!double.TryParse(value.ToString(), out mspring.WKF)) return false;
            idx = (int)HEADER.IAABB;
            value = GridManager.GetDataValue(rowIndex, idx + 1);
            if (!CheckNull(value, _aHeader[idx])) return false;
            // Flag columns are parsed as whole numbers. Text such as 1.5 fails int.TryParse and
            // rejects the row.
            if (!int.TryParse(value.ToString(), out mspring.IAABB)) return false;
            idx = (int)HEADER.FAABB;
            value = GridManager.GetDataValue(rowIndex, idx + 1);
            if (!CheckNull(value, _aHeader[idx])) return false;
            if (!double.TryParse(value.ToString(), out mspring.FAABB)) return false;
            idx = (int)HEADER.AA;
            value = GridManager.GetDataValue(rowIndex, idx + 1);
            if (!CheckNull(value, _aHeader[idx])) return false;
            if (!double.TryParse(value.ToString(), out mspring.AA)) return false;
            idx = (int)HEADER.BB;
            value = GridManager.GetDataValue(rowIndex, idx + 1);
            if (!CheckNull(value, _aHeader[idx])) return false;
            if (!double.TryParse(value.ToString(), out mspring.BB)) return false;
            idx = (int)HEADER.IVVC;
            value = GridManager.GetDataValue(rowIndex, idx + 1);
            if (!CheckNull(value, _aHeader[idx])) return false;
            if (!int.TryParse(value.ToString(), out mspring.IVVC)) return false;
            idx = (int)HEADER.C0VV;
            value = GridManager.GetDataValue(rowIndex, idx + 1);
            if (!CheckNull(value, _aHeader[idx])) return false;
            if (!double.TryParse(value.ToString(), out mspring.C0VV)) return false;
            idx = (int)HEADER.CYVV;
            value = GridManager.GetDataValue(rowIndex, idx + 1);
            if (!CheckNull(value, _aHeader[idx])) return false;
            if (!double.TryParse(value.ToString(), out mspring.CYVV)) return false;
            idx = (int)HEADER.CXVV;
            value = GridManager.GetDataValue(rowIndex, idx + 1);
            if (!CheckNull(value, _aHeader[idx])) return false;
            if (!double.TryParse(value.ToString(), out mspring.CXVV)) return false;
            idx = (int)HEADER.FVVG;
            value = GridManager.GetDataValue(rowIndex, idx + 1);
            if (!CheckNull(value, _aHeader[idx])) return false;
            if (!int.TryParse(value.ToString(), out mspring.FVVG)) return false;
            idx = (int)HEADER.G0VV;
            value = GridManager.GetDataValue(rowIndex, idx + 1);
            if (!CheckNull(value, _aHeader[idx])) return false;
            if (!double.TryParse(value.ToString(), out mspring.G0VV)) return false;
            idx = (int)HEADER.GYVV;
            value = GridManager.GetDataValue(rowIndex, idx + 1);
            if (!CheckNull(value, _aHeader[idx])) return false;
            if (!double.TryParse(value.ToString(), out mspring.GYVV)) return false;
            idx = (int)HEADER.GXVV;
            value = GridManager.GetDataValue(rowIndex, idx + 1);
            if (!CheckNull(value, _aHeader[idx])) return false;
            if (!double.TryParse(value.ToString(), out mspring.GXVV)) return false;
            idx = (int)HEADER.WIDTH;
            value = GridManager.GetDataValue(rowIndex, idx + 1);
            if (!CheckNull(value, _aHeader[idx])) return false;
            if (!double.TryParse(value.ToString(), out mspring.WIDTH)) return false;
            idx = (int)HEADER.L;
            value = GridManager.GetDataValue(rowIndex, idx + 1);
            if (!CheckNull(value, _aHeader[idx])) return false;
            if (!int.TryParse(value.ToString(), out mspring.L)) return false;
            idx = (int)HEADER.LR;
            value = GridManager.GetDataValue(rowIndex, idx + 1);
            if (!CheckNull(value, _aHeader[idx])) return false;
            if (!int.TryParse(value.ToString(), out mspring.LR)) return false;
            idx = (int)HEADER.Joints;
            value = GridManager.GetDataValue(rowIndex, idx + 1);
            if (!CheckNull(value, _aHeader[idx])) return false;
            if (!int.TryParse(value.ToString(), out mspring.joints)) return false;
            idx = (int)HEADER.IUST;
            value = GridManager.GetDataValue(rowIndex, idx + 1);
            if (!CheckNull(value, _aHeader[idx])) return false;
            // IUST is parsed with uint.TryParse, so a negative value fails here even though the
            // column is typed int.
            if (!uint.TryParse(value.ToString(), out mspring.IUST)) return false;
            idx = (int)HEADER.IRYL;
            value = GridManager.GetDataValue(rowIndex, idx + 1);
            if (!CheckNull(value, _aHeader[idx])) return false;
            if (!int.TryParse(value.ToString(), out mspring.IRYL)) return false;
            idx = (int)HEADER.alphae;
            value = GridManager.GetDataValue(rowIndex, idx + 1);
            if (!CheckNull(value, _aHeader[idx])) return false;
            if (!double.TryParse(value.ToString(), out mspring.alpae)) return false;
            idx = (int)HEADER.betae;
            value = GridManager.GetDataValue(rowIndex, idx + 1);
            if (!CheckNull(value, _aHeader[idx])) return false;
            if (!double.TryParse(value.ToString(), out mspring.betae)) return false;
            idx = (int)HEADER.IGKSW;
            value = GridManager.GetDataValue(rowIndex, idx + 1);
            if (!CheckNull(value, _aHeader[idx])) return false;
            if (!int.TryParse(value.ToString(), out mspring.IGKSW)) return false;
            idx = (int)HEADER.ITMP3;
            value = GridManager.GetDataValue(rowIndex, idx + 1);
            if (!CheckNull(value, _aHeader[idx])) return false;
            if (!int.TryParse(value.ToString(), out mspring.ITMP3)) return false;
            idx = (int)HEADER.ITEMRD;
            value = GridManager.GetDataValue(rowIndex, idx + 1);
            if (!CheckNull(value, _aHeader[idx])) return false;
            if (!int.TryParse(value.ToString(), out mspring.ITEMRD)) return false;
            idx = (int)HEADER.STOL;
            value = GridManager.GetDataValue(rowIndex, idx + 1);
            if (!CheckNull(value, _aHeader[idx])) return false;
            if (!double.TryParse(value.ToString(), out mspring.STOL)) return false;
            idx = (int)HEADER.SUS;
            value = GridManager.GetDataValue(rowIndex, idx + 1);
            if (!CheckNull(value, _aHeader[idx])) return false;
            if (!double.TryParse(value.ToString(), out mspring.SUS)) return false;

            return true;
        }

        /// <summary>
        /// Returns false and shows a message box only for DBNull.Value; any other object, including
        /// an empty string, passes. The column text fills the message's format placeholder, and the
        /// product name from DBAdapter titles the box.
        /// </summary>
        bool CheckNull(object data, string strCol)
        {
            if (System.DBNull.Value.Equals(data))
            {
                MessageBox.Show(string.Format(TM._LS("IDS_ERROR_EMPTY_"), strCol), DBAdapter.GetProductName());
                return false;
            }
            return true;
        }
        #endregion

        #region Grid Event
        // ==============================================================================================
        //
        // 												그리드에 필요한 이벤트
        //
        // --------------------------------------------------------------------------------------------==
        void OnValidateError(GridValidateErrorInfo errorInfo)
        {
            // Passes grid validation errors to the shared PreGridMsg instance, together with this
            // panel's manager.
            PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, GridManager);
            return;
        }

        /// <summary>
        /// Called for each cell being drawn. It enables or greys four dependent column groups from
        /// the row's option flags, which it reads as cell text by header name. A greyed cell is
        /// disabled, with a WhiteSmoke background and white text that hides its value. A flag with
        /// empty text leaves the style untouched. Each block returns after styling, and because the
        /// groups use disjoint columns, the order of the blocks does not change the result.
        /// </summary>
        void OnPrepareViewStyleInfo(GridPrepareViewStyleInfoEventArgs e)
        {
            if (e.RowIndex == 0) return;	// Row Header
            // Negative indexes and rows at or past GetRowCount are skipped, so cell text is only
            // read from existing rows.
            if (e.RowIndex < 0 || e.RowIndex >= GridManager.GetRowCount()) return;	// 전체 Table select시 호출됨
            // RYL
            string strIRYL = GridManager.GetCellText(e.RowIndex, _aHeader[(int)(HEADER.IRYL)]);

            // AAB
            string strIAABB = GridManager.GetCellText(e.RowIndex, _aHeader[(int)(HEADER.IAABB)]);

            // VVC
            string strIVVC = GridManager.GetCellText(e.RowIndex, _aHeader[(int)(HEADER.IVVC)]);

            // VVG
            string strFVVG = GridManager.GetCellText(e.RowIndex, _aHeader[(int)(HEADER.FVVG)]);

            // Grid column numbers of the dependent cells are the HEADER value plus one for the row
            // header; for example, FAABB (21) is grid column 22.
            int nIALPHAE = (int)HEADER.alphae + 1;
            int nIBETAE = (int)HEADER.betae + 1;

            int nIFAABB = (int)HEADER.FAABB + 1;
            int nIAA = (int)HEADER.AA + 1;
            int nIBB = (int)HEADER.BB + 1;

            int nIC0VV = (int)HEADER.C0VV + 1;
            int nICYVV = (int)HEADER.CYVV + 1;
            int nICXVV = (int)HEADER.CXVV + 1;

            int nIG0VV = (int)HEADER.G0VV + 1;
            int nIGYVV = (int)HEADER.GYVV + 1;
            int nIGXVV = (int)HEADER.GXVV + 1;

            // IAABB chooses between FAABB and the AA/BB pair. For example, IAABB = 0 makes value
            // true, so AA and BB are white and editable while FAABB is greyed. IAABB = 2 makes
            // FAABB editable and greys AA and BB.
            if (strIAABB != string.Empty)
            {
                if (e.ColIndex == nIFAABB || e.ColIndex == nIAA || e.ColIndex == nIBB)
                {
                    int nValue = Convert.ToInt32(strIAABB);
                    bool value = false;
                    if (nValue == 0)
                        value = true;
                    else
                        value = false;

                    if (e.ColIndex == nIFAABB)
                    {
                        e.Style.Enabled = !value;
                        e.Style.BackColor = (!value) ? Color.White : Color.WhiteSmoke;
                        e.Style.TextColor = (!value) ? Color.Black : Color.White;
                    }
                    else
                    {
                        e.Style.Enabled = value;
                        e.Style.BackColor = (value) ? Color.White : Color.WhiteSmoke;
                        e.Style.TextColor = (value) ? Color.Black : Color.White;
                    }
                    return;
                }
            }

            // IVVC = 0 makes value true, which greys C0VV, CYVV and CXVV. Any non-zero value, such
            // as 1, enables all three.
            if (strIVVC != string.Empty)
            {
                if (e.ColIndex == nIC0VV || e.ColIndex == nICYVV || e.ColIndex == nICXVV)
                {
                    int nValue = Convert.ToInt32(strIVVC);
                    bool value = false;
                    if (nValue == 0)
                        value = true;
                    else
                        value = false;

                    e.Style.Enabled = !value;
                    e.Style.BackColor = (!value) ? Color.White : Color.WhiteSmoke;
                    e.Style.TextColor = (!value) ? Color.Black : Color.White;
                    return;
                }
            }

            // The test is inverted here: value is true when FVVG is non-zero. The outcome matches
            // IVVC, so FVVG = 0 greys G0VV, GXVV and GYVV.
            if (strFVVG != string.Empty)
            {
                if (e.ColIndex == nIG0VV || e.ColIndex == nIGXVV || e.ColIndex == nIGYVV)
                {
                    int nValue = Convert.ToInt32(strFVVG);
                    bool value = false;
                    if (nValue == 0)
                        value = false;
                    else
                        value = true;

                    e.Style.Enabled = value;
                    e.Style.BackColor = (value) ? Color.White : Color.WhiteSmoke;
                    e.Style.TextColor = (value) ? Color.Black : Color.White;
                    return;
                }
            }

            // IRYL = 0 greys alphae and betae, and any non-zero value enables both.
            if (strIRYL != string.Empty)
            {
                if (e.ColIndex == nIALPHAE || e.ColIndex == nIBETAE)
                {
                    int nValue = Convert.ToInt32(strIRYL);
                    bool value = false;
                    if (nValue == 0)
                        value = false;
                    else
                        value = true;

                    if (e.ColIndex == nIALPHAE || e.ColIndex == nIBETAE)
                    {
                        e.Style.Enabled = value;
                        e.Style.BackColor = (value) ? Color.White : Color.WhiteSmoke;
                        e.Style.TextColor = (value) ? Color.Black : Color.White;
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Saves a new grid row. It starts from the defaults and overlays the row's cells through
        /// GetDataValue. Only if every cell is valid and the database is connected does it take a
        /// new key, convert the record into base and multi-spring parts and add them. The key is
        /// written back to the grid's ID cell only after AddGmatFlipMSpring succeeds, so a failed
        /// add leaves the row at ID 0.
        /// </summary>
        bool OnInsertRecord(int rowIndex)
        {
            MSPRING data = _data.GetDefault_MSPRING();
            if (!GetDataValue(rowIndex, ref data)) return false;

            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB())
                return false;

            // The key is requested after validation and the connection check, so a rejected row
            // never asks for one.
            data.ID = docPoint.attrAdapter.GetGMatNewKey();

            T_GMAT_BASE_CS CS_GMAT_BASE = new T_GMAT_BASE_CS();
            T_GMAT_MODEL_FLIP_MSPRING_CS CS_GMAT_MSPRING = new T_GMAT_MODEL_FLIP_MSPRING_CS();
            _data.ConvertData_MSPRING(data, ref CS_GMAT_BASE, ref CS_GMAT_MSPRING);

            if (!docPoint.attrAdapter.AddGmatFlipMSpring(data.ID, CS_GMAT_BASE, CS_GMAT_MSPRING))
                return false;

            // reset ID
            int colIndex = (int)HEADER.ID;
            GridManager.SetDataValue(rowIndex, _aHeader[colIndex], data.ID);
            GridManager.EndUpdate();

            return true;
        }

        /// <summary>
        /// Rewrites an existing record from grid row rowIndex. The ID cell must parse as a non-zero
        /// uint, because 0 means the row was never stored. The stored base record is loaded first
        /// so that its crColor can be put back after ConvertData_MSPRING fills CS_GMAT_BASE. The
        /// grid has no colour column, so the record keeps its stored colour.
        /// </summary>
        bool OnModifyRecord(int rowIndex, object DBKeyPrevious)
        {
            MSPRING data = _data.GetDefault_MSPRING();

            int nID = (int)HEADER.ID;
            object value = GridManager.GetDataValue(rowIndex, nID + 1);
            if (!CheckNull(value, _aHeader[nID])) return false;
            if (!uint.TryParse(value.ToString(), out data.ID)) return false;
            if (data.ID == 0) return false;

            if (!GetDataValue(rowIndex, ref data)) return false;

            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB())
                return false;

            T_GMAT_BASE_CS CS_GMAT_BASE = new T_GMAT_BASE_CS();
            if (!docPoint.attrAdapter.GetGmatBase(data.ID, CS_GMAT_BASE))
                return false;

            // The colour is saved before conversion because ConvertData_MSPRING takes CS_GMAT_BASE
            // by ref, and it is restored right after the call.
            uint crColor = CS_GMAT_BASE.crColor;

            T_GMAT_MODEL_FLIP_MSPRING_CS CS_GMAT_MSPRING = new T_GMAT_MODEL_FLIP_MSPRING_CS();
            _data.ConvertData_MSPRING(data, ref CS_GMAT_BASE, ref CS_GMAT_MSPRING);

            CS_GMAT_BASE.crColor = crColor;

            // The same ID is passed as both the old and the new key, so the record keeps its key.
            if (!docPoint.attrAdapter.ModifyGmatFlipMSpring(data.ID, data.ID, CS_GMAT_BASE, CS_GMAT_MSPRING))
                return false;

            return true;
        }

        /// <summary>
        /// Deletes grid rows top to bottom, inclusive, reading each row's ID from grid column 1
        /// (HEADER.ID plus one). Stored rows are removed from the database one at a time with
        /// DelGmat. A DBNull or unparsable ID, or a failed DelGmat, returns false after the earlier
        /// rows were already passed to DelGmat. A row with ID 0 was never stored, so it has nothing
        /// to delete from the database and is skipped.
        /// </summary>
        bool OnDeleteRecord(int top, int bottom)
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB()) return false;

            uint nID = 0;

            for (int nRow = top; nRow <= bottom; nRow++)
            {
                object value = GridManager.GetDataValue(nRow, 1);
                if (object.Equals(value, System.DBNull.Value))
                    return false;
                if (!uint.TryParse(value.ToString(), out nID)) return false;

                if (nID == 0)
                {
                    continue;
                }
                else
                {
                    if (!docPoint.attrAdapter.DelGmat(nID)) return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Handles a clipboard block dt pasted at grid cell (rowIndex, colIndex), in one of two
        /// modes. In add-new mode, each pasted row becomes a new record; all of them are stored in
        /// one batch with fresh keys, and only then are grid rows inserted. Otherwise the block
        /// overwrites the existing rows it covers, with pasted cells laid over the values already
        /// in those rows. In both modes every pasted cell is parsed before anything is written, so
        /// an empty name or an unparsable value returns false with no record stored.
        /// </summary>
        bool OnPasteClipboard(int rowIndex, int colIndex, DataTable dt)
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB())
                return false;

            List<MSPRING> listMSpring = new List<MSPRING>();
            List<uint> lid = new List<uint>();
            object data;
            // 복사 Table Data
            int dtrowcount = dt.Rows.Count;
            int dtcolumncount = dt.Columns.Count;

            // When the manager reports add-new, the block becomes new records. Otherwise it
            // updates the rows starting at grid row rowIndex.
            if (GridManager.IsAddNew())
            {
                // Pasted columns 0 to 11 map to NAME through HMAX, the twelve fields that refuse
                // DBNull, so narrower blocks are refused. Wider blocks also fill the optional
                // columns, and any field not pasted keeps its GetDefault_MSPRING value.
                if (dtcolumncount < 12)
                {
                    return false;
                }
                //Data Set
                for (int nRow = 0; nRow < dtrowcount; nRow++)
                {
                    // Pasted column nCol maps to table column nCol + 1, so the block is taken to
                    // start at NAME whatever colIndex is. For example, a 14-column block fills
                    // NAME through qp (index 13). Columns are visited right to left, but each
                    // field is written once, so the direction does not change the result.
                    MSPRING mspring = _data.GetDefault_MSPRING();
                    for (int nCol = dtcolumncount - 1; nCol > -1; nCol--)
                    {
                        int nTabCol = nCol + 1;
                        data = dt.Rows[nRow][nCol];

                        if (nTabCol == (int)HEADER.NAME)
                        {
                            // An empty name cancels the whole paste, not only this row.
                            if (data.ToString() == "")
                                return false;
                            mspring.Name = data.ToString();
                        }
                        else if (nTabCol == (int)HEADER.y)//Y
                        {
                            if (!double.TryParse(data.ToString(), out mspring.y)) return false;
                        }
                        else if (nTabCol == (int)HEADER.qma)//Qm
                        {
                            if (!double.TryParse(data.ToString(), out mspring.qma)) return false;
                        }
                        else if (nTabCol == (int)HEADER.Gma)//GM
                        {
                            if (!double.TryParse(data.ToString(), out mspring.Gma)) return false;
                        }
                        else if (nTabCol == (int)HEADER.Kma)//KM
                        {
                            if (!double.TryParse(data.ToString(), out mspring.Kma)) return false;
                        }
                        else if (nTabCol == (int)HEADER.mg)//MG
                        {
                            if (!double.TryParse(data.ToString(), out mspring.mg)) return false;
                        }
                        else if (nTabCol == (int)HEADER.mk)//MK
                        {
                            if (!double.TryParse(data.ToString(), out mspring.mk)) return false;
                        }
                        else if (nTabCol == (int)HEADER.v)//V
                        {
                            if (!double.TryParse(data.ToString(), out mspring.v)) return false;
                        }
                        else if (nTabCol == (int)HEADER.n)// N
                        {
                            if (!double.TryParse(data.ToString(), out mspring.n)) return false;
                        }
                        else if (nTabCol == (int)HEADER.C)// C
                        {
                            if (!double.TryParse(data.ToString(), out mspring.c)) return false;
                        }
                        else if (nTabCol == (int)HEADER.qf) // q'
                        {
                            if (!double.TryParse(data.ToString(), out mspring.qf)) return false;
                        }
                        else if (nTabCol == (int)HEADER.HMAX) //HMAX
                        {
                            if (!double.TryParse(data.ToString(), out mspring.HMAX)) return false;
                        }
                        else if (nTabCol == (int)HEADER.qp) //q
                        {
                            if (!double.TryParse(data.ToString(), out mspring.qp)) return false;
                        }
                        else if (nTabCol == (int)HEADER.s1) //S1
                        {
                            if (!double.TryParse(data.ToString(), out mspring.s1)) return false;
                        }
                        else if (nTabCol == (int)HEADER.w1) //W1
                        {
                            if (!double.TryParse(data.ToString(), out mspring.w1)) return false;
                        }
                        else if (nTabCol == (int)HEADER.p1) //P1
                        {
                            if (!double.TryParse(data.ToString(), out mspring.p1)) return false;
                        }
                        else if (nTabCol == (int)HEADER.p2) //P2
                        {
                            if (!double.TryParse(data.ToString(), out mspring.p2)) return false;
                        }
                        else if (nTabCol == (int)HEADER.c1) //C1
                        {
                            if (!double.TryParse(data.ToString(), out mspring.c1)) return false;
                        }
                        else if (nTabCol == (int)HEADER.WKF) //WKF
                        {
                            if (!double.TryParse(data.ToString(), out mspring.WKF)) return false;
                        }
                        else if (nTabCol == (int)HEADER.IAABB) //IAAB
                        {
                            if (!int.TryParse(data.ToString(), out mspring.IAABB)) return false;
                        }
                        else if (nTabCol == (int)HEADER.FAABB) //FAAB
                        {
                            if (!double.TryParse(data.ToString(), out mspring.FAABB)) return false;
                        }
                        else if (nTabCol == (int)HEADER.AA) //AA
                        {
                            if (!double.TryParse(data.ToString(), out mspring.AA)) return false;
                        }
                        else if (nTabCol == (int)HEADER.BB) //BB
                        {
                            if (!double.TryParse(data.ToString(), out mspring.BB)) return false;
                        }
                        else if (nTabCol == (int)HEADER.IVVC) //IVVC
                        {
                            if (!int.TryParse(data.ToString(), out mspring.IVVC)) return false;
                        }
                        else if (nTabCol == (int)HEADER.C0VV) //C0VV
                        {
                            if (!double.TryParse(data.ToString(), out mspring.C0VV)) return false;
                        }
                        else if (nTabCol == (int)HEADER.CYVV) //CYVV
                        {
                            if (!double.TryParse(data.ToString(), out mspring.CYVV)) return false;
                        }
                        else if (nTabCol == (int)HEADER.CXVV) //CXVV
                        {
                            if (!double.TryParse(data.ToString(), out mspring.CXVV)) return false;
                        }
                        else if (nTabCol == (int)HEADER.FVVG) //FVVG
                        {
                            if (!int.TryParse(data.ToString(), out mspring.FVVG)) return false;
                        }
                        else if (nTabCol == (int)HEADER.G0VV) //G0VV
                        {
                            if (!double.TryParse(data.ToString(), out mspring.G0VV)) return false;
                        }
                        else if (nTabCol == (int)HEADER.GYVV) //GYVV
                        {
                            if (!double.TryParse(data.ToString(), out mspring.GYVV)) return false;
                        }
                        else if (nTabCol == (int)HEADER.GXVV) //GXVV
                        {
                            if (!double.TryParse(data.ToString(), out mspring.GXVV)) return false;
                        }
                        else if (nTabCol == (int)HEADER.WIDTH) //WIDTH
                        {
                            if (!double.TryParse(data.ToString(), out mspring.WIDTH)) return false;
                        }
                        else if (nTabCol == (int)HEADER.L) //L
                        {
                            if (!int.TryParse(data.ToString(), out mspring.L)) return false;
                        }
                        else if (nTabCol == (int)HEADER.LR) //LR
                        {
                            if (!int.TryParse(data.ToString(), out mspring.LR)) return false;
                        }
                        else if (nTabCol == (int)HEADER.Joints) //NODAL
                        {
                            if (!int.TryParse(data.ToString(), out mspring.joints)) return false;
                        }
                        else if (nTabCol == (int)HEADER.IUST) //IUST
                        {
                            if (!uint.TryParse(data.ToString(), out mspring.IUST)) return false;
                        }
                        else if (nTabCol == (int)HEADER.IRYL) //IRYL
                        {
                            if (!int.TryParse(data.ToString(), out mspring.IRYL)) return false;
                        }
                        else if (nTabCol == (int)HEADER.alphae) //ALPHAE
                        {
                            if (!double.TryParse(data.ToString(), out mspring.alpae)) return false;
                        }
                        else if (nTabCol == (int)HEADER.betae) //BETAE
                        {
                            if (!double.TryParse(data.ToString(), out mspring.betae)) return false;
                        }
                        else if (nTabCol == (int)HEADER.IGKSW) //IGKSW
                        {
                            if (!int.TryParse(data.ToString(), out mspring.IGKSW)) return false;
                        }
                        else if (nTabCol == (int)HEADER.ITMP3) //ITMP3
                        {
                            if (!int.TryParse(data.ToString(), out mspring.ITMP3)) return false;
                        }
                        else if (nTabCol == (int)HEADER.ITEMRD) //ITEMRD
                        {
                            if (!int.TryParse(data.ToString(), out mspring.ITEMRD)) return false;
                        }
                        else if (nTabCol == (int)HEADER.STOL) //STOL
                        {
                            if (!double.TryParse(data.ToString(), out mspring.STOL)) return false;
                        }
                        else if (nTabCol == (int)HEADER.SUS) //SUS
                        {
                            if (!double.TryParse(data.ToString(), out mspring.SUS)) return false;
                        }
                    }
                    // A record is added only after all of its pasted columns have parsed.
                    listMSpring.Add(mspring);
                    // ID 설정
                    uint LID = docPoint.attrAdapter.GetGMatLargeKey() + (uint)(nRow + 1);
                    // Each key is the current largest key plus the 1-based row offset; for
                    // example, a largest key of 57 and three rows give 58, 59 and 60. lid[i] stays
                    // paired with listMSpring[i].
                    lid.Add(LID);
                }
                List<T_GMAT_BASE_CS> listBase = new List<T_GMAT_BASE_CS>();
                List<T_GMAT_MODEL_FLIP_MSPRING_CS> listMSpringCS = new List<T_GMAT_MODEL_FLIP_MSPRING_CS>();
                // The list overload converts all records at once, and AddGmatFlipMSpring then
                // stores the whole batch against lid in the same order.
                _data.ConvertData_MSPRING(listMSpring, ref listBase, ref listMSpringCS);
                if (!docPoint.attrAdapter.AddGmatFlipMSpring(lid, listBase, listMSpringCS))
                    return false;

                DataRow row = null;

                // Grid rows are added only after the database batch succeeds. If InsertRecord
                // fails, EndUpdate still runs before false is returned, and the records already
                // stored remain in the database.
                GridManager.BeginUpdate();
                for (int i = 0; i < listMSpringCS.Count; i++)
                {
                    // Each new grid row is filled from the parsed record rather than the raw
                    // clipboard text, and its ID cell gets the key used for storage.
                    row = GridManager.GetNewRow();
                    SetGridData(ref row, listMSpring[i]);
                    // ID 설정
                    row[(int)HEADER.ID] = lid[i];
                    if (!GridManager.InsertRecord(row))
                    {
                        GridManager.EndUpdate();
                        return false;
                    }
                }
                // The new rows are shown together once the update ends and the grid is refreshed.
                GridManager.EndUpdate();
                GridManager.Refresh();
            }
            else
            {
                // Overwrite mode: pasted row nRow goes to grid row rowIndex + nRow. Each target
                // row must already hold a parsable ID and valid values in every column, because
                // GetDataValue reads the whole row before the pasted cells are applied.
                listMSpring.Clear();
                lid.Clear();
                List<uint> listColor = new List<uint>();
                //Data Set
                for (int nRow = 0; nRow < dtrowcount; nRow++)
                {
                    int iRow = rowIndex + nRow;
                    MSPRING mspring = _data.GetDefault_MSPRING();
                    int nId = (int)HEADER.ID;
                    data = GridManager.GetDataValue(iRow, nId + 1);
                    // A DBNull ID in a target row shows the empty-cell message and cancels the
                    // paste.
                    if (!CheckNull(data, _aHeader[nId])) return false;
                    if (!uint.TryParse(data.ToString(), out mspring.ID)) return false;
                    lid.Add(mspring.ID);
                    if (!GetDataValue(iRow, ref mspring)) return false;
                    listMSpring.Add(mspring);
                    // Color 
                    T_GMAT_BASE_CS CS_GMAT_BASE = new T_GMAT_BASE_CS();
                    // Each target row's stored colour is collected in paste order so it can be put
                    // back after conversion, as in OnModifyRecord.
                    if (!docPoint.attrAdapter.GetGmatBase(mspring.ID, CS_GMAT_BASE))
                        return false;
                    listColor.Add(CS_GMAT_BASE.crColor);
                }
                // Data Set
                for (int nRow = 0; nRow < dtrowcount; nRow++)
                {
                    // Pasted column nCol maps to table column colIndex - 1 + nCol. For example, a
                    // two-column block pasted at grid column 3 gives table columns 2 and 3, which
                    // are y and qma. A mapped index of 0 (ID) or above 44 matches no branch, so
                    // that cell leaves the record unchanged.
                    MSPRING mspring = listMSpring[nRow];
                    for (int nCol = dtcolumncount - 1; nCol > -1; nCol--)
                    {
                        data = dt.Rows[nRow][nCol];
                        int nTabCol = colIndex - 1 + nCol;

                        if (nTabCol == (int)HEADER.NAME)
                        {
                            if (data.ToString() == "")
                                return false;
                            mspring.Name = data.ToString();
                        }
                        else if (nTabCol == (int)HEADER.y)//Y
                        {
                            if (!double.TryParse(data.ToString(), out mspring.y)) return false;
                        }
                        else if (nTabCol == (int)HEADER.qma)//Qm
                        {
                            if (!double.TryParse(data.ToString(), out mspring.qma)) return false;
                        }
                        else if (nTabCol == (int)HEADER.Gma)//GM
                        {
                            if (!double.TryParse(data.ToString(), out mspring.Gma)) return false;
                        }
                        else if (nTabCol == (int)HEADER.Kma)//KM
                        {
                            if (!double.TryParse(data.ToString(), out mspring.Kma)) return false;
                        }
                        else if (nTabCol == (int)HEADER.mg)//MG
                        {
                            if (!double.TryParse(data.ToString(), out mspring.mg)) return false;
                        }
                        else if (nTabCol == (int)HEADER.mk)//MK
                        {
                            if (!double.TryParse(data.ToString(), out mspring.mk)) return false;
                        }
                        else if (nTabCol == (int)HEADER.v)//V
                        {
                            if (!double.TryParse(data.ToString(), out mspring.v)) return false;
                        }
                        else if (nTabCol == (int)HEADER.n)// N
                        {
                            if (!double.TryParse(data.ToString(), out mspring.n)) return false;
                        }
                        else if (nTabCol == (int)HEADER.C)// C
                        {
                            if (!double.TryParse(data.ToString(), out mspring.c)) return false;
                        }
                        else if (nTabCol == (int)HEADER.qf) // q'
                        {
                            if (!double.TryParse(data.ToString(), out mspring.qf)) return false;
                        }
                        else if (nTabCol == (int)HEADER.HMAX) //HMAX
                        {
                            if (!double.TryParse(data.ToString(), out mspring.HMAX)) return false;
                        }
                        else if (nTabCol == (int)HEADER.qp) //q
                        {
                            if (!double.TryParse(data.ToString(), out mspring.qp)) return false;
                        }
                        else if (nTabCol == (int)HEADER.s1) //S1
                        {
                            if (!double.TryParse(data.ToString(), out mspring.s1)) return false;
                        }
                        else if (nTabCol == (int)HEADER.w1) //W1
                        {
                            if (!double.TryParse(data.ToString(), out mspring.w1)) return false;
                        }
                        else if (nTabCol == (int)HEADER.p1) //P1
                        {
                            if (!double.TryParse(data.ToString(), out mspring.p1)) return false;
                        }
                        else if (nTabCol == (int)HEADER.p2) //P2
                        {
                            if (!double.TryParse(data.ToString(), out mspring.p2)) return false;
                        }
                        else if (nTabCol == (int)HEADER.c1) //C1
                        {
                            if (!double.TryParse(data.ToString(), out mspring.c1)) return false;
                        }
                        else if (nTabCol == (int)HEADER.WKF) //WKF
                        {
                            if (!double.TryParse(data.ToString(), out mspring.WKF)) return false;
                        }
                        else if (nTabCol == (int)HEADER.IAABB) //IAAB
                        {
                            if (!int.TryParse(data.ToString(), out mspring.IAABB)) return false;
                        }
                        else if (nTabCol == (int)HEADER.FAABB) //FAAB
                        {
                            if (!double.TryParse(data.ToString(), out mspring.FAABB)) return false;
                        }
                        else if (nTabCol == (int)HEADER.AA) //AA
                        {
                            if (!double.TryParse(data.ToString(), out mspring.AA)) return false;
                        }
                        else if (nTabCol == (int)HEADER.BB) //BB
                        {
                            if (!double.TryParse(data.ToString(), out mspring.BB)) return false;
                        }
                        else if (nTabCol == (int)HEADER.IVVC) //IVVC
                        {
                            if (!int.TryParse(data.ToString(), out mspring.IVVC)) return false;
                        }
                        else if (nTabCol == (int)HEADER.C0VV) //C0VV
                        {
                            if (!double.TryParse(data.ToString(), out mspring.C0VV)) return false;
                        }
                        else if (nTabCol == (int)HEADER.CYVV) //CYVV
                        {
                            if (!double.TryParse(data.ToString(), out mspring.CYVV)) return false;
                        }
                        else if (nTabCol == (int)HEADER.CXVV) //CXVV
                        {
                            if (!double.TryParse(data.ToString(), out mspring.CXVV)) return false;
                        }
                        else if (nTabCol == (int)HEADER.FVVG) //FVVG
                        {
                            if (!int.TryParse(data.ToString(), out mspring.FVVG)) return false;
                        }
                        else if (nTabCol == (int)HEADER.G0VV) //G0VV
                        {
                            if (!double.TryParse(data.ToString(), out mspring.G0VV)) return false;
                        }
                        else if (nTabCol == (int)HEADER.GYVV) //GYVV
                        {
                            if (!double.TryParse(data.ToString(), out mspring.GYVV)) return false;
                        }
                        else if (nTabCol == (int)HEADER.GXVV) //GXVV
                        {
                            if (!double.TryParse(data.ToString(), out mspring.GXVV)) return false;
                        }
                        else if (nTabCol == (int)HEADER.WIDTH) //WIDTH
                        {
                            if (!double.TryParse(data.ToString(), out mspring.WIDTH)) return false;
                        }
                        else if (nTabCol == (int)HEADER.L) //L
                        {
                            if (!int.TryParse(data.ToString(), out mspring.L)) return false;
                        }
                        else if (nTabCol == (int)HEADER.LR) //LR
                        {
                            if (!int.TryParse(data.ToString(), out mspring.LR)) return false;
                        }
                        else if (nTabCol == (int)HEADER.Joints) //NODAL
                        {
                            if (!int.TryParse(data.ToString(), out mspring.joints)) return false;
                        }
                        else if (nTabCol == (int)HEADER.IUST) //IUST
                        {
                            if (!uint.TryParse(data.ToString(), out mspring.IUST)) return false;
                        }
                        else if (nTabCol == (int)HEADER.IRYL) //IRYL
                        {
                            if (!int.TryParse(data.ToString(), out mspring.IRYL)) return false;
                        }
                        else if (nTabCol == (int)HEADER.alphae) //ALPHAE
                        {
                            if (!double.TryParse(data.ToString(), out mspring.alpae)) return false;
                        }
                        else if (nTabCol == (int)HEADER.betae) //BETAE
                        {
                            if (!double.TryParse(data.ToString(), out mspring.betae)) return false;
                        }
                        else if (nTabCol == (int)HEADER.IGKSW) //IGKSW
                        {
                            if (!int.TryParse(data.ToString(), out mspring.IGKSW)) return false;
                        }
                        else if (nTabCol == (int)HEADER.ITMP3) //ITMP3
                        {
                            if (!int.TryParse(data.ToString(), out mspring.ITMP3)) return false;
                        }
                        else if (nTabCol == (int)HEADER.ITEMRD) //ITEMRD
                        {
                            if (!int.TryParse(data.ToString(), out mspring.ITEMRD)) return false;
                        }
                        else if (nTabCol == (int)HEADER.STOL) //STOL
                        {
                            if (!double.TryParse(data.ToString(), out mspring.STOL)) return false;
                        }
                        else if (nTabCol == (int)HEADER.SUS) //SUS
                        {
                            if (!double.TryParse(data.ToString(), out mspring.SUS)) return false;
                        }
                    }
                    // Storing the merged record back at the same position keeps listMSpring
                    // aligned with lid and listColor.
                    listMSpring[nRow] = mspring;
                }
                List<T_GMAT_BASE_CS> listBase = new List<T_GMAT_BASE_CS>();
                List<T_GMAT_MODEL_FLIP_MSPRING_CS> listMSpringCS = new List<T_GMAT_MODEL_FLIP_MSPRING_CS>();
                _data.ConvertData_MSPRING(listMSpring, ref listBase, ref listMSpringCS);
                // Colours are restored only when the conversion produced one base record per
                // collected colour. Otherwise the converted records keep the colour
                // ConvertData_MSPRING gave them.
                if (listBase.Count == listColor.Count)
                {
                    for (int i = 0; i < listBase.Count; i++)
                    {
                        listBase[i].crColor = listColor[i];
                    }
                }
                // The old-key and new-key lists are the same list, so every record keeps its ID.
                if (!docPoint.attrAdapter.ModifyGmatFlipMSpring(lid, lid, listBase, listMSpringCS))
                    return false;

                GridManager.BeginUpdate();
                // The grid table is changed only after the database write succeeds. Raw pasted
                // objects are copied cell by cell to table row rowIndex - 1 + nRow and column
                // colIndex - 1 + nCol, where grid row r is table row r - 1 because of the header
                // row. The manager's unique constraints stay locked until after EndUpdate.
                GridManager.LockUniqueContraints();
                DataTable dtGrid = GridManager.GetDataTable();
                for (int nRow = 0; nRow < dtrowcount; nRow++)
                {
                    for (int nCol = 0; nCol < dtcolumncount && colIndex - 1 + nCol < dtGrid.Columns.Count; nCol++)
                    {
                        dtGrid.Rows[rowIndex - 1 + nRow][colIndex - 1 + nCol] = dt.Rows[nRow][nCol];
                    }
                }
                GridManager.EndUpdate();
                GridManager.UnLockUniqueContraints();
            }
            return true;
        }
        #endregion


        #region Form Language
        void GTS2D_adp.ObserverLanguage.LangUpdate()
        {
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Releases the designer container on explicit disposal, then lets UserControl dispose its
        /// child controls, including the grid.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer code that creates MSpringGrid with its header and standard base styles and
        /// docks it to fill the 834 by 354 panel. It also sets the current cell to move right after
        /// an entry. The column widths and header row height from InitializeTable are applied later
        /// through the manager.
        /// </summary>
        private void InitializeComponent()
        {
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle5 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            this.MSpringGrid = new MAF.UI.Forms.Grid.MIDASGridPreComponent();
            this.SuspendLayout();
            // 
            // MSpringGrid
            // 
            this.MSpringGrid.AutoScroll = true;
            this.MSpringGrid.AutoSize = true;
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
            this.MSpringGrid.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4,
            gridBaseStyle5});
            this.MSpringGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.MSpringGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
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
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.MSpringGrid.CurrentCellMoving = MAF.UI.Forms.Grid.EN_GRID_CELL_MOVING.RIGHT;
            this.MSpringGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MSpringGrid.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic;
            this.MSpringGrid.Location = new System.Drawing.Point(0, 0);
            this.MSpringGrid.Name = "MSpringGrid";
            this.MSpringGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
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
            this.MSpringGrid.Size = new System.Drawing.Size(834, 354);
            this.MSpringGrid.TabIndex = 3;
            this.MSpringGrid.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Enabled;
            // 
            // MSpringPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.MSpringGrid);
            this.Name = "MSpringPanel";
            this.Size = new System.Drawing.Size(834, 354);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }
}
