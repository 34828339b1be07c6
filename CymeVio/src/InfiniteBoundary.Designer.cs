namespace CymeVio
{
    partial class InfiniteBoundary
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InfiniteBoundary));
            this.btnPreview = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpSelect = new System.Windows.Forms.GroupBox();
            this.chkPole = new System.Windows.Forms.CheckBox();
            this.btnSelect = new GTS2D_adp.SelectButton();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.lblType = new System.Windows.Forms.Label();
            this.txtCenterPoint = new GTS2D_adp.PointTextBox();
            this.btnBndrSet = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.lblBCSet = new System.Windows.Forms.Label();
            this.cmbBndrSet = new GTS2D_adp.BndrSetComboBox(this.components);
            this.grpSelect.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnPreview
            // 
            this.btnPreview.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnPreview.Image = global::CymeVio.Properties.Resources.preview_16;
            this.btnPreview.Location = new System.Drawing.Point(11, 152);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(25, 23);
            this.btnPreview.TabIndex = 4;
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnReset
            // 
            this.btnReset.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnReset.Image = global::CymeVio.Properties.Resources.reset_16;
            this.btnReset.Location = new System.Drawing.Point(42, 152);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(25, 23);
            this.btnReset.TabIndex = 5;
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnOK.Location = new System.Drawing.Point(113, 152);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(55, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnCancel.Location = new System.Drawing.Point(174, 152);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(55, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "취소";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // grpSelect
            // 
            this.grpSelect.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.grpSelect.Controls.Add(this.chkPole);
            this.grpSelect.Controls.Add(this.btnSelect);
            this.grpSelect.Controls.Add(this.cmbType);
            this.grpSelect.Controls.Add(this.lblType);
            this.grpSelect.Controls.Add(this.txtCenterPoint);
            this.grpSelect.Location = new System.Drawing.Point(11, 40);
            this.grpSelect.Name = "grpSelect";
            this.grpSelect.Size = new System.Drawing.Size(278, 106);
            this.grpSelect.TabIndex = 3;
            this.grpSelect.TabStop = false;
            this.grpSelect.Text = "객체선택";
            // 
            // chkPole
            // 
            this.chkPole.AutoSize = true;
            this.chkPole.Location = new System.Drawing.Point(10, 75);
            this.chkPole.Name = "chkPole";
            this.chkPole.Size = new System.Drawing.Size(72, 16);
            this.chkPole.TabIndex = 3;
            this.chkPole.Text = "극점위치";
            this.chkPole.UseVisualStyleBackColor = true;
            this.chkPole.Click += new System.EventHandler(this.chkPole_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelect.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSelect.Checked = true;
            this.btnSelect.GroupControl = null;
            this.btnSelect.GroupMode = true;
            this.btnSelect.Image = ((System.Drawing.Image)(resources.GetObject("btnSelect.Image")));
            this.btnSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelect.InActiveForm = true;
            this.btnSelect.Location = new System.Drawing.Point(6, 40);
            this.btnSelect.MultiSelectionMode = true;
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.OrgText = "";
            this.btnSelect.SelectMode = true;
            this.btnSelect.SelectType = GTS2D_adp.SelectType.CURVE;
            this.btnSelect.Size = new System.Drawing.Size(266, 24);
            this.btnSelect.TabIndex = 2;
            this.btnSelect.TabStop = true;
            this.btnSelect.Text = "IDS_ADP_SELECBTN_SELC_NAME_";
            this.btnSelect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // cmbType
            // 
            this.cmbType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbType.DropDownHeight = 200;
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.IntegralHeight = false;
            this.cmbType.Location = new System.Drawing.Point(86, 15);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(186, 20);
            this.cmbType.TabIndex = 1;
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(8, 19);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(29, 12);
            this.lblType.TabIndex = 0;
            this.lblType.Text = "종류";
            // 
            // txtCenterPoint
            // 
            this.txtCenterPoint.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCenterPoint.FocusedColor = System.Drawing.Color.PaleGreen;
            this.txtCenterPoint.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtCenterPoint.InvalidColor = System.Drawing.Color.Red;
            this.txtCenterPoint.Location = new System.Drawing.Point(146, 73);
            this.txtCenterPoint.Name = "txtCenterPoint";
            this.txtCenterPoint.Size = new System.Drawing.Size(125, 21);
            this.txtCenterPoint.TabIndex = 4;
            this.txtCenterPoint.Text = "0, 0";
            this.txtCenterPoint.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCenterPoint.CoordinateChanged += new GTS2D_adp.CoordinateTextBox.CoordinateChangedEventHandler(this.txtCenterPoint_CoordinateChanged);
            this.txtCenterPoint.Enter += new System.EventHandler(this.txtCenterPoint_Enter);
            this.txtCenterPoint.Leave += new System.EventHandler(this.txtCenterPoint_Leave);
            // 
            // btnBndrSet
            // 
            this.btnBndrSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBndrSet.Image = global::CymeVio.Properties.Resources.Boundary_16;
            this.btnBndrSet.Location = new System.Drawing.Point(263, 14);
            this.btnBndrSet.Name = "btnBndrSet";
            this.btnBndrSet.Size = new System.Drawing.Size(26, 23);
            this.btnBndrSet.TabIndex = 2;
            this.btnBndrSet.UseVisualStyleBackColor = true;
            this.btnBndrSet.Click += new System.EventHandler(this.btnBndrSet_Click);
            // 
            // btnApply
            // 
            this.btnApply.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnApply.Location = new System.Drawing.Point(235, 152);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(55, 23);
            this.btnApply.TabIndex = 8;
            this.btnApply.Text = "적용";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // lblBCSet
            // 
            this.lblBCSet.AutoSize = true;
            this.lblBCSet.Location = new System.Drawing.Point(9, 18);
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
            this.cmbBndrSet.ForeColor = System.Drawing.Color.SkyBlue;
            this.cmbBndrSet.FormattingEnabled = true;
            this.cmbBndrSet.IntegralHeight = false;
            this.cmbBndrSet.IsMeasuring = true;
            this.cmbBndrSet.ItemHeight = 12;
            this.cmbBndrSet.Location = new System.Drawing.Point(94, 16);
            this.cmbBndrSet.Name = "cmbBndrSet";
            this.cmbBndrSet.NewItemColor = System.Drawing.Color.SkyBlue;
            this.cmbBndrSet.Size = new System.Drawing.Size(163, 18);
            this.cmbBndrSet.TabIndex = 1;
            // 
            // InfiniteBoundary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(298, 185);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.grpSelect);
            this.Controls.Add(this.btnBndrSet);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.lblBCSet);
            this.Controls.Add(this.cmbBndrSet);
            this.Name = "InfiniteBoundary";
            this.Text = "무한경계";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.grpSelect.ResumeLayout(false);
            this.grpSelect.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox grpSelect;
        private System.Windows.Forms.CheckBox chkPole;
        private GTS2D_adp.SelectButton btnSelect;
        private System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.Label lblType;
        private GTS2D_adp.PointTextBox txtCenterPoint;
        private System.Windows.Forms.Button btnBndrSet;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Label lblBCSet;
        private GTS2D_adp.BndrSetComboBox cmbBndrSet;
    }
}
