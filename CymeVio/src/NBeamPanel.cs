/*
 * Shows the panel's beam section records in an editable grid and keeps the model database in step
 * with every edit. The constructor builds a typed DataTable whose columns follow the HEADER enum,
 * fills it from the shared property data, and registers handlers that the grid manager calls on
 * insert, modify, delete and paste. Each handler reads a row out of the grid into an NBEAM record,
 * converts it through the property data object and writes it with the database adapter. New IDs
 * and pasted values reach the grid only after the database call succeeds. A style hook enables or
 * disables some cells per row from that row's IRYL and IHT values.
 */
namespace CymeVio
{
    using GTS2D_adp;

    using MAF.UI.Forms.Grid;

    using Syncfusion.Windows.Forms.Grid;

    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class NBeamPanel : System.Windows.Forms.UserControl, ObserverLanguage
    {
        /// <summary>
        /// Column order of the DataTable and of the record fields: ID is 0 and betae is 21, so
        /// there are 22 columns. The DataTable uses these values directly. Grid calls such as
        /// GetDataValue take the value plus one, because grid column 0 is the row header; for
        /// example G is table column 2 and grid column 3. Reordering this enum moves every column
        /// mapping in the class.
        /// </summary>
        private enum HEADER : int { ID, NAME, G, v, y, AREA, RIN, TYPE, IHT, EI0, EI1, EI2, RM1, RM2, RM2N2, EFA, L, WIDTH, IUST, IRYL, alpae, betae, }

        /// <summary>
        /// Manager of the embedded grid, taken in the constructor; table setup, styles and all
        /// record hooks go through it.
        /// </summary>
        private GridPreManager _gridManager;
        public GridPreManager GridManager
        {
            get { return _gridManager; }
            set { _gridManager = value; }
        }
        /// <summary>
        /// Shared property data: supplies header names, the column count, default records, the
        /// initial record list and the conversion into database structures.
        /// </summary>
        private FPropTableData _data;

        /// <summary>
        /// Header names loaded in SetTableHeader. They become the DataTable column names, the keys
        /// for by-name cell lookups and the labels in empty-cell messages, so they must be loaded
        /// before any handler runs.
        /// </summary>
        private List<string> _aHeader;

        /// <summary>
        /// Order matters: InitializeComponent creates NBeamGrid before its manager is read, _data
        /// must be set before InitializeTable asks it for headers and defaults, and InitGrid fills
        /// the table that InitializeTable created.
        /// </summary>
        public NBeamPanel(FPropTableData data)
        {
            InitializeComponent();
            GridManager = NBeamGrid.GridManager;

            _data = data;

            InitializeTable();
            InitGrid();
        }
        ~NBeamPanel()
        { }

        #region Helper functions
        /// <summary>
        /// 다국어 처리를 위한 Label Name 처리
        /// </summary>
        private void ApplyLanguage()
        {

        }

        /// <summary>
        /// Builds the empty grid: registers the hooks, creates the typed columns, locks the ID
        /// column and sets column widths and header height. Everything runs between BeginUpdate and
        /// EndUpdate, so the grid repaints once at the end.
        /// </summary>
        private void InitializeTable()
        {
            var gp = new GridParam();
            
            GridManager.BeginUpdate();

            // 삼각형 최상위 표시 Clear
            GridManager.ClearGrid();

            // Event Method 등록..
            GridManager.ValidateError = new GridPreManager._DValidateError(OnValidateError);
            GridManager.PrepareViewStyleInfo = new GridPreManager._DPrepareViewStyleInfo(OnPrepareViewStyleInfo);
            // The grid manager calls these handlers when rows are added, edited, deleted or
            // pasted; each handler returns false when the record could not be read or stored.
            GridManager.INSRecord = new GridPreManager._DInsertRecord(OnInsertRecord);
            GridManager.MODRecord = new GridPreManager._DModifyRecord(OnModifyRecord);
            GridManager.DELRecord = new GridPreManager._DDeleteRecord(OnDeleteRecord);
            GridManager.PasteClipboard = new GridPreManager._DPasteClipboard(OnPasteClipboard);

            // Header 설정
            SetTableHeader();

            // 그리드 특성 설정..
            GridManager.ResizeColsBehavior(GridResizeCellsBehavior.None);

            // 그리드 컬럼 스타일 설정
            List<GridRangeStyle> lstStyle = new List<GridRangeStyle>();
            GridRangeStyle style;
            // Grid column 1 shows the ID, which comes from a database key, so it is right-aligned
            // on a WhiteSmoke background and cannot be edited.
            GridStyleHelper.MakeTextBoxCellType_Right(out style, GridRangeInfo.Cols(1, 1), typeof(uint));
            style.StyleInfo.BackColor = Color.WhiteSmoke;
            style.StyleInfo.Enabled = false;
            style.StyleInfo.ReadOnly = true;
            lstStyle.Add(style);
            GridManager.SetGridRangeStyles(lstStyle);

            // 그리드 Column Width  Align 조정
            List<GridColWidth> lstGrid = new List<GridColWidth>();
            // The width loop uses the column count from the property data rather than
            // _aHeader.Count.
            int nCol = _data.GetPropColumnNum(PageType.SPRO_NBEAM);
            for(int i=0; i< nCol; i++)
            {
                if(i == (int)HEADER.ID)
                {
                    // ID gets 30, Name 40 and G 80; columns not listed in the branches below get
                    // 70.
                    lstGrid.Add(new GridColWidth(i, 30));
                }
                else if(i == (int)HEADER.NAME)
                {
                    lstGrid.Add(new GridColWidth(i, 40));
                }
                else if( i == (int)HEADER.G )
                {
                    lstGrid.Add(new GridColWidth(i, 80));
                }
                else if(i == (int)HEADER.y || i == (int)HEADER.EI0 || i == (int)HEADER.L || i == (int)HEADER.WIDTH || (i > (int)HEADER.IUST && i < 23))
                {
                    // Indexes 19 through 22 fall in the range after IUST, so IRYL, alpae and betae
                    // get 60 together with y, EI0, L and WIDTH; IUST itself, at 18, gets 70.
                    lstGrid.Add(new GridColWidth(i, 60));
                }
                else
                {
                    lstGrid.Add(new GridColWidth(i, 70));
                }
            }

            GridManager.SetColWidthInfo(lstGrid);

            // 그리드 Row Height 조정
            List<GridRowHeight> lstRow = new List<GridRowHeight>();
            // Only row 0, the header row, gets a fixed height of 30.
            lstRow.Add(new GridRowHeight(0, 30));
            GridManager.SetRowHeightInfo(lstRow);

            // 그리드 Order List 조정

            GridManager.SetPreOrderList(1, 0);

            // 정렬 Header DATA 설정
            GridManager.InitializeHeaderDataForSort();

            GridManager.EndUpdate();
            GridManager.Refresh();
        }
        
        /// <summary>
        /// Creates one DataTable column per header name in header order, so header i must match
        /// HEADER value i for the types and defaults from SetTabelColumn to land on the right
        /// column. The finished table goes to the grid manager, and GetDataTable returns it later
        /// for InitGrid and for paste.
        /// </summary>
        private void SetTableHeader()
        {
            DataTable dt = new DataTable("NBeam");
            _aHeader = _data.GetHeaderList(PageType.SPRO_NBEAM);
            for (int i = 0; i < _aHeader.Count; i++)
            {
                DataColumn dc = dt.Columns.Add(_aHeader[i]);
                SetTabelColumn(i, ref dc);
            }

            // 그리드에 테이블을 저장
            GridManager.SetDataTable(dt);
        }

        #region Set Attribute
        /// <summary>
        /// Sets the column type, whether it may hold DBNull and the default used for new rows.
        /// Unique is false, so the table itself accepts duplicate values, duplicate names included.
        /// </summary>
        private void SetDataColumn(ref DataColumn dc, bool bNull, System.Type type, object value)
        {
            dc.DataType = type;
            dc.AllowDBNull = bNull;
            dc.DefaultValue = value;
            dc.Unique = false;
        }

        /// <summary>
        /// Picks type, nullability and default for column nCol by casting it to HEADER. Defaults
        /// come from a default record fetched anew for each column. An index with no case leaves
        /// the column as created, typed as string.
        /// </summary>
        private void SetTabelColumn(int nCol, ref DataColumn dc)
        {
            NBEAM data = _data.GetDefault_NBEAM();
            HEADER head = (HEADER)nCol;
            switch(head)
            {
                case HEADER.ID:
                    // ID allows DBNull and defaults to 0; the modify and delete handlers treat a
                    // row whose ID is 0 as having no database record.
                    SetDataColumn(ref dc, true, typeof(uint), 0);
                    break;

                case HEADER.NAME:
                    // Name may not be DBNull; its default is an empty string.
                    SetDataColumn(ref dc, false, typeof(string), string.Empty);
                    break;

                case HEADER.G:
                    SetDataColumn(ref dc, false, typeof(double), data.G);
                    break;

                case HEADER.v:
                    SetDataColumn(ref dc, false, typeof(double), data.v);
                    break;

                case HEADER.y:
                    SetDataColumn(ref dc, false, typeof(double), data.y);
                    break;

                case HEADER.AREA:
                    SetDataColumn(ref dc, false, typeof(double), data.AREA);
                    break;

                case HEADER.RIN:
                    SetDataColumn(ref dc, false, typeof(double), data.RIN);
                    break;

                case HEADER.TYPE:
                    SetDataColumn(ref dc, false, typeof(int), data.TYPE);
                    break;

                case HEADER.IHT:
                    // IHT, RM2N2, EFA, WIDTH, alpae, betae, L, IRYL and IUST allow DBNull in the
                    // table, yet GetDataValue rejects any empty cell when a row is saved.
                    SetDataColumn(ref dc, true, typeof(int), data.IHT);
                    break;

                case HEADER.EI0:
                    SetDataColumn(ref dc, false, typeof(double), data.EI0);
                    break;

                case HEADER.EI2:
                    SetDataColumn(ref dc, false, typeof(double), data.EI2);
                    break;

                case HEADER.RM2:
                    SetDataColumn(ref dc, false, typeof(double), data.RM2);
                    break;

                case HEADER.EI1:
                    SetDataColumn(ref dc, false, typeof(double), data.EI1);
                    break;

                case HEADER.RM1:
                    SetDataColumn(ref dc, false, typeof(double), data.RM1);
                    break;
                    
                case HEADER.RM2N2:
                    SetDataColumn(ref dc, true, typeof(double), data.RM2N2);
                    break;

                case HEADER.EFA:
                    SetDataColumn(ref dc, true, typeof(double), data.EFA);
                    break;

                case HEADER.WIDTH:
                    SetDataColumn(ref dc, true, typeof(double), data.WIDTH);
                    break;
                    
                case HEADER.alpae:
                    SetDataColumn(ref dc, true, typeof(double), data.alpae);
                    break;

                case HEADER.betae:
                    SetDataColumn(ref dc, true, typeof(double), data.betae);
                    break;

                case HEADER.L:
                    SetDataColumn(ref dc, true, typeof(int), data.L);
                    break;

                case HEADER.IRYL:
                    SetDataColumn(ref dc, true, typeof(int), data.IRYL);
                    break;
                    
                case HEADER.IUST:
                    SetDataColumn(ref dc, true, typeof(uint), data.IUST);
                    break;
            }
        }

        
        #endregion

        #region Init Grid
        /// <summary>
        /// Loads every record of _data.m_nbeamL into the table in list order, then puts the current
        /// cell on grid row 1, column 1, the ID of the first record. The table is cleared first, so
        /// a second call replaces rows instead of adding more.
        /// </summary>
        private void InitGrid()
        {
            DataTable dtSource = GridManager.GetDataTable();

            // 성능 향상을 위한 조치
            GridManager.BeginUpdate();
            // 데이터 영역 클리어..
            dtSource.Clear();

            // 그리드 데이터 작성..
            for (int i = 0; i < _data.m_nbeamL.Count; i++)
            {
                DataRow row = dtSource.NewRow();
                SetGridData(ref row, _data.m_nbeamL[i]);
                dtSource.Rows.Add(row);
            }


            GridManager.EndUpdate();
            GridManager.Refresh();

            GridManager.CurrentCellMoveTo(1, 1);
        }

        /// <summary>
        /// Copies every record field into the row by HEADER index, ID included; the reverse of
        /// GetDataValue, which skips the ID. Used at load time and for pasted new rows.
        /// </summary>
        private void SetGridData(ref DataRow dr, NBEAM data)
        {
            dr[(int)HEADER.ID] = data.ID;
            dr[(int)HEADER.NAME] = data.Name;
            dr[(int)HEADER.G] = data.G;
            dr[(int)HEADER.v] = data.v;
            dr[(int)HEADER.y] = data.y;
            dr[(int)HEADER.AREA] = data.AREA;
            dr[(int)HEADER.RIN] = data.RIN;
            dr[(int)HEADER.TYPE] = data.TYPE;
            dr[(int)HEADER.IHT] = data.IHT;
            dr[(int)HEADER.EI0] = data.EI0;
            dr[(int)HEADER.EI1] = data.EI1;
            dr[(int)HEADER.EI2] = data.EI2;
            dr[(int)HEADER.RM1] = data.RM1;
            dr[(int)HEADER.RM2] = data.RM2;
            dr[(int)HEADER.RM2N2] = data.RM2N2;
            dr[(int)HEADER.EFA] = data.EFA;
            dr[(int)HEADER.L] = data.L;
            dr[(int)HEADER.WIDTH] = data.WIDTH;
            dr[(int)HEADER.IUST] = data.IUST;
            dr[(int)HEADER.IRYL] = data.IRYL;
            dr[(int)HEADER.alpae] = data.alpae;
            dr[(int)HEADER.betae] = data.betae;
        }
        #endregion

        #region GetGridData
        /// <summary>
        /// Reads one grid row into nbeam, from NAME through betae, using grid column HEADER+1. The
        /// ID is not read; callers set it. It stops at the first problem: an empty cell shows a
        /// message naming its header, while text that fails to parse returns false with no message.
        /// Fields read before the failure stay assigned. TryParse here uses the current culture.
        /// </summary>
        private bool GetDataValue(int rowIndex, ref NBEAM nbeam)
        {
            // Every field follows the same steps: fetch the cell, reject DBNull through CheckNull,
            // then parse into the matching NBEAM field.
            int colIndex = (int)HEADER.NAME;
            object data = GridManager.GetDataValue(rowIndex, colIndex + 1);
            if(!CheckNull(data, _aHeader[colIndex]))
            {
                return false;
            }
            nbeam.Name = data.ToString();

            colIndex = (int)HEADER.G;
            data = GridManager.GetDataValue(rowIndex, colIndex + 1);
            if (!CheckNull(data, _aHeader[colIndex]))
            {
                return false;
            }
            if (!Double.TryParse(data.ToString(), out nbeam.G))
            {
                return false;
            }

            colIndex = (int)HEADER.v;
            data = GridManager.GetDataValue(rowIndex, colIndex + 1);
            if (!CheckNull(data, _aHeader[colIndex]))
            {
                return false;
            }
            if (!Double.TryParse(data.ToString(), out nbeam.v))
            {
                return false;
            }

            colIndex = (int)HEADER.y;
            data = GridManager.GetDataValue(rowIndex, colIndex + 1);
            if (!CheckNull(data, _aHeader[colIndex]))
            {
                return false;
            }
            if (!Double.TryParse(data.ToString(), out nbeam.y))
            {
                return false;
            }

            colIndex = (int)HEADER.AREA;
            data = GridManager.GetDataValue(rowIndex, colIndex + 1);
            if (!CheckNull(data, _aHeader[colIndex]))
            {
                return false;
            }
            if (!Double.TryParse(data.ToString(), out nbeam.AREA))
            {
                return false;
            }

            colIndex = (int)HEADER.RIN;
            data = GridManager.GetDataValue(rowIndex, colIndex + 1);
            if (!CheckNull(data, _aHeader[colIndex]))
            {
                return false;
            }
            if (!Double.TryParse(data.ToString(), out nbeam.RIN))
            {
                return false;
            }

            colIndex = (int)HEADER.TYPE;
            data = GridManager.GetDataValue(rowIndex, colIndex + 1);
            if (!CheckNull(data, _aHeader[colIndex]))
            {
                return false;
            }
            // TYPE, IHT, L and IRYL must be whole numbers within Int32, so a value such as 1.5
            // fails the parse.
            if (!Int32.TryParse(data.ToString(), out nbeam.TYPE))
            {
                return false;
            }

            colIndex = (int)HEADER.IHT;
            data = GridManager.GetDataValue(rowIndex, colIndex + 1);
            if (!CheckNull(data, _aHeader[colIndex]))
            {
                return false;
            }
            if (!Int32.TryParse(data.ToString(), out nbeam.IHT))
            {
                return false;
            }

            colIndex = (int)HEADER.EI0;
            data = GridManager.GetDataValue(rowIndex, colIndex + 1);
            if (!CheckNull(data, _aHeader[colIndex]))
            {
                return false;
            }
            if (!Double.TryParse(data.ToString(), out nbeam.EI0))
            {
                return false;
            }

            colIndex = (int)HEADER.EI1;
            data = GridManager.GetDataValue(rowIndex, colIndex + 1);
            if (!CheckNull(data, _aHeader[colIndex]))
            {
                return false;
            }
            if (!Double.TryParse(data.ToString(), out nbeam.EI1))
            {
                return false;
            }

            colIndex = (int)HEADER.EI2;
            data = GridManager.GetDataValue(rowIndex, colIndex + 1);
            if (!CheckNull(data, _aHeader[colIndex]))
            {
                return false;
            }
            if (!Double.TryParse(data.ToString(), out nbeam.EI2))
            {
                return false;
            }

            colIndex = (int)HEADER.RM1;
            data = GridManager.GetDataValue(rowIndex, colIndex + 1);
            if (!CheckNull(data, _aHeader[colIndex]))
            {
                return false;
            }
            if (!Double.TryParse(data.ToString(), out nbeam.RM1))
            {
                return false;
            }

            colIndex = (int)HEADER.RM2;
            data = GridManager.GetDataValue(rowIndex, colIndex + 1);
            if (!CheckNull(data, _aHeader[colIndex]))
            {
                return false;
            }
            if (!Double.TryParse(data.ToString(), out nbeam.RM2))
            {
                return false;
            }


            colIndex = (int)HEADER.RM2N2;
            data = GridManager.GetDataValue(rowIndex, colIndex + 1);
            if (!CheckNull(data, _aHeader[colIndex]))
            {
                return false;
            }
            if (!Double.TryParse(data.ToString(), out nbeam.RM2N2))
            {
                return false;
            }

            colIndex = (int)HEADER.EFA;
            data = GridManager.GetDataValue(rowIndex, colIndex + 1);
            if (!CheckNull(data, _aHeader[colIndex]))
            {
                return false;
            }
            if (!Double.TryParse(data.ToString(), out nbeam.EFA))
            {
                return false;
            }

            colIndex = (int)HEADER.L;
            data = GridManager.GetDataValue(rowIndex, colIndex + 1);
            if (!CheckNull(data, _aHeader[colIndex]))
            {
                return false;
            }
            if (!Int32.TryParse(data.ToString(), out nbeam.L))
            {
                return false;
            }

            colIndex = (int)HEADER.WIDTH;
            data = GridManager.GetDataValue(rowIndex, colIndex + 1);
            if (!CheckNull(data, _aHeader[colIndex]))
            {
                return false;
            }
            if (!Double.TryParse(data.ToString(), out nbeam.WIDTH))
            {
                return false;
            }
            
            colIndex = (int)HEADER.IUST;
            data = GridManager.GetDataValue(rowIndex, colIndex + 1);
            if (!CheckNull(data, _aHeader[colIndex]))
            {
                return false;
            }
            // IUST is parsed as uint, so a negative value such as -1 fails.
            if (!uint.TryParse(data.ToString(), out nbeam.IUST))
            {
                return false;
            }

            colIndex = (int)HEADER.IRYL;
            data = GridManager.GetDataValue(rowIndex, colIndex + 1);
            if (!CheckNull(data, _aHeader[colIndex]))
            {
                return false;
            }
            if (!Int32.TryParse(data.ToString(), out nbeam.IRYL))
            {
                return false;
            }

            colIndex = (int)HEADER.alpae;
            data = GridManager.GetDataValue(rowIndex, colIndex + 1);
            if (!CheckNull(data, _aHeader[colIndex]))
            {
                return false;
            }
            if (!Double.TryParse(data.ToString(), out nbeam.alpae))
            {
                return false;
            }

            colIndex = (int)HEADER.betae;
            data = GridManager.GetDataValue(rowIndex, colIndex + 1);
            if (!CheckNull(data, _aHeader[colIndex]))
            {
                return false;
            }
            if (!Double.TryParse(data.ToString(), out nbeam.betae))
            {
                return false;
            }

            return true;
        }
        
        /// <summary>
        /// Returns false and shows a message when the cell holds DBNull; the text is the localized
        /// IDS_ERROR_EMPTY_ string with the header inserted, titled with the product name. Any
        /// other value, an empty string included, passes.
        /// </summary>
        private bool CheckNull(object data, string strCol)
        {
            if (DBNull.Value.Equals(data))
            {
                MessageBox.Show(String.Format(TM._LS("IDS_ERROR_EMPTY_"), strCol),
                                     DBAdapter.GetProductName());
                return false;
            }
            return true;
        }
        #endregion

        #endregion



        #region  Action Events

        /// <summary>
        /// Hands grid validation errors to the shared message helper together with this grid's
        /// manager.
        /// </summary>
        private void OnValidateError(GridValidateErrorInfo errorInfo)
        {
            PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, GridManager);
        }

