namespace CymeVio
{
    partial class StrainCompEqPWRIPage
    {
        /// <summary> 
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpStrata = new System.Windows.Forms.GroupBox();
            this.rdoGravelly = new System.Windows.Forms.RadioButton();
            this.rdoDiluvial = new System.Windows.Forms.RadioButton();
            this.rdoAlluvial = new System.Windows.Forms.RadioButton();
            this.lblMeanEffStress = new System.Windows.Forms.Label();
            this.edtMeanEffStress = new GTS2D_adp.UnitText(this.components);
            this.untMeanEffStress = new GTS2D_adp.UnitLable(this.components);
            this.edtMaxDamping = new GTS2D_adp.UnitText(this.components);
            this.lblMaxDamping = new System.Windows.Forms.Label();
            this.grpStrata.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpStrata
            // 
            this.grpStrata.Controls.Add(this.rdoGravelly);
            this.grpStrata.Controls.Add(this.rdoDiluvial);
            this.grpStrata.Controls.Add(this.rdoAlluvial);
            this.grpStrata.Location = new System.Drawing.Point(3, 4);
            this.grpStrata.Name = "grpStrata";
            this.grpStrata.Size = new System.Drawing.Size(336, 100);
            this.grpStrata.TabIndex = 0;
            this.grpStrata.TabStop = false;
            this.grpStrata.Text = "지층";
            // 
            // rdoGravelly
            // 
            this.rdoGravelly.AutoSize = true;
            this.rdoGravelly.Location = new System.Drawing.Point(11, 67);
            this.rdoGravelly.Name = "rdoGravelly";
            this.rdoGravelly.Size = new System.Drawing.Size(203, 16);
            this.rdoGravelly.TabIndex = 2;
            this.rdoGravelly.Text = "충적 사질토, 홍적 사질토, 사력토";
            this.rdoGravelly.UseVisualStyleBackColor = true;
            this.rdoGravelly.Click += new System.EventHandler(this.OnClickedRdoType);
            // 
            // rdoDiluvial
            // 
            this.rdoDiluvial.AutoSize = true;
            this.rdoDiluvial.Location = new System.Drawing.Point(11, 44);
            this.rdoDiluvial.Name = "rdoDiluvial";
            this.rdoDiluvial.Size = new System.Drawing.Size(87, 16);
            this.rdoDiluvial.TabIndex = 1;
            this.rdoDiluvial.Text = "홍적 점성토";
            this.rdoDiluvial.UseVisualStyleBackColor = true;
            this.rdoDiluvial.Click += new System.EventHandler(this.OnClickedRdoType);
            // 
            // rdoAlluvial
            // 
            this.rdoAlluvial.AutoSize = true;
            this.rdoAlluvial.Checked = true;
            this.rdoAlluvial.Location = new System.Drawing.Point(11, 21);
            this.rdoAlluvial.Name = "rdoAlluvial";
            this.rdoAlluvial.Size = new System.Drawing.Size(87, 16);
            this.rdoAlluvial.TabIndex = 0;
            this.rdoAlluvial.TabStop = true;
            this.rdoAlluvial.Text = "충적 점성토";
            this.rdoAlluvial.UseVisualStyleBackColor = true;
            this.rdoAlluvial.Click += new System.EventHandler(this.OnClickedRdoType);
            // 
            // lblMeanEffStress
            // 
            this.lblMeanEffStress.AutoSize = true;
            this.lblMeanEffStress.Location = new System.Drawing.Point(4, 115);
            this.lblMeanEffStress.Name = "lblMeanEffStress";
            this.lblMeanEffStress.Size = new System.Drawing.Size(130, 12);
            this.lblMeanEffStress.TabIndex = 1;
            this.lblMeanEffStress.Text = "평균 유효주응력 (σ\'m)";
            // 
            // edtMeanEffStress
            // 
            this.edtMeanEffStress.Location = new System.Drawing.Point(187, 110);
            this.edtMeanEffStress.Name = "edtMeanEffStress";
            this.edtMeanEffStress.Size = new System.Drawing.Size(81, 21);
            this.edtMeanEffStress.TabIndex = 2;
            this.edtMeanEffStress.Text = "0";
            this.edtMeanEffStress.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtMeanEffStress.TransValue = false;
            this.edtMeanEffStress.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtMeanEffStress.UnitValue = 0;
            this.edtMeanEffStress.valueTypeDouble = true;
            // 
            // untMeanEffStress
            // 
            this.untMeanEffStress.AutoSize = true;
            this.untMeanEffStress.Location = new System.Drawing.Point(273, 115);
            this.untMeanEffStress.Name = "untMeanEffStress";
            this.untMeanEffStress.Size = new System.Drawing.Size(57, 12);
            this.untMeanEffStress.TabIndex = 3;
            this.untMeanEffStress.Text = "kgf/cm^2";
            this.untMeanEffStress.UnitType = gdbAdapter.D_UNITSYS._NONE;
            // 
            // edtMaxDamping
            // 
            this.edtMaxDamping.Location = new System.Drawing.Point(187, 137);
            this.edtMaxDamping.Name = "edtMaxDamping";
            this.edtMaxDamping.Size = new System.Drawing.Size(81, 21);
            this.edtMaxDamping.TabIndex = 5;
            this.edtMaxDamping.Text = "0";
            this.edtMaxDamping.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtMaxDamping.TransValue = false;
            this.edtMaxDamping.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtMaxDamping.UnitValue = 0;
            this.edtMaxDamping.valueTypeDouble = true;
            // 
            // lblMaxDamping
            // 
            this.lblMaxDamping.AutoSize = true;
            this.lblMaxDamping.Location = new System.Drawing.Point(4, 140);
            this.lblMaxDamping.Name = "lblMaxDamping";
            this.lblMaxDamping.Size = new System.Drawing.Size(115, 12);
            this.lblMaxDamping.TabIndex = 4;
            this.lblMaxDamping.Text = "최대 감쇠비 (hmax)";
            // 
            // StrainCompEqPWRIPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblMaxDamping);
            this.Controls.Add(this.edtMaxDamping);
            this.Controls.Add(this.untMeanEffStress);
            this.Controls.Add(this.edtMeanEffStress);
            this.Controls.Add(this.lblMeanEffStress);
            this.Controls.Add(this.grpStrata);
            this.Name = "StrainCompEqPWRIPage";
            this.Size = new System.Drawing.Size(342, 172);
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.grpStrata.ResumeLayout(false);
            this.grpStrata.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grpStrata;
        private System.Windows.Forms.RadioButton rdoGravelly;
        private System.Windows.Forms.RadioButton rdoDiluvial;
        private System.Windows.Forms.RadioButton rdoAlluvial;
        private System.Windows.Forms.Label lblMeanEffStress;
        private GTS2D_adp.UnitText edtMeanEffStress;
        private GTS2D_adp.UnitLable untMeanEffStress;
        private GTS2D_adp.UnitText edtMaxDamping;
        private System.Windows.Forms.Label lblMaxDamping;
    }
}
