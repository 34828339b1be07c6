/*
 * Holds option values with defaults: method 1, node merging on, merge tolerance 1e-5.
 */
namespace CymeVio
{
    public class T_PROTRUDE_OPT
    {
        public int _nMethod = 1;
        public bool _bNodeMerge = true;
        public double _dMergeTor = 1e-5;       // 병합 tolerance;
    }
}
