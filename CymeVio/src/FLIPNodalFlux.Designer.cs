namespace CymeVio
{
    partial class FLIPNodalFlux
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
            this.btnApply = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnPreview = new System.Windows.Forms.Button();
            this.btnLoadSet = new System.Windows.Forms.Button();
            this.cmbLoadSet = new GTS2D_adp.LoadSetComboBox(this.components);
            this.lblLoadSet = new System.Windows.Forms.Label();
            this.grpFLIPNodalFlux = new System.Windows.Forms.GroupBox();
            this.txtValue = new GTS2D_adp.UnitText(this.components);
            this.untValue = new GTS2D_adp.UnitLable(this.components);
            this.lblValue = new System.Windows.Forms.Label();
            this.selectButtonVariableType = new GroupSelectObject();
            this.grpFLIPNodalFlux.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApply.Location = new System.Drawing.Point(226, 172);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(55, 23);
            this.btnApply.TabIndex = 10;
            this.btnApply.Text = "적용";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(165, 172);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(55, 23);
            this.btnClose.TabIndex = 9;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(104, 172);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(55, 23);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnReset
            // 
            this.btnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnReset.Image = global::CymeVio.Properties.Resources.reset_16;
            this.btnReset.Location = new System.Drawing.Point(43, 172);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(25, 23);
            this.btnReset.TabIndex = 7;
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPreview.Image = global::CymeVio.Properties.Resources.preview_16;
            this.btnPreview.Location = new System.Drawing.Point(12, 172);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(25, 23);
            this.btnPreview.TabIndex = 6;
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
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
            // cmbLoadSet
            // 
            this.cmbLoadSet.DisplayMember = "strValue";
            this.cmbLoadSet.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbLoadSet.DropDownHeight = 200;
            this.cmbLoadSet.FormattingEnabled = true;
            this.cmbLoadSet.IntegralHeight = false;
            this.cmbLoadSet.IsMeasuring = true;
            this.cmbLoadSet.ItemHeight = 12;
            this.cmbLoadSet.Location = new System.Drawing.Point(95, 9);
            this.cmbLoadSet.Name = "cmbLoadSet";
            this.cmbLoadSet.NewItemColor = System.Drawing.Color.DodgerBlue;
            this.cmbLoadSet.Size = new System.Drawing.Size(155, 18);
            this.cmbLoadSet.TabIndex = 1;
            this.cmbLoadSet.ValueMember = "Key";
            // 
            // lblLoadSet
            // 
            this.lblLoadSet.Location = new System.Drawing.Point(13, 9);
            this.lblLoadSet.Name = "lblLoadSet";
            this.lblLoadSet.Size = new System.Drawing.Size(80, 20);
            this.lblLoadSet.TabIndex = 0;
            this.lblLoadSet.Text = "경계세트";
            this.lblLoadSet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpFLIPNodalFlux
            // 
            this.grpFLIPNodalFlux.Controls.Add(this.txtValue);
            this.grpFLIPNodalFlux.Controls.Add(this.untValue);
            this.grpFLIPNodalFlux.Controls.Add(this.lblValue);
            this.grpFLIPNodalFlux.Location = new System.Drawing.Point(12, 115);
            this.grpFLIPNodalFlux.Name = "grpFLIPNodalFlux";
            this.grpFLIPNodalFlux.Size = new System.Drawing.Size(269, 47);
            this.grpFLIPNodalFlux.TabIndex = 4;
            this.grpFLIPNodalFlux.TabStop = false;
            this.grpFLIPNodalFlux.Text = "절점유량";
            // 
            // txtValue
            // 
            this.txtValue.Location = new System.Drawing.Point(84, 17);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(100, 21);
            this.txtValue.TabIndex = 1;
            this.txtValue.Text = "0";
            this.txtValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtValue.TransValue = true;
            this.txtValue.UnitType = 0;
            this.txtValue.UnitValue = 0D;
            this.txtValue.valueTypeDouble = true;
            // 
            // untValue
            // 
            this.untValue.Location = new System.Drawing.Point(188, 19);
            this.untValue.Name = "untValue";
            this.untValue.Size = new System.Drawing.Size(60, 20);
            this.untValue.TabIndex = 2;
            this.untValue.Text = "m";
            this.untValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.untValue.UnitType = 0;
            // 
            // lblValue
            // 
            this.lblValue.Location = new System.Drawing.Point(6, 21);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(55, 20);
            this.lblValue.TabIndex = 0;
            this.lblValue.Text = "값";
            this.lblValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // selectButtonVariableType
            // 
            this.selectButtonVariableType.AutoSize = true;
            this.selectButtonVariableType.Location = new System.Drawing.Point(12, 35);
            this.selectButtonVariableType.Name = "selectButtonVariableType";
            this.selectButtonVariableType.SelectedIndex = -1;
            this.selectButtonVariableType.SelectTypeList.Add(GTS2D_adp.SelectType.NODE);
            this.selectButtonVariableType.SelectTypeList.Add(GTS2D_adp.SelectType.LOGICAL_FE);
            this.selectButtonVariableType.Size = new System.Drawing.Size(268, 74);
            this.selectButtonVariableType.TabIndex = 11;
            // 
            // FLIPNodalFlux
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(292, 207);
            this.Controls.Add(this.selectButtonVariableType);
            this.Controls.Add(this.grpFLIPNodalFlux);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.btnLoadSet);
            this.Controls.Add(this.cmbLoadSet);
            this.Controls.Add(this.lblLoadSet);
            this.Name = "FLIPNodalFlux";
            this.Text = "절점유량 정의";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.grpFLIPNodalFlux.ResumeLayout(false);
            this.grpFLIPNodalFlux.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.Button btnLoadSet;
        private GTS2D_adp.LoadSetComboBox cmbLoadSet;
        private System.Windows.Forms.Label lblLoadSet;
        private System.Windows.Forms.GroupBox grpFLIPNodalFlux;
        private GTS2D_adp.UnitLable untValue;
        private System.Windows.Forms.Label lblValue;
        private GTS2D_adp.UnitText txtValue;
        private GroupSelectObject selectButtonVariableType;
    }
}
