using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace GTS2D_adp
{
    /// <summary>
    /// Deep copy of the model records (T_*_CS): every public instance field is copied; lists, arrays
    /// and nested records are copied element by element, so a stored record never shares an object
    /// with the caller's record.
    /// </summary>
    public static class RecordCopy
    {
        static readonly Dictionary<Type, FieldInfo[]> s_fields = new Dictionary<Type, FieldInfo[]>();

        static FieldInfo[] Fields(Type t)
        {
            lock (s_fields)
            {
                FieldInfo[] f;
                if (!s_fields.TryGetValue(t, out f))
                {
                    f = t.GetFields(BindingFlags.Public | BindingFlags.Instance);
                    s_fields[t] = f;
                }
                return f;
            }
        }

        static bool IsPlain(Type t)
        {
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime)
                || t == typeof(System.Drawing.Color) || t.IsPointer;
        }

        /// <summary>Copies every public field of src into dst (dst keeps its identity; its lists are refilled).</summary>
        public static void CopyInto(object src, object dst)
        {
            if (src == null || dst == null) return;
            foreach (FieldInfo f in Fields(src.GetType()))
            {
                if (f.IsInitOnly && f.FieldType.IsValueType) continue;
                if (f.DeclaringType != null && !f.DeclaringType.IsAssignableFrom(dst.GetType())) continue;
                object sv = f.GetValue(src);
                object dv = f.GetValue(dst);
                object nv = CloneValue(sv, dv, f.FieldType);
                if (f.IsInitOnly) continue; // readonly reference: filled in place by CloneValue when possible
                if (!ReferenceEquals(nv, dv) || f.FieldType.IsValueType) f.SetValue(dst, nv);
            }
        }

        /// <summary>One-line text of a record's public fields: name=value, lists as [a,b], nested records as {..}.</summary>
        public static string Describe(object o)
        {
            if (o == null) return "null";
            Type t = o.GetType();
            if (o is string) return "\"" + ((string)o).Replace("\"", "'") + "\"";
            if (o is IFormattable && IsPlain(t)) return ((IFormattable)o).ToString(null, System.Globalization.CultureInfo.InvariantCulture);
            if (IsPlain(t)) return o.ToString();
            if (o is IEnumerable)
            {
                List<string> items = new List<string>();
                foreach (object e in (IEnumerable)o) items.Add(Describe(e));
                return "[" + string.Join(",", items) + "]";
            }
            List<string> parts = new List<string>();
            foreach (FieldInfo f in Fields(t)) parts.Add(f.Name + "=" + Describe(f.GetValue(o)));
            return "{" + string.Join(" ", parts) + "}";
        }

        /// <summary>Returns a deep copy of a record (or of any value a record field holds).</summary>
        public static T Clone<T>(T src) where T : class
        {
            return (T)CloneValue(src, null, typeof(T));
        }

        static object CloneValue(object sv, object dv, Type declared)
        {
            if (sv == null) return null;
            Type t = sv.GetType();
            if (IsPlain(t)) return sv;
            if (t.IsArray)
            {
                Array sa = (Array)sv;
                Type et = t.GetElementType();
                if (IsPlain(et)) return sa.Clone();
                Array na = (Array)sa.Clone();
                if (sa.Rank == 1)
                    for (int i = 0; i < sa.Length; i++) na.SetValue(CloneValue(sa.GetValue(i), null, et), i);
                return na;
            }
            if (sv is IList && t.IsGenericType)
            {
                IList sl = (IList)sv;
                IList dl = dv as IList;
                if (dl == null || ReferenceEquals(dl, sl) || dl.GetType() != t) dl = (IList)Activator.CreateInstance(t);
                else dl.Clear();
                Type et = t.GetGenericArguments()[0];
                foreach (object o in sl) dl.Add(CloneValue(o, null, et));
                return dl;
            }
            if (sv is IDictionary && t.IsGenericType)
            {
                IDictionary sd = (IDictionary)sv;
                IDictionary nd = (IDictionary)Activator.CreateInstance(t);
                foreach (DictionaryEntry e in sd) nd[e.Key] = CloneValue(e.Value, null, typeof(object));
                return nd;
            }
            if (sv is IEnumerable && t.IsGenericType && t.GetConstructor(Type.EmptyTypes) != null)
            {
                // other generic collections (HashSet, SortedSet, ...): a new one, filled through Add
                Type[] ga = t.GetGenericArguments();
                MethodInfo add = ga.Length == 1 ? t.GetMethod("Add", new[] { ga[0] }) : null;
                if (add != null)
                {
                    object nc = Activator.CreateInstance(t);
                    foreach (object o in (IEnumerable)sv) add.Invoke(nc, new[] { CloneValue(o, null, ga[0]) });
                    return nc;
                }
            }
            if (t.IsValueType) return sv; // a struct is copied by value when it is stored in a field
            object target = (dv != null && dv.GetType() == t && !ReferenceEquals(dv, sv)) ? dv : CreateLike(t, sv);
            if (target == null) return sv;
            CopyInto(sv, target);
            return target;
        }

        static object CreateLike(Type t, object sv)
        {
            if (t.GetConstructor(Type.EmptyTypes) != null) return Activator.CreateInstance(t);
            if (sv is ICloneable) return ((ICloneable)sv).Clone();
            return null;
        }
    }

    /// <summary>Base of every keyed table; lets the DBAdapter clear them all for a new project.</summary>
    public abstract class KeyedTableBase
    {
        static readonly List<WeakReference> s_tables = new List<WeakReference>();

        protected KeyedTableBase()
        {
            lock (s_tables) s_tables.Add(new WeakReference(this));
        }

        /// <summary>Removes every record.</summary>
        public abstract void Clear();

        /// <summary>The record type (T_*_CS) the table holds.</summary>
        public abstract Type RecordType { get; }

        /// <summary>Writes every record as one text line "key field=value ..." (solver input, debugging).</summary>
        public abstract void Dump(System.IO.TextWriter w);

        /// <summary>Every live table (ordered by creation).</summary>
        public static List<KeyedTableBase> All()
        {
            List<KeyedTableBase> r = new List<KeyedTableBase>();
            lock (s_tables) foreach (WeakReference w in s_tables) { KeyedTableBase t = w.Target as KeyedTableBase; if (t != null) r.Add(t); }
            return r;
        }

        internal static void ClearAll()
        {
            lock (s_tables)
            {
                s_tables.RemoveAll(w => !w.IsAlive);
                foreach (WeakReference w in s_tables) { KeyedTableBase t = w.Target as KeyedTableBase; if (t != null) t.Clear(); }
            }
        }
    }

    /// <summary>
    /// One table of model records of one kind, keyed by uint (keys start at 1; 0 is never a key).
    /// Records are copied in and out, so callers never hold the stored object.
    /// Each change is announced to the connected dialogs (NotifyCtrl) with the command codes given
    /// to the constructor (D_CMD.*_ADD / *_MFD / *_MFS / *_DEL, or one *_CMD for all; 0 = silent).
    /// </summary>
    public class KeyedTable<T> : KeyedTableBase where T : class, new()
    {
        readonly SortedDictionary<uint, T> _rows = new SortedDictionary<uint, T>();
        readonly Func<T, string> _name;
        readonly int _cmdAdd, _cmdMfd, _cmdMfs, _cmdDel;

        /// <summary>Table announcing nothing. name: how to read a record's name (default: its strName field).</summary>
        public KeyedTable(Func<T, string> name = null) : this(0, 0, 0, 0, name) { }

        /// <summary>Table announcing every change with one command code (e.g. D_CMD.NODE_CMD).</summary>
        public KeyedTable(int cmd, Func<T, string> name = null) : this(cmd, cmd, cmd, cmd, name) { }

        /// <summary>Table announcing add, modify (before/after) and delete with their own codes.</summary>
        public KeyedTable(int cmdAdd, int cmdMfd, int cmdMfs, int cmdDel, Func<T, string> name = null)
        {
            _cmdAdd = cmdAdd; _cmdMfd = cmdMfd; _cmdMfs = cmdMfs; _cmdDel = cmdDel;
            _name = name ?? DefaultName();
        }

        static Func<T, string> DefaultName()
        {
            FieldInfo f = typeof(T).GetField("strName", BindingFlags.Public | BindingFlags.Instance);
            if (f == null || f.FieldType != typeof(string)) return null;
            return r => (string)f.GetValue(r);
        }

        /// <summary>Number of records.</summary>
        public int Count { get { return _rows.Count; } }

        /// <summary>True when the key holds a record.</summary>
        public bool Exists(uint key) { return _rows.ContainsKey(key); }

        /// <summary>Stores a copy under the given key; false if the key is 0, taken or rec is null.</summary>
        public bool Add(uint key, T rec)
        {
            if (key == 0 || rec == null || _rows.ContainsKey(key)) return false;
            _rows[key] = RecordCopy.Clone(rec);
            Post(_cmdAdd, key);
            return true;
        }

        /// <summary>Stores a copy under a new key (NewKey) and returns that key (0 if rec is null).</summary>
        public uint Add(T rec)
        {
            uint key = NewKey();
            return Add(key, rec) ? key : 0;
        }

        /// <summary>Replaces the record of an existing key with a copy of rec, then announces it (a dialog reloading rec on the notice
        /// changes nothing stored); false if the key is absent.</summary>
        public bool Modify(uint key, T rec)
        {
            if (rec == null || !_rows.ContainsKey(key)) return false;
            _rows[key] = RecordCopy.Clone(rec);
            Post(_cmdMfd, key);
            Post(_cmdMfs, key);
            return true;
        }

        /// <summary>Adds or modifies, whichever applies.</summary>
        public bool Set(uint key, T rec) { return Exists(key) ? Modify(key, rec) : Add(key, rec); }

        /// <summary>Removes the record; false if the key is absent.</summary>
        public bool Delete(uint key)
        {
            if (!_rows.Remove(key)) return false;
            Post(_cmdDel, key);
            return true;
        }

        /// <summary>Fills the caller's record with a copy of the stored one; false if the key is absent.</summary>
        public bool Get(uint key, T rec)
        {
            T r;
            if (rec == null || !_rows.TryGetValue(key, out r)) return false;
            RecordCopy.CopyInto(r, rec);
            return true;
        }

        /// <summary>Returns a new copy of the stored record, or null.</summary>
        public T Get(uint key)
        {
            T r;
            return _rows.TryGetValue(key, out r) ? RecordCopy.Clone(r) : null;
        }

        /// <summary>The stored record itself, for reading inside the adapters only (do not change it; null if absent).</summary>
        public T Peek(uint key)
        {
            T r;
            return _rows.TryGetValue(key, out r) ? r : null;
        }

        /// <summary>All keys, ascending.</summary>
        public uint[] Keys()
        {
            uint[] k = new uint[_rows.Count];
            _rows.Keys.CopyTo(k, 0);
            return k;
        }

        /// <summary>Keys (ascending) whose stored record matches the test.</summary>
        public uint[] KeysWhere(Func<T, bool> test)
        {
            List<uint> k = new List<uint>();
            foreach (KeyValuePair<uint, T> p in _rows) if (test(p.Value)) k.Add(p.Key);
            return k.ToArray();
        }

        /// <summary>Number of stored records matching the test.</summary>
        public int CountWhere(Func<T, bool> test)
        {
            int n = 0;
            foreach (T r in _rows.Values) if (test(r)) n++;
            return n;
        }

        /// <summary>Fills keys with all keys (ascending) and returns their number (the Get…KeyList shape).</summary>
        public int GetKeyList(out uint[] keys)
        {
            keys = Keys();
            return keys.Length;
        }

        /// <summary>Largest key + 1 (1 for an empty table).</summary>
        public uint NewKey()
        {
            uint max = 0;
            foreach (uint k in _rows.Keys) max = k; // ascending
            return max + 1;
        }

        /// <summary>Largest key in use (0 for an empty table).</summary>
        public uint LargeKey()
        {
            uint max = 0;
            foreach (uint k in _rows.Keys) max = k;
            return max;
        }

        /// <summary>Smallest unused key from 1.</summary>
        public uint FreeKey()
        {
            uint want = 1;
            foreach (uint k in _rows.Keys) { if (k != want) break; want++; }
            return want;
        }

        /// <summary>Key of the first record whose name equals name (0 if none or no name field).</summary>
        public uint FindKey(string name)
        {
            if (_name == null || name == null) return 0;
            foreach (KeyValuePair<uint, T> p in _rows)
                if (string.Equals(_name(p.Value), name, StringComparison.Ordinal)) return p.Key;
            return 0;
        }

        /// <summary>Name of the record (null if absent or no name field).</summary>
        public string NameOf(uint key)
        {
            T r;
            return (_name != null && _rows.TryGetValue(key, out r)) ? _name(r) : null;
        }

        /// <summary>Removes every record (no notice).</summary>
        public override void Clear() { _rows.Clear(); }

        public override Type RecordType { get { return typeof(T); } }

        public override void Dump(System.IO.TextWriter w)
        {
            foreach (KeyValuePair<uint, T> p in _rows) w.WriteLine(p.Key + " " + RecordCopy.Describe(p.Value));
        }

        void Post(int cmd, uint key)
        {
            if (cmd != 0) DBAdapter.GetDocPoint().PostUpdate(cmd, key);
        }
    }
}
