using System.Windows.Forms;

namespace CymeVio
{
    /******************************************************************************************
     * A radio button that also raises the Win7 double-click event. 
     */ 
    public class MRadioButtonDoubleClick : RadioButton 
    {
        public MRadioButtonDoubleClick()
        {
            // RadioButton turns these styles off by default, so DoubleClick never fires. Turning
            // them on lets double-click events through.
            SetStyle(ControlStyles.StandardClick | ControlStyles.StandardDoubleClick, true);
        }
    }
}
