using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using gdbAdapter;

namespace GTS2D_adp
{
    /// <summary>One imported result (one case of a result file).</summary>
    public class PostResult
    {
        public string strName = string.Empty;
        public string strFile = string.Empty;
        public int nAnalType;
        public uint AcasK;
        public List<ResultFile.Step> aStep = new List<ResultFile.Step>();
    }

    /// <summary>A stage of an imported result: the result and the construction stage.</summary>
    public class PostStag
    {
        public uint P1dcsK;
        public uint StagK;
        public string strName = string.Empty;
    }

    /// <summary>
    /// A layer of a 1D consolidation soil column (a CN1D row of a result): under a settlement location
    /// (StlpK; PXpntK its result point), a geometry surface (SurfK) of a ground material, H thick. Its key
    /// is the key of its PCrsf and PSurf records.
    /// </summary>
    public class Cn1dLayer
    {
        public uint P1dcsK, StlpK, SurfK, GmatK, PXpntK;
        public double H;
    }

    /// <summary>
    /// Results read from the solvers' plain text result files (see ResultFile) and the queries of the
    /// result dialogs. Each imported case is a result (P1dcs key) with its output information (POsif:
    /// the analysis case of the same name) and its stages (PStag).
    /// </summary>
    public partial class PostAdapter
    {
        internal readonly KeyedTable<PostResult> ResultTable = new KeyedTable<PostResult>(r => r.strName);
        readonly KeyedTable<T_P1DCS_CS> _p1dcs = new KeyedTable<T_P1DCS_CS>();
        readonly KeyedTable<T_POSIF_CS> _posif = new KeyedTable<T_POSIF_CS>();
        readonly KeyedTable<PostStag> _pstag = new KeyedTable<PostStag>(s => s.strName);
        readonly KeyedTable<T_PCRSF_CS> _pcrsf = new KeyedTable<T_PCRSF_CS>();
        readonly KeyedTable<T_PSURF_CS> _psurf = new KeyedTable<T_PSURF_CS>();
        internal readonly KeyedTable<Cn1dLayer> Cn1dTable = new KeyedTable<Cn1dLayer>(l => string.Empty);

        static readonly string[] s_resultExt = { ResultFile.Extension, ".txt", ".res", ".out" };

        static IEnumerable<string> Candidates(string path)
        {
            if (File.Exists(path)) return new[] { path };
            if (string.IsNullOrEmpty(path) || !Directory.Exists(path)) return new string[0];
            return Directory.GetFiles(path).Where(f => s_resultExt.Contains(Path.GetExtension(f).ToLowerInvariant())).OrderBy(f => f);
        }

        static bool HasResult(string path) { return Candidates(path).Any(f => ResultFile.Read(f) != null); }

        /// <summary>The folder (or file) holds a result file of the plain result format.</summary>
        public bool CanImportFlipResult(string path) { return HasResult(path); }
        public bool CanImportLiqcaResult(string path) { return HasResult(path); }

        /// <summary>Imports the result files of the solver output folders.</summary>
        public bool ConvertFilpResult(List<string> dirs, uint version, bool bQuiet)
        {
            if (dirs == null) return false;
            List<uint> made = new List<uint>();
            return ImportResultFiles(dirs.SelectMany(Candidates).Where(f => ResultFile.Read(f) != null).ToList(), null, made) && made.Count > 0;
        }

        /// <summary>The LIQCA output folders hold results; the import reads them in place of &lt;folder&gt;/Liqca.gnp (see Converted).</summary>
        public bool ConvertLiqcaResult(List<string> paths, bool bQuiet, List<bool> isStatic)
        {
            return paths != null && paths.Count > 0 && paths.All(HasResult);
        }