        /// <summary>
        /// Called for each cell as it is drawn; sets its enabled state and colours from values in
        /// the same row. Row 0 is the header and keeps its style.
        /// </summary>
        private void OnPrepareViewStyleInfo(GridPrepareViewStyleInfoEventArgs e)
        {
            if (e.RowIndex == 0) return;

            if (e.RowIndex < 0 || e.RowIndex >= GridManager.GetRowCount()) return;

            // Both values are looked up by header name, so they rely on _aHeader matching the
            // table columns. An empty cell leaves the dependent columns with their normal style.
            string strModel = GridManager.GetCellText(e.RowIndex, _aHeader[(int)HEADER.IRYL]);
            
            string strBoundary = GridManager.GetCellText(e.RowIndex, _aHeader[(int)HEADER.IHT]);

            if (strModel != string.Empty)
            {
                // IRYL of 0 disables the alpae and betae cells; any other value enables them.
                int nModel = System.Convert.ToInt32(strModel);

                bool Enabled = false;
                if (nModel == 0)
                {
                    Enabled = false;
                }
                else
                {
                    Enabled = true;
                }
                // Grid columns are HEADER+1, so these are grid columns 21 and 22.
                int nEci = (int)HEADER.alpae + 1;
                int nESh = (int)HEADER.betae + 1;
                if (e.ColIndex == nEci || e.ColIndex == nESh)
                {
                    e.Style.Enabled = Enabled;

                    // Disabled cells get white text on WhiteSmoke, so the value barely shows;
                    // enabled cells are black on white.
                    e.Style.BackColor = Enabled ? Color.White : Color.WhiteSmoke;
                    e.Style.TextColor = Enabled ? Color.Black : Color.White;

                }
            }

            if (strBoundary != string.Empty)
            {
                // IHT equal to 2 disables the two columns picked below and any other value enables
                // them, with the same colours as above.
                int nBoundary = System.Convert.ToInt32(strBoundary);
                bool Enabled = false;
                if (nBoundary == 2)
                {
                    Enabled = false;
                }
                else
                {
                    Enabled = true;
                }
                int nColI = (int)HEADER.EI2 + 1;
                int nColR = (int)HEADER.RM2 + 1;

                if (e.ColIndex == nColI || e.ColIndex == nColR)
                {
                    e.Style.Enabled = Enabled;

                    e.Style.BackColor = Enabled ? Color.White : Color.WhiteSmoke;
                    e.Style.TextColor = Enabled ? Color.Black : Color.White;

                }
            }
        }

