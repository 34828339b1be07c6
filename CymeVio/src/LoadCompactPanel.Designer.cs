namespace CymeVio {
    partial class LoadCompactPanel {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.grbParam = new System.Windows.Forms.GroupBox();
            this.laN1 = new System.Windows.Forms.Label();
            this.txtN1 = new GTS2D_adp.UnitText(this.components);
            this.grbParam.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbParam
            // 
            this.grbParam.Controls.Add(this.txtN1);
            this.grbParam.Controls.Add(this.laN1);
            this.grbParam.Location = new System.Drawing.Point(0, 2);
            this.grbParam.Name = "grbParam";
            this.grbParam.Size = new System.Drawing.Size(351, 57);
            this.grbParam.TabIndex = 28;
            this.grbParam.TabStop = false;
            this.grbParam.Text = "토압계수";
            // 
            // laN1
            // 
            this.laN1.AutoSize = true;
            this.laN1.Location = new System.Drawing.Point(8, 27);
            this.laN1.Name = "laN1";
            this.laN1.Size = new System.Drawing.Size(73, 12);
            this.laN1.TabIndex = 21;
            this.laN1.Text = "목표 N값 N1";
            // 
            // txtN1
            // 
            this.txtN1.Location = new System.Drawing.Point(224, 24);
            this.txtN1.Name = "txtN1";
            this.txtN1.Size = new System.Drawing.Size(121, 21);
            this.txtN1.TabIndex = 22;
            this.txtN1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtN1.TransValue = true;
            this.txtN1.UnitType = 0;
            this.txtN1.UnitValue = 0D;
            this.txtN1.valueTypeDouble = true;
            // 
            // LoadCompactPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grbParam);
            this.Name = "LoadCompactPanel";
            this.Size = new System.Drawing.Size(351, 67);
            this.Load += new System.EventHandler(this.LoadCompactPanel_Load);
            this.grbParam.ResumeLayout(false);
            this.grbParam.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grbParam;
        private GTS2D_adp.UnitText txtN1;
        private System.Windows.Forms.Label laN1;
    }
}
