/*
 * Builds the rows and column headers of seven property tables, three material models and four
 * section models, and turns edited rows back into records for saving. GetData reads material keys
 * through GetGmatData and section keys through GetSproData from the document adapter. Each record
 * is routed by its model or element type to a GetData_* method, which appends one row to the
 * matching list field. GetHeaderList and GetPropColumnNum describe the same tables and must agree
 * in length and order. The GetDefault_* methods give a starting row from freshly initialized
 * records, and the ConvertData_* overloads rebuild a base record plus a parameter record from one
 * row or a list, undoing the read side's flag inversions.
 */
using System;
using System.Collections.Generic;

using DBAdp = GTS2D_adp.DBAdapter;
using GTS2D_adp; // DBAdapter
using gdbAdapter; // Struct

namespace CymeVio
{
    /// <summary>
    /// Keeps one row list per supported model, starting with the MSPRING list. The GetData_*
    /// methods only ever append to these lists, and other code in the assembly reads them directly
    /// as internal fields. The header, default and conversion methods read none of the lists, so
    /// they give the same result before or after GetData.
    /// </summary>
    public class FPropTableData
    {
        // データリスト
        // ※ Wizardでサポートしているモデルのみ追加
        internal List<MSPRING> m_mspringL = new List<MSPRING>();
        /// <summary>
        /// Filled by GetData_LPLANE, one row for each stored material key whose model is LPLANE and
        /// whose parameters read back without failure.
        /// </summary>
        internal List<LPLANE> m_lplaneL = new List<LPLANE>();
        /// <summary>
        /// Filled by GetData_CTGLASS, one row for each readable material key whose model is
        /// CTGLASS.
        /// </summary>
        internal List<CTGLASS> m_ctglassL = new List<CTGLASS>();
        /// <summary>
        /// Both beam lists are fed from SPRO_TYPE_BEAM section records. A record lands in exactly
        /// one of them, chosen by its bNonLinear flag in GetSproData, so a key never shows in both
        /// tables.
        /// </summary>
        internal List<NBEAM> m_nbeamL = new List<NBEAM>();
        /// <summary>
        /// Holds linear beams, the bNonLinear false branch of GetSproData; its rows carry no moment
        /// or EI values.
        /// </summary>
        internal List<LBEAM> m_lbeamL = new List<LBEAM>();
        /// <summary>
        /// Filled by GetData_LSPRING, one row per readable LSPRING section key.
        /// </summary>
        internal List<LSPRING> m_lspringL = new List<LSPRING>();
        /// <summary>
        /// Filled by GetData_GPILE, one row per readable GPILE section key.
        /// </summary>
        internal List<GPILE> m_gpileL = new List<GPILE>();

        /// <summary>
        /// 初期化
        /// </summary>
        public FPropTableData()
        {
            // A new instance holds seven empty tables; rows appear only once GetData runs, so a
            // caller that reads the lists first sees zero rows rather than null.
            m_mspringL.Clear();
            m_lplaneL.Clear();
            m_ctglassL.Clear();
            m_nbeamL.Clear();
            m_lbeamL.Clear();
            m_lspringL.Clear();
            m_gpileL.Clear();
        }

        /// <summary>
        /// プロパティテーブルの列数を取得
        /// </summary>
        /// <param name="type">ページ種類</param>
        /// <returns>プロパティテーブルの列数</returns>
        internal int GetPropColumnNum(PageType type)
        {
            // These counts must equal the lengths of the matching header lists: 45, 13, 51, 22,
            // 14, 11 and 11.
            switch (type)
            {
                // 45 is ID and Name plus 43 MSPRING parameters, the entries built in
                // GetHeader_MSpring; adding a column there means raising this number too.
                case PageType.GMAT_MSPRING: return 45;
                case PageType.GMAT_LPLANE: return 13;
                // 51 is ID and Name plus 49 CTGLASS parameters, the largest of the seven tables.
                case PageType.GMAT_CTGLASS: return 51;
                // NBEAM has 22 columns against LBEAM's 14, the extra 8 being TYPE, IHT, the three
                // EI values and the three moments.
                case PageType.SPRO_NBEAM: return 22;
                case PageType.SPRO_LBEAM: return 14;
                // LSPRING and GPILE both give 11, but each count follows its own header list, so a
                // change to one table must not be copied to the other.
                case PageType.SPRO_LSPRING: return 11;
                case PageType.SPRO_GPILE: return 11;
                // Page types without a table give 0 columns, and GetHeaderList gives null for
                // them.
                default: return 0;
            }
        }

        /// <summary>
        /// プロパティテーブルの各ヘッダーを取得
        /// </summary>
        /// <param name="type">ページ種類</param>
        /// <returns>プロパティテーブルのヘッダー</returns>
        internal List<string> GetHeaderList(PageType type)
        {
            // Each call builds a new list. The unit symbols therefore reflect the unit system in
            // force at the time of the call, and a caller may change the returned list without
            // affecting later calls.
            switch (type)
            {
                // The cases here mirror those in GetPropColumnNum. A page type added to one switch
                // but not the other gives a header list and a column count that disagree.
                case PageType.GMAT_MSPRING: return GetHeader_MSpring();
                case PageType.GMAT_LPLANE: return GetHeader_LPlane();
                case PageType.GMAT_CTGLASS: return GetHeader_CtGlass();
                case PageType.SPRO_NBEAM: return GetHeader_NBeam();
                case PageType.SPRO_LBEAM: return GetHeader_LBeam();
                case PageType.SPRO_LSPRING: return GetHeader_LSpring();
                case PageType.SPRO_GPILE: return GetHeader_GPile();
                // Callers must handle null for page types that have no property table.
                default: return null;
            }
        }

        /// <summary>
        /// 単位付けを行う
        /// </summary>
        /// <param name="unit">単位記号</param>
        /// <returns>(単位)</returns>
        private string UnitForm(string unit)
        {
            // For example a unit of kN/m3 gives "(kN/m3)".
            return "(" + unit + ")";
        }

        /// <summary>
        /// 材料定義モデルヘッダー
        /// </summary>
        /// <returns>ヘッダー</returns>
        private List<string> GetHeader_MSpring()
        {
            // Each header is a symbol and a unit on two lines, the unit taken from the current
            // unit system.
            string hea_DENSITY = "γ" + "\n" + UnitForm(cAdapter.GetUnitSystem(D_UNITSYS._DENSITY));
            // σma', Gma and Kma each ask for the pressure unit separately, so a change of the
            // pressure unit changes all three headers together on the next call.
            string hea_PRESSURE1 = "σma'" + "\n" + UnitForm(cAdapter.GetUnitSystem(D_UNITSYS._PRESSURE));
            string hea_PRESSURE2 = "Gma" + "\n" + UnitForm(cAdapter.GetUnitSystem(D_UNITSYS._PRESSURE));
            string hea_PRESSURE3 = "Kma" + "\n" + UnitForm(cAdapter.GetUnitSystem(D_UNITSYS._PRESSURE));
            // C uses the _ELAST unit kind, the same kind used for AA further down.
            string hea_ELAST = "C" + "\n" + UnitForm(cAdapter.GetUnitSystem(D_UNITSYS._ELAST));
            // The degree header is not wrapped in parentheses, unlike the other unit headers.
            string hea_DEGREE1 = "φf" + "\n" + cAdapter.GetUnitSystem(D_UNITSYS._DEGREE);
            // φp is built like φf, with the degree unit placed bare after the line break.
            string hea_DEGREE2 = "φp" + "\n" + cAdapter.GetUnitSystem(D_UNITSYS._DEGREE);
            string hea_PRESSURE4 = "WKF" + "\n" + UnitForm(cAdapter.GetUnitSystem(D_UNITSYS._PRESSURE));
            // FAABB is shown with the length unit; the text before the line break is the header
            // name and the text after it is the unit.
            string hea_LENGTH1 = "FAABB" + "\n" + UnitForm(cAdapter.GetUnitSystem(D_UNITSYS._LENGTH));
            string hea_ELAST2 = "AA" + "\n" + UnitForm(cAdapter.GetUnitSystem(D_UNITSYS._ELAST));
            string hea_DENSITY2 = "BB" + "\n" + UnitForm(cAdapter.GetUnitSystem(D_UNITSYS._DENSITY));
            // C0VV and G0VV use the stress unit, while their coefficients CYVV, CXVV, GYVV and
            // GXVV use the density unit.
            string hea_STRESS1 = "C0VV" + "\n" + UnitForm(cAdapter.GetUnitSystem(D_UNITSYS._STRESS));
            string hea_DENSITY3 = "CYVV" + "\n" + UnitForm(cAdapter.GetUnitSystem(D_UNITSYS._DENSITY));
            string hea_DENSITY4 = "CXVV" + "\n" + UnitForm(cAdapter.GetUnitSystem(D_UNITSYS._DENSITY));
            string hea_STRESS2 = "G0VV" + "\n" + UnitForm(cAdapter.GetUnitSystem(D_UNITSYS._STRESS));
            string hea_DENSITY5 = "GYVV" + "\n" + UnitForm(cAdapter.GetUnitSystem(D_UNITSYS._DENSITY));
            string hea_DENSITY6 = "GXVV" + "\n" + UnitForm(cAdapter.GetUnitSystem(D_UNITSYS._DENSITY));
            // WIDTH uses the length unit, as in every other table that has a WIDTH column.
            string hea_LENGTH2 = "WIDTH" + "\n" + UnitForm(cAdapter.GetUnitSystem(D_UNITSYS._LENGTH));

            // The header order must match the MSPRING column order.
            return new List<string> {
                "ID",
                "Name",
                hea_DENSITY,	// y
                hea_PRESSURE1,	// qma
                hea_PRESSURE2,	// Gma
                hea_PRESSURE3,	// Kma
                "mg",	        // mg
                "mk",	        // mk
                "ν",	        // v
                "n",	        // n
                hea_ELAST,    	// c
                hea_DEGREE1,	// qf
                "HMAX",	        // HMAX
                hea_DEGREE2,	// qp
                "s1",	        // s1
                "w1",	        // w1
                "p1",	        // p1
                "p2",	        // p2
                "c1",	        // c1
                hea_PRESSURE4,	// WKF
                "IAABB",	    // IAABB
                hea_LENGTH1,	// FAABB
                hea_ELAST2, 	// AA
                hea_DENSITY2,	// BB
                "IVVC",	        // IVVC
                hea_STRESS1,	// C0VV
                hea_DENSITY3,	// CYVV
                hea_DENSITY4,	// CXVV
                "FVVG",	        // FVVG
                hea_STRESS2,	// G0VV
                hea_DENSITY5,	// GYVV
                hea_DENSITY6,	// GXVV
                hea_LENGTH2,	// WIDTH
                "L",	        // L
                "LR",	        // LR
                "Joints",	    // joints----------クエリ抽出で使用
                "IUST",	        // IUST
                "IRYL",	        // IRYL
                "alphae",	    // alphae
                "betae",	    // betae
                "IGKSW",	    // IGKSW
                "ITMP3",	    // ITMP3
                "ITEMRD",	    // ITEMRD
                "STOL",	        // STOL
                "SUS",	        // SUS
            };
        }

