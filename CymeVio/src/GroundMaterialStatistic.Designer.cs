using System;
using System.Windows.Forms;
using GTS2D_adp;

namespace CymeVio
{
  public partial class GroundMaterialStatistic : SFormBase
  {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.TabControl tabControlMatStatistic;
    private System.Windows.Forms.Button btnGrap;
    private System.Windows.Forms.TabPage tabPage1;
    private System.Windows.Forms.TabPage tabPage2;

    private GroundMaterialStatisticProbPage _ProbPage;
    private GroundMaterialStatisticSensPage _SensPage;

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
      this.btnCancel = new System.Windows.Forms.Button();
      this.btnOK = new System.Windows.Forms.Button();
      this.tabControlMatStatistic = new System.Windows.Forms.TabControl();
      this.btnGrap = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // btnCancel
      // 
      this.btnCancel.Location = new System.Drawing.Point(671, 425);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(75, 23);
      this.btnCancel.TabIndex = 4;
      this.btnCancel.Text = "닫기";
      this.btnCancel.UseVisualStyleBackColor = true;
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // btnOK
      // 
      this.btnOK.Location = new System.Drawing.Point(590, 425);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(75, 23);
      this.btnOK.TabIndex = 3;
      this.btnOK.Text = "확인";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // tabControlMatStatistic
      // 
      this.tabControlMatStatistic.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.tabControlMatStatistic.Location = new System.Drawing.Point(12, 12);
      this.tabControlMatStatistic.Name = "tabControlMatStatistic";
      this.tabControlMatStatistic.SelectedIndex = 0;
      this.tabControlMatStatistic.Size = new System.Drawing.Size(734, 407);
      this.tabControlMatStatistic.TabIndex = 5;
      this.tabControlMatStatistic.SelectedIndexChanged += new System.EventHandler(this.tabControlMatStatisticSelChanged);
      // 
      // btnGrap
      // 
      this.btnGrap.Location = new System.Drawing.Point(12, 425);
      this.btnGrap.Name = "btnGrap";
      this.btnGrap.Size = new System.Drawing.Size(114, 23);
      this.btnGrap.TabIndex = 7;
      this.btnGrap.Text = "Show Graph";
      this.btnGrap.UseVisualStyleBackColor = true;
      this.btnGrap.Click += new System.EventHandler(this.btnShowGrap);
      // 
      // GroundMaterialStatistic
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(754, 463);
      this.Controls.Add(this.btnGrap);
      this.Controls.Add(this.tabControlMatStatistic);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOK);
      this.Name = "GroundMaterialStatistic";
      this.Text = "Material Statistic";
      this.Load += new System.EventHandler(this.OnLoadForm);
      this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
      this.ResumeLayout(false);

    }
  }
}
