/*
 * Edits the SoliFluk ground-material values on a small form: a layer choice (liquefied or not),
 * elastic modulus, residual strength, and wet and saturated unit weights. The constructor builds
 * the controls, sets the texts and fills the layer list, then sets the unit types, so the list has
 * its two items before Data2Dlg selects one. Data2Dlg copies the base and SoliFluk records into
 * the controls, and Dlg2Data copies them back, keeping the layer as the list index. Through
 * SetCtrlEnable, the layer choice decides whether modulus or residual strength is editable, both
 * on load and whenever the user changes it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using BCGSoft.ControlBars;
using BCGSoft.Shared;
using GTS2D_adp;

namespace CymeVio
{
    public class SGroundMaterial_SLFK : UserControl, ObserverLanguage
    {
        /// <summary>
        /// Owns the unit labels and unit texts created with it in InitializeComponent, and is
        /// disposed with this control.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Init Component
        private System.Windows.Forms.GroupBox grpLayr;
        private System.Windows.Forms.ComboBox cmbLayr;
        private System.Windows.Forms.Label lblLayr;
        private System.Windows.Forms.GroupBox grpParam;
        private System.Windows.Forms.Label lblWD;
        private GTS2D_adp.UnitText txtWD;
        private GTS2D_adp.UnitLable untWD;
        private GTS2D_adp.UnitLable untSD;
        private GTS2D_adp.UnitText txtSD;
        private System.Windows.Forms.Label lblSD;
        private GTS2D_adp.UnitLable untTauR;
        private GTS2D_adp.UnitLable untE;
        private GTS2D_adp.UnitText txtTauR;
        private System.Windows.Forms.Label lblTauR;
        private GTS2D_adp.UnitText txtE;
        private System.Windows.Forms.Label lblE;
        #endregion

        #region Construction
        public SGroundMaterial_SLFK()
        {
            InitializeComponent();
            ApplyLanguage();
            InitCtrl();
        }
        #endregion

        #region Init Control
        /// <summary>
        /// The designer leaves every unit type as _NONE. Residual strength shares the modulus unit
        /// type, since both are stresses.
        /// </summary>
        void InitCtrl()
        {
            txtWD.SetUnitType(gdbAdapter.D_UNITSYS._DENSITY);
            untWD.SetUnitType(gdbAdapter.D_UNITSYS._DENSITY);

            txtSD.SetUnitType(gdbAdapter.D_UNITSYS._DENSITY);
            untSD.SetUnitType(gdbAdapter.D_UNITSYS._DENSITY);

            txtE.SetUnitType(gdbAdapter.D_UNITSYS._ELAST);
            untE.SetUnitType(gdbAdapter.D_UNITSYS._ELAST);

            txtTauR.SetUnitType(gdbAdapter.D_UNITSYS._ELAST);
            untTauR.SetUnitType(gdbAdapter.D_UNITSYS._ELAST);
        }

        /// <summary>
        /// Liquefied layers take residual strength and non-liquefied layers take elastic modulus,
        /// so only the matching field is editable. Both values are still saved.
        /// </summary>
        void SetCtrlEnable(bool bLiq)
        {
            // Example: nLayr 1 selects the non-liquefied entry, so bLiq is false; the modulus row
            // is enabled and the residual strength row is greyed out.
            lblE.Enabled = txtE.Enabled = untE.Enabled = !bLiq;
            lblTauR.Enabled = txtTauR.Enabled = untTauR.Enabled = bLiq;
        }
        #endregion

        #region Data To Dlg/Dlg To Data
        /// <summary>
        /// Assigning SelectedIndex raises SelectedIndexChanged only when the index changes, so this
        /// method also sets the enable state itself at its end.
        /// </summary>
        public void Data2Dlg(ref gdbAdapter.T_GMAT_BASE_CS gmatbase, ref gdbAdapter.T_GMAT_MODEL_SOLIFLUK_CS gmatSlfk)
        {
            // ApplyLanguage must have filled the list first; an nLayr outside -1 to 1 makes this
            // setter throw.
            cmbLayr.SelectedIndex = gmatSlfk.nLayr;
            txtE.SetValue(gmatSlfk.dE);
            txtTauR.SetValue(gmatSlfk.dTauR);

            txtWD.SetValue(gmatbase.dWeightDensity);
            txtSD.SetValue(gmatbase.dSaturatedWDensity);

            // Index 0 is the liquefied entry in the list built by ApplyLanguage.
            SetCtrlEnable(cmbLayr.SelectedIndex == 0);
        }

        /// <summary>
        /// Copies every field back without range checks and always returns true.
        /// </summary>
        public bool Dlg2Data(ref gdbAdapter.T_GMAT_BASE_CS gmatbase, ref gdbAdapter.T_GMAT_MODEL_SOLIFLUK_CS gmatSlfk)
        {
            // An empty selection is stored as -1, which Data2Dlg can load again.
            gmatSlfk.nLayr = cmbLayr.SelectedIndex;
            gmatSlfk.dE = txtE.GetValue();
            gmatSlfk.dTauR = txtTauR.GetValue();

            gmatbase.dWeightDensity = txtWD.GetValue();
            gmatbase.dSaturatedWDensity = txtSD.GetValue();

            return true;
        }
        #endregion

        #region Language Apply
        void ObserverLanguage.LangUpdate()
        {
            // The index is saved before ApplyLanguage empties the list. When the restored index
            // differs from the current one, assigning it reruns the enable logic through
            // cmbLayr_SelectedIndexChanged.
            int nSel = cmbLayr.SelectedIndex;
            ApplyLanguage();
            cmbLayr.SelectedIndex = nSel;
        }

        private void ApplyLanguage()
        {
            // Batches the label and list changes into one layout pass.
            this.SuspendLayout();

            grpLayr.Text = TM._LS("IDS_SOLI_GMAT_LAYR");
            lblLayr.Text = TM._LS("IDS_SOLI_GMAT_LAYR_SPEC");

            grpParam.Text = TM._LS("IDS_SWX_COMM_PARAMETER_GENERAL");
            lblWD.Text = TM._LS("IDS_CMD_GMAT_WET_UNIT_WEIGHT");
            lblSD.Text = TM._LS("IDS_CMD_GMAT_SATURATED_UNIT_WEIGHT");
            lblE.Text = TM._LS("IDS_CMD_GMAT_ELASTICITY_COFF");
            lblTauR.Text = TM._LS("IDS_SOLI_GMAT_TAUR");

            // Clearing and refilling the items also drops the current selection, so the layer
            // choice has to be reloaded after a language change. Item order must stay liquefied
            // first, because the selected index is stored as nLayr.
            cmbLayr.Items.Clear();
            cmbLayr.Items.AddRange(new object[]{
                TM._LS("IDS_SOLI_LIQD"),
                TM._LS("IDS_SOLI_LIQD_NONE")
            });

            this.ResumeLayout(false);
        }

        private void cmbLayr_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the liquefied entry; -1, the index after the list is cleared, counts as
            // not liquefied.
            SetCtrlEnable(cmbLayr.SelectedIndex == 0);
        }
        #endregion

        #region Auto Generated Code
        /// <summary>
        /// Disposing components also releases the unit controls created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: ApplyLanguage replaces the texts set here, InitCtrl replaces the _NONE
        /// unit types, and Data2Dlg replaces the zero values.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpLayr = new System.Windows.Forms.GroupBox();
            this.cmbLayr = new System.Windows.Forms.ComboBox();
            this.lblLayr = new System.Windows.Forms.Label();
            this.grpParam = new System.Windows.Forms.GroupBox();
            this.untTauR = new GTS2D_adp.UnitLable(this.components);
            this.untE = new GTS2D_adp.UnitLable(this.components);
            this.untSD = new GTS2D_adp.UnitLable(this.components);
            this.untWD = new GTS2D_adp.UnitLable(this.components);
            this.txtTauR = new GTS2D_adp.UnitText(this.components);
            this.lblTauR = new System.Windows.Forms.Label();
            this.txtE = new GTS2D_adp.UnitText(this.components);
            this.lblE = new System.Windows.Forms.Label();
            this.txtSD = new GTS2D_adp.UnitText(this.components);
            this.lblSD = new System.Windows.Forms.Label();
            this.txtWD = new GTS2D_adp.UnitText(this.components);
            this.lblWD = new System.Windows.Forms.Label();
            this.grpLayr.SuspendLayout();
            this.grpParam.SuspendLayout();
            this.SuspendLayout();
            // grpLayr
            this.grpLayr.Controls.Add(this.cmbLayr);
            this.grpLayr.Controls.Add(this.lblLayr);
            this.grpLayr.Location = new System.Drawing.Point(3, 3);
            this.grpLayr.Name = "grpLayr";
            this.grpLayr.Size = new System.Drawing.Size(359, 46);
            this.grpLayr.TabIndex = 0;
            this.grpLayr.TabStop = false;
            this.grpLayr.Text = "토층";
            // cmbLayr
            this.cmbLayr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLayr.FormattingEnabled = true;
            this.cmbLayr.Location = new System.Drawing.Point(198, 17);
            this.cmbLayr.Name = "cmbLayr";
            this.cmbLayr.Size = new System.Drawing.Size(155, 20);
            this.cmbLayr.TabIndex = 1;
            this.cmbLayr.SelectedIndexChanged += new System.EventHandler(this.cmbLayr_SelectedIndexChanged);
            // lblLayr
            this.lblLayr.AutoSize = true;
            this.lblLayr.Location = new System.Drawing.Point(18, 20);
            this.lblLayr.Name = "lblLayr";
            this.lblLayr.Size = new System.Drawing.Size(53, 12);
            this.lblLayr.TabIndex = 0;
            this.lblLayr.Text = "토층구분";
            // grpParam
            this.grpParam.Controls.Add(this.untTauR);
            this.grpParam.Controls.Add(this.untE);
            this.grpParam.Controls.Add(this.untSD);
            this.grpParam.Controls.Add(this.untWD);
            this.grpParam.Controls.Add(this.txtTauR);
            this.grpParam.Controls.Add(this.lblTauR);
            this.grpParam.Controls.Add(this.txtE);
            this.grpParam.Controls.Add(this.lblE);
            this.grpParam.Controls.Add(this.txtSD);
            this.grpParam.Controls.Add(this.lblSD);
            this.grpParam.Controls.Add(this.txtWD);
            this.grpParam.Controls.Add(this.lblWD);
            this.grpParam.Location = new System.Drawing.Point(3, 55);
            this.grpParam.Name = "grpParam";
            this.grpParam.Size = new System.Drawing.Size(359, 131);
            this.grpParam.TabIndex = 1;
            this.grpParam.TabStop = false;
            this.grpParam.Text = "일반 파라미터";
            // untTauR
            this.untTauR.AutoSize = true;
            this.untTauR.Location = new System.Drawing.Point(284, 105);
            this.untTauR.Name = "untTauR";
            this.untTauR.Size = new System.Drawing.Size(65, 12);
            this.untTauR.TabIndex = 12;
            this.untTauR.Text = "tonf/mm^3";
            this.untTauR.UnitType = gdbAdapter.D_UNITSYS._NONE;
            // untE
            this.untE.AutoSize = true;
            this.untE.Location = new System.Drawing.Point(284, 78);
            this.untE.Name = "untE";
            this.untE.Size = new System.Drawing.Size(65, 12);
            this.untE.TabIndex = 8;
            this.untE.Text = "tonf/mm^3";
            this.untE.UnitType = gdbAdapter.D_UNITSYS._NONE;
            // untSD
            this.untSD.AutoSize = true;
            this.untSD.Location = new System.Drawing.Point(284, 51);
            this.untSD.Name = "untSD";
            this.untSD.Size = new System.Drawing.Size(65, 12);
            this.untSD.TabIndex = 5;
            this.untSD.Text = "tonf/mm^3";
            this.untSD.UnitType = gdbAdapter.D_UNITSYS._NONE;
            // untWD
            this.untWD.AutoSize = true;
            this.untWD.Location = new System.Drawing.Point(284, 24);
            this.untWD.Name = "untWD";
            this.untWD.Size = new System.Drawing.Size(65, 12);
            this.untWD.TabIndex = 2;
            this.untWD.Text = "tonf/mm^3";
            this.untWD.UnitType = gdbAdapter.D_UNITSYS._NONE;
            // txtTauR
            this.txtTauR.Location = new System.Drawing.Point(198, 99);
            this.txtTauR.Name = "txtTauR";
            this.txtTauR.Size = new System.Drawing.Size(83, 21);
            this.txtTauR.TabIndex = 11;
            this.txtTauR.Text = "0";
            this.txtTauR.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTauR.TransValue = true;
            this.txtTauR.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.txtTauR.UnitValue = 0;
            this.txtTauR.valueTypeDouble = true;
            // lblTauR
            this.lblTauR.AutoSize = true;
            this.lblTauR.Location = new System.Drawing.Point(18, 102);
            this.lblTauR.Name = "lblTauR";
            this.lblTauR.Size = new System.Drawing.Size(105, 12);
            this.lblTauR.TabIndex = 10;
            this.lblTauR.Text = "액상화층 잔류강도";
            // txtE
            this.txtE.Location = new System.Drawing.Point(198, 72);
            this.txtE.Name = "txtE";
            this.txtE.Size = new System.Drawing.Size(83, 21);
            this.txtE.TabIndex = 7;
            this.txtE.Text = "0";
            this.txtE.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtE.TransValue = true;
            this.txtE.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.txtE.UnitValue = 0;
            this.txtE.valueTypeDouble = true;
            // lblE
            this.lblE.AutoSize = true;
            this.lblE.Location = new System.Drawing.Point(18, 75);
            this.lblE.Name = "lblE";
            this.lblE.Size = new System.Drawing.Size(53, 12);
            this.lblE.TabIndex = 6;
            this.lblE.Text = "탄성계수";
            // txtSD
            this.txtSD.Location = new System.Drawing.Point(198, 45);
            this.txtSD.Name = "txtSD";
            this.txtSD.Size = new System.Drawing.Size(83, 21);
            this.txtSD.TabIndex = 4;
            this.txtSD.Text = "0";
            this.txtSD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSD.TransValue = true;
            this.txtSD.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.txtSD.UnitValue = 0;
            this.txtSD.valueTypeDouble = true;
            // lblSD
            this.lblSD.AutoSize = true;
            this.lblSD.Location = new System.Drawing.Point(18, 48);
            this.lblSD.Name = "lblSD";
            this.lblSD.Size = new System.Drawing.Size(101, 12);
            this.lblSD.TabIndex = 3;
            this.lblSD.Text = "포화단위체적중량";
            // txtWD
            this.txtWD.Location = new System.Drawing.Point(198, 18);
            this.txtWD.Name = "txtWD";
            this.txtWD.Size = new System.Drawing.Size(83, 21);
            this.txtWD.TabIndex = 1;
            this.txtWD.Text = "0";
            this.txtWD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtWD.TransValue = true;
            this.txtWD.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.txtWD.UnitValue = 0;
            this.txtWD.valueTypeDouble = true;
            // lblWD
            this.lblWD.AutoSize = true;
            this.lblWD.Location = new System.Drawing.Point(18, 21);
            this.lblWD.Name = "lblWD";
            this.lblWD.Size = new System.Drawing.Size(101, 12);
            this.lblWD.TabIndex = 0;
            this.lblWD.Text = "습윤단위체적중량";
            // SGroundMaterial_SLFK
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grpParam);
            this.Controls.Add(this.grpLayr);
            this.Name = "SGroundMaterial_SLFK";
            this.Size = new System.Drawing.Size(365, 452);
            this.grpLayr.ResumeLayout(false);
            this.grpLayr.PerformLayout();
            this.grpParam.ResumeLayout(false);
            this.grpParam.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
