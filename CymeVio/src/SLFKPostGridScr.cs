/*
 * Builds three result tables on SLFKDesignPostGrid: depth-wise passive and active earth and water
 * pressures, a one-row bearing force summary, and a one-row safety factor summary. Each
 * constructor hands the base counts taken from its HEADER enum and its data, stores its source,
 * then calls InitTable. The overrides split the work: ResetTableHedaerList adds captions in call
 * order, AddData places values by HEADER index, and SetCustomStyle merges header cells. Because
 * captions go by call order and values by enum index, the two must list columns in the same order.
 */
using System;
using System.Linq;
using gdbAdapter;
using GTS2D_adp;
using Syncfusion.Windows.Forms.Grid;

namespace CymeVio {
    public class SLFKLoadWPGrid : SLFKDesignPostGrid {
        private T_SDGN_CONS_CS _ConsD;

        #region HEADER
        /// <summary>
        /// Column indices shared by AddData and SetCustomStyle; NUM is the column count, 13. A new
        /// column goes before NUM and needs an AddHeader call at the same position.
        /// </summary>
        protected enum HEADER {
            DEPTH = 0,
            SIGV_P = 1,
            U_P = 2,
            Pdw_P = 3,
            SIGH_P = 4,
            PPH = 5,
            PPV = 6,
            SIGV_A = 7,
            U_A = 8,
            Pdw_A = 9,
            SIGH_A = 10,
            PAH = 11,
            PAV = 12,
            NUM = 13,
        }
        #endregion

        /// <summary>
        /// The row count is SdgnD.aWaterPress.Count, so an empty list gives no data rows. Fields
        /// and CellWidth are set before InitTable so any override it reaches sees them.
        /// </summary>
        public SLFKLoadWPGrid(T_SDGN_BASE_CS SdgnD, T_SDGN_CONS_CS ConsD) : base(2, (int)HEADER.NUM, SdgnD.aWaterPress.Count, SdgnD) {
            this._ConsD = ConsD;
            CellWidth = 90;
            InitTable();
        }

        #region OVERRIDE FUNCTIONS
        /// <summary>
        /// Call order fixes the column order and must track HEADER: the first seven captions fill
        /// indices 0 to 6, and σv, u, Pdw and σh repeat at 7 to 10 for the active side.
        /// </summary>
        protected override void ResetTableHedaerList() {
            AddHeader(TM._LS("IDS_SOIL_RESULT_TABLE_DEPTH"), D_UNITSYS._LENGTH);   // 깊이
            AddHeader("σv", D_UNITSYS._ELAST); // 수평방향 각 지층 평균 유효상재하중
            AddHeader("u", D_UNITSYS._ELAST); // 간극수압(뒤채움토압수심)
            AddHeader("Pdw", D_UNITSYS._ELAST); // 뒤채움토압
            AddHeader("σh", D_UNITSYS._ELAST); // 수평방향 유효상재하중
            AddHeader("PPH", D_UNITSYS._UNITLOAD); // 유효수평토압
            AddHeader("PPV", D_UNITSYS._UNITLOAD); // 유효연직토압
            AddHeader("σv", D_UNITSYS._ELAST); // 수평방향 각 지층 평균 유효상재하중
            AddHeader("u", D_UNITSYS._ELAST); // 간극수압(뒤채움토압수심)
            AddHeader("Pdw", D_UNITSYS._ELAST); // 뒤채움토압
            AddHeader("σh", D_UNITSYS._ELAST); // 수평방향 유효상재하중
            AddHeader("PAH", D_UNITSYS._UNITLOAD); // 유효수평토압
            AddHeader("PAV", D_UNITSYS._UNITLOAD); // 유효연직토압
        }

