/*
 * Adds a prescribed displacement on the picked nodes in the named load set. Each direction box
 * enables its value field. Dlg2Data requires a load set name, a node pick and at least one
 * direction before writing. An unticked direction is stored as 0 with its flag off. After success
 * the combo remembers a new set name and the pick is cleared for the next one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    /// <summary>
    /// Modeless dialog that prescribes a displacement (X, Z and/or rotation, each switched on by its
    /// box) on the picked nodes, in a load set.
    /// </summary>
    public class PrescribedDisplacement : SFormBase
    {
        private ComboBox cmbLoadSet;
        private SelectButton btnSelectNodes;
        private CheckBox chkDX, chkDZ, chkRY;
        private UnitText edtDX, edtDZ, edtRY;

        public PrescribedDisplacement()
        {
            DlgLayout l = new DlgLayout(this);
            cmbLoadSet = l.SetCombo(true);
            btnSelectNodes = l.Select("IDS_CMD_SELECT_NODE", SelectType.NODE);
            chkDX = l.Check("IDS_CMD_PDIS_DX", true);
            edtDX = l.Num("IDS_CMD_PDIS_VALUE", D_UNITSYS._LENGTH, 0);
            chkDZ = l.Check("IDS_CMD_PDIS_DZ", true);
            edtDZ = l.Num("IDS_CMD_PDIS_VALUE", D_UNITSYS._LENGTH, 0);
            // Rotation starts unticked with its field disabled to match, while X and Z start
            // ticked and enabled.
            chkRY = l.Check("IDS_CMD_PDIS_RY");
            // Rotation is entered in radians with no unit conversion.
            edtRY = l.Num("IDS_CMD_PDIS_VALUE_RAD", D_UNITSYS._NONE, 0);
            edtRY.Enabled = false;
            chkDX.CheckedChanged += (s, e) => edtDX.Enabled = chkDX.Checked;
            chkDZ.CheckedChanged += (s, e) => edtDZ.Enabled = chkDZ.Checked;
            chkRY.CheckedChanged += (s, e) => edtRY.Enabled = chkRY.Checked;
            l.Buttons(this, "IDS_OK", "IDS_CLOSE", "IDS_APPLY");
            HelpRequested += DlgLayout.Help;
            ApplyLanguage();
        }

        protected override void ApplyLanguage() { Text = TM._LS("IDS_CMD_PRESCRIBED_DISPLACEMENT"); }

        public override bool Dlg2Data()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return false;
            if (cmbLoadSet.Text.Trim().Length == 0) return DlgLayout.Error("IDS_CMD_ERR_SELECT_LOAD_SET");
            List<uint> nodes = btnSelectNodes.GetSelectedKeyList();
            if (nodes.Count < 1) return DlgLayout.Error("IDS_CMD_ERR_SELECT_NODE");
            if (!chkDX.Checked && !chkDZ.Checked && !chkRY.Checked) return DlgLayout.Error("IDS_CMD_ERR_SELECT_DIRECTION");
            T_PDIS_CS d = new T_PDIS_CS();
            d.bDX = chkDX.Checked; d.dDX = d.bDX ? edtDX.GetValue() : 0;
            d.bDZ = chkDZ.Checked; d.dDZ = d.bDZ ? edtDZ.GetValue() : 0;
            d.bRY = chkRY.Checked; d.dRY = d.bRY ? edtRY.GetValue() : 0;
            // A failed add returns false with no message here and keeps the pick.
            if (!db.loadAdapter.AddPdis(nodes, d, cmbLoadSet.Text.Trim())) return false;
            // A newly typed set name is added to the list, so it can be picked again.
            if (!cmbLoadSet.Items.Contains(cmbLoadSet.Text.Trim())) cmbLoadSet.Items.Add(cmbLoadSet.Text.Trim());
            db.SelectControl.DeselectAll(this);
            btnSelectNodes.DeselectSelectedKeys();
            return true;
        }
    }
}
