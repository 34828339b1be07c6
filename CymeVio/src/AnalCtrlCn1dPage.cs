/*
 * Edits the one-dimensional consolidation analysis settings held in a T_ACTL_CN1D_CS record
 * through a WinForms user control. The constructor stores the ACTL and CN1D records, builds the
 * designer controls, adds the cmbInitWL combo in code and relabels everything through
 * ApplyLanguage. On Load, OnLoadForm fills cmbStlp from the database, tags ACTL as a _CN1D
 * control, prepares the water-level controls and copies CN1D into the controls with Data2Dlg. The
 * caller reads edits back by calling Dlg2Data, which writes into the same CN1D object it passed
 * in. Two handlers switch the initial water-level text box and its unit label on and off, using
 * the check box and the combo's selected index.
 */
using System;
using System.Windows.Forms;

namespace CymeVio
{
    public partial class AnalCtrlCn1dPage : UserControl
    {
        //-------------------------------------------------------------
        // 멤버 변수
        //-------------------------------------------------------------
        private gdbAdapter.T_ACTL_BASE_CS _actl;
        /// <summary>
        /// Edited in place: Data2Dlg reads its fields and Dlg2Data overwrites them, so the caller
        /// sees the changes in its own object.
        /// </summary>
        private gdbAdapter.T_ACTL_CN1D_CS _data;
        private bool _isStage;
        //-------------------------------------------------------------
        // 속성
        //-------------------------------------------------------------
        public gdbAdapter.T_ACTL_BASE_CS ACTL
        {
            get { return _actl; }
            set { _actl = value; }
        }
        public gdbAdapter.T_ACTL_CN1D_CS CN1D
        {
            get { return _data; }
            set { _data = value; }
        }
        private gdbAdapter.D_ANAL_TYPE _nAnalysisType = gdbAdapter.D_ANAL_TYPE.UNKNOWN;
        public gdbAdapter.D_ANAL_TYPE nAnalysisType
        {
            get { return _nAnalysisType; }
            set
            {
                _nAnalysisType = value;
                // This only ever disables the station-point group. Assigning CONSTRUCT later does
                // not turn it back on, and if the property is never set the default UNKNOWN leaves
                // the group enabled.
                if (_nAnalysisType != gdbAdapter.D_ANAL_TYPE.CONSTRUCT)
                {
                    this.grpCompac.Enabled = this.lblStlp.Enabled = this.cmbStlp.Enabled = false;
                }
            }
        }
        //-------------------------------------------------------------
        // 메서드
        //-------------------------------------------------------------
        public AnalCtrlCn1dPage(gdbAdapter.T_ACTL_BASE_CS actl, gdbAdapter.T_ACTL_CN1D_CS data, bool isStage)
        {
            // The records are only stored here. OnLoadForm reads them, so ACTL and CN1D must be
            // non-null by the time the control's Load event fires.
            _isStage = isStage;
            this.ACTL = actl;
            this.CN1D = data;

            InitializeComponent();
            // cmbInitWL is declared with the designer fields but created only in InitCustomCtrl.
            // It is built on components, which InitializeComponent creates, so this call must come
            // after it.
            InitCustomCtrl();
            // Replaces the fixed Korean texts set by the designer with localized ones.
            this.ApplyLanguage();

            // 인도 경우에 굴착토 하중고려 옵션 숨김
            GTS2D_adp.EN_NATION_CODE nationCode = GTS2D_adp.DBAdapter.GetNationCode();
            if (nationCode == GTS2D_adp.EN_NATION_CODE.INDIA)
            {
                // The option is only hidden, not cleared. Data2Dlg still loads it from CN1D and
                // Dlg2Data still writes it back, so the stored bExcaLoad value survives.
                this.chkExcaLoad.Hide();
            }
        }

