/*
 * Wraps a T_USPF_CS record and a dKs value; the constructor creates the record and sets its scale
 * factor and function-type defaults, with Uspf_pm set to type 3.
 */
using GTS2D_adp;
using gdbAdapter;
using MLib;

namespace CymeVio
{
    public class USPF_CODE
    {
        public T_USPF_CS data;
        public double dKs;
        public USPF_CODE()
        {
            data = new T_USPF_CS();
            data.dScaleFactor = 1.0f;
            data.nFuncType = 0;
            data.Uspf_pm.nFuncType = 3;
            data.Uspf_wc.nFuncType = 0;
        }
    }
}
