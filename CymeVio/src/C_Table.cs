/*
 * Wraps the gdbAdapter label and font display records so that their members can be read and
 * written by name or walked by position. A caller steps an index from 0 to MemberCount - 1 and
 * turns each index into a member name with this[int]. It then reads or writes that member through
 * this[string]. The label wrapper keeps its font in a separate T_DISP_FONT_CS_WRAP and forwards
 * the three font names to it. It copies that font back into its own record whenever CS is read or
 * ValueFont is replaced.
 */
using System;
using System.Windows.Forms;
using gdbAdapter;
using CymeVio;

namespace CymeVio
{
    /// <summary>
    /// 구조물의 표현 옵션 표시 정보 구조체
    /// </summary>
    class T_DISP_LABEL_CS_WRAP : IWRObjectIndexer
    {
        /// <summary>
        /// Name only stores and returns this; nothing else in these classes reads it.
        /// </summary>
        private string _name = string.Empty;
        /// <summary>
        /// Wrapped label record. Every property and the string indexer read or write it directly,
        /// except the font, which goes through _fontData.
        /// </summary>
        private gdbAdapter.T_DISP_LABEL_CS _data;

        /// <summary>
        /// Holds the font part separately. The CS getter writes this back into _data.ValueFont, so
        /// font edits made here reach callers of CS.
        /// </summary>
        private T_DISP_FONT_CS_WRAP _fontData;

        /// <summary>
        /// Matches the nine names that this[int] returns for indices 0 to 8.
        /// </summary>
        private int _nCnt = 9;
        public int MemberCount
        {
            get { return _nCnt; }
        }
        public string Name { get { return _name; } set { _name = value; } }
        public gdbAdapter.T_DISP_LABEL_CS CS
        {
            get
            {
                // Refreshes ValueFont from the font wrapper before returning. Font changes made
                // through ValueFont or through the font names of this[string] are therefore
                // included in the result.
                _data.ValueFont = _fontData.CS;
                return _data;
            }
            set
            {
                _data = value;
                // Pushes the new font into the existing font wrapper rather than creating a new
                // one, so a reference to ValueFont obtained earlier sees it.
                _fontData.CS = _data.ValueFont;
            }
        }

        public T_DISP_LABEL_CS_WRAP(gdbAdapter.T_DISP_LABEL_CS src)
        {
            _data = new gdbAdapter.T_DISP_LABEL_CS();

            // src replaces the record built on the line above, and the font wrapper is then built
            // from src's font.
            _data = src;
            _fontData = new T_DISP_FONT_CS_WRAP(_data.ValueFont);
        }
        public T_DISP_LABEL_CS_WRAP()
        {
            _data = new gdbAdapter.T_DISP_LABEL_CS();
            _fontData = new T_DISP_FONT_CS_WRAP(_data.ValueFont);
        }
        public void Initialize()
        {
            // Only the label record is reset. Because the CS getter copies _fontData back into
            // ValueFont, any font that Initialize sets there is replaced by the wrapper's font on
            // the next CS read.
            _data.Initialize();
        }


        public bool bProportionalSize { get { return _data.bProportionalSize; } set { _data.bProportionalSize = value; } }
        public bool bValueDisplay { get { return _data.bValueDisplay; } set { _data.bValueDisplay = value; } }
        public int nSymbolSize { get { return _data.nSymbolSize; } set { _data.nSymbolSize = value; } }
        public System.UInt32[] SymbolColor { get { return _data.SymbolColor; } set { _data.SymbolColor = value; } }
        /// <summary>
        /// Replacing the wrapper also writes its font into _data.ValueFont right away.
        /// </summary>
        public T_DISP_FONT_CS_WRAP ValueFont { get { return _fontData; } set { _fontData = value; _data.ValueFont = _fontData.CS; } }

