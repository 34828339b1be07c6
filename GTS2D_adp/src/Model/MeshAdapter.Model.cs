using System;
using System.Collections.Generic;
using System.Linq;
using gdbAdapter;

namespace GTS2D_adp
{
    /// <summary>
    /// Nodes, elements, mesh sets, seeds and the mesh helpers. Coordinates lie in the X-Z plane.
    /// The automatic mesh generators are not rebuilt: a plain stand-in meshes what is picked (a region of
    /// four corners by the grid mesh, another closed boundary by triangles on its split boundary) and
    /// protrudes element edges along a guide line.
    /// </summary>
    public partial class MeshAdapter
    {
        internal readonly KeyedTable<T_NODE_CS> NodeTable = new KeyedTable<T_NODE_CS>(D_CMD.NODE_CMD);
        internal readonly KeyedTable<T_ELEM_CS> ElemTable = new KeyedTable<T_ELEM_CS>(D_CMD.ELEM_CMD);
        internal readonly KeyedTable<T_SEED_CS> SeedTable = new KeyedTable<T_SEED_CS>(D_CMD.SEED_CMD);
        internal readonly KeyedTable<T_CORD_CS> CordTable = new KeyedTable<T_CORD_CS>(D_CMD.NODE_CMD);   // keyed by node
        internal readonly KeyedTable<T_SBDL_CS> SbdlTable = new KeyedTable<T_SBDL_CS>();
        internal readonly KeyedTable<T_BANK_CS> BankTable = new KeyedTable<T_BANK_CS>();             // key 1
        internal readonly KeyedTable<T_SBLN_CS> SblnTable = new KeyedTable<T_SBLN_CS>();             // key 1
        internal readonly KeyedTable<T_SLYR_CS> SlyrTable = new KeyedTable<T_SLYR_CS>();             // key 1
        internal readonly KeyedTable<T_INTERFACE_ADJACENT_CS> IntfAdjTable = new KeyedTable<T_INTERFACE_ADJACENT_CS>();

        // preview: what the last preview call would create (cleared by MeshPreviewClear)
        readonly List<T_NODE_CS> _prevNodes = new List<T_NODE_CS>();
        readonly List<T_ELEM_CS> _prevElems = new List<T_ELEM_CS>();
        bool _preview;

        partial void OnResetProject() { MeshPreviewClear(); }

        static readonly uint[] s_palette = {
            0x00C08040, 0x0040C080, 0x008040C0, 0x0080C0C0, 0x00C0C040, 0x00C040C0, 0x004080C0, 0x0040C0C0,
            0x00A0A0FF, 0x00A0FFA0, 0x00FFA0A0, 0x00808000, 0x00008080, 0x00800080, 0x000080FF, 0x00FF8000 };

        // ---- mesh sets ----------------------------------------------------------------------
        public bool AddMesh(T_MESH_CS mesh, ref uint key)
        {
            if (mesh == null || string.IsNullOrEmpty(mesh.strName) || MeshTable.FindKey(mesh.strName) != 0) return false;
            if (key == 0 || MeshTable.Exists(key)) key = MeshTable.NewKey();
            return MeshTable.Add(key, mesh);
        }

        public bool ModifyMesh(uint key, T_MESH_CS mesh)
        {
            T_MESH_CS old = MeshTable.Get(key);
            if (old == null || mesh == null) return false;
            uint other = MeshTable.FindKey(mesh.strName);
            if (other != 0 && other != key) return false;
            T_MESH_CS m = RecordCopy.Clone(mesh);
            if (m.aElemK == null || m.aElemK.Count == 0) m.aElemK = old.aElemK;
            if (m.aNodeK == null || m.aNodeK.Count == 0) m.aNodeK = old.aNodeK;
            return MeshTable.Modify(key, m);
        }

        /// <summary>Deletes the mesh sets with their elements and the nodes no other set uses.</summary>
        public bool DelMesh(uint[] keys)
        {
            if (keys == null) return false;
            bool ok = true;
            DB.BeginUpdate();
            try
            {
                List<uint> elems = new List<uint>(), nodes = new List<uint>();
                foreach (uint k in keys)
                {
                    T_MESH_CS m = MeshTable.Peek(k);
                    if (m == null) { ok = false; continue; }
                    if (m.aElemK != null) elems.AddRange(m.aElemK);
                    if (m.aNodeK != null) nodes.AddRange(m.aNodeK);
                    MeshTable.Delete(k);
                }
                nodes.AddRange(NodesOf(elems));
                DeleteElems(elems);
                DeleteUnusedNodes(nodes);
            }
            finally { DB.EndUpdate(); }
            return ok;
        }

        public bool GetMesh(uint key, T_MESH_CS mesh) { return MeshTable.Get(key, mesh); }

        /// <summary>A mesh set name not used yet.</summary>
        public string GetNewMeshSet()
        {
            for (int i = MeshTable.Count + 1; ; i++)
            {
                string n = "Mesh Set-" + i;
                if (MeshTable.FindKey(n) == 0) return n;
            }
        }

        /// <summary>The mesh set a generator fills: the typed one, or a new name when none is typed or "add" is ticked and it is taken.</summary>
        string MeshSetName(string name, bool addNew)
        {
            return string.IsNullOrEmpty(name) || addNew && MeshTable.FindKey(name) != 0 ? GetNewMeshSet() : name;
        }

        /// <summary>Line and face colours (0x00BBGGRR) for the next mesh set.</summary>
        public void GetMeshNewColor(ref uint lineColor, ref uint faceColor)
        {
            faceColor = s_palette[MeshTable.Count % s_palette.Length];
            lineColor = 0;
        }

        /// <summary>Key of the mesh set of this name, creating it when asked (empty name: a new name).</summary>
        internal uint MeshKeyOf(string name, bool create = true)
        {
            if (string.IsNullOrEmpty(name)) { if (!create) return 0; name = GetNewMeshSet(); }
            uint k = MeshTable.FindKey(name);
            if (k != 0 || !create) return k;
            T_MESH_CS m = new T_MESH_CS();
            m.strName = name;
            uint line = 0, face = 0;
            GetMeshNewColor(ref line, ref face);
            m.nFaceColor = face; m.nLineColor = line;
            k = MeshTable.NewKey();
            MeshTable.Add(k, m);
            return k;
        }

        internal uint MeshOfElem(uint elemK)
        {
            foreach (uint k in MeshTable.Keys()) { T_MESH_CS m = MeshTable.Peek(k); if (m.aElemK != null && m.aElemK.Contains(elemK)) return k; }
            return 0;
        }

        void Attach(uint meshK, IEnumerable<uint> elems, IEnumerable<uint> nodes = null)
        {
            T_MESH_CS m = MeshTable.Get(meshK);
            if (m == null) return;
            if (m.aElemK == null) m.aElemK = new List<uint>();
            if (m.aNodeK == null) m.aNodeK = new List<uint>();
            if (elems != null) foreach (uint e in elems) if (!m.aElemK.Contains(e)) m.aElemK.Add(e);
            if (nodes != null) foreach (uint n in nodes) if (!m.aNodeK.Contains(n)) m.aNodeK.Add(n);
            MeshTable.Modify(meshK, m);
        }

        public bool GetElemKeyListByMeshK(List<uint> meshKeys, out List<uint> elemKeys)
        {
            elemKeys = new List<uint>();
            if (meshKeys == null) return false;
            bool any = false;
            foreach (uint k in meshKeys)
            {
                T_MESH_CS m = MeshTable.Peek(k);
                if (m == null) continue;
                any = true;
                if (m.aElemK != null) foreach (uint e in m.aElemK) if (ElemTable.Exists(e) && !elemKeys.Contains(e)) elemKeys.Add(e);
            }
            return any;
        }

        /// <summary>
        /// Renames the mesh sets in the order of their base point (centre, minimum or maximum of their
        /// nodes along X or Z, ascending or descending): name + (start), name + (start + 1), ...
        /// Returns 0 when done, 1 on an error (nothing selected, empty name or a name in use elsewhere).
        /// </summary>
        public Int32 RenameMesh(List<uint> meshKeys, int nCord, int nBase, int nOrder, string name, int nStartNum)
        {
            if (meshKeys == null || meshKeys.Count == 0 || string.IsNullOrEmpty(name)) return 1;
            List<KeyValuePair<uint, double>> pos = new List<KeyValuePair<uint, double>>();
            foreach (uint k in meshKeys)
            {
                T_MESH_CS m = MeshTable.Peek(k);
                if (m == null) return 1;
                List<double> v = new List<double>();
                foreach (uint n in NodesOf(m.aElemK ?? new List<uint>()).Concat(m.aNodeK ?? new List<uint>()))
                {
                    T_NODE_CS nd = NodeTable.Peek(n);
                    if (nd != null) v.Add(nCord == 0 ? nd.x : nd.z);
                }
                double p = v.Count == 0 ? 0 : nBase == 0 ? (v.Min() + v.Max()) / 2 : nBase == 1 ? v.Min() : v.Max();
                pos.Add(new KeyValuePair<uint, double>(k, p));
            }
            pos = pos.OrderBy(p => p.Value).ThenBy(p => p.Key).ToList();
            if (nOrder != 0) pos.Reverse();
            for (int i = 0; i < pos.Count; i++)
            {
                uint o = MeshTable.FindKey(name + (nStartNum + i));
                if (o != 0 && !meshKeys.Contains(o)) return 1;
            }
            DB.BeginUpdate();
            try
            {
                // two passes so that names swapped inside the selection never clash
                foreach (var p in pos) { T_MESH_CS m = MeshTable.Get(p.Key); m.strName = "\u0001" + p.Key; MeshTable.Modify(p.Key, m); }
                for (int i = 0; i < pos.Count; i++) { T_MESH_CS m = MeshTable.Get(pos[i].Key); m.strName = name + (nStartNum + i); MeshTable.Modify(pos[i].Key, m); }
            }
            finally { DB.EndUpdate(); }
            return 0;
        }

        // ---- nodes ----------------------------------------------------------------------------
        public uint AddNode(double x, double z, string meshName)
        {
            uint k = MakeNode(x, z);
            if (!string.IsNullOrEmpty(meshName)) Attach(MeshKeyOf(meshName), null, new[] { k });
            return k;
        }

        internal uint MakeNode(double x, double z)
        {
            T_NODE_CS n = new T_NODE_CS();
            n.x = x; n.z = z;
            return NodeTable.Add(n);
        }

        public bool GetNode(uint key, T_NODE_CS node) { return NodeTable.Get(key, node); }
        public int GetNodeKeyList(out uint[] keys) { return NodeTable.GetKeyList(out keys); }

        internal IEnumerable<uint> NodesOf(IEnumerable<uint> elems)
        {
            HashSet<uint> s = new HashSet<uint>();
            foreach (uint e in elems)
            {
                T_ELEM_CS el = ElemTable.Peek(e);
                if (el == null) continue;
                foreach (uint n in el.aNodeK) if (n != 0) s.Add(n);
                if (el.aInfoK != null) foreach (uint n in el.aInfoK) if (n != 0) s.Add(n);
            }
            return s;
        }

