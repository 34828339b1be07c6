using System;
using System.ComponentModel;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    /// <summary>Combo box of the user-defined LEM functions (interslice force functions) of the model, after "None".</summary>
    public class UlfcComboBox : ComboBox
    {
        public class Item
        {
            public uint Key { get; set; }
            public string strValue { get; set; }
            public override string ToString() { return strValue; }
        }

        /// <summary>Kept for the designer code; item heights are the combo's own.</summary>
        public bool IsMeasuring { get; set; }

        public UlfcComboBox() { }

        public UlfcComboBox(IContainer container) { if (container != null) container.Add(this); }

        public void Initialize()
        {
            uint cur = GetCurFuncKey();
            Items.Clear();
            // The first item is no function (key 0): the pages select it when a method uses none.
            Items.Add(new Item { Key = 0, strValue = TM._LS("IDS_NONE") });
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return;
            uint[] keys;
            db.stagAdapter.GetUlfcKeyList(out keys);
            T_ULFC_CS f = new T_ULFC_CS();
            foreach (uint k in keys ?? new uint[0]) if (db.stagAdapter.GetUlfc(k, f)) Items.Add(new Item { Key = k, strValue = f.strName });
            SetCurSelByKey(cur);
        }

        public void SetCurSelByKey(uint key)
        {
            for (int i = 0; i < Items.Count; i++) if (((Item)Items[i]).Key == key) { SelectedIndex = i; return; }
        }

        public uint GetCurFuncKey() { Item it = SelectedItem as Item; return it == null ? 0 : it.Key; }
    }
}
