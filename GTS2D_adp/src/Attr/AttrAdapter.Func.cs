/*
 * Keeps one KeyedTable for each kind of function or smaller attribute record and gives each kind
 * typed Add, Get, Modify, Del and lookup methods that forward to shared static helpers. Most
 * adders go through AddNamed, which lets the table pick the key and refuses an empty or taken
 * name. Most modifiers go through NameFree, which lets a record keep its own name. Drain
 * properties are stored under keys the caller chooses. Drain assignments need an existing
 * property, and DelDpro removes them with it. Replacement rows are checked against the
 * ground-material table _gmat.
 */
using System;
using System.Collections.Generic;
using gdbAdapter;

namespace GTS2D_adp
{
    // Function tables and the smaller attribute records. A named record must have a name that no
    // other record of its table has, since the dialogs find records by name (Get…Key).
    public partial class AttrAdapter
    {
        /// <summary>
        /// Each table is built with four D_CMD codes, in ADD, MFD, MFS, DEL order.
        /// </summary>
        readonly KeyedTable<T_EPFC_CS> _epfc = new KeyedTable<T_EPFC_CS>(D_CMD.EPFC_ADD, D_CMD.EPFC_MFD, D_CMD.EPFC_MFS, D_CMD.EPFC_DEL);
        readonly KeyedTable<T_CPFC_CS> _cpfc = new KeyedTable<T_CPFC_CS>(D_CMD.CPFC_ADD, D_CMD.CPFC_MFD, D_CMD.CPFC_MFS, D_CMD.CPFC_DEL);
        readonly KeyedTable<T_MPFC_CS> _mpfc = new KeyedTable<T_MPFC_CS>(D_CMD.MPFC_ADD, D_CMD.MPFC_MFD, D_CMD.MPFC_MFS, D_CMD.MPFC_DEL);
        readonly KeyedTable<T_NLFC_CS> _nlfc = new KeyedTable<T_NLFC_CS>(D_CMD.NLFC_ADD, D_CMD.NLFC_MFD, D_CMD.NLFC_MFS, D_CMD.NLFC_DEL);
        readonly KeyedTable<T_HBFC_CS> _hbfc = new KeyedTable<T_HBFC_CS>(D_CMD.HBFC_ADD, D_CMD.HBFC_MFS, D_CMD.HBFC_MFS, D_CMD.HBFC_DEL);
        readonly KeyedTable<T_SHFC_CS> _shfc = new KeyedTable<T_SHFC_CS>(D_CMD.SHFC_ADD, D_CMD.SHFC_MFS, D_CMD.SHFC_MFS, D_CMD.SHFC_DEL);
        readonly KeyedTable<T_USPF_CS> _uspf = new KeyedTable<T_USPF_CS>(D_CMD.USPF_ADD, D_CMD.USPF_MFD, D_CMD.USPF_MFS, D_CMD.USPF_DEL);
        readonly KeyedTable<T_STCO_CS> _stco = new KeyedTable<T_STCO_CS>(D_CMD.STCO_ADD, D_CMD.STCO_MFD, D_CMD.STCO_MFS, D_CMD.STCO_DEL);
        readonly KeyedTable<T_FDFC_CS> _fdfc = new KeyedTable<T_FDFC_CS>(D_CMD.FDFC_ADD, D_CMD.FDFC_MFD, D_CMD.FDFC_MFS, D_CMD.FDFC_DEL);
        readonly KeyedTable<T_PDFC_CS> _pdfc = new KeyedTable<T_PDFC_CS>(D_CMD.PDFC_ADD, D_CMD.PDFC_MFD, D_CMD.PDFC_MFS, D_CMD.PDFC_DEL);
        readonly KeyedTable<T_SFFC_CS> _sffc = new KeyedTable<T_SFFC_CS>(D_CMD.SFFC_ADD, D_CMD.SFFC_MFD, D_CMD.SFFC_MFS, D_CMD.SFFC_DEL);
        readonly KeyedTable<T_ASFT_CS> _asft = new KeyedTable<T_ASFT_CS>(D_CMD.ASFT_ADD, D_CMD.ASFT_MFD, D_CMD.ASFT_MFS, D_CMD.ASFT_DEL);
        readonly KeyedTable<T_DPRO_CS> _dpro = new KeyedTable<T_DPRO_CS>(D_CMD.DPRO_ADD, D_CMD.DPRO_MFD, D_CMD.DPRO_MFS, D_CMD.DPRO_DEL);
        readonly KeyedTable<T_STFF_CS> _stff = new KeyedTable<T_STFF_CS>(D_CMD.STFF_ADD, D_CMD.STFF_MFS, D_CMD.STFF_MFS, D_CMD.STFF_DEL);
        /// <summary>
        /// _prev is built with no command codes and is only read in this class, through GetPrev and
        /// GetPrevKeyList.
        /// </summary>
        readonly KeyedTable<T_PREV_CS> _prev = new KeyedTable<T_PREV_CS>();
        readonly KeyedTable<T_RSFT_CS> _rsft = new KeyedTable<T_RSFT_CS>(D_CMD.RSFT_ADD, D_CMD.RSFT_MFD, D_CMD.RSFT_MFS, D_CMD.RSFT_DEL);
        readonly KeyedTable<T_SSFT_CS> _ssft = new KeyedTable<T_SSFT_CS>(D_CMD.SSFT_ADD, D_CMD.SSFT_MFD, D_CMD.SSFT_MFS, D_CMD.SSFT_DEL);
        readonly KeyedTable<T_DPRA_CS> _dpra = new KeyedTable<T_DPRA_CS>(D_CMD.DPRA_ADD, D_CMD.DPRA_MFD, D_CMD.DPRA_MFS, D_CMD.DPRA_DEL);
        readonly KeyedTable<T_ANFC_CS> _anfc = new KeyedTable<T_ANFC_CS>(D_CMD.ANFC_ADD, D_CMD.ANFC_MFD, D_CMD.ANFC_MFS, D_CMD.ANFC_DEL);

