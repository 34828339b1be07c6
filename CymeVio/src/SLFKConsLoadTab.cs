/*
 * A tab that shows four result tables, each a localized title label with a grid stacked below it.
 * The constructor keeps the construction data, creates the labels, runs the base tab setup and
 * applies the titles. The grids are built only when the control's Load event fires, from the base
 * design data and the kept construction data.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Syncfusion.Windows.Forms.Grid;

using gdbAdapter;
using GTS2D_adp;
using MLib;
using MAF.UI.Forms;

namespace CymeVio
{
    public class SLFKConsLoadTab : SLFKDesignPostTab
    {
        /// <summary>
        /// Assigned in the constructor, so it is set before Load builds the grids that receive it.
        /// </summary>
        T_SDGN_CONS_CS _ConsD;

        private IContainer components = null;
        private Label laWP;
        private Label laWPGround;
        private Label laInertia;
        private Label laSelf;

        public SLFKConsLoadTab(T_SDGN_BASE_CS SdgnD, T_SDGN_CONS_CS ConsD) :
            base(SdgnD)
        {
            _ConsD = ConsD;
            // The labels are created here, so this must run before SetText, which sets their text
            // and font.
            this.InitializeComponent();

            InitTab();
            this.SetText();
        }

        /// <summary>
        /// Replaces the designer's placeholder text on all four titles with localized strings and
        /// applies the shared title font.
        /// </summary>
        public void SetText()
        {
            laSelf.Text = TM._LS("IDS_SOIL_RESULT_TABLE_SELF");
            laInertia.Text = TM._LS("IDS_SOIL_RESULT_TABLE_INERTIA");
            laWPGround.Text = TM._LS("IDS_SOIL_RESULT_TABLE_WPGROUND");
            laWP.Text = TM._LS("IDS_SOIL_RESULT_TABLE_WP");

            laSelf.Font = _titleFont;
            laInertia.Font = _titleFont;
            laWPGround.Font = _titleFont;
            laWP.Font = _titleFont;
        }

        /// <summary>
        /// Builds the four tables when the tab loads. Each placement call is anchored on the
        /// control placed just before it, so the blocks must keep this order: title, its grid after
        /// the short margin, then the next title after the long margin.
        /// </summary>
        private void SLFKConsLoadTab_Load(object sender, EventArgs e)
        {
            // Only the first title is placed on its own; every later title and grid is positioned
            // relative to the control placed before it.
            SetFristControl(laSelf);

            // Each grid gets both the base design data and the construction data, and is added to
            // the tab by the following call.
            SLFKLoadSelfGrid loadSelfGrid = new SLFKLoadSelfGrid(_SdgnD, _ConsD);
            SetControlBelowAndAdd(laSelf, loadSelfGrid, _iHeightShortMargin);
            SetControlBelow(loadSelfGrid, laInertia, _iHeightLongMargin);

            SLFKLoadInertiaGrid loadInertiaGrid = new SLFKLoadInertiaGrid(_SdgnD, _ConsD);
            SetControlBelowAndAdd(laInertia, loadInertiaGrid, _iHeightShortMargin);
            SetControlBelow(loadInertiaGrid, laWPGround, _iHeightLongMargin);

            SLFKLoadWPGroundGrid loadWPGround = new SLFKLoadWPGroundGrid(_SdgnD, _ConsD);
            SetControlBelowAndAdd(laWPGround, loadWPGround, _iHeightShortMargin);
            SetControlBelow(loadWPGround, laWP, _iHeightLongMargin);

            SLFKLoadWPGrid loadWP = new SLFKLoadWPGrid(_SdgnD, _ConsD);
            SetControlBelowAndAdd(laWP, loadWP, _iHeightShortMargin);
        }

        /// <summary>
        /// `components` is never assigned in this class, so only the base disposal runs; that base
        /// disposal also disposes the labels held in Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The fixed label locations here are replaced by the placement calls on Load. The
        /// placeholder text is replaced by SetText. The Load handler that builds the grids is wired
        /// only here.
        /// </summary>
        private void InitializeComponent()
        {
            this.laWP = new Label();
            this.laWPGround = new Label();
            this.laInertia = new Label();
            this.laSelf = new Label();
            this.SuspendLayout();

            this.laWP.AutoSize = true;
            this.laWP.Location = new Point(0, 308);
            this.laWP.Name = "laWP";
            this.laWP.Size = new Size(79, 12);
            this.laWP.TabIndex = 26;
            this.laWP.Text = "활동안전율 fs";

            this.laWPGround.AutoSize = true;
            this.laWPGround.Location = new Point(0, 207);
            this.laWPGround.Name = "laWPGround";
            this.laWPGround.Size = new Size(79, 12);
            this.laWPGround.TabIndex = 24;
            this.laWPGround.Text = "활동안전율 fs";

            this.laInertia.AutoSize = true;
            this.laInertia.Location = new Point(0, 100);
            this.laInertia.Name = "laInertia";
            this.laInertia.Size = new Size(79, 12);
            this.laInertia.TabIndex = 22;
            this.laInertia.Text = "활동안전율 fs";

            this.laSelf.AutoSize = true;
            this.laSelf.Location = new Point(0, 19);
            this.laSelf.Name = "laSelf";
            this.laSelf.Size = new Size(79, 12);
            this.laSelf.TabIndex = 21;
            this.laSelf.Text = "활동안전율 fs";

            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.laWP);
            this.Controls.Add(this.laWPGround);
            this.Controls.Add(this.laInertia);
            this.Controls.Add(this.laSelf);
            this.Name = "SLFKConsLoadTab";
            this.Size = new Size(953, 404);
            this.Load += new EventHandler(this.SLFKConsLoadTab_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
