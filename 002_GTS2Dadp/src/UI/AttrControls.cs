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
                        if (_sproTypes != null && !_sproTypes.Contains(t)) continue;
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
                        if (_gmatModels != null && !_gmatModels.Contains((D_GMAT_MODEL)kinds[i])) continue;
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
