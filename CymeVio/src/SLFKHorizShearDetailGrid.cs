/*
 * Shows horizontal shear results as a table with one row per entry of the aHorizShear list and six
 * columns: depth, Fs, τ1, HZ, PAHZ and PPHZ. The constructor sizes the base grid. The two
 * overrides supply the column headers with their unit types and the cell values, so both must keep
 * the same column order.
 */
using System;
using System.Windows.Forms;
using GTS2D_adp;
using MLib;
using gdbAdapter;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Drawing;

namespace CymeVio
{
    public class SLFKHorizShearDetailGrid : SLFKDesignPostGrid
    {
        #region __CLASS FIELD__
        T_SDGN_CONS_CS _ConsD;
        #endregion

        /// <summary>
        /// The arguments 1 and 6 and the aHorizShear count size the grid; 6 matches HEADER.NUM and
        /// the six AddHeader calls.
        /// </summary>
        public SLFKHorizShearDetailGrid(
            T_SDGN_BASE_CS SdgnD, T_SDGN_CONS_CS ConsD )
            : base(
                    1,
                    6,
                    SdgnD.aHorizShear.Count,
                    SdgnD )
        {
            _ConsD = ConsD;
            InitTable();
        }

        /// <summary>
        /// Column indices in display order; NUM (6) equals the column count.
        /// </summary>
        protected enum HEADER : int
        {
            DEPTH,
            FS,
            TAU,
            HZ,
            PAHZ,
            PPHZ,

            NUM,
        };

        protected override void ResetTableHedaerList()
        {
            AddHeader(
                TM._LS("IDS_SOIL_RESULT_TABLE_DEPTH"),
                D_UNITSYS._LENGTH );
            // Fs has no unit type here, and its cells are also set without one in AddData.
            AddHeader("Fs");
            AddHeader("τ1", D_UNITSYS._ELAST);
            AddHeader("HZ", D_UNITSYS._UNITLOAD);
            AddHeader("PAHZ", D_UNITSYS._UNITLOAD);
            AddHeader("PPHZ", D_UNITSYS._UNITLOAD);
        }

        protected override void AddData()
        {
            // Row i shows entry i of aHorizShear. iN is the column index and follows the HEADER
            // order.
            for( int i = 0; i < _iRowNum; i++)
            {
                int iN = 0;
                SetCellData( i, iN,
                    ah.aHorizShear[i].dDepth, D_UNITSYS._LENGTH );

                iN = 1;
                SetCellData( i, iN,
                    ah.aHorizShear[i].dFs );

                iN = 2;
                SetCellData( i, iN,
                    ah.aHorizShear[i].dTau, D_UNITSYS._ELAST );

                iN = 3;
                SetCellData( i, iN,
                    ah.aHorizShear[i].dHz, D_UNITSYS._UNITLOAD );

                iN = 4;
                SetCellData( i, iN,
                    ah.aHorizShear[i].dPAH, D_UNITSYS._UNITLOAD );

                iN = 5;
                SetCellData( i, iN,
                    ah.aHorizShear[i].dPPH, D_UNITSYS._UNITLOAD );

            }
        }

    }
}
