/*
 * Two tab panels built on SLFKDesignPostTab, each showing a title label and, below it, a result
 * grid for the design data and steel data passed to the constructor. The constructor stores the
 * steel data, builds the label, runs the base InitTab setup and then sets the localized title text
 * and font. The grid is created only when the Load event fires, and is positioned with the base
 * layout helpers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms;
using System.Drawing.Imaging;

using gdbAdapter;
using GTS2D_adp;
namespace CymeVio
{
    public class SLFKStealStressTab : SLFKDesignPostTab
    {
        private T_SDGN_STEL_CS _StelD;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label laStress;

        /// <summary>
        /// InitializeComponent has to run before SetText, because SetText writes to laStress, which
        /// is null until the designer code creates it.
        /// </summary>
        public SLFKStealStressTab(T_SDGN_BASE_CS SdgnD,T_SDGN_STEL_CS StelD)
            :base(SdgnD)
        {
            _StelD = StelD;
            InitializeComponent();
            InitTab();
            SetText();
        }

        public void SetText()
        {
            // Replaces the designer's placeholder text with the localized string for this key.
            laStress.Text = TM._LS("IDS_SOIL_RESULT_TABLE_STRESS_FS");

            laStress.Font = _titleFont;
        }

        /// <summary>
        /// Runs on Load, after construction, so _SdgnD from the base and _StelD are already set;
        /// the label is placed first and the stress grid is anchored below it with the short
        /// margin.
        /// </summary>
        private void SLFKStealStressTab_Load(object sender, EventArgs e)
        {
            SetFristControl(laStress);

            SLFKStressGrid soilResultStress = new SLFKStressGrid(_SdgnD, _StelD);
            SetControlBelowAndAdd(laStress, soilResultStress,_iHeightShortMargin);

        }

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
            this.laStress = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // laStress
            this.laStress.AutoSize = true;
            this.laStress.Location = new System.Drawing.Point(0, 16);
            this.laStress.Name = "laStress";
            this.laStress.Size = new System.Drawing.Size(79, 12);
            this.laStress.TabIndex = 24;
            this.laStress.Text = "활동안전율 fs";
            // SLFKStealStressTab
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.laStress);
            this.Name = "SLFKStealStressTab";
            this.Size = new System.Drawing.Size(953, 350);
            this.Load += new System.EventHandler(this.SLFKStealStressTab_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        
    }







    //******************************************************************************
    //******************************************************************************

    public class SLFKStealLengthTab : SLFKDesignPostTab
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label laFS;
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
            this.laFS = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // laFS
            this.laFS.AutoSize = true;
            this.laFS.Location = new System.Drawing.Point(0, 15);
            this.laFS.Name = "laFS";
            this.laFS.Size = new System.Drawing.Size(79, 12);
            this.laFS.TabIndex = 22;
            this.laFS.Text = "활동안전율 fs";
            // SLFKStealLengthTab
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.laFS);
            this.Name = "SLFKStealLengthTab";
            this.Size = new System.Drawing.Size(953, 350);
            this.Load += new System.EventHandler(this.SLFKStealLengthTab_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// Same order as the stress tab: the label must exist before SetText assigns its text and
        /// font.
        /// </summary>
        public SLFKStealLengthTab(T_SDGN_BASE_CS SdgnD,T_SDGN_STEL_CS StelD)
            :base(SdgnD)
        {
            _StelD = StelD;
            InitializeComponent();
            InitTab();
            SetText();
        }

        public void SetText()
        {
            laFS.Text = TM._LS("IDS_SOIL_RESULT_TABLE_LENGTH_FS");

            laFS.Font = _titleFont;
        }

        /// <summary>
        /// Mirrors the stress tab's Load handler, but adds the length grid instead.
        /// </summary>
        private void SLFKStealLengthTab_Load(object sender, EventArgs e)
        {
               SetFristControl(laFS);

               SLFKLengthGrid soilResultLength = new SLFKLengthGrid(_SdgnD, _StelD);
               SetControlBelowAndAdd(laFS, soilResultLength, _iHeightShortMargin);
          
        }
    }
}