        HashSet<uint> UsedNodes()
        {
            HashSet<uint> used = new HashSet<uint>(NodesOf(ElemTable.Keys()));
            foreach (uint k in MeshTable.Keys()) { T_MESH_CS m = MeshTable.Peek(k); if (m.aNodeK != null) used.UnionWith(m.aNodeK); }
            return used;
        }

        void DeleteUnusedNodes(IEnumerable<uint> candidates)
        {
            HashSet<uint> used = UsedNodes();
            List<uint> gone = candidates.Distinct().Where(n => !used.Contains(n)).ToList();
            foreach (uint n in gone) { NodeTable.Delete(n); CordTable.Delete(n); }
            DB.bndrAdapter.DeleteTargets(true, gone);
            DB.loadAdapter.DeleteTargets(true, gone);
        }

        static double Dist(T_NODE_CS a, T_NODE_CS b) { double dx = a.x - b.x, dz = a.z - b.z; return Math.Sqrt(dx * dx + dz * dz); }

        /// <summary>Groups of the given nodes lying within tol of one another (only groups of two or more).</summary>
        List<List<uint>> CoincidentGroups(IList<uint> keys, double tol)
        {
            List<uint> k = keys.Where(NodeTable.Exists).Distinct().ToList();
            int[] parent = Enumerable.Range(0, k.Count).ToArray();
            Func<int, int> find = null;
            find = i => parent[i] == i ? i : (parent[i] = find(parent[i]));
            List<T_NODE_CS> nd = k.Select(NodeTable.Peek).ToList();
            for (int i = 0; i < k.Count; i++)
                for (int j = i + 1; j < k.Count; j++)
                    if (Dist(nd[i], nd[j]) <= tol) parent[find(i)] = find(j);
            return Enumerable.Range(0, k.Count).GroupBy(find).Where(g => g.Count() > 1).Select(g => g.Select(i => k[i]).ToList()).ToList();
        }

        public void MergeNodeFind(List<uint> keys, double tol, List<uint> found)
        {
            if (found == null) return;
            found.Clear();
            if (keys == null) return;
            foreach (List<uint> g in CoincidentGroups(keys, tol)) found.AddRange(g);
            found.Sort();
        }

        /// <summary>
        /// Merges the nodes closer than tol: each group becomes its smallest (nBase 0) or largest (1) key,
        /// placed at the group's middle (bMiddle) or where the kept node is. Elements and sets follow.
        /// </summary>
        public bool MergeNode(List<uint> keys, double tol, int nBase, bool bMiddle)
        {
            if (keys == null || keys.Count < 2) return false;
            DB.BeginUpdate();
            try
            {
                Dictionary<uint, uint> map = new Dictionary<uint, uint>();
                foreach (List<uint> g in CoincidentGroups(keys, tol))
                {
                    uint keep = nBase == 0 ? g.Min() : g.Max();
                    if (bMiddle)
                    {
                        T_NODE_CS n = NodeTable.Get(keep);
                        n.x = g.Average(k => NodeTable.Peek(k).x);
                        n.z = g.Average(k => NodeTable.Peek(k).z);
                        NodeTable.Modify(keep, n);
                    }
                    foreach (uint k in g) if (k != keep) map[k] = keep;
                }
                ReplaceNodes(map);
                foreach (uint k in map.Keys) { NodeTable.Delete(k); CordTable.Delete(k); }
            }
            finally { DB.EndUpdate(); }
            return true;
        }

        /// <summary>Points elements and mesh sets at new node keys; elements left with a repeated corner are removed.</summary>
        void ReplaceNodes(Dictionary<uint, uint> map)
        {
            if (map.Count == 0) return;
            DB.bndrAdapter.RemapTargets(true, map);
            DB.loadAdapter.RemapTargets(true, map);
            List<uint> bad = new List<uint>();
            foreach (uint e in ElemTable.Keys())
            {
                T_ELEM_CS el = ElemTable.Peek(e);
                if (!el.aNodeK.Any(map.ContainsKey) && (el.aInfoK == null || !el.aInfoK.Any(map.ContainsKey))) continue;
                el = ElemTable.Get(e);
                el.aNodeK = el.aNodeK.Select(n => map.ContainsKey(n) ? map[n] : n).ToList();
                if (el.aInfoK != null) el.aInfoK = el.aInfoK.Select(n => map.ContainsKey(n) ? map[n] : n).ToList();
                if (el.aNodeK.Distinct().Count() < el.aNodeK.Count) bad.Add(e);
                ElemTable.Modify(e, el);
            }
            foreach (uint k in MeshTable.Keys())
            {
                T_MESH_CS m = MeshTable.Peek(k);
                if (m.aNodeK == null || !m.aNodeK.Any(map.ContainsKey)) continue;
                m = MeshTable.Get(k);
                m.aNodeK = m.aNodeK.Select(n => map.ContainsKey(n) ? map[n] : n).Distinct().ToList();
                MeshTable.Modify(k, m);
            }
            DeleteElems(bad);
        }

        /// <summary>
        /// nCommand 0 aligns the nodes to X/Z, 1 moves them by (X, Z), 2 copies them nRepeat times by
        /// (X, Z) together with the elements lying wholly on them. A distance above zero sets the length
        /// of the step along the (X, Z) direction. Optionally merges coincident nodes afterwards.
        /// </summary>
        public bool AlignMoveCopyNode(List<uint> keys, int nCommand, bool bMoveX, double xMove, bool bMoveZ, double zMove,
            double dist, int nRepeat, bool bMerge, double dMergeTol, bool bNewMeshSet, string name)
        {
            if (keys == null || keys.Count == 0) return false;
            List<uint> nodes = keys.Where(NodeTable.Exists).Distinct().ToList();
            if (nodes.Count == 0) return false;
            double dx = bMoveX ? xMove : 0, dz = bMoveZ ? zMove : 0;
            double len = Math.Sqrt(dx * dx + dz * dz);
            if (nCommand != 0 && dist > 0 && len > 0) { dx *= dist / len; dz *= dist / len; }
            List<uint> touched = new List<uint>(nodes);
            DB.BeginUpdate();
            try
            {
                if (nCommand == 0 || nCommand == 1)
                {
                    foreach (uint k in nodes)
                    {
                        T_NODE_CS n = NodeTable.Get(k);
                        if (nCommand == 0) { if (bMoveX) n.x = xMove; if (bMoveZ) n.z = zMove; }
                        else { n.x += dx; n.z += dz; }
                        NodeTable.Modify(k, n);
                    }
                }
                else
                {
                    HashSet<uint> sel = new HashSet<uint>(nodes);
                    List<uint> elems = ElemTable.KeysWhere(e => e.aNodeK.All(sel.Contains)).ToList();
                    uint newMesh = bNewMeshSet ? MeshKeyOf(name) : 0;
                    for (int r = 1; r <= Math.Max(1, nRepeat); r++)
                    {
                        Dictionary<uint, uint> map = new Dictionary<uint, uint>();
                        foreach (uint k in nodes) { T_NODE_CS n = NodeTable.Peek(k); map[k] = MakeNode(n.x + dx * r, n.z + dz * r); }
                        touched.AddRange(map.Values);
                        foreach (uint e in elems)
                        {
                            T_ELEM_CS el = ElemTable.Get(e);
                            el.aNodeK = el.aNodeK.Select(n => map[n]).ToList();
                            el.aInfoK = (el.aInfoK ?? new List<uint>()).Select(n => map.ContainsKey(n) ? map[n] : n).ToList();
                            uint ne = ElemTable.Add(el);
                            uint mk = newMesh != 0 ? newMesh : MeshOfElem(e);
                            if (mk != 0) Attach(mk, new[] { ne });
                        }
                        if (newMesh != 0) Attach(newMesh, null, map.Values);
                    }
                }
                if (bMerge) MergeNode(NodeTable.Keys().ToList(), dMergeTol, 0, false);
            }
            finally { DB.EndUpdate(); }
            return true;
        }

        /// <summary>
        /// Renumbers nodes and/or elements (all, which = 0, or the given ones, which = 1) in the order of
        /// their position: first along axis1 (0 +X, 1 -X, 2 +Z, 3 -Z), then along the other axis (axis2:
        /// 0 plus, 1 minus). order 0 gives ascending numbers from the start ID, 1 descending ones.
        /// Keys held by items left out are skipped.
        /// </summary>
        public bool RenumberingNodeElem(int axis1, int axis2, int order, bool bNode, int nodeStart, bool bElem, int elemStart, int which, List<uint> keys)
        {
            if (!bNode && !bElem) return false;
            DB.BeginUpdate();
            try
            {
                if (bNode)
                {
                    List<uint> sel = which == 0 || keys == null ? NodeTable.Keys().ToList() : keys.Where(NodeTable.Exists).ToList();
                    if (which != 0 && keys != null && sel.Count == 0) sel = NodesOf(keys).ToList();
                    Dictionary<uint, uint> map = NewNumbers(sel, NodeTable.Keys(), k => { T_NODE_CS n = NodeTable.Peek(k); return new[] { n.x, n.z }; }, axis1, axis2, order, nodeStart);
                    Dictionary<uint, T_NODE_CS> rows = map.Keys.ToDictionary(k => k, k => NodeTable.Get(k));
                    Dictionary<uint, T_CORD_CS> cords = map.Keys.Where(CordTable.Exists).ToDictionary(k => k, k => CordTable.Get(k));
                    foreach (uint k in map.Keys) { NodeTable.Delete(k); CordTable.Delete(k); }
                    foreach (var p in map) NodeTable.Add(p.Value, rows[p.Key]);
                    foreach (var p in cords) CordTable.Add(map[p.Key], p.Value);
                    ReplaceNodes(map.Where(p => p.Key != p.Value).ToDictionary(p => p.Key, p => p.Value));
                }
                if (bElem)
                {
                    List<uint> sel = which == 0 || keys == null ? ElemTable.Keys().ToList() : keys.Where(ElemTable.Exists).ToList();
                    Dictionary<uint, uint> map = NewNumbers(sel, ElemTable.Keys(), Centroid, axis1, axis2, order, elemStart);
                    Dictionary<uint, T_ELEM_CS> rows = map.Keys.ToDictionary(k => k, k => ElemTable.Get(k));
                    foreach (uint k in map.Keys) ElemTable.Delete(k);
                    foreach (var p in map) ElemTable.Add(p.Value, rows[p.Key]);
                    Dictionary<uint, uint> moved = map.Where(p => p.Key != p.Value).ToDictionary(p => p.Key, p => p.Value);
                    DB.bndrAdapter.RemapTargets(false, moved);
                    DB.loadAdapter.RemapTargets(false, moved);
                    foreach (uint mk in MeshTable.Keys())
                    {
                        T_MESH_CS m = MeshTable.Peek(mk);
                        if (m.aElemK == null || !m.aElemK.Any(map.ContainsKey)) continue;
                        m = MeshTable.Get(mk);
                        m.aElemK = m.aElemK.Select(e => map.ContainsKey(e) ? map[e] : e).ToList();
                        MeshTable.Modify(mk, m);
                    }
                }
            }
            finally { DB.EndUpdate(); }
            return true;
        }

