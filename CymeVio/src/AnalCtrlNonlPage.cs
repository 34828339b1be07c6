/*
 * Edits nonlinear analysis settings on a settings page. The constructor stores the ACTL and NONL
 * objects, builds the controls, replaces their texts with looked-up strings and initialises the
 * water-level combo. On Load, OnLoadForm marks ACTL as a nonlinear analysis, sets unit types and
 * calls Data2Dlg to copy NONL into the controls. After that, event handlers keep dependent
 * controls enabled or disabled in step and keep at least one convergence norm checked. The
 * load-step dialog replaces ACTL.aStep, and the caller runs Dlg2Data to write the control values
 * back into NONL.
 */
using GTS2D_adp;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using MLib;
using GTS2D_adp;
using GTS2D_db;
using GTS2D_adp;
using MAF.UI.Forms;
using gdbAdapter;

namespace CymeVio
{
	/// <summary>
	/// Page for the nonlinear analysis settings. It edits the NONL data and the load steps held in
	/// ACTL.aStep.
	/// </summary>
	public class AnalCtrlNonlPage : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Owns the UnitText, UnitLable and WlfcComboBox components created with it, and is
		/// released in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox grpLoadSteps;
		private System.Windows.Forms.NumericUpDown txtMaxLoadStep;
		private System.Windows.Forms.NumericUpDown txtNumLoadStep;
		private System.Windows.Forms.Label lblMaxLoadStep;
		private System.Windows.Forms.Label lblNumLoadStep;
		private System.Windows.Forms.GroupBox grpConvergence;
		private System.Windows.Forms.CheckBox chkForceNorm;
		private System.Windows.Forms.CheckBox chkDisplNorm;
		private System.Windows.Forms.CheckBox chkEnergyNorm;
		private UnitText txtForceNorm;
		private UnitText txtDisplNorm;
		private UnitText txtEnergyNorm;
		private System.Windows.Forms.Button btnUserLoadStep;
		private System.Windows.Forms.CheckBox chkUserLoadStep;
		private System.Windows.Forms.GroupBox grpNonlOption;
		private System.Windows.Forms.CheckBox chkInclude;
		private System.Windows.Forms.GroupBox grpAutomatic;
		private System.Windows.Forms.Label lblMinLoadF;
		private System.Windows.Forms.Label lblInitLoadF;
		private System.Windows.Forms.GroupBox grpManual;
		private System.Windows.Forms.RadioButton rdoNewton;
		private System.Windows.Forms.RadioButton rdoConstant;
		private UnitText txtMinLoadF;
		private UnitText txtInitLoadF;
		private System.Windows.Forms.CheckBox chkAutoLoadStep;
		private System.Windows.Forms.GroupBox grpSaveStep;
		private System.Windows.Forms.RadioButton rdoAllStep;
		private System.Windows.Forms.RadioButton rdoLastStep;
		private System.Windows.Forms.CheckBox chkInitWaterLevel;
		private UnitText txtWaterLevel;
		private UnitLable untWaterLevel;
		/// <summary>
		/// Its selected index decides whether the typed water level in txtWaterLevel is editable:
		/// only index 0 allows it.
		/// </summary>
		private WlfcComboBox cmbWaterLevel;
		
