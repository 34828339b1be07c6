/*
 * Builds a pane holding a single summary tab, created from the two passed data objects and titled
 * with a localized string.
 */
using gdbAdapter;
using GTS2D_adp;

namespace CymeVio
{
    public class SLFKCompactPane : SLFKDesignPostPane
    {
        private SLFKCompSummaryTab _summaryTab;
        public SLFKCompactPane(T_SDGN_BASE_CS SdgnD, T_SDGN_COMP_CS CompD)
        {
            _summaryTab = new SLFKCompSummaryTab(SdgnD, CompD);
            AddNewTab(TM._LS("IDS_SOLI_PREVENTION_TYPE_COMPACT"), _summaryTab);
        }
    }
}