        /// <summary>
        /// Reads or writes a member by the name that this[int] gives. Unknown names read as -1 and
        /// are ignored on write. bShowSettleLine is accepted here, although this[int] has no index
        /// that returns it.
        /// </summary>
        public object this[string strMember]
        {
            get
            {
                switch (strMember)
                {
                    case "bProportionalSize":
                        return _data.bProportionalSize;
                    case "bValueDisplay":
                        return _data.bValueDisplay;

                    case "bShowSettleLine":
                        return _data.bShowSettleLine;

                    case "nSymbolSize":
                        return _data.nSymbolSize;

                    case "SymbolColor[0]":
                        return _data.SymbolColor[0];

                    case "SymbolColor[1]":
                        return _data.SymbolColor[1];

                    case "SymbolColor[2]":
                        return _data.SymbolColor[2];

                    case "FontColor":
                        // ValueFont[0] yields the name "FontColor", which is then looked up
                        // through the font wrapper's own string indexer. The next two cases do the
                        // same with indices 1 and 2.
                        return ValueFont[ValueFont[0]];

                    case "nFontSize":
                        return ValueFont[ValueFont[1]];

                    case "strFontName":
                        return ValueFont[ValueFont[2]];
                }

                return -1;
            }
            set
            {
                switch (strMember)
                {
                    case "bProportionalSize":
                        // The setter casts directly, so value must be a boxed bool here, and a
                        // boxed uint, int or string in the cases below. Any other type throws
                        // InvalidCastException.
                        _data.bProportionalSize = (bool)value;
                        break;

                    case "bValueDisplay":
                        _data.bValueDisplay = (bool)value;
                        break;

                    case "bShowSettleLine":
                        _data.bShowSettleLine = (bool)value;
                        break;

                    case "nSymbolSize":
                        // Unlike the other members, this accepts any value whose text parses: the
                        // string "12" and a boxed 12 both give 12. Text that does not parse, such
                        // as "abc", sets 0, and a null value throws.
                        int.TryParse(value.ToString(), out _data.nSymbolSize);
                        break;

                    case "SymbolColor[0]":
                        _data.SymbolColor[0] = (uint)value;
                        break;

                    case "SymbolColor[1]":
                        _data.SymbolColor[1] = (uint)value;
                        break;

                    case "SymbolColor[2]":
                        _data.SymbolColor[2] = (uint)value;
                        break;

                    case "FontColor":
                        ValueFont[ValueFont[0]] = (uint)value;
                        break;

                    case "nFontSize":
                        ValueFont[ValueFont[1]] = (int)value;
                        break;

                    case "strFontName":
                        ValueFont[ValueFont[2]] = (string)value;
                        break;
                }
            }
        }

        /// <summary>
        /// Maps positions 0 to 8 to member names in the order a caller walks them. Positions 6 to 8
        /// take the font wrapper's names, and any other index gives an empty string.
        /// </summary>
        public string this[int nIndex]
        {
            get
            {
                switch (nIndex)
                {
                    case 0:
                        return "bProportionalSize";

                    case 1:
                        return "bValueDisplay";

                    case 2:
                        return "nSymbolSize";

                    case 3:
                        return "SymbolColor[0]";

                    case 4:
                        return "SymbolColor[1]";

                    case 5:
                        return "SymbolColor[2]";

                    case 6:
                        return _fontData[0];

                    case 7:
                        return _fontData[1];

                    case 8:
                        return _fontData[2];
                }
                return string.Empty;
            }
        }
    }

    /// <summary>
    /// 폰트 정보
    /// </summary>
    class T_DISP_FONT_CS_WRAP : IWRObjectIndexer
    {
        private string _name = string.Empty;

        private gdbAdapter.T_DISP_FONT_CS _data;

        /// <summary>
        /// Matches the three names that this[int] of the font wrapper returns.
        /// </summary>
        private int _nCnt = 3;
        public int MemberCount
        {
            get { return _nCnt; }
        }
        public string Name { get { return _name; } set { _name = value; } }
        /// <summary>
        /// Gets and sets the record as it is; the label wrapper relies on this to move font data in
        /// and out.
        /// </summary>
        public gdbAdapter.T_DISP_FONT_CS CS { get { return _data; } set { _data = value; } }

        public T_DISP_FONT_CS_WRAP(gdbAdapter.T_DISP_FONT_CS src)
        {
            _data = new gdbAdapter.T_DISP_FONT_CS();
            _data = src;
        }
        public T_DISP_FONT_CS_WRAP()
        {
            _data = new gdbAdapter.T_DISP_FONT_CS();
        }
        public void Initialize()
        {
            _data.Initialize();
        }

        public uint FontColor { get { return _data.FontColor; } set { _data.FontColor = value; } }
        public int nFontSize { get { return _data.nFontSize; } set { _data.nFontSize = value; } }
        public string strFontName { get { return _data.strFontName; } set { _data.strFontName = value; } }

        /// <summary>
        /// Follows the same contract as the label indexer: unknown names read as -1 and writes to
        /// them are ignored. nFontSize needs a boxed int, so a boxed long or a string throws.
        /// </summary>
        public object this[string strMember]
        {
            get
            {
                switch (strMember)
                {
                    case "FontColor":
                        return _data.FontColor;

                    case "nFontSize":
                        return _data.nFontSize;

                    case "strFontName":
                        return _data.strFontName;
                }

                return -1;
            }
            set
            {
                switch (strMember)
                {
                    case "FontColor":
                        _data.FontColor = (uint)value;
                        break;

                    case "nFontSize":
                        _data.nFontSize = (int)value;
                        break;

                    case "strFontName":
                        _data.strFontName = (string)value;
                        break;
                }
            }
        }

        /// <summary>
        /// Indices 0, 1 and 2 give the names that the label wrapper forwards for its indices 6, 7
        /// and 8; any other index gives an empty string.
        /// </summary>
        public string this[int nIndex]
        {
            get
            {
                switch (nIndex)
                {
                    case 0:
                        return "FontColor";

                    case 1:
                        return "nFontSize";

                    case 2:
                        return "strFontName";
                }
                return string.Empty;
            }
        }
    }

}
