/*
 * Builds a fixed catalogue of steel sheet pile sections in four shape groups, each with parallel
 * name and property arrays, and serves it through one lazily created shared instance. The
 * constructor fills the groups in index order. The combination group copies plate thicknesses from
 * the U-shape group, so InitU must run before InitCOMB. GetSectData reads one stored entry and
 * converts its dimensions and properties from their stored base units into the current unit
 * system. GetCombAName and GetCombBName map a combination index to names taken from the U-shape
 * name list.
 */
using GTS2D_adp;
using gdbAdapter;
using System;

namespace CymeVio
{
    public class STEAL_SHEET_DATA
    {
        /////////////////////////////////////////////
        // 0 - U-shape
        // 1 - Hat-shape 
        // 2 - Line-shape
        // 3 - Combination
        public int[] TYPE_SIZE = new int[] { 8, 2, 2, 7 };
        /// <summary>
        /// Entry j of DATA_TYPE_NAME[g] labels DATA_TYPE[g][j], so each name list must stay in step
        /// with the count in TYPE_SIZE[g].
        /// </summary>
        public string[][] DATA_TYPE_NAME = null;

        /// <summary>
        /// Property entries per group, read by GetSectData, which treats dW, dH, dT1 and dT2 as
        /// millimetres and the remaining values on a metre and kN base.
        /// </summary>
        gdbAdapter.T_SPRO_SLFD_SECT_CS[][] DATA_TYPE = null;

        private static STEAL_SHEET_DATA _Instance = null;

        private STEAL_SHEET_DATA()
        {
            this.DATA_TYPE = new gdbAdapter.T_SPRO_SLFD_SECT_CS[5][];
            this.DATA_TYPE_NAME = new string[5][];

            InitU();

            InitHAT();

            InitLINE();

            InitCOMB();
        }

