namespace CymeVio
{
    partial class LiquidParam : GTS2D_adp.SFormBase
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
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
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.txtP1 = new System.Windows.Forms.TextBox();
            this.lblP1 = new System.Windows.Forms.Label();
            this.txtW1 = new System.Windows.Forms.TextBox();
            this.lblW1 = new System.Windows.Forms.Label();
            this.txtS1 = new System.Windows.Forms.TextBox();
            this.lblS1 = new System.Windows.Forms.Label();
            this.txtPhip = new System.Windows.Forms.TextBox();
            this.lblPhip = new System.Windows.Forms.Label();
            this.lblP2 = new System.Windows.Forms.Label();
            this.txtP2 = new System.Windows.Forms.TextBox();
            this.lblC1 = new System.Windows.Forms.Label();
            this.txtC1 = new System.Windows.Forms.TextBox();
            this.untPhip = new System.Windows.Forms.Label();
            this.lblSus = new System.Windows.Forms.Label();
            this.txtSus = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            //
            // btnCancel
            //
            this.btnCancel.Location = new System.Drawing.Point(156, 207);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Text = "취소";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            // btnOK
            //
            this.btnOK.Location = new System.Drawing.Point(75, 207);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 15;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            //
            // txtP1
            //
            this.txtP1.Location = new System.Drawing.Point(92, 95);
            this.txtP1.Name = "txtP1";
            this.txtP1.Size = new System.Drawing.Size(100, 21);
            this.txtP1.TabIndex = 8;
            this.txtP1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // lblP1
            //
            this.lblP1.AutoSize = true;
            this.lblP1.Location = new System.Drawing.Point(14, 100);
            this.lblP1.Name = "lblP1";
            this.lblP1.Size = new System.Drawing.Size(19, 12);
            this.lblP1.TabIndex = 7;
            this.lblP1.Text = "P1";
            //
            // txtW1
            //
            this.txtW1.Location = new System.Drawing.Point(92, 68);
            this.txtW1.Name = "txtW1";
            this.txtW1.Size = new System.Drawing.Size(100, 21);
            this.txtW1.TabIndex = 6;
            this.txtW1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // lblW1
            //
            this.lblW1.AutoSize = true;
            this.lblW1.Location = new System.Drawing.Point(14, 73);
            this.lblW1.Name = "lblW1";
            this.lblW1.Size = new System.Drawing.Size(21, 12);
            this.lblW1.TabIndex = 5;
            this.lblW1.Text = "W1";
            //
            // txtS1
            //
            this.txtS1.Location = new System.Drawing.Point(92, 41);
            this.txtS1.Name = "txtS1";
            this.txtS1.Size = new System.Drawing.Size(100, 21);
            this.txtS1.TabIndex = 4;
            this.txtS1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // lblS1
            //
            this.lblS1.AutoSize = true;
            this.lblS1.Location = new System.Drawing.Point(14, 46);
            this.lblS1.Name = "lblS1";
            this.lblS1.Size = new System.Drawing.Size(19, 12);
            this.lblS1.TabIndex = 3;
            this.lblS1.Text = "S1";
            //
            // txtPhip
            //
            this.txtPhip.Location = new System.Drawing.Point(92, 14);
            this.txtPhip.Name = "txtPhip";
            this.txtPhip.Size = new System.Drawing.Size(100, 21);
            this.txtPhip.TabIndex = 1;
            this.txtPhip.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // lblPhip
            //
            this.lblPhip.AutoSize = true;
            this.lblPhip.Location = new System.Drawing.Point(14, 19);
            this.lblPhip.Name = "lblPhip";
            this.lblPhip.Size = new System.Drawing.Size(66, 12);
            this.lblPhip.TabIndex = 0;
            this.lblPhip.Text = "변상각(φP)";
            //
            // lblP2
            //
            this.lblP2.AutoSize = true;
            this.lblP2.Location = new System.Drawing.Point(14, 127);
            this.lblP2.Name = "lblP2";
            this.lblP2.Size = new System.Drawing.Size(19, 12);
            this.lblP2.TabIndex = 9;
            this.lblP2.Text = "P2";
            //
            // txtP2
            //
            this.txtP2.Location = new System.Drawing.Point(92, 122);
            this.txtP2.Name = "txtP2";
            this.txtP2.Size = new System.Drawing.Size(100, 21);
            this.txtP2.TabIndex = 10;
            this.txtP2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // lblC1
            //
            this.lblC1.AutoSize = true;
            this.lblC1.Location = new System.Drawing.Point(14, 154);
            this.lblC1.Name = "lblC1";
            this.lblC1.Size = new System.Drawing.Size(20, 12);
            this.lblC1.TabIndex = 11;
            this.lblC1.Text = "C1";
            //
            // txtC1
            //
            this.txtC1.Location = new System.Drawing.Point(92, 149);
            this.txtC1.Name = "txtC1";
            this.txtC1.Size = new System.Drawing.Size(100, 21);
            this.txtC1.TabIndex = 12;
            this.txtC1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // untPhip
            //
            this.untPhip.AutoSize = true;
            this.untPhip.Location = new System.Drawing.Point(195, 19);
            this.untPhip.Name = "untPhip";
            this.untPhip.Size = new System.Drawing.Size(38, 12);
            this.untPhip.TabIndex = 2;
            this.untPhip.Text = "[deg]";
            //
            // lblSus
            //
            this.lblSus.AutoSize = true;
            this.lblSus.Location = new System.Drawing.Point(14, 181);
            this.lblSus.Name = "lblSus";
            this.lblSus.Size = new System.Drawing.Size(27, 12);
            this.lblSus.TabIndex = 13;
            this.lblSus.Text = "Sus";
            //
            // txtSus
            //
            this.txtSus.Location = new System.Drawing.Point(92, 176);
            this.txtSus.Name = "txtSus";
            this.txtSus.Size = new System.Drawing.Size(100, 21);
            this.txtSus.TabIndex = 14;
            this.txtSus.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // LiquidParam
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(243, 240);
            this.Controls.Add(this.untPhip);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtSus);
            this.Controls.Add(this.lblSus);
            this.Controls.Add(this.txtC1);
            this.Controls.Add(this.lblC1);
            this.Controls.Add(this.txtP2);
            this.Controls.Add(this.lblP2);
            this.Controls.Add(this.txtP1);
            this.Controls.Add(this.lblP1);
            this.Controls.Add(this.txtW1);
            this.Controls.Add(this.lblW1);
            this.Controls.Add(this.txtS1);
            this.Controls.Add(this.lblS1);
            this.Controls.Add(this.txtPhip);
            this.Controls.Add(this.lblPhip);
            this.Name = "LiquidParam";
            this.Text = "액상화파라미터";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TextBox txtP1;
        private System.Windows.Forms.Label lblP1;
        private System.Windows.Forms.TextBox txtW1;
        private System.Windows.Forms.Label lblW1;
        private System.Windows.Forms.TextBox txtS1;
        private System.Windows.Forms.Label lblS1;
        private System.Windows.Forms.TextBox txtPhip;
        private System.Windows.Forms.Label lblPhip;
        private System.Windows.Forms.Label lblP2;
        private System.Windows.Forms.TextBox txtP2;
        private System.Windows.Forms.Label lblC1;
        private System.Windows.Forms.TextBox txtC1;
        private System.Windows.Forms.Label untPhip;
        private System.Windows.Forms.Label lblSus;
        private System.Windows.Forms.TextBox txtSus;
    }
}
