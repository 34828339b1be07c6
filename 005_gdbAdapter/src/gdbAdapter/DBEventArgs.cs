using System;

namespace gdbAdapter
{
    // 해석 제어 종류
    public enum D_ACTL_TYPE : uint
    {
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
        _SLFD
    };

    // 해석 종류
    public enum D_ANAL_TYPE : uint
    {
        /// <summary>
        /// Implicit values from 0. _STAG sits at 1, so inserting members here renumbers every later
        /// kind.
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
        _LIQC_DYN_SEEP
    };

    //최적설계 종류
    public enum D_ASET_TYPE : uint
    {
        /// <summary>
        /// Starts at 1, so 0 is not a member of this enum.
        /// </summary>
        _DYNA = 1,
        _LINK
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
        _NONE,
        _PDB,
        _SCP,
        _GCP,
        _SD,
        _PACK,
        _CD,
        _FIBR,
        /// <summary>
        /// _NUM equals the count of the members above it, including _NONE. It works as a size or
        /// bound only while it stays last.
        /// </summary>
        _NUM
    };

    // 요소 결과 요소 종류
    public enum D_EOUT_ELTYP : uint
    {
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
        _DRILLED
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
        /// <summary>
        /// The _NUM count sentinel must stay the last member. Adding a model before it raises the
        /// count.
        /// </summary>
        _NUM,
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
        /// <summary>
        /// _END_NUM counts the import kinds above it and must remain last.
        /// </summary>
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
        /// <summary>
        /// _NUM counts every load kind, including _NONE at 0.
        /// </summary>
        _NUM
    };

    /// <summary>
    /// Declared out of order, but the values are X=1, Z=2, R=3.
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
        _DISP = 1,
        _VELO,
        _ACCL,
        _DRAN,
        /// <summary>
        /// Explicit 6 leaves 5 unused. _DRAN is 4 by implicit numbering.
        /// </summary>
        _HYPR = 6
    };

    // 최적설계(확률론적해석) 사용옵션 종류
    public enum D_OPTN_ID : uint
    {
        /// <summary>
        /// _ROCK is implicitly 17. The explicit members that follow fill 18–22 out of declaration
        /// order, so the values stay unique.
        /// </summary>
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
        _WALL = 19,
        _REPORT = 18,
        _DRAW = 20,
        _SLFD = 22,
        _SLFK = 21,
    };

    // 프로그램 모델 종류
    public enum D_PGM_MODULE_TYPE : uint
    {
        /// <summary>
        /// Each member is a single bit, so modules combine with |. For example, _TUNNEL | _SLOPE =
        /// 0x3. There is no [Flags] attribute, so ToString on a combination prints a number.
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
        _SLFD = 0x00000800
    };

    // 보고서 그림 종류
    public enum D_REPORT_IMAGE_TYPE : uint
    {
        /// <summary>
        /// The values are sparse and explicit. Do not assume they are contiguous.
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
        /// <summary>
        /// _PF is implicitly 22. _USER is fixed at 100, leaving room below it.
        /// </summary>
        _USER = 100
    };

    /// <summary>
    /// The _SLFK and _SLFD detail enums are int-based, unlike the uint enums around them.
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
        _SEC = 1,
        _CPL,
        _ALC,
        _ALC2,
        _HALC,
        _HALC2,
        /// <summary>
        /// Jumps to 101, so _XU=102 and _DXU=103. The values 7–100 are unused.
        /// </summary>
        _XZ = 101,
        _XU,
        _DXU,
    };

    // 재료특성 종류
    public enum D_SMAT : uint
    {
        _CONC = 1,
        _STEL,
        _STRN,
        _RBAR,
        _SHEET,
        _SRC,
        _PHC,
        _SAP,
        _PF,
        /// <summary>
        /// _PF is implicitly 9, and _USER matches D_SHAPE._USER at 100.
        /// </summary>
        _USER = 100
    };

    // 설계기준 종류
    public enum D_SPDB : uint
    {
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
        /// <summary>
        /// _NUM counts the design codes and must stay last.
        /// </summary>
        _NUM
    };

    // 지반스프링 종류
    public enum D_SPRO_TYPE : uint
    {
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
        /// Explicit values make the set 1–42 contiguous: _LIQC_MPC is 34, _SAP/_SLFK are 35–36,
        /// _SLFD_* are 37–39, _PF is 40 and _LIQC_JOINT_NSPR is 41. _NUM=42 equals the largest
        /// value plus one only while that holds.
        /// </summary>
        _LIQC_JOINT_NSPR = 41,
        _PF = 40,
        _SLFD_COMP = 37,
        _SLFD_CONS,
        _SLFD_STEAL,
        _SAP = 35,
        _SLFK,
        _NUM = 42
    };

    // 적용단계 종류
    public enum D_STAG_TYPE : uint
    {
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
        _LIQC
    };

    // 말뚝부분 종류
    public enum D_SUBPMDL_PILE : uint
    {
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
        /// Starts at 1, so 0 means no code is selected.
        /// </summary>
        _KOR_BRG_2005 = 1,
        _JTG_D70_2004 = 2,
        _TB10003_2005 = 3,
        _SL279_2002 = 4,
    };

    // 해석 진행상태
    public enum DB_PROGRESS : uint
    {
        _START,
        _STEP,
        _END
    };

    // 뷰 상태
    public enum DB_VIEW : uint
    {
        _NONE,
        _ACTIVE_MAIN,
        _ACTIVE_POST,
        _ACTIVE_3D
    };

    // 이벤트 핸들러 함수
    public delegate void DBEventHandler(object sender, DBEventArgs e);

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
