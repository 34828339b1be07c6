/*
 * Stores each ground material as two records under one key: a base record in _gmat, which carries
 * the model number nModel, and a model record of any type in _gmatModel. In this class _gmatModel
 * is touched only by AddGmatM, GetGmatM, ModifyGmatM and DelGmat, which keep the pair together.
 * The many typed public methods only fix the model type. The list adders check every row before
 * calling AddGmatM. Key queries read _gmat, and GetUsedGmatKeyList also asks the mesh and boundary
 * adapters through DB. Probabilistic and sensitivity parameters are kept in two more tables, _gmap
 * and _gmas, each with its own methods.
 */
using System;
using System.Collections.Generic;
using gdbAdapter;

namespace GTS2D_adp
{
    // Ground materials: the base record and its model record are kept under one key.
    public partial class AttrAdapter
    {
        /// <summary>
        /// The keys of this table decide which materials exist; every Exists check in this class
        /// goes to it.
        /// </summary>
        readonly KeyedTable<T_GMAT_BASE_CS> _gmat = new KeyedTable<T_GMAT_BASE_CS>(D_CMD.GMAT_ADD, D_CMD.GMAT_MFD, D_CMD.GMAT_MFS, D_CMD.GMAT_DEL);
        /// <summary>
        /// Model records of any class, stored under the key of their base record. Unlike _gmat,
        /// this table is built with no D_CMD codes.
        /// </summary>
        readonly KeyedTable<object> _gmatModel = new KeyedTable<object>();

        // The model record is stored first, so a dialog told of the new key finds both records.
        bool AddGmatM(uint key, T_GMAT_BASE_CS gmat, object model)
        {
            // Key 0 is refused, and so is a key that already holds a base record.
            if (key == 0 || gmat == null || _gmat.Exists(key)) return false;
            // Clears any model record left under this key with no base, so a call with a null
            // model does not pick up an old one.
            _gmatModel.Delete(key);
            if (model != null) _gmatModel.Add(key, model);
            // If the base record cannot be stored, the model just added is removed again so that
            // no model is left without a base.
            if (_gmat.Add(key, gmat)) return true;
            _gmatModel.Delete(key);
            return false;
        }

        bool AddGmatL<TM>(List<uint> keys, List<T_GMAT_BASE_CS> gmats, List<TM> models) where TM : class
        {
            // When keys are given there must be one per material; when keys is null, each key is
            // drawn from NewKey as its row is stored.
            if (gmats == null || (keys != null && keys.Count != gmats.Count)) return false;
            for (int i = 0; i < gmats.Count; i++)
            {
                if (keys != null && (keys[i] == 0 || _gmat.Exists(keys[i]))) return false;
                // models may be null or shorter than gmats, and rows past its end get no model
                // record. A null entry inside models rejects the whole list before anything is
                // stored.
                if (models != null && i < models.Count && models[i] == null) return false;
            }
            for (int i = 0; i < gmats.Count; i++)
            {
                // NewKey is called after the previous row is stored, so the table already holds
                // every earlier row of the list when it is called.
                uint key = keys != null ? keys[i] : _gmat.NewKey();
                if (!AddGmatM(key, gmats[i], models != null && i < models.Count ? models[i] : null)) return false;
            }
            return true;
        }

        /// <summary>
        /// The overload for lists whose materials all take keys from NewKey.
        /// </summary>
        bool AddGmatL<TM>(List<T_GMAT_BASE_CS> gmats, List<TM> models) where TM : class { return AddGmatL(null, gmats, models); }

        // The model record is returned only when the key holds one of the asked kind.
        bool GetGmatM(uint key, T_GMAT_BASE_CS gmat, object model)
        {
            // Peek tests whether the key exists without passing gmat on; a missing key fails
            // before either record is touched.
            T_GMAT_BASE_CS b = _gmat.Peek(key);
            if (b == null) return false;
            if (gmat != null) _gmat.Get(key, gmat);
            if (model == null) return true;
            object m = _gmatModel.Peek(key);
            // The classes must match exactly, so a model of another class, even a derived one,
            // gives false. Example: a key holding a LEMMC model, asked through GetGmatLemhb,
            // returns false, although gmat has already been passed to _gmat.Get above.
            if (m == null || m.GetType() != model.GetType()) return false;
            return _gmatModel.Get(key, model);
        }

