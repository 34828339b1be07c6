namespace CymeVio
{
    partial class PartialFactorPage
    {
        /// <summary> 
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.tabCtrlFactor = new System.Windows.Forms.TabControl();
            this.tabFactor = new System.Windows.Forms.TabPage();
            this.tabProperty = new System.Windows.Forms.TabPage();
            this.tabLoad = new System.Windows.Forms.TabPage();
            this.tabCtrlFactor.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabCtrlFactor
            // 
            this.tabCtrlFactor.Controls.Add(this.tabFactor);
            this.tabCtrlFactor.Controls.Add(this.tabProperty);
            this.tabCtrlFactor.Controls.Add(this.tabLoad);
            this.tabCtrlFactor.Location = new System.Drawing.Point(3, 3);
            this.tabCtrlFactor.Name = "tabCtrlFactor";
            this.tabCtrlFactor.SelectedIndex = 0;
            this.tabCtrlFactor.Size = new System.Drawing.Size(463, 409);
            this.tabCtrlFactor.TabIndex = 0;
            this.tabCtrlFactor.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabCtrlFactor_Selected);
            // 
            // tabFactor
            // 
            this.tabFactor.Location = new System.Drawing.Point(4, 22);
            this.tabFactor.Name = "tabFactor";
            this.tabFactor.Padding = new System.Windows.Forms.Padding(3);
            this.tabFactor.Size = new System.Drawing.Size(455, 383);
            this.tabFactor.TabIndex = 0;
            this.tabFactor.Text = "Define Partial Factor";
            this.tabFactor.UseVisualStyleBackColor = true;
            // 
            // tabProperty
            // 
            this.tabProperty.Location = new System.Drawing.Point(4, 22);
            this.tabProperty.Name = "tabProperty";
            this.tabProperty.Padding = new System.Windows.Forms.Padding(3);
            this.tabProperty.Size = new System.Drawing.Size(455, 383);
            this.tabProperty.TabIndex = 1;
            this.tabProperty.Text = "Property";
            this.tabProperty.UseVisualStyleBackColor = true;
            // 
            // tabLoad
            // 
            this.tabLoad.Location = new System.Drawing.Point(4, 22);
            this.tabLoad.Name = "tabLoad";
            this.tabLoad.Padding = new System.Windows.Forms.Padding(3);
            this.tabLoad.Size = new System.Drawing.Size(455, 383);
            this.tabLoad.TabIndex = 2;
            this.tabLoad.Text = "Load";
            this.tabLoad.UseVisualStyleBackColor = true;
            // 
            // PartialFactorPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tabCtrlFactor);
            this.Name = "PartialFactorPage";
            this.Size = new System.Drawing.Size(466, 412);
            this.tabCtrlFactor.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabCtrlFactor;
        private System.Windows.Forms.TabPage tabFactor;
        private System.Windows.Forms.TabPage tabProperty;
        private System.Windows.Forms.TabPage tabLoad;


    }
}
