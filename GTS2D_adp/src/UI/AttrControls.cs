using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using gdbAdapter;

namespace GTS2D_adp
{
    /// <summary>
    /// Lists attributes of one kind (ChangeAttrType): ground materials (optionally only some models),
    /// structural properties (optionally only some element types, rigid links left out on request)
    /// or drain properties. A linked EditAttr shows the chosen key and chooses by a typed key.
    /// </summary>
    public class ComboAttr : ModelComboBox
    {
        ATTRTYPE _type = ATTRTYPE.GMAT;
        List<D_GMAT_MODEL> _gmatModels;
        List<D_SPRO_TYPE> _sproTypes;
        EditAttr _edit;

        /// <summary>Leave rigid links out of the structural properties.</summary>
        public bool _bExceptRigidLink;

        // Kinds the dialogs filter by that no stored record reports, and what they stand for: every ground material
        // (materials of 2D elements: AUTOMESH, PROTRUDEMESH; of the tunnel grid: GRIDMESH), the consolidation
        // materials that do not consolidate (the replacement material of CONSOLIDATION: REPLACE), and the property
        // types of the elements CREATEELEMENT, AUTOMESH (edges), the link, spring, joint, mass, MPC and interface
        // dialogs make, and of the countermeasure methods of SOILDESIGN (MEASURESET).
        static readonly D_GMAT_MODEL[] s_anyGmat = { D_GMAT_MODEL._MAT_M2, D_GMAT_MODEL._MAT_M22, D_GMAT_MODEL._MAT_M23, D_GMAT_MODEL._MAT_M33,
            D_GMAT_MODEL.TUNNEL, D_GMAT_MODEL.GMAT_FEM_3D_ISO, D_GMAT_MODEL.GMAT_FEM_3D_ORTHO, D_GMAT_MODEL.GMAT_FEM_3D_ANISO, D_GMAT_MODEL.GMAT_FEM_3D_NEWMC };
        static readonly D_GMAT_MODEL[] s_repGmat = { D_GMAT_MODEL._CSLEK, D_GMAT_MODEL._CSLSN };
        static readonly Dictionary<D_SPRO_TYPE, D_SPRO_TYPE[]> s_elemSpro = new Dictionary<D_SPRO_TYPE, D_SPRO_TYPE[]>
        {
            { D_SPRO_TYPE._D_SPRO_TYPE__1DMESH_BAR, new[] { D_SPRO_TYPE._BEAM, D_SPRO_TYPE._BEAM_EQLN } },
            { D_SPRO_TYPE._D_SPRO_TYPE__1DMESH_TRUSS, new[] { D_SPRO_TYPE._TRUS } },
            { D_SPRO_TYPE._D_SPRO_TYPE__1DMESH_EMTRUSS, new[] { D_SPRO_TYPE._EMTRS, D_SPRO_TYPE._RBLT, D_SPRO_TYPE._NAIL, D_SPRO_TYPE._ANCH } },
            { D_SPRO_TYPE._D_SPRO_TYPE__1DMESH_GGRD, new[] { D_SPRO_TYPE._GGRD } },
            { D_SPRO_TYPE._D_SPRO_TYPE__1DMESH_FLIP_BAR, new[] { D_SPRO_TYPE._FLIP_BEAM } },
            { D_SPRO_TYPE._D_SPRO_TYPE__1DMESH_LSLP_BAR, new[] { D_SPRO_TYPE._LIQC_BEAM } },
            { D_SPRO_TYPE._BEAM2D, new[] { D_SPRO_TYPE._BEAM, D_SPRO_TYPE._BEAM_EQLN } },
            { D_SPRO_TYPE.LNK, new[] { D_SPRO_TYPE._RLNK } }, { D_SPRO_TYPE.LINK, new[] { D_SPRO_TYPE._RLNK } },
            { D_SPRO_TYPE.DST_RLINKGENL_PROPERTY_ATTRIBUTE, new[] { D_SPRO_TYPE._RLNK } }, { D_SPRO_TYPE.ELINK, new[] { D_SPRO_TYPE._ELNK } },
            { D_SPRO_TYPE.GAP, new[] { D_SPRO_TYPE._PSPR } }, { D_SPRO_TYPE.D_SPRO_LINK, new[] { D_SPRO_TYPE._INTF } },
            { D_SPRO_TYPE.D_SPRO_TYPE_NODEMASS, new[] { D_SPRO_TYPE._FLIP_NODALMASS } }, { D_SPRO_TYPE.SPRO_JOINT, new[] { D_SPRO_TYPE._FLIP_JOINT } },
            { D_SPRO_TYPE.SPRING_LINEAR, new[] { D_SPRO_TYPE._FLIP_LSPRING } }, { D_SPRO_TYPE.SPRING_NONLINEAR, new[] { D_SPRO_TYPE._FLIP_NSPRING } },
            { D_SPRO_TYPE.DAMPER_LINEAR, new[] { D_SPRO_TYPE._FLIP_DAMP } }, { D_SPRO_TYPE.SPRO_TYPE_NODE_CS, new[] { D_SPRO_TYPE._FLIP_MPC } },
            { D_SPRO_TYPE._GEN, new[] { D_SPRO_TYPE._FLIP_GPILE } },
            { D_SPRO_TYPE.SP_JC, new[] { D_SPRO_TYPE._LIQC_JOINT } }, { D_SPRO_TYPE.SP_LBC, new[] { D_SPRO_TYPE._LIQC_JOINT_NSPR } },
            { D_SPRO_TYPE._sprp_SLFD_comp, new[] { (D_SPRO_TYPE)D_CMD.SPRO_SLFD_COMP } },
            { D_SPRO_TYPE.__PREVENTION_DW1_PROPERTY__, new[] { (D_SPRO_TYPE)D_CMD.SPRO_SLFD_CONS } },
            { D_SPRO_TYPE._SLOPE_IMPROVEMENT, new[] { (D_SPRO_TYPE)D_CMD.SPRO_SLFD_STEAL } },
        };

