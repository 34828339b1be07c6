/*
 * Lays out a load set box, an element picker, a side number and four pressure fields, and in
 * Dlg2Data turns them into one pressure record that loadAdapter.AddFprs puts on every picked
 * element under the trimmed load set name. The checks run in this order: connection, load set,
 * elements. The first check that fails returns false and leaves the pick as it is. Only a
 * successful add clears both the view's selection and the picker.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    /// <summary>
    /// Modeless dialog that puts a pressure (normal and tangential, linearly varying from start to
    /// end) on one side of the picked 2D elements, in a load set.
    /// </summary>
    public class PressureLoad : SFormBase
    {
        private ComboBox cmbLoadSet;
        private SelectButton btnSelectElems;
        private NumericUpDown numSide;
        private UnitText edtNormal1, edtNormal2, edtTangent1, edtTangent2;

        public PressureLoad()
        {
            DlgLayout l = new DlgLayout(this);
            cmbLoadSet = l.SetCombo(true);
            btnSelectElems = l.Select("IDS_CMD_SELECT_ELEMENT", SelectType.ELEMENT);
            // The side is picked from 1 to 4 but sent 0-based, so side 1 becomes 0 and side 4
            // becomes 3 in Dlg2Data.
            numSide = l.Row("IDS_CMD_ELEM_SIDE", new NumericUpDown { Minimum = 1, Maximum = 4, Value = 1 });
            // All four pressures start at 0, so any end the user leaves untouched adds no pressure
            // there.
            edtNormal1 = l.Num("IDS_CMD_NORMAL_PRESSURE_START", D_UNITSYS._PRESSURE, 0);
            edtNormal2 = l.Num("IDS_CMD_NORMAL_PRESSURE_END", D_UNITSYS._PRESSURE, 0);
            edtTangent1 = l.Num("IDS_CMD_TANGENT_PRESSURE_START", D_UNITSYS._PRESSURE, 0);
            edtTangent2 = l.Num("IDS_CMD_TANGENT_PRESSURE_END", D_UNITSYS._PRESSURE, 0);
            l.Buttons(this, "IDS_OK", "IDS_CLOSE", "IDS_APPLY");
            HelpRequested += DlgLayout.Help;
            ApplyLanguage();
        }

        protected override void ApplyLanguage() { Text = TM._LS("IDS_CMD_PRESSURE_LOAD"); }

        public override bool Dlg2Data()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            // With no open model there is nothing to write to, so this returns false without a
            // message, unlike the checks below.
            if (!db.isConnectDB()) return false;
            // A name of only spaces counts as no load set; the same trimmed text is the name
            // passed to AddFprs.
            if (cmbLoadSet.Text.Trim().Length == 0) return DlgLayout.Error("IDS_CMD_ERR_SELECT_LOAD_SET");
            List<uint> elems = btnSelectElems.GetSelectedKeyList();
            if (elems.Count < 1) return DlgLayout.Error("IDS_CMD_ERR_SELECT_ELEM");
            // One record holds the start and end values and is shared by every element in the
            // list.
            T_FPRS_CS d = new T_FPRS_CS();
            d.dNormalP1 = edtNormal1.GetValue(); d.dNormalP2 = edtNormal2.GetValue();
            d.dTagentP1 = edtTangent1.GetValue(); d.dTagentP2 = edtTangent2.GetValue();
            List<int> sides = new List<int>();
            // AddFprs takes one side per element, so the same 0-based side is added once per key
            // to keep both lists the same length; three elements on side 2 give [1, 1, 1].
            foreach (uint e in elems) sides.Add((int)numSide.Value - 1);
            if (!db.loadAdapter.AddFprs(elems, sides, d, cmbLoadSet.Text.Trim())) return false;
            db.SelectControl.DeselectAll(this);
            btnSelectElems.DeselectSelectedKeys();
            return true;
        }
    }
}
