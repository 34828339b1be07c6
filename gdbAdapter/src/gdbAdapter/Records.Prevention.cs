namespace gdbAdapter
{
    // The dimensions of a prevention work (the soil-design panels read and write them).
    public partial class T_PREV_CS
    {
        public double dDw1, dD, dD0, dBUE, dB;
        public bool bPlusD0, bPlusBUE, bPlusB;
        public int nPileCount;
    }

    // The soil-improvement values of a prevention work (Prevention, SandPanel).
    public partial class T_PREV_SLFK_CS
    {
        public double dTauR;
        public double dG;
        public int iPreType;

        public T_PREV_SLFK_CS() { Initialize(); }

        public void Initialize()
        {
            dTauR = 0;
            dG = 0;
            iPreType = 0;
        }
    }

    // The LIQCA analysis control (AnlaysisControlLiqca and its pages).
    public partial class T_ACTL_LIQCA_CS
    {
        public uint nStep;
        public double dDTI, dDTOUT, dIntB, dIntG, dA0, dA1, dWaterDensity, dWPZ;
        public bool bBandW, bAfterDyna, bInitWL, bWaterW;
        public int nSolOut;
        public uint WlfcK;

        public T_ACTL_LIQCA_CS() { Initialize(); }

        public void Initialize()
        {
            nStep = 0; dDTI = 0; dDTOUT = 0; dIntB = 0; dIntG = 0; dA0 = 0; dA1 = 0; dWaterDensity = 0; dWPZ = 0;
            bBandW = false; bAfterDyna = false; bInitWL = false; bWaterW = false; nSolOut = 0; WlfcK = 0;
        }
    }
}
