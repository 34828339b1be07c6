namespace CymeVio
{
    partial class TensionCrack
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if ( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TensionCrack));
            this.grpTensionBlock = new System.Windows.Forms.GroupBox();
            this.panelCurve = new System.Windows.Forms.Panel();
            this.btnCurve = new GTS2D_adp.SelectButton();
            this.txtAngle = new GTS2D_adp.DoubleValueTextBox();
            this.lblDeg = new System.Windows.Forms.Label();
            this.picAngle = new System.Windows.Forms.PictureBox();
            this.rdoCurve = new System.Windows.Forms.RadioButton();
            this.rdoAngle = new System.Windows.Forms.RadioButton();
            this.rdoAutoSearch = new System.Windows.Forms.RadioButton();
            this.grpConsiderPressure = new System.Windows.Forms.GroupBox();
            this.txtDegreeOfSaturation = new GTS2D_adp.DoubleValueTextBox();
            this.lblDegreeOfSaturation = new System.Windows.Forms.Label();
            this.chkConsiderPressure = new System.Windows.Forms.CheckBox();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.lblBCSet = new System.Windows.Forms.Label();
            this.cmbBndrSet = new GTS2D_adp.BndrSetComboBox(this.components);
            this.commandBarController1 = new Syncfusion.Windows.Forms.Tools.CommandBarController(this.components);
            this.btnReset = new System.Windows.Forms.Button();
            this.btnBndrSet = new System.Windows.Forms.Button();
            this.grpTensionBlock.SuspendLayout();
            this.panelCurve.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAngle)).BeginInit();
            this.grpConsiderPressure.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.commandBarController1)).BeginInit();
            this.SuspendLayout();
            // 
            // grpTensionBlock
            // 
            this.grpTensionBlock.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpTensionBlock.Controls.Add(this.panelCurve);
            this.grpTensionBlock.Controls.Add(this.txtAngle);
            this.grpTensionBlock.Controls.Add(this.lblDeg);
            this.grpTensionBlock.Controls.Add(this.picAngle);
            this.grpTensionBlock.Controls.Add(this.rdoCurve);
            this.grpTensionBlock.Controls.Add(this.rdoAngle);
            this.grpTensionBlock.Controls.Add(this.rdoAutoSearch);
            this.grpTensionBlock.Location = new System.Drawing.Point(12, 41);
            this.grpTensionBlock.Name = "grpTensionBlock";
            this.grpTensionBlock.Size = new System.Drawing.Size(268, 273);
            this.grpTensionBlock.TabIndex = 3;
            this.grpTensionBlock.TabStop = false;
            this.grpTensionBlock.Text = "인장균열 입력";
            // 
            // panelCurve
            // 
            this.panelCurve.Controls.Add(this.btnCurve);
            this.panelCurve.Location = new System.Drawing.Point(28, 245);
            this.panelCurve.Name = "panelCurve";
            this.panelCurve.Size = new System.Drawing.Size(234, 25);
            this.panelCurve.TabIndex = 27;
            // 
            // btnCurve
            // 
            this.btnCurve.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnCurve.Checked = true;
            this.btnCurve.GroupControl = null;
            this.btnCurve.GroupMode = true;
            this.btnCurve.Image = ((System.Drawing.Image)(resources.GetObject("btnCurve.Image")));
            this.btnCurve.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCurve.InActiveForm = true;
            this.btnCurve.Location = new System.Drawing.Point(0, 0);
            this.btnCurve.MultiSelectionMode = false;
            this.btnCurve.Name = "btnCurve";
            this.btnCurve.OrgText = "";
            this.btnCurve.SelectMode = true;
            this.btnCurve.SelectType = GTS2D_adp.SelectType.ISurvey_Line;
            this.btnCurve.Size = new System.Drawing.Size(233, 22);
            this.btnCurve.TabIndex = 0;
            this.btnCurve.TabStop = true;
            this.btnCurve.Text = "IDS_ADP_SELECBTN_SELC_NAME_";
            this.btnCurve.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCurve.UseVisualStyleBackColor = true;
            this.btnCurve.SelectedKeyListChanged += new GTS2D_adp.SelectButton.SelectedKeyListChangedEventHandler(this.btnCurve_SelectedKeyListChanged);
            // 
            // txtAngle
            // 
            this.txtAngle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAngle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtAngle.InvalidColor = System.Drawing.Color.Red;
            this.txtAngle.Location = new System.Drawing.Point(162, 196);
            this.txtAngle.Name = "txtAngle";
            this.txtAngle.Size = new System.Drawing.Size(68, 21);
            this.txtAngle.TabIndex = 2;
            this.txtAngle.Text = "0";
            this.txtAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAngle.Value = 0;
            this.txtAngle.ValueChanged += new GTS2D_adp.DoubleValueTextBox.ValueChangedEventHandler(this.txtAngle_ValueChanged);
            // 
            // lblDeg
            // 
            this.lblDeg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDeg.AutoSize = true;
            this.lblDeg.Location = new System.Drawing.Point(236, 199);
            this.lblDeg.Name = "lblDeg";
            this.lblDeg.Size = new System.Drawing.Size(26, 12);
            this.lblDeg.TabIndex = 3;
            this.lblDeg.Text = "deg";
            // 
            // picAngle
            // 
            this.picAngle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.picAngle.BackColor = System.Drawing.SystemColors.Control;
            this.picAngle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picAngle.Image = global::CymeVio.Properties.Resources.TensionCrack;
            this.picAngle.Location = new System.Drawing.Point(28, 64);
            this.picAngle.Name = "picAngle";
            this.picAngle.Size = new System.Drawing.Size(234, 126);
            this.picAngle.TabIndex = 25;
            this.picAngle.TabStop = false;
            // 
            // rdoCurve
            // 
            this.rdoCurve.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rdoCurve.AutoSize = true;
            this.rdoCurve.Location = new System.Drawing.Point(16, 223);
            this.rdoCurve.Name = "rdoCurve";
            this.rdoCurve.Size = new System.Drawing.Size(35, 16);
            this.rdoCurve.TabIndex = 4;
            this.rdoCurve.TabStop = true;
            this.rdoCurve.Text = "선";
            this.rdoCurve.UseVisualStyleBackColor = true;
            this.rdoCurve.CheckedChanged += new System.EventHandler(this.rdoTensionCrackType_CheckedChanged);
            // 
            // rdoAngle
            // 
            this.rdoAngle.AutoSize = true;
            this.rdoAngle.Location = new System.Drawing.Point(16, 42);
            this.rdoAngle.Name = "rdoAngle";
            this.rdoAngle.Size = new System.Drawing.Size(123, 16);
            this.rdoAngle.TabIndex = 1;
            this.rdoAngle.TabStop = true;
            this.rdoAngle.Text = "인장균열 발생각도";
            this.rdoAngle.UseVisualStyleBackColor = true;
            this.rdoAngle.CheckedChanged += new System.EventHandler(this.rdoTensionCrackType_CheckedChanged);
            // 
            // rdoAutoSearch
            // 
            this.rdoAutoSearch.AutoSize = true;
            this.rdoAutoSearch.Location = new System.Drawing.Point(16, 20);
            this.rdoAutoSearch.Name = "rdoAutoSearch";
            this.rdoAutoSearch.Size = new System.Drawing.Size(71, 16);
            this.rdoAutoSearch.TabIndex = 0;
            this.rdoAutoSearch.TabStop = true;
            this.rdoAutoSearch.Text = "자동탐색";
            this.rdoAutoSearch.UseVisualStyleBackColor = true;
            // 
            // grpConsiderPressure
            // 
            this.grpConsiderPressure.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpConsiderPressure.Controls.Add(this.txtDegreeOfSaturation);
            this.grpConsiderPressure.Controls.Add(this.lblDegreeOfSaturation);
            this.grpConsiderPressure.Controls.Add(this.chkConsiderPressure);
            this.grpConsiderPressure.Location = new System.Drawing.Point(12, 320);
            this.grpConsiderPressure.Name = "grpConsiderPressure";
            this.grpConsiderPressure.Size = new System.Drawing.Size(268, 52);
            this.grpConsiderPressure.TabIndex = 4;
            this.grpConsiderPressure.TabStop = false;
            this.grpConsiderPressure.Text = "수압고려";
            // 
            // txtDegreeOfSaturation
            // 
            this.txtDegreeOfSaturation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDegreeOfSaturation.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtDegreeOfSaturation.InvalidColor = System.Drawing.Color.Red;
            this.txtDegreeOfSaturation.Location = new System.Drawing.Point(162, 20);
            this.txtDegreeOfSaturation.Name = "txtDegreeOfSaturation";
            this.txtDegreeOfSaturation.Size = new System.Drawing.Size(100, 21);
            this.txtDegreeOfSaturation.TabIndex = 2;
            this.txtDegreeOfSaturation.Text = "0";
            this.txtDegreeOfSaturation.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDegreeOfSaturation.Value = 0;
            this.txtDegreeOfSaturation.ValueChanged += new GTS2D_adp.DoubleValueTextBox.ValueChangedEventHandler(this.txtDegreeOfSaturation_ValueChanged);
            // 
            // lblDegreeOfSaturation
            // 
            this.lblDegreeOfSaturation.AutoSize = true;
            this.lblDegreeOfSaturation.Location = new System.Drawing.Point(47, 23);
            this.lblDegreeOfSaturation.Name = "lblDegreeOfSaturation";
            this.lblDegreeOfSaturation.Size = new System.Drawing.Size(41, 12);
            this.lblDegreeOfSaturation.TabIndex = 1;
            this.lblDegreeOfSaturation.Text = "포화도";
            // 
            // chkConsiderPressure
            // 
            this.chkConsiderPressure.AutoSize = true;
            this.chkConsiderPressure.Location = new System.Drawing.Point(8, 0);
            this.chkConsiderPressure.Name = "chkConsiderPressure";
            this.chkConsiderPressure.Size = new System.Drawing.Size(72, 16);
            this.chkConsiderPressure.TabIndex = 0;
            this.chkConsiderPressure.Text = "수압고려";
            this.chkConsiderPressure.UseVisualStyleBackColor = true;
            this.chkConsiderPressure.CheckedChanged += new System.EventHandler(this.chkConsiderPressure_CheckedChanged);
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApply.Location = new System.Drawing.Point(210, 378);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(70, 23);
            this.btnApply.TabIndex = 8;
            this.btnApply.Text = "적용";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(134, 378);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(70, 23);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(58, 378);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(70, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblBCSet
            // 
            this.lblBCSet.AutoSize = true;
            this.lblBCSet.Location = new System.Drawing.Point(12, 17);
            this.lblBCSet.Name = "lblBCSet";
            this.lblBCSet.Size = new System.Drawing.Size(53, 12);
            this.lblBCSet.TabIndex = 0;
            this.lblBCSet.Text = "경계세트";
            // 
            // cmbBndrSet
            // 
            this.cmbBndrSet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbBndrSet.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbBndrSet.DropDownHeight = 200;
            this.cmbBndrSet.FormattingEnabled = true;
            this.cmbBndrSet.IntegralHeight = false;
            this.cmbBndrSet.IsMeasuring = true;
            this.cmbBndrSet.ItemHeight = 12;
            this.cmbBndrSet.Location = new System.Drawing.Point(71, 14);
            this.cmbBndrSet.Name = "cmbBndrSet";
            this.cmbBndrSet.NewItemColor = System.Drawing.Color.SkyBlue;
            this.cmbBndrSet.Size = new System.Drawing.Size(177, 18);
            this.cmbBndrSet.TabIndex = 1;
            this.cmbBndrSet.SelectedIndexChanged += new System.EventHandler(this.cmbBndrSet_SelectedIndexChanged);
            // 
            // commandBarController1
            // 
            this.commandBarController1.HostForm = this;
            // 
            // btnReset
            // 
            this.btnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnReset.Image = global::CymeVio.Properties.Resources.reset_16;
            this.btnReset.Location = new System.Drawing.Point(12, 378);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(25, 23);
            this.btnReset.TabIndex = 5;
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnBndrSet
            // 
            this.btnBndrSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBndrSet.Image = global::CymeVio.Properties.Resources.Boundary_16;
            this.btnBndrSet.Location = new System.Drawing.Point(254, 12);
            this.btnBndrSet.Name = "btnBndrSet";
            this.btnBndrSet.Size = new System.Drawing.Size(26, 23);
            this.btnBndrSet.TabIndex = 2;
            this.btnBndrSet.UseVisualStyleBackColor = true;
            this.btnBndrSet.Click += new System.EventHandler(this.btnBndrSet_Click);
            // 
            // TensionCrack
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 413);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.cmbBndrSet);
            this.Controls.Add(this.btnBndrSet);
            this.Controls.Add(this.lblBCSet);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpConsiderPressure);
            this.Controls.Add(this.grpTensionBlock);
            this.Name = "TensionCrack";
            this.Text = "인장균열";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.grpTensionBlock.ResumeLayout(false);
            this.grpTensionBlock.PerformLayout();
            this.panelCurve.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picAngle)).EndInit();
            this.grpConsiderPressure.ResumeLayout(false);
            this.grpConsiderPressure.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.commandBarController1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox grpTensionBlock;
        private System.Windows.Forms.GroupBox grpConsiderPressure;
        private System.Windows.Forms.RadioButton rdoAutoSearch;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.RadioButton rdoCurve;
        private System.Windows.Forms.RadioButton rdoAngle;
        private GTS2D_adp.SelectButton btnCurve;
        private System.Windows.Forms.PictureBox picAngle;
        private System.Windows.Forms.Label lblDegreeOfSaturation;
        private System.Windows.Forms.CheckBox chkConsiderPressure;
        private System.Windows.Forms.Label lblDeg;
        private System.Windows.Forms.Button btnBndrSet;
        private System.Windows.Forms.Label lblBCSet;
        private GTS2D_adp.BndrSetComboBox cmbBndrSet;
        private System.Windows.Forms.Button btnReset;
        private Syncfusion.Windows.Forms.Tools.CommandBarController commandBarController1;
        private GTS2D_adp.DoubleValueTextBox txtAngle;
        private GTS2D_adp.DoubleValueTextBox txtDegreeOfSaturation;
        private System.Windows.Forms.Panel panelCurve;
    }
}
