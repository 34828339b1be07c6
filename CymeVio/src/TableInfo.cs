/*
 * Collects per-cell formatting and merge layout for a table, then writes the table and the rows of
 * a DataTable out as an XML file. SetTotalRowCol must come first: it clears all merges and custom
 * titles and allocates one CELL_INFO grid with the header rows followed by the record rows.
 * SetCell, SetRecordColColor, SetRecordCellImage and AddMerge then edit that grid in place.
 * MakeXmlTable reads the grid, the merge lists and the titles, and turns each cell value into
 * tagged text through MakeText. It then saves the document with a declaration naming the encoding
 * chosen from the nation code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Data;
using GTS2D_adp;

namespace CymeVio
{
    public class TableInfo
    {
        #region //struct
        public struct HEADER_INFO
        {
            public int nRow;
            public int nCol;
            public bool bRepeat;
        }

        public struct MERGE_INFO
        {
            public bool bCol;
            public int nStartCol;
            public int nStartRow;
            public int nMergeCnt;
        }

        public struct CELL_INFO
        {
            public bool bWidth;
            public double dWidth;
            public bool bHeight;
            public double dHeight;
            public bool bBold;
            public bool bFontSize;
            public int nFontSize;
            public int nAlign;  //0 : center, 1 : left, 2 : right
            public bool bShape;
            public bool bMath;
            public bool bImage;
            /// <summary>
            /// Set by AddMerge on cells covered by a merge; such cells are left out of the header
            /// titles and the record data.
            /// </summary>
            public bool bSkip;

            public void Init()
            {
                bWidth = false;
                dWidth = 0;

                bHeight = false;
                dHeight = 0;

                bBold = false;

                bFontSize = false;
                nFontSize = 10;

                nAlign = 0;

                bShape = false;

                bMath = false;
                bImage = false;
                bSkip = false;
            }
        }
        #endregion
        /// <summary>
        /// nRow is also the offset from record-relative row numbers to grid rows.
        /// </summary>
        private HEADER_INFO _stHeader;
        private string _sEncoding;

        private List<MERGE_INFO> _lstMergeH = new List<MERGE_INFO>();
        private List<MERGE_INFO> _lstMergeR = new List<MERGE_INFO>();
        /// <summary>
        /// These are custom header titles from AddCol; when the list is empty, the DataTable column
        /// names are used instead.
        /// </summary>
        private List<string> _lstMergeTitle = new List<string>();

        private List<CELL_INFO[]> _lstCell = new List<CELL_INFO[]>();

        /// <summary>
        /// MakeText puts this image path in place of a cell's image path when no file exists at
        /// that path.
        /// </summary>
        private string _sDefImgPath;

        /// <summary>
        /// This is the repeat flag used by the two-argument SetHeader overload.
        /// </summary>
        public bool _bRepeat = true;
      

        public TableInfo()
        {
            _stHeader = new HEADER_INFO();
            _sDefImgPath = Application.StartupPath + @"\\html\\noImage.emf";
            SetEncoding();

            Init();
        }

        private void Init()
        {
            _lstMergeH.Clear();
            _lstMergeR.Clear();
            _lstCell.Clear();
            _lstMergeTitle.Clear();
        }

        public void SetTotalRowCol(int nTotRow, int nCol, int nHeader)
        {
            // Init also clears the merges and custom titles, so this must be called before
            // AddMerge and AddCol, not after.
            Init();

            // The grid covers header and record rows alike: nTotRow 5 with nHeader 1 makes grid
            // row 0 the header and rows 1..4 the records.
            for(int nRow=0; nRow<nTotRow; nRow++)
            {
                CELL_INFO[] infos = new CELL_INFO[nCol];
                for (int nCell = 0; nCell < nCol; nCell++)
                {
                    infos[nCell] = new CELL_INFO();
                    infos[nCell].Init();
                }

                _lstCell.Add(infos);
            }

            // With no header rows, the header column count is stored as 0 as well.
            if (nHeader == 0) nCol = 0;

            SetHeader(nHeader, nCol);
        }

        public void SetEncoding()
        {
             // MakeXmlTable writes this name into the XML declaration; any nation not listed falls
             // back to iso-8859-1.
             _sEncoding = "iso-8859-1";
             EN_NATION_CODE nation = DBAdapter.GetNationCode();
             switch (nation)
             {
                 case EN_NATION_CODE.CHN: _sEncoding = "gb2312";	  break;
                 case EN_NATION_CODE.ENG: _sEncoding = "iso-8859-1";  break;
                 case EN_NATION_CODE.JPN: _sEncoding = "shift_jis";   break;
                 case EN_NATION_CODE.KOR: _sEncoding = "euc-kr";      break;
                 case EN_NATION_CODE.TWN: _sEncoding = "big5";	      break;
                 default:                 _sEncoding = "iso-8859-1";  break;
             }
        }

        /// <summary>
        /// iRow is an absolute grid row that counts header rows, unlike SetRecordCellImage. An
        /// align string other than left or right leaves the current alignment, which is center by
        /// default. A zero font size keeps the default size. Bold, the sizes and the math and shape
        /// flags are always overwritten.
        /// </summary>
        public void SetCell(int iRow, int iCol, ref WordReport.TXT_FMT fmt)
        {
            //Align
            if (fmt.strAlign == "left")
            {
                _lstCell[iRow][iCol].nAlign = 1;
            }
            else if (fmt.strAlign == "right")
            {
                _lstCell[iRow][iCol].nAlign = 2;
            }

            //Font
            if (fmt.nFontSize != 0)
            {
                _lstCell[iRow][iCol].bFontSize = true;
                _lstCell[iRow][iCol].nFontSize = fmt.nFontSize;
            }

            _lstCell[iRow][iCol].bBold = fmt.bBold;

            //Image width, height size
            _lstCell[iRow][iCol].bHeight = fmt.bHeight;
            _lstCell[iRow][iCol].dHeight = fmt.dHeight;

            _lstCell[iRow][iCol].bWidth = fmt.bWidth;
            _lstCell[iRow][iCol].dWidth = fmt.dWidth;

            //Extra
            _lstCell[iRow][iCol].bMath = fmt.bFormula;
            _lstCell[iRow][iCol].bShape = fmt.bShapeColor;
        }

        public void SetRecordColColor(int iCol)
        {            
            for (int i = 0; i < _lstCell.Count; i++)
            {
                // Header rows are excluded, so only the record rows of the column get the shape
                // property.
                if (i < _stHeader.nRow) //Header
                    continue;

                _lstCell[i][iCol].bShape = true;
            }
        }

        public void SetRecordCellImage(int iRecordRow, int iCol, double dWidth, double dHeight)
        {
            // Record rows are shifted past the header: with 2 header rows, record 0 is grid row 2.
            int iRow = iRecordRow + _stHeader.nRow;

            _lstCell[iRow][iCol].bImage = true;

            // Image cells always carry an explicit width and height, which MakeText uses both for
            // the tbwidth property and the image tag.
            _lstCell[iRow][iCol].bWidth = true;
            _lstCell[iRow][iCol].dWidth = dWidth;

            _lstCell[iRow][iCol].bHeight = true;
            _lstCell[iRow][iCol].dHeight = dHeight;
        }
        
        public void SetHeader(int nRow, int nCol)
        {
            SetHeader(nRow, nCol, _bRepeat);
        }

        public void SetHeader(int nRow, int nCol, bool bRepeat)
        {
            _stHeader.nRow = nRow;
            _stHeader.nCol = nCol;
            _stHeader.bRepeat = bRepeat;
        }

        public void AddCol(string str)
        {
            _lstMergeTitle.Add(str);
        }

        public void AddMerge(bool bHeader, bool bCol, int nSCol, int nSRow, int nMergeCnt)
        {
            MERGE_INFO stMerge = new MERGE_INFO();

            stMerge.bCol = bCol;
            stMerge.nStartCol = nSCol;
            stMerge.nStartRow = nSRow;
            stMerge.nMergeCnt = nMergeCnt;

            if (bHeader)
            {
                _lstMergeH.Add(stMerge);
            }
            else
            {
                _lstMergeR.Add(stMerge);
            }

            //set skip flag for merged contents
            int nRow = stMerge.nStartRow - 1;
            // Start positions are 1-based, and record merges are offset by the header rows. With 1
            // header row, a record merge with bCol true, column 2, row 1 and count 3 starts at
            // grid row 1, column 1, and marks columns 2 and 3 of that row as skipped.
            if (!bHeader) nRow += _stHeader.nRow;
            int nCol = stMerge.nStartCol - 1;

            // The first cell of the span stays visible and carries the content; a count of 1 or
            // less marks nothing.
            for (int cnt = 1; cnt < stMerge.nMergeCnt; cnt++)
            {
                if (stMerge.bCol)
                {
                    _lstCell[nRow][nCol + cnt].bSkip = true;
                }
                else
                {
                    _lstCell[nRow + cnt][nCol].bSkip = true;
                }
            }
        }

        /// <summary>
        /// Builds the property prefix, then the body. Each newline-separated piece is wrapped as a
        /// math tag, wrapped as an image tag, or kept as text, with [br] between pieces. Math wins
        /// over image when both flags are set.
        /// </summary>
        private String MakeText(string strOrg, ref CELL_INFO cell)
        {
            string strProperty = string.Empty;

            if (cell.bFontSize)
            {
                strProperty += string.Format(" size={0}", cell.nFontSize);  //default font size 10
            }
            if (cell.bBold)
            {
                strProperty += " bold=true";
            }

            if (cell.bWidth)
            {
                strProperty += string.Format(" tbwidth={0}%", cell.dWidth);
            }

            // SetCell only stores 0, 1 or 2 in nAlign, so exactly one align entry is written.
            if (cell.nAlign == 0)
            {
                strProperty += " align=center";
            }
            else if (cell.nAlign == 1)
            {
                strProperty += " align=left";
            }
            else if (cell.nAlign == 2)
            {
                strProperty += " align=right";
            }

            if (cell.bShape)
            {
                strProperty += " shape=14408689";
            }
         

            string strText = string.Empty;
            string[] token = strOrg.Split('\n');

            for (int i = 0; i < token.Length; i++)
			{
                if (cell.bMath)
                {
                    strText += string.Format("[DRG_MATH]|EQ|{0}[/DRG_MATH]", token[i]);
                }
                else if (cell.bImage)
                {
                    string strImgPath = token[i];
                    // When no file exists at the path, the default image path is used in the tag
                    // instead.
                    if (!File.Exists(strImgPath)) strImgPath = _sDefImgPath;

                    strText += string.Format("[DRG_IMAGE|width={0}|height={1}]{2}[/DRG_IMAGE]", cell.dWidth, cell.dHeight, strImgPath);
                }
                else
                {
                    strText += token[i];
                }
                
                if (i != token.Length-1) strText += "[br]";
            }

            // The property block always precedes the text, even when it holds only the align
            // entry.
            return string.Format("[DRG_CELL_PROPERTY] {0} [/DRG_CELL_PROPERTY]{1}",strProperty,strText);
        }

        private XmlElement CreateXmlElem(ref XmlDocument doc, string strTag, string strVal)
        {
            // The element is created in doc but not attached; callers append it where it belongs.
            XmlElement elem = doc.CreateElement(strTag);
            elem.InnerText = strVal;

            return elem;
        }

        private void MakeXmlMergeData(ref XmlDocument doc, ref XmlElement elem, bool bHeader)
        {
            int nMergeCnt = (bHeader) ? _lstMergeH.Count : _lstMergeR.Count;
            // Without merges, no MergeHeader or MergeRecord element is written at all.
            if (nMergeCnt == 0) return;
            
            List<int> arrRow = new List<int>();
            List<int> arrCol = new List<int>();

            int nIdx = 0;
            // Indices are split so that all row merges are written under MergeRow before the
            // column merges under MergeCol, each group in insertion order.
            foreach (var merge in(bHeader ? _lstMergeH : _lstMergeR))
            {
                if (merge.bCol) arrCol.Add(nIdx);
                else            arrRow.Add(nIdx);

                nIdx++;
            }

            //XmlElement --------------
            string sElemTitle = (bHeader) ? "MergeHeader" : "MergeRecord";

            XmlElement head = CreateXmlElem(ref doc, sElemTitle, string.Empty);
            elem.AppendChild(head);

            if(arrRow.Count>0)
            {
                XmlElement row = CreateXmlElem(ref doc, "MergeRow", string.Empty);
                head.AppendChild(row);

                foreach(var idx in arrRow)
                {
                    MERGE_INFO info = (bHeader) ? _lstMergeH[idx] : _lstMergeR[idx];

                    XmlElement elem_row = CreateXmlElem(ref doc, "MergeRowUnit", string.Empty);
                    row.AppendChild(elem_row);

                    // Start positions are written as stored: 1-based, and record-relative for
                    // record merges.
                    elem_row.AppendChild(CreateXmlElem(ref doc, "StartColNumber", info.nStartCol.ToString()));
                    elem_row.AppendChild(CreateXmlElem(ref doc, "StartRowNumber", info.nStartRow.ToString()));
                    elem_row.AppendChild(CreateXmlElem(ref doc, "MergeRowCount", info.nMergeCnt.ToString()));
                }
            }

            if (arrCol.Count > 0)
            {
                XmlElement col = CreateXmlElem(ref doc, "MergeCol", string.Empty);
                head.AppendChild(col);

                foreach (var idx in arrCol)
                {
                    MERGE_INFO info = (bHeader) ? _lstMergeH[idx] : _lstMergeR[idx];

                    XmlElement elem_col = CreateXmlElem(ref doc, "MergeColUnit", string.Empty);
                    col.AppendChild(elem_col);

                    elem_col.AppendChild(CreateXmlElem(ref doc, "StartColNumber", info.nStartCol.ToString()));
                    elem_col.AppendChild(CreateXmlElem(ref doc, "StartRowNumber", info.nStartRow.ToString()));
                    elem_col.AppendChild(CreateXmlElem(ref doc, "MergeColCount", info.nMergeCnt.ToString()));
                }
            }
        }

        private int GetHeaderInfo(ref DataTable dt, ref List<string> lstTitle, ref List<CELL_INFO> lstCell)
        {
            // With no header rows, this returns 0 and leaves both lists untouched, so no titles
            // are written.
            if (_stHeader.nRow == 0) return 0;
            
            lstTitle.Clear();
            lstCell.Clear();

            //사용자가 이름을 정의한 Title여부 체크
            if (_lstMergeTitle.Count == 0)
            {
                int nIdx = 0;

                // Default titles are the DataTable column names, formatted from grid row 0, so row
                // 0 needs at least as many cells as the table has columns.
                foreach (DataColumn col in dt.Columns)
                {
                    lstTitle.Add(col.ColumnName);
                    lstCell.Add(_lstCell[0][nIdx++]);
                }
            }
            else
            {
                // Through the ref parameter, the caller's variable now refers to the
                // _lstMergeTitle list itself.
                lstTitle = _lstMergeTitle;

                // Unskipped header cells are gathered row by row. MakeXmlTable pairs them with the
                // titles by index, so AddCol calls must follow that order, and there must be at
                // least as many such cells as titles.
                for (int nRow = 0; nRow < _stHeader.nRow; nRow++)
                {
                    for (int nCol = 0; nCol < _stHeader.nCol; nCol++)
                    {
                        if (_lstCell[nRow][nCol].bSkip == true) continue;
                        lstCell.Add(_lstCell[nRow][nCol]);
                    }
                }
            }

            return lstTitle.Count;
        }

        /// <summary>
        /// strXml is the output file path handed to Save and is not changed. No path returns false;
        /// a failure surfaces as an exception.
        /// </summary>
        public bool MakeXmlTable(ref string strXml, ref DataTable dt)
        {
            //XML 파일생성
            XmlDocument doc = new System.Xml.XmlDocument();
            // The declaration carries the encoding picked by SetEncoding.
            XmlDeclaration dec = doc.CreateXmlDeclaration("1.0", _sEncoding, null);
            doc.InsertBefore(dec, doc.DocumentElement);

            XmlElement root = doc.CreateElement("Table");
            XmlElement head = doc.CreateElement("Header");
            XmlElement data = doc.CreateElement("Record");

            //root
            doc.AppendChild(root);
            root.AppendChild(head);
            root.AppendChild(data);

            //root->head
            head.AppendChild(CreateXmlElem(ref doc, "HeaderRowCount", _stHeader.nRow.ToString()));
            head.AppendChild(CreateXmlElem(ref doc, "HeaderColCount", _stHeader.nCol.ToString()));
            head.AppendChild(CreateXmlElem(ref doc, "HeaderRepeat", _stHeader.bRepeat.ToString()));
            MakeXmlMergeData(ref doc, ref head, true);

            //Header -> TitleName
            XmlElement headTitle = CreateXmlElem(ref doc, "TitleName", "");
            head.AppendChild(headTitle);

            List<string> lstTitle = new List<string>();
            List<CELL_INFO> lstCell = new List<CELL_INFO>();

            int nHeadCol = GetHeaderInfo(ref dt, ref lstTitle, ref lstCell);

            for (int nCol = 0; nCol < nHeadCol; nCol++)
            {
                // The cell is copied into a local because MakeText takes its cell by ref.
                CELL_INFO cell = lstCell[nCol];
                XmlElement tit = CreateXmlElem(ref doc, "Title", MakeText(lstTitle[nCol], ref cell));

                headTitle.AppendChild(tit);
            }

            //root->data
            data.AppendChild(CreateXmlElem(ref doc, "RecordRowCount", dt.Rows.Count.ToString()));
            data.AppendChild(CreateXmlElem(ref doc, "RecordColCount", dt.Columns.Count.ToString()));
            MakeXmlMergeData(ref doc, ref data, false);

            //Record -> RecordData
            XmlElement recData = CreateXmlElem(ref doc, "RecordData", "");
            data.AppendChild(recData);

            // DataTable row k maps to grid row nRow + k, so the grid needs at least the header
            // rows plus dt.Rows.Count rows, each with dt.Columns.Count cells.
            int nStart = _stHeader.nRow;

            foreach (DataRow row in dt.Rows)
            {
                XmlElement recUnit = CreateXmlElem(ref doc, "RecordUnit", "");
                recData.AppendChild(recUnit);

                for (int nCol = 0; nCol < dt.Columns.Count; nCol++)
                {
                    // Cells covered by a merge emit no Data element, so a RecordUnit can have
                    // fewer children than RecordColCount.
                    if(_lstCell[nStart][nCol].bSkip) continue;

                    XmlElement colData = CreateXmlElem(ref doc, "Data", MakeText(row[nCol].ToString(), ref _lstCell[nStart][nCol]));
                    recUnit.AppendChild(colData);
                }
                nStart++;
            }

            doc.Save(strXml);
            return true;
        }
    }    
}