        /// <summary>
        /// Reads each result file into the result tables (a case already imported under the same name is
        /// replaced) and returns the new result keys. False when a file cannot be read.
        /// </summary>
        public bool ImportResultFiles(List<string> files, List<D_UNIT_INDEX> units, List<uint> newKeys)
        {
            if (files == null || files.Count == 0) return false;
            bool ok = true;
            List<uint> design = new List<uint>();
            DB.BeginUpdate();
            try
            {
                foreach (string f in files.SelectMany(Converted))
                {
                    ResultFile r = ResultFile.Read(f);
                    if (r == null) { ok = false; continue; }
                    uint old = ResultTable.FindKey(r.CaseName);
                    if (old != 0) DeleteResult(old);
                    PostResult p = new PostResult { strName = r.CaseName, strFile = f, nAnalType = r.AnalType, aStep = r.Steps };
                    AcasEntry a = null;
                    uint acasK = DB.stagAdapter.AcasTable.FindKey(r.CaseName);
                    if (acasK != 0) a = DB.stagAdapter.AcasTable.Peek(acasK);
                    p.AcasK = a == null ? 0 : acasK;
                    uint key = ResultTable.Add(p);
                    T_POSIF_CS o = new T_POSIF_CS(); o.nAcasK = p.AcasK;
                    T_P1DCS_CS c = new T_P1DCS_CS(); c.POsifK = _posif.Add(key, o) ? key : 0;
                    _p1dcs.Add(key, c);
                    // A result without stages keeps one post stage of no name (stage key 0): its steps are the unstaged result.
                    List<string> stags = r.Steps.Select(x => x.StagName).Where(x => x.Length > 0).Distinct().ToList();
                    if (stags.Count == 0 && r.Steps.Count > 0) stags.Add(string.Empty);
                    foreach (string s in stags)
                        _pstag.Add(new PostStag { P1dcsK = key, StagK = DB.stagAdapter.GetStagKey(s), strName = s });
                    foreach (double[] l in r.Cn1dLayers)
                    {
                        Cn1dLayer c1 = new Cn1dLayer { P1dcsK = key, StlpK = (uint)l[0], SurfK = (uint)l[1], GmatK = (uint)l[2], H = l[3] };
                        GetPXpntKByStlpK(p.AcasK, c1.StlpK, ref c1.PXpntK);
                        uint layer = Cn1dTable.Add(c1);
                        T_PSURF_CS ps = new T_PSURF_CS(); ps.SurfK = c1.SurfK;
                        _psurf.Add(layer, ps);
                        T_PCRSF_CS pc = new T_PCRSF_CS(); pc.PSurfK = layer;
                        _pcrsf.Add(layer, pc);
                    }
                    if (newKeys != null) newKeys.Add(key);
                    if (r.DesignType >= 0 && p.AcasK != 0) { KeepDesign(p.AcasK, r); design.Add(p.AcasK); }
                }
            }
            finally { DB.EndUpdate(); }
            if (ResultTable.Count > 0) DB.mainAdapter.PostEnabled = true;
            // SOILFLUK and SOILDESIGN have no POSTMODE in pre mode: their imported results switch to post mode.
            uint module = 0, type = 0;
            if (DB.mainAdapter.PostEnabled && DB.mainAdapter.GetCurProjModule(ref module, ref type) && !FormMainBase.IsModuleCommand(module, type, false, "POSTMODE"))
                DB.mainAdapter.PostMode = true;
            if (design.Count > 0 && DB.mainAdapter.DesignResultHandler != null) DB.mainAdapter.DesignResultHandler(design);
            return ok;
        }

        /// <summary>
        /// Keeps the design result read with a case (SDGN, SDGNLAYR) in the case's design records (T_SDGN_*):
        /// the layers, a row per layer in the lists of its method, and the method's record.
        /// </summary>
        void KeepDesign(uint acasK, ResultFile r)
        {
            StagAdapter s = DB.stagAdapter;
            T_SDGN_BASE_CS b = new T_SDGN_BASE_CS();
            b.nType = (uint)r.DesignType;
            foreach (double[] l in r.DesignLayers)
            {
                b.aLayr.Add(new T_SDGN_LAYR_CS { GmatK = (uint)l[0] });
                if (r.DesignType == (int)D_SDGN_TYPE._COMP) b.aCompRatio.Add(new T_SDGN_COMPRATIO_CS { dDepth = l[1] });
                else if (r.DesignType == (int)D_SDGN_TYPE._CONS)
                {
                    b.aWaterPress.Add(new T_SDGN_WATERPRESS_CS { dDepth = l[1] });
                    b.aHorizShear.Add(new T_SDGN_SHEAR_CS { dDepth = l[1] });
                    b.aOutPlnShear.Add(new T_SDGN_SHEAR_CS { dDepth = l[1] });
                    b.aVertShear.Add(new T_SDGN_VSHEAR_CS { dDepth = l[1] });
                }
                else b.aSteelMemb.Add(new T_SDGN_STEELMEMB_CS { dDepth = l[1], nSoil = (int)l[2] });
            }
            s.SdgnBaseTable.Set(acasK, b);
            s.SdgnCompTable.Delete(acasK); s.SdgnConsTable.Delete(acasK); s.SdgnStelTable.Delete(acasK);
            if (r.DesignType == (int)D_SDGN_TYPE._COMP) s.SdgnCompTable.Add(acasK, new T_SDGN_COMP_CS());
            else if (r.DesignType == (int)D_SDGN_TYPE._CONS) s.SdgnConsTable.Add(acasK, new T_SDGN_CONS_CS());
            else s.SdgnStelTable.Add(acasK, new T_SDGN_STEL_CS());
        }

        // The import dialogs name a FLIP or LIQCA output folder by the Flip.gnp / Liqca.gnp their conversion
        // writes; the conversion here reads the folder instead, so a missing Flip.gnp or Liqca.gnp stands for
        // the folder's results.
        static IEnumerable<string> Converted(string f)
        {
            string path = f.Replace('\\', Path.DirectorySeparatorChar), name = Path.GetFileName(path);
            if (File.Exists(path) || !(name.Equals("Flip.gnp", StringComparison.OrdinalIgnoreCase) || name.Equals("Liqca.gnp", StringComparison.OrdinalIgnoreCase))) return new[] { f };
            List<string> found = Candidates(Path.GetDirectoryName(path)).Where(x => ResultFile.Read(x) != null).ToList();
            return found.Count > 0 ? found : new List<string> { f };
        }

