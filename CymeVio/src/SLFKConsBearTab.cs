/*
 * A tab control that stacks five titled result grids and two text lines, all built from the same
 * pair of design data objects. The constructor keeps the second data object, creates the labels,
 * runs the base-class InitTab and then sets the localized titles and fonts. On Load, each grid is
 * created and placed under its title, and the next title is placed under that grid. Every control
 * is positioned relative to the one placed before it, so the order of the placement calls sets the
 * vertical order on the tab.
 */
using System;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
    /// <summary>
    /// Bearing result tab that stacks titled grids for fs, force, qv, M and QU.
    /// </summary>
    public class SLFKConsBearTab : SLFKDesignPostTab
    {
        /// <summary>
        /// Passed to every grid together with the base-class _SdgnD, so all five grids read the
        /// same pair of data objects.
        /// </summary>
        T_SDGN_CONS_CS _ConsD;

        #region Init Form
        private System.ComponentModel.IContainer components;

        //Title
        private System.Windows.Forms.Label laFS;
        private System.Windows.Forms.Label laForce;
        private System.Windows.Forms.Label laQv;
        private System.Windows.Forms.Label laM;
        private System.Windows.Forms.Label laQU;
        private System.Windows.Forms.Label laPPH1;
        private System.Windows.Forms.Label laPPH2;

        #endregion

        public SLFKConsBearTab(T_SDGN_BASE_CS SdgnD, T_SDGN_CONS_CS ConsD):base(SdgnD)
        {
            this._ConsD = ConsD;

            // Must run before SetText, because SetText writes to labels that exist only after this
            // call.
            InitializeComponent();
            InitTab();
            // Replaces the placeholder designer text on every title and applies the base-class
            // fonts.
            SetText();
        }

        public void SetText()
        {
            this.laFS.Text = TM._LS("IDS_SOIL_RESULT_TABLE_BEAR_FS");
            this.laForce.Text = TM._LS("IDS_SOIL_RESULT_TABLE_FORCE");
            this.laQv.Text = TM._LS("IDS_SOIL_RESULT_TABLE_QV");
            this.laM.Text = TM._LS("IDS_SOIL_RESULT_TABLE_M");
            this.laQU.Text = TM._LS("IDS_SOIL_RESULT_TABLE_QU");
            this.laPPH1.Text = TM._LS("IDS_SOLI_CONS_BEAR_PPH1");
            this.laPPH2.Text = TM._LS("IDS_SOLI_CONS_BEAR_PPH2");

            // Only the five section titles get the title font.
            this.laFS.Font = _titleFont;
            this.laForce.Font = _titleFont;
            this.laQv.Font = _titleFont;
            this.laM.Font = _titleFont;
            this.laQU.Font = _titleFont;

            // The PPH lines are body text, so they use the value font rather than the title font.
            this.laPPH1.Font = _valueFont;
            this.laPPH2.Font = _valueFont;

        }

        private void SLFKConsBearTab_Load(object sender, System.EventArgs e)
        {
            //Fs
            SetFristControl(laFS);
            SLFKBearFSGrid fsGrid = new SLFKBearFSGrid(_SdgnD, _ConsD);
            SetControlBelowAndAdd(laFS, fsGrid, _iHeightShortMargin);
            // A short margin between a title and its grid and a long margin before the next title
            // separate the sections more than a title is separated from its grid.
            SetControlBelow(fsGrid, laForce, _iHeightLongMargin);

            //Force
            SLFKBearForceGrid forceGrid = new SLFKBearForceGrid(_SdgnD, _ConsD);
            SetControlBelowAndAdd(laForce, forceGrid, _iHeightShortMargin);
            SetControlBelow(forceGrid, laPPH1, _iHeightShortMargin);
            // Both lines use a short margin, so they sit close under the force grid as notes on
            // it.
            SetControlBelow(laPPH1, laPPH2, _iHeightShortMargin);
            // laQv hangs off laPPH2, not off forceGrid. laPPH1 and laPPH2 are placed below
            // forceGrid first, and laQv follows them.
            SetControlBelow(laPPH2, laQv, _iHeightLongMargin);

            //qV
            SLFKBearQvGrid qvGrid = new SLFKBearQvGrid(_SdgnD, _ConsD);
            SetControlBelowAndAdd(laQv, qvGrid, _iHeightShortMargin);
            SetControlBelow(qvGrid, laM, _iHeightLongMargin);

            //M(1)
            SLFKBearMGrid m1Grid = new SLFKBearMGrid(_SdgnD, _ConsD);
            // Each grid is added below its title before the next title is positioned below that
            // grid.
            SetControlBelowAndAdd(laM, m1Grid, _iHeightShortMargin);
            // Placing laQU only after m1Grid is added lets it be measured from the grid rather
            // than from laM.
            SetControlBelow(m1Grid, laQU, _iHeightLongMargin);

            //QU
            SLFKBearQUGrid QuGrid = new SLFKBearQUGrid(_SdgnD, _ConsD);
            // Last section, so nothing is placed below this grid.
            SetControlBelowAndAdd(laQU, QuGrid, _iHeightShortMargin);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Called after the local container is released, so the base class still disposes the
            // child controls itself.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.laFS = new System.Windows.Forms.Label();
            this.laForce = new System.Windows.Forms.Label();
            this.laQv = new System.Windows.Forms.Label();
            this.laM = new System.Windows.Forms.Label();
            this.laQU = new System.Windows.Forms.Label();
            this.laPPH1 = new System.Windows.Forms.Label();
            this.laPPH2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // laFS
            // 
            this.laFS.AutoSize = true;
            this.laFS.Location = new System.Drawing.Point(0, 5);
            this.laFS.Name = "laFS";
            this.laFS.Size = new System.Drawing.Size(79, 12);
            this.laFS.TabIndex = 11;
            this.laFS.Text = "활동안전율 fs";
            // 
            // laForce
            // 
            this.laForce.AutoSize = true;
            this.laForce.Location = new System.Drawing.Point(0, 72);
            this.laForce.Name = "laForce";
            this.laForce.Size = new System.Drawing.Size(79, 12);
            this.laForce.TabIndex = 12;
            this.laForce.Text = "활동안전율 fs";
            // 
            // laQv
            // 
            this.laQv.AutoSize = true;
            this.laQv.Location = new System.Drawing.Point(0, 182);
            this.laQv.Name = "laQv";
            this.laQv.Size = new System.Drawing.Size(79, 12);
            this.laQv.TabIndex = 14;
            this.laQv.Text = "활동안전율 fs";
            // 
            // laM
            // 
            this.laM.AutoSize = true;
            this.laM.Location = new System.Drawing.Point(0, 252);
            this.laM.Name = "laM";
            this.laM.Size = new System.Drawing.Size(79, 12);
            this.laM.TabIndex = 16;
            this.laM.Text = "활동안전율 fs";
            // 
            // laQU
            // 
            this.laQU.AutoSize = true;
            this.laQU.Location = new System.Drawing.Point(0, 323);
            this.laQU.Name = "laQU";
            this.laQU.Size = new System.Drawing.Size(79, 12);
            this.laQU.TabIndex = 18;
            this.laQU.Text = "활동안전율 fs";
            // 
            // laPPH1
            // 
            this.laPPH1.AutoSize = true;
            this.laPPH1.Location = new System.Drawing.Point(0, 195);
            this.laPPH1.Name = "laPPH1";
            this.laPPH1.Size = new System.Drawing.Size(79, 12);
            this.laPPH1.TabIndex = 18;
            this.laPPH1.Text = "PPH1";
            // 
            // laPPH2
            // 
            this.laPPH2.AutoSize = true;
            this.laPPH2.Location = new System.Drawing.Point(0, 215);
            this.laPPH2.Name = "laPPH2";
            this.laPPH2.Size = new System.Drawing.Size(79, 12);
            this.laPPH2.TabIndex = 18;
            this.laPPH2.Text = "PPH2";
            // 
            // SLFKConsBearTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.laQU);
            this.Controls.Add(this.laM);
            this.Controls.Add(this.laQv);
            this.Controls.Add(this.laForce);
            this.Controls.Add(this.laFS);
            this.Controls.Add(this.laPPH1);
            this.Controls.Add(this.laPPH2);
            this.Name = "SLFKConsBearTab";
            this.Size = new System.Drawing.Size(953, 361);
            this.Load += new System.EventHandler(this.SLFKConsBearTab_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
