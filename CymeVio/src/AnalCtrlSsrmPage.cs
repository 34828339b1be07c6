/*
 * Shows and edits the strength-reduction settings of a T_ACTL_SSRM_CS object handed in by the
 * owner, and marks the paired T_ACTL_BASE_CS as an SSRM analysis. The constructor stores both
 * objects and the staged flag, then builds the controls and applies translated captions. The Load
 * event sets unit types, fills the water-level combo and copies SSRM into the controls through
 * Data2Dlg. The owner calls Dlg2Data to copy the controls back into the same SSRM object. The
 * staged flag keeps the initial water level off on both load and save.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using gdbAdapter;
using GTS2D_adp;

namespace CymeVio
{
    /// <summary>
    /// Page that edits the strength-reduction settings held in SSRM.
    /// </summary>
    public class AnalCtrlSsrmPage : UserControl
    {
        /// <summary>
        /// Read and written by reference: OnLoadForm changes this object's analysis type, and
        /// Data2Dlg and Dlg2Data change fields of the SSRM object, so the caller sees every edit.
        /// </summary>
        private gdbAdapter.T_ACTL_BASE_CS _actl = null;
        private gdbAdapter.T_ACTL_SSRM_CS _data = null;
        /// <summary>
        /// Set only by the public constructor and never changed afterwards, so a page keeps its
        /// staged or non-staged mode for its whole life.
        /// </summary>
        private bool _isStage = false;

        public gdbAdapter.T_ACTL_BASE_CS ACTL
        {
            get { return _actl; }
            set { _actl = value; }

        }
        public gdbAdapter.T_ACTL_SSRM_CS SSRM
        {
            get { return _data; }
            set { _data = value; }
        }

        /// <summary>
        /// This constructor leaves ACTL and SSRM null.
        /// </summary>
        private AnalCtrlSsrmPage()
        {
            InitializeComponent();
            ApplyLanguage();
        }

        /// <summary>
        /// The fields are stored before InitializeComponent, but nothing reads them until the Load
        /// event, which runs Data2Dlg.
        /// </summary>
        public AnalCtrlSsrmPage(gdbAdapter.T_ACTL_BASE_CS actl, gdbAdapter.T_ACTL_SSRM_CS data, bool isStage)
        {
            _isStage = isStage;
            ACTL = actl;
            SSRM = data;
            InitializeComponent();
            ApplyLanguage();
        }

        /// <summary>
        /// Each caption is looked up by resource key and replaces the designer's default text.
        /// </summary>
        public void ApplyLanguage()
        {
            grpLoadSteps.Text = TM._LS("IDS_CMD_ANALCTRL_MAX_SF_AND_TRY");
            lblMaxIter.Text = TM._LS("IDS_CMD_ANALCTRL_MAX_TRY");
            lblMaxStep.Text = TM._LS("IDS_CMD_ANALCTRL_MAX_SF");

            grpSafetyFactor.Text = TM._LS("IDS_CMD_ANALCTRL_SAFETY_FACTOR");
            lblIncSF.Text = TM._LS("IDS_CMD_ANALCTRL_INC_SF");
            lblInitSF.Text = TM._LS("IDS_CMD_ANALCTRL_INIT_SF");

            grpConvergence.Text = TM._LS("IDS_CMD_ANALCTRL_CONVERGENCE");
            lblForceNorm.Text = TM._LS("IDS_CMD_ANALCTRL_FORCE_NORM");
            chkInitWL.Text = TM._LS("IDS_CMD_ANALCTRL_INIT_WL");
        }

        private void Data2Dlg()
        {
            txtInitSF.SetValue(SSRM.dInitSF);
            txtIncSF.SetValue(SSRM.dIncSF);
            // NumericUpDown throws when Value is set below Minimum (1), so a stored count of 0 or
            // less loads as 1.
            txtMaxIter.Value = SSRM.nMaxIter < 1 ? 1 : SSRM.nMaxIter;
            txtMaxStep.Value = SSRM.nMaxStep < 1 ? 1 : SSRM.nMaxStep;
            txtForceNorm.SetValue(SSRM.dForceNorm);

            // In the staged case the checkbox is cleared and locked and the level shows 0; SSRM
            // itself is left unchanged until Dlg2Data writes it.
            if (_isStage == true) // INFO: 하중단계별 재해해석
            {
                chkInitWL.Checked = false;
                chkInitWL.Enabled = false;
                txtInitWL.SetValue(0.0);
            }
            else
            {
                chkInitWL.Checked = SSRM.bInitWL;
                txtInitWL.SetValue(SSRM.dInitWL);
                cmbInitWL.SetCurrentSelByKey(SSRM.WlfcK);
                // With a nonzero combo key, the stored level is reset to 0 after the text box has
                // already shown it, so the box keeps the old value on screen.
                if(SSRM.WlfcK != 0)
                    SSRM.dInitWL = 0.0;
            }

            // The water-level inputs are enabled only for a non-staged analysis with the initial
            // water level checked.
            SetEnableInitWater(_isStage == false && SSRM.bInitWL);
        }
        /// <summary>
        /// This writes the controls back into SSRM and always returns true, so callers get no
        /// validation result.
        /// </summary>
        public bool Dlg2Data()
        {
            // Values come straight from the controls without range checks beyond the NumericUpDown
            // limits of 1 to 10000, so the int casts cannot overflow. For example, the designer
            // default 50 in txtMaxIter is stored as 50.
            SSRM.dInitSF = txtInitSF.GetValue();
            SSRM.dIncSF = txtIncSF.GetValue();
            SSRM.nMaxIter = (int)txtMaxIter.Value;
            SSRM.nMaxStep = (int)txtMaxStep.Value;

            // INFO: 항상 true로 저장한다.
            SSRM.bForceNorm = true;
            SSRM.dForceNorm = txtForceNorm.GetValue();

            // A staged analysis always stores the initial water level as off, with level 0 and key
            // 0, whatever the controls hold.
            if (_isStage == true)
            {
                SSRM.bInitWL = false;
                SSRM.dInitWL = 0.0;
                SSRM.WlfcK = 0;
            }
            else
            {
                SSRM.bInitWL = chkInitWL.Checked;
                SSRM.dInitWL = txtInitWL.GetValue();
                // The key is saved next to the typed level; with key 0 the typed level is the one
                // the enable rule leaves editable.
                SSRM.WlfcK = cmbInitWL.GetCurSelKey();
            }

            return true;
        }
        #region UI Event

        private void SetEnableInitWater(bool bEnable)
        {
            cmbInitWL.Enabled = bEnable;
            // The typed level and its unit label are editable only when the combo key is 0; any
            // other key means the level comes from the selection.
            txtInitWL.Enabled = untInitWL.Enabled = bEnable && cmbInitWL.GetCurSelKey() == 0;
        }

        private void OnLoadForm(object sender, EventArgs e)
        {
            // Every load overwrites the analysis type in ACTL, so ACTL must be set before the page
            // is shown.
            ACTL.nActlType = (uint)D_ACTL_TYPE._SSRM;

            txtInitSF.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            txtIncSF.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            txtForceNorm.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            txtInitWL.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);
            untInitWL.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);

            cmbInitWL.Initialize();

            // This runs after the unit types are set and the combo is filled, so the loaded values
            // show in length units and SetCurrentSelByKey can find its item.
            Data2Dlg();
        }

        private void OnInitWLChecked(object sender, EventArgs e)
        {
            // Staged pages never reach this with the checkbox checked, because Data2Dlg clears and
            // disables it.
            SetEnableInitWater(this.chkInitWL.Checked);
        }

        private void cmbInitWL_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Passing true only re-checks the key: the level box and unit label turn on for key 0
            // and off for any other key. The combo itself is set enabled.
            SetEnableInitWater(true);
        }

        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grpLoadSteps;
        private System.Windows.Forms.NumericUpDown txtMaxIter;
        private System.Windows.Forms.NumericUpDown txtMaxStep;
        private System.Windows.Forms.Label lblMaxIter;
        private System.Windows.Forms.Label lblMaxStep;
        private System.Windows.Forms.GroupBox grpSafetyFactor;
        private System.Windows.Forms.Label lblIncSF;
        private System.Windows.Forms.Label lblInitSF;
        private GTS2D_adp.UnitText txtIncSF;
        private GTS2D_adp.UnitText txtInitSF;
        private System.Windows.Forms.GroupBox grpConvergence;
        private GTS2D_adp.UnitText txtForceNorm;
        private GTS2D_adp.UnitLable untInitWL;
        private GTS2D_adp.UnitText txtInitWL;
        private System.Windows.Forms.CheckBox chkInitWL;
        private GTS2D_adp.WlfcComboBox cmbInitWL;
        private System.Windows.Forms.Label lblForceNorm;

        /// <summary>
        /// Disposes the container that the UnitText, UnitLable and WlfcComboBox controls were built
        /// with.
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
        /// The values set here, such as 30 steps and 50 tries, show only until OnLoadForm runs
        /// Data2Dlg, and ApplyLanguage replaces the captions.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpLoadSteps = new System.Windows.Forms.GroupBox();
            this.txtMaxIter = new System.Windows.Forms.NumericUpDown();
            this.txtMaxStep = new System.Windows.Forms.NumericUpDown();
            this.lblMaxIter = new System.Windows.Forms.Label();
            this.lblMaxStep = new System.Windows.Forms.Label();
            this.grpSafetyFactor = new System.Windows.Forms.GroupBox();
            this.txtIncSF = new GTS2D_adp.UnitText(this.components);
            this.txtInitSF = new GTS2D_adp.UnitText(this.components);
            this.lblIncSF = new System.Windows.Forms.Label();
            this.lblInitSF = new System.Windows.Forms.Label();
            this.grpConvergence = new System.Windows.Forms.GroupBox();
            this.lblForceNorm = new System.Windows.Forms.Label();
            this.txtForceNorm = new GTS2D_adp.UnitText(this.components);
            this.untInitWL = new GTS2D_adp.UnitLable(this.components);
            this.txtInitWL = new GTS2D_adp.UnitText(this.components);
            this.chkInitWL = new System.Windows.Forms.CheckBox();
            this.cmbInitWL = new GTS2D_adp.WlfcComboBox(this.components);
            this.grpLoadSteps.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaxIter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaxStep)).BeginInit();
            this.grpSafetyFactor.SuspendLayout();
            this.grpConvergence.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpLoadSteps
            // 
            this.grpLoadSteps.Controls.Add(this.txtMaxIter);
            this.grpLoadSteps.Controls.Add(this.txtMaxStep);
            this.grpLoadSteps.Controls.Add(this.lblMaxIter);
            this.grpLoadSteps.Controls.Add(this.lblMaxStep);
            this.grpLoadSteps.Location = new System.Drawing.Point(13, 97);
            this.grpLoadSteps.Name = "grpLoadSteps";
            this.grpLoadSteps.Size = new System.Drawing.Size(355, 78);
            this.grpLoadSteps.TabIndex = 1;
            this.grpLoadSteps.TabStop = false;
            this.grpLoadSteps.Text = "최대 안전율 증감횟수와 시도횟수";
            // 
            // txtMaxIter
            // 
            this.txtMaxIter.Location = new System.Drawing.Point(260, 47);
            this.txtMaxIter.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.txtMaxIter.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.txtMaxIter.Name = "txtMaxIter";
            this.txtMaxIter.Size = new System.Drawing.Size(89, 21);
            this.txtMaxIter.TabIndex = 3;
            this.txtMaxIter.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMaxIter.Value = new decimal(new int[] { 50, 0, 0, 0 });
            // 
            // txtMaxStep
            // 
            this.txtMaxStep.Location = new System.Drawing.Point(260, 20);
            this.txtMaxStep.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.txtMaxStep.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.txtMaxStep.Name = "txtMaxStep";
            this.txtMaxStep.Size = new System.Drawing.Size(89, 21);
            this.txtMaxStep.TabIndex = 1;
            this.txtMaxStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMaxStep.Value = new decimal(new int[] { 30, 0, 0, 0 });
            // 
            // lblMaxIter
            // 
            this.lblMaxIter.AutoSize = true;
            this.lblMaxIter.Location = new System.Drawing.Point(9, 52);
            this.lblMaxIter.Name = "lblMaxIter";
            this.lblMaxIter.Size = new System.Drawing.Size(77, 12);
            this.lblMaxIter.TabIndex = 2;
            this.lblMaxIter.Text = "최대시도횟수";
            this.lblMaxIter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMaxStep
            // 
            this.lblMaxStep.AutoSize = true;
            this.lblMaxStep.Location = new System.Drawing.Point(9, 25);
            this.lblMaxStep.Name = "lblMaxStep";
            this.lblMaxStep.Size = new System.Drawing.Size(121, 12);
            this.lblMaxStep.TabIndex = 0;
            this.lblMaxStep.Text = "최대 안전율 증감횟수";
            this.lblMaxStep.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpSafetyFactor
            // 
            this.grpSafetyFactor.Controls.Add(this.txtIncSF);
            this.grpSafetyFactor.Controls.Add(this.txtInitSF);
            this.grpSafetyFactor.Controls.Add(this.lblIncSF);
            this.grpSafetyFactor.Controls.Add(this.lblInitSF);
            this.grpSafetyFactor.Location = new System.Drawing.Point(13, 12);
            this.grpSafetyFactor.Name = "grpSafetyFactor";
            this.grpSafetyFactor.Size = new System.Drawing.Size(355, 79);
            this.grpSafetyFactor.TabIndex = 0;
            this.grpSafetyFactor.TabStop = false;
            this.grpSafetyFactor.Text = "안전율";
            // 
            // txtIncSF
            // 
            this.txtIncSF.Location = new System.Drawing.Point(249, 47);
            this.txtIncSF.Name = "txtIncSF";
            this.txtIncSF.Size = new System.Drawing.Size(100, 21);
            this.txtIncSF.TabIndex = 3;
            this.txtIncSF.Text = "1";
            this.txtIncSF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtIncSF.TransValue = false;
            this.txtIncSF.UnitType = 0;
            this.txtIncSF.UnitValue = 1D;
            this.txtIncSF.valueTypeDouble = true;
            // 
            // txtInitSF
            // 
            this.txtInitSF.Location = new System.Drawing.Point(249, 20);
            this.txtInitSF.Name = "txtInitSF";
            this.txtInitSF.Size = new System.Drawing.Size(100, 21);
            this.txtInitSF.TabIndex = 1;
            this.txtInitSF.Text = "1";
            this.txtInitSF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtInitSF.TransValue = false;
            this.txtInitSF.UnitType = 0;
            this.txtInitSF.UnitValue = 1D;
            this.txtInitSF.valueTypeDouble = true;
            // 
            // lblIncSF
            // 
            this.lblIncSF.AutoSize = true;
            this.lblIncSF.Location = new System.Drawing.Point(9, 53);
            this.lblIncSF.Name = "lblIncSF";
            this.lblIncSF.Size = new System.Drawing.Size(119, 12);
            this.lblIncSF.TabIndex = 2;
            this.lblIncSF.Text = "안전율 / 스텝의 증가";
            this.lblIncSF.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblInitSF
            // 
            this.lblInitSF.AutoSize = true;
            this.lblInitSF.Location = new System.Drawing.Point(7, 26);
            this.lblInitSF.Name = "lblInitSF";
            this.lblInitSF.Size = new System.Drawing.Size(69, 12);
            this.lblInitSF.TabIndex = 0;
            this.lblInitSF.Text = "초기 안전율";
            this.lblInitSF.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpConvergence
            // 
            this.grpConvergence.Controls.Add(this.lblForceNorm);
            this.grpConvergence.Controls.Add(this.txtForceNorm);
            this.grpConvergence.Location = new System.Drawing.Point(13, 181);
            this.grpConvergence.Name = "grpConvergence";
            this.grpConvergence.Size = new System.Drawing.Size(355, 51);
            this.grpConvergence.TabIndex = 2;
            this.grpConvergence.TabStop = false;
            this.grpConvergence.Text = "수렴기준";
            // 
            // lblForceNorm
            // 
            this.lblForceNorm.AutoSize = true;
            this.lblForceNorm.Location = new System.Drawing.Point(9, 25);
            this.lblForceNorm.Name = "lblForceNorm";
            this.lblForceNorm.Size = new System.Drawing.Size(69, 12);
            this.lblForceNorm.TabIndex = 0;
            this.lblForceNorm.Text = "불평형력 놈";
            // 
            // txtForceNorm
            // 
            this.txtForceNorm.Location = new System.Drawing.Point(139, 20);
            this.txtForceNorm.Name = "txtForceNorm";
            this.txtForceNorm.Size = new System.Drawing.Size(89, 21);
            this.txtForceNorm.TabIndex = 1;
            this.txtForceNorm.Text = "1";
            this.txtForceNorm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtForceNorm.TransValue = false;
            this.txtForceNorm.UnitType = 0;
            this.txtForceNorm.UnitValue = 1D;
            this.txtForceNorm.valueTypeDouble = true;
            // 
            // untInitWL
            // 
            this.untInitWL.AutoSize = true;
            this.untInitWL.Location = new System.Drawing.Point(209, 243);
            this.untInitWL.Name = "untInitWL";
            this.untInitWL.Size = new System.Drawing.Size(27, 12);
            this.untInitWL.TabIndex = 5;
            this.untInitWL.Text = "mm";
            this.untInitWL.UnitType = 0;
            // 
            // txtInitWL
            // 
            this.txtInitWL.Location = new System.Drawing.Point(152, 238);
            this.txtInitWL.Name = "txtInitWL";
            this.txtInitWL.Size = new System.Drawing.Size(54, 21);
            this.txtInitWL.TabIndex = 4;
            this.txtInitWL.Text = "0";
            this.txtInitWL.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtInitWL.TransValue = false;
            this.txtInitWL.UnitType = 0;
            this.txtInitWL.UnitValue = 0D;
            this.txtInitWL.valueTypeDouble = true;
            // 
            // chkInitWL
            // 
            this.chkInitWL.AutoSize = true;
            this.chkInitWL.Location = new System.Drawing.Point(15, 241);
            this.chkInitWL.Name = "chkInitWL";
            this.chkInitWL.Size = new System.Drawing.Size(72, 16);
            this.chkInitWL.TabIndex = 3;
            this.chkInitWL.Text = "초기수위";
            this.chkInitWL.UseVisualStyleBackColor = true;
            this.chkInitWL.CheckedChanged += new System.EventHandler(this.OnInitWLChecked);
            // 
            // cmbInitWL
            // 
            this.cmbInitWL.DisplayMember = "strValue";
            this.cmbInitWL.DropDownHeight = 200;
            this.cmbInitWL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInitWL.FormattingEnabled = true;
            this.cmbInitWL.IntegralHeight = false;
            this.cmbInitWL.Location = new System.Drawing.Point(243, 238);
            this.cmbInitWL.Name = "cmbInitWL";
            this.cmbInitWL.Size = new System.Drawing.Size(125, 20);
            this.cmbInitWL.TabIndex = 6;
            this.cmbInitWL.ValueMember = "Key";
            this.cmbInitWL.SelectedIndexChanged += new System.EventHandler(this.cmbInitWL_SelectedIndexChanged);
            // 
            // AnalCtrlSsrmPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.untInitWL);
            this.Controls.Add(this.txtInitWL);
            this.Controls.Add(this.chkInitWL);
            this.Controls.Add(this.cmbInitWL);
            this.Controls.Add(this.grpConvergence);
            this.Controls.Add(this.grpLoadSteps);
            this.Controls.Add(this.grpSafetyFactor);
            this.Name = "AnalCtrlSsrmPage";
            this.Size = new System.Drawing.Size(380, 565);
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.grpLoadSteps.ResumeLayout(false);
            this.grpLoadSteps.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaxIter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaxStep)).EndInit();
            this.grpSafetyFactor.ResumeLayout(false);
            this.grpSafetyFactor.PerformLayout();
            this.grpConvergence.ResumeLayout(false);
            this.grpConvergence.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
