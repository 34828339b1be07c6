namespace CymeVio
{
    partial class ResultFromOtherCaseOptionDlg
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
            this.grpAnalysisTime = new System.Windows.Forms.GroupBox();
            this.lbEndTimeUnit = new System.Windows.Forms.Label();
            this.lbStartTimeUnit = new System.Windows.Forms.Label();
            this.txtEndTime = new System.Windows.Forms.TextBox();
            this.txtStartTime = new System.Windows.Forms.TextBox();
            this.lbEndTime = new System.Windows.Forms.Label();
            this.lbStartTime = new System.Windows.Forms.Label();
            this.txtIncrement = new System.Windows.Forms.TextBox();
            this.grpYieldProgress = new System.Windows.Forms.GroupBox();
            this.txtYieldProgress = new System.Windows.Forms.TextBox();
            this.lbYieldProgress = new System.Windows.Forms.Label();
            this.rdoSchedule = new System.Windows.Forms.RadioButton();
            this.rdoAuto = new System.Windows.Forms.RadioButton();
            this.txtInitial = new System.Windows.Forms.TextBox();
            this.lbIncrement = new System.Windows.Forms.Label();
            this.lbInitial = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.grpAnalysisTime.SuspendLayout();
            this.grpYieldProgress.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpAnalysisTime
            // 
            this.grpAnalysisTime.Controls.Add(this.lbEndTimeUnit);
            this.grpAnalysisTime.Controls.Add(this.lbStartTimeUnit);
            this.grpAnalysisTime.Controls.Add(this.txtEndTime);
            this.grpAnalysisTime.Controls.Add(this.txtStartTime);
            this.grpAnalysisTime.Controls.Add(this.lbEndTime);
            this.grpAnalysisTime.Controls.Add(this.lbStartTime);
            this.grpAnalysisTime.Location = new System.Drawing.Point(12, 12);
            this.grpAnalysisTime.Name = "grpAnalysisTime";
            this.grpAnalysisTime.Size = new System.Drawing.Size(262, 79);
            this.grpAnalysisTime.TabIndex = 0;
            this.grpAnalysisTime.TabStop = false;
            this.grpAnalysisTime.Text = "해석시간 설정";
            // 
            // lbEndTimeUnit
            // 
            this.lbEndTimeUnit.AutoSize = true;
            this.lbEndTimeUnit.Location = new System.Drawing.Point(220, 49);
            this.lbEndTimeUnit.Name = "lbEndTimeUnit";
            this.lbEndTimeUnit.Size = new System.Drawing.Size(26, 12);
            this.lbEndTimeUnit.TabIndex = 5;
            this.lbEndTimeUnit.Text = "sec";
            // 
            // lbStartTimeUnit
            // 
            this.lbStartTimeUnit.AutoSize = true;
            this.lbStartTimeUnit.Location = new System.Drawing.Point(220, 24);
            this.lbStartTimeUnit.Name = "lbStartTimeUnit";
            this.lbStartTimeUnit.Size = new System.Drawing.Size(26, 12);
            this.lbStartTimeUnit.TabIndex = 4;
            this.lbStartTimeUnit.Text = "sec";
            // 
            // txtEndTime
            // 
            this.txtEndTime.Location = new System.Drawing.Point(115, 46);
            this.txtEndTime.Name = "txtEndTime";
            this.txtEndTime.Size = new System.Drawing.Size(99, 21);
            this.txtEndTime.TabIndex = 3;
            this.txtEndTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtStartTime
            // 
            this.txtStartTime.Location = new System.Drawing.Point(115, 21);
            this.txtStartTime.Name = "txtStartTime";
            this.txtStartTime.Size = new System.Drawing.Size(99, 21);
            this.txtStartTime.TabIndex = 2;
            this.txtStartTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbEndTime
            // 
            this.lbEndTime.AutoSize = true;
            this.lbEndTime.Location = new System.Drawing.Point(6, 49);
            this.lbEndTime.Name = "lbEndTime";
            this.lbEndTime.Size = new System.Drawing.Size(45, 12);
            this.lbEndTime.TabIndex = 1;
            this.lbEndTime.Text = "끝 시간";
            // 
            // lbStartTime
            // 
            this.lbStartTime.AutoSize = true;
            this.lbStartTime.Location = new System.Drawing.Point(6, 24);
            this.lbStartTime.Name = "lbStartTime";
            this.lbStartTime.Size = new System.Drawing.Size(53, 12);
            this.lbStartTime.TabIndex = 0;
            this.lbStartTime.Text = "시작시간";
            // 
            // txtIncrement
            // 
            this.txtIncrement.Location = new System.Drawing.Point(135, 66);
            this.txtIncrement.Name = "txtIncrement";
            this.txtIncrement.Size = new System.Drawing.Size(111, 21);
            this.txtIncrement.TabIndex = 3;
            this.txtIncrement.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // grpYieldProgress
            // 
            this.grpYieldProgress.Controls.Add(this.txtYieldProgress);
            this.grpYieldProgress.Controls.Add(this.lbYieldProgress);
            this.grpYieldProgress.Controls.Add(this.rdoSchedule);
            this.grpYieldProgress.Controls.Add(this.rdoAuto);
            this.grpYieldProgress.Controls.Add(this.txtIncrement);
            this.grpYieldProgress.Controls.Add(this.txtInitial);
            this.grpYieldProgress.Controls.Add(this.lbIncrement);
            this.grpYieldProgress.Controls.Add(this.lbInitial);
            this.grpYieldProgress.Location = new System.Drawing.Point(12, 97);
            this.grpYieldProgress.Name = "grpYieldProgress";
            this.grpYieldProgress.Size = new System.Drawing.Size(262, 153);
            this.grpYieldProgress.TabIndex = 6;
            this.grpYieldProgress.TabStop = false;
            this.grpYieldProgress.Text = "항복 진도설정";
            // 
            // txtYieldProgress
            // 
            this.txtYieldProgress.Location = new System.Drawing.Point(135, 120);
            this.txtYieldProgress.Name = "txtYieldProgress";
            this.txtYieldProgress.Size = new System.Drawing.Size(111, 21);
            this.txtYieldProgress.TabIndex = 7;
            this.txtYieldProgress.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbYieldProgress
            // 
            this.lbYieldProgress.AutoSize = true;
            this.lbYieldProgress.Location = new System.Drawing.Point(26, 123);
            this.lbYieldProgress.Name = "lbYieldProgress";
            this.lbYieldProgress.Size = new System.Drawing.Size(57, 12);
            this.lbYieldProgress.TabIndex = 6;
            this.lbYieldProgress.Text = "항복 진도";
            // 
            // rdoSchedule
            // 
            this.rdoSchedule.AutoSize = true;
            this.rdoSchedule.Location = new System.Drawing.Point(8, 98);
            this.rdoSchedule.Name = "rdoSchedule";
            this.rdoSchedule.Size = new System.Drawing.Size(47, 16);
            this.rdoSchedule.TabIndex = 5;
            this.rdoSchedule.TabStop = true;
            this.rdoSchedule.Text = "일정";
            this.rdoSchedule.UseVisualStyleBackColor = true;
            this.rdoSchedule.CheckedChanged += new System.EventHandler(this.rdoSchedule_CheckedChanged);
            // 
            // rdoAuto
            // 
            this.rdoAuto.AutoSize = true;
            this.rdoAuto.Location = new System.Drawing.Point(8, 20);
            this.rdoAuto.Name = "rdoAuto";
            this.rdoAuto.Size = new System.Drawing.Size(47, 16);
            this.rdoAuto.TabIndex = 4;
            this.rdoAuto.TabStop = true;
            this.rdoAuto.Text = "자동";
            this.rdoAuto.UseVisualStyleBackColor = true;
            this.rdoAuto.CheckedChanged += new System.EventHandler(this.rdoSchedule_CheckedChanged);
            // 
            // txtInitial
            // 
            this.txtInitial.Location = new System.Drawing.Point(135, 41);
            this.txtInitial.Name = "txtInitial";
            this.txtInitial.Size = new System.Drawing.Size(111, 21);
            this.txtInitial.TabIndex = 2;
            this.txtInitial.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbIncrement
            // 
            this.lbIncrement.AutoSize = true;
            this.lbIncrement.Location = new System.Drawing.Point(26, 69);
            this.lbIncrement.Name = "lbIncrement";
            this.lbIncrement.Size = new System.Drawing.Size(57, 12);
            this.lbIncrement.TabIndex = 1;
            this.lbIncrement.Text = "계산 간격";
            // 
            // lbInitial
            // 
            this.lbInitial.AutoSize = true;
            this.lbInitial.Location = new System.Drawing.Point(26, 44);
            this.lbInitial.Name = "lbInitial";
            this.lbInitial.Size = new System.Drawing.Size(69, 12);
            this.lbInitial.TabIndex = 0;
            this.lbInitial.Text = "계산 시작치";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(181, 257);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(94, 25);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "취소";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(81, 257);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(94, 25);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnReset
            // 
            this.btnReset.Image = global::CymeVio.Properties.Resources.reset_16;
            this.btnReset.Location = new System.Drawing.Point(12, 256);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(25, 23);
            this.btnReset.TabIndex = 9;
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // ResultFromOtherCaseOptionDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(287, 292);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.grpYieldProgress);
            this.Controls.Add(this.grpAnalysisTime);
            this.Name = "ResultFromOtherCaseOptionDlg";
            this.Text = "ResultFromOtherCaseSubOptionDlg";
            this.grpAnalysisTime.ResumeLayout(false);
            this.grpAnalysisTime.PerformLayout();
            this.grpYieldProgress.ResumeLayout(false);
            this.grpYieldProgress.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpAnalysisTime;
        private System.Windows.Forms.Label lbStartTime;
        private System.Windows.Forms.Label lbEndTimeUnit;
        private System.Windows.Forms.Label lbStartTimeUnit;
        private System.Windows.Forms.TextBox txtEndTime;
        private System.Windows.Forms.TextBox txtStartTime;
        private System.Windows.Forms.Label lbEndTime;
        private System.Windows.Forms.TextBox txtIncrement;
        private System.Windows.Forms.GroupBox grpYieldProgress;
        private System.Windows.Forms.TextBox txtInitial;
        private System.Windows.Forms.Label lbIncrement;
        private System.Windows.Forms.Label lbInitial;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.TextBox txtYieldProgress;
        private System.Windows.Forms.Label lbYieldProgress;
        private System.Windows.Forms.RadioButton rdoSchedule;
        private System.Windows.Forms.RadioButton rdoAuto;
    }
}
