/*
 * A material property dialog with a single ground-material tab. On Load it fetches data through a
 * SLFKPropTableData. It then docks a GmatPannel built on that data into the tab.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;

using GTM = GTS2D_adp.TM;

namespace CymeVio
{
    public class SLFKPropertyTable : GTS2D_adp.SFormBase
    {
        internal SLFKPropTableData _ctrl;

        GmatPannel _gmatPage = null;

        private IContainer components = null;
        private TabPage tabGMat;
        private TabControl tabPropCtrl;

        public SLFKPropertyTable()
        {
            // InitializeComponent must come first, because ApplyLanguage writes to tabGMat. _ctrl
            // is created here, before the Load handler uses it.
            InitializeComponent();

            ApplyLanguage();

            _ctrl = new SLFKPropTableData();
        }

        #region 각종 함수
        protected override void ApplyLanguage()
        {
            Text = GTM._LS("재질 테이블", "IDS_SWX_FLIP_MATL_TABLE");
            tabGMat.Text = GTM._LS("지반물성", "IDS_GMAT");
        }

        /// <summary>
        /// Each call fetches the data again and adds a new panel to the tab, so a second call
        /// leaves two panels in tabGMat.
        /// </summary>
        public override void InitCtrls()
        {
            _ctrl.GetData();

            _gmatPage = new GmatPannel(_ctrl);
            _gmatPage.Dock = DockStyle.Fill;
            tabGMat.Controls.Add(_gmatPage);
        }
        #endregion

        #region 이벤트
        private void SLFKPropertyTable_Load(object sender, EventArgs e)
        {
            InitCtrls();
        }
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
        /// The Korean caption set here is replaced by ApplyLanguage right after construction.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabGMat = new System.Windows.Forms.TabPage();
            this.tabPropCtrl = new System.Windows.Forms.TabControl();
            this.tabPropCtrl.SuspendLayout();
            this.SuspendLayout();

            // tabGMat
            this.tabGMat.Location = new System.Drawing.Point(4, 22);
            this.tabGMat.Name = "tabGMat";
            this.tabGMat.Padding = new System.Windows.Forms.Padding(3);
            this.tabGMat.Size = new System.Drawing.Size(953, 350);
            this.tabGMat.TabIndex = 6;
            this.tabGMat.Text = "지반 물성";
            this.tabGMat.UseVisualStyleBackColor = true;

            // tabPropCtrl
            this.tabPropCtrl.Controls.Add(this.tabGMat);
            this.tabPropCtrl.Location = new System.Drawing.Point(10, 8);
            this.tabPropCtrl.Name = "tabPropCtrl";
            this.tabPropCtrl.SelectedIndex = 0;
            this.tabPropCtrl.Size = new System.Drawing.Size(961, 376);
            this.tabPropCtrl.TabIndex = 2;

            // SLFKPropertyTable
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(981, 393);
            this.Controls.Add(this.tabPropCtrl);
            this.Name = "SLFKPropertyTable";
            this.Text = "SLFKPropertyTable";
            this.Load += new System.EventHandler(this.SLFKPropertyTable_Load);

            this.tabPropCtrl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