        // Modifies in place, or moves the material to a new key when the key changes (the new key must be free).
        bool ModifyGmatM(uint oldKey, uint newKey, T_GMAT_BASE_CS gmat, object model)
        {
            if (gmat == null || !_gmat.Exists(oldKey)) return false;
            // newKey 0 means the material keeps its key.
            if (newKey == 0) newKey = oldKey;
            if (newKey != oldKey)
            {
                if (_gmat.Exists(newKey)) return false;
                // The old model is read before DelGmat removes it, so model ?? old carries it to
                // the new key when the caller passes no model.
                object old = _gmatModel.Get(oldKey);
                DelGmat(oldKey);
                return AddGmatM(newKey, gmat, model ?? old);
            }
            // When the key stays, a null model leaves the stored model as it is; otherwise Set
            // replaces it.
            if (model != null) _gmatModel.Set(oldKey, model);
            return _gmat.Modify(oldKey, gmat);
        }

        public bool DelGmat(uint key)
        {
            // Fails for an absent key; when the base record is deleted, the model record is
            // deleted with it.
            if (!_gmat.Exists(key)) return false;
            _gmat.Delete(key);
            _gmatModel.Delete(key);
            return true;
        }

        public bool DelGmat(uint[] keys)
        {
            if (keys == null) return false;
            bool all = true;
            // &= keeps deleting after a missing key, and the result is false if any key was
            // absent.
            foreach (uint k in keys) all &= DelGmat(k);
            return all;
        }

        public bool ExistGmat(uint key) { return _gmat.Exists(key); }
        public uint GetGMatNewKey() { return _gmat.NewKey(); }
        public uint GetGMatLargeKey() { return _gmat.LargeKey(); }
        public bool GetGmatBase(uint key, T_GMAT_BASE_CS gmat) { return GetGmatM(key, gmat, null); }

        // keys ascending; models[i] is the nModel of keys[i].
        public int GetGmatKeyList(out uint[] keys, out uint[] models)
        {
            // Each models[i] is read with Peek on a key that Keys() has just returned.
            keys = _gmat.Keys();
            models = new uint[keys.Length];
            for (int i = 0; i < keys.Length; i++) models[i] = _gmat.Peek(keys[i]).nModel;
            return keys.Length;
        }

        public int GetGmatMohrCoulombKeyList(out uint[] keys)
        {
            // Filters on the base record's nModel, so a material of this model is listed whether
            // or not it has a model record.
            keys = _gmat.KeysWhere(g => g.nModel == (uint)D_GMAT_MODEL._MOHRC);
            return keys.Length;
        }

        // The materials that some element holds or that a construction stage changes elements to
        // (the attribute changes of the boundary sets), ascending.
        public void GetUsedGmatKeyList(List<uint> keys)
        {
            // A null list does nothing; otherwise the list is cleared, so the result replaces its
            // old contents.
            if (keys == null) return;
            keys.Clear();
            HashSet<uint> used = new HashSet<uint>();
            foreach (uint e in DB.meshAdapter.ElemTable.Keys())
            {
                T_ELEM_CS el = DB.meshAdapter.ElemTable.Peek(e);
                // Only element types up to _D_ELEM_TYPE_2D are counted, and a GmatK of 0 is
                // skipped.
                if (el.nType <= T_ELEM_CS._D_ELEM_TYPE_2D && el.GmatK != 0) used.Add(el.GmatK);
            }
            foreach (uint bset in DB.bndrAdapter.BsetTable.Keys())
            {
                uint[] ks; string[] names;
                // A positive count means the set has material changes; their keys are merged in,
                // and duplicates collapse.
                if (DB.bndrAdapter.GetUsedGmatListInChmt4WT(bset, out ks, out names) > 0) used.UnionWith(ks);
            }
            // Walking _gmat.Keys() instead of the set keeps the table's key order and drops any
            // used key that has no material record.
            foreach (uint k in _gmat.Keys()) if (used.Contains(k)) keys.Add(k);
        }

