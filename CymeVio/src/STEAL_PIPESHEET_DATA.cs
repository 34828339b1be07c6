/*
 * Holds a fixed table of section designation strings in three groups, indexed 0 to 2 as the field
 * comment lists, built once by the private constructor and shared through GetInstance.
 */
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    public class STEAL_PIPESHEET_DATA
    {

        // 0 - ㄴ+T
        // 1 - PIPE
        // 2 - PIPE+T
        public string[][] DATA_TYPE_NAME = null;

        private static STEAL_PIPESHEET_DATA _Instance = null;

        /// <summary>
        /// Each Init method fills the group whose index it sets, so the outer array needs exactly
        /// three slots.
        /// </summary>
        private STEAL_PIPESHEET_DATA()
        {
            this.DATA_TYPE_NAME = new string[3][]; 
            InitLT();
            InitPP();
            InitPT();
        }

        private void InitLT()
        {
            int i = 0;

            DATA_TYPE_NAME[i] = new string[3] { "L-65×65×8, T-125×9", "L-75×75×9, T-125×9", "L-100×75×10, T-125×9"};

        }
        private void InitPP()
        {
            int i = 1;

            DATA_TYPE_NAME[i] = new string[2] { "φ165.2×9", "φ165.2×11" };
        }
        private void InitPT()
        {
            int i = 2;

            DATA_TYPE_NAME[i] = new string[1] { "φ165.2×9, CT-76×85×9×9" };
        }

        public static STEAL_PIPESHEET_DATA GetInstance()
        {
            if (_Instance == null)
            {
                _Instance = new STEAL_PIPESHEET_DATA();
            }

            return _Instance;
        }
    }
}
