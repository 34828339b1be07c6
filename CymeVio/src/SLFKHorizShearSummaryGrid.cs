/*
 * Two grids that each show one row of consolidation results read from the consolidation record.
 * One shows the horizontal shear factor and its two stresses, the other the bearing factor and its
 * two capacities. Each grid fills the base grid's header and data hooks, in the same column order
 * as its HEADER enum.
 */
using System.Windows.Forms;

using GDbA = gdbAdapter.CDbAdapter;

namespace CymeVio
{
    public class SLFKHorizShearSummaryGrid : SLFKDesignPostGrid
    {
        gdbAdapter.T_SDGN_CONS_CS _ConsD;

        /// <summary>
        /// HEADER.NUM is 3, matching the three headers below. _ConsD is assigned before InitTable
        /// is called, so it is set by the time the overridden hooks can run.
        /// </summary>
        public SLFKHorizShearSummaryGrid(gdbAdapter.T_SDGN_BASE_CS SdgnD, gdbAdapter.T_SDGN_CONS_CS ConsD) 
            : base(1, (int)HEADER.NUM, 1, SdgnD)
        {
            _ConsD = ConsD;
            InitTable();
        }

        protected override void ResetTableHedaerList()
        {
            AddHeader("Fs");
            AddHeader("τa", gdbAdapter.D_UNITSYS._ELAST);
            AddHeader("τ1", gdbAdapter.D_UNITSYS._ELAST);
        }

        /// <summary>
        /// Column indexes follow the header order. The two stress columns pass the _ELAST unit, the
        /// same as their headers. Every row gets the same three values.
        /// </summary>
        protected override void AddData()
        {
            for (int i = 0; i < _iRowNum; i++)
            {
                int col = 0;
                SetCellData(i, col, _ConsD.HorizD.dFs); col++;
                SetCellData(i, col, _ConsD.HorizD.dTauA, gdbAdapter.D_UNITSYS._ELAST); col++;
                SetCellData(i, col, _ConsD.HorizD.dTau1, gdbAdapter.D_UNITSYS._ELAST); col++;
            }
        }

        /// <summary>
        /// The members must stay in header order. NUM is the count of the members before it.
        /// </summary>
        protected enum HEADER
        {
            FS,
            TAUA,
            TAU1,
            NUM
        }
    }

    public class SLFKBearFSGrid : SLFKDesignPostGrid
    {
        gdbAdapter.T_SDGN_CONS_CS _ConsD;

        public SLFKBearFSGrid(gdbAdapter.T_SDGN_BASE_CS SdgnD, gdbAdapter.T_SDGN_CONS_CS ConsD) 
            : base(1, (int)HEADER.NUM, 1, SdgnD)
        {
            _ConsD = ConsD;

            InitTable();
        }

        protected override void ResetTableHedaerList()
        {
            AddHeader("Fs");
            AddHeader("QU");
            AddHeader("QV");
        }

        /// <summary>
        /// Unlike the shear grid, no unit is passed for QU or QV, which matches their unitless
        /// headers.
        /// </summary>
        protected override void AddData()
        {
            for (int i = 0; i < _iRowNum; i++)
            {
                int col = 0;
                SetCellData(i, col, _ConsD.BearingD.dFs); col++;
                SetCellData(i, col, _ConsD.BearingD.dQu); col++;
                SetCellData(i, col, _ConsD.BearingD.dQv); col++;
            }
        }

        protected enum HEADER
        {
            FS,
            QU,
            QV,
            NUM
        }
    }
}