        /// <summary>
        /// 板要素モデルヘッダー
        /// </summary>
        /// <returns>ヘッダー</returns>
        private List<string> GetHeader_LPlane()
        {
            // Only E, γ and WIDTH carry units in the LPLANE table; ν and the integer switch
            // columns are plain symbols.
            string hea_ELAST = "E" + "\n" + UnitForm(cAdapter.GetUnitSystem(D_UNITSYS._ELAST));
            string hea_DENSITY = "γ" + "\n" + UnitForm(cAdapter.GetUnitSystem(D_UNITSYS._DENSITY));
            // The WIDTH header text matches the other tables, so a length unit change shows the
            // same way in all of them.
            string hea_LENGTH = "WIDTH" + "\n" + UnitForm(cAdapter.GetUnitSystem(D_UNITSYS._LENGTH));

            // The header order must match the LPLANE column order.
            return new List<string> {
                "ID",
                "Name",
                hea_ELAST,	// E
                "ν",	    // v
                hea_DENSITY,// y
                hea_LENGTH, // WIDTH
                "L",	    // L
                "LR",	    // LR
                "Joints",	// joints----------クエリ抽出で使用
                "IUST",	    // IUST
                "IRYL",	    // IRYL
                "alphae",	// alphae
                "betae",	// betae
            };
        }

        /// <summary>
        /// 弾塑性体モデルヘッダー
        /// </summary>
        /// <returns>ヘッダー</returns>
        private List<string> GetHeader_CtGlass()
        {
            // CTGLASS has five pressure headers, Pa, Gma, KLa, KUa and WKF, each reading the
            // pressure unit on its own.
            string hea_DENSITY = "γ" + "\n" + UnitForm(cAdapter.GetUnitSystem(D_UNITSYS._DENSITY));
            string hea_PRESSURE1 = "Pa" + "\n" + UnitForm(cAdapter.GetUnitSystem(D_UNITSYS._PRESSURE));
            string hea_PRESSURE2 = "Gma" + "\n" + UnitForm(cAdapter.GetUnitSystem(D_UNITSYS._PRESSURE));
            string hea_PRESSURE3 = "KLa" + "\n" + UnitForm(cAdapter.GetUnitSystem(D_UNITSYS._PRESSURE));
            string hea_PRESSURE4 = "KUa" + "\n" + UnitForm(cAdapter.GetUnitSystem(D_UNITSYS._PRESSURE));
            string hea_ELAST = "C" + "\n" + UnitForm(cAdapter.GetUnitSystem(D_UNITSYS._ELAST));
            // As in MSPRING, both friction angle headers show the degree unit bare, without
            // parentheses.
            string hea_DEGREE1 = "φf" + "\n" + cAdapter.GetUnitSystem(D_UNITSYS._DEGREE);
            string hea_DEGREE2 = "φp" + "\n" + cAdapter.GetUnitSystem(D_UNITSYS._DEGREE);
            string hea_PRESSURE5 = "WKF" + "\n" + UnitForm(cAdapter.GetUnitSystem(D_UNITSYS._PRESSURE));
            string hea_LENGTH1 = "FAABB" + "\n" + UnitForm(cAdapter.GetUnitSystem(D_UNITSYS._LENGTH));
            string hea_ELAST2 = "AA" + "\n" + UnitForm(cAdapter.GetUnitSystem(D_UNITSYS._ELAST));
            string hea_DENSITY2 = "BB" + "\n" + UnitForm(cAdapter.GetUnitSystem(D_UNITSYS._DENSITY));
            // FAABB and WIDTH both read the length unit, so they always show the same unit text.
            string hea_LENGTH2 = "WIDTH" + "\n" + UnitForm(cAdapter.GetUnitSystem(D_UNITSYS._LENGTH));

            // The header order must match the CTGLASS column order.
            return new List<string> {
                "ID",
                "Name",
                "ν",	// v
                hea_DENSITY,	// y
                hea_PRESSURE1,	// pa
                hea_PRESSURE2,	// Gma
                hea_PRESSURE3,	// KLa
                hea_PRESSURE4,	// KUa
                "mg",	    // mg
                "nk",	    // nk,
                "n",	    // n
                hea_ELAST,	// c
                hea_DEGREE1,	// qf
                "HMAX",	    // HMAX
                hea_DEGREE2,// qp
                "εdcm",	    // edcm
                "γεdc",	    // yedc
                "γεd",	    // yed
                "rk",	    // rk
                "q1",	    // q1
                "q2",	    // q2
                "q4",	    // q4
                "s1",	    // s1
                "c1",	    // c1
                "qus",	    // qus
                hea_PRESSURE5,	// WKF
                "Kx",	    // Kx
                "Ky",	    // Ky
                "IAABB",	// IAABB
                hea_LENGTH1,	// FAABB
                hea_ELAST2, 	// AA
                hea_DENSITY2,	// BB
                "PRO",	    // PRO
                "PRY",	    // PRY
                hea_LENGTH2, 	// WIDTH
                "L",	    // L
                "LR",	    // LR
                "Joints", 	// joints ----------クエリ抽出で使用
                "IUST",	    // IUST
                "IRYL",	    // IRYL
                "alphae",	// alphae
                "betae",	// betae
                "IDLSW",	// IDLSW
                "ITEMRD",	// ITEMRD
                "STOL",	    // STOL
                "hmaxL",	// hmaxL
                "rkpp",	    // rkpp
                "plk",	    // plk
                "rγ",	    // ry
                "rmtmp",	// rmtmp
                "I865SW",	// I865SW
            };
        }

        /// <summary>
        /// 非線形梁要素モデルヘッダー
        /// </summary>
        /// <returns>ヘッダー</returns>
        private List<string> GetHeader_NBeam()
        {
            // G uses the _ELAST unit, AREA the _AREA unit, and RIN the _STIF unit.
            string hea_ELAST = "G" + "\n" + UnitForm(cAdapter.GetUnitSystem(D_UNITSYS._ELAST));
            string hea_DENSITY = "γ" + "\n" + UnitForm(cAdapter.GetUnitSystem(D_UNITSYS._DENSITY));
            string hea_AREA = "AREA" + "\n" + UnitForm(cAdapter.GetUnitSystem(D_UNITSYS._AREA));
            string hea_STIF = "RIN" + "\n" + UnitForm(cAdapter.GetUnitSystem(D_UNITSYS._STIF));
            // E0I, EI1 and EI2 all take the _ROWEIGHT unit, while RM1, RM2 and RM2N2 below take
            // the moment unit.
            string hea_ROWEIGHT1 = "E0I" + "\n" + UnitForm(cAdapter.GetUnitSystem(D_UNITSYS._ROWEIGHT));
            string hea_ROWEIGHT2 = "EI1" + "\n" + UnitForm(cAdapter.GetUnitSystem(D_UNITSYS._ROWEIGHT));
            string hea_ROWEIGHT3 = "EI2" + "\n" + UnitForm(cAdapter.GetUnitSystem(D_UNITSYS._ROWEIGHT));
            string hea_MOMENT1 = "RM1" + "\n" + UnitForm(cAdapter.GetUnitSystem(D_UNITSYS._MOMENT));
            string hea_MOMENT2 = "RM2" + "\n" + UnitForm(cAdapter.GetUnitSystem(D_UNITSYS._MOMENT));
            string hea_MOMENT3 = "RM2N2" + "\n" + UnitForm(cAdapter.GetUnitSystem(D_UNITSYS._MOMENT));
            // WIDTH sits after L in the NBEAM header order, while LBEAM puts it after IUST, so the
            // two beam tables are not column-compatible past EFA.
            string hea_LENGTH = "WIDTH" + "\n" + UnitForm(cAdapter.GetUnitSystem(D_UNITSYS._LENGTH));

            // The TYPE column header is a localized string, not a fixed symbol.
            string flip_Type = GTS2D_adp.TM._LS("IDS_SWX_FLIP_EI_TYPE"); // 折れ線の入力タイプ

            // The header order must match the NBEAM column order.
            return new List<string> {
                "ID",
                "Name",
                hea_ELAST,      // G
                "ν",            // Poi
                hea_DENSITY,    // Density
                hea_AREA,       // AREA
                hea_STIF,       // RIN
                flip_Type,      // TYPE
                "IHT",          // IHT
                hea_ROWEIGHT1,    // E0I
                hea_ROWEIGHT2,    // EI1
                hea_ROWEIGHT3,    // EI2
                hea_MOMENT1,        // RM1
                hea_MOMENT2,        // RM2
                hea_MOMENT3,    // RM2N2
                "EFA",          // EFA
                "L",            // L
                hea_LENGTH,     // WIDTH
                "IUST",         // IUST
                "IRYL",         // IRYL
                "alpae",        // alpae
                "betae"         // betae
            };
        }

        /// <summary>
        /// 梁要素モデルヘッダー
        /// </summary>
        /// <returns>ヘッダー</returns>
        private List<string> GetHeader_LBeam()
        {
            // These unit headers use the same symbols and unit kinds as NBEAM for G, γ, AREA, RIN
            // and WIDTH.
            string hea_ELAST = "G" + "\n" + UnitForm(cAdapter.GetUnitSystem(D_UNITSYS._ELAST));
            string hea_DENSITY = "γ" + "\n" + UnitForm(cAdapter.GetUnitSystem(D_UNITSYS._DENSITY));
            string hea_AREA = "AREA" + "\n" + UnitForm(cAdapter.GetUnitSystem(D_UNITSYS._AREA));
            string hea_STIF = "RIN" + "\n" + UnitForm(cAdapter.GetUnitSystem(D_UNITSYS._STIF));
            string hea_LENGTH = "WIDTH" + "\n" + UnitForm(cAdapter.GetUnitSystem(D_UNITSYS._LENGTH));

            // LBEAM has no TYPE, IHT, EI or moment columns, which matches the fields GetData_LBEAM
            // and ConvertData_LBEAM handle; this order must still match the LBEAM column order.
            return new List<string> {
                "ID",
                "Name",
                hea_ELAST,  // G
                "ν",        // Poi
                hea_DENSITY,// Density
                hea_AREA,   // AREA
                hea_STIF,   // RIN
                "EFA",      // EFA
                "L",        // L
                "IUST",     // IUST
                hea_LENGTH, // WIDTH
                "IRYL",     // IRYL
                "alpae",    // alpae
                "betae",    // betae
            };
        }

        /// <summary>
        /// バネ要素モデルヘッダー
        /// </summary>
        /// <returns>ヘッダー</returns>
        private List<string> GetHeader_LSpring()
        {
            // Kx and Ky use the _UNITSPRING unit, and Kr uses _CPSPRING, so Kr can show a
            // different unit from the other two.
            string hea_UNITSPRING1 = "Kx" + "\n" + UnitForm(cAdapter.GetUnitSystem(D_UNITSYS._UNITSPRING));
            string hea_UNITSPRING2 = "Ky" + "\n" + UnitForm(cAdapter.GetUnitSystem(D_UNITSYS._UNITSPRING));
            string hea_UNITSPRING3 = "Kr" + "\n" + UnitForm(cAdapter.GetUnitSystem(D_UNITSYS._CPSPRING));

            // The last three columns, IUSTX, IUSTY and IUSTR, pair with Kx, Ky and Kr in the same
            // order; the order must match the LSPRING column order.
            return new List<string> {
                "ID",
                "Name",
                hea_UNITSPRING1, // Kx
                hea_UNITSPRING2, // Ky
                hea_UNITSPRING3, // Kr
                "IRYL",         // IRYL
                "alphae",       // alphae
                "betae",        // betae
                "IUSTX",        // IUSTX
                "IUSTY",        // IUSTY
                "IUSTR"         // IUSTR
            };
        }

