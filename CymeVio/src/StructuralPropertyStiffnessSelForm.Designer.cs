using System;
using System.Windows.Forms;
using gdbAdapter;
using GTS2D_adp;

namespace CymeVio
{
  public partial class StructuralPropertyStiffnessSelForm : SFormBase
  {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label lblStiffness;
    private MLib.MComboBoxStrNData cmbStiffness;
    private System.Windows.Forms.Button btnClose;
    private System.Windows.Forms.Button btnOK;

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }


    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.lblStiffness = new System.Windows.Forms.Label();
      this.cmbStiffness = new MLib.MComboBoxStrNData(this.components);
      this.btnClose = new System.Windows.Forms.Button();
      this.btnOK = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // lblStiffness
      // 
      this.lblStiffness.AutoSize = true;
      this.lblStiffness.Location = new System.Drawing.Point(12, 15);
      this.lblStiffness.Name = "lblStiffness";
      this.lblStiffness.Size = new System.Drawing.Size(53, 12);
      this.lblStiffness.TabIndex = 4;
      this.lblStiffness.Text = "강성계수";
      // 
      // cmbStiffness
      // 
      this.cmbStiffness.DisplayMember = "strValue";
      this.cmbStiffness.DropDownHeight = 200;
      this.cmbStiffness.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbStiffness.DropDownWidth = 120;
      this.cmbStiffness.FormattingEnabled = true;
      this.cmbStiffness.IntegralHeight = false;
      this.cmbStiffness.IsMeasuring = true;
      this.cmbStiffness.Location = new System.Drawing.Point(100, 12);
      this.cmbStiffness.Name = "cmbStiffness";
      this.cmbStiffness.Size = new System.Drawing.Size(191, 20);
      this.cmbStiffness.TabIndex = 5;
      this.cmbStiffness.ValueMember = "Key";
      // 
      // btnClose
      // 
      this.btnClose.Location = new System.Drawing.Point(216, 48);
      this.btnClose.Name = "btnClose";
      this.btnClose.Size = new System.Drawing.Size(75, 23);
      this.btnClose.TabIndex = 10;
      this.btnClose.Text = "닫기";
      this.btnClose.UseVisualStyleBackColor = true;
      this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
      // 
      // btnOK
      // 
      this.btnOK.Location = new System.Drawing.Point(135, 48);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(75, 23);
      this.btnOK.TabIndex = 9;
      this.btnOK.Text = "확인";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // StructuralPropertyStiffnessSelForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(307, 80);
      this.Controls.Add(this.btnClose);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.lblStiffness);
      this.Controls.Add(this.cmbStiffness);
      this.Name = "StructuralPropertyStiffnessSelForm";
      this.Text = "강선계수 선택";
      this.Load += new System.EventHandler(this.OnLoadForm);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
  }
}