        private void InitU()
        {
            int i = 0;

            DATA_TYPE_NAME[i] = new string[] { "NS-SP-Ⅱ", "NS-SP-Ⅲ", "NS-SP-Ⅳ", "NS-SP-VL", 
                "NS-SP-ⅥL", "NS-SP-ⅡW", "NS-SP-ⅢW", "NS-SP-ⅣW"};

            // The array length comes from TYPE_SIZE, so adding a section means raising the count
            // there as well as adding its name and its property line.
            DATA_TYPE[i] = new gdbAdapter.T_SPRO_SLFD_SECT_CS[TYPE_SIZE[i]];
            for (int j = 0; j < TYPE_SIZE[i]; j++)
            {
                DATA_TYPE[i][j] = new gdbAdapter.T_SPRO_SLFD_SECT_CS();
                // Each entry is initialized before its fields are set. Fields not assigned below,
                // such as dT2 outside the combination group, keep whatever Initialize leaves.
                DATA_TYPE[i][j].Initialize();
            }

            // Each line fills one entry: width, height and plate thickness in mm, then dWeight,
            // dArea, dI and dZ.
            DATA_TYPE[i][0].dW = 400.0; DATA_TYPE[i][0].dH = 100.0; DATA_TYPE[i][0].dT1 = 10.5; DATA_TYPE[i][0].dWeight = 78.5; DATA_TYPE[i][0].dArea = 0.0153; DATA_TYPE[i][0].dI = 0.000087400; DATA_TYPE[i][0].dZ = 0.000874;
            DATA_TYPE[i][1].dW = 400.0; DATA_TYPE[i][1].dH = 125.0; DATA_TYPE[i][1].dT1 = 13.0; DATA_TYPE[i][1].dWeight = 78.5; DATA_TYPE[i][1].dArea = 0.0191; DATA_TYPE[i][1].dI = 0.000168000; DATA_TYPE[i][1].dZ = 0.00134;
            DATA_TYPE[i][2].dW = 400.0; DATA_TYPE[i][2].dH = 170.0; DATA_TYPE[i][2].dT1 = 15.5; DATA_TYPE[i][2].dWeight = 78.5; DATA_TYPE[i][2].dArea = 0.02425; DATA_TYPE[i][2].dI = 0.000386000; DATA_TYPE[i][2].dZ = 0.00227;
            DATA_TYPE[i][3].dW = 500.0; DATA_TYPE[i][3].dH = 200.0; DATA_TYPE[i][3].dT1 = 24.3; DATA_TYPE[i][3].dWeight = 78.5; DATA_TYPE[i][3].dArea = 0.02676; DATA_TYPE[i][3].dI = 0.000630000; DATA_TYPE[i][3].dZ = 0.00315;
            DATA_TYPE[i][4].dW = 500.0; DATA_TYPE[i][4].dH = 225.0; DATA_TYPE[i][4].dT1 = 27.6; DATA_TYPE[i][4].dWeight = 78.5; DATA_TYPE[i][4].dArea = 0.0306; DATA_TYPE[i][4].dI = 0.000860000; DATA_TYPE[i][4].dZ = 0.00382;
            DATA_TYPE[i][5].dW = 600.0; DATA_TYPE[i][5].dH = 130.0; DATA_TYPE[i][5].dT1 = 10.3; DATA_TYPE[i][5].dWeight = 78.5; DATA_TYPE[i][5].dArea = 0.01312; DATA_TYPE[i][5].dI = 0.000130000; DATA_TYPE[i][5].dZ = 0.001;
            DATA_TYPE[i][6].dW = 600.0; DATA_TYPE[i][6].dH = 180.0; DATA_TYPE[i][6].dT1 = 13.4; DATA_TYPE[i][6].dWeight = 78.5; DATA_TYPE[i][6].dArea = 0.01732; DATA_TYPE[i][6].dI = 0.000324000; DATA_TYPE[i][6].dZ = 0.0018;
            DATA_TYPE[i][7].dW = 600.0; DATA_TYPE[i][7].dH = 210.0; DATA_TYPE[i][7].dT1 = 18.0; DATA_TYPE[i][7].dWeight = 78.5; DATA_TYPE[i][7].dArea = 0.02255; DATA_TYPE[i][7].dI = 0.000567000; DATA_TYPE[i][7].dZ = 0.0027;
        }
        private void InitHAT()
        {
            int i = 1;

            DATA_TYPE_NAME[i] = new string[] { "NS-SP-10H", "NS-SP-25H"};

            DATA_TYPE[i] = new gdbAdapter.T_SPRO_SLFD_SECT_CS[TYPE_SIZE[i]];
            for (int j = 0; j < TYPE_SIZE[i]; j++)
            {
                DATA_TYPE[i][j] = new gdbAdapter.T_SPRO_SLFD_SECT_CS();
                DATA_TYPE[i][j].Initialize();
            }

            DATA_TYPE[i][0].dW = 900.0; DATA_TYPE[i][0].dH = 230.0; DATA_TYPE[i][0].dT1 = 10.8; DATA_TYPE[i][0].dWeight = 78.5; DATA_TYPE[i][0].dArea = 0.0122; DATA_TYPE[i][0].dI = 0.000105000; DATA_TYPE[i][0].dZ = 0.000902;
            DATA_TYPE[i][1].dW = 900.0; DATA_TYPE[i][1].dH = 300.0; DATA_TYPE[i][1].dT1 = 13.2; DATA_TYPE[i][1].dWeight = 78.5; DATA_TYPE[i][1].dArea = 0.01604; DATA_TYPE[i][1].dI = 0.000244000; DATA_TYPE[i][1].dZ = 0.00161;
        }
        private void InitLINE()
        {
            int i = 2;

            DATA_TYPE_NAME[i] = new string[] { "NS-SP-FL", "NS-SP-FXL" };

            DATA_TYPE[i] = new gdbAdapter.T_SPRO_SLFD_SECT_CS[TYPE_SIZE[i]];
            for (int j = 0; j < TYPE_SIZE[i]; j++)
            {
                DATA_TYPE[i][j] = new gdbAdapter.T_SPRO_SLFD_SECT_CS();
                DATA_TYPE[i][j].Initialize();
            }

            //NS-SP-FL = Ⅳ
            DATA_TYPE[i][0].dW = 500.0; DATA_TYPE[i][0].dH = 44.5; DATA_TYPE[i][0].dT1 = 9.50; DATA_TYPE[i][0].dWeight = 78.5; DATA_TYPE[i][0].dArea = 0.01571000; DATA_TYPE[i][0].dI = 0.0000039600; DATA_TYPE[i][0].dZ = 0.000089000;
            //NS-SP-FXL = Ⅴ
            DATA_TYPE[i][1].dW = 500.0; DATA_TYPE[i][1].dH = 47.0; DATA_TYPE[i][1].dT1 = 12.70; DATA_TYPE[i][1].dWeight = 78.5; DATA_TYPE[i][1].dArea = 0.01967000; DATA_TYPE[i][1].dI = 0.0000057000; DATA_TYPE[i][1].dZ = 0.000121;
        }
        private void InitCOMB()
        {
            int i = 3;
            // Base selects the U-shape group, whose dT1 values the combinations reuse.
            int Base = 0;
            
            DATA_TYPE_NAME[i] = new string[] { "NS-SP(Ⅳ+Ⅳ)", "NS-SP(ⅤL+ⅤL)", "NS-SP(ⅥL+ⅤL)", "NS-SP(ⅥL+ⅥL)", "NS-SP(ⅢW+ⅢW)", "NS-SP(ⅣW+ⅢW)", "NS-SP(ⅣW+ⅣW)"};

            DATA_TYPE[i] = new gdbAdapter.T_SPRO_SLFD_SECT_CS[TYPE_SIZE[i]];
            for (int j = 0; j < TYPE_SIZE[i]; j++)
            {
                DATA_TYPE[i][j] = new gdbAdapter.T_SPRO_SLFD_SECT_CS();
                DATA_TYPE[i][j].Initialize();
            }

            // Combination 0 takes both dT1 and dT2 from U entry 2, giving 15.5 for each. Changing
            // a U thickness therefore changes every combination that points at it.
            DATA_TYPE[i][0].dW = 400; DATA_TYPE[i][0].dH = 387.0; DATA_TYPE[i][0].dT1 = DATA_TYPE[Base][2].dT1; DATA_TYPE[i][0].dT2 = DATA_TYPE[Base][2].dT1;  DATA_TYPE[i][0].dWeight = 78.5; DATA_TYPE[i][0].dArea = 0.0484; DATA_TYPE[i][0].dI = 0.00103000; DATA_TYPE[i][0].dZ = 0.00535;
            DATA_TYPE[i][1].dW = 500; DATA_TYPE[i][1].dH = 445.0; DATA_TYPE[i][1].dT1 = DATA_TYPE[Base][3].dT1; DATA_TYPE[i][1].dT2 = DATA_TYPE[Base][3].dT1; DATA_TYPE[i][1].dWeight = 78.5; DATA_TYPE[i][1].dArea = 0.05352; DATA_TYPE[i][1].dI = 0.00158000; DATA_TYPE[i][1].dZ = 0.0071;
            // Mixed pairs take their thicknesses from two different U entries: here dT1 = 27.6
            // comes from U entry 4 and dT2 = 24.3 from U entry 3.
            DATA_TYPE[i][2].dW = 500; DATA_TYPE[i][2].dH = 471.0; DATA_TYPE[i][2].dT1 = DATA_TYPE[Base][4].dT1; DATA_TYPE[i][2].dT2 = DATA_TYPE[Base][3].dT1; DATA_TYPE[i][2].dWeight = 78.5; DATA_TYPE[i][2].dArea = 0.05736; DATA_TYPE[i][2].dI = 0.00186000; DATA_TYPE[i][2].dZ = 0.00774;
            DATA_TYPE[i][3].dW = 500; DATA_TYPE[i][3].dH = 497.0; DATA_TYPE[i][3].dT1 = DATA_TYPE[Base][4].dT1; DATA_TYPE[i][3].dT2 = DATA_TYPE[Base][4].dT1; DATA_TYPE[i][3].dWeight = 78.5; DATA_TYPE[i][3].dArea = 0.06120; DATA_TYPE[i][3].dI = 0.00217000; DATA_TYPE[i][3].dZ = 0.00875;
            DATA_TYPE[i][4].dW = 600; DATA_TYPE[i][4].dH = 404.0; DATA_TYPE[i][4].dT1 = DATA_TYPE[Base][6].dT1; DATA_TYPE[i][4].dT2 = DATA_TYPE[Base][6].dT1; DATA_TYPE[i][4].dWeight = 78.5; DATA_TYPE[i][4].dArea = 0.03463; DATA_TYPE[i][4].dI = 0.00084300; DATA_TYPE[i][4].dZ = 0.00417;
            DATA_TYPE[i][5].dW = 600; DATA_TYPE[i][5].dH = 435.0; DATA_TYPE[i][5].dT1 = DATA_TYPE[Base][7].dT1; DATA_TYPE[i][5].dT2 = DATA_TYPE[Base][6].dT1; DATA_TYPE[i][5].dWeight = 78.5; DATA_TYPE[i][5].dArea = 0.03987; DATA_TYPE[i][5].dI = 0.00111000; DATA_TYPE[i][5].dZ = 0.00477;
            DATA_TYPE[i][6].dW = 600; DATA_TYPE[i][6].dH = 466.0; DATA_TYPE[i][6].dT1 = DATA_TYPE[Base][7].dT1; DATA_TYPE[i][6].dT2 = DATA_TYPE[Base][7].dT1; DATA_TYPE[i][6].dWeight = 78.5; DATA_TYPE[i][6].dArea = 0.04510; DATA_TYPE[i][6].dI = 0.00144000; DATA_TYPE[i][6].dZ = 0.00619;
        }