        double[] Centroid(uint e)
        {
            T_ELEM_CS el = ElemTable.Peek(e);
            List<T_NODE_CS> n = el.aNodeK.Select(NodeTable.Peek).Where(x => x != null).ToList();
            return n.Count == 0 ? new double[] { 0, 0 } : new[] { n.Average(x => x.x), n.Average(x => x.z) };
        }

        static Dictionary<uint, uint> NewNumbers(List<uint> sel, uint[] all, Func<uint, double[]> pos, int axis1, int axis2, int order, int start)
        {
            int a1 = axis1 < 2 ? 0 : 1, s1 = axis1 % 2 == 0 ? 1 : -1, s2 = axis2 == 1 ? -1 : 1;
            const double eps = 1e-9;
            List<uint> sorted = sel.Distinct().OrderBy(k => Math.Round(s1 * pos(k)[a1] / eps) * eps).ThenBy(k => s2 * pos(k)[1 - a1]).ThenBy(k => k).ToList();
            if (order != 0) sorted.Reverse();
            HashSet<uint> taken = new HashSet<uint>(all.Except(sorted));
            Dictionary<uint, uint> map = new Dictionary<uint, uint>();
            uint next = (uint)Math.Max(1, start);
            foreach (uint k in sorted) { while (taken.Contains(next)) next++; map[k] = next++; }
            return map;
        }

        // ---- elements -------------------------------------------------------------------------
        public bool GetElem(uint key, T_ELEM_CS elem) { return ElemTable.Get(key, elem); }
        public int GetElemKeyList(out uint[] keys) { return ElemTable.GetKeyList(out keys); }

        internal uint MakeElem(int type, IEnumerable<uint> nodes, uint attrK, uint meshK)
        {
            T_ELEM_CS e = new T_ELEM_CS();
            e.nType = type;
            e.aNodeK = nodes.ToList();
            if (type <= T_ELEM_CS._D_ELEM_TYPE_2D) e.GmatK = attrK; else e.SproK = attrK;
            uint k = ElemTable.Add(e);
            if (meshK != 0) Attach(meshK, new[] { k });
            return k;
        }

        public bool DelElem(uint[] keys)
        {
            if (keys == null || keys.Length == 0) return false;
            DB.BeginUpdate();
            try
            {
                List<uint> nodes = NodesOf(keys).ToList();
                DeleteElems(keys);
                DeleteUnusedNodes(nodes);
            }
            finally { DB.EndUpdate(); }
            return true;
        }

        void DeleteElems(IEnumerable<uint> keys)
        {
            HashSet<uint> del = new HashSet<uint>(keys);
            if (del.Count == 0) return;
            foreach (uint k in del) { ElemTable.Delete(k); IntfAdjTable.Delete(k); }
            DB.bndrAdapter.DeleteTargets(false, del);
            DB.loadAdapter.DeleteTargets(false, del);
            foreach (uint mk in MeshTable.Keys())
            {
                T_MESH_CS m = MeshTable.Peek(mk);
                if (m.aElemK == null || !m.aElemK.Any(del.Contains)) continue;
                m = MeshTable.Get(mk);
                m.aElemK.RemoveAll(del.Contains);
                MeshTable.Modify(mk, m);
            }
        }

        /// <summary>Elements sharing a node with the element.</summary>
        public void GetAttatchedElem(uint elemK, List<uint> attached)
        {
            if (attached == null) return;
            attached.Clear();
            T_ELEM_CS el = ElemTable.Peek(elemK);
            if (el == null) return;
            HashSet<uint> n = new HashSet<uint>(el.aNodeK.Where(x => x != 0));
            attached.AddRange(ElemTable.KeysWhere(e => e.aNodeK.Any(n.Contains)).Where(k => k != elemK));
        }

        /// <summary>Corner nodes of side i of a 2D element (side i runs from corner i to corner i + 1).</summary>
        internal uint[] Side(T_ELEM_CS e, int side)
        {
            int n = e.aNodeK.Count(k => k != 0);
            if (n < 2) return null;
            if (n == 2) return new[] { e.aNodeK[0], e.aNodeK[1] };
            side = ((side % n) + n) % n;
            return new[] { e.aNodeK[side], e.aNodeK[(side + 1) % n] };
        }

        IEnumerable<uint[]> Edges(uint elemK)
        {
            T_ELEM_CS e = ElemTable.Peek(elemK);
            if (e == null || e.nType != T_ELEM_CS._D_ELEM_TYPE_2D) yield break;
            int n = e.aNodeK.Count(k => k != 0);
            for (int i = 0; i < n; i++) yield return Side(e, i);
        }

        static ulong EdgeKey(uint a, uint b) { return a < b ? ((ulong)a << 32) | b : ((ulong)b << 32) | a; }

        /// <summary>Outer edges (used by one element only) of a group of 2D elements.</summary>
        List<uint[]> OuterEdges(IEnumerable<uint> elems)
        {
            Dictionary<ulong, List<uint[]>> d = new Dictionary<ulong, List<uint[]>>();
            foreach (uint e in elems) foreach (uint[] s in Edges(e))
                {
                    ulong k = EdgeKey(s[0], s[1]);
                    if (!d.ContainsKey(k)) d[k] = new List<uint[]>();
                    d[k].Add(s);
                }
            return d.Values.Where(l => l.Count == 1).Select(l => l[0]).ToList();
        }

        /// <summary>The free edges of the 2D mesh (sides used by one 2D element only) that CHECKMESH counts.</summary>
        public int GetFreeEdgeCount() { return OuterEdges(ElemTable.KeysWhere(e => e.nType == T_ELEM_CS._D_ELEM_TYPE_2D)).Count; }

        /// <summary>
        /// Edges shared by an element of set1 and an element of set2 (oriented as in set1). The dialogs pass
        /// one list empty: set1 alone holds picked 2D elements (edges they share with the other elements),
        /// set2 alone holds picked mesh sets (edges shared by elements of two of those sets).
        /// </summary>
        List<uint[]> SharedEdges(IEnumerable<uint> set1, IEnumerable<uint> set2)
        {
            if (!set1.Any() && set2.Any())
            {
                List<List<uint>> sets = set2.Select(m => { List<uint> e; GetElemKeyListByMeshK(new List<uint> { m }, out e); return e; }).Where(e => e.Count > 0).ToList();
                return sets.SelectMany((a, i) => sets.Skip(i + 1).SelectMany(b => SharedEdges(a, b))).ToList();
            }
            if (!set2.Any()) { HashSet<uint> picked = new HashSet<uint>(set1); set2 = ElemTable.KeysWhere(e => true).Where(k => !picked.Contains(k)).ToList(); }
            HashSet<ulong> e2 = new HashSet<ulong>(set2.SelectMany(Edges).Select(s => EdgeKey(s[0], s[1])));
            return set1.SelectMany(Edges).Where(s => e2.Contains(EdgeKey(s[0], s[1]))).ToList();
        }

        /// <summary>Nodes in the order they follow one another (sorted along the longer extent).</summary>
        List<uint> Chain(IEnumerable<uint> nodes)
        {
            List<uint> k = nodes.Where(NodeTable.Exists).Distinct().ToList();
            if (k.Count < 2) return k;
            double wx = k.Max(n => NodeTable.Peek(n).x) - k.Min(n => NodeTable.Peek(n).x);
            double wz = k.Max(n => NodeTable.Peek(n).z) - k.Min(n => NodeTable.Peek(n).z);
            return wx >= wz ? k.OrderBy(n => NodeTable.Peek(n).x).ThenBy(n => NodeTable.Peek(n).z).ToList()
                            : k.OrderBy(n => NodeTable.Peek(n).z).ThenBy(n => NodeTable.Peek(n).x).ToList();
        }

        IEnumerable<uint[]> Segments(IEnumerable<uint> nodes)
        {
            List<uint> c = Chain(nodes);
            for (int i = 0; i + 1 < c.Count; i++) yield return new[] { c[i], c[i + 1] };
        }

        IEnumerable<uint[]> BeamSegments(IEnumerable<uint> elems)
        {
            foreach (uint e in elems)
            {
                T_ELEM_CS el = ElemTable.Peek(e);
                if (el != null && el.nType > T_ELEM_CS._D_ELEM_TYPE_2D_INTERFACE && el.aNodeK.Count >= 2) yield return new[] { el.aNodeK[0], el.aNodeK[1] };
            }
        }

        /// <summary>Makes one element per segment in the named set (or one set per source when separate).</summary>
        bool MakeLineElems(IEnumerable<uint[]> segments, int type, uint attrK, string meshName, List<uint> created = null)
        {
            List<uint[]> segs = segments.Where(s => s != null && s[0] != s[1]).ToList();
            if (segs.Count == 0) return false;
            DB.BeginUpdate();
            try
            {
                uint mk = MeshKeyOf(meshName);
                foreach (uint[] s in segs) { uint e = MakeElem(type, s, attrK, mk); if (created != null) created.Add(e); }
            }
            finally { DB.EndUpdate(); }
            return true;
        }

        int JointType()
        {
            uint m = 0, t = 0;
            DB.mainAdapter.GetCurProjModule(ref m, ref t);
            return t == (uint)D_SUBPMDL_NDYN._LIQC ? T_ELEM_CS._D_ELEM_TYPE_1D_LIQC_JOINT : t == (uint)D_SUBPMDL_NDYN._FLIP ? T_ELEM_CS._D_ELEM_TYPE_1D_FLIP_JOINT : T_ELEM_CS._D_ELEM_TYPE_1D_UNDEF;
        }

        int MpcType()
        {
            uint m = 0, t = 0;
            DB.mainAdapter.GetCurProjModule(ref m, ref t);
            return t == (uint)D_SUBPMDL_NDYN._LIQC ? T_ELEM_CS._D_ELEM_TYPE_1D_LIQC_MPC : T_ELEM_CS._D_ELEM_TYPE_1D_FLIP_MPC;
        }

        public bool Add0DElem(List<uint> nodes, uint sproK, string meshName, List<uint> created)
        {
            return Make0D(nodes, T_ELEM_CS._D_ELEM_TYPE_0D_SPRING, sproK, meshName, created);
        }

        public bool Add0DElemNodalMass(List<uint> nodes, uint sproK, string meshName, List<uint> created)
        {
            return Make0D(nodes, T_ELEM_CS._D_ELEM_TYPE_0D_NODALMASS, sproK, meshName, created);
        }

        bool Make0D(List<uint> nodes, int type, uint attrK, string meshName, List<uint> created)
        {
            if (nodes == null || !nodes.Any(NodeTable.Exists)) return false;
            DB.BeginUpdate();
            try
            {
                uint mk = MeshKeyOf(meshName);
                foreach (uint n in nodes.Where(NodeTable.Exists).Distinct())
                {
                    uint e = MakeElem(type, new[] { n }, attrK, mk);
                    if (created != null) created.Add(e);
                }
            }
            finally { DB.EndUpdate(); }
            return true;
        }

        public bool Add1DElemInterface_FromBeamTruss(List<uint> beams, T_INTERFACE_OPT opt)
        {
            return opt != null && beams != null && MakeLineElems(BeamSegments(beams), T_ELEM_CS._D_ELEM_TYPE_2D_INTERFACE, opt.SproK, opt.strMeshSetName);
        }

