/*
 * Holds, in one shared instance, an ordered list of 59 display-setting member names and hands them
 * out by a named property or by zero-based position. Each named property returns the array element
 * at a hard-coded index. The integer indexer returns the element at any position inside the array.
 * The array order is therefore the single source both access paths depend on. The instance is
 * created on the first read of INSTANCE, and the constructor body itself does no work; the array
 * comes from the field initializer.
 */
namespace CymeVio
{
    public class DISP_MEMBER
    {

        /// <summary>
        /// The order is the contract. Every property getter below reads a fixed position, so
        /// inserting, removing or swapping an entry changes which string each later property
        /// returns. The three symbol colors are stored in bracketed form, such as SymbolColor[0].
        /// </summary>
        string[] aStrMember = {
                                    "BackgroundColor1"
                                  , "BackgroundColor2"
                                  , "bBackgroundGradation"
                                  , "bDispalyGlobalAxis"
                                  , "bDispalyRuler"
                                  , "bFillSelectionWindow"
                                  , "nBackgroundColorMode"
                                  , "bAntiAliasing"
                                  , "nDisplayMode"
                                  , "nLineThickness"
                                  , "nSeedSize"
                                  , "RubberBandColor"
                                  , "SeedColor"
                                  , "SelectedCurveColor"
                                  , "SelectedMeshColor"
                                  , "SelectedPointColor"
                                  , "SelectedSurfaceColor"
                                  , "NodeColor"
                                  , "nEdgeColor"
                                  , "nBeamColor"
                                  , "nTrusColor"
                                  , "nEmtrsColor"
                                  , "nRbltColor"
                                  , "nNailColor"
                                  , "nAnchColor"
                                  , "nPileColor"
                                  , "nIntfColor"
                                  , "nGgrdColor"
                                  , "nPsprColor"
                                  , "nElnkColor"
                                  , "nRlnkColor"
                                  , "nStrpLEMColor"
                                  , "nStrtLEMColor"
                                  , "nFlipBeamColor"
                                  , "nFlipLSpringColor"
                                  , "nFlipNSpringColor"
                                  , "nFlipJointColor"
                                  , "nFlipDampColor"
                                  , "nFlipGPileColor"
                                  , "nFlipMPCColor"
                                  , "nFlipNodalMassColor"
                                  , "nFlipVBoundColor"
                                  , "nFlipFStructColor"
                                  , "nLiqcaBeamColor"
                                  , "nLiqcaJointColor"
                                  , "nLiqcaMpcColor"
                                  , "nSproTransparent"
                                  , "bProportionalSize"
                                  , "bValueDisplay"
                                  , "nSymbolSize"
                                  , "SymbolColor[0]"
                                  , "SymbolColor[1]"
                                  , "SymbolColor[2]"
                                  , "FontColor"
                                  , "nFontSize"
                                  , "strFontName"
                                  , "SeedSelectedColor"
                                  , "bShowSettleLine"
                                  , "bDisplayMatName"
                                 };

        #region Singleton
        /// <summary>
        /// The only instance, set on the first read of INSTANCE.
        /// </summary>
        private static DISP_MEMBER _instance;
        /// <summary>
        /// Private, so INSTANCE is the only creator. The aStrMember initializer runs as part of
        /// this construction, before the empty body.
        /// </summary>
        private DISP_MEMBER()
        {

        }

        /// <summary>
        /// Creates the instance on the first read and returns that same object on each later read.
        /// </summary>
        public static DISP_MEMBER INSTANCE
        {
            get
            {
                if (_instance == null)
	            {
                    _instance = new DISP_MEMBER();
	            }
                return _instance;
            }
        }
        #endregion

        ///	Member 변수를 인덱싱할 경우 이 클래스의 순서를 따라야 한다.
        public int MemberCount
        {
            // Array length, 59 as written. Valid positions for the integer indexer therefore run
            // from 0 to MemberCount - 1, that is 0 to 58.
            get
            {
                return aStrMember.Length;
            }
        }

        /// <summary>
        /// Returns position 0. Every named property in this class follows the same pattern with its
        /// own literal index, and that index must stay equal to the position of the matching string
        /// in aStrMember.
        /// </summary>
        public string BackgroundColor1
        {
            get
            {
                return aStrMember[0];
            }
        }

