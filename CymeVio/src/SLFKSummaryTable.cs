namespace CymeVio
{
    /// <summary>
    /// The docking pane of the design summary: one tab holding the summary of every design case.
    /// </summary>
    public class SLFKSummaryTable : SLFKDesignPostPane
    {
        public SLFKSummaryTable()
        {
            AddNewTab(GTS2D_adp.TM._LS("IDS_SOLI_RESULT_SUMMARY_TABLE"), new SLFKSummaryTab());
        }
    }
}
