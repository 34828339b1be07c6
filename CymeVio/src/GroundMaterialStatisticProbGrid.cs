/*
 * Displays a list of GroundMaterialStatisticProbTemp records in a ten-column grid and copies
 * edited cell values back into those same records. Initialize sets up the headers, widths, cell
 * styles and number formats, then calls SetTableData, which fills one grid row per record so that
 * the nth data row pairs with _aDBData[n]. GetSelectTableData and SelectAll both work on column 9,
 * where "1" or "0" marks whether a row is selected. SaveDataOnly and SaveData walk the same
 * row-to-record pairing to write cell values back into _aDBData. SaveData does this only after
 * confirming a connected database with a readable path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using MAF.UI.Forms.Grid;
using GTS2D_adp;

namespace CymeVio
{
    public class GroundMaterialStatisticProbGrid : MIDASGridEditComponent
    {
        private IContainer components = null;

        private List<gdbAdapter.T_GMAT_BASE_CS> aMatBase = new List<gdbAdapter.T_GMAT_BASE_CS>();
        private List<gdbAdapter.T_GMAT_STATIC_PROB_BASE_CS> aStatisityProb = new List<gdbAdapter.T_GMAT_STATIC_PROB_BASE_CS>();
        private List<gdbAdapter.T_GMAT_STATIC_SENS_BASE_CS> aStatisitySens = new List<gdbAdapter.T_GMAT_STATIC_SENS_BASE_CS>();
        internal gdbAdapter.T_GMAT_BASE_CS _baseGmat;
        /// <summary>
        /// Backing records for the grid: data row n is filled from, read back into and selected as
        /// element n of this list.
        /// </summary>
        private List<GroundMaterialStatisticProbTemp> _aDBData = new List<GroundMaterialStatisticProbTemp>();

        public GroundMaterialStatisticProbGrid()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Standard designer disposal: releases the designer container on explicit disposal, then
        /// defers to the base grid component.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        }
        #endregion

        private void Initialize()
        {
            GridParam aGParam = new GridParam();

            GridManager.ClearGrid();

            aGParam.m_nRowHeaderCount = 1;
            aGParam.m_nColHeaderCount = 1;
            // One header row, one row per record, plus one more; for example, 3 records give 1 + 3
            // + 1 = 5 rows.
            aGParam.m_nRowCount = aGParam.m_nRowHeaderCount + _aDBData.Count + 1;
            // Column 0 is the row-number header, and columns 1 to 9 hold material, param,
            // distribution, five numeric values and the check cell.
            aGParam.m_nColumnCount = aGParam.m_nColHeaderCount + 9;

            HeaderTitleInfo aHTInfo = new HeaderTitleInfo(0, 0, GTS2D_adp.TM._LS("IDS_SWX_COMM_NUMBER"));
            aGParam.m_aHeaderTitleInfo.Add(aHTInfo);

            // Titles for the top header row come from GetRowHeaderTitle; cell (0,0) was already
            // titled above, so the loop starts at 1.
            for (int iColIndex = 1; iColIndex < aGParam.m_nColumnCount; iColIndex++)
            {
                string str = GetRowHeaderTitle(iColIndex);
                aHTInfo = new HeaderTitleInfo(0, iColIndex, str);
                aGParam.m_aHeaderTitleInfo.Add(aHTInfo);
            }

            // Each row header shows its own row index as text, so row 3 is labelled "3".
            for (int iRowIndex = 1; iRowIndex < aGParam.m_nRowCount; iRowIndex++)
            {
                string str = GetColHeaderTitle(iRowIndex);
                aHTInfo = new HeaderTitleInfo(iRowIndex, 0, str);
                aGParam.m_aHeaderTitleInfo.Add(aHTInfo);
            }

            // Only the header row (index 0) gets the taller 40-pixel height.
            for (int iRowIndex = 0; iRowIndex < aGParam.m_nRowHeaderCount; iRowIndex++)
            {
                aGParam.m_aRowHeightInfo.Add(new Syncfusion.Windows.Forms.Grid.GridRowHeight(iRowIndex, 40));
            }

            // Widths: 30 for the number column, 90 for columns 1 to 8, and 60 for the last (check)
            // column.
            aGParam.m_aColWidthInfo.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 30));
            for (int iColIndex = 1; iColIndex < aGParam.m_nColumnCount - 1; iColIndex++)
            {
                aGParam.m_aColWidthInfo.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth(iColIndex, 90));
            }
            aGParam.m_aColWidthInfo.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth(aGParam.m_nColumnCount-1, 60));

            
            Syncfusion.Windows.Forms.Grid.GridRangeStyle[] aStyle = new Syncfusion.Windows.Forms.Grid.GridRangeStyle[3];

            // Column 1 is left-aligned string text, columns 2 to 8 are right-aligned doubles, and
            // column 9 is a centred check cell.
            GridStyleHelper.MakeTextBoxCellType_Left(out aStyle[0], Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols(1, 1), typeof(string));
            aGParam.m_aGridRangeStyles.Add(aStyle[0]);
            GridStyleHelper.MakeTextBoxCellType_Right(out aStyle[1], Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols(2,8), typeof(double));
            aGParam.m_aGridRangeStyles.Add(aStyle[1]);
            GridStyleHelper.MakeCheckCellType_NumTypeValue(out aStyle[2], Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols(9, 9));
            aStyle[2].StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            aGParam.m_aGridRangeStyles.Add(aStyle[2]);

            GridManager.SetImportGridParam(aGParam);
            // Columns 2 to 8 show at most three decimals without trailing zeros; for example,
            // 1.23456 displays as 1.235 and 2.0 as 2.
            GridManager.SetColumnCellFormat(2, "0.###");
            GridManager.SetColumnCellFormat(3, "0.###");
            GridManager.SetColumnCellFormat(4, "0.###");
            GridManager.SetColumnCellFormat(5, "0.###");
            GridManager.SetColumnCellFormat(6, "0.###");
            GridManager.SetColumnCellFormat(7, "0.###");
            GridManager.SetColumnCellFormat(8, "0.###");

            // Filling must come last because SetTableData reads the row layout that
            // SetImportGridParam has just applied.
            SetTableData();
        }

        private string GetRowHeaderTitle(int colIndex)
        {
            string str = "";
            // Any column index outside 1 to 9 gets an empty title.
            switch (colIndex)
            {
                case 1: str = GTS2D_adp.TM._LS("IDS_SWX_MAT_STATISTIC_PROB_Material"); break;
                case 2: str = GTS2D_adp.TM._LS("IDS_SWX_MAT_STATISTIC_PROB_Param"); break;
                case 3: str = GTS2D_adp.TM._LS("IDS_SWX_MAT_STATISTIC_PROB_Distribution"); break;
                case 4: str = GTS2D_adp.TM._LS("IDS_SWX_MAT_STATISTIC_PROB_Mean"); break;
                case 5: str = GTS2D_adp.TM._LS("IDS_SWX_MAT_STATISTIC_PROB_Dev"); break;
                case 6: str = GTS2D_adp.TM._LS("IDS_SWX_PROP_CONT_NODAL_AVG_MIN"); break;
                case 7: str = GTS2D_adp.TM._LS("IDS_SWX_PROP_CONT_NODAL_AVG_MAX"); break;
                case 8: str = GTS2D_adp.TM._LS("IDS_SWX_MAT_STATISTIC_PROB_Coefficient"); break;
                case 9: str = GTS2D_adp.TM._LS("IDS_SWX_MAT_STATISTIC_PROB_AdvParam"); break;
            }
            return str;
        }

        private string GetColHeaderTitle(int rowIndex)
        {
            return string.Format("{0}", rowIndex);
        }

        private void SetTableData()  
        {
            int nRowFirstIndex = GridManager.GetDataRowFirstIndex();
            int nRowCount = GridManager.GetRowCount();

            // Rows are written only when the grid's data-row count equals the record count;
            // otherwise the grid is left unfilled rather than indexing past either side.
            if(nRowCount - nRowFirstIndex != _aDBData.Count)
                return;

            int nCurRow = nRowFirstIndex;
            int nData = 0;
            while (nCurRow < nRowCount)
            {
                // Column 0 shows the grid row index plus one, not the record index.
                GridManager.SetDataValue(nCurRow, 0, nCurRow + 1);    // num
                GridManager.SetDataValue(nCurRow, 1, _aDBData[nData]._unVal1);    // material id
                GridManager.SetDataValue(nCurRow, 2, _aDBData[nData]._nVal2);     // param
                GridManager.SetDataValue(nCurRow, 3, _aDBData[nData]._nVal3);     // distribution
                GridManager.SetDataValue(nCurRow, 4, _aDBData[nData]._dVal1);     // mean
                GridManager.SetDataValue(nCurRow, 5, _aDBData[nData]._dVal2);     // dev
                GridManager.SetDataValue(nCurRow, 6, _aDBData[nData]._dVal3);
                GridManager.SetDataValue(nCurRow, 7, _aDBData[nData]._dVal4);
                GridManager.SetDataValue(nCurRow, 8, _aDBData[nData]._dVal5);
                // Every row starts unselected; GetSelectTableData later treats any value other
                // than "0" as selected.
                GridManager.SetDataValue(nCurRow, 9, "0");                       // Check
                nCurRow++;
                nData++;
            }
           
        }

        /// <summary>
        /// Replaces aList's contents with the records whose row has column 9 set, in grid row
        /// order, and returns how many were added.
        /// </summary>
        public int GetSelectTableData(ref List<GroundMaterialStatisticProbTemp> aList)
        {
            aList.Clear();
            int nRowFirstIndex = GridManager.GetDataRowFirstIndex();
            int nRowCount = GridManager.GetRowCount();

            object oValue = null;
            List<int> aSelectRowIndex = new List<int>();

            {
                int nCurRow = nRowFirstIndex;
                int nData = 0;
                while (nCurRow < nRowCount)
                {
                    oValue = GridManager.GetDataValue(nCurRow, 9);

                    // The DBNull test comes first so that an empty cell is skipped before the
                    // string cast; a cell value that is not a string makes the cast throw.
                    if (oValue != DBNull.Value && (string)oValue != "0")
                    {
                        aSelectRowIndex.Add(nData);
                    }
                    nCurRow++;
                    nData++;
                }
            }

            // Indices are collected first and mapped to records afterwards, so the result keeps
            // row order and the return value equals aList's new count.
            foreach (int index in aSelectRowIndex)
            {
                aList.Add(_aDBData[index]);
            }
            return aSelectRowIndex.Count;
        }

        /// <summary>
        /// Sets the cell at index 9 in every data row to "1" or "0".
        /// </summary>
        public void SelectAll(bool bSel)
        {
            int nRowFirstIndex = GridManager.GetDataRowFirstIndex();
            int nRowCount = GridManager.GetRowCount();
            string strSet = bSel ? "1" : "0";

            // Writes the same "1" and "0" strings that SetTableData and GetSelectTableData use for
            // the selection flag.
            for (int i = nRowFirstIndex; i < nRowCount; i++)
            {
                GridManager.SetDataValue(i, 9, strSet);
            }
        }

        /// <summary>
        /// Copies every non-empty data cell back into the matching _aDBData record without any
        /// database check.
        /// </summary>
        public void SaveDataOnly(string dbName)
        {
            int nRowFirstIndex = GridManager.GetDataRowFirstIndex();
            int nColFirstIndex = GridManager.GetDataColFirstIndex();

            int nRowCount = GridManager.GetRowCount();
            int nColCount = GridManager.GetDataColumnCount();

            object oVal;

            int iCurRow = nRowFirstIndex;
            int iMatData = 0;
            while (iCurRow < nRowCount)
            {
                // iCurCol is the grid column being read, and iCol is its offset from the first
                // data column; the offset picks the record field.
                int iCurCol = nColFirstIndex;
                int iCol = 0;
                while(iCurCol < nColCount)
                {
                    oVal = GridManager.GetDataValue(iCurRow, iCurCol);
                    // Empty cells leave the record's existing field value unchanged.
                    if (oVal != DBNull.Value)
                    {
                        switch(iCol)
                        {
                            // These are unboxing casts, so each cell must hold exactly the boxed
                            // type; a boxed int read as uint, for example, throws
                            // InvalidCastException.
                            case 0: _aDBData[iMatData]._unVal1 = (uint)oVal;    // Material
                                break;
                            case 1: _aDBData[iMatData]._nVal2 = (int) oVal;  // Param
                                break;
                            case 2: _aDBData[iMatData]._nVal3 = (int) oVal;  // Distribution
                                break;
                            case 3: _aDBData[iMatData]._dVal1 = (double) oVal;  // Mean
                                break;
                            case 4: _aDBData[iMatData]._dVal2 = (double) oVal;  // Dev
                                break;
                            case 5: _aDBData[iMatData]._dVal3  = (double) oVal;  // Min
                                break;
                            case 6: _aDBData[iMatData]._dVal4 = (double) oVal;  // Max
                                break;
                            case 7: _aDBData[iMatData]._dVal5 = (double) oVal;  // Coefficient
                                break;
                            case 8: _aDBData[iMatData]._bChek1 = (bool)oVal;    // Check
                                break;
                        }
                    }
                    iCurCol++;
                    iCol++;
                }

                iCurRow++;
                // The record index advances in step with the grid row, relying on the
                // row-to-record pairing that SetTableData established.
                iMatData++;
            }
        }

        /// <summary>
        /// Same cell-to-record copy as SaveDataOnly, but it runs only when a database is connected
        /// and its path can be fetched.
        /// </summary>
        public void SaveData(string dbName)
        {
            // If either the connection check or the path lookup fails, the method returns before
            // touching the grid or the records.
            DBAdapter appAdapter = DBAdapter.GetDocPoint();
            if (false == appAdapter.isConnectDB())
                return;

            string strDBPath = string.Empty;
            if (false == appAdapter.mainAdapter.GetDBPath(ref strDBPath))
                return;

            int nRowFirstIndex = GridManager.GetDataRowFirstIndex();
            int nColFirstIndex = GridManager.GetDataColFirstIndex();

            int nRowCount = GridManager.GetRowCount();
            int nColCount = GridManager.GetDataColumnCount();

            object oVal;

            int iCurRow = nRowFirstIndex;
            int iMatData = 0;
            while (iCurRow < nRowCount)
            {
                int iCurCol = nColFirstIndex;
                int iCol = 0;
                while (iCurCol < nColCount)
                {
                    oVal = GridManager.GetDataValue(iCurRow, iCurCol);
                    // As in SaveDataOnly, an empty cell keeps the previous field value, and a
                    // non-empty cell must hold exactly the type its case casts to.
                    if (oVal != DBNull.Value)
                    {
                        switch (iCol)
                        {
                            case 0:
                                _aDBData[iMatData]._unVal1 = (uint)oVal;    // Material
                                break;
                            case 1:
                                _aDBData[iMatData]._nVal2 = (int)oVal;  // Param
                                break;
                            case 2:
                                _aDBData[iMatData]._nVal3 = (int)oVal;  // Distribution
                                break;
                            case 3:
                                _aDBData[iMatData]._dVal1 = (double)oVal;  // Mean
                                break;
                            case 4:
                                _aDBData[iMatData]._dVal2 = (double)oVal;  // Dev
                                break;
                            case 5:
                                _aDBData[iMatData]._dVal3 = (double)oVal;  // Min
                                break;
                            case 6:
                                _aDBData[iMatData]._dVal4 = (double)oVal;  // Max
                                break;
                            case 7:
                                _aDBData[iMatData]._dVal5 = (double)oVal;  // Coefficient
                                break;
                            case 8:
                                _aDBData[iMatData]._bChek1 = (bool)oVal;    // Check
                                break;
                        }
                    }
                    iCurCol++;
                    iCol++;
                }

                iCurRow++;
                iMatData++;
            }
        }
    }
}