        // Stores d under a new key; 0 when the name is empty or taken.
        static uint AddNamed<T>(KeyedTable<T> t, T d, string name) where T : class, new()
        {
            // A non-zero FindKey result means another record already uses the name. The new
            // record's key comes from t.Add(d), and 0 reaches callers as failure.
            if (string.IsNullOrEmpty(name) || t.FindKey(name) != 0) return 0;
            return t.Add(d);
        }

        /// <summary>
        /// A name passes when no record uses it or only the record at key does. Example: if key 7
        /// is named "A", then Modify(7, "A") passes and Modify(8, "A") fails.
        /// </summary>
        static bool NameFree<T>(KeyedTable<T> t, uint key, string name) where T : class, new()
        {
            if (string.IsNullOrEmpty(name)) return false;
            uint k = t.FindKey(name);
            return k == 0 || k == key;
        }

        // Deletes every key; false when one of them was absent.
        static bool DelKeys<T>(KeyedTable<T> t, uint[] keys) where T : class, new()
        {
            if (keys == null) return false;
            bool all = true;
            // &= does not short-circuit, so one missing key does not stop the keys after it from
            // being deleted; the result is false if any Delete returned false. A null array gives
            // false and an empty array gives true.
            foreach (uint k in keys) all &= t.Delete(k);
            return all;
        }

        /// <summary>
        /// Each named kind follows this pattern: a null record or a rejected name fails before the
        /// table is touched, and Modify runs only after NameFree passes.
        /// </summary>
        public bool AddEpfc(T_EPFC_CS d) { return d != null && AddNamed(_epfc, d, d.strName) != 0; }
        public bool GetEpfc(uint key, T_EPFC_CS d) { return _epfc.Get(key, d); }
        public bool ModifyEpfc(uint key, T_EPFC_CS d) { return d != null && NameFree(_epfc, key, d.strName) && _epfc.Modify(key, d); }
        public bool DelEpfc(uint[] keys) { return DelKeys(_epfc, keys); }
        /// <summary>
        /// FindKey returns 0 for a name no record has, the same value AddNamed checks for.
        /// </summary>
        public uint GetEpfcKey(string name) { return _epfc.FindKey(name); }
        /// <summary>
        /// Key lists come back through the out parameter, and the return value is the count.
        /// </summary>
        public int GetEpfcKeyList(out uint[] keys) { return _epfc.GetKeyList(out keys); }

