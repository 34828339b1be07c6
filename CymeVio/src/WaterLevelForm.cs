using System;
using GTS2D_adp;

namespace CymeVio
{
    /// <summary>
    /// The water level window of the other modules; its resources (the curve select image) are
    /// also read by WaterBoundary.
    /// </summary>
    public class WaterLevelForm : WaterLevelLiqca
    {
    }
}
