namespace CymeVio
{
    partial class AnalCtrlConsPage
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

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkK0 = new System.Windows.Forms.CheckBox();
            this.chkInitStag = new System.Windows.Forms.CheckBox();
            this.grpConvergence = new System.Windows.Forms.GroupBox();
            this.chkForceNorm = new System.Windows.Forms.CheckBox();
            this.chkDisplNorm = new System.Windows.Forms.CheckBox();
            this.chkEnergyNorm = new System.Windows.Forms.CheckBox();
            this.grpNonlOption = new System.Windows.Forms.GroupBox();
            this.chkInclude = new System.Windows.Forms.CheckBox();
            this.grpAutomatic = new System.Windows.Forms.GroupBox();
            this.chkAutoLoadStep = new System.Windows.Forms.CheckBox();
            this.lblMinLoadF = new System.Windows.Forms.Label();
            this.lblInitLoadF = new System.Windows.Forms.Label();
            this.grpManual = new System.Windows.Forms.GroupBox();
            this.rdoNewton = new System.Windows.Forms.RadioButton();
            this.rdoConstant = new System.Windows.Forms.RadioButton();
            this.grpSaveStep = new System.Windows.Forms.GroupBox();
            this.rdoAllStep = new System.Windows.Forms.RadioButton();
            this.rdoLastStep = new System.Windows.Forms.RadioButton();
            this.grpLoadStep = new System.Windows.Forms.GroupBox();
            this.lblMaxStep = new System.Windows.Forms.Label();
            this.lblLoadStepNum = new System.Windows.Forms.Label();
            this.chkInitStep = new System.Windows.Forms.CheckBox();
            this.grpConvergence.SuspendLayout();
            this.grpNonlOption.SuspendLayout();
            this.grpAutomatic.SuspendLayout();
            this.grpManual.SuspendLayout();
            this.grpSaveStep.SuspendLayout();
            this.grpLoadStep.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkK0
            // 
            this.chkK0.AutoSize = true;
            this.chkK0.Location = new System.Drawing.Point(13, 34);
            this.chkK0.Name = "chkK0";
            this.chkK0.Size = new System.Drawing.Size(66, 16);
            this.chkK0.TabIndex = 2;
            this.chkK0.Text = "K0 조건";
            this.chkK0.UseVisualStyleBackColor = true;
            // 
            // chkInitStag
            // 
            this.chkInitStag.AutoSize = true;
            this.chkInitStag.Location = new System.Drawing.Point(13, 12);
            this.chkInitStag.Name = "chkInitStag";
            this.chkInitStag.Size = new System.Drawing.Size(152, 16);
            this.chkInitStag.TabIndex = 0;
            this.chkInitStag.Text = "초기 응력해석 시공단계";
            this.chkInitStag.UseVisualStyleBackColor = true;
            this.chkInitStag.CheckedChanged += new System.EventHandler(this.chkInitStagChecked);
            // 
            // grpConvergence
            // 
            this.grpConvergence.Controls.Add(this.chkForceNorm);
            this.grpConvergence.Controls.Add(this.chkDisplNorm);
            this.grpConvergence.Controls.Add(this.chkEnergyNorm);
            this.grpConvergence.Location = new System.Drawing.Point(13, 138);
            this.grpConvergence.Name = "grpConvergence";
            this.grpConvergence.Size = new System.Drawing.Size(355, 104);
            this.grpConvergence.TabIndex = 4;
            this.grpConvergence.TabStop = false;
            this.grpConvergence.Text = "수렴기준";
            // 
            // chkForceNorm
            // 
            this.chkForceNorm.AutoSize = true;
            this.chkForceNorm.Location = new System.Drawing.Point(12, 75);
            this.chkForceNorm.Name = "chkForceNorm";
            this.chkForceNorm.Size = new System.Drawing.Size(172, 16);
            this.chkForceNorm.TabIndex = 4;
            this.chkForceNorm.Text = "Unequilibrium Force Norm";
            this.chkForceNorm.UseVisualStyleBackColor = true;
            this.chkForceNorm.CheckedChanged += new System.EventHandler(this.OnForceNormChecked);
            // 
            // chkDisplNorm
            // 
            this.chkDisplNorm.AutoSize = true;
            this.chkDisplNorm.Checked = true;
            this.chkDisplNorm.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDisplNorm.Location = new System.Drawing.Point(12, 48);
            this.chkDisplNorm.Name = "chkDisplNorm";
            this.chkDisplNorm.Size = new System.Drawing.Size(136, 16);
            this.chkDisplNorm.TabIndex = 2;
            this.chkDisplNorm.Text = "Displacement Norm";
            this.chkDisplNorm.UseVisualStyleBackColor = true;
            this.chkDisplNorm.CheckedChanged += new System.EventHandler(this.OnDisplNormChecked);
            // 
            // chkEnergyNorm
            // 
            this.chkEnergyNorm.AutoSize = true;
            this.chkEnergyNorm.Location = new System.Drawing.Point(12, 21);
            this.chkEnergyNorm.Name = "chkEnergyNorm";
            this.chkEnergyNorm.Size = new System.Drawing.Size(99, 16);
            this.chkEnergyNorm.TabIndex = 0;
            this.chkEnergyNorm.Text = "Energy Norm";
            this.chkEnergyNorm.UseVisualStyleBackColor = true;
            this.chkEnergyNorm.CheckedChanged += new System.EventHandler(this.OnEnrgyNormChecked);
            // 
            // grpNonlOption
            // 
            this.grpNonlOption.Controls.Add(this.chkInclude);
            this.grpNonlOption.Controls.Add(this.grpAutomatic);
            this.grpNonlOption.Controls.Add(this.grpManual);
            this.grpNonlOption.Location = new System.Drawing.Point(13, 248);
            this.grpNonlOption.Name = "grpNonlOption";
            this.grpNonlOption.Size = new System.Drawing.Size(355, 188);
            this.grpNonlOption.TabIndex = 5;
            this.grpNonlOption.TabStop = false;
            this.grpNonlOption.Text = "비선형 옵션";
            // 
            // chkInclude
            // 
            this.chkInclude.AutoSize = true;
            this.chkInclude.Location = new System.Drawing.Point(6, 167);
            this.chkInclude.Name = "chkInclude";
            this.chkInclude.Size = new System.Drawing.Size(100, 16);
            this.chkInclude.TabIndex = 3;
            this.chkInclude.Text = "가속기법 사용";
            this.chkInclude.UseVisualStyleBackColor = true;
            // 
            // grpAutomatic
            // 
            this.grpAutomatic.Controls.Add(this.chkAutoLoadStep);
            this.grpAutomatic.Controls.Add(this.lblMinLoadF);
            this.grpAutomatic.Controls.Add(this.lblInitLoadF);
            this.grpAutomatic.Location = new System.Drawing.Point(6, 85);
            this.grpAutomatic.Name = "grpAutomatic";
            this.grpAutomatic.Size = new System.Drawing.Size(342, 76);
            this.grpAutomatic.TabIndex = 1;
            this.grpAutomatic.TabStop = false;
            // 
            // chkAutoLoadStep
            // 
            this.chkAutoLoadStep.AutoSize = true;
            this.chkAutoLoadStep.Location = new System.Drawing.Point(9, 0);
            this.chkAutoLoadStep.Name = "chkAutoLoadStep";
            this.chkAutoLoadStep.Size = new System.Drawing.Size(100, 16);
            this.chkAutoLoadStep.TabIndex = 0;
            this.chkAutoLoadStep.Text = "스텝 자동정의";
            this.chkAutoLoadStep.UseVisualStyleBackColor = true;
            this.chkAutoLoadStep.Click += new System.EventHandler(this.OnClickedChkAutoLoadStep);
            // 
            // lblMinLoadF
            // 
            this.lblMinLoadF.AutoSize = true;
            this.lblMinLoadF.Location = new System.Drawing.Point(9, 50);
            this.lblMinLoadF.Name = "lblMinLoadF";
            this.lblMinLoadF.Size = new System.Drawing.Size(81, 12);
            this.lblMinLoadF.TabIndex = 3;
            this.lblMinLoadF.Text = "최소 하중계수";
            this.lblMinLoadF.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblInitLoadF
            // 
            this.lblInitLoadF.AutoSize = true;
            this.lblInitLoadF.Location = new System.Drawing.Point(9, 25);
            this.lblInitLoadF.Name = "lblInitLoadF";
            this.lblInitLoadF.Size = new System.Drawing.Size(81, 12);
            this.lblInitLoadF.TabIndex = 1;
            this.lblInitLoadF.Text = "초기 하중계수";
            this.lblInitLoadF.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpManual
            // 
            this.grpManual.Controls.Add(this.rdoNewton);
            this.grpManual.Controls.Add(this.rdoConstant);
            this.grpManual.Location = new System.Drawing.Point(6, 13);
            this.grpManual.Name = "grpManual";
            this.grpManual.Size = new System.Drawing.Size(343, 66);
            this.grpManual.TabIndex = 0;
            this.grpManual.TabStop = false;
            // 
            // rdoNewton
            // 
            this.rdoNewton.AutoSize = true;
            this.rdoNewton.Checked = true;
            this.rdoNewton.Location = new System.Drawing.Point(9, 41);
            this.rdoNewton.Name = "rdoNewton";
            this.rdoNewton.Size = new System.Drawing.Size(83, 16);
            this.rdoNewton.TabIndex = 1;
            this.rdoNewton.TabStop = true;
            this.rdoNewton.Text = "뉴튼랩슨법";
            this.rdoNewton.UseVisualStyleBackColor = true;
            // 
            // rdoConstant
            // 
            this.rdoConstant.AutoSize = true;
            this.rdoConstant.Location = new System.Drawing.Point(9, 17);
            this.rdoConstant.Name = "rdoConstant";
            this.rdoConstant.Size = new System.Drawing.Size(87, 16);
            this.rdoConstant.TabIndex = 0;
            this.rdoConstant.Text = "일정 강성법";
            this.rdoConstant.UseVisualStyleBackColor = true;
            // 
            // grpSaveStep
            // 
            this.grpSaveStep.Controls.Add(this.rdoAllStep);
            this.grpSaveStep.Controls.Add(this.rdoLastStep);
            this.grpSaveStep.Location = new System.Drawing.Point(13, 442);
            this.grpSaveStep.Name = "grpSaveStep";
            this.grpSaveStep.Size = new System.Drawing.Size(355, 45);
            this.grpSaveStep.TabIndex = 6;
            this.grpSaveStep.TabStop = false;
            this.grpSaveStep.Text = "스텝결과 저장";
            // 
            // rdoAllStep
            // 
            this.rdoAllStep.AutoSize = true;
            this.rdoAllStep.Location = new System.Drawing.Point(171, 20);
            this.rdoAllStep.Name = "rdoAllStep";
            this.rdoAllStep.Size = new System.Drawing.Size(75, 16);
            this.rdoAllStep.TabIndex = 1;
            this.rdoAllStep.Text = "모든 스텝";
            this.rdoAllStep.UseVisualStyleBackColor = true;
            // 
            // rdoLastStep
            // 
            this.rdoLastStep.AutoSize = true;
            this.rdoLastStep.Checked = true;
            this.rdoLastStep.Location = new System.Drawing.Point(9, 20);
            this.rdoLastStep.Name = "rdoLastStep";
            this.rdoLastStep.Size = new System.Drawing.Size(87, 16);
            this.rdoLastStep.TabIndex = 0;
            this.rdoLastStep.TabStop = true;
            this.rdoLastStep.Text = "마지막 스텝";
            this.rdoLastStep.UseVisualStyleBackColor = true;
            // 
            // grpLoadStep
            // 
            this.grpLoadStep.Controls.Add(this.lblMaxStep);
            this.grpLoadStep.Controls.Add(this.lblLoadStepNum);
            this.grpLoadStep.Location = new System.Drawing.Point(13, 56);
            this.grpLoadStep.Name = "grpLoadStep";
            this.grpLoadStep.Size = new System.Drawing.Size(355, 76);
            this.grpLoadStep.TabIndex = 3;
            this.grpLoadStep.TabStop = false;
            this.grpLoadStep.Text = "하중스텝과 시도횟수";
            // 
            // lblMaxStep
            // 
            this.lblMaxStep.AutoSize = true;
            this.lblMaxStep.Location = new System.Drawing.Point(10, 51);
            this.lblMaxStep.Name = "lblMaxStep";
            this.lblMaxStep.Size = new System.Drawing.Size(143, 12);
            this.lblMaxStep.TabIndex = 2;
            this.lblMaxStep.Text = "최대 시도횟수 / 하중스텝";
            this.lblMaxStep.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLoadStepNum
            // 
            this.lblLoadStepNum.AutoSize = true;
            this.lblLoadStepNum.Location = new System.Drawing.Point(10, 25);
            this.lblLoadStepNum.Name = "lblLoadStepNum";
            this.lblLoadStepNum.Size = new System.Drawing.Size(81, 12);
            this.lblLoadStepNum.TabIndex = 0;
            this.lblLoadStepNum.Text = "하중스텝 개수";
            this.lblLoadStepNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkInitStep
            // 
            this.chkInitStep.AutoSize = true;
            this.chkInitStep.Location = new System.Drawing.Point(184, 34);
            this.chkInitStep.Name = "chkInitStep";
            this.chkInitStep.Size = new System.Drawing.Size(116, 16);
            this.chkInitStep.TabIndex = 7;
            this.chkInitStep.Text = "첫 스텝에만 적용";
            this.chkInitStep.UseVisualStyleBackColor = true;
            // 
            // AnalCtrlConsPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.chkInitStep);
            this.Controls.Add(this.grpLoadStep);
            this.Controls.Add(this.grpSaveStep);
            this.Controls.Add(this.grpNonlOption);
            this.Controls.Add(this.grpConvergence);
            this.Controls.Add(this.chkK0);
            this.Controls.Add(this.chkInitStag);
            this.Name = "AnalCtrlConsPage";
            this.Size = new System.Drawing.Size(380, 565);
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.grpConvergence.ResumeLayout(false);
            this.grpConvergence.PerformLayout();
            this.grpNonlOption.ResumeLayout(false);
            this.grpNonlOption.PerformLayout();
            this.grpAutomatic.ResumeLayout(false);
            this.grpAutomatic.PerformLayout();
            this.grpManual.ResumeLayout(false);
            this.grpManual.PerformLayout();
            this.grpSaveStep.ResumeLayout(false);
            this.grpSaveStep.PerformLayout();
            this.grpLoadStep.ResumeLayout(false);
            this.grpLoadStep.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chkK0;
        private System.Windows.Forms.CheckBox chkInitStag;
        private System.Windows.Forms.GroupBox grpConvergence;
        private GTS2D_adp.UnitText txtForceNorm;
        private GTS2D_adp.UnitText txtDisplNorm;
        private GTS2D_adp.UnitText txtEnergyNorm;
        private System.Windows.Forms.CheckBox chkForceNorm;
        private System.Windows.Forms.CheckBox chkDisplNorm;
        private System.Windows.Forms.CheckBox chkEnergyNorm;
        private System.Windows.Forms.GroupBox grpNonlOption;
        private System.Windows.Forms.CheckBox chkInclude;
        private System.Windows.Forms.GroupBox grpAutomatic;
        private GTS2D_adp.UnitText txtMinLoadF;
        private GTS2D_adp.UnitText txtInitLoadF;
        private System.Windows.Forms.Label lblMinLoadF;
        private System.Windows.Forms.Label lblInitLoadF;
        private System.Windows.Forms.GroupBox grpManual;
        private System.Windows.Forms.RadioButton rdoNewton;
        private System.Windows.Forms.RadioButton rdoConstant;
        private System.Windows.Forms.CheckBox chkAutoLoadStep;
        private GTS2D_adp.StageComboBox cmbInitStag;
        private System.Windows.Forms.GroupBox grpSaveStep;
        private System.Windows.Forms.RadioButton rdoAllStep;
        private System.Windows.Forms.RadioButton rdoLastStep;
        private System.Windows.Forms.GroupBox grpLoadStep;
        private GTS2D_adp.UnitText edtMaxStep;
        private GTS2D_adp.UnitText edtLoadStepNum;
        private System.Windows.Forms.Label lblMaxStep;
        private System.Windows.Forms.Label lblLoadStepNum;
        private System.Windows.Forms.CheckBox chkInitStep;
    }
}