        void DeleteResult(uint key)
        {
            ResultTable.Delete(key); _p1dcs.Delete(key); _posif.Delete(key);
            foreach (uint k in _pstag.KeysWhere(s => s.P1dcsK == key)) _pstag.Delete(k);
            foreach (uint k in Cn1dTable.KeysWhere(l => l.P1dcsK == key)) { Cn1dTable.Delete(k); _pcrsf.Delete(k); _psurf.Delete(k); }
        }

        /// <summary>Title of an output set: its text and value ("title : value").</summary>
        public string GetPLsifTitle(byte[] title, double value, int analType)
        {
            string t = title == null ? string.Empty : Encoding.UTF8.GetString(title).TrimEnd('\0', ' ').Trim();
            int z = t.IndexOf('\0');
            if (z >= 0) t = t.Substring(0, z);
            return t.Length == 0 ? value.ToString("G6") : t + " : " + value.ToString("G6");
        }

        /// <summary>A copy of the result imported under the case name; null when there is none.</summary>
        public PostResult GetResult(string caseName) { uint k = ResultTable.FindKey(caseName); return k == 0 ? null : ResultTable.Get(k); }
        /// <summary>A copy of the result of the key (GetP1dcsKeyList); null when there is none.</summary>
        public PostResult GetResult(uint p1dcsK) { return ResultTable.Get(p1dcsK); }
        public bool GetP1dcs(uint key, T_P1DCS_CS d) { return _p1dcs.Get(key, d); }
        public int GetP1dcsKeyList(out uint[] keys) { return _p1dcs.GetKeyList(out keys); }
        public bool GetPOsif(uint key, T_POSIF_CS d) { return _posif.Get(key, d); }
        public bool GetPCrsf(uint key, T_PCRSF_CS d) { return _pcrsf.Get(key, d); }
        /// <summary>The layers of the 1D consolidation soil columns at the result point.</summary>
        public int GetPCrsfKeyListByPXpntK(uint pxpntK, out uint[] keys) { keys = Cn1dTable.KeysWhere(l => l.PXpntK == pxpntK); return keys.Length; }
        public bool GetPSurf(uint key, T_PSURF_CS d) { return _psurf.Get(key, d); }
        public bool GetPStag(uint key, T_PSTAG_CS d) { return _pstag.Exists(key) && d != null; }
        public int GetPStagKeyList(uint p1dcsK, out uint[] keys) { keys = _pstag.KeysWhere(s => s.P1dcsK == p1dcsK); return keys.Length; }
        public void GetStagKByPStagK(uint key, ref uint stagK) { PostStag s = _pstag.Peek(key); if (s != null) stagK = s.StagK; }

        /// <summary>The result runs over construction stages.</summary>
        public bool IsCsolStagAnal(uint p1dcsK) { PostResult r = ResultTable.Peek(p1dcsK); return r != null && r.aStep.Any(s => s.StagName.Length > 0); }

        /// <summary>
        /// The result point of a settlement location (stlp, an X position): the node with results nearest
        /// to the top of the model at that X. Its key is the point key of the tables below.
        /// </summary>
        public bool GetPXpntKByStlpK(uint acasK, uint stlpK, ref uint pxpntK)
        {
            T_STLP_CS s = DB.bndrAdapter.StlpTable.Peek(stlpK);
            PostResult r = ResultTable.Peek(ResultTable.KeysWhere(x => x.AcasK == acasK).FirstOrDefault());
            if (s == null || r == null || r.aStep.Count == 0) return false;
            MeshAdapter m = DB.meshAdapter;
            List<uint> nodes = r.aStep[0].Node.Keys.Where(m.NodeTable.Exists).ToList();
            if (nodes.Count == 0) return false;
            double minDx = nodes.Min(n => Math.Abs(m.NodeTable.Peek(n).x - s.X));
            pxpntK = nodes.Where(n => Math.Abs(m.NodeTable.Peek(n).x - s.X) <= minDx + 1e-9).OrderByDescending(n => m.NodeTable.Peek(n).z).First();
            return true;
        }

        /// <summary>
        /// Settlement history at the point: one row per step (settlement = -DZ), its time the days since the step before,
        /// its residual settlement what is still left to settle (the last row's settlement less its own).
        /// </summary>
        bool SettleRows(uint p1dcsK, uint pxpntK, Func<ResultFile.Step, bool> take, List<T_CN1D_RESULT_CS> rows)
        {
            PostResult r = ResultTable.Peek(p1dcsK);
            if (r == null || rows == null) return false;
            rows.Clear();
            double before = 0;
            foreach (ResultFile.Step s in r.aStep.Where(take))
            {
                double[] v;
                if (!s.Node.TryGetValue(pxpntK, out v) || v.Length < 2) continue;
                double settle = -v[1];
                T_CN1D_RESULT_CS row = new T_CN1D_RESULT_CS();
                row.name = s.StagName ?? string.Empty; row.time = (int)Math.Round(s.Time - before); before = s.Time; row.totSettle = settle;
                rows.Add(row);
            }
            double last = rows.Count == 0 ? 0 : rows[rows.Count - 1].totSettle;
            foreach (T_CN1D_RESULT_CS row in rows) { row.totCsol = last == 0 ? 0 : 100.0 * row.totSettle / last; row.totResSettle = last - row.totSettle; }
            return rows.Count > 0;
        }

