/*
 * Shows one row of load values in a grid with nine columns. The constructor keeps the data object,
 * sizes the base grid from the HEADER enum and calls InitTable. The overrides ResetTableHedaerList
 * and AddData add the headers and the cell values in the same column order as the enum.
 */
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    public class SLFKLoadSelfGrid : SLFKDesignPostGrid
    {
        #region 属性
        private T_SDGN_CONS_CS _ConsD;
        /// <summary>
        /// Each member's value is its column index, and NUM (9) is the column count passed to the
        /// base constructor.
        /// </summary>
        protected enum HEADER
        {
            WE,
            W,  //恒荷载
            WT, //填土
            WU, //超载
            W_,
            WT_,
            WU_,
            WEIGHT_P,
            WEIGHT_A,
            NUM
        }
        #endregion

        #region 公共函数
        /// <summary>
        /// The grid has one row and HEADER.NUM columns.
        /// </summary>
        public SLFKLoadSelfGrid(T_SDGN_BASE_CS SdgnD, T_SDGN_CONS_CS ConsD)
            : base(1, (int)HEADER.NUM, 1, SdgnD)
        {
            _ConsD = ConsD;

            InitTable();
        }

        #endregion

        #region 保护、私有函数
        protected override void ResetTableHedaerList()
        {
            // Headers are added in HEADER order because AddData writes cells by enum index. The
            // first seven columns use load units.
            AddHeader("WE", D_UNITSYS._UNITLOAD);
            AddHeader("W", D_UNITSYS._UNITLOAD);
            AddHeader("WT", D_UNITSYS._UNITLOAD); //填土
            AddHeader("WU", D_UNITSYS._UNITLOAD); //超载
            AddHeader("W'", D_UNITSYS._UNITLOAD);
            AddHeader("W'T", D_UNITSYS._UNITLOAD); //填土
            AddHeader("W'U", D_UNITSYS._UNITLOAD); //超载
            // The last two columns get localized names with a w- prefix and use the _ELAST unit.
            string strTemp = "w-" + TM._LS("IDS_SOLI_LAYR_PASSIVE");
            AddHeader(strTemp, D_UNITSYS._ELAST);
            strTemp = "w-" + TM._LS("IDS_SOLI_LAYR_ACTIVE");
            AddHeader(strTemp, D_UNITSYS._ELAST);
        }
        protected override void AddData()
        {
            for (int r = 0; r < _iRowNum; r++)
            {
                // For the first seven columns the column index also indexes aW, so column WU (3)
                // shows aW[3].
                int c = (int)HEADER.WE;
                SetCellData(r, c, _ConsD.LoadD.aW[c], D_UNITSYS._UNITLOAD);
                c = (int)HEADER.W;
                SetCellData(r, c, _ConsD.LoadD.aW[c], D_UNITSYS._UNITLOAD);
                c = (int)HEADER.WT;
                SetCellData(r, c, _ConsD.LoadD.aW[c], D_UNITSYS._UNITLOAD);
                c = (int)HEADER.WU;
                SetCellData(r, c, _ConsD.LoadD.aW[c], D_UNITSYS._UNITLOAD);
                c = (int)HEADER.W_;
                SetCellData(r, c, _ConsD.LoadD.aW[c], D_UNITSYS._UNITLOAD);
                c = (int)HEADER.WT_;
                SetCellData(r, c, _ConsD.LoadD.aW[c], D_UNITSYS._UNITLOAD);
                c = (int)HEADER.WU_;
                SetCellData(r, c, _ConsD.LoadD.aW[c], D_UNITSYS._UNITLOAD);
                // When bSubW is set this column shows dSubW; otherwise it shows a dash string
                // instead of a number.
                c = (int)HEADER.WEIGHT_P;
                //增加对恒荷载计算下限值的考虑
                if (_ConsD.LoadD.bSubW)
                {
                    SetCellData(r, c, _ConsD.LoadD.dSubW, D_UNITSYS._ELAST);
                }
                else
                {
                    SetCellData(r, c, "-");
                }
                // WEIGHT_A is column 8 but reads aW[7], the element after the seven shown in the
                // earlier columns.
                c = (int)HEADER.WEIGHT_A;
                SetCellData(r, c, _ConsD.LoadD.aW[7], D_UNITSYS._ELAST);
            }
        }
        #endregion
    }
}
