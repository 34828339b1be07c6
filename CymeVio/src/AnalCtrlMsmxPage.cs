/*
 * Edits the mass-matrix analysis settings: the lumped and consistent mass coefficients for plane
 * elements, and the mass matrix used for beam elements. On load, the page sets both coefficient
 * fields to unitless and fills the beam combo. It also marks ACTL as the mass-matrix type and then
 * copies MSMX into the controls with Data2Dlg. Editing the lumped coefficient rewrites the
 * consistent one, so the two always sum to one. The owner reads the edits back by calling
 * Dlg2Data.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GTS2D_adp;

namespace CymeVio
{
    public class AnalCtrlMsmxPage : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private GroupBox grpPlaneElem;
        private Label lblTotal;
        private Label lblConsistant;
        private Label lblLumped;
        private UnitText edtConsistent;
        private UnitText edtLumped;
        private GroupBox grpBeam;
        private Label lblBeamMsmx;
        private ComboBox cmbBeamMsmx;

        private gdbAdapter.T_ACTL_BASE_CS _actl = null;
        public gdbAdapter.T_ACTL_BASE_CS ACTL { get { return _actl; } set { _actl = value; } }
        private gdbAdapter.T_ACTL_MSMX_CS _data = null;
        public gdbAdapter.T_ACTL_MSMX_CS MSMX { get { return _data; } set { _data = value; } }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpPlaneElem = new GroupBox();
            this.lblTotal = new Label();
            this.lblConsistant = new Label();
            this.lblLumped = new Label();
            this.edtConsistent = new UnitText(this.components);
            this.edtLumped = new UnitText(this.components);
            this.grpBeam = new GroupBox();
            this.lblBeamMsmx = new Label();
            this.cmbBeamMsmx = new ComboBox();
            this.grpPlaneElem.SuspendLayout();
            this.grpBeam.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpPlaneElem
            // 
            this.grpPlaneElem.Controls.Add(this.lblTotal);
            this.grpPlaneElem.Controls.Add(this.lblConsistant);
            this.grpPlaneElem.Controls.Add(this.lblLumped);
            this.grpPlaneElem.Controls.Add(this.edtConsistent);
            this.grpPlaneElem.Controls.Add(this.edtLumped);
            this.grpPlaneElem.Location = new System.Drawing.Point(13, 12);
            this.grpPlaneElem.Name = "grpPlaneElem";
            this.grpPlaneElem.Size = new System.Drawing.Size(355, 106);
            this.grpPlaneElem.TabIndex = 0;
            this.grpPlaneElem.TabStop = false;
            this.grpPlaneElem.Text = "평면요소";
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Location = new System.Drawing.Point(6, 81);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(242, 12);
            this.lblTotal.TabIndex = 4;
            this.lblTotal.Text = "전체질량 = α x (집중질량) + β x (분포질량)";
            // 
            // lblConsistant
            // 
            this.lblConsistant.AutoSize = true;
            this.lblConsistant.Location = new System.Drawing.Point(6, 53);
            this.lblConsistant.Name = "lblConsistant";
            this.lblConsistant.Size = new System.Drawing.Size(102, 12);
            this.lblConsistant.TabIndex = 2;
            this.lblConsistant.Text = "분포질량 계수 (β)";
            // 
            // lblLumped
            // 
            this.lblLumped.AutoSize = true;
            this.lblLumped.Location = new System.Drawing.Point(6, 25);
            this.lblLumped.Name = "lblLumped";
            this.lblLumped.Size = new System.Drawing.Size(103, 12);
            this.lblLumped.TabIndex = 0;
            this.lblLumped.Text = "집중질량 계수 (α)";
            // 
            // edtConsistent
            // 
            this.edtConsistent.Location = new System.Drawing.Point(190, 47);
            this.edtConsistent.Name = "edtConsistent";
            this.edtConsistent.ReadOnly = true;
            this.edtConsistent.Size = new System.Drawing.Size(100, 21);
            this.edtConsistent.TabIndex = 3;
            this.edtConsistent.Text = "0.5";
            this.edtConsistent.TextAlign = HorizontalAlignment.Right;
            this.edtConsistent.TransValue = false;
            this.edtConsistent.UnitType = 0;
            this.edtConsistent.UnitValue = 0.5D;
            this.edtConsistent.valueTypeDouble = true;
            // 
            // edtLumped
            // 
            this.edtLumped.Location = new System.Drawing.Point(190, 19);
            this.edtLumped.Name = "edtLumped";
            this.edtLumped.Size = new System.Drawing.Size(100, 21);
            this.edtLumped.TabIndex = 1;
            this.edtLumped.Text = "0.5";
            this.edtLumped.TextAlign = HorizontalAlignment.Right;
            this.edtLumped.TransValue = false;
            this.edtLumped.UnitType = 0;
            this.edtLumped.UnitValue = 0.5D;
            this.edtLumped.valueTypeDouble = true;
            this.edtLumped.TextChanged += new EventHandler(this.OnTextChangedLumped);
            // 
            // grpBeam
            // 
            this.grpBeam.Controls.Add(this.lblBeamMsmx);
            this.grpBeam.Controls.Add(this.cmbBeamMsmx);
            this.grpBeam.Location = new System.Drawing.Point(13, 125);
            this.grpBeam.Name = "grpBeam";
            this.grpBeam.Size = new System.Drawing.Size(355, 50);
            this.grpBeam.TabIndex = 1;
            this.grpBeam.TabStop = false;
            this.grpBeam.Text = "보요소";
            // 
            // lblBeamMsmx
            // 
            this.lblBeamMsmx.AutoSize = true;
            this.lblBeamMsmx.Location = new System.Drawing.Point(6, 24);
            this.lblBeamMsmx.Name = "lblBeamMsmx";
            this.lblBeamMsmx.Size = new System.Drawing.Size(93, 12);
            this.lblBeamMsmx.TabIndex = 0;
            this.lblBeamMsmx.Text = "보요소 질량행렬";
            // 
            // cmbBeamMsmx
            // 
            this.cmbBeamMsmx.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbBeamMsmx.FormattingEnabled = true;
            this.cmbBeamMsmx.Location = new System.Drawing.Point(190, 20);
            this.cmbBeamMsmx.Name = "cmbBeamMsmx";
            this.cmbBeamMsmx.Size = new System.Drawing.Size(152, 20);
            this.cmbBeamMsmx.TabIndex = 1;
            // 
            // AnalCtrlMsmxPage
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.grpBeam);
            this.Controls.Add(this.grpPlaneElem);
            this.Name = "AnalCtrlMsmxPage";
            this.Size = new System.Drawing.Size(380, 565);
            this.Load += new EventHandler(this.OnLoadForm);
            this.grpPlaneElem.ResumeLayout(false);
            this.grpPlaneElem.PerformLayout();
            this.grpBeam.ResumeLayout(false);
            this.grpBeam.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Both objects are stored before InitializeComponent, so they are already set when the
        /// Load handler reads and writes them.
        /// </summary>
        public AnalCtrlMsmxPage(gdbAdapter.T_ACTL_BASE_CS actl, gdbAdapter.T_ACTL_MSMX_CS data)
        {
            ACTL = actl;
            MSMX = data;

            InitializeComponent();
            ApplyLanguage();
        }
        public void ApplyLanguage()
        {
            grpPlaneElem.Text   = TM._LS("IDS_PLANE_ELEM");
            lblLumped.Text      = TM._LS("IDS_CMD_ANALCTRL_LUMPED");
            lblConsistant.Text  = TM._LS("IDS_CMD_ANALCTRL_CONSISTANT");
            lblTotal.Text       = TM._LS("IDS_CMD_ANALCTRL_TOTAL_MASS");
            grpBeam.Text        = TM._LS("IDS_CMD_ANALCTRL_BEAM_ELEM");
            lblBeamMsmx.Text    = TM._LS("IDS_CMD_ANALCTRL_BEAM_MSMX");
        }
        private void Data2Dlg()
        {

            // 평면요소
            edtLumped.SetValue(MSMX.dLumpedMass);
            edtConsistent.SetValue(MSMX.dConsistentMass);

            // 보요소
            cmbBeamMsmx.SelectedIndex = MSMX.nBeamMassMatrix;
        }
        /// <summary>
        /// Writes the three control values straight into MSMX without validation and always reports
        /// success.
        /// </summary>
        public bool Dlg2Data()
        {
            MSMX.dLumpedMass        = edtLumped.GetValue();
            MSMX.dConsistentMass    = edtConsistent.GetValue();
            MSMX.nBeamMassMatrix    = cmbBeamMsmx.SelectedIndex;
            return true;
        }
        private void OnLoadForm(object sender, EventArgs e)
        {
            edtLumped.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            edtConsistent.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            cmbBeamMsmx.Items.Clear();
            cmbBeamMsmx.Items.AddRange(new object[] { TM._LS("IDS_CMD_ANALCTRL_LUMPED_MASS"), TM._LS("IDS_CMD_ANALCTRL_CONSISTANT_MASS") });

            ACTL.nActlType  = (uint)gdbAdapter.D_CMD_ANALCTRL_TYPE._MASS_MATRIX;

            // This must follow the AddRange above; otherwise the combo is empty when Data2Dlg sets
            // SelectedIndex.
            Data2Dlg();
        }

        /// <summary>
        /// Keeps β equal to 1 − α; for example, entering 0.3 sets the consistent field to 0.7. Only
        /// the upper bound is checked. A value above 1.0 is reset to 1.0 and selected, and this
        /// pass returns without updating the consistent field.
        /// </summary>
        private void OnTextChangedLumped(object sender, EventArgs e)
        {
            double xVal = edtLumped.GetValue();
            if (xVal > 1.0)
            {
                edtLumped.SetValue(1.0);
                edtLumped.SelectAll();
                return;
            }
            edtConsistent.SetValue(1 - xVal);
        }
    }

}
