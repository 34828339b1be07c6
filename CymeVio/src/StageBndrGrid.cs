/*
 * Shows, as an editable grid, whether each boundary set is listed as active (O), deactive (X) or
 * in neither list (-) for every stage that is not a sub-stage. InitParent must be called first,
 * because the row order and the modified flag come from the parent form. InitializeTable then
 * loads stage and set keys from the database, builds the layout and fills values and colours
 * through SetTableData. Edits arrive through OnSelValueChange, which rewrites and recolours cells
 * to the right of the edit to keep the row consistent. SaveTableData copies the final values into
 * per-stage records supplied by the caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using GTS2D_adp;
using MAF.UI.Forms.Grid;
using Syncfusion.Windows.Forms.Grid;

namespace CymeVio
{
    public partial class StageBndrGrid : MIDASGridEditComponent 
    {
        /// <summary>
        /// Parent form. SetDataKeyList reads its SortIndex and OnSelValueChange sets its
        /// IsModifiedData, so it must be assigned through InitParent before the table is built or
        /// edited.
        /// </summary>
        StageActiveData _parentForm = null;

        /// <summary>
        /// Keys of the stages that are not sub-stages, in database order. The stage at index i is
        /// shown in grid column i + 2, because column 0 holds the set names and column 1 is the
        /// check column.
        /// </summary>
        private List<UInt32> _stagList = new List<UInt32>();
        /// <summary>
        /// Boundary set keys in display order. The set at index i is grid row i + 1, below the
        /// header row, and SaveTableData maps rows back to keys through this list.
        /// </summary>
        private List<UInt32> _dataList = new List<UInt32>();

        /// <summary>
        /// Maps a set name to its load index, while _keyList maps the same index to the set key.
        /// InitializeData rebuilds both, and SetDataKeyList uses them to order rows by name or by
        /// load order.
        /// </summary>
        private Dictionary<string, int> _nameList = null;
        private Dictionary<int, UInt32> _keyList = null;

        public StageBndrGrid()
        {
            InitializeComponent();

            // Routes every cell edit of the grid to OnSelValueChange. Both constructors register
            // it, so the control behaves the same however it is created.
            GridManager.CELLCanged = new GridEditManager._DCellChanged(OnSelValueChange);
        }

        public StageBndrGrid(IContainer container)
        {
            ///
            /// Windows.Forms 클래스 작성기 지원에 필요합니다.
            ///
            container.Add(this);

            InitializeComponent();

            GridManager.CELLCanged = new GridEditManager._DCellChanged(OnSelValueChange);
        }

        public void InitParent(StageActiveData stageActiveData)
        {
            _parentForm = stageActiveData;
        }

        /// <summary>
        /// Reloads the stage column list and the set lookup tables from the database, then orders
        /// the rows through SetDataKeyList.
        /// </summary>
        private void InitializeData()
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            dbAdapter.isConnectDB();
            UInt32[] bndrKeyList;

            dbAdapter.bndrAdapter.GetBsetKeyList(out bndrKeyList);

            _stagList.Clear();
            UInt32[] keyList;
            gdbAdapter.T_STAG_D_CS stageD = new gdbAdapter.T_STAG_D_CS();

            dbAdapter.stagAdapter.GetStagKeyList(out keyList);

            foreach (UInt32 key in keyList)
            {
                dbAdapter.stagAdapter.GetStag(key, stageD);

                // Stages flagged as sub-stages get no column.
                if (stageD.bSubStage)
                    continue;

                _stagList.Add(key);
            }

            _nameList = new Dictionary<string, int>();
            _keyList = new Dictionary<int, uint>();

            int index = 0;
            gdbAdapter.T_BSET_CS bset = new gdbAdapter.T_BSET_CS();
            foreach (UInt32 k in bndrKeyList)
            {
                // Only sets that GetBset reads successfully get an index, so indexes stay
                // consecutive from 0. For example, keys 7, 9, 12 with 9 unreadable give 0→7 and
                // 1→12. A second set with an already used name makes Dictionary.Add throw.
                if (dbAdapter.bndrAdapter.GetBset(k, bset))
                {
                    _nameList.Add(bset.strName, index);
                    _keyList.Add(index++, k);
                }
            }

            SetDataKeyList();
        }

        /// <summary>
        /// Builds the layout and then fills it. Row 0 and column 0 are headers, column 1 is the
        /// check column, columns 2 onward hold one stage each, and rows 1 onward hold one set each.
        /// With 3 stages and 5 sets this gives 6 rows and 5 columns.
        /// </summary>
        public void InitializeTable()
        {
            GridParam param = new GridParam();

            // Must run before the counts below, which are taken from the lists it fills.
            InitializeData();

            param.m_nRowHeaderCount = 1;
            param.m_nColHeaderCount = 1;
            param.m_nRowCount = param.m_nRowHeaderCount + _dataList.Count;
            param.m_nColumnCount = param.m_nColHeaderCount + _stagList.Count + 1;

            HeaderTitleInfo headerInfo = new HeaderTitleInfo(0, 0, TM._LS("IDS_BOUNDARY_SET"));
            
            param.m_aHeaderTitleInfo.Add(headerInfo);

            // Column 1 gets the total label and each later column gets its stage name, both from
            // GetRowHeaderTitle.
            for (int col = 1; col < param.m_nColumnCount; col++)
            {
                string title = GetRowHeaderTitle(col);
                headerInfo = new HeaderTitleInfo(0, col, title);

                param.m_aHeaderTitleInfo.Add(headerInfo);
            }

            // Each data row is labelled with the name of its set, looked up by GetColHeaderTitle
            // through _dataList.
            for (int row = 1; row < param.m_nRowCount; row++)
            {
                string title = GetColHeaderTitle(row);
                headerInfo = new HeaderTitleInfo(row, 0, title);

                param.m_aHeaderTitleInfo.Add(headerInfo);
            } 

            for (int i = 0; i < param.m_nRowHeaderCount; ++i)
                param.m_aRowHeightInfo.Add(new Syncfusion.Windows.Forms.Grid.GridRowHeight(i, 50));

            param.m_aColWidthInfo.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 120));

            for (int i = 1; i < param.m_nColHeaderCount; ++i)
                param.m_aColWidthInfo.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth(i, 60));

            GridRangeStyle style;

            // Column 1 becomes a check-box column. OnSelValueChange and UpdateCheckState read its
            // value as the text "1" or "0".
            GridStyleHelper.MakeCheckCellType_NumTypeValue(out style, GridRangeInfo.Cols(1, 1));
            style.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;

            param.m_aGridRangeStyles.Add(style);

            // One choice list is shared by every stage cell: "-" stores 0, "O" stores 1 and "X"
            // stores 2. SetTableData, SaveTableData, UpdateCheckState and OnSelValueChange all
            // depend on these three numbers.
            DataTable dt = new DataTable();

            dt.Columns.Add(new DataColumn("display", typeof(string)));
            dt.Columns.Add(new DataColumn("value", typeof(int)));
            dt.Rows.Add("-", 0);
            dt.Rows.Add("O", 1);
            dt.Rows.Add("X", 2);

            for (int i = 0; i < _dataList.Count; i++)
            {
                for (int j = 0; j < _stagList.Count; j++)
                {
                    GridRangeStyle rangeStyle;

                    // Each data cell (row i + 1, column j + 2) gets an exclusive combo over the
                    // shared table, typed int, so its values are cast to int when read back.
                    GridStyleHelper.MakeComboCellType_Exclusive(out rangeStyle, GridRangeInfo.Cell(i + 1, j + 2), typeof(int));

                    rangeStyle.StyleInfo.DataSource = dt;

                    param.m_aGridRangeStyles.Add(rangeStyle);
                }
            }

            // The grid is cleared and given the new layout before SetTableData writes values into
            // the cells this layout creates.
            GridManager.ClearGrid();
            GridManager.SetImportGridParam(param);
            SetTableData();
        }
       
        /// <summary>
        /// Fills _dataList from the lookup tables. SortIndex 0 orders rows by set name with the
        /// default string comparison, so names C, A, B loaded in that order give the keys of A, B,
        /// C. SortIndex 1 keeps load order by walking indexes 0 to Count - 1. Any other value
        /// leaves the list empty, and the grid then has no data rows.
        /// </summary>
        private void SetDataKeyList()
        {
            _dataList.Clear();

            switch (_parentForm.SortIndex)
            {
                case 0:
                    {
                        List<string> nameList = _nameList.Keys.ToList<string>();
                        nameList.Sort();

                        foreach(string el in nameList)
                        {
                            int key = _nameList[el];
                            _dataList.Add(_keyList[key]);
                        }                

                        break;
                    }

                case 1:
                    {
                        for (int i = 0; i < _keyList.Count ; i++)
                        {
                            _dataList.Add(_keyList[i]);
                        }

                        break;
                    }
            }
        }
        /// <summary>
        /// Writes stored values into the stage cells, colours them, then refreshes the check
        /// column. Each stage's T_STGM_D_CS record gives 1 if the row's set is in aActiveBsetK,
        /// otherwise 2 if it is in aDeactiveBsetK, otherwise 0. Active is tested first, so a set in
        /// both lists shows O.
        /// </summary>
        private void SetTableData()
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            dbAdapter.isConnectDB();
            bool bQueried = false;
            bool bColorChk = false;
            object obj = null;

            GridStyleInfo styleInfo = null;
            uint sKey = 0;

            for (int col = 0; col < _stagList.Count; col++)
            {
                sKey = _stagList[col];

                gdbAdapter.T_STGM_D_CS stageMD = new gdbAdapter.T_STGM_D_CS();
                dbAdapter.stagAdapter.GetStgm(sKey, stageMD);

                for (int row = 0; row < _dataList.Count; row++)
                {              
                    bQueried = false;
                    foreach (UInt32 k in stageMD.aActiveBsetK)
                    {
                        if (_dataList[row] != k)
                            continue;

                        bQueried = true;
                        GridManager.SetDataValue(row + 1, col + 2, 1);
                        break;
                    }

                    if (!bQueried)
                    {
                        foreach (UInt32 k in stageMD.aDeactiveBsetK)
                        {
                            if (_dataList[row] != k)
                                continue;
                       
                            bQueried = true;
                            GridManager.SetDataValue(row + 1, col + 2, 2);
                            break;
                        }
                    }

                    if(!bQueried)
                         GridManager.SetDataValue(row + 1, col + 2, 0);
                }                                        
            }
                // Colouring pass, run left to right along each row. An O cell becomes PowderBlue
                // and an X cell White. A "-" cell takes the colour of the nearest O or X to its
                // left, or White if there is none. Values 0,1,0,2,0 give White, Blue, Blue, White,
                // White.
                for (int row = 0; row < _dataList.Count; row++)
                {
                    bColorChk = false;
                    for (int col = 0; col < _stagList.Count; col++)
                    {
                        obj = GridManager.GetDataValue(row + 1, col + 2);

                        if ((int)obj == 0)
                        {
                            styleInfo = GridManager.GetCellStyleInfo(row + 1, col + 2);
                            styleInfo.BackColor = OriginCellColor = bColorChk ? Color.PowderBlue : Color.White;
                        }

                        else
                        {
                            bColorChk = (int)obj == 1 ? true : false;
                            styleInfo = GridManager.GetCellStyleInfo(row + 1, col + 2);
                            styleInfo.BackColor = OriginCellColor = bColorChk ? Color.PowderBlue : Color.White;
                        }                      
                    }
                }
                // Runs after every value is written, because it derives column 1 from them.
                UpdateCheckState();
      }

        /// <summary>
        /// Returns the header text for grid column c. Column 1 gets the text TM._LS returns for the
        /// total-stage key. Any c from 2 reads the name of the stage at _stagList[c - 2], so c may
        /// be at most _stagList.Count + 1.
        /// </summary>
        private string GetRowHeaderTitle(int colIndex)
        {

            if (colIndex == 1)
                return TM._LS("IDS_CMD_TOTAL_STAG");

            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            dbAdapter.isConnectDB();
            gdbAdapter.T_STAG_D_CS stageD = new gdbAdapter.T_STAG_D_CS();

            dbAdapter.stagAdapter.GetStag(_stagList[colIndex - 2], stageD);

            return stageD.strName;
        }

        /// <summary>
        /// Returns the name of the set in grid row r, read from the database for _dataList[r - 1].
        /// r starts at 1.
        /// </summary>
        private string GetColHeaderTitle(int rowIndex)
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            dbAdapter.isConnectDB();

            gdbAdapter.T_BSET_CS bset = new gdbAdapter.T_BSET_CS();

            dbAdapter.bndrAdapter.GetBset(_dataList[rowIndex - 1], bset);

            return bset.strName;
        }

        /// <summary>
        /// Copies the grid into caller-supplied stage records. aStgmD[i] must belong to
        /// _stagList[i], the stage of column i + 2, and the array needs at least _stagList.Count
        /// entries with non-null lists. O appends the row's set key to aActiveBsetK, X appends it
        /// to aDeactiveBsetK, and "-" adds nothing. Existing list contents are kept. Returns false,
        /// writing nothing, only when isConnectDB reports no connection.
        /// </summary>
        public bool SaveTableData(ref gdbAdapter.T_STGM_D_CS[] aStgmD)
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (!dbAdapter.isConnectDB())
                return false;

            // Offsets from list indexes to grid cells: one header row, and two leading columns for
            // the names and the check box.
            int skipRow = 1;
            int skipCol = 2;
            UInt32[] arrStagKey = new UInt32[_stagList.Count];
            for (int nCol = 0; nCol < _stagList.Count; ++nCol)
            {
                arrStagKey[nCol] = _stagList[nCol];

                for (int nRow = 0; nRow < _dataList.Count; ++nRow)
                {
                    object dataVal = GridManager.GetDataValue(nRow + skipRow, nCol + skipCol);

                    if ((int)dataVal == 1)
                        aStgmD[nCol].aActiveBsetK.Add(_dataList[nRow]);
                    else if ((int)dataVal == 2)
                        aStgmD[nCol].aDeactiveBsetK.Add(_dataList[nRow]);
                }
            }

            return true;
        }

        /// <summary>
        /// Derives the check column from the stage cells. Only rows whose first stage cell is O are
        /// touched: column 1 becomes 1 unless an X appears in a later stage column, in which case
        /// it becomes 0. For example, O,-,O gives 1 and O,X,- gives 0. Rows starting with - or X
        /// keep their current check value.
        /// </summary>
        private void UpdateCheckState()
        {
            int nRow = GridManager.GetDataRowCount();
            int nCol = GridManager.GetDataColumnCount();
            object rowCheckCell = null;
            int rowCheckVal = 0;

            for (int row = 1; row <= nRow; ++row)
            {
                rowCheckCell = GridManager.GetDataValue(row, 2);

                // The value is parsed from its text, and anything that does not parse counts as 0.
                int.TryParse(rowCheckCell.ToString(), out rowCheckVal);
                if (rowCheckVal == 1)
                {
                    int checkState = 1;
                    string state = (string)GridManager.GetDataValue(row, 1);

                    for (int col = 3; col < nCol; ++col)
                    {
                        rowCheckCell = GridManager.GetDataValue(row, col);
                        int.TryParse(rowCheckCell.ToString(), out rowCheckVal);
                        if (rowCheckVal == 2)
                            checkState = 0;
                    }

                    // Column 1 holds text, so the new state is compared as text and written only
                    // when it differs.
                    if (checkState.ToString() != state)
                        GridManager.SetDataValue(row, 1, checkState);
                }
            }
        }

        /// <summary>
        /// Keeps a row consistent after one cell is edited. An edit in column 1 resets the whole
        /// row. An edit in a stage column is handled by the chosen text, and cells to its right are
        /// rewritten and recoloured so that a repeated choice before the next opposite one is
        /// cleared to "-".
        /// </summary>
        private void OnSelValueChange(int rowIndex, int colIndex, object dataValue, string activeText)
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            dbAdapter.isConnectDB();

            // Any edit marks the parent form as modified.
            _parentForm.IsModifiedData = true;

            GridStyleInfo styleInfo = null;

            if (colIndex == 1) //체크상태 값일경우
            {
                // Checking the box makes the first stage O and every later stage "-", all
                // PowderBlue. Unchecking sets every stage to "-" and White.
                bool bCheck = ((string)dataValue == "1") ? true : false;
                if (bCheck)
                {
                    for (int col = 0; col < _stagList.Count; col++)
                    {
                        if (col == 0)
                            GridManager.SetDataValue(rowIndex, col + 2, 1);

                        else
                            GridManager.SetDataValue(rowIndex, col + 2, 0);

                        styleInfo = GridManager.GetCellStyleInfo(rowIndex, col + 2);
                        styleInfo.BackColor = Color.PowderBlue;
                    }
                }
                else
                {
                    for (int col = 0; col < _stagList.Count; col++)
                    {
                        GridManager.SetDataValue(rowIndex, col + 2, 0);

                        styleInfo = GridManager.GetCellStyleInfo(rowIndex, col + 2);
                        styleInfo.BackColor = Color.White;
                    }
                }
            }

            else //해당 셀 값일경우
            {
                object obj = 0;
                int selectValue = 0;
                int forwardValue = 0;

                switch (activeText)
                {
                    // Choosing "-" takes the left neighbour's colour as the state in effect and
                    // gives it to this cell. If the colour is PowderBlue, the scan to the right
                    // stops at the first X and clears O cells to "-". If it is White, the scan
                    // stops at the first O and clears X cells. Every scanned cell takes the same
                    // colour.
                    case "-":
                        {
                            styleInfo = GridManager.GetCellStyleInfo(rowIndex, colIndex - 1);
                            Color color = styleInfo.BackColor;

                            styleInfo = GridManager.GetCellStyleInfo(rowIndex, colIndex);
                            styleInfo.BackColor = OriginCellColor = color;

                            selectValue = color == Color.PowderBlue ? 2 : 1;
                            forwardValue = color == Color.PowderBlue ? 1 : 2;

                            for (int nCol = GridManager.GetDataColumnCount(), col = colIndex + 1; col < nCol; col++)
                            {
                                obj = GridManager.GetDataValue(rowIndex, col);
                                if ((int)obj == selectValue)
                                    break;

                                if ((int)obj == forwardValue)
                                    GridManager.SetDataValue(rowIndex, col, 0);

                                styleInfo = GridManager.GetCellStyleInfo(rowIndex, col);
                                styleInfo.BackColor = OriginCellColor = color;
                            }

                            break;
                        }

                    // Choosing O: if the left cell is "-" and already PowderBlue, the new O
                    // repeats the state in effect and is stored as "-". Column 2 has no stage to
                    // its left, so this test starts at column 3. For example, values 1,0,0,1 with
                    // O chosen at the third cell become 1,0,0,0, all PowderBlue, because the scan
                    // also clears the later O.
                    case "O":
                        {
                            selectValue = 2;
                            forwardValue = 1;

                            obj = GridManager.GetDataValue(rowIndex, colIndex - 1);

                            styleInfo = GridManager.GetCellStyleInfo(rowIndex, colIndex - 1);

                            if (colIndex > 2)
                                if ((int)obj == 0)//  왼쪽꺼가 -  일때
                                    if(styleInfo.BackColor == Color.PowderBlue)
                                    GridManager.SetDataValue(rowIndex, colIndex, 0);

                            styleInfo = GridManager.GetCellStyleInfo(rowIndex, colIndex); 
                            styleInfo.BackColor = OriginCellColor = Color.PowderBlue;

                            // Cells to the right turn PowderBlue up to the first X, and any O
                            // among them is cleared to "-".
                            for (int nCol = GridManager.GetDataColumnCount(), col = colIndex + 1; col < nCol; col++)
                            {
                                obj = GridManager.GetDataValue(rowIndex, col);

                                if ((int)obj == selectValue)
                                    break;

                                if ((int)obj == forwardValue)
                                    GridManager.SetDataValue(rowIndex, col, 0);

                                styleInfo = GridManager.GetCellStyleInfo(rowIndex, col);
                                styleInfo.BackColor = OriginCellColor = Color.PowderBlue;
                            }

                            break;
                        }

                    // Choosing X mirrors O with White. An X after a White "-" is stored as "-",
                    // and cells up to the next O turn White, with any X among them cleared.
                    case "X":
                        {
                            selectValue = 1;
                            forwardValue = 2;

                            obj = GridManager.GetDataValue(rowIndex, colIndex - 1);

                            styleInfo = GridManager.GetCellStyleInfo(rowIndex, colIndex - 1);
                            if (colIndex > 2)
                                if ((int)obj == 0) //왼쪽 그리드셀이 - 일때
                                    if (styleInfo.BackColor == Color.White)
                                        GridManager.SetDataValue(rowIndex, colIndex, 0);

                            styleInfo = GridManager.GetCellStyleInfo(rowIndex, colIndex);
                            styleInfo.BackColor = OriginCellColor = Color.White;

                            for (int nCol = GridManager.GetDataColumnCount(), col = colIndex + 1; col < nCol; col++)
                            {
                                obj = GridManager.GetDataValue(rowIndex, col);

                                if ((int)obj == selectValue)
                                    break;

                                if ((int)obj == forwardValue)
                                    GridManager.SetDataValue(rowIndex, col, 0);

                                styleInfo = GridManager.GetCellStyleInfo(rowIndex, col);
                                styleInfo.BackColor = OriginCellColor = Color.White;
                            }

                            break;
                        }
                }
            }           
        }
    }
}
