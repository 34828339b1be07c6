using System.Drawing;
using gdbAdapter;

namespace GTS2D_adp
{
    /// <summary>Geometry: layers, points, curves and surfaces. A new project has one layer, "Default", which is current.</summary>
    public partial class GeomAdapter
    {
        /// <summary>Layers, announced with D_CMD.LAYR_ADD/MFD/MFS/DEL.</summary>
        internal readonly KeyedTable<T_LAYR_CS> LayrTable =
            new KeyedTable<T_LAYR_CS>(D_CMD.LAYR_ADD, D_CMD.LAYR_MFD, D_CMD.LAYR_MFS, D_CMD.LAYR_DEL);
        /// <summary>Points, curves and surfaces of the geometry (for the modelling adapters too).</summary>
        internal readonly KeyedTable<T_PONT_CS> PontTable = new KeyedTable<T_PONT_CS>();
        internal readonly KeyedTable<T_CURV_CS> CurvTable = new KeyedTable<T_CURV_CS>();
        internal readonly KeyedTable<T_SURF_CS> SurfTable = new KeyedTable<T_SURF_CS>();

        uint _curLayr;

        static readonly Color[] s_palette = { Color.Blue, Color.Red, Color.Green, Color.Magenta, Color.DarkCyan,
            Color.Orange, Color.Purple, Color.Brown, Color.Olive, Color.Teal };

        partial void OnResetProject() { _curLayr = 0; }

        internal void CreateDefaultLayer()
        {
            uint key = 0, c = 0, s = 0;
            GetLayrNewColor(ref c, ref s);
            AddLayr("Default", true, c, s, ref key);
        }

        public bool AddLayr(string name, bool bShow, uint curveColor, uint surfaceColor, ref uint key)
        {
            if (string.IsNullOrEmpty(name)) return false;
            T_LAYR_CS r = new T_LAYR_CS();
            r.strName = name; r.bShow = bShow; r.nCurveColor = curveColor; r.nSurfaceColor = surfaceColor;
            key = LayrTable.Add(r);
            if (key == 0) return false;
            if (_curLayr == 0) _curLayr = key;
            DB.mainAdapter.SetVisibleLayr(key, bShow, false);
            return true;
        }

        /// <summary>Deletes the layers; false if one of them does not exist (the others are still deleted).</summary>
        public bool DelLayr(uint[] keys)
        {
            bool ok = true;
            if (keys == null) return false;
            DB.BeginUpdate();
            try
            {
                foreach (uint k in keys) if (!LayrTable.Delete(k)) ok = false;
            }
            finally { DB.EndUpdate(); }
            if (!LayrTable.Exists(_curLayr)) { uint[] left = LayrTable.Keys(); _curLayr = left.Length > 0 ? left[0] : 0; }
            return ok;
        }

        public bool ModifyLayr(uint key, T_LAYR_CS r) { return LayrTable.Modify(key, r); }
        public bool GetLayr(uint key, T_LAYR_CS r) { return LayrTable.Get(key, r); }
        public int GetLayrKeyList(out uint[] keys) { return LayrTable.GetKeyList(out keys); }
        public uint GetCurLayrKey() { return _curLayr; }

        /// <summary>Makes a layer current (the one new geometry goes to).</summary>
        public bool SetCurLayrKey(uint key)
        {
            if (!LayrTable.Exists(key)) return false;
            _curLayr = key;
            return true;
        }

        /// <summary>Colours for the next new layer: the next entry of a fixed palette (stored as 0x00BBGGRR).</summary>
        public void GetLayrNewColor(ref uint curveColor, ref uint surfaceColor)
        {
            Color c = s_palette[LayrTable.Count % s_palette.Length];
            curveColor = DBAdapter.ConvertColor(c);
            surfaceColor = DBAdapter.ConvertColor(System.Windows.Forms.ControlPaint.Light(c));
        }

        /// <summary>Adds a point at (x, z) on the current layer and returns its key; a coincident point is reused.</summary>
        public uint AddPont(double x, double z)
        {
            uint[] same = PontTable.KeysWhere(p => System.Math.Abs(p.x - x) < 1e-9 && System.Math.Abs(p.z - z) < 1e-9);
            if (same.Length > 0) return same[0];
            T_PONT_CS r = new T_PONT_CS();
            r.x = x; r.z = z; r.lkey = _curLayr;
            return PontTable.Add(r);
        }

        /// <summary>Adds a straight two-point curve from p1 to p2 on the current layer and returns its key (0 if a point is missing).</summary>
        public uint AddCurv(uint p1, uint p2)
        {
            if (p1 == p2 || !PontTable.Exists(p1) || !PontTable.Exists(p2)) return 0;
            T_CURV_CS r = new T_CURV_CS();
            r.lkey = _curLayr; r.aPontK.Add(p1); r.aPontK.Add(p2);
            return CurvTable.Add(r);
        }

        public int GetPontKeyList(out uint[] keys) { return PontTable.GetKeyList(out keys); }
        public int GetCurvKeyList(out uint[] keys) { return CurvTable.GetKeyList(out keys); }
        public bool GetPont(uint key, T_PONT_CS r) { return PontTable.Get(key, r); }
        public bool GetCurv(uint key, T_CURV_CS r) { return CurvTable.Get(key, r); }
        public bool GetSurf(uint key, T_SURF_CS r) { return SurfTable.Get(key, r); }
    }
}