        public bool GetCsolResultTableByStag(uint p1dcsK, uint pxpntK, uint lastStagK, List<T_CN1D_RESULT_CS> rows)
        {
            string last = lastStagK == 0 ? null : DB.stagAdapter.StagTable.NameOf(lastStagK);
            // steps up to the end of the last stage asked for
            bool seen = false, past = false;
            return SettleRows(p1dcsK, pxpntK, s =>
            {
                if (last == null) return true;
                if (s.StagName == last) seen = true;
                else if (seen) past = true;
                return !past;
            }, rows);
        }

        public bool GetCsolResultTableByTime(uint p1dcsK, uint pxpntK, uint lastStagK, uint nTimeStep, List<T_CN1D_RESULT_CS> rows)
        {
            return SettleRows(p1dcsK, pxpntK, s => true, rows);
        }

        // ---- the 1D consolidation soil columns (CN1D, CN1DRES rows) ----

        /// <summary>The layer's CN1DRES row of each step of its result that has one (settlement, degree, stress, c, phi).</summary>
        List<KeyValuePair<ResultFile.Step, double[]>> LayerRows(Cn1dLayer l)
        {
            List<KeyValuePair<ResultFile.Step, double[]>> rows = new List<KeyValuePair<ResultFile.Step, double[]>>();
            PostResult r = l == null ? null : ResultTable.Peek(l.P1dcsK);
            if (r == null) return rows;
            foreach (ResultFile.Step s in r.aStep)
            {
                double[] v = s.Cn1d.FirstOrDefault(x => x.Length >= 7 && (uint)x[0] == l.StlpK && (uint)x[1] == l.SurfK);
                if (v != null) rows.Add(new KeyValuePair<ResultFile.Step, double[]>(s, new[] { v[2], v[3], v[4], v[5], v[6] }));
            }
            return rows;
        }

        /// <summary>The result's layers, one per surface (the first column's).</summary>
        List<Cn1dLayer> ResultLayers(uint p1dcsK)
        {
            return Cn1dTable.KeysWhere(l => l.P1dcsK == p1dcsK).Select(k => Cn1dTable.Peek(k)).GroupBy(l => l.SurfK).Select(g => g.First()).ToList();
        }

        /// <summary>A value of the layer at the end of each stage of the result, in stage order (an unstaged result: its one post stage of no name).</summary>
        List<double> ByStage(List<KeyValuePair<ResultFile.Step, double[]>> rows, int value)
        {
            bool staged = rows.Any(x => x.Key.StagName.Length > 0);
            return rows.Where(x => !staged || x.Key.StagName.Length > 0).GroupBy(x => x.Key.StagName).Select(g => g.Last().Value[value]).ToList();
        }

        string LayerName(uint surfK)
        {
            T_SURF_CS surf = new T_SURF_CS();
            T_LAYR_CS layr = new T_LAYR_CS();
            return DB.geomAdapter.GetSurf(surfK, surf) && DB.geomAdapter.GetLayr(surf.lkey, layr) ? layr.strName : string.Empty;
        }

        string GmatName(uint gmatK)
        {
            T_GMAT_BASE_CS g = new T_GMAT_BASE_CS();
            return DB.attrAdapter.GetGmatBase(gmatK, g) ? g.strName : string.Empty;
        }

        /// <summary>Settlement of each layer of the column at the point at the last step.</summary>
        public bool GetCsolResultSettleTableByLayer(uint p1dcsK, uint pxpntK, uint lastStagK, List<T_CN1D_RESULT_SETTLE_CS> rows)
        {
            if (rows == null) return false;
            rows.Clear();
            foreach (uint k in Cn1dTable.KeysWhere(l => l.P1dcsK == p1dcsK && l.PXpntK == pxpntK))
            {
                List<KeyValuePair<ResultFile.Step, double[]>> v = LayerRows(Cn1dTable.Peek(k));
                T_CN1D_RESULT_SETTLE_CS row = new T_CN1D_RESULT_SETTLE_CS();
                row.d1stSettlement = v.Count == 0 ? 0 : v[v.Count - 1].Value[0];
                rows.Add(row);
            }
            return rows.Count > 0;
        }

        /// <summary>Vertical stress of each layer: at the first step (P0) and its increase at the end of each stage.</summary>
        public bool GetCsolResultIncLoad(uint p1dcsK, bool bTotal, List<T_CN1D_INCSTRESS_CS> rows)
        {
            if (rows == null) return false;
            rows.Clear();
            foreach (Cn1dLayer l in ResultLayers(p1dcsK))
            {
                List<KeyValuePair<ResultFile.Step, double[]>> v = LayerRows(l);
                T_CN1D_INCSTRESS_CS row = new T_CN1D_INCSTRESS_CS();
                row.strLayrName = LayerName(l.SurfK); row.strGmatName = GmatName(l.GmatK);
                row.dP0 = v.Count == 0 ? 0 : v[0].Value[2];
                row.aIncP.AddRange(ByStage(v, 2).Select(p => p - row.dP0));
                rows.Add(row);
            }
            return rows.Count > 0;
        }

