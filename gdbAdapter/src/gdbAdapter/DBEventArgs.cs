/*
 * Defines uint and int code lists for analysis control and type, ground and section materials,
 * shapes, springs, stages, program modules, design codes and related options, plus DBEventArgs,
 * which carries one message string. Each enum first lists underscore members, many numbered
 * implicitly from 0 or 1, so inserting a line shifts every later value. Several enums then add
 * caller names that either reuse an earlier member's value or take a new one past the end. Because
 * several names share one value, Enum.ToString and Enum.GetName may return any of them, so compare
 * these codes by value, not by name.
 */
using System;

namespace gdbAdapter
{
    // 해석 제어 종류
    public enum D_ACTL_TYPE : uint
    {
        /// <summary>
        /// Implicit values run from _NONE = 0 to _SLFD = 23. Inserting a member before _SLFK would
        /// move _SLFK from 22 to 23 and carry ACTL_SLFK and the other aliases of later members with
        /// it.
        /// </summary>
        _NONE,
        _NONL,
        _CONS,
        _SSGF,
        _TGRF,
        _SSRM,
        _SSAM,
        _SLEM,
        _CSOL,
        _CN1D,
        _EIGV,
        _RS,
        _EQLN,
        _MSMX,
        _PLPY,
        _PLLN,
        _FLIP,
        _LIQC,
        _POST,
        _SNEW,
        _SOPT,
        _SSTC,
        _SLFK,
        _SLFD,
        // The names the analysis control dialog uses: each is the control type of the same meaning.
        ACTL_SERIALIZED_CN1D = _CN1D,
        ACTL_SERIALIZED_COMBINED = _EQLN,
        ACTL_SERIALIZED_COMPOSITE_SLIP = _CSOL,
        ACTL_SERIALIZED_CONSTRUCTION_ANALYSIS = _CONS,
        ACTL_SERIALIZED_DYNAMIC_RESPONSE = _RS,
        ACTL_SERIALIZED_EIGENVALUE = _EIGV,
        ACTL_SERIALIZED_MASS_SETTING = _MSMX,
        ACTL_SERIALIZED_NONLINEAR_ANALYSIS = _NONL,
        ACTL_SERIALIZED_OPTIMIZATION = _SOPT,
        ACTL_SERIALIZED_PLOT_LN = _PLLN,
        ACTL_SERIALIZED_PLOT_PY = _PLPY,
        ACTL_SERIALIZED_SAM = _SSAM,
        ACTL_SERIALIZED_SEEPAGE_STEADY = _SSGF,
        ACTL_SERIALIZED_SEEPAGE_TRANSIENT = _TGRF,
        ACTL_SERIALIZED_SIMPLE_NEWMARK_SLIDING_ANAL = _SNEW,
        ACTL_SERIALIZED_SLOPE_EQSA = _SLEM,
        ACTL_SERIALIZED_SRM = _SSRM,
        ACTL_SERIALIZED_STATISTIC = _SSTC,
        ACTL_SLFD = _SLFD,
        ACTL_SLFK = _SLFK,
        CN1D = _CN1D,
        CONS = _CONS,
        CSOL = _CSOL,
        EIGV = _EIGV,
        EQLN = _EQLN,
        NONL = _NONL,
        PLLN = _PLLN,
        PLPY = _PLPY,
        SLEM = _SLEM,
        SNEW = _SNEW,
        SSAM = _SSAM,
        SSGF = _SSGF,
        SSRM = _SSRM,
        TGRF = _TGRF,
    };

