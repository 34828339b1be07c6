using System.ComponentModel;
using System.Windows.Forms;
using GTS2D_adp;

namespace CymeVio
{
    partial class WaterBoundary
    {
        private IContainer components = null;
        private Button btnBndrSet;
        private BndrSetComboBox cmbBndrSet;
        private Label lblBndrSet;

        private Button btnOK;
        private Button btnCancel;
        private SelectButton btnSelectCurvs;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WaterLevelForm));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSelectCurvs = new GTS2D_adp.SelectButton();
            this.btnBndrSet = new System.Windows.Forms.Button();
            this.cmbBndrSet = new GTS2D_adp.BndrSetComboBox(this.components);
            this.lblBndrSet = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnBndrSet
            // 
            this.btnBndrSet.Image = global::CymeVio.Properties.Resources.Boundary_16;
            this.btnBndrSet.Location = new System.Drawing.Point(255, 8);
            this.btnBndrSet.Name = "btnBndrSet";
            this.btnBndrSet.Size = new System.Drawing.Size(26, 23);
            this.btnBndrSet.TabIndex = 2;
            this.btnBndrSet.UseVisualStyleBackColor = true;
            this.btnBndrSet.Click += new System.EventHandler(this.btnBndrSet_Click);
            // 
            // cmbBndrSet
            // 
            this.cmbBndrSet.DisplayMember = "strValue";
            this.cmbBndrSet.DropDownHeight = 200;
            this.cmbBndrSet.FormattingEnabled = true;
            this.cmbBndrSet.IntegralHeight = false;
            this.cmbBndrSet.Location = new System.Drawing.Point(78, 9);
            this.cmbBndrSet.Name = "cmbBndrSet";
            this.cmbBndrSet.Size = new System.Drawing.Size(171, 20);
            this.cmbBndrSet.TabIndex = 1;
            this.cmbBndrSet.ValueMember = "Key";
            // 
            // lblBndrSet
            // 
            this.lblBndrSet.Location = new System.Drawing.Point(12, 9);
            this.lblBndrSet.Name = "lblBndrSet";
            this.lblBndrSet.Size = new System.Drawing.Size(60, 20);
            this.lblBndrSet.TabIndex = 0;
            this.lblBndrSet.Text = "경계세트";
            this.lblBndrSet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(124, 76);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Clicked);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(205, 76);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "취소";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Clicked);
            // 
            // btnSelectCurvs
            // 
            this.btnSelectCurvs.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSelectCurvs.Checked = true;
            this.btnSelectCurvs.GroupControl = null;
            this.btnSelectCurvs.GroupMode = true;
            this.btnSelectCurvs.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectCurvs.Image")));
            this.btnSelectCurvs.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectCurvs.InActiveForm = true;
            this.btnSelectCurvs.Location = new System.Drawing.Point(12, 39);
            this.btnSelectCurvs.MultiSelectionMode = true;
            this.btnSelectCurvs.Name = "btnSelectCurvs";
            this.btnSelectCurvs.OrgText = "";
            this.btnSelectCurvs.SelectMode = true;
            this.btnSelectCurvs.SelectType = GTS2D_adp.SelectType.Edge;
            this.btnSelectCurvs.Size = new System.Drawing.Size(268, 25);
            this.btnSelectCurvs.TabIndex = 2;
            this.btnSelectCurvs.TabStop = true;
            this.btnSelectCurvs.Text = "선 선택";
            this.btnSelectCurvs.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelectCurvs.UseVisualStyleBackColor = true;
            // 
            // WaterBoundary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(292, 108);
            this.Controls.Add(this.btnSelectCurvs);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnBndrSet);
            this.Controls.Add(this.cmbBndrSet);
            this.Controls.Add(this.lblBndrSet);
            this.Name = "WaterBoundary";
            this.Text = "수위경계 정의";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
