/*
 * Holds a mutable pair of double coordinates, X and Y.
 */
namespace CymeVio
{
    public class DoublePoint
    {
        public double X;
        public double Y;

        public DoublePoint(double x, double y)
        {
            X = x;
            Y = y;
        }
    }
}