    // 해석 종류
    public enum D_ANAL_TYPE : uint
    {
        /// <summary>
        /// Implicit values run from _NONL = 0 to _LIQC_DYN_SEEP = 28. The same short names mean
        /// different numbers than in D_ACTL_TYPE: _SSGF is 2 here but 3 there, and _EQLN is 7 here
        /// but 12 there, so a value cast from one type to the other lands on a different name.
        /// </summary>
        _NONL,
        _STAG,
        _SSGF,
        _TGRF,
        _SSRM,
        _SSAM,
        _SLEM,
        _EQLN,
        _CSOL,
        _CN1D,
        _PLPY,
        _EIGV,
        _DNRS,
        _DNTH,
        _PLLN,
        _FLIP_STC,
        _FLIP_DYN,
        _FLIP_STG,
        _PLSF,
        _LIQC_STC,
        _LIQC_DYN,
        _POST,
        _SNEW,
        _SLFK,
        _SLFD_COMP,
        _SLFD_CLSD,
        _SLFD_STEL,
        _LIQC_STC_SEEP,
        _LIQC_DYN_SEEP,
        // Names the callers use, numbered after the members above.
        _LEMP = _SLEM,   // the limit-fill-height (MAXEMBANK) dialog's name of the limit-equilibrium case it studies
        // The LIQCA analysis-set dialog's names of the LIQCA case types.
        _SEEP_TRANSIENT_RESPONSE_ANALYSIS = _LIQC_DYN_SEEP,
        _STATIC_ANALYSIS = _LIQC_STC,
        _STATIC_TO_SEEP_ANALYSIS = _LIQC_STC_SEEP,
        _TRANSIENT_RESPONSE_ANALYSIS = _LIQC_DYN,
        ANAL_CN1D = _CN1D,
        /// <summary>
        /// New caller names take 29 plus their position in this block, and aliases use up their
        /// slot. ANAL_COMPLETED is the seventh name, so it is 35, and 29 to 34 name nothing new.
        /// All new values stay above _LIQC_DYN_SEEP, so none equals an analysis member.
        /// </summary>
        ANAL_COMPLETED = 35,
        ANAL_COMPOSITE_SLIP = 36,
        ANAL_DYNA = _FLIP_DYN,   // the FLIP case dialog's names of its dynamic and (nonlinear) static case types
        ANAL_DYNA_FLIP = _FLIP_DYN,   // the FLIP analysis-set dialog's names of the FLIP case types
        ANAL_DYNAMIC_RESPONSE = 39,
        ANAL_LNA = 40,
        /// <summary>
        /// ANAL_NLNA and ANAL_STC_FLIP are both _FLIP_STC, 15, just as ANAL_DYNA and ANAL_DYNA_FLIP
        /// are both 16.
        /// </summary>
        ANAL_NLNA = _FLIP_STC,
        ANAL_SEEPAGE_TRANSIENT = 42,
        ANAL_SIMPLE_NEWMARK = 43,
        ANAL_STABILITY_SAM = 44,
        ANAL_STABILITY_SLE = 45,
        ANAL_STABILITY_SSR = 46,
        ANAL_STAGE_FLIP = _FLIP_STG,
        ANAL_STAGED_CONSTRUCTION = 48,
        ANAL_STC_FLIP = _FLIP_STC,
        ANAL_TSA = 50,
        CONSTRUCT = 51,
        DYNL = _DNTH,   // the case dialog's names of the dynamic module's time-history and response-spectrum cases
        DYNS = 53,
        EQLN = _EQLN,
        ISO = 55,
        LINE = 56,
        PLLN2 = 57,
        PSD = 58,
        RSPCT = _DNRS,
        // the soil analysis-case dialog's names of the soil-design cases: compaction, consolidation, steel pile
        THCL_CL = _SLFD_COMP,
        THCL_IPF = _SLFD_CLSD,
        THCL_PUMPING = _SLFD_STEL,
        THCL_STRESS = _SLFK,   // the soil analysis-case dialog's name of the SoilFluk (stress) analysis
        UNKNOWN = 64,
        VAXIAL = 65,
        VLATERAL = 66,
        WAVE = 67,
    };

    //최적설계 종류
    public enum D_ASET_TYPE : uint
    {
        /// <summary>
        /// No member is 0, so an unset D_ASET_TYPE names nothing. The caller names continue from
        /// _LINK = 2 as 3 and 4.
        /// </summary>
        _DYNA = 1,
        _LINK,
        // Names the callers use, numbered after the members above.
        ASET_CONNECTION = 3,
        ASET_LIQUEFACTION = 4,
    };

    // 배수재 해석 종류
    public enum D_DPRO_ANAL : uint
    {
        _HANSBO = 1,
        _BARRON,
        _YOSHIK,
        _ONOUE
    };

    // 배수재 종류
    public enum D_DPRO_TYPE : uint
    {
        /// <summary>
        /// _NUM is 8, the number of members before it. The same holds for _NUM in D_GMTT_LOAD (3),
        /// D_SDGN_TYPE (3), D_LSET_TYPE (29) and D_SPDB (28).
        /// </summary>
        _NONE,
        _PDB,
        _SCP,
        _GCP,
        _SD,
        _PACK,
        _CD,
        _FIBR,
        _NUM
    };

    // 요소 결과 요소 종류
    public enum D_EOUT_ELTYP : uint
    {
        /// <summary>
        /// _LPLANE = 1 through _JNSPR = 10, so 0 names no element type.
        /// </summary>
        _LPLANE = 1,
        _MSPRING,
        _FLUID,
        _BEAM,
        _LSPRING,
        _NSPRING,
        _GPILE,
        _JOINT,
        _CTGLASS,
        _JNSPR
    };

    // 입출력 파일 종류
    public enum D_EOUT_TYPE : uint
    {
        _TIME = 1,
        _RSLT
    };

    // 말뚝 시공 종류
    public enum D_FPILE_INSTALL : uint
    {
        _DRIVEN = 1,
        _DRILLED,
        // Names the callers use, numbered after the members above.
        BORING = 3,
        DRIVING = 4,
    };

    // 말뚝 선단 종류
    public enum D_FPILE_TIP : uint
    {
        _PERCUSS = 1,
        _AGITATION,
        _CONC
    };

