/*
 * Keeps prevention-work records in _prev, with an optional soil-improvement record in _prevSlfk
 * under the same key. The two tables stay aligned when a record is added, moved to a new key or
 * deleted. The Slfk variants chain onto the plain methods, so name checks and key moves happen
 * only once.
 */
using System.Collections.Generic;
using gdbAdapter;

namespace GTS2D_adp
{
    // Prevention works: the base record, and the soil-improvement values kept under the same key.
    public partial class AttrAdapter
    {
        readonly KeyedTable<T_PREV_SLFK_CS> _prevSlfk = new KeyedTable<T_PREV_SLFK_CS>();

        public uint GetPrevNewKey() { return _prev.NewKey(); }

        public bool AddPrev(uint key, T_PREV_CS d) { return d != null && NameFree(_prev, key, d.strPrevSet) && _prev.Add(key, d); }

        /// <summary>Stores the record under newKey, moving it from oldKey when the two differ.</summary>
        public bool ModifyPrev(uint oldKey, uint newKey, T_PREV_CS d)
        {
            if (d == null || !_prev.Exists(oldKey) || !NameFree(_prev, oldKey, d.strPrevSet)) return false;
            if (oldKey == newKey) return _prev.Modify(oldKey, d);
            // The new key must be free. The record is written there before the old key is deleted,
            // and any soil-improvement record moves along with it.
            if (_prev.Exists(newKey) || !_prev.Add(newKey, d)) return false;
            T_PREV_SLFK_CS s = _prevSlfk.Get(oldKey);
            if (s != null) { _prevSlfk.Delete(oldKey); _prevSlfk.Add(newKey, s); }
            return _prev.Delete(oldKey);
        }

        public bool DelPrev(uint[] keys)
        {
            bool ok = keys != null;
            // Every key is attempted even after a failure; the result is false if any base delete
            // failed.
            if (ok) foreach (uint k in keys) { _prevSlfk.Delete(k); ok &= _prev.Delete(k); }
            return ok;
        }

        public bool GetPrevSlfk(uint key, T_PREV_CS d, T_PREV_SLFK_CS s)
        {
            return _prev.Get(key, d) && _prevSlfk.Get(key, s);
        }

        public bool AddPrevSlfk(uint key, T_PREV_CS d, T_PREV_SLFK_CS s)
        {
            return s != null && AddPrev(key, d) && _prevSlfk.Add(key, s);
        }

        public bool ModifyPrevSlfk(uint oldKey, uint newKey, T_PREV_CS d, T_PREV_SLFK_CS s)
        {
            return s != null && ModifyPrev(oldKey, newKey, d) && _prevSlfk.Set(newKey, s);
        }
    }
}