		/// <summary>
		/// Backing field for ACTL; OnLoadForm sets its analysis type and OnLoadStep replaces its
		/// aStep.
		/// </summary>
		private gdbAdapter.T_ACTL_BASE_CS _actl;
		/// <summary>
		/// Backing field for NONL; Data2Dlg reads it and Dlg2Data writes it.
		/// </summary>
		private gdbAdapter.T_ACTL_NONL_CS _data;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only a disposing call releases the component container; a finalizer call skips it.
			if (disposing)
			{
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Forms Designer generated code
		/// <summary>
		/// The designer defaults (one load step, 30 tries, displacement norm checked, Newton and
		/// last step selected) show only until Data2Dlg overwrites them on Load.
		/// </summary>
		void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.grpLoadSteps = new System.Windows.Forms.GroupBox();
			this.txtMaxLoadStep = new System.Windows.Forms.NumericUpDown();
			this.txtNumLoadStep = new System.Windows.Forms.NumericUpDown();
			this.lblMaxLoadStep = new System.Windows.Forms.Label();
			this.lblNumLoadStep = new System.Windows.Forms.Label();
			this.grpConvergence = new System.Windows.Forms.GroupBox();
			this.txtForceNorm = new GTS2D_adp.UnitText(this.components);
			this.txtDisplNorm = new GTS2D_adp.UnitText(this.components);
			this.txtEnergyNorm = new GTS2D_adp.UnitText(this.components);
			this.chkForceNorm = new System.Windows.Forms.CheckBox();
			this.chkDisplNorm = new System.Windows.Forms.CheckBox();
			this.chkEnergyNorm = new System.Windows.Forms.CheckBox();
			this.btnUserLoadStep = new System.Windows.Forms.Button();
			this.chkUserLoadStep = new System.Windows.Forms.CheckBox();
			this.grpNonlOption = new System.Windows.Forms.GroupBox();
			this.chkInclude = new System.Windows.Forms.CheckBox();
			this.grpAutomatic = new System.Windows.Forms.GroupBox();
			this.chkAutoLoadStep = new System.Windows.Forms.CheckBox();
			this.txtMinLoadF = new GTS2D_adp.UnitText(this.components);
			this.txtInitLoadF = new GTS2D_adp.UnitText(this.components);
			this.lblMinLoadF = new System.Windows.Forms.Label();
			this.lblInitLoadF = new System.Windows.Forms.Label();
			this.grpManual = new System.Windows.Forms.GroupBox();
			this.rdoNewton = new System.Windows.Forms.RadioButton();
			this.rdoConstant = new System.Windows.Forms.RadioButton();
			this.grpSaveStep = new System.Windows.Forms.GroupBox();
			this.rdoAllStep = new System.Windows.Forms.RadioButton();
			this.rdoLastStep = new System.Windows.Forms.RadioButton();
			this.chkInitWaterLevel = new System.Windows.Forms.CheckBox();
			this.txtWaterLevel = new GTS2D_adp.UnitText(this.components);
			this.untWaterLevel = new GTS2D_adp.UnitLable(this.components);
			this.cmbWaterLevel = new GTS2D_adp.WlfcComboBox(this.components);
			this.grpLoadSteps.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtMaxLoadStep)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNumLoadStep)).BeginInit();
			this.grpConvergence.SuspendLayout();
			this.grpNonlOption.SuspendLayout();
			this.grpAutomatic.SuspendLayout();
			this.grpManual.SuspendLayout();
			this.grpSaveStep.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpLoadSteps
			// 
			this.grpLoadSteps.Controls.Add(this.txtMaxLoadStep);
			this.grpLoadSteps.Controls.Add(this.txtNumLoadStep);
			this.grpLoadSteps.Controls.Add(this.lblMaxLoadStep);
			this.grpLoadSteps.Controls.Add(this.lblNumLoadStep);
			this.grpLoadSteps.Location = new System.Drawing.Point(13, 12);
			this.grpLoadSteps.Name = "grpLoadSteps";
			this.grpLoadSteps.Size = new System.Drawing.Size(355, 84);
			this.grpLoadSteps.TabIndex = 0;
			this.grpLoadSteps.TabStop = false;
			this.grpLoadSteps.Text = "하중스텝과 시도횟수";
			// 
			// txtMaxLoadStep
			// 
			this.txtMaxLoadStep.Location = new System.Drawing.Point(263, 48);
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
			this.txtMaxLoadStep.Size = new System.Drawing.Size(86, 21);
			this.txtMaxLoadStep.TabIndex = 3;
			this.txtMaxLoadStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtMaxLoadStep.Value = new decimal(new int[] {
			30,
			0,
			0,
			0});
			// 
			// txtNumLoadStep
			// 
			this.txtNumLoadStep.Location = new System.Drawing.Point(263, 21);
			this.txtNumLoadStep.Maximum = new decimal(new int[] {
			10000,
			0,
			0,
			0});
			this.txtNumLoadStep.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.txtNumLoadStep.Name = "txtNumLoadStep";
			this.txtNumLoadStep.Size = new System.Drawing.Size(86, 21);
			this.txtNumLoadStep.TabIndex = 1;
			this.txtNumLoadStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtNumLoadStep.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			// 
			// lblMaxLoadStep
			// 
			this.lblMaxLoadStep.AutoSize = true;
			this.lblMaxLoadStep.Location = new System.Drawing.Point(7, 53);
			this.lblMaxLoadStep.Name = "lblMaxLoadStep";
			this.lblMaxLoadStep.Size = new System.Drawing.Size(143, 12);
			this.lblMaxLoadStep.TabIndex = 2;
			this.lblMaxLoadStep.Text = "최대 시도횟수 / 하중스텝";
			this.lblMaxLoadStep.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblNumLoadStep
			// 
			this.lblNumLoadStep.AutoSize = true;
			this.lblNumLoadStep.Location = new System.Drawing.Point(7, 26);
			this.lblNumLoadStep.Name = "lblNumLoadStep";
			this.lblNumLoadStep.Size = new System.Drawing.Size(81, 12);
			this.lblNumLoadStep.TabIndex = 0;
			this.lblNumLoadStep.Text = "하중스텝 개수";
			this.lblNumLoadStep.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// grpConvergence
			// 
			this.grpConvergence.Controls.Add(this.txtForceNorm);
			this.grpConvergence.Controls.Add(this.txtDisplNorm);
			this.grpConvergence.Controls.Add(this.txtEnergyNorm);
			this.grpConvergence.Controls.Add(this.chkForceNorm);
			this.grpConvergence.Controls.Add(this.chkDisplNorm);
			this.grpConvergence.Controls.Add(this.chkEnergyNorm);
			this.grpConvergence.Location = new System.Drawing.Point(13, 102);
			this.grpConvergence.Name = "grpConvergence";
			this.grpConvergence.Size = new System.Drawing.Size(355, 104);
			this.grpConvergence.TabIndex = 1;
			this.grpConvergence.TabStop = false;
			this.grpConvergence.Text = "수렴기준";
			// 
			// txtForceNorm
			// 
			this.txtForceNorm.Location = new System.Drawing.Point(249, 73);
			this.txtForceNorm.Name = "txtForceNorm";
			this.txtForceNorm.Size = new System.Drawing.Size(100, 21);
			this.txtForceNorm.TabIndex = 5;
			this.txtForceNorm.Text = "1";
			this.txtForceNorm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtForceNorm.TransValue = false;
			this.txtForceNorm.UnitType = gdbAdapter.D_UNITSYS._NOT_USED;
			this.txtForceNorm.UnitValue = 1;
			this.txtForceNorm.valueTypeDouble = true;
			// 
			// txtDisplNorm
			// 
			this.txtDisplNorm.Location = new System.Drawing.Point(249, 46);
			this.txtDisplNorm.Name = "txtDisplNorm";
			this.txtDisplNorm.Size = new System.Drawing.Size(100, 21);
			this.txtDisplNorm.TabIndex = 3;
			this.txtDisplNorm.Text = "1";
			this.txtDisplNorm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtDisplNorm.TransValue = false;
			this.txtDisplNorm.UnitType = gdbAdapter.D_UNITSYS._NOT_USED;
			this.txtDisplNorm.UnitValue = 1;
			this.txtDisplNorm.valueTypeDouble = true;
			// 
			// txtEnergyNorm
			// 
			this.txtEnergyNorm.Location = new System.Drawing.Point(249, 19);
			this.txtEnergyNorm.Name = "txtEnergyNorm";
			this.txtEnergyNorm.Size = new System.Drawing.Size(100, 21);
			this.txtEnergyNorm.TabIndex = 1;
			this.txtEnergyNorm.Text = "1";
			this.txtEnergyNorm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtEnergyNorm.TransValue = false;
			this.txtEnergyNorm.UnitType = gdbAdapter.D_UNITSYS._NOT_USED;
			this.txtEnergyNorm.UnitValue = 1;
			this.txtEnergyNorm.valueTypeDouble = true;
			// 
			// chkForceNorm
			// 
			this.chkForceNorm.AutoSize = true;
			this.chkForceNorm.Location = new System.Drawing.Point(12, 75);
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
			this.chkDisplNorm.Location = new System.Drawing.Point(12, 48);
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
			this.btnUserLoadStep.Location = new System.Drawing.Point(216, 212);
			this.btnUserLoadStep.Name = "btnUserLoadStep";
			this.btnUserLoadStep.Size = new System.Drawing.Size(152, 23);
			this.btnUserLoadStep.TabIndex = 3;
			this.btnUserLoadStep.Text = "하중스텝 ...";
			this.btnUserLoadStep.UseVisualStyleBackColor = true;
			this.btnUserLoadStep.Click += new System.EventHandler(this.OnUserLoadStepBtnClicked);
			// 
			// chkUserLoadStep
			// 
			this.chkUserLoadStep.AutoSize = true;
			this.chkUserLoadStep.Location = new System.Drawing.Point(13, 216);
			this.chkUserLoadStep.Name = "chkUserLoadStep";
			this.chkUserLoadStep.Size = new System.Drawing.Size(136, 16);
			this.chkUserLoadStep.TabIndex = 2;
			this.chkUserLoadStep.Text = "사용자정의 하중스텝";
			this.chkUserLoadStep.UseVisualStyleBackColor = true;
			this.chkUserLoadStep.Click += new System.EventHandler(this.OnUserLoadStepChecked);
			// 
			// grpNonlOption
			// 
			this.grpNonlOption.Controls.Add(this.chkInclude);
			this.grpNonlOption.Controls.Add(this.grpAutomatic);
			this.grpNonlOption.Controls.Add(this.grpManual);
			this.grpNonlOption.Location = new System.Drawing.Point(13, 241);
			this.grpNonlOption.Name = "grpNonlOption";
			this.grpNonlOption.Size = new System.Drawing.Size(355, 213);
			this.grpNonlOption.TabIndex = 4;
			this.grpNonlOption.TabStop = false;
			this.grpNonlOption.Text = "비선형 옵션";
			// 
			// chkInclude
			// 
			this.chkInclude.AutoSize = true;
			this.chkInclude.Location = new System.Drawing.Point(6, 187);
			this.chkInclude.Name = "chkInclude";
			this.chkInclude.Size = new System.Drawing.Size(100, 16);
			this.chkInclude.TabIndex = 2;
			this.chkInclude.Text = "가속기법 사용";
			this.chkInclude.UseVisualStyleBackColor = true;
			// 
			// grpAutomatic
			// 
			this.grpAutomatic.Controls.Add(this.chkAutoLoadStep);
			this.grpAutomatic.Controls.Add(this.txtMinLoadF);
			this.grpAutomatic.Controls.Add(this.txtInitLoadF);
			this.grpAutomatic.Controls.Add(this.lblMinLoadF);
			this.grpAutomatic.Controls.Add(this.lblInitLoadF);
			this.grpAutomatic.Location = new System.Drawing.Point(6, 102);
			this.grpAutomatic.Name = "grpAutomatic";
			this.grpAutomatic.Size = new System.Drawing.Size(342, 76);
			this.grpAutomatic.TabIndex = 1;
			this.grpAutomatic.TabStop = false;
			// 
			// chkAutoLoadStep
			// 
			this.chkAutoLoadStep.AutoSize = true;
			this.chkAutoLoadStep.Location = new System.Drawing.Point(8, 0);
			this.chkAutoLoadStep.Name = "chkAutoLoadStep";
			this.chkAutoLoadStep.Size = new System.Drawing.Size(100, 16);
			this.chkAutoLoadStep.TabIndex = 0;
			this.chkAutoLoadStep.Text = "스텝 자동정의";
			this.chkAutoLoadStep.UseVisualStyleBackColor = true;
			this.chkAutoLoadStep.Click += new System.EventHandler(this.OnClickedChkAutoLoadStep);
			// 
			// txtMinLoadF
			// 
			this.txtMinLoadF.Location = new System.Drawing.Point(236, 47);
			this.txtMinLoadF.Name = "txtMinLoadF";
			this.txtMinLoadF.Size = new System.Drawing.Size(100, 21);
			this.txtMinLoadF.TabIndex = 4;
			this.txtMinLoadF.Text = "1";
			this.txtMinLoadF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtMinLoadF.TransValue = false;
			this.txtMinLoadF.UnitType = gdbAdapter.D_UNITSYS._NOT_USED;
			this.txtMinLoadF.UnitValue = 1;
			this.txtMinLoadF.valueTypeDouble = true;
			// 
			// txtInitLoadF
			// 
			this.txtInitLoadF.Location = new System.Drawing.Point(236, 20);
			this.txtInitLoadF.Name = "txtInitLoadF";
			this.txtInitLoadF.Size = new System.Drawing.Size(100, 21);
			this.txtInitLoadF.TabIndex = 2;
			this.txtInitLoadF.Text = "1";
			this.txtInitLoadF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtInitLoadF.TransValue = false;
			this.txtInitLoadF.UnitType = gdbAdapter.D_UNITSYS._NOT_USED;
			this.txtInitLoadF.UnitValue = 1;
			this.txtInitLoadF.valueTypeDouble = true;
			// 
			// lblMinLoadF
			// 
			this.lblMinLoadF.AutoSize = true;
			this.lblMinLoadF.Location = new System.Drawing.Point(20, 50);
			this.lblMinLoadF.Name = "lblMinLoadF";
			this.lblMinLoadF.Size = new System.Drawing.Size(81, 12);
			this.lblMinLoadF.TabIndex = 3;
			this.lblMinLoadF.Text = "최소 하중계수";
			this.lblMinLoadF.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblInitLoadF
			// 
			this.lblInitLoadF.AutoSize = true;
			this.lblInitLoadF.Location = new System.Drawing.Point(20, 25);
			this.lblInitLoadF.Name = "lblInitLoadF";
			this.lblInitLoadF.Size = new System.Drawing.Size(81, 12);
			this.lblInitLoadF.TabIndex = 1;
			this.lblInitLoadF.Text = "초기 하중계수";
			this.lblInitLoadF.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// grpManual
			// 
			this.grpManual.Controls.Add(this.rdoNewton);
			this.grpManual.Controls.Add(this.rdoConstant);
			this.grpManual.Location = new System.Drawing.Point(6, 20);
			this.grpManual.Name = "grpManual";
			this.grpManual.Size = new System.Drawing.Size(343, 76);
			this.grpManual.TabIndex = 0;
			this.grpManual.TabStop = false;
			// 
			// rdoNewton
			// 
			this.rdoNewton.Checked = true;
			this.rdoNewton.Location = new System.Drawing.Point(20, 48);
			this.rdoNewton.Name = "rdoNewton";
			this.rdoNewton.Size = new System.Drawing.Size(217, 21);
			this.rdoNewton.TabIndex = 1;
			this.rdoNewton.TabStop = true;
			this.rdoNewton.Text = "뉴튼랩슨법";
			this.rdoNewton.UseVisualStyleBackColor = true;
			// 
			// rdoConstant
			// 
			this.rdoConstant.Location = new System.Drawing.Point(20, 21);
			this.rdoConstant.Name = "rdoConstant";
			this.rdoConstant.Size = new System.Drawing.Size(217, 21);
			this.rdoConstant.TabIndex = 0;
			this.rdoConstant.Text = "일정 강성법";
			this.rdoConstant.UseVisualStyleBackColor = true;
			// 
			// grpSaveStep
			// 
			this.grpSaveStep.Controls.Add(this.rdoAllStep);
			this.grpSaveStep.Controls.Add(this.rdoLastStep);
			this.grpSaveStep.Location = new System.Drawing.Point(13, 460);
			this.grpSaveStep.Name = "grpSaveStep";
			this.grpSaveStep.Size = new System.Drawing.Size(355, 43);
			this.grpSaveStep.TabIndex = 5;
			this.grpSaveStep.TabStop = false;
			this.grpSaveStep.Text = "스텝결과 저장";
			// 
			// rdoAllStep
			// 
			this.rdoAllStep.AutoSize = true;
			this.rdoAllStep.Location = new System.Drawing.Point(189, 20);
			this.rdoAllStep.Name = "rdoAllStep";
			this.rdoAllStep.Size = new System.Drawing.Size(75, 16);
			this.rdoAllStep.TabIndex = 1;
			this.rdoAllStep.Text = "모든 스텝";
			this.rdoAllStep.UseVisualStyleBackColor = true;
			// 
			// rdoLastStep
			// 
			this.rdoLastStep.AutoSize = true;
			this.rdoLastStep.Checked = true;
			this.rdoLastStep.Location = new System.Drawing.Point(56, 20);
			this.rdoLastStep.Name = "rdoLastStep";
			this.rdoLastStep.Size = new System.Drawing.Size(87, 16);
			this.rdoLastStep.TabIndex = 0;
			this.rdoLastStep.TabStop = true;
			this.rdoLastStep.Text = "마지막 스텝";
			this.rdoLastStep.UseVisualStyleBackColor = true;
			// 
			// chkInitWaterLevel
			// 
			this.chkInitWaterLevel.AutoSize = true;
			this.chkInitWaterLevel.Location = new System.Drawing.Point(13, 518);
			this.chkInitWaterLevel.Name = "chkInitWaterLevel";
			this.chkInitWaterLevel.Size = new System.Drawing.Size(72, 16);
			this.chkInitWaterLevel.TabIndex = 6;
			this.chkInitWaterLevel.Text = "초기수위";
			this.chkInitWaterLevel.UseVisualStyleBackColor = true;
			this.chkInitWaterLevel.CheckedChanged += new System.EventHandler(this.chkInitWaterLevel_CheckedChanged);
			// 
			// txtWaterLevel
			// 
			this.txtWaterLevel.Location = new System.Drawing.Point(128, 516);
			this.txtWaterLevel.Name = "txtWaterLevel";
			this.txtWaterLevel.Size = new System.Drawing.Size(76, 21);
			this.txtWaterLevel.TabIndex = 7;
			this.txtWaterLevel.Text = "1";
			this.txtWaterLevel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtWaterLevel.TransValue = false;
			this.txtWaterLevel.UnitType = gdbAdapter.D_UNITSYS._NOT_USED;
			this.txtWaterLevel.UnitValue = 1;
			this.txtWaterLevel.valueTypeDouble = true;
			// 
			// untWaterLevel
			// 
			this.untWaterLevel.AutoSize = true;
			this.untWaterLevel.Location = new System.Drawing.Point(206, 522);
			this.untWaterLevel.Name = "untWaterLevel";
			this.untWaterLevel.Size = new System.Drawing.Size(16, 12);
			this.untWaterLevel.TabIndex = 8;
			this.untWaterLevel.Text = "mm";
			this.untWaterLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.untWaterLevel.UnitType = gdbAdapter.D_UNITSYS._NOT_USED;
			// 
			// cmbWaterLevel
			// 
			this.cmbWaterLevel.DisplayMember = "strValue";
			this.cmbWaterLevel.FormattingEnabled = true;
			this.cmbWaterLevel.Location = new System.Drawing.Point(241, 516);
			this.cmbWaterLevel.Name = "cmbWaterLevel";
			this.cmbWaterLevel.Size = new System.Drawing.Size(127, 20);
			this.cmbWaterLevel.TabIndex = 9;
			this.cmbWaterLevel.DisplayMember = "strValue";
			this.cmbWaterLevel.ValueMember = "Key";
			this.cmbWaterLevel.SelectedIndexChanged += new System.EventHandler(this.cmbWaterLevel_SelectedIndexChanged);
			// 
			// AnalCtrlNonlPage
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.untWaterLevel);
			this.Controls.Add(this.txtWaterLevel);
			this.Controls.Add(this.cmbWaterLevel);
			this.Controls.Add(this.chkInitWaterLevel);
			this.Controls.Add(this.grpSaveStep);
			this.Controls.Add(this.grpNonlOption);
			this.Controls.Add(this.btnUserLoadStep);
			this.Controls.Add(this.chkUserLoadStep);
			this.Controls.Add(this.grpConvergence);
			this.Controls.Add(this.grpLoadSteps);
			this.Name = "AnalCtrlNonlPage";
			this.Size = new System.Drawing.Size(380, 565);
			this.Load += new System.EventHandler(this.OnLoadForm);
			this.grpLoadSteps.ResumeLayout(false);
			this.grpLoadSteps.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtMaxLoadStep)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNumLoadStep)).EndInit();
			this.grpConvergence.ResumeLayout(false);
			this.grpConvergence.PerformLayout();
			this.grpNonlOption.ResumeLayout(false);
			this.grpNonlOption.PerformLayout();
			this.grpAutomatic.ResumeLayout(false);
			this.grpAutomatic.PerformLayout();
			this.grpManual.ResumeLayout(false);
			this.grpSaveStep.ResumeLayout(false);
			this.grpSaveStep.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		/// <summary>
		/// 해석정보
		/// </summary>
		public gdbAdapter.T_ACTL_BASE_CS ACTL{
			// Not checked for null; OnLoadForm and OnLoadStep dereference it.
			get{return _actl;}
			set{_actl=value;}
		}
		/// <summary>
		/// 정보
		/// </summary>
		public gdbAdapter.T_ACTL_NONL_CS NONL{
			get{return _data;}
			set{_data=value;}
		}
		/// <summary>
		/// Only stores the objects and builds the page; no NONL value reaches the controls until
		/// the Load event.
		/// </summary>
		public AnalCtrlNonlPage(gdbAdapter.T_ACTL_BASE_CS actl, gdbAdapter.T_ACTL_NONL_CS data)
		{
			// These must be set before the Load event, because OnLoadForm reads both objects.
			ACTL = actl;
			NONL = data;
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			ApplyLanguage();
			// This must run after InitializeComponent, which creates the combo.
			cmbWaterLevel.Initialize();
		}
		
		/// <summary>
		/// Looks up each caption by key through TM._LS; controls left out here, such as the unit
		/// label, keep their designer text.
		/// </summary>
		public void ApplyLanguage()
		{
			grpLoadSteps.Text = 		GTS2D_adp.TM._LS("IDS_CMD_ANALCTRL_LOAD_STEP_AND_TRY");
			lblMaxLoadStep.Text = 		GTS2D_adp.TM._LS("IDS_CMD_ANALCTRL_MAX_STEP");
			lblNumLoadStep.Text = 		GTS2D_adp.TM._LS("IDS_CMD_ANALCTRL_LOAD_STEP_NUM");
			grpConvergence.Text = 		GTS2D_adp.TM._LS("IDS_CMD_ANALCTRL_CONVERGENCE");
			chkForceNorm.Text = 		GTS2D_adp.TM._LS("IDS_CMD_ANALCTRL_FORCE_NORM");
			chkDisplNorm.Text = 		GTS2D_adp.TM._LS("IDS_CMD_ANALCTRL_DISPL_NORM");
			chkEnergyNorm.Text = 		GTS2D_adp.TM._LS("IDS_CMD_ANALCTRL_ENERGY_NORM");
			// The looked-up text gets " ..." appended, matching the designer caption.
			btnUserLoadStep.Text = 		GTS2D_adp.TM._LS("IDS_CMD_LOAD_STEP") + " ...";
			chkUserLoadStep.Text = 		GTS2D_adp.TM._LS("IDS_CMD_ANALCTRL_USER_LOAD_STEP");
			grpNonlOption.Text = 		GTS2D_adp.TM._LS("IDS_CMD_ANALCTRL_NONL_OPTION");
			chkInclude.Text = 			GTS2D_adp.TM._LS("IDS_CMD_ANALCTRL_INCLUDE");
			lblMinLoadF.Text = 			GTS2D_adp.TM._LS("IDS_CMD_ANALCTRL_MIN_LOAD_F");
			lblInitLoadF.Text = 		GTS2D_adp.TM._LS("IDS_CMD_ANALCTRL_INIT_LOAD_F");
			rdoNewton.Text = 			GTS2D_adp.TM._LS("IDS_CMD_ANALCTRL_NEWTON");
			rdoConstant.Text = 			GTS2D_adp.TM._LS("IDS_CMD_ANALCTRL_TANT");
			chkAutoLoadStep.Text = 		GTS2D_adp.TM._LS("IDS_CMD_ANALCTRL_AUTO_LOAD_STEP");
			grpSaveStep.Text = 			GTS2D_adp.TM._LS("IDS_CMD_ANALCTRL_SAVE_STEP");
			rdoAllStep.Text = 			GTS2D_adp.TM._LS("IDS_CMD_ANALCTRL_ALL_STEP");
			rdoLastStep.Text = 			GTS2D_adp.TM._LS("IDS_CMD_ANALCTRL_LAST_STEP");
			chkInitWaterLevel.Text = 	GTS2D_adp.TM._LS("IDS_CMD_ANALCTRL_INIT_WL");
		}
		#region Data2Dlg
		/// <summary>
		/// Called only from OnLoadForm, after the unit types are set.
		/// </summary>
		private void Data2Dlg()
		{
			// Stored counts below 1 are raised to 1 because the spinners' Minimum is 1, and a
			// lower Value throws.
			txtNumLoadStep.Value = NONL.nNumLoadStep < 1 ? 1 : NONL.nNumLoadStep;
			txtMaxLoadStep.Value = NONL.nMaxLoadStep < 1 ? 1 : NONL.nMaxLoadStep;
			// Energy and force are set while the displacement box still holds its designer check,
			// so clearing them cannot trip the at-least-one-norm rule and re-check them.
			chkEnergyNorm.Checked = NONL.bEnergyNorm;
			txtEnergyNorm.SetValue(NONL.dEnergyNorm);
			// Enabled is set by hand because CheckedChanged fires only when the value actually
			// changes.
			txtEnergyNorm.Enabled = chkEnergyNorm.Checked;
			chkForceNorm.Checked = NONL.bForceNorm;
			// With all three norms stored as false, this line fires
			// OnDisplNormChecked, which re-checks the box. The page therefore shows the
			// displacement norm on even though the stored data has no norm.
			chkDisplNorm.Checked = NONL.bDisplNorm;
			txtDisplNorm.SetValue(NONL.dDisplNorm);
			txtDisplNorm.Enabled = chkDisplNorm.Checked;
			txtForceNorm.SetValue(NONL.dForceNorm);
			txtForceNorm.Enabled = chkForceNorm.Checked;
			chkUserLoadStep.Checked = NONL.bUserLoadStep;
			// chkUserLoadStep reacts to Click, not CheckedChanged, so setting Checked here neither
			// opens the load-step dialog nor updates the button.
			btnUserLoadStep.Enabled = chkUserLoadStep.Checked;
			// Any nManual value other than 0 or 1 leaves both buttons clear, and Dlg2Data then
			// keeps the stored value.
			rdoConstant.Checked = NONL.nManual == 0;
			rdoNewton.Checked = NONL.nManual == 1;
			txtInitLoadF.SetValue(NONL.dInitLoadF);
			txtMinLoadF.SetValue(NONL.dMinLoadF);
			chkAutoLoadStep.Checked = NONL.bAutoLoadStep;
			// chkAutoLoadStep also reacts only to Click, so its dependent controls are enabled
			// here by hand.
			lblInitLoadF.Enabled = chkAutoLoadStep.Checked;
			txtInitLoadF.Enabled = chkAutoLoadStep.Checked;
			lblMinLoadF.Enabled = chkAutoLoadStep.Checked;
			txtMinLoadF.Enabled = chkAutoLoadStep.Checked;
			chkInclude.Checked = NONL.bIncludeLineSearch;
			// Any other nSaveStep value leaves both buttons clear, and Dlg2Data then writes 1.
			rdoLastStep.Checked = NONL.nSaveStep == 0;
			rdoAllStep.Checked = NONL.nSaveStep == 1;
			
			// Checking the box here runs chkInitWaterLevel_CheckedChanged against whatever entry
			// the combo holds before the stored key is selected below.
			chkInitWaterLevel.Checked = NONL.bInitWL;
			txtWaterLevel.SetValue(NONL.dInitWL);
			cmbWaterLevel.SetCurrentSelByKey(NONL.WlfcK);
		}
		#endregion
		
		#region Dlg2Data
		/// <summary>
		/// Always returns true.
		/// </summary>
		public bool Dlg2Data()
		{
			// The spinners are limited to 1 through 10000, so these casts fit in an int.
			NONL.nNumLoadStep = (int)txtNumLoadStep.Value;
			NONL.nMaxLoadStep = (int)txtMaxLoadStep.Value;
			NONL.bEnergyNorm = chkEnergyNorm.Checked;
			NONL.bDisplNorm = chkDisplNorm.Checked;
			NONL.bForceNorm = chkForceNorm.Checked;
			// The values are read even for unchecked norms, so a disabled norm keeps its number in
			// NONL.
			NONL.dEnergyNorm = txtEnergyNorm.GetValue();
			NONL.dDisplNorm = txtDisplNorm.GetValue();
			NONL.dForceNorm = txtForceNorm.GetValue();
			// Only the flag is stored here; the step list itself was already written to ACTL.aStep
			// by the load-step dialog.
			NONL.bUserLoadStep = chkUserLoadStep.Checked;
			NONL.bAutoLoadStep = chkAutoLoadStep.Checked;
			if (rdoConstant.Checked){
				NONL.nManual = 0;
			}else if(rdoNewton.Checked){
				NONL.nManual = 1;
			}
			NONL.dInitLoadF = txtInitLoadF.GetValue();
			NONL.dMinLoadF = txtMinLoadF.GetValue();
			NONL.bIncludeLineSearch = chkInclude.Checked;
			// If neither save button is checked, the result is 1, the all-steps value.
			NONL.nSaveStep = rdoLastStep.Checked ? 0 : 1;
			
			NONL.bInitWL = chkInitWaterLevel.Checked;
			NONL.dInitWL = txtWaterLevel.GetValue();
			
			// The key is read after dInitWL on purpose, so the reset just below can override the
			// typed level.
			NONL.WlfcK = cmbWaterLevel.GetCurSelKey();
			// A nonzero key means a listed water level is used, so the typed level stored just
			// above is reset to 0. Key 0 is the only case where dInitWL keeps the typed value.
			if(NONL.WlfcK != 0)
				NONL.dInitWL = 0;
			
			return true;
		}
		#endregion
		
		#region OnLoadStep
		/// <summary>
		/// Shared by the check box and the button; the dialog starts from the current ACTL.aStep
		/// and opens centred.
		/// </summary>
		void OnLoadStep()
		{
			LoadStep dlg = new LoadStep(ACTL.aStep);
			dlg.SetInitPos(MLib.MFormBaseInitPos.CENTER, 0, 0, false);
			// ACTL.aStep is replaced only on OK, so Cancel keeps the previous steps.
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				ACTL.aStep = dlg.STEP;
			}
			// ShowDialog does not dispose the form on close, so it is disposed here on both the OK
			// and the Cancel path.
			dlg.Dispose();
		}
		#endregion
		
		#region OnLoadForm
		void OnLoadForm(object sender, System.EventArgs e)
		{
			// This runs on every Load, so the analysis type becomes nonlinear as soon as the page
			// is shown, even if Dlg2Data is never called.
			ACTL.nActlType = (uint)D_ACTL_TYPE._NONL;
			
			// The norms and load factors are unitless; only the water level below uses a length
			// unit.
			txtEnergyNorm.SetUnitType(gdbAdapter.D_UNITSYS._NOT_USED);
			txtDisplNorm.SetUnitType(gdbAdapter.D_UNITSYS._NOT_USED);
			txtForceNorm.SetUnitType(gdbAdapter.D_UNITSYS._NOT_USED);
			txtInitLoadF.SetUnitType(gdbAdapter.D_UNITSYS._NOT_USED);
			txtMinLoadF.SetUnitType(gdbAdapter.D_UNITSYS._NOT_USED);
			
			// This covers the case where the stored flag is unchecked, so Data2Dlg raises no
			// CheckedChanged to set these enables.
			bool bUsedWL = chkInitWaterLevel.Checked;
			txtWaterLevel.Enabled = untWaterLevel.Enabled = cmbWaterLevel.Enabled = bUsedWL;
			
			untWaterLevel.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);
			txtWaterLevel.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);
			
			// Runs last, so SetValue fills the text boxes after their final unit types are set.
			Data2Dlg();
		}
		#endregion
		
		#region OnEnrgyNormChecked
		/// <summary>
		/// Example: with displacement and force already cleared, clearing energy leaves all three
		/// off, so the box is checked again.
		/// </summary>
		void OnEnrgyNormChecked(object sender, System.EventArgs e)
		{
			// At least one norm must stay checked. Re-checking the box raises CheckedChanged
			// again, and that nested call enables the text box, so returning here is enough.
			if(!chkDisplNorm.Checked && !chkForceNorm.Checked && !chkEnergyNorm.Checked)
			{
				chkEnergyNorm.Checked = true;
				return;
			}
			
			txtEnergyNorm.Enabled = chkEnergyNorm.Checked;
		}
		#endregion
		
		#region OnDisplNormChecked
		/// <summary>
		/// Same rule as the energy handler; the nested CheckedChanged from re-checking enables
		/// txtDisplNorm.
		/// </summary>
		void OnDisplNormChecked(object sender, System.EventArgs e)
		{
			if(!chkDisplNorm.Checked && !chkForceNorm.Checked && !chkEnergyNorm.Checked)
			{
				chkDisplNorm.Checked = true;
				return;
			}
			
			txtDisplNorm.Enabled = chkDisplNorm.Checked;
		}
		#endregion
		
		#region OnForceNormChecked
		/// <summary>
		/// Same rule as the energy handler; re-checking enables txtForceNorm through the nested
		/// call.
		/// </summary>
		void OnForceNormChecked(object sender, System.EventArgs e)
		{
			if(!chkDisplNorm.Checked && !chkForceNorm.Checked && !chkEnergyNorm.Checked)
			{
				chkForceNorm.Checked = true;
				return;
			}
			
			txtForceNorm.Enabled = chkForceNorm.Checked;
		}
		#endregion
		#region OnUserLoadStepChecked
		/// <summary>
		/// Wired to Click, so it runs only on a user click.
		/// </summary>
		void OnUserLoadStepChecked(object sender, System.EventArgs e)
		{
			btnUserLoadStep.Enabled = chkUserLoadStep.Checked;
			
			// Checking the box opens the load-step dialog at once, while unchecking leaves
			// ACTL.aStep as it was.
			if (chkUserLoadStep.Checked)
			{
				OnLoadStep();
			}
		}
		#endregion
		
		#region OnUserLoadStepBtnClicked
		/// <summary>
		/// Reachable only while the button is enabled, which follows chkUserLoadStep.
		/// </summary>
		void OnUserLoadStepBtnClicked(object sender, System.EventArgs e)
		{
			OnLoadStep();
		}
		#endregion
		
		#region OnClickedChkAutoLoadStep
		/// <summary>
		/// A Click handler; Data2Dlg repeats these four assignments because setting Checked in code
		/// does not raise Click.
		/// </summary>
		void OnClickedChkAutoLoadStep(object sender, System.EventArgs e)
		{
			lblInitLoadF.Enabled = chkAutoLoadStep.Checked;
			txtInitLoadF.Enabled = chkAutoLoadStep.Checked;
			lblMinLoadF.Enabled = chkAutoLoadStep.Checked;
			txtMinLoadF.Enabled = chkAutoLoadStep.Checked;
		}
		#endregion

		/// <summary>
		/// Looks only at the selected index, not at chkInitWaterLevel.
		/// </summary>
		void cmbWaterLevel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int nIndex = cmbWaterLevel.SelectedIndex;
			// Only the first entry lets the level be typed in; any other entry disables the text
			// and unit label.
			if(nIndex == 0)
				txtWaterLevel.Enabled = untWaterLevel.Enabled = true;
			else
				txtWaterLevel.Enabled = untWaterLevel.Enabled = false;
		}
		
		/// <summary>
		/// Besides the text box and unit label, this also enables or disables the combo itself,
		/// using the combo's current selection.
		/// </summary>
		void chkInitWaterLevel_CheckedChanged(object sender, System.EventArgs e)
		{
			bool bUsedWL = chkInitWaterLevel.Checked;
			cmbWaterLevel.Enabled = bUsedWL;
			int nIndex = cmbWaterLevel.SelectedIndex;
			// The typed level is editable only when the check box is on and the first combo entry
			// is selected.
			txtWaterLevel.Enabled = untWaterLevel.Enabled = bUsedWL && nIndex == 0;
		}
	}
}