        /// <summary>
        /// 群杭要素モデルヘッダー
        /// </summary>
        /// <returns>ヘッダー</returns>
        private List<string> GetHeader_GPile()
        {
            // Only PILEDM and EFRHO carry units; SPACING, PFACT and KILL are shown as bare names.
            string hea_LENGTH = "PILEDM" + "\n" + UnitForm(cAdapter.GetUnitSystem(D_UNITSYS._LENGTH));
            string hea_DENSITY = "EFRHO" + "\n" + UnitForm(cAdapter.GetUnitSystem(D_UNITSYS._DENSITY));

            // The header text SPACING belongs to the row field SPACNG. The names differ, so search
            // for both when changing this column; the order must match the GPILE column order.
            return new List<string> {
                "ID",
                "Name",
                hea_LENGTH,     // PILEDM
                "SPACING",      // SPACING
                "PFACT",        // PFACT
                "IUST",         // IUST
                "IRYL",         // IRYL
                "alpae",        // alpae
                "betae",        // betae
                hea_DENSITY,    // EFRHO
                "KILL",         // KILL
            };
        }

        /// <summary>
        /// MSPRINGのデフォルト値を取得
        /// </summary>
        /// <returns>表示内容</returns>
        internal MSPRING GetDefault_MSPRING()
        {
            // Defaults come from the initial values of freshly initialized records, so a new row
            // starts with no ID and the stored initial name.
            T_GMAT_BASE_CS baseData = new T_GMAT_BASE_CS();
            // Initialize runs before any field is read, so every default value is whatever
            // Initialize sets on the two records.
            baseData.Initialize();

            T_GMAT_MODEL_FLIP_MSPRING_CS mspringData = new T_GMAT_MODEL_FLIP_MSPRING_CS();
            // The model record is separate from the base record; only the name comes from the base
            // record.
            mspringData.Initialize();

            // The mapping is the same as in GetData_MSPRING, including the inverted joints and
            // IGKSW columns, but with no ID. A default row and a stored row with equal parameters
            // therefore show identical values.
            return new MSPRING
            {
                Name = baseData.strName,
                y = mspringData.dRho,
                qma = mspringData.dSigm0,
                Gma = mspringData.dGma,
                Kma = mspringData.dKma,
                mg = mspringData.dmG,
                mk = mspringData.dMk,
                v = mspringData.dPoi,
                n = mspringData.dN,
                c = mspringData.dCoh,
                qf = mspringData.dPhif,
                HMAX = mspringData.dAttenuation,
                qp = mspringData.dPhip,
                s1 = mspringData.dS1,
                w1 = mspringData.dW1,
                p1 = mspringData.dP1,
                p2 = mspringData.dP2,
                c1 = mspringData.dC1,
                WKF = mspringData.dKf,
                IAABB = mspringData.bYmin ? 1 : 0,
                FAABB = mspringData.dFAABB,
                AA = mspringData.dAA,
                BB = mspringData.dBB,
                IVVC = mspringData.bIVVC ? 1 : 0,
                C0VV = mspringData.dC00,
                CYVV = mspringData.dCz,
                CXVV = mspringData.dCx,
                FVVG = mspringData.bFVVG ? 1 : 0,
                G0VV = mspringData.dG00,
                GYVV = mspringData.dGz,
                GXVV = mspringData.dGx,
                WIDTH = mspringData.dWidth,
                L = mspringData.nGauss,
                LR = mspringData.nSRI,
                joints = mspringData.bAdjJoint ? 0 : 1,
                IUST = mspringData.nRefDisp,
                IRYL = mspringData.nDamping,
                alpae = mspringData.dA,
                betae = mspringData.dB,
                IGKSW = mspringData.bInitShear ? 0 : 1,
                ITMP3 = mspringData.nTmpMethod,
                ITEMRD = mspringData.nIterationCalc,
                STOL = mspringData.dTolerance,
                SUS = mspringData.dSus,
            };
        }

        /// <summary>
        /// LPLANEのデフォルト値を取得
        /// </summary>
        /// <returns>表示内容</returns>
        internal LPLANE GetDefault_LPLANE()
        {
            T_GMAT_BASE_CS baseData = new T_GMAT_BASE_CS();
            // The base record supplies only the initial name for the default LPLANE row.
            baseData.Initialize();

            T_GMAT_MODEL_FLIP_LPLANE_CS lplaneData = new T_GMAT_MODEL_FLIP_LPLANE_CS();
            lplaneData.Initialize();

            // Same field mapping as GetData_LPLANE, with joints inverted from bAdjJoint and ID
            // left unset.
            return new LPLANE
            {
                Name = baseData.strName,
                E = lplaneData.dElasticF,
                v = lplaneData.dPoi,
                y = lplaneData.dRho,
                width = lplaneData.dWidth,
                L = lplaneData.nGauss,
                LR = lplaneData.nSRI,
                joints = lplaneData.bAdjJoint ? 0 : 1,
                IUST = lplaneData.nRefDisp,
                IRYL = lplaneData.nDamping,
                alpae = lplaneData.dA,
                betae = lplaneData.dB,
            };
        }

        /// <summary>
        /// CTGLASSのデフォルト値を取得
        /// </summary>
        /// <returns>表示内容</returns>
        internal CTGLASS GetDefault_CTGLASS()
        {
            T_GMAT_BASE_CS baseData = new T_GMAT_BASE_CS();
            // As with the other material defaults, the name comes from a freshly initialized base
            // record.
            baseData.Initialize();

            T_GMAT_MODEL_FLIP_CTGLASS_CS ctglassData = new T_GMAT_MODEL_FLIP_CTGLASS_CS();
            ctglassData.Initialize();

            // Mirrors GetData_CTGLASS field for field, with IAABB taken from bYmin, joints and
            // IDLSW inverted from their flags, and no ID.
            return new CTGLASS
            {
                Name = baseData.strName,
                v = ctglassData.dPoi,
                y = ctglassData.dRho,
                pa = ctglassData.dPa,
                Gma = ctglassData.dGma,
                KLa = ctglassData.dKLa,
                KUa = ctglassData.dKUa,
                mg = ctglassData.dmG,
                nk = ctglassData.dnK,
                n = ctglassData.dN,
                c = ctglassData.dCoh,
                qf = ctglassData.dPhif,
                HMAX = ctglassData.dAttenuation,
                qp = ctglassData.dPhip,
                edcm = ctglassData.dEdcm,
                yedc = ctglassData.dYedc,
                yed = ctglassData.dYed,
                rk = ctglassData.dRk,
                q1 = ctglassData.dQ1,
                q2 = ctglassData.dQ2,
                q4 = ctglassData.dQ4,
                s1 = ctglassData.dS1,
                c1 = ctglassData.dC1,
                qus = ctglassData.dQus,
                IAABB = ctglassData.bYmin ? 1 : 0,
                FAABB = ctglassData.dFAABB,
                AA = ctglassData.dAA,
                BB = ctglassData.dBB,
                PRO = ctglassData.dPRO,
                PRY = ctglassData.dPRY,
                WIDTH = ctglassData.dWidth,
                L = ctglassData.nGauss,
                LR = ctglassData.nSRI,
                joints = ctglassData.bAdjJoint ? 0 : 1,
                IUST = ctglassData.nRefDisp,
                IRYL = ctglassData.nDamping,
                alphae = ctglassData.dA,
                betae = ctglassData.dB,
                IDLSW = ctglassData.bEtcParam ? 0 : 1,
                ITEMRD = ctglassData.nIterationCalc,
                STOL = ctglassData.dTolerance,
                hmaxL = ctglassData.dHmaxL,
                rkpp = ctglassData.dRk2,
                plk = ctglassData.dLk,
                ry = ctglassData.dRy,
                rmtmp = ctglassData.dRrmtmp,
                I865SW = ctglassData.nI865SW,
                WKF = ctglassData.dKf,
                Kx = ctglassData.dKx,
                Ky = ctglassData.dKy
            };
        }

        /// <summary>
        /// NBEAMのデフォルト値を取得
        /// </summary>
        /// <returns>表示内容</returns>
        internal NBEAM GetDefault_NBEAM()
        {
            // 共通
            T_SPRO_D_CS baseData= new T_SPRO_D_CS();
            // The section defaults use the same section properties as a stored beam: area, Iy and
            // effective shear area.
            baseData.Initialize();

            // 非線形パラメータ
            T_SPRO_FLIP_BEAM_CS beamData = new T_SPRO_FLIP_BEAM_CS();
            // The section values come from a fresh T_SPRO_D_CS and the nonlinear values from a
            // fresh beam record. The moments are then derived from the initial nMPCurve in the
            // same way GetData_NBEAM derives them for stored rows.
            beamData.Initialize();

            // RM1 depends on nMPCurve. TRILINEAR gives dZy times dMPStressP, for example 0.002 ×
            // 300000 = 600; USRSETTING gives dMyP; any other curve gives 0. RM2 and RM2N2 take
            // dMpP and dMpM for FORMULA1 or USRSETTING, and otherwise dZp times the positive or
            // negative stress. IHT is 2 for ELASTIC_PLASTIC or FORMULA1, and 3 for any other
            // curve.
            return new NBEAM
            {
                Name = baseData.strName,
                G = beamData.dShearE,
                v = beamData.dPoi,
                y = beamData.dDensity,
                AREA = baseData.Sect.Prop1.dArea,
                RIN = baseData.Sect.Prop1.dIy,
                TYPE = beamData.bUseEI ? 1 : 0,
                EI0 = beamData.dE0I,
                EI1 = beamData.dE1I,
                EI2 = beamData.dE2I,
                RM1 = (beamData.nMPCurve == (uint)D_MP_CURVE.TRILINEAR) 
                    ? baseData.Sect.Prop1.dZy * beamData.dMPStressP : ((beamData.nMPCurve == (uint)D_MP_CURVE.USRSETTING)
                    ? beamData.dMyP : 0),
                RM2 = (beamData.nMPCurve == (uint)D_MP_CURVE.FORMULA1 ||
                        beamData.nMPCurve == (uint)D_MP_CURVE.USRSETTING) 
                    ? beamData.dMpP : baseData.Sect.Prop1.dZp * beamData.dMPStressP,
                RM2N2 = (beamData.nMPCurve == (uint)D_MP_CURVE.FORMULA1 ||
                        beamData.nMPCurve == (uint)D_MP_CURVE.USRSETTING)
                    ? beamData.dMpM : baseData.Sect.Prop1.dZp * beamData.dMPStressM,
                EFA = baseData.Sect.Prop1.dEf,
                L = beamData.nGauss,
                WIDTH = beamData.dWidth,
                IUST = beamData.nRefDisp,
                IRYL = beamData.nReyleigh,
                alpae = beamData.dA,
                betae = beamData.dB,
                IHT = (beamData.nMPCurve == (uint)D_MP_CURVE.ELASTIC_PLASTIC ||
                        beamData.nMPCurve == (uint)D_MP_CURVE.FORMULA1) ? 2 : 3,
            };
        }

        /// <summary>
        /// LBEAMのデフォルト値を取得
        /// </summary>
        /// <returns>表示内容</returns>
        internal LBEAM GetDefault_LBEAM()
        {
            // 共通
            T_SPRO_D_CS baseData = new T_SPRO_D_CS();
            // The section record supplies the name and the AREA, RIN and EFA section properties.
            baseData.Initialize();

            // 非線形パラメータ
            T_SPRO_FLIP_BEAM_CS beamData = new T_SPRO_FLIP_BEAM_CS();
            // Only the linear subset of the beam record is read below, so its initial bNonLinear
            // and nMPCurve do not affect the default row.
            beamData.Initialize();

            // Same mapping as GetData_LBEAM without ID; IUST is placed before WIDTH, as in the
            // LBEAM header.
            return new LBEAM
            {
                Name = baseData.strName,
                G = beamData.dShearE,
                v = beamData.dPoi,
                y = beamData.dDensity,
                AREA = baseData.Sect.Prop1.dArea,
                RIN = baseData.Sect.Prop1.dIy,
                EFA = baseData.Sect.Prop1.dEf,
                L = beamData.nGauss,
                IUST = beamData.nRefDisp,
                WIDTH = beamData.dWidth,
                IRYL = beamData.nReyleigh,
                alpae = beamData.dA,
                betae = beamData.dB,
            };
        }

