/*
 * Edits the nonlinear solver settings held in a T_ACTL_SSAM_CS record: the iteration limit, which
 * convergence norms apply and their tolerances, the stiffness method, line search and an initial
 * water level. The owner passes a base control record, the settings record and a stage flag to the
 * public constructor. On Load the page tags the base record, sets unit types, initializes the
 * combo and copies the record into the controls through Data2Dlg. Dlg2Data writes the controls
 * back into the same record and sets several fields to constants. In stage mode the initial water
 * level controls are disabled and always saved as off and zero.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GTS2D_adp;
using GTS2D_db;
using gdbAdapter;
using MIDAS.CDS.PlaneDraw;

namespace CymeVio
{
	public class AnalCtrlSsamPage : UserControl
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox grpConvergence;
		private GTS2D_adp.UnitText txtForceNorm;
		private GTS2D_adp.UnitText txtDisplNorm;
		private GTS2D_adp.UnitText txtEnergyNorm;
		private System.Windows.Forms.CheckBox chkForceNorm;
		private System.Windows.Forms.CheckBox chkDisplNorm;
		private System.Windows.Forms.CheckBox chkEnergyNorm;
		private GTS2D_adp.UnitLable untInitWL;
		private GTS2D_adp.UnitText txtInitWL;
		private System.Windows.Forms.CheckBox chkInitWL;
		private GTS2D_adp.WlfcComboBox cmbInitWL;
		private System.Windows.Forms.GroupBox grpLoadSteps;
		private System.Windows.Forms.NumericUpDown txtMaxLoadStep;
		private System.Windows.Forms.Label lblMaxLoadStep;
		private System.Windows.Forms.GroupBox grpNonlOption;
		private System.Windows.Forms.CheckBox chkInclude;
		private System.Windows.Forms.GroupBox grpManual;
		private System.Windows.Forms.RadioButton rdoNewton;
		private System.Windows.Forms.RadioButton rdoConstant;

		/// <summary>
		/// Records owned by the caller; OnLoadForm reads them and Dlg2Data writes into them, so
		/// both must be set before Load.
		/// </summary>
		T_ACTL_BASE_CS _actl;
		T_ACTL_SSAM_CS _data;
		/// <summary>
		/// When true, the initial water level section is locked off, both when loading and when
		/// saving.
		/// </summary>
		bool _isStage;
		
		
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose (disposing);
		}


		#region Component Designer generated code
		void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.grpConvergence = new System.Windows.Forms.GroupBox();
			this.txtForceNorm = new GTS2D_adp.UnitText(this.components);
			this.txtDisplNorm = new GTS2D_adp.UnitText(this.components);
			this.txtEnergyNorm = new GTS2D_adp.UnitText(this.components);
			this.chkForceNorm = new System.Windows.Forms.CheckBox();
			this.chkDisplNorm = new System.Windows.Forms.CheckBox();
			this.chkEnergyNorm = new System.Windows.Forms.CheckBox();
			this.untInitWL = new GTS2D_adp.UnitLable(this.components);
			this.txtInitWL = new GTS2D_adp.UnitText(this.components);
			this.chkInitWL = new System.Windows.Forms.CheckBox();
			this.cmbInitWL = new GTS2D_adp.WlfcComboBox(this.components);
			this.grpLoadSteps = new System.Windows.Forms.GroupBox();
			this.txtMaxLoadStep = new System.Windows.Forms.NumericUpDown();
			this.lblMaxLoadStep = new System.Windows.Forms.Label();
			this.grpNonlOption = new System.Windows.Forms.GroupBox();
			this.chkInclude = new System.Windows.Forms.CheckBox();
			this.grpManual = new System.Windows.Forms.GroupBox();
			this.rdoNewton = new System.Windows.Forms.RadioButton();
			this.rdoConstant = new System.Windows.Forms.RadioButton();
			this.grpConvergence.SuspendLayout();
			this.grpLoadSteps.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtMaxLoadStep)).BeginInit();
			this.grpNonlOption.SuspendLayout();
			this.grpManual.SuspendLayout();
			this.SuspendLayout();
			this.grpConvergence.Controls.Add(this.txtForceNorm);
			this.grpConvergence.Controls.Add(this.txtDisplNorm);
			this.grpConvergence.Controls.Add(this.txtEnergyNorm);
			this.grpConvergence.Controls.Add(this.chkForceNorm);
			this.grpConvergence.Controls.Add(this.chkDisplNorm);
			this.grpConvergence.Controls.Add(this.chkEnergyNorm);
			this.grpConvergence.Location = new System.Drawing.Point(13, 67);
			this.grpConvergence.Name = "grpConvergence";
			this.grpConvergence.Size = new System.Drawing.Size(355, 104);
			this.grpConvergence.TabIndex = 1;
			this.grpConvergence.TabStop = false;
			this.grpConvergence.Text = "수렴기준";
			this.txtForceNorm.Location = new System.Drawing.Point(249, 73);
			this.txtForceNorm.Name = "txtForceNorm";
			this.txtForceNorm.Size = new System.Drawing.Size(100, 21);
			this.txtForceNorm.TabIndex = 5;
			this.txtForceNorm.Text = "1";
			this.txtForceNorm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtForceNorm.TransValue = false;
			this.txtForceNorm.UnitType = D_UNITSYS._NONE;
			this.txtForceNorm.UnitValue = 1.0;
			this.txtForceNorm.valueTypeDouble = true;
			this.txtDisplNorm.Location = new System.Drawing.Point(249, 46);
			this.txtDisplNorm.Name = "txtDisplNorm";
			this.txtDisplNorm.Size = new System.Drawing.Size(100, 21);
			this.txtDisplNorm.TabIndex = 3;
			this.txtDisplNorm.Text = "1";
			this.txtDisplNorm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtDisplNorm.TransValue = false;
			this.txtDisplNorm.UnitType = D_UNITSYS._NONE;
			this.txtDisplNorm.UnitValue = 1.0;
			this.txtDisplNorm.valueTypeDouble = true;
			this.txtEnergyNorm.Location = new System.Drawing.Point(249, 19);
			this.txtEnergyNorm.Name = "txtEnergyNorm";
			this.txtEnergyNorm.Size = new System.Drawing.Size(100, 21);
			this.txtEnergyNorm.TabIndex = 1;
			this.txtEnergyNorm.Text = "1";
			this.txtEnergyNorm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtEnergyNorm.TransValue = false;
			this.txtEnergyNorm.UnitType = D_UNITSYS._NONE;
			this.txtEnergyNorm.UnitValue = 1.0;
			this.txtEnergyNorm.valueTypeDouble = true;
			this.chkForceNorm.AutoSize = true;
			this.chkForceNorm.Location = new System.Drawing.Point(12, 75);
			this.chkForceNorm.Name = "chkForceNorm";
			this.chkForceNorm.Size = new System.Drawing.Size(88, 16);
			this.chkForceNorm.TabIndex = 4;
			this.chkForceNorm.Text = "불평형력 놈";
			this.chkForceNorm.UseVisualStyleBackColor = true;
			this.chkForceNorm.CheckedChanged += new System.EventHandler(this.OnForceNormChecked);
			this.chkDisplNorm.AutoSize = true;
			this.chkDisplNorm.Checked = true;
			this.chkDisplNorm.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkDisplNorm.Location = new System.Drawing.Point(12, 48);
			this.chkDisplNorm.Name = "chkDisplNorm";
			this.chkDisplNorm.Size = new System.Drawing.Size(64, 16);
			this.chkDisplNorm.TabIndex = 2;
			this.chkDisplNorm.Text = "변위 놈";
			this.chkDisplNorm.UseVisualStyleBackColor = true;
			this.chkDisplNorm.CheckedChanged += new System.EventHandler(this.OnDisplNormChecked);
			this.chkEnergyNorm.AutoSize = true;
			this.chkEnergyNorm.Location = new System.Drawing.Point(12, 21);
			this.chkEnergyNorm.Name = "chkEnergyNorm";
			this.chkEnergyNorm.Size = new System.Drawing.Size(76, 16);
			this.chkEnergyNorm.TabIndex = 0;
			this.chkEnergyNorm.Text = "에너지 놈";
			this.chkEnergyNorm.UseVisualStyleBackColor = true;
			this.chkEnergyNorm.CheckedChanged += new System.EventHandler(this.OnEnrgyNormChecked);
			this.untInitWL.AutoSize = true;
			this.untInitWL.Location = new System.Drawing.Point(209, 314);
			this.untInitWL.Name = "untInitWL";
			this.untInitWL.Size = new System.Drawing.Size(27, 12);
			this.untInitWL.TabIndex = 5;
			this.untInitWL.Text = "mm";
			this.untInitWL.UnitType = D_UNITSYS._NONE;
			this.txtInitWL.Location = new System.Drawing.Point(141, 309);
			this.txtInitWL.Name = "txtInitWL";
			this.txtInitWL.Size = new System.Drawing.Size(65, 21);
			this.txtInitWL.TabIndex = 4;
			this.txtInitWL.Text = "0";
			this.txtInitWL.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtInitWL.TransValue = false;
			this.txtInitWL.UnitType = D_UNITSYS._NONE;
			this.txtInitWL.UnitValue = 0.0;
			this.txtInitWL.valueTypeDouble = true;
			this.chkInitWL.AutoSize = true;
			this.chkInitWL.Location = new System.Drawing.Point(13, 312);
			this.chkInitWL.Name = "chkInitWL";
			this.chkInitWL.Size = new System.Drawing.Size(72, 16);
			this.chkInitWL.TabIndex = 3;
			this.chkInitWL.Text = "초기수위";
			this.chkInitWL.UseVisualStyleBackColor = true;
			this.chkInitWL.CheckedChanged += new System.EventHandler(this.OnInitWLChecked);
			this.cmbInitWL.DisplayMember = "strValue";
			this.cmbInitWL.DropDownHeight = 200;
			this.cmbInitWL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbInitWL.FormattingEnabled = true;
			this.cmbInitWL.IntegralHeight = false;
			this.cmbInitWL.Location = new System.Drawing.Point(243, 309);
			this.cmbInitWL.Name = "cmbInitWL";
			this.cmbInitWL.Size = new System.Drawing.Size(125, 20);
			this.cmbInitWL.TabIndex = 6;
			this.cmbInitWL.ValueMember = "Key";
			this.cmbInitWL.SelectedIndexChanged += new System.EventHandler(this.cmbInitWL_SelectedIndexChanged);
			this.grpLoadSteps.Controls.Add(this.txtMaxLoadStep);
			this.grpLoadSteps.Controls.Add(this.lblMaxLoadStep);
			this.grpLoadSteps.Location = new System.Drawing.Point(13, 12);
			this.grpLoadSteps.Name = "grpLoadSteps";
			this.grpLoadSteps.Size = new System.Drawing.Size(355, 49);
			this.grpLoadSteps.TabIndex = 0;
			this.grpLoadSteps.TabStop = false;
			this.grpLoadSteps.Text = "시도횟수";
			this.txtMaxLoadStep.Location = new System.Drawing.Point(265, 17);
			this.txtMaxLoadStep.Maximum = new decimal(new int[] {
																10000,
																0,
																0,
																0});
			this.txtMaxLoadStep.Minimum = new decimal(new int[] {
																1,
																0,
																0,
																0});
			this.txtMaxLoadStep.Name = "txtMaxLoadStep";
			this.txtMaxLoadStep.Size = new System.Drawing.Size(84, 21);
			this.txtMaxLoadStep.TabIndex = 1;
			this.txtMaxLoadStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtMaxLoadStep.Value = new decimal(new int[] {
																50,
																0,
																0,
																0});
			this.lblMaxLoadStep.AutoSize = true;
			this.lblMaxLoadStep.Location = new System.Drawing.Point(9, 22);
			this.lblMaxLoadStep.Name = "lblMaxLoadStep";
			this.lblMaxLoadStep.Size = new System.Drawing.Size(81, 12);
			this.lblMaxLoadStep.TabIndex = 0;
			this.lblMaxLoadStep.Text = "최대 시도횟수";
			this.lblMaxLoadStep.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.grpNonlOption.Controls.Add(this.chkInclude);
			this.grpNonlOption.Controls.Add(this.grpManual);
			this.grpNonlOption.Location = new System.Drawing.Point(13, 177);
			this.grpNonlOption.Name = "grpNonlOption";
			this.grpNonlOption.Size = new System.Drawing.Size(355, 126);
			this.grpNonlOption.TabIndex = 2;
			this.grpNonlOption.TabStop = false;
			this.grpNonlOption.Text = "비선형옵션";
			this.chkInclude.AutoSize = true;
			this.chkInclude.Location = new System.Drawing.Point(6, 102);
			this.chkInclude.Name = "chkInclude";
			this.chkInclude.Size = new System.Drawing.Size(100, 16);
			this.chkInclude.TabIndex = 1;
			this.chkInclude.Text = "가속기법 사용";
			this.chkInclude.UseVisualStyleBackColor = true;
			this.grpManual.Controls.Add(this.rdoNewton);
			this.grpManual.Controls.Add(this.rdoConstant);
			this.grpManual.Location = new System.Drawing.Point(6, 20);
			this.grpManual.Name = "grpManual";
			this.grpManual.Size = new System.Drawing.Size(343, 76);
			this.grpManual.TabIndex = 0;
			this.grpManual.TabStop = false;
			this.rdoNewton.Checked = true;
			this.rdoNewton.Location = new System.Drawing.Point(20, 48);
			this.rdoNewton.Name = "rdoNewton";
			this.rdoNewton.Size = new System.Drawing.Size(217, 21);
			this.rdoNewton.TabIndex = 1;
			this.rdoNewton.TabStop = true;
			this.rdoNewton.Text = "뉴튼랩슨법";
			this.rdoNewton.UseVisualStyleBackColor = true;
			this.rdoConstant.Location = new System.Drawing.Point(20, 21);
			this.rdoConstant.Name = "rdoConstant";
			this.rdoConstant.Size = new System.Drawing.Size(217, 21);
			this.rdoConstant.TabIndex = 0;
			this.rdoConstant.Text = "일정 강성법";
			this.rdoConstant.UseVisualStyleBackColor = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.grpNonlOption);
			this.Controls.Add(this.grpLoadSteps);
			this.Controls.Add(this.cmbInitWL);
			this.Controls.Add(this.untInitWL);
			this.Controls.Add(this.txtInitWL);
			this.Controls.Add(this.chkInitWL);
			this.Controls.Add(this.grpConvergence);
			this.Name = "AnalCtrlSsamPage";
			this.Size = new System.Drawing.Size(380, 565);
			this.Load += new System.EventHandler(this.OnLoadForm);
			this.grpConvergence.ResumeLayout(false);
			this.grpConvergence.PerformLayout();
			this.grpLoadSteps.ResumeLayout(false);
			this.grpLoadSteps.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtMaxLoadStep)).EndInit();
			this.grpNonlOption.ResumeLayout(false);
			this.grpNonlOption.PerformLayout();
			this.grpManual.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		
		public T_ACTL_BASE_CS ACTL	{ get { return _actl; } set { _actl=value; } }
		public T_ACTL_SSAM_CS SSAM	{ get { return _data; } set { _data=value; } }
		
		private AnalCtrlSsamPage()
		{
			InitializeComponent();
			ApplyLanguage();
		}


        /// <summary>
        /// 컨드롤 초기화
        /// </summary>
        public AnalCtrlSsamPage(T_ACTL_BASE_CS actl, T_ACTL_SSAM_CS data, bool isStage)
        {
            this._isStage = isStage;
            this.ACTL = actl;
            this.SSAM = data;
            InitializeComponent();
            ApplyLanguage();
        }



		/// <summary>
		/// Overwrites the designer's Korean captions with strings looked up by key, so it must run
		/// after InitializeComponent.
		/// </summary>
		public void ApplyLanguage()
		{
			grpConvergence.Text		= TM._LS("IDS_CMD_ANALCTRL_CONVERGENCE"		);	//수렴기준
			chkForceNorm.Text		= TM._LS("IDS_CMD_ANALCTRL_FORCE_NORM"		);	//불평형력놈	
			chkDisplNorm.Text		= TM._LS("IDS_CMD_ANALCTRL_DISPL_NORM"		);	//변위놈	
			chkEnergyNorm.Text		= TM._LS("IDS_CMD_ANALCTRL_ENERGY_NORM"		);	//에너지놈	
			chkInitWL.Text		    = TM._LS("IDS_CMD_ANALCTRL_INIT_WL"		);	//초기 수위
			grpLoadSteps.Text		= TM._LS("IDS_CMD_ANALCTRL_NUM_ITER"		);	//반복횟수
			lblMaxLoadStep.Text		= TM._LS("IDS_CMD_ANALCTRL_MAX_ITER"		);	//최대반복
			grpNonlOption.Text		= TM._LS("IDS_CMD_ANALCTRL_NONL_OPTION"		);	//비선형옵션
			chkInclude.Text			= TM._LS("IDS_CMD_ANALCTRL_INCLUDE"			);	//가속 기법 사용	
			rdoNewton.Text			= TM._LS("IDS_CMD_ANALCTRL_NEWTON"			);	//뉴톤-랩슨법	
			rdoConstant.Text		= TM._LS("IDS_CMD_ANALCTRL_TANT"			);	//일정강성법	
		}

		void Data2Dlg()
		{
			// Clamps to the control's Minimum of 1, so a stored 0 shows as 1; a value above the
			// Maximum of 10000 makes NumericUpDown throw ArgumentOutOfRangeException.
			this.txtMaxLoadStep.Value	= SSAM.nMaxLoadStep< 1 ? 1 : SSAM.nMaxLoadStep;			

			this.chkEnergyNorm.Checked	= SSAM.bEnergyNorm;
			this.txtEnergyNorm.SetValue(SSAM.dEnergyNorm);
			// Set directly because CheckedChanged fires only when the value changes, and the
			// designer default may already match.
			this.txtEnergyNorm.Enabled	= this.chkEnergyNorm.Checked;

			this.chkDisplNorm.Checked	= SSAM.bDisplNorm;
			this.txtDisplNorm.SetValue(SSAM.dDisplNorm);
			this.txtDisplNorm.Enabled	= this.chkDisplNorm.Checked;

			this.chkForceNorm.Checked	= SSAM.bForceNorm;
			this.txtForceNorm.SetValue(SSAM.dForceNorm);
			this.txtForceNorm.Enabled	= this.chkForceNorm.Checked;
			
			// Any nManual other than 0 or 1 leaves both buttons unchecked, and Dlg2Data then keeps
			// the old value.
			this.rdoConstant.Checked    = (SSAM.nManual==0);
			this.rdoNewton.Checked	    = (SSAM.nManual==1);
			this.chkInclude.Checked	    = SSAM.bIncludeLineSearch;

            // In stage mode the combo selection is not restored from the record.
            if (_isStage)
            {
                this.chkInitWL.Checked   = false;
                this.chkInitWL.Enabled   = false;
                this.txtInitWL.SetValue(0.0);
            }
            else
            {
                this.chkInitWL.Checked   = SSAM.bInitWL;
                this.txtInitWL.SetValue(SSAM.dInitWL);
                // Selecting a key fires cmbInitWL_SelectedIndexChanged, which enables the section;
                // the call below then sets the final state.
                this.cmbInitWL.SetCurrentSelByKey(SSAM.WlfcK);
            }

            SetEnableInitWater(!_isStage && SSAM.bInitWL);
		}
		
		/// <summary>
		/// Always returns true; the step count, load factors, save step and step flags are written
		/// as fixed values, not read from controls.
		/// </summary>
		public bool Dlg2Data()
		{
			SSAM.nNumLoadStep	= 1;
			SSAM.nMaxLoadStep	= (int)this.txtMaxLoadStep.Value;
			
			SSAM.bEnergyNorm = this.chkEnergyNorm.Checked;	
			SSAM.bDisplNorm  = this.chkDisplNorm.Checked;	
			SSAM.bForceNorm  = this.chkForceNorm.Checked;	

			SSAM.dEnergyNorm = this.txtEnergyNorm.GetValue();	
			SSAM.dDisplNorm  = this.txtDisplNorm.GetValue();	
			SSAM.dForceNorm  = this.txtForceNorm.GetValue();	

			SSAM.bUserLoadStep	= false;
			SSAM.bAutoLoadStep	= false;
			
			if      (this.rdoConstant.Checked)	SSAM.nManual = 0;
			else if (this.rdoNewton.Checked  )	SSAM.nManual = 1;

			SSAM.dInitLoadF		= 1.0;										// 초기 하중치
			SSAM.dMinLoadF		= 0.00001;									// 최소 하중치

			SSAM.bIncludeLineSearch = this.chkInclude.Checked;
			SSAM.nSaveStep		= 0;							

            if(_isStage)
            {
                SSAM.bInitWL = false;
                SSAM.dInitWL = 0.0;
                SSAM.WlfcK = 0;
            }
            else
            {
                SSAM.bInitWL = this.chkInitWL.Checked;
                SSAM.dInitWL = this.txtInitWL.GetValue();
                SSAM.WlfcK   = this.cmbInitWL.GetCurSelKey();

                // A nonzero boundary key takes priority: with key 3 and typed level 2.5, the saved
                // dInitWL is 0.
                if (SSAM.WlfcK != 0) SSAM.dInitWL = 0; //경계지정을 했다면 수위 0
            }

			return true;
		}

        /// <summary>
        /// The combo follows bEnable; the text box and unit label also need key 0. For example,
        /// with bEnable true and key 3, only the combo is enabled.
        /// </summary>
        private void SetEnableInitWater(bool bEnable)
        {
            this.cmbInitWL.Enabled  = bEnable;
            this.txtInitWL.Enabled  = 
                this.untInitWL.Enabled  = 
                    bEnable && this.cmbInitWL.GetCurSelKey() == 0 ;
        }

		#region Event handler
        void OnLoadForm(object sender, System.EventArgs e)
        {
            // The base record is marked as this analysis type each time the page loads.
            ACTL.nActlType	= (uint)E_ACTL_TYPE.SSAM;

            txtEnergyNorm.SetUnitType(D_UNITSYS._NONE);
            txtDisplNorm.SetUnitType(D_UNITSYS._NONE);
            txtForceNorm.SetUnitType(D_UNITSYS._NONE);

            txtInitWL.SetUnitType(D_UNITSYS._LENGTH);
            untInitWL.SetUnitType(D_UNITSYS._LENGTH);
            // The combo is initialized before Data2Dlg selects a key in it.
            cmbInitWL.Initialize(); 
            
            Data2Dlg();            
        }

        void OnEnrgyNormChecked(object sender, System.EventArgs e)
        {
            this.txtEnergyNorm.Enabled = this.chkEnergyNorm.Checked;
        }
	
        void OnDisplNormChecked(object sender, System.EventArgs e)
        {
            this.txtDisplNorm.Enabled  = this.chkDisplNorm.Checked;
        }

        void OnForceNormChecked(object sender, System.EventArgs e)
        {
            this.txtForceNorm.Enabled  = this.chkForceNorm.Checked;
        }

        void OnInitWLChecked(object sender, System.EventArgs e)
        {
            // Unchecking disables the combo as well as the typed level.
            SetEnableInitWater(this.chkInitWL.Checked);
        }

        private void cmbInitWL_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Passes true whatever the checkbox state, so that the text box is re-enabled or
            // disabled according to the new key.
            SetEnableInitWater(true);
        }
		#endregion
	}
}
