/*
 * Grid edit component subclass with only an empty constructor.
 */
using System.Windows.Forms;
using MAF.UI.Forms.Grid;


namespace CymeVio
{
    public class GroundMaterialStatisticSensGrid : MIDASGridEditComponent
    {
        public GroundMaterialStatisticSensGrid()
        {
        }
    }
}
