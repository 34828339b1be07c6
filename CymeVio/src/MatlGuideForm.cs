/*
 * Shows a MatlGuideGrid inside an auto-sized panel, sizing the panel and the client area from the
 * grid's reported size. The constructor builds the layout, then sets the grid up for vertical-only
 * scrolling, adds it to the panel, initializes it and sets a localized title.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GTS2D_adp;


namespace CymeVio
{
    public class MatlGuideForm : SFormBase
    {
        private IContainer components = null;

        /// <summary>
        /// Disposes the designer container, if one was assigned, before the base form disposes
        /// itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            GuideGrid = new CymeVio.MatlGuideGrid();
            this.panel1 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // panel1
            this.panel1.AutoSize = true;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = GuideGrid.GetGridSize();
            this.panel1.TabIndex = 0;
            // MatlGuideForm
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = GuideGrid.GetGridSize();
            this.Controls.Add(this.panel1);
            this.Name = "MatlGuideForm";
            this.Text = "MatlGuideForm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        Panel panel1;
        MatlGuideGrid GuideGrid;


        public MatlGuideForm()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it uses the GuideGrid and panel1 created
            // there.
            InitCommonParamGrid();
            // Replaces the designer's placeholder title with the localized text for this key.
            this.Text = TM._LS("IDS_SOLI_MATL_METHOD_GUIDE");
        }

        private void InitCommonParamGrid()
        {
            GuideGrid.SuspendLayout();
            this.SuspendLayout();
            // GuideGrid
            this.GuideGrid.AutoSize = true;
            this.GuideGrid.CurrentCellMoving = MAF.UI.Forms.Grid.EN_GRID_CELL_MOVING.RIGHT_DOWN;
            this.GuideGrid.Location = new System.Drawing.Point(0, 0);
            this.GuideGrid.OriginCellColor = System.Drawing.Color.Empty;
            this.AutoScroll = false;
            // Horizontal scrolling is switched off before AutoScroll is enabled, so only vertical
            // scrolling remains when the grid is taller than the window.
            this.HorizontalScroll.Enabled = false;
            this.HorizontalScroll.Visible = false;
            this.HorizontalScroll.Maximum = 0;
            this.AutoScroll = true;
            // This fixed 720 by 160 size is set after the panel and client area were already sized
            // from GetGridSize.
            this.GuideGrid.Size = new System.Drawing.Size(720, 160);
            this.GuideGrid.TabIndex = 0;

            GuideGrid.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

            panel1.Controls.Add(GuideGrid);
            // Initialize runs last, after the grid has been placed in the panel.
            GuideGrid.Initialize();
        }
    }
}
