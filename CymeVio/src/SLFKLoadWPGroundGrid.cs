/*
 * Grid with one row for each soil layer of the design record whose bPrev is set. Each row shows
 * the material name, a passive and an active category label, an angle read from the material, six
 * layer angles and six coefficients. The constructor counts the rows before InitTable so the table
 * is sized first. AddData fills the rows with the same filter and in the same order, and
 * SetCustomStyle groups the header cells. HEADER gives the column indices, and NUM gives the count
 * of 16.
 */
using System;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    public class SLFKLoadWPGroundGrid : SLFKDesignPostGrid
    {
        private T_SDGN_CONS_CS _ConsD;

        /// <summary>
        /// The order here must match the AddHeader calls in ResetTableHedaerList, because the cells
        /// are placed by these indices.
        /// </summary>
        protected enum HEADER
        {
            NAME = 0, CATEGORY_P, CATEGORY_A,
            PI, THETA_P, PI_P, DELTA_P, THETA_A, PI_A, DELTA_A, 
            KP, KA, KEP, KEA, KEP_, KEA_,
            NUM
        }

        public SLFKLoadWPGroundGrid(T_SDGN_BASE_CS SdgnD, T_SDGN_CONS_CS ConsD)
            : base(3, (int)HEADER.NUM, SdgnD)
        {
            _ConsD = ConsD;
            _iRowNum = 0;
            // Counts only the flagged layers; for example, five layers with three flagged give
            // three rows.
            for (int i = 0, num = SdgnD.aLayr.Count; i < num; ++i)
            {
                if (SdgnD.aLayr[i].bPrev)
                { 
                    ++_iRowNum;
                }
            }
            // Set before InitTable, so the table is built with this width.
            CellWidth = 80;
            InitTable();
        }

        protected override void ResetTableHedaerList()
        {
            AddHeader(TM._LS("IDS_SOIL_RESULT_TABLE_GROUND_NAME"), D_UNITSYS._STRING);
            AddHeader(TM._LS("IDS_SOLI_LAYR_PASSIVE"), D_UNITSYS._STRING);
            AddHeader(TM._LS("IDS_SOLI_LAYR_ACTIVE"), D_UNITSYS._STRING);
            AddHeader("φ(°)");
            AddHeader("θ(°)");
            AddHeader("φ'(°)");
            AddHeader("δ'(°)");
            AddHeader("θ(°)");
            AddHeader("φ'(°)");
            AddHeader("δ'(°)");
            AddHeader("KP");
            AddHeader("KA");
            AddHeader("KEP");
            AddHeader("KEA");
            AddHeader("KEP'");
            AddHeader("KEA'");
        }

        /// <summary>
        /// Thresholds on dFL: 1.0 or less gives the IDS_SOLI_LIQD text, above 1.0 up to 1.3 gives
        /// IDS_SOLI_LIQD_SEMI, and above 1.3 gives IDS_SOLI_LIQD_NONE. For example, 1.3 gives the
        /// SEMI text, and NaN fails every test and returns an empty string.
        /// </summary>
        private String GetLayrType(double dFL)
        {
            String strResult = "";
            if (dFL <= 1.0)
            {
                strResult = TM._LS("IDS_SOLI_LIQD");
            }
            else if (dFL > 1.0 && dFL <= 1.3)
            {
                strResult = TM._LS("IDS_SOLI_LIQD_SEMI");
            }
            else if (dFL > 1.3)
            {
                strResult = TM._LS("IDS_SOLI_LIQD_NONE");
            }
            return strResult;
        }

        /// <summary>
        /// Uses the same bPrev filter as the constructor, so iRow never passes the counted row
        /// count. GmatD and SoliFlukD are reused and refilled for each layer.
        /// </summary>
        protected override void AddData()
        {
            DBAdapter DB = DBAdapter.GetDocPoint();
            T_GMAT_BASE_CS GmatD = new T_GMAT_BASE_CS();
            T_GMAT_MODEL_SOLIFLUK_CS SoliFlukD = new T_GMAT_MODEL_SOLIFLUK_CS();

            String strLayrType = "";
            int iRow = 0;

            for (int i = 0; i < this.ah.aLayr.Count; i++)
            {
                if (ah.aLayr[i].bPrev)
                {
                    DB.attrAdapter.GetGmatSoliFluk(this.ah.aLayr[i].GmatK, GmatD, SoliFlukD);
                    int iCol = (int)HEADER.NAME;
                    SetCellData(iRow, iCol, GmatD.strName);

                    iCol = (int)HEADER.CATEGORY_P;
                    Double dFL = SoliFlukD.dFL;
                    strLayrType = GetLayrType(dFL);
                    SetCellData(iRow, iCol, strLayrType);

                    // dFLB replaces dFL only when bFLB is set; otherwise the active column repeats
                    // the passive label.
                    iCol = (int)HEADER.CATEGORY_A;
                    if (SoliFlukD.bFLB)
                    {
                        dFL = SoliFlukD.dFLB;
                    }
                    strLayrType = GetLayrType(dFL);
                    SetCellData(iRow, iCol, strLayrType);

                    // The one angle taken from the material record; the rest of the row comes from
                    // the layer entry.
                    iCol = (int)HEADER.PI;
                    SetCellData(iRow, iCol, GmatD.dFrictionAngle);

                    iCol = (int)HEADER.THETA_P;
                    SetCellData(iRow, iCol, ah.aLayr[i].Angle2);

                    iCol = (int)HEADER.PI_P;
                    SetCellData(iRow, iCol, ah.aLayr[i].Angle3);

                    iCol = (int)HEADER.DELTA_P;
                    SetCellData(iRow, iCol, ah.aLayr[i].Angle4);

                    iCol = (int)HEADER.THETA_A;
                    SetCellData(iRow, iCol, ah.aLayr[i].Angle2_A);

                    iCol = (int)HEADER.PI_A;
                    SetCellData(iRow, iCol, ah.aLayr[i].Angle3_A);

                    iCol = (int)HEADER.DELTA_A;
                    SetCellData(iRow, iCol, ah.aLayr[i].Angle4_A);

                    iCol = (int)HEADER.KP;
                    SetCellData(iRow, iCol, ah.aLayr[i].dKp1);

                    iCol = (int)HEADER.KA;
                    SetCellData(iRow, iCol, ah.aLayr[i].dKa1);

                    iCol = (int)HEADER.KEP;
                    SetCellData(iRow, iCol, ah.aLayr[i].dKp2);

                    iCol = (int)HEADER.KEA;
                    SetCellData(iRow, iCol, ah.aLayr[i].dKa2);

                    iCol = (int)HEADER.KEP_;
                    SetCellData(iRow, iCol, ah.aLayr[i].dKp3);

                    iCol = (int)HEADER.KEA_;
                    SetCellData(iRow, iCol, ah.aLayr[i].dKa3);

                    iRow++;
                }
            }
        }

        /// <summary>
        /// The spans cover columns 1 to 16, the sixteen HEADER columns counted from one. For
        /// example, 11 to 12 groups KP and KA, 13 to 14 KEP and KEA, and 15 to 16 KEP' and KEA'.
        /// </summary>
        protected override void SetCustomStyle()
        {
            this.MergeCells(1, 1, 3, 1, TM._LS("IDS_SOIL_RESULT_TABLE_GROUND_NAME"));
            this.MergeCells(1, 2, 1, 3, TM._LS("IDS_SOIL_RESULT_TABLE_GROUND_CATEGORY"));
            this.MergeCells(2, 2, 3, 2, TM._LS("IDS_SOLI_LAYR_PASSIVE"));
            this.MergeCells(2, 3, 3, 3, TM._LS("IDS_SOLI_LAYR_ACTIVE"));

            this.MergeCells(1, 4, 1, 10, TM._LS("IDS_SOIL_RESULT_TABLE_GROUND_INFO"));
            this.MergeCells(2, 4, 2, 4, TM._LS("IDS_SOIL_RESULT_TABLE_COMMON"));
            this.MergeCells(2, 5, 2, 7, TM._LS("IDS_SOLI_LAYR_PASSIVE"));
            this.MergeCells(2, 8, 2, 10, TM._LS("IDS_SOLI_LAYR_ACTIVE"));
            this.MergeCells(1, 11, 2, 12, TM._LS("IDS_SOIL_RESULT_TABLE_ORD_WP_MODU"));
            this.MergeCells(1, 13, 2, 14, TM._LS("IDS_SOIL_RESULT_TABLE_EARTH_WP_MODU"));
            this.MergeCells(1, 15, 2, 16, TM._LS("IDS_SOIL_RESULT_TABLE_SURPLUS_MODU"));
        }
    }


}