    // 해석모델 종류
    public enum D_GMAT_MODEL : uint
    {
        /// <summary>
        /// Implicit values run from _ELAST = 0 to _LEMSP = 44, and _NUM is 45, the count of those
        /// members.
        /// </summary>
        _ELAST,
        _TRISO,
        _TRESC,
        _MISES,
        _DRUCK,
        _MOHRC,
        _HOEKB,
        _HYPBC,
        _STRNS,
        _CCLAY,
        _MCLAY,
        _RMASS,
        _JARDI,
        _USER,
        _HARDS,
        _MODMH,
        _D_MIN,
        _LEMMC,
        _BEDRK,
        _PYPRM,
        _CSLEK,
        _CSLSN,
        _CSLCL,
        _SEEPG,
        _EQLN,
        _FDNCL,
        _FDNSN,
        _FDNCP,
        _FDNWR,
        _FDNHR,
        _SOHTA,
        _SOHTP,
        _FLIP_MSPRING,
        _FLIP_LPLANE,
        _FLIP_FLUID,
        _LIQC_ELMDL,
        _LIQC_SDMDL,
        _LIQC_ROMDL,
        _LIQC_REMDL,
        _LIQC_ECMDL,
        _FLIP_CTGLASS,
        _LIQC_REP_SDMDL,
        _SLFK,
        _LEMHB,
        _LEMSP,
        _NUM,
        // Names the callers use, numbered after the members above; a caller's other spelling of a
        // model above (the dialogs' names for the models GetGmatTypeListByModule hands out) takes its value.
        _CS_TREND_SEEPAGE = 46,
        _CSLEL = 47,
        _CTGLASS = _FLIP_CTGLASS,
        _FLEXIBLE_BOUNDARY = 49,
        _FLUID = _FLIP_FLUID,
        _HSOIL = _HOEKB, // the ground-material grid lays _HSOIL out with the Hoek-Brown record
        _LEMP = _LEMMC, // the limit-fill-height (MAXEMBANK) dialog's name of the limit-equilibrium material
        _LPLANE = _FLIP_LPLANE,
        _MAT_M2 = 54,
        _MAT_M22 = 55,
        _MAT_M23 = 56,
        _MAT_M33 = 57,
        _MC_LAYERED = 58,
        _MIESE = _MISES,
        _MSPRING = _FLIP_MSPRING,
        _ONLY_SEEPAGE = 61,
        _P_LSAND = 62,
        _P_SILT = 63,
        _P_STIFF = 64,
        _P_VUGGY1 = 65,
        _P_WEAKR = 66,
        _SOHTA_PICK = 67,
        _SOHTP_PICK = 68,
        _SOLI_FLUK = _SLFK,
        _SOLID_SATURATION = 70,
        _TERZAGHI_CONSOLIDATION = 71,
        _TOTAL = 72,
        _WELLPOINT = 73,
        CHCLAY = 74,
        CHSOFT = 75,
        DP = _DRUCK,
        E_C_MDL = _LIQC_ECMDL,
        EL_MDL = _LIQC_ELMDL,
        EL_MODEL = 79,
        ELAS = _ELAST,
        EXTEND = 81,
        FHCLAY = 82,
        GMAT_FEM_3D_ANISO = 83,
        GMAT_FEM_3D_ISO = 84,
        GMAT_FEM_3D_NEWMC = 85,
        GMAT_FEM_3D_ORTHO = 86,
        GMAT_MODEL_CTGLASS = _FLIP_CTGLASS,
        GMAT_MODEL_LPLANE = _FLIP_LPLANE,
        GMAT_MODEL_MSPRING = _FLIP_MSPRING,
        GROUND = 90,
        HB = _LEMHB,
        LINE = 92,
        LIQ_CA_E = _LIQC_ELMDL,
        LIQ_CA_EC = _LIQC_ECMDL,
        LIQ_CA_RE = _LIQC_REMDL,
        LIQ_CA_REP_S = _LIQC_REP_SDMDL,
        LIQ_CA_RO = _LIQC_ROMDL,
        /// <summary>
        /// Several spellings share one value: LIQ_CA_S, LS_DM_MODEL and LSD_MDL are all
        /// _LIQC_SDMDL, 36. MC, _LEMP and MPDB_GMAT_CAMD_LEMMC are all _LEMMC, 17.
        /// </summary>
        LIQ_CA_S = _LIQC_SDMDL,
        LREM_MODEL = _LIQC_REMDL,
        LS_D_MODEL = 100,
        LS_DM_MODEL = _LIQC_SDMDL,
        LS_DP_MODEL = 102,
        LS_DPM_MODEL = _LIQC_REP_SDMDL,
        LSD_MDL = _LIQC_SDMDL,
        MC = _LEMMC,
        MINOR = 106,
        MODMH = _MODMH,
        MOHC = _MOHRC,
        MOHPH = 109,
        // The ground-property database dialog's names of the models (the others have no model record).
        MPDB_GMAT_AMD_D_MIN = _D_MIN,
        MPDB_GMAT_AMD_MODMH = _MODMH,
        MPDB_GMAT_CAMD_LEMHB = _LEMHB,
        MPDB_GMAT_CAMD_LEMMC = _LEMMC,
        MPDB_GMAT_CAMD_LEMSP = _LEMSP,
        MPDB_GMAT_NL_B_DRUCK = _DRUCK,
        /// <summary>
        /// MPDB_GMAT_NL_BASE (116), MPDB_GMAT_PL_BASE (133) and the PL_ names from 134 to 138 are
        /// new numbers, not aliases of models above.
        /// </summary>
        MPDB_GMAT_NL_BASE = 116,
        MPDB_GMAT_NL_CCLAY = _CCLAY,
        MPDB_GMAT_NL_CSLCL = _CSLCL,
        MPDB_GMAT_NL_CSLEK = _CSLEK,
        MPDB_GMAT_NL_CSLSN = _CSLSN,
        MPDB_GMAT_NL_ELASTIC = _ELAST,
        MPDB_GMAT_NL_EQLN = _EQLN,
        MPDB_GMAT_NL_HOEKB = _HOEKB,
        MPDB_GMAT_NL_HYPBC = _HYPBC,
        MPDB_GMAT_NL_MCLAY = _MCLAY,
        MPDB_GMAT_NL_MISES = _MISES,
        MPDB_GMAT_NL_MOHRC = _MOHRC,
        MPDB_GMAT_NL_PYPRM = _PYPRM,
        MPDB_GMAT_NL_RMASS = _RMASS,
        MPDB_GMAT_NL_STRNS = _STRNS,
        MPDB_GMAT_NL_TRESC = _TRESC,
        MPDB_GMAT_NL_TRISO = _TRISO,
        MPDB_GMAT_PL_BASE = 133,
        MPDB_GMAT_PL_PLELT = 134,
        MPDB_GMAT_PL_PLMOH = 135,
        MPDB_GMAT_PL_PLMST = 136,
        MPDB_GMAT_PL_PLPRM = 137,
        MPDB_GMAT_PL_PLSLP = 138,
        MPDB_GMAT_PL_SOHTA = _SOHTA,
        MPDB_GMAT_PL_SOHTP = _SOHTP,
        NAT = 141,
        NHCLAY = 142,
        NHSOFT = 143,
        PLAN = 144,
        R_E_MDL = _LIQC_REMDL,
        R_O_MDL = _LIQC_ROMDL,
        REP_LSD_MDL = _LIQC_REP_SDMDL,
        REP_MAT = 148,
        S_3K = 149,
        S_HS = 150,
        S_MCC = 151,
        SFTC = 152,
        SHELL = 153,
        SOFT = 154,
        SOHTA = _SOHTA,
        SOHTP = _SOHTP,
        SP = _LEMSP,
        TEMPORARY = 158,
        TSCAM = 159,
        TUNNEL = 160,
        UBC = 161,
    };