        /// <summary>
        /// Copies entry nIndex of group nType into Sect with unit conversion and returns true. If
        /// either index is at or beyond its count, it returns false without touching Sect; for
        /// example, nType 1 with nIndex 2 fails because the hat group holds 2 entries.
        /// </summary>
        public bool GetSectData(int nType, int nIndex, ref gdbAdapter.T_SPRO_SLFD_SECT_CS Sect)
        {
            if (nType >= TYPE_SIZE.Length) return false;
            if (nIndex >= TYPE_SIZE[nType]) return false;

            DBAdapter oDocPoint = DBAdapter.GetDocPoint();
            // oUnit describes the units the stored values are in, and ConvertTgtUnitData2CurUnit
            // converts each value from that unit set into the current one.
            gdbAdapter.D_UNIT_INDEX oUnit = new gdbAdapter.D_UNIT_INDEX(true);

            // 단면 데이타는 뽑은걸 고대로 사용합니다.
            oUnit.nBase_Length = gdbAdapter.D_UNITSYS_LENGTH._INDEX_MM;
            oUnit.nBase_Force = gdbAdapter.D_UNITSYS_FORCE._INDEX_KN;

            Sect.dW = oDocPoint.mainAdapter.ConvertTgtUnitData2CurUnit(oUnit, gdbAdapter.D_UNITSYS._LENGTH, DATA_TYPE[nType][nIndex].dW);
            Sect.dH = oDocPoint.mainAdapter.ConvertTgtUnitData2CurUnit(oUnit, gdbAdapter.D_UNITSYS._LENGTH, DATA_TYPE[nType][nIndex].dH);
            Sect.dT1 = oDocPoint.mainAdapter.ConvertTgtUnitData2CurUnit(oUnit, gdbAdapter.D_UNITSYS._LENGTH, DATA_TYPE[nType][nIndex].dT1);
            Sect.dT2 = oDocPoint.mainAdapter.ConvertTgtUnitData2CurUnit(oUnit, gdbAdapter.D_UNITSYS._LENGTH, DATA_TYPE[nType][nIndex].dT2);

            // The length base switches to metres before the last four conversions, so dWeight,
            // dArea, dI and dZ are read as metre-based values while the force base stays kN. Each
            // call passes its own unit kind.
            oUnit.nBase_Length = gdbAdapter.D_UNITSYS_LENGTH._INDEX_M;
            Sect.dWeight = oDocPoint.mainAdapter.ConvertTgtUnitData2CurUnit(oUnit, gdbAdapter.D_UNITSYS._WEIGHT, DATA_TYPE[nType][nIndex].dWeight);
            Sect.dArea = oDocPoint.mainAdapter.ConvertTgtUnitData2CurUnit(oUnit, gdbAdapter.D_UNITSYS._LENGTH, DATA_TYPE[nType][nIndex].dArea);
            Sect.dI = oDocPoint.mainAdapter.ConvertTgtUnitData2CurUnit(oUnit, gdbAdapter.D_UNITSYS._VOLUME, DATA_TYPE[nType][nIndex].dI);
            Sect.dZ = oDocPoint.mainAdapter.ConvertTgtUnitData2CurUnit(oUnit, gdbAdapter.D_UNITSYS._AREA, DATA_TYPE[nType][nIndex].dZ);

            return true;
        }

