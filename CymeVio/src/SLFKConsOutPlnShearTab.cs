/*
 * Shows shear results for the OutPlnD part of one T_SDGN_CONS_CS record. From top to bottom it
 * shows a summary grid, a detail title, the l and b value labels, and a per-depth detail grid. The
 * constructor creates the labels and applies localized titles and fonts. The load handler fills l
 * and b from the record, creates both grids and stacks everything. ResetValueLabel, an override
 * from the base tab, rewrites the same two labels after sending the stored values through the
 * adapter's previous-unit conversion.
 */
using System;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    public class SLFKConsOutPlnShearTab : SLFKDesignPostTab
    {
        /// <summary>
        /// Record whose OutPlnD supplies dL and dB. Both grids receive it when the tab loads.
        /// </summary>
        T_SDGN_CONS_CS _ConsD;
        #region Init Form
        private System.ComponentModel.IContainer components;

        //titles
        private System.Windows.Forms.Label laL;
        private System.Windows.Forms.Label laDetail;
        private System.Windows.Forms.Label laB;
        private System.Windows.Forms.Label laSummary;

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
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.laL = new System.Windows.Forms.Label();
            this.laDetail = new System.Windows.Forms.Label();
            this.laB = new System.Windows.Forms.Label();
            this.laSummary = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // laL
            // 
            this.laL.AutoSize = true;
            this.laL.Location = new System.Drawing.Point(0, 151);
            this.laL.Name = "laL";
            this.laL.Size = new System.Drawing.Size(29, 12);
            this.laL.TabIndex = 25;
            this.laL.Text = "l = b";
            // 
            // laDetail
            // 
            this.laDetail.AutoSize = true;
            this.laDetail.Location = new System.Drawing.Point(0, 130);
            this.laDetail.Name = "laDetail";
            this.laDetail.Size = new System.Drawing.Size(97, 12);
            this.laDetail.TabIndex = 24;
            this.laDetail.Text = "심도별 상세 결과";
            // 
            // laB
            // 
            this.laB.AutoSize = true;
            this.laB.Location = new System.Drawing.Point(0, 173);
            this.laB.Name = "laB";
            this.laB.Size = new System.Drawing.Size(26, 12);
            this.laB.TabIndex = 22;
            this.laB.Text = "b = ";
            // 
            // laSummary
            // 
            this.laSummary.AutoSize = true;
            this.laSummary.Location = new System.Drawing.Point(0, 14);
            this.laSummary.Name = "laSummary";
            this.laSummary.Size = new System.Drawing.Size(53, 12);
            this.laSummary.TabIndex = 20;
            this.laSummary.Text = "요약결과";
            // 
            // SLFKConsOutPlnShearTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.laL);
            this.Controls.Add(this.laDetail);
            this.Controls.Add(this.laB);
            this.Controls.Add(this.laSummary);
            this.Name = "SLFKConsOutPlnShearTab";
            this.Size = new System.Drawing.Size(953, 350);
            this.Load += new System.EventHandler(this.SLFKConsOutPlnShearTab_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #endregion

        public SLFKConsOutPlnShearTab(T_SDGN_BASE_CS SdgnD, T_SDGN_CONS_CS ConsD):base(SdgnD)
        {
            this._ConsD = ConsD;

            InitializeComponent();
            InitTab();
            SetText();
        }

        public void SetText()
        {
            this.laSummary.Text = TM._LS("IDS_SOIL_RESULT_TABLE_SUMMARY");
            this.laDetail.Text = TM._LS("IDS_SOIL_RESULT_TABLE_DEPTH_DETAIL");

            this.laSummary.Font = _titleFont;
            this.laDetail.Font = _titleFont;

            // laL and laB use the value font instead of the title font. Their text comes from data
            // at load time, not from here.
            this.laL.Font = _valueFont;
            this.laB.Font = _valueFont;
        }
        /// <summary>
        /// Formats the stored dL and dB to two decimals, followed by the current length-unit text
        /// in parentheses. For example, dL = 2.5 with unit text m gives "l = 2.50(m)". No unit
        /// conversion is applied here, unlike in ResetValueLabel.
        /// </summary>
        private void InitValueLabel()
        {
            string sUnit, strResult;
            double dOutPlnL, dOutPlnB;
            DBAdapter db_docpoint = DBAdapter.GetDocPoint();

            sUnit = "(" + cAdapter.GetUnitSystem(D_UNITSYS._LENGTH) + ")";
            dOutPlnL = _ConsD.OutPlnD.dL;
            dOutPlnB = _ConsD.OutPlnD.dB;

            strResult = "l = " + dOutPlnL.ToString("F2") + sUnit;
            laL.Text = strResult;
            strResult = "b = " + dOutPlnB.ToString("F2") + sUnit;
            laB.Text = strResult;
        }

        protected override void ResetValueLabel()
        {
            string sUnit, strResult;
            double dOutPlnL, dOutPlnB;
            DBAdapter db_docpoint = DBAdapter.GetDocPoint();

            sUnit = "(" + cAdapter.GetUnitSystem(D_UNITSYS._LENGTH) + ")";
            // Unlike InitValueLabel, the values go through ConvertUnitDataPrevious before
            // formatting. The unit text is read fresh each time, and the format stays the same.
            dOutPlnL = db_docpoint.mainAdapter.ConvertUnitDataPrevious(D_UNITSYS._LENGTH, _ConsD.OutPlnD.dL);
            dOutPlnB = db_docpoint.mainAdapter.ConvertUnitDataPrevious(D_UNITSYS._LENGTH, _ConsD.OutPlnD.dB);

            strResult = "l = " + dOutPlnL.ToString("F2") + sUnit;
            laL.Text = strResult;
            strResult = "b = " + dOutPlnB.ToString("F2") + sUnit;
            laB.Text = strResult;
        }

        /// <summary>
        /// Load 데이터에 표시
        /// </summary>		
        private void SLFKConsOutPlnShearTab_Load(object sender, System.EventArgs e)
        {
            // The value labels get their real text before the layout chain below places them under
            // the detail title.
            InitValueLabel();//Init Value label text

            //요약값
            SetFristControl(laSummary);
            SLFKOutPlnShearSummaryGrid summaryGrid = new SLFKOutPlnShearSummaryGrid(this._SdgnD, this._ConsD);
            SetControlBelowAndAdd(laSummary, summaryGrid, _iHeightShortMargin);

            //심도별 상세 결과
            SetControlBelow(summaryGrid, laDetail, _iHeightLongMargin);
            SetControlBelow(laDetail, laL, _iHeightShortMargin);
            SetControlBelow(laL, laB, _iHeightShortMargin);
            SLFKOutPlnShearDetailGrid detailShearGrid = new SLFKOutPlnShearDetailGrid(this._SdgnD, this._ConsD);
            SetControlBelowAndAdd(laB, detailShearGrid, _iHeightShortMargin);
        }

    }
}