        /// <summary>
        /// LSPRINGのデフォルト値を取得
        /// </summary>
        /// <returns>表示内容</returns>
        internal LSPRING GetDefault_LSPRING()
        {
            // 共通
            T_SPRO_D_CS baseData = new T_SPRO_D_CS();
            // For springs, the section record supplies only the name.
            baseData.Initialize();

            // 非線形パラメータ
            T_SPRO_FLIP_LSPRING_CS springData = new T_SPRO_FLIP_LSPRING_CS();
            // All stiffness, damping and reference values come from this record.
            springData.Initialize();

            // Ky is read from dZ and IUSTY from dRefZ, the same pairing that GetData_LSPRING and
            // ConvertData_LSPRING use, so the table's Y columns map to the Z fields throughout.
            return new LSPRING
            {
                Name = baseData.strName,
                Kx = springData.dX,
                Ky = springData.dZ,
                Kr = springData.dRY,
                IRYL = springData.nReyleigh,
                alpae = springData.dA,
                betae = springData.dB,
                IUSTX = springData.dRefX,
                IUSTY = springData.dRefZ,
                IUSTR = springData.dRefRY,
            };
        }

        /// <summary>
        /// GPILEのデフォルト値を取得
        /// </summary>
        /// <returns>表示内容</returns>
        internal GPILE GetDefault_GPILE()
        {
            // 共通
            T_SPRO_D_CS baseData = new T_SPRO_D_CS();
            // For group piles, the section record supplies only the name.
            baseData.Initialize();

            // 非線形パラメータ
            T_SPRO_FLIP_GPILE_CS gpileData = new T_SPRO_FLIP_GPILE_CS();
            // Diameter, spacing, spring factor, damping, fluid density and KILL all come from this
            // record.
            gpileData.Initialize();

            // Same mapping as GetData_GPILE without ID; SPACNG holds the column headed SPACING.
            return new GPILE
            {
                Name = baseData.strName,
                PILEDM = gpileData.dPileDiameter,
                SPACNG = gpileData.dInterval,
                PFACT = gpileData.dSpringFactor,
                IUST = gpileData.nRefDisp,
                IRYL = gpileData.nReyleigh,
                alpae = gpileData.dA,
                betae = gpileData.dB,
                EFRHO = gpileData.dFluidDensity,
                KILL = gpileData.nKill,
            };
        }

        /// <summary>
        /// プロパティテーブル内容
        /// </summary>
        internal void GetData()
        {
            // Results are appended, never cleared, so calling GetData twice on the same instance
            // duplicates every row.
            GetGmatData();
            // Each read gets the document on its own. If GetGmatData returns early because there
            // are no material keys, the section tables are still read.
            GetSproData();
        }

        /// <summary>
        /// プロパティテーブル内容(材料定義)
        /// </summary>
        private void GetGmatData()
        {
            // The document is asked for on each read rather than kept in a field, so GetData works
            // against whatever GetDocPoint returns at that moment.
            DBAdp doc = DBAdp.GetDocPoint();

            // 材料定義のKey
            uint[] gmatKey;
            uint[] idealKey;
            // A return value of 0 is taken to mean no keys, and the material lists are left as
            // they are; only gmatKey is walked, idealKey is read but not used here.
            if (doc.attrAdapter.GetGmatKeyList(out gmatKey, out idealKey) == 0) return;

            // One base record is reused for every key and overwritten by each GetGmatBase call, so
            // it must not be kept after the loop step.
            T_GMAT_BASE_CS baseData = new T_GMAT_BASE_CS();

            // Keys are handled in the order GetGmatKeyList returns them, and rows are appended in
            // that order, so the row order of each table follows key order.
            foreach (uint key in gmatKey)
            {
                // 材料定義の取得
                if (!doc.attrAdapter.GetGmatBase(key, baseData))
                {
                    // A key whose base record fails to read is skipped with no row and no error
                    // for the caller; the remaining keys are still processed.
                    continue;
                }

                // Models not listed here are dropped, so only the models the wizard supports reach
                // the lists.
                switch ((D_GMAT_MODEL)baseData.nModel)
                {
                    // nModel is cast straight to D_GMAT_MODEL. A value outside the three cases
                    // here matches nothing, and the key gives no row.
                    case D_GMAT_MODEL.GMAT_MODEL_MSPRING:
                        // MSPRINGのパラメータの取得
                        T_GMAT_MODEL_FLIP_MSPRING_CS FlipMSpring = new T_GMAT_MODEL_FLIP_MSPRING_CS();
                        // If the model parameters fail to read, continue skips the whole key and
                        // no row is added.
                        if (!doc.attrAdapter.GetGmatFlipMSpring(key, baseData, FlipMSpring))
                        {
                            continue;
                        }

                        // The shared baseData is passed in, and GetData_MSPRING takes the name
                        // from it into a new row before the next key overwrites the record.
                        GetData_MSPRING(key, baseData, FlipMSpring);
                        break;

                    case D_GMAT_MODEL.GMAT_MODEL_LPLANE:
                        // LPLANEのパラメータの取得
                        T_GMAT_MODEL_FLIP_LPLANE_CS FlipLPlane = new T_GMAT_MODEL_FLIP_LPLANE_CS();
                        if (!doc.attrAdapter.GetGmatFlipLPlane(key, baseData, FlipLPlane))
                        {
                            continue;
                        }
                        // Reached only after both the base and the LPLANE reads succeed for this
                        // key.
                        GetData_LPLANE(key, baseData, FlipLPlane);
                        break;
                    case D_GMAT_MODEL.GMAT_MODEL_CTGLASS:
                        // CTGLASSのパラメータの取得
                        T_GMAT_MODEL_FLIP_CTGLASS_CS ctglassData = new T_GMAT_MODEL_FLIP_CTGLASS_CS();
                        // Same skip-on-failure rule as the other two cases, written on one line;
                        // the continue moves to the next key of the foreach, not out of the
                        // switch.
                        if (!doc.attrAdapter.GetGmatFlipCtGlass(key, baseData, ctglassData)) continue;

                        // Reached only when both reads succeed, so a CTGLASS row never holds a
                        // partly read record.
                        GetData_CTGLASS(key, baseData, ctglassData);
                        break;
                }
            }
        }

        /// <summary>
        /// MSPRINGのプロパティテーブルの値を取得
        /// </summary>
        /// <param name="key">Key</param>
        /// <param name="baseData">基本データ</param>
        ///<param name="mspringData">MSPRINGのパラメータ</param>
        private void GetData_MSPRING(uint key, T_GMAT_BASE_CS baseData, T_GMAT_MODEL_FLIP_MSPRING_CS mspringData)
        {
            // ID is the document key, which ties a row to its stored material. joints and IGKSW
            // are shown inverted from their flags: bAdjJoint true shows 0, and bInitShear false
            // shows 1.
            MSPRING data = new MSPRING
            {
                ID = key,
                Name = baseData.strName,
                y = mspringData.dRho,
                qma = mspringData.dSigm0,
                Gma = mspringData.dGma,
                Kma = mspringData.dKma,
                mg = mspringData.dmG,
                mk = mspringData.dMk,
                v = mspringData.dPoi,
                n = mspringData.dN,
                c = mspringData.dCoh,
                qf = mspringData.dPhif,
                HMAX = mspringData.dAttenuation,
                qp = mspringData.dPhip,
                s1 = mspringData.dS1,
                w1 = mspringData.dW1,
                p1 = mspringData.dP1,
                p2 = mspringData.dP2,
                c1 = mspringData.dC1,
                WKF = mspringData.dKf,
                IAABB = mspringData.bYmin ? 1 : 0,
                FAABB = mspringData.dFAABB,
                AA = mspringData.dAA,
                BB = mspringData.dBB,
                IVVC = mspringData.bIVVC ? 1 : 0,
                C0VV = mspringData.dC00,
                CYVV = mspringData.dCz,
                CXVV = mspringData.dCx,
                FVVG = mspringData.bFVVG ? 1 : 0,
                G0VV = mspringData.dG00,
                GYVV = mspringData.dGz,
                GXVV = mspringData.dGx,
                WIDTH = mspringData.dWidth,
                L = mspringData.nGauss,
                LR = mspringData.nSRI,
                joints = mspringData.bAdjJoint ? 0 : 1, // 逆転(inputTableの列では逆の値を表示させる)
                IUST = mspringData.nRefDisp,
                IRYL = mspringData.nDamping,
                alpae = mspringData.dA,
                betae = mspringData.dB,
                IGKSW = mspringData.bInitShear ? 0 : 1, // 逆転
                ITMP3 = mspringData.nTmpMethod,
                ITEMRD = mspringData.nIterationCalc,
                STOL = mspringData.dTolerance,
                SUS = mspringData.dSus,
            };
            // Appended, not inserted, so rows keep the key order GetGmatData walks.
            m_mspringL.Add(data);
        }

        /// <summary>
        /// LPLANEのプロパティテーブルの値を取得
        /// </summary>
        /// <param name="key">Key</param>
        /// <param name="baseData">基本データ</param>
        ///<param name="lplaneData">LPLANEのパラメータ</param>
        private void GetData_LPLANE(uint key, T_GMAT_BASE_CS baseData, T_GMAT_MODEL_FLIP_LPLANE_CS lplaneData)
        {
            // ID is the document key. width takes dWidth, and joints shows 0 when bAdjJoint is
            // true and 1 when it is false.
            LPLANE data = new LPLANE
            {
                ID = key,
                Name = baseData.strName,
                E = lplaneData.dElasticF,
                v = lplaneData.dPoi,
                y = lplaneData.dRho,
                width = lplaneData.dWidth,
                L = lplaneData.nGauss,
                LR = lplaneData.nSRI,
                joints = lplaneData.bAdjJoint ? 0 : 1, // 逆転(inputTableの列では逆の値を表示させる)
                IUST = lplaneData.nRefDisp,
                IRYL = lplaneData.nDamping,
                alpae = lplaneData.dA,
                betae = lplaneData.dB,
            };
            // Appended in key order like the other material lists.
            m_lplaneL.Add(data);
        }

