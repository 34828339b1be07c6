/*
 * A settings page that loads numeric and on/off options from the CONS record into checkboxes, unit
 * text fields and radio groups, lets the user edit them, and writes them back when the owner calls
 * Dlg2Data. The constructor builds the designer controls, adds the unit fields and the stage combo
 * in code, then replaces captions with localized strings. The controls are filled only on Load, by
 * OnLoadForm calling Data2Dlg after setting unit types and filling the stage list. While the page
 * is open, the checkbox handlers keep each dependent field enabled only while its governing
 * checkbox is on.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime;
using System.ComponentModel;

using gdbAdapter;
using GTS2D_adp;

using MLib;

using gdbAdapter;

using Syncfusion.Windows.Forms.Grid;

namespace CymeVio
{
    public partial class AnalCtrlConsPage : UserControl
    {        
        /// <summary>
        /// Base analysis-control record; OnLoadForm writes its type, so it must be non-null before
        /// the page loads.
        /// </summary>
        T_ACTL_BASE_CS _actl = null;
        public T_ACTL_BASE_CS ACTL { get { return _actl; } set { _actl = value; } }

        /// <summary>
        /// Record that Data2Dlg reads and Dlg2Data overwrites. Controls are filled from it only at
        /// Load, so replacing it afterwards does not refresh the page.
        /// </summary>
        T_ACTL_CONS_CS _data = null;
        public T_ACTL_CONS_CS CONS { get { return _data; } set { _data = value; } }

        /// <summary>
        /// Order matters: InitializeComponent must create the designer controls before
        /// InitializeUserComponent adds to their group boxes, and before ApplyLanguage sets their
        /// Text.
        /// </summary>
        public AnalCtrlConsPage(T_ACTL_BASE_CS actl, T_ACTL_CONS_CS data) : base()
        {
            ACTL = actl;
            CONS = data;
            InitializeComponent();
            InitializeUserComponent();
            ApplyLanguage();
        }

        /// <summary>
        /// Each caption is looked up by resource ID through TM._LS, replacing the designer's fixed
        /// text. The unit text fields and the stage combo get no caption here.
        /// </summary>
        public void ApplyLanguage()
        {
            chkK0.Text = TM._LS("IDS_CMD_ANALCTRL_K0");
            chkInitStep.Text = TM._LS("IDS_CMD_ANALCTRL_INITSTEP");
            chkInitStag.Text = TM._LS("IDS_CMD_ANALCTRL_INIT_STAG");
            grpConvergence.Text = TM._LS("IDS_CMD_ANALCTRL_CONVERGENCE");
            chkForceNorm.Text = TM._LS("IDS_CMD_ANALCTRL_FORCE_NORM");
            chkDisplNorm.Text = TM._LS("IDS_CMD_ANALCTRL_DISPL_NORM");
            chkEnergyNorm.Text = TM._LS("IDS_CMD_ANALCTRL_ENERGY_NORM");
            grpNonlOption.Text = TM._LS("IDS_CMD_ANALCTRL_NONL_OPTION");
            chkInclude.Text = TM._LS("IDS_CMD_ANALCTRL_INCLUDE");
            chkAutoLoadStep.Text = TM._LS("IDS_CMD_ANALCTRL_AUTO_LOAD_STEP");
            lblMinLoadF.Text = TM._LS("IDS_CMD_ANALCTRL_MIN_LOAD_F");
            lblInitLoadF.Text = TM._LS("IDS_CMD_ANALCTRL_INIT_LOAD_F");
            rdoNewton.Text = TM._LS("IDS_CMD_ANALCTRL_NEWTON");
            rdoConstant.Text = TM._LS("IDS_CMD_ANALCTRL_TANT");
            grpSaveStep.Text = TM._LS("IDS_CMD_ANALCTRL_SAVE_STEP");
            rdoAllStep.Text = TM._LS("IDS_CMD_ANALCTRL_ALL_STEP");
            rdoLastStep.Text = TM._LS("IDS_CMD_ANALCTRL_LAST_STEP");
            grpLoadStep.Text = TM._LS("IDS_CMD_ANALCTRL_LOAD_STEP_AND_TRY");
            lblMaxStep.Text = TM._LS("IDS_CMD_ANALCTRL_MAX_STEP");
            lblLoadStepNum.Text = TM._LS("IDS_CMD_ANALCTRL_LOAD_STEP_NUM");
        }
        
        /// <summary>
        /// The unit fields and stage combo are created with the new components container, so the
        /// designer's Dispose releases them along with the page.
        /// </summary>
        public void InitializeUserComponent()
        {
            // Designer in에서는 에러때문에 넣지 않음 (최상위 부모가 Form 회피)
            this.components = new System.ComponentModel.Container();
            this.txtForceNorm = new GTS2D_adp.UnitText(this.components);
            this.txtDisplNorm = new GTS2D_adp.UnitText(this.components);
            this.txtEnergyNorm = new GTS2D_adp.UnitText(this.components);
            this.txtMinLoadF = new GTS2D_adp.UnitText(this.components);
            this.txtInitLoadF = new GTS2D_adp.UnitText(this.components);
            // The combo shows each item's strValue and uses Key as its value, which
            // SetCurrentSelByKey and GetCurSelKey in Data2Dlg and Dlg2Data rely on.
            this.cmbInitStag = new StageComboBox(this.components);
            this.cmbInitStag.DisplayMember = "strValue";
            this.cmbInitStag.DropDownHeight = 500;
            this.cmbInitStag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInitStag.FormattingEnabled = true;
            this.cmbInitStag.IntegralHeight = false;
            this.cmbInitStag.Location = new System.Drawing.Point(219, 8);
            this.cmbInitStag.Name = "cmbInitStag";
            this.cmbInitStag.Size = new System.Drawing.Size(149, 20);
            this.cmbInitStag.TabIndex = 1;
            this.cmbInitStag.ValueMember = "Key";
            // Added to the page itself rather than a group box, beside chkInitStag at the top row.
            this.Controls.Add(cmbInitStag);

            this.edtMaxStep = new GTS2D_adp.UnitText(this.components);
            this.edtLoadStepNum = new GTS2D_adp.UnitText(this.components);
            // 
            // txtForceNorm
            // 
            this.txtForceNorm.Location = new System.Drawing.Point(243, 73);
            this.txtForceNorm.Name = "txtForceNorm";
            this.txtForceNorm.Size = new System.Drawing.Size(100, 21);
            this.txtForceNorm.TabIndex = 5;
            // Each unit field starts with text "1" and unit value 1; Data2Dlg later overwrites
            // these with the record's values.
            this.txtForceNorm.Text = "1";
            this.txtForceNorm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtForceNorm.TransValue = false;
            this.txtForceNorm.UnitType = D_UNIT_SYS._NONE;
            this.txtForceNorm.UnitValue = 1;
            this.txtForceNorm.valueTypeDouble = true;
            // 
            // txtDisplNorm
            // 
            this.txtDisplNorm.Location = new System.Drawing.Point(243, 46);
            this.txtDisplNorm.Name = "txtDisplNorm";
            this.txtDisplNorm.Size = new System.Drawing.Size(100, 21);
            this.txtDisplNorm.TabIndex = 3;
            this.txtDisplNorm.Text = "1";
            this.txtDisplNorm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDisplNorm.TransValue = false;
            this.txtDisplNorm.UnitType = D_UNIT_SYS._NONE;
            this.txtDisplNorm.UnitValue = 1;
            this.txtDisplNorm.valueTypeDouble = true;
            // 
            // txtEnergyNorm
            // 
            this.txtEnergyNorm.Location = new System.Drawing.Point(243, 19);
            this.txtEnergyNorm.Name = "txtEnergyNorm";
            this.txtEnergyNorm.Size = new System.Drawing.Size(100, 21);
            this.txtEnergyNorm.TabIndex = 1;
            this.txtEnergyNorm.Text = "1";
            this.txtEnergyNorm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtEnergyNorm.TransValue = false;
            this.txtEnergyNorm.UnitType = D_UNIT_SYS._NONE;
            this.txtEnergyNorm.UnitValue = 1;
            this.txtEnergyNorm.valueTypeDouble = true;
            // 
            // txtMinLoadF
            // 
            this.txtMinLoadF.Location = new System.Drawing.Point(236, 46);
            this.txtMinLoadF.Name = "txtMinLoadF";
            this.txtMinLoadF.Size = new System.Drawing.Size(100, 21);
            this.txtMinLoadF.TabIndex = 4;
            this.txtMinLoadF.Text = "1";
            this.txtMinLoadF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMinLoadF.TransValue = false;
            this.txtMinLoadF.UnitType = D_UNIT_SYS._NONE;
            this.txtMinLoadF.UnitValue = 1;
            this.txtMinLoadF.valueTypeDouble = true;
            // 
            // txtInitLoadF
            // 
            this.txtInitLoadF.Location = new System.Drawing.Point(236, 21);
            this.txtInitLoadF.Name = "txtInitLoadF";
            this.txtInitLoadF.Size = new System.Drawing.Size(100, 21);
            this.txtInitLoadF.TabIndex = 2;
            this.txtInitLoadF.Text = "1";
            this.txtInitLoadF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtInitLoadF.TransValue = false;
            this.txtInitLoadF.UnitType = D_UNIT_SYS._NONE;
            this.txtInitLoadF.UnitValue = 1;
            this.txtInitLoadF.valueTypeDouble = true;
            // 
            // edtMaxStep
            // 
            this.edtMaxStep.Location = new System.Drawing.Point(243, 47);
            this.edtMaxStep.Name = "edtMaxStep";
            this.edtMaxStep.Size = new System.Drawing.Size(100, 21);
            this.edtMaxStep.TabIndex = 3;
            this.edtMaxStep.Text = "1";
            this.edtMaxStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtMaxStep.TransValue = false;
            this.edtMaxStep.UnitType = D_UNIT_SYS._NONE;
            this.edtMaxStep.UnitValue = 1;
            this.edtMaxStep.valueTypeDouble = true;
            // 
            // edtLoadStepNum
            // 
            this.edtLoadStepNum.Location = new System.Drawing.Point(243, 21);
            this.edtLoadStepNum.Name = "edtLoadStepNum";
            this.edtLoadStepNum.Size = new System.Drawing.Size(100, 21);
            this.edtLoadStepNum.TabIndex = 1;
            this.edtLoadStepNum.Text = "1";
            this.edtLoadStepNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtLoadStepNum.TransValue = false;
            this.edtLoadStepNum.UnitType = D_UNIT_SYS._NONE;
            this.edtLoadStepNum.UnitValue = 1;
            this.edtLoadStepNum.valueTypeDouble = true;
            // Layout is suspended again because InitializeComponent already resumed it; the fields
            // are placed into their group boxes before one final layout pass.
            this.grpConvergence.SuspendLayout();
            this.grpAutomatic.SuspendLayout();
            this.grpLoadStep.SuspendLayout();
            this.SuspendLayout();
            this.grpConvergence.Controls.Add(this.txtForceNorm);
            this.grpConvergence.Controls.Add(this.txtDisplNorm);
            this.grpConvergence.Controls.Add(this.txtEnergyNorm);
            this.grpAutomatic.Controls.Add(this.txtMinLoadF);
            this.grpAutomatic.Controls.Add(this.txtInitLoadF);
            this.grpLoadStep.Controls.Add(this.edtMaxStep);
            this.grpLoadStep.Controls.Add(this.edtLoadStepNum);
            this.grpConvergence.ResumeLayout();
            this.grpAutomatic.ResumeLayout();
            this.grpLoadStep.ResumeLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        
        /// <summary>
        /// Copies every CONS field into its control. The gate between a checkbox and its dependents
        /// is set explicitly here instead of relying on the CheckedChanged handlers, which fire
        /// only when a value actually changes.
        /// </summary>
        void Data2Dlg()
        {
            chkInitStag.Checked = CONS.bInitStag;
            cmbInitStag.SetCurrentSelByKey(CONS.InitStagK);
            cmbInitStag.Enabled = chkInitStag.Checked;
            
            // K0 and the initial-step option depend on the initial stage: when it is off, both are
            // disabled and shown unchecked even if the record holds true.
            chkK0.Enabled = chkInitStag.Checked;
            chkK0.Checked = chkK0.Enabled ? CONS.bK0 : false;

            chkInitStep.Enabled = chkInitStag.Checked;
            chkInitStep.Checked = chkInitStep.Enabled ? CONS.bInitStep : false;

            edtLoadStepNum.SetValue(CONS.nNumLoadStep);
            edtMaxStep.SetValue(CONS.nMaxLoadStep);

            // Each norm value is loaded even when its checkbox is off, but its field is enabled
            // only when the checkbox is on.
            chkEnergyNorm.Checked = CONS.bEnergyNorm;
            txtEnergyNorm.SetValue(CONS.dEnergyNorm);
            txtEnergyNorm.Enabled = chkEnergyNorm.Checked;

            chkDisplNorm.Checked = CONS.bDisplNorm;
            txtDisplNorm.SetValue(CONS.dDisplNorm);
            txtDisplNorm.Enabled = chkDisplNorm.Checked;

            chkForceNorm.Checked = CONS.bForceNorm;
            txtForceNorm.SetValue(CONS.dForceNorm);
            txtForceNorm.Enabled = chkForceNorm.Checked;
            
            // 0 selects the constant-stiffness button and 1 Newton-Raphson. With any other value
            // both are set unchecked, and Dlg2Data then leaves nManual as it was.
            rdoConstant.Checked = (CONS.nManual == 0);
            rdoNewton.Checked = (CONS.nManual == 1);

            txtInitLoadF.SetValue(CONS.dInitLoadF);
            txtMinLoadF.SetValue(CONS.dMinLoadF);
            chkAutoLoadStep.Checked = CONS.bAutoLoadStep;

            // chkAutoLoadStep raises Click, not CheckedChanged, and setting Checked in code does
            // not raise Click, so these four lines are the only way the load-factor fields get
            // gated on load.
            lblInitLoadF.Enabled = chkAutoLoadStep.Checked;
            txtInitLoadF.Enabled = chkAutoLoadStep.Checked;
            lblMinLoadF.Enabled = chkAutoLoadStep.Checked;
            txtMinLoadF.Enabled = chkAutoLoadStep.Checked;

            chkInclude.Checked = CONS.bIncludeLineSearch;
            // 0 means last step and 1 means all steps. Any other value leaves both unchecked, and
            // Dlg2Data then saves 1.
            rdoLastStep.Checked = (CONS.nSaveStep == 0);
            rdoAllStep.Checked = (CONS.nSaveStep == 1);
            
        }
        

        /// <summary>
        /// Copies control state back into CONS in place and returns true unconditionally; no value
        /// is range-checked here.
        /// </summary>
        public bool Dlg2Data()
        {
            CONS.bInitStag = chkInitStag.Checked;
            CONS.InitStagK = cmbInitStag.GetCurSelKey();
            CONS.bK0 = chkK0.Checked;
            CONS.bInitStep = chkInitStep.Checked;
            // Forces both dependents to false when the initial stage is off, matching what
            // Data2Dlg shows, whatever the hidden or disabled boxes hold.
            if (!chkInitStag.Checked)
            {
                CONS.bK0 = false;
                CONS.bInitStep = false;
            }
            // If GetValue yields a fraction, the int cast truncates it, so 2.7 is stored as 2.
            CONS.nNumLoadStep = (int)edtLoadStepNum.GetValue();
            CONS.nMaxLoadStep = (int)edtMaxStep.GetValue();

            CONS.bEnergyNorm = chkEnergyNorm.Checked;
            CONS.bDisplNorm = chkDisplNorm.Checked;
            CONS.bForceNorm = chkForceNorm.Checked;

            // Norm values are saved even for norms whose checkbox is off, so a disabled field
            // still overwrites the record.
            CONS.dEnergyNorm = txtEnergyNorm.GetValue();
            CONS.dDisplNorm = txtDisplNorm.GetValue();
            CONS.dForceNorm = txtForceNorm.GetValue();

            CONS.bAutoLoadStep = chkAutoLoadStep.Checked;
            // If neither radio is checked, nManual keeps its previous value.
            if (rdoConstant.Checked)
            {
                CONS.nManual = 0;
            }
            else if (rdoNewton.Checked)
            {
                CONS.nManual = 1;
            }
            // Load factors are saved whether or not automatic stepping is on.
            CONS.dInitLoadF = txtInitLoadF.GetValue();
            CONS.dMinLoadF = txtMinLoadF.GetValue();

            CONS.bIncludeLineSearch = chkInclude.Checked;
            // Anything other than "last step" is stored as 1, including the case where neither
            // button is checked.
            CONS.nSaveStep = rdoLastStep.Checked ? 0 : 1;

            return true;
        }
        

        private void OnLoadForm(object sender, EventArgs e)
        {
            // Opening this page marks the base record as the construction-stage control type.
            ACTL.nActlType = (uint)D_ACTL_TYPE._CONS;
            
            // All seven fields are set to the no-unit system, so values are read and shown as
            // plain numbers.
            txtEnergyNorm.SetUnitType(D_UNITSYS._NONE);
            txtDisplNorm.SetUnitType(D_UNITSYS._NONE);
            txtForceNorm.SetUnitType(D_UNITSYS._NONE);
            txtInitLoadF.SetUnitType(D_UNITSYS._NONE);
            txtMinLoadF.SetUnitType(D_UNITSYS._NONE);

            edtLoadStepNum.SetUnitType(D_UNITSYS._NONE);
            edtMaxStep.SetUnitType(D_UNITSYS._NONE);
                  
            // The stage list is filled before Data2Dlg, which selects an entry in it by key.
            cmbInitStag.Initialize();

            GTS2D_adp.DBAdapter.GetNationCode();

            // The initial-step checkbox is hidden, yet Data2Dlg still sets it and Dlg2Data still
            // saves its state.
            chkInitStep.Hide();

            // Runs last so the values land in fully configured controls.
            Data2Dlg();
        }

        /// <summary>
        /// Enables the energy-norm value only while its criterion is checked; the same pattern
        /// follows for displacement and force.
        /// </summary>
        private void OnEnrgyNormChecked(object sender, EventArgs e)
        {
            txtEnergyNorm.Enabled = chkEnergyNorm.Checked;
        }

        private void OnDisplNormChecked(object sender, EventArgs e)
        {
            txtDisplNorm.Enabled = chkDisplNorm.Checked;
        }

        private void OnForceNormChecked(object sender, EventArgs e)
        {
            txtForceNorm.Enabled = chkForceNorm.Checked;
        }

        /// <summary>
        /// When the initial stage is turned off, the combo and both dependent checkboxes are
        /// disabled and the checkboxes cleared, so a later Dlg2Data saves false for them.
        /// </summary>
        void chkInitStagChecked(object sender, EventArgs e)
        {
            cmbInitStag.Enabled = chkInitStag.Checked;
            chkK0.Enabled = chkInitStag.Checked;
            chkInitStep.Enabled = chkInitStag.Checked;
            if (!chkInitStag.Checked)
            {
                chkK0.Checked = false;
                chkInitStep.Checked = false;
            }
        }

        /// <summary>
        /// Attached to Click, so it runs on user input only; Data2Dlg sets the same four states
        /// itself on load.
        /// </summary>
        void OnClickedChkAutoLoadStep(object sender, EventArgs e)
        {
            lblInitLoadF.Enabled = chkAutoLoadStep.Checked;
            txtInitLoadF.Enabled = chkAutoLoadStep.Checked;
            lblMinLoadF.Enabled = chkAutoLoadStep.Checked;
            txtMinLoadF.Enabled = chkAutoLoadStep.Checked;
        }
    }
}