        public bool Add1DElemInterface_FromElemBoundary(List<uint> set1, List<uint> set2, T_INTERFACE_OPT opt)
        {
            return opt != null && set1 != null && set2 != null && MakeLineElems(SharedEdges(set1, set2), T_ELEM_CS._D_ELEM_TYPE_2D_INTERFACE, opt.SproK, opt.strMeshSetName);
        }

        public bool Add1DElemInterface_FromMeshSet(List<uint> meshKeys, T_INTERFACE_OPT opt)
        {
            List<uint> elems;
            if (opt == null || !GetElemKeyListByMeshK(meshKeys, out elems)) return false;
            return MakeLineElems(OuterEdges(elems), T_ELEM_CS._D_ELEM_TYPE_2D_INTERFACE, opt.SproK, opt.strMeshSetName);
        }

        public bool Add1DElemInterface_FromNode(List<uint> nodes, T_INTERFACE_OPT opt)
        {
            return opt != null && nodes != null && MakeLineElems(Segments(nodes), T_ELEM_CS._D_ELEM_TYPE_2D_INTERFACE, opt.SproK, opt.strMeshSetName);
        }

        public bool Add1DElemJoint_FromBeam(List<uint> beams, T_JOINT_OPT opt)
        {
            return opt != null && beams != null && MakeLineElems(BeamSegments(beams), JointType(), opt.SproK, opt.strMeshSetName);
        }

        /// <summary>
        /// Joints where the picked 2D elements (elems) or each picked mesh set (meshes; the dialogs fill one
        /// of the two lists and leave the other empty) meet the other 2D elements.
        /// </summary>
        public bool Add1DElemJoint_FromElemBoundary(List<uint> elems, List<uint> meshes, T_JOINT_OPT opt)
        {
            if (opt == null || elems == null || meshes == null) return false;
            List<List<uint>> groups = new List<List<uint>>();
            if (elems.Count > 0) groups.Add(elems);
            foreach (uint m in meshes) { List<uint> g; if (GetElemKeyListByMeshK(new List<uint> { m }, out g)) groups.Add(g); }
            List<uint> all = ElemTable.KeysWhere(e => e.nType == T_ELEM_CS._D_ELEM_TYPE_2D).ToList();
            Dictionary<ulong, uint[]> segs = new Dictionary<ulong, uint[]>();
            foreach (List<uint> g in groups)
            {
                HashSet<ulong> others = new HashSet<ulong>(all.Except(g).SelectMany(Edges).Select(s => EdgeKey(s[0], s[1])));
                foreach (uint[] s in OuterEdges(g)) if (others.Contains(EdgeKey(s[0], s[1]))) segs[EdgeKey(s[0], s[1])] = s;
            }
            return MakeLineElems(segs.Values, JointType(), opt.SproK, opt.strMeshSetName);
        }

        public bool Add1DElemJoint_FromMeshSet(List<uint> meshKeys, T_JOINT_OPT opt)
        {
            List<uint> elems;
            if (opt == null || !GetElemKeyListByMeshK(meshKeys, out elems)) return false;
            return MakeLineElems(OuterEdges(elems), JointType(), opt.SproK, opt.strMeshSetName);
        }

        public bool Add1DElemJoint_FromNode(List<uint> nodes, T_JOINT_OPT opt)
        {
            return opt != null && nodes != null && MakeLineElems(Segments(nodes), JointType(), opt.SproK, opt.strMeshSetName);
        }

        /// <summary>Pile-ground springs: each pile node is tied to the nearest ground node not on the pile.</summary>
        public bool Add1DElemPGSpring_FromBeam(List<uint> beams, T_PGSPR_OPT opt)
        {
            if (opt == null || beams == null) return false;
            return Add1DElemPGSpring_FromNode(NodesOf(beams).ToList(), opt);
        }

        public bool Add1DElemPGSpring_FromNode(List<uint> nodes, T_PGSPR_OPT opt)
        {
            if (opt == null || nodes == null) return false;
            HashSet<uint> pile = new HashSet<uint>(nodes);
            List<uint> ground = NodesOf(ElemTable.KeysWhere(e => e.nType == T_ELEM_CS._D_ELEM_TYPE_2D)).Where(n => !pile.Contains(n)).ToList();
            List<uint[]> segs = new List<uint[]>();
            foreach (uint p in pile.Where(NodeTable.Exists))
            {
                T_NODE_CS pn = NodeTable.Peek(p);
                uint best = 0; double bd = double.MaxValue;
                foreach (uint g in ground) { double d = Dist(pn, NodeTable.Peek(g)); if (d < bd) { bd = d; best = g; } }
                if (best != 0) segs.Add(new[] { p, best });
            }
            return MakeLineElems(segs, T_ELEM_CS._D_ELEM_TYPE_1D_PGSPRING, opt.SproK, opt.strMeshSetName);
        }

        /// <summary>
        /// Piles along the curves, as from nodes: each straight piece of a curve is cut at the nodes lying on it
        /// (a node is made at a curve point that has none).
        /// </summary>
        public bool Add1DElemPile_FromCurv(List<uint> curves, uint sproK, string meshName)
        {
            if (curves == null) return false;
            GeomAdapter g = DB.geomAdapter;
            List<uint[]> segs = new List<uint[]>();
            DB.BeginUpdate();
            try
            {
                List<uint> existing = NodeTable.Keys().ToList();
                foreach (List<uint> c in Chains(g, curves))
                    for (int i = 0; i + 1 < c.Count; i++)
                    {
                        T_PONT_CS a = g.PontTable.Peek(c[i]), b = g.PontTable.Peek(c[i + 1]);
                        double dx = b.x - a.x, dz = b.z - a.z, l = Dist(a, b), tol = 1e-9 * Math.Max(1, l);
                        if (l <= tol) continue;
                        NodeAt(existing, a.x, a.z, tol); NodeAt(existing, b.x, b.z, tol);
                        segs.AddRange(Segments(existing.Where(k =>
                        {
                            T_NODE_CS n = NodeTable.Peek(k);
                            double t = ((n.x - a.x) * dx + (n.z - a.z) * dz) / (l * l);
                            return t > -1e-9 && t < 1 + 1e-9 && Math.Abs((n.x - a.x) * dz - (n.z - a.z) * dx) / l <= tol;
                        }).ToList()));
                    }
            }
            finally { DB.EndUpdate(); }
            return MakeLineElems(segs, T_ELEM_CS._D_ELEM_TYPE_1D_PILE, sproK, meshName);
        }

        public bool Add1DElemPile_FromNode(List<uint> nodes, uint sproK, string meshName)
        {
            return nodes != null && MakeLineElems(Segments(nodes), T_ELEM_CS._D_ELEM_TYPE_1D_PILE, sproK, meshName);
        }

        public bool Add1DElemSpringDamper_From2Node(uint n1, uint n2, uint sproK, string meshName, uint sproType, List<uint> created)
        {
            if (!NodeTable.Exists(n1) || !NodeTable.Exists(n2)) return false;
            return MakeLineElems(new[] { new[] { n1, n2 } }, T_ELEM_CS._D_ELEM_TYPE_1D_SPRING, sproK, meshName, created);
        }

        /// <summary>Springs between every pair of the given nodes closer than tol.</summary>
        public bool Add1DElemSpringDamper_FromNodes(List<uint> nodes, double tol, uint sproK, string meshName, uint sproType, List<uint> created)
        {
            if (nodes == null) return false;
            List<uint[]> segs = new List<uint[]>();
            foreach (List<uint> g in CoincidentGroups(nodes, tol))
                for (int i = 1; i < g.Count; i++) segs.Add(new[] { g[0], g[i] });
            return MakeLineElems(segs, T_ELEM_CS._D_ELEM_TYPE_1D_SPRING, sproK, meshName, created);
        }

        public bool Add1DElem_ELink(uint n1, uint n2, uint sproK, string meshName, List<uint> created)
        {
            if (!NodeTable.Exists(n1) || !NodeTable.Exists(n2)) return false;
            return MakeLineElems(new[] { new[] { n1, n2 } }, T_ELEM_CS._D_ELEM_TYPE_1D_ELINK, sproK, meshName, created);
        }

        public bool Add1DElem_RLink(uint primary, List<uint> slaves, uint sproK, string meshName, List<uint> created)
        {
            if (!NodeTable.Exists(primary) || slaves == null) return false;
            return MakeLineElems(slaves.Where(s => s != primary && NodeTable.Exists(s)).Select(s => new[] { primary, s }), T_ELEM_CS._D_ELEM_TYPE_1D_RLINK, sproK, meshName, created);
        }

        /// <summary>MPC elements from the master node to each other node; method 1: within each group of coincident nodes, from its first.</summary>
        public bool AddMPC(T_MPC_CS mpc)
        {
            if (mpc == null || mpc.aNodeK == null) return false;
            string name = string.IsNullOrEmpty(mpc.strMeshName) ? mpc.strMPCName : mpc.strMeshName;
            List<uint[]> segs;
            if (mpc.nMethod == 1) segs = CoincidentGroups(mpc.aNodeK, mpc.dTolerance).SelectMany(g => g.Skip(1).Select(n => new[] { g[0], n })).ToList();
            else if (NodeTable.Exists(mpc.masterNodeK)) segs = mpc.aNodeK.Where(n => n != mpc.masterNodeK && NodeTable.Exists(n)).Select(n => new[] { mpc.masterNodeK, n }).ToList();
            else return false;
            if (segs.Count == 0) return false;
            uint spro = mpc.SproK;
            // Typed degrees of freedom (nSproMethod 0) become an MPC structural property of the typed name.
            if (mpc.nSproMethod == 0 && !string.IsNullOrEmpty(mpc.strMPCName))
            {
                bool liqca = MpcType() == T_ELEM_CS._D_ELEM_TYPE_1D_LIQC_MPC;
                spro = DB.attrAdapter.GetSproNewKey();
                T_SPRO_D_CS d = new T_SPRO_D_CS { strName = mpc.strMPCName, nElemType = (uint)(liqca ? D_SPRO_TYPE._LIQC_MPC : D_SPRO_TYPE._FLIP_MPC) };
                if (!(liqca ? DB.attrAdapter.AddSproLiqcaMpc(spro, d, new T_SPRO_LIQCA_MPC_CS { bDX = mpc.bDX, bDZ = mpc.bDZ, bRY = mpc.bRY })
                            : DB.attrAdapter.AddSproFlipMpc(spro, d, new T_SPRO_FLIP_MPC_CS { bDX = mpc.bDX, bDZ = mpc.bDZ, bRY = mpc.bRY, bP = mpc.bP }))) return false;
            }
            return MakeLineElems(segs, MpcType(), spro, name);
        }