        /// <summary>
        /// Saves a newly added grid row. The row is read over a default record, a new key is taken
        /// from the database, the record is converted into the two database structures and added.
        /// The ID is written into the grid only after the add succeeds, so a row whose ID is still
        /// 0 has no database record. Any earlier failure returns false and leaves the grid
        /// unchanged.
        /// </summary>
        private bool OnInsertRecord(int rowIndex)
        {
            NBEAM nBeam = _data.GetDefault_NBEAM();
            if (!GetDataValue(rowIndex, ref nBeam)) return false;

            
            DBAdapter db = DBAdapter.GetDocPoint();
            // Without a database connection the method returns false before a key is taken.
            if (!db.isConnectDB()) return false;
            nBeam.ID = db.attrAdapter.GetSproNewKey();

            gdbAdapter.T_SPRO_D_CS d = new gdbAdapter.T_SPRO_D_CS();
            gdbAdapter.T_SPRO_FLIP_BEAM_CS nbeam = new gdbAdapter.T_SPRO_FLIP_BEAM_CS();
           
            _data.ConvertData_NBEAM(nBeam, ref d, ref nbeam);
            if (!db.attrAdapter.AddSproFlipBeam(nBeam.ID, d, nbeam)) return false;

            int colIndex = (int)HEADER.ID;
            GridManager.SetDataValue(rowIndex, _aHeader[colIndex], nBeam.ID);
            
            return true;
        }

