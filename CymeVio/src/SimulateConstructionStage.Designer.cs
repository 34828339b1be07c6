namespace CymeVio {
    partial class SimulateConstructionStage {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.grpSimulate = new System.Windows.Forms.GroupBox();
            this.lblTime = new System.Windows.Forms.Label();
            this.lblMaxTime = new System.Windows.Forms.Label();
            this.lblMinTime = new System.Windows.Forms.Label();
            this.lblStandardTime = new System.Windows.Forms.Label();
            this.btnStop = new System.Windows.Forms.Button();
            this.lblAppendix = new System.Windows.Forms.Label();
            this.trbRunningTime = new System.Windows.Forms.TrackBar();
            this.lblRunningTime = new System.Windows.Forms.Label();
            this.btnStart = new System.Windows.Forms.Button();
            this.rdoTotalSimulate = new System.Windows.Forms.RadioButton();
            this.cmbStage = new MLib.MComboBoxStrNData(this.components);
            this.rdoSelectStage = new System.Windows.Forms.RadioButton();
            this.btnClose = new System.Windows.Forms.Button();
            this.grpSimulate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trbRunningTime)).BeginInit();
            this.SuspendLayout();
            // 
            // grpSimulate
            // 
            this.grpSimulate.Controls.Add(this.lblTime);
            this.grpSimulate.Controls.Add(this.lblMaxTime);
            this.grpSimulate.Controls.Add(this.lblMinTime);
            this.grpSimulate.Controls.Add(this.lblStandardTime);
            this.grpSimulate.Controls.Add(this.btnStop);
            this.grpSimulate.Controls.Add(this.lblAppendix);
            this.grpSimulate.Controls.Add(this.trbRunningTime);
            this.grpSimulate.Controls.Add(this.lblRunningTime);
            this.grpSimulate.Controls.Add(this.btnStart);
            this.grpSimulate.Controls.Add(this.rdoTotalSimulate);
            this.grpSimulate.Controls.Add(this.cmbStage);
            this.grpSimulate.Controls.Add(this.rdoSelectStage);
            this.grpSimulate.Location = new System.Drawing.Point(12, 9);
            this.grpSimulate.Name = "grpSimulate";
            this.grpSimulate.Size = new System.Drawing.Size(213, 237);
            this.grpSimulate.TabIndex = 0;
            this.grpSimulate.TabStop = false;
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Enabled = false;
            this.lblTime.Location = new System.Drawing.Point(131, 129);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(27, 12);
            this.lblTime.TabIndex = 11;
            this.lblTime.Text = "1 초";
            // 
            // lblMaxTime
            // 
            this.lblMaxTime.AutoSize = true;
            this.lblMaxTime.Enabled = false;
            this.lblMaxTime.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblMaxTime.Location = new System.Drawing.Point(184, 185);
            this.lblMaxTime.Name = "lblMaxTime";
            this.lblMaxTime.Size = new System.Drawing.Size(17, 12);
            this.lblMaxTime.TabIndex = 10;
            this.lblMaxTime.Text = "10";
            this.lblMaxTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMinTime
            // 
            this.lblMinTime.AutoSize = true;
            this.lblMinTime.Enabled = false;
            this.lblMinTime.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblMinTime.Location = new System.Drawing.Point(11, 185);
            this.lblMinTime.Name = "lblMinTime";
            this.lblMinTime.Size = new System.Drawing.Size(21, 12);
            this.lblMinTime.TabIndex = 9;
            this.lblMinTime.Text = "0.1";
            this.lblMinTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStandardTime
            // 
            this.lblStandardTime.AutoSize = true;
            this.lblStandardTime.Enabled = false;
            this.lblStandardTime.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblStandardTime.Location = new System.Drawing.Point(97, 185);
            this.lblStandardTime.Name = "lblStandardTime";
            this.lblStandardTime.Size = new System.Drawing.Size(11, 12);
            this.lblStandardTime.TabIndex = 8;
            this.lblStandardTime.Text = "1";
            this.lblStandardTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnStop
            // 
            this.btnStop.Enabled = false;
            this.btnStop.Location = new System.Drawing.Point(108, 92);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(98, 23);
            this.btnStop.TabIndex = 7;
            this.btnStop.Text = "중단";
            this.btnStop.UseVisualStyleBackColor = true;
            // 
            // lblAppendix
            // 
            this.lblAppendix.AutoSize = true;
            this.lblAppendix.Enabled = false;
            this.lblAppendix.Location = new System.Drawing.Point(7, 211);
            this.lblAppendix.Name = "lblAppendix";
            this.lblAppendix.Size = new System.Drawing.Size(105, 12);
            this.lblAppendix.TabIndex = 6;
            this.lblAppendix.Text = "(0.1~1초, 1~10초)";
            // 
            // trbRunningTime
            // 
            this.trbRunningTime.Enabled = false;
            this.trbRunningTime.Location = new System.Drawing.Point(8, 152);
            this.trbRunningTime.Maximum = 20;
            this.trbRunningTime.Minimum = 1;
            this.trbRunningTime.Name = "trbRunningTime";
            this.trbRunningTime.Size = new System.Drawing.Size(198, 45);
            this.trbRunningTime.TabIndex = 5;
            this.trbRunningTime.Value = 10;
            // 
            // lblRunningTime
            // 
            this.lblRunningTime.AutoSize = true;
            this.lblRunningTime.Enabled = false;
            this.lblRunningTime.Location = new System.Drawing.Point(7, 129);
            this.lblRunningTime.Name = "lblRunningTime";
            this.lblRunningTime.Size = new System.Drawing.Size(85, 12);
            this.lblRunningTime.TabIndex = 4;
            this.lblRunningTime.Text = "실행시간간격 :";
            // 
            // btnStart
            // 
            this.btnStart.Enabled = false;
            this.btnStart.Location = new System.Drawing.Point(7, 92);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(98, 23);
            this.btnStart.TabIndex = 3;
            this.btnStart.Text = "시작";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // rdoTotalSimulate
            // 
            this.rdoTotalSimulate.AutoSize = true;
            this.rdoTotalSimulate.Location = new System.Drawing.Point(8, 70);
            this.rdoTotalSimulate.Name = "rdoTotalSimulate";
            this.rdoTotalSimulate.Size = new System.Drawing.Size(91, 16);
            this.rdoTotalSimulate.TabIndex = 2;
            this.rdoTotalSimulate.Text = "전 단계 모사";
            this.rdoTotalSimulate.UseVisualStyleBackColor = true;
            this.rdoTotalSimulate.CheckedChanged += new System.EventHandler(this.rdoTotalSimulate_CheckedChanged);
            // 
            // cmbStage
            // 
            this.cmbStage.DisplayMember = "strValue";
            this.cmbStage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStage.FormattingEnabled = true;
            this.cmbStage.IsMeasuring = true;
            this.cmbStage.Location = new System.Drawing.Point(6, 39);
            this.cmbStage.Name = "cmbStage";
            this.cmbStage.Size = new System.Drawing.Size(200, 20);
            this.cmbStage.TabIndex = 1;
            this.cmbStage.ValueMember = "Key";
            // 
            // rdoSelectStage
            // 
            this.rdoSelectStage.AutoSize = true;
            this.rdoSelectStage.Checked = true;
            this.rdoSelectStage.Location = new System.Drawing.Point(7, 17);
            this.rdoSelectStage.Name = "rdoSelectStage";
            this.rdoSelectStage.Size = new System.Drawing.Size(103, 16);
            this.rdoSelectStage.TabIndex = 0;
            this.rdoSelectStage.TabStop = true;
            this.rdoSelectStage.Text = "각 단계별 모사";
            this.rdoSelectStage.UseVisualStyleBackColor = true;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(150, 252);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // SimulateConstructionStage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(240, 280);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.grpSimulate);
            this.Name = "SimulateConstructionStage";
            this.Text = "시공단계 모사";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.grpSimulate.ResumeLayout(false);
            this.grpSimulate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trbRunningTime)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpSimulate;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.RadioButton rdoTotalSimulate;
        private MLib.MComboBoxStrNData cmbStage;
        private System.Windows.Forms.RadioButton rdoSelectStage;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.TrackBar trbRunningTime;
        private System.Windows.Forms.Label lblRunningTime;
        private System.Windows.Forms.Label lblAppendix;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Label lblStandardTime;
        private System.Windows.Forms.Label lblMaxTime;
        private System.Windows.Forms.Label lblMinTime;
        private System.Windows.Forms.Label lblTime;
    }
}