        /// <summary>
        /// Public, so it can be called again to relabel the page. The two-argument _LS calls pass
        /// Korean text before the resource key, and both N-count unit labels share one key.
        /// </summary>
        public void ApplyLanguage()
        {
            this.grpTime.Text = GTS2D_adp.TM._LS("수렴시간", "IDS_CMD_ANALCTRL_NONE_CONSOL_TIME");
            this.lblMaxDay.Text = GTS2D_adp.TM._LS("IDS_CMD_ANALCTRL_MAXDAY");

            this.grpSettlement.Text = GTS2D_adp.TM._LS("IDS_CMD_ANALCTRL_SETTLEMENT");
            this.rdoIndivisual.Text = GTS2D_adp.TM._LS("IDS_CMD_ANALCTRL_INDIVISUAL");
            this.rdoTotal.Text = GTS2D_adp.TM._LS("IDS_CMD_ANALCTRL_TOTAL");

            this.grpLoad.Text = GTS2D_adp.TM._LS("IDS_CMD_ANALCTRL_LOAD");
            this.rdoSimpson.Text = GTS2D_adp.TM._LS("IDS_CMD_ANALCTRL_SIMPSON");
            this.rdoMiddle.Text = GTS2D_adp.TM._LS("IDS_CMD_ANALCTRL_MIDDLE");

            this.grpDZ.Text = GTS2D_adp.TM._LS("IDS_CMD_ANALCTRL_DZ");
            this.rdoInvariable.Text = GTS2D_adp.TM._LS("IDS_CMD_ANALCTRL_INVARIABLE");
            this.rdoVariable.Text = GTS2D_adp.TM._LS("IDS_CMD_ANALCTRL_VARIABLE");

            this.grpCsol.Text = GTS2D_adp.TM._LS("IDS_CMD_ANALCTRL_CSOL");
            this.chk2ndConsol.Text = GTS2D_adp.TM._LS("IDS_CMD_ANALCTRL_2ND_CONSOL");
            this.chkSettleReduc.Text = GTS2D_adp.TM._LS("IDS_CMD_ANALCTRL_SETTLE_REDUC");
            this.chkNoneConsol.Text = GTS2D_adp.TM._LS("IDS_CMD_ANALCTRL_NONE_CONSOL");

            this.groupBox1.Text = GTS2D_adp.TM._LS("IDS_CMD_ANALCTRL_CV");
            this.rdoBottomCv.Text = GTS2D_adp.TM._LS("IDS_CMD_ANALCTRL_BOTTOM_CV");
            this.rdoTopCv.Text = GTS2D_adp.TM._LS("IDS_CMD_ANALCTRL_TOP_CV");
            this.rdoAverageCv.Text = GTS2D_adp.TM._LS("IDS_CMD_ANALCTRL_AVERAGE_CV");

            this.chkInitWL.Text = GTS2D_adp.TM._LS("IDS_CMD_ANALCTRL_INIT_WL");

            this.grpSoft.Text = GTS2D_adp.TM._LS("IDS_CMD_ANALCTRL_SOFT");
            this.untClayN.Text = GTS2D_adp.TM._LS("IDS_CMD_ANALCTRL_N_COUNT");
            this.undSandN.Text = GTS2D_adp.TM._LS("IDS_CMD_ANALCTRL_N_COUNT");

            this.lblClayN.Text = GTS2D_adp.TM._LS("IDS_CMD_ANALCTRL_CLAY_N");
            this.lblSandN.Text = GTS2D_adp.TM._LS("IDS_CMD_ANALCTRL_SNAD_N");

            this.chkVDrain.Text = GTS2D_adp.TM._LS("IDS_CMD_ANALCTRL_V_DRAIN");

            this.grpCompac.Text = GTS2D_adp.TM._LS("IDS_POST_STAGE_COMPAC_STD_AUTO_CALC");
            this.lblStlp.Text = GTS2D_adp.TM._LS("IDS_POST_STD_LOCATION");

            this.chkExcaLoad.Text = GTS2D_adp.TM._LS("굴착토 하중고려", "IDS_SWX_CMD_EXCAVATED");
        }

