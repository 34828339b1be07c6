/*
 * Shows and edits four X/Y pairs in a grid of four data rows and two value columns, one header row
 * and one zero-width header column. Data2Dlg copies a T_ULFC_CS into the grid and Dlg2Data parses
 * the grid back into it. Validation runs when a cell edit completes. A failed check only stores a
 * message and sets _moveCancel. The next OnCellMoved shows that message and moves the cursor back
 * by the offset that OnCellMoving recorded. A valid edit clears the flag and calls the
 * CallUpdateData delegate.
 */
using gdbAdapter;
using System;
using System.ComponentModel;
using System.Windows.Forms;

using GTS2D_adp;

namespace CymeVio
{
    public partial class TrapezoidPage : UserControl
    {
        /// <summary>
        /// Values double as grid column indices: column 0 is the header, 1 holds X and 2 holds Y.
        /// </summary>
        enum TABLE_COL
        {
            _COL_HEADER = 0,
            _COL_XVALUE
            , _COL_YVALUE
        };

        /// <summary>
        /// Values double as grid row indices: row 0 is the header and rows 1 to 4 hold data.
        /// </summary>
        enum TABLE_ROW
        {
            _ROW_HEADER = 0,
            _ROW_1,
            _ROW_2,
            _ROW_3,
            _ROW_4,
        };

        private System.ComponentModel.IContainer components = null;
        MAF.UI.Forms.Grid.MIDASGridEditComponent editGird;
        private MAF.UI.Forms.Grid.GridEditManager _gridManager;

        /// <summary>
        /// Data rows and value columns, not counting headers; loops in Data2Dlg and Dlg2Data run
        /// over rows 1 through _RowCnt.
        /// </summary>
        int _RowCnt = 4;
        int _ColCnt = 2;
        /// <summary>
        /// Called by UpdateData after every valid cell edit; when it is null, UpdateData returns
        /// false.
        /// </summary>
        DelUpdateData _callUpdateData;
        internal DelUpdateData CallUpdateData
        {
            get { return _callUpdateData; }
            set { _callUpdateData = value; }
        }

        /// <summary>
        /// Message of the last failed check, set by InputDataErrMsg and shown by OnCellMoved.
        /// </summary>
        string _errMsg;
        string _errMsgX;
        string _errMsgX_FromBefore;
        string _errMsgY;

        /// <summary>
        /// Cell left by the most recent move, recorded by OnCellMoving so OnCellMoved can undo the
        /// move.
        /// </summary>
        int _beforeRowIndex;
        int _beforeColIndex;
        /// <summary>
        /// Set by a failed check and cleared by a valid edit or by Dlg2Data; while set, every cell
        /// move shows _errMsg and is reversed.
        /// </summary>
        bool _moveCancel;    
        
        public TrapezoidPage()
        {
            InitializeComponent();

            // applyLanguage
            ApplyLanguage();

            InitializeTable();
        }

        ~TrapezoidPage()
        {
        }

        /// <summary>
        /// Builds only the validation texts; the grid headers get their text separately in
        /// InitializeTable. The constructor calls this before InitializeTable.
        /// </summary>
        public void ApplyLanguage()
        {
            _errMsgX    = "0.0 < " + TM._LS("상대거리", "IDS_SWX_RELATIVE_DISTANCE") + " < 1.0";
            _errMsgX_FromBefore = TM._LS("이전 상대거리보다 커야 합니다.", "IDS_SWX_ERR_RELATIVE_DISTANCE");
            _errMsgY    = "0.0 <= " + TM._LS("IDS_VALUE") + " <= 1.0";
        }

        #region Data <-> Dlg

        /// <summary>
        /// Writes aXValue[i-1] and aYValue[i-1] into grid row i, so both lists need at least
        /// _RowCnt entries. Columns 1 and 2 match TABLE_COL.
        /// </summary>
        public void Data2Dlg(T_ULFC_CS UlfcD) 
        {     
            int _nXValueCol = 1;
            int _nYValueCol = 2;

            for (int i = 1; i <= _RowCnt; i++)
            {
                _gridManager.SetDataValue(i, _nXValueCol, UlfcD.aXValue[i - 1]);
                _gridManager.SetDataValue(i, _nYValueCol, UlfcD.aYValue[i - 1]);
            }
        }

