/*
 * Holds construction stages, analysis cases and the related records in keyed tables, one per
 * record type. Stage models and stage controls are stored under their stage's key, and design
 * results under their analysis case's key, so deleting a stage or case also deletes those records
 * by the same key. The stage order is kept apart as one record and rebuilt by Order against the
 * stage table on every read. Names are checked for uniqueness with FindKey before adding or
 * renaming. Changes that touch several tables are grouped between DB.BeginUpdate and DB.EndUpdate
 * in try/finally, so the update ends even when a step returns early or throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using gdbAdapter;

namespace GTS2D_adp
{
    /// <summary>An analysis case with its control records (base controls and the kind's own, in the order given).</summary>
    public class AcasEntry
    {
        /// <summary>
        /// The case record itself; its strName is the name AcasTable looks entries up by.
        /// </summary>
        public T_ACAS_CS Acas = new T_ACAS_CS();
        /// <summary>
        /// Control records in the order they were given, with nulls dropped. GetCtl matches them by
        /// exact runtime type and by position among records of that type.
        /// </summary>
        public List<object> Ctl = new List<object>();
    }

    /// <summary>The order of the construction stages.</summary>
    public class StagOrder
    {
        /// <summary>
        /// Stage keys in display order. It may still hold keys of deleted stages and may lack new
        /// ones; Order corrects both when it reads it.
        /// </summary>
        public List<uint> aStagK = new List<uint>();
    }

    /// <summary>
    /// Construction stages (with their stage model and, for the pore-pressure module, stage controls),
    /// analysis cases with their controls, analysis sets, output sets, LEM functions and preloading
    /// studies, and the design results of the SLFD module.
    /// </summary>
    public partial class StagAdapter
    {
        /// <summary>
        /// Stage table, given the stage D_CMD codes for add, modify (two codes) and delete.
        /// </summary>
        internal readonly KeyedTable<T_STAG_D_CS> StagTable = new KeyedTable<T_STAG_D_CS>(D_CMD.STAG_ADD, D_CMD.STAG_MFD, D_CMD.STAG_MFS, D_CMD.STAG_DEL);
        /// <summary>
        /// Stage models, keyed by the key of the stage they belong to rather than by their own
        /// added keys.
        /// </summary>
        internal readonly KeyedTable<T_STGM_D_CS> StgmTable = new KeyedTable<T_STGM_D_CS>(D_CMD.STGM_ADD, D_CMD.STGM_MFD, D_CMD.STGM_MFS, D_CMD.STGM_DEL);
        /// <summary>
        /// Stage controls, also keyed by stage key. Only one code is given, the stage-model MFS
        /// code.
        /// </summary>
        internal readonly KeyedTable<T_SCTL_CS> SctlTable = new KeyedTable<T_SCTL_CS>(D_CMD.STGM_MFS);
        /// <summary>
        /// Holds a single StagOrder record under key 1, written by SetOrder and read by Order.
        /// </summary>
        readonly KeyedTable<StagOrder> _order = new KeyedTable<StagOrder>();
        /// <summary>
        /// Cases are found by name through the selector on Acas.strName, which FindKey and the
        /// name-uniqueness checks rely on.
        /// </summary>
        internal readonly KeyedTable<AcasEntry> AcasTable = new KeyedTable<AcasEntry>(D_CMD.ACAS_ADD, D_CMD.ACAS_MFD, D_CMD.ACAS_MFS, D_CMD.ACAS_DEL, e => e.Acas.strName);
        internal readonly KeyedTable<T_ASET_CS> AsetTable = new KeyedTable<T_ASET_CS>(D_CMD.ASET_ADD, D_CMD.ASET_MFD, D_CMD.ASET_MFS, D_CMD.ASET_DEL);
        internal readonly KeyedTable<T_EOUT_CS> EoutTable = new KeyedTable<T_EOUT_CS>();
        internal readonly KeyedTable<T_NOUT_CS> NoutTable = new KeyedTable<T_NOUT_CS>();
        internal readonly KeyedTable<T_ULFC_CS> UlfcTable = new KeyedTable<T_ULFC_CS>(D_CMD.ULFC_ADD, 0, D_CMD.ULFC_MFS, D_CMD.ULFC_DEL);
        /// <summary>
        /// Preloading studies are found by refName. The public LEMP methods work by this name
        /// instead of by key.
        /// </summary>
        internal readonly KeyedTable<T_LEMP_CS> LempTable = new KeyedTable<T_LEMP_CS>(D_CMD.LEMP_ADD, 0, D_CMD.LEMP_MFS, D_CMD.LEMP_DEL, l => l.refName);
        // design results of the SLFD module, keyed by analysis case
        internal readonly KeyedTable<T_SDGN_BASE_CS> SdgnBaseTable = new KeyedTable<T_SDGN_BASE_CS>();
        /// <summary>
        /// The three method-specific design tables share the case key with SdgnBaseTable. DelAcas
        /// clears all four for each case it deletes.
        /// </summary>
        internal readonly KeyedTable<T_SDGN_COMP_CS> SdgnCompTable = new KeyedTable<T_SDGN_COMP_CS>();
        internal readonly KeyedTable<T_SDGN_CONS_CS> SdgnConsTable = new KeyedTable<T_SDGN_CONS_CS>();
        internal readonly KeyedTable<T_SDGN_STEL_CS> SdgnStelTable = new KeyedTable<T_SDGN_STEL_CS>();

        /// <summary>
        /// Default slice count for a user-defined LEM function, returned by GetUlfcDefaultSliceNum.
        /// </summary>
        public const int DefaultUlfcSliceNum = 30;

        // ---- stages ---------------------------------------------------------------------------------------
        List<uint> Order()
        {
            // The stored order is filtered to stages that still exist, then any stage missing from
            // it is added in table key order. Example: stored [3, 1, 5] with stages 1, 2 and 3
            // gives [3, 1, 2].
            StagOrder o = _order.Peek(1);
            List<uint> l = o == null ? new List<uint>() : o.aStagK.Where(StagTable.Exists).ToList();
            foreach (uint k in StagTable.Keys()) if (!l.Contains(k)) l.Add(k);
            return l;
        }

        /// <summary>
        /// Replaces the whole order record. Callers pass the full list, not a change.
        /// </summary>
        void SetOrder(List<uint> l) { _order.Set(1, new StagOrder { aStagK = l }); }

        uint InsertStag(T_STAG_D_CS s, T_STGM_D_CS m)
        {
            // A key of 0 means failure here. This happens for a null record, an empty name, or a
            // name another stage already uses.
            if (s == null || string.IsNullOrEmpty(s.strName) || StagTable.FindKey(s.strName) != 0) return 0;
            uint key = StagTable.Add(s);
            // The stage model goes under the new stage's key. A null model gets a default record,
            // so every added stage has a model.
            StgmTable.Set(key, m ?? new T_STGM_D_CS());
            List<uint> o = Order();
            // Order already appended the new key at the end because it was missing from the stored
            // list. It is removed so it can be placed once.
            o.Remove(key);
            // A sub-stage goes right after its master and the master's existing sub-stages.
            // Example: order [1, 2(sub of 1), 3] with a new sub-stage 4 of 1: the search starts at
            // index 1, skips 2 and inserts at index 2, giving [1, 2, 4, 3]. If the master is
            // missing, the stage is appended at the end.
            if (s.bSubStage && StagTable.Exists(s.masterStagK))
            {
                // after the master and its sub-stages
                int at = o.IndexOf(s.masterStagK) + 1;
                while (at < o.Count && StagTable.Peek(o[at]).bSubStage && StagTable.Peek(o[at]).masterStagK == s.masterStagK) at++;
                o.Insert(at, key);
            }
            else o.Add(key);
            SetOrder(o);
            return key;
        }

        public bool AddStag(T_STAG_D_CS s) { return InsertStag(s, null) != 0; }

        /// <summary>
        /// The caller's record is marked as a sub-stage. It starts from the master's stage model,
        /// which is fetched before the insert.
        /// </summary>
        public bool AddSubStag(T_STAG_D_CS s)
        {
            if (s == null || !StagTable.Exists(s.masterStagK)) return false;
            s.bSubStage = true;
            return InsertStag(s, StgmTable.Get(s.masterStagK)) != 0;
        }

        /// <summary>
        /// The new name may equal this stage's own name but no other stage's name.
        /// </summary>
        public bool ModifyStag(uint key, T_STAG_D_CS s)
        {
            if (s == null || string.IsNullOrEmpty(s.strName)) return false;
            uint o = StagTable.FindKey(s.strName);
            return (o == 0 || o == key) && StagTable.Modify(key, s);
        }

        /// <summary>Deletes the stages with their sub-stages, stage models and stage controls.</summary>
        public bool DelStag(uint[] keys)
        {
            if (keys == null || keys.Length == 0) return false;
            // Keys of stages that do not exist are ignored. If none remain and no sub-stage
            // matches, nothing is deleted and the result is false.
            HashSet<uint> del = new HashSet<uint>(keys.Where(StagTable.Exists));
            // Adds the direct sub-stages of the stages being deleted. The predicate checks the set
            // as it was before these additions.
            foreach (uint k in StagTable.KeysWhere(s => s.bSubStage && del.Contains(s.masterStagK))) del.Add(k);
            if (del.Count == 0) return false;
            DB.BeginUpdate();
            try
            {
                foreach (uint k in del) { StagTable.Delete(k); StgmTable.Delete(k); SctlTable.Delete(k); }
                // Rebuilding through Order drops the deleted keys, because Order keeps only stages
                // that still exist.
                SetOrder(Order());
            }
            finally { DB.EndUpdate(); }
            return true;
        }

        /// <summary>Adds n stages of one type, named "Stage-i" from the first free number.</summary>
        public bool BatchNewStag(int n, uint type)
        {
            if (n < 1) return false;
            DB.BeginUpdate();
            try
            {
                // The counter is not reset between stages, so numbering continues past the names
                // already in use. Example: with Stage-1 and Stage-3 existing and n = 2, the new
                // stages are Stage-2 and Stage-4.
                int i = 1;
                for (int c = 0; c < n; c++)
                {
                    while (StagTable.FindKey("Stage-" + i) != 0) i++;
                    T_STAG_D_CS s = new T_STAG_D_CS();
                    s.strName = "Stage-" + i; s.nType = type;
                    InsertStag(s, null);
                }
            }
            finally { DB.EndUpdate(); }
            return true;
        }

        public bool GetStag(uint key, T_STAG_D_CS s) { return StagTable.Get(key, s); }
        /// <summary>
        /// Keys come back in stage order, not table key order. The count returned is the array
        /// length.
        /// </summary>
        public int GetStagKeyList(out uint[] keys) { keys = Order().ToArray(); return keys.Length; }
        public int GetStagCount() { return StagTable.Count; }
        public uint GetStagKey(string name) { return StagTable.FindKey(name); }

        /// <summary>Position of the stage in the stage order, from 1 (0 if absent).</summary>
        public int GetStagSeqID(uint key) { return Order().IndexOf(key) + 1; }

        /// <summary>
        /// Both methods first require the stage to exist, so a stray model key without a stage is
        /// not read or written.
        /// </summary>
        public bool GetStgm(uint key, T_STGM_D_CS m) { return StagTable.Exists(key) && StgmTable.Get(key, m); }
        public bool ReplaceStgm(uint key, T_STGM_D_CS m) { return StagTable.Exists(key) && m != null && StgmTable.Set(key, m); }

        bool Move(uint[] keys, int dir)
        {
            if (keys == null || keys.Length == 0) return false;
            List<uint> o = Order();
            // Indices are sorted so the item nearest the direction of movement swaps first. Up
            // sorts ascending, down sorts descending. Example: order [a, b, c, d], moving b and c
            // up: swap 1 with 0 gives [b, a, c, d], then swap 2 with 1 gives [b, c, a, d].
            List<int> idx = keys.Select(k => o.IndexOf(k)).Where(i => i >= 0).OrderBy(i => dir * -i).ToList();
            if (idx.Count == 0) return false;
            // If any selected stage is already at the edge it would move past, the whole move is
            // refused and the order is unchanged.
            if (dir < 0 ? idx.Min() == 0 : idx.Max() == o.Count - 1) return false;
            foreach (int i in idx) { uint t = o[i]; o[i] = o[i + dir]; o[i + dir] = t; }
            DB.BeginUpdate();
            try
            {
                SetOrder(o);
                // Each given key is announced as a stage change, because only the separate order
                // record was written.
                foreach (uint k in keys) { DB.PostUpdate(D_CMD.STAG_MFD, k); DB.PostUpdate(D_CMD.STAG_MFS, k); }
            }
            finally { DB.EndUpdate(); }
            return true;
        }

        public bool MoveUpStag(uint[] keys) { return Move(keys, -1); }
        public bool MoveDownStag(uint[] keys) { return Move(keys, 1); }

        /// <summary>Stage types of the current module.</summary>
        public int GetStagTypeListByModule(out uint[] types)
        {
            uint m = 0, t = 0;
            // The module and its sub-module come from the main adapter. The sub-module only
            // matters for the nonlinear dynamic module, where it picks LIQC stages over FLIP
            // stages.
            DB.mainAdapter.GetCurProjModule(ref m, ref t);
            D_STAG_TYPE[] l;
            switch ((D_PGM_MODULE_TYPE)m)
            {
                case D_PGM_MODULE_TYPE._SLOPE: l = new[] { D_STAG_TYPE._CONS, D_STAG_TYPE._SSGF, D_STAG_TYPE._TGRF, D_STAG_TYPE._SSRM, D_STAG_TYPE._SSAM, D_STAG_TYPE._SLEM, D_STAG_TYPE._SNEW }; break;
                case D_PGM_MODULE_TYPE._SEEPAGE: l = new[] { D_STAG_TYPE._SSGF, D_STAG_TYPE._TGRF }; break;
                case D_PGM_MODULE_TYPE._CONSOLIDATION: l = new[] { D_STAG_TYPE._CONS, D_STAG_TYPE._CSOL, D_STAG_TYPE._CN1D }; break;
                case D_PGM_MODULE_TYPE._NDYNA: l = new[] { t == (uint)D_SUBPMDL_NDYN._LIQC ? D_STAG_TYPE._LIQC : D_STAG_TYPE._FLIP }; break;
                default: l = new[] { D_STAG_TYPE._CONS }; break;
            }
            types = l.Select(x => (uint)x).ToArray();
            return types.Length;
        }

        // ---- stages of the pore-pressure module (stage model + stage control) ----------------------------
        public bool AddStag4Flip(string name, T_STGM_D_CS m, T_SCTL_CS c)
        {
            T_STAG_D_CS s = new T_STAG_D_CS();
            s.strName = name; s.nType = (uint)D_STAG_TYPE._FLIP;
            // Fails for a duplicate or empty name. In that case no stage control is stored.
            uint key = InsertStag(s, m);
            if (key == 0) return false;
            // A null control leaves the stage without a control, which ExistSctl then reports as
            // false.
            if (c != null) SctlTable.Set(key, c);
            return true;
        }

        public bool ModifyStag4Flip(uint key, string name, T_STGM_D_CS m, T_SCTL_CS c)
        {
            T_STAG_D_CS s = StagTable.Get(key);
            if (s == null) return false;
            DB.BeginUpdate();
            try
            {
                // A rename goes through ModifyStag so the name-uniqueness rule still applies. On a
                // name conflict the method returns false before the model or control is written;
                // the finally block still ends the update.
                if (!string.IsNullOrEmpty(name) && name != s.strName) { s.strName = name; if (!ModifyStag(key, s)) return false; }
                if (m != null) StgmTable.Set(key, m);
                if (c != null) SctlTable.Set(key, c);
            }
            finally { DB.EndUpdate(); }
            return true;
        }

        public bool GetStag4Flip(uint key, T_STGM_D_CS m, T_SCTL_CS c)
        {
            // The result reflects only whether the stage exists. A missing model or control does
            // not turn it false.
            if (!StagTable.Exists(key)) return false;
            if (m != null) StgmTable.Get(key, m);
            if (c != null) SctlTable.Get(key, c);
            return true;
        }

        public bool ExistSctl(uint key) { return SctlTable.Exists(key); }

        public bool CopyStagSctl4Flip(uint src, uint[] targets)
        {
            T_SCTL_CS c = SctlTable.Get(src);
            if (c == null || targets == null) return false;
            DB.BeginUpdate();
            // The same control record is set on every target stage that exists; keys of missing
            // stages are skipped.
            try { foreach (uint t in targets.Where(StagTable.Exists)) SctlTable.Set(t, c); }
            finally { DB.EndUpdate(); }
            return true;
        }

        // ---- analysis cases -----------------------------------------------------------------------------
        public bool AddAcas(T_ACAS_CS acas, params object[] controls)
        {
            if (acas == null || string.IsNullOrEmpty(acas.strName) || AcasTable.FindKey(acas.strName) != 0) return false;
            // The controls keep the order they were passed in. GetCtl depends on this order when a
            // case has several controls of one type.
            return AcasTable.Add(new AcasEntry { Acas = acas, Ctl = controls.Where(c => c != null).ToList() }) != 0;
        }

        public bool ModifyAcas(uint key, T_ACAS_CS acas, params object[] controls)
        {
            if (acas == null || string.IsNullOrEmpty(acas.strName)) return false;
            uint o = AcasTable.FindKey(acas.strName);
            // The whole entry is replaced, so controls not passed again are lost.
            return (o == 0 || o == key) && AcasTable.Modify(key, new AcasEntry { Acas = acas, Ctl = controls.Where(c => c != null).ToList() });
        }

        public bool GetAcas(uint key, T_ACAS_CS acas)
        {
            AcasEntry e = AcasTable.Peek(key);
            if (e == null || acas == null) return false;
            // The stored record's contents are copied into the caller's record. The caller does
            // not get a reference to the stored one.
            RecordCopy.CopyInto(e.Acas, acas);
            return true;
        }

        public int GetAcasKeyList(out uint[] keys) { return AcasTable.GetKeyList(out keys); }

        public bool DelAcas(uint[] keys)
        {
            if (keys == null) return false;
            DB.BeginUpdate();
            // Each case key is also removed from the four design-result tables, since those are
            // keyed by case.
            try { foreach (uint k in keys) { AcasTable.Delete(k); SdgnBaseTable.Delete(k); SdgnCompTable.Delete(k); SdgnConsTable.Delete(k); SdgnStelTable.Delete(k); } }
            finally { DB.EndUpdate(); }
            return true;
        }

        /// <summary>Copies the cases under the names "&lt;name&gt;_Copy", "&lt;name&gt;_Copy2", ...</summary>
        public bool CopyAcas(uint[] keys)
        {
            if (keys == null) return false;
            DB.BeginUpdate();
            try
            {
                foreach (uint k in keys)
                {
                    AcasEntry e = AcasTable.Get(k);
                    if (e == null) continue;
                    string n = e.Acas.strName + "_Copy";
                    // Example: copying case A gives A_Copy. If that name is taken it tries
                    // A_Copy2, then A_Copy3, and so on.
                    for (int i = 2; AcasTable.FindKey(n) != 0; i++) n = e.Acas.strName + "_Copy" + i;
                    e.Acas.strName = n;
                    // The entry is added under the new name and carries the source case's
                    // controls.
                    AcasTable.Add(e);
                }
            }
            finally { DB.EndUpdate(); }
            return true;
        }

        public D_ANAL_TYPE GetAnalType(uint key)
        {
            AcasEntry e = AcasTable.Peek(key);
            // An unknown case key gives D_ANAL_TYPE.UNKNOWN instead of failing.
            return e == null ? D_ANAL_TYPE.UNKNOWN : (D_ANAL_TYPE)e.Acas.nAnalysisType;
        }

        /// <summary>Fills each given record with the case's control of the same type (the n-th of that type for the n-th record).</summary>
        bool GetCtl(uint key, params object[] outs)
        {
            AcasEntry e = AcasTable.Peek(key);
            if (e == null) return false;
            bool all = true;
            Dictionary<Type, int> seen = new Dictionary<Type, int>();
            foreach (object o in outs)
            {
                if (o == null) continue;
                Type t = o.GetType();
                // Counts how many earlier arguments had the same type, so the n-th argument of a
                // type takes the n-th stored control of that type. Example: GetActlBase fills b1,
                // b2 and b3 from the first, second and third T_ACTL_BASE_CS.
                int n; seen.TryGetValue(t, out n); seen[t] = n + 1;
                object src = e.Ctl.Where(c => c.GetType() == t).Skip(n).FirstOrDefault();
                // A missing control makes the result false, but the remaining arguments are still
                // filled. Null arguments are skipped and are not counted.
                if (src == null) { all = false; continue; }
                RecordCopy.CopyInto(src, o);
            }
            return all;
        }

        public bool GetActlBase(uint key, T_ACTL_BASE_CS b1, T_ACTL_BASE_CS b2, T_ACTL_BASE_CS b3) { return GetCtl(key, b1, b2, b3); }
        public bool GetActlCn1d(uint key, T_ACTL_CN1D_CS d) { return GetCtl(key, d); }
        public bool GetActlCons(uint key, T_ACTL_CONS_CS d) { return GetCtl(key, d); }
        public bool GetActlCsol(uint key, T_ACTL_CSOL_CS d) { return GetCtl(key, d); }
        public bool GetActlEigv(uint key, T_ACTL_EIGV_CS d, T_ACTL_DNRS_CS r) { return GetCtl(key, d, r); }
        public bool GetActlEqln(uint key, T_ACTL_EQLN_CS d, T_ACTL_MSMX_CS m) { return GetCtl(key, d, m); }
        public bool GetActlFlip(uint key, T_ACTL_FLIP_CS d) { return GetCtl(key, d); }
        public bool GetActlLiqca(uint key, T_ACTL_LIQCA_CS d) { return GetCtl(key, d); }
        public bool GetActlNonl(uint key, T_ACTL_NONL_CS d) { return GetCtl(key, d); }
        public bool GetActlPlpy(uint key, T_ACTL_PLPY_CS d) { return GetCtl(key, d); }
        public bool GetActlSepg(uint key, T_ACTL_SSGF_CS s, T_ACTL_TGRF_CS t) { return GetCtl(key, s, t); }
        public bool GetActlSlem(uint key, T_ACTL_SLEM_CS d, T_ACTL_SOPT_CS o, T_ACTL_SSTC_CS s) { return GetCtl(key, d, o, s); }
        public bool GetActlSlfd(uint key, T_ACTL_SLFD_CS d) { return GetCtl(key, d); }
        public bool GetActlSlfk(uint key, T_ACTL_SLFK_CS d) { return GetCtl(key, d); }
        public bool GetActlSnew(uint key, T_ACTL_SNEW_CS d) { return GetCtl(key, d); }
        /// <summary>
        /// The two arguments have different types, so each gets the first control of its own type
        /// regardless of the order they were stored in.
        /// </summary>
        public bool GetActlSsam(uint key, T_ACTL_SSAM_CS d, T_ACTL_CONS_CS c) { return GetCtl(key, d, c); }
        public bool GetActlSsrm(uint key, T_ACTL_SSRM_CS d, T_ACTL_CONS_CS c) { return GetCtl(key, d, c); }
        public bool GetOctlFlip(uint key, T_OCTL_CS d) { return GetCtl(key, d); }

        /// <summary>
        /// Control types (D_ACTL_TYPE) that an analysis type (D_ANAL_TYPE) needs: up to three, 0 when
        /// unused. False for a type without controls (and for PSD when there is no construction stage).
        /// </summary>
        public bool Convert2ActlTypeByAcasType(int acasType, ref uint actl1, ref uint actl2, ref uint actl3)
        {
            // Slots not set stay _NONE and are returned as 0. Example: _TGRF gives actl1 = _SSGF,
            // actl2 = _TGRF, actl3 = 0.
            D_ACTL_TYPE a = D_ACTL_TYPE._NONE, b = D_ACTL_TYPE._NONE, c = D_ACTL_TYPE._NONE;
            switch ((D_ANAL_TYPE)acasType)
            {
                case D_ANAL_TYPE._NONL: a = D_ACTL_TYPE._NONL; break;
                case D_ANAL_TYPE._STAG: a = D_ACTL_TYPE._CONS; break;
                case D_ANAL_TYPE._SSGF: a = D_ACTL_TYPE._SSGF; break;
                case D_ANAL_TYPE._TGRF: a = D_ACTL_TYPE._SSGF; b = D_ACTL_TYPE._TGRF; break;
                case D_ANAL_TYPE._SSRM: a = D_ACTL_TYPE._SSRM; b = D_ACTL_TYPE._CONS; break;
                case D_ANAL_TYPE._SSAM: a = D_ACTL_TYPE._SSAM; b = D_ACTL_TYPE._CONS; break;
                case D_ANAL_TYPE._SLEM: a = D_ACTL_TYPE._SLEM; b = D_ACTL_TYPE._SOPT; c = D_ACTL_TYPE._SSTC; break;
                case D_ANAL_TYPE._EQLN: a = D_ACTL_TYPE._EQLN; b = D_ACTL_TYPE._MSMX; break;
                case D_ANAL_TYPE._CSOL: a = D_ACTL_TYPE._CSOL; break;
                case D_ANAL_TYPE._CN1D: a = D_ACTL_TYPE._CN1D; break;
                case D_ANAL_TYPE._PLPY: case D_ANAL_TYPE._PLSF: a = D_ACTL_TYPE._PLPY; break;
                case D_ANAL_TYPE._PLLN: a = D_ACTL_TYPE._PLLN; break;
                case D_ANAL_TYPE._EIGV: a = D_ACTL_TYPE._EIGV; break;
                case D_ANAL_TYPE._DNRS: case D_ANAL_TYPE._DNTH: a = D_ACTL_TYPE._EIGV; b = D_ACTL_TYPE._RS; break;
                case D_ANAL_TYPE._FLIP_STC: case D_ANAL_TYPE._FLIP_DYN: case D_ANAL_TYPE._FLIP_STG: a = D_ACTL_TYPE._FLIP; break;
                case D_ANAL_TYPE._LIQC_STC: case D_ANAL_TYPE._LIQC_DYN: case D_ANAL_TYPE._LIQC_STC_SEEP: case D_ANAL_TYPE._LIQC_DYN_SEEP: a = D_ACTL_TYPE._LIQC; break;
                case D_ANAL_TYPE._POST: a = D_ACTL_TYPE._POST; break;
                case D_ANAL_TYPE._SNEW: a = D_ACTL_TYPE._SNEW; break;
                case D_ANAL_TYPE._SLFK: a = D_ACTL_TYPE._SLFK; break;
                case D_ANAL_TYPE._SLFD_COMP: case D_ANAL_TYPE._SLFD_CLSD: case D_ANAL_TYPE._SLFD_STEL: a = D_ACTL_TYPE._SLFD; break;
                case D_ANAL_TYPE.PSD:
                    // PSD needs at least one construction stage. When it fails, the ref arguments
                    // are left unchanged.
                    if (StagTable.Count == 0) return false;
                    a = D_ACTL_TYPE._CONS; break;
                default: return false;
            }
            actl1 = (uint)a; actl2 = (uint)b; actl3 = (uint)c;
            return true;
        }

        /// <summary>Analysis types (D_ANAL_TYPE) of the current module.</summary>
        public int GetAnalTypeListByModule(out int[] types)
        {
            uint m = 0, t = 0;
            DB.mainAdapter.GetCurProjModule(ref m, ref t);
            D_ANAL_TYPE[] l;
            switch ((D_PGM_MODULE_TYPE)m)
            {
                case D_PGM_MODULE_TYPE._TUNNEL: l = new[] { D_ANAL_TYPE._NONL, D_ANAL_TYPE._STAG, D_ANAL_TYPE._EIGV }; break;
                case D_PGM_MODULE_TYPE._SLOPE: l = new[] { D_ANAL_TYPE._SLEM, D_ANAL_TYPE._SSRM, D_ANAL_TYPE._SSAM, D_ANAL_TYPE._SSGF, D_ANAL_TYPE._TGRF, D_ANAL_TYPE._SNEW, D_ANAL_TYPE._STAG }; break;
                case D_PGM_MODULE_TYPE._SEEPAGE: l = new[] { D_ANAL_TYPE._SSGF, D_ANAL_TYPE._TGRF }; break;
                case D_PGM_MODULE_TYPE._CONSOLIDATION: l = new[] { D_ANAL_TYPE._CSOL, D_ANAL_TYPE._CN1D, D_ANAL_TYPE._STAG, D_ANAL_TYPE._NONL }; break;
                case D_PGM_MODULE_TYPE._PILE: l = new[] { D_ANAL_TYPE._PLPY, D_ANAL_TYPE._PLLN, D_ANAL_TYPE._NONL }; break;
                case D_PGM_MODULE_TYPE._DYNAMIC: l = new[] { D_ANAL_TYPE._EIGV, D_ANAL_TYPE._DNRS, D_ANAL_TYPE._DNTH, D_ANAL_TYPE._EQLN, D_ANAL_TYPE._NONL }; break;
                case D_PGM_MODULE_TYPE._NDYNA:
                    // In the nonlinear dynamic module, the sub-module decides between the LIQC
                    // analysis types and the FLIP analysis types.
                    l = t == (uint)D_SUBPMDL_NDYN._LIQC ? new[] { D_ANAL_TYPE._LIQC_STC, D_ANAL_TYPE._LIQC_DYN, D_ANAL_TYPE._LIQC_STC_SEEP, D_ANAL_TYPE._LIQC_DYN_SEEP }
                               : new[] { D_ANAL_TYPE._FLIP_STC, D_ANAL_TYPE._FLIP_DYN, D_ANAL_TYPE._FLIP_STG };
                    break;
                case D_PGM_MODULE_TYPE._SLFK: l = new[] { D_ANAL_TYPE._SLFK }; break;
                case D_PGM_MODULE_TYPE._SLFD: l = new[] { D_ANAL_TYPE._SLFD_COMP, D_ANAL_TYPE._SLFD_CLSD, D_ANAL_TYPE._SLFD_STEL }; break;
                default: l = new[] { D_ANAL_TYPE._NONL }; break;
            }
            types = l.Select(x => (int)x).ToArray();
            return types.Length;
        }

        // An analysis case is "in use" (not to be changed) when another record refers to it.
        public bool isLempAcas(uint key) { return LempTable.CountWhere(l => l.refAcasK == key) > 0; }
        public bool isKoacAcas(uint key) { return false; }   // no variable-K0 records refer to cases in this model
        public bool isDpacAcas(uint key) { return false; }   // nor drain-analysis records
        /// <summary>
        /// A case counts as in use when some analysis set has an entry that refers to it with
        /// bInitDisp set.
        /// </summary>
        public bool isPlacAcas(uint key) { return AsetTable.CountWhere(a => a.aData != null && a.aData.Any(b => b.AcasK == key && b.bInitDisp)) > 0; }

        // ---- analysis sets, output sets -----------------------------------------------------------------
        public bool AddAset(T_ASET_CS d) { return d != null && !string.IsNullOrEmpty(d.strName) && AsetTable.FindKey(d.strName) == 0 && AsetTable.Add(d) != 0; }
        /// <summary>
        /// The new name may match only this set's own key. Unlike AddAset, this method does not
        /// reject an empty name.
        /// </summary>
        public bool ModifyAset(uint key, T_ASET_CS d) { if (d == null) return false; uint o = AsetTable.FindKey(d.strName); return (o == 0 || o == key) && AsetTable.Modify(key, d); }
        public bool DelAset(uint[] keys) { if (keys == null) return false; foreach (uint k in keys) AsetTable.Delete(k); return true; }
        public bool GetAset(uint key, T_ASET_CS d) { return AsetTable.Get(key, d); }
        public uint GetAsetKey(string name) { return AsetTable.FindKey(name); }
        public int GetAsetKeyList(out uint[] keys) { return AsetTable.GetKeyList(out keys); }

        public bool GetEout(uint key, T_EOUT_CS d) { return EoutTable.Get(key, d); }
        public int GetEoutKeyList(out uint[] keys) { return EoutTable.GetKeyList(out keys); }
        // output sets: names unique, Add… gives the new key
        static bool OutName<T>(KeyedTable<T> t, string name, uint self) where T : class, new()
        {
            if (string.IsNullOrEmpty(name)) return false;
            uint o = t.FindKey(name);
            // A self value of 0 is used when adding, so any existing record with the name blocks
            // it. When modifying, a record may keep its own name.
            return o == 0 || o == self;
        }

        /// <summary>
        /// The new key is returned through key, and success means that key is not 0.
        /// </summary>
        public bool AddEout(T_EOUT_CS d, ref uint key) { if (d == null || !OutName(EoutTable, d.strName, 0)) return false; key = EoutTable.Add(d); return key != 0; }
        public bool ModifyEout(uint key, T_EOUT_CS d) { return d != null && OutName(EoutTable, d.strName, key) && EoutTable.Modify(key, d); }
        public bool DelEout(uint key) { return EoutTable.Delete(key); }
        public bool AddNout(T_NOUT_CS d, ref uint key) { if (d == null || !OutName(NoutTable, d.strName, 0)) return false; key = NoutTable.Add(d); return key != 0; }
        public bool ModifyNout(uint key, T_NOUT_CS d) { return d != null && OutName(NoutTable, d.strName, key) && NoutTable.Modify(key, d); }
        public bool DelNout(uint key) { return NoutTable.Delete(key); }
        public bool GetNout(uint key, T_NOUT_CS d) { return NoutTable.Get(key, d); }
        public int GetNoutKeyList(out uint[] keys) { return NoutTable.GetKeyList(out keys); }

        // ---- user-defined LEM functions -------------------------------------------------------------------
        public bool AddUlfc(T_ULFC_CS d) { return d != null && !string.IsNullOrEmpty(d.strName) && UlfcTable.FindKey(d.strName) == 0 && UlfcTable.Add(d) != 0; }
        public bool ModifyUlfc(uint key, T_ULFC_CS d) { if (d == null) return false; uint o = UlfcTable.FindKey(d.strName); return (o == 0 || o == key) && UlfcTable.Modify(key, d); }
        public bool DelUlfc(uint key) { return UlfcTable.Delete(key); }
        public bool GetUlfc(uint key, T_ULFC_CS d) { return UlfcTable.Get(key, d); }
        public UInt32 GetUlfcKey(string name) { return UlfcTable.FindKey(name); }
        public int GetUlfcKeyList(out uint[] keys) { return UlfcTable.GetKeyList(out keys); }
        public int GetUlfcDefaultSliceNum() { return DefaultUlfcSliceNum; }

        public string GetNewUlfcName()
        {
            // The search starts at the current count plus one. Example: with Function-1 and
            // Function-3 present, it tries Function-3 (taken) and returns Function-4.
            for (int i = UlfcTable.Count + 1; ; i++) { string n = "Function-" + i; if (UlfcTable.FindKey(n) == 0) return n; }
        }

        /// <summary>Half sine f(x) = sin(pi x) at n + 1 points x = 0, 1/n, ..., 1.</summary>
        public void CalcHalfSine(int n, List<double> x, List<double> y)
        {
            if (x == null || y == null) return;
            // n is raised to at least 1, so there is always a segment and no division by zero.
            n = Math.Max(1, n);
            x.Clear(); y.Clear();
            // Example: n = 2 gives x = 0, 0.5, 1 and y = 0, 1, sin(pi). The last value is a tiny
            // rounding residue rather than an exact 0.
            for (int i = 0; i <= n; i++) { double u = (double)i / n; x.Add(u); y.Add(Math.Sin(Math.PI * u)); }
        }

        /// <summary>
        /// Clipped sine: the part of a half sine that starts at the value lower (x = 0) and ends at the
        /// value upper (x = 1), f(x) = sin(pi (a + (b - a) x)) with sin(pi a) = lower, sin(pi b) = upper
        /// (a on the rising side, b on the falling side), at n + 1 points.
        /// </summary>
        public void CalcClippedSine(int n, double lower, double upper, List<double> x, List<double> y)
        {
            if (x == null || y == null) return;
            n = Math.Max(1, n);
            // lower and upper are clamped to [0, 1] before Asin. The start a lies in [0, 0.5] and
            // the end b in [0.5, 1].
            double a = Math.Asin(Math.Max(0, Math.Min(1, lower))) / Math.PI;
            double b = 1 - Math.Asin(Math.Max(0, Math.Min(1, upper))) / Math.PI;
            x.Clear(); y.Clear();
            // Example: lower = upper = 0.5 gives a = 1/6 and b = 5/6. The curve runs from 0.5 at x
            // = 0, through 1 at x = 0.5, back to 0.5 at x = 1.
            for (int i = 0; i <= n; i++) { double u = (double)i / n; x.Add(u); y.Add(Math.Sin(Math.PI * (a + (b - a) * u))); }
        }

        // ---- LEM preloading studies (by reference name) ----------------------------------------------------
        public bool AddReplaceLemp(string name, T_LEMP_CS d)
        {
            if (d == null) return false;
            // A name given as an argument overrides the record's refName. It is written into the
            // record, so the name the record is stored under and its refName agree.
            if (string.IsNullOrEmpty(name)) name = d.refName;
            if (string.IsNullOrEmpty(name)) return false;
            d.refName = name;
            uint k = LempTable.FindKey(name);
            // An existing study with the name is replaced in place; otherwise a new one is added.
            return k != 0 ? LempTable.Modify(k, d) : LempTable.Add(d) != 0;
        }

        /// <summary>
        /// The name is turned into a key with FindKey before the read.
        /// </summary>
        public bool GetLemp(string name, T_LEMP_CS d) { return LempTable.Get(LempTable.FindKey(name), d); }

        public int GetLempRefNameList(List<string> names)
        {
            if (names == null) return 0;
            names.Clear();
            // Names are read back through the table's refName selector, in key order.
            foreach (uint k in LempTable.Keys()) names.Add(LempTable.NameOf(k));
            return names.Count;
        }

        public bool DelLemp(List<string> names)
        {
            if (names == null) return false;
            foreach (string n in names) LempTable.Delete(LempTable.FindKey(n));
            return true;
        }

        // ---- SLFD design results (by analysis case) ---------------------------------------------------------
        public bool GetSdgnBase(uint acasK, T_SDGN_BASE_CS d) { return SdgnBaseTable.Get(acasK, d); }
        public bool GetSdgnComp(uint acasK, T_SDGN_COMP_CS d) { return SdgnCompTable.Get(acasK, d); }
        public bool GetSdgnCons(uint acasK, T_SDGN_CONS_CS d) { return SdgnConsTable.Get(acasK, d); }
        public bool GetSdgnStel(uint acasK, T_SDGN_STEL_CS d) { return SdgnStelTable.Get(acasK, d); }
        /// <summary>
        /// Lists the cases that have a base design record. Cases with only method-specific records
        /// are not listed.
        /// </summary>
        public int GetSdgnKeyList(out uint[] keys) { return SdgnBaseTable.GetKeyList(out keys); }
    }
}