        /// <summary>
        /// CTGLASSのプロパティテーブルの値を取得
        /// </summary>
        /// <param name="key">Key</param>
        /// <param name="baseData">基本データ</param>
        ///<param name="ctglassData">CTGLASSのパラメータ</param>
        private void GetData_CTGLASS(uint key, T_GMAT_BASE_CS baseData, T_GMAT_MODEL_FLIP_CTGLASS_CS ctglassData)
        {

            // bYmin becomes IAABB 1 when true and 0 when false, while IDLSW is inverted, so
            // bEtcParam true shows 0. Kx and Ky come last in the initializer but sit after WKF in
            // the header order, which is fine because an initializer assigns by name.
            CTGLASS data = new CTGLASS
            {
                ID = key,
                Name = baseData.strName,
                v = ctglassData.dPoi,
                y = ctglassData.dRho,
                pa = ctglassData.dPa,
                Gma = ctglassData.dGma,
                KLa = ctglassData.dKLa,
                KUa = ctglassData.dKUa,
                mg = ctglassData.dmG,
                nk = ctglassData.dnK,
                n = ctglassData.dN,
                c = ctglassData.dCoh,
                qf = ctglassData.dPhif,
                HMAX = ctglassData.dAttenuation,
                qp = ctglassData.dPhip,
                edcm = ctglassData.dEdcm,
                yedc = ctglassData.dYedc,
                yed = ctglassData.dYed,
                rk = ctglassData.dRk,
                q1 = ctglassData.dQ1,
                q2 = ctglassData.dQ2,
                q4 = ctglassData.dQ4,
                s1 = ctglassData.dS1,
                c1 = ctglassData.dC1,
                qus = ctglassData.dQus,
                IAABB = ctglassData.bYmin ? 1 : 0,
                FAABB = ctglassData.dFAABB,
                AA = ctglassData.dAA,
                BB = ctglassData.dBB,
                PRO = ctglassData.dPRO,
                PRY = ctglassData.dPRY,
                WIDTH = ctglassData.dWidth,
                L = ctglassData.nGauss,
                LR = ctglassData.nSRI,
                joints = ctglassData.bAdjJoint ? 0 : 1, // 逆転(inputTableの列では逆の値を表示させる)
                IUST = ctglassData.nRefDisp,
                IRYL = ctglassData.nDamping,
                alphae = ctglassData.dA,
                betae = ctglassData.dB,
                IDLSW = ctglassData.bEtcParam ? 0 : 1,  // 逆転
                ITEMRD = ctglassData.nIterationCalc,
                STOL = ctglassData.dTolerance,
                hmaxL = ctglassData.dHmaxL,
                rkpp = ctglassData.dRk2,
                plk = ctglassData.dLk,
                ry = ctglassData.dRy,
                rmtmp = ctglassData.dRrmtmp,
                I865SW = ctglassData.nI865SW,
                WKF = ctglassData.dKf,
                Kx = ctglassData.dKx,
                Ky = ctglassData.dKy
            };

            // Appended in key order; only rows whose base and CTGLASS reads both succeeded reach
            // this line.
            m_ctglassL.Add(data);
        }

        /// <summary>
        /// プロパティテーブル内容(断面性能)
        /// </summary>
        private void GetSproData()
        {
            // Same document lookup as GetGmatData, done again for the section read.
            DBAdp doc = DBAdp.GetDocPoint();

            // 断面性能のKey
            uint[] sproKey;
            uint[] rigKey;
            // A return value of 0 ends the read with no section rows added; only sproKey is
            // walked, rigKey is read but not used here.
            if (doc.attrAdapter.GetSproKeyList(out sproKey, out rigKey) == 0) return;

            // One base record is reused for every key and overwritten by each GetSpro call.
            T_SPRO_D_CS baseData = new T_SPRO_D_CS();

            // Section keys are walked in the returned order, so the four section tables keep that
            // order among their own rows.
            foreach (uint key in sproKey)
            {
                // 断面性能
                if (!doc.attrAdapter.GetSpro(key, baseData))
                {
                    // A section key whose common record fails to read is skipped with no row
                    // added.
                    continue;
                }

                // Section types without a case here are left out of the tables.
                switch ((D_SPRO_TYPE)baseData.nElemType)
                {
                    // BEAM sections need a second read, because only the beam parameter record
                    // says whether the beam is nonlinear.
                    case D_SPRO_TYPE.SPRO_TYPE_BEAM:
                        // NBEAMかLBEAMか
                        T_SPRO_FLIP_BEAM_CS FlipBeam = new T_SPRO_FLIP_BEAM_CS();
                        // A failed beam read skips the key before either beam list is touched.
                        if (!doc.attrAdapter.GetSproFlipBeam(key, FlipBeam))
                        {
                            continue;
                        }

                        // One beam record feeds either table: bNonLinear picks NBEAM or LBEAM, and
                        // the GetData_NBEAM and GetData_LBEAM preconditions rely on this branch.
                        if(FlipBeam.bNonLinear)
                        {
                            // Nonlinear beams go to the NBEAM table, where the moments are derived
                            // from nMPCurve.
                            GetData_NBEAM(key, baseData, FlipBeam);
                        }
                        else
                        {
                            // Linear beams go to the LBEAM table, which reads only the linear
                            // subset of the same record.
                            GetData_LBEAM(key, baseData, FlipBeam);
                        }
                        break;

                    // The section parameter reads take only the key; unlike the material reads,
                    // they are not given baseData.
                    case D_SPRO_TYPE.SPRO_TYPE_LSPRING:
                        // LSPRINGのパラメータの取得
                        T_SPRO_FLIP_LSPRING_CS flipLSspring = new T_SPRO_FLIP_LSPRING_CS();
                        if (!doc.attrAdapter.GetSproFlipLSpring(key, flipLSspring))
                        {
                            continue;
                        }
                        // A row is added only when both the common record and the spring record
                        // were read.
                        GetData_LSPRING(key, baseData, flipLSspring);
                        break;

                    case D_SPRO_TYPE.SPRO_TYPE_GPILE:
                        // GPILEのパラメータの取得
                        T_SPRO_FLIP_GPILE_CS flipGPile = new T_SPRO_FLIP_GPILE_CS();
                        // A failed pile read skips the key, so GPILE rows always come from fully
                        // read records.
                        if (!doc.attrAdapter.GetSproFlipGPile(key, flipGPile))
                        {
                            continue;
                        }
                        // baseData supplies only the name for the GPILE row.
                        GetData_GPILE(key, baseData, flipGPile);
                        break;
                }
            }
        }

        /// <summary>
        /// NBEAMのプロパティテーブルの値を取得
        /// </summary>
        /// <param name="key">Key</param>
        /// <param name="baseData">基本データ</param>
        ///<param name="nbeamData">NBEAMのパラメータ</param>
        private void GetData_NBEAM(uint key, T_SPRO_D_CS baseData, T_SPRO_FLIP_BEAM_CS nbeamData)
        {
            // 前提条件
            // 　→　GetSproData前にnbeamData.bNonLinear=true となっている

            NBEAM data = new NBEAM
            {
                ID = key,
                Name = baseData.strName,
                G = nbeamData.dShearE,
                v = nbeamData.dPoi,
                y = nbeamData.dDensity,
                AREA = baseData.Sect.Prop1.dArea,
                RIN = baseData.Sect.Prop1.dIy,
                TYPE = nbeamData.bUseEI ? 1 : 0,
                EI0 = nbeamData.dE0I,
                EI1 = nbeamData.dE1I,
                EI2 = nbeamData.dE2I,
                RM1 = (nbeamData.nMPCurve == (uint)D_MP_CURVE.TRILINEAR) 
                    ? baseData.Sect.Prop1.dZy * nbeamData.dMPStressP : ((nbeamData.nMPCurve == (uint)D_MP_CURVE.USRSETTING) 
                    ? nbeamData.dMyP : 0),
                RM2 = (nbeamData.nMPCurve == (uint)D_MP_CURVE.FORMULA1 ||
                        nbeamData.nMPCurve == (uint)D_MP_CURVE.USRSETTING)
                    ? nbeamData.dMpP : baseData.Sect.Prop1.dZp * nbeamData.dMPStressP,
                RM2N2 = (nbeamData.nMPCurve == (uint)D_MP_CURVE.FORMULA1 ||
                        nbeamData.nMPCurve == (uint)D_MP_CURVE.USRSETTING)
                    ? nbeamData.dMpM : baseData.Sect.Prop1.dZp * nbeamData.dMPStressM,
                EFA = baseData.Sect.Prop1.dEf,
                L = nbeamData.nGauss,
                WIDTH = nbeamData.dWidth,
                IUST = nbeamData.nRefDisp,
                IRYL = nbeamData.nReyleigh,
                alpae = nbeamData.dA,
                betae = nbeamData.dB,
                IHT = (nbeamData.nMPCurve == (uint)D_MP_CURVE.ELASTIC_PLASTIC ||
                            nbeamData.nMPCurve == (uint)D_MP_CURVE.FORMULA1) ? 2 : 3, // ※1,3はいずれも端部2種類なので判定に使わない
            };
            // The derivations match GetDefault_NBEAM. For a TRILINEAR record the moment columns
            // show computed values, dZy or dZp times the stress, rather than the stored dMyP, dMpP
            // and dMpM.
            m_nbeamL.Add(data);
        }

        /// <summary>
        /// LBEAMのプロパティテーブルの値を取得
        /// </summary>
        /// <param name="key">Key</param>
        /// <param name="baseData">基本データ</param>
        ///<param name="lbeamData">LBEAMのパラメータ</param>
        private void GetData_LBEAM(uint key, T_SPRO_D_CS baseData, T_SPRO_FLIP_BEAM_CS lbeamData)
        {
            // 前提条件
            // 　→　GetSproData前にnbeamData.bNonLinear=false となっている

            LBEAM data = new LBEAM
            {
                ID = key,
                Name = baseData.strName,
                G = lbeamData.dShearE,
                v = lbeamData.dPoi,
                y = lbeamData.dDensity,
                AREA = baseData.Sect.Prop1.dArea,
                RIN = baseData.Sect.Prop1.dIy,
                EFA = baseData.Sect.Prop1.dEf,
                L = lbeamData.nGauss,
                IUST = lbeamData.nRefDisp,
                WIDTH = lbeamData.dWidth,
                IRYL = lbeamData.nReyleigh,
                alpae = lbeamData.dA,
                betae = lbeamData.dB,
            };
            // Appended in key order; a beam key that produced an NBEAM row never reaches this
            // list.
            m_lbeamL.Add(data);
        }

        /// <summary>
        /// LSPRINGのプロパティテーブルの値を取得
        /// </summary>
        /// <param name="key">Key</param>
        /// <param name="baseData">基本データ</param>
        ///<param name="lspringData">LSPRINGのパラメータ</param>
        private void GetData_LSPRING(uint key, T_SPRO_D_CS baseData, T_SPRO_FLIP_LSPRING_CS lspringData)
        {
            LSPRING data = new LSPRING
            {
                ID = key,
                Name = baseData.strName,
                Kx = lspringData.dX,
                Ky = lspringData.dZ,
                Kr = lspringData.dRY,
                IRYL = lspringData.nReyleigh,
                alpae = lspringData.dA,
                betae = lspringData.dB,
                IUSTX = lspringData.dRefX,
                IUSTY = lspringData.dRefZ,
                IUSTR = lspringData.dRefRY,
            };
            // Appended in section key order.
            m_lspringL.Add(data);
        }

        /// <summary>
        /// GPILEのプロパティテーブルの値を取得
        /// </summary>
        /// <param name="key">Key</param>
        /// <param name="baseData">基本データ</param>
        ///<param name="gpileData">GPILEのパラメータ</param>
        private void GetData_GPILE(uint key, T_SPRO_D_CS baseData, T_SPRO_FLIP_GPILE_CS gpileData)
        {
            GPILE data = new GPILE
            {
                ID = key,
                Name = baseData.strName,
                PILEDM = gpileData.dPileDiameter,
                SPACNG = gpileData.dInterval,
                PFACT = gpileData.dSpringFactor,
                IUST = gpileData.nRefDisp,
                IRYL = gpileData.nReyleigh,
                alpae = gpileData.dA,
                betae = gpileData.dB,
                EFRHO = gpileData.dFluidDensity,
                KILL = gpileData.nKill,
            };
            // Appended in section key order.
            m_gpileL.Add(data);
        }

