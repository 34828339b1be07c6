namespace CymeVio
{
    partial class ElementTemperature
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ElementTemperature));
            this.cmbLoadSet = new GTS2D_adp.LoadSetComboBox(this.components);
            this.cmbBaseFunc = new GTS2D_adp.FunctionComboBox(this.components);
            this.lblLoadSet = new System.Windows.Forms.Label();
            this.btnFunction = new System.Windows.Forms.Button();
            this.untTemperature = new GTS2D_adp.UnitLable(this.components);
            this.btnApply = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnLoadSet = new System.Windows.Forms.Button();
            this.btnPreview = new System.Windows.Forms.Button();
            this.lblBaseFunction = new System.Windows.Forms.Label();
            this.lblTemperature = new System.Windows.Forms.Label();
            this.grpTemp = new System.Windows.Forms.GroupBox();
            this.txtTemperature = new GTS2D_adp.UnitText(this.components);
            this.txtInitialTemperature = new GTS2D_adp.UnitText(this.components);
            this.btnuntInitialTemperature = new System.Windows.Forms.Button();
            this.lblInitialTemperature = new System.Windows.Forms.Label();
            this.untInitialTemperature = new GTS2D_adp.UnitLable(this.components);
            this.selectButtonVariableType = new GroupSelectObject();
            this.grpTemp.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbLoadSet
            // 
            this.cmbLoadSet.DisplayMember = "strValue";
            this.cmbLoadSet.DropDownHeight = 200;
            this.cmbLoadSet.FormattingEnabled = true;
            this.cmbLoadSet.IntegralHeight = false;
            this.cmbLoadSet.Location = new System.Drawing.Point(97, 10);
            this.cmbLoadSet.Name = "cmbLoadSet";
            this.cmbLoadSet.Size = new System.Drawing.Size(153, 20);
            this.cmbLoadSet.TabIndex = 1;
            this.cmbLoadSet.ValueMember = "Key";
            // 
            // cmbBaseFunc
            // 
            this.cmbBaseFunc.DisplayMember = "strValue";
            this.cmbBaseFunc.DropDownHeight = 200;
            this.cmbBaseFunc.FormattingEnabled = true;
            this.cmbBaseFunc.IntegralHeight = false;
            this.cmbBaseFunc.Location = new System.Drawing.Point(111, 70);
            this.cmbBaseFunc.Name = "cmbBaseFunc";
            this.cmbBaseFunc.Size = new System.Drawing.Size(117, 20);
            this.cmbBaseFunc.TabIndex = 8;
            this.cmbBaseFunc.ValueMember = "Key";
            // 
            // lblLoadSet
            // 
            this.lblLoadSet.Location = new System.Drawing.Point(12, 9);
            this.lblLoadSet.Name = "lblLoadSet";
            this.lblLoadSet.Size = new System.Drawing.Size(59, 20);
            this.lblLoadSet.TabIndex = 0;
            this.lblLoadSet.Text = "하중세트";
            this.lblLoadSet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnFunction
            // 
            this.btnFunction.Image = global::CymeVio.Properties.Resources.Function_16;
            this.btnFunction.Location = new System.Drawing.Point(234, 68);
            this.btnFunction.Name = "btnFunction";
            this.btnFunction.Size = new System.Drawing.Size(26, 23);
            this.btnFunction.TabIndex = 9;
            this.btnFunction.UseVisualStyleBackColor = true;
            this.btnFunction.Click += new System.EventHandler(this.btnFunction_Click);
            // 
            // untTemperature
            // 
            this.untTemperature.Location = new System.Drawing.Point(202, 43);
            this.untTemperature.Name = "untTemperature";
            this.untTemperature.Size = new System.Drawing.Size(27, 21);
            this.untTemperature.TabIndex = 6;
            this.untTemperature.Text = "[T]";
            this.untTemperature.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.untTemperature.UnitType = 0;
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(226, 218);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(55, 23);
            this.btnApply.TabIndex = 9;
            this.btnApply.Text = "적용";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(165, 218);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(55, 23);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(104, 218);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(55, 23);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnReset
            // 
            this.btnReset.Image = global::CymeVio.Properties.Resources.reset_16;
            this.btnReset.Location = new System.Drawing.Point(45, 218);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(25, 23);
            this.btnReset.TabIndex = 6;
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnLoadSet
            // 
            this.btnLoadSet.Image = global::CymeVio.Properties.Resources.Load_16;
            this.btnLoadSet.Location = new System.Drawing.Point(255, 9);
            this.btnLoadSet.Name = "btnLoadSet";
            this.btnLoadSet.Size = new System.Drawing.Size(26, 23);
            this.btnLoadSet.TabIndex = 2;
            this.btnLoadSet.UseVisualStyleBackColor = true;
            this.btnLoadSet.Click += new System.EventHandler(this.btnLoadSet_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.Image = global::CymeVio.Properties.Resources.preview_16;
            this.btnPreview.Location = new System.Drawing.Point(14, 218);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(25, 23);
            this.btnPreview.TabIndex = 5;
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // lblBaseFunction
            // 
            this.lblBaseFunction.Location = new System.Drawing.Point(6, 69);
            this.lblBaseFunction.Name = "lblBaseFunction";
            this.lblBaseFunction.Size = new System.Drawing.Size(87, 21);
            this.lblBaseFunction.TabIndex = 7;
            this.lblBaseFunction.Text = "함수";
            this.lblBaseFunction.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTemperature
            // 
            this.lblTemperature.Location = new System.Drawing.Point(6, 43);
            this.lblTemperature.Name = "lblTemperature";
            this.lblTemperature.Size = new System.Drawing.Size(111, 21);
            this.lblTemperature.TabIndex = 4;
            this.lblTemperature.Text = "온도값";
            this.lblTemperature.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpTemp
            // 
            this.grpTemp.Controls.Add(this.txtTemperature);
            this.grpTemp.Controls.Add(this.txtInitialTemperature);
            this.grpTemp.Controls.Add(this.btnuntInitialTemperature);
            this.grpTemp.Controls.Add(this.lblInitialTemperature);
            this.grpTemp.Controls.Add(this.untInitialTemperature);
            this.grpTemp.Controls.Add(this.btnFunction);
            this.grpTemp.Controls.Add(this.cmbBaseFunc);
            this.grpTemp.Controls.Add(this.lblBaseFunction);
            this.grpTemp.Controls.Add(this.lblTemperature);
            this.grpTemp.Controls.Add(this.untTemperature);
            this.grpTemp.Location = new System.Drawing.Point(14, 113);
            this.grpTemp.Name = "grpTemp";
            this.grpTemp.Size = new System.Drawing.Size(266, 99);
            this.grpTemp.TabIndex = 4;
            this.grpTemp.TabStop = false;
            this.grpTemp.Text = "온도하중";
            // 
            // txtTemperature
            // 
            this.txtTemperature.Location = new System.Drawing.Point(111, 43);
            this.txtTemperature.Name = "txtTemperature";
            this.txtTemperature.Size = new System.Drawing.Size(88, 21);
            this.txtTemperature.TabIndex = 5;
            this.txtTemperature.Text = "0";
            this.txtTemperature.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTemperature.UnitType = 0;
            this.txtTemperature.UnitValue = 0D;
            this.txtTemperature.valueTypeDouble = true;
            // 
            // txtInitialTemperature
            // 
            this.txtInitialTemperature.Location = new System.Drawing.Point(111, 16);
            this.txtInitialTemperature.Name = "txtInitialTemperature";
            this.txtInitialTemperature.ReadOnly = true;
            this.txtInitialTemperature.Size = new System.Drawing.Size(88, 21);
            this.txtInitialTemperature.TabIndex = 1;
            this.txtInitialTemperature.Text = "0";
            this.txtInitialTemperature.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtInitialTemperature.UnitType = 0;
            this.txtInitialTemperature.UnitValue = 0D;
            this.txtInitialTemperature.valueTypeDouble = true;
            // 
            // btnuntInitialTemperature
            // 
            this.btnuntInitialTemperature.Image = global::CymeVio.Properties.Resources.ProjectInformation_16;
            this.btnuntInitialTemperature.Location = new System.Drawing.Point(234, 14);
            this.btnuntInitialTemperature.Name = "btnuntInitialTemperature";
            this.btnuntInitialTemperature.Size = new System.Drawing.Size(26, 23);
            this.btnuntInitialTemperature.TabIndex = 3;
            this.btnuntInitialTemperature.UseVisualStyleBackColor = true;
            this.btnuntInitialTemperature.Click += new System.EventHandler(this.btnuntInitialTemperature_Click);
            // 
            // lblInitialTemperature
            // 
            this.lblInitialTemperature.Location = new System.Drawing.Point(6, 17);
            this.lblInitialTemperature.Name = "lblInitialTemperature";
            this.lblInitialTemperature.Size = new System.Drawing.Size(111, 21);
            this.lblInitialTemperature.TabIndex = 0;
            this.lblInitialTemperature.Text = "초기온도";
            this.lblInitialTemperature.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // untInitialTemperature
            // 
            this.untInitialTemperature.Location = new System.Drawing.Point(202, 16);
            this.untInitialTemperature.Name = "untInitialTemperature";
            this.untInitialTemperature.Size = new System.Drawing.Size(27, 21);
            this.untInitialTemperature.TabIndex = 2;
            this.untInitialTemperature.Text = "[T]";
            this.untInitialTemperature.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.untInitialTemperature.UnitType = 0;
            // 
            // selectButtonVariableType
            // 
            this.selectButtonVariableType.AutoSize = true;
            this.selectButtonVariableType.Location = new System.Drawing.Point(14, 36);
            this.selectButtonVariableType.Name = "selectButtonVariableType1";
            this.selectButtonVariableType.SelectedIndex = -1;
            this.selectButtonVariableType.SelectTypeList.Add(GTS2D_adp.SelectType.Element);
            this.selectButtonVariableType.SelectTypeList.Add(GTS2D_adp.SelectType.MeshSet);
            this.selectButtonVariableType.SelectTypeList.Add(GTS2D_adp.SelectType.Geometry);
            this.selectButtonVariableType.Size = new System.Drawing.Size(267, 71);
            this.selectButtonVariableType.TabIndex = 10;
            // 
            // ElementTemperature
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(292, 253);
            this.Controls.Add(this.selectButtonVariableType);
            this.Controls.Add(this.cmbLoadSet);
            this.Controls.Add(this.lblLoadSet);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnLoadSet);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.grpTemp);
            this.Name = "ElementTemperature";
            this.Text = "요소온도하중 정의";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.grpTemp.ResumeLayout(false);
            this.grpTemp.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private GTS2D_adp.LoadSetComboBox cmbLoadSet;
        private GTS2D_adp.FunctionComboBox cmbBaseFunc;
        private System.Windows.Forms.Label lblLoadSet;
        private System.Windows.Forms.Button btnFunction;
        private GTS2D_adp.UnitLable untTemperature;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnLoadSet;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.Label lblBaseFunction;
        private System.Windows.Forms.Label lblTemperature;
        private System.Windows.Forms.GroupBox grpTemp;
        private System.Windows.Forms.Label lblInitialTemperature;
        private System.Windows.Forms.Button btnuntInitialTemperature;
        private GTS2D_adp.UnitText txtTemperature;
        private GTS2D_adp.UnitText txtInitialTemperature;
        private GTS2D_adp.UnitLable untInitialTemperature;
        private GroupSelectObject selectButtonVariableType;
    }
}
