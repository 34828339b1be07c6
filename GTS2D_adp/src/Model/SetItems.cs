using System;
using System.Collections.Generic;
using gdbAdapter;

namespace GTS2D_adp
{
    /// <summary>
    /// One item of a boundary set or load set: the set key, the node/element/curve it is put on
    /// (0 when the item stands alone), the element side (-1 = none) and the record the dialog gave.
    /// </summary>
    public class SetItem
    {
        public uint SetK;
        public uint TargetK;
        public int Side = -1;
        public object Data;
        public int AttrType;     // attribute changes: 0 ground material, 1 structural property
        public uint AttrK;       // attribute changes: the new attribute; repeat boundary: the paired node
        public object Extra;     // a second record some kinds carry (e.g. the pole of an infinite boundary)
    }

    /// <summary>
    /// The items of one family of sets (boundary or load), one keyed table per kind ("SPPT", "PNLD", ...),
    /// each table announcing its changes with the kind's D_CMD code.
    /// </summary>
    public class SetItemStore
    {
        readonly Dictionary<string, KeyedTable<SetItem>> _kinds = new Dictionary<string, KeyedTable<SetItem>>();
        readonly Func<string, KeyedTable<SetItem>> _make;

        /// <summary>make: a kind's new table, announcing its changes with the kind's codes (code 0 when none is given).</summary>
        public SetItemStore(Func<string, KeyedTable<SetItem>> make = null) { _make = make ?? (k => new KeyedTable<SetItem>(0)); }

        /// <summary>The kind's table, made on first use (read or write) with the kind's codes.</summary>
        public KeyedTable<SetItem> Kind(string kind)
        {
            KeyedTable<SetItem> t;
            if (!_kinds.TryGetValue(kind, out t)) { t = _make(kind); _kinds[kind] = t; }
            return t;
        }

        /// <summary>Adds one item per target (or one free item when targets is null; none when it is empty); returns the new keys.</summary>
        public List<uint> Add(string kind, uint setK, IList<uint> targets, IList<int> sides, object data)
        {
            KeyedTable<SetItem> t = Kind(kind);
            List<uint> keys = new List<uint>();
            DBAdapter.GetDocPoint().BeginUpdate();
            try
            {
                if (targets == null)
                    keys.Add(t.Add(new SetItem { SetK = setK, Data = data }));
                else
                    for (int i = 0; i < targets.Count; i++)
                    {
                        int side = (sides != null && i < sides.Count) ? sides[i] : -1;
                        // one item per target, side and object type: a repeated target replaces the former item
                        foreach (uint old in t.KeysWhere(r => r.SetK == setK && r.TargetK == targets[i] && r.Side == side && Equals(ObjectType(r.Data), ObjectType(data)))) t.Delete(old);
                        keys.Add(t.Add(new SetItem { SetK = setK, TargetK = targets[i], Side = side, Data = data }));
                    }
            }
            finally { DBAdapter.GetDocPoint().EndUpdate(); }
            return keys;
        }

        // the record's object type (what its dialog picked: node, element, edge, ...), null when it has none
        static object ObjectType(object data) { System.Reflection.FieldInfo f = data == null ? null : data.GetType().GetField("nObjectType"); return f == null ? null : f.GetValue(data); }

        public uint[] KeysBySet(string kind, uint setK) { return Kind(kind).KeysWhere(r => r.SetK == setK); }

        public int Count(string kind, uint setK) { return Kind(kind).CountWhere(r => r.SetK == setK); }

        public int CountTargets(string kind, uint setK)
        {
            HashSet<uint> s = new HashSet<uint>();
            foreach (uint k in KeysBySet(kind, setK)) { SetItem it = Kind(kind).Peek(k); if (it.TargetK != 0) s.Add(it.TargetK); }
            return s.Count;
        }

        /// <summary>Fills rec with the record of an item; false if the item or its record is absent.</summary>
        public bool GetData(string kind, uint key, object rec)
        {
            SetItem it = Kind(kind).Peek(key);
            if (it == null || it.Data == null || rec == null) return false;
            if (!it.Data.GetType().IsAssignableFrom(rec.GetType()) && !rec.GetType().IsAssignableFrom(it.Data.GetType())) return false;
            RecordCopy.CopyInto(it.Data, rec);
            return true;
        }

        public bool SetData(string kind, uint key, object rec)
        {
            SetItem it = Kind(kind).Get(key);
            if (it == null || rec == null) return false;
            it.Data = rec;
            return Kind(kind).Modify(key, it);
        }

        public uint SetOf(string kind, uint key) { SetItem it = Kind(kind).Peek(key); return it == null ? 0 : it.SetK; }

        /// <summary>Removes every item of the set, of every kind.</summary>
        public void DeleteSet(uint setK)
        {
            foreach (KeyedTable<SetItem> t in _kinds.Values)
                foreach (uint k in t.KeysWhere(r => r.SetK == setK)) t.Delete(k);
        }

        /// <summary>Removes every item put on one of the targets (used when nodes/elements are deleted).</summary>
        public void DeleteTargets(string kind, ICollection<uint> targets)
        {
            KeyedTable<SetItem> t = Kind(kind);
            foreach (uint k in t.KeysWhere(r => r.TargetK != 0 && targets.Contains(r.TargetK))) t.Delete(k);
        }

        /// <summary>Points the items of the kinds at new target keys (renumbered or merged nodes/elements).</summary>
        public void Remap(IEnumerable<string> kinds, IDictionary<uint, uint> map)
        {
            if (map.Count == 0) return;
            foreach (string kind in kinds)
            {
                KeyedTable<SetItem> t = Kind(kind);
                foreach (uint k in t.KeysWhere(r => map.ContainsKey(r.TargetK)))
                {
                    SetItem it = t.Get(k);
                    it.TargetK = map[it.TargetK];
                    if (it.Data is T_CHMT_CS) ((T_CHMT_CS)it.Data).ElemK = it.TargetK;
                    t.Modify(k, it);
                }
            }
        }

        /// <summary>Removes the items of the kinds put on one of the targets (deleted nodes/elements).</summary>
        public void DeleteTargets(IEnumerable<string> kinds, ICollection<uint> targets)
        {
            if (targets.Count == 0) return;
            foreach (string kind in kinds) DeleteTargets(kind, targets);
        }

        /// <summary>Kinds that hold at least one item of the set.</summary>
        public IEnumerable<string> KindsOf(uint setK)
        {
            foreach (KeyValuePair<string, KeyedTable<SetItem>> p in _kinds)
                if (p.Value.CountWhere(r => r.SetK == setK) > 0) yield return p.Key;
        }
    }
}
