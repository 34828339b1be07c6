namespace CymeVio
{
    /// <summary>RUNANALYSISLIQCA: the LIQCA analysis-set dialog, which is AnalysisSetDalbetec unchanged.</summary>
    public class AnalysisSetLiqca : AnalysisSetDalbetec { }
}
