namespace CymeVio
{
    partial class StructuralPropertyStiffnessForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnReset;
        private GTS2D_adp.SelectButton btnSelectElements;
        private System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.GroupBox grpAttr;
        private System.Windows.Forms.ListView lstAttr;
        private System.Windows.Forms.ColumnHeader colID;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.Label lblArea;
        private System.Windows.Forms.Label lblIy;
        private System.Windows.Forms.Label lblRy;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Button btnModify;
        private GTS2D_adp.UnitText txtArea;
        private GTS2D_adp.UnitText txtIy;
        private GTS2D_adp.UnitText txtRy;
        private GTS2D_adp.UnitLable unitArea;
        private GTS2D_adp.UnitLable unitIy;
        private GTS2D_adp.UnitLable unitRy;
        private System.Windows.Forms.Button btnDel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StructuralPropertyStiffnessForm));
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnSelectElements = new GTS2D_adp.SelectButton();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.lblType = new System.Windows.Forms.Label();
            this.grpAttr = new System.Windows.Forms.GroupBox();
            this.lstAttr = new System.Windows.Forms.ListView();
            this.colID = new System.Windows.Forms.ColumnHeader();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.lblArea = new System.Windows.Forms.Label();
            this.lblIy = new System.Windows.Forms.Label();
            this.lblRy = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.btnModify = new System.Windows.Forms.Button();
            this.txtArea = new GTS2D_adp.UnitText(this.components);
            this.txtIy = new GTS2D_adp.UnitText(this.components);
            this.txtRy = new GTS2D_adp.UnitText(this.components);
            this.unitArea = new GTS2D_adp.UnitLable(this.components);
            this.unitIy = new GTS2D_adp.UnitLable(this.components);
            this.unitRy = new GTS2D_adp.UnitLable(this.components);
            this.btnDel = new System.Windows.Forms.Button();
            this.grpAttr.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(375, 236);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 23;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(132, 236);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 21;
            this.btnOk.Text = "추가";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnReset
            // 
            this.btnReset.Image = global::CymeVio.Properties.Resources.reset_16;
            this.btnReset.Location = new System.Drawing.Point(15, 236);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(25, 23);
            this.btnReset.TabIndex = 20;
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnSelectElements
            // 
            this.btnSelectElements.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSelectElements.Checked = true;
            this.btnSelectElements.GroupControl = null;
            this.btnSelectElements.GroupMode = true;
            this.btnSelectElements.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectElements.Image")));
            this.btnSelectElements.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectElements.InActiveForm = true;
            this.btnSelectElements.Location = new System.Drawing.Point(216, 79);
            this.btnSelectElements.MultiSelectionMode = true;
            this.btnSelectElements.Name = "btnSelectElements";
            this.btnSelectElements.OrgText = "";
            this.btnSelectElements.SelectMode = true;
            this.btnSelectElements.SelectType = GTS2D_adp.SelectType._2DELEM;
            this.btnSelectElements.Size = new System.Drawing.Size(234, 23);
            this.btnSelectElements.TabIndex = 7;
            this.btnSelectElements.TabStop = true;
            this.btnSelectElements.Text = "IDS_ADP_SELECBTN_SELC_NAME_";
            this.btnSelectElements.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelectElements.UseVisualStyleBackColor = true;
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Items.AddRange(new object[] {
            "2D 요소",
            "요소망"});
            this.cmbType.Location = new System.Drawing.Point(283, 53);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(167, 20);
            this.cmbType.TabIndex = 6;
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(214, 56);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(29, 12);
            this.lblType.TabIndex = 5;
            this.lblType.Text = "종류";
            // 
            // grpAttr
            // 
            this.grpAttr.Controls.Add(this.lstAttr);
            this.grpAttr.Location = new System.Drawing.Point(12, 12);
            this.grpAttr.Name = "grpAttr";
            this.grpAttr.Size = new System.Drawing.Size(189, 214);
            this.grpAttr.TabIndex = 1;
            this.grpAttr.TabStop = false;
            this.grpAttr.Text = "데이터";
            // 
            // lstAttr
            // 
            this.lstAttr.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colID,
            this.colName});
            this.lstAttr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstAttr.FullRowSelect = true;
            this.lstAttr.GridLines = true;
            this.lstAttr.HideSelection = false;
            this.lstAttr.Location = new System.Drawing.Point(3, 17);
            this.lstAttr.MultiSelect = false;
            this.lstAttr.Name = "lstAttr";
            this.lstAttr.ShowItemToolTips = true;
            this.lstAttr.Size = new System.Drawing.Size(183, 194);
            this.lstAttr.TabIndex = 2;
            this.lstAttr.UseCompatibleStateImageBehavior = false;
            this.lstAttr.View = System.Windows.Forms.View.Details;
            this.lstAttr.SelectedIndexChanged += new System.EventHandler(this.lstAttr_SelectedIndexChanged);
            // 
            // colID
            // 
            this.colID.Text = "ID";
            this.colID.Width = 40;
            // 
            // colName
            // 
            this.colName.Text = "Name";
            this.colName.Width = 136;
            // 
            // lblArea
            // 
            this.lblArea.AutoSize = true;
            this.lblArea.Location = new System.Drawing.Point(214, 121);
            this.lblArea.Name = "lblArea";
            this.lblArea.Size = new System.Drawing.Size(29, 12);
            this.lblArea.TabIndex = 8;
            this.lblArea.Text = "면적";
            // 
            // lblIy
            // 
            this.lblIy.AutoSize = true;
            this.lblIy.Location = new System.Drawing.Point(214, 148);
            this.lblIy.Name = "lblIy";
            this.lblIy.Size = new System.Drawing.Size(15, 12);
            this.lblIy.TabIndex = 11;
            this.lblIy.Text = "Iy";
            // 
            // lblRy
            // 
            this.lblRy.AutoSize = true;
            this.lblRy.Location = new System.Drawing.Point(214, 175);
            this.lblRy.Name = "lblRy";
            this.lblRy.Size = new System.Drawing.Size(20, 12);
            this.lblRy.TabIndex = 17;
            this.lblRy.Text = "Ry";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(283, 26);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(119, 21);
            this.txtName.TabIndex = 4;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(214, 29);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(29, 12);
            this.lblName.TabIndex = 3;
            this.lblName.Text = "이름";
            // 
            // btnModify
            // 
            this.btnModify.Location = new System.Drawing.Point(213, 236);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(75, 23);
            this.btnModify.TabIndex = 22;
            this.btnModify.Text = "수정";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // txtArea
            // 
            this.txtArea.Location = new System.Drawing.Point(283, 118);
            this.txtArea.Name = "txtArea";
            this.txtArea.ReadOnly = true;
            this.txtArea.Size = new System.Drawing.Size(119, 21);
            this.txtArea.TabIndex = 9;
            this.txtArea.Text = "0";
            this.txtArea.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtArea.TransValue = true;
            this.txtArea.UnitType = 0;
            this.txtArea.UnitValue = 0D;
            this.txtArea.valueTypeDouble = true;
            // 
            // txtIy
            // 
            this.txtIy.Location = new System.Drawing.Point(283, 145);
            this.txtIy.Name = "txtIy";
            this.txtIy.ReadOnly = true;
            this.txtIy.Size = new System.Drawing.Size(119, 21);
            this.txtIy.TabIndex = 12;
            this.txtIy.Text = "0";
            this.txtIy.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtIy.TransValue = true;
            this.txtIy.UnitType = 0;
            this.txtIy.UnitValue = 0D;
            this.txtIy.valueTypeDouble = true;
            // 
            // txtRy
            // 
            this.txtRy.Location = new System.Drawing.Point(283, 172);
            this.txtRy.Name = "txtRy";
            this.txtRy.ReadOnly = true;
            this.txtRy.Size = new System.Drawing.Size(119, 21);
            this.txtRy.TabIndex = 18;
            this.txtRy.Text = "0";
            this.txtRy.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRy.TransValue = true;
            this.txtRy.UnitType = 0;
            this.txtRy.UnitValue = 0D;
            this.txtRy.valueTypeDouble = true;
            // 
            // unitArea
            // 
            this.unitArea.AutoSize = true;
            this.unitArea.Location = new System.Drawing.Point(408, 121);
            this.unitArea.Name = "unitArea";
            this.unitArea.Size = new System.Drawing.Size(22, 12);
            this.unitArea.TabIndex = 10;
            this.unitArea.Text = "m2";
            this.unitArea.UnitType = 0;
            // 
            // unitIy
            // 
            this.unitIy.AutoSize = true;
            this.unitIy.Location = new System.Drawing.Point(408, 148);
            this.unitIy.Name = "unitIy";
            this.unitIy.Size = new System.Drawing.Size(22, 12);
            this.unitIy.TabIndex = 13;
            this.unitIy.Text = "m4";
            this.unitIy.UnitType = 0;
            // 
            // unitRy
            // 
            this.unitRy.AutoSize = true;
            this.unitRy.Location = new System.Drawing.Point(408, 175);
            this.unitRy.Name = "unitRy";
            this.unitRy.Size = new System.Drawing.Size(16, 12);
            this.unitRy.TabIndex = 19;
            this.unitRy.Text = "m";
            this.unitRy.UnitType = 0;
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(294, 236);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(75, 23);
            this.btnDel.TabIndex = 24;
            this.btnDel.Text = "삭제";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // StructuralPropertyStiffnessForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(465, 269);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.unitRy);
            this.Controls.Add(this.unitIy);
            this.Controls.Add(this.unitArea);
            this.Controls.Add(this.txtRy);
            this.Controls.Add(this.txtIy);
            this.Controls.Add(this.txtArea);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.lblRy);
            this.Controls.Add(this.lblIy);
            this.Controls.Add(this.lblArea);
            this.Controls.Add(this.grpAttr);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.btnSelectElements);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOk);
            this.Name = "StructuralPropertyStiffnessForm";
            this.Text = "강성계산";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.grpAttr.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
