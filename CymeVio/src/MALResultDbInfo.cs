namespace CymeVio
{
    /// <summary>
    /// The project module (MOD) and sub-module (TYP) codes that mainAdapter.GetCurProjModule answers;
    /// the same values as gdbAdapter.D_PGM_MODULE_TYPE and D_SUBPMDL_NDYN.
    /// </summary>
    public enum MALResultDbInfo : uint
    {
        MAL_INF_USE_PROJ_MOD_TUN = gdbAdapter.D_PGM_MODULE_TYPE._TUNNEL,
        MAL_INF_USE_PROJ_MOD_SLOPE = gdbAdapter.D_PGM_MODULE_TYPE._SLOPE,
        MAL_INF_USE_PROJ_MOD_GEO = gdbAdapter.D_PGM_MODULE_TYPE._CONSOLIDATION,
        MAL_INF_USE_PROJ_MOD_FDN = gdbAdapter.D_PGM_MODULE_TYPE._PILE,
        MAL_INF_USE_PROJ_MOD_GRD = gdbAdapter.D_PGM_MODULE_TYPE._NDYNA,
        MAL_INF_USE_PROJ_MOD_SOLI = gdbAdapter.D_PGM_MODULE_TYPE._SLFK,
        MAL_INF_USE_PROJ_MOD_SLFD = gdbAdapter.D_PGM_MODULE_TYPE._SLFD,
        MAL_INF_USE_PROJ_TYP_3CLAY = gdbAdapter.D_SUBPMDL_NDYN._FLIP,
        MAL_INF_USE_PROJ_TYP_3LIQCA = gdbAdapter.D_SUBPMDL_NDYN._LIQC,
    }
}
