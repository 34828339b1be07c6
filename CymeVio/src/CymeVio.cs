/*
 * Declares shared types with no executable code: enums that number display-setting and stage tree
 * nodes, plain data structs of named numeric parameters, grid layout constants, and small
 * interfaces. SubjectReport and ObserverReport pair up so that a subject's RptNotify(int) and an
 * observer's RptUpdate(int) carry the same position argument. Since the enums rely on their
 * integer values, reordering or inserting members changes the numbers that other code stores or
 * compares.
 */
namespace CymeVio
{
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Members have no explicit values, so ROOT is 0 and each later member is one more than the one
    /// before it; adding a member in the middle shifts every value after it.
    /// </summary>
    public enum DisplaySettingNodeID
    {
        ROOT,
        GENERAL,
        LOAD,
        BOUNDARY,
        RESULT,
        VIEW_DISPLAY,
        GEOMETRY_DISPLAY,
        NODE_DISPLAY,
        ELEMENT_DISPLAY,
        SPRO_DISPLAY,
        NODAL_LOAD,
        PRESSURE_LOAD,
        BEAM_LOAD,
        PRESCRIBED_DISPLACEMENT,
        PRESTRESS,
        INITIAL_STRESS,
        NODAL_TEMPERATURE,
        ELEMENT_TEMPERATURE,
        TEMPERATURE_GRADIENT,
        SLOPE_CURVE_LOAD,
        CURVE_LOAD,
        NODAL_MASS,
        DYNAMIC_SURFACE_LOAD,
        DYNAMIC_NODAL_LOAD,
        FLIP_PRESSURE_LOAD,
        LIQCA_INIT_STRESS,
        FLIP_NODAL_FLUX,
        FLIP_SURFACE_FLUX,
        SLFK_LOAD,
        SUPPORT,
        NODAL_HEAD,
        NODAL_FLUX,
        SURFACE_FLUX,
        CHANGE_ATTRIBUTE,
        CHANGE_DRAIN_PROPERTY,
        GRID_N_RADIUS,
        POLYGON_FAILURE_SURFACE,
        WATER_LEVEL,
        SETTLEMENT_POSITION,
        DRAINING,
        NON_CONSOLIDATION,
        CHST_AREA,
        NON_CONSOLIDATION_E,
        LIMIT_CIRCULARSURFACE,
        WATER_BOUNDARY,
        TRANSMITTING,
        BEUN,
        VBUD,
        DRNL,
        COMPOSITE_BLOCK,
        TENSION_CRACK,
        REVIEW_BOUNDARY,
        REPEAT_BOUNDARY,
        RPLC_BOUNDARY,
        INFINITE_BOUNDARY,
        SLFK_SLYR,
        SLFK_SBLN,
        SLFK_SBDL,
        SLFK_SBND,
        SLFK_PREV,
        SLFK_BANK,
        SLFK_LEGEND,
        SLFK_RESULT_LOAD,
        WATER_SURFACE,
        /// <summary>
        /// ID_END must stay last: with the 64 members before it (ROOT = 0 through WATER_SURFACE =
        /// 63), its value is 64, which is the count of real node IDs.
        /// </summary>
        ID_END
    }
    public enum DisplaySettingNodeType
    {
        INTERNAL,
        EXTERNAL
    }

    /// <summary>
    /// As a struct, assigning a GPILE copies every field, and a default instance has zero numbers
    /// and a null Name.
    /// </summary>
    public struct GPILE
    {
        public uint ID;
        public string Name;
        public double PILEDM;
        public double SPACNG;
        public double PFACT;
        /// <summary>
        /// IUST and IRYL are uint here, while LBEAM, LPLANE, MSPRING and NBEAM declare IRYL as int,
        /// so moving values between these records may need a cast.
        /// </summary>
        public uint IUST;
        public uint IRYL;
        public double alpae;
        public double betae;
        public double EFRHO;
        public uint KILL;
    }

