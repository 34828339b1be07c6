/*
 * Grid that shows the out-of-plane shear values from a consolidation design record: FS and two
 * stresses, both in the _ELAST unit system.
 */
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    public class SLFKOutPlnShearSummaryGrid : SLFKDesignPostGrid
    {
        
        private T_SDGN_CONS_CS _ConsD;
        protected enum HEADER { FS = 0, TAUA, TAU2, NUM }

        public SLFKOutPlnShearSummaryGrid(T_SDGN_BASE_CS SdgnD, T_SDGN_CONS_CS ConsD):base(1,(int)HEADER.NUM, 1, SdgnD)
        {
            _ConsD = ConsD;
            InitTable();
        }

        protected override void ResetTableHedaerList()
        {
            AddHeader("FS");
            AddHeader("τa", D_UNITSYS._ELAST);
            AddHeader("τ2", D_UNITSYS._ELAST);
        }

        /// <summary>
        /// Nothing in the loop depends on i, so every row gets the same three values from
        /// _ConsD.OutPlnD.
        /// </summary>
        protected override void AddData()
        {
            for (int i = 0; i < this._iRowNum; i++)
            {
                int iCol = (int)HEADER.FS;
                SetCellData(i, iCol, _ConsD.OutPlnD.dFs);

                iCol = (int)HEADER.TAUA;
                SetCellData(i, iCol, _ConsD.OutPlnD.dTauA, D_UNITSYS._ELAST);

                iCol = (int)HEADER.TAU2;
                SetCellData(i, iCol, _ConsD.OutPlnD.dTau1, D_UNITSYS._ELAST);
            }
        }
    }
}
