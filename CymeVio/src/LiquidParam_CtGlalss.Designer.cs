namespace CymeVio
{
    partial class LiquidParam_CtGlalss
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
            // Only the designer container is disposed here; the controls are released through
            // base.Dispose via the form's control collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.txtYed = new System.Windows.Forms.TextBox();
            this.lblYed = new System.Windows.Forms.Label();
            this.txtYedc = new System.Windows.Forms.TextBox();
            this.lblYedc = new System.Windows.Forms.Label();
            this.txtEdcm = new System.Windows.Forms.TextBox();
            this.lblEdcm = new System.Windows.Forms.Label();
            this.txtPhip = new System.Windows.Forms.TextBox();
            this.lblPhip = new System.Windows.Forms.Label();
            this.lblRk = new System.Windows.Forms.Label();
            this.txtRk = new System.Windows.Forms.TextBox();
            this.lblQ1 = new System.Windows.Forms.Label();
            this.txtQ1 = new System.Windows.Forms.TextBox();
            this.untPhip = new System.Windows.Forms.Label();
            this.lblQ2 = new System.Windows.Forms.Label();
            this.txtQ2 = new System.Windows.Forms.TextBox();
            this.lblQ4 = new System.Windows.Forms.Label();
            this.txtQ4 = new System.Windows.Forms.TextBox();
            this.lblS1 = new System.Windows.Forms.Label();
            this.txtS1 = new System.Windows.Forms.TextBox();
            this.lblC1 = new System.Windows.Forms.Label();
            this.txtC1 = new System.Windows.Forms.TextBox();
            this.lblQus = new System.Windows.Forms.Label();
            this.txtQus = new System.Windows.Forms.TextBox();
            this.lblHmaxL = new System.Windows.Forms.Label();
            this.txtHmaxL = new System.Windows.Forms.TextBox();
            this.lblRK2 = new System.Windows.Forms.Label();
            this.txtRk2 = new System.Windows.Forms.TextBox();
            this.grpEtc = new System.Windows.Forms.GroupBox();
            this.cmbI865SW = new System.Windows.Forms.ComboBox();
            this.chkEtcParam = new System.Windows.Forms.CheckBox();
            this.lblRrmtmp = new System.Windows.Forms.Label();
            this.lblLk = new System.Windows.Forms.Label();
            this.txtRrmtmp = new System.Windows.Forms.TextBox();
            this.txtLk = new System.Windows.Forms.TextBox();
            this.lblI865SW = new System.Windows.Forms.Label();
            this.lblRy = new System.Windows.Forms.Label();
            this.txtRy = new System.Windows.Forms.TextBox();
            this.grpEtc.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(158, 511);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Text = "취소";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(77, 511);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 15;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtYed
            // 
            this.txtYed.Location = new System.Drawing.Point(92, 95);
            this.txtYed.Name = "txtYed";
            this.txtYed.Size = new System.Drawing.Size(100, 21);
            this.txtYed.TabIndex = 8;
            this.txtYed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblYed
            // 
            this.lblYed.AutoSize = true;
            this.lblYed.Location = new System.Drawing.Point(14, 100);
            this.lblYed.Name = "lblYed";
            this.lblYed.Size = new System.Drawing.Size(26, 12);
            this.lblYed.TabIndex = 7;
            this.lblYed.Text = "γεd";
            // 
            // txtYedc
            // 
            this.txtYedc.Location = new System.Drawing.Point(92, 68);
            this.txtYedc.Name = "txtYedc";
            this.txtYedc.Size = new System.Drawing.Size(100, 21);
            this.txtYedc.TabIndex = 6;
            this.txtYedc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblYedc
            // 
            this.lblYedc.AutoSize = true;
            this.lblYedc.Location = new System.Drawing.Point(14, 73);
            this.lblYedc.Name = "lblYedc";
            this.lblYedc.Size = new System.Drawing.Size(33, 12);
            this.lblYedc.TabIndex = 5;
            this.lblYedc.Text = "γεdc";
            // 
            // txtEdcm
            // 
            this.txtEdcm.Location = new System.Drawing.Point(92, 41);
            this.txtEdcm.Name = "txtEdcm";
            this.txtEdcm.Size = new System.Drawing.Size(100, 21);
            this.txtEdcm.TabIndex = 4;
            this.txtEdcm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblEdcm
            // 
            this.lblEdcm.AutoSize = true;
            this.lblEdcm.Location = new System.Drawing.Point(14, 46);
            this.lblEdcm.Name = "lblEdcm";
            this.lblEdcm.Size = new System.Drawing.Size(37, 12);
            this.lblEdcm.TabIndex = 3;
            this.lblEdcm.Text = "εdcm";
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
            // lblRk
            // 
            this.lblRk.AutoSize = true;
            this.lblRk.Location = new System.Drawing.Point(14, 127);
            this.lblRk.Name = "lblRk";
            this.lblRk.Size = new System.Drawing.Size(15, 12);
            this.lblRk.TabIndex = 9;
            this.lblRk.Text = "rk";
            // 
            // txtRk
            // 
            this.txtRk.Location = new System.Drawing.Point(92, 122);
            this.txtRk.Name = "txtRk";
            this.txtRk.Size = new System.Drawing.Size(100, 21);
            this.txtRk.TabIndex = 10;
            this.txtRk.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblQ1
            // 
            this.lblQ1.AutoSize = true;
            this.lblQ1.Location = new System.Drawing.Point(14, 154);
            this.lblQ1.Name = "lblQ1";
            this.lblQ1.Size = new System.Drawing.Size(18, 12);
            this.lblQ1.TabIndex = 11;
            this.lblQ1.Text = "q1";
            // 
            // txtQ1
            // 
            this.txtQ1.Location = new System.Drawing.Point(92, 149);
            this.txtQ1.Name = "txtQ1";
            this.txtQ1.Size = new System.Drawing.Size(100, 21);
            this.txtQ1.TabIndex = 12;
            this.txtQ1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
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
            // lblQ2
            // 
            this.lblQ2.AutoSize = true;
            this.lblQ2.Location = new System.Drawing.Point(14, 181);
            this.lblQ2.Name = "lblQ2";
            this.lblQ2.Size = new System.Drawing.Size(18, 12);
            this.lblQ2.TabIndex = 13;
            this.lblQ2.Text = "q2";
            // 
            // txtQ2
            // 
            this.txtQ2.Location = new System.Drawing.Point(92, 176);
            this.txtQ2.Name = "txtQ2";
            this.txtQ2.Size = new System.Drawing.Size(100, 21);
            this.txtQ2.TabIndex = 14;
            this.txtQ2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblQ4
            // 
            this.lblQ4.AutoSize = true;
            this.lblQ4.Location = new System.Drawing.Point(14, 207);
            this.lblQ4.Name = "lblQ4";
            this.lblQ4.Size = new System.Drawing.Size(18, 12);
            this.lblQ4.TabIndex = 3;
            this.lblQ4.Text = "q4";
            // 
            // txtQ4
            // 
            this.txtQ4.Location = new System.Drawing.Point(92, 202);
            this.txtQ4.Name = "txtQ4";
            this.txtQ4.Size = new System.Drawing.Size(100, 21);
            this.txtQ4.TabIndex = 4;
            this.txtQ4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblS1
            // 
            this.lblS1.AutoSize = true;
            this.lblS1.Location = new System.Drawing.Point(14, 234);
            this.lblS1.Name = "lblS1";
            this.lblS1.Size = new System.Drawing.Size(18, 12);
            this.lblS1.TabIndex = 5;
            this.lblS1.Text = "s1";
            // 
            // txtS1
            // 
            this.txtS1.Location = new System.Drawing.Point(92, 229);
            this.txtS1.Name = "txtS1";
            this.txtS1.Size = new System.Drawing.Size(100, 21);
            this.txtS1.TabIndex = 6;
            this.txtS1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblC1
            // 
            this.lblC1.AutoSize = true;
            this.lblC1.Location = new System.Drawing.Point(14, 261);
            this.lblC1.Name = "lblC1";
            this.lblC1.Size = new System.Drawing.Size(18, 12);
            this.lblC1.TabIndex = 7;
            this.lblC1.Text = "c1";
            // 
            // txtC1
            // 
            this.txtC1.Location = new System.Drawing.Point(92, 256);
            this.txtC1.Name = "txtC1";
            this.txtC1.Size = new System.Drawing.Size(100, 21);
            this.txtC1.TabIndex = 8;
            this.txtC1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblQus
            // 
            this.lblQus.AutoSize = true;
            this.lblQus.Location = new System.Drawing.Point(14, 288);
            this.lblQus.Name = "lblQus";
            this.lblQus.Size = new System.Drawing.Size(26, 12);
            this.lblQus.TabIndex = 9;
            this.lblQus.Text = "qus";
            // 
            // txtQus
            // 
            this.txtQus.Location = new System.Drawing.Point(92, 283);
            this.txtQus.Name = "txtQus";
            this.txtQus.Size = new System.Drawing.Size(100, 21);
            this.txtQus.TabIndex = 10;
            this.txtQus.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblHmaxL
            // 
            this.lblHmaxL.AutoSize = true;
            this.lblHmaxL.Location = new System.Drawing.Point(19, 25);
            this.lblHmaxL.Name = "lblHmaxL";
            this.lblHmaxL.Size = new System.Drawing.Size(44, 12);
            this.lblHmaxL.TabIndex = 11;
            this.lblHmaxL.Text = "hmaxL";
            // 
            // txtHmaxL
            // 
            this.txtHmaxL.Location = new System.Drawing.Point(82, 22);
            this.txtHmaxL.Name = "txtHmaxL";
            this.txtHmaxL.Size = new System.Drawing.Size(100, 21);
            this.txtHmaxL.TabIndex = 12;
            this.txtHmaxL.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblRK2
            // 
            this.lblRK2.AutoSize = true;
            this.lblRK2.Location = new System.Drawing.Point(19, 52);
            this.lblRK2.Name = "lblRK2";
            this.lblRK2.Size = new System.Drawing.Size(23, 12);
            this.lblRK2.TabIndex = 13;
            this.lblRK2.Text = "rk\'\'";
            // 
            // txtRk2
            // 
            this.txtRk2.Location = new System.Drawing.Point(82, 49);
            this.txtRk2.Name = "txtRk2";
            this.txtRk2.Size = new System.Drawing.Size(100, 21);
            this.txtRk2.TabIndex = 14;
            this.txtRk2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // grpEtc
            // 
            this.grpEtc.Controls.Add(this.cmbI865SW);
            this.grpEtc.Controls.Add(this.chkEtcParam);
            this.grpEtc.Controls.Add(this.lblRrmtmp);
            this.grpEtc.Controls.Add(this.lblLk);
            this.grpEtc.Controls.Add(this.lblHmaxL);
            this.grpEtc.Controls.Add(this.txtRrmtmp);
            this.grpEtc.Controls.Add(this.txtLk);
            this.grpEtc.Controls.Add(this.txtHmaxL);
            this.grpEtc.Controls.Add(this.lblI865SW);
            this.grpEtc.Controls.Add(this.lblRy);
            this.grpEtc.Controls.Add(this.lblRK2);
            this.grpEtc.Controls.Add(this.txtRy);
            this.grpEtc.Controls.Add(this.txtRk2);
            this.grpEtc.Location = new System.Drawing.Point(10, 310);
            this.grpEtc.Name = "grpEtc";
            this.grpEtc.Size = new System.Drawing.Size(221, 192);
            this.grpEtc.TabIndex = 17;
            this.grpEtc.TabStop = false;
            // 
            // cmbI865SW
            // 
            this.cmbI865SW.DropDownHeight = 200;
            this.cmbI865SW.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbI865SW.FormattingEnabled = true;
            this.cmbI865SW.Items.AddRange(new object[] {
            "0",
            "1"});
            this.cmbI865SW.Location = new System.Drawing.Point(82, 159);
            this.cmbI865SW.Name = "cmbI865SW";
            this.cmbI865SW.Size = new System.Drawing.Size(100, 20);
            this.cmbI865SW.TabIndex = 16;
            // 
            // chkEtcParam
            // 
            this.chkEtcParam.AutoSize = true;
            this.chkEtcParam.Location = new System.Drawing.Point(6, 0);
            this.chkEtcParam.Name = "chkEtcParam";
            this.chkEtcParam.Size = new System.Drawing.Size(100, 16);
            this.chkEtcParam.TabIndex = 15;
            this.chkEtcParam.Text = "기타 매개변수";
            this.chkEtcParam.UseVisualStyleBackColor = true;
            this.chkEtcParam.Click += new System.EventHandler(this.OnChkEtcParamClick);
            // 
            // lblRrmtmp
            // 
            this.lblRrmtmp.AutoSize = true;
            this.lblRrmtmp.Location = new System.Drawing.Point(19, 135);
            this.lblRrmtmp.Name = "lblRrmtmp";
            this.lblRrmtmp.Size = new System.Drawing.Size(45, 12);
            this.lblRrmtmp.TabIndex = 11;
            this.lblRrmtmp.Text = "rrmtmp";
            // 
            // lblLk
            // 
            this.lblLk.AutoSize = true;
            this.lblLk.Location = new System.Drawing.Point(19, 80);
            this.lblLk.Name = "lblLk";
            this.lblLk.Size = new System.Drawing.Size(14, 12);
            this.lblLk.TabIndex = 11;
            this.lblLk.Text = "lk";
            // 
            // txtRrmtmp
            // 
            this.txtRrmtmp.Location = new System.Drawing.Point(82, 132);
            this.txtRrmtmp.Name = "txtRrmtmp";
            this.txtRrmtmp.Size = new System.Drawing.Size(100, 21);
            this.txtRrmtmp.TabIndex = 12;
            this.txtRrmtmp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtLk
            // 
            this.txtLk.Location = new System.Drawing.Point(82, 77);
            this.txtLk.Name = "txtLk";
            this.txtLk.Size = new System.Drawing.Size(100, 21);
            this.txtLk.TabIndex = 12;
            this.txtLk.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblI865SW
            // 
            this.lblI865SW.AutoSize = true;
            this.lblI865SW.Location = new System.Drawing.Point(19, 162);
            this.lblI865SW.Name = "lblI865SW";
            this.lblI865SW.Size = new System.Drawing.Size(44, 12);
            this.lblI865SW.TabIndex = 13;
            this.lblI865SW.Text = "I865SW";
            // 
            // lblRy
            // 
            this.lblRy.AutoSize = true;
            this.lblRy.Location = new System.Drawing.Point(19, 107);
            this.lblRy.Name = "lblRy";
            this.lblRy.Size = new System.Drawing.Size(16, 12);
            this.lblRy.TabIndex = 13;
            this.lblRy.Text = "rγ";
            // 
            // txtRy
            // 
            this.txtRy.Location = new System.Drawing.Point(82, 104);
            this.txtRy.Name = "txtRy";
            this.txtRy.Size = new System.Drawing.Size(100, 21);
            this.txtRy.TabIndex = 14;
            this.txtRy.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // LiquidParam_CtGlalss
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(243, 544);
            this.Controls.Add(this.grpEtc);
            this.Controls.Add(this.untPhip);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtQ2);
            this.Controls.Add(this.lblQ2);
            this.Controls.Add(this.txtQ1);
            this.Controls.Add(this.txtQus);
            this.Controls.Add(this.lblQ1);
            this.Controls.Add(this.lblQus);
            this.Controls.Add(this.txtRk);
            this.Controls.Add(this.txtC1);
            this.Controls.Add(this.lblRk);
            this.Controls.Add(this.lblC1);
            this.Controls.Add(this.txtYed);
            this.Controls.Add(this.txtS1);
            this.Controls.Add(this.lblYed);
            this.Controls.Add(this.lblS1);
            this.Controls.Add(this.txtYedc);
            this.Controls.Add(this.txtQ4);
            this.Controls.Add(this.lblYedc);
            this.Controls.Add(this.lblQ4);
            this.Controls.Add(this.txtEdcm);
            this.Controls.Add(this.lblEdcm);
            this.Controls.Add(this.txtPhip);
            this.Controls.Add(this.lblPhip);
            this.Name = "LiquidParam_CtGlalss";
            this.Text = "액상화파라미터";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.grpEtc.ResumeLayout(false);
            this.grpEtc.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Fields are created in InitializeComponent; the extra-parameter controls are children of
        /// grpEtc, so their positions are relative to that group box.
        /// </summary>
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TextBox txtYed;
        private System.Windows.Forms.Label lblYed;
        private System.Windows.Forms.TextBox txtYedc;
        private System.Windows.Forms.Label lblYedc;
        private System.Windows.Forms.TextBox txtEdcm;
        private System.Windows.Forms.Label lblEdcm;
        private System.Windows.Forms.TextBox txtPhip;
        private System.Windows.Forms.Label lblPhip;
        private System.Windows.Forms.Label lblRk;
        private System.Windows.Forms.TextBox txtRk;
        private System.Windows.Forms.Label lblQ1;
        private System.Windows.Forms.TextBox txtQ1;
        private System.Windows.Forms.Label untPhip;
        private System.Windows.Forms.Label lblQ2;
        private System.Windows.Forms.TextBox txtQ2;
        private System.Windows.Forms.Label lblQ4;
        private System.Windows.Forms.TextBox txtQ4;
        private System.Windows.Forms.Label lblS1;
        private System.Windows.Forms.TextBox txtS1;
        private System.Windows.Forms.Label lblC1;
        private System.Windows.Forms.TextBox txtC1;
        private System.Windows.Forms.Label lblQus;
        private System.Windows.Forms.TextBox txtQus;
        private System.Windows.Forms.Label lblHmaxL;
        private System.Windows.Forms.TextBox txtHmaxL;
        private System.Windows.Forms.Label lblRK2;
        private System.Windows.Forms.TextBox txtRk2;
        /// <summary>
        /// chkEtcParam sits on the group's caption line, and toggling it enables or disables the
        /// controls inside.
        /// </summary>
        private System.Windows.Forms.GroupBox grpEtc;
        private System.Windows.Forms.CheckBox chkEtcParam;
        private System.Windows.Forms.Label lblRrmtmp;
        private System.Windows.Forms.Label lblLk;
        private System.Windows.Forms.TextBox txtRrmtmp;
        private System.Windows.Forms.TextBox txtLk;
        private System.Windows.Forms.Label lblI865SW;
        /// <summary>
        /// Holds only the items "0" and "1" as a drop-down list, so SelectedIndex equals the stored
        /// integer value.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbI865SW;
        private System.Windows.Forms.Label lblRy;
        private System.Windows.Forms.TextBox txtRy;

    }
}