        public bool AddCpfc(T_CPFC_CS d) { return d != null && AddNamed(_cpfc, d, d.strName) != 0; }
        public bool GetCpfc(uint key, T_CPFC_CS d) { return _cpfc.Get(key, d); }
        public bool ModifyCpfc(uint key, T_CPFC_CS d) { return d != null && NameFree(_cpfc, key, d.strName) && _cpfc.Modify(key, d); }
        public bool DelCpfc(uint[] keys) { return DelKeys(_cpfc, keys); }
        public uint GetCpfcKey(string name) { return _cpfc.FindKey(name); }
        public int GetCpfcKeyList(out uint[] keys) { return _cpfc.GetKeyList(out keys); }

        public bool AddMpfc(T_MPFC_CS d) { return d != null && AddNamed(_mpfc, d, d.strName) != 0; }
        public bool GetMpfc(uint key, T_MPFC_CS d) { return _mpfc.Get(key, d); }
        public bool ModifyMpfc(uint key, T_MPFC_CS d) { return d != null && NameFree(_mpfc, key, d.strName) && _mpfc.Modify(key, d); }
        public bool DelMpfc(uint[] keys) { return DelKeys(_mpfc, keys); }
        public uint GetMpfcKey(string name) { return _mpfc.FindKey(name); }
        public int GetMpfcKeyList(out uint[] keys) { return _mpfc.GetKeyList(out keys); }

        public bool AddNlfc(T_NLFC_CS d) { return d != null && AddNamed(_nlfc, d, d.strName) != 0; }
        public bool GetNlfc(uint key, T_NLFC_CS d) { return _nlfc.Get(key, d); }
        public bool ModifyNlfc(uint key, T_NLFC_CS d) { return d != null && NameFree(_nlfc, key, d.strName) && _nlfc.Modify(key, d); }
        public bool DelNlfc(uint[] keys) { return DelKeys(_nlfc, keys); }
        public uint GetNlfcKey(string name) { return _nlfc.FindKey(name); }
        public int GetNlfcKeyList(out uint[] keys) { return _nlfc.GetKeyList(out keys); }

        public bool AddHbfc(T_HBFC_CS d) { return d != null && AddNamed(_hbfc, d, d.strName) != 0; }
        public bool GetHbfc(uint key, T_HBFC_CS d) { return _hbfc.Get(key, d); }
        public bool ModifyHbfc(uint key, T_HBFC_CS d) { return d != null && NameFree(_hbfc, key, d.strName) && _hbfc.Modify(key, d); }
        public bool DelHbfc(uint[] keys) { return DelKeys(_hbfc, keys); }
        public uint GetHbfcKey(string name) { return _hbfc.FindKey(name); }
        public int GetHbfcKeyList(ref uint[] keys) { return _hbfc.GetKeyList(out keys); }

        public bool AddShfc(T_SHFC_CS d) { return d != null && AddNamed(_shfc, d, d.strName) != 0; }
        public bool GetShfc(uint key, T_SHFC_CS d) { return _shfc.Get(key, d); }
        public bool ModifyShfc(uint key, T_SHFC_CS d) { return d != null && NameFree(_shfc, key, d.strName) && _shfc.Modify(key, d); }
        public bool DelShfc(uint[] keys) { return DelKeys(_shfc, keys); }
        public uint GetShfcKey(string name) { return _shfc.FindKey(name); }
        public int GetShfcKeyList(ref uint[] keys) { return _shfc.GetKeyList(out keys); }

