/*
 * Builds three result grids on top of SLFKDesignPostGrid. The first has one row per entry of
 * aOutPlnShear; the other two show LoadD and BearingD values taken from T_SDGN_CONS_CS. Each class
 * passes HEADER.NUM and a count to the base constructor, stores the design data it reads, and then
 * calls InitTable. ResetTableHedaerList adds one header per column, and AddData fills cells at the
 * column indices given by the HEADER enum, with an optional D_UNITSYS unit per value.
 */
using System;
using System.Windows.Forms;
using gdbAdapter;
using GTS2D_adp;
using Syncfusion.Windows.Forms.Grid;

namespace CymeVio
{
    #region 법면 여유도 과정 그리드
    //법면 여유도
    public class SLFKOutPlnShearDetailGrid : SLFKDesignPostGrid
    {
        private T_SDGN_CONS_CS _ConsD;

        /// <summary>
        /// AddData indexes aOutPlnShear by row up to _iRowNum, so the list needs at least that many
        /// entries. Its Count is what this constructor hands to the base.
        /// </summary>
        public SLFKOutPlnShearDetailGrid(T_SDGN_BASE_CS SdgnD, T_SDGN_CONS_CS ConsD) : base(1, (int)HEADER.NUM, SdgnD.aOutPlnShear.Count, SdgnD)
        {
            _ConsD = ConsD;
            InitTable();
        }

        protected override void ResetTableHedaerList()
        {
            // Headers are added in the same order as the HEADER enum, which AddData uses as column
            // indices. Moving one without the other puts values under the wrong header. Fs is
            // added without a unit, matching its SetCellData call.
            AddHeader(TM._LS("IDS_SOIL_RESULT_TABLE_DEPTH"), D_UNITSYS._LENGTH);            
            AddHeader("Fs");
            AddHeader("τ2", D_UNITSYS._ELAST);
            AddHeader("HTZ", D_UNITSYS._UNITLOAD);
            AddHeader("PAHZ", D_UNITSYS._UNITLOAD);
            AddHeader("P0HZ", D_UNITSYS._UNITLOAD);
        }
        protected override void AddData()
        {
            for (int row = 0; row < _iRowNum; row++)
            {
                int col = (int)HEADER.DEPTH;
                // Each cell that has a unit is passed the same D_UNITSYS value as its header.
                SetCellData(row, col, ah.aOutPlnShear[row].dDepth, D_UNITSYS._LENGTH);

                col = (int)HEADER.FS;
                SetCellData(row, col, ah.aOutPlnShear[row].dFs);

                col = (int)HEADER.TAU2;
                SetCellData(row, col, ah.aOutPlnShear[row].dTau, D_UNITSYS._ELAST);

                col = (int)HEADER.HTZ;
                SetCellData(row, col, ah.aOutPlnShear[row].dHz, D_UNITSYS._UNITLOAD);

                col = (int)HEADER.PAHZ;
                SetCellData(row, col, ah.aOutPlnShear[row].dPAH, D_UNITSYS._UNITLOAD);

                col = (int)HEADER.P0HZ;
                SetCellData(row, col, ah.aOutPlnShear[row].dPPH, D_UNITSYS._UNITLOAD);
            }
        }

        /// <summary>
        /// DEPTH to P0HZ are column indices 0 to 5, and NUM (6) equals the number of headers passed
        /// to the base constructor.
        /// </summary>
        protected enum HEADER
        {
            DEPTH = 0, FS, TAU2, HTZ, PAHZ, P0HZ, NUM
        }
    }
    #endregion

    #region 옹벽에서 고려된 관성력
    public class SLFKLoadInertiaGrid : SLFKDesignPostGrid
    {
        private T_SDGN_CONS_CS _ConsD;

        public SLFKLoadInertiaGrid(T_SDGN_BASE_CS SdgnD, T_SDGN_CONS_CS ConsD) : base(1, (int)HEADER.NUM, 1, SdgnD)
        {
            // AddData reads LoadD through _ConsD, so _ConsD is assigned before InitTable is
            // called.
            _ConsD = ConsD;
            InitTable();
        }