    // 유한요소모델 형상종류
    public enum D_GMTT_LOAD : uint
    {
        _STRAIN,
        _RANDOM,
        _STRESS,
        _NUM
    };

    // 통합모델 따라오기 종류
    public enum D_IMPORT_DB : uint
    {
        /// <summary>
        /// _ANFC = 0 through _SRFC = 24, with _END_NUM = 25 counting them.
        /// </summary>
        _ANFC,
        _NLFC,
        _EPFC,
        _CPFC,
        _MPFC,
        _USPF,
        _STCO,
        _GMAT,
        _FDFC,
        _PDFC,
        _SFFC,
        _SPRO,
        _DPRO,
        _FUNT,
        _SEFC,
        _SPFC,
        _SPLC,
        _THFC,
        _THLC,
        _FLIP_GEOM,
        _FLIP_MESH,
        _FLIP_BSET,
        _FLIP_LSET,
        _FLIP_FTGA,
        _SRFC,
        _END_NUM
    };

    // 사용하중 종류
    public enum D_LSET_TYPE : uint
    {
        _NONE,
        _DEAD,
        _RCLD,
        _VERP,
        _HERP,
        _EQUK,
        _WPRS,
        _TMPP,
        _TMPM,
        _TPGP,
        _TPGM,
        _SHRK,
        _ERTI,
        _ERTS,
        _SFWT,
        _RCPR,
        _ERPR,
        _HWVL,
        _TNLL,
        _AFPR,
        _CONL,
        _TEPE,
        _ERQE,
        _RCFI,
        _SHKE,
        _FRFE,
        _IWPC,
        _EWPC,
        _GROP,
        _NUM
    };

    /// <summary>
    /// Numbers do not follow line order: _X is 1, _Z is 2 and _R is 3.
    /// </summary>
    public enum D_NOUT_CMP : uint
    {
        _X = 1,
        _R = 3,
        _Z = 2
    };

    // 절점 결과 혈상 종류
    public enum D_NOUT_TYPE : uint
    {
        /// <summary>
        /// _DISP to _DRAN take 1 to 4 implicitly and _HYPR is set to 6, so 5 names no result type.
        /// </summary>
        _DISP = 1,
        _VELO,
        _ACCL,
        _DRAN,
        _HYPR = 6
    };

    // 최적설계(확률론적해석) 사용옵션 종류
    public enum D_OPTN_ID : uint
    {
        _TUNL = 1,
        _SLOP,
        _SEPG,
        _CSOL,
        _PILE,
        _DYNA,
        _DYNA_LN,
        _DYNA_1D,
        _NDYN,
        _NDYN_FLIP,
        _NDYN_LIQC,
        _NDYN_STDA,
        _NDYN_YUSA,
        _SERVICE,
        _CSOL_FEM,
        _CSOL_1D,
        _ROCK,
        /// <summary>
        /// _TUNL to _ROCK take 1 to 17 implicitly. The explicit members fill 18 to 22 out of line
        /// order (_REPORT 18, _WALL 19, _DRAW 20, _SLFK 21, _SLFD 22), and OPTN_ID_OPTN_GEN_LIC_MOD
        /// continues at 23.
        /// </summary>
        _WALL = 19,
        _REPORT = 18,
        _DRAW = 20,
        _SLFD = 22,
        _SLFK = 21,
        // Names the callers use, numbered after the members above.
        OPTN_ID_OPTN_GEN_LIC_MOD = 23,
    };

    // 프로그램 모델 종류
    public enum D_PGM_MODULE_TYPE : uint
    {
        /// <summary>
        /// Each value is a single bit, so values can be OR-ed into one mask and tested with &amp;;
        /// for example, _TUNNEL | _SLOPE is 0x3. The enum has no Flags attribute, so ToString on
        /// such a mask gives the number, not the names.
        /// </summary>
        _TUNNEL = 0x00000001,
        _SLOPE = 0x00000002,
        _SEEPAGE = 0x00000004,
        _CONSOLIDATION = 0x00000008,
        _PILE = 0x00000010,
        _DYNAMIC = 0x00000020,
        _NDYNA = 0x00000040,
        _ROCK = 0x00000080,
        _WALL = 0x00000100,
        _DRAW = 0x00000200,
        _SLFK = 0x00000400,
        _SLFD = 0x00000800,
        // The 2D mesh (soil flow analysis) module under the name the soil analysis-case dialog uses.
        _MPG_MGT2D = _SLFK,
        // Names the callers use, numbered after the members above.
        BELO = 0x00002000,
        DGN_GSA_STATIC = 0x00004000,
        FIAN = 0x00008000,
        HADA = 0x00010000,
        MIDP = 0x00020000,
    };

