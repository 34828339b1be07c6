using GTS2D_adp;

namespace CymeVio
{
    partial class CreateLink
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

        #region Windows Form Designer generated code

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateLink));
            this.grpLinkType = new System.Windows.Forms.GroupBox();
            this.rdoElasticLink = new System.Windows.Forms.RadioButton();
            this.rdoRigidLink = new System.Windows.Forms.RadioButton();
            this.grpAttribute = new System.Windows.Forms.GroupBox();
            this.cmbAttr = new GTS2D_adp.ComboAttr(this.components);
            this.edtAttr = new GTS2D_adp.EditAttr();
            this.btnAttribute = new System.Windows.Forms.Button();
            this.btnSelectNode2 = new GTS2D_adp.SelectButton();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnSelectNode1 = new GTS2D_adp.SelectButton();
            this.grpMeshSet = new System.Windows.Forms.GroupBox();
            this.btnMeshSet = new System.Windows.Forms.Button();
            this.cmbMeshSet = new GTS2D_adp.MeshSetComboBox(this.components);
            this.grpSelect = new System.Windows.Forms.GroupBox();
            this.grpLinkType.SuspendLayout();
            this.grpAttribute.SuspendLayout();
            this.grpMeshSet.SuspendLayout();
            this.grpSelect.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpLinkType
            // 
            this.grpLinkType.Controls.Add(this.rdoElasticLink);
            this.grpLinkType.Controls.Add(this.rdoRigidLink);
            this.grpLinkType.Location = new System.Drawing.Point(12, 66);
            this.grpLinkType.Name = "grpLinkType";
            this.grpLinkType.Size = new System.Drawing.Size(268, 42);
            this.grpLinkType.TabIndex = 1;
            this.grpLinkType.TabStop = false;
            this.grpLinkType.Text = "링크타입";
            // 
            // rdoElasticLink
            // 
            this.rdoElasticLink.AutoSize = true;
            this.rdoElasticLink.Location = new System.Drawing.Point(137, 19);
            this.rdoElasticLink.Name = "rdoElasticLink";
            this.rdoElasticLink.Size = new System.Drawing.Size(71, 16);
            this.rdoElasticLink.TabIndex = 1;
            this.rdoElasticLink.TabStop = true;
            this.rdoElasticLink.Text = "탄성링크";
            this.rdoElasticLink.UseVisualStyleBackColor = true;
            this.rdoElasticLink.Click += new System.EventHandler(this.rdoLink_CheckedChanged);
            // 
            // rdoRigidLink
            // 
            this.rdoRigidLink.AutoSize = true;
            this.rdoRigidLink.Checked = true;
            this.rdoRigidLink.Location = new System.Drawing.Point(22, 19);
            this.rdoRigidLink.Name = "rdoRigidLink";
            this.rdoRigidLink.Size = new System.Drawing.Size(71, 16);
            this.rdoRigidLink.TabIndex = 0;
            this.rdoRigidLink.TabStop = true;
            this.rdoRigidLink.Text = "강체링크";
            this.rdoRigidLink.UseVisualStyleBackColor = true;
            this.rdoRigidLink.Click += new System.EventHandler(this.rdoLink_CheckedChanged);
            // 
            // grpAttribute
            // 
            this.grpAttribute.Controls.Add(this.cmbAttr);
            this.grpAttribute.Controls.Add(this.edtAttr);
            this.grpAttribute.Controls.Add(this.btnAttribute);
            this.grpAttribute.Location = new System.Drawing.Point(12, 114);
            this.grpAttribute.Name = "grpAttribute";
            this.grpAttribute.Size = new System.Drawing.Size(268, 48);
            this.grpAttribute.TabIndex = 2;
            this.grpAttribute.TabStop = false;
            this.grpAttribute.Text = "구조특성";
            // 
            // cmbAttr
            // 
            this.cmbAttr.DisplayMember = "strValue";
            this.cmbAttr.DropDownHeight = 200;
            this.cmbAttr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAttr.FormattingEnabled = true;
            this.cmbAttr.IntegralHeight = false;
            this.cmbAttr.Location = new System.Drawing.Point(48, 20);
            this.cmbAttr.Name = "cmbAttr";
            this.cmbAttr.Size = new System.Drawing.Size(185, 20);
            this.cmbAttr.TabIndex = 1;
            this.cmbAttr.ValueMember = "Key";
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
            // btnSelectNode2
            // 
            this.btnSelectNode2.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSelectNode2.Checked = true;
            this.btnSelectNode2.GroupControl = null;
            this.btnSelectNode2.GroupMode = true;
            this.btnSelectNode2.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectNode2.Image")));
            this.btnSelectNode2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectNode2.InActiveForm = true;
            this.btnSelectNode2.Location = new System.Drawing.Point(6, 49);
            this.btnSelectNode2.MultiSelectionMode = false;
            this.btnSelectNode2.Name = "btnSelectNode2";
            this.btnSelectNode2.OrgText = "";
            this.btnSelectNode2.SelectMode = true;
            this.btnSelectNode2.SelectType = GTS2D_adp.SelectType.Node;
            this.btnSelectNode2.Size = new System.Drawing.Size(254, 23);
            this.btnSelectNode2.TabIndex = 1;
            this.btnSelectNode2.TabStop = true;
            this.btnSelectNode2.Text = "Select Node";
            this.btnSelectNode2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelectNode2.UseVisualStyleBackColor = true;
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(225, 256);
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
            this.btnClose.Location = new System.Drawing.Point(163, 256);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(55, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(102, 256);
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
            this.btnReset.Location = new System.Drawing.Point(12, 256);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(25, 23);
            this.btnReset.TabIndex = 4;
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnSelectNode1
            // 
            this.btnSelectNode1.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSelectNode1.Checked = true;
            this.btnSelectNode1.GroupControl = null;
            this.btnSelectNode1.GroupMode = true;
            this.btnSelectNode1.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectNode1.Image")));
            this.btnSelectNode1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectNode1.InActiveForm = true;
            this.btnSelectNode1.Location = new System.Drawing.Point(6, 20);
            this.btnSelectNode1.MultiSelectionMode = false;
            this.btnSelectNode1.Name = "btnSelectNode1";
            this.btnSelectNode1.OrgText = "";
            this.btnSelectNode1.SelectMode = true;
            this.btnSelectNode1.SelectType = GTS2D_adp.SelectType.Node;
            this.btnSelectNode1.Size = new System.Drawing.Size(254, 23);
            this.btnSelectNode1.TabIndex = 0;
            this.btnSelectNode1.TabStop = true;
            this.btnSelectNode1.Text = "Select Node";
            this.btnSelectNode1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelectNode1.UseVisualStyleBackColor = true;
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
            this.btnMeshSet.Text = "";
            this.btnMeshSet.UseVisualStyleBackColor = true;
            // 
            // cmbMeshSet
            // 
            this.cmbMeshSet.DisplayMember = "strValue";
            this.cmbMeshSet.DropDownHeight = 200;
            this.cmbMeshSet.FormattingEnabled = true;
            this.cmbMeshSet.IntegralHeight = false;
            this.cmbMeshSet.Location = new System.Drawing.Point(6, 20);
            this.cmbMeshSet.Name = "cmbMeshSet";
            this.cmbMeshSet.Size = new System.Drawing.Size(227, 20);
            this.cmbMeshSet.TabIndex = 0;
            this.cmbMeshSet.ValueMember = "Key";
            // 
            // grpSelect
            // 
            this.grpSelect.Controls.Add(this.btnSelectNode1);
            this.grpSelect.Controls.Add(this.btnSelectNode2);
            this.grpSelect.Location = new System.Drawing.Point(12, 168);
            this.grpSelect.Name = "grpSelect";
            this.grpSelect.Size = new System.Drawing.Size(268, 82);
            this.grpSelect.TabIndex = 3;
            this.grpSelect.TabStop = false;
            this.grpSelect.Text = "절점선택";
            // 
            // CreateLink
            // 
            this.AcceptButton = this.btnApply;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(292, 286);
            this.Controls.Add(this.grpSelect);
            this.Controls.Add(this.grpMeshSet);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.grpAttribute);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpLinkType);
            this.Name = "CreateLink";
            this.Text = "링크요소 생성";
            this.Load += new System.EventHandler(this.CreateLink_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.grpLinkType.ResumeLayout(false);
            this.grpLinkType.PerformLayout();
            this.grpAttribute.ResumeLayout(false);
            this.grpAttribute.PerformLayout();
            this.grpMeshSet.ResumeLayout(false);
            this.grpSelect.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpLinkType;
        private System.Windows.Forms.RadioButton rdoElasticLink;
        private System.Windows.Forms.RadioButton rdoRigidLink;
        private System.Windows.Forms.GroupBox grpAttribute;
        private System.Windows.Forms.Button btnAttribute;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnReset;
        private GTS2D_adp.ComboAttr cmbAttr;
        private GTS2D_adp.EditAttr edtAttr;
        private GTS2D_adp.SelectButton btnSelectNode1;
        private GTS2D_adp.SelectButton btnSelectNode2;
        private System.Windows.Forms.GroupBox grpMeshSet;
        private System.Windows.Forms.Button btnMeshSet;
        private MeshSetComboBox cmbMeshSet;
        private System.Windows.Forms.GroupBox grpSelect;
    }
}
