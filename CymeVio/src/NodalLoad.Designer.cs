namespace CymeVio
{
    partial class NodalLoad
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
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NodalLoad));
            this.lblLoadSet = new System.Windows.Forms.Label();
            this.grpComponents = new System.Windows.Forms.GroupBox();
            this.txtMY = new GTS2D_adp.UnitText(this.components);
            this.txtFZ = new GTS2D_adp.UnitText(this.components);
            this.txtFX = new GTS2D_adp.UnitText(this.components);
            this.lblPicture = new System.Windows.Forms.Label();
            this.btnBaseFunc = new System.Windows.Forms.Button();
            this.lblBaseFunction = new System.Windows.Forms.Label();
            this.untMY = new GTS2D_adp.UnitLable(this.components);
            this.lblMY = new System.Windows.Forms.Label();
            this.untFZ = new GTS2D_adp.UnitLable(this.components);
            this.lblFZ = new System.Windows.Forms.Label();
            this.untFX = new GTS2D_adp.UnitLable(this.components);
            this.lblFX = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnPreview = new System.Windows.Forms.Button();
            this.btnLoadSet = new System.Windows.Forms.Button();
            this.selectButtonVariableType = new CymeVio.GroupSelectObject();
            this.grpComponents.SuspendLayout();
            this.SuspendLayout();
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
            // grpComponents
            // 
            this.grpComponents.Controls.Add(this.txtMY);
            this.grpComponents.Controls.Add(this.txtFZ);
            this.grpComponents.Controls.Add(this.txtFX);
            this.grpComponents.Controls.Add(this.lblPicture);
            this.grpComponents.Controls.Add(this.btnBaseFunc);
            this.grpComponents.Controls.Add(this.lblBaseFunction);
            this.grpComponents.Controls.Add(this.untMY);
            this.grpComponents.Controls.Add(this.lblMY);
            this.grpComponents.Controls.Add(this.untFZ);
            this.grpComponents.Controls.Add(this.lblFZ);
            this.grpComponents.Controls.Add(this.untFX);
            this.grpComponents.Controls.Add(this.lblFX);
            this.grpComponents.Location = new System.Drawing.Point(12, 115);
            this.grpComponents.Name = "grpComponents";
            this.grpComponents.Size = new System.Drawing.Size(269, 248);
            this.grpComponents.TabIndex = 4;
            this.grpComponents.TabStop = false;
            this.grpComponents.Text = "성분";
            // 
            // txtMY
            // 
            this.txtMY.Location = new System.Drawing.Point(39, 211);
            this.txtMY.Name = "txtMY";
            this.txtMY.Size = new System.Drawing.Size(51, 21);
            this.txtMY.TabIndex = 8;
            this.txtMY.Text = "0";
            this.txtMY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMY.TransValue = true;
            this.txtMY.UnitType = 0;
            this.txtMY.UnitValue = 0D;
            this.txtMY.valueTypeDouble = true;
            // 
            // txtFZ
            // 
            this.txtFZ.Location = new System.Drawing.Point(39, 184);
            this.txtFZ.Name = "txtFZ";
            this.txtFZ.Size = new System.Drawing.Size(51, 21);
            this.txtFZ.TabIndex = 5;
            this.txtFZ.Text = "0";
            this.txtFZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFZ.TransValue = true;
            this.txtFZ.UnitType = 0;
            this.txtFZ.UnitValue = 0D;
            this.txtFZ.valueTypeDouble = true;
            // 
            // txtFX
            // 
            this.txtFX.Location = new System.Drawing.Point(39, 157);
            this.txtFX.Name = "txtFX";
            this.txtFX.Size = new System.Drawing.Size(51, 21);
            this.txtFX.TabIndex = 2;
            this.txtFX.Text = "0";
            this.txtFX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFX.TransValue = true;
            this.txtFX.UnitType = 0;
            this.txtFX.UnitValue = 0D;
            this.txtFX.valueTypeDouble = true;
            // 
            // lblPicture
            // 
            this.lblPicture.Image = global::CymeVio.Properties.Resources.Load_Nodal;
            this.lblPicture.Location = new System.Drawing.Point(8, 17);
            this.lblPicture.Name = "lblPicture";
            this.lblPicture.Size = new System.Drawing.Size(254, 135);
            this.lblPicture.TabIndex = 0;
            // 
            // btnBaseFunc
            // 
            this.btnBaseFunc.Image = global::CymeVio.Properties.Resources.Function_16;
            this.btnBaseFunc.Location = new System.Drawing.Point(236, 181);
            this.btnBaseFunc.Name = "btnBaseFunc";
            this.btnBaseFunc.Size = new System.Drawing.Size(26, 23);
            this.btnBaseFunc.TabIndex = 12;
            this.btnBaseFunc.UseVisualStyleBackColor = true;
            this.btnBaseFunc.Click += new System.EventHandler(this.btnBaseFunc_Click);
            // 
            // lblBaseFunction
            // 
            this.lblBaseFunction.Location = new System.Drawing.Point(142, 157);
            this.lblBaseFunction.Name = "lblBaseFunction";
            this.lblBaseFunction.Size = new System.Drawing.Size(109, 21);
            this.lblBaseFunction.TabIndex = 10;
            this.lblBaseFunction.Text = "함수";
            this.lblBaseFunction.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // untMY
            // 
            this.untMY.AutoSize = true;
            this.untMY.Location = new System.Drawing.Point(93, 216);
            this.untMY.Name = "untMY";
            this.untMY.Size = new System.Drawing.Size(51, 12);
            this.untMY.TabIndex = 9;
            this.untMY.Text = "tonf.mm";
            this.untMY.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.untMY.UnitType = 0;
            // 
            // lblMY
            // 
            this.lblMY.Location = new System.Drawing.Point(8, 212);
            this.lblMY.Name = "lblMY";
            this.lblMY.Size = new System.Drawing.Size(24, 21);
            this.lblMY.TabIndex = 7;
            this.lblMY.Text = "MY";
            this.lblMY.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // untFZ
            // 
            this.untFZ.AutoSize = true;
            this.untFZ.Location = new System.Drawing.Point(93, 187);
            this.untFZ.Name = "untFZ";
            this.untFZ.Size = new System.Drawing.Size(25, 12);
            this.untFZ.TabIndex = 6;
            this.untFZ.Text = "tonf";
            this.untFZ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.untFZ.UnitType = 0;
            // 
            // lblFZ
            // 
            this.lblFZ.Location = new System.Drawing.Point(8, 185);
            this.lblFZ.Name = "lblFZ";
            this.lblFZ.Size = new System.Drawing.Size(24, 21);
            this.lblFZ.TabIndex = 4;
            this.lblFZ.Text = "FZ";
            this.lblFZ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // untFX
            // 
            this.untFX.AutoSize = true;
            this.untFX.Location = new System.Drawing.Point(93, 160);
            this.untFX.Name = "untFX";
            this.untFX.Size = new System.Drawing.Size(25, 12);
            this.untFX.TabIndex = 3;
            this.untFX.Text = "tonf";
            this.untFX.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.untFX.UnitType = 0;
            // 
            // lblFX
            // 
            this.lblFX.Location = new System.Drawing.Point(8, 158);
            this.lblFX.Name = "lblFX";
            this.lblFX.Size = new System.Drawing.Size(24, 21);
            this.lblFX.TabIndex = 1;
            this.lblFX.Text = "FX";
            this.lblFX.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(104, 369);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(55, 23);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(165, 369);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(55, 23);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(226, 369);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(55, 23);
            this.btnApply.TabIndex = 9;
            this.btnApply.Text = "적용";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnReset
            // 
            this.btnReset.Image = global::CymeVio.Properties.Resources.reset_16;
            this.btnReset.Location = new System.Drawing.Point(45, 369);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(25, 23);
            this.btnReset.TabIndex = 6;
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.Image = global::CymeVio.Properties.Resources.preview_16;
            this.btnPreview.Location = new System.Drawing.Point(14, 369);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(25, 23);
            this.btnPreview.TabIndex = 5;
            this.btnPreview.UseVisualStyleBackColor = true;
            // 
            // btnLoadSet
            // 
            this.btnLoadSet.Image = global::CymeVio.Properties.Resources.Load_16;
            this.btnLoadSet.Location = new System.Drawing.Point(255, 7);
            this.btnLoadSet.Name = "btnLoadSet";
            this.btnLoadSet.Size = new System.Drawing.Size(26, 23);
            this.btnLoadSet.TabIndex = 2;
            this.btnLoadSet.UseVisualStyleBackColor = true;
            this.btnLoadSet.Click += new System.EventHandler(this.btnLoadSet_Click);
            // 
            // selectButtonVariableType
            // 
            this.selectButtonVariableType.AutoSize = true;
            this.selectButtonVariableType.Location = new System.Drawing.Point(12, 36);
            this.selectButtonVariableType.Name = "selectButtonVariableType";
            this.selectButtonVariableType.SelectedIndex = -1;
            this.selectButtonVariableType.SelectTypeList.Add(GTS2D_adp.SelectType.Node);
            this.selectButtonVariableType.SelectTypeList.Add(GTS2D_adp.SelectType.Curve);
            this.selectButtonVariableType.Size = new System.Drawing.Size(269, 73);
            this.selectButtonVariableType.TabIndex = 10;
            // 
            // NodalLoad
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(293, 404);
            this.Controls.Add(this.selectButtonVariableType);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.grpComponents);
            this.Controls.Add(this.btnLoadSet);
            this.Controls.Add(this.lblLoadSet);
            this.Name = "NodalLoad";
            this.Text = "절점하중 정의";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.grpComponents.ResumeLayout(false);
            this.grpComponents.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label lblLoadSet;
        private GTS2D_adp.LoadSetComboBox cmbLoadSet;
        private System.Windows.Forms.Button btnLoadSet;
        private System.Windows.Forms.GroupBox grpComponents;
        private System.Windows.Forms.Button btnBaseFunc;
        private System.Windows.Forms.Label lblBaseFunction;
        private GTS2D_adp.UnitLable untMY;
        private System.Windows.Forms.Label lblMY;
        private GTS2D_adp.UnitLable untFZ;
        private System.Windows.Forms.Label lblFZ;
        private GTS2D_adp.UnitLable untFX;
        private System.Windows.Forms.Label lblFX;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Label lblPicture;
        private GTS2D_adp.UnitText txtMY;
        private GTS2D_adp.UnitText txtFZ;
        private GTS2D_adp.UnitText txtFX;
        private CymeVio.GroupSelectObject selectButtonVariableType;
        private GTS2D_adp.FunctionComboBox cmbBaseFunc;
    }
}
