/*
 * Checks whole lists of keys and records against a table and only then writes them, with all
 * writes bracketed by DB.BeginUpdate and DB.EndUpdate. SameCount, FreeKeys and MovableKeys do the
 * checks. AddL and ModifyL serve tables that hold one record per key. The Spro and Gmat forms pair
 * a base record with a second record and pass each row to AddSproM, ModifySproM and DelSpro, or to
 * AddGmatM, ModifyGmatM and DelGmat. A key change is done as a delete followed by an add, after
 * all in-place edits, so one batch can exchange keys between rows.
 */
using System.Collections.Generic;
using gdbAdapter;

namespace GTS2D_adp
{
    // Batch forms of Add/Modify for the grid dialogs: every row is checked first, then all are stored,
    // so a failing row leaves the tables as they were.
    public partial class AttrAdapter
    {
        /// <summary>
        /// True only when every list is non-null and holds exactly n items. A null list counts as a
        /// mismatch, so the batch is rejected here instead of failing later on an index.
        /// </summary>
        static bool SameCount(int n, params System.Collections.ICollection[] lists)
        {
            foreach (System.Collections.ICollection l in lists) if (l == null || l.Count != n) return false;
            return true;
        }

        // New keys must be non-zero, unused and distinct.
        static bool FreeKeys<T>(KeyedTable<T> t, List<uint> keys) where T : class, new()
        {
            // seen catches repeats that the table cannot see yet. For example, keys [4, 4] on a
            // table without 4 pass Exists twice but fail at the second seen.Add.
            HashSet<uint> seen = new HashSet<uint>();
            foreach (uint k in keys) if (k == 0 || t.Exists(k) || !seen.Add(k)) return false;
            return true;
        }

        // Old keys must exist; a changed key must not collide with a key that stays or another new key.
        static bool MovableKeys<T>(KeyedTable<T> t, List<uint> oldKeys, List<uint> newKeys) where T : class, new()
        {
            // olds holds every key being edited, so a new key may land on a key that is itself
            // part of the batch, and seen stops two rows from ending on one key. Example: old
            // [3,5] with new [5,3] passes, as a swap; old [3,5] with new [5,0] fails, because row
            // 2 keeps 5, which row 1 has already taken.
            HashSet<uint> olds = new HashSet<uint>(oldKeys);
            HashSet<uint> seen = new HashSet<uint>();
            for (int i = 0; i < oldKeys.Count; i++)
            {
                // A new key of 0 means the row keeps its old key.
                uint n = newKeys[i] == 0 ? oldKeys[i] : newKeys[i];
                if (!t.Exists(oldKeys[i]) || !seen.Add(n)) return false;
                if (n != oldKeys[i] && t.Exists(n) && !olds.Contains(n)) return false;
            }
            return true;
        }

        bool AddSproL<TS>(List<uint> keys, List<T_SPRO_D_CS> d, List<TS> s) where TS : class
        {
            // Every check runs before BeginUpdate, so a list that fails a check writes nothing.
            if (keys == null || !SameCount(keys.Count, d, s) || d.Contains(null) || s.Contains(null) || !FreeKeys(_spro, keys)) return false;
            DB.BeginUpdate();
            // The finally makes EndUpdate run on every exit: the normal path, the early return
            // false when AddSproM rejects a row, and any exception.
            try { for (int i = 0; i < keys.Count; i++) if (!AddSproM(keys[i], d[i], s[i])) return false; }
            finally { DB.EndUpdate(); }
            return true;
        }

        bool ModifySproL<TS>(List<uint> oldKeys, List<uint> newKeys, List<T_SPRO_D_CS> d, List<TS> s) where TS : class
        {
            if (oldKeys == null || !SameCount(oldKeys.Count, newKeys, d, s) || d.Contains(null) || s.Contains(null) || !MovableKeys(_spro, oldKeys, newKeys)) return false;
            DB.BeginUpdate();
            try
            {
                // keys that move are taken out first, so keys may be exchanged within one batch
                List<int> moved = new List<int>();
                for (int i = 0; i < oldKeys.Count; i++)
                {
                    // A row that keeps its key is modified in place during this first pass. A row
                    // that changes key is deleted here and re-added under newKeys[i] only after
                    // every moving old key is gone, which is what lets a swap find its target keys
                    // free.
                    if (newKeys[i] != 0 && newKeys[i] != oldKeys[i]) { moved.Add(i); DelSpro(oldKeys[i]); }
                    else if (!ModifySproM(oldKeys[i], oldKeys[i], d[i], s[i])) return false;
                }
                // Each moved row is stored with its own records under its new key.
                foreach (int i in moved) if (!AddSproM(newKeys[i], d[i], s[i])) return false;
            }
            finally { DB.EndUpdate(); }
            return true;
        }

