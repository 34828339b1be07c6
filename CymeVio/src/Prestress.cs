/*
 * Lays out a load set box, an element picker and force and area fields, and in Dlg2Data turns the
 * force into an axial stress that loadAdapter.AddLins writes for every picked element under the
 * trimmed load set name. The checks run in this order: connection, load set, elements, area. The
 * first failure returns false, and only a successful write clears the selection.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    /// <summary>
    /// Modeless dialog that prestresses the picked 1D elements (anchors, struts, cables): the
    /// prestress force divided by the section area is put on them as an initial axial stress of
    /// the load set.
    /// </summary>
    public class Prestress : SFormBase
    {
        private ComboBox cmbLoadSet;
        private SelectButton btnSelectElems;
        private UnitText edtForce, edtArea;

        public Prestress()
        {
            DlgLayout l = new DlgLayout(this);
            cmbLoadSet = l.SetCombo(true);
            btnSelectElems = l.Select("IDS_CMD_SELECT_ELEMENT", SelectType.ELEMENT);
            edtForce = l.Num("IDS_CMD_PRESTRESS_FORCE", D_UNITSYS._FORCE, 0);
            // The area starts at 1 rather than 0, so the division in Dlg2Data works before any
            // edit; with an area of 1 the stress equals the force.
            edtArea = l.Num("IDS_SECT_PROP_AREA", D_UNITSYS._AREA, 1);
            l.Buttons(this, "IDS_OK", "IDS_CLOSE", "IDS_APPLY");
            HelpRequested += DlgLayout.Help;
            ApplyLanguage();
        }

        protected override void ApplyLanguage() { Text = TM._LS("IDS_CMD_PRESTRESS"); }

        public override bool Dlg2Data()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return false;
            if (cmbLoadSet.Text.Trim().Length == 0) return DlgLayout.Error("IDS_CMD_ERR_SELECT_LOAD_SET");
            List<uint> elems = btnSelectElems.GetSelectedKeyList();
            if (elems.Count < 1) return DlgLayout.Error("IDS_CMD_ERR_SELECT_ELEM");
            // A zero or negative area is refused before dividing, which keeps dSigX finite and
            // gives it the same sign as the force.
            if (edtArea.GetValue() <= 0) return DlgLayout.Error("IDS_CMD_ERR_INVALID_VALUE");
            T_LINS_CS d = new T_LINS_CS();
            // Force over area, for example 200 over 0.04 gives 5000; this one record serves all
            // the picked elements.
            d.dSigX = edtForce.GetValue() / edtArea.GetValue();
            // If the write fails the selection stays, so the same elements can be tried again.
            if (!db.loadAdapter.AddLins(elems, d, cmbLoadSet.Text.Trim())) return false;
            db.SelectControl.DeselectAll(this);
            btnSelectElems.DeselectSelectedKeys();
            return true;
        }
    }
}