    // 보고서 그림 종류
    public enum D_REPORT_IMAGE_TYPE : uint
    {
        /// <summary>
        /// Values are sparse: 1, 11, 51 and 401, and no others are named.
        /// </summary>
        _SPRO = 1,
        _ACAS = 11,
        _POSIF = 51,
        _FDNI = 401
    };

    // 구조안정 해석종류
    public enum D_SDGN_TYPE : uint
    {
        _COMP,
        _CONS,
        _STEL,
        _NUM,
    };

    // 입력형상 종류
    public enum D_SHAPE : uint
    {
        /// <summary>
        /// _SRND = 1 to _PF = 22 are implicit. _USER is set to 100, leaving 23 to 99 unnamed, and
        /// the caller names continue from 101.
        /// </summary>
        _SRND = 1,
        _SREC,
        _PIPE,
        _BOX,
        _H,
        _T,
        _L,
        _SHEET,
        _CHB,
        _RBAR,
        _STRN,
        _PHC,
        _NONE,
        _EXT_S,
        _EXT_HD,
        _EXT_HDR,
        _SAP,
        _EXT_HC,
        _EXT_HCD,
        _EXT_HCR,
        _EXT_HCDR,
        _PF,
        _USER = 100,
        // Names the callers use, numbered after the members above.
        _BH1 = 101,
        _BH1D_SR = 102,
        _BH1W_SR = 103,
        _BX1WD_SR = 104,
        _BX1WW_SR = 105,
        _C1 = 106,
        _COMPO_CONC = 107,
        _H1 = 108,
        _H2 = 109,
        _HYEONGDANG = 110,
        _I_SIZE = 111,
        _I3 = 112,
        _L1 = 113,
        _PRECAST_RC1 = 114,
        _REC_SIZE = 115,
        _REN = 116,
        _RND_SIZE = 117,
        _SC1 = 118,
        _T1 = 119,
        _T1D_SR = 120,
        _T1W_SR = 121,
        _T2 = 122,
        _USER_SR = 123,
        BOX = _BOX,
        CASING_PIPE = 125,
        CIRCUIT_BOX = 126,
        COMPO_SHEET_BH5 = 127,
        EXTERNAL = 128,
        EXTERNAL_STEEL_C = 129,
        EXTERNAL_STEEL_H = 130,
        EXTERNAL_STEEL_T = 131,
        HOLLOW_BOX = 132,
        L_SEC = 133,
        MASTER_CASING = 134,
        MECHANICAL_COUPLER = 135,
        /// <summary>
        /// The MSH_SECT_ names and the plain BOX, NONE and USER are aliases. BOX and MSH_SECT_BOX
        /// are both _BOX, 4, and MSH_SECT_HPILE is _H, 5.
        /// </summary>
        MSH_SECT_BOX = _BOX,
        MSH_SECT_HPILE = _H,
        MSH_SECT_PIPE = _PIPE,
        MSH_SECT_SRECT = _SREC,
        MSH_SECT_SRND = _SRND,
        MSH_SECT_USER = _USER,
        NONE = _NONE,
        OVREBAR = 143,
        PCSP = 144,
        PHC_PILE = 145,
        RECT_SOLID = 146,
        ROUND_SOLID = 147,
        SAP_SECT = 148,
        SPLIT_STEEL_H = 149,
        SPLIT_STEEL_T = 150,
        STEEL_PILE = 151,
        STEEL_PIPE = 152,
        STRAND = 153,
        T_SEC = 154,
        USER = _USER,
    };

    /// <summary>
    /// Unlike most enums here, the D_SLFK_ enums are int-based, so converting to or from a uint
    /// code needs an explicit cast. Each starts at 0.
    /// </summary>
    public enum D_SLFK_COMP : int
    {
        _SQURE,
        _TRI,
        _CIRCLE,
    };

    public enum D_SLFK_CONS : int
    {
        _GRID,
        _BLOCK,
    };

    public enum D_SLFK_STEAL : int
    {
        _SHEET,
        _PIPESHEET,
        _PIPE,
    };

    public enum D_SLFK_STEAL_PIPE_SHEET : int
    {
        _LT,
        _PP,
        _PT,
        /// <summary>
        /// _NUM is 3, the number of members before it; in D_SLFK_STEAL_SHEET the matching _NUM is
        /// 5.
        /// </summary>
        _NUM,
    };

    public enum D_SLFK_STEAL_SHEET : int
    {
        _U,
        _HAT,
        _LINE,
        _COMB,
        _USER,
        _NUM,
    };

