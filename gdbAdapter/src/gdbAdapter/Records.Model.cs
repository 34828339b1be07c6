using System.Collections.Generic;

namespace gdbAdapter
{
    // Model records of the mesh (nodes, elements, mesh sets, seeds), as the dialogs and the mesh
    // adapter use them. Coordinates lie in the X-Z plane of the section.

    public partial class T_NODE_CS
    {
        public double x;
        public double z;
        public T_NODE_CS() { Initialize(); }
        public void Initialize() { x = 0; z = 0; }
    }

    public partial class T_ELEM_CS
    {
        // Element kinds. Kinds at or below _D_ELEM_TYPE_2D carry a ground material (GmatK); the
        // others carry a structural property (SproK).
        public const int _D_ELEM_TYPE_1D_UNDEF = 0;
        public const int _D_ELEM_TYPE_2D = 1;
        public const int _D_ELEM_TYPE_2D_INTERFACE = 2;
        public const int _D_ELEM_TYPE_1D_BEAM = 10;
        public const int _D_ELEM_TYPE_1D_TRUSS = 11;
        public const int _D_ELEM_TYPE_1D_EM_TRUSS = 12;
        public const int _D_ELEM_TYPE_1D_GGRD = 13;
        public const int _D_ELEM_TYPE_1D_PILE = 14;
        public const int _D_ELEM_TYPE_1D_INTERFACE = 15;
        public const int _D_ELEM_TYPE_1D_FLIP_BEAM = 20;
        public const int _D_ELEM_TYPE_1D_FLIP_JOINT = 21;
        public const int _D_ELEM_TYPE_1D_FLIP_MPC = 22;
        public const int _D_ELEM_TYPE_1D_LIQC_BEAM = 30;
        public const int _D_ELEM_TYPE_1D_LIQC_JOINT = 31;
        public const int _D_ELEM_TYPE_1D_LIQC_JOINT_NSPR = 32;
        public const int _D_ELEM_TYPE_1D_LIQC_MPC = 33;
        public const int _D_ELEM_TYPE_1D_SPRING = 40;
        public const int _D_ELEM_TYPE_1D_ELINK = 41;
        public const int _D_ELEM_TYPE_1D_RLINK = 42;
        public const int _D_ELEM_TYPE_1D_PGSPRING = 43;
        public const int _D_ELEM_TYPE_1D_VBOUND = 44;
        public const int _D_ELEM_TYPE_0D_SPRING = 50;
        public const int _D_ELEM_TYPE_0D_NODALMASS = 51;

        public int nType;
        public List<uint> aNodeK;   // corner nodes (0D: one, 1D: two, 2D: three or four, counter-clockwise)
        public List<uint> aInfoK;   // mid-side nodes of high-order elements
        public uint GmatK;          // ground material (2D kinds)
        public uint SproK;          // structural property (1D/0D kinds)
        public double dBeta;        // local axis rotation, degrees

        public T_ELEM_CS() { Initialize(); }
        public void Initialize()
        {
            nType = _D_ELEM_TYPE_1D_UNDEF; aNodeK = new List<uint>(); aInfoK = new List<uint>();
            GmatK = 0; SproK = 0; dBeta = 0;
        }
    }

    public partial class T_MESH_CS
    {
        public string strName;
        public uint nFaceColor;      // 0x00BBGGRR
        public uint nLineColor;
        public List<uint> aElemK;    // elements of the set
        public List<uint> aNodeK;    // nodes added to the set on their own (AddNode)
        public T_MESH_CS() { Initialize(); }
        public void Initialize() { strName = ""; nFaceColor = 0; nLineColor = 0; aElemK = new List<uint>(); aNodeK = new List<uint>(); }
    }

    public partial class T_SEED_CS
    {
        public string strName;
        public List<uint> aCurvK;    // curves seeded
        public int nType;            // 1 interval length, 2 division count, 3 start/end length, 4 ratio
        public double dValue1;       // interval / start length / ratio
        public double dValue2;       // end length
        public int nDivision;
        public bool bSymmetric;
        public T_SEED_CS() { Initialize(); }
        public void Initialize() { strName = ""; aCurvK = new List<uint>(); nType = 0; dValue1 = 0; dValue2 = 0; nDivision = 0; bSymmetric = false; }
    }
}