        /// <summary>
        /// Stores base records only: models is null, so no row gets a model record.
        /// </summary>
        public bool AddGmatBaseByModel(List<T_GMAT_BASE_CS> gmats) { return AddGmatL<object>(gmats, null); }
        public bool AddGmatElast(List<T_GMAT_BASE_CS> b, List<T_GMAT_MODEL_ELAST_CS> m) { return AddGmatL(b, m); }
        public bool AddGmatTriso(List<T_GMAT_BASE_CS> b, List<T_GMAT_MODEL_TRISO_CS> m) { return AddGmatL(b, m); }
        public bool AddGmatTresc(List<T_GMAT_BASE_CS> b, List<T_GMAT_MODEL_TRESC_CS> m) { return AddGmatL(b, m); }
        public bool AddGmatMises(List<T_GMAT_BASE_CS> b, List<T_GMAT_MODEL_TRESC_CS> m) { return AddGmatL(b, m); }
        public bool AddGmatDruck(List<T_GMAT_BASE_CS> b, List<T_GMAT_MODEL_DRUCK_CS> m) { return AddGmatL(b, m); }
        public bool AddGmatMohrC(List<T_GMAT_BASE_CS> b, List<T_GMAT_MODEL_MOHRC_CS> m) { return AddGmatL(b, m); }
        public bool AddGmatHoekB(List<T_GMAT_BASE_CS> b, List<T_GMAT_MODEL_HOEKB_CS> m) { return AddGmatL(b, m); }
        public bool AddGmatHypbc(List<T_GMAT_BASE_CS> b, List<T_GMAT_MODEL_HYPBC_CS> m) { return AddGmatL(b, m); }
        public bool AddGmatStrns(List<T_GMAT_BASE_CS> b, List<T_GMAT_MODEL_STRNS_CS> m) { return AddGmatL(b, m); }
        public bool AddGmatMClay(List<T_GMAT_BASE_CS> b, List<T_GMAT_MODEL_MCLAY_CS> m) { return AddGmatL(b, m); }
        public bool AddGmatCClay(List<T_GMAT_BASE_CS> b, List<T_GMAT_MODEL_CCLAY_CS> m) { return AddGmatL(b, m); }
        public bool AddGmatRMass(List<T_GMAT_BASE_CS> b, List<T_GMAT_MODEL_RMASS_CS> m) { return AddGmatL(b, m); }
        public bool AddGmatD_min(List<T_GMAT_BASE_CS> b, List<T_GMAT_MODEL_D_MIN_CS> m) { return AddGmatL(b, m); }
        public bool AddGmatSohta(List<T_GMAT_BASE_CS> b, List<T_GMAT_MODEL_SOHTA_CS> m) { return AddGmatL(b, m); }
        public bool AddGmatSohtp(List<T_GMAT_BASE_CS> b, List<T_GMAT_MODEL_SOHTA_CS> m) { return AddGmatL(b, m); }
        public bool AddGmatPlprm(List<T_GMAT_BASE_CS> b, List<T_GMAT_MODEL_PLPRM_CS> m) { return AddGmatL(b, m); }

