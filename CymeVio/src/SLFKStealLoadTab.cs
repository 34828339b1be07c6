/*
 * Shows the steel design's load results as a tab: a title label, with a load grid built from the
 * base and steel design records placed under it when the tab loads.
 */
using System.Windows.Forms;
using gdbAdapter;
using System.Drawing;
using GTS2D_adp;

namespace CymeVio
{
    public class SLFKStealLoadTab : SLFKDesignPostTab
    {
        private System.ComponentModel.IContainer components;
        private Label laLoad;
        private T_SDGN_STEL_CS _StelD;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.laLoad = new Label();
            this.SuspendLayout();
            // 
            // laLoad
            // 
            this.laLoad.AutoSize = true;
            this.laLoad.Location = new Point(0, 17);
            this.laLoad.Name = "laLoad";
            this.laLoad.Size = new Size(79, 12);
            this.laLoad.TabIndex = 24;
            this.laLoad.Text = "활동안전율 fs";
            // 
            // SLFKStealLoadTab
            // 
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.laLoad);
            this.Name = "SLFKStealLoadTab";
            this.Size = new Size(953, 350);
            this.Load += new System.EventHandler(this.SLFKStealLoadTab_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public SLFKStealLoadTab(T_SDGN_BASE_CS SdgnD, T_SDGN_STEL_CS StelD) : base(SdgnD)
        {
            // Stored before Load runs, because the grid built there is created from it.
            _StelD = StelD;

            InitializeComponent();

            InitTab();
            SetText();
        }
        public void SetText()
        {
            // The resource text replaces the text set in InitializeComponent, and the title font
            // is applied.
            laLoad.Text = TM._LS("IDS_SOIL_RESULT_TABLE_WP");
            laLoad.Font = _titleFont;
        }
        private void SLFKStealLoadTab_Load(object sender, System.EventArgs e)
        {
            // laLoad is placed first so the grid can be positioned under it with the short margin.
            SetFristControl(laLoad);
            
            // The grid is created on Load rather than in the constructor, from both records passed
            // in.
            SLFKLoadGrid Lgrid = new SLFKLoadGrid(_SdgnD, _StelD);

            SetControlBelowAndAdd(laLoad, Lgrid, _iHeightShortMargin);
        }
    }
}
