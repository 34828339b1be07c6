namespace CymeVio
{
    partial class MakeSurface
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MakeSurface));
            this.grpSeedingMethod = new System.Windows.Forms.GroupBox();
            this.untInterval = new GTS2D_adp.UnitLable(this.components);
            this.txtInterval = new GTS2D_adp.UnitText(this.components);
            this.lblIntervalLength = new System.Windows.Forms.Label();
            this.btnIntersect = new System.Windows.Forms.Button();
            this.btnPreview = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnSelectEdges = new GTS2D_adp.SelectButton();
            this.chkMakeLayerEach = new System.Windows.Forms.CheckBox();
            this.grpSeedingMethod.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpSeedingMethod
            // 
            this.grpSeedingMethod.Controls.Add(this.untInterval);
            this.grpSeedingMethod.Controls.Add(this.txtInterval);
            this.grpSeedingMethod.Controls.Add(this.lblIntervalLength);
            this.grpSeedingMethod.Controls.Add(this.btnIntersect);
            this.grpSeedingMethod.Location = new System.Drawing.Point(12, 41);
            this.grpSeedingMethod.Name = "grpSeedingMethod";
            this.grpSeedingMethod.Size = new System.Drawing.Size(267, 48);
            this.grpSeedingMethod.TabIndex = 1;
            this.grpSeedingMethod.TabStop = false;
            // 
            // untInterval
            // 
            this.untInterval.AutoSize = true;
            this.untInterval.Location = new System.Drawing.Point(140, 22);
            this.untInterval.Name = "untInterval";
            this.untInterval.Size = new System.Drawing.Size(27, 12);
            this.untInterval.TabIndex = 4;
            this.untInterval.Text = "mm";
            this.untInterval.UnitType = gdbAdapter.D_UNITSYS._LENGTH;
            // 
            // txtInterval
            // 
            this.txtInterval.Location = new System.Drawing.Point(69, 16);
            this.txtInterval.Name = "txtInterval";
            this.txtInterval.Size = new System.Drawing.Size(65, 21);
            this.txtInterval.TabIndex = 3;
            this.txtInterval.Text = "0";
            this.txtInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtInterval.TransValue = false;
            this.txtInterval.UnitType = gdbAdapter.D_UNITSYS._LENGTH;
            this.txtInterval.UnitValue = 0;
            this.txtInterval.valueTypeDouble = true;
            // 
            // lblIntervalLength
            // 
            this.lblIntervalLength.AutoSize = true;
            this.lblIntervalLength.Location = new System.Drawing.Point(7, 20);
            this.lblIntervalLength.Name = "lblIntervalLength";
            this.lblIntervalLength.Size = new System.Drawing.Size(29, 12);
            this.lblIntervalLength.TabIndex = 2;
            this.lblIntervalLength.Text = "공차";
            this.lblIntervalLength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnIntersect
            // 
            this.btnIntersect.Location = new System.Drawing.Point(176, 15);
            this.btnIntersect.Name = "btnIntersect";
            this.btnIntersect.Size = new System.Drawing.Size(85, 23);
            this.btnIntersect.TabIndex = 16;
            this.btnIntersect.Text = "교차점 분할";
            this.btnIntersect.UseVisualStyleBackColor = true;
            this.btnIntersect.Click += new System.EventHandler(this.btnIntersect_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.Image = global::CymeVio.Properties.Resources.preview_16;
            this.btnPreview.Location = new System.Drawing.Point(12, 126);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(25, 23);
            this.btnPreview.TabIndex = 14;
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Visible = false;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnReset
            // 
            this.btnReset.Image = global::CymeVio.Properties.Resources.reset_16;
            this.btnReset.Location = new System.Drawing.Point(43, 126);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(25, 23);
            this.btnReset.TabIndex = 15;
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Visible = false;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(102, 125);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(55, 23);
            this.btnOK.TabIndex = 16;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(163, 125);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(55, 23);
            this.btnClose.TabIndex = 17;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(224, 125);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(55, 23);
            this.btnApply.TabIndex = 18;
            this.btnApply.Text = "적용";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnSelectEdges
            // 
            this.btnSelectEdges.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSelectEdges.Checked = true;
            this.btnSelectEdges.GroupControl = null;
            this.btnSelectEdges.GroupMode = true;
            this.btnSelectEdges.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectEdges.Image")));
            this.btnSelectEdges.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectEdges.InActiveForm = true;
            this.btnSelectEdges.Location = new System.Drawing.Point(12, 12);
            this.btnSelectEdges.MultiSelectionMode = true;
            this.btnSelectEdges.Name = "btnSelectEdges";
            this.btnSelectEdges.OrgText = "";
            this.btnSelectEdges.SelectMode = true;
            this.btnSelectEdges.SelectType = GTS2D_adp.SelectType.CURVE;
            this.btnSelectEdges.Size = new System.Drawing.Size(267, 23);
            this.btnSelectEdges.TabIndex = 0;
            this.btnSelectEdges.TabStop = true;
            this.btnSelectEdges.Text = "IDS_ADP_SELECBTN_SELC_NAME_";
            this.btnSelectEdges.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelectEdges.UseVisualStyleBackColor = true;
            // 
            // chkMakeLayerEach
            // 
            this.chkMakeLayerEach.AutoSize = true;
            this.chkMakeLayerEach.Location = new System.Drawing.Point(12, 97);
            this.chkMakeLayerEach.Name = "chkMakeLayerEach";
            this.chkMakeLayerEach.Size = new System.Drawing.Size(184, 16);
            this.chkMakeLayerEach.TabIndex = 0;
            this.chkMakeLayerEach.Text = "각각의 면에 대해 레이어 생성";
            this.chkMakeLayerEach.UseVisualStyleBackColor = true;
            // 
            // MakeSurface
            // 
            this.AcceptButton = this.btnApply;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(292, 158);
            this.Controls.Add(this.chkMakeLayerEach);
            this.Controls.Add(this.btnSelectEdges);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.grpSeedingMethod);
            this.Name = "MakeSurface";
            this.Text = "면 생성";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.grpSeedingMethod.ResumeLayout(false);
            this.grpSeedingMethod.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        private System.Windows.Forms.GroupBox grpSeedingMethod;
        private System.Windows.Forms.Label lblIntervalLength;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnApply;
        private GTS2D_adp.UnitLable untInterval;
        private GTS2D_adp.UnitText txtInterval;
        private GTS2D_adp.SelectButton btnSelectEdges;
        private System.Windows.Forms.CheckBox chkMakeLayerEach;
        private System.Windows.Forms.Button btnIntersect;
        #endregion

    }
}