    // 입력형상 종류
    public enum D_SHEET : uint
    {
        /// <summary>
        /// _SEC = 1 to _HALC2 = 6 are implicit. _XZ restarts at 101, so _XU and _DXU are 102 and
        /// 103, and the caller names continue from 104.
        /// </summary>
        _SEC = 1,
        _CPL,
        _ALC,
        _ALC2,
        _HALC,
        _HALC2,
        _XZ = 101,
        _XU,
        _DXU,
        // Names the callers use, numbered after the members above.
        _TRUSS_PLATE = 104,
        _TRUSS_PLATE_PLANE = 105,
        _TRUSS_PLATE_PLANE_W = 106,
        _TRUSS_PLATE_W = 107,
        _TRUSS_V_PLATE = 108,
        EXT_ONE_SHEET = 109,
        FIVE_SHEETS = 110,
        FOUR_SHEETS = 111,
        ONE_SHEET = 112,
        ONE_SHEETS = 113,
        THREE_SHEETS = 114,
        TWO_SHEETS = 115,
        USER_ONE_SHEET = 116,
        USER_TWO_SHEETS = 117,
    };

    // 재료특성 종류
    public enum D_SMAT : uint
    {
        /// <summary>
        /// _CONC = 1 to _PF = 9, then _USER = 100. Among the caller names only SRC and USER are
        /// aliases (6 and 100); the rest take 101 to 121.
        /// </summary>
        _CONC = 1,
        _STEL,
        _STRN,
        _RBAR,
        _SHEET,
        _SRC,
        _PHC,
        _SAP,
        _PF,
        _USER = 100,
        // Names the callers use, numbered after the members above.
        COMPOSITE = 101,
        CONCRETE = 102,
        CONCRETE_ONLY = 103,
        CONCRETE1 = 104,
        GENERAL_PSC = 105,
        INPUT_VALUE = 106,
        RC = 107,
        REINFORCED_CONCRETE = 108,
        SRC = _SRC,
        STEEL = 110,
        STEEL_BC = 111,
        STEEL_BR = 112,
        STEEL_CONC = 113,
        STEEL_CR = 114,
        STEEL_PILE_SHEET = 115,
        STEEL_REBAR = 116,
        STEEL_WIRE = 117,
        STEEL1 = 118,
        TRAFFIC_SECTION_MATERIAL = 119,
        USER = _USER,
        USER_DEFINE = 121,
    };

    // 설계기준 종류
    public enum D_SPDB : uint
    {
        /// <summary>
        /// The design codes take 0 to 27 implicitly, with _NUM = 28 after the last.
        /// </summary>
        _KOR_1992A,
        _KOR_2000A,
        _KOR_BRDG,
        _KBC_2005,
        _KBC_2009,
        _CHN_GB50011,
        _CHN_JTJ0489,
        _CHN_GBJ11,
        _CHN_DGJ08,
        _CHN_GB_2006,
        _CHN_JTG_2008,
        _JPN_2000,
        _JPN_2002B,
        _EC8_1996D,
        _EC8_1996E,
        _EC8_2004,
        _TWN_1999H,
        _TWN_1999V,
        _TWN_1989BH,
        _TWN_1989BV,
        _TWN_2006,
        _IBC_2000,
        _UBC_8894,
        _UBC_1997,
        _NBC_1995,
        _IS_2002,
        _KDS_2018,
        _KDS_2019,
        _NUM
    };

