using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;
using System.Windows.Forms;

using gdbAdapter;
using System;

namespace CymeVio
{
    #region DisplaySetting
    class DisplaySettingFileManager
    {

        #region fields

        /// <summary>
        /// Separators removed when splitting "rgb(r, g, b)" into its three numbers, so spaces,
        /// commas and both parentheses may appear in any mix.
        /// </summary>
        static char[] rgbDelimiter = { ' ', ',', '(', ')' };
        /// <summary>
        /// Created on the first GetInstance call and returned by every later one.
        /// </summary>
        static DisplaySettingFileManager _instance;

        string _errorMessage = string.Empty;
        public string ErrorMessage { get { return _errorMessage; } }

        /// <summary>
        /// Section headers are written and searched for as "[name]", built from these two strings.
        /// </summary>
        string strOpenBracket = "[";
        string strCloseBracket = "]";
        string strAssign = "=";
        /// <summary>
        /// Prefix that SaveFile puts on each description line; RemoveComment strips such lines
        /// again before any parsing.
        /// </summary>
        string strSingleLineComment = "//";

        string ptnMultiLineComment = @"/\*([^*]|(\*+[^/]))*\*+/";
        /// <summary>
        /// Matches from // to the end of the line but leaves the line break, so the lines on either
        /// side stay separate.
        /// </summary>
        string ptnSingleLineComment = @"//[^\r\n]*";

        #endregion fields

        #region constructors

        /// <summary>
        /// Reads the current project and module ids only when the database adapter reports a
        /// connection; with no connection it returns at once.
        /// </summary>
        private DisplaySettingFileManager()
        {
            GTS2D_adp.DBAdapter dbAdp = GTS2D_adp.DBAdapter.GetDocPoint();
            if (!dbAdp.isConnectDB())
                return;

            uint projectId = 0;
            uint moduleId = 0;
            dbAdp.mainAdapter.GetCurProjModule(ref projectId, ref moduleId);
        }

        /// <summary>
        /// Creates the shared instance on first use; the constructor is private, so this is the
        /// only way to get one.
        /// </summary>
        public static DisplaySettingFileManager GetInstance()
        {
            if (_instance == null)
                _instance = new DisplaySettingFileManager();

            return _instance;
        }

        #endregion constructors

        #region public methods

        /// <summary>
        /// Returns false when the file does not exist or when the version-2 parse throws, for
        /// example on a duplicate key or a failed conversion; otherwise true. Files without the
        /// version marker are handed to OpenOldVersion, and its result is returned.
        /// </summary>
        public bool OpenFile(string fileName, ref gdbAdapter.T_DISP_OPT_CS data)
        {
            if (!File.Exists(fileName))
            {
                return false;
            }

            StreamReader sr = new StreamReader(File.OpenRead(fileName));
            string input = sr.ReadToEnd();
            sr.Close();

            input = RemoveComment(input);

            // The marker is tested after comments are stripped, so a marker that appears only
            // inside a comment does not count.
            if (!input.Contains("Color file version"))
                return OpenOldVersion(input, data);

            #region color file version 2

            try
            {
                Dictionary<string, string> _dicDisplaySetting = new Dictionary<string, string>();
                // Keys are taken as written in the file, so a line "X_Y = 3" in any section
                // becomes key "X_Y" with value "3".
                MakeColorFileDictionary(ref _dicDisplaySetting, input, false);

                T_DISP_OPT_CS_WRAP cs = new T_DISP_OPT_CS_WRAP(data);
                int nColumnCount = 0;
                string strIdentification = string.Empty;
                string strKey = string.Empty;
                // The outer loop runs over the top-level groups of the wrapper. Its index also
                // picks the DISP_ID name used as the key prefix, so the group order in the wrapper
                // and in DISP_ID.INSTANCE must agree.
                int nCaptionCount = cs.MemberCount;
                object info = null;

                for (int nDataId = 0; nDataId < nCaptionCount; nDataId++)
                {
                    IWRObjectIndexer item = cs[cs[nDataId]] as IWRObjectIndexer;

                    strIdentification = DISP_ID.INSTANCE[nDataId] + "_";
                    nColumnCount = item.MemberCount;
                    for (int nOptionId = 0; nOptionId < nColumnCount; nOptionId++)
                    {
                        info = item[item[nOptionId]];
                        // The key is the group's DISP_ID name, then '_', then the member key the
                        // indexer yields. A member whose key is absent, or whose text does not
                        // parse, keeps its current value.
                        strKey = strIdentification + item[nOptionId];
                        if (_dicDisplaySetting.ContainsKey(strKey)
                            && GetValueByMemberType(ref info, _dicDisplaySetting[strKey]))
                        {
                            item[item[nOptionId]] = info;
                        }
                    }

                }
                // Hands the updated settings back through the ref parameter; when an exception is
                // thrown, this assignment is skipped.
                data = cs.CS;
            }
            catch (Exception)
            {
                return false;
            }

            #endregion color file version 2
            return true;
        }

