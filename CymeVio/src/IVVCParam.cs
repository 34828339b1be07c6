/*
 * Shows the three coefficients of a T_IVVC_D record in unit-aware text boxes and writes them back
 * only on OK. On Load, DataToDlg assigns unit types to each box and label and then fills the boxes
 * from _ivvcD. OK runs DlgToData, sets DialogResult.OK and closes, while Cancel closes with
 * DialogResult.Cancel. The caller reads _ivvcD once the dialog has closed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GTS2D_adp;
using MLib;
using gdbAdapter;

namespace CymeVio {
    /// <summary>
    /// Dialog that edits C00, Cz and Cx of a T_IVVC_D record; the caller sets _ivvcD before showing
    /// it and reads it back after OK.
    /// </summary>
    public class IVVCParam : SFormBase {
        /// <summary>
        /// Container that the UnitLable and UnitText controls are built with, so Dispose releases
        /// them through it.
        /// </summary>
        private IContainer components;
        private UnitLable untCx;
        private UnitLable untCz;
        private UnitLable untC00;
        private Button btnCancel;
        private Button btnOK;
        private UnitText txtCx;
        private Label lblCx;
        private UnitText txtCz;
        private Label lblCz;
        private UnitText txtC00;
        private Label lblC00;

        /// <summary>
        /// Starts as a new record, so if the caller never assigns one the boxes load whatever a
        /// default-constructed T_IVVC_D holds.
        /// </summary>
        public FGMCommonParamGrid.T_IVVC_D _ivvcD = new FGMCommonParamGrid.T_IVVC_D();

        public IVVCParam() {
            InitializeComponent();

            // Runs after InitializeComponent so the localized texts replace the designer's fixed
            // button and title strings.
            ApplyLanguage();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.untCx = new GTS2D_adp.UnitLable(this.components);
            this.untCz = new GTS2D_adp.UnitLable(this.components);
            this.untC00 = new GTS2D_adp.UnitLable(this.components);
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.txtCx = new GTS2D_adp.UnitText(this.components);
            this.lblCx = new System.Windows.Forms.Label();
            this.txtCz = new GTS2D_adp.UnitText(this.components);
            this.lblCz = new System.Windows.Forms.Label();
            this.txtC00 = new GTS2D_adp.UnitText(this.components);
            this.lblC00 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // untCx
            // 
            this.untCx.AutoSize = true;
            this.untCx.Location = new System.Drawing.Point(174, 78);
            this.untCx.Name = "untCx";
            this.untCx.Size = new System.Drawing.Size(55, 12);
            this.untCx.TabIndex = 16;
            this.untCx.Text = "[kN/m2]";
            this.untCx.UnitType = 0;
            // 
            // untCz
            // 
            this.untCz.AutoSize = true;
            this.untCz.Location = new System.Drawing.Point(174, 51);
            this.untCz.Name = "untCz";
            this.untCz.Size = new System.Drawing.Size(55, 12);
            this.untCz.TabIndex = 18;
            this.untCz.Text = "[kN/m2]";
            this.untCz.UnitType = 0;
            // 
            // untC00
            // 
            this.untC00.AutoSize = true;
            this.untC00.Location = new System.Drawing.Point(174, 24);
            this.untC00.Name = "untC00";
            this.untC00.Size = new System.Drawing.Size(55, 12);
            this.untC00.TabIndex = 17;
            this.untC00.Text = "[kN/m2]";
            this.untC00.UnitType = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(152, 109);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "취소";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(71, 109);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 14;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtCx
            // 
            this.txtCx.Location = new System.Drawing.Point(71, 72);
            this.txtCx.Name = "txtCx";
            this.txtCx.Size = new System.Drawing.Size(100, 21);
            this.txtCx.TabIndex = 13;
            this.txtCx.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCx.TransValue = true;
            this.txtCx.UnitType = 0;
            this.txtCx.UnitValue = 0D;
            this.txtCx.valueTypeDouble = true;
            // 
            // lblCx
            // 
            this.lblCx.AutoSize = true;
            this.lblCx.Location = new System.Drawing.Point(14, 77);
            this.lblCx.Name = "lblCx";
            this.lblCx.Size = new System.Drawing.Size(21, 12);
            this.lblCx.TabIndex = 9;
            this.lblCx.Text = "Cx";
            // 
            // txtCz
            // 
            this.txtCz.Location = new System.Drawing.Point(71, 45);
            this.txtCz.Name = "txtCz";
            this.txtCz.Size = new System.Drawing.Size(100, 21);
            this.txtCz.TabIndex = 12;
            this.txtCz.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCz.TransValue = true;
            this.txtCz.UnitType = 0;
            this.txtCz.UnitValue = 0D;
            this.txtCz.valueTypeDouble = true;
            // 
            // lblCz
            // 
            this.lblCz.AutoSize = true;
            this.lblCz.Location = new System.Drawing.Point(14, 50);
            this.lblCz.Name = "lblCz";
            this.lblCz.Size = new System.Drawing.Size(21, 12);
            this.lblCz.TabIndex = 7;
            this.lblCz.Text = "Cz";
            // 
            // txtC00
            // 
            this.txtC00.Location = new System.Drawing.Point(71, 18);
            this.txtC00.Name = "txtC00";
            this.txtC00.Size = new System.Drawing.Size(100, 21);
            this.txtC00.TabIndex = 11;
            this.txtC00.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtC00.TransValue = true;
            this.txtC00.UnitType = 0;
            this.txtC00.UnitValue = 0D;
            this.txtC00.valueTypeDouble = true;
            // 
            // lblC00
            // 
            this.lblC00.AutoSize = true;
            this.lblC00.Location = new System.Drawing.Point(14, 23);
            this.lblC00.Name = "lblC00";
            this.lblC00.Size = new System.Drawing.Size(26, 12);
            this.lblC00.TabIndex = 8;
            this.lblC00.Text = "C00";
            // 
            // IVVCParam
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(243, 144);
            this.Controls.Add(this.untCx);
            this.Controls.Add(this.untCz);
            this.Controls.Add(this.untC00);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtCx);
            this.Controls.Add(this.lblCx);
            this.Controls.Add(this.txtCz);
            this.Controls.Add(this.lblCz);
            this.Controls.Add(this.txtC00);
            this.Controls.Add(this.lblC00);
            this.Name = "IVVCParam";
            this.Text = "심도파라미터(IVVC)";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Only the two buttons and the title are localized here; the C00, Cz and Cx labels keep
        /// their designer text.
        /// </summary>
        protected override void ApplyLanguage() {
            this.btnOK.Text = TM._LS("IDS_OK");
            this.btnCancel.Text = TM._LS("IDS_CANCEL");
            this.Text = TM._LS("IDS_FLIP_GMAT_IVVC");
        }

        /// <summary>
        /// Unit types are set before the values are loaded; C00 is shown as stress, while Cz and Cx
        /// use the density unit.
        /// </summary>
        private void DataToDlg() {
            txtC00.UnitType = D_UNITSYS._STRESS;
            txtCz.UnitType = D_UNITSYS._DENSITY;
            txtCx.UnitType = D_UNITSYS._DENSITY;

            txtC00.SetValue(_ivvcD.dC00);
            txtCz.SetValue(_ivvcD.dCz);
            txtCx.SetValue(_ivvcD.dCx);

            untC00.SetUnitType(D_UNITSYS._STRESS);
            untCz.SetUnitType(D_UNITSYS._DENSITY);
            untCx.SetUnitType(D_UNITSYS._DENSITY);
        }

        /// <summary>
        /// Only called on OK, so Cancel leaves _ivvcD exactly as the caller passed it.
        /// </summary>
        private void DlgToData() {
            _ivvcD.dC00 = txtC00.GetValue();
            _ivvcD.dCz = txtCz.GetValue();
            _ivvcD.dCx = txtCx.GetValue();
        }

        // Event : OnLoad
        private void OnLoadForm(object sender, EventArgs e) {
            // Loading on Load rather than in the constructor lets the caller assign _ivvcD between
            // construction and display.
            DataToDlg();
        }

        private void btnOK_Click(object sender, EventArgs e) {
            DlgToData();
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
