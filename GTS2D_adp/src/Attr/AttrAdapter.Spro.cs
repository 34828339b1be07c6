/*
 * Keeps structural properties in two tables that share keys: the general record of each property,
 * and an optional record of its kind, held as any object. Every kind's Add, Get and Modify wrapper
 * goes through AddSproM, GetSproSub or ModifySproM. The untyped AddSpro and ModifySpro pass
 * typed=false, so they need no kind record. An add stores the kind record first and removes it
 * again if the general add fails. A delete removes the kind record only after the general record
 * is gone. Reads of a kind record check that the stored object has the caller's exact runtime
 * type.
 */
using System;
using System.Collections.Generic;
using gdbAdapter;

namespace GTS2D_adp
{
    // Structural properties: the general record (T_SPRO_D_CS) and the record of its kind under one key.
    public partial class AttrAdapter
    {
        /// <summary>
        /// Only this table is given the four structural-property D_CMD commands; the kind table is
        /// built without any, so changes to kind records announce nothing of their own.
        /// </summary>
        readonly KeyedTable<T_SPRO_D_CS> _spro = new KeyedTable<T_SPRO_D_CS>(D_CMD.SPRO_ADD, D_CMD.SPRO_MFD, D_CMD.SPRO_MFS, D_CMD.SPRO_DEL);
        /// <summary>
        /// Holds kind records of mixed types. A key here is meant to exist in _spro as well, and
        /// the helpers below keep the two tables in step.
        /// </summary>
        readonly KeyedTable<object> _sproSub = new KeyedTable<object>();

        // A typed Add or Modify (typed) whose kind's record is null, as after a failed check, stores and changes nothing.
        bool AddSproM(uint key, T_SPRO_D_CS d, object sub, bool typed = true)
        {
            // Rejects key 0, a null general record, a typed call without a kind record, and a key
            // already in _spro. For example, AddSproPile(5, d, null) returns false, while
            // AddSpro(5, d) goes on because typed is false.
            if (key == 0 || d == null || (typed && sub == null) || _spro.Exists(key)) return false;
            // _spro does not hold this key, so any kind record still stored under it is left over
            // from earlier. Deleting it here means a plain AddSpro never picks up a stale kind
            // record.
            _sproSub.Delete(key);
            if (sub != null) _sproSub.Add(key, sub);
            if (_spro.Add(key, d)) return true;
            // The general add failed, so the kind record stored just above is removed again to
            // keep the two tables paired.
            _sproSub.Delete(key);
            return false;
        }

        // The record of a kind is returned only when the key holds that kind.
        bool GetSproSub(uint key, object sub)
        {
            // Peek is used only to compare types. The actual result comes from Get(key, sub)
            // below.
            object s = _sproSub.Peek(key);
            // The runtime types must match exactly, so a derived type does not match. For example,
            // if key 7 was added with AddSproPile, GetSproEqln(7, s) returns false and
            // GetSproPile(7, p) reaches Get.
            if (sub == null || s == null || s.GetType() != sub.GetType()) return false;
            return _sproSub.Get(key, sub);
        }

        // Modifies in place, or moves the property to a new (free) key.
        bool ModifySproM(uint oldKey, uint newKey, T_SPRO_D_CS d, object sub, bool typed = true)
        {
            // The property must already exist under oldKey. A typed call must also bring a kind
            // record.
            if (d == null || (typed && sub == null) || !_spro.Exists(oldKey)) return false;
            // A newKey of 0 means the property keeps its current key.
            if (newKey == 0) newKey = oldKey;
            if (newKey != oldKey)
            {
                // A move onto a key that is already used fails before anything is changed.
                if (_spro.Exists(newKey)) return false;
                // The current kind record is saved before the delete, so a move that passes no new
                // kind record keeps the old one.
                object old = _sproSub.Get(oldKey);
                // The move is a delete followed by an add. DelSpro removes both records under
                // oldKey, and AddSproM stores them under newKey with typed=false, because sub ??
                // old is null for a plain property. For example, ModifySproPile(3, 9, d, null)
                // with key 9 free keeps the pile record from key 3 and puts it and d under key 9.
                DelSpro(new uint[] { oldKey });
                return AddSproM(newKey, d, sub ?? old, false);
            }
            // For an in-place change, a null sub leaves the stored kind record as it is, so a
            // plain ModifySpro never touches it. A typed call replaces the kind record whatever
            // its earlier type.
            if (sub != null) _sproSub.Set(oldKey, sub);
            return _spro.Modify(oldKey, d);
        }

