/*
 * Collects named result tabs and shows them as pages of a tab strip along the bottom edge. A
 * caller registers each name and tab through the public AddNewTab. The Load handler then turns the
 * registered pairs into TabPages in registration order, with the layout suspended.
 * SLFKConsolidationPane builds the consolidation result tabs from one base record and one
 * consolidation record and registers them in a fixed order.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;

using gdbAdapter;

using GTM = GTS2D_adp.TM;

namespace CymeVio
{
    public class SLFKDesignPostPane : UserControl, GTS2D_adp.DBUpdateConnector
    {
        /// <summary>
        /// Parallel to _listTabName: the same index pairs a tab with its caption, and
        /// AddNewTab(int) reads both lists by that index.
        /// </summary>
        private List<SLFKDesignPostTab> _listTabPage;
        private List<string> _listTabName;
        private IContainer components;
        private TabControl tabControl;

        public SLFKDesignPostPane()
        {
            _listTabPage = new List<SLFKDesignPostTab>();
            _listTabName = new List<string>();

            InitializeComponent();

            // Set after InitializeComponent so that the tab strip fills the pane instead of
            // keeping its designer size of 961x376.
            tabControl.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Only records the pair; no TabPage exists until the Load handler runs. Tabs registered
        /// after Load are not turned into pages by this class.
        /// </summary>
        public void AddNewTab(string strTabName, SLFKDesignPostTab PostTab)
        {
            _listTabName.Add(strTabName);
            _listTabPage.Add(PostTab);

            PostTab.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Wraps the registered tab at iIndex in a new page. TabIndex is one-based, so index 0
        /// gives TabIndex 1. Every page gets the same Name, "tabPage".
        /// </summary>
        private void AddNewTab(int iIndex)
        {
            TabPage page = new TabPage();

            page.Location = new System.Drawing.Point(4, 4);
            page.Name = "tabPage";
            page.Padding = new System.Windows.Forms.Padding(3);
            page.Size = new System.Drawing.Size(953, 350);
            page.TabIndex = iIndex + 1;
            page.Text = _listTabName[iIndex];

            tabControl.Controls.Add(page);

            page.Controls.Add(_listTabPage[iIndex]);
        }

        private void SLFKPostPane_Load(object sender, EventArgs e)
        {
            // Layout is suspended around the loop, so the pages are laid out once when it ends
            // rather than after each Add.
            tabControl.SuspendLayout();
            SuspendLayout();

            for (int i = 0; i < _listTabPage.Count; i++)
            {
                AddNewTab(i);
            }

            tabControl.ResumeLayout(false);
            ResumeLayout(false);
        }

        #region 컨트롤 업데이트 관련
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        { }
        #endregion

        #region UI 초기화 및 소멸
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires the Load handler, which is the only path in this class that adds pages to
        /// tabControl.
        /// </summary>
        public void InitializeComponent()
        {
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();

            this.tabControl.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.BackColor = System.Drawing.Color.White;
            this.tabControl.Size = new System.Drawing.Size(961, 376);
            this.tabControl.TabIndex = 0;

            // SLFKDesignPostPane
            this.AutoSize = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(991, 401);
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tabControl);
            this.Name = "SLFKDesignPostPane";
            this.Text = "SLFKDesignPostPane";
            this.Load += new System.EventHandler(SLFKPostPane_Load);

            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);


            this.components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }
        #endregion
    }

    public class SLFKConsolidationPane : SLFKDesignPostPane
    {
        SLFKConsHorizShearTab _HorizTab;
        SLFKConsActivityTab _ActivityTab;
        SLFKConsBearTab _BearTab;
        SLFKConsLoadTab _LoadTab;
        SLFKConsOutPlnShearTab _OutPlnTab;
        SLFKConsVShearTab _VshearTab;

        bool _bShowOut;

        /// <summary>
        /// Every tab is built from the same SdgnD and ConsD. The order of the AddNewTab calls is
        /// the order of the pages. When bShowOut is true, the out-of-plane shear tab is still
        /// constructed but is never registered, so five pages appear instead of six.
        /// </summary>
        public SLFKConsolidationPane(gdbAdapter.T_SDGN_BASE_CS SdgnD, gdbAdapter.T_SDGN_CONS_CS ConsD, bool bShowOut)
        {
            _bShowOut = bShowOut;
            _HorizTab = new SLFKConsHorizShearTab(SdgnD, ConsD);
            _ActivityTab = new SLFKConsActivityTab(SdgnD, ConsD);
            _BearTab = new SLFKConsBearTab(SdgnD, ConsD);
            _LoadTab = new SLFKConsLoadTab(SdgnD, ConsD);
            _OutPlnTab = new SLFKConsOutPlnShearTab(SdgnD, ConsD);
            _VshearTab = new SLFKConsVShearTab(SdgnD, ConsD);

            AddNewTab(GTM._LS("IDS_SWX_COMM_LOAD"), _LoadTab);
            AddNewTab(GTM._LS("IDS_SOIL_RESULT_TABLE_ACTIVITY"), _ActivityTab);
            AddNewTab(GTM._LS("IDS_SOIL_RESULT_TABLE_BEAR"), _BearTab);
            AddNewTab(GTM._LS("IDS_SOIL_RESULT_TABLE_HORIZ_SHEER"), _HorizTab);
            if (!_bShowOut)
                AddNewTab(GTM._LS("IDS_SOIL_RESULT_TABLE_POUT_SHEER"), _OutPlnTab);
            AddNewTab(GTM._LS("IDS_SOIL_RESULT_TABLE_VERTICAL_SHEER"), _VshearTab);
        }
    }
}