        /// <summary>
        /// Splits the input into chunks at the "[name]" headers, taken in DISP_ID.INSTANCE order,
        /// and adds each "key = value" line to the dictionary. A chunk runs from one header present
        /// in the file to the next present one, so missing headers are stepped over. For example,
        /// with section 0 at offset 0, section 1 absent and section 2 at offset 50, the first chunk
        /// is [0, 50) and datatableCountIndex then moves to 2. Only the first two parts of a line
        /// split at '=' are kept, both trimmed, and a repeated key makes Dictionary.Add throw.
        /// </summary>
        private void MakeColorFileDictionary(ref Dictionary<string, string> _dicDisplaySetting, string input, bool IsOldVersion)
        {
            int datatableCountIndex = 0;
            int datatableCheckCountIndex = 1;

            // Skips section names that are absent from the file to find the first section present;
            // if none is present (not a settings file), nothing is read.
            int currIndex = SectionAt(input, datatableCountIndex);
            while (currIndex == -1)
            {
                datatableCountIndex++;
                currIndex = SectionAt(input, datatableCountIndex);
            }
            // SectionAt gives input.Length once the search has run past the name table, which here
            // means no header was found at all.
            if (currIndex == input.Length)
                return;

            // The first chunk ends at the next header after it that exists in the file;
            // datatableCheckCountIndex counts how many names ahead that header lies.
            int currEndIndex = SectionAt(input, datatableCountIndex + datatableCheckCountIndex);
            while (currEndIndex == -1)
            {
                datatableCheckCountIndex++;
                currEndIndex = SectionAt(input, datatableCountIndex + datatableCheckCountIndex);
            }

            int SCharacterCount = DISP_ID.INSTANCE.NameCount;

            string lineSeperator = "\r\n";
            string identification = string.Empty;
            do
            {
                int length = currEndIndex - currIndex;

                string data = input.Substring(currIndex, length);
                // Splitting on the characters '\r' and '\n' separately leaves empty strings
                // between them. Those strings, and the header line, are skipped because they hold
                // no '='.
                string[] splitData = data.Split(lineSeperator.ToCharArray());

                // In the old format each key is prefixed with its section's name and '_'; in
                // version 2 the keys already carry that prefix in the file.
                if (IsOldVersion)
                {
                    foreach (string s in splitData)
                    {
                        if (s != string.Empty && s.Contains(strAssign))
                        {
                            string[] keyValue = s.Split(strAssign.ToCharArray());
                            identification = DISP_ID.INSTANCE[datatableCountIndex] + "_" + keyValue[0].Trim();
                            _dicDisplaySetting.Add(identification, keyValue[1].Trim());

                        }
                    }
                }
                else
                {
                    foreach (string s in splitData)
                    {
                        if (s != string.Empty && s.Contains(strAssign))
                        {
                            string[] keyValue = s.Split(strAssign.ToCharArray());
                            identification = keyValue[0].Trim();
                            _dicDisplaySetting.Add(identification, keyValue[1].Trim());

                        }
                    }
                }

                // Moves to the section whose header ended this chunk, so the next chunk begins at
                // that header.
                datatableCountIndex += datatableCheckCountIndex;

                // Below the last name index, the next chunk starts where this one ended, and its
                // end is searched for from the following name onward.
                if (datatableCountIndex < SCharacterCount - 1)
                {
                    datatableCheckCountIndex = 1;
                    currIndex = currEndIndex;
                    currEndIndex = SectionAt(input, datatableCountIndex + datatableCheckCountIndex);
                    while (currEndIndex == -1)
                    {
                        datatableCountIndex++;
                        currEndIndex = SectionAt(input, datatableCountIndex + datatableCheckCountIndex);
                    }
                }
                else if (datatableCountIndex == SCharacterCount - 1)
                {
                    currIndex = currEndIndex;
                    currEndIndex = input.Length;
                }
            }

            while (datatableCountIndex < SCharacterCount - 1);
        }