        /// <summary>
        /// Grid row n reads aWaterPress[n], so the list must hold at least _iRowNum entries;
        /// passive values go to columns 1 to 6, active values to 7 to 12.
        /// </summary>
        protected override void AddData() {
            for (int row = 0; row < _iRowNum; row++) {
                int iCol = (int)HEADER.DEPTH;
                SetCellData(row, iCol, ah.aWaterPress[row].dDepth, D_UNITSYS._LENGTH);
                iCol = (int)HEADER.SIGV_P;    SetCellData(row, iCol, ah.aWaterPress[row].dSigV, D_UNITSYS._ELAST); // 수평방향 각 지층 평균 유효상재하중
                iCol = (int)HEADER.U_P;       SetCellData(row, iCol, ah.aWaterPress[row].dU, D_UNITSYS._ELAST); // 간극수압(뒤채움토압수심)
                iCol = (int)HEADER.Pdw_P;     SetCellData(row, iCol, ah.aWaterPress[row].dPdw, D_UNITSYS._ELAST); // 뒤채움토압
                iCol = (int)HEADER.SIGH_P;    SetCellData(row, iCol, ah.aWaterPress[row].dSigH, D_UNITSYS._ELAST); // 수평방향 유효상재하중
                iCol = (int)HEADER.PPH;       SetCellData(row, iCol, ah.aWaterPress[row].dPH, D_UNITSYS._UNITLOAD); // 유효수평토압
                iCol = (int)HEADER.PPV;       SetCellData(row, iCol, ah.aWaterPress[row].dPV, D_UNITSYS._UNITLOAD); // 유효연직토압
                                                                                                           // Slope
                iCol = (int)HEADER.SIGV_A;    SetCellData(row, iCol, ah.aWaterPress[row].dSigVA, D_UNITSYS._ELAST); // 수평방향 각 지층 평균 유효상재하중
                iCol = (int)HEADER.U_A;       SetCellData(row, iCol, ah.aWaterPress[row].dUA, D_UNITSYS._ELAST); // 간극수압(뒤채움토압수심)
                iCol = (int)HEADER.Pdw_A;     SetCellData(row, iCol, ah.aWaterPress[row].dPdwA, D_UNITSYS._ELAST); // 뒤채움토압
                iCol = (int)HEADER.SIGH_A;    SetCellData(row, iCol, ah.aWaterPress[row].dSigHA, D_UNITSYS._ELAST); // 수평방향 유효상재하중
                iCol = (int)HEADER.PAH;       SetCellData(row, iCol, ah.aWaterPress[row].dPHA, D_UNITSYS._UNITLOAD); // 유효수평토압
                iCol = (int)HEADER.PAV;       SetCellData(row, iCol, ah.aWaterPress[row].dPVA, D_UNITSYS._UNITLOAD); // 유효연직토압

            }
        }

        protected override void SetCustomStyle() {
            // Puts the unit on a second caption line: a length unit of m gives the depth caption,
            // a line break, then "(m)".
            string strUnit = "\r\n(" + cAdapter.GetUnitSystem(D_UNITSYS._LENGTH) + ")";
            // 첫줄
            MergeCells(1, (int)HEADER.DEPTH + 1, 2, (int)HEADER.DEPTH + 1, TM._LS("IDS_SOIL_RESULT_TABLE_DEPTH") + strUnit);
            // Merge positions are the enum values plus one, so the passive group covers 2 through
            // 7 (SIGV_P+1 to PPV+1) and the active group 8 through 13; only the depth merge uses 2
            // as its third argument.
            MergeCells(1, (int)HEADER.SIGV_P + 1, 1, (int)HEADER.PPV + 1, TM._LS("IDS_SOIL_RESULT_TABLE_HORIZ_WP"));
            MergeCells(1, (int)HEADER.SIGV_A + 1, 1, (int)HEADER.PAV + 1, TM._LS("IDS_SOIL_RESULT_TABLE_BANK_WP"));
        }
        #endregion
    } // Load and Water Press
    /// <summary>
    /// One-row table of bearing outputs read from _ConsD.BearingD; f has no unit, and the six
    /// forces use the unit-load system.
    /// </summary>
    public class SLFKBearForceGrid : SLFKDesignPostGrid {
        private T_SDGN_BASE_CS _SdgnD;
        private T_SDGN_CONS_CS _ConsD;

