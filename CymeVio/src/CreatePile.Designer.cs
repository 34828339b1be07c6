namespace CymeVio
{
    partial class CreatePile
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreatePile));
            this.grpMethod = new System.Windows.Forms.GroupBox();
            this.rdoFromNode = new System.Windows.Forms.RadioButton();
            this.btnSelectObjects = new GTS2D_adp.SelectButton();
            this.rdoFromCurve = new System.Windows.Forms.RadioButton();
            this.grpAttribute = new System.Windows.Forms.GroupBox();
            this.cmbAttr = new GTS2D_adp.ComboAttr(this.components);
            this.edtAttr = new GTS2D_adp.EditAttr();
            this.btnAttr = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.grpMeshSet = new System.Windows.Forms.GroupBox();
            this.btnMeshSet = new System.Windows.Forms.Button();
            this.cmbMeshSet = new GTS2D_adp.MeshSetComboBox(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.grpMethod.SuspendLayout();
            this.grpAttribute.SuspendLayout();
            this.grpMeshSet.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpMethod
            // 
            this.grpMethod.Controls.Add(this.panel1);
            this.grpMethod.Controls.Add(this.btnSelectObjects);
            this.grpMethod.Location = new System.Drawing.Point(11, 120);
            this.grpMethod.Name = "grpMethod";
            this.grpMethod.Size = new System.Drawing.Size(269, 78);
            this.grpMethod.TabIndex = 2;
            this.grpMethod.TabStop = false;
            this.grpMethod.Text = "객체 선택";
            // 
            // rdoFromNode
            // 
            this.rdoFromNode.AutoSize = true;
            this.rdoFromNode.Location = new System.Drawing.Point(129, 3);
            this.rdoFromNode.Name = "rdoFromNode";
            this.rdoFromNode.Size = new System.Drawing.Size(93, 16);
            this.rdoFromNode.TabIndex = 1;
            this.rdoFromNode.Text = "절점으로부터 생성";
            this.rdoFromNode.UseVisualStyleBackColor = true;
            this.rdoFromNode.CheckedChanged += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // btnSelectObjects
            // 
            this.btnSelectObjects.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSelectObjects.Checked = true;
            this.btnSelectObjects.GroupControl = null;
            this.btnSelectObjects.GroupMode = true;
            this.btnSelectObjects.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectObjects.Image")));
            this.btnSelectObjects.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectObjects.InActiveForm = true;
            this.btnSelectObjects.Location = new System.Drawing.Point(6, 47);
            this.btnSelectObjects.MultiSelectionMode = true;
            this.btnSelectObjects.Name = "btnSelectObjects";
            this.btnSelectObjects.OrgText = "";
            this.btnSelectObjects.SelectMode = true;
            this.btnSelectObjects.SelectType = GTS2D_adp.SelectType.SHAPE;
            this.btnSelectObjects.Size = new System.Drawing.Size(254, 23);
            this.btnSelectObjects.TabIndex = 1;
            this.btnSelectObjects.TabStop = true;
            this.btnSelectObjects.Text = "Select Shape(s)";
            this.btnSelectObjects.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelectObjects.UseVisualStyleBackColor = true;
            // 
            // rdoFromCurve
            // 
            this.rdoFromCurve.AutoSize = true;
            this.rdoFromCurve.Checked = true;
            this.rdoFromCurve.Location = new System.Drawing.Point(12, 3);
            this.rdoFromCurve.Name = "rdoFromCurve";
            this.rdoFromCurve.Size = new System.Drawing.Size(85, 16);
            this.rdoFromCurve.TabIndex = 0;
            this.rdoFromCurve.TabStop = true;
            this.rdoFromCurve.Text = "커브로부터 생성";
            this.rdoFromCurve.UseVisualStyleBackColor = true;
            this.rdoFromCurve.CheckedChanged += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // grpAttribute
            // 
            this.grpAttribute.Controls.Add(this.cmbAttr);
            this.grpAttribute.Controls.Add(this.edtAttr);
            this.grpAttribute.Controls.Add(this.btnAttr);
            this.grpAttribute.Location = new System.Drawing.Point(11, 66);
            this.grpAttribute.Name = "grpAttribute";
            this.grpAttribute.Size = new System.Drawing.Size(269, 48);
            this.grpAttribute.TabIndex = 1;
            this.grpAttribute.TabStop = false;
            this.grpAttribute.Text = "구조특성";
            // 
            // cmbAttr
            // 
            this.cmbAttr.DisplayMember = "strValue";
            this.cmbAttr.ValueMember = "Key";
            this.cmbAttr.DropDownHeight = 200;
            this.cmbAttr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAttr.FormattingEnabled = true;
            this.cmbAttr.IntegralHeight = false;
            this.cmbAttr.Location = new System.Drawing.Point(48, 20);
            this.cmbAttr.Name = "cmbAttr";
            this.cmbAttr.Size = new System.Drawing.Size(186, 20);
            this.cmbAttr.TabIndex = 2;
            // 
            // edtAttr
            // 
            this.edtAttr.Location = new System.Drawing.Point(6, 20);
            this.edtAttr.Multiline = true;
            this.edtAttr.Name = "edtAttr";
            this.edtAttr.Size = new System.Drawing.Size(40, 20);
            this.edtAttr.TabIndex = 1;
            this.edtAttr.Text = "0";
            this.edtAttr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnAttr
            // 
            this.btnAttr.Image = global::CymeVio.Properties.Resources.Attribute_16;
            this.btnAttr.Location = new System.Drawing.Point(240, 18);
            this.btnAttr.Name = "btnAttr";
            this.btnAttr.Size = new System.Drawing.Size(23, 23);
            this.btnAttr.TabIndex = 3;
            this.btnAttr.UseVisualStyleBackColor = true;
            this.btnAttr.Click += new System.EventHandler(this.btnAttr_Click);
            // 
            // btnReset
            // 
            this.btnReset.Image = global::CymeVio.Properties.Resources.reset_16;
            this.btnReset.Location = new System.Drawing.Point(12, 205);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(25, 23);
            this.btnReset.TabIndex = 3;
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(102, 204);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(55, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(163, 204);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(55, 23);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(225, 204);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(55, 23);
            this.btnApply.TabIndex = 6;
            this.btnApply.Text = "적용";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // grpMeshSet
            // 
            this.grpMeshSet.Controls.Add(this.btnMeshSet);
            this.grpMeshSet.Controls.Add(this.cmbMeshSet);
            this.grpMeshSet.Location = new System.Drawing.Point(11, 12);
            this.grpMeshSet.Name = "grpMeshSet";
            this.grpMeshSet.Size = new System.Drawing.Size(269, 48);
            this.grpMeshSet.TabIndex = 0;
            this.grpMeshSet.TabStop = false;
            this.grpMeshSet.Text = "요소망세트";
            // 
            // btnMeshSet
            // 
            this.btnMeshSet.Image = global::CymeVio.Properties.Resources.mesh_16;
            this.btnMeshSet.Location = new System.Drawing.Point(240, 18);
            this.btnMeshSet.Name = "btnMeshSet";
            this.btnMeshSet.Size = new System.Drawing.Size(23, 23);
            this.btnMeshSet.TabIndex = 1;
            this.btnMeshSet.UseVisualStyleBackColor = true;
            this.btnMeshSet.Click += new System.EventHandler(this.OnClickBtnMeshSet);
            // 
            // cmbMeshSet
            // 
            this.cmbMeshSet.DisplayMember = "strValue";
            this.cmbMeshSet.ValueMember = "Key";
            this.cmbMeshSet.DropDownHeight = 200;
            this.cmbMeshSet.FormattingEnabled = true;
            this.cmbMeshSet.IntegralHeight = false;
            this.cmbMeshSet.Location = new System.Drawing.Point(6, 19);
            this.cmbMeshSet.Name = "cmbMeshSet";
            this.cmbMeshSet.Size = new System.Drawing.Size(228, 20);
            this.cmbMeshSet.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rdoFromCurve);
            this.panel1.Controls.Add(this.rdoFromNode);
            this.panel1.Location = new System.Drawing.Point(7, 20);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(253, 21);
            this.panel1.TabIndex = 0;
            // 
            // CreatePile
            // 
            this.AcceptButton = this.btnApply;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(292, 235);
            this.Controls.Add(this.grpMeshSet);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.grpAttribute);
            this.Controls.Add(this.grpMethod);
            this.Name = "CreatePile";
            this.Text = "말뚝요소 생성";
            this.Load += new System.EventHandler(this.CreatePile_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.grpMethod.ResumeLayout(false);
            this.grpAttribute.ResumeLayout(false);
            this.grpAttribute.PerformLayout();
            this.grpMeshSet.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grpMethod;
        private System.Windows.Forms.RadioButton rdoFromNode;
        private System.Windows.Forms.RadioButton rdoFromCurve;
        private System.Windows.Forms.GroupBox grpAttribute;
        private System.Windows.Forms.Button btnAttr;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnApply;
        private GTS2D_adp.ComboAttr cmbAttr;
        private GTS2D_adp.EditAttr edtAttr;
        private GTS2D_adp.SelectButton btnSelectObjects;
        private System.Windows.Forms.GroupBox grpMeshSet;
        private System.Windows.Forms.Button btnMeshSet;
        private GTS2D_adp.MeshSetComboBox cmbMeshSet;
        private System.Windows.Forms.Panel panel1;
    }
}