        bool GmatOfKind(D_GMAT_MODEL m)
        {
            return _gmatModels == null || _gmatModels.Contains(m) || _gmatModels.Exists(k =>
                Array.IndexOf(s_anyGmat, k) >= 0 || (k == D_GMAT_MODEL.REP_MAT && Array.IndexOf(s_repGmat, m) >= 0));
        }

        bool SproOfKind(D_SPRO_TYPE t)
        {
            D_SPRO_TYPE[] types;
            return _sproTypes == null || _sproTypes.Contains(t) || _sproTypes.Exists(k => s_elemSpro.TryGetValue(k, out types) && Array.IndexOf(types, t) >= 0);
        }

        public ComboAttr() { DropDownStyle = ComboBoxStyle.DropDownList; }
        public ComboAttr(IContainer container) : base(container) { DropDownStyle = ComboBoxStyle.DropDownList; }

        public void SetEdit(EditAttr edit) { _edit = edit; if (edit != null) edit.UpdateKey(GetCurSelKey()); }

        public void ChangeAttrType(ATTRTYPE type) { _type = type; Initialize(); }

        public void ChangeGmatType(List<D_GMAT_MODEL> models)
        {
            _type = ATTRTYPE.GMAT;
            _gmatModels = models == null ? null : new List<D_GMAT_MODEL>(models);
            Initialize();
        }

        public void ChangeSproType(List<D_SPRO_TYPE> types)
        {
            _type = ATTRTYPE.STRUCTURAL;
            _sproTypes = types == null ? null : new List<D_SPRO_TYPE>(types);
            Initialize();
        }

        protected override void Collect(DBAdapter db, List<ComboKeyItem> items)
        {
            uint[] keys, kinds;
            switch (_type)
            {
                case ATTRTYPE.STRUCTURAL:
                    db.attrAdapter.GetSproKeyList(out keys, out kinds);
                    for (int i = 0; keys != null && i < keys.Length; i++)
                    {
                        D_SPRO_TYPE t = (D_SPRO_TYPE)kinds[i];
                        if (!SproOfKind(t)) continue;
                        if (_bExceptRigidLink && t == D_SPRO_TYPE._RLNK) continue;
                        T_SPRO_D_CS d = new T_SPRO_D_CS();
                        if (db.attrAdapter.GetSpro(keys[i], d)) items.Add(new ComboKeyItem(keys[i], d.strName));
                    }
                    break;
                case ATTRTYPE.ATTRDRAINPROP:
                    db.attrAdapter.GetDproKeyList(out keys);
                    AddAll<T_DPRO_CS>(items, keys, db.attrAdapter.GetDpro, d => d.strName);
                    break;
                default:
                    db.attrAdapter.GetGmatKeyList(out keys, out kinds);
                    for (int i = 0; keys != null && i < keys.Length; i++)
                    {
                        if (!GmatOfKind((D_GMAT_MODEL)kinds[i])) continue;
                        T_GMAT_BASE_CS d = new T_GMAT_BASE_CS();
                        if (db.attrAdapter.GetGmatBase(keys[i], d)) items.Add(new ComboKeyItem(keys[i], d.strName));
                    }
                    break;
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (_edit != null) _edit.UpdateKey(GetCurSelKey());
            base.OnSelectedIndexChanged(e);
        }
    }

    /// <summary>A key box linked to a ComboAttr: a typed key chooses that attribute in the combo.</summary>
    public class EditAttr : TextBox
    {
        ComboAttr _combo;
        bool _updating;

        public EditAttr() { TextAlign = HorizontalAlignment.Right; Text = "0"; }
        public EditAttr(IContainer container) : this() { if (container != null) container.Add(this); }

        public void SetCombo(ComboAttr combo) { _combo = combo; }

        public uint GetKey()
        {
            uint k;
            return uint.TryParse(Text.Trim(), out k) ? k : 0;
        }

        /// <summary>Shows a key without choosing it again in the combo.</summary>
        public void UpdateKey(uint key)
        {
            _updating = true;
            try { Text = key.ToString(); }
            finally { _updating = false; }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (_updating || _combo == null) return;
            uint k = GetKey();
            if (k != 0 && k != _combo.GetCurSelKey()) _combo.SetCurSelByKey(k);
        }
    }
}
