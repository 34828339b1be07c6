/*
 * Analysis control of a LIQCA case. Like AnalysisControl, the case dialog hands in the analysis
 * type and the control records (ActlBaseData, ActlData) and reads them back after OK: the
 * seepage-static type (_LIQC_STC_SEEP) gets AnalysisControlLiqcaSeepSTPage, the static, dynamic
 * and dynamic-seepage types get AnalysisControlLiqcaPage. The pages fill themselves on Load and
 * write back on OK; a page that refuses its values keeps the window open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using gdbAdapter;
using GTS2D_adp;

namespace CymeVio
{
    public class AnlaysisControlLiqca : SFormBase
    {
        private T_ACTL_BASE_CS _baseActl = new T_ACTL_BASE_CS();
        private T_ACTL_LIQCA_CS _actl = new T_ACTL_LIQCA_CS();
        public T_ACTL_BASE_CS ActlBaseData { get { return _baseActl; } set { _baseActl = value; } }
        public T_ACTL_LIQCA_CS ActlData { get { return _actl; } set { _actl = value; } }
        public uint AnalType { get; set; }

        private readonly Panel panelPage = new Panel();
        private readonly Button btnOK = new Button(), btnCancel = new Button();
        private AnalysisControlLiqcaPage _page;
        private AnalysisControlLiqcaSeepSTPage _seepPage;

        public AnlaysisControlLiqca()
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(431, 628);
            panelPage.SetBounds(4, 4, 423, 588);
            btnOK.SetBounds(271, 598, 75, 23);
            btnCancel.SetBounds(352, 598, 75, 23);
            Controls.AddRange(new Control[] { panelPage, btnOK, btnCancel });
            btnOK.Click += (s, e) =>
            {
                if (!Dlg2Data())
                {
                    MessageBox.Show(TM._LS("IDS_CMD_ANALCASEDETAIL_ERR_STEP_NONE"), DBAdapter.GetProductName());
                    return;
                }
                DialogResult = DialogResult.OK;
                Close();
            };
            btnCancel.Click += (s, e) => { DialogResult = DialogResult.Cancel; Close(); };
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Load += (s, e) => InitCtrls();
            ApplyLanguage();
        }

        protected override void ApplyLanguage()
        {
            Text = TM._LS("IDS_CMD_ANALCTRL");
            btnOK.Text = TM._LS("IDS_OK");
            btnCancel.Text = TM._LS("IDS_CANCEL");
        }

        public override void InitCtrls()
        {
            panelPage.Controls.Clear();
            if (AnalType == (uint)D_ANAL_TYPE._LIQC_STC_SEEP)
            {
                _seepPage = new AnalysisControlLiqcaSeepSTPage(this);
                panelPage.Controls.Add(_seepPage);
            }
            else
            {
                _page = new AnalysisControlLiqcaPage(this, AnalType);
                panelPage.Controls.Add(_page);
            }
        }

        public override void Data2Dlg()
        {
            if (_seepPage != null) _seepPage.Data2Dlg();
            if (_page != null) _page.Data2Dlg();
        }

        public override bool Dlg2Data()
        {
            if (_seepPage != null) return _seepPage.Dlg2Data();
            if (_page != null) return _page.Dlg2Data();
            return true;
        }
    }
}