        /// <summary>
        /// Returns the U-shape name used for the first sheet of a combination, in the same order as
        /// the combination list. For example, 2 returns DATA_TYPE_NAME[0][4], "NS-SP-ⅥL". Any value
        /// above 6 returns "None".
        /// </summary>
        public string GetCombAName(uint nShapeType)
        {
            int Type = 0;

            switch (nShapeType)
            {
                case 0: return DATA_TYPE_NAME[Type][2]; //"NS-SP(Ⅳ+Ⅳ)"
                case 1: return DATA_TYPE_NAME[Type][3]; //"NS-SP(ⅤL+ⅤL)"
                case 2: return DATA_TYPE_NAME[Type][4]; //"NS-SP(ⅥL+ⅤL)"
                case 3: return DATA_TYPE_NAME[Type][4]; //"NS-SP(ⅥL+ⅥL)"
                case 4: return DATA_TYPE_NAME[Type][6]; //"NS-SP(ⅢW+ⅢW)"
                case 5: return DATA_TYPE_NAME[Type][7]; //"NS-SP(ⅣW+ⅢW)"
                case 6: return DATA_TYPE_NAME[Type][7]; //"NS-SP(ⅣW+ⅣW)"
                default: break;
            }
            return "None";
        }

        /// <summary>
        /// Same mapping for the second sheet. It differs from GetCombAName only for cases 2 and 5:
        /// here 2 returns index 3 ("NS-SP-VL") and 5 returns index 6 ("NS-SP-ⅢW"), where
        /// GetCombAName returns 4 and 7.
        /// </summary>
        public string GetCombBName(uint nShapeType)
        {
            int Type = 0;

            switch (nShapeType)
            {
                case 0: return DATA_TYPE_NAME[Type][2]; //"NS-SP(Ⅳ+Ⅳ)"
                case 1: return DATA_TYPE_NAME[Type][3]; //"NS-SP(ⅤL+ⅤL)"
                case 2: return DATA_TYPE_NAME[Type][3]; //"NS-SP(ⅥL+ⅤL)"
                case 3: return DATA_TYPE_NAME[Type][4]; //"NS-SP(ⅥL+ⅥL)"
                case 4: return DATA_TYPE_NAME[Type][6]; //"NS-SP(ⅢW+ⅢW)"
                case 5: return DATA_TYPE_NAME[Type][6]; //"NS-SP(ⅣW+ⅢW)"
                case 6: return DATA_TYPE_NAME[Type][7]; //"NS-SP(ⅣW+ⅣW)"
                default: break;
            }
            return "None";
        }


        /// <summary>
        /// The first call runs the constructor and builds every table. Later calls return that same
        /// object, so the public arrays are shared by all callers, and a change made through one
        /// caller is seen by the rest.
        /// </summary>
        public static STEAL_SHEET_DATA GetInstance()
        {
            if (_Instance == null)
            {
                _Instance = new STEAL_SHEET_DATA();
            }

            return _Instance;
        }
    }
}
