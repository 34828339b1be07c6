/*
 * Reverses the start and end of the curves picked with the select button, through the geometry
 * adapter. On success the view's selection and the button's keys are both cleared, so the next
 * apply needs a new pick.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GTS2D_adp;

namespace CymeVio
{
    /// <summary>Modeless dialog that reverses the direction (start and end) of the picked curves.</summary>
    public class ReverseLineForm : SFormBase
    {
        private SelectButton btnSelectCurves;

        public ReverseLineForm()
        {
            DlgLayout l = new DlgLayout(this);
            btnSelectCurves = l.Select("IDS_CMD_SELECT_CURVE", SelectType.CURVE);
            l.Buttons(this, "IDS_OK", "IDS_CLOSE", "IDS_APPLY");
            HelpRequested += DlgLayout.Help;
            ApplyLanguage();
        }

        protected override void ApplyLanguage() { Text = TM._LS("IDS_CMD_REVERSE_LINE"); }

        public override bool Dlg2Data()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return false;
            List<uint> curves = btnSelectCurves.GetSelectedKeyList();
            if (curves.Count < 1) return DlgLayout.Error("IDS_CMD_ERR_SELECT_CURVE");
            // When the adapter reports failure the method returns before the selection is cleared,
            // so the same curves stay picked for another try.
            if (!db.geomAdapter.ReverseCurv(curves)) return false;
            db.SelectControl.DeselectAll(this);
            btnSelectCurves.DeselectSelectedKeys();
            return true;
        }
    }
}