        /// <summary>
        /// Stores no kind record, and through AddSproM it removes any leftover one under the key.
        /// </summary>
        public bool AddSpro(uint key, T_SPRO_D_CS d) { return AddSproM(key, d, null, false); }
        public bool GetSpro(uint key, T_SPRO_D_CS d) { return _spro.Get(key, d); }
        public bool ModifySpro(uint oldKey, uint newKey, T_SPRO_D_CS d) { return ModifySproM(oldKey, newKey, d, null, false); }
        public bool ExistSpro(uint key) { return _spro.Exists(key); }
        /// <summary>
        /// Both key queries look only at _spro, which holds every property whether or not it has a
        /// kind record.
        /// </summary>
        public uint GetSproNewKey() { return _spro.NewKey(); }
        public UInt32 GetSproLargeKey() { return _spro.LargeKey(); }

        public bool DelSpro(uint[] keys)
        {
            // A null array returns false. An empty array deletes nothing and returns true.
            if (keys == null) return false;
            bool all = true;
            foreach (uint k in keys)
            {
                // A key that fails to delete makes the result false, but the loop goes on with the
                // remaining keys. The kind record is removed only when the general record was
                // deleted.
                if (!_spro.Delete(k)) { all = false; continue; }
                _sproSub.Delete(k);
            }
            return all;
        }

        /// <summary>
        /// Wraps the single key so it follows the same rules and gives the same result as the array
        /// form.
        /// </summary>
        public bool DelSpro(uint key) { return DelSpro(new uint[] { key }); }

        // keys ascending; types[i] is the element type (D_SPRO_TYPE) of keys[i].
        public int GetSproKeyList(out uint[] keys, out uint[] types)
        {
            // Keys are taken from _spro, so properties with and without kind records are all
            // listed.
            keys = _spro.Keys();
            types = new uint[keys.Length];
            // Each element type is read from the general record, not from the kind record.
            for (int i = 0; i < keys.Length; i++) types[i] = _spro.Peek(keys[i]).nElemType;
            // Returns the count. With no properties this is 0, and both arrays are empty.
            return keys.Length;
        }