        /// <summary>
        /// データをWCF経由で保存できるよう、型を変換する(単独)
        /// </summary>
        /// <param name="data">MSPRING(次ページ以降の構造体)</param>
        /// <param name="gmat">T_GMAT_BASE_CS(WCF)</param>
        /// <param name="mspring">T_GMAT_MODEL_FLIP_MSPRING_CS(WCF)</param>
        internal void ConvertData_MSPRING(MSPRING data, ref T_GMAT_BASE_CS gmat, ref T_GMAT_MODEL_FLIP_MSPRING_CS mspring)
        {
            // Initialize runs first so fields the table has no column for get their initial values
            // rather than values left in the caller's struct.
            gmat.Initialize();
            // Only the name and model type are set on the base record. The row's ID is not
            // written, so which key the record is saved under is left to the caller.
            gmat.strName = data.Name;
            // Setting nModel to MSPRING is what makes GetGmatData route the record back to
            // GetData_MSPRING on the next read.
            gmat.nModel = (uint)D_GMAT_MODEL.GMAT_MODEL_MSPRING;

            mspring.Initialize();
            // Each column is written to the field that GetData_MSPRING reads it from, so a row
            // read and then saved keeps its values.
            mspring.dRho = data.y;
            mspring.dSigm0 = data.qma;
            mspring.dGma = data.Gma;
            mspring.dKma = data.Kma;
            mspring.dmG = data.mg;
            // The MSPRING table column mk maps to dMk.
            mspring.dMk = data.mk;
            mspring.dPoi = data.v;
            mspring.dN = data.n;
            mspring.dCoh = data.c;
            mspring.dPhif = data.qf;
            // HMAX is saved to dAttenuation, the field it is read from.
            mspring.dAttenuation = data.HMAX;
            // bLiquidParam is not a column of its own; it is derived from φp, so a φp of zero or
            // below saves the row with the liquefaction parameters switched off even though dPhip
            // still keeps the value.
            mspring.bLiquidParam = data.qp > 0 ? true : false;
            mspring.dPhip = data.qp;
            mspring.dS1 = data.s1;
            mspring.dW1 = data.w1;
            mspring.dP1 = data.p1;
            mspring.dP2 = data.p2;
            mspring.dC1 = data.c1;
            mspring.dKf = data.WKF;
            // Only the exact value 1 maps to true; 0, 2 or any other integer typed into the column
            // is saved as false.
            mspring.bYmin = (data.IAABB == 1) ? true : false;   // wcf用の保存形式だと、型が違うので、変換
            // Under the 1-means-true rule, the values 0 and 1 round-trip unchanged, since the read
            // side writes bYmin back as 1 or 0.
            mspring.dFAABB = data.FAABB;
            mspring.dAA = data.AA;
            mspring.dBB = data.BB;
            // IVVC and FVVG follow the same rule as IAABB: a 2 typed into either column is saved
            // as false and reads back as 0.
            mspring.bIVVC = (data.IVVC == 1) ? true : false;    // 同上
            mspring.dC00 = data.C0VV;
            mspring.dCz = data.CYVV;
            mspring.dCx = data.CXVV;
            mspring.bFVVG = (data.FVVG == 1) ? true : false;    // 同上
            mspring.dG00 = data.G0VV;
            mspring.dGz = data.GYVV;
            mspring.dGx = data.GXVV;
            mspring.dWidth = data.WIDTH;
            // L and LR go straight to nGauss and nSRI with no range check here.
            mspring.nGauss = data.L;
            mspring.nSRI = data.LR;
            // Boolean is inverted: the joints column holds 0 when bAdjJoint is true and 1 when
            // false, mirroring the read side, so a saved row round-trips to the same column value.
            mspring.bAdjJoint = (data.joints == 0) ? true : false;
            // The cast to uint wraps a negative column value to a large unsigned number instead of
            // failing.
            mspring.nRefDisp = data.IUST;
            // IRYL is saved to nDamping, the same field GetData_MSPRING reads for IRYL.
            mspring.nDamping = data.IRYL;
            mspring.dA = data.alpae;
            mspring.dB = data.betae;
            // Inverted flag, matching the read side: IGKSW 0 means bInitShear true, and any
            // nonzero value stores false.
            mspring.bInitShear = (data.IGKSW == 0) ? true : false;
            // The last four fields are direct copies with no derivation.
            mspring.nTmpMethod = data.ITMP3;
            mspring.nIterationCalc = data.ITEMRD;
            mspring.dTolerance = data.STOL;
            mspring.dSus = data.SUS;
        }

        /// <summary>
        /// データをWCF経由で保存できるよう、型を変換する(複数)
        /// </summary>
        /// <param name="lst">MSPRINGのリスト(注：例外対応の関係で、DataGridViewのItemListのデータ型をそのまま使用)</param>
        /// <param name="lstGmat">T_GMAT_BASE_CSリスト(WCF)</param>
        /// <param name="lstMspring">T_GMAT_MODEL_FLIP_MSPRING_CSリスト(WCF)</param>
        internal void ConvertData_MSPRING(List<MSPRING> lst, ref List<T_GMAT_BASE_CS> lstGmat, ref List<T_GMAT_MODEL_FLIP_MSPRING_CS> lstMspring)
        {
            // Output lists are appended to, never cleared, and the two lists grow in step: index i
            // of lstGmat pairs with index i of lstMspring.
            for (int i = 0; i < lst.Count; i++)
            {
                // Each row gets new records, so entries already in the output lists are left as
                // they are.
                T_GMAT_BASE_CS gmat = new T_GMAT_BASE_CS();
                gmat.Initialize();
                gmat.strName = lst[i].Name;
                gmat.nModel = (uint)D_GMAT_MODEL.GMAT_MODEL_MSPRING;
                // The base record is added only after its name and model are set, so the list
                // entry carries the finished base record.
                lstGmat.Add(gmat);

                T_GMAT_MODEL_FLIP_MSPRING_CS mspring = new T_GMAT_MODEL_FLIP_MSPRING_CS();
                mspring.Initialize();
                mspring.dRho = lst[i].y;
                mspring.dSigm0 = lst[i].qma;
                mspring.dGma = lst[i].Gma;
                mspring.dKma = lst[i].Kma;
                mspring.dmG = lst[i].mg;
                mspring.dMk = lst[i].mk;
                mspring.dPoi = lst[i].v;
                mspring.dN = lst[i].n;
                mspring.dCoh = lst[i].c;
                mspring.dPhif = lst[i].qf;
                mspring.dAttenuation = lst[i].HMAX;
                // Same φp rule as the single-row overload: a qp of 0 saves bLiquidParam false, and
                // a qp of 30 saves it true.
                mspring.bLiquidParam = lst[i].qp > 0 ? true : false;
                mspring.dPhip = lst[i].qp;
                mspring.dS1 = lst[i].s1;
                mspring.dW1 = lst[i].w1;
                mspring.dP1 = lst[i].p1;
                mspring.dP2 = lst[i].p2;
                mspring.dC1 = lst[i].c1;
                mspring.dKf = lst[i].WKF;
                // Only an IAABB of exactly 1 gives true; the same holds for IVVC and FVVG below.
                mspring.bYmin = (lst[i].IAABB == 1) ? true : false;
                mspring.dFAABB = lst[i].FAABB;
                mspring.dAA = lst[i].AA;
                mspring.dBB = lst[i].BB;
                mspring.bIVVC = (lst[i].IVVC == 1) ? true : false;
                mspring.dC00 = lst[i].C0VV;
                mspring.dCz = lst[i].CYVV;
                mspring.dCx = lst[i].CXVV;
                mspring.bFVVG = (lst[i].FVVG == 1) ? true : false;
                mspring.dG00 = lst[i].G0VV;
                mspring.dGz = lst[i].GYVV;
                mspring.dGx = lst[i].GXVV;
                mspring.dWidth = lst[i].WIDTH;
                mspring.nGauss = lst[i].L;
                mspring.nSRI = lst[i].LR;
                // A joints value of 0 saves bAdjJoint true and 1 saves false, the reverse of the
                // read side, so a row read and then saved keeps its flag.
                mspring.bAdjJoint = (lst[i].joints == 0) ? true : false;
                mspring.nRefDisp = lst[i].IUST;
                mspring.nDamping = lst[i].IRYL;
                mspring.dA = lst[i].alpae;
                mspring.dB = lst[i].betae;
                // IGKSW is inverted in the same way: 0 saves bInitShear true.
                mspring.bInitShear = (lst[i].IGKSW == 0) ? true : false;
                mspring.nTmpMethod = lst[i].ITMP3;
                mspring.nIterationCalc = lst[i].ITEMRD;
                mspring.dTolerance = lst[i].STOL;
                mspring.dSus = lst[i].SUS;
                // Added after every field is set; by now lstMspring has as many entries as
                // lstGmat.
                lstMspring.Add(mspring);
            }
        }

        /// <summary>
        /// データをWCF経由で保存できるよう、型を変換する
        /// </summary>
        /// <param name="data">LPLANE</param>
        /// <param name="gmat">T_GMAT_BASE_CS</param>
        /// <param name="lplane">T_GMAT_MODEL_FLIP_LPLANE_CS</param>
        internal void ConvertData_LPLANE(LPLANE data, ref T_GMAT_BASE_CS gmat, ref T_GMAT_MODEL_FLIP_LPLANE_CS lplane)
        {
            gmat.Initialize();
            gmat.strName = data.Name;
            // The LPLANE model value lets GetGmatData route the saved record back to the LPLANE
            // table.
            gmat.nModel = (uint)D_GMAT_MODEL.GMAT_MODEL_LPLANE;

            lplane.Initialize();
            // E goes to dElasticF, the field it is read from; ν and γ follow as dPoi and dRho.
            lplane.dElasticF = data.E;
            lplane.dPoi = data.v;
            lplane.dRho = data.y;
            lplane.dWidth = data.width;
            lplane.nGauss = data.L;
            lplane.nSRI = data.LR;
            // Inverted like the MSPRING joints column: 0 means bAdjJoint true, and any other value
            // means false.
            lplane.bAdjJoint = (data.joints == 0) ? true : false;
            lplane.nRefDisp = data.IUST;
            lplane.nDamping = data.IRYL;
            lplane.dA = data.alpae;
            lplane.dB = data.betae;
        }

        /// <summary>
        /// LPLANEのリストからWCF保存用データに変換
        /// </summary>
        /// <param name="lst">データ</param>
        /// <param name="lstGmat">保存用</param>
        internal void ConvertData_LPLANE(List<LPLANE> lst, ref List<T_GMAT_BASE_CS> lstGmat, ref List<T_GMAT_MODEL_FLIP_LPLANE_CS> lstlplane)
        {
            // Appends paired entries to both lists; the same index in each describes the same row.
            for (int i = 0; i < lst.Count; i++)
            {
                T_GMAT_BASE_CS gmat = new T_GMAT_BASE_CS();
                // New initialized records are made per row, so fields with no LPLANE column take
                // Initialize values.
                gmat.Initialize();
                gmat.strName = lst[i].Name;
                gmat.nModel = (uint)D_GMAT_MODEL.GMAT_MODEL_LPLANE;
                lstGmat.Add(gmat);

                T_GMAT_MODEL_FLIP_LPLANE_CS lplane = new T_GMAT_MODEL_FLIP_LPLANE_CS();
                lplane.Initialize();
                lplane.dElasticF = lst[i].E;
                lplane.dPoi = lst[i].v;
                lplane.dRho = lst[i].y;
                lplane.dWidth = lst[i].width;
                lplane.nGauss = lst[i].L;
                lplane.nSRI = lst[i].LR;
                // Same inverted joints rule as the single-row overload.
                lplane.bAdjJoint = (lst[i].joints == 0) ? true : false;
                lplane.nRefDisp = lst[i].IUST;
                lplane.nDamping = lst[i].IRYL;
                lplane.dA = lst[i].alpae;
                lplane.dB = lst[i].betae;

                // Added after all fields are set, keeping both output lists at equal length.
                lstlplane.Add(lplane);
            }
        }

