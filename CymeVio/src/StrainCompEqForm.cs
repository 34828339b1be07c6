/*
 * Dialog that lets the user pick one of six ways to build four lists of doubles (shear1, stiff,
 * shear2, damp), then fills them from the chosen page. On load, InitCtrls adds six combo items and
 * six pages to one panel in matching order, and Data2Dlg selects the first. Changing the selection
 * shows only the matching page through ShowPage. OK calls Dlg2Data, which passes the four fields
 * by ref to the selected page, and the dialog closes with DialogResult.OK only when that page
 * accepts. Callers read the results through the list properties.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CymeVio
{
    public partial class StrainCompEqForm : GTS2D_adp.SFormBase
    {
        StrainCompEqPWRIPage _pwriPage;
        StrainCompEqTSPFPage _tspfPage;
        StrainCompEqASUDAPage _asudaPage;
        StrainCompEqLIQPage _liqPage;
        StrainCompEqJL1457Page _jl1457Page;
        StrainCompEqYamadaPage _yamadaPage;

        /// <summary>
        /// True while InitCtrls builds the controls, so that ShowPage does nothing during that
        /// time.
        /// </summary>
        bool _isInit;
        List<double> _shear1;
        List<double> _stiff;
        List<double> _shear2;
        List<double> _damp;

        /// <summary>
        /// These return the current fields. A page that receives them by ref may fill or replace
        /// them, so read the properties after the dialog closes rather than keeping the lists that
        /// were passed in.
        /// </summary>
        public List<double> Shear1List { get{ return _shear1; }}	
        public List<double> StiffList { get { return _stiff; } }	
        public List<double> Shear2List { get { return _shear2; } }	
        public List<double> DampList { get { return _damp; } }

        /// <summary>
        /// The fields are always null at this point, so four new empty lists are created. This
        /// constructor does not call ApplyLanguage, so the captions from InitializeComponent stay.
        /// </summary>
        public StrainCompEqForm()
        {
            InitializeComponent();
            if (_shear1 == null)
            {
                _shear1 = new List<double>();
            }
            if (_stiff == null)
            {
                _stiff = new List<double>();
            }
            if (_shear2 == null)
            {
                _shear2 = new List<double>();
            }
            if (_damp == null)
            {
                _damp = new List<double>();
            }
        }

        /// <summary>
        /// Stores the caller's lists as given, with no copy and no null check.
        /// </summary>
        public StrainCompEqForm(List<double> shear1, List<double> stiff, List<double> shear2, List<double> damp)
        {
            InitializeComponent();
            ApplyLanguage();
            _shear1 = shear1;
            _stiff = stiff;
            _shear2 = shear2;
            _damp = damp;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void ApplyLanguage()
        {
            lblType.Text = GTS2D_adp.TM._LS("IDS_CMD_STRNCOMPEQ_TYPE");
            btnOK.Text = GTS2D_adp.TM._LS("IDS_OK");  
            btnCancel.Text = GTS2D_adp.TM._LS("IDS_CANCEL");
            this.Text = GTS2D_adp.TM._LS("IDS_CMD_STRNCOMPFUNC_EQ");
        }

        /// <summary>
        /// Combo item i and the page created with it must stay at the same index, because Dlg2Data
        /// and ShowPage map SelectedIndex to pages by number. All six pages are added to pnlType
        /// and overlap, and ShowPage decides which one is visible.
        /// </summary>
        public override void InitCtrls()
        {
            _isInit = true;

            this.pnlType.SuspendLayout();
            this.SuspendLayout();

            this.cmbType.Items.Clear();
            // 공식에 의한 작성
            this.cmbType.Items.Add(GTS2D_adp.TM._LS("IDS_CMD_STRNCOMPEQ_FORMULAR"));  // #0에 추가  	
            this._pwriPage = new StrainCompEqPWRIPage();  // #0
            this.pnlType.Controls.Add(this._pwriPage);

            //일본 기준에 의한 작성
            this.cmbType.Items.Add(GTS2D_adp.TM._LS("IDS_CMD_STRNCOMPEQ_STANDARD"));  // #1에 추가
            this._tspfPage = new StrainCompEqTSPFPage();  // #1
            this.pnlType.Controls.Add(this._tspfPage);

            // 항만건축물설계기준
            this.cmbType.Items.Add(GTS2D_adp.TM._LS("IDS_CMD_STRNCOMPEQ_ASDA")); //2
            this._asudaPage = new StrainCompEqASUDAPage(); //2
            this.pnlType.Controls.Add(this._asudaPage);

            //수동 입력에 의한 작성
            this.cmbType.Items.Add(GTS2D_adp.TM._LS("IDS_CMD_STRNCOMPEQ_MANUAL")); //3
            this._liqPage = new StrainCompEqLIQPage(); //3
            this.pnlType.Controls.Add(this._liqPage);

            //일본 통과 기준
            this.cmbType.Items.Add(GTS2D_adp.TM._LS("IDS_CMD_STRNCOMPEQ_JAPANBASIC")); //4
            this._jl1457Page = new StrainCompEqJL1457Page(); //4
            this.pnlType.Controls.Add(this._jl1457Page);

            //Yamada 식
            this.cmbType.Items.Add(GTS2D_adp.TM._LS("IDS_CMD_STRNCOMPEQ_YAMADA")); //5
            this._yamadaPage = new StrainCompEqYamadaPage(); //5
            this.pnlType.Controls.Add(this._yamadaPage);

            this.pnlType.ResumeLayout(false);
            this.pnlType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
            

            _isInit = false;
        }

        public override void Data2Dlg()
        {
            // Setting the index may raise SelectedIndexChanged, which already calls ShowPage; the
            // explicit call covers the case where the index was already 0 and no event fired.
            this.cmbType.SelectedIndex = 0;
            this.ShowPage();
        }

        /// <summary>
        /// An index with no page, such as -1, returns false, so OK leaves the dialog open.
        /// </summary>
        public override bool Dlg2Data()
        {
            switch (this.cmbType.SelectedIndex)
            {
            case 0:
                return this._pwriPage.Dlg2Data(ref this._shear1, ref this._stiff, ref this._shear2, ref this._damp);
            case 1:
                return this._tspfPage.Dlg2Data(ref this._shear1, ref this._stiff, ref this._shear2, ref this._damp);
            case 2:
                return this._asudaPage.Dlg2Data(ref this._shear1, ref this._stiff, ref this._shear2, ref this._damp);
            case 3:
                return this._liqPage.Dlg2Data(ref this._shear1, ref this._stiff, ref this._shear2, ref this._damp);
            case 4:
                return this._jl1457Page.Dlg2Data(ref this._shear1, ref this._stiff, ref this._shear2, ref this._damp);
            case 5:
                return this._yamadaPage.Dlg2Data(ref this._shear1, ref this._stiff, ref this._shear2, ref this._damp);
            default:
                return false;
            }
            
        }

        private void ShowPage()
        {
            if (this._isInit)
            {
                return;
            }

            // All pages are hidden first so that exactly one is visible after the switch.
            this._pwriPage.Hide();
            this._tspfPage.Hide();
            this._asudaPage.Hide();
            this._liqPage.Hide();
            this._jl1457Page.Hide();
            this._yamadaPage.Hide();

            switch (this.cmbType.SelectedIndex)
            {
            case 0:
                this._pwriPage.Show();
                break;
            case 1:
                this._tspfPage.Show();
                break;
            case 2:
                this._asudaPage.Show();
                break;
            case 3:
                this._liqPage.Show();
                break;
            case 4:
                this._jl1457Page.Show();
                break;
            case 5:
                this._yamadaPage.Show();
                break;
            default:
                break;
            }
        }

        private void OnLoadForm(object sender, EventArgs e)
        {
            this.InitCtrls();
            this.Data2Dlg();
        }

        private void OnSelchangedCmbType(object sender, EventArgs e)
        {
            this.ShowPage();
        }

        #region Events
        /// <summary>
        /// Leaves the dialog open when the selected page rejects its input.
        /// </summary>
        private void OnClickedBtnOK(object sender, EventArgs e)
        {
            if (!this.Dlg2Data())
            {
                return;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void OnClickedBtnCancel(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Forwards the help request to the main form only when a database connection exists and
        /// the main form is set.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            GTS2D_adp.DBAdapter dbAdp = GTS2D_adp.DBAdapter.GetDocPoint();
            if (dbAdp.isConnectDB())
            {
                GTS2D_adp.FormMainBase formMain = dbAdp.CtrlManager.FormMain;
                if (formMain != null)
                {
                    formMain.ExecuteOnlineHelp(sender, hlpevent);
                }
            }
        }
        #endregion
    }
}
