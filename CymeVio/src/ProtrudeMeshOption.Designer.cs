namespace CymeVio {
    partial class ProtrudeMeshOption {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.grpElemType = new System.Windows.Forms.GroupBox();
            this.grpMergeNode = new System.Windows.Forms.GroupBox();
            this.chkMergeNode = new System.Windows.Forms.CheckBox();
            this.rdoTri = new System.Windows.Forms.RadioButton();
            this.rdoQuad = new System.Windows.Forms.RadioButton();
            this.txtMergeTor = new System.Windows.Forms.Label();
            this.edtMergeTor = new System.Windows.Forms.TextBox();
            this.grpElemType.SuspendLayout();
            this.grpMergeNode.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(218, 126);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(55, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "취소";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(157, 126);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(55, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            //
            // grpElemType
            //
            this.grpElemType.Controls.Add(this.rdoQuad);
            this.grpElemType.Controls.Add(this.rdoTri);
            this.grpElemType.Location = new System.Drawing.Point(13, 11);
            this.grpElemType.Name = "grpElemType";
            this.grpElemType.Size = new System.Drawing.Size(259, 46);
            this.grpElemType.TabIndex = 7;
            this.grpElemType.TabStop = false;
            this.grpElemType.Text = " 요소종류";
            //
            // grpMergeNode
            //
            this.grpMergeNode.Controls.Add(this.edtMergeTor);
            this.grpMergeNode.Controls.Add(this.txtMergeTor);
            this.grpMergeNode.Controls.Add(this.chkMergeNode);
            this.grpMergeNode.Location = new System.Drawing.Point(13, 65);
            this.grpMergeNode.Name = "grpMergeNode";
            this.grpMergeNode.Size = new System.Drawing.Size(259, 49);
            this.grpMergeNode.TabIndex = 8;
            this.grpMergeNode.TabStop = false;
            this.grpMergeNode.Text = "                        ";
            //
            // chkMergeNode
            //
            this.chkMergeNode.AutoSize = true;
            this.chkMergeNode.Location = new System.Drawing.Point(11, 2);
            this.chkMergeNode.Name = "chkMergeNode";
            this.chkMergeNode.Size = new System.Drawing.Size(72, 16);
            this.chkMergeNode.TabIndex = 0;
            this.chkMergeNode.Text = "절점병합";
            this.chkMergeNode.UseVisualStyleBackColor = true;
            //
            // rdoTri
            //
            this.rdoTri.AutoSize = true;
            this.rdoTri.Location = new System.Drawing.Point(24, 20);
            this.rdoTri.Name = "rdoTri";
            this.rdoTri.Size = new System.Drawing.Size(59, 16);
            this.rdoTri.TabIndex = 0;
            this.rdoTri.TabStop = true;
            this.rdoTri.Text = "삼각형";
            this.rdoTri.UseVisualStyleBackColor = true;
            //
            // rdoQuad
            //
            this.rdoQuad.AutoSize = true;
            this.rdoQuad.Location = new System.Drawing.Point(144, 20);
            this.rdoQuad.Name = "rdoQuad";
            this.rdoQuad.Size = new System.Drawing.Size(59, 16);
            this.rdoQuad.TabIndex = 1;
            this.rdoQuad.TabStop = true;
            this.rdoQuad.Text = "사각형";
            this.rdoQuad.UseVisualStyleBackColor = true;

            //
            // txtMergeTor
            //
            this.txtMergeTor.AutoSize = true;
            this.txtMergeTor.Location = new System.Drawing.Point(27, 25);
            this.txtMergeTor.Name = "txtMergeTor";
            this.txtMergeTor.Size = new System.Drawing.Size(29, 12);
            this.txtMergeTor.TabIndex = 1;
            this.txtMergeTor.Text = "공차";
            //
            // edtMergeTor
            //
            this.edtMergeTor.Location = new System.Drawing.Point(113, 17);
            this.edtMergeTor.Name = "edtMergeTor";
            this.edtMergeTor.Size = new System.Drawing.Size(131, 21);
            this.edtMergeTor.TabIndex = 6;
            this.edtMergeTor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ProtrudeMeshOption
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 158);
            this.Controls.Add(this.grpMergeNode);
            this.Controls.Add(this.grpElemType);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Name = "ProtrudeMeshOption";
            this.Text = "추가옵션";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.grpElemType.ResumeLayout(false);
            this.grpElemType.PerformLayout();
            this.grpMergeNode.ResumeLayout(false);
            this.grpMergeNode.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox grpElemType;
        private System.Windows.Forms.GroupBox grpMergeNode;
        private System.Windows.Forms.RadioButton rdoQuad;
        private System.Windows.Forms.RadioButton rdoTri;
        private System.Windows.Forms.Label txtMergeTor;
        private System.Windows.Forms.CheckBox chkMergeNode;
        private System.Windows.Forms.TextBox edtMergeTor;
    }
}
