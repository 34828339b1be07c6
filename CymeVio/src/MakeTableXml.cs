/*
 * Turns a table description XML file into a second XML document made of header rows, record rows
 * and per-cell merge spans, styles and alignment. The file-reading constructor walks the source
 * once for header and record sizes and merge units, and stores each cell's merge state in HINFO
 * and RINFO. Src2Xml then builds the header and the records, each by reopening the source and
 * taking Title or Data texts in file order for every cell that no merge covers. It writes the
 * result to a new temp file and returns that file's path. A cell text may carry bracketed property
 * blocks, which SplitTableRecordDataAttr turns into style, background colour and alignment; their
 * DISTWID entry sets the flag GetDistributeWidth reports, so that flag has meaning only after
 * Src2Xml.
 */
using System;
using System.Xml.Linq;
namespace CymeVio
{
    internal class MakeTableXml
    {
        /// <summary>
        /// Built by HeaderElementSet with one HeaderRow child per header row, each holding
        /// HeaderCol cells; left out of the output when it has no rows.
        /// </summary>
        XElement HeaderElement;
        /// <summary>
        /// Built by RecordDataSet with one Record child per record row, each holding Data cells.
        /// </summary>
        XElement RecordsElement;
        /// <summary>
        /// Merge state of one header cell: 0 means no merge, a positive count means a span of that
        /// many rows or columns starts here, and -1 means the cell lies inside another cell's span
        /// and gets no element in the output.
        /// </summary>
        struct HeaderInfo
        {
            public Int64 lMergeRowCount;
            public Int64 lMergeColCount;
        }
        /// <summary>
        /// Header grid indexed [row][col] from 0, allocated when HeaderRowCount and then
        /// HeaderColCount are read.
        /// </summary>
        HeaderInfo[][] HINFO;
        /// <summary>
        /// Same encoding as HeaderInfo, for record cells.
        /// </summary>
        struct RecordInfo
        {
            public Int64 lMergeRowCount;
            public Int64 lMergeColCount;
        }
        /// <summary>
        /// Record grid indexed [row][col] from 0, sized by RecordRowCount and RecordColCount.
        /// </summary>
        RecordInfo[][] RINFO;
        /// <summary>
        /// Read once by the constructor and opened again by HeaderElementSet and RecordDataSet.
        /// </summary>
        string srcTableXmlPath;
        Int64 lHeaderTotRow;
        Int64 lHeaderTotCol;
        Int64 lRecordTotRow;
        Int64 lRecordTotCol;
        /// <summary>
        /// Row step for repeating record column merges; it grows to the largest end row of a record
        /// row merge or the largest start row of a record column merge read so far.
        /// </summary>
        Int64 lRecordHeadRowMaxCnt;
        /// <summary>
        /// Written as the HeaderRepeat attribute, "1" or "0".
        /// </summary>
        bool bHeaderFlag;
        /// <summary>
        /// When true, each record merge unit is stamped down the whole record area instead of being
        /// applied once.
        /// </summary>
        bool bRecMergeRepeat;
        bool bDistributeWidth;  //表格分布宽度标志
        /// <summary>
        /// Leaves the path, sizes and grids unset; only the file-reading constructor fills what
        /// Src2Xml reads.
        /// </summary>
        public MakeTableXml()
        {
            bDistributeWidth = false;
        }
        /// <summary>
        /// TableXmlPath 읽고 RowHeader, Record 메모리 적재
        /// </summary>
        /// <param name="filePath">Temp*.xml 파일경로</param>
        public MakeTableXml(string filePath, string strRecRepeatOpt)
        {
            Int32 iRecordRepeatOption;
            srcTableXmlPath = filePath;
            // A blank option counts as 1, so record merges repeat by default; any other text must
            // parse as an integer, and only 1 turns repeating on.
            if (strRecRepeatOpt.Trim() == "")
            {
                iRecordRepeatOption = 1;
            }
            else
            {
                iRecordRepeatOption = int.Parse(strRecRepeatOpt);
            }
            bRecMergeRepeat = (iRecordRepeatOption == 1) ? true : false;

            bHeaderFlag = false;
            bool bErrorFlag = false;

            // Shared by every merge block below; start numbers are turned from the file's 1-based
            // values into 0-based indexes.
            Int64 lMergeStartCol = 0;
            Int64 lMergeStartRow = 0;
            Int64 lMergeRowFlag = 0;
            Int64 lMergeColFlag = 0;

            // With 0 as the starting value, the row loops in HeaderElementSet and RecordDataSet
            // do not run when the file gives no counts.
            lHeaderTotRow = lHeaderTotCol = lRecordTotRow = lRecordTotCol = 0;// 初始化

            System.Xml.XmlTextReader xmlReader = null;

            try
            {
                xmlReader = new System.Xml.XmlTextReader(this.srcTableXmlPath);
                // With no resolver, external resources named in the file are not resolved.
                xmlReader.XmlResolver = null;
                while (xmlReader.Read())
                {
                    if (xmlReader.IsStartElement())
                    {
                        // Empty elements carry no text, so they are skipped before any name test.
                        if (xmlReader.IsEmptyElement)
                        {
                            continue;
                        }
                        if (xmlReader.Name.Equals("HeaderRowCount"))
                        {
                            // The row count must come before HeaderColCount, because that block
                            // fills only the rows already allocated here.
                            lHeaderTotRow = Int64.Parse(xmlReader.ReadString());
                            HINFO = new HeaderInfo[lHeaderTotRow][];
                        }
                        if (xmlReader.Name.Equals("HeaderColCount"))
                        {
                            lHeaderTotCol = Int64.Parse(xmlReader.ReadString());
                            // Every header cell starts at 0, meaning no merge.
                            for (int i = 0; i < lHeaderTotRow; i++)
                            {
                                HINFO[i] = new HeaderInfo[lHeaderTotCol];
                                for (int j = 0; j < lHeaderTotCol; j++)
                                {
                                    HINFO[i][j].lMergeRowCount = 0;
                                    HINFO[i][j].lMergeColCount = 0;
                                }
                            }
                        }

                        if (xmlReader.Name.Equals("HeaderRepeat"))
                        {
                            // Text other than a boolean makes bool.Parse throw.
                            bHeaderFlag = bool.Parse(xmlReader.ReadString());
                        }
                        if (xmlReader.Name.Equals("MergeRowUnit"))
                        {
                            // Starts are reset to 0, so a missing StartRowNumber or StartColNumber
                            // means the first row or column.
                            lMergeStartCol = 0;
                            lMergeStartRow = 0;
                            lMergeRowFlag = 0;
                            // Reads child elements until MergeRowCount, which ends the unit; any
                            // other element name marks the file bad and stops all further reading,
                            // the record phase included.
                            while (xmlReader.Read())
                            {
                                if (!xmlReader.IsStartElement() || xmlReader.IsEmptyElement)
                                {
                                    continue;
                                }
                                if (xmlReader.Name.Equals("StartColNumber"))
                                {
                                    lMergeStartCol = Int64.Parse(xmlReader.ReadString()) - 1;
                                }
                                else if (xmlReader.Name.Equals("StartRowNumber"))
                                {
                                    lMergeStartRow = Int64.Parse(xmlReader.ReadString()) - 1;
                                }
                                else if (xmlReader.Name.Equals("MergeRowCount"))
                                {
                                    lMergeRowFlag = Int64.Parse(xmlReader.ReadString());
                                    break;
                                }
                                else
                                {
                                    bErrorFlag = true;
                                    break;
                                }
                            }
                            if (bErrorFlag)
                            {
                                break;
                            }
                            // The first span set on an anchor is kept, while the covered rows are
                            // set to -1 every time. Example: StartRowNumber 2, StartColNumber 1
                            // and MergeRowCount 3 give [1][0] = 3, and [2][0] and [3][0] = -1.
                            if (HINFO[lMergeStartRow][lMergeStartCol].lMergeRowCount == 0)
                            {
                                HINFO[lMergeStartRow][lMergeStartCol].lMergeRowCount = lMergeRowFlag;
                            }
                            for (int i = (int)lMergeStartRow + 1; i < (int)(lMergeRowFlag + lMergeStartRow); i++)
                            {
                                HINFO[i][lMergeStartCol].lMergeRowCount = -1;
                            }
                        }
                        // Read like MergeRowUnit but along a row: the anchor gets the column span
                        // and the next columns of that row get -1.
                        if (xmlReader.Name.Equals("MergeColUnit"))
                        {
                            lMergeStartCol = 0;
                            lMergeStartRow = 0;
                            lMergeRowFlag = 0;
                            while (xmlReader.Read())
                            {
                                if (!xmlReader.IsStartElement() || xmlReader.IsEmptyElement)
                                {
                                    continue;
                                }
                                if (xmlReader.Name.Equals("StartColNumber"))
                                {
                                    lMergeStartCol = Int64.Parse(xmlReader.ReadString()) - 1;
                                }
                                else if (xmlReader.Name.Equals("StartRowNumber"))
                                {
                                    lMergeStartRow = Int64.Parse(xmlReader.ReadString()) - 1;
                                }
                                else if (xmlReader.Name.Equals("MergeColCount"))
                                {
                                    lMergeColFlag = Int64.Parse(xmlReader.ReadString());
                                    break;
                                }
                                else
                                {
                                    bErrorFlag = true;
                                    break;
                                }
                            }
                            if (bErrorFlag)
                            {
                                break;
                            }
                            // Example: StartRowNumber 1, StartColNumber 2 and MergeColCount 2 set
                            // [0][1] = 2 and [0][2] = -1.
                            if (HINFO[lMergeStartRow][lMergeStartCol].lMergeColCount == 0)
                            {
                                HINFO[lMergeStartRow][lMergeStartCol].lMergeColCount = lMergeColFlag;
                            }
                            for (int j = (int)(lMergeStartCol + 1); j < (int)(lMergeColFlag + lMergeStartCol); j++)
                            {
                                HINFO[lMergeStartRow][j].lMergeColCount = -1;
                            }
                        }
                    }
                    else
                    {
                        // The header phase ends at the closing Header tag, and the same reader
                        // goes on from there into the record phase.
                        if (xmlReader.Name.Equals("Header"))
                        {
                            break;
                        }
                    }
                    if (bErrorFlag)
                    {
                        break;
                    }
                }
                // Reset here so that the repeat step reflects record merges only.
                lRecordHeadRowMaxCnt = 0;
                // Record merges are read only when the header phase ended without an unexpected
                // element.
                if (bErrorFlag == false)
                {
                    while (xmlReader.Read())
                    {
                        if (xmlReader.IsStartElement())
                        {
                            if (xmlReader.IsEmptyElement)
                            {
                                continue;
                            }
                            if (xmlReader.Name.Equals("RecordRowCount"))
                            {
                                // As in the header phase, the row count must come before the
                                // column count.
                                lRecordTotRow = Int64.Parse(xmlReader.ReadString());
                                RINFO = new RecordInfo[lRecordTotRow][];
                            }
                            if (xmlReader.Name.Equals("RecordColCount"))
                            {
                                lRecordTotCol = Int64.Parse(xmlReader.ReadString());
                                for (int i = 0; i < lRecordTotRow; i++)
                                {
                                    RINFO[i] = new RecordInfo[lRecordTotCol];
                                    for (int j = 0; j < lRecordTotCol; j++)
                                    {
                                        RINFO[i][j].lMergeRowCount = 0;
                                        RINFO[i][j].lMergeColCount = 0;
                                    }
                                }
                            }
                            if (xmlReader.Name.Equals("MergeRowUnit"))
                            {
                                lMergeStartCol = 0;
                                lMergeStartRow = 0;
                                lMergeRowFlag = 0;
                                while (xmlReader.Read())
                                {
                                    if (!xmlReader.IsStartElement() || xmlReader.IsEmptyElement)
                                    {
                                        continue;
                                    }
                                    if (xmlReader.Name.Equals("StartColNumber"))
                                    {
                                        lMergeStartCol = Int64.Parse(xmlReader.ReadString()) - 1;
                                    }
                                    else if (xmlReader.Name.Equals("StartRowNumber"))
                                    {
                                        lMergeStartRow = Int64.Parse(xmlReader.ReadString()) - 1;
                                    }
                                    else if (xmlReader.Name.Equals("MergeRowCount"))
                                    {
                                        lMergeRowFlag = Int64.Parse(xmlReader.ReadString());
                                        break;
                                    }
                                    else
                                    {
                                        bErrorFlag = true;
                                        break;
                                    }
                                }
                                if (bErrorFlag)
                                {
                                    break;
                                }
                                // In repeat mode, every stamped anchor is overwritten with the
                                // span; the first-set check of the single mode is not applied.
                                if (bRecMergeRepeat)
                                {
                                    // Keeps the end row (start index plus span) of the tallest row
                                    // merge; a later column merge uses it as its repeat step. A
                                    // row merge at index 0 with span 2 sets it to 2.
                                    if ((lMergeStartRow + lMergeRowFlag) > lRecordHeadRowMaxCnt)
                                        lRecordHeadRowMaxCnt = (lMergeStartRow + lMergeRowFlag);
                                    // The pattern repeats at a step equal to its own span. For
                                    // start index 0, span 2 and 6 rows, the anchors are rows 0, 2
                                    // and 4 and the covered rows are 1, 3 and 5. A span that does
                                    // not divide the row count is cut short at the last row.
                                    for (int i = (int)lMergeStartRow; i < lRecordTotRow; i += (int)lMergeRowFlag)
                                    {
                                        RINFO[i][lMergeStartCol].lMergeRowCount = lMergeRowFlag;
                                        for (int j = i + 1; j < (int)(lMergeRowFlag + i) && j < lRecordTotRow; j++)
                                        {
                                            RINFO[j][lMergeStartCol].lMergeRowCount = -1;
                                        }
                                    }
                                }
                                else
                                {
                                    // Without repeat, the merge applies once, as in the header
                                    // phase.
                                    if (RINFO[lMergeStartRow][lMergeStartCol].lMergeRowCount == 0)
                                    {
                                        RINFO[lMergeStartRow][lMergeStartCol].lMergeRowCount = lMergeRowFlag;
                                    }
                                    for (int i = (int)lMergeStartRow + 1; i < (int)(lMergeRowFlag + lMergeStartRow); i++)
                                    {
                                        RINFO[i][lMergeStartCol].lMergeRowCount = -1;
                                    }
                                }
                            }
                            if (xmlReader.Name.Equals("MergeColUnit"))
                            {
                                lMergeStartCol = 0;
                                lMergeStartRow = 0;
                                lMergeRowFlag = 0;
                                while (xmlReader.Read())
                                {
                                    if (!xmlReader.IsStartElement() || xmlReader.IsEmptyElement)
                                    {
                                        continue;
                                    }
                                    if (xmlReader.Name.Equals("StartColNumber"))
                                    {
                                        lMergeStartCol = Int64.Parse(xmlReader.ReadString()) - 1;
                                    }
                                    else if (xmlReader.Name.Equals("StartRowNumber"))
                                    {
                                        lMergeStartRow = Int64.Parse(xmlReader.ReadString()) - 1;
                                    }
                                    else if (xmlReader.Name.Equals("MergeColCount"))
                                    {
                                        lMergeColFlag = Int64.Parse(xmlReader.ReadString());
                                        break;
                                    }
                                    else
                                    {
                                        bErrorFlag = true;
                                        break;
                                    }
                                }
                                if (bErrorFlag)
                                {
                                    break;
                                }
                                // Column merges repeat down the rows at step lRecordHeadRowMaxCnt,
                                // which depends on the units read earlier, so unit order in the
                                // file matters. Example: after a row merge at index 0 with span 2
                                // the step is 2, so a column merge at row 0 is stamped on rows 0,
                                // 2 and 4; with no earlier unit and row 0 the step is 1 and every
                                // row gets it.
                                if (bRecMergeRepeat)
                                {
                                    if (lMergeStartRow > lRecordHeadRowMaxCnt)
                                        lRecordHeadRowMaxCnt = lMergeStartRow;
                                    for (int i = (int)lMergeStartRow; i < lRecordTotRow; i += (int)Math.Max(1, lRecordHeadRowMaxCnt))
                                    {
                                        RINFO[i][lMergeStartCol].lMergeColCount = lMergeColFlag;
                                        for (int j = (int)lMergeStartCol + 1; j < (int)(lMergeColFlag + lMergeStartCol); j++)
                                        {
                                            RINFO[i][j].lMergeColCount = -1;
                                        }
                                    }
                                }
                                else
                                {
                                    if (RINFO[lMergeStartRow][lMergeStartCol].lMergeColCount == 0)
                                    {
                                        RINFO[lMergeStartRow][lMergeStartCol].lMergeColCount = lMergeColFlag;
                                    }
                                    for (int j = (int)lMergeStartCol + 1; j < (int)(lMergeColFlag + lMergeStartCol); j++)
                                    {
                                        RINFO[lMergeStartRow][j].lMergeColCount = -1;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The record phase ends at the closing MergeRecord tag.
                            if (xmlReader.Name.Equals("MergeRecord")) break;
                        }

                        if (bErrorFlag)
                        {
                            break;
                        }
                    }
                }
            }
            finally
            {
                // The reader is closed even when parsing throws.
                if (xmlReader != null)
                    xmlReader.Close();
            }
        }

        /// <summary>
        /// Builds both parts, then wraps copies of them in a DRGTable root; a part with no child
        /// elements becomes null, which XElement ignores as content, so it is left out.
        /// </summary>
        public string Src2Xml(WordControl.GEN_SETUP tblHeaderFont, WordControl.GEN_SETUP tblCellFont)
        {
            string retTempPath = "";

            HeaderElementSet(tblHeaderFont);
            RecordDataSet(tblCellFont);

            XDocument tableTmp = new XDocument(new XElement("DRGTable"
                                                    , HeaderElement.HasElements ? new XElement(HeaderElement) : null
                                                    , RecordsElement.HasElements ? new XElement(RecordsElement) : null
                                                )
                                              );
            // GetTempFileName creates an empty file with a unique name, and Save overwrites it;
            // nothing here deletes the file afterwards.
            retTempPath = System.IO.Path.GetTempFileName();
            tableTmp.Save(retTempPath);

            return retTempPath;
        }

        /// <summary>
        /// Creates all HeaderRow elements first, then fills their cells in a second pass that reads
        /// the source file again from the top.
        /// </summary>
        private void HeaderElementSet(WordControl.GEN_SETUP tblHeaderFont)
        {
            HeaderElement = new XElement("Header", new XAttribute("HeaderRepeat", (bHeaderFlag) ? "1" : "0"));
            for (int hrow = 0; hrow < lHeaderTotRow; hrow++)
            {
                string strStyle = string.Empty;
                //HEADER ROW APPEND
                if (tblHeaderFont.sFontName != string.Empty)
                {
                    string strFontItalic = tblHeaderFont.sFontName;
                    strFontItalic = strFontItalic.Replace("*", " ");
                    strStyle += "font-family:'" + strFontItalic + "'; ";
                }
                if (tblHeaderFont.iSize > 0)
                {
                    strStyle += "font-size:" + tblHeaderFont.iSize + "pt; ";
                }
                if (tblHeaderFont.bBold)
                {
                    strStyle += "font-weight:bold; ";
                }
                if (tblHeaderFont.bItalic)
                {
                    strStyle += "font-style:italic; ";
                }
                if (tblHeaderFont.iColor > -1)
                {
                    // Colour is written as six hex digits; 255 becomes #0000FF.
                    strStyle += "color:#" + string.Format("{0:X6}", tblHeaderFont.iColor) + "; ";
                }
                if (tblHeaderFont.iUnderline == 1)
                {
                    strStyle += "text-decoration:underline; ";
                }

                // bgcolor is always written; a shape colour of 0 gives #000000.
                XElement eRowHd = new XElement("HeaderRow",
                                        new XAttribute("style", strStyle),
                                        new XAttribute("bgcolor",
                                                       "#" + string.Format("{0:X6}", tblHeaderFont.iShapeColor))
                                     );
                HeaderElement.Add(eRowHd);
            }

            System.Xml.XmlTextReader xmlReader = null;
            xmlReader = new System.Xml.XmlTextReader(this.srcTableXmlPath);
            xmlReader.XmlResolver = null;
            // Advanced in step with the foreach, so HINFO row indexes line up with the HeaderRow
            // elements.
            Int64 HeaderRowCount = 0;
            try
            {
            foreach (XElement rowElem in HeaderElement.Elements("HeaderRow"))
            {
                for (Int32 colCount = 0; colCount < lHeaderTotCol; colCount++)
                {
                    // Covered cells are skipped and take no Title, so the file's Title texts pair
                    // with anchor and unmerged cells in row-major order.
                    if (HINFO[HeaderRowCount][colCount].lMergeRowCount >= 0 &&
                        HINFO[HeaderRowCount][colCount].lMergeColCount >= 0)
                    {
                        string srcData = "";
                        // The reader keeps its place from cell to cell and takes the next
                        // non-empty Title anywhere in the file; when none remain, the cell gets
                        // empty text.
                        while (xmlReader.Read())
                        {
                            if (xmlReader.IsStartElement() &&
                                !xmlReader.IsEmptyElement &&
                                xmlReader.Name.Equals("Title"))
                            {
                                srcData = xmlReader.ReadString();
                                break;
                            }
                        }
                        string newData = "", styleStr = "", bgcStr = "", alignStr = "";
                        SplitTableRecordDataAttr(srcData, ref newData, ref styleStr, ref bgcStr, ref alignStr);
                        // Cell alignment overrides the setup default; cell style and background
                        // are written on the cell beside the row's own attributes.
                        if (alignStr == string.Empty)
                        {
                            alignStr = tblHeaderFont.sAlign;
                        }

                        // Span attributes are written only for positive counts, so unmerged cells
                        // carry no MergeRow or MergeCol.
                        rowElem.Add(new XElement("HeaderCol",
                                        HINFO[HeaderRowCount][colCount].lMergeRowCount <= 0 ? null :
                                            new XAttribute("MergeRow", HINFO[HeaderRowCount][colCount].lMergeRowCount),
                                        HINFO[HeaderRowCount][colCount].lMergeColCount <= 0 ? null :
                                            new XAttribute("MergeCol", HINFO[HeaderRowCount][colCount].lMergeColCount),
                                        alignStr.Equals("") ? null : new XAttribute("Align", alignStr),
                                        styleStr.Equals("") ? null : new XAttribute("style", styleStr),
                                        bgcStr.Equals("") ? null : new XAttribute("bgcolor", bgcStr),
                                        newData
                                    )
                                );
                    }
                }
                HeaderRowCount++;
            }
            }
            finally
            {
                if (xmlReader != null) xmlReader.Close();
            }
        }
        private void RecordMergeInfoSet()
        {

        }
        private void RecordDataSet(WordControl.GEN_SETUP tblCellFont)
        {
            // Mirrors HeaderElementSet for record rows: Record rows, Data cells filled from Data
            // elements, and span attributes named MergeRowCount and MergeColCount.
            RecordsElement = new XElement("Records");
            for (int hrow = 0; hrow < lRecordTotRow; hrow++)
            {
                string strStyle = string.Empty;
                //RECORD ROW APPEND
                if (tblCellFont.sFontName != string.Empty)
                {
                    string strFontItalic = tblCellFont.sFontName;
                    strFontItalic = strFontItalic.Replace("*", " ");
                    strStyle += "font-family:'" + strFontItalic + "'; ";
                }
                if (tblCellFont.iSize > 0)
                {
                    strStyle += "font-size:" + tblCellFont.iSize + "pt; ";
                }
                if (tblCellFont.bBold)
                {
                    strStyle += "font-weight:bold; ";
                }
                if (tblCellFont.bItalic)
                {
                    strStyle += "font-style:italic; ";
                }
                if (tblCellFont.iColor > -1)
                {
                    strStyle += "color:#" + string.Format("{0:X6}", tblCellFont.iColor) + "; ";
                }
                if (tblCellFont.iUnderline == 1)
                {
                    strStyle += "text-decoration:underline; ";
                }

                XElement eRowHd = new XElement("Record",
                                        new XAttribute("style", strStyle),
                                        new XAttribute("bgcolor",
                                                       "#" + string.Format("{0:X6}", tblCellFont.iShapeColor))
                                     );
                RecordsElement.Add(eRowHd);
            }

            System.Xml.XmlTextReader xmlReader = null;
            xmlReader = new System.Xml.XmlTextReader(this.srcTableXmlPath);
            xmlReader.XmlResolver = null;
            Int64 RecordRowCount = 0;
            try
            {
            foreach (XElement rowElem in RecordsElement.Elements("Record"))
            {
                for (Int32 colCount = 0; colCount < lRecordTotCol; colCount++)
                {
                    // Covered cells are skipped and take no Data element, so the file's Data texts
                    // pair with uncovered cells in row-major order.
                    if (RINFO[RecordRowCount][colCount].lMergeRowCount >= 0 &&
                        RINFO[RecordRowCount][colCount].lMergeColCount >= 0)
                    {
                        string srcData = "";
                        // This reader is new and starts at the top of the file, apart from the
                        // header pass.
                        while (xmlReader.Read())
                        {
                            if (xmlReader.IsStartElement() &&
                                !xmlReader.IsEmptyElement &&
                                xmlReader.Name.Equals("Data"))
                            {
                                srcData = xmlReader.ReadString();
                                break;
                            }
                        }
                        string newData = "", styleStr = "", bgcStr = "", alignStr = "";
                        SplitTableRecordDataAttr(srcData, ref newData, ref styleStr, ref bgcStr, ref alignStr);
                        if (alignStr == string.Empty)
                        {
                            alignStr = tblCellFont.sAlign;
                        }

                        rowElem.Add(new XElement("Data",
                                        RINFO[RecordRowCount][colCount].lMergeRowCount <= 0 ? null :
                                            new XAttribute("MergeRowCount", RINFO[RecordRowCount][colCount].lMergeRowCount),
                                        RINFO[RecordRowCount][colCount].lMergeColCount <= 0 ? null :
                                            new XAttribute("MergeColCount", RINFO[RecordRowCount][colCount].lMergeColCount),
                                        alignStr.Equals("") ? null : new XAttribute("Align", alignStr),
                                        styleStr.Equals("") ? null : new XAttribute("style", styleStr),
                                        bgcStr.Equals("") ? null : new XAttribute("bgcolor", bgcStr),
                                        newData
                                    )
                                );
                    }
                }
                RecordRowCount++;
            }
            }
            finally
            {
                if (xmlReader != null) xmlReader.Close();
            }
        }
        /// <summary>
        /// Separates a cell's visible text from property blocks marked by [DRG_CELL_PROPERTY] and
        /// [/DRG_CELL_PROPERTY]. Example: "Hello[DRG_CELL_PROPERTY]SIZE=12 BOLD=TRUE
        /// [/DRG_CELL_PROPERTY]" splits into "Hello", "SIZE=12 BOLD=TRUE " and "", which gives
        /// newData "Hello" and styleStr "font-size:12pt; font-weight:bold; ".
        /// </summary>
        private void SplitTableRecordDataAttr(string srcData,
                                              ref string newData,
                                              ref string styleStr,
                                              ref string  bgcStr,
                                              ref string alignStr)
        {
            // The three property outputs are cleared on every call; newData keeps the caller's
            // value unless a piece without properties is found.
            styleStr = bgcStr = alignStr = string.Empty;

            string[] srcSplit = { "[DRG_CELL_PROPERTY]", "[/DRG_CELL_PROPERTY]" };
            string[] findAttr = srcData.Split(srcSplit, StringSplitOptions.None);
            // Fewer than three pieces means fewer than two markers, so the whole text is taken as
            // data.
            if (findAttr.Length <= 2)
            {
                newData = srcData;
                return;
            }

            string chkData = "";
            string paramData = "";
            Int32 nIsValue = 0;
            Int32 ind = 0;
            // Each piece is searched for every key as a substring of its uppercased text, so keys
            // may come in any order and case; a piece matching no key becomes newData with its
            // original case, and a later such piece replaces an earlier one.
            foreach (var attrElem in findAttr)
            {
                chkData = attrElem.ToUpper();
                if (chkData == string.Empty) continue;

                // Starts at -1 and rises by one per key found, so it stays negative only for a
                // plain text piece.
                nIsValue = -1;
                ind = chkData.IndexOf("FAMILY=");
                if (ind >= 0)
                {
                    nIsValue++;
                    // Each value runs from after its key to the next space, or to the end of the
                    // piece; values are already uppercased, so a font family comes out in
                    // capitals.
                    paramData = chkData.Substring(ind + "FAMILY=".Length);
                    ind = paramData.IndexOf(" ");
                    if (ind >= 0)
                    {
                        paramData = paramData.Substring(0, ind);
                    }
                    paramData = paramData.Replace("*", " ");
                    styleStr += "font-family:'" + paramData + "'; ";
                }
                ind = chkData.IndexOf("SIZE=");
                if (ind >= 0)
                {
                    nIsValue++;
                    paramData = chkData.Substring(ind + "SIZE=".Length);
                    ind = paramData.IndexOf(" ");
                    if (ind >= 0)
                    {
                        paramData = paramData.Substring(0, ind);
                    }
                    Int32 tmpInt;
                    if (int.TryParse(paramData, out tmpInt))
                    {
                        if (tmpInt > 0)
                        {
                            styleStr += "font-size:" + tmpInt + "pt; ";
                        }
                    }
                }
                ind = chkData.IndexOf("BOLD=");
                if (ind >= 0)
                {
                    nIsValue++;
                    paramData = chkData.Substring(ind + "BOLD=".Length);
                    ind = paramData.IndexOf(" ");
                    if (ind >= 0)
                    {
                        paramData = paramData.Substring(0, ind);
                    }
                    // Because of the uppercasing, true is accepted in any case.
                    if (paramData.Equals("TRUE"))
                    {
                        styleStr += "font-weight:bold; ";
                    }
                }
                ind = chkData.IndexOf("ITALIC=");
                if (ind >= 0)
                {
                    nIsValue++;
                    paramData = chkData.Substring(ind + "ITALIC=".Length);
                    ind = paramData.IndexOf(" ");
                    if (ind >= 0)
                    {
                        paramData = paramData.Substring(0, ind);
                    }
                    if (paramData.Equals("TRUE"))
                    {
                        styleStr += "font-style:italic; ";
                    }
                }
                ind = chkData.IndexOf("UNDERLINE=");
                if (ind >= 0)
                {
                    nIsValue++;
                    paramData = chkData.Substring(ind + "UNDERLINE=".Length);
                    ind = paramData.IndexOf(" ");
                    if (ind >= 0)
                    {
                        paramData = paramData.Substring(0, ind);
                    }
                    Int32 tmpInt;
                    if (int.TryParse(paramData, out tmpInt))
                    {
                        if (tmpInt == 1)
                        {
                            styleStr += "text-decoration:underline; ";
                        }
                    }
                }
                ind = chkData.IndexOf("COLOR=");
                if (ind >= 0)
                {
                    nIsValue++;
                    paramData = chkData.Substring(ind + "COLOR=".Length);
                    ind = paramData.IndexOf(" ");
                    if (ind >= 0)
                    {
                        paramData = paramData.Substring(0, ind);
                    }
                    Int32 tmpInt;
                    // Colours are decimal integers shown as six hex digits; 16711680 gives
                    // #FF0000.
                    if (int.TryParse(paramData, out tmpInt))
                    {
                        if (tmpInt >= 0)
                        {
                            styleStr += "color:#" + string.Format("{0:X6}", tmpInt) + "; ";
                        }
                    }
                }
                ind = chkData.IndexOf("TBWIDTH=");
                if (ind >= 0)
                {
                    nIsValue++;
                    paramData = chkData.Substring(ind + "TBWIDTH=".Length);
                    ind = paramData.IndexOf(" ");
                    if (ind >= 0)
                    {
                        paramData = paramData.Substring(0, ind);
                    }
                    // Width and height are copied as given, uppercased, with no unit added.
                    styleStr += "width:" + paramData + ";";
                }
                ind = chkData.IndexOf("TBHEIGHT=");
                if (ind >= 0)
                {
                    nIsValue++;
                    paramData = chkData.Substring(ind + "TBHEIGHT=".Length);
                    ind = paramData.IndexOf(" ");
                    if (ind >= 0)
                    {
                        paramData = paramData.Substring(0, ind);
                    }
                    styleStr += "height:" + paramData + ";";
                }
                ind = chkData.IndexOf("ALIGN=");
                if (ind >= 0)
                {
                    nIsValue++;
                    paramData = chkData.Substring(ind + "ALIGN=".Length);
                    ind = paramData.IndexOf(" ");
                    if (ind >= 0)
                    {
                        paramData = paramData.Substring(0, ind);
                        // Alignment is lowercased for the Align attribute, so CENTER becomes
                        // center.
                        alignStr += paramData.ToLower();
                    }
                }
                ind = chkData.IndexOf("SHAPE=");
                if (ind >= 0)
                {
                    nIsValue++;
                    paramData = chkData.Substring(ind + "SHAPE=".Length);
                    ind = paramData.IndexOf(" ");
                    if (ind >= 0)
                    {
                        paramData = paramData.Substring(0, ind);
                    }
                    Int32 tmpInt;
                    if (int.TryParse(paramData, out tmpInt))
                    {
                        if (tmpInt >= 0)
                        {
                            // SHAPE sets the cell background in the same six-digit hex form.
                            bgcStr += "#" + string.Format("{0:X6}", tmpInt);
                        }
                    }
                }
                ind = chkData.IndexOf("DISTWID=");
                if (ind >= 0)
                {
                    nIsValue++;
                    paramData = chkData.Substring(ind + "DISTWID=".Length);
                    ind = paramData.IndexOf(" ");
                    if (ind >= 0)
                    {
                        paramData = paramData.Substring(0, ind);
                    }
                    // DISTWID sets the instance-wide flag, not a cell output, so the last cell
                    // parsed that carries it decides what GetDistributeWidth returns.
                    if (paramData=="1")
                        bDistributeWidth=true;
                    else
                        bDistributeWidth=false;

                }

                if (nIsValue < 0)
                {
                    newData = attrElem;
                }
            }
        }

        /// <summary>
        /// 表格分布宽度标志
        /// </summary>
        public bool  GetDistributeWidth()
        {
            // Stays false unless the last DISTWID parsed during Src2Xml was 1.
            return bDistributeWidth;
        }
    }
}