        public string BackgroundColor2
        {
            get
            {
                return aStrMember[1];
            }
        }

        public string bBackgroundGradation
        {
            get
            {
                return aStrMember[2];
            }
        }

        /// <summary>
        /// Position 3. The returned string is exactly as spelled in the array, so any lookup
        /// against it must use that same spelling.
        /// </summary>
        public string bDispalyGlobalAxis
        {
            get
            {
                return aStrMember[3];
            }
        }

        public string bDispalyRuler
        {
            get
            {
                return aStrMember[4];
            }
        }

        public string bFillSelectionWindow
        {
            get
            {
                return aStrMember[5];
            }
        }

        public string nBackgroundColorMode
        {
            get
            {
                return aStrMember[6];
            }
        }

        public string bAntiAliasing
        {
            get
            {
                return aStrMember[7];
            }
        }

        /// <summary>
        /// Position 8. Its neighbors, bAntiAliasing at 7 and nLineThickness at 9, show how each
        /// getter's literal has to track the array order one entry at a time.
        /// </summary>
        public string nDisplayMode
        {
            get
            {
                return aStrMember[8];
            }
        }

        public string nLineThickness
        {
            get
            {
                return aStrMember[9];
            }
        }

        public string nSeedSize
        {
            get
            {
                return aStrMember[10];
            }
        }

        /// <summary>
        /// Position 11. Positions 11 to 16 hold RubberBandColor, SeedColor and the four
        /// Selected...Color names, and NodeColor follows at 17.
        /// </summary>
        public string RubberBandColor
        {
            get
            {
                return aStrMember[11];
            }
        }

        public string SeedColor
        {
            get
            {
                return aStrMember[12];
            }
        }

        public string SelectedCurveColor
        {
            get
            {
                return aStrMember[13];
            }
        }

        public string SelectedMeshColor
        {
            get
            {
                return aStrMember[14];
            }
        }

        public string SelectedPointColor
        {
            get
            {
                return aStrMember[15];
            }
        }

        public string SelectedSurfaceColor
        {
            get
            {
                return aStrMember[16];
            }
        }

        public string NodeColor
        {
            get
            {
                return aStrMember[17];
            }
        }

        /// <summary>
        /// Position 18 begins a run of n-prefixed color names that continues through nLiqcaMpcColor
        /// at 45.
        /// </summary>
        public string nEdgeColor
        {
            get
            {
                return aStrMember[18];
            }
        }

        public string nBeamColor
        {
            get
            {
                return aStrMember[19];
            }
        }

        public string nTrusColor
        {
            get
            {
                return aStrMember[20];
            }
        }

        public string nEmtrsColor
        {
            get
            {
                return aStrMember[21];
            }
        }

        public string nRbltColor
        {
            get
            {
                return aStrMember[22];
            }
        }

        public string nNailColor
        {
            get
            {
                return aStrMember[23];
            }
        }

        public string nAnchColor
        {
            get
            {
                return aStrMember[24];
            }
        }

        public string nPileColor
        {
            get
            {
                return aStrMember[25];
            }
        }

        public string nIntfColor
        {
            get
            {
                return aStrMember[26];
            }
        }

        public string nGgrdColor
        {
            get
            {
                return aStrMember[27];
            }
        }

        public string nPsprColor
        {
            get
            {
                return aStrMember[28];
            }
        }

        public string nElnkColor
        {
            get
            {
                return aStrMember[29];
            }
        }

        public string nRlnkColor
        {
            get
            {
                return aStrMember[30];
            }
        }

        public string nStrpLEMColor
        {
            get
            {
                return aStrMember[31];
            }
        }

        public string nStrtLEMColor
        {
            get
            {
                return aStrMember[32];
            }
        }

        /// <summary>
        /// Position 33. Positions 33 to 42 are the nFlip names. If a new entry were inserted at 43,
        /// the getters still reading 43 to 45 would each return the entry just before their own
        /// name.
        /// </summary>
        public string nFlipBeamColor
        {
            get
            {
                return aStrMember[33];
            }
        }

        public string nFlipLSpringColor
        {
            get
            {
                return aStrMember[34];
            }
        }

        public string nFlipNSpringColor
        {
            get
            {
                return aStrMember[35];
            }
        }