        protected override void ResetTableHedaerList()
        {
            AddHeader("HE", D_UNITSYS._UNITLOAD);
            AddHeader("H", D_UNITSYS._UNITLOAD);
            AddHeader("HT", D_UNITSYS._UNITLOAD);
            AddHeader("HU", D_UNITSYS._UNITLOAD);
        }
        protected override void AddData()
        {
            // Every row the loop visits gets the same four LoadD values. This grid passes 1 to the
            // base where the shear grid passes its list count.
            for (int row = 0; row < _iRowNum; row++)
            {
                int col = (int)HEADER.HEO;
                SetCellData(row, col, _ConsD.LoadD.dInertia_HE1, D_UNITSYS._UNITLOAD);

                col = (int)HEADER.HO;
                SetCellData(row, col, _ConsD.LoadD.dInertia_H1, D_UNITSYS._UNITLOAD);

                col = (int)HEADER.HTO;
                SetCellData(row, col, _ConsD.LoadD.dInertia_HT1, D_UNITSYS._UNITLOAD);

                col = (int)HEADER.HUO;
                SetCellData(row, col, _ConsD.LoadD.dInertia_HU1, D_UNITSYS._UNITLOAD);
            }
        }
        /// <summary>
        /// Overridden with an empty body, so this grid applies no extra style of its own.
        /// </summary>
        protected override void SetCustomStyle()
        {
        }

        protected enum HEADER
        {
            /// <summary>
            /// NUM (4) equals the number of headers added above.
            /// </summary>
            HEO = 0, HO, HTO, HUO, NUM
        }
    }
    #endregion

    #region 지지력
    public class SLFKBearQvGrid : SLFKDesignPostGrid
    {
        private T_SDGN_CONS_CS _ConsD;
        private T_SDGN_BASE_CS _SdgnD;

        public SLFKBearQvGrid(T_SDGN_BASE_CS SdgnD, T_SDGN_CONS_CS ConsD) : base(1, (int)HEADER.NUM, 1, SdgnD)
        {
            // AddData reads BearingD through _ConsD, so both fields are set before InitTable.
            _ConsD = ConsD;
            _SdgnD = SdgnD;
            InitTable();
        }

        protected override void ResetTableHedaerList()
        {
            AddHeader("QV", D_UNITSYS._UNITLOAD);
            AddHeader("W'", D_UNITSYS._UNITLOAD);
            AddHeader("WE", D_UNITSYS._UNITLOAD);
            AddHeader("PAV", D_UNITSYS._UNITLOAD);
            AddHeader("PPV", D_UNITSYS._UNITLOAD);
            AddHeader("f*PPV", D_UNITSYS._UNITLOAD);
        }
        protected override void AddData()
        {
            // The last column is derived here rather than read: dQv_PPV times dOut_f, so 20 × 0.5
            // gives 10. It is computed once because every row shows the same BearingD values.
            double dFPPV = _ConsD.BearingD.dQv_PPV * _ConsD.BearingD.dOut_f;

            for (int row = 0; row < _iRowNum; row++)
            {
                int col = (int)HEADER.QV;
                SetCellData(row, col, _ConsD.BearingD.dQv, D_UNITSYS._UNITLOAD);

                col = (int)HEADER.W;
                SetCellData(row, col, _ConsD.BearingD.dQv_EffW, D_UNITSYS._UNITLOAD);

                col = (int)HEADER.WE;
                SetCellData(row, col, _ConsD.BearingD.dQv_WE, D_UNITSYS._UNITLOAD);

                col = (int)HEADER.PAV;
                SetCellData(row, col, _ConsD.BearingD.dQv_PAV, D_UNITSYS._UNITLOAD);

                col = (int)HEADER.PPV;
                SetCellData(row, col, _ConsD.BearingD.dQv_PPV, D_UNITSYS._UNITLOAD);

                col = (int)HEADER.FPPV;
                SetCellData(row, col, dFPPV, D_UNITSYS._UNITLOAD);
            }
        }

        protected enum HEADER
        {
            /// <summary>
            /// NUM (6) equals the six headers, and FPPV is the derived column.
            /// </summary>
            QV = 0, W, WE, PAV, PPV, FPPV, NUM
        }
    }
    #endregion
}
