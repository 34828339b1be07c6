using System.Collections.Generic;

namespace gdbAdapter
{
    // Records of the model-database core (labels, initial parameters, image capture, geometry).

    /// <summary>One label switch of the model view: label type (D_LABEL) of a command's object (D_CMD) with a key.</summary>
    public class T_LABELINFO_CS
    {
        public int nType;
        public int nCmd;
        public uint nKey;
        public bool bShow;
        public bool bRedraw;
        /// <summary>D_LABELINFO category (mesh, load set, boundary set, ...); 0 = not given.</summary>
        public int nCategory;
        /// <summary>The label's check (shown) state, as the stage dialogs write it: the same as bShow.</summary>
        public bool bCheck { get { return bShow; } set { bShow = value; } }

        public T_LABELINFO_CS() { Initialize(); }
        public void Initialize() { nType = 0; nCmd = 0; nKey = 0; bShow = false; bRedraw = false; nCategory = 0; }

        public void Set(int type, int cmd, uint key, bool show, bool redraw)
        {
            nType = type; nCmd = cmd; nKey = key; bShow = show; bRedraw = redraw;
        }

        public void SetCategory(int category) { nCategory = category; }
    }

    /// <summary>Initial parameters of the project (gravity, water unit weight, temperature, FLIP output switches).</summary>
    public class T_INIP_CS
    {
        public double dGravity;
        public double dWaterWeightDensity;
        public double dInitTemp;
        public bool bReaction;
        public bool bDispPt;
        public bool bSlideLimit;

        public T_INIP_CS() { Initialize(); }
        public void Initialize()
        {
            dGravity = 9.80665; dWaterWeightDensity = 9.80665; dInitTemp = 0.0;
            bReaction = false; bDispPt = false; bSlideLimit = false;
        }
    }

    /// <summary>One image to capture from the model view.</summary>
    public class T_IMGCAP_CS
    {
        public string strFilePathName;
        public int nImageWidth;
        public int nImageHeight;
        public uint nType;
        public uint nZoomType;
        public double dTime;
        public double dSettle;
        public List<uint> aObjK;
        public List<uint> aStlpK;

        public T_IMGCAP_CS() { Initialize(); }
        public void Initialize()
        {
            strFilePathName = string.Empty; nImageWidth = 800; nImageHeight = 600; nType = 0; nZoomType = 0;
            dTime = 0.0; dSettle = 0.0; aObjK = new List<uint>(); aStlpK = new List<uint>();
        }
    }

    /// <summary>Geometry layer.</summary>
    public class T_LAYR_CS
    {
        public string strName;
        public bool bShow;
        public uint nCurveColor;
        public uint nSurfaceColor;

        public T_LAYR_CS() { Initialize(); }
        public void Initialize() { strName = string.Empty; bShow = true; nCurveColor = 0; nSurfaceColor = 0; }
    }

    /// <summary>Geometry point.</summary>
    public class T_PONT_CS
    {
        public double x, y, z;
        /// <summary>Layer key.</summary>
        public uint lkey;

        public T_PONT_CS() { Initialize(); }
        public void Initialize() { x = y = z = 0.0; lkey = 0; }
    }

    /// <summary>Geometry curve through points.</summary>
    public class T_CURV_CS
    {
        /// <summary>Layer key.</summary>
        public uint lkey;
        public int nType;
        public List<uint> aPontK;

        public T_CURV_CS() { Initialize(); }
        public void Initialize() { lkey = 0; nType = 0; aPontK = new List<uint>(); }
    }

    /// <summary>Geometry surface bounded by curves.</summary>
    public class T_SURF_CS
    {
        /// <summary>Layer key.</summary>
        public uint lkey;
        public List<uint> aCurvK;

        public T_SURF_CS() { Initialize(); }
        public void Initialize() { lkey = 0; aCurvK = new List<uint>(); }
    }
}
