/*
 * Builds a result tab for one T_SDGN_COMP_CS record, with a summary grid and a per-depth detail
 * grid, each under its own title label. The constructor stores the record, creates the labels and
 * sets their localized text and fonts. The two grids are created in the load handler and placed
 * one after another under those labels.
 */
using System;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    public class SLFKCompSummaryTab : SLFKDesignPostTab
    {
        #region Init Form
        private System.ComponentModel.IContainer components;

        //titles
        private System.Windows.Forms.Label laSummary;
        private System.Windows.Forms.Label laDetail;

        /// <summary>
        /// Record given to both grids in the load handler. It is set in the constructor, before the
        /// load event can fire.
        /// </summary>
        T_SDGN_COMP_CS _CompD;
        SLFKCompSummaryGrid _SummaryGrid;
        SLFKSummaryRatioGrid _RatioGrid;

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
            this.laSummary = new System.Windows.Forms.Label();
            this.laDetail = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // laSummary
            // 
            this.laSummary.AutoSize = true;
            this.laSummary.Location = new System.Drawing.Point(0, 14);
            this.laSummary.Name = "laSummary";
            this.laSummary.Size = new System.Drawing.Size(57, 12);
            this.laSummary.TabIndex = 9;
            this.laSummary.Text = "요약 결과";
            // 
            // laDetail
            // 
            this.laDetail.AutoSize = true;
            this.laDetail.Location = new System.Drawing.Point(0, 184);
            this.laDetail.Name = "laDetail";
            this.laDetail.Size = new System.Drawing.Size(97, 12);
            this.laDetail.TabIndex = 8;
            this.laDetail.Text = "심도별 상세 결과";
            // 
            // SLFKCompSummaryTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.laSummary);
            this.Controls.Add(this.laDetail);
            this.Name = "SLFKCompSummaryTab";
            this.Size = new System.Drawing.Size(953, 350);
            this.Load += new System.EventHandler(this.SLFKCompSummaryTab_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #endregion

        public SLFKCompSummaryTab(T_SDGN_BASE_CS SdgnD, T_SDGN_COMP_CS CompD):base(SdgnD)
        {
            this._CompD = CompD;

            // SetText writes to laSummary and laDetail, so it must run after InitializeComponent
            // creates them; if it ran earlier it would hit null fields.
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
        }

        /// <summary>
        /// Load 데이터에 표시
        /// </summary>		
        private void SLFKCompSummaryTab_Load(object sender, System.EventArgs e)
        {
            //요약값
            SetFristControl(laSummary);

            // The grids are built when the tab loads, not in the constructor. Each placement call
            // anchors to the control placed just before it, so keep the order: summary label,
            // summary grid, detail label, ratio grid.
            _SummaryGrid = new SLFKCompSummaryGrid(this._SdgnD, this._CompD);
            SetControlBelowAndAdd(laSummary, _SummaryGrid, _iHeightShortMargin);
            SetControlBelow(_SummaryGrid, laDetail, _iHeightLongMargin);

            _RatioGrid = new SLFKSummaryRatioGrid(this._SdgnD, this._CompD);
            SetControlBelowAndAdd(laDetail, _RatioGrid, _iHeightShortMargin);
        }
    }
}
