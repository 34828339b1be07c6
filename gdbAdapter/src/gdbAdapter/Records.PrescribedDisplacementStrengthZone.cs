using System.Collections.Generic;

namespace gdbAdapter
{
    // Records of the model's prescribed displacements and of the consolidation module's strength zones.

    /// <summary>Prescribed (forced) displacement of a node: which directions are fixed to which value.</summary>
    public partial class T_PDIS_CS
    {
        public uint LsetK;
        public bool bDX;
        public bool bDZ;
        public bool bRY;
        public double dDX;
        public double dDZ;
        public double dRY;

        public T_PDIS_CS() { Initialize(); }

        public void Initialize()
        {
            LsetK = 0;
            bDX = false; bDZ = false; bRY = false;
            dDX = 0; dDZ = 0; dRY = 0;
        }
    }

    /// <summary>
    /// Strength zone of the consolidation module: the band X1..X2 of the section in which the
    /// ground materials listed (all when the list is empty) gain strength by consolidation.
    /// </summary>
    public partial class T_STZN_CS
    {
        public string strName;
        public double dX1;
        public double dX2;
        public List<uint> aGmatK;

        public T_STZN_CS() { Initialize(); }

        public void Initialize()
        {
            strName = string.Empty;
            dX1 = 0; dX2 = 0;
            aGmatK = new List<uint>();
        }
    }
}