        /// <summary>Strength of each layer: of the original ground (first step), after construction (last step) and at the end of each stage.</summary>
        public bool GetCsolResultIncStrength(uint p1dcsK, List<T_CN1D_INCSTRENGTH_CS> rows)
        {
            if (rows == null) return false;
            rows.Clear();
            foreach (Cn1dLayer l in ResultLayers(p1dcsK))
            {
                List<KeyValuePair<ResultFile.Step, double[]>> v = LayerRows(l);
                T_CN1D_INCSTRENGTH_CS row = new T_CN1D_INCSTRENGTH_CS();
                row.strLayrName = LayerName(l.SurfK); row.strGmatName = GmatName(l.GmatK);
                if (v.Count > 0)
                {
                    row.aC.Add(v[0].Value[3]); row.aC.Add(v[v.Count - 1].Value[3]); row.aC.AddRange(ByStage(v, 3));
                    row.aPhi.Add(v[0].Value[4]); row.aPhi.Add(v[v.Count - 1].Value[4]); row.aPhi.AddRange(ByStage(v, 4));
                }
                rows.Add(row);
            }
            return rows.Count > 0;
        }

        /// <summary>Degree of consolidation of the layer and its stress increase at each step (times: the step times).</summary>
        public bool GetCsolResultLCompac(uint p1dcsK, uint pxpntK, uint pcrsfK, uint stagK, bool b, List<double> times, List<T_CN1D_STAG_LCOMPAC_CS> rows)
        {
            return LayerSteps(p1dcsK, pcrsfK, times, rows, (x, dp) => new T_CN1D_STAG_LCOMPAC_CS { time = x.Key.Time, dCompac = x.Value[1], dDeltaP = dp });
        }

        /// <summary>Settlement of the layer and its stress increase at each step (times: the step times).</summary>
        public bool GetCsolResultLSettle(uint p1dcsK, uint pxpntK, uint pcrsfK, uint stagK, bool b, List<double> times, List<T_CN1D_STAG_LSETTLE_CS> rows)
        {
            return LayerSteps(p1dcsK, pcrsfK, times, rows, (x, dp) => new T_CN1D_STAG_LSETTLE_CS { time = x.Key.Time, dSettle = x.Value[0], dDeltaP = dp });
        }

        // A row per step of the layer, made from the step's values and the stress increase since the first step.
        bool LayerSteps<T>(uint p1dcsK, uint pcrsfK, List<double> times, List<T> rows, Func<KeyValuePair<ResultFile.Step, double[]>, double, T> make)
        {
            if (rows == null || times == null) return false;
            rows.Clear(); times.Clear();
            Cn1dLayer l = Cn1dTable.Peek(pcrsfK);
            if (l == null || l.P1dcsK != p1dcsK) return false;
            List<KeyValuePair<ResultFile.Step, double[]>> v = LayerRows(l);
            foreach (KeyValuePair<ResultFile.Step, double[]> x in v)
            {
                rows.Add(make(x, x.Value[2] - v[0].Value[2])); times.Add(x.Key.Time);
            }
            return rows.Count > 0;
        }

        /// <summary>
        /// For each degree of consolidation asked (compac), the settlement, residual settlement (to the last
        /// step's) and time of the first step of the layer reaching it (0 when none does); the count filled.
        /// </summary>
        public int GetCn1dResultLayrByCompac(uint p1dcsK, uint pcrsfK, List<double> compac, List<double> settle, List<double> resSettle, List<double> days)
        {
            Cn1dLayer l = Cn1dTable.Peek(pcrsfK);
            if (l == null || l.P1dcsK != p1dcsK || compac == null || settle == null || resSettle == null || days == null) return 0;
            List<KeyValuePair<ResultFile.Step, double[]>> v = LayerRows(l);
            double last = v.Count == 0 ? 0 : v[v.Count - 1].Value[0];
            foreach (double c in compac)
            {
                KeyValuePair<ResultFile.Step, double[]> at = v.FirstOrDefault(x => x.Value[1] >= c);
                double s = at.Value == null ? 0 : at.Value[0];
                settle.Add(s); resSettle.Add(last - s); days.Add(at.Key == null ? 0 : at.Key.Time);
            }
            return compac.Count;
        }

