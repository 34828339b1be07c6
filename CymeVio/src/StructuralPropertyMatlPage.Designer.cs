namespace CymeVio
{
    partial class StructuralPropertyMatlPage
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.rdoSteel = new System.Windows.Forms.RadioButton();
            this.rdoConcrete = new System.Windows.Forms.RadioButton();
            this.panelGrid = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // rdoSteel
            // 
            this.rdoSteel.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoSteel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rdoSteel.Image = global::CymeVio.Properties.Resources.UnselectGray_16;
            this.rdoSteel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.rdoSteel.Location = new System.Drawing.Point(102, 9);
            this.rdoSteel.Name = "rdoSteel";
            this.rdoSteel.Size = new System.Drawing.Size(91, 25);
            this.rdoSteel.TabIndex = 3;
            this.rdoSteel.TabStop = true;
            this.rdoSteel.Text = "강재";
            this.rdoSteel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rdoSteel.UseVisualStyleBackColor = true;
            this.rdoSteel.CheckedChanged += new System.EventHandler(this.rdoSteel_CheckedChanged);
            // 
            // rdoConcrete
            // 
            this.rdoConcrete.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoConcrete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rdoConcrete.Image = global::CymeVio.Properties.Resources.UnselectGray_16;
            this.rdoConcrete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.rdoConcrete.Location = new System.Drawing.Point(5, 9);
            this.rdoConcrete.Name = "rdoConcrete";
            this.rdoConcrete.Size = new System.Drawing.Size(91, 25);
            this.rdoConcrete.TabIndex = 2;
            this.rdoConcrete.TabStop = true;
            this.rdoConcrete.Text = "콘크리트";
            this.rdoConcrete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rdoConcrete.UseVisualStyleBackColor = true;
            this.rdoConcrete.CheckedChanged += new System.EventHandler(this.rdoConcrete_CheckedChanged);
            // 
            // panelGrid
            // 
            this.panelGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelGrid.Location = new System.Drawing.Point(5, 40);
            this.panelGrid.Name = "panelGrid";
            this.panelGrid.Size = new System.Drawing.Size(286, 446);
            this.panelGrid.TabIndex = 4;
            // 
            // StructuralPropertyMatlPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelGrid);
            this.Controls.Add(this.rdoSteel);
            this.Controls.Add(this.rdoConcrete);
            this.Name = "StructuralPropertyMatlPage";
            this.Size = new System.Drawing.Size(294, 489);
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.RadioButton rdoSteel;
        private System.Windows.Forms.RadioButton rdoConcrete;
        private System.Windows.Forms.Panel panelGrid;
    }
}
