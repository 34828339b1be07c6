namespace CymeVio
{
	partial class CreateNodalMass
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateNodalMass));
            this.cmbAttr = new GTS2D_adp.ComboAttr(this.components);
            this.cmbMeshSet = new GTS2D_adp.MeshSetComboBox(this.components);
            this.grpAttribute = new System.Windows.Forms.GroupBox();
            this.edtAttr = new GTS2D_adp.EditAttr();
            this.btnAttribute = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnSelectNode = new GTS2D_adp.SelectButton();
            this.grpMeshSet = new System.Windows.Forms.GroupBox();
            this.btnMeshSet = new System.Windows.Forms.Button();
            this.grpAttribute.SuspendLayout();
            this.grpMeshSet.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpAttribute
            // 
            this.grpAttribute.Controls.Add(this.edtAttr);
            this.grpAttribute.Controls.Add(this.cmbAttr);
            this.grpAttribute.Controls.Add(this.btnAttribute);
            this.grpAttribute.Location = new System.Drawing.Point(12, 66);
            this.grpAttribute.Name = "grpAttribute";
            this.grpAttribute.Size = new System.Drawing.Size(268, 48);
            this.grpAttribute.TabIndex = 2;
            this.grpAttribute.TabStop = false;
            this.grpAttribute.Text = "구조특성";
            // 
            // edtAttr
            // 
            this.edtAttr.Location = new System.Drawing.Point(6, 20);
            this.edtAttr.Multiline = true;
            this.edtAttr.Name = "edtAttr";
            this.edtAttr.Size = new System.Drawing.Size(40, 20);
            this.edtAttr.TabIndex = 0;
            this.edtAttr.Text = "0";
            this.edtAttr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cmbAttr
            // 
            this.cmbAttr.DisplayMember = "strValue";
            this.cmbAttr.DropDownHeight = 200;
            this.cmbAttr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAttr.FormattingEnabled = true;
            this.cmbAttr.IntegralHeight = false;
            this.cmbAttr.Location = new System.Drawing.Point(54, 20);
            this.cmbAttr.Name = "cmbAttr";
            this.cmbAttr.Size = new System.Drawing.Size(178, 20);
            this.cmbAttr.TabIndex = 4;
            this.cmbAttr.ValueMember = "Key";
            // 
            // btnAttribute
            // 
            this.btnAttribute.Image = global::CymeVio.Properties.Resources.Attribute_16;
            this.btnAttribute.Location = new System.Drawing.Point(237, 19);
            this.btnAttribute.Name = "btnAttribute";
            this.btnAttribute.Size = new System.Drawing.Size(23, 23);
            this.btnAttribute.TabIndex = 2;
            this.btnAttribute.UseVisualStyleBackColor = true;
            this.btnAttribute.Click += new System.EventHandler(this.btnAttribute_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(225, 156);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(55, 23);
            this.btnApply.TabIndex = 7;
            this.btnApply.Text = "적용";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(163, 156);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(55, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(102, 156);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(55, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnReset
            // 
            this.btnReset.Image = global::CymeVio.Properties.Resources.reset_16;
            this.btnReset.Location = new System.Drawing.Point(12, 156);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(25, 23);
            this.btnReset.TabIndex = 4;
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnSelectNode
            // 
            this.btnSelectNode.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSelectNode.Checked = true;
            this.btnSelectNode.GroupControl = null;
            this.btnSelectNode.GroupMode = true;
            this.btnSelectNode.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectNode.Image")));
            this.btnSelectNode.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectNode.InActiveForm = true;
            this.btnSelectNode.Location = new System.Drawing.Point(18, 124);
            this.btnSelectNode.MultiSelectionMode = false;
            this.btnSelectNode.Name = "btnSelectNode";
            this.btnSelectNode.OrgText = "";
            this.btnSelectNode.SelectMode = true;
            this.btnSelectNode.SelectType = GTS2D_adp.SelectType.Node;
            this.btnSelectNode.Size = new System.Drawing.Size(254, 23);
            this.btnSelectNode.TabIndex = 0;
            this.btnSelectNode.TabStop = true;
            this.btnSelectNode.Text = "IDS_ADP_SELECBTN_SELC_NAME_";
            this.btnSelectNode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelectNode.UseVisualStyleBackColor = true;
            // 
            // grpMeshSet
            // 
            this.grpMeshSet.Controls.Add(this.btnMeshSet);
            this.grpMeshSet.Controls.Add(this.cmbMeshSet);
            this.grpMeshSet.Location = new System.Drawing.Point(12, 12);
            this.grpMeshSet.Name = "grpMeshSet";
            this.grpMeshSet.Size = new System.Drawing.Size(268, 48);
            this.grpMeshSet.TabIndex = 0;
            this.grpMeshSet.TabStop = false;
            this.grpMeshSet.Text = "요소망세트";
            // 
            // btnMeshSet
            // 
            this.btnMeshSet.Image = global::CymeVio.Properties.Resources.mesh_16;
            this.btnMeshSet.Location = new System.Drawing.Point(239, 19);
            this.btnMeshSet.Name = "btnMeshSet";
            this.btnMeshSet.Size = new System.Drawing.Size(23, 23);
            this.btnMeshSet.TabIndex = 1;
            this.btnMeshSet.UseVisualStyleBackColor = true;
            // 
            // cmbMeshSet
            // 
            this.cmbMeshSet.DisplayMember = "strValue";
            this.cmbMeshSet.DropDownHeight = 200;
            this.cmbMeshSet.FormattingEnabled = true;
            this.cmbMeshSet.IntegralHeight = false;
            this.cmbMeshSet.Location = new System.Drawing.Point(7, 22);
            this.cmbMeshSet.Name = "cmbMeshSet";
            this.cmbMeshSet.Size = new System.Drawing.Size(223, 20);
            this.cmbMeshSet.TabIndex = 0;
            this.cmbMeshSet.ValueMember = "Key";
            // 
            // CreateNodalMass
            // 
            this.AcceptButton = this.btnApply;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(292, 189);
            this.Controls.Add(this.btnSelectNode);
            this.Controls.Add(this.grpMeshSet);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.grpAttribute);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Name = "CreateNodalMass";
            this.Text = "스프링/댐퍼요소 생성";
            this.Load += new System.EventHandler(this.CreateNodalMass_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.grpAttribute.ResumeLayout(false);
            this.grpAttribute.PerformLayout();
            this.grpMeshSet.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.GroupBox grpAttribute;
		private System.Windows.Forms.Button btnAttribute;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnReset;
		private GTS2D_adp.ComboAttr cmbAttr;
		private GTS2D_adp.EditAttr edtAttr;
		private GTS2D_adp.SelectButton btnSelectNode;
		private System.Windows.Forms.GroupBox grpMeshSet;
		private System.Windows.Forms.Button btnMeshSet;
		private GTS2D_adp.MeshSetComboBox cmbMeshSet;
	}
}
