using System;
using GTS2D_adp;

namespace CymeVio
{
    /// <summary>
    /// The water level window of the foundation module: the same list of water levels, opened on
    /// the level whose key Data2Dlg is given.
    /// </summary>
    public class WaterLevelFdnForm : WaterLevelLiqca
    {
        public void Data2Dlg(uint key)
        {
            SelKey = key;
            Data2Dlg();
        }
    }
}