        /// <summary>
        /// Single-row adders take the caller's key and go straight to AddGmatM, with its checks for
        /// key 0 and for keys already in use.
        /// </summary>
        public bool AddGmatModmh(uint key, T_GMAT_BASE_CS b, T_GMAT_MODEL_MODMH_CS m) { return AddGmatM(key, b, m); }
        public bool AddGmatPyprm(uint key, T_GMAT_BASE_CS b, T_GMAT_MODEL_PYPRM_CS m) { return AddGmatM(key, b, m); }
        public bool AddGmatLemmc(uint key, T_GMAT_BASE_CS b, T_GMAT_MODEL_LEMMC_CS m) { return AddGmatM(key, b, m); }
        public bool AddGmatLemhb(uint key, T_GMAT_BASE_CS b, T_GMAT_MODEL_LEMHB_CS m) { return AddGmatM(key, b, m); }
        public bool AddGmatLemsp(uint key, T_GMAT_BASE_CS b, T_GMAT_MODEL_LEMSP_CS m) { return AddGmatM(key, b, m); }
        public bool AddGmatCslek(uint key, T_GMAT_BASE_CS b, T_GMAT_MODEL_CSLEK_CS m) { return AddGmatM(key, b, m); }
        public bool AddGmatCslsn(uint key, T_GMAT_BASE_CS b, T_GMAT_MODEL_CSLSN_CS m) { return AddGmatM(key, b, m); }
        public bool AddGmatCslcl(uint key, T_GMAT_BASE_CS b, T_GMAT_MODEL_CSLCL_CS m) { return AddGmatM(key, b, m); }
        public bool AddGmatEqln(uint key, T_GMAT_BASE_CS b, T_GMAT_MODEL_EQLN_CS m) { return AddGmatM(key, b, m); }
        public bool AddGmatSoliFluk(uint key, T_GMAT_BASE_CS b, T_GMAT_MODEL_SOLIFLUK_CS m) { return AddGmatM(key, b, m); }
        public bool AddGmatSoliFluk(List<uint> k, List<T_GMAT_BASE_CS> b, List<T_GMAT_MODEL_SOLIFLUK_CS> m) { return AddGmatL(k, b, m); }
        public bool AddGmatFlipMSpring(uint key, T_GMAT_BASE_CS b, T_GMAT_MODEL_FLIP_MSPRING_CS m) { return AddGmatM(key, b, m); }
        public bool AddGmatFlipMSpring(List<uint> k, List<T_GMAT_BASE_CS> b, List<T_GMAT_MODEL_FLIP_MSPRING_CS> m) { return AddGmatL(k, b, m); }
        public bool AddGmatFlipLPlane(uint key, T_GMAT_BASE_CS b, T_GMAT_MODEL_FLIP_LPLANE_CS m) { return AddGmatM(key, b, m); }
        public bool AddGmatFlipLPlane(List<uint> k, List<T_GMAT_BASE_CS> b, List<T_GMAT_MODEL_FLIP_LPLANE_CS> m) { return AddGmatL(k, b, m); }
        public bool AddGmatFlipCtGlass(uint key, T_GMAT_BASE_CS b, T_GMAT_MODEL_FLIP_CTGLASS_CS m) { return AddGmatM(key, b, m); }
        public bool AddGmatFlipCtGlass(List<uint> k, List<T_GMAT_BASE_CS> b, List<T_GMAT_MODEL_FLIP_CTGLASS_CS> m) { return AddGmatL(k, b, m); }
        public bool AddGmatLiqcaElmdl(uint key, T_GMAT_BASE_CS b, T_GMAT_MODEL_LELMDL_CS m) { return AddGmatM(key, b, m); }
        public bool AddGmatLiqcaSdmdl(uint key, T_GMAT_BASE_CS b, T_GMAT_MODEL_LSDMDL_CS m) { return AddGmatM(key, b, m); }
        public bool AddGmatLiqcaRomdl(uint key, T_GMAT_BASE_CS b, T_GMAT_MODEL_LROMDL_CS m) { return AddGmatM(key, b, m); }
        public bool AddGmatLiqcaRemdl(uint key, T_GMAT_BASE_CS b, T_GMAT_MODEL_LREMDL_CS m) { return AddGmatM(key, b, m); }
        public bool AddGmatLiqcaEcmdl(uint key, T_GMAT_BASE_CS b, T_GMAT_MODEL_LECMDL_CS m) { return AddGmatM(key, b, m); }
        public bool AddGmatLiqcaRepSdmdl(uint key, T_GMAT_BASE_CS b, T_GMAT_MODEL_REP_LSDMDL_CS m) { return AddGmatM(key, b, m); }