    // 지반스프링 종류
    public enum D_SPRO_TYPE : uint
    {
        /// <summary>
        /// _BEAM = 1 through _LIQC_MPC = 34 are implicit.
        /// </summary>
        _BEAM = 1,
        _GGRD,
        _INTF,
        _PILE,
        _PSPR,
        _ELNK,
        _RLNK,
        _TRUS,
        _EMTRS,
        _RBLT,
        _NAIL,
        _ANCH,
        _NAIL_LEM,
        _ANCH_LEM,
        _STRP_LEM,
        _STRT_LEM,
        _BEAM_EQLN,
        _BEAM_FPIP,
        _BEAM_FPHC,
        _BEAM_FINS,
        _BEAM_FUSR,
        _FLIP_BEAM,
        _FLIP_LSPRING,
        _FLIP_NSPRING,
        _FLIP_JOINT,
        _FLIP_DAMP,
        _FLIP_GPILE,
        _FLIP_MPC,
        _FLIP_VBOUND,
        _FLIP_FSTRUCT,
        _FLIP_NODALMASS,
        _LIQC_BEAM,
        _LIQC_JOINT,
        _LIQC_MPC,
        /// <summary>
        /// The next members are set out of order yet stay distinct. _SAP = 35 makes _SLFK 36, and
        /// _SLFD_COMP = 37 makes _SLFD_CONS 38 and _SLFD_STEAL 39. _PF is 40 and _LIQC_JOINT_NSPR
        /// is 41, so 35 to 41 are each used once and _NUM = 42 follows them.
        /// </summary>
        _LIQC_JOINT_NSPR = 41,
        _PF = 40,
        _SLFD_COMP = 37,
        _SLFD_CONS,
        _SLFD_STEAL,
        _SAP = 35,
        _SLFK,
        _NUM = 42,
        // Names the callers use, numbered after the members above; a caller's other spelling of a
        // type above (the dialogs' names for the types GetSproTypeListByModule hands out) takes its value.
        __PREVENTION_DW1_PROPERTY__ = 43,
        /// <summary>
        /// Caller names take 43 plus their block position. Many are aliases; _ANCHLEM, _EQLINER and
        /// _LEM_SOIL_ANCH all equal _ANCH_LEM, 14.
        /// </summary>
        _ANCHLEM = _ANCH_LEM,
        _ANCHOR = _ANCH,
        _BEAM_BD = _LIQC_BEAM,
        _BEAM_END = _LIQC_JOINT,
        _BEAM2D = 48,
        _BOX_VOLUME = 49,
        _BRACE = 50,
        _COLUMN = 51,
        _COMP = 52,
        _D_SPRO_TYPE__1DMESH_BAR = 53,
        _D_SPRO_TYPE__1DMESH_EM_EXC = 54,
        _D_SPRO_TYPE__1DMESH_EM_PLUS = 55,
        _D_SPRO_TYPE__1DMESH_EM_S = 56,
        _D_SPRO_TYPE__1DMESH_EMTRUSS = 57,
        _D_SPRO_TYPE__1DMESH_FLIP_BAR = 58,
        _D_SPRO_TYPE__1DMESH_GBERM = 59,
        _D_SPRO_TYPE__1DMESH_GGRD = 60,
        _D_SPRO_TYPE__1DMESH_LSLP_BAR = 61,
        _D_SPRO_TYPE__1DMESH_TRUSS = 62,
        _DAMP = _FLIP_DAMP,
        _DOWELBAR = _RBLT,
        _ELASTIC = _FLIP_NODALMASS,
        _ELINK = _ELNK,
        _EQLINER = _ANCH_LEM,
        _EQLN = _BEAM_EQLN,
        _FSTRUCT = _FLIP_FSTRUCT,
        _GEN = 70,
        _GENERAL = 71,
        _GEOGRID = _GGRD,
        _GIRDER = 73,
        _GPILE = _FLIP_GPILE,
        _HUNCHED_DEPTH_PSC = 75,
        _INTMDLG = _INTF,
        _JOINT = _FLIP_JOINT,
        _LEM_SNAIL = _NAIL_LEM,
        _LEM_SOIL_ANCH = _ANCH_LEM,
        _LEM_SOIL_STRIP = _STRP_LEM,
        _LEM_SOIL_STRUT = _STRT_LEM,
        _LINKBODY = _ELNK,
        _LIQCA_BEAM = _LIQC_BEAM,
        _LIQCA_JOINT = _LIQC_JOINT,
        _LIQCA_JOINTNSPR = _LIQC_JOINT_NSPR,
        _LIQCA_MPC = _LIQC_MPC,
        _LSPRING = _FLIP_LSPRING,
        _MESH = 88,
        _MPC = _LIQC_MPC,
        _NAILLEM = _NAIL_LEM,
        _NLINK_R_DOF = _LIQC_JOINT_NSPR,
        _NONE = 92,
        _NSPRING = _FLIP_NSPRING,
        _OTHER = 94,
        _PANEL = _STRP_LEM,
        _PILESLJ = _BEAM_EQLN,
        _PIPE = _NAIL_LEM,
        _PLANE = 98,
        _PLATE = 99,
        _PLATE_HUNCHED_PSCBEAM = 100,
        _PLATE_PSCBEAM = 101,
        _POINTSPRNG = _PSPR,
        _PSC_BEAM = 103,
        _PSC_CONC = 104,
        _REBAR = _EMTRS,
        _RIGID_SHELL = 106,
        _RIGOMODEL = _RLNK,
        _RLINK = _RLNK,
        _SHELL = _STRT_LEM,
        _SLAB = 110,
        _SLOPE_IMPROVEMENT = 111,
        _SOLID = 112,
        _SPRO_DAMP = _FLIP_DAMP,
        _SPRO_FSTRUCT = _FLIP_FSTRUCT,
        _SPRO_GPILE = _FLIP_GPILE,
        _SPRO_JOINT = _FLIP_JOINT,
        _SPRO_LSPRING = _FLIP_LSPRING,
        _SPRO_MPC = _FLIP_MPC,
        _SPRO_NODALMASS = _FLIP_NODALMASS,
        _SPRO_NSPRING = _FLIP_NSPRING,
        _SPRO_SREC = _FLIP_BEAM,
        _SPRO_VBOUND = _FLIP_VBOUND,
        _sprp_SLFD_comp = 123,
        _SRC = 124,
        _SRC2 = 125,
        _STRIPLEM = _STRP_LEM,
        _STRUT = 127,
        _STRUTLEM = _STRT_LEM,
        _TAPERED = 129,
        _TENDON = _TRUS,
        _TYPE_3D = 131,
        _VALUE = 132,
        _VBOUND = _FLIP_VBOUND,
        _WALL = _NAIL,
        BEAM = _BEAM,
        BOX = 136,
        CASING = 137,
        D_SPRO_LINK = 138,
        D_SPRO_TYPE_NODEMASS = 139,
        DAMPER = 140,
        DAMPER_LINEAR = 141,
        DATABASE = 142,
        DIAPHRAGM_WALL = 143,
        DST_RLINKGENL_PROPERTY_ATTRIBUTE = 144,
        EL = 145,
        ELINK = 146,
        FIG_MEMB_PROP = 147,
        GAP = 148,
        I = 149,
        IPSC = 150,
        LINK = 151,
        LIQCA_BEAM = _LIQC_BEAM,
        LIQCA_JOINT = _LIQC_JOINT,
        LIQCA_JT_NSPR = _LIQC_JOINT_NSPR,
        LIQCA_MPC = _LIQC_MPC,
        LNK = 156,
        MASTER_CASING = 157,
        NONE = 158,
        NOTCOLBP = 159,
        NOTCOLTOPSTRAIL = 160,
        PC = 161,
        PF = _PF,
        PHC_PILE = 163,
        PSC = 164,
        SP_JC = 165,
        SP_LBC = 166,
        SPRING_LINEAR = 167,
        SPRING_NONLINEAR = 168,
        SPRO_JOINT = 169,
        SPRO_TYPE_BEAM = _BEAM,
        SPRO_TYPE_GPILE = 171,
        SPRO_TYPE_LSPRING = 172,
        SPRO_TYPE_NODE_CS = 173,
        SRC1 = 174,
        SRC2 = 175,
        STEEL_PIPE = 176,
        STRUCTURE_REBAR_PROP = 177,
        TENDON = 178,
        TRAFFIC_SECTION = 179,
    };

