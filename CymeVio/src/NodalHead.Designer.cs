namespace CymeVio
{
    partial class NodalHead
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
            this.btnBndrSet = new System.Windows.Forms.Button();
            this.cmbBndrSet = new GTS2D_adp.BndrSetComboBox(this.components);
            this.lblBndrSet = new System.Windows.Forms.Label();
            this.grpNodalHead = new System.Windows.Forms.GroupBox();
            this.cmbSeepageFunc = new GTS2D_adp.SepfComboBox(this.components);
            this.untValue = new GTS2D_adp.UnitLable(this.components);
            this.txtValue = new GTS2D_adp.UnitText(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.btnBaseFunc = new System.Windows.Forms.Button();
            this.rdoPressure = new System.Windows.Forms.RadioButton();
            this.rdoTotal = new System.Windows.Forms.RadioButton();
            this.lblNHType = new System.Windows.Forms.Label();
            this.lblValue = new System.Windows.Forms.Label();
            this.selectButtonVariableType = new GroupSelectObject();
            this.chkQ0 = new System.Windows.Forms.CheckBox();
            this.grpNodalHead.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApply.Location = new System.Drawing.Point(224, 245);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(55, 23);
            this.btnApply.TabIndex = 11;
            this.btnApply.Text = "적용";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(163, 245);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(55, 23);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(102, 245);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(55, 23);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnReset
            // 
            this.btnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnReset.Image = global::CymeVio.Properties.Resources.reset_16;
            this.btnReset.Location = new System.Drawing.Point(43, 245);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(25, 23);
            this.btnReset.TabIndex = 8;
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPreview.Image = global::CymeVio.Properties.Resources.preview_16;
            this.btnPreview.Location = new System.Drawing.Point(12, 245);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(25, 23);
            this.btnPreview.TabIndex = 7;
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnBndrSet
            // 
            this.btnBndrSet.Image = global::CymeVio.Properties.Resources.Boundary_16;
            this.btnBndrSet.Location = new System.Drawing.Point(255, 7);
            this.btnBndrSet.Name = "btnBndrSet";
            this.btnBndrSet.Size = new System.Drawing.Size(26, 23);
            this.btnBndrSet.TabIndex = 2;
            this.btnBndrSet.UseVisualStyleBackColor = true;
            this.btnBndrSet.Click += new System.EventHandler(this.btnBndrSet_Click);
            // 
            // cmbBndrSet
            // 
            this.cmbBndrSet.DisplayMember = "strValue";
            this.cmbBndrSet.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbBndrSet.DropDownHeight = 200;
            this.cmbBndrSet.FormattingEnabled = true;
            this.cmbBndrSet.IntegralHeight = false;
            this.cmbBndrSet.IsMeasuring = true;
            this.cmbBndrSet.ItemHeight = 12;
            this.cmbBndrSet.Location = new System.Drawing.Point(95, 9);
            this.cmbBndrSet.Name = "cmbBndrSet";
            this.cmbBndrSet.NewItemColor = System.Drawing.Color.DodgerBlue;
            this.cmbBndrSet.Size = new System.Drawing.Size(155, 18);
            this.cmbBndrSet.TabIndex = 1;
            this.cmbBndrSet.ValueMember = "Key";
            // 
            // lblBndrSet
            // 
            this.lblBndrSet.AutoSize = true;
            this.lblBndrSet.Location = new System.Drawing.Point(13, 9);
            this.lblBndrSet.Name = "lblBndrSet";
            this.lblBndrSet.Size = new System.Drawing.Size(53, 12);
            this.lblBndrSet.TabIndex = 0;
            this.lblBndrSet.Text = "경계세트";
            this.lblBndrSet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpNodalHead
            // 
            this.grpNodalHead.Controls.Add(this.cmbSeepageFunc);
            this.grpNodalHead.Controls.Add(this.untValue);
            this.grpNodalHead.Controls.Add(this.txtValue);
            this.grpNodalHead.Controls.Add(this.label1);
            this.grpNodalHead.Controls.Add(this.btnBaseFunc);
            this.grpNodalHead.Controls.Add(this.rdoPressure);
            this.grpNodalHead.Controls.Add(this.rdoTotal);
            this.grpNodalHead.Controls.Add(this.lblNHType);
            this.grpNodalHead.Controls.Add(this.lblValue);
            this.grpNodalHead.Location = new System.Drawing.Point(12, 115);
            this.grpNodalHead.Name = "grpNodalHead";
            this.grpNodalHead.Size = new System.Drawing.Size(269, 99);
            this.grpNodalHead.TabIndex = 4;
            this.grpNodalHead.TabStop = false;
            this.grpNodalHead.Text = "절점수두";
            // 
            // cmbSeepageFunc
            // 
            this.cmbSeepageFunc.DisplayMember = "strValue";
            this.cmbSeepageFunc.DropDownHeight = 200;
            this.cmbSeepageFunc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSeepageFunc.FormattingEnabled = true;
            this.cmbSeepageFunc.IntegralHeight = false;
            this.cmbSeepageFunc.IsMeasuring = true;
            this.cmbSeepageFunc.Location = new System.Drawing.Point(84, 72);
            this.cmbSeepageFunc.Name = "cmbSeepageFunc";
            this.cmbSeepageFunc.Size = new System.Drawing.Size(147, 20);
            this.cmbSeepageFunc.TabIndex = 7;
            this.cmbSeepageFunc.ValueMember = "Key";
            this.cmbSeepageFunc.SelectedIndexChanged += new System.EventHandler(this.OnSelectedChangeCmbSpfc);
            // 
            // untValue
            // 
            this.untValue.AutoSize = true;
            this.untValue.Location = new System.Drawing.Point(188, 23);
            this.untValue.Name = "untValue";
            this.untValue.Size = new System.Drawing.Size(27, 12);
            this.untValue.TabIndex = 2;
            this.untValue.Text = "mm";
            this.untValue.UnitType = gdbAdapter.D_UNITSYS._LENGTH;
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
            this.txtValue.UnitType = gdbAdapter.D_UNITSYS._LENGTH;
            this.txtValue.UnitValue = 0;
            this.txtValue.valueTypeDouble = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 76);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 6;
            this.label1.Text = "함수";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnBaseFunc
            // 
            this.btnBaseFunc.Image = global::CymeVio.Properties.Resources.Function_16;
            this.btnBaseFunc.Location = new System.Drawing.Point(235, 71);
            this.btnBaseFunc.Name = "btnBaseFunc";
            this.btnBaseFunc.Size = new System.Drawing.Size(26, 23);
            this.btnBaseFunc.TabIndex = 8;
            this.btnBaseFunc.UseVisualStyleBackColor = true;
            this.btnBaseFunc.Click += new System.EventHandler(this.btnSeepageFunc_Click);
            // 
            // rdoPressure
            // 
            this.rdoPressure.Location = new System.Drawing.Point(154, 45);
            this.rdoPressure.Name = "rdoPressure";
            this.rdoPressure.Size = new System.Drawing.Size(94, 21);
            this.rdoPressure.TabIndex = 5;
            this.rdoPressure.TabStop = true;
            this.rdoPressure.Text = "압력";
            this.rdoPressure.UseVisualStyleBackColor = true;
            // 
            // rdoTotal
            // 
            this.rdoTotal.Checked = true;
            this.rdoTotal.Location = new System.Drawing.Point(86, 45);
            this.rdoTotal.Name = "rdoTotal";
            this.rdoTotal.Size = new System.Drawing.Size(67, 21);
            this.rdoTotal.TabIndex = 4;
            this.rdoTotal.TabStop = true;
            this.rdoTotal.Text = "전체";
            this.rdoTotal.UseVisualStyleBackColor = true;
            // 
            // lblNHType
            // 
            this.lblNHType.AutoSize = true;
            this.lblNHType.Location = new System.Drawing.Point(6, 49);
            this.lblNHType.Name = "lblNHType";
            this.lblNHType.Size = new System.Drawing.Size(29, 12);
            this.lblNHType.TabIndex = 3;
            this.lblNHType.Text = "종류";
            this.lblNHType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblValue
            // 
            this.lblValue.AutoSize = true;
            this.lblValue.Location = new System.Drawing.Point(6, 21);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(17, 12);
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
            this.selectButtonVariableType.SelectTypeList.Add(GTS2D_adp.SelectType.POINT);
            this.selectButtonVariableType.SelectTypeList.Add(GTS2D_adp.SelectType.LINE);
            this.selectButtonVariableType.Size = new System.Drawing.Size(269, 74);
            this.selectButtonVariableType.TabIndex = 3;
            // 
            // chkQ0
            // 
            this.chkQ0.AutoSize = true;
            this.chkQ0.Location = new System.Drawing.Point(13, 221);
            this.chkQ0.Name = "chkQ0";
            this.chkQ0.Size = new System.Drawing.Size(248, 16);
            this.chkQ0.TabIndex = 5;
            this.chkQ0.Text = "전수두<위치수두 이면, 유량 = 0으로 취급";
            this.chkQ0.UseVisualStyleBackColor = true;
            this.chkQ0.Click += new System.EventHandler(this.OnClickedChkQ0);
            // 
            // NodalHead
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(292, 281);
            this.Controls.Add(this.chkQ0);
            this.Controls.Add(this.selectButtonVariableType);
            this.Controls.Add(this.grpNodalHead);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.btnBndrSet);
            this.Controls.Add(this.cmbBndrSet);
            this.Controls.Add(this.lblBndrSet);
            this.Name = "NodalHead";
            this.Text = "절점수두 정의";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.grpNodalHead.ResumeLayout(false);
            this.grpNodalHead.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.Button btnBndrSet;
        private GTS2D_adp.BndrSetComboBox cmbBndrSet;
        private System.Windows.Forms.Label lblBndrSet;
        private System.Windows.Forms.GroupBox grpNodalHead;
        private System.Windows.Forms.RadioButton rdoPressure;
        private System.Windows.Forms.RadioButton rdoTotal;
        private System.Windows.Forms.Label lblNHType;
        private System.Windows.Forms.Label lblValue;
        private System.Windows.Forms.Button btnBaseFunc;
        private System.Windows.Forms.Label label1;
        private GTS2D_adp.UnitLable untValue;
        private GTS2D_adp.UnitText txtValue;
        private GTS2D_adp.SepfComboBox cmbSeepageFunc;
        private GroupSelectObject selectButtonVariableType;
        private System.Windows.Forms.CheckBox chkQ0;

    }
}
