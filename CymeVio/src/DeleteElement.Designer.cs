namespace CymeVio
{
    partial class DeleteElement
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CymeVio.DeleteElement));
            this.chkDeleteMeshSet = new System.Windows.Forms.CheckBox();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnSelectElements = new GTS2D_adp.SelectButton();
            this.SuspendLayout();
            // 
            // chkDeleteMeshSet
            // 
            this.chkDeleteMeshSet.Checked = true;
            this.chkDeleteMeshSet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDeleteMeshSet.Location = new System.Drawing.Point(14, 43);
            this.chkDeleteMeshSet.Name = "chkDeleteMeshSet";
            this.chkDeleteMeshSet.Size = new System.Drawing.Size(247, 23);
            this.chkDeleteMeshSet.TabIndex = 1;
            this.chkDeleteMeshSet.Text = "Delete Empty Mesh Set";
            this.chkDeleteMeshSet.UseVisualStyleBackColor = true;
            // 
            // btnReset
            // 
            this.btnReset.Image = global::CymeVio.Properties.Resources.reset_16;
            this.btnReset.Location = new System.Drawing.Point(13, 73);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(25, 23);
            this.btnReset.TabIndex = 2;
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(83, 73);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(55, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(144, 73);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(55, 23);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(205, 73);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(55, 23);
            this.btnApply.TabIndex = 5;
            this.btnApply.Text = "적용";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnSelectElements
            // 
            this.btnSelectElements.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSelectElements.Checked = true;
            this.btnSelectElements.GroupControl = null;
            this.btnSelectElements.GroupMode = true;
            this.btnSelectElements.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectElements.Image")));
            this.btnSelectElements.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectElements.Location = new System.Drawing.Point(13, 12);
            this.btnSelectElements.MultiSelectionMode = true;
            this.btnSelectElements.Name = "btnSelectElements";
            this.btnSelectElements.OrgText = "";
            this.btnSelectElements.SelectMode = true;
            this.btnSelectElements.SelectType = GTS2D_adp.SelectType.Selected;
            this.btnSelectElements.Size = new System.Drawing.Size(247, 23);
            this.btnSelectElements.TabIndex = 6;
            this.btnSelectElements.TabStop = true;
            this.btnSelectElements.Text = "요소 선택";
            this.btnSelectElements.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelectElements.UseVisualStyleBackColor = true;
            // 
            // DeleteElement
            // 
            this.AcceptButton = this.btnApply;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(272, 108);
            this.Controls.Add(this.btnSelectElements);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.chkDeleteMeshSet);
            this.Name = "DeleteElement";
            this.Text = "Delete Element";
            this.Load += new System.EventHandler(this.DeleteElement_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckBox chkDeleteMeshSet;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnApply;
        private GTS2D_adp.SelectButton btnSelectElements;
    }
}
