/*
 * Builds fixed lookup tables of ground-property curves, keyed by ground-type label strings, when
 * the object is constructed. The constructor fills the label list and then calls InitGroundData.
 * InitGroundData fills four dictionaries. Two hold 16-row tables pairing dT_Sr with dPHead, and
 * two hold 21-row tables pairing dT_Sr with dKRatio. Several labels point at the same list object,
 * so changing a row through one key changes it for the others. After the tables are filled, every
 * dPHead value is rescaled from metres to the current length unit through cAdapter, and
 * MultiplyUnit applies that factor.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using gdbAdapter;
using GTS2D_adp;

namespace CymeVio
{
    /// <summary>
    /// Each instance owns its own set of tables. Callers read them by label through the internal
    /// dictionaries, and nothing here copies the lists.
    /// </summary>
    public class PKGroundData
    {
        /// <summary>
        /// 지반 데이터
        /// </summary>
        internal Dictionary<string, List<T_USPF_BASE_P_CS>> TPDic = new Dictionary<string, List<T_USPF_BASE_P_CS>>();
        /// <summary>
        /// 21-row tables keyed by _strGg, _strGs1 and _strGm. dT_Sr starts at 0 and rises, and
        /// dKRatio rises from 0 to 1.
        /// </summary>
        internal Dictionary<string, List<T_USPF_BASE_K_CS>> TKDic = new Dictionary<string, List<T_USPF_BASE_K_CS>>();

        /// <summary>
        /// Same row shape as TPDic, but dT_Sr ends at 1 in every table. Keys are _strGg, _strGs2,
        /// _strGsf and _strGm.
        /// </summary>
        internal Dictionary<string, List<T_USPF_BASE_P_CS>> SrPDic = new Dictionary<string, List<T_USPF_BASE_P_CS>>();
        /// <summary>
        /// Same row shape as TKDic, with dT_Sr running from 0 to 1 in steps of 0.05. Keys are
        /// _strGg, _strGs1 and _strGm.
        /// </summary>
        internal Dictionary<string, List<T_USPF_BASE_K_CS>> SrKDic = new Dictionary<string, List<T_USPF_BASE_K_CS>>();

        /// <summary>
        /// Holds the six labels in a fixed order (index 0 is _strGg, index 5 is _strGu), in the
        /// order the constructor adds them.
        /// </summary>
        internal List<string> _aStr = new List<string>();
        /// <summary>
        /// These strings are used both as list entries and as dictionary keys. Editing one changes
        /// which key its tables are stored under.
        /// </summary>
        internal string _strGg = "[G], [G-F], [GF] (JICE)";
        internal string _strGs1 = "[S], [S-F], [SF] (JICE)";
        internal string _strGs2 = "[S], [S-F] (JICE)";
        internal string _strGsf = "[SF] (JICE)";
        internal string _strGm = "[M], [C] (JICE)";
        /// <summary>
        /// The sixth label comes from a call rather than a literal. No dictionary gets an entry
        /// under it.
        /// </summary>
        internal string _strGu = TM._LS("IDS_USER_DEFINE");

        /// <summary> 생성자 </summary>
        public PKGroundData()
        {
            _aStr.Clear();
            _aStr.Add(_strGg);
            _aStr.Add(_strGs1);
            _aStr.Add(_strGs2);
            _aStr.Add(_strGsf);
            _aStr.Add(_strGm);
            _aStr.Add(_strGu);

            // Must run only once per instance, because Dictionary.Add throws on a key that is
            // already present. A second call would fail at the first Add.
            InitGroundData();
        }

        /// <summary>
        /// Builds each table as a list of default-constructed rows, assigns the values by index,
        /// and registers the list under one or more labels. It rescales pressure heads only at the
        /// end, after every dictionary holds its lists.
        /// </summary>
        internal void InitGroundData()
        {
            //------------------- TPDc
            // [G], [G-F], [GF] (JICE)
            List<T_USPF_BASE_P_CS> aTP_Gg = new List<T_USPF_BASE_P_CS>();//T4            
            // The loop count fixes the table length. The index assignments below reach index 15,
            // so it must stay at least 16.
            for (int i = 0; i < 16; i++)
            {
                T_USPF_BASE_P_CS tpT = new T_USPF_BASE_P_CS();
                aTP_Gg.Add(tpT);
            }
            // Row 0 pairs the smallest dT_Sr (0.049) with the largest head (12). The head then
            // drops to 1.9 at row 1 and reaches 0 at row 15, where dT_Sr is 0.200.
            aTP_Gg[0].dT_Sr = 0.049;  aTP_Gg[0].dPHead  = 12;
            aTP_Gg[1].dT_Sr = 0.050;  aTP_Gg[1].dPHead  = 1.9;
            aTP_Gg[2].dT_Sr = 0.056;  aTP_Gg[2].dPHead  = 1.5;
            aTP_Gg[3].dT_Sr = 0.068;  aTP_Gg[3].dPHead  = 1.0;
            aTP_Gg[4].dT_Sr = 0.078;  aTP_Gg[4].dPHead  = 0.8;
            aTP_Gg[5].dT_Sr = 0.084;  aTP_Gg[5].dPHead  = 0.7;
            aTP_Gg[6].dT_Sr = 0.090;  aTP_Gg[6].dPHead  = 0.6;
            aTP_Gg[7].dT_Sr = 0.100;  aTP_Gg[7].dPHead  = 0.5;
            aTP_Gg[8].dT_Sr = 0.112;  aTP_Gg[8].dPHead  = 0.4;
            aTP_Gg[9].dT_Sr = 0.126;  aTP_Gg[9].dPHead  = 0.3;
            aTP_Gg[10].dT_Sr = 0.136; aTP_Gg[10].dPHead = 0.25;
            aTP_Gg[11].dT_Sr = 0.150; aTP_Gg[11].dPHead = 0.2;
            aTP_Gg[12].dT_Sr = 0.164; aTP_Gg[12].dPHead = 0.15;
            aTP_Gg[13].dT_Sr = 0.178; aTP_Gg[13].dPHead = 0.1;
            aTP_Gg[14].dT_Sr = 0.190; aTP_Gg[14].dPHead = 0.05;
            aTP_Gg[15].dT_Sr = 0.200; aTP_Gg[15].dPHead = 0;

            // Both labels receive the same list reference, not a copy. This is why the unit
            // scaling below needs to scale aTP_Gg only once.
            TPDic.Add(_strGg, aTP_Gg);
            TPDic.Add(_strGs1, aTP_Gg);

            // [SF] (JICE)
            List<T_USPF_BASE_P_CS> aTP_GSF = new List<T_USPF_BASE_P_CS>();//T4            
            // aTP_GSF and aTP_GM are filled side by side in one loop. Each therefore gets its own
            // 16 separate row objects.
            List<T_USPF_BASE_P_CS> aTP_GM = new List<T_USPF_BASE_P_CS>();//T4    
            for (int i = 0; i < 16; i++)
            {
                T_USPF_BASE_P_CS T4_SF = new T_USPF_BASE_P_CS();
                T_USPF_BASE_P_CS T4_MC = new T_USPF_BASE_P_CS();
                aTP_GSF.Add(T4_SF);
                aTP_GM.Add(T4_MC);
            }
            aTP_GSF[0].dT_Sr = 0.119 ; aTP_GSF[0].dPHead  = 12;
            aTP_GSF[1].dT_Sr = 0.120 ; aTP_GSF[1].dPHead  = 1.9;
            aTP_GSF[2].dT_Sr = 0.123 ; aTP_GSF[2].dPHead  = 1.5;
            aTP_GSF[3].dT_Sr = 0.129 ; aTP_GSF[3].dPHead  = 1.0;
            aTP_GSF[4].dT_Sr = 0.135 ; aTP_GSF[4].dPHead  = 0.8;
            aTP_GSF[5].dT_Sr = 0.138 ; aTP_GSF[5].dPHead  = 0.7;
            aTP_GSF[6].dT_Sr = 0.141 ; aTP_GSF[6].dPHead  = 0.6;
            aTP_GSF[7].dT_Sr = 0.146 ; aTP_GSF[7].dPHead  = 0.5;
            aTP_GSF[8].dT_Sr = 0.153 ; aTP_GSF[8].dPHead  = 0.4;
            aTP_GSF[9].dT_Sr = 0.160 ; aTP_GSF[9].dPHead  = 0.3;
            aTP_GSF[10].dT_Sr = 0.166; aTP_GSF[10].dPHead = 0.25;
            aTP_GSF[11].dT_Sr = 0.173; aTP_GSF[11].dPHead = 0.2;
            aTP_GSF[12].dT_Sr = 0.181; aTP_GSF[12].dPHead = 0.15;
            aTP_GSF[13].dT_Sr = 0.188; aTP_GSF[13].dPHead = 0.1;
            aTP_GSF[14].dT_Sr = 0.195; aTP_GSF[14].dPHead = 0.05;
            aTP_GSF[15].dT_Sr = 0.200; aTP_GSF[15].dPHead = 0;
            TPDic.Add(_strGsf, aTP_GSF);

            // Same 16 heads as the other TP tables, but dT_Sr tops out at 0.100 instead of 0.200.
            aTP_GM[0].dT_Sr = 0.059; aTP_GM[0].dPHead = 12;
            aTP_GM[1].dT_Sr = 0.060; aTP_GM[1].dPHead = 1.9;
            aTP_GM[2].dT_Sr = 0.062; aTP_GM[2].dPHead = 1.5;
            aTP_GM[3].dT_Sr = 0.066; aTP_GM[3].dPHead = 1.0;
            aTP_GM[4].dT_Sr = 0.068; aTP_GM[4].dPHead = 0.8;
            aTP_GM[5].dT_Sr = 0.070; aTP_GM[5].dPHead = 0.7;
            aTP_GM[6].dT_Sr = 0.072; aTP_GM[6].dPHead = 0.6;
            aTP_GM[7].dT_Sr = 0.074; aTP_GM[7].dPHead = 0.5;
            aTP_GM[8].dT_Sr = 0.076; aTP_GM[8].dPHead = 0.4;
            aTP_GM[9].dT_Sr = 0.081; aTP_GM[9].dPHead = 0.3;
            aTP_GM[10].dT_Sr = 0.084; aTP_GM[10].dPHead = 0.25;
            aTP_GM[11].dT_Sr = 0.088; aTP_GM[11].dPHead = 0.2;
            aTP_GM[12].dT_Sr = 0.092; aTP_GM[12].dPHead = 0.15;
            aTP_GM[13].dT_Sr = 0.095; aTP_GM[13].dPHead = 0.1;
            aTP_GM[14].dT_Sr = 0.098; aTP_GM[14].dPHead = 0.05;
            aTP_GM[15].dT_Sr = 0.100; aTP_GM[15].dPHead = 0;
            TPDic.Add(_strGm, aTP_GM);

            //------------------- TKDic
            // [G], [G-F], [GF] (JICE)
            // [S], [S-F], [SF] (JICE)
            List<T_USPF_BASE_K_CS> aTK_GS = new List<T_USPF_BASE_K_CS>();//T5
            // Two separate 21-row lists: one shared by the gravel and sand labels, one for the
            // [M], [C] label.
            List<T_USPF_BASE_K_CS> aTK_M = new List<T_USPF_BASE_K_CS>();//T5

            aTK_GS.Clear();
            aTK_M.Clear();
            for (int i = 0; i < 21; i++)
            {
                T_USPF_BASE_K_CS tkT = new T_USPF_BASE_K_CS();
                T_USPF_BASE_K_CS tkM = new T_USPF_BASE_K_CS();
                aTK_GS.Add(tkT);
                aTK_M.Add(tkM);
            }
            // dT_Sr steps by 0.01 from 0 to 0.2. dKRatio tracks it up to row 6 (0.06) and then
            // climbs faster to 1 at row 20, so the curve is not linear.
            aTK_GS[0].dT_Sr = 0;     aTK_GS[0].dKRatio = 0;
            aTK_GS[1].dT_Sr = 0.01;  aTK_GS[1].dKRatio = 0.01;
            aTK_GS[2].dT_Sr = 0.02;  aTK_GS[2].dKRatio = 0.02;
            aTK_GS[3].dT_Sr = 0.03;  aTK_GS[3].dKRatio = 0.03;
            aTK_GS[4].dT_Sr = 0.04;  aTK_GS[4].dKRatio = 0.04;
            aTK_GS[5].dT_Sr = 0.05;  aTK_GS[5].dKRatio = 0.05;
            aTK_GS[6].dT_Sr = 0.06;  aTK_GS[6].dKRatio = 0.06;
            aTK_GS[7].dT_Sr = 0.07;  aTK_GS[7].dKRatio = 0.08;
            aTK_GS[8].dT_Sr = 0.08;  aTK_GS[8].dKRatio = 0.09;
            aTK_GS[9].dT_Sr = 0.09;  aTK_GS[9].dKRatio = 0.11;
            aTK_GS[10].dT_Sr = 0.1;  aTK_GS[10].dKRatio = 0.13;
            aTK_GS[11].dT_Sr = 0.11; aTK_GS[11].dKRatio = 0.16;
            aTK_GS[12].dT_Sr = 0.12; aTK_GS[12].dKRatio = 0.19;
            aTK_GS[13].dT_Sr = 0.13; aTK_GS[13].dKRatio = 0.23;
            aTK_GS[14].dT_Sr = 0.14; aTK_GS[14].dKRatio = 0.29;
            aTK_GS[15].dT_Sr = 0.15; aTK_GS[15].dKRatio = 0.36;
            aTK_GS[16].dT_Sr = 0.16; aTK_GS[16].dKRatio = 0.45;
            aTK_GS[17].dT_Sr = 0.17; aTK_GS[17].dKRatio = 0.55;
            aTK_GS[18].dT_Sr = 0.18; aTK_GS[18].dKRatio = 0.65;
            aTK_GS[19].dT_Sr = 0.19; aTK_GS[19].dKRatio = 0.8;
            aTK_GS[20].dT_Sr = 0.2;  aTK_GS[20].dKRatio = 1;
            // As in TPDic, these two keys share one list. TKDic gets no entry for _strGs2 or
            // _strGsf.
            TKDic.Add(_strGg, aTK_GS);
            TKDic.Add(_strGs1, aTK_GS);

            // [M], [C] (JICE)
            aTK_M[0].dT_Sr = 0;     aTK_M[0].dKRatio = 0;
            // dT_Sr steps by 0.005 up to 0.1, so this curve reaches dKRatio 1 at half the dT_Sr of
            // aTK_GS.
            aTK_M[1].dT_Sr = 0.005; aTK_M[1].dKRatio = 0.003;
            aTK_M[2].dT_Sr = 0.01;  aTK_M[2].dKRatio = 0.006;
            aTK_M[3].dT_Sr = 0.015; aTK_M[3].dKRatio = 0.01;
            aTK_M[4].dT_Sr = 0.02;  aTK_M[4].dKRatio = 0.015;
            aTK_M[5].dT_Sr = 0.025; aTK_M[5].dKRatio = 0.02;
            aTK_M[6].dT_Sr = 0.03;  aTK_M[6].dKRatio = 0.03;
            aTK_M[7].dT_Sr = 0.035; aTK_M[7].dKRatio = 0.04;
            aTK_M[8].dT_Sr = 0.04;  aTK_M[8].dKRatio = 0.05;
            aTK_M[9].dT_Sr = 0.045; aTK_M[9].dKRatio = 0.07;
            aTK_M[10].dT_Sr = 0.05; aTK_M[10].dKRatio = 0.09;
            aTK_M[11].dT_Sr = 0.055; aTK_M[11].dKRatio = 0.1;
            aTK_M[12].dT_Sr = 0.06; aTK_M[12].dKRatio = 0.14;
            aTK_M[13].dT_Sr = 0.065; aTK_M[13].dKRatio = 0.18;
            aTK_M[14].dT_Sr = 0.07; aTK_M[14].dKRatio = 0.23;
            aTK_M[15].dT_Sr = 0.075; aTK_M[15].dKRatio = 0.29;
            aTK_M[16].dT_Sr = 0.08; aTK_M[16].dKRatio = 0.36;
            aTK_M[17].dT_Sr = 0.085; aTK_M[17].dKRatio = 0.46;
            aTK_M[18].dT_Sr = 0.09; aTK_M[18].dKRatio = 0.59;
            aTK_M[19].dT_Sr = 0.095; aTK_M[19].dKRatio = 0.75;
            aTK_M[20].dT_Sr = 0.1;  aTK_M[20].dKRatio = 1;
            TKDic.Add(_strGm, aTK_M);
           
            //------------------- SrPDic
            //[G], [G-F], [GF] (JICE)
            //[S], [S-F] (JICE)
            List<T_USPF_BASE_P_CS> aP_GS2 = new List<T_USPF_BASE_P_CS>();//T4            
            // One 16-row list stored under two keys. Here the second key is _strGs2, not _strGs1
            // as in TPDic.
            for (int i = 0; i < 16; i++)
            {
                T_USPF_BASE_P_CS tpT = new T_USPF_BASE_P_CS();
                aP_GS2.Add(tpT);
            }
            // Each dT_Sr is the matching aTP_Gg value times 5, which turns its 0.200 end point
            // into 1. For example, 0.049 × 5 = 0.245 and 0.068 × 5 = 0.34. The heads are the same
            // 16 values.
            aP_GS2[0].dT_Sr = 0.245; aP_GS2[0].dPHead = 12;
            aP_GS2[1].dT_Sr = 0.250; aP_GS2[1].dPHead = 1.9;
            aP_GS2[2].dT_Sr = 0.280; aP_GS2[2].dPHead = 1.5;
            aP_GS2[3].dT_Sr = 0.340; aP_GS2[3].dPHead = 1.0;
            aP_GS2[4].dT_Sr = 0.390; aP_GS2[4].dPHead = 0.8;
            aP_GS2[5].dT_Sr = 0.420; aP_GS2[5].dPHead = 0.7;
            aP_GS2[6].dT_Sr = 0.450; aP_GS2[6].dPHead = 0.6;
            aP_GS2[7].dT_Sr = 0.500; aP_GS2[7].dPHead = 0.5;
            aP_GS2[8].dT_Sr = 0.560; aP_GS2[8].dPHead = 0.4;
            aP_GS2[9].dT_Sr = 0.630;  aP_GS2[9].dPHead = 0.3;
            aP_GS2[10].dT_Sr = 0.680; aP_GS2[10].dPHead = 0.25;
            aP_GS2[11].dT_Sr = 0.750; aP_GS2[11].dPHead = 0.2;
            aP_GS2[12].dT_Sr = 0.820; aP_GS2[12].dPHead = 0.15;
            aP_GS2[13].dT_Sr = 0.890; aP_GS2[13].dPHead = 0.1;
            aP_GS2[14].dT_Sr = 0.950; aP_GS2[14].dPHead = 0.05;
            aP_GS2[15].dT_Sr = 1; aP_GS2[15].dPHead = 0;
                      
            // _strGs1 gets no SrPDic entry; _strGs2 is used here instead.
            SrPDic.Add(_strGg, aP_GS2);
            SrPDic.Add(_strGs2, aP_GS2);            

            // [SF] (JICE)
            // [M], [C] (JICE)
            List<T_USPF_BASE_P_CS> aP_GSF = new List<T_USPF_BASE_P_CS>();
            List<T_USPF_BASE_P_CS> aP_GM = new List<T_USPF_BASE_P_CS>();
            for (int i = 0; i < 16; i++)
            {
                T_USPF_BASE_P_CS tpsf = new T_USPF_BASE_P_CS();
                T_USPF_BASE_P_CS tpm = new T_USPF_BASE_P_CS();
                aP_GSF.Add(tpsf);
                aP_GM.Add(tpm);
            }
            // Each dT_Sr is the matching aTP_GSF value times 5. For example, 0.119 × 5 = 0.595 and
            // 0.195 × 5 = 0.975, so the last row is 1.
            aP_GSF[0].dT_Sr = 0.595; aP_GSF[0].dPHead = 12;
            aP_GSF[1].dT_Sr = 0.600; aP_GSF[1].dPHead = 1.9;
            aP_GSF[2].dT_Sr = 0.615; aP_GSF[2].dPHead = 1.5;
            aP_GSF[3].dT_Sr = 0.645; aP_GSF[3].dPHead = 1.0;
            aP_GSF[4].dT_Sr = 0.675; aP_GSF[4].dPHead = 0.8;
            aP_GSF[5].dT_Sr = 0.690; aP_GSF[5].dPHead = 0.7;
            aP_GSF[6].dT_Sr = 0.705; aP_GSF[6].dPHead = 0.6;
            aP_GSF[7].dT_Sr = 0.730; aP_GSF[7].dPHead = 0.5;
            aP_GSF[8].dT_Sr = 0.765; aP_GSF[8].dPHead = 0.4;
            aP_GSF[9].dT_Sr = 0.800; aP_GSF[9].dPHead = 0.3;
            aP_GSF[10].dT_Sr = 0.830; aP_GSF[10].dPHead = 0.25;
            aP_GSF[11].dT_Sr = 0.865; aP_GSF[11].dPHead = 0.2;
            aP_GSF[12].dT_Sr = 0.905; aP_GSF[12].dPHead = 0.15;
            aP_GSF[13].dT_Sr = 0.940; aP_GSF[13].dPHead = 0.1;
            aP_GSF[14].dT_Sr = 0.975; aP_GSF[14].dPHead = 0.05;
            aP_GSF[15].dT_Sr = 1; aP_GSF[15].dPHead = 0;
            SrPDic.Add(_strGsf, aP_GSF);

            // Each dT_Sr is the matching aTP_GM value times 10, because that table ends at 0.100.
            // For example, 0.059 × 10 = 0.59 and 0.081 × 10 = 0.81.
            aP_GM[0].dT_Sr = 0.590; aP_GM[0].dPHead = 12;
            aP_GM[1].dT_Sr = 0.600; aP_GM[1].dPHead = 1.9;
            aP_GM[2].dT_Sr = 0.620; aP_GM[2].dPHead = 1.5;
            aP_GM[3].dT_Sr = 0.660; aP_GM[3].dPHead = 1.0;
            aP_GM[4].dT_Sr = 0.680; aP_GM[4].dPHead = 0.8;
            aP_GM[5].dT_Sr = 0.700; aP_GM[5].dPHead = 0.7;
            aP_GM[6].dT_Sr = 0.720; aP_GM[6].dPHead = 0.6;
            aP_GM[7].dT_Sr = 0.740; aP_GM[7].dPHead = 0.5;
            aP_GM[8].dT_Sr = 0.760; aP_GM[8].dPHead = 0.4; 
            aP_GM[9].dT_Sr = 0.810; aP_GM[9].dPHead = 0.3;
            aP_GM[10].dT_Sr = 0.840; aP_GM[10].dPHead = 0.25;
            aP_GM[11].dT_Sr = 0.880; aP_GM[11].dPHead = 0.2;
            aP_GM[12].dT_Sr = 0.920; aP_GM[12].dPHead = 0.15;
            aP_GM[13].dT_Sr = 0.950; aP_GM[13].dPHead = 0.1;
            aP_GM[14].dT_Sr = 0.980; aP_GM[14].dPHead = 0.05;
            aP_GM[15].dT_Sr = 1; aP_GM[15].dPHead = 0;
            SrPDic.Add(_strGm, aP_GM);
            
            //------------------- SrKDic
            // [G], [G-F], [GF] (JICE)
            // [S], [S-F], [SF] (JICE)
            List<T_USPF_BASE_K_CS> aK_GS = new List<T_USPF_BASE_K_CS>();
            List<T_USPF_BASE_K_CS> aK_M = new List<T_USPF_BASE_K_CS>();
            aK_GS.Clear();
            aK_M.Clear();
            for (int i = 0; i < 21; i++)
            {
                T_USPF_BASE_K_CS tkT = new T_USPF_BASE_K_CS();
                T_USPF_BASE_K_CS tkM = new T_USPF_BASE_K_CS();
                aK_GS.Add(tkT);
                aK_M.Add(tkM);
            }
            // The dKRatio column is identical to aTK_GS row by row. Each dT_Sr is the aTK_GS value
            // times 5, so row 10 goes from 0.1 to 0.5 and the last row ends at 1.
            aK_GS[0].dT_Sr = 0;    aK_GS[0].dKRatio = 0;
            aK_GS[1].dT_Sr = 0.05; aK_GS[1].dKRatio = 0.01;
            aK_GS[2].dT_Sr = 0.1;  aK_GS[2].dKRatio = 0.02;
            aK_GS[3].dT_Sr = 0.15; aK_GS[3].dKRatio = 0.03;
            aK_GS[4].dT_Sr = 0.2;  aK_GS[4].dKRatio = 0.04;
            aK_GS[5].dT_Sr = 0.25; aK_GS[5].dKRatio = 0.05;
            aK_GS[6].dT_Sr = 0.3;  aK_GS[6].dKRatio = 0.06;
            aK_GS[7].dT_Sr = 0.35; aK_GS[7].dKRatio = 0.08;
            aK_GS[8].dT_Sr = 0.4;  aK_GS[8].dKRatio = 0.09;
            aK_GS[9].dT_Sr = 0.45; aK_GS[9].dKRatio = 0.11;
            aK_GS[10].dT_Sr = 0.5; aK_GS[10].dKRatio = 0.13;
            aK_GS[11].dT_Sr = 0.55; aK_GS[11].dKRatio = 0.16;
            aK_GS[12].dT_Sr = 0.6; aK_GS[12].dKRatio = 0.19;
            aK_GS[13].dT_Sr = 0.65; aK_GS[13].dKRatio = 0.23;
            aK_GS[14].dT_Sr = 0.7; aK_GS[14].dKRatio = 0.29;
            aK_GS[15].dT_Sr = 0.75; aK_GS[15].dKRatio = 0.36;
            aK_GS[16].dT_Sr = 0.8; aK_GS[16].dKRatio = 0.45;
            aK_GS[17].dT_Sr = 0.85; aK_GS[17].dKRatio = 0.55;
            aK_GS[18].dT_Sr = 0.9; aK_GS[18].dKRatio = 0.65;
            aK_GS[19].dT_Sr = 0.95; aK_GS[19].dKRatio = 0.8;
            aK_GS[20].dT_Sr = 1; aK_GS[20].dKRatio = 1;
            SrKDic.Add(_strGg, aK_GS);
            SrKDic.Add(_strGs1, aK_GS);

            // [M], [C] (JICE)
            aK_M[0].dT_Sr = 0;   aK_M[0].dKRatio = 0;
            // The dKRatio column matches aTK_M row by row. Each dT_Sr is the aTK_M value times 10,
            // so row 1 goes from 0.005 to 0.05.
            aK_M[1].dT_Sr = 0.05; aK_M[1].dKRatio = 0.003;
            aK_M[2].dT_Sr = 0.1;  aK_M[2].dKRatio = 0.006;
            aK_M[3].dT_Sr = 0.15; aK_M[3].dKRatio = 0.01;
            aK_M[4].dT_Sr = 0.2;  aK_M[4].dKRatio = 0.015;
            aK_M[5].dT_Sr = 0.25; aK_M[5].dKRatio = 0.02;
            aK_M[6].dT_Sr = 0.3;  aK_M[6].dKRatio = 0.03;
            aK_M[7].dT_Sr = 0.35; aK_M[7].dKRatio = 0.04;
            aK_M[8].dT_Sr = 0.4;  aK_M[8].dKRatio = 0.05;
            aK_M[9].dT_Sr = 0.45; aK_M[9].dKRatio = 0.07;
            aK_M[10].dT_Sr = 0.5; aK_M[10].dKRatio = 0.09;
            aK_M[11].dT_Sr = 0.55; aK_M[11].dKRatio = 0.1;
            aK_M[12].dT_Sr = 0.6; aK_M[12].dKRatio = 0.14;
            aK_M[13].dT_Sr = 0.65; aK_M[13].dKRatio = 0.18;
            aK_M[14].dT_Sr = 0.7; aK_M[14].dKRatio = 0.23;
            aK_M[15].dT_Sr = 0.75; aK_M[15].dKRatio = 0.29;
            aK_M[16].dT_Sr = 0.8; aK_M[16].dKRatio = 0.36;            
            aK_M[17].dT_Sr = 0.85; aK_M[17].dKRatio = 0.46;
            aK_M[18].dT_Sr = 0.9; aK_M[18].dKRatio = 0.59;
            aK_M[19].dT_Sr = 0.95; aK_M[19].dKRatio = 0.75;
            aK_M[20].dT_Sr = 1; aK_M[20].dKRatio = 1;
            SrKDic.Add(_strGm, aK_M);

            // 단위는 m이 기준
            double dUnit = cAdapter.ConvValueTgtUnit2CurUnit(
                    new D_UNIT_INDEX(true) { nBase_Length = D_UNITSYS_LENGTH._INDEX_M },
                    D_UNITSYS._LENGTH, 1);

            // dUnit is the current-unit value of 1 m. When the current unit is already metres, the
            // heads stay as written. Returning here is harmless because every dictionary is
            // already filled.
            if (dUnit == 1) return;
            // Only the six P tables are scaled; dT_Sr and every dKRatio column stay unitless. Each
            // list object appears in exactly one call here even when several keys share it, so no
            // table is scaled twice. Because the dictionaries hold these same references, they see
            // the new values.
            MultiplyUnit(ref aTP_Gg, dUnit);
            MultiplyUnit(ref aTP_GSF, dUnit);
            MultiplyUnit(ref aTP_GM, dUnit);

            // These are the SrPDic lists. aP_GS2 alone covers both of its keys.
            MultiplyUnit(ref aP_GS2, dUnit);
            MultiplyUnit(ref aP_GSF, dUnit);
            MultiplyUnit(ref aP_GM, dUnit);
        }

        /// <summary>
        /// Changes the rows in place. Since the rows are the objects the dictionaries hold, no
        /// reassignment of pL or the dictionaries is needed.
        /// </summary>
        private void MultiplyUnit(ref List<T_USPF_BASE_P_CS> pL, double dUnit)
        {
            for (int i = 0; i < pL.Count; i++)
            {
                // Only the head column changes. With a factor of 1000, for instance, row 0 goes
                // from 12 to 12000 and the last row stays 0.
                pL[i].dPHead *= dUnit;
            }
        }
    }
}
