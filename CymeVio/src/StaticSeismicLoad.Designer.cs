using GTS2D_adp;
using MLib;
namespace CymeVio
{
    partial class StaticSeismicLoad
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.btnLoadSet = new System.Windows.Forms.Button();
            this.cmbLoadSet = new GTS2D_adp.LoadSetComboBox(this.components);
            this.lblLoadSet = new System.Windows.Forms.Label();
            this.lblZ = new System.Windows.Forms.Label();
            this.lblX = new System.Windows.Forms.Label();
            this.grpFactor = new System.Windows.Forms.GroupBox();
            this.txtZ = new GTS2D_adp.UnitText(this.components);
            this.txtX = new GTS2D_adp.UnitText(this.components);
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.grpFactor.SuspendLayout();
            this.SuspendLayout();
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
            // cmbLoadSet
            // 
            this.cmbLoadSet.DisplayMember = "strValue";
            this.cmbLoadSet.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbLoadSet.DropDownHeight = 200;
            this.cmbLoadSet.FormattingEnabled = true;
            this.cmbLoadSet.IntegralHeight = false;
            this.cmbLoadSet.IsMeasuring = true;
            this.cmbLoadSet.ItemHeight = 12;
            this.cmbLoadSet.Location = new System.Drawing.Point(77, 10);
            this.cmbLoadSet.Name = "cmbLoadSet";
            this.cmbLoadSet.NewItemColor = System.Drawing.Color.DodgerBlue;
            this.cmbLoadSet.Size = new System.Drawing.Size(172, 18);
            this.cmbLoadSet.TabIndex = 1;
            this.cmbLoadSet.ValueMember = "Key";
            this.cmbLoadSet.SelectedIndexChanged += new System.EventHandler(this.OnCmbLoadSetSelectedChangeIndex);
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
            // lblZ
            // 
            this.lblZ.Location = new System.Drawing.Point(10, 45);
            this.lblZ.Name = "lblZ";
            this.lblZ.Size = new System.Drawing.Size(24, 21);
            this.lblZ.TabIndex = 2;
            this.lblZ.Text = "Z";
            this.lblZ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblX
            // 
            this.lblX.Location = new System.Drawing.Point(10, 17);
            this.lblX.Name = "lblX";
            this.lblX.Size = new System.Drawing.Size(24, 21);
            this.lblX.TabIndex = 0;
            this.lblX.Text = "X";
            this.lblX.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpFactor
            // 
            this.grpFactor.Controls.Add(this.txtZ);
            this.grpFactor.Controls.Add(this.txtX);
            this.grpFactor.Controls.Add(this.lblX);
            this.grpFactor.Controls.Add(this.lblZ);
            this.grpFactor.Location = new System.Drawing.Point(14, 36);
            this.grpFactor.Name = "grpFactor";
            this.grpFactor.Size = new System.Drawing.Size(266, 74);
            this.grpFactor.TabIndex = 3;
            this.grpFactor.TabStop = false;
            this.grpFactor.Text = "지진계수";
            // 
            // txtZ
            // 
            this.txtZ.Location = new System.Drawing.Point(41, 45);
            this.txtZ.Name = "txtZ";
            this.txtZ.Size = new System.Drawing.Size(219, 21);
            this.txtZ.TabIndex = 3;
            this.txtZ.Text = "0";
            this.txtZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtZ.TransValue = true;
            this.txtZ.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.txtZ.UnitValue = 0D;
            this.txtZ.valueTypeDouble = true;
            // 
            // txtX
            // 
            this.txtX.Location = new System.Drawing.Point(41, 17);
            this.txtX.Name = "txtX";
            this.txtX.Size = new System.Drawing.Size(219, 21);
            this.txtX.TabIndex = 1;
            this.txtX.Text = "0";
            this.txtX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtX.TransValue = true;
            this.txtX.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.txtX.UnitValue = 0D;
            this.txtX.valueTypeDouble = true;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(225, 116);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(55, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "취소";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(164, 116);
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
            this.btnReset.Location = new System.Drawing.Point(14, 116);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(25, 23);
            this.btnReset.TabIndex = 4;
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // StaticSeismicLoad
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(292, 151);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.grpFactor);
            this.Controls.Add(this.btnLoadSet);
            this.Controls.Add(this.cmbLoadSet);
            this.Controls.Add(this.lblLoadSet);
            this.Name = "StaticSeismicLoad";
            this.Text = "정적지진하중 정의";
            this.Load += new System.EventHandler(this.StaticSeismicLoad_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.grpFactor.ResumeLayout(false);
            this.grpFactor.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnLoadSet;
        private LoadSetComboBox cmbLoadSet;
        private System.Windows.Forms.Label lblLoadSet;
        private System.Windows.Forms.Label lblZ;
        private System.Windows.Forms.Label lblX;
        private System.Windows.Forms.GroupBox grpFactor;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnReset;
        private gdbAdapter.T_SEIS_CS _data = new gdbAdapter.T_SEIS_CS();
        private UnitText txtZ;
        private UnitText txtX;
    }
}
