using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace GTS2D_adp
{
    /// <summary>What changed in the selection (passed to ObserverSelect.notify).</summary>
    public class SelectionNotify
    {
        public object Sender;
        public SelectType Type;
        public uint[] Keys = new uint[0];
        /// <summary>True when the whole selection was cleared.</summary>
        public bool Cleared;
    }

    /// <summary>A dialog that follows the current selection (AttachObserver/DettachObserver).</summary>
    public interface ObserverSelect
    {
        void notify(SelectionNotify selNotify);
    }

    /// <summary>Receives keys picked for an active select button.</summary>
    public delegate void PickedKeysHandler(uint[] keys);

    /// <summary>
    /// The current selection of the model view, per select type. There is no drawn view to pick in:
    /// while a select button is active (BeginPick), keys typed on the main window's command line
    /// (e.g. "1 2 5to8") are handed to it through HandleTypedKeys and added to the selection.
    /// </summary>
    public class SelectCtrl
    {
        readonly Dictionary<SelectType, SortedSet<uint>> _sel = new Dictionary<SelectType, SortedSet<uint>>();
        readonly List<ObserverSelect> _observers = new List<ObserverSelect>();
        object _pickOwner;
        PickedKeysHandler _pickHandler;

        public SelectType PickType { get; private set; }
        public bool IsPicking { get { return _pickOwner != null; } }
        public object PickOwner { get { return _pickOwner; } }
        public bool QuadElemMode { get; private set; }

        internal void Reset()
        {
            _sel.Clear();
            _pickOwner = null; _pickHandler = null;
        }

        public void AttachObserver(ObserverSelect o) { if (o != null && !_observers.Contains(o)) _observers.Add(o); }
        public void DettachObserver(ObserverSelect o) { _observers.Remove(o); }

        /// <summary>Adds keys of a type to the selection and tells the observers.</summary>
        public void AddSelect(object sender, IEnumerable<uint> keys, SelectType type)
        {
            SortedSet<uint> set;
            if (!_sel.TryGetValue(type, out set)) _sel[type] = set = new SortedSet<uint>();
            List<uint> added = new List<uint>();
            if (keys != null) foreach (uint k in keys) if (k != 0 && set.Add(k)) added.Add(k);
            Notify(new SelectionNotify { Sender = sender, Type = type, Keys = added.ToArray() });
        }

        public void AddSelect(object sender, uint key, SelectType type) { AddSelect(sender, new uint[] { key }, type); }

        /// <summary>Removes keys of a type from the selection.</summary>
        public void Deselect(object sender, IEnumerable<uint> keys, SelectType type)
        {
            SortedSet<uint> set;
            if (!_sel.TryGetValue(type, out set) || keys == null) return;
            foreach (uint k in keys) set.Remove(k);
            Notify(new SelectionNotify { Sender = sender, Type = type });
        }

        /// <summary>Clears the whole selection.</summary>
        public void DeselectAll(object sender)
        {
            bool had = false;
            foreach (SortedSet<uint> s in _sel.Values) if (s.Count > 0) had = true;
            _sel.Clear();
            if (had) Notify(new SelectionNotify { Sender = sender, Cleared = true });
        }

        public int GetCurSelectCount()
        {
            int n = 0;
            foreach (SortedSet<uint> s in _sel.Values) n += s.Count;
            return n;
        }

        public uint[] GetCurSelectKeyArray(SelectType type)
        {
            SortedSet<uint> set;
            if (!_sel.TryGetValue(type, out set)) return new uint[0];
            uint[] a = new uint[set.Count];
            set.CopyTo(a);
            return a;
        }

        /// <summary>Element picking takes quadrilateral elements only while on (kept as state).</summary>
        public void SetQuadElemMode(bool on) { QuadElemMode = on; }

        void Notify(SelectionNotify n)
        {
            foreach (ObserverSelect o in _observers.ToArray())
                if (_observers.Contains(o) && !ReferenceEquals(o, n.Sender)) o.notify(n);
        }

        // ---- picking by typed keys ----------------------------------------------------------

        /// <summary>Makes owner (a select button) the receiver of typed keys of the given type until EndPick.</summary>
        public void BeginPick(object owner, SelectType type, PickedKeysHandler handler)
        {
            _pickOwner = owner; PickType = type; _pickHandler = handler;
        }

        /// <summary>Ends picking if owner is the active receiver.</summary>
        public void EndPick(object owner)
        {
            if (ReferenceEquals(owner, _pickOwner)) { _pickOwner = null; _pickHandler = null; }
        }

        /// <summary>
        /// Hands a typed command line to the active select button: "1 2 5to8", "3,4", "10 to 20 by 2".
        /// The keys are added to the selection of PickType and given to the button's handler.
        /// False (line left for the caller) when no button is active or the line is not a key list.
        /// </summary>
        public bool HandleTypedKeys(string line)
        {
            if (!IsPicking) return false;
            List<uint> keys = new List<uint>();
            if (!ParseKeys(line, keys) || keys.Count == 0) return false;
            // As the view would, pick only what exists: the other keys are dropped and named.
            Func<uint, bool> exists = ExistsOf(PickType);
            List<uint> missing = exists == null ? new List<uint>() : keys.FindAll(k => !exists(k));
            if (missing.Count > 0)
            {
                keys.RemoveAll(missing.Contains);
                MLib.MCommandLine cl = DBAdapter.GetDocPoint().CtrlManager.GetCommandLine();
                if (cl != null) cl.PrintAnswer("Not found, dropped: " + string.Join(" ", missing));
                if (keys.Count == 0) return true;
            }
            PickedKeysHandler h = _pickHandler;
            AddSelect(_pickOwner, keys, PickType);
            if (h != null) h(keys.ToArray());
            return true;
        }

        // The test whether a key of the select type exists (null where the keys are not of one table).
        static Func<uint, bool> ExistsOf(SelectType type)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            switch (type)
            {
                case SelectType.NODE: return db.meshAdapter.NodeTable.Exists;
                case SelectType.ELEMENT: return db.meshAdapter.ElemTable.Exists;
                case SelectType.EDGE: return k => db.meshAdapter.ElemTable.Exists(k / EdgeSide.SideFactor);
                case SelectType.MESH: return db.meshAdapter.MeshTable.Exists;
                case SelectType.POINT: return db.geomAdapter.PontTable.Exists;
                case SelectType.CURVE: return db.geomAdapter.CurvTable.Exists;
                case SelectType.SURFACE: return db.geomAdapter.SurfTable.Exists;
            }
            return null;
        }

        /// <summary>Parses a key list ("1 2 5to8", commas or blanks between items); false on anything else.</summary>
        public static bool ParseKeys(string line, List<uint> keys)
        {
            if (string.IsNullOrWhiteSpace(line)) return false;
            string s = Regex.Replace(line.Trim(), @"\s*(to|by|-)\s*", m => m.Groups[1].Value.ToLowerInvariant(), RegexOptions.IgnoreCase);
            foreach (string tok in s.Split(new[] { ' ', ',', ';', '\t' }, StringSplitOptions.RemoveEmptyEntries))
            {
                Match m = Regex.Match(tok, @"^(\d+)(?:(?:to|-)(\d+)(?:by(\d+))?)?$", RegexOptions.IgnoreCase);
                if (!m.Success) return false;
                uint a, b = 0, step = 1;
                if (!uint.TryParse(m.Groups[1].Value, out a)) return false;
                if (m.Groups[2].Success && !uint.TryParse(m.Groups[2].Value, out b)) return false;
                if (m.Groups[3].Success && (!uint.TryParse(m.Groups[3].Value, out step) || step == 0)) return false;
                if (!m.Groups[2].Success) { keys.Add(a); continue; }
                if (b < a) { uint t = a; a = b; b = t; }
                if ((b - a) / step > 1000000) return false;
                for (ulong k = a; k <= b; k += step) keys.Add((uint)k);
            }
            return true;
        }
    }
}
