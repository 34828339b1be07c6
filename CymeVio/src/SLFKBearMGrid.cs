/*
 * Fills a table with five values from the BearingD part of one T_SDGN_CONS_CS record. Each header
 * is registered with a unit kind, and AddData writes each value into the column whose HEADER
 * ordinal matches, using the same unit kind as that column's header.
 */
namespace CymeVio
{
    public class SLFKBearMGrid : SLFKDesignPostGrid
    {
        private gdbAdapter.T_SDGN_CONS_CS _ConsD;
        public SLFKBearMGrid(gdbAdapter.T_SDGN_BASE_CS SdgnD, gdbAdapter.T_SDGN_CONS_CS ConsD)
            : base(1, 5, 1, SdgnD)
        {
            // Assigned before InitTable, so the record is already set if table setup reaches
            // AddData.
            _ConsD = ConsD;
            InitTable();
        }

        protected override void ResetTableHedaerList()
        {
            // This order must match HEADER, because AddData uses the enum ordinals as column
            // indices.
            AddHeader("M", gdbAdapter.D_UNITSYS._FORCE);
            AddHeader("MR", gdbAdapter.D_UNITSYS._FORCE);
            AddHeader("MD", gdbAdapter.D_UNITSYS._FORCE);
            AddHeader("V", gdbAdapter.D_UNITSYS._UNITLOAD);
            AddHeader("e", gdbAdapter.D_UNITSYS._LENGTH);
        }

        protected override void AddData()
        {
            // Every row receives the same five values, since nothing inside the loop depends on i.
            for (int i = 0; i < _iRowNum; i++)
            {
                int iCol = (int)HEADER.M;
                SetCellData(i, iCol, _ConsD.BearingD.dE_M, gdbAdapter.D_UNITSYS._FORCE);
                iCol = (int)HEADER.Mr;
                SetCellData(i, iCol, _ConsD.BearingD.dMr, gdbAdapter.D_UNITSYS._FORCE);
                iCol = (int)HEADER.Md;
                SetCellData(i, iCol, _ConsD.BearingD.dMd, gdbAdapter.D_UNITSYS._FORCE);
                iCol = (int)HEADER.V;
                SetCellData(i, iCol, _ConsD.BearingD.dE_V, gdbAdapter.D_UNITSYS._UNITLOAD);
                iCol = (int)HEADER.e;
                SetCellData(i, iCol, _ConsD.BearingD.dE, gdbAdapter.D_UNITSYS._LENGTH);
            }
        }

        /// <summary>
        /// Ordinals 0 to 4 are the column indices, and NUM equals the column count, 5.
        /// </summary>
        protected enum HEADER
        {
            M,
            Mr,
            Md,
            V,
            e,
            NUM
        }
    }
}
