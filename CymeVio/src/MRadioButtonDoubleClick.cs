using System.Windows.Forms;

namespace CymeVio
{
    /******************************************************************************************
     * Win7 radiobutton double-click event를 받아보도록 수정. 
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