        public bool AddStco(T_STCO_CS d) { return d != null && AddNamed(_stco, d, d.strName) != 0; }
        public bool GetStco(uint key, T_STCO_CS d) { return _stco.Get(key, d); }
        public bool ModifyStco(uint key, T_STCO_CS d) { return d != null && NameFree(_stco, key, d.strName) && _stco.Modify(key, d); }
        public bool DelStco(uint[] keys) { return DelKeys(_stco, keys); }
        public uint GetStcoKey(string name) { return _stco.FindKey(name); }
        public int GetStcoKeyList(out uint[] keys) { return _stco.GetKeyList(out keys); }

        public bool AddFdfc(T_FDFC_CS d) { return d != null && AddNamed(_fdfc, d, d.strName) != 0; }
        public bool GetFdfc(uint key, T_FDFC_CS d) { return _fdfc.Get(key, d); }
        public bool ModifyFdfc(uint key, T_FDFC_CS d) { return d != null && NameFree(_fdfc, key, d.strName) && _fdfc.Modify(key, d); }
        public bool DelFdfc(uint[] keys) { return DelKeys(_fdfc, keys); }
        public uint GetFdfcKey(string name) { return _fdfc.FindKey(name); }
        public int GetFdfcKeyList(out uint[] keys) { return _fdfc.GetKeyList(out keys); }

        public bool AddPdfc(T_PDFC_CS d) { return d != null && AddNamed(_pdfc, d, d.strName) != 0; }
        public bool GetPdfc(uint key, T_PDFC_CS d) { return _pdfc.Get(key, d); }
        public bool ModifyPdfc(uint key, T_PDFC_CS d) { return d != null && NameFree(_pdfc, key, d.strName) && _pdfc.Modify(key, d); }
        public bool DelPdfc(uint[] keys) { return DelKeys(_pdfc, keys); }
        public uint GetPdfcKey(string name) { return _pdfc.FindKey(name); }
        public int GetPdfcKeyList(out uint[] keys) { return _pdfc.GetKeyList(out keys); }

        public bool AddAsft(T_ASFT_CS d) { return d != null && AddNamed(_asft, d, d.strName) != 0; }
        public bool GetAsft(uint key, T_ASFT_CS d) { return _asft.Get(key, d); }
        public bool ModifyAsft(uint key, T_ASFT_CS d) { return d != null && NameFree(_asft, key, d.strName) && _asft.Modify(key, d); }
        public bool DelAsft(uint[] keys) { return DelKeys(_asft, keys); }
        public uint GetAsftKey(string name) { return _asft.FindKey(name); }
        public int GetAsftKeyList(out uint[] keys) { return _asft.GetKeyList(out keys); }

        /// <summary>
        /// Existence checks go straight to the table and do not depend on names.
        /// </summary>
        public bool isExistStco(uint key) { return _stco.Exists(key); }

        /// <summary>
        /// This overload keeps the caller's key; the name must be unused or already belong to that
        /// same key.
        /// </summary>
        public bool AddUspf(uint key, T_USPF_CS d) { return d != null && NameFree(_uspf, key, d.strName) && _uspf.Add(key, d); }
        public bool AddUspf(T_USPF_CS d) { return d != null && AddNamed(_uspf, d, d.strName) != 0; }
        /// <summary>
        /// Each row goes through the name-checked AddUspf, and its result is not looked at, so a
        /// row with an empty or taken name is dropped without notice. Two rows named "A" in one
        /// list leave only the first stored. A null list does nothing.
        /// </summary>
        public void AddUspfList(List<T_USPF_CS> list) { if (list != null) foreach (T_USPF_CS d in list) AddUspf(d); }
        public bool GetUspf(uint key, T_USPF_CS d) { return _uspf.Get(key, d); }
        public bool ModifyUspf(uint key, T_USPF_CS d) { return d != null && NameFree(_uspf, key, d.strName) && _uspf.Modify(key, d); }
        public bool DelUspf(uint[] keys) { return DelKeys(_uspf, keys); }
        public UInt32 GetUspfKey(string name) { return _uspf.FindKey(name); }
        public int GetUspfKeyList(out uint[] keys) { return _uspf.GetKeyList(out keys); }
        /// <summary>
        /// A key taken here can be passed to AddUspf(key, d).
        /// </summary>
        public uint GetUspfNewKey() { return _uspf.NewKey(); }
        public bool isExistUspf(uint key) { return _uspf.Exists(key); }

