namespace CymeVio
{
    partial class AdvancedLemDlg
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

        private void InitializeComponent()
        {
            this.grpSlice = new System.Windows.Forms.GroupBox();
            this.picSliceWidth = new System.Windows.Forms.PictureBox();
            this.picSliceLength = new System.Windows.Forms.PictureBox();
            this.rdoSliceWidth = new System.Windows.Forms.RadioButton();
            this.rdoSurfLength = new System.Windows.Forms.RadioButton();
            this.grpSiffFMethod = new System.Windows.Forms.GroupBox();
            this.grpSiffF = new System.Windows.Forms.GroupBox();
            this.rdoForce = new System.Windows.Forms.RadioButton();
            this.rdoStress = new System.Windows.Forms.RadioButton();
            this.chkSiffF = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.chkInnerLine = new System.Windows.Forms.CheckBox();
            this.grpSlice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSliceWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSliceLength)).BeginInit();
            this.grpSiffFMethod.SuspendLayout();
            this.grpSiffF.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpSlice
            // 
            this.grpSlice.Controls.Add(this.chkInnerLine);
            this.grpSlice.Controls.Add(this.picSliceWidth);
            this.grpSlice.Controls.Add(this.picSliceLength);
            this.grpSlice.Controls.Add(this.rdoSliceWidth);
            this.grpSlice.Controls.Add(this.rdoSurfLength);
            this.grpSlice.Location = new System.Drawing.Point(12, 12);
            this.grpSlice.Name = "grpSlice";
            this.grpSlice.Size = new System.Drawing.Size(355, 114);
            this.grpSlice.TabIndex = 0;
            this.grpSlice.TabStop = false;
            this.grpSlice.Text = "절편분할방법";
            // 
            // picSliceWidth
            // 
            this.picSliceWidth.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picSliceWidth.Image = global::CymeVio.Properties.Resources.SameSliceWidth;
            this.picSliceWidth.InitialImage = global::CymeVio.Properties.Resources.actl_lemRL_32;
            this.picSliceWidth.Location = new System.Drawing.Point(241, 42);
            this.picSliceWidth.Name = "picSliceWidth";
            this.picSliceWidth.Size = new System.Drawing.Size(45, 38);
            this.picSliceWidth.TabIndex = 3;
            this.picSliceWidth.TabStop = false;
            // 
            // picSliceLength
            // 
            this.picSliceLength.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picSliceLength.Image = global::CymeVio.Properties.Resources.SameSliceLength;
            this.picSliceLength.InitialImage = global::CymeVio.Properties.Resources.actl_lemLR_32;
            this.picSliceLength.Location = new System.Drawing.Point(60, 42);
            this.picSliceLength.Name = "picSliceLength";
            this.picSliceLength.Size = new System.Drawing.Size(45, 38);
            this.picSliceLength.TabIndex = 2;
            this.picSliceLength.TabStop = false;
            // 
            // rdoSliceWidth
            // 
            this.rdoSliceWidth.AutoSize = true;
            this.rdoSliceWidth.Location = new System.Drawing.Point(196, 20);
            this.rdoSliceWidth.Name = "rdoSliceWidth";
            this.rdoSliceWidth.Size = new System.Drawing.Size(127, 16);
            this.rdoSliceWidth.TabIndex = 1;
            this.rdoSliceWidth.Text = "절편 폭을 동일하게";
            this.rdoSliceWidth.UseVisualStyleBackColor = true;
            // 
            // rdoSurfLength
            // 
            this.rdoSurfLength.AutoSize = true;
            this.rdoSurfLength.Checked = true;
            this.rdoSurfLength.Location = new System.Drawing.Point(11, 20);
            this.rdoSurfLength.Name = "rdoSurfLength";
            this.rdoSurfLength.Size = new System.Drawing.Size(151, 16);
            this.rdoSurfLength.TabIndex = 0;
            this.rdoSurfLength.TabStop = true;
            this.rdoSurfLength.Text = "파괴면 길이를 동일하게";
            this.rdoSurfLength.UseVisualStyleBackColor = true;
            // 
            // grpSiffFMethod
            // 
            this.grpSiffFMethod.Controls.Add(this.grpSiffF);
            this.grpSiffFMethod.Controls.Add(this.chkSiffF);
            this.grpSiffFMethod.Location = new System.Drawing.Point(12, 142);
            this.grpSiffFMethod.Name = "grpSiffFMethod";
            this.grpSiffFMethod.Size = new System.Drawing.Size(355, 100);
            this.grpSiffFMethod.TabIndex = 1;
            this.grpSiffFMethod.TabStop = false;
            this.grpSiffFMethod.Text = "보강력 계산 방법";
            // 
            // grpSiffF
            // 
            this.grpSiffF.Controls.Add(this.rdoForce);
            this.grpSiffF.Controls.Add(this.rdoStress);
            this.grpSiffF.Location = new System.Drawing.Point(11, 48);
            this.grpSiffF.Name = "grpSiffF";
            this.grpSiffF.Size = new System.Drawing.Size(334, 43);
            this.grpSiffF.TabIndex = 1;
            this.grpSiffF.TabStop = false;
            this.grpSiffF.Text = "보강력";
            // 
            // rdoForce
            // 
            this.rdoForce.AutoSize = true;
            this.rdoForce.Location = new System.Drawing.Point(204, 16);
            this.rdoForce.Name = "rdoForce";
            this.rdoForce.Size = new System.Drawing.Size(55, 16);
            this.rdoForce.TabIndex = 1;
            this.rdoForce.TabStop = true;
            this.rdoForce.Text = "Force";
            this.rdoForce.UseVisualStyleBackColor = true;
            // 
            // rdoStress
            // 
            this.rdoStress.AutoSize = true;
            this.rdoStress.Location = new System.Drawing.Point(55, 16);
            this.rdoStress.Name = "rdoStress";
            this.rdoStress.Size = new System.Drawing.Size(59, 16);
            this.rdoStress.TabIndex = 0;
            this.rdoStress.TabStop = true;
            this.rdoStress.Text = "Stress";
            this.rdoStress.UseVisualStyleBackColor = true;
            // 
            // chkSiffF
            // 
            this.chkSiffF.AutoSize = true;
            this.chkSiffF.Location = new System.Drawing.Point(11, 22);
            this.chkSiffF.Name = "chkSiffF";
            this.chkSiffF.Size = new System.Drawing.Size(164, 16);
            this.chkSiffF.TabIndex = 0;
            this.chkSiffF.Text = "평형방정식에 보강력 고려";
            this.chkSiffF.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(211, 250);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(292, 250);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "취소";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // chkInnerLine
            // 
            this.chkInnerLine.AutoSize = true;
            this.chkInnerLine.Location = new System.Drawing.Point(11, 90);
            this.chkInnerLine.Name = "chkInnerLine";
            this.chkInnerLine.Size = new System.Drawing.Size(120, 16);
            this.chkInnerLine.TabIndex = 2;
            this.chkInnerLine.Text = "사면 내부 선 고려";
            this.chkInnerLine.UseVisualStyleBackColor = true;
            // 
            // AdvancedLemDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(379, 282);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpSiffFMethod);
            this.Controls.Add(this.grpSlice);
            this.Name = "AdvancedLemDlg";
            this.Text = "사면안정(LEM) 해석 고급옵션";
            this.grpSlice.ResumeLayout(false);
            this.grpSlice.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSliceWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSliceLength)).EndInit();
            this.grpSiffFMethod.ResumeLayout(false);
            this.grpSiffFMethod.PerformLayout();
            this.grpSiffF.ResumeLayout(false);
            this.grpSiffF.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox grpSlice;
        private System.Windows.Forms.PictureBox picSliceWidth;
        private System.Windows.Forms.PictureBox picSliceLength;
        private System.Windows.Forms.RadioButton rdoSliceWidth;
        private System.Windows.Forms.RadioButton rdoSurfLength;
        private System.Windows.Forms.GroupBox grpSiffFMethod;
        private System.Windows.Forms.CheckBox chkSiffF;
        private System.Windows.Forms.RadioButton rdoForce;
        private System.Windows.Forms.RadioButton rdoStress;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox grpSiffF;
        private System.Windows.Forms.CheckBox chkInnerLine;
    }
}
