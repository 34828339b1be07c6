/*
 * Keeps the boundary model in memory: boundary sets found by name, the items those sets hold
 * (grouped by a four-letter kind in the one SetItemStore Items), and separate named tables for
 * functions, earthquakes and similar records. Most Add… calls turn the set name into a key through
 * BsetKeyOf, which creates the set on first use, and then pass the targets and the record to the
 * store. Edits that touch several records run between DB.BeginUpdate and DB.EndUpdate, with
 * EndUpdate in a finally so the update also ends when a step throws. Automatic supports and repeat
 * boundaries take their nodes from the bounding box of the mesh sets' nodes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using gdbAdapter;

namespace GTS2D_adp
{
    /// <summary>
    /// Boundary sets and what they hold (supports, drains, heads, fluxes, repeat and infinite
    /// boundaries, tension cracks, attribute changes per stage, ...) and the boundary functions.
    /// Each boundary item belongs to one set; the Add… calls name the set, creating it if needed.
    /// </summary>
    public partial class BndrAdapter
    {
        /// <summary>
        /// Set names are unique: BsetKeyOf, AddBset and ModifyBset look sets up by name through
        /// FindKey and either reuse or refuse a name that is already taken.
        /// </summary>
        internal readonly KeyedTable<T_BSET_CS> BsetTable = new KeyedTable<T_BSET_CS>(D_CMD.BSET_ADD, D_CMD.BSET_MFD, D_CMD.BSET_MFS, D_CMD.BSET_DEL);
        /// <summary>
        /// One KeyedTable&lt;SetItem&gt; per kind, built by this factory with the command code that
        /// s_cmd gives the kind; when the factory runs for a tag that is missing from s_cmd, the
        /// dictionary indexer throws KeyNotFoundException.
        /// </summary>
        internal readonly SetItemStore Items = new SetItemStore(kind => new KeyedTable<SetItem>(s_cmd[kind]));
        readonly KeyedTable<T_FUNT_CS> _funt = new KeyedTable<T_FUNT_CS>(D_CMD.FUNT_ADD, D_CMD.FUNT_MFD, D_CMD.FUNT_MFS, D_CMD.FUNT_DEL);
        readonly KeyedTable<T_EARTHQ_CS> _earthq = new KeyedTable<T_EARTHQ_CS>(D_CMD.EARTHQ_ADD, D_CMD.EARTHQ_MFD, D_CMD.EARTHQ_MFS, D_CMD.EARTHQ_DEL);
        readonly KeyedTable<T_SEFC_CS> _sefc = new KeyedTable<T_SEFC_CS>(D_CMD.SEFC_ADD, 0, D_CMD.SEFC_MFS, D_CMD.SEFC_DEL);
        readonly KeyedTable<T_SRFC_CS> _srfc = new KeyedTable<T_SRFC_CS>(D_CMD.SRFC_ADD, D_CMD.SRFC_MFD, D_CMD.SRFC_MFS, D_CMD.SRFC_DEL);
        /// <summary>
        /// Calculation positions and water levels, which AddStlp, ModifyStlp, AddWlfc and
        /// ModifyWlfc in the edits part of this partial class check before storing.
        /// </summary>
        internal readonly KeyedTable<T_STLP_CS> StlpTable = new KeyedTable<T_STLP_CS>();
        internal readonly KeyedTable<T_WLFC_CS> WlfcTable = new KeyedTable<T_WLFC_CS>();

        /// <summary>
        /// Kind tag to command code, one entry for each of the 25 kinds; CHDP is the only tag whose
        /// code (DPRO_CMD) carries a different name.
        /// </summary>
        static readonly Dictionary<string, int> s_cmd = new Dictionary<string, int> {
            { "BEUN", D_CMD.BEUN_CMD }, { "CHMT", D_CMD.CHMT_CMD }, { "CHDP", D_CMD.DPRO_CMD }, { "CHST", D_CMD.CHST_CMD }, { "CPBL", D_CMD.CPBL_CMD },
            { "DRAN", D_CMD.DRAN_CMD }, { "DRNL", D_CMD.DRNL_CMD }, { "FSAU", D_CMD.FSAU_CMD }, { "FSCR", D_CMD.FSCR_CMD }, { "FSPL", D_CMD.FSPL_CMD },
            { "IFBN", D_CMD.IFBN_CMD }, { "LCCS", D_CMD.LCCS_CMD }, { "NCNE", D_CMD.NCNE_CMD }, { "NCON", D_CMD.NCON_CMD }, { "NDFL", D_CMD.NDFL_CMD },
            { "NDHD", D_CMD.NDHD_CMD }, { "REBN", D_CMD.REBN_CMD }, { "RPBD", D_CMD.RPBD_CMD }, { "SBND", D_CMD.SBND_CMD }, { "SFFL", D_CMD.SFFL_CMD },
            { "SPPT", D_CMD.SPPT_CMD }, { "TRSM", D_CMD.TRSM_CMD }, { "TSCR", D_CMD.TSCR_CMD }, { "VBUD", D_CMD.VBUD_CMD }, { "WBND", D_CMD.WBND_CMD } };

        /// <summary>
        /// Each item call goes through this lookup, so every kind used with T must have an entry in
        /// s_cmd.
        /// </summary>
        KeyedTable<SetItem> T(string kind) { return Items.Kind(kind); }

        // kinds put on nodes and kinds put on elements: they follow renumbering, merging and deletion
        static readonly string[] s_nodeKinds = { "SPPT", "NDHD", "DRAN", "RPBD", "NCON", "NDFL" };
        /// <summary>
        /// Kinds that appear in neither list, such as REBN, LCCS or SBND, are left as they are by
        /// RemapTargets and DeleteTargets.
        /// </summary>
        static readonly string[] s_elemKinds = { "CHMT", "NCNE", "SFFL", "IFBN", "BEUN" };

        /// <summary>
        /// The flag chooses the node kinds or the element kinds; map sends old target keys to new
        /// ones. DelNode calls DeleteTargets(true, nodes) inside its own update.
        /// </summary>
        internal void RemapTargets(bool nodes, IDictionary<uint, uint> map) { Items.Remap(nodes ? s_nodeKinds : s_elemKinds, map); }
        internal void DeleteTargets(bool nodes, ICollection<uint> keys) { Items.DeleteTargets(nodes ? s_nodeKinds : s_elemKinds, keys); }

        /// <summary>
        /// Shared path for items put on targets. sides, when given, travels with targets index by
        /// index, and Items.Add returns the key of each stored item. extra, such as the pole of
        /// AddIfbn, is attached afterwards to each new item by Get and Modify. The result is true
        /// only when at least one item was stored.
        /// </summary>
        bool Add(string kind, string bset, IList<uint> targets, IList<int> sides, object data, object extra = null)
        {
            uint bk = BsetKeyOf(bset);
            if (bk == 0 || data == null) return false;
            List<uint> keys = Items.Add(kind, bk, targets, sides, data);
            if (extra != null)
                foreach (uint k in keys) { SetItem it = T(kind).Get(k); it.Extra = extra; T(kind).Modify(k, it); }
            return keys.Count > 0;
        }

        // ---- boundary sets --------------------------------------------------------------------------
        /// <summary>Key of the set of this name, creating it when asked (0 for an empty name).</summary>
        internal uint BsetKeyOf(string name, bool create = true)
        {
            // An empty name never names a set, so each caller that gets 0 here reports failure.
            if (string.IsNullOrEmpty(name)) return 0;
            uint k = BsetTable.FindKey(name);
            // With create false, a missing name gives 0 and leaves the table unchanged.
            if (k != 0 || !create) return k;
            // A set created here holds its name only. Example: on an empty table
            // BsetKeyOf("Boundary Set-1") adds the set and returns the key that BsetTable.Add
            // gives it.
            T_BSET_CS b = new T_BSET_CS();
            b.strName = name;
            return BsetTable.Add(b);
        }

        public bool AddBset(string name, string desc, int type, ref uint key)
        {
            // Unlike BsetKeyOf, a name that already exists is refused here rather than reused.
            if (string.IsNullOrEmpty(name) || BsetTable.FindKey(name) != 0) return false;
            T_BSET_CS b = new T_BSET_CS();
            b.strName = name; b.strDesc = desc ?? string.Empty;
            // A caller's key is kept when it is nonzero and still free; otherwise a fresh key from
            // NewKey replaces it and goes back to the caller through ref.
            if (key == 0 || BsetTable.Exists(key)) key = BsetTable.NewKey();
            return BsetTable.Add(key, b);
        }

        public bool AddBset(List<string> names, List<uint> keys)
        {
            if (names == null || keys == null || names.Count != keys.Count) return false;
            bool ok = true;
            DB.BeginUpdate();
            try
            {
                // Names and keys pair by index. Every pair is tried even after one fails, and the
                // result is false if any pair failed.
                for (int i = 0; i < names.Count; i++)
                {
                    uint k = keys[i];
                    ok &= AddBset(names[i], string.Empty, 0, ref k);
                }
            }
            finally { DB.EndUpdate(); }
            return ok;
        }

        public bool ModifyBset(uint key, T_BSET_CS b)
        {
            if (b == null || string.IsNullOrEmpty(b.strName)) return false;
            // Renaming is refused only when another set holds the name, so a record that keeps its
            // own name passes (o == key).
            uint o = BsetTable.FindKey(b.strName);
            if (o != 0 && o != key) return false;
            return BsetTable.Modify(key, b);
        }

        public bool ModifyBset(List<uint> keys, List<T_BSET_CS> list)
        {
            if (keys == null || list == null || keys.Count != list.Count) return false;
            bool ok = true;
            DB.BeginUpdate();
            try { for (int i = 0; i < keys.Count; i++) ok &= ModifyBset(keys[i], list[i]); }
            finally { DB.EndUpdate(); }
            return ok;
        }

        /// <summary>Deletes the sets and everything they hold.</summary>
        public bool DelBset(uint[] keys)
        {
            if (keys == null) return false;
            bool ok = true;
            DB.BeginUpdate();
            // The set's items are removed before the set record. ok follows only the
            // BsetTable.Delete results.
            try { foreach (uint k in keys) { Items.DeleteSet(k); ok &= BsetTable.Delete(k); } }
            finally { DB.EndUpdate(); }
            return ok;
        }

        public bool GetBset(uint key, T_BSET_CS b) { return BsetTable.Get(key, b); }
        public int GetBsetKeyList(out uint[] keys) { return BsetTable.GetKeyList(out keys); }
        public uint GetLargeBsetKey() { return BsetTable.LargeKey(); }

        public string GetNewBndrSet()
        {
            // Counting starts at Count + 1 and goes up to the first free name. Example: with sets
            // "Boundary Set-1" and "Boundary Set-3", i starts at 3, which is taken, so the result
            // is "Boundary Set-4". The loop ends because only finitely many names are taken.
            for (int i = BsetTable.Count + 1; ; i++) { string n = "Boundary Set-" + i; if (BsetTable.FindKey(n) == 0) return n; }
        }

        // ---- items put on nodes / elements ----------------------------------------------------------------
        public bool AddSppt(List<uint> keys, T_SPPT_CS d, string bset) { return Add("SPPT", bset, keys, null, d); }
        /// <summary>
        /// The AddPreview… calls only check their inputs; nothing is stored.
        /// </summary>
        public bool AddPreviewSppt(T_SPPT_CS d, List<uint> keys) { return d != null && keys != null && keys.Count > 0; }
        public bool AddDran(List<uint> keys, T_DRAN_CS d, string bset)
        {
            // picked element edges (object type 0) are stored as element and side, as the other edge items are
            List<EdgeSide> e = d != null && d.nObjectType == 0 && keys != null ? keys.ConvertAll(EdgeSide.FromEdgeKey) : null;
            // For object type 0 the keys are element edge keys, split by EdgeSide.FromEdgeKey into
            // an element key and a side that run in parallel lists. Other object types are stored
            // as plain targets without sides.
            return e == null ? Add("DRAN", bset, keys, null, d) : Add("DRAN", bset, e.ConvertAll(x => x.ElemKey), e.ConvertAll(x => x.Side), d);
        }
        public bool AddNdhd(List<uint> keys, T_NDHD_CS d, string bset) { return Add("NDHD", bset, keys, null, d); }
        public bool AddPreviewNdhd(T_NDHD_CS d, List<uint> keys) { return d != null && keys != null && keys.Count > 0; }
        public bool AddBeun(List<uint> keys, T_BEUN_CS d, string bset) { return Add("BEUN", bset, keys, null, d); }
        public bool AddPreviewBeun(T_BEUN_CS d, List<uint> keys) { return d != null && keys != null && keys.Count > 0; }
        public bool AddNcne(List<uint> elems, T_NCNE_CS d, string bset) { return Add("NCNE", bset, elems, null, d); }
        public bool AddRebn(List<uint> keys, T_REBN_CS d, string bset) { return Add("REBN", bset, keys, null, d); }
        public bool AddPreviewRebn(T_REBN_CS d, List<uint> keys) { return d != null && keys != null && keys.Count > 0; }

        // review boundaries one by one (the review boundary table): the item's target is the node, point or curve
        public int GetRebnKeyList(out uint[] keys) { return T("REBN").GetKeyList(out keys); }

        public bool GetRebn(uint key, T_REBN_CS d, ref uint objK)
        {
            // The set and target come from the item, not from the stored record, so d.BsetK shows
            // the set the item is in now.
            SetItem it = T("REBN").Peek(key);
            if (it == null || !Items.GetData("REBN", key, d)) return false;
            d.BsetK = it.SetK;
            objK = it.TargetK;
            return true;
        }

        /// <summary>Puts the review boundary on objK with the record's data, in the set d.BsetK (which must exist).</summary>
        public bool ModifyRebn(uint key, uint objK, T_REBN_CS d)
        {
            SetItem it = T("REBN").Get(key);
            // Unlike the Add… calls, the set is given by key and must already exist; it is not
            // created from a name.
            if (it == null || d == null || !BsetTable.Exists(d.BsetK)) return false;
            // Set, target and record are all replaced; the record is stored as RecordCopy.Clone(d)
            // rather than d itself.
            it.SetK = d.BsetK; it.TargetK = objK; it.Data = RecordCopy.Clone(d);
            return T("REBN").Modify(key, it);
        }

        public bool DelRebn(uint key) { return T("REBN").Delete(key); }
        public bool AddVbud(List<uint> keys, T_VBUD_OPT_CS d, string bset) { return Add("VBUD", bset, keys, null, d); }
        public bool AddPreviewVbud(T_VBUD_OPT_CS d, List<uint> keys) { return d != null && keys != null && keys.Count > 0; }
        public bool AddSffl(List<uint> elems, List<int> sides, T_SFFL_CS d, string bset) { return Add("SFFL", bset, elems, sides, d); }
        public bool AddPreviewSffl(List<uint> elems, List<int> sides, T_SFFL_CS d, string bset) { return d != null && elems != null && elems.Count > 0; }

        public bool AddIfbn(T_POLE_CS pole, List<uint> elems, List<int> sides, T_IFBN_CS d, string bset) { return Add("IFBN", bset, elems, sides, d, pole); }
        public bool AddPreviewIfbn(T_IFBN_CS d, List<uint> elems, List<int> sides) { return d != null && elems != null && elems.Count > 0; }

        /// <summary>Non-consolidating elements: every element of the mesh sets.</summary>
        public bool AddNcneByMesh(List<uint> meshKeys, T_NCNE_CS d, string bset)
        {
            List<uint> elems;
            // Mesh sets with no elements give false, and no set is created.
            return DB.meshAdapter.GetElemKeyListByMeshK(meshKeys, out elems) && elems.Count > 0 && AddNcne(elems, d, bset);
        }

        /// <summary>Fixes the nodes in both directions (used by the elastic-link surface springs).</summary>
        internal bool FixNodes(List<uint> nodes, string bset)
        {
            T_SPPT_CS s = new T_SPPT_CS();
            s.bDX = s.bDZ = true;
            return AddSppt(nodes, s, bset);
        }

        /// <summary>Outer boundary nodes of a group of mesh sets: left/right sides and bottom.</summary>
        void BoundaryNodes(List<uint> meshKeys, out List<uint> left, out List<uint> right, out List<uint> bottom)
        {
            // The three lists are empty, never null, when the lookup fails or no node is found.
            left = new List<uint>(); right = new List<uint>(); bottom = new List<uint>();
            List<uint> elems;
            MeshAdapter m = DB.meshAdapter;
            if (!m.GetElemKeyListByMeshK(meshKeys, out elems)) return;
            List<uint> nodes = m.NodesOf(elems).ToList();
            if (nodes.Count == 0) return;
            List<T_NODE_CS> nd = nodes.Select(m.NodeTable.Peek).ToList();
            double minX = nd.Min(n => n.x), maxX = nd.Max(n => n.x), minZ = nd.Min(n => n.z);
            // The tolerance scales with the model: 1e-6 times the larger of 1 and the longer span
            // of the box. Example: x from 0 to 50 and z from -20 to 0 give tol = 5e-5.
            double tol = 1e-6 * Math.Max(1, Math.Max(maxX - minX, nd.Max(n => n.z) - minZ));
            for (int i = 0; i < nodes.Count; i++)
            {
                // One node can land in more than one list: in that example the corner (0, -20) is
                // both left and bottom. Only nodes at the extreme X or the lowest Z are taken, and
                // top nodes never are.
                if (Math.Abs(nd[i].x - minX) <= tol) left.Add(nodes[i]);
                if (Math.Abs(nd[i].x - maxX) <= tol) right.Add(nodes[i]);
                if (Math.Abs(nd[i].z - minZ) <= tol) bottom.Add(nodes[i]);
            }
        }

        /// <summary>Supports on the outer boundary of the mesh sets: sides fixed in X, the base in X and Z.</summary>
        public bool AddSpptAuto(List<uint> meshKeys, string bset, bool bConsider)
        {
            uint[] all;
            // bConsider replaces the given mesh sets with every mesh set; a null key list counts
            // as none.
            if (bConsider) { DB.meshAdapter.GetMeshKeyList(out all); meshKeys = (all ?? new uint[0]).ToList(); }
            List<uint> l, r, b;
            BoundaryNodes(meshKeys, out l, out r, out b);
            // The set is created here, before any support is added.
            if (l.Count + r.Count + b.Count == 0 || BsetKeyOf(bset) == 0) return false;
            DB.BeginUpdate();
            try
            {
                T_SPPT_CS side = new T_SPPT_CS(); side.bDX = true;
                T_SPPT_CS bas = new T_SPPT_CS(); bas.bDX = bas.bDZ = true;
                // Bottom nodes are removed from the sides, so a corner node gets the base support
                // (X and Z) alone; Except also drops duplicates.
                AddSppt(l.Concat(r).Except(b).ToList(), side, bset);
                AddSppt(b, bas, bset);
            }
            finally { DB.EndUpdate(); }
            return true;
        }

        /// <summary>Repeat (periodic) boundary: each left-side node is paired with the right-side node at the same Z.</summary>
        public bool AddRpbdAuto(List<uint> meshKeys, string bset, bool bFreeGround, double dWidth)
        {
            List<uint> l, r, b;
            BoundaryNodes(meshKeys, out l, out r, out b);
            if (l.Count == 0 || r.Count == 0) return false;
            uint bk = BsetKeyOf(bset);
            if (bk == 0) return false;
            MeshAdapter m = DB.meshAdapter;
            DB.BeginUpdate();
            try
            {
                foreach (uint n in l)
                {
                    double z = m.NodeTable.Peek(n).z;
                    // The right node nearest in Z; OrderBy is stable, so a tie keeps the first one
                    // in r. Example: for a left node at z = -5 and right nodes at -4.9 and -5.2,
                    // the pair is -4.9 (difference 0.1). Several left nodes can pair with the same
                    // right node.
                    uint pair = r.OrderBy(k => Math.Abs(m.NodeTable.Peek(k).z - z)).First();
                    // The left node is the item's target and its right partner is kept in AttrK.
                    // Items are added straight to the kind table rather than through Items.Add.
                    T("RPBD").Add(new SetItem { SetK = bk, TargetK = n, AttrK = pair, Data = new RpbdData { bFreeGround = bFreeGround, dWidth = dWidth } });
                }
            }
            finally { DB.EndUpdate(); }
            return true;
        }

        public void GetFGValueByBsetRpbd(uint bsetK, ref bool bUse, ref double dValue)
        {
            // The first item of the set stands for all of them; with none, bUse and dValue keep
            // the caller's values.
            uint k = Items.KeysBySet("RPBD", bsetK).FirstOrDefault();
            if (k == 0) return;
            RpbdData d = (RpbdData)T("RPBD").Peek(k).Data;
            bUse = d.bFreeGround; dValue = d.dWidth;
        }

        public bool ModifyRpbd(uint bsetK, bool bFreeGround, double dWidth)
        {
            uint[] keys = Items.KeysBySet("RPBD", bsetK);
            if (keys.Length == 0) return false;
            // Every item of the set gets the same free-ground values; the node pairs stay as they
            // are.
            foreach (uint k in keys) Items.SetData("RPBD", k, new RpbdData { bFreeGround = bFreeGround, dWidth = dWidth });
            return true;
        }

        // ---- items standing alone (the record holds its set key) -----------------------------------------
        bool AddOwn(string kind, string bset, object d, Action<uint> setBset)
        {
            // Standalone items have no target. setBset writes the set key into the record before
            // it is stored, so record and item name the same set.
            uint bk = BsetKeyOf(bset);
            if (bk == 0 || d == null) return false;
            setBset(bk);
            return T(kind).Add(new SetItem { SetK = bk, Data = d }) != 0;
        }

        /// <summary>
        /// Replaces the record only; the item's set stays the same (MoveTo changes it).
        /// </summary>
        bool Modify(string kind, uint key, object d) { return Items.SetData(kind, key, d); }

        bool MoveTo(string kind, uint key, string bset)
        {
            // A set name not yet in use is created here, even when the item does not exist.
            uint bk = BsetKeyOf(bset);
            SetItem it = T(kind).Get(key);
            if (it == null || bk == 0) return false;
            it.SetK = bk;
            return T(kind).Modify(key, it);
        }

        public bool AddLccs(T_LCCS_CS d, string bset) { return AddOwn("LCCS", bset, d, k => d.BsetK = k); }
        public bool AddPreviewLccs(T_LCCS_CS d) { return d != null; }
        public bool GetLccs(uint key, T_LCCS_CS d) { return Items.GetData("LCCS", key, d); }
        public bool ModifyLccs(uint key, T_LCCS_CS d) { return Modify("LCCS", key, d); }
        public void GetKeyByBsetLccs(uint bsetK, List<uint> keys) { Fill(keys, Items.KeysBySet("LCCS", bsetK)); }

        public bool AddSbnd(T_SBND_CS d, string bset) { return AddOwn("SBND", bset, d, k => d.BsetK = k); }
        public bool GetSbnd(uint key, T_SBND_CS d) { return Items.GetData("SBND", key, d); }
        public bool ModifySbnd(string bset, uint key, T_SBND_CS d)
        {
            if (d == null) return false;
            // The set key goes into the record first. Modify then replaces the record and MoveTo
            // moves the item, so SetK and the record's BsetK agree. When Modify fails, && skips
            // the move.
            uint bk = BsetKeyOf(bset);
            if (bk == 0) return false;
            d.BsetK = bk;
            return Modify("SBND", key, d) && MoveTo("SBND", key, bset);
        }
        public void GetKeyByBsetSbnd(uint bsetK, List<uint> keys) { Fill(keys, Items.KeysBySet("SBND", bsetK)); }

        public bool AddTscr(T_TSCR_CS d, string bset) { return AddOwn("TSCR", bset, d, k => d.BsetK = k); }
        public bool GetTscr(uint key, T_TSCR_CS d) { return Items.GetData("TSCR", key, d); }
        public bool ModifyTscr(uint key, T_TSCR_CS d) { return Modify("TSCR", key, d); }
        public void GetKeyByBsetTscr(uint bsetK, List<uint> keys) { Fill(keys, Items.KeysBySet("TSCR", bsetK)); }

        public bool AddWbnd(T_WBND_CS d, string bset) { return AddOwn("WBND", bset, d, k => { }); }

        /// <summary>
        /// A null list is ignored; otherwise its old contents are cleared before the keys are
        /// added.
        /// </summary>
        static void Fill(List<uint> dst, IEnumerable<uint> src) { if (dst == null) return; dst.Clear(); dst.AddRange(src); }

        /// <summary>The preloads exist (preload records of the attribute tables).</summary>
        public bool CheckPrevs(List<uint> prevKeys)
        {
            // A null list counts as valid. Each key must resolve through GetPrev; p is only
            // scratch space for the lookups.
            if (prevKeys == null) return true;
            T_PREV_CS p = new T_PREV_CS();
            return prevKeys.All(k => DB.attrAdapter.GetPrev(k, p));
        }

        /// <summary>The slope boundary exists and its preloads are valid.</summary>
        public bool CheckPrevInSbnd(uint sbndK, List<uint> prevKeys)
        {
            return T("SBND").Exists(sbndK) && CheckPrevs(prevKeys);
        }

        /// <summary>Number of elements held by beam-end unions of the set.</summary>
        public int GetBeunElemSizeFromBset(uint bsetK) { return Items.CountTargets("BEUN", bsetK); }

        public void SbdlWarning()
        {
            // A modal warning box titled with the product name; the call returns when the user
            // closes it.
            MessageBox.Show(TM._LS("Define the slope boundary lines first.", "IDS_ADP_WARN_NO_SBDL"), DBAdapter.GetProductName(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public void NotOnSlyrWarning()
        {
            MessageBox.Show(TM._LS("The point is not on the slope layer line.", "IDS_ADP_WARN_NOT_ON_SLYR"), DBAdapter.GetProductName(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        // ---- counts per set (items, distinct nodes/elements) ---------------------------------------------
        bool Num(string kind, uint bsetK, ref int items) { items = Items.Count(kind, bsetK); return items > 0; }
        /// <summary>
        /// targets is filled first and keeps its count even when the set has no item of the kind
        /// and the result is false.
        /// </summary>
        bool Num(string kind, uint bsetK, ref int items, ref int targets) { targets = Items.CountTargets(kind, bsetK); return Num(kind, bsetK, ref items); }

        public bool GetNumByBsetBeun(uint k, ref int n) { return Num("BEUN", k, ref n); }
        public bool GetNumByBsetChst(uint k, ref int n) { return Num("CHST", k, ref n); }
        public bool GetNumByBsetCpbl(uint k, ref int n) { return Num("CPBL", k, ref n); }
        public bool GetNumByBsetDran(uint k, ref int n, ref int t) { return Num("DRAN", k, ref n, ref t); }
        public bool GetNumByBsetDrnl(uint k, ref int n) { return Num("DRNL", k, ref n); }
        public bool GetNumByBsetFsau(uint k, ref int n) { return Num("FSAU", k, ref n); }
        public bool GetNumByBsetFscr(uint k, ref int n) { return Num("FSCR", k, ref n); }
        public bool GetNumByBsetFspl(uint k, ref int n) { return Num("FSPL", k, ref n); }
        public bool GetNumByBsetIfbn(uint k, ref int n, ref int t) { return Num("IFBN", k, ref n, ref t); }
        public bool GetNumByBsetLccs(uint k, ref int n) { return Num("LCCS", k, ref n); }
        public bool GetNumByBsetNcne(uint k, ref int n, ref int t) { return Num("NCNE", k, ref n, ref t); }
        public bool GetNumByBsetNcon(uint k, ref int n, ref int t) { return Num("NCON", k, ref n, ref t); }
        public bool GetNumByBsetNdfl(uint k, ref int n, ref int t) { return Num("NDFL", k, ref n, ref t); }
        public bool GetNumByBsetNdhd(uint k, ref int n, ref int t) { return Num("NDHD", k, ref n, ref t); }
        public bool GetNumByBsetRebn(uint k, ref int n, ref int t) { return Num("REBN", k, ref n, ref t); }
        public bool GetNumByBsetRpbd(uint k, ref int n) { return Num("RPBD", k, ref n); }
        public bool GetNumByBsetSbnd(uint k, ref int n) { return Num("SBND", k, ref n); }
        public bool GetNumByBsetSffl(uint k, ref int n, ref int t) { return Num("SFFL", k, ref n, ref t); }
        public bool GetNumByBsetSppt(uint k, ref int n, ref int t) { return Num("SPPT", k, ref n, ref t); }
        public bool GetNumByBsetTrsm(uint k, ref int n) { return Num("TRSM", k, ref n); }
        public bool GetNumByBsetTscr(uint k, ref int n) { return Num("TSCR", k, ref n); }
        public bool GetNumByBsetVbud(uint k, ref int n) { return Num("VBUD", k, ref n); }
        public bool GetNumByBsetWbnd(uint k, ref int n) { return Num("WBND", k, ref n); }

        // ---- attribute changes (ground material / structural property per element, drain property per surface) ----
        /// <summary>
        /// The set changes the attribute of the elements to attrK: attrType 0 = ground material,
        /// 1 = structural property. An element has one change per set; a new one replaces it.
        /// </summary>
        public bool ReplaceChmt(int attrType, List<uint> elems, string bset, uint attrK, bool bQuiet)
        {
            // The set is created from the name before the element list is checked.
            uint bk = BsetKeyOf(bset);
            if (bk == 0 || elems == null || elems.Count == 0) return false;
            KeyedTable<SetItem> t = T("CHMT");
            DB.BeginUpdate();
            try
            {
                foreach (uint e in elems.Distinct())
                {
                    // Any earlier change of this element in this set is deleted first, so each
                    // element has at most one change per set. Example: element 12 moved to ground
                    // material 3 and then to 5 keeps only the item with AttrK 5.
                    foreach (uint old in t.KeysWhere(r => r.SetK == bk && r.TargetK == e)) t.Delete(old);
                    T_CHMT_CS c = new T_CHMT_CS(); c.ElemK = e;
                    // The record holds only the element; the attribute type and key live on the
                    // SetItem, where UsedAttr reads them.
                    t.Add(new SetItem { SetK = bk, TargetK = e, Data = c, AttrType = attrType, AttrK = attrK });
                }
            }
            finally { DB.EndUpdate(); }
            return true;
        }

        public bool ReplaceChmtByMesh(int attrType, List<uint> meshKeys, string bset, uint attrK, bool bQuiet)
        {
            List<uint> elems;
            // Mesh sets become their elements first; a failed lookup gives false and creates no
            // set.
            return DB.meshAdapter.GetElemKeyListByMeshK(meshKeys, out elems) && ReplaceChmt(attrType, elems, bset, attrK, bQuiet);
        }

        public bool GetChmt(uint key, T_CHMT_CS d) { return Items.GetData("CHMT", key, d); }
        public void GetChmtKeyList(uint bsetK, out uint[] keys) { keys = Items.KeysBySet("CHMT", bsetK); }

        public bool ReplaceChdp(List<uint> surfaces, string bset, uint dproK, bool bQuiet)
        {
            uint bk = BsetKeyOf(bset);
            if (bk == 0 || surfaces == null || surfaces.Count == 0) return false;
            KeyedTable<SetItem> t = T("CHDP");
            DB.BeginUpdate();
            try
            {
                foreach (uint s in surfaces.Distinct())
                {
                    // As in ReplaceChmt, one change per surface per set; the drain property key
                    // goes both into the record (TgtAttrK) and onto the item (AttrK).
                    foreach (uint old in t.KeysWhere(r => r.SetK == bk && r.TargetK == s)) t.Delete(old);
                    T_CHDP_CS c = new T_CHDP_CS(); c.SurfK = s; c.TgtAttrK = dproK;
                    t.Add(new SetItem { SetK = bk, TargetK = s, Data = c, AttrK = dproK });
                }
            }
            finally { DB.EndUpdate(); }
            return true;
        }

        public bool GetChdp(uint key, T_CHDP_CS d) { return Items.GetData("CHDP", key, d); }
        public void GetChdpKeyList(uint bsetK, out uint[] keys) { keys = Items.KeysBySet("CHDP", bsetK); }

        uint[] UsedAttr(string kind, uint bsetK, int attrType)
        {
            // attrType filters only CHMT items. Zero keys are dropped and the rest are
            // deduplicated and sorted. Example: CHMT items (type 0, key 5), (0, 3), (1, 7), (0, 5)
            // give [3, 5] for attrType 0.
            return Items.KeysBySet(kind, bsetK).Select(k => T(kind).Peek(k)).Where(i => kind != "CHMT" || i.AttrType == attrType)
                .Select(i => i.AttrK).Where(a => a != 0).Distinct().OrderBy(a => a).ToArray();
        }

        /// <summary>Ground materials the set's attribute changes use, with their names.</summary>
        public int GetUsedGmatListInChmt4WT(uint bsetK, out uint[] keys, out string[] names)
        {
            keys = UsedAttr("CHMT", bsetK, 0);
            T_GMAT_BASE_CS g = new T_GMAT_BASE_CS();
            // names runs parallel to keys; a material that cannot be read gets an empty name. g is
            // reused, and each name is read right after its lookup.
            names = keys.Select(k => DB.attrAdapter.GetGmatBase(k, g) ? g.strName : string.Empty).ToArray();
            return keys.Length;
        }

        public int GetUsedSproListInChmt4WT(uint bsetK, out uint[] keys, out string[] names)
        {
            keys = UsedAttr("CHMT", bsetK, 1);
            T_SPRO_D_CS s = new T_SPRO_D_CS();
            names = keys.Select(k => DB.attrAdapter.GetSpro(k, s) ? s.strName : string.Empty).ToArray();
            return keys.Length;
        }

        public int GetUsedDproListInChdp4WT(uint bsetK, out uint[] keys, out string[] names)
        {
            // CHDP items carry no attribute type, so the 0 passed here does not filter them.
            keys = UsedAttr("CHDP", bsetK, 0);
            T_DPRO_CS d = new T_DPRO_CS();
            names = keys.Select(k => DB.attrAdapter.GetDpro(k, d) ? d.strName : string.Empty).ToArray();
            return keys.Length;
        }

        // ---- functions -----------------------------------------------------------------------------------
        static bool AddNamed<R>(KeyedTable<R> t, R d, Func<R, string> name) where R : class, new()
        {
            // The name must be nonempty and not yet used; Add must also return a nonzero key.
            return d != null && !string.IsNullOrEmpty(name(d)) && t.FindKey(name(d)) == 0 && t.Add(d) != 0;
        }

        static bool ModifyNamed<R>(KeyedTable<R> t, uint key, R d, Func<R, string> name) where R : class, new()
        {
            if (d == null) return false;
            uint o = t.FindKey(name(d));
            // A name held by another key is refused; a name held by this key, or by none, passes.
            return (o == 0 || o == key) && t.Modify(key, d);
        }

        static bool DelKeys<R>(KeyedTable<R> t, IEnumerable<uint> keys) where R : class, new()
        {
            if (keys == null) return false;
            bool ok = true;
            DB.BeginUpdate();
            // Every key is tried, even after a failed delete, and the result is false if any
            // delete failed.
            try { foreach (uint k in keys) ok &= t.Delete(k); }
            finally { DB.EndUpdate(); }
            return ok;
        }

        public bool AddFunt(T_FUNT_CS d) { return AddNamed(_funt, d, r => r.strName); }
        public bool ModifyFunt(uint key, T_FUNT_CS d) { return ModifyNamed(_funt, key, d, r => r.strName); }
        public bool DelFunt(uint key) { return _funt.Delete(key); }
        public bool GetFunt(uint key, T_FUNT_CS d) { return _funt.Get(key, d); }
        public uint GetFuntKey(string name) { return _funt.FindKey(name); }
        public int GetFuntKeyList(out uint[] keys) { return _funt.GetKeyList(out keys); }

        public bool AddEarthQ(T_EARTHQ_CS d) { return AddNamed(_earthq, d, r => r.strName); }
        public bool ModifyEarthQ(uint key, T_EARTHQ_CS d) { return ModifyNamed(_earthq, key, d, r => r.strName); }
        public bool DelEarthQ(uint[] keys) { return DelKeys(_earthq, keys); }
        public bool GetEarthQ(uint key, T_EARTHQ_CS d) { return _earthq.Get(key, d); }
        public uint GetEarthQKey(string name) { return _earthq.FindKey(name); }
        public int GetEarthQKeyList(out uint[] keys) { return _earthq.GetKeyList(out keys); }

        public bool AddSefc(T_SEFC_CS d) { return AddNamed(_sefc, d, r => r.strName); }
        public bool ModifySefc(uint key, T_SEFC_CS d) { return ModifyNamed(_sefc, key, d, r => r.strName); }
        public bool DelSefc(uint[] keys) { return DelKeys(_sefc, keys); }
        /// <summary>
        /// Single-key delete, run without the BeginUpdate/EndUpdate bracket that DelKeys uses.
        /// </summary>
        public bool DelSefc(uint key) { return _sefc.Delete(key); }
        public bool GetSefc(uint key, T_SEFC_CS d) { return _sefc.Get(key, d); }
        public uint GetSefcKey(string name) { return _sefc.FindKey(name); }
        public int GetSefcKeyList(out uint[] keys) { return _sefc.GetKeyList(out keys); }

        public bool AddSrfc(T_SRFC_CS d) { return AddNamed(_srfc, d, r => r.strName); }
        public bool ModifySrfc(uint key, T_SRFC_CS d) { return ModifyNamed(_srfc, key, d, r => r.strName); }
        public bool DelSrfc(uint[] keys) { return DelKeys(_srfc, keys); }
        public bool GetSrfc(uint key, T_SRFC_CS d) { return _srfc.Get(key, d); }
        public uint GetSrfcKey(string name) { return _srfc.FindKey(name); }
        public int GetSrfcKeyList(out uint[] keys) { return _srfc.GetKeyList(out keys); }

        public bool GetStlp(uint key, T_STLP_CS d) { return StlpTable.Get(key, d); }
        public int GetStlpKeyList(out uint[] keys) { return StlpTable.GetKeyList(out keys); }
        public bool GetWlfc(uint key, T_WLFC_CS d) { return WlfcTable.Get(key, d); }
        public int GetWlfcKeyList(out uint[] keys) { return WlfcTable.GetKeyList(out keys); }
    }

    /// <summary>Free-ground option of a repeat boundary.</summary>
    public class RpbdData
    {
        /// <summary>
        /// Stored as the Data of every RPBD item. AddRpbdAuto and ModifyRpbd give all items of a
        /// set the same values, so GetFGValueByBsetRpbd reads only the first.
        /// </summary>
        public bool bFreeGround;
        public double dWidth;
    }
}