        private void InitCtrl()
        {
            cmbStlp.ResetItem();
            // Key 0 is the "none" entry; a StlpK of 0 in CN1D selects it.
            cmbStlp.AddItem(0, GTS2D_adp.TM._LS("IDS_NONE"));

            GTS2D_adp.DBAdapter dbAdapter = GTS2D_adp.DBAdapter.GetDocPoint();
            dbAdapter.isConnectDB();
            uint[] key = null;
            // cnt is the number of keys returned in key, and the loop reads each point record by
            // its key.
            int cnt = dbAdapter.bndrAdapter.GetStlpKeyList(out key);
            for (int i = 0; i < cnt; i++)
            {
                gdbAdapter.T_STLP_CS data = new gdbAdapter.T_STLP_CS();
                if (!dbAdapter.bndrAdapter.GetStlp(key[i], data))
                    continue;
                // Points whose record cannot be read, or whose bCalc is false, get no entry, so a
                // stored StlpK for such a point has nothing to match.
                if (!data.bCalc) continue;
                // The label shows the point's X coordinate, e.g. a point with X = 12.5 appears as
                // "X=12.5m".
                cmbStlp.AddItem(key[i], String.Format("X={0}m", data.X));
            }

            cmbStlp.SetCurrentSelByKey(0);
        }

        private void Data2Dlg()
        {
            txtMaxDay.SetValue(CN1D.dMaxDay);
            // Each integer code checks only the button with that value. A code outside the range,
            // such as nCv = 3, leaves every button in that group unchecked.
            rdoTotal.Checked = CN1D.nSettle == 0 ? true : false;
            rdoIndivisual.Checked = CN1D.nSettle == 1 ? true : false;
            rdoMiddle.Checked = CN1D.nIncLoad == 0 ? true : false;
            rdoSimpson.Checked = CN1D.nIncLoad == 1 ? true : false;
            rdoVariable.Checked = CN1D.nDepth == 0 ? true : false;
            rdoInvariable.Checked = CN1D.nDepth == 1 ? true : false;

            rdoAverageCv.Checked = CN1D.nCv == 0 ? true : false;
            rdoTopCv.Checked = CN1D.nCv == 1 ? true : false;
            rdoBottomCv.Checked = CN1D.nCv == 2 ? true : false;

            chkNoneConsol.Checked = CN1D.bNoneConsol;
            chkSettleReduc.Checked = CN1D.bSettleReduc;
            chk2ndConsol.Checked = CN1D.b2ndConsol;
            chkInitWL.Checked = CN1D.bInitWL;
            txtInitWL.SetValue(CN1D.dInitWL);
            // Set after chkInitWL. If this changes the index, cmbInitWL_SelectedIndexChanged runs
            // after OnInitWLChecked and decides the text box state.
            cmbInitWL.SetCurrentSelByKey(CN1D.WlfcK);
            edtClayN.SetValue(CN1D.dClayN);
            edtSandN.SetValue(CN1D.dSandN);
            chkVDrain.Checked = CN1D.bVerticalDrain;
            cmbStlp.SetCurrentSelByKey(CN1D.StlpK);
            chkExcaLoad.Checked = CN1D.bExcaLoad;
        }

