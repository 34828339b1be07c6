namespace CymeVio
{
    partial class Analbndr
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Analbndr));
            this.btnBndrSet = new System.Windows.Forms.Button();
            this.cmbBndrSet = new GTS2D_adp.BndrSetComboBox(this.components);
            this.lblBndrSet = new System.Windows.Forms.Label();
            this.grbPeek = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rdoIsFilled = new System.Windows.Forms.RadioButton();
            this.rdoPeek = new System.Windows.Forms.RadioButton();
            this.txtPeek = new GTS2D_adp.UnitText(this.components);
            this.btnSelectPeek = new GTS2D_adp.SelectButton();
            this.laPeek = new GTS2D_adp.UnitLable(this.components);
            this.grbBase = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rdoInfinite = new System.Windows.Forms.RadioButton();
            this.rdoBase = new System.Windows.Forms.RadioButton();
            this.txtBase = new GTS2D_adp.UnitText(this.components);
            this.laBase = new GTS2D_adp.UnitLable(this.components);
            this.btnSelectBase = new GTS2D_adp.SelectButton();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.grbPeek.SuspendLayout();
            this.panel2.SuspendLayout();
            this.grbBase.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnBndrSet
            // 
            this.btnBndrSet.Image = global::CymeVio.Properties.Resources.Boundary_16;
            this.btnBndrSet.Location = new System.Drawing.Point(249, 10);
            this.btnBndrSet.Name = "btnBndrSet";
            this.btnBndrSet.Size = new System.Drawing.Size(26, 23);
            this.btnBndrSet.TabIndex = 2;
            this.btnBndrSet.UseVisualStyleBackColor = true;
            this.btnBndrSet.Click += new System.EventHandler(this.btnBndrSet_Click);
            // 
            // cmbBndrSet
            // 
            this.cmbBndrSet.DisplayMember = "strValue";
            this.cmbBndrSet.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbBndrSet.DropDownHeight = 200;
            this.cmbBndrSet.FormattingEnabled = true;
            this.cmbBndrSet.IntegralHeight = false;
            this.cmbBndrSet.IsMeasuring = true;
            this.cmbBndrSet.ItemHeight = 12;
            this.cmbBndrSet.Location = new System.Drawing.Point(91, 12);
            this.cmbBndrSet.Name = "cmbBndrSet";
            this.cmbBndrSet.NewItemColor = System.Drawing.Color.DodgerBlue;
            this.cmbBndrSet.Size = new System.Drawing.Size(155, 18);
            this.cmbBndrSet.TabIndex = 1;
            this.cmbBndrSet.ValueMember = "Key";
            // 
            // lblBndrSet
            // 
            this.lblBndrSet.Location = new System.Drawing.Point(10, 11);
            this.lblBndrSet.Name = "lblBndrSet";
            this.lblBndrSet.Size = new System.Drawing.Size(63, 20);
            this.lblBndrSet.TabIndex = 0;
            this.lblBndrSet.Text = "경계세트";
            this.lblBndrSet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grbPeek
            // 
            this.grbPeek.Controls.Add(this.panel2);
            this.grbPeek.Controls.Add(this.txtPeek);
            this.grbPeek.Controls.Add(this.btnSelectPeek);
            this.grbPeek.Controls.Add(this.laPeek);
            this.grbPeek.Location = new System.Drawing.Point(9, 139);
            this.grbPeek.Name = "grbPeek";
            this.grbPeek.Size = new System.Drawing.Size(266, 100);
            this.grbPeek.TabIndex = 4;
            this.grbPeek.TabStop = false;
            this.grbPeek.Text = "사면정점";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rdoIsFilled);
            this.panel2.Controls.Add(this.rdoPeek);
            this.panel2.Location = new System.Drawing.Point(6, 48);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(139, 46);
            this.panel2.TabIndex = 1;
            // 
            // rdoIsFilled
            // 
            this.rdoIsFilled.AutoSize = true;
            this.rdoIsFilled.Location = new System.Drawing.Point(3, 25);
            this.rdoIsFilled.Name = "rdoIsFilled";
            this.rdoIsFilled.Size = new System.Drawing.Size(127, 16);
            this.rdoIsFilled.TabIndex = 1;
            this.rdoIsFilled.Text = "모래로 채워진 균열";
            this.rdoIsFilled.UseVisualStyleBackColor = true;
            this.rdoIsFilled.CheckedChanged += new System.EventHandler(this.rdoIsFilled_CheckedChanged);
            // 
            // rdoPeek
            // 
            this.rdoPeek.AutoSize = true;
            this.rdoPeek.Checked = true;
            this.rdoPeek.Location = new System.Drawing.Point(3, 3);
            this.rdoPeek.Name = "rdoPeek";
            this.rdoPeek.Size = new System.Drawing.Size(88, 16);
            this.rdoPeek.TabIndex = 0;
            this.rdoPeek.TabStop = true;
            this.rdoPeek.Text = "측방변위 F1";
            this.rdoPeek.UseVisualStyleBackColor = true;
            this.rdoPeek.CheckedChanged += new System.EventHandler(this.rdoPeek_CheckedChanged);
            // 
            // txtPeek
            // 
            this.txtPeek.Location = new System.Drawing.Point(155, 48);
            this.txtPeek.Name = "txtPeek";
            this.txtPeek.Size = new System.Drawing.Size(66, 21);
            this.txtPeek.TabIndex = 2;
            this.txtPeek.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPeek.TransValue = true;
            this.txtPeek.UnitType = 0;
            this.txtPeek.UnitValue = 0D;
            this.txtPeek.valueTypeDouble = true;
            // 
            // btnSelectPeek
            // 
            this.btnSelectPeek.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSelectPeek.Checked = true;
            this.btnSelectPeek.GroupControl = null;
            this.btnSelectPeek.GroupMode = true;
            this.btnSelectPeek.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectPeek.Image")));
            this.btnSelectPeek.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectPeek.InActiveForm = true;
            this.btnSelectPeek.Location = new System.Drawing.Point(8, 20);
            this.btnSelectPeek.MultiSelectionMode = false;
            this.btnSelectPeek.Name = "btnSelectPeek";
            this.btnSelectPeek.OrgText = "";
            this.btnSelectPeek.SelectMode = true;
            this.btnSelectPeek.SelectType = GTS2D_adp.SelectType.Curve;
            this.btnSelectPeek.Size = new System.Drawing.Size(243, 23);
            this.btnSelectPeek.TabIndex = 0;
            this.btnSelectPeek.TabStop = true;
            this.btnSelectPeek.Text = "IDS_ADP_SELECBTN_SELC_NAME_";
            this.btnSelectPeek.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelectPeek.UseVisualStyleBackColor = true;
            this.btnSelectPeek.TextChanged += new System.EventHandler(this.btnSelectPeek_TextChanged);
            this.btnSelectPeek.SelectedKeyListChanged += new GTS2D_adp.SelectButton.SelectedKeyListChangedEventHandler(this.btnSelectPeek_SelectedKeyListChanged);
            // 
            // laPeek
            // 
            this.laPeek.AutoSize = true;
            this.laPeek.Location = new System.Drawing.Point(224, 53);
            this.laPeek.Name = "laPeek";
            this.laPeek.Size = new System.Drawing.Size(27, 12);
            this.laPeek.TabIndex = 3;
            this.laPeek.Text = "mm";
            this.laPeek.UnitType = 0;
            // 
            // grbBase
            // 
            this.grbBase.Controls.Add(this.panel1);
            this.grbBase.Controls.Add(this.txtBase);
            this.grbBase.Controls.Add(this.laBase);
            this.grbBase.Controls.Add(this.btnSelectBase);
            this.grbBase.Location = new System.Drawing.Point(9, 34);
            this.grbBase.Name = "grbBase";
            this.grbBase.Size = new System.Drawing.Size(266, 100);
            this.grbBase.TabIndex = 3;
            this.grbBase.TabStop = false;
            this.grbBase.Text = "사면저변";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rdoInfinite);
            this.panel1.Controls.Add(this.rdoBase);
            this.panel1.Location = new System.Drawing.Point(7, 48);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(117, 45);
            this.panel1.TabIndex = 1;
            // 
            // rdoInfinite
            // 
            this.rdoInfinite.AutoSize = true;
            this.rdoInfinite.Location = new System.Drawing.Point(2, 23);
            this.rdoInfinite.Name = "rdoInfinite";
            this.rdoInfinite.Size = new System.Drawing.Size(95, 16);
            this.rdoInfinite.TabIndex = 1;
            this.rdoInfinite.Text = "무한한계조건";
            this.rdoInfinite.UseVisualStyleBackColor = true;
            this.rdoInfinite.CheckedChanged += new System.EventHandler(this.rdoInfinite_CheckedChanged);
            // 
            // rdoBase
            // 
            this.rdoBase.AutoSize = true;
            this.rdoBase.Checked = true;
            this.rdoBase.Location = new System.Drawing.Point(2, 1);
            this.rdoBase.Name = "rdoBase";
            this.rdoBase.Size = new System.Drawing.Size(88, 16);
            this.rdoBase.TabIndex = 0;
            this.rdoBase.TabStop = true;
            this.rdoBase.Text = "측방변위 F1";
            this.rdoBase.UseVisualStyleBackColor = true;
            this.rdoBase.CheckedChanged += new System.EventHandler(this.rdoBase_CheckedChanged);
            // 
            // txtBase
            // 
            this.txtBase.Location = new System.Drawing.Point(155, 48);
            this.txtBase.Name = "txtBase";
            this.txtBase.Size = new System.Drawing.Size(66, 21);
            this.txtBase.TabIndex = 2;
            this.txtBase.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBase.TransValue = true;
            this.txtBase.UnitType = 0;
            this.txtBase.UnitValue = 0D;
            this.txtBase.valueTypeDouble = true;
            // 
            // laBase
            // 
            this.laBase.AutoSize = true;
            this.laBase.Location = new System.Drawing.Point(224, 51);
            this.laBase.Name = "laBase";
            this.laBase.Size = new System.Drawing.Size(27, 12);
            this.laBase.TabIndex = 3;
            this.laBase.Text = "mm";
            this.laBase.UnitType = 0;
            // 
            // btnSelectBase
            // 
            this.btnSelectBase.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSelectBase.Checked = true;
            this.btnSelectBase.GroupControl = null;
            this.btnSelectBase.GroupMode = true;
            this.btnSelectBase.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectBase.Image")));
            this.btnSelectBase.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectBase.InActiveForm = true;
            this.btnSelectBase.Location = new System.Drawing.Point(8, 20);
            this.btnSelectBase.MultiSelectionMode = false;
            this.btnSelectBase.Name = "btnSelectBase";
            this.btnSelectBase.OrgText = "";
            this.btnSelectBase.SelectMode = true;
            this.btnSelectBase.SelectType = GTS2D_adp.SelectType.Curve;
            this.btnSelectBase.Size = new System.Drawing.Size(243, 23);
            this.btnSelectBase.TabIndex = 0;
            this.btnSelectBase.TabStop = true;
            this.btnSelectBase.Text = "IDS_ADP_SELECBTN_SELC_NAME_";
            this.btnSelectBase.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelectBase.UseVisualStyleBackColor = true;
            this.btnSelectBase.TextChanged += new System.EventHandler(this.btnSelectBase_TextChanged);
            this.btnSelectBase.SelectedKeyListChanged += new GTS2D_adp.SelectButton.SelectedKeyListChangedEventHandler(this.btnSelectBase_SelectedKeyListChanged);
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApply.Location = new System.Drawing.Point(220, 248);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(55, 23);
            this.btnApply.TabIndex = 7;
            this.btnApply.Text = "적용";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(159, 248);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(55, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(98, 248);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(55, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // Analbndr
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(284, 282);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grbPeek);
            this.Controls.Add(this.grbBase);
            this.Controls.Add(this.btnBndrSet);
            this.Controls.Add(this.cmbBndrSet);
            this.Controls.Add(this.lblBndrSet);
            this.Name = "Analbndr";
            this.Text = "Analbndr";
            this.Load += new System.EventHandler(this.Analbndr_Load);
            this.grbPeek.ResumeLayout(false);
            this.grbPeek.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.grbBase.ResumeLayout(false);
            this.grbBase.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnBndrSet;
        private GTS2D_adp.BndrSetComboBox cmbBndrSet;
        private System.Windows.Forms.Label lblBndrSet;
        private System.Windows.Forms.GroupBox grbPeek;
        private GTS2D_adp.SelectButton btnSelectPeek;
        private System.Windows.Forms.GroupBox grbBase;
        private GTS2D_adp.UnitText txtPeek;
        private GTS2D_adp.UnitLable laPeek;
        private System.Windows.Forms.RadioButton rdoIsFilled;
        private System.Windows.Forms.RadioButton rdoPeek;
        private GTS2D_adp.UnitText txtBase;
        private GTS2D_adp.UnitLable laBase;
        private System.Windows.Forms.RadioButton rdoInfinite;
        private System.Windows.Forms.RadioButton rdoBase;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnOK;
        private GTS2D_adp.SelectButton btnSelectBase;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
    }
}
