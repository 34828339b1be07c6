/*
 * Keeps load sets and their loads, and holds each load's link to a set, a node or an element. Load
 * sets and beam loads have typed tables of their own. Every other kind is stored as a SetItem in
 * Items under a short kind string, with a set key, an optional target key and a data record. The
 * Add… calls resolve a load set name through LsetKeyOf, which creates the set on first use.
 * Deleting a set, or renumbering or deleting nodes and elements, carries through to every load
 * that points at them. Multi-step changes run between DB.BeginUpdate and DB.EndUpdate, in a
 * finally block, so each is grouped into one update.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using gdbAdapter;

namespace GTS2D_adp
{
    /// <summary>
    /// Load sets and the loads they hold (nodal, pressure, beam, temperature, initial stress, mass,
    /// self weight, seismic, ...), load combinations and loads read from another case's results.
    /// Each load belongs to one load set; the Add… calls name the set, creating it if needed.
    /// </summary>
    public partial class LoadAdapter
    {
        /// <summary>
        /// Each KeyedTable is given four D_CMD codes: add, MFD, MFS and delete.
        /// </summary>
        internal readonly KeyedTable<T_LSET_CS> LsetTable = new KeyedTable<T_LSET_CS>(D_CMD.LSET_ADD, D_CMD.LSET_MFD, D_CMD.LSET_MFS, D_CMD.LSET_DEL);
        /// <summary>
        /// Beam loads: each record points to its load set (LsetK) and to one element (ElemK).
        /// </summary>
        internal readonly KeyedTable<T_LBLD_CS> LbldTable = new KeyedTable<T_LBLD_CS>(D_CMD.LBLD_ADD, D_CMD.LBLD_MFD, D_CMD.LBLD_MFS, D_CMD.LBLD_DEL);
        // the seismic settings' dialog tells an added, a modified and a deleted setting apart
        internal readonly SetItemStore Items = new SetItemStore(kind => kind == "SEISML"
            ? new KeyedTable<SetItem>(D_CMD.SEISML_ADD, D_CMD.SEISML_MFD, D_CMD.SEISML_MFS, D_CMD.SEISML_DEL) : new KeyedTable<SetItem>(s_cmd[kind]));

        /// <summary>
        /// The factory above looks a kind up with the indexer, so any kind other than SEISML that
        /// is not listed here throws KeyNotFoundException when its table is made.
        /// </summary>
        static readonly Dictionary<string, int> s_cmd = new Dictionary<string, int> {
            { "PNLD", D_CMD.PNLD_CMD }, { "CSLD", D_CMD.CSLD_CMD }, { "CVLD", D_CMD.CVLD_CMD }, { "ELTP", D_CMD.ELTP_CMD }, { "NDTP", D_CMD.NDTP_CMD },
            { "TPGR", D_CMD.TPGR_CMD }, { "INST", D_CMD.INST_CMD }, { "LINS", D_CMD.LINS_CMD }, { "NMAS", D_CMD.NMAS_CMD }, { "SELF", D_CMD.SELF_CMD },
            { "SEIS", D_CMD.SEIS_CMD }, { "SOLD", D_CMD.SOLD_CMD }, { "SLOD", D_CMD.SEIS_CMD }, { "FPRS", D_CMD.FPRS_CMD }, { "FNDFL", D_CMD.NDFL_CMD },
            { "FSFFL", D_CMD.SFFL_CMD }, { "PRES", D_CMD.PRES_CMD }, { "PDIS", D_CMD.PDIS_CMD }, { "PRST", D_CMD.PRST_CMD },
            { "RFOC", D_CMD.LSET_MFS } };

        /// <summary>Short name and description of each basic load type (D_LSET_TYPE order).</summary>
        static readonly string[,] s_types = {
            { "-", "None" }, { "DL", "Dead Load" }, { "RL", "Live Load" }, { "EV", "Vertical Earth Pressure" }, { "EH", "Horizontal Earth Pressure" },
            { "E", "Earthquake" }, { "WP", "Water Pressure" }, { "T+", "Temperature (+)" }, { "T-", "Temperature (-)" },
            { "TPG+", "Temperature Gradient (+)" }, { "TPG-", "Temperature Gradient (-)" }, { "SH", "Shrinkage" }, { "EI", "Earthquake Inertia" },
            { "ES", "Earthquake Soil Pressure" }, { "SW", "Self Weight" }, { "RP", "Rock Pressure" }, { "EP", "Earth Pressure" },
            { "HVL", "Heavy Vehicle Load" }, { "TLL", "Tandem Load" }, { "AFP", "Additional Fill Pressure" }, { "CL", "Crowd Load" },
            { "TE", "Temperature Effect" }, { "EE", "Earthquake Effect" }, { "RI", "Rock Impact" }, { "SE", "Shrinkage Effect" },
            { "FF", "Frost Force" }, { "IWP", "Internal Water Pressure" }, { "EWP", "External Water Pressure" }, { "GP", "Grouting Pressure" } };

        /// <summary>
        /// Shorthand for the table that holds one kind of item.
        /// </summary>
        KeyedTable<SetItem> T(string kind) { return Items.Kind(kind); }

        // kinds put on nodes and kinds put on elements: they follow renumbering, merging and deletion
        static readonly string[] s_nodeKinds = { "PNLD", "NDTP", "NMAS", "FNDFL", "RFOC", "PDIS" };
        /// <summary>
        /// Kinds not in these two lists, such as curve loads (CSLD, CVLD) and set-level records
        /// (SELF, SEIS, SLOD, SOLD, SEISML, PRST), are not touched by RemapTargets or
        /// DeleteTargets.
        /// </summary>
        static readonly string[] s_elemKinds = { "ELTP", "TPGR", "INST", "LINS", "FSFFL", "FPRS", "PRES" };

        /// <summary>
        /// map takes an old node or element key to its new key; a key not in the map stays as it
        /// is.
        /// </summary>
        internal void RemapTargets(bool nodes, IDictionary<uint, uint> map)
        {
            Items.Remap(nodes ? s_nodeKinds : s_elemKinds, map);
            // Beam loads point only to elements, so there is nothing more to do for nodes.
            if (nodes) return;
            // KeysWhere returns an array, so every key is collected before any record is modified.
            foreach (uint k in LbldTable.KeysWhere(l => map.ContainsKey(l.ElemK))) { T_LBLD_CS l = LbldTable.Get(k); l.ElemK = map[l.ElemK]; LbldTable.Modify(k, l); }
        }

        internal void DeleteTargets(bool nodes, ICollection<uint> keys)
        {
            Items.DeleteTargets(nodes ? s_nodeKinds : s_elemKinds, keys);
            // For elements, the beam loads on a deleted element are removed as well.
            if (!nodes) foreach (uint k in LbldTable.KeysWhere(l => keys.Contains(l.ElemK))) LbldTable.Delete(k);
        }

        // ---- load sets --------------------------------------------------------------------------------------
        internal uint LsetKeyOf(string name, bool create = true)
        {
            // Key 0 stands for "no set", and callers treat it as failure.
            if (string.IsNullOrEmpty(name)) return 0;
            uint k = LsetTable.FindKey(name);
            // With create false, an unknown name gives 0.
            if (k != 0 || !create) return k;
            T_LSET_CS l = new T_LSET_CS();
            l.strName = name;
            // A new set carries only the name.
            return LsetTable.Add(l);
        }

        public bool AddLset(T_LSET_CS lset, ref uint key)
        {
            // Names are unique: a name already in use refuses the set.
            if (lset == null || string.IsNullOrEmpty(lset.strName) || LsetTable.FindKey(lset.strName) != 0) return false;
            // A caller's key is kept only when it is non-zero and free. Example: key 7 free →
            // stored under 7; key 7 taken or key 0 → a new key, written back through key.
            if (key == 0 || LsetTable.Exists(key)) key = LsetTable.NewKey();
            return LsetTable.Add(key, lset);
        }

        public bool AddLset(string name, string desc, int type, ref uint key)
        {
            T_LSET_CS l = new T_LSET_CS();
            // A negative type is clamped to 0, the "None" type.
            l.strName = name; l.strDesc = desc ?? string.Empty; l.nType = (uint)Math.Max(0, type);
            return AddLset(l, ref key);
        }

        public bool ModifyLset(uint key, T_LSET_CS lset)
        {
            if (lset == null || string.IsNullOrEmpty(lset.strName)) return false;
            uint o = LsetTable.FindKey(lset.strName);
            // Renaming is allowed only when no other set holds the name; o == key is the set
            // finding itself.
            return (o == 0 || o == key) && LsetTable.Modify(key, lset);
        }

        /// <summary>Deletes the load set, its loads and its place in the combinations.</summary>
        public bool DelLset(uint key)
        {
            if (!LsetTable.Exists(key)) return false;
            DB.BeginUpdate();
            try
            {
                // Removes the set's loads of every item kind, and then its beam loads.
                Items.DeleteSet(key);
                foreach (uint k in LbldTable.KeysWhere(l => l.LsetK == key)) LbldTable.Delete(k);
                LsetTable.Delete(key);
                // The set is also taken out of every combined set that listed it as a member. Such
                // a combined set is kept even if it has no members left.
                foreach (uint k in LsetTable.KeysWhere(l => l.aBase != null && l.aBase.Any(b => b.LsetK == key)))
                {
                    T_LSET_CS c = LsetTable.Get(k);
                    c.aBase.RemoveAll(b => b.LsetK == key);
                    LsetTable.Modify(k, c);
                }
            }
            finally { DB.EndUpdate(); }
            return true;
        }

        /// <summary>Deletes several load sets in one update; false when a key is not a load set.</summary>
        public bool DelLset(uint[] keys)
        {
            if (keys == null) return false;
            bool all = true;
            DB.BeginUpdate();
            // A missing key does not stop the others; DelLset opens its own update inside this
            // one.
            try { foreach (uint k in keys) all &= DelLset(k); }
            finally { DB.EndUpdate(); }
            return all;
        }

        public bool GetLset(uint key, T_LSET_CS lset) { return LsetTable.Get(key, lset); }
        public int GetLsetKeyList(out uint[] keys) { return LsetTable.GetKeyList(out keys); }

        public void GetLsetTypeString(uint type, ref string header, ref string desc)
        {
            // A type past the table shows as its number with no description, e.g. 29 → "29" and
            // "".
            if (type >= s_types.GetLength(0)) { header = type.ToString(); desc = string.Empty; return; }
            header = s_types[type, 0]; desc = s_types[type, 1];
        }

        // ---- loads on nodes / elements / curves --------------------------------------------------------------
        bool Add(string kind, string lset, IList<uint> targets, IList<int> sides, object data)
        {
            // The set is created before data is checked, so a call with null data still leaves an
            // empty new set.
            uint lk = LsetKeyOf(lset);
            if (lk == 0 || data == null) return false;
            // True when Items.Add returns at least one key.
            return Items.Add(kind, lk, targets, sides, data).Count > 0;
        }

        /// <summary>
        /// A preview stores nothing: it only checks that there is data and at least one target.
        /// </summary>
        static bool Prev(object d, System.Collections.ICollection keys) { return d != null && keys != null && keys.Count > 0; }

        /// <summary>
        /// These kinds also write the set key into the record itself. The second LsetKeyOf call
        /// finds the set the first one made. An empty name leaves LsetK at 0 and the call fails.
        /// </summary>
        public bool AddPnld(List<uint> nodes, T_PNLD_CS d, string lset) { if (d != null) d.LsetK = LsetKeyOf(lset); return Add("PNLD", lset, nodes, null, d); }
        public bool AddCsld(List<uint> curves, T_CSLD_CS d, string lset) { if (d != null) d.LsetK = LsetKeyOf(lset); return Add("CSLD", lset, curves, null, d); }
        public bool AddCvld(List<uint> curves, T_CVLD_CS d, string lset) { if (d != null) d.LsetK = LsetKeyOf(lset); return Add("CVLD", lset, curves, null, d); }
        public bool AddEltp(List<uint> elems, T_ELTP_CS d, string lset) { return Add("ELTP", lset, elems, null, d); }
        public bool AddNdtp(List<uint> nodes, T_NDTP_CS d, string lset) { return Add("NDTP", lset, nodes, null, d); }
        public bool AddTpgr(List<uint> elems, T_TPGR_CS d, string lset) { return Add("TPGR", lset, elems, null, d); }
        public bool AddInst(List<uint> elems, T_INST_CS d, string lset) { return Add("INST", lset, elems, null, d); }
        public bool AddLins(List<uint> elems, T_LINS_CS d, string lset) { return Add("LINS", lset, elems, null, d); }
        public bool AddNmas(List<uint> nodes, T_NMAS_CS d, string lset) { return Add("NMAS", lset, nodes, null, d); }
        public bool AddFNdfl(List<uint> nodes, T_FNDFL_CS d, string lset) { return Add("FNDFL", lset, nodes, null, d); }
        /// <summary>
        /// sides goes with elems, one side entry to each element.
        /// </summary>
        public bool AddFSffl(List<uint> elems, List<int> sides, T_FSFFL_CS d, string lset) { return Add("FSFFL", lset, elems, sides, d); }
        public bool AddFprs(List<uint> elems, List<int> sides, T_FPRS_CS d, string lset) { if (d != null) d.LsetK = LsetKeyOf(lset); return Add("FPRS", lset, elems, sides, d); }

        public bool AddPreviewPnld(T_PNLD_CS d, List<uint> k) { return Prev(d, k); }
        public bool AddPreviewCsld(T_CSLD_CS d, List<uint> k) { return Prev(d, k); }
        public bool AddPreviewCvld(T_CVLD_CS d, List<uint> k) { return Prev(d, k); }
        public bool AddPreviewEltp(T_ELTP_CS d, List<uint> k) { return Prev(d, k); }
        public bool AddPreviewNdtp(T_NDTP_CS d, List<uint> k) { return Prev(d, k); }
        public bool AddPreviewTpgr(T_TPGR_CS d, List<uint> k) { return Prev(d, k); }
        public bool AddPreviewInst(T_INST_CS d, List<uint> k) { return Prev(d, k); }
        public bool AddPreviewLins(T_LINS_CS d, List<uint> k) { return Prev(d, k); }
        public bool AddPreviewNmas(T_NMAS_CS d, List<uint> k) { return Prev(d, k); }
        public bool AddPreviewFNdfl(T_FNDFL_CS d, List<uint> k) { return Prev(d, k); }
        public bool AddPreviewFSffl(List<uint> k, List<int> sides, T_FSFFL_CS d, string lset) { return Prev(d, k); }
        public bool AddPreviewFprs(List<uint> k, List<int> sides, T_FPRS_CS d, string lset) { return Prev(d, k); }

        // ---- loads standing alone (the record holds its load set key) -------------------------------------------
        bool AddOwn(string kind, string lset, object d, Action<uint> setLset)
        {
            // a new load set is announced once d is stored: a dialog may reload d on the notice
            DB.BeginUpdate();
            try
            {
                // The early return still passes through finally, so the update is always closed.
                uint lk = LsetKeyOf(lset);
                if (lk == 0 || d == null) return false;
                // The set key is written into the record before it is stored.
                setLset(lk);
                // Table.Add returns the new key, where 0 means failure.
                return T(kind).Add(new SetItem { SetK = lk, Data = d }) != 0;
            }
            finally { DB.EndUpdate(); }
        }

        bool ModifyOwn(string kind, string lset, uint key, object d, Action<uint> setLset)
        {
            SetItem it = T(kind).Get(key);
            if (it == null || d == null) return false;
            // An empty name keeps the item's set; a name moves it to that set, creating the set if
            // needed. ModifySelf and ModifySeis pass null, so they never move a load.
            if (!string.IsNullOrEmpty(lset)) { uint lk = LsetKeyOf(lset); it.SetK = lk; setLset(lk); }
            it.Data = d;
            return T(kind).Modify(key, it);
        }

        /// <summary>
        /// Replaces the caller's list contents; a null list is skipped.
        /// </summary>
        static void Fill(List<uint> dst, IEnumerable<uint> src) { if (dst == null) return; dst.Clear(); dst.AddRange(src); }

        public bool AddSelf(T_SELF_CS d, string lset) { return AddOwn("SELF", lset, d, k => d.LsetK = k); }
        public bool GetSelf(uint key, T_SELF_CS d) { return Items.GetData("SELF", key, d); }
        public bool ModifySelf(uint key, T_SELF_CS d) { return ModifyOwn("SELF", null, key, d, k => { }); }
        public void GetKeyByLsetSelf(uint lsetK, List<uint> keys) { Fill(keys, Items.KeysBySet("SELF", lsetK)); }

        public bool AddSeis(T_SEIS_CS d, string lset) { return AddOwn("SEIS", lset, d, k => d.LsetK = k); }
        public bool GetSeis(uint key, T_SEIS_CS d) { return Items.GetData("SEIS", key, d); }
        public bool ModifySeis(uint key, T_SEIS_CS d) { return ModifyOwn("SEIS", null, key, d, k => { }); }
        public void GetKeyByLsetSeis(uint lsetK, List<uint> keys) { Fill(keys, Items.KeysBySet("SEIS", lsetK)); }

        public bool AddSlod(string lset, T_SLOD_CS d) { return AddOwn("SLOD", lset, d, k => d.LsetK = k); }
        public bool GetSlod(uint key, T_SLOD_CS d) { return Items.GetData("SLOD", key, d); }
        public bool ModifySlod(string lset, uint key, T_SLOD_CS d) { return ModifyOwn("SLOD", lset, key, d, k => d.LsetK = k); }
        public void GetKeyByLsetSlod(uint lsetK, List<uint> keys) { Fill(keys, Items.KeysBySet("SLOD", lsetK)); }

        public bool AddSold(string lset, T_SOLD_CS d) { return AddOwn("SOLD", lset, d, k => d.LsetK = k); }
        public bool GetSold(uint key, T_SOLD_CS d) { return Items.GetData("SOLD", key, d); }

        /// <summary>Seismic (time history) setting of a load set: one per set, kept under the set's key; adding again replaces it.</summary>
        public bool AddSeismL(string lset, T_SEISML_CS d)
        {
            uint lk = LsetKeyOf(lset);
            if (lk == 0 || d == null) return false;
            // The item's key is the load set key itself, so a set has at most one setting and a
            // second add replaces the data.
            if (T("SEISML").Exists(lk)) return Items.SetData("SEISML", lk, d);
            return T("SEISML").Add(lk, new SetItem { SetK = lk, Data = d });
        }

        public bool ModifySeismL(string lset, T_SEISML_CS d) { return AddSeismL(lset, d); }
        public bool GetSeismL(uint key, T_SEISML_CS d) { return Items.GetData("SEISML", key, d); }
        public int GetSeismLKeyList(out uint[] keys) { return T("SEISML").GetKeyList(out keys); }

        public bool DelSeismL(uint[] keys)
        {
            if (keys == null) return false;
            // The result of each Delete is ignored, so any non-null array gives true.
            foreach (uint k in keys) T("SEISML").Delete(k);
            return true;
        }

        // ---- beam loads ----------------------------------------------------------------------------------------
        public bool AddLbld(T_LBLD_CS d, out uint key)
        {
            key = 0;
            // Only the load set is checked here; ElemK is stored as given.
            if (d == null || !LsetTable.Exists(d.LsetK)) return false;
            key = LbldTable.Add(d);
            return key != 0;
        }

        public bool GetLbld(uint key, T_LBLD_CS d) { return LbldTable.Get(key, d); }
        public bool ModifyLbld(uint key, T_LBLD_CS d) { return LbldTable.Modify(key, d); }
        public bool DelLbld(uint key) { return LbldTable.Delete(key); }

        /// <summary>Adds every beam load (each load set must exist, else nothing is added); keys gets the new keys in order.</summary>
        public bool AddLbld(T_LBLD_CS[] data, ref uint[] keys)
        {
            // Every record is checked before any is added, so either all are added or none; keys
            // is changed only on success.
            if (data == null || data.Any(d => d == null || !LsetTable.Exists(d.LsetK))) return false;
            uint[] added = new uint[data.Length];
            DB.BeginUpdate();
            try { for (int i = 0; i < data.Length; i++) added[i] = LbldTable.Add(data[i]); }
            finally { DB.EndUpdate(); }
            keys = added;
            return true;
        }

        /// <summary>Modifies the beam loads pairwise (keys[i] gets data[i]); false, changing nothing, when a key is absent.</summary>
        public bool ModifyLbld(uint[] keys, T_LBLD_CS[] data)
        {
            if (keys == null || data == null || keys.Length != data.Length) return false;
            // All keys are checked first, so a missing key leaves every record unchanged.
            for (int i = 0; i < keys.Length; i++) if (data[i] == null || !LbldTable.Exists(keys[i])) return false;
            DB.BeginUpdate();
            try { for (int i = 0; i < keys.Length; i++) LbldTable.Modify(keys[i], data[i]); }
            finally { DB.EndUpdate(); }
            return true;
        }

        public bool DelLbld(uint[] keys)
        {
            if (keys == null) return false;
            bool all = true;
            DB.BeginUpdate();
            // A missing key does not stop the others; it only makes the result false.
            try { foreach (uint k in keys) all &= LbldTable.Delete(k); }
            finally { DB.EndUpdate(); }
            return all;
        }
        public int GetLbldKeyList(out uint[] keys) { return LbldTable.GetKeyList(out keys); }
        /// <summary>
        /// Scans every beam load for the element.
        /// </summary>
        public int GetLbldKeyListOnElem(uint elemK, out uint[] keys) { keys = LbldTable.KeysWhere(l => l.ElemK == elemK); return keys.Length; }

        /// <summary>
        /// Beam loads on the selected elements, each element taking the load as given (nSelect 0: the
        /// dialog gives no elements, the beam elements that run from node 1 to node 2 take it).
        /// </summary>
        public bool MakeLbld(uint node1, uint node2, List<uint> elems, T_LBLD_CS d, int nSelect, string lset)
        {
            // nSelect 0 ignores elems and uses the beam chain; any other value uses elems as
            // given.
            if (nSelect == 0) elems = BeamChain(node1, node2);
            uint lk = LsetKeyOf(lset);
            if (lk == 0 || d == null || elems == null || elems.Count == 0) return false;
            MeshAdapter m = DB.meshAdapter;
            DB.BeginUpdate();
            try
            {
                // Repeated element keys get one load each, and keys with no element are skipped
                // without error. The call still returns true if none was added.
                foreach (uint e in elems.Distinct())
                {
                    if (!m.ElemTable.Exists(e)) continue;
                    // Each element gets its own copy of d, carrying the set and element keys.
                    T_LBLD_CS l = RecordCopy.Clone(d);
                    l.LsetK = lk; l.ElemK = e;
                    LbldTable.Add(l);
                }
            }
            finally { DB.EndUpdate(); }
            return true;
        }

        /// <summary>The line (beam) elements of the shortest chain from node 1 to node 2; empty when none joins them.</summary>
        List<uint> BeamChain(uint node1, uint node2)
        {
            KeyedTable<T_ELEM_CS> elems = DB.meshAdapter.ElemTable;
            // Candidates are elements with exactly two nodes whose type is above the 2D interface
            // type.
            uint[] beams = elems.KeysWhere(e => e.nType > T_ELEM_CS._D_ELEM_TYPE_2D_INTERFACE && e.aNodeK.Count == 2);
            Dictionary<uint, uint> via = new Dictionary<uint, uint> { { node1, 0 } };   // node -> element it was reached by
            Queue<uint> next = new Queue<uint>(new[] { node1 });
            // A breadth-first search from node 1, so the chain found has the fewest elements. Each
            // node taken from the queue scans every candidate element.
            while (next.Count > 0 && !via.ContainsKey(node2))
            {
                uint n = next.Dequeue();
                foreach (uint b in beams)
                {
                    List<uint> ends = elems.Peek(b).aNodeK;
                    // Node key 0 stands for "this element does not touch n".
                    uint o = ends[0] == n ? ends[1] : ends[1] == n ? ends[0] : 0;
                    if (o != 0 && !via.ContainsKey(o)) { via[o] = b; next.Enqueue(o); }
                }
            }
            List<uint> chain = new List<uint>();
            // Walks back from node 2 along the elements that reached each node. Example: 10 joins
            // n1–n5 and 11 joins n5–n2: n2 gives 11, n5 gives 10, chain [10, 11]. An unreached
            // node 2, or node 1 equal to node 2, gives an empty chain.
            for (uint n = node2; n != node1 && via.ContainsKey(n); )
            {
                uint b = via[n];
                chain.Insert(0, b);
                List<uint> ends = elems.Peek(b).aNodeK;
                n = ends[0] == n ? ends[1] : ends[0];
            }
            return chain;
        }

        /// <summary>
        /// Checks only d and elems, even for nSelect 0, where MakeLbld would ignore elems.
        /// </summary>
        public bool AddPreviewLbld(uint node1, uint node2, List<uint> elems, T_LBLD_CS d, int nSelect) { return d != null && elems != null && elems.Count > 0; }

        // ---- counts per load set (loads, distinct nodes/elements) -----------------------------------------------
        bool Num(string kind, uint lk, ref int n) { n = Items.Count(kind, lk); return n > 0; }
        /// <summary>
        /// t counts the targets of the set's loads and n the loads; the result is true only when n
        /// &gt; 0.
        /// </summary>
        bool Num(string kind, uint lk, ref int n, ref int t) { t = Items.CountTargets(kind, lk); return Num(kind, lk, ref n); }

        public bool GetNumByLsetCsld(uint k, ref int n) { return Num("CSLD", k, ref n); }
        public bool GetNumByLsetCvld(uint k, ref int n) { return Num("CVLD", k, ref n); }
        /// <summary>
        /// f counts the set's element temperature loads whose BaseFuncK is non-zero.
        /// </summary>
        public bool GetNumByLsetEltp(uint k, ref int n, ref int t, ref int f) { f = Items.KeysBySet("ELTP", k).Count(i => ((T_ELTP_CS)T("ELTP").Peek(i).Data).BaseFuncK != 0); return Num("ELTP", k, ref n, ref t); }
        public bool GetNumByLsetFprs(uint k, ref int n, ref int t) { return Num("FPRS", k, ref n, ref t); }
        public bool GetNumByLsetFSffl(uint k, ref int n, ref int t) { return Num("FSFFL", k, ref n, ref t); }
        public bool GetNumByLsetInst(uint k, ref int n) { return Num("INST", k, ref n); }
        /// <summary>
        /// Beam loads live in their own table, so they are counted there.
        /// </summary>
        public bool GetNumByLsetLbld(uint k, ref int n) { n = LbldTable.CountWhere(l => l.LsetK == k); return n > 0; }
        public bool GetNumByLsetLins(uint k, ref int n) { return Num("LINS", k, ref n); }
        public bool GetNumByLsetNdtp(uint k, ref int n, ref int t, ref int f) { f = Items.KeysBySet("NDTP", k).Count(i => ((T_NDTP_CS)T("NDTP").Peek(i).Data).BaseFuncK != 0); return Num("NDTP", k, ref n, ref t); }
        /// <summary>
        /// No function count is kept for this kind, so f is always 0.
        /// </summary>
        public bool GetNumByLsetNmas(uint k, ref int n, ref int t, ref int f) { f = 0; return Num("NMAS", k, ref n, ref t); }
        public bool GetNumByLsetPdis(uint k, ref int n, ref int t) { return Num("PDIS", k, ref n, ref t); }
        public bool GetNumByLsetPnld(uint k, ref int n, ref int t) { return Num("PNLD", k, ref n, ref t); }
        public bool GetNumByLsetPres(uint k, ref int n, ref int t) { return Num("PRES", k, ref n, ref t); }
        /// <summary>
        /// f and e are not counted for this kind and are always 0.
        /// </summary>
        public bool GetNumByLsetPrst(uint k, ref int n, ref int t, ref int f, ref int e) { f = 0; e = 0; return Num("PRST", k, ref n, ref t); }
        public bool GetNumByLsetSeis(uint k, ref int n) { return Num("SEIS", k, ref n); }
        public bool GetNumByLsetSelf(uint k, ref int n) { return Num("SELF", k, ref n); }
        public bool GetNumByLsetSold(uint k, ref int n) { return Num("SOLD", k, ref n); }
        public bool GetNumByLsetTpgr(uint k, ref int n, ref int t) { return Num("TPGR", k, ref n, ref t); }

        // ---- loads from another case's results ---------------------------------------------------------------
        // A result file (PostAdapter format) lies next to the model file and is named <model>*.gres.
        public void GetFileType(int rfocType, ref string type)
        {
            D_ANAL_TYPE t = (D_ANAL_TYPE)rfocType;
            // A defined value shows its enum name without leading underscores; any other value
            // shows its number.
            type = Enum.IsDefined(typeof(D_ANAL_TYPE), t) ? t.ToString().TrimStart('_') : rfocType.ToString();
        }

        /// <summary>
        /// Lists the result files of the model file: for each, the file, a shown name (case name and
        /// step), the case name, the step ID and the number of steps; results with stages go to the
        /// _Stag lists. rfocType is the analysis type of the first file (0 when none).
        /// </summary>
        public void GetExistResutFileName(string modelFile, List<string> files, List<string> filesStag, List<string> shown, List<string> shownStag,
            List<string> acas, List<string> acasStag, List<int> stepID, List<int> stepIDStag, List<int> stepNum, List<int> stepNumStag, out int rfocType)
        {
            rfocType = 0;
            if (string.IsNullOrEmpty(modelFile)) return;
            string dir = Path.GetDirectoryName(Path.GetFullPath(modelFile));
            if (!Directory.Exists(dir)) return;
            string stem = Path.GetFileNameWithoutExtension(modelFile);
            bool first = true;
            // Files whose names begin with the model file's name and end in the result extension,
            // taken in sorted order.
            foreach (string f in Directory.GetFiles(dir, stem + "*" + ResultFile.Extension).OrderBy(x => x))
            {
                ResultFile r = ResultFile.Read(f);
                // A file that cannot be read is skipped.
                if (r == null) continue;
                if (first) { rfocType = r.AnalType; first = false; }
                // If any step of a file has a stage name, every step of that file goes to the
                // _Stag lists.
                bool stag = r.Steps.Any(s => s.StagName.Length > 0);
                foreach (ResultFile.Step s in r.Steps)
                {
                    // Example: case "A", stage "S1", step 3 → "A / S1 / 3"; without stages → "A /
                    // 3".
                    string name = r.CaseName + (stag ? " / " + s.StagName : string.Empty) + " / " + s.ID;
                    // stepNum repeats the file's total step count for each of its steps.
                    if (stag) { filesStag.Add(f); shownStag.Add(name); acasStag.Add(r.CaseName); stepIDStag.Add(s.ID); stepNumStag.Add(r.Steps.Count); }
                    else { files.Add(f); shown.Add(name); acas.Add(r.CaseName); stepID.Add(s.ID); stepNum.Add(r.Steps.Count); }
                }
            }
        }

        /// <summary>
        /// Makes one load set per chosen result (named as shown): the nodal displacements of that step
        /// become prescribed values (kind RFOC) on the nodes of this model with the same keys.
        /// </summary>
        public bool ImportFromFile(string modelFile, List<string> files, List<string> shown, List<int> stepID, List<int> stepNum, int rfocType,
            double startTime, double endTime, int yieldType, double initial, double increment, double yieldProgress)
        {
            if (files == null || shown == null) return false;
            bool any = false;
            DB.BeginUpdate();
            try
            {
                // files[i], shown[i] and stepID[i] describe one choice; extra entries in the
                // longer list are ignored.
                for (int i = 0; i < files.Count && i < shown.Count; i++)
                {
                    ResultFile r = ResultFile.Read(files[i]);
                    if (r == null) continue;
                    // When stepID is null or too short for i, the file's first step is taken.
                    ResultFile.Step s = r.Steps.FirstOrDefault(x => stepID == null || i >= stepID.Count || x.ID == stepID[i]);
                    if (s == null) continue;
                    // A set that already has this name is reused, so its RFOC items gain the new
                    // ones.
                    uint lk = LsetKeyOf(shown[i]);
                    foreach (KeyValuePair<uint, double[]> n in s.Node)
                        if (DB.meshAdapter.NodeTable.Exists(n.Key))
                            T("RFOC").Add(new SetItem { SetK = lk, TargetK = n.Key, Data = new RfocData { strFile = files[i], nStepID = s.ID, aValue = n.Value.ToList() } });
                    // Counts as done once the step is found, even if no node matched.
                    any = true;
                }
            }
            finally { DB.EndUpdate(); }
            return any;
        }
    }

    /// <summary>Values read from another case's result for one node.</summary>
    public class RfocData
    {
        /// <summary>
        /// Path of the result file the values were read from.
        /// </summary>
        public string strFile;
        /// <summary>
        /// ID of the step within that file.
        /// </summary>
        public int nStepID;
        /// <summary>
        /// The node's values as the result file lists them, copied into a new list.
        /// </summary>
        public List<double> aValue = new List<double>();
    }
}
