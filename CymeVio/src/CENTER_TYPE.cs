/*
 * Nine codes, 0 to 8, in three runs of three that share the first letters C, L and R.
 */
namespace CymeVio
{
    public enum CENTER_TYPE
    {
        CT = 0,
        CC = 1,
        CB = 2,
        LT = 3,
        LC = 4,
        LB = 5,
        RT = 6,
        RC = 7,
        RB = 8,
    }
}