        /// <summary>
        /// In the typed getters, the runtime class of the model argument decides which model kind
        /// is accepted.
        /// </summary>
        public bool GetGmatLemmc(uint key, T_GMAT_BASE_CS b, T_GMAT_MODEL_LEMMC_CS m) { return GetGmatM(key, b, m); }
        public bool GetGmatLemhb(uint key, T_GMAT_BASE_CS b, T_GMAT_MODEL_LEMHB_CS m) { return GetGmatM(key, b, m); }
        public bool GetGmatCslcl(uint key, T_GMAT_BASE_CS b, T_GMAT_MODEL_CSLCL_CS m) { return GetGmatM(key, b, m); }
        public bool GetGmatEqln(uint key, T_GMAT_BASE_CS b, T_GMAT_MODEL_EQLN_CS m) { return GetGmatM(key, b, m); }
        public bool GetGmatSoliFluk(uint key, T_GMAT_BASE_CS b, T_GMAT_MODEL_SOLIFLUK_CS m) { return GetGmatM(key, b, m); }
        public bool GetGmatFlipMSpring(uint key, T_GMAT_BASE_CS b, T_GMAT_MODEL_FLIP_MSPRING_CS m) { return GetGmatM(key, b, m); }
        public bool GetGmatFlipLPlane(uint key, T_GMAT_BASE_CS b, T_GMAT_MODEL_FLIP_LPLANE_CS m) { return GetGmatM(key, b, m); }
        public bool GetGmatFlipCtGlass(uint key, T_GMAT_BASE_CS b, T_GMAT_MODEL_FLIP_CTGLASS_CS m) { return GetGmatM(key, b, m); }
        public bool GetGmatLiqcaElmdl(uint key, T_GMAT_BASE_CS b, T_GMAT_MODEL_LELMDL_CS m) { return GetGmatM(key, b, m); }
        public bool GetGmatLiqcaSdmdl(uint key, T_GMAT_BASE_CS b, T_GMAT_MODEL_LSDMDL_CS m) { return GetGmatM(key, b, m); }
        public bool GetGmatLiqcaRomdl(uint key, T_GMAT_BASE_CS b, T_GMAT_MODEL_LROMDL_CS m) { return GetGmatM(key, b, m); }
        public bool GetGmatLiqcaRemdl(uint key, T_GMAT_BASE_CS b, T_GMAT_MODEL_LREMDL_CS m) { return GetGmatM(key, b, m); }
        public bool GetGmatLiqcaEcmdl(uint key, T_GMAT_BASE_CS b, T_GMAT_MODEL_LECMDL_CS m) { return GetGmatM(key, b, m); }
        public bool GetGmatLiqcaRepSdmdl(uint key, T_GMAT_BASE_CS b, T_GMAT_MODEL_REP_LSDMDL_CS m) { return GetGmatM(key, b, m); }

