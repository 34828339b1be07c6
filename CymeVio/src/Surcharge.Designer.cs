namespace CymeVio
{
    partial class Surcharge
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Surcharge));
            this.grbLoad = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rdoLinear = new System.Windows.Forms.RadioButton();
            this.rdoSame = new System.Windows.Forms.RadioButton();
            this.UnitP2 = new GTS2D_adp.UnitLable(this.components);
            this.txtP2 = new GTS2D_adp.UnitText(this.components);
            this.laP2 = new System.Windows.Forms.Label();
            this.UnitP1 = new GTS2D_adp.UnitLable(this.components);
            this.txtP1 = new GTS2D_adp.UnitText(this.components);
            this.laP1 = new System.Windows.Forms.Label();
            this.btnSelectP1 = new GTS2D_adp.SelectButton();
            this.btnSelectP2 = new GTS2D_adp.SelectButton();
            this.lblLoadSet = new System.Windows.Forms.Label();
            this.cmbLoadSet = new GTS2D_adp.LoadSetComboBox(this.components);
            this.btnApply = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnLoadSet = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.grbLoad.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // grbLoad
            // 
            this.grbLoad.Controls.Add(this.panel1);
            this.grbLoad.Controls.Add(this.UnitP2);
            this.grbLoad.Controls.Add(this.txtP2);
            this.grbLoad.Controls.Add(this.laP2);
            this.grbLoad.Controls.Add(this.UnitP1);
            this.grbLoad.Controls.Add(this.txtP1);
            this.grbLoad.Controls.Add(this.laP1);
            this.grbLoad.Controls.Add(this.btnSelectP1);
            this.grbLoad.Controls.Add(this.btnSelectP2);
            this.grbLoad.Location = new System.Drawing.Point(12, 184);
            this.grbLoad.Name = "grbLoad";
            this.grbLoad.Size = new System.Drawing.Size(272, 148);
            this.grbLoad.TabIndex = 2;
            this.grbLoad.TabStop = false;
            this.grbLoad.Text = "하중";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rdoLinear);
            this.panel1.Controls.Add(this.rdoSame);
            this.panel1.Location = new System.Drawing.Point(14, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(243, 25);
            this.panel1.TabIndex = 0;
            // 
            // rdoLinear
            // 
            this.rdoLinear.AutoSize = true;
            this.rdoLinear.Location = new System.Drawing.Point(166, 4);
            this.rdoLinear.Name = "rdoLinear";
            this.rdoLinear.Size = new System.Drawing.Size(71, 16);
            this.rdoLinear.TabIndex = 1;
            this.rdoLinear.Text = "선형변화";
            this.rdoLinear.UseVisualStyleBackColor = true;
            this.rdoLinear.CheckedChanged += new System.EventHandler(this.rdoLinear_CheckedChanged);
            // 
            // rdoSame
            // 
            this.rdoSame.AutoSize = true;
            this.rdoSame.Checked = true;
            this.rdoSame.Location = new System.Drawing.Point(10, 4);
            this.rdoSame.Name = "rdoSame";
            this.rdoSame.Size = new System.Drawing.Size(59, 16);
            this.rdoSame.TabIndex = 0;
            this.rdoSame.TabStop = true;
            this.rdoSame.Text = "등분포";
            this.rdoSame.UseVisualStyleBackColor = true;
            this.rdoSame.CheckedChanged += new System.EventHandler(this.rdoSame_CheckedChanged);
            // 
            // UnitP2
            // 
            this.UnitP2.AutoSize = true;
            this.UnitP2.Location = new System.Drawing.Point(204, 125);
            this.UnitP2.Name = "UnitP2";
            this.UnitP2.Size = new System.Drawing.Size(31, 12);
            this.UnitP2.TabIndex = 8;
            this.UnitP2.Text = "F/L2";
            this.UnitP2.UnitType = gdbAdapter.D_UNITSYS._NONE;
            // 
            // txtP2
            // 
            this.txtP2.Location = new System.Drawing.Point(101, 121);
            this.txtP2.Name = "txtP2";
            this.txtP2.Size = new System.Drawing.Size(100, 21);
            this.txtP2.TabIndex = 7;
            this.txtP2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtP2.TransValue = true;
            this.txtP2.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.txtP2.UnitValue = 0D;
            this.txtP2.valueTypeDouble = true;
            // 
            // laP2
            // 
            this.laP2.AutoSize = true;
            this.laP2.Location = new System.Drawing.Point(20, 125);
            this.laP2.Name = "laP2";
            this.laP2.Size = new System.Drawing.Size(19, 12);
            this.laP2.TabIndex = 6;
            this.laP2.Text = "P2";
            // 
            // UnitP1
            // 
            this.UnitP1.AutoSize = true;
            this.UnitP1.Location = new System.Drawing.Point(204, 100);
            this.UnitP1.Name = "UnitP1";
            this.UnitP1.Size = new System.Drawing.Size(31, 12);
            this.UnitP1.TabIndex = 5;
            this.UnitP1.Text = "F/L2";
            this.UnitP1.UnitType = gdbAdapter.D_UNITSYS._NONE;
            // 
            // txtP1
            // 
            this.txtP1.Location = new System.Drawing.Point(101, 96);
            this.txtP1.Name = "txtP1";
            this.txtP1.Size = new System.Drawing.Size(100, 21);
            this.txtP1.TabIndex = 4;
            this.txtP1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtP1.TransValue = true;
            this.txtP1.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.txtP1.UnitValue = 0D;
            this.txtP1.valueTypeDouble = true;
            // 
            // laP1
            // 
            this.laP1.AutoSize = true;
            this.laP1.Location = new System.Drawing.Point(20, 100);
            this.laP1.Name = "laP1";
            this.laP1.Size = new System.Drawing.Size(19, 12);
            this.laP1.TabIndex = 3;
            this.laP1.Text = "P1";
            // 
            // btnSelectP1
            // 
            this.btnSelectP1.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSelectP1.Checked = true;
            this.btnSelectP1.GroupControl = null;
            this.btnSelectP1.GroupMode = true;
            this.btnSelectP1.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectP1.Image")));
            this.btnSelectP1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectP1.InActiveForm = true;
            this.btnSelectP1.Location = new System.Drawing.Point(15, 37);
            this.btnSelectP1.MultiSelectionMode = false;
            this.btnSelectP1.Name = "btnSelectP1";
            this.btnSelectP1.OrgText = "";
            this.btnSelectP1.SelectMode = true;
            this.btnSelectP1.SelectType = GTS2D_adp.SelectType.Line;
            this.btnSelectP1.Size = new System.Drawing.Size(243, 23);
            this.btnSelectP1.TabIndex = 1;
            this.btnSelectP1.TabStop = true;
            this.btnSelectP1.Text = "IDS_ADP_SELECBTN_SELC_NAME_";
            this.btnSelectP1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelectP1.UseVisualStyleBackColor = true;
            this.btnSelectP1.TextChanged += new System.EventHandler(this.btnSelectP1_TextChanged);
            this.btnSelectP1.SelectedKeyListChanged += new GTS2D_adp.SelectButton.SelectedKeyListChangedEventHandler(this.btnSelectP1_SelectedKeyListChanged);
            // 
            // btnSelectP2
            // 
            this.btnSelectP2.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSelectP2.GroupControl = null;
            this.btnSelectP2.GroupMode = true;
            this.btnSelectP2.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectP2.Image")));
            this.btnSelectP2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectP2.InActiveForm = true;
            this.btnSelectP2.Location = new System.Drawing.Point(15, 66);
            this.btnSelectP2.MultiSelectionMode = false;
            this.btnSelectP2.Name = "btnSelectP2";
            this.btnSelectP2.OrgText = "";
            this.btnSelectP2.SelectMode = true;
            this.btnSelectP2.SelectType = GTS2D_adp.SelectType.Line;
            this.btnSelectP2.Size = new System.Drawing.Size(243, 23);
            this.btnSelectP2.TabIndex = 2;
            this.btnSelectP2.Text = "IDS_ADP_SELECBTN_SELC_NAME_";
            this.btnSelectP2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelectP2.UseVisualStyleBackColor = true;
            this.btnSelectP2.TextChanged += new System.EventHandler(this.btnSelectP2_TextChanged);
            this.btnSelectP2.SelectedKeyListChanged += new GTS2D_adp.SelectButton.SelectedKeyListChangedEventHandler(this.btnSelectP2_SelectedKeyListChanged);
            // 
            // lblLoadSet
            // 
            this.lblLoadSet.Location = new System.Drawing.Point(13, 9);
            this.lblLoadSet.Name = "lblLoadSet";
            this.lblLoadSet.Size = new System.Drawing.Size(59, 20);
            this.lblLoadSet.TabIndex = 7;
            this.lblLoadSet.Text = "하중세트";
            this.lblLoadSet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbLoadSet
            // 
            this.cmbLoadSet.DisplayMember = "strValue";
            this.cmbLoadSet.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbLoadSet.DropDownHeight = 200;
            this.cmbLoadSet.FormattingEnabled = true;
            this.cmbLoadSet.IntegralHeight = false;
            this.cmbLoadSet.IsMeasuring = true;
            this.cmbLoadSet.ItemHeight = 12;
            this.cmbLoadSet.Location = new System.Drawing.Point(76, 9);
            this.cmbLoadSet.Name = "cmbLoadSet";
            this.cmbLoadSet.NewItemColor = System.Drawing.Color.DodgerBlue;
            this.cmbLoadSet.Size = new System.Drawing.Size(172, 18);
            this.cmbLoadSet.TabIndex = 0;
            this.cmbLoadSet.ValueMember = "Key";
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApply.Location = new System.Drawing.Point(229, 340);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(55, 23);
            this.btnApply.TabIndex = 6;
            this.btnApply.Text = "적용";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(168, 340);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(55, 23);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(107, 340);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(55, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::CymeVio.Properties.Resources.soli_load;
            this.pictureBox1.Location = new System.Drawing.Point(13, 33);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(270, 147);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            // 
            // btnLoadSet
            // 
            this.btnLoadSet.Image = global::CymeVio.Properties.Resources.Load_16;
            this.btnLoadSet.Location = new System.Drawing.Point(257, 7);
            this.btnLoadSet.Name = "btnLoadSet";
            this.btnLoadSet.Size = new System.Drawing.Size(26, 23);
            this.btnLoadSet.TabIndex = 1;
            this.btnLoadSet.UseVisualStyleBackColor = true;
            this.btnLoadSet.Click += new System.EventHandler(this.btnLoadSet_Click);
            // 
            // btnReset
            // 
            this.btnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnReset.Image = global::CymeVio.Properties.Resources.reset_16;
            this.btnReset.Location = new System.Drawing.Point(12, 340);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(25, 23);
            this.btnReset.TabIndex = 3;
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // Surcharge
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(296, 372);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnLoadSet);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblLoadSet);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.cmbLoadSet);
            this.Controls.Add(this.grbLoad);
            this.Name = "Surcharge";
            this.Text = "Surcharge";
            this.Load += new System.EventHandler(this.Surcharge_Load);
            this.grbLoad.ResumeLayout(false);
            this.grbLoad.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grbLoad;
        private GTS2D_adp.SelectButton btnSelectP2;
        private GTS2D_adp.SelectButton btnSelectP1;
        private GTS2D_adp.UnitLable UnitP2;
        private GTS2D_adp.UnitText txtP2;
        private System.Windows.Forms.Label laP2;
        private GTS2D_adp.UnitLable UnitP1;
        private GTS2D_adp.UnitText txtP1;
        private System.Windows.Forms.Label laP1;
        private System.Windows.Forms.Button btnLoadSet;
        private System.Windows.Forms.Label lblLoadSet;
        private GTS2D_adp.LoadSetComboBox cmbLoadSet;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.RadioButton rdoLinear;
        private System.Windows.Forms.RadioButton rdoSame;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Panel panel1;
    }
}