        public bool Dlg2Data()
        {
            CN1D.dMaxDay = txtMaxDay.GetValue();

            // When no button in a group is checked, the if/else chain writes nothing and the field
            // keeps its previous value.
            if (rdoTotal.Checked) CN1D.nSettle = 0;
            else if (rdoIndivisual.Checked) CN1D.nSettle = 1;

            if (rdoMiddle.Checked) CN1D.nIncLoad = 0;
            else if (rdoSimpson.Checked) CN1D.nIncLoad = 1;

            if (rdoVariable.Checked) CN1D.nDepth = 0;
            else if (rdoInvariable.Checked) CN1D.nDepth = 1;

            if (rdoAverageCv.Checked) CN1D.nCv = 0;
            else if (rdoTopCv.Checked) CN1D.nCv = 1;
            else if (rdoBottomCv.Checked) CN1D.nCv = 2;

            CN1D.bNoneConsol = chkNoneConsol.Checked;
            CN1D.bSettleReduc = chkSettleReduc.Checked;
            CN1D.b2ndConsol = chk2ndConsol.Checked;

            CN1D.dClayN = edtClayN.GetValue();
            CN1D.dSandN = edtSandN.GetValue();
            CN1D.bVerticalDrain = chkVDrain.Checked;
            CN1D.bInitWL = chkInitWL.Checked;
            CN1D.dInitWL = txtInitWL.GetValue();
            CN1D.WlfcK = cmbInitWL.GetCurSelKey();
            // A nonzero water-level key overrides the typed level, which is then stored as 0.0.
            // With key 0 the typed value is kept.
            if (CN1D.WlfcK != 0)
            {
                CN1D.dInitWL = 0.0;
            }
            CN1D.StlpK = cmbStlp.GetCurSelKey();
            CN1D.bExcaLoad = chkExcaLoad.Checked;
            // No input is rejected; the method returns true in every case.
            return true;
        }

        private void InitCustomCtrl()
        {
            this.cmbInitWL = new GTS2D_adp.WlfcComboBox(this.components);

            this.SuspendLayout();

            this.cmbInitWL.DisplayMember = "strValue";
            this.cmbInitWL.ValueMember = "Key";
            this.cmbInitWL.DropDownHeight = 200;
            this.cmbInitWL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInitWL.FormattingEnabled = true;
            this.cmbInitWL.IntegralHeight = false;
            // Placed in code on the same row as txtInitWL, to the right of its unit label.
            this.cmbInitWL.Location = new System.Drawing.Point(243, 551);
            this.cmbInitWL.Name = "cmbInitWL";
            this.cmbInitWL.Size = new System.Drawing.Size(125, 20);
            this.cmbInitWL.TabIndex = 9;
            this.cmbInitWL.SelectedIndexChanged += new System.EventHandler(this.cmbInitWL_SelectedIndexChanged);

            this.Controls.Add(this.cmbInitWL);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        //-------------------------------------------------------------
        // 이벤트 함수
        //-------------------------------------------------------------
        private void OnLoadForm(object sender, EventArgs e)
        {
            InitCtrl();
            // Marks the shared base record as a one-dimensional consolidation control each time
            // this page loads.
            this.ACTL.nActlType = (uint)gdbAdapter.D_ACTL_TYPE._CN1D;

            this.txtInitWL.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);
            this.untInitWL.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);
            this.cmbInitWL.Initialize();
            bool bCheck = this.chkInitWL.Checked;
            // Enabled from the check box's designer default (unchecked) before Data2Dlg runs. If
            // Data2Dlg then checks chkInitWL, OnInitWLChecked fires and corrects these states.
            this.txtInitWL.Enabled = this.untInitWL.Enabled = this.cmbInitWL.Enabled = bCheck;

            this.Data2Dlg();
        }
        private void OnInitWLChecked(object sender, EventArgs e)
        {
            this.cmbInitWL.Enabled = this.chkInitWL.Checked;
            // The text box is editable only when the box is checked and the combo shows its first
            // entry. For example, checked with index 2 disables it, while checked with index 0
            // enables it.
            this.txtInitWL.Enabled = this.untInitWL.Enabled = (this.chkInitWL.Checked && cmbInitWL.SelectedIndex == 0) ? true : false;
        }
        private void cmbInitWL_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Looks at the index only, not at chkInitWL. Index 0 makes the typed level editable,
            // and any other entry disables it.
            if (cmbInitWL.SelectedIndex == 0)
            {
                this.txtInitWL.Enabled = this.untInitWL.Enabled = true;
                return;
            }

            this.txtInitWL.Enabled = this.untInitWL.Enabled = false;
        }
    }
}