        /// <summary>
        /// In the typed modifiers, newKey 0 keeps oldKey; a different non-zero key moves both
        /// records, but only if that key is free.
        /// </summary>
        public bool ModifyGmatEqln(uint oldKey, uint newKey, T_GMAT_BASE_CS b, T_GMAT_MODEL_EQLN_CS m) { return ModifyGmatM(oldKey, newKey, b, m); }
        public bool ModifyGmatSoliFluk(uint oldKey, uint newKey, T_GMAT_BASE_CS b, T_GMAT_MODEL_SOLIFLUK_CS m) { return ModifyGmatM(oldKey, newKey, b, m); }
        public bool ModifyGmatFlipMSpring(uint oldKey, uint newKey, T_GMAT_BASE_CS b, T_GMAT_MODEL_FLIP_MSPRING_CS m) { return ModifyGmatM(oldKey, newKey, b, m); }
        public bool ModifyGmatFlipLPlane(uint oldKey, uint newKey, T_GMAT_BASE_CS b, T_GMAT_MODEL_FLIP_LPLANE_CS m) { return ModifyGmatM(oldKey, newKey, b, m); }
        public bool ModifyGmatFlipCtGlass(uint oldKey, uint newKey, T_GMAT_BASE_CS b, T_GMAT_MODEL_FLIP_CTGLASS_CS m) { return ModifyGmatM(oldKey, newKey, b, m); }
        public bool ModifyGmatLiqcaElmdl(uint oldKey, uint newKey, T_GMAT_BASE_CS b, T_GMAT_MODEL_LELMDL_CS m) { return ModifyGmatM(oldKey, newKey, b, m); }
        public bool ModifyGmatLiqcaSdmdl(uint oldKey, uint newKey, T_GMAT_BASE_CS b, T_GMAT_MODEL_LSDMDL_CS m) { return ModifyGmatM(oldKey, newKey, b, m); }
        public bool ModifyGmatLiqcaRomdl(uint oldKey, uint newKey, T_GMAT_BASE_CS b, T_GMAT_MODEL_LROMDL_CS m) { return ModifyGmatM(oldKey, newKey, b, m); }
        public bool ModifyGmatLiqcaRemdl(uint oldKey, uint newKey, T_GMAT_BASE_CS b, T_GMAT_MODEL_LREMDL_CS m) { return ModifyGmatM(oldKey, newKey, b, m); }
        public bool ModifyGmatLiqcaEcmdl(uint oldKey, uint newKey, T_GMAT_BASE_CS b, T_GMAT_MODEL_LECMDL_CS m) { return ModifyGmatM(oldKey, newKey, b, m); }
        public bool ModifyGmatLiqcaRepSdmdl(uint oldKey, uint newKey, T_GMAT_BASE_CS b, T_GMAT_MODEL_REP_LSDMDL_CS m) { return ModifyGmatM(oldKey, newKey, b, m); }

        // Probabilistic (Gmap) and sensitivity (Gmas) parameter records of the materials.
        readonly KeyedTable<T_GMAP_CS> _gmap = new KeyedTable<T_GMAP_CS>(0, 0, 0, D_CMD.GMAP_DEL);
        /// <summary>
        /// Both parameter tables pass 0 for the first three command codes and give a code only for
        /// deletion.
        /// </summary>
        readonly KeyedTable<T_GMAS_CS> _gmas = new KeyedTable<T_GMAS_CS>(0, 0, 0, D_CMD.GMAS_DEL);

        /// <summary>
        /// These are the single-record calls; the list overloads AddGmap and ModifyGmap check every
        /// row before writing any.
        /// </summary>
        public bool AddGmap(uint key, T_GMAP_CS d) { return _gmap.Add(key, d); }
        public bool GetGmap(uint key, T_GMAP_CS d) { return _gmap.Get(key, d); }
        public bool ModifyGmap(uint key, T_GMAP_CS d) { return _gmap.Modify(key, d); }
        public bool DelGmap(uint key) { return _gmap.Delete(key); }
        public int GetGmapKeyList(out uint[] keys) { return _gmap.GetKeyList(out keys); }
        public uint GetNewGmapKey() { return _gmap.NewKey(); }
        public bool AddGmas(uint key, T_GMAS_CS d) { return _gmas.Add(key, d); }
        public bool GetGmas(uint key, T_GMAS_CS d) { return _gmas.Get(key, d); }
        public bool ModifyGmas(uint key, T_GMAS_CS d) { return _gmas.Modify(key, d); }
        public bool DelGmas(uint key) { return _gmas.Delete(key); }
        public int GetGmasKeyList(out uint[] keys) { return _gmas.GetKeyList(out keys); }
        public uint GetNewGmasKey() { return _gmas.NewKey(); }
    }
}