        /// <summary>
        /// Drain properties are stored under caller-chosen keys with no name rule.
        /// </summary>
        public bool AddDpro(uint key, T_DPRO_CS d) { return _dpro.Add(key, d); }
        public bool ModifyDpro(uint key, T_DPRO_CS d) { return _dpro.Modify(key, d); }
        public bool GetDpro(uint key, T_DPRO_CS d) { return _dpro.Get(key, d); }
        // Deleting a drain property also removes its assignments.
        public bool DelDpro(uint[] keys)
        {
            if (keys == null) return false;
            // Assignments are removed first, so none is left pointing at a deleted property.
            // KeysWhere returns an array, so the matching keys are collected before the inner loop
            // deletes any of them.
            foreach (uint k in keys) foreach (uint a in _dpra.KeysWhere(d => d.DproK == k)) _dpra.Delete(a);
            return DelKeys(_dpro, keys);
        }
        public int GetDproKeyList(out uint[] keys) { return _dpro.GetKeyList(out keys); }
        /// <summary>
        /// A key taken here can be passed to AddDpro.
        /// </summary>
        public uint GetDproNewKey() { return _dpro.NewKey(); }

        public bool AddStff(T_STFF_CS d) { return d != null && AddNamed(_stff, d, d.strName) != 0; }
        /// <summary>
        /// SetStff is the only writer for existing Stff records and uses the same name rule as the
        /// Modify methods.
        /// </summary>
        public bool SetStff(uint key, T_STFF_CS d) { return d != null && NameFree(_stff, key, d.strName) && _stff.Set(key, d); }
        public bool GetStff(uint key, T_STFF_CS d) { return _stff.Get(key, d); }
        /// <summary>
        /// Unlike the other deleters, DelStff removes one key and returns Delete's own result.
        /// </summary>
        public bool DelStff(uint key) { return _stff.Delete(key); }
        public int GetStffKeyList(out uint[] keys) { return _stff.GetKeyList(out keys); }

        /// <summary>
        /// These tables are read here by key or, for Rsft, Ssft and Anfc, by name; their writers
        /// follow further down.
        /// </summary>
        public bool GetSffc(uint key, T_SFFC_CS d) { return _sffc.Get(key, d); }
        public int GetSffcKeyList(out uint[] keys) { return _sffc.GetKeyList(out keys); }
        public bool GetPrev(uint key, T_PREV_CS d) { return _prev.Get(key, d); }
        public int GetPrevKeyList(out uint[] keys) { return _prev.GetKeyList(out keys); }
        public bool GetRsft(uint key, T_RSFT_CS d) { return _rsft.Get(key, d); }
        public int GetRsftKeyList(out uint[] keys) { return _rsft.GetKeyList(out keys); }
        public uint GetRsftKey(string name) { return _rsft.FindKey(name); }
        public bool GetSsft(uint key, T_SSFT_CS d) { return _ssft.Get(key, d); }
        public int GetSsftKeyList(out uint[] keys) { return _ssft.GetKeyList(out keys); }
        public uint GetSsftKey(string name) { return _ssft.FindKey(name); }
        public bool GetDpra(uint key, T_DPRA_CS d) { return _dpra.Get(key, d); }
        public int GetDpraKeyList(out uint[] keys) { return _dpra.GetKeyList(out keys); }
        public bool GetAnfc(uint key, T_ANFC_CS d) { return _anfc.Get(key, d); }
        public int GetAnfcKeyList(out uint[] keys) { return _anfc.GetKeyList(out keys); }
        public uint GetAnfcKey(string name) { return _anfc.FindKey(name); }

