/*
 * Edits the solver optimisation settings held in SOPT. These cover the use flag, the convergence
 * tolerance, the initial and maximum slice-point counts, a length-valued variation range and the
 * output mode. On load, the page tags ACTL as the solver-option type, assigns unit types and
 * rebuilds the output combo with keys 0 and 1. It then calls Data2Dlg, which fills the controls
 * and enables or disables them to match bUseOpt. Toggling the checkbox repeats that enabling step.
 * Dlg2Data resets SOPT and writes every control back into it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GTS2D_adp;

namespace CymeVio
{
    public class AnalCtrlSOptPage : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblTolerance;
        private Label lblInit;
        private UnitText txtVarRange;
        private Label lblVarRange;
        private Label lblOutput;
        private Label lblMax;
        private MLib.MComboBoxStrNData cmbOutput;
        private UnitText txtTolerance;
        private CheckBox ChkUseOpt;
        private UnitLable untVarRange;
        private GroupBox grpOptimize;
        private GroupBox grpSliceNum;
        private NumericUpDown numMax;
        private NumericUpDown numInit;

        private gdbAdapter.T_ACTL_BASE_CS _actl   = null;
        public gdbAdapter.T_ACTL_BASE_CS ACTL { get { return _actl; } set { _actl  = value; } }
        private gdbAdapter.T_ACTL_SOPT_CS _data   = null;
        public gdbAdapter.T_ACTL_SOPT_CS SOPT { get { return _data; } set { _data  = value; } }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblTolerance = new Label();
            this.lblInit = new Label();
            this.txtVarRange = new UnitText(this.components);
            this.lblVarRange = new Label();
            this.lblOutput = new Label();
            this.lblMax = new Label();
            this.cmbOutput = new MLib.MComboBoxStrNData(this.components);
            this.txtTolerance = new UnitText(this.components);
            this.ChkUseOpt = new CheckBox();
            this.untVarRange = new UnitLable(this.components);
            this.grpOptimize = new GroupBox();
            this.grpSliceNum = new GroupBox();
            this.numMax = new NumericUpDown();
            this.numInit = new NumericUpDown();
            this.grpOptimize.SuspendLayout();
            this.grpSliceNum.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numInit)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTolerance
            // 
            this.lblTolerance.AutoSize = true;
            this.lblTolerance.Location = new System.Drawing.Point(9, 25);
            this.lblTolerance.Name = "lblTolerance";
            this.lblTolerance.Size = new System.Drawing.Size(57, 12);
            this.lblTolerance.TabIndex = 2;
            this.lblTolerance.Text = "수렴 오차";
            // 
            // lblInit
            // 
            this.lblInit.AutoSize = true;
            this.lblInit.Location = new System.Drawing.Point(25, 25);
            this.lblInit.Name = "lblInit";
            this.lblInit.Size = new System.Drawing.Size(41, 12);
            this.lblInit.TabIndex = 6;
            this.lblInit.Text = "초기값";
            // 
            // txtVarRange
            // 
            this.txtVarRange.Location = new System.Drawing.Point(239, 110);
            this.txtVarRange.Name = "txtVarRange";
            this.txtVarRange.Size = new System.Drawing.Size(69, 21);
            this.txtVarRange.TabIndex = 11;
            this.txtVarRange.Text = "1";
            this.txtVarRange.TextAlign = HorizontalAlignment.Right;
            this.txtVarRange.TransValue = false;
            this.txtVarRange.UnitType = 0;
            this.txtVarRange.UnitValue = 1D;
            this.txtVarRange.valueTypeDouble = true;
            // 
            // lblVarRange
            // 
            this.lblVarRange.AutoSize = true;
            this.lblVarRange.Location = new System.Drawing.Point(9, 114);
            this.lblVarRange.Name = "lblVarRange";
            this.lblVarRange.Size = new System.Drawing.Size(219, 12);
            this.lblVarRange.TabIndex = 10;
            this.lblVarRange.Text = "Variation Range of Coordinate of Point";
            // 
            // lblOutput
            // 
            this.lblOutput.AutoSize = true;
            this.lblOutput.Location = new System.Drawing.Point(9, 141);
            this.lblOutput.Name = "lblOutput";
            this.lblOutput.Size = new System.Drawing.Size(85, 12);
            this.lblOutput.TabIndex = 13;
            this.lblOutput.Text = "결과 출력 방식";
            // 
            // lblMax
            // 
            this.lblMax.AutoSize = true;
            this.lblMax.Location = new System.Drawing.Point(181, 25);
            this.lblMax.Name = "lblMax";
            this.lblMax.Size = new System.Drawing.Size(41, 12);
            this.lblMax.TabIndex = 16;
            this.lblMax.Text = "최대값";
            // 
            // cmbOutput
            // 
            this.cmbOutput.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbOutput.FormattingEnabled = true;
            this.cmbOutput.IsMeasuring = true;
            this.cmbOutput.Items.AddRange(new object[] {
            "마지막 스텝",
            "전체 스텝"});
            this.cmbOutput.Location = new System.Drawing.Point(239, 137);
            this.cmbOutput.Name = "cmbOutput";
            this.cmbOutput.Size = new System.Drawing.Size(107, 20);
            this.cmbOutput.TabIndex = 18;
            // 
            // txtTolerance
            // 
            this.txtTolerance.Location = new System.Drawing.Point(239, 21);
            this.txtTolerance.Name = "txtTolerance";
            this.txtTolerance.Size = new System.Drawing.Size(107, 21);
            this.txtTolerance.TabIndex = 19;
            this.txtTolerance.Text = "1";
            this.txtTolerance.TextAlign = HorizontalAlignment.Right;
            this.txtTolerance.TransValue = false;
            this.txtTolerance.UnitType = 0;
            this.txtTolerance.UnitValue = 1D;
            this.txtTolerance.valueTypeDouble = true;
            // 
            // ChkUseOpt
            // 
            this.ChkUseOpt.AutoSize = true;
            this.ChkUseOpt.Location = new System.Drawing.Point(11, 0);
            this.ChkUseOpt.Name = "ChkUseOpt";
            this.ChkUseOpt.Size = new System.Drawing.Size(112, 16);
            this.ChkUseOpt.TabIndex = 9;
            this.ChkUseOpt.Text = "최적화기법 사용";
            this.ChkUseOpt.UseVisualStyleBackColor = true;
            this.ChkUseOpt.Click += new EventHandler(this.ChkUseOpt_Click);
            // 
            // untVarRange
            // 
            this.untVarRange.AutoSize = true;
            this.untVarRange.Location = new System.Drawing.Point(315, 116);
            this.untVarRange.Name = "untVarRange";
            this.untVarRange.Size = new System.Drawing.Size(27, 12);
            this.untVarRange.TabIndex = 20;
            this.untVarRange.Text = "mm";
            this.untVarRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.untVarRange.UnitType = 0;
            // 
            // grpOptimize
            // 
            this.grpOptimize.Controls.Add(this.grpSliceNum);
            this.grpOptimize.Controls.Add(this.untVarRange);
            this.grpOptimize.Controls.Add(this.ChkUseOpt);
            this.grpOptimize.Controls.Add(this.txtTolerance);
            this.grpOptimize.Controls.Add(this.cmbOutput);
            this.grpOptimize.Controls.Add(this.lblOutput);
            this.grpOptimize.Controls.Add(this.lblVarRange);
            this.grpOptimize.Controls.Add(this.txtVarRange);
            this.grpOptimize.Controls.Add(this.lblTolerance);
            this.grpOptimize.Location = new System.Drawing.Point(11, 12);
            this.grpOptimize.Name = "grpOptimize";
            this.grpOptimize.Size = new System.Drawing.Size(355, 170);
            this.grpOptimize.TabIndex = 2;
            this.grpOptimize.TabStop = false;
            // 
            // grpSliceNum
            // 
            this.grpSliceNum.Controls.Add(this.numMax);
            this.grpSliceNum.Controls.Add(this.lblInit);
            this.grpSliceNum.Controls.Add(this.lblMax);
            this.grpSliceNum.Controls.Add(this.numInit);
            this.grpSliceNum.Location = new System.Drawing.Point(6, 48);
            this.grpSliceNum.Name = "grpSliceNum";
            this.grpSliceNum.Size = new System.Drawing.Size(340, 53);
            this.grpSliceNum.TabIndex = 21;
            this.grpSliceNum.TabStop = false;
            this.grpSliceNum.Text = "활동면 분할점 개수";
            // 
            // numMax
            // 
            this.numMax.Location = new System.Drawing.Point(261, 20);
            this.numMax.Maximum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.numMax.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numMax.Name = "numMax";
            this.numMax.Size = new System.Drawing.Size(69, 21);
            this.numMax.TabIndex = 22;
            this.numMax.TextAlign = HorizontalAlignment.Right;
            this.numMax.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            // 
            // numInit
            // 
            this.numInit.Location = new System.Drawing.Point(97, 20);
            this.numInit.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numInit.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numInit.Name = "numInit";
            this.numInit.Size = new System.Drawing.Size(69, 21);
            this.numInit.TabIndex = 1;
            this.numInit.TextAlign = HorizontalAlignment.Right;
            this.numInit.Value = new decimal(new int[] {
            23,
            0,
            0,
            0});
            // 
            // AnalCtrlSOptPage
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.grpOptimize);
            this.Name = "AnalCtrlSOptPage";
            this.Size = new System.Drawing.Size(380, 565);
            this.Load += new EventHandler(this.OnLoadForm);
            this.grpOptimize.ResumeLayout(false);
            this.grpOptimize.PerformLayout();
            this.grpSliceNum.ResumeLayout(false);
            this.grpSliceNum.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numInit)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The objects are stored before InitializeComponent because the Load handler and Data2Dlg
        /// use them.
        /// </summary>
        public AnalCtrlSOptPage(gdbAdapter.T_ACTL_BASE_CS actl, gdbAdapter.T_ACTL_SOPT_CS data)
        {
            ACTL    = actl;
            SOPT    = data;
            
            InitializeComponent();
            ApplyLanguage();
        }
        public void ApplyLanguage()
        {
            ChkUseOpt.Text = TM._LS("IDS_CMD_ANALCTRL_OPT_USE");
            lblTolerance.Text = TM._LS("IDS_CMD_ANALCTRL_TOLERANCE");
            grpSliceNum.Text = TM._LS("IDS_CMD_ANALCTRL_OPT_SURF_NUM");
            lblInit.Text = TM._LS("IDS_CMD_INIT");
            lblMax.Text = TM._LS("IDS_MAXVALUE");
            lblVarRange.Text = TM._LS("IDS_CMD_ANALCTRL_OPT_VAR_RANGE");
            lblOutput.Text = TM._LS("IDS_CMD_ANALCTRL_OPT_OUTPUT");
        }
        private void Data2Dlg()
        {
            ChkUseOpt.Checked   = SOPT.bUseOpt;

            txtTolerance.SetValue(SOPT.dConvTol);
            // NumericUpDown throws if Value falls outside Minimum..Maximum, so each count is
            // clamped, and counts below 1 first become 3. For example, nSliceInit 0 gives 3,
            // within 3..23. nSliceMax 0 gives 3, which is raised to 5, and 40 is cut to 25.
            numInit.Value   = Math.Min(numInit.Maximum, Math.Max(numInit.Minimum, SOPT.nSliceInit < 1 ? 3 : SOPT.nSliceInit));
            numMax.Value    = Math.Min(numMax.Maximum, Math.Max(numMax.Minimum, SOPT.nSliceMax < 1 ? 3 : SOPT.nSliceMax));
            txtVarRange.SetValue(SOPT.dVarRange);
            // Looks up the entry by key (0 for last step, 1 for all steps) from the items added in
            // OnLoadForm.
            cmbOutput.SetCurrentSelByKey((uint)SOPT.nOutput);

            // Setting Checked in code does not raise Click, so the enabled state is applied here
            // directly.
            CtrlEnable(SOPT.bUseOpt);
        }
        public bool Dlg2Data()
        {
            // Initialize runs first, so any SOPT field not assigned below keeps whatever
            // Initialize leaves in it.
            SOPT.Initialize();
            SOPT.bUseOpt    = ChkUseOpt.Checked;

            SOPT.dConvTol   = txtTolerance.GetValue();
            SOPT.nSliceInit = (int)numInit.Value;
            SOPT.nSliceMax  = (int)numMax.Value;
            SOPT.dVarRange  = txtVarRange.GetValue();
            SOPT.nOutput    = (int)cmbOutput.GetCurSelKey();
            return true;
        }
        /// <summary>
        /// The checkbox itself stays enabled so it can switch the page back on. Disabling
        /// grpSliceNum also disables both spinners and their labels inside it.
        /// </summary>
        private void CtrlEnable(bool bEnable)
        {

            txtTolerance.Enabled = bEnable;
            lblTolerance.Enabled = bEnable;
            grpSliceNum.Enabled = bEnable;

            lblVarRange.Enabled = bEnable;
            txtVarRange.Enabled = bEnable;
            lblOutput.Enabled = bEnable;
            cmbOutput.Enabled = bEnable;
        }
        private void OnLoadForm(object sender, EventArgs e)
        {
            ACTL.nActlType  = (uint)gdbAdapter.D_CMD_ANALCTRL_TYPE._SOLVER_OPT;

            txtTolerance.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            txtVarRange.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);
            untVarRange.SetUnitType(gdbAdapter.D_UNITSYS._LENGTH);

            // The designer's plain-text items are replaced with keyed, localised entries, which
            // SetCurrentSelByKey and GetCurSelKey rely on.
            cmbOutput.ResetItem();
            cmbOutput.AddItem(0, TM._LS("IDS_CMD_ANALCTRL_LAST_STEP"));
            cmbOutput.AddItem(1, TM._LS("IDS_CMD_ALL_STEP"));
            
            Data2Dlg();
        }
        /// <summary>
        /// Click fires on user toggles, keeping the dependent controls in step with the checkbox.
        /// </summary>
        private void ChkUseOpt_Click(object sender, EventArgs e)
        {
            CtrlEnable(ChkUseOpt.Checked);
        }
    }
}
