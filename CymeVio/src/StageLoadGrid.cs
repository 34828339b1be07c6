/*
 * Displays and edits a grid of load sets against stages, marking each set as active (O), deactive
 * (X) or in neither list (-) for every stage that is not a sub-stage. The parent form must be
 * attached through InitParent before anything else, because it supplies the row sort order and
 * receives the modified flag. InitializeTable reads stage and load set keys from the database,
 * lays out the grid and fills it through SetTableData. OnSelValueChange reacts to each edit by
 * rewriting and recolouring the cells to the right. SaveTableData writes the result into stage
 * records the caller supplies.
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
    public partial class StageLoadGrid : MIDASGridEditComponent 
    {
        /// <summary>
        /// Parent form. Its SortIndex chooses the row order and its IsModifiedData is set on every
        /// edit, so InitParent must run before InitializeTable or any edit.
        /// </summary>
        StageActiveData _parentForm = null;

        /// <summary>
        /// Keys of the stages that are not sub-stages and could be read. The stage at index i
        /// occupies grid column i + 2, after the name column and the check column.
        /// </summary>
        private List<UInt32> _stageList = new List<UInt32>();
        /// <summary>
        /// Load set keys in row order. Index i is grid row i + 1, and SaveTableData turns rows back
        /// into keys through this list.
        /// </summary>
        private List<UInt32> _dataList = new List<UInt32>();

        /// <summary>
        /// Maps a load set name to a consecutive index, while _keyList maps that index to the set
        /// key. SetDataKeyList builds the row order from these two tables.
        /// </summary>
        private Dictionary<string, int> _nameList = null;
        private Dictionary<int, UInt32> _keyList = null;

        public StageLoadGrid()
        {
            InitializeComponent();

            // Every cell edit is delivered to OnSelValueChange. Registering it in both
            // constructors gives the same behaviour whichever one is used.
            GridManager.CELLCanged = new GridEditManager._DCellChanged(OnSelValueChange);
        }

        public StageLoadGrid(IContainer container)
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
        /// Reads stage and load set keys from the database into the column list and lookup tables,
        /// then orders the rows.
        /// </summary>
        private void InitializeData()
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            dbAdapter.isConnectDB();
            UInt32[] loadKeyList;

            dbAdapter.loadAdapter.GetLsetKeyList(out loadKeyList);

            _stageList.Clear();
            UInt32[] keyList;

            gdbAdapter.T_STAG_D_CS stageD = new gdbAdapter.T_STAG_D_CS();

            dbAdapter.stagAdapter.GetStagKeyList(out keyList);

            foreach (UInt32 key in keyList)
            {
                // Stages that GetStag cannot read are left out, as are sub-stages.
                if (!dbAdapter.stagAdapter.GetStag(key, stageD))
                    continue;

                if (stageD.bSubStage)
                    continue;

                _stageList.Add(key);
            }

            _nameList = new Dictionary<string, int>();
            _keyList = new Dictionary<int, uint>();

            int index = 0;
            gdbAdapter.T_LSET_CS lset = new gdbAdapter.T_LSET_CS();
            foreach (UInt32 k in loadKeyList)
            {
                // Indexes are given only to readable sets, so they run 0, 1, 2 without gaps even
                // when a key is skipped. For example, keys 4, 8, 15 with 8 unreadable give 0→4 and
                // 1→15. Two sets with the same name make Dictionary.Add throw.
                if (dbAdapter.loadAdapter.GetLset(k, lset))
                {
                    _nameList.Add(lset.strName, index);
                    _keyList.Add(index++, k);
                }
            }

            SetDataKeyList();
        }

        /// <summary>
        /// Lays out and fills the grid. Row 0 and column 0 hold headers, column 1 is the check
        /// column, and each stage and each set adds one column or row. Two stages and four sets
        /// give 5 rows and 4 columns.
        /// </summary>
        public void InitializeTable()
        {
            GridParam param = new GridParam();

            // Has to come first, because the row and column counts are taken from the lists it
            // fills.
            InitializeData();

            param.m_nRowHeaderCount = 1;
            param.m_nColHeaderCount = 1;
            param.m_nRowCount = param.m_nRowHeaderCount + _dataList.Count;
            param.m_nColumnCount = param.m_nColHeaderCount + _stageList.Count + 1;

            HeaderTitleInfo headerInfo = new HeaderTitleInfo(0, 0, TM._LS("IDS_LOAD_SET"));
            
            param.m_aHeaderTitleInfo.Add(headerInfo);

            // Column headers come from GetRowHeaderTitle: the total label for column 1, then the
            // stage names.
            for (int col = 1; col < param.m_nColumnCount; col++)
            {
                string title = GetRowHeaderTitle(col);
                headerInfo = new HeaderTitleInfo(0, col, title);

                param.m_aHeaderTitleInfo.Add(headerInfo);
            }

            // Row headers are the load set names, looked up by GetColHeaderTitle.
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

            // Column 1 is a check-box column whose value the handlers read as the text "1" or "0".
            GridStyleHelper.MakeCheckCellType_NumTypeValue(out style, GridRangeInfo.Cols(1, 1));
            style.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;

            param.m_aGridRangeStyles.Add(style);

            // Shared choice list for every stage cell. "-" stores 0, "O" stores 1 and "X" stores
            // 2, and SetTableData, SaveTableData, UpdateCheckState and OnSelValueChange all test
            // these numbers.
            DataTable dt = new DataTable();

            dt.Columns.Add(new DataColumn("display", typeof(string)));
            dt.Columns.Add(new DataColumn("value", typeof(int)));
            dt.Rows.Add("-", 0);
            dt.Rows.Add("O", 1);
            dt.Rows.Add("X", 2);

            for (int i = 0; i < _dataList.Count; i++)
            {
                for (int j = 0; j < _stageList.Count; j++)
                {
                    GridRangeStyle rangeStyle;

                    // Each stage cell at (i + 1, j + 2) is an exclusive int combo, so its values
                    // are cast to int when read back.
                    GridStyleHelper.MakeComboCellType_Exclusive(out rangeStyle, GridRangeInfo.Cell(i + 1, j + 2), typeof(int));

                    rangeStyle.StyleInfo.DataSource = dt;

                    param.m_aGridRangeStyles.Add(rangeStyle);
                }
            }

            // Values can only be written once the grid holds this layout, so SetTableData comes
            // last.
            GridManager.ClearGrid();
            GridManager.SetImportGridParam(param);
            SetTableData();
        }
       
        /// <summary>
        /// Builds _dataList. SortIndex 0 sorts set names with the default string comparison and
        /// maps each name back to its key, so B, C, A loaded in that order give A, B, C. SortIndex
        /// 1 keeps load order. Any other value leaves no rows.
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
        /// Fills the stage cells from each stage's T_STGM_D_CS record: 1 when the row's set is in
        /// aActiveLsetK, else 2 when it is in aDeactiveLsetK, else 0. Because active is tested
        /// first, a set in both lists shows O.
        /// </summary>
        private void SetTableData()
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            // Without a connection, the grid keeps its layout but no values are written and the
            // check column is not refreshed.
            if (!dbAdapter.isConnectDB())
                return;

            bool bQueried = false;
            bool bColorChk = false;
            object obj = null;

            GridStyleInfo styleInfo = null;
            uint sKey = 0;

            for (int col = 0; col < _stageList.Count; col++)
            {
                sKey = _stageList[col];

                gdbAdapter.T_STGM_D_CS stageMD = new gdbAdapter.T_STGM_D_CS();
                dbAdapter.stagAdapter.GetStgm(sKey, stageMD);

                for (int row = 0; row < _dataList.Count; row++)
                {              
                    bQueried = false;
                    foreach (UInt32 k in stageMD.aActiveLsetK)
                    {
                        if (_dataList[row] != k)
                            continue;

                        bQueried = true;
                        GridManager.SetDataValue(row + 1, col + 2, 1);
                        break;
                    }

                    if (!bQueried)
                    {
                        foreach (UInt32 k in stageMD.aDeactiveLsetK)
                        {
                            if (_dataList[row] != k)
                                continue;

                            bQueried = true;
                            GridManager.SetDataValue(row + 1, col + 2, 2);
                            break;
                        }

                        // Reached only when neither list holds the set.
                        if (!bQueried)
                            GridManager.SetDataValue(row + 1, col + 2, 0);
                    }
                }                                        
            }
                // Colours each row from left to right: O is PowderBlue and X is White. A "-"
                // repeats the colour of the closest O or X before it, or White when none precedes
                // it. Values 2,0,1,0 give White, White, Blue, Blue.
                for (int row = 0; row < _dataList.Count; row++)
                {
                    bColorChk = false;
                    for (int col = 0; col < _stageList.Count; col++)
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
                // Depends on the values just written, so it must come after both passes.
                UpdateCheckState();
      }

        /// <summary>
        /// Header text for grid column c. Column 1 gets the text TM._LS returns for the total-stage
        /// key, and columns from 2 name the stage at _stageList[c - 2].
        /// </summary>
        private string GetRowHeaderTitle(int colIndex)
        {

            if (colIndex == 1)
                return TM._LS("IDS_CMD_TOTAL_STAG");

            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            dbAdapter.isConnectDB();
            gdbAdapter.T_STAG_D_CS stageD = new gdbAdapter.T_STAG_D_CS();

            dbAdapter.stagAdapter.GetStag(_stageList[colIndex - 2], stageD);

            return stageD.strName;
        }

        /// <summary>
        /// Name of the load set in grid row r, read for _dataList[r - 1]. Rows start at 1 because
        /// row 0 is the header.
        /// </summary>
        private string GetColHeaderTitle(int rowIndex)
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            dbAdapter.isConnectDB();

            gdbAdapter.T_LSET_CS lset = new gdbAdapter.T_LSET_CS();

            dbAdapter.loadAdapter.GetLset(_dataList[rowIndex - 1], lset);

            return lset.strName;
        }

        /// <summary>
        /// Writes the grid into aStgmD. Entry i must be the record for _stageList[i], and there
        /// must be at least _stageList.Count entries with non-null lists. O appends the row's set
        /// key to aActiveLsetK, X appends it to aDeactiveLsetK, and "-" writes nothing. Nothing is
        /// cleared first. Returns false without writing when isConnectDB reports no connection.
        /// </summary>
        public bool SaveTableData(ref gdbAdapter.T_STGM_D_CS[] aStgmD)
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (!dbAdapter.isConnectDB())
                return false;

            // Translate list indexes to cells past the header row and the name and check columns.
            int skipRow = 1;
            int skipCol = 2;
            UInt32[] arrStagKey = new UInt32[_stageList.Count];
            for (int nCol = 0; nCol < _stageList.Count; ++nCol)
            {
                arrStagKey[nCol] = _stageList[nCol];

                for (int nRow = 0; nRow < _dataList.Count; ++nRow)
                {
                    object dataVal = GridManager.GetDataValue(nRow + skipRow, nCol + skipCol);

                    if ((int)dataVal == 1)
                        aStgmD[nCol].aActiveLsetK.Add(_dataList[nRow]);
                    else if ((int)dataVal == 2)
                        aStgmD[nCol].aDeactiveLsetK.Add(_dataList[nRow]);
                }
            }

            return true;
        }

        /// <summary>
        /// Recomputes column 1 for rows whose first stage is O. It sets 1 when no later stage cell
        /// is X and 0 otherwise, so O,-,- gives 1 and O,-,X gives 0. Rows whose first stage is "-"
        /// or X are left as they are.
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

                // Text that fails to parse leaves the value at 0.
                int.TryParse(rowCheckCell.ToString(), out rowCheckVal);
                if (rowCheckVal == 1)
                {
                    int checkState = 1;
                    string state = (string)GridManager.GetDataValue(row, 1);

                    for (int col = 3; col < nCol; ++col)
                    {
                        rowCheckCell = (int)GridManager.GetDataValue(row, col);
                        int.TryParse(rowCheckCell.ToString(), out rowCheckVal);
                        if (rowCheckVal == 2)
                            checkState = 0;
                    }

                    // The check value is stored as text, so the comparison uses text and the cell
                    // is written only on change.
                    if (checkState.ToString() != state)
                        GridManager.SetDataValue(row, 1, checkState);
                }
            }
        }

        /// <summary>
        /// Handles one edited cell. Column 1 resets the row. A stage column is handled by the
        /// chosen text, and the cells after it are rewritten and recoloured so that a repeated
        /// choice before the next opposite one becomes "-".
        /// </summary>
        private void OnSelValueChange(int rowIndex, int colIndex, object dataValue, string activeText)
        {
            // Any edit flags the parent form as modified.
            _parentForm.IsModifiedData = true;

            GridStyleInfo styleInfo = null;

            if (colIndex == 1) //체크상태 값일경우
            {
                // A checked box sets the first stage to O and the rest to "-", all PowderBlue. An
                // unchecked box sets every stage to "-" and White.
                bool bCheck = ((string)dataValue == "1") ? true : false;
                if (bCheck)
                {
                    for (int col = 0; col < _stageList.Count; col++)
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
                    for (int col = 0; col < _stageList.Count; col++)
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
                    // Choosing "-" copies the colour of the cell to the left. PowderBlue means
                    // cells to the right are scanned up to the first X with O cells cleared. White
                    // means the scan stops at the first O with X cells cleared. All scanned cells
                    // take that colour.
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

                    // Choosing O: when the left cell is a PowderBlue "-", the new O adds nothing
                    // and is stored as "-". This check starts from column 3, since column 2 is the
                    // first stage. For example, 1,0,1 with O chosen at the second cell becomes
                    // 1,0,0.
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

                            // Cells to the right turn PowderBlue until the first X, and any O on
                            // the way becomes "-".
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

                    // Choosing X is the White mirror of O. After a White "-" the X is stored as
                    // "-", and the cells up to the next O turn White with any X among them
                    // cleared.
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
