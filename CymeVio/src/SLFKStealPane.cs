/*
 * Groups three result tabs for a steel design, each built from the same SdgnD and StelD objects.
 * The tabs are shown in the order load, length, stress, which is not the order in which they are
 * created.
 */
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    public class SLFKStealPane
		
		
        : SLFKDesignPostPane

    {
        private SLFKStealLengthTab _LengthTab;
        private SLFKStealLoadTab _LoadTab;
        private SLFKStealStressTab _StressTab;
        
        public SLFKStealPane( T_SDGN_BASE_CS SdgnD, T_SDGN_STEL_CS StelD )
        {
            _LengthTab = new SLFKStealLengthTab( SdgnD, StelD );
            _LoadTab = new SLFKStealLoadTab( SdgnD, StelD );
            _StressTab = new SLFKStealStressTab( SdgnD, StelD );
            
			AddNewTab( TM._LS("IDS_SWX_COMM_LOAD"), _LoadTab );
            AddNewTab( TM._LS("IDS_SOLI_RESULT_CATEGORY_LENGTH"), _LengthTab );
            AddNewTab( TM._LS("IDS_SOLI_RESULT_CATEGORY_STRESS"), _StressTab );
        }
        
        
    }
    
}
