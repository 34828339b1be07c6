/*
 * Builds a Word report by sending tagged text, tables and images to WordControl. ReportBase reads
 * the report preferences in Initialize and switches the database's current unit system to the
 * report's output units. Its SaveClose puts the saved units back, and Close empties the temp
 * directory. WordReport turns the preference fonts into TXT_FMT entries, serialises them into
 * bracketed key=value strings, and passes one ITEM_TAG at a time to EmbedWordInside. Call
 * Initialize first, because _lstFmt, _label and _path are filled there, then CreateReport, the
 * insert calls, and finally SaveClose and Close.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GTS2D_adp;
using CymeVio;

namespace CymeVio
{
    public abstract class ReportBase: SubjectReport   
    {
         /// <summary>
         /// Receivers of RptNotify, in the order they were attached.
         /// </summary>
         public List<ObserverReport> _observers;
        public EN_NATION_CODE _nation = EN_NATION_CODE.kr;
        /// <summary>
        /// Temp directory filled by Initialize. Table XML files go here, and Close deletes
        /// everything inside it.
        /// </summary>
        public string _path =string.Empty;

        #region Word Format
        protected gdbAdapter.T_PREFER_REPORT_CS _rptFmt = new gdbAdapter.T_PREFER_REPORT_CS();
        #endregion // Word Format

        #region Unit Converter
        /// <summary>
        /// Unit system that was current before Initialize changed it. SaveClose restores it.
        /// </summary>
        gdbAdapter.D_UNIT_INDEX _unitbefore = new gdbAdapter.D_UNIT_INDEX(true);
        /// <summary>
        /// Unit system applied while the report is written. If nOutputUnit is not 0–4, it keeps its
        /// constructor value.
        /// </summary>
        gdbAdapter.D_UNIT_INDEX _unitReport = new gdbAdapter.D_UNIT_INDEX(true);
        #endregion

        public string _strRptPath = string.Empty;

        public ReportBase()
        {
            _observers = new List<ObserverReport>();
        }
        public virtual void Initialize()
        {
            // The temp path is read before the connection check, so Close still has a directory
            // even when the database is not connected.
            gdbAdapter.cAdapter.GetTempDirPath(ref _path);

            _nation = DBAdapter.GetNationCode();

            gdbAdapter.T_PREFERENCE_CS preInfo = new gdbAdapter.T_PREFERENCE_CS();
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            // Without a connection, _rptFmt stays at its default and the database units are left
            // unchanged.
            if (docPoint.isConnectDB() == false)
                return;
            docPoint.mainAdapter.GetPreference(preInfo);

            _rptFmt = preInfo.Report;
            docPoint.mainAdapter.GetUnitIndexCurrent(ref _unitbefore);

            // Output unit choices: 0 keeps the current units, 1–3 set fixed force/length pairs,
            // and 4 takes the force and length chosen in the preferences. Only force and length
            // are set; other fields keep their constructor values.
            if (preInfo.Report.nOutputUnit == 0)
            {
                _unitReport = _unitbefore;
            }
            else if (preInfo.Report.nOutputUnit == 1)
            {
                _unitReport.nBase_Force = gdbAdapter.D_UNITSYS_FORCE._INDEX_N;
                _unitReport.nBase_Length = gdbAdapter.D_UNITSYS_LENGTH._INDEX_MM;
            }
            else if (preInfo.Report.nOutputUnit == 2)
            {
                _unitReport.nBase_Force = gdbAdapter.D_UNITSYS_FORCE._INDEX_KG;
                _unitReport.nBase_Length = gdbAdapter.D_UNITSYS_LENGTH._INDEX_CM;
            }
            else if (preInfo.Report.nOutputUnit == 3)
            {
                _unitReport.nBase_Force = gdbAdapter.D_UNITSYS_FORCE._INDEX_LBF;
                _unitReport.nBase_Length = gdbAdapter.D_UNITSYS_LENGTH._INDEX_FT;
            }
            else if (preInfo.Report.nOutputUnit == 4)
            {
                _unitReport.nBase_Force = preInfo.Report.nForce;
                _unitReport.nBase_Length = preInfo.Report.nLength;
            }
            docPoint.mainAdapter.SetUnitIndexCurrent(_unitReport, false);
        }
        /// <summary>
        /// Succeeds only when the database is connected and a current project module exists; the
        /// module numbers themselves are discarded. For example, ("C:\out\Rpt", "Beam") gives
        /// "C:\out\Rpt_Beam.docx".
        /// </summary>
        public virtual bool CreateReport(string strFilePath, string strName)
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (docPoint.isConnectDB() == false)
                return false;
            uint module = 0;
            uint subModule = 0;
            if (docPoint.mainAdapter.GetCurProjModule(ref module, ref subModule) == false)
                return false;

            _strRptPath = string.Format("{0}_{1}.docx", strFilePath, strName);
            return true;
        }
        virtual public void SaveClose()
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (docPoint.isConnectDB() == false)
                return;
            docPoint.mainAdapter.SetUnitIndexCurrent(_unitbefore, false);
        }
        virtual public void Close()
        {
            // Deletes every file and subfolder under _path but keeps the directory itself.
            // Requires _path to have been set by Initialize.
            DirectoryInfo dir = new DirectoryInfo(_path);
            foreach (var file in dir.GetFiles())
                file.Delete();
            foreach (var subDir in dir.GetDirectories())
                subDir.Delete(true);
        }

        public void RptAttach(ObserverReport o)
        {
            _observers.Add(o);
        }
        public void RptDetach(ObserverReport o)
        {
            _observers.Remove(o);
        }
        /// <summary>
        /// Calls RptUpdate on each observer in turn. Attaching or detaching from inside RptUpdate
        /// would change the list while it is being enumerated and throw.
        /// </summary>
        public void RptNotify(int iPos)
        {
            foreach (ObserverReport o in _observers)
            {
                o.RptUpdate(iPos);
            }
        }


    }

    public class WordReport : ReportBase
    {
        public enum FmtType { TXT, IMG, TBCap, TBHead, TBCell, TBCol, END };
        /// <summary>
        /// One resolved text style. The bXxx flags decide whether GetFmt writes the matching
        /// optional key.
        /// </summary>
        public struct TXT_FMT
        {
            public string strFont;
            public string strAlign;

            public bool bBold;
            public bool bItalic;
            public bool bUnderline;
            public int nFontSize;

            public bool bIndention;
            public float fIndention;

            public bool bFontColor;
            public uint fontColor;

            public bool bFormula;

            public bool bTable;
            public string strPos;
            public bool bShapeColor;
            public uint shapeColor;
            public bool bWidth;
            public double dWidth;
            public bool bHeight;
            public double dHeight;
        };
        /// <summary>
        /// Heading numbering state. It is created in Initialize, so the label and contents methods
        /// need Initialize first.
        /// </summary>
        private LabelInfo _label;

        public TableInfo TB
        {
            get { return _tb; }
            set { _tb = value; }
        }
        private TableInfo _tb = new TableInfo();

        #region Word Format
        public List<TXT_FMT> _lstFmt = new List<TXT_FMT>();
        /// <summary>
        /// Single-item buffer that SetContentsPosition fills and InsertContents sends again with a
        /// different append flag.
        /// </summary>
        WordControl.ITEM_TAG[] _paramContent = new WordControl.ITEM_TAG[1] ;
        #endregion // Word Format

        public WordReport()
        {

        }
        public override void Initialize()
        {
            base.Initialize();


            #region Setup Word Format
            // The calls must run in FmtType order on an empty list, because SetFmt inserts at
            // index (int)type. The table caption reuses the body-text font, and the column style
            // reuses the cell font.
            SetFmt(ref _rptFmt.Text, FmtType.TXT);
            SetFmt(ref _rptFmt.ImageCaption, FmtType.IMG);
            SetFmt(ref _rptFmt.Text, FmtType.TBCap);
            SetFmt(ref _rptFmt.TableHeader, FmtType.TBHead);
            SetFmt(ref _rptFmt.TableCell, FmtType.TBCell);
            SetFmt(ref _rptFmt.TableCell, FmtType.TBCol);
            #endregion

            _label = new LabelInfo();
            _label.Nation = _nation;

            // Copies the repeat-header preference into the table builder.
            _tb._bRepeat = _rptFmt.bRepeatAtTop;
        }

        /// <summary>
        /// Declared without override, so it hides the base method. Through a ReportBase reference
        /// the base version runs, which has the same steps.
        /// </summary>
        public bool CreateReport(string strFilePath, string strName)
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (docPoint.isConnectDB() == false)
                return false;
            uint module = 0;
            uint subModule = 0;
            if (docPoint.mainAdapter.GetCurProjModule(ref module, ref subModule) == false)
                return false;

            _strRptPath = string.Format("{0}_{1}.docx", strFilePath, strName);

            return true;
        }
        void CreateWord()
        {
            string strLang = string.Empty;
            // Nation codes outside these five leave strLang empty.
            switch (DBAdapter.GetNationCode())
            {
                case EN_NATION_CODE.jp:
                    strLang = "JP";
                    break;
                case EN_NATION_CODE.ch:
                    strLang = "CH";
                    break;
                case EN_NATION_CODE.en:
                    strLang = "EN";
                    break;
                case EN_NATION_CODE.tw:
                    strLang = "TW";
                    break;
                case EN_NATION_CODE.kr:
                    strLang = "KR";
                    break;
            }
            WordControl.CreateWord(0, Application.StartupPath, "DgnEngine", string.Empty,strLang) ;
        }

        public void LoadDocument()
        {
            WordControl.LoadDocument(0, string.Empty, 1);
        }
        private void SetFmt(ref gdbAdapter.T_PREFER_FONT_CS data, FmtType type)
        {
            System.Drawing.FontStyle style = System.Drawing.FontStyle.Regular;
            // nEffect bit flags: 0x01 bold, 0x02 italic, 0x04 underline. For example, 5 gives bold
            // and underline.
            if ((data.nEffect & 0x01)!=0)
                style |= System.Drawing.FontStyle.Bold;
            if ((data.nEffect & 0x02) != 0)
                style |= System.Drawing.FontStyle.Italic;
            if ((data.nEffect & 0x04) != 0)
                style |= System.Drawing.FontStyle.Underline;

            TXT_FMT fmt = new TXT_FMT();
            // An empty font name falls back to the first installed family, and a size of zero or
            // less falls back to 9.
            if (data.strFontName == null || data.strFontName == string.Empty)
                data.strFontName = System.Drawing.FontFamily.Families[0].Name;
            if (data.nFontSize <= 0 || data.nFontSize > float.MaxValue)
                data.nFontSize = 9;
            Font font = new Font(data.strFontName, (float)data.nFontSize, style);
            // The name and style are read back from the Font object rather than from the
            // preference, so they reflect the font that was actually created.
            fmt.strFont = font.Name;
            if (fmt.strFont.Contains(" "))
            {
                // Spaces become '*' so the family stays a single token in the space-separated
                // key=value string GetFmt builds.
                fmt.strFont = fmt.strFont.Replace(" ", "*");
            }

            // The size is truncated to int, so 10.5 becomes 10.
            fmt.bBold = font.Bold; fmt.bItalic = font.Italic; fmt.bUnderline = font.Underline; fmt.nFontSize = (int)font.Size;
            font.Dispose();
            fmt.bIndention = false; fmt.fIndention = 0.0f;

            fmt.bFontColor = true; fmt.fontColor = data.FontColor;
            
            fmt.bFormula = false;

            // Replaces the earlier assignment: a colour value of 0 turns the colour key off.
            fmt.bFontColor = (data.FontColor == 0x00000000 ? false : true); fmt.fontColor = data.FontColor;
            fmt.bTable = false; fmt.bShapeColor = false;

            switch (type)
            {
                case FmtType.TXT:
                    fmt.strAlign = "left";
                    break;
                case FmtType.IMG:
                    fmt.strAlign = "center"; fmt.strPos = "bottom";
                    break;
                case FmtType.TBCap:
                    fmt.bTable = false; fmt.strAlign = "left"; fmt.strPos = "top";
                    break;
                case FmtType.TBHead:
                    fmt.strPos = "center"; fmt.bTable = true; fmt.strAlign = "center"; fmt.bShapeColor = true;
                    Color color = DBAdapter.ConvertColor(_rptFmt.TableHeader.FontColor);
                    // Packs the colour as 0xRRGGBB. For example, R=0x12, G=0x34, B=0x56 gives
                    // 0x123456.
                    fmt.fontColor = ((uint)color.R << 16) + ((uint)color.G << 8) + (uint)color.B;

                    color = DBAdapter.ConvertColor(_rptFmt.HeaderShadingColor);
                    fmt.shapeColor = ((uint)color.R << 16) + ((uint)color.G << 8) + (uint)color.B;
                    break;
                case FmtType.TBCell:
                    fmt.strPos = "center"; fmt.strAlign = "center"; fmt.bTable = true; fmt.bShapeColor = true;
                    Color color2 = DBAdapter.ConvertColor(_rptFmt.TableCell.FontColor);
                    fmt.fontColor = ((uint)color2.R << 16) + ((uint)color2.G << 8) + (uint)color2.B;

                    color2 = DBAdapter.ConvertColor(_rptFmt.CellShadingColor);
                    fmt.shapeColor = ((uint)color2.R << 16) + ((uint)color2.G << 8) + (uint)color2.B;
                    break;

                case FmtType.TBCol:
                    fmt.bTable = true; fmt.bShapeColor = true; fmt.shapeColor = 0x00dbdbf1;
                    break;
            }
            // Insert rather than assignment: on an empty list each index equals Count at that
            // moment. Calling SetFmt out of enum order would throw ArgumentOutOfRangeException.
            _lstFmt.Insert((int)type, fmt);
        }
        /// <summary>
        /// Produces space-padded pairs, for example " family=Arial  size=9  bold=True  align=left
        /// ". Booleans appear as True or False, and the table keys are written only when bTable is
        /// set.
        /// </summary>
        private string GetFmt(TXT_FMT data)
        {
            string strFmt = string.Empty;
            strFmt += string.Format(" family={0} ", data.strFont);
            strFmt += string.Format(" size={0} ", data.nFontSize);
            strFmt += string.Format(" bold={0} ", data.bBold);
            if (data.bFontColor)
            {
                strFmt += string.Format(" color={0} ", data.fontColor);
            }

            strFmt += string.Format(" align={0} ", data.strAlign);
            if (data.bTable)
            {
                strFmt += string.Format(" pos={0} ", data.strPos);
                if (data.bShapeColor)
                {
                    strFmt += string.Format(" shape={0} ", data.shapeColor);
                }
                if (data.bWidth)
                {
                    strFmt += string.Format(" tbwidth={0}% ", data.dWidth);
                }
                if (data.bHeight)
                {
                    strFmt += string.Format(" tbheight={0}cm ", data.dHeight);
                }
            }
            return strFmt;
        }

        /// <summary>
        /// Sends the default styles for body text, image caption, table caption, header and cell
        /// (list entries 0–4) in one SET item. The column entry is not included.
        /// </summary>
        public void SetDefault()
        {
            WordControl.ITEM_TAG[] paramList = new WordControl.ITEM_TAG[1];
            paramList[0].sType = "SET";
            string strTxt = string.Format("[DRG_TXT_PROPERTY{0}][/DRG_TXT_PROPERTY]", GetFmt(_lstFmt[0]));
            string strImgCap = string.Format("[DRG_IMGCAP_PROPERTY{0}][/DRG_IMGCAP_PROPERTY]", GetFmt(_lstFmt[1]));
            string strTbCap = string.Format("[DRG_TBLCAP_PROPERTY{0}][/DRG_TBLCAP_PROPERTY]", GetFmt(_lstFmt[2]));
            // "repeat=" follows directly after GetFmt's trailing space, so it still forms a
            // separate key.
            string strTbHead = string.Format("[DRG_TBLHEAD_PROPERTY{0}repeat={1}][/DRG_TBLHEAD_PROPERTY]", GetFmt(_lstFmt[3]), _rptFmt.bRepeatAtTop);
            string strTbCell = string.Format("[DRG_TBLCELL_PROPERTY{0}][/DRG_TBLCELL_PROPERTY]", GetFmt(_lstFmt[4]));

            paramList[0].sContents = string.Format("[DRG_SETUP ApplyAll=true]{0}{1}[DRG_TBLSTYLE_PROPERTY style={2}]{3}{4}{5}[/DRG_TBLSTYLE_PROPERTY][/DRG_SETUP]",
                strTxt,
                strImgCap,
                0,
                strTbCap,
                strTbHead,
                strTbCell);

            WordControl.EmbedWordInside(1, paramList);
        }

        /// <summary>
        /// Resets every string field and the append flag, so a new ITEM_TAG carries no leftover
        /// values.
        /// </summary>
        private void Init(ref WordControl.ITEM_TAG data)
        {
            data.sProductInfo = "SWX";
            data.sCaption = string.Empty;
            data.sType = string.Empty;
            data.sFullPath = string.Empty;
            data.sExtInfo = string.Empty;
            data.sContents = string.Empty;
            data.iAppendFlag = 0;
            data.sExt = "0";
        }

        #region Insert Word Contents
        public void InsertTxt(string strTxt)
        {
            WordControl.ITEM_TAG[] paramList = new WordControl.ITEM_TAG[1];
            Init(ref paramList[0]);
            paramList[0].sType = "TXT";
            paramList[0].sContents = strTxt;
            WordControl.EmbedWordInside(1, paramList);
        }
        public void InsertTxtWithMark(string strTxt, string strMark)
        {
            // The mark is joined with one space, for example "1)" and "Scope" give "1) Scope".
            string strInsert = strMark + " " + strTxt;
            InsertTxt(strInsert);
        }
        public void InsertTxtWithMark(string strTxt, string strMark, TXT_FMT txtFmt)
        {
            string strInsert = strMark + " " + strTxt;
            InsertTxt(strInsert, txtFmt);

        }
        /// <summary>
        /// Wraps the text in a math tag only when bFormula is set. SetFmt always clears it, so only
        /// callers that set it on their own copy get formulas.
        /// </summary>
        private void InsertFormula(ref string str, ref TXT_FMT fmt)
        {
            if (fmt.bFormula == false)
                return;
            str = string.Format("[DRG_MATH]|EQ|{0}[/DRG_MATH]", str);
        }
        public void InsertTxt(string strTxt, TXT_FMT txtFmt)
        {
            #region 20150309 Fomula
            InsertFormula(ref strTxt, ref txtFmt);
            #endregion

            // Prefixes the text with a font-control tag holding the GetFmt string and ends it with
            // a closing font tag. The result is sent as plain TXT through the other overload.
            string strInsert =string.Format("[DRG_FONT]|FC|{0}[/DRG_FONT]{1}[DRG_FONT]|FI|[/DRG_FONT]", GetFmt(txtFmt), strTxt);
            InsertTxt(strInsert);
        }
        public void InsertTable(ref System.Data.DataTable dt)
        {
            // The file name comes from TableName. Two tables with the same name write to the same
            // XML file, and Close removes it later.
            string strTbPath = GetTBPath(dt.TableName);
 
            _tb.MakeXmlTable(ref strTbPath, ref dt);

            WordControl.ITEM_TAG[] paramList = new WordControl.ITEM_TAG[1];
            Init(ref paramList[0]);
            paramList[0].sType = "TBL";
            paramList[0].sFullPath = strTbPath;
            WordControl.EmbedWordInside(1, paramList);
        }
        public void InsertImage(string strImgPath)
        {
            WordControl.ITEM_TAG[] paramList = new WordControl.ITEM_TAG[1];
            Init(ref paramList[0]);
            paramList[0].sType = "IFL";
            paramList[0].sFullPath = strImgPath;
            WordControl.EmbedWordInside(1, paramList);
        }

        public void PageBreak()
        {
            WordControl.PageBreak();
        }
        #endregion // Insert Word Contents
        /// <summary>
        /// If the target file exists it is deleted. If deleting throws IOException, the counter is
        /// appended to the current name and the new name is tried. For example, with A_B.docx and
        /// A_B1.docx both locked, the loop goes A_B.docx → A_B1.docx → A_B12.docx. Other exception
        /// types are not caught.
        /// </summary>
        public override void SaveClose()
        {
            string strRptPath = _strRptPath;
            int cnt = 1;

            // 파일이 존재하면 삭제
            while(File.Exists(strRptPath))
            {
                try
                {
                    File.Delete(strRptPath);
                }
                catch (IOException)
                {
                    string directory = Path.GetDirectoryName(strRptPath);
                    string fileName = Path.GetFileNameWithoutExtension(strRptPath);
                    fileName = fileName + cnt.ToString() + ".docx";
                    strRptPath = Path.Combine(directory, fileName);
                    cnt++;
                }
            }

            {
                WordControl.DocumentSave(strRptPath);
                WordControl.CloseControl(0);
            }
            // Runs after the document is saved, putting the database units back to their state
            // before Initialize.
            base.SaveClose();
            return;
        }
        public void InsertPageNumber()
        {
            WordControl.InsertPageNumber(1, 1, true);
        }      
        public void SetContentsPosition()
        {
            // TXT_FMT is a struct, so this is a copy. Changing it leaves _lstFmt untouched.
            TXT_FMT fmt = _lstFmt[(int)FmtType.TXT];
            // Label level 0 supplies the bold flag, size and indent for the centred contents
            // heading.
            _label.GetLabelnfo(0, out fmt.bBold, out fmt.nFontSize, out fmt.fIndention);
            fmt.strAlign = "center";
            
            Init(ref _paramContent[0]);
            _paramContent[0].sType = "TXT";
            // The heading is kept in _paramContent so InsertContents can send the same item again.
            // SetContentsPosition must therefore run before InsertContents.
            _paramContent[0].sProductInfo = "norbeviaIT"; _paramContent[0].sExtInfo = "MSLIB_CONTENTS_EXT_INFO";
            _paramContent[0].sContents = string.Format("[DRG_FONT]|FC|{0}[/DRG_FONT]{1}[DRG_FONT]|FI|[/DRG_FONT]",
                GetFmt(fmt), TM._LS("IDS_DGN_RPT_LIST"));
            WordControl.EmbedWordInside(1, _paramContent);

            PageBreak();
        }
        public void InsertContents()
        {      
            _paramContent[0].iAppendFlag = 9;
            WordControl.EmbedWordInside(1, _paramContent);      
            WordControl.InsertContents(4);
        }

        #region LABEL
        /// <summary>
        /// fmt is a struct copy, so overwriting its bold, size and indent from the current label
        /// level does not affect the caller.
        /// </summary>
        public void InsertLabel(string str, TXT_FMT fmt)
        {
            WordControl.LeftIndent(_label.GetIndention());
            // The Word style level is one higher than the label level, so level 0 uses style 1.
            int level = _label.CurLevel + 1;
            WordControl.SetupStyle(level);
            _label.GetLabelnfo(_label.CurLevel, out fmt.bBold, out fmt.nFontSize, out fmt.fIndention);
            WordControl.ITEM_TAG[] paramList = new WordControl.ITEM_TAG[1];
            Init(ref paramList[0]);
            paramList[0].sType = "TXT";
            // The line is the current label followed by a space and the text. When fmt.bFormula is
            // set, the label is inside the math tag too.
            string strLine = string.Format("{0} {1}", _label.GetLabel(), str);

            #region 20150309 Fomula
            InsertFormula(ref strLine, ref fmt);
            #endregion

            paramList[0].sContents = string.Format("[DRG_FONT]|FC|{0}[/DRG_FONT]{1}[DRG_FONT]|FI|[/DRG_FONT]", GetFmt(fmt), strLine);
            WordControl.EmbedWordInside(1, paramList);
        }

        public void InsertLabel(string str)
        {
            WordControl.LeftIndent(_label.GetIndention());
            int level = _label.CurLevel + 1;
            WordControl.SetupStyle(level);
            // Starts from a copy of the body-text format, then takes bold, size and indent from
            // the current label level.
            TXT_FMT fmt = _lstFmt[(int)FmtType.TXT];

            _label.GetLabelnfo(_label.CurLevel, out fmt.bBold, out fmt.nFontSize, out fmt.fIndention);
            WordControl.ITEM_TAG[] paramList = new WordControl.ITEM_TAG[1];
            Init(ref paramList[0]);
            paramList[0].sType = "TXT";
            string strLine = string.Format("{0} {1}", _label.GetLabel(), str);

            #region 20150309 Fomula
            InsertFormula(ref strLine, ref fmt);
            #endregion

            paramList[0].sContents = string.Format("[DRG_FONT]|FC|{0}[/DRG_FONT]{1}[DRG_FONT]|FI|[/DRG_FONT]", GetFmt(fmt), strLine);
            WordControl.EmbedWordInside(1, paramList);
        }
        public void LabelLevel0()
        {
            _label.CurLevel = 0;
        }
        /// <summary>
        /// Moves to the parent heading by decreasing CurLevel. This method applies no bound itself.
        /// </summary>
        public void LabelLevelUp()
        {
            _label.CurLevel--;
        }
        public void LabelLevelDown()
        {
            _label.CurLevel++;
        }
        #endregion // LABEL


        #region Number Format
        private string Fmt(double value,int nFmt)
        {
            string strFmt=string.Empty;
            for(int i=0;i<nFmt;i++)
            {
                strFmt += "0";
            }
            if (value == 0)
                return "0." + strFmt;
            string str = string.Format("{0}", GTS2D_adp.UtilFunction.Instance.GetSFormulaString(value, nFmt, false));
            if (str.Contains(".") == false)
                str = str + "." + strFmt;
            return str;
        }
        public string Fmt4(double value)
        {
            return Fmt(value, 4);
        }
        public string Fmt3(double value)
        {
            return Fmt(value, 3);
        }
        public string Fmt2(double value)
        {
            return Fmt(value, 2);
        }

        /// <summary>
        /// For example, "Table1" becomes "&lt;temp dir&gt;\Table1.xml".
        /// </summary>
        public string GetTBPath(string str)
        {
            str += ".xml";
            return Path.Combine(_path, str);
        }
        /// <summary>
        /// Puts the unit in brackets on a second line, giving "{label}\n({unit})", suited to
        /// two-line table headers.
        /// </summary>
        public string WithUnitH(string str, int unitType)
        {
            return string.Format("{0}\n({1})", str, gdbAdapter.cAdapter.GetUnitSystem(unitType));
        }
        public string WithUnit(string str, int unitType)
        {
            return string.Format("{0}{1}", str, gdbAdapter.cAdapter.GetUnitSystem(unitType));
        }
        public string GetUnit(int unitType)
        {
            return gdbAdapter.cAdapter.GetUnitSystem(unitType);
        }
        #endregion // Number Format
    }

}
