using System;
using System.Drawing;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    /// <summary>Dialog for the view display options: background, axis, ruler, material names, element mode, colours.</summary>
    public class DisplaySetting : SFormBase
    {
        private readonly T_DISP_OPT_CS _opt = new T_DISP_OPT_CS();
        private CheckBox chkAxis, chkRuler, chkMatName, chkGradation, chkAntiAlias;
        private ComboBox cmbElemMode;
        private Button btnBack1, btnBack2, btnNode;

        public DisplaySetting()
        {
            DlgLayout l = new DlgLayout(this);
            chkAxis = l.Check("IDS_CMD_DISP_GLOBAL_AXIS");
            chkRuler = l.Check("IDS_CMD_DISP_RULER");
            chkMatName = l.Check("IDS_CMD_DISP_MAT_NAME");
            chkAntiAlias = l.Check("IDS_CMD_DISP_ANTI_ALIASING");
            chkGradation = l.Check("IDS_CMD_DISP_BACK_GRADATION");
            btnBack1 = l.Row("IDS_CMD_DISP_BACK_COLOR1", new Button());
            btnBack2 = l.Row("IDS_CMD_DISP_BACK_COLOR2", new Button());
            btnNode = l.Row("IDS_CMD_DISP_NODE_COLOR", new Button());
            cmbElemMode = l.Combo("IDS_CMD_DISP_ELEM_MODE", "IDS_CMD_DISP_ELEM_FILL", "IDS_CMD_DISP_ELEM_WIRE", "IDS_CMD_DISP_ELEM_HIDE");
            foreach (Button b in new[] { btnBack1, btnBack2, btnNode }) b.Click += PickColor;
            l.Buttons(this, "IDS_OK", "IDS_CANCEL", "IDS_APPLY");
            HelpRequested += DlgLayout.Help;
            ApplyLanguage();
            Data2Dlg();
        }

        protected override void ApplyLanguage() { Text = TM._LS("IDS_CMD_DISPLAY_SETTING"); }

        private void PickColor(object sender, EventArgs e)
        {
            Button b = (Button)sender;
            using (ColorDialog d = new ColorDialog { Color = b.BackColor })
                if (d.ShowDialog(this) == DialogResult.OK) b.BackColor = d.Color;
        }

        public override void Data2Dlg()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return;
            db.mainAdapter.GetDisplayOption(_opt);
            chkAxis.Checked = _opt.ViewDisplay.bDispalyGlobalAxis;
            chkRuler.Checked = _opt.ViewDisplay.bDispalyRuler;
            chkMatName.Checked = _opt.ViewDisplay.bDisplayMatName;
            chkGradation.Checked = _opt.ViewDisplay.bBackgroundGradation;
            chkAntiAlias.Checked = _opt.GeomDisplay.bAntiAliasing;
            btnBack1.BackColor = DBAdapter.ConvertColor(_opt.ViewDisplay.BackgroundColor1);
            btnBack2.BackColor = DBAdapter.ConvertColor(_opt.ViewDisplay.BackgroundColor2);
            btnNode.BackColor = DBAdapter.ConvertColor(_opt.NodeDisplay.NodeColor);
            cmbElemMode.SelectedIndex = Math.Max(0, Math.Min(cmbElemMode.Items.Count - 1, _opt.ElemDisplay.nDisplayMode));
        }

        public override bool Dlg2Data()
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) return false;
            _opt.ViewDisplay.bDispalyGlobalAxis = chkAxis.Checked;
            _opt.ViewDisplay.bDispalyRuler = chkRuler.Checked;
            _opt.ViewDisplay.bDisplayMatName = chkMatName.Checked;
            _opt.ViewDisplay.bBackgroundGradation = chkGradation.Checked;
            _opt.GeomDisplay.bAntiAliasing = chkAntiAlias.Checked;
            _opt.ViewDisplay.BackgroundColor1 = DBAdapter.ConvertColor(btnBack1.BackColor);
            _opt.ViewDisplay.BackgroundColor2 = DBAdapter.ConvertColor(btnBack2.BackColor);
            _opt.NodeDisplay.NodeColor = DBAdapter.ConvertColor(btnNode.BackColor);
            _opt.ElemDisplay.nDisplayMode = cmbElemMode.SelectedIndex;
            db.mainAdapter.SetDisplayOption(_opt, true);
            return true;
        }
    }
}
