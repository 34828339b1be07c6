namespace CymeVio
{
    partial class EdgeSeed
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EdgeSeed));
            this.grpSeedingMethod = new System.Windows.Forms.GroupBox();
            this.untInterval = new GTS2D_adp.UnitLable(this.components);
            this.txtInterval = new GTS2D_adp.UnitText(this.components);
            this.lblIntervalLength = new System.Windows.Forms.Label();
            this.cmbSeedingMethod = new MLib.MComboBox();
            this.lblSeedingMethod = new System.Windows.Forms.Label();
            this.lblRatio = new System.Windows.Forms.Label();
            this.lblDiv = new System.Windows.Forms.Label();
            this.grpSymmetric = new System.Windows.Forms.GroupBox();
            this.chkSymmetric = new System.Windows.Forms.CheckBox();
            this.grpName = new System.Windows.Forms.GroupBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.btnPreview = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.lblSLen = new System.Windows.Forms.Label();
            this.lblELen = new System.Windows.Forms.Label();
            this.txtSLen = new GTS2D_adp.UnitText(this.components);
            this.txtELen = new GTS2D_adp.UnitText(this.components);
            this.untSLen = new GTS2D_adp.UnitLable(this.components);
            this.untELen = new GTS2D_adp.UnitLable(this.components);
            this.txtRatio = new GTS2D_adp.UnitText(this.components);
            this.txtDiv = new GTS2D_adp.UnitText(this.components);
            this.btnSelectEdges = new GTS2D_adp.SelectButton();
            this.grpSeedingMethod.SuspendLayout();
            this.grpSymmetric.SuspendLayout();
            this.grpName.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpSeedingMethod
            // 
            this.grpSeedingMethod.Controls.Add(this.untInterval);
            this.grpSeedingMethod.Controls.Add(this.txtInterval);
            this.grpSeedingMethod.Controls.Add(this.lblIntervalLength);
            this.grpSeedingMethod.Controls.Add(this.cmbSeedingMethod);
            this.grpSeedingMethod.Controls.Add(this.lblSeedingMethod);
            this.grpSeedingMethod.Location = new System.Drawing.Point(12, 41);
            this.grpSeedingMethod.Name = "grpSeedingMethod";
            this.grpSeedingMethod.Size = new System.Drawing.Size(267, 106);
            this.grpSeedingMethod.TabIndex = 1;
            this.grpSeedingMethod.TabStop = false;
            // 
            // untInterval
            // 
            this.untInterval.AutoSize = true;
            this.untInterval.Location = new System.Drawing.Point(233, 51);
            this.untInterval.Name = "untInterval";
            this.untInterval.Size = new System.Drawing.Size(27, 12);
            this.untInterval.TabIndex = 4;
            this.untInterval.Text = "mm";
            this.untInterval.UnitType = 0;
            // 
            // txtInterval
            // 
            this.txtInterval.Location = new System.Drawing.Point(105, 46);
            this.txtInterval.Name = "txtInterval";
            this.txtInterval.Size = new System.Drawing.Size(122, 21);
            this.txtInterval.TabIndex = 3;
            this.txtInterval.Text = "0";
            this.txtInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtInterval.TransValue = false;
            this.txtInterval.UnitType = 0;
            this.txtInterval.UnitValue = 0D;
            this.txtInterval.valueTypeDouble = true;
            // 
            // lblIntervalLength
            // 
            this.lblIntervalLength.AutoSize = true;
            this.lblIntervalLength.Location = new System.Drawing.Point(7, 50);
            this.lblIntervalLength.Name = "lblIntervalLength";
            this.lblIntervalLength.Size = new System.Drawing.Size(53, 12);
            this.lblIntervalLength.TabIndex = 2;
            this.lblIntervalLength.Text = "분할간격";
            this.lblIntervalLength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbSeedingMethod
            // 
            this.cmbSeedingMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSeedingMethod.FormattingEnabled = true;
            this.cmbSeedingMethod.Items.AddRange(new object[] {
            "분할간격",
            "분할개수",
            "선형변화 (길이)",
            "선형변화 (비율)"});
            this.cmbSeedingMethod.Location = new System.Drawing.Point(105, 20);
            this.cmbSeedingMethod.Name = "cmbSeedingMethod";
            this.cmbSeedingMethod.Size = new System.Drawing.Size(154, 20);
            this.cmbSeedingMethod.Strict = true;
            this.cmbSeedingMethod.TabIndex = 1;
            this.cmbSeedingMethod.SelectedIndexChanged += new System.EventHandler(this.cmbSeedingMethod_SelectedIndexChanged);
            // 
            // lblSeedingMethod
            // 
            this.lblSeedingMethod.AutoSize = true;
            this.lblSeedingMethod.Location = new System.Drawing.Point(7, 24);
            this.lblSeedingMethod.Name = "lblSeedingMethod";
            this.lblSeedingMethod.Size = new System.Drawing.Size(53, 12);
            this.lblSeedingMethod.TabIndex = 0;
            this.lblSeedingMethod.Text = "시드방법";
            this.lblSeedingMethod.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRatio
            // 
            this.lblRatio.AutoSize = true;
            this.lblRatio.Location = new System.Drawing.Point(20, 356);
            this.lblRatio.Name = "lblRatio";
            this.lblRatio.Size = new System.Drawing.Size(85, 12);
            this.lblRatio.TabIndex = 10;
            this.lblRatio.Text = "비율 (끝/시작)";
            this.lblRatio.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDiv
            // 
            this.lblDiv.AutoSize = true;
            this.lblDiv.Location = new System.Drawing.Point(19, 330);
            this.lblDiv.Name = "lblDiv";
            this.lblDiv.Size = new System.Drawing.Size(29, 12);
            this.lblDiv.TabIndex = 12;
            this.lblDiv.Text = "분할";
            this.lblDiv.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpSymmetric
            // 
            this.grpSymmetric.Controls.Add(this.chkSymmetric);
            this.grpSymmetric.Location = new System.Drawing.Point(12, 153);
            this.grpSymmetric.Name = "grpSymmetric";
            this.grpSymmetric.Size = new System.Drawing.Size(267, 50);
            this.grpSymmetric.TabIndex = 2;
            this.grpSymmetric.TabStop = false;
            // 
            // chkSymmetric
            // 
            this.chkSymmetric.AutoSize = true;
            this.chkSymmetric.Location = new System.Drawing.Point(6, 20);
            this.chkSymmetric.Name = "chkSymmetric";
            this.chkSymmetric.Size = new System.Drawing.Size(72, 16);
            this.chkSymmetric.TabIndex = 0;
            this.chkSymmetric.Text = "대칭시드";
            this.chkSymmetric.UseVisualStyleBackColor = true;
            // 
            // grpName
            // 
            this.grpName.Controls.Add(this.txtName);
            this.grpName.Controls.Add(this.lblName);
            this.grpName.Location = new System.Drawing.Point(12, 209);
            this.grpName.Name = "grpName";
            this.grpName.Size = new System.Drawing.Size(267, 44);
            this.grpName.TabIndex = 3;
            this.grpName.TabStop = false;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(60, 17);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(200, 21);
            this.txtName.TabIndex = 1;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(6, 21);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(29, 12);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "이름";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnPreview
            // 
            this.btnPreview.Image = global::CymeVio.Properties.Resources.preview_16;
            this.btnPreview.Location = new System.Drawing.Point(12, 260);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(25, 23);
            this.btnPreview.TabIndex = 14;
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnReset
            // 
            this.btnReset.Image = global::CymeVio.Properties.Resources.reset_16;
            this.btnReset.Location = new System.Drawing.Point(43, 260);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(25, 23);
            this.btnReset.TabIndex = 15;
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(102, 259);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(55, 23);
            this.btnOK.TabIndex = 16;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(163, 259);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(55, 23);
            this.btnClose.TabIndex = 17;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(224, 259);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(55, 23);
            this.btnApply.TabIndex = 18;
            this.btnApply.Text = "적용";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // lblSLen
            // 
            this.lblSLen.AutoSize = true;
            this.lblSLen.Location = new System.Drawing.Point(19, 301);
            this.lblSLen.Name = "lblSLen";
            this.lblSLen.Size = new System.Drawing.Size(29, 12);
            this.lblSLen.TabIndex = 4;
            this.lblSLen.Text = "시작";
            this.lblSLen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblELen
            // 
            this.lblELen.AutoSize = true;
            this.lblELen.Location = new System.Drawing.Point(152, 301);
            this.lblELen.Name = "lblELen";
            this.lblELen.Size = new System.Drawing.Size(17, 12);
            this.lblELen.TabIndex = 7;
            this.lblELen.Text = "끝";
            this.lblELen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSLen
            // 
            this.txtSLen.Location = new System.Drawing.Point(56, 296);
            this.txtSLen.Name = "txtSLen";
            this.txtSLen.Size = new System.Drawing.Size(54, 21);
            this.txtSLen.TabIndex = 5;
            this.txtSLen.Text = "0";
            this.txtSLen.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSLen.TransValue = false;
            this.txtSLen.UnitType = 0;
            this.txtSLen.UnitValue = 0D;
            this.txtSLen.valueTypeDouble = true;
            // 
            // txtELen
            // 
            this.txtELen.Location = new System.Drawing.Point(185, 296);
            this.txtELen.Name = "txtELen";
            this.txtELen.Size = new System.Drawing.Size(54, 21);
            this.txtELen.TabIndex = 8;
            this.txtELen.Text = "0";
            this.txtELen.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtELen.TransValue = false;
            this.txtELen.UnitType = 0;
            this.txtELen.UnitValue = 0D;
            this.txtELen.valueTypeDouble = true;
            // 
            // untSLen
            // 
            this.untSLen.AutoSize = true;
            this.untSLen.Location = new System.Drawing.Point(115, 301);
            this.untSLen.Name = "untSLen";
            this.untSLen.Size = new System.Drawing.Size(27, 12);
            this.untSLen.TabIndex = 6;
            this.untSLen.Text = "mm";
            this.untSLen.UnitType = 0;
            // 
            // untELen
            // 
            this.untELen.AutoSize = true;
            this.untELen.Location = new System.Drawing.Point(245, 301);
            this.untELen.Name = "untELen";
            this.untELen.Size = new System.Drawing.Size(27, 12);
            this.untELen.TabIndex = 9;
            this.untELen.Text = "mm";
            this.untELen.UnitType = 0;
            // 
            // txtRatio
            // 
            this.txtRatio.Location = new System.Drawing.Point(117, 350);
            this.txtRatio.Name = "txtRatio";
            this.txtRatio.Size = new System.Drawing.Size(154, 21);
            this.txtRatio.TabIndex = 11;
            this.txtRatio.Text = "0";
            this.txtRatio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRatio.TransValue = false;
            this.txtRatio.UnitType = 0;
            this.txtRatio.UnitValue = 0D;
            this.txtRatio.valueTypeDouble = true;
            // 
            // txtDiv
            // 
            this.txtDiv.Location = new System.Drawing.Point(117, 323);
            this.txtDiv.Name = "txtDiv";
            this.txtDiv.Size = new System.Drawing.Size(154, 21);
            this.txtDiv.TabIndex = 13;
            this.txtDiv.Text = "0";
            this.txtDiv.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDiv.TransValue = false;
            this.txtDiv.UnitType = 0;
            this.txtDiv.UnitValue = 0D;
            this.txtDiv.valueTypeDouble = false;
            // 
            // btnSelectEdges
            // 
            this.btnSelectEdges.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSelectEdges.Checked = true;
            this.btnSelectEdges.GroupControl = null;
            this.btnSelectEdges.GroupMode = true;
            this.btnSelectEdges.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectEdges.Image")));
            this.btnSelectEdges.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectEdges.InActiveForm = true;
            this.btnSelectEdges.Location = new System.Drawing.Point(12, 12);
            this.btnSelectEdges.MultiSelectionMode = true;
            this.btnSelectEdges.Name = "btnSelectEdges";
            this.btnSelectEdges.OrgText = "";
            this.btnSelectEdges.SelectMode = true;
            this.btnSelectEdges.SelectType = GTS2D_adp.SelectType._CURVE;
            this.btnSelectEdges.Size = new System.Drawing.Size(267, 23);
            this.btnSelectEdges.TabIndex = 0;
            this.btnSelectEdges.TabStop = true;
            this.btnSelectEdges.Text = "IDS_ADP_SELECBTN_SELC_NAME_";
            this.btnSelectEdges.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelectEdges.UseVisualStyleBackColor = true;
            // 
            // EdgeSeed
            // 
            this.AcceptButton = this.btnApply;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(292, 388);
            this.Controls.Add(this.btnSelectEdges);
            this.Controls.Add(this.txtDiv);
            this.Controls.Add(this.txtRatio);
            this.Controls.Add(this.untELen);
            this.Controls.Add(this.untSLen);
            this.Controls.Add(this.txtELen);
            this.Controls.Add(this.txtSLen);
            this.Controls.Add(this.lblDiv);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblELen);
            this.Controls.Add(this.lblSLen);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.lblRatio);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.grpName);
            this.Controls.Add(this.grpSymmetric);
            this.Controls.Add(this.grpSeedingMethod);
            this.Name = "EdgeSeed";
            this.Text = "엣지시드";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.grpSeedingMethod.ResumeLayout(false);
            this.grpSeedingMethod.PerformLayout();
            this.grpSymmetric.ResumeLayout(false);
            this.grpSymmetric.PerformLayout();
            this.grpName.ResumeLayout(false);
            this.grpName.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grpSeedingMethod;
        private System.Windows.Forms.Label lblIntervalLength;
        private MLib.MComboBox cmbSeedingMethod;
        private System.Windows.Forms.Label lblSeedingMethod;
        private System.Windows.Forms.Label lblDiv;
        private System.Windows.Forms.Label lblRatio;
        private System.Windows.Forms.GroupBox grpSymmetric;
        private System.Windows.Forms.CheckBox chkSymmetric;
        private System.Windows.Forms.GroupBox grpName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Label lblSLen;
        private System.Windows.Forms.Label lblELen;
        private GTS2D_adp.UnitLable untInterval;
        private GTS2D_adp.UnitText txtInterval;
        private GTS2D_adp.UnitText txtSLen;
        private GTS2D_adp.UnitText txtELen;
        private GTS2D_adp.UnitLable untSLen;
        private GTS2D_adp.UnitLable untELen;
        private GTS2D_adp.UnitText txtRatio;
        private GTS2D_adp.UnitText txtDiv;
        private GTS2D_adp.SelectButton btnSelectEdges;
    }
}