        // Writers of the tables above, for the dialogs that define them (their *_ADD/_MFS/_DEL notices are heard by the lists).
        public bool AddSffc(T_SFFC_CS d) { return d != null && AddNamed(_sffc, d, d.strName) != 0; }
        /// <summary>
        /// Modify for Sffc, Rsft, Ssft and Anfc uses the same NameFree rule, so renaming a record
        /// to another record's name fails.
        /// </summary>
        public bool ModifySffc(uint key, T_SFFC_CS d) { return d != null && NameFree(_sffc, key, d.strName) && _sffc.Modify(key, d); }
        public bool DelSffc(uint[] keys) { return DelKeys(_sffc, keys); }
        public bool AddRsft(T_RSFT_CS d) { return d != null && AddNamed(_rsft, d, d.strName) != 0; }
        public bool ModifyRsft(uint key, T_RSFT_CS d) { return d != null && NameFree(_rsft, key, d.strName) && _rsft.Modify(key, d); }
        public bool DelRsft(uint[] keys) { return DelKeys(_rsft, keys); }
        public bool AddSsft(T_SSFT_CS d) { return d != null && AddNamed(_ssft, d, d.strName) != 0; }
        public bool ModifySsft(uint key, T_SSFT_CS d) { return d != null && NameFree(_ssft, key, d.strName) && _ssft.Modify(key, d); }
        public bool DelSsft(uint[] keys) { return DelKeys(_ssft, keys); }
        public bool AddAnfc(T_ANFC_CS d) { return d != null && AddNamed(_anfc, d, d.strName) != 0; }
        public bool ModifyAnfc(uint key, T_ANFC_CS d) { return d != null && NameFree(_anfc, key, d.strName) && _anfc.Modify(key, d); }
        public bool DelAnfc(uint[] keys) { return DelKeys(_anfc, keys); }
        /// <summary>
        /// An assignment is stored only when the drain property named by its DproK exists, so each
        /// stored assignment starts out tied to a live property that DelDpro can remove it with.
        /// </summary>
        public bool AddDpra(uint key, T_DPRA_CS d) { return d != null && _dpro.Exists(d.DproK) && _dpra.Set(key, d); }
        public bool DelDpra(uint[] keys) { return DelKeys(_dpra, keys); }

        // Replacement method: the chosen faces, the replacing material and the boundary-set name.
        public class RplcRow
        {
            /// <summary>
            /// Surface keys of the chosen faces, kept in the order given.
            /// </summary>
            public List<uint> aSurfaceK = new List<uint>();
            /// <summary>
            /// Key in _gmat of the replacing material; AddRplc checks that it exists.
            /// </summary>
            public uint GmatK;
            /// <summary>
            /// Boundary-set name, stored trimmed; it starts as an empty string, not null.
            /// </summary>
            public string strName = "";
        }
        /// <summary>
        /// Built with no command codes; each row's key comes from _rplc.Add.
        /// </summary>
        readonly KeyedTable<RplcRow> _rplc = new KeyedTable<RplcRow>();

        public bool AddRplc(List<uint> surfaceKeys, uint gmatKey, string bsetName)
        {
            // IsNullOrEmpty runs first, so a null name never reaches Trim; a name made only of
            // spaces fails on its trimmed length.
            if (surfaceKeys == null || surfaceKeys.Count == 0 || !_gmat.Exists(gmatKey) || string.IsNullOrEmpty(bsetName) || bsetName.Trim().Length == 0) return false;
            RplcRow r = new RplcRow { GmatK = gmatKey, strName = bsetName.Trim() };
            // AddRange copies the key values into the row's own list, so later changes to the
            // caller's list do not reach the row.
            r.aSurfaceK.AddRange(surfaceKeys);
            // Success means Add gave back a non-zero key.
            return _rplc.Add(r) != 0;
        }
    }
}
