/*
 * A grid with one row per steel member, showing depth, Fs, two stresses and a moment. The row
 * count comes from the base record's steel member list. The cell values come from ah.aSteelMemb,
 * indexed by row.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using GDbA = gdbAdapter.CDbAdapter;
using GTM = GTS2D_adp.TM;

namespace CymeVio
{
    public class SLFKStressGrid : SLFKDesignPostGrid
    {
        private gdbAdapter.T_SDGN_STEL_CS _StelD;
        /// <summary>
        /// The third base argument is the member count here, where the summary grids pass 1. For
        /// example, 4 steel members give rows 0 to 3.
        /// </summary>
        public SLFKStressGrid(gdbAdapter.T_SDGN_BASE_CS SdgnD, gdbAdapter.T_SDGN_STEL_CS StelD) 
            : base(1, (int)HEADER.NUM, SdgnD.aSteelMemb.Count, SdgnD)
        {
            _StelD = StelD;

            InitTable();
        }

        protected override void ResetTableHedaerList()
        {
            AddHeader(GTM._LS("IDS_SOIL_RESULT_TABLE_DEPTH"), gdbAdapter.D_UNITSYS._LENGTH);
            AddHeader("Fs");
            AddHeader("σ0", gdbAdapter.D_UNITSYS._ELAST);
            AddHeader("σr", gdbAdapter.D_UNITSYS._ELAST);
            AddHeader("M", gdbAdapter.D_UNITSYS._MOMENT);
        }

        /// <summary>
        /// Row i reads element i, so _iRowNum must not exceed the number of entries in
        /// ah.aSteelMemb. Each value passes the same unit as its header.
        /// </summary>
        protected override void AddData()
        {
            for (int i = 0; i < _iRowNum; i++)
            {
                int col = 0;
                base.SetCellData(i, col, ah.aSteelMemb[i].dDepth, gdbAdapter.D_UNITSYS._LENGTH); col++;
                SetCellData(i, col, ah.aSteelMemb[i].dFs); col++;
                SetCellData(i, col, ah.aSteelMemb[i].dSig0, gdbAdapter.D_UNITSYS._ELAST); col++;
                SetCellData(i, col, ah.aSteelMemb[i].dSigR, gdbAdapter.D_UNITSYS._ELAST); col++;
                SetCellData(i, col, ah.aSteelMemb[i].dM, gdbAdapter.D_UNITSYS._MOMENT); col++;
            }
        }

        /// <summary>
        /// The members must stay in the same order as the headers added in ResetTableHedaerList.
        /// NUM is 5, the column count.
        /// </summary>
        protected enum HEADER
        {
            DEPTH,
            FS,
            SIGMA0,
            SIGMAR,
            M,
            NUM
        }
    }


}
