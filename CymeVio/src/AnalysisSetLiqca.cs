namespace CymeVio
{
    /// <summary>RUNANALYSISLIQCA: the LIQCA analysis-set dialog of the first commit, AnalysisSetDalbetec.</summary>
    public class AnalysisSetLiqca : AnalysisSetDalbetec { }
}
