/*
 * Shows one tab with a localized title label above a grid built from the base design record and
 * the construction record. The constructor stores the construction record, builds the designer
 * label, runs the base tab setup and sets the label text and font. The grid itself is created and
 * placed only when the Load event fires.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CymeVio
{
  public class SLFKConsActivityTab : SLFKDesignPostTab
  {
    private gdbAdapter.T_SDGN_CONS_CS _ConsD;
    public SLFKConsActivityTab(gdbAdapter.T_SDGN_BASE_CS SdgnD, gdbAdapter.T_SDGN_CONS_CS ConsD)
      : base(SdgnD)
    {
      // The construction record must be stored before Load, because the Load handler passes it to
      // the grid.
      _ConsD = ConsD;
      InitializeComponent();
      InitTab();
      SetText();
    }
    public void SetText()
    {
      laFS.Text = GTS2D_adp.TM._LS("IDS_SOIL_RESULT_TABLE_ACTIVITY_FS");
      laFS.Font = _titleFont;
    }
    private void SLFKConsActivityTab_Load(object sender, EventArgs e)
    {
      SetFristControl(laFS);
      SLFKActivityFSGrid gridFS = new SLFKActivityFSGrid(_SdgnD, _ConsD);
      SetControlBelowAndAdd(laFS, gridFS, _iHeightShortMargin);
    }

    #region 컴포넌트 디자이너에서 생성한 코드

    /// <summary> 
    /// 디자이너 지원에 필요한 메서드입니다. 
    /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
    /// </summary>
    private void InitializeComponent()
    {
      this.laFS = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // laFS
      // 
      this.laFS.AutoSize = true;
      this.laFS.Location = new System.Drawing.Point(0, 14);
      this.laFS.Name = "laFS";
      this.laFS.Size = new System.Drawing.Size(79, 12);
      this.laFS.TabIndex = 9;
      this.laFS.Text = "활동안전율 fs";
      // 
      // SLFKConsActivityTab
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.laFS);
      this.Name = "SLFKConsActivityTab";
      this.Size = new System.Drawing.Size(953, 350);
      this.Load += new System.EventHandler(this.SLFKConsActivityTab_Load);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label laFS;
  }
}
