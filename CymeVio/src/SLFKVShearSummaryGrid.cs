/*
 * Grid for a vertical shear check that shows FS, τa and τv, all read from _ConsD.VertD. τa and τv
 * are formatted with the D_UNITSYS._ELAST unit.
 */
using System.Windows.Forms;
using gdbAdapter;
using CymeVio;
using GTS2D_adp;

namespace CymeVio {
    public class SLFKVShearSummaryGrid : SLFKDesignPostGrid {
        protected enum HEADER {
            FS, TAUA, TAUV, NUM
        }
        T_SDGN_CONS_CS _ConsD;
        /// <summary>
        /// HEADER.NUM (3) is passed to the base constructor. The HEADER values double as column
        /// indices in AddData, so the AddHeader calls must follow the same order.
        /// </summary>
        public SLFKVShearSummaryGrid(T_SDGN_BASE_CS SdgnD, T_SDGN_CONS_CS ConsD) :
            base(1, (int)HEADER.NUM, 1, SdgnD){
            _ConsD = ConsD;
            InitTable();
        }

        protected override void ResetTableHedaerList() {
            AddHeader("FS");
            AddHeader("τa", D_UNITSYS._ELAST);
            AddHeader("τv", D_UNITSYS._ELAST);
        }

        protected override void AddData() {
            // Every row receives the same VertD values.
            for(int row = 0; row < _iRowNum; ++row) {
                int nHeader = (int)HEADER.FS;
                SetCellData(row, nHeader, _ConsD.VertD.dFs);
                nHeader = (int)HEADER.TAUA;
                SetCellData(row, nHeader, _ConsD.VertD.dTauA, D_UNITSYS._ELAST);
                nHeader = (int)HEADER.TAUV;
                SetCellData(row, nHeader, _ConsD.VertD.dTauV, D_UNITSYS._ELAST);
            }
        }
    }
}