        /// <summary>
        /// Each kind has three wrappers that pass typed=true to the shared helpers. A key stored
        /// through one kind's Add can be read back only through that same kind's Get.
        /// </summary>
        public bool AddSproEqln(uint key, T_SPRO_D_CS d, T_SPRO_EQLN_CS s) { return AddSproM(key, d, s); }
        public bool GetSproEqln(uint key, T_SPRO_EQLN_CS s) { return GetSproSub(key, s); }
        public bool ModifySproEqln(uint oldKey, uint newKey, T_SPRO_D_CS d, T_SPRO_EQLN_CS s) { return ModifySproM(oldKey, newKey, d, s); }
        public bool AddSproFlipBeam(uint key, T_SPRO_D_CS d, T_SPRO_FLIP_BEAM_CS s) { return AddSproM(key, d, s); }
        public bool GetSproFlipBeam(uint key, T_SPRO_FLIP_BEAM_CS s) { return GetSproSub(key, s); }
        public bool ModifySproFlipBeam(uint oldKey, uint newKey, T_SPRO_D_CS d, T_SPRO_FLIP_BEAM_CS s) { return ModifySproM(oldKey, newKey, d, s); }
        public bool AddSproFlipDamp(uint key, T_SPRO_D_CS d, T_SPRO_FLIP_DAMP_CS s) { return AddSproM(key, d, s); }
        public bool GetSproFlipDamp(uint key, T_SPRO_FLIP_DAMP_CS s) { return GetSproSub(key, s); }
        public bool ModifySproFlipDamp(uint oldKey, uint newKey, T_SPRO_D_CS d, T_SPRO_FLIP_DAMP_CS s) { return ModifySproM(oldKey, newKey, d, s); }
        public bool AddSproFlipFStruct(uint key, T_SPRO_D_CS d, T_SPRO_FLIP_FSTRUCT_CS s) { return AddSproM(key, d, s); }
        public bool GetSproFlipFStruct(uint key, T_SPRO_FLIP_FSTRUCT_CS s) { return GetSproSub(key, s); }
        public bool ModifySproFlipFStruct(uint oldKey, uint newKey, T_SPRO_D_CS d, T_SPRO_FLIP_FSTRUCT_CS s) { return ModifySproM(oldKey, newKey, d, s); }
        public bool AddSproFlipGPile(uint key, T_SPRO_D_CS d, T_SPRO_FLIP_GPILE_CS s) { return AddSproM(key, d, s); }
        public bool GetSproFlipGPile(uint key, T_SPRO_FLIP_GPILE_CS s) { return GetSproSub(key, s); }
        public bool ModifySproFlipGPile(uint oldKey, uint newKey, T_SPRO_D_CS d, T_SPRO_FLIP_GPILE_CS s) { return ModifySproM(oldKey, newKey, d, s); }
        public bool AddSproFlipJoint(uint key, T_SPRO_D_CS d, T_SPRO_FLIP_JOINT_CS s) { return AddSproM(key, d, s); }
        public bool GetSproFlipJoint(uint key, T_SPRO_FLIP_JOINT_CS s) { return GetSproSub(key, s); }
        public bool ModifySproFlipJoint(uint oldKey, uint newKey, T_SPRO_D_CS d, T_SPRO_FLIP_JOINT_CS s) { return ModifySproM(oldKey, newKey, d, s); }
        public bool AddSproFlipLSpring(uint key, T_SPRO_D_CS d, T_SPRO_FLIP_LSPRING_CS s) { return AddSproM(key, d, s); }
        public bool GetSproFlipLSpring(uint key, T_SPRO_FLIP_LSPRING_CS s) { return GetSproSub(key, s); }
        public bool ModifySproFlipLSpring(uint oldKey, uint newKey, T_SPRO_D_CS d, T_SPRO_FLIP_LSPRING_CS s) { return ModifySproM(oldKey, newKey, d, s); }
        public bool AddSproFlipMpc(uint key, T_SPRO_D_CS d, T_SPRO_FLIP_MPC_CS s) { return AddSproM(key, d, s); }
        public bool GetSproFlipMpc(uint key, T_SPRO_FLIP_MPC_CS s) { return GetSproSub(key, s); }
        public bool ModifySproFlipMpc(uint oldKey, uint newKey, T_SPRO_D_CS d, T_SPRO_FLIP_MPC_CS s) { return ModifySproM(oldKey, newKey, d, s); }
        public bool AddSproFlipNSpring(uint key, T_SPRO_D_CS d, T_SPRO_FLIP_NSPRING_CS s) { return AddSproM(key, d, s); }
        public bool GetSproFlipNSpring(uint key, T_SPRO_FLIP_NSPRING_CS s) { return GetSproSub(key, s); }
        public bool ModifySproFlipNSpring(uint oldKey, uint newKey, T_SPRO_D_CS d, T_SPRO_FLIP_NSPRING_CS s) { return ModifySproM(oldKey, newKey, d, s); }
        public bool AddSproFlipNodalMass(uint key, T_SPRO_D_CS d, T_SPRO_FLIP_NODALMASS_CS s) { return AddSproM(key, d, s); }
        public bool GetSproFlipNodalMass(uint key, T_SPRO_FLIP_NODALMASS_CS s) { return GetSproSub(key, s); }
        public bool ModifySproFlipNodalMass(uint oldKey, uint newKey, T_SPRO_D_CS d, T_SPRO_FLIP_NODALMASS_CS s) { return ModifySproM(oldKey, newKey, d, s); }
        public bool AddSproFlipVBound(uint key, T_SPRO_D_CS d, T_SPRO_FLIP_VBOUND_CS s) { return AddSproM(key, d, s); }
        public bool GetSproFlipVBound(uint key, T_SPRO_FLIP_VBOUND_CS s) { return GetSproSub(key, s); }
        public bool ModifySproFlipVBound(uint oldKey, uint newKey, T_SPRO_D_CS d, T_SPRO_FLIP_VBOUND_CS s) { return ModifySproM(oldKey, newKey, d, s); }
        /// <summary>
        /// As with every kind, Modify with a different newKey moves the Ggrd record along with the
        /// general record.
        /// </summary>
        public bool AddSproGgrd(uint key, T_SPRO_D_CS d, T_SPRO_GGRD_CS s) { return AddSproM(key, d, s); }
        public bool GetSproGgrd(uint key, T_SPRO_GGRD_CS s) { return GetSproSub(key, s); }
        public bool ModifySproGgrd(uint oldKey, uint newKey, T_SPRO_D_CS d, T_SPRO_GGRD_CS s) { return ModifySproM(oldKey, newKey, d, s); }
        public bool AddSproIntf(uint key, T_SPRO_D_CS d, T_SPRO_INTF_CS s) { return AddSproM(key, d, s); }
        public bool GetSproIntf(uint key, T_SPRO_INTF_CS s) { return GetSproSub(key, s); }
        public bool ModifySproIntf(uint oldKey, uint newKey, T_SPRO_D_CS d, T_SPRO_INTF_CS s) { return ModifySproM(oldKey, newKey, d, s); }
        public bool AddSproLem(uint key, T_SPRO_D_CS d, T_SPRO_LEM_CS s) { return AddSproM(key, d, s); }
        public bool GetSproLem(uint key, T_SPRO_LEM_CS s) { return GetSproSub(key, s); }
        public bool ModifySproLem(uint oldKey, uint newKey, T_SPRO_D_CS d, T_SPRO_LEM_CS s) { return ModifySproM(oldKey, newKey, d, s); }
        public bool AddSproLiqcaBeam(uint key, T_SPRO_D_CS d, T_SPRO_LIQCA_BEAM_CS s) { return AddSproM(key, d, s); }
        public bool GetSproLiqcaBeam(uint key, T_SPRO_LIQCA_BEAM_CS s) { return GetSproSub(key, s); }
        public bool ModifySproLiqcaBeam(uint oldKey, uint newKey, T_SPRO_D_CS d, T_SPRO_LIQCA_BEAM_CS s) { return ModifySproM(oldKey, newKey, d, s); }
        public bool AddSproLiqcaJoint(uint key, T_SPRO_D_CS d, T_SPRO_LIQCA_JOINT_CS s) { return AddSproM(key, d, s); }
        public bool GetSproLiqcaJoint(uint key, T_SPRO_LIQCA_JOINT_CS s) { return GetSproSub(key, s); }
        public bool ModifySproLiqcaJoint(uint oldKey, uint newKey, T_SPRO_D_CS d, T_SPRO_LIQCA_JOINT_CS s) { return ModifySproM(oldKey, newKey, d, s); }
        public bool AddSproLiqcaJointNSpr(uint key, T_SPRO_D_CS d, T_SPRO_LIQCA_JOINT_NSPR_CS s) { return AddSproM(key, d, s); }
        public bool GetSproLiqcaJointNSpr(uint key, T_SPRO_LIQCA_JOINT_NSPR_CS s) { return GetSproSub(key, s); }
        public bool ModifySproLiqcaJointNSpr(uint oldKey, uint newKey, T_SPRO_D_CS d, T_SPRO_LIQCA_JOINT_NSPR_CS s) { return ModifySproM(oldKey, newKey, d, s); }
        public bool AddSproLiqcaMpc(uint key, T_SPRO_D_CS d, T_SPRO_LIQCA_MPC_CS s) { return AddSproM(key, d, s); }
        public bool GetSproLiqcaMpc(uint key, T_SPRO_LIQCA_MPC_CS s) { return GetSproSub(key, s); }
        public bool ModifySproLiqcaMpc(uint oldKey, uint newKey, T_SPRO_D_CS d, T_SPRO_LIQCA_MPC_CS s) { return ModifySproM(oldKey, newKey, d, s); }
        public bool AddSproPile(uint key, T_SPRO_D_CS d, T_SPRO_PILE_CS s) { return AddSproM(key, d, s); }
        public bool GetSproPile(uint key, T_SPRO_PILE_CS s) { return GetSproSub(key, s); }
        public bool ModifySproPile(uint oldKey, uint newKey, T_SPRO_D_CS d, T_SPRO_PILE_CS s) { return ModifySproM(oldKey, newKey, d, s); }
        public bool AddSproSlfdComp(uint key, T_SPRO_D_CS d, T_SPRO_SLFD_COMP_CS s) { return AddSproM(key, d, s); }
        public bool GetSproSlfdComp(uint key, T_SPRO_SLFD_COMP_CS s) { return GetSproSub(key, s); }
        public bool ModifySproSlfdComp(uint oldKey, uint newKey, T_SPRO_D_CS d, T_SPRO_SLFD_COMP_CS s) { return ModifySproM(oldKey, newKey, d, s); }
        public bool AddSproSlfdCons(uint key, T_SPRO_D_CS d, T_SPRO_SLFD_CONS_CS s) { return AddSproM(key, d, s); }
        public bool GetSproSlfdCons(uint key, T_SPRO_SLFD_CONS_CS s) { return GetSproSub(key, s); }
        public bool ModifySproSlfdCons(uint oldKey, uint newKey, T_SPRO_D_CS d, T_SPRO_SLFD_CONS_CS s) { return ModifySproM(oldKey, newKey, d, s); }
        public bool AddSproSlfdSteel(uint key, T_SPRO_D_CS d, T_SPRO_SLFD_STEAL_CS s) { return AddSproM(key, d, s); }
        public bool GetSproSlfdSteel(uint key, T_SPRO_SLFD_STEAL_CS s) { return GetSproSub(key, s); }
        public bool ModifySproSlfdSteel(uint oldKey, uint newKey, T_SPRO_D_CS d, T_SPRO_SLFD_STEAL_CS s) { return ModifySproM(oldKey, newKey, d, s); }
        /// <summary>
        /// An in-place Modify stores whichever kind record it is given. A key can therefore change
        /// kind this way, after which only the new kind's Get succeeds.
        /// </summary>
        public bool AddSproSprn(uint key, T_SPRO_D_CS d, T_SPRO_SPRN_CS s) { return AddSproM(key, d, s); }
        public bool GetSproSprn(uint key, T_SPRO_SPRN_CS s) { return GetSproSub(key, s); }
        public bool ModifySproSprn(uint oldKey, uint newKey, T_SPRO_D_CS d, T_SPRO_SPRN_CS s) { return ModifySproM(oldKey, newKey, d, s); }
    }
}
