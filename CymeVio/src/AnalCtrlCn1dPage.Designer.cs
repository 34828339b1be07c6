namespace CymeVio
{
    partial class AnalCtrlCn1dPage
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
            this.components = new System.ComponentModel.Container();
            this.grpTime = new System.Windows.Forms.GroupBox();
            this.lblMaxDay = new System.Windows.Forms.Label();
            this.untMaxDay = new GTS2D_adp.UnitLable(this.components);
            this.txtMaxDay = new GTS2D_adp.UnitText(this.components);
            this.grpSettlement = new System.Windows.Forms.GroupBox();
            this.rdoIndivisual = new System.Windows.Forms.RadioButton();
            this.rdoTotal = new System.Windows.Forms.RadioButton();
            this.grpLoad = new System.Windows.Forms.GroupBox();
            this.rdoSimpson = new System.Windows.Forms.RadioButton();
            this.rdoMiddle = new System.Windows.Forms.RadioButton();
            this.grpDZ = new System.Windows.Forms.GroupBox();
            this.rdoInvariable = new System.Windows.Forms.RadioButton();
            this.rdoVariable = new System.Windows.Forms.RadioButton();
            this.grpCsol = new System.Windows.Forms.GroupBox();
            this.chkExcaLoad = new System.Windows.Forms.CheckBox();
            this.grpSoft = new System.Windows.Forms.GroupBox();
            this.lblSandN = new System.Windows.Forms.Label();
            this.lblClayN = new System.Windows.Forms.Label();
            this.undSandN = new GTS2D_adp.UnitLable(this.components);
            this.untClayN = new GTS2D_adp.UnitLable(this.components);
            this.edtSandN = new GTS2D_adp.UnitText(this.components);
            this.edtClayN = new GTS2D_adp.UnitText(this.components);
            this.chk2ndConsol = new System.Windows.Forms.CheckBox();
            this.chkSettleReduc = new System.Windows.Forms.CheckBox();
            this.chkNoneConsol = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdoBottomCv = new System.Windows.Forms.RadioButton();
            this.rdoTopCv = new System.Windows.Forms.RadioButton();
            this.rdoAverageCv = new System.Windows.Forms.RadioButton();
            this.chkInitWL = new System.Windows.Forms.CheckBox();
            this.chkVDrain = new System.Windows.Forms.CheckBox();
            this.grpCompac = new System.Windows.Forms.GroupBox();
            this.cmbStlp = new MLib.MComboBoxStrNData(this.components);
            this.lblStlp = new System.Windows.Forms.Label();
            this.untInitWL = new GTS2D_adp.UnitLable(this.components);
            this.txtInitWL = new GTS2D_adp.UnitText(this.components);
            this.grpTime.SuspendLayout();
            this.grpSettlement.SuspendLayout();
            this.grpLoad.SuspendLayout();
            this.grpDZ.SuspendLayout();
            this.grpCsol.SuspendLayout();
            this.grpSoft.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.grpCompac.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpTime
            // 
            this.grpTime.Controls.Add(this.lblMaxDay);
            this.grpTime.Controls.Add(this.untMaxDay);
            this.grpTime.Controls.Add(this.txtMaxDay);
            this.grpTime.Location = new System.Drawing.Point(13, 4);
            this.grpTime.Name = "grpTime";
            this.grpTime.Size = new System.Drawing.Size(355, 46);
            this.grpTime.TabIndex = 0;
            this.grpTime.TabStop = false;
            this.grpTime.Text = "수렴시간";
            // 
            // lblMaxDay
            // 
            this.lblMaxDay.AutoSize = true;
            this.lblMaxDay.Location = new System.Drawing.Point(7, 21);
            this.lblMaxDay.Name = "lblMaxDay";
            this.lblMaxDay.Size = new System.Drawing.Size(69, 12);
            this.lblMaxDay.TabIndex = 0;
            this.lblMaxDay.Text = "최대 계산일";
            // 
            // untMaxDay
            // 
            this.untMaxDay.AutoSize = true;
            this.untMaxDay.Location = new System.Drawing.Point(269, 25);
            this.untMaxDay.Name = "untMaxDay";
            this.untMaxDay.Size = new System.Drawing.Size(33, 12);
            this.untMaxDay.TabIndex = 2;
            this.untMaxDay.Text = "days";
            this.untMaxDay.UnitType = 0;
            // 
            // txtMaxDay
            // 
            this.txtMaxDay.Location = new System.Drawing.Point(166, 20);
            this.txtMaxDay.Name = "txtMaxDay";
            this.txtMaxDay.Size = new System.Drawing.Size(100, 21);
            this.txtMaxDay.TabIndex = 1;
            this.txtMaxDay.Text = "1000";
            this.txtMaxDay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMaxDay.TransValue = false;
            this.txtMaxDay.UnitType = 0;
            this.txtMaxDay.UnitValue = 1000D;
            this.txtMaxDay.valueTypeDouble = true;
            // 
            // grpSettlement
            // 
            this.grpSettlement.Controls.Add(this.rdoIndivisual);
            this.grpSettlement.Controls.Add(this.rdoTotal);
            this.grpSettlement.Location = new System.Drawing.Point(13, 57);
            this.grpSettlement.Name = "grpSettlement";
            this.grpSettlement.Size = new System.Drawing.Size(355, 45);
            this.grpSettlement.TabIndex = 1;
            this.grpSettlement.TabStop = false;
            this.grpSettlement.Text = "침하계산방법";
            // 
            // rdoIndivisual
            // 
            this.rdoIndivisual.AutoSize = true;
            this.rdoIndivisual.Location = new System.Drawing.Point(183, 21);
            this.rdoIndivisual.Name = "rdoIndivisual";
            this.rdoIndivisual.Size = new System.Drawing.Size(83, 16);
            this.rdoIndivisual.TabIndex = 1;
            this.rdoIndivisual.Text = "개별하중법";
            this.rdoIndivisual.UseVisualStyleBackColor = true;
            // 
            // rdoTotal
            // 
            this.rdoTotal.AutoSize = true;
            this.rdoTotal.Checked = true;
            this.rdoTotal.Location = new System.Drawing.Point(9, 21);
            this.rdoTotal.Name = "rdoTotal";
            this.rdoTotal.Size = new System.Drawing.Size(71, 16);
            this.rdoTotal.TabIndex = 0;
            this.rdoTotal.TabStop = true;
            this.rdoTotal.Text = "전하중법";
            this.rdoTotal.UseVisualStyleBackColor = true;
            // 
            // grpLoad
            // 
            this.grpLoad.Controls.Add(this.rdoSimpson);
            this.grpLoad.Controls.Add(this.rdoMiddle);
            this.grpLoad.Location = new System.Drawing.Point(13, 111);
            this.grpLoad.Name = "grpLoad";
            this.grpLoad.Size = new System.Drawing.Size(355, 48);
            this.grpLoad.TabIndex = 2;
            this.grpLoad.TabStop = false;
            this.grpLoad.Text = "연약지반에서 하중증가량 계산방법";
            // 
            // rdoSimpson
            // 
            this.rdoSimpson.AutoSize = true;
            this.rdoSimpson.Location = new System.Drawing.Point(183, 23);
            this.rdoSimpson.Name = "rdoSimpson";
            this.rdoSimpson.Size = new System.Drawing.Size(59, 16);
            this.rdoSimpson.TabIndex = 1;
            this.rdoSimpson.Text = "심슨법";
            this.rdoSimpson.UseVisualStyleBackColor = true;
            // 
            // rdoMiddle
            // 
            this.rdoMiddle.AutoSize = true;
            this.rdoMiddle.Checked = true;
            this.rdoMiddle.Location = new System.Drawing.Point(7, 22);
            this.rdoMiddle.Name = "rdoMiddle";
            this.rdoMiddle.Size = new System.Drawing.Size(71, 16);
            this.rdoMiddle.TabIndex = 0;
            this.rdoMiddle.TabStop = true;
            this.rdoMiddle.Text = "지층중심";
            this.rdoMiddle.UseVisualStyleBackColor = true;
            // 
            // grpDZ
            // 
            this.grpDZ.Controls.Add(this.rdoInvariable);
            this.grpDZ.Controls.Add(this.rdoVariable);
            this.grpDZ.Location = new System.Drawing.Point(13, 169);
            this.grpDZ.Name = "grpDZ";
            this.grpDZ.Size = new System.Drawing.Size(355, 50);
            this.grpDZ.TabIndex = 3;
            this.grpDZ.TabStop = false;
            this.grpDZ.Text = "하중증가 계산을 위한 깊이(Z) 고려방법";
            // 
            // rdoInvariable
            // 
            this.rdoInvariable.AutoSize = true;
            this.rdoInvariable.Location = new System.Drawing.Point(183, 23);
            this.rdoInvariable.Name = "rdoInvariable";
            this.rdoInvariable.Size = new System.Drawing.Size(93, 16);
            this.rdoInvariable.TabIndex = 1;
            this.rdoInvariable.Text = "깊이고정 (Z)";
            this.rdoInvariable.UseVisualStyleBackColor = true;
            // 
            // rdoVariable
            // 
            this.rdoVariable.AutoSize = true;
            this.rdoVariable.Checked = true;
            this.rdoVariable.Location = new System.Drawing.Point(7, 23);
            this.rdoVariable.Name = "rdoVariable";
            this.rdoVariable.Size = new System.Drawing.Size(133, 16);
            this.rdoVariable.TabIndex = 0;
            this.rdoVariable.TabStop = true;
            this.rdoVariable.Text = "깊이에 따라 변화(Z)";
            this.rdoVariable.UseVisualStyleBackColor = true;
            // 
            // grpCsol
            // 
            this.grpCsol.Controls.Add(this.chkExcaLoad);
            this.grpCsol.Controls.Add(this.grpSoft);
            this.grpCsol.Controls.Add(this.chk2ndConsol);
            this.grpCsol.Controls.Add(this.chkSettleReduc);
            this.grpCsol.Controls.Add(this.chkNoneConsol);
            this.grpCsol.Controls.Add(this.groupBox1);
            this.grpCsol.Location = new System.Drawing.Point(13, 226);
            this.grpCsol.Name = "grpCsol";
            this.grpCsol.Size = new System.Drawing.Size(355, 238);
            this.grpCsol.TabIndex = 4;
            this.grpCsol.TabStop = false;
            this.grpCsol.Text = "압밀옵션";
            // 
            // chkExcaLoad
            // 
            this.chkExcaLoad.AutoSize = true;
            this.chkExcaLoad.Location = new System.Drawing.Point(11, 134);
            this.chkExcaLoad.Name = "chkExcaLoad";
            this.chkExcaLoad.Size = new System.Drawing.Size(112, 16);
            this.chkExcaLoad.TabIndex = 5;
            this.chkExcaLoad.Text = "굴착토 하중고려";
            this.chkExcaLoad.UseVisualStyleBackColor = true;
            // 
            // grpSoft
            // 
            this.grpSoft.Controls.Add(this.lblSandN);
            this.grpSoft.Controls.Add(this.lblClayN);
            this.grpSoft.Controls.Add(this.undSandN);
            this.grpSoft.Controls.Add(this.untClayN);
            this.grpSoft.Controls.Add(this.edtSandN);
            this.grpSoft.Controls.Add(this.edtClayN);
            this.grpSoft.Location = new System.Drawing.Point(9, 158);
            this.grpSoft.Name = "grpSoft";
            this.grpSoft.Size = new System.Drawing.Size(340, 75);
            this.grpSoft.TabIndex = 4;
            this.grpSoft.TabStop = false;
            this.grpSoft.Text = "연약지반 판단조건";
            // 
            // lblSandN
            // 
            this.lblSandN.AutoSize = true;
            this.lblSandN.Location = new System.Drawing.Point(6, 49);
            this.lblSandN.Name = "lblSandN";
            this.lblSandN.Size = new System.Drawing.Size(106, 12);
            this.lblSandN.TabIndex = 3;
            this.lblSandN.Text = "사질토의 SPT N치";
            // 
            // lblClayN
            // 
            this.lblClayN.AutoSize = true;
            this.lblClayN.Location = new System.Drawing.Point(6, 21);
            this.lblClayN.Name = "lblClayN";
            this.lblClayN.Size = new System.Drawing.Size(94, 12);
            this.lblClayN.TabIndex = 0;
            this.lblClayN.Text = "점토의 SPT N치";
            // 
            // undSandN
            // 
            this.undSandN.AutoSize = true;
            this.undSandN.Location = new System.Drawing.Point(261, 49);
            this.undSandN.Name = "undSandN";
            this.undSandN.Size = new System.Drawing.Size(17, 12);
            this.undSandN.TabIndex = 5;
            this.undSandN.Text = "회";
            this.undSandN.UnitType = 0;
            // 
            // untClayN
            // 
            this.untClayN.AutoSize = true;
            this.untClayN.Location = new System.Drawing.Point(261, 21);
            this.untClayN.Name = "untClayN";
            this.untClayN.Size = new System.Drawing.Size(17, 12);
            this.untClayN.TabIndex = 2;
            this.untClayN.Text = "회";
            this.untClayN.UnitType = 0;
            // 
            // edtSandN
            // 
            this.edtSandN.Location = new System.Drawing.Point(157, 44);
            this.edtSandN.Name = "edtSandN";
            this.edtSandN.Size = new System.Drawing.Size(100, 21);
            this.edtSandN.TabIndex = 4;
            this.edtSandN.Text = "10";
            this.edtSandN.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtSandN.TransValue = false;
            this.edtSandN.UnitType = 0;
            this.edtSandN.UnitValue = 10D;
            this.edtSandN.valueTypeDouble = true;
            // 
            // edtClayN
            // 
            this.edtClayN.Location = new System.Drawing.Point(157, 17);
            this.edtClayN.Name = "edtClayN";
            this.edtClayN.Size = new System.Drawing.Size(100, 21);
            this.edtClayN.TabIndex = 1;
            this.edtClayN.Text = "6";
            this.edtClayN.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtClayN.TransValue = false;
            this.edtClayN.UnitType = 0;
            this.edtClayN.UnitValue = 6D;
            this.edtClayN.valueTypeDouble = true;
            // 
            // chk2ndConsol
            // 
            this.chk2ndConsol.AutoSize = true;
            this.chk2ndConsol.Checked = true;
            this.chk2ndConsol.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk2ndConsol.Location = new System.Drawing.Point(11, 112);
            this.chk2ndConsol.Name = "chk2ndConsol";
            this.chk2ndConsol.Size = new System.Drawing.Size(134, 16);
            this.chk2ndConsol.TabIndex = 3;
            this.chk2ndConsol.Text = "2차 압밀침하량 계산";
            this.chk2ndConsol.UseVisualStyleBackColor = true;
            // 
            // chkSettleReduc
            // 
            this.chkSettleReduc.AutoSize = true;
            this.chkSettleReduc.Checked = true;
            this.chkSettleReduc.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSettleReduc.Location = new System.Drawing.Point(11, 89);
            this.chkSettleReduc.Name = "chkSettleReduc";
            this.chkSettleReduc.Size = new System.Drawing.Size(213, 16);
            this.chkSettleReduc.TabIndex = 2;
            this.chkSettleReduc.Text = "SCP/GCP로 인한 침하량감소 고려";
            this.chkSettleReduc.UseVisualStyleBackColor = true;
            // 
            // chkNoneConsol
            // 
            this.chkNoneConsol.AutoSize = true;
            this.chkNoneConsol.Checked = true;
            this.chkNoneConsol.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkNoneConsol.Location = new System.Drawing.Point(11, 66);
            this.chkNoneConsol.Name = "chkNoneConsol";
            this.chkNoneConsol.Size = new System.Drawing.Size(180, 16);
            this.chkNoneConsol.TabIndex = 1;
            this.chkNoneConsol.Text = "환산층에 대한 비압밀층 고려";
            this.chkNoneConsol.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdoBottomCv);
            this.groupBox1.Controls.Add(this.rdoTopCv);
            this.groupBox1.Controls.Add(this.rdoAverageCv);
            this.groupBox1.Location = new System.Drawing.Point(9, 18);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(340, 40);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "환산된 Cv의 기준값";
            // 
            // rdoBottomCv
            // 
            this.rdoBottomCv.AutoSize = true;
            this.rdoBottomCv.Location = new System.Drawing.Point(238, 18);
            this.rdoBottomCv.Name = "rdoBottomCv";
            this.rdoBottomCv.Size = new System.Drawing.Size(71, 16);
            this.rdoBottomCv.TabIndex = 2;
            this.rdoBottomCv.Text = "지층하단";
            this.rdoBottomCv.UseVisualStyleBackColor = true;
            // 
            // rdoTopCv
            // 
            this.rdoTopCv.AutoSize = true;
            this.rdoTopCv.Location = new System.Drawing.Point(138, 18);
            this.rdoTopCv.Name = "rdoTopCv";
            this.rdoTopCv.Size = new System.Drawing.Size(71, 16);
            this.rdoTopCv.TabIndex = 1;
            this.rdoTopCv.Text = "지층상단";
            this.rdoTopCv.UseVisualStyleBackColor = true;
            // 
            // rdoAverageCv
            // 
            this.rdoAverageCv.AutoSize = true;
            this.rdoAverageCv.Checked = true;
            this.rdoAverageCv.Location = new System.Drawing.Point(7, 18);
            this.rdoAverageCv.Name = "rdoAverageCv";
            this.rdoAverageCv.Size = new System.Drawing.Size(87, 16);
            this.rdoAverageCv.TabIndex = 0;
            this.rdoAverageCv.TabStop = true;
            this.rdoAverageCv.Text = "상하단 평균";
            this.rdoAverageCv.UseVisualStyleBackColor = true;
            // 
            // chkInitWL
            // 
            this.chkInitWL.AutoSize = true;
            this.chkInitWL.Location = new System.Drawing.Point(14, 553);
            this.chkInitWL.Name = "chkInitWL";
            this.chkInitWL.Size = new System.Drawing.Size(72, 16);
            this.chkInitWL.TabIndex = 6;
            this.chkInitWL.Text = "초기수위";
            this.chkInitWL.UseVisualStyleBackColor = true;
            this.chkInitWL.CheckedChanged += new System.EventHandler(this.OnInitWLChecked);
            // 
            // chkVDrain
            // 
            this.chkVDrain.AutoSize = true;
            this.chkVDrain.Checked = true;
            this.chkVDrain.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkVDrain.Location = new System.Drawing.Point(14, 530);
            this.chkVDrain.Name = "chkVDrain";
            this.chkVDrain.Size = new System.Drawing.Size(130, 16);
            this.chkVDrain.TabIndex = 5;
            this.chkVDrain.Text = "수직/수평 동시고려";
            this.chkVDrain.UseVisualStyleBackColor = true;
            // 
            // grpCompac
            // 
            this.grpCompac.Controls.Add(this.cmbStlp);
            this.grpCompac.Controls.Add(this.lblStlp);
            this.grpCompac.Location = new System.Drawing.Point(13, 476);
            this.grpCompac.Name = "grpCompac";
            this.grpCompac.Size = new System.Drawing.Size(355, 45);
            this.grpCompac.TabIndex = 9;
            this.grpCompac.TabStop = false;
            this.grpCompac.Text = "시공단계 압밀도 기준 방치기간 자동산정";
            // 
            // cmbStlp
            // 
            this.cmbStlp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStlp.FormattingEnabled = true;
            this.cmbStlp.IsMeasuring = true;
            this.cmbStlp.Location = new System.Drawing.Point(166, 19);
            this.cmbStlp.Name = "cmbStlp";
            this.cmbStlp.Size = new System.Drawing.Size(121, 20);
            this.cmbStlp.TabIndex = 1;
            // 
            // lblStlp
            // 
            this.lblStlp.AutoSize = true;
            this.lblStlp.Location = new System.Drawing.Point(15, 22);
            this.lblStlp.Name = "lblStlp";
            this.lblStlp.Size = new System.Drawing.Size(57, 12);
            this.lblStlp.TabIndex = 0;
            this.lblStlp.Text = "기준 위치";
            // 
            // untInitWL
            // 
            this.untInitWL.AutoSize = true;
            this.untInitWL.Location = new System.Drawing.Point(209, 556);
            this.untInitWL.Name = "untInitWL";
            this.untInitWL.Size = new System.Drawing.Size(27, 12);
            this.untInitWL.TabIndex = 8;
            this.untInitWL.Text = "mm";
            this.untInitWL.UnitType = 0;
            // 
            // txtInitWL
            // 
            this.txtInitWL.Location = new System.Drawing.Point(141, 551);
            this.txtInitWL.Name = "txtInitWL";
            this.txtInitWL.Size = new System.Drawing.Size(65, 21);
            this.txtInitWL.TabIndex = 7;
            this.txtInitWL.Text = "0";
            this.txtInitWL.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtInitWL.TransValue = false;
            this.txtInitWL.UnitType = 0;
            this.txtInitWL.UnitValue = 0D;
            this.txtInitWL.valueTypeDouble = true;
            // 
            // AnalCtrlCn1dPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grpCompac);
            this.Controls.Add(this.chkVDrain);
            this.Controls.Add(this.grpCsol);
            this.Controls.Add(this.untInitWL);
            this.Controls.Add(this.grpDZ);
            this.Controls.Add(this.grpLoad);
            this.Controls.Add(this.txtInitWL);
            this.Controls.Add(this.grpSettlement);
            this.Controls.Add(this.grpTime);
            this.Controls.Add(this.chkInitWL);
            this.Name = "AnalCtrlCn1dPage";
            this.Size = new System.Drawing.Size(380, 591);
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.grpTime.ResumeLayout(false);
            this.grpTime.PerformLayout();
            this.grpSettlement.ResumeLayout(false);
            this.grpSettlement.PerformLayout();
            this.grpLoad.ResumeLayout(false);
            this.grpLoad.PerformLayout();
            this.grpDZ.ResumeLayout(false);
            this.grpDZ.PerformLayout();
            this.grpCsol.ResumeLayout(false);
            this.grpCsol.PerformLayout();
            this.grpSoft.ResumeLayout(false);
            this.grpSoft.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grpCompac.ResumeLayout(false);
            this.grpCompac.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox grpTime;
        private System.Windows.Forms.Label lblMaxDay;
        private GTS2D_adp.UnitLable untMaxDay;
        private GTS2D_adp.UnitText txtMaxDay;
        private System.Windows.Forms.GroupBox grpSettlement;
        private System.Windows.Forms.RadioButton rdoTotal;
        private System.Windows.Forms.RadioButton rdoIndivisual;
        private System.Windows.Forms.GroupBox grpLoad;
        private System.Windows.Forms.RadioButton rdoSimpson;
        private System.Windows.Forms.RadioButton rdoMiddle;
        private System.Windows.Forms.GroupBox grpDZ;
        private System.Windows.Forms.RadioButton rdoInvariable;
        private System.Windows.Forms.RadioButton rdoVariable;
        private System.Windows.Forms.GroupBox grpCsol;
        private System.Windows.Forms.CheckBox chk2ndConsol;
        private System.Windows.Forms.CheckBox chkSettleReduc;
        private System.Windows.Forms.CheckBox chkNoneConsol;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdoBottomCv;
        private System.Windows.Forms.RadioButton rdoTopCv;
        private System.Windows.Forms.RadioButton rdoAverageCv;
        private GTS2D_adp.WlfcComboBox cmbInitWL;
        private GTS2D_adp.UnitLable untInitWL;
        private GTS2D_adp.UnitText txtInitWL;
        private System.Windows.Forms.CheckBox chkInitWL;
        private System.Windows.Forms.GroupBox grpSoft;
        private System.Windows.Forms.Label lblSandN;
        private System.Windows.Forms.Label lblClayN;
        private GTS2D_adp.UnitLable undSandN;
        private GTS2D_adp.UnitLable untClayN;
        private GTS2D_adp.UnitText edtSandN;
        private GTS2D_adp.UnitText edtClayN;
        private System.Windows.Forms.CheckBox chkVDrain;
        private System.Windows.Forms.GroupBox grpCompac;
        private MLib.MComboBoxStrNData cmbStlp;
        private System.Windows.Forms.Label lblStlp;
        private System.Windows.Forms.CheckBox chkExcaLoad;
    }
}