        /// <summary>
        /// データをWCF経由で保存できるよう、型を変換する
        /// </summary>
        /// <param name="data">CTGLASS</param>
        /// <param name="gmat">T_GMAT_BASE_CS</param>
        /// <param name="ctglass">T_GMAT_MODEL_FLIP_CTGLASS_CS</param>
        internal void ConvertData_CTGLASS(CTGLASS data, ref T_GMAT_BASE_CS gmat, ref T_GMAT_MODEL_FLIP_CTGLASS_CS ctglass)
        {
            gmat.Initialize();
            gmat.strName = data.Name;
            // The CTGLASS model value routes the saved record back to GetData_CTGLASS on the next
            // read.
            gmat.nModel = (uint)D_GMAT_MODEL.GMAT_MODEL_CTGLASS;

            ctglass.Initialize();
            ctglass.dPoi = data.v;
            ctglass.dRho = data.y;
            // Column pa saves to dPa; the nk column below saves to dnK.
            ctglass.dPa = data.pa;
            ctglass.dGma = data.Gma;
            ctglass.dKLa = data.KLa;
            ctglass.dKUa = data.KUa;
            ctglass.dmG = data.mg;
            ctglass.dnK = data.nk;
            ctglass.dN = data.n;
            ctglass.dCoh = data.c;
            ctglass.dPhif = data.qf;
            ctglass.dAttenuation = data.HMAX;
            // bLiquidParam is derived from φp: only a positive qp turns it on, and zero or a
            // negative value turns it off while dPhip still stores the value.
            ctglass.bLiquidParam = data.qp > 0 ? true : false;
            ctglass.dPhip = data.qp;
            ctglass.dEdcm = data.edcm;
            ctglass.dYedc = data.yedc;
            ctglass.dYed = data.yed;
            ctglass.dRk = data.rk;
            ctglass.dQ1 = data.q1;
            ctglass.dQ2 = data.q2;
            ctglass.dQ4 = data.q4;
            ctglass.dS1 = data.s1;
            ctglass.dC1 = data.c1;
            ctglass.dQus = data.qus;
            ctglass.dKf = data.WKF;
            ctglass.dKx = data.Kx;
            // Kx and Ky are saved here as the row holds them.
            ctglass.dKy = data.Ky;
            // Only an IAABB of 1 gives bYmin true, as in MSPRING.
            ctglass.bYmin = (data.IAABB == 1) ? true : false;
            ctglass.dFAABB = data.FAABB;
            ctglass.dAA = data.AA;
            ctglass.dBB = data.BB;
            ctglass.dPRO = data.PRO;
            ctglass.dPRY = data.PRY;
            ctglass.dWidth = data.WIDTH;
            ctglass.nGauss = data.L;
            ctglass.nSRI = data.LR;
            // A joints value of 0 saves bAdjJoint true, the inverse of the read side.
            ctglass.bAdjJoint = (data.joints == 0) ? true : false;
            ctglass.nRefDisp = data.IUST;
            ctglass.nDamping = data.IRYL;
            ctglass.dA = data.alphae;
            ctglass.dB = data.betae;
            // Inverted flag, matching the read side: IDLSW 0 means bEtcParam true, and any nonzero
            // value stores false.
            ctglass.bEtcParam = (data.IDLSW == 0) ? true : false;
            ctglass.nIterationCalc = data.ITEMRD;
            ctglass.dTolerance = data.STOL;
            ctglass.dHmaxL = data.hmaxL;
            ctglass.dRk2 = data.rkpp;
            ctglass.dLk = data.plk;
            ctglass.dRy = data.ry;
            ctglass.dRrmtmp = data.rmtmp;
            // I865SW is copied as is, with no check of its range.
            ctglass.nI865SW = data.I865SW;
        }

        /// <summary>
        /// CTGLASSのリストからWCF保存用データに変換
        /// </summary>
        /// <param name="lst">データ</param>
        /// <param name="lstGmat">保存用</param>
        internal void ConvertData_CTGLASS(List<CTGLASS> lst, ref List<T_GMAT_BASE_CS> lstGmat, ref List<T_GMAT_MODEL_FLIP_CTGLASS_CS> lstCtglass)
        {
            // Appends paired entries to both lists; the same index in each describes the same row.
            for (int i = 0; i < lst.Count; i++)
            {
                T_GMAT_BASE_CS gmat = new T_GMAT_BASE_CS();
                // Initialize comes first, so fields with no column take their initial values
                // rather than values from a previous row.
                gmat.Initialize();
                gmat.strName = lst[i].Name;
                gmat.nModel = (uint)D_GMAT_MODEL.GMAT_MODEL_CTGLASS;
                lstGmat.Add(gmat);

                T_GMAT_MODEL_FLIP_CTGLASS_CS ctglass = new T_GMAT_MODEL_FLIP_CTGLASS_CS();
                ctglass.Initialize();
                ctglass.dPoi = lst[i].v;
                ctglass.dRho = lst[i].y;
                ctglass.dPa = lst[i].pa;
                ctglass.dGma = lst[i].Gma;
                ctglass.dKLa = lst[i].KLa;
                ctglass.dKUa = lst[i].KUa;
                ctglass.dmG = lst[i].mg;
                ctglass.dnK = lst[i].nk;
                ctglass.dN = lst[i].n;
                ctglass.dCoh = lst[i].c;
                ctglass.dPhif = lst[i].qf;
                ctglass.dAttenuation = lst[i].HMAX;
                // Same φp rule as the single-row overload: qp above 0 turns bLiquidParam on.
                ctglass.bLiquidParam = lst[i].qp > 0 ? true : false;
                ctglass.dPhip = lst[i].qp;
                ctglass.dEdcm = lst[i].edcm;
                ctglass.dYedc = lst[i].yedc;
                ctglass.dYed = lst[i].yed;
                ctglass.dRk = lst[i].rk;
                ctglass.dQ1 = lst[i].q1;
                ctglass.dQ2 = lst[i].q2;
                ctglass.dQ4 = lst[i].q4;
                ctglass.dS1 = lst[i].s1;
                ctglass.dC1 = lst[i].c1;
                ctglass.dQus = lst[i].qus;
                ctglass.dKf = lst[i].WKF;
                ctglass.dKx = lst[i].Kx;
                ctglass.dKy = lst[i].Ky;
                ctglass.bYmin = (lst[i].IAABB == 1) ? true : false;
                ctglass.dFAABB = lst[i].FAABB;
                ctglass.dAA = lst[i].AA;
                ctglass.dBB = lst[i].BB;
                ctglass.dPRO = lst[i].PRO;
                ctglass.dPRY = lst[i].PRY;
                ctglass.dWidth = lst[i].WIDTH;
                ctglass.nGauss = lst[i].L;
                ctglass.nSRI = lst[i].LR;
                ctglass.bAdjJoint = (lst[i].joints == 0) ? true : false;
                ctglass.nRefDisp = lst[i].IUST;
                ctglass.nDamping = lst[i].IRYL;
                ctglass.dA = lst[i].alphae;
                ctglass.dB = lst[i].betae;
                // IDLSW of 0 saves bEtcParam true, matching the inversion on the read side.
                ctglass.bEtcParam = (lst[i].IDLSW == 0) ? true : false;
                ctglass.nIterationCalc = lst[i].ITEMRD;
                ctglass.dTolerance = lst[i].STOL;
                ctglass.dHmaxL = lst[i].hmaxL;
                ctglass.dRk2 = lst[i].rkpp;
                ctglass.dLk = lst[i].plk;
                ctglass.dRy = lst[i].ry;
                ctglass.dRrmtmp = lst[i].rmtmp;
                ctglass.nI865SW = lst[i].I865SW;

                // Added after every field is set, pairing index for index with lstGmat.
                lstCtglass.Add(ctglass);
            }
        }

        /// <summary>
        /// データをWCF経由で保存できるよう、型を変換する
        /// </summary>
        /// <param name="data">NBEAM</param>
        /// <param name="spro">T_SPRO_D_CS</param>
        /// <param name="beam">T_SPRO_FLIP_BEAM_CS</param>
        internal void ConvertData_NBEAM(NBEAM data, ref T_SPRO_D_CS spro, ref T_SPRO_FLIP_BEAM_CS beam)
        {
            // 共通
            spro.Initialize();
            spro.strName = data.Name;
            // Both beam kinds save as SPRO_TYPE_BEAM; only bNonLinear on the beam record tells
            // them apart on the next read.
            spro.nElemType = (uint)D_SPRO_TYPE.SPRO_TYPE_BEAM;
            // Sections from the table are always saved as a general shape, so only area, Iy and
            // effective shear area carry values; other section properties keep their Initialize
            // values.
            spro.Sect.nShape = (uint)D_SEC_TYPE.SEC_TYPE_GENERAL;
            spro.Sect.Prop1.dArea = data.AREA;
            spro.Sect.Prop1.dIy = data.RIN;
            spro.Sect.Prop1.dEf = data.EFA; // 有効せん断断面積

            beam.Initialize();
            // bNonLinear true sends this record to the NBEAM table when GetSproData reads it back.
            beam.bNonLinear = true;
            // TYPE 1 gives bUseEI true and any other value false, the reverse of the read side's 1
            // and 0.
            beam.bUseEI = (data.TYPE == 1) ? true : false;
            beam.dShearE = data.G;
            beam.dPoi = data.v;
            beam.dDensity = data.y;
            beam.dE0I = data.EI0;
            beam.dE1I = data.EI1;
            beam.dE2I = data.EI2;
            // RM1, RM2 and RM2N2 are saved as the curve's stored moments. With IHT 3 the curve
            // becomes USRSETTING, so a TRILINEAR row showing RM1 600 saves dMyP 600 and reads back
            // as 600. With IHT 2 the curve becomes FORMULA1, where the read side shows RM1 as 0
            // even though dMyP holds the value.
            beam.dMyP = data.RM1;
            beam.dMpP = data.RM2;
            beam.dMpM = data.RM2N2;
            beam.nGauss = data.L;
            beam.dWidth = data.WIDTH;
            beam.nRefDisp = data.IUST;
            beam.nReyleigh = data.IRYL;
            beam.dA = data.alpae;
            beam.dB = data.betae;

            // ※1,3はいずれも端部2種類なので不変
            beam.nMPCurve = (data.IHT == 2) ? (uint)D_MP_CURVE.FORMULA1 : (uint)D_MP_CURVE.USRSETTING;   
        }