        /// <summary>
        /// The soil column of the case's result under the settlement location: its weak layers (thickness and
        /// material, and the drain property the drain change of the case's boundary sets, or of its result's
        /// stages' sets, puts on the layer's surface) and its settlement (the sum of the layers') at each step;
        /// the number of layers.
        /// </summary>
        public int GetConsolidation(uint acasK, uint stlpK, T_CONS_POSI_CS d)
        {
            uint r = ResultTable.KeysWhere(x => x.AcasK == acasK).FirstOrDefault();
            if (d == null || r == 0) return 0;
            d.Initialize();
            List<Cn1dLayer> layers = Cn1dTable.KeysWhere(l => l.P1dcsK == r && l.StlpK == stlpK).Select(k => Cn1dTable.Peek(k)).ToList();
            T_ACAS_CS acas = new T_ACAS_CS();
            List<uint> sets = DB.stagAdapter.GetAcas(acasK, acas) ? acas.aActiveBsetK.ToList() : new List<uint>();
            foreach (uint k in _pstag.KeysWhere(s => s.P1dcsK == r))
            {
                T_STGM_D_CS m = new T_STGM_D_CS();
                if (DB.stagAdapter.GetStgm(_pstag.Peek(k).StagK, m)) sets.AddRange(m.aActiveBsetK);
            }
            List<T_CHDP_CS> changes = new List<T_CHDP_CS>();
            foreach (uint b in sets.Distinct())
            {
                uint[] keys;
                DB.bndrAdapter.GetChdpKeyList(b, out keys);
                foreach (uint k in keys) { T_CHDP_CS c = new T_CHDP_CS(); if (DB.bndrAdapter.GetChdp(k, c)) changes.Add(c); }
            }
            foreach (Cn1dLayer l in layers)
            {
                T_CONS_WEAKLAYER_CS w = new T_CONS_WEAKLAYER_CS();
                w.dH = l.H; w.nGmatKey = l.GmatK;
                w.nDproKey = changes.Where(c => c.SurfK == l.SurfK).Select(c => c.TgtAttrK).FirstOrDefault();
                d.arWeakLayer.Add(w);
            }
            if (layers.Count == 0) return 0;
            foreach (ResultFile.Step s in ResultTable.Peek(r).aStep)
            {
                T_CONS_TIME_SETTLE_CS t = new T_CONS_TIME_SETTLE_CS();
                t.dTime = s.Time;
                t.dSettle = s.Cn1d.Where(x => x.Length >= 7 && (uint)x[0] == stlpK).Sum(x => x[2]);
                d.arSettle.Add(t);
            }
            d.dSettle_End = d.arSettle.Count == 0 ? 0 : d.arSettle[d.arSettle.Count - 1].dSettle;
            return layers.Count;
        }

        public void GetCn1dTotalResultAnalysisByTime(List<uint> acasKeys, List<int> dates, uint stlpK,
            List<T_CN1D_GRPRESULT_CS> settle, List<T_CN1D_GRPRESULT_CS> resSettle, List<T_CN1D_GRPRESULT_CS> csol)
        {
            if (settle == null || resSettle == null || csol == null || acasKeys == null) return;
            settle.Clear(); resSettle.Clear(); csol.Clear();
            foreach (uint a in acasKeys)
            {
                uint p = 0;
                List<T_CN1D_RESULT_CS> rows = new List<T_CN1D_RESULT_CS>();
                uint r = ResultTable.KeysWhere(x => x.AcasK == a).FirstOrDefault();
                T_CN1D_GRPRESULT_CS g1 = new T_CN1D_GRPRESULT_CS(), g2 = new T_CN1D_GRPRESULT_CS(), g3 = new T_CN1D_GRPRESULT_CS();
                if (r != 0 && GetPXpntKByStlpK(a, stlpK, ref p) && SettleRows(r, p, s => true, rows) && dates != null)
                    foreach (int day in dates)
                    {
                        // a row's time is the days since the step before; a check date counts from the start
                        int since = 0;
                        T_CN1D_RESULT_CS at = rows.TakeWhile(x => (since += x.time) <= day).LastOrDefault() ?? rows[0];
                        g1.aY.Add(at.totSettle); g2.aY.Add(at.totResSettle); g3.aY.Add(at.totCsol);
                    }
                settle.Add(g1); resSettle.Add(g2); csol.Add(g3);
            }
        }
    }

    /// <summary>Dynamic-analysis data: ground acceleration functions, spectra, time-history load cases.</summary>
    public partial class DynaAdapter
    {
        internal readonly KeyedTable<FtgaEntry> FtgaTable = new KeyedTable<FtgaEntry>(e => e.strName);
        internal readonly KeyedTable<T_SPLC_CS> SplcTable = new KeyedTable<T_SPLC_CS>();
        internal readonly KeyedTable<T_THLC_CS> ThlcTable = new KeyedTable<T_THLC_CS>();
        internal readonly KeyedTable<T_SPFC_CS> SpfcTable = new KeyedTable<T_SPFC_CS>();
        internal readonly KeyedTable<T_THFC_CS> ThfcTable = new KeyedTable<T_THFC_CS>();
        internal readonly KeyedTable<T_THRF_CS> ThrfTable = new KeyedTable<T_THRF_CS>();
        /// <summary>Dynamic nodal loads: one item per node, in the set of its time-history load case (ThlcK).</summary>
        internal readonly SetItemStore Dnld = new SetItemStore();

