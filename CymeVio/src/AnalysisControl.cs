/*
 * Hosts a tabbed dialog that edits analysis-control records. The caller passes up to three base
 * records through SetActlBase and the per-type detail records through the SetActl* methods before
 * the form loads. The Load event then runs InitCtrls, which reads each base record's nActlType and
 * puts the matching page control on tab 1, 2 or 3. On OK, Dlg2Data reads the pages back, skipping
 * tabs that were never opened, and then checks that optimization and probability/sensitivity
 * analysis are not both on. The caller reads the held records back through the GetActl* methods.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MAF.UI.Forms;
using MLib;

using GTS2D_db;
using GTS2D_adp;
using gdbAdapter;

namespace CymeVio
{
	public class AnalysisControl : GTS2D_adp.SFormBase
	{
		private System.ComponentModel.IContainer components;

        private System.Windows.Forms.TabControl tabControlAnalCtrl;

        private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;

        /// <summary>
        /// Used for the default title of tab 1 and compared with D_ANAL_TYPE.ANAL_COMPLETED to
        /// decide whether pages are retitled and told they are in the completed mode.
        /// </summary>
        private int _analysisType;

        /// <summary>
        /// _baseActl1 is dereferenced without a null test in InitCtrls and Dlg2Data, so it must be
        /// set. _baseActl2 and _baseActl3 may be null, and then their tab is never built.
        /// </summary>
        private T_ACTL_BASE_CS _baseActl1;
        private T_ACTL_BASE_CS _baseActl2;
        private T_ACTL_BASE_CS _baseActl3;

        /// <summary>
        /// Detail records handed to the pages in InitCtrls. _consActlD is written by SetActlCONS,
        /// SetActlSSRM and SetActlSSAM, so the last of those calls decides which record the
        /// construction page receives.
        /// </summary>
        private T_ACTL_NONL_CS _nonlActlD;
        private T_ACTL_CONS_CS _consActlD;
        private T_ACTL_SSGF_CS _ssgfActlD;
        private T_ACTL_TGRF_CS _tgrfActlD;
        private T_ACTL_SSRM_CS _ssrmActlD;
        private T_ACTL_SSAM_CS _ssamActlD;
        private T_ACTL_SLEM_CS _slemActlD;
        private T_ACTL_CSOL_CS _csolActlD;
        private T_ACTL_CN1D_CS _cn1dActlD;
        private T_ACTL_EIGV_CS _eigvActlD;
        private T_ACTL_DNRS_CS _dnrsActlD;
        private T_ACTL_EQLN_CS _eqlnActlD;
        private T_ACTL_MSMX_CS _msmxActlD;
        private T_ACTL_PLPY_CS _plpyActlD;
        /// <summary>
        /// Holds a T_ACTL_PLPY_CS record like _plpyActlD, but it is stored and returned only
        /// through SetActlPLLN and GetActlPLLN and is given to the PLLN page.
        /// </summary>
        private T_ACTL_PLPY_CS _pllnActlD;
        private T_ACTL_SNEW_CS _snewActlD;
        private T_ACTL_SOPT_CS _soptActlD;
        private T_ACTL_SSTC_CS _sstcActlD;

        /// <summary>
        /// Each page field stays null unless its case is hit in InitCtrls. _consPage and _tgrfPage
        /// can be created for tab 1 or tab 2, and the field keeps the page created last.
        /// </summary>
        private AnalCtrlNonlPage _nonlPage;
        private AnalCtrlConsPage _consPage;
        /// <summary>
        /// Steady and transient seepage use the same page class and differ only in the record they
        /// receive.
        /// </summary>
        private AnalCtrlSepgPage _ssgfPage;
        private AnalCtrlSepgPage _tgrfPage;
        private AnalCtrlSsrmPage _ssrmPage;
        private AnalCtrlSsamPage _ssamPage;
        private AnalCtrlSlemPage _slemPage;
        private AnalCtrlCsolPage _csolPage;
        private AnalCtrlCn1dPage _cn1dPage;
        private AnalCtrlEqlnPage _eqlnPage;
        private AnalCtrlEigvPage _eigvPage;
        private AnalCtrlDnrsPage _dnrsPage;
        private AnalCtrlMsmxPage _msmxPage;
        private AnalCtrlPlpyPage _plpyPage;
        private AnalCtrlPllnPage _pllnPage;
        private AnalCtrlSNewPage _snewPage;
        private AnalCtrlSOptPage _soptPage;
        private AnalCtrlSStcPage _sstcPage;

		/// <summary>
		/// 사용 중인 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed children are released when disposing is true; the base class always
			// gets the call.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다.
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabControlAnalCtrl = new System.Windows.Forms.TabControl();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// tabControlAnalCtrl
			// 
			this.tabControlAnalCtrl.Location = new System.Drawing.Point(13, 13);
			this.tabControlAnalCtrl.Name = "tabControlAnalCtrl";
			this.tabControlAnalCtrl.SelectedIndex = 0;
			this.tabControlAnalCtrl.Size = new System.Drawing.Size(388, 603);
			this.tabControlAnalCtrl.TabIndex = 0;
			this.tabControlAnalCtrl.SelectedIndexChanged += new System.EventHandler(this.tabControlAnalCtrlSelChanged);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(243, 628);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(324, 628);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "취소";
            this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// AnalysisControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(413, 664);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.tabControlAnalCtrl);
			this.Name = "AnalysisControl";
			this.Text = "해석제어";
			this.Load += new System.EventHandler(this.OnLoadForm);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
			this.ResumeLayout(false);
		}
		#endregion

        /// <summary>
        /// No record is known yet, so only the fixed frame (tab control and buttons) is built here;
        /// the pages are built at Load.
        /// </summary>
        public AnalysisControl()
        {
            //
            // Windows Form 디자이너 지원에 필요합니다.
            //
            InitializeComponent();
            // Runs after InitializeComponent because it overwrites the captions set there.
            ApplyLanguage();
        }

        protected override void ApplyLanguage()
        {
            btnOK.Text = TM._LS("IDS_OK");
            btnCancel.Text = TM._LS("IDS_CANCEL");

            this.Text = TM._LS("IDS_CMD_ANALCTRL");
        }

        /// <summary>
        /// Called from OnLoadForm, so SetActlBase and the needed SetActl* calls must come before
        /// the form is shown. Tab 1 is always added; tab 2 and tab 3 are added only for accepted
        /// types and only when a page was placed on them.
        /// </summary>
        public override void InitCtrls()
        {
            tabControlAnalCtrl.SuspendLayout();

            //
            // tabPage1
            //
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage1.SuspendLayout();

            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(302, 489);
            this.tabPage1.TabIndex = 0;
            // Default title; several cases below replace it.
            this.tabPage1.Text = CStagAdapter.GetAcasType(_analysisType);

            // When true, most stability, seepage, CN1D and Newmark cases retitle tab 1 from their
            // own analysis type, and several pages get the flag in their constructor.
            bool bCompletedAnalType = _analysisType == (int)D_ANAL_TYPE.ANAL_COMPLETED;
            // Set only by the SRM and SAM cases; it makes tab 2 depend on the stage status check
            // when tab 2 holds a construction record.
            bool bSetDefaultSelectIndex = false;

            // There is no default case, so an unlisted type leaves tab 1 empty, yet the tab is
            // still added below.
            switch ((D_ACTL_TYPE)_baseActl1.nActlType)
            {
                case D_ACTL_TYPE.ACTL_SERIALIZED_NONLINEAR_ANALYSIS:
                    _nonlPage = new AnalCtrlNonlPage(_baseActl1, _nonlActlD);
                    tabPage1.Controls.Add(_nonlPage);
                    break;

                case D_ACTL_TYPE.ACTL_SERIALIZED_CONSTRUCTION_ANALYSIS:
                    // Construction is retitled whatever the completed flag is.
                    this.tabPage1.Text = CStagAdapter.GetAcasType((int)D_ANAL_TYPE.ANAL_STAGED_CONSTRUCTION);
                    _consPage = new AnalCtrlConsPage(_baseActl1, _consActlD);
                    tabPage1.Controls.Add(_consPage);
                    break;

                case D_ACTL_TYPE.ACTL_SERIALIZED_SEEPAGE_STEADY:
                    if (bCompletedAnalType)
                    {
                        this.tabPage1.Text = TM._LS("IDS_CMD_ANALCTRL_SEEPAGE_ANAL");
                    }
                    _ssgfPage = new AnalCtrlSepgPage(_baseActl1, _ssgfActlD);
                    tabPage1.Controls.Add(_ssgfPage);
                    break;

                case D_ACTL_TYPE.ACTL_SERIALIZED_SEEPAGE_TRANSIENT:
                    if (bCompletedAnalType)
                    {
                        this.tabPage1.Text = CStagAdapter.GetAcasType((int)D_ANAL_TYPE.ANAL_SEEPAGE_TRANSIENT);
                    }
                    _tgrfPage = new AnalCtrlSepgPage(_baseActl1, _tgrfActlD);
                    tabPage1.Controls.Add(_tgrfPage);
                    break;

                case D_ACTL_TYPE.ACTL_SERIALIZED_SRM:
                    if (bCompletedAnalType)
                    {
                        this.tabPage1.Text = CStagAdapter.GetAcasType((int)D_ANAL_TYPE.ANAL_STABILITY_SSR);
                    }
                    _ssrmPage = new AnalCtrlSsrmPage(_baseActl1, _ssrmActlD, bCompletedAnalType);
                    tabPage1.Controls.Add(_ssrmPage);
                    bSetDefaultSelectIndex = true;
                    break;

                case D_ACTL_TYPE.ACTL_SERIALIZED_SAM:
                    if (bCompletedAnalType)
                    {
                        this.tabPage1.Text = CStagAdapter.GetAcasType((int)D_ANAL_TYPE.ANAL_STABILITY_SAM);
                    }
                    _ssamPage = new AnalCtrlSsamPage(_baseActl1, _ssamActlD, bCompletedAnalType);
                    tabPage1.Controls.Add(_ssamPage);
                    bSetDefaultSelectIndex = true;
                    break;

                case D_ACTL_TYPE.ACTL_SERIALIZED_SLOPE_EQSA:
                    if (bCompletedAnalType)
                    {
                        this.tabPage1.Text = CStagAdapter.GetAcasType((int)D_ANAL_TYPE.ANAL_STABILITY_SLE);
                    }
                    _slemPage = new AnalCtrlSlemPage(_baseActl1, _slemActlD, bCompletedAnalType);
                    tabPage1.Controls.Add(_slemPage);
                    break;

                case D_ACTL_TYPE.ACTL_SERIALIZED_COMPOSITE_SLIP:
                    if (bCompletedAnalType)
                    {
                        this.tabPage1.Text = CStagAdapter.GetAcasType((int)D_ANAL_TYPE.ANAL_COMPOSITE_SLIP);
                    }
                    _csolPage = new AnalCtrlCsolPage(_baseActl1, _csolActlD, bCompletedAnalType);
                    tabPage1.Controls.Add(_csolPage);
                    break;

                case D_ACTL_TYPE.ACTL_SERIALIZED_CN1D:
                    if (bCompletedAnalType)
                    {
                        this.tabPage1.Text = CStagAdapter.GetAcasType((int)D_ANAL_TYPE.ANAL_CN1D);
                    }
                    _cn1dPage = new AnalCtrlCn1dPage(_baseActl1, _cn1dActlD, bCompletedAnalType);
                    // The CN1D page also receives the raw analysis type after construction.
                    _cn1dPage.nAnalysisType = (D_ANAL_TYPE)_analysisType;
                    tabPage1.Controls.Add(_cn1dPage);
                    break;

                case D_ACTL_TYPE.ACTL_SERIALIZED_EIGENVALUE:
                    _eigvPage = new AnalCtrlEigvPage(_baseActl1, _eigvActlD);
                    // The eigenvalue title is set whether or not the analysis is completed.
                    this.tabPage1.Text = TM._LS("IDS_CMD_ANALCTRL_EIGENVALUE_ANAL");
                    tabPage1.Controls.Add(_eigvPage);
                    break;

                case D_ACTL_TYPE.ACTL_SERIALIZED_COMBINED:
                    _eqlnPage = new AnalCtrlEqlnPage(_baseActl1, _eqlnActlD);
                    tabPage1.Controls.Add(_eqlnPage);
                    break;

                case D_ACTL_TYPE.ACTL_SERIALIZED_PLOT_PY:
                    _plpyPage = new AnalCtrlPlpyPage(_baseActl1, _plpyActlD);
                    tabPage1.Controls.Add(_plpyPage);
                    break;

                case D_ACTL_TYPE.ACTL_SERIALIZED_PLOT_LN:
                    _pllnPage = new AnalCtrlPllnPage(_baseActl1, _pllnActlD);
                    tabPage1.Controls.Add(_pllnPage);
                    break;

                case D_ACTL_TYPE.ACTL_SERIALIZED_SIMPLE_NEWMARK_SLIDING_ANAL:
                    if (bCompletedAnalType)
                    {
                        this.tabPage1.Text = CStagAdapter.GetAcasType((int)D_ANAL_TYPE.ANAL_SIMPLE_NEWMARK);
                    }
                    _snewPage = new AnalCtrlSNewPage(_baseActl1, _snewActlD, bCompletedAnalType);
                    tabPage1.Controls.Add(_snewPage);
                    break;
            }

            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            // Added even when no page was placed on it.
            tabControlAnalCtrl.Controls.Add(tabPage1);

            // The seepage-transient case of tab 2 may replace this title again.
            this.Text = string.Format(TM._LS("IDS_CMD_ANALCTRL"));

            // Stays 0 unless status 4 below selects tab 2 (index 1).
            int nSelIndex = 0;

            //
            // tabPage2
            //
            if (_baseActl2 != null)
            {
                bool bAdd = false;

                // STATISTIC passes this test but matches no case in the switch below, so its tab
                // ends up with no page and is not added.
                if (_baseActl2.nActlType == (int)D_ACTL_TYPE.ACTL_SERIALIZED_CONSTRUCTION_ANALYSIS
                    || _baseActl2.nActlType == (int)D_ACTL_TYPE.ACTL_SERIALIZED_SEEPAGE_TRANSIENT
                    || _baseActl2.nActlType == (int)D_ACTL_TYPE.ACTL_SERIALIZED_DYNAMIC_RESPONSE
                    || _baseActl2.nActlType == (int)D_ACTL_TYPE.ACTL_SERIALIZED_MASS_SETTING
                    || _baseActl2.nActlType == (int)D_ACTL_TYPE.ACTL_SERIALIZED_OPTIMIZATION
                    || _baseActl2.nActlType == (int)D_ACTL_TYPE.ACTL_SERIALIZED_STATISTIC
				)
                {
                    bAdd = true;
                }

                // With an SRM or SAM first tab, a construction second tab is shown only for some
                // stage statuses. Example: stages of type SSRM and CONS with no TGRF give 3, so
                // the tab is added. Only SSRM gives 2, so it is not. Only CONS gives 4, so it is
                // added and selected. No database or no stages gives -1, so it is not added.
                if (bSetDefaultSelectIndex && _baseActl2.nActlType == (int)D_ACTL_TYPE.ACTL_SERIALIZED_CONSTRUCTION_ANALYSIS)
                {
                    int nStatus = isStatusConsBySRMSAM();
                    bAdd = (nStatus == 1 || nStatus == 3 || nStatus == 4);

                    if (nStatus == 4)
                        nSelIndex = 1;
                }

                if (bAdd)
                {
                    this.tabPage2 = new System.Windows.Forms.TabPage();
                    this.tabPage2.SuspendLayout();

                    this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
                    this.tabPage2.Location = new System.Drawing.Point(4, 21);
                    this.tabPage2.Name = "tabPage2";
                    this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
                    this.tabPage2.Size = new System.Drawing.Size(302, 489);
                    this.tabPage2.TabIndex = 0;

                    switch ((D_ACTL_TYPE)_baseActl2.nActlType)
                    {
                        case D_ACTL_TYPE.ACTL_SERIALIZED_CONSTRUCTION_ANALYSIS:
                            this.tabPage2.Text = CStagAdapter.GetAcasType((int)D_ANAL_TYPE.ANAL_STAGED_CONSTRUCTION);
                            // Gets _consActlD, which SetActlSSRM or SetActlSSAM may have supplied
                            // together with the first tab's record.
                            _consPage = new AnalCtrlConsPage(_baseActl2, _consActlD);
                            tabPage2.Controls.Add(_consPage);
                            break;

                        case D_ACTL_TYPE.ACTL_SERIALIZED_SEEPAGE_TRANSIENT:
                            // This case also changes the form title, not only the tab text.
                            this.Text = TM._LS("IDS_CMD_ANALCTRL_ANALCTRL_SEEPAGE");
                            this.tabPage2.Text = CStagAdapter.GetAcasType((int)D_ANAL_TYPE.ANAL_SEEPAGE_TRANSIENT);
                            _tgrfPage = new AnalCtrlSepgPage(_baseActl2, _tgrfActlD);
                            tabPage2.Controls.Add(_tgrfPage);
                            break;

                        case D_ACTL_TYPE.ACTL_SERIALIZED_DYNAMIC_RESPONSE:
                            this.tabPage2.Text = CStagAdapter.GetAcasType((int)D_ANAL_TYPE.ANAL_DYNAMIC_RESPONSE);
                            _dnrsPage = new AnalCtrlDnrsPage(_baseActl2, _dnrsActlD);
                            tabPage2.Controls.Add(_dnrsPage);
                            break;

                        case D_ACTL_TYPE.ACTL_SERIALIZED_MASS_SETTING:
                            this.tabPage2.Text = TM._LS("IDS_CMD_ANALCTRL_MASS_MAT");
                            _msmxPage = new AnalCtrlMsmxPage(_baseActl2, _msmxActlD);
                            tabPage2.Controls.Add(_msmxPage);
                            break;

                        case D_ACTL_TYPE.ACTL_SERIALIZED_OPTIMIZATION:
                            this.tabPage2.Text = TM._LS("IDS_CMD_ANALCTRL_OPTIMIZATION");
                            _soptPage = new AnalCtrlSOptPage(_baseActl2, _soptActlD);
                            tabPage2.Controls.Add(_soptPage);
                            break;

                        default:
                            break;
                    }

                    this.tabPage2.ResumeLayout(false);
                    this.tabPage2.PerformLayout();
                    // Tab 2 is not added when no case placed a page on it. In that case nSelIndex
                    // is still 0.
                    if (tabPage2.Controls.Count > 0)
                        tabControlAnalCtrl.Controls.Add(tabPage2);
                }
            }

            tabControlAnalCtrl.ResumeLayout(false);
            // Index 1 is set only when status 4 made tab 2 present, so the index exists.
            tabControlAnalCtrl.SelectedIndex = nSelIndex;

            //
            // tabPage3
            //
            if (_baseActl3 != null)
            {
                bool bIs = false;

                // Only a statistics record gets a third tab.
                if (_baseActl3.nActlType == (int)D_ACTL_TYPE.ACTL_SERIALIZED_STATISTIC)
                {
                    bIs = true;
                }

                if (bIs)
                {
                    this.tabPage3 = new System.Windows.Forms.TabPage();
                    this.tabPage3.SuspendLayout();

                    this.tabPage3.BackColor = System.Drawing.SystemColors.Control;
                    this.tabPage3.Location = new System.Drawing.Point(4, 21);
                    this.tabPage3.Name = "tabPage3";
                    this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
                    this.tabPage3.Size = new System.Drawing.Size(302, 489);
                    this.tabPage3.TabIndex = 0;

                    switch ((D_ACTL_TYPE)_baseActl3.nActlType)
                    {
                        case D_ACTL_TYPE.ACTL_SERIALIZED_STATISTIC:
                            this.tabPage3.Text = TM._LS("IDS_CMD_ANALCTRL_STATISTICS");
                            // _sstcActlD is supplied only through SetActlSLEM, together with the
                            // optimization record.
                            _sstcPage = new AnalCtrlSStcPage(_baseActl3, _sstcActlD);
                            tabPage3.Controls.Add(_sstcPage);
                            break;

                        default:
                            break;
                    }

                    this.tabPage3.ResumeLayout(false);
                    this.tabPage3.PerformLayout();
                    if (tabPage3.Controls.Count > 0)
                        tabControlAnalCtrl.Controls.Add(tabPage3);
                }
            }

            tabControlAnalCtrl.ResumeLayout(false);
            // Set again after tab 3 may have been added.
            tabControlAnalCtrl.SelectedIndex = nSelIndex;
    }

    /// <summary>
    /// Nothing to copy here; each page receives its records in its constructor.
    /// </summary>
    public override void Data2Dlg()
    {
    }

    /// <summary>
    /// Follows the same type switches as InitCtrls. The first tab's page is always read back; tabs
    /// 2 and 3 are read only when Loaded says their page was created. Only the COMBINED page's
    /// result is checked. A false result, or a failed conflict check, makes btnOK_Click keep the
    /// dialog open.
    /// </summary>
    public override bool Dlg2Data()
    {
        bool bSetDefaultSelectIndex = false;

        switch ((D_ACTL_TYPE)_baseActl1.nActlType)
        {
            case D_ACTL_TYPE.ACTL_SERIALIZED_NONLINEAR_ANALYSIS:
                _nonlPage.Dlg2Data();
                break;

            case D_ACTL_TYPE.ACTL_SERIALIZED_CONSTRUCTION_ANALYSIS:
                _consPage.Dlg2Data();
                break;

            case D_ACTL_TYPE.ACTL_SERIALIZED_SEEPAGE_STEADY:
                _ssgfPage.Dlg2Data();
                break;

            case D_ACTL_TYPE.ACTL_SERIALIZED_SEEPAGE_TRANSIENT:
                _tgrfPage.Dlg2Data();
                break;

            case D_ACTL_TYPE.ACTL_SERIALIZED_SRM:
                _ssrmPage.Dlg2Data();
                bSetDefaultSelectIndex = true;
                break;

            case D_ACTL_TYPE.ACTL_SERIALIZED_SAM:
                _ssamPage.Dlg2Data();
                bSetDefaultSelectIndex = true;
                break;

            case D_ACTL_TYPE.ACTL_SERIALIZED_SLOPE_EQSA:
                _slemPage.Dlg2Data();
                break;

            case D_ACTL_TYPE.ACTL_SERIALIZED_COMPOSITE_SLIP:
                _csolPage.Dlg2Data();
                break;

            case D_ACTL_TYPE.ACTL_SERIALIZED_CN1D:
                _cn1dPage.Dlg2Data();
                break;

            case D_ACTL_TYPE.ACTL_SERIALIZED_EIGENVALUE:
                _eigvPage.Dlg2Data();
                break;

            case D_ACTL_TYPE.ACTL_SERIALIZED_COMBINED:
                if (!_eqlnPage.Dlg2Data())
                {
                    // Returns before tabs 2 and 3 and the conflict check are reached.
                    return false;
                }
                break;

            case D_ACTL_TYPE.ACTL_SERIALIZED_PLOT_PY:
                _plpyPage.Dlg2Data();
                break;

            case D_ACTL_TYPE.ACTL_SERIALIZED_PLOT_LN:
                _pllnPage.Dlg2Data();
                break;

            case D_ACTL_TYPE.ACTL_SERIALIZED_SIMPLE_NEWMARK_SLIDING_ANAL:
                _snewPage.Dlg2Data();
                break;

            default:
                break;
        }

        //
        // tabPage2
        //
        if (_baseActl2 != null)
        {
            // Starts true because Loaded below already excludes tabs that InitCtrls did not
            // create.
            bool bAdd = true;

            // Repeats the status query made in InitCtrls, so the database is read again. The same
            // stages give the same answer and the same decision as when the tab was built.
            if (bSetDefaultSelectIndex && _baseActl2.nActlType == (int)D_ACTL_TYPE.ACTL_SERIALIZED_CONSTRUCTION_ANALYSIS)
            {
                int nStatus = isStatusConsBySRMSAM();
                bAdd = (nStatus == 1 || nStatus == 3 || nStatus == 4);
            }

            if (bAdd && Loaded(tabPage2))
            {
                switch ((D_ACTL_TYPE)_baseActl2.nActlType)
                {
                    case D_ACTL_TYPE.ACTL_SERIALIZED_CONSTRUCTION_ANALYSIS:
                        _consPage.Dlg2Data();
                        break;

                    case D_ACTL_TYPE.ACTL_SERIALIZED_SEEPAGE_TRANSIENT:
                        _tgrfPage.Dlg2Data();
                        break;

                    case D_ACTL_TYPE.ACTL_SERIALIZED_DYNAMIC_RESPONSE:
                        _dnrsPage.Dlg2Data();
                        break;

                    case D_ACTL_TYPE.ACTL_SERIALIZED_MASS_SETTING:
                        _msmxPage.Dlg2Data();
                        break;

                    case D_ACTL_TYPE.ACTL_SERIALIZED_OPTIMIZATION:
                        _soptPage.Dlg2Data();
                        break;

                    default:
                        break;
                }
            }
        }

        //
        // tabPage3
        //
        if (_baseActl3 != null)
        {
            bool bAdd = true;

            if (bSetDefaultSelectIndex && _baseActl3.nActlType == (int)D_ACTL_TYPE.ACTL_SERIALIZED_CONSTRUCTION_ANALYSIS)
            {
                int nStatus = isStatusConsBySRMSAM();
                bAdd = (nStatus == 1 || nStatus == 3 || nStatus == 4);
            }

            if (bAdd && Loaded(tabPage3))
            {
                switch ((D_ACTL_TYPE)_baseActl3.nActlType)
                {
                    case D_ACTL_TYPE.ACTL_SERIALIZED_STATISTIC:
                        _sstcPage.Dlg2Data();
                        break;

                    default:
                        break;
                }
            }
        }

        // Runs after every page has been read back, so the checked flags reflect this press of OK.
        if (!bChk_Opt_Statistic_Anal())
            return false;

        return true;
    }

    /// <summary>
    /// Applies only when the optimization page exists and its SOPT.bUseOpt is set. It then clears
    /// both probability and sensitivity flags on the statistics page, shows a message and returns
    /// false. Example: bUseOpt true and bProbability true gives false with both flags cleared;
    /// pressing OK again finds both false and returns true. It assumes the statistics page exists
    /// whenever the optimization page does.
    /// </summary>
    bool bChk_Opt_Statistic_Anal()
    {
        if (_soptPage != null)
        {
            if (_soptPage.SOPT.bUseOpt)
            {
                if (_sstcPage.SSTC.bProbability || _sstcPage.SSTC.bSensitivity)
                {
                    _sstcPage.SSTC.bProbability = false;
                    _sstcPage.SSTC.bSensitivity = false;
                    MessageBox.Show(string.Format(TM._LS("[오류] 최적화 해석과 민감도/확률론적 해석은 동시에 적용할 수 없습니다.", "IDS_SWX_ANAL_STATISTIC_Warning")), DBAdapter.GetProductName());
                    return false;
                }
            }
        }

        return true;
    }

    // A page whose tab was never opened has not loaded its record (its Load fills it), so it is not
    // read back: it would store the designer's values over the record.
    static bool Loaded(TabPage tab)
    {
        // Only the first control is tested because each tab receives at most one page.
        return tab != null && tab.Controls.Count > 0 && tab.Controls[0].Created;
    }

    /// <summary>
    /// Scans every stage and returns a code. TGRF with no CONS gives 0 and TGRF with CONS gives 1.
    /// SSRM with no CONS gives 2 and SSRM with CONS gives 3. CONS alone gives 4. Anything else, a
    /// missing database connection, or no stage keys gives -1. TGRF takes precedence over SSRM, so
    /// stages TGRF, SSRM and CONS give 1.
    /// </summary>
    int isStatusConsBySRMSAM()
    {
        DBAdapter db = DBAdapter.GetDocPoint();
        if (!db.isConnectDB())
            return -1;

        uint[] arrStag = null;
        // The stage scan runs only when the key list call returns a positive value; otherwise the
        // result is -1.
        if (db.stagAdapter.GetStagKeyList(out arrStag) > 0)
        {
            bool bTGRF = false;
            bool bSSRM = false;
            bool bCON = false;

            // One object is reused for every key. Keys for which GetStag returns false are skipped
            // without resetting the flags.
            T_STAG_D_CS stag = new T_STAG_D_CS();
            foreach (uint stag_key in arrStag)
            {
                if (db.stagAdapter.GetStag(stag_key, stag))
                {
                    // bTGRF marks a transient seepage stage, bSSRM a strength-reduction (SSR)
                    // stage and bCON a staged-construction stage. Callers rely on the codes as
                    // returned.
                    if (stag.nType == (uint)D_STAG_TYPE._TGRF)
                        bTGRF = true;
                    if (stag.nType == (uint)D_STAG_TYPE._SSRM)
                        bSSRM = true;
                    if (stag.nType == (uint)D_STAG_TYPE._CONS)
                        bCON = true;
                }
            }

            // The branches are ordered, so SSRM and CONS alone are looked at only when no TGRF
            // stage exists.
            if (bTGRF)
            {
                if (!bCON)
                    return 0;
                return 1;
            }
            else if (bSSRM)
            {
                if (!bCON)
                    return 2;
                return 3;

            }
            else
            {
                // With neither TGRF nor SSRM and no CONS, control falls through to -1.
                if (bCON)
                    return 4;
            }
        }

        return -1;
    }

    /// <summary>
    /// Must be called before the form loads, with base1 non-null. base2 and base3 may be null to
    /// suppress those tabs.
    /// </summary>
    public void SetActlBase(
        int nAnalysisType, 
        T_ACTL_BASE_CS base1, 
        T_ACTL_BASE_CS base2,
        T_ACTL_BASE_CS base3)
    {
        _analysisType = nAnalysisType;
        _baseActl1 = base1;
        _baseActl2 = base2;
        _baseActl3 = base3;
    }

    /// <summary>
    /// Each setter stores its records for the page built at Load. SetActlSSRM and SetActlSSAM also
    /// replace the construction record, and SetActlSLEM supplies the optimization and statistics
    /// records.
    /// </summary>
    public void SetActlNONL(T_ACTL_NONL_CS data)                            { _nonlActlD = data; }
    public void SetActlCONS(T_ACTL_CONS_CS data)                            { _consActlD = data; }
    public void SetActlSEPG(T_ACTL_SSGF_CS data1, T_ACTL_TGRF_CS data2)     { _ssgfActlD = data1; _tgrfActlD = data2; }
    public void SetActlSSRM(T_ACTL_SSRM_CS data1, T_ACTL_CONS_CS data2)     { _ssrmActlD = data1; _consActlD = data2; }
    public void SetActlSSAM(T_ACTL_SSAM_CS data1, T_ACTL_CONS_CS data2)     { _ssamActlD = data1; _consActlD = data2; }
    public void SetActlSLEM(T_ACTL_SLEM_CS data1, T_ACTL_SOPT_CS data2, T_ACTL_SSTC_CS data3) { _slemActlD = data1; _soptActlD = data2; _sstcActlD = data3; }
    public void SetActlSNEW(T_ACTL_SNEW_CS data)                            { _snewActlD = data; }
    public void SetActlCSOL(T_ACTL_CSOL_CS data)                            { _csolActlD = data; }
    public void SetActlCN1D(T_ACTL_CN1D_CS data)                            { _cn1dActlD = data; }
    public void SetActlEIGV(T_ACTL_EIGV_CS data1, T_ACTL_DNRS_CS data2)     { _eigvActlD = data1; _dnrsActlD = data2; }
    public void SetActlEQLN(T_ACTL_EQLN_CS data1, T_ACTL_MSMX_CS data2)     { _eqlnActlD = data1; _msmxActlD = data2; }
    public void SetActlPLPY(T_ACTL_PLPY_CS data)                            { _plpyActlD = data; }
    public void SetActlPLLN(T_ACTL_PLPY_CS data)                            { _pllnActlD = data; }

    /// <summary>
    /// Returns the first two base records only.
    /// </summary>
    public void GetActlBase(ref T_ACTL_BASE_CS base1, ref T_ACTL_BASE_CS base2)
    {
        base1 = _baseActl1;
        base2 = _baseActl2;
    }

    /// <summary>
    /// Each getter returns whatever the matching field holds, including null when its setter was
    /// never called.
    /// </summary>
    public void GetActlNONL(ref T_ACTL_NONL_CS data)    { data = _nonlActlD; }
    public void GetActlCONS(ref T_ACTL_CONS_CS data)    { data = _consActlD; }
    public void GetActlSEPG(ref T_ACTL_SSGF_CS data1, ref T_ACTL_TGRF_CS data2)     { data1 = _ssgfActlD; data2 = _tgrfActlD; }
    public void GetActlSSRM(ref T_ACTL_SSRM_CS data1, ref T_ACTL_CONS_CS data2)     { data1 = _ssrmActlD; data2 = _consActlD; }
    public void GetActlSSAM(ref T_ACTL_SSAM_CS data1, ref T_ACTL_CONS_CS data2)     { data1 = _ssamActlD; data2 = _consActlD; }
    public void GetActlSLEM(ref T_ACTL_SLEM_CS data1, ref T_ACTL_SOPT_CS data2, ref T_ACTL_SSTC_CS data3) { data1 = _slemActlD; data2 = _soptActlD; data3 = _sstcActlD; }
    public void GetActlSNEW(ref T_ACTL_SNEW_CS data)    { data = _snewActlD; }
    public void GetActlCSOL(ref T_ACTL_CSOL_CS data)    { data = _csolActlD; }
    public void GetActlCN1D(ref T_ACTL_CN1D_CS data)    { data = _cn1dActlD; }
    public void GetActlEIGV(ref T_ACTL_EIGV_CS data1, ref T_ACTL_DNRS_CS data2)     { data1 = _eigvActlD; data2 = _dnrsActlD; }
    public void GetActlEQLN(ref T_ACTL_EQLN_CS data1, ref T_ACTL_MSMX_CS data2)     { data1 = _eqlnActlD; data2 = _msmxActlD; }
    public void GetActlPLPY(ref T_ACTL_PLPY_CS data)    { data = _plpyActlD; }
    public void GetActlPLLN(ref T_ACTL_PLPY_CS data)    { data = _pllnActlD; }

    /// <summary>
    /// Tabs are built at Load rather than in the constructor so that the data setters called
    /// between construction and showing take effect.
    /// </summary>
    private void OnLoadForm(object sender, System.EventArgs e)
    {
        InitCtrls();
    }

    private void btnOK_Click(object sender, System.EventArgs e)
    {
        // A failed read-back or conflict check leaves the dialog open with no DialogResult set.
        if (!this.Dlg2Data())
        {
            return;
        }

        DialogResult = DialogResult.OK;
        this.Close();
    }

    private void btnCancel_Click(object sender, System.EventArgs e)
    {
        // Cancel also runs the conflict check. When optimization and probability/sensitivity are
        // both on, it clears the flags, shows the message and does not close; a second Cancel then
        // closes.
        if (!bChk_Opt_Statistic_Anal())
            return;

        DialogResult = DialogResult.Cancel;
        this.Close();
    }

    /// <summary>
    /// Wired by InitializeComponent but does nothing on a tab change.
    /// </summary>
    private void tabControlAnalCtrlSelChanged(object sender, System.EventArgs e)
    {
    }

    /// <summary>
    /// Public so embedded controls can attach it. Escape closes the form directly, skipping
    /// Dlg2Data and the conflict check.
    /// </summary>
    public void EmbeddedCtrlKeyDown(object    sender, System.Windows.Forms.KeyEventArgs   e)
    {
        Keys key = e.KeyCode;
        switch( key ) {
        case Keys.Escape :
            this.Close();
            break;
        }
    }

    private void OnHelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
        // Help is forwarded to the main form only when a database is connected and a main form
        // exists; otherwise the request is ignored.
        DBAdapter db = DBAdapter.GetDocPoint();
        if (db.isConnectDB())
        {
            FormMainBase frmma = db.CtrlManager.FormMain;
            if (frmma != null)
            {
                frmma.ExecuteOnlineHelp(sender, hlpevent);
            }
        }
    }
	}
}