    public static class GridConstants
    {
        /// <summary>
        /// These are compile-time constants, so any assembly that uses them keeps the old value
        /// until it is rebuilt.
        /// </summary>
        public const int DEFAULT_ROW_HEIGHT = 20;
        public const int CHECKBOX_COLUMN_WIDTH = 30;
        public const int STATUS_COLUMN_WIDTH = 50;
        /// <summary>
        /// NAME_COLUMN_WIDTH and TYPE_COLUMN_WIDTH are written as hex literals, while the other
        /// widths are decimal.
        /// </summary>
        public const int NAME_COLUMN_WIDTH = 0x11d;
        public const int TYPE_COLUMN_WIDTH = 0xaf;
        public const string CHECKED = "Checked";
        public const string UNCHECKED = "UnChecked";
        /// <summary>
        /// The suffix includes its parentheses, so text built with it ends in the full "(MODS)"
        /// string.
        /// </summary>
        public const string MODS_SUFFIX = "(MODS)";
    }

    public enum INTERFACE_TYPE
    {
        BETWEEN2D,
        BETWEEN1D2D,
        BETWEEN1D2DS
    }

    public interface IStructuralMessage
    {
        /// <summary>
        /// The signature follows the event-handler pattern: sender first, then the payload object.
        /// </summary>
        void UpDateStructuralUIAdapter(object sender, StructuralMessage structuralMessage);
    }

    /// <summary>
    /// Pairs two lookups: a member's value by name, and a member's name by position.
    /// </summary>
    internal interface IWRObjectIndexer
    {
        int MemberCount { get; }

        string Name { get; set; }

        /// <summary>
        /// Reads or writes a member by its name; the interface does not define what happens
        /// for an unknown name.
        /// </summary>
        object this[string strMember] { get; set; }

        /// <summary>
        /// Read-only lookup from a position to a member name; callers walk the positions
        /// from 0 to MemberCount minus 1.
        /// </summary>
        string this[int nIndex] { get; }

        void Initialize();
    }

    public struct LBEAM
    {
        public uint ID;
        public string Name;
        public double G;
        public double v;
        public double y;
        public double AREA;
        public double RIN;
        public double EFA;
        public int L;
        public uint IUST;
        public double WIDTH;
        public int IRYL;
        public double alpae;
        public double betae;
    }

    public struct LPLANE
    {
        public uint ID;
        public string Name;
        public double E;
        public double v;
        public double y;
        public double width;
        public int L;
        public int LR;
        public int joints;
        public uint IUST;
        public int IRYL;
        public double alpae;
        public double betae;
    }

    public struct LSPRING
    {
        public uint ID;
        public string Name;
        public double Kx;
        public double Ky;
        public double Kr;
        public int IRYL;
        public double alpae;
        public double betae;
        /// <summary>
        /// Unlike the other records, LSPRING has no single IUST field; it has three, IUSTX, IUSTY
        /// and IUSTR, and all three are double.
        /// </summary>
        public double IUSTX;
        public double IUSTY;
        public double IUSTR;
    }

    internal enum ListIndex
    {
        CROWNFRONT,
        CROWNBACK,
        LEVEEFRONT,
        LEVEEBACK,
        /// <summary>
        /// NUM follows the four real entries, so its value is 4, their count.
        /// </summary>
        NUM
    }

    public struct MSPRING
    {
        public uint ID;
        public string Name;
        public double y;
        public double qma;
        public double Gma;
        public double Kma;
        public double mg;
        public double mk;
        public double v;
        public double n;
        public double c;
        public double qf;
        public double HMAX;
        public double qp;
        public double s1;
        public double w1;
        public double p1;
        public double p2;
        public double c1;
        public double WKF;
        public int IAABB;
        public double FAABB;
        public double AA;
        public double BB;
        public int IVVC;
        public double C0VV;
        public double CYVV;
        public double CXVV;
        public int FVVG;
        public double G0VV;
        public double GYVV;
        public double GXVV;
        public double WIDTH;
        public int L;
        public int LR;
        public int joints;
        public uint IUST;
        public int IRYL;
        public double alpae;
        public double betae;
        public int IGKSW;
        public int ITMP3;
        public int ITEMRD;
        public double STOL;
        public double SUS;
    }

