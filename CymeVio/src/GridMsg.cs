/*
 * Empty abstract base that only derived classes can construct.
 */
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

using MAF.UI.Forms.Grid;

namespace CymeVio
{
    public abstract class GridMsg
    {
        protected GridMsg() { }
    }
}
