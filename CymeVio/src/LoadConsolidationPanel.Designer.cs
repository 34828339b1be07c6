namespace CymeVio
{
    partial class LoadConsolidationPanel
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
            this.grbInertia = new System.Windows.Forms.GroupBox();
            this.chkNoDepthAd = new System.Windows.Forms.CheckBox();
            this.txtAd = new GTS2D_adp.UnitText(this.components);
            this.laAd = new System.Windows.Forms.Label();
            this.grbKH = new System.Windows.Forms.GroupBox();
            this.rdoKH = new System.Windows.Forms.RadioButton();
            this.grbPrev = new System.Windows.Forms.GroupBox();
            this.cmbCb = new System.Windows.Forms.ComboBox();
            this.cmbKgo = new System.Windows.Forms.ComboBox();
            this.laKGO = new System.Windows.Forms.Label();
            this.laCz = new System.Windows.Forms.Label();
            this.txtCz = new GTS2D_adp.UnitText(this.components);
            this.laCb = new System.Windows.Forms.Label();
            this.txtKH = new GTS2D_adp.UnitText(this.components);
            this.rdoCustom = new System.Windows.Forms.RadioButton();
            this.grbParam = new System.Windows.Forms.GroupBox();
            this.grpEmbank = new System.Windows.Forms.GroupBox();
            this.chkEmbankW = new System.Windows.Forms.CheckBox();
            this.untSubW = new GTS2D_adp.UnitLable(this.components);
            this.txtSubW = new GTS2D_adp.UnitText(this.components);
            this.chkSubW = new System.Windows.Forms.CheckBox();
            this.chkSurfLayrWP = new System.Windows.Forms.CheckBox();
            this.chkFEm = new System.Windows.Forms.CheckBox();
            this.grbFEM = new System.Windows.Forms.GroupBox();
            this.cmbSoliModel = new System.Windows.Forms.ComboBox();
            this.laSoliModel = new System.Windows.Forms.Label();
            this.grbEarth = new System.Windows.Forms.GroupBox();
            this.chkPI = new System.Windows.Forms.CheckBox();
            this.chkAngleZero = new System.Windows.Forms.CheckBox();
            this.grpAuto = new System.Windows.Forms.GroupBox();
            this.laPI = new System.Windows.Forms.Label();
            this.txtPI = new GTS2D_adp.UnitText(this.components);
            this.untEmbankW = new GTS2D_adp.UnitLable(this.components);
            this.txtEmbankW = new GTS2D_adp.UnitText(this.components);
            this.grbInertia.SuspendLayout();
            this.grbKH.SuspendLayout();
            this.grbPrev.SuspendLayout();
            this.grbParam.SuspendLayout();
            this.grpEmbank.SuspendLayout();
            this.grbFEM.SuspendLayout();
            this.grbEarth.SuspendLayout();
            this.grpAuto.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbInertia
            // 
            this.grbInertia.Controls.Add(this.chkNoDepthAd);
            this.grbInertia.Controls.Add(this.txtAd);
            this.grbInertia.Controls.Add(this.laAd);
            this.grbInertia.Controls.Add(this.grbKH);
            this.grbInertia.Location = new System.Drawing.Point(0, 1);
            this.grbInertia.Name = "grbInertia";
            this.grbInertia.Size = new System.Drawing.Size(351, 232);
            this.grbInertia.TabIndex = 0;
            this.grbInertia.TabStop = false;
            this.grbInertia.Text = "관성력";
            // 
            // chkNoDepthAd
            // 
            this.chkNoDepthAd.AutoSize = true;
            this.chkNoDepthAd.Location = new System.Drawing.Point(9, 207);
            this.chkNoDepthAd.Name = "chkNoDepthAd";
            this.chkNoDepthAd.Size = new System.Drawing.Size(224, 16);
            this.chkNoDepthAd.TabIndex = 3;
            this.chkNoDepthAd.Text = "내적 안정성 검토시 심도별 저감 안함";
            this.chkNoDepthAd.UseVisualStyleBackColor = true;
            // 
            // txtAd
            // 
            this.txtAd.Location = new System.Drawing.Point(206, 178);
            this.txtAd.Name = "txtAd";
            this.txtAd.Size = new System.Drawing.Size(121, 21);
            this.txtAd.TabIndex = 2;
            this.txtAd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAd.TransValue = true;
            this.txtAd.UnitType = 0;
            this.txtAd.UnitValue = 0D;
            this.txtAd.valueTypeDouble = true;
            // 
            // laAd
            // 
            this.laAd.AutoSize = true;
            this.laAd.Location = new System.Drawing.Point(8, 182);
            this.laAd.Name = "laAd";
            this.laAd.Size = new System.Drawing.Size(71, 12);
            this.laAd.TabIndex = 1;
            this.laAd.Text = "저감계수 ad";
            // 
            // grbKH
            // 
            this.grbKH.Controls.Add(this.rdoKH);
            this.grbKH.Controls.Add(this.grbPrev);
            this.grbKH.Controls.Add(this.txtKH);
            this.grbKH.Controls.Add(this.rdoCustom);
            this.grbKH.Location = new System.Drawing.Point(6, 17);
            this.grbKH.Name = "grbKH";
            this.grbKH.Size = new System.Drawing.Size(339, 155);
            this.grbKH.TabIndex = 0;
            this.grbKH.TabStop = false;
            this.grbKH.Text = "설계수평진도KH";
            // 
            // rdoKH
            // 
            this.rdoKH.AutoSize = true;
            this.rdoKH.Checked = true;
            this.rdoKH.Location = new System.Drawing.Point(11, 18);
            this.rdoKH.Name = "rdoKH";
            this.rdoKH.Size = new System.Drawing.Size(119, 16);
            this.rdoKH.TabIndex = 0;
            this.rdoKH.TabStop = true;
            this.rdoKH.Text = "대책공제원설정용";
            this.rdoKH.UseVisualStyleBackColor = true;
            this.rdoKH.CheckedChanged += new System.EventHandler(this.rdoCheckedChanged);
            // 
            // grbPrev
            // 
            this.grbPrev.Controls.Add(this.cmbCb);
            this.grbPrev.Controls.Add(this.cmbKgo);
            this.grbPrev.Controls.Add(this.laKGO);
            this.grbPrev.Controls.Add(this.laCz);
            this.grbPrev.Controls.Add(this.txtCz);
            this.grbPrev.Controls.Add(this.laCb);
            this.grbPrev.Location = new System.Drawing.Point(6, 20);
            this.grbPrev.Name = "grbPrev";
            this.grbPrev.Size = new System.Drawing.Size(324, 102);
            this.grbPrev.TabIndex = 1;
            this.grbPrev.TabStop = false;
            // 
            // cmbCb
            // 
            this.cmbCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCb.FormattingEnabled = true;
            this.cmbCb.Location = new System.Drawing.Point(195, 74);
            this.cmbCb.Name = "cmbCb";
            this.cmbCb.Size = new System.Drawing.Size(121, 20);
            this.cmbCb.TabIndex = 5;
            // 
            // cmbKgo
            // 
            this.cmbKgo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKgo.FormattingEnabled = true;
            this.cmbKgo.Location = new System.Drawing.Point(195, 19);
            this.cmbKgo.Name = "cmbKgo";
            this.cmbKgo.Size = new System.Drawing.Size(121, 20);
            this.cmbKgo.TabIndex = 1;
            // 
            // laKGO
            // 
            this.laKGO.AutoSize = true;
            this.laKGO.Location = new System.Drawing.Point(6, 23);
            this.laKGO.Name = "laKGO";
            this.laKGO.Size = new System.Drawing.Size(157, 12);
            this.laKGO.TabIndex = 0;
            this.laKGO.Text = "지반총별별표준수평진도kgo";
            // 
            // laCz
            // 
            this.laCz.AutoSize = true;
            this.laCz.Location = new System.Drawing.Point(6, 50);
            this.laCz.Name = "laCz";
            this.laCz.Size = new System.Drawing.Size(93, 12);
            this.laCz.TabIndex = 2;
            this.laCz.Text = "지역별 보정계수";
            // 
            // txtCz
            // 
            this.txtCz.Location = new System.Drawing.Point(195, 46);
            this.txtCz.Name = "txtCz";
            this.txtCz.Size = new System.Drawing.Size(121, 21);
            this.txtCz.TabIndex = 3;
            this.txtCz.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCz.TransValue = true;
            this.txtCz.UnitType = 0;
            this.txtCz.UnitValue = 0D;
            this.txtCz.valueTypeDouble = true;
            // 
            // laCb
            // 
            this.laCb.AutoSize = true;
            this.laCb.Location = new System.Drawing.Point(6, 78);
            this.laCb.Name = "laCb";
            this.laCb.Size = new System.Drawing.Size(121, 12);
            this.laCb.TabIndex = 4;
            this.laCb.Text = "제방 규모별 보정계수";
            // 
            // txtKH
            // 
            this.txtKH.Location = new System.Drawing.Point(200, 126);
            this.txtKH.Name = "txtKH";
            this.txtKH.Size = new System.Drawing.Size(121, 21);
            this.txtKH.TabIndex = 3;
            this.txtKH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtKH.TransValue = true;
            this.txtKH.UnitType = 0;
            this.txtKH.UnitValue = 0D;
            this.txtKH.valueTypeDouble = true;
            // 
            // rdoCustom
            // 
            this.rdoCustom.AutoSize = true;
            this.rdoCustom.Location = new System.Drawing.Point(10, 128);
            this.rdoCustom.Name = "rdoCustom";
            this.rdoCustom.Size = new System.Drawing.Size(71, 16);
            this.rdoCustom.TabIndex = 2;
            this.rdoCustom.Text = "직접입력";
            this.rdoCustom.UseVisualStyleBackColor = true;
            this.rdoCustom.CheckedChanged += new System.EventHandler(this.rdoCheckedChanged);
            // 
            // grbParam
            // 
            this.grbParam.Controls.Add(this.grpEmbank);
            this.grbParam.Controls.Add(this.chkSurfLayrWP);
            this.grbParam.Controls.Add(this.chkFEm);
            this.grbParam.Controls.Add(this.grbFEM);
            this.grbParam.Controls.Add(this.grbEarth);
            this.grbParam.Location = new System.Drawing.Point(0, 239);
            this.grbParam.Name = "grbParam";
            this.grbParam.Size = new System.Drawing.Size(351, 272);
            this.grbParam.TabIndex = 1;
            this.grbParam.TabStop = false;
            this.grbParam.Text = "토압계수";
            // 
            // grpEmbank
            // 
            this.grpEmbank.Controls.Add(this.untEmbankW);
            this.grpEmbank.Controls.Add(this.txtEmbankW);
            this.grpEmbank.Controls.Add(this.chkEmbankW);
            this.grpEmbank.Controls.Add(this.untSubW);
            this.grpEmbank.Controls.Add(this.txtSubW);
            this.grpEmbank.Controls.Add(this.chkSubW);
            this.grpEmbank.Location = new System.Drawing.Point(8, 20);
            this.grpEmbank.Name = "grpEmbank";
            this.grpEmbank.Size = new System.Drawing.Size(337, 67);
            this.grpEmbank.TabIndex = 0;
            this.grpEmbank.TabStop = false;
            this.grpEmbank.Text = "성토하중";
            // 
            // chkEmbankW
            // 
            this.chkEmbankW.AutoSize = true;
            this.chkEmbankW.Location = new System.Drawing.Point(8, 20);
            this.chkEmbankW.Name = "chkEmbankW";
            this.chkEmbankW.Size = new System.Drawing.Size(138, 16);
            this.chkEmbankW.TabIndex = 0;
            this.chkEmbankW.Text = "성토하중 w 직접입력";
            this.chkEmbankW.UseVisualStyleBackColor = true;
            this.chkEmbankW.CheckedChanged += new System.EventHandler(this.chkEmbankW_CheckedChanged);
            // 
            // untSubW
            // 
            this.untSubW.AutoSize = true;
            this.untSubW.Location = new System.Drawing.Point(269, 45);
            this.untSubW.Name = "untSubW";
            this.untSubW.Size = new System.Drawing.Size(59, 12);
            this.untSubW.TabIndex = 3;
            this.untSubW.Text = "tonf/mm2";
            this.untSubW.UnitType = 0;
            // 
            // txtSubW
            // 
            this.txtSubW.Location = new System.Drawing.Point(198, 39);
            this.txtSubW.Name = "txtSubW";
            this.txtSubW.Size = new System.Drawing.Size(65, 21);
            this.txtSubW.TabIndex = 2;
            this.txtSubW.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSubW.TransValue = true;
            this.txtSubW.UnitType = 0;
            this.txtSubW.UnitValue = 0D;
            this.txtSubW.valueTypeDouble = true;
            // 
            // chkSubW
            // 
            this.chkSubW.AutoSize = true;
            this.chkSubW.Location = new System.Drawing.Point(8, 42);
            this.chkSubW.Name = "chkSubW";
            this.chkSubW.Size = new System.Drawing.Size(150, 16);
            this.chkSubW.TabIndex = 1;
            this.chkSubW.Text = "수동측 성토자중 w고려";
            this.chkSubW.UseVisualStyleBackColor = true;
            this.chkSubW.CheckedChanged += new System.EventHandler(this.chkSubW_CheckedChanged);
            // 
            // chkSurfLayrWP
            // 
            this.chkSurfLayrWP.AutoSize = true;
            this.chkSurfLayrWP.Location = new System.Drawing.Point(9, 95);
            this.chkSurfLayrWP.Name = "chkSurfLayrWP";
            this.chkSurfLayrWP.Size = new System.Drawing.Size(220, 16);
            this.chkSurfLayrWP.TabIndex = 1;
            this.chkSurfLayrWP.Text = "지지력 검토시 표층의 토수압을 고려";
            this.chkSurfLayrWP.UseVisualStyleBackColor = true;
            // 
            // chkFEm
            // 
            this.chkFEm.AutoSize = true;
            this.chkFEm.Location = new System.Drawing.Point(9, 118);
            this.chkFEm.Name = "chkFEm";
            this.chkFEm.Size = new System.Drawing.Size(182, 16);
            this.chkFEm.TabIndex = 2;
            this.chkFEm.Text = "FEM으로 토압 점증성분 계산";
            this.chkFEm.UseVisualStyleBackColor = true;
            this.chkFEm.CheckedChanged += new System.EventHandler(this.chkFEm_CheckedChanged);
            // 
            // grbFEM
            // 
            this.grbFEM.Controls.Add(this.cmbSoliModel);
            this.grbFEM.Controls.Add(this.laSoliModel);
            this.grbFEM.Location = new System.Drawing.Point(6, 117);
            this.grbFEM.Name = "grbFEM";
            this.grbFEM.Size = new System.Drawing.Size(339, 41);
            this.grbFEM.TabIndex = 3;
            this.grbFEM.TabStop = false;
            // 
            // cmbSoliModel
            // 
            this.cmbSoliModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSoliModel.FormattingEnabled = true;
            this.cmbSoliModel.Location = new System.Drawing.Point(200, 15);
            this.cmbSoliModel.Name = "cmbSoliModel";
            this.cmbSoliModel.Size = new System.Drawing.Size(121, 20);
            this.cmbSoliModel.TabIndex = 1;
            // 
            // laSoliModel
            // 
            this.laSoliModel.AutoSize = true;
            this.laSoliModel.Location = new System.Drawing.Point(5, 19);
            this.laSoliModel.Name = "laSoliModel";
            this.laSoliModel.Size = new System.Drawing.Size(85, 12);
            this.laSoliModel.TabIndex = 0;
            this.laSoliModel.Text = "지반 재료 모델";
            // 
            // grbEarth
            // 
            this.grbEarth.Controls.Add(this.chkPI);
            this.grbEarth.Controls.Add(this.chkAngleZero);
            this.grbEarth.Controls.Add(this.grpAuto);
            this.grbEarth.Location = new System.Drawing.Point(6, 164);
            this.grbEarth.Name = "grbEarth";
            this.grbEarth.Size = new System.Drawing.Size(339, 97);
            this.grbEarth.TabIndex = 4;
            this.grbEarth.TabStop = false;
            this.grbEarth.Text = "토압계수";
            // 
            // chkPI
            // 
            this.chkPI.AutoSize = true;
            this.chkPI.Location = new System.Drawing.Point(10, 42);
            this.chkPI.Name = "chkPI";
            this.chkPI.Size = new System.Drawing.Size(205, 16);
            this.chkPI.TabIndex = 1;
            this.chkPI.Text = "atan{(1-Ru)*tan(φ)} 로 자동계산";
            this.chkPI.UseVisualStyleBackColor = true;
            this.chkPI.CheckedChanged += new System.EventHandler(this.chkPI_CheckedChanged);
            // 
            // chkAngleZero
            // 
            this.chkAngleZero.AutoSize = true;
            this.chkAngleZero.Location = new System.Drawing.Point(10, 20);
            this.chkAngleZero.Name = "chkAngleZero";
            this.chkAngleZero.Size = new System.Drawing.Size(202, 16);
            this.chkAngleZero.TabIndex = 0;
            this.chkAngleZero.Text = "수동측 벽면 마찰각δ를 0°로 가정";
            this.chkAngleZero.UseVisualStyleBackColor = true;
            // 
            // grpAuto
            // 
            this.grpAuto.Controls.Add(this.laPI);
            this.grpAuto.Controls.Add(this.txtPI);
            this.grpAuto.Location = new System.Drawing.Point(6, 44);
            this.grpAuto.Name = "grpAuto";
            this.grpAuto.Size = new System.Drawing.Size(327, 45);
            this.grpAuto.TabIndex = 2;
            this.grpAuto.TabStop = false;
            // 
            // laPI
            // 
            this.laPI.AutoSize = true;
            this.laPI.Location = new System.Drawing.Point(6, 21);
            this.laPI.Name = "laPI";
            this.laPI.Size = new System.Drawing.Size(216, 12);
            this.laPI.TabIndex = 0;
            this.laPI.Text = "과잉간극수압 상승 고려 내부 마찰각 φ'";
            // 
            // txtPI
            // 
            this.txtPI.Location = new System.Drawing.Point(234, 16);
            this.txtPI.Name = "txtPI";
            this.txtPI.Size = new System.Drawing.Size(81, 21);
            this.txtPI.TabIndex = 1;
            this.txtPI.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPI.TransValue = true;
            this.txtPI.UnitType = 0;
            this.txtPI.UnitValue = 0D;
            this.txtPI.valueTypeDouble = true;
            // 
            // untEmbankW
            // 
            this.untEmbankW.AutoSize = true;
            this.untEmbankW.Location = new System.Drawing.Point(269, 20);
            this.untEmbankW.Name = "untEmbankW";
            this.untEmbankW.Size = new System.Drawing.Size(59, 12);
            this.untEmbankW.TabIndex = 5;
            this.untEmbankW.Text = "tonf/mm2";
            this.untEmbankW.UnitType = 0;
            // 
            // txtEmbankW
            // 
            this.txtEmbankW.Location = new System.Drawing.Point(198, 14);
            this.txtEmbankW.Name = "txtEmbankW";
            this.txtEmbankW.Size = new System.Drawing.Size(65, 21);
            this.txtEmbankW.TabIndex = 4;
            this.txtEmbankW.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtEmbankW.TransValue = true;
            this.txtEmbankW.UnitType = 0;
            this.txtEmbankW.UnitValue = 0D;
            this.txtEmbankW.valueTypeDouble = true;
            // 
            // LoadConsolidationPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grbParam);
            this.Controls.Add(this.grbInertia);
            this.Name = "LoadConsolidationPanel";
            this.Size = new System.Drawing.Size(351, 514);
            this.Load += new System.EventHandler(this.LoadConsolidationPanel_Load);
            this.grbInertia.ResumeLayout(false);
            this.grbInertia.PerformLayout();
            this.grbKH.ResumeLayout(false);
            this.grbKH.PerformLayout();
            this.grbPrev.ResumeLayout(false);
            this.grbPrev.PerformLayout();
            this.grbParam.ResumeLayout(false);
            this.grbParam.PerformLayout();
            this.grpEmbank.ResumeLayout(false);
            this.grpEmbank.PerformLayout();
            this.grbFEM.ResumeLayout(false);
            this.grbFEM.PerformLayout();
            this.grbEarth.ResumeLayout(false);
            this.grbEarth.PerformLayout();
            this.grpAuto.ResumeLayout(false);
            this.grpAuto.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox grbInertia;
        private GTS2D_adp.UnitText txtAd;
        private System.Windows.Forms.Label laAd;
        private System.Windows.Forms.GroupBox grbKH;
        private System.Windows.Forms.RadioButton rdoKH;
        private System.Windows.Forms.GroupBox grbPrev;
        private System.Windows.Forms.ComboBox cmbCb;
        private System.Windows.Forms.ComboBox cmbKgo;
        private System.Windows.Forms.Label laKGO;
        private System.Windows.Forms.Label laCz;
        private GTS2D_adp.UnitText txtCz;
        private System.Windows.Forms.Label laCb;
        private GTS2D_adp.UnitText txtKH;
        private System.Windows.Forms.RadioButton rdoCustom;
        private System.Windows.Forms.GroupBox grbParam;
        private System.Windows.Forms.CheckBox chkFEm;
        private System.Windows.Forms.GroupBox grbFEM;
        private System.Windows.Forms.ComboBox cmbSoliModel;
        private System.Windows.Forms.Label laSoliModel;
        private System.Windows.Forms.GroupBox grbEarth;
        private GTS2D_adp.UnitText txtPI;
        private System.Windows.Forms.Label laPI;
        private System.Windows.Forms.CheckBox chkPI;
        private GTS2D_adp.UnitLable untSubW;
        private GTS2D_adp.UnitText txtSubW;
        private System.Windows.Forms.CheckBox chkSubW;
        private System.Windows.Forms.CheckBox chkSurfLayrWP;
        private System.Windows.Forms.CheckBox chkNoDepthAd;
        private System.Windows.Forms.GroupBox grpAuto;
        private System.Windows.Forms.CheckBox chkAngleZero;
        private System.Windows.Forms.GroupBox grpEmbank;
        private System.Windows.Forms.CheckBox chkEmbankW;
        private GTS2D_adp.UnitLable untEmbankW;
        private GTS2D_adp.UnitText txtEmbankW;
    }
}