        #region HEADER
        protected enum HEADER {
            F = 0,
            PAH = 1, // 주동토압
            PPH1 = 2, // 수동토압-근입깊이까지
            PPH2 = 3, // 수동토압-근입깊이아래
            FR = 4, // 저항력
            H = 5,
            HE = 6,
            NUM = 7,
        }
        #endregion
        /// <summary>
        /// The row count is fixed at 1, so the loop in AddData writes the BearingD values once.
        /// </summary>
        public SLFKBearForceGrid(T_SDGN_BASE_CS SdgnD, T_SDGN_CONS_CS ConsD) : base(1, (int)HEADER.NUM, 1, SdgnD) {
            this._SdgnD = SdgnD; this._ConsD = ConsD;
            InitTable();
        }

        #region OVERRIDE FUNCTIONS
        /// <summary>
        /// Must match HEADER: f at 0 through HE at 6, seven captions for NUM = 7.
        /// </summary>
        protected override void ResetTableHedaerList() {
            AddHeader("f");
            AddHeader("PAH", D_UNITSYS._UNITLOAD); // 주동토압
            AddHeader("PPH1", D_UNITSYS._UNITLOAD); // 수동토압-근입깊이까지
            AddHeader("PPH2", D_UNITSYS._UNITLOAD); // 수동토압-근입깊이아래
            AddHeader("FR", D_UNITSYS._UNITLOAD); // 저항력
            AddHeader("H", D_UNITSYS._UNITLOAD);
            AddHeader("HE", D_UNITSYS._UNITLOAD);
        }

        protected override void AddData() {
            for (int row = 0; row < _iRowNum; row++) {
                int iCol = (int)HEADER.F;    SetCellData(row, iCol, _ConsD.BearingD.dOut_f);
                iCol = (int)HEADER.PAH;      SetCellData(row, iCol, _ConsD.BearingD.dOut_PAH, D_UNITSYS._UNITLOAD);
                iCol = (int)HEADER.PPH1;     SetCellData(row, iCol, _ConsD.BearingD.dOut_PPH1, D_UNITSYS._UNITLOAD);
                iCol = (int)HEADER.PPH2;     SetCellData(row, iCol, _ConsD.BearingD.dOut_PPH2, D_UNITSYS._UNITLOAD);
                iCol = (int)HEADER.FR;       SetCellData(row, iCol, _ConsD.BearingD.dOut_FR, D_UNITSYS._UNITLOAD);
                iCol = (int)HEADER.H;        SetCellData(row, iCol, _ConsD.BearingD.dOut_H, D_UNITSYS._UNITLOAD);
                iCol = (int)HEADER.HE;       SetCellData(row, iCol, _ConsD.BearingD.dOut_HE, D_UNITSYS._UNITLOAD);
            }
        }
        #endregion
    }

    /// <summary>
    /// One-row table of _CompD values: dFs, dDgnRatio, dMinRatio and dN, all shown without units.
    /// </summary>
    public class SLFKCompSummaryGrid : SLFKDesignPostGrid {
        private T_SDGN_COMP_CS _CompD;

        #region HEADER
        protected enum HEADER {
            FS = 0, // Fr
            DGN = 1,
            MIN = 2,
            N = 3,
            NUM = 4,
        }
        #endregion

        public SLFKCompSummaryGrid(T_SDGN_BASE_CS SdgnD, T_SDGN_COMP_CS CompD) : base(1, (int)HEADER.NUM, 1, SdgnD) {
            this._CompD = CompD;
            InitTable();
        }

        #region OVERRIDE FUNCTIONS
        protected override void ResetTableHedaerList() {
            AddHeader("Fs");
            AddHeader(TM._LS("IDS_SOIL_RESULT_TABLE_DGN_FS"));
            AddHeader(TM._LS("IDS_SOIL_RESULT_TABLE_MIN_FS"));
            AddHeader(TM._LS("IDS_SOIL_RESULT_TABLE_N_FS"));
        }

        /// <summary>
        /// Writes row 0 directly rather than looping over _iRowNum, which holds only because the
        /// constructor passes a row count of 1.
        /// </summary>
        protected override void AddData() {
            int iCol = (int)HEADER.FS;   SetCellData(0, iCol, _CompD.dFs);
            iCol = (int)HEADER.DGN;      SetCellData(0, iCol, _CompD.dDgnRatio);
            iCol = (int)HEADER.MIN;      SetCellData(0, iCol, _CompD.dMinRatio);
            iCol = (int)HEADER.N;        SetCellData(0, iCol, _CompD.dN);
        }
        #endregion
    }
}
