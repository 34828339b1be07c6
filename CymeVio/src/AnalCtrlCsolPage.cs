/*
 * Edits the analysis-control settings kept in a T_ACTL_CSOL_CS record, with user-defined time
 * steps kept in the aStep list of a T_ACTL_BASE_CS record. The constructor stores both records and
 * the _isStage flag, builds the standard controls, then the unit-aware controls, then applies
 * localized captions. On Load, units and combo boxes are prepared and Data2Dlg copies the record
 * into the controls; the owner later calls Dlg2Data to write them back. _isStage decides which
 * group of fields comes from the controls and which is reset to fixed values. Checkbox handlers
 * keep each dependent input enabled only while its checkbox allows it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;
using MLib;

namespace CymeVio
{
	public class AnalCtrlCsolPage : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Created in InitializeUserComponent, not in InitializeComponent, and owns every GTS2D_adp
		/// control on the page, so Dispose releases them through it.
		/// </summary>
		private IContainer components;

		#region Declare User Controls
		private System.Windows.Forms.GroupBox grpConvergence;
		private System.Windows.Forms.CheckBox chkForceNorm;
		private System.Windows.Forms.CheckBox chkDisplNorm;
		private System.Windows.Forms.CheckBox chkEnergyNorm;
		/// <summary>
		/// The GTS2D_adp fields are created in InitializeUserComponent, so they stay null until the
		/// constructor has called it.
		/// </summary>
		private GTS2D_adp.UnitText txtForceNorm;
		private GTS2D_adp.UnitText txtDisplNorm;
		private GTS2D_adp.UnitText txtEnergyNorm;
		private System.Windows.Forms.Button btnUserLoadStep;
		private System.Windows.Forms.CheckBox chkUserLoadStep;
		private System.Windows.Forms.GroupBox grpLoadStep;
		private GTS2D_adp.UnitText edtMaxStep;
		private GTS2D_adp.UnitText edtLoadStepNum;
		private System.Windows.Forms.Label lblMaxStep;
		private System.Windows.Forms.Label lblLoadStepNum;
		private GTS2D_adp.StageComboBox cmbInitStag;
		private System.Windows.Forms.CheckBox chkK0;
		private System.Windows.Forms.CheckBox chkInitStag;
		private GTS2D_adp.UnitLable untInitWL;
		private GTS2D_adp.UnitText txtInitWL;
		private System.Windows.Forms.CheckBox chkInitWL;
		private GTS2D_adp.WlfcComboBox cmbInitWL;
		private GroupBox grpOption;
		private RadioButton rdoNewton;
		private RadioButton rdoConstant;
		private RadioButton rdoModiNewton;
		private CheckBox chkInitStep;
		#endregion

		#region Declare Variables
		/// <summary>
		/// 이편의 분석제어
		/// </summary>
		private T_ACTL_BASE_CS _actl;
		/// <summary>
		/// 이편분석제어
		/// </summary>
		private T_ACTL_CSOL_CS _data;
		/// <summary>
		/// 응력해석 페이지에서 호출 되었으면 true
		/// 유동해석 페이지에서 호출 되었으면 false
		/// </summary>
		private bool _isStage;
		#endregion

		/// <summary>
		/// Only the container from InitializeUserComponent is disposed here; controls in Controls
		/// are disposed by the base Control.Dispose.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Builds only the standard WinForms controls and wires their events; the checked states
		/// set here are overwritten by Data2Dlg when the page loads.
		/// </summary>
		private void InitializeComponent()
		{
			this.grpConvergence = new System.Windows.Forms.GroupBox();
			this.chkForceNorm = new System.Windows.Forms.CheckBox();
			this.chkDisplNorm = new System.Windows.Forms.CheckBox();
			this.chkEnergyNorm = new System.Windows.Forms.CheckBox();
			this.btnUserLoadStep = new System.Windows.Forms.Button();
			this.chkUserLoadStep = new System.Windows.Forms.CheckBox();
			this.grpLoadStep = new System.Windows.Forms.GroupBox();
			this.lblMaxStep = new System.Windows.Forms.Label();
			this.lblLoadStepNum = new System.Windows.Forms.Label();
			this.chkK0 = new System.Windows.Forms.CheckBox();
			this.chkInitStag = new System.Windows.Forms.CheckBox();
			this.chkInitWL = new System.Windows.Forms.CheckBox();
			this.rdoModiNewton = new System.Windows.Forms.RadioButton();
			this.grpOption = new System.Windows.Forms.GroupBox();
			this.rdoNewton = new System.Windows.Forms.RadioButton();
			this.rdoConstant = new System.Windows.Forms.RadioButton();
			this.chkInitStep = new System.Windows.Forms.CheckBox();
			this.grpConvergence.SuspendLayout();
			this.grpLoadStep.SuspendLayout();
			this.grpOption.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpConvergence
			// 
			this.grpConvergence.Controls.Add(this.chkForceNorm);
			this.grpConvergence.Controls.Add(this.chkDisplNorm);
			this.grpConvergence.Controls.Add(this.chkEnergyNorm);
			this.grpConvergence.Location = new System.Drawing.Point(13, 143);
			this.grpConvergence.Name = "grpConvergence";
			this.grpConvergence.Size = new System.Drawing.Size(355, 100);
			this.grpConvergence.TabIndex = 4;
			this.grpConvergence.TabStop = false;
			this.grpConvergence.Text = "수렴기준";
			// 
			// chkForceNorm
			// 
			this.chkForceNorm.AutoSize = true;
			this.chkForceNorm.Location = new System.Drawing.Point(12, 73);
			this.chkForceNorm.Name = "chkForceNorm";
			this.chkForceNorm.Size = new System.Drawing.Size(88, 16);
			this.chkForceNorm.TabIndex = 4;
			this.chkForceNorm.Text = "불평형력 놈";
			this.chkForceNorm.UseVisualStyleBackColor = true;
			this.chkForceNorm.CheckedChanged += new System.EventHandler(this.OnForceNormChecked);
			// 
			// chkDisplNorm
			// 
			this.chkDisplNorm.AutoSize = true;
			this.chkDisplNorm.Checked = true;
			this.chkDisplNorm.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkDisplNorm.Location = new System.Drawing.Point(12, 47);
			this.chkDisplNorm.Name = "chkDisplNorm";
			this.chkDisplNorm.Size = new System.Drawing.Size(64, 16);
			this.chkDisplNorm.TabIndex = 2;
			this.chkDisplNorm.Text = "변위 놈";
			this.chkDisplNorm.UseVisualStyleBackColor = true;
			this.chkDisplNorm.CheckedChanged += new System.EventHandler(this.OnDisplNormChecked);
			// 
			// chkEnergyNorm
			// 
			this.chkEnergyNorm.AutoSize = true;
			this.chkEnergyNorm.Location = new System.Drawing.Point(12, 21);
			this.chkEnergyNorm.Name = "chkEnergyNorm";
			this.chkEnergyNorm.Size = new System.Drawing.Size(76, 16);
			this.chkEnergyNorm.TabIndex = 0;
			this.chkEnergyNorm.Text = "에너지 놈";
			this.chkEnergyNorm.UseVisualStyleBackColor = true;
			this.chkEnergyNorm.CheckedChanged += new System.EventHandler(this.OnEnrgyNormChecked);
			// 
			// btnUserLoadStep
			// 
			this.btnUserLoadStep.Location = new System.Drawing.Point(216, 250);
			this.btnUserLoadStep.Name = "btnUserLoadStep";
			this.btnUserLoadStep.Size = new System.Drawing.Size(152, 23);
			this.btnUserLoadStep.TabIndex = 6;
			this.btnUserLoadStep.Text = "시간스텝 ...";
			this.btnUserLoadStep.UseVisualStyleBackColor = true;
			this.btnUserLoadStep.Click += new System.EventHandler(this.OnUserLoadStepBtnClicked);
			// 
			// chkUserLoadStep
			// 
			this.chkUserLoadStep.AutoSize = true;
			this.chkUserLoadStep.Location = new System.Drawing.Point(13, 253);
			this.chkUserLoadStep.Name = "chkUserLoadStep";
			this.chkUserLoadStep.Size = new System.Drawing.Size(136, 16);
			this.chkUserLoadStep.TabIndex = 5;
			this.chkUserLoadStep.Text = "사용자정의 시간스텝";
			this.chkUserLoadStep.UseVisualStyleBackColor = true;
			this.chkUserLoadStep.Click += new System.EventHandler(this.OnUserLoadStepChecked);
			// 
			// grpLoadStep
			// 
			this.grpLoadStep.Controls.Add(this.lblMaxStep);
			this.grpLoadStep.Controls.Add(this.lblLoadStepNum);
			this.grpLoadStep.Location = new System.Drawing.Point(13, 59);
			this.grpLoadStep.Name = "grpLoadStep";
			this.grpLoadStep.Size = new System.Drawing.Size(355, 76);
			this.grpLoadStep.TabIndex = 3;
			this.grpLoadStep.TabStop = false;
			this.grpLoadStep.Text = "하중스텝과 시도횟수";
			// 
			// lblMaxStep
			// 
			this.lblMaxStep.AutoSize = true;
			this.lblMaxStep.Location = new System.Drawing.Point(10, 50);
			this.lblMaxStep.Name = "lblMaxStep";
			this.lblMaxStep.Size = new System.Drawing.Size(143, 12);
			this.lblMaxStep.TabIndex = 2;
			this.lblMaxStep.Text = "최대 시도횟수 / 하중스텝";
			this.lblMaxStep.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblLoadStepNum
			// 
			this.lblLoadStepNum.AutoSize = true;
			this.lblLoadStepNum.Location = new System.Drawing.Point(10, 25);
			this.lblLoadStepNum.Name = "lblLoadStepNum";
			this.lblLoadStepNum.Size = new System.Drawing.Size(81, 12);
			this.lblLoadStepNum.TabIndex = 0;
			this.lblLoadStepNum.Text = "하중스텝 개수";
			this.lblLoadStepNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// chkK0
			// 
			this.chkK0.AutoSize = true;
			this.chkK0.Location = new System.Drawing.Point(13, 34);
			this.chkK0.Name = "chkK0";
			this.chkK0.Size = new System.Drawing.Size(66, 16);
			this.chkK0.TabIndex = 2;
			this.chkK0.Text = "K0 조건";
			this.chkK0.UseVisualStyleBackColor = true;
			// 
			// chkInitStag
			// 
			this.chkInitStag.AutoSize = true;
			this.chkInitStag.Location = new System.Drawing.Point(13, 12);
			this.chkInitStag.Name = "chkInitStag";
			this.chkInitStag.Size = new System.Drawing.Size(152, 16);
			this.chkInitStag.TabIndex = 0;
			this.chkInitStag.Text = "초기 응력해석 시공단계";
			this.chkInitStag.UseVisualStyleBackColor = true;
			this.chkInitStag.Click += new System.EventHandler(this.OnClickedChkInitStag);
			// 
			// chkInitWL
			// 
			this.chkInitWL.AutoSize = true;
			this.chkInitWL.Location = new System.Drawing.Point(12, 388);
			this.chkInitWL.Name = "chkInitWL";
			this.chkInitWL.Size = new System.Drawing.Size(72, 16);
			this.chkInitWL.TabIndex = 3;
			this.chkInitWL.Text = "초기수위";
			this.chkInitWL.UseVisualStyleBackColor = true;
			this.chkInitWL.CheckedChanged += new System.EventHandler(this.OnInitWLChecked);
			// 
			// rdoModiNewton
			// 
			this.rdoModiNewton.Checked = true;
			this.rdoModiNewton.Location = new System.Drawing.Point(12, 73);
			this.rdoModiNewton.Name = "rdoModiNewton";
			this.rdoModiNewton.Size = new System.Drawing.Size(217, 21);
			this.rdoModiNewton.TabIndex = 4;
			this.rdoModiNewton.TabStop = true;
			this.rdoModiNewton.Text = "수정뉴튼랩슨법";
			this.rdoModiNewton.UseVisualStyleBackColor = true;
			// 
			// grpOption
			// 
			this.grpOption.Controls.Add(this.rdoModiNewton);
			this.grpOption.Controls.Add(this.rdoNewton);
			this.grpOption.Controls.Add(this.rdoConstant);
			this.grpOption.Location = new System.Drawing.Point(13, 275);
			this.grpOption.Name = "grpOption";
			this.grpOption.Size = new System.Drawing.Size(355, 103);
			this.grpOption.TabIndex = 7;
			this.grpOption.TabStop = false;
			this.grpOption.Text = "비선형 옵션";
			// 
			// rdoNewton
			// 
			this.rdoNewton.Checked = true;
			this.rdoNewton.Location = new System.Drawing.Point(12, 47);
			this.rdoNewton.Name = "rdoNewton";
			this.rdoNewton.Size = new System.Drawing.Size(217, 21);
			this.rdoNewton.TabIndex = 3;
			this.rdoNewton.TabStop = true;
			this.rdoNewton.Text = "뉴튼랩슨법";
			this.rdoNewton.UseVisualStyleBackColor = true;
			// 
			// rdoConstant
			// 
			this.rdoConstant.Location = new System.Drawing.Point(12, 20);
			this.rdoConstant.Name = "rdoConstant";
			this.rdoConstant.Size = new System.Drawing.Size(217, 21);
			this.rdoConstant.TabIndex = 2;
			this.rdoConstant.Text = "일정 강성법";
			this.rdoConstant.UseVisualStyleBackColor = true;
			// 
			// chkInitStep
			// 
			this.chkInitStep.AutoSize = true;
			this.chkInitStep.Location = new System.Drawing.Point(175, 34);
			this.chkInitStep.Name = "chkInitStep";
			this.chkInitStep.Size = new System.Drawing.Size(104, 16);
			this.chkInitStep.TabIndex = 8;
			this.chkInitStep.Text = "첫 스텝만 적용";
			this.chkInitStep.UseVisualStyleBackColor = true;
			// 
			// AnalCtrlCsolPage
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.chkInitStep);
			this.Controls.Add(this.grpOption);
			this.Controls.Add(this.grpLoadStep);
			this.Controls.Add(this.chkK0);
			this.Controls.Add(this.chkInitStag);
			this.Controls.Add(this.btnUserLoadStep);
			this.Controls.Add(this.chkUserLoadStep);
			this.Controls.Add(this.grpConvergence);
			this.Controls.Add(this.chkInitWL);
			this.Name = "AnalCtrlCsolPage";
			this.Size = new System.Drawing.Size(380, 565);
			this.Load += new System.EventHandler(this.OnLoadForm);
			this.grpConvergence.ResumeLayout(false);
			this.grpConvergence.PerformLayout();
			this.grpLoadStep.ResumeLayout(false);
			this.grpLoadStep.PerformLayout();
			this.grpOption.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// 이편의 분석제어
		/// </summary>
		public T_ACTL_BASE_CS ACTL
		{
			get { return _actl; }
			set { _actl = value; }
		}
		/// <summary>
		/// 이편이동해석 분석태어
		/// </summary>
		public T_ACTL_CSOL_CS CSOL
		{
			get { return _data; }
			set { _data = value; }
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="actl">이편 분석제어</param>
		/// <param name="data">이편 이동해석</param>
		/// <param name="isStage">
		/// 응력해석 페이지에서 호출 되었으면 true
		/// 유동해석 페이지에서 호출 되었으면 false
		/// </param>
		public AnalCtrlCsolPage(T_ACTL_BASE_CS actl, T_ACTL_CSOL_CS data, bool isStage)
		{
			this._isStage = isStage;
			// ACTL and CSOL are stored before any control exists; OnLoadForm, Data2Dlg and the
			// time-step handlers dereference them, so both must be non-null by the time the page
			// loads.
			this.ACTL = actl;
			this.CSOL = data;
			InitializeComponent(); // Visual Studio가 생성한 코드

			// Must follow InitializeComponent, because it adds its controls into grpConvergence
			// and grpLoadStep, which only exist after that call.
			InitializeUserComponent();

			ApplayLanguage();
		}

		/// <summary>
		/// 언어 변경
		/// </summary>
		public void ApplayLanguage()
		{
			// Each caption is looked up by resource key through TM._LS, replacing the designer
			// text; btnUserLoadStep gets " ..." appended to its looked-up text.
			grpConvergence.Text = TM._LS("IDS_CMD_ANALCTRL_CONVERGENCE");	//"수렴기준"
			chkForceNorm.Text = TM._LS("IDS_CMD_ANALCTRL_FORCE_NORM");		//"불평형력 놈" ;
			chkDisplNorm.Text = TM._LS("IDS_CMD_ANALCTRL_DISPL_NORM");		//"변위 놈"	;
			chkEnergyNorm.Text = TM._LS("IDS_CMD_ANALCTRL_ENERGY_NORM");	//"에너지 놈";
			btnUserLoadStep.Text = TM._LS("IDS_TIMESTEP") + " ...";		//"시간스텝 ..."
			chkUserLoadStep.Text = TM._LS("IDS_CMD_ANALCTRL_USER_TIME_STEP");//"사용자정의 시간스텝";
			grpLoadStep.Text = TM._LS("IDS_CMD_ANALCTRL_LOAD_STEP_AND_TRY");//"하중스텝과 시도횟수"
			lblMaxStep.Text = TM._LS("IDS_CMD_ANALCTRL_MAX_STEP");			//"최대 시도횟수 / 하중스텝"
			lblLoadStepNum.Text = TM._LS("IDS_CMD_ANALCTRL_LOAD_STEP_NUM");	//"하중스텝 개수"
			chkK0.Text = TM._LS("IDS_CMD_ANALCTRL_K0");					//"K0 조건";
			chkInitStag.Text = TM._LS("IDS_CMD_ANALCTRL_INIT_STAG");	//"초기 응력해석 시공단계";
			chkInitWL.Text = TM._LS("IDS_CMD_ANALCTRL_INIT_WL");				//"초기수위"
			rdoNewton.Text = TM._LS("IDS_CMD_ANALCTRL_NEWTON");				//"뉴튼랩슨법";
			rdoConstant.Text = TM._LS("IDS_CMD_ANALCTRL_TANT");				//"일정 강성법";
			rdoModiNewton.Text = TM._LS("IDS_CMD_ANALCTRL_CONSOL_NEWTON_MODIFY");	//"수정뉴튼랩슨법";
			grpOption.Text = TM._LS("IDS_CMD_ANALCTRL_NONL_OPTION");	//"비선형 옵션";
			this.chkInitStep.Text = TM._LS("IDS_CMD_ANALCTRL_INITSTEP"); //"첫 스텝만 적용"
		}

		/// <summary>
		/// 사용자 정의 컨트롤 인스턴스 생성 및 속성 설정
		/// </summary>
		public void InitializeUserComponent()
		{
			// Every control created below takes this container in its constructor, which ties its
			// lifetime to components.
			this.components = new System.ComponentModel.Container();
			this.txtForceNorm = new GTS2D_adp.UnitText(components);
			this.txtDisplNorm = new GTS2D_adp.UnitText(components);
			this.txtEnergyNorm = new GTS2D_adp.UnitText(components);
			this.edtMaxStep = new GTS2D_adp.UnitText(components);
			this.edtLoadStepNum = new GTS2D_adp.UnitText(components);
			this.cmbInitStag = new GTS2D_adp.StageComboBox(components);
			this.untInitWL = new GTS2D_adp.UnitLable(components);
			this.txtInitWL = new GTS2D_adp.UnitText(components);
			this.cmbInitWL = new GTS2D_adp.WlfcComboBox(components);
			// 
			// txtForceNorm
			// 
			this.txtForceNorm.Location = new System.Drawing.Point(243, 71);
			this.txtForceNorm.Name = "txtForceNorm";
			this.txtForceNorm.Size = new System.Drawing.Size(100, 21);
			this.txtForceNorm.TabIndex = 5;
			// The initial text and UnitValue of each box are overwritten by Data2Dlg through
			// SetValue when the page loads.
			this.txtForceNorm.Text = "1";
			this.txtForceNorm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtForceNorm.TransValue = false;
			this.txtForceNorm.UnitType = 0;
			this.txtForceNorm.UnitValue = 1D;
			this.txtForceNorm.valueTypeDouble = true;
			// 
			// txtDisplNorm
			// 
			this.txtDisplNorm.Location = new System.Drawing.Point(243, 45);
			this.txtDisplNorm.Name = "txtDisplNorm";
			this.txtDisplNorm.Size = new System.Drawing.Size(100, 21);
			this.txtDisplNorm.TabIndex = 3;
			this.txtDisplNorm.Text = "1";
			this.txtDisplNorm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtDisplNorm.TransValue = false;
			this.txtDisplNorm.UnitType = 0;
			this.txtDisplNorm.UnitValue = 1D;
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
			this.txtEnergyNorm.UnitType = 0;
			this.txtEnergyNorm.UnitValue = 1D;
			this.txtEnergyNorm.valueTypeDouble = true;
			// 
			// edtMaxStep
			// 
			this.edtMaxStep.Location = new System.Drawing.Point(243, 46);
			this.edtMaxStep.Name = "edtMaxStep";
			this.edtMaxStep.Size = new System.Drawing.Size(100, 21);
			this.edtMaxStep.TabIndex = 3;
			this.edtMaxStep.Text = "1";
			this.edtMaxStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.edtMaxStep.TransValue = false;
			this.edtMaxStep.UnitType = 0;
			this.edtMaxStep.UnitValue = 1D;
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
			this.edtLoadStepNum.UnitType = 0;
			this.edtLoadStepNum.UnitValue = 1D;
			this.edtLoadStepNum.valueTypeDouble = true;
			// 
			// cmbInitStag
			// 
			this.cmbInitStag.DisplayMember = "strValue";
			this.cmbInitStag.DropDownHeight = 500;
			this.cmbInitStag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbInitStag.FormattingEnabled = true;
			this.cmbInitStag.IntegralHeight = false;
			this.cmbInitStag.Location = new System.Drawing.Point(219, 8);
			this.cmbInitStag.Name = "cmbInitStag";
			this.cmbInitStag.Size = new System.Drawing.Size(149, 20);
			this.cmbInitStag.TabIndex = 1;
			// Items are displayed by strValue and keyed by Key; Data2Dlg selects and Dlg2Data
			// reads the stage by key.
			this.cmbInitStag.ValueMember = "Key";
			// 
			// untInitWL
			// 
			this.untInitWL.AutoSize = true;
			this.untInitWL.Location = new System.Drawing.Point(220, 390);
			this.untInitWL.Name = "untInitWL";
			this.untInitWL.Size = new System.Drawing.Size(27, 12);
			this.untInitWL.TabIndex = 5;
			this.untInitWL.Text = "mm";
			this.untInitWL.UnitType = 0;
			// 
			// txtInitWL
			// 
			this.txtInitWL.Location = new System.Drawing.Point(152, 386);
			this.txtInitWL.Name = "txtInitWL";
			this.txtInitWL.Size = new System.Drawing.Size(65, 21);
			this.txtInitWL.TabIndex = 4;
			this.txtInitWL.Text = "0";
			this.txtInitWL.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtInitWL.TransValue = false;
			this.txtInitWL.UnitType = 0;
			this.txtInitWL.UnitValue = 0D;
			this.txtInitWL.valueTypeDouble = true;
			// 
			// cmbInitWL
			// 
			this.cmbInitWL.DisplayMember = "strValue";
			this.cmbInitWL.DropDownHeight = 200;
			this.cmbInitWL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbInitWL.FormattingEnabled = true;
			this.cmbInitWL.IntegralHeight = false;
			this.cmbInitWL.Location = new System.Drawing.Point(250, 386);
			this.cmbInitWL.Name = "cmbInitWL";
			this.cmbInitWL.Size = new System.Drawing.Size(125, 20);
			this.cmbInitWL.TabIndex = 6;
			this.cmbInitWL.ValueMember = "Key";
			// Changing the water-level item re-runs SetEnableInitWater, because whether txtInitWL
			// is editable depends on the selected key.
			this.cmbInitWL.SelectedIndexChanged += new System.EventHandler(this.cmbInitWL_SelectedIndexChanged);
			// 
			// 이편에서 사용되는 Controls을 UserControl에 추가
			this.grpConvergence.SuspendLayout();
			this.grpLoadStep.SuspendLayout();
			this.SuspendLayout();
			this.grpConvergence.Controls.Add(this.txtForceNorm);
			this.grpConvergence.Controls.Add(this.txtDisplNorm);
			this.grpConvergence.Controls.Add(this.txtEnergyNorm);
			this.grpLoadStep.Controls.Add(this.edtMaxStep);
			this.grpLoadStep.Controls.Add(this.edtLoadStepNum);
			this.Controls.Add(this.cmbInitStag);
			this.Controls.Add(this.untInitWL);
			this.Controls.Add(this.txtInitWL);
			this.Controls.Add(this.cmbInitWL);
			this.grpConvergence.ResumeLayout();
			this.grpLoadStep.ResumeLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Data를 Dialog로 ... 
		/// </summary>
		private void Data2Dlg()
		{
			if (!this._isStage)
			{
				// With _isStage false the initial-stage controls are disabled and only the initial
				// water-level settings are loaded from CSOL.
				this.chkInitStag.Enabled = false;
				this.cmbInitStag.Enabled = false;
				this.chkK0.Enabled = false;
				this.chkInitStep.Enabled = false;
				this.chkInitWL.Checked = this.CSOL.bInitWL;
				this.txtInitWL.SetValue(this.CSOL.dInitWL);
				this.cmbInitWL.SetCurrentSelByKey(this.CSOL.WlfcK);
			}
			else
			{
				// bInitStag sets both the checkbox and the enabled state of the stage combo, K0
				// and first-step checkboxes, the same pairing OnClickedChkInitStag keeps.
				bool bFlag = this.CSOL.bInitStag;
				this.cmbInitStag.Enabled = bFlag;
				this.chkK0.Enabled = bFlag;
				this.chkInitStep.Enabled = bFlag;

				this.chkInitWL.Enabled = false;

				this.chkInitStag.Checked = bFlag;
				this.cmbInitStag.SetCurrentSelByKey(this.CSOL.InitStagK);
				this.chkK0.Checked = this.CSOL.bK0;
				this.chkInitStep.Checked = this.CSOL.bInitStep;

				// In stage mode the water-level inputs are cleared and chkInitWL is disabled,
				// matching the false/0/0 that Dlg2Data writes for this mode.
				this.chkInitWL.Checked = false;
				this.txtInitWL.SetValue(0.0);
			}
			// The water inputs need chkInitWL both enabled and checked; the stage branch disables
			// it, so in stage mode they end up disabled.
			SetEnableInitWater(this.chkInitWL.Enabled && this.chkInitWL.Checked);
			// The user time-step checkbox and button are enabled only off stage; the button is
			// narrowed further by the line that reads bUserLoadStep.
			SetEnableUserLoadStep(!this._isStage);

			this.edtLoadStepNum.SetValue(this.CSOL.nNumLoadStep);
			this.edtMaxStep.SetValue(this.CSOL.nMaxLoadStep);

			// chk
			this.chkEnergyNorm.Checked = this.CSOL.bEnergyNorm;
			// Enabled is set explicitly because CheckedChanged fires only when Checked actually
			// changes; if the stored flag equals the current state, the handler does not run.
			this.txtEnergyNorm.SetValue(this.CSOL.dEnergyNorm);
			this.txtEnergyNorm.Enabled = this.chkEnergyNorm.Checked;

			this.chkDisplNorm.Checked = this.CSOL.bDisplNorm;
			this.txtDisplNorm.SetValue(this.CSOL.dDisplNorm);
			this.txtDisplNorm.Enabled = this.chkDisplNorm.Checked;

			this.chkForceNorm.Checked = this.CSOL.bForceNorm;
			this.txtForceNorm.SetValue(this.CSOL.dForceNorm);
			this.txtForceNorm.Enabled = this.chkForceNorm.Checked;

			// chkUserLoadStep is wired to Click, not CheckedChanged, so setting Checked here does
			// not open the TimeStep dialog.
			this.chkUserLoadStep.Checked = this.CSOL.bUserLoadStep;
			// Overrides the unconditional enable from SetEnableUserLoadStep: off stage with
			// bUserLoadStep false, the checkbox is enabled but the button is not.
			this.btnUserLoadStep.Enabled = !this._isStage && this.chkUserLoadStep.Checked;

			// nManual 0, 1 and 2 select the three radio buttons; for any other value, e.g. 3, all
			// three are set unchecked and Dlg2Data then leaves nManual at 3.
			this.rdoConstant.Checked = (this.CSOL.nManual == 0); //"일정 강성법"   
			this.rdoNewton.Checked = (this.CSOL.nManual == 1); //"뉴튼랩슨법";
			this.rdoModiNewton.Checked = (this.CSOL.nManual == 2); //"수정뉴튼랩슨법";

			// These two values are written straight into the record, not shown in a control;
			// Dlg2Data writes the same values again.
			this.CSOL.dTimeInc = 1;
			this.CSOL.bIncludeLineSearch = true;
		}

		/// <summary>
		/// Dialog를 Data로 변환 
		/// </summary>
		/// <returns>true</returns>
		public bool Dlg2Data()
		{
			// Fields of the inactive mode are reset to fixed values, so the record holds only the
			// active mode's initial-stage or water-level settings.
			if (this._isStage)
			{
				this.CSOL.bInitStag = this.chkInitStag.Checked;
				this.CSOL.InitStagK = this.cmbInitStag.GetCurSelKey();
				this.CSOL.bK0 = this.chkK0.Checked;
				this.CSOL.bInitStep = this.chkInitStep.Checked;
				this.CSOL.bInitWL = false;
				this.CSOL.dInitWL = 0;
				this.CSOL.WlfcK = 0;
			}
			else
			{
				this.CSOL.bInitStag = false;
				this.CSOL.InitStagK = 0;
				this.CSOL.bK0 = false;
				this.CSOL.bInitStep = false;
				this.CSOL.bInitWL = this.chkInitWL.Checked;
				this.CSOL.dInitWL = this.txtInitWL.GetValue();
				// Key 0 is the only selection for which SetEnableInitWater enables txtInitWL; for
				// any other key the typed level is dropped below, e.g. key 2 saves dInitWL as 0.
				this.CSOL.WlfcK = this.cmbInitWL.GetCurSelKey();
				// Not User Define
				if (this.CSOL.WlfcK != 0)
					this.CSOL.dInitWL = 0;
			}

			// The double values are cast to int, which truncates toward zero: an entry of 2.9
			// saves 2 load steps.
			this.CSOL.nNumLoadStep = (int)this.edtLoadStepNum.GetValue();
			this.CSOL.nMaxLoadStep = (int)this.edtMaxStep.GetValue();

			// chk
			this.CSOL.bEnergyNorm = this.chkEnergyNorm.Checked;
			this.CSOL.bDisplNorm = this.chkDisplNorm.Checked;
			this.CSOL.bForceNorm = this.chkForceNorm.Checked;

			// value
			this.CSOL.dEnergyNorm = this.txtEnergyNorm.GetValue();
			this.CSOL.dDisplNorm = this.txtDisplNorm.GetValue();
			this.CSOL.dForceNorm = this.txtForceNorm.GetValue();

			this.CSOL.bUserLoadStep = this.chkUserLoadStep.Checked;

			// If no radio button is checked, none of the branches runs and nManual keeps its
			// previous value.
			if (this.rdoConstant.Checked)	// 일정강성법
			{
				CSOL.nManual = 0;
			}
			else if (this.rdoNewton.Checked)	// 뉴튼랩슨법    
			{
				CSOL.nManual = 1;
			}
			else if (this.rdoModiNewton.Checked)// 수정뉴튼랩슨법 
			{
				CSOL.nManual = 2;
			}

			// Settings not shown on this page are forced to fixed values on every save.
			this.CSOL.bAutoLoadStep = false;
			this.CSOL.dInitLoadF = 0.0;
			this.CSOL.dMinLoadF = 0.0;
			this.CSOL.nSaveStep = 1;
			this.CSOL.dTimeInc = 1;
			this.CSOL.bIncludeLineSearch = true;

			// Returns true on every path; no input is validated here.
			return true;
		}	// Dlg2Data

		private void SetEnableInitWater(bool bEnable)
		{
			this.cmbInitWL.Enabled = (bEnable);			
			// The combo follows bEnable alone, while the level box and its unit label also need
			// the current key to be 0: with bEnable true and key 3 the combo is enabled and the
			// text box is not.
			this.txtInitWL.Enabled = this.untInitWL.Enabled = bEnable && (this.cmbInitWL.GetCurSelKey() == 0);
		}

		private void SetEnableUserLoadStep(bool bEnable)
		{
			this.chkUserLoadStep.Enabled = (bEnable);
			this.btnUserLoadStep.Enabled = (bEnable);
		}

		private void OnLoadForm(object sender, EventArgs e)
		{
			// Sets ACTL's type to the CSOL kind each time the page loads, before any data is
			// shown.
			ACTL.nActlType = (uint)D_ACTL_TYPE._CSOL;
			// unit
			this.txtEnergyNorm.SetUnitType(D_UNITSYS._NONE);
			this.txtDisplNorm.SetUnitType(D_UNITSYS._NONE);
			this.txtForceNorm.SetUnitType(D_UNITSYS._NONE);
			this.edtLoadStepNum.SetUnitType(D_UNITSYS._NONE);
			this.edtMaxStep.SetUnitType(D_UNITSYS._NONE);
			this.txtInitWL.SetUnitType(D_UNITSYS._LENGTH);
			this.untInitWL.SetUnitType(D_UNITSYS._LENGTH);

			// combo box
			this.cmbInitWL.Initialize();
			// Both combos are filled before Data2Dlg runs, so SetCurrentSelByKey has items to
			// select from.
			this.cmbInitStag.Initialize();

			// get data..
			GTS2D_adp.DBAdapter.GetNationCode();
			// chkInitStep is hidden, yet Data2Dlg still sets it and Dlg2Data still saves its state
			// in stage mode.
			chkInitStep.Hide();

			///////////////////////////////////////////////////
			// apply to dialog
			this.Data2Dlg();
		}

		private void OnEnrgyNormChecked(object sender, System.EventArgs e)
		{
			this.txtEnergyNorm.Enabled = this.chkEnergyNorm.Checked;
		}

		private void OnDisplNormChecked(object sender, System.EventArgs e)
		{
			this.txtDisplNorm.Enabled = this.chkDisplNorm.Checked;
		}

		private void OnForceNormChecked(object sender, System.EventArgs e)
		{
			this.txtForceNorm.Enabled = this.chkForceNorm.Checked;
		}

		private void OnUserLoadStepChecked(object sender, System.EventArgs e)
		{
			this.btnUserLoadStep.Enabled = this.chkUserLoadStep.Checked;
			// Checking the box opens the TimeStep dialog at once; unchecking only disables the
			// button and leaves ACTL.aStep as it is.
			if (this.chkUserLoadStep.Checked)
			{
				TimeStep dlg = new TimeStep(D_STAG_TYPE._USER);
				dlg.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, 0, 0, false);
				// Existing steps are handed to the dialog only when the list is non-empty, and
				// results are copied back only on OK, so Cancel leaves aStep unchanged.
				if (ACTL.aStep.Count > 0)
					dlg.SetActlStepData(ref ACTL.aStep);
				if (dlg.ShowDialog(this) == DialogResult.OK)
					dlg.GetActlStepData(ref ACTL.aStep);
				// A form shown with ShowDialog is not disposed when it closes, so it is disposed
				// here explicitly.
				dlg.Dispose();
			}
		}

		private void OnUserLoadStepBtnClicked(object sender, EventArgs e)
		{
			// Reopens the same time-step editor as the checkbox without toggling bUserLoadStep.
			TimeStep dlg = new TimeStep(D_STAG_TYPE._USER);
			dlg.SetInitPos(MFormBaseInitPos.PARENT_RIGHT, 0, 0, false);
			if (ACTL.aStep.Count > 0)
				dlg.SetActlStepData(ref ACTL.aStep);
			if (dlg.ShowDialog(this) == DialogResult.OK)
				dlg.GetActlStepData(ref ACTL.aStep);
			dlg.Dispose();
		}

		private void OnInitWLChecked(object sender, EventArgs e)
		{
			this.SetEnableInitWater(this.chkInitWL.Checked);
		}

		private void cmbInitWL_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Passes true, which enables cmbInitWL and enables txtInitWL only when the newly
			// selected key is 0.
			this.SetEnableInitWater(true);
		}

		private void OnClickedChkInitStag(object sender, EventArgs e)
		{
			if (this.chkInitStag.Checked)
			{
				this.cmbInitStag.Enabled = true;
				this.chkInitStep.Enabled = true;
				this.chkK0.Enabled = true;
				// Checking the stage option disables chkInitWL, while the water inputs still
				// follow chkInitWL.Checked.
				this.chkInitWL.Enabled = false;
				this.SetEnableInitWater(this.chkInitWL.Checked);
			}
			else
			{
				// Unchecking clears K0 and first-step before disabling them, so Dlg2Data saves
				// both as false; chkInitWL stays disabled on this path.
				this.chkInitStep.Checked = false;
				this.chkK0.Checked = false;
				this.cmbInitStag.Enabled = false;
				this.chkInitStep.Enabled = false;
				this.chkK0.Enabled = false;
			}
		}

	}
}