        public bool GetFtga(uint key, ref string name, T_FTGA_CS d)
        {
            FtgaEntry e = FtgaTable.Peek(key);
            if (e == null) return false;
            name = e.strName;
            if (d != null) RecordCopy.CopyInto(e.Data, d);
            return true;
        }

        public int GetFtgaKeyList(out uint[] keys) { return FtgaTable.GetKeyList(out keys); }
        public bool GetSplc(uint key, T_SPLC_CS d) { return SplcTable.Get(key, d); }
        public int GetSplcKeyList(out uint[] keys) { return SplcTable.GetKeyList(out keys); }

        public bool GetThlc(uint key, T_THLC_CS d) { return ThlcTable.Get(key, d); }

        // Add…(…, ref key) give the new key; names are unique within each table.
        static bool NameFree<T>(KeyedTable<T> t, string name, uint self) where T : class, new()
        {
            if (string.IsNullOrEmpty(name)) return false;
            uint o = t.FindKey(name);
            return o == 0 || o == self;
        }

        public bool AddFtga(string name, T_FTGA_CS d, ref uint key)
        {
            if (d == null || !NameFree(FtgaTable, name, 0)) return false;
            key = FtgaTable.Add(new FtgaEntry { strName = name, Data = d });
            return key != 0;
        }

        public bool ModifyFtga(uint key, string name, T_FTGA_CS d)
        {
            if (d == null || !FtgaTable.Exists(key) || !NameFree(FtgaTable, name, key)) return false;
            return FtgaTable.Modify(key, new FtgaEntry { strName = name, Data = d });
        }

        public bool DelFtga(uint key) { return FtgaTable.Delete(key); }

        public bool AddSplc(T_SPLC_CS d, ref uint key)
        {
            if (d == null || !NameFree(SplcTable, d.strName, 0)) return false;
            key = SplcTable.Add(d);
            return key != 0;
        }

        public bool ModifySplc(uint key, T_SPLC_CS d) { return d != null && NameFree(SplcTable, d.strName, key) && SplcTable.Modify(key, d); }
        public bool DelSplc(uint key) { return SplcTable.Delete(key); }

        // named records: Add… gives the new key, Modify… keeps names unique
        static bool AddNamed<T>(KeyedTable<T> t, T d, string name, ref uint key) where T : class, new()
        {
            if (d == null || !NameFree(t, name, 0)) return false;
            key = t.Add(d);
            return key != 0;
        }

        static bool ModifyNamed<T>(KeyedTable<T> t, uint key, T d, string name) where T : class, new()
        {
            return d != null && NameFree(t, name, key) && t.Modify(key, d);
        }

        /// <summary>Adds a time-history load case (its nAnalType: D_ANLD_LC_TYPE, 0 = every type).</summary>
        public bool AddThlc(T_THLC_CS d, ref uint key) { return AddNamed(ThlcTable, d, d == null ? null : d.strName, ref key); }
        public bool ModifyThlc(uint key, T_THLC_CS d) { return ModifyNamed(ThlcTable, key, d, d == null ? null : d.strName); }

        /// <summary>Deletes the load case and the dynamic nodal loads and ground accelerations put in it.</summary>
        public bool DelThlc(uint key)
        {
            if (!ThlcTable.Exists(key)) return false;
            DB.BeginUpdate();
            try
            {
                Dnld.DeleteSet(key);
                foreach (uint k in FtgaTable.KeysWhere(e => e.Data.ThlcK == key)) FtgaTable.Delete(k);
                ThlcTable.Delete(key);
            }
            finally { DB.EndUpdate(); }
            return true;
        }

        // response spectrum functions (period, value) and time-history functions (time, value)
        public int GetSpfcKeyList(out uint[] keys) { return SpfcTable.GetKeyList(out keys); }
        public bool GetSpfc(uint key, T_SPFC_CS d) { return SpfcTable.Get(key, d); }
        public bool AddSpfc(T_SPFC_CS d, ref uint key) { return d != null && d.aPeriod.Count == d.aValue.Count && AddNamed(SpfcTable, d, d.strName, ref key); }
        public bool ModifySpfc(uint key, T_SPFC_CS d) { return d != null && d.aPeriod.Count == d.aValue.Count && ModifyNamed(SpfcTable, key, d, d.strName); }

        /// <summary>Deletes the spectrum function unless a response spectrum load case uses it.</summary>
        public bool DelSpfc(uint key) { return SplcTable.CountWhere(c => c.SpfcK == key) == 0 && SpfcTable.Delete(key); }

        public int GetThfcKeyList(out uint[] keys) { return ThfcTable.GetKeyList(out keys); }
        public bool GetThfc(uint key, T_THFC_CS d) { return ThfcTable.Get(key, d); }
        public bool AddThfc(T_THFC_CS d, ref uint key) { return d != null && d.aTime.Count == d.aValue.Count && AddNamed(ThfcTable, d, d.strName, ref key); }
        public bool ModifyThfc(uint key, T_THFC_CS d) { return d != null && d.aTime.Count == d.aValue.Count && ModifyNamed(ThfcTable, key, d, d.strName); }

