using System;
using System.Drawing;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    /// <summary>
    /// The water level window of the foundation module, opened on the level whose key Data2Dlg is given.
    /// The foundation model is given by depth and has no curves: a water level is a typed elevation.
    /// </summary>
    public class WaterLevelFdnForm : WaterLevelLiqca
    {
        readonly UnitText txtLevel = new UnitText { Name = "txtLevel" };

        public WaterLevelFdnForm()
        {
            // The elevation is typed where the curves would be picked.
            Rectangle r = btnSelectCurves.Bounds;
            btnSelectCurves.Visible = false;
            Label label = new Label { Text = TM._LS("IDS_CMD_WATER_LEVEL_ELEVATION"), AutoEllipsis = true };
            label.SetBounds(r.X, r.Y + 3, r.Width / 2 - 4, r.Height);
            txtLevel.SetBounds(r.X + r.Width / 2, r.Y, r.Width / 2, r.Height);
            txtLevel.SetUnitType(D_UNITSYS._LENGTH);
            Controls.Add(label);
            Controls.Add(txtLevel);
            lstLevel.Columns[1].Text = label.Text;
        }

        public void Data2Dlg(uint key)
        {
            SelKey = key;
            Data2Dlg();
        }

        protected override bool Fill(T_WLFC_CS w)
        {
            w.dLevel = txtLevel.GetValue();
            return true;
        }

        protected override string Describe(T_WLFC_CS w)
        {
            return DBAdapter.GetDocPoint().mainAdapter.ConvertUnitDataPrevious(D_UNITSYS._LENGTH, w.dLevel).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
