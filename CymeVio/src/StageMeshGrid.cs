/*
 * Shows a grid with one row per mesh set, or one row per layer set for interconstruction,
 * inheritance and chronological analyses, and one column per non-sub-stage stage. Each cell marks
 * the item as activated (O, value 1), deactivated (X, value 2) or unchanged (-, value 0) in that
 * stage. InitParent must be called before InitializeTable, which reads the parent's analysis type
 * and sort order, loads keys and names from the database adapters, builds the headers and combo
 * cells, and then fills the values through SetTableData. Cell colours carry state along a row:
 * PowderBlue from an activation until the next deactivation, White otherwise, and OnSelValueChange
 * keeps values and colours consistent while the user edits. Column 1 is a check column that
 * summarises the row, and SaveTableData writes the grid back into per-stage arrays in column
 * order.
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

namespace CymeVio
{
    public class StageMeshGrid : MIDASGridEditComponent
    {
        /// <summary>
        /// Created by InitializeComponent and released in Dispose along with the control.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Releases the component container only on explicit disposal, then lets the base grid
        /// release its own resources.
        /// </summary>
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
        }
        /// <summary>
        /// Owning form: supplies the analysis type, the sort choice and the modified flag. It must
        /// be set through InitParent before InitializeTable or any cell edit.
        /// </summary>
        StageActiveData _parentForm;
        /// <summary>
        /// True when rows are layer sets rather than mesh sets. It is chosen in InitializeTable and
        /// read by every load, fill and save step.
        /// </summary>
        bool _IsLayr = false;
        /// <summary>
        /// Row keys in display order: grid row r+1 shows _dataList[r].
        /// </summary>
        List<uint> _dataList = new List<uint>();
        /// <summary>
        /// Stage keys in adapter order: grid column c+2 shows _stagList[c], with column 1 reserved
        /// for the check column.
        /// </summary>
        List<uint> _stagList = new List<uint>();

        /// <summary>
        /// Maps each name to its load index. The alphabetical sort walks its keys, so names must be
        /// unique, because Dictionary.Add throws on a repeated name.
        /// </summary>
        Dictionary<string, int> _nameList;
        /// <summary>
        /// Maps a load index to its database key. Indexes run 0..n-1 with no gaps, so index order
        /// is the order in which the adapter returned the loaded items.
        /// </summary>
        Dictionary<int, uint> _keyList;
        public StageMeshGrid()
        {
            InitializeComponent();
            // Routes cell edits to OnSelValueChange, which rewrites the row's values and colours
            // after each change.
            GridManager.CELLCanged = new GridEditManager._DCellChanged(OnSelValueChange);
        }
        public StageMeshGrid(IContainer container)
        {
            // Registers with the given container before creating its own component container.
            container.Add(this);
            InitializeComponent();
            GridManager.CELLCanged = new GridEditManager._DCellChanged(OnSelValueChange);
        }

        public void InitParent(StageActiveData stageActiveData)
        {
            _parentForm = stageActiveData;
        }

        /// <summary>
        /// Rebuilds the name and key maps for whichever item kind _IsLayr selects, collects the
        /// stage keys, then derives the row order. It must run after _IsLayr is set.
        /// </summary>
        private void InitializeData()
        {
            GTS2D_adp.DBAdapter db = GTS2D_adp.DBAdapter.GetDocPoint();
            db.isConnectDB();


            uint[] layrKeyList, meshKeyList, stagKeyList = null;
            db.geomAdapter.GetLayrKeyList(out layrKeyList);
            db.meshAdapter.GetMeshKeyList(out meshKeyList);
            db.stagAdapter.GetStagKeyList(out stagKeyList);

            _nameList = new Dictionary<string, int>();
            _keyList = new Dictionary<int, uint>();
            int nCount = 0;
           
            if (_IsLayr)
            {
                // One record instance is refilled on each pass, and its name is stored before the
                // next read overwrites it. Items whose read fails are skipped and take no index,
                // so indexes stay consecutive.
                gdbAdapter.T_LAYR_CS data = new gdbAdapter.T_LAYR_CS();
                foreach (uint key in layrKeyList)
                {
                    if (db.geomAdapter.GetLayr(key, data))
                    {
                        _nameList.Add(data.strName, nCount);
                        _keyList.Add(nCount++, key);
                    }
                }
            }
            else
            {
                gdbAdapter.T_MESH_CS data = new gdbAdapter.T_MESH_CS();

                foreach(uint key in meshKeyList)
                {
                    if(db.meshAdapter.GetMesh(key, data))
                    {
                        _nameList.Add(data.strName, nCount);
                        _keyList.Add(nCount++, key);
                    }
                }
            }

            
            // Cleared so that repeated InitializeTable calls do not stack extra columns.
            _stagList.Clear();
            
            gdbAdapter.T_STAG_D_CS stag = new gdbAdapter.T_STAG_D_CS();

            foreach (uint key in stagKeyList)
            {
                db.stagAdapter.GetStag(key, stag);
                // Sub-stages get no column.
                if (!stag.bSubStage)
                {
                    _stagList.Add(key);
                }
            }
            
            // Runs last because it needs both maps already filled.
            SetDataKeyList();
        }
        /// <summary>
        /// Hides the base InitializeTable and rebuilds the whole grid. The order matters: _IsLayr
        /// must be set before InitializeData, and the row and column counts depend on the lists
        /// that InitializeData fills.
        /// </summary>
        public new void InitializeTable()
        {
            GridParam param = new GridParam();
            // These three stage types use layer sets; every other type uses mesh sets.
            _IsLayr = (_parentForm.CurAnalType == gdbAdapter.D_STAG_TYPE.INTERCONSTRUCT_STAGE
                || _parentForm.CurAnalType == gdbAdapter.D_STAG_TYPE.INHERITANCE_STAGE
                || _parentForm.CurAnalType == gdbAdapter.D_STAG_TYPE.CHRONOLOGICAL_STAGE);
            
            InitializeData();
            param.m_nRowHeaderCount = 1;
            param.m_nColHeaderCount = 1;
            // Example: 4 items give 5 rows, counting the header row.
            param.m_nRowCount = param.m_nRowHeaderCount + _dataList.Count;
            // One header column, one check column, then one column per stage: 3 stages give 5
            // columns.
            param.m_nColumnCount = param.m_nColHeaderCount + _stagList.Count + 1;

            string strHeaderTitle = _IsLayr ? GTS2D_adp.TM._LS("IDS_LAYER_SET") : GTS2D_adp.TM._LS("IDS_MESH_SET");
            HeaderTitleInfo titleInfo1 = new HeaderTitleInfo(0, 0, strHeaderTitle);
            param.m_aHeaderTitleInfo.Add(titleInfo1);

            // Column headers: column 1 gets the total-stage title, and column i from 2 on shows
            // the name of _stagList[i-2].
            for (int i = 1; i < param.m_nColumnCount; i++)
            {
                string strColHeaderTitle = GetRowHeaderTitle(i);
                HeaderTitleInfo titleColInfo = new HeaderTitleInfo(0, i, strColHeaderTitle);
                param.m_aHeaderTitleInfo.Add(titleColInfo);
            }
            // Row headers: row i shows the name of _dataList[i-1].
            for (int i = 1; i < param.m_nRowCount; i++)
            {
                string strRowHeaderTitle = GetColHeaderTitle(i);
                HeaderTitleInfo titleInfo = new HeaderTitleInfo(i, 0, strRowHeaderTitle);
                param.m_aHeaderTitleInfo.Add(titleInfo);
            }

            for (int i = 0; i < param.m_nRowHeaderCount; i++)
            {
                param.m_aRowHeightInfo.Add(new Syncfusion.Windows.Forms.Grid.GridRowHeight(i, 50));
            }
            // Width of the header column. With one header column, the loop below adds no further
            // widths.
            param.m_aColWidthInfo.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 120));
            for (int i = 1; i < param.m_nColHeaderCount; i++)
            {
                param.m_aColWidthInfo.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth(i, 60));
            }


            GridRangeStyle headerStyle;
            // Column 1 becomes a check cell column. Its value is the flag that UpdateCheckState
            // computes and that OnSelValueChange reacts to when it is toggled.
            GTS2D_adp.GridStyleHelper.MakeCheckCellType_NumTypeValue(out headerStyle, Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols(1, 1));
            headerStyle.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            param.m_aGridRangeStyles.Add(headerStyle);

            // Shared combo source: the display text is what OnSelValueChange receives as
            // activeText, and the int value is what the grid stores and SaveTableData reads.
            DataTable DTOption = new DataTable();
            DTOption.Columns.Add(new DataColumn("display",typeof(string)));
            DTOption.Columns.Add(new DataColumn("value", typeof(int)));
            DTOption.Rows.Add(new object[] { "-", 0 });
            DTOption.Rows.Add(new object[] { "O", 1 });
            DTOption.Rows.Add(new object[] { "X", 2 });
            for (int rowindex = 0; rowindex < _dataList.Count; rowindex++)
			{
			    for (int colindex = 0; colindex < _stagList.Count; colindex++)
			    {
                    GridRangeStyle TableCellStyle;
                    // Stage cell at row rowindex+1 and column colindex+2, the same offsets that
                    // SetTableData and SaveTableData use.
                    GTS2D_adp.GridStyleHelper.MakeComboCellType_Exclusive(out TableCellStyle, Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(rowindex + 1, colindex + 2), typeof(int));
                    TableCellStyle.StyleInfo.DataSource = DTOption;

                    param.m_aGridRangeStyles.Add(TableCellStyle);
                }
			}

            // Cleared before importing so a rebuild after a type or sort change starts from an
            // empty grid.
            GridManager.ClearGrid();
            GridManager.SetImportGridParam(param);

            // Values are written only after the layout is imported, so the cells they address are
            // the ones just defined.
            SetTableData();         
        }

        /// <summary>
        /// Fills _dataList from the two maps according to the parent's SortIndex. A value of 0
        /// sorts by name, 1 keeps load order, and 2 or any other value leaves the list empty, which
        /// gives a grid with no item rows.
        /// </summary>
        void SetDataKeyList()
        {
            _dataList.Clear();
            switch(_parentForm.SortIndex)
            {
                case 0:
                         // Example: names B (index 0) and A (index 1) sort to A, B, so the rows
                         // show _keyList[1] then _keyList[0].
                         List<String> strkeylist = _nameList.Keys.ToList();
                        strkeylist.Sort();               
                        int index;               
                        foreach(string strkey in strkeylist)
                        {
                            index = _nameList[strkey];
                            _dataList.Add(_keyList[index]);
                        }
                    
                    break;
                case 1:
                    for(int i=0;i<_keyList.Count;i++)
                    {
                        _dataList.Add(_keyList[i]);
                    }
                    break;
                case 2:
                    break;                
            }
        }
        /// <summary>
        /// Loads each stage's stored active and inactive lists into the stage cells, then paints
        /// the row colours and recomputes column 1. It does nothing when the database is not
        /// connected.
        /// </summary>
        void SetTableData()
        {
            GTS2D_adp.DBAdapter db = GTS2D_adp.DBAdapter.GetDocPoint();
            if (!db.isConnectDB())
            {
                return;
            }
            bool bFlag = false;
            bool bHasChecked = false;
            object objValue = null;
            Syncfusion.Windows.Forms.Grid.GridStyleInfo cellStyle=null;
            uint stgmK=0;
            for(int colindex = 0;colindex<_stagList.Count;colindex++)
            {
                stgmK = _stagList[colindex];
                gdbAdapter.T_STGM_D_CS stagm = new gdbAdapter.T_STGM_D_CS();
                // The stage key from _stagList is used directly to read that stage's data record.
                db.stagAdapter.GetStgm(stgmK, stagm);
                List<uint> activeKs,unActiveKs;
                if(_IsLayr)
                {
                    activeKs = stagm.aActiveLayrK.ToList();
                    unActiveKs = stagm.aDeactiveLayrK.ToList();
                }
                else
                {
                    // Mesh activations are stored as records, so only their mesh keys are gathered
                    // for comparison.
                    activeKs = new List<uint>();
                    for(int i =0;i<stagm.aActiveMeshD.Count;i++)
                    {
                        activeKs.Add(stagm.aActiveMeshD[i].MeshK);
                    }
                    unActiveKs = stagm.aDeactiveMeshK.ToList();
                }
                for (int rowindex = 0; rowindex < _dataList.Count; rowindex++)
                {
                    // A key found in both lists shows as O, because the active list is searched
                    // first.
                    bFlag = false;
                    foreach(uint activeKey in activeKs)
                    {
                        if(_dataList[rowindex] == activeKey)
                        {
                            bFlag = true;
                            GridManager.SetDataValue(rowindex + 1, colindex + 2, 1);        //active      
                            break;
                        }
                    }
                    if(!bFlag)
                    {
                        foreach(uint unActiveKey in unActiveKs)
                        {
                            if(_dataList[rowindex] == unActiveKey)
                            {
                                bFlag = true;
                                GridManager.SetDataValue(rowindex + 1, colindex + 2, 2);        //deactive
                                break;
                            }

                        }
                    }
                    if(!bFlag)
                    {
                        GridManager.SetDataValue(rowindex + 1, colindex + 2, 0);        //none               
                    }
                }
            }
            // The second pass walks each row left to right and carries the state along. An O turns
            // cells PowderBlue, an X turns them White, and a - inherits the colour before it.
            // Example: -, O, -, X, - gives White, Blue, Blue, White, White.
            for (int rowIndex = 0; rowIndex < _dataList.Count; rowIndex++)
            {
                bHasChecked = false;
                for (int colIndex = 0; colIndex < _stagList.Count; colIndex++)
                {
                    objValue = GridManager.GetDataValue(rowIndex + 1, colIndex + 2);
                    // Values are read back as boxed ints, as the first pass wrote them.
                    if(0 == (int)objValue)
                    {
                        cellStyle = GridManager.GetCellStyleInfo(rowIndex+1, colIndex+2);
                        // bHasChecked restarts as false on each row, so the leading - cells are
                        // White.
                        base.OriginCellColor = cellStyle.BackColor = bHasChecked ? System.Drawing.Color.PowderBlue : System.Drawing.Color.White;
                    }
                    else
                    {
                        bHasChecked = 1 == (int)objValue;
                        cellStyle = GridManager.GetCellStyleInfo(rowIndex + 1, colIndex + 2);
                        base.OriginCellColor = cellStyle.BackColor = bHasChecked ? System.Drawing.Color.PowderBlue : System.Drawing.Color.White;
                    }
                }
            }
            // Runs after the stage values exist, since it reads them to set column 1.
            UpdateCheckState();
        }

        /// <summary>
        /// Returns the header text for grid column colIndex. Column 1 gets the total-stage title;
        /// otherwise the name of the stage at _stagList[colIndex-2] is returned, so colIndex must
        /// stay below _stagList.Count+2.
        /// </summary>
        string GetRowHeaderTitle(int colIndex)
        {
            if (1 == colIndex)
            {
                return GTS2D_adp.TM._LS("IDS_CMD_TOTAL_STAG");              /*"Total Stage"*/
            }
            GTS2D_adp.DBAdapter db = GTS2D_adp.DBAdapter.GetDocPoint();
            db.isConnectDB();
            gdbAdapter.T_STAG_D_CS stag = new gdbAdapter.T_STAG_D_CS();
            db.stagAdapter.GetStag(_stagList[colIndex - 2], stag);

            return stag.strName;
        }

        /// <summary>
        /// Returns the header text for grid row rowIndex: the name of the layer set or mesh set
        /// keyed by _dataList[rowIndex-1].
        /// </summary>
        string GetColHeaderTitle(int rowIndex)
        {
            GTS2D_adp.DBAdapter db = GTS2D_adp.DBAdapter.GetDocPoint();
            db.isConnectDB();
            string strTitle = String.Empty;
            if (_IsLayr)
            {
                gdbAdapter.T_LAYR_CS layrCS = new gdbAdapter.T_LAYR_CS();
                db.geomAdapter.GetLayr(_dataList[rowIndex - 1], layrCS);
                strTitle = layrCS.strName;
            }
            else
            {
                gdbAdapter.T_MESH_CS meshCS = new gdbAdapter.T_MESH_CS();
                db.meshAdapter.GetMesh(_dataList[rowIndex - 1], meshCS);
                strTitle = meshCS.strName;
            }


            return strTitle;
        }

        /// <summary>
        /// Appends each stage column's choices to the matching entry of aStgmD. aStgmD[i] must
        /// belong to _stagList[i], and the array needs at least _stagList.Count entries; existing
        /// list contents are kept. Cells holding - add nothing. Returns false without writing when
        /// the database is not connected, and true otherwise.
        /// </summary>
        public bool SaveTableData(ref gdbAdapter.T_STGM_D_CS[] aStgmD)
        {
            GTS2D_adp.DBAdapter db = GTS2D_adp.DBAdapter.GetDocPoint();
            if (!db.isConnectDB())
            {
                return false;
            }
            for (int iCol = 0; iCol < _stagList.Count; iCol++)
            {
                // Layer mode writes keys straight into the active and inactive layer lists.
                if (_IsLayr)
                {
                    for (int iRow = 0; iRow < _dataList.Count; iRow++)
                    {
                        object value = GridManager.GetDataValue(iRow + 1, iCol + 2);
                        if (1 == (int)value)
                        {
                            aStgmD[iCol].aActiveLayrK.Add(_dataList[iRow]);
                        }
                        else if (2 == (int)value)
                        {
                            aStgmD[iCol].aDeactiveLayrK.Add(_dataList[iRow]);
                        }
                    }
                }
                else
                {
                    for (int iRow = 0; iRow < _dataList.Count; iRow++)
                    {
                        object value = GridManager.GetDataValue(iRow + 1, iCol + 2);
                        if (1 == (int)value)
                        {
                            // Each active mesh is stored as a new record with only MeshK assigned
                            // here.
                            gdbAdapter.T_STGM_MESH_CS mesh = new gdbAdapter.T_STGM_MESH_CS();
                            mesh.MeshK = _dataList[iRow];
                            aStgmD[iCol].aActiveMeshD.Add(mesh);
                        }
                        else if (2 == (int)value)
                        {
                            aStgmD[iCol].aDeactiveMeshK.Add(_dataList[iRow]);
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Recomputes column 1 for rows whose first stage cell is O. It becomes 1 unless a later
        /// stage column holds an X, in which case it becomes 0. Rows without an O in the first
        /// stage are left unchanged. Example: O, -, X gives 0; O, -, - gives 1.
        /// </summary>
        private void UpdateCheckState()
        {
            Int32 nRowCount = GridManager.GetDataRowCount();
            Int32 nColCount = GridManager.GetDataColumnCount();

            object dataValue = null;
            Int32 nCellValue = 0;
            for(int i=1;i<=nRowCount;i++)
            {
                dataValue = GridManager.GetDataValue(i,2);
                // TryParse leaves 0 on failure, so an unparsable cell counts as -.
                Int32.TryParse(dataValue.ToString(), out nCellValue);
                if(1 == nCellValue)
                {
                    Int32 nTotalValue=1;
                    // The check column is read as a string so the comparison below writes only
                    // when the value actually differs.
                    String strCellValue = (String)GridManager.GetDataValue(i, 1);
                    // Starts at column 3, the second stage, because column 2 already supplied the
                    // first-stage O.
                    for(int j=3;j<nColCount;j++)
                    {
                        dataValue = GridManager.GetDataValue(i, j);
                        Int32.TryParse(dataValue.ToString(), out nCellValue);
                        if(2 == nCellValue)
                        {
                            nTotalValue = 0;
                        }
                    }
                    if(nTotalValue.ToString() != strCellValue)
                    {
                        GridManager.SetDataValue(i, 1, nTotalValue);
                    }

                }
            }

        }

        /// <summary>
        /// Handles a cell edit. With a connected database, every call flags the parent as modified.
        /// A check-column toggle rewrites the whole row, while a stage-cell choice recolours that
        /// cell and sweeps rightward until the state changes again.
        /// </summary>
        private void OnSelValueChange(Int32 rowIndex,Int32 colIndex,Object dataValue,String activeText)
        {
            GTS2D_adp.DBAdapter db = GTS2D_adp.DBAdapter.GetDocPoint();
            if (!db.isConnectDB())
            {
                return;
            }
            _parentForm.IsModifiedData = true;
            GridStyleInfo cellStyle=null;
            // Checking column 1 means active from the first stage on: O in the first stage column,
            // - everywhere after, and all cells PowderBlue. Unchecking clears every stage to - and
            // paints it White.
            if(1 == colIndex)
            {
                // The check value arrives as a string and is compared with "1".
                Boolean bFlag = (String)dataValue == "1";
                if(bFlag)
                {
                    for (int i = 0; i < _stagList.Count; i++)
                    {
                        if(0 == i)
                        {
                            GridManager.SetDataValue(rowIndex, i+2, 1);
                        }
                        else
                        {
                            GridManager.SetDataValue(rowIndex, i+2, 0);
                        }

                        cellStyle = GridManager.GetCellStyleInfo(rowIndex, i+2);
                        cellStyle.BackColor = System.Drawing.Color.PowderBlue;
                    }
                }
                else
                {
                     for (int i = 0; i < _stagList.Count; i++)
                    {
                        GridManager.SetDataValue(rowIndex, i+2, 0);
                        cellStyle = GridManager.GetCellStyleInfo(rowIndex, i+2);
                        cellStyle.BackColor = System.Drawing.Color.White;
                    }
                }

                return;
            }

            object objValue = 0;
            int curSign = 0;
            int nextSign = 0;
            // A - takes the colour of the cell to its left (for the first stage column, that is
            // column 1) and continues it rightward. curSign is the mark that would change that
            // state, and it ends the sweep. nextSign is a mark that merely repeats the current
            // state, so it is reset to -.
            if (activeText == "-")
            {
                cellStyle = GridManager.GetCellStyleInfo(rowIndex, colIndex - 1);
                System.Drawing.Color preColor = cellStyle.BackColor;
                cellStyle = GridManager.GetCellStyleInfo(rowIndex, colIndex);
                base.OriginCellColor = cellStyle.BackColor = preColor;
                curSign = preColor == System.Drawing.Color.PowderBlue ? 2 : 1;
                nextSign = preColor == System.Drawing.Color.PowderBlue ? 1 : 2;
                int colCount = GridManager.GetDataColumnCount();
                // Example: the left cell is Blue and the cells to the right are -, O, X. The -
                // stays Blue, the O is cleared to - and painted Blue, and the X stops the sweep
                // without being recoloured.
                for (int i = colIndex + 1; i < colCount; i++)
                {
                    objValue = GridManager.GetDataValue(rowIndex, i);
                    if ((int)objValue == curSign)       //next cell's value and color
                    {
                        break;
                    }
                    if ((int)objValue == nextSign)
                    {
                        GridManager.SetDataValue(rowIndex, i, 0);
                    }

                    cellStyle = GridManager.GetCellStyleInfo(rowIndex, i);
                    base.OriginCellColor = cellStyle.BackColor = preColor;
                }
            }
            else if (activeText == "O")
            {
                curSign = 2;
                nextSign = 1;
                objValue = GridManager.GetDataValue(rowIndex, colIndex - 1);
                cellStyle = GridManager.GetCellStyleInfo(rowIndex, colIndex - 1);
                // An O right after a - that is already PowderBlue would repeat an activation, so
                // it is set back to -. The colIndex > 2 test keeps the first stage column from
                // checking column 1.
                if (colIndex > 2 && (int)objValue == 0 && cellStyle.BackColor == System.Drawing.Color.PowderBlue)
                {
                    GridManager.SetDataValue(rowIndex, colIndex, 0);
                }

                cellStyle = GridManager.GetCellStyleInfo(rowIndex, colIndex);
                base.OriginCellColor = cellStyle.BackColor = System.Drawing.Color.PowderBlue;
                // The sweep paints PowderBlue until the next X and turns later O marks into -.
                // Example: -, -, O, X with O chosen in the first column becomes O, -, -, X, with
                // the first three cells Blue.
                int colCount = GridManager.GetDataColumnCount();
                for (int i = colIndex + 1; i < colCount; i++)
                {
                    objValue = GridManager.GetDataValue(rowIndex, i);
                    if ((int)objValue == curSign)       //next cell`s value
                    {
                        break;
                    }
                    if ((int)objValue == nextSign)
                    {
                        GridManager.SetDataValue(rowIndex, i, 0);
                    }


                    cellStyle = GridManager.GetCellStyleInfo(rowIndex, i);
                    base.OriginCellColor = cellStyle.BackColor = System.Drawing.Color.PowderBlue;
                }
            }
            else if (activeText == "X")
            {
                // This mirrors the O case. An X after a White - is reset to - because the item is
                // already inactive. The sweep then paints White until the next O and turns later X
                // marks into -.
                curSign = 1;
                nextSign = 2;
                objValue = GridManager.GetDataValue(rowIndex, colIndex - 1);
                cellStyle = GridManager.GetCellStyleInfo(rowIndex, colIndex - 1);
                if (colIndex > 2 && (int)objValue == 0 && cellStyle.BackColor == System.Drawing.Color.White)
                {
                    GridManager.SetDataValue(rowIndex, colIndex, 0);
                }

                cellStyle = GridManager.GetCellStyleInfo(rowIndex, colIndex);
                base.OriginCellColor = cellStyle.BackColor = System.Drawing.Color.White;
                int colCount = GridManager.GetDataColumnCount();
                for (int i = colIndex + 1; i < colCount; i++)
                {
                    objValue = GridManager.GetDataValue(rowIndex, i);
                    if ((int)objValue == curSign)       //next cell`s value
                    {
                        break;
                    }
                    if ((int)objValue == nextSign)
                    {
                        GridManager.SetDataValue(rowIndex, i, 0);
                    }


                    cellStyle = GridManager.GetCellStyleInfo(rowIndex, i);
                    base.OriginCellColor = cellStyle.BackColor = System.Drawing.Color.White;
                }
            }
        }

    }
}