    // 적용단계 종류
    public enum D_STAG_TYPE : uint
    {
        /// <summary>
        /// _CONS = 0 to _LIQC = 10 are implicit, and the caller names continue from 11.
        /// </summary>
        _CONS,
        _SSGF,
        _TGRF,
        _SSRM,
        _SSAM,
        _SLEM,
        _CSOL,
        _CN1D,
        _SNEW,
        _FLIP,
        _LIQC,
        // Names the callers use, numbered after the members above.
        _ALLOW_LOAD = 11,
        _ALLOW_LOAD_TEST = 12,
        _CASE_HISTORY = 13,
        _CONS_GEO_INPUT = 14,
        _CONS_SOIL_MODEL = 15,
        _CONS_TEST = 16,
        _CONSOLIDATION = 17,
        _INIT_STRESS = 18,
        _INITIAL = 19,
        _INPUT_DATA = 20,
        _LOAD_COND = 21,
        _MAINTENANCE = 22,
        _SEEPAGE = 23,
        _SOLVER_TEST = 24,
        _STATIC_ANAL_CASE = 25,
        _TEST = 26,
        /// <summary>
        /// _USER refers to FROM_LOADTYPE, which is declared later. C# allows this forward reference
        /// within an enum, so _USER is 29, and its own slot, 27, stays unnamed.
        /// </summary>
        _USER = FROM_LOADTYPE,   // the user time steps of an analysis control, laid out as FROM_LOADTYPE's
        CHRONOLOGICAL_STAGE = 28,
        FROM_LOADTYPE = 29,
        INHERITANCE_STAGE = 30,
        INTERCONSTRUCT_STAGE = 31,
        LOAD = 32,
        TGRF_TRANSIENT = 33,
    };

    // 말뚝부분 종류
    public enum D_SUBPMDL_PILE : uint
    {
        /// <summary>
        /// Each D_SUBPMDL_ enum names only _ALL = 0, except D_SUBPMDL_NDYN, which adds _FLIP, _STDS
        /// and _LIQC as 1 to 3.
        /// </summary>
        _ALL
    };

    // 압밀부분 종류
    public enum D_SUBPMDL_CSOL : uint
    {
        _ALL
    };

    // 터널부분 종류
    public enum D_SUBPMDL_TUNL : uint
    {
        _ALL
    };

    // 사면부분 종류
    public enum D_SUBPMDL_SLOP : uint
    {
        _ALL
    };

    // 침투류부분 종류
    public enum D_SUBPMDL_SEPG : uint
    {
        _ALL
    };

    // 동역학부분 종류
    public enum D_SUBPMDL_DYNA : uint
    {
        _ALL,
    };

    // 비선형 동역학부분 종류
    public enum D_SUBPMDL_NDYN : uint
    {
        _ALL,
        _FLIP,
        _STDS,
        _LIQC,
    };

    // 암반부분 종류
    public enum D_SUBPMDL_ROCK : uint
    {
        _ALL
    };

    // 벽체(상가벽) 종류
    public enum D_SUBPMDL_WALL : uint
    {
        _ALL
    };

    // DB 뷰 종류
    public enum D_SUBPMDL_DRAW : uint
    {
        _ALL
    };

    public enum D_SUBPMDL_SLFD : uint
    {
        _ALL
    };

    public enum D_SUBPMDL_SLFK : uint
    {
        _ALL
    };

    // FL conc factor
    public enum D_CMBL_DESIGNCODE : int
    {
        /// <summary>
        /// Int-based like the D_SLFK_ enums and numbered 1 to 4, so 0 names no design code.
        /// </summary>
        _KOR_BRG_2005 = 1,
        _JTG_D70_2004 = 2,
        _TB10003_2005 = 3,
        _SL279_2002 = 4,
    };

    // 해석 진행상태
    public enum DB_PROGRESS : uint
    {
        /// <summary>
        /// Repeats the _START, _STEP and _END names and values of ANIM_PROGRESS and ANIM_SLIDE as a
        /// separate type.
        /// </summary>
        _START,
        _STEP,
        _END
    };

    // 뷰 상태
    public enum DB_VIEW : uint
    {
        /// <summary>
        /// _NONE = 0 is the zero value, and the three active views take 1 to 3.
        /// </summary>
        _NONE,
        _ACTIVE_MAIN,
        _ACTIVE_POST,
        _ACTIVE_3D
    };

    // 이벤트 핸들러 함수
    public delegate void DBEventHandler(object sender, DBEventArgs e);

    /// <summary>
    /// Carries one message string to DBEventHandler subscribers. The string is stored as passed and
    /// read through msg_str.
    /// </summary>
    public class DBEventArgs : EventArgs
    {
        private String instr;

        public String msg_str
        {
            get
            {
                return this.instr;
            }
        }

        public DBEventArgs(String instr)
        {
            this.instr = instr;
        }
    }
}
