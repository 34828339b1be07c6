using gdbAdapter;

namespace GTS2D_adp
{
    // Partial factor sets (named T_PAFT_D_CS records) and the generic access to a ground material by its
    // model record (the dialogs that pick the model record's type at run time).
    public partial class AttrAdapter
    {
        // gdbAdapter.D_CMD has no partial-factor code; changes are announced with this one (above every D_CMD value).
        internal const int PAFT_CMD = 0x1000;

        class PaftEntry { public string strName = string.Empty; public T_PAFT_D_CS Data = new T_PAFT_D_CS(); }

        readonly KeyedTable<PaftEntry> _paft = new KeyedTable<PaftEntry>(PAFT_CMD, e => e.strName);

        public int GetPaftKeyList(out uint[] keys) { return _paft.GetKeyList(out keys); }
        public uint GetNewPaftKey() { return _paft.NewKey(); }

        public bool GetPaft(uint key, ref string name, T_PAFT_D_CS d)
        {
            PaftEntry e = _paft.Peek(key);
            if (e == null || d == null) return false;
            name = e.strName;
            RecordCopy.CopyInto(e.Data, d);
            return true;
        }

        /// <summary>Stores the set under a free key; false for an empty name or a name another set holds.</summary>
        public bool AddPaft(uint key, string name, T_PAFT_D_CS d)
        {
            return d != null && NameFree(_paft, key, name) && _paft.Add(key, new PaftEntry { strName = name, Data = d });
        }

        public bool ModifyPaft(uint key, string name, T_PAFT_D_CS d)
        {
            return d != null && _paft.Exists(key) && NameFree(_paft, key, name) && _paft.Modify(key, new PaftEntry { strName = name, Data = d });
        }

        public bool DelPaft(uint key) { return _paft.Delete(key); }

        public bool GetGmatFlipFluid(uint key, T_GMAT_BASE_CS b, T_GMAT_MODEL_FLIP_FLUID_CS m) { return GetGmatM(key, b, m); }
        public bool AddGmatFlipFluid(uint key, T_GMAT_BASE_CS b, T_GMAT_MODEL_FLIP_FLUID_CS m) { return AddGmatM(key, b, m); }
        public bool ModifyGmatFlipFluid(uint oldKey, uint newKey, T_GMAT_BASE_CS b, T_GMAT_MODEL_FLIP_FLUID_CS m) { return ModifyGmatM(oldKey, newKey, b, m); }

        /// <summary>The base record and the model record (of the type the caller passes; null = base only).</summary>
        public bool GetGmatModel(uint key, T_GMAT_BASE_CS b, object model) { return GetGmatM(key, b, model); }

        /// <summary>Adds a material with its model record (null for a model without parameters).</summary>
        public bool AddGmatModel(uint key, T_GMAT_BASE_CS b, object model) { return AddGmatM(key, b, model); }

        /// <summary>
        /// Modifies a material (moving it to newKey when the key changes); the model record replaces the
        /// stored one, and a null model record (a model without parameters) removes it.
        /// </summary>
        public bool ModifyGmatModel(uint oldKey, uint newKey, T_GMAT_BASE_CS b, object model)
        {
            if (!ModifyGmatM(oldKey, newKey, b, model)) return false;
            if (model == null) _gmatModel.Delete(newKey == 0 ? oldKey : newKey);
            return true;
        }
    }
}