        /// <summary>
        /// Clears both lists before reading. It returns false at the first cell whose text does not
        /// parse, leaving the lists holding only the values read before that cell. It also clears
        /// _moveCancel.
        /// </summary>
        public bool   Dlg2Data(ref T_ULFC_CS UlfcD)
        {
            _moveCancel = false;

            UlfcD.aXValue.Clear();
            UlfcD.aYValue.Clear();

            int _nXValueCol = 1;
            int _nYValueCol = 2;

            for (int i = 1; i <= _RowCnt; i++)
            {
                double val = 0.0;

                // check x
                object x = _gridManager.GetDataValue(i, _nXValueCol);
                if ( !Double.TryParse(x.ToString(), out val) )
                {
                    return false;
                }
                UlfcD.aXValue.Add(val); 

                // check y
                object y = _gridManager.GetDataValue(i, _nYValueCol);
                if (!Double.TryParse(y.ToString(), out val))
                {
                    return false;
                }
                UlfcD.aYValue.Add(val);                
            }
            
            return true;
        }

        #endregion Data <-> Dlg

        #region Methods

        /// <summary>
        /// Rebuilds the grid from scratch: it clears it, imports a GridParam of 5 rows by 3
        /// columns, disables two X cells and attaches the edit and move callbacks.
        /// </summary>
        public void InitializeTable()
        {
            _gridManager = this.editGird.GridManager;
            _gridManager.ClearGrid();

            MAF.UI.Forms.Grid.GridParam grdParam = new MAF.UI.Forms.Grid.GridParam();

            grdParam.m_nRowHeaderCount = 1;
            grdParam.m_aRowHeightInfo.Add(new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 40));
            grdParam.m_nColHeaderCount = 1;
            // Width 0 keeps the header column from showing, so only the X and Y columns are
            // visible.
            grdParam.m_aColWidthInfo.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth((short)(int)TABLE_COL._COL_HEADER, 0));
            grdParam.m_aColWidthInfo.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth((short)(int)TABLE_COL._COL_XVALUE, 97));
            grdParam.m_aColWidthInfo.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth((short)(int)TABLE_COL._COL_YVALUE, 97));



            // With one header row and _RowCnt = 4 this gives 5 rows; one header column plus
            // _ColCnt = 2 gives 3 columns.
            grdParam.m_nRowCount = grdParam.m_nRowHeaderCount + _RowCnt;
            grdParam.m_nColumnCount = grdParam.m_nColHeaderCount + _ColCnt;

            int nStaCol = grdParam.m_nColHeaderCount;
            Syncfusion.Windows.Forms.Grid.GridRangeStyle tmpStyle = null;
            // One range style covers columns nStaCol = 1 through _ColCnt = 2, which are both value
            // columns.
            GridStyleHelper.MakeTextBoxCellType_Right(out tmpStyle, Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols(nStaCol, _ColCnt), typeof(double));
            grdParam.m_aGridRangeStyles.Add(tmpStyle);

            MAF.UI.Forms.Grid.HeaderTitleInfo hdInfo = null;

            hdInfo = new MAF.UI.Forms.Grid.HeaderTitleInfo(0, 1, TM._LS("IDS_SWX_RELATIVE_DISTANCE"));
            grdParam.m_aHeaderTitleInfo.Add(hdInfo);

            hdInfo = new MAF.UI.Forms.Grid.HeaderTitleInfo(0, 2, TM._LS("IDS_VALUE")); 
            grdParam.m_aHeaderTitleInfo.Add(hdInfo);
            
            _gridManager.SetImportGridParam(grdParam);
            Syncfusion.Windows.Forms.Grid.GridModel model = _gridManager.GetGridModel();

            // The X cells of rows 1 and 4 are disabled and given the disabled back color, so users
            // can edit X only in rows 2 and 3.
            GridStyleHelper.SetEnable(ref model, (int)TABLE_ROW._ROW_1, (int)TABLE_COL._COL_XVALUE, false);
            GridStyleHelper.SetEnableBackColor(ref model, (int)TABLE_ROW._ROW_1, (int)TABLE_COL._COL_XVALUE, false);
            GridStyleHelper.SetEnable(ref model, (int)TABLE_ROW._ROW_4, (int)TABLE_COL._COL_XVALUE, false);
            GridStyleHelper.SetEnableBackColor(ref model, (int)TABLE_ROW._ROW_4, (int)TABLE_COL._COL_XVALUE, false);
            _gridManager.CELLEditingComplete = OnCellEditingComplete;
            _gridManager.CELLMoving = OnCellMoving;
            _gridManager.CELLMoved = OnCellMoved;
        }

        /// <summary>
        /// Returns false when no delegate is set; otherwise it returns the delegate's result.
        /// </summary>
        public bool UpdateData()
        {
            if (CallUpdateData == null)
            {
                return false;
            }

            return CallUpdateData();
        }

        #endregion Methods

        #region Event Handler

        /// <summary>
        /// Runs before the cursor moves and keeps the cell being left.
        /// </summary>
        private void OnCellMoving(int curRowIndex, int curColIndex, int newRowIndex, int newColIndex)
        {
            _beforeRowIndex = curRowIndex;
            _beforeColIndex = curColIndex;
        }

        private void OnCellMoved(int rowIndex, int colIndex)
        {
            if (_moveCancel)
            {
                MessageBox.Show(_errMsg, DBAdapter.GetProductName());
                Syncfusion.Windows.Forms.Grid.GridModel model = _gridManager.GetGridModel();

                // Undo the move by its offset in reverse. For example, leaving row 2 for row 3
                // gives rowDelta = 1, so the cursor moves Up by 1.
                int rowDelta = rowIndex - _beforeRowIndex;
                int colDelta = colIndex - _beforeColIndex;

                if (rowDelta > 0)
                {
                    model.CurrentCellInfo.CellView.CurrentCell.Move(Syncfusion.Windows.Forms.Grid.GridDirectionType.Up, rowDelta, false);
                }
                else if (rowDelta < 0)
                {
                    model.CurrentCellInfo.CellView.CurrentCell.Move(Syncfusion.Windows.Forms.Grid.GridDirectionType.Down, -rowDelta, false);
                }

                // Columns are undone the same way: a move from column 1 to column 2 gives colDelta
                // = 1 and moves Left by 1.
                if (colDelta > 0)
                {
                    model.CurrentCellInfo.CellView.CurrentCell.Move(Syncfusion.Windows.Forms.Grid.GridDirectionType.Left, colDelta, false);
                }
                else if (colDelta < 0)
                {
                    model.CurrentCellInfo.CellView.CurrentCell.Move(Syncfusion.Windows.Forms.Grid.GridDirectionType.Right, -colDelta, false);
                }
            }
        }

        private void OnCellEditingComplete(int rowIndex, int colIndex)
        {
            // Relative distances are checked only in rows 2 and 3. The X cells of rows 1 and 4 are
            // disabled in InitializeTable, so an X edit in rows 1 or 4 returns without checks.
            if( colIndex == (int)TABLE_COL._COL_XVALUE && (rowIndex != (int)TABLE_ROW._ROW_2 && rowIndex != (int)TABLE_ROW._ROW_3) )
            {
                return;
            }
           

            // check data
            double val = 0.0;
            object obj = _gridManager.GetDataValue( rowIndex, colIndex );

            // An empty cell reads as DBNull and gets the same numbers-only message as unparseable
            // text.
            if (DBNull.Value.Equals(obj))
            {
                InputDataErrMsg(rowIndex, colIndex, TM._LS("IDS_CMD_DISPSETTING_ERR_ONLY_NUM"));
                return;
            }

            if (!Double.TryParse(obj.ToString(), out val))
            {
                InputDataErrMsg(rowIndex, colIndex, TM._LS("IDS_CMD_DISPSETTING_ERR_ONLY_NUM"));
                return;
            }


            if( colIndex == (int)TABLE_COL._COL_XVALUE )
            {
                // X must lie strictly between 0 and 1: 0.0 and 1.0 are rejected and 0.5 passes.
                if (val <= 0.0 || 1.0 <= val)
                {
                    InputDataErrMsg(rowIndex, colIndex, _errMsgX);
                    return;
                }

                // rowindex 이전보다 커야 해
                double before = (double)_gridManager.GetDataValue(rowIndex - 1, colIndex);
                if( before > val )
                {
                    InputDataErrMsg(rowIndex, colIndex, _errMsgX_FromBefore);
                    return;
                }
            }
            else
            {
                // Y may equal either bound: 0.0 and 1.0 both pass and 1.01 fails.
                if (val < 0.0 || 1.0 < val)
                {
                    InputDataErrMsg(rowIndex, colIndex, _errMsgY);
                    return;
                }
            }
            

            // Clearing the flag lets the next cell move go ahead. The result of UpdateData is not
            // used here.
            _moveCancel = false;
            UpdateData();
        }

        /// <summary>
        /// Shows nothing itself; the message waits until the next OnCellMoved.
        /// </summary>
        void InputDataErrMsg(int rowIndex, int colIndex, string strErr)
        {
            _errMsg = strErr;
            _moveCancel = true;
        }
        #endregion Event Handler
    }
}