        /// <summary>Deletes the time-history function unless a ground acceleration or a dynamic nodal load uses it.</summary>
        public bool DelThfc(uint key)
        {
            if (FtgaTable.CountWhere(e => e.Data.FuncXK == key || e.Data.FuncZK == key) > 0) return false;
            if (Dnld.Kind("DNLD").CountWhere(i => ((T_DNLD_CS)i.Data).FuncK == key) > 0) return false;
            return ThfcTable.Delete(key);
        }

        // time-history result functions (a result component at a node)
        public int GetThrfKeyList(out uint[] keys) { return ThrfTable.GetKeyList(out keys); }
        public bool GetThrf(uint key, T_THRF_CS d) { return ThrfTable.Get(key, d); }
        public bool AddThrf(T_THRF_CS d, ref uint key) { return AddNamed(ThrfTable, d, d == null ? null : d.strName, ref key); }
        public bool ModifyThrf(uint key, T_THRF_CS d) { return ModifyNamed(ThrfTable, key, d, d == null ? null : d.strName); }
        public bool DelThrf(uint key) { return ThrfTable.Delete(key); }

        /// <summary>Puts the dynamic nodal load on each node (replacing the node's load in the same load case).</summary>
        public bool AddDnld(List<uint> nodes, T_DNLD_CS d)
        {
            if (d == null || nodes == null || nodes.Count == 0 || !ThlcTable.Exists(d.ThlcK) || !ThfcTable.Exists(d.FuncK)) return false;
            List<uint> valid = nodes.Distinct().Where(DB.meshAdapter.NodeTable.Exists).ToList();
            if (valid.Count == 0) return false;
            return Dnld.Add("DNLD", d.ThlcK, valid, null, RecordCopy.Clone(d)).Count > 0;
        }

        /// <summary>Time-history load cases usable by an analysis type (D_ANAL_TYPE; those made for no type suit all).</summary>
        public int GetThlcKeyListByAnalType(int analType, out uint[] keys)
        {
            keys = ThlcTable.KeysWhere(e => e.nAnalType == 0 || e.nAnalType == analType);
            return keys.Length;
        }
    }

    public class FtgaEntry { public string strName = string.Empty; public T_FTGA_CS Data = new T_FTGA_CS(); }

    /// <summary>Foundation items (piles and other foundation elements).</summary>
    public partial class FdnAdapter
    {
        internal readonly KeyedTable<T_FDNI_CS> FdniTable = new KeyedTable<T_FDNI_CS>();
        public const uint FdniTypePile = (uint)FDNI_TYPE.PILE;

        public bool GetFdni(uint key, T_FDNI_CS d) { return FdniTable.Get(key, d); }
        public int GetFdniKeyListByFdniType(int type, out uint[] keys) { keys = FdniTable.KeysWhere(f => f.nType == (uint)type); return keys.Length; }
        public int GetFdniKeyListOnlyPile(out uint[] keys) { keys = FdniTable.KeysWhere(f => f.nType == FdniTypePile); return keys.Length; }
    }

    /// <summary>Kinds of foundation items (T_FDNI_CS.nType): piles, and pile-supported foundation slabs.</summary>
    public enum FDNI_TYPE { PILE = 1, PLSF = 2 }

    /// <summary>Design settings of the consolidation report: the design options and the report contents.</summary>
    public partial class DgnAdapter
    {
        readonly KeyedTable<T_COPT_CS> _copt = new KeyedTable<T_COPT_CS>();
        readonly KeyedTable<T_DCON_CS> _dcon = new KeyedTable<T_DCON_CS>();

        /// <summary>The design options (the defaults until they are set).</summary>
        public bool GetCopt(ref T_COPT_CS d)
        {
            if (d == null) d = new T_COPT_CS();
            if (!_copt.Get(1, d)) d.Initialize();
            return true;
        }

        /// <summary>
        /// The report options (the defaults until they are set; no dialog sets them): by default every
        /// imported result of a case with 1D consolidation soil columns, at every settlement location.
        /// </summary>
        public bool GetDcon(ref T_DCON_CS d)
        {
            if (d == null) d = new T_DCON_CS();
            if (_dcon.Get(1, d)) return true;
            d.Initialize();
            uint[] stlp;
            DB.bndrAdapter.StlpTable.GetKeyList(out stlp);
            PostAdapter post = DB.postAdapter;
            foreach (uint k in post.ResultTable.KeysWhere(r => r.AcasK != 0))
                if (post.Cn1dTable.CountWhere(l => l.P1dcsK == k) > 0)
                {
                    T_DCON_REPT_BASE_CS b = new T_DCON_REPT_BASE_CS();
                    b.bCheck = true; b.strRefGroupName = post.ResultTable.Peek(k).strName; b.aStlpK.AddRange(stlp);
                    d.Rept.aBase.Add(b);
                }
            return true;
        }
    }

    /// <summary>The result view: redrawing it redraws the model view.</summary>
    public partial class PostViewAdapter
    {
        public void Redraw() { DB.mainAdapter.Redraw(); }
    }
}