        /// <summary>
        /// Saves an edited row under its existing ID, which is read from grid column 1 before the
        /// rest of the row.
        /// </summary>
        private bool OnModifyRecord(int rowIndex, object DBKeyPrevious)
        {
            NBEAM nBeam = _data.GetDefault_NBEAM();

            int colIndex = (int)HEADER.ID;
            object data = GridManager.GetDataValue(rowIndex, colIndex + 1);
            if (!CheckNull(data, _aHeader[colIndex])) return false;
            if (!uint.TryParse(data.ToString(), out nBeam.ID))
            {
                return false;
            }
            // ID 0 means the row was never stored, so there is nothing to modify.
            if (nBeam.ID == 0) return false;
            if (!GetDataValue(rowIndex, ref nBeam)) return false;


            // Convert Data
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return false;
            gdbAdapter.T_SPRO_D_CS d = new gdbAdapter.T_SPRO_D_CS();
            // The stored record is loaded first so its nColor can be copied and put back after the
            // conversion, keeping the colour it had in the database. The same ID is passed as old
            // and new key, so an edit never changes the key.
            if (!db.attrAdapter.GetSpro(nBeam.ID, d)) return false;

            uint nColor = d.nColor;

            gdbAdapter.T_SPRO_FLIP_BEAM_CS nbeam = new gdbAdapter.T_SPRO_FLIP_BEAM_CS();

            _data.ConvertData_NBEAM(nBeam, ref d, ref nbeam);
            d.nColor = nColor;
            return db.attrAdapter.ModifySproFlipBeam(nBeam.ID, nBeam.ID, d, nbeam);
        }

