namespace CymeVio
{
    partial class MPCurve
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.grpStress = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtStressM = new GTS2D_adp.UnitText(this.components);
            this.untStress = new GTS2D_adp.UnitLable(this.components);
            this.txtStressP = new GTS2D_adp.UnitText(this.components);
            this.lblStressP = new System.Windows.Forms.Label();
            this.lblStressM = new System.Windows.Forms.Label();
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
            this.rdoEI = new System.Windows.Forms.RadioButton();
            this.rdoE = new System.Windows.Forms.RadioButton();
            this.untE2I = new GTS2D_adp.UnitLable(this.components);
            this.txtE2I = new GTS2D_adp.UnitText(this.components);
            this.lblE2I = new System.Windows.Forms.Label();
            this.untE1I = new GTS2D_adp.UnitLable(this.components);
            this.txtE1I = new GTS2D_adp.UnitText(this.components);
            this.lblE1I = new System.Windows.Forms.Label();
            this.untE0I = new GTS2D_adp.UnitLable(this.components);
            this.txtE0I = new GTS2D_adp.UnitText(this.components);
            this.lblE0I = new System.Windows.Forms.Label();
            this.grpInfo = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rdoSymmetry = new System.Windows.Forms.RadioButton();
            this.rdoAsymmetric = new System.Windows.Forms.RadioButton();
            this.rdoTriLinear = new System.Windows.Forms.RadioButton();
            this.rdoBiLinear = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rdoUser = new System.Windows.Forms.RadioButton();
            this.rdoAuto = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.grpCurve = new System.Windows.Forms.GroupBox();
            this.panelImage = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panelChart = new System.Windows.Forms.Panel();
            this.lblAutoErrMsg = new System.Windows.Forms.Label();
            this.grpStress.SuspendLayout();
            this.grpMoment.SuspendLayout();
            this.grpBendingStiff.SuspendLayout();
            this.grpInfo.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.grpCurve.SuspendLayout();
            this.panelImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panelChart.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(434, 413);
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
            this.btnClose.Location = new System.Drawing.Point(510, 413);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(70, 23);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // grpStress
            // 
            this.grpStress.Controls.Add(this.label7);
            this.grpStress.Controls.Add(this.txtStressM);
            this.grpStress.Controls.Add(this.untStress);
            this.grpStress.Controls.Add(this.txtStressP);
            this.grpStress.Controls.Add(this.lblStressP);
            this.grpStress.Controls.Add(this.lblStressM);
            this.grpStress.Location = new System.Drawing.Point(6, 108);
            this.grpStress.Name = "grpStress";
            this.grpStress.Size = new System.Drawing.Size(327, 62);
            this.grpStress.TabIndex = 2;
            this.grpStress.TabStop = false;
            this.grpStress.Text = "항복응력";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(7, 36);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 12);
            this.label7.TabIndex = 35;
            this.label7.Text = "방법";
            // 
            // txtStressM
            // 
            this.txtStressM.Location = new System.Drawing.Point(160, 32);
            this.txtStressM.Name = "txtStressM";
            this.txtStressM.ReadOnly = true;
            this.txtStressM.Size = new System.Drawing.Size(91, 21);
            this.txtStressM.TabIndex = 1;
            this.txtStressM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtStressM.TransValue = false;
            this.txtStressM.UnitType = ((short)(0));
            this.txtStressM.UnitValue = 1D;
            this.txtStressM.valueTypeDouble = true;
            // 
            // untStress
            // 
            this.untStress.Location = new System.Drawing.Point(257, 37);
            this.untStress.Name = "untStress";
            this.untStress.Size = new System.Drawing.Size(64, 21);
            this.untStress.TabIndex = 27;
            this.untStress.Text = "tonf.mm";
            this.untStress.UnitType = ((short)(0));
            // 
            // txtStressP
            // 
            this.txtStressP.Location = new System.Drawing.Point(57, 32);
            this.txtStressP.Name = "txtStressP";
            this.txtStressP.Size = new System.Drawing.Size(97, 21);
            this.txtStressP.TabIndex = 0;
            this.txtStressP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtStressP.TransValue = false;
            this.txtStressP.UnitType = ((short)(0));
            this.txtStressP.UnitValue = 1D;
            this.txtStressP.valueTypeDouble = true;
            // 
            // lblStressP
            // 
            this.lblStressP.Location = new System.Drawing.Point(90, 11);
            this.lblStressP.Name = "lblStressP";
            this.lblStressP.Size = new System.Drawing.Size(26, 21);
            this.lblStressP.TabIndex = 22;
            this.lblStressP.Text = "(+)";
            this.lblStressP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStressM
            // 
            this.lblStressM.Location = new System.Drawing.Point(193, 11);
            this.lblStressM.Name = "lblStressM";
            this.lblStressM.Size = new System.Drawing.Size(26, 21);
            this.lblStressM.TabIndex = 29;
            this.lblStressM.Text = "(-)";
            this.lblStressM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            this.grpMoment.Location = new System.Drawing.Point(6, 176);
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
            this.txtMpM.ReadOnly = true;
            this.txtMpM.Size = new System.Drawing.Size(91, 21);
            this.txtMpM.TabIndex = 3;
            this.txtMpM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMpM.TransValue = false;
            this.txtMpM.UnitType = ((short)(0));
            this.txtMpM.UnitValue = 1D;
            this.txtMpM.valueTypeDouble = true;
            // 
            // txtMyM
            // 
            this.txtMyM.Location = new System.Drawing.Point(160, 33);
            this.txtMyM.Name = "txtMyM";
            this.txtMyM.ReadOnly = true;
            this.txtMyM.Size = new System.Drawing.Size(91, 21);
            this.txtMyM.TabIndex = 1;
            this.txtMyM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMyM.TransValue = false;
            this.txtMyM.UnitType = ((short)(0));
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
            this.untMp.UnitType = ((short)(0));
            // 
            // txtMpP
            // 
            this.txtMpP.Location = new System.Drawing.Point(57, 58);
            this.txtMpP.Name = "txtMpP";
            this.txtMpP.Size = new System.Drawing.Size(97, 21);
            this.txtMpP.TabIndex = 2;
            this.txtMpP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMpP.TransValue = false;
            this.txtMpP.UnitType = ((short)(0));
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
            this.untMy.UnitType = ((short)(0));
            // 
            // txtMyP
            // 
            this.txtMyP.Location = new System.Drawing.Point(57, 33);
            this.txtMyP.Name = "txtMyP";
            this.txtMyP.ReadOnly = true;
            this.txtMyP.Size = new System.Drawing.Size(97, 21);
            this.txtMyP.TabIndex = 0;
            this.txtMyP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMyP.TransValue = false;
            this.txtMyP.UnitType = ((short)(0));
            this.txtMyP.UnitValue = 1D;
            this.txtMyP.valueTypeDouble = true;
            // 
            // grpBendingStiff
            // 
            this.grpBendingStiff.Controls.Add(this.rdoEI);
            this.grpBendingStiff.Controls.Add(this.rdoE);
            this.grpBendingStiff.Controls.Add(this.untE2I);
            this.grpBendingStiff.Controls.Add(this.txtE2I);
            this.grpBendingStiff.Controls.Add(this.lblE2I);
            this.grpBendingStiff.Controls.Add(this.untE1I);
            this.grpBendingStiff.Controls.Add(this.txtE1I);
            this.grpBendingStiff.Controls.Add(this.lblE1I);
            this.grpBendingStiff.Controls.Add(this.untE0I);
            this.grpBendingStiff.Controls.Add(this.txtE0I);
            this.grpBendingStiff.Controls.Add(this.lblE0I);
            this.grpBendingStiff.Location = new System.Drawing.Point(6, 272);
            this.grpBendingStiff.Name = "grpBendingStiff";
            this.grpBendingStiff.Size = new System.Drawing.Size(327, 115);
            this.grpBendingStiff.TabIndex = 4;
            this.grpBendingStiff.TabStop = false;
            this.grpBendingStiff.Text = "곡률강성";
            // 
            // rdoEI
            // 
            this.rdoEI.AutoSize = true;
            this.rdoEI.Checked = true;
            this.rdoEI.Location = new System.Drawing.Point(9, 20);
            this.rdoEI.Name = "rdoEI";
            this.rdoEI.Size = new System.Drawing.Size(116, 16);
            this.rdoEI.TabIndex = 0;
            this.rdoEI.TabStop = true;
            this.rdoEI.Text = "곡률강성(EI)사용";
            this.rdoEI.UseVisualStyleBackColor = true;
            // 
            // rdoE
            // 
            this.rdoE.AutoSize = true;
            this.rdoE.Location = new System.Drawing.Point(160, 20);
            this.rdoE.Name = "rdoE";
            this.rdoE.Size = new System.Drawing.Size(113, 16);
            this.rdoE.TabIndex = 1;
            this.rdoE.TabStop = true;
            this.rdoE.Text = "탄성계수(E)사용";
            this.rdoE.UseVisualStyleBackColor = true;
            // 
            // untE2I
            // 
            this.untE2I.Location = new System.Drawing.Point(164, 92);
            this.untE2I.Name = "untE2I";
            this.untE2I.Size = new System.Drawing.Size(55, 21);
            this.untE2I.TabIndex = 30;
            this.untE2I.Text = "tonf*mm";
            this.untE2I.UnitType = ((short)(0));
            // 
            // txtE2I
            // 
            this.txtE2I.Location = new System.Drawing.Point(57, 88);
            this.txtE2I.Name = "txtE2I";
            this.txtE2I.Size = new System.Drawing.Size(97, 21);
            this.txtE2I.TabIndex = 4;
            this.txtE2I.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtE2I.TransValue = false;
            this.txtE2I.UnitType = ((short)(0));
            this.txtE2I.UnitValue = 1D;
            this.txtE2I.valueTypeDouble = true;
            // 
            // lblE2I
            // 
            this.lblE2I.Location = new System.Drawing.Point(6, 87);
            this.lblE2I.Name = "lblE2I";
            this.lblE2I.Size = new System.Drawing.Size(45, 21);
            this.lblE2I.TabIndex = 28;
            this.lblE2I.Text = "E2I";
            this.lblE2I.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // untE1I
            // 
            this.untE1I.Location = new System.Drawing.Point(164, 68);
            this.untE1I.Name = "untE1I";
            this.untE1I.Size = new System.Drawing.Size(55, 21);
            this.untE1I.TabIndex = 27;
            this.untE1I.Text = "tonf*mm";
            this.untE1I.UnitType = ((short)(0));
            // 
            // txtE1I
            // 
            this.txtE1I.Location = new System.Drawing.Point(57, 64);
            this.txtE1I.Name = "txtE1I";
            this.txtE1I.ReadOnly = true;
            this.txtE1I.Size = new System.Drawing.Size(97, 21);
            this.txtE1I.TabIndex = 3;
            this.txtE1I.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtE1I.TransValue = false;
            this.txtE1I.UnitType = ((short)(0));
            this.txtE1I.UnitValue = 1D;
            this.txtE1I.valueTypeDouble = true;
            // 
            // lblE1I
            // 
            this.lblE1I.Location = new System.Drawing.Point(6, 65);
            this.lblE1I.Name = "lblE1I";
            this.lblE1I.Size = new System.Drawing.Size(45, 21);
            this.lblE1I.TabIndex = 25;
            this.lblE1I.Text = "E1I";
            this.lblE1I.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // untE0I
            // 
            this.untE0I.Location = new System.Drawing.Point(164, 44);
            this.untE0I.Name = "untE0I";
            this.untE0I.Size = new System.Drawing.Size(55, 21);
            this.untE0I.TabIndex = 24;
            this.untE0I.Text = "kN*m";
            this.untE0I.UnitType = ((short)(0));
            // 
            // txtE0I
            // 
            this.txtE0I.Location = new System.Drawing.Point(57, 40);
            this.txtE0I.Name = "txtE0I";
            this.txtE0I.Size = new System.Drawing.Size(97, 21);
            this.txtE0I.TabIndex = 2;
            this.txtE0I.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtE0I.TransValue = false;
            this.txtE0I.UnitType = ((short)(0));
            this.txtE0I.UnitValue = 1D;
            this.txtE0I.valueTypeDouble = true;
            // 
            // lblE0I
            // 
            this.lblE0I.Location = new System.Drawing.Point(7, 42);
            this.lblE0I.Name = "lblE0I";
            this.lblE0I.Size = new System.Drawing.Size(44, 21);
            this.lblE0I.TabIndex = 22;
            this.lblE0I.Text = "E0I";
            this.lblE0I.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpInfo
            // 
            this.grpInfo.Controls.Add(this.groupBox3);
            this.grpInfo.Controls.Add(this.groupBox2);
            this.grpInfo.Controls.Add(this.grpBendingStiff);
            this.grpInfo.Controls.Add(this.grpStress);
            this.grpInfo.Controls.Add(this.grpMoment);
            this.grpInfo.Location = new System.Drawing.Point(12, 12);
            this.grpInfo.Name = "grpInfo";
            this.grpInfo.Size = new System.Drawing.Size(340, 395);
            this.grpInfo.TabIndex = 0;
            this.grpInfo.TabStop = false;
            this.grpInfo.Text = "M-φ 이력곡선정보";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.panel1);
            this.groupBox3.Controls.Add(this.rdoTriLinear);
            this.groupBox3.Controls.Add(this.rdoBiLinear);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Location = new System.Drawing.Point(6, 11);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(327, 57);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rdoSymmetry);
            this.panel1.Controls.Add(this.rdoAsymmetric);
            this.panel1.Location = new System.Drawing.Point(53, 32);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(268, 23);
            this.panel1.TabIndex = 34;
            // 
            // rdoSymmetry
            // 
            this.rdoSymmetry.AutoSize = true;
            this.rdoSymmetry.Location = new System.Drawing.Point(9, 4);
            this.rdoSymmetry.Name = "rdoSymmetry";
            this.rdoSymmetry.Size = new System.Drawing.Size(47, 16);
            this.rdoSymmetry.TabIndex = 2;
            this.rdoSymmetry.Text = "대칭";
            this.rdoSymmetry.UseVisualStyleBackColor = true;
            // 
            // rdoAsymmetric
            // 
            this.rdoAsymmetric.AutoSize = true;
            this.rdoAsymmetric.Location = new System.Drawing.Point(107, 4);
            this.rdoAsymmetric.Name = "rdoAsymmetric";
            this.rdoAsymmetric.Size = new System.Drawing.Size(59, 16);
            this.rdoAsymmetric.TabIndex = 3;
            this.rdoAsymmetric.Text = "비대칭";
            this.rdoAsymmetric.UseVisualStyleBackColor = true;
            // 
            // rdoTriLinear
            // 
            this.rdoTriLinear.AutoSize = true;
            this.rdoTriLinear.Location = new System.Drawing.Point(160, 14);
            this.rdoTriLinear.Name = "rdoTriLinear";
            this.rdoTriLinear.Size = new System.Drawing.Size(79, 16);
            this.rdoTriLinear.TabIndex = 1;
            this.rdoTriLinear.Text = "Tri-Linear";
            this.rdoTriLinear.UseVisualStyleBackColor = true;
            // 
            // rdoBiLinear
            // 
            this.rdoBiLinear.AutoSize = true;
            this.rdoBiLinear.Checked = true;
            this.rdoBiLinear.Location = new System.Drawing.Point(62, 14);
            this.rdoBiLinear.Name = "rdoBiLinear";
            this.rdoBiLinear.Size = new System.Drawing.Size(75, 16);
            this.rdoBiLinear.TabIndex = 0;
            this.rdoBiLinear.TabStop = true;
            this.rdoBiLinear.Text = "Bi-Linear";
            this.rdoBiLinear.UseVisualStyleBackColor = true;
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
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rdoUser);
            this.groupBox2.Controls.Add(this.rdoAuto);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(6, 65);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(327, 37);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // rdoUser
            // 
            this.rdoUser.AutoSize = true;
            this.rdoUser.Location = new System.Drawing.Point(160, 15);
            this.rdoUser.Name = "rdoUser";
            this.rdoUser.Size = new System.Drawing.Size(83, 16);
            this.rdoUser.TabIndex = 1;
            this.rdoUser.Text = "사용자정의";
            this.rdoUser.UseVisualStyleBackColor = true;
            // 
            // rdoAuto
            // 
            this.rdoAuto.AutoSize = true;
            this.rdoAuto.Checked = true;
            this.rdoAuto.Location = new System.Drawing.Point(62, 15);
            this.rdoAuto.Name = "rdoAuto";
            this.rdoAuto.Size = new System.Drawing.Size(71, 16);
            this.rdoAuto.TabIndex = 0;
            this.rdoAuto.TabStop = true;
            this.rdoAuto.Text = "자동계산";
            this.rdoAuto.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 34;
            this.label1.Text = "방법";
            // 
            // grpCurve
            // 
            this.grpCurve.Controls.Add(this.panelImage);
            this.grpCurve.Controls.Add(this.panelChart);
            this.grpCurve.Location = new System.Drawing.Point(358, 12);
            this.grpCurve.Name = "grpCurve";
            this.grpCurve.Size = new System.Drawing.Size(222, 395);
            this.grpCurve.TabIndex = 1;
            this.grpCurve.TabStop = false;
            this.grpCurve.Text = "Skeleton Curve";
            // 
            // panelImage
            // 
            this.panelImage.BackColor = System.Drawing.Color.White;
            this.panelImage.Controls.Add(this.pictureBox1);
            this.panelImage.Location = new System.Drawing.Point(6, 12);
            this.panelImage.Name = "panelImage";
            this.panelImage.Size = new System.Drawing.Size(211, 158);
            this.panelImage.TabIndex = 33;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Image = global::CymeVio.Properties.Resources.mphi_bilenear;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Padding = new System.Windows.Forms.Padding(3, 4, 0, 0);
            this.pictureBox1.Size = new System.Drawing.Size(211, 158);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // panelChart
            // 
            this.panelChart.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panelChart.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelChart.Controls.Add(this.lblAutoErrMsg);
            this.panelChart.Location = new System.Drawing.Point(6, 176);
            this.panelChart.Name = "panelChart";
            this.panelChart.Size = new System.Drawing.Size(211, 211);
            this.panelChart.TabIndex = 32;
            // 
            // lblAutoErrMsg
            // 
            this.lblAutoErrMsg.AutoSize = true;
            this.lblAutoErrMsg.BackColor = System.Drawing.Color.White;
            this.lblAutoErrMsg.ForeColor = System.Drawing.Color.Red;
            this.lblAutoErrMsg.Location = new System.Drawing.Point(15, 19);
            this.lblAutoErrMsg.Name = "lblAutoErrMsg";
            this.lblAutoErrMsg.Size = new System.Drawing.Size(335, 12);
            this.lblAutoErrMsg.TabIndex = 1;
            this.lblAutoErrMsg.Text = "단면특성이 계산되지 않아\r\n자동계산이 수행될 수 없습니다.";
            // 
            // MPCurve
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(594, 448);
            this.Controls.Add(this.grpCurve);
            this.Controls.Add(this.grpInfo);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnClose);
            this.Name = "MPCurve";
            this.Text = "M-φ 이력곡선";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.grpStress.ResumeLayout(false);
            this.grpStress.PerformLayout();
            this.grpMoment.ResumeLayout(false);
            this.grpMoment.PerformLayout();
            this.grpBendingStiff.ResumeLayout(false);
            this.grpBendingStiff.PerformLayout();
            this.grpInfo.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.grpCurve.ResumeLayout(false);
            this.panelImage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panelChart.ResumeLayout(false);
            this.panelChart.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.GroupBox grpStress;
        private GTS2D_adp.UnitText txtStressP;
        private System.Windows.Forms.Label lblStressP;
        private GTS2D_adp.UnitLable untStress;
        private System.Windows.Forms.GroupBox grpMoment;
        private System.Windows.Forms.GroupBox grpBendingStiff;
        private GTS2D_adp.UnitLable untE2I;
        private GTS2D_adp.UnitText txtE2I;
        private System.Windows.Forms.Label lblE2I;
        private GTS2D_adp.UnitLable untE1I;
        private GTS2D_adp.UnitText txtE1I;
        private System.Windows.Forms.Label lblE1I;
        private GTS2D_adp.UnitLable untE0I;
        private GTS2D_adp.UnitText txtE0I;
        private System.Windows.Forms.Label lblE0I;
        private System.Windows.Forms.GroupBox grpInfo;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton rdoAsymmetric;
        private System.Windows.Forms.RadioButton rdoTriLinear;
        private System.Windows.Forms.RadioButton rdoSymmetry;
        private System.Windows.Forms.RadioButton rdoBiLinear;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rdoUser;
        private System.Windows.Forms.RadioButton rdoAuto;
        private System.Windows.Forms.Label label1;
        private GTS2D_adp.UnitText txtStressM;
        private System.Windows.Forms.Label lblStressM;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblMy;
        private GTS2D_adp.UnitText txtMpM;
        private GTS2D_adp.UnitText txtMyM;
        private GTS2D_adp.UnitLable untMp;
        private GTS2D_adp.UnitText txtMpP;
        private GTS2D_adp.UnitLable untMy;
        private GTS2D_adp.UnitText txtMyP;
        private System.Windows.Forms.Label lblMp;
        private System.Windows.Forms.RadioButton rdoEI;
        private System.Windows.Forms.RadioButton rdoE;
        private System.Windows.Forms.GroupBox grpCurve;
        private System.Windows.Forms.Panel panelImage;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panelChart;
        private System.Windows.Forms.Label lblAutoErrMsg;
    }
}