        // Where the bracketed name of the section at nIndex starts (-1 when absent); past the name
        // table the search ends at the end of the input.
        private int SectionAt(string input, int nIndex)
        {
            string name = DISP_ID.INSTANCE[nIndex];
            return name == string.Empty ? input.Length : input.IndexOf(strOpenBracket + name + strCloseBracket);
        }

        /// <summary>
        /// Reads a file without the version marker. MakeColorFileDictionary prefixes each key with
        /// its section name, and each field is fetched under that section name plus '_' plus the
        /// Name of the current grid row. Sections are visited in a fixed order: view, geometry,
        /// node, element and SproDisplay, then twelve load tables (node ids 9 to 20) and thirteen
        /// boundary tables (node ids 21 to 33). A missing key throws KeyNotFoundException, which is
        /// shown in a message box and makes the method return false.
        /// </summary>
        private bool OpenOldVersion(string input, gdbAdapter.T_DISP_OPT_CS data)
        {
            Dictionary<string, string> _dicDisplaySetting = new Dictionary<string, string>();

            DisplaySettingGridRow[] gridRows;
            int curIndex = 0;
            string identification = string.Empty;

            try
            {
                MakeColorFileDictionary(ref _dicDisplaySetting, input, true);

                int tableNum = 0;
                // tableNum is post-incremented, so each block takes the next DISP_ID name in
                // order.
                identification = DISP_ID.INSTANCE[tableNum++] + "_";

                gridRows =DisplaySettingGridCtrl.Rows[DisplaySettingNodeID.VIEW_DISPLAY];
                // curIndex advances only when a value parses, so after a value that fails to
                // parse, the next field is looked up under that same row name.
                if (GetValueByMemberType(ref data.ViewDisplay.nBackgroundColorMode, _dicDisplaySetting[identification + gridRows[curIndex].Name]))
                    curIndex++;
                if (GetValueByMemberType(ref data.ViewDisplay.BackgroundColor1, _dicDisplaySetting[identification + gridRows[curIndex].Name]))
                    curIndex++;
                if (GetValueByMemberType(ref data.ViewDisplay.BackgroundColor2, _dicDisplaySetting[identification + gridRows[curIndex].Name]))
                    curIndex++;
                if (GetValueByMemberType(ref data.ViewDisplay.bFillSelectionWindow, _dicDisplaySetting[identification + gridRows[curIndex].Name]))
                    curIndex++;
                if (GetValueByMemberType(ref data.ViewDisplay.bDispalyGlobalAxis, _dicDisplaySetting[identification + gridRows[curIndex].Name]))
                    curIndex++;

                // Each section restarts at the first row of its own grid-row table.
                curIndex = 0;
                identification = DISP_ID.INSTANCE[tableNum++] + "_";

                gridRows = DisplaySettingGridCtrl.Rows[DisplaySettingNodeID.GEOMETRY_DISPLAY];
                if (GetValueByMemberType(ref data.GeomDisplay.nDisplayMode, _dicDisplaySetting[identification + gridRows[curIndex].Name]))
                    curIndex++;
                if (GetValueByMemberType(ref data.GeomDisplay.bAntiAliasing, _dicDisplaySetting[identification + gridRows[curIndex].Name]))
                    curIndex++;
                if (GetValueByMemberType(ref data.GeomDisplay.nLineThickness, _dicDisplaySetting[identification + gridRows[curIndex].Name]))
                    curIndex++;
                if (GetValueByMemberType(ref data.GeomDisplay.RubberBandColor, _dicDisplaySetting[identification + gridRows[curIndex].Name]))
                    curIndex++;
                if (GetValueByMemberType(ref data.GeomDisplay.SeedColor, _dicDisplaySetting[identification + gridRows[curIndex].Name]))
                    curIndex++;
                if (GetValueByMemberType(ref data.GeomDisplay.nSeedSize, _dicDisplaySetting[identification + gridRows[curIndex].Name]))
                    curIndex++;
                if (GetValueByMemberType(ref data.GeomDisplay.SelectedPointColor, _dicDisplaySetting[identification + gridRows[curIndex].Name]))
                    curIndex++;
                if (GetValueByMemberType(ref data.GeomDisplay.SelectedCurveColor, _dicDisplaySetting[identification + gridRows[curIndex].Name]))
                    curIndex++;
                if (GetValueByMemberType(ref data.GeomDisplay.SelectedSurfaceColor, _dicDisplaySetting[identification + gridRows[curIndex].Name]))
                    curIndex++;
                if (GetValueByMemberType(ref data.GeomDisplay.SelectedMeshColor, _dicDisplaySetting[identification + gridRows[curIndex].Name]))
                    curIndex++;

                curIndex = 0;
                identification = DISP_ID.INSTANCE[tableNum++] + "_";

                gridRows = DisplaySettingGridCtrl.Rows[DisplaySettingNodeID.NODE_DISPLAY];
                if (GetValueByMemberType(ref data.NodeDisplay.NodeColor, _dicDisplaySetting[identification + gridRows[curIndex].Name]))
                    curIndex++;
                if (GetValueByMemberType(ref data.NodeDisplay.NodeIDFont.strFontName, _dicDisplaySetting[identification + gridRows[curIndex].Name]))
                    curIndex++;
                if (GetValueByMemberType(ref data.NodeDisplay.NodeIDFont.nFontSize, _dicDisplaySetting[identification + gridRows[curIndex].Name]))
                    curIndex++;
                if (GetValueByMemberType(ref data.NodeDisplay.NodeIDFont.FontColor, _dicDisplaySetting[identification + gridRows[curIndex].Name]))
                    curIndex++;

                curIndex = 0;
                identification = DISP_ID.INSTANCE[tableNum++] + "_";

                gridRows = DisplaySettingGridCtrl.Rows[DisplaySettingNodeID.ELEMENT_DISPLAY];
                if (GetValueByMemberType(ref data.ElemDisplay.nDisplayMode, _dicDisplaySetting[identification + gridRows[curIndex].Name]))
                    curIndex++;
                if (GetValueByMemberType(ref data.ElemDisplay.nEdgeColor, _dicDisplaySetting[identification + gridRows[curIndex].Name]))
                    curIndex++;
                if (GetValueByMemberType(ref data.ElemDisplay.ElemIDFont.strFontName, _dicDisplaySetting[identification + gridRows[curIndex].Name]))
                    curIndex++;
                if (GetValueByMemberType(ref data.ElemDisplay.ElemIDFont.nFontSize, _dicDisplaySetting[identification + gridRows[curIndex].Name]))
                    curIndex++;
                if (GetValueByMemberType(ref data.ElemDisplay.ElemIDFont.FontColor, _dicDisplaySetting[identification + gridRows[curIndex].Name]))
                    curIndex++;

                curIndex = 0;
                identification = DISP_ID.INSTANCE[tableNum++] + "_";

                gridRows = DisplaySettingGridCtrl.Rows[DisplaySettingNodeID.SPRO_DISPLAY];
                if (GetValueByMemberType(ref data.SproDisplay.nBeamColor, _dicDisplaySetting[identification + gridRows[curIndex].Name]))
                    curIndex++;
                if (GetValueByMemberType(ref data.SproDisplay.nTrusColor, _dicDisplaySetting[identification + gridRows[curIndex].Name]))
                    curIndex++;
                if (GetValueByMemberType(ref data.SproDisplay.nEmtrsColor, _dicDisplaySetting[identification + gridRows[curIndex].Name]))
                    curIndex++;
                if (GetValueByMemberType(ref data.SproDisplay.nRbltColor, _dicDisplaySetting[identification + gridRows[curIndex].Name]))
                    curIndex++;
                if (GetValueByMemberType(ref data.SproDisplay.nNailColor, _dicDisplaySetting[identification + gridRows[curIndex].Name]))
                    curIndex++;
                if (GetValueByMemberType(ref data.SproDisplay.nAnchColor, _dicDisplaySetting[identification + gridRows[curIndex].Name]))
                    curIndex++;
                if (GetValueByMemberType(ref data.SproDisplay.nPileColor, _dicDisplaySetting[identification + gridRows[curIndex].Name]))
                    curIndex++;
                if (GetValueByMemberType(ref data.SproDisplay.nGgrdColor, _dicDisplaySetting[identification + gridRows[curIndex].Name]))
                    curIndex++;
                if (GetValueByMemberType(ref data.SproDisplay.nPsprColor, _dicDisplaySetting[identification + gridRows[curIndex].Name]))
                    curIndex++;
                if (GetValueByMemberType(ref data.SproDisplay.nElnkColor, _dicDisplaySetting[identification + gridRows[curIndex].Name]))
                    curIndex++;
                if (GetValueByMemberType(ref data.SproDisplay.nRlnkColor, _dicDisplaySetting[identification + gridRows[curIndex].Name]))
                    curIndex++;
                if (GetValueByMemberType(ref data.SproDisplay.nStrpLEMColor, _dicDisplaySetting[identification + gridRows[curIndex].Name]))
                    curIndex++;
                if (GetValueByMemberType(ref data.SproDisplay.nStrtLEMColor, _dicDisplaySetting[identification + gridRows[curIndex].Name]))
                    curIndex++;

                if (GetValueByMemberType(ref data.SproDisplay.nSproTransparent, _dicDisplaySetting[identification + gridRows[curIndex].Name]))
                    curIndex++;

                // Load tables map node ids 9 to 20 onto data.Load[0] to data.Load[11]; for
                // example, node id 12 reads data.Load[3].
                int beginIndex = 9;
                int SCharacterCount = beginIndex;
                int endIndex = 20;

                while (SCharacterCount <= endIndex)
                {
                    curIndex = 0;
                    // tableNum advances before the try, so a table that fails part way still
                    // leaves the next table on its own DISP_ID name.
                    identification = DISP_ID.INSTANCE[tableNum++] + "_";

                    gridRows = DisplaySettingGridCtrl.Rows[(DisplaySettingNodeID)SCharacterCount];

                    try
                    {
                        gdbAdapter.T_DISP_LABEL_CS loadInfo = data.Load[SCharacterCount - beginIndex];
                        if (GetValueByMemberType(ref loadInfo.bProportionalSize, _dicDisplaySetting[identification + gridRows[curIndex].Name]))
                            curIndex++;
                        if (GetValueByMemberType(ref loadInfo.nSymbolSize, _dicDisplaySetting[identification + gridRows[curIndex].Name]))
                            curIndex++;
                        // The three SymbolColor entries are read from three consecutive grid rows.
                        if (GetValueByMemberType(ref loadInfo.SymbolColor[0], _dicDisplaySetting[identification + gridRows[curIndex].Name]))
                            curIndex++;
                        if (GetValueByMemberType(ref loadInfo.SymbolColor[1], _dicDisplaySetting[identification + gridRows[curIndex].Name]))
                            curIndex++;
                        if (GetValueByMemberType(ref loadInfo.SymbolColor[2], _dicDisplaySetting[identification + gridRows[curIndex].Name]))
                            curIndex++;
                        if (GetValueByMemberType(ref loadInfo.bValueDisplay, _dicDisplaySetting[identification + gridRows[curIndex].Name]))
                            curIndex++;
                        if (GetValueByMemberType(ref loadInfo.ValueFont.strFontName, _dicDisplaySetting[identification + gridRows[curIndex].Name]))
                            curIndex++;
                        if (GetValueByMemberType(ref loadInfo.ValueFont.nFontSize, _dicDisplaySetting[identification + gridRows[curIndex].Name]))
                            curIndex++;
                        if (GetValueByMemberType(ref loadInfo.ValueFont.FontColor, _dicDisplaySetting[identification + gridRows[curIndex].Name]))
                            curIndex++;
                    }
                    catch (IndexOutOfRangeException ex)
                    {
                        // An index error in one table, such as fewer grid rows or label entries
                        // than fields read, is reported and the loop goes on, with the finally
                        // block still moving to the next node id. Other exceptions, such as a
                        // missing key, escape to the outer catch.
                        MessageBox.Show(ex.Message, GTS2D_adp.DBAdapter.GetProductName());
                        
                    }
                    finally
                    {
                        SCharacterCount++;
                    }
                }

                // Boundary tables map node ids 21 to 33 onto data.Boundary[0] to
                // data.Boundary[12].
                beginIndex = 21;
                SCharacterCount = beginIndex;
                endIndex = 33;

                while (SCharacterCount <= endIndex)
                {
                    curIndex = 0;
                    identification = DISP_ID.INSTANCE[tableNum++] + "_";

                    gridRows = DisplaySettingGridCtrl.Rows[(DisplaySettingNodeID)SCharacterCount];

                    try
                    {
                        gdbAdapter.T_DISP_LABEL_CS loadInfo = data.Boundary[SCharacterCount - beginIndex];
                        if (GetValueByMemberType(ref loadInfo.bProportionalSize, _dicDisplaySetting[identification + gridRows[curIndex].Name]))
                            curIndex++;
                        if (GetValueByMemberType(ref loadInfo.nSymbolSize, _dicDisplaySetting[identification + gridRows[curIndex].Name]))
                            curIndex++;
                        if (GetValueByMemberType(ref loadInfo.SymbolColor[0], _dicDisplaySetting[identification + gridRows[curIndex].Name]))
                            curIndex++;
                        if (GetValueByMemberType(ref loadInfo.SymbolColor[1], _dicDisplaySetting[identification + gridRows[curIndex].Name]))
                            curIndex++;
                        if (GetValueByMemberType(ref loadInfo.SymbolColor[2], _dicDisplaySetting[identification + gridRows[curIndex].Name]))
                            curIndex++;
                        if (GetValueByMemberType(ref loadInfo.bValueDisplay, _dicDisplaySetting[identification + gridRows[curIndex].Name]))
                            curIndex++;
                        if (GetValueByMemberType(ref loadInfo.ValueFont.strFontName, _dicDisplaySetting[identification + gridRows[curIndex].Name]))
                            curIndex++;
                        if (GetValueByMemberType(ref loadInfo.ValueFont.nFontSize, _dicDisplaySetting[identification + gridRows[curIndex].Name]))
                            curIndex++;
                        if (GetValueByMemberType(ref loadInfo.ValueFont.FontColor, _dicDisplaySetting[identification + gridRows[curIndex].Name]))
                            curIndex++;
                    }
                    catch (IndexOutOfRangeException ex)
                    {
                        MessageBox.Show(ex.Message, GTS2D_adp.DBAdapter.GetProductName());
                        
                    }
                    finally
                    {
                        SCharacterCount++;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, GTS2D_adp.DBAdapter.GetProductName());
                return false;
            }

            return true;
        }

        /// <summary>
        /// The member's runtime type decides the parse. A boxed uint accepts a decimal number or an
        /// "rgb(...)" string. A bool member, or a string member, whose value is "True" or "False"
        /// is replaced by a boxed bool.
        /// </summary>
        public bool GetValueByMemberType(ref object Member, string strValue)
        {
            // The branches are tried in order, and the first that applies returns true. When none
            // applies, for example an int member given non-numeric text, Member keeps its value
            // and false is returned.
            if (Member is bool && (strValue == "True" || strValue == "False"))
            {
                Member = strValue == "True";
                return true;
            }

            if (Member is uint)
            {
                uint value = 0;
                // A plain decimal is tried before the colour form, so "16711680" is kept as that
                // number, while "rgb(255,0,0)" becomes 0xFFFF0000 through StringColorToUintColor.
                if (uint.TryParse(strValue, out value))
                {
                    Member = value;
                    return true;
                }

                else if (strValue.Contains("rgb"))
                {
                    Member = StringColorToUintColor(strValue);
                    return true;
                }
            }

            if (Member is int)
            {
                int value = 0;
                if (int.TryParse(strValue, out value))
                {
                    Member = value;
                    return true;
                }
            }

            if (Member is string)
            {
                // Any text other than "True" or "False", even an empty one, is stored as the
                // string and counts as success.
                if (strValue == "True"
                    || strValue == "False")
                {
                    Member = (strValue == "True" ? true : false);
                    return true;
                }
                else
                {
                    Member = strValue;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Overloads for the typed fields that OpenOldVersion reads. Each one leaves the field
        /// unchanged and returns false when the text does not fit, except the string overload,
        /// which always succeeds.
        /// </summary>
        private bool GetValueByMemberType(ref int Member, string strValue)
        {
            int value = 0;
            if (int.TryParse(strValue, out value))
            {
                Member = value;
                return true;
            }
            return false;
        }

        private bool GetValueByMemberType(ref uint Member, string strValue)
        {
            uint value = 0;
            // Unlike the object overload, this one checks for "rgb" before the number, so any text
            // containing "rgb" goes to StringColorToUintColor.
            if (strValue.Contains("rgb"))
            {
                Member = StringColorToUintColor(strValue);
                return true;
            }
            else if (uint.TryParse(strValue, out value))
            {
                Member = value;
                return true;
            }
            return false;
        }

        private bool GetValueByMemberType(ref bool Member, string strValue)
        {
            // Matching is case-sensitive and accepts exactly the two forms that bool.ToString
            // writes.
            if (strValue == "True"
                    || strValue == "False")
            {
                Member = (strValue == "True" ? true : false);
                return true;
            }
            return false;
        }

        private bool GetValueByMemberType(ref string Member, string strValue)
        {
            Member = strValue;
            return true;
        }

        /// <summary>
        /// Returns the trimmed text that follows the first '=' at or after index, up to the next
        /// "\r\n" or the end of the input. It then moves index to that line end, so repeated calls
        /// walk the input line by line. With no '=' left, it returns an empty string and leaves
        /// index unchanged.
        /// </summary>
        string GetValueString(string input, ref int index)
        {
            int curIndex = input.IndexOf(strAssign, index);
            if (curIndex == -1)
            {
                return string.Empty;
            }
            curIndex++; // must ignore '='

            int lastIndex = input.IndexOf("\r\n", curIndex);
            if (lastIndex == -1)
            {
                lastIndex = input.Length;
            }

            string value = input.Substring(curIndex, lastIndex - curIndex);
            index = lastIndex;

            return value.Trim();
        }

        /// <summary>
        /// Reads the uint as an ARGB value and writes only the red, green and blue bytes, so alpha
        /// is dropped: 0xFF102030 becomes "rgb(16,32,48)".
        /// </summary>
        private string UintColorToStringColor(uint nColor)
        {
            System.Drawing.Color color = System.Drawing.Color.FromArgb((int)nColor);
            return string.Format("rgb({0},{1},{2})", color.R, color.G, color.B);
        }

        /// <summary>
        /// Accepts three forms. "rgb" in any case, followed by three numbers, gives an opaque ARGB
        /// value: "rgb(10, 20, 30)" becomes 0xFF0A141E. "#" with six hex digits is converted as is,
        /// with no alpha, so "#0A141E" gives 0x000A141E, and a longer string gives 0. Anything else
        /// goes to Color.FromName, where an unknown name gives 0. Bad input throws: a non-number or
        /// fewer than three numbers in the rgb form, a component outside 0 to 255, or a '#' string
        /// shorter than seven characters.
        /// </summary>
        private uint StringColorToUintColor(string strColor)
        {
            if (strColor.StartsWith("rgb", true, null))
            {
                // Drops the three "rgb" letters; the delimiters then remove the parentheses,
                // commas and spaces.
                string substr = strColor.Substring(3);
                string[] numbers = substr.Split(rgbDelimiter, StringSplitOptions.RemoveEmptyEntries);

                int red = int.Parse(numbers[0]);
                int green = int.Parse(numbers[1]);
                int blue = int.Parse(numbers[2]);

                System.Drawing.Color color = System.Drawing.Color.FromArgb(red, green, blue);

                return (uint)color.ToArgb();
            }
            else if (strColor.StartsWith("#"))
            {
                if (strColor.Length > 7)
                {
                    return 0;
                }

                string hexstr = strColor.Substring(1, 6);

                return Convert.ToUInt32(hexstr, 16);
            }
            else
            {
                return (uint)System.Drawing.Color.FromName(strColor).ToArgb();
            }
        }
        #endregion public methods

        /// <summary>
        /// Creates or overwrites fileName and writes the version-2 layout: a blank line, the
        /// version marker, a blank line, then one "[name]" section per top-level group of the
        /// wrapper, with each row as "name_member = value" after a "// description" line. The
        /// marker lies before any header, so MakeColorFileDictionary never reads it as a setting.
        /// Returns true once written; file and conversion exceptions propagate to the caller.
        /// </summary>
        public bool SaveFile(string fileName, gdbAdapter.T_DISP_OPT_CS data)
        {
            StreamWriter sw = new StreamWriter(File.Create(fileName));

            string nameIdentification = strOpenBracket + "{0}" + strCloseBracket;
            string format = "{0} " + strAssign + " {1}";

            T_DISP_OPT_CS_WRAP cs = new T_DISP_OPT_CS_WRAP(data);

            sw.WriteLine();
            sw.WriteLine("** Color file version = 2 **");
            sw.WriteLine();

            DisplaySettingGridRow curRow;
            DisplaySettingGridRow[] gridRows;
            int columnCount = 0;
            string strIdentification = string.Empty;

            int nCaptionCount = cs.MemberCount;

            // Group nDataId maps to DisplaySettingNodeID nDataId + 5, and its header uses
            // DISP_ID.INSTANCE[nDataId].
            int beginRowNumber = 5;
            int curIndex = 5;
            object info=null;

            for (int nDataId = 0; nDataId < nCaptionCount; nDataId++)
            {
                sw.WriteLine(nameIdentification, DISP_ID.INSTANCE[curIndex - beginRowNumber]);

                // A group with no grid rows still gets its header but no values, and curIndex is
                // stepped so the next group stays aligned.
                if (!DisplaySettingGridCtrl.Rows.ContainsKey((DisplaySettingNodeID)curIndex))
                {
                    curIndex++;
                    continue;
                }

                gridRows = DisplaySettingGridCtrl.Rows[(DisplaySettingNodeID)curIndex++];
                columnCount = gridRows.Length;
                for (int nOptionId = 0; nOptionId < columnCount; nOptionId++)
                {
                    curRow = gridRows[nOptionId];
                    sw.WriteLine( strSingleLineComment + ' ' + gridRows[nOptionId].Description);

                    IWRObjectIndexer item = cs[cs[nDataId]] as IWRObjectIndexer;
                    strIdentification = item.Name + "_" + curRow.MemberName;
                    info = item[curRow.MemberName];
                    // Members whose name contains "Color" but not "ColorMode" are written as
                    // "rgb(r,g,b)", and the cast needs the member to hold a uint. A ColorMode
                    // member such as nBackgroundColorMode is written as its plain number.
                    if (!curRow.MemberName.Contains("ColorMode")
                        && curRow.MemberName.Contains("Color"))
                        info = UintColorToStringColor((uint)item[curRow.MemberName]);
                     
                    sw.WriteLine(format, strIdentification, info);

                }
                sw.WriteLine();
            }
            sw.Close();

            return true;
        }

        #region private methods

        string RemoveComment(string input)
        {
            Match match;

            StringBuilder result = new StringBuilder();

            match = Regex.Match(input, ptnMultiLineComment);
            int prevIndex = 0;

            while (match.Success)
            {
                result.Append(input.Substring(prevIndex, match.Index - prevIndex));
                prevIndex = match.Index + match.Length;
                match = match.NextMatch();
            }
            result.Append(input.Substring(prevIndex));

            input = result.ToString();
            result = new StringBuilder();

            match = Regex.Match(input, ptnSingleLineComment);
            prevIndex = 0;
            while (match.Success)
            {
                result.Append(input.Substring(prevIndex, match.Index - prevIndex));
                prevIndex = match.Index + match.Length;
                match = match.NextMatch();
            }
            result.Append(input.Substring(prevIndex));

            input = result.ToString();

            return input;
        }
        #endregion private methods
    }
    #endregion displaysetting
}
