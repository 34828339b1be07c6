namespace CymeVio
{
    partial class LimitCircularSurface
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GTS2D_adp.BndrSetComboBox cmbBndrSet;
        private System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox grpLocation;
        private GTS2D_adp.UnitLable untX1;
        private GTS2D_adp.UnitText txtX1;
        private System.Windows.Forms.Label lblX1;
        private GTS2D_adp.UnitLable untX3;
        private GTS2D_adp.UnitText txtX3;
        private System.Windows.Forms.Label lblX3;
        private System.Windows.Forms.Label lblBndrType;
        private System.Windows.Forms.PictureBox picBox;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnBndrSet;
        private System.Windows.Forms.Label lblBndrSet;
        private System.Windows.Forms.Button btnPreview;
        private GTS2D_adp.UnitLable untX2;
        private GTS2D_adp.UnitText txtX2;
        private System.Windows.Forms.Label lblX2;
        private GTS2D_adp.UnitLable untX4;
        private GTS2D_adp.UnitText txtX4;
        private System.Windows.Forms.Label lblX4;

        /// <summary> 사용 중인 모든 리소스를 정리합니다. </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {    components.Dispose(); }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary> 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.</summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.grpLocation = new System.Windows.Forms.GroupBox();
            this.cmbBndrSet = new GTS2D_adp.BndrSetComboBox(this.components);
            this.untX3 = new GTS2D_adp.UnitLable(this.components);
            this.txtX3 = new GTS2D_adp.UnitText(this.components);
            this.lblX3 = new System.Windows.Forms.Label();
            this.lblBndrType = new System.Windows.Forms.Label();
            this.picBox = new System.Windows.Forms.PictureBox();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnBndrSet = new System.Windows.Forms.Button();
            this.lblBndrSet = new System.Windows.Forms.Label();
            this.btnPreview = new System.Windows.Forms.Button();
            this.untX1 = new GTS2D_adp.UnitLable(this.components);
            this.txtX1 = new GTS2D_adp.UnitText(this.components);
            this.lblX1 = new System.Windows.Forms.Label();
            this.untX2 = new GTS2D_adp.UnitLable(this.components);
            this.txtX2 = new GTS2D_adp.UnitText(this.components);
            this.lblX2 = new System.Windows.Forms.Label();
            this.untX4 = new GTS2D_adp.UnitLable(this.components);
            this.txtX4 = new GTS2D_adp.UnitText(this.components);
            this.lblX4 = new System.Windows.Forms.Label();
            this.grpLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Items.AddRange(new object[] {
            "전체원호제한",
            "시종점별도제한"});
            this.cmbType.Location = new System.Drawing.Point(110, 37);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(166, 20);
            this.cmbType.TabIndex = 3;
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(223, 283);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(55, 23);
            this.btnApply.TabIndex = 9;
            this.btnApply.Text = "적용";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(162, 283);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(55, 23);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(101, 283);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(55, 23);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // grpLocation
            // 
            this.grpLocation.Controls.Add(this.untX2);
            this.grpLocation.Controls.Add(this.txtX2);
            this.grpLocation.Controls.Add(this.lblX2);
            this.grpLocation.Controls.Add(this.untX4);
            this.grpLocation.Controls.Add(this.txtX4);
            this.grpLocation.Controls.Add(this.lblX4);
            this.grpLocation.Controls.Add(this.untX1);
            this.grpLocation.Controls.Add(this.txtX1);
            this.grpLocation.Controls.Add(this.lblX1);
            this.grpLocation.Controls.Add(this.untX3);
            this.grpLocation.Controls.Add(this.txtX3);
            this.grpLocation.Controls.Add(this.lblX3);
            this.grpLocation.Location = new System.Drawing.Point(8, 63);
            this.grpLocation.Name = "grpLocation";
            this.grpLocation.Size = new System.Drawing.Size(269, 88);
            this.grpLocation.TabIndex = 4;
            this.grpLocation.TabStop = false;
            this.grpLocation.Text = "위치설정";
            // 
            // cmbBndrSet
            // 
            this.cmbBndrSet.DisplayMember = "strValue";
            this.cmbBndrSet.DropDownHeight = 200;
            this.cmbBndrSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cmbBndrSet.FormattingEnabled = true;
            this.cmbBndrSet.IntegralHeight = false;
            this.cmbBndrSet.Location = new System.Drawing.Point(110, 8);
            this.cmbBndrSet.Name = "cmbBndrSet";
            this.cmbBndrSet.Size = new System.Drawing.Size(135, 20);
            this.cmbBndrSet.TabIndex = 1;
            this.cmbBndrSet.ValueMember = "Key";
            // 
            // untX3
            // 
            this.untX3.AutoSize = true;
            this.untX3.Location = new System.Drawing.Point(103, 61);
            this.untX3.Name = "untX3";
            this.untX3.Size = new System.Drawing.Size(16, 12);
            this.untX3.TabIndex = 8;
            this.untX3.Text = "m";
            this.untX3.UnitType = gdbAdapter.D_UNITSYS._NONE;
            // 
            // txtX3
            // 
            this.txtX3.Location = new System.Drawing.Point(45, 55);
            this.txtX3.Name = "txtX3";
            this.txtX3.Size = new System.Drawing.Size(52, 21);
            this.txtX3.TabIndex = 7;
            this.txtX3.Text = "0";
            this.txtX3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtX3.TransValue = true;
            this.txtX3.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.txtX3.UnitValue = 0;
            this.txtX3.valueTypeDouble = true;
            // 
            // lblX3
            // 
            this.lblX3.AutoSize = true;
            this.lblX3.Location = new System.Drawing.Point(19, 61);
            this.lblX3.Name = "lblX3";
            this.lblX3.Size = new System.Drawing.Size(18, 12);
            this.lblX3.TabIndex = 6;
            this.lblX3.Text = "x3";
            // 
            // lblBndrType
            // 
            this.lblBndrType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblBndrType.Location = new System.Drawing.Point(12, 36);
            this.lblBndrType.Name = "lblBndrType";
            this.lblBndrType.Size = new System.Drawing.Size(72, 20);
            this.lblBndrType.TabIndex = 2;
            this.lblBndrType.Text = "경계종류";
            this.lblBndrType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picBox
            // 
            this.picBox.BackColor = System.Drawing.Color.White;
            this.picBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picBox.Image = global::CymeVio.Properties.Resources.Load_SlopeCurveLoad_point;
            this.picBox.InitialImage = global::CymeVio.Properties.Resources.Load_SlopeCurveLoad_point;
            this.picBox.Location = new System.Drawing.Point(8, 162);
            this.picBox.Name = "picBox";
            this.picBox.Size = new System.Drawing.Size(269, 110);
            this.picBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picBox.TabIndex = 49;
            this.picBox.TabStop = false;
            // 
            // btnReset
            // 
            this.btnReset.Image = global::CymeVio.Properties.Resources.reset_16;
            this.btnReset.Location = new System.Drawing.Point(38, 283);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(25, 23);
            this.btnReset.TabIndex = 6;
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnBndrSet
            // 
            this.btnBndrSet.Image = global::CymeVio.Properties.Resources.Boundary_16;
            this.btnBndrSet.Location = new System.Drawing.Point(251, 6);
            this.btnBndrSet.Name = "btnBndrSet";
            this.btnBndrSet.Size = new System.Drawing.Size(26, 23);
            this.btnBndrSet.TabIndex = 2;
            this.btnBndrSet.UseVisualStyleBackColor = true;
            this.btnBndrSet.Click += new System.EventHandler(this.btnBndrSet_Click);
            // 
            // lblBndrSet
            // 
            this.lblBndrSet.Location = new System.Drawing.Point(12, 9);
            this.lblBndrSet.Name = "lblBndrSet";
            this.lblBndrSet.Size = new System.Drawing.Size(59, 20);
            this.lblBndrSet.TabIndex = 0;
            this.lblBndrSet.Text = "경계세트";
            this.lblBndrSet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnPreview
            // 
            this.btnPreview.Image = global::CymeVio.Properties.Resources.preview_16;
            this.btnPreview.Location = new System.Drawing.Point(8, 283);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(25, 23);
            this.btnPreview.TabIndex = 5;
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // untX1
            // 
            this.untX1.AutoSize = true;
            this.untX1.Location = new System.Drawing.Point(103, 30);
            this.untX1.Name = "untX1";
            this.untX1.Size = new System.Drawing.Size(27, 12);
            this.untX1.TabIndex = 2;
            this.untX1.Text = "mm";
            this.untX1.UnitType = gdbAdapter.D_UNITSYS._NONE;
            // 
            // txtX1
            // 
            this.txtX1.Location = new System.Drawing.Point(45, 24);
            this.txtX1.Name = "txtX1";
            this.txtX1.Size = new System.Drawing.Size(52, 21);
            this.txtX1.TabIndex = 1;
            this.txtX1.Text = "0";
            this.txtX1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtX1.TransValue = true;
            this.txtX1.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.txtX1.UnitValue = 0;
            this.txtX1.valueTypeDouble = true;
            // 
            // lblX1
            // 
            this.lblX1.AutoSize = true;
            this.lblX1.Location = new System.Drawing.Point(19, 30);
            this.lblX1.Name = "lblX1";
            this.lblX1.Size = new System.Drawing.Size(18, 12);
            this.lblX1.TabIndex = 11;
            this.lblX1.Text = "x1";
            // 
            // untX2
            // 
            this.untX2.AutoSize = true;
            this.untX2.Location = new System.Drawing.Point(226, 30);
            this.untX2.Name = "untX2";
            this.untX2.Size = new System.Drawing.Size(27, 12);
            this.untX2.TabIndex = 0;
            this.untX2.Text = "mm";
            this.untX2.UnitType = gdbAdapter.D_UNITSYS._NONE;
            // 
            // txtX2
            // 
            this.txtX2.Location = new System.Drawing.Point(168, 24);
            this.txtX2.Name = "txtX2";
            this.txtX2.Size = new System.Drawing.Size(52, 21);
            this.txtX2.TabIndex = 4;
            this.txtX2.Text = "0";
            this.txtX2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtX2.TransValue = true;
            this.txtX2.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.txtX2.UnitValue = 0;
            this.txtX2.valueTypeDouble = true;
            // 
            // lblX2
            // 
            this.lblX2.AutoSize = true;
            this.lblX2.Location = new System.Drawing.Point(142, 30);
            this.lblX2.Name = "lblX2";
            this.lblX2.Size = new System.Drawing.Size(18, 12);
            this.lblX2.TabIndex = 3;
            this.lblX2.Text = "x2";
            // 
            // untX4
            // 
            this.untX4.AutoSize = true;
            this.untX4.Location = new System.Drawing.Point(226, 61);
            this.untX4.Name = "untX4";
            this.untX4.Size = new System.Drawing.Size(16, 12);
            this.untX4.TabIndex = 11;
            this.untX4.Text = "m";
            this.untX4.UnitType = gdbAdapter.D_UNITSYS._NONE;
            // 
            // txtX4
            // 
            this.txtX4.Location = new System.Drawing.Point(168, 55);
            this.txtX4.Name = "txtX4";
            this.txtX4.Size = new System.Drawing.Size(52, 21);
            this.txtX4.TabIndex = 10;
            this.txtX4.Text = "0";
            this.txtX4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtX4.TransValue = true;
            this.txtX4.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.txtX4.UnitValue = 0;
            this.txtX4.valueTypeDouble = true;
            // 
            // lblX4
            // 
            this.lblX4.AutoSize = true;
            this.lblX4.Location = new System.Drawing.Point(142, 61);
            this.lblX4.Name = "lblX4";
            this.lblX4.Size = new System.Drawing.Size(18, 12);
            this.lblX4.TabIndex = 9;
            this.lblX4.Text = "x4";
            // 
            // LimitCircularSurface
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(286, 316);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.cmbBndrSet);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpLocation);
            this.Controls.Add(this.lblBndrType);
            this.Controls.Add(this.picBox);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnBndrSet);
            this.Controls.Add(this.lblBndrSet);
            this.Controls.Add(this.btnPreview);
            this.Name = "LimitCircularSurface";
            this.Text = "원호통과제한 정의";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.grpLocation.ResumeLayout(false);
            this.grpLocation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
