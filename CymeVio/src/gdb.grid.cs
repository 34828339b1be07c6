/*
 * Loads a ground-material table from a .gdb text file in the program's DB folder, shows it in an
 * editable nine-column grid with a check column, and writes edits back. GetDBList offers the file
 * names. InitializeDBData parses one file into _aDBData, converting stored units to the current
 * ones. Initialize rebuilds the grid from that list through SetTableData. Grid rows and list
 * entries are matched only by position, so GetSelectTableData, SaveDataOnly and SaveData assume
 * the grid still has one data row per list entry. SaveData writes a title line, a unit line and
 * one comma-separated row per entry, in the form InitializeDBData reads back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

using GTS2D_adp;

using MAF.UI.Forms.Grid;

namespace CymeVio
{
    /// <summary>
    /// One parsed row: the soil name from the first field and six numbers from the next six. In the
    /// grid these sit in columns 2 to 7 under the elasticity, wet unit weight, saturated unit
    /// weight, Poisson's ratio, cohesion and friction angle titles. Only values 1, 2, 3 and 5 are
    /// unit-converted on load.
    /// </summary>
    public class GroundMaterialDBTemp
    {
        public double _dblValue1 = 0.0;
        public double _dblValue2 = 0.0;
        public double _dblValue3 = 0.0;
        public double _dblValue4 = 0.0;
        public double _dblValue5 = 0.0;
        public double _dblValue6 = 0.0;
        public string _strKind = string.Empty;

        public GroundMaterialDBTemp(string str, double d1, double d2, double d3, double d4, double d5, double d6)
        {
            _strKind = str;
            _dblValue1 = d1;
            _dblValue2 = d2;
            _dblValue3 = d3;
            _dblValue4 = d4;
            _dblValue5 = d5;
            _dblValue6 = d6;
        }
    }

    public class GroundMaterialDBGrid : MIDASGridEditComponent
    {
        /// <summary>
        /// The table in file order, where entry j is data row j of the grid. Any change to the list
        /// must be followed by Initialize to keep the two aligned.
        /// </summary>
        private List<GroundMaterialDBTemp> _aDBData = new List<GroundMaterialDBTemp>();

        // 생성자
        public GroundMaterialDBGrid()
        {
            InitializeComponent();	// 필수
        }

        #region Component Designer generated code
        private System.ComponentModel.IContainer components = null;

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
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        }
        #endregion

        // DB 리스트 가져오기
        public int GetDBList(ref List<string> gdbList)
        {
            // The caller's list is emptied first, so on every early return it comes back empty and
            // the result is 0.
            gdbList.Clear();

            DBAdapter dba = DBAdapter.GetDocPoint();
            if (!dba.isConnectDB()) return 0;

            string curPath = string.Empty;
            if (!dba.mainAdapter.GetDBPath(ref curPath)) return 0;

            System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(curPath);
            // Names come back without their extension and in the order GetFiles returns them.
            System.IO.FileInfo[] finfo = dir.GetFiles("*.gdb");
            // Only an empty folder shows a message; a missing connection or path returns 0
            // silently.
            if (finfo.Length < 1)
            {
                MessageBox.Show(TM._LS("IDS_ERR_GMAT_DB_NOT_EXIST"),
                    DBAdapter.GetProductName());
                return 0;
            }

            string fName = string.Empty;
            int k;
            foreach (System.IO.FileInfo fn in finfo)
            {
                // The name is cut at the first ".gdb" in any letter case, so "Clay.GDB" gives
                // "Clay".
                k = fn.Name.IndexOf(".gdb", StringComparison.OrdinalIgnoreCase);
                if (k >= 0)
                    fName = fn.Name.Substring(0, k);
                gdbList.Add(fName);
            }
            // The result equals the number of .gdb files found.
            return gdbList.Count;
        }

		// DB 파일로부터 값 가져오기
        public void InitializeDBData(string dbFileName)
        {
            // Cleared and the grid emptied before any early return, so a failed load leaves an
            // empty table in memory and an empty grid.
            _aDBData.Clear();
            Initialize();

            try
            {
                DBAdapter dba = DBAdapter.GetDocPoint();
                if (!dba.isConnectDB()) return;
                string curPath = string.Empty;
                if (!dba.mainAdapter.GetDBPath(ref curPath)) return;
                // curPath is joined to the name with no separator, so it must already end with
                // one. The name is given without extension, in the form GetDBList returns.
                string gdbPath = string.Format("{0}{1}.gdb", curPath, dbFileName);
                // Encoding.Default matches the encoding SaveData writes with.
                System.IO.StreamReader sr = new System.IO.StreamReader(gdbPath, System.Text.Encoding.Default);
                if (sr == null) return;

                string txt = sr.ReadToEnd();
                // Carriage returns are dropped so CRLF and LF files split into the same lines; a
                // trailing newline yields a final empty string.
                txt = txt.Replace("\r", "");
                string[] txt2 = txt.Split("\n".ToCharArray());

                double dbl1 = 0.0;
                double dbl2 = 0.0;
                double dbl3 = 0.0;
                double dbl4 = 0.0;
                double dbl5 = 0.0;
                double dbl6 = 0.0;

                // Rows before any unit line are converted from this default unit index. Each
                // "**Unit" line replaces it for the rows that follow.
                gdbAdapter.D_UNIT_INDEX unitIndex = new gdbAdapter.D_UNIT_INDEX(true);
                // Counts consecutive blank lines.
                int nNullLineCnt = 0;
                foreach (string str in txt2)
                {
                    // Any line containing "//" anywhere is skipped. This drops the title line
                    // written by SaveData, and also any row whose name contains "//".
                    if (!str.Contains("//"))
                    {
                        if (str == string.Empty)
                        {
                            nNullLineCnt++;
                            // The third blank line in a row ends parsing, so lines "A…", "", "",
                            // "", "B…" load only A. Unit lines do not reset this count, but any
                            // other non-blank line does, even one that fails to parse.
                            if (nNullLineCnt > 2) break;
                            else continue;
                        }
                        if (str.Contains("**Unit"))
                        {
                            // 단위 얻기
                            GetUnitIndex(str, ref unitIndex);
                        }
                        else
                        {
                            nNullLineCnt = 0;
                            string[] s = str.Split(",".ToCharArray());
                            // A row needs exactly seven comma fields, with the last six numeric in
                            // invariant format; leading or trailing spaces are allowed. A name
                            // containing a comma, or any bad number, drops the row without notice.
                            // The name field is kept untrimmed.
                            if (s.Length == 7 &&
                                double.TryParse(s[1], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out dbl1) &&
                                double.TryParse(s[2], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out dbl2) &&
                                double.TryParse(s[3], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out dbl3) &&
                                double.TryParse(s[4], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out dbl4) &&
                                double.TryParse(s[5], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out dbl5) &&
                                double.TryParse(s[6], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out dbl6))
                            {
                                // Values 1 and 5 are converted as _ELAST quantities and values 2
                                // and 3 as _DENSITY, from the file's units to the current ones.
                                // Values 4 and 6 are stored as read.
                                dbl1 = dba.mainAdapter.ConvertTgtUnitData2CurUnit(unitIndex, gdbAdapter.D_UNITSYS._ELAST, dbl1);
                                dbl2 = dba.mainAdapter.ConvertTgtUnitData2CurUnit(unitIndex, gdbAdapter.D_UNITSYS._DENSITY, dbl2);
                                dbl3 = dba.mainAdapter.ConvertTgtUnitData2CurUnit(unitIndex, gdbAdapter.D_UNITSYS._DENSITY, dbl3);
                                dbl5 = dba.mainAdapter.ConvertTgtUnitData2CurUnit(unitIndex, gdbAdapter.D_UNITSYS._ELAST, dbl5);
                                _aDBData.Add(new GroundMaterialDBTemp(s[0], dbl1, dbl2, dbl3, dbl4, dbl5, dbl6));
                            }
                        }
                    }
                }

                sr.Close();
                // The grid is filled with rows only after the whole file has been read.
                Initialize();
            }
            catch (System.IO.FileNotFoundException e)
            {
                // Only I/O failures are caught and shown; any other exception propagates to the
                // caller. FileNotFoundException comes first because it derives from IOException.
                MessageBox.Show(e.Message, DBAdapter.GetProductName());
            }
            catch (System.IO.IOException e)
            {
                MessageBox.Show(e.Message, DBAdapter.GetProductName());
            }
        }

        // 단위 지정해주기 (파일에 "**Unit" 있는지 찾아 보고 단위 취득)
        private bool GetUnitIndexByGDBFile(string path, ref gdbAdapter.D_UNIT_INDEX unitIndex)
        {
            // Scans every line, including ones containing "//", and stops at the first "**Unit"
            // line that GetUnitIndex accepts. If none is found, unitIndex is left as passed and
            // the result is false.
            System.IO.StreamReader sr = new System.IO.StreamReader(path, System.Text.Encoding.Default);
            if (sr == null) return false;

            string txt = sr.ReadToEnd();
            txt = txt.Replace("\r", "");
            string[] txt2 = txt.Split("\n".ToCharArray());

            foreach (string str in txt2)
            {
                if (str.Contains("**Unit"))
                {
                    if (GetUnitIndex(str, ref unitIndex))
                    {
                        sr.Close();
                        return true;
                    }
                }
            }
            sr.Close();

            return false;
        }

        // 단위 지정해주기
        private bool GetUnitIndex(string str, ref gdbAdapter.D_UNIT_INDEX unitIndex)
        {
            // Expects exactly three fields: "**Unit, kN, m" splits into "**Unit", " kN" and " m".
            // Any other count returns false with unitIndex unchanged.
            string[] txt = str.Split(",".ToCharArray());
            if (txt.Length != 3) return false;
            // Trimming and upper-casing make spacing and letter case irrelevant, so " kN" matches
            // "KN".
            string forceUnit = txt[1].Trim().ToUpper();
            string lengthUnit = txt[2].Trim().ToUpper();

            // An unrecognised token leaves that part of unitIndex as it was, yet the method still
            // returns true.
            switch (forceUnit)
            {
                case "KG":
                case "KGF":
                    unitIndex.nBase_Force = gdbAdapter.D_UNITSYS_FORCE._INDEX_KG;
                    break;
                case "T":
                case "TON":
                case "TONF":
                    unitIndex.nBase_Force = gdbAdapter.D_UNITSYS_FORCE._INDEX_TON;
                    break;
                case "N":
                    unitIndex.nBase_Force = gdbAdapter.D_UNITSYS_FORCE._INDEX_N;
                    break;
                case "KN":
                    unitIndex.nBase_Force = gdbAdapter.D_UNITSYS_FORCE._INDEX_KN;
                    break;
                case "LB":
                case "LBF":
                    unitIndex.nBase_Force = gdbAdapter.D_UNITSYS_FORCE._INDEX_LBF;
                    break;
                case "KIP": case "KIPS":
                    unitIndex.nBase_Force = gdbAdapter.D_UNITSYS_FORCE._INDEX_KIP;
                    break;
            }
            switch (lengthUnit)
            {
                case "MM":
                    unitIndex.nBase_Length = gdbAdapter.D_UNITSYS_LENGTH._INDEX_MM;
                    break;
                case "CM":
                    unitIndex.nBase_Length = gdbAdapter.D_UNITSYS_LENGTH._INDEX_CM;
                    break;
                case "M":
                    unitIndex.nBase_Length = gdbAdapter.D_UNITSYS_LENGTH._INDEX_M;
                    break;
                case "IN": case "INCH":
                    unitIndex.nBase_Length = gdbAdapter.D_UNITSYS_LENGTH._INDEX_IN;
                    break;
                case "FT": case "FEET":
                    unitIndex.nBase_Length = gdbAdapter.D_UNITSYS_LENGTH._INDEX_FT;
                    break;
            }

            return true;
        }

        // 단위를 내가 원하는 단위시스템으로 변경하기
        private void GetUnitString(gdbAdapter.D_UNIT_INDEX unitIndex,
            ref string forceUnit, ref string lengthUnit)
        {
            // Each ref string is changed only when the index matches one of the listed units;
            // otherwise the caller's value stays, which is why SaveData seeds it with N and M.
            if (unitIndex.nBase_Force == gdbAdapter.D_UNITSYS_FORCE._INDEX_KG)
                forceUnit = gdbAdapter.D_UNITSYS_FORCE._NAME_KG;
            else if (unitIndex.nBase_Force == gdbAdapter.D_UNITSYS_FORCE._INDEX_TON)
                forceUnit = gdbAdapter.D_UNITSYS_FORCE._NAME_TON;
            else if (unitIndex.nBase_Force == gdbAdapter.D_UNITSYS_FORCE._INDEX_N)
                forceUnit = gdbAdapter.D_UNITSYS_FORCE._NAME_N;
            else if (unitIndex.nBase_Force == gdbAdapter.D_UNITSYS_FORCE._INDEX_KN)
                forceUnit = gdbAdapter.D_UNITSYS_FORCE._NAME_KN;
            else if (unitIndex.nBase_Force == gdbAdapter.D_UNITSYS_FORCE._INDEX_LBF)
                forceUnit = gdbAdapter.D_UNITSYS_FORCE._NAME_LBF;
            else if (unitIndex.nBase_Force == gdbAdapter.D_UNITSYS_FORCE._INDEX_KIP)
                forceUnit = gdbAdapter.D_UNITSYS_FORCE._NAME_KIP;

            if (unitIndex.nBase_Length == gdbAdapter.D_UNITSYS_LENGTH._INDEX_MM)
                lengthUnit = gdbAdapter.D_UNITSYS_LENGTH._NAME_MM;
            else if (unitIndex.nBase_Length == gdbAdapter.D_UNITSYS_LENGTH._INDEX_CM)
                lengthUnit = gdbAdapter.D_UNITSYS_LENGTH._NAME_CM;
            else if (unitIndex.nBase_Length == gdbAdapter.D_UNITSYS_LENGTH._INDEX_M)
                lengthUnit = gdbAdapter.D_UNITSYS_LENGTH._NAME_M;
            else if (unitIndex.nBase_Length == gdbAdapter.D_UNITSYS_LENGTH._INDEX_IN)
                lengthUnit = gdbAdapter.D_UNITSYS_LENGTH._NAME_IN;
            else if (unitIndex.nBase_Length == gdbAdapter.D_UNITSYS_LENGTH._INDEX_FT)
                lengthUnit = gdbAdapter.D_UNITSYS_LENGTH._NAME_FT;
        }

        // 초기화
        private void Initialize()
        {
            // Rebuilds the whole grid from _aDBData: one header row and one header column, one
            // data row per entry and eight data columns. Five entries give 6 rows by 9 columns; an
            // empty list leaves only the header row.
            GridParam gridParam = new GridParam();

            GridManager.ClearGrid();
            gridParam.m_nRowHeaderCount = 1;
            gridParam.m_nColHeaderCount = 1;
            gridParam.m_nRowCount = gridParam.m_nRowHeaderCount + _aDBData.Count;
            gridParam.m_nColumnCount = gridParam.m_nColHeaderCount + 8;

            // Header Title
            HeaderTitleInfo headerTitleInfo
                = new HeaderTitleInfo(0, 0, TM._LS("IDS_SWX_COMM_NUMBER"));
            gridParam.m_aHeaderTitleInfo.Add(headerTitleInfo);

            // Row Header Title
            for (int i = 1; i < gridParam.m_nColumnCount; i++)
            {
                // GetRowHeaderTitle supplies the titles along the header row, one for each of
                // columns 1 to 8.
                string rowTitle = GetRowHeaderTitle(i);
                headerTitleInfo = new HeaderTitleInfo(0, i, rowTitle);
                gridParam.m_aHeaderTitleInfo.Add(headerTitleInfo);
            }

            // Col Header Title
            for (int i = 1; i < gridParam.m_nRowCount; i++)
            {
                // Each header cell in column 0 gets its 1-based row number.
                string strTitle = GetColHeaderTitle(i);
                headerTitleInfo = new HeaderTitleInfo(i, 0, strTitle);
                gridParam.m_aHeaderTitleInfo.Add(headerTitleInfo);
            }

            // Row Header 크기
            for (int i = 0; i < gridParam.m_nRowHeaderCount; i++)
                gridParam.m_aRowHeightInfo.Add(
                    new Syncfusion.Windows.Forms.Grid.GridRowHeight(i, 40));

            // Col 크기 조정
            gridParam.m_aColWidthInfo.Add(
                    new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 30));
            // Columns 1 to 7 are 90 wide, and the last column, the check column, is 60.
            for (int i = 1; i < gridParam.m_nColumnCount - 1; i++)
            {
                gridParam.m_aColWidthInfo.Add(
                    new Syncfusion.Windows.Forms.Grid.GridColWidth(i, 90));
            }
            gridParam.m_aColWidthInfo.Add(
                    new Syncfusion.Windows.Forms.Grid.GridColWidth(
                        gridParam.m_nColumnCount - 1, 60));

            GridRangeStyle[] rgThickness = new GridRangeStyle[3];
            // Column 1 holds left-aligned text for names, columns 2 to 7 right-aligned doubles,
            // and column 8 a centred check cell.
            GridStyleHelper.MakeTextBoxCellType_Left(out rgThickness[0],
                GridRangeInfo.Cols(1, 1), typeof(string));
            gridParam.m_aGridRangeStyles.Add(rgThickness[0]);
            GridStyleHelper.MakeTextBoxCellType_Right(out rgThickness[1],
                GridRangeInfo.Cols(2, 7), typeof(double));
            gridParam.m_aGridRangeStyles.Add(rgThickness[1]);
            GridStyleHelper.MakeCheckCellType_NumTypeValue(out rgThickness[2],
               GridRangeInfo.Cols(8, 8));
            rgThickness[2].StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridParam.m_aGridRangeStyles.Add(rgThickness[2]);

            // ImportGrid
            GridManager.SetImportGridParam(gridParam);
            // Columns 2 to 7 show at most three decimals, so 1234.56789 displays as 1234.568.
            GridManager.SetColumnCellFormat(2, "0.###");
            GridManager.SetColumnCellFormat(3, "0.###");
            GridManager.SetColumnCellFormat(4, "0.###");
            GridManager.SetColumnCellFormat(5, "0.###");
            GridManager.SetColumnCellFormat(6, "0.###");
            GridManager.SetColumnCellFormat(7, "0.###");

            // Cells are filled only after SetImportGridParam has sized the grid, because
            // SetTableData checks the grid's row count against _aDBData.
            SetTableData();
        }

        // 테이블 Row Header Title
        private string GetRowHeaderTitle(int colIndex)
        {
            string str = "";

            // Titles with a unit put it on a second line, taken from the current unit system, so
            // they follow the model units. Any index other than 1 to 8 gets an empty string.
            switch (colIndex)
            {
                case 1:		// 토질별(=구분)
                    str = TM._LS("IDS_CMD_GMAT_TYPE_SOIL");
                    break;
                case 2:		// 탄성계수
                    str = string.Format("{0}\n({1})",
                        TM._LS("IDS_CMD_GMAT_ELASTICITY_COFF"),
                        gdbAdapter.cAdapter.GetUnitSystem(gdbAdapter.D_UNITSYS._ELAST));
                    break;
                case 3:		// 습윤단위중량
                    str = string.Format("{0}\n({1})",
                        TM._LS("IDS_CMD_GMAT_WET_UNIT_WEIGHT"),
                        gdbAdapter.cAdapter.GetUnitSystem(gdbAdapter.D_UNITSYS._DENSITY));
                    break;
                case 4:		// 포화단위중량
                    str = string.Format("{0}\n({1})",
                        TM._LS("IDS_CMD_GMAT_SATURATED_UNIT_WEIGHT"),
                        gdbAdapter.cAdapter.GetUnitSystem(gdbAdapter.D_UNITSYS._DENSITY));
                    break;
                case 5:		// 포아송비
                    str = TM._LS("IDS_CMD_GMAT_POISSONRATIO");
                    break;
                case 6:		// 점착력
                    str = string.Format("{0}\n({1})",
                        TM._LS("IDS_CMD_GMAT_COHESION"),
                        gdbAdapter.cAdapter.GetUnitSystem(gdbAdapter.D_UNITSYS._ELAST));
                    break;
                case 7:		// 내부마찰각
                    str = string.Format("{0}\n({1})",
                        TM._LS("IDS_CMD_GMAT_FRICTION_ANGLE_INSIDE"),
                        gdbAdapter.cAdapter.GetUnitSystem(gdbAdapter.D_UNITSYS._DEGREE));
                    break;
                case 8:		// 선택
                    str = TM._LS("IDS_SELECT");
                    break;
            }
            return str;
        }

        // 테이블 Col Header Title
        private string GetColHeaderTitle(int rowIndex)
        {
            // Row headers are just the row index as text.
            return string.Format("{0}", rowIndex);
        }

        // 테이블 값 입력
        private void SetTableData()
        {
            int start = GridManager.GetDataRowFirstIndex();
            int end = GridManager.GetRowCount();
            // When the number of data rows and the list count differ, nothing is filled and the
            // rows stay blank.
            if (end - start != _aDBData.Count) return;
            int j = 0;
            for (int i = start; i < end; i++)
            {
                // Column 0 gets j + 1, which counts the soils from one, matching the row
                // header titles.
                GridManager.SetDataValue(i, 0, j + 1);
                GridManager.SetDataValue(i, 1, _aDBData[j]._strKind);
                GridManager.SetDataValue(i, 2, _aDBData[j]._dblValue1);
                GridManager.SetDataValue(i, 3, _aDBData[j]._dblValue2);
                GridManager.SetDataValue(i, 4, _aDBData[j]._dblValue3);
                GridManager.SetDataValue(i, 5, _aDBData[j]._dblValue4);
                GridManager.SetDataValue(i, 6, _aDBData[j]._dblValue5);
                GridManager.SetDataValue(i, 7, _aDBData[j]._dblValue6);
                // The check column starts cleared as the string "0", the same form
                // GetSelectTableData and SelectAll use.
                GridManager.SetDataValue(i, 8, "0");

                j++;
            }
        }

        // 선택된 데이터 GroundMaterialDBTemp 리스트에 담고 선택된 자료 갯수 반환
        public int GetSelectTableData(ref List<GroundMaterialDBTemp> aList)
        {
            // The caller's list is emptied first, so with no selection it comes back empty and 0
            // is returned.
            aList.Clear();

            int start = GridManager.GetDataRowFirstIndex();
            int end = GridManager.GetRowCount();
            object value = null;
            List<int> aIndex = new List<int>();
            int j = 0;
            for (int i = start; i < end; i++)
            {
                // Column 8 is the check column; j counts data rows from 0 and so indexes _aDBData.
                value = GridManager.GetDataValue(i, 8);
                // A row counts as selected when its cell is neither DBNull nor the string "0", so
                // "1" from SelectAll or any other string selects it.
                if (value != DBNull.Value && (string)value != "0")
                {
                    aIndex.Add(j);
                }
                j++;
            }

            foreach (int i in aIndex)
            {
                // The added entries are the same objects held in _aDBData, not copies, so edits
                // through aList change this table; they appear in row order.
                aList.Add(_aDBData[i]);
            }

            // The result equals aList.Count.
            return aIndex.Count;
        }

        // 전체 선택
        public void SelectAll(bool bSel)
        {
            int start = GridManager.GetDataRowFirstIndex();
            int end = GridManager.GetRowCount();
            // Writes the same string forms GetSelectTableData reads: "1" checks every data row and
            // "0" clears it.
            string str = bSel ? "1" : "0";

            for (int i = start; i < end; i++)
                GridManager.SetDataValue(i, 8, str);
        }

        // 데이터만 저장
        public void SaveDataOnly(string dbName)
        {
            int start = GridManager.GetDataRowFirstIndex();
            int colStart = GridManager.GetDataColFirstIndex();
            int end = GridManager.GetRowCount();
            int endCol = GridManager.GetDataColumnCount();

            object value = null;
            int j = 0;

            // Copies every grid data row back into the list by position without touching any file.
            // The grid must hold no more data rows than _aDBData has entries.
            for (int i = start; i < end; i++, j++)
            {
                int colIndex = 0;
                // colIndex counts from the first data column, so 0 is the name and 1 to 6 are the
                // six values. Later columns, such as the check column, fall through the switch.
                for (int k = colStart; k < endCol; k++, colIndex++)
                {
                    value = GridManager.GetDataValue(i, k);
                    // A DBNull cell leaves the stored value unchanged rather than zeroing it.
                    if (value != DBNull.Value)
                    {
                        switch (colIndex)
                        {
                            case 0: _aDBData[j]._strKind = (string)value; break;
                            case 1: _aDBData[j]._dblValue1 = (double)value; break;
                            case 2: _aDBData[j]._dblValue2 = (double)value; break;
                            case 3: _aDBData[j]._dblValue3 = (double)value; break;
                            case 4: _aDBData[j]._dblValue4 = (double)value; break;
                            case 5: _aDBData[j]._dblValue5 = (double)value; break;
                            case 6: _aDBData[j]._dblValue6 = (double)value; break;
                        }
                    }
                }
            }
        }

        // 데이터 + 파일 저장
        public void SaveData(string dbName)
        {
            DBAdapter dba = DBAdapter.GetDocPoint();
            // With no connection or path, the method returns before copying from the grid or
            // writing anything.
            if (!dba.isConnectDB()) return;
            string curPath = string.Empty;
            if (!dba.mainAdapter.GetDBPath(ref curPath)) return;

            int start = GridManager.GetDataRowFirstIndex();
            int colStart = GridManager.GetDataColFirstIndex();
            int end = GridManager.GetRowCount();
            int endCol = GridManager.GetDataColumnCount();

            object value = null;
            int j = 0;

            // Uses the same grid-to-list copy as SaveDataOnly, so the file reflects the latest
            // edits.
            for (int i = start; i < end; i++, j++)
            {
                int colIndex = 0;
                for (int k = colStart; k < endCol; k++, colIndex++)
                {
                    value = GridManager.GetDataValue(i, k);
                    if (value != DBNull.Value)
                    {
                        switch (colIndex)
                        {
                            case 0: _aDBData[j]._strKind = (string)value; break;
                            case 1: _aDBData[j]._dblValue1 = (double)value; break;
                            case 2: _aDBData[j]._dblValue2 = (double)value; break;
                            case 3: _aDBData[j]._dblValue3 = (double)value; break;
                            case 4: _aDBData[j]._dblValue4 = (double)value; break;
                            case 5: _aDBData[j]._dblValue5 = (double)value; break;
                            case 6: _aDBData[j]._dblValue6 = (double)value; break;
                        }
                    }
                }
            }

            string gdbPath = string.Format("{0}{1}.gdb", curPath, dbName);

            // The values in _aDBData are in current units because InitializeDBData converted them,
            // so the file is tagged with the current force and length units. On reload they
            // convert to whatever units are current then.
            gdbAdapter.D_UNIT_INDEX curIndex = new gdbAdapter.D_UNIT_INDEX(true);
            dba.mainAdapter.GetUnitIndexCurrent(ref curIndex);

            // These seed values are kept when GetUnitString finds no matching unit.
            string forceUnit = gdbAdapter.D_UNITSYS_FORCE._NAME_N;
            string lengthUnit = gdbAdapter.D_UNITSYS_LENGTH._NAME_M;
            GetUnitString(curIndex, ref forceUnit, ref lengthUnit);
            // Builds the unit line with exactly three comma fields, the form GetUnitIndex
            // requires.
            string unit_col = string.Format("**Unit, {0}, {1}\r\n", forceUnit, lengthUnit);


            // FileMode.Create overwrites any existing file of that name.
            System.IO.StreamWriter wr = new System.IO.StreamWriter(
                new System.IO.FileStream(gdbPath, System.IO.FileMode.Create),
                System.Text.Encoding.Default);

            // The title line starts with "//", so InitializeDBData skips it on reload.
            wr.Write("//" + TM._LS("IDS_CMD_GMAT_TYPE_SOIL") + ", ");
            wr.Write(TM._LS("IDS_CMD_GMAT_ELASTICITY_COFF") + ", ");
            wr.Write(TM._LS("IDS_CMD_GMAT_WET_UNIT_WEIGHT") + ", ");
            wr.Write(TM._LS("IDS_CMD_GMAT_SATURATED_UNIT_WEIGHT") + ", ");
            wr.Write(TM._LS("IDS_CMD_GMAT_POISSONRATIO") + ", ");
            wr.Write(TM._LS("IDS_CMD_GMAT_COHESION") + ", ");
            wr.Write(TM._LS("IDS_CMD_GMAT_FRICTION_ANGLE_INSIDE"));
            wr.Write("\r\n");
            wr.Write(unit_col);
            foreach (GroundMaterialDBTemp md in _aDBData)
            {
                // The name is written as is, so a name containing a comma or "//" will not load
                // back as this row.
                wr.Write(md._strKind);
                wr.Write(", ");
                // Numbers are written with the invariant culture, matching how InitializeDBData
                // reads them back.
                wr.Write(md._dblValue1.ToString(System.Globalization.CultureInfo.InvariantCulture));
                wr.Write(", ");
                wr.Write(md._dblValue2.ToString(System.Globalization.CultureInfo.InvariantCulture));
                wr.Write(", ");
                wr.Write(md._dblValue3.ToString(System.Globalization.CultureInfo.InvariantCulture));
                wr.Write(", ");
                wr.Write(md._dblValue4.ToString(System.Globalization.CultureInfo.InvariantCulture));
                wr.Write(", ");
                wr.Write(md._dblValue5.ToString(System.Globalization.CultureInfo.InvariantCulture));
                wr.Write(", ");
                wr.Write(md._dblValue6.ToString(System.Globalization.CultureInfo.InvariantCulture));
                wr.Write("\r\n");
            }

            // Closing the writer flushes the buffered text to the file.
            wr.Close();
        }
    }
}
