namespace CymeVio
{
    /// <summary>Range of the M-N relation; the combo index of MNFunction is stored as this value.</summary>
    public enum EMNSYM
    {
        /// <summary>First quadrant: M and N both non-negative.</summary>
        _IIQ = 0,
        /// <summary>Half range: M non-negative.</summary>
        _IHALF = 1,
        /// <summary>Full range.</summary>
        _IALL = 2,
    }

    /// <summary>nMPCurve of the FLIP beam as MPCurve stores it (0 bi-linear auto, 1 bi-linear user).</summary>
    public enum MP_CURVE
    {
        _STANDARD = 0,
        _CUSTOM = 1,
    }

    /// <summary>Section shape codes as stored in T_SPRO_SECT_CS.nShape.</summary>
    public enum SHP
    {
        _H = (int)gdbAdapter.D_SHAPE._H,
    }

    /// <summary>
    /// Project kinds as GetCurProjModule answers them. The 2D mesh project is the MGT 2D module and
    /// the 2D limit-equilibrium project the slope module; this program has no caisson module, so
    /// that value matches none.
    /// </summary>
    public enum EN_APPLICATION_ID : uint
    {
        APP_GTS_2D_MESH = gdbAdapter.D_PGM_MODULE_TYPE._MPG_MGT2D,
        APP_SWX_2D_LIMIT = gdbAdapter.D_PGM_MODULE_TYPE._SLOPE,
        APP_SWX_CAISSON = 0x80000000,
    }

    /// <summary>Side on which joints are installed (T_JOINT_OPT.nInstall), as CreateJointLiqca writes it.</summary>
    public enum E_JOINT_DIR : uint
    {
        Both = 0,
        LeftSide = 1,
        RightSide = 2,
    }

    /// <summary>Foundation item kinds (T_FDNI_CS.nType); 1 is the pile (FdnAdapter.FdniTypePile).</summary>
    public enum FDNI_TYPE : uint
    {
        PLSF = 2,
    }

    /// <summary>Consolidation calculation method (nCalcMethod), the values of the grid's method combo.</summary>
    public enum GMAT_CALC_METHOD
    {
        _CAL_CC = 1,
        _CAL_DE = 2,
        _CAL_MV = 3,
    }

    public enum EN_GMAT_MODEL : uint
    {
        eEqln = gdbAdapter.D_GMAT_MODEL._EQLN,
    }

    public enum E_ACTL_TYPE : uint
    {
        SSAM = gdbAdapter.D_ACTL_TYPE._SSAM,
    }

    /// <summary>String-table keys of the property grids, named through nameof.</summary>
    public enum PropertyLanguage
    {
        IDS_SWX_COMM_SECTION,
        IDS_SWX_COMM_STIFFNESS,
        IDS_SWX_COMM_STIFFNESS_CALC,
        IDS_DB_SLFD_SECT_AREA,
        IDS_DB_SLFD_STEAL_WIDTH,
        IDS_SECT_PROP_I,
        IDS_SECT_PROP_Z,
    }
}
