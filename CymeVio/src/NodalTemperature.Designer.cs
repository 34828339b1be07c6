namespace CymeVio
{
    partial class NodalTemperature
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NodalTemperature));
            this.btnApply = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.untTemperature = new GTS2D_adp.UnitLable(this.components);
            this.btnOK = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnLoadSet = new System.Windows.Forms.Button();
            this.grpTemp = new System.Windows.Forms.GroupBox();
            this.txtTemperature = new GTS2D_adp.UnitText(this.components);
            this.btnFunction = new System.Windows.Forms.Button();
            this.cmbBaseFunc = new GTS2D_adp.FunctionComboBox(this.components);
            this.lblBaseFunction = new System.Windows.Forms.Label();
            this.lblTemperature = new System.Windows.Forms.Label();
            this.lblLoadSet = new System.Windows.Forms.Label();
            this.cmbLoadSet = new GTS2D_adp.LoadSetComboBox(this.components);
            this.btnPreview = new System.Windows.Forms.Button();
            this.selectButtonVariableType = new CymeVio.GroupSelectObject();
            this.grpTemp.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(226, 197);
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
            this.btnClose.Location = new System.Drawing.Point(165, 197);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(55, 23);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // untTemperature
            // 
            this.untTemperature.Location = new System.Drawing.Point(227, 17);
            this.untTemperature.Name = "untTemperature";
            this.untTemperature.Size = new System.Drawing.Size(30, 21);
            this.untTemperature.TabIndex = 2;
            this.untTemperature.Text = "[T]";
            this.untTemperature.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.untTemperature.UnitType = gdbAdapter.eUnitType._TEMPER;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(104, 197);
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
            this.btnReset.Location = new System.Drawing.Point(45, 197);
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
            // grpTemp
            // 
            this.grpTemp.Controls.Add(this.txtTemperature);
            this.grpTemp.Controls.Add(this.btnFunction);
            this.grpTemp.Controls.Add(this.cmbBaseFunc);
            this.grpTemp.Controls.Add(this.lblBaseFunction);
            this.grpTemp.Controls.Add(this.lblTemperature);
            this.grpTemp.Controls.Add(this.untTemperature);
            this.grpTemp.Location = new System.Drawing.Point(14, 113);
            this.grpTemp.Name = "grpTemp";
            this.grpTemp.Size = new System.Drawing.Size(266, 76);
            this.grpTemp.TabIndex = 4;
            this.grpTemp.TabStop = false;
            // 
            // txtTemperature
            // 
            this.txtTemperature.Location = new System.Drawing.Point(85, 17);
            this.txtTemperature.Name = "txtTemperature";
            this.txtTemperature.Size = new System.Drawing.Size(137, 21);
            this.txtTemperature.TabIndex = 1;
            this.txtTemperature.Text = "0";
            this.txtTemperature.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTemperature.UnitType = gdbAdapter.eUnitType._TEMPER;
            this.txtTemperature.UnitValue = 0D;
            this.txtTemperature.valueTypeDouble = true;
            // 
            // btnFunction
            // 
            this.btnFunction.Image = global::CymeVio.Properties.Resources.Function_16;
            this.btnFunction.Location = new System.Drawing.Point(227, 42);
            this.btnFunction.Name = "btnFunction";
            this.btnFunction.Size = new System.Drawing.Size(26, 23);
            this.btnFunction.TabIndex = 5;
            this.btnFunction.UseVisualStyleBackColor = true;
            this.btnFunction.Click += new System.EventHandler(this.btnFunction_Click);
            // 
            // cmbBaseFunc
            // 
            this.cmbBaseFunc.DisplayMember = "strValue";
            this.cmbBaseFunc.DropDownHeight = 200;
            this.cmbBaseFunc.FormattingEnabled = true;
            this.cmbBaseFunc.IntegralHeight = false;
            this.cmbBaseFunc.Location = new System.Drawing.Point(85, 44);
            this.cmbBaseFunc.Name = "cmbBaseFunc";
            this.cmbBaseFunc.Size = new System.Drawing.Size(137, 20);
            this.cmbBaseFunc.TabIndex = 4;
            this.cmbBaseFunc.ValueMember = "Key";
            // 
            // lblBaseFunction
            // 
            this.lblBaseFunction.Location = new System.Drawing.Point(6, 43);
            this.lblBaseFunction.Name = "lblBaseFunction";
            this.lblBaseFunction.Size = new System.Drawing.Size(87, 21);
            this.lblBaseFunction.TabIndex = 3;
            this.lblBaseFunction.Text = "함수";
            this.lblBaseFunction.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTemperature
            // 
            this.lblTemperature.Location = new System.Drawing.Point(6, 17);
            this.lblTemperature.Name = "lblTemperature";
            this.lblTemperature.Size = new System.Drawing.Size(87, 21);
            this.lblTemperature.TabIndex = 0;
            this.lblTemperature.Text = "온도값";
            this.lblTemperature.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLoadSet
            // 
            this.lblLoadSet.Location = new System.Drawing.Point(14, 9);
            this.lblLoadSet.Name = "lblLoadSet";
            this.lblLoadSet.Size = new System.Drawing.Size(53, 20);
            this.lblLoadSet.TabIndex = 0;
            this.lblLoadSet.Text = "하중세트";
            this.lblLoadSet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            // btnPreview
            // 
            this.btnPreview.Image = global::CymeVio.Properties.Resources.preview_16;
            this.btnPreview.Location = new System.Drawing.Point(14, 197);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(25, 23);
            this.btnPreview.TabIndex = 5;
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // selectButtonVariableType
            // 
            this.selectButtonVariableType.AutoSize = true;
            this.selectButtonVariableType.Location = new System.Drawing.Point(14, 36);
            this.selectButtonVariableType.Name = "selectButtonVariableType1";
            this.selectButtonVariableType.SelectedIndex = -1;
            this.selectButtonVariableType.SelectTypeList.Add(GTS2D_adp.SelectType.Node);
            this.selectButtonVariableType.SelectTypeList.Add(GTS2D_adp.SelectType.Line);
            this.selectButtonVariableType.SelectTypeList.Add(GTS2D_adp.SelectType.Plane);
            this.selectButtonVariableType.Size = new System.Drawing.Size(267, 71);
            this.selectButtonVariableType.TabIndex = 10;
            // 
            // NodalTemperature
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(292, 232);
            this.Controls.Add(this.selectButtonVariableType);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnLoadSet);
            this.Controls.Add(this.grpTemp);
            this.Controls.Add(this.lblLoadSet);
            this.Controls.Add(this.cmbLoadSet);
            this.Controls.Add(this.btnPreview);
            this.Name = "NodalTemperature";
            this.Text = "절점온도하중 정의";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.grpTemp.ResumeLayout(false);
            this.grpTemp.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnClose;
        private GTS2D_adp.UnitLable untTemperature;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnLoadSet;
        private System.Windows.Forms.GroupBox grpTemp;
        private System.Windows.Forms.Label lblLoadSet;
        private GTS2D_adp.LoadSetComboBox cmbLoadSet;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.Label lblBaseFunction;
        private System.Windows.Forms.Label lblTemperature;
        private System.Windows.Forms.Button btnFunction;
        private GTS2D_adp.FunctionComboBox cmbBaseFunc;
        private GTS2D_adp.UnitText txtTemperature;
        private GroupSelectObject selectButtonVariableType;

    }
}
