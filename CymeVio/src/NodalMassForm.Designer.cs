using System.ComponentModel;
using System.Windows.Forms;

namespace CymeVio
{
    partial class NodalMassForm
    {
        private IContainer components;
      
        private GroupSelectObject grpSelect;
        private Label lblLset;
        private GTS2D_adp.LoadSetComboBox cmbLset;
        private Button btnLset;
        private GroupBox grpMass;
        private Label lblRMY;
        private Label lblMZ;
        private Label lblMX;
        private GTS2D_adp.UnitLable untRMY;
        private GTS2D_adp.UnitLable untMZ;
        private GTS2D_adp.UnitLable untMX;
        private GTS2D_adp.UnitText edtRMY;
        private GTS2D_adp.UnitText edtMZ;
        private GTS2D_adp.UnitText edtMX;
        private Button btnPreview;
        private Button btnReset;
        private Button btnOK;
        private Button btnClose;
        private Button btnApply;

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
            this.grpSelect = new CymeVio.GroupSelectObject();
            this.lblLset = new System.Windows.Forms.Label();
            this.btnLset = new System.Windows.Forms.Button();
            this.grpMass = new System.Windows.Forms.GroupBox();
            this.edtMX = new GTS2D_adp.UnitText(this.components);
            this.edtMZ = new GTS2D_adp.UnitText(this.components);
            this.edtRMY = new GTS2D_adp.UnitText(this.components);
            this.untMX = new GTS2D_adp.UnitLable(this.components);
            this.untMZ = new GTS2D_adp.UnitLable(this.components);
            this.untRMY = new GTS2D_adp.UnitLable(this.components);
            this.lblMX = new System.Windows.Forms.Label();
            this.lblMZ = new System.Windows.Forms.Label();
            this.lblRMY = new System.Windows.Forms.Label();
            this.btnPreview = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.grpMass.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpSelect
            // 
            this.grpSelect.AutoSize = true;
            this.grpSelect.Location = new System.Drawing.Point(12, 39);
            this.grpSelect.Name = "grpSelect";
            this.grpSelect.SelectedIndex = -1;
            this.grpSelect.SelectTypeList.Add(GTS2D_adp.SelectType.NODE_SELECT);
            this.grpSelect.SelectTypeList.Add(GTS2D_adp.SelectType.CNDT_SELECT);
            this.grpSelect.SelectTypeList.Add(GTS2D_adp.SelectType.ELEM_SELECT);      
            this.grpSelect.Size = new System.Drawing.Size(264, 76);
            this.grpSelect.TabIndex = 3;
            // 
            // lblLset
            // 
            this.lblLset.AutoSize = true;
            this.lblLset.Location = new System.Drawing.Point(10, 16);
            this.lblLset.Name = "lblLset";
            this.lblLset.Size = new System.Drawing.Size(55, 12);
            this.lblLset.TabIndex = 0;
            this.lblLset.Text = "하중세트";
            // 
            // btnLset
            // 
            this.btnLset.Image = global::CymeVio.Properties.Resources.Load_16;
            this.btnLset.Location = new System.Drawing.Point(253, 10);
            this.btnLset.Name = "btnLset";
            this.btnLset.Size = new System.Drawing.Size(23, 23);
            this.btnLset.TabIndex = 2;
            this.btnLset.UseVisualStyleBackColor = true;
            this.btnLset.Click += new System.EventHandler(this.OnClickedBtnLset);
            // 
            // grpMass
            // 
            this.grpMass.Controls.Add(this.lblRMY);
            this.grpMass.Controls.Add(this.lblMZ);
            this.grpMass.Controls.Add(this.lblMX);
            this.grpMass.Controls.Add(this.untRMY);
            this.grpMass.Controls.Add(this.untMZ);
            this.grpMass.Controls.Add(this.untMX);
            this.grpMass.Controls.Add(this.edtRMY);
            this.grpMass.Controls.Add(this.edtMZ);
            this.grpMass.Controls.Add(this.edtMX);
            this.grpMass.Location = new System.Drawing.Point(12, 122);
            this.grpMass.Name = "grpMass";
            this.grpMass.Size = new System.Drawing.Size(264, 113);
            this.grpMass.TabIndex = 4;
            this.grpMass.TabStop = false;
            this.grpMass.Text = "절점질량";
            // 
            // edtMX
            // 
            this.edtMX.Location = new System.Drawing.Point(59, 20);
            this.edtMX.Name = "edtMX";
            this.edtMX.Size = new System.Drawing.Size(100, 21);
            this.edtMX.TabIndex = 1;
            this.edtMX.Text = "0";
            this.edtMX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtMX.TransValue = true;
            this.edtMX.UnitType = 0;
            this.edtMX.UnitValue = 0;
            this.edtMX.valueTypeDouble = true;
            // 
            // edtMZ
            // 
            this.edtMZ.Location = new System.Drawing.Point(59, 48);
            this.edtMZ.Name = "edtMZ";
            this.edtMZ.Size = new System.Drawing.Size(100, 21);
            this.edtMZ.TabIndex = 4;
            this.edtMZ.Text = "0";
            this.edtMZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtMZ.TransValue = true;
            this.edtMZ.UnitType = 0;
            this.edtMZ.UnitValue = 0;
            this.edtMZ.valueTypeDouble = true;
            // 
            // edtRMY
            // 
            this.edtRMY.Location = new System.Drawing.Point(59, 76);
            this.edtRMY.Name = "edtRMY";
            this.edtRMY.Size = new System.Drawing.Size(100, 21);
            this.edtRMY.TabIndex = 7;
            this.edtRMY.Text = "0";
            this.edtRMY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtRMY.TransValue = true;
            this.edtRMY.UnitType = 0;
            this.edtRMY.UnitValue = 0;
            this.edtRMY.valueTypeDouble = true;
            // 
            // untMX
            // 
            this.untMX.AutoSize = true;
            this.untMX.Location = new System.Drawing.Point(162, 25);
            this.untMX.Name = "untMX";
            this.untMX.Size = new System.Drawing.Size(25, 12);
            this.untMX.TabIndex = 2;
            this.untMX.Text = "tonf";
            this.untMX.UnitType = 0;
            // 
            // untMZ
            // 
            this.untMZ.AutoSize = true;
            this.untMZ.Location = new System.Drawing.Point(162, 53);
            this.untMZ.Name = "untMZ";
            this.untMZ.Size = new System.Drawing.Size(25, 12);
            this.untMZ.TabIndex = 5;
            this.untMZ.Text = "tonf";
            this.untMZ.UnitType = 0;
            // 
            // untRMY
            // 
            this.untRMY.AutoSize = true;
            this.untRMY.Location = new System.Drawing.Point(162, 81);
            this.untRMY.Name = "untRMY";
            this.untRMY.Size = new System.Drawing.Size(65, 12);
            this.untRMY.TabIndex = 8;
            this.untRMY.Text = "tonf/mm^2";
            this.untRMY.UnitType = 0;
            // 
            // lblMX
            // 
            this.lblMX.AutoSize = true;
            this.lblMX.Location = new System.Drawing.Point(7, 25);
            this.lblMX.Name = "lblMX";
            this.lblMX.Size = new System.Drawing.Size(24, 12);
            this.lblMX.TabIndex = 0;
            this.lblMX.Text = "mX";
            // 
            // lblMZ
            // 
            this.lblMZ.AutoSize = true;
            this.lblMZ.Location = new System.Drawing.Point(7, 53);
            this.lblMZ.Name = "lblMZ";
            this.lblMZ.Size = new System.Drawing.Size(24, 12);
            this.lblMZ.TabIndex = 3;
            this.lblMZ.Text = "mZ";
            // 
            // lblRMY
            // 
            this.lblRMY.AutoSize = true;
            this.lblRMY.Location = new System.Drawing.Point(7, 81);
            this.lblRMY.Name = "lblRMY";
            this.lblRMY.Size = new System.Drawing.Size(28, 12);
            this.lblRMY.TabIndex = 6;
            this.lblRMY.Text = "rmY";
            // 
            // btnPreview
            // 
            this.btnPreview.Image = global::CymeVio.Properties.Resources.preview_16;
            this.btnPreview.Location = new System.Drawing.Point(13, 241);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(23, 23);
            this.btnPreview.TabIndex = 5;
            this.btnPreview.UseVisualStyleBackColor = true;
            // 
            // btnReset
            // 
            this.btnReset.Image = global::CymeVio.Properties.Resources.reset_16;
            this.btnReset.Location = new System.Drawing.Point(42, 241);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(23, 23);
            this.btnReset.TabIndex = 6;
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(90, 241);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(58, 23);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(154, 241);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(58, 23);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(218, 241);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(58, 23);
            this.btnApply.TabIndex = 9;
            this.btnApply.Text = "적용";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // NodalMassForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(288, 276);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.grpMass);
            this.Controls.Add(this.btnLset);
            this.Controls.Add(this.lblLset);
            this.Controls.Add(this.grpSelect);
            this.Name = "NodalMassForm";
            this.Text = "절점질량 정의";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.grpMass.ResumeLayout(false);
            this.grpMass.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
