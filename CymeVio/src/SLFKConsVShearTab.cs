/*
 * Shows a tab with a summary grid and a detail section, both built from the base design record and
 * the construction record. The detail section has a localized heading, four labels showing the
 * construction record's PPV, L, DT and LT values with unit suffixes, and a detail grid. The
 * constructor stores the record, builds the designer labels, runs the base tab setup and sets
 * heading text and fonts. Load fills the value labels, creates both grids and stacks every control
 * vertically. ResetValueLabel rewrites the four value labels with unit-converted numbers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CymeVio
{
  public class SLFKConsVShearTab : SLFKDesignPostTab
  {

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region 컴포넌트 디자이너에서 생성한 코드

    /// <summary> 
    /// 디자이너 지원에 필요한 메서드입니다. 
    /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
    /// </summary>
    private void InitializeComponent()
    {
      this.laDT = new System.Windows.Forms.Label();
      this.laL = new System.Windows.Forms.Label();
      this.laLT = new System.Windows.Forms.Label();
      this.laSummary = new System.Windows.Forms.Label();
      this.laPPV = new System.Windows.Forms.Label();
      this.laDetail = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // laDT
      // 
      this.laDT.AutoSize = true;
      this.laDT.Location = new System.Drawing.Point(0, 151);
      this.laDT.Name = "laDT";
      this.laDT.Size = new System.Drawing.Size(79, 12);
      this.laDT.TabIndex = 31;
      this.laDT.Text = "활동안전율 fs";
      // 
      // laL
      // 
      this.laL.AutoSize = true;
      this.laL.Location = new System.Drawing.Point(0, 130);
      this.laL.Name = "laL";
      this.laL.Size = new System.Drawing.Size(79, 12);
      this.laL.TabIndex = 30;
      this.laL.Text = "활동안전율 fs";
      // 
      // laLT
      // 
      this.laLT.AutoSize = true;
      this.laLT.Location = new System.Drawing.Point(0, 173);
      this.laLT.Name = "laLT";
      this.laLT.Size = new System.Drawing.Size(79, 12);
      this.laLT.TabIndex = 29;
      this.laLT.Text = "활동안전율 fs";
      // 
      // laSummary
      // 
      this.laSummary.AutoSize = true;
      this.laSummary.Location = new System.Drawing.Point(0, 14);
      this.laSummary.Name = "laSummary";
      this.laSummary.Size = new System.Drawing.Size(79, 12);
      this.laSummary.TabIndex = 27;
      this.laSummary.Text = "활동안전율 fs";
      // 
      // laPPV
      // 
      this.laPPV.AutoSize = true;
      this.laPPV.Location = new System.Drawing.Point(0, 113);
      this.laPPV.Name = "laPPV";
      this.laPPV.Size = new System.Drawing.Size(79, 12);
      this.laPPV.TabIndex = 32;
      this.laPPV.Text = "활동안전율 fs";
      // 
      // laDetail
      // 
      this.laDetail.AutoSize = true;
      this.laDetail.Location = new System.Drawing.Point(0, 101);
      this.laDetail.Name = "laDetail";
      this.laDetail.Size = new System.Drawing.Size(79, 12);
      this.laDetail.TabIndex = 33;
      this.laDetail.Text = "활동안전율 fs";
      // 
      // SLFKConsVShearTab
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.laDetail);
      this.Controls.Add(this.laPPV);
      this.Controls.Add(this.laDT);
      this.Controls.Add(this.laL);
      this.Controls.Add(this.laLT);
      this.Controls.Add(this.laSummary);
      this.Name = "SLFKConsVShearTab";
      this.Size = new System.Drawing.Size(953, 350);
      this.Load += new System.EventHandler(this.SLFKConsVShearTab_Load);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label laDT;
    private System.Windows.Forms.Label laL;
    private System.Windows.Forms.Label laLT;
    private System.Windows.Forms.Label laSummary;
    private System.Windows.Forms.Label laPPV;
    private System.Windows.Forms.Label laDetail;
    public SLFKConsVShearTab(gdbAdapter.T_SDGN_BASE_CS SdgnD, gdbAdapter.T_SDGN_CONS_CS ConsD)
      : base(SdgnD)
    {
      _ConsD = ConsD;
      InitializeComponent();
      InitTab();
      SetText();
    }
    public void SetText()
    {
      laSummary.Text = GTS2D_adp.TM._LS("IDS_SOIL_RESULT_TABLE_SUMMARY");
      laDetail.Text = GTS2D_adp.TM._LS("IDS_SOIL_RESULT_TABLE_WIDTH_DETAIL");
      laSummary.Font = _titleFont;
      laDetail.Font = _titleFont;
      laPPV.Font = _valueFont;
      laL.Font = _valueFont;
      laDT.Font = _valueFont;
      laLT.Font = _valueFont;

    }
    private gdbAdapter.T_SDGN_CONS_CS _ConsD;

    /// <summary>
    /// Writes the stored values without conversion, each with two decimals and the current unit
    /// name in parentheses. For example, a dL of 12.345 becomes "L = 12.35" followed by the length
    /// unit. PPV takes the unit-load unit and the other three take the length unit.
    /// </summary>
    private void InitValueLabel()
    {
      GTS2D_adp.DBAdapter docP = GTS2D_adp.DBAdapter.GetDocPoint();
      string ulength = "("+gdbAdapter.cAdapter.GetUnitSystem(gdbAdapter.D_UNITSYS._LENGTH)+")";
      string uload = "("+gdbAdapter.cAdapter.GetUnitSystem(gdbAdapter.D_UNITSYS._UNITLOAD)+")";
     
      double dPPV = _ConsD.VertD.dPPV;
      double dL = _ConsD.VertD.dL;
      double dDT = _ConsD.VertD.dDt;
      double dLT = _ConsD.VertD.dLt;

      laPPV.Text = "PPV = " + dPPV.ToString("F2") + uload;
      laL.Text = "L = " + dL.ToString("F2") + ulength;
      laDT.Text = "DT = " + dDT.ToString("F2") + ulength;
      laLT.Text = "LT = " + dLT.ToString("F2") + ulength;
    }
    /// <summary>
    /// Same label format as InitValueLabel, but each value first goes through
    /// ConvertUnitDataPrevious with its matching unit kind: unit-load for PPV and length for L, DT
    /// and LT.
    /// </summary>
    protected override void ResetValueLabel()
    {  
       GTS2D_adp.DBAdapter docP = GTS2D_adp.DBAdapter.GetDocPoint();
      string ulength = "("+gdbAdapter.cAdapter.GetUnitSystem(gdbAdapter.D_UNITSYS._LENGTH)+")";
      string uload = "("+gdbAdapter.cAdapter.GetUnitSystem(gdbAdapter.D_UNITSYS._UNITLOAD)+")";
      
      double dPPV = docP.mainAdapter.ConvertUnitDataPrevious(gdbAdapter.D_UNITSYS._UNITLOAD,_ConsD.VertD.dPPV);
      double dL = docP.mainAdapter.ConvertUnitDataPrevious(gdbAdapter.D_UNITSYS._LENGTH, _ConsD.VertD.dL);
      double dDT =docP.mainAdapter.ConvertUnitDataPrevious(gdbAdapter.D_UNITSYS._LENGTH, _ConsD.VertD.dDt);
      double dLT = docP.mainAdapter.ConvertUnitDataPrevious(gdbAdapter.D_UNITSYS._LENGTH, _ConsD.VertD.dLt);
      laPPV.Text = "PPV = " + dPPV.ToString("F2") + uload;
      laL.Text = "L = " + dL.ToString("F2") + ulength;
      laDT.Text = "DT = " + dDT.ToString("F2") + ulength;
      laLT.Text = "LT = " + dLT.ToString("F2") + ulength;
    }
    private void SLFKConsVShearTab_Load(object sender, EventArgs e)
    {
      // The value labels get their text before layout starts. Because they are AutoSize, their
      // final sizes are then known when the stacking below runs.
      InitValueLabel();
      SetFristControl(laSummary);

      SLFKVShearSummaryGrid gridSummary = new SLFKVShearSummaryGrid(_SdgnD, _ConsD);
      SetControlBelowAndAdd(laSummary, gridSummary, _iHeightShortMargin);
      // These labels were already added in InitializeComponent, so here they are only moved. The
      // newly created grids also have to be added, which is why they use the AndAdd call. Each
      // control is placed below the previous one, so reordering these calls changes the stacking
      // order.
      SetControlBelow(gridSummary, laDetail, _iHeightLongMargin);
      SetControlBelow(laDetail, laPPV, _iHeightShortMargin);
      SetControlBelow(laPPV, laL, _iHeightShortMargin);
      SetControlBelow(laL, laDT, _iHeightShortMargin);
      SetControlBelow(laDT, laLT, _iHeightShortMargin);
      SLFKVShearDetailGrid gridDetail = new SLFKVShearDetailGrid(_SdgnD, _ConsD);
      SetControlBelowAndAdd(laLT, gridDetail, _iHeightShortMargin);
    }
  }
}
