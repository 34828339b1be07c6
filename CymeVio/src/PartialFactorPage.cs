/*
 * Hosts three sub-pages in tabs that all edit one T_PAFT_D_CS record. Data2Dlg pushes the record
 * to every page, and Dlg2Data pulls it back from each page in turn, stopping at the first one that
 * fails. When the user switches tabs, the page being left must first write into _curPaftD
 * successfully; if it can't, the selection goes back to that tab. InitCtrls, run by the
 * constructor, creates the pages that both calls use.
 */
using System.Windows.Forms;

using gdbAdapter;
using GTS2D_adp;
namespace CymeVio
{
    public partial class PartialFactorPage : UserControl, ObserverLanguage
    {
        private PartialFactorDefinePage _factorPage;
        private PartialFactorPropPage _propPage;
        private PartialFactorLoadPage _loadPage;
        /// <summary>
        /// The tab whose page was loaded last; it starts as tabFactor to match the TabControl's
        /// SelectedIndex of 0.
        /// </summary>
        private TabPage _curTab;
        /// <summary>
        /// Carries the values between pages while the user switches tabs; Data2Dlg replaces it with
        /// the caller's record.
        /// </summary>
        private T_PAFT_D_CS _curPaftD = new T_PAFT_D_CS();

        /// <summary>
        /// Set to false only while the code is putting the previous tab back, so that the Selected
        /// event this raises skips validation once.
        /// </summary>
        private bool _isChkSelectedTab = true;

        public PartialFactorPage()
        {
            InitializeComponent();
            ApplyLanguage();
            InitCtrls();
        }

        private void ApplyLanguage()
        {
            tabFactor.Text = TM._LS("IDS_CMD_PAFT_DEF");
            tabProperty.Text = TM._LS("IDS_SWX_COMM_ATTRIBUTE");
            tabLoad.Text = TM._LS("IDS_SWX_COMM_LOAD");
        }

        public void InitCtrls()
        {
            _factorPage = new PartialFactorDefinePage();
            _factorPage.Dock = DockStyle.Fill;
            tabFactor.Controls.Add(_factorPage);
            _propPage = new PartialFactorPropPage();
            _propPage.Dock = DockStyle.Fill;
            tabProperty.Controls.Add(_propPage);
            _loadPage = new PartialFactorLoadPage();
            _loadPage.Dock = DockStyle.Fill;
            tabLoad.Controls.Add(_loadPage);

            _curTab = tabFactor;
        }

        public void Data2Dlg(ref T_PAFT_D_CS PaftD)
        {
            _curPaftD = PaftD;
            _factorPage.Data2Dlg(ref PaftD);
            _propPage.Data2Dlg(ref PaftD);
            _loadPage.Data2Dlg(ref PaftD);
        }

        public bool Dlg2Data(ref T_PAFT_D_CS PaftD)
        {
            if (!_factorPage.Dlg2Data(ref PaftD)) return false;
            if (!_propPage.Dlg2Data(ref PaftD)) return false;
            if (!_loadPage.Dlg2Data(ref PaftD)) return false;

            return true;
        }

        /// <summary>
        /// Example: leaving Factor for Load when the factor page fails to validate sets the flag to
        /// false, and assigning SelectedTab = tabFactor raises Selected again. That nested call
        /// sees false, sets it back to true and returns, so _curTab stays tabFactor.
        /// </summary>
        private void tabCtrlFactor_Selected(object sender, TabControlEventArgs e)
        {
            if (!_isChkSelectedTab)
            {
                _isChkSelectedTab = true;
                return;
            }

            if (_curTab == tabFactor)
            {
                _isChkSelectedTab = _factorPage.Dlg2Data(ref _curPaftD);
            }
            else if (_curTab == tabProperty)
            {
                _isChkSelectedTab = _propPage.Dlg2Data(ref _curPaftD);
            }
            else if (_curTab == tabLoad)
            {
                _isChkSelectedTab = _loadPage.Dlg2Data(ref _curPaftD);
            }

            if (!_isChkSelectedTab)
            {
                tabCtrlFactor.SelectedTab = _curTab;
                return;
            }

            if (tabCtrlFactor.SelectedTab == tabFactor)
            {
                _factorPage.Data2Dlg(ref _curPaftD);
                _curTab = tabFactor;
            }
            else if (tabCtrlFactor.SelectedTab == tabProperty)
            {
                _propPage.Data2Dlg(ref _curPaftD);
                _curTab = tabProperty;
            }
            else if (tabCtrlFactor.SelectedTab == tabLoad)
            {
                _loadPage.Data2Dlg(ref _curPaftD);
                _curTab = tabLoad;
            }
        }

        /// <summary>
        /// Re-applies the tab captions when the language changes.
        /// </summary>
        void ObserverLanguage.LangUpdate()
        {
            ApplyLanguage();
        }
       
    }
}
