using System;
using System.Collections.Generic;
using System.Linq;
using gdbAdapter;

namespace GTS2D_adp
{
    // Edits of model records: deleting nodes, giving elements a ground material, reversing curves,
    // water levels, calculation positions, strength zones and prescribed displacements.

    public partial class MeshAdapter
    {
        /// <summary>Deletes the nodes, the elements built on them and what is put on them; false if none exists.</summary>
        public bool DelNode(uint[] keys)
        {
            if (keys == null) return false;
            HashSet<uint> nodes = new HashSet<uint>(keys.Where(NodeTable.Exists));
            if (nodes.Count == 0) return false;
            DB.BeginUpdate();
            try
            {
                DeleteElems(ElemTable.KeysWhere(e => e.aNodeK.Any(nodes.Contains) || (e.aInfoK != null && e.aInfoK.Any(nodes.Contains))));
                foreach (uint n in nodes) { NodeTable.Delete(n); CordTable.Delete(n); }
                foreach (uint mk in MeshTable.KeysWhere(m => m.aNodeK != null && m.aNodeK.Any(nodes.Contains)))
                {
                    T_MESH_CS m = MeshTable.Get(mk);
                    m.aNodeK.RemoveAll(nodes.Contains);
                    MeshTable.Modify(mk, m);
                }
                DB.bndrAdapter.DeleteTargets(true, nodes);
                DB.loadAdapter.DeleteTargets(true, nodes);
            }
            finally { DB.EndUpdate(); }
            return true;
        }

        /// <summary>Gives the 2D elements among the keys the ground material; false if it or no such element exists.</summary>
        public bool AssignGmat(List<uint> elems, uint gmatK)
        {
            if (elems == null || !DB.attrAdapter.ExistGmat(gmatK)) return false;
            List<uint> keys = elems.Distinct().Where(k => { T_ELEM_CS e = ElemTable.Peek(k); return e != null && e.nType <= T_ELEM_CS._D_ELEM_TYPE_2D; }).ToList();
            if (keys.Count == 0) return false;
            DB.BeginUpdate();
            try
            {
                foreach (uint k in keys) { T_ELEM_CS e = ElemTable.Get(k); e.GmatK = gmatK; ElemTable.Modify(k, e); }
            }
            finally { DB.EndUpdate(); }
            return true;
        }
    }

    public partial class GeomAdapter
    {
        /// <summary>Reverses the point order (start and end) of the curves; false if one of them does not exist.</summary>
        public bool ReverseCurv(List<uint> keys)
        {
            if (keys == null || keys.Count == 0) return false;
            bool ok = true;
            foreach (uint k in keys.Distinct())
            {
                T_CURV_CS c = CurvTable.Get(k);
                if (c == null) { ok = false; continue; }
                c.aPontK.Reverse();
                CurvTable.Modify(k, c);
            }
            return ok;
        }
    }

    public partial class BndrAdapter
    {
        /// <summary>Strength zones of the consolidation module.</summary>
        internal readonly KeyedTable<T_STZN_CS> StznTable = new KeyedTable<T_STZN_CS>();

        // Curves are taken as typed, as the other curve conditions do (the typed picks keep only existing curves);
        // FOUNDATION, which has no geometry, keeps the typed elevation alone.
        bool ValidWlfc(T_WLFC_CS d)
        {
            uint m = 0, t = 0;
            return d != null && d.aCurvK != null && (d.aCurvK.Count > 0 || DB.mainAdapter.GetCurProjModule(ref m, ref t) && m == (uint)D_PGM_MODULE_TYPE._PILE);
        }

        /// <summary>Adds a water level (a chain of curves); key gets the new key.</summary>
        public bool AddWlfc(T_WLFC_CS d, ref uint key)
        {
            if (!ValidWlfc(d)) return false;
            key = WlfcTable.Add(d);
            return key != 0;
        }

        public bool ModifyWlfc(uint key, T_WLFC_CS d) { return ValidWlfc(d) && WlfcTable.Modify(key, d); }
        public bool DelWlfc(uint[] keys) { return DelKeys(WlfcTable, keys); }

        /// <summary>Adds a calculation position (settlement location); false if one lies at the same X.</summary>
        public bool AddStlp(T_STLP_CS d, ref uint key)
        {
            if (d == null || StlpTable.CountWhere(s => Math.Abs(s.X - d.X) < 1e-9) > 0) return false;
            key = StlpTable.Add(d);
            return key != 0;
        }

        public bool ModifyStlp(uint key, T_STLP_CS d)
        {
            return d != null && StlpTable.KeysWhere(s => Math.Abs(s.X - d.X) < 1e-9).All(k => k == key) && StlpTable.Modify(key, d);
        }

        public bool DelStlp(uint[] keys) { return DelKeys(StlpTable, keys); }

        static bool ValidStzn(T_STZN_CS d) { return d != null && !string.IsNullOrEmpty(d.strName) && d.dX2 > d.dX1; }

        public bool AddStzn(T_STZN_CS d, ref uint key)
        {
            if (!ValidStzn(d) || StznTable.FindKey(d.strName) != 0) return false;
            key = StznTable.Add(d);
            return key != 0;
        }

        public bool ModifyStzn(uint key, T_STZN_CS d) { return ValidStzn(d) && ModifyNamed(StznTable, key, d, r => r.strName); }
        public bool DelStzn(uint[] keys) { return DelKeys(StznTable, keys); }
        public bool GetStzn(uint key, T_STZN_CS d) { return StznTable.Get(key, d); }
        public int GetStznKeyList(out uint[] keys) { return StznTable.GetKeyList(out keys); }
    }

    public partial class LoadAdapter
    {
        /// <summary>Puts a prescribed displacement on the nodes, in the load set (created if needed).</summary>
        public bool AddPdis(List<uint> nodes, T_PDIS_CS d, string lset)
        {
            if (d == null || nodes == null || nodes.Count == 0 || !(d.bDX || d.bDZ || d.bRY)) return false;
            List<uint> keys = nodes.Where(DB.meshAdapter.NodeTable.Exists).Distinct().ToList();
            if (keys.Count == 0) return false;
            d.LsetK = LsetKeyOf(lset);
            return Add("PDIS", lset, keys, null, d);
        }

        public bool GetPdis(uint key, T_PDIS_CS d) { return Items.GetData("PDIS", key, d); }
        public void GetKeyByLsetPdis(uint lsetK, List<uint> keys) { Fill(keys, Items.KeysBySet("PDIS", lsetK)); }
    }
}
