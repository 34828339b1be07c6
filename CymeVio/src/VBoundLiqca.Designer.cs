namespace CymeVio
{
    partial class VBoundLiqca
    {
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
            System.Windows.Forms.GroupBox grpVbudMat;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VBoundLiqca));
            this.lblVp = new System.Windows.Forms.Label();
            this.edtVp = new GTS2D_adp.UnitText(this.components);
            this.untVp = new GTS2D_adp.UnitLable(this.components);
            this.lblVs = new System.Windows.Forms.Label();
            this.edtVs = new GTS2D_adp.UnitText(this.components);
            this.untVs = new GTS2D_adp.UnitLable(this.components);
            this.lblMDens = new System.Windows.Forms.Label();
            this.untMDens = new GTS2D_adp.UnitLable(this.components);
            this.edtMDens = new GTS2D_adp.UnitText(this.components);
            this.radioInput1 = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.lblBndrSet = new System.Windows.Forms.Label();
            this.btnBndrSet = new System.Windows.Forms.Button();
            this.grpObject = new System.Windows.Forms.GroupBox();
            this.btnSelectObjects = new GTS2D_adp.SelectButton();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.lblType = new System.Windows.Forms.Label();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioInput2 = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnPreview = new System.Windows.Forms.Button();
            grpVbudMat = new System.Windows.Forms.GroupBox();
            grpVbudMat.SuspendLayout();
            this.grpObject.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpVbudMat
            // 
            grpVbudMat.Controls.Add(this.lblVp);
            grpVbudMat.Controls.Add(this.edtVp);
            grpVbudMat.Controls.Add(this.untVp);
            grpVbudMat.Controls.Add(this.lblVs);
            grpVbudMat.Controls.Add(this.edtVs);
            grpVbudMat.Controls.Add(this.untVs);
            grpVbudMat.Controls.Add(this.lblMDens);
            grpVbudMat.Controls.Add(this.untMDens);
            grpVbudMat.Controls.Add(this.edtMDens);
            grpVbudMat.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            grpVbudMat.Location = new System.Drawing.Point(13, 44);
            grpVbudMat.Name = "groupBox2";
            grpVbudMat.Size = new System.Drawing.Size(254, 107);
            grpVbudMat.TabIndex = 10;
            grpVbudMat.TabStop = false;
            // 
            // lblVp
            // 
            this.lblVp.AutoSize = true;
            this.lblVp.Location = new System.Drawing.Point(13, 25);
            this.lblVp.Name = "lblVp";
            this.lblVp.Size = new System.Drawing.Size(78, 12);
            this.lblVp.TabIndex = 13;
            this.lblVp.Text = "P파 속도(Vp)";
            // 
            // edtVp
            // 
            this.edtVp.Location = new System.Drawing.Point(94, 20);
            this.edtVp.Name = "edtVp";
            this.edtVp.Size = new System.Drawing.Size(84, 21);
            this.edtVp.TabIndex = 14;
            this.edtVp.Text = "0.0";
            this.edtVp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtVp.TransValue = false;
            this.edtVp.UnitType = 0;
            this.edtVp.UnitValue = 0;
            this.edtVp.valueTypeDouble = true;
            // 
            // untVp
            // 
            this.untVp.AutoSize = true;
            this.untVp.Location = new System.Drawing.Point(181, 25);
            this.untVp.Name = "untVp";
            this.untVp.Size = new System.Drawing.Size(54, 12);
            this.untVp.TabIndex = 15;
            this.untVp.Text = "mm/sec";
            this.untVp.UnitType = 0;
            // 
            // lblVs
            // 
            this.lblVs.AutoSize = true;
            this.lblVs.Location = new System.Drawing.Point(13, 52);
            this.lblVs.Name = "lblVs";
            this.lblVs.Size = new System.Drawing.Size(78, 12);
            this.lblVs.TabIndex = 16;
            this.lblVs.Text = "S파 속도(Vs)";
            // 
            // edtVs
            // 
            this.edtVs.Location = new System.Drawing.Point(94, 47);
            this.edtVs.Name = "edtVs";
            this.edtVs.Size = new System.Drawing.Size(84, 21);
            this.edtVs.TabIndex = 17;
            this.edtVs.Text = "0.0";
            this.edtVs.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtVs.TransValue = false;
            this.edtVs.UnitType = 0;
            this.edtVs.UnitValue = 0;
            this.edtVs.valueTypeDouble = true;
            // 
            // untVs
            // 
            this.untVs.AutoSize = true;
            this.untVs.Location = new System.Drawing.Point(181, 52);
            this.untVs.Name = "untVs";
            this.untVs.Size = new System.Drawing.Size(54, 12);
            this.untVs.TabIndex = 18;
            this.untVs.Text = "mm/sec";
            this.untVs.UnitType = 0;
            // 
            // lblMDens
            // 
            this.lblMDens.AutoSize = true;
            this.lblMDens.Location = new System.Drawing.Point(13, 79);
            this.lblMDens.Name = "lblMDens";
            this.lblMDens.Size = new System.Drawing.Size(75, 12);
            this.lblMDens.TabIndex = 19;
            this.lblMDens.Text = "질량밀도 (ρ)";
            // 
            // untMDens
            // 
            this.untMDens.AutoSize = true;
            this.untMDens.Location = new System.Drawing.Point(181, 79);
            this.untMDens.Name = "untMDens";
            this.untMDens.Size = new System.Drawing.Size(54, 12);
            this.untMDens.TabIndex = 21;
            this.untMDens.Text = "mm/sec";
            this.untMDens.UnitType = 0;
            // 
            // edtMDens
            // 
            this.edtMDens.Location = new System.Drawing.Point(94, 74);
            this.edtMDens.Name = "edtMDens";
            this.edtMDens.Size = new System.Drawing.Size(84, 21);
            this.edtMDens.TabIndex = 20;
            this.edtMDens.Text = "0.0";
            this.edtMDens.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtMDens.TransValue = false;
            this.edtMDens.UnitType = 0;
            this.edtMDens.UnitValue = 0;
            this.edtMDens.valueTypeDouble = true;
            // 
            // radioInput1
            // 
            this.radioInput1.AutoSize = true;
            this.radioInput1.Location = new System.Drawing.Point(18, 25);
            this.radioInput1.Name = "radioInput1";
            this.radioInput1.Size = new System.Drawing.Size(71, 16);
            this.radioInput1.TabIndex = 11;
            this.radioInput1.Text = "직접입력";
            this.radioInput1.UseVisualStyleBackColor = true;
            this.radioInput1.CheckedChanged += new System.EventHandler(this.OnCheckedChangedInput);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(125, 348);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(53, 25);
            this.btnOK.TabIndex = 22;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(184, 348);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(53, 25);
            this.btnCancel.TabIndex = 23;
            this.btnCancel.Text = "취소";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(243, 348);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(53, 25);
            this.btnApply.TabIndex = 24;
            this.btnApply.Text = "적용";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // lblBndrSet
            // 
            this.lblBndrSet.Location = new System.Drawing.Point(12, 13);
            this.lblBndrSet.Name = "lblBndrSet";
            this.lblBndrSet.Size = new System.Drawing.Size(59, 20);
            this.lblBndrSet.TabIndex = 0;
            this.lblBndrSet.Text = "경계세트";
            this.lblBndrSet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnBndrSet
            // 
            this.btnBndrSet.Image = global::CymeVio.Properties.Resources.Boundary_16;
            this.btnBndrSet.Location = new System.Drawing.Point(267, 12);
            this.btnBndrSet.Name = "btnBndrSet";
            this.btnBndrSet.Size = new System.Drawing.Size(26, 23);
            this.btnBndrSet.TabIndex = 2;
            this.btnBndrSet.UseVisualStyleBackColor = true;
            this.btnBndrSet.Click += new System.EventHandler(this.btnBndrSet_Click);
            // 
            // grpObject
            // 
            this.grpObject.Controls.Add(this.btnSelectObjects);
            this.grpObject.Controls.Add(this.cmbType);
            this.grpObject.Controls.Add(this.lblType);
            this.grpObject.Location = new System.Drawing.Point(14, 41);
            this.grpObject.Name = "grpObject";
            this.grpObject.Size = new System.Drawing.Size(279, 73);
            this.grpObject.TabIndex = 3;
            this.grpObject.TabStop = false;
            this.grpObject.Text = "객체선택";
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
            this.btnSelectObjects.Location = new System.Drawing.Point(11, 44);
            this.btnSelectObjects.MultiSelectionMode = true;
            this.btnSelectObjects.Name = "btnSelectObjects";
            this.btnSelectObjects.OrgText = "";
            this.btnSelectObjects.SelectMode = true;
            this.btnSelectObjects.SelectType = GTS2D_adp.SelectType.SELECT_TYPE_GEOMETRY;
            this.btnSelectObjects.Size = new System.Drawing.Size(257, 23);
            this.btnSelectObjects.TabIndex = 6;
            this.btnSelectObjects.TabStop = true;
            this.btnSelectObjects.Text = "IDS_ADP_SELECBTN_SELC_NAME_";
            this.btnSelectObjects.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelectObjects.UseVisualStyleBackColor = true;
            // 
            // cmbType
            // 
            this.cmbType.DropDownHeight = 200;
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.IntegralHeight = false;
            this.cmbType.ItemHeight = 12;
            this.cmbType.Items.AddRange(new object[] {
            "요소망",
            "2D 요소"});
            this.cmbType.Location = new System.Drawing.Point(61, 18);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(207, 20);
            this.cmbType.TabIndex = 5;
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(13, 18);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(43, 20);
            this.lblType.TabIndex = 4;
            this.lblType.Text = "종류";
            this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(44, 22);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(71, 16);
            this.radioButton1.TabIndex = 7;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "측면경계";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(163, 22);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(71, 16);
            this.radioButton2.TabIndex = 8;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "저면경계";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioInput1);
            this.groupBox1.Controls.Add(this.radioInput2);
            this.groupBox1.Controls.Add(grpVbudMat);
            this.groupBox1.Location = new System.Drawing.Point(12, 180);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(281, 161);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "점성경계";
            // 
            // radioInput2
            // 
            this.radioInput2.AutoSize = true;
            this.radioInput2.Checked = true;
            this.radioInput2.Location = new System.Drawing.Point(126, 25);
            this.radioInput2.Name = "radioInput2";
            this.radioInput2.Size = new System.Drawing.Size(139, 16);
            this.radioInput2.TabIndex = 12;
            this.radioInput2.TabStop = true;
            this.radioInput2.Text = "재료별 점성경계 사용";
            this.radioInput2.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.radioButton2);
            this.groupBox3.Controls.Add(this.radioButton1);
            this.groupBox3.Location = new System.Drawing.Point(15, 123);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(277, 51);
            this.groupBox3.TabIndex = 25;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "경계면";
            // 
            // btnReset
            // 
            this.btnReset.Image = global::CymeVio.Properties.Resources.reset_16;
            this.btnReset.Location = new System.Drawing.Point(43, 350);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(25, 23);
            this.btnReset.TabIndex = 27;
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.Image = global::CymeVio.Properties.Resources.preview_16;
            this.btnPreview.Location = new System.Drawing.Point(12, 350);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(25, 23);
            this.btnPreview.TabIndex = 26;
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // VBoundLiqca
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(305, 385);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grpObject);
            this.Controls.Add(this.btnBndrSet);
            this.Controls.Add(this.lblBndrSet);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnOK);
            this.Name = "VBoundLiqca";
            this.Text = "점성경계";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            grpVbudMat.ResumeLayout(false);
            grpVbudMat.PerformLayout();
            this.grpObject.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
