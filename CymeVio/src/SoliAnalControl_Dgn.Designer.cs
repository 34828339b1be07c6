namespace CymeVio
{
    partial class SoliAnalControl_Dgn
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

        #region Windows Form 디자이너 생성 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblDepth = new System.Windows.Forms.Label();
            this.grpFS = new System.Windows.Forms.GroupBox();
            this.txtBear = new GTS2D_adp.UnitText(this.components);
            this.txtActivity = new GTS2D_adp.UnitText(this.components);
            this.lblBear = new System.Windows.Forms.Label();
            this.lblActivity = new System.Windows.Forms.Label();
            this.txtDepth = new GTS2D_adp.UnitText(this.components);
            this.untDepth = new GTS2D_adp.UnitLable(this.components);
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.chkBearCapaFix = new System.Windows.Forms.CheckBox();
            this.grpFS.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDepth
            // 
            this.lblDepth.AutoSize = true;
            this.lblDepth.Location = new System.Drawing.Point(12, 21);
            this.lblDepth.Name = "lblDepth";
            this.lblDepth.Size = new System.Drawing.Size(85, 12);
            this.lblDepth.TabIndex = 0;
            this.lblDepth.Text = "단위 계산 깊이";
            // 
            // grpFS
            // 
            this.grpFS.Controls.Add(this.txtBear);
            this.grpFS.Controls.Add(this.txtActivity);
            this.grpFS.Controls.Add(this.lblBear);
            this.grpFS.Controls.Add(this.lblActivity);
            this.grpFS.Location = new System.Drawing.Point(12, 45);
            this.grpFS.Name = "grpFS";
            this.grpFS.Size = new System.Drawing.Size(243, 76);
            this.grpFS.TabIndex = 3;
            this.grpFS.TabStop = false;
            this.grpFS.Text = "설계 안전율";
            // 
            // txtBear
            // 
            this.txtBear.Location = new System.Drawing.Point(140, 47);
            this.txtBear.Name = "txtBear";
            this.txtBear.Size = new System.Drawing.Size(95, 21);
            this.txtBear.TabIndex = 4;
            this.txtBear.Text = "0";
            this.txtBear.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBear.TransValue = true;
            this.txtBear.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.txtBear.UnitValue = 0;
            this.txtBear.valueTypeDouble = true;
            // 
            // txtActivity
            // 
            this.txtActivity.Location = new System.Drawing.Point(140, 20);
            this.txtActivity.Name = "txtActivity";
            this.txtActivity.Size = new System.Drawing.Size(95, 21);
            this.txtActivity.TabIndex = 4;
            this.txtActivity.Text = "0";
            this.txtActivity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtActivity.TransValue = true;
            this.txtActivity.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.txtActivity.UnitValue = 0;
            this.txtActivity.valueTypeDouble = true;
            // 
            // lblBear
            // 
            this.lblBear.AutoSize = true;
            this.lblBear.Location = new System.Drawing.Point(9, 51);
            this.lblBear.Name = "lblBear";
            this.lblBear.Size = new System.Drawing.Size(69, 12);
            this.lblBear.TabIndex = 2;
            this.lblBear.Text = "지지력 검토";
            // 
            // lblActivity
            // 
            this.lblActivity.AutoSize = true;
            this.lblActivity.Location = new System.Drawing.Point(9, 24);
            this.lblActivity.Name = "lblActivity";
            this.lblActivity.Size = new System.Drawing.Size(57, 12);
            this.lblActivity.TabIndex = 0;
            this.lblActivity.Text = "활동 검토";
            // 
            // txtDepth
            // 
            this.txtDepth.Location = new System.Drawing.Point(152, 16);
            this.txtDepth.Name = "txtDepth";
            this.txtDepth.Size = new System.Drawing.Size(62, 21);
            this.txtDepth.TabIndex = 1;
            this.txtDepth.Text = "0";
            this.txtDepth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDepth.TransValue = true;
            this.txtDepth.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.txtDepth.UnitValue = 0;
            this.txtDepth.valueTypeDouble = true;
            // 
            // untDepth
            // 
            this.untDepth.AutoSize = true;
            this.untDepth.Location = new System.Drawing.Point(220, 21);
            this.untDepth.Name = "untDepth";
            this.untDepth.Size = new System.Drawing.Size(27, 12);
            this.untDepth.TabIndex = 2;
            this.untDepth.Text = "mm";
            this.untDepth.UnitType = gdbAdapter.D_UNITSYS._NONE;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(181, 162);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(101, 162);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // chkBearCapaFix
            // 
            this.chkBearCapaFix.AutoSize = true;
            this.chkBearCapaFix.Location = new System.Drawing.Point(12, 130);
            this.chkBearCapaFix.Name = "chkBearCapaFix";
            this.chkBearCapaFix.Size = new System.Drawing.Size(244, 16);
            this.chkBearCapaFix.TabIndex = 6;
            this.chkBearCapaFix.Text = "지지력계수의 치수 효과를 보정하지 않음";
            this.chkBearCapaFix.UseVisualStyleBackColor = true;
            // 
            // SoliAnalControl_Dgn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(267, 199);
            this.Controls.Add(this.chkBearCapaFix);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.untDepth);
            this.Controls.Add(this.txtDepth);
            this.Controls.Add(this.grpFS);
            this.Controls.Add(this.lblDepth);
            this.Name = "SoliAnalControl_Dgn";
            this.Text = "설계제어데이터";
            this.Load += new System.EventHandler(this.SoliAnalControl_Dgn_Load);
            this.grpFS.ResumeLayout(false);
            this.grpFS.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblDepth;
        private System.Windows.Forms.GroupBox grpFS;
        private GTS2D_adp.UnitText txtDepth;
        private GTS2D_adp.UnitLable untDepth;
        private System.Windows.Forms.Label lblActivity;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label lblBear;
        private GTS2D_adp.UnitText txtBear;
        private GTS2D_adp.UnitText txtActivity;
        private System.Windows.Forms.CheckBox chkBearCapaFix;
    }
}
