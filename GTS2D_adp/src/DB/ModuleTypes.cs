namespace GTS2D_adp
{
    // Module codes answered by mainAdapter.GetCurProjModule (module = gdbAdapter.D_PGM_MODULE_TYPE bit,
    // type = sub-module). The names below are the spellings the dialogs compare with.

    /// <summary>Product module (same bit values as D_PGM_MODULE_TYPE).</summary>
    public enum D_PRODUCT_MODULE_TYPE : uint
    {
        TUNNEL = 0x1,
        SLOPE = 0x2,
        SEEPAGE = 0x4,
        CONSOLIDATION = 0x8,
        FOUNDATION = 0x10,
        DYNAMIC = 0x20,
        PORE_PRESSURE = 0x40,
        SOLI = 0x400,
        SLFD = 0x800,
    }

    /// <summary>Analysis module as the dynamic-analysis dispatcher reads it.</summary>
    public enum ANALYSIS_TYPE : uint
    {
        DYNAMIC = 0x20,
        PORE_PRESSURE = 0x40,
    }

    /// <summary>Sub-module of the pore-pressure module (= D_SUBPMDL_NDYN values).</summary>
    public enum METHOD_TYPE : uint
    {
        FLIP = 1,
        LIQCA = 3,
    }
}

