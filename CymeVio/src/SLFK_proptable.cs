/*
 * Holds the properties of one SLFK soil material and copies them to and from the database's
 * base-material and model structs, and supplies headers and rows for a property table of such
 * materials. SLFKDGNProperty maps its fields one by one onto T_GMAT_BASE_CS and
 * T_GMAT_MODEL_SOLIFLUK_CS. SLFKPropTableData gets the material keys through DBAdapter and appends
 * one converted object per key to m_lstSLFK.
 */
using System.Collections.Generic;
using gdbAdapter;
using MAF.Forms;
using GTS2D_adp;
namespace CymeVio
{
    public class SLFKDGNProperty
    {
        public uint ID;           //  编号
        public string NAME;
        public double YT;
        public double YSAT;
        public double N0;
        public double FC;
        public double C;
        public double PI;
        public double K0;               //侧压力系数K0
        public double E0;
        public double FL;
        public bool bFLB;
        public double FLB;
        public double RU;
        public int ALPHA;               //临帖角度
        public double POISSON;

        /// <summary>
        /// Defaults come from freshly initialized structs with ID 0, so a new object holds whatever
        /// Initialize sets.
        /// </summary>
        public SLFKDGNProperty()
        {
            gdbAdapter.T_GMAT_BASE_CS base_cs = new gdbAdapter.T_GMAT_BASE_CS();
            base_cs.Initialize();
            gdbAdapter.T_GMAT_MODEL_SOLIFLUK_CS solifluk_cs = new gdbAdapter.T_GMAT_MODEL_SOLIFLUK_CS();
            solifluk_cs.Initialize();

            this.Convert2CS(0, base_cs, solifluk_cs);
        }

        #region 类转换

        /// <summary>
        /// Fills the output ID and both structs; the model number is always set to _SLFK, which
        /// Convert2CS does not read back.
        /// </summary>
        public void Convert2DB(ref uint ID, ref gdbAdapter.T_GMAT_BASE_CS Base, ref T_GMAT_MODEL_SOLIFLUK_CS Solifluk)
        {
            ID = this.ID;
            Base.strName = this.NAME;
            Base.nModel = (uint)D_GMAT_MODEL._SLFK;
            Base.dWeightDensity = this.YT;
            Base.dSaturatedWDensity = this.YSAT;
            Solifluk.dN0 = this.N0;
            Solifluk.dFC = this.FC;
            Base.dCohesion = this.C;
            Base.dFrictionAngle = this.PI;
            Base.dK0 = this.K0;
            Solifluk.dE0 = this.E0;
            Solifluk.dFL = this.FL;
            Solifluk.bFLB = this.bFLB;
            Solifluk.dFLB = this.FLB;
            Solifluk.dRu = this.RU;
            Solifluk.iAlpha = this.ALPHA;
            Base.dPoissonRatio = this.POISSON;
        }

        /// <summary>
        /// Inverse of Convert2DB field by field, the bFLB switch included.
        /// </summary>
        public void Convert2CS(uint ID, T_GMAT_BASE_CS Base, T_GMAT_MODEL_SOLIFLUK_CS Solifluk)
        {
            this.ID = ID;
            this.NAME = Base.strName;
            this.YT = Base.dWeightDensity;
            this.YSAT = Base.dSaturatedWDensity;
            this.N0 = Solifluk.dN0;
            this.FC = Solifluk.dFC;
            this.C = Base.dCohesion;
            this.PI = Base.dFrictionAngle;
            this.K0 = Base.dK0;
            this.E0 = Solifluk.dE0;
            this.FL = Solifluk.dFL;
            this.bFLB = Solifluk.bFLB;
            this.FLB = Solifluk.dFLB;
            this.RU = Solifluk.dRu;
            this.ALPHA = Solifluk.iAlpha;
            this.POISSON = Base.dPoissonRatio;
        }

        #endregion
    }
    public class SLFKPropTableData
    {
        /// <summary>
        /// Must match the 15 entries returned by GetHeaderList.
        /// </summary>
        internal int GetPropColumnNum()
        {
            return 15;
        }
        /// <summary>
        /// Unit labels are looked up on each call, so headers follow the current unit system. The
        /// list is not in header-number order: α follows E0, then come FL, FLB, v and ru.
        /// </summary>
        internal List<string> GetHeaderList()
        {
            string strUnitSys_Stress = cAdapter.GetUnitSystem(D_UNITSYS._ELAST);
            string strUnitSys_Density = cAdapter.GetUnitSystem(D_UNITSYS._DENSITY);

            string strHeader1 = "ID";
            string strHeader2 = "Name";
            string strHeader3 = string.Format("{0}({1})", "γt", strUnitSys_Density);
            string strHeader4 = string.Format("{0}({1})", "γsat", strUnitSys_Density);
            string strHeader5 = "N0";
            string strHeader6 = "FC(%)";
            string strHeader7 = string.Format("{0}({1})", "C", strUnitSys_Stress);
            string strHeader8 = "φ(°)";
            string strHeader9 = "K0";
            string strHeader10 = string.Format("{0}({1})", "E0", strUnitSys_Stress);
            string strHeader11 = "FL";
            string strHeader12 = "FLB";
            string strHeader13 = "ru";
            string strHeader14 = "v";
            string strHeader15 = "α";
            
            return new List<string>()
            {
                strHeader1, strHeader2, strHeader3, strHeader4 ,strHeader5 
               ,strHeader6, strHeader7, strHeader8, strHeader9, strHeader10
               ,strHeader15, strHeader11 ,strHeader12, strHeader14, strHeader13
            };
        }

        private string UnitForm(string unit)
        {
            return "(" + unit + ")";
        }

        internal SLFKDGNProperty GetDefault()
        {
            return new SLFKDGNProperty();
        }

        /// <summary>
        /// Returns without adding anything when GetGmatKeyList returns 0; otherwise each key is
        /// read with GetGmatSoliFluk and converted. Entries are appended without clearing
        /// m_lstSLFK, so a second call adds them again.
        /// </summary>
        public void GetData()
        {
            DBAdapter dba = DBAdapter.GetDocPoint();
            uint[] keys, l3d;
            gdbAdapter.T_GMAT_MODEL_SOLIFLUK_CS pCS = new T_GMAT_MODEL_SOLIFLUK_CS();
            gdbAdapter.T_GMAT_BASE_CS pBase = new T_GMAT_BASE_CS();

            if (dba.attrAdapter.GetGmatKeyList(out keys, out l3d) == 0)
                return;
            for (int i = 0; i < keys.Length; i++)
            {
                SLFKDGNProperty slfk = new SLFKDGNProperty();
                dba.attrAdapter.GetGmatSoliFluk(keys[i], pBase, pCS);
                slfk.Convert2CS(keys[i], pBase, pCS);
                m_lstSLFK.Add(slfk);
            }
        }

        /// <summary>
        /// Filled by GetData in the order the keys are returned.
        /// </summary>
        internal List<SLFKDGNProperty> m_lstSLFK = new List<SLFKDGNProperty>();
    }
}
