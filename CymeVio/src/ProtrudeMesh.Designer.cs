using System;
using System.Drawing;

namespace CymeVio
{
    partial class ProtrudeMesh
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
            if(disposing && (components != null))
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProtrudeMesh));
            this.btnApply = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.frmObject = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rdo2DElem = new System.Windows.Forms.RadioButton();
            this.rdoCurve = new System.Windows.Forms.RadioButton();
            this.grpMeshSize = new System.Windows.Forms.GroupBox();
            this.rdoDivision = new System.Windows.Forms.RadioButton();
            this.rdoElementSize = new System.Windows.Forms.RadioButton();
            this.grpAttribute = new System.Windows.Forms.GroupBox();
            this.btnAttribute = new System.Windows.Forms.Button();
            this.grpMeshSet = new System.Windows.Forms.GroupBox();
            this.chkAddNewMeshset = new System.Windows.Forms.CheckBox();
            this.cmbMeshSet = new System.Windows.Forms.ComboBox();
            this.btnAdvancedOption = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnPreview = new System.Windows.Forms.Button();
            this.frmObject.SuspendLayout();
            this.panel1.SuspendLayout();
            this.grpMeshSize.SuspendLayout();
            this.grpAttribute.SuspendLayout();
            this.grpMeshSet.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(222, 444);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(55, 23);
            this.btnApply.TabIndex = 11;
            this.btnApply.Text = "적용";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(161, 444);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(55, 23);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(100, 444);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(55, 23);
            this.btnOk.TabIndex = 9;
            this.btnOk.Text = "확인";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // frmObject
            // 
            this.frmObject.Controls.Add(this.panel1);
            this.frmObject.Location = new System.Drawing.Point(9, 12);
            this.frmObject.Name = "frmObject";
            this.frmObject.Size = new System.Drawing.Size(268, 73);
            this.frmObject.TabIndex = 12;
            this.frmObject.TabStop = false;
            this.frmObject.Text = "객체선택";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rdo2DElem);
            this.panel1.Controls.Add(this.rdoCurve);
            this.panel1.Location = new System.Drawing.Point(7, 13);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(254, 28);
            this.panel1.TabIndex = 0;
            // 
            // rdo2DElem
            // 
            this.rdo2DElem.AutoSize = true;
            this.rdo2DElem.Checked = true;
            this.rdo2DElem.Location = new System.Drawing.Point(24, 6);
            this.rdo2DElem.Name = "rdo2DElem";
            this.rdo2DElem.Size = new System.Drawing.Size(65, 16);
            this.rdo2DElem.TabIndex = 0;
            this.rdo2DElem.TabStop = true;
            this.rdo2DElem.Text = "2D 요소";
            this.rdo2DElem.UseVisualStyleBackColor = true;
            this.rdo2DElem.Click += new System.EventHandler(this.OnClickedBtn2DElemEdge);
            // 
            // rdoCurve
            // 
            this.rdoCurve.AutoSize = true;
            this.rdoCurve.Location = new System.Drawing.Point(177, 6);
            this.rdoCurve.Name = "rdoCurve";
            this.rdoCurve.Size = new System.Drawing.Size(35, 16);
            this.rdoCurve.TabIndex = 1;
            this.rdoCurve.Text = "선";
            this.rdoCurve.UseVisualStyleBackColor = true;
            this.rdoCurve.Click += new System.EventHandler(this.OnClickedBtnCurve);
            // 
            // grpMeshSize
            // 
            this.grpMeshSize.Controls.Add(this.rdoDivision);
            this.grpMeshSize.Controls.Add(this.rdoElementSize);
            this.grpMeshSize.Location = new System.Drawing.Point(9, 93);
            this.grpMeshSize.Name = "grpMeshSize";
            this.grpMeshSize.Size = new System.Drawing.Size(268, 102);
            this.grpMeshSize.TabIndex = 13;
            this.grpMeshSize.TabStop = false;
            this.grpMeshSize.Text = "요소망 크기";
            // 
            // rdoDivision
            // 
            this.rdoDivision.AutoSize = true;
            this.rdoDivision.Location = new System.Drawing.Point(153, 20);
            this.rdoDivision.Name = "rdoDivision";
            this.rdoDivision.Size = new System.Drawing.Size(71, 16);
            this.rdoDivision.TabIndex = 1;
            this.rdoDivision.Text = "분할개수";
            this.rdoDivision.UseVisualStyleBackColor = true;
            this.rdoDivision.CheckedChanged += new System.EventHandler(this.rdoMSize_CheckedChanged);
            // 
            // rdoElementSize
            // 
            this.rdoElementSize.AutoSize = true;
            this.rdoElementSize.Checked = true;
            this.rdoElementSize.Location = new System.Drawing.Point(19, 21);
            this.rdoElementSize.Name = "rdoElementSize";
            this.rdoElementSize.Size = new System.Drawing.Size(71, 16);
            this.rdoElementSize.TabIndex = 0;
            this.rdoElementSize.TabStop = true;
            this.rdoElementSize.Text = "요소크기";
            this.rdoElementSize.UseVisualStyleBackColor = true;
            this.rdoElementSize.CheckedChanged += new System.EventHandler(this.rdoMSize_CheckedChanged);
            // 
            // grpAttribute
            // 
            this.grpAttribute.Controls.Add(this.btnAttribute);
            this.grpAttribute.Location = new System.Drawing.Point(10, 263);
            this.grpAttribute.Name = "grpAttribute";
            this.grpAttribute.Size = new System.Drawing.Size(267, 50);
            this.grpAttribute.TabIndex = 2;
            this.grpAttribute.TabStop = false;
            this.grpAttribute.Text = "지반물성";
            // 
            // btnAttribute
            // 
            this.btnAttribute.Image = global::CymeVio.Properties.Resources.Attribute_16;
            this.btnAttribute.Location = new System.Drawing.Point(237, 19);
            this.btnAttribute.Name = "btnAttribute";
            this.btnAttribute.Size = new System.Drawing.Size(25, 23);
            this.btnAttribute.TabIndex = 2;
            this.btnAttribute.UseVisualStyleBackColor = true;
            this.btnAttribute.Click += new System.EventHandler(this.btnAttribute_Click);
            // 
            // grpMeshSet
            // 
            this.grpMeshSet.Controls.Add(this.chkAddNewMeshset);
            this.grpMeshSet.Controls.Add(this.cmbMeshSet);
            this.grpMeshSet.Location = new System.Drawing.Point(10, 320);
            this.grpMeshSet.Name = "grpMeshSet";
            this.grpMeshSet.Size = new System.Drawing.Size(267, 79);
            this.grpMeshSet.TabIndex = 15;
            this.grpMeshSet.TabStop = false;
            this.grpMeshSet.Text = "요소망세트";
            // 
            // chkAddNewMeshset
            // 
            this.chkAddNewMeshset.Location = new System.Drawing.Point(7, 45);
            this.chkAddNewMeshset.Name = "chkAddNewMeshset";
            this.chkAddNewMeshset.Size = new System.Drawing.Size(233, 32);
            this.chkAddNewMeshset.TabIndex = 6;
            this.chkAddNewMeshset.Text = "같은 이름 존재시 새로운 요소망 생성";
            this.chkAddNewMeshset.UseVisualStyleBackColor = true;
            // 
            // cmbMeshSet
            // 
            this.cmbMeshSet.Location = new System.Drawing.Point(7, 20);
            this.cmbMeshSet.Name = "cmbMeshSet";
            this.cmbMeshSet.Size = new System.Drawing.Size(254, 20);
            this.cmbMeshSet.TabIndex = 0;
            this.cmbMeshSet.DropDown += new System.EventHandler(this.cmbMeshSet_DropDown);
            // 
            // btnAdvancedOption
            // 
            this.btnAdvancedOption.Location = new System.Drawing.Point(9, 408);
            this.btnAdvancedOption.Name = "btnAdvancedOption";
            this.btnAdvancedOption.Size = new System.Drawing.Size(268, 23);
            this.btnAdvancedOption.TabIndex = 16;
            this.btnAdvancedOption.Text = "추가옵션";
            this.btnAdvancedOption.UseVisualStyleBackColor = true;
            this.btnAdvancedOption.UseVisualStyleBackColor = true;
            this.btnAdvancedOption.Click += new System.EventHandler(this.btnAdvancedOption_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(10, 205);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(267, 49);
            this.groupBox1.TabIndex = 19;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "방향";
            // 
            // btnPreview
            // 
            this.btnPreview.Image = global::CymeVio.Properties.Resources.preview_16;
            this.btnPreview.Location = new System.Drawing.Point(9, 444);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(25, 23);
            this.btnPreview.TabIndex = 20;
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // ProtrudeMesh
            // 
            this.AcceptButton = this.btnApply;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(287, 480);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnAdvancedOption);
            this.Controls.Add(this.grpMeshSet);
            this.Controls.Add(this.grpAttribute);
            this.Controls.Add(this.grpMeshSize);
            this.Controls.Add(this.frmObject);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOk);
            this.Name = "ProtrudeMesh";
            this.Text = "추출 요소망";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.frmObject.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.grpMeshSize.ResumeLayout(false);
            this.grpMeshSize.PerformLayout();
            this.grpAttribute.ResumeLayout(false);
            this.grpAttribute.PerformLayout();
            this.grpMeshSet.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.GroupBox frmObject;
        private GTS2D_adp.SelectButton btnSelectObjects;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rdo2DElem;
        private System.Windows.Forms.RadioButton rdoCurve;
        private System.Windows.Forms.GroupBox grpMeshSize;
        private GTS2D_adp.UnitText edtElementSize;
        private GTS2D_adp.UnitLable ulbElementSize;
        private System.Windows.Forms.RadioButton rdoDivision;
        private System.Windows.Forms.RadioButton rdoElementSize;
        private System.Windows.Forms.GroupBox grpAttribute;
        private GTS2D_adp.EditAttr edtAttr;
        private GTS2D_adp.ComboAttr cmbAttr;
        private System.Windows.Forms.Button btnAttribute;
        private System.Windows.Forms.GroupBox grpMeshSet;
        private System.Windows.Forms.CheckBox chkAddNewMeshset;
        private System.Windows.Forms.ComboBox cmbMeshSet;
        private System.Windows.Forms.Button btnAdvancedOption;
        private GTS2D_adp.UnitText edtScale;
        private GTS2D_adp.UnitLable TextScale;
        private GTS2D_adp.SelectButton btnSelectGuide;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnPreview;
        private T_PROTRUDE_OPT _advOpt = new T_PROTRUDE_OPT();
        private System.Collections.Generic.List<gdbAdapter.D_GMAT_MODEL> _gmatType = new System.Collections.Generic.List<gdbAdapter.D_GMAT_MODEL>();
    }
}
