/*
 * Fills a fixed-layout, read-only-style result grid with one row per steel member entry, showing
 * depth, a soil category label and load quantities. The constructor passes the column count from
 * HEADER and the row count from SdgnD.aSteelMemb to the base grid, then calls InitTable.
 * ResetTableHedaerList declares the column headers and their units, and AddData writes each row's
 * values into the columns that HEADER indexes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using gdbAdapter;
using GTS2D_adp;
using Syncfusion.Windows.Forms.Grid;

namespace CymeVio
{
    public class SLFKLoadGrid : SLFKDesignPostGrid 
    {
        private T_SDGN_STEL_CS _StelD;
        
        #region 열거형
        /// <summary>
        /// Values run from 0 (DEPTH) to 10 (PDMAX) and are used directly as column indexes; NUM is
        /// therefore 11, the column count handed to the base constructor.
        /// </summary>
        protected enum HEADER {
            DEPTH,      //깊이
            DEPTH_CATE, //깊이분류
            P,          //P
            PS,         //Ps
            ALPHA1,     //알파값1    
            ALPHA2,     //알파값2
            ALPHA3,     //알파값3    
            FZ,         //F(z)
            PD,         //Pd
            ALPHAD,     //알파d
            PDMAX,      //Pdmax 
            NUM        
        };
        #endregion 열거형

        /// <summary>
        /// One grid row is created per aSteelMemb entry, so an empty list gives a grid with headers
        /// and no data rows. _StelD is assigned before InitTable runs.
        /// </summary>
        public SLFKLoadGrid(T_SDGN_BASE_CS SdgnD, T_SDGN_STEL_CS StelD)
            : base(1, (int)HEADER.NUM, SdgnD.aSteelMemb.Count, SdgnD)
        { 
            _StelD = StelD;
            InitTable();
        }

        /// <summary>
        /// 테이블 헤더리스트 재정의
        /// </summary>
        protected override void ResetTableHedaerList()
        {
            // Headers are listed in the same order as HEADER, whose values AddData uses as column
            // indexes. Reordering one without the other puts values under the wrong heading.
            AddHeader(TM._LS("IDS_SOIL_RESULT_TABLE_DEPTH"), D_UNITSYS._LENGTH);                //깊이
            AddHeader(TM._LS("IDS_SOIL_RESULT_TABLE_DEPTH_CATEGORY"), D_UNITSYS._STRING);       //깊이분류
            AddHeader("P", D_UNITSYS._ELAST);                                                   //P
            AddHeader("Ps", D_UNITSYS._ELAST);                                                  //Ps
            // The three alpha headers, and α'd below, take no unit argument, matching AddData,
            // which writes those values without a unit.
            AddHeader("α1");                                                                    //알파값1
            AddHeader("α2");                                                                    //알파값2
            AddHeader("α3");                                                                    //알파값3
            AddHeader("F(z)", D_UNITSYS._ELAST);                                                //F(z)
            AddHeader("Pd", D_UNITSYS._ELAST);                                                  //Pd
            AddHeader("α'd");                                                                   //알파d
            AddHeader("Pdmax", D_UNITSYS._ELAST);                                               //Pdmax
        }

        /// <summary>
        /// 데이터 추가
        /// </summary>
        protected override void AddData()
        {
            // Row index nRow is also the index into aSteelMemb, so _iRowNum must not exceed that
            // list's count.
            for (int nRow = 0; nRow < _iRowNum; nRow++)
            {
                // Column 0 is HEADER.DEPTH, so the depth cell needs no enum lookup.
                int nDataCol = 0;
                //깊이
                SetCellData(nRow, nDataCol, ah.aSteelMemb[nRow].dDepth, D_UNITSYS._LENGTH);

                nDataCol = (int)HEADER.DEPTH_CATE;
                //깊이분류
                string szBuff = null;
                // Only nSoil values 0, 1 and 2 get a localized label. Any other value leaves
                // szBuff null, and that null is what gets written to the cell.
                if (ah.aSteelMemb[nRow].nSoil == 0) szBuff = TM._LS("IDS_SOLI_LIQD");
                else if (ah.aSteelMemb[nRow].nSoil == 1) szBuff = TM._LS("IDS_SOLI_LIQD_SEMI");
                else if (ah.aSteelMemb[nRow].nSoil == 2) szBuff = TM._LS("IDS_SOLI_LIQD_NONE");
                SetCellData(nRow, nDataCol, szBuff);

                nDataCol = (int)HEADER.P;
                //P
                SetCellData(nRow, nDataCol, ah.aSteelMemb[nRow].dP, D_UNITSYS._ELAST);

                nDataCol = (int)HEADER.PS;
                //Ps
                SetCellData(nRow, nDataCol, ah.aSteelMemb[nRow].dPs, D_UNITSYS._ELAST);

                nDataCol = (int)HEADER.ALPHA1;
                //알파1
                SetCellData(nRow, nDataCol, ah.aSteelMemb[nRow].dAlpha1);

                nDataCol = (int)HEADER.ALPHA2;
                //알파2
                SetCellData(nRow, nDataCol, ah.aSteelMemb[nRow].dAlpha2);

                nDataCol = (int)HEADER.ALPHA3;
                //알파3
                SetCellData(nRow, nDataCol, ah.aSteelMemb[nRow].dAlpha3);

                // The F(z) column is filled from the member's dF field.
                nDataCol = (int)HEADER.FZ;
                //F(z)
                SetCellData(nRow, nDataCol, ah.aSteelMemb[nRow].dF, D_UNITSYS._ELAST);

                nDataCol = (int)HEADER.PD;
                //Pd
                SetCellData(nRow, nDataCol, ah.aSteelMemb[nRow].dPd, D_UNITSYS._ELAST);

                nDataCol = (int)HEADER.ALPHAD;
                //알파d
                SetCellData(nRow, nDataCol, ah.aSteelMemb[nRow].dAlphaD);

                // PDMAX is the last column, index 10, one less than NUM.
                nDataCol = (int)HEADER.PDMAX;
                //Pdmax
                SetCellData(nRow, nDataCol, ah.aSteelMemb[nRow].dPdMax, D_UNITSYS._ELAST);
            }
        }
    }
}