        /// <summary>
        /// Viscous (nType 0) or free-field (1) boundary elements on the outer edges of the mesh sets:
        /// the sides at the smallest and largest X (bSide) and the base at the smallest Z (bBase).
        /// </summary>
        public bool AddVBound(List<uint> meshKeys, T_VBOUND_OPT opt)
        {
            List<uint> elems;
            if (opt == null || !GetElemKeyListByMeshK(meshKeys, out elems) || elems.Count == 0) return false;
            List<uint[]> outer = OuterEdges(elems);
            List<uint> nodes = NodesOf(elems).ToList();
            double minX = nodes.Min(n => NodeTable.Peek(n).x), maxX = nodes.Max(n => NodeTable.Peek(n).x), minZ = nodes.Min(n => NodeTable.Peek(n).z);
            double tol = 1e-6 * Math.Max(1, Math.Max(maxX - minX, nodes.Max(n => NodeTable.Peek(n).z) - minZ));
            Func<uint[], Func<T_NODE_CS, double>, double, bool> on = (s, f, v) => Math.Abs(f(NodeTable.Peek(s[0])) - v) <= tol && Math.Abs(f(NodeTable.Peek(s[1])) - v) <= tol;
            bool any = false;
            DB.BeginUpdate();
            try
            {
                if (opt.bSide)
                    any |= MakeLineElems(outer.Where(s => on(s, n => n.x, minX) || on(s, n => n.x, maxX)), T_ELEM_CS._D_ELEM_TYPE_1D_VBOUND, 0, opt.strSideName);
                if (opt.bBase)
                {
                    List<uint[]> bases = outer.Where(s => on(s, n => n.z, minZ)).ToList();
                    // In FLIP the base elements take a viscous-boundary property (named as their mesh set) of the typed wave speeds, density and width.
                    uint spro = 0;
                    if (bases.Count > 0 && JointType() == T_ELEM_CS._D_ELEM_TYPE_1D_FLIP_JOINT)
                    {
                        spro = DB.attrAdapter.GetSproNewKey();
                        T_SPRO_D_CS d = new T_SPRO_D_CS { strName = string.IsNullOrEmpty(opt.strBaseName) ? "VBound " + spro : opt.strBaseName, nElemType = (uint)D_SPRO_TYPE._FLIP_VBOUND };
                        if (!DB.attrAdapter.AddSproFlipVBound(spro, d, new T_SPRO_FLIP_VBOUND_CS { dPSpeed = opt.dVp, dSSpeed = opt.dVs, dMassDensity = opt.dMDens, dDepth = opt.dWidth })) spro = 0;
                    }
                    any |= MakeLineElems(bases, T_ELEM_CS._D_ELEM_TYPE_1D_VBOUND, spro, opt.strBaseName);
                }
            }
            finally { DB.EndUpdate(); }
            return any;
        }

        /// <summary>
        /// Boundary elements along the picked curves: every outer edge of the 2D mesh whose two nodes lie on
        /// one of the curves (within a millionth of the model size) gets a viscous boundary element.
        /// </summary>
        public bool AddVBoundOnCurve(List<uint> curves, T_VBOUND_OPT opt)
        {
            if (opt == null || curves == null || curves.Count == 0) return false;
            Func<uint, bool> onCurve = OnCurves(curves);
            uint[] elems = ElemTable.KeysWhere(e => e.nType <= T_ELEM_CS._D_ELEM_TYPE_2D);
            if (onCurve == null || elems.Length == 0) return false;
            string name = !string.IsNullOrEmpty(opt.strSideName) ? opt.strSideName : opt.strBaseName;
            return MakeLineElems(OuterEdges(elems).Where(s => onCurve(s[0]) && onCurve(s[1])), T_ELEM_CS._D_ELEM_TYPE_1D_VBOUND, 0, name);
        }

        /// <summary>Whether a node lies on one of the curves (within a millionth of the model size); null when no curve has a segment.</summary>
        Func<uint, bool> OnCurves(IEnumerable<uint> curves)
        {
            GeomAdapter g = DB.geomAdapter;
            List<double[]> segs = new List<double[]>();
            foreach (uint c in curves.Distinct())
            {
                T_CURV_CS cv = g.CurvTable.Peek(c);
                if (cv == null) continue;
                List<T_PONT_CS> p = cv.aPontK.Select(k => g.PontTable.Peek(k)).Where(q => q != null).ToList();
                for (int i = 0; i + 1 < p.Count; i++) segs.Add(new[] { p[i].x, p[i].z, p[i + 1].x, p[i + 1].z });
            }
            if (segs.Count == 0) return null;
            double size = Math.Max(1, segs.Max(q => Math.Max(Math.Abs(q[0]), Math.Max(Math.Abs(q[1]), Math.Max(Math.Abs(q[2]), Math.Abs(q[3]))))));
            double tol = 1e-6 * size;
            return n =>
            {
                T_NODE_CS nd = NodeTable.Peek(n);
                foreach (double[] q in segs)
                {
                    double dx = q[2] - q[0], dz = q[3] - q[1], l2 = dx * dx + dz * dz;
                    double t = l2 > 0 ? Math.Max(0, Math.Min(1, ((nd.x - q[0]) * dx + (nd.z - q[1]) * dz) / l2)) : 0;
                    double ex = q[0] + t * dx - nd.x, ez = q[1] + t * dz - nd.z;
                    if (ex * ex + ez * ez <= tol * tol) return true;
                }
                return false;
            };
        }

        /// <summary>
        /// The outer sides (element key and side) of the 2D elements of the mesh sets, or, when meshKeys is null,
        /// of all the 2D elements along the curves (both ends on one of them).
        /// </summary>
        public void GetOuterElemSides(List<uint> meshKeys, List<uint> curves, List<uint> elemKeys, List<int> sides)
        {
            List<uint> elems;
            if (meshKeys == null) elems = ElemTable.KeysWhere(e => e.nType == T_ELEM_CS._D_ELEM_TYPE_2D).ToList();
            else GetElemKeyListByMeshK(meshKeys, out elems);
            Func<uint, bool> on = meshKeys != null ? (n => true) : OnCurves(curves ?? new List<uint>());
            if (on == null) return;
            HashSet<ulong> outer = new HashSet<ulong>(OuterEdges(elems).Select(s => EdgeKey(s[0], s[1])));
            foreach (uint e in elems)
            {
                int i = 0;
                foreach (uint[] s in Edges(e))
                {
                    if (outer.Contains(EdgeKey(s[0], s[1])) && on(s[0]) && on(s[1])) { elemKeys.Add(e); sides.Add(i); }
                    i++;
                }
            }
        }

        /// <summary>
        /// Surface springs on element sides (or frame elements): a point spring (0D) on each node, whose
        /// point-spring property (named as the mesh set) holds the typed moduli and damping times the width
        /// and the node's share of the sides' length (half of each side it ends); nodes of one share share it.
        /// </summary>
        public bool AddSurfaceSpring_Point(string meshName, List<uint> elems, List<int> sides, int nElemType, double width,
            double kx, double kz, bool bDamping, double cx, double cz)
        {
            Dictionary<uint, double> share = new Dictionary<uint, double>();
            for (int i = 0; elems != null && i < elems.Count; i++)
            {
                T_ELEM_CS e = ElemTable.Peek(elems[i]);
                uint[] s = e == null ? null : sides != null && i < sides.Count ? Side(e, sides[i]) : e.aNodeK.Take(2).ToArray();
                if (s == null || s.Length < 2) continue;
                double half = Dist(NodeTable.Peek(s[0]), NodeTable.Peek(s[1])) / 2;
                foreach (uint n in s) { double v; share.TryGetValue(n, out v); share[n] = v + half; }
            }
            if (share.Count == 0) return false;
            DB.BeginUpdate();
            try
            {
                uint mk = MeshKeyOf(meshName);
                string name = MeshTable.Peek(mk).strName;
                Dictionary<double, uint> spro = new Dictionary<double, uint>();
                foreach (var p in share)
                {
                    double a = Math.Round(width * p.Value, 9);
                    uint k;
                    if (!spro.TryGetValue(a, out k))
                    {
                        k = DB.attrAdapter.GetSproNewKey();
                        T_SPRO_D_CS d = new T_SPRO_D_CS { strName = spro.Count == 0 ? name : name + "-" + (spro.Count + 1), nElemType = (uint)D_SPRO_TYPE._PSPR };
                        if (!DB.attrAdapter.AddSproSprn(k, d, new T_SPRO_SPRN_CS { dKX = kx * a, dKZ = kz * a, bDamping = bDamping, dCX = cx * a, dCZ = cz * a })) return false;
                        spro[a] = k;
                    }
                    MakeElem(T_ELEM_CS._D_ELEM_TYPE_0D_SPRING, new[] { p.Key }, k, mk);
                }
            }
            finally { DB.EndUpdate(); }
            return true;
        }

        /// <summary>
        /// Elastic links on element sides: for each side node a new node at the link length outside
        /// (direction 0 = along the side's outer normal, 1 = X, 2 = Z) and a link between the two.
        /// With bSupport the new nodes are fixed in the named boundary set.
        /// </summary>
        public bool AddSurfaceSpring_Elink(string meshName, List<uint> elems, List<int> sides, int nElemType, double width,
            int nDirection, double modulus, double length, int nOnlyCompTens, bool bSupport, string bsetName)
        {
            if (elems == null || sides == null) return false;
            Dictionary<uint, double[]> normal = new Dictionary<uint, double[]>();
            for (int i = 0; i < elems.Count && i < sides.Count; i++)
            {
                T_ELEM_CS e = ElemTable.Peek(elems[i]);
                uint[] s = e == null ? null : Side(e, sides[i]);
                if (s == null) continue;
                T_NODE_CS a = NodeTable.Peek(s[0]), b = NodeTable.Peek(s[1]);
                double tx = b.x - a.x, tz = b.z - a.z, l = Math.Sqrt(tx * tx + tz * tz);
                if (l == 0) continue;
                double[] nrm = nDirection == 1 ? new[] { 1.0, 0 } : nDirection == 2 ? new[] { 0, 1.0 } : new[] { tz / l, -tx / l };   // counter-clockwise: outside is on the right
                foreach (uint n in s) if (!normal.ContainsKey(n)) normal[n] = nrm;
            }
            if (normal.Count == 0) return false;
            List<uint> ends = new List<uint>();
            DB.BeginUpdate();
            try
            {
                uint mk = MeshKeyOf(meshName);
                foreach (var p in normal)
                {
                    T_NODE_CS n = NodeTable.Peek(p.Key);
                    uint end = MakeNode(n.x + p.Value[0] * length, n.z + p.Value[1] * length);
                    ends.Add(end);
                    MakeElem(T_ELEM_CS._D_ELEM_TYPE_1D_ELINK, new[] { p.Key, end }, 0, mk);
                }
                if (bSupport && !string.IsNullOrEmpty(bsetName)) DB.bndrAdapter.FixNodes(ends, bsetName);
            }
            finally { DB.EndUpdate(); }
            return true;
        }