    public enum MTreeDSItemType
    {
        MT_IT_DS_STAGE,
        MT_IT_DS_SUB_STAGE
    }

    /// <summary>
    /// Values start at 1, so default(MTreeStageItemType), which is 0, matches no member. The values
    /// run without gaps from 1 to 24 in three blocks of eight (_D_, _AC_, _DA_). Each block lists
    /// LAYERSET, MESHSET, BNDRSET and LOADSET, with every odd ROOT value followed by its set at the
    /// next even value.
    /// </summary>
    public enum MTreeStageItemType
    {
        _D_LAYERSET_ROOT = 1,
        _D_LAYERSET = 2,
        _D_MESHSET_ROOT = 3,
        _D_MESHSET = 4,
        _D_BNDRSET_ROOT = 5,
        _D_BNDRSET = 6,
        _D_LOADSET_ROOT = 7,
        _D_LOADSET = 8,
        _AC_LAYERSET_ROOT = 9,
        _AC_LAYERSET = 10,
        _AC_MESHSET_ROOT = 11,
        _AC_MESHSET = 12,
        _AC_BNDRSET_ROOT = 13,
        _AC_BNDRSET = 14,
        _AC_LOADSET_ROOT = 15,
        /// <summary>
        /// Hex and decimal literals are mixed here, but the sequence stays contiguous: 0x10 is 16
        /// and 0x15 is 21.
        /// </summary>
        _AC_LOADSET = 0x10,
        _DA_LAYERSET_ROOT = 0x11,
        _DA_LAYERSET = 0x12,
        _DA_MESHSET_ROOT = 0x13,
        _DA_MESHSET = 20,
        _DA_BNDRSET_ROOT = 0x15,
        _DA_BNDRSET = 0x16,
        _DA_LOADSET_ROOT = 0x17,
        _DA_LOADSET = 0x18
    }

    public struct NBEAM
    {
        public uint ID;
        public string Name;
        public double G;
        public double v;
        public double y;
        public double AREA;
        public double RIN;
        public int TYPE;
        public int IHT;
        public double EI0;
        public double EI1;
        public double EI2;
        public double RM1;
        public double RM2;
        public double RM2N2;
        public double EFA;
        public int L;
        public double WIDTH;
        public uint IUST;
        public int IRYL;
        public double alpae;
        public double betae;
    }

    public interface ObserverReport
    {
        /// <summary>
        /// iPos is the same integer passed to SubjectReport.RptNotify.
        /// </summary>
        void RptUpdate(int iPos);
    }

    internal enum PROP
    {
        /// <summary>
        /// NONE is 0, so an uninitialized PROP field reads as NONE.
        /// </summary>
        NONE,
        GMAA,
        SPRA,
        DPRA
    }

    /// <summary>
    /// The GMAT_ and SPRO_ prefixes split these pages into two groups; the names after the prefix
    /// match the struct names MSPRING, LPLANE, NBEAM, LBEAM, LSPRING and GPILE declared above.
    /// </summary>
    internal enum PageType
    {
        GMAT_MSPRING,
        GMAT_LPLANE,
        GMAT_CTGLASS,
        SPRO_NBEAM,
        SPRO_LBEAM,
        SPRO_LSPRING,
        SPRO_GPILE
    }

    public enum RunType
    {
        AnalysisOnly,
        AnalysisAndDesign,
        DesignOnly
    }

    /// <summary>
    /// RptAttach and RptDetach take an ObserverReport; RptNotify takes only a position, with no
    /// sender, so observers receive just that integer.
    /// </summary>
    public interface SubjectReport
    {
        void RptAttach(ObserverReport o);
        void RptDetach(ObserverReport o);
        void RptNotify(int iPos);
    }

    internal enum TableForm
    {
        /// <summary>
        /// Normal is 0, so a default TableForm is Normal.
        /// </summary>
        Normal,
        SpreadSheet
    }
}
