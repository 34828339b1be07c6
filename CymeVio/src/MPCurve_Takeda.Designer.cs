namespace CymeVio
{
    partial class MPCurve_Takeda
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

        #region Windows 폼 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.grpMoment = new System.Windows.Forms.GroupBox();
            this.lblMp = new System.Windows.Forms.Label();
            this.lblMy = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtMpM = new GTS2D_adp.UnitText(this.components);
            this.txtMyM = new GTS2D_adp.UnitText(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.untMp = new GTS2D_adp.UnitLable(this.components);
            this.txtMpP = new GTS2D_adp.UnitText(this.components);
            this.untMy = new GTS2D_adp.UnitLable(this.components);
            this.txtMyP = new GTS2D_adp.UnitText(this.components);
            this.grpBendingStiff = new System.Windows.Forms.GroupBox();
            this.txtGAM_1 = new GTS2D_adp.UnitText(this.components);
            this.txtEI2_1 = new GTS2D_adp.UnitText(this.components);
            this.txtEI1_1 = new GTS2D_adp.UnitText(this.components);
            this.txtEI0_1 = new GTS2D_adp.UnitText(this.components);
            this.untGAM = new GTS2D_adp.UnitLable(this.components);
            this.txtGAM_0 = new GTS2D_adp.UnitText(this.components);
            this.lblGAM = new System.Windows.Forms.Label();
            this.untEI2 = new GTS2D_adp.UnitLable(this.components);
            this.txtEI2_0 = new GTS2D_adp.UnitText(this.components);
            this.lblEI2 = new System.Windows.Forms.Label();
            this.untEI1 = new GTS2D_adp.UnitLable(this.components);
            this.txtEI1_0 = new GTS2D_adp.UnitText(this.components);
            this.lblEI1 = new System.Windows.Forms.Label();
            this.untEI0 = new GTS2D_adp.UnitLable(this.components);
            this.txtEI0_0 = new GTS2D_adp.UnitText(this.components);
            this.lblEI0 = new System.Windows.Forms.Label();
            this.grpInfo = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rdoSymmetry = new System.Windows.Forms.RadioButton();
            this.rdoAsymmetric = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.grpMoment.SuspendLayout();
            this.grpBendingStiff.SuspendLayout();
            this.grpInfo.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtEI0_0
            // 
            this.txtEI0_0.Location = new System.Drawing.Point(57, 19);
            this.txtEI0_0.Name = "txtEI0_0";
            this.txtEI0_0.Size = new System.Drawing.Size(97, 21);
            this.txtEI0_0.TabIndex = 2;
            this.txtEI0_0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtEI0_0.TransValue = false;
            this.txtEI0_0.UnitType = 0;
            this.txtEI0_0.UnitValue = 1D;
            this.txtEI0_0.valueTypeDouble = true;
            // 
            // txtEI0_1
            // 
            this.txtEI0_1.Location = new System.Drawing.Point(160, 18);
            this.txtEI0_1.Name = "txtEI0_1";
            this.txtEI0_1.Size = new System.Drawing.Size(91, 21);
            this.txtEI0_1.TabIndex = 34;
            this.txtEI0_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtEI0_1.TransValue = false;
            this.txtEI0_1.UnitType = 0;
            this.txtEI0_1.UnitValue = 1D;
            this.txtEI0_1.valueTypeDouble = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(206, 300);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(70, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(282, 300);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(70, 23);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // grpMoment
            // 
            this.grpMoment.Controls.Add(this.lblMp);
            this.grpMoment.Controls.Add(this.lblMy);
            this.grpMoment.Controls.Add(this.label4);
            this.grpMoment.Controls.Add(this.txtMpM);
            this.grpMoment.Controls.Add(this.txtMyM);
            this.grpMoment.Controls.Add(this.label3);
            this.grpMoment.Controls.Add(this.untMp);
            this.grpMoment.Controls.Add(this.txtMpP);
            this.grpMoment.Controls.Add(this.untMy);
            this.grpMoment.Controls.Add(this.txtMyP);
            this.grpMoment.Location = new System.Drawing.Point(6, 51);
            this.grpMoment.Name = "grpMoment";
            this.grpMoment.Size = new System.Drawing.Size(327, 90);
            this.grpMoment.TabIndex = 3;
            this.grpMoment.TabStop = false;
            this.grpMoment.Text = "곡률모멘트";
            // 
            // lblMp
            // 
            this.lblMp.AutoSize = true;
            this.lblMp.Location = new System.Drawing.Point(7, 62);
            this.lblMp.Name = "lblMp";
            this.lblMp.Size = new System.Drawing.Size(23, 12);
            this.lblMp.TabIndex = 37;
            this.lblMp.Text = "Mp";
            // 
            // lblMy
            // 
            this.lblMy.AutoSize = true;
            this.lblMy.Location = new System.Drawing.Point(7, 37);
            this.lblMy.Name = "lblMy";
            this.lblMy.Size = new System.Drawing.Size(23, 12);
            this.lblMy.TabIndex = 36;
            this.lblMy.Text = "My";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(193, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(26, 21);
            this.label4.TabIndex = 29;
            this.label4.Text = "(-)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtMpM
            // 
            this.txtMpM.Location = new System.Drawing.Point(160, 58);
            this.txtMpM.Name = "txtMpM";
            this.txtMpM.Size = new System.Drawing.Size(91, 21);
            this.txtMpM.TabIndex = 3;
            this.txtMpM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMpM.TransValue = false;
            this.txtMpM.UnitType = 0;
            this.txtMpM.UnitValue = 1D;
            this.txtMpM.valueTypeDouble = true;
            // 
            // txtMyM
            // 
            this.txtMyM.Location = new System.Drawing.Point(160, 33);
            this.txtMyM.Name = "txtMyM";
            this.txtMyM.Size = new System.Drawing.Size(91, 21);
            this.txtMyM.TabIndex = 1;
            this.txtMyM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMyM.TransValue = false;
            this.txtMyM.UnitType = 0;
            this.txtMyM.UnitValue = 1D;
            this.txtMyM.valueTypeDouble = true;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(90, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(26, 21);
            this.label3.TabIndex = 22;
            this.label3.Text = "(+)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // untMp
            // 
            this.untMp.Location = new System.Drawing.Point(257, 63);
            this.untMp.Name = "untMp";
            this.untMp.Size = new System.Drawing.Size(64, 21);
            this.untMp.TabIndex = 27;
            this.untMp.Text = "tonf.mm";
            this.untMp.UnitType = 0;
            // 
            // txtMpP
            // 
            this.txtMpP.Location = new System.Drawing.Point(57, 58);
            this.txtMpP.Name = "txtMpP";
            this.txtMpP.Size = new System.Drawing.Size(97, 21);
            this.txtMpP.TabIndex = 2;
            this.txtMpP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMpP.TransValue = false;
            this.txtMpP.UnitType = 0;
            this.txtMpP.UnitValue = 1D;
            this.txtMpP.valueTypeDouble = true;
            // 
            // untMy
            // 
            this.untMy.Location = new System.Drawing.Point(257, 37);
            this.untMy.Name = "untMy";
            this.untMy.Size = new System.Drawing.Size(64, 21);
            this.untMy.TabIndex = 27;
            this.untMy.Text = "tonf.mm";
            this.untMy.UnitType = 0;
            // 
            // txtMyP
            // 
            this.txtMyP.Location = new System.Drawing.Point(57, 33);
            this.txtMyP.Name = "txtMyP";
            this.txtMyP.Size = new System.Drawing.Size(97, 21);
            this.txtMyP.TabIndex = 0;
            this.txtMyP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMyP.TransValue = false;
            this.txtMyP.UnitType = 0;
            this.txtMyP.UnitValue = 1D;
            this.txtMyP.valueTypeDouble = true;
            // 
            // grpBendingStiff
            // 
            this.grpBendingStiff.Controls.Add(this.txtGAM_1);
            this.grpBendingStiff.Controls.Add(this.txtEI2_1);
            this.grpBendingStiff.Controls.Add(this.txtEI1_1);
            this.grpBendingStiff.Controls.Add(this.txtEI0_1);
            this.grpBendingStiff.Controls.Add(this.untGAM);
            this.grpBendingStiff.Controls.Add(this.txtGAM_0);
            this.grpBendingStiff.Controls.Add(this.lblGAM);
            this.grpBendingStiff.Controls.Add(this.untEI2);
            this.grpBendingStiff.Controls.Add(this.txtEI2_0);
            this.grpBendingStiff.Controls.Add(this.lblEI2);
            this.grpBendingStiff.Controls.Add(this.untEI1);
            this.grpBendingStiff.Controls.Add(this.txtEI1_0);
            this.grpBendingStiff.Controls.Add(this.lblEI1);
            this.grpBendingStiff.Controls.Add(this.untEI0);
            this.grpBendingStiff.Controls.Add(this.txtEI0_0);
            this.grpBendingStiff.Controls.Add(this.lblEI0);
            this.grpBendingStiff.Location = new System.Drawing.Point(6, 146);
            this.grpBendingStiff.Name = "grpBendingStiff";
            this.grpBendingStiff.Size = new System.Drawing.Size(327, 123);
            this.grpBendingStiff.TabIndex = 4;
            this.grpBendingStiff.TabStop = false;
            this.grpBendingStiff.Text = "곡률강성";
            // 
            // txtGAM_1
            // 
            this.txtGAM_1.Location = new System.Drawing.Point(160, 91);
            this.txtGAM_1.Name = "txtGAM_1";
            this.txtGAM_1.Size = new System.Drawing.Size(91, 21);
            this.txtGAM_1.TabIndex = 37;
            this.txtGAM_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtGAM_1.TransValue = false;
            this.txtGAM_1.UnitType = 0;
            this.txtGAM_1.UnitValue = 1D;
            this.txtGAM_1.valueTypeDouble = true;
            // 
            // txtEI2_1
            // 
            this.txtEI2_1.Location = new System.Drawing.Point(160, 67);
            this.txtEI2_1.Name = "txtEI2_1";
            this.txtEI2_1.Size = new System.Drawing.Size(91, 21);
            this.txtEI2_1.TabIndex = 36;
            this.txtEI2_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtEI2_1.TransValue = false;
            this.txtEI2_1.UnitType = 0;
            this.txtEI2_1.UnitValue = 1D;
            this.txtEI2_1.valueTypeDouble = true;
            // 
            // txtEI1_1
            // 
            this.txtEI1_1.Location = new System.Drawing.Point(160, 43);
            this.txtEI1_1.Name = "txtEI1_1";
            this.txtEI1_1.Size = new System.Drawing.Size(91, 21);
            this.txtEI1_1.TabIndex = 35;
            this.txtEI1_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtEI1_1.TransValue = false;
            this.txtEI1_1.UnitType = 0;
            this.txtEI1_1.UnitValue = 1D;
            this.txtEI1_1.valueTypeDouble = true;
            // 
            // untGAM
            // 
            this.untGAM.Location = new System.Drawing.Point(257, 93);
            this.untGAM.Name = "untGAM";
            this.untGAM.Size = new System.Drawing.Size(55, 21);
            this.untGAM.TabIndex = 33;
            this.untGAM.Text = "tonf*mm";
            this.untGAM.UnitType = 0;
            // 
            // txtGAM_0
            // 
            this.txtGAM_0.Location = new System.Drawing.Point(57, 91);
            this.txtGAM_0.Name = "txtGAM_0";
            this.txtGAM_0.Size = new System.Drawing.Size(97, 21);
            this.txtGAM_0.TabIndex = 31;
            this.txtGAM_0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtGAM_0.TransValue = false;
            this.txtGAM_0.UnitType = 0;
            this.txtGAM_0.UnitValue = 1D;
            this.txtGAM_0.valueTypeDouble = true;
            // 
            // lblGAM
            // 
            this.lblGAM.Location = new System.Drawing.Point(7, 93);
            this.lblGAM.Name = "lblGAM";
            this.lblGAM.Size = new System.Drawing.Size(45, 21);
            this.lblGAM.TabIndex = 32;
            this.lblGAM.Text = "GAM";
            this.lblGAM.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // untEI2
            // 
            this.untEI2.Location = new System.Drawing.Point(257, 69);
            this.untEI2.Name = "untEI2";
            this.untEI2.Size = new System.Drawing.Size(55, 21);
            this.untEI2.TabIndex = 30;
            this.untEI2.Text = "tonf*mm";
            this.untEI2.UnitType = 0;
            // 
            // txtEI2_0
            // 
            this.txtEI2_0.Location = new System.Drawing.Point(57, 67);
            this.txtEI2_0.Name = "txtEI2_0";
            this.txtEI2_0.Size = new System.Drawing.Size(97, 21);
            this.txtEI2_0.TabIndex = 4;
            this.txtEI2_0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtEI2_0.TransValue = false;
            this.txtEI2_0.UnitType = 0;
            this.txtEI2_0.UnitValue = 1D;
            this.txtEI2_0.valueTypeDouble = true;
            // 
            // lblEI2
            // 
            this.lblEI2.Location = new System.Drawing.Point(7, 69);
            this.lblEI2.Name = "lblEI2";
            this.lblEI2.Size = new System.Drawing.Size(45, 21);
            this.lblEI2.TabIndex = 28;
            this.lblEI2.Text = "EI2";
            this.lblEI2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // untEI1
            // 
            this.untEI1.Location = new System.Drawing.Point(257, 45);
            this.untEI1.Name = "untEI1";
            this.untEI1.Size = new System.Drawing.Size(55, 21);
            this.untEI1.TabIndex = 27;
            this.untEI1.Text = "tonf*mm";
            this.untEI1.UnitType = 0;
            // 
            // txtEI1_0
            // 
            this.txtEI1_0.Location = new System.Drawing.Point(57, 43);
            this.txtEI1_0.Name = "txtEI1_0";
            this.txtEI1_0.Size = new System.Drawing.Size(97, 21);
            this.txtEI1_0.TabIndex = 3;
            this.txtEI1_0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtEI1_0.TransValue = false;
            this.txtEI1_0.UnitType = 0;
            this.txtEI1_0.UnitValue = 1D;
            this.txtEI1_0.valueTypeDouble = true;
            // 
            // lblEI1
            // 
            this.lblEI1.Location = new System.Drawing.Point(7, 45);
            this.lblEI1.Name = "lblEI1";
            this.lblEI1.Size = new System.Drawing.Size(45, 21);
            this.lblEI1.TabIndex = 25;
            this.lblEI1.Text = "EI1";
            this.lblEI1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // untEI0
            // 
            this.untEI0.Location = new System.Drawing.Point(257, 21);
            this.untEI0.Name = "untEI0";
            this.untEI0.Size = new System.Drawing.Size(55, 21);
            this.untEI0.TabIndex = 24;
            this.untEI0.Text = "kN*m";
            this.untEI0.UnitType = 0;
            // 
            // lblEI0
            // 
            this.lblEI0.Location = new System.Drawing.Point(7, 21);
            this.lblEI0.Name = "lblEI0";
            this.lblEI0.Size = new System.Drawing.Size(44, 21);
            this.lblEI0.TabIndex = 22;
            this.lblEI0.Text = "EI0";
            this.lblEI0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpInfo
            // 
            this.grpInfo.Controls.Add(this.groupBox3);
            this.grpInfo.Controls.Add(this.grpBendingStiff);
            this.grpInfo.Controls.Add(this.grpMoment);
            this.grpInfo.Location = new System.Drawing.Point(12, 12);
            this.grpInfo.Name = "grpInfo";
            this.grpInfo.Size = new System.Drawing.Size(340, 279);
            this.grpInfo.TabIndex = 0;
            this.grpInfo.TabStop = false;
            this.grpInfo.Text = "M-φ 이력곡선정보";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rdoSymmetry);
            this.groupBox3.Controls.Add(this.rdoAsymmetric);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Location = new System.Drawing.Point(6, 11);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(327, 36);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            // 
            // rdoSymmetry
            // 
            this.rdoSymmetry.AutoSize = true;
            this.rdoSymmetry.Location = new System.Drawing.Point(62, 13);
            this.rdoSymmetry.Name = "rdoSymmetry";
            this.rdoSymmetry.Size = new System.Drawing.Size(47, 16);
            this.rdoSymmetry.TabIndex = 0;
            this.rdoSymmetry.TabStop = true;
            this.rdoSymmetry.Text = "대칭";
            this.rdoSymmetry.UseVisualStyleBackColor = true;
            // 
            // rdoAsymmetric
            // 
            this.rdoAsymmetric.AutoSize = true;
            this.rdoAsymmetric.Location = new System.Drawing.Point(160, 13);
            this.rdoAsymmetric.Name = "rdoAsymmetric";
            this.rdoAsymmetric.Size = new System.Drawing.Size(59, 16);
            this.rdoAsymmetric.TabIndex = 1;
            this.rdoAsymmetric.Text = "비대칭";
            this.rdoAsymmetric.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 33;
            this.label2.Text = "종류";
            // 
            // MPCurve
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(362, 337);
            this.Controls.Add(this.grpInfo);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnClose);
            this.Name = "MPCurve";
            this.Text = "M-φ 이력곡선";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.grpMoment.ResumeLayout(false);
            this.grpMoment.PerformLayout();
            this.grpBendingStiff.ResumeLayout(false);
            this.grpBendingStiff.PerformLayout();
            this.grpInfo.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.GroupBox grpMoment;
        private System.Windows.Forms.GroupBox grpBendingStiff;
        private GTS2D_adp.UnitLable untEI2;
        private GTS2D_adp.UnitText txtEI2_0;
        private System.Windows.Forms.Label lblEI2;
        private GTS2D_adp.UnitLable untEI1;
        private GTS2D_adp.UnitText txtEI1_0;
        private System.Windows.Forms.Label lblEI1;
        private GTS2D_adp.UnitLable untEI0;
        private GTS2D_adp.UnitText txtEI0_0;
        private System.Windows.Forms.Label lblEI0;
        private System.Windows.Forms.GroupBox grpInfo;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton rdoAsymmetric;
        private System.Windows.Forms.RadioButton rdoSymmetry;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblMp;
        private System.Windows.Forms.Label lblMy;
        private GTS2D_adp.UnitText txtMpM;
        private GTS2D_adp.UnitText txtMyM;
        private GTS2D_adp.UnitLable untMp;
        private GTS2D_adp.UnitText txtMpP;
        private GTS2D_adp.UnitLable untMy;
        private GTS2D_adp.UnitText txtMyP;
        private GTS2D_adp.UnitLable untGAM;
        private GTS2D_adp.UnitText txtGAM_0;
        private System.Windows.Forms.Label lblGAM;
        private GTS2D_adp.UnitText txtGAM_1;
        private GTS2D_adp.UnitText txtEI2_1;
        private GTS2D_adp.UnitText txtEI1_1;
        private GTS2D_adp.UnitText txtEI0_1;
    }
}