        /// <summary>
        /// Deletes grid rows top through bottom, inclusive, reading each ID from grid column 1. An
        /// empty or unparsable ID returns false.
        /// </summary>
        private bool OnDeleteRecord(int top, int bottom)
        {
            DBAdapter db = DBAdapter.GetDocPoint();

            // 프로그램과 DBA가 넘어가는 곳에서 Check..
            if (!db.isConnectDB()) return false;
            uint nKey = 0;
            for (int i = top; i <= bottom; i++)
            {
                // ID값 읽어 옴..
                object data = GridManager.GetDataValue(i, 1);
                if (DBNull.Value.Equals(data)) return false;

                if (!uint.TryParse(data.ToString(), out nKey)) return false;

                // A row with ID 0 has no database record, so it is skipped.
                if (nKey == 0)
                {
                    continue;
                }

                // A failed delete returns false; records deleted earlier in the loop stay deleted.
                if(!db.attrAdapter.DelSpro(nKey)) return false;
            }

            return true;
        }
        /// <summary>
        /// Stores pasted clipboard values. On the add-new row the clipboard rows become new
        /// records; elsewhere they overwrite existing records starting at rowIndex and colIndex.
        /// The database is written before the grid is changed.
        /// </summary>
        private bool OnPasteClipboard(int rowIndex, int colIndex, DataTable dt)
        {
            // 외부 복사..
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return false;

            List<NBEAM> lstData = new List<NBEAM>();
            List<uint> lstID = new List<uint>();
            object data;
            int nRowCount = dt.Rows.Count;
            int nClipColCount = dt.Columns.Count;

            if (GridManager.IsAddNew())
            {
                // 추가하기 재 붙혀 넣기..
                // 컬럼 갯수가 다를 수 있기 때문에 확인 저장..
                if (nClipColCount < (int)HEADER.EFA - 2) return false;

                #region 신규 추가..
                // Fewer than 13 clipboard columns (EFA - 2) are rejected above. Each clipboard row
                // starts from a default record, so fields with no clipboard column keep their
                // defaults.
                for (int r = 0; r < nRowCount; r++)
                {
                    NBEAM nBeam = _data.GetDefault_NBEAM();
                    for (int c = nClipColCount - 1; c > -1; c--)
                    {
                        // New rows are pasted without the ID column: clipboard column c maps to
                        // HEADER c+1, so column 0 is NAME and column 20 is betae. Columns past 20
                        // match no branch and are ignored.
                        int iCol = c + 1;
                        data = dt.Rows[r][c];

                        if (iCol == (int)HEADER.NAME)
                        {
                            // An empty name or any value that fails to parse rejects the whole
                            // paste; nothing has been stored at that point.
                            if (data.ToString() == "") return false;
                            nBeam.Name = data.ToString();
                        }
                        else if (iCol == (int)HEADER.G)
                        {
                            if (!Double.TryParse(data.ToString(), out nBeam.G)) return false;
                        }
                        else if (iCol == (int)HEADER.v)
                        {
                            if (!Double.TryParse(data.ToString(), out nBeam.v)) return false;
                        }
                        else if (iCol == (int)HEADER.y)
                        {
                            if (!Double.TryParse(data.ToString(), out nBeam.y)) return false;
                        }
                        else if (iCol == (int)HEADER.AREA)
                        {
                            if (!Double.TryParse(data.ToString(), out nBeam.AREA)) return false;
                        }
                        else if (iCol == (int)HEADER.RIN)
                        {
                            if (!Double.TryParse(data.ToString(), out nBeam.RIN)) return false;
                        }
                        else if (iCol == (int)HEADER.TYPE)
                        {
                            if (!Int32.TryParse(data.ToString(), out nBeam.TYPE)) return false;
                        }
                        else if (iCol == (int)HEADER.IHT)
                        {
                            if (!Int32.TryParse(data.ToString(), out nBeam.IHT)) return false;
                        }
                        else if (iCol == (int)HEADER.EI0)
                        {
                            if (!Double.TryParse(data.ToString(), out nBeam.EI0)) return false;
                        }
                        else if (iCol == (int)HEADER.EI1)
                        {
                            if (!Double.TryParse(data.ToString(), out nBeam.EI1)) return false;
                        }
                        else if (iCol == (int)HEADER.EI2)
                        {
                            if (!Double.TryParse(data.ToString(), out nBeam.EI2)) return false;
                        }
                        else if (iCol == (int)HEADER.RM1)
                        {
                            if (!Double.TryParse(data.ToString(), out nBeam.RM1)) return false;
                        }
                        else if (iCol == (int)HEADER.RM2)
                        {
                            if (!Double.TryParse(data.ToString(), out nBeam.RM2)) return false;
                        }
                        else if (iCol == (int)HEADER.RM2N2)
                        {
                            if (!Double.TryParse(data.ToString(), out nBeam.RM2N2)) return false;
                        }
                        else if (iCol == (int)HEADER.EFA)
                        {
                            if (!Double.TryParse(data.ToString(), out nBeam.EFA)) return false;
                        }
                        else if (iCol == (int)HEADER.L)
                        {
                            if (!Int32.TryParse(data.ToString(), out nBeam.L)) return false;
                        }
                        else if (iCol == (int)HEADER.WIDTH)
                        {
                            if (!Double.TryParse(data.ToString(), out nBeam.WIDTH)) return false;
                        }
                        else if (iCol == (int)HEADER.IUST)
                        {
                            if (!uint.TryParse(data.ToString(), out nBeam.IUST)) return false;
                        }
                        else if(iCol == (int)HEADER.IRYL)
                        {
                            if (!Int32.TryParse(data.ToString(), out nBeam.IRYL)) return false;
                        }
                        else if(iCol == (int)HEADER.alpae)
                        {
                            if (!Double.TryParse(data.ToString(), out nBeam.alpae)) return false;
                        }
                        else if(iCol == (int)HEADER.betae)
                        {
                            if (!Double.TryParse(data.ToString(), out nBeam.betae)) return false;
                        }
                    }

                    lstData.Add(nBeam);

                    // Keys are the current largest key plus the row number, read before any new
                    // record is added: with a largest key of 40, three rows get 41, 42 and 43.
                    uint nLast = db.attrAdapter.GetSproLargeKey() + (uint)(r + 1);
                    lstID.Add(nLast);
                }

                List<gdbAdapter.T_SPRO_D_CS> dbD = new List<gdbAdapter.T_SPRO_D_CS>();
                List<gdbAdapter.T_SPRO_FLIP_BEAM_CS> dbBeam = new List<gdbAdapter.T_SPRO_FLIP_BEAM_CS>();

                // All records are converted and added in one call, in the same order as lstID.
                _data.ConvertData_NBEAM(lstData, ref dbD, ref dbBeam);

                if(!db.attrAdapter.AddSproFlipBeam(lstID, dbD, dbBeam))
                { return false; }

                // 그리드 Update
                DataRow dr = null;

                GridManager.BeginUpdate();

                // Each stored record is then inserted into the grid with its new ID. If an insert
                // fails, the update is ended and false returned; the records already added to the
                // database are not removed here.
                for (int i = 0; i < dbD.Count; i++)
                {
                    dr = GridManager.GetNewRow();
                    SetGridData(ref dr, lstData[i]);
                    dr[(int)HEADER.ID] = lstID[i];
                    if (!GridManager.InsertRecord(dr))
                    {
                        GridManager.EndUpdate();
                        return false;
                    }
                }

                GridManager.EndUpdate();
                GridManager.Refresh();
            }
            #endregion
            else
            {
                lstData.Clear();
                lstID.Clear();
                List<uint> lstColor = new List<uint>();

                // Builds the current record for each target row: grid row rowIndex + r, ID from
                // grid column 1, the other fields through GetDataValue, plus the stored colour.
                // The whole existing row must be valid, even the cells the paste will replace.
                for (int r = 0; r < nRowCount; r++)
                {
                    int gridRow = rowIndex + r;

                    NBEAM nBeam = _data.GetDefault_NBEAM();

                    int colID = (int)HEADER.ID;
                    data = GridManager.GetDataValue(gridRow, colID + 1);
                    if (!CheckNull(data, _aHeader[colID])) return false;
                    if (!uint.TryParse(data.ToString(), out nBeam.ID))
                    {
                        return false;
                    }
                    lstID.Add(nBeam.ID);

                    if (!GetDataValue(gridRow, ref nBeam)) return false;
                    lstData.Add(nBeam);

                    gdbAdapter.T_SPRO_D_CS cs = new gdbAdapter.T_SPRO_D_CS();
                    // The stored colour of each record is kept so it can be put back after
                    // conversion.
                    if(!db.attrAdapter.GetSpro(nBeam.ID, cs)) return false;
                    lstColor.Add(cs.nColor);
                }


                // 매칭 시키기..
                // 매칭범위는 GridManager.ColCount 만큼만..
                for (int nr = 0; nr < nRowCount; nr++)
                {
                    NBEAM nBeam = lstData[nr];

                    for (int nc = nClipColCount - 1; nc > -1; nc--)
                    {
                        data = dt.Rows[nr][nc];
                        // Clipboard column nc lands on HEADER colIndex - 1 + nc, since grid
                        // columns are HEADER+1: pasting at grid column 3 puts clipboard column 0
                        // into G (2) and column 1 into v (3). An empty name or an unparsable value
                        // rejects the paste before anything is stored.
                        int iCol = colIndex - 1 + nc;
                        if (iCol == (int)HEADER.NAME)
                        {
                            if (data.ToString() == "") return false;
                            nBeam.Name = data.ToString();
                        }
                        else if (iCol == (int)HEADER.G)
                        {
                            if (!Double.TryParse(data.ToString(), out nBeam.G)) return false;
                        }
                        else if (iCol == (int)HEADER.v)
                        {
                            if (!Double.TryParse(data.ToString(), out nBeam.v)) return false;
                        }
                        else if (iCol == (int)HEADER.y)
                        {
                            if (!Double.TryParse(data.ToString(), out nBeam.y)) return false;
                        }
                        else if (iCol == (int)HEADER.AREA)
                        {
                            if (!Double.TryParse(data.ToString(), out nBeam.AREA)) return false;
                        }
                        else if (iCol == (int)HEADER.RIN)
                        {
                            if (!Double.TryParse(data.ToString(), out nBeam.RIN)) return false;
                        }
                        else if (iCol == (int)HEADER.TYPE)
                        {
                            if (!Int32.TryParse(data.ToString(), out nBeam.TYPE)) return false;
                        }
                        else if (iCol == (int)HEADER.IHT)
                        {
                            if (!Int32.TryParse(data.ToString(), out nBeam.IHT)) return false;
                        }
                        else if (iCol == (int)HEADER.EI0)
                        {
                            if (!Double.TryParse(data.ToString(), out nBeam.EI0)) return false;
                        }
                        else if (iCol == (int)HEADER.EI1)
                        {
                            if (!Double.TryParse(data.ToString(), out nBeam.EI1)) return false;
                        }
                        else if (iCol == (int)HEADER.EI2)
                        {
                            if (!Double.TryParse(data.ToString(), out nBeam.EI2)) return false;
                        }
                        else if (iCol == (int)HEADER.RM1)
                        {
                            if (!Double.TryParse(data.ToString(), out nBeam.RM1)) return false;
                        }
                        else if (iCol == (int)HEADER.RM2)
                        {
                            if (!Double.TryParse(data.ToString(), out nBeam.RM2)) return false;
                        }
                        else if (iCol == (int)HEADER.RM2N2)
                        {
                            if (!Double.TryParse(data.ToString(), out nBeam.RM2N2)) return false;
                        }
                        else if (iCol == (int)HEADER.EFA)
                        {
                            if (!Double.TryParse(data.ToString(), out nBeam.EFA)) return false;
                        }
                        else if (iCol == (int)HEADER.L)
                        {
                            if (!Int32.TryParse(data.ToString(), out nBeam.L)) return false;
                        }
                        else if (iCol == (int)HEADER.WIDTH)
                        {
                            if (!Double.TryParse(data.ToString(), out nBeam.WIDTH)) return false;
                        }
                        else if (iCol == (int)HEADER.IUST)
                        {
                            if (!uint.TryParse(data.ToString(), out nBeam.IUST)) return false;
                        }
                        else if (iCol == (int)HEADER.IRYL)
                        {
                            if (!Int32.TryParse(data.ToString(), out nBeam.IRYL)) return false;
                        }
                        else if (iCol == (int)HEADER.alpae)
                        {
                            if (!Double.TryParse(data.ToString(), out nBeam.alpae)) return false;
                        }
                        else if (iCol == (int)HEADER.betae)
                        {
                            if (!Double.TryParse(data.ToString(), out nBeam.betae)) return false;
                        }
                    }

                    // Writes the updated record back into the list, which keeps the change whether
                    // NBEAM is a value type or a reference type.
                    lstData[nr] = nBeam;
                }

                List<gdbAdapter.T_SPRO_D_CS> dbD = new List<gdbAdapter.T_SPRO_D_CS>();
                List<gdbAdapter.T_SPRO_FLIP_BEAM_CS> dbSRCBeam = new List<gdbAdapter.T_SPRO_FLIP_BEAM_CS>();

                _data.ConvertData_NBEAM(lstData, ref dbD, ref dbSRCBeam);

                // Colours are restored by position only when the conversion produced one entry per
                // row.
                if (dbD.Count == lstColor.Count)
                {
                    for(int i=0; i< dbD.Count; i++)
                    {
                        dbD[i].nColor = lstColor[i];
                    }
                }

                // The same key list is passed as old and new keys, so no key changes.
                if (!db.attrAdapter.ModifySproFlipBeam(lstID, lstID, dbD, dbSRCBeam))
                {
                    return false;
                }

                GridManager.BeginUpdate();
                // The pasted cells are written straight into the DataTable between BeginUpdate and
                // EndUpdate, with LockUniqueContraints and UnLockUniqueContraints around the
                // writes.
                GridManager.LockUniqueContraints();

                DataTable dtSource = GridManager.GetDataTable();

                for (int r = 0; r < nRowCount; r++)
                {
                    for (int c = 0; c < nClipColCount && colIndex - 1 + c < dtSource.Columns.Count; c++)
                    {
                        // Table rows and columns are one less than grid indexes: a paste at grid
                        // row 2, column 3 writes clipboard cell [0][0] to table row 1, column 2.
                        // Every clipboard cell within the table's columns is copied as given.
                        dtSource.Rows[rowIndex - 1 + r][colIndex - 1 + c] = dt.Rows[r][c];
                    }
                }

                GridManager.EndUpdate();
                GridManager.UnLockUniqueContraints();
            }

            // Both branches reach this Refresh after their grid update.
            GridManager.Refresh();
            return true;
        }

        #endregion

        void ObserverLanguage.LangUpdate()
        {
           
        }
    }
}