        /// <summary>
        /// Local axis of 1D elements (elemType 0) or 2D elements (1): option 0 reverses the direction,
        /// 1 aligns it with the reference element, 2 sets the beta angle, 3 turns each toward +X (or +Z).
        /// </summary>
        public bool AddElemLocalAxis(int elemType, List<uint> keys, int option, uint refElemK, double beta)
        {
            if (keys == null || keys.Count == 0) return false;
            T_ELEM_CS refE = ElemTable.Peek(refElemK);
            if (option == 1 && refE == null) return false;
            double[] rd = refE == null ? null : Dir(refE);
            DB.BeginUpdate();
            try
            {
                foreach (uint k in keys)
                {
                    T_ELEM_CS e = ElemTable.Get(k);
                    if (e == null) continue;
                    double[] d = Dir(e);
                    bool reverse = option == 0
                        || (option == 1 && d[0] * rd[0] + d[1] * rd[1] < 0)
                        || (option == 3 && (d[0] < -1e-12 || (Math.Abs(d[0]) <= 1e-12 && d[1] < 0)));
                    if (option == 1 && refE != null) e.dBeta = refE.dBeta;
                    if (option == 2) e.dBeta = beta;
                    if (reverse)
                    {
                        if (e.aNodeK.Count == 2) e.aNodeK.Reverse();
                        else if (e.aNodeK.Count > 2) e.aNodeK = new[] { e.aNodeK[0] }.Concat(Enumerable.Reverse(e.aNodeK.Skip(1))).ToList();
                    }
                    ElemTable.Modify(k, e);
                }
            }
            finally { DB.EndUpdate(); }
            return true;
        }

        double[] Dir(T_ELEM_CS e)
        {
            if (e.aNodeK.Count < 2) return new double[] { 1, 0 };
            T_NODE_CS a = NodeTable.Peek(e.aNodeK[0]), b = NodeTable.Peek(e.aNodeK[1]);
            return a == null || b == null ? new double[] { 1, 0 } : new[] { b.x - a.x, b.z - a.z };
        }

        /// <summary>
        /// Links coincident nodes: each given node is tied (rigid link) to the nodes of the given elements
        /// within the tolerance; without elements (the dialog picks nodes only) each group of coincident
        /// given nodes is tied to its first node.
        /// </summary>
        public bool ExecuteCoincidentLink(T_ELEMCON_OPT opt)
        {
            if (opt == null || opt.aNodeK == null) return false;
            List<uint[]> segs = new List<uint[]>();
            if (opt.aElemK == null || opt.aElemK.Count == 0)
            {
                foreach (List<uint> g in CoincidentGroups(opt.aNodeK, Math.Max(opt.dTolerance, 1e-9)))
                    for (int i = 1; i < g.Count; i++) segs.Add(new[] { g[0], g[i] });
                return MakeLineElems(segs, T_ELEM_CS._D_ELEM_TYPE_1D_RLINK, opt.SproK, opt.strMset);
            }
            List<uint> other = NodesOf(opt.aElemK).ToList();
            foreach (uint n in opt.aNodeK.Where(NodeTable.Exists))
                foreach (uint o in other)
                    if (o != n && Dist(NodeTable.Peek(n), NodeTable.Peek(o)) <= Math.Max(opt.dTolerance, 1e-9)) segs.Add(new[] { n, o });
            return MakeLineElems(segs, T_ELEM_CS._D_ELEM_TYPE_1D_RLINK, opt.SproK, opt.strMset);
        }

        /// <summary>
        /// Splits the given nodes: the given elements get their own copy of each node they share with
        /// other elements; with bGenRLink the two copies are tied by a rigid link.
        /// </summary>
        public bool ExecuteSplitNode(T_ELEMCON_OPT opt)
        {
            if (opt == null || opt.aNodeK == null || opt.aElemK == null) return false;
            HashSet<uint> sel = new HashSet<uint>(opt.aElemK.Where(ElemTable.Exists));
            bool any = false;
            DB.BeginUpdate();
            try
            {
                foreach (uint n in opt.aNodeK.Where(NodeTable.Exists))
                {
                    bool usedOutside = ElemTable.KeysWhere(e => e.aNodeK.Contains(n)).Any(k => !sel.Contains(k));
                    List<uint> mine = sel.Where(k => ElemTable.Peek(k).aNodeK.Contains(n)).ToList();
                    if (!usedOutside || mine.Count == 0) continue;
                    T_NODE_CS nd = NodeTable.Peek(n);
                    uint copy = MakeNode(nd.x, nd.z);
                    foreach (uint k in mine)
                    {
                        T_ELEM_CS e = ElemTable.Get(k);
                        e.aNodeK = e.aNodeK.Select(x => x == n ? copy : x).ToList();
                        ElemTable.Modify(k, e);
                    }
                    if (opt.bGenRLink) MakeElem(T_ELEM_CS._D_ELEM_TYPE_1D_RLINK, new[] { n, copy }, opt.SproK, MeshKeyOf(opt.strMset));
                    any = true;
                }
            }
            finally { DB.EndUpdate(); }
            return any;
        }

        public bool GetInterfaceAdjacent(uint elemK, T_INTERFACE_ADJACENT_CS data) { return IntfAdjTable.Get(elemK, data); }

        // ---- node coordinate systems --------------------------------------------------------------
        public bool AddCord(List<uint> nodes, T_CORD_CS cord)
        {
            if (nodes == null || cord == null) return false;
            DB.BeginUpdate();
            try { foreach (uint n in nodes.Where(NodeTable.Exists)) CordTable.Set(n, cord); }
            finally { DB.EndUpdate(); }
            return true;
        }

        public bool AddPreviewCord(List<uint> nodes, T_CORD_CS cord) { _preview = nodes != null && nodes.Count > 0; return _preview; }

        public bool DelCord(uint[] nodes)
        {
            if (nodes == null) return false;
            foreach (uint n in nodes) CordTable.Delete(n);
            return true;
        }

        // ---- seeds ----------------------------------------------------------------------------------
        bool AddSeed(List<uint> curves, int type, double v1, double v2, int div, bool sym, string name, bool preview)
        {
            if (curves == null || curves.Count == 0) return false;
            if (type == 1 && v1 <= 0) return false;
            if ((type == 2 || type == 3 || type == 4) && div < 1) return false;
            if (preview) { _preview = true; return true; }
            if (string.IsNullOrEmpty(name)) name = GetSeedNewName(string.Empty);
            DB.BeginUpdate();
            try
            {
                // a curve has one seed: earlier seeds lose the curve
                foreach (uint k in SeedTable.Keys())
                {
                    T_SEED_CS o = SeedTable.Peek(k);
                    if (!o.aCurvK.Any(curves.Contains)) continue;
                    o = SeedTable.Get(k);
                    o.aCurvK.RemoveAll(curves.Contains);
                    if (o.aCurvK.Count == 0) SeedTable.Delete(k); else SeedTable.Modify(k, o);
                }
                T_SEED_CS s = new T_SEED_CS();
                s.strName = name; s.aCurvK = curves.Distinct().ToList(); s.nType = type; s.dValue1 = v1; s.dValue2 = v2; s.nDivision = div; s.bSymmetric = sym;
                uint key = SeedTable.FindKey(name);
                if (key != 0) SeedTable.Modify(key, s); else SeedTable.Add(s);
            }
            finally { DB.EndUpdate(); }
            return true;
        }

        public bool AddSeed1(List<uint> curves, double interval, string name) { return AddSeed(curves, 1, interval, 0, 1, false, name, false); }
        public bool AddSeed2(List<uint> curves, int div, string name) { return AddSeed(curves, 2, 0, 0, div, false, name, false); }
        public bool AddSeed3(List<uint> curves, double sLen, double eLen, int div, bool sym, string name) { return AddSeed(curves, 3, sLen, eLen, div, sym, name, false); }
        public bool AddSeed4(List<uint> curves, double ratio, int div, bool sym, string name) { return AddSeed(curves, 4, ratio, 0, div, sym, name, false); }
        public bool AddPreviewSeed1(List<uint> curves, double interval, string name) { return AddSeed(curves, 1, interval, 0, 1, false, name, true); }
        public bool AddPreviewSeed2(List<uint> curves, int div, string name) { return AddSeed(curves, 2, 0, 0, div, false, name, true); }
        public bool AddPreviewSeed3(List<uint> curves, double sLen, double eLen, int div, bool sym, string name) { return AddSeed(curves, 3, sLen, eLen, div, sym, name, true); }
        public bool AddPreviewSeed4(List<uint> curves, double ratio, int div, bool sym, string name) { return AddSeed(curves, 4, ratio, 0, div, sym, name, true); }

        public bool GetSeed(uint key, T_SEED_CS seed) { return SeedTable.Get(key, seed); }
        public int GetSeedKeyList(out uint[] keys) { return SeedTable.GetKeyList(out keys); }

        public string GetSeedNewName(string prefix)
        {
            if (string.IsNullOrEmpty(prefix)) prefix = "Seed";
            for (int i = SeedTable.Count + 1; ; i++) { string n = prefix + "-" + i; if (SeedTable.FindKey(n) == 0) return n; }
        }

        /// <summary>Gives the target curves the seed of the source curve.</summary>
        public bool MatchSeed(uint srcCurv, List<uint> tgtCurvs, bool bWithNode)
        {
            uint src = SeedTable.KeysWhere(s => s.aCurvK.Contains(srcCurv)).FirstOrDefault();
            if (src == 0 || tgtCurvs == null || tgtCurvs.Count == 0) return false;
            T_SEED_CS s0 = SeedTable.Peek(src);
            return AddSeed(tgtCurvs.Where(c => c != srcCurv).ToList(), s0.nType, s0.dValue1, s0.dValue2, s0.nDivision, s0.bSymmetric, GetSeedNewName(string.Empty), false);
        }

        // ---- slope boundary lines, layers, bank ---------------------------------------------------
        public bool AddSbdl(T_SBDL_CS sbdl) { return sbdl != null && SbdlTable.Add(sbdl) != 0; }
        public bool ModifySbdl(uint key, T_SBDL_CS sbdl) { return SbdlTable.Modify(key, sbdl); }
        public bool GetSbdl(uint key, T_SBDL_CS sbdl) { return SbdlTable.Get(key, sbdl); }
        public int GetSbdlKeyList(out uint[] keys) { return SbdlTable.GetKeyList(out keys); }
        public uint GetSbdlCurvK(uint key) { T_SBDL_CS s = SbdlTable.Peek(key); return s == null ? 0 : s.CurvK; }
        public uint GetSbdlKByCurvK(uint curvK) { return SbdlTable.KeysWhere(s => s.CurvK == curvK).FirstOrDefault(); }
        public bool GetSbln(T_SBLN_CS sbln) { return SblnTable.Get(1, sbln); }
        public bool GetSlyr(T_SLYR_CS slyr) { return SlyrTable.Get(1, slyr); }
        public bool GetBank(T_BANK_CS bank) { return BankTable.Get(1, bank); }
        public bool AddPreviewBank(T_BANK_CS bank) { _preview = bank != null; return _preview; }

