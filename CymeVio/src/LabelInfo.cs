/*
 * Produces outline numbering labels for a report, keeping one running counter per heading level. A
 * caller sets CurLevel and then calls GetLabel, which increments that level's counter, formats it
 * in the level's style and zeros every deeper counter so numbering restarts beneath a new parent.
 * The constructor fills a per-level style table of bold flag, font size and indentation that
 * GetIndention and GetLabelnfo read back for the same level indices.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GTS2D_adp;
using System.Windows.Forms;

namespace CymeVio
{
    public class LabelInfo
    {
        #region //enum, struct
        /// <summary>
        /// The numeric values serve as indices into _dic and _curNum, so the declaration order sets
        /// both the nesting depth and the style of each level; LABEL_END only sizes the counter
        /// array and bounds the loops.
        /// </summary>
        private enum LevelType
        {
            LABEL_RD  = 0,
            LABEL_ND,
            LABEL_NDN,
            LABEL_NDNDN,
            LABEL_NOB,

            LABEL_CD,

            LABEL_NCB,
            LABEL_MIN,
            LABEL_NONE

            , LABEL_END
        }

        public struct LABEL_DATA
        {
            public bool bBold;
            public int nFont;
            public float fIndention;  //table이나 line문장을 넣을때의 들여쓰기에 사용

            public void Init()
            {
                bBold = false;
                nFont = 10;
                fIndention = 0;
            }
        }
        #endregion
        
        private Dictionary<int, LABEL_DATA> _dic = new Dictionary<int, LABEL_DATA>();

        private string[] _lvlRMD = new string[10] { "I", "II", "III", "IV", "V", "VI", "VII", "VIII", "IX", "X" };
        /// <summary>
        /// The Korean letters are used for LABEL_CD only when Nation is KOR; every other nation
        /// code uses the Latin list.
        /// </summary>
        private string[] _lvlKOR = new string[14] { "가", "나", "다", "라", "마", "바", "사", "아", "자", "차", "카", "타", "파", "하" };
        private string[] _lvlENG = new string[26] { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z" };

        private int[] _curNum = new int[(int)LevelType.LABEL_END + 1];
        private EN_NATION_CODE _nation = EN_NATION_CODE.KOR;

        public int CurLevel
        {
            get { return _curLvl; }
            // Values are clamped to 0..LABEL_NONE, so 12 becomes 8 and -1 becomes 0, which keeps
            // _curLvl a valid key for _dic.
            set 
            { 
                _curLvl = value;
                _curLvl = Math.Min(_curLvl, (int)LevelType.LABEL_NONE);
                _curLvl = Math.Max(_curLvl, 0);
            }
        }
        private int _curLvl = 0;

        public EN_NATION_CODE Nation
        {
            get { return _nation; }
            set { _nation = value; }
        }

        public LabelInfo()
        {          
            _dic.Clear();

            for (int i = 0; i < (int)LevelType.LABEL_END; i++)
            {
                LABEL_DATA data = new LABEL_DATA();
                data.Init();

                //bold
                if (i < (int)LevelType.LABEL_CD)
                {
                    // The first five levels are bold.
                    data.bBold = true;
                }

                //indention
                if (i > (int)LevelType.LABEL_ND)
                {
                    // Indentation is one less than the level index, capped at LABEL_MIN - 1: level
                    // 2 gets 1, level 5 gets 4, and levels 7 and 8 both get 6, while levels 0 and
                    // 1 keep 0.
                    data.fIndention = (i > (int)LevelType.LABEL_MIN) ? ((int)LevelType.LABEL_MIN - 1) : i - 1;
                }

                //font size
                switch (i)
                {
                    // Only the first four levels get larger fonts; the rest keep the size 10 set
                    // by Init.
                    case (int)LevelType.LABEL_RD:
                        data.nFont = 20;
                        break;
                    case (int)LevelType.LABEL_ND:
                        data.nFont = 16;
                        break;
                    case (int)LevelType.LABEL_NDN:
                        data.nFont = 13;
                        break;
                    case (int)LevelType.LABEL_NDNDN:
                        data.nFont = 11;
                        break;
                    default:
                        break;
                }
                _dic.Add(i, data);
                _curNum[i] = 0;
            }
        }

        public float GetIndention()
        {
            return _dic[_curLvl].fIndention;
        }

        public void GetLabelnfo(int level, out bool bBold, out int nFont, out float fIndent)
        {
            // level is not clamped here, so a value outside 0..8 makes the dictionary lookup
            // throw.
            bBold = _dic[level].bBold;
            nFont = _dic[level].nFont;
            fIndent = _dic[level].fIndention;
        }

        /// <summary>
        /// Greedy subtraction over descending values that include the subtractive pairs: 14 takes
        /// X, then IV, giving XIV. Zero or negative input yields an empty string.
        /// </summary>
        private static string ToRoman(int n)
        {
            int[] vals = { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };
            string[] syms = { "M", "CM", "D", "CD", "C", "XC", "L", "XL", "X", "IX", "V", "IV", "I" };
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (int i = 0; i < vals.Length; i++)
            {
                while (n >= vals[i])
                {
                    sb.Append(syms[i]);
                    n -= vals[i];
                }
            }
            return sb.ToString();
        }

        public string GetLabel()
        {
            string strLabel = string.Empty;

            // The ref alias makes the pre-increment update the stored counter itself, so the first
            // call at a level yields 1.
            ref int num = ref _curNum[_curLvl];
            int nCurNum = ++num;

            switch (_curLvl)
            {
                case (int)LevelType.LABEL_RD:
                    // The first ten Roman numerals come from the table; later ones are built.
                    strLabel = string.Format("{0}.", (nCurNum <= _lvlRMD.Length) ? _lvlRMD[nCurNum - 1] : ToRoman(nCurNum));
                    break;
                case (int)LevelType.LABEL_ND:
                    strLabel = string.Format("{0}.", nCurNum);
                    break;
                case (int)LevelType.LABEL_NDN:
                    // Dotted forms read the current counters of the parent levels. After an ND
                    // label of 3., an NDN call gives 3.1, and a following NDNDN call gives 3.1.1.
                    strLabel = string.Format("{0}.{1}", _curNum[(int)LevelType.LABEL_ND], nCurNum);
                    break;
                case (int)LevelType.LABEL_NDNDN:
                    strLabel = string.Format("{0}.{1}.{2}", _curNum[(int)LevelType.LABEL_ND], _curNum[(int)LevelType.LABEL_NDN], nCurNum);
                    break;
                case (int)LevelType.LABEL_NOB:
                    strLabel = string.Format("{0})", nCurNum);
                    break;
                case (int)LevelType.LABEL_CD:
                    string[] label = (_nation == EN_NATION_CODE.KOR) ? _lvlKOR : _lvlENG;
                    int cnt = label.Count();

                    // Past the end of the letter list, the label wraps with a cycle suffix. With
                    // the 26 Latin letters, count 27 gives index 0 and suffix 2 (A2.), and count
                    // 28 gives B2.
                    if (nCurNum - 1 >= cnt)
                    {
                        int denom = (nCurNum - 1) % cnt;
                        int numer = 1 + ((nCurNum - 1) / cnt);

                        strLabel = string.Format("{0}{1}.", label[denom], numer);
                    }
                    else
                    {
                        strLabel = string.Format("{0}.", label[nCurNum - 1]);
                    }
                    break;
                case (int)LevelType.LABEL_NCB:
                    strLabel = string.Format("({0})", nCurNum);
                    break;
                // The counter still increments at these levels even though the text ignores it;
                // LABEL_NONE returns an empty string.
                case (int)LevelType.LABEL_MIN:
                    strLabel = "-";
                    break;
                case (int)LevelType.LABEL_NONE:
                    break;
                case (int)LevelType.LABEL_END:
                    break;
            }

            // Zeroing the deeper counters restarts child numbering under each new parent; the
            // LABEL_END slot is never touched.
            for (int i = _curLvl + 1; i < (int)LevelType.LABEL_END; i++)
                _curNum[i] = 0;

            return strLabel;
        }
    }
}