        /// <summary>
        /// NBEAMのリストからWCF保存用データに変換
        /// </summary>
        /// <param name="lst">データ</param>
        /// <param name="lstSpro">保存用</param>
        internal void ConvertData_NBEAM(List<NBEAM> lst, ref List<T_SPRO_D_CS> lstSpro, ref List<T_SPRO_FLIP_BEAM_CS> lstBeam)
        {
            // Appends paired entries to both lists; the same index in each describes the same row.
            for (int i = 0; i < lst.Count; i++)
            {
                // 共通
                T_SPRO_D_CS spro = new T_SPRO_D_CS();
                // Each row starts from an initialized section record, so section properties with
                // no column keep Initialize values.
                spro.Initialize();
                spro.strName = lst[i].Name;
                spro.nElemType = (uint)D_SPRO_TYPE.SPRO_TYPE_BEAM;
                // As in the single-row overload, sections from the table are saved as a general
                // shape carrying only area, Iy and effective shear area.
                spro.Sect.nShape = (uint)D_SEC_TYPE.SEC_TYPE_GENERAL;
                spro.Sect.Prop1.dArea = lst[i].AREA;
                spro.Sect.Prop1.dIy = lst[i].RIN;
                spro.Sect.Prop1.dEf = lst[i].EFA; // 有効せん断断面積
                lstSpro.Add(spro);

                T_SPRO_FLIP_BEAM_CS beam = new T_SPRO_FLIP_BEAM_CS();
                beam.Initialize();
                // bNonLinear true keeps these records in the NBEAM table on the next read.
                beam.bNonLinear = true;
                beam.dShearE = lst[i].G;
                beam.dPoi = lst[i].v;
                beam.dDensity = lst[i].y;
                beam.bUseEI = (lst[i].TYPE == 1) ? true : false;
                beam.dE0I = lst[i].EI0;
                beam.dE1I = lst[i].EI1;
                beam.dE2I = lst[i].EI2;
                // The moments are copied as they stand; which of them the read side uses depends
                // on the nMPCurve set below.
                beam.dMyP = lst[i].RM1;
                beam.dMpP = lst[i].RM2;
                beam.dMpM = lst[i].RM2N2;

                beam.nGauss = lst[i].L;
                beam.dWidth = lst[i].WIDTH;
                beam.nRefDisp = lst[i].IUST;
                beam.nReyleigh = lst[i].IRYL;
                beam.dA = lst[i].alpae;
                beam.dB = lst[i].betae;

                // ※1,3はいずれも端部2種類なので不変
                beam.nMPCurve = (lst[i].IHT == 2) ? (uint)D_MP_CURVE.FORMULA1 : (uint)D_MP_CURVE.USRSETTING;
                // An IHT of 2 saves FORMULA1; any other value, 3 included, saves USRSETTING. The
                // entry is added after nMPCurve is set.
                lstBeam.Add(beam);
            }
        }

        /// <summary>
        /// データをWCF経由で保存できるよう、型を変換する
        /// </summary>
        /// <param name="data">LBEAM</param>
        /// <param name="spro">T_SPRO_D_CS</param>
        /// <param name="beam">T_SPRO_FLIP_BEAM_CS</param>
        internal void ConvertData_LBEAM(LBEAM data, ref T_SPRO_D_CS spro, ref T_SPRO_FLIP_BEAM_CS beam)
        {
            // 共通
            spro.Initialize();
            spro.strName = data.Name;
            spro.nElemType = (uint)D_SPRO_TYPE.SPRO_TYPE_BEAM;
            spro.Sect.nShape = (uint)D_SEC_TYPE.SEC_TYPE_GENERAL;
            spro.Sect.Prop1.dArea = data.AREA;
            spro.Sect.Prop1.dIy = data.RIN;
            spro.Sect.Prop1.dEf = data.EFA; // 有効せん断断面積

            // Initialize comes first, so the EI and moment fields that LBEAM has no columns for
            // keep their initial values.
            beam.Initialize();
            // nSpecies is taken from the integration column: an L of -1 gives 0 and any other
            // value gives 1, so L doubles as a switch here.
            beam.nSpecies = (data.L == -1) ? 0 : 1;
            // bNonLinear false sends the saved record to the LBEAM table on the next GetSproData
            // read.
            beam.bNonLinear = false;
            beam.dShearE = data.G;
            beam.dPoi = data.v;
            beam.dDensity = data.y;
            // The same L is also saved as nGauss unchanged, so an L of -1 reaches nGauss as -1.
            beam.nGauss = data.L;
            beam.nRefDisp = data.IUST;
            beam.dWidth = data.WIDTH;
            beam.nReyleigh = data.IRYL;
            beam.dA = data.alpae;
            beam.dB = data.betae;
            // A linear beam always saves with the FORMULA1 curve and bNonLinear false; the
            // nonlinear moment fields keep their Initialize values.
            beam.nMPCurve = (uint)D_MP_CURVE.FORMULA1;
        }

        /// <summary>
        /// LBEAMのリストからWCF保存用データに変換
        /// </summary>
        /// <param name="lst">データ</param>
        /// <param name="lstSpro">保存用</param>
        internal void ConvertData_LBEAM(List<LBEAM> lst, ref List<T_SPRO_D_CS> lstSpro, ref List<T_SPRO_FLIP_BEAM_CS> lstBeam)
        {
            // Appends paired entries to both lists; the same index in each describes the same row.
            for (int i = 0; i < lst.Count; i++)
            {
                // 共通
                T_SPRO_D_CS spro = new T_SPRO_D_CS();
                // Same section layout as the single-row overload: a general shape with area, Iy
                // and effective shear area.
                spro.Initialize();
                spro.strName = lst[i].Name;
                spro.nElemType = (uint)D_SPRO_TYPE.SPRO_TYPE_BEAM;
                spro.Sect.nShape = (uint)D_SEC_TYPE.SEC_TYPE_GENERAL;
                spro.Sect.Prop1.dArea = lst[i].AREA;
                spro.Sect.Prop1.dIy = lst[i].RIN;
                spro.Sect.Prop1.dEf = lst[i].EFA; // 有効せん断断面積
                lstSpro.Add(spro);

                T_SPRO_FLIP_BEAM_CS beam = new T_SPRO_FLIP_BEAM_CS();
                beam.Initialize();
                // Same rule as the single-row conversion: L of -1 gives nSpecies 0, otherwise 1.
                beam.nSpecies = (lst[i].L == -1) ? 0 : 1;
                beam.bNonLinear = false;
                beam.dShearE = lst[i].G;
                beam.dPoi = lst[i].v;
                beam.dDensity = lst[i].y;
                // nGauss receives L as is, alongside the nSpecies value derived from it just
                // above.
                beam.nGauss = lst[i].L;
                beam.nRefDisp = lst[i].IUST;
                beam.dWidth = lst[i].WIDTH;
                beam.nReyleigh = lst[i].IRYL;
                beam.dA = lst[i].alpae;
                beam.dB = lst[i].betae;
                // Every linear beam in the list saves with the FORMULA1 curve; GetData_LBEAM does
                // not read nMPCurve back.
                beam.nMPCurve = (uint)D_MP_CURVE.FORMULA1;
                lstBeam.Add(beam);
            }
        }

        /// <summary>
        /// データをWCF経由で保存できるよう、型を変換する
        /// </summary>
        /// <param name="data">LSPRING</param>
        /// <param name="spro">T_SPRO_D_CS</param>
        /// <param name="spring">T_SPRO_FLIP_LSPRING_CS</param>
        internal void ConvertData_LSPRING(LSPRING data, ref T_SPRO_D_CS spro, ref T_SPRO_FLIP_LSPRING_CS spring)
        {
            // 共通
            spro.Initialize();
            spro.strName = data.Name;
            // The spring type routes the saved record back to GetData_LSPRING.
            spro.nElemType = (uint)D_SPRO_TYPE.SPRO_TYPE_LSPRING;

            spring.Initialize();
            // Kx saves to dX, while Ky saves to dZ and Kr to dRY, the same pairing the read side
            // uses.
            spring.dX = data.Kx;
            spring.dZ = data.Ky;
            spring.dRY = data.Kr;
            spring.nReyleigh = data.IRYL;
            spring.dA = data.alpae;
            spring.dB = data.betae;
            // The reference columns follow the same pairing: X to dRefX, Y to dRefZ and R to
            // dRefRY.
            spring.dRefX = data.IUSTX;
            spring.dRefZ = data.IUSTY;
            spring.dRefRY = data.IUSTR;
        }

        /// <summary>
        /// LSPRINGのリストからWCF保存用データに変換
        /// </summary>
        /// <param name="lst">データ</param>
        /// <param name="lstSpro">保存用</param>
        internal void ConvertData_LSPRING(List<LSPRING> lst, ref List<T_SPRO_D_CS> lstSpro, ref List<T_SPRO_FLIP_LSPRING_CS> lstSpring)
        {
            // Appends paired entries to both lists; the same index in each describes the same row.
            for (int i = 0; i < lst.Count; i++)
            {
                // 共通
                T_SPRO_D_CS spro = new T_SPRO_D_CS();
                // Only the name and element type are set on the common record; spring rows have no
                // section properties.
                spro.Initialize();
                spro.strName = lst[i].Name;
                spro.nElemType = (uint)D_SPRO_TYPE.SPRO_TYPE_LSPRING;
                lstSpro.Add(spro);

                T_SPRO_FLIP_LSPRING_CS spring = new T_SPRO_FLIP_LSPRING_CS();
                spring.Initialize();
                spring.dX = lst[i].Kx;
                spring.dZ = lst[i].Ky;
                spring.dRY = lst[i].Kr;
                spring.nReyleigh = lst[i].IRYL;
                spring.dA = lst[i].alpae;
                spring.dB = lst[i].betae;
                spring.dRefX = lst[i].IUSTX;
                spring.dRefZ = lst[i].IUSTY;
                spring.dRefRY = lst[i].IUSTR;
                // Added after every field is set, pairing index for index with lstSpro.
                lstSpring.Add(spring);
            }
        }

        /// <summary>
        /// データをWCF経由で保存できるよう、型を変換する
        /// </summary>
        /// <param name="data">GPILE</param>
        /// <param name="spro">T_SPRO_D_CS</param>
        /// <param name="gpile">T_SPRO_FLIP_GPILE_CS</param>
        internal void ConvertData_GPILE(GPILE data, ref T_SPRO_D_CS spro, ref T_SPRO_FLIP_GPILE_CS gpile)
        {
            // 共通
            spro.Initialize();
            spro.strName = data.Name;
            // The GPILE type routes the saved record back to GetData_GPILE.
            spro.nElemType = (uint)D_SPRO_TYPE.SPRO_TYPE_GPILE;

            gpile.Initialize();
            gpile.dPileDiameter = data.PILEDM;
            // SPACNG, the column headed SPACING, saves to dInterval.
            gpile.dInterval = data.SPACNG;
            gpile.dSpringFactor = data.PFACT;
            gpile.nRefDisp = data.IUST;
            gpile.nReyleigh = data.IRYL;
            gpile.dA = data.alpae;
            gpile.dB = data.betae;
            // EFRHO saves to dFluidDensity, the field it is read from.
            gpile.dFluidDensity = data.EFRHO;
            // A negative KILL wraps to a large unsigned value through the uint cast.
            gpile.nKill = data.KILL;
        }

        /// <summary>
        /// GPILEのリストからWCF保存用データに変換
        /// </summary>
        /// <param name="lst">データ</param>
        /// <param name="lstSpro">保存用</param>
        internal void ConvertData_GPILE(List<GPILE> lst, ref List<T_SPRO_D_CS> lstSpro, ref List<T_SPRO_FLIP_GPILE_CS> lstGPile)
        {
            // Appends paired entries to both lists; the same index in each describes the same row.
            for (int i = 0; i < lst.Count; i++)
            {
                // 共通
                T_SPRO_D_CS spro = new T_SPRO_D_CS();
                // Each row gets a new initialized common record carrying only its name and type.
                spro.Initialize();
                spro.strName = lst[i].Name;
                spro.nElemType = (uint)D_SPRO_TYPE.SPRO_TYPE_GPILE;
                lstSpro.Add(spro);

                T_SPRO_FLIP_GPILE_CS gpile = new T_SPRO_FLIP_GPILE_CS();
                gpile.Initialize();
                gpile.dPileDiameter = lst[i].PILEDM;
                gpile.dInterval = lst[i].SPACNG;
                gpile.dSpringFactor = lst[i].PFACT;
                gpile.nRefDisp = lst[i].IUST;
                gpile.nReyleigh = lst[i].IRYL;
                gpile.dA = lst[i].alpae;
                gpile.dB = lst[i].betae;
                gpile.dFluidDensity = lst[i].EFRHO;
                gpile.nKill = lst[i].KILL;
                // Added after all fields are set, so lstGPile and lstSpro stay equal in length.
                lstGPile.Add(gpile);
            }
        }
    }
}
