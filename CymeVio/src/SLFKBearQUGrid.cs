namespace CymeVio
{
    /// <summary>
    /// One-row table of the ultimate bearing capacity of a consolidation case, beside the eccentric
    /// vertical load and eccentricity it was taken for and the resulting safety factor.
    /// </summary>
    public class SLFKBearQUGrid : SLFKDesignPostGrid
    {
        private gdbAdapter.T_SDGN_CONS_CS _ConsD;

        public SLFKBearQUGrid(gdbAdapter.T_SDGN_BASE_CS SdgnD, gdbAdapter.T_SDGN_CONS_CS ConsD)
            : base(1, (int)HEADER.NUM, 1, SdgnD)
        {
            _ConsD = ConsD;
            InitTable();
        }

        protected override void ResetTableHedaerList()
        {
            AddHeader("QU", gdbAdapter.D_UNITSYS._UNITLOAD);
            AddHeader("V", gdbAdapter.D_UNITSYS._UNITLOAD);
            AddHeader("e", gdbAdapter.D_UNITSYS._LENGTH);
            AddHeader("Fs");
        }

        protected override void AddData()
        {
            for (int i = 0; i < _iRowNum; i++)
            {
                SetCellData(i, (int)HEADER.QU, _ConsD.BearingD.dQu, gdbAdapter.D_UNITSYS._UNITLOAD);
                SetCellData(i, (int)HEADER.V, _ConsD.BearingD.dE_V, gdbAdapter.D_UNITSYS._UNITLOAD);
                SetCellData(i, (int)HEADER.e, _ConsD.BearingD.dE, gdbAdapter.D_UNITSYS._LENGTH);
                SetCellData(i, (int)HEADER.FS, _ConsD.BearingD.dFs);
            }
        }

        protected enum HEADER
        {
            QU, V, e, FS, NUM
        }
    }
}