        public string nFlipJointColor
        {
            get
            {
                return aStrMember[36];
            }
        }

        public string nFlipDampColor
        {
            get
            {
                return aStrMember[37];
            }
        }

        public string nFlipGPileColor
        {
            get
            {
                return aStrMember[38];
            }
        }

        public string nFlipMPCColor
        {
            get
            {
                return aStrMember[39];
            }
        }

        public string nFlipNodalMassColor
        {
            get
            {
                return aStrMember[40];
            }
        }

        public string nFlipVBoundColor
        {
            get
            {
                return aStrMember[41];
            }
        }

        public string nFlipFStructColor
        {
            get
            {
                return aStrMember[42];
            }
        }

        /// <summary>
        /// Position 43. Positions 43 to 45 hold the three nLiqca names.
        /// </summary>
        public string nLiqcaBeamColor
        {
            get
            {
                return aStrMember[43];
            }
        }

        public string nLiqcaJointColor
        {
            get
            {
                return aStrMember[44];
            }
        }

        public string nLiqcaMpcColor
        {
            get
            {
                return aStrMember[45];
            }
        }

        public string nSproTransparent
        {
            get
            {
                return aStrMember[46];
            }
        }

        /// <summary>
        /// Position 47. bProportionalSize, bValueDisplay and nSymbolSize sit at 47, 48 and 49.
        /// </summary>
        public string bProportionalSize
        {
            get
            {
                return aStrMember[47];
            }
        }

        public string bValueDisplay
        {
            get
            {
                return aStrMember[48];
            }
        }

        public string nSymbolSize
        {
            get
            {
                return aStrMember[49];
            }
        }

        /// <summary>
        /// Position 50. The property is named SymbolColor0 but returns the string SymbolColor[0],
        /// bracket included, so code matching member names must use the returned string, not the
        /// property name.
        /// </summary>
        public string SymbolColor0
        {
            get
            {
                return aStrMember[50];
            }
        }

        /// <summary>
        /// Position 51, returning SymbolColor[1], in the same bracketed form as SymbolColor0.
        /// </summary>
        public string SymbolColor1
        {
            get
            {
                return aStrMember[51];
            }
        }

        /// <summary>
        /// Position 52, returning SymbolColor[2]. The three symbol color entries must stay
        /// consecutive for 50, 51 and 52 to line up.
        /// </summary>
        public string SymbolColor2
        {
            get
            {
                return aStrMember[52];
            }
        }

        public string FontColor
        {
            get
            {
                return aStrMember[53];
            }
        }

        public string nFontSize
        {
            get
            {
                return aStrMember[54];
            }
        }

        /// <summary>
        /// Position 55. FontColor, nFontSize and strFontName occupy positions 53 to 55.
        /// </summary>
        public string strFontName
        {
            get
            {
                return aStrMember[55];
            }
        }

        /// <summary>
        /// Position 56. This is a color name, yet it sits after the font names rather than among
        /// the colors at 11 to 17, so grouping by meaning does not follow array order.
        /// </summary>
        public string SeedSelectedColor
        {
            get
            {
                return aStrMember[56];
            }
        }

        public string bShowSettleLine
        {
            get
            {
                return aStrMember[57];
            }
        }

        /// <summary>
        /// Position 58, the last entry. A name appended after it would sit at 59, raise MemberCount
        /// to 60, and be reachable through the integer indexer even without a named property.
        /// </summary>
        public string bDisplayMatName
        {
            get
            {
                return aStrMember[58];
            }
        }

        /// <summary>
        /// Positional access with a bounds check. Positions 0 to MemberCount - 1 return the stored
        /// name, and anything else returns an empty string instead of throwing.
        /// </summary>
        public string this[int nIndex]
        {
            get
            {
                // Reads through INSTANCE. The constructor is private and only INSTANCE calls it,
                // so this is the same object and the same array as this instance's own field.
                if (nIndex >= 0 && nIndex < INSTANCE.aStrMember.Length)
                    return INSTANCE.aStrMember[nIndex];

                // Example: 58 returns bDisplayMatName, while 59 and -1 both fall through to here
                // and yield an empty string.
                return string.Empty;
            }
        }

    } // end of class
} // end of namespace