        /// <summary>
        /// Z of the ground lines (curves) at X: the curves' point chains are interpolated linearly; where
        /// several lines pass over X the highest is the ground surface. False when no line spans X.
        /// </summary>
        public bool GetZOnSlyr(List<uint> curves, double x, ref double z)
        {
            if (curves == null) return false;
            GeomAdapter g = DB.geomAdapter;
            bool found = false;
            double best = double.MinValue;
            foreach (uint c in curves.Distinct())
            {
                T_CURV_CS cv = g.CurvTable.Peek(c);
                if (cv == null) continue;
                List<T_PONT_CS> p = cv.aPontK.Select(k => g.PontTable.Peek(k)).Where(q => q != null).ToList();
                for (int i = 0; i + 1 < p.Count; i++)
                {
                    double x0 = p[i].x, x1 = p[i + 1].x;
                    if (x < Math.Min(x0, x1) || x > Math.Max(x0, x1)) continue;
                    double zz = x1 == x0 ? Math.Max(p[i].z, p[i + 1].z) : p[i].z + (x - x0) / (x1 - x0) * (p[i + 1].z - p[i].z);
                    if (zz > best) best = zz;
                    found = true;
                }
            }
            if (found) z = best;
            return found;
        }

        /// <summary>
        /// Regions of the slope from ground, water and base (boundary) lines, in the order the design
        /// dialog passes them: the generator is not rebuilt; the bank and the lines are kept (slope
        /// layer = ground lines, which the dialogs read back as such; slope boundary line = base lines;
        /// the first water-level line = water lines).
        /// </summary>
        public bool AutoRegion(List<uint> groundLines, List<uint> waterLines, List<uint> baseLines, T_BANK_CS bank, bool bGenerateSurface)
        {
            if (baseLines == null || baseLines.Count == 0) return false;
            DB.BeginUpdate();
            try
            {
                if (bank != null) BankTable.Set(1, bank);
                T_SBLN_CS bl = new T_SBLN_CS(); bl.aCurvK = new List<uint>(baseLines); SblnTable.Set(1, bl);
                T_SLYR_CS gl = new T_SLYR_CS(); gl.aCurvK = new List<uint>(groundLines ?? new List<uint>()); SlyrTable.Set(1, gl);
                // the water lines become the first water-level line, where the design dialog reads them back
                if (waterLines != null && waterLines.Count > 0)
                {
                    T_WLFC_CS wl = new T_WLFC_CS(); wl.aCurvK = new List<uint>(waterLines);
                    uint first = DB.bndrAdapter.WlfcTable.Keys().FirstOrDefault();
                    if (first != 0) DB.bndrAdapter.WlfcTable.Modify(first, wl); else DB.bndrAdapter.WlfcTable.Add(wl);
                }
            }
            finally { DB.EndUpdate(); }
            return true;
        }

        // ---- mesh generators (stand-ins) -------------------------------------------------------------
        public bool IsMeshPreview() { return _preview; }

        public void MeshPreviewClear() { _preview = false; _prevNodes.Clear(); _prevElems.Clear(); }

        /// <summary>
        /// Meshes the picked closed curves (keys1) and surfaces (keys2) at the element size (or the division
        /// count of the longest curve) in the ground material: quadrilaterals, or triangles for any mesh type
        /// but 0; in edge mode (source type 2) the curves become beams of the property.
        /// </summary>
        public bool AutoMesh(uint[] keys1, uint[] keys2, T_MESH_OPT opt, List<T_NODE_CS> nodes, List<T_ELEM_CS> elems)
        {
            if (opt == null) return false;
            if ((keys1 == null || keys1.Length == 0) && (keys2 == null || keys2.Length == 0)) return false;
            return MeshPicked(keys1, keys2, opt.nSrcType == 2, opt.nSizeOpt == 1 ? 0 : opt.dElementSize, opt.nSizeOpt == 1 ? opt.nDivision : 0,
                opt.nMeshType != 0, opt.PropertyKey, opt.strMeshSetName, opt.bNewName);
        }

        public bool AutoMeshSeed(uint[] keys1, uint[] keys2, T_MESH_OPT opt)
        {
            if (opt == null) return false;
            List<uint> curves = (keys1 ?? new uint[0]).Concat(keys2 ?? new uint[0]).ToList();
            if (curves.Count == 0) return false;
            _preview = true;
            return true;
        }

        /// <summary>
        /// Smart mesh of the whole model: every surface is meshed as by the auto mesh, at the model's extent
        /// over 40, 20 or 10 (very fine, fine, coarse), each in a mesh set of its own or all in one.
        /// </summary>
        public bool HyperMesh(bool bHighOrder, int nRefinement, bool bRegister, bool bTriangle)
        {
            if (!DB.isConnectDB()) return false;
            GeomAdapter g = DB.geomAdapter;
            T_PONT_CS[] p = g.PontTable.Keys().Select(g.PontTable.Peek).ToArray();
            if (p.Length == 0) return true;
            double size = Math.Max(p.Max(q => q.x) - p.Min(q => q.x), p.Max(q => q.z) - p.Min(q => q.z)) / (nRefinement == 0 ? 40 : nRefinement == 1 ? 20 : 10);
            string one = GetNewMeshSet();
            foreach (uint s in g.SurfTable.Keys()) MeshPicked(null, new[] { s }, false, size, 0, bTriangle, 0, bRegister ? GetNewMeshSet() : one, false);
            return true;
        }

        static double Dist(T_PONT_CS a, T_PONT_CS b) { double dx = a.x - b.x, dz = a.z - b.z; return Math.Sqrt(dx * dx + dz * dz); }

        static double Length(GeomAdapter g, List<uint> chain)
        {
            double l = 0;
            for (int i = 0; i + 1 < chain.Count; i++) l += Dist(g.PontTable.Peek(chain[i]), g.PontTable.Peek(chain[i + 1]));
            return l;
        }

        /// <summary>Points along a chain of geometry points, each straight piece cut in parts no longer than size (the last point left out).</summary>
        static List<double[]> Split(GeomAdapter g, List<uint> chain, double size)
        {
            List<double[]> r = new List<double[]>();
            for (int i = 0; i + 1 < chain.Count; i++)
            {
                T_PONT_CS a = g.PontTable.Peek(chain[i]), b = g.PontTable.Peek(chain[i + 1]);
                int n = Math.Max(1, (int)Math.Ceiling(Dist(a, b) / size - 1e-9));
                for (int k = 0; k < n; k++) r.Add(new[] { a.x + (b.x - a.x) * k / n, a.z + (b.z - a.z) * k / n });
            }
            return r;
        }

        /// <summary>The point chains (copies) of the curves that exist and whose points all exist.</summary>
        static List<List<uint>> Chains(GeomAdapter g, IEnumerable<uint> curves)
        {
            return curves.Distinct().Select(c => g.CurvTable.Peek(c))
                .Where(c => c != null && c.aPontK.Count >= 2 && c.aPontK.All(g.PontTable.Exists)).Select(c => c.aPontK.ToList()).ToList();
        }

        /// <summary>
        /// The curves joined end to end (at shared points) into closed boundaries, each a list of point
        /// chains in order; the first point of each chain is a corner. Curves closing no boundary are left out.
        /// </summary>
        static List<List<List<uint>>> Loops(GeomAdapter g, IEnumerable<uint> curves)
        {
            List<List<uint>> free = Chains(g, curves);
            List<List<List<uint>>> loops = new List<List<List<uint>>>();
            while (free.Count > 0)
            {
                List<List<uint>> loop = new List<List<uint>> { free[0] };
                free.RemoveAt(0);
                while (loop.Last().Last() != loop[0][0])
                {
                    uint end = loop.Last().Last();
                    int i = free.FindIndex(c => c[0] == end || c.Last() == end);
                    if (i < 0) break;
                    List<uint> c2 = free[i];
                    free.RemoveAt(i);
                    if (c2[0] != end) c2.Reverse();
                    loop.Add(c2);
                }
                if (loop.Last().Last() == loop[0][0]) loops.Add(loop);
            }
            return loops;
        }

        /// <summary>The node of the list standing at (x, z) within tol, or a new node there (added to the list).</summary>
        internal uint NodeAt(List<uint> nodes, double x, double z, double tol)
        {
            uint same = nodes.FirstOrDefault(k => { T_NODE_CS n = NodeTable.Peek(k); return Math.Abs(n.x - x) <= tol && Math.Abs(n.z - z) <= tol; });
            if (same == 0) nodes.Add(same = MakeNode(x, z));
            return same;
        }

        /// <summary>
        /// Meshes the closed boundaries of the curves and surfaces (or, as beams, the curves) at the size,
        /// or at the longest curve over nDiv, into the named mesh set (a new one when asked and the name is taken).
        /// </summary>
        bool MeshPicked(IEnumerable<uint> curves, IEnumerable<uint> surfaces, bool beams, double size, int nDiv, bool tri, uint attrK, string meshName, bool addNewSet)
        {
            GeomAdapter g = DB.geomAdapter;
            List<List<List<uint>>> loops = new List<List<List<uint>>>();
            if (!beams) foreach (uint s in surfaces ?? new uint[0]) { T_SURF_CS sf = g.SurfTable.Peek(s); if (sf != null) loops.AddRange(Loops(g, sf.aCurvK)); }
            if (!beams) loops.AddRange(Loops(g, curves ?? new uint[0]));
            List<List<uint>> chains = !beams ? loops.SelectMany(l => l).ToList() : Chains(g, curves ?? new uint[0]);
            if (chains.Count == 0) return false;
            if (nDiv > 0) size = chains.Max(c => Length(g, c)) / nDiv;
            if (size <= 0) return false;
            double tol = 1e-9 * Math.Max(1, chains.Max(c => Length(g, c)));
            string name = MeshSetName(meshName, addNewSet);
            bool any = false;
            DB.BeginUpdate();
            try
            {
                List<uint> existing = NodeTable.Keys().ToList();
                if (beams)
                    foreach (List<uint> c in chains)
                    {
                        T_PONT_CS last = g.PontTable.Peek(c.Last());
                        List<uint> ids = Split(g, c, size).Select(p => NodeAt(existing, p[0], p[1], tol)).ToList();
                        ids.Add(NodeAt(existing, last.x, last.z, tol));
                        for (int i = 0; i + 1 < ids.Count; i++) MakeElem(T_ELEM_CS._D_ELEM_TYPE_1D_BEAM, new[] { ids[i], ids[i + 1] }, attrK, MeshKeyOf(name));
                        any = true;
                    }
                else
                    foreach (List<List<uint>> loop in loops)
                    {
                        if (loop.Count == 4)
                        {
                            any |= Grid(loop.Select(c => g.PontTable.Peek(c[0]).x).ToList(), loop.Select(c => g.PontTable.Peek(c[0]).z).ToList(), tri ? 0 : 1, size, 0, attrK, name, false, false);
                            continue;
                        }
                        List<double[]> poly = loop.SelectMany(c => Split(g, c, size)).ToList();
                        double area = 0;
                        for (int i = 0; i < poly.Count; i++) area += poly[i][0] * poly[(i + 1) % poly.Count][1] - poly[(i + 1) % poly.Count][0] * poly[i][1];
                        if (area < 0) poly.Reverse();
                        List<int[]> tris = Ears(poly, 1e-9 * size * size);
                        if (tris.Count == 0) continue;
                        uint[] id = poly.Select(p => NodeAt(existing, p[0], p[1], tol)).ToArray();
                        Attach(MeshKeyOf(name), tris.Select(t => MakeElem(T_ELEM_CS._D_ELEM_TYPE_2D, t.Select(i => id[i]), attrK, 0)).ToList());
                        any = true;
                    }
            }
            finally { DB.EndUpdate(); }
            return any;
        }

