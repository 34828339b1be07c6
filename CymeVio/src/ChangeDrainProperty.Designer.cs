namespace CymeVio
{
    partial class ChangeDrainProperty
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

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChangeDrainProperty));
            this.grpDrainProp = new System.Windows.Forms.GroupBox();
            this.editDrainProp = new GTS2D_adp.EditAttr();
            this.btnDrainProp = new System.Windows.Forms.Button();
            this.grpSelectSurf = new System.Windows.Forms.GroupBox();
            this.cmbBndrSet = new GTS2D_adp.BndrSetComboBox(this.components);
            this.cmbDrainProp = new GTS2D_adp.ComboAttr(this.components);
            this.btnSelectSurface = new GTS2D_adp.SelectButton();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.lblBndrSet = new System.Windows.Forms.Label();
            this.btnBndrSet = new System.Windows.Forms.Button();
            this.grpDrainProp.SuspendLayout();
            this.grpSelectSurf.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbAttr
            // 
            this.cmbDrainProp.DisplayMember = "strValue";
            this.cmbDrainProp.DropDownHeight = 200;
            this.cmbDrainProp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDrainProp.FormattingEnabled = true;
            this.cmbDrainProp.IntegralHeight = false;
            this.cmbDrainProp.Location = new System.Drawing.Point(51, 20);
            this.cmbDrainProp.Name = "cmbAttr";
            this.cmbDrainProp.Size = new System.Drawing.Size(178, 21);
            this.cmbDrainProp.TabIndex = 1;
            this.cmbDrainProp.ValueMember = "Key";
            // 
            // grpDrainProp
            // 
            this.grpDrainProp.Controls.Add(this.editDrainProp);
            this.grpDrainProp.Controls.Add(this.btnDrainProp);
            this.grpDrainProp.Controls.Add(this.cmbDrainProp);
            this.grpDrainProp.Location = new System.Drawing.Point(11, 98);
            this.grpDrainProp.Name = "grpDrainProp";
            this.grpDrainProp.Size = new System.Drawing.Size(265, 51);
            this.grpDrainProp.TabIndex = 4;
            this.grpDrainProp.TabStop = false;
            this.grpDrainProp.Text = "배수재특성";
            // 
            // editDrainProp
            // 
            this.editDrainProp.Location = new System.Drawing.Point(7, 20);
            this.editDrainProp.Name = "editDrainProp";
            this.editDrainProp.Size = new System.Drawing.Size(40, 21);
            this.editDrainProp.TabIndex = 0;
            this.editDrainProp.Text = "0";
            this.editDrainProp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnDrainProp
            // 
            this.btnDrainProp.BackColor = System.Drawing.SystemColors.Control;
            this.btnDrainProp.Image = global::CymeVio.Properties.Resources.Attribute_16;
            this.btnDrainProp.Location = new System.Drawing.Point(233, 19);
            this.btnDrainProp.Name = "btnDrainProp";
            this.btnDrainProp.Size = new System.Drawing.Size(26, 23);
            this.btnDrainProp.TabIndex = 1;
            this.btnDrainProp.UseVisualStyleBackColor = false;
            this.btnDrainProp.Click += new System.EventHandler(btnDrainProp_Click);
            // 
            // cmbBndrSet
            // 
            this.cmbBndrSet.DisplayMember = "strValue";
            this.cmbBndrSet.DropDownHeight = 200;
            this.cmbBndrSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cmbBndrSet.FormattingEnabled = true;
            this.cmbBndrSet.IntegralHeight = false;
            this.cmbBndrSet.Location = new System.Drawing.Point(99, 14);
            this.cmbBndrSet.Name = "cmbBndrSet";
            this.cmbBndrSet.Size = new System.Drawing.Size(145, 20);
            this.cmbBndrSet.TabIndex = 2;
            this.cmbBndrSet.ValueMember = "Key";
            // 
            // grpSelectSurf
            // 
            this.grpSelectSurf.Controls.Add(this.btnSelectSurface);
            this.grpSelectSurf.Location = new System.Drawing.Point(11, 41);
            this.grpSelectSurf.Name = "grpSelectSurf";
            this.grpSelectSurf.Size = new System.Drawing.Size(265, 51);
            this.grpSelectSurf.TabIndex = 3;
            this.grpSelectSurf.TabStop = false;
            this.grpSelectSurf.Text = "면 선택";
            // 
            // btnSelectSurface
            // 
            this.btnSelectSurface.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSelectSurface.Checked = true;
            this.btnSelectSurface.GroupControl = null;
            this.btnSelectSurface.GroupMode = true;
            this.btnSelectSurface.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectSurface.Image")));
            this.btnSelectSurface.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectSurface.InActiveForm = true;
            this.btnSelectSurface.Location = new System.Drawing.Point(7, 19);
            this.btnSelectSurface.MultiSelectionMode = true;
            this.btnSelectSurface.Name = "btnSelectSurface";
            this.btnSelectSurface.OrgText = "";
            this.btnSelectSurface.SelectMode = true;
            this.btnSelectSurface.SelectType = GTS2D_adp.SelectType.SURFACE;
            this.btnSelectSurface.Size = new System.Drawing.Size(252, 23);
            this.btnSelectSurface.TabIndex = 0;
            this.btnSelectSurface.TabStop = true;
            this.btnSelectSurface.Text = "면 선택";
            this.btnSelectSurface.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelectSurface.UseVisualStyleBackColor = true;
            // 
            // btnReset
            // 
            this.btnReset.Image = global::CymeVio.Properties.Resources.reset_16;
            this.btnReset.Location = new System.Drawing.Point(11, 157);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(25, 23);
            this.btnReset.TabIndex = 8;
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(221, 157);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(55, 23);
            this.btnApply.TabIndex = 5;
            this.btnApply.Text = "적용";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(160, 157);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(55, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "닫기";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(99, 157);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(55, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblBndrSet
            // 
            this.lblBndrSet.AutoSize = true;
            this.lblBndrSet.Location = new System.Drawing.Point(9, 17);
            this.lblBndrSet.Name = "lblBndrSet";
            this.lblBndrSet.Size = new System.Drawing.Size(80, 12);
            this.lblBndrSet.TabIndex = 0;
            this.lblBndrSet.Text = "경계세트";
            // 
            // btnBndrSet
            // 
            this.btnBndrSet.Image = global::CymeVio.Properties.Resources.Boundary_16;
            this.btnBndrSet.Location = new System.Drawing.Point(250, 12);
            this.btnBndrSet.Name = "btnBndrSet";
            this.btnBndrSet.Size = new System.Drawing.Size(26, 23);
            this.btnBndrSet.TabIndex = 9;
            this.btnBndrSet.UseVisualStyleBackColor = true;
            this.btnBndrSet.Click += new System.EventHandler(this.btnBndrSet_Click);
            // 
            // ChangeDrainProperty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(289, 192);
            this.Controls.Add(this.btnBndrSet);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblBndrSet);
            this.Controls.Add(this.grpDrainProp);
            this.Controls.Add(this.grpSelectSurf);
            this.Controls.Add(this.cmbBndrSet);
            this.Name = "ChangeDrainProperty";
            this.Text = "배수재특성 변경 정의";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.grpDrainProp.ResumeLayout(false);
            this.grpDrainProp.PerformLayout();
            this.grpSelectSurf.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblBndrSet;
        private GTS2D_adp.BndrSetComboBox cmbBndrSet;
        private System.Windows.Forms.GroupBox grpDrainProp;
        private System.Windows.Forms.Button btnDrainProp;
        private System.Windows.Forms.GroupBox grpSelectSurf;
        private GTS2D_adp.SelectButton btnSelectSurface;
        private GTS2D_adp.ComboAttr cmbDrainProp;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private GTS2D_adp.EditAttr editDrainProp;
        private System.Windows.Forms.Button btnBndrSet;

    }
}
