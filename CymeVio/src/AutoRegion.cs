/*
 * Builds a modeless dialog with a DlgLayout that stacks three curve pickers, a check box and the
 * OK, Close and Apply buttons in order. Dlg2Data passes the picked keys, the current bank record
 * and the surface flag to the mesh adapter's AutoRegion call. Only the boundary-line pick is
 * required; the ground and water key lists are passed even when empty.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    /// <summary>
    /// Modeless dialog that sets the model area of the soil module from its boundary, water and
    /// ground lines and, when asked, makes the region surfaces.
    /// </summary>
    public class AutoRegion : SFormBase
    {
        private SelectButton btnSelectBL, btnSelectWL, btnSelectGL;
        private CheckBox chkSurface;

        public AutoRegion()
        {
            DlgLayout l = new DlgLayout(this);
            btnSelectBL = l.Select("IDS_CMD_SELECT_BOUNDARY_LINE", SelectType.CURVE);
            btnSelectWL = l.Select("IDS_CMD_SELECT_WATER_LINE", SelectType.CURVE);
            btnSelectGL = l.Select("IDS_CMD_SELECT_GROUND_LINE", SelectType.CURVE);
            chkSurface = l.Check("IDS_CMD_GENERATE_SURFACE", true);
            l.Buttons(this, "IDS_OK", "IDS_CLOSE", "IDS_APPLY");
            HelpRequested += DlgLayout.Help;
            ApplyLanguage();
        }

        protected override void ApplyLanguage() { Text = TM._LS("IDS_CMD_MODEL_AREA"); }

        public override bool Dlg2Data()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return false;
            List<uint> bl = btnSelectBL.GetSelectedKeyList();
            if (bl.Count < 1) return DlgLayout.Error("IDS_CMD_ERR_SELECT_BOUNDARY_LINE");
            T_BANK_CS bank = new T_BANK_CS();
            // The bank record is filled from the model first, so AutoRegion receives the stored
            // bank settings along with the curves.
            db.meshAdapter.GetBank(bank);
            if (!db.meshAdapter.AutoRegion(btnSelectGL.GetSelectedKeyList(), btnSelectWL.GetSelectedKeyList(), bl, bank, chkSurface.Checked))
                return DlgLayout.Error("IDS_CMD_ERR_MODEL_AREA");
            // Failure returns through DlgLayout.Error before this point, so picks are cleared only
            // after AutoRegion succeeds.
            db.SelectControl.DeselectAll(this);
            return true;
        }
    }
}