        /// <summary>Triangles (index triples, counter-clockwise) cutting a counter-clockwise simple polygon by ear clipping.</summary>
        static List<int[]> Ears(List<double[]> p, double eps)
        {
            Func<int, int, int, double> cross = (a, b, c) => (p[b][0] - p[a][0]) * (p[c][1] - p[a][1]) - (p[b][1] - p[a][1]) * (p[c][0] - p[a][0]);
            List<int> idx = Enumerable.Range(0, p.Count).ToList();
            List<int[]> tris = new List<int[]>();
            while (idx.Count >= 3)
            {
                int m = idx.Count, ear = -1;
                for (int i = 0; i < m && ear < 0; i++)
                {
                    int a = idx[(i + m - 1) % m], b = idx[i], c = idx[(i + 1) % m];
                    if (cross(a, b, c) > eps && !idx.Any(j => j != a && j != b && j != c && cross(a, b, j) >= -eps && cross(b, c, j) >= -eps && cross(c, a, j) >= -eps)) ear = i;
                }
                if (ear < 0) break;
                tris.Add(new[] { idx[(ear + m - 1) % m], idx[ear], idx[(ear + 1) % m] });
                idx.RemoveAt(ear);
            }
            return tris;
        }

        /// <summary>
        /// Surface from closed curves: the surface finder is not rebuilt; one surface bounded by the given
        /// curves is made in the current layer.
        /// </summary>
        public bool AutoMakeSurface2(List<uint> curves, double interval, bool bLayerEach, bool bIntersect)
        {
            if (curves == null || curves.Count == 0) return false;
            T_SURF_CS s = new T_SURF_CS();
            s.lkey = DB.geomAdapter.GetCurLayrKey();
            s.aCurvK = curves.Distinct().ToList();
            return DB.geomAdapter.SurfTable.Add(s) != 0;
        }

        /// <summary>
        /// Grid mesh on the quadrilateral of the corner points (X list, Z list): size is the element
        /// size, or the division count when it is a whole number below 1 (nDiv). Pattern 1 makes quads,
        /// pattern 2 the same (trapezoids allowed), another pattern triangles.
        /// </summary>
        public bool GridMesh(List<uint> keys1, List<uint> keys2, List<double> cx, List<double> cz, int method, int pattern,
            double size, int nDiv, uint gmatK, string meshName, bool generate, bool addNewSet, bool bUseAssigned)
        {
            // Without corner points the picked closed curves (keys1) or surfaces (keys2) are meshed.
            if ((cx == null || cx.Count == 0) && ((keys1 != null && keys1.Count > 0) || (keys2 != null && keys2.Count > 0)))
                return MeshPicked(keys1, keys2, false, size, 0, pattern != 1 && pattern != 2, gmatK, meshName, addNewSet);
            return Grid(cx, cz, pattern, size, nDiv, gmatK, meshName, addNewSet, false);
        }

        public bool GridMeshPreview(List<uint> keys1, List<uint> keys2, List<double> cx, List<double> cz, int method, int pattern,
            double size, int nDiv, uint gmatK, string meshName, bool generate, bool addNewSet, bool bUseAssigned, bool bShowMsg)
        {
            return Grid(cx, cz, pattern, size, nDiv, gmatK, meshName, addNewSet, true);
        }

        bool Grid(List<double> cx, List<double> cz, int pattern, double size, int nDiv, uint gmatK, string meshName, bool addNewSet, bool preview)
        {
            if (cx == null || cz == null || cx.Count < 3 || cz.Count < cx.Count || size <= 0) return false;
            double[][] c = new double[4][];
            if (cx.Count >= 4) for (int i = 0; i < 4; i++) c[i] = new[] { cx[i], cz[i] };
            else { c[0] = new[] { cx[0], cz[0] }; c[1] = new[] { cx[1], cz[1] }; c[2] = new[] { cx[2], cz[2] }; c[3] = c[2]; }
            // counter-clockwise order
            double area = 0;
            for (int i = 0; i < 4; i++) area += c[i][0] * c[(i + 1) % 4][1] - c[(i + 1) % 4][0] * c[i][1];
            if (area < 0) { double[] t = c[1]; c[1] = c[3]; c[3] = t; }
            Func<int, int, double> len = (a, b) => Math.Sqrt(Math.Pow(c[a][0] - c[b][0], 2) + Math.Pow(c[a][1] - c[b][1], 2));
            int nu, nv;
            if (size >= 1 && Math.Abs(size - nDiv) < 1e-12 && Math.Max(len(0, 1), len(1, 2)) < size) { nu = nv = nDiv; }
            else
            {
                nu = Math.Max(1, (int)Math.Ceiling(Math.Max(len(0, 1), len(3, 2)) / size - 1e-9));
                nv = Math.Max(1, (int)Math.Ceiling(Math.Max(len(1, 2), len(0, 3)) / size - 1e-9));
            }
            if ((long)(nu + 1) * (nv + 1) > 1000000) return false;
            Func<int, int, double[]> at = (i, j) =>
            {
                double u = (double)i / nu, v = (double)j / nv;
                return new[] {
                    (1 - u) * (1 - v) * c[0][0] + u * (1 - v) * c[1][0] + u * v * c[2][0] + (1 - u) * v * c[3][0],
                    (1 - u) * (1 - v) * c[0][1] + u * (1 - v) * c[1][1] + u * v * c[2][1] + (1 - u) * v * c[3][1] };
            };
            if (preview)
            {
                MeshPreviewClear();
                for (int j = 0; j <= nv; j++) for (int i = 0; i <= nu; i++) { double[] p = at(i, j); T_NODE_CS n = new T_NODE_CS(); n.x = p[0]; n.z = p[1]; _prevNodes.Add(n); }
                _preview = true;
                return true;
            }
            DB.BeginUpdate();
            try
            {
                uint mk = MeshKeyOf(MeshSetName(meshName, addNewSet));
                uint[,] id = new uint[nu + 1, nv + 1];
                List<uint> existing = NodeTable.Keys().ToList();
                double tol = 1e-9 * Math.Max(1, Math.Max(len(0, 1), len(1, 2)));
                for (int j = 0; j <= nv; j++)
                    for (int i = 0; i <= nu; i++)
                    {
                        double[] p = at(i, j);
                        // nodes already standing there (a neighbouring mesh) are shared
                        uint same = existing.FirstOrDefault(k => { T_NODE_CS n = NodeTable.Peek(k); return Math.Abs(n.x - p[0]) <= tol && Math.Abs(n.z - p[1]) <= tol; });
                        id[i, j] = same != 0 ? same : MakeNode(p[0], p[1]);
                    }
                List<uint> elems = new List<uint>();
                for (int j = 0; j < nv; j++)
                    for (int i = 0; i < nu; i++)
                    {
                        uint a = id[i, j], b = id[i + 1, j], cc = id[i + 1, j + 1], d = id[i, j + 1];
                        if (pattern == 1 || pattern == 2) elems.Add(MakeElem(T_ELEM_CS._D_ELEM_TYPE_2D, new[] { a, b, cc, d }, gmatK, 0));
                        else { elems.Add(MakeElem(T_ELEM_CS._D_ELEM_TYPE_2D, new[] { a, b, cc }, gmatK, 0)); elems.Add(MakeElem(T_ELEM_CS._D_ELEM_TYPE_2D, new[] { a, cc, d }, gmatK, 0)); }
                    }
                Attach(mk, elems);
            }
            finally { DB.EndUpdate(); }
            return true;
        }

        /// <summary>
        /// Protrudes element sides (elements + side numbers) into quadrilaterals along the guide line: the
        /// sides move by the vector from the line's first to its last point, in layers of the element size
        /// (or the division count). The end scale (dScale) is the engine's and is not applied.
        /// </summary>
        public bool ProtrudeMesh_Sweep(List<uint> objs, List<int> sides, uint lineK, T_MESH_OPT opt, int nMeshTarget, double dScale)
        {
            return Protrude(objs, sides, lineK, opt, false);
        }

        public bool ProtrudeMesh_SweepPreview(List<uint> objs, List<int> sides, uint lineK, T_MESH_OPT opt, int nMeshTarget, double dScale, bool bShowMsg)
        {
            return Protrude(objs, sides, lineK, opt, true);
        }

        bool Protrude(List<uint> objs, List<int> sides, uint lineK, T_MESH_OPT opt, bool preview)
        {
            if (objs == null || objs.Count == 0 || opt == null) return false;
            List<uint[]> segs = new List<uint[]>();
            for (int i = 0; i < objs.Count; i++)
            {
                T_ELEM_CS e = ElemTable.Peek(objs[i]);
                int side = sides != null && i < sides.Count ? sides[i] : -1;
                if (e != null && side >= 0) { uint[] s = Side(e, side); if (s != null) segs.Add(s); }
            }
            if (segs.Count == 0) return false;
            if (preview) { _preview = true; return true; }
            GeomAdapter g = DB.geomAdapter;
            T_CURV_CS guide = g.CurvTable.Peek(lineK);
            T_PONT_CS g0 = guide == null || guide.aPontK.Count < 2 ? null : g.PontTable.Peek(guide.aPontK.First());
            T_PONT_CS g1 = g0 == null ? null : g.PontTable.Peek(guide.aPontK.Last());
            if (g1 == null || Dist(g0, g1) == 0) return false;
            double dx = g1.x - g0.x, dz = g1.z - g0.z;
            int nDiv = opt.nSizeOpt == 1 ? Math.Max(1, opt.nDivision)
                : Math.Max(1, (int)Math.Ceiling(Dist(g0, g1) / (opt.dElementSize > 0 ? opt.dElementSize : Dist(g0, g1)) - 1e-9));
            DB.BeginUpdate();
            try
            {
                uint mk = MeshKeyOf(MeshSetName(opt.strMeshSetName, opt.bNewName));
                Dictionary<uint, uint[]> col = new Dictionary<uint, uint[]>();
                foreach (uint n in segs.SelectMany(s => s).Distinct())
                {
                    T_NODE_CS nd = NodeTable.Peek(n);
                    uint[] c = new uint[nDiv + 1];
                    c[0] = n;
                    for (int k = 1; k <= nDiv; k++) c[k] = MakeNode(nd.x + dx * k / nDiv, nd.z + dz * k / nDiv);
                    col[n] = c;
                }
                List<uint> elems = new List<uint>();
                foreach (uint[] s in segs)
                {
                    T_NODE_CS a = NodeTable.Peek(s[0]), b = NodeTable.Peek(s[1]);
                    double cr = (b.x - a.x) * dz - (b.z - a.z) * dx;   // below 0: the line leads to the right of the side (counter-clockwise as given)
                    if (cr == 0) continue;
                    uint[] p = cr < 0 ? new[] { s[1], s[0] } : s;
                    for (int k = 0; k < nDiv; k++)
                        elems.Add(MakeElem(T_ELEM_CS._D_ELEM_TYPE_2D, new[] { col[p[0]][k], col[p[1]][k], col[p[1]][k + 1], col[p[0]][k + 1] }, opt.PropertyKey, 0));
                }
                Attach(mk, elems);
            }
            finally { DB.EndUpdate(); }
            return true;
        }
    }
}