        bool ModifyGmatL<TM>(List<uint> oldKeys, List<uint> newKeys, List<T_GMAT_BASE_CS> b, List<TM> m) where TM : class
        {
            // Unlike the Spro form, m may hold nulls; each m[i] is passed to ModifyGmatM or
            // AddGmatM as it is.
            if (oldKeys == null || !SameCount(oldKeys.Count, newKeys, b, m) || b.Contains(null) || !MovableKeys(_gmat, oldKeys, newKeys)) return false;
            DB.BeginUpdate();
            try
            {
                List<int> moved = new List<int>();
                for (int i = 0; i < oldKeys.Count; i++)
                {
                    // Uses the same two-pass order as ModifySproL: in-place edits and deletions
                    // first, then the re-adds under new keys.
                    if (newKeys[i] != 0 && newKeys[i] != oldKeys[i]) { moved.Add(i); DelGmat(oldKeys[i]); }
                    else if (!ModifyGmatM(oldKeys[i], oldKeys[i], b[i], m[i])) return false;
                }
                foreach (int i in moved) if (!AddGmatM(newKeys[i], b[i], m[i])) return false;
            }
            finally { DB.EndUpdate(); }
            return true;
        }

        static bool AddL<T>(KeyedTable<T> t, List<uint> keys, List<T> d) where T : class, new()
        {
            if (keys == null || !SameCount(keys.Count, d) || !FreeKeys(t, keys)) return false;
            // Null rows are rejected before the update bracket opens.
            for (int i = 0; i < keys.Count; i++) if (d[i] == null) return false;
            DB.BeginUpdate();
            try { for (int i = 0; i < keys.Count; i++) t.Add(keys[i], d[i]); }
            finally { DB.EndUpdate(); }
            return true;
        }

        static bool ModifyL<T>(KeyedTable<T> t, List<uint> keys, List<T> d) where T : class, new()
        {
            if (keys == null || !SameCount(keys.Count, d)) return false;
            // Every key must already exist and every record must be non-null, or nothing is
            // written.
            for (int i = 0; i < keys.Count; i++) if (d[i] == null || !t.Exists(keys[i])) return false;
            DB.BeginUpdate();
            try { for (int i = 0; i < keys.Count; i++) t.Modify(keys[i], d[i]); }
            finally { DB.EndUpdate(); }
            return true;
        }

        /// <summary>
        /// The public methods below only fix the record types for the generic helpers; k holds
        /// keys, o old keys and n new keys.
        /// </summary>
        public bool AddSproFlipBeam(List<uint> k, List<T_SPRO_D_CS> d, List<T_SPRO_FLIP_BEAM_CS> s) { return AddSproL(k, d, s); }
        public bool ModifySproFlipBeam(List<uint> o, List<uint> n, List<T_SPRO_D_CS> d, List<T_SPRO_FLIP_BEAM_CS> s) { return ModifySproL(o, n, d, s); }
        public bool AddSproFlipLSpring(List<uint> k, List<T_SPRO_D_CS> d, List<T_SPRO_FLIP_LSPRING_CS> s) { return AddSproL(k, d, s); }
        public bool ModifySproFlipLSpring(List<uint> o, List<uint> n, List<T_SPRO_D_CS> d, List<T_SPRO_FLIP_LSPRING_CS> s) { return ModifySproL(o, n, d, s); }

        public bool ModifyGmatSoliFluk(List<uint> o, List<uint> n, List<T_GMAT_BASE_CS> b, List<T_GMAT_MODEL_SOLIFLUK_CS> m) { return ModifyGmatL(o, n, b, m); }
        public bool ModifyGmatFlipMSpring(List<uint> o, List<uint> n, List<T_GMAT_BASE_CS> b, List<T_GMAT_MODEL_FLIP_MSPRING_CS> m) { return ModifyGmatL(o, n, b, m); }
        public bool ModifyGmatFlipLPlane(List<uint> o, List<uint> n, List<T_GMAT_BASE_CS> b, List<T_GMAT_MODEL_FLIP_LPLANE_CS> m) { return ModifyGmatL(o, n, b, m); }
        public bool ModifyGmatFlipCtGlass(List<uint> o, List<uint> n, List<T_GMAT_BASE_CS> b, List<T_GMAT_MODEL_FLIP_CTGLASS_CS> m) { return ModifyGmatL(o, n, b, m); }

        public bool AddGmap(List<uint> keys, List<T_GMAP_CS> d) { return AddL(_gmap, keys, d); }
        public bool ModifyGmap(List<uint> keys, List<T_GMAP_CS> d) { return ModifyL(_gmap, keys, d); }
        public bool AddGmas(List<uint> keys, List<T_GMAS_CS> d) { return AddL(_gmas, keys, d); }
        public bool ModifyGmas(List<uint> keys, List<T_GMAS_CS> d) { return ModifyL(_gmas, keys, d); }
    }
}
